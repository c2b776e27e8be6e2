/*
 * Declares the internal contract of the status-polling client: the typed change events it raises,
 * the calls that register a Guid source against play, record, VTR or CDM items on a machine, and
 * the accessors that return status per machine. Each event is an IPEvent over this interface plus
 * an event-data type or plain value describing the change. Registration state is exposed through
 * XtConfiguration as per-machine records, and read-only CounterReceive values give one count per
 * status category.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    interface ILogicStatusPollingClientInternal : ILogicStatusPollingClient
    {
        /// <summary>
        /// Dispose-pattern signature: by that convention true means managed resources may be
        /// released too, and false means only unmanaged cleanup is safe.
        /// </summary>
        void Dispose(bool disposing);

        #region Event

        #region Channel Changed

        /// <summary>
        /// Handlers get ILogicStatusPollingTimeCodeEventData with the channel, the new time code in
        /// plain, TOD and USR forms, and the old value; OutSetByUser below uses the same type.
        /// </summary>
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingTimeCodeEventData>.IPEventEventHandler ePlayerPropertyChanged_InSetByUser;

        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingTimeCodeEventData>.IPEventEventHandler ePlayerPropertyChanged_OutSetByUser;

        /// <summary>
        /// These events carry IDAIDLSMEx identifiers, the same type that GetFieldToTc and
        /// GetTcToField take for the clip argument.
        /// </summary>
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<IDAIDLSMEx>>.IPEventEventHandler ePlayerPropertyChanged_IDClip;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<IDAIDLSMEx>>.IPEventEventHandler ePlayerPropertyChanged_IDNextClip;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<int>>.IPEventEventHandler ePlayerPropertyChanged_ForceMode;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<int>>.IPEventEventHandler ePlayerPropertyChanged_numPLst;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>>.IPEventEventHandler ePlayerPropertyChanged_idElem;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>>.IPEventEventHandler ePlayerPropertyChanged_idElemAudio;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>>.IPEventEventHandler ePlayerPropertyChanged_idElemPrev;

        /// <summary>
        /// These events carry uint values, the same type as the _Field used by GetFieldToTc and
        /// GetTcToField.
        /// </summary>
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>>.IPEventEventHandler ePlayerPropertyChanged_InSetByUserField;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>>.IPEventEventHandler ePlayerPropertyChanged_OutSetByUserField;

        /// <summary>
        /// The first two roll events carry ILogicStatusPollingRollEventData; the next two carry the
        /// derived ILogicStatusPollingRollPlayListEventData, which adds RollPaylistNum to the same
        /// roll fields.
        /// </summary>
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollEventData>.IPEventEventHandler ePlayerPropertyChanged_RollModePlayingChanged;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollEventData>.IPEventEventHandler ePlayerPropertyChanged_RollElemPlNumChanged;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollPlayListEventData>.IPEventEventHandler ePlayerPropertyChanged_RollPaylistNumChanged;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollPlayListEventData>.IPEventEventHandler ePlayerPropertyChanged_RollNextElemPlNumChanged;

        /// <summary>
        /// The payload is the channel plus a single StatusValue byte, with no old value.
        /// </summary>
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRecorderPropertyChangedStatusEventData>.IPEventEventHandler eRecorderPropertyChanged_Status;

        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<int>>.IPEventEventHandler eVtrPropertyChanged_LockedUserID;
        /// <summary>
        /// Carries only an ILogicEventChannel, with no old or new value;
        /// ePlayerPropertyChanged_OnAirChanged below works the same way.
        /// </summary>
        event IPEvent<ILogicStatusPollingClientInternal, ILogicEventChannel >.IPEventEventHandler eVtrPropertyChanged_Connected;

        event IPEvent<ILogicStatusPollingClientInternal, ILogicEventChannel>.IPEventEventHandler ePlayerPropertyChanged_OnAirChanged;

        #endregion Channel Changed

        #region Config Changed

        /// <summary>
        /// Config events carry Empty, so a handler learns only that CtrlPlay or CtrlRec changed and
        /// can read the new configuration with GetConfig.
        /// </summary>
        event IPEvent<ILogicStatusPollingClientInternal, Empty>.IPEventEventHandler eConfigPropertyChanged_CtrlPlay;
        event IPEvent<ILogicStatusPollingClientInternal, Empty>.IPEventEventHandler eConfigPropertyChanged_CtrlRec;

        #endregion Config Changed

        #region IpDirectorZalneVelChanged

        /// <summary>
        /// Each event in this group carries ChannelNumber, IdMachineDest and the old and new values
        /// of type T, except RollModeIsPlaying at the end, which has its own event-data type.
        /// </summary>
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>>.IPEventEventHandler eIpDirectorZalneVelChanged_LockUserID;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<uint>>.IPEventEventHandler eIpDirectorZalneVelChanged_NumUser;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<IDAIDLSMEx>>.IPEventEventHandler eIpDirectorZalneVelChanged_DefaultTrain;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<IDAIDLSMEx>>.IPEventEventHandler eIpDirectorZalneVelChanged_ReturnTrain;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<uint>>.IPEventEventHandler eIpDirectorZalneVelChanged_ReturnTC;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>>.IPEventEventHandler eIpDirectorZalneVelChanged_Lock;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>>.IPEventEventHandler eIpDirectorZalneVelChanged_OnAir;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>>.IPEventEventHandler eIpDirectorZalneVelChanged_IsPGM;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>>.IPEventEventHandler eIpDirectorZalneVelChanged_IsPRV;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>>.IPEventEventHandler eIpDirectorZalneVelChanged_IsMixOnOneChannel;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>>.IPEventEventHandler eIpDirectorZalneVelChanged_lockTimeline;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<byte>>.IPEventEventHandler eIpDirectorZalneVelChanged_RollGroup;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<byte>>.IPEventEventHandler eIpDirectorZalneVelChanged_RollPlayerNum;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>>.IPEventEventHandler eIpDirectorZalneVelChanged_RollPaylistNum;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>>.IPEventEventHandler eIpDirectorZalneVelChanged_RollElemPlNum;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>>.IPEventEventHandler eIpDirectorZalneVelChanged_RollNextElemPlNum;
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelChangedRollModeIsPlayingEventData>.IPEventEventHandler eIpDirectorZalneVelChanged_RollModeIsPlaying;

        #endregion IpDirectorZalneVelChanged

        #region RegChannel

        event IPEvent<ILogicStatusPollingClientInternal, ILogicEventChannel>.IPEventEventHandler eRegisteredChannelsChanged;

        #endregion RegChannel

        #region Encoder/Server CDM

        /// <summary>
        /// CDM events are keyed by SourceItemID, an int matching the sourceItem argument of
        /// RegisterCdm, UnregisterCdm, GetCdm2ServerStatus and GetCdm2EncoderStatus.
        /// </summary>
        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueEventData<DACdm2EncStatus>>.IPEventEventHandler eCdm2EncoderPropertyChanged_EncStatus;

        event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueEventData<DACdm2SrvStatus>>.IPEventEventHandler eCdm2ServerPropertyChanged_SrvStatus;

        #endregion Encoder/Server CDM

        #region Multicam
        /// <summary>
        /// Unlike the other events, the payload is a bare uint rather than an event-data object, so
        /// no old value reaches the handler.
        /// </summary>
        event IPEvent<ILogicStatusPollingClientInternal, uint>.IPEventEventHandler eMulticamWarningValueChanged;
        #endregion

        #endregion Event

        #region Public Method

        void ViewDebugWnd();

        void ExecuteCommand(int _IDSession, IInfraCommand _Command);

        /// <summary>
        /// Converts a field number of the given clip to time-of-day and user time codes;
        /// GetTcToField goes the other way and also takes a TC_PRIMARY selector. Both report
        /// success only through the bool, because C# requires out values to be assigned even on
        /// failure, so test it before using them.
        /// </summary>
        bool GetFieldToTc(IDAIDLSMEx _IdLsmEx, uint _Field, out TimeCode _TcTod, out TimeCode _TcUsr);

        bool GetTcToField(IDAIDLSMEx _IdLsmEx, TimeCode _Tc, CIPRemoteConstants.TC_PRIMARY _Type, out uint _Field);

        string GetName();

        //Internal
        new void GetData(InfraMonitoringType _Type, ref IInfraGrid _Grid, ref IInfraLists _List);

        /// <summary>
        /// new hides any same-signature member of ILogicStatusPollingClient for calls made through
        /// this interface, and an implementing class may map the two separately. The false default
        /// for _MasterStatusPooling is bound at each call site from the interface type used for the
        /// call.
        /// </summary>
        new void Register(Guid _appSource, Boolean _CalculateInfo, Boolean _MasterStatusPooling=false);

        uint GetPasserelleMachineID(uint _lsmserialnum);

        void UnRegister(Guid _appSource, bool disposing);

        /// <summary>
        /// Record channels are numbered as UInt16 and play channels as Byte, the same widths as the
        /// record and play properties of ILogicXtConfigurationStatusPooling. The _Calculate
        /// overload matches RegisterRecChannel(UInt16, bool) there, and new hides here as it does
        /// on Register.
        /// </summary>
        new ReturnCode RegisterRecChannel(Guid _appSource, UInt16 RecChannelNumber, uint MachineID);
        new ReturnCode RegisterRecChannel(Guid _appSource, UInt16 RecChannelNumber, uint MachineID, bool _Calculate);
        ReturnCode UnregisterRecChannel(Guid _appSource, UInt16 RecChannelNumber, uint MachineID);
        /// <summary>
        /// Takes only the source, with no machine or channel, unlike UnregisterRecChannel;
        /// UnregisterAllPlayChannel and UnregisterAllVtrChannel have the same shape.
        /// </summary>
        ReturnCode UnregisterAllRecChannel(Guid _appSource);

        new ReturnCode RegisterPlayChannel(Guid _appSource, Byte PlayChannelNumber, uint MachineID);
        new ReturnCode RegisterPlayChannel(Guid _appSource, Byte PlayChannelNumber, uint MachineID, bool _Calculate);
        ReturnCode UnregisterPlayChannel(Guid _appSource, Byte PlayChannelNumber, uint MachineID);
        ReturnCode UnregisterAllPlayChannel(Guid _appSource);
        /// <summary>
        /// These checks take no Guid and answer per machine and channel, while
        /// GetRegistrationPlayChannel and GetRegistrationRecChannel ask about one _appSource.
        /// </summary>
        bool IsRegistredPlay(uint _MachineID, byte _PlayNum);
        bool IsRegistredRec(uint _MachineID, byte _PlayNum);

        ReturnCode RegisterCdm(Guid _appSource, int sourceItem);

        ReturnCode UnregisterCdm(Guid _appSource, int sourceItem);

        /// <summary>
        /// Returns the play, record and VTR masks and the two ToCalculate masks for one machine;
        /// their byte and UInt16 types match the ablnPlayChannelRegistering,
        /// ablnRecChannelRegistering, ablnVtrChannelRegistering and ToCalculate properties.
        /// DoNotCheck, value 0, is the default value of the command type's enum. The out values are
        /// assigned even when the bool is false.
        /// </summary>
        bool GetGlobalConfigForMachine(uint _MachineID, out byte _MaskPlay, out UInt16 _MaskRec, out byte _MaskVtr, out byte _MaskPlayToCalulate, out UInt16 _MaskRecToCalulate, LogicStatusPollingClientCommandType _CommandType);

        IDAIDLSMEx[] GetLastTrain(uint MachineID);

        IDACdm2ServerStatus GetCdm2ServerStatus(int SourceItem);
        IDACdm2EncoderStatus GetCdm2EncoderStatus(int SourceItem);

        /// <summary>
        /// Each of these per-machine accessors takes a uint MachineID, the same type as IdMachine
        /// on the per-machine registration records.
        /// </summary>
        IDAInfoPlayers GetInfoPlayers(uint MachineID);

        IDAInfoRecorders GetInfoRecorders(uint MachineID);

        ILogicInfoRecorderCalculcated[] GetInfoRecordersCalculated(uint MachineID);

        IDAInfoGPIIns GetInfoGpiIns(uint MachineID);

        IDAInfoGPIOuts GetInfoGpiOuts(uint MachineID);

        IDAConfig GetConfig(uint MachineID);

        IDAInfoTimeLine GetInfoTimeLine(uint MachineID);

        IDAVtrInfos GetInfoVtrs(uint MachineID);

        IDAIPDirectorZalneVels GetIpDirectorZalneVels(uint MachineID);

        Boolean IsPlayerOnAir(uint _MachineID, byte _PlayerIndex);

        bool IsRegistredVTR(uint _MachineID, byte _VtrChannelNumber);

        /// <summary>
        /// VTR registration has no _Calculate overload, matching
        /// ILogicXtConfigurationStatusPooling, which keeps no ToCalculate value for VTR channels.
        /// </summary>
        ReturnCode RegisterVTRChannel(Guid _appSource, byte _vtrChannelNumber, uint _machineID);

        /// <summary>
        /// Mask widths differ here: uint for players and ushort for recorders, against byte and
        /// UInt16 in registration.
        /// </summary>
        bool IsInfoPlayEventUpdated(uint Maskplayer, uint MachineID);

        bool IsInfoRecEventUpdated(ushort MaskRecorder, uint MachineID);

        ReturnCode UnregisterVtrChannel(Guid _appSource, byte _vtrChannelNumber, uint _machineID);

        ReturnCode UnregisterAllVtrChannel(Guid _appSource);

        bool GetRegistrationPlayChannel(Guid _appSource, Byte PlayChannelNumber, uint MachineID);
        bool GetRegistrationRecChannel(Guid _appSource, UInt16 RecChannelNumber, uint MachineID);
        bool GetRegistrationVtrChannel(Guid _appSource, byte _vtrChannelNumber, uint _machineID);

        TimeCode GetMasterLTCOfMachine(uint _MachineID);

        TimeCode GetSDTITcIn();
        /// <summary>
        /// Same as GetSDTITcIn() but also returns a video format byte; GetSDTITcInCalculated exists
        /// only in this form.
        /// </summary>
        TimeCode GetSDTITcIn(out byte _videoFormat);
        TimeCode GetSDTITcInCalculated(out byte _videoFormat);

        DateTime GetSDTIDateTime();

        TimeCode GetLTCCalculated(uint MachineID);

        TimeCode GetTimeLineNowLineCalculcated(uint MachineID);

        ILogicInfoPlayerCalculcated[] GetInfoPlayersCalculated(uint MachineID);
        ILogicInfoPlayerCalculcated[] GetInfoPlayersCalculated_RemainingTime(uint MachineID);

        #endregion Public Method

        #region Getter

        Dictionary<string, int> InstanceLooker { get; }

        /// <summary>
        /// Each entry is an ILogicXtCConfigurationStatusPoolings that holds a list of per-machine
        /// ILogicXtConfigurationStatusPooling records.
        /// </summary>
        ICollection<ILogicXtCConfigurationStatusPoolings> XtConfiguration { get; }

        bool BadLTCOnNetwork { get; }

        /// <summary>
        /// One read-only uint counter per kind of received status; most match a Get* accessor
        /// above, for example CounterReceiveGpiIn and GetInfoGpiIns.
        /// </summary>
        uint CounterReceivePlayer { get; }

        uint CounterReceiveRecorder { get; }

        uint CounterReceiveConfig { get; }

        uint CounterReceiveTcIn { get; }

        uint CounterReceiveTimeLine { get; }

        uint CounterReceiveVtr { get; }

        uint CounterReceiveIpDirectorZalneVels { get; }

        uint CounterReceiveGpiIn { get; }

        uint CounterReceiveGpiOut { get; }

        uint CounterReceiveXStream { get; }

        uint CounterReceiveCdm { get; }

        uint CounterReceiveCapacity { get; }

        uint CounterReceiveMulticamInformation { get; }

        ILogicSnapToLiveInfo[] GetSnapToLive(uint MachineID);

        IDAMulticamCapacity GetMulticamCapacity(uint MachineID);
        #endregion
    }
}
