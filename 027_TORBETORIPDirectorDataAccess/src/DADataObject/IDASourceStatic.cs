using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    ///<summary>IDASourceStatic interface</summary>
    internal interface IDASourceStatic
    {

        /// <summary>
        /// Returns the link of one channel of one machine; the channel is a byte, so at most 256
        /// channels per machine can be addressed.
        /// </summary>
        ReturnCodeGeneric<IDALsmSerialNumSourceItemNameMSList> GetChannelInfo(uint _machineID, byte _num);
        /// <summary>
        /// Unlike GetAll, this overload also filters on the source item mode, and access is checked
        /// through the given user manager.
        /// </summary>
        ReturnCodeGeneric<System.Collections.Generic.List<IDASource>> GetAllIngest(CIPRemoteConstants.StorageType _storageType, CIPRemoteConstants.SourceItemType _sourceItemType, CIPRemoteConstants.Mode _sourceItemMode, IDAUserManager _userManager);
        /// <summary>
        /// The two trailing filters are optional; leaving them null applies no online or storage
        /// state filter.
        /// </summary>
        ReturnCodeGeneric<System.Collections.Generic.List<IDASource>> GetAll(CIPRemoteConstants.StorageType _storageType, CIPRemoteConstants.SourceItemType _sourceItemType, IDAUserManager _userManager, CIPRemoteConstants.OnlineStatus? _sourceItemOnline = null, CIPRemoteConstants.StorageState? _storageState = null);
        /// <summary>
        /// A null position in a successful result means the media item has no place in a list.
        /// </summary>
        ReturnCodeGeneric<byte?> GetMslListPos(int _mediaItemID);
        ReturnCodeGeneric<IDASource> GetSource(int _sourceItemId);
        /// <summary>
        /// Same lookup as by id, but keyed on machine serial number plus channel number.
        /// </summary>
        ReturnCodeGeneric<IDASource> GetSource(uint _LsmSerialNum, byte _ChannelNum);
        ReturnCodeGeneric<System.Collections.Generic.List<IDASource>> GetFillKeySources(int _fillKeyId);
        ReturnCodeGeneric<System.Collections.Generic.List<IDASource>> GetGangSources(int _msListId, byte _msListType);
        /// <summary>
        /// The clause argument is a raw text fragment; callers must pass a well-formed clause.
        /// </summary>
        ReturnCodeGeneric<System.Collections.Generic.List<IDASource>> GetLoResSourcesOfStorage(int _serialNum, string _sourceItemClause);
        ReturnCodeGeneric<int> GetMaxPosition(int _listId);
        /// <summary>
        /// All update methods return a count and accept an optional transaction, so several updates
        /// can be committed together or not at all.
        /// </summary>
        ReturnCodeGeneric<int> UpdateMSListInfoBySourceId(int _msListID, int _msListPos, CIPRemoteConstants.SyncType _msListType, int _sourceId, IDADBTransaction _transaction = null);
        /// <summary>
        /// Passing null for the new id or position clears that link on every source currently in
        /// the given list.
        /// </summary>
        ReturnCodeGeneric<int> UpdateMSListInfo(int? _newMsListID, int? _newMsListPos, byte _newMsListType, int _currentMsListId, IDADBTransaction _transaction = null);
        /// <summary>
        /// Targets a single slot, picked by list id and position, rather than the whole list.
        /// </summary>
        ReturnCodeGeneric<int> UpdateMSListInfoByListIdPos(int? _newMSListID, int? _newMSListPos, byte _newMSListType, int _msListID, int _msListPos, IDADBTransaction _transaction = null);

        /// <summary>
        /// Moves every source sharing one fill/key id and type to new values; nulls clear the link.
        /// </summary>
        ReturnCodeGeneric<int> UpdateFillKeyInfo(int? _newFillKeyid, int? _newFillKeyPos, byte _newFillKeyType, int _fillKeyID, byte _fillKeyType, IDADBTransaction _transaction = null);
        /// <summary>
        /// Updates the fill/key link of one source picked by its id.
        /// </summary>
        ReturnCodeGeneric<int> UpdateFillKeyInfo(int _sourceId, int? _newFillKeyid, int? _newFillKeyPos, byte _newFillKeyType, IDADBTransaction _transaction = null);

        /// <summary>
        /// Differs from the first overload by a byte position and no type filter on the current
        /// link.
        /// </summary>
        ReturnCodeGeneric<int> UpdateFillKeyInfo(int? _newFillKeyid, byte? _newFillKeyPos, byte _newFillKeyType, int _currentFillKeyID, IDADBTransaction _transaction = null);
        
        /// <summary>
        /// Get Source list with somes infos 
        /// </summary>
        /// <param name="_onlyOnline"></param>
        /// <param name="_sourceItemClause"></param>
        /// <returns></returns>
        ReturnCodeGeneric<System.Collections.Generic.List<IDASourceItemIDTypeSerial>> GetSources(bool _onlyOnline, string _sourceItemClause);
        /// <summary>
        /// Each entry may be null, matching sources in the list without a position.
        /// </summary>
        ReturnCodeGeneric<System.Collections.Generic.List<byte?>> GetMsListPos(int _msListId);
        /// <summary>
        /// Renumbers one entry, found by its list id and current position.
        /// </summary>
        ReturnCodeGeneric<int> UpdateMSListPos(byte _newMsListPos, int _currentMsListId, byte _currentMsListPos, IDADBTransaction _transaction = null);

        /// <summary>
        /// Gets the number of sources associated with a given fillkeyid.
        /// </summary>
        /// <param name="_fillkeyId">Fill key id.</param>
        /// <returns>Number of sources sharing the associated fillkey id given. Returns 0 if no source found.</returns>
        ReturnCodeGeneric<int> CountSourceByFillKeyID(int _fillkeyId);

        /// <summary>
        /// Gets the number of sources associated with a given mslistid.
        /// </summary>
        /// <param name="_MSListId">MS List id.</param>
        /// <returns>Number of sources sharing the associated ms list id given. Returns 0 if no source found.</returns>
        ReturnCodeGeneric<int> CountSourceByMSListID(int _MSListId);

        /// <summary>
        /// Get the SourceID of an asset associated with a source.
        /// </summary>
        /// <param name="_AssetID">ID of the asset associated with the source.</param>
        /// <returns>SourceID associated with assetID given in parameter or 0 when not found.</returns>
        ReturnCodeGeneric<int> GetSourceIDFromAssetID(int _AssetID);

        /// <summary>
        /// Get all source with at least a list associated
        /// </summary>
        /// <returns></returns>
        ReturnCodeGeneric<System.Collections.Generic.List<IDASource>> GetAllSourcesWithList();

        /// <summary>
        /// Get all the linked assets of a given source
        /// </summary>
        /// <param name="_sourceID"></param>
        /// <returns></returns>
        ReturnCodeGeneric<IDAAsset> GetAssetTrainFromSource(int _sourceID);

        /// <summary>
        /// Returns the ID of the source (XFile for Libra and LSM for Nearline) representing the given XT or T3 asset-id
        /// </summary>
        /// <param name="_assetItemId">asset-id of the XT or T3</param>
        /// <returns>ID of the source linked to the given asset-id, -1 in case of error</returns>
        int GetSourceIDByAssetItemId(int _assetItemId);
    }
}
