/*
 * Polls a set of registered machines for status and republishes their answers. Each DoSendRequest
 * call takes a snapshot of the machines, advances per-command cycle counters and sends every query
 * that is due, unless an earlier one is still unanswered. The handlers wired to the CAVSP response
 * events clear the matching in-flight flag, cache what later steps need and rebroadcast the data
 * through m_Avsp.IpClientGetDataNotify. Player answers also raise property-change events and, when
 * enabled, queue live-bit records that a worker thread writes as one XML file per channel. A
 * second worker copies cached recorder timecodes into the AssetItem and Asset tables every 30
 * seconds, while diagnostic answers feed performance counters and raise errors on rising flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CAVSP;
using RenlaNix;
using CIpDbParamManager;
using CIpRemoteDb;
using IpdDataObject;
using CLog = Log.CLog;
using MonitoringManager;
using ErrorManager;
using PerformanceCounter = System.Diagnostics.PerformanceCounter;

namespace StatusPollingII
{
	/// <summary>
	/// Implements IMonitorable and registers itself with MonitorManager in the constructor, so
	/// GetData and GetName are called from outside; Dispose undoes the registration, the five event
	/// subscriptions and both worker threads.
	/// </summary>
	public class StatusPollingSynchroDBServer
		: IMonitorable
	{
		/// <summary>
		/// Player mode computed by getStatus from an InfoPlayer; the live-bit logic is the main
		/// consumer, and IDLE also triggers the in-place reset of playlist fields in
		/// Event_MulticamPlayRespond.
		/// </summary>
		public enum enumDiffModePlayer : int
		{
			NONE = 0x00,
			CLIP_DIFF = 0x01,
			CLIP_EDIT = 0x02,

            PLST_DIFF = 0x03,
			PLST_EDIT = 0x04,
			
			TL_DIFF = 0x05,
			TL_EDIT = 0x06,
			IDLE	= 0x07,
		}

		/// <summary>
		/// Record built by Event_MulticamPlayRespond and written by SaveLiveBit; strings start
		/// empty so values the database does not supply end up as empty XML elements. clipUmID
		/// receives the ClipLouthID found by GetPlaylistItemInformation and is the key that
		/// GetClipInformation queries.
		/// </summary>
		private class LiveBitInfo
		{
			public string channelName = "";
			public string OnAirDate = "";
			public string plVarID = "";
			public string plUmID = "";
			public string plName = "";
			public string clipUmID = "";
			public string clipVarID = "";
			public string clipName = "";
			public string clipLsmID = "";
			public string playlistStatus = "";
			public short clipPosition = 0;
			public short clipSpeedN = 0;
			public short clipSpeedD = 0;
			public short ipdPosition = 0;
			
			public LiveBitInfo ()
			{
			}
		}

		/// <summary>
		/// Number of due cycles a query may stay unanswered before DoSendRequest forgets its
		/// in-flight flag and sends it again; the trace at the TcIn block shows the timing.
		/// </summary>
		private static readonly byte NBMAXCOMMANDNOTTOSEND = (byte) 8;

		/// <summary>
		/// Category name used both when the category is created and when each counter is rebound
		/// before a write; the counter name strings below must stay identical in the
		/// CounterCreationData built by the constructor and in the CounterName set in
		/// Event_MulticamSystemRespond, otherwise the counter cannot be found in the recreated
		/// category and the write throws, which is only logged.
		/// </summary>
		protected static string PERF_CATEGORY_NAME = "Multicam Information";
		protected static string PERF_CATEGORY_HELP = "Multicam Information";

		protected static string PERF_COUNTER_NB_IRQ                              = "Durée de la mesure (en IRQ)"; 
		protected static string PERF_COUNTER_BG_TASK_SPEED                       = "Vitesse moyenne de la BgTask sur toute la durée";
		protected static string PERF_COUNTER_BG_TASK_PER_100_IT                  = "Vitesse moyenne de la BgTask sur les 100 dernières";
		protected static string PERF_COUNTER_DIV_2_MCODE                         = "Divergence d’IRQ entre le Multicam et le µCode";
		protected static string PERF_COUNTER_EXCESS_IRQ                          = "Nombre de fois où le Multicam est sorti des interruptions";
		protected static string PERF_COUNTER_SDTI_CMD_TIME_OUT                   = "Nombre de time out SDTI (messages de commandes)";
		protected static string PERF_COUNTER_SDTI_BDC_TIME_OUT                   = "Nombre de time out SDTI (messages broadcast)";
		protected static string PERF_COUNTER_SDTI_LIGHT                          = "Pourcentage de charge SDTI légère";
		protected static string PERF_COUNTER_START_IT_TASK_SEND_COMMAND_AVERAGE  = "Début de l’ItTask SendCommand (moyenne)";
		protected static string PERF_COUNTER_START_IT_TASK_SEND_COMMAND_WORST    = "Début de l’ItTask SendCommand (pire)";
		protected static string PERF_COUNTER_START_IT_TASK_SEND_COMMAND_DELTA_AVERAGE = "Début de l’ItTask SendCommand (delta moyen)";
		protected static string PERF_COUNTER_START_IT_TASK_SEND_COMMAND_DELTA_WORST   = "Début de l’ItTask SendCommand (delta pire)";
		protected static string PERF_COUNTER_END_IT_TASK_CONTROL_MANAGER_AVERAGE = "Fin de l’ItTask du ControlManager (moyenne)";
		protected static string PERF_COUNTER_END_IT_TASK_CONTROL_MANAGER_WORST   = "Fin de l’ItTask ControlManager (pire)";
		protected static string PERF_COUNTER_END_IT_TASK_CONTROL_MANAGER_DELTA_AVERAGE = "Fin de l’ItTask ControlManager (delta moyen)";
		protected static string PERF_COUNTER_END_IT_TASK_CONTROL_MANAGER_DELTA_WORST   = "Fin  de l’ItTask du ControlManager (delta pire)";
		protected static string PERF_COUNTER_END_IT_TASK_SEND_COMMAND_AVERAGE    = "Fin de l’ItTask SendCommand (moyenne)";
		protected static string PERF_COUNTER_END_IT_TASK_SEND_COMMAND_WORST      = "Fin de l’ItTask SendCommand (pire)";
		protected static string PERF_COUNTER_END_IT_TASK_SEND_COMMAND_DELTA_AVERAGE   = "Fin de l’ItTask SendCommand (delta moyen)";
		protected static string PERF_COUNTER_END_IT_TASK_SEND_COMMAND_DELTA_WORST     = "Fin de l’ItTask SendCommand (delta pire)";

		/// <summary>
		/// Raised from Event_MulticamPlayRespond when a player's playlist number, current element
		/// or previous element changes; the argument is a CEventData whose object[3] holds a
		/// DragDropChannel (machine, 1-based channel, type 0x01), the old value and the new value.
		/// The events are static, so subscribers receive changes from every instance.
		/// </summary>
		public static event EventHandler playerPropertyChanged_numPLst;
		public static event EventHandler playerPropertyChanged_IdElem;
		public static event EventHandler playerPropertyChanged_IdElemPrv;

		/// <summary>
		/// Log type passed to every CLog call made by this class.
		/// </summary>
		private int m_LogType = 31;

		private static readonly byte[] MaskDataContinousPlayer = new byte[] 
			{0xFF, 
			 0xFF, 
			 0xFF, 
			 0xFF, 
			 0x7F, 
			 0xDD, 
			 0x40, 
			 0x7F};
		/// <summary>
		/// Passed unchanged as the data mask of every GetInfoRec request.
		/// </summary>
		private static readonly byte MaskDataContinousRecorder = 0xFF;
		/// <summary>
		/// Passed unchanged as the mask of every GetMulticamConfig request.
		/// </summary>
		private static readonly short MaskConfig = 8177;

		/// <summary>
		/// Nom de la categorie pour MI 
		/// </summary>
		protected static string PERF_COUNTER_MI_CATEGORY_NAME = "Multicam Information";
		/// <summary>
		/// Aide pour la categorie MI 
		/// </summary>
		protected static string PERF_COUNTER_MI_CATEGORY_HELP = "Multicam Information";
		/// <summary>
		/// Stocke le pourcentage d'utilisation des temps BGTask/Itask ou 0 si non disponible 
		/// </summary>
		protected static string PERF_COUNTER_MI_RATIOGBTASKITTASK_NAME = "BG Task / IT Task";

		#region Options
		/// <summary>
		/// These options are static, so the values given to the most recent constructor apply to
		/// every instance; m_EnableMulticamDebugInfo gates the diagnostic query and
		/// m_BroadcastMessage gates the error raising on diagnostic answers.
		/// </summary>
		private static bool m_EnableMulticamDebugInfo = false;
		private static int m_PoolingCounter = 40;
		private static bool m_BroadcastMessage = false;
		#endregion

		#region Members
		/// <summary>
		/// Registered machines with their per-command in-flight flags, skip counts and previous
		/// values; shared by DoSendRequest, the response handlers, the recorder thread and GetData.
		/// The handlers find entries with BinarySearch, which only works on the order DoSendRequest
		/// gives the list when it sorts it.
		/// </summary>
		private List<MachineToPool> m_ListMachineToPool;
		private CAVSP.CAVSP m_Avsp;
		private Thread m_ThreadLiveBit;
		/// <summary>
		/// Signals DoWriteLiveBit that the queue has records; EnqueueLiveBit sets it and the writer
		/// resets it before draining.
		/// </summary>
		private ManualResetEvent m_ManualResetEventLiveBit;
		private Thread m_ThreadModifyTrainBorneInDB;
		/// <summary>
		/// Latest timecode from a TcIn answer (system command 0x5); static, so the on-air date of
		/// every live bit comes from whichever machine answered last.
		/// </summary>
		private static TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode s_LTC;

		/// <summary>
		/// Incremented each time the matching query is sent; GetData shows them beside the receive
		/// counters. As uint they wrap to 0 after 4294967295.
		/// </summary>
		private uint m_CounterSendPlayer;
		private uint m_CounterSendRecorder;
		private uint m_CounterSendConfig;
		private uint m_CounterSendTcIn;
		private uint m_CounterSendIpDirectorZalneVels;
		private uint m_CounterSendGpiIn;
		private uint m_CounterSendGpiOut;
		private uint m_CounterSendCapacity;
		private uint m_CounterSendTimeLine;
		private uint m_CounterSendMulticamInformation;

		/// <summary>
		/// Incremented by the response handlers; most count an answer even when the machine is not
		/// in the list, while the player count only grows for registered machines.
		/// </summary>
		private uint m_CounterReceivePlayer;
		private uint m_CounterReceiveRecorder;
		private uint m_CounterReceiveConfig;
		private uint m_CounterReceiveTcIn;
		private uint m_CounterReceiveIpDirectorZalneVels;
		private uint m_CounterReceiveGpiIn;
		private uint m_CounterReceiveGpiOut;
		private uint m_CounterReceiveCapacity;
		private uint m_CounterReceiveTimeLine;
		private uint m_CounterReceiveMulticamInformation;

		/// <summary>
		/// Polling periods, in DoSendRequest calls, for machines in normal mode; read once from the
		/// database parameters in the constructor, so a later parameter change needs a new
		/// instance.
		/// </summary>
		private byte m_MultiplicatorConfig;
		private byte m_MultiplicatorRec;
		private byte m_MultiplicatorPlay;
		private byte m_MultiplicatorCapacity;
		private byte m_MultiplicatorTimeLine;
		private byte m_MultiplicatorTcIn;
		private byte m_MultiplicatorIpDirectorZalneVels;
		private byte m_MultiplicatorGpiIn;
		private byte m_MultiplicatorGpiOut;
		private byte m_MultiplicatorMulticamInformation;

		/// <summary>
		/// Cycle counters advanced on every DoSendRequest call; a query is due for normal-mode
		/// machines when its counter is 0. m_CounterIsAlive cycles 0..8 and does not depend on any
		/// multiplicator.
		/// </summary>
		private byte m_CounterConfig;
		private byte m_CounterIsAlive;
		private byte m_CounterRec;
		private byte m_CounterPlay;
		private byte m_CounterCapacity;
		private byte m_CounterTimeLine;
		private byte m_CounterTcIn;
		private byte m_CounterIpDirectorZalneVels;
		private byte m_CounterGpiIn;
		private byte m_CounterGpiOut;
		private byte m_CounterMulticamInformation;

		/// <summary>
		/// Same role for machines in light mode, but with the fixed periods coded in DoSendRequest.
		/// </summary>
		private byte m_CounterLightConfig;
		private byte m_CounterLightRec;
		private byte m_CounterLightPlay;
		private byte m_CounterLightCapacity;
		private byte m_CounterLightTimeLine;
		private byte m_CounterLightTcIn;
		private byte m_CounterLightIpDirectorZalneVels;
		private byte m_CounterLightGpiIn;
		private byte m_CounterLightGpiOut;
		private byte m_CounterLightMulticamInformation;

		/// <summary>
		/// Number of DoSendRequest calls, shown as Thread Status by GetData; being an int it goes
		/// negative after int.MaxValue calls.
		/// </summary>
		private int m_CounterThread;

		/// <summary>
		/// Snapshot of the machines to query, rebuilt at the start of each DoSendRequest; machines
		/// whose player and recorder masks are both zero are left out and receive nothing, not even
		/// the is-alive broadcast.
		/// </summary>
		private ArrayList m_CommandToSend;

		/// <summary>
		/// Live-bit records handed from the player handler to DoWriteLiveBit; Enqueue and Dequeue
		/// both run under a lock on this queue.
		/// </summary>
		private Queue<LiveBitInfo> m_LiveBitInfosToWrite = new Queue<LiveBitInfo>();
		private string m_PerformanceCounterPath = "\\\\127.0.0.1\\";
		#endregion

		#region Constructors / Destructors
		/// <summary>
		/// Order matters: both worker threads start first, then the response handlers are
		/// subscribed, the performance category is recreated, the instance registers for monitoring
		/// and finally the multiplicators are read. An exception stops the remaining steps and is
		/// only logged; multiplicators left at 0 make every query due on every call, because the
		/// counter comparisons below test against -1.
		/// </summary>
		public StatusPollingSynchroDBServer(CAVSP.CAVSP _Avsp, bool _EnableMulticamDebugInfo, int _PoolingCounter, bool _BroadcastMessage)
		{
			try
			{
				m_Avsp = _Avsp;

				#region Options
				m_EnableMulticamDebugInfo = _EnableMulticamDebugInfo;
				m_PoolingCounter = _PoolingCounter;
				m_BroadcastMessage = _BroadcastMessage;
				#endregion

				m_CommandToSend = new ArrayList();
				m_ListMachineToPool = new List<MachineToPool>();

				// Created signalled so the writer's first wait returns at once; 10240 is the
				// maximum stack size given to each thread.
				m_ManualResetEventLiveBit = new ManualResetEvent(true);
				m_ThreadLiveBit = new Thread(DoWriteLiveBit, 10240);
				m_ThreadLiveBit.Start();

				// Starts while m_ListMachineToPool is still empty; the loop simply finds nothing
				// until machines are added and recorder answers are cached.
				m_ThreadModifyTrainBorneInDB = new Thread(DoModifyTrainBorneInDB, 10240);
				m_ThreadModifyTrainBorneInDB.Start();

				// These are static events on CAVSP types, so every instance adds its own handlers
				// and Dispose has to remove them.
				CAVSP.MulticamPlayRespond.Event_DataReceived += new System.EventHandler(Event_MulticamPlayRespond);
				CAVSP.MulticamRecRespond.Event_DataReceived += new System.EventHandler(Event_MulticamRecRespond);
				CAVSP.MulticamSystemRespond.Event_DataReceived += new System.EventHandler(Event_MulticamSystemRespond);
				CAVSP.MulticamConfigRespond.Event_DataReceived += new System.EventHandler(Event_MulticamConfigRespond);
				CAVSP.MulticamGPIRespond.Event_DataReceived +=new System.EventHandler(Event_MulticamGpiRespond);

                // Each counter gets its name as help text; the collection must list exactly the
                // twenty counters that the diagnostic answer writes.
                CounterCreationDataCollection counterData = new CounterCreationDataCollection();
                counterData.Add(CreatePerformanceCounter(PERF_COUNTER_NB_IRQ, "Durée de la mesure (en IRQ)", PerformanceCounterType.NumberOfItems32));
                counterData.Add(CreatePerformanceCounter(PERF_COUNTER_BG_TASK_SPEED, "Vitesse moyenne de la BgTask sur toute la durée", PerformanceCounterType.NumberOfItems32));
                counterData.Add(CreatePerformanceCounter(PERF_COUNTER_BG_TASK_PER_100_IT, "Vitesse moyenne de la BgTask sur les 100 dernières", PerformanceCounterType.NumberOfItems32));
                counterData.Add(CreatePerformanceCounter(PERF_COUNTER_DIV_2_MCODE, "Divergence d’IRQ entre le Multicam et le µCode", PerformanceCounterType.NumberOfItems32));
                counterData.Add(CreatePerformanceCounter(PERF_COUNTER_EXCESS_IRQ, "Nombre de fois où le Multicam est sorti des interruptions", PerformanceCounterType.NumberOfItems32));
                counterData.Add(CreatePerformanceCounter(PERF_COUNTER_SDTI_CMD_TIME_OUT, "Nombre de time out SDTI (messages de commandes)", PerformanceCounterType.NumberOfItems32));
                counterData.Add(CreatePerformanceCounter(PERF_COUNTER_SDTI_BDC_TIME_OUT, "Nombre de time out SDTI (messages broadcast)", PerformanceCounterType.NumberOfItems32));
				counterData.Add(CreatePerformanceCounter(PERF_COUNTER_SDTI_LIGHT, "Pourcentage de charge SDTI légère", PerformanceCounterType.NumberOfItems32));
				counterData.Add(CreatePerformanceCounter(PERF_COUNTER_START_IT_TASK_SEND_COMMAND_AVERAGE, "Début de l’ItTask SendCommand (moyenne)", PerformanceCounterType.NumberOfItems32));
				counterData.Add(CreatePerformanceCounter(PERF_COUNTER_START_IT_TASK_SEND_COMMAND_WORST, "Début de l’ItTask SendCommand (pire)", PerformanceCounterType.NumberOfItems32));
				counterData.Add(CreatePerformanceCounter(PERF_COUNTER_START_IT_TASK_SEND_COMMAND_DELTA_AVERAGE, "Début de l’ItTask SendCommand (delta moyen)", PerformanceCounterType.NumberOfItems32));
                counterData.Add(CreatePerformanceCounter(PERF_COUNTER_START_IT_TASK_SEND_COMMAND_DELTA_WORST, "Début de l’ItTask SendCommand (delta pire)", PerformanceCounterType.NumberOfItems32));
                counterData.Add(CreatePerformanceCounter(PERF_COUNTER_END_IT_TASK_CONTROL_MANAGER_AVERAGE, "Fin de l’ItTask du ControlManager (moyenne)", PerformanceCounterType.NumberOfItems32));
                counterData.Add(CreatePerformanceCounter(PERF_COUNTER_END_IT_TASK_CONTROL_MANAGER_WORST, "Fin de l’ItTask ControlManager (pire)", PerformanceCounterType.NumberOfItems32));
                counterData.Add(CreatePerformanceCounter(PERF_COUNTER_END_IT_TASK_CONTROL_MANAGER_DELTA_AVERAGE, "Fin de l’ItTask ControlManager (delta moyen)", PerformanceCounterType.NumberOfItems32));
				counterData.Add(CreatePerformanceCounter(PERF_COUNTER_END_IT_TASK_CONTROL_MANAGER_DELTA_WORST, "Fin  de l’ItTask du ControlManager (delta pire)", PerformanceCounterType.NumberOfItems32));
				counterData.Add(CreatePerformanceCounter(PERF_COUNTER_END_IT_TASK_SEND_COMMAND_AVERAGE, "Fin de l’ItTask SendCommand (moyenne)", PerformanceCounterType.NumberOfItems32));
                counterData.Add(CreatePerformanceCounter(PERF_COUNTER_END_IT_TASK_SEND_COMMAND_WORST, "Fin de l’ItTask SendCommand (pire)", PerformanceCounterType.NumberOfItems32));
				counterData.Add(CreatePerformanceCounter(PERF_COUNTER_END_IT_TASK_SEND_COMMAND_DELTA_AVERAGE, "Fin de l’ItTask SendCommand (delta moyen)", PerformanceCounterType.NumberOfItems32));
                counterData.Add(CreatePerformanceCounter(PERF_COUNTER_END_IT_TASK_SEND_COMMAND_DELTA_WORST, "Fin de l’ItTask SendCommand (delta pire)", PerformanceCounterType.NumberOfItems32));
                
                // Deletes and recreates the category on every construction, then
                // InitPerformanceCounter allocates the unbound counter objects that the 0xB
                // handler binds before each write.
                CreatePerformanceCategory(PERF_CATEGORY_NAME, PERF_CATEGORY_HELP, counterData);
                InitPerformanceCounter();

				MonitorManager.Instance.RegisterMe(this);

				// Multiplicators and the counter path come from the shared database parameters,
				// which must be loaded before this constructor runs.
				m_MultiplicatorConfig   = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.MultiplicatorConfig;
				m_MultiplicatorRec		= CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.MultiplicatorRec;
				m_MultiplicatorPlay		= CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.MultiplicatorPlay;
				m_MultiplicatorCapacity = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.MultiplicatorCapacity;
				m_MultiplicatorTimeLine = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.MultiplicatorTimeLine;
				m_MultiplicatorTcIn		= CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.MultiplicatorTcIn;
				m_MultiplicatorIpDirectorZalneVels = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.MultiplicatorIpDirectorZalneVels;
				m_MultiplicatorGpiIn		= CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.MultiplicatorGpiIn;
				m_MultiplicatorGpiOut		= CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.MultiplicatorGpiOut;
				m_MultiplicatorMulticamInformation		= CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.MultiplicatorMulticamInformation;

				m_PerformanceCounterPath = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.PerformanceCounterPath;
			}
			catch(Exception _Exp)
			{
				CLog.Log.AddException(m_LogType, _Exp);
			}
		}

		/// <summary>
		/// Detaches the five response handlers and the monitor registration first so no new answers
		/// are processed, then stops both worker threads through CUtil.StopThread and drops the
		/// references; the workers' loops end when they receive a ThreadAbortException.
		/// </summary>
		public void Dispose(bool disposing)
		{
			try
			{
				CAVSP.MulticamPlayRespond.Event_DataReceived -= new System.EventHandler(Event_MulticamPlayRespond);
				CAVSP.MulticamRecRespond.Event_DataReceived -= new System.EventHandler(Event_MulticamRecRespond);
				CAVSP.MulticamSystemRespond.Event_DataReceived -= new System.EventHandler(Event_MulticamSystemRespond);
				CAVSP.MulticamConfigRespond.Event_DataReceived -= new System.EventHandler(Event_MulticamConfigRespond);
				CAVSP.MulticamGPIRespond.Event_DataReceived -= new System.EventHandler(Event_MulticamGpiRespond);

				MonitorManager.Instance.UnRegisterMe(this);

				RenlaNix.CUtilities.CUtil.StopThread(m_ThreadLiveBit);
				m_ThreadLiveBit = null;
				RenlaNix.CUtilities.CUtil.StopThread(m_ThreadModifyTrainBorneInDB);
				m_ThreadModifyTrainBorneInDB = null;
			}
			catch(Exception _Exp)
			{
				CLog.Log.AddException(m_LogType, _Exp);
			}
		}
		#endregion

		#region Accessor
		/// <summary>
		/// Returns the list itself, not a copy, so callers see and change the same entries the
		/// sender, handlers and recorder thread use.
		/// </summary>
		public List<MachineToPool> ListMachineToPool
		{
			get{return m_ListMachineToPool;}
		}

		/// <summary>
		/// Read-only views of the send and receive counters described at their fields.
		/// </summary>
		public uint CounterSendPlayer
		{
			get {return m_CounterSendPlayer;}
		}

		public uint CounterSendRecorder
		{
			get{return m_CounterSendRecorder;}
		}
		public uint CounterSendConfig
		{
			get{return m_CounterSendConfig;}
		}
		public uint CounterSendTcIn
		{
			get{return m_CounterSendTcIn;}
		}
		public uint CounterSendIpDirectorZalneVels
		{
			get{return m_CounterSendIpDirectorZalneVels;}
		}
		public uint CounterSendGpiIn
		{
			get{return m_CounterSendGpiIn;}
		}
		public uint CounterSendGpiOut
		{
			get{return m_CounterSendGpiOut;}
		}
		public uint CounterSendCapacity
		{
			get{return m_CounterSendCapacity;}
		}
		public uint CounterSendTimeLine
		{
			get{return m_CounterSendTimeLine;}
		}
		public uint CounterSendMulticamInformation
		{
			get{return m_CounterSendMulticamInformation;}
		}

		public uint CounterReceivePlayer
		{
			get{return m_CounterReceivePlayer;}
		}
		public uint CounterReceiveRecorder
		{
			get{return m_CounterReceiveRecorder;}
		}
		public uint CounterReceiveConfig
		{
			get{return m_CounterReceiveConfig;}
		}
		public uint CounterReceiveTcIn
		{
			get{return m_CounterReceiveTcIn;}
		}
		public uint CounterReceiveIpDirectorZalneVels
		{
			get{return m_CounterReceiveIpDirectorZalneVels;}
		}
		public uint CounterReceiveGpiIn
		{
			get{return m_CounterReceiveGpiIn;}
		}
		public uint CounterReceiveGpiOut
		{
			get{return m_CounterReceiveGpiOut;}
		}
		public uint CounterReceiveCapacity
		{
			get{return m_CounterReceiveCapacity;}
		}
		public uint CounterReceiveTimeLine
		{
			get{return m_CounterReceiveTimeLine;}
		}
		public uint CounterReceiveMulticamInformation
		{
			get{return m_CounterReceiveMulticamInformation;}
		}

		/// <summary>
		/// Multiplicators as read in the constructor; GetData shows them next to the counters.
		/// </summary>
		public byte MultiplicatorConfig
		{
			get{return m_MultiplicatorConfig;}
		}
		public byte MultiplicatorRec
		{
			get{return m_MultiplicatorRec;}
		}
		public byte MultiplicatorPlay
		{
			get{return m_MultiplicatorPlay;}
		}
		public byte MultiplicatorCapacity
		{
			get{return m_MultiplicatorCapacity;}
		}
		public byte MultiplicatorTimeLine
		{
			get{return m_MultiplicatorTimeLine;}
		}
		public byte MultiplicatorTcIn
		{
			get{return m_MultiplicatorTcIn;}
		}
		public byte MultiplicatorIpDirectorZalneVels
		{
			get{return m_MultiplicatorIpDirectorZalneVels;}
		}
		public byte MultiplicatorGpiIn
		{
			get{return m_MultiplicatorGpiIn;}
		}
		public byte MultiplicatorGpiOut
		{
			get{return m_MultiplicatorGpiOut;}
		}
		public byte MultiplicatorMulticamInformation
		{
			get{return m_MultiplicatorMulticamInformation;}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Ajoute une machine dans la liste des machines à poller
		/// </summary>
		/// <param name="_IdMachine"></param>
		/// <param name="_MaskPlay"></param>
		/// <param name="_MaskRec"></param>
		public void AddMachine(uint    _IdMachine, 
		                       byte    _MaskPlay, 
		                       ushort  _MaskRec,
		                       uint    _PasserelMachineIDLsm,
							   bool	   _BySTDI)
		{
			// Scans the whole list, without stopping early, and appends only when no entry has the
			// ID, so a second call for the same machine keeps the first registration's masks. New
			// entries go to the end; until the next DoSendRequest sorts the list, a handler's
			// BinarySearch may not find them.
			int iVal;
			bool Status = false;
			
			try
			{
				for (iVal = 0x00; iVal < m_ListMachineToPool.Count; iVal ++)
				{
					if (m_ListMachineToPool[iVal].Machine == _IdMachine)
					{
						Status = true;
					}
				}
				if (Status == false)
				{
					m_ListMachineToPool.Add(new MachineToPool(_IdMachine, _MaskPlay, _MaskRec, _PasserelMachineIDLsm, _BySTDI));
				}
			}
			catch (Exception _Exp)
			{
				CLog.Log.AddException(m_LogType, _Exp);
			}
		}
		/// <summary>
		/// Modifie le mode d'une machine
		/// </summary>
		/// <param name="_IdMachine"></param>
		/// <param name="_Light"></param>
		public void SetMode(uint    _IdMachine, bool _Light)
		{
			// Changes only the first entry with that ID and ignores unknown IDs; LightMode makes
			// DoSendRequest use the fixed light periods for that machine instead of the
			// multiplicators.
			int iVal;
			
			try
			{
				for (iVal = 0x00; iVal < m_ListMachineToPool.Count; iVal ++)
				{
					if (m_ListMachineToPool[iVal].Machine == _IdMachine)
					{
						m_ListMachineToPool[iVal].LightMode = _Light;
						break;
					}
				}
			}
			catch (Exception _Exp)
			{
				CLog.Log.AddException(m_LogType, _Exp);
			}
		}
		/// <summary>
		/// Effacer une machine de la liste
		/// </summary>
		/// <param name="_IdMachine"></param>
		public void RemoveMachine(uint _IdMachine)
		{
			// Removes the first matching entry; RemoveAt keeps the order of the others, so a
			// sorted list stays sorted. If the current snapshot still holds the ID, its lookup in
			// DoSendRequest fails and nothing is sent.
			int iVal;
			
			try
			{
				for (iVal = 0x00; iVal < m_ListMachineToPool.Count; iVal ++)
				{
					if (m_ListMachineToPool[iVal].Machine == _IdMachine)
					{
						m_ListMachineToPool.RemoveAt(iVal);
						break;
					}
				}
			}
			catch (Exception _Exp)
			{
				CLog.Log.AddException(m_LogType, _Exp);
			}
		}
		/// <summary>
		/// Retourne si une machine est déjà surveillée.
		/// </summary>
		/// <param name="_IdMachine"></param>
		/// <returns></returns>
		public bool IsMachineRegistered(uint _IdMachine)
		{
			// Linear search, so it works on the unsorted list as well; returns false when no entry
			// matches or the scan throws.
			int iVal;
			bool Status = false;

			try
			{
				for (iVal = 0x00; iVal < m_ListMachineToPool.Count; iVal ++)
				{
					if (m_ListMachineToPool[iVal].Machine == _IdMachine)
					{
						Status = true;
						break;
					}
				}
			}
			catch (Exception _Exp)
			{
				CLog.Log.AddException(m_LogType, _Exp);
			}

			return Status;
		}
		/// <summary>
		/// Demande d'envoyer les requete de polling
		/// </summary>
		public void DoSendRequest()
		{
			// Same as DoSendRequest(true), so the is-alive broadcast is included when due.
			DoSendRequest(true);
		}

		/// <summary>
		/// Lock sur la classe
		/// </summary>
		public void DoSendRequest(bool _SendIsAlive)
		{
			// One polling tick: rebuilds the snapshot, advances every cycle counter, sorts the
			// machine list, then for each snapshot entry sends the queries that are due for that
			// machine's mode and not still awaiting an answer. _SendIsAlive only suppresses the
			// BroadIsAlive call; m_CounterIsAlive advances either way. Any exception ends the
			// whole tick, so machines later in the snapshot get nothing that call.
			try
			{
				m_CounterThread ++;

				int iVal;
				int Found;
				int idx;
				uint iCommand;
				byte iChannel;
				ushort iChannelMask;
				byte mask;
				byte calculatedMask;

				lock(m_CommandToSend)
				{
					// Clear then TrimToSize releases the storage of the previous snapshot before
					// it is rebuilt.
					m_CommandToSend.Clear();
					m_CommandToSend.TrimToSize();
				}

				// The lock covers only the snapshot copy; the sort and the lookups further down
				// run outside it.
				lock(m_ListMachineToPool)
				{
					#region Build list
					foreach (MachineToPool SynchroTmp in m_ListMachineToPool)
					{
						// Only machines with a player or recorder mask take part.
						if ((SynchroTmp.MaskPlay != 0x00) || (SynchroTmp.MaskRec != 0x00))
						{
							iVal = m_CommandToSend.Add(new SynchroCommandToSend());
							((SynchroCommandToSend)m_CommandToSend[iVal]).IdMachine = SynchroTmp.Machine;
							((SynchroCommandToSend)m_CommandToSend[iVal]).MaskPlayer = SynchroTmp.MaskPlay;
							((SynchroCommandToSend)m_CommandToSend[iVal]).MaskRecorder = SynchroTmp.MaskRec;
							((SynchroCommandToSend)m_CommandToSend[iVal]).PasserelMachineIDLsm = SynchroTmp.PasserelMachineIDLsm;
							((SynchroCommandToSend)m_CommandToSend[iVal]).BySTDI = SynchroTmp.BySTDI;
						}
					}
					#endregion
				}

				#region Calcul des masques
				// Starting from 0 and advanced before any sending, the counter runs 1..8 then 0,
				// so the is-alive broadcast goes out on calls 9, 18, 27 and so on.
				if (m_CounterIsAlive < 0x08)
				{
					m_CounterIsAlive ++;
				}
				else
				{
					m_CounterIsAlive = 0;
				}

				// The period equals the multiplicator: with MultiplicatorConfig 4 the counter runs
				// 1,2,3,0, so config is due on calls 4, 8, 12. With 0 or 1 the limit is -1 or 0,
				// the test always fails and the query is due on every call. The counters below
				// follow the same pattern.
				if (m_CounterConfig < m_MultiplicatorConfig - 1)
				{
					m_CounterConfig ++;
				}
				else
				{
					m_CounterConfig = 0;
				}

				if (m_CounterPlay < m_MultiplicatorPlay - 1)
				{
					m_CounterPlay ++;
				}
				else
				{
					m_CounterPlay = 0;
				}

				if (m_CounterRec < m_MultiplicatorRec - 1)
				{
					m_CounterRec ++;
				}
				else
				{
					m_CounterRec = 0;
				}

				//REQUIRE *2 BECAUSE THERE IS 2 epTimeLinePlayingQ
				if (m_CounterCapacity < ((m_MultiplicatorCapacity*2)-1))
				{					
					// With MultiplicatorCapacity 3 the limit is 5, so the counter runs 1..5 then 0
					// and capacity is asked every 6th call.
					m_CounterCapacity ++;
				}
				else
				{
					m_CounterCapacity = 0;
				}

				if (m_CounterTimeLine < m_MultiplicatorTimeLine - 1)
				{
					m_CounterTimeLine ++;
				}
				else
				{
					m_CounterTimeLine = 0;
				}

				if (m_CounterTcIn < m_MultiplicatorTcIn - 1)
				{
					m_CounterTcIn ++;
				}
				else
				{
					m_CounterTcIn = 0;
				}

				if (m_CounterIpDirectorZalneVels < m_MultiplicatorIpDirectorZalneVels - 1)
				{
					m_CounterIpDirectorZalneVels ++;
				}
				else
				{
					m_CounterIpDirectorZalneVels = 0;
				}

				if (m_CounterGpiIn < m_MultiplicatorGpiIn - 1)
				{
					m_CounterGpiIn++;
				}
				else
				{
					m_CounterGpiIn = 0;
				}

				if (m_CounterGpiOut < m_MultiplicatorGpiOut - 1)
				{
					m_CounterGpiOut++;
				}
				else
				{
					m_CounterGpiOut = 0;
				}

				if (m_CounterMulticamInformation < m_MultiplicatorMulticamInformation - 1)
				{
					m_CounterMulticamInformation++;
				}
				else
				{
					m_CounterMulticamInformation = 0;
				}
				#endregion				

				#region Calcul des masques pour machine en mode LIGHT
				// Fixed light periods: Config 32, Play 8, Rec 16, Capacity 32, TimeLine 8, TcIn 4,
				// IpDirectorZalneVels 32, GpiIn 64, GpiOut 64 calls.
				if(m_CounterLightConfig < Convert.ToByte(0x20-1))
				{
					m_CounterLightConfig++;
				}
				else
				{
					m_CounterLightConfig = 0;
				}

				if(m_CounterLightPlay < Convert.ToByte(0x08-1))
				{
					m_CounterLightPlay++;
				}
				else
				{
					m_CounterLightPlay = 0;
				}

				if(m_CounterLightRec < Convert.ToByte(0x10-1))
				{
					m_CounterLightRec++;
				}
				else
				{
					m_CounterLightRec = 0;
				}

				if(m_CounterLightCapacity < Convert.ToByte(0x20-1))
				{
					m_CounterLightCapacity++;
				}
				else
				{
					m_CounterLightCapacity = 0;
				}

				if(m_CounterLightTimeLine < Convert.ToByte(0x08 - 1))
				{
					m_CounterLightTimeLine++;
				}
				else
				{
					m_CounterLightTimeLine = 0;
				}

				if(m_CounterLightTcIn < Convert.ToByte(0x04-1))
				{
					m_CounterLightTcIn++;
				}
				else
				{
					m_CounterLightTcIn = 0;
				}

				if(m_CounterLightIpDirectorZalneVels < Convert.ToByte(0x20-1))
				{
					m_CounterLightIpDirectorZalneVels++;
				}
				else
				{
					m_CounterLightIpDirectorZalneVels = 0;
				}

				if(m_CounterLightGpiIn < Convert.ToByte(0x40-1))
				{
					m_CounterLightGpiIn++;
				}
				else
				{
					m_CounterLightGpiIn = 0;
				}

				if(m_CounterLightGpiOut < Convert.ToByte(0x40-1))
				{
					m_CounterLightGpiOut++;
				}
				else
				{
					m_CounterLightGpiOut = 0;
				}

				// The light diagnostic period is 255 calls: the limit 0xFF-1 is 254, so the
				// counter runs 1..254 then 0.
				if(m_CounterLightMulticamInformation < Convert.ToByte(0xFF-1))
				{
					m_CounterLightMulticamInformation++;
				}
				else
				{
					m_CounterLightMulticamInformation = 0;
				}

				#endregion

				// This sort is what makes the BinarySearch below and in every response handler
				// valid; SynchroCompareMachineToPoolSearch has to order machines the same way as
				// this comparer.
				m_ListMachineToPool.Sort(new SynchroCompareMachineToPoolSort());
				
				for(iVal = 0x00; iVal < m_CommandToSend.Count; iVal ++)
				{
					// Looks up the live entry for the snapshot ID using a throwaway key; a
					// negative result means the machine was removed after the snapshot and it is
					// skipped.
					Found = m_ListMachineToPool.BinarySearch(new MachineToPool(((SynchroCommandToSend)m_CommandToSend[iVal]).IdMachine, 0x00, 0x0000, 0, false), new SynchroCompareMachineToPoolSearch());
					if(Found >= 0)
					{
						#region Recup valeur de base

						// Player mask from the snapshot; a zero mask suppresses only the player
						// query.
						mask = ((SynchroCommandToSend)m_CommandToSend[iVal]).MaskPlayer;

						#endregion

						// Machines flagged BySTDI skip this whole block and get only the recorder
						// query and the is-alive broadcast.
						if (((SynchroCommandToSend)m_CommandToSend[iVal]).BySTDI == false)
						{
							#region Send les commandes de TC
							// Every query below follows the same two steps. It is due when its
							// mode's counter is 0; if it is still marked sent, each due cycle
							// without an answer adds 1 to its skip count, and once that count has
							// reached 8 at a due cycle, flag and count are cleared and the query
							// goes out again. With period 1 and no answer: sent on call 1, skip
							// counts 1..8 on calls 2..9, resent on call 10.
							if((m_CounterTcIn == 0 && !m_ListMachineToPool[Found].LightMode) || (m_CounterLightTcIn == 0 && m_ListMachineToPool[Found].LightMode))
							{						
								if (m_ListMachineToPool[Found].cmdTcInSent)
								{
									// This block, IpDirectorZalneVels, both GPI blocks and the
									// diagnostic block test the skip count with ==, the others
									// with >=; the count grows by one per due cycle, so both forms
									// reset at 8.
									if (m_ListMachineToPool[Found].NbcmdTcInNotSent == NBMAXCOMMANDNOTTOSEND)
									{
										m_ListMachineToPool[Found].cmdTcInSent = false;
										m_ListMachineToPool[Found].NbcmdTcInNotSent = 0;
									}
								}

								if (!m_ListMachineToPool[Found].cmdTcInSent)
								{
									// The flag is set before the call, so if the call throws, the
									// outer catch ends the tick and the flag stays set until the
									// skip count reaches 8. The answer arrives as system command
									// 0x5.
									m_ListMachineToPool[Found].cmdTcInSent = true;
									m_Avsp.MulticamSystemCommand.GetTcIn(((SynchroCommandToSend)m_CommandToSend[iVal]).IdMachine, 0x01, out iCommand);
									m_CounterSendTcIn++;
								}
								else
								{
									m_ListMachineToPool[Found].NbcmdTcInNotSent ++;
								}
							}
							#endregion
							#region Send les commandes de IpDirectorZalneVels
							if((m_CounterIpDirectorZalneVels == 0 && !m_ListMachineToPool[Found].LightMode) || (m_CounterLightIpDirectorZalneVels == 0 && m_ListMachineToPool[Found].LightMode ))
							{
								if (m_ListMachineToPool[Found].cmdGetIpDirectorZalneVelsSent)
								{
									if (m_ListMachineToPool[Found].NbcmdGetIpDirectorZalneVelsNotSent == NBMAXCOMMANDNOTTOSEND)
									{
										m_ListMachineToPool[Found].cmdGetIpDirectorZalneVelsSent = false;
										m_ListMachineToPool[Found].NbcmdGetIpDirectorZalneVelsNotSent = 0;
									}
								}

								if (!m_ListMachineToPool[Found].cmdGetIpDirectorZalneVelsSent)
								{
									m_ListMachineToPool[Found].cmdGetIpDirectorZalneVelsSent = true;
									// Answered as system command 0x8 in
									// Event_MulticamSystemRespond; the three numeric arguments are
									// passed unchanged.
									m_Avsp.MulticamSystemCommand.GetIPDirectorZalneVel(((SynchroCommandToSend)m_CommandToSend[iVal]).IdMachine, 0x01, 0xFFFF, 0xFFFFFFFF, out iCommand);
									m_CounterSendIpDirectorZalneVels++;
								}
								else
								{
									m_ListMachineToPool[Found].NbcmdGetIpDirectorZalneVelsNotSent ++;
								}
							}
							#endregion

							#region GPIINFO
							if((m_CounterGpiIn == 0 && !m_ListMachineToPool[Found].LightMode) || (m_CounterLightGpiIn == 0 && m_ListMachineToPool[Found].LightMode))
							{	
								if (m_ListMachineToPool[Found].cmdGetInfoGpiInSent )
								{
									if ( m_ListMachineToPool[Found].NbcmdGetInfoGpiInsNotSent == NBMAXCOMMANDNOTTOSEND)
									{
										m_ListMachineToPool[Found].cmdGetInfoGpiInSent = false;
										m_ListMachineToPool[Found].NbcmdGetInfoGpiInsNotSent = 0;
									}
								}

								if (!m_ListMachineToPool[Found].cmdGetInfoGpiInSent)
								{
									// GPI in and GPI out keep separate flags and counts; their
									// answers come back as commands 0x01 and 0x02 in
									// Event_MulticamGpiRespond.
									m_ListMachineToPool[Found].cmdGetInfoGpiInSent = true;

									m_Avsp.MulticamGPICommand.GetGpiInfoIn(((SynchroCommandToSend)m_CommandToSend[iVal]).IdMachine, 0x01, 0xFF, out iCommand);
									m_CounterSendGpiIn++;
								}
								else
								{
									m_ListMachineToPool[Found].NbcmdGetInfoGpiInsNotSent++;
								}
							}
							if((m_CounterGpiOut == 0 && !m_ListMachineToPool[Found].LightMode) || (m_CounterLightGpiOut == 0 && m_ListMachineToPool[Found].LightMode))
							{	
								if (m_ListMachineToPool[Found].cmdGetInfoGpiOutSent )
								{
									if (m_ListMachineToPool[Found].NbcmdGetInfoGpiOutsNotSent == NBMAXCOMMANDNOTTOSEND)
									{
										m_ListMachineToPool[Found].cmdGetInfoGpiOutSent = false;
										m_ListMachineToPool[Found].NbcmdGetInfoGpiOutsNotSent = 0;
									}
								}

								if (!m_ListMachineToPool[Found].cmdGetInfoGpiOutSent )
								{
									m_ListMachineToPool[Found].cmdGetInfoGpiOutSent = true;
									
									m_Avsp.MulticamGPICommand.GetGpiInfoOut(((SynchroCommandToSend)m_CommandToSend[iVal]).IdMachine, 0x01, 0xFF, out iCommand);
									m_CounterSendGpiOut++;
								}
								else
								{
									m_ListMachineToPool[Found].NbcmdGetInfoGpiOutsNotSent ++;
								}
							}
							#endregion
							#region Send les commandes de GetInfoTimeLine
							if((m_CounterTimeLine == 0 && !m_ListMachineToPool[Found].LightMode) || (m_CounterLightTimeLine == 0 && m_ListMachineToPool[Found].LightMode))
							{
								if (m_ListMachineToPool[Found].cmdGetInfoTimeLineSent)
								{
									if (m_ListMachineToPool[Found].NbcmdGetInfoTimeLineNotSent >= NBMAXCOMMANDNOTTOSEND)
									{
										m_ListMachineToPool[Found].cmdGetInfoTimeLineSent = false;
										m_ListMachineToPool[Found].NbcmdGetInfoTimeLineNotSent = 0;
									}
								}

								if (!m_ListMachineToPool[Found].cmdGetInfoTimeLineSent)
								{
									m_ListMachineToPool[Found].cmdGetInfoTimeLineSent = true;
									// Answered as command 0x4 in Event_MulticamPlayRespond.
									m_Avsp.MulticamPlayCommand.GetInfoTimeLine(((SynchroCommandToSend)m_CommandToSend[iVal]).IdMachine, 0x01, out iCommand);
									m_CounterSendTimeLine++;
								}
								else
								{
									m_ListMachineToPool[Found].NbcmdGetInfoTimeLineNotSent ++;
								}
							}
							#endregion
							#region Send les commandes de capacity
							if((m_CounterCapacity == 0 && !m_ListMachineToPool[Found].LightMode) || (m_CounterLightCapacity == 0 && m_ListMachineToPool[Found].LightMode))
							{
								if (m_ListMachineToPool[Found].cmdGetCapacitySent)
								{
									if (m_ListMachineToPool[Found].NbcmdGetCapacityNotSent >= NBMAXCOMMANDNOTTOSEND)
									{
										m_ListMachineToPool[Found].cmdGetCapacitySent = false;
										m_ListMachineToPool[Found].NbcmdGetCapacityNotSent = 0;
									}
								}

								if (!m_ListMachineToPool[Found].cmdGetCapacitySent)
								{
									m_ListMachineToPool[Found].cmdGetCapacitySent = true;
									// Answered as system command 0x2 in
									// Event_MulticamSystemRespond.
									m_Avsp.MulticamSystemCommand.GetCapacity(((SynchroCommandToSend)m_CommandToSend[iVal]).IdMachine, 0x01, 0x7FFF, out iCommand);
									m_CounterSendCapacity++;
								}
								else
								{
									m_ListMachineToPool[Found].NbcmdGetCapacityNotSent ++;
								}
							}
							#endregion
							#region Send les commandes de config
							if((m_CounterConfig == 0 && !m_ListMachineToPool[Found].LightMode) || (m_CounterLightConfig == 0 && m_ListMachineToPool[Found].LightMode))
							{
								if (m_ListMachineToPool[Found].cmdGetMulticamConfigSent)
								{
									if (m_ListMachineToPool[Found].NbcmdGetMulticamConfigNotSent >= NBMAXCOMMANDNOTTOSEND)
									{
										m_ListMachineToPool[Found].cmdGetMulticamConfigSent = false;
										m_ListMachineToPool[Found].NbcmdGetMulticamConfigNotSent = 0;
									}
								}

								if (!m_ListMachineToPool[Found].cmdGetMulticamConfigSent)
								{
									m_ListMachineToPool[Found].cmdGetMulticamConfigSent = true;
									// Answered as command 0x01 in Event_MulticamConfigRespond.
									m_Avsp.MulticamConfigCommand.GetMulticamConfig(((SynchroCommandToSend)m_CommandToSend[iVal]).IdMachine, 0x01, MaskConfig, out iCommand);
									m_CounterSendConfig++;
								}
								else
								{
									m_ListMachineToPool[Found].NbcmdGetMulticamConfigNotSent ++;
								}
							}
							#endregion
							#region Send les commandes de player
							// Also needs a non-zero player mask, so a machine registered only for
							// its recorder never reaches this block.
							if (((m_CounterPlay == 0 && !m_ListMachineToPool[Found].LightMode) || (m_CounterLightPlay == 0 && m_ListMachineToPool[Found].LightMode)) && mask != 0x00)
							{
								if (m_ListMachineToPool[Found].cmdGetInfoPlaySent)
								{
									if (m_ListMachineToPool[Found].NbcmdGetInfoPlayNotSent >= NBMAXCOMMANDNOTTOSEND)
									{
										m_ListMachineToPool[Found].cmdGetInfoPlaySent = false;
										m_ListMachineToPool[Found].NbcmdGetInfoPlayNotSent = 0;
									}
								}

								if (!m_ListMachineToPool[Found].cmdGetInfoPlaySent)
								{
									m_ListMachineToPool[Found].cmdGetInfoPlaySent = true;
									#region Changement de masque pour configuration LIGHT				
									calculatedMask = 0x00;

									// Keeps bits 0 to 5 of the player mask and drops bits 6 and 7:
									// a mask of 0xC5 gives 0x05, and a mask of 0xC0 passes the
									// check above but is sent as 0x00.
									for(idx = 0; idx < 6; idx ++)
									{
										iChannel = Convert.ToByte(0x01 << idx);

										if((mask & iChannel) != 0x00)
										{
											calculatedMask = Convert.ToByte(calculatedMask | iChannel);
										}
									}

									// Counted before the send, unlike the other queries, so the
									// count includes a call that then throws.
									m_CounterSendPlayer ++;
									#endregion
									m_Avsp.MulticamPlayCommand.GetInfoPlay(((SynchroCommandToSend)m_CommandToSend[iVal]).IdMachine, 0x01, calculatedMask, out iCommand);
									calculatedMask = 0x00;
								}
								else
								{
									m_ListMachineToPool[Found].NbcmdGetInfoPlayNotSent ++;
								}
							}
							#endregion
							#region Send les MulticamInformation
							// Diagnostic queries go out only when enabled at construction; they
							// are answered as system command 0xB.
							if(m_EnableMulticamDebugInfo)
							{
								if((m_CounterMulticamInformation == 0 && !m_ListMachineToPool[Found].LightMode) || (m_CounterLightMulticamInformation == 0 && m_ListMachineToPool[Found].LightMode))
								{
									if (m_ListMachineToPool[Found].cmdGetMulticamInformationSent)
									{
										if (m_ListMachineToPool[Found].NbcmdGetMulticamInformationNotSent == NBMAXCOMMANDNOTTOSEND)
										{
											m_ListMachineToPool[Found].cmdGetMulticamInformationSent = false;
											m_ListMachineToPool[Found].NbcmdGetMulticamInformationNotSent = 0;
										}
									}

									if (!m_ListMachineToPool[Found].cmdGetMulticamInformationSent)
									{
										m_ListMachineToPool[Found].cmdGetMulticamInformationSent = true;
										m_Avsp.MulticamSystemCommand.GetMulticamInformation(((SynchroCommandToSend)m_CommandToSend[iVal]).IdMachine, 0x01, out iCommand);
										m_CounterSendMulticamInformation++;
									}
									else
									{
										m_ListMachineToPool[Found].NbcmdGetMulticamInformationNotSent ++;
									}
								}
							}
							#endregion
						}

						#region Send les commandes de recorder
						// Runs for BySTDI and ordinary machines alike, gated on the recorder mask.
						if (((m_CounterRec == 0 && !m_ListMachineToPool[Found].LightMode) || (m_CounterLightRec == 0 && m_ListMachineToPool[Found].LightMode)) && ((SynchroCommandToSend)m_CommandToSend[iVal]).MaskRecorder != 0x00)
						{
							if (m_ListMachineToPool[Found].cmdGetInfoRecSent)
							{
								if (m_ListMachineToPool[Found].NbcmdGetInfoRecNotSent >= NBMAXCOMMANDNOTTOSEND)
								{
									m_ListMachineToPool[Found].cmdGetInfoRecSent = false;
									m_ListMachineToPool[Found].NbcmdGetInfoRecNotSent = 0;
								}
							}

							if (!m_ListMachineToPool[Found].cmdGetInfoRecSent)
							{
								iChannelMask = ((SynchroCommandToSend)m_CommandToSend[iVal]).MaskRecorder;

								m_ListMachineToPool[Found].cmdGetInfoRecSent = true;
								// Addressed to PasserelMachineIDLsm, while the polled machine's ID
								// travels inside an LsmSerialNum; Event_MulticamRecRespond looks
								// up the entry through that serial, not through the answering
								// machine ID.
								m_Avsp.MulticamRecCommand.GetInfoRec(((SynchroCommandToSend)m_CommandToSend[iVal]).PasserelMachineIDLsm, 0x01, iChannelMask, MaskDataContinousRecorder, new LsmSerialNum((int)((SynchroCommandToSend)m_CommandToSend[iVal]).IdMachine), out iCommand);
								m_CounterSendRecorder++;
							}
							else
							{
								m_ListMachineToPool[Found].NbcmdGetInfoRecNotSent ++;
							}
						}
						#endregion
						// Sent to each found snapshot machine on the tick where m_CounterIsAlive
						// is 0.
						if (m_CounterIsAlive == 0x00)
						{
							if (_SendIsAlive)
							{
								m_Avsp.IpClientGetDataNotify.BroadIsAlive(((SynchroCommandToSend)m_CommandToSend[iVal]).IdMachine);
							}
						}
					}
				}
            }
			catch (Exception _Exp)
			{
				CLog.Log.AddException(m_LogType, _Exp);
			}
		}

		/// <summary>
		/// Handles player answers. objParameters is an object[] whose element 0 is a CMsgInfo
		/// carrying the answering MachineID and element 1 an object[] payload; command 0x1 carries
		/// InfoPlayers at payload index 1, command 0x4 an InfoTimeLine at index 0, and other
		/// commands are ignored.
		/// </summary>
		private void Event_MulticamPlayRespond(object sender, EventArgs e)
		{
			uint iMachineNum;
			int Found;
			CEventData EventData = (CEventData)e;
			IpdDataObject.InfoPlayers Info_Players;
			IpdDataObject.InfoTimeLine InfoTL;

			InfoPlayer CurrentInfoPlay = null;
			enumDiffModePlayer CurDiffMode = enumDiffModePlayer.NONE;

			LiveBitInfo liveBitInfo = null;

			try
			{
				iMachineNum = ((CMsgInfo)(((object[])(EventData.objParameters))[0x00])).MachineID;

				switch(EventData.intCommande)
				{
					case 0x1:

						// Relies on the sort done by DoSendRequest; when the machine is not found
						// the answer is dropped with no broadcast and no count.
						Found = m_ListMachineToPool.BinarySearch(new MachineToPool(iMachineNum, 0x00, 0x0000, 0, false), new SynchroCompareMachineToPoolSearch());
						if(Found >= 0x00)
						{
							// Clearing the flag and skip count lets the next due cycle send a
							// fresh player query.
							m_ListMachineToPool[Found].cmdGetInfoPlaySent = false;
							m_ListMachineToPool[Found].NbcmdGetInfoPlayNotSent = 0;


							Info_Players = (IpdDataObject.InfoPlayers)(((object[])(((object[])(EventData.objParameters))[0x01]))[0x01]);

							#region Veille
							// First pass: for each player whose bit is set in FieldSelector[0]
							// (bit 0 for the first player), an IDLE mode zeroes the playlist and
							// element fields in place, so the live-bit check and the final
							// broadcast both see zeros. With FieldSelector[0] = 0x05 only players
							// 0 and 2 are handled, here and in the second pass.
							for(int idx = 0; idx < Info_Players.InfoPlayerList.Length; idx ++)
							{ 
								if(((IpdDataObject.DataObjectBase)(Info_Players)).FieldSelector[0] != 0 && ((((IpdDataObject.DataObjectBase)(Info_Players)).FieldSelector[0]) & (1 << idx)) != 0)
								{
									CurrentInfoPlay = Info_Players.InfoPlayerList[idx].Value;
									CurDiffMode = getStatus(CurrentInfoPlay);
									
									if (CurDiffMode == enumDiffModePlayer.IDLE)
									{
										CurrentInfoPlay.idElem.Value = 0;
										CurrentInfoPlay.idElemPrv.Value = 0;
										CurrentInfoPlay.NumPLst.Value = 0;
										CurrentInfoPlay.idElemAudio.Value = 0;
										CurrentInfoPlay.LastPlayListCommandIdElem.Value = 0;
										CurrentInfoPlay.LastPlayListCommandOnAirField.Value = 0;
										CurrentInfoPlay.LastPlayListCommandOnAirTime.Value = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
										CurrentInfoPlay.LastPlayListCommandType.Value = 0;
										CurrentInfoPlay.PosElem.Value = 0;
										CurrentInfoPlay.PosElemPrv.Value = 0;
									}
								}
							}
							#endregion

							// Second pass over the same selected players: live bit first, then the
							// three change events, each comparing with the previous values kept on
							// the machine entry.
							for(int idx = 0; idx < Info_Players.InfoPlayerList.Length; idx ++)
							{ 
								if(((IpdDataObject.DataObjectBase)(Info_Players)).FieldSelector[0] != 0 && ((((IpdDataObject.DataObjectBase)(Info_Players)).FieldSelector[0]) & (1 << idx)) != 0)
								{
									#region Live bit

									try
									{
										// Live bits need the option on and a folder configured;
										// the OldPlstIdElem and OldSpeedN tracking at the end of
										// this try still runs when they are off.
										if (CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.ActivatePlaylistLiveBit && CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.PlaylistLiveBitFolder.Length > 0)
										{
											CurrentInfoPlay = Info_Players.InfoPlayerList[idx].Value;
											CurDiffMode = this.getStatus(CurrentInfoPlay);

											// A record is produced when a playlist is loaded in a
											// playlist or timeline mode and its number, current
											// element or speed changed; when the playlist number
											// has just become 255 from a value above 0; or when
											// the player has just entered IDLE. Example: NumPLst
											// 3, element 7 moving to 8 in PLST_DIFF fires; the
											// same values unchanged do not.
											if ((CurrentInfoPlay.NumPLst.Value != 255 && 
													(
														CurDiffMode == enumDiffModePlayer.PLST_DIFF ||
														CurDiffMode == enumDiffModePlayer.PLST_EDIT ||
														CurDiffMode == enumDiffModePlayer.TL_DIFF ||
														CurDiffMode == enumDiffModePlayer.TL_EDIT 
													) &&
													((m_ListMachineToPool[Found].OldNumPlst[idx] != CurrentInfoPlay.NumPLst.Value) ||
													(m_ListMachineToPool[Found].OldPlstIdElem[idx] != CurrentInfoPlay.idElem.Value) ||
													(m_ListMachineToPool[Found].OldSpeedN[idx] != CurrentInfoPlay.SpeedN.Value))
												) ||
												(CurrentInfoPlay.NumPLst.Value == 255 &&
													m_ListMachineToPool[Found].OldNumPlst[idx] != CurrentInfoPlay.NumPLst.Value &&
													m_ListMachineToPool[Found].OldNumPlst[idx] > 0
												) ||
												(CurDiffMode == enumDiffModePlayer.IDLE &&
													m_ListMachineToPool[Found].OldStatus[idx] != CurDiffMode
												)
											   )
											{
												// Stored only when a record is emitted, so the IDLE
												// condition fires once per transition into idle.
												m_ListMachineToPool[Found].OldStatus[idx] = CurDiffMode;

												liveBitInfo = new LiveBitInfo();

												// Channel numbers are 1-based: player index 0 is
												// channel 1.
												liveBitInfo.channelName = this.GetChannelName(iMachineNum, Convert.ToByte(idx + 0x01));
												// On-air date comes from the last TcIn timecode,
												// converted to a DateTime and formatted by CUtil.
												liveBitInfo.OnAirDate = RenlaNix.CUtilities.CUtil.DateTimeToDateAndTimeString(s_LTC.ToDateTime());

												// When unloading, the current fields are 255 or were
												// zeroed by the first pass, so the lookup uses
												// OldNumPlst and OldPlstIdElem; this depends on
												// those being updated only after this block.
												if (CurrentInfoPlay.NumPLst.Value == 0xFF || CurDiffMode == enumDiffModePlayer.IDLE)
												{
													liveBitInfo.playlistStatus = "UNLOADED";	
													this.GetPlaylistItemInformation(iMachineNum, m_ListMachineToPool[Found].OldNumPlst[idx], m_ListMachineToPool[Found].OldPlstIdElem[idx], out liveBitInfo.plUmID, out liveBitInfo.plVarID, out liveBitInfo.plName, out liveBitInfo.clipPosition, out liveBitInfo.clipUmID, out liveBitInfo.ipdPosition);
												}
												else
												{
													liveBitInfo.playlistStatus = "LOADED";		
													// IdClip gives a first LSM ID, which
													// GetClipInformation overwrites when the asset row
													// has all three parts.
													liveBitInfo.clipLsmID = CurrentInfoPlay.IdClip.Value.ToString();
													this.GetPlaylistItemInformation(iMachineNum, CurrentInfoPlay.NumPLst.Value, CurrentInfoPlay.idElem.Value, out liveBitInfo.plUmID, out liveBitInfo.plVarID, out liveBitInfo.plName, out liveBitInfo.clipPosition, out liveBitInfo.clipUmID, out liveBitInfo.ipdPosition);
													// Must follow GetPlaylistItemInformation, which
													// fills clipUmID, the key this lookup uses.
													this.GetClipInformation(liveBitInfo);
													liveBitInfo.clipSpeedN = CurrentInfoPlay.SpeedN.Value;
													liveBitInfo.clipSpeedD = CurrentInfoPlay.SpeedD.Value;
												}

												// Logged before queueing, so the log shows the
												// record even if the file write fails later.
												CLog.Log.AddLog(this.m_LogType, "");
												CLog.Log.AddLog(this.m_LogType, ">>>>>LiveBit ON channel: '" + liveBitInfo.channelName + "' >>>>>>");
												CLog.Log.AddLog(this.m_LogType, "-----On Air DateTime: '" + liveBitInfo.OnAirDate + "' -----");
												CLog.Log.AddLog(this.m_LogType, "Playlist INFO : NumPL=" + CurrentInfoPlay.NumPLst.Value + " <varID>= " + liveBitInfo.plVarID + " <umID>= " + liveBitInfo.plUmID + " <name>= " + liveBitInfo.plName);
												CLog.Log.AddLog(this.m_LogType, "Clip INFO :  <umID>= " + liveBitInfo.clipUmID + " <varID>= " + liveBitInfo.clipVarID + " <name> = " + liveBitInfo.clipName + " <lsmid>=" + liveBitInfo.clipLsmID + " <position>=" + liveBitInfo.clipPosition.ToString());
												CLog.Log.AddLog(this.m_LogType, "<<<<<<<<<<<");
												CLog.Log.AddLog(this.m_LogType, "");

												this.EnqueueLiveBit(liveBitInfo);
											}											
										}

										// Updated after the check in every case, so the next
										// answer compares against this one; OldNumPlst is updated
										// in the next region, after the live bit has used it.
										m_ListMachineToPool[Found].OldPlstIdElem[idx] = Info_Players.InfoPlayerList[idx].Value.idElem.Value;
										m_ListMachineToPool[Found].OldSpeedN[idx] = Info_Players.InfoPlayerList[idx].Value.SpeedN.Value;
									}
									catch (Exception ex)
									{
										CLog.Log.AddException(m_LogType, ex);
									}                   
																		

									#endregion
									#region Champs numPLst
									// Raises the change event with old and new values, then stores
									// the new value; the store happens even without subscribers.
									if(m_ListMachineToPool[Found].OldNumPlst[idx] != Info_Players.InfoPlayerList[idx].Value.NumPLst.Value)
									{
										if(playerPropertyChanged_numPLst != null)
										{
											RenlaNix.DragDropChannel _DropItem = new RenlaNix.DragDropChannel();
									
											_DropItem.RoutageMachineNum = iMachineNum;
											_DropItem.ChannelNum = Convert.ToByte(idx + 0x01);
											_DropItem.ChannelType = 0x01;

											playerPropertyChanged_numPLst(this, new RenlaNix.CEventData(0, new object[3] 
											{
												_DropItem, 
												m_ListMachineToPool[Found].OldNumPlst[idx], 
												Info_Players.InfoPlayerList[idx].Value.NumPLst.Value}));
										}

										m_ListMachineToPool[Found].OldNumPlst[idx] = Info_Players.InfoPlayerList[idx].Value.NumPLst.Value;
									}
									#endregion
									#region Champs idElem
									// Same pattern for the current element; OldIdElem is kept
									// apart from OldPlstIdElem, which only the live bit uses.
									if(m_ListMachineToPool[Found].OldIdElem[idx] != Info_Players.InfoPlayerList[idx].Value.idElem.Value)
									{
										if(playerPropertyChanged_IdElem != null)
										{
											RenlaNix.DragDropChannel _DropItem = new RenlaNix.DragDropChannel();
									
											_DropItem.RoutageMachineNum = iMachineNum;
											_DropItem.ChannelNum = Convert.ToByte(idx + 0x01);
											_DropItem.ChannelType = 0x01;

											playerPropertyChanged_IdElem(this, new RenlaNix.CEventData(0, new object[3] {_DropItem, m_ListMachineToPool[Found].OldIdElem[idx], Info_Players.InfoPlayerList[idx].Value.idElem.Value}));
										}

										m_ListMachineToPool[Found].OldIdElem[idx] = Info_Players.InfoPlayerList[idx].Value.idElem.Value;
									}
									#endregion
									#region Champs idElemPrv
									if(m_ListMachineToPool[Found].OldIdElemPrv[idx] != Info_Players.InfoPlayerList[idx].Value.idElemPrv.Value)
									{
										if(playerPropertyChanged_IdElemPrv != null)
										{
											RenlaNix.DragDropChannel _DropItem = new RenlaNix.DragDropChannel();
									
											_DropItem.RoutageMachineNum = iMachineNum;
											_DropItem.ChannelNum = Convert.ToByte(idx + 0x01);
											_DropItem.ChannelType = 0x01;

											playerPropertyChanged_IdElemPrv(this, new RenlaNix.CEventData(0, new object[3] {_DropItem, m_ListMachineToPool[Found].OldIdElemPrv[idx], Info_Players.InfoPlayerList[idx].Value.idElemPrv.Value}));
										}

										m_ListMachineToPool[Found].OldIdElemPrv[idx] = Info_Players.InfoPlayerList[idx].Value.idElemPrv.Value;
									}
									#endregion
								}
							}

							// Broadcasts the whole InfoPlayers, including unselected players and
							// the zeroed idle fields, and only for a registered machine.
							m_Avsp.IpClientGetDataNotify.BroadCastNotifyGetInfoPlay(iMachineNum, Info_Players);

							m_CounterReceivePlayer ++;
						}
						break;
					// Unlike command 0x1, the timeline is broadcast and counted even when the
					// machine is not in the list.
					case 0x4:
						Found = m_ListMachineToPool.BinarySearch(new MachineToPool(iMachineNum, 0x00, 0x0000, 0, false), new SynchroCompareMachineToPoolSearch());
						if(Found >= 0x00)
						{
							m_ListMachineToPool[Found].cmdGetInfoTimeLineSent = false;
							m_ListMachineToPool[Found].NbcmdGetInfoTimeLineNotSent = 0;
						}

						InfoTL = (InfoTimeLine)(((object[])(((object[])(EventData.objParameters))[0x01]))[0x00]);

						m_Avsp.IpClientGetDataNotify.BroadCastNotifyGetInfoTimeLine(iMachineNum, InfoTL);
						m_CounterReceiveTimeLine ++;
						break;
				}
			}
			catch (Exception _Exp)
			{
				CLog.Log.AddException(m_LogType, _Exp);
			}
		}

		/// <summary>
		/// Handles recorder answer 0x1; other commands are ignored. The machine entry is found
		/// through the LsmSerialNum at payload index 2, the serial DoSendRequest sent next to the
		/// gateway ID.
		/// </summary>
		private void Event_MulticamRecRespond(object sender, EventArgs e)
		{
			CEventData EventData = (CEventData)e;
			uint SerialNum;
			int Found;
			IpdDataObject.LsmSerialNum machine;

			try
			{
				SerialNum = ((CMsgInfo)(((object[])(EventData.objParameters))[0x00])).MachineID;

				switch(EventData.intCommande)
				{
					case 0x1:
						IpdDataObject.InfoRecorders Info_Recorders;

						machine = ((LsmSerialNum)(((object[])((object[])(EventData.objParameters))[0x01])[0x02]));
						Found = m_ListMachineToPool.BinarySearch(new MachineToPool((uint)machine.SerialNum.Value, 0x00, 0x0000, 0, false), new SynchroCompareMachineToPoolSearch());

						Info_Recorders = (InfoRecorders)(((object[])(((object[])(EventData.objParameters))[0x01]))[0x01]);
						
						if(Found >= 0x00)
						{
							m_ListMachineToPool[Found].cmdGetInfoRecSent = false;
							m_ListMachineToPool[Found].NbcmdGetInfoRecNotSent = 0;
							// Cached for DoModifyTrainBorneInDB, which writes these timecodes to
							// the database on its next pass.
							m_ListMachineToPool[Found].OldInfoRecorders = Info_Recorders;
						}

						// Broadcast under the polled machine's serial even when no entry matched.
						m_Avsp.IpClientGetDataNotify.BroadCastNotifyGetInfoRec((uint)machine.SerialNum.Value, Info_Recorders);

						m_CounterReceiveRecorder ++;
						break;
				}
			}
			catch (Exception _Exp)
			{
				CLog.Log.AddException(m_LogType, _Exp);
			}
		}

		/// <summary>
		/// Handles system answers: 0x5 TcIn, 0x2 capacity, 0x8 IpDirectorZalneVels, 0xB
		/// MulticamInformation.
		/// </summary>
		private void Event_MulticamSystemRespond(object sender, EventArgs e)
		{
			try
			{
				uint MachineNum;
				int Found;
				IpdDataObject.MulticamInformation MulticamInformationInCache;
				CEventData EventData = (CEventData)e;

				int MachineSerialNumber;
				int UserId;

				// Every case reads the answering MachineID from the CMsgInfo at index 0 and its
				// data object from index 0 of the payload array.
				MachineNum = ((CMsgInfo)(((object[])(EventData.objParameters))[0x00])).MachineID;

				switch(EventData.intCommande)
				{
					case 0x5:

						Found = m_ListMachineToPool.BinarySearch(new MachineToPool(MachineNum, 0x00, 0x0000, 0, false), new SynchroCompareMachineToPoolSearch());
						if(Found >= 0x00)
						{
							m_ListMachineToPool[Found].cmdTcInSent = false;
							m_ListMachineToPool[Found].NbcmdTcInNotSent = 0;
						}

						TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TimeCode;

						TimeCode = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)(((object[])(((object[])(EventData.objParameters))[0x01]))[0x00]);

						// Stored before the broadcast; every later live-bit on-air date comes from
						// this value.
						s_LTC = TimeCode;

						m_Avsp.IpClientGetDataNotify.BroadCastNotifyGetTcIn(MachineNum, TimeCode);

						m_CounterReceiveTcIn ++;
						break;

					case 0x2:

						Found = m_ListMachineToPool.BinarySearch(new MachineToPool(MachineNum, 0x00, 0x0000, 0, false), new SynchroCompareMachineToPoolSearch());
						if(Found >= 0x00)
						{
							m_ListMachineToPool[Found].cmdGetCapacitySent = false;
							m_ListMachineToPool[Found].NbcmdGetCapacityNotSent = 0;
						}

						IpdDataObject.MulticamCapacity Capacity;

						Capacity = (MulticamCapacity)(((object[])(((object[])(EventData.objParameters))[0x01]))[0x00]);

						m_Avsp.IpClientGetDataNotify.BroadCastNotifyGetCapacity(MachineNum, Capacity);

						m_CounterReceiveCapacity ++;
						break;
					case 0x8:

						Found = m_ListMachineToPool.BinarySearch(new MachineToPool(MachineNum, 0x00, 0x0000, 0, false), new SynchroCompareMachineToPoolSearch());
						if(Found >= 0x00)
						{
							m_ListMachineToPool[Found].cmdGetIpDirectorZalneVelsSent = false;
							m_ListMachineToPool[Found].NbcmdGetIpDirectorZalneVelsNotSent = 0;
						}

						IpdDataObject.IPDirectorZalneVels IpDirectorZalneVel;

						IpDirectorZalneVel = (IpdDataObject.IPDirectorZalneVels)(((object[])(((object[])(EventData.objParameters))[0x01]))[0x00]);

						m_Avsp.IpClientGetDataNotify.BroadCastNotifyGetInfoIPDirectorZalneVel(MachineNum, IpDirectorZalneVel);

						m_CounterReceiveIpDirectorZalneVels ++;
						break;
					case 0xB:

						Found = m_ListMachineToPool.BinarySearch(new MachineToPool(MachineNum, 0x00, 0x0000, 0, false), new SynchroCompareMachineToPoolSearch());
						if(Found >= 0x00)
						{
							m_ListMachineToPool[Found].cmdGetMulticamInformationSent = false;
							m_ListMachineToPool[Found].NbcmdGetMulticamInformationNotSent = 0;
						}

						IpdDataObject.MulticamInformation MulticamInformation;

						MulticamInformation = (MulticamInformation)(((object[])(((object[])(EventData.objParameters))[0x01]))[0x00]);

						// The serial names the performance counter instance and is the argument of
						// every error below; UserId is passed only with the network error.
						MachineSerialNumber = this.m_Avsp.GetSerialNumberFromMachineID(MachineNum);
						UserId = this.m_Avsp.GetNumUserFromMachineID(MachineNum);

						#region "Performance monitoring"
						// The counter objects are static and shared, so before every write all
						// twenty are rebound to this machine's serial as instance name, and
						// answers from different machines take turns on the same objects. ReadOnly
						// false allows RawValue to be set. An exception here is logged and the
						// rest of the answer is still handled.
						try
						{
                            m_NbIrq.CategoryName = PERF_CATEGORY_NAME;
                            m_BgTaskSpeed.CategoryName = PERF_CATEGORY_NAME;
                            m_BgTaskPer100It.CategoryName = PERF_CATEGORY_NAME;
                            m_Div2mCode.CategoryName = PERF_CATEGORY_NAME;
                            m_ExcessIrq.CategoryName = PERF_CATEGORY_NAME;
                            m_SdtiCmdTimeOut.CategoryName = PERF_CATEGORY_NAME;
                            m_SdtiBdcTimeOut.CategoryName = PERF_CATEGORY_NAME;
                            m_SdtiLight.CategoryName = PERF_CATEGORY_NAME;
                            m_StartItTaskSendCommand_Average.CategoryName = PERF_CATEGORY_NAME;
                            m_StartItTaskSendCommand_Worst.CategoryName = PERF_CATEGORY_NAME;
                            m_StartItTaskSendCommand_DeltaAverage.CategoryName = PERF_CATEGORY_NAME;
                            m_StartItTaskSendCommand_DeltaWorst.CategoryName = PERF_CATEGORY_NAME;
                            m_EndItTaskControlManager_Average.CategoryName = PERF_CATEGORY_NAME;
                            m_EndItTaskControlManager_Worst.CategoryName = PERF_CATEGORY_NAME;
                            m_EndItTaskControlManager_DeltaAverage.CategoryName = PERF_CATEGORY_NAME;
                            m_EndItTaskControlManager_DeltaWorst.CategoryName = PERF_CATEGORY_NAME;
                            m_EndItTaskSendCommand_Average.CategoryName = PERF_CATEGORY_NAME;
                            m_EndItTaskSendCommand_Worst.CategoryName = PERF_CATEGORY_NAME;
                            m_EndItTaskSendCommand_DeltaAverage.CategoryName = PERF_CATEGORY_NAME;
                            m_EndItTaskSendCommand_DeltaWorst.CategoryName = PERF_CATEGORY_NAME;

                            m_NbIrq.CounterName = PERF_COUNTER_NB_IRQ;
                            m_BgTaskSpeed.CounterName = PERF_COUNTER_BG_TASK_SPEED;
                            m_BgTaskPer100It.CounterName = PERF_COUNTER_BG_TASK_PER_100_IT;
                            m_Div2mCode.CounterName = PERF_COUNTER_DIV_2_MCODE;
                            m_ExcessIrq.CounterName = PERF_COUNTER_EXCESS_IRQ;
                            m_SdtiCmdTimeOut.CounterName = PERF_COUNTER_SDTI_CMD_TIME_OUT;
                            m_SdtiBdcTimeOut.CounterName = PERF_COUNTER_SDTI_BDC_TIME_OUT;
                            m_SdtiLight.CounterName = PERF_COUNTER_SDTI_LIGHT;
                            m_StartItTaskSendCommand_Average.CounterName = PERF_COUNTER_START_IT_TASK_SEND_COMMAND_AVERAGE;
                            m_StartItTaskSendCommand_Worst.CounterName = PERF_COUNTER_START_IT_TASK_SEND_COMMAND_WORST;
                            m_StartItTaskSendCommand_DeltaAverage.CounterName = PERF_COUNTER_START_IT_TASK_SEND_COMMAND_DELTA_AVERAGE;
                            m_StartItTaskSendCommand_DeltaWorst.CounterName = PERF_COUNTER_START_IT_TASK_SEND_COMMAND_DELTA_WORST;
                            m_EndItTaskControlManager_Average.CounterName = PERF_COUNTER_END_IT_TASK_CONTROL_MANAGER_AVERAGE;
                            m_EndItTaskControlManager_Worst.CounterName = PERF_COUNTER_END_IT_TASK_CONTROL_MANAGER_WORST;
                            m_EndItTaskControlManager_DeltaAverage.CounterName = PERF_COUNTER_END_IT_TASK_CONTROL_MANAGER_DELTA_AVERAGE;
                            m_EndItTaskControlManager_DeltaWorst.CounterName = PERF_COUNTER_END_IT_TASK_CONTROL_MANAGER_DELTA_WORST;
                            m_EndItTaskSendCommand_Average.CounterName = PERF_COUNTER_END_IT_TASK_SEND_COMMAND_AVERAGE;
                            m_EndItTaskSendCommand_Worst.CounterName = PERF_COUNTER_END_IT_TASK_SEND_COMMAND_WORST;
                            m_EndItTaskSendCommand_DeltaAverage.CounterName = PERF_COUNTER_END_IT_TASK_SEND_COMMAND_DELTA_AVERAGE;
                            m_EndItTaskSendCommand_DeltaWorst.CounterName = PERF_COUNTER_END_IT_TASK_SEND_COMMAND_DELTA_WORST;

                            m_NbIrq.InstanceName = MachineSerialNumber.ToString();
                            m_BgTaskSpeed.InstanceName = MachineSerialNumber.ToString();
                            m_BgTaskPer100It.InstanceName = MachineSerialNumber.ToString();
                            m_Div2mCode.InstanceName = MachineSerialNumber.ToString();
                            m_ExcessIrq.InstanceName = MachineSerialNumber.ToString();
                            m_SdtiCmdTimeOut.InstanceName = MachineSerialNumber.ToString();
                            m_SdtiBdcTimeOut.InstanceName = MachineSerialNumber.ToString();
                            m_SdtiLight.InstanceName = MachineSerialNumber.ToString();
                            m_StartItTaskSendCommand_Average.InstanceName = MachineSerialNumber.ToString();
                            m_StartItTaskSendCommand_Worst.InstanceName = MachineSerialNumber.ToString();
                            m_StartItTaskSendCommand_DeltaAverage.InstanceName = MachineSerialNumber.ToString();
                            m_StartItTaskSendCommand_DeltaWorst.InstanceName = MachineSerialNumber.ToString();
                            m_EndItTaskControlManager_Average.InstanceName = MachineSerialNumber.ToString();
                            m_EndItTaskControlManager_Worst.InstanceName = MachineSerialNumber.ToString();
                            m_EndItTaskControlManager_DeltaAverage.InstanceName = MachineSerialNumber.ToString();
                            m_EndItTaskControlManager_DeltaWorst.InstanceName = MachineSerialNumber.ToString();
                            m_EndItTaskSendCommand_Average.InstanceName = MachineSerialNumber.ToString();
                            m_EndItTaskSendCommand_Worst.InstanceName = MachineSerialNumber.ToString();
                            m_EndItTaskSendCommand_DeltaAverage.InstanceName = MachineSerialNumber.ToString();
                            m_EndItTaskSendCommand_DeltaWorst.InstanceName = MachineSerialNumber.ToString();

                            m_NbIrq.ReadOnly = false;
                            m_BgTaskSpeed.ReadOnly = false;
                            m_BgTaskPer100It.ReadOnly = false;
                            m_Div2mCode.ReadOnly = false;
                            m_ExcessIrq.ReadOnly = false;
                            m_SdtiCmdTimeOut.ReadOnly = false;
                            m_SdtiBdcTimeOut.ReadOnly = false;
                            m_SdtiLight.ReadOnly = false;
                            m_StartItTaskSendCommand_Average.ReadOnly = false;
                            m_StartItTaskSendCommand_Worst.ReadOnly = false;
                            m_StartItTaskSendCommand_DeltaAverage.ReadOnly = false;
                            m_StartItTaskSendCommand_DeltaWorst.ReadOnly = false;
                            m_EndItTaskControlManager_Average.ReadOnly = false;
                            m_EndItTaskControlManager_Worst.ReadOnly = false;
                            m_EndItTaskControlManager_DeltaAverage.ReadOnly = false;
                            m_EndItTaskControlManager_DeltaWorst.ReadOnly = false;
                            m_EndItTaskSendCommand_Average.ReadOnly = false;
                            m_EndItTaskSendCommand_Worst.ReadOnly = false;
                            m_EndItTaskSendCommand_DeltaAverage.ReadOnly = false;
                            m_EndItTaskSendCommand_DeltaWorst.ReadOnly = false;

                            // Each value is copied as a raw 64-bit number; each of the three
                            // ItTask groups supplies average, worst, delta average and delta
                            // worst.
                            m_NbIrq.RawValue                   = (long)MulticamInformation.NbIrq.Value;
                            m_BgTaskSpeed.RawValue             = (long)MulticamInformation.BgTaskSpeed.Value;
                            m_BgTaskPer100It.RawValue          = (long)MulticamInformation.BgTaskPer100It.Value;
                            m_Div2mCode.RawValue               = (long)MulticamInformation.Div2mCode.Value;
                            m_ExcessIrq.RawValue               = (long)MulticamInformation.ExcessIrq.Value;
                            m_SdtiCmdTimeOut.RawValue          = (long)MulticamInformation.SdtiCmdTimeOut.Value;
                            m_SdtiBdcTimeOut.RawValue          = (long)MulticamInformation.SdtiBdcTimeOut.Value;
                            m_SdtiLight.RawValue               = (long)MulticamInformation.SdtiLight.Value;
                            m_StartItTaskSendCommand_Average.RawValue          = (long)MulticamInformation.StartItTaskSendCommand.Value.Average;
                            m_StartItTaskSendCommand_Worst.RawValue            = (long)MulticamInformation.StartItTaskSendCommand.Value.Worst;
                            m_StartItTaskSendCommand_DeltaAverage.RawValue     = (long)MulticamInformation.StartItTaskSendCommand.Value.DeltaAverage;
                            m_StartItTaskSendCommand_DeltaWorst.RawValue       = (long)MulticamInformation.StartItTaskSendCommand.Value.DeltaWorst;
                            m_EndItTaskControlManager_Average.RawValue         = (long)MulticamInformation.EndItTaskControlManager.Value.Average;
                            m_EndItTaskControlManager_Worst.RawValue           = (long)MulticamInformation.EndItTaskControlManager.Value.Worst;
                            m_EndItTaskControlManager_DeltaAverage.RawValue    = (long)MulticamInformation.EndItTaskControlManager.Value.DeltaAverage;
                            m_EndItTaskControlManager_DeltaWorst.RawValue      = (long)MulticamInformation.EndItTaskControlManager.Value.DeltaWorst;
                            m_EndItTaskSendCommand_Average.RawValue            = (long)MulticamInformation.EndItTaskSendCommand.Value.Average;
                            m_EndItTaskSendCommand_Worst.RawValue              = (long)MulticamInformation.EndItTaskSendCommand.Value.Worst;
                            m_EndItTaskSendCommand_DeltaAverage.RawValue       = (long)MulticamInformation.EndItTaskSendCommand.Value.DeltaAverage;
                            m_EndItTaskSendCommand_DeltaWorst.RawValue         = (long)MulticamInformation.EndItTaskSendCommand.Value.DeltaWorst;

						}
						catch (Exception exx)
						{
							CLog.Log.AddException(m_LogType, exx);
						}
						#endregion

						#region Error due to MonitoringInformation changes during mise en service
						// Compares the new information with the copy cached from the previous
						// answer and raises an error only on a rising edge: a flag that was false
						// and is now true, or a counter that grew. When no cache exists (first
						// answer or unknown machine), a freshly constructed MulticamInformation
						// serves as the baseline.
						if (m_BroadcastMessage)
						{
							MulticamInformationInCache = (Found >= 0x00) ? m_ListMachineToPool[Found].OldMulticamInformation : null;

							if (MulticamInformationInCache == null)
							{
								MulticamInformationInCache = new MulticamInformation();
							}

							if (MulticamInformation.Bad_GLK_KO && !MulticamInformationInCache.Bad_GLK_KO)
							{
								CErrorManager.ErrorManager.AddError(null, "MULTICAMINFORMATION_ERROR_BADGENLOCK", new object[] { MachineSerialNumber });
							}

							if (MulticamInformation.Bad_DISK_PROBLEM && !MulticamInformationInCache.Bad_DISK_PROBLEM)
							{
								CErrorManager.ErrorManager.AddError(null, "MULTICAMINFORMATION_ERROR_BADDISK", new object[] { MachineSerialNumber });
							}

							// The three SDTI flags share one error: any one of them rising raises
							// it once.
							if ((MulticamInformation.Bad_SDTI_CONNECTION_ERROR && !MulticamInformationInCache.Bad_SDTI_CONNECTION_ERROR) ||
								(MulticamInformation.Bad_SDTI_CORRUPTION_NOTIFY_LOST && !MulticamInformationInCache.Bad_SDTI_CORRUPTION_NOTIFY_LOST) ||
								(MulticamInformation.Bad_SDTI_CORRUPTION_USED_CLIP_FIFO && !MulticamInformationInCache.Bad_SDTI_CORRUPTION_USED_CLIP_FIFO))
							{
								CErrorManager.ErrorManager.AddError(null, "MULTICAMINFORMATION_ERROR_BADNET", UserId, new object[] { MachineSerialNumber });
							}

							if ((MulticamInformation.Bad_DB_CORRUPTION_INDEX_MISMATCH && !MulticamInformationInCache.Bad_DB_CORRUPTION_INDEX_MISMATCH) ||
								(MulticamInformation.Bad_DB_CORRUPTION_LOCAL_CLIPS && !MulticamInformationInCache.Bad_DB_CORRUPTION_LOCAL_CLIPS))
							{
								CErrorManager.ErrorManager.AddError(null, "MULTICAMINFORMATION_ERROR_DBCORRUPTED", new object[] { MachineSerialNumber });
							}

							if (MulticamInformation.ExcessIrq.Value > MulticamInformationInCache.ExcessIrq.Value)
							{
								CErrorManager.ErrorManager.AddError(null, "MULTICAMINFORMATION_ERROR_NUMBERDRIFTRAISED", new object[] { MachineSerialNumber });
							}

							// Divergence is compared by absolute value: going from -3 to 5 raises
							// the error, going from 5 to -4 does not.
							if (Math.Abs((long)MulticamInformation.Div2mCode.Value) > Math.Abs((long)MulticamInformationInCache.Div2mCode.Value))
							{
								CErrorManager.ErrorManager.AddError(null, "MULTICAMINFORMATION_ERROR_IRQDIVERGENCERAISED", new object[] { MachineSerialNumber });
							}

							if (MulticamInformation.SdtiHeavy.Value > MulticamInformationInCache.SdtiHeavy.Value)
							{
								CErrorManager.ErrorManager.AddError(null, "MULTICAMINFORMATION_ERROR_HEAVYTRAFFICONSDTI", new object[] { MachineSerialNumber });
							}
						}
						#endregion

						// The cache is replaced only after the comparisons; storing it first would
						// make every comparison see equal values.
						if(Found >= 0x00)
							m_ListMachineToPool[Found].OldMulticamInformation = (IpdDataObject.MulticamInformation)MulticamInformation.Clone();

						// Broadcast and counted whether or not the machine is registered.
						m_Avsp.IpClientGetDataNotify.BroadCastNotifyGetMulticamInformation(MachineNum, MulticamInformation);

						m_CounterReceiveMulticamInformation ++;
						break;
				}
			}
			catch (Exception _Exp)
			{
				CLog.Log.AddException(m_LogType, _Exp);
			}
		}

		/// <summary>
		/// Handles config answer 0x01: clears the in-flight state when the machine is known, then
		/// always broadcasts and counts.
		/// </summary>
		private void Event_MulticamConfigRespond(object sender, EventArgs e)
		{
			uint MachineNum;
			int Found;

			IpdDataObject.ConfigMulticam ConfigMulticam;
			CEventData EventData = (CEventData)e;

			try
			{
				MachineNum = ((CMsgInfo)(((object[])(EventData.objParameters))[0x00])).MachineID;

				switch(EventData.intCommande)
				{
					case 0x01:

						Found = m_ListMachineToPool.BinarySearch(new MachineToPool(MachineNum, 0x00, 0x0000, 0, false), new SynchroCompareMachineToPoolSearch());
						if(Found >= 0x00)
						{
							m_ListMachineToPool[Found].cmdGetMulticamConfigSent = false;
							m_ListMachineToPool[Found].NbcmdGetMulticamConfigNotSent = 0;
						}

						ConfigMulticam = (IpdDataObject.ConfigMulticam)(((object[])(((object[])(EventData.objParameters))[0x01]))[0x00]);

						m_Avsp.IpClientGetDataNotify.BroadCastNotifyGetMulticamConfig(MachineNum, ConfigMulticam);
						m_CounterReceiveConfig ++;
						break;
				}
			}
			catch (Exception _Exp)
			{
				CLog.Log.AddException(m_LogType, _Exp);
			}
		}

		/// <summary>
		/// Handles GPI answers 0x01 (inputs) and 0x02 (outputs); each clears only its own flag and
		/// count, and both broadcast even for unknown machines.
		/// </summary>
		private void Event_MulticamGpiRespond(object sender, EventArgs e)
		{
			uint MachineNum;
			int Found;

			IpdDataObject.InfoGPIIns InfoGpiInInfo;
			IpdDataObject.InfoGPIOuts InfoGpiOutInfo;

			CEventData EventData = (CEventData)e;

			try
			{
				MachineNum = ((CMsgInfo)(((object[])(EventData.objParameters))[0x00])).MachineID;

				switch(EventData.intCommande)
				{
					case 0x01://Get gpi in
						Found = m_ListMachineToPool.BinarySearch(new MachineToPool(MachineNum, 0x00, 0x0000, 0, false), new SynchroCompareMachineToPoolSearch());
						if(Found >= 0x00)
						{
							m_ListMachineToPool[Found].cmdGetInfoGpiInSent = false;
							m_ListMachineToPool[Found].NbcmdGetInfoGpiInsNotSent = 0;
						}

						InfoGpiInInfo = (InfoGPIIns)(((object[])(((object[])(EventData.objParameters))[0x01]))[0x00]);

						m_Avsp.IpClientGetDataNotify.BroadCastNotifyGetGpiInfoIn(MachineNum, InfoGpiInInfo);
						m_CounterReceiveGpiIn ++;
						
						break;

					case 0x02://Get gpi out
						Found = m_ListMachineToPool.BinarySearch(new MachineToPool(MachineNum, 0x00, 0x0000, 0, false), new SynchroCompareMachineToPoolSearch());
						if(Found >= 0x00)
						{
							m_ListMachineToPool[Found].cmdGetInfoGpiOutSent = false;
							m_ListMachineToPool[Found].NbcmdGetInfoGpiOutsNotSent = 0;
						}

						InfoGpiOutInfo = (InfoGPIOuts)(((object[])(((object[])(EventData.objParameters))[0x01]))[0x00]);

						m_Avsp.IpClientGetDataNotify.BroadCastNotifyGetGpiInfoOut(MachineNum, InfoGpiOutInfo);
						m_CounterReceiveGpiOut ++;
						
						break;
				}
			}
			catch (Exception _Exp)
			{
				CLog.Log.AddException(m_LogType, _Exp);
			}
		}

		/// <summary>
		/// Maps InfoPlayer.Status with IsTimeLine and ForceMode to a mode. With bit 0x80 set, 0x40
		/// picks the first or second variant of the playlist and timeline results; with 0x80 clear,
		/// 0x40 picks CLIP_DIFF over CLIP_EDIT. A zero low nibble overrides everything with IDLE.
		/// Examples: 0xC1, IsTimeLine 0, ForceMode 0 gives PLST_DIFF; ForceMode 1 gives PLST_EDIT;
		/// 0x81 with IsTimeLine 1 gives TL_EDIT; 0x41 gives CLIP_DIFF; 0xC0 gives IDLE. An
		/// exception returns NONE.
		/// </summary>
		private enumDiffModePlayer getStatus(IpdDataObject.InfoPlayer _currentInfoPlay)
		{
			enumDiffModePlayer result = enumDiffModePlayer.NONE;
			
			try
			{
				byte rolesStatus = _currentInfoPlay.Status.Value;

				if ((rolesStatus & 0x80) != 0)
				{
					if ((rolesStatus & 0x40) != 0)
					{
						if(_currentInfoPlay.IsTimeLine.Value != 0)
						{
							result = enumDiffModePlayer.TL_DIFF;
						}
						else
						{
							if(_currentInfoPlay.ForceMode.Value == 0)
							{
								result = enumDiffModePlayer.PLST_DIFF;
							}
							else
							{
								result = enumDiffModePlayer.PLST_EDIT;
							}
						}
					}
					else
					{
						if (_currentInfoPlay.IsTimeLine.Value != 0) 
						{
							result = enumDiffModePlayer.TL_EDIT;
						}
						else 
						{
							result = enumDiffModePlayer.PLST_EDIT;
						}
					}
				}
				else
				{
					if ((rolesStatus & 0x40) != 0)
					{
						result = enumDiffModePlayer.CLIP_DIFF;
					}
					else
					{
						result = enumDiffModePlayer.CLIP_EDIT;
					}
				}

				if ((rolesStatus & 0x0F) == 0)
				{
					result = enumDiffModePlayer.IDLE;
				}
			}
			catch (Exception ex) 
			{
				CLog.Log.AddException(this.m_LogType, ex);
			}

			return result;
		}

		/// <summary>
		/// Writes one record as &lt;folder&gt;\&lt;channel name&gt;.xml, deleting the previous file
		/// first so each channel keeps only its latest state. Nothing is written when the option is
		/// off, no folder is set or CPing.Ping.DirectoryExist reports the folder absent; an empty
		/// channel name gives a file named just .xml. Runs only on the DoWriteLiveBit thread.
		/// </summary>
		private void SaveLiveBit(LiveBitInfo _lbi)
		{
			try
			{
				string filePath = "";
				string liveBitFolder = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.PlaylistLiveBitFolder;

				if (CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.ActivatePlaylistLiveBit && 
					liveBitFolder.Length > 0 &&
					RenlaNix.CPing.Ping.DirectoryExist(liveBitFolder))
				{
					// A folder given with or without a trailing backslash yields the same path.
					if (liveBitFolder.EndsWith("\\") == false)
					{
						liveBitFolder += "\\";
					}

					liveBitFolder += _lbi.channelName;

					filePath = liveBitFolder + ".xml";

					if (File.Exists(filePath))
					{
						File.Delete(filePath);
					}

					
					XmlDocument liveBitDocument = new XmlDocument();
					XmlElement rootElement;
					XmlElement tempElement, playlistInfo, clipInfo;
                    
					// Layout: playlist_livebit holding on-air_datetime, playlist_info and
					// clip_info; these element names and their order form the file format read by
					// consumers of the folder.
					rootElement = liveBitDocument.CreateElement("playlist_livebit");                                                             

					liveBitDocument.AppendChild(rootElement);

					tempElement = liveBitDocument.CreateElement("on-air_datetime");
					tempElement.InnerText = _lbi.OnAirDate.Trim();
					rootElement.AppendChild(tempElement);

					playlistInfo = liveBitDocument.CreateElement("playlist_info");

					rootElement.AppendChild(playlistInfo);

					tempElement = liveBitDocument.CreateElement("varID");
					tempElement.InnerText = _lbi.plVarID;
					playlistInfo.AppendChild(tempElement);

					tempElement = liveBitDocument.CreateElement("umID");
					tempElement.InnerText = _lbi.plUmID;
					playlistInfo.AppendChild(tempElement);	

					tempElement = liveBitDocument.CreateElement("name");
					tempElement.InnerText = _lbi.plName;
					playlistInfo.AppendChild(tempElement);	

					tempElement = liveBitDocument.CreateElement("PlaylistStatus");
					tempElement.InnerText = _lbi.playlistStatus;
					playlistInfo.AppendChild(tempElement);
					

					clipInfo = liveBitDocument.CreateElement("clip_info");
					rootElement.AppendChild(clipInfo);

					tempElement = liveBitDocument.CreateElement("umID");
					tempElement.InnerText = _lbi.clipUmID;
					clipInfo.AppendChild(tempElement);
		
					tempElement = liveBitDocument.CreateElement("varID");
					tempElement.InnerText = _lbi.clipVarID;
					clipInfo.AppendChild(tempElement);

					tempElement = liveBitDocument.CreateElement("name");
					tempElement.InnerText = _lbi.clipName;
					clipInfo.AppendChild(tempElement);

					tempElement = liveBitDocument.CreateElement("lsmid");
					tempElement.InnerText = _lbi.clipLsmID;
					clipInfo.AppendChild(tempElement);

					tempElement = liveBitDocument.CreateElement("position");
					tempElement.InnerText = _lbi.clipPosition.ToString();
					clipInfo.AppendChild(tempElement);

					tempElement = liveBitDocument.CreateElement("IpdPosition");
					tempElement.InnerText = _lbi.ipdPosition.ToString();
					clipInfo.AppendChild(tempElement);

					tempElement = liveBitDocument.CreateElement("speedN");
					tempElement.InnerText = _lbi.clipSpeedN.ToString();
					clipInfo.AppendChild(tempElement);

					tempElement = liveBitDocument.CreateElement("speedD");
					tempElement.InnerText = _lbi.clipSpeedD.ToString();
					clipInfo.AppendChild(tempElement);
						
					liveBitDocument.SaveTorbetor(filePath);
				}
			}
			catch (Exception ex) 
			{
				CLog.Log.AddException(this.m_LogType, ex);
			}
		}

		/// <summary>
		/// Looks up one element of a playlist on machine _lsmSN: the playlist item with
		/// LsmPlaylistNum _numPLst and SQLStatus 1 joined to its elements, filtered on
		/// PlaylistElemNum only when _plPos is above 0; with 0, the first row returned is used.
		/// Outputs start empty or 0 so callers get defined values on any failure. Returns true
		/// whenever the connection was usable, even when no row matched.
		/// </summary>
		private bool GetPlaylistItemInformation (uint _lsmSN, byte _numPLst, uint _plPos, out string _plUMID, out string _plVarID, out string _plName, out short _itPos, out string _clipLouthID, out short _IpdPos)
		{
			bool result = false;			

			CIpRemoteDb.CIpRemoteDb ipdb = null;
			SqlDataReader reader = null;
		
			_plUMID = "";
			_plVarID = "";
			_plName = "";
			_itPos = 0;
			_clipLouthID = "";
			_IpdPos = 0;

			try 
			{
				ipdb = new CIpRemoteDb.CIpRemoteDb("GetPlaylistItemInformation", m_LogType);
					
				if (ipdb.Status == 1)
				{
					#region position dans la playlist
					string strSQL = 
						"SELECT PlaylistItem.UmID, PlaylistItem.VarID, PlaylistItem.Name, PlaylistElem.[Position], PlaylistElem.ClipLouthID,PlaylistElem.[IpdPosition] " + 
						"FROM PlaylistItem INNER JOIN PlaylistElem ON PlaylistItem.ID = PlaylistElem.PlaylistItemID " +
						"WHERE (PlaylistItem.LsmSerialNum = @1) AND ";

					if (_plPos > 0)
					{
						strSQL += "(PlaylistElem.PlaylistElemNum = @4 ) AND ";
					}
					strSQL += "(PlaylistItem.LsmPlaylistNum = @2) AND " +
						"(PlaylistItem.SQLStatus = @3)";

					// Only the first row is read; further matches are ignored.
					if (ipdb.Select(ref reader, strSQL, Convert.ToInt32 (_lsmSN), _numPLst, 1, Convert.ToInt32(_plPos)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)							
						if (reader.Read())
						{
							_plUMID = reader.GetString (0).Trim();
							if (!reader.IsDBNull(1))
							{
								_plVarID = reader.GetString(1).Trim();
							}
							if (!reader.IsDBNull(2))
							{
								_plName = reader.GetString(2).Trim();
							}
							if (!reader.IsDBNull(3))
							{
								// Stored positions are returned plus one: a stored 0 comes back as
								// 1.
								_itPos = reader.GetInt16(3);
								_itPos++;
							}
							if (!reader.IsDBNull(4))
							{
								_clipLouthID = reader.GetString(4).Trim();
							}
							if (!reader.IsDBNull(5))
							{
								// Same plus-one rule for the IpdPosition column.
								_IpdPos = reader.GetInt16(5);
								_IpdPos++;
							}
							
						}
					
					if (reader != null)
					{
						reader.Close();
						reader = null;
					}
					result = true;
						
					#endregion
				}
			} 
			catch (Exception ex)
			{
				CLog.Log.AddException(this.m_LogType, ex);
			}
			finally
			{
				try 
				{ 
					if (reader != null)
					{
						reader.Close();
						reader = null;
					}
					if (ipdb != null)
					{
						ipdb.Destroy();
						ipdb = null;
					} 
						
				}
				catch { }

			}

			return result;
		}

		/// <summary>
		/// Fills clip name, VarID and LSM ID from the AssetItem whose ClipLouthID equals clipUmID
		/// and whose Status is 1. Skips the query and returns false when clipUmID is empty; returns
		/// true once the query has run, whether or not a row matched.
		/// </summary>
		private bool GetClipInformation (LiveBitInfo _liveBitInfo)
		{
			bool result = false;			

			CIpRemoteDb.CIpRemoteDb ipdb = null;
			SqlDataReader reader = null;
		
			try 
			{
				ipdb = new CIpRemoteDb.CIpRemoteDb("GetClipInformation", m_LogType);
					
				if ((_liveBitInfo.clipUmID.Length > 0) && (ipdb.Status == 1))
				{
					#region
					string strSQL = 
						"SELECT Name, VarID, LsmID, Camera, LsmNum FROM AssetItem WHERE (ClipLouthID = @1) AND (Status = @2)";

					if (ipdb.Select(ref reader, strSQL, _liveBitInfo.clipUmID , 1) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)							
						if (reader.Read())
						{
							_liveBitInfo.clipName = reader.GetString (0).Trim();
							if (!reader.IsDBNull(1))
							{
								_liveBitInfo.clipVarID = reader.GetString(1).Trim();
							}
							
							if (!reader.IsDBNull(2) && (!reader.IsDBNull(3)) && (!reader.IsDBNull(4)))
							{
								// Built only when all three columns are non-null: LsmID 12, camera
								// A and LsmNum 3 give 012A/03.
								_liveBitInfo.clipLsmID = reader.GetInt16(2).ToString("000") + reader.GetString(3).Trim() + "/" + reader.GetByte(4).ToString("00");
							}
						}
					
					if (reader != null)
					{
						reader.Close();
						reader = null;
					}
					result = true;
					#endregion
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(this.m_LogType, ex);
			}
			finally
			{
				try 
				{ 
					if (reader != null)
					{
						reader.Close();
						reader = null;
					}
					if (ipdb != null)
					{
						ipdb.Destroy();
						ipdb = null;
					} 
						
				}
				catch(Exception ex) 
				{
					CLog.Log.AddException(this.m_LogType, ex);
				}
			}

			return result;
		}

		/// <summary>
		/// Name of the online player (Online 1) numbered _num on machine _lsmSN; returns an empty
		/// string when the connection fails, no row exists or the name is null.
		/// </summary>
		private String GetChannelName (uint _lsmSN, byte _num) 
		{
			string result = "";
			
			CIpRemoteDb.CIpRemoteDb ipdb = null;
			SqlDataReader reader = null;
		
			try
			{
				ipdb = new CIpRemoteDb.CIpRemoteDb("GetChannelName", m_LogType);
					
				if (ipdb.Status == 1)
				{
					string strSQL = "SELECT Name FROM PlayerItem WHERE (LsmSerialNum = @1) AND (Num = @2) AND (Online = @3)";

					if (ipdb.Select(ref reader, strSQL, Convert.ToInt32 (_lsmSN), _num, 1) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)							
					{
						if (reader.Read() && (!reader.IsDBNull (0)))
						{
							result = reader.GetString (0).Trim();
						}
					}
					if (reader != null)
					{
						reader.Close();
						reader = null;
					}
				}
			} 
			catch (Exception ex)
			{
				CLog.Log.AddException(this.m_LogType, ex);
			}
			finally
			{
				try 
				{ 
					if (reader != null)
					{
						reader.Close();
						reader = null;
					}
					if (ipdb != null)
					{
						ipdb.Destroy();
						ipdb = null;
					} 
						
				}
				catch(Exception ex) 
				{
					CLog.Log.AddException(this.m_LogType, ex);
				}
			}

			return result;
		}
		#endregion

		#region Counter

		/// <summary>
		/// Shared by all instances and replaced by each new one; created unbound by
		/// InitPerformanceCounter and bound to category, counter and instance on each diagnostic
		/// answer.
		/// </summary>
		protected static PerformanceCounter m_NbIrq;
		protected static PerformanceCounter m_BgTaskSpeed;
		protected static PerformanceCounter m_BgTaskPer100It;
		protected static PerformanceCounter m_Div2mCode;
		protected static PerformanceCounter m_ExcessIrq;
		protected static PerformanceCounter m_SdtiCmdTimeOut;
		protected static PerformanceCounter m_SdtiBdcTimeOut;
		protected static PerformanceCounter m_SdtiLight;
		protected static PerformanceCounter m_StartItTaskSendCommand_Average;
		protected static PerformanceCounter m_StartItTaskSendCommand_Worst;
		protected static PerformanceCounter m_StartItTaskSendCommand_DeltaAverage;
		protected static PerformanceCounter m_StartItTaskSendCommand_DeltaWorst;
		protected static PerformanceCounter m_EndItTaskControlManager_Average;
		protected static PerformanceCounter m_EndItTaskControlManager_Worst;
		protected static PerformanceCounter m_EndItTaskControlManager_DeltaAverage;
		protected static PerformanceCounter m_EndItTaskControlManager_DeltaWorst;
		protected static PerformanceCounter m_EndItTaskSendCommand_Average;
		protected static PerformanceCounter m_EndItTaskSendCommand_Worst;
		protected static PerformanceCounter m_EndItTaskSendCommand_DeltaAverage;
		protected static PerformanceCounter m_EndItTaskSendCommand_DeltaWorst;

        /// <summary>
        /// Allocates the objects only; binding happens in Event_MulticamSystemRespond, so nothing
        /// is written until the first 0xB answer. Failures here are silently ignored.
        /// </summary>
        private void InitPerformanceCounter()
        {
            try
            {
                m_NbIrq = new PerformanceCounter();
                m_BgTaskSpeed = new PerformanceCounter();
                m_BgTaskPer100It = new PerformanceCounter();
                m_Div2mCode = new PerformanceCounter();
                m_ExcessIrq = new PerformanceCounter();
                m_SdtiCmdTimeOut = new PerformanceCounter();
                m_SdtiBdcTimeOut = new PerformanceCounter();
                m_SdtiLight = new PerformanceCounter();
                m_StartItTaskSendCommand_Average = new PerformanceCounter();
                m_StartItTaskSendCommand_Worst = new PerformanceCounter();
                m_StartItTaskSendCommand_DeltaAverage = new PerformanceCounter();
                m_StartItTaskSendCommand_DeltaWorst = new PerformanceCounter();
                m_EndItTaskControlManager_Average = new PerformanceCounter();
                m_EndItTaskControlManager_Worst = new PerformanceCounter();
                m_EndItTaskControlManager_DeltaAverage = new PerformanceCounter();
                m_EndItTaskControlManager_DeltaWorst = new PerformanceCounter();
                m_EndItTaskSendCommand_Average = new PerformanceCounter();
                m_EndItTaskSendCommand_Worst = new PerformanceCounter();
                m_EndItTaskSendCommand_DeltaAverage = new PerformanceCounter();
                m_EndItTaskSendCommand_DeltaWorst = new PerformanceCounter();   
            }
            catch(Exception)
            {}
        }

        /// <summary>
		/// Creer perfcounter categorie MI
		/// </summary>
		public void CreatePerformanceCategory(string _name, string _description, CounterCreationDataCollection _counterDatas)
		{
			// Drops and recreates the category so its counter list always matches _counterDatas;
			// MultiInstance lets each machine serial be its own instance. CloseSharedResources
			// then releases the counter data the process had cached. Failures are only logged, and
			// the constructor carries on.
			try
			{
				// Si categorie existe déjà on la delette
				if (PerformanceCounterCategory.Exists(_name))
					PerformanceCounterCategory.Delete(_name);

				// Creation categorie avec nos compteurs
				PerformanceCounterCategory.Create(_name, _description, PerformanceCounterCategoryType.MultiInstance, _counterDatas);

				PerformanceCounter.CloseSharedResources();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Creer un nouveau compteur
		/// </summary>
		/// <param name="_name">nom du compteur</param>
		/// <param name="_description">description</param>
		/// <param name="_type">type</param>
		/// <returns></returns>
		public CounterCreationData CreatePerformanceCounter(string _name, string _description, PerformanceCounterType _type)
		{
			// Wraps the three values in a CounterCreationData; the constructor passes each
			// counter's name as its help text.
			CounterCreationData counterData = new CounterCreationData();
			try
			{
				// Construction des datas
				counterData.CounterName = _name;
				counterData.CounterHelp = _description;
				counterData.CounterType = _type;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

			return counterData;
		}
		#endregion
		
		#region Monitorable interface
		/// <summary>
		/// Function called by the monitoring manager when a command is sent
		/// </summary>
		/// <param name="_IDSession">The session sending the request</param>
		/// <param name="_Command">The command sent</param>
		public void ExecuteCommand(int _IDSession, ICommand _Command)
		{
		}

		/// <summary>
		/// Function called by the monitoring manager to ask monitoring information
		/// </summary>
		/// <param name="_Type">Monitoring type</param>
		/// <param name="_Grid">Represents system (CAVSP) information</param>
		/// <param name="_List">Represents detailed information</param>
		public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
		{
			// Fills the monitoring view: the tick count, a table of sent and received counts per
			// query type next to its multiplicator, and one row per registered machine with its
			// masks and light mode. Machine rows alternate colours starting with LightGray, since
			// AlternateColor starts true and is flipped before the first row.
			bool AlternateColor;

			AlternateColor = true;

			try
			{
				// Thread Status shows how many times DoSendRequest has run, not a thread state.
				_Grid.AddValue("Thread Status", m_CounterThread.ToString());

				List ListCommands;

				ListCommands = new List(0x00, "Received Commands");
				ListCommands.AddColumn("Type");
				ListCommands.AddColumn("Multiplicator");
				ListCommands.AddColumn("Send");
				ListCommands.AddColumn("Received");

				ListCommands.AddRow(Color.LightGray, new string[4]{"Config", MultiplicatorConfig.ToString(),this.m_CounterSendConfig.ToString(), this.m_CounterReceiveConfig.ToString()});
				ListCommands.AddRow(Color.White, new string[4]{"Recorder", MultiplicatorRec.ToString(),this.m_CounterSendRecorder.ToString(), this.m_CounterReceiveRecorder.ToString()});
				ListCommands.AddRow(Color.LightGray, new string[4]{"Player", MultiplicatorPlay.ToString(),this.m_CounterSendPlayer.ToString(), this.m_CounterReceivePlayer.ToString()});
				ListCommands.AddRow(Color.White, new string[4]{"Capacity", MultiplicatorCapacity.ToString(),this.m_CounterSendCapacity.ToString(), this.m_CounterReceiveCapacity.ToString()});
				ListCommands.AddRow(Color.LightGray, new string[4]{"TimeLine", MultiplicatorTimeLine.ToString(),this.m_CounterSendTimeLine.ToString(), this.m_CounterReceiveTimeLine.ToString()});
				ListCommands.AddRow(Color.White, new string[4]{"TcIn", MultiplicatorTcIn.ToString(),this.m_CounterSendTcIn.ToString(), this.m_CounterReceiveTcIn.ToString()});
				ListCommands.AddRow(Color.LightGray, new string[4]{"IpDirectorZalneVels", MultiplicatorIpDirectorZalneVels.ToString(),this.m_CounterSendIpDirectorZalneVels.ToString(), this.m_CounterReceiveIpDirectorZalneVels.ToString()});
				ListCommands.AddRow(Color.White, new string[4]{"GpiIn", MultiplicatorGpiIn.ToString(),this.m_CounterSendGpiIn.ToString(), this.m_CounterReceiveGpiIn.ToString()});
				ListCommands.AddRow(Color.LightGray, new string[4]{"GpiOut", MultiplicatorGpiOut.ToString(),this.m_CounterSendGpiOut.ToString(), this.m_CounterReceiveGpiOut.ToString()});
				ListCommands.AddRow(Color.White, new string[4]{"MulticamInformation", MultiplicatorMulticamInformation.ToString(),this.m_CounterSendMulticamInformation.ToString(), this.m_CounterReceiveMulticamInformation.ToString()});

				_List.AddList(ListCommands);

				List List1;

				List1 = new List(0x00, "Configuration");
				List1.AddColumn("Machine");
				List1.AddColumn("Player");
				List1.AddColumn("Recorder");
				List1.AddColumn("LigthMode");

				Color UnaltColor;

				foreach(MachineToPool SynchroTmp in ListMachineToPool)
				{
					AlternateColor = !AlternateColor;
					if(AlternateColor == true)
					{
						UnaltColor = Color.White;
					}
					else
					{
						UnaltColor = Color.LightGray;
					}			
					
					List1.AddRow(UnaltColor, new string[4]{SynchroTmp.Machine.ToString(), SynchroTmp.MaskPlay.ToString(), SynchroTmp.MaskRec.ToString(), SynchroTmp.LightMode.ToString()});
				}

				_List.AddList(List1);
			}
			catch(Exception _Exp)
			{
				CLog.Log.AddException(m_LogType, _Exp);
			}
		}

		/// <summary>
		/// The name to identify an instancy when sending commands
		/// </summary>
		/// <returns>The name</returns>
		public string GetName()
		{
			// Fixed name the monitoring manager uses to address this instance; every instance
			// returns the same name.
			return "StatusPollingSynchroDBServer";
		}

		#endregion

		#region Live bit

		/// <summary>
		/// Producer side: enqueues under the queue lock, then signals the writer; setting after the
		/// enqueue means the writer finds the record when it wakes.
		/// </summary>
		private void EnqueueLiveBit(LiveBitInfo _LiveBitInfo)
		{
			try
			{
				lock (this.m_LiveBitInfosToWrite)
				{
					this.m_LiveBitInfosToWrite.Enqueue(_LiveBitInfo);
				}
				this.m_ManualResetEventLiveBit.Set();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(this.m_LogType, ex);
			}
		}
		
		/// <summary>
		/// Consumer loop: waits for the signal or 5 seconds, resets the event, then drains the
		/// queue, writing each record with SaveLiveBit outside the lock so file work never holds up
		/// the player handler. Other exceptions are logged and the loop continues;
		/// ThreadAbortException ends it.
		/// </summary>
		private void DoWriteLiveBit()
		{
            LiveBitInfo writerBiInfo = null;

			try
			{
				while(true)
				{
					try
					{
						this.m_ManualResetEventLiveBit.WaitOne(5000, true);
						// Resetting before draining means a record queued during the drain sets
						// the event again and is picked up on the next wait rather than lost.
						this.m_ManualResetEventLiveBit.Reset();

						while (this.m_LiveBitInfosToWrite.Count > 0)
						{
							lock (this.m_LiveBitInfosToWrite)
							{
                                writerBiInfo = this.m_LiveBitInfosToWrite.Dequeue();
							}

                            // Records are written in arrival order; several records for one
                            // channel overwrite each other, leaving the last.
                            if (writerBiInfo != null)
							{
                                this.SaveLiveBit(writerBiInfo);
							}
						}
					}
					catch (ThreadAbortException)
					{
						break;
					}
					catch(Exception ex)
					{
						CLog.Log.AddException(this.m_LogType, ex);
					}
				}
			}
			catch (ThreadAbortException) {}
			catch(Exception ex)
			{
				CLog.Log.AddException(this.m_LogType, ex);
			}
		}
		#endregion	
		
		#region rencodage de timecode
		/// <summary>
		/// Every 30 seconds, for each machine with cached recorder answers and each recorder index
		/// whose bit is set in MaskRec (bit 0 for index 0), updates the AssetItem rows and their
		/// Asset with that recorder's in-point and current timecodes. One connection serves the
		/// thread's whole lifetime and is released in the finally block. An exception in a pass is
		/// logged and the next pass runs 30 seconds later.
		/// </summary>
		private void DoModifyTrainBorneInDB()
		{
			CIpRemoteDb.CIpRemoteDb ipdb = null;
			string strSQL = "";	
			int nNumberOfRecord = -1;
			int Found;
			InfoRecorder Info_Recorder;

			try 
			{
				ipdb = new CIpRemoteDb.CIpRemoteDb("DoModifyTrainBorneInDB", m_LogType);

				while(true)
				{
					try
					{
						for(Found = 0x00; Found < m_ListMachineToPool.Count; Found ++)
						{
							if(m_ListMachineToPool[Found].OldInfoRecorders != null)
							{
								for(int idx = 0; idx < m_ListMachineToPool[Found].OldInfoRecorders.InfoRecorderList.Length; idx ++)
								{ 
									if(((m_ListMachineToPool[Found].MaskRec) & (1 << idx)) != 0)
									{
										Info_Recorder = m_ListMachineToPool[Found].OldInfoRecorders.InfoRecorderList[idx].Value;

										//Recupération du type primaire pour ne pas modifier la borne In2 si le primaire est TC2

										strSQL = 
											"UPDATE AssetItem SET " +

											"AssetItemTodLimitIn=@1, " +
											"AssetItemTodTCIn=@1, " + 
											"AssetItemTodTCOut=@2, " + 
											"AssetItemTodLimitOut=@2, " + 

											"AssetItemUserLimitIn=@3, " +
											"AssetItemUserTCIn=@3, " + 
											"AssetItemUserTCOut=@4, " + 
											"AssetItemUserLimitOut=@4, " + 

											"DoNotUseAssetItemTodTCInWithoutTypeForOptimization = @14, " + 
											"DoNotUseAssetItemTodTCOutWithoutTypeForOptimization = @15, " + 
											"DoNotUseAssetItemTodLimitInWithoutTypeForOptimization = @14, " + 
											"DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization = @15, " + 
											
											"DoNotUseAssetItemUserTCInWithoutTypeForOptimization = @16, " + 
											"DoNotUseAssetItemUserTCOutWithoutTypeForOptimization = @17, " + 											
											"DoNotUseAssetItemUserLimitInWithoutTypeForOptimization = @16, " + 
											"DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization = @17 " +

											"WHERE LsmSerialNum=@5 AND LsmID=@6 AND Camera=@9 AND Type=@7 AND Online=@8;";
										// The Asset update touches assets linked to matching
										// AssetItem rows that also have Mode @11.
										strSQL += 
											"UPDATE Asset SET " +											
											
											"LimitIn=@12, " + 
											"TCIn=@1, " + 
											"TCOut=@2, " + 
											"LimitOut=@13, " + 

											"TodTCLimitIn=@1, " +
											"TodTCIn=@1, " + 
											"TodTCOut=@2, " + 
											"TodTCLimitOut=@2, " + 
											
											"LimitDuration=@10, " + 
											"TCDuration=@10 " + 
											
											"WHERE ID IN (SELECT AssetID FROM AssetItem WHERE LsmSerialNum=@5 AND LsmID=@6 AND Type=@7 AND Online=@8 AND Mode=@11 AND Camera=@9)";

										// Parameters by position: @1 BorneInTOD, @2 current TOD,
										// @3 BorneInUSR, @4 current USR, @5 machine serial, @6
										// LsmID 0, @7 Type 1, @8 Online 1, @9 camera letter, @10
										// current TOD minus in-point TOD, @11 Mode 0, @12 and @13
										// Asset LimitIn and LimitOut, @14 to @17 the four
										// timecodes with bits 0x0C cleared (0x1F becomes 0x13).
										// The branches differ only in @12 and @13, which take the
										// USR pair when the primary type is TC2.
										if(GetPrimaryType((int)(m_ListMachineToPool[Found].Machine), 0, RenlaNix.CConvert.Converter.GetCamByIndex(Convert.ToByte(idx)))!= RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC2)
										{
											ipdb.Update(out nNumberOfRecord, strSQL, 	
												(long)(Info_Recorder.BorneInTOD.Value.ToDB()), 
												(long)(Info_Recorder.Tc.Value.TOD.Value.ToDB()),
												(long)(Info_Recorder.BorneInUSR.Value.ToDB()),
												(long)(Info_Recorder.Tc.Value.USR.Value.ToDB()),
												(int)(m_ListMachineToPool[Found].Machine),
												(int)(0),
												(byte)(1),
												(byte)(1),
												(RenlaNix.CConvert.Converter.GetCamByIndex(Convert.ToByte(idx))).ToString(),
												(int)(Info_Recorder.Tc.Value.TOD.Value - Info_Recorder.BorneInTOD.Value),
												(byte)(0),
												(long) (Info_Recorder.BorneInTOD.Value.ToDB()),
												(long) (Info_Recorder.Tc.Value.TOD.Value.ToDB()),

												(long)(Info_Recorder.BorneInTOD.Value.ToDB()) & ~(long)(0x000C),
												(long)(Info_Recorder.Tc.Value.TOD.Value.ToDB()) & ~(long)(0x000C),
												(long)(Info_Recorder.BorneInUSR.Value.ToDB()) & ~(long)(0x000C),
												(long)(Info_Recorder.Tc.Value.USR.Value.ToDB()) & ~(long)(0x000C)
												);
										}
										else
										{
											ipdb.Update(out nNumberOfRecord, strSQL, 	
												(long)(Info_Recorder.BorneInTOD.Value.ToDB()), 
												(long)(Info_Recorder.Tc.Value.TOD.Value.ToDB()),
												(long)(Info_Recorder.BorneInUSR.Value.ToDB()),
												(long)(Info_Recorder.Tc.Value.USR.Value.ToDB()),
												(int)(m_ListMachineToPool[Found].Machine),
												(int)(0),
												(byte)(1),
												(byte)(1),
												(RenlaNix.CConvert.Converter.GetCamByIndex(Convert.ToByte(idx))).ToString(),
												(int)(Info_Recorder.Tc.Value.TOD.Value - Info_Recorder.BorneInTOD.Value),
												(byte)(0),
												(long) (Info_Recorder.BorneInUSR.Value.ToDB()),
												(long) (Info_Recorder.Tc.Value.USR.Value.ToDB()),
												(long)(Info_Recorder.BorneInTOD.Value.ToDB()) & ~(long)(0x000C),
												(long)(Info_Recorder.Tc.Value.TOD.Value.ToDB()) & ~(long)(0x000C),
												(long)(Info_Recorder.BorneInUSR.Value.ToDB()) & ~(long)(0x000C),
												(long)(Info_Recorder.Tc.Value.USR.Value.ToDB()) & ~(long)(0x000C)
												);
										}
									}
								}
							}
						}
					}
					catch (ThreadAbortException)
					{
						break;
					}
					catch(Exception ex)
					{
						CLog.Log.AddException(this.m_LogType, ex);
					}
					// The pause runs after every pass, including one that ended in an exception.
					Thread.Sleep(30000);
				}				
			}
			catch (ThreadAbortException) {}
			catch(Exception ex)
			{
				CLog.Log.AddException(this.m_LogType, ex);
			}
			finally
			{
				try 
				{ 
					if (ipdb != null)
					{
						ipdb.Destroy();
						ipdb = null;
					} 
						
				}
				catch(Exception ex)
				{
					CLog.Log.AddException(this.m_LogType, ex);
				}
			}
		}

		public RenlaNix.CIPRemoteConstants.TC_PRIMARY GetPrimaryType(int _LsmSerialNum, int _LsmID, char Cam)
		{
			CIpRemoteDb.CIpRemoteDb ipdb = null;
			SqlDataReader reader = null;
			RenlaNix.CIPRemoteConstants.TC_PRIMARY result = (RenlaNix.CIPRemoteConstants.TC_PRIMARY)(0);
		
			try 
			{
				ipdb = new CIpRemoteDb.CIpRemoteDb("GetInfoForPlaylist", m_LogType);
					
				string strSQL = 
					"Select Asset.PrimaryType from Asset,AssetItem where AssetItem.AssetID = Asset.ID and LsmSerialNum = @1 and LsmID = @3 and Camera = @2";

				if(ipdb.Select(ref reader, strSQL, _LsmSerialNum, Cam, _LsmID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)							
				{
					if (reader.Read())
					{
						result = (RenlaNix.CIPRemoteConstants.TC_PRIMARY)(reader.GetByte (0));
					}
				}
					
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
			} 
			catch (Exception ex)
			{
				CLog.Log.AddException(this.m_LogType, ex);
			}
			finally
			{
				try 
				{ 
					if (reader != null)
					{
						reader.Close();
						reader = null;
					}
					if (ipdb != null)
					{
						ipdb.Destroy();
						ipdb = null;
					} 
						
				}
				catch(Exception ex)
				{
					CLog.Log.AddException(this.m_LogType, ex);
				}
			}

			return result;
		}
		#endregion
	}
}
