/*
 * Ties a UI form to one source and its recorder and encoder items, and re-publishes their state
 * changes as its own events. Every instance registers with the monitoring manager and a static
 * instance list; the first instance also creates the shared AVSP and status polling client and
 * subscribes to the IP client notifications. LinkToSource either queues DoLinkToSource on the
 * global command queue or runs it directly. DoLinkToSource loads the source, builds a
 * LinkedRecorder for each usable recorder item, registers virtual recorder and CDM items with the
 * polling client, loads the main storage, and hooks the static polling events once every physical
 * recorder has linked. Each event is a handler field behind a synchronized private event and a
 * public event that logs failures instead of throwing.
 */
#pragma warning disable 1591

#define SERVER
using Command = CommandQueuing.Command;
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using Log.CLog;
using IPClipManager;
using IpdDataObject;
using System.Threading;
using System.Security.Cryptography;
using StatusPollingII;
using XFileManager;
using IpdUtilities;
using System.Security;
using TorvoLinReturnCode;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using static UserManager.CUserManager;
using RenlaNix;
using TorvoLinReturnCode.General;
using UserManager;
using CommandQueuing;
using CAVSP;
using MonitoringManager;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;


namespace SourceControler
{
	public partial class CSourceControler : IMonitorable
	{
		private const int MinimumTimesAllowForUpdateTC = 250;

		#region member
		/// <summary>
		/// The form given to the constructor, kept for the life of the controller.
		/// </summary>
		private Form m_ParentForm;
		/// <summary>
		/// Set to true by DoLinkToSource once LoadSourceInfo succeeds, before any recorder links; a
		/// later recorder failure does not clear it.
		/// </summary>
		private bool m_IsLinkedToSource;
		private Source m_CurrentSource = new Source();
		/// <summary>
		/// The items of the linked source; MainSourceItem and the link loop in DoLinkToSource both
		/// scan this list in order.
		/// </summary>
		private List<SourceCtrlSourceItem> m_CurrentSourceItems = new List<SourceCtrlSourceItem>();
		/// <summary>
		/// Filled from the first NORMAL-mode recorder item during linking: its LSM serial number
		/// becomes the storage serial, its type is set to file system, and it is then loaded from
		/// the database.
		/// </summary>
		private Storage m_MainStorage = new Storage();

		/// <summary>
		/// Stays null until the link loop meets its first usable recorder item, so code reading it
		/// must allow for null on a source with no recorders.
		/// </summary>
		private List<LinkedRecorder> m_LinkedRecorders = null;
		/// <summary>
		/// Records the offline flag of the most recent DoLinkToSource call, set inside the
		/// m_CurrentSource lock.
		/// </summary>
		private bool m_loadOfflineSourceItem = false;

		/// <summary>
		/// The caller's stack trace at construction; the constructor adds it to s_InstancesLooker
		/// at the same moment as this instance goes into s_Instances, so both lists grow in step.
		/// </summary>
		private string m_CallingClass;
		/// <summary>
		/// Passed on to every LinkedRecorder built in DoLinkToSource; the two-argument constructor
		/// sets it to true.
		/// </summary>
		private bool m_CheckRecorderInfo;

		#endregion

		/// <summary>
		/// Reads the shared instance list without taking its lock, so a count taken while another
		/// thread constructs a controller may already be out of date.
		/// </summary>
		public static int NumberOfInstance
		{
			get 
			{
				return s_Instances.Count;
			}
		}

		internal RenlaNix.CIPRemoteConstants.SourceControlerLockType m_OldLockType; 

