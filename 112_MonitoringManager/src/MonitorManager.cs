/*
 * Runs one process-wide monitoring hub that components register with and post messages to, and
 * that remote monitoring views reach through remoting. The static constructor builds the singleton
 * and two shared static tables. One table is the registered-component list, which hands out
 * component IDs. The other is a hashtable mapping each session ID to its own List<IMessage> queue.
 * Init must be called once with a valid port: it starts remoting, publishes a
 * MonitoringRemoteObject under the name "MonitorManager" and then registers the manager's own
 * LogMonitoring component. GetNewIDSession opens a queue, the SendMessage overloads fill one queue
 * or all of them, and Dispose tears everything down, while each public method logs its own
 * exceptions and returns a default value.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Log.CLog;

namespace MonitoringManager
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets remoting hand callers in another application domain a
    /// proxy to this object rather than a serialized copy, so they act on the one shared instance.
    /// </summary>
    public class MonitorManager : MarshalByRefObject, IMonitorManager, IDisposable
    {
        #region Field

        /// <summary>
        /// Log category passed to every Log.CLog.Log.AddException call in this class; the static
        /// constructor assigns it.
        /// </summary>
        internal static int s_LogType;
        /// The singleton static instance of MonitorManager.
        internal static IMonitorManager s_Instance;
        /// <summary>
        /// Registered components; this list also assigns the IDs that GetID returns and that
        /// SendMessage stamps onto messages. It is null if its creation failed in the static
        /// constructor or after Dispose, which the null checks in RegisterMe, UnRegisterMe and
        /// GetID guard against.
        /// </summary>
        internal static IMonitorableList s_ComponentList;
        /// <summary>
        /// Maps each int session ID to its List&lt;IMessage&gt; queue. Entries are added only by
        /// GetNewIDSession, and both SendMessage overloads and GetNewIDSession touch it while
        /// holding the singleton's lock.
        /// </summary>
        internal static Hashtable s_ListMessage;

        // Session Id
        private static int s_IDSession;
        /// <summary>
        /// Guards only the session counter. GetNewIDSession holds it around both the increment and
        /// the queue creation, so each new ID gets its queue before the next ID is issued.
        /// </summary>
        private static Object s_IDSessionLockObject;

        /// <summary>
        /// Set by the first Init that gets through remoting setup. It blocks any further Init and
        /// is required by InitComponentMonitoring and DisposeComponentMonitoring; Dispose does not
        /// reset it.
        /// </summary>
        private bool m_IsInitialized;
        /// <summary>
        /// Stays -1 until Init accepts a port between 1 and 65535.
        /// </summary>
        private int m_Port = -1;

        private ApplicationList m_CurrentApplication;

        // Component of monitoring
        private LogMonitoring m_LogMonitoring;

       

        #endregion

        #region Singleton

        // Access to the current instance of MonitorManager.
        public static IMonitorManager Instance
        {
            // Returns the instance created by the static constructor, so all callers share one
            // manager and its static tables.
            get { return MonitorManager.s_Instance; }
        }

        #endregion
       
        #region Property
        public bool IsInitialized
        {
            get { return m_IsInitialized; }
        }
        #endregion

        #region Access to the Registred Components
        static MonitorManager()
        {
            s_LogType = 119;
            s_Instance = new MonitorManager();
            s_ComponentList = null;
            s_ListMessage = null;

            s_IDSession = 0;
            s_IDSessionLockObject = new Object();

            // The singleton is created before the tables, which is harmless because the private
            // constructor touches no static state. If creating either table throws, the exception
            // is logged and that table stays null, leaving only the null checks in the methods to
            // cope with it.
            try
            {
                s_ComponentList = new MonitorableList();
                s_ListMessage = new Hashtable();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }

        // Constructor for singleton 
        private MonitorManager()
        {         
        }

        /// <summary>
        /// Teardown follows a fixed order. The manager's own LogMonitoring is unregistered while
        /// the component list still exists, because UnRegisterMe skips the removal once
        /// s_ComponentList is null. Afterwards both tables are null: RegisterMe and UnRegisterMe
        /// then return false, GetID returns -1, broadcasts store nothing, and GetNewIDSession
        /// returns -1.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Dispose all the local components monitoring
                DisposeComponentMonitoring();

                // Dispose all the registered components
                if (s_ComponentList != null)
                {
                    s_ComponentList.Clear();
                    s_ComponentList = null;
                }

                // Clear all the current sessions
                if (s_ListMessage != null)
                {
                    s_ListMessage.Clear();
                    s_ListMessage = null;
                }

                // Dispose remoting
                if (RemotingManager.RemotingManager.Instance != null)
                {
                    RemotingManager.RemotingManager.Instance.Dispose();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Initialize of the monitoring manager
        /// </summary>
        /// <param name="_Port">The remoting port</param>
        /// <param name="_Application">The component type</param>
        public void Init(int _Port, ApplicationList _Application)
        {
            try
            {
                // Does nothing when already initialized or when the port is outside 1..65535; for
                // example Init(0, …) or a second Init(8080, …) returns with no log entry.
                // m_IsInitialized is set before InitComponentMonitoring because that method does
                // nothing unless the flag is already true. If remoting setup or registration
                // throws, the exception is logged and the flag stays false, so a later call can
                // try again.
                if (!m_IsInitialized && (_Port > 0 && _Port < 65536))
                {
                    // Keep the port
                    m_Port = _Port;

                    // Keep the application type
                    m_CurrentApplication = _Application;

                    // Create remoting object
                    MonitoringRemoteObject l_Object = new MonitoringRemoteObject();

                    // Init the remoting with the specified port
                    RemotingManager.RemotingManager.Instance.Init(_Port);

                    // Register the remoting object
                    RemotingManager.RemotingManager.Instance.RegisterObject(l_Object, "MonitorManager", System.Runtime.Remoting.WellKnownObjectMode.SingleCall);

                    // The monitoring manager is now initialized
                    m_IsInitialized = true;

                    // Monitoring the local component
                    InitComponentMonitoring();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Overloading of the Initialize of the monitoring manager
        /// </summary>
        /// <param name="_Port">The remoting port</param>
        /// <param name="_Application">The component type</param>
        /// <param name="_Password">The connexion password</param>
        public void Init(int _Port, ApplicationList _Application, string _Login, string _Password, bool _EnableSecurity)
        {
            try
            {
                 // Same sequence and same guards as the two-argument Init; only the remoting setup
                 // differs, receiving the login, password and security flag.
                 if (!m_IsInitialized && (_Port > 0 && _Port < 65536))
                 {
                     // Keep the port
                     m_Port = _Port;

                     // Keep the application type
                     m_CurrentApplication = _Application;

                     // Create remoting object
                     MonitoringRemoteObject l_Object = new MonitoringRemoteObject();

                     // Init the remoting with the specified port
                     RemotingManager.RemotingManager.Instance.Init(_Port, _Login, _Password, _EnableSecurity);

                     // Register the remoting object
                     RemotingManager.RemotingManager.Instance.RegisterObject(l_Object, "MonitorManager", System.Runtime.Remoting.WellKnownObjectMode.SingleCall);

                     // The monitoring manager is now initialized
                     m_IsInitialized = true;

                     // Monitoring the local component
                     InitComponentMonitoring();
                 }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Send a message for all monitoring forms (shared among a session)
        /// </summary>
        /// <param name="_Component">The component</param>
        /// <param name="_IDSession">The session id</param>
        /// <param name="_Message">The message to send</param>
        public void SendMessage(IMonitorable _Component, int _IDSession, IMessage _Message)
        {
            try
            {
                // Locking this is locking the singleton, the same object GetNewIDSession locks, so
                // a queue cannot be appended to while a session is being added. GetID locks it
                // again on the same thread, which Monitor re-entry allows. The message's
                // IDComponent is overwritten even when the session turns out to be unknown.
                lock (this)
                {
                    // Set the component id
                    _Message.IDComponent = GetID(_Component);

                    // Add a message to the current session
                    if (s_ListMessage.Contains(_IDSession))
                    {
                        // Reached only for a known session; a message for any other session ID is
                        // dropped without a log entry.
                        List<IMessage> l = (List<IMessage>)s_ListMessage[_IDSession];

                        // Add the message
                        l.Add(_Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            } 
        }

        /// <summary>
        /// Overloading da Send a message for all monitoring forms (shared among a session)
        /// </summary>
        /// <param name="_Component">The component</param>
        /// <param name="_IDSession">The session id</param>
        /// <param name="_Message">The message string to send</param>
        public void SendMessage(IMonitorable _Component, int _IDSession, string _Message)
        {
            try
            {
                // Wraps the text in a Message and delegates, so component stamping and locking
                // happen in the IMessage overload.
                IMessage l_Message = new Message(0, _Message);

                SendMessage(_Component, _IDSession, l_Message);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            } 
        }

        /// <summary>
        /// Send a message to all forms not associate to a session (Basic Monitoring)
        /// </summary>
        /// <param name="_Component">The component</param>
        /// <param name="_Message">The message to send</param>
        public void SendMessage(IMonitorable _Component, IMessage _Message)
        {
            try
            {
                // The same IMessage instance is added to every session queue, so its IDComponent,
                // and any later change to it, is shared by all sessions. With no sessions open,
                // the message is stamped but stored nowhere.
                lock (this)
                {
                    if (s_ListMessage != null)
                    {
                        // Set the component id
                        _Message.IDComponent = GetID(_Component);

                        // Add the message to all sessions
                        foreach (DictionaryEntry l in s_ListMessage)
                        {
                            ((List<IMessage>)l.Value).Add(_Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Overloading of the Send a message to all forms not associate to a session (Basic Monitoring)
        /// </summary>
        /// <param name="_Component">The component</param>
        /// <param name="_Message">The message string to send</param>
        public void SendMessage(IMonitorable _Component, string _Message)
        {
            try
            {
                IMessage l_Message = new Message(0, _Message);

                SendMessage(_Component, l_Message);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Register a component in collections
        /// </summary>
        /// <param name="_Component">The component to register</param>
        public bool RegisterMe(IMonitorable _Component)
        {
            // Returns whatever AddComponent reports; false when the component list is missing or
            // the call throws.
            bool l_Result = false;

            try
            {
                lock (this)
                {
                    if (s_ComponentList != null)
                    {
                        l_Result = s_ComponentList.AddComponent(_Component);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }

            return l_Result;
        }

        /// <summary>
        /// Unregister a component from collections
        /// </summary>
        /// <param name="_Component">The component to unregister</param>
        public bool UnRegisterMe(IMonitorable _Component)
        {
            // Returns whatever RemoveComponent reports; false when the component list is missing
            // or the call throws.
            bool l_Result = false;

            try
            {
                lock (this)
                {
                    if (s_ComponentList != null)
                    {
                        l_Result = s_ComponentList.RemoveComponent(_Component);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }

            return l_Result;
        }

        /// <summary>
        /// Get Id associate to a component
        /// </summary>
        /// <param name="_Component">The component requesting a Id</param>
        /// <returns>Return the Id of the component, return -1 in case of error</returns>
        public int GetID(IMonitorable _Component)
        {
            // -1 is returned when the component list is missing or the lookup throws; otherwise
            // the list's own result is passed through unchanged.
            int l_ID = -1;

            try
            {
                lock (this)
                {
                    if (s_ComponentList != null)
                    {
                       l_ID = s_ComponentList.GetID(_Component);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }

            return l_ID;
        }

        #endregion

        #region Access to Local Object for monitoring display
        /// <summary>
        /// Returns a new MonitoringRemoteObject for a registered component and null otherwise. Each
        /// call builds a fresh object, separate from the one Init registered with remoting. A
        /// component counts as registered when IsRegister returns 0 or more.
        /// </summary>
        public IMonitoringRemoteObject GetLocalObject(IMonitorable _Component)
        {
            IMonitoringRemoteObject l_Result = null;

            try
            {
                lock (this)
                {
                    // _Component is tested first, so IsRegister is not reached with null. If the
                    // component list is null after Dispose, the resulting exception is logged and
                    // null is returned.
                    if (_Component != null && s_ComponentList.IsRegister(_Component) > -1)
                    {
                        l_Result = new MonitoringRemoteObject();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }

            return l_Result;
        }

        /// <summary>
        /// Show a monitor form for a basic monitoring
        /// </summary>
        /// <param name="_Component">The component requesting the monitor form</param>
        /// <param name="_OwnerForm">The form parent</param>
        public void ShowMonitorForm(IMonitorable _Component, System.Windows.Forms.IWin32Window _OwnerForm)
        {
            try
            {
                // Both arguments must be non-null or no form is shown. The ID and monitor object
                // are passed on as returned, so an unregistered component gets a form with a null
                // monitor object.
                if (_Component != null && _OwnerForm != null)
                {
                    int l_IDComponent = GetID(_Component);
                    IMonitoringRemoteObject l_MonitorObject = GetLocalObject(_Component);

                    MonitoringForm l_Form = new MonitoringForm(l_IDComponent, l_MonitorObject);

                    // Show with an owner opens the form modelessly above its owner, and this
                    // method returns at once.
                    l_Form.Show(_OwnerForm);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        #endregion

        #region Convert
        /// <summary>
        /// Maps each column type to its display header. ColumnTypeToEnum is the reverse mapping and
        /// must be kept in step whenever a header text changes. Types without a case, such as
        /// Undefined, yield an empty string.
        /// </summary>
        public string ColumnTypeToString(SynchroColumnType _type)
        {
            string l_Result = "";

            try
            {
                switch (_type)
                {
                    case SynchroColumnType.LsmID:
                        {
                            l_Result = "ID Lsm";
                            break;
                        }
                    case SynchroColumnType.ManagingID:
                        {
                            l_Result = "ID Managing";
                            break;
                        }
                    case SynchroColumnType.ViaSdti:
                        {
                            l_Result = "Via SDTI";
                            break;
                        }
                    case SynchroColumnType.NumUser:
                        {
                            l_Result = "Num User";
                            break;
                        }
                    case SynchroColumnType.MgtStatus:
                        {
                            l_Result = "Management Status";
                            break;
                        }
                    case SynchroColumnType.IDSynchroDB:
                        {
                            l_Result = "ID SynchroDB";
                            break;
                        }
                    case SynchroColumnType.NbRec:
                        {
                            // The header carries a trailing space; ColumnTypeToEnum accepts it
                            // with and without the space, so both map back to NbRec.
                            l_Result = "NbRec ";
                            break;
                        }
                    case SynchroColumnType.DirectoryPath:
                        {
                            l_Result = "Path";
                            break;
                        }
                    case SynchroColumnType.RessourceID:
                        {
                            l_Result = "Ressource ID";
                            break;
                        }
                    case SynchroColumnType.RessourceManagementMode:
                        {
                            // Starts in lowercase, and the reverse lookup compares
                            // case-sensitively, so only this exact text maps back.
                            l_Result = "ressource Management Mode";
                            break;
                        }
                    case SynchroColumnType.RessourceName:
                        {
                            l_Result = "Ressource Name";
                            break;
                        }
                    case SynchroColumnType.RessourceType:
                        {
                            l_Result = "Ressource Type";
                            break;
                        }
                    case SynchroColumnType.SynchroManagingShort:
                        {
                            l_Result = "Synchro Managing";
                            break;
                        }
                    case SynchroColumnType.SynchroRequestManagingShort:
                        {
                            l_Result = "Synchro Request Managing";
                            break;
                        }
                    case SynchroColumnType.WatchDogManaging:
                        {
                            l_Result = "WatchDog Managing";
                            break;
                        }
                    case SynchroColumnType.FileToTreat:
                        {
                            l_Result = "File to treat";
                            break;
                        }
                    case SynchroColumnType.LastMessage:
                        {
                            l_Result = "Last message";
                            break;
                        }
                    case SynchroColumnType.XmlUnitChannelStream:
                        {
                            l_Result = "Channel stream in use";
                            break;
                        }
                    case SynchroColumnType.XmlUnitChannelClipBackup:
                        {
                            l_Result = "Channel clip backup in use";
                            break;
                        }
                    case SynchroColumnType.XmlUnitChannelPlaylistBackup:
                        {
                            l_Result = "Channel playlist backup in use";
                            break;
                        }
                    case SynchroColumnType.XmlUnitChannelXTGateway:
                        {
                            l_Result = "Channel XTGateway in use";
                            break;
                        }
                    case SynchroColumnType.XmlUnitName:
                        {
                            l_Result = "XmlUnit Name";
                            break;
                        }
                    case SynchroColumnType.XmlUnitPath:
                        {
                            l_Result = "XmlUnit Path";
                            break;
                        }
                    case SynchroColumnType.XmlUnitStatus:
                        {
                            l_Result = "XmlUnit Status";
                            break;
                        }
                    case SynchroColumnType.XmlUnitType:
                        {
                            l_Result = "XmlUnit Type";
                            break;
                        }
                    case SynchroColumnType.RessourceState:
                        {
                            l_Result = "Ressource State";
                            break;
                        }
                        
                    case SynchroColumnType.RessourceAccessible:
                        {
                            l_Result = "Ressource Accessible";
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }

            return l_Result;
        }

        /// <summary>
        /// Compares with string ==, which is ordinal and case-sensitive, so a header differing only
        /// in case or spacing gives Undefined. A null argument also gives Undefined without
        /// throwing. For example, "Path" returns DirectoryPath, while "path" returns Undefined.
        /// </summary>
        public SynchroColumnType ColumnTypeToEnum(string _type)
        {
            SynchroColumnType l_Result = SynchroColumnType.Undefined;

            try
            {
                if (_type == "ID Lsm")
                {
                    l_Result = SynchroColumnType.LsmID;
                }
                else if (_type == "ID Managing")
                {
                    l_Result = SynchroColumnType.ManagingID;
                }
                else if (_type == "Via SDTI")
                {
                    l_Result = SynchroColumnType.ViaSdti;
                }
                else if (_type == "Num User")
                {
                    l_Result = SynchroColumnType.NumUser;
                }
                else if (_type == "Management Status")
                {
                    l_Result = SynchroColumnType.MgtStatus;
                }
                else if (_type == "ID SynchroDB")
                {
                    l_Result = SynchroColumnType.IDSynchroDB;
                }
                else if (_type == "NbRec" || _type == "NbRec ")
                {
                    // Both spellings map here, matching the trailing-space header produced by
                    // ColumnTypeToString.
                    l_Result = SynchroColumnType.NbRec;
                }
                else if (_type == "Path")
                {
                    l_Result = SynchroColumnType.DirectoryPath;
                }
                else if (_type == "Ressource ID")
                {
                    l_Result = SynchroColumnType.RessourceID;
                }
                else if (_type == "ressource Management Mode")
                {
                    // Matches the lowercase-initial header produced by ColumnTypeToString.
                    l_Result = SynchroColumnType.RessourceManagementMode;
                }
                else if (_type == "Ressource Name")
                {
                    l_Result = SynchroColumnType.RessourceName;
                }
                else if (_type == "Ressource Type")
                {
                    l_Result = SynchroColumnType.RessourceType;
                }
                else if (_type == "Ressource State")
                {
                    l_Result = SynchroColumnType.RessourceState;
                }
                else if (_type == "Ressource Accessible")
                {
                    l_Result = SynchroColumnType.RessourceAccessible;
                }
                else if (_type == "Synchro Managing")
                {
                    l_Result = SynchroColumnType.SynchroManagingShort;
                }
                else if (_type == "Synchro Request Managing")
                {
                    l_Result = SynchroColumnType.SynchroRequestManagingShort;
                }
                else if (_type == "WatchDog Managing")
                {
                    l_Result = SynchroColumnType.WatchDogManaging;
                }
                else if (_type == "Channel stream in use")
                {
                    l_Result = SynchroColumnType.XmlUnitChannelStream;
                }
                else if (_type == "Channel clip backup in use")
                {
                    l_Result = SynchroColumnType.XmlUnitChannelClipBackup;
                }
                else if (_type == "Channel playlist backup in use")
                {
                    l_Result = SynchroColumnType.XmlUnitChannelPlaylistBackup;
                }
                else if (_type == "Channel XTGateway in use")
                {
                    l_Result = SynchroColumnType.XmlUnitChannelXTGateway;
                }
                else if (_type == "XmlUnit Name")
                {
                    l_Result = SynchroColumnType.XmlUnitName;
                }
                else if (_type == "XmlUnit Path")
                {
                    l_Result = SynchroColumnType.XmlUnitPath;
                }
                else if (_type == "XmlUnit Status")
                {
                    l_Result = SynchroColumnType.XmlUnitStatus;
                }
                else if (_type == "XmlUnit Type")
                {
                    l_Result = SynchroColumnType.XmlUnitType;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }

            return l_Result;
        }
        #endregion

        #region Monitoring Component Methodes
        /// <summary>
        /// Initialize Monitoring Variables of the current Monitoring Manager Component
        /// </summary>
        private void InitComponentMonitoring()
        {
            try
            {
                // Needs m_IsInitialized to be set by Init first. The null check keeps a single
                // LogMonitoring registered if this runs again.
                if (m_IsInitialized && m_LogMonitoring == null)
                {
                    // Create the log monitoring
                    m_LogMonitoring = new LogMonitoring();

                    // Register the log monitoring
                    RegisterMe(m_LogMonitoring);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Dispose Monitoring Variable of the current Monitoring Manager Component
        /// </summary>
        private void DisposeComponentMonitoring()
        {
            try
            {
                // Runs only while initialized and while a LogMonitoring exists. The reference is
                // dropped after unregistering, so a later InitComponentMonitoring would create a
                // new one.
                if (m_IsInitialized && m_LogMonitoring != null)
                {
                    // UnRegister the log monitoring
                    UnRegisterMe(m_LogMonitoring);

                    // Dispose the log monitoring
                    m_LogMonitoring = null;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        #endregion

        #region Session
        /// <summary>
        /// Get a new session Id
        /// </summary>
        static internal int GetNewIDSession()
        {
            // -1 signals failure, for example when the message table is null after Dispose. The
            // counter has already advanced in that case, so the next successful ID skips one.
            int l_Result = -1;

            try
            {
                lock (s_IDSessionLockObject)
                {
                    // Pre-increment from 0 makes IDs start at 1: the first session is 1, the
                    // second 2.
                    int l_ID = ++s_IDSession;

                    // Initialize a session
                    lock (s_Instance)
                    {
                        // The singleton lock is also taken because the SendMessage overloads read
                        // and append to the table under it. Here it nests inside the counter lock.
                        s_ListMessage.Add(l_ID, new List<IMessage>());
                    }

                    l_Result = l_ID;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }

            return l_Result;
        }
        #endregion
    }
}
