/*
 * Holds the shared state of a status polling client and exposes it as read-only properties and as
 * events that other code can subscribe to. The private fields fall into a few groups: counters of
 * received messages, registries of instances and of per-machine Xt and Cdm polling clients,
 * timecode requests (each with a ticket, a ManualResetEvent and a stored value), player on-air and
 * LTC state, and an event queue with its own thread and signal. The properties return the stored
 * fields or collections directly rather than copies. Each public event forwards subscriptions to
 * the eEvent member of a matching IPEvent backing field.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;




namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
  internal partial class StatusPollingClient: IInfraMonitorable, ILogicStatusPollingClientInternal, ILogicStatusPollingClient
  {
      #region Private members

      //The amount of different ILogicStatusPollingClient
      private Int32 s_intNbrConnection;


      //A list of all the different instances of the status polling client
      private List<ILogicStatusPollingClientInternal> s_Instances;
      /// <summary>
      /// Maps a string key to an Int32. The InstanceLooker property hands out this same dictionary,
      /// so any change made by a caller changes this state.
      /// </summary>
      private Dictionary<String, Int32> s_InstanceLooker;

      /// <summary>
      /// Per-machine Xt info polling clients, keyed by a uint.
      /// </summary>
      private Dictionary<uint, ILogicXtInfoPollingClient> s_XtInfoPolling;
      /// <summary>
      /// Per-machine Cdm polling clients. These are keyed by int, not uint like the Xt map, so a
      /// lookup must use an int key.
      /// </summary>
      private Dictionary<int, CdmInfoPollingClient> s_CdmInfoPolling;


      /// <summary>
      /// The explicit initializer on the next field sets the same value an int field gets by
      /// default, so the two counters start at 0 alike.
      /// </summary>
      private int s_CounterTimerReceiveXT;
      private int s_CounterTimerReceiveVtr = 0;


      // guid to store each instance
      private Guid s_guid;

      //ticket for the events
      private uint s_TicketTcIn;
      /// <summary>
      /// TcIn, TcToField and FieldToTC each have three fields of matching name: a uint ticket, a
      /// ManualResetEvent and a value field. A change to one group should keep its ticket, event
      /// and value in step.
      /// </summary>
      private uint s_TicketTcToField;
      private uint s_TicketFieldToTC;
      /// <summary>
      /// Maps a string key to a list of IDATC2Field entries, so one key can have several entries.
      /// </summary>
      private Dictionary<string, List<IDATC2Field>> s_Tc2FieldDictionary;

      /// <summary>
      /// A ManualResetEvent stays signaled until Reset is called, and it releases every waiting
      /// thread, not just one.
      /// </summary>
      private ManualResetEvent s_ManualResetEventTcIn;
      private ManualResetEvent s_ManualResetEventTcToField;
      private ManualResetEvent s_ManualResetEventFieldToTC;


      /// <summary>
      /// The TcIn value is stored as a TimeCode, while the TcToField value on the next group is a
      /// plain uint.
      /// </summary>
      private TimeCode s_ValueTcIn;
      private object s_GetSDTIDateObjLock;

      private uint s_ValueTcToField;


      /// <summary>
      /// The FieldToTC group has one ticket and one event but two TimeCode values, one marked Tod
      /// and one marked Usr.
      /// </summary>
      private TimeCode s_ValueFieldToTCTod;
      private TimeCode s_ValueFieldToTCUsr;

      //counter of all message receive 
      private UInt32 s_CounterReceivePlayer;
      /// <summary>
      /// Each counter is a UInt32. In the default unchecked context it wraps to 0 after 4294967295,
      /// so consumers reading the counters should allow for a drop back to 0.
      /// </summary>
      private UInt32 s_CounterReceiveRecorder;
      private UInt32 s_CounterReceiveConfig;
      /// <summary>
      /// The TcIn counter has a public getter. The counter from master on the next line, and the
      /// Cdm2 encoder and server counters below, have no getter in the Properties region.
      /// </summary>
      private UInt32 s_CounterReceiveTcIn;
      private UInt32 s_CounterReceiveTcInFromMaster;
      private UInt32 s_CounterReceiveIpDirectorZalneVels;
      private UInt32 s_CounterReceiveGpiIn;
      private UInt32 s_CounterReceiveGpiOut;
      private UInt32 s_CounterReceiveCapacity;
      private UInt32 s_CounterReceiveTimeLine;
      private UInt32 s_CounterReceiveVtr;
      private UInt32 s_CounterReceiveCdm;
      private UInt32 s_CounterReceiveXStream;
      private UInt32 s_CounterReceiveCdm2EncoderStatus;
      private UInt32 s_CounterReceiveCdm2ServerStatus;
      private UInt32 s_CounterReceiveMulticamInformation;


      // Player OnAir
      private byte s_PlayerIndexIsPlayerOnAir;
      /// <summary>
      /// The on-air query also follows the ticket, ManualResetEvent and value pattern, with a byte
      /// player index as its input.
      /// </summary>
      private bool s_ValueIsPlayerOnAir;
      private ManualResetEvent s_ManualResetEventsPlayerOnAir;
      private uint s_TicketIsPlayerOnAir;

      //LTC used by the station
      private ILogicInfoRecorderCalculcated s_LTCCalculcated;
      /// <summary>
      /// The LTC value is kept both as a calculated-recorder object and as a raw TimeCode.
      /// </summary>
      private TimeCode s_LTC;
      /// <summary>
      /// BadLTCOnNetwork returns this flag. The Old flag on the next line is not exposed by any
      /// property.
      /// </summary>
      private Boolean s_BadLTCOnNetwork;
      private Boolean s_OldBadLTCOnNetwork;



      /// <summary>
      /// Machine IDs held as uint, the same key type used by s_XtInfoPolling and by the outer key
      /// of s_MasterAcceptMessage.
      /// </summary>
      private List<uint> s_ManagedMachine;
      private Boolean s_MasterStatusPoolingActivated;
      /// <summary>
      /// A single machine ID of the same uint type as the entries in s_ManagedMachine.
      /// </summary>
      private uint s_LTCMachineID;

      /// <summary>
      /// Two-level map: machine ID to a table that gives a byte for each
      /// LogicStatusPollingClientCommandType. Reading a pair needs both keys present, because the
      /// indexer of Dictionary throws KeyNotFoundException for a missing key.
      /// </summary>
      private Dictionary<uint, Dictionary<LogicStatusPollingClientCommandType, byte>> s_MasterAcceptMessage;
      /// <summary>
      /// A worker of the IPThread type, kept separately from the date-verification thread and the
      /// event thread.
      /// </summary>
      private IPThread s_MasterStatusPoolingSendRequest;

      //thread that will verify the date
      private IPThread s_VerifyDate;

      //Cache of the portofolio
      //Because it does not change and would be potentially used very frequenly
      private ILogicStatusPollingSynchroDBServerStatic m_LogicStatusPollingSynchroDBServer;
    

      //internal, no need to be thread safe
      internal Dictionary<System.Guid, ILogicXtCConfigurationStatusPoolings> s_XtConfiguration;
      /// <summary>
      /// The Cdm configuration map stores the concrete CdmCConfigurationStatusPoolings type. The Xt
      /// map above stores an interface type, and both are keyed by Guid.
      /// </summary>
      internal Dictionary<System.Guid, CdmCConfigurationStatusPoolings> s_CdmConfiguration;

      //link between instance and which class is calling it
      private Dictionary<Guid, String> s_guidToCallingClass;

      /// <summary>
      /// Per-Guid boolean, keyed the same way as s_guidToCallingClass and the configuration maps.
      /// </summary>
      private Dictionary<System.Guid, bool> s_MasterStatusPooling;

      /// <summary>
      /// Queue&lt;T&gt; does no locking of its own, so if several threads enqueue and dequeue
      /// events they must synchronize access to it.
      /// </summary>
      internal Queue<IEventWithDataAndSender> s_QueueEvent;
      /// <summary>
      /// The thread and the ManualResetEvent below are internal, like the queue, so other parts of
      /// the partial class can use all three together.
      /// </summary>
      internal IPThread s_ThreadEvent;
      internal ManualResetEvent s_ManualResetEventEvent;


      #endregion

      #region Properties

      /// <summary>
      /// Returns the live dictionary, not a copy. Enumerating it while another thread adds or
      /// removes keys can throw InvalidOperationException.
      /// </summary>
      public Dictionary<string, int> InstanceLooker
      {
          get { return s_InstanceLooker; }
      }

     

      /// <summary>
      /// Reports only the current flag, not s_OldBadLTCOnNetwork.
      /// </summary>
      public bool BadLTCOnNetwork
      {
          get { return s_BadLTCOnNetwork; }
      }

      /// <summary>
      /// Dictionary.Values is a live view of the map. It reflects later additions and removals, and
      /// it throws if the map changes while the view is being enumerated.
      /// </summary>
      public ICollection<ILogicXtCConfigurationStatusPoolings> XtConfiguration
      {
          get
          {
              return s_XtConfiguration.Values;
          }
      }

      /// <summary>
      /// Each counter getter returns the field's value at the time of the call. A caller that wants
      /// a rate must sample twice and subtract, allowing for wraparound; for example, 4294967290
      /// then 5 means 11 messages.
      /// </summary>
      public UInt32 CounterReceivePlayer
      {
          get { return s_CounterReceivePlayer; }
      }

      public UInt32 CounterReceiveRecorder
      {
          get { return s_CounterReceiveRecorder; }
      }

      public UInt32 CounterReceiveConfig
      {
          get { return s_CounterReceiveConfig; }
      }

      public UInt32 CounterReceiveTcIn
      {
          get { return s_CounterReceiveTcIn; }
      }

      /// <summary>
      /// The getter exposes the same counter name as its field, with no mapping or scaling.
      /// </summary>
      public UInt32 CounterReceiveIpDirectorZalneVels
      {
          get { return s_CounterReceiveIpDirectorZalneVels; }
      }

      public UInt32 CounterReceiveGpiIn
      {
          get { return s_CounterReceiveGpiIn; }
      }

      public UInt32 CounterReceiveGpiOut
      {
          get { return s_CounterReceiveGpiOut; }
      }

      public UInt32 CounterReceiveCapacity
      {
          get { return s_CounterReceiveCapacity; }
      }

      public UInt32 CounterReceiveTimeLine
      {
          get { return s_CounterReceiveTimeLine; }
      }

      public UInt32 CounterReceiveVtr
      {
          get { return s_CounterReceiveVtr; }
      }

      public UInt32 CounterReceiveCdm
      {
          get { return s_CounterReceiveCdm; }
      }

      public UInt32 CounterReceiveXStream
      {
          get { return s_CounterReceiveXStream; }
      }

      /// <summary>
      /// This is the last counter with a getter. The Cdm2 and from-master counters can only be read
      /// from within the class.
      /// </summary>
      public UInt32 CounterReceiveMulticamInformation
      {
          get { return s_CounterReceiveMulticamInformation; }
      }


      #endregion

      #region public events

      /// <summary>
      /// Unlike the other events, this one types the sender as ILogicStatusPollingClient and
      /// carries a TimeCode. Remove tolerates a null s_DateChanged, but add dereferences it
      /// directly, so s_DateChanged must exist before anyone subscribes.
      /// </summary>
      public event IPEvent<ILogicStatusPollingClient, TimeCode>.IPEventEventHandler DateChanged
      {
          add { s_DateChanged.eEvent += value; }
          remove
          {
              if (s_DateChanged != null)
                  s_DateChanged.eEvent -= value;
          }
      }

      /// <summary>
      /// Like every event below, add and remove forward straight to the backing IPEvent's eEvent.
      /// Any behavior on duplicate or missing handlers is whatever eEvent's own add and remove do.
      /// </summary>
      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<IDAIDLSMEx>>.IPEventEventHandler ePlayerPropertyChanged_IDClip
      {
          add { m_playerPropertyChanged_IDClip.eEvent += value; }
          remove { m_playerPropertyChanged_IDClip.eEvent -= value; }
      }

      /// <summary>
      /// The on-air change carries an ILogicEventChannel, not a channel-value payload.
      /// </summary>
      public event IPEvent<ILogicStatusPollingClientInternal, ILogicEventChannel>.IPEventEventHandler ePlayerPropertyChanged_OnAirChanged
      {
          add { m_playerPropertyChanged_OnAirChanged.eEvent += value; }
          remove { m_playerPropertyChanged_OnAirChanged.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<int>>.IPEventEventHandler ePlayerPropertyChanged_numPLst
      {
          add { m_playerPropertyChanged_numPLst.eEvent += value; }
          remove { m_playerPropertyChanged_numPLst.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>>.IPEventEventHandler ePlayerPropertyChanged_idElem
      {
          add { m_playerPropertyChanged_idElem.eEvent += value; }
          remove { m_playerPropertyChanged_idElem.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>>.IPEventEventHandler ePlayerPropertyChanged_idElemAudio
      {
          add { m_playerPropertyChanged_idElemAudio.eEvent += value; }
          remove { m_playerPropertyChanged_idElemAudio.eEvent -= value; }
      }


      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>>.IPEventEventHandler ePlayerPropertyChanged_idElemPrev
      {
          add { m_playerPropertyChanged_idElemPrev.eEvent += value; }
          remove { m_playerPropertyChanged_idElemPrev.eEvent -= value; }
      }

      /// <summary>
      /// The user-set In and Out events come in two forms: this one carries TimeCode event data,
      /// and the Field variants below carry a uint channel value.
      /// </summary>
      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingTimeCodeEventData>.IPEventEventHandler ePlayerPropertyChanged_InSetByUser
      {
          add { m_playerPropertyChanged_InSetByUser.eEvent += value; }
          remove { m_playerPropertyChanged_InSetByUser.eEvent -= value; }
      }


      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingTimeCodeEventData>.IPEventEventHandler ePlayerPropertyChanged_OutSetByUser
      {
          add { m_playerPropertyChanged_OutSetByUser.eEvent += value; }
          remove { m_playerPropertyChanged_OutSetByUser.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>>.IPEventEventHandler ePlayerPropertyChanged_InSetByUserField
      {
          add { m_playerPropertyChanged_InSetByUserField.eEvent += value; }
          remove { m_playerPropertyChanged_InSetByUserField.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<uint>>.IPEventEventHandler ePlayerPropertyChanged_OutSetByUserField
      {
          add { m_playerPropertyChanged_OutSetByUserField.eEvent += value; }
          remove { m_playerPropertyChanged_OutSetByUserField.eEvent -= value; }
      }

      /// <summary>
      /// The roll mode and element number events share ILogicStatusPollingRollEventData. The
      /// playlist-number events further down use the separate playlist payload type.
      /// </summary>
      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollEventData>.IPEventEventHandler ePlayerPropertyChanged_RollModePlayingChanged
      {
          add { m_playerPropertyChanged_RollModePlayingChanged.eEvent += value; }
          remove { m_playerPropertyChanged_RollModePlayingChanged.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollEventData>.IPEventEventHandler ePlayerPropertyChanged_RollElemPlNumChanged
      {
          add { m_playerPropertyChanged_RollElemPlNumChanged.eEvent += value; }
          remove { m_playerPropertyChanged_RollElemPlNumChanged.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollPlayListEventData>.IPEventEventHandler ePlayerPropertyChanged_RollPaylistNumChanged
      {
          add { m_playerPropertyChanged_RollPaylistNumChanged.eEvent += value; }
          remove { m_playerPropertyChanged_RollPaylistNumChanged.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRollPlayListEventData>.IPEventEventHandler ePlayerPropertyChanged_RollNextElemPlNumChanged
      {
          add { m_playerPropertyChanged_RollNextElemPlNumChanged.eEvent += value; }
          remove { m_playerPropertyChanged_RollNextElemPlNumChanged.eEvent -= value; }
      }

      /// <summary>
      /// The recorder status event carries its own payload type, separate from the generic
      /// channel-value data.
      /// </summary>
      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingRecorderPropertyChangedStatusEventData>.IPEventEventHandler eRecorderPropertyChanged_Status
      {
          add { m_recorderPropertyChanged_Status.eEvent += value; }
          remove { m_recorderPropertyChanged_Status.eEvent -= value; }
      }

      /// <summary>
      /// The two config events carry Empty, so a handler learns only that a change happened, not
      /// its new value.
      /// </summary>
      public event IPEvent<ILogicStatusPollingClientInternal, Empty>.IPEventEventHandler eConfigPropertyChanged_CtrlPlay
      {
          add { m_configPropertyChanged_CtrlPlay.eEvent += value; }
          remove { m_configPropertyChanged_CtrlPlay.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, Empty>.IPEventEventHandler eConfigPropertyChanged_CtrlRec
      {
          add { m_configPropertyChanged_CtrlRec.eEvent += value; }
          remove { m_configPropertyChanged_CtrlRec.eEvent -= value; }
      }

      /// <summary>
      /// These events use machine-destination payloads, with the value type set by the type
      /// argument: int for the locked user ID, uint for the user number and return TC, Boolean for
      /// the flags, Byte for the roll group and player number.
      /// </summary>
      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>>.IPEventEventHandler eIpDirectorZalneVelChanged_LockUserID
      {
          add { m_ipDirectorZalneVelChanged_LockUserID.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_LockUserID.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<uint>>.IPEventEventHandler eIpDirectorZalneVelChanged_NumUser
      {
          add { m_ipDirectorZalneVelChanged_NumUser.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_NumUser.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<IDAIDLSMEx>>.IPEventEventHandler eIpDirectorZalneVelChanged_DefaultTrain
      {
          add { m_ipDirectorZalneVelChanged_DefaultTrain.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_DefaultTrain.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<IDAIDLSMEx>>.IPEventEventHandler eIpDirectorZalneVelChanged_ReturnTrain
      {
          add { m_ipDirectorZalneVelChanged_ReturnTrain.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_ReturnTrain.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<uint>>.IPEventEventHandler eIpDirectorZalneVelChanged_ReturnTC
      {
          add { m_ipDirectorZalneVelChanged_ReturnTC.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_ReturnTC.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<Boolean>>.IPEventEventHandler eIpDirectorZalneVelChanged_Lock
      {
          add { m_ipDirectorZalneVelChanged_Lock.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_Lock.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<Boolean>>.IPEventEventHandler eIpDirectorZalneVelChanged_OnAir
      {
          add { m_ipDirectorZalneVelChanged_OnAir.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_OnAir.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<Boolean>>.IPEventEventHandler eIpDirectorZalneVelChanged_IsPGM
      {
          add { m_ipDirectorZalneVelChanged_IsPGM.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_IsPGM.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<Boolean>>.IPEventEventHandler eIpDirectorZalneVelChanged_IsPRV
      {
          add { m_ipDirectorZalneVelChanged_IsPRV.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_IsPRV.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<Boolean>>.IPEventEventHandler eIpDirectorZalneVelChanged_IsMixOnOneChannel
      {
          add { m_ipDirectorZalneVelChanged_IsMixOnOneChannel.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_IsMixOnOneChannel.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<Boolean>>.IPEventEventHandler eIpDirectorZalneVelChanged_lockTimeline
      {
          add { m_ipDirectorZalneVelChanged_lockTimeline.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_lockTimeline.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<Byte>>.IPEventEventHandler eIpDirectorZalneVelChanged_RollGroup
      {
          add { m_ipDirectorZalneVelChanged_RollGroup.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_RollGroup.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<Byte>>.IPEventEventHandler eIpDirectorZalneVelChanged_RollPlayerNum
      {
          add { m_ipDirectorZalneVelChanged_RollPlayerNum.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_RollPlayerNum.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>>.IPEventEventHandler eIpDirectorZalneVelChanged_RollPaylistNum
      {
          add { m_ipDirectorZalneVelChanged_RollPaylistNum.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_RollPaylistNum.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>>.IPEventEventHandler eIpDirectorZalneVelChanged_RollElemPlNum
      {
          add { m_ipDirectorZalneVelChanged_RollElemPlNum.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_RollElemPlNum.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueMachineDestEventData<int>>.IPEventEventHandler eIpDirectorZalneVelChanged_RollNextElemPlNum
      {
          add { m_ipDirectorZalneVelChanged_RollNextElemPlNum.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_RollNextElemPlNum.eEvent -= value; }
      }

      /// <summary>
      /// The roll-mode-is-playing change has a dedicated payload type, unlike the neighboring
      /// machine-destination events.
      /// </summary>
      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelChangedRollModeIsPlayingEventData>.IPEventEventHandler eIpDirectorZalneVelChanged_RollModeIsPlaying
      {
          add { m_ipDirectorZalneVelChanged_RollModeIsPlaying.eEvent += value; }
          remove { m_ipDirectorZalneVelChanged_RollModeIsPlaying.eEvent -= value; }
      }


      /// <summary>
      /// The VTR lock event carries an int channel value, and the connection event below carries an
      /// ILogicEventChannel.
      /// </summary>
      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<int>>.IPEventEventHandler eVtrPropertyChanged_LockedUserID
      {
          add { m_vtrPropertyChanged_LockedUserID.eEvent += value; }
          remove { m_vtrPropertyChanged_LockedUserID.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicEventChannel>.IPEventEventHandler eVtrPropertyChanged_Connected
      {
          add { m_vtrPropertyChanged_Connected.eEvent += value; }
          remove { m_vtrPropertyChanged_Connected.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<IDAIDLSMEx>>.IPEventEventHandler ePlayerPropertyChanged_IDNextClip
      {
          add { m_playerPropertyChanged_IDNextClip.eEvent += value; }
          remove { m_playerPropertyChanged_IDNextClip.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingChannelValueEventData<int>>.IPEventEventHandler ePlayerPropertyChanged_ForceMode
      {
          add { m_playerPropertyChanged_ForceMode.eEvent += value; }
          remove { m_playerPropertyChanged_ForceMode.eEvent -= value; }
      }

      /// <summary>
      /// Signals a change in registered channels through an ILogicEventChannel payload.
      /// </summary>
      public event IPEvent<ILogicStatusPollingClientInternal, ILogicEventChannel>.IPEventEventHandler eRegisteredChannelsChanged
      {
          add { m_eRegisteredChannelsChanged.eEvent += value; }
          remove { m_eRegisteredChannelsChanged.eEvent -= value; }
      }

      /// <summary>
      /// The Cdm2 encoder and server events carry ILogicStatusPollingValueEventData, which has no
      /// channel or machine-destination form.
      /// </summary>
      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueEventData<DACdm2EncStatus>>.IPEventEventHandler eCdm2EncoderPropertyChanged_EncStatus
      {
          add { m_Cdm2EncoderPropertyChanged_EncStatus.eEvent += value; }
          remove { m_Cdm2EncoderPropertyChanged_EncStatus.eEvent -= value; }
      }

      public event IPEvent<ILogicStatusPollingClientInternal, ILogicStatusPollingValueEventData<DACdm2SrvStatus>>.IPEventEventHandler eCdm2ServerPropertyChanged_SrvStatus
      {
          add { m_Cdm2ServerPropertyChanged_SrvStatus.eEvent += value; }
          remove { m_Cdm2ServerPropertyChanged_SrvStatus.eEvent -= value; }
      }

      /// <summary>
      /// The multicam warning event passes a bare UInt32 as its data instead of a wrapped
      /// event-data object.
      /// </summary>
      public event IPEvent<ILogicStatusPollingClientInternal, UInt32>.IPEventEventHandler eMulticamWarningValueChanged
      {
          add { m_MulticamWarningValueChanged.eEvent += value; }
          remove { m_MulticamWarningValueChanged.eEvent -= value; }
      }



      #endregion
  }
}
