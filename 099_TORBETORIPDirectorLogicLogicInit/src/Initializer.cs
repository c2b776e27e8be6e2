/*
 * Selects, initializes and keeps the configuration objects that bring up one application's
 * infrastructure and logic, and exposes connection, licence and UI-feature state.
 * InitializeInfrastructure and InitializeLogic build a per-application dictionary through the
 * AddXxxConfig helpers. Initialize runs each entry, keeps the successful ones in m_configs and
 * starts one thread that runs the background task of each config that has one, about every 125 ms.
 * Asynchronous configs report through Initializer_eInitializationCompleted, which stores network
 * and database results, adds monitoring once network data exists and raises
 * eInfrastructureInitialized. A licence handler clears UI flags and sets IsLicenceValid, and
 * Dispose stops the thread, destroys the configs and unsubscribes the events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigSection;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicNetwork;
using TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement;
using TORBETOR.IPDirector.Logic.LogicLicenceManagement;
using System.Net;
using System.Net.NetworkInformation;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class Initializer : ILogicInitializerInternal, IInfraMonitorable
    {
        #region private members

        /// <summary>
        /// Category string passed first to every log call in this class, so its entries, errors and
        /// exceptions are grouped under one name. It is also the tag handed to the data-access
        /// factory when the resource-string manager is created.
        /// </summary>
        private string m_LogType = "Initializer";
        /// <summary>
        /// Background worker created lazily by StartNotGuiWorkingThread and set back to null by
        /// StopNotGuiWorkingThread. The null check in the start method keeps it to a single thread
        /// however many batches Initialize runs.
        /// </summary>
        private IPThread m_NotGuiWorkingThread;
        /// <summary>
        /// Every config that initialized successfully, keyed by section type. It is shared with the
        /// background thread, Dispose, ExecuteCommand and GetData, which all lock on this
        /// dictionary object before reading it, as Initialize does before adding. Entries go in
        /// through Add, so a second config under a key already present throws instead of replacing
        /// the first.
        /// </summary>
        private Dictionary<LogicConfigSectionType, ILogicConfig> m_configs;
        /// <summary>
        /// Tri-state result from the database config's asynchronous completion: null means no
        /// result has arrived yet, true or false is the reported outcome. The completion handler
        /// tests HasValue to decide whether it may raise the infrastructure event and reads the
        /// value to build its argument.
        /// </summary>
        private bool? m_DatabaseInitialized = null;
        /// <summary>
        /// Lock shared by Initialize and the asynchronous completion handler, so a completion
        /// cannot run its readiness check while a batch of configs is still being added. Both
        /// methods take it before m_configs, which keeps a single lock order.
        /// </summary>
        private object m_RaiseEventObject = new object();
        /// <summary>
        /// Starts as Unknown and is rewritten by both initialization phases and by each
        /// LoadLogicConfiguration method. The Load calls of the licence, firewall, AVSP, log,
        /// monitoring, shortcut and memory-dump configs read it, so it must hold the right
        /// application before those helpers run.
        /// </summary>
        private LogicApplicationList m_AppName = LogicApplicationList.Unknown;
        /// <summary>
        /// Filled only from the network configuration's asynchronous completion and null until
        /// then. It gates creation of the monitoring config, counts toward the readiness check, and
        /// is handed to the AVSP configs of the logic phase as it stands at that moment.
        /// </summary>
        private ILogicNetConfigurationData m_NetConfigurationData;

        // Main UI
        private bool m_ControlPanel = true;
        /// <summary>
        /// Main UI feature flags, including m_ControlPanel above: all start true, and
        /// UpdateUI_BasedOnLicences only ever clears them when a licence option has expired or the
        /// base/audio package pairing is broken; nothing in this class sets them back to true.
        /// </summary>
        private bool m_DBExplorer = true;
        private bool m_IngestScheduler = true;
        private bool m_IPLogger = true;
        private bool m_IPTimeline = true;
        private bool m_KeywordGrid = true;
        private bool m_KeywordList = true;
        private bool m_Keywords = true;
        private bool m_RecorderPanel = true;
        private bool m_VTRCtrlPanel = true;
        /// <summary>
        /// Licence state code written by the licence handler: 0 until a status arrives, then 1 for
        /// an OK option, 2 for an option close to expiring and 3 for an expired green-zone date.
        /// When several options are present the last matching one in the array decides the value.
        /// </summary>
        private int m_IsLicenceValid  = 0;
        /// <summary>
        /// The three bin behaviours start false; only the IPBrowse logic set turns them on, and
        /// only when its whole config chain succeeds.
        /// </summary>
        private bool m_DragDropIntoBinCreatesSubClip = false;
        private bool m_AvoidDragDropGrowingClipsIntoBin = false;
        private bool m_RemoveElemFromBinDeletesElem = false;
        #endregion

        #region Public - Properties

        public Dictionary<LogicConfigSectionType, ILogicConfig> Configurations
        {
            // Returns the live dictionary rather than a copy, the same object this class locks on
            // while it iterates or adds entries.
            get { return m_configs; }
        }

        public ILogicNetConfigurationData NetConfigurationData
        {
            get { return m_NetConfigurationData; }
        }

        /// <summary>
        /// NetworkServer and XT are plain auto-properties; this class never assigns them, so they
        /// hold whatever a caller stores.
        /// </summary>
        public ILogicNetworkServer NetworkServer { get; set; }
        public LogicXT.ILogicXT XT { get; set; }

        /// <summary>
        /// Set false by the constructor and turned true only by the IPBrowse and
        /// IPBrowseConfigurator sets when their chains succeed.
        /// </summary>
        public bool LoadCDBColumnFromIPBrowseSelectedColumnTable { get; set; }

        public bool IsIPDPConnected
        {
            // Pass-through to the shared IPDP static; it is also the first test made by each
            // IsConnectedTo property below.
            get { return LogicStaticInternal.Instance.IpdpStatic.IsConnected; }
        }

        public bool IsConnectedToSynchro
        {
            get
            {
                // True only when three things hold together: the IPDP link is up, the IPDP static
                // has an application entry for this machine's ID on the DB server socket type, and
                // that entry's status is Active or Ready. A missing entry, any other status or a
                // down link gives false. Nothing is cached, so every read queries the IPDP static
                // again.
                bool bRet = false;
                if (LogicStaticInternal.Instance.IpdpStatic.IsConnected)
                {
                    ILogicInfoApplication infoApplication = LogicStaticInternal.Instance.IpdpStatic.GetInfoApplication(LogicStaticInternal.Instance.IpdpStatic.MyMachineID, LogicSocketStaticType.LogicSocketDBServer);
                    if ((infoApplication != null) && ((infoApplication.Status == LogicStatus.LogicStatusActive) || (infoApplication.Status == LogicStatus.LogicStatusReady)))
                    {
                        bRet = true;
                    }
                }

                return bRet;
            }
        }

        public bool IsConnectedToIPScheduler
        {
            get
            {
                // Same three-part test as IsConnectedToSynchro, applied to this machine's entry on
                // the scheduler server socket type.
                bool bRet = false;
                if (LogicStaticInternal.Instance.IpdpStatic.IsConnected)
                {
                    ILogicInfoApplication infoApplication = LogicStaticInternal.Instance.IpdpStatic.GetInfoApplication(LogicStaticInternal.Instance.IpdpStatic.MyMachineID, LogicSocketStaticType.LogicSocketSchedulerServer);
                    if ((infoApplication != null) && ((infoApplication.Status == LogicStatus.LogicStatusActive) || (infoApplication.Status == LogicStatus.LogicStatusReady)))
                    {
                        bRet = true;
                    }
                }

                return bRet;
            }
        }

        public bool IsConnectedToVTR
        {
            get
            {
                // Same three-part test as IsConnectedToSynchro, applied to this machine's entry on
                // the VTR server socket type.
                bool bRet = false;
                if (LogicStaticInternal.Instance.IpdpStatic.IsConnected)
                {
                    ILogicInfoApplication infoApplication = LogicStaticInternal.Instance.IpdpStatic.GetInfoApplication(LogicStaticInternal.Instance.IpdpStatic.MyMachineID, LogicSocketStaticType.LogicSocketVtrServer);
                    if ((infoApplication != null) && ((infoApplication.Status == LogicStatus.LogicStatusActive) || (infoApplication.Status == LogicStatus.LogicStatusReady)))
                    {
                        bRet = true;
                    }
                }

                return bRet;
            }
        }

        public bool IsConnectedToXT
        {
            get
            {
                // Same three-part test as IsConnectedToSynchro, applied to this machine's entry on
                // the XT server socket type.
                bool bRet = false;
                if (LogicStaticInternal.Instance.IpdpStatic.IsConnected)
                {
                    ILogicInfoApplication infoApplication = LogicStaticInternal.Instance.IpdpStatic.GetInfoApplication(LogicStaticInternal.Instance.IpdpStatic.MyMachineID, LogicSocketStaticType.LogicSocketXTServer);
                    if ((infoApplication != null) && ((infoApplication.Status == LogicStatus.LogicStatusActive) || (infoApplication.Status == LogicStatus.LogicStatusReady)))
                    {
                        bRet = true;
                    }
                }

                return bRet;
            }
        }

        public int IsLicenceValid
        {
            // Public setter, so callers as well as the licence handler can overwrite the 0 to 3
            // code described at its field.
            get
            {
                return m_IsLicenceValid;
            }
            set
            {
                m_IsLicenceValid = value;
            }
        }

        public bool IsDBConnected
        {
            // Compares the remote DB status with the connected value only; every other status,
            // including bad version or expired licence, reads as false.
            // GetNotConnectedErrorMessageWithDetail turns several of those statuses into messages.
            get { return DataAccess.DAStatic.Instance.RemoteDB.Status == DataAccess.DADataObject.DAConnectionStatus.DAConnectionStatusConnected; }
        }

        public bool ControlPanel
        {
            // The UI flag properties from here down are plain field wrappers with public setters;
            // UpdateUI_BasedOnLicences uses these setters to clear them.
            get { return m_ControlPanel; }
            set { m_ControlPanel = value; }
        }

        public bool DBExplorer
        {
            get { return m_DBExplorer; }
            set { m_DBExplorer = value; }
        }

        public bool IngestScheduler
        {
            get { return m_IngestScheduler; }
            set { m_IngestScheduler = value; }
        }

        public bool IPLogger
        {
            get { return m_IPLogger; }
            set { m_IPLogger = value; }
        }

        public bool IPTimeline
        {
            get { return m_IPTimeline; }
            set { m_IPTimeline = value; }
        }

        public bool KeywordGrid
        {
            get { return m_KeywordGrid; }
            set { m_KeywordGrid = value; }
        }

        public bool KeywordList
        {
            get { return m_KeywordList; }
            set { m_KeywordList = value; }
        }

        public bool Keywords
        {
            get { return m_Keywords; }
            set { m_Keywords = value; }
        }

        public bool RecorderPanel
        {
            get { return m_RecorderPanel; }
            set { m_RecorderPanel = value; }
        }

        public bool VTRCtrlPanel
        {
            get { return m_VTRCtrlPanel; }
            set { m_VTRCtrlPanel = value; }
        }

        public string DBWorkServerName
        {
            // Read from the data-access layer on each access; the same value is the argument of
            // the cannot-connect error message built further down.
            get { return DataAccess.DAStatic.Instance.RemoteDB.WorkServerName; }
        }

        public LogicApplicationList AppName
        {
            // Reflects the latest phase call, because InitializeInfrastructure, InitializeLogic
            // and each LoadLogicConfiguration method rewrite the field.
            get { return m_AppName; }
        }

        /// <summary>
        /// Patch monitoring fiche 33823
        /// </summary>
        public int Monitoring_DataBufferInQueueLenght
        {
            get
            {
                // Each Monitoring_ value is read live from the IPDP static or from the remote DB
                // object on every access; nothing is stored here.
                return LogicStaticInternal.Instance.IpdpStatic.DataBufferInQueueLenght;
            }
        }

        public int Monitoring_DataBufferInQueueHighPriorityLenght
        {
            get
            {
                return LogicStaticInternal.Instance.IpdpStatic.DataBufferInQueueHighPriorityLenght;
            }
        }

        public int Monitoring_DataBufferOutQueueLenght
        {
            get
            {
                return LogicStaticInternal.Instance.IpdpStatic.DataBufferOutQueueLenght;
            }
        }

        public int Monitoring_DataBufferOutArrayLenght
        {
            get
            {
                return LogicStaticInternal.Instance.IpdpStatic.DataBufferOutArrayLenght;
            }
        }

        public int Monitoring_DB_NbInstance
        {
            get
            {
                // Instance and maximum connection counts come straight from the remote DB object
                // of the data-access layer.
                return DataAccess.DAStatic.Instance.RemoteDB.NbInstance;
            }
        }

        public int Monitoring_DB_MaxConnection
        {
            get
            {
                return DataAccess.DAStatic.Instance.RemoteDB.MaxConnection;
            }
        }

        public bool DragDropIntoBinCreatesSubClip
        {
            get
            {
                return m_DragDropIntoBinCreatesSubClip;
            }
            // Private setter: only this class, through the IPBrowse logic set, can turn the
            // drag-and-drop sub-clip behaviour on.
            private set
            {
                m_DragDropIntoBinCreatesSubClip = value;
            }
        }

        public bool AvoidDragDropGrowingClipsIntoBin
        {
            get
            {
                return m_AvoidDragDropGrowingClipsIntoBin;
            }
            private set
            {
                m_AvoidDragDropGrowingClipsIntoBin = value;
            }
        }

        public bool RemoveElemFromBinDeletesElem
        {
            get
            {
                return m_RemoveElemFromBinDeletesElem;
            }
            // Unlike the two bin properties above, this setter is public, so callers can change it
            // after the IPBrowse set has turned it on.
            set
            {
                m_RemoveElemFromBinDeletesElem = value;
            }
        }

        /// <summary>
        /// Assigned only by LoadConfigSection, so it stays null for applications whose logic set
        /// never calls that method or fails before reaching it.
        /// </summary>
        public SettingsConfigSection SettingsSection { get; private set; }

        #endregion

        #region Events

        /// <summary>
        /// Raised with true from Initialize when a synchronous batch asks for it, or from the
        /// completion handler with the combined network and database outcome. Every later
        /// completion that finds all results in raises it again, so subscribers can see it more
        /// than once.
        /// </summary>
        IPEvent<ILogicInitializer, bool> m_eInfrastructureInitialized = new IPEvent<ILogicInitializer, bool>(false);
        public event IPEvent<ILogicInitializer, bool>.IPEventEventHandler eInfrastructureInitialized { add { m_eInfrastructureInitialized.eEvent += value; } remove { m_eInfrastructureInitialized.eEvent -= value; } }

        /// <summary>
        /// Raised with the live IpdpStatic.IsConnected value on each IPDP connection change; the
        /// source is only subscribed after an AVSP config loads.
        /// </summary>
        IPEvent<ILogicInitializer, bool> m_eIPDPConnectedChanged = new IPEvent<ILogicInitializer, bool>(false);
        public event IPEvent<ILogicInitializer, bool>.IPEventEventHandler eIPDPConnectedChanged { add { m_eIPDPConnectedChanged.eEvent += value; } remove { m_eIPDPConnectedChanged.eEvent -= value; } }

        /// <summary>
        /// Raised with true only when the remote DB's test status becomes connected, false for any
        /// other status; subscribed when a database config loads.
        /// </summary>
        IPEvent<ILogicInitializer, bool> m_eDBConnectedChanged = new IPEvent<ILogicInitializer, bool>(false);
        public event IPEvent<ILogicInitializer, bool>.IPEventEventHandler eDBConnectedChanged { add { m_eDBConnectedChanged.eEvent += value; } remove { m_eDBConnectedChanged.eEvent -= value; } }

        /// <summary>
        /// Raised with false on every application-available or no-longer-available notice from the
        /// IPDP static; the argument does not say which application changed or in which direction.
        /// </summary>
        IPEvent<ILogicInitializer, bool> m_ApplicationListChanged = new IPEvent<ILogicInitializer, bool>(false);
        public event IPEvent<ILogicInitializer, bool>.IPEventEventHandler eApplicationListChanged { add { m_ApplicationListChanged.eEvent += value; } remove { m_ApplicationListChanged.eEvent -= value; } }


        #endregion

        #region Constructor

        public Initializer()
        {
            // Created here so the background thread, Dispose and the monitoring methods always
            // have a non-null object to lock on, even before any initialization has run.
            m_configs = new Dictionary<LogicConfigSectionType, ILogicConfig>();

            // Subscribed before StartAutoVerif below so that a status change raised by the
            // verification reaches Event_LicenceStatusChange.
            TORBETOR.IPDirector.Infrastructure.InfraStaticLogic.Instance.LicenceManagement.eLicenceStatusChanged += new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement.IInfraLicenceManagement, TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement.IInfraLicenceOption[]>.IPEventEventHandler(Event_LicenceStatusChange);

            LogicStatic.Instance.LicenceManagement.StartAutoVerif();

            // Default value; only the IPBrowse and IPBrowseConfigurator sets switch it on.
            LoadCDBColumnFromIPBrowseSelectedColumnTable = false;
        }

        #endregion

        #region Background thread

        private void StartNotGuiWorkingThread()
        {
            try
            {
                // The null check makes repeated calls harmless: Initialize calls this after every
                // batch, but only the first call creates and starts the thread. Any failure while
                // creating or starting it is logged, not thrown.
                if (m_NotGuiWorkingThread == null)
                {
                    m_NotGuiWorkingThread = new IPThread(new ThreadStart(DoNotGuiWorkingThread));
                    m_NotGuiWorkingThread.Name = "Initializer - BackgroundTasks";
                    m_NotGuiWorkingThread.Start();
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private void StopNotGuiWorkingThread()
        {
            try
            {
                if (m_NotGuiWorkingThread != null)
                {
                    // Stopped, then disposed, then cleared, so that a later
                    // StartNotGuiWorkingThread call sees null and can create a fresh thread.
                    m_NotGuiWorkingThread.Stop();
                    m_NotGuiWorkingThread.Dispose();
                    m_NotGuiWorkingThread = null;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Body of the worker thread: an endless loop that sleeps 125 ms and then runs one pass
        /// over the configs. The two inner catch layers log an ordinary exception and let the loop
        /// continue with the next pass; a ThreadAbortException at any of the three levels breaks
        /// out and ends the thread without logging.
        /// </summary>
        private void DoNotGuiWorkingThread()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        // Sleep 125ms
                        System.Threading.Thread.Sleep(125);

                        // Each pass starts only after the previous pass and the sleep have
                        // finished, so the period is 125 ms plus the time the tasks take. Example:
                        // tasks taking 40 ms in total give about one pass every 165 ms.
                        if (m_configs != null)
                        {
                            try
                            {
                                // The lock is held for the whole pass, so Initialize cannot add a
                                // config and Dispose cannot destroy one while a task runs; a slow
                                // BackgroundTask therefore also delays those callers. An exception
                                // from one task ends the rest of that pass, is logged, and the
                                // next pass starts again from the first config.
                                lock (m_configs)
                                {
                                    foreach (var config in m_configs)
                                    {
                                        // Only configs implementing ILogicNonGuiWorkingTask take
                                        // part; the others are skipped without any log entry.
                                        ILogicNonGuiWorkingTask task = config.Value as ILogicNonGuiWorkingTask;
                                        if (task != null)
                                        {
                                            task.BackgroundTask();
                                        }
                                    }
                                }
                            }
                            catch (ThreadAbortException)
                            {
                                // Closing application
                                break;
                            }
                            catch (Exception ex)
                            {
                                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // Closing application
                        break;
                    }
                    catch (Exception ex)
                    {
                        Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Closing application
            }
            catch (Exception ex) // Protection at level of the thread !
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Runs Initialize on each config of a batch and returns the values the successful ones
        /// produced, keyed like the input. A failing or null entry is recorded and the loop goes
        /// on; successful entries join m_configs at once, so a partly failed batch stays partly
        /// active. An exception, such as a key already present in m_configs, ends the whole batch
        /// with NOT_OK. With _raiseEventIfNoAsync true and no asynchronous config in the batch,
        /// eInfrastructureInitialized is raised here with true.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, object>> Initialize(Dictionary<LogicConfigSectionType, ILogicConfig> _configs, bool _raiseEventIfNoAsync = false)
        {
            ReturnCodeGeneric<object> ret;
            bool asyncInit = false;
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, object>> result = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, object>>(ReturnCode.NOT_OK, null);

            try
            {
                if (_configs != null)
                {
                    Dictionary<LogicConfigSectionType, object> initializedValues = new Dictionary<LogicConfigSectionType, object>();
                    bool allSucceeded = true;

                    // The lock spans the whole batch, so a completion arriving from another thread
                    // waits until every entry of the batch is in m_configs and its readiness check
                    // sees the full set. C# locks are reentrant, so a completion raised on this
                    // same thread, and the nested Initialize call that handler can make, do not
                    // deadlock.
                    lock (m_RaiseEventObject)
                    {
                        foreach (var config in _configs)
                        {
                            if (config.Value != null)
                            {
                                // The completion handler is attached before the config's own
                                // Initialize is called, so a completion raised during or just
                                // after that call is not missed. Finding any asynchronous config
                                // also suppresses the synchronous event at the end, leaving the
                                // completion handler to raise it.
                                if (config.Value is ILogicAsynchInit)
                                {
                                    asyncInit = true;
                                    (config.Value as ILogicAsynchInit).eInitializationCompleted += new IPEvent<ILogicAsynchInit, object>.IPEventEventHandler(Initializer_eInitializationCompleted);
                                }

                                // Only configs whose Initialize returns OK are kept, and their
                                // return value is stored under the same key in the result
                                // dictionary.
                                ret = config.Value.Initialize();

                                if (ret == ReturnCode.OK)
                                {
                                    initializedValues.Add(config.Key, ret.ReturnValue);
                                    // Nested lock taken while m_RaiseEventObject is held; the
                                    // background thread only ever takes m_configs, so the two
                                    // locks are never acquired in the opposite order.
                                    lock (m_configs)
                                    {
                                        m_configs.Add(config.Key, config.Value);
                                    }
                                }
                                else
                                {
                                    Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, String.Format("Initialize: Configuration {0} failed to initialize", config.Key));
                                    result.ReturnCode = ReturnCode.NOT_OK;
                                    allSucceeded = false;
                                }
                            }
                            else
                            {
                                // A null config counts as a failure for the final code but writes
                                // no log entry.
                                result.ReturnCode = ReturnCode.NOT_OK;
                                allSucceeded = false;
                            }
                        }

                        result.ReturnValue = initializedValues;
                        // Final code for the batch: OK only if no entry failed. Example: three
                        // configs where the second returns NOT_OK give a ReturnValue holding the
                        // first and third values and a ReturnCode of NOT_OK, while those two
                        // configs stay in m_configs.
                        result.ReturnCode = allSucceeded ? ReturnCode.OK : ReturnCode.NOT_OK;
                        // Called after every batch, even a partly failed one; only the first call
                        // actually creates the thread.
                        StartNotGuiWorkingThread();
                    }

                    // Raised outside the lock. Only the application set built in
                    // InitializeInfrastructure passes true, so the basic log batch and the
                    // logic-phase batches never raise the event from here.
                    if (_raiseEventIfNoAsync && !asyncInit)
                    {
                        m_eInfrastructureInitialized.RaiseEvent(this, true);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return result;
        }

        #region log infos

        /// <summary>
        /// Writes one-time diagnostics to the log: machine name, entry-assembly version, identity
        /// and path, debug state, runtime directory and version, versions of several runtime and
        /// WPF DLLs, OS and process bitness, user, both clocks and the machine's non-loopback IPv4
        /// addresses. An exception stops the remaining lines and is only logged.
        /// </summary>
        private void LogInformations()
        {
            try
            {
                string runtimeDirectory = RuntimeEnvironment.GetRuntimeDirectory();

                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Machine Name : " + Environment.MachineName);
                // GetEntryAssembly returns null when managed code is started from unmanaged code,
                // so the executing assembly is used in that case to keep the version and path
                // lines working.
                Assembly entryAssembly = Assembly.GetEntryAssembly();
                if (entryAssembly == null)
                {
                    entryAssembly = Assembly.GetExecutingAssembly();
                }
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Version : " + FileVersionInfo.GetVersionInfo(entryAssembly.Location).FileVersion);
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "ExeInfo: " + entryAssembly.FullName);
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "ExePath: " + entryAssembly.Location);
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "IPDebug.IsInDebug: " + IPDebug.IsInDebug);

                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "ImageRuntimeVersion: " + entryAssembly.ImageRuntimeVersion);
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "RuntimeDirectory: " + runtimeDirectory);
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "RuntimeSystemVersion: " + RuntimeEnvironment.GetSystemVersion());
                // Each DLL goes through LogDllVersion, which catches its own errors, so a missing
                // file only logs an exception and the next DLL is still tried.
                LogDllVersion(runtimeDirectory, @"\clr.dll");
                LogDllVersion(runtimeDirectory, @"\mscordacwks.dll");
                LogDllVersion(runtimeDirectory, @"\mscorlib.dll");
                LogDllVersion(runtimeDirectory, @"WPF\PresentationCore.dll");
                LogDllVersion(runtimeDirectory, @"WPF\PresentationFramework.dll");
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "SystemConfigurationFile: " + RuntimeEnvironment.SystemConfigurationFile);
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "OSVersion: " + Environment.OSVersion);
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "ProcessorCount: " + Environment.ProcessorCount);
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Is64BitOperatingSystem: " + Environment.Is64BitOperatingSystem);
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Is64BitProcess: " + Environment.Is64BitProcess);
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "UserDomainName: " + Environment.UserDomainName);
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "UserName: " + Environment.UserName);
                // Local and UTC time are logged in the same sortable format with seven
                // fractional-second digits, so the machine's offset can be read from the two
                // lines.
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "DateTime.Now: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss,fffffff"));
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "DateTime.UtcNow: " + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss,fffffff"));
                
                LogIPv4Adress();
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Logs one file's name, last-write and creation times in UTC, and file version. All
        /// failures are caught and logged here, so the caller's sequence of DLL lines continues.
        /// </summary>
        private void LogDllVersion(string runtimeDirectory, string fileName)
        {
            try
            {
                // The path is plain concatenation with no separator added, so the fileName
                // argument decides what appears between directory and name.
                // FileVersionInfo.GetVersionInfo throws FileNotFoundException for a missing file,
                // which ends this call only.
                string clrPath = runtimeDirectory + fileName;
                FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(clrPath);
                FileInfo fileInfo = new FileInfo(clrPath);
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("file: {0}, LastWriteTimeUtc: {1} CreationTimeUtc: {2}, Version: {3}", fileInfo.Name, fileInfo.LastWriteTimeUtc, fileInfo.CreationTimeUtc, fileVersionInfo.FileVersion));
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Walks every network adapter and logs one line per unicast address that is neither
        /// loopback nor IPv6, together with the adapter's multicast support, type, speed,
        /// operational status and receive-only flag. An adapter with two such addresses yields two
        /// lines; one with only IPv6 or loopback addresses yields none.
        /// </summary>
        private void LogIPv4Adress()
        {
            try
            {
                NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in allNetworkInterfaces)
                {
                    IPInterfaceProperties properties = adapter.GetIPProperties();

                    foreach (IPAddressInformation unicast in properties.UnicastAddresses)
                    {
                        if (unicast != null && !IPAddress.IsLoopback(unicast.Address) && unicast.Address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetworkV6)
                        {
                            Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("This machine have this IPv4: {0}, SupportsMulticast: {1}, NetworkInterfaceType: {2}, Speed: {3}, OperationalStatus: {4}, IsReceiveOnly: {5}",
                                unicast.Address, adapter.SupportsMulticast, adapter.NetworkInterfaceType, adapter.Speed, adapter.OperationalStatus, adapter.IsReceiveOnly));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region interal event

        /// <summary>
        /// Called by each asynchronous config when it finishes. The sender's type picks what is
        /// stored: network data from the network configuration config, a bool from the database
        /// config; any other sender stores nothing but still triggers the monitoring step and
        /// readiness check. Exceptions are logged and swallowed.
        /// </summary>
        private void Initializer_eInitializationCompleted(ILogicAsynchInit _sender, object _data)
        {
            try
            {
                // Retrieve data needed to initialize some infrastructures
                if (_sender is ILogicNetConfigurationConfig)
                {
                    // The as cast leaves m_NetConfigurationData null if the data is of another
                    // type, which keeps monitoring and the readiness check waiting for network
                    // data.
                    m_NetConfigurationData = _data as ILogicNetConfigurationData;
                }
                else if (_sender is ILogicDatabaseConfig)
                {
                    // Unboxing cast: a null or non-bool _data throws, is logged, and leaves the
                    // previous value in place.
                    m_DatabaseInitialized = (bool)_data;
                }

                bool raiseEvent = false;
                bool infraInitialized;
                Dictionary<LogicConfigSectionType, ILogicConfig> configs;

                // Monitoring needs network data, so it is created here rather than in a config
                // set, once, as soon as m_NetConfigurationData exists and no Monitoring entry is
                // in m_configs yet. Its Initialize call runs under this lock without the raise
                // flag, so it adds the entry but never raises the event itself.
                lock (m_RaiseEventObject)
                {
                    // Send data to initialize some infrastructures
                    if (m_NetConfigurationData != null && !m_configs.ContainsKey(LogicConfigSectionType.Monitoring))
                    {
                        configs = new Dictionary<LogicConfigSectionType, ILogicConfig>();
                        if (AddMonitoringConfig(configs, m_NetConfigurationData) == ReturnCode.OK)
                        {
                            Initialize(configs);
                        }
                    }

                    // Let know infrastructures are initialised
                    raiseEvent = (!m_configs.ContainsKey(LogicConfigSectionType.NetConfiguration) || m_NetConfigurationData != null) &&
                                 (!m_configs.ContainsKey(LogicConfigSectionType.Database) || m_DatabaseInitialized.HasValue);
                    // raiseEvent needs every result that matters to be in: network data must exist
                    // if a NetConfiguration entry is registered, and a database result must have
                    // arrived if a Database entry is registered. Example: with both registered,
                    // network data arriving first gives false; the later database result gives
                    // true.
                    if (raiseEvent)
                    {
                        // The argument is stricter than raiseEvent because the database result
                        // must also be true. Example: network data present and the database
                        // reporting false give raiseEvent true but infraInitialized false, so
                        // subscribers learn initialization ended unsuccessfully.
                        infraInitialized = (!m_configs.ContainsKey(LogicConfigSectionType.NetConfiguration) || m_NetConfigurationData != null) &&
                                           (!m_configs.ContainsKey(LogicConfigSectionType.Database) || (bool)m_DatabaseInitialized);
                        m_eInfrastructureInitialized.RaiseEvent(this, infraInitialized);
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        /// <summary>
        /// Creates an automation config whose StartAutomation flag comes from a freshly read
        /// application-settings section. There is no Load step, so it only fails on a null
        /// dictionary, a factory or settings exception, or a duplicate Automation key.
        /// </summary>
        private ReturnCode AddAutomationConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicAutomationConfig config = LogicFactory.Instance.CreateInstance<ILogicAutomationConfig>("AddAutomationConfig");
                    AppSettingsIPDirectorConfigSection appConfigSection = new AppSettingsIPDirectorConfigSection();

                    config.StartAutomation = appConfigSection.Automation;

                    _configs.Add(LogicConfigSectionType.Automation, config);
                    ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Loads the AVSP config with m_AppName and the given network data, which is null if the
        /// network configuration has not completed. Only when that load succeeds does it register
        /// the config and subscribe to the IPDP connection and application-list events; a failed
        /// load adds nothing and subscribes nothing.
        /// </summary>
        private ReturnCode AddAVSPConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs, ILogicNetConfigurationData _netConfigurationData)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicAVSPConfig config = LogicFactory.Instance.CreateInstance<ILogicAVSPConfig>("AddAVSPConfig");

                    if (config.Load(m_AppName, _netConfigurationData) == ReturnCode.OK)
                    {
                        _configs.Add(LogicConfigSectionType.AVSP, config);
                        // These three subscriptions are made on each successful call; Dispose
                        // removes each handler once.
                        LogicStaticInternal.Instance.IpdpStatic.eIpdpConnectionChanged += new IPEvent<ILogicIpdpStatic, ILogicEventData>.IPEventEventHandler(IpdpStatic_eIpdpConnectionChanged);
                        LogicStaticInternal.Instance.IpdpStatic.eApplicationAvailable += new IPEvent<ILogicIpdpStatic, ILogicEventData>.IPEventEventHandler(IpdpStatic_eApplicationListChanged);
                        LogicStaticInternal.Instance.IpdpStatic.eApplicationNoMoreAvailable += new IPEvent<ILogicIpdpStatic, ILogicEventData>.IPEventEventHandler(IpdpStatic_eApplicationListChanged);
                        ret = ReturnCode.OK;
                    }
                    else
                    {
                        ret = ReturnCode.NOT_OK;
                        Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, String.Format("Unable to load configuration {0}", LogicConfigSectionType.AVSP));
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Both the available and no-longer-available notifications land here, so subscribers get
        /// one event for either direction and have to read the application list again to learn what
        /// changed.
        /// </summary>
        private void IpdpStatic_eApplicationListChanged(ILogicIpdpStatic _sender, ILogicEventData _data)
        {
            try
            {
                m_ApplicationListChanged.RaiseEvent(this, false);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private void IpdpStatic_eIpdpConnectionChanged(ILogicIpdpStatic _sender, ILogicEventData _data)
        {
            try
            {
                // Reads IsConnected when the notice is handled instead of using _data, so the
                // raised bool is the live link state.
                m_eIPDPConnectedChanged.RaiseEvent(this, LogicStaticInternal.Instance.IpdpStatic.IsConnected);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Uses the AppDomain base directory, the folder the application was loaded from, not the
        /// process's working directory. No Load step, so it only fails on a null dictionary, a
        /// factory error or a duplicate key.
        /// </summary>
        private ReturnCode AddCurrentDirectoryConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicCurrentDirectoryConfig config = LogicFactory.Instance.CreateInstance<ILogicCurrentDirectoryConfig>("AddCurrentDirectoryConfig");

                    config.Directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                    _configs.Add(LogicConfigSectionType.CurrentDirectory, config);
                    ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Loads database settings from the given database and versions sections; only on success
        /// does it subscribe to the remote DB's test-connection status and register the config.
        /// Most sets pass the same DatabaseConfigSection instance on to AddNetConfigConfig
        /// afterwards.
        /// </summary>
        private ReturnCode AddDatabaseConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs, VersionsConfigSection _versionConfigSection, DatabaseConfigSection _dbConfigSection)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicDatabaseConfig config = LogicFactory.Instance.CreateInstance<ILogicDatabaseConfig>("AddDatabaseConfig");

                    if (config.Load(_dbConfigSection, _versionConfigSection) == ReturnCode.OK)
                    {
                        DataAccess.DAStatic.Instance.RemoteDB.eTestConnectionStatusChanged += new IPEvent<IDARemoteDB, DAConnectionStatus>.IPEventEventHandler(RemoteDB_eTestConnectionStatusChanged);
                        _configs.Add(LogicConfigSectionType.Database, config);
                        ret = ReturnCode.OK;
                    }
                    else
                    {
                        ret = ReturnCode.NOT_OK;
                        Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, String.Format("Unable to load configuration {0}", LogicConfigSectionType.Database));
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Maps the status to a bool: connected gives true, every other status gives false.
        /// </summary>
        private void RemoteDB_eTestConnectionStatusChanged(IDARemoteDB _sender, DAConnectionStatus _data)
        {
            try
            {
                m_eDBConnectedChanged.RaiseEvent(this, _data == DAConnectionStatus.DAConnectionStatusConnected);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Unlike the other helpers it adds nothing to _configs; the dictionary is only checked for
        /// null. It creates and initializes the data-access resource-string manager and installs it
        /// as the infrastructure's resource-string service; if that object does not implement the
        /// infrastructure interface, the cast throws, is logged and NOT_OK is returned.
        /// </summary>
        private ReturnCode AddMultiLingueConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    DataAccess.DARessourceStringManagement.IDARessourceStringManagement DARSM = DataAccess.DAFactory.Instance.CreateIDARessourceStringManagement(m_LogType);
                    DARSM.Initialize();
                    Infrastructure.InfraStaticPublic.Instance.RessourceStringManagement = (Infrastructure.InfraRessourceStringManagement.IInfraRessourceStringManagement)DARSM;

                    ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Factory-created and registered without any load step; it only fails on a null
        /// dictionary, a factory error or a duplicate FileEngine key.
        /// </summary>
        private ReturnCode AddFileEngineConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicFileEngineConfig fileEngineconfig = LogicFactory.Instance.CreateInstance<ILogicFileEngineConfig>("AddFileEngineConfig");

                    _configs.Add(LogicConfigSectionType.FileEngine, fileEngineconfig);
                    ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Loads firewall settings for m_AppName; a failed load is logged and adds nothing, which
        /// stops every logic set that chains it.
        /// </summary>
        private ReturnCode AddFirewallConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicFirewallConfig config = LogicFactory.Instance.CreateInstance<ILogicFirewallConfig>("AddFirewallConfig");

                    if (config.Load(m_AppName) == ReturnCode.OK)
                    {
                        _configs.Add(LogicConfigSectionType.Firewall, config);
                        ret = ReturnCode.OK;
                    }
                    else
                    {
                        ret = ReturnCode.NOT_OK;
                        Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, String.Format("Unable to load configuration {0}", LogicConfigSectionType.Firewall));
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Registered without any load step; fails only on a null dictionary, a factory error or a
        /// duplicate key.
        /// </summary>
        private ReturnCode AddGarbageCollectorConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicGarbageCollectorConfig config = LogicFactory.Instance.CreateInstance<ILogicGarbageCollectorConfig>("AddGarbageCollectorConfig");

                    _configs.Add(LogicConfigSectionType.GarbageCollector, config);
                    ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Loads the start-mode settings from the section passed in; only the IPWS logic set calls
        /// it.
        /// </summary>
        private ReturnCode AddIPWSStartModeConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs, IPWSServiceStartMode _ipwsStartModeConfigSection)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicIPWSStartModeConfig config = LogicFactory.Instance.CreateInstance<ILogicIPWSStartModeConfig>("AddIPWSStartModeConfig");

                    if (config.Load(_ipwsStartModeConfigSection) == ReturnCode.OK)
                    {
                        _configs.Add(LogicConfigSectionType.IPWSStartMode, config);
                        ret = ReturnCode.OK;
                    }
                    else
                    {
                        ret = ReturnCode.NOT_OK;
                        Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, String.Format("Unable to load configuration {0}", LogicConfigSectionType.IPWSStartMode));
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Loads with no arguments and registers the config under ServiceStart on success; the
        /// infrastructure sets of the server applications chain it last.
        /// </summary>
        private ReturnCode AddServiceStartConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicServiceStartConfig config = LogicFactory.Instance.CreateInstance<ILogicServiceStartConfig>("AddIPWSStartModeConfig");

                    if (config.Load() == ReturnCode.OK)
                    {
                        _configs.Add(LogicConfigSectionType.ServiceStart, config);
                        ret = ReturnCode.OK;
                    }
                    else
                    {
                        ret = ReturnCode.NOT_OK;
                        Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, String.Format("Unable to load configuration {0}", LogicConfigSectionType.ServiceStart));
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Loads licence settings for m_AppName; every logic set except IPCheckDB,
        /// InstallConfigurator and IPBrowseConfigurator starts its chain with this helper.
        /// </summary>
        private ReturnCode AddLicenceConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicLicenceConfig config = LogicFactory.Instance.CreateInstance<ILogicLicenceConfig>("AddLicenceConfig");
                    if (config.Load(m_AppName) == ReturnCode.OK)
                    {
                        _configs.Add(LogicConfigSectionType.Licence, config);
                        ret = ReturnCode.OK;
                    }
                    else
                    {
                        ret = ReturnCode.NOT_OK;
                        Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, String.Format("Unable to load configuration {0}", LogicConfigSectionType.Licence));
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Registered without any load step; only the IPBrowse infrastructure set uses it, placed
        /// before the database config.
        /// </summary>
        private ReturnCode AddLoadAssembliesConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicLoadAssembliesConfig config = LogicFactory.Instance.CreateInstance<ILogicLoadAssembliesConfig>("AddLoadAssembliesConfig");

                    _configs.Add(LogicConfigSectionType.LoadAssemblies, config);
                    ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// _logConfig is null when InitializeInfrastructure could not read the log section, and it
        /// is passed on to Load unchanged in that case.
        /// </summary>
        private ReturnCode AddLogConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs, LogConfigSection _logConfig = null)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicLogConfig config = LogicFactory.Instance.CreateInstance<ILogicLogConfig>("AddLogConfig");

                    if (config.Load(m_AppName, _logConfig) == ReturnCode.OK)
                    {
                        _configs.Add(LogicConfigSectionType.Log, config);
                        ret = ReturnCode.OK;
                    }
                    else
                    {
                        ret = ReturnCode.NOT_OK;
                        Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, String.Format("Unable to load configuration {0}", LogicConfigSectionType.Log));
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Called from the completion handler rather than from a set, because it needs the network
        /// data that only arrives there.
        /// </summary>
        private ReturnCode AddMonitoringConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs, ILogicNetConfigurationData _netConfigurationData)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicMonitoringConfig config = LogicFactory.Instance.CreateInstance<ILogicMonitoringConfig>("AddMonitoringConfig");

                    if (config.Load(m_AppName, _netConfigurationData) == ReturnCode.OK)
                    {
                        _configs.Add(LogicConfigSectionType.Monitoring, config);
                        ret = ReturnCode.OK;
                    }
                    else
                    {
                        ret = ReturnCode.NOT_OK;
                        Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, String.Format("Unable to load configuration {0}", LogicConfigSectionType.Monitoring));
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Loads the network configuration from the database section; this is the config whose
        /// asynchronous completion delivers m_NetConfigurationData.
        /// </summary>
        private ReturnCode AddNetConfigConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs, DatabaseConfigSection _dbConfigSection)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicNetConfigurationConfig config = LogicFactory.Instance.CreateInstance<ILogicNetConfigurationConfig>("AddNetConfigConfig");

                    if (config.Load(_dbConfigSection) == ReturnCode.OK)
                    {
                        _configs.Add(LogicConfigSectionType.NetConfiguration, config);
                        ret = ReturnCode.OK;
                    }
                    else
                    {
                        ret = ReturnCode.NOT_OK;
                        Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, String.Format("Unable to load configuration {0}", LogicConfigSectionType.NetConfiguration));
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Registered without any load step; fails only on a null dictionary, a factory error or a
        /// duplicate key.
        /// </summary>
        private ReturnCode AddNetworkClientConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicNetworkClientConfig config = LogicFactory.Instance.CreateInstance<ILogicNetworkClientConfig>("AddNetworkClientConfig");

                    _configs.Add(LogicConfigSectionType.NetworkClient, config);
                    ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Registered without any load step; used by the IPDirector and SynchroDB logic sets.
        /// </summary>
        private ReturnCode AddNetworkServerConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicNetworkServerConfig NetworkServerConfig = LogicFactory.Instance.CreateInstance<ILogicNetworkServerConfig>("AddNetworkServerConfig");

                    _configs.Add(LogicConfigSectionType.NetworkServer, NetworkServerConfig);
                    ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Registered without any load step; used by the drive detector, scheduler, VTR and
        /// SynchroDB infrastructure sets.
        /// </summary>
        private ReturnCode AddPerformanceCounterConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicPerformanceCounterConfig perfCounterconfig = LogicFactory.Instance.CreateInstance<ILogicPerformanceCounterConfig>("AddPerformanceCounterConfig");

                    _configs.Add(LogicConfigSectionType.PerformanceCounter, perfCounterconfig);
                    ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        private ReturnCode AddStatusPollingSynchroDBServerConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicStatusPollingSynchroDBServerConfig config = LogicFactory.Instance.CreateInstance<ILogicStatusPollingSynchroDBServerConfig>("AddStatusPollingSynchroDBServerConfig");

                    // These three values are fixed in code rather than read from a settings
                    // section.
                    config.PoolingCounter = 125;
                    config.BroadcastMessage = true;
                    config.EnableMulticamDebugInfo = true;
                    _configs.Add(LogicConfigSectionType.StatusPollingSynchroDBServer, config);
                    ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Registered without any load step; present in every infrastructure set except IPCheckDB
        /// and InstallConfigurator.
        /// </summary>
        private ReturnCode AddThreadLogMemoryConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicThreadLogMemoryConfig config = LogicFactory.Instance.CreateInstance<ILogicThreadLogMemoryConfig>("AddThreadLogMemoryConfig");

                    _configs.Add(LogicConfigSectionType.ThreadLogMemory, config);
                    ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// In a debug run (IPDebug.IsInDebug) it adds nothing but still returns OK, so the chain
        /// goes on without starting services. Otherwise it lists SynchroDBServer always, then
        /// IPDriveDetector, IPScheduler, VTRServer and IPWS each according to its auto-start flag.
        /// Example: only AutoStartIPScheduler true gives SynchroDBServer followed by IPScheduler.
        /// </summary>
        private ReturnCode AddStartServicesConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs, AppSettingsIPDirectorConfigSection _config)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    if (!IPDebug.IsInDebug)
                    {
                        ILogicStartServicesConfig config = LogicFactory.Instance.CreateInstance<ILogicStartServicesConfig>("AddStartServicesConfig");

                        config.ServiceToStart.Add(LogicApplicationList.SynchroDBServer);
                        if (_config.AutoStartIPDrive)
                        {
                            config.ServiceToStart.Add(LogicApplicationList.IPDriveDetector);
                        }
                        if (_config.AutoStartIPScheduler)
                        {
                            config.ServiceToStart.Add(LogicApplicationList.IPScheduler);
                        }
                        if (_config.AutoStartVtrEngine)
                        {
                            config.ServiceToStart.Add(LogicApplicationList.VTRServer);
                        }
                        if (_config.AutoStartIPAPI)
                        {
                            config.ServiceToStart.Add(LogicApplicationList.IPWS);
                        }

                        _configs.Add(LogicConfigSectionType.StartServices, config);
                        ret = ReturnCode.OK;
                    }
                    else
                    {
                        ret = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        private ReturnCode AddSoftwarePlayerConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs, SoftwarePlayerConfigSection _config)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicSoftwarePlayerConfig config = LogicFactory.Instance.CreateInstance<ILogicSoftwarePlayerConfig>("AddSoftwarePlayerConfig");

                    // The version is copied as is from the software-player settings section.
                    config.VersionToUse = _config.SPVersionToUse;

                    _configs.Add(LogicConfigSectionType.SoftwarePlayer, config);
                    ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        private ReturnCode AddScreenConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs, AppSettingsIPDirectorConfigSection appConfigSection)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicScreenConfig config = LogicFactory.Instance.CreateInstance<ILogicScreenConfig>("AddScreenConfig");

                    // Resizable is the opposite of FullScreenMode: full-screen mode true gives a
                    // non-resizable screen.
                    config.Resizable = !appConfigSection.FullScreenMode;

                    config.AllowWindowOutsideWorkSpace = appConfigSection.AllowWindowOutsideWorkSpace;

                    // Compared in upper case, so "right", "Right" and "RIGHT" match the same case,
                    // and any unrecognised text, empty included, falls back to LEFT. A null
                    // DualScreenMode throws on ToUpper, is logged, and NOT_OK is returned.
                    switch (appConfigSection.DualScreenMode.ToUpper())
                    {
                        case "LEFT":
                            config.DualScreenMode = CIPRemoteConstants.ScreenMode.SCREENMODE_LEFT;
                            break;
                        case "RIGHT":
                            config.DualScreenMode = CIPRemoteConstants.ScreenMode.SCREENMODE_RIGHT;
                            break;
                        case "DUAL":
                            config.DualScreenMode = CIPRemoteConstants.ScreenMode.SCREENMODE_DUAL;
                            break;
                        default:
                            config.DualScreenMode = CIPRemoteConstants.ScreenMode.SCREENMODE_LEFT;
                            break;
                     }

                     _configs.Add(LogicConfigSectionType.Screen, config);
                     ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        private ReturnCode AddIpEditConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs, AppSettingsIPDirectorConfigSection appConfigSection)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    // The auto-commit flag is copied from the same application-settings section
                    // that feeds the screen config.
                    ILogicIpEditConfig config = LogicFactory.Instance.CreateInstance<ILogicIpEditConfig>("AddIpEditConfig");

                    config.IpEditAutoCommit = appConfigSection.IpEditAutoCommit;

                    _configs.Add(LogicConfigSectionType.IpEdit, config);
                    ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        private ReturnCode AddWorkingSetConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicWorkingSetConfig workingSetConfig = LogicFactory.Instance.CreateInstance<ILogicWorkingSetConfig>("AddWorkingSetConfig");

                    // 32 * 1024 * 1024 = 33,554,432 bytes for the minimum and 64 * 1024 * 1024 =
                    // 67,108,864 bytes for the maximum; both int products are far below
                    // int.MaxValue.
                    workingSetConfig.MinWorkingSet = new IntPtr(32 * 1024 * 1024); // 32Mb
                    workingSetConfig.MaxWorkingSet = new IntPtr(64 * 1024 * 1024); // 64Mb

                    _configs.Add(LogicConfigSectionType.WorkingSet, workingSetConfig);
                    ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        private ReturnCode AddXTConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    // Registered without any load step; only the SynchroDB logic set uses it.
                    ILogicXTConfig XTConfig = LogicFactory.Instance.CreateInstance<ILogicXTConfig>("AddXTConfig");

                    _configs.Add(LogicConfigSectionType.XT, XTConfig);
                    ret = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        private ReturnCode AddShortcutsConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicShortcutsConfig config = LogicFactory.Instance.CreateInstance<ILogicShortcutsConfig>("AddShortcutsConfig");

                    // Loads shortcut settings for m_AppName; used by the IPDirector and IPBrowse
                    // logic sets.
                    if (config.Load(m_AppName) == ReturnCode.OK)
                    {
                        _configs.Add(LogicConfigSectionType.Shortcuts, config);
                        ret = ReturnCode.OK;
                    }
                    else
                    {
                        ret = ReturnCode.NOT_OK;
                        Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, String.Format("Unable to load configuration {0}", LogicConfigSectionType.Shortcuts));
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        /// <summary>
        /// Loads memory-dump settings from the Log config found in the same dictionary, if any, and
        /// the given settings section. TryGetValue leaves defaultLogConfig null when _configs has
        /// no Log entry, and the as cast also gives null for a non-log entry; that null is what
        /// Load receives. In the IPDirector logic set the dictionary holds no Log entry, since
        /// logging lives in m_configs from the first phase.
        /// </summary>
        private ReturnCode AddMemoryDumpConfig(Dictionary<LogicConfigSectionType, ILogicConfig> _configs, SettingsConfigSection _settingsConfig = null)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_configs != null)
                {
                    ILogicConfig defaultLogConfig;
                    _configs.TryGetValue(LogicConfigSectionType.Log, out defaultLogConfig);

                    ILogicMemoryDump config = LogicFactory.Instance.CreateInstance<ILogicMemoryDump>("AddMemoryDumpConfig");

                    if (config.Load(m_AppName, defaultLogConfig as ILogicLogConfig, _settingsConfig) == ReturnCode.OK)
                    {
                        _configs.Add(LogicConfigSectionType.MemoryDump, config);
                        ret = ReturnCode.OK;
                    }
                    else
                    {
                        ret = ReturnCode.NOT_OK;
                        Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, String.Format("Unable to load configuration {0}", LogicConfigSectionType.MemoryDump));
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }

            return ret;
        }

        #endregion

        #region ILogicInitializer Members

        /// <summary>
        /// First of the two initialization phases; InitializeLogic is the second. It sets the
        /// application name, initializes logging on its own first so that later failures can be
        /// logged, writes machine diagnostics, and then initializes the infrastructure set for the
        /// application. An unknown application leaves configSet null, so NOT_OK is returned. The
        /// infrastructure-initialized event is requested for synchronous batches.
        /// </summary>
        public ReturnCode InitializeInfrastructure(LogicApplicationList _appName)
        {
            // Starts as NOT_OK and is replaced only by the result of initializing the application
            // set.
            ReturnCode ret = ReturnCode.NOT_OK;
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> configSet = null;

            try
            {
                // Stored first so the log config's Load, which takes m_AppName, sees the right
                // application.
                m_AppName = _appName;

                #region Initialize a "basic" configuration

                Dictionary<LogicConfigSectionType, ILogicConfig> configs = new Dictionary<LogicConfigSectionType, ILogicConfig>();
                LogConfigSection logConfigSection = null;

                try
                {
                    // Reading the log section may throw; the exception goes to the logger before
                    // logging is configured, and AddLogConfig then receives null.
                    logConfigSection = new LogConfigSection();
                }
                catch (Exception ex)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                // Logging is initialized as its own batch before anything else, so it is already
                // in m_configs when the application set runs and later failures can be logged. If
                // AddLogConfig fails, Initialize is skipped by short-circuit and startup continues
                // without a log config.
                if (AddLogConfig(configs, logConfigSection) == ReturnCode.OK && Initialize(configs) != ReturnCode.OK)
                {
                    ret = ReturnCode.NOT_OK;
                }

                #endregion

                // Called after the log batch so the diagnostics reach the configured log.
                LogInformations();

                // Each case builds a different infrastructure set; InstallConfigurator gets an
                // empty one.
                switch (_appName)
                {
                    case LogicApplicationList.IPCheckDB:
                        {
                            configSet = LoadInfraConfigurationForAppIPCheckDB();
                            break;
                        }
                    case LogicApplicationList.IPWS:
                        {
                            configSet = LoadInfraConfigurationForIPWS();
                            break;
                        }
                    case LogicApplicationList.RoutingServer:
                        {
                            configSet = LoadInfraConfigurationForRouting();
                            break;
                        }
                    case LogicApplicationList.SynchroDBServer:
                        {
                            configSet = LoadInfraConfigurationForSynchroDB();
                            break;
                        }
                    case LogicApplicationList.IPDirector:
                        {
                            configSet = LoadInfraConfigurationForIPDirector();
                            break;
                        }
                    case LogicApplicationList.IPDriveDetector:
                        {
                            configSet = LoadInfraConfigurationForDriveDetector();
                            break;
                        }
                    case LogicApplicationList.IPScheduler:
                        {
                            configSet = LoadInfraConfigurationForIPScheduler();
                            break;
                        }
                    case LogicApplicationList.VTRServer:
                        {
                            configSet = LoadInfraConfigurationForVTREngine();
                            break;
                        }						
                    case LogicApplicationList.InstallConfigurator:
                        {
                            configSet = LoadInfraConfigurationForSmallSetupConfigurator();
                            break;
                        }
                    case LogicApplicationList.IPBrowse:
                        {
                            configSet = LoadInfraConfigurationForIPBrowse();
                            break;
                        }
                    case LogicApplicationList.IPBrowseConfigurator:
                        {
                            configSet = LoadInfraConfigurationForAppIPBrowseConfigurator();
                            break;
                        }
                    case LogicApplicationList.ClipLogging:
                        {
                            configSet = LoadInfraConfigurationForClipLogging();
                            break;
                        }
                    case LogicApplicationList.DBActiveX:
                        {
                            configSet = LoadInfraConfigurationForDBActiveX();
                            break;
                        }
                    default:
                        break;
                }

                if (configSet == ReturnCode.OK)
                {
                    // The application set is the only batch that asks for the synchronous
                    // infrastructure event, raised when none of its configs is asynchronous.
                    ret = Initialize(configSet.ReturnValue, true);
                }
            }
            catch (Exception ex)
            {
                ret = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Smallest database set: working set, current directory, database and garbage collector,
        /// with no network configuration, so only the database result can hold back the
        /// infrastructure event for this application.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadInfraConfigurationForAppIPCheckDB()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                VersionsConfigSection versionConfigSection = new VersionsConfigSection();
                DatabaseConfigSection dbConfigSection = new DatabaseConfigSection();

                // The helpers are chained with &&, so the first that does not return OK stops the
                // chain and the later configs are never created or registered.
                if (AddWorkingSetConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddCurrentDirectoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddDatabaseConfig(ret.ReturnValue, versionConfigSection, dbConfigSection) == ReturnCode.OK &&
                    AddGarbageCollectorConfig(ret.ReturnValue) == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Server set with database, network configuration, thread-log memory, resource strings and
        /// service start, but no garbage-collector entry.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadInfraConfigurationForIPWS()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                VersionsConfigSection versionConfigSection = new VersionsConfigSection();
                DatabaseConfigSection dbConfigSection = new DatabaseConfigSection();

                // One DatabaseConfigSection instance is read once above and shared by the database
                // and network configuration helpers, so both see the same settings.
                if (AddWorkingSetConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddCurrentDirectoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddDatabaseConfig(ret.ReturnValue, versionConfigSection, dbConfigSection) == ReturnCode.OK &&
                    AddNetConfigConfig(ret.ReturnValue, dbConfigSection) == ReturnCode.OK &&
                    AddThreadLogMemoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddMultiLingueConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddServiceStartConfig(ret.ReturnValue) == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Same as the IPWS set except that it adds a garbage-collector entry and leaves out
        /// resource strings.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadInfraConfigurationForRouting()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                VersionsConfigSection versionConfigSection = new VersionsConfigSection();
                DatabaseConfigSection dbConfigSection = new DatabaseConfigSection();

                if (AddWorkingSetConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddCurrentDirectoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddDatabaseConfig(ret.ReturnValue, versionConfigSection, dbConfigSection) == ReturnCode.OK &&
                    AddGarbageCollectorConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddNetConfigConfig(ret.ReturnValue, dbConfigSection) == ReturnCode.OK &&
                    AddThreadLogMemoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddServiceStartConfig(ret.ReturnValue) == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Largest infrastructure set. One application-settings section instance feeds the
        /// start-services, screen and IP-edit configs, and the software-player section feeds its
        /// own config.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadInfraConfigurationForIPDirector()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                VersionsConfigSection versionConfigSection = new VersionsConfigSection();
                DatabaseConfigSection dbConfigSection = new DatabaseConfigSection();
                AppSettingsIPDirectorConfigSection appConfigSection = new AppSettingsIPDirectorConfigSection();
                SoftwarePlayerConfigSection sPConfigSection = new SoftwarePlayerConfigSection();

                // Start services comes right after the database config, and in a debug run it adds
                // nothing but lets the chain continue.
                if (AddWorkingSetConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddCurrentDirectoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddDatabaseConfig(ret.ReturnValue, versionConfigSection, dbConfigSection) == ReturnCode.OK &&
                    AddStartServicesConfig(ret.ReturnValue, appConfigSection) == ReturnCode.OK &&
                    AddMultiLingueConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddGarbageCollectorConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddNetConfigConfig(ret.ReturnValue, dbConfigSection) == ReturnCode.OK &&
                    AddThreadLogMemoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddSoftwarePlayerConfig(ret.ReturnValue, sPConfigSection) == ReturnCode.OK &&
                    AddScreenConfig(ret.ReturnValue, appConfigSection) == ReturnCode.OK &&
                    AddIpEditConfig(ret.ReturnValue, appConfigSection) == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// No working-set and no network configuration entry, so only the database result gates the
        /// infrastructure event; performance counters and service start are added.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadInfraConfigurationForDriveDetector()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                VersionsConfigSection versionConfigSection = new VersionsConfigSection();
                DatabaseConfigSection dbConfigSection = new DatabaseConfigSection();

                if (AddCurrentDirectoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddDatabaseConfig(ret.ReturnValue, versionConfigSection, dbConfigSection) == ReturnCode.OK &&
                    AddGarbageCollectorConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddThreadLogMemoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddPerformanceCounterConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddServiceStartConfig(ret.ReturnValue) == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Has a network configuration and performance counters but no working-set or
        /// resource-string entry.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadInfraConfigurationForIPScheduler()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                VersionsConfigSection versionConfigSection = new VersionsConfigSection();
                DatabaseConfigSection dbConfigSection = new DatabaseConfigSection();

                if (AddCurrentDirectoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddDatabaseConfig(ret.ReturnValue, versionConfigSection, dbConfigSection) == ReturnCode.OK &&
                    AddGarbageCollectorConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddNetConfigConfig(ret.ReturnValue, dbConfigSection) == ReturnCode.OK &&
                    AddThreadLogMemoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddPerformanceCounterConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddServiceStartConfig(ret.ReturnValue) == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Like the scheduler set plus resource strings, still without a working-set entry.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadInfraConfigurationForVTREngine()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                VersionsConfigSection versionConfigSection = new VersionsConfigSection();
                DatabaseConfigSection dbConfigSection = new DatabaseConfigSection();

                if (AddCurrentDirectoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddDatabaseConfig(ret.ReturnValue, versionConfigSection, dbConfigSection) == ReturnCode.OK &&
                    AddGarbageCollectorConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddNetConfigConfig(ret.ReturnValue, dbConfigSection) == ReturnCode.OK &&
                    AddMultiLingueConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddThreadLogMemoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddPerformanceCounterConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddServiceStartConfig(ret.ReturnValue) == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }
        
        /// <summary>
        /// Widest server set: working set, current directory, database, resource strings, garbage
        /// collector, network configuration, thread-log memory, performance counters and service
        /// start.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadInfraConfigurationForSynchroDB()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                VersionsConfigSection versionConfigSection = new VersionsConfigSection();
                DatabaseConfigSection dbConfigSection = new DatabaseConfigSection();

                if (AddWorkingSetConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddCurrentDirectoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddDatabaseConfig(ret.ReturnValue, versionConfigSection, dbConfigSection) == ReturnCode.OK &&
                    AddMultiLingueConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddGarbageCollectorConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddNetConfigConfig(ret.ReturnValue, dbConfigSection) == ReturnCode.OK &&
                    AddThreadLogMemoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddPerformanceCounterConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddServiceStartConfig(ret.ReturnValue) == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Empty set that returns OK; Initialize then has nothing to run but still starts the
        /// background thread.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadInfraConfigurationForSmallSetupConfigurator()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                ret.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Client set with network configuration but no service start or performance counters.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadInfraConfigurationForClipLogging()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                VersionsConfigSection versionConfigSection = new VersionsConfigSection();
                DatabaseConfigSection dbConfigSection = new DatabaseConfigSection();

                if (AddWorkingSetConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddCurrentDirectoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddDatabaseConfig(ret.ReturnValue, versionConfigSection, dbConfigSection) == ReturnCode.OK &&
                    AddMultiLingueConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddGarbageCollectorConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddNetConfigConfig(ret.ReturnValue, dbConfigSection) == ReturnCode.OK &&
                    AddThreadLogMemoryConfig(ret.ReturnValue) == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Same as the clip-logging set plus the assembly-loading config, placed before the
        /// database config.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadInfraConfigurationForIPBrowse()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                VersionsConfigSection versionConfigSection = new VersionsConfigSection();
                DatabaseConfigSection dbConfigSection = new DatabaseConfigSection();

                if (AddWorkingSetConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddCurrentDirectoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddLoadAssembliesConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddDatabaseConfig(ret.ReturnValue, versionConfigSection, dbConfigSection) == ReturnCode.OK &&
                    AddMultiLingueConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddGarbageCollectorConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddNetConfigConfig(ret.ReturnValue, dbConfigSection) == ReturnCode.OK &&
                    AddThreadLogMemoryConfig(ret.ReturnValue) == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// No network configuration, so only the database result gates the infrastructure event;
        /// the screen config reads the application-settings section.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadInfraConfigurationForAppIPBrowseConfigurator()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                // Init the basic stuff
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();
                VersionsConfigSection versionConfigSection = new VersionsConfigSection();
                DatabaseConfigSection dbConfigSection = new DatabaseConfigSection();
                AppSettingsIPDirectorConfigSection appConfigSection = new AppSettingsIPDirectorConfigSection();

                if (AddWorkingSetConfig(ret.ReturnValue) == ReturnCode.OK &&
                   AddCurrentDirectoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                   AddDatabaseConfig(ret.ReturnValue, versionConfigSection, dbConfigSection) == ReturnCode.OK &&
                   AddMultiLingueConfig(ret.ReturnValue) == ReturnCode.OK &&
                   AddGarbageCollectorConfig(ret.ReturnValue) == ReturnCode.OK &&
                   AddThreadLogMemoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                   AddScreenConfig(ret.ReturnValue, appConfigSection) == ReturnCode.OK)
                {
                    // Turned on only when the whole chain succeeded.
                    LoadCDBColumnFromIPBrowseSelectedColumnTable = true;
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Same configs in the same order as the clip-logging set.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadInfraConfigurationForDBActiveX()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                VersionsConfigSection versionConfigSection = new VersionsConfigSection();
                DatabaseConfigSection dbConfigSection = new DatabaseConfigSection();

                if (AddWorkingSetConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddCurrentDirectoryConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddDatabaseConfig(ret.ReturnValue, versionConfigSection, dbConfigSection) == ReturnCode.OK &&
                    AddMultiLingueConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddGarbageCollectorConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddNetConfigConfig(ret.ReturnValue, dbConfigSection) == ReturnCode.OK &&
                    AddThreadLogMemoryConfig(ret.ReturnValue) == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Second initialization phase, normally called after InitializeInfrastructure. Several of
        /// the chosen sets pass m_NetConfigurationData to AVSP. That field is only filled when the
        /// asynchronous network configuration has completed, so calling this earlier hands AVSP
        /// null. An unknown application leaves configSet null and returns NOT_OK.
        /// </summary>
        public ReturnCode InitializeLogic(LogicApplicationList _appName)
        {
            // Unlike the infrastructure phase, an exception here is only logged and ret keeps its
            // starting NOT_OK.
            ReturnCode ret = ReturnCode.NOT_OK;
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> configSet = null;

            try
            {
                m_AppName = _appName;

                // IPDriveDetector and IPScheduler have no case here and fall to default like any
                // unknown application, so for them this phase adds nothing and returns NOT_OK.
                switch (_appName)
                {
                    case LogicApplicationList.IPCheckDB:
                        {
                            configSet = LoadLogicConfigurationForAppIPCheckDB();
                            break;
                        }
                    case LogicApplicationList.IPWS:
                        {
                            configSet = LoadLogicConfigurationForIPWS();
                            break;
                        }
                    case LogicApplicationList.RoutingServer:
                        {
                            configSet = LoadLogicConfigurationForRouting();
                            break;
                        }
                    case LogicApplicationList.VTRServer:
                        {
                             configSet = LoadLogicConfigurationForVtrEngine();
                             break;
                        }
                    case LogicApplicationList.SynchroDBServer:
                        {
                            configSet = LoadLogicConfigurationForSynchroDB();
                            break;
                        }
                    case LogicApplicationList.IPDirector:
                        {
                            configSet = LoadLogicConfigurationForIPDirector();
                            break;
                        }
                    case LogicApplicationList.InstallConfigurator:
                        {
                            configSet = LoadLogicConfigurationForSmallSetupConfigurator();
                            break;
                        }
                    case LogicApplicationList.IPBrowse:
                        {
                            configSet = LoadLogicConfigurationForIPBrowse();
                            break;
                        }
                    case LogicApplicationList.IPBrowseConfigurator:
                        {
                            configSet = LoadLogicConfigurationForAppIPBrowseConfigurator();
                            break;
                        }
                    case LogicApplicationList.ClipLogging:
                        {
                            configSet = LoadLogicConfigurationForClipLogging();
                            break;
                        }
                    case LogicApplicationList.DBActiveX:
                        {
                            configSet = LoadLogicConfigurationForDBActiveX();
                            break;
                        }
                    default:
                        break;
                }

                if (configSet == ReturnCode.OK)
                {
                    // Called without the raise flag, so this batch never raises
                    // eInfrastructureInitialized itself; the event can still come from the
                    // completion handler.
                    ret = Initialize(configSet.ReturnValue);
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// IPCheckDB has no logic configs: the set is empty and OK.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadLogicConfigurationForAppIPCheckDB()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                m_AppName = LogicApplicationList.IPCheckDB;
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Start-mode, licence, firewall and AVSP, then LoadConfigSection with a freshly read
        /// settings section, which also sets the clip manager's MagicBackup.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadLogicConfigurationForIPWS()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                m_AppName = LogicApplicationList.IPWS;
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                IPWSServiceStartMode iPWSStartModeConfigSection = new IPWSServiceStartMode();

                if (AddIPWSStartModeConfig(ret.ReturnValue, iPWSStartModeConfigSection) == ReturnCode.OK &&
                    AddLicenceConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddFirewallConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddAVSPConfig(ret.ReturnValue, m_NetConfigurationData) == ReturnCode.OK &&
                    LoadConfigSection() == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
            }

            return ret;
        }

        /// <summary>
        /// Licence and firewall only; no AVSP, so this application never subscribes to the IPDP
        /// connection or application-list events.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadLogicConfigurationForRouting()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                m_AppName = LogicApplicationList.RoutingServer;
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                if (AddLicenceConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddFirewallConfig(ret.ReturnValue) == ReturnCode.OK == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
            }

            return ret;
        }

        /// <summary>
        /// Licence, firewall and AVSP with the network data as it is when this phase runs.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadLogicConfigurationForVtrEngine()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                m_AppName = LogicApplicationList.VTRServer;
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                if (AddLicenceConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddFirewallConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddAVSPConfig(ret.ReturnValue, m_NetConfigurationData) == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
            }

            return ret;
        }

        /// <summary>
        /// One SettingsConfigSection instance is shared by the memory-dump config and
        /// LoadConfigSection, so SettingsSection ends up as the same object the memory dump loaded
        /// from. AVSP receives m_NetConfigurationData as it stands at this moment.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadLogicConfigurationForIPDirector()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                m_AppName = LogicApplicationList.IPDirector;
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                SettingsConfigSection settings = new SettingsConfigSection();

                if (AddLicenceConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddNetworkServerConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddFirewallConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddAVSPConfig(ret.ReturnValue, m_NetConfigurationData) == ReturnCode.OK &&
                    AddAutomationConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddNetworkClientConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddShortcutsConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddMemoryDumpConfig(ret.ReturnValue, settings) == ReturnCode.OK &&
                    LoadConfigSection(settings) == ReturnCode.OK)
                {
                   
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
            }

            return ret;
        }

        /// <summary>
        /// Adds status polling, XT and file engine after AVSP; LoadConfigSection is not part of
        /// this chain, so this set does not assign SettingsSection.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadLogicConfigurationForSynchroDB()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                m_AppName = LogicApplicationList.SynchroDBServer;
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                if (AddLicenceConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddNetworkServerConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddFirewallConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddAVSPConfig(ret.ReturnValue, m_NetConfigurationData) == ReturnCode.OK &&
                    AddStatusPollingSynchroDBServerConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddXTConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddFileEngineConfig(ret.ReturnValue) == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
            }

            return ret;
        }

        /// <summary>
        /// Empty set that returns OK.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadLogicConfigurationForSmallSetupConfigurator()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                m_AppName = LogicApplicationList.InstallConfigurator;
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                ret.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
            }

            return ret;
        }

        /// <summary>
        /// Licence, firewall, AVSP, network client and software player, then LoadConfigSection with
        /// a freshly read settings section.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadLogicConfigurationForClipLogging()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                m_AppName = LogicApplicationList.ClipLogging;
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                SoftwarePlayerConfigSection sPConfigSection = new SoftwarePlayerConfigSection();

                if (AddLicenceConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddFirewallConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddAVSPConfig(ret.ReturnValue, m_NetConfigurationData) == ReturnCode.OK &&
                    AddNetworkClientConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddSoftwarePlayerConfig(ret.ReturnValue, sPConfigSection) == ReturnCode.OK &&
                    LoadConfigSection() == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
            }

            return ret;
        }

        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadLogicConfigurationForIPBrowse()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                m_AppName = LogicApplicationList.IPBrowse;
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                SoftwarePlayerConfigSection sPConfigSection = new SoftwarePlayerConfigSection();

                // Chained like the other sets, so the first failing helper stops the rest;
                // LoadConfigSection comes last.
                if (AddLicenceConfig(ret.ReturnValue) &&
                    AddFirewallConfig(ret.ReturnValue) &&
                    AddAVSPConfig(ret.ReturnValue, m_NetConfigurationData) &&
                    AddNetworkClientConfig(ret.ReturnValue) &&
                    AddSoftwarePlayerConfig(ret.ReturnValue, sPConfigSection)&&
                    AddShortcutsConfig(ret.ReturnValue)&&
                    AddAutomationConfig(ret.ReturnValue) == ReturnCode.OK &&
                    LoadConfigSection())
                {
                    // The four flags change only when the whole chain succeeded; otherwise they
                    // keep their defaults.
                    DragDropIntoBinCreatesSubClip = true;
                    AvoidDragDropGrowingClipsIntoBin = true;
                    LoadCDBColumnFromIPBrowseSelectedColumnTable = true;
                    RemoveElemFromBinDeletesElem = true;

                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Stores the given settings section, or a newly read one when null, in SettingsSection and
        /// copies its MagicBackup value to the clip manager. If copying throws, SettingsSection has
        /// already been replaced while NOT_OK is returned.
        /// </summary>
        private ReturnCode LoadConfigSection(SettingsConfigSection _config = null)
        {
            ReturnCode ret = ReturnCode.NOT_OK;
            try
            {
                if (_config == null)
                {
                    SettingsSection = new SettingsConfigSection();
                }
                else
                {
                    SettingsSection = _config;
                }

                LogicStaticInternal.Instance.ClipManager.MagicBackup = SettingsSection.MagicBackup;

                ret = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadLogicConfigurationForAppIPBrowseConfigurator()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                m_AppName = LogicApplicationList.IPBrowseConfigurator;
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                // Firewall only, so this application has no licence or AVSP config in the logic
                // phase.
                if (AddFirewallConfig(ret.ReturnValue) == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        private ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> LoadLogicConfigurationForDBActiveX()
        {
            ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>> ret = new ReturnCodeGeneric<Dictionary<LogicConfigSectionType, ILogicConfig>>(ReturnCode.OK, null);

            try
            {
                m_AppName = LogicApplicationList.DBActiveX;
                ret.ReturnValue = new Dictionary<LogicConfigSectionType, ILogicConfig>();

                // Same chain as the clip-logging set except that automation replaces the software
                // player.
                if (AddLicenceConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddFirewallConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddAVSPConfig(ret.ReturnValue, m_NetConfigurationData) == ReturnCode.OK &&
                    AddNetworkClientConfig(ret.ReturnValue) == ReturnCode.OK &&
                    AddAutomationConfig(ret.ReturnValue) == ReturnCode.OK &&
                    LoadConfigSection() == ReturnCode.OK)
                {
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }
        #endregion

        #region Licence management

        /// <summary>
        /// Handles licence status notifications. It copies the given options, or asks the licence
        /// manager for its current options when pData is null, then makes two passes: the first
        /// clears UI feature flags for options whose base or green-zone date has expired, the
        /// second sets IsLicenceValid from each option's status. Exceptions are logged.
        /// </summary>
        private void Event_LicenceStatusChange(Infrastructure.InfraLicenceManagement.IInfraLicenceManagement sender, Infrastructure.InfraLicenceManagement.IInfraLicenceOption[] pData)
        {
            try
            {
                IInfraLicenceOption[] pLicenceOption = null;

                if (pData != null)
                {
                    // Copies the element references into a new array, so later changes to the
                    // caller's array do not affect this pass; the option objects themselves are
                    // shared.
                    pLicenceOption = new IInfraLicenceOption[pData.Length];

                    for (int i = 0; i < pData.Length; i++)
                        pLicenceOption[i] = pData[i];
                }
                else
                    pLicenceOption = Infrastructure.InfraStaticLogic.Instance.LicenceManagement.GetLicenceOption();

                // L'option de base a-t'elle été activée ?
                bool BasePackageValid = true;

                //Désactivation éventuelle d'applications en fiction de l'état des licences
                if (pLicenceOption != null)
                {
                    // BasePackageValid starts true for each notification and is passed by ref, so
                    // once one option clears it, later options in the same pass see false.
                    // Example: an expired BASE_PACKAGE while AUDIO_REPLACE_PACKAGE is not valid
                    // clears it, and a later expired SDI_ENABLE_FOR_CLIP_LOGGING option then
                    // leaves IPLogger unchanged.
                    for (int i = 0; i < pLicenceOption.Length; i++)
                    {
                        switch (pLicenceOption[i].Status)
                        {
                            // Only these two expiry statuses reach UpdateUI_BasedOnLicences,
                            // always with _enabled false; options with any other status change no
                            // flag.
                            case Infrastructure.InfraLicenceManagement.InfraLicenceStatus.EXPIRED_BASE_DATE:
                            case Infrastructure.InfraLicenceManagement.InfraLicenceStatus.EXPIRED_GREEN_ZONE_DATE:
                                // Désactivation d'applications en fiction de l'état des licences
                                UpdateUI_BasedOnLicences(pLicenceOption[i], ref BasePackageValid, false);
                                break;
                            default:
                                break;
                        }
                    }
                }

                // Activation d'applications en fiction de l'état des licences
                for (int i = 0; i < pLicenceOption.Length; i++)
                {
                    // Every option is checked and the last one with a listed status wins; unlisted
                    // statuses leave the code as it was, including a value from an earlier
                    // notification. Example: statuses OK, WARNING_OPTION_DATE_CLOSE_TO_EXPIRE,
                    // EXPIRED_BASE_DATE give 1, then 2, then no change, for a final value of 2.
                    switch (pLicenceOption[i].Status)
                    {
                        case Infrastructure.InfraLicenceManagement.InfraLicenceStatus.OK:
                            IsLicenceValid = 1;
                            break;
                        case Infrastructure.InfraLicenceManagement.InfraLicenceStatus.WARNING_OPTION_DATE_CLOSE_TO_EXPIRE:
                            IsLicenceValid = 2;
                            break;
                        case Infrastructure.InfraLicenceManagement.InfraLicenceStatus.EXPIRED_GREEN_ZONE_DATE:
                            IsLicenceValid = 3;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Helper for DB connection erro message.
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<KeyValuePair<string, object[]>> GetNotConnectedErrorMessageWithDetail()
        {
            // Starts with an empty key/value pair; for statuses not listed below, connected for
            // example, that pair is returned with the return code the constructor gave.
            ReturnCodeGeneric<KeyValuePair<string, object[]>> retVal = new ReturnCodeGeneric<KeyValuePair<string, object[]>>(new KeyValuePair<string, object[]>());
            try
            {
                DAConnectionStatus connectionStatus = DataAccess.DAStatic.Instance.RemoteDB.Status;
                // Each handled status maps to a resource-string key plus format arguments: the
                // work server name for cannot-connect, the database version for a bad version, and
                // no arguments for the other two.
                switch (connectionStatus)
                {
                    case DAConnectionStatus.DAConnectionStatusCannotConnectToServer:
                        retVal.ReturnValue = new KeyValuePair<string, object[]>("GENERAL_ERROR_DBSERVERNOTCONNECTED", new object[] { DataAccess.DAStatic.Instance.RemoteDB.WorkServerName });
                        retVal.ReturnCode = ReturnCode.OK;
                        break;
                    case DAConnectionStatus.DAConnectionStatusBadDBVersion:
                        retVal.ReturnValue = new KeyValuePair<string, object[]>("GENERAL_ERROR_DBBADVERSION", new object[] { DataAccess.DAStatic.Instance.RemoteDB.DatabaseVersion });
                        retVal.ReturnCode = ReturnCode.OK;
                        break;
                    case DAConnectionStatus.DAConnectionStatusValidConnectionParam:
                        retVal.ReturnValue = new KeyValuePair<string, object[]>("GENERAL_ERROR_DBBADPARAM", new object[] { });
                        retVal.ReturnCode = ReturnCode.OK;
                        break;
                    case DAConnectionStatus.DAConnectionStatusExpiredLicence:
                        retVal.ReturnValue = new KeyValuePair<string, object[]>("GENERAL_ERROR_DBEXPIREDLICENCE", new object[] { });
                        retVal.ReturnCode = ReturnCode.OK;
                        break;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Clears UI feature flags for one licence option. The first test detects a broken
        /// base/audio pairing: AUDIO_REPLACE_PACKAGE while BASE_PACKAGE is not valid, or
        /// BASE_PACKAGE while AUDIO_REPLACE_PACKAGE is not valid; since &amp;&amp; binds tighter
        /// than ||, each pair forms one alternative. Only with _enabled false does that pairing
        /// clear BasePackageValid.
        /// </summary>
        private void UpdateUI_BasedOnLicences(Infrastructure.InfraLicenceManagement.IInfraLicenceOption _LicenceOption, ref bool BasePackageValid, bool _enabled)
        {
            try
            {
                if (_LicenceOption.Code == Infrastructure.InfraLicenceManagement.InfraLicenceCodeModule.AUDIO_REPLACE_PACKAGE &&
                    LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceManagement.LogicLicenceCodeModule.BASE_PACKAGE) == false ||
                    _LicenceOption.Code == Infrastructure.InfraLicenceManagement.InfraLicenceCodeModule.BASE_PACKAGE &&
                    LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceManagement.LogicLicenceCodeModule.AUDIO_REPLACE_PACKAGE) == false)
                {
                    if (!_enabled)
                    {
                        BasePackageValid = false;
                    }
                }
                // Désactivation

                switch (_LicenceOption.Code)
                {

                    // Désactivation l'IPLogger si IpClip est activé
                    case Infrastructure.InfraLicenceManagement.InfraLicenceCodeModule.SDI_ENABLE_FOR_CLIP_LOGGING:
                        // IPLogger is hidden for the clip-logging SDI option only while the base
                        // package still counts as valid in this pass.
                        if (BasePackageValid == true)
                        {
                            IPLogger = false;
                        }
                        break;

                    // Activation History
                    case Infrastructure.InfraLicenceManagement.InfraLicenceCodeModule.HISTORY:
                        if (BasePackageValid == false)
                        {
                            break;
                        }
                        break;

                    // ingest scheduler
                    case Infrastructure.InfraLicenceManagement.InfraLicenceCodeModule.INGEST_SCHEDULER:
                        // The ingest scheduler and timeline flags are cleared whatever the
                        // base-package state.
                        IngestScheduler = false;
                        break;

                    // timeline package		
                    case Infrastructure.InfraLicenceManagement.InfraLicenceCodeModule.TIMELINE_PACKAGE:
                        IPTimeline = false;
                        break;

                    // Activation des actions sur clip
                    case Infrastructure.InfraLicenceManagement.InfraLicenceCodeModule.AUDIO_REPLACE_PACKAGE:
                    case Infrastructure.InfraLicenceManagement.InfraLicenceCodeModule.BASE_PACKAGE:
                        // Same pairing test as at the top of the method: when it holds, the
                        // database explorer, the recorder, control and VTR panels and all three
                        // keyword views are hidden together.
                        if (_LicenceOption.Code == Infrastructure.InfraLicenceManagement.InfraLicenceCodeModule.AUDIO_REPLACE_PACKAGE &&
                            LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceManagement.LogicLicenceCodeModule.BASE_PACKAGE) == false ||
                            _LicenceOption.Code == Infrastructure.InfraLicenceManagement.InfraLicenceCodeModule.BASE_PACKAGE &&
                            LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceManagement.LogicLicenceCodeModule.AUDIO_REPLACE_PACKAGE) == false)
                        {
                            // Database explorer
                            DBExplorer = false;

                            // IPLogger
                            RecorderPanel = false;
                            ControlPanel = false;
                            VTRCtrlPanel = false;

                            // Keywords
                            KeywordGrid = false;
                            Keywords = false;
                            KeywordList = false;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Monitoring

        /// <summary>
        /// Registers this object with the infrastructure monitoring service and returns its answer,
        /// or false if registration throws.
        /// </summary>
        public bool RegisterMonitoring()
        {
            bool ret = true;

            try
            {
                ret = Infrastructure.InfraStaticPublic.Instance.Monitoring.RegisterMe(this);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Teardown order matters: the background thread is stopped first so no BackgroundTask runs
        /// while configs are destroyed; each config then loses the completion handler and is
        /// destroyed through the factory; finally the event subscriptions made by this class are
        /// removed and the licence manager is destroyed. An exception part-way is logged and skips
        /// the remaining steps.
        /// </summary>
        public void Dispose()
        {
            try
            {
                StopNotGuiWorkingThread();

                if (m_configs != null)
                {
                    lock (m_configs)
                    {
                        foreach (var config in m_configs)
                        {
                            // Stop to listen async init event
                            ILogicAsynchInit asyncInitConfig = config.Value as ILogicAsynchInit;
                            // Unhooked before destruction so a late completion from a destroyed
                            // config does not reach this object's handler.
                            if (asyncInitConfig != null)
                            {
                                asyncInitConfig.eInitializationCompleted -= new IPEvent<ILogicAsynchInit, object>.IPEventEventHandler(Initializer_eInitializationCompleted);
                            }

                            // Destroys all of the logic inside the configuration interface
                            ((Infrastructure.FactoryBase)LogicFactory.Instance).Destroy(config.Value);
                        }
                    }
                }

                // Event management
                LogicStaticInternal.Instance.IpdpStatic.eIpdpConnectionChanged -= new IPEvent<ILogicIpdpStatic, ILogicEventData>.IPEventEventHandler(IpdpStatic_eIpdpConnectionChanged);
                // Removes the handlers added by AddAVSPConfig, AddDatabaseConfig and the
                // constructor.
                LogicStaticInternal.Instance.IpdpStatic.eApplicationAvailable -= new IPEvent<ILogicIpdpStatic, ILogicEventData>.IPEventEventHandler(IpdpStatic_eApplicationListChanged);
                LogicStaticInternal.Instance.IpdpStatic.eApplicationNoMoreAvailable -= new IPEvent<ILogicIpdpStatic, ILogicEventData>.IPEventEventHandler(IpdpStatic_eApplicationListChanged);
                DataAccess.DAStatic.Instance.RemoteDB.eTestConnectionStatusChanged -= new IPEvent<IDARemoteDB, DAConnectionStatus>.IPEventEventHandler(RemoteDB_eTestConnectionStatusChanged);
                TORBETOR.IPDirector.Infrastructure.InfraStaticLogic.Instance.LicenceManagement.eLicenceStatusChanged -= new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement.IInfraLicenceManagement, TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement.IInfraLicenceOption[]>.IPEventEventHandler(Event_LicenceStatusChange);

                // Stop InfraLicence
                ((Infrastructure.FactoryBase)Infrastructure.InfraFactoryPublic.Instance).Destroy(LogicStatic.Instance.LicenceManagement);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void ExecuteCommand(int _IDSession, Infrastructure.InfraMonitoring.IInfraCommand _Command)
        {
            try
            {
                // Command 1 is the "Reset counters" command that GetData attaches to its list; any
                // other command number is ignored. Resets run under the same lock the background
                // thread holds during a pass, so a reset never overlaps a running task.
                if (_Command.NumCommand == 1 && m_configs != null)
                {
                    lock (m_configs)
                    {
                        foreach (var config in m_configs)
                        {
                            ILogicNonGuiWorkingTask task = config.Value as ILogicNonGuiWorkingTask;
                            if (task != null)
                            {
                                task.ResetCounter();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }   

        /// <summary>
        /// Builds a fresh list on every call with one row per config that runs a background task:
        /// its statistic name and minimum, average, maximum and last times as text, plus command 1
        /// for resetting them. An exception is logged, and then no list is added.
        /// </summary>
        public void GetData(Infrastructure.InfraMonitoring.InfraMonitoringType _Type, ref Infrastructure.InfraMonitoring.IInfraGrid _Grid, ref Infrastructure.InfraMonitoring.IInfraLists _List)
        {
            try
            {
                IInfraList testList = Infrastructure.InfraFactoryPublic.Instance.CreateIInfraList("Initializer", 1, "Counters");
                testList.AddColumn("Config");
                testList.AddColumn("Min value");
                testList.AddColumn("Average");
                testList.AddColumn("Max value");
                testList.AddColumn("last turn");

                ((IInfraListCommand)testList).AddCommand(1, "Reset counters");

                if (m_configs != null)
                {
                    lock (m_configs)
                    {
                        foreach (var config in m_configs)
                        {
                            ILogicNonGuiWorkingTask task = config.Value as ILogicNonGuiWorkingTask;
                            if (task != null)
                            {

                                // Row values follow the column order above: name, minimum,
                                // average, maximum, last turn.
                                testList.AddRow(new string[] {
                                                task.Statistic.Name,
                                                 task.Statistic.MinTime.ToString(),
                                                task.Statistic.AvgTime.ToString(),
                                                task.Statistic.MaxTime.ToString(),
                                                task.Statistic.LastTime.ToString()});
                            }
                        }
                    }
                }

                _List.AddList(testList);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public string GetName()
        {
            // Same name as the list created in GetData.
            return "Initializer";
        }
        #endregion
    }
}
