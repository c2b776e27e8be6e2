#region External references

using System;
using System.Collections.Generic;
using IpdConnection;
using CLog = Log.CLog;
using MonitoringManager;
using ZaltaRel;
using LicenceMgr;
using TorvoLinReturnCode;
using IpdDataObject;
using System.Threading;
using CAVSP;
using UserManager;
using static RenlaNix.CUtilities;
using CIpDbParamManager;
using PlayerControler;
using JalreDor;

#endregion

namespace IPClipManager
{
    [Serializable]
    public partial class CIPClipManager : IMonitorable, IDisposable
    {
        /// <summary>
        /// Period of the shared timer; StatusTimer counts these ticks.
        /// </summary>
        private const int
            PERIODE_THREAT_IP_CLIP_MANAGER = 2000;//Time interval between each tick (in millisecond) 

        #region attributes

        #region Static attributes

        /// <summary>
        /// Instance of the LicenceMgr (to check use licence)  
        /// </summary>
        private static CLicenceMgr m_LicenceMgr;

        /// <summary>
        /// List of all the operations clip LSM in progress 
        /// </summary>
        private static COperationClipLsmList m_OperationClipLsmList;

        /// <summary>
        /// Nb current Request operation (incremented with each new request and overflow to 1)
        /// </summary>
        private static uint m_CptRequestOperation;

        /// <summary>
        /// Log type (all the log of this assembly will have this log type) 
        /// </summary>
        private static int m_LogType;

        /// <summary>
        /// timer IP Clip Manager (private to manage operation clip async request) 
        /// </summary>
        private static Timer m_TimerIPClipManager;

        /// <summary>
        /// Timer status (number of periode since last creation) 
        /// </summary>
        private static UInt16 m_StatusTimer;

        /// <summary>
        /// List of AVSP event
        /// </summary>
        private static CAVSPEventQueue s_AVSPEventQueue;
        /// <summary>
        /// Handle on manual object for two way conversation
        /// </summary>
        private static ManualResetEvent s_ManualResetDequeueAVSPEvent;
        #endregion Static attributes


        #region Delegates Application Events

        /// <summary>
        /// Raised when clip has been successfuly made 
        /// </summary>
        public static event EventHandler m_EventMakeClipApply;

        /// <summary>
        /// Raised when clip error occurs in make clip process
        /// </summary>
        public static event EventHandler m_EventMakeClipApplyError;

        /// <summary>
        /// Raised when the client cancel the make clip process
        /// </summary>
        public static event EventHandler m_EventMakeClipCancel;


        /// <summary>
        /// Raised when clip has been sucessfuly updated 
        /// </summary>
        public static event EventHandler m_EventUpdateClipApply;

        /// <summary>
        /// Raised when error occurs in update clip process  
        /// </summary>
        public static event EventHandler m_EventUpdateClipApplyError;

        /// <summary>
        /// Raised when the client cancel the update clip process
        /// </summary>
        public static event EventHandler m_EventUpdateClipCancel;


        /// <summary>
        /// Raised when clip has been sucessfuly copied 
        /// </summary>
        public static event EventHandler m_EventCopyClipApply;

        /// <summary>
        /// Raised when error occurs in copy clip process  
        /// </summary>
        public static event EventHandler m_EventCopyClipApplyError;

        /// <summary>
        /// Raised when the client cancel the copy clip process
        /// </summary>
        public static event EventHandler m_EventCopyClipCancel;


        /// <summary>
        /// Raised when clip has been sucessfuly moved 
        /// </summary>
        public static event EventHandler m_EventMoveClipApply;

        /// <summary>
        /// Raised when error occurs in move clip process  
        /// </summary>
        public static event EventHandler m_EventMoveClipApplyError;

        /// <summary>
        /// Raised when the client cancel the move clip process
        /// </summary>
        public static event EventHandler m_EventMoveClipCancel;


