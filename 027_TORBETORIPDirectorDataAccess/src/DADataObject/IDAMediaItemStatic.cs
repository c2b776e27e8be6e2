/*
 * Declares the internal contract for media-item operations that are not tied to one instance. It
 * covers lookups by path, storage, source item, asset item or LsmSerialNum and camera, plus
 * online-status, XML-status and path updates, deletion marking and name resolution. Most members
 * return a ReturnCode or ReturnCodeGeneric<T> wrapper, so callers read results through it. Some
 * members take an IDADBTransaction, which lets the caller run them inside its own transaction.
 * Others take an IDAUserManager.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.ComponentModel.Design;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAMediaItemStatic
    {
        /// <summary>
        /// Takes a full path and a postfix and returns a bare string, not a ReturnCodeGeneric like
        /// most members here.
        /// </summary>
        string GetSanNearlinePath(string _fullPath, string _postfix);
        /// <summary>
        /// Returns the CIPRemoteConstants.MediaMetadataSource enum directly, with no ReturnCode
        /// wrapper around it.
        /// </summary>
        CIPRemoteConstants.MediaMetadataSource GetMetadataSource(int _MediaItemID);
        ReturnCodeGeneric<int> GetSourceItemID(string _louthID);
        /// <summary>
        /// Takes a list of ids; the overload further down takes one int plus an optional
        /// protected-status filter.
        /// </summary>
        ReturnCodeGeneric<int?> GetCountAssetItem(List<int> _mediaItemIDs);
        ReturnCodeGeneric<List<IDAMediaItemStorageInfo>> GetMediaItemStorageInfo(List<int> _mediaItemIDs);
        ReturnCodeGeneric<bool> IsTrainMediaItemFromMediaHavingSourceItem(List<int> _mediaIds);
        ReturnCodeGeneric<IDAMediaItemIdTypeMetadataSource> GetMediaItemIdTypeMetadataSourceByAssetItem(int _assetItemId);
        ReturnCodeGeneric<List<IDAMediaItemIdTypeMetadataSource>> GetMediaItemIdTypeMetadataSourceByAsset(int _assetId);
        ReturnCodeGeneric<List<IDAMediaItem>> GetCheckFileClipMaster();
        /// <summary>
        /// Omits the _goThroughSourceID flag of the next overload; both take the caller's
        /// transaction as first argument.
        /// </summary>
        ReturnCodeGeneric<int?> GetOnlineMediaIDFromSourceItemID(IDADBTransaction _transaction, int _sourceItemID);
        ReturnCodeGeneric<int?> GetOnlineMediaIDFromSourceItemID(IDADBTransaction _transaction, int _sourceItemID, bool _goThroughSourceID);
        ReturnCode UpdateStreamStatus(IDASourceItem _SourceItem, bool _Online, CIPRemoteConstants.SourceItemWarning _Warning);
        ReturnCode SetOnlineStatusByStorageID(int _storageID, CIPRemoteConstants.OnlineStatus _online);
        /// <summary>
        /// Takes both the old and the new CIPRemoteConstants.OnlineStatus, together with the
        /// LsmSerialNum, LsmID, camera and item type.
        /// </summary>
        ReturnCode SetOnlineStatus(uint _lsmSerialNum, short _lsmID, char _camera, CIPRemoteConstants.OnlineStatus _oldOnline, CIPRemoteConstants.MediaItemType _type, CIPRemoteConstants.OnlineStatus _newOnline);
        ReturnCode UpdateMediaItemOnlineStatusFromSourceItemID(int _SourceItemID, CIPRemoteConstants.OnlineStatus _OnlineStatus, CIPRemoteConstants.MediaItemType _Type);
        ReturnCodeGeneric<int> SetToBeDeleted(int _mediaItemID);
        ReturnCode SetToBeDeletedByDirectoryID(int _directoryID);
        /// <summary>
        /// Takes no arguments, so it works only on state held by the implementation, not on a
        /// passed id.
        /// </summary>
        ReturnCode Delete();
        ReturnCodeGeneric<List<IDAUpdateXmlFileInfo>>  GetUpdateXmlFileInfo(int _storageID);
        /// <summary>
        /// Takes a bool _doNotModifyErrorCode in place of an error code and argument; the next two
        /// overloads pass those explicitly.
        /// </summary>
        ReturnCodeGeneric<int> UpdateXmlUpdateStatus(int _mediaItemID, bool _doNotModifyErrorCode);
        ReturnCodeGeneric<int> UpdateXmlUpdateStatus(int _mediaItemID, int _errorCode, string _errorCodeArg);
        /// <summary>
        /// Adds XMLUpdateRetryLeft to the previous overload's error code and argument.
        /// </summary>
        ReturnCodeGeneric<int> UpdateXmlUpdateStatus(int _mediaItemID, int _errorCode, string _errorCodeArg, int XMLUpdateRetryLeft);
        ReturnCodeGeneric<string> GetFullPathFromFile(string _nameWithoutExtention, int _directoryID, CIPRemoteConstants.MediaMetadataSource _metadatasource);
        /// <summary>
        /// Receives the create time twice, as _dateTimUtc and _dateTime, so both values must be
        /// supplied by the caller.
        /// </summary>
        ReturnCodeGeneric<List<IDAMediaItem>> GetMediaItemFromPathStorageAndCreateTime(string _fullPath, int _storageID, CIPRemoteConstants.OnlineStatus _online, DateTime _dateTimUtc, DateTime _dateTime);
        ReturnCodeGeneric<List<IDAMediaItem>> GetMediaItemFromPathOnlineStatusTypeCreateTime(string _fullPath, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SQLStatus _status, CIPRemoteConstants.MediaItemType _type, DateTime _dateTimUtc, DateTime _dateTime);
        /// <summary>
        /// Takes _left and _right ints and returns a plain ReturnCode; the transactional overload
        /// below takes a storage id and returns a ReturnCodeGeneric&lt;int&gt;.
        /// </summary>
        ReturnCode UpdatePath(string _oldPath, string _newPath, int _left, int _right);
        ReturnCodeGeneric<List<IDAMediaItem>> GetMediaItemFromPathStorageStatus(string _fullPath, int _storageID, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SQLStatus _status, CIPRemoteConstants.MediaItemType _type);
        /// <summary>
        /// The paths come last as a params array, so a caller may pass any number of paths,
        /// including none.
        /// </summary>
        ReturnCodeGeneric<List<IDAMediaItem>> GetMediaItemFromPathOnlineStatus(CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SQLStatus _status, params string[] _fullPaths);
        ReturnCodeGeneric<List<IDAMediaItem>> GetMediaItemFromDifferentPathOnlineStatusType(string _name, int _directoryID, string _fullPath, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SQLStatus _status, CIPRemoteConstants.MediaItemType _type);
        /// <summary>
        /// Runs inside the caller's IDADBTransaction for one storage id and reports an int through
        /// ReturnCodeGeneric&lt;int&gt;.
        /// </summary>
        ReturnCodeGeneric<int> SetAllMediaItemOnline(IDADBTransaction dbTransaction, int _storageId);
        ReturnCodeGeneric<int> UpdatePath(IDADBTransaction dbTransaction, string _oldPath, string _newPath, int _StorageID);
        ReturnCodeGeneric<List<IDAReadXmlFileOnDiskInfo>> GetReadXmlFileOnDiskInfo(int _storageID);
        ReturnCodeGeneric<List<int>> GetIds(CIPRemoteConstants.MediaItemType _type, string _louthID, int _excludeID);
        ReturnCodeGeneric<List<IDAMediaItemIdSourceItemModeSourceItemLsmSerialNum>> GetIDSourceItemModeSourceItemLsmSerialNum(int _id);
        ReturnCodeGeneric<int?> GetMediaIdAssociatedByMediaItemId(int _assetItemID);
        ReturnCodeGeneric<int?> GetMediaIdAssociatedBySourceLouthID(int _assetItemID);
        ReturnCodeGeneric<int> UpdateXmlImportStatus(int _mediaItemID, int _retryLeft);
        ReturnCodeGeneric<int> UpdateXmlImportStatus(int _mediaItemID, int _errorCode, int _retryLeft);
        ReturnCodeGeneric<List<int>> GetMediaItemIDFromDirectories(List<int> _directoryIDs);
        ReturnCodeGeneric<IDAFileNameStorageName> GetFileNameStorageName(int _mediaItemID);
        /// <summary>
        /// _mediaItemType is a nullable byte and _onlineStatus a raw byte, not the
        /// CIPRemoteConstants enums used elsewhere.
        /// </summary>
        ReturnCodeGeneric<int> GetMediaID(uint _LsmSerialNum, byte? _mediaItemType, char _camera, byte _onlineStatus);
        ReturnCodeGeneric<int> GetMediaIDFromUmID(string _louthId);
        /// <summary>
        /// Reports success as a bool and hands the IDAMedia back through an out parameter, which
        /// the implementation must assign on every return path.
        /// </summary>
        bool CreateMediaItemFromAssetItem(string _aiName, string _aiSourceLouthId, out IDAMedia _media);
        ReturnCodeGeneric<IDAIDName> GetIDName(string _louthID, CIPRemoteConstants.MediaItemType _type);
        /// <summary>
        /// Extends the two-argument GetIDName with LsmSerialNum, source item type and camera index.
        /// </summary>
        ReturnCodeGeneric<IDAIDName> GetIDName(string _louthID, CIPRemoteConstants.MediaItemType _type, uint _lsmSerialNum, CIPRemoteConstants.SourceItemType _siType, byte _cameraIndex);
        /// <summary>
        /// GetName has three other overloads: by media id with a user manager, and by item type,
        /// online status, LsmSerialNum and camera.
        /// </summary>
        ReturnCodeGeneric<string> GetName(uint _LsmSerialNum, short _LsmID, char _Camera);
        ReturnCodeGeneric<string> GetName(int _mediaID, IDAUserManager _userManager);
        ReturnCodeGeneric<IDAIDName> GetIDName(uint _LsmSerialNum, short _LsmID, char _Camera);
        ReturnCodeGeneric<string> GetName(CIPRemoteConstants.MediaItemType _MediaItemType, CIPRemoteConstants.OnlineStatus _OnlineStatus, uint LsmSerialNum, char _Camera);
        ReturnCodeGeneric<int?> GetSourceItemID(int _mediaItemID);
        /// <summary>
        /// _maxResultsCount defaults to null, so callers may leave the result count unset.
        /// </summary>
        ReturnCodeGeneric<List<string>> GetCorrespondingLouthID(int _id, CIPRemoteConstants.Mode _mode, CIPRemoteConstants.MediaItemType _type, CIPRemoteConstants.OnlineStatus _status, int? _maxResultsCount = null);
        /// <summary>
        /// Takes a single int id; _ProtectedStatus defaults to null, so the filter is optional.
        /// </summary>
        ReturnCodeGeneric<int?> GetCountAssetItem(int _mediaItemIDs, CIPRemoteConstants.LsmClipProtectedStatus? _ProtectedStatus = null);
        ReturnCodeGeneric<IDAFullPathStorageIDFileWrapper> GetFilesFromMediaItem(int _mediaItemID);
        /// <summary>
        /// The user manager, status and LsmID all default to null, so a call with only _mediaID is
        /// valid.
        /// </summary>
        ReturnCodeGeneric<List<IDALsmSerialNumNum>> GetLsmSerialNumNum(int _mediaID, IDAUserManager _userManager = null, CIPRemoteConstants.OnlineStatus? _status = null, short? _lsmID = null);
        ReturnCodeGeneric<List<IDAMediaItem>> GetOnlineMediaItems(IDAUserManager _userManager);
        ReturnCodeGeneric<int> GetMediaItemNearlineId(int _mediaItemId);
        ReturnCodeGeneric<IDAMediaItem> GetByAssetItemGuid(System.Guid _guid);

        ReturnCodeGeneric<List<int>> GetMediaItemIDsFromAssetIDs(List<int> _AssetIDs);
        ReturnCodeGeneric<List<int>> GetMediaItemIDsFromAssetItemIDs(List<int> _AssetItemIDs);
    }
}
