using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

namespace TORBETOR.IPDirector.Logic.LogicChannelManager
{
    /// <summary>
    /// Lock state of a channel, recorder or VTR as seen from this client, returned by the
    /// GetLockStatus methods.
    /// </summary>
    internal enum LogicLockType
    {
        /// <summary>
        /// No one holds the lock.
        /// </summary>
        Unlock = 0,
        LockByMyself = 1,
        /// <summary>
        /// Another user holds the lock, so commands from this client are expected to be refused.
        /// </summary>
        LockBySomeoneElse = 2,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        FULLLOCKVISION = 3,
        LOCKPENDING = 4,
        LOGIC_LOCK_RECORDER_OR_ENCODER_CATCHED_BY_USER = 5,
        LOGIC_LOCK_RECORDER_OR_ENCODER_TAKEN_BY_ANOTHER_USER = 6,
        NOLOCK = 7,
    }

    /// <summary>
    /// Contract for managing recorder, player and VTR channels. Disposable, and it also acts as the
    /// factory for the action objects listed under actions.
    /// </summary>
    interface ILogicChannelManager : IDisposable, ILogicMngtActionBase
    {
        #region events
        /// <summary>
        /// The uint argument of the managing and availability events is the serial number of the
        /// machine concerned.
        /// </summary>
        event IPEvent<ILogicChannelManager, uint>.IPEventEventHandler eStartManagingLsm;
        event IPEvent<ILogicChannelManager, uint>.IPEventEventHandler eStartManagingVtr;
        event IPEvent<ILogicChannelManager, uint>.IPEventEventHandler eStopManagingLsm;
        event IPEvent<ILogicChannelManager, uint>.IPEventEventHandler eStopManagingVtr;

        /// <summary>
        /// Raised with the channel whose state changed; VTR and ordinary channel updates come
        /// through separate events.
        /// </summary>
        event IPEvent<ILogicChannelManager, ILogicEventChannel>.IPEventEventHandler eVTRUpdated;
        event IPEvent<ILogicChannelManager, ILogicEventChannel>.IPEventEventHandler eChannelUpdated;
        event IPEvent<ILogicChannelManager, ILogicEventChannel>.IPEventEventHandler eRegisterPlayChanged;
        event IPEvent<ILogicChannelManager, uint>.IPEventEventHandler eMachineNoMoreAvailable;
        event IPEvent<ILogicChannelManager, uint>.IPEventEventHandler eMachineAvailable;
        /// <summary>
        /// Delivers the result of GetMulticamConfigList, so callers get the list through this
        /// event, not a return value.
        /// </summary>
        event IPEvent<ILogicChannelManager, ILogicXTServerConfigList>.IPEventEventHandler eGetXtServerConfigList;
        /// <summary>
        /// Delivers the result of GetMulticamActiveConfig as a uint.
        /// </summary>
        event IPEvent<ILogicChannelManager, uint>.IPEventEventHandler eGetXtServerActiveConfig;
        #endregion
        #region multicam
        /// <summary> Get the multicam config list
        /// </summary>
        void GetMulticamConfigList(uint _lsmSerialNumber);

        /// <summary> Get the multicam active config
        /// </summary>
        /// <param name="_lsmSerialNumber">lsm to get config</param>
        void GetMulticamActiveConfig(uint _lsmSerialNumber);
        /// <summary> Set the multicam active config
        /// </summary>
        /// <param name="_lsmSerialNumber">lsm to set config</param>
        /// <param name="_configId">multicam configuration</param>
        /// <param name="_nbRec">number of recorders</param>
        /// <param name="_nbPlay">number of player</param>
        /// <param name="_nbMonos">number of mono channels</param>
        void SetMulticamActiveConfig(uint _lsmSerialNumber, uint _configId, uint _nbRec, uint _nbPlay, uint _nbMonos);

        /// <summary>
        /// Links the players whose numbers are in _nums on one storage into a roll group, starting
        /// at _StartIndex.
        /// </summary>
        void LinkPlayerAsRollGroup(uint _lsmSerialNum, List<int> _nums, Int32 _StartIndex);

        /// <summary>
        /// Undoes LinkPlayerAsRollGroup for the same player numbers.
        /// </summary>
        void UnLinkPlayerAsRollGroup(uint _lsmSerialNum, List<int> _nums);

