using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicChannelManager
{
    /// <summary>
    /// Internal channel manager contract for players, recorders, sources and their locks; lock
    /// actions go through the Execute overloads.
    /// </summary>
    internal interface ILogicChannelManagerInternal
        : ILogicChannelManager, ILogicMngtActionBase
    {   
        /// <summary>
        /// Same block in master code and in ILogicPlayerGroupInternal.GetXFiles()
        /// </summary>
        List<ILogicChannelInfo> GetAllLsmPlayers();
        /// <summary>
        /// The flag limits the result to players on which the user has control rights.
        /// </summary>
        List<ILogicChannelInfo> GetAllLsmPlayers(bool _withControlRight);

        /// <summary>
        /// Same block as GetAllLsmPlayers code and in ILogicPlayerGroupInternal.GetXFiles()
        /// </summary>
        List<ILogicStorage> GetAllLsmRecordsWithoutUserRights();

        /// <summary>
        /// Returns the XT status for the machine with the given serial number.
        /// </summary>
        bool GetXTStatus(Int32 _SerialNum);
        /// <summary>
        /// Maps a machine serial number to its routing machine number.
        /// </summary>
        uint GetRoutageMachine(uint _serialNum);

        /// <summary>
        /// Player lookup uses the machine serial number with the channel number on that machine.
        /// </summary>
        ILogicChannelInfo GetInfoForAPlayer(uint _serialNumber, int _channelNumber);
        /// <summary>
        /// Unlike GetInfoForAPlayer, this takes the routing machine number, not the serial number.
        /// </summary>
        ILogicInfoPlayer GetInfoPlayer(uint _routageMachineNum, int _num);
        List<ILogicStorage> GetLsmRecords();
        /// <summary>
        /// A null serial number means no serial filter is given.
        /// </summary>
        List<ILogicStorage> GetLsmRecords(uint? _serialNum);
        List<ILogicStorage> GetLsmRecordsOutOfLogicalNetwork();
        List<ILogicChannelInfo> GetMyFillKeyChannels(Int32 _fillKeyID);
        List<ILogicDataSource> GetMyFillKeySource(ILogicDataSource _source);
        List<ILogicSourceCtrlSourceItem> GetMyFillKeySourceItem(Int32 _fillKeyId);
        List<ILogicChannelInfo> GetMyGangChannels(ILogicChannelInfo _player);
        List<ILogicDataSource> GetMyGangSource(ILogicDataSource _source);
        List<ILogicSourceItem> GetMyGangSourceItem(ILogicDataSource _source);
        /// <summary>
        /// Counts gang players in the group with the given list ID.
        /// </summary>
        Int32 GetNbGangPlayerForThisGroup(int _msListID);
        List<ILogicChannelInfo> GetPGMorPRVChannels(ILogicChannelInfo _player);
        List<ILogicChannelInfo> GetPlayersOfAStorage(uint _serialNum);
        List<ILogicSourceCtrlSourceItem> GetSourcesItemsOfAStorage(Int32 _lsmSerialNum);
        /// <summary>
        /// Returns the SDTI access value of the storage with this serial number as a single byte.
        /// </summary>
        byte GetStorageAccessSDTI(uint _serialNum);

        /// <summary>
        /// used in LogicClipInfoManager.cs, PMFs get/set/del/undo 
        /// </summary>
        List<ILogicStorage> GetXFiles();

        /// <summary>
        /// True when the machines do not all share the same Hi or Lo setting.
        /// </summary>
        bool IsSomeLsmHiAndOtherLo();

        /// <summary>
        /// used in ILogicClipInfoManagerInternal for pmf19, get/set/del/undo
        /// </summary>
        bool PlayerRollGroupPlaying(int _machineID);

        /// <summary>
        /// used in VDCP
        /// </summary>
        bool ResetPgmPreviewOnAllChannel(uint _serialNum, Byte[] _channelNum);

        /// <summary>
        /// used in VDCP
        /// </summary>
        bool ResetPgmPreviewOnChannel(uint _serialNum, Byte[] _channelNum);

        /// <summary>
        /// used by MMI transfers, put every recorder sourceId into a list
        /// </summary>
        List<Int32> GetRecorderSourceId(bool _onlyOnline, bool _useRight);

        /// <summary>
        /// The flag chooses lock or unlock; a boolean tells whether it worked.
        /// </summary>
        bool SetLockTimeline(bool _doLock, ILogicChannelInfo _selectedPlayer);

        /// <summary>
        /// Same lock or unlock pattern applied to a player.
        /// </summary>
        bool UpdateLockPlayer(bool _lock, ILogicChannelInfo _player);

        /// <summary>
        /// Same pattern applied to a source, given as a channel info.
        /// </summary>
        bool UpdateLockSource(bool _lock, ILogicChannelInfo _source);

        #region Public functions using logic action
            /// <summary>
            /// Releases the channels held by the current user.
            /// </summary>
            ReturnCodeGeneric<ILogicUnlockMyChannelsExecute>
                Execute(ILogicUnlockMyChannelsCheck _checkParams);

            ReturnCodeGeneric<ILogicSynchronizeSourceItemExecute>
                Execute(ILogicSynchronizeSourceItemCheck _checkParams);

            ReturnCodeGeneric<ILogicUnsynchronizeSourceItemExecute>
                Execute(ILogicUnsynchronizeSourceItemCheck _checkParams);

            /// <summary>
            /// It is possible to lock only a player or a SaR, to lock a source it is
            /// necessary to lock a timeline : LockPlayer or LockSar
            /// </summary>
            ReturnCodeGeneric<ILogicLockSourceItemExecute>
                Execute(ILogicLockSourceItemCheck _checkParams); 

            // PLAYER actions
            ReturnCodeGeneric<ILogicLockVTRExecute>
                Execute(ILogicLockVTRCheck _checkParams); 

            /// <summary>
            /// It is possible to lock only a player or a SaR, to lock a source it is
            /// necessary to lock a timeline : LockPlayer or LockSar
            /// </summary>
            ReturnCodeGeneric<ILogicLockTimeLineExecute>
                Execute(ILogicLockTimeLineCheck _checkParams);

            /// <summary>
            /// Locks a player through the check then execute action flow.
            /// </summary>
            ReturnCodeGeneric<ILogicLockPlayerExecute>
                Execute(ILogicLockPlayerCheck _checkParams);

            ReturnCodeGeneric<ILogicSetFillKeyExecute>
                Execute(ILogicSetFillKeyCheck _checkParams);

            ReturnCodeGeneric<ILogicSetFillKeyOnRecorderExecute>
                Execute(ILogicSetFillKeyOnRecorderCheck _checkParams);

            ReturnCodeGeneric<ILogicSetPgmPreviewOnChannelExecute>
                Execute(ILogicSetPgmPreviewOnChannelCheck _checkParams);

            ReturnCodeGeneric<ILogicSynchronizePlayerItemExecute>
                Execute(ILogicSynchronizePlayerItemCheck _checkParams); 

            // SYSTEM actions.
            ReturnCodeGeneric<ILogicRestartServerExecute>
                Execute(ILogicRestartServerCheck _checkParams);

            /// <summary>
            /// Links players together as a roll group.
            /// </summary>
            ReturnCodeGeneric<ILogicLinkPlayerAsRollGroupExecute>
               Execute(ILogicLinkPlayerAsRollGroupCheck _checkParams);

            /// <summary>
            /// Action form of the PGM and preview reset, next to the direct ResetPgmPreview
            /// methods.
            /// </summary>
            ReturnCodeGeneric<ILogicResetPgmPreviewOnChannelExecute>
               Execute(ILogicResetPgmPreviewOnChannelCheck _checkParams);

        #endregion
    }
}
