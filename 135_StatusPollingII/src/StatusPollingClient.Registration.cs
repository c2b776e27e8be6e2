/*
 * Keeps the shared state of the status-polling client and lets each instance register which VTR
 * channels, CDM items and CydaRia items it follows. A static constructor builds the shared lists,
 * dictionaries, wait handles and the event thread once. The first instance constructor then stores
 * the CAVSP link, starts the event and date threads and hooks the notification callbacks, while
 * every instance adds its own XT, CDM and CydaRia configuration objects to the shared lists. The
 * Register and Unregister methods lock a shared list and change only the calling instance's entry.
 * VTR changes raise a registered-channels event when they succeed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using System.Collections.Generic;
using CAVSP;
using RenlaNix;
using CLog = Log.CLog;
using IpdDataObject;
using TorvoLinReturnCode;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using CIpRemoteCom;
using CIpRemoteDb;
using MonitoringManager;
using General = TorvoLinReturnCode.General;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace StatusPollingII
{
	public partial class StatusPollingClient: IMonitorable
	{	
		#region Event

		/// <summary>
		/// The public event forwards to the shared delegate m_DateChanged. Remove skips the call when no
		/// handler is attached.
		/// </summary>
		public static event DateChangedHandler DateChanged
		{
			// Adding needs no null check, because combining a null delegate with a handler gives
			// the handler itself.
			add
			{
				m_DateChanged += value;
			}
			remove
			{
				if (m_DateChanged != null)
				{
					m_DateChanged -= value;
				}
			}
		}

		/// <summary>
		/// Uses the same delegate as DateChanged, but the Synchronized attribute makes each static
		/// accessor lock on the type, so concurrent add and remove calls cannot lose a handler.
		/// </summary>
		private static event DateChangedHandler s_DateChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_DateChanged += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_DateChanged -= value;
			}

		}

		#endregion

		#region Global Attribut: Instancier une seule fois ! (Event, "Static", Const)

		/// <summary>
		/// Counts instances per caller key, where the key is the first two dotted segments of the
		/// first stack frame outside this class, as worked out in the instance constructor.
		/// </summary>
		static public Dictionary<string, int> InstanceLooker
		{
			get
			{
				return StatusPollingClient.s_InstanceLooker;
			}
		}		

		/// <summary>
		/// Shared list holding one XtCConfigurationStatusPoolings per instance; code that changes
		/// it locks on the list itself, as the VTR methods below do.
		/// </summary>
		static public ArrayListEx XtConfiguration
		{
			get
			{
				return s_XtConfiguration;
			}
		}

		#endregion

		#region Counter Attribut: Mettre à 0 par StatusPollingClient, mais le même pour chaque StatusPollingClient

		/// <summary>
		/// The counters are static, so every instance reads the same value; the static constructor
		/// sets them to zero and nothing in this file increments them.
		/// </summary>
		static public uint CounterReceivePlayer
		{
			get
			{
				return s_CounterReceivePlayer;
			}
		}

		static public uint CounterReceiveRecorder
		{
			get
			{
				return s_CounterReceiveRecorder;
			}
		}

		static public uint CounterReceiveConfig
		{
			get
			{
				return s_CounterReceiveConfig;
			}
		}

		static public uint CounterReceiveTcIn
		{
			get
			{
				return s_CounterReceiveTcIn;
			}
		}

		static public uint CounterReceiveIpDirectorZalneVels
		{
			get
			{
				return s_CounterReceiveIpDirectorZalneVels;
			}
		}

		static public uint CounterReceiveGpiIn
		{
			get
			{
				return s_CounterReceiveGpiIn;
			}
		}
		
		static public uint CounterReceiveGpiOut
		{
			get
			{
				return s_CounterReceiveGpiOut;
			}
		}
		
		static public uint CounterReceiveCapacity
		{
			get
			{
				return s_CounterReceiveCapacity;
			}
		}

		static public uint CounterReceiveTimeLine
		{
			get
			{
				return s_CounterReceiveTimeLine;
			}
		}

		static public uint CounterReceiveVtr
		{
			get
			{
				return s_CounterReceiveVtr;
			}
		}

		static public uint CounterReceiveCdm
		{
			get
			{
				return s_CounterReceiveCdm;
			}
		}

		static public uint CounterReceiveOC
		{
			get
			{
				return s_CounterReceiveOC;
			}
		}

		static public uint CounterReceiveXStream
		{
			get
			{
				return s_CounterReceiveXStream;
			}
		}

		static public uint CounterReceiveMulticamInformation
		{
			get
			{
				return s_CounterReceiveMulticamInformation;
			}
		}		
		#endregion

		#region BadLTCOnNetwork

		/// <summary>
		/// Starts false in the static constructor, and this file never sets it.
		/// </summary>
		static public bool BadLTCOnNetwork
		{
			get
			{
				return s_BadLTCOnNetwork;
			}
		}

		#endregion

		/// <summary>
		/// Runs once before the class is first used, so every instance shares these collections,
		/// wait handles and the event thread. The event thread is only created here, with a
		/// 10240-byte maximum stack, and the first instance constructor starts it. If anything in
		/// the try block throws, the exception is logged and any fields not yet assigned keep their
		/// default values.
		/// </summary>
		static StatusPollingClient()
		{
			s_LogType = (int)CLog.APPLICATIONS.E_StatusPolling;
			s_NetworkBySerialNum = new Dictionary<uint, string>();
			s_CalculateInfo = true;

			s_CounterReceivePlayer = 0;
			s_CounterReceiveRecorder = 0;
			s_CounterReceiveConfig = 0;
			s_CounterReceiveTcIn = 0;
			s_CounterReceiveTcInFromMaster = 0;
			s_CounterReceiveIpDirectorZalneVels = 0;
			s_CounterReceiveGpiIn = 0;
			s_CounterReceiveGpiOut = 0;
			s_CounterReceiveCapacity = 0;
			s_CounterReceiveTimeLine = 0;
			s_CounterReceiveVtr = 0;
			s_CounterReceiveCdm = 0;
			s_CounterReceiveOC = 0;
			s_CounterReceiveXStream = 0;
			s_CounterReceiveCdm2EncoderStatus = 0;
			s_CounterReceiveCdm2ServerStatus = 0;
			s_CounterReceiveOCRecStatus = 0;
			s_CounterReceiveMulticamInformation = 0;

			s_PlayerIndexIsPlayerOnAir = 0;
			s_ValueIsPlayerOnAir = false;
			s_TicketIsPlayerOnAir = 0;

			s_BadLTCOnNetwork = false;
			s_OldBadLTCOnNetwork = false;

			s_LastRespondGetMasterTCIn = DateTime.Now;
			s_MasterStatusPoolingActiated = false;
			s_LTCMachineID = 0;
			s_MasterStatusPollingSynchroDBServer = null;
			s_MasterStatusPoolingSendRequest = null;

			try
			{
				s_XtConfiguration = new ArrayListEx();
				s_CdmConfiguration = new ArrayListEx();
				s_OCConfiguration = new ArrayListEx();

				s_QueueEvent = new Queue<CStatusPollingEventData>();
				s_ThreadEvent = new Thread(new ThreadStart(SendEvent), 10240);
				s_ManualResetEventEvent = new ManualResetEvent(false);

				s_Instances = new List<StatusPollingClient>();
				s_InstanceLooker = new Dictionary<string, int>();
				s_XtInfoPolling = new Dictionary<uint, XtInfoPollingClient>();
				s_CdmInfoPolling = new Dictionary<int, CdmInfoPollingClient>();
				s_OCInfoPolling = new Dictionary<int, OCInfoPollingClient>();

				s_intNbrConnection = 0;

				s_GetSDTIDateObjLock = new object();

				s_ManualResetEventTcIn = new ManualResetEvent(false);
				s_ManualResetEventTcToField = new ManualResetEvent(false);
				s_ManualResetEventFieldToTC = new ManualResetEvent(false);
				s_ManualResetEventsPlayerOnAir = new ManualResetEvent(false);

				s_ManagedMachine = new List<uint>();
				s_MasterAcceptMessage = new Dictionary<uint, Dictionary<CommandType, byte>>();

				InitManagedMachineList();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType, ex);
			}
		}

		/// <summary>
		/// Non-master shortcut that chains to the full constructor with _MasterStatusPooling set to
		/// false.
		/// </summary>
		public StatusPollingClient(CAVSP.CAVSP _AVSP, bool _CalculateInfo) : this(_AVSP, _CalculateInfo, false)
		{}
		private string m_CallingClass = "";

		/// <summary>
		/// Each call counts as one connection, so the setup under s_intNbrConnection == 1 runs for
		/// the first instance only, and later instances reuse its CAVSP link and CalculateInfo
		/// setting. An exception is logged and leaves the instance partly set up.
		/// </summary>
		public StatusPollingClient(CAVSP.CAVSP _AVSP, bool _CalculateInfo, bool _MasterStatusPooling)
		{
			try
			{

				#region Master part

				// Stock of _MasterStatusPooling
				m_MasterStatusPooling = _MasterStatusPooling;

				// Once any master instance is built, the static flag stays true, and nothing in
				// this file clears it.
				if( m_MasterStatusPooling && !s_MasterStatusPoolingActiated )
				{
					s_MasterStatusPoolingActiated = true;
				}

				#endregion

				s_intNbrConnection++;
				s_Instances.Add(this);

				// Picks the first stack frame outside System.Environment and this class to key the
				// caller. Example: "   at MyApp.Forms.Main.Load()" loses its prefix, its second
				// dot is at index 11, and the key becomes "MyApp.Forms". A frame with fewer than
				// two dots makes Substring receive -1 and throw into the catch below.
				String[] ReturnStackTraceList = RenlaNix.CUtilities.CUtil.GetStackTraceList();
				for (int i = 0; i < ReturnStackTraceList.Length; i++)
				{
					if (!ReturnStackTraceList[i].Contains("System.Environment") &&
						!ReturnStackTraceList[i].Contains("StatusPollingII.StatusPollingClient")
						)
					{
						m_CallingClass = ReturnStackTraceList[i].Replace("   at ", "");
						m_CallingClass = m_CallingClass.Substring(0, m_CallingClass.IndexOf(".", m_CallingClass.IndexOf(".")+1));

						break;
					}
				}
				// A known caller key has its count raised by one, and a new key starts at 1.
				if (StatusPollingClient.s_InstanceLooker.ContainsKey(m_CallingClass))
				{
					Dictionary<string, int> i = StatusPollingClient.s_InstanceLooker;
					i[m_CallingClass] =  i[m_CallingClass] + 1;
				}
				else
				{
					StatusPollingClient.s_InstanceLooker.Add(m_CallingClass,1);
				}

				// Each instance keeps its own XT, CDM and CydaRia configuration objects. All of
				// them are added to the shared static lists, which the polling side walks through.
				m_MyXtConfigurationStatusPoolings = new XtCConfigurationStatusPoolings(s_XtInfoPolling, _CalculateInfo);

				// Each add takes that list's own lock, the same lock the matching Register and
				// Unregister methods take.
				lock (s_XtConfiguration)
				{
					s_XtConfiguration.Add(m_MyXtConfigurationStatusPoolings);
				}

				m_MyCdmConfigurationStatusPoolings = new CdmCConfigurationStatusPoolings(s_CdmInfoPolling);

				lock (s_CdmConfiguration)
				{
					s_CdmConfiguration.Add(m_MyCdmConfigurationStatusPoolings);
				}

				m_MyOCConfigurationStatusPoolings = new CydaRiaCConfigurationStatusPoolings(s_OCInfoPolling);
				lock(s_OCConfiguration)
				{
					s_OCConfiguration.Add(m_MyOCConfigurationStatusPoolings);
				}

				// Only the first instance does this, so the shared threads are started once and
				// each notification handler is attached once.
				if (s_intNbrConnection == 1)
				{

					s_AVSP = _AVSP;
					s_CalculateInfo = _CalculateInfo;

					s_ManualResetEventEvent.Reset();

					// Recreates the event thread if it is missing, for example when the static
					// constructor threw before assigning it.
					if (StatusPollingClient.s_ThreadEvent == null)
					{
						StatusPollingClient.s_ThreadEvent = new Thread(new ThreadStart(StatusPollingClient.SendEvent), 10240);
					}

					s_LTCCalculcated = new InfoRecorderCalculcated("LTC Calculated");

					s_LTC = new TimeCode();

					s_ThreadEvent.Start();

					#region New Callbacks For V4

					// Hooks the general data callback and one typed callback per notify command;
					// the asset and VTR notifications follow.
					CAVSP.IpClientGetDataNotify.Event_DataReceived += new EventHandler(Event_IpClientGetDataNotify);
					CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_CAPACITY_V1 += new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_CAPACITY_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CAPACITY_V1);
					CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 += new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1);
					CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1 += new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1);
					CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1 += new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1);
					CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1 += new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1);
					CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1 += new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1);
					CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1 += new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1);
					CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_INFO_REC_V1 += new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_INFO_REC_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_REC_V1);
					CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1 += new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1);
					CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1 += new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1);
					CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1 += new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1);
					CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_TC_IN_V1 += new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_TC_IN_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_TC_IN_V1);
					CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1 += new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1);

					CAVSP.IpClientAssetItemNotify.Event_DataReceived += new EventHandler(Event_IpClientAssetItemNotify);

					CAVSP.IpClientVtrNotify.Event_DataReceived += new EventHandler(Event_IpClientVtrGetDataNotify);
					CAVSP.IpClientVtrNotify.AcceptMsg_CMD_NOTIFY_INFO_V1 += new CAVSP.IpClientVtrNotify.Delegate_AcceptMsg_CMD_NOTIFY_INFO_V1(IpClientVtrNotify_AcceptMsg_CMD_NOTIFY_INFO_V1);
					#endregion

					// Starts the DoVerifyDate thread, also with a 10240-byte stack limit.
					s_VerifyDate = new Thread(new ThreadStart(DoVerifyDate), 10240);
					s_VerifyDate.Start();

					s_IpRemoteDB = new CIpRemoteDb.CIpRemoteDb("Status Polling",s_LogType);

					// A master instance also calls RegisterMe in the block below.
					MonitorManager.Instance.RegisterMe(this);
				}
				// Master-only setup, run for every master instance: a database synchro object, a
				// thread running DoSendMasterRequest, and a registration callback. Each master
				// instance assigns these static fields anew.
				if( m_MasterStatusPooling )
				{
					// Start monitoring manager
					MonitorManager.Instance.RegisterMe(this);

					// Create synchro to restore part of database
					s_MasterStatusPollingSynchroDBServer = new StatusPollingSynchroDBServer(s_AVSP,false,0,false);
					s_MasterStatusPoolingSendRequest = new Thread(new ThreadStart(DoSendMasterRequest), 10240);
					s_MasterStatusPoolingSendRequest.Start();

					// Function which detect if the remote station was crash
					CAVSP.IpClientRegistrationNotify.Event_DataReceived += new EventHandler(Event_IpClientRegistrationNotify);

				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType, ex);
			}
		}

		#region Methods

		#region Methode for VTR Channels

		/// <summary>
		/// Registers a VTR channel on a machine for this instance. Channel 0 skips the search and
		/// returns NOT_OK. A known machine registers the channel directly; otherwise AddMachine
		/// appends the machine and returns the index used to fetch the new entry. The lock is
		/// released before the event is raised, so handlers do not run under it.
		/// </summary>
		public TorvoLinReturnDefinition.TorvoLinCode RegisterVTRChannel(byte _vtrChannelNumber, uint _machineID)
		{
			try
			{
				int j, k;
                TorvoLinReturnDefinition.TorvoLinCode r_nRetCode = General.Default.NOT_OK;
                lock (s_XtConfiguration)
		        {
					int i = s_XtConfiguration.IndexOf(m_MyXtConfigurationStatusPoolings);
                    
                    if (_vtrChannelNumber > 0)
                    {
						bool addMachineFlag = true;

						m_MyXtConfigurationStatusPoolings = (XtCConfigurationStatusPoolings)s_XtConfiguration[i];
                        // Linear search by IdMachine, where the first match wins and stops the
                        // loop.
                        for (j = 0; j < m_MyXtConfigurationStatusPoolings.aMachine.Count; j++)
                        {   
							XtCConfigurationStatusPooling xtcsp = (XtCConfigurationStatusPooling)m_MyXtConfigurationStatusPoolings.aMachine[j];
							if (xtcsp.IdMachine == _machineID)
                            {
								r_nRetCode = xtcsp.RegisterVtrChannel(_vtrChannelNumber);
								addMachineFlag = false;
								break;
							}
						}

						if (addMachineFlag)
						{
							k = m_MyXtConfigurationStatusPoolings.AddMachine(_machineID);
							XtCConfigurationStatusPooling xtcsp = (XtCConfigurationStatusPooling)m_MyXtConfigurationStatusPoolings.aMachine[k];
							r_nRetCode = xtcsp.RegisterVtrChannel(_vtrChannelNumber);
						}
                    }
                }
		        // Only a successful registration notifies listeners, with the machine, the channel
		        // and channel type 2 in the payload.
		        if (r_nRetCode == General.Default.OK)
                {

					DragDropChannel sChannel = new DragDropChannel();

					sChannel.RoutageMachineNum = _machineID; 
					sChannel.ChannelNum = Convert.ToByte(_vtrChannelNumber);
					sChannel.ChannelType = 2;

					int iNone = (int)CEventData.ActionToObjectTypes.None;
					CEventData EventInfo = new CEventData(iNone, sChannel); 
					RaiseEvent_eRegisteredChannelsChanged(EventInfo);
				}

				return r_nRetCode;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType,ex);
				return General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Mirrors RegisterVTRChannel: channel 0 or an unknown machine returns NOT_OK. Once the
        /// machine is found, the instance's machine table is cleaned against the shared list
        /// whatever the channel result was. Only an OK result raises the change event.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode UnregisterVtrChannel(byte _vtrChannelNumber, uint _machineID)
		{
			try
			{
				int j;
                TorvoLinReturnDefinition.TorvoLinCode r_nRetCode = General.Default.NOT_OK;
				lock (s_XtConfiguration)
				{
					s_XtConfiguration.IndexOf(m_MyXtConfigurationStatusPoolings);
                    
                    if (_vtrChannelNumber > 0)
                    {
						bool machineFound = false; 
						for (j = 0; j < m_MyXtConfigurationStatusPoolings.aMachine.Count; j++)
                        {
							XtCConfigurationStatusPooling xtcsp = (XtCConfigurationStatusPooling)m_MyXtConfigurationStatusPoolings.aMachine[j];
							if (xtcsp.IdMachine == _machineID)
                            {
								r_nRetCode = xtcsp.UnregisterVtrChannel(_vtrChannelNumber);
								machineFound = true;
								break;
							}
						}
                        
						if (machineFound)
						{
							m_MyXtConfigurationStatusPoolings.CleanMachineTable(s_XtConfiguration);
						}                        
                    }
                }

				if (r_nRetCode == General.Default.OK)
				{
					DragDropChannel sChannel = new DragDropChannel();

					sChannel.RoutageMachineNum = _machineID; 
					sChannel.ChannelNum = Convert.ToByte(_vtrChannelNumber);
					sChannel.ChannelType = 2;

					int iNone = (int)CEventData.ActionToObjectTypes.None;
					CEventData EventInfo = new CEventData(iNone, sChannel); 
					RaiseEvent_eRegisteredChannelsChanged(EventInfo);
				}

				return r_nRetCode;
			}

			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType,ex);
				return General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Clears every channel of this instance on all of its machines. The table is cleaned even
		/// when nothing was removed, and the event carries no channel payload, unlike the
		/// per-channel methods.
		/// </summary>
		public TorvoLinReturnDefinition.TorvoLinCode UnregisterAllVtrChannel()
        {
			try
			{
				int j;
                TorvoLinReturnDefinition.TorvoLinCode r_nRetCode = General.Default.NOT_OK;

				lock (s_XtConfiguration)
				{
				s_XtConfiguration.IndexOf(m_MyXtConfigurationStatusPoolings);
				// 255 is passed to UnregisterVtrChannel for every machine. The returned code is
				// OK when at least one machine returned OK, and with no machines it stays NOT_OK
				// and no event is raised.
				bool bAnyOk = false;
				for (j = 0; j < m_MyXtConfigurationStatusPoolings.aMachine.Count; j++)
				{
					XtCConfigurationStatusPooling xtcsp = (XtCConfigurationStatusPooling)m_MyXtConfigurationStatusPoolings.aMachine[j];
					r_nRetCode = xtcsp.UnregisterVtrChannel(255);
					if (r_nRetCode == General.Default.OK)
						bAnyOk = true;
				}
				if (bAnyOk)
					r_nRetCode = General.Default.OK;

				m_MyXtConfigurationStatusPoolings.CleanMachineTable(s_XtConfiguration);
				}

				if (r_nRetCode == General.Default.OK)
				{
					RaiseEvent_eRegisteredChannelsChanged(new CEventData((int)CEventData.ActionToObjectTypes.None));
				}

				return r_nRetCode;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType, ex);
				return General.Default.NOT_OK;
			}
        }

        /// <summary>
        /// Tells whether this instance has the channel registered on the machine. Channel 0, an
        /// unknown machine or an exception gives false.
        /// </summary>
        public bool GetRegistrationVtrChannel(byte _vtrChannelNumber, uint _machineID)
        {
			try
			{
				int j;
				bool nRetCode = false;
				s_XtConfiguration.IndexOf(m_MyXtConfigurationStatusPoolings);

				if (_vtrChannelNumber > 0)
				{
					for (j = 0; j < m_MyXtConfigurationStatusPoolings.aMachine.Count; j++)
					{
						XtCConfigurationStatusPooling xtcsp = (XtCConfigurationStatusPooling)m_MyXtConfigurationStatusPoolings.aMachine[j];
						if (xtcsp.IdMachine == _machineID)
						{
							nRetCode = xtcsp.GetVtrChannel(_vtrChannelNumber);
							break;
						}
					}
				}
				return nRetCode;
			}
            
			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType, ex);
				return false;
			}
        }


		#endregion
		
		#region Methode for CDM

		/// <summary>
		/// Adds the source item to this instance's CDM entry; an exception is logged and turned
		/// into NOT_OK.
		/// </summary>
		public TorvoLinReturnDefinition.TorvoLinCode RegisterCdm(int sourceItem)
		{
			try
			{
				TorvoLinReturnDefinition.TorvoLinCode r_nRetCode = General.Default.NOT_OK;
				lock (s_XtConfiguration)
				{
					
					m_MyCdmConfigurationStatusPoolings.AddCdm(sourceItem);
				}

				return r_nRetCode;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType, ex);
				return General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Removes the source item from this instance's CDM entry. RemoveCdm also receives the
		/// shared CDM list, which stays locked during the call.
		/// </summary>
		public TorvoLinReturnDefinition.TorvoLinCode UnregisterCdm(int sourceItem)
		{
			try
			{
				TorvoLinReturnDefinition.TorvoLinCode r_nRetCode = General.Default.NOT_OK;				
				lock (s_CdmConfiguration)
				{
					m_MyCdmConfigurationStatusPoolings.RemoveCdm(s_CdmConfiguration, sourceItem);
				}

				return r_nRetCode;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType, ex);
				return General.Default.NOT_OK;
			}
		}
		#endregion

		#region Methode for cydaRia
		/// <summary>
		/// Adds a CydaRia source item for this instance. An exception is logged, and the method
		/// still returns nRetCode.
		/// </summary>
		public TorvoLinReturnDefinition.TorvoLinCode RegisterCydaRia(int sourceItemID)
		{
			TorvoLinReturnDefinition.TorvoLinCode nRetCode = General.Default.NOT_OK;

			try
			{
				lock (s_OCConfiguration)
				{
					// The shared CydaRia list is locked while this instance's entry is changed.
					m_MyOCConfigurationStatusPoolings.AddCydaRia(sourceItemID);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType, ex);
			}

			return nRetCode;
		}

		/// <summary>
		/// Removes a CydaRia item. As with CDM, the shared list is passed in and held locked during
		/// the call.
		/// </summary>
		public TorvoLinReturnDefinition.TorvoLinCode UnregisterCydaRia(int sourceItemID)
		{
			TorvoLinReturnDefinition.TorvoLinCode nRetCode = General.Default.NOT_OK;

			try
			{
				lock (s_OCConfiguration)
				{
					m_MyOCConfigurationStatusPoolings.RemoveCydaRia(s_OCConfiguration, sourceItemID);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType, ex);
			}

			return nRetCode;
		}
		#endregion

		#endregion
	}
}