        #endregion
        #region fillkey
		// Allow to set fill and key
		// Warning:
		//	 - All the channels must be in the same storage
		//	 - Item 0 : Key
		//	 - Item 1 : Fill		
        bool SetFillKey(List<ILogicChannelInfo> _Channels);
        /// <summary>
        /// Recorder version of SetFillKey. The two lists are parallel: entry i of each describes
        /// the same recorder.
        /// </summary>
        bool SetFillKeyOnRecorder(List<ILogicDataSource> _sourceToFillKey, List<ILogicSourceItem> _sourceItemToFillKey);

        #endregion
        #region others
        //Execute the set pgm preview on chanel command
        bool SetPgmPreviewOnChannel(uint _serialNum, byte _pgmChannelNum, byte _prvChannelNum);

        /// <summary>
        /// Returns a string, not a bool, so that a result or message can be reported back to the
        /// caller.
        /// </summary>
        string SynchronizePlayer(List<ILogicChannelInfo> _playerToSync);
        /// <summary>
        /// Sync is undone through this separate call, which returns only success or failure.
        /// </summary>
        bool UnsynchronizePlayer(List<ILogicChannelInfo> _playerToUnsync);
        #endregion

        #region specific channel management functions
		// Return a list of all the LsmPlayers

        List<ILogicDataPlayer> GetAllPlayer();

		// Get the LsmPlayer based on a channel number
        ILogicDataPlayer GetPlayer(uint _lsmSerialNumber, byte _channelNum);

		// Return a list of all the LsmRecords
        List<ILogicDataSource> GetAllSource(bool refresh = false);

		// Get the LsmRecord based on a channel number
        ILogicDataSource GetSource(uint _lsmSerialNumber, byte _channelNum);

		// Return a list of all the recorder channels
        List<ILogicChannelInfo> GetRecorderChannels(CIPRemoteConstants.OnlineStatus _online = CIPRemoteConstants.OnlineStatus.Offline, bool _onlyHiRec = false, bool _withoutRights = false);

		// Return a list of all the player channels
        List<ILogicChannelInfo> GetPlayerChannels();


		// Description :
		//   Get the xt node of a vtr, including playlist and recording
		// Params :
		//	 - [In] _vtrId : Vtr id
		// Return : 
		//   Xt node of the vtr
        List<ILogicXTNode> GetVTRInfo(Int32 _vtrId);

        /// <summary>
        /// Null serial number is allowed by the signature; a value restricts the result to one
        /// storage.
        /// </summary>
        List<ILogicChannelInfo> GetLoResPlayerofAStorage(uint? _serialNum);
        /// <summary>
        /// Low resolution players across all storages.
        /// </summary>
        List<ILogicChannelInfo> GetLoResPlayers();
        /// <summary> return all growing asset (growing lom) that corresponds to _type from the recording _sourceItemNum on _sourceItemLsmSerialNum </summary>
        /// <param name="_type"></param>
        /// <param name="_sourceItemLsmSerialNum"></param>
        /// <param name="_sourceItemNum"></param>
        /// <param name="_checkAssetExistence">check if asset of databse exist anymore on dd. If not remvove it T2879</param>
        ReturnCodeGeneric<List<ILogicAsset>> GetGrowing(CIPRemoteConstants.AssetItemType[] _type, uint _sourceItemLsmSerialNum, byte _sourceItemNum,
            bool _checkAssetExistence = false, CIPRemoteConstants.OperationAskedFrom? _askedFrom = null, bool _withoutOut = false, TimeCode _inSmallerThan = null,
            CIPRemoteConstants.LsmClipStatus? _diffStatus = null, bool _onlyWithoutErrors = false, IEnumerable<CIPRemoteConstants.SQLStatus> _statuses = null, bool _checkRights = false);

        /// <summary>
        /// VTR lock is looked up by SDTI speed, not by channel number.
        /// </summary>
        LogicLockType GetLockStatusVTR(short _speedSDTI);
        /// <summary>
        /// Channel, recorder and mix lookups all take the channel number together with the routing
        /// machine number.
        /// </summary>
        LogicLockType GetLockStatusChannel(byte _channelNum, uint _routageMachineNum);
        LogicLockType GetLockStatusRecorder(byte _channelNum, uint _routageMachineNum);
        bool GetIsMixChannel(byte _channelNum, uint _routageMachineNum);
        /// <summary>
        /// Status of one channel, found by the same channel and routing machine pair as the lock
        /// lookups.
        /// </summary>
        ILogicChannelStatus GetChannelStatus(byte _channelNum, uint _routageMachineNum);
        #endregion

