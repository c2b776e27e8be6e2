/*
 * Gives every instance in the process shared access to one SQL Server database through static
 * state: the connection settings, a pool of DatabaseConnection entries, and one test connection
 * whose status each instance's Status follows. The first instance to be initialised builds the
 * pool and checks the connection at once. It then starts two background threads: one runs
 * DoCheckConnectionState about once a second, and the other scans the pool every ten seconds for
 * stuck transactions and readers. The last instance to call Destroy tears all of this down. Each
 * query method checks Status, takes a connection from GiveConnectionFromPool and runs a command
 * with positional parameters @1, @2 and so on. It then sets canBeClose and calls
 * CloseUnusedConnectionInPool, which hands the connection back to the pool. While a transaction is
 * open, one pool entry stays pinned to the instance that opened it until commit or rollback.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Reflection;

using MonitoringManager;
using CIpDbParamManager;
using CLog = Log.CLog;

using LicenceMgr;
using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using CommandType = System.Data.CommandType;
using static RenlaNix.CPing;
using static RenlaNix.CUtilities;

namespace CIpRemoteDb
{
    /// <summary>
    /// An instance owns only its Status, its name, the statistics about its caller and an optional
    /// transaction connection; everything else is static and shared. Every instance must be
    /// released with Destroy, because the instance count in s_Instance is what triggers the final
    /// teardown.
    /// </summary>
    [Serializable()]
    public class CIpRemoteDb : MonitoringManager.IMonitorable
    {
        /// <summary>
        /// Status change event.
        /// </summary>
        private EventHandler m_StatusChangedHandler;
        /// <summary>
        /// Both accessors are marked MethodImplOptions.Synchronized, so adding and removing
        /// handlers lock on this instance. The Status setter raises the event.
        /// </summary>
        public event System.EventHandler StatusChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_StatusChangedHandler = (System.EventHandler)System.Delegate.Combine(m_StatusChangedHandler, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_StatusChangedHandler = (System.EventHandler)System.Delegate.Remove(m_StatusChangedHandler, value); }
        }

        /// <summary>
        /// When false, TestLicence returns OK without calling the licence procedure. Only the full
        /// constructor sets it, and only while s_DataBaseInfo is still null, so the first instance
        /// created with connection parameters decides it for the whole process.
        /// </summary>
        private static bool s_VerifIpEngine = true;

        /*--------------------------------------------------------------------------------------*/
        /*-- Information BDD --*/
        /*--------------------------------------------------------------------------------------*/
        /// <summary>
        /// DataBase Info
        /// </summary>
        private static DataBaseInfo s_DataBaseInfo = null;
        /// <summary>
        /// Becomes true once a constructor that takes connection parameters has stored the
        /// settings. It goes back to false after the last Destroy or after ReinitGestConnectDb.
        /// </summary>
        public static bool IsInitialized
        { get { return (s_DataBaseInfo != null); } }

        /// <summary>
        /// Holds every live instance: Initialize adds to it and Destroy removes from it.
        /// GiveConnectionFromPool scans it so that a free pool entry still held as another
        /// instance's transaction connection is not handed out twice.
        /// </summary>
        private static List<CIpRemoteDb> s_Instances = new List<CIpRemoteDb>();
        /// <summary>
        /// Command timeout applied to every query, procedure, version check and isolation reset in
        /// this class. TestConnection uses the ConnectDBTimeOut database parameter instead.
        /// </summary>
        internal static int COMMAND_TIMEOUT_IN_SECOND = 150; // avant 60 secondes

        /// <summary>
        /// Permet de voir quelles sont les classes dans lesquelles on retrouve le plus d'instance de cette classe
        /// </summary>
        public static Dictionary<string, int> s_InstanceLooker = new Dictionary<string, int>();
        /// <summary>
        /// Maps each calling-class key to the strName values of its live instances. It is kept in
        /// step with s_InstanceLooker, and a key is removed from both dictionaries when its count
        /// drops to zero.
        /// </summary>
        public static Dictionary<string, List<string>> s_InstanceLookerName = new Dictionary<string, List<string>>();
        /// <summary>
        /// Returns the live dictionary itself, not a copy. Initialize and Destroy change it while
        /// holding s_LockObject, so code that enumerates it should hold that lock too, as
        /// UpdateCounterMethod does.
        /// </summary>
        public static Dictionary<string, int> InstanceLooker
        {
            get { return s_InstanceLooker; }
        }
        /// <summary>
        /// Log application used to store variables (HLI for example)
        /// </summary>
        internal static readonly int s_LogApplication = 7;
        /// <summary>
        /// Permet de faire des ajout dans la base en meme temps (gros temoin que quelque part on n'a pas fermé la connection)
        /// </summary> 
        public static int NbInstance
        { get { return s_Instance; } }
        /// <summary>
        /// Contains one single connection to perform test queries on the database used to change the CurrentTestConnectionStatus
        /// </summary>
        private static DatabaseConnection s_testSqlConnection = null;
        /// <summary>
        /// Counts consecutive failures of TestConnection. When it reaches 2, TestConnection reports
        /// TEST_CONNECTION_FAILED and resets it to 0, so one isolated failure never takes the
        /// status down.
        /// </summary>
        private static byte s_testSqlConnectionCounter = 0;
        /// <summary>
        /// Object used as mutex in most lock statements
        /// </summary>
        internal static Object s_LockObject = new Object();
        /// <summary>
        /// Ensure to initialize only once Ping settings
        /// </summary>
        private static bool s_PingInitialize = false;
        /// <summary>
        /// Instance Count
        /// </summary>
        internal static Int32 s_Instance = 0;
        /// <summary>
        /// Information about database connection status
        /// </summary>
        private static int s_TestConnectionStatus = (int)EnumStatus.NOT_CONNECTED;
        /// <summary>
        /// Advanced on every DoCheckConnectionState pass that has a test connection, wrapping from
        /// 255 back to 0. BAD_DB_VERSION is retried only on a pass where this is 0, which is once
        /// every 256 passes, or roughly every four minutes with the one-second thread.
        /// </summary>
        private static byte s_CounterTimer = 0;
        /// <summary>
        /// In CONNECTED state the test query runs only once this exceeds 10. Counting from 0, it
        /// runs on the 12th pass. Every successful public query method resets it to 0, so while the
        /// instance is busy the background test keeps being postponed.
        /// </summary>
        private static byte s_WaitCounter = 0;
        /// <summary>
        /// Used by two states. In CONNECTED it counts successful test queries, and the licence is
        /// rechecked on the 362nd, when the value 361 first exceeds 360. In EXPIRED_LICENCE it
        /// counts passes, and a retest happens once it exceeds 6.
        /// </summary>
        private static int s_WaitCounterLicence = 0;
        /// <summary>
        /// The caller's own log channel. Failures of the caller's queries are logged there, while
        /// this library's internal faults go to s_LogApplication.
        /// </summary>
        private int m_ExternLogType;

        /// <summary>
        /// Pool of database connections shared by all instances
        /// </summary>
        private static List<DatabaseConnection> s_DatabaseConnectionPool;

        /// <summary>
        /// The status of the shared test connection. Instances copy it into their own Status
        /// through EventTestConnectionStatusChanged.
        /// </summary>
        public static EnumStatus TestConnectionStatus
        {
            get
            {
                return (EnumStatus)s_TestConnectionStatus;
            }
        }

        /// <summary>
        /// Every executed query appends an entry here. When the count passes 200, the oldest 50 are
        /// removed, so the list shrinks from 201 back to 151. The monitoring view shows it newest
        /// first, and monitoring command 2 clears it.
        /// </summary>
        private static List<LatestQuery> s_LatestQueries = new List<LatestQuery>();
        /// <summary>
        /// One monitoring record: the time of creation, the command text with its parameter values
        /// appended, and the stack at the point of the call.
        /// </summary>
        private class LatestQuery
        {
            public DateTime Time = DateTime.Now;
            public String Query = "";
            public String StackTrace = "";
            public LatestQuery(string _Query, string _StackTrace)
            {
                Query = _Query;
                StackTrace = _StackTrace;
            }
        }

        /// <summary>
        /// MAX Number of connection in pool
        /// </summary>
        public static int POOL_SIZE = 1000; // 200 a l'orgine

        /// <summary>
        /// Compteur de performance vis à vis des connection
        /// </summary>
        private static System.Diagnostics.PerformanceCounter s_NumberOfPooledConnections;
        /// <summary>
        /// This counter and the four that follow read the ".NET Data Provider for SqlServer"
        /// counters for this process. They are created once, by the first Initialize, and read only
        /// by GetData when the monitoring type is Debug.
        /// </summary>
        private static System.Diagnostics.PerformanceCounter s_NumberOfFreeConnections;
        private static System.Diagnostics.PerformanceCounter s_NumberOfNonPooledConnections;
        private static System.Diagnostics.PerformanceCounter s_NumberOfStasisConnections;
        private static System.Diagnostics.PerformanceCounter s_NumberOfActiveConnectionPools;
        private static System.Diagnostics.PerformanceCounter s_NumberOfActiveConnections;
        /// <summary>
        /// Runs DoVerifyConnection. Created by the first instance and stopped through
        /// CUtil.StopThread when the last instance is destroyed.
        /// </summary>
        private static Thread s_ThreadVerifyConnection = null;
        /// <summary>
        /// Runs DoCheckConnection, the once-a-second status loop. Its lifetime matches the verify
        /// thread's.
        /// </summary>
        private static Thread s_ThreadDoCheckConnection = null;
        /// <summary>
        /// Records the creation stack of every live instance. Destroy removes each stack by
        /// reference, so any stack still listed belongs to an instance that has not been destroyed.
        /// </summary>
        public static List<string[]> s_RemainingStacks = new List<string[]>();
        /// <summary>
        /// Set only on the instance that performed the shared setup. The final Destroy reaches it
        /// through s_MonitoredInstance to stop its updates.
        /// </summary>
        private PerformanceCounterCIPRemoteDB m_perfCounter;
        /// <summary>
        /// The instance registered with MonitorManager during the shared setup. The final Destroy
        /// unregisters it, or falls back to the destroying instance if it is null.
        /// </summary>
        private static CIpRemoteDb s_MonitoredInstance = null;
        /// <summary>
        /// Publishes Windows performance counters for this component. There is a single-instance
        /// category with five status counters, and a multi-instance category named with "
        /// Instances" whose counter carries, per calling class, the counts from s_InstanceLooker.
        /// </summary>
        private class PerformanceCounterCIPRemoteDB : MonitoringManager.PerformanceCounter
        {
            System.Diagnostics.PerformanceCounter m_PerformanceCounter;
            System.Diagnostics.PerformanceCounter m_PerformanceCounterNbInstance;
            public PerformanceCounterCIPRemoteDB(object _ParentObject)
                : base(_ParentObject, "IPDirector:CIPRemoteDB", "", 2)
            { }

            /// <summary>
            /// Recreates both categories first, then opens one writable counter in the " Instances"
            /// category, which UpdateCounterMethod reuses for every caller by switching its
            /// InstanceName. Any exception is logged and leaves the counter null.
            /// </summary>
            public override void InitializeCounterMethod()
            {
                try
                {
                    CreateCounterMethod();
                    m_PerformanceCounterNbInstance = new System.Diagnostics.PerformanceCounter();
                    m_PerformanceCounterNbInstance.CategoryName = m_CategoryName + " Instances";
                    m_PerformanceCounterNbInstance.CounterName = m_InstanceName + ": Number Of Connexion";
                    m_PerformanceCounterNbInstance.ReadOnly = false;
                }
                catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            }

            /// <summary>
            /// Deletes each category if it already exists and then recreates it with the counter
            /// definitions below. Definitions are only fixed when a category is created, so
            /// recreating it applies the current list.
            /// </summary>
            public void CreateCounterMethod()
            {
                try
                {
                    CounterCreationDataCollection myCounter = new CounterCreationDataCollection();
                    if (System.Diagnostics.PerformanceCounterCategory.Exists(m_CategoryName))
                        System.Diagnostics.PerformanceCounterCategory.Delete(m_CategoryName);
                    // Releases the cached category data so that the Create below works from the
                    // state left after the delete.
                    System.Diagnostics.PerformanceCounter.CloseSharedResources();
                    CounterCreationData SingleBitStatus = new CounterCreationData();

                    SingleBitStatus.CounterName = m_InstanceName + ": TestConnection Status";
                    SingleBitStatus.CounterHelp = "TestConnection Status";
                    SingleBitStatus.CounterType = PerformanceCounterType.NumberOfItems32;
                    myCounter.Add(SingleBitStatus);

                    SingleBitStatus = new CounterCreationData();
                    SingleBitStatus.CounterName = m_InstanceName + ": Status";
                    SingleBitStatus.CounterHelp = "Status";
                    SingleBitStatus.CounterType = PerformanceCounterType.NumberOfItems32;
                    myCounter.Add(SingleBitStatus);

                    SingleBitStatus = new CounterCreationData();
                    SingleBitStatus.CounterName = m_InstanceName + ": Timer Status";
                    SingleBitStatus.CounterHelp = "Timer Status";
                    SingleBitStatus.CounterType = PerformanceCounterType.NumberOfItems32;
                    myCounter.Add(SingleBitStatus);

                    SingleBitStatus = new CounterCreationData();
                    SingleBitStatus.CounterName = m_InstanceName + ": MAX. Connections";
                    SingleBitStatus.CounterHelp = "MAX. Connections";
                    SingleBitStatus.CounterType = PerformanceCounterType.NumberOfItems32;
                    myCounter.Add(SingleBitStatus);

                    SingleBitStatus = new CounterCreationData();
                    SingleBitStatus.CounterName = m_InstanceName + ": Number Of Instances";
                    SingleBitStatus.CounterHelp = "Number Of Instances";
                    SingleBitStatus.CounterType = PerformanceCounterType.NumberOfItems32;
                    myCounter.Add(SingleBitStatus);

                    // A single-instance category holding the five counters defined above, each
                    // named with m_InstanceName as a prefix.
                    PerformanceCounterCategory.Create(m_CategoryName, m_CategoryHelp, PerformanceCounterCategoryType.SingleInstance, myCounter);



                    // The second category holds a single counter definition, and each calling
                    // class gets its own instance of it.
                    CounterCreationDataCollection InstanceCounter = new CounterCreationDataCollection();
                    if (System.Diagnostics.PerformanceCounterCategory.Exists(m_CategoryName + " Instances"))
                        System.Diagnostics.PerformanceCounterCategory.Delete(m_CategoryName + " Instances");
                    System.Diagnostics.PerformanceCounter.CloseSharedResources();

                    CounterCreationData NumberOfConnexions = new CounterCreationData();
                    NumberOfConnexions.CounterName = m_InstanceName + ": Number Of Connexion";
                    NumberOfConnexions.CounterHelp = "Number Of Connections";
                    NumberOfConnexions.CounterType = PerformanceCounterType.NumberOfItems32;
                    InstanceCounter.Add(NumberOfConnexions);

                    // Created as MultiInstance so that UpdateCounterMethod can write a separate
                    // value under each calling-class name.
                    System.Diagnostics.PerformanceCounterCategory.Create(m_CategoryName + " Instances", m_CategoryHelp + " Instances", System.Diagnostics.PerformanceCounterCategoryType.MultiInstance, InstanceCounter);

                    System.Diagnostics.PerformanceCounter.CloseSharedResources();

                }
                catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            }

            /// <summary>
            /// Writes each calling class's instance count to the counter instance of the same name.
            /// It sets InstanceName before RawValue, so each value lands on its own instance.
            /// </summary>
            public override void UpdateCounterMethod()
            {
                try
                {
                    CIpRemoteDb parent = (CIpRemoteDb)ParentObject;
                    lock (s_LockObject)
                    {
                        // Enumerated under s_LockObject because Initialize and Destroy add and
                        // remove keys under that same lock.
                        foreach (KeyValuePair<string, int> eKeys in s_InstanceLooker)
                        {
                            m_PerformanceCounterNbInstance.InstanceName = eKeys.Key;
                            m_PerformanceCounterNbInstance.RawValue = eKeys.Value;
                        }
                    }
                }
                catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            }
        }

        /// <summary>
        /// Possible status for all instances of CIPRemoteDb. Identify in which manner CIPRemoteDb are connected to the database 
        /// </summary>
        public enum EnumStatus
        {
            /// <summary>
            /// Status values are stored as plain ints in m_Status and s_TestConnectionStatus. The
            /// aliases below all equal CONNECTED, so code comparing ints cannot tell them apart.
            /// GetData maps these values back to their names.
            /// </summary>
            NOT_CONNECTED = 0,
            CONNECTED = 1,
            BAD_DB_VERSION = 2,
            INCORRECT_DB_PARAM = 3,
            EXPIRED_LICENCE = 4,
            // other spellings of CONNECTED that callers use
            OK = CONNECTED,
            CONNECTION_OK = CONNECTED,
            IPREMOTEDB_CONNECTED = CONNECTED,
            Available = CONNECTED
        }

        /// <summary>SQLStatus of a PlaylistItem row that exists on the server (1, as the playlist queries read it).</summary>
        public enum SQLStatus : byte { AVSPExistall = 1 }
        
        /// <summary>	
        /// Indicates whether the database is using mirroring or not.
        /// </summary>
        public static bool s_IsInMirroringMode = true;
        /*--------------------------------------------------*/
        /*-- Delegates methods --*/
        /*-------------------------------*/

        /// <summary>
        /// Event status change for threads
        /// </summary>
        public delegate void TestConnectionStatusEventHandler();
        /// <summary>
        /// Guards only the adding and removing of handlers on the static event below.
        /// </summary>
        private static object lockEventTestConnectionStatusChanged = new object();
        /// <summary>
        /// The backing delegate for the static event. RaiseTestConnectionStatusChanged and
        /// DoRaiseTestConnectionStatusChanged read it without taking the lock.
        /// </summary>
        private static TestConnectionStatusEventHandler s_EventTestConnectionStatusChanged;
        /// <summary>
        /// Each instance that has connection settings subscribes in Initialize and unsubscribes in
        /// Destroy. Every status change made by DoCheckConnectionState or SetToNotConnected raises
        /// it.
        /// </summary>
        public static event TestConnectionStatusEventHandler EventTestConnectionStatusChanged
        {
            add
            {
                lock (lockEventTestConnectionStatusChanged)
                {
                    s_EventTestConnectionStatusChanged += value;
                }
            }
            remove
            {
                lock (lockEventTestConnectionStatusChanged)
                {
                    s_EventTestConnectionStatusChanged -= value;
                }
            }
        }

        /// <summary>
        /// Server of the current DataBaseInfo
        /// </summary>
        public static string Server
        {
            // Returns "N/A" before initialisation, unlike WorkServerName, which returns an empty
            // string in that case.
            get
            {
                if (s_DataBaseInfo != null)
                    return s_DataBaseInfo.Server;
                else
                    return "N/A";
            }
        }
        /// <summary>
        /// DataBaseName of the current DataBaseInfo
        /// </summary>
        public static string DataBaseName
        {
            get
            {
                if (s_DataBaseInfo != null)
                    return s_DataBaseInfo.DataBaseName;
                else
                    return "N/A";
            }
        }

        /// <summary>
        /// Status of instance
        /// </summary>
        private int m_Status = (int)EnumStatus.NOT_CONNECTED;
        /// <summary>
        /// The setter raises StatusChanged with a CEventData of 0 and the new value on every
        /// assignment, even when the value has not changed. Exceptions from handlers are swallowed,
        /// so an assignment can never fail.
        /// </summary>
        public int Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                m_Status = value;
                try
                {
                    if (m_StatusChangedHandler != null)
                        m_StatusChangedHandler(this, new RenlaNix.CEventData(0, m_Status));
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Reports the current number of pool entries, not a limit. It needs the pool to exist,
        /// which is only the case between the first Initialize and the last Destroy.
        /// </summary>
        public static int MaxConnection { get { return s_DatabaseConnectionPool.Count; } }

        /// <summary>
        /// The most recent command text built by any query method, with " - value" appended for
        /// each parameter.
        /// </summary>
        public string QueryForDebug
        {
            get { return m_LastQuery; }
        }
        /// <summary>
        /// Returns an empty string both before initialisation and if reading the settings throws.
        /// </summary>
        public string WorkServerName
        {
            get
            {
                try
                {
                    if (s_DataBaseInfo != null)
                        return s_DataBaseInfo.Server;
                    else
                        return "";
                }
                catch (Exception) { return ""; }
            }
        }
        public byte CounterTimer
        {
            get { return s_CounterTimer; }
        }
        /// <summary>
        /// Returns the last space-separated word of the configured version. For example, "Db 1.2"
        /// gives "1.2", and a string with no spaces is returned whole. Returns "Error" if reading
        /// the version throws.
        /// </summary>
        public string DatabaseVersion
        {
            get
            {
                try
                {
                    if (s_DataBaseInfo != null)
                    {
                        // Split always returns at least one element, so the last element is the
                        // whole string when it contains no space.
                        string[] tab = s_DataBaseInfo.DatabaseVersion.Split(' ');
                        if (tab != null && tab.Length > 0)
                        {
                            return tab[tab.Length - 1];
                        }
                        else
                        {
                            return s_DataBaseInfo.DatabaseVersion;
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
                catch (Exception) { return "Error"; }
            }
        }

        /// <summary>
        /// Constructor used for serialization and all component which didn't need secondary server.
        /// </summary>
        [Obsolete("Secondary Server does no longer exist. Use public CIpRemoteDb(string strName,  int _ExternLogType)")]
        public CIpRemoteDb(string strName, bool blnUseSecondaryServer, int _ExternLogType)
            : this(strName, _ExternLogType) { }

        /// <summary>
        /// Name of the object used for debbuging
        /// </summary>
        private string m_LastQuery = "Void";
        private string m_strName = "";
        private string m_CallingClass = "";
        private string m_LastSelectQuery = "";
        /// <summary>
        /// Relies on connection settings already stored by an earlier instance. Without them,
        /// Initialize still counts and registers the instance but logs an error and never
        /// subscribes to status changes, so the instance stays NOT_CONNECTED.
        /// </summary>
        public CIpRemoteDb(string strName, int _ExternLogType)
        {
            try
            {
                Initialize(strName, _ExternLogType);
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }

        [Obsolete("Secondary Server does no longer exist. Use public CIpRemoteDb(string strName, string strServerNamePrimary, string strDatabaseName, string strUserID, string strPwd, int intTimeOut, string strDatabaseVersion, int intPeriode, int _ExternLogType)")]
        public CIpRemoteDb(string strName, string strServerNamePrimary, string strDatabaseName, string strUserID, string strPwd, int intTimeOut, bool blnUseSecondaryServer, string strServerNameSecondary, string strDatabaseVersion, int intPeriode, int _ExternLogType)
            : this(strName, strServerNamePrimary, strDatabaseName, strUserID, strPwd, intTimeOut, strDatabaseVersion, intPeriode, _ExternLogType, true) { }

        /// <summary>
        /// Same as the full constructor, with licence verification turned on.
        /// </summary>
        public CIpRemoteDb(string strName, string strServerNamePrimary, string strDatabaseName, string strUserID, string strPwd, int intTimeOut, string strDatabaseVersion, int intPeriode, int _ExternLogType)
            : this(strName, strServerNamePrimary, strDatabaseName, strUserID, strPwd, intTimeOut, strDatabaseVersion, intPeriode, _ExternLogType, true) { }
        /// <summary>
        /// The connection settings and the verification flag are kept only when no settings are
        /// stored yet. Later instances pass values that are ignored, so the first one wins until
        /// the last Destroy or ReinitGestConnectDb clears them.
        /// </summary>
        public CIpRemoteDb(string strName, string strServerNamePrimary, string strDatabaseName, string strUserID, string strPwd, int intTimeOut, string strDatabaseVersion, int intPeriode, int _ExternLogType, bool _VerifIpEngine)
        {
            try
            {
                if (s_DataBaseInfo == null)
                {
                    s_VerifIpEngine = _VerifIpEngine;
                    s_DataBaseInfo = new DataBaseInfo(strServerNamePrimary, strDatabaseName, strUserID, strPwd, intTimeOut, strDatabaseVersion);
                }
                Initialize(strName, _ExternLogType);
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }

        /// <summary>
        /// Forwards to ChangeLanguage on the two return-code groups this class uses. Exceptions are
        /// logged.
        /// </summary>
        public static void ChangeLanguage()
        {
            try
            {
                TorvoLinReturnCode.AdoDatabase.Database.ChangeLanguage();
                TorvoLinReturnCode.AdoDatabase.ConnectionTest.ChangeLanguage();
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }

        /// <summary>
        /// Initialize the current instance
        /// </summary>
        private void Initialize(string strName, int _ExternLogType)
        {
            // Every instance takes this path. Shared setup runs only when the instance count goes
            // from 0 to 1. Per-instance registration and the caller statistics are then recorded,
            // and finally the instance syncs its Status with the shared test status.
            try
            {
                // Sets the maximum log file size of this library's channel to 5 * 1000 * 1000, in
                // the units CLog uses.
                CLog.Log.setMaxFileSize(s_LogApplication, 5 * 1000 * 1000);
                // One lock covers both the shared setup and the statistics, so two instances built
                // at the same time on different threads cannot both build the pool.
                lock (s_LockObject)
                {
                    s_Instance++;
                    // True for the first instance, and again for the first instance after every
                    // earlier one has been destroyed.
                    if (s_Instance == 1)
                    {
                        try
                        {
                            // The pool starts with 10 entries created with the flag false.
                            // GiveConnectionFromPool opens an entry when it first hands it out
                            // while its state is not Open.
                            s_DatabaseConnectionPool = new List<DatabaseConnection>();
                            //----------------------------------------------------------------
                            // Creation des DataBaseObjects en tant que pool de connection
                            //----------------------------------------------------------------
                            for (int i = 0; i < 10; i++)
                            {
                                DatabaseConnection connection = new DatabaseConnection(s_DataBaseInfo, false);
                                s_DatabaseConnectionPool.Add(connection);
                            }
                            // Forcing NOT_CONNECTED makes the synchronous DoCheckConnectionState
                            // call below go through its connect branch, so the status is known
                            // before the threads start. When that connect succeeds,
                            // CalculateTimeOffset builds a nested instance on this same thread.
                            // The lock is re-entrant, and s_Instance is already 1, so that
                            // instance skips this setup. It also finds the status already
                            // CONNECTED.
                            s_TestConnectionStatus = (int)EnumStatus.NOT_CONNECTED;
                            //----------------------------------------------------------------
                            // Initialisation de la connection avec SQL
                            //----------------------------------------------------------------
                            DoCheckConnectionState();
                            //----------------------------------------------------------------
                            // Create Counter
                            //----------------------------------------------------------------
                            string tempInstanceMachine = Assembly.GetEntryAssembly().GetName().Name + "[" + System.Diagnostics.Process.GetCurrentProcess().Id + "]";
                            // The provider counters are read for the instance name made of the
                            // entry assembly name and the process id, for example App[4242].
                            s_NumberOfPooledConnections = new System.Diagnostics.PerformanceCounter
                            {
                                CategoryName = ".NET Data Provider for SqlServer",
                                CounterName = "NumberOfPooledConnections",
                                InstanceName = tempInstanceMachine
                            };

                            s_NumberOfFreeConnections = new System.Diagnostics.PerformanceCounter
                            {
                                CategoryName = ".NET Data Provider for SqlServer",
                                CounterName = "NumberOfFreeConnections",
                                InstanceName = tempInstanceMachine
                            };
                            s_NumberOfNonPooledConnections = new System.Diagnostics.PerformanceCounter
                            {
                                CategoryName = ".NET Data Provider for SqlServer",
                                CounterName = "NumberOfNonPooledConnections",
                                InstanceName = tempInstanceMachine
                            };
                            s_NumberOfStasisConnections = new System.Diagnostics.PerformanceCounter
                            {
                                CategoryName = ".NET Data Provider for SqlServer",
                                CounterName = "NumberOfStasisConnections",
                                InstanceName = tempInstanceMachine
                            };
                            s_NumberOfActiveConnectionPools = new System.Diagnostics.PerformanceCounter
                            {
                                CategoryName = ".NET Data Provider for SqlServer",
                                CounterName = "NumberOfActiveConnectionPools",
                                InstanceName = tempInstanceMachine
                            };
                            s_NumberOfActiveConnections = new System.Diagnostics.PerformanceCounter
                            {
                                CategoryName = ".NET Data Provider for SqlServer",
                                CounterName = "NumberOfActiveConnections",
                                InstanceName = tempInstanceMachine
                            };
                            // This instance becomes the monitored one. GetData, ExecuteCommand and
                            // the debug windows are reached through it.
                            MonitoringManager.MonitorManager.Instance.RegisterMe(this);
                            s_MonitoredInstance = this;

                            //----------------------------------------------------------------
                            // Checking DB param
                            //----------------------------------------------------------------
                            if (!CIpDbParamManager.CIpDbParamManager.DbParamManager.IsDbParametersLoaded)
                            {
                                // Starts loading the database parameters and waits for them up to
                                // 25 times 100 ms, that is 2.5 seconds. Setup carries on even if
                                // they are still not loaded.
                                int toto = 0;
                                CIpDbParamManager.CIpDbParamManager.DbParamManager.Init();
                                while (!CIpDbParamManager.CIpDbParamManager.DbParamManager.IsDbParametersLoaded && toto < 25)
                                {
                                    Thread.Sleep(100);
                                    toto++;
                                }
                            }

                            // Both threads run methods of this instance, but they only touch
                            // static state, so they keep working after this particular instance is
                            // destroyed.
                            s_ThreadVerifyConnection = new Thread(new ThreadStart(this.DoVerifyConnection));
                            s_ThreadVerifyConnection.Start();
                            s_ThreadDoCheckConnection = new Thread(new ThreadStart(this.DoCheckConnection));
                            s_ThreadDoCheckConnection.Start();
                            // Only the instance that performed the shared setup owns a performance
                            // counter object.
                            m_perfCounter = new PerformanceCounterCIPRemoteDB(this);
                            m_perfCounter.StartUpdateCounter();
                        }
                        catch (Exception e)
                        {
                            // Putting the count back to 0 lets the next construction retry the
                            // shared setup. The rethrow lands in Initialize's outer catch, which
                            // logs it and skips the registration below.
                            s_Instance = 0;
                            throw e;
                        }
                    }
                    // This stack is kept for s_RemainingStacks and used below to find the calling
                    // class.
                    m_Stack = CUtil.GetStackTraceList();
                    s_RemainingStacks.Add(m_Stack);
                    s_Instances.Add(this);
                    //Determination de quelle classe est l'appellante pour des besoins de stats plus tard
                    for (int i = 0; i < m_Stack.Length; i++)
                    {
                        // Takes the first frame that is not from Environment, this class or
                        // IpdConnection.IpdConnection, so the caller key reflects the code that
                        // asked for the connection.
                        if (!m_Stack[i].Contains("System.Environment") && !m_Stack[i].Contains("CIpRemoteDb.CIpRemoteDb") && !m_Stack[i].Contains("IpdConnection.IpdConnection"))
                        {
                            // The key is the frame text up to its second dot. For example, "   at
                            // App.Module.Type.Method()" becomes "App.Module.Type.Method()", and
                            // the two dots at index 3 and index 10 cut it to "App.Module".
                            m_CallingClass = m_Stack[i].Replace("   at ", "");
                            m_CallingClass = m_CallingClass.Substring(0, m_CallingClass.IndexOf(".", m_CallingClass.IndexOf(".") + 1));
                            break;
                        }
                    }
                    // Counts live instances per caller. The first instance from a caller also
                    // creates its list of names.
                    if (s_InstanceLooker.ContainsKey(m_CallingClass))
                    {
                        s_InstanceLooker[m_CallingClass] = s_InstanceLooker[m_CallingClass] + 1;
                    }
                    else
                    {
                        s_InstanceLooker.Add(m_CallingClass, 1);
                        s_InstanceLookerName.Add(m_CallingClass, new List<String>());
                    }
                    // Duplicate names are allowed. Destroy removes one matching name per call.
                    s_InstanceLookerName[m_CallingClass].Add(strName);
                }
                m_ExternLogType = _ExternLogType;
                // Only instances that have settings subscribe and sync. Without settings, no
                // connection could be made.
                if (s_DataBaseInfo != null)
                {
                    m_strName = strName;
                    rSqlDataReader = null;

                    // The handler is called right after subscribing, so the new instance takes the
                    // current shared status at once instead of waiting for the next change.
                    EventTestConnectionStatusChanged += new TestConnectionStatusEventHandler(CIpRemoteDb_EventTestConnectionStatusChanged);
                    CIpRemoteDb_EventTestConnectionStatusChanged();
                }
                else
                {
                    CLog.Log.AddError(s_LogApplication, "Attempt to create a database connection without giving any connection information !!! (from " + ((CLog.APPLICATIONS)_ExternLogType).ToString() + " [" + strName + "])");
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }
        /// <summary>
        /// Copies the shared test status into this instance's Status. From CONNECTED, any other
        /// shared value is copied. Otherwise only CONNECTED, BAD_DB_VERSION, INCORRECT_DB_PARAM or
        /// EXPIRED_LICENCE are copied, so a shared NOT_CONNECTED leaves an instance that is already
        /// not connected at its current value.
        /// </summary>
        private void CIpRemoteDb_EventTestConnectionStatusChanged()
        {
            try
            {
                if (s_DataBaseInfo != null)
                {
                    if (this.Status == (int)EnumStatus.CONNECTED)
                    {
                        if (s_TestConnectionStatus != (int)EnumStatus.CONNECTED)
                            this.Status = s_TestConnectionStatus;
                    }
                    else
                    {
                        if (s_TestConnectionStatus == (int)EnumStatus.CONNECTED)
                        {
                            this.Status = (int)EnumStatus.CONNECTED;
                            // Runs once per process: s_PingInitialize is never reset. GetParameter
                            // only works once Status is CONNECTED, which is why this comes after
                            // the status assignment. A missing or unparseable value falls back to
                            // a timeout of 250 and a count of 3.
                            if (!s_PingInitialize)
                            {
                                s_PingInitialize = true;
                                string CheckPing;
                                this.GetParameter("PingTimeout", out CheckPing);
                                int TimeOutPing;
                                if (!int.TryParse(CheckPing, out TimeOutPing))
                                    TimeOutPing = 250;
                                int NumberOfPing;
                                this.GetParameter("NbOfPingBeforeFailure", out CheckPing);
                                if (!int.TryParse(CheckPing, out NumberOfPing))
                                    NumberOfPing = 3;
                                Ping.SetParameters(NumberOfPing, TimeOutPing);
                            }
                        }
                        else if (s_TestConnectionStatus == (int)EnumStatus.BAD_DB_VERSION)
                            this.Status = (int)EnumStatus.BAD_DB_VERSION;
                        else if (s_TestConnectionStatus == (int)EnumStatus.INCORRECT_DB_PARAM)
                            this.Status = (int)EnumStatus.INCORRECT_DB_PARAM;
                        else if (s_TestConnectionStatus == (int)EnumStatus.EXPIRED_LICENCE)
                            this.Status = (int)EnumStatus.EXPIRED_LICENCE;
                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }

        /// <summary>
        /// Obsolete : connexion is implicit
        /// </summary> 
        [Obsolete("The creation of the connexion is now implicit you don't have to call Create methode")]
        public int Create()
        {
            // Always returns 0.
            try
            {
                return 0;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return -1;
            }
        }
        /// <summary>
        /// Permet de rendre inutilisable l'instance
        /// Doit systématiquement être utiliser lorsque l'on a terminé d'utiliser l'instance (deconstructeur impossible sur une library, l'ordre des destructeurs est inconnu)
        /// </summary>
        public int Destroy()
        {
            // Undoes Initialize for this instance. It unsubscribes, rolls back any open
            // transaction and removes the statistics. If this was the last instance, it also stops
            // the threads, closes the test connection and every pool connection, and forgets the
            // settings. Returns 0 on success and -1 when the caller key or the instance is
            // missing, or on an exception.
            try
            {
                // A new delegate of the same target and method compares equal to the one added, so
                // removing it this way works.
                EventTestConnectionStatusChanged -= new TestConnectionStatusEventHandler(CIpRemoteDb_EventTestConnectionStatusChanged);
                // RollBackTransaction only acts while Status is CONNECTED. Otherwise it returns at
                // once without touching the pinned connection.
                if (m_DatabaseConnectionForTransaction != null)
                    this.RollBackTransaction();
                lock (s_LockObject)
                {
                    s_RemainingStacks.Remove(m_Stack);
                    // When the caller key is missing, -1 is returned before s_Instances and the
                    // instance count are touched.
                    if (s_InstanceLooker.ContainsKey(m_CallingClass))
                    {
                        s_InstanceLooker[m_CallingClass] = s_InstanceLooker[m_CallingClass] - 1;
                        s_InstanceLookerName[m_CallingClass].Remove(m_strName);
                        if (s_InstanceLooker[m_CallingClass] == 0)
                        {
                            s_InstanceLooker.Remove(m_CallingClass);
                            s_InstanceLookerName.Remove(m_CallingClass);
                        }

                    }
                    else
                    {
                        CLog.Log.AddError(s_LogApplication, "Assembly " + m_CallingClass + "could not be found in the dictionnary !!! - Destroy has probably be called twice");
                        return -1;
                    }

                    // The instance count drops only for an instance still in s_Instances, so the
                    // count matches the list.
                    if (s_Instances.Contains(this))
                    {
                        s_Instances.Remove(this);
                        s_Instance--;
                        // Last instance: after this block, IsInitialized is false, and the next
                        // constructor must pass the connection settings again.
                        if (s_Instance == 0)
                        {
                            CUtil.StopThread(s_ThreadVerifyConnection);
                            s_ThreadVerifyConnection = null;
                            CUtil.StopThread(s_ThreadDoCheckConnection);
                            s_ThreadDoCheckConnection = null;
                            if (s_MonitoredInstance != null && s_MonitoredInstance.m_perfCounter != null)
                            {
                                s_MonitoredInstance.m_perfCounter.StopUpdateCounter();
                                s_MonitoredInstance.m_perfCounter = null;
                            }

                            // The test connection is closed, destroyed and cleared, so a later
                            // setup creates a new one lazily in DoCheckConnectionState.
                            if (s_testSqlConnection != null)
                            {
                                if (s_testSqlConnection.sqlConnection.State != ConnectionState.Closed)
                                {
                                    s_testSqlConnection.sqlConnection.Close();
                                }
                                s_testSqlConnection.Destroy();
                                s_testSqlConnection = null;
                            }
                            s_DataBaseInfo = null;
                            // Empties ADO.NET's own connection pools as well, so the physical
                            // connections are dropped and not just this class's entries.
                            SqlConnection.ClearAllPools();
                            CloseAllConnectionInPool();
                            s_DatabaseConnectionPool = null;
                            MonitorManager.Instance.UnRegisterMe(s_MonitoredInstance ?? this);
                            s_MonitoredInstance = null;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return -1;
            }
        }

        /// <summary>
        /// Establish the connection to the database
        /// </summary>
        /// <param name="_connection">DatabaseConnection in which the connection to the DB will be established</param>
        /// <param name="rConnectionState">The state in which stood the DB connection at the end of this method</param>
        /// <returns>Did the connection went well</returns>
        /// <remarks>Recommanded to call Disconnect method to correctly close the connection that has been opened</remarks>
        public static TorvoLinCode Connect(ref DatabaseConnection _connection, out ConnectionState rConnectionState)
        {
            // Builds a new DatabaseConnection only when _connection is null; a non-null one is
            // logged as already connected and returned with OK. After opening, it checks the
            // server's version function against the configured version and then the licence,
            // unless the configured version is "IpRemoteDB 00.00.00". The out state reflects the
            // connection even on failure, so the caller must still call Disconnect.
            TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            SqlCommand sqlCommand = null;
            int counVersion = -1;
            try
            {

                // Both branches of this check need the caller to pass null to get a new
                // connection. That is why DoCheckConnectionState calls Disconnect first.
                if (_connection == null && s_DataBaseInfo != null)
                {
                    CLog.Log.AddLog(s_LogApplication, "Connect()");
                    // An unreachable host returns ERROR_WHILE_CONNECTING without trying to open a
                    // connection.
                    if (Ping.IsHostAccessible(s_DataBaseInfo.ServerNameWithoutInstance, false))
                    {
                        // This compares the instance count with POOL_SIZE, which is 1000.
                        if (s_Instance < POOL_SIZE)
                        {
                            _connection = new DatabaseConnection(s_DataBaseInfo, true);
                        }
                        else
                        {
                            CLog.Log.AddCritical(s_LogApplication, "DB Pool is full");
                        }
                        // A connection that did not reach the Open state is reported as
                        // ERROR_WHILE_CONNECTING, and no version check is made.
                        if (_connection.sqlConnection.State != ConnectionState.Open)
                        {
                            rCode = TorvoLinReturnCode.AdoDatabase.Database.ERROR_WHILE_CONNECTING;
                        }
                        else
                        {
                            // If we skip the server test, no need to test
                            if (s_DataBaseInfo.DatabaseVersion != "IpRemoteDB 00.00.00")
                            {
                                sqlCommand = _connection.sqlConnection.CreateCommand();
                                sqlCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                                // The count is 1 only when dbo.TorbetorFct_GetVersionDB() returns
                                // exactly the configured version string. Any other result gives
                                // ERROR_BAD_DB_VERSION.
                                sqlCommand.CommandText = "SELECT COUNT(*) WHERE dbo.TorbetorFct_GetVersionDB() = @Version;";
                                sqlCommand.Parameters.AddWithValue("@Version", s_DataBaseInfo.DatabaseVersion);
                                counVersion = (int)sqlCommand.ExecuteScalar();
                                sqlCommand.Dispose();

                                if (counVersion != 1)
                                {
                                    rCode = TorvoLinReturnCode.AdoDatabase.Database.ERROR_BAD_DB_VERSION;
                                }
                                else
                                {
                                    // The version matched, so the result is now decided by the
                                    // licence check on this same connection.
                                    rCode = TestLicence(_connection.sqlConnection);
                                }
                            }
                        }
                    }
                    else
                    {
                        rCode = TorvoLinReturnCode.AdoDatabase.Database.ERROR_WHILE_CONNECTING;
                    }
                }
                else
                {
                    CLog.Log.AddLog(s_LogApplication, "Already Connected");
                }
            }
            catch (SqlException se)
            {
                CLog.Log.AddException(s_LogApplication, se);
                // SQL error 208 maps to ERROR_INCORRECT_DB_PARAM. Any other SqlException leaves
                // rCode at its earlier value, so callers must also check the returned state, as
                // DoCheckConnectionState does by requiring both OK and Open.
                if (se.Number == 208)
                {
                    rCode = TorvoLinReturnCode.AdoDatabase.Database.ERROR_INCORRECT_DB_PARAM;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
            }
            finally
            {
                if (sqlCommand != null)
                    sqlCommand.Dispose();
            }

            // With a null connection the state reported is Closed.
            if (_connection != null)
                rConnectionState = _connection.sqlConnection.State;
            else
                rConnectionState = ConnectionState.Closed;
            return rCode;
        }

        /// <summary>
        /// Close properly connection in database
        /// </summary>
        /// <param name="_connection">Database connection that has to be disconnected</param>
        public static void Disconnect(ref DatabaseConnection _connection)
        {
            try
            {
                // Closes, disposes and destroys the connection, then clears the caller's variable
                // through the ref. A null connection is ignored.
                if (_connection != null)
                {
                    if (_connection.sqlConnection != null)
                    {
                        _connection.sqlConnection.Close();
                        _connection.sqlConnection.Dispose();
                    }
                    _connection.Destroy();
                    _connection = null;
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }

        /// <summary>
        /// Force reinit gestion db
        /// </summary>
        public void ReinitGestConnectDb()
        {
            try
            {
                // Only forgets the stored settings. The pool, the test connection and the threads
                // keep running, and the next constructor with parameters stores new settings.
                s_DataBaseInfo = null;
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }

        /// <summary>
        /// Do work method of thread
        /// </summary>
        public void DoCheckConnection()
        {
            try
            {
                // One status pass per second. A ThreadAbortException ends the loop; any other
                // exception is logged and the loop continues.
                while (true)
                {
                    try
                    {
                        Thread.Sleep(1000);
                        DoCheckConnectionState();
                    }
                    catch (ThreadAbortException)
                    {
                        return;
                    }
                    catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }

        /// <summary>
        /// A watchdog loop that runs every 10 seconds. It first hands back finished connections,
        /// then checks each in-use entry against these limits: a transaction is warned about at 45
        /// seconds and forcibly rolled back and closed at 90; a reader open 90 seconds is closed;
        /// canBeClose stuck false for 90 seconds is set to true.
        /// </summary>
        public void DoVerifyConnection()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        Thread.Sleep(10000);
                        // Finished connections are returned before the scan, so only connections
                        // still busy are examined.
                        CloseUnusedConnectionInPool();
                        // This is the lock the other pool methods use.
                        // ForceRealCloseOneConnectionInPool takes it again on the same thread,
                        // which works because Monitor locks are re-entrant.
                        lock (s_DatabaseConnectionPool)
                        {
                            for (int i = 0; i < s_DatabaseConnectionPool.Count; i++)
                            {
                                DatabaseConnection t = s_DatabaseConnectionPool[i];
                                // Only in-use entries are checked. Those that still have
                                // canBeClose false get only the 90-second check further down.
                                if (t != null && t.inUse)
                                {
                                    if (t.canBeClose)
                                    {
                                        if (t.sqlTransaction != null)
                                        {
                                            // With scans every 10 seconds, the 45 to 55 second
                                            // window usually logs once. A transaction begun at 0
                                            // is seen at 40 (too early) and at 50 (logged), then
                                            // skipped at 60.
                                            if ((DateTime.Now - t.transactionConnectionBeginTime).TotalSeconds >= 45)
                                            {
                                                if ((DateTime.Now - t.transactionConnectionBeginTime).TotalSeconds < 55)
                                                    CLog.Log.AddCritical(s_LogApplication, "TRANSACTION OPEN AT " + t.transactionConnectionBeginTime.ToString() + " SINCE 45 SECONDS, PERHAPS A DEADLOCK " + "\r\n" + t.OpenStackTrace);
                                            }
                                            // After the forced rollback the connection is really
                                            // closed and removed. The null check that follows
                                            // tells whether that removal happened.
                                            if ((DateTime.Now - t.transactionConnectionBeginTime).TotalSeconds >= 90)
                                            {
                                                CLog.Log.AddCritical(s_LogApplication, "TRANSACTION OPEN AT " + t.transactionConnectionBeginTime.ToString() + " SINCE 90 SECONDS, PERHAPS A DEADLOCK -- Force the roolback " + "\r\n" + t.OpenStackTrace);
                                                try
                                                {
                                                    t.sqlTransaction.Rollback();
                                                    t.sqlTransaction = null;
                                                    t.canBeClose = true;
                                                }
                                                catch (Exception e)
                                                {
                                                    CLog.Log.AddException(s_LogApplication, e);
                                                }
                                                // The connection is removed from the pool while the
                                                // loop is still indexing it, so the index steps back
                                                // to examine the entry that shifts into slot i.
                                                ForceRealCloseOneConnectionInPool(ref t);
                                                if (t == null) { i--; continue; }
                                            }
                                        }
                                        else
                                        {
                                            //On check par reflexion si la transaction est bien headless
                                            try
                                            {
                                                // The SqlConnection's HasLocalTransaction property
                                                // is read through reflection to catch a transaction
                                                // that ADO.NET still holds but this class no longer
                                                // tracks. If the property is missing the check is
                                                // skipped, and any failure is ignored.
                                                PropertyInfo aPropInfo = t.sqlConnection.GetType().GetProperty("HasLocalTransaction", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                                                if (aPropInfo != null && t.sqlConnection != null)
                                                {
                                                    object value = aPropInfo.GetValue(t.sqlConnection, null);
                                                    if (value != null && value is bool && (bool)value)
                                                    {
                                                        CLog.Log.AddCritical(s_LogApplication, "Transaction still opened in ADO -> Close the connexion");
                                                        ForceRealCloseOneConnectionInPool(ref t);
                                                        if (t == null) { i--; continue; }
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                        // Readers already closed are cleared only here. Open ones
                                        // are closed once they reach 90 seconds.
                                        if (t.sqlDataReader != null)
                                        {
                                            if (!t.sqlDataReader.IsClosed)
                                            {
                                                if ((DateTime.Now - t.dataReaderBeginTime).TotalSeconds >= 90)
                                                {
                                                    CLog.Log.AddCritical(s_LogApplication, "DATAREADER OPEN AT " + t.dataReaderBeginTime.ToString() + " SINCE 90 SECONDS, Close it now... " + "\r\n" + t.OpenStackTrace);
                                                    t.sqlDataReader.Close();
                                                    t.sqlDataReader = null;
                                                    t.canBeClose = true;
                                                }
                                            }
                                            else
                                            {
                                                t.sqlDataReader = null;
                                            }
                                        }
                                    }
                                    // Releases an entry whose owner never set canBeClose. The next
                                    // CloseUnusedConnectionInPool then frees it, provided it has
                                    // no reader or transaction.
                                    if (!t.canBeClose)
                                    {
                                        if ((DateTime.Now - t.inUseBeginTime).TotalSeconds >= 90)
                                        {
                                            CLog.Log.AddCritical(s_LogApplication, "CanbeClosed blocked at " + t.dataReaderBeginTime.ToString() + " SINCE 90 SECONDS, Close it now... " + "\r\n" + t.OpenStackTrace);
                                            t.canBeClose = true;
                                        }

                                    }
                                }
                            }
                        }

                    }
                    catch (ThreadAbortException)
                    {
                        return;
                    }
                    catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }

        #region Fonction de gestion de la pool
        /// <summary>
        /// Hands out a connection only while the shared test status is CONNECTED. An instance with
        /// an open transaction always gets its pinned connection. Otherwise the first free entry
        /// not pinned by another instance is used; closed entries are reopened after a ping, and
        /// open ones are cleaned of leftover transactions and readers. If none is free, a new entry
        /// is created up to 50 in total. Returns true when one was handed out.
        /// </summary>
        public bool GiveConnectionFromPool(ref DatabaseConnection _DatabaseConnection)
        {
            bool boolFound = false;
            try
            {
                this.CloseUnusedConnectionInPool();
                // Any other shared status returns false immediately, and the caller's variable
                // stays as it was.
                if (s_TestConnectionStatus == (int)EnumStatus.CONNECTED)
                {
                    lock (s_DatabaseConnectionPool)
                    {
                        // Without a transaction, the pool is searched. With one, the pinned
                        // connection is returned so that every command of the transaction runs on
                        // it.
                        if (m_DatabaseConnectionForTransaction == null)
                        {
                            bool boolNew = true;
                            for (int i = 0; i < s_DatabaseConnectionPool.Count; i++)
                            {
                                // Null entries are dropped and the index stepped back, so the
                                // entry that moves into slot i is still examined.
                                if (s_DatabaseConnectionPool[i] != null)
                                {
                                    if (!s_DatabaseConnectionPool[i].inUse)
                                    {
                                        bool boolAlreadyUsed = false;
                                        try
                                        {
                                            // A free entry can still be another instance's
                                            // transaction connection, for example one released by
                                            // CloseOneConnectionInPool while that instance still
                                            // references it. Such an entry is skipped.
                                            for (int j = 0; j < s_Instances.Count; j++)
                                            {
                                                if (s_Instances[j] != this && s_Instances[j].m_DatabaseConnectionForTransaction == s_DatabaseConnectionPool[i])
                                                {
                                                    boolAlreadyUsed = true;
                                                    break;
                                                }
                                            }
                                        }
                                        catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
                                        if (!boolAlreadyUsed)
                                        {
                                            // Closed entry: unless the host pings, the loop stops
                                            // here. That leaves boolNew true, so the create branch
                                            // below runs and pings again.
                                            if (s_DatabaseConnectionPool[i].sqlConnection.State != ConnectionState.Open)
                                            {
                                                if (!Ping.IsHostAccessible(s_DataBaseInfo.ServerNameWithoutInstance, false))
                                                    break;
                                                // After opening, every field is reset and each
                                                // timestamp set to now, so the watchdog's 90-second
                                                // limits count from the handout.
                                                s_DatabaseConnectionPool[i].sqlConnection.Open();
                                                s_DatabaseConnectionPool[i].sqlDataReader = null;
                                                s_DatabaseConnectionPool[i].sqlTransaction = null;
                                                s_DatabaseConnectionPool[i].canBeClose = false;
                                                s_DatabaseConnectionPool[i].inUseBeginTime = DateTime.Now;
                                                s_DatabaseConnectionPool[i].dataReaderBeginTime = DateTime.Now;
                                                s_DatabaseConnectionPool[i].transactionConnectionBeginTime = DateTime.Now;
                                                s_DatabaseConnectionPool[i].inUse = true;
                                                s_DatabaseConnectionPool[i].name = "Connection nbr " + i + " for " + m_strName;
                                                s_DatabaseConnectionPool[i].OpenStackTrace = CUtil.GetStackTrace();
                                                _DatabaseConnection = s_DatabaseConnectionPool[i];
                                                boolNew = false;
                                                boolFound = true;
                                                break;
                                            }
                                            else
                                            {
                                                // An already open entry is first checked for a
                                                // transaction hidden in ADO.NET. If one is found,
                                                // the entry is really closed, and the index steps
                                                // back to examine the entry that moved into slot i.
                                                bool toRetry = false;
                                                //On check par reflexion si la transaction est bien headless
                                                try
                                                {
                                                    PropertyInfo aPropInfo = s_DatabaseConnectionPool[i].sqlConnection.GetType().GetProperty("HasLocalTransaction", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                                                    if (aPropInfo != null && s_DatabaseConnectionPool[i].sqlConnection != null)
                                                    {
                                                        object value = aPropInfo.GetValue(s_DatabaseConnectionPool[i].sqlConnection, null);
                                                        if (value != null && value is bool && (bool)value)
                                                        {
                                                            CLog.Log.AddCritical(s_LogApplication, "Transaction still opened in ADO -> Close the connexion");
                                                            DatabaseConnection conn = s_DatabaseConnectionPool[i];
                                                            ForceRealCloseOneConnectionInPool(ref conn);
                                                            i--;
                                                            toRetry = true;
                                                        }
                                                    }
                                                }
                                                catch { }
                                                if (toRetry)
                                                    continue;
                                                // From here the open entry is reused. boolNew false
                                                // prevents a new entry from being created.
                                                boolNew = false;
                                                // A reader left open by an earlier user is closed so
                                                // that commands on this connection can run.
                                                if (s_DatabaseConnectionPool[i].sqlDataReader != null)
                                                {
                                                    if (!s_DatabaseConnectionPool[i].sqlDataReader.IsClosed)
                                                    {
                                                        CLog.Log.AddCritical(s_LogApplication, "DataReader still open on a connection not yet in use " + s_DatabaseConnectionPool[i].dataReaderBeginTime.ToString() + " SINCE 90 SECONDS, Close it now... " + "\r\n" + s_DatabaseConnectionPool[i].OpenStackTrace);
                                                        s_DatabaseConnectionPool[i].sqlDataReader.Close();
                                                    }
                                                    s_DatabaseConnectionPool[i].sqlDataReader = null;
                                                }
                                                // A leftover tracked transaction is rolled back
                                                // before the entry is handed out again.
                                                if (s_DatabaseConnectionPool[i].sqlTransaction != null)
                                                {
                                                    CLog.Log.AddCritical(s_LogApplication, "Transaction still open on a connection not yet in use " + s_DatabaseConnectionPool[i].dataReaderBeginTime.ToString() + " SINCE 90 SECONDS, Close it now... " + "\r\n" + s_DatabaseConnectionPool[i].OpenStackTrace);
                                                    s_DatabaseConnectionPool[i].sqlTransaction.Rollback();
                                                    s_DatabaseConnectionPool[i].sqlTransaction = null;
                                                }
                                                s_DatabaseConnectionPool[i].canBeClose = false;
                                                s_DatabaseConnectionPool[i].inUseBeginTime = DateTime.Now;
                                                s_DatabaseConnectionPool[i].inUse = true;
                                                s_DatabaseConnectionPool[i].dataReaderBeginTime = DateTime.Now;
                                                s_DatabaseConnectionPool[i].transactionConnectionBeginTime = DateTime.Now;
                                                s_DatabaseConnectionPool[i].name = "Connection nbr " + i + " for " + m_strName;
                                                s_DatabaseConnectionPool[i].OpenStackTrace = CUtil.GetStackTrace();
                                                _DatabaseConnection = s_DatabaseConnectionPool[i];
                                                boolFound = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    s_DatabaseConnectionPool.RemoveAt(i);
                                    i--;
                                }
                            }
                            // No entry was handed out, including the case where a ping failed
                            // above.
                            if (boolNew)
                            {
                                // Growth stops at 50 entries, separate from POOL_SIZE. Starting
                                // from the initial 10, up to 40 entries can be added.
                                if (s_DatabaseConnectionPool.Count < 50)
                                {
                                    if (Ping.IsHostAccessible(s_DataBaseInfo.ServerNameWithoutInstance, false))
                                    {
                                        DatabaseConnection connection = new DatabaseConnection(s_DataBaseInfo, false);
                                        connection.sqlDataReader = null;
                                        connection.sqlTransaction = null;
                                        connection.canBeClose = false;
                                        connection.inUseBeginTime = DateTime.Now;
                                        connection.inUse = true;
                                        connection.OpenStackTrace = CUtil.GetStackTrace();
                                        connection.dataReaderBeginTime = DateTime.Now;
                                        connection.transactionConnectionBeginTime = DateTime.Now;
                                        s_DatabaseConnectionPool.Add(connection);
                                        // The name uses the count after the add, which is one more
                                        // than the entry's index. Reused entries are named by
                                        // their zero-based index instead.
                                        connection.name = "Connection nbr " + s_DatabaseConnectionPool.Count + " for " + m_strName;
                                        _DatabaseConnection = connection;
                                        boolFound = true;
                                    }
                                }
                                else
                                {
                                    CLog.Log.AddError(s_LogApplication, "Too much connexion in use : " + s_DatabaseConnectionPool.Count);
                                    foreach (DatabaseConnection dd in s_DatabaseConnectionPool)
                                    {
                                        CLog.Log.AddError(s_LogApplication, "==> " + dd.name);
                                    }
                                    CLog.Log.AddCritical(s_LogApplication, "Too much connexion in use : " + s_DatabaseConnectionPool.Count);
                                    // A full pool is treated as a lost connection: every pool
                                    // connection is closed and all instances move to
                                    // NOT_CONNECTED.
                                    SetToNotConnected();
                                }
                            }
                        }
                        else
                        {
                            // The pinned connection is returned unchanged. Its inUse flag and its
                            // transaction stay as they are.
                            _DatabaseConnection = m_DatabaseConnectionForTransaction;
                            boolFound = true;
                        }
                    }
                    // Waits up to 10 times 25 ms for the state to become Open. The result does not
                    // depend on it. When nothing was found the variable is still null, so reading
                    // its state throws and the catch returns false.
                    int main = 0;
                    while (_DatabaseConnection.sqlConnection.State != ConnectionState.Open && main < 10)
                    {
                        Thread.Sleep(25);
                        main++;
                    }
                    return boolFound;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return false;
            }
        }

        //Ferme les connections dans la pool
        public void CloseUnusedConnectionInPool()
        {
            // Returns an entry to the free state when its reader is null or closed, it has no
            // transaction, and it is in use with canBeClose set. The physical connection stays
            // open for reuse. A connection with a transaction or an open reader therefore stays in
            // use until that ends.
            try
            {

                lock (s_DatabaseConnectionPool)
                {
                    for (int i = 0; i < s_DatabaseConnectionPool.Count; i++)
                    {
                        if (s_DatabaseConnectionPool[i] != null)
                        {
                            // Query methods set canBeClose in their finally block. An entry that
                            // still has a reader open, because the caller has not closed it, stays
                            // in use until the reader is closed.
                            if ((s_DatabaseConnectionPool[i].sqlDataReader == null || s_DatabaseConnectionPool[i].sqlDataReader.IsClosed) && s_DatabaseConnectionPool[i].sqlTransaction == null && s_DatabaseConnectionPool[i].canBeClose && s_DatabaseConnectionPool[i].inUse)
                            {
                                s_DatabaseConnectionPool[i].canBeClose = false;
                                s_DatabaseConnectionPool[i].inUse = false;
                                s_DatabaseConnectionPool[i].name = "";
                                s_DatabaseConnectionPool[i].sqlDataReader = null;
                            }
                        }
                        else
                        {
                            s_DatabaseConnectionPool.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }
        /// <summary>
        /// Really closes one pool member: its reader, its transaction and its connection are each
        /// closed in their own try, then it is destroyed, removed from the pool, and the caller's
        /// variable is set to null. A connection not in the pool is left untouched and the variable
        /// keeps its value, which is how callers tell whether a removal happened.
        /// </summary>
        public void ForceRealCloseOneConnectionInPool(ref DatabaseConnection _databaseConnection)
        {
            try
            {
                lock (s_DatabaseConnectionPool)
                {
                    // Membership is checked first, so a connection already removed by another
                    // thread is not closed twice.
                    if (s_DatabaseConnectionPool.Contains(_databaseConnection))
                    {
                        try
                        {
                            if (_databaseConnection.sqlDataReader != null && !_databaseConnection.sqlDataReader.IsClosed)
                            {
                                _databaseConnection.sqlDataReader.Close();
                                _databaseConnection.sqlDataReader = null;
                            }
                        }
                        catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
                        try
                        {
                            if (_databaseConnection.sqlTransaction != null)
                            {
                                _databaseConnection.sqlTransaction.Rollback();
                                _databaseConnection.sqlTransaction = null;
                            }
                        }
                        catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
                        try
                        {
                            _databaseConnection.sqlConnection.Close();
                        }
                        catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
                        // The entry leaves the pool, so later scans and GiveConnectionFromPool do
                        // not see it. Its slot is refilled only by growth.
                        _databaseConnection.Destroy();
                        s_DatabaseConnectionPool.Remove(_databaseConnection);
                        _databaseConnection = null;
                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }
        /// <summary>
        /// Releases a connection without closing it. An open reader is closed, a transaction is
        /// rolled back, and a pool member is marked free with canBeClose true, ready to be handed
        /// out again. The caller's variable is not cleared.
        /// </summary>
        public void CloseOneConnectionInPool(ref DatabaseConnection _databaseConnection)
        {
            try
            {

                if (_databaseConnection != null)
                {
                    lock (s_DatabaseConnectionPool)
                    {
                        try
                        {
                            if (_databaseConnection.sqlDataReader != null && !_databaseConnection.sqlDataReader.IsClosed)
                            {
                                _databaseConnection.sqlDataReader.Close();
                                _databaseConnection.sqlDataReader = null;
                            }
                        }
                        catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
                        try
                        {
                            if (_databaseConnection.sqlTransaction != null)
                            {
                                _databaseConnection.sqlTransaction.Rollback();
                                _databaseConnection.sqlTransaction = null;
                            }
                        }
                        catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
                        try
                        {
                            // Only pool members are marked free. For a connection outside the
                            // pool, only its reader and transaction are handled.
                            if (s_DatabaseConnectionPool.Contains(_databaseConnection))
                            {
                                _databaseConnection.canBeClose = true;
                                _databaseConnection.inUse = false;
                                _databaseConnection.name = "";
                            }
                        }
                        catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }
        //Ferme toutes les connections dans la pool
        public static void CloseAllConnectionInPool()
        {
            try
            {
                // This locks the pool because it is called from several threads. Entries are set
                // to null before the Clear so that concurrent scans skip them.
                lock (s_DatabaseConnectionPool)
                {
                    // Each entry is closed and destroyed in its own try, so a failure on one does
                    // not stop the others.
                    for (int i = 0; i < s_DatabaseConnectionPool.Count; i++)
                    {
                        try
                        {
                            if (s_DatabaseConnectionPool[i] != null)
                            {
                                s_DatabaseConnectionPool[i].sqlConnection.Close();
                                s_DatabaseConnectionPool[i].Destroy();
                                s_DatabaseConnectionPool[i] = null;
                            }
                        }
                        catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
                    }
                    // After the Clear, the pool object still exists but is empty.
                    // GiveConnectionFromPool then refills it through its create branch.
                    s_DatabaseConnectionPool.Clear();
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }

        /// <summary>
        /// Keeps one monitoring form per instance, creating a new one only when none exists or the
        /// old one was disposed. The form is shown only when StaticMatrixFunction.FormMatrix
        /// exists, which it uses as owner; otherwise it stays hidden.
        /// </summary>
        public void ViewDebugWnd()
        {
            try
            {
                if (m_Monitoring == null || m_Monitoring.IsDisposed)
                {
                    m_Monitoring = new MonitoringForm(MonitoringManager.MonitorManager.Instance.GetID(this), MonitoringManager.MonitorManager.Instance.GetLocalObject(this));
                    if (StaticMatrixFunction.FormMatrix != null)
                    {
                        m_Monitoring.Show(StaticMatrixFunction.FormMatrix);
                    }
                }
                else
                {
                    m_Monitoring.Focus();
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }

        /// <summary>
        /// Does exactly what ViewDebugWnd does, with the same form field.
        /// </summary>
        public void ViewDebugWndPool()
        {
            try
            {
                if (m_Monitoring == null || m_Monitoring.IsDisposed)
                {
                    m_Monitoring = new MonitoringForm(MonitoringManager.MonitorManager.Instance.GetID(this), MonitoringManager.MonitorManager.Instance.GetLocalObject(this));
                    if (StaticMatrixFunction.FormMatrix != null)
                    {
                        m_Monitoring.Show(StaticMatrixFunction.FormMatrix);
                    }
                }
                else
                {
                    m_Monitoring.Focus();
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }
        #endregion

        #region Routine de verification de la connection
        /// <summary>
        /// Fonction Privée
        /// Verifie la connection à SQL Server et réalise les actions nécessaire en fonction
        /// </summary>
        public static void DoCheckConnectionState()
        {
            // One pass of the shared status machine. NOT_CONNECTED reconnects the test connection.
            // CONNECTED periodically runs a test query and, less often, a licence check.
            // EXPIRED_LICENCE retests the licence. BAD_DB_VERSION falls back to NOT_CONNECTED once
            // per timer cycle. Each status change is broadcast through
            // RaiseTestConnectionStatusChanged.
            try
            {
                if (s_DataBaseInfo != null)
                {
                    int timeOut = s_DataBaseInfo.TimeOut;
                }
                try
                {
                    // The test connection is created lazily, and only once settings exist.
                    if (s_testSqlConnection == null && s_DataBaseInfo != null)
                    {
                        s_testSqlConnection = new DatabaseConnection(s_DataBaseInfo, true);
                        int timeOut = s_DataBaseInfo.TimeOut;
                    }
                    if (s_testSqlConnection != null)
                    {
                        // INCORRECT_DB_PARAM has no case, so nothing here moves the status out of
                        // it.
                        switch (s_TestConnectionStatus)
                        {
                            // Reconnects from scratch on each NOT_CONNECTED pass, which here means
                            // once a second until it succeeds.
                            case (int)CIpRemoteDb.EnumStatus.NOT_CONNECTED:

                                // Connect only builds a connection when it is given null, so the
                                // old test connection is closed and cleared first.
                                Disconnect(ref s_testSqlConnection);
                                ConnectionState rDummy;
                                TorvoLinCode rCode = Connect(ref s_testSqlConnection, out rDummy);
                                if (rCode == TorvoLinReturnCode.General.Default.OK && rDummy == ConnectionState.Open)
                                {
                                    CLog.Log.AddLog(s_LogApplication, "CAutoConnectDb : DoWork() - Set Status to CONNECTED");

                                    s_TestConnectionStatus = (int)CIpRemoteDb.EnumStatus.CONNECTED;
                                    // Runs after the status is set to CONNECTED, because the
                                    // instance that CalculateTimeOffset creates copies this status
                                    // and can only query while it is CONNECTED.
                                    CalculateTimeOffset();

                                    // Every pool connection is dropped so that the entries reopen
                                    // against the server that has just been verified.
                                    CloseAllConnectionInPool();
                                    RaiseTestConnectionStatusChanged();
                                }
                                else if (rCode == TorvoLinReturnCode.AdoDatabase.Database.ERROR_BAD_DB_VERSION)
                                {
                                    CLog.Log.AddError(s_LogApplication, "CAutoConnectDb :DoWork() - Set Status to BAD DB VERSION");

                                    s_TestConnectionStatus = (int)CIpRemoteDb.EnumStatus.BAD_DB_VERSION;
                                    RaiseTestConnectionStatusChanged();
                                }
                                else if (rCode == TorvoLinReturnCode.AdoDatabase.Database.ERROR_INCORRECT_DB_PARAM)
                                {
                                    CLog.Log.AddError(s_LogApplication, "CAutoConnectDb : DoWork() - Set Status to INCORRECT DB PARAM");

                                    s_TestConnectionStatus = (int)CIpRemoteDb.EnumStatus.INCORRECT_DB_PARAM;
                                    RaiseTestConnectionStatusChanged();
                                }
                                else if (rCode == TorvoLinReturnCode.AdoDatabase.Database.ERROR_EXPIRED_LICENCE)
                                {
                                    CLog.Log.AddError(s_LogApplication, "CAutoConnectDb : DoWork() - Set Status to EXPIRED LICENCE");

                                    s_TestConnectionStatus = (int)CIpRemoteDb.EnumStatus.EXPIRED_LICENCE;
                                    RaiseTestConnectionStatusChanged();
                                }
                                // Any other result leaves the status at NOT_CONNECTED, and the
                                // next pass retries.
                                break;

                            // While connected, the cheap test runs once every 12 passes unless
                            // traffic keeps resetting s_WaitCounter. A failure there sets
                            // NOT_CONNECTED. After a success, the licence is checked once the
                            // licence counter exceeds 360.
                            case (int)CIpRemoteDb.EnumStatus.CONNECTED:
                                // This counter is also reset to 0 by successful public calls, so
                                // an instance in steady use postpones the background test.
                                if (s_WaitCounter > 10)
                                {
                                    s_WaitCounter = 0;
                                    if (TestConnection() != TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_SUCESSED)
                                    {
                                        SetToNotConnected();
                                    }
                                    else
                                    {
                                        // Counted only on successful tests, so the licence is
                                        // checked on the 362nd one.
                                        if (s_WaitCounterLicence > 360)
                                        {
                                            s_WaitCounterLicence = 0;

                                            // An expired licence closes the pool so that no
                                            // further queries run until the licence is valid
                                            // again.
                                            TorvoLinCode rc2 = TestLicence(s_testSqlConnection.sqlConnection);
                                            if (rc2 != TorvoLinReturnCode.General.Default.OK)
                                            {
                                                CLog.Log.AddError(s_LogApplication, "CAutoConnectDb : DoWork() - Set Status to EXPIRED LICENCE");

                                                s_TestConnectionStatus = (int)CIpRemoteDb.EnumStatus.EXPIRED_LICENCE;
                                                CloseAllConnectionInPool();
                                                RaiseTestConnectionStatusChanged();
                                            }
                                        }
                                        else
                                        {
                                            s_WaitCounterLicence++;
                                        }
                                    }
                                }
                                else
                                {
                                    s_WaitCounter++;
                                }
                                break;

                            // The connection is tested first. A failed test moves to NOT_CONNECTED
                            // without resetting the licence counter, which SetToNotConnected does
                            // not reset either.
                            case (int)CIpRemoteDb.EnumStatus.EXPIRED_LICENCE:
                                // Si on a perdu la licence, on teste toutes les 6 secondes
                                if (s_WaitCounterLicence > 6)
                                {
                                    if (TestConnection() != TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_SUCESSED)
                                    {
                                        SetToNotConnected();
                                    }
                                    else
                                    {
                                        // Reset whenever the test query succeeds, even if the
                                        // licence is still invalid, so the next licence retry
                                        // follows after 7 more passes.
                                        s_WaitCounterLicence = 0;

                                        if (TestLicence(s_testSqlConnection.sqlConnection) == TorvoLinReturnCode.General.Default.OK)
                                        {
                                            CLog.Log.AddLog(s_LogApplication, "CAutoConnectDb : DoWork() - Set Status to CONNECTED");

                                            s_TestConnectionStatus = (int)CIpRemoteDb.EnumStatus.CONNECTED;
                                            CloseAllConnectionInPool();
                                            RaiseTestConnectionStatusChanged();
                                        }
                                    }
                                }
                                else
                                {
                                    s_WaitCounterLicence = s_WaitCounterLicence + 1;
                                }
                                break;

                            // Leaves BAD_DB_VERSION only when the timer has wrapped to 0, so a
                            // wrong version is retried about every 256 passes.
                            case (int)CIpRemoteDb.EnumStatus.BAD_DB_VERSION:
                                if (s_CounterTimer == 0)
                                {
                                    s_TestConnectionStatus = (int)CIpRemoteDb.EnumStatus.NOT_CONNECTED;
                                    RaiseTestConnectionStatusChanged();
                                }
                                break;
                        }
                        // Wraps from 255 to 0 rather than overflowing the byte.
                        if (s_CounterTimer < 255)
                            s_CounterTimer++;
                        else
                            s_CounterTimer = 0;
                    }

                }
                catch (ThreadAbortException)
                {
                    return;
                }
                catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
            }
            catch (ThreadAbortException) { }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }

        /// <summary>
        /// Raise TestConnectionStatus event for all instances
        /// </summary>
        private static void RaiseTestConnectionStatusChanged()
        {
            try
            {
                if (s_EventTestConnectionStatusChanged != null)
                {
                    // The event is raised on a new thread with a 10240-byte stack, so the
                    // handlers, which may query the database, never block the status loop. Two
                    // quick changes can therefore run their handlers at the same time.
                    Thread t = new Thread(new ThreadStart(DoRaiseTestConnectionStatusChanged), 10240);
                    t.Start();
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }

        /// <summary>
        /// Invokes every subscriber in turn. Each instance handler catches its own exceptions, so
        /// one failing instance does not stop the others from syncing.
        /// </summary>
        private static void DoRaiseTestConnectionStatusChanged()
        {
            try
            {
                if (s_EventTestConnectionStatusChanged != null)
                {
                    s_EventTestConnectionStatusChanged();
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }

        /// <summary>
        /// Logs to both this library's channel and the caller's channel, then really closes only
        /// the given connection. The shared status is left to DoCheckConnectionState.
        /// </summary>
        private void ReceivedTimeOut(DatabaseConnection _databaseConnection)
        {
            try
            {
                CLog.Log.AddError(s_LogApplication, "HaveReceived TimeOut -> Set to NotConnected");
                CLog.Log.AddError(m_ExternLogType, "HaveReceived TimeOut -> Set to NotConnected");
                ForceRealCloseOneConnectionInPool(ref _databaseConnection);
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }

        /// <summary>
        /// The pool is closed before the status changes, so no instance can take a connection in
        /// between, and the event then brings every instance to NOT_CONNECTED.
        /// </summary>
        private static void SetToNotConnected()
        {
            try
            {
                CLog.Log.AddError(s_LogApplication, "CAutoConnectDb : DoWork() - Set Status to NOT_CONNECTED");

                // Toutes les connections ouvertes doivent etre coupées
                CloseAllConnectionInPool();
                s_TestConnectionStatus = (int)CIpRemoteDb.EnumStatus.NOT_CONNECTED;
                RaiseTestConnectionStatusChanged();
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }
        #endregion

        public string GetGuid()
        {
            string _Guid = null;
            try
            {

                // An empty value means the key is missing, and a new 32-hex-digit GUID is then
                // stored under DB_GUID. It is not checked whether that insert succeeded. A failed
                // read returns the empty value and stores nothing.
                if (this.GetParameter("DB_GUID", out _Guid) == 0 && _Guid == "")
                {
                    int intRow;
                    // Positional parameter names @1 and @2 receive the key and the new GUID, in
                    // that order.
                    Guid Guid = Guid.NewGuid();
                    _Guid = Guid.ToString("N");
                    this.Insert(out intRow, "Insert Into Parameter(ParameterKey,ParameterValue) Values (@1,@2)", "DB_GUID", _Guid);
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
            return _Guid;
        }
        /// <summary>
        /// Returns OK unless verification is on and the licence procedure reports EXPIRED or
        /// NOT_CONNECTED. An exception is logged and also yields OK.
        /// </summary>
        public static TorvoLinCode TestLicence(SqlConnection conn)
        {
            TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            try
            {
                if (s_VerifIpEngine)
                {
                    RenlaNix.CIPRemoteConstants.LicenceStatus Status = LicenceMgr.CLicenceMgr.CallSPValidateIPEngine(conn);
                    if (Status == RenlaNix.CIPRemoteConstants.LicenceStatus.EXPIRED || Status == RenlaNix.CIPRemoteConstants.LicenceStatus.NOT_CONNECTED)
                    {
                        rCode = TorvoLinReturnCode.AdoDatabase.Database.ERROR_EXPIRED_LICENCE;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
            }
            return rCode;
        }
        /// <summary>
        /// Runs a trivial statement on the test connection and reports failure only after 2
        /// consecutive failures. For example, a first exception gives a counter of 1 and a SUCESSED
        /// result; a second gives 2, which returns FAILED and resets the counter. An unreachable
        /// host counts as a failure too. A closed test connection returns
        /// CONNECTION_STATE_IS_CLOSED at once, which callers treat as a failure.
        /// </summary>
        public static TorvoLinCode TestConnection()
        {
            SqlCommand sqlCommand = null;
            TorvoLinCode rCode = TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_SUCESSED;
            try
            {
                // Without settings, this branch also reports CONNECTION_STATE_IS_CLOSED.
                if (s_testSqlConnection.sqlConnection.State == ConnectionState.Open && s_DataBaseInfo != null)
                {
                    if (Ping.IsHostAccessible(s_DataBaseInfo.ServerNameWithoutInstance, false))
                    {
                        sqlCommand = s_testSqlConnection.sqlConnection.CreateCommand();
                        // This uses the ConnectDBTimeOut database parameter rather than
                        // COMMAND_TIMEOUT_IN_SECOND.
                        sqlCommand.CommandTimeout = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.ConnectDBTimeOut;
                        sqlCommand.CommandText = "declare @i int; SET @i=1";
                        sqlCommand.Parameters.AddWithValue("@1", 1);

                        sqlCommand.ExecuteScalar();
                        sqlCommand.Dispose();
                        s_testSqlConnectionCounter = 0;
                    }
                    else
                    {
                        // No exception is thrown here, but the failure still counts toward the
                        // limit of 2.
                        CLog.Log.AddException(s_LogApplication, "TestConnection :: Machine not Accessible");
                        s_testSqlConnectionCounter++;
                    }
                }
                else
                {
                    // A closed connection resets the count, because it is reported as failed
                    // directly.
                    s_testSqlConnectionCounter = 0;
                    rCode = TorvoLinReturnCode.AdoDatabase.ConnectionTest.CONNECTION_STATE_IS_CLOSED;
                }
            }
            catch (Exception e)
            {
                try
                {
                    if (sqlCommand != null)
                        sqlCommand.Dispose();
                }
                catch (Exception ex) { CLog.Log.AddException(s_LogApplication, ex); }
                CLog.Log.AddException(s_LogApplication, e);
                s_testSqlConnectionCounter++;
            }
            finally
            {
                try
                {
                    // The finally block runs on every path, so the limit applies equally to
                    // exceptions and to failed pings.
                    if (s_testSqlConnectionCounter >= 2)
                    {
                        s_testSqlConnectionCounter = 0;
                        rCode = TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;
                    }
                }
                catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
            }
            return rCode;
        }
        #region Accesseur de la class

        /// <summary>
        /// Gestion de la transaction
        /// </summary>
        public TorvoLinCode BeginTransaction(IsolationLevel rIsolationLevel)
        {
            // Like every public query method below, this works only while this instance's Status
            // is CONNECTED, and a successful result resets s_WaitCounter. Otherwise it returns
            // NONE_DATABASE_CONNECTED, and an exception gives NOT_OK.
            try
            {
                if (m_Status == (int)EnumStatus.CONNECTED)
                {
                    TorvoLinCode rCode = PrivateBeginTransaction(rIsolationLevel);
                    if (rCode == TorvoLinReturnCode.General.Default.OK)
                        s_WaitCounter = 0;
                    return rCode;
                }
                else
                {
                    return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Unlike the other wrappers, an exception is logged and then rethrown, and
        /// PrivateCommitTransaction itself throws on most failures. Callers must therefore catch
        /// exceptions.
        /// </summary>
        public TorvoLinCode CommitTransaction()
        {
            try
            {
                if (m_Status == (int)EnumStatus.CONNECTED)
                {
                    TorvoLinCode rCode = PrivateCommitTransaction();
                    if (rCode == TorvoLinReturnCode.General.Default.OK)
                        s_WaitCounter = 0;
                    return rCode;
                }
                else
                {
                    return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                throw e;
            }
        }
        /// <summary>
        /// Returns NOT_OK when no transaction is pinned. An exception gives NOT_OK rather than
        /// being thrown.
        /// </summary>
        public TorvoLinCode RollBackTransaction()
        {
            try
            {
                if (m_Status == (int)EnumStatus.CONNECTED)
                {
                    TorvoLinCode rCode = PrivateRollBackTransaction();
                    if (rCode == TorvoLinReturnCode.General.Default.OK)
                        s_WaitCounter = 0;
                    return rCode;
                }
                else
                {
                    return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// True from a successful BeginTransaction until commit or rollback releases the pinned
        /// connection.
        /// </summary>
        public bool IsTransactionOpened
        {
            get
            {
                return m_DatabaseConnectionForTransaction != null;
            }
        }

        /// <summary>
        /// The returned reader keeps its pool connection in use until the caller closes it. If it
        /// is left open, the watchdog closes it after 90 seconds. Inside a transaction, the text is
        /// wrapped to read uncommitted for this query.
        /// </summary>
        public TorvoLinCode Select(ref SqlDataReader refDataReader, string strSQL, params object[] objParameters)
        {
            try
            {
                return ExecSelect(ref refDataReader, strSQL, true, objParameters);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }

        }

        /// <summary>
        /// Sends the text unchanged, so inside a transaction the query uses the transaction's own
        /// isolation level.
        /// </summary>
        public TorvoLinCode SelectWithLock(ref SqlDataReader refDataReader, string strSQL, params object[] objParameters)
        {
            try
            {
                return ExecSelect(ref refDataReader, strSQL, false, objParameters);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Shared by Select and SelectWithLock. noLock chooses whether AddNoLock wraps the text.
        /// </summary>
        private TorvoLinCode ExecSelect(ref SqlDataReader refDataReader, string strSQL, bool noLock, params object[] objParameters)
        {
            try
            {
                if (m_Status == (int)EnumStatus.CONNECTED)
                {
                    int intDummy;
                    TorvoLinCode rCode = OpenSQL(out intDummy, ref refDataReader, noLock, strSQL, objParameters);
                    if (rCode == TorvoLinReturnCode.General.Default.OK)
                        s_WaitCounter = 0;
                    return rCode;
                }
                else
                {
                    return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// FillSQL always applies AddNoLock, so inside a transaction a fill reads uncommitted. Rows
        /// are added to the table the caller provides, which must not be null.
        /// </summary>
        public TorvoLinCode Fill(ref DataTable refDataTable, string strSQL, params object[] objParameters)
        {
            try
            {
                if (m_Status == (int)EnumStatus.CONNECTED)
                {
                    int intDummy;
                    TorvoLinCode rCode = FillSQL(out intDummy, ref refDataTable, strSQL, objParameters);
                    if (rCode == TorvoLinReturnCode.General.Default.OK)
                        s_WaitCounter = 0;
                    return rCode;
                }
                else
                {
                    return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }


        /// <summary>
        /// Execution command (insert, update, delete)
        /// </summary>
        public TorvoLinCode Insert(out int intRow, string strSQL, params object[] objParameters)
        {
            // On success, intRow receives the new identity value, or -1 when none could be read.
            // On failure it stays at -1.
            intRow = -1;
            try
            {
                if (m_Status == (int)EnumStatus.CONNECTED)
                {
                    TorvoLinCode rCode = InsertSQL(out intRow, strSQL, objParameters);
                    if (rCode == TorvoLinReturnCode.General.Default.OK)
                        s_WaitCounter = 0;
                    return rCode;
                }
                else
                {
                    return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// intRow receives the number of affected rows. UpdateSQL retries the command when it is a
        /// deadlock victim.
        /// </summary>
        public TorvoLinCode Update(out int intRow, string strSQL, params object[] objParameters)
        {
            intRow = -1;
            try
            {
                if (m_Status == (int)EnumStatus.CONNECTED)
                {
                    TorvoLinCode rCode = UpdateSQL(out intRow, strSQL, objParameters);
                    if (rCode == TorvoLinReturnCode.General.Default.OK)
                        s_WaitCounter = 0;
                    return rCode;
                }
                else
                {
                    return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// intRow receives the number of affected rows. Unlike Update and Insert, no deadlock retry
        /// is made.
        /// </summary>
        public TorvoLinCode Delete(out int intRow, string strSQL, params object[] objParameters)
        {
            intRow = -1;
            try
            {
                if (m_Status == (int)EnumStatus.CONNECTED)
                {
                    TorvoLinCode rCode = DeleteSQL(out intRow, strSQL, objParameters);
                    if (rCode == TorvoLinReturnCode.General.Default.OK)
                        s_WaitCounter = 0;
                    return rCode;
                }
                else
                {
                    return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// refResult receives the first column of the first row, read with the wrapper that applies
        /// only inside a transaction.
        /// </summary>
        public TorvoLinCode Scalar(ref object refResult, string strSQL, params object[] objParameters)
        {
            try
            {
                return ExecScalar(ref refResult, strSQL, true, objParameters);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// The same scalar read, sent without the isolation wrapper.
        /// </summary>
        public TorvoLinCode ScalarWithLock(ref object refResult, string strSQL, params object[] objParameters)
        {
            try
            {
                return ExecScalar(ref refResult, strSQL, false, objParameters);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Public entry for both scalar forms. noLock decides whether AddNoLock wraps the text.
        /// </summary>
        public TorvoLinCode ExecScalar(ref object refResult, string strSQL, bool noLock, params object[] objParameters)
        {
            try
            {
                if (m_Status == (int)EnumStatus.CONNECTED)
                {
                    int intDummy;
                    TorvoLinCode rCode = ScalarSQL(out intDummy, ref refResult, noLock, strSQL, objParameters);
                    if (rCode == TorvoLinReturnCode.General.Default.OK)
                        s_WaitCounter = 0;
                    return rCode;
                }
                else
                {
                    return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Runs a stored procedure. Output and return values are copied back into the Value of each
        /// ParameterData, and errors raised by the procedure give ERROR_INSIDE_PROCEDURE.
        /// </summary>
        public TorvoLinCode ExecuteProcedure(out int intRow, string strProcedureName, params ParameterData[] ObjParameters)
        {
            intRow = -1;
            try
            {
                if (m_Status == (int)EnumStatus.CONNECTED)
                {
                    TorvoLinCode rCode = PrivateExecuteProcedure(out intRow, strProcedureName, ObjParameters);
                    if (rCode == TorvoLinReturnCode.General.Default.OK)
                        s_WaitCounter = 0;
                    return rCode;
                }
                else
                {
                    return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Calls the private overload, which also copies parameter values back after opening the
        /// reader.
        /// </summary>
        public TorvoLinCode OpenProcedure(ref System.Data.SqlClient.SqlDataReader refDataReader, string strProcedureName, params ParameterData[] ObjParameters)
        {
            try
            {
                if (m_Status == (int)EnumStatus.CONNECTED)
                {
                    int intDummy;
                    TorvoLinCode rCode = OpenProcedure(out intDummy, ref refDataReader, strProcedureName, ObjParameters);
                    if (rCode == TorvoLinReturnCode.General.Default.OK)
                        s_WaitCounter = 0;
                    return rCode;
                }
                else
                {
                    return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        #endregion

        #region Execution de commande
        /// <summary>
        /// Gestion de la transaction
        /// </summary>
        private TorvoLinCode PrivateBeginTransaction(IsolationLevel rIsolationLevel)
        {
            // Pins a pool connection to this instance and starts a named transaction on it. If a
            // transaction is already pinned, it is first logged and really closed, which rolls it
            // back, and a new one is begun. Whether it succeeds or fails, the connection is marked
            // closeable in the finally block, and its transaction keeps it in use.
            TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            try
            {
                // Beginning twice is not nested: the earlier transaction is discarded.
                if (m_DatabaseConnectionForTransaction != null)
                {
                    CLog.Log.AddCritical(s_LogApplication, "Try to open twice transaction on the same connection !!! Stack Trace open \r\n" + m_DatabaseConnectionForTransaction.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref m_DatabaseConnectionForTransaction);
                }
                if (m_DatabaseConnectionForTransaction == null)
                {
                    // The pinned field is null here, so GiveConnectionFromPool takes a free entry
                    // from the pool and writes it straight into the field.
                    if (GiveConnectionFromPool(ref m_DatabaseConnectionForTransaction))
                    {
                        if (m_DatabaseConnectionForTransaction.sqlTransaction == null)
                        {
                            m_DatabaseConnectionForTransaction.transactionConnectionBeginTime = DateTime.Now;
                            // The transaction is named "Transaction". Its start time feeds the
                            // watchdog's 45 and 90 second limits.
                            m_DatabaseConnectionForTransaction.sqlTransaction = m_DatabaseConnectionForTransaction.sqlConnection.BeginTransaction(rIsolationLevel, "Transaction");
                            // Stored so that AddNoLock can restore this level after each wrapped
                            // query.
                            m_TransactionIsolationLevel = rIsolationLevel;
                            m_DatabaseConnectionForTransaction.name = "TRANSACTION on " + m_DatabaseConnectionForTransaction.name;
                        }
                        else
                        {
                            rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                        }
                    }
                    else
                    {
                        rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                    }
                }
                else
                {
                    CLog.Log.AddCritical(s_LogApplication, "Try to open twice transaction on the same connection!!!");
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                }
            }
            catch (Exception e)
            {
                // The error is matched on ADO.NET's English message text. The connection is really
                // closed, and the whole begin is retried through the public method.
                if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    CLog.Log.AddCritical(s_LogApplication, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + m_DatabaseConnectionForTransaction.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref m_DatabaseConnectionForTransaction);
                    return BeginTransaction(rIsolationLevel);
                }
                else if (e.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    // On a timeout or on the SQL error matched below, the connection is really
                    // closed and the pin cleared, so a later begin starts clean.
                    ReceivedTimeOut(m_DatabaseConnectionForTransaction);
                    m_DatabaseConnectionForTransaction = null;
                    return TorvoLinReturnCode.General.Default.TIMEOUT;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                    if (e is SqlException)
                    {
                        if (((SqlException)e).Class == 16 && ((SqlException)e).Number == 1222)
                        {
                            ReceivedTimeOut(m_DatabaseConnectionForTransaction);
                            m_DatabaseConnectionForTransaction = null;
                            rCode = TorvoLinReturnCode.General.Default.TIMEOUT;
                        }
                    }
                    CLog.Log.AddException(m_ExternLogType, e);
                }
            }
            finally
            {
                // A pinned connection keeps its sqlTransaction, so CloseUnusedConnectionInPool
                // leaves it in use. A failed begin without a transaction gets released here.
                if (m_DatabaseConnectionForTransaction != null)
                    m_DatabaseConnectionForTransaction.canBeClose = true;
                CloseUnusedConnectionInPool();
            }
            return rCode;
        }
        private TorvoLinCode PrivateCommitTransaction()
        {
            TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            try
            {

                // Commit, then reset the session to read uncommitted on that same connection. The
                // isolation level chosen at begin would otherwise remain on the pooled connection
                // for its next user.
                if (m_DatabaseConnectionForTransaction != null)
                {
                    if (m_DatabaseConnectionForTransaction.sqlTransaction != null)
                    {
                        m_TransactionIsolationLevel = IsolationLevel.Unspecified;
                        // The level is cleared before committing, so AddNoLock stops wrapping as
                        // soon as the transaction ends.
                        m_DatabaseConnectionForTransaction.sqlTransaction.Commit();

                        // This command runs outside any transaction, on the connection that has
                        // just committed.
                        SqlCommand sqlCommand = m_DatabaseConnectionForTransaction.sqlConnection.CreateCommand();
                        sqlCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                        sqlCommand.CommandText = "set transaction isolation level read uncommitted;";
                        sqlCommand.CommandType = CommandType.Text;
                        sqlCommand.ExecuteNonQuery();
                        sqlCommand.Dispose();
                        sqlCommand = null;
                        m_DatabaseConnectionForTransaction.sqlTransaction = null;
                    }
                    else
                    {
                        CLog.Log.AddCritical(s_LogApplication, "Transaction is null while CommitTransaction");
                    }
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                }

            }
            catch (Exception e)
            {
                // Every failure except a timeout ends with the connection really closed, the pin
                // cleared and the exception rethrown.
                if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    CLog.Log.AddCritical(s_LogApplication, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + m_DatabaseConnectionForTransaction.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                }
                else if (e.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(m_DatabaseConnectionForTransaction);
                    return TorvoLinReturnCode.General.Default.TIMEOUT;
                }

                // The connection is really closed, so a half-finished commit cannot be reused.
                ForceRealCloseOneConnectionInPool(ref m_DatabaseConnectionForTransaction);
                m_DatabaseConnectionForTransaction = null;
                rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                if (e is SqlException)
                {
                    if (((SqlException)e).Class == 16 && ((SqlException)e).Number == 1222)
                    {
                        ReceivedTimeOut(m_DatabaseConnectionForTransaction);
                        rCode = TorvoLinReturnCode.General.Default.TIMEOUT;
                    }
                }
                CLog.Log.AddException(m_ExternLogType, e);
                throw e;
            }
            finally
            {
                // Runs even after the early timeout return. On success it rolls back nothing and
                // marks the connection free, since its sqlTransaction is already null. The pin is
                // then cleared.
                CloseOneConnectionInPool(ref m_DatabaseConnectionForTransaction);
                m_DatabaseConnectionForTransaction = null;
                CloseUnusedConnectionInPool();
            }
            return rCode;
        }

        /// <summary>
        /// Mirrors PrivateCommitTransaction, calling Rollback instead, but on failure it returns
        /// NOT_OK rather than rethrowing. The session is reset to read uncommitted in the same way.
        /// </summary>
        private TorvoLinCode PrivateRollBackTransaction()
        {
            TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            try
            {

                if (m_DatabaseConnectionForTransaction != null)
                {
                    // Without a tracked transaction, only a critical log is written, and the
                    // finally block still releases the pinned connection.
                    if (m_DatabaseConnectionForTransaction.sqlTransaction != null)
                    {
                        m_TransactionIsolationLevel = IsolationLevel.Unspecified;
                        m_DatabaseConnectionForTransaction.sqlTransaction.Rollback();
                        SqlCommand sqlCommand = m_DatabaseConnectionForTransaction.sqlConnection.CreateCommand();
                        sqlCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                        sqlCommand.CommandText = "set transaction isolation level read uncommitted;";
                        sqlCommand.CommandType = CommandType.Text;
                        sqlCommand.ExecuteNonQuery();
                        sqlCommand.Dispose();
                        sqlCommand = null;
                        m_DatabaseConnectionForTransaction.sqlTransaction = null;
                    }
                    else
                    {
                        CLog.Log.AddCritical(s_LogApplication, "Transaction is null while RollBackTransaction");
                    }
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                }
            }
            catch (Exception e)
            {
                if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    CLog.Log.AddCritical(s_LogApplication, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + m_DatabaseConnectionForTransaction.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                }
                else if (e.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(m_DatabaseConnectionForTransaction);
                    return TorvoLinReturnCode.General.Default.TIMEOUT;
                }

                // A failed rollback really closes the connection.
                ForceRealCloseOneConnectionInPool(ref m_DatabaseConnectionForTransaction);
                rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                if (e is SqlException)
                {
                    if (((SqlException)e).Class == 16 && ((SqlException)e).Number == 1222)
                    {
                        ReceivedTimeOut(m_DatabaseConnectionForTransaction);
                        rCode = TorvoLinReturnCode.General.Default.TIMEOUT;
                    }
                }
                CLog.Log.AddException(m_ExternLogType, e);
            }
            finally
            {
                // The pin is always cleared, so IsTransactionOpened is false after any rollback
                // attempt.
                CloseOneConnectionInPool(ref m_DatabaseConnectionForTransaction);
                m_DatabaseConnectionForTransaction = null;
                CloseUnusedConnectionInPool();
            }
            return rCode;
        }
        //Private function
        private TorvoLinCode OpenSQL(out int intNumberOfRow, ref SqlDataReader refDataReader, bool noLock, string strSQL, params object[] objParameters)
        {
            // Gets a connection, rewrites literals to Unicode, optionally wraps the text in the
            // isolation wrapper, binds the positional parameters, records the query for monitoring
            // and opens a reader. The reader is stored on the connection, which therefore stays in
            // use until the caller closes it.
            int i;
            string Query = "";
            SqlCommand sqlCommand;
            TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            intNumberOfRow = -1;
            DatabaseConnection databaseConnection = null;
            //Reproduit de maniere normalisé l'erreur rencontré
            string strSQLInitital;
            strSQLInitital = strSQL;
            try
            {
                if (GiveConnectionFromPool(ref databaseConnection))
                {
                    // Adds the N prefix to each quoted literal in the text. The caller's original
                    // text is kept in strSQLInitital for retries.
                    AddUnicodeTag(ref strSQL);
                    sqlCommand = databaseConnection.sqlConnection.CreateCommand();
                    sqlCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    // AddNoLock only changes the text when a transaction is pinned.
                    if (noLock)
                        sqlCommand.CommandText = AddNoLock(strSQL);
                    else
                        sqlCommand.CommandText = strSQL;
                    sqlCommand.CommandType = CommandType.Text;
                    // With a transaction pinned, GiveConnectionFromPool returned that same
                    // connection, so the command joins the transaction on the connection that owns
                    // it.
                    if (m_DatabaseConnectionForTransaction != null)
                        sqlCommand.Transaction = m_DatabaseConnectionForTransaction.sqlTransaction;
                    Query = sqlCommand.CommandText;
                    // Argument i is bound as @(i+1): the first argument becomes @1. Null arguments
                    // are bound as DBNull.
                    for (i = 0; i < objParameters.Length; i++)
                    {
                        if (objParameters[i] != null)
                        {
                            // Unsigned values are cast to their signed type of the same size, in
                            // the default unchecked context. For example, 4294967295u becomes -1,
                            // and ushort 65535 becomes -1. The caller's params array is changed in
                            // place.
                            if (objParameters[i].GetType() == typeof(uint))
                            {
                                objParameters[i] = (int)((uint)objParameters[i]);
                            }
                            if (objParameters[i].GetType() == typeof(ushort))
                            {
                                objParameters[i] = (short)((ushort)objParameters[i]);
                            }
                            // AddWithValue infers the SQL type from the runtime type of the value.
                            sqlCommand.Parameters.AddWithValue("@" + (i + 1).ToString(), objParameters[i]);
                            Query = Query + " - " + objParameters[i].ToString();
                        }
                        else
                        {
                            sqlCommand.Parameters.AddWithValue("@" + (i + 1).ToString(), DBNull.Value);
                            Query += " - NULL";
                        }
                    }

                    // The log text appends each value with " - ", for example "SELECT ... - 5 -
                    // NULL".
                    m_LastQuery = Query;
                    try
                    {
                        s_LatestQueries.Add(new LatestQuery(Query, CUtil.GetStackTrace()));
                        // Keeps the monitoring list between 151 and 200 entries by removing the
                        // oldest 50 once it passes 200.
                        if (s_LatestQueries.Count > 200)
                        {
                            s_LatestQueries.RemoveRange(0, 50);
                        }
                    }
                    catch (Exception e) { CLog.Log.AddException(m_ExternLogType, e); }

                    // Stamped before execution, so the watchdog's 90 seconds include the time the
                    // reader takes to open.
                    databaseConnection.dataReaderBeginTime = DateTime.Now;
                    refDataReader = sqlCommand.ExecuteReader();
                    // Stored so that CloseUnusedConnectionInPool sees the open reader and does not
                    // return the connection to the pool.
                    databaseConnection.sqlDataReader = refDataReader;
                    sqlCommand.Dispose();
                    sqlCommand = null;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                }
            }
            catch (Exception E)
            {
                // Retries with the text as the caller gave it, on a new connection, after really
                // closing the one that still held a reader.
                if (E.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    CLog.Log.AddCritical(s_LogApplication, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + databaseConnection.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref databaseConnection);
                    return OpenSQL(out intNumberOfRow, ref refDataReader, noLock, strSQLInitital, objParameters);
                }
                else if (E.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(databaseConnection);
                    return TorvoLinReturnCode.General.Default.TIMEOUT;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                    if (E is SqlException)
                    {
                        if (((SqlException)E).Class == 16 && ((SqlException)E).Number == 1222)
                        {
                            ReceivedTimeOut(databaseConnection);
                            rCode = TorvoLinReturnCode.General.Default.TIMEOUT;
                        }
                    }
                    CLog.Log.AddException(m_ExternLogType, E, "Command :" + Query + " \r\nTrace : " + Environment.StackTrace);
                }
            }
            finally
            {
                // Marks the connection closeable whether the call succeeded or failed. The next
                // line then frees it, unless a reader is still open.
                if (databaseConnection != null)
                    databaseConnection.canBeClose = true;
                CloseUnusedConnectionInPool();
            }
            // Set on every path that reaches the end, including failures.
            m_LastSelectQuery = Query;
            return rCode;
        }
        /// <summary>
        /// The scalar variant of OpenSQL. ExecuteScalar returns the first column of the first row,
        /// and no reader stays open, so the connection is freed as soon as the call ends.
        /// </summary>
        private TorvoLinCode ScalarSQL(out int intNumberOfRow, ref object refResult, bool noLock, string strSQL, params object[] objParameters)
        {
            int i;
            string Query = "";
            SqlCommand sqlCommand;
            TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            intNumberOfRow = -1;
            DatabaseConnection databaseConnection = null;
            //Reproduit de maniere normalisé l'erreur rencontré
            string strSQLInitital;
            strSQLInitital = strSQL;
            try
            {
                if (GiveConnectionFromPool(ref databaseConnection))
                {
                    AddUnicodeTag(ref strSQL);
                    sqlCommand = databaseConnection.sqlConnection.CreateCommand();
                    sqlCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    if (noLock)
                        sqlCommand.CommandText = AddNoLock(strSQL);
                    else
                        sqlCommand.CommandText = strSQL;
                    sqlCommand.CommandType = CommandType.Text;
                    if (m_DatabaseConnectionForTransaction != null)
                        sqlCommand.Transaction = m_DatabaseConnectionForTransaction.sqlTransaction;
                    Query = sqlCommand.CommandText;
                    for (i = 0; i < objParameters.Length; i++)
                    {
                        if (objParameters[i] != null)
                        {
                            if (objParameters[i].GetType() == typeof(uint))
                            {
                                objParameters[i] = (int)((uint)objParameters[i]);
                            }
                            if (objParameters[i].GetType() == typeof(ushort))
                            {
                                objParameters[i] = (short)((ushort)objParameters[i]);
                            }
                            sqlCommand.Parameters.AddWithValue("@" + (i + 1).ToString(), objParameters[i]);
                            Query = Query + " - " + objParameters[i].ToString();
                        }
                        else
                        {
                            sqlCommand.Parameters.AddWithValue("@" + (i + 1).ToString(), DBNull.Value);
                            Query += " - NULL";
                        }
                    }

                    m_LastQuery = Query;
                    try
                    {
                        s_LatestQueries.Add(new LatestQuery(Query, CUtil.GetStackTrace()));
                        if (s_LatestQueries.Count > 200)
                        {
                            s_LatestQueries.RemoveRange(0, 50);
                        }
                    }
                    catch (Exception e) { CLog.Log.AddException(m_ExternLogType, e); }

                    // Returns null when the query yields no rows.
                    refResult = sqlCommand.ExecuteScalar();
                    sqlCommand.Dispose();
                    sqlCommand = null;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                }
            }
            catch (Exception E)
            {
                // On a stale reader, the same retry and timeout handling as OpenSQL applies.
                if (E.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    CLog.Log.AddCritical(s_LogApplication, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + databaseConnection.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref databaseConnection);
                    return ScalarSQL(out intNumberOfRow, ref refResult, noLock, strSQLInitital, objParameters);
                }
                else if (E.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(databaseConnection);
                    return TorvoLinReturnCode.General.Default.TIMEOUT;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                    if (E is SqlException)
                    {
                        if (((SqlException)E).Class == 16 && ((SqlException)E).Number == 1222)
                        {
                            ReceivedTimeOut(databaseConnection);
                            rCode = TorvoLinReturnCode.General.Default.TIMEOUT;
                        }
                    }
                    CLog.Log.AddException(m_ExternLogType, E, "Command :" + Query + " \r\nTrace : " + Environment.StackTrace);
                }
            }
            finally
            {
                if (databaseConnection != null)
                    databaseConnection.canBeClose = true;
                CloseUnusedConnectionInPool();
            }
            return rCode;
        }
        /// <summary>
        /// The fill variant of OpenSQL. The adapter reads every row into refDataTable, and no
        /// reader stays open afterwards.
        /// </summary>
        private TorvoLinCode FillSQL(out int intNumberOfRow, ref DataTable refDataTable, string strSQL, params object[] objParameters)
        {
            int i;
            string Query = "";
            SqlCommand sqlCommand;
            TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            intNumberOfRow = -1;
            DatabaseConnection databaseConnection = null;
            //Reproduit de maniere normalisé l'erreur rencontré
            string strSQLInitital;
            strSQLInitital = strSQL;
            try
            {
                if (GiveConnectionFromPool(ref databaseConnection))
                {
                    sqlCommand = databaseConnection.sqlConnection.CreateCommand();
                    sqlCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    AddUnicodeTag(ref strSQL);
                    // Unlike OpenSQL and ScalarSQL, a fill always goes through AddNoLock.
                    sqlCommand.CommandText = AddNoLock(strSQL);
                    sqlCommand.CommandType = CommandType.Text;
                    if (m_DatabaseConnectionForTransaction != null)
                        sqlCommand.Transaction = m_DatabaseConnectionForTransaction.sqlTransaction;
                    Query = sqlCommand.CommandText;
                    for (i = 0; i < objParameters.Length; i++)
                    {
                        if (objParameters[i] != null)
                        {
                            if (objParameters[i].GetType() == typeof(uint))
                            {
                                objParameters[i] = (int)((uint)objParameters[i]);
                            }
                            if (objParameters[i].GetType() == typeof(ushort))
                            {
                                objParameters[i] = (short)((ushort)objParameters[i]);
                            }
                            sqlCommand.Parameters.AddWithValue("@" + (i + 1).ToString(), objParameters[i]);
                            Query = Query + " - " + objParameters[i].ToString();
                        }
                        else
                        {
                            sqlCommand.Parameters.AddWithValue("@" + (i + 1).ToString(), DBNull.Value);
                            Query += " - NULL";
                        }
                    }

                    m_LastQuery = Query;
                    try
                    {
                        s_LatestQueries.Add(new LatestQuery(Query, CUtil.GetStackTrace()));
                        if (s_LatestQueries.Count > 200)
                        {
                            s_LatestQueries.RemoveRange(0, 50);
                        }
                    }
                    catch (Exception e) { CLog.Log.AddException(m_ExternLogType, e); }
                    // The adapter uses the connection that is already open, together with any
                    // transaction attached to the command.
                    SqlDataAdapter sqlAdapter = new SqlDataAdapter(sqlCommand);
                    sqlAdapter.Fill(refDataTable);
                    sqlAdapter.Dispose();
                    sqlCommand.Dispose();
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                }
            }
            catch (Exception E)
            {
                if (E.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    CLog.Log.AddCritical(s_LogApplication, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + databaseConnection.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref databaseConnection);
                    return FillSQL(out intNumberOfRow, ref refDataTable, strSQLInitital, objParameters);
                }
                else if (E.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(databaseConnection);
                    return TorvoLinReturnCode.General.Default.TIMEOUT;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                    if (E is SqlException)
                    {
                        if (((SqlException)E).Class == 16 && ((SqlException)E).Number == 1222)
                        {
                            ReceivedTimeOut(databaseConnection);
                            rCode = TorvoLinReturnCode.General.Default.TIMEOUT;
                        }
                    }
                    CLog.Log.AddException(m_ExternLogType, E, "Command :" + Query + " \r\nTrace : " + Environment.StackTrace);
                }
            }
            finally
            {
                if (databaseConnection != null)
                    databaseConnection.canBeClose = true;
                CloseUnusedConnectionInPool();
            }
            
            return rCode;
        }
        /// <summary>
        /// Runs the insert, followed by a statement that reads the new identity, in one batch.
        /// Deadlocks are retried, the identity is read from the first value returned, and
        /// duplicate-key errors are mapped to their own return codes.
        /// </summary>
        private TorvoLinCode InsertSQL(out int intIdentity, string strSQL, params object[] objParameters)
        {
            int i;
            SqlCommand sqlCommand;
            SqlDataReader dr = null;
            string _strSql;
            TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            intIdentity = -1;
            string Query = "";
            DatabaseConnection databaseConnection = null;
            //Reproduit de maniere normalisé l'erreur rencontré
            string strSQLInitital;
            strSQLInitital = strSQL;
            try
            {
                if (GiveConnectionFromPool(ref databaseConnection))
                {
                    sqlCommand = databaseConnection.sqlConnection.CreateCommand();
                    sqlCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    // The server version string decides which identity function is appended.
                    _strSql = databaseConnection.sqlConnection.ServerVersion;
                    AddUnicodeTag(ref strSQL);
                    // When the version string starts with "07", @@IDENTITY is used; otherwise
                    // SCOPE_IDENTITY() is used.
                    if (_strSql.Substring(0, 2).ToString() == "07")
                        sqlCommand.CommandText = strSQL + "; SELECT @@IDENTITY;";
                    else
                        sqlCommand.CommandText = strSQL + "; SELECT SCOPE_IDENTITY();";
                    if (m_DatabaseConnectionForTransaction != null)
                        sqlCommand.Transaction = m_DatabaseConnectionForTransaction.sqlTransaction;
                    Query = sqlCommand.CommandText;
                    sqlCommand.CommandType = CommandType.Text;
                    for (i = 0; i < objParameters.Length; i++)
                    {
                        if (objParameters[i] != null)
                        {
                            if (objParameters[i].GetType() == typeof(uint))
                            {
                                objParameters[i] = (int)((uint)objParameters[i]);
                            }
                            if (objParameters[i].GetType() == typeof(ushort))
                            {
                                objParameters[i] = (short)((ushort)objParameters[i]);
                            }
                            sqlCommand.Parameters.AddWithValue("@" + (i + 1).ToString(), objParameters[i]);
                            Query = Query + " - " + objParameters[i].ToString();
                        }
                        else
                        {
                            sqlCommand.Parameters.AddWithValue("@" + (i + 1).ToString(), DBNull.Value);
                            Query += " - NULL";
                        }
                    }
                    m_LastQuery = Query;
                    try
                    {
                        s_LatestQueries.Add(new LatestQuery(Query, CUtil.GetStackTrace()));
                        if (s_LatestQueries.Count > 200)
                        {
                            s_LatestQueries.RemoveRange(0, 50);
                        }
                    }
                    catch (Exception e) { CLog.Log.AddException(m_ExternLogType, e); }

                    // A deadlock victim is retried up to 4 more times, 2 seconds apart, so there
                    // are at most 5 attempts and 8 seconds of waiting. Any other error is rethrown
                    // to the outer handler.
                    bool retry;
                    int nbRetryDeadLock = 4;
                    do
                    {
                        try
                        {
                            retry = false;
                            dr = sqlCommand.ExecuteReader();
                        }
                        catch (SqlException e)
                        {
                            // If is deadlock, retry 4 times
                            if (e.Class == 13 && e.Number == 1205 && nbRetryDeadLock > 0)
                            {
                                CLog.Log.AddError(m_ExternLogType, "Exception " + e.Message + " --- Retry left = " + nbRetryDeadLock + " --- Stack : " + e.StackTrace);
                                nbRetryDeadLock--;
                                retry = true;
                                System.Threading.Thread.Sleep(2000);
                            }
                            else
                                throw e;
                        }
                    } while (retry);
                    try
                    {
                        // The identity comes back as a decimal and is cast to int. NULL, for
                        // example for a table without an identity column, or any read error,
                        // leaves -1.
                        if (dr != null && dr.Read() && dr.GetValue(0) != DBNull.Value)
                        {
                            intIdentity = (int)dr.GetSqlDecimal(0);
                        }
                    }
                    catch { }
                    // Closing the reader lets the finally block return the connection to the pool.
                    dr.Close();
                    sqlCommand.Dispose();
                    sqlCommand = null;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                }
            }
            catch (SqlException E)
            {
                // Error 2601 gives DUPLICATE_UNIQUE_INDEX and error 2627 gives DUPLICATE_KEY; both
                // are returned without being logged. Other numbers are logged and give NOT_OK.
                switch (E.Number)
                {
                    case 2601://ERROR_SQL_DUPLICATE_UNIQUE_INDEX = 2601;
                        rCode = TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX;
                        break;
                    case 2627://ERROR_SQL_DUPLICATE_KEY = 2627;
                        rCode = TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY;
                        break;
                    default:
                        rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                        CLog.Log.AddException(m_ExternLogType, E, "Command :" + Query + " \r\nTrace : " + Environment.StackTrace);
                        break;
                }
                // The message checks run after the switch, so in these cases the default branch
                // has already logged the error.
                if (E.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    CLog.Log.AddCritical(s_LogApplication, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + databaseConnection.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref databaseConnection);
                    return InsertSQL(out intIdentity, strSQLInitital, objParameters);
                }
                else if (E.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(databaseConnection);
                    return TorvoLinReturnCode.General.Default.TIMEOUT;
                }
                else
                {
                    if (E != null)
                    {
                        if (E.Class == 16 && E.Number == 1222)
                        {
                            ReceivedTimeOut(databaseConnection);
                            rCode = TorvoLinReturnCode.General.Default.TIMEOUT;
                        }
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_ExternLogType, E, "Command :" + Query + " \r\nTrace : " + Environment.StackTrace);
                rCode = TorvoLinReturnCode.General.Default.NOT_OK;
            }
            finally
            {
                if (databaseConnection != null)
                    databaseConnection.canBeClose = true;
                CloseUnusedConnectionInPool();
            }
            return rCode;
        }
        /// <summary>
        /// Executes a statement and returns the number of affected rows. Deadlocks are retried up
        /// to 4 times, 2 seconds apart, as in InsertSQL.
        /// </summary>
        private TorvoLinCode UpdateSQL(out int intNumberOfRowAffected, string strSQL, params object[] objParameters)
        {
            int i;
            SqlCommand sqlCommand;
            TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            intNumberOfRowAffected = -1;
            string Query = "";
            DatabaseConnection databaseConnection = null;
            //Reproduit de maniere normalisé l'erreur rencontré
            string strSQLInitital;
            strSQLInitital = strSQL;
            try
            {
                if (GiveConnectionFromPool(ref databaseConnection))
                {
                    AddUnicodeTag(ref strSQL);
                    sqlCommand = databaseConnection.sqlConnection.CreateCommand();
                    sqlCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    sqlCommand.CommandText = strSQL;
                    if (m_DatabaseConnectionForTransaction != null)
                        sqlCommand.Transaction = m_DatabaseConnectionForTransaction.sqlTransaction;
                    Query = sqlCommand.CommandText;
                    sqlCommand.CommandType = CommandType.Text;
                    for (i = 0; i < objParameters.Length; i++)
                    {
                        if (objParameters[i] != null)
                        {
                            // These branches are chained with else, and ulong is also mapped to
                            // long, unlike the other query methods.
                            if (objParameters[i].GetType() == typeof(uint))
                            {
                                objParameters[i] = (int)((uint)objParameters[i]);
                            }
                            else if (objParameters[i].GetType() == typeof(ushort))
                            {
                                objParameters[i] = (short)((ushort)objParameters[i]);
                            }
                            else if (objParameters[i].GetType() == typeof(ulong))
                            {
                                objParameters[i] = (long)((ulong)objParameters[i]);
                            }
                            sqlCommand.Parameters.AddWithValue("@" + (i + 1).ToString(), objParameters[i]);
                            Query = Query + " - " + objParameters[i].ToString();
                        }
                        else
                        {
                            sqlCommand.Parameters.AddWithValue("@" + (i + 1).ToString(), DBNull.Value);
                            Query += " - NULL";
                        }
                    }

                    m_LastQuery = Query;
                    try
                    {
                        s_LatestQueries.Add(new LatestQuery(Query, CUtil.GetStackTrace()));
                        if (s_LatestQueries.Count > 200)
                        {
                            s_LatestQueries.RemoveRange(0, 50);
                        }
                    }
                    catch (Exception e) { CLog.Log.AddException(m_ExternLogType, e); }
                    // Only a deadlock victim is retried; any other error propagates to the outer
                    // handler.
                    bool retry;
                    int nbRetryDeadLock = 4;
                    do
                    {
                        try
                        {
                            retry = false;
                            intNumberOfRowAffected = sqlCommand.ExecuteNonQuery();
                        }
                        catch (SqlException e)
                        {
                            // If is deadlock, retry 4 times
                            if (e.Class == 13 && e.Number == 1205 && nbRetryDeadLock > 0)
                            {
                                CLog.Log.AddError(m_ExternLogType, "Exception " + e.Message + " --- Retry left = " + nbRetryDeadLock + " --- Stack : " + e.StackTrace);
                                nbRetryDeadLock--;
                                retry = true;
                                System.Threading.Thread.Sleep(2000);
                            }
                            else
                                throw e;
                        }
                    } while (retry);
                    sqlCommand.Dispose();
                    sqlCommand = null;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                }
            }
            catch (Exception E)
            {
                if (E.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    CLog.Log.AddCritical(s_LogApplication, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + databaseConnection.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref databaseConnection);
                    return UpdateSQL(out intNumberOfRowAffected, strSQLInitital, objParameters);
                }
                else if (E.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(databaseConnection);
                    return TorvoLinReturnCode.General.Default.TIMEOUT;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                    if (E is SqlException)
                    {
                        if (((SqlException)E).Class == 16 && ((SqlException)E).Number == 1222)
                        {
                            ReceivedTimeOut(databaseConnection);
                            rCode = TorvoLinReturnCode.General.Default.TIMEOUT;
                        }
                    }
                    CLog.Log.AddException(m_ExternLogType, E, "Command :" + Query + " \r\nTrace : " + Environment.StackTrace);
                }
            }
            finally
            {
                if (databaseConnection != null)
                    databaseConnection.canBeClose = true;
                CloseUnusedConnectionInPool();
            }
            return rCode;
        }
        /// <summary>
        /// Same flow as UpdateSQL, but without the deadlock retry, and only uint and ushort are
        /// remapped.
        /// </summary>
        private TorvoLinCode DeleteSQL(out int intNumberOfRowAffected, string strSQL, params object[] objParameters)
        {
            int i;
            SqlCommand sqlCommand;
            TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            intNumberOfRowAffected = -1;
            string Query = "";
            DatabaseConnection databaseConnection = null;
            //Reproduit de maniere normalisé l'erreur rencontré
            string strSQLInitital;
            strSQLInitital = strSQL;
            try
            {
                if (GiveConnectionFromPool(ref databaseConnection))
                {
                    sqlCommand = databaseConnection.sqlConnection.CreateCommand();
                    sqlCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    AddUnicodeTag(ref strSQL);
                    sqlCommand.CommandText = strSQL;
                    if (m_DatabaseConnectionForTransaction != null)
                        sqlCommand.Transaction = m_DatabaseConnectionForTransaction.sqlTransaction;
                    Query = sqlCommand.CommandText;
                    sqlCommand.CommandType = CommandType.Text;
                    for (i = 0; i < objParameters.Length; i++)
                    {
                        if (objParameters[i] != null)
                        {
                            if (objParameters[i].GetType() == typeof(uint))
                            {
                                objParameters[i] = (int)((uint)objParameters[i]);
                            }
                            if (objParameters[i].GetType() == typeof(ushort))
                            {
                                objParameters[i] = (short)((ushort)objParameters[i]);
                            }
                            sqlCommand.Parameters.AddWithValue("@" + (i + 1).ToString(), objParameters[i]);
                            Query = Query + " - " + objParameters[i].ToString();
                        }
                        else
                        {
                            sqlCommand.Parameters.AddWithValue("@" + (i + 1).ToString(), DBNull.Value);
                            Query += " - NULL";
                        }
                    }

                    m_LastQuery = Query;
                    try
                    {
                        s_LatestQueries.Add(new LatestQuery(Query, CUtil.GetStackTrace()));
                        if (s_LatestQueries.Count > 200)
                        {
                            s_LatestQueries.RemoveRange(0, 50);
                        }
                    }
                    catch (Exception e) { CLog.Log.AddException(m_ExternLogType, e); }

                    // Returns the number of rows affected by the whole batch.
                    intNumberOfRowAffected = sqlCommand.ExecuteNonQuery();
                    sqlCommand.Dispose();
                    sqlCommand = null;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                }
            }
            catch (Exception E)
            {
                if (E.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    CLog.Log.AddCritical(s_LogApplication, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + databaseConnection.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref databaseConnection);
                    return DeleteSQL(out intNumberOfRowAffected, strSQLInitital, objParameters);
                }
                else if (E.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(databaseConnection);
                    return TorvoLinReturnCode.General.Default.TIMEOUT;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                    if (E is SqlException)
                    {
                        if (((SqlException)E).Class == 16 && ((SqlException)E).Number == 1222)
                        {
                            ReceivedTimeOut(databaseConnection);
                            rCode = TorvoLinReturnCode.General.Default.TIMEOUT;
                        }
                    }
                    CLog.Log.AddException(m_ExternLogType, E, "Command :" + Query + " \r\nTrace : " + Environment.StackTrace);
                }
            }
            finally
            {
                if (databaseConnection != null)
                    databaseConnection.canBeClose = true;
                CloseUnusedConnectionInPool();
            }
            return rCode;
        }
        //Fonction Prive
        private TorvoLinCode OpenProcedure(out int intNumberOfRow, ref SqlDataReader refDataReader, string strProcedureName, params ParameterData[] ObjParameters)
        {
            int i;
            string Query = "";
            SqlCommand sqlCommand;
            TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            intNumberOfRow = -1;
            DatabaseConnection databaseConnection = null;

            try
            {
                // Binds typed, named parameters for a stored procedure, opens a reader on it and
                // copies the parameter values back into the caller's ParameterData.
                if (GiveConnectionFromPool(ref databaseConnection))
                {
                    sqlCommand = databaseConnection.sqlConnection.CreateCommand();
                    sqlCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    sqlCommand.CommandText = strProcedureName;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    if (m_DatabaseConnectionForTransaction != null)
                        sqlCommand.Transaction = m_DatabaseConnectionForTransaction.sqlTransaction;
                    Query = sqlCommand.CommandText;
                    for (i = 0; i < ObjParameters.Length; i++)
                    {
                        // A Size of 0 leaves the size to the type; any other value sets it
                        // explicitly.
                        if (ObjParameters[i].Size == 0)
                            sqlCommand.Parameters.Add(ObjParameters[i].Name, ObjParameters[i].SqlDbType);
                        else
                            sqlCommand.Parameters.Add(ObjParameters[i].Name, ObjParameters[i].SqlDbType, ObjParameters[i].Size);
                        // A null Value leaves the parameter unset, as output-only parameters need.
                        sqlCommand.Parameters[ObjParameters[i].Name].Direction = ObjParameters[i].Direction;
                        if (ObjParameters[i].Value != null)
                            sqlCommand.Parameters[ObjParameters[i].Name].Value = ObjParameters[i].Value;
                    }
                    // Procedure errors are caught here and give ERROR_INSIDE_PROCEDURE, and the
                    // values are still copied back below.
                    try
                    {
                        refDataReader = sqlCommand.ExecuteReader();
                        databaseConnection.dataReaderBeginTime = DateTime.Now;
                        databaseConnection.sqlDataReader = refDataReader;
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_ExternLogType, e);
                        rCode = TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSIDE_PROCEDURE;
                    }
                    // Copies each parameter's current value back by name, including output and
                    // return values.
                    for (i = 0; i < ObjParameters.Length; i++)
                    {
                        ObjParameters[i].Value = sqlCommand.Parameters[ObjParameters[i].Name].Value;
                    }
                    sqlCommand.Dispose();
                    sqlCommand = null;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                }
            }
            catch (Exception E)
            {
                if (E.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    CLog.Log.AddCritical(s_LogApplication, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + databaseConnection.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref databaseConnection);
                    return OpenProcedure(out intNumberOfRow, ref refDataReader, strProcedureName, ObjParameters);
                }
                else if (E.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(databaseConnection);
                    return TorvoLinReturnCode.General.Default.TIMEOUT;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                    if (E is SqlException)
                    {
                        if (((SqlException)E).Class == 16 && ((SqlException)E).Number == 1222)
                        {
                            ReceivedTimeOut(databaseConnection);
                            rCode = TorvoLinReturnCode.General.Default.TIMEOUT;
                        }
                    }
                    CLog.Log.AddException(m_ExternLogType, E, "Command :" + Query + " \r\nTrace : " + Environment.StackTrace);
                }
            }
            finally
            {
                if (databaseConnection != null)
                    databaseConnection.canBeClose = true;
                CloseUnusedConnectionInPool();
            }
            return rCode;
        }
        /// <summary>
        /// Runs a stored procedure without a reader. A deadlock victim is retried up to 4 more
        /// times, 2 seconds apart. Other execution errors are logged and give
        /// ERROR_INSIDE_PROCEDURE, without throwing.
        /// </summary>
        private TorvoLinCode PrivateExecuteProcedure(out int intNumberOfRowAffected, string strProcedureName, params ParameterData[] ObjParameters)
        {
            int i;
            SqlCommand sqlCommand;
            string Query = "";
            TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            intNumberOfRowAffected = -1;
            DatabaseConnection databaseConnection = null;
            try
            {
                if (GiveConnectionFromPool(ref databaseConnection))
                {
                    sqlCommand = databaseConnection.sqlConnection.CreateCommand();
                    sqlCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    sqlCommand.CommandText = strProcedureName;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    if (m_DatabaseConnectionForTransaction != null)
                        sqlCommand.Transaction = m_DatabaseConnectionForTransaction.sqlTransaction;
                    Query = sqlCommand.CommandText;
                    for (i = 0; i < ObjParameters.Length; i++)
                    {
                        if (ObjParameters[i].Size == 0)
                            sqlCommand.Parameters.Add(ObjParameters[i].Name, ObjParameters[i].SqlDbType);
                        else
                            sqlCommand.Parameters.Add(ObjParameters[i].Name, ObjParameters[i].SqlDbType, ObjParameters[i].Size);
                        sqlCommand.Parameters[ObjParameters[i].Name].Direction = ObjParameters[i].Direction;
                        if (ObjParameters[i].Value != null)
                            sqlCommand.Parameters[ObjParameters[i].Name].Value = ObjParameters[i].Value;
                    }
                    // The retry loop catches every exception type. Only a SqlException of class 13
                    // with number 1205 is retried.
                    bool retry = false;
                    int nbRetryDeadLock = 4;
                    do
                    {
                        try
                        {
                            retry = false;
                            intNumberOfRowAffected = sqlCommand.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                            // Matches the same deadlock test used in InsertSQL and UpdateSQL.
                            if (e is SqlException && ((SqlException)e).Class == 13 && ((SqlException)e).Number == 1205 && nbRetryDeadLock > 0)
                            {
                                CLog.Log.AddError(m_ExternLogType, "Exception " + e.Message + " --- Retry left = " + nbRetryDeadLock + " --- Stack : " + e.StackTrace);
                                nbRetryDeadLock--;
                                retry = true;
                                System.Threading.Thread.Sleep(2000);
                            }
                            else
                            {
                                CLog.Log.AddException(m_ExternLogType, e, "Command :" + Query + " \r\nTrace : " + Environment.StackTrace);
                                rCode = TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSIDE_PROCEDURE;
                            }
                        }
                    } while (retry);
                    // Values are copied back even after a failure, so output parameters may keep
                    // what they were before.
                    for (i = 0; i < ObjParameters.Length; i++)
                    {
                        ObjParameters[i].Value = sqlCommand.Parameters[ObjParameters[i].Name].Value;
                    }
                    sqlCommand.Dispose();
                    sqlCommand = null;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                }
            }
            catch (Exception E)
            {
                // The retry goes through the public ExecuteProcedure, which checks Status again.
                if (E.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    CLog.Log.AddCritical(s_LogApplication, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + databaseConnection.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref databaseConnection);
                    return ExecuteProcedure(out intNumberOfRowAffected, strProcedureName, ObjParameters);
                }
                else if (E.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(databaseConnection);
                    return TorvoLinReturnCode.General.Default.TIMEOUT;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                    if (E is SqlException)
                    {
                        if (((SqlException)E).Class == 16 && ((SqlException)E).Number == 1222)
                        {
                            ReceivedTimeOut(databaseConnection);
                            rCode = TorvoLinReturnCode.General.Default.TIMEOUT;
                        }
                    }
                    CLog.Log.AddException(m_ExternLogType, E, "Command :" + Query + " \r\nTrace : " + Environment.StackTrace);
                }
            }
            finally
            {
                if (databaseConnection != null)
                    databaseConnection.canBeClose = true;
                CloseUnusedConnectionInPool();
            }
            return rCode;
        }
        #endregion

        #region Parametres SQL
        /// <summary>
        /// Reads one value through TorbetorSp_GetParameter, using a varchar(50) input key, a
        /// varchar(50) output value and an int return value. Returns 0 on success and -1 on
        /// failure. strValue is "" both on failure and when the stored value is NULL.
        /// </summary>
        public int GetParameter(string strKey, out string strValue)
        {
            strValue = "";
            try
            {
                bool boolError = false;
                TorvoLinCode rCode;
                ParameterData[] ObjParameters = new ParameterData[3];
                // Requires this instance to be CONNECTED. During the ping setup the handler has
                // just set it, so the call can run.
                if (m_Status == (int)EnumStatus.CONNECTED)
                {
                    ObjParameters[0] = new ParameterData("@Key", strKey, ParameterDirection.Input, SqlDbType.VarChar, 50);
                    ObjParameters[1] = new ParameterData("@Value", ParameterDirection.Output, SqlDbType.VarChar, 50);
                    ObjParameters[2] = new ParameterData("@RetVal", ParameterDirection.ReturnValue, SqlDbType.Int);
                    int intRow;
                    rCode = ExecuteProcedure(out intRow, "TorbetorSp_GetParameter", ObjParameters);
                    // A database NULL keeps the empty string, which GetGuid reads as a missing
                    // key.
                    if (rCode != TorvoLinReturnCode.General.Default.OK)
                        boolError = true;
                    else if (ObjParameters[1].Value != DBNull.Value)
                        strValue = (string)ObjParameters[1].Value;
                }
                else
                {
                    boolError = true;
                }
                if (boolError)
                    return -1;
                else
                    return 0;
            }
            catch (Exception e)
            {
                CLog.Log.AddError(s_LogApplication, "CIpRemoteDb : GetParameter() : ---- key : " + strKey + " ---- value : " + strValue);
                CLog.Log.AddException(s_LogApplication, e);
                return -1;
            }
        }
        /// <summary>
        /// Writes one value through TorbetorSp_SetParameter, with the key and value each limited to
        /// varchar(50). Returns 0 on success and -1 otherwise, including when the instance is not
        /// CONNECTED.
        /// </summary>
        public int SetParameter(string strKey, string strValue)
        {
            try
            {
                bool boolError = false;
                TorvoLinCode rCode;
                ParameterData[] ObjParameters = new ParameterData[3];
                if (m_Status == (int)EnumStatus.CONNECTED)
                {
                    ObjParameters[0] = new ParameterData("@Key", strKey, ParameterDirection.Input, SqlDbType.VarChar, 50);
                    ObjParameters[1] = new ParameterData("@Value", strValue, ParameterDirection.Input, SqlDbType.VarChar, 50);
                    ObjParameters[2] = new ParameterData("@RetVal", ParameterDirection.ReturnValue, SqlDbType.Int);
                    int intRow;
                    rCode = ExecuteProcedure(out intRow, "TorbetorSp_SetParameter", ObjParameters);
                    if (rCode != TorvoLinReturnCode.General.Default.OK)
                        boolError = true;
                }
                else
                {
                    boolError = true;
                }
                if (boolError)
                    return -1;
                else
                    return 0;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
                return -1;
            }
        }
        #endregion

        #region Gestion des l'option de verrouillage avec le TransactionIsolationLevel
        /// <summary>
        /// Only inside a transaction: runs the query at read uncommitted, then restores the
        /// transaction's level in the same batch. For example, with ReadCommitted, "SELECT 1"
        /// becomes "set transaction isolation level read uncommitted; SELECT 1; set transaction
        /// isolation level read committed;". Outside a transaction the text is unchanged.
        /// </summary>
        private string AddNoLock(string _StrSql)
        {
            string _query = _StrSql;
            try
            {
                // No transaction is pinned, so the query runs at whatever level the connection
                // currently has.
                if (m_DatabaseConnectionForTransaction != null)
                {
                    _query = "set transaction isolation level read uncommitted; " + _StrSql + "; ";
                    // Chaos and unknown levels restore read committed, and Snapshot restores
                    // serializable.
                    switch (m_TransactionIsolationLevel)
                    {
                        case IsolationLevel.Chaos:
                        case IsolationLevel.ReadCommitted:
                            _query += "set transaction isolation level read committed;";
                            break;
                        case IsolationLevel.ReadUncommitted:
                            _query += "set transaction isolation level read uncommitted;";
                            break;
                        case IsolationLevel.RepeatableRead:
                            _query += "set transaction isolation level repeatable read;";
                            break;
                        case IsolationLevel.Serializable:
                        case IsolationLevel.Snapshot:
                            _query += "set transaction isolation level serializable;";
                            break;
                        default:
                            _query += "set transaction isolation level read committed;";
                            break;
                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_ExternLogType, e); }
            return _query;
        }
        #endregion
        #region Gestion de la transformation de la requete en mode Unicode  
        /// <summary>
        /// Parcourt les textes déclarés entre quote (')
        /// </summary>
        /// <param name="_Query"></param>
        private void AddUnicodeTag(ref string _Query)
        {
            // Inserts N before every quote that opens a string literal, unless N or n is already
            // there, so literals are sent as Unicode. For example, "a='x' AND b=N'y'" becomes
            // "a=N'x' AND b=N'y'", and "'it''s'" becomes "N'it''s'".
            try
            {
                // True while the scan is outside a literal, so the next quote found opens one.
                bool etat = true;
                int position = -1;
                position = _Query.IndexOf('\'');
                while (position != -1)
                {
                    if (etat == true)
                    {
                        // A quote at position 0 has no preceding character, so it always gets the
                        // prefix. After an insertion, position is moved forward to stay on the
                        // quote.
                        if (position == 0 || (_Query[position - 1] != 'N' && _Query[position - 1] != 'n'))
                        {
                            _Query = _Query.Insert(position, "N");
                            position++;
                        }
                        position++;
                        etat = false;
                    }
                    else
                    {
                        // A doubled quote inside a literal is an escaped quote, not its end.
                        if (position + 1 < _Query.Length && _Query[position + 1] == '\'')
                            position++;
                        else
                            etat = true;
                        position++;
                    }
                    position = _Query.IndexOf('\'', position);
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
        }
        #endregion

        #region Interface IMonitorable

        /// <summary>
        /// Command IDs 0 and 2 match the commands GetData registers: 0 closes every pool
        /// connection, and 2 clears the list of latest queries.
        /// </summary>
        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {
            try
            {
                if (_Command.ID == 0)
                {
                    CloseAllConnectionInPool();
                }
                else if (_Command.ID == 2)
                {
                    s_LatestQueries.Clear();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
            }
        }
        /// <summary>
        /// Fills the monitoring grid with both statuses, timer and pool figures, and the time
        /// offset. The provider counters are added only in Debug mode. It then adds lists of
        /// instances per caller, every pool entry, the names per caller and the latest queries.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            try
            {
                // Copied once, so the switch reads a single value even if the status thread
                // changes it meanwhile.
                int intStatus = s_TestConnectionStatus;
                switch (intStatus)
                {
                    case (int)EnumStatus.CONNECTED:
                        _Grid.AddValue("TestConnectionStatus", "CONNECTED");
                        break;
                    case (int)EnumStatus.NOT_CONNECTED:
                        _Grid.AddValue("TestConnectionStatus", "NOT_CONNECTED");
                        break;
                    case (int)EnumStatus.INCORRECT_DB_PARAM:
                        _Grid.AddValue("TestConnectionStatus", "INCORRECT_DB_PARAM");
                        break;
                    case (int)EnumStatus.BAD_DB_VERSION:
                        _Grid.AddValue("TestConnectionStatus", "BAD_DB_VERSION");
                        break;
                    case (int)EnumStatus.EXPIRED_LICENCE:
                        _Grid.AddValue("TestConnectionStatus", "EXPIRED_LICENCE");
                        break;
                    default:
                        _Grid.AddValue("TestConnectionStatus", "");
                        break;
                }

                // The instance's own status can differ from the shared one; see
                // CIpRemoteDb_EventTestConnectionStatusChanged.
                int intStatus2 = m_Status;
                switch (intStatus2)
                {
                    case (int)EnumStatus.CONNECTED:
                        _Grid.AddValue("Status", "CONNECTED");
                        break;
                    case (int)EnumStatus.NOT_CONNECTED:
                        _Grid.AddValue("Status", "NOT_CONNECTED");
                        break;
                    case (int)EnumStatus.INCORRECT_DB_PARAM:
                        _Grid.AddValue("Status", "INCORRECT_DB_PARAM");
                        break;
                    case (int)EnumStatus.BAD_DB_VERSION:
                        _Grid.AddValue("Status", "BAD_DB_VERSION");
                        break;
                    case (int)EnumStatus.EXPIRED_LICENCE:
                        _Grid.AddValue("Status", "EXPIRED_LICENCE");
                        break;
                    default:
                        _Grid.AddValue("Status", "");
                        break;
                }

                // The timer and pool figures are shown raw. "MAX. Connections" is the current pool
                // size.
                _Grid.AddValue("Timer Status", s_CounterTimer.ToString());
                _Grid.AddValue("MAX. Connections", MaxConnection.ToString());
                _Grid.AddValue("Number Of Instances", s_Instance.ToString());
                _Grid.AddValue("Server", this.WorkServerName);

                DateTime nowTime = DateTime.Now;
                // The corrected time is the local time plus the offset measured by
                // CalculateTimeOffset.
                _Grid.AddValue("DateBase Time Offset In Ms", CLog.Log.DateBaseTimeOffsetInMs.ToString());
                _Grid.AddValue("My DateTime", nowTime.ToString("dd/MM/yyyy HH:mm:ss:ffff"));
                _Grid.AddValue("My DateTime Corrected", nowTime.AddMilliseconds(CLog.Log.DateBaseTimeOffsetInMs).ToString("dd/MM/yyyy HH:mm:ss:ffff"));

                // NextValue on these counters needs the provider counter instances that Initialize
                // named after this process.
                if (_Type == MonitoringType.Debug)
                {
                    _Grid.AddValue("Server Name", RenlaNix.CUtilities.CUtil.GetMachineNameFromIPAddress(WorkServerName));
                    _Grid.AddValue("Number Of Pooled Connections", s_NumberOfPooledConnections.NextValue().ToString());
                    _Grid.AddValue("Number Of Free Connections", s_NumberOfFreeConnections.NextValue().ToString());
                    _Grid.AddValue("Number Of Non Pooled Connections", s_NumberOfNonPooledConnections.NextValue().ToString());
                    _Grid.AddValue("Number Of Static Connections", s_NumberOfStasisConnections.NextValue().ToString());
                    _Grid.AddValue("Number Of Active Connection In Pool", s_NumberOfActiveConnectionPools.NextValue().ToString());
                    _Grid.AddValue("Number Of Active Connections", s_NumberOfActiveConnections.NextValue().ToString());

                }
                // One row per calling class, showing how many live instances it holds.
                List GridListInstance = new List(0, "Instances");
                GridListInstance.AddColumn("Module");
                GridListInstance.AddColumn("Number Of connections");
                Dictionary<string, int>.Enumerator eKeys = s_InstanceLooker.GetEnumerator();
                while (eKeys.MoveNext())
                {
                    GridListInstance.AddRow(Color.White, new string[] { eKeys.Current.Key, eKeys.Current.Value.ToString() });
                }
                eKeys.Dispose();
                _List.AddList(GridListInstance);
                List GridListPool = new List(1, "Pool");
                GridListPool.AddColumn("Name");
                GridListPool.AddColumn("Trasaction Open");
                GridListPool.AddColumn("Trasaction Open Since");
                GridListPool.AddColumn("HasLocalTransaction");
                GridListPool.AddColumn("DataReader Open");
                GridListPool.AddColumn("DataReader Open Since");
                GridListPool.AddColumn("InUse");
                GridListPool.AddColumn("InUse Since");
                GridListPool.AddColumn("CanBeClose");
                // Each pool entry's flags and timestamps, together with ADO.NET's
                // HasLocalTransaction read through reflection.
                for (int i = 0; i < s_DatabaseConnectionPool.Count; i++)
                {
                    // Unlike the watchdog, this has no try around the reflection, so a failure
                    // here ends GetData in its outer catch.
                    PropertyInfo aPropInfo = s_DatabaseConnectionPool[i].sqlConnection.GetType().GetProperty("HasLocalTransaction", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                    bool boolTransactionOpen = false;
                    if (aPropInfo != null)
                    {
                        object value = aPropInfo.GetValue(s_DatabaseConnectionPool[i].sqlConnection, null);
                        if (value != null && value is bool && (bool)value)
                        {
                            boolTransactionOpen = (bool)value;
                        }
                    }
                    GridListPool.AddRow(Color.White, new string[]
                    {
                        s_DatabaseConnectionPool[i].name,
                        (s_DatabaseConnectionPool[i].sqlTransaction!=null).ToString(),
                        CUtil.DateTimeToDateAndTimeString(s_DatabaseConnectionPool[i].transactionConnectionBeginTime),
                        boolTransactionOpen.ToString(),
                        (s_DatabaseConnectionPool[i].sqlDataReader!=null&&!s_DatabaseConnectionPool[i].sqlDataReader.IsClosed).ToString(),
                        CUtil.DateTimeToDateAndTimeString(s_DatabaseConnectionPool[i].dataReaderBeginTime),
                        s_DatabaseConnectionPool[i].inUse.ToString(),
                        CUtil.DateTimeToDateAndTimeString(s_DatabaseConnectionPool[i].inUseBeginTime),
                        s_DatabaseConnectionPool[i].canBeClose.ToString()
                    });
                }
                _List.AddList(GridListPool);
                foreach (KeyValuePair<string, List<string>> eNames in s_InstanceLookerName)
                {
                    List GridListInstance6NameValue = new List(0, eNames.Key);
                    GridListInstance6NameValue.AddColumn("Name");
                    foreach (string kkkk in eNames.Value)
                    {
                        GridListInstance6NameValue.AddRow(Color.White, new string[] { kkkk });
                    }
                    _List.AddList(GridListInstance6NameValue);
                }
                // Command 0 is handled by ExecuteCommand as CloseAllConnectionInPool.
                _Grid.AddCommand(0, "CloseAllConnectionInPool");
                {
                    List l = new List(2, "Latest Queries");
                    l.AddColumn("Time");
                    l.AddColumn("Query");
                    l.AddColumn("Stack Trace");
                    {
                        try
                        {
                            // Iterates backwards, so the newest queries are listed first.
                            for (int i = s_LatestQueries.Count - 1; i > -1; i--)
                            {
                                l.AddRow(Color.White, new string[] { s_LatestQueries[i].Time.ToLongTimeString(), s_LatestQueries[i].Query, s_LatestQueries[i].StackTrace });
                            }
                        }
                        catch (Exception ex) { CLog.Log.AddException(s_LogApplication, ex); }
                        l.AddCommand(2, "Clear List");
                        _List.AddList(l);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogApplication, e);
            }
        }
        public string GetName()
        {
            return "CIpRemoteDb";
        }
        #endregion


        /// <summary>
        /// Copies every row of _DataTable into the table named by its TableName, mapping each
        /// column to the column of the same name. It only checks the shared status, not this
        /// instance's Status, and it runs outside any pinned transaction.
        /// </summary>
        public TorvoLinCode BulkInsert(DataTable _DataTable)
        {
            TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            DatabaseConnection databaseConnection = null;

            try
            {
                // The bulk copy takes a pooled connection. Inside a transaction that is the pinned
                // connection, but no transaction is passed to SqlBulkCopy.
                if (GiveConnectionFromPool(ref databaseConnection))
                {
                    SqlBulkCopy sqlCommand = new SqlBulkCopy(databaseConnection.sqlConnection);
                    // The destination comes from TableName, so the caller must set it to an
                    // existing table.
                    sqlCommand.DestinationTableName = _DataTable.TableName;
                    foreach (DataColumn column in _DataTable.Columns)
                        sqlCommand.ColumnMappings.Add(column.ColumnName, column.ColumnName);
                    sqlCommand.WriteToServer(_DataTable);
                    sqlCommand.Close();
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                }
            }
            catch (Exception E)
            {
                if (E.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    CLog.Log.AddCritical(s_LogApplication, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + databaseConnection.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref databaseConnection);
                    return BulkInsert(_DataTable);
                }
                else if (E.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(databaseConnection);
                    return TorvoLinReturnCode.General.Default.TIMEOUT;
                }
                else
                {
                    rCode = TorvoLinReturnCode.General.Default.NOT_OK;
                    if (E is SqlException)
                    {
                        if (((SqlException)E).Class == 16 && ((SqlException)E).Number == 1222)
                        {
                            ReceivedTimeOut(databaseConnection);
                            rCode = TorvoLinReturnCode.General.Default.TIMEOUT;
                        }
                    }
                    CLog.Log.AddException(m_ExternLogType, E);
                }
            }
            finally
            {
                if (databaseConnection != null)
                    databaseConnection.canBeClose = true;
                CloseUnusedConnectionInPool();
            }

            return rCode;
        }

        /// <summary>
        /// Calcule le décalage moyen entre l'heure de la base et l'heure locale
        /// </summary>
        private static void CalculateTimeOffset()
        {
            // Measures the offset of the database clock from local time: 5 samples of the server's
            // GetDate() minus DateTime.Now, averaged and stored in
            // CLog.Log.DateBaseTimeOffsetInMs. For example, samples of 120, 130, 110, 125 and 115
            // ms give 120 ms.
            CIpRemoteDb remoteDb = null;
            SqlDataReader dataReader = null;
            List<double> offsets = new List<double>();
            try
            {
                remoteDb = new CIpRemoteDb("CalculateTimeOffset", s_LogApplication);
                // Failed samples are skipped, so the average uses only the reads that succeeded.
                for (int i = 0; i < 5; i++)
                {
                    if (remoteDb.Select(ref dataReader, "SELECT GetDate()") == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (dataReader.Read())
                            offsets.Add((dataReader.GetDateTime(0) - DateTime.Now).TotalMilliseconds);
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                // With no sample, the offset stored earlier is kept.
                if (offsets.Count > 0)
                {
                    double average = 0;
                    for (int i = 0; i < offsets.Count; i++)
                        average += offsets[i];
                    average /= offsets.Count;
                    CLog.Log.DateBaseTimeOffsetInMs = average;
                }
            }
            catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (remoteDb != null)
                    {
                        remoteDb.Destroy();
                        remoteDb = null;
                    }
                }
                catch (Exception e) { CLog.Log.AddException(s_LogApplication, e); }
            }
        }

        /// <summary>
        /// Log the commit overhead of the database mirroring
        /// </summary>
        public static void LogCommitOverhead()
        {
            // Logs one value from the mirroring monitor for the configured database, using a
            // separate connection to msdb with the same server and credentials.
            DataBaseInfo msdbInfo = null;
            SqlConnection connection = null;
            SqlDataReader dataReader = null;
            SqlCommand sqlCommand = null;
            try
            {
                // Cleared permanently after the first SqlException from the monitor procedure, so
                // later calls do nothing.
                if (s_IsInMirroringMode)
                {
                    // The msdb settings copy the server, user, password and timeout, with an empty
                    // version.
                    msdbInfo = new DataBaseInfo(s_DataBaseInfo.Server, "msdb", s_DataBaseInfo.UserName, s_DataBaseInfo.Password, s_DataBaseInfo.TimeOut, "");
                    connection = new SqlConnection(msdbInfo.ConnectionString);
                    connection.Open();
                    if (connection.State == ConnectionState.Open)
                    {
                        // Positional parameter @1 receives the database name. The other two
                        // arguments are passed to the procedure unchanged, and column 11 of the
                        // first row is logged.
                        sqlCommand = new SqlCommand("EXECUTE sp_dbmmonitorresults @1,0,1 ", connection);
                        sqlCommand.Parameters.AddWithValue("@1", s_DataBaseInfo.DataBaseName);
                        try
                        {
                            dataReader = sqlCommand.ExecuteReader();
                            if (dataReader != null)
                            {
                                if (dataReader.Read())
                                    CLog.Log.AddLog(220, "Commit overhead = " + dataReader.GetValue(11).ToString());
                                dataReader.Close();
                                dataReader = null;
                            }
                        }
                        catch (SqlException se)
                        {
                            // A SqlException here is taken to mean that mirroring is not in use,
                            // and it is logged as information, not as an error.
                            s_IsInMirroringMode = false;
                            CLog.Log.AddLog(220, "System is not under Database Mirroring because exception : " + se.Message);
                        }
                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(220, e); }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (sqlCommand != null)
                    {
                        sqlCommand.Dispose();
                        sqlCommand = null;
                    }
                    if (connection != null)
                    {
                        connection.Close();
                        connection.Dispose();
                        connection = null;
                    }
                }
                catch (Exception e) { CLog.Log.AddException(220, e); }
            }
        }

        /// <summary>
        /// The creation stack of this instance, removed from s_RemainingStacks by reference in
        /// Destroy.
        /// </summary>
        private string[] m_Stack = new string[0];

        /// <summary>
        /// The monitoring form shared by ViewDebugWnd and ViewDebugWndPool.
        /// </summary>
        private MonitoringForm m_Monitoring = null;

        #region Threading Methodes

        private AutoResetEvent m_Idle = null;

        #endregion
        #region Gestion des connections BDD

        private System.Data.SqlClient.SqlDataReader rSqlDataReader = null;

        private string rTypeOfSqlDataReader = null;

        /// <summary>
        /// The pool connection pinned by an open transaction. While it is set,
        /// GiveConnectionFromPool returns it for every command of this instance, and no other
        /// instance receives it. Commit and rollback release it and set it back to null.
        /// </summary>
        private DatabaseConnection m_DatabaseConnectionForTransaction = null;

        /// <summary>
        /// The level of the open transaction, read by AddNoLock. It is reset to Unspecified at
        /// commit or rollback.
        /// </summary>
        private IsolationLevel m_TransactionIsolationLevel = IsolationLevel.Unspecified;

        #endregion

    }
}
