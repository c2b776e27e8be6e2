/// <summary>
/// Interface that allows to call "TimelineStatic" methods.
/// </summary>

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Calls are grouped by the stored entity they touch. Most return a result code; the
    /// ReturnCodeGeneric forms also carry a value.
    /// </summary>
    internal interface ITimelineStatic
    {
        /*Clips functions*/
        ReturnCodeGeneric<Nullable<int>> getSourceRecorderForClip(string _louthID);
        ReturnCodeGeneric<IDAPrimaryTypeForAssetitem> getPrimaryTypeForAssetitem(string _louthID);
        ReturnCodeGeneric<List<IDAAssetItem>> GetLinkedClips(int _clipID, bool _isMsListID);
        /// <summary>
        /// One label is applied to every elem ID in the list.
        /// </summary>
        ReturnCode updateElemLabel(List<int> _elemID, string _label);
        /// <summary>
        /// _isProprio is a byte, not a bool.
        /// </summary>
        ReturnCode InsertAssetItemAccess(int _userID, int _AssetItemID, byte _isProprio);
        ReturnCode updateAssetItemName(string _louthID, string _name);
        /// <summary>
        /// The nullable bool lets the call return no value alongside its result code.
        /// </summary>
        ReturnCodeGeneric<bool?> updateAssetItemNameIfDifferent(int _elemID, string _newName, string _louthIdCmd);
        ReturnCodeGeneric<List<int>> GetAssetItemsFromMediaItemIDs(List<int> _mediaItemIDs);
        ReturnCodeGeneric<List<int>> GetMediaItemsFromSourceItem(IDASourceItem _sourceItem);

        ReturnCodeGeneric<IDAAssetItem> getClipLsmId(string _louthId);

        /*Elems*/
        ReturnCode InsertTimelineElem(int _trackID, IDATimelineElem _elem, CIPRemoteConstants.SQLStatus _status);
        /// <summary>
        /// Takes serial number first and timeline number second. Swapping two int arguments still
        /// compiles, so the order must be checked by hand.
        /// </summary>
        ReturnCode deleteElems(int _serialNum, int _timelineNum);
        /// <summary>
        /// Source and destination are each given as a timeline number (short) followed by a serial
        /// number. The parameter order alternates timeline and serial, which is the reverse of
        /// deleteElems.
        /// </summary>
        ReturnCode resynchronizeElem(short _timelineNumSource, int _serialNumberSource, short _timelineNumDestination, int _serialNumberDestination);

        ReturnCodeGeneric<bool?> getClipInfoForElem(IDATimelineElem _elem);
        ReturnCodeGeneric<IDATimelineClipInfo> getClipInfo(int _id);

        ReturnCode getTagInfoForElem(IDATimelineElem _elem, int _serialNum);
        ReturnCode getTagInfoForOfflineElem(IDATimelineElem _elem, int _tlID);

        ReturnCode SynchronizeElems(List<IDATimelineElem> _elems, string _guid);
        /// <summary>
        /// The IRQ in is an int here, unlike the UInt32 in the keyed overloads below.
        /// </summary>
        ReturnCode updateElemGUID(IDATimelineElem _elem, int _IrqIn, string _GUID);
        ReturnCode updateElemGUID(IDATimelineElem _elem, string _GUID);
        /// <summary>
        /// This overload finds the elem by IRQ in, destination timeline and serial number, and
        /// source track number, not by an elem object. The widths are mixed (UInt32, Int16, Int32,
        /// ushort), so callers holding int values must convert them explicitly.
        /// </summary>
        ReturnCode updateElemGUID(UInt32 _IRQIn, string _GUID, Int16 _timelineNumDestination, Int32 _serialNumberDestination, ushort _trackNumberSource);
        /// <summary>
        /// Takes the same key as the overload above, in the same order, with the label placed after
        /// the GUID.
        /// </summary>
        ReturnCode updateElemGUIDAndLabel(UInt32 _IRQIn, string _GUID, string _Label, Int16 _timelineNumDestination, Int32 _serialNumberDestination, ushort _trackNumberSource);
        ReturnCode removeElemGUID(IDATimelineElem _elem);
        ReturnCodeGeneric<List<IDATimelineElem>> getElemsWithNoGUID(int _timelineNum, int _serialNum);
        ReturnCodeGeneric<IDATimelineElem> getElem(IDATimeline _timeline, int _id);
        /// <summary>
        /// IRQ in is unsigned here. Other members take it as int or UInt32.
        /// </summary>
        ReturnCodeGeneric<Nullable<int>> getElemID(int _timelineID, int _trackNum, uint _IRQIn);
        ReturnCodeGeneric<string> getLouthIdForElem(int _id);

        /*Locators*/
        ReturnCode getLocatorsForElem(IDATimelineElem _elem);

        /// <summary>
        /// This method and DeleteLocators differ only in capitalisation. This one takes serial
        /// number and timeline number; the other takes a timeline ID.
        /// </summary>
        ReturnCode deleteLocators(int _serialNum, int _timelineNum);
        ReturnCode DeleteLocators(int _timelineID);

        /*Timelines*/
        ReturnCode CopyTimelineOwner(int _serialNumSource, int _timelineNumSource, int _serialNumDest, int _timelineNumDest);
        /// <summary>
        /// Source pair first, destination pair second, each as serial number then timeline number.
        /// </summary>
        ReturnCode UpdateTimelineMetadata(int _serialNumSource, int _numTLSource, int _serialNumDestination, int _numTLDestination, bool _move);

        /*Playlist functions*/
        ReturnCodeGeneric<Nullable<int>> getPlaylistCount(int _serialNum, int _lsmTimeLineNum);
        ReturnCodeGeneric<IDAIpdBasedPlaylistItem> getPlaylistInfo(int _ID);

        /*Tag functions*/
        ReturnCode InsertTimelineTag(IDATimelineTag _tag);
        ReturnCode deleteTags(int _serialNum, int _timelineNum);

        /*Source*/
        ReturnCodeGeneric<Nullable<int>> getSourceId(int _serialNum, byte _num);
        ReturnCodeGeneric<string> getStorageName(int _serialNumber);
        ReturnCodeGeneric<Int16?> getStorageSDTINetworkID(int _serialNumber);
        ReturnCodeGeneric<Nullable<byte>> getStorageAudioType(int _serialNumber);
        ReturnCodeGeneric<Nullable<byte>> getStorageAccessOnlyViaSdti(int _serialNumber);
        ReturnCodeGeneric<CIPRemoteConstants.Mode> getStorageHighLowMode(int _serialNumber);
        ReturnCodeGeneric<Nullable<byte>> getNumUser(int _serialNumber);

        ReturnCodeGeneric<string> getLouthIdForSource(int _id);

        /*Timeline functions*/
        ReturnCodeGeneric<Nullable<byte>> getNumMachineSDTI(int _serialNumber);
        ReturnCodeGeneric<Nullable<byte>> getFirstTrainVideoFormat(int _serialNum);
        /// <summary>
        /// Takes a byte user number plus the serial number of a machine in the same network.
        /// </summary>
        ReturnCodeGeneric<Nullable<int>> getSerialNumFromNumUser(byte _numMachine, int _serialNumInSameNetwork);
        ReturnCodeGeneric<Nullable<int>> getTimelineCount(int _serialNum, int _lsmTimeLineNum);
        ReturnCodeGeneric<Nullable<int>> GetRecorderId(int _serialNum, int _num);
        /// <summary>
        /// The stored number is passed as Int16 here, while getTimelineCount and
        /// GetIDBySerialNumAndTimelineNum take int.
        /// </summary>
        ReturnCodeGeneric<Nullable<int>> getTimeLineIDFromLsmNum(int _serialNum, Int16 _lsmNum);
        ReturnCodeGeneric<Nullable<int>> GetIDBySerialNumAndTimelineNum(int _lsmSerialNum, int _lsmTimelineNum);
        ReturnCodeGeneric<IDATimeline> getTimeLineInfo(int _id);
        ReturnCodeGeneric<IDATimeline> getTimeLineProperties(int _id);
        ReturnCodeGeneric<IDATimelineTrack> getTrack(IDATimeline _timeline, UInt16 _number);

        ReturnCodeGeneric<Nullable<int>> getKeywordID(string _keyword);

        ReturnCode updateTimelineName(int _serialNum, int _timelineNum, string _name);

        /// <summary>
        /// The initial timecode is an unsigned 64-bit value.
        /// </summary>
        ReturnCode updateTimelineInitialTC(int _serialNum, int _timelineNum, UInt64 _initialTC);

        ReturnCode UpdateTimelineOwner(int _serialNum, int _timelineNum, int _owner, string _userName);
        ReturnCode UpdateClipsOwner(int _serialNum, int _timelineNum, int _owner, string _userName);

        ReturnCode updateTimelineStatus(int _id, CIPRemoteConstants.SQLStatus _status);

        /// <summary>
        /// Load a complete timeline from its ID.
        /// </summary>
        /// <param name="_timeLineID">The ID of the timeline to be loaded.</param>
        /// <returns>The timeline with all its tracks and elems.</returns>
        ReturnCodeGeneric<IDATimeline> doLoadTimeLine(int _timeLineID);

        /// <summary>
        /// This member and the next four return bare values with no result code, so a failed lookup
        /// cannot be told apart from a real value.
        /// </summary>
        string GetVarIDByID(int _ID);
        int GetIDByGuid(Guid _Guid);
        List<int> GetIDByVarID(string _VarID);
        Guid GetGuidByID(int _ID);
        List<int> GetIDsByGuids(List<Guid> _Guid);
        /// <summary>
        /// _SourceItemClause is passed as a string.
        /// </summary>
        ReturnCodeGeneric<List<IDASourceItem>> GetAvailableRecorder(bool _allXT, int _serialNumber, string _SourceItemClause);
        ReturnCodeGeneric<Nullable<bool>> CheckIfVarIDAlreadyUsed(string _varID, int _serialNum);
        /// <summary>
        /// As above, the nullable result can be absent even when the result code is returned.
        /// </summary>
        ReturnCodeGeneric<Nullable<bool>> CheckIfEmplacementFree(int _serialNum, Int16 _num);
        /// <summary>
        /// The five keyword IDs are positional ints. The timeline ID comes last, after the status,
        /// so argument order matters.
        /// </summary>
        ReturnCode UpdateTimeline(string _name, string _description, int _KWID1, int _KWID2, int _KWID3, int _KWID4, int _KWID5,
            int _profileID, UInt64 _estimatedDuration, string _user, CIPRemoteConstants.SQLStatus _sqlStatus, int _ID);
        ReturnCode UpdateTimelineElem(int _serialNum, int _ID, string _lsmID);

        /// <summary>
        /// Init the export of a timeline to the audio engine.
        /// </summary>
        /// <param name="_timelineID">The ID of the timeline to export.</param>
        /// <param name="_publishGroupID">The ID of the audio engine staff to send the timeline to.</param>
        /// <returns>A Return code ErrorNone if ok ErrorSQL otherwise.</returns>
        ReturnCode PublishTimeline(int _timelineID, int[] _publishGroupID);

        /// <summary>
        /// Deletes a Timeline from the DB.
        /// </summary>
        /// <param name="_tlId">Timeline id to delete.</param>
        /// <returns>The ReturnCode</returns>
        ReturnCode DeleteTimelineFromDB(int _tlId);

        /// <summary>
        /// Loads the clips defined in the metadataset of the timeline as source clips in the playlist.
        /// </summary>
        /// <param name="_timelineID">The ID of the timeline to load.</param>
        /// <returns>The list of clilps loaded.</returns>
        ReturnCodeGeneric<ArrayList> GetClipIDs(int _timelineID);

        /// <summary>
        /// Retrieval of a couple IDRcTLGetSerialNumFromNumUser containing LSM_SERIAL_NUM and NUM_USER.
        /// </summary>
        /// <param name="_LsmSerialNum">Serial num of the LSM.</param>
        /// <returns>The couple IDARcTLGetNumUserFromLsmSerialNum process.</returns>
        ReturnCodeGeneric<IDARcTLGetNumUserFromLsmSerialNum> GetNumUserFromLsmSerialNum(int _LsmSerialNum);

        /// <summary>
        /// Retrieval of a couple IDARcTLGetNumUserFromLsmSerialNum containing LSM_SERIAL_NUM and NUM_USER.
        /// </summary>
        /// <param name="_LsmSerialNum">Serial num of the LSM.</param>
        /// <param name="_NumUser">The NUM_USER FROM the LSM.</param>
        /// <returns></returns>
        ReturnCodeGeneric<IDARcTLGetSerialNumFromNumUser> GetLsmSerialNumFromNumUser(int _LsmSerialNum, Byte _NumUser);
    }
}
