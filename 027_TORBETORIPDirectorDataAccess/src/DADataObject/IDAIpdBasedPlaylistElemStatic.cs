using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Data.Objects.SqlClient;


using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Interface representing the static part of the IDAIpdbasedPlaylistElem class.
    /// </summary>
    internal interface IDAIpdBasedPlaylistElemStatic
    {
        /// <summary>
        /// Returns a Guid, not a ReturnCode, so a caller cannot tell a lookup failure from a real
        /// result by the return type alone.
        /// </summary>
        Guid GetNextParentGuid(Guid _elemGuid, int _plId);

        Guid GetPreviousParentGuid(Guid _elemGuid, int _plId);

        /// <summary>
        /// The playlist is identified here by its item id, so the same element guid can be checked
        /// in different playlists.
        /// </summary>
        bool IsGroupOrLoopHeader(Guid _elemGuid, int _playlistItemId);
        
        /// <summary>
        /// The generic result carries an int count or id on success, alongside the return code.
        /// </summary>
        ReturnCodeGeneric<int> UpdateThumbnailTCRefPathByPlaylistElemID
            (int _playlistElemIdId, string _ThumbnailTCRefPath);

        /// <summary>
        /// The single id and list overloads apply the same operation type. The list form covers
        /// several elements in one call.
        /// </summary>
        ReturnCode SetOperation(int _elemId, CIPRemoteConstants.PlsOperationType _opType);

        ReturnCode SetOperation(List<int> _elemIds, CIPRemoteConstants.PlsOperationType _opType);

        /// <summary>
        /// The lock overload lets a caller that already holds the playlist lock set operations
        /// without taking the lock a second time.
        /// </summary>
        ReturnCode SetOperation(IDAIpdBasedPlaylistLock playlistLock,
            List<int> _elemIds,
            CIPRemoteConstants.PlsOperationType _opType);

        /// <summary>
        /// Return the newly created id and guid.
        /// Return -1 for the id if it fails.
        /// 
        /// The varId will be used to compute the new clip, if exists.
        /// </summary>
        void GetNewIdentifiantForThisElem(string _clipLouthID, int _LsmSerialNum, out int _assetItemID, out Guid _assetGuid, out string _varID);

        /// <summary>
        /// Insert the elems given in Paramater.
        /// 
        /// The parent and the previous element will be located using thier guids.
        /// 
        /// Any sons of the parent and the previous elem will be factice for now. It's only
        /// for visualisation
        /// </summary>
        ReturnCode InsertElems(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _ElemsToInsert,
            Guid _ParentElemPlaylistGuid, Guid _PreviousElemPlaylistGuid);

        /// <summary>
        /// Insert the elems given in Paramater.
        /// 
        /// The parent and the previous element will be located using thier guids.
        /// 
        /// Any sons of the parent and the previous elem will be factice for now. It's only
        /// for visualisation
        /// </summary>
        ReturnCode InsertElems(IDAIpdBasedPlaylistLock _playlistLock, int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _ElemsToInsert,
            Guid _ParentElemPlaylistGuid, Guid _PreviousElemPlaylistGuid);

        /// <summary>
        /// Insert the elems given in Paramater.
        /// 
        /// The parent and the previous element will be located using thier guids.
        /// 
        /// Any sons of the parent and the previous elem will be factice for now. It's only
        /// for visualisation
        /// </summary>
        ReturnCode DoInsertElems(IDAIpdBasedPlaylistLock _lock, int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _ElemsToInsert,
            Guid _ParentElemPlaylistGuid, Guid _PreviousElemPlaylistGuid);
       
        /// <summary>
        /// Move the element of the group to the next position.
        /// If the elem is at the end of the group, move it at the end of the playlist.
        /// </summary>
        ReturnCode MoveElems(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _elemsToMove,
            Guid _destParentElemGuid, Guid _destPreviousElem);
        /// <summary>
        /// Move the element of the group to the next position.
        /// If the elem is at the end of the group, move it at the end of the playlist.
        /// </summary>
        ReturnCode MoveElems(IDAIpdBasedPlaylistLock _playlistLock, int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _elemsToMove,
            Guid _destParentElemGuid, Guid _destPreviousElem);

        ReturnCode UpdateElems(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _ElemsToUpdate);

        /// <summary>
        /// The overload without _setOperationType gives no flag, so its behaviour for the operation
        /// type is decided by the implementation.
        /// </summary>
        ReturnCode UpdateElems(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _ElemsToUpdate, bool _setOperationType);

        /// <summary>
        /// The four AddLoop overloads return only a ReturnCode. Use a lock-taking overload when the
        /// created loop element is needed.
        /// </summary>
        ReturnCode AddLoop(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem,
            IDAIpdBasedPlaylistElem _lastElem, ushort _nbRunLoop);
        ReturnCode AddLoop(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem,
            IDAIpdBasedPlaylistElem _lastElem, ushort _nbRunLoop, Guid _ElemGuid);

        ReturnCode AddLoop(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem,
            IDAIpdBasedPlaylistElem _lastElem, ushort _nbRunLoop, bool _SetOperationType);
        ReturnCode AddLoop(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem,
            IDAIpdBasedPlaylistElem _lastElem, ushort _nbRunLoop,
            Guid _ElemGuid, bool _SetOperationType);

        /// <summary>
        /// This overload returns the created loop element inside the result, where the shorter
        /// AddLoop overloads return only a ReturnCode.
        /// </summary>
        ReturnCodeGeneric<IDAIpdBasedPlaylistElem> AddLoop(IDAIpdBasedPlaylistLock _playlistLock,
            int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem,
            IDAIpdBasedPlaylistElem _lastElem, ushort _nbRunLoop,
            Guid _ElemGuid, bool _SetOperationType);

        /// <summary>
        /// This overload also receives a Guid and a playlist element number besides the element
        /// guid. Both are passed in by the caller rather than produced inside this call.
        /// </summary>
        ReturnCodeGeneric<IDAIpdBasedPlaylistElem> AddLoop(IDAIpdBasedPlaylistLock _playlistLock,
            int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem,
            IDAIpdBasedPlaylistElem _lastElem, ushort _nbRunLoop,
            Guid _ElemGuid, bool _SetOperationType, Guid _Guid, int _PlaylistElemNum);

        /// <summary>
        /// Add a loop. Set the first and the last element operation_type to _OperationType
        /// if _SetOperationType is true.
        /// </summary>
        ReturnCodeGeneric<IDAIpdBasedPlaylistElem> AddLoop(
            IDAIpdBasedPlaylistLock _playlistLock,
            int _IpdPlaylistItemID,
            IDAIpdBasedPlaylistElem _firstElem,
            IDAIpdBasedPlaylistElem _lastElem, 
            ushort _nbRunLoop,
            Guid _ElemGuid, 
            bool _SetOperationType, 
            Guid _Guid, 
            int _PlaylistElemNum,
            bool _VerifyElemToMoveOperationType = true);

        /// <summary>
        /// Only the run count and guid are given, so the element is built from those alone, without
        /// a playlist or position.
        /// </summary>
        IDAIpdBasedPlaylistElem CreateLoopElem(ushort _nbRunLoop, Guid _ElemGuid);

        ReturnCode RemoveLoop(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elemLoop);
        ReturnCode RemoveLoop(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elemLoop, bool _SetOperationType);
        /// <summary>
        /// _DeleteIsolatedParentNode defaults to false, so the two shorter RemoveLoop overloads run
        /// without that option unless they pass it through.
        /// </summary>
        ReturnCode RemoveLoop(IDAIpdBasedPlaylistLock _playlistLock, int _IpdPlaylistItemID,
            IDAIpdBasedPlaylistElem _elemLoop, bool _SetOperationType, bool _DeleteIsolatedParentNode = false);

        /// <summary>
        /// Colours are passed as separate byte channels, so each component is in 0 to 255.
        /// </summary>
        ReturnCode AddGroup(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem,
            IDAIpdBasedPlaylistElem _lastElem, string _description,
            byte _foreColor_R, byte _foreColor_G, byte _foreColor_B, byte _BackColor_R,
            byte _BackColor_G, byte _BackColor_B);

        ReturnCode AddGroup(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem,
            IDAIpdBasedPlaylistElem _lastElem, string _description,
            byte _foreColor_R, byte _foreColor_G, byte _foreColor_B, byte _BackColor_R,
            byte _BackColor_G, byte _BackColor_B, Guid _ElemGuid);

        /// <summary>
        /// Only this AddGroup overload takes a lock and returns the created group element. The
        /// _SetOperationType flag applies to the elements moved into the group, not to the group
        /// header. _VerifyElemToMoveOperationType defaults to true, so callers that omit it keep
        /// that check.
        /// </summary>
        ReturnCodeGeneric<IDAIpdBasedPlaylistElem> AddGroup(IDAIpdBasedPlaylistLock _playlistLock, int _IpdPlaylistItemID,
            IDAIpdBasedPlaylistElem _firstElem, IDAIpdBasedPlaylistElem _lastElem, string _description,
            byte _foreColor_R, byte _foreColor_G, byte _foreColor_B, byte _BackColor_R, byte _BackColor_G,
            byte _BackColor_B, Guid _ElemGuid, Guid _Guid, bool _SetOperationType, 
            bool _VerifyElemToMoveOperationType = true); // _SetOperationType for moved elements


        /// <summary>
        /// The lock overload below is for callers that already hold the playlist lock.
        /// </summary>
        ReturnCode RemoveGroup(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elemGroup);
        ReturnCode RemoveGroup(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elemGroup,
            IDAIpdBasedPlaylistLock playlistLock);

        /// <summary>
        /// _nbRunloop is a ushort, so the run count cannot be negative and is at most 65535.
        /// </summary>
        ReturnCode EditLoop(int _ipdBasedplaylistItemId, int _elemID, ushort nbRunloop); 

        /// <summary>
        /// Elements are passed as objects here. The overload further down deletes by guid instead.
        /// </summary>
        ReturnCode DeleteElems(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _ElemsToDelete);

        ReturnCode DeleteElems(IDAIpdBasedPlaylistLock _playlistLock, int _IpdPlaylistItemID,
            List<IDAIpdBasedPlaylistElem> _ElemsToDelete);

        /// <summary>
        /// Delete elements provided.
        /// </summary>
        ReturnCode DeleteElems(int _IpdPlaylistItemID, List<Guid> _ElemsToDelete);

        /// <summary>
        /// Insert, remove and update each take a list of tags and the single element they belong
        /// to.
        /// </summary>
        ReturnCode InsertTag(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistTag> _tagToInsert, IDAIpdBasedPlaylistElem _elem);

        ReturnCode RemoveTag(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistTag> _tagToDelete, IDAIpdBasedPlaylistElem _elem);

        ReturnCode UpdateTag(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistTag> _tagToUpdate, IDAIpdBasedPlaylistElem _elem);

        /// <summary>
        /// This shortest overload takes no lock argument. The lock overloads below are for callers
        /// that already hold one.
        /// </summary>
        ReturnCode UpdateElem(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elem);

        ReturnCode UpdateElem(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elem, IDAIpdBasedPlaylistLock playlistLock);

        /// <summary>
        /// _setOperation defaults to true, so a caller that omits it gets the operation type set on
        /// the element.
        /// </summary>
        ReturnCode UpdateElem(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elem, IDAIpdBasedPlaylistLock playlistLock,
            bool _setOperation = true);

        /// <summary>
        /// This overload and the one above both have optional trailing parameters. A call giving
        /// only the first three arguments matches both and does not compile, so pass _setOperation
        /// or _CheckOperation explicitly.
        /// </summary>
        ReturnCode UpdateElem(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elem, IDAIpdBasedPlaylistLock playlistLock,
            bool _setOperation = true, bool _CheckOperation = true);

        /// <summary>
        /// Update all the information of the element.
        /// Usefull when the element change.
        /// </summary>
        ReturnCode UpdateAll(IDAIpdBasedPlaylistElem _plElem, int _IpdPlaylistItemID);

        /// <summary>
        /// Only the status is updated for each listed element. UpdateAll changes every field.
        /// </summary>
        ReturnCode UpdateElemsStatus(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _plElemList);

        /// <summary>
        /// The position is looked up by element guid alone, with no playlist id, so the guid must
        /// identify one row.
        /// </summary>
        ReturnCodeGeneric<int> GetIpdPositionFromElemGuid(Guid _playlistElemGuid);

        /// <summary>
        /// The result holds the loop element, not only its guid.
        /// </summary>
        ReturnCodeGeneric<IDAIpdBasedPlaylistElem> GetParentLoopFromElemGuid(Guid _playlistElemGuid);


        /// <summary>
        /// The result is the guid of the enclosing group.
        /// </summary>
        ReturnCodeGeneric<Guid> GetGroupGuidFromElemGuid(Guid _playlistElemGuid);

        /// <summary>
        /// _SourceAssetItemID is the asset item the copy came from, and _NewClipID is the id of the
        /// locally copied clip.
        /// </summary>
        ReturnCodeGeneric<IDAClip> UpdateClipIDMetadataAfterCopyClipLocally(int _SourceAssetItemID, int _NewClipID);

        /// <summary>
        /// This lookup uses the guid only. The overload below also narrows it by channel number.
        /// </summary>
        ReturnCodeGeneric<int> GetPlaylistElemNumFromGuid(Guid _ElemPlaylistGuid);
        ReturnCodeGeneric<int> GetPlaylistElemNumFromGuidAndChannel(Guid _ElemPlaylistGuid, byte _channelNum);

        /// <summary>
        /// _withoutLoop defaults to true and _onlyNormalElem to false. Pass them explicitly when
        /// loop headers or other special elements must count as the previous element.
        /// </summary>
        Guid GetPreviousElemGuid(int _elemId, int _plId, bool _withoutLoop = true, bool _onlyNormalElem = false);

        /// <summary>
        /// This overload looks up by element id. The guid overload further down also needs the
        /// playlist item id.
        /// </summary>
        Guid GetParentGuid(int _elemID);

        /// <summary>
        /// Returns the elements under the given element, wrapped in a generic result with a return
        /// code.
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetChildElem(int _elemId);

        /// <summary>
        /// The playlist is given by its integer id.
        /// </summary>
        Guid GetLastElemGuid(int _plId);

        /// <summary>
        /// The result is a list, so several parent levels can be returned together.
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetParentElem(int _elemId);

        /// <summary>
        /// Return the guid of the element that is the parent of the _ElemGuid element.
        /// 
        /// If the _ElemGuid element don't have a parent, the Guid return will be Guid.Empty.
        /// </summary>
        Guid GetParentGuid(Guid _ElemGuid, int _IpdBasedPlaylistItemID);

        /// <summary>
        /// Return the guid of the first element of this group
        /// </summary>
        Guid GetFirstElemGuidOfGroup(int _PlaylistItemID, Guid _GroupElemGuid);

        /// <summary>
        /// Return the guid of the last element of this group
        /// </summary>
        Guid GetLastElemGuidOfGroup(int _PlaylistItemID, Guid _GroupElemGuid);

        /// <summary>
        /// The tuple holds a signed 16-bit value first and an unsigned 16-bit value second.
        /// </summary>
        Tuple<Int16, UInt16> GetPreviousElemSpeed(int _elemId, int _plId);

        /// <summary>
        /// This will return the train name of the current clip.
        /// Take in account :
        /// TrainName will be different for output, normal and live.
        /// If the clip has channel, the multicam will be considered as a train.
        /// </summary>
        string GetTrainName(string _recLouthID);

        /// <summary>
        /// The channel is written for every id in the list. The result carries an int alongside the
        /// return code.
        /// </summary>
        ReturnCodeGeneric<int> UpdateElemsChannel(List<int> _Ids, int _channel, Int16 _LsmPlaylistNum, UInt32 _LsmSerialNum);

        /// <summary>
        /// The element is found by its number, the playlist number and the serial number, all three
        /// together.
        /// </summary>
        ReturnCodeGeneric<int> GetElemChannel(int _PlaylistElemNum, Int16 _LsmPlaylistNum, UInt32 _LsmSerialNum);

        /// <summary>
        /// The result is an unsigned 32-bit value.
        /// </summary>
        ReturnCodeGeneric<UInt32> GetVideoBorneOutOfElemPls(int _ElemPlID);

        /// <summary>
        /// Existence is returned in the generic result, so a lookup failure is reported apart from
        /// false.
        /// </summary>
        ReturnCodeGeneric<Boolean> IsElemExist(int _ElemPlID);


        /// <summary>
        /// Load the first element and the next one according to the playlist ID AND the Notmanaged element(outputs)
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> LoadFirstAndNext(int _PlID, int _ChannelNum, string _UmidOfNotManagedElemType);
        /// <summary>
        /// Load the current element and the next one according to the playlist GUID Element guid and Elem UMID 
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> LoadCurrentAndNext(Guid _ElemPlGuid, int _ChannelNum, string _UmidOfNotManagedElemType);
        /// <summary>
        /// Load the next and next element according to the playlist GUID Element guid and Elem UMID 
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> LoadNextAndNext(Guid _ElemPlGuid, int _ChannelNum, string _UmidOfNotManagedElemType);

        /// <summary>
        /// Load the current element and the next one according to the playlist ID 
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> LoadCurrentAndNext(int _ElemPlID, int _ChannelNum, string _UmidOfNotManagedElemType);
        /// <summary>
        /// Load the next and next element according to the playlist ID 
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> LoadNextAndNext(int _ElemPlID, int _ChannelNum, string _UmidOfNotManagedElemType);

        /// <summary>
        /// _elemGuid is passed by ref, so this call may change the caller's guid variable.
        /// </summary>
        ReturnCodeGeneric<IDAPlayListElementInfo> GetPlayListElementInfo(Byte _playListNum, UInt32 _lsmSerialNum, ref Guid _elemGuid);

        /// <summary>
        /// Two overloads locate the element either by asset id or by guid.
        /// </summary>
        ReturnCodeGeneric<int> UpdateVarID(int _assetID, String _newVarID);

        ReturnCodeGeneric<int> UpdateVarID(Guid _guid, String _newVarID);

        /// <summary>
        /// Both the current and the new boundaries mode are passed in, together with the asset id.
        /// </summary>
        ReturnCodeGeneric<int> UpdateBoundariesMode(CIPRemoteConstants.BoundariesMode _boundariesMode, 
            int _assetID, CIPRemoteConstants.BoundariesMode _newBoundariesMode);


        /// <summary>
        /// Retrieves the special play list element num by ElemGuid
        /// </summary>
        ReturnCodeGeneric<Nullable<int>> GetPlaylistElemNumByElemGuid(Guid _ElemGuid, Byte _numpls, uint _LsmSerialNum);


        /// <summary>
        /// Retreives the asset item id by playlist elem id
        /// </summary>
        ReturnCodeGeneric<Nullable<int>> GetAssetItemIdById(int _PlaylistElemID);

        /// <summary>
        /// Retreives the asset item id by playlist elem guid
        /// </summary>
        ReturnCodeGeneric<Nullable<int>> GetAssetItemIdByGuid(Guid _PlaylistElemGuid);

        /// <summary>
        /// Retreives the asset item guid by id
        /// </summary>
        ReturnCodeGeneric<Nullable<Guid>> GetAssetItemGuidById(int _AssetItemGuid);

        /// <summary>
        /// Retrieves the playlist Id according to the LSM playlist number and the Pld number within that playlist
        /// </summary>
        ReturnCodeGeneric<Nullable<int>> GetPlayListId(int _LsmElemPlsNum, Byte _PlstNum, UInt32 _LsmSerialNumber);

        /// <summary>
        /// Retrieves the playlist elem id by player id and playlist element num
        /// </summary>
        ReturnCodeGeneric<Nullable<int>> GetPlayListElemId(UInt32 _playerMachineID, UInt32 _playlistElemNum);
        
        /// <summary>
        /// Retrieves the playlist elem guid by player id and playlist element num
        /// </summary>
        ReturnCodeGeneric<Nullable<Guid>> GetPlayListElemGuid(UInt32 _playerMachineID, UInt32 _playlistElemNum);

        /// <summary>
        /// Retreives the playlist asset item by playlist elem
        /// </summary>
        ReturnCodeGeneric<Nullable<int>> GetAssetItemIDByPlaylistElemNum(UInt32 _playerMachineID, UInt32 _playlistElemNum);
        

        /// <summary>
        /// Gets a playlist elem guid by its position within a playlist
        /// </summary>
        /// <param name="_pos"> position of the element within the playlist</param>
        /// <param name="_playlistID"> playlist id </param>
        ReturnCodeGeneric<Tuple<Nullable<Guid>, Guid>> GetPlaylistElemUniqueGuidByPos(int _pos, Guid _playlistID,
            ref bool IsOutOfBound,
            bool _isForComment);

        /// <summary>
        /// Unlike the overload above, this one also takes the element being moved. IsOutOfBound is
        /// passed by ref, so the call can set it.
        /// </summary>
        ReturnCodeGeneric<Guid> GetPlaylistElemUniqueGuidByPosForMove(int _pos, Guid _playlistID,
        Guid _playlistElemToMove, ref bool IsOutOfBound);

        /// <summary>
        /// Get video born in on specific channel
        /// </summary>
        ReturnCodeGeneric<List<Nullable<int>>> GetVideoBorneIn(UInt32 _PlayerMachineID, Int16 _NumPlst, Guid _elemGuid);

        /// <summary>
        /// Get video bornes in
        /// </summary>
        ReturnCodeGeneric<List<Nullable<int>>> GetVideoBorneIn(UInt32 _PlayerMachineID, Int16 _NumPlst);



        /// <summary>
        /// Returns nullable unsigned values, so a single entry may have no value.
        /// </summary>
        ReturnCodeGeneric<List<Nullable<UInt32>>> GetVideoBornes(Guid _Guid);

        /// <summary>
        /// Retrieves the video bornes in value
        /// </summary>
        ReturnCodeGeneric<Nullable<int>> GetVideoBorneIn(int _PlaylistItemID, Int16 _Position, CIPRemoteConstants.ElemPlsType _ElemType);

        /// <summary>
        /// Retrieves the asset item id by player id and lsm playlist num
        /// </summary>
        ReturnCodeGeneric<Nullable<int>> GetAssetItemId(UInt32 _lsmSerialNum, Int16 _lsmPlaylistNum);


        /// <summary>
        /// Check if the two playlist elements are equal.
        /// Equal mean the identifiant are the same less the guid.
        /// </summary>
        /// <returns>True if they are the same, false if not</returns>
        ReturnCodeGeneric<Boolean> AreEqual(int _elem1id, int _elem2id);

        /// <summary>
        /// Load all the playlist element with the given ID. Load also the info for the vteaser.
        /// </summary>
        ReturnCodeGeneric<List<IDAPlaylistElemIdentifiant>> GetPlaylistElemIdentifiantFromPlaylistElem( int _playlistElemID);

        /// <summary>
        /// Return all the playlist element identifiant that have the given AssetItem ID.
        /// </summary>
        ReturnCodeGeneric<List<IDAPlaylistElemIdentifiant>> GetPlaylistElemIdentifiantFromAssetItem(int _assetItemID);
        
        
        
        /// <summary>
        /// Method to return the list of elements given the name of the playlist
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetElemsFromPlaylistName(string _name);


        /// <summary>
        /// Return a list of list of playlist elements, each list contain the elements of a particular playlist.
        /// 
        /// The elements are not loaded with the sons, the relative torbetor objects and the descriptor.
        /// </summary>
        ReturnCodeGeneric<List<List<IDAIpdBasedPlaylistElem>>> GetAllElemsOrderByPlaylist();


        /// <summary>
        /// Return the id of the element with the given guid.
        /// </summary>
        int GetIDByGuid(Guid _Guid);

        /// <summary>
        /// The element guid is looked up within the given playlist item, unlike GetIDByGuid, which
        /// uses the guid alone.
        /// </summary>
        int GetIDByElemGuid(Guid _ElemGuid, int _plItemID);

        /// <summary>
        /// Return the running order id with the given guid.
        /// </summary>
        ReturnCodeGeneric<Guid> GetGuidByID(int _id);

        /// <summary>
        /// Return the element using its position and serialnum
        /// </summary>
        Guid GetGuidByID(int _PlaylistElemNum, int _SerialNum);

        /// <summary>
        /// Returns a plain int with no return code.
        /// </summary>
        int GetPLIDByID(int _ID);

        /// <summary>
        /// Both the argument and the result are guids.
        /// </summary>
        Guid GetElemGuidByGuid(Guid _Guid);

        /// <summary>
        /// The element is found by its position together with the playlist item id.
        /// </summary>
        ReturnCodeGeneric<Guid> GetElemGuid(int _IpdPosition, int _playlistItemID);

        /// <summary>
        /// Returns how many rows have this element guid in the playlist item.
        /// </summary>
        ReturnCodeGeneric<int> CountByElemGuidPlaylistItemID(Guid _ElemGuid, int _playlistItemID);


        /// <summary>
        /// The element is looked up by group guid, element type and playlist item, and the result
        /// is nullable.
        /// </summary>
        ReturnCodeGeneric<Nullable<int>> GetPlaylistElemId(Guid _GroupGuid, CIPRemoteConstants.ElemPlsType _ElemPlsType, int _playlistItemID);

        /// <summary>
        /// The loop is found from the guid of its first element.
        /// </summary>
        ReturnCodeGeneric<Nullable<int>> GetIdLoop(Guid _firstElemGuid, int _playlistItemID);

        /// <summary>
        /// The element is found by its number, the playlist number and the serial number.
        /// </summary>
        ReturnCodeGeneric<string> GetPlaylistElemNameById(int _playlistElemNum, Int16 _PlaylistNum, uint _plSerialNum);

        /// <summary>
        /// The channel number and the UMID string are part of the lookup.
        /// </summary>
        ReturnCodeGeneric<Guid> FindPlaylistElemIdOnPos(Guid _elemGuid, Int32 _PlNum, int _ChannelNum, string _UmidOfNotManagedElemType);

        /// <summary>
        /// Returns the SQL ids of every element in the given playlist.
        /// </summary>
        List<int> GetAllPlayListElemSQLIDFromPlayListID(int _IdSqlPls);

        /// <summary>
        /// Takes several playlist item ids and returns one int for all of them.
        /// </summary>
        ReturnCodeGeneric<int> GetNbMaxForAllThesePlayLists(List<int> _IpdPlaylistItemIDs); 

        /// <summary>
        /// get the Name of ANT element with same start on time that _plElem given on Parameter
        /// </summary>
        /// <returns>name of the element with same start on or null</returns>
        ReturnCodeGeneric<string> GetElemWithSameStartTime(TimeCode _startOnTime,
            IDAIpdBasedPlaylistElem _plElem, IDAIpdBasedPlaylistItem _pl);


        /// <summary>
        /// _sotsecurity is an unsigned value passed together with the start time and the current
        /// element.
        /// </summary>
        ReturnCodeGeneric<IDAPlaylistElemWithCloseStartMode>  GetElemWithCloseStartTime(TimeCode _startTime, int _curElemId, int _plItemId, UInt32 _sotsecurity);


        /// <summary>
        /// The video format comes back as a single byte.
        /// </summary>
        ReturnCodeGeneric<Byte> GetVideoFormat(int _plID);

        /// <summary>
        /// Looked up by serial number alone.
        /// </summary>
        ReturnCodeGeneric<Byte> GetFirstVideoFormatInDB(uint _lsmSerialNum); 

        /// <summary>
        /// Return a list of all the serial numbers used in the playlist.
        /// 
        /// return (null, CIPRemoteCode.Unknown) if the playlist is empty.
        /// </summary>
        ReturnCodeGeneric<List<UInt32>> GetPlaylistElemsSerialNumbers(int _IpdBasedPlaylistItemID);

        /// <summary>
        /// The element is looked up by guid only.
        /// </summary>
        ReturnCodeGeneric<IDAIpdBasedPlaylistElem> GetPlaylistElemByGuid(Guid _elem);

        /// <summary>
        /// Returns the tags belonging to the given element.
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>> GetPlaylistTag(IDAIpdBasedPlaylistElem _elem);

        
        /// <summary>
        /// _OperationComeFromIP tells the loader whether the operation came from IP.
        /// </summary>
        IDAIpdBasedPlaylistElem LoadClipInfoInElemPls(int _clipID, bool _OperationComeFromIP);
        
        
        /// <summary>
        /// Results are keyed by asset item id.
        /// </summary>
        Dictionary<int, IDANbAssetItemInAsset> GetNbAssetItemInAsset(List<int> _AssetItemID);

        /// <summary>
        /// Results are keyed by asset item id.
        /// </summary>
        Dictionary<int, IDAPlaylistElemAssetProperties> GetAssetItemProperties(List<int> _assetItemIds);

        /// <summary>
        /// Takes an array of element ids.
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetElems(int[] _ids);

        /// <summary>
        /// Returns every element of the playlist with the given id.
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetElemsFromPlaylistID(int _plId);
        
        /// <summary>
        /// The API variant below takes the same arguments.
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetElemListBetween2ElemGuid(Guid _firstGuid, Guid _lastGuid, int _plId);

        /// <summary>
        /// Same arguments as GetElemListBetween2ElemGuid.
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetElemListBetween2ElemGuidAPI(Guid _firstGuid, Guid _lastGuid, int _plId);

        /// <summary>
        /// The simple video format comes back through the out parameter, and the full format is in
        /// the result.
        /// </summary>
        ReturnCodeGeneric<Byte> GetFullVideoFormatInDB(uint _lsmSerialNum, out CIPRemoteConstants.LSM_Video _simpleVideoFormat);

        /// <summary>
        /// Load the playlist element that is in the playlist with the id and that have
        /// the guid given as a parameter.
        /// 
        /// Will only return an element that is a simple element without
        /// loop. It will not return the element inside this loop.
        /// </summary>
        ReturnCodeGeneric<IDAIpdBasedPlaylistElem> GetPlaylistElemByElemGuid(int _ipdBasedPLItemID, Guid _guid);

        /// <summary>
        /// Three overloads. This one looks up by playlist guid and returns one element. The others
        /// return lists.
        /// </summary>
        ReturnCodeGeneric<IDAIpdBasedPlaylistElem> GetByThirdPartyID
            (Guid _IpdBasedPlaylistItemID, String _ThirdPartyID);

        /// <summary>
        /// Matches on serial number, var id and third-party id.
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetByThirdPartyID
            (int _LsmSerialNum, String _VarID, String _ThirdPartyID);

        /// <summary>
        /// The two flags control the prefix and suffix wildcards on the third-party id match.
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetByThirdPartyID
           (int _LsmSerialNum, String _VarID, String _ThirdPartyID, Boolean _PrefixWildcart, Boolean _SuffixWildcart);

        /// <summary>
        /// The dictionary is passed by ref, so the call can replace the caller's instance as well
        /// as fill it.
        /// </summary>
        ReturnCodeGeneric<List<String>> RecursiveCheckPlaylistModifiaction(
                    IDAIpdBasedPlaylistLock _playlistLock,
                    int _ipdBasedPlaylistItemID, IDAIpdBasedPlaylistElemTree _tree
                    , ref Dictionary<IDAIpdBasedPlaylistElem, CIPRemoteConstants.PlsOperationType> _GuidImpactedDico);

        /// <summary>
        /// Load the full tree to send it back to IP
        /// </summary>
        ReturnCodeGeneric<IDAIpdBasedPlaylistElemTree> LoadIpdPlaylistElemTreeUnderLock
            (IDAIpdBasedPlaylistLock _lock, int _ipdBasedPlaylistItemID);


        /// <summary>
        /// The multicam position is an unsigned 16-bit value.
        /// </summary>
        ReturnCodeGeneric<UInt16> GetMulticamPosOfElemGuid(Guid _ElemGuid);

        /// <summary>
        /// Sets one operation type on the elements of the given playlist item.
        /// </summary>
        ReturnCode SetOperationOnElemOfPlaylistItemID(int _playlistItemID,
            CIPRemoteConstants.PlsOperationType _operationType );

        /// <summary>
        /// Takes an IDAXTBasedPlaylistElem, not an IDAIpdBasedPlaylistElem.
        /// </summary>
        ReturnCode ModifyAll(int _IpdPlaylistItemID, IDAXTBasedPlaylistElem _elemToModify); 

        /// <summary>
        /// Load all the channel of all the elem playlist.
        /// 
        /// Load using a playlist serial number and a playlist num within that machine.
        /// 
        /// Return a dictionnary with key = plsPos and value = channel num.
        /// </summary>
        ReturnCodeGeneric<Dictionary<int, int>> LoadElemPlChannels(UInt32 _LsmSerialNum, UInt16 _PlsNum);


        /// <summary>
        /// Returns a plain Int32 with no return code.
        /// </summary>
        Int32 GetIDByPlaylistElemNum(int _playlistElemNum, Int16 _lsmPlaylistNum, uint _lsmSerialNum);

        /// <summary>
        /// The element type is looked up by element guid within a playlist.
        /// </summary>
        CIPRemoteConstants.ElemPlsType GetElemTypeByElemGuid(Guid _elemGuid, int _plId);

        /// <summary>
        /// The playlist is given by its integer id.
        /// </summary>
        bool IsPlaylistContainingLoop(int _plId);

        /// <summary>
        /// The element is matched by asset item id and by the unsigned field out value.
        /// </summary>
        ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetGrowingElemByAssetItemIdAndFieldOut(int _assetItemId, uint _fieldOut);


        /// <summary>
        /// Check if one elem of the playlist is groupStart or LoopStart, and
        /// is Unavailable by checking the AssetStatus
        /// </summary>
        bool IsUnavailableElemForExport(int _plItemID);

        /// <summary>
        /// Gets the playlist operation type based on playlist item id
        /// </summary>
        Byte GetPLOperationType(int _PlaylistItemId);



        /// <summary>
        /// Order the elements of the index item as they are ordered in a list.
        /// </summary>
        ReturnCode OrderElements(List<Guid> _elemsGuid);

        /// <summary>
        /// Copy the playlist indexItem with the id "SourceIpdPlaylistItemID" to the playlist indexitem
        /// with the id "NewPlaylistItemID".
        /// 
        /// The two playlist need to exist in the database.
        /// 
        /// Need to check is the new playlist is empty before executing this method.
        /// </summary>
        ReturnCode CopyElemsToNewPlaylis(int _NewIpdPlaylistItemID ,int _SourceIpdPlaylistItemID);

        /// <summary>
        /// return an errorCode if there was an error. 
        /// 
        /// return success otherwise. the parameter that are reference will be set to true
        /// if the element was found.
        /// </summary>
        ReturnCode PlaylistContainsFiles(int _PlaylistItemID, ref bool fileOnlineFound,
            ref bool fileOfflineFound);

        /// <summary>
        /// Check if allele elements that are group header/end or loop header/end in the list _ElemList are only
        /// from one group.
        /// </summary>
        ReturnCodeGeneric<bool> IsOneGroupSelectedInList(int _PlaylistItemID, List<int> _ElemList);

        /// <summary>
        /// The thumbnail path is returned as a string inside the result.
        /// </summary>
        ReturnCodeGeneric<string> GetThumbNailPath(int _ElemPlID);

        /// <summary>
        /// Gives the playlist item that holds the given element.
        /// </summary>
        ReturnCodeGeneric<int> GetPlaylistItemIDFromPlaylistElem(int _ElemPlID);

        /// <summary>
        /// The tag list is applied to the elements named by the guid list.
        /// </summary>
        ReturnCode UpdateTagForAudioLevel(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistTag> _tagsToUpdate,
            List<Guid> _ElemsToUpdateTag);

        /// <summary>
        /// Unlike InsertTag, this takes no element argument.
        /// </summary>
        ReturnCode InsertTagForAudioLevel(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistTag> _tagToInsert); 

        /// <summary>
        /// The elements to check are given by guid within one playlist item.
        /// </summary>
        ReturnCode CheckOpPendingForTheseElems(int _IpdPlaylistItemID, List<Guid> _elems);
    }
}
