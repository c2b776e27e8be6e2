/*
 * Declares the change events of the status polling client and the constructor that builds the
 * state the rest of the partial class shares. Each private IPEvent field is one notification
 * channel, typed by the interface that raises it and the payload it carries: player, recorder,
 * config, ZalneVel, VTR, channel registration, Cdm2 and multicam values. The constructor creates
 * the configuration maps, an event queue with a thread bound to SendEvent, instance bookkeeping,
 * per-machine polling maps and several unsignaled wait handles. It then fills the managed machine
 * list and, as its last step, calls Register with a fresh Guid.
 */
namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    using System;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.Threading;
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
    using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

    internal partial class StatusPollingClient : IInfraMonitorable, ILogicStatusPollingClientInternal, ILogicStatusPollingClient
    {
        
        #region event definition

        /// <summary>
        /// Unlike every other event here, the sender type is the public ILogicStatusPollingClient
        /// interface, not the internal one, and the payload is a plain TimeCode. Every IPEvent in
        /// this region is built with the same false argument.
        /// </summary>
        private IPEvent<ILogicStatusPollingClient, TimeCode> s_DateChanged = new IPEvent<ILogicStatusPollingClient, TimeCode>(false);

        /// <summary>
        /// Player property events. Most carry a channel-scoped value: a clip id as IDAIDLSMEx, a
        /// playlist number as int, element ids as uint, and user-set in/out points both as time
        /// codes and as uint field numbers. OnAirChanged carries only the channel, and the roll
        /// events use their own roll payload types.
        /// </summary>
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<IDAIDLSMEx>> m_playerPropertyChanged_IDClip = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<IDAIDLSMEx>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicEventChannel> m_playerPropertyChanged_OnAirChanged = new IPEvent<ILogicStatusPollingClientInternal, ILogicEventChannel>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<int>> m_playerPropertyChanged_numPLst = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<int>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>> m_playerPropertyChanged_idElem = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>> m_playerPropertyChanged_idElemAudio = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>> m_playerPropertyChanged_idElemPrev = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingTimeCodeEventData> m_playerPropertyChanged_InSetByUser = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingTimeCodeEventData>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingTimeCodeEventData> m_playerPropertyChanged_OutSetByUser = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingTimeCodeEventData>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>> m_playerPropertyChanged_InSetByUserField = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>> m_playerPropertyChanged_OutSetByUserField = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollEventData> m_playerPropertyChanged_RollModePlayingChanged = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollEventData>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollEventData> m_playerPropertyChanged_RollElemPlNumChanged = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollEventData>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollPlayListEventData> m_playerPropertyChanged_RollPaylistNumChanged = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollPlayListEventData>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollPlayListEventData> m_playerPropertyChanged_RollNextElemPlNumChanged = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollPlayListEventData>(false);
        /// <summary>
        /// Recorder status changes have a dedicated payload type rather than the generic channel
        /// value wrapper used by the player events above.
        /// </summary>
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRecorderPropertyChangedStatusEventData> m_recorderPropertyChanged_Status = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRecorderPropertyChangedStatusEventData>(false);

        /// <summary>
        /// Both config events carry Empty, so a subscriber learns only that CtrlPlay or CtrlRec
        /// changed and must read the new value elsewhere.
        /// </summary>
        private IPEvent<ILogicStatusPollingClientInternal, Empty> m_configPropertyChanged_CtrlPlay = new IPEvent<ILogicStatusPollingClientInternal, Empty>(false);
        private IPEvent<ILogicStatusPollingClientInternal, Empty> m_configPropertyChanged_CtrlRec = new IPEvent<ILogicStatusPollingClientInternal, Empty>(false);

        /// <summary>
        /// ZalneVel events use a machine/destination payload instead of a channel payload, with
        /// value types ranging from int and uint to IDAIDLSMEx, bool and byte. RollModeIsPlaying,
        /// the last in the group, has its own payload type.
        /// </summary>
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>> m_ipDirectorZalneVelChanged_LockUserID = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<uint>> m_ipDirectorZalneVelChanged_NumUser = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<uint>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<IDAIDLSMEx>> m_ipDirectorZalneVelChanged_DefaultTrain = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<IDAIDLSMEx>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<IDAIDLSMEx>> m_ipDirectorZalneVelChanged_ReturnTrain = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<IDAIDLSMEx>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<uint>> m_ipDirectorZalneVelChanged_ReturnTC = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<uint>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>> m_ipDirectorZalneVelChanged_Lock = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>> m_ipDirectorZalneVelChanged_OnAir = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>> m_ipDirectorZalneVelChanged_IsPGM = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>> m_ipDirectorZalneVelChanged_IsPRV = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>> m_ipDirectorZalneVelChanged_IsMixOnOneChannel = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>> m_ipDirectorZalneVelChanged_lockTimeline = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<bool>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<byte>> m_ipDirectorZalneVelChanged_RollGroup = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<byte>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<byte>> m_ipDirectorZalneVelChanged_RollPlayerNum = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<byte>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>> m_ipDirectorZalneVelChanged_RollPaylistNum = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>> m_ipDirectorZalneVelChanged_RollElemPlNum = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>> m_ipDirectorZalneVelChanged_RollNextElemPlNum = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelChangedRollModeIsPlayingEventData> m_ipDirectorZalneVelChanged_RollModeIsPlaying = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelChangedRollModeIsPlayingEventData>(false);

        /// <summary>
        /// VTR events: the locked user id as an int per channel, and a connection change that
        /// carries only the channel.
        /// </summary>
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<int>> m_vtrPropertyChanged_LockedUserID = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<int>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicEventChannel> m_vtrPropertyChanged_Connected = new IPEvent<ILogicStatusPollingClientInternal, ILogicEventChannel>(false);

        /// <summary>
        /// Next clip id and force mode use the same channel value payload as the player events at
        /// the top of this region.
        /// </summary>
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<IDAIDLSMEx>> m_playerPropertyChanged_IDNextClip = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<IDAIDLSMEx>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<int>> m_playerPropertyChanged_ForceMode = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<int>>(false);

      
        /// <summary>
        /// Raised with the affected channel when the set of registered channels changes.
        /// </summary>
        private IPEvent<ILogicStatusPollingClientInternal, ILogicEventChannel> m_eRegisteredChannelsChanged = new IPEvent<ILogicStatusPollingClientInternal, ILogicEventChannel>(false);

        /// <summary>
        /// Cdm2 encoder and server status use ValueEventData, which carries no channel, unlike the
        /// player and VTR events.
        /// </summary>
        private IPEvent<ILogicStatusPollingClientInternal,ILogicStatusPollingValueEventData<DACdm2EncStatus>> m_Cdm2EncoderPropertyChanged_EncStatus = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueEventData<DACdm2EncStatus>>(false);
        private IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueEventData<DACdm2SrvStatus>> m_Cdm2ServerPropertyChanged_SrvStatus = new IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueEventData<DACdm2SrvStatus>>(false);

        /// <summary>
        /// The multicam warning payload is a raw uint with no wrapper type.
        /// </summary>
        private IPEvent<ILogicStatusPollingClientInternal, uint> m_MulticamWarningValueChanged = new IPEvent<ILogicStatusPollingClientInternal, uint>(false);
       
        #endregion
     
        
        /// <summary>
        /// Category string passed to the log when the constructor catches an exception.
        /// </summary>
        private string s_LogType = "LogicStatusPollingClient";

        /// <summary>
        /// Starts at the local construction time rather than at DateTime.MinValue, so any age
        /// measured from it before the first response counts from construction.
        /// </summary>
        private DateTime s_LastRespondGetMasterTCIn = DateTime.Now;
        
        /// <summary>
        /// Keyed by uint serial number; starts empty.
        /// </summary>
        private Dictionary<uint, string> s_NetworkBySerialNum = new Dictionary<uint, string>();

        /// <summary>
        /// Builds all shared collections and handles, then fills the managed machine list and
        /// registers one instance. The order matters: both calls come after every field they could
        /// touch has been assigned.
        /// </summary>
        public StatusPollingClient()
        {
            // Any exception is logged and swallowed, so construction still returns an object.
            // Fields assigned after the failing line keep their default values; for example, a
            // throw at the queue leaves the thread, handles and maps null.
            try
            {
                // Per-registration configuration and master flags, all keyed by Guid.
                s_XtConfiguration = new Dictionary<Guid, ILogicXtCConfigurationStatusPoolings>();
                s_CdmConfiguration = new Dictionary<Guid, CdmCConfigurationStatusPoolings>();
                s_MasterStatusPooling = new Dictionary<Guid, bool>();

                // Identity of this client. It is a different Guid from the one passed to Register
                // at the end.
                s_guid = Guid.NewGuid();
                // Event dispatch state: a queue of events with their data and sender, a thread
                // whose body is SendEvent, and a handle to wake it. Nothing in this constructor
                // starts the thread.
                s_QueueEvent = new Queue<IEventWithDataAndSender>();
                s_ThreadEvent = new IPThread(SendEvent);
                s_ThreadEvent.Name = "StatusPollingClient - SendEvent";
                // Constructed with false, so the handle starts unsignaled and a wait on it blocks
                // until Set is called.
                s_ManualResetEventEvent = new ManualResetEvent(false);


                // Bookkeeping for registered instances: the instance list, a map from Guid to the
                // calling class name, and a count per string key.
                s_Instances = new List<ILogicStatusPollingClientInternal>();
                s_guidToCallingClass = new Dictionary<Guid, string>();
                s_InstanceLooker = new Dictionary<string, int>();

                // Info polling clients per machine. The XT map is keyed by uint and the CDM map by
                // int, so the two key types differ.
                s_XtInfoPolling = new Dictionary<uint, ILogicXtInfoPollingClient>();
                s_CdmInfoPolling = new Dictionary<int, CdmInfoPollingClient>();
               

                // The connection count starts at zero for a new client.
                s_intNbrConnection = 0;
              
           
                // Lock object kept as its own field rather than locking on a collection.
                s_GetSDTIDateObjLock = new object();
                // All three time code handles start unsignaled, so any wait blocks until the
                // matching response path calls Set.
                s_ManualResetEventTcIn = new ManualResetEvent(false);
                s_ManualResetEventTcToField = new ManualResetEvent(false);
                s_ManualResetEventFieldToTC = new ManualResetEvent(false);

            
                // The player on-air handle also starts unsignaled.
                s_ManualResetEventsPlayerOnAir = new ManualResetEvent(false);

                // Starts empty and is filled by InitManagedMachineList below.
                s_ManagedMachine = new List<uint>();

                // Two-level map: for each uint machine key, a byte per
                // LogicStatusPollingClientCommandType. Inner dictionaries are not created here.
                s_MasterAcceptMessage = new Dictionary<uint, Dictionary<LogicStatusPollingClientCommandType,byte>>();


                // Runs only after every collection above exists, including s_ManagedMachine.
                InitManagedMachineList();

                // Registers with a new Guid, not s_guid, so this registration and the client
                // identity are two separate values. Runs last, once all state is in place.
                Register(Guid.NewGuid(),true,false);            
            
            }
            catch (Exception e)
            {
                // Logged under s_LogType. The exception is not rethrown, so the caller gets no
                // sign that construction failed.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

        }
    }        
}