		#region Events
		/// <summary>
		/// Each event below uses the same two layers over one handler field: a private or internal
		/// event whose accessors are MethodImplOptions.Synchronized, so they lock on this instance,
		/// and a public event that changes the same field directly without that lock.
		/// </summary>
		private LinkedSourceChangedHandler m_LinkedSourceChanged;
		private event LinkedSourceChangedHandler eLinkedSourceChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_LinkedSourceChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_LinkedSourceChanged -= value;
			}
		}
        /// <summary>
        /// The public accessors catch and log any exception rather than letting it reach the
        /// subscriber.
        /// </summary>
        public event LinkedSourceChangedHandler LinkedSourceChanged
        {
            add
            {
                try
                {
                    // Delegate equality compares the whole invocation list, so the add is skipped
                    // only when the stored delegate already equals the new handler, for example
                    // when that handler is the only subscriber.
                    if (m_LinkedSourceChanged != value)
                    {
                        m_LinkedSourceChanged += value;
                    }
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
            remove
            {
                try
                {
                    m_LinkedSourceChanged -= value;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
        }

		private RecorderStateChangedHandler m_RecorderStateChanged;
		/// <summary>
		/// Unlike the other wrapper pairs, the synchronized event here is internal, so code in the
		/// same assembly can subscribe to it directly, without the public event's duplicate check.
		/// </summary>
		internal event RecorderStateChangedHandler eRecorderStateChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{	
				m_RecorderStateChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_RecorderStateChanged -= value;
			}
		}
        public event RecorderStateChangedHandler RecorderStateChanged
        {
            add
            {
                try
                {
                    if (m_RecorderStateChanged != value)
                    {
                        m_RecorderStateChanged += value;
                    }
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
            remove
            {
                try
                {
                    m_RecorderStateChanged -= value;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
        }

		private EventHandler<RecorderCapacitySetEventArgs> m_RecorderCapacitySet;
		/// <summary>
		/// No unsynchronized wrapper and no duplicate check here: adding the same handler twice
		/// makes OnRecorderCapacitySet call it twice.
		/// </summary>
		public event EventHandler<RecorderCapacitySetEventArgs> RecorderCapacitySet
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_RecorderCapacitySet += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_RecorderCapacitySet -= value;
			}
		}

		/// <summary>
		/// The status and progress events from here down follow the same pattern as
		/// LinkedSourceChanged; only their handler types differ.
		/// </summary>
		private CDM2EncodageStatusChangedHandler m_CDM2EncodageStatusChanged;
		private event CDM2EncodageStatusChangedHandler eCDM2EncodageStatusChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_CDM2EncodageStatusChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_CDM2EncodageStatusChanged -= value;
			}
		}
		public event CDM2EncodageStatusChangedHandler CDM2EncodageStatusChanged
		{
			add
			{
				try
				{
                    if (m_CDM2EncodageStatusChanged != value)
                    {
                        m_CDM2EncodageStatusChanged += value;
                    }
				}
				catch (Exception x)
				{
					CLog.Log.AddException(m_LogType, x);
				}
			}
			remove
			{
				try
				{
					m_CDM2EncodageStatusChanged -= value;
				}
				catch (Exception x)
				{
					CLog.Log.AddException(m_LogType, x);
				}
			}
		}

		private CydaRiaRecStatusChangedHandler m_CydaRiaRecStatusProgressChanged;
		private event CydaRiaRecStatusChangedHandler eCydaRiaRecStatusProgressChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_CydaRiaRecStatusProgressChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_CydaRiaRecStatusProgressChanged -= value;
			}
		}
        public event CydaRiaRecStatusChangedHandler CydaRiaRecStatusProgressChanged
		{
			add
			{
				try
				{
                    if (m_CydaRiaRecStatusProgressChanged != value)
                    {
                        m_CydaRiaRecStatusProgressChanged += value;
                    }
				}
				catch (Exception x)
				{
					CLog.Log.AddException(m_LogType, x);
				}
			}
			remove
			{
				try
				{
					m_CydaRiaRecStatusProgressChanged -= value;
				}
				catch (Exception x)
				{
					CLog.Log.AddException(m_LogType, x);
				}
			}
		}

		private CydaRiaRecStatusChangedHandler m_CydaRiaRecStatusChanged;
		private event CydaRiaRecStatusChangedHandler eCydaRiaRecStatusChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_CydaRiaRecStatusChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_CydaRiaRecStatusChanged -= value;
			}
		}
		public event CydaRiaRecStatusChangedHandler CydaRiaRecStatusChanged
		{
			add
			{
				try
				{
                    if (m_CydaRiaRecStatusChanged != value)
                    {
                        m_CydaRiaRecStatusChanged += value;
                    }
				}
				catch (Exception x)
				{
					CLog.Log.AddException(m_LogType, x);
				}
			}
			remove
			{
				try
				{
					m_CydaRiaRecStatusChanged -= value;
				}
				catch (Exception x)
				{
					CLog.Log.AddException(m_LogType, x);
				}
			}
		}

		private CDM2ServerStatusChangedHandler m_CDM2ServerStatusChanged;
		private event CDM2ServerStatusChangedHandler eCDM2ServerStatusChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_CDM2ServerStatusChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_CDM2ServerStatusChanged -= value;
			}
		}
		public event CDM2ServerStatusChangedHandler CDM2ServerStatusChanged
		{
			add
			{
				try
				{
                    if (m_CDM2ServerStatusChanged != value)
                    {
                        m_CDM2ServerStatusChanged += value;
                    }
				}
				catch (Exception x)
				{
					CLog.Log.AddException(m_LogType, x);
				}
			}
			remove
			{
				try
				{
					m_CDM2ServerStatusChanged -= value;
				}
				catch (Exception x)
				{
					CLog.Log.AddException(m_LogType, x);
				}
			}
		}

		private ControlStateChangedHandler m_ControlStateChanged;
		private event ControlStateChangedHandler eControlStateChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ControlStateChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ControlStateChanged -= value;
			}
		}
        public event ControlStateChangedHandler ControlStateChanged
        {
            add
            {
                try
                {
                    if (m_ControlStateChanged != value)
                    {
                        m_ControlStateChanged += value;
                    }
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
            remove
            {
                try
                {
                    m_ControlStateChanged -= value;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
        }

		private LockStateChangedHandler m_LockStateChanged;
		private event LockStateChangedHandler eLockStateChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_LockStateChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_LockStateChanged -= value;
			}
		}
        public event LockStateChangedHandler LockStateChanged
        {
            add
            {
                try
                {
                    if (m_LockStateChanged != value)
                    {
                        m_LockStateChanged += value;
                    }
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
            remove
            {
                try
                {
                    m_LockStateChanged -= value;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
        }

		private RecorderInfoChangedHandler m_RecorderInfoChanged;
		private event RecorderInfoChangedHandler eRecorderInfoChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_RecorderInfoChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_RecorderInfoChanged -= value;
			}
		}
        public event RecorderInfoChangedHandler RecorderInfoChanged
        {
            add
            {
                try
                {
                    if (m_RecorderInfoChanged != value)
                    {
                        m_RecorderInfoChanged += value;
                    }
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
            remove
            {
                try
                {
                    m_RecorderInfoChanged -= value;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
        }

		private AssetItemIngestingHandler m_AssetItemIngesting;
		private event AssetItemIngestingHandler eAssetItemIngesting
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_AssetItemIngesting += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_AssetItemIngesting -= value;
			}
		}
        public event AssetItemIngestingHandler AssetItemIngesting
        {
            add
            {
                try
                {
                    if (m_AssetItemIngesting != value)
                    {
                        m_AssetItemIngesting += value;
                    }
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
            remove
            {
                try
                {
                    m_AssetItemIngesting -= value;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
        }

		private RecorderOpeningChangedHandler m_RecorderOpeningChanged;
		private event RecorderOpeningChangedHandler eRecorderOpeningChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_RecorderOpeningChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_RecorderOpeningChanged -= value;
			}
		}
        public event RecorderOpeningChangedHandler RecorderOpeningChanged
        {
            add
            {
                try
                {
                    if (m_RecorderOpeningChanged != value)
                    {
                        m_RecorderOpeningChanged += value;
                    }
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
            remove
            {
                try
                {
                    m_RecorderOpeningChanged -= value;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
        }

		private ClipGrowingWithoutOutHandler m_ClipGrowingWithoutOut;
		private event ClipGrowingWithoutOutHandler eClipGrowingWithoutOut
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ClipGrowingWithoutOut += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ClipGrowingWithoutOut -= value;
			}
		}
        public event ClipGrowingWithoutOutHandler ClipGrowingWithoutOut
        {
            add
            {
                try
                {
                    if (m_ClipGrowingWithoutOut != value)
                    {
                        m_ClipGrowingWithoutOut += value;
                    }
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
            remove
            {
                try
                {
                    m_ClipGrowingWithoutOut -= value;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
        }

		private ClipNotOnDiskCreatedHandler m_ClipNotOnDiskCreated;
		private event ClipNotOnDiskCreatedHandler eClipNotOnDiskCreated
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ClipNotOnDiskCreated += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ClipNotOnDiskCreated -= value;
			}
		}
        public event ClipNotOnDiskCreatedHandler ClipNotOnDiskCreated
        {
            add
            {
                try
                {
                    if (m_ClipNotOnDiskCreated != value)
                    {
                        m_ClipNotOnDiskCreated += value;
                    }
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
            remove
            {
                try
                {
                    m_ClipNotOnDiskCreated -= value;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
        }

		private ClipIngestingHandler m_ClipIngesting;
		private event ClipIngestingHandler eClipIngesting
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ClipIngesting += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ClipIngesting -= value;
			}
		}
        public event ClipIngestingHandler ClipIngesting
        {
            add
            {
                try
                {
                    if (m_ClipIngesting != value)
                    {
                        m_ClipIngesting += value;
                    }
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
            remove
            {
                try
                {
                    m_ClipIngesting -= value;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
        }

		private ClipIngestingFinishedHandler m_ClipIngestingFinished;
		private event ClipIngestingFinishedHandler eClipIngestingFinished
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ClipIngestingFinished += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ClipIngestingFinished -= value;
			}
		}
        public event ClipIngestingFinishedHandler ClipIngestingFinished
        {
            add
            {
                try
                {
                    if (m_ClipIngestingFinished != value)
                    {
                        m_ClipIngestingFinished += value;
                    }
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
            remove
            {
                try
                {
                    m_ClipIngestingFinished -= value;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
        }

		private SourceItemWarningChangedHandler m_SourceItemWarningChanged;
		private event SourceItemWarningChangedHandler eSourceItemWarningChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_SourceItemWarningChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_SourceItemWarningChanged -= value;
			}
		}
        public event SourceItemWarningChangedHandler SourceItemWarningChanged
        {
            add
            {
                try
                {
                    if (m_SourceItemWarningChanged != value)
                    {
                        m_SourceItemWarningChanged += value;
                    }
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
            remove
            {
                try
                {
                    m_SourceItemWarningChanged -= value;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
        }

		private SourceItemConnectionChangedHandler m_SourceItemConnectionChanged;
		private event SourceItemConnectionChangedHandler eSourceItemConnectionChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_SourceItemConnectionChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_SourceItemConnectionChanged -= value;
			}
		}
        public event SourceItemConnectionChangedHandler SourceItemConnectionChanged
        {
            add
            {
                try
                {
                    if (m_SourceItemConnectionChanged != value)
                    {
                        m_SourceItemConnectionChanged += value;
                    }
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
            remove
            {
                try
                {
                    m_SourceItemConnectionChanged -= value;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
        }

		private SourceItemUpdatedHandler m_SourceItemUpdated;
		private event SourceItemUpdatedHandler eSourceItemUpdated
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_SourceItemUpdated += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_SourceItemUpdated -= value;
			}
		}
        public event SourceItemUpdatedHandler SourceItemUpdated
        {
            add
            {
                try
                {
                    if (m_SourceItemUpdated != value)
                    {
                        m_SourceItemUpdated += value;
                    }
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
            remove
            {
                try
                {
                    m_SourceItemUpdated -= value;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
        }
		#endregion

		/// <summary>
		/// Reports whether a source was loaded by the last link, not whether every recorder on it
		/// linked.
		/// </summary>
		public bool IsLinkedToSource
		{
			get { return m_IsLinkedToSource; }
		}

		public Source CurrentSource
		{
			get { return m_CurrentSource; }
		}

		/// <summary>
		/// Returns the live list itself, so callers see items replaced when a new source is loaded
		/// and must not change it while a link is running.
		/// </summary>
		public List<SourceCtrlSourceItem> CurrentSourceItems
		{
			get { return m_CurrentSourceItems; }
		}

		/// <summary>
		/// Asks the user manager whether the current user may view this item as a recorder
		/// resource, using the item's LSM serial number as an int and its channel number as a byte.
		/// Any exception, for example from a null item, is logged and the method returns false, so
		/// a failure reads as a denied right.
		/// </summary>
		public bool CanIControlRec(SourceCtrlSourceItem _sourceitem)
		{
			bool _return = false;
			try
			{
				if (CUserManager.UserManager.CanViewRessource((int)_sourceitem.LsmSerialNum, CIPRemoteConstants.LsmChannelType.RECORDER, (byte)_sourceitem.Num, true))
				{
					_return = true;
				}

			}
			catch (Exception x)
			{
				CLog.Log.AddException(m_LogType, x);
			}
			return _return;
		}

		public Storage MainStorage
		{
			get { return m_MainStorage; }
		}

		/// <summary>
		/// Picks the item the rest of the UI treats as the main recorder. First pass: the first
		/// RECORDER item in NORMAL mode. Second pass, only if none was found: the first RECORDER
		/// item in HISPEED mode. With items [CDM, RECORDER/HISPEED, RECORDER/NORMAL] the first pass
		/// returns the third item. VIRTUAL_RECORDER items are never chosen.
		/// </summary>
		public SourceCtrlSourceItem MainSourceItem
		{
			get
			{
				// When the controller is not linked, or no item matches, callers get this new
				// empty item instead of null, so they must check its fields and not test for null.
				SourceCtrlSourceItem _si = new SourceCtrlSourceItem();
				if (IsLinkedToSource)
				{
					//get the oc of the normal timming
					bool _found = false;
					for (int i = 0; i < m_CurrentSourceItems.Count; i++)
					{
						if (m_CurrentSourceItems[i].Type.Value == CIPRemoteConstants.SourceItemType.RECORDER
							&& m_CurrentSourceItems[i].Mode.Value == CIPRemoteConstants.Mode.NORMAL)
						{
							_si = m_CurrentSourceItems[i];
							_found = true;
							break;
						}
					}
					//get the oc of the speed ramping timming
					if (!_found)
					{
						for (int i = 0; i < m_CurrentSourceItems.Count; i++)
						{
							if (m_CurrentSourceItems[i].Type.Value == CIPRemoteConstants.SourceItemType.RECORDER
								&& m_CurrentSourceItems[i].Mode.Value == CIPRemoteConstants.Mode.HISPEED)
							{
								_si = m_CurrentSourceItems[i];
								_found = true;
								break;
							}
						}
					}
				}
				return _si;
			}
		}

		/// <summary>
		/// Convenience overload that turns recorder information checks on for every LinkedRecorder
		/// this controller builds.
		/// </summary>
		public CSourceControler(Form _ParentForm, bool _NeedRecTimeCode)
			: this(_ParentForm, _NeedRecTimeCode, true)
		{
		}

		/// <summary>
		/// Never throws: any failure is logged and leaves a partly set-up controller.
		/// </summary>
		public CSourceControler(Form _ParentForm, bool _NeedRecTimeCode, bool _CheckRecorderInfo)
		{
			try
			{
				m_CheckRecorderInfo = _CheckRecorderInfo;
				m_ParentForm = _ParentForm;

				// A failed monitoring registration is logged as critical, but construction goes
				// on.
				if (!MonitorManager.Instance.RegisterMe(this))
				{
					CLog.Log.AddCritical(m_LogType, "Failed link to MonitoringManager");
				}

				List<CSourceControler> _Instances;
				// The list reference is copied into a local before entering the monitor, so Exit
				// releases the same object that Enter locked, in the same way a lock statement
				// would.
				System.Threading.Monitor.Enter((_Instances = s_Instances));
				try
				{
					// Stored together with the instance so each entry in s_Instances has a
					// matching creation trace at the same index in s_InstancesLooker.
					m_CallingClass = RenlaNix.CUtilities.CUtil.GetStackTrace();
					s_Instances.Add(this);
					s_InstancesLooker.Add(m_CallingClass);
					// Only the controller that raises the count from 0 to 1 creates the shared
					// AVSP object and polling client and subscribes to the two IP client
					// notifications. All later instances reuse them through the static fields.
					if (s_Instances.Count == 1)
					{
                        s_AVSP = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, (byte)3, new int[] { 4 });
						s_StatusPollingClient = new StatusPollingClient(s_AVSP, true);
                        IpClientAssetItemNotify.Event_DataReceived += new EventHandler(Event_IpClientAssetItemNotify);
                        IpClientChannelNotify.Event_DataReceived += new EventHandler(Event_IpClientChannelNotify);
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(_Instances);
				}
			}
			catch (Exception x)
			{
				CLog.Log.AddException(m_LogType, x);
			}
		}

		#region Methods
		/// <summary>
		/// Re-raises LinkedSourceChanged with this controller as the argument through
		/// doBeginInvoke, for a subscriber that joined after the link was made and needs the
		/// current state.
		/// </summary>
		public void LauchAllEvent()
		{
			try
			{
                doBeginInvoke(m_LinkedSourceChanged, new object[] { this });
			}
			catch (Exception x)
			{
				CLog.Log.AddException(m_LogType, x);
			}
		}

        /// <summary>
        /// Links with offline items off and asynchronously. The catch only covers the call to the
        /// queueing overload.
        /// </summary>
        public TorvoLinCode LinkToSource(int _SourceID)
		{
			try
			{
				return LinkToSource(_SourceID, false);
			}
			catch (Exception x)
			{
				CLog.Log.AddException(m_LogType, x);
			}
			return TorvoLinReturnCode.General.Default.NOT_OK;
		}
        
        public TorvoLinCode LinkToSource(int _SourceID, bool _loadOfflineSourceItem)
        {
			return LinkToSource(_SourceID, _loadOfflineSourceItem, true);
		}

		/// <summary>
		/// With _async true the method returns OK as soon as the command is queued, before the link
		/// has run, so a failure inside DoLinkToSource is only logged. With _async false it runs
		/// the link on the calling thread, but DoLinkToSource logs its own failures, so the result
		/// is still OK. NOT_OK only comes back when queueing or the call itself throws.
		/// </summary>
		public TorvoLinCode LinkToSource(int _SourceID, bool _loadOfflineSourceItem, bool _async)
		{
			TorvoLinCode _return;
			_return = TorvoLinReturnCode.General.Default.OK;
			Command.VoidDelegate _vd = null;
			try
			{
				if (_async)
				{
					// The command label carries the source ID, for example "LinkToSource 12", and
					// the closure captures the ID and the offline flag at call time.
					CommandQueue.GlobalInstance.Enqueue(new Command(
						"LinkToSource " + _SourceID.ToString(),
						m_LogType,
						_vd ?? (_vd = () => { DoLinkToSource(_SourceID, _loadOfflineSourceItem); }),
						null));
				}
				else
				{
					DoLinkToSource(_SourceID, _loadOfflineSourceItem);
				}
			}
			catch (Exception x)
			{
				_return = TorvoLinReturnCode.General.Default.NOT_OK;
				CLog.Log.AddException(m_LogType, x);
			}
			return _return;
		}

		/// <summary>
		/// Runs under a lock on m_CurrentSource, so two links queued for the same controller do not
		/// interleave. A previous link is undone first. A source that fails to load leaves the
		/// controller unlinked with no items touched. The local result only controls whether the
		/// final notification and polling subscriptions happen.
		/// </summary>
		internal void DoLinkToSource(int _sourceID, bool _loadOfflineSourceItem)
		{
			TorvoLinCode _return = TorvoLinReturnCode.General.Default.OK;
			try
			{
				Thread.Sleep(50);
				lock (m_CurrentSource)
				{
					m_loadOfflineSourceItem = _loadOfflineSourceItem;
					if (m_IsLinkedToSource)
					{
						UnLink();
					}
					// LoadSourceInfo decides which items the loop below sees. If it returns false,
					// nothing else in this method runs.
					if (LoadSourceInfo(_sourceID))
					{
						m_IsLinkedToSource = true;

						for (int i = 0; i < m_CurrentSourceItems.Count; i++)
						{
							switch (m_CurrentSourceItems[i].Type.Value)
							{
								case CIPRemoteConstants.SourceItemType.RECORDER:
								case CIPRemoteConstants.SourceItemType.VIRTUAL_RECORDER:
									{
										// A physical recorder without an LSM serial number or a
										// channel number cannot be addressed, so it is skipped.
										// This check comes before the list is created, so a source
										// whose recorders all lack these values leaves
										// m_LinkedRecorders null. Virtual recorders are kept even
										// without these values.
										if (m_CurrentSourceItems[i].Type.Value != CIPRemoteConstants.SourceItemType.VIRTUAL_RECORDER
										&& (m_CurrentSourceItems[i].LsmSerialNum.IsNull || m_CurrentSourceItems[i].Num.IsNull))
										{
											continue;
										}
										if (m_LinkedRecorders == null)
										{
											m_LinkedRecorders = new List<LinkedRecorder>();
										}									
										// The serial number is cast to uint. For a virtual
										// recorder with a null serial, this line depends on how
										// the nullable wrapper's Value behaves.
										LinkedRecorder _linkedrec = new LinkedRecorder(m_CurrentSourceItems[i], (uint)m_CurrentSourceItems[i].LsmSerialNum.Value, m_CheckRecorderInfo);

										// Handlers are attached before LinkToSourceItem, so state
										// changes raised while that call runs already reach this
										// controller.
										if (m_CurrentSourceItems[i].Type.Value == CIPRemoteConstants.SourceItemType.RECORDER)
										{
											_linkedrec.RecorderStateChanged += new LinkedRecorder.RecorderStateChangedHandler(linkedrec_RecorderStateChanged);
											_linkedrec.LockStateChanged += new LinkedRecorder.LockStateChangedHandler(linkedrec_LockStateChanged);
											_linkedrec.ControlStateChanged += new LinkedRecorder.ControlStateChangedHandler(linkedrec_ControlStateChanged);
											_linkedrec.RecorderOpeningChanged += new LinkedRecorder.RecorderOpeningChangedHandler(linkedrec_RecorderOpeningChanged);
											_linkedrec.RecorderReadyChanged += new LinkedRecorder.RecorderReadyChangedHandler(linkedrec_RecorderReadyChanged);
											_linkedrec.CapacitySet += new EventHandler<LinkedRecorder.CapacitySetEventArgs>(linkedrec_CapacitySet);

											_linkedrec.LinkToSourceItem();
											// Only recorders that report IsLinked are kept. A
											// failed one is disposed and marks the whole link
											// NOT_OK, which later stops the LinkedSourceChanged
											// notification and the polling subscriptions, even
											// though other recorders stay linked.
											if (_linkedrec.IsLinked)
											{
												m_LinkedRecorders.Add(_linkedrec);
											}
											else
											{	// failed to link
												_linkedrec.Dispose();
												_return = TorvoLinReturnCode.General.Default.NOT_OK;											
											}
										}
										else
										{
											// we let statuspolling do the work
											s_StatusPollingClient.RegisterCydaRia(m_CurrentSourceItems[i].ID.Value);
											// A virtual recorder gets no handlers and no
											// LinkToSourceItem call; its state arrives through the
											// polling client registration just above, by item ID.
											m_LinkedRecorders.Add(_linkedrec);
										}

										// Runs for any recorder item in NORMAL mode, physical or
										// virtual, and even after a physical one failed to link.
										// With two NORMAL items the later one decides the storage
										// serial.
										if (m_CurrentSourceItems[i].Mode.Value == CIPRemoteConstants.Mode.NORMAL)
										{
											m_MainStorage.SerialNumber.Value = m_CurrentSourceItems[i].LsmSerialNum.Value;
											m_MainStorage.Type.Value = CIPRemoteConstants.StorageType.FILESYSTEM;
											m_MainStorage.LoadFromDB(true);

										}
									}
								break;
							// CDM items only need a polling registration; item types other than
							// recorder and CDM are ignored.
							case CIPRemoteConstants.SourceItemType.CDM:
								s_StatusPollingClient.RegisterCdm(m_CurrentSourceItems[i].ID.Value);
								break;
						}
					}
					// Reached only when every physical recorder linked. Virtual recorders and CDM
					// registrations cannot turn the result to NOT_OK.
					if (_return == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
					{
						if (m_LinkedSourceChanged != null)
						{
                            doBeginInvoke(m_LinkedSourceChanged, new object[] { this });
						}

						// These are static events on StatusPollingClient. Each successful link
						// adds these handlers again, so Unlink or another path has to remove them
						// for each link to notify only once.
						StatusPollingClient.ipDirectorZalneVelChanged_LockUserID += new EventHandler(StatusPollingClient_ipDirectorZalneVelChanged_LockUserID);
						StatusPollingClient.Cdm2EncoderPropertyChanged_EncStatus += new EventHandler(StatusPollingClient_Cdm2EncoderPropertyChanged_EncStatus);
						StatusPollingClient.Cdm2ServerPropertyChanged_SrvStatus += new EventHandler(StatusPollingClient_Cdm2ServerPropertyChanged_SrvStatus);
						StatusPollingClient.eRegisteredChannelsChanged += new EventHandler(StatusPollingClient_eRegisteredChannelsChanged);
						StatusPollingClient.OCRecStatusProgressChanged += new EventHandler(StatusPollingClientCydaRiaRecStatusProgressChanged);
						StatusPollingClient.OCRecStatusChanged += new EventHandler(StatusPollingClientCydaRiaRecStatusChanged);
					}
				}
				}
			}
			catch (Exception x)
			{
				CLog.Log.AddException(m_LogType, x);
			}
		}

		/// <summary>
		/// Turns a recorder's capacity event into this controller's event. If the sender is not a
		/// LinkedRecorder, the recorder in the new arguments is null; if the incoming arguments are
		/// null, the capacity is null.
		/// </summary>
		private void linkedrec_CapacitySet(object sender, LinkedRecorder.CapacitySetEventArgs e)
		{
			try
			{
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tc = null;
				if (e != null)
				{
					_tc = e.Capacity;
				}
				OnRecorderCapacitySet(new RecorderCapacitySetEventArgs(sender as LinkedRecorder, _tc));
			}
			catch (Exception x)
			{
				CLog.Log.AddException(m_LogType, x);
			}
		}

		/// <summary>
		/// Calls subscribers synchronously on the thread that raised the recorder event. An
		/// exception from one handler is logged and swallowed, and subscribers after it in the
		/// invocation list are not called for that event.
		/// </summary>
		protected virtual void OnRecorderCapacitySet(RecorderCapacitySetEventArgs _e)
		{
			try
			{
				if (m_RecorderCapacitySet != null)
				{
					m_RecorderCapacitySet(this, _e);
				}
			}
			catch (Exception x)
			{
				CLog.Log.AddException(m_LogType, x);
			}
		}
		#endregion
	}
}
#pragma warning restore 1591
