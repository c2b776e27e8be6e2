using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Static-style lookups and updates on assets; no state is held, and callers pass IDs, guids or
    /// transactions explicitly.
    /// </summary>
    internal interface IDAAssetStatic
    {
        /// <summary>
        /// Returns the LSM-side identifiers of the media items of one asset, wrapped with a result
        /// code rather than a bool.
        /// </summary>
        ReturnCodeGeneric<List<IDAIDLSMEx>> GetMediaItemIdLsmExFromAsset(int _assetId);
        bool IsParentOfLightAsset(int _assetId);

        /// <summary>
        /// Retreive if an asset is a light asset or not (both non HiRes or LoRes items in the asset item list)
        /// </summary>
        /// <param name="_assetID">Asset</param>
        /// <returns>Operation result</returns>
        ReturnCodeGeneric<bool?> GetIsLightAsset(int _assetID);

        /// <summary>
        /// Retreive if an asset contains a HiRes Item which is not empty or not null
        /// </summary>
        /// <param name="_AssetID"></param>
        /// <returns>True if the asset contains a valid HiRes Item</returns>
        bool DoesMyAssetContainsValidHiResClip(int _AssetID);

        /// <summary>
        /// Retreive if an asset contains a LoRes Item which is not empty or not null
        /// </summary>
        /// <param name="_AssetID"></param>
        /// <returns>True if the asset contains a valid LoRes Item</returns>
        bool DoesMyAssetContainsValidLoResClip(int _AssetID);

        IDAAsset GetAssetByGuid(System.Guid _guid);
        /// <summary>
        /// Bool-and-out twin of the next overload; the same lookup wrapped as a return code, so
        /// keep both in step.
        /// </summary>
        bool GetAssetIDs(List<int> _assetItemIDs, out List<int> _assetIDs);
        ReturnCodeGeneric<List<int>> GetAssetIDs(List<int> _assetItemIDs);
        /// <summary>
        /// Offline items are left out unless asked for; the user manager is optional and defaults
        /// to null.
        /// </summary>
        bool GetAssetItemFromAsset(int _AssetID, CIPRemoteConstants.AssetItemTypeModeFilter _Filter, out List<IDAAssetItem> _AssetItems, bool _alsoTakeOfflineItems = false, IDAUserManager _userManager = null);
        bool GetAssetItemFromAsset(Guid _AssetGuid, CIPRemoteConstants.AssetItemTypeModeFilter _Filter, out List<IDAAssetItem> _AssetItems, bool _alsoTakeOfflineItems = false, IDAUserManager _userManager = null);
        /// <summary>
        /// The composition is reported as an item-type filter, the same enum used to pick items in
        /// GetAssetItemFromAsset.
        /// </summary>
        bool GetComposition(int _AssetID, out CIPRemoteConstants.AssetItemTypeModeFilter _Composition);
        bool GetComposition(Guid _AssetGuid, out CIPRemoteConstants.AssetItemTypeModeFilter _Composition);
        Guid GetGuidByID(int _ID);
        Guid GetGuidByAssetItemID(int _assetItemID);
        /// <summary>
        /// The "s" prefixed members return success as a bool and their data through out parameters.
        /// </summary>
        bool sGetAssetItemIDs(int _AssetID, out List<int> _AssetItemIDs);
        /// <summary>
        /// Four out values together describe one virtual LSM position: display key, LSM ID, camera
        /// and serial number.
        /// </summary>
        bool sGetVirtualLsmID(int _AssetID, out string _VirtualDisplayLsmKey, out short _VirtualLsmID, out char _VirtualCamera, out uint _VirtualLsmSerialNum);
        bool sGetVirtualLsmIDFromAssetItemID(int _AssetItemID, out string _VirtualDisplayLsmKey, out short _VirtualLsmID, out char _VirtualCamera, out uint _VirtualLsmSerialNum);
        bool sGetVirtualLsmIDFromLsmID(IDAIDLSMEx _IDLsmEx, out string _VirtualDisplayLsmKey, out short _VirtualLsmID, out char _VirtualCamera, out uint _VirtualLsmSerialNum);

        /// <summary>
        /// Light Asset VirtualKeyword3 update by only setting a dummy value (time) on Asset ID = -1
        /// </summary>
        void UpdateLightAssetItemResumes(params int[] _assetIds);

        /// <summary>
        /// Update VirtualKeyword3 by only setting a dummy value (time) on Asset IDs
        /// </summary>
        void UpdateAssetItemResume(params int[] _assetIds);

        /// <summary>
        /// Reports through _AssetUpdated whether any asset actually changed, separately from
        /// whether the call succeeded.
        /// </summary>
        bool UpdateVirtualLsmIDAfterDirectoryIsDeleted(int _DirectoryID, out bool _AssetUpdated);
        bool UpdateVirtualLsmIDFromAsset(int _AssetID, out bool _AssetUpdated);
        ReturnCodeGeneric<int?> GetSourceID(int _id);

		/// <summary>
		/// Get if elements in _assetIDs are trains or not
		/// </summary>
		/// <param name="_assetIDs">is a list of elements (assetIDs)</param>
		/// <param name="_AIsTrain">0: elements are not trains 1: elements are trains</param>
		/// <returns>a list of elements (assetIDs)</returns>
		ReturnCodeGeneric<List<int>> GetAssetIDTrainFromIDs(List<int> _assetIDs, bool _AIsTrain);

		/// <summary>
		/// The single-asset and list overloads take the same filter and offline flag; changes to
		/// one should match the other.
		/// </summary>
		ReturnCodeGeneric<List<int>> GetAssetItemIDFromAsset(int _AssetID, CIPRemoteConstants.AssetItemTypeModeFilter _Filter, bool _alsoTakeOfflineItems);
		ReturnCodeGeneric<List<int>> GetAssetItemIDFromAsset(List<int> _AssetIDs, CIPRemoteConstants.AssetItemTypeModeFilter _Filter, bool _alsoTakeOfflineItems);

		/// <summary>
		/// Retreives the number of fill and key (actual) of the asset list
		/// </summary>
		ReturnCodeGeneric<int> GetFillKeyCountFromAssetIDList(List<int> _AssetIDList);
		/// <summary>
		/// Several counters below take the same asset ID list and return one count each, so a
		/// caller can combine them.
		/// </summary>
		ReturnCodeGeneric<List<IDAAsset>> GetAssetInGroupOrFillKeyFromAssetIDList(List<int> _AssetIDList);
		ReturnCodeGeneric<int> GetCountAssetsNotLinkedFromAssetIDList(List<int> _AssetIDList);
		ReturnCodeGeneric<int> GetCountClipSelectedFromAssetIDList(List<int> _AssetIDList);
		ReturnCodeGeneric<int> GetCountCanCopyAssetsFromAssetIDList(List<int> _AssetIDList);
		ReturnCodeGeneric<int> GetCountAssetsLinkedFromAssetIDList(List<int> _AssetIDList);

		/// <summary>
		/// Update thumbnail last query for clips (assetitem).
		/// </summary>
		/// <param name="_replaceByHires">Set to true to force replacement of _thumbnailTCRefPath with hires clipID. 
		/// Used in paste operation when using option to keep source asset item guid.</param>
		ReturnCode UpdateThumbnailLastQueryForClip(List<int> _assetItemIDs, bool _replaceByHires = false);

		/// <summary>
		/// Companion to UpdateThumbnailLastQueryForClip, keyed by playlist element IDs instead of
		/// asset item IDs.
		/// </summary>
		ReturnCode UpdateThumbnailLastQueryForPlaylist(List<int> _playlistElemID);

		ReturnCode UpdateThumbnailLastQueryForLog(List<int> _logIDs);

		/// <summary>
		/// Hands out the next MS list ID, which UpdateMSListIDAndMSListPos then assigns to the
		/// given asset items.
		/// </summary>
		ReturnCodeGeneric<int> GetNextClipMSListID();
		ReturnCode UpdateMSListIDAndMSListPos(int _MSListID, int _clipID, List<int> _assetItemIds);
		/// <summary>
		/// Takes the caller's transaction so the read sees rows written earlier in that same
		/// transaction.
		/// </summary>
		ReturnCodeGeneric<string> GetVirtualVarID(IDADBTransaction _transaction, int _AssetID);
		ReturnCodeGeneric<string> GetName(int _id);
		ReturnCodeGeneric<int?> GetIDByGuid(Guid _assetGuid);
		/// <summary>
		/// Transaction overload of GetIDByGuid, for lookups inside an open transaction; the other
		/// overload takes none.
		/// </summary>
		ReturnCodeGeneric<int?> GetIDByGuid(IDADBTransaction _transaction, Guid _assetGuid);
		ReturnCodeGeneric<bool> IsAssetInLogsheetRevelantMediaFromLog(int _assetId, int _logId);
		ReturnCodeGeneric<List<IDAAsset>> GetAssetByAssetGuidAndAssetItemGuid(Guid _assetGuid, Guid _assetItemGuid);
		ReturnCode UpdateAsset(Guid _guid);

		/// <summary>
		/// Transaction defaults to null, so the update runs on its own unless the caller passes one
		/// to join.
		/// </summary>
		ReturnCode UpdateAssetFillAndKeyPos(int _pos, Guid _guid, CIPRemoteConstants.FillAndKeyType _key, IDADBTransaction _transaction = null);
		ReturnCode UpdateAssetFillAndKeyForFile(Guid _ipdFillAndKeyGuid, CIPRemoteConstants.FillAndKeyType _fillKeyType);
		ReturnCodeGeneric<List<int>> GetIDFromFillAndKeyGuid(Guid _guid);

		ReturnCode UpdateAssetVirtualKeywords(int _id);

		ReturnCode UpdateAssetFillAndKey(Guid _ipdFillAndKeyGuid, IDADBTransaction _transaction = null);

		ReturnCode UpdateAssetItemResumeForStorageID(int _storageID);

		ReturnCodeGeneric<List<IDAAsset>> getAssetByAssetIDs(List<int> _AssetIDs);
		/// <summary>
		/// Only rows inserted longer ago than _insertedForMoreThan qualify, and at most
		/// _maxResultsCount are returned.
		/// </summary>
		ReturnCodeGeneric<List<IDAAssetIDThumbnailTCRefPath>> GetIDThumbnailTCRefPathWithNoAssetItem(TimeSpan _insertedForMoreThan, int _maxResultsCount);
		/// <summary>
		/// Key lookup returns one nullable ID, while the fill lookup below returns a list, since
		/// several fills may share a Louth ID.
		/// </summary>
		ReturnCodeGeneric<int?> GetKeyAssetIDFromLouthID( string _louthID, CIPRemoteConstants.AssetItemType _assetItemType, CIPRemoteConstants.FillAndKeyType _fillAndKeyType, CIPRemoteConstants.OnlineStatus _online);
		ReturnCodeGeneric<List<int>> GetFillAssetIDFromLouthID(string _louthID, CIPRemoteConstants.AssetItemType _assetItemType, CIPRemoteConstants.FillAndKeyType _fillAndKeyType, CIPRemoteConstants.OnlineStatus _online);
		ReturnCode UpdateVirtualLsmIDForLsm(uint _lsmSerialNum);

		/// <summary>
		/// Success is carried in the return code; the bool inside is the operation's own outcome.
		/// </summary>
		ReturnCodeGeneric<bool> PhysicalRemove(int _assetID);
		ReturnCodeGeneric<bool> HasOnlineAssetItems(int _id);

        ReturnCodeGeneric<bool> HasClip(int _id);
		ReturnCodeGeneric<int> GetAssetItemsNumber(int _id);

		/// <summary>
		/// This method returns the ID of the asset with a certain guid, if there is more than one asset wit the guid the last one is returned
		/// Throws InfrastructureException if it uses any IDADBTransaction
		/// </summary>
		/// <param name="_id">the id of the first asset.</param>
		/// <param name="_newGuid">the new guid that should be placed for all the assets.</param>
		/// <returns>number of asset that has a specified guid.</returns>
		ReturnCodeGeneric<int> UpdateGuid(int _id, Guid _newGuid);

		/// <summary>
		/// Filters assets on their items' type, online status, Louth ID and material ID together.
		/// </summary>
		ReturnCodeGeneric<List<IDAAsset>> GetAll(
			CIPRemoteConstants.AssetItemType _assetItemType
			, CIPRemoteConstants.OnlineStatus _assetItemStatus
			, string _assetItemLouthID
			, string _assetItemMaterialID);

		ReturnCodeGeneric<List<IDAAsset>> GetAssetFromLogsheetRelevantMedia(int _logsheetRelevantMediaID);

		/// <summary>
		/// Source item filter; a non-null _sourceItemNameIsNot excludes items carrying that name.
		/// </summary>
		ReturnCodeGeneric<List<IDAAsset>> GetAll(uint _sourceItemLsmSerialNum, byte _sourceItemNum, CIPRemoteConstants.SourceItemType _sourceItemType, string _sourceItemNameIsNot = null);
		ReturnCodeGeneric<int> UpdateThumbnailTCRefPathByAssetItemId(int _assetitemId, string _ThumbnailTCRefPath);
		/// <summary>
		/// Primary timecode type may be null in the result when none applies.
		/// </summary>
		ReturnCodeGeneric<CIPRemoteConstants.TC_PRIMARY?> GetPrimaryType(uint _LsmSerialNum, int _LsmID, char _Cam);
		ReturnCodeGeneric<CIPRemoteConstants.TC_PRIMARY?> GetPrimaryType(int _assetID);

		ReturnCodeGeneric<TimeCode> GetTcInByGuid(Guid _guid);

		/// <summary>
		/// At most _NbClips summaries are returned around _TCToSearch, bounded by the train out and
		/// limit out timecodes.
		/// </summary>
		ReturnCodeGeneric<List<IDAClipSearByCurrentTCSummary>> GetClipSearByCurrentTCSummary(IDAUserManager _UserManager, int _NbClips, TimeCode _TCToSearch, TimeCode _tcTrainOut, TimeCode _limitOut);
		/// <summary>
		/// Returns a nullable ID from linking the listed assets.
		/// </summary>
		ReturnCodeGeneric<int?> LinkAssets(List<int> _ListID);
		ReturnCodeGeneric<List<int>> GetAssetItemIDfromFillAndKey(int _fillAndKeyID, CIPRemoteConstants.FillAndKeyType _fillAndKeyType);
		ReturnCodeGeneric<List<IDAAsset>> GetAssetFromMsListID(int _mslistID, CIPRemoteConstants.SQLStatus _status);
		ReturnCodeGeneric<int> ResetAssetMsListID(int _assetID);
		ReturnCodeGeneric<int> UpdateAssetMsListPosition(int _assetID, int _position);
		ReturnCodeGeneric<List<IDAFillAndKeyPosType>> GetFillAndKeyPosType(int _mediaItemID);
		/// <summary>
		/// Null means no position is yet taken in that fill-and-key group apart from
		/// assetToUpdateID.
		/// </summary>
		ReturnCodeGeneric<byte?> GetMaxFillAndKeyPos(int _fillAndKeyID, int assetToUpdateID);
		/// <summary>
		/// Overload keyed by guid and Louth ID; the one below targets the same update by LSM serial
		/// and channel.
		/// </summary>
		ReturnCodeGeneric<int> UpdateAssetFillAndKey(int _fillkeyId, byte _fillAndKeyPos, CIPRemoteConstants.FillAndKeyType _fillAndKeyType, Guid _guid ,string _FillAndKeyLouthIDToUpdate, IDADBTransaction _transaction = null);
		ReturnCodeGeneric<int?> GetNextClipFillAndKeyID();
		ReturnCodeGeneric<List<int>> GetAssetByAssetId(int _assetID, bool _withGang);
		ReturnCodeGeneric<List<int>> GetIDFromFillAndKeyID(int _fillAndKeyID);
		ReturnCodeGeneric<int> ResetFillAndKey(int _assetID);
		ReturnCodeGeneric<List<IDAIDGuid>> GetFillAndKeyIDGuidFromFillAndKeyLouthID(string _fillAndKeyLouthID, CIPRemoteConstants.AssetItemType _type, CIPRemoteConstants.OnlineStatus _online);
		ReturnCodeGeneric<int> ResetOldAssetGangGuid(int _assetID, List<int> _assetItemIDs);

		ReturnCodeGeneric<int?> GetAssetSynchronized(int _assetID);

		/// <summary>
		/// Returns a plain int rather than a return code, so callers must handle the not-found
		/// value themselves.
		/// </summary>
		int GetOneAssetItemID(int _assetID);

		/// <summary>
		/// Null _type or _light leaves that criterion unfiltered.
		/// </summary>
		int GetOneAssetItemID(
            int _assetID, 
            CIPRemoteConstants.AssetItemType? _type, 
            bool? _light);

		ReturnCodeGeneric<IDALsmSerialNumCameraName> GetOneAssetItemLsmSerialNumCameraName(int _assetID, CIPRemoteConstants.AssetItemType? _type, bool? _light);
		ReturnCodeGeneric<List<IDAAsset>> GetAssetFromFillAnKeyGuid(Guid _FillKeyGuid);
		/// <summary>
		/// Both lists are passed by ref and filled in by the call rather than replaced.
		/// </summary>
		ReturnCode GetAllProtectAndUnprotectXTClipIDFromAsset(ref List<int> _ProtectedClipXTList, ref List<int> _UnprotectClipXTList, int _AssetID);
		ReturnCodeGeneric<int> GetMSListIdOfSourceItem(uint _lsmSerialNum, byte _sourceItemNum);

		/// <summary>
		/// Transaction-less and transaction overloads; use the second when other writes must commit
		/// together.
		/// </summary>
		ReturnCodeGeneric<int> UpdateMSListInfoOnline(int _msListIDForAsset, int _msListPos, uint _lsmSerialNum, byte _sourceItemNum);
		ReturnCodeGeneric<int> UpdateMSListInfoOnline(int _msListIDForAsset, int _msListPos, uint _lsmSerialNum, byte _sourceItemNum, IDADBTransaction _transaction);
		/// <summary>
		/// Nullable new values allow the MS list ID and position to be cleared.
		/// </summary>
		ReturnCodeGeneric<int> UpdateMSListInfo(int? _msListIDForAsset, int? _msListPos, uint _lsmSerialNum, byte _sourceItemNum);
        /// <summary>
        /// Matches rows by their current MS list ID instead of by LSM serial and source item.
        /// </summary>
        ReturnCodeGeneric<int> UpdateMSListInfo(int? _newMsListId, int? _newMsListPos, int _currentMsListId, IDADBTransaction _transaction = null);
		/// <summary>
		/// Moves one entry within a list: rows are matched by current list ID and position.
		/// </summary>
		ReturnCodeGeneric<int> UpdateMSListPos(byte _newMsListPos, int _currentMsListId, byte _currentMsListPos, IDADBTransaction _transaction = null);
		ReturnCodeGeneric<int> UpdateFillkeyInfo(int? _newFillKeyid, int? _newFillKeyPos, byte _newFillKeyType, int _fillKeyID, IDADBTransaction _transaction = null);
		/// <summary>
		/// Extra nullable _fillKeyType narrows which rows of _fillKeyID are changed.
		/// </summary>
		ReturnCodeGeneric<int> UpdateFillkeyInfo(int? _newFillKeyid, int? _newFillKeyPos, byte _newFillKeyType, int _fillKeyID, byte? _fillKeyType, IDADBTransaction _transaction = null);
		ReturnCodeGeneric<int> UpdateAssetFillAndKey(int _fillkeyId, byte _fillAndKeyPos, CIPRemoteConstants.FillAndKeyType _fillAndKeyType, uint _lsmSerialNum, byte _channelNum, IDADBTransaction _transaction = null);
		ReturnCodeGeneric<int> UpdateMSListInfoBySourceId(int? _msListID, int? _msListPos, int _sourceId, IDADBTransaction _transaction = null);
		
		ReturnCodeGeneric<List<IDAAsset>> GetTrainList(IDAUserManager _CurrentUserManager);

		ReturnCodeGeneric<IDAAsset> GetByAssetItemID(int _assetItemID);
		/// <summary>
		/// Same lookup as by asset item ID, keyed by the LSM-side identifier instead.
		/// </summary>
		ReturnCodeGeneric<IDAAsset> GetByAssetItemID(IDAIDLSMEx _idLsm);

		/// <summary>
		/// All IPVs in FTP can be trains. We need to check this from time to time. 
		/// This function returns true if found trains in list
		/// </summary>
		/// <param name="_elems"> Guid list of asset items. Pass us raw FTPLines</param>
		/// <returns> true is a train was found in the list </returns>
		ReturnCodeGeneric<bool> DoesElemsContainTrain(List<Guid> _elems);
		/// <summary>
		/// ID-based overload of the guid check above.
		/// </summary>
		ReturnCodeGeneric<bool> DoesElemsContainTrain(List<int> _ids);

		ReturnCodeGeneric<IDAIsTrainTrainName> AssetIsATrain(Guid _elem);
		ReturnCodeGeneric<IDAIsTrainTrainName> AssetIsATrain(int _elem);

		ReturnCodeGeneric<List<IDAAsset>> GetAssetFromAssetItemGuid(List<Guid> _elemsGuid);
		ReturnCodeGeneric<List<IDAAsset>> GetAssetFromAssetItemID(List<int> _assetItemIDs);

		ReturnCode ResetThumbnailTCRefPath();
		ReturnCodeGeneric<string> GetThumbnailTCRefPath(int _assetID);

		/// <summary>
		/// Display key lookup by clip Louth ID or by asset ID; both return a plain string, not a
		/// return code.
		/// </summary>
		string GetDisplayLsmKey(string _clipLouthID);
		string GetDisplayLsmKey(int _AssetID);
		bool GetAuxClipAvailable(string _ClipLouthID);
		/// <summary>
		/// Scoped to one LSM serial number, since a clip Louth ID alone may not identify the clip.
		/// </summary>
		ReturnCodeGeneric<IDAIDLSMEx> GetAuxClipIDLsmEx(uint _serialNumber, string _ClipLouthID);

		/// <summary>
		/// Null ID returns entries without restricting to one asset.
		/// </summary>
		ReturnCodeGeneric<List<IDAAutoCompleteAsset>> GetAutoCompleteValues(int? _id = null);

		/// <summary>
		/// Sets the specified asset to "real asset"
		/// Throws an InfrastructureException if the asset should not be set to real asset
		/// </summary>
		/// <param name="_assetID">The asset ID for the asset that should be set to real. -1 if it shouldn't</param>
		/// <returns>ReturnCode</returns>
		ReturnCode SetAssetReal(int _assetID);

		/// <summary>
		/// Takes the asset object rather than its ID.
		/// </summary>
		ReturnCodeGeneric<List<IDAKeyword>> GetAssetKeywords(IDAAsset _asset);

		/// <summary>
		/// Both the asset and the asset item are needed to find the clips linked to that item.
		/// </summary>
		ReturnCodeGeneric<List<IDAIDName>> GetLinkedClip(int _assetId, int _assetItemId);

		ReturnCodeGeneric<List<IDAIDName>> GetAssetLight(List<int> _assetIDs);
		/// <summary>
		/// Returns every guid sharing one gang guid, so ganged items can be handled as a group.
		/// </summary>
		ReturnCodeGeneric<List<Guid>> GetGuidsByGangGuid(Guid _gangGuid);
		ReturnCodeGeneric<List<IDAIDTcInTcOutAudioType>> GetIDTcInTcOutAudioType(IEnumerable<int> _ids);
		ReturnCodeGeneric<IDAGangGuidAssetGuids> GetGangGuidAssetGuids(int _assetItemId);
		ReturnCodeGeneric<List<int>> GetAssetIDWithoutRecFromAssetIDs(List<int> _assetIDs);
		/// <summary>
		/// A HashSet, so each LSM serial number appears once even when several items share it.
		/// </summary>
		ReturnCodeGeneric<HashSet<uint>> GetAllLsmSerialNum(int _assetID);
		ReturnCodeGeneric<Guid> GetAssetGuidByAssetItemGuid(Guid _assetItemGuid);
		CIPRemoteConstants.FillAndKeyType GetFillAndKeyTypeFromAssetItemID(int _assetItemID);
		ReturnCodeGeneric<bool> IsFKClipLinked(string _clipLouthID, CIPRemoteConstants.FillAndKeyType _fkType);
		/// <summary>
		/// Trailing underscore on guids_ breaks the leading-underscore naming used by the other
		/// parameters.
		/// </summary>
		ReturnCodeGeneric<List<int>> GetAssetIdsByAssetGuids(List<Guid> guids_);
		/// <summary>
		/// Plain list result with no return code, unlike most lookups here.
		/// </summary>
		List<IDAClip> GetClipOnMsListID(int _AssetID);
	}
}