        #region management
        /// <summary>
        ///  Register method for vtr
        /// </summary>
		void RegisterVTRChannel(ILogicXTNode vtr);
        /// <summary>
        /// Register method for continuous recording
        /// </summary>
        void RegisterContinuousRecChannel(uint _serialNum);
        /// <summary>
        /// Register method for player
        /// </summary>
        void RegisterPlayChannel(uint _serialNum,byte _channelNum);
        /// <summary>
        /// Unregister all register vtr channels
        /// </summary>
        void UnregisterVTRChannels();
        /// <summary>
        /// Unregister all register player channels
        /// </summary>
        void UnregisterPlayers();
        /// <summary>
        /// Unregister all register recorder channels
        /// </summary>
        void UnregisterRecorders();
        #endregion

        #region public functions

        /// <summary>
        /// Number of users connected to the machine with this serial number.
        /// </summary>
        int GetNumUser(uint _serialNum);

		// Description : 
		//   Allow to synchronize source item. Source item list must be from the same source
		//   Item 0 is the source item reference (master), item 1 is the source item to reference
        string SynchronizeSourceItem(List<ILogicSourceItem> _sourceItemsToSync, List<ILogicDataSource> _correspondingSources);

		// Description : 
		//   Allow to unsynchronize two sources
		// Params :
		//	 - [In] _sources : Source list
        bool UnsynchronizeSourceItem(List<ILogicDataSource> _sources, List<ILogicSourceItem> _sourceItems);

		// Description : 
		//   Allow to set a default player
		// Params :
		//	 - [In] _player : Player
        void SetDefaultPlayer(ILogicChannelInfo _player);

        /// <summary>
        /// Same as SetDefaultPlayer(ILogicChannelInfo) but takes the storage serial and channel
        /// directly.
        /// </summary>
        void SetDefaultPlayer(uint LsmSerialNumber, byte ChannelNum);

		// Description : 
		//   Return a boolean that indicates if a player is a default player
		// Params :
		//	 - [In] _player : Player
		// Return : 
		//   Boolean that indicates if a player is a default player
        bool GetIsDefaultPlayer(ILogicChannelInfo _player);

		// Description : 
		//   Return a boolean that indicates if a player is opened
		// Params :
		//	 - [In] _player : Player
		// Return : 
		//   Boolean that indicates if a player is opened
        bool GetIfPlayerOpen(ILogicChannelInfo _player);

        /// <summary>
        /// Same as GetIfPlayerOpen(ILogicChannelInfo) but takes the storage serial and channel
        /// directly.
        /// </summary>
        bool GetIfPlayerOpen(uint LsmSerialNumber, byte ChannelNum);

		// Description : 
		//   Return the mode (on/std/hd) of a storage
		// Params :
		//	 - [In] _serialNum : Id LSM
		// Return : 
		//   Mode of the storage
        CIPRemoteConstants.Mode GetStorageMode(uint _serialNum);

		// Description :
		//   Allow to lock and unlock a timeline
		// Params :
		//	 - [In] _selectedPlayer : The player to lock
		//	 - [In] _doLock : true to lock or false to unlock
		// Return :
		//   boolean to indicate if the operation succeed or not
        bool LockTimeline(bool _doLock, List<ILogicChannelInfo> _selectedPlayer);

        /// <summary>
        /// Failures are carried in the return code; the byte is the roll group of the player with
        /// this item Guid.
        /// </summary>
        ReturnCodeGeneric<byte> GetRollGroupIDForThisPlayer(Guid _playerItemGuid);

        /// <summary>
        /// Returns the train asset built from the source with this ID.
        /// </summary>
        ReturnCodeGeneric<ILogicAsset> GetAssetTrainFromSource(int _sourceID);

        /// <summary>
        /// Growing assets of one storage that have a file. Rights and error filters are off by
        /// default.
        /// </summary>
        ReturnCodeGeneric<List<ILogicAsset>> GetGrowingWithFile(uint _sourceItemLsmSerialNum, bool _checkRights = false, bool _onlyWithoutErrors = false);
        #endregion