        /// <summary>
        /// Raised when an clip has been successfuly maked
        /// </summary>
        public static event EventHandler m_EventClipMaked;

        /// <summary>
        /// Raised when an clip has been successfuly updated
        /// </summary>
        public static event EventHandler m_EventClipUpdated;

        /// <summary>
        /// Raised when an clip has been successfuly moved
        /// </summary>
        public static event EventHandler m_EventClipMoved;

        /// <summary>
        /// Raised when an clip has been successfuly copied
        /// </summary>
        public static event EventHandler m_EventClipCopied;

        /// <summary>
        /// Raised when an clip has been successfuly deleted
        /// </summary>
        public static event EventHandler m_EventClipDeleted;

        /// <summary>
        /// Raised when all the clip has been successfuly deleted
        /// </summary>
        public static event EventHandler m_EventClipAllDeleted;

        /// <summary>
        /// Raised when an negative acknowledgement is received from the SynchroDB 
        /// </summary>
        public static event EventHandler m_EventNACKReceived;

        /// <summary>
        /// Raised when an make clip error is received from the SynchroDB 
        /// </summary>
        public static event EventHandler m_EventClipMakedError;

        /// <summary>
        /// Raised when an update clip error is received from the SynchroDB 
        /// </summary>
        public static event EventHandler m_EventClipUpdatedError;

        /// <summary>
        /// Raised when an move clip error is received from the SynchroDB 
        /// </summary>
        public static event EventHandler m_EventClipMovedError;

        /// <summary>
        /// Raised when an copy clip error is received from the SynchroDB 
        /// </summary>
        public static event EventHandler m_EventClipCopiedError;

        /// <summary>
        /// Raised when an delete clip error is received from the SynchroDB 
        /// </summary>
        public static event EventHandler m_EventClipDeletedError;

        /// <summary>
        /// Raised when all the clip has been successfuly deleted
        /// </summary>
        public static event EventHandler m_EventClipAllDeletedError;

        /// <summary>
        /// Raised when an clip has been successfuly deleted on masterSE
        /// </summary>
        public event EventHandler m_EventClipDeletedAPI;

        /// <summary>
        /// Raised when an error has occured deleting masterclip str to masterSE
        /// </summary>
        public event EventHandler m_EventCLipDeletedErrorAPI;

        /// <summary>
        /// Raised when an clip has been successfuly updated on masterSE
        /// </summary>
        public event EventHandler m_EventClipUpdatedAPI;

        /// <summary>
        /// Raised when an error has occured updating masterclip str to  master SE
        /// </summary>
        public event EventHandler m_EventClipUpdatedErrorAPI;

        /// <summary>
        /// Raised when an Nacl occured on masterclip str to  master SE
        /// </summary>
        public event EventHandler m_EventNackMulticamAPI;

        /// <summary>
        /// Raised when an error has occured created masterclip str to  master SE
        /// </summary>
        public event EventHandler m_EventClipCreatedErrorAPI;

        /// <summary>
        /// Raised when an clip has been successfuly created on masterSE
        /// </summary>
        public event EventHandler m_EventClipCreatedAPI;

        /// <summary>
        /// Results of the operations asked through the clip API, raised when the server answers.
        /// </summary>
        public event EventHandler ICreatedClip, ICreatedClipForCopy, IUpdatedClip, IMovedClip, IDeletedClip, ICleanedIngestCM,
            AssetUpdateStatusChangeCompleted, AssetUpdateStatusChangedFaild;
        #endregion

        #region other attributes
        /// <summary>
        /// Determines if the make clip function should open form to display Progress bar
        /// </summary>
        private byte m_MakeClipWithForm = 0xff;

        /// <summary>
        /// Calling Class - i.e. Assembly
        /// </summary>
        private string m_CallingClass = "";

        /// <summary>
        /// Parent reference
        /// </summary>
        private object m_ParentLink;

        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode m_EventReturnCode;

