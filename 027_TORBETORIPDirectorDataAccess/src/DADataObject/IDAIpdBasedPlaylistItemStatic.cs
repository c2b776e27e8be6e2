/*
 * Declares operations on playlist items that take IDs, Guids, LSM serial numbers or lists of
 * these, rather than acting on an item instance. Lookups such as OpenPlaylist, GetPlaylistInfo and
 * GetPlaylistItemByGuid return IDAIpdBasedPlaylistItem objects, and other members take int IDs or
 * lists of items, so the result of one call can feed the next. Results come in several shapes:
 * ReturnCode, ReturnCodeGeneric, bool, int, Guid, lists and nullables. Each caller must check the
 * failure channel of the method it uses.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    // ReSharper disable once InconsistentNaming
    internal interface IDAIpdBasedPlaylistItemStatic
    {
        /// <summary>
        /// ExistPlaylist and OpenPlaylist share their first six parameters, so the same arguments
        /// can test for a playlist and then open it. OpenPlaylist also takes _plLsmID.
        /// </summary>
        bool ExistPlaylist(string _name, bool _caseSensitive, uint _lsmSerialNum, string _varID,
            CIPRemoteConstants.FillAndKeyType _fillKeyType, uint _localLsmSerialNum);

        ReturnCodeGeneric<IDAIpdBasedPlaylistItem> OpenPlaylist(string _name, bool _caseSensitive, uint _lsmSerialNum, string _varID,
            CIPRemoteConstants.FillAndKeyType _fillKeyType, uint _localLsmSerialNum, int _plLsmID);

        ReturnCodeGeneric<int> GetPlaylistDuration(int _playlistItemID);

        ReturnCodeGeneric<int> InsertPlaylistAccess(int _playlistItemID, int _userID, bool _isProprio);
        ReturnCode DeletePlaylistAccess(int _playlistItemID);

        ReturnCode SetPlaylistAsOffline(int _ipdBasedPlaylistItemID);

        ReturnCode PhysicalDeletePlaylist(int _plID);
        /// <summary>
        /// This overload takes an IDADBTransaction, so the delete can be given a transaction the
        /// caller already holds, such as IDAIpdBasedPlaylistLock.OperationDbTransaction.
        /// </summary>
        ReturnCode PhysicalDeletePlaylist(IDADBTransaction _dbTransaction, int _plID);

        ReturnCode RemoveAuxClip(int _plId);
        ReturnCode SetAuxClip(string _clipLouthId, int _plId);

        ReturnCode SetContinuousTrack(byte _regenMode, TimeCode _tcIn, int _plID);
        ReturnCodeGeneric<List<int>> GetAssetItemIdsFromPL(int _plId);

        ReturnCodeGeneric<int> SetNbAudioOutput(int _PlaylistItemID, Int16 _NbAudioOutput);
        ReturnCodeGeneric<Int16> GetNbAudioOutput(int _PlaylistItemID);

        ReturnCode SetOperation(int _plId, CIPRemoteConstants.PlsOperationType _opType);

        /// <summary>
        /// _exeptPlaylists holds UInt16 values while the item's LsmPlaylistNum is short, so values
        /// taken from items must be converted when building this list.
        /// </summary>
        ReturnCode PhysicalDeleteAllPlaylist(uint _serialNumber, List<UInt16> _exeptPlaylists);

        ReturnCode IsOnlinePlaylist(int _PlaylistID);

        /// <summary>
        /// Both answers come back through out parameters, which C# requires the implementation to
        /// assign before any normal return. The ReturnCode carries the outcome of the call itself.
        /// </summary>
        ReturnCode CanILink_UnlinkPlaylists(List<int> _PlaylistIDs, out bool _CanILink, out bool _CanIUnlink);

        ReturnCodeGeneric<int> UpdateLastUseDateOfPlaylist(int _PlaylistItemID, DateTime _Date);

        ReturnCodeGeneric<string> GetVarIDOfElemPlaylistNumList(List<Int32> _PlaylistElemNumList);

        ReturnCodeGeneric<IDALsmSerialNumClipCount> GetLsmSerialNumClipCount(int _PlaylistID);

        /// <summary>
        /// The nullable int lets a successful return code still carry a null ID.
        /// </summary>
        ReturnCodeGeneric<int?> GetDatabaseId(uint _LsmSerialNum, int _NumPls);

        ReturnCodeGeneric<List<IDAPlaylistItemIDLsmNumPlaylistElemID>> GetPlaylistItemIDLsmNumPlaylistElemIDbyAssetItem(int _assetItemID);

        /// <summary>
        /// These members return bare values rather than return codes, so a miss cannot be signalled
        /// through a ReturnCode. GetGuidByID also has an overload keyed by playlist number and
        /// serial number.
        /// </summary>
        int GetIDByGuid(Guid _Guid);
        List<int> GetIDsByGuids(List<Guid> _Guid);
        Guid GetGuidByID(int _ID);
        Guid GetGuidByID(int _PlaylistNum, int _SerialNum);

        /// <summary>
        /// GetIDByVarID returns a list, so one VarID can map to several IDs, while GetVarIDByID
        /// maps one ID to a single string.
        /// </summary>
        List<int> GetIDByVarID(string _VarID);
        string GetVarIDByID(int _ID);

        ReturnCodeGeneric<List<IDAKeyword>> GetKeywordFromPlaylist(int _PlaylistItemID);

        ReturnCodeGeneric<IDARcGetPlaylistItemInformation> GetPlaylistItemInformation(uint _lsmSN, byte _numPLst, uint _plPos);

        ReturnCodeGeneric<Int32> GetFirstIdByPlayListIdLsmSerialNum(Int32 _playListId, UInt32 _lsmSerialNum);

        ReturnCodeGeneric<int?> GetElemPlaylistPosFromID(uint _LsmSerialNum, int _LsmPlaylistNum, int _PlaylistElemNum);

        ReturnCodeGeneric<IDAIpdBasedPlaylistItem> GetPlaylistInfo(Int32 _plID);

        ReturnCodeGeneric<List<IDAPlaylistInfoForDeleteUnused>> GetUnusedPlaylist(DateTime _date);

        ReturnCodeGeneric<IDAIpdBasedPlaylistItem> GetPlaylistItemByGuid(Guid _guid);
        ReturnCodeGeneric<IDAIpdBasedPlaylistItem> GetPlaylistItemByGuid(Guid _guid, IDAUserManager _userManager);

        bool IsPlaylistEmpty(int _plId);

        ReturnCodeGeneric<List<int>> GetPublishedGroupsIds(int _plID);

        /// <summary>
        /// _id defaults to null, so callers may omit it.
        /// </summary>
        ReturnCodeGeneric<List<IDAAutoCompletePlaylist>> GetAutoCompleteValues(int? _id = null);

        ReturnCodeGeneric<IDAIpdBasedPlaylistElem> GetFirstLoadablePlaylistElem(int _playListItemId);

        ReturnCodeGeneric<IDAIpdBasedPlaylistElem> GetFirstLoadablePlaylistElem(byte _numpls, uint _LsmSerialNum);

        bool ExistVarIdInThisXT(string _varID, uint _XtSerialNum);

        List<IDAPlaylistConcernedByRestore> GetPlaylistConcernedByRestoreAsset(Int32 _assetItemID, DAModeID modeId);

        List<Int32> GetPlaylistWithThisVarID(string _varID, List<uint> _XtSerialNums);

        /// <summary>
        /// Here LsmSerialNum is int, while the item exposes it as uint. A serial number above
        /// 2147483647 must therefore be cast before this call.
        /// </summary>
        ReturnCodeGeneric<IDAIpdBasedPlaylistItem> GetPlaylistFromLsmAndNum(int LsmSerialNum, int PlaylistLsmNum, bool _SetWasChanged);

        ReturnCodeGeneric<IDAIpdBasedPlaylistItem> GetPlaylistFromLsmAndNumAndMovingSqlStatus(int LsmSerialNum, int PlaylistLsmNum, bool _SetWasChanged);

        /// <summary>
        /// _plInserted is an out string assigned alongside the bool carried in the return code.
        /// </summary>
        ReturnCodeGeneric<bool> IsAssetInOtherPl(int _assetId, List<int> _plIds, out string _plInserted);

        /// <summary>
        /// The three dictionaries are passed by ref, so the method can add to or replace the
        /// caller's own instances. C# requires ref arguments to be assigned before the call.
        /// </summary>
        ReturnCode GetAssetItemInPlaylistList(List<int> _plIds, string _queryFilter, ref Dictionary<int, int> _assetToDelete, ref Dictionary<int, int> _assetItemToDelete, ref Dictionary<int, uint> _ticketDeleteAssetItem);

        /// <summary>
        /// _ChangePos defaults to true. The method takes whole item objects rather than IDs and
        /// returns a list of Guids.
        /// </summary>
        ReturnCodeGeneric<List<Guid>> UnLinkPlaylist(List<IDAIpdBasedPlaylistItem> playlistItemList, bool _ChangePos = true);

        /// <summary>
        /// One key item is paired with a list of fill items, so a single call can attach any number
        /// of fills to one key.
        /// </summary>
        ReturnCode SetFillKeyPlaylist(IDAIpdBasedPlaylistItem _playlistItemKey, List<IDAIpdBasedPlaylistItem> _playlistItemFillList);

        ReturnCode SetGangPlaylist(List<IDAIpdBasedPlaylistItem> playlistItemList);

        ReturnCodeGeneric<int> CheckPlaylistGuid(int playListId, int _lsmSerialNum);

        void UpdateSourcePlaylistGuid(int _ipdBasedPlaylistItemID, Guid _playlistSourceGuid);

        /// <summary>
        /// Each result entry is a Tuple of a string and an object array. CheckClipInPlaylistAuxClip
        /// takes only the first two of these parameters and returns the same shape.
        /// </summary>
        ReturnCodeGeneric<List<Tuple<string, object[]>>> CheckClipInPlaylist(int _AssetItemID, bool _CheckInPlaylistOffline, string _displayLsmKey, string _virtualDisplayLsmKey, CIPRemoteConstants.AssetItemType _CheckXTType, DALsmIDMode _lsmIDMODE);

        ReturnCodeGeneric<List<Tuple<string, object[]>>> CheckClipInPlaylistAuxClip(int _AssetItemID, bool _CheckInPlaylistOffline);

        ReturnCodeGeneric<DACodecManager.DAIpDirectorAudioType> GetPlaylistMaxAudioType(Int32 _playlistItemID);

        bool ExistPlaylistNum(Int32 _playlistNum, uint _lsmNum);

        Guid GetOriginalGuidForPlaylistItemID(int _playlistItemID);

        ReturnCode SetVarID(string _varId, int _plId);

        CIPRemoteConstants.FillAndKeyType GetPlFKType(int _plItemID);

        ReturnCode UpdateKeyword(List<int> _playlistItemIDs, List<int> _keywords);

        /// <summary>
        /// Because the result is a Dictionary keyed by Guid, two items with the same Guid cannot
        /// both appear in it.
        /// </summary>
        Dictionary<Guid, UInt32> GetSNAndGuidOfPlList(List<int> _plItemsIds);

        ReturnCodeGeneric<List<IDAIpdBasedPlaylistItem>> GetPlaylistItemByFillAndKeyGuid(Guid _FillKeyGuid, Int32 _curPLItemID);

        bool ContainsTrain(Int32 _plId);

    }
}