        #region right
        /// <summary>
        /// The flag decides whether only players with control rights are returned.
        /// </summary>
        List<ILogicChannelInfo> GetAllLsmPlayers(bool _withControlRight);
        List<ILogicChannelInfo> GetAllPlayersWithRightOption(bool _withControlRight);
        /// <summary>
        /// Storages listed without filtering by user rights.
        /// </summary>
        List<ILogicStorage> GetAllLsmRecordsWithoutUserRights();
        #endregion
        #region actions

        /// <summary>
        /// Each Create...Action method builds a check object for the matching operation. Failures
        /// come back in the return code instead of running anything.
        /// </summary>
        ReturnCodeGeneric<ILogicUnlockMyChannelsCheck> CreateUnlockMyChannelsAction(bool _recorders);
        /// <summary>
        /// One action serves both directions; _link false unlinks.
        /// </summary>
        ReturnCodeGeneric<ILogicLinkPlayerAsRollGroupCheck> CreateLinkPlayerAsRollGroupAction(uint _lsmSerialNum, List<int> _nums, int _startIndex, bool _link);
        /// <summary>
        /// Changing the multicam setup goes through a server restart action, so active channels can
        /// be dropped.
        /// </summary>
        ReturnCodeGeneric<ILogicRestartServerCheck> CreateRestartServerAction(uint _lsmSerialNum, uint _configId, uint _nbRec, uint _nbPlay, uint _nbMonos);
        ReturnCodeGeneric<ILogicSetFillKeyOnRecorderCheck> CreateSetFillKeyOnRecorderAction(List<ILogicDataSource> _sources, List<ILogicSourceItem> _sourceItems);
        ReturnCodeGeneric<ILogicSetFillKeyCheck> CreateSetFillKeyAction(List<ILogicChannelInfo> _Channels);
        ReturnCodeGeneric<ILogicSetPgmPreviewOnChannelCheck> CreateSetPgmPreviewOnChannelAction(uint _SerialNum, byte _PgmChannelNum, byte _PrvChannelNum);
        /// <summary>
        /// _Synchro false makes this an unsync action, as with UnsynchronizePlayer.
        /// </summary>
        ReturnCodeGeneric<ILogicSynchronizePlayerItemCheck> CreateSynchronizePlayerItemAction(List<ILogicChannelInfo> PlayerToSync, bool _Synchro);
        ReturnCodeGeneric<ILogicSynchronizeSourceItemCheck> CreateSynchronizeSourceItemAction(List<ILogicSourceItem> _sourceItemsToSync, List<ILogicDataSource> _correspondingSources);
        ReturnCodeGeneric<ILogicUnsynchronizeSourceItemCheck> CreateUnsynchronizeSourceItemAction(List<ILogicDataSource> _sources, List<ILogicSourceItem> _sourceItems);
        ReturnCodeGeneric<ILogicLockSourceItemCheck> CreateLockSourceItemAction(bool _doLock, List<ILogicSourceCtrlSourceItem> _selectedSourceItem);
        ReturnCodeGeneric<ILogicLockVTRCheck> CreateLockVTRAction(bool _doLock, List<ILogicXTNode> _selectedVTR);
        ReturnCodeGeneric<ILogicLockTimeLineCheck> CreateLockTimeLineAction(bool _doLock, List<ILogicChannelInfo> _selectedPlayer);
        ReturnCodeGeneric<ILogicLockPlayerCheck> CreateLockPlayerAction(bool _doLock, List<ILogicChannelInfo> _selectedPlayer);
        /// <summary>
        /// Takes an array of channels, so several channels of one storage are reset in one call.
        /// </summary>
        ReturnCodeGeneric<ILogicResetPgmPreviewOnChannelCheck> CreateResetPgmPreviewOnChannelAction(uint _serialNum, byte[] _channelNum);
        #endregion
    }
    #region LogicUnlockMyChannels
    /// <summary>
    /// Parameters of the unlock-my-channels action. Recorders picks recorder channels instead of
    /// players.
    /// </summary>
    interface ILogicUnlockMyChannelsParams : ILogicActionParamsBase
    {
        bool Recorders { get; set; }
    }
    #endregion
    #region LogicLinkPlayerAsRollGroup
    /// <summary>
    /// Link false means unlink. Nums and StartIndex have the same meaning as in
    /// LinkPlayerAsRollGroup.
    /// </summary>
    interface ILogicLinkPlayerAsRollGroupParams : ILogicActionParamsBase
    {
        uint LsmSerialNum { get; set; }
        List<int> Nums { get; set; }
        Int32 StartIndex { get; set; }
        bool Link { get; set; }
    }
    #endregion
    #region LogicRestartServer
    /// <summary>
    /// Mirrors the arguments of SetMulticamActiveConfig, which the restart applies.
    /// </summary>
    interface ILogicRestartServerParams : ILogicActionParamsBase
    {
        uint LsmSerialNum { get; set; }
        uint ConfigId { get; set; }
        uint NbRec { get; set; }
        uint NbPlay { get; set; }
        uint NbMonos { get; set; }
    }
    #endregion
    #region LogicSetFillKeyOnRecorder
    /// <summary>
    /// Sources and SourceItems are parallel lists, one entry per recorder.
    /// </summary>
    interface ILogicSetFillKeyOnRecorderParams : ILogicActionParamsBase
    {
        List<ILogicDataSource> Sources { get; set; }
        List<ILogicSourceItem> SourceItems { get; set; }
    }
    #endregion
    #region LogicSetFillKey
    /// <summary>
    /// Channels follow the SetFillKey order: item 0 key, item 1 fill, all on one storage.
    /// </summary>
    interface ILogicSetFillKeyParams : ILogicActionParamsBase
    {
        List<ILogicChannelInfo> Channels { get; set; }
    }
    #endregion
    #region LogicSetPgmPreviewOnChannel
    interface ILogicSetPgmPreviewOnChannelParams : ILogicActionParamsBase
    {
        uint SerialNum { get; set; }
        byte PgmChannelNum { get; set; }
        byte PrvChannelNum { get; set; }
    }
    #endregion
    #region LogicSynchronizePlayerItem
    /// <summary>
    /// Synchro false turns the same parameters into an unsync request.
    /// </summary>
    interface ILogicSynchronizePlayerItemParams : ILogicActionParamsBase
    {
        List<ILogicChannelInfo> PlayerToSync { get; set; }
        bool Synchro { get; set; }
    }
    #endregion
    #region LogicSynchronizeSourceItem
    /// <summary>
    /// Item 0 is the master source item. The sources list matches the items one to one.
    /// </summary>
    interface ILogicSynchronizeSourceItemParams : ILogicActionParamsBase
    {
        List<ILogicSourceItem> SourceItemsToSync { get; set; }
        List<ILogicDataSource> CorrespondingSources { get; set; }
    }
    #endregion
    #region LogicUnsynchronizeSourceItem
    interface ILogicUnsynchronizeSourceItemParams : ILogicActionParamsBase
    {
        List<ILogicDataSource> Sources { get; set; }
        List<ILogicSourceItem> SourceItems { get; set; }
    }
    #endregion
    #region LogicLockSourceItem
    /// <summary>
    /// Every lock parameter set uses DoLock true to lock and false to unlock the listed items.
    /// </summary>
    interface ILogicLockSourceItemParams : ILogicActionParamsBase
    {
        bool DoLock { get; set; }
        List<ILogicSourceCtrlSourceItem> SelectedSourceItem { get; set; }
    }
    #endregion
    #region LogicLockVTR
    interface ILogicLockVTRParams : ILogicActionParamsBase
    {
        bool DoLock { get; set; }
        List<ILogicXTNode> SelectedVTR { get; set; }
    }
    #endregion
    #region LogicLockTimeLine
    interface ILogicLockTimeLineParams : ILogicActionParamsBase
    {
        bool DoLock { get; set; }
        List<ILogicChannelInfo> SelectedPlayer { get; set; }
    }
    #endregion
    #region LogicLockPlayer
    interface ILogicLockPlayerParams : ILogicActionParamsBase
    {
        bool DoLock { get; set; }
        List<ILogicChannelInfo> SelectedPlayer { get; set; }
    }
    #endregion
    #region LogicResetPgmPreviewOnChannel -- T 967

    /// <summary>
    /// Parameters for resetting program and preview on several channels of one storage.
    /// </summary>
    interface ILogicResetPgmPreviewOnChannelParams : ILogicActionParamsBase
    {
        uint SerialNum { get; set; }

        byte[] ChannelNum { get; set; }
    }
    #endregion
}