        private int m_DeleteMasterAssetItemMsgBoxLastResult;

        /// <summary>
        /// -1 is the initial value.
        /// </summary>
        private int m_EventUpdateToRaise = -1;

        private DateTime m_DeleteMasterAssetItemMsgBoxLastTime = DateTime.MinValue;
        #endregion
        #endregion

        #region properties

        /// <summary>
        /// Get the nb instance created in this assembly 
        /// </summary>
        public int NbInstance
        {
            // The same count is shared by every instance, since one singleton set of resources
            // serves them all.
            get { return m_NbInstance; }
        }

        /// <summary>
        /// Gets the CIP Connection
        /// </summary>
        public IpdConnection.IpdConnection Connection
        {
            get { return m_Connection; }
        }

        /// <summary>
        /// Gets the operations clip lsm list
        /// </summary>
        public COperationClipLsmList OperationClipLsmList
        {
            get { return m_OperationClipLsmList; }
        }

        /// <summary>
        /// Status timer (incremented each 2s) 
        /// </summary>
        public UInt16 StatusTimer
        {
            get { return (m_StatusTimer); }
        }

        /// <summary>
        /// Get: Returns if the make clip function should open form to display Progress bar.<br></br>
        /// Set: Allow or not the make clip function to open form to display Progress bar.
        /// </summary>
        public Byte MakeClipIsWithForm
        {
            get { return (m_MakeClipWithForm); }
            set { m_MakeClipWithForm = value; }
        }

        /// <summary>
        /// Reference on the Licence Manager
        /// </summary>
        private CLicenceMgr LicenceManager
        {
            get { return m_LicenceMgr; }
        }

        /// <summary>
        /// Gets the number of instances by calling assembly
        /// </summary>
        public static Dictionary<string, int> InstanceLooker
        {
            get { return s_InstanceLooker; }
        }

        /// <summary>
        /// Gets the hiLo status of braveren for the copy clip operation
        /// </summary>
        public bool hiLoModeActivated
        {
            get
            {
                return m_hiLoModeActivated;
            }
        }
        #endregion properties

        #region constructors

