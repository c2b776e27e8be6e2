/*
 * Declares, as one internal interface, the lookups, counts and updates on asset items, keyed by
 * asset-item ids, asset ids, GUIDs, string ids and the serial-number, LSM-id and camera triple.
 * Most members report their outcome through ReturnCode or wrap their value in
 * ReturnCodeGeneric<T>. Others return a bare bool, int, Guid, string, item or list, which has no
 * status channel of its own. Many lookups come in pairs where one overload also takes an
 * IDADBTransaction, so the call can run inside a transaction the caller already holds. Three
 * get-only history properties and a parameterless ClearHistory are the only state the contract
 * itself exposes.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.DataAccess.DAUserManager;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// Being internal, this contract can be referenced only from its own assembly or a friend
    /// assembly, so a signature change here means updating every implementer and caller within that
    /// boundary.
    /// </summary>
    internal interface IDAAssetItemStatic
    {
        /// <summary>
        /// Answers with a plain bool and no ReturnCode, so the signature offers no way to report a
        /// failed lookup apart from a false result.
        /// </summary>
        bool VarIdAlreadyExists(string _varid);

        bool UmIdAlreadyExists(string _umid);

        /// <summary>
        /// Takes the asset id as an int and answers with a bare bool, the same unwrapped style as
        /// the two checks above it.
        /// </summary>
        bool IsMissingProtectedStatusOnXt(int _assetId);

        /// <summary>
        /// The return is only a status, so any data this call yields can reach the caller only
        /// through the dictionary reference it passes in, which the callee may read or fill.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode GetAssetItemBlocDCDataFromSBT(Dictionary<int, IDADCSourceByTakeBlocData> _DicoSBTBloc);

        /// <summary>
        /// Returns ReturnCodeGeneric&lt;List&lt;int&gt;&gt;, so a caller should check the status
        /// before reading the list.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetAssetItemIdsFromBinId(int _binId);

        /// <summary>
        /// The bool argument is passed alongside the id list and goes into the same call.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetAssetItemIDTrainFromIDs(List<int> _assetItemIDs, bool _AIIsTrain);

        /// <summary>
        /// Maps one string id to a single int. The int is not nullable, unlike several later
        /// lookups that return int?.
        /// </summary>
        ReturnCodeGeneric<int> GetClipXTIdFromLouthID(string _louthID);

        /// <summary>
        /// Takes a whole IDAIDLSMEx object rather than the separate serial, id and camera values
        /// that most other members take.
        /// </summary>
        ReturnCodeGeneric<string> GetClipLouthId(IDAIDLSMEx _newAuxTrackClip);

        /// <summary>
        /// Gives back only a ReturnCode, so its answer is carried by the status itself, since no
        /// value is wrapped.
        /// </summary>
        ReturnCode StillExistMaterialOnTrain(int _AssetItemID, TimeCode _TCIN);

        ReturnCodeGeneric<List<IDAAssetItemAsset>> GetAssetIDFromAssetItemID(List<int> _assetItemIDs);

        /// <summary>
        /// Two int ids in and a bare status out. The asset item is the first argument and the asset
        /// the second, so swapping them still compiles.
        /// </summary>
        ReturnCode CopyAssetItemAccessFromAsset(int _assetItemID, int _assetID);

        /// <summary>
        /// The result is int?, so the wrapped value may be null and callers must check it before
        /// use. The LSM id here is Int16 and the camera a char.
        /// </summary>
        ReturnCodeGeneric<int?> Count(uint _lsmSerialNum, Int16 _lsmID, char _camera, CIPRemoteConstants.AssetItemType _type);

        /// <summary>
        /// Both filters default to null, so a call giving only _assetID passes null for online
        /// status and type. Nullable enums let each filter be left out on its own.
        /// </summary>
        ReturnCodeGeneric<int?> CountAssetItems(int _assetID, CIPRemoteConstants.OnlineStatus? _online = null, CIPRemoteConstants.AssetItemType? _type = null);

        /// <summary>
        /// Returns a non-nullable int count, unlike the int? counts above.
        /// </summary>
        ReturnCodeGeneric<int> CountForClipLouthId(string _umID);

        ReturnCodeGeneric<int> CountForVarId(string _vardId);

        /// <summary>
        /// The bool is passed as a flag with the id. The result is a bare status.
        /// </summary>
        ReturnCode DeleteAssetitemAccess(int _assetItemID, bool _isProprio);

        ReturnCodeGeneric<IDAArchiveDefaultInfo> GetArchiveDefaultInfo(int _assetItemID);

        ReturnCodeGeneric<IDAAssetGuidAssetItemVarIdClipLouthID> GetAssetGuidAssetItemVarIdClipLouthID(int _assetItemID);

        /// <summary>
        /// Returns a bare Guid with no status wrapper, so this signature cannot report a failed
        /// lookup except through the Guid value or an exception.
        /// </summary>
        Guid GetAssetGuidByAssetID(int _ID);

        /// <summary>
        /// Same lookup shape as GetAssetIdByVarId further down, but keyed by asset-item id and
        /// wrapped as int?, so a null value must be handled.
        /// </summary>
        ReturnCodeGeneric<int?> GetAssetId(int _assetItemId);

        /// <summary>
        /// Bare int result, like the next member, in contrast to the ReturnCodeGeneric&lt;int?&gt;
        /// style used for most id lookups.
        /// </summary>
        int GetAssetIDByAssetGuid(Guid _Guid);

        int GetAssetIDByAssetItemGuid(Guid _Guid);

        /// <summary>
        /// Takes no arguments, so whatever selects the pending operations is decided entirely on
        /// the callee side.
        /// </summary>
        ReturnCodeGeneric<List<IDAPendingOperation>> GetPendingOperations();

        /// <summary>
        /// Accepts a list of asset-item ids and returns a flat List&lt;int&gt;. The signature ties
        /// no output entry to any input entry.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetAssetIDFromAssetItemIDList(List<int> _AssetItemIDList);

        /// <summary>
        /// Takes three string ids plus an online status. All three strings share one type, so their
        /// order must be kept by the caller.
        /// </summary>
        ReturnCodeGeneric<IDAAssetIDModeLsmID> GetAssetIDModeLsmIDFromOnlineLouthMaterialSourceID(CIPRemoteConstants.OnlineStatus _online, string _clipLouthID, string _clipMaterialID, string _SourceLouthID);

        ReturnCodeGeneric<int> GetAssetItemAccessPublishedCount(int _assetItemID, int _publishedGroupID);

        /// <summary>
        /// Same input list as the member above, but each result is a full IDAAssetItem instead of a
        /// single int.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemAssetIDFromAssetItemIDList(List<int> _AssetItemIDList);

        /// <summary>
        /// Returns the item directly rather than inside ReturnCodeGeneric, so callers get no status
        /// with it.
        /// </summary>
        IDAAssetItem GetAssetItemByGuid(Guid _guid);

        ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemByLouthIDIsTrainType(string _louthID);

        ReturnCodeGeneric<int> GetAssetItemHiIDByAssetID(int _assetID);

        /// <summary>
        /// Takes the serial as uint, the LSM id as int and the camera as a string. Many other
        /// members use Int16 and char for the same pair, so callers may need to convert.
        /// </summary>
        int GetAssetItemID(uint _SerialNum, int _LsmID, string _Camera);

        /// <summary>
        /// Overloaded with the next member, which adds a Mode. Overload choice depends only on
        /// whether a Mode is passed.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetAssetItemIDFromAssetIDList(List<int> _AssetIDList);

        ReturnCodeGeneric<List<int>> GetAssetItemIDFromAssetIDList(List<int> _AssetIDList, CIPRemoteConstants.Mode _SelectedMode);

        /// <summary>
        /// Two bools follow the id list. Both are plain bool, so positional arguments can be
        /// swapped without a compile error; named arguments avoid that.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetAssetItemIDsFromAssetIDs(List<int> _AssetIDs, bool _XT, bool _Stream);

        ReturnCodeGeneric<List<int>> GetAssetItemIDFromAssetItemID(int _assetItemID);

        /// <summary>
        /// The lower-case leading letter is part of the name. C# is case-sensitive, so callers must
        /// match it exactly.
        /// </summary>
        int getAssetItemIDFromSourceItemGuid(Guid _SourceItemID);

        /// <summary>
        /// Works on a list the caller supplies and returns a list with no ReturnCode, so it reports
        /// no status.
        /// </summary>
        List<IDAAssetItem> FilterWithModeAndType(List<IDAAssetItem> _assetItems, CIPRemoteConstants.AssetItemTypeModeFilter _filter);

        /// <summary>
        /// Takes a uint serial and a char camera only, with no LSM id, unlike most triple-keyed
        /// lookups.
        /// </summary>
        ReturnCodeGeneric<IDAAssetItemIDPrimaryTypeTCSource> GetAssetItemIDPrimaryTypeTCSourceForDoDropRecorder(uint _mediaItemLsmSerialNum, char _camera);

        ReturnCodeGeneric<List<int>> GetAssetItemIDsFromAssetItemAssetID(int _assetItemID);

        /// <summary>
        /// The overload on the next line takes the same arguments plus a leading IDADBTransaction,
        /// for use within an open transaction.
        /// </summary>
        ReturnCodeGeneric<IDAAssetItemIDVarID> GetAssetItemIDVarID(int _assetID, CIPRemoteConstants.AssetItemType _type, CIPRemoteConstants.Mode _mode);

        ReturnCodeGeneric<IDAAssetItemIDVarID> GetAssetItemIDVarID(IDADBTransaction _transaction, int _assetID, CIPRemoteConstants.AssetItemType _type, CIPRemoteConstants.Mode _mode);

        /// <summary>
        /// Récupère les info sur l'origine du dataBaseOperation demandé ( Recorder ou Audit )
        /// </summary>
        /// <param name="_AssetItemID">PK de IDA_ASSETITEM</param>
        /// <param name="_OperationAskedFrom"></param>
        /// <param name="_ClipSourceItemID"></param>
        void GetAssetItemInformation(int _AssetItemID, out CIPRemoteConstants.OperationAskedFrom _OperationAskedFrom, out int _ClipSourceItemID);

        /// <summary>
        /// Combines a Guid and a string key and returns a list of IDAClip rather than of
        /// IDAAssetItem.
        /// </summary>
        ReturnCodeGeneric<List<IDAClip>> GetFillAndKeyLinkedAssetItem(Guid _FillAndKeyGuid, string _louthID);

        /// <summary>
        /// Returns full IDAAssetItem objects for one asset id, wrapped with a status.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemModeTypeByAssetID(int _assetID);

        ReturnCodeGeneric<string> GetAssetItemNameByID(int _assetItemID);

        /// <summary>
        /// The protected status comes back as a short inside the wrapper, not as an enum.
        /// </summary>
        ReturnCodeGeneric<short> GetAssetItemProtectedStatus(int _assetItemID);

        /// <summary>
        /// Unlike the short above, this status is typed as the SQLStatus enum.
        /// </summary>
        ReturnCodeGeneric<CIPRemoteConstants.SQLStatus> GetAssetItemStatus(int _assetItemID);

        /// <summary>
        /// Paired with the next member, which takes the same Guid plus a leading IDADBTransaction.
        /// </summary>
        ReturnCodeGeneric<IDAAssetItem> GetAssignAssetItemToAssetInfoFromAssetItemGuid(Guid _assetItemGuid);

        ReturnCodeGeneric<IDAAssetItem> GetAssignAssetItemToAssetInfoFromAssetItemGuid(IDADBTransaction _transaction, Guid _assetItemGuid);

        /// <summary>
        /// The destination clip is given as int, short, char and string values. The transactional
        /// twin below takes the same four after an IDADBTransaction.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssignAssetItemToAssetInfo>> GetAssignAssetItemToAssetInfoFromClipInfo(
            int _jobDestUserNb,
            short _jobDestClipNb,
            char _jobDestCam,
            string _jobDestLouthID);

        ReturnCodeGeneric<List<IDAAssignAssetItemToAssetInfo>> GetAssignAssetItemToAssetInfoFromClipInfo(
            IDADBTransaction _transaction,
            int _jobDestUserNb,
            short _jobDestClipNb,
            char _jobDestCam,
            string _jobDestLouthID);

        /// <summary>
        /// Unlike its neighbours this lookup exists only in transactional form, so a caller must
        /// hold an IDADBTransaction to use it.
        /// </summary>
        ReturnCodeGeneric<IDAAssignAssetItemToAssetInfo> GetAssignAssetItemToAssetInfoFromFullPath(
            IDADBTransaction _transaction,
            string _fileName);

        /// <summary>
        /// The wrapped uint? may be null, so callers must check it before reading a value.
        /// </summary>
        ReturnCodeGeneric<uint?> GetBorneIn(int _id);

        /// <summary>
        /// Takes an IDALiveBitInfo object and yields a wrapped bool. Any other data from the call
        /// can only come back through that object.
        /// </summary>
        ReturnCodeGeneric<bool> GetClipInformation(IDALiveBitInfo _liveBitInfo);

        ReturnCodeGeneric<IDAClipSummaryTrsfrt> GetClipSummaryTrsfrt(int _AssetItemID);

        /// <summary>
        /// Counts are returned as non-nullable int inside the wrapper, as in the four list-based
        /// counts that follow.
        /// </summary>
        ReturnCodeGeneric<int> GetCountAssetItemIpProtectedByAssetID(int _assetID);

        ReturnCodeGeneric<int> GetCountAssetItemsLinkedFromAssetItemIDList(List<int> _AssetItemIDList);

        ReturnCodeGeneric<int> GetCountAssetItemsNotLinkedFromAssetIDList(List<int> _AssetItemIDList);

        /// <summary>
        /// Takes a list of asset-item ids and returns one int count, not a per-item breakdown.
        /// </summary>
        ReturnCodeGeneric<int> GetCountCanCopyAssetsFromAssetItemIDList(List<int> _AssetItemIDList);

        ReturnCodeGeneric<int> GetCountClipSelectedFromAssetItemIDList(List<int> _AssetItemIDList);

        /// <summary>
        /// Returns a list of IDACreateThumbnailInfo for a list of asset-item ids.
        /// </summary>
        ReturnCodeGeneric<List<IDACreateThumbnailInfo>> GetCreateThumbnailInfo(List<int> _assetItemIDs);

        /// <summary>
        /// Four filters are required here, with no defaults, so every call must supply online
        /// status, media item id, item type and clip status.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>> GetDeleteFileInDBInfo(
            CIPRemoteConstants.OnlineStatus _online,
            int _mediaItemID,
            CIPRemoteConstants.AssetItemType _assetItemType,
            CIPRemoteConstants.LsmClipStatus _clipStatus);

        /// <summary>
        /// Accepts and returns lists of int ids.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetFillKeyClips(List<int> _assetItemIDs);

        /// <summary>
        /// GetGuid has two overloads: this one wraps a Guid? keyed by a single id. The next takes a
        /// serial, id and camera and returns a bare Guid.
        /// </summary>
        ReturnCodeGeneric<Guid?> GetGuid(int _id);

        /// <summary>
        /// The serial number is an int here, though most triple-keyed members take uint, so a uint
        /// value above int.MaxValue cannot be passed without an explicit cast.
        /// </summary>
        Guid GetGuid(int _SerialNum, int _LsmID, string _Camera);

        /// <summary>
        /// Returns a bare Guid and a bare string on the next line, neither carrying a status.
        /// </summary>
        Guid GetGuidByID(int _ID);

        string GetSourceLouthIDByID(int _ID);

        /// <summary>
        /// GetIDAssetID has two overloads that differ in parameter types and order. This one starts
        /// with online status and type and ends with a ushort page mask.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemAsset>> GetIDAssetID(
            CIPRemoteConstants.OnlineStatus _online,
            CIPRemoteConstants.AssetItemType _type,
            uint _lsmSerialNum,
            ushort _pageMask);

        /// <summary>
        /// All three trailing parameters are optional. C# compiles default values into each call
        /// site, so changing a default here affects callers only after they are rebuilt.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemAsset>> GetIDAssetID(
            Int16 _lsmID,
            char _camera,
            uint _lsmSerialNum,
            int? _maxResultsCount = null,
            bool _filterOnStatus = false,
            CIPRemoteConstants.OnlineStatus? _online = null);

        /// <summary>
        /// The order here is serial, LSM id, camera, unlike the LSM id, camera, serial order of the
        /// overload above, so check each signature when passing these values.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemAssetOperationPending>> GetIDAssetIDOperationPending(
            uint _lsmSerialNum,
            Int16 _lsmID,
            char _camera,
            CIPRemoteConstants.AssetItemType _type,
            int? _maxResultsCount = null);

        /// <summary>
        /// Paired with the next member, which takes an IDADBTransaction first and names the Guid
        /// _assetGuid.
        /// </summary>
        ReturnCodeGeneric<int?> GetIDByGuid(Guid _Guid);

        ReturnCodeGeneric<int?> GetIDByGuid(
            IDADBTransaction _transaction,
            Guid _assetGuid);

        /// <summary>
        /// Maps one string id to a bare List&lt;int&gt;, so several ids may come back and no status
        /// accompanies them.
        /// </summary>
        List<int> GetIDByVarID(string _VarID);

        /// <summary>
        /// The master flag is an enum rather than a bool. The result is int? and may be null.
        /// </summary>
        ReturnCodeGeneric<int?> GetIDFromMediaItemTypeMaster(
            int _mediaItemID,
            CIPRemoteConstants.AssetItemType _type,
            CIPRemoteConstants.AssetItemMaster _isMaster);

        /// <summary>
        /// Takes an id, a type, an online status and three strings that share one type and must be
        /// kept in order.
        /// </summary>
        ReturnCodeGeneric<int?> GetIDFromMediaItemTypeOnline(int _mediaItemID, CIPRemoteConstants.AssetItemType _type, CIPRemoteConstants.OnlineStatus _online, string _clipLouthID, string _clipMaterialID, string _SourceLouthID);

        /// <summary>
        /// Unlike the member above it returns an IDAAssetItemAsset and filters on both online
        /// status and SQLStatus.
        /// </summary>
        ReturnCodeGeneric<IDAAssetItemAsset> GetIDFromMediaItemTypeOnlineStatus(
            int _mediaItemID,
            CIPRemoteConstants.AssetItemType _type,
            CIPRemoteConstants.OnlineStatus _online,
            CIPRemoteConstants.SQLStatus _status);

        /// <summary>
        /// Keyed by a uint serial and a char camera, and returns an int? that callers must
        /// null-check.
        /// </summary>
        ReturnCodeGeneric<int?> GetIdFromRecorder(uint _LsmSerialNum, char _Camera);

        /// <summary>
        /// Both this member and the next take a single int id and return a different projection
        /// type.
        /// </summary>
        ReturnCodeGeneric<IDAIDLsmExAssetID> GetIDLsmExAssetID(int _id);

        ReturnCodeGeneric<IDAIDLsmExVideoFormat> GetIDLsmExVideoFormat(int _id);

        /// <summary>
        /// Its only input is a TimeCode bound, and it returns a list of the combined projection
        /// type named in the signature.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID>> LittleQuery(TimeCode _todLimitInSmallerThan);

        /// <summary>
        /// Both parameters are nullable and default to null, so it can be called with no arguments
        /// at all.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetIDOfDeletedClip(uint? _serialNumber = null, int? _maxResultsCount = null);

        /// <summary>
        /// This member and the next share the asset id and Mode. The next adds an AssetItemType
        /// between them.
        /// </summary>
        ReturnCodeGeneric<int?> GetIDOfFirstAssetItemFileOnlineFromAssetID(int _assetID, CIPRemoteConstants.Mode _mode);

        ReturnCodeGeneric<int?> GetIDOfFirstAssetItemByTypeOnlineFromAssetID(int _assetID, CIPRemoteConstants.AssetItemType _type, CIPRemoteConstants.Mode _mode);

        /// <summary>
        /// Overloaded with a List&lt;Guid&gt; form further down. Passing a bare null literal is
        /// ambiguous between the two and will not compile.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetIDsByGuids(List<string> _Guids);

        /// <summary>
        /// Returns every matching id as a List&lt;int&gt;, where the two lookups above return a
        /// single int?.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetIDsOfFileOnlineFromAssetID(int _assetID, CIPRemoteConstants.Mode _mode);

        /// <summary>
        /// Mixes a string id with two uint serials. _maxResultsCount is optional and defaults to
        /// null.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemInfo>> GetInfo(
            string _clipLouthID,
            uint _lsmSerialNum,
            uint _notifiedClipSerialNum,
            CIPRemoteConstants.AssetItemType _type,
            int? _maxResultsCount = null);

        /// <summary>
        /// Returns a bare list and takes the caller's IDAUserManager along with the log id.
        /// </summary>
        List<IDAAssetItem> GetItemsToPreload(int _logID, IDAUserManager _CurrentUserManager);

        /// <summary>
        /// Get the LSM SerialNum and the LSM camera of a clip:
        /// 1st step: we look in the local machine
        /// 2nd.step: we look in others machine (if found a clip local to the current machine, we perform a copy)
        /// </summary>
        /// <param name="_clipLouthID"></param>
        /// <param name="_status"></param>
        /// <param name="_online"></param>
        /// <param name="_lsmSerialNum"></param>
        /// <param name="_type"></param>
        /// <returns></returns>
        /// <since>3.10</since>
        ReturnCodeGeneric<IDALsmIDCamera> GetLsmIDCamera(
            string _clipLouthID,
            CIPRemoteConstants.SQLStatus _status,
            CIPRemoteConstants.OnlineStatus _online,
            uint _lsmSerialNum,
            CIPRemoteConstants.AssetItemType _type);

        /// <summary>
        /// Overloaded by a single-int version lower down that returns one
        /// IDALsmSerialNumLsmIDCamera instead of a list.
        /// </summary>
        ReturnCodeGeneric<List<IDALsmSerialNumLsmIDCamera>> GetLsmSerialNumLsmIDCamera(
            Int16 _lsmID,
            char _camera,
            CIPRemoteConstants.OnlineStatus _online,
            uint _lsmSerialNum,
            CIPRemoteConstants.AssetItemType _type,
            int? _maxResultsCount = null);

        /// <summary>
        /// Takes a MediaItemType and an OnlineStatus, both enums, and returns an int? that may be
        /// null.
        /// </summary>
        ReturnCodeGeneric<int?> GetMachineNumFromMediaID(
            int _mediaId,
            CIPRemoteConstants.MediaItemType _mediaType,
            CIPRemoteConstants.OnlineStatus _onlineStatus);

        /// <summary>
        /// GetName has five overloads sharing the uint, Int16, char prefix and differing only in
        /// which enums follow. The enum types passed pick the overload at compile time.
        /// </summary>
        ReturnCodeGeneric<string> GetName(
            uint _lsmSerialNum,
            Int16 _lsmID,
            char _camera,
            CIPRemoteConstants.SQLStatus _status,
            CIPRemoteConstants.AssetItemType _type);

        /// <summary>
        /// Here the trailing enum is OnlineStatus, named _status. The overload further down whose
        /// fourth argument is SQLStatus is a different method.
        /// </summary>
        ReturnCodeGeneric<string> GetName(
            uint _LsmSerialNum,
            Int16 _LsmID,
            char _Camera,
            CIPRemoteConstants.OnlineStatus _status);

        /// <summary>
        /// Paired with a transactional overload on the next line. Both return a bare bool.
        /// </summary>
        bool SetUserValue(int _userID, int _assetItemID);

        bool SetUserValue(IDADBTransaction _transaction, int _userID, int _assetItemID);

        /// <summary>
        /// Offered only in transactional form, returning a bare bool.
        /// </summary>
        bool SetPublishInfoFromOtherAsseItem(IDADBTransaction _transaction, int _assetItemID, int _assetID);

        /// <summary>
        /// Return the list of AssetID that should exist according to the mode and assetItemType
        /// in index AssetItem
        /// </summary>
        /// <param name="_AssetID"></param>
        /// <param name="_Mode"></param>
        /// <param name="_AssetItemType"></param>
        /// <param name="_TakeCareOfType"></param>
        /// <returns></returns>
        ReturnCodeGeneric<List<IDAAssetItem>> GetOnlineAssetItemsFromAsset(
            int _AssetID,
            CIPRemoteConstants.Mode _Mode,
            CIPRemoteConstants.AssetItemType _AssetItemType,
            bool _TakeCareOfType,
            bool _excludeGrowingFiles);

        /// <summary>
        /// This member and GetTimelineInfoArchive below both take a parameter named _playlistID but
        /// return different archive info types.
        /// </summary>
        ReturnCodeGeneric<IDAPlaylistArchiveInfo> GetPlaylistInfoArchive(int _playlistID);

        /// <summary>
        /// The LSM id is an int here rather than Int16. The type and online status are optional
        /// nullable filters that default to null.
        /// </summary>
        ReturnCodeGeneric<IDAAssetItemIDPrimaryTypeTCSource> GetPrimaryType(
            uint _lsmSerialNum,
            int _lsmID,
            char _cam,
            CIPRemoteConstants.AssetItemType? _assetItemType = null,
            CIPRemoteConstants.OnlineStatus? _status = null);

        /// <summary>
        /// Overloaded further down by a single-int form keyed on asset-item id.
        /// </summary>
        ReturnCodeGeneric<int?> GetProprioID(
            uint _lsmSerialNum,
            Int16 _lsmID,
            char _camera,
            CIPRemoteConstants.SQLStatus _status,
            CIPRemoteConstants.AssetItemType _type);

        /// <summary>
        /// Returns a non-nullable int, so the signature has no null for a missing related clip.
        /// </summary>
        ReturnCodeGeneric<int> GetRelatedClip(int _assetItemID, CIPRemoteConstants.Mode _mode);

        ReturnCodeGeneric<IDATimelineArchiveInfo> GetTimelineInfoArchive(int _playlistID);

        /// <summary>
        /// This member and the next share one shape: a string id, an optional result cap, and a
        /// list of TimeCode back.
        /// </summary>
        ReturnCodeGeneric<List<TimeCode>> GetTodLimitIn(string _clipLouthID, int? _maxResultsCount = null);

        ReturnCodeGeneric<List<TimeCode>> GetUsrLimitIn(string _clipLouthID, int? _maxResultsCount = null);

        /// <summary>
        /// Returns a bare string with no status.
        /// </summary>
        string GetVarIDByID(int _ID);

        /// <summary>
        /// Takes a media id and a logsheet id, both int, so their order matters to the caller.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GiveAssetItemLinkedToMediaNotLinkedToLogsheet(int _mediaId, int _logsheetId);

        /// <summary>
        /// _increment defaults to 1. The wrapped int result is returned alongside the status.
        /// </summary>
        ReturnCodeGeneric<int> IncreaseOperationPendingCount(
            uint _lsmSerialNum,
            Int16 _lsmID,
            char _camera,
            CIPRemoteConstants.AssetItemType _type,
            int _increment = 1);

        /// <summary>
        /// Returns a wrapped int, and the bool is passed with the two ids.
        /// </summary>
        ReturnCodeGeneric<int> InsertAssetItemAccess(int _assetItemID, int _userID, bool _isProprio);

        /// <summary>
        /// Returns a wrapped non-nullable bool, while the next member returns bool? and may carry
        /// null as a third state.
        /// </summary>
        ReturnCodeGeneric<bool> IsAssetItemIdInDb(int _assetItemId);

        ReturnCodeGeneric<bool?> IsAssetItemPresentForGUID(Guid _guid);

        /// <summary>
        /// Takes an IDAIDLSMEx, where the next member takes a plain asset-item id. Both return a
        /// wrapped bool.
        /// </summary>
        ReturnCodeGeneric<bool> IsAssetItemXTGrowing(IDAIDLSMEx _idLsm);

        ReturnCodeGeneric<bool> IsAssetItemGrowing(int _assetItemID);

        // - tte la methode peut etre differe : elle renvoi les infos de l'asset
        ReturnCodeGeneric<IDAAssetItemAsset> LogicalDelete(uint _lsmSerialNum, Int16 _lsmID, char _camera);

        /// <summary>
        /// The clip list is supplied by the caller together with the uint serial, and only a status
        /// is returned.
        /// </summary>
        ReturnCode LogicalDeleteAllUnavailable(uint _serialNumLsm, List<IDAClip> _clipToDelete);

        /// <summary>
        /// Takes an IDAInfoRecorder object plus a uint serial and a char camera.
        /// </summary>
        ReturnCode ModifyTrainBorneInDB(IDAInfoRecorder _infoRec, uint _LsmSerialNum, char _camera);

        /// <summary>
        /// The serial is nullable, so callers may pass null.
        /// </summary>
        ReturnCode PhysicalDeleteAll(uint? _serialNum);

        /// <summary>
        /// With params, ids can be passed inline or as an array. A call with no ids gives an empty
        /// array, but an explicit null array can still be passed.
        /// </summary>
        ReturnCodeGeneric<int> Delete(params int[] _ids);

        /// <summary>
        /// Takes only the uint serial and returns a bare status.
        /// </summary>
        ReturnCode SetAllToUnavailable(uint _serialNumLsm);

        /// <summary>
        /// Old and new status share the OnlineStatus type, so swapping them compiles. The last
        /// argument is an int batch size.
        /// </summary>
        ReturnCodeGeneric<int> SetAssetItemOnlineStatusByStorage(
            int _storageID,
            CIPRemoteConstants.OnlineStatus _oldStatus,
            CIPRemoteConstants.OnlineStatus _newStatus,
            int _nbElemToUpdateAtSameTime);

        /// <summary>
        /// Takes the transaction first, like the other transactional members, and returns a wrapped
        /// int.
        /// </summary>
        ReturnCodeGeneric<int> SetOfflineAssetItemOnline(IDADBTransaction dbTransaction, int _storageId);

        /// <summary>
        ///  Met a jour le status  IDAAssetItem à TO TORBETOR_PURGE
        /// </summary>
        /// <param name="_assetItemID"></param>
        /// <returns></returns>
        ReturnCode SetToBeDeleted(int _assetItemID);

        /// <summary>
        ///  Met a jour le status  IDAAssetItem à TO TORBETOR_PURGE de tous les clip qui sont dans ce dossier.
        /// </summary>
        /// <param name="_directoryID"></param>
        /// <returns></returns>
        ReturnCode SetToBeDeletedByDirectoryID(int _directoryID);

        /// <summary>
        /// Takes a single id and returns a bare status.
        /// </summary>
        ReturnCode SetGroupGuidToNull(int _id);

        /// <summary>
        /// _resetFillAndKeyID defaults to false, so the three-argument form never asks for that
        /// reset.
        /// </summary>
        ReturnCode UpdateAssetItemFillAndKeyGUIDAndType(Guid _guid, int _ID, CIPRemoteConstants.FillAndKeyType _type, bool _resetFillAndKeyID = false);

        /// <summary>
        /// Update the IDA_ASSETITEM.FILLKEY_TYPE with the parameter values
        /// </summary>
        /// <param name="_type"></param>
        /// <param name="_ID"></param>
        /// <returns>The return codes from the Sql procedure</returns>
        /// <since>3.20</since>
        ReturnCode UpdateAssetItemFillAndKeyType(CIPRemoteConstants.FillAndKeyType _type, int _ID);

        /// <summary>
        /// Id comes first and Guid second here, the reverse of UpdateAssetItemFillAndKeyGUIDAndType
        /// above.
        /// </summary>
        ReturnCode UpdateAssetItemGUID(int _ID, Guid _guid);

        /// <summary>
        /// Update the IDA_ASSETITEM.MODE value
        /// </summary>
        /// <param name="_ID"></param>
        /// <param name="_mode"></param>
        /// <returns></returns>
        ReturnCode UpdateAssetItemMode(int _ID, byte _mode);

        /// <summary>
        /// update media item id du train
        /// </summary>
        /// <param name="_oldMediaItemId"></param>
        /// <param name="_newMediaItemId"></param>
        /// <returns></returns>
        ReturnCode UpdateMediaItemId(int _oldMediaItemId, int _newMediaItemId);

        /// <summary>
        /// Keyed only by the uint serial and returns a wrapped bool.
        /// </summary>
        ReturnCodeGeneric<bool> UpdatePlayerTrainLive(uint _lsmSerialNum);

        /// <summary>
        /// Eight positional arguments in old and new pairs of the same type. Named arguments guard
        /// against swapping an old value with a new one.
        /// </summary>
        ReturnCode UpdateProtectedStatus(
            bool _oldLsmProtected,
            bool _newLsmProtected,
            CIPRemoteConstants.LsmClipProtectedStatus _oldProtectedStatus,
            CIPRemoteConstants.LsmClipProtectedStatus _newProtectedStatus,
            uint _lsmSerialNum,
            CIPRemoteConstants.OnlineStatus _online,
            CIPRemoteConstants.AssetItemType _type,
            ushort _pageMask);

        /// <summary>
        /// The new status comes before the old one and both are SQLStatus, so a swap compiles. Keep
        /// new, type, old, askedFrom in that order.
        /// </summary>
        ReturnCode UpdateStatus(
            CIPRemoteConstants.SQLStatus _newStatus,
            CIPRemoteConstants.AssetItemType _type,
            CIPRemoteConstants.SQLStatus _oldStatus,
            CIPRemoteConstants.OperationAskedFrom _operationAskedFrom);

        /// <summary>
        /// The retry counter is a nullable byte defaulting to null, and the timestamp flag defaults
        /// to false, so UpdateStatus(id, status) is valid.
        /// </summary>
        ReturnCode UpdateStatus(
            int _id,
            CIPRemoteConstants.SQLStatus _status,
            byte? _retryCounter = null,
            bool _setLastCreationRequestToNow = false);

        /// <summary>
        /// The retry counter is a byte, so values above 255 cannot be passed without an explicit
        /// cast.
        /// </summary>
        ReturnCode UpdateRetryCounter(int _id, byte _retryCounter);

        /// <summary>
        /// The last four arguments are all bytes, so positional order is all that tells them apart.
        /// </summary>
        ReturnCodeGeneric<int> UpdateVirtualLsmIDAfterStorageManagementChanged(
            int _storageID,
            byte _modeHiRes,
            byte _assetItemTypeXT,
            byte _online,
            byte _sqlStatusValid);

        /// <summary>
        /// Force the item to be created as soon as the mediaManager is ready to create it.
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        ReturnCode ResetRetryCounterAndLastCreationRequest(int _id);

        /// <summary>
        /// Single id in and a bare status out, like ResetRetryCounterAndLastCreationRequest above.
        /// </summary>
        ReturnCode SetStatusToToCreate(int _id);

        /// <summary>
        /// Returns a wrapped bool for a media item id and an SQLStatus.
        /// </summary>
        ReturnCodeGeneric<bool> CheckIfExistAssetItem(int _mediaItem, CIPRemoteConstants.SQLStatus _status);

        /// <summary>
        /// This member and the next take an id list and an AssetItemType and return the same
        /// IDAIDGuid list. They differ in which kind of id the list holds.
        /// </summary>
        ReturnCodeGeneric<List<IDAIDGuid>> GetMediaItemIDAssetItemGuidFromAsset(
            List<int> _assetIDs,
            CIPRemoteConstants.AssetItemType _type);

        ReturnCodeGeneric<List<IDAIDGuid>> GetMediaItemIDAssetItemGuidFromAssetItem(
            List<int> _assetItemIDs,
            CIPRemoteConstants.AssetItemType _type);

        /// <summary>
        /// Returns a list of per-operation info for one media item id.
        /// </summary>
        ReturnCodeGeneric<List<IDAGetMediaItemOperationInXMLInfo>> GetMediaItemOperationInXMLInfo(int _mediaItemID);

        /// <summary>
        /// The same IDAAssetItemIDGuidAssetID family is reached through three overloads with
        /// different keys: a list of asset ids here, a string group guid next, and a single asset
        /// id after that.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetID>> GetIDAAssetItemIDGuidAssetIDFromAssetIDs(List<int> _assetIDs);

        /// <summary>
        /// The group guid is passed as a string rather than a Guid.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>> GetIDAAssetItemIDGuidAssetIDFromGroupGuid(string _groupGuid);

        ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>> GetIDAAssetItemIDGuidAssetIDFromAssetID(int _assetID);

        /// <summary>
        /// Takes a list but returns a single int?, which may be null.
        /// </summary>
        ReturnCodeGeneric<int?> GetNotYetCreatedAssetItemIDFromAssetIDList(List<int> _assetIDList);

        ReturnCodeGeneric<int?> GetFirstAssetItemIDFromAssetID(int _assetID);

        /// <summary>
        /// GetAssetIDFromLouth returns int?, and the two GetAssetIDFromVarID overloads below differ
        /// only by the int _lsmSN.
        /// </summary>
        ReturnCodeGeneric<int?> GetAssetIDFromLouth(
            string _idLouth,
            CIPRemoteConstants.SQLStatus _status);

        ReturnCodeGeneric<int?> GetAssetIDFromVarID(
            string _varID,
            int _lsmSN,
            CIPRemoteConstants.OnlineStatus _online,
            CIPRemoteConstants.SQLStatus _status);

        ReturnCodeGeneric<int?> GetAssetIDFromVarID(
            string _varID,
            CIPRemoteConstants.OnlineStatus _online,
            CIPRemoteConstants.SQLStatus _status);

        /// <summary>
        /// Takes no arguments and returns nothing. It sits next to the three history properties
        /// below.
        /// </summary>
        void ClearHistory();

        /// <summary>
        /// The first argument is an int named _LsmNumUser rather than the uint serial used
        /// elsewhere.
        /// </summary>
        ReturnCodeGeneric<int?> GetAssetItemByLsmNumLsmIdCamera(int _LsmNumUser, Int16 _ClipID, char _Camera);

        /// <summary>
        /// The property is get-only but returns the list itself, so callers can still change its
        /// contents; only replacing the reference is ruled out.
        /// </summary>
        List<IDAMediaItem> MediaItemListHistory
        {
            get;
        }

        /// <summary>
        /// As a get-only dictionary it can still be added to or cleared through the returned
        /// reference. Keys are uint.
        /// </summary>
        Dictionary<uint, CIPRemoteConstants.Mode> StorageModeHistory
        {
            get;
        }

        /// <summary>
        /// Keyed by string. An indexer read with a missing key throws KeyNotFoundException, so
        /// TryGetValue avoids that.
        /// </summary>
        Dictionary<string, IDAMediaItem> MediaItemLouthIDHistory
        {
            get;
        }

        /// <summary>
        /// Takes one asset-item id and returns an int? that may be null.
        /// </summary>
        ReturnCodeGeneric<int?> GetAssetItemIdFileFromStream(int _streamAssetItemID);

        /// <summary>
        /// Adds a string id after the triple and type, with an optional result cap. The two
        /// GetIDName overloads further down return a single IDAIDName instead of a list.
        /// </summary>
        ReturnCodeGeneric<List<IDAIDName>> GetIDName(
            uint _lsmSerialNum,
            Int16 _lsmID,
            char _camera,
            CIPRemoteConstants.AssetItemType _type,
            string _louthID,
            int? _maxResultsCount = null);

        /// <summary>
        /// Returns full items for one asset id.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemFileFromAssetID(int _assetID);

        /// <summary>
        /// Overloaded by a single asset-id form on the next line. Both return the same projection
        /// list.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemAssetLsmIDLsmSerialNumCamera>> GetIDAssetIDLsmIDLsmSerialNumCamera(
            string _louthID,
            string _materialID,
            CIPRemoteConstants.AssetItemType _type,
            CIPRemoteConstants.Mode _mode);

        ReturnCodeGeneric<List<IDAAssetItemAssetLsmIDLsmSerialNumCamera>> GetIDAssetIDLsmIDLsmSerialNumCamera(int _assetID);

        /// <summary>
        /// This member and the next return the same IDAIDLSMEx projection, one keyed by asset-item
        /// id and the other by asset id.
        /// </summary>
        ReturnCodeGeneric<IDAIDLSMEx> GetIDLSMExById(int _AssetItemId);

        ReturnCodeGeneric<IDAIDLSMEx> GetIDLSMExByAssetId(int _AssetId);

        /// <summary>
        /// Takes an IDAIDLSMEx and returns a list of them.
        /// </summary>
        ReturnCodeGeneric<List<IDAIDLSMEx>> GetFillNextIdLSMExToPreload(IDAIDLSMEx _IdLsmEx);

        /// <summary>
        /// Retourne true ou false pour savoir si oui ou non le train en paramètre est toujours un train et donc toujours frais.
        /// </summary>
        /// <param name="_LsmSerialNum">Numero de série du système logique</param>
        /// <param name="_Camera">Pk    Nom d'entrée de la camera (exemple 'A' ou 'Z' ou ...)</param>
        /// <returns>True si le train est toujours frais, false sinon.</returns>
        /// <since>3.13</since>
        ReturnCodeGeneric<bool> TestIfTrainIsStillActive(uint _LsmSerialNum, char _Camera);

        /// <summary>
        /// LSM id, camera, serial order here, plus the caller's IDAUserManager.
        /// </summary>
        ReturnCodeGeneric<IDABorneInOutLsmSerialNumOnline> GetVideoBorneIn(Int16 _LsmID, char _Camera, uint _LsmSerialNum, IDAUserManager _CurrentUserManager);

        ReturnCodeGeneric<List<IDAIDName>> GetAssetIDAssetItemName(List<int> _assetItemIDs);

        /// <summary>
        /// This member and the next return the same IDAPreloadClipInfo, one keyed by asset-item id
        /// and the other by asset id.
        /// </summary>
        ReturnCodeGeneric<IDAPreloadClipInfo> GetPreloadClipInfoFromAssetItem(int _assetItemId);

        ReturnCodeGeneric<IDAPreloadClipInfo> GetPreloadClipInfoFromAsset(int _assetId);

        ReturnCodeGeneric<string> GetName(uint _LsmSerialNum, Int16 _LsmID, char _Camera);

        /// <summary>
        /// GetId and GetID are separate method groups because C# is case-sensitive, so overload
        /// resolution never mixes them.
        /// </summary>
        ReturnCodeGeneric<int?> GetId(
            string _SourceLouthID,
            CIPRemoteConstants.OnlineStatus _OnlineStatus,
            CIPRemoteConstants.AssetItemType _AssetItemType);

        ReturnCodeGeneric<IDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut> GetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut(
            int _assetItemId);

        /// <summary>
        /// _lsmIDIsNot is a short and comes between two enums.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetID(
            CIPRemoteConstants.AssetItemType _type,
            short _lsmIDIsNot,
            CIPRemoteConstants.OnlineStatus _online,
            string _fillAndKeyLouthID);

        /// <summary>
        /// Takes an IDAIDLSMEx and an SQLStatus and returns an int? that may be null.
        /// </summary>
        ReturnCodeGeneric<int?> GetID(
            IDAIDLSMEx _lsm,
            CIPRemoteConstants.SQLStatus _status);

        /// <summary>
        /// The camera is a string here rather than a char.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetLiveByCamera(
            uint _lsmSN,
            string _camera,
            IDAUserManager _CurrentUserManager);

        /// <summary>
        /// Two flags and a user manager follow the log id, and the bool sits between the two
        /// reference arguments.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetAllLogProtectedAssetItem(int _logID, bool _UseRightClause, IDAUserManager _CurrentUserManager);

        ReturnCodeGeneric<List<IDAAssetItem>> GetLive(IDAUserManager _CurrentUserManager);

        /// <summary>
        /// Returns a bare item with no status wrapper.
        /// </summary>
        IDAAssetItem GetLogProtectedAssetItem(int _logID, int _mediaID, bool _UseRights, IDAUserManager _CurrentUserManager);

        /// <summary>
        /// Return the clips on a machine
        /// </summary>
        /// <param name="_assetID"></param>
        /// <param name="_Mode"></param>
        /// <param name="_AssetItemType"></param>
        /// <param name="_OnlineStatus"></param>
        /// <returns></returns>
        ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemFromFromAssetID(
            int _assetID,
            CIPRemoteConstants.Mode? _Mode = null,
            CIPRemoteConstants.AssetItemType? _AssetItemType = null,
            CIPRemoteConstants.OnlineStatus? _OnlineStatus = null,
            int? _maxResultsCount = null);

        /// <summary>
        /// An overload of the optional-argument form above. It requires a user manager first and
        /// returns one item instead of a list.
        /// </summary>
        ReturnCodeGeneric<IDAAssetItem> GetAssetItemFromFromAssetID(IDAUserManager _userManager, int _assetID, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.AssetItemType _type);


        /// <summary>
        /// Cette méthode retourne la liste des AssetItem contenu dans la liste d'IDA_ASSET (et contenu dans la zone de travaille d'IPWorkflow)
        /// le booleen _group_ServerSide est estimé, on ajoute toutes les séquences Fil\Cle pour les clips de la liste.
        /// </summary>
        /// <param name="_ids"></param>
        /// <param name="_takeWholeGroups"></param>
        /// <returns></returns>
        ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItem(List<int> _ids, bool _takeWholeGroups);

        /// <summary>
        /// Overload of GetAssetItem. This form keys on one asset id with an excluded type and an
        /// optional excluded status that defaults to null.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItem(
            int _assetID,
            CIPRemoteConstants.AssetItemType _typeIsnt,
            CIPRemoteConstants.SQLStatus? _statusIsnt = null);

        /// <summary>
        /// Takes the caller's IDAUserManager and an asset id and returns an int? that may be null.
        /// </summary>
        ReturnCodeGeneric<int?> GetFirstAssetItemFromAsset(IDAUserManager _userManager, int _assetID);

        /// <summary>
        /// This member and the next each return a string name for one asset-item id.
        /// </summary>
        ReturnCodeGeneric<string> GetVirtualSourceName(int _assetItemId);

        ReturnCodeGeneric<string> GetStorageName(int _assetItemId);

        /// <summary>
        /// Takes one string id and returns an int?.
        /// </summary>
        ReturnCodeGeneric<int?> CheckStorageGetId(string _SourceLouthID);

        /// <summary>
        /// Takes both an asset-item id and a string id.
        /// </summary>
        ReturnCodeGeneric<IDAClipInfo> GetClipInfo(int _assetItemId, string _ClipLouthID);

        /// <summary>
        /// _onlyXTClip defaults to false. The two members after it take the same status and user
        /// manager but no flag.
        /// </summary>
        ReturnCodeGeneric<int?> GetAssetId(string _clipName, CIPRemoteConstants.OnlineStatus _OnlineStatus, IDAUserManager _CurrentUserManager, bool _onlyXTClip = false);

        ReturnCodeGeneric<int?> GetAssetIdByVarId(string _clipVarId, CIPRemoteConstants.OnlineStatus _OnlineStatus, IDAUserManager _CurrentUserManager);

        ReturnCodeGeneric<int?> GetAssetIdByClipLouthID(string _clipLouthId, CIPRemoteConstants.OnlineStatus _OnlineStatus, IDAUserManager _CurrentUserManager);

        /// <summary>
        /// Takes a string id, an OnlineStatus and an AssetItemType.
        /// </summary>
        ReturnCodeGeneric<IDALsmSerialNumCameraTodLimitIn> GetLsmSerialNumCameraTodLimitIn(
            string _ClipLouthID,
            CIPRemoteConstants.OnlineStatus _OnlineStatus,
            CIPRemoteConstants.AssetItemType _AssetItemType);

        /// <summary>
        /// Get the LsmClipID (AssetItemID) Locally only (single clip)
        /// </summary>
        /// <param name="_LsmSerialNum">Serial number of the Lsm(System)</param>
        /// <param name="_LsmID">The Id of the lsm (System)</param>
        /// <param name="camera">When it's an mxf file containue multiple camera output use this parameter to get a frame </param>
        /// <param name="_OnlineStatus">the status Local(to the current machine) or Free online(Free line)</param>
        /// <param name="_AssetItemType"> HiRes= High Resolution File  LoRes = Low resolution files  Stream = preload files  XFile = files from Excalibur (xt) </param>
        /// <returns></returns>
        ReturnCodeGeneric<int?> GetId(
            uint _LsmSerialNum,
            Int16 _LsmID,
            string camera,
            CIPRemoteConstants.OnlineStatus _OnlineStatus,
            CIPRemoteConstants.AssetItemType _AssetItemType);

        /// <summary>
        /// LSM id before serial here, and the camera comes back as a string.
        /// </summary>
        ReturnCodeGeneric<string> GetFirstCamera(Int16 _lsmID, uint _serialNum);

        /// <summary>
        /// This member and the next return a single IDAIDName. The next adds a status and a type.
        /// </summary>
        ReturnCodeGeneric<IDAIDName> GetIDName(uint _LsmSerialNum, Int16 _LsmID, char _Camera);

        ReturnCodeGeneric<IDAIDName> GetIDName(uint _LsmSerialNum, Int16 _LsmID, char _Camera, CIPRemoteConstants.SQLStatus _status,
            CIPRemoteConstants.AssetItemType _type);


        /// <summary>
        /// Get the serial number and the lsm camera from the id of the asset item
        /// </summary>
        /// <param name="_assetItemId"></param>
        /// <returns></returns>
        ReturnCodeGeneric<IDALsmSerialNumLsmIDCamera> GetLsmSerialNumLsmIDCamera(int _assetItemId);

        /// <summary>
        /// Overload chosen when an AssetItemType is the only trailing argument.
        /// </summary>
        ReturnCodeGeneric<string> GetName(uint _LsmSerialNum, Int16 _LsmID, char _Camera, CIPRemoteConstants.AssetItemType _AssetItemType);

        /// <summary>
        /// Differs from the OnlineStatus overload above only by the enum type of _status.
        /// </summary>
        ReturnCodeGeneric<string> GetName(
            uint _lsmSerialNum,
            Int16 _lsmID,
            char _camera,
            CIPRemoteConstants.SQLStatus _status);

        /// <summary>
        /// Takes the caller's IDAUserManager and a list of asset-item ids.
        /// </summary>
        ReturnCodeGeneric<List<IDAClipSummary>> GetListClipSummary(IDAUserManager _userManager, List<int> _assetItemIds);

        /// <summary>
        /// Returns an IDAProtectInLimitIn for a string id and a TC_PRIMARY choice.
        /// </summary>
        ReturnCodeGeneric<IDAProtectInLimitIn> GetClipTc(string _clipLouthId, CIPRemoteConstants.TC_PRIMARY _tcType);

        /// <summary>
        /// The order is serial, camera, then LSM id, which differs from most triple-keyed members,
        /// so check it when passing the values.
        /// </summary>
        ReturnCodeGeneric<IDAAssetItemNameStorageNameNumUser> GetAssetItemNameStorageNameNumUser(uint _LsmSerialNum, char _Camera, Int16 _LsmID, CIPRemoteConstants.OnlineStatus _OnlineStatus);

        /// <summary>
        /// Takes an int named _IPClipID and an OnlineStatus.
        /// </summary>
        ReturnCodeGeneric<IDAAssetItemNameLsmIdCamStorageNameNumUser> GetAssetItemNameLsmIdCamStorageNameNumUser(int _IPClipID, CIPRemoteConstants.OnlineStatus _OnlineStatus);

        /// <summary>
        /// This member and the next two return the same cache-item list type. Each is keyed by a
        /// single int.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID>> GetMediaItemCacheItemsForAssetItem(
            int _id);

        ReturnCodeGeneric<List<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID>> GetMediaItemCacheItemsForAsset(
            int _id);

        ReturnCodeGeneric<List<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID>> GetStreamMediaItemCacheItems(int _assetItemID);

        /// <summary>
        /// Retourne la liste des clips liés avec le clip passé en parametre.
        /// </summary>
        /// <param name="_userManager"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_clipMSListID"></param>
        /// <param name="_clipFillAndKeyGuid"></param>
        /// <returns></returns>
        ReturnCodeGeneric<List<IDALinkedClipInfo>> GetLinkedClipClipInfo(
            IDAUserManager _userManager,
            int _AssetItemID,
            int _clipMSListID,
            Guid _clipFillAndKeyGuid);

        /// <summary>
        /// Same as the overload above plus a final bool, so callers wanting the extra behaviour
        /// must pass it explicitly.
        /// </summary>
        ReturnCodeGeneric<List<IDALinkedClipInfo>> GetLinkedClipClipInfo(
            IDAUserManager _userManager,
            int _AssetItemID,
            int _clipMSListID,
            Guid _clipFillAndKeyGuid,
            bool _includeSourceClipInResult);

        /// <summary>
        /// Overloaded by a two-argument form that takes only the user manager and asset id.
        /// </summary>
        ReturnCodeGeneric<List<IDALinkedClipInfo2>> GetLinkedClipInfo2(
            IDAUserManager _userManager,
            int _AssetID,
            int _MSListID,
            CIPRemoteConstants.Mode _Mode);

        ReturnCodeGeneric<List<IDALinkedClipInfo2>> GetLinkedClipInfo2(
            IDAUserManager _userManager,
            int _AssetID);

        /// <summary>
        /// Takes a user manager, an int and an OnlineStatus.
        /// </summary>
        ReturnCodeGeneric<List<IDARelatedClipWithMeInfo>> GetRelatedClipWithMeInfo(
            IDAUserManager _userManager,
            int _MSListID,
            CIPRemoteConstants.OnlineStatus _OnlineStatus);

        /// <summary>
        /// _userManager defaults to null, so callers may leave it out.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItems(
            int _AssetItemId,
            CIPRemoteConstants.OnlineStatus _OnlineStatus,
            CIPRemoteConstants.AssetItemType _AssetItemType,
            IDAUserManager _userManager = null);

        /// <summary>
        /// Return a list of assetItemID corresponding to Lo-Res
        /// </summary>
        /// <param name="_AssetItemId"></param>
        /// <param name="_OnlineStatus"></param>
        /// <param name="_AssetItemType"></param>
        /// <returns></returns>
        ReturnCodeGeneric<List<int>> GetAssetItemIds(
            int _AssetItemId,
            CIPRemoteConstants.OnlineStatus _OnlineStatus,
            CIPRemoteConstants.AssetItemType _AssetItemType,
            bool? _isLight = null);

        /// <summary>
        /// _userManager defaults to null, as in GetAssetItems above.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemsLoRes(int _AssetID, IDAUserManager _userManager = null);

        /// <summary>
        /// Four required arguments, three of them enums.
        /// </summary>
        ReturnCodeGeneric<List<IDALsmSerialNumAssetItemIDTypeMode>> GetForAutoChain(
            int _AssetID,
            CIPRemoteConstants.OnlineStatus _OnlineStatus,
            CIPRemoteConstants.AssetItemType _AssetItemType,
            CIPRemoteConstants.Mode _Mode);

        /// <summary>
        /// This member and the two menu builders below all take the caller's IDAUserManager first.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsr>> GetForBuildLinkedClipMenu(
            IDAUserManager _userManager,
            int _AssetItemId,
            CIPRemoteConstants.OnlineStatus _OnlineStatus);

        ReturnCodeGeneric<List<IDAAssetItemLsmSerialNumCamNameMediaItemName>> GetForBuildChannelsMenuCurrentChannel(
            IDAUserManager _userManager,
            CIPRemoteConstants.OnlineStatus _OnlineStatus,
            uint _LsmSerialNumber,
            CIPRemoteConstants.AssetItemType _AssetItemType);

        /// <summary>
        /// Adds a StorageState between the online status and the serial, compared with the
        /// current-channel variant above.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsrName>> GetForBuildChannelsMenuOthersMachines(
            IDAUserManager _userManager,
            CIPRemoteConstants.OnlineStatus _OnlineStatus,
            CIPRemoteConstants.StorageState _StorageState,
            uint _LsmSerialNumber,
            CIPRemoteConstants.AssetItemType _AssetItemType);

        /// <summary>
        /// Overloaded by the next member, which adds an AssetItemType.
        /// </summary>
        ReturnCodeGeneric<int?> GetAssetItemId(int _AssetID, CIPRemoteConstants.Mode _mode, CIPRemoteConstants.Role _role);

        ReturnCodeGeneric<int?> GetAssetItemId(int _AssetID, CIPRemoteConstants.Mode _mode, CIPRemoteConstants.Role _role, CIPRemoteConstants.AssetItemType _type);

        /// <summary>
        /// The camera is a string and the result an int? that may be null.
        /// </summary>
        ReturnCodeGeneric<int?> GetLimitInFromClip(uint _SerialNum, Int16 _LsmID, string _Camera);

        /// <summary>
        /// retourne le main asset item du asset item passé en parametre
        /// </summary>
        /// <param name="_assetItemID"></param>
        /// <param name="_online"></param>
        /// <returns></returns>
        ReturnCodeGeneric<int?> GetMainAssetItemFromAssetID(int _assetItemID, CIPRemoteConstants.OnlineStatus _online);

        /// <summary>
        /// Takes one int list id and returns full items.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemsFromMsListID(int _msListID);

        /// <summary>
        /// The triple plus an OnlineStatus gives an int? id.
        /// </summary>
        ReturnCodeGeneric<int?> GetAssetItemIDFromIDLsmEx(uint _LsmSerialNum, Int16 _LsmID, char _Camera,
            CIPRemoteConstants.OnlineStatus _online);

        /// <summary>
        /// An overload of LogicalDelete keyed by asset-item id. It returns int? rather than the
        /// IDAAssetItemAsset of the triple-keyed form.
        /// </summary>
        ReturnCodeGeneric<int?> LogicalDelete(int _assetItemID);

        /// <summary>
        /// Two SQLStatus arguments, _status and _newStatus, sit apart in the list. Both are the
        /// same type, so named arguments guard against mixing them.
        /// </summary>
        ReturnCodeGeneric<int> UpdateAndSetTodLimitOutOld(
            int _id,
            CIPRemoteConstants.SQLStatus _status,
            TimeCode _newTodTCOut,
            TimeCode _newTodLimitOut,
            int _newRetryCounter,
            CIPRemoteConstants.SQLStatus _newStatus,
            DateTime _newLastCreationRequest,
            CIPRemoteConstants.LsmClipStatus? _newDiffStatus);

        /// <summary>
        /// ATTENTION:
        /// Le DiffStatus est automatiquement update quand le SqlStatus change. Il est donc preferable de ne pas utiliser le DiffStatus !
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        ReturnCodeGeneric<CIPRemoteConstants.LsmClipStatus?> GetDiffStatus(int _id);

        /// <summary>
        /// ATTENTION:
        /// Le DiffStatus est automatiquement update quand le SqlStatus change. Il est donc preferable de ne pas utiliser le DiffStatus !
        /// </summary>
        /// <param name="_assetID"></param>
        /// <param name="_type"></param>
        /// <returns></returns>
        ReturnCodeGeneric<CIPRemoteConstants.LsmClipStatus?> GetDiffStatusFromAssetID(int _assetID, CIPRemoteConstants.AssetItemType _type);

        /// <summary>
        /// Takes a string id and an online status.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemByLouthIDAndOnline(
            string _louthID,
            CIPRemoteConstants.OnlineStatus _online);

        /// <summary>
        /// Overloaded by a List&lt;int&gt; form further down. GetAssetItemByAssetId, with a
        /// lower-case d, is a separate method group returning List&lt;int&gt;.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemByAssetID(int _assetID);

        /// <summary>
        /// A single-int overload of GetProprioID.
        /// </summary>
        ReturnCodeGeneric<int?> GetProprioID(int _assetItemID);

        /// <summary>
        /// Returns a List&lt;int&gt; for an asset id, a Mode and a type.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetHiLoRelatedClip(
            int _assetID,
            CIPRemoteConstants.Mode _mode,
            CIPRemoteConstants.AssetItemType _type);

        /// <summary>
        /// Takes a list and returns a single int? that may be null.
        /// </summary>
        ReturnCodeGeneric<int?> GetFirstAssetIDFromAssetItemIDs(List<int> _assetItemIDs);

        /// <summary>
        /// Moves a list of asset items to one asset id. The wrapped int is the result.
        /// </summary>
        ReturnCodeGeneric<int> UpdateAssetItemAssetID(List<int> _assetItems, int _assetID);

        /// <summary>
        /// Passing one AssetItemType selects this overload, and an array selects the next. Both
        /// share eight optional trailing parameters, so named arguments keep calls readable.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemAsset>> GetGrowing(
            CIPRemoteConstants.AssetItemType _type,
            uint _sourceItemLsmSerialNum,
            byte _sourceItemNum,
            bool _checkAssetExistence = false,
            CIPRemoteConstants.OperationAskedFrom? _askedFrom = null,
            bool _withoutOut = false,
            TimeCode _inSmallerThan = null,
            CIPRemoteConstants.LsmClipStatus? _diffStatus = null,
            bool _onlyWithoutErrors = false,
            IEnumerable<CIPRemoteConstants.SQLStatus> _statuses = null,
            IDAUserManager _userManager = null);

        /// <summary>
        /// The array form of GetGrowing, with the same eight optional parameters.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemAsset>> GetGrowing(
            CIPRemoteConstants.AssetItemType[] _type,
            uint _sourceItemLsmSerialNum,
            byte _sourceItemNum,
            bool _checkAssetExistence = false,
            CIPRemoteConstants.OperationAskedFrom? _askedFrom = null,
            bool _withoutOut = false,
            TimeCode _inSmallerThan = null,
            CIPRemoteConstants.LsmClipStatus? _diffStatus = null,
            bool _onlyWithoutErrors = false,
            IEnumerable<CIPRemoteConstants.SQLStatus> _statuses = null,
            IDAUserManager _userManager = null);

        /// <summary>
        /// Permet d'obtenir le Video Compression Rate
        /// d'un The Asset Item
        /// </summary>
        /// <param name="_type"></param>
        /// <param name="_status"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ushort?> GetVideoCompressionRate(
            CIPRemoteConstants.AssetItemType _type,
            CIPRemoteConstants.SQLStatus _status,
            uint _sourceItemLsmSerialNum,
            byte _sourceItemNum,
            CIPRemoteConstants.Mode _mode);

        /// <summary>
        /// Takes an IDAIDLSMEx and an SQLStatus.
        /// </summary>
        ReturnCodeGeneric<IDAAssetItemIDAssetIDTapeID> GetCopyClipInfo(IDAIDLSMEx _idLsmSource, CIPRemoteConstants.SQLStatus _status);

        /// <summary>
        /// Returns a list for a single asset-item id.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetIDTypeIsTrainLouthID>> GetAssetIDTypeIsTrainLouthIDFromAssetItemID(int _assetItemID);

        ReturnCodeGeneric<List<IDAIDLsmExProtectedStatusNameCategory>> GetSetClipProtectedStatusInfo(int _assetItemID);

        /// <summary>
        /// Returns bool?, so the result can also be null. The bool argument travels with the int
        /// id.
        /// </summary>
        ReturnCodeGeneric<bool?> GetIsTrain(int _Id, bool _IsAsset);

        /// <summary>
        /// Takes an asset id and a bool flag.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetLoadAssetItemsFromOneAssetInfo(int _assetID, bool _createOnSyncChannels);

        /// <summary>
        /// Return the Stream Status is the asset
        /// </summary>
        /// <param name="_assetID"></param>
        /// <returns></returns>
        ReturnCodeGeneric<CIPRemoteConstants.LsmClipStatus?> GetStreamStatus(int _assetID);

        ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemByAssetID(List<int> _assetIDs);

        /// <summary>
        /// Takes an asset id and an IDAIDLSMEx destination.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetCopyAssetInfo(int _AssetID, IDAIDLSMEx _IDLsmDest);

        /// <summary>
        /// One int id in, an IDAIDLsmSerialNumNum out.
        /// </summary>
        ReturnCodeGeneric<IDAIDLsmSerialNumNum> GetSourceAssetItem(int _id);

        /// <summary>
        /// Its only input is a TimeCode bound.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemLimitDuration>> GetLimitDuration(TimeCode _todLimitInGreaterThan);

        ReturnCodeGeneric<bool> IsMediaItemLsmManaged(int _id);

        /// <summary>
        /// Here the camera comes back as a byte, while other members use char or string.
        /// </summary>
        ReturnCodeGeneric<byte> GetCamFromClipLouthID(string _ClipLouthID);

        /// <summary>
        /// The Guid-list overload of GetIDsByGuids. An untyped null argument is ambiguous with the
        /// string-list form.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetIDsByGuids(List<Guid> _Guid);

        ReturnCodeGeneric<byte> GetAudioType(int _assetItemId);

        /// <summary>
        /// Returns a non-nullable int for one string id.
        /// </summary>
        ReturnCodeGeneric<int> GetClipWithThisUmID(string _umID);

        /// <summary>
        /// Returns a bare bool with no status.
        /// </summary>
        bool IsVarIDExisting(string _varID);

        /// <summary>
        /// This member and the next return a non-nullable int media item id, keyed by asset id or
        /// by asset-item id.
        /// </summary>
        ReturnCodeGeneric<int> GetMediaItemIDFromAssetID(int _AssetID);

        ReturnCodeGeneric<int> GetMediaItemIDFromAssetItemID(int _AssetItemID);

        /// <summary>
        /// These five lower-case bool checks each take one int and report no status.
        /// </summary>
        bool containsHiResFile(int _sourceItemID);

        bool containsXTClip(int _sourceItemID);

        bool containsHiResClipOrTrain(int _sourceAssetItem);

        bool containsHiResClipOrFile(int _sourceAssetItem);

        bool containsHiResClip(int _sourceAssetItem);

        /// <summary>
        /// The video format comes back as a byte inside the wrapper.
        /// </summary>
        ReturnCodeGeneric<byte> GetVideoFormat(int _id);

        /// <summary>
        /// Overloaded for a Guid list and an int list. A null literal is ambiguous between them.
        /// </summary>
        ReturnCodeGeneric<bool> DoesElemsContainTrain(List<Guid> _elems);

        ReturnCodeGeneric<bool> DoesElemsContainTrain(List<int> _ids);

        /// <summary>
        /// Overloaded for one Guid or one int, returning the same IDAIsTrainTrainName.
        /// </summary>
        ReturnCodeGeneric<IDAIsTrainTrainName> AssetItemIsATrain(Guid _elem);

        ReturnCodeGeneric<IDAIsTrainTrainName> AssetItemIsATrain(int _elem);

        /// <summary>
        /// With params, the method can be called with zero ids, which gives an empty array.
        /// </summary>
        List<int> GetAssetItemIDsForThumbnailCreation(params int[] _assetIds);

        /// <summary>
        /// The out parameter precedes params, as C# requires params to be last, so callers must
        /// supply an out variable before the ids.
        /// </summary>
        List<int> GetLinkedAssetItemIDs(out List<int> linkedTrains, params int[] _assetItemIDs);

        /// <summary>
        /// A TimeCode and a list precede the params ids.
        /// </summary>
        List<IDAXFileClip> GetClipsForThumbnails(TimeCode _TC, List<int> _linkedTrains, params int[] _assetItemIDs);

        /// <summary>
        /// Keyed by a uint serial and a char camera only.
        /// </summary>
        ReturnCodeGeneric<string> GetTrainLouthID(uint _lsmSerialNum, char _cam);

        ReturnCodeGeneric<int> GetIdFromLouthID(string _louthID);

        /// <summary>
        /// This member and the next return a TimeCode for one clip id. The two after them return
        /// uint.
        /// </summary>
        ReturnCodeGeneric<TimeCode> GetLimitInFromClipID(int _clipID);

        ReturnCodeGeneric<TimeCode> GetLimitOutFromClipID(int _clipID);

        ReturnCodeGeneric<uint> GetProtectIn(int _clipID);

        ReturnCodeGeneric<uint> GetProtectOut(int _clipID);

        /// <summary>
        /// Takes no arguments and returns a list.
        /// </summary>
        ReturnCodeGeneric<List<IDAPlaylistChannelInfos>> GetRecorderListFromDB();

        ReturnCodeGeneric<IDAPlaylistChannelInfos> GetChannelFromRecLouthID(string _RecorderLouthID);

        /// <summary>
        /// Returns a bare bool for one id.
        /// </summary>
        bool IsATrain(int _assetItemId);

        /// <summary>
        /// For each AssetItemID return the AssetItem information for the mode, the type and the assetitem have been aksed.
        /// </summary>
        /// <param name="_mode"></param>
        /// <param name="_assetID"></param>
        /// <param name="_type"></param>
        /// <param name="_setMode"></param>
        /// <param name="_setType"></param>
        /// <returns></returns>
        ReturnCodeGeneric<Dictionary<int, List<IDAAssetItem>>> GetAssetItemsByModeTypeAssetID(
            CIPRemoteConstants.Mode _mode,
            List<int> _assetID,
            CIPRemoteConstants.AssetItemType _type,
            bool _setMode,
            bool _setType);

        /// <summary>
        /// LSM id as Int16, then asset id, then Mode, with a non-nullable int result.
        /// </summary>
        ReturnCodeGeneric<int> GetIDByPlMode(
            Int16 _lsmID,
            int _assetID,
            CIPRemoteConstants.Mode _plMode);

        /// <summary>
        /// The bool is passed with the asset id.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemsLoByAssetID(int _assetID, bool _allowFile);

        /// <summary>
        /// Takes an online status and an SQLStatus for one asset-item id and returns a bare status.
        /// </summary>
        ReturnCode UpdateAssetItemLightStatus(
            int _assetItemID,
            CIPRemoteConstants.OnlineStatus _online,
            CIPRemoteConstants.SQLStatus _status);

        /// <summary>
        /// Returns a list for one asset-item id and an SQLStatus.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>> GetAssetItemIDLightFromAssetItemID(
            int _assetItemID,
            CIPRemoteConstants.SQLStatus _status);

        /// <summary>
        /// Returns bool?, while the next member returns a plain bool.
        /// </summary>
        ReturnCodeGeneric<bool?> GetIsLightAssetItem(int _assetItemID);

        ReturnCodeGeneric<bool> GetIsThereALightItemInTheAsset(int _assetItemID);

        /// <summary>
        /// Returns an int? that may be null.
        /// </summary>
        ReturnCodeGeneric<int?> GetCountAssetItem(int _sourceAssetItemID);

        ReturnCodeGeneric<int?> GetAssetItemIDForLoResPlayer(int _AssetItemID);

        /// <summary>
        /// Returns a full item, and the member after next returns only its id as int?.
        /// </summary>
        ReturnCodeGeneric<IDAAssetItem> GetMasterAssetItemFromLightAssetItemID(int _AssetItemID);

        ReturnCodeGeneric<CIPRemoteConstants.Mode?> GetAssetItemMode(int _AssetItemID);

        ReturnCodeGeneric<int?> GetMasterAssetItemIDFromLightAssetItemID(int _AssetItemID);

        /// <summary>
        /// In C# every out parameter is assigned before a normal return, so _cam and _sn always
        /// hold a value. The wrapped bool? can still be null.
        /// </summary>
        ReturnCodeGeneric<bool?> getCamAndTrainLouthIDFromAssetItemID(int _AssetItemID, out char _cam, out uint _sn);

        /// <summary>
        /// One duration as a uint. The next member returns a dictionary keyed by asset-item id for
        /// a list of ids.
        /// </summary>
        ReturnCodeGeneric<uint> GetAssetItemDuration(int _AssetItemID);

        ReturnCodeGeneric<Dictionary<int, uint>> GetAssetItemsDuration(List<int> _AssetItemIDs);

        /// <summary>
        /// Return the VideoFormat of the last asset item in DB, no order by !
        /// </summary>
        /// <returns></returns>
        CIPRemoteConstants.LSM_Video GetVideoFormatForLastAIInDB();

        /// <summary>
        /// Takes no arguments and returns a list of strings.
        /// </summary>
        ReturnCodeGeneric<List<string>> GetClipLouthIDOfAllTrains();

        /// <summary>
        /// Takes a list of ids and returns a list of ids.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetAssetItemIDWithoutRecFromAssetItemIDs(List<int> _assetItemIDs);

        /// <summary>
        /// This member and the next take the same IDAClip and IDAAsset pair and return a list of
        /// items.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> SetFillAndKey(IDAClip _clip, IDAAsset _asset);

        ReturnCodeGeneric<List<IDAAssetItem>> UnlinkFillKey(IDAClip _clip, IDAAsset _asset);

        /// <summary>
        /// The production id follows the asset id list. Both are int-based, so order matters.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetAssetItemFileIDFromAssetIDList(List<int> _AssetIDList, int _ProductionID);

        /// <summary>
        /// A list of string ids, a TC_PRIMARY choice and two TimeCode bounds. The two bounds share
        /// a type, so keep the in bound before the out bound.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetFileAssetItemContainingImages(List<string> _sourceLouthID, CIPRemoteConstants.TC_PRIMARY _tcType, TimeCode _limitIn, TimeCode _limitOut);

        /// <summary>
        /// Takes a Guid and a string and returns only a status.
        /// </summary>
        ReturnCode SetFillAndKeyLouthID(Guid _FKGuid, string _clipLouthID);

        ReturnCodeGeneric<int> GetSourceAssetItemIdForMakeReal(int _id);

        /// <summary>
        /// _maxResultsCount is optional and defaults to null.
        /// </summary>
        ReturnCodeGeneric<CIPRemoteConstants.LsmClipStatus?> GetDiffStatusFromClipLouthID(
            string _clipLouthId, int? _maxResultsCount = null);

        /// <summary>
        /// Return the SLSM type of a clip
        /// </summary>
        /// <param name="_assetItemID"></param>
        /// <returns></returns>
        ReturnCodeGeneric<CIPRemoteConstants.AssetItemSLSMType> GetAssetItemSLSMType(int _assetItemID);

        /// <summary>
        /// _userManager defaults to null and _onlyWithoutErrors to false, so a serial alone is a
        /// valid call.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItemAsset>> GetGrowingWithFile(uint _sourceItemLsmSerialNum, IDAUserManager _userManager = null, bool _onlyWithoutErrors = false);

        /// <summary>
        /// Takes a list and returns a wrapped bool.
        /// </summary>
        ReturnCodeGeneric<bool> ContainsAudioImageElem(List<int> _AssetItemIDs);

        /// <summary>
        /// This member and the next both return bare List&lt;int&gt; and take an int with the same
        /// bool flag.
        /// </summary>
        List<int> GetAssetItemByAssetId(int _assetId, bool _addGanged);

        List<int> GetAssetByAssetId(int _assetId, bool _addGanged);

        /// <summary>
        /// Compares two asset-item ids and returns a bare bool.
        /// </summary>
        bool ExistAssetItemWithSameMediaItem(int _assetItemId1, int _assetItemId2);

        /// <summary>
        /// Takes a media item id and a Guid.
        /// </summary>
        ReturnCodeGeneric<IDAAssetItemIDAssetGuidAssetItemVarIdClipLouthID> GetAssetItemIDVarIDUmIDAssetGuidFromAssetItemGuid(int _mediaItemID, Guid _assetItemGuid);

        /// <summary>
        /// This member and the three after it return bare projections for one int id, with no
        /// status wrapper.
        /// </summary>
        IDAAssetItemModeType GetAssetItemModeType(int _id);

        IDAAssetItemTypeMediaItemAssetID GetAssetItemTypeMediaItemAssetID(int _id);

        IDAAssetItemGroupGuidAndType GetAssetItemGroupGuidAndType(int _id);

        IDAAssetItemTodLimits GetAssetItemTodLimits(int _id);

        /// <summary>
        /// Keyed by a media item id and returns a bare item.
        /// </summary>
        IDAAssetItem GetMasterAssetItem(int _MediaItemID);

        /// <summary>
        /// Returns a wrapped list for one asset-item id.
        /// </summary>
        ReturnCodeGeneric<List<IDAAssetItem>> GetStreamAssetItem(int _AssetItemID);

        /// <summary>
        /// Takes a whole IDAAssetItem rather than an id and returns only a status.
        /// </summary>
        ReturnCode UpdateAssociatedFilesOfAStream(IDAAssetItem _stream);
    }
}
