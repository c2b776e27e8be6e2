using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Static data-access operations for timelines, their tracks, elems, tags and locators.
    /// Nullable results in ReturnCodeGeneric let a caller tell "not found" (null) apart from a real
    /// false or zero, so callers should check the value for null before using it.
    /// </summary>
    interface IDATimelineStatic
    {
        /// <summary>
		/// check if the emplacement of an elem is free
		/// </summary>
		/// <param name="_serialNum">serial number</param>
		/// <param name="_num">track number</param>
		/// <returns>True, if emplacement is free</returns>
		ReturnCodeGeneric<bool?> CheckIfEmplacementFree( uint _serialNum , short _num );

        /// <summary>
        /// Checks if the VarID is already used in the table Timeline. 
        /// </summary>
        /// <param name="_varID"></param>
        /// <returns>True, if VarID is already used</returns>
        ReturnCodeGeneric<bool?> CheckIfVarIDAlreadyUsed(string _varID, uint _serialNum);

        /// <summary>
        /// Checks if the VarID is already used in the table Timeline with an id different from the timelineID destination.
        /// TimelineID destination is the ID of the timeline we want to update. 
        /// </summary>
        /// <param name="_varID"></param>
        /// <returns>True, if VarID is already used</returns>
        ReturnCodeGeneric<bool?> CheckIfVarIDAlreadyUsed(string _varID, uint _serialNum, int _timelineID);

        /// <summary>
		/// Checks if the VarID is already used in the table Timeline. 
		/// </summary>
		/// <param name="_varID"></param>
		/// <returns>True, if VarID is already used</returns>
		ReturnCodeGeneric<bool> CheckIfVarIDAlreadyUsedForClip( string _varID , uint _serialNum );

        /// <summary>
        /// Checks whether a train has at least one channel enabled
        /// </summary>
        /// <param name="_serialNumber">Serial number of LSM</param>
        /// <param name="_channelStartIndex">Lsm mode channel start index</param>
        /// <returns>No error</returns>
        ReturnCodeGeneric<bool?> CheckChannelsOnline(uint _serialNumber, int _channelStartIndex);

        /// <summary>
        /// Copy the owner of tl source into tl destination
        /// </summary>
        /// <param name="_serialNumSource"></param>
        /// <param name="_timelineNumSource"></param>
        /// <param name="_serialNumDest"></param>
        /// <param name="_timelineNumDest"></param>
        /// <returns></returns>
        ReturnCode CopyTimelineOwner(uint _serialNumSource, int _timelineNumSource, uint _serialNumDest, int _timelineNumDest);

        /// <summary>
        /// Delete all timelines with a serial number and timelines number
        /// </summary>
        /// <param name="_serialNum"></param>
        /// <param name="_timelineNum"></param>
        /// <returns></returns>
        ReturnCode deleteElems(uint _serialNum, int _timelineNum);

        /// <summary>
        /// Delete the junction between a timeline and its locators and all the locators of the train with SerialNumber and TimelineNumber
        /// </summary>
        /// <param name="_serialNum"></param>
        /// <param name="_timelineNum"></param>
        /// <returns></returns>
        ReturnCode deleteLocators(uint _serialNum, int _timelineNum);

        /// <summary>
        /// Delete the junction between a timeline and its locators.
        /// </summary>
        /// <param name="_timelineID"></param>
        /// <returns></returns>
        ReturnCode DeleteLocators(int _timelineID);

        /// <summary>
		/// Delete the junction between a timeline and its tags and all the tags of the train with SerialNumber and TimelineNumber
		/// </summary>
        /// <param name="_serialNum"></param>
        /// <param name="_timelineNum"></param>
        /// <returns></returns>
        ReturnCode deleteTags(uint _serialNum, int _timelineNum);

        /// <summary>
        /// Delete a timeline from DB
        /// </summary>
        /// <param name="_tlId"></param>
		/// <returns></returns>
		ReturnCode DeleteTimelineFromDB( int _tlId );

        /// <summary>
        /// Charge a timeline from DB with it's tracks and elems
        /// </summary>
        /// <param name="_timeLineID"></param>
        /// <returns></returns>
        ReturnCodeGeneric<IDATimeline> doLoadTimeLine( int _timeLineID );

        /// <summary>
        /// Charge a timeline from DB with it's tracks
        /// </summary>
        /// <param name="_timeLineID"></param>
        /// <returns></returns>
        ReturnCodeGeneric<IDATimeline> doLoadTimeLineForCheckSum(int _timeLineID);

        /// <summary>
        /// Maps a list of media item IDs to asset item IDs. The result list need not match the
        /// input one for one, so index positions should not be relied on.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetAssetItemsFromMediaItemIDs(List<int> _mediaItemIDs);

        /// <summary>
        /// Lists recorders that could serve as sources for the given serial number. _allXT widens
        /// the search and _SourceItemClause is an extra filter fragment passed through as text.
        /// </summary>
        ReturnCodeGeneric<List<IDASourceItem>> GetAvailableRecorder(bool _allXT, uint _serialNumber, string _SourceItemClause);

        /// <summary>
		/// Retrieves all the IDs of an elem clips for a timeline..
		/// </summary>
		/// <param name="_timelineID">ID of a timeline</param>
		/// <returns>Collection of clip's ID</returns>
		/// 2.1.0.0 : Add
		ReturnCodeGeneric<System.Collections.ArrayList> GetClipIDs( int _timelineID );

        /// <summary>
        /// Gets the information about the source clip
        /// </summary>
        /// <param name="_id"></param>
        /// <returns>Clip information</returns>
        ReturnCodeGeneric<IDATimelineClipInfo> getClipInfo( int _id );

        /// <summary>
        /// Gets the information about the source clip (if clip is linked to a source)
        /// </summary>
        /// <param name="_serialNumber">the machine id</param>
        /// <param name="_camera">the channel represented as a character</param>
        /// <param name="_lsmID">the clip id</param>
        /// <returns>Clip information</returns>
        ReturnCodeGeneric<IDATimelineClipInfo> getClipInfo(uint _serialNumber, char _camera, short _lsmID);

        /// <summary>
        /// Gets the info for an elem into the DB.
        /// </summary>
        /// <param name="_elem">Elem to retrieve info</param>
        /// <returns>True if the elem is not a source clip, null if the elem does not exist in DB, otherwise false</returns>
        ReturnCodeGeneric<bool?> getClipInfoForElem( IDATimelineElem _elem );

        /// <summary>
        /// Gets the clip properties about the clip source
        /// </summary>
        /// <param name="_louthId">the GUID of the clip</param>
        /// <returns>clip properties</returns>
        ReturnCodeGeneric<IDAAssetItem> getClipLsmId( string _louthId );

        /// <summary>
        /// Returns the elem specified by its primary key, and select only its information contained in the table Timeline.
        /// </summary>
        /// <param name="_timeline">Timeline from which then collection is searched</param>
        /// <param name="_id">primary key for the elem in the DB</param>
        /// <returns>the elem</returns>
        /// 2.1.0.0 : Add
        ReturnCodeGeneric<IDATimelineElem> getElem( IDATimeline _timeline , int _id );

        /// <summary>
        /// Returns the elem specified by its primary key, with all its information.
        /// </summary>
        /// <param name="_id"></param>
        /// <returns>the elem</returns>
        ReturnCodeGeneric<IDATimelineElem> getElem( int _id, uint _serialNumber, byte _videoFormat );

        /// <summary>
        /// Retrieve all the information for an elem in a timeline.
        /// </summary>
        /// <param name="_timeline"></param>
        /// <param name="_id"></param>
        /// <returns></returns>
        ReturnCodeGeneric<IDATimelineElem> getElem( IDATimeline _timeline , int _id, uint _serialNumber, byte _videoFormat );

        /// <summary>
		/// get the ID for an elem in a train with its timeline, track and IRQIn
		/// </summary>
        ReturnCodeGeneric<int?> getElemID( int _timelineID , int _trackNum , uint _IRQIn );

        /// <summary>
        /// Retrieve list of elem's timeline where the elem has GUID = {00000000-0000-0000-0000-000000000000}
        /// </summary>
        /// <param name="_timelineNum">Timeline number</param>
        /// <param name="_serialNum">LSM Serial number</param>
        /// <returns></returns>
        ReturnCodeGeneric<List<IDATimelineElem>> getElemsWithNoGUID( int _timelineNum, uint _serialNum );
        
        /// <summary>
        /// Returns the video format of the first train for a serial number, or null when the
        /// machine has none recorded.
        /// </summary>
        ReturnCodeGeneric<byte?> getFirstTrainVideoFormat( uint _serialNum );

        /// <summary>
        /// Retrieves the GUID for the specified ID
        /// </summary>
        /// <param name="_ID">primary key of the elem</param>
        /// <returns></returns>
        /// 2.1.0.0 : Add
        Guid GetGuidByID( int _ID );

        /// <summary>
        /// Reverse lookup of GetGuidByID. It returns a bare int, not a ReturnCode, so a miss must
        /// be signalled by the returned value itself.
        /// </summary>
        int GetIDByGuid( Guid _Guid );

        /// <summary>
        /// WARNING, This function is also used to gets the timeline id form clip variable id depending on the value of _timelineNum (2613)
        /// Gets a timeline ID by the corresponding serial number and timeline number.
        /// </summary>
        /// <param name="_lsmSerialNum">serial number of the lsm containing the timeline</param>
        /// <param name="_lsmTimelineNum">timeline number</param>
        /// <returns>Timeline ID</returns>
        /// 2.1.0.0 : Add
        ReturnCodeGeneric<int?> GetIDBySerialNumAndTimelineNum( uint _lsmSerialNum , int _lsmTimelineNum );

        /// <summary>
        /// Retrieves the ID for the specified VarID
        /// </summary>
        /// <param name="_VarID">variable ID of the elem</param>
        /// <returns></returns>
        /// 2.1.0.0 : Add
        List<int> GetIDByVarID( string _VarID );

        /// <summary>
        /// Batch form of GetIDByGuid. An empty input list yields an empty result, and the order of
        /// the IDs returned is not tied to the input order.
        /// </summary>
        List<int> GetIDsByGuids( List<Guid> _Guid );

        /// <summary>
        /// Looks up a keyword's ID. The ID is what UpdateTimeline expects in its _KWID1 to _KWID5
        /// slots.
        /// </summary>
        ReturnCodeGeneric<int?> getKeywordID( string _keyword );

        /// <summary>
        /// Gets clips linked to a timeline or link to a timeline if the clip ID is a msListID
        /// </summary>
        /// <param name="_clipID">Can be the louthID of the timeline or the msListID</param>
        /// <param name="_isMsListID">True if the id is the id of a MS clip</param>
        /// <param name="_Usermanager">User manager. </param>
        /// <returns>List of info for corresponding clips</returns>
        ReturnCodeGeneric<List<IDAAssetItem>> GetLinkedClips( int _clipID , bool _isMsListID , IDAUserManager _Usermanager );

        /// <summary>
        /// Gets the locators List for an elem into the DB.
        /// </summary>
        /// <param name="_elem">Elem to retrieve locators</param>
        /// <returns>Error code</returns>
        ReturnCode getLocatorsForElem( IDATimelineElem _elem );

        /// <summary>
        /// Retrieve the loutdi associated with the clip pointed by elemID with the concept of accept cut
        /// </summary>
        /// <param name="_id">primary key in Timeline table</param>
        /// <returns>Retrieve the associated loutdi to the clip </returns>
        ReturnCodeGeneric<string> getLouthIdForElem( int _id );

        /// <summary>
        /// Companion to getLouthIdForElem that resolves the identifier of the source rather than of
        /// the elem itself.
        /// </summary>
        ReturnCodeGeneric<string> getLouthIdForSource( int _id );

        /// <summary>
        /// Function getting the lsmSerial number from the numUser in IPDB
        /// </summary>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_NumUser"></param>
        /// <returns></returns>
        ReturnCodeGeneric<IDARcTLGetSerialNumFromNumUser> GetLsmSerialNumFromNumUser( uint _LsmSerialNum , byte _NumUser );

        /// <summary>
        /// Lists the media item IDs that belong to one source item, the reverse of
        /// GetSourceItemFromMediaItemID.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetMediaItemsFromSourceItem( IDASourceItem _sourceItem );

        /// <summary>
        /// Returns the SDTI machine number for a serial number, or null when none is stored.
        /// </summary>
        ReturnCodeGeneric<byte?> getNumMachineSDTI( uint _serialNumber );
        
        /// <summary>
        /// Retrieve the num user associated with this machine.
        /// </summary>
        /// <param name="_serialNumber">The lsm serial number</param>
        /// <returns>the num user</returns>
        ReturnCodeGeneric<byte?> getNumUser( uint _serialNumber );

        /// <summary>
        /// Function getting the numUser from a serial number
        /// </summary>
        /// <param name="_LsmSerialNum"></param>
        /// <returns></returns>
        ReturnCodeGeneric<IDARcTLGetNumUserFromLsmSerialNum> GetNumUserFromLsmSerialNum( uint _LsmSerialNum );

        /// <summary>
        /// Get the number of pl stored in the database.
        /// </summary>
        /// <param name="_serialNum">Serial Number</param>
        /// <param name="_lsmTimeLineNum">Time line Number</param>
        /// <returns>number of time lines.</returns>
        ReturnCodeGeneric<int?> getPlaylistCount( uint _serialNum , int _lsmTimeLineNum );

        /// <summary>
        /// Get the ID of a playlist thanks to the serial number of the lsm and the timeline number
        /// </summary>
        /// <param name="_serialNum">Serial Number of the lsm</param>
        /// <param name="_lsmTimeLineNum">Number of the timeline</param>
        /// <returns>The ID of the timeline</returns>
        ReturnCodeGeneric<int?> getPlaylistID( uint _serialNum , int _lsmTimeLineNum );

        /// <summary>
        /// Gets playlist informations from Database by its identifier.
        /// </summary>
        /// <param name="_ID">identifier of the timeline whose informations is to retrieve</param>
        /// <returns>informations of one timeline</returns>
        ReturnCodeGeneric<IDAIpdBasedPlaylistItem> getPlaylistInfo( int _ID );

        /// <summary>
        /// Resolves the primary type of an asset item by its louth ID string.
        /// </summary>
        ReturnCodeGeneric<IDAPrimaryTypeForAssetitem> getPrimaryTypeForAssetitem( string _louthID );

        /// <summary>
		/// Function getting the serial number from the numUser in IPDB
		/// </summary>
		/// <param name="_numMachine"></param>
		/// <returns></returns>
        ReturnCodeGeneric<uint?> getSerialNumFromNumUser( byte _numMachine , uint _serialNumInSameNetwork );

        /// <summary>
        /// The byte _num pairs with the serial number to pick one source. Null means no matching
        /// source.
        /// </summary>
        ReturnCodeGeneric<int?> getSourceId( uint _serialNum , byte _num );

        /// <summary>
        /// Finds the recorder that produced a clip, identified by its louth ID.
        /// </summary>
        ReturnCodeGeneric<int?> getSourceRecorderForClip( string _louthID );

        /// <summary>
        /// Retrieve the StorageAudioType for the specified channel.
        /// </summary>
        /// <param name="_serialNumber">The storage/train serial number</param>
        /// <returns>the GROUP AUDIO config</returns>
        ReturnCodeGeneric<byte?> getStorageAudioType( uint _serialNumber );

        /// <summary>
        /// Gets StorageAudioType with the give NumUser.
        /// </summary>
        /// <param name="_numUser">the NumUser</param>
        /// <returns>see StorageAudioType</returns>
        ReturnCodeGeneric<byte?> getStorageAudioType( byte _numUser , CIPRemoteConstants.StorageState _state );

        /// <summary>
        /// gets the caches characteristics of a storage.
        /// </summary>
        /// <param name="_serialNumber">Storage serial number.</param>
        /// <returns>high/low mode of the storage.</returns>
        ReturnCodeGeneric<CIPRemoteConstants.Mode> getStorageHighLowMode( uint _serialNumber );

        /// <summary>
        /// Returns the display name of a storage from its serial number.
        /// </summary>
        ReturnCodeGeneric<string> getStorageName( uint _serialNumber );

        /// <summary>
        /// Returns the SDTI network ID of a storage. Machines on the same network share this value,
        /// which getSerialNumFromNumUser relies on.
        /// </summary>
        ReturnCodeGeneric<short?> getStorageSDTINetworkID( uint _serialNumber );

        /// <summary>
        /// Gets the information of an elem
        /// </summary>
        /// <param name="_elem">the elem that will be completed</param>
        /// <param name="_serialNum">serial number of the elem</param>
        /// <returns></returns>
        ReturnCode getTagInfoForElem( IDATimelineElem _elem , uint _serialNum );

        /// <summary>
        /// Variant of getTagInfoForElem for elems that are offline. It keys on the timeline ID
        /// rather than a serial number, because an offline elem has no live machine to supply one.
        /// </summary>
        ReturnCode getTagInfoForOfflineElem( IDATimelineElem _elem, int _tlID );

        /// <summary>
        /// Gets the count of timelines saved in Database available.
        /// If more than one transfert is using the connection, first check if the timeline is locked by another ws or client.
        /// </summary>
        /// <param name="_serialNum">serial number of the lsm belonging to the timeline</param>
        /// <param name="_lsmTimeLineNum">number of the time line in the given lsm belonging to the timeline to find</param>
        /// <returns>0,if the timeline isn't available,1 otherwise</returns>
        ReturnCodeGeneric<int?> getTimelineCount( uint _serialNum , int _lsmTimeLineNum );

        /// <summary>
        /// get the ID of a timeline from its serial number and its lsm num
        /// </summary>
        /// <param name="_serialNum">serial number in the lsm</param>
        /// <param name="_lsmNum">lsm timeline num</param>
        /// <returns>ID of the timeline</returns>
        /// 2.1.0.0 : Add
        ReturnCodeGeneric<int?> getTimeLineIDFromLsmNum( uint _serialNum , short _lsmNum );

        /// <summary>
        /// get the ID of a timeline from its serial number and its variable ID
        /// </summary>
        /// <param name="_serialNum">serial number in the lsm</param>
        /// <param name="_VarID">the Variable ID</param>
        /// <returns>ID of the timeline</returns>
        ReturnCodeGeneric<int?> getTimeLineIDFromVarID( uint _serialNum , string _VarID );

        /// <summary>
        /// gets fields in database for a timeline
        /// </summary>
        /// <param name="_id">primary key of the timeline to find</param>
        ReturnCodeGeneric<IDATimeline> getTimeLineInfo( int _id );

        /// <summary>
        /// gets properties from the DB for a timeline, assuming that it is already loaded
        /// </summary>
        /// <param name="_id">ID of the timeline</param>
        ReturnCodeGeneric<IDATimeline> getTimeLineProperties( int _id );

        /// <summary>
        /// Returns the track specified by its number, and select only its information contained in the table Timeline.
        /// </summary>
        /// <param name="_timeline">timeline from which the track is searched</param>
        /// <param name="_number">track ID in timeline</param>
        /// <returns>the track</returns>
        /// 2.1.0.0 : Add
        ReturnCodeGeneric<IDATimelineTrack> getTrack( IDATimeline _timeline , ushort _number );

        /// <summary>
        /// gets the track id for a track in a timeline
        /// </summary>
        /// <param name="_number">track num</param>
        /// <returns>the track ID</returns>
        ReturnCodeGeneric<int?> getTrackId( int _timelineID , ushort _number );

        /// <summary>
        /// Retrieves the VarID for the specified ID
        /// </summary>
        /// <param name="_ID">primary key of the elem</param>
        /// <returns></returns>
        string GetVarIDByID( int _ID );

        /// <summary>
        /// Insert asset item access in IPDB
        /// </summary>
        /// <param name="_userID"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_isProprio"></param>
        /// <returns></returns>
        ReturnCode InsertAssetItemAccess( int _userID , int _AssetItemID , byte _isProprio );

        /// <summary>
        /// Inserts an elem.
        /// </summary>
        /// <param name="_trackID">track ID in DB</param>
        /// <param name="_elem">elem to insert</param>
        /// <returns></returns>
        /// <remarks>
        /// A elem is AutoIncrement in MySQL, so the ID of the elem, coming from the Timeline object, is ignored.
        /// Return a generic datapkey code, to return the primary key of the newly inserted element.
        /// If a primary key is missing (=System.Data.DataRowState.Detached) it's an error. Return -3 
        /// Else if no more than 1 column is affected, i.e. only one elem added, return data primary key.
        /// Else return negative number.
        /// </remarks>
        /// 2.1.0.0 : Add
        ReturnCodeGeneric<int> InsertTimelineElem( int _trackID , IDATimelineElem _elem , CIPRemoteConstants.SQLStatus _status );

        /// <summary>
        /// Insert a Tag into DB.
        /// </summary>
        /// <param name="_tag"></param>
        /// <returns>6.0</returns>
        ReturnCode InsertTimelineTag( IDATimelineTag _tag );

        /// <summary>
        /// Publish a timeline.
        /// </summary>
        /// <param name="_timelineID">ID of the timeline</param>
        /// <param name="_publishGroupID">Array of publish group ID. At least 1 publish group.</param>
        /// <param name="_publishClips">True if we want to publish clips too, false otherwise.</param>
        /// <returns>No error</returns>
        ReturnCode PublishTimeline( int _timelineID , int[] _publishGroupID, bool _publishClips = true );

        /// <summary>
        /// Publishes a timeline that replaces an older one. The old ID is passed so its publication
        /// data can carry over to the new timeline ID.
        /// </summary>
        ReturnCode PublishTimeline(int _newTimelineID, int _oldTimelineID, int[] _publishGroupID, bool _publishClips = true);

        /// <summary>
        /// Returns the publish group IDs a timeline is currently published to. An empty list means
        /// it is not published.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetPublishedGroupsIds(int _timelineID);

        /// <summary>
        /// Clears the GUID of an elem so it no longer links to a source clip. See
        /// getElemsWithNoGUID for how such elems are found again.
        /// </summary>
        ReturnCode removeElemGUID( IDATimelineElem _elem );

        /// <summary>
        /// Re-aligns the elems of a destination timeline with a source timeline. Source and
        /// destination are each given as a timeline number and a serial number.
        /// </summary>
        ReturnCode resynchronizeElem( short _timelineNumSource, uint _serialNumberSource, short _timelineNumDestination, uint _serialNumberDestination);

        ///<summary>
        ///Update GUID and Label for a list of sources
        ///</summary>
        ///<param name="_elems">List of elem to synchronize</param>
        ///<param name="_guid">Guid of the item</param>
        ReturnCode SynchronizeElems( List<IDATimelineElem> _elems , string _guid );

        /// <summary>
        /// Renames an asset item without first comparing names, unlike
        /// updateAssetItemNameIfDifferent.
        /// </summary>
        ReturnCode updateAssetItemName( string _louthID , string _name );

        /// <summary>
        /// Update the name of assetitem if name different from existing name. To be use when performing timeline transfer into mediatool
        /// </summary>
        /// <param name="_elemID"></param>
        /// <param name="_newName"></param>
        /// <param name="_louthIdCmd"></param>
        /// <returns>bool if name has changed</returns>
        ReturnCodeGeneric<bool?> updateAssetItemNameIfDifferent( int _elemID , string _newName , string _louthIdCmd );

        /// <summary>
        /// Update the name of assetitem if name different from existing name. To be use when performing clip transfer into mediatool
        /// </summary>
        /// <param name="_newName"></param>
        /// <param name="_louthId"></param>
        /// <returns>bool if name has changed</returns>
        ReturnCodeGeneric<bool?> updateAssetItemNameIfDifferent( string _newName , string _louthId );

        /// <summary>
        /// Update the tl's owner of the tl if the actual owner is the same as the lsm (all tl with owner == 1)
        /// </summary>
        /// <param name="_serialNum"></param>
        /// <param name="_timelineNum"></param>
        /// <param name="_owner"></param>
        /// <param name="_userName"></param>
        /// <returns></returns>
        ReturnCode UpdateClipsOwner( uint _serialNum , int _timelineNum , int _owner , string _userName );
        
        /// <summary>
        /// Update GUID of the a timelineElem
        /// </summary>
        /// <param name="_IrqIn">the Irq in of the clip</param>
        /// <param name="_GUID">the GUID of the clip</param>
        /// <returns>An error code (0 if success)</returns>
        ReturnCode updateElemGUID( IDATimelineElem _elem , int _IrqIn , string _GUID );

        /// <summary>
        /// Update GUID of the a timelineElem
        /// </summary>
        /// <param name="_GUID">the GUID of the clip</param>
        /// <param name="_serialNum">the serial number</param>
        /// <param name="_ID">the id of the item to update</param>
        /// <returns>An error code (0 if success)</returns>
        ReturnCode updateElemGUID( string _GUID , string _lsmID , uint _serialNum , int _ID );

        /// <summary>
        /// Finds the elem by IRQIn on the source track number, inside the destination timeline, and
        /// sets its GUID.
        /// </summary>
        ReturnCode updateElemGUID( uint _IRQIn , string _GUID , short _timelineNumDestination , uint _serialNumberDestination , ushort _trackNumberSource );

        /// <summary>
        /// Same lookup as the overload above, and it also sets the label in the same call.
        /// </summary>
        ReturnCode updateElemGUIDAndLabel( uint _IRQIn , string _GUID , string _Label , short _timelineNumDestination , uint _serialNumberDestination , ushort _trackNumberSource );

        /// <summary>
        /// Update the label of a list of element
        /// </summary>
        /// <param name="_elemID">List of element id to update</param>
        /// <param name="_label">Label of the element</param>
        /// <returns></returns>
        ReturnCode updateElemLabel( List<int> _elemID , string _label );

        /// <summary>
        /// Update the properties of a timeline
        /// </summary>
        /// <returns>an error code</returns>
        ReturnCode UpdateTimeline( string _name , string _description , int _KWID1 , int _KWID2 , int _KWID3 , int _KWID4 , int _KWID5 , int _profileID , ulong _estimatedDuration , string _user , CIPRemoteConstants.SQLStatus _sqlStatus , int _ID );

        /// <summary>
        /// Update a timeline
        /// </summary>
        /// <returns></returns>
        ReturnCode UpdateTimeline( DateTime _lastUpdateDate , byte _readOnly , ulong _initialTC , string _varID , byte _audioConfiguration , ushort _numberOfTracks , byte _defaultEffect , ushort _defaultEffectDuration , uint _effectiveDuration , uint _lsmSerialNum , ushort _lsmTimeLineNum , bool _updateName , string _name );

        /// <summary>
        /// Updates an elem by ID on the given machine with a new lsm ID string.
        /// </summary>
        ReturnCode UpdateTimelineElem( uint _serialNum , int _ID, string _lsmID );

        /// <summary>
        /// Sets the initial timecode of a timeline identified by serial number and timeline number.
        /// </summary>
        ReturnCode updateTimelineInitialTC( uint _serialNum , int _timelineNum , ulong _initialTC );

        /// <summary>
        /// Update the meta data of timeline
        /// </summary>
        /// <param name="_serialNumSource"></param>
        /// <param name="_numTLSource"></param>
        /// <param name="_serialNumDestination"></param>
        /// <param name="_numTLDestination"></param>
        /// <param name="_move"></param>
        /// <returns></returns>
        ReturnCode UpdateTimelineMetadata(uint _serialNumSource, int _numTLSource, uint _serialNumDestination, int _numTLDestination, bool _move);

        /// <summary>
        /// Update the meta data of timeline
        /// </summary>
        /// <param name="_serialNumSource"></param>
        /// <param name="_numTLSource"></param>
        /// <param name="_serialNumDestination"></param>
        /// <param name="_numTLDestination"></param>
        /// <param name="_move"></param>
        /// <param name="_copyLocators">Copy the locators or not</param>
        /// <returns></returns>
        ReturnCode UpdateTimelineMetadata( uint _serialNumSource , int _numTLSource , uint _serialNumDestination , int _numTLDestination , bool _move , bool _copyLocators );

        /// <summary>
        /// Copies metadata from a playlist (the source) onto a timeline (the destination), rather
        /// than from timeline to timeline.
        /// </summary>
        ReturnCode UpdateTimelineMetadataFromPlaylist( uint _serialNumSource , int _numPLSource , uint _serialNumDestination , int _numTLDestination );

        /// <summary>
        /// Update a timeline name
        /// </summary>
        /// <param name="_serialNum"></param>
        /// <param name="_timelineNum"></param>
        /// <param name="_name"></param>
        /// <returns></returns>
        ReturnCode updateTimelineName( uint _serialNum , int _timelineNum , string _name );

        /// <summary>
        /// Update the tl's owner of the tl
        /// </summary>
        /// <param name="_serialNum"></param>
        /// <param name="_timelineNum"></param>
        /// <param name="_owner"></param>
        /// <param name="_userName"></param>
        /// <returns></returns>
        ReturnCode UpdateTimelineOwner( uint _serialNum , int _timelineNum , int _owner, string _userName = null );

        /// <summary>
        /// Update the status of a timeline in Database.
        /// </summary>
        /// <param name="_id">primary key of the timeline</param>
        /// <param name="_status">new status to be set in database</param>
        /// <returns>1 if successfull</returns>
        /// 2.1.0.0 : Add
        ReturnCode updateTimelineStatus( int _id , CIPRemoteConstants.SQLStatus _status );

        /// <summary>
        /// Check if there is at least one entry for the assetItemID given
        /// </summary>
        /// <param name="_assetItemID"></param>
        /// <returns></returns>
        ReturnCodeGeneric<bool?> IsIpProtected(int _assetItemID);

        /// <summary>
        /// Get all the user names who have access to a timeline.
        /// User with one or more group access code are not concerned.
        /// </summary>
        /// <param name="_tlID"></param>
        /// <returns></returns>
        ReturnCodeGeneric<List<string>> getUsersForPublishedTimeline(int _tlID);

        /// <summary>
        /// Get name of a timeline from its serial number and timeline number
        /// </summary>
        /// <param name="_lsmSerialNum"></param>
        /// <returns></returns>
        ReturnCodeGeneric<string> GetName( uint _lsmSerialNum , short _lsmTimeLineNum );

        /// <summary>
        /// Get name of a timeline from its ID
        /// </summary>
        /// <param name="_id">primary key of the timeline</param>
        /// <returns>Error Code </returns>
        ReturnCodeGeneric<string> GetName( int _id );

        /// <summary>
        /// Gets the ID of a timeline with the same GUID.
        /// </summary>
        /// <param name="_id">ID of the timeline whose GUID is searched</param>
        /// <returns>ID of playlist in database</returns>
        ReturnCodeGeneric<int?> GetIDWithSameGuid( int _id , uint _lsmSerialNum );

        /// <summary>
        /// Get a list of Timeline IDs and GUIDs
        /// </summary>
        /// <param name="_lsmSerialNum">the serial mumber of the machine where the timelines are stored (or null to bypass the filter)</param>
        /// <param name="_lsmTimeLineNum">the timeline number in the machine where the timelines are stored (or null to bypass the filter)</param>
        /// <param name="_sqlStatus">the status of the timeline</param>
        /// <param name="_maxResultsCount">maximum results count to retrieved (or null to bypass the limit)</param>
        /// <remarks>should be used only for clip transfer</remarks>
        ReturnCodeGeneric<List<IDAIDGuid>> GetIdGuid( uint _lsmSerialNum , short _lsmTimeLineNum , CIPRemoteConstants.SQLStatus _sqlStatus , int? _maxResultsCount = null );

        /// <summary>
        /// Get a list of Timeline IDs, GUIDs and names
        /// </summary>
        /// <param name="_lsmSerialNum">the serial mumber of the machine where the timelines are stored (or null to bypass the filter)</param>
        /// <param name="_lsmTimeLineNum">the timeline number in the machine where the timelines are stored (or null to bypass the filter)</param>
        /// <param name="_sqlStatus">the status of the timeline</param>
        /// <param name="_maxResultsCount">maximum results count to retrieved (or null to bypass the limit)</param>
        ReturnCodeGeneric<List<IDAIDGuidName>> GetIdGuidName( uint _lsmSerialNum , short _lsmTimeLineNum , CIPRemoteConstants.SQLStatus _sqlStatus , int? _maxResultsCount = null );

        /// <summary>
        /// Retrieves the LSM timeline number of a timeline from its ID
        /// </summary>
        /// <param name="_id">ID of the timeline</param>
        /// <returns>LsmTimeLineNum of the timeline</returns>
        ReturnCodeGeneric<int?> GetLsmTimeLineNumFromID( int _id );

        /// <summary>
        /// Retrieves the number of tracks of a timeline
        /// </summary>
        /// <param name="_lsmSerialNum">serial number of the lsm</param>
        /// <param name="_lsmTimeLineNum">timeline number</param>
        /// <returns>Number of tracks</returns>
        ReturnCodeGeneric<short?> GetNumberOfTracks( uint _lsmSerialNum , ushort _lsmTimeLineNum );

        /// <summary>
        /// Delete all the unavailable timelines of a lsm
        /// </summary>
        /// <param name="_serialNum">serial number of the lsm</param>
        /// <returns></returns>
        ReturnCode DeleteAllUnavailable( uint _serialNum );

        /// <summary>
        /// Delete a timeline
        /// </summary>
        /// <param name="_timelineNum">timeline number</param>
        /// <param name="_serialNum">serial number of the lsm</param>
        /// <param name="_id">ID of the timeline</param>
        /// <returns></returns>
        ReturnCode Delete( ushort _timelineNum , uint _serialNum , int _id );

        /// <summary>
        /// Set a timeline to unavailable
        /// </summary>
        /// <param name="_serialNumLsm">serial number of the lsm</param>
        /// <param name="_timeLineNum">timeline number</param>
        /// <returns></returns>
        ReturnCode SetToUnavailable( uint _serialNumLsm , int _timeLineNum );

        /// <summary>
        /// Retrieves the Lsm Serial Number for the given timeline ID.
        /// </summary>
        /// <param name="_TLID">Timeline ID</param>
        /// <returns>LsmSerialNum of source</returns>
        ReturnCodeGeneric<int?> GetLsmSerialNum( int _TLID );

        /// <summary>
        /// Retrieves the LSM Serial Number and LSM TimelineNum for the given timeline ID
        /// </summary>
        /// <param name="_TLID">Timeline ID</param>
        /// <returns>LsmSerialNum and LsmTimeLineNum</returns>
        ReturnCodeGeneric<IDALsmSerialNumLsmTimeLineNum> GetLsmSerialNumLsmTimeLineNum( int _TLID);

        /// <summary>
        /// Returns information used to check whether an asset item is used in a timeline.
        /// </summary>
        ReturnCodeGeneric<IDACheckClipInTimelineInfo> GetCheckClipInTimeline( int _assetItemID );

        /// <summary>
        /// Retrieves a timeline using its GUID
        /// </summary>
        /// <param name="_guid">the GUID of the timeline</param>
        /// <returns>The timeline</returns>
        /// 2.1.0.0 : Add
        ReturnCodeGeneric<IDATimeline> GetTimelineByGuid( Guid _guid );

        /// <summary>
        /// Every filter is optional and defaults to null. A caller passes only the criteria it
        /// wants to narrow the autocomplete list by.
        /// </summary>
        ReturnCodeGeneric<List<IDAAutoCompleteTimeline>> GetAutoCompleteValues( int? _id = default( int? ) , uint? _serialNum = default( uint? ) , short? _lsmNum = default( short? ) );

        //Check if any of the clips could not be copied to archive because of the effect located in the clip or because an other effect is pointing on the clip
        ReturnCodeGeneric<bool> CanBeSendToArchive(List<int> _Ids);

        /// <summary>
        /// Resolves the source item that owns a media item, the reverse of
        /// GetMediaItemsFromSourceItem.
        /// </summary>
        ReturnCodeGeneric<IDASourceItem> GetSourceItemFromMediaItemID(int _mediaItemID);

        /// <summary>
        /// Copies locators from a source timeline to a destination timeline. Each is given as a
        /// timeline number and a serial number.
        /// </summary>
        ReturnCode CopyLocators(short _timelineNumSource, uint _serialNumberSource, short _timelineNumDestination, uint _serialNumberDestination);

        /// <summary>
        /// Lists all timeline numbers stored for one machine serial number.
        /// </summary>
        ReturnCodeGeneric<List<ushort>> GetTimeLinesNum( uint _serialNumber );

    }
}