        /// <summary>
        /// Init instance
        /// </summary>
        /// <param name="_ParentLink">Parent reference (m_ParentLink will not free in destructor)</param>
        /// <param name="_ApplicationName">Name of the executable requesting instance</param>
        /// <param name="_ApplicationExecutablePath">Path of the executable requesting instance</param>
        public CIPClipManager(Object _ParentLink, string _ApplicationName, string _ApplicationExecutablePath)
        {
            try
            {
                // Increase the not disposed instance count (useful to manage the singleton)
                s_Instances.Add(this);
                m_NbInstance++;

                string[] CallingClasses = RenlaNix.CUtilities.CUtil.GetStackTraceList();
                for (int nIndex = 0; nIndex < CallingClasses.Length; nIndex++)
                {
                    // Takes the first stack frame that is neither the stack walk itself nor this
                    // class, so the counter key names the assembly of the caller.
                    if (!CallingClasses[nIndex].Contains("System.Environment") && !CallingClasses[nIndex].Contains("IPClipManager.CIPClipManager"))
                    {
                        m_CallingClass = CallingClasses[nIndex].Replace("   at ", "");
                        // Keeps the text up to the second '.', e.g. "MyApp.Forms.MainForm.Load()"
                        // gives "MyApp.Forms". If the frame holds fewer than two dots, IndexOf
                        // returns -1, Substring throws, and the catch below skips the rest of the
                        // constructor, so the first instance never starts the shared threads.
                        m_CallingClass = m_CallingClass.Substring(0, m_CallingClass.IndexOf(".", m_CallingClass.IndexOf(".") + 1));
                        break;
                    }
                }
                // Counts live instances per calling assembly; Dispose decrements the same key and
                // removes it at zero, so the key must come out identical in both places.
                if (s_InstanceLooker.ContainsKey(m_CallingClass))
                {
                    s_InstanceLooker[m_CallingClass]++;
                }
                else
                {
                    s_InstanceLooker.Add(m_CallingClass, 1);
                }

                // Iff it is the first instance created or constructor was never invoked                    
                if (m_NbInstance == 1)
                {
                    /********* CIPClipManager **********/
                    s_AVSPEventQueue = new CAVSPEventQueue();
                    // The handler is attached before the dequeue thread starts below, so an event
                    // enqueued early still signals the worker.
                    s_AVSPEventQueue.EventEnqueue += new EventHandler(s_AVSPEventQueue_EventEnqueue);
                    s_ManualResetDequeueAVSPEvent = new ManualResetEvent(false);
                    // Log Type of this assembly
                    m_LogType = 18;

                    // Ip connection manager
                    m_Connection = new IpdConnection.IpdConnection(m_LogType);

                    // Request associated to the operation clip list (for synchro base operation)
                    m_OperationClipLsmList = new COperationClipLsmList();

                    // Request nuber number (overflow at uint.MaxValue)
                    m_CptRequestOperation = 0;

                    // Create the timer (disable raise event) 
                    m_TimerIPClipManager = new System.Threading.Timer(new TimerCallback(DoWorkIPClipManager), null, -1, 0);
                    // The timer is created disabled (due time -1) and only started here, so the
                    // callback cannot run before m_OperationClipLsmList and the other shared
                    // fields are set.
                    m_TimerIPClipManager.Change(PERIODE_THREAT_IP_CLIP_MANAGER, PERIODE_THREAT_IP_CLIP_MANAGER);

                    /********* LicenceMgr **********/
                    // Create the Licence Manager
                    m_LicenceMgr = new CLicenceMgr();

                    // Event from CAVSP project
                    CAVSP.NACKRespond.Event_DataReceived +=new EventHandler(Event_NACKRespond);
                    CAVSP.NACKRespond.Event_DataReceivedError +=new EventHandler(Event_NACKRespondError);
                    CAVSP.IpClientClipRespond.Event_DataReceived +=new EventHandler(Event_IpClientClipRespond);
                    CAVSP.IpClientClipRespond.Event_DataReceivedError +=new EventHandler(Event_IpClientClipRespondError);
                    CAVSP.IpClientAssetItemNotify.Event_DataReceived +=new EventHandler(Event_IpClientAssetItemNotify);
                    CAVSP.IpClientAssetItemNotify.Event_DataReceivedError +=new EventHandler(Event_IpClientAssetItemNotifyError);
                    CAVSP.CAVSP.Event_ApplicationNoMoreAvailable +=new EventHandler(ApplicationNoMoreAvailable);
                    CAVSP.IpClientDirectoryNotify.Event_DataReceived += new EventHandler(IpClientDirectoryNotify_Event_DataReceived);

                    //WorkLoad
                    s_ThreadAVSPEvent = new Thread(DoWorkDequeueAVSPEvent);
                    s_ThreadAVSPEvent.Start();
                    s_PostProcessOperationsMRE = new ManualResetEvent(false);
                    // The post-process thread gets a 10 KB stack, so deep recursion or large stack
                    // buffers in DoExcecutePostProcess would overflow it.
                    s_ThreadExcecutePostProcess = new Thread(DoExcecutePostProcess, 10 * 1024);
                    s_ThreadExcecutePostProcess.Start();


                    // Register this object in the monitoring service                     
                    MonitorManager.Instance.RegisterMe(this);

                    //Init User singleton if not already if - creates the user and group tables if not defined in the database.
                    if (!CUserManager.UserManager.IsInitializated)
                    {
                        CUserManager.UserManager.Init(false);
                    }
                }

                // Read for every instance, not only the first, so each instance picks up the
                // current Keyword64 parameter when it is created.
                m_KeywordMode64 = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.Keyword64;

                // Initiate the parent link reference
                m_ParentLink = _ParentLink;
            }
            catch (Exception ex)
            {
                // Any failure here is only logged; the instance is already counted, so Dispose
                // must still be called to release the count.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region destructor

        /// <summary>
        /// free the instance ressources 
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (s_InstanceLooker.ContainsKey(m_CallingClass))
                {
                    s_InstanceLooker[m_CallingClass]--;
                    if (s_InstanceLooker[m_CallingClass] == 0)
                    {
                        s_InstanceLooker.Remove(m_CallingClass);
                    }
                }
                else
                {
                    // Reached when the key is missing, for example when Dispose runs twice or the
                    // constructor failed before the key was added.
                    CLog.Log.AddError(m_LogType, "Assembly " + m_CallingClass + "could not be found in the dictionnary !!! - Destroy has probably be called twice");
                }

                // Delete sender reference and Singleton
                RemoveInstanceFromList();

                // Guards against a second Dispose: the count only drops once per instance, and
                // shared resources are released only when it reaches zero.
                if (s_Instances.Contains(this))
                {
                    // Decrease the not disposed instance count  (useful to manage the singleton) 
                    s_Instances.Remove(this);
                    m_NbInstance--;

                    // Last instance gone: detach every static handler attached in the constructor,
                    // otherwise the CAVSP events would keep calling into a torn-down manager.
                    if (m_NbInstance == 0)
                    {
                        s_AVSPEventQueue.EventEnqueue -= new EventHandler(s_AVSPEventQueue_EventEnqueue);
                        CAVSP.NACKRespond.Event_DataReceived -= new EventHandler(Event_NACKRespond);
                        CAVSP.NACKRespond.Event_DataReceivedError -= new EventHandler(Event_NACKRespondError);
                        CAVSP.IpClientClipRespond.Event_DataReceived -= new EventHandler(Event_IpClientClipRespond);
                        CAVSP.IpClientClipRespond.Event_DataReceivedError -= new EventHandler(Event_IpClientClipRespondError);
                        CAVSP.IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientAssetItemNotify);
                        CAVSP.IpClientAssetItemNotify.Event_DataReceivedError -= new EventHandler(Event_IpClientAssetItemNotifyError);
                        CAVSP.CAVSP.Event_ApplicationNoMoreAvailable -= new EventHandler(ApplicationNoMoreAvailable);
                        CAVSP.IpClientDirectoryNotify.Event_DataReceived -= new EventHandler(IpClientDirectoryNotify_Event_DataReceived);

                        // Free the non managed allocations
                        // and finaly Free the allocated connection and Licence Manager by the static CIPConnection 
                        m_Connection.Dispose();
                        // The timer is neither changed nor disposed here, so DoWorkIPClipManager
                        // keeps ticking after the last instance is gone.
                        LicenceManager.Dispose();

                        if (s_ThreadAVSPEvent != null)
                        {
                            CUtil.StopThread(s_ThreadAVSPEvent);
                            s_ThreadAVSPEvent = null;
                        }
                        if (s_ThreadExcecutePostProcess != null)
                        {
                            CUtil.StopThread(s_ThreadExcecutePostProcess);
                            s_ThreadExcecutePostProcess = null;
                        }

                        // Delete alll reference on the monitoring service                         
                        MonitorManager.Instance.UnRegisterMe(this);
                    }

                    // Delete parent link reference
                    m_ParentLink = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region methods

        #region Helpper methods

        /// <summary>
        /// Drops every pending API operation owned by this instance, so late replies cannot be
        /// routed back to a disposed manager.
        /// </summary>
        public void RemoveInstanceFromList()
        {
            List<COperationClipLsm> toDelete = null;

            try
            {
                toDelete = new List<COperationClipLsm>();

                foreach (KeyValuePair<COperationClipLsm, CIPClipManager> couple in m_OperationClipLsmListAPI)
                {
                    if (couple.Value.Equals(this))
                    {
                        toDelete.Add(couple.Key);
                    }
                }
                if (toDelete.Count > 0)
                {
                    for (int i = 0; i < toDelete.Count; i++)
                    {
                        m_OperationClipLsmListAPI.Remove(toDelete[i]);
                        // Removing the item and stepping i back keeps the loop on index 0 until
                        // the list is empty.
                        toDelete.RemoveAt(i--);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Get next operation number
        /// </summary>
        /// <returns>Next operation number</returns>
        public uint getNextOperationNum()
        {
            // Not synchronized; callers running on several threads at once could receive the same
            // number.
            try
            {
                // Overflow the number iff at Max Value
                if (m_CptRequestOperation == uint.MaxValue)
                {
                    // Wraps to 1, not 0, so 0 is never handed out once the counter has started.
                    m_CptRequestOperation = 1;
                }
                    // Autoincremented
                else
                {
                    m_CptRequestOperation++;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            // Return the next request number 
            return m_CptRequestOperation;
        }

        /// <summary>
        /// Find operation in the operation clip DIL list by passing the sendTicketNum (return index of the list iff found, -1 otherwise)
        /// </summary>
        /// <param name="_ticket">Send_ticket_num as set on SynchroDB at the operation request</param>
        /// <returns>the index of the element in the operationClipLsmList</returns>
        public int GetOperationClipLsmListElemOnSendTicketNum(uint _ticket)
        {
            int i;
            int retIndex = -1;
            try
            {
                // uint.MaxValue is treated as "no ticket" and never matches.
                if (_ticket != uint.MaxValue)
                {
                    // The lock is re-entrant, so DeleteClipOperation can call this while it
                    // already holds s_LockOperationLists.
                    lock (s_LockOperationLists)
                    {
                        retIndex = -1;
                        for (i = 0; i < m_OperationClipLsmList.Count; i++)
                        {
                            if (((COperationClipLsm)m_OperationClipLsmList[i]).ticketSendOpSynchroDB == _ticket)
                            {
                                retIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                retIndex = -1;
            }
            return retIndex;
        }

        /// <summary>
        /// Find operation in the operation clip DIL list by passing the identifiant of the operation (IDLSM or IDLouth) (return index of the list iff found, -1 otherwise)
        /// </summary>
        /// <param name="_typeOp">type of operation associated (TypeOp:instant Clip, loop clip, not managed loop clip, other) </param>
        /// <param name="_IDLsmOp">IDLSM associated  </param>
        /// <param name="_IDLouthOp">IDLouth associated</param>
        /// <returns>the index of the element in the operationClipLsmList</returns>
        public int GetOperationClipLsmListElemOnOpID(byte _typeOp, IDLSMEx _IDLsmOp, string _IDLouthOp)
        {
            int i;
            int retIndex;
            try
            {
                lock (s_LockOperationLists)
                {
                    retIndex = -1;
                    for (i = 0; i < m_OperationClipLsmList.Count; i++)
                    {
                        bool matches = false;
                        if (((COperationClipLsm)m_OperationClipLsmList[i]).TypeOp == _typeOp)
                        {
                            if (((COperationClipLsm)m_OperationClipLsmList[i]).IDLsmOp.LsmSerialNum.Value == _IDLsmOp.LsmSerialNum.Value)
                            {
                                // IDProvideByClientIP is a bit mask: any one matching
                                // identification (serial number, In/Out frame, or Louth ID) is
                                // enough, but only after TypeOp and the serial number have
                                // matched.
                                if ((((COperationClipLsm)m_OperationClipLsmList[i]).IDProvideByClientIP & (int)COperationClipLsm.eOpIdProvidedByIP.SerialNumber) != 0)
                                {
                                    matches = true;
                                }

                                // The In/Out frame match also needs ForceIDLsm to be 0; a forced
                                // LSM ID only matches through another flag.
                                if ((((COperationClipLsm)m_OperationClipLsmList[i]).IDProvideByClientIP & (int)COperationClipLsm.eOpIdProvidedByIP.InOutFrame) != 0
                                    && (((COperationClipLsm)m_OperationClipLsmList[i]).IDLsmOp).LsmID.Value == (_IDLsmOp).LsmID.Value
                                    && (((COperationClipLsm)m_OperationClipLsmList[i]).IDLsmOp).Camera.Value == (_IDLsmOp).Camera.Value
                                    && ((COperationClipLsm)m_OperationClipLsmList[i]).ForceIDLsm == 0x0)
                                {
                                    matches = true;
                                }

                                if ((((COperationClipLsm)m_OperationClipLsmList[i]).IDProvideByClientIP & (int)COperationClipLsm.eOpIdProvidedByIP.Louth) != 0
                                    && ((COperationClipLsm)m_OperationClipLsmList[i]).IDLouthOp == _IDLouthOp)
                                {
                                    matches = true;
                                }

                                if (matches)
                                {
                                    retIndex = i;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                retIndex = -1;
            }
            return retIndex;
        }


        /// <summary>
        /// Find operation in the operation clip DIL list by passing the numOpDB (operation number as it si set on SynchroDB) (return index of the list iff found, -1 otherwise)
        /// </summary>
        /// <param name="_numOpDB">NumOpDB as set on SynchroDB</param>
        /// <returns>the index of the element in the operationClipLsmList</returns>
        public int GetOperationClipLsmListElemOnNumOpDB(IpNumOpDB _numOpDB)
        {
            int i;
            int retIndex = -1;
            try
            {
                // Invalid operation numbers return -1 without searching.
                if (_numOpDB.IsValidNumOp())
                {
                    lock (s_LockOperationLists)
                    {
                        retIndex = -1;
                        for (i = 0; i < m_OperationClipLsmList.Count; i++)
                        {
                            if (((COperationClipLsm)m_OperationClipLsmList[i]).NumOpDB == _numOpDB)
                            {
                                retIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                retIndex = -1;
            }
            return retIndex;
        }

        /// <summary>
        /// Find operation in the API operation list by passing the numOpDB (operation number as it si set on SynchroDB) and remove it from the list
        /// </summary>
        /// <param name="_numOpDB">NumOpDB as set on SynchroDB</param>
        /// <returns>the instance that requested the operation, null otherwise</returns>
        public CIPClipManager GetOperationClipLsmListElemOnNumOpDBAPI(IpNumOpDB _numOpDB)
        {
            // Search and removal happen under the same lock, so a reply is routed to the instance
            // that asked only once.
            CIPClipManager retValue = null;
            COperationClipLsm opToDelete = null;

            try
            {
                if (_numOpDB.IsValidNumOp())
                {
                    lock (s_LockOperationLists)
                    {
                        foreach (KeyValuePair<COperationClipLsm, CIPClipManager> couple in m_OperationClipLsmListAPI)
                        {
                            if (couple.Key.NumOpDB == _numOpDB)
                            {
                                retValue = couple.Value;
                                opToDelete = couple.Key;
                                break;
                            }
                        }
                        if ((retValue != null) && (opToDelete != null))
                        {
                            m_OperationClipLsmListAPI.Remove(opToDelete);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return retValue;
        }

        /// <summary>
        /// Find operation in the API operation list by passing the sendTicketNum and remove it from the list
        /// </summary>
        /// <param name="_ticket">Send_ticket_num as set on SynchroDB at the operation request</param>
        /// <returns>the instance that requested the operation, null otherwise</returns>
        public CIPClipManager GetOperationClipLsmListElemOnSendTicketNumAPI(uint _ticket)
        {
            CIPClipManager retValue = null;
            COperationClipLsm opToDelete = null;

            try
            {
                // Unlike the NumOpDB variant, this search and removal run without
                // s_LockOperationLists.
                if (_ticket != uint.MaxValue)
                {
                    foreach (KeyValuePair<COperationClipLsm, CIPClipManager> couple in m_OperationClipLsmListAPI)
                    {
                        if (couple.Key.ticketSendOpSynchroDB == _ticket)
                        {
                            retValue = couple.Value;
                            opToDelete = couple.Key;
                            break;
                        }
                    }
                    if ((retValue != null) && (opToDelete != null))
                    {
                        m_OperationClipLsmListAPI.Remove(opToDelete);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return retValue;
        }

        /// <summary>
        /// Delete an operation in the the operation list by passing the numOpDB (operation number as it si set on SynchroDB) (send an  CANCEL notif)
        /// </summary>
        /// <param name="_numOpDBToDelete">NumOpDB as set on SynchroDB</param>
        /// <returns>Return true if no exception occured</returns> 
        public bool DeleteClipOperation(IpNumOpDB _numOpDBToDelete)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode;
            bool retValue = false;
            uint num;

            int index = -1;
            try
            {
                lock (s_LockOperationLists)
                {
                    index = GetOperationClipLsmListElemOnNumOpDB(_numOpDBToDelete);
                    if (index >= 0)
                    {
                        // Send CANCEL Notif
                        retCode = m_Connection.pAVSP.IpClientClipCommand.cancelClip(((COperationClipLsm)m_OperationClipLsmList[index]).SynchroDBMachineID,
                        (byte)COperationClipLsm.eOpStatus.COPERATION_STATUS_CANCEL,
                        ((COperationClipLsm)m_OperationClipLsmList[index]).NumOpDB,
                        out num);
                        // A failed cancel is only logged; the operation is still removed from the
                        // list below, so it is never retried.
                        if (retCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            //DIL Call Error Log it
                            CLog.Log.AddError(m_LogType, "CIPClipManager - DeleteClipOperation - Impossible to send Notif cancelClip to SynchroDB - " + retCode.Description);
                        }

                        m_OperationClipLsmList.RemoveAt(index);
                    }
                    // True whenever no exception is thrown, including when no operation matched.
                    retValue = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return retValue;
        }

        /// <summary>
        /// Delete all operation in the the operation list (send an  CANCEL notif)
        /// </summary>
        public void DeleteAllClipOperation()
        {
            try
            {
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode;
                uint num;

                lock (s_LockOperationLists)
                {
                    while (m_OperationClipLsmList.Count > 0)
                    {
                        // Entries without a valid NumOpDB were never registered on SynchroDB, so
                        // no cancel is sent for them; they are just dropped.
                        if (((COperationClipLsm)m_OperationClipLsmList[0]).NumOpDB.IsValidNumOp())
                        {
                            // Send CANCEL Notif
                            retCode = m_Connection.pAVSP.IpClientClipCommand.cancelClip(((COperationClipLsm)m_OperationClipLsmList[0]).SynchroDBMachineID,
                            (byte)COperationClipLsm.eOpStatus.COPERATION_STATUS_CANCEL,
                            ((COperationClipLsm)m_OperationClipLsmList[0]).NumOpDB,
                            out num);
                            if (retCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                //DIL Call Error Log it
                                CLog.Log.AddError(m_LogType, "CIPClipManager - DeleteClipOperation - Impossible to send Notif cancelClip to SynchroDB - " + retCode.Description);
                            }
                        }
                        // Always removes the head, so the loop ends even when the cancel fails.
                        m_OperationClipLsmList.RemoveAt(0);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Called regularly to manage the underlying module (Connection)
        /// </summary>
        /// <param name="State">Null</param>
        private void DoWorkIPClipManager(object State)
        {
            try
            {
                // Increse the status timer 2s
                m_StatusTimer++;
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion


        #endregion



        private bool m_KeywordMode64;
    } // Class
} // Namespace
