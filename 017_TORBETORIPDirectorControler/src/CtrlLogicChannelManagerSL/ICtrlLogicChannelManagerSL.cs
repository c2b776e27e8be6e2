/*
 * Declares the channel-manager logic contract and the lock state it reports. Implementers publish
 * change events and observable collections of players, recorders, VTRs, data sources and networks
 * for binding. They also expose actions that open panels, lock, synchronize, ingest and stream.
 * Most actions return a ReturnCode, and several are paired with a Can… predicate so a caller can
 * test a selection before acting on it.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlLogicChannelManagerSL
{
    /// <summary>
    /// The first three members take the implicit values 0, 1 and 2, so the explicit 3, 4 and 5
    /// continue without a gap and every member has a distinct integer value.
    /// </summary>
    public enum CtrlLockType
    {
        Unlock,
        LockByMyself,
        LockBySomeoneElse,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        FULLLOCVISION = 3,
        LOCKPENDING = 4,
        NOLOCK = 5,
    };

    /// <summary>
    /// Inheriting both the action and view-model contracts means any implementer must satisfy those
    /// as well as the channel members below.
    /// </summary>
    internal interface ICtrlLogicChannelManagerSL : CtrlLogicAction.ICtrlLogicActionSL , IGfxViewModelSL
    {
        #region Events
        /// <summary>
        /// Both channel events pass the manager as sender and an ICtrlEventChannel as payload, so
        /// one handler signature fits either.
        /// </summary>
        event IPEvent<ICtrlLogicChannelManagerSL, ICtrlEventChannel>.IPEventEventHandler eChannelLockStatusUpdated;
        event IPEvent<ICtrlLogicChannelManagerSL, ICtrlEventChannel>.IPEventEventHandler eChannelUpdated;
        /// <summary>
        /// The payload is a uint, the same type this interface uses for every _lsmSerialNum
        /// parameter.
        /// </summary>
        event IPEvent<ICtrlLogicChannelManagerSL, uint>.IPEventEventHandler eStartManagingLsm;
        event EventHandler eTreeChanged;
        #endregion
        bool HasVTRs{ get;}

        /// <summary>
        /// These properties are observable collections, so bound views receive additions and
        /// removals as they happen.
        /// </summary>
        ObservableCollection<ICtrlVTRItem> OnlineVTRs { get; }
        ObservableCollection<ICtrlCETreeNode> Tree { get; }
        ICtrlObservableCollection<ICtrlDataSource> OnlineDataSources { get; }
        ObservableDictionary<uint, ICtrlNetworkStorage> Networks { get; }
        void CollapseAllNodesInTree();

        /// <summary>
        /// unlock channels I own
        /// </summary>
        ReturnCode UnlockMyChannels(bool _recorders);
       
        ReturnCodeGeneric<List<ICtrlDataSource>> GetAllGangedSources(int _sourceId);
        
        /// <summary>
        /// This overload works on an explicit list of source items with a flag for the panel, while
        /// the overload taking only an owner Guid has no source list.
        /// </summary>
        ReturnCode OpenIngestPanel(List<ICtrlDataSourceItem> _sources, bool _withIngestPanel, Guid _windowOwner);
        ReturnCode StopIngest(ICtrlDataSource _sources);
        ReturnCode OpenVTRPanel(ICtrlVTRItem _vtr, Guid _windowsOwner);
        ReturnCode OpenControlPanel(ICtrlChannelInfo _player, Guid _windowsOwner);
        ReturnCode OpenRecorderPanel(ICtrlChannelInfo _recorder, Guid _windowsOwner);
        ReturnCode OpenAbRollPanel(ICtrlChannelInfo _player, byte _rollGroup, Guid _windowsOwner);
        ReturnCode OpenIngestPanel(Guid _windowsOwner);
        #region channel actions

        ReturnCode SynchronizePlayers(List<ICtrlDataPlayer> _Players, bool _Do);
        /// <summary>
        /// Both SynchronizeRecorder overloads take the same bool, one addressing sources by integer
        /// ID and the other by object.
        /// </summary>
        ReturnCode SynchronizeRecorder(List<int> _SourceIDs, bool _Sync);
        ReturnCode SynchronizeRecorder(List<ICtrlDataSource> _Sources, bool _Sync);
        ReturnCode SetFillKey(List<ICtrlDataPlayer> _Players);
        ReturnCode SetFillKey(List<ICtrlDataSource> _Sources);
        /// <summary>
        /// The four Lock…Selection methods share one shape, with a bool choosing the direction and
        /// an owner Guid.
        /// </summary>
        ReturnCode LockVTRSelection(IEnumerable<ICtrlVTRItem> _selection, bool _lock, Guid _windowsOwner);
        ReturnCode LockPlayerSelection(IEnumerable<ICtrlChannelInfo> _selection, bool _lock, Guid _windowsOwner);
        ReturnCode LockTimeLineSelection(IEnumerable<ICtrlChannelInfo> _selection, bool _lock, Guid _windowsOwner);
        ReturnCode LockRecorderSelection(IEnumerable<ICtrlChannelInfo> _selection, bool _lock, Guid _windowsOwner);
        ReturnCode PgmPrvPlayers(uint _LsmSerialNum, byte _PgmChannelNum, byte _PrvChannelNum, Guid _windowsOwner);
        ReturnCode SetDefaultPlayer(ICtrlChannelInfo _player, Guid _windowsOwner);
        /// <summary>
        /// Identifies the player by LSM serial number and channel number instead of an
        /// ICtrlChannelInfo.
        /// </summary>
        ReturnCode SetDefaultPlayer(uint LsmSerialNumber, byte ChannelNum, Guid _windowsOwner);
        ReturnCode LinkPlayerAsRollGroup(uint _lsmSerialNum, List<int> _nums, int _startIndex);
        ReturnCode StopIngest(List<int> _sourceIds);
        ReturnCode StartStream(List<ICtrlDataSourceItem> _streams, bool _withHi, bool _withLow, Guid _windowsOwner);
        ReturnCode KillStream(List<int> _sourceControlIds, List<int> _sourceItemsIds);
        #endregion
        
        #region Properties
        ObservableCollection<ICtrlDataPlayer> DataPlayers { get; }
        ObservableCollection<ICtrlDataSource> DataSources { get; }
        ObservableCollection<ICtrlChannelInfo> Recorders { get; }
        ObservableCollection<ICtrlChannelInfo> Players { get; }
        ObservableCollection<ICtrlChannelInfo> NonExtendedPlayers { get; }
        ObservableCollection<ICtrlDoubleChannelInfo> PlayersPairs { get; }
        ObservableCollection<ICtrlVTRItem> VTRs { get; } // collection to manage the hamburger menu 
        #endregion

        /// <summary>
        /// Both lookups are keyed by the same uint and byte pair, and _withLinkedChannels widens
        /// the result to linked channels.
        /// </summary>
        List<ICtrlChannelInfo> GetRecorderInfo(uint _lsmSerialNum, byte _channelNum, bool _withLinkedChannels);
        List<ICtrlChannelInfo> GetPlayerInfo(uint _lsmSerialNum, byte _channelNum, bool _withLinkedChannels);
        List<ICtrlChannelInfo> GetXTChannels(uint _lsmSerialNum);

        #region status
        /// <summary>
        /// _onlyXT is optional and defaults to false.
        /// </summary>
        Dictionary<int, string> GetGrowingClipsOnXT( uint _lsmSerialNum, bool _onlyXT=false);
        bool CanSynchronizePlayers(List<ICtrlDataPlayer> _Players, bool _Sync);
        /// <summary>
        /// Adds _MSGang to the two-flag overload above.
        /// </summary>
        bool CanSynchronizePlayers(List<ICtrlDataPlayer> _Players, bool _Sync, bool _MSGang);
        bool CanSynchronizeRecorders(List<ICtrlDataSource> _Sources, bool _Sync);
        TimeCode GetRecorderCapacity(int _sourceId, int _sourceItemId);
        bool GetRecorderStatus(int _sourceId, int _sourceItemId);
        
        bool IsRecorderOpen(uint _serialNum, byte num);
        #endregion
       
        #region LSM Admin
        /// <summary>
        /// Takes the recorder, player and mono counts as separate uint arguments.
        /// </summary>
        ReturnCode RestartServer(uint _lsmSerialNum, uint _configId, uint _nbRec, uint _nbPlay, uint _nbMono, Guid _windowsOwner);
        #endregion

        #region Command methods
        // --  PgmPrv command  ------------------------
        bool CanExecutePgmPrvSelectionCommand(List<ICtrlDataPlayer> _players);
        /// <summary>
        /// The Can…/Execute… pairs here take the same arguments, so one selection can be tested and
        /// then acted on.
        /// </summary>
        void ExecutePgmPrvSelectionCommand(List<ICtrlDataPlayer> _players, Guid _windowsOwner);



        // -- Lock command
        bool CanExecuteLockCommand(bool _lock, IList<object> _items);
        /// <summary>
        /// Items are typed as object, so a single list may mix element types.
        /// </summary>
        void ExecuteLockCommand(bool _lock, IList<object> _items);

        // -- SetFillKey
        void SetFillKeySelection(IList<object> _items);

        bool CanSetFillKeySelection(IList<object> _items);

        // -- Synchronizes

        bool CanExecuteSynchronizeSelectionCommand(bool _Param, IList<object> _items);
   
        void ExecuteSynchronizeSelectionCommand(bool _Param, IList<object> _items);

        #endregion

        /// <summary>
        /// The result is a byte, the same type as the _rollGroup argument of OpenAbRollPanel.
        /// </summary>
        ReturnCodeGeneric<byte> GetRollGroupIDForThisPlayer(Guid _playerItemGuid);

        /// <summary>
        /// _onlyWithoutErrors is optional and defaults to false.
        /// </summary>
        Dictionary<int, string> GetGrowingWithFile(uint _lsmSerialNum, bool _onlyWithoutErrors=false);
        
        ObservableCollection<ICtrlChannelNetworkElem> GetChannelNetworkTree(CIPRemoteConstants.LsmChannelType _ChannelType);

       
        /// <summary>
        /// The two flags here run in opposite senses: _withoutRight is optional and defaults to
        /// false, while GetAllLSMPlayers requires _withRight.
        /// </summary>
        ObservableCollection<ICtrlChannelInfo> GetAllRecorders(bool _withoutRight = false);
        ObservableCollection<ICtrlChannelInfo> GetAllLSMPlayers(bool _withRight);


    }
}
