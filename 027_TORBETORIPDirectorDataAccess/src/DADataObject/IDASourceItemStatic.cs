/*
 * Declares source item operations that stand apart from any one item. They look items up by serial
 * number, camera number, Guid, source or storage, and list online and offline streams and
 * recorders. They also report scheduled durations and write Vtr entries and online status. Most
 * methods wrap their result in ReturnCodeGeneric or ReturnCode, but five return a bare value.
 * Results are IDASourceItem, the richer IDASourceCtrlSourceItem, or narrow row interfaces such as
 * IDASourceItemIdSourceId.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASourceItemStatic
    {
        #region Public Methods

        ReturnCodeGeneric<List<IDASourceItem>> GetSourceItemsWithRights();

        /// <summary>
        /// This takes one serial number, whereas GetOnlineSourceItems below takes a list of them,
        /// named xtSnList.
        /// </summary>
        ReturnCodeGeneric<List<IDASourceItem>> GetOnlineSourceItemsWithoutAStream(uint lsmSerialNum);

        ReturnCodeGeneric<List<IDASourceItem>> GetOnlineSourceItems(List<uint> xtSnList);

        ReturnCodeGeneric<IDAStreamDestination> GetSourceItemTargetID(IDAAssetItem assetItem);

        ReturnCodeGeneric<int> GetStreamSourceItemIDFromSourceItemID(int sourceItemID);

        ReturnCodeGeneric<string> GetCameraName(uint lsmSerialNumber, byte cameraNumber);

        /// <summary>
        /// GetCamera takes the same arguments as GetCameraName but returns a nullable char. GetMode
        /// takes a char camera and returns a nullable Mode.
        /// </summary>
        ReturnCodeGeneric<char?> GetCamera(uint lsmSerialNumber, byte cameraNumber);

        ReturnCodeGeneric<List<IDASourceItem>> GetSourceItemsWithoutMediaItem(uint lsmSerialNum);

        ReturnCodeGeneric<List<IDASourceItem>> GetOfflineStreamsWithRecorderOnline(uint lsmSerialNum);

        ReturnCodeGeneric<List<IDASourceItem>> GetOnlineStreamsWithRecorderOffline(uint lsmSerialNum);

        ReturnCodeGeneric<List<IDASourceItem>> GetOnlineStreams(uint lsmSerialNum);

        /// <summary>
        /// maxResultsCount, num and online are all nullable, and num and online default to null
        /// when omitted.
        /// </summary>
        ReturnCodeGeneric<List<IDASourceItemIdSourceId>> GetSourceItemIdSourceId(int? maxResultsCount, CIPRemoteConstants.SourceItemType type, uint lsmSerialNum, byte? num = null, CIPRemoteConstants.OnlineStatus? online = null);

        /// <summary>
        /// The where-prefixed arguments sit apart from the new-prefixed ones, and the result is an
        /// int inside ReturnCodeGeneric.
        /// </summary>
        ReturnCodeGeneric<int> UpdateVtrNameAndOnline(byte whereNum, uint whereVtrRoutageMachineNum, string newName, CIPRemoteConstants.OnlineStatus newOnlineStatus);

        ReturnCodeGeneric<int> InsertVtr(uint vtrRoutageMachineNum, byte num, string name, CIPRemoteConstants.OnlineStatus onlineStatus, uint recorderSerialNum, byte recorderNum);

        ReturnCode ChangeOnlineStatus(uint lsmSn, CIPRemoteConstants.OnlineStatus status);

        ReturnCodeGeneric<List<IDASourceItem>> GetAllSourceItemsOfXT(uint lsmSerialNum);

        ReturnCodeGeneric<int?> GetRecorderId(uint serialNum, int num);

        ReturnCodeGeneric<CIPRemoteConstants.Mode?> GetMode(uint serialNum, char camera);

        ReturnCodeGeneric<List<IDALsmSerialNumNum>> GetLinkedChannelInfo(CIPRemoteConstants.StorageType storageType, uint machineId, byte num, CIPRemoteConstants.SourceItemType sourceItemType, CIPRemoteConstants.OnlineStatus onlineStatus);

        /// <summary>
        /// userManager defaults to null here, while in both GetRecorderChannels overloads the user
        /// manager argument has no default.
        /// </summary>
        ReturnCodeGeneric<List<IDALsmSerialNumNumPasserelle>> GetHiLoRecToChangeTCType(CIPRemoteConstants.SourceItemType sourceItemType, uint lsmSerialNum, byte cameraId, DAUserManager.IDAUserManager userManager = null);

        /// <summary>
        /// The two GetRecorderChannels overloads differ in their parameters. This one takes two
        /// Mode values and an onlyWithIpAddress flag, and the next takes a StorageState and an
        /// onlyHiRec flag.
        /// </summary>
        ReturnCodeGeneric<List<IDARecorderChannel>> GetRecorderChannels(bool onlyWithIpAddress, CIPRemoteConstants.Mode requestedMode, DAUserManager.IDAUserManager usermanager, CIPRemoteConstants.OnlineStatus onlineStatus, CIPRemoteConstants.SourceItemType sourceItemType, CIPRemoteConstants.Mode mode);

        ReturnCodeGeneric<List<IDARecorderChannel>> GetRecorderChannels(CIPRemoteConstants.OnlineStatus status, CIPRemoteConstants.SourceItemType sourceItemType, CIPRemoteConstants.StorageState storageStateIsnt, DAUserManager.IDAUserManager userManager, bool onlyHiRec);

        /// <summary>
        /// GetLinkedChannelInfo and GetLinkedChannels both return IDALsmSerialNumNum rows, but only
        /// this one takes a StorageState.
        /// </summary>
        ReturnCodeGeneric<List<IDALsmSerialNumNum>> GetLinkedChannels(byte recorderChannelNumber, uint recorderMachineID, CIPRemoteConstants.StorageState storageState, CIPRemoteConstants.StorageType storageType, CIPRemoteConstants.SourceItemType sourceItemType, CIPRemoteConstants.OnlineStatus status);

        /// <summary>
        /// GetAll is overloaded: by source id here, and further down by serial number and camera
        /// number. Both forms return IDASourceCtrlSourceItem lists.
        /// </summary>
        ReturnCodeGeneric<List<IDASourceCtrlSourceItem>> GetAll(int sourceID);

        ReturnCodeGeneric<long> GetScheduledDurationInIRQ(int id);

        /// <summary>
        /// Unlike GetScheduledDurationInIRQ, this method also takes a TimeCode, and its name gives
        /// seconds as the unit.
        /// </summary>
        ReturnCodeGeneric<long> GetScheduledDurationOnTrainsInSeconds(int id, TimeCode ltc);

        ReturnCodeGeneric<List<IDAIDTargetIDDirectoryID>> GetIDTargetIDDirectoryID(int sourceID, CIPRemoteConstants.SourceItemType type);

        ReturnCodeGeneric<List<int>> GetIDs(CIPRemoteConstants.OnlineStatus status, CIPRemoteConstants.StorageState stateIsnt);

        ReturnCodeGeneric<List<IDASourceItemIDType>> GetIDType(uint lsmSerialNum, CIPRemoteConstants.StorageType storageType, CIPRemoteConstants.OnlineStatus? status = null);

        int GetCorrespondingMediaID(int id);

        int GetCorrespondingMediaItemID(int id);

        /// <summary>
        /// This takes three TimeCode arguments named ltc, tcInOneMinute and tcInOneHour, and
        /// returns a list of IDAHasScheduledRecordings.
        /// </summary>
        ReturnCodeGeneric<List<IDAHasScheduledRecordings>> HasScheduledRecordings(TimeCode ltc, TimeCode tcInOneMinute, TimeCode tcInOneHour);

        ReturnCodeGeneric<List<IDAStreamAliveState>> GetStreamAliveState(CIPRemoteConstants.SourceItemType type);

        /// <summary>
        /// The second overload adds an lsmSerialNum typed int, where most methods here take a uint.
        /// </summary>
        ReturnCodeGeneric<List<KeyValuePair<int, int>>> GetTopListOfSourceSerialNumAndNum(int top);

        ReturnCodeGeneric<List<KeyValuePair<int, int>>> GetTopListOfSourceSerialNumAndNum(int top, int lsmSerialNum);

        ReturnCodeGeneric<List<IDARecorder>> GetRecorderInfo(uint lsmSerialNum, CIPRemoteConstants.SourceItemType type, CIPRemoteConstants.OnlineStatus onlineStatus);

        ReturnCodeGeneric<List<IDASourceCtrlSourceItem>> GetSourceItemByType(int id, CIPRemoteConstants.SourceItemType type);

        ReturnCodeGeneric<List<byte>> GetAllVtrNums(uint vtrRoutageMachineNum);

        ReturnCodeGeneric<int> CountRecorders(uint serialNum);

        /// <summary>
        /// msListId and msListType have the same types as the MSListID and MSListType fields of
        /// IDASource.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetIdBySourceIdGanged(int msListId, byte msListType);

        ReturnCodeGeneric<List<int>> GetIdBySourceId(byte searchRole, byte searchMode, int sourceItemSourceId);

        ReturnCodeGeneric<bool> GetIsRecHiAssociated(int sourceId);

        ReturnCodeGeneric<List<IDASourceItem>> GetSourceItemsVtr();

        ReturnCodeGeneric<bool> GetIsSomeLsmHiAndOtherLo();

        ReturnCodeGeneric<List<IDASourceCtrlSourceItem>> GetFillKeySourceItem(int fillkeyId);

        ReturnCodeGeneric<List<IDASourceItem>> GetSourcesItemsOfStorage(int serialNum, string sourceItemClause);

        ReturnCodeGeneric<int> GetIDByGuidForHiRec(Guid guid);

        ReturnCodeGeneric<int> GetNbOfOnlineSourceItemFromStorage(int storageID, CIPRemoteConstants.SourceItemType sourceItemType);

        ReturnCodeGeneric<int> GetIDBySourceID(int sourceID);

        ReturnCodeGeneric<int> GetNumBySourceIDForFirstItem(int sourceID);

        ReturnCodeGeneric<string> getFullFileTargetPathFromID(int id);

        ReturnCodeGeneric<List<IDASourceCtrlSourceItem>> GetAll(uint lsmSerialNum, byte camNum);

        /// <summary>
        /// GetGuidByID is overloaded: by id alone, or by serial number, camera number, item type
        /// and online status.
        /// </summary>
        ReturnCodeGeneric<Guid> GetGuidByID(int id);

        ReturnCodeGeneric<Guid> GetGuidByID(uint lsmSerialNum, byte camNum, CIPRemoteConstants.SourceItemType sourceItemType, CIPRemoteConstants.OnlineStatus onlineStatus);

        ReturnCodeGeneric<IDASourceItem> GetSourceItemByGuid(Guid guid);

        ReturnCodeGeneric<List<IDASourceCtrlSourceItem>> GetSourceItemByTypeAndSourceID(int sourceID, CIPRemoteConstants.SourceItemType type);

        /// <summary>
        /// Like GetCorrespondingMediaID, this returns a bare int with no ReturnCode wrapper.
        /// </summary>
        int GetSourceItemIDByAssetItemId(int assetItemId);

        /// <summary>
        /// This returns a plain list of IDASourceItemIdSourceId, the same row type that
        /// GetSourceItemIdSourceId wraps in ReturnCodeGeneric.
        /// </summary>
        List<IDASourceItemIdSourceId> GetStreamSourceItem(bool forceAll);

        List<IDARecorderInfos> GetRecorderSI();

        #endregion Public Methods
    }
}
