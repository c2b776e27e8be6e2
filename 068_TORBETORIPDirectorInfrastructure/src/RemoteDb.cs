/*
 * Gives the process shared access to one SQL Server database. All instances share one static pool
 * of connection wrappers. Each public call checks the instance Status, then a private worker
 * borrows a connection through GiveConnectionFromPool, builds a command with positional
 * parameters, runs it and turns exceptions into ReturnCodes. The worker's finally block sets
 * CanBeClose and calls CloseUnusedConnectionInPool, which gives the connection back. The first
 * instance starts two threads: one probes a separate test connection about once a second and
 * drives the static status that every instance's Status follows, and one reclaims connections held
 * too long. Disposing the last instance stops both threads and empties the pool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Data.SqlClient;    //SQLConnection
using System.Data;              //ConnectionState
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigSection;
using TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement;
using TORBETOR.IPDirector.Infrastructure;
using System.Reflection;
using System.Threading;    //Timer

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteDB
{
	/// <summary>
    /// Db access management
    /// Database Connection Information
    /// </summary>
    [Serializable]
    internal class RemoteDb : IInfraRemoteDb, IInfraMonitorable, IDisposable
    {

        #region SubClass, Enum and Structure
        #endregion
        #region Private members

        // our static ubdated data member
        private static IPThread s_ThreadVerifyConnection = null;
        /// <summary>
        /// Both thread fields are assigned only when the first instance is initialised, and they
        /// are stopped and cleared only when the last instance is disposed. The verify thread runs
        /// DoVerifyConnection every 10 s. The check thread runs DoCheckConnection, which calls
        /// DoCheckConnectionState about once a second.
        /// </summary>
        private static IPThread s_ThreadDoCheckConnection = null;
		/// <summary>
		/// Raised with a null sender and null data every time DoCheckConnectionState moves
		/// s_TestConnectionStatus to a new state. Every instance built while connection details
		/// exist subscribes CIpRemoteDb_EventTestConnectionStatusChanged to it in Initialize, and
		/// Dispose removes that handler again.
		/// </summary>
		private static IPEvent<IInfraRemoteDbStatic,object> s_TestConnectionStatusChanged = new IPEvent<IInfraRemoteDbStatic,object>(true);

        /// <summary>
        /// The per-instance event behind eStatusChanged. The Status setter raises it on every
        /// assignment, even when the new value equals the old one, so subscribers can be called
        /// repeatedly with the same status.
        /// </summary>
        private IPEvent<IInfraRemoteDb, InfraEnumStatus> m_StatusChanged = new IPEvent<IInfraRemoteDb, InfraEnumStatus>(false);
        /// <summary>
        /// Incremented once per DoCheckConnectionState pass and reset to 0 after 255, so it cycles
        /// through 256 values. The BAD_DB_VERSION state retries the connection only on the pass
        /// that reads 0, which is once per 256 passes, or at least about 256 s at one pass per
        /// second.
        /// </summary>
        private static byte s_CounterTimer = 0;
        /// <summary>
        /// This instance's own view of the database. Every query entry point runs only when it
        /// equals CONNECTED, and the test-connection event handler is the only code here that
        /// changes it.
        /// </summary>
        private InfraEnumStatus m_Status;
        /// <summary>
        /// Live-instance count, changed under s_LockObject. Initialize raises it and treats the
        /// value 1 as the first instance, which builds the pool and starts the threads. Dispose
        /// lowers it only for instances still listed in s_Instances, and reaching 0 tears
        /// everything down.
        /// </summary>
        internal static int s_Instance = 0;
        /// <summary>
        /// High-water mark of the pool size. GiveConnectionFromPool raises it whenever the pool
        /// count exceeds it, and it never decreases, so monitoring shows the peak since start.
        /// </summary>
        internal static int s_MaxConnection = 0;
        /// <summary>
        /// Key into s_InstanceLooker. It is filled only when query logging was active while this
        /// instance was built, and stays empty otherwise, which also silences the double-Dispose
        /// message.
        /// </summary>
        private string m_CallingClass = string.Empty;
        /// <summary>
        /// Consecutive failed probes in TestConnection. It is reset on a good probe or a closed
        /// test connection. On reaching 2 it is reset and the probe reports CONNECTION_FAILED, so a
        /// single failure never changes the status.
        /// </summary>
        private static byte s_testSqlConnectionCounter = 0;
        /// <summary>
        /// Applied to every command built here; only the TestConnection probe overrides it with 5
        /// s.
        /// </summary>
        internal static int COMMAND_TIMEOUT_IN_SECOND = 150;
        /// <summary>
        /// Counts CONNECTED passes since the last successful query. Every successful public query
        /// resets it to 0, and the probe runs only once it exceeds WORK_POOLSIZE. For example, at
        /// 10 the pass raises it to 11, and the following pass probes and resets it, so a busy
        /// database is never probed.
        /// </summary>
        private static byte s_WaitCounter = 0;
        /// <summary>
        /// Shared pass counter for licence checks. In CONNECTED the licence is rechecked once it
        /// exceeds 3600, roughly hourly at one pass per second. In EXPIRED_LICENCE a retry happens
        /// once it exceeds 6.
        /// </summary>
        private static int s_WaitCounterLicence = 0;
        private static readonly string s_LogType = "InfraRemoteDB";
        /// <summary>
        /// True only during the first DoCheckConnectionState call, the synchronous one made by the
        /// first Initialize, because its finally block clears it. An ERROR_WHILE_CONNECTING result
        /// raises the status event only on that first call.
        /// </summary>
        private static bool s_FirstTurn = true;

        /// <summary>
        /// Process-wide result of the test-connection state machine. GiveConnectionFromPool hands
        /// out connections only while it is CONNECTED, and instances copy it into their own Status
        /// through the event handler.
        /// </summary>
        private static InfraEnumStatus s_TestConnectionStatus = InfraEnumStatus.NOT_CONNECTED;
        /// <summary>
        /// Dedicated connection used for probes, version and licence checks. It is never added to
        /// s_DatabaseConnectionPool, so pool cleanup does not touch it; only the last Dispose
        /// closes it.
        /// </summary>
        private static IInfraDatabaseConnection s_testSqlConnection = null;

        //transaction
        public event IPEvent<IInfraRemoteDb, InfraEnumStatus>.IPEventEventHandler eStatusChanged
        {
            // Handlers are stored on the wrapped IPEvent, which is what Status raises.
            add { m_StatusChanged.eEvent += value; }
            remove { m_StatusChanged.eEvent -= value; }
        }
        /// <summary>
        /// Static counterpart: subscribers hear about every change of s_TestConnectionStatus across
        /// all instances.
        /// </summary>
        public static event IPEvent<IInfraRemoteDbStatic, object>.IPEventEventHandler eTestConnectionStatusChanged
        {
            // The add and remove accessors forward to the single static IPEvent, so handlers from
            // all instances share one list.
            add { s_TestConnectionStatusChanged.eEvent += value; }
            remove { s_TestConnectionStatusChanged.eEvent -= value; }
        }

        /// <summary>
        /// While non-null, GiveConnectionFromPool returns this exact connection for every command
        /// of this instance, so all of them run inside its transaction and are enlisted through
        /// rCommand.Transaction. Other instances skip it through
        /// IsTheConnectionTheCurrentDatabaseConnectionForTransaction. Commit and rollback set it
        /// back to null.
        /// </summary>
        private IInfraDatabaseConnection m_DatabaseConnectionForTransaction = null;

        // the list containing all instances
        private static List<IInfraRemoteDb> s_Instances = new List<IInfraRemoteDb>();

        /// <summary>
        /// Stack lists of live instances, added only when query logging was on at construction.
        /// Dispose removes this instance's list by reference.
        /// </summary>
        private static List<string[]> s_RemainingStacks = new List<string[]>();

        // the list containing all databaseconnection
        private static int s_POOL_SIZE = 1000;
        /// <summary>
        /// Guards instance counting, s_RemainingStacks and the two looker dictionaries in
        /// Initialize and Dispose. The pool itself is locked on the list object instead.
        /// </summary>
        internal static object s_LockObject = new object();
        /// <summary>
        /// InitAllConnectionInPool tops the pool up to this many wrappers after every successful
        /// connect.
        /// </summary>
        internal const int START_POOLSIZE = 3;
        /// <summary>
        /// Pool entries at index 10 and above are closed as soon as they are idle, so at most ten
        /// idle connections stay open. The same value is also reused as the idle-pass probe
        /// threshold, the ready-wait attempt count and the commit-overhead alarm level.
        /// </summary>
        internal const int WORK_POOLSIZE = 10;
        /// <summary>
        /// GiveConnectionFromPool will not grow the pool past this count. DoCheckConnection also
        /// uses it as its sleep in milliseconds, giving one pass per second.
        /// </summary>
        internal const int MAX_POOLSIZE = 1000;
        /// <summary>
        /// Makes the ping settings be read from the database only once per process, by the first
        /// instance whose Status turns CONNECTED.
        /// </summary>
        private static bool s_PingInitialize = false;
        /// <summary>
        /// Created by the first instance and set to null by the last Dispose. Every pool change
        /// locks on this list object, so replacing the list while another thread holds a lock on
        /// the old one would split the locking.
        /// </summary>
        private static List<IInfraDatabaseConnection> s_DatabaseConnectionPool = null;
        /// <summary>
        /// Set only by the constructor call that first supplies connection details, alongside the
        /// shared database info. When false, TestLicence returns OK without asking the licence
        /// service.
        /// </summary>
        private static bool s_VerifIpEngine = true;
        // DataBase information
        private static IDataBaseInfo s_DataBaseInfo = null;
        /// <summary>
        /// Logged text of the last OpenSQL call. It is set even after failures that do not return
        /// early, and it is empty when query logging is off, because the text is built only then.
        /// </summary>
        private string m_LastSelectQuery = string.Empty;

        /// <summary>
        /// Recent queries with stack traces. When an add pushes the count past 200, the oldest 50
        /// are dropped, so after 201 adds it holds 151 and then grows again. The list is not
        /// locked, so concurrent adds from several threads share it unguarded.
        /// </summary>
        private static List<ILatestQuery> s_LatestQueries = new List<ILatestQuery>();
        /// <summary>
        /// Read from settings by the first instance and flipped by monitoring command 3. When
        /// false, none of the logged text (sb) is built, so error logs show an empty command.
        /// </summary>
        private static bool s_ActivateLatestQueries = false;

        //Action to externalLog on database action
        private string m_ExternLogType = string.Empty;

        // for performance manager
        private static PerformanceCounter s_NumberOfPooledConnections = null;
        /// <summary>
        /// These counters are created with a process-specific instance name in Initialize and are
        /// read only for detailed monitoring.
        /// </summary>
        private static PerformanceCounter s_NumberOfFreeConnections = null;
        private static PerformanceCounter s_NumberOfNonPooledConnections = null;
        private static PerformanceCounter s_NumberOfStasisConnections = null;
        private static PerformanceCounter s_NumberOfActiveConnectionPools = null;
        private static PerformanceCounter s_NumberOfActiveConnections = null;

        // test with mirroring
        private static bool s_IsInMirroringMode = true;

        /// <summary>
        /// Number of live instances per calling class, kept only while query logging is on. A class
        /// is removed when its count drops to 0.
        /// </summary>
        private static Dictionary<string, int> s_InstanceLooker = new Dictionary<string, int>();
        /// <summary>
        /// Names of the live instances per calling class, kept in step with s_InstanceLooker and
        /// shown as one monitoring list per class.
        /// </summary>
        private static Dictionary<string, List<string>> s_InstanceLookerName = new Dictionary<string, List<string>>();

        /// <summary>
        /// Returned by QueryForDebug; keeps "Void" until a query runs with logging on.
        /// </summary>
        private string m_LastQuery = "Void";

        /// <summary>
        /// Stays an empty array unless logging captured a stack. Dispose removes it from
        /// s_RemainingStacks by reference.
        /// </summary>
        private string[] m_Stack = new string[0];
        /// <summary>
        /// Set only when connection details exist at construction, and used to name pooled
        /// connections for this instance.
        /// </summary>
        private string m_Name = string.Empty;
        /// <summary>
        /// Remembered by BeginTransaction so AddNoLock can restore the transaction's isolation
        /// level after its read-uncommitted wrapper. Commit and rollback reset it to Unspecified.
        /// </summary>
        private IsolationLevel m_TransactionIsolationLevel = IsolationLevel.Unspecified;
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public RemoteDb( string _name, string _externLogType)
        {
			// This constructor never sets the shared database info, so it works only after another
			// instance or an earlier call supplied connection details.
			try
			{
			    Initialize(_name, _externLogType);
			}
			catch (Exception e)
			{
			    // Failures are logged, not thrown, so a caller can receive an instance whose
			    // Status never becomes CONNECTED.
			    InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
			}

		}

        /// <summary>
        /// Same as the full constructor with the licence check enabled.
        /// </summary>
        public RemoteDb(string _name, string _serverNamePrimary, string _databaseName, string _userID, string _password, int _timeOut, string _databaseVersion, int _periode, string _externLogType)
            :this(_name, _serverNamePrimary, _databaseName, _userID, _password, _timeOut, _databaseVersion, _periode, _externLogType, true)
        {
        }

        /// <summary>
        /// Full constructor: supplies connection details and decides whether the licence is
        /// verified.
        /// </summary>
        public RemoteDb(string _name, string _serverNamePrimary, string _databaseName, string _userID, string _password, int _timeOut, string _databaseVersion, int _periode, string _externLogType, bool _verifIpEngine)
        {
			try
			{
			    // Only the first call that finds no shared database info stores these details and
			    // the licence flag. Later callers' values are ignored until ReinitGestConnectDb or
			    // the last Dispose clears the shared info.
			    if (s_DataBaseInfo == null)
			    {
					s_VerifIpEngine = _verifIpEngine;
				  s_DataBaseInfo = FactoryPrivate.Instance.CreateDataBaseInfo(_serverNamePrimary, _databaseName, _userID, _password, _timeOut, _databaseVersion, _periode);
			    }
			    // Runs even when the details were ignored, so this instance registers and follows
			    // the shared test status.
			    Initialize(_name, _externLogType);
			}
			catch (Exception e)
			{
			    // As in the other constructor, a failure leaves a partly initialised instance
			    // rather than an exception.
			    InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
			}
        }
        #region Properties
		/// <summary>
		///  Get the database communication status
		/// </summary>
        public InfraEnumStatus Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                // Assigning always raises eStatusChanged, so the test-status handler notifies
                // listeners only on the paths where it assigns.
                m_Status = value;
                m_StatusChanged.RaiseEvent(this, value);
            }
        }
		/// <summary>
        /// Acccessor to get the server name of our sql server
        /// </summary>
        public string WorkServerName
        {
            get
            {
                try
                {
                    // Server of the shared info; empty when no details have been supplied or
                    // reading them throws.
                    if (s_DataBaseInfo != null) return s_DataBaseInfo.Server;
                    else return string.Empty;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Acccessor to get the database version 
        /// </summary>
        public string DatabaseVersion
        {
            get
            {
                try
                {
                    if (s_DataBaseInfo != null)
                    {
                        string[] tmp;
                        // Takes the last space-separated token of the configured version. For
                        // example "IpRemoteDB 00.00.00" gives "00.00.00", and a value without
                        // spaces is returned whole.
                        tmp = s_DataBaseInfo.DatabaseVersion.Split(' ');
                        if (tmp != null && tmp.Length > 0)
                            return tmp[tmp.Length - 1];
                        else
                            return s_DataBaseInfo.DatabaseVersion;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                catch (Exception)
                {
                    // Any failure while reading the version yields the literal text "Error" rather
                    // than an exception.
                    return "Error";
                }
            }
        }
        /// <summary>
        /// get le last query for debug
        /// </summary>
        public string QueryForDebug
        {
            // Holds text only for queries run while logging was on, because sb is built only then.
            get { return m_LastQuery; }
        }
        public byte CounterTimer
        {
            // Exposes the shared state-machine pass counter (0 to 255) for display.
            get { return s_CounterTimer; }
        }
        /// <summary>
        /// Is a transaction opened or in progress
        /// </summary>
        public bool IsTransactionOpened
        {
            // True while this instance holds a transaction connection, from BeginTransaction until
            // commit or rollback clears it.
            get { return m_DatabaseConnectionForTransaction != null; }
        }

        public IInfraDatabaseConnection DatabaseConnectionForTransaction
        {
            get { return m_DatabaseConnectionForTransaction; }
            // The setter lets other code replace the transaction connection that
            // GiveConnectionFromPool returns for this instance, bypassing BeginTransaction.
            set { m_DatabaseConnectionForTransaction = value; }
        }
        #endregion
        /// <summary>
        /// static definitions
        /// </summary>
        public static int POOL_SIZE
        {
            // Cap used by Connect, compared there against the instance count rather than the pool
            // size.
            get { return s_POOL_SIZE; }
        }

        public static int NbInstance
        {
            get { return s_Instance; }
        }

        public static int MaxConnection
        {
            get { return s_MaxConnection; }
        }
        public static int OpenedConnection
        {
            // Counts every wrapper in the pool, idle ones included. The list exists only between
            // the first Initialize and the last Dispose.
            get { return s_DatabaseConnectionPool.Count; }
        }

        public static bool IsInitialized
        {
            // True once connection details are stored; the last Dispose and ReinitGestConnectDb
            // make it false again.
            get { return s_DataBaseInfo != null; }
        }

        public static Dictionary<string, int> InstanceLooker
        {
            // The live dictionary is returned, not a copy, so callers see and can change the
            // shared counts.
            get { return s_InstanceLooker; }
        }     
        
        public static Dictionary<string, List<string>> InstanceLookerName
        {
            get { return s_InstanceLookerName; }
        }

		public static InfraEnumStatus TestConnectionStatus
		{
			// Last state reached by the background state machine, shared by all instances.
			get { return s_TestConnectionStatus; }
		}

        public static List<string[]> RemainingStacks
        {
            // Live list of stack snapshots for instances still alive; it is filled only while
            // query logging is on.
            get { return s_RemainingStacks; }
        }

        #region SQLRead

        #region Scalar

        /// <summary>
        /// Typed wrapper over Scalar: it runs the query with the read-uncommitted wrapper used
        /// inside transactions, then converts the single value to T. The return code tells apart no
        /// row, SQL NULL and a type mismatch.
        /// </summary>
        public ReturnCodeGeneric<T> Scalar<T>(string _requestSQL, params object[] _parameters)
        {
            ReturnCodeGeneric<T> retVal = new ReturnCodeGeneric<T>(ReturnCode.NOT_OK, default(T));
            try
            {
                object result = null;

                // Any failure code from the query is kept as is, and ReturnValue stays default(T).
                retVal.ReturnCode = Scalar(ref result, _requestSQL, _parameters);

                // Conversion happens only on success; other codes pass through unchanged.
                if (retVal == ReturnCode.OK)
                {
                    Type resultType = typeof(T);

                    // ExecuteScalar gives null when the query returns no row. For a type
                    // IPD_IsNullable rejects this becomes NO_DATA; otherwise the result is OK with
                    // default(T), for example null for int?.
                    if (result == null)
                    {
                        if (!TypeExtend.IPD_IsNullable(resultType))
                        {
                            retVal.ReturnCode = ReturnCode.NO_DATA;
                        }
                    }
                    else
                    {
                        // A row whose first column is SQL NULL arrives as DBNull. Non-nullable
                        // targets report DB_CASTING_FAILED; nullable ones stay OK with a null
                        // value.
                        if (result == DBNull.Value)
                        {
                            if (!TypeExtend.IPD_IsNullable(resultType))
                            {
                                retVal.ReturnCode = ReturnCode.DB_CASTING_FAILED;
                            }
                        }
                        else
                        {
                            // Unwraps Nullable<X> to X so the enum test and the switch below see
                            // the inner type; for int? the switch sees System.Int32.
                            if (resultType.IsGenericType && resultType.GetGenericTypeDefinition() == typeof(Nullable<>))
                            {
                                resultType = resultType.GetGenericArguments()[0];
                            }

                            // For enums, the database value must already be of the enum's
                            // underlying type. An int column read into an int-based enum is
                            // converted with Enum.ToObject, while a bigint column read into the
                            // same enum fails the check.
                            if (resultType.IsEnum)
                            {
                                Type underlyingType = resultType.GetEnumUnderlyingType();
                                if (underlyingType.IsAssignableFrom(result.GetType()))
                                {
                                    retVal.ReturnValue = (T)Enum.ToObject(resultType, result);
                                }
                                else
                                {
                                    retVal.ReturnCode = ReturnCode.DB_CASTING_FAILED;
                                    
                                }
                            }
                            else
                            {
                                // The unsigned cases mirror the parameter conversion in the
                                // workers, which send unsigned values as their signed
                                // counterparts. The signed value is unboxed and its bits are
                                // reused. For example, an int column holding -1 read as uint gives
                                // 4294967295. The unboxing needs the exact signed type, otherwise
                                // the InvalidCastException ends up as NOT_OK.
                                switch (resultType.ToString())
                                {
                                    case "System.UInt64":
                                        retVal.ReturnValue = (T)(object)(UInt64)((Int64)result);
                                        break;
                                    case "System.UInt32":
                                        retVal.ReturnValue = (T)(object)(uint)((int)result);
                                        break;
                                    case "System.UInt16":
                                        retVal.ReturnValue = (T)(object)(ushort)((short)result);
                                        break;
                                    default:
                                        // Exact type test with no widening. A long target fed by
                                        // an int column fails with DB_CASTING_FAILED, while int?
                                        // accepts a boxed int because the test uses the original
                                        // generic type.
                                        if (result is T)
                                        {
                                            retVal.ReturnValue = (T)result;
                                        }
                                        else
                                        {
                                            retVal.ReturnCode = ReturnCode.DB_CASTING_FAILED;
                                        }
                                        break;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Unexpected conversion errors, including failed unboxing in the unsigned cases,
                // become NOT_OK.
                retVal.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

            return retVal;

        }

        /// <summary>
        /// Read from DB a scalar Value 
        /// </summary>
        public ReturnCode Scalar(ref object _refResult, string _requestSQL, params object[] _parameters)
        {
            ReturnCode retVal;
            try
            {
                // Passes true for _noLock, so inside a transaction AddNoLock wraps the text;
                // outside one the text is sent unchanged.
                retVal = ExecScalar(ref _refResult, _requestSQL, true, _parameters);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                retVal = ReturnCode.NOT_OK;
            }
            return retVal;
        }
        /// <summary>
        /// Read from DB a scalar Value TEST
        /// </summary>
        public ReturnCode ScalarWithLock(ref object _refResult, string _requestSQL, params object[] _parameters)
        {
            ReturnCode retVal;
            try
            {
                // Passes false, so even inside a transaction the text runs at the transaction's
                // own isolation level.
                retVal = ExecScalar(ref _refResult, _requestSQL, false, _parameters);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                retVal = ReturnCode.NOT_OK;
            }
            return retVal;
        }
        /// <summary>
        /// Execute a Scalar on the Sql Server
        /// </summary>
        public ReturnCode ExecScalar(ref object _refResult, string _requestSQL, bool _noLock, params object[] _parameters)
        {
            int iNumberOfRow;
            ReturnCode retVal = ReturnCode.NONE_DATABASE_CONNECTED;
            try
            {
                // The database is not touched unless this instance's Status is CONNECTED;
                // otherwise the caller gets NONE_DATABASE_CONNECTED.
                if (m_Status == InfraEnumStatus.CONNECTED)
                {
                    retVal = ScalarSQL(out iNumberOfRow, ref _refResult, _noLock, _requestSQL, _parameters);
                    // A success resets the idle-pass counter, which delays the next connectivity
                    // probe in the state machine.
                    if ((bool)retVal) s_WaitCounter = 0;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                retVal = ReturnCode.NOT_OK;
            }
            return retVal;
        }

        /// <summary>
        /// Execute the scalar query on a connection of the pool
        /// </summary>
        private ReturnCode ScalarSQL(out int _numberOfRow, ref object _refResult, bool _noLock, string _requestSQL, params object[] _parameters)
        {
            int intCpt;
            SqlCommand rCommand = null;
            StringBuilder sb = new StringBuilder();
            // Keeps the untagged text, because AddUnicodeTag rewrites _requestSQL in place and the
            // open-reader retry must start again from the original.
            string requestSQL = _requestSQL;
            ReturnCode retVal = ReturnCode.OK;
            IInfraDatabaseConnection current = null;

            // The row count is never filled in; every path leaves it at -1.
            _numberOfRow = -1;
            try
            {
                // Inside a transaction this returns the transaction connection itself; otherwise
                // it returns a free or new pooled one marked InUse.
                ReturnCode retCode = GiveConnectionFromPool(ref current);
                if ((bool)retCode)
                {
                    // Prefixes string literals with N so they reach the server as Unicode.
                    AddUnicodeTag(ref _requestSQL);

                    rCommand = current.Connection.CreateCommand();
                    rCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    rCommand.CommandType = CommandType.Text;
                    // Inside a transaction AddNoLock surrounds the query with isolation-level
                    // switches; outside one it returns the text unchanged.
                    if (_noLock) rCommand.CommandText = AddNoLock(_requestSQL);
                    else rCommand.CommandText = _requestSQL;

                    // Commands on a connection with a pending transaction must carry that
                    // transaction, or SqlClient rejects them.
                    if (m_DatabaseConnectionForTransaction != null)
                        rCommand.Transaction = m_DatabaseConnectionForTransaction.Transaction;

                    // The logged text is built only when logging is on, which keeps the cost away
                    // from normal queries.
                    if (s_ActivateLatestQueries)
                    {
                        sb.Append(rCommand.CommandText);
                    }

                    // Parameters are positional: element k becomes @k+1. For example
                    // Scalar("SELECT a FROM t WHERE b=@1 AND c=@2", 5, null) binds @1=5 and
                    // @2=DBNull.Value.
                    for (intCpt = 0; intCpt < _parameters.Length; intCpt++)
                    {
                        if (_parameters[intCpt] != null)
                        {
                            // SqlClient takes only signed integers, so unsigned values are recast
                            // to their signed type keeping the bits (uint 4294967295 is sent as
                            // -1). The element is replaced in the caller's array, so an explicitly
                            // passed array holds the signed values afterwards.
                            if (_parameters[intCpt] is uint) _parameters[intCpt] = (int)((uint)_parameters[intCpt]);
                            if (_parameters[intCpt] is ushort) _parameters[intCpt] = (short)((ushort)_parameters[intCpt]);
                            if (_parameters[intCpt] is ulong) _parameters[intCpt] = (long)((ulong)_parameters[intCpt]);

                            // AddWithValue infers the SQL type from the runtime type of each
                            // value.
                            rCommand.Parameters.AddWithValue("@" + (intCpt + 1).ToString(), _parameters[intCpt]);

                            if (s_ActivateLatestQueries)
                            {
                                sb.Append(" - ").Append(_parameters[intCpt].ToString());
                            }
                        }
                        else
                        {
                            // A null argument is sent as SQL NULL and logged as the word NULL.
                            rCommand.Parameters.AddWithValue("@" + (intCpt + 1).ToString(), DBNull.Value);

                            if (s_ActivateLatestQueries)
                            {
                                sb.Append(" - ").Append("NULL");
                            }
                        }
                    }

                    if (s_ActivateLatestQueries)
                    {
                        // Stored only while logging is on, so QueryForDebug shows the last logged
                        // query rather than the last executed one.
                        m_LastQuery = sb.ToString();
                    }

                    try
                    {
                        if (s_ActivateLatestQueries)
                        {
                            // Each entry keeps the query text and the caller's stack for the
                            // monitoring list.
                            s_LatestQueries.Add(FactoryPrivate.Instance.CreateLatestQuery(sb.ToString(), IPDebug.GetStackTrace()));
                            // Trimming 50 at a time keeps the list between 151 and 200 entries
                            // once it is full.
                            if (s_LatestQueries.Count > 200)
                            {
                                s_LatestQueries.RemoveRange(0, 50);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure while recording the query is logged and does not stop the
                        // query itself.
                        InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e);
                    }

                    // Synchronous execution; the value is the first column of the first row, or
                    // null when there is no row.
                    _refResult = rCommand.ExecuteScalar();
                }
                else
                {
                    retVal = retCode;
                }
            }
            catch (Exception e)
            {
                // Errors are recognised by exact message text. In the open-reader case the
                // borrowed connection is destroyed and the method calls itself with the original
                // text, which borrows a fresh connection.
                if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + current.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref current);
                    // The parameter array has already been converted to signed values, so the
                    // retry binds the same values.
                    return ScalarSQL(out _numberOfRow, ref _refResult, _noLock, requestSQL, _parameters);
                }
                else if (e.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    // A command timeout destroys this connection through ReceivedTimeOut and
                    // reports TIMEOUT, leaving the shared status unchanged.
                    ReceivedTimeOut(current);
                    return ReturnCode.TIMEOUT;
                }
                else
                {
                    retVal = ReturnCode.NOT_OK;
                    // SqlException class 16 number 1222 is handled like a timeout: the connection
                    // is destroyed and TIMEOUT is returned.
                    if (e is SqlException && ((SqlException)e).Class == 16 && ((SqlException)e).Number == 1222)
                    {
                        // Obligation de couper la connection
                        ReceivedTimeOut(current);
                        retVal = ReturnCode.TIMEOUT;
                    }
                    // Other errors are logged under the caller's log type with the logged command
                    // and current stack.
                    InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e, "Command :" + sb + " \r\nTrace : " + Environment.StackTrace);
                }
            }
            finally
            {
                // Marks the work finished. The following CloseUnusedConnectionInPool then frees
                // the connection when no reader is open and no transaction is attached. A
                // transaction connection therefore stays reserved.
                if (current != null) current.CanBeClose = true;
                // Disposing the command does not touch the pooled connection, which stays open for
                // reuse.
                if (rCommand != null) { rCommand.Dispose(); rCommand = null; }
                // Runs on every exit path, including retries and early returns, so finished
                // connections are released promptly.
                CloseUnusedConnectionInPool();
            }
            return retVal;
        }
        #endregion

        # region Select
        /// <summary>
        /// Read a data reader on the database asynchroniously
        /// </summary>
        public ReturnCode Select(ref SqlDataReader _dataReader, string _requestSQL, params object[] _parameters)
        {
            // The command is disposed once ExecSelect returns, but the reader stays open on its
            // connection. The connection stays InUse until the caller closes the reader, or until
            // DoVerifyConnection closes a reader older than 90 s.
            SqlCommand tmp = null;
            try
            {
                return ExecSelect(ref _dataReader, out tmp, _requestSQL, true, _parameters);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                return ReturnCode.NOT_OK;
            }
            finally
            {
                // Only the command is disposed here; the caller owns the reader.
                if (tmp != null)
                {
                    tmp.Dispose();
                    tmp = null;
                }
            }
        }

        /// <summary>
        /// Hands the command to the caller, who then owns it and must dispose it after finishing
        /// with the reader.
        /// </summary>
        public ReturnCode Select(ref SqlDataReader _dataReader,  out SqlCommand rCommand,  string _requestSQL, params object[] _parameters)
        {
            rCommand = null;
            
            try
            {
                // Runs with true for _noLock, so inside a transaction AddNoLock wraps the text.
                return ExecSelect(ref _dataReader, out rCommand, _requestSQL, true, _parameters);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                return ReturnCode.NOT_OK;
            }
           
        }

        /// <summary>
        /// Read a data reader on the database asynchroniously TEST
        /// </summary>
        public ReturnCode SelectWithLock(ref SqlDataReader _dataReader, string _requestSQL, params object[] _parameters)
        {
            // Same as Select but without the read-uncommitted wrapper inside transactions.
            SqlCommand tmp=null;
            try
            {
                return ExecSelect(ref _dataReader, out tmp, _requestSQL, false, _parameters);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                return ReturnCode.NOT_OK;
            }
            finally
            {
                if (tmp != null)
                {
                    tmp.Dispose();
                    tmp = null;
                }
            }
        }
		/// <summary>
		/// Execute a select using provided asynchroneous sql server query
		/// </summary>
	    private ReturnCode ExecSelect(ref SqlDataReader _dataReader, out SqlCommand rCommand, string _requestSQL, bool _noLock, object[] _parameters)
        {
            // The command is null unless OpenSQL created one, so callers can dispose it safely.
            rCommand = null;
            int iNumberOfRow;
            ReturnCode retVal = ReturnCode.NONE_DATABASE_CONNECTED;
            try
            {
                // Like the other entry points, it refuses to run unless this instance is
                // CONNECTED.
                if (m_Status == InfraEnumStatus.CONNECTED)
                {
                    retVal = OpenSQL(out iNumberOfRow, ref _dataReader,out rCommand, _noLock, _requestSQL, _parameters);
                    // Success postpones the next connectivity probe.
                    if ((bool)retVal) s_WaitCounter = 0;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                retVal = ReturnCode.NOT_OK;
            }
            return retVal;
        }

        /// <summary>
        /// Variant used only by the open-reader retry in OpenSQL: it runs the full worker and
        /// disposes the command it produced.
        /// </summary>
        private ReturnCode OpenSQL(out int intNumberOfRow, ref SqlDataReader refDataReader, bool noLock, string strSQL, object[] objParameters)
        {
            SqlCommand tmp=null;
            try
            {
                // The parameter array is passed on as is.
                return OpenSQL(out intNumberOfRow, ref refDataReader, out tmp, noLock, strSQL, objParameters);
            }
            finally
            {
                if (tmp != null)
                {
                    tmp.Dispose();
                    tmp = null;
                }
            }
        }


        /// <summary>
        /// Read a data reader on the database asynchroniously
        /// </summary>
        private ReturnCode OpenSQL(out int intNumberOfRow, ref SqlDataReader refDataReader,out SqlCommand rCommand, bool noLock, string strSQL, object[] objParameters)
        {
            // Assigned before anything can fail, so the out parameter is always set.
            rCommand = null;
            int intCpt;
            StringBuilder sb = new StringBuilder();
            // Untagged copy kept for the open-reader retry.
            string requestSQL = strSQL;
            ReturnCode retVal = ReturnCode.OK;
            IInfraDatabaseConnection current = null;

            intNumberOfRow = -1;
            try
            {
                ReturnCode retCode = GiveConnectionFromPool(ref current);
                if ((bool)retCode)
                {
                    // Tags string literals as Unicode before the text is placed in the command.
                    AddUnicodeTag(ref strSQL);

                    rCommand = current.Connection.CreateCommand();
                    rCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    rCommand.CommandType = CommandType.Text;
                    // The read-uncommitted wrapper from AddNoLock applies only while this instance
                    // holds a transaction.
                    if (noLock) rCommand.CommandText = AddNoLock(strSQL);
                    else rCommand.CommandText = strSQL;

                    if (m_DatabaseConnectionForTransaction != null)
                        rCommand.Transaction = m_DatabaseConnectionForTransaction.Transaction;

                    if (s_ActivateLatestQueries)
                    {
                        sb.Append(rCommand.CommandText);
                    }

                    // Same positional @1..@n binding and unsigned-to-signed recasting as in
                    // ScalarSQL.
                    for (intCpt = 0; intCpt < objParameters.Length; intCpt++)
                    {
                        if (objParameters[intCpt] != null)
                        {
                            if (objParameters[intCpt] is uint) objParameters[intCpt] = (int)((uint)objParameters[intCpt]);
                            if (objParameters[intCpt] is ushort) objParameters[intCpt] = (short)((ushort)objParameters[intCpt]);
                            if (objParameters[intCpt] is ulong) objParameters[intCpt] = (long)((ulong)objParameters[intCpt]);
                            
                            rCommand.Parameters.AddWithValue("@" + (intCpt + 1).ToString(), objParameters[intCpt]);

                            if (s_ActivateLatestQueries)
                            {
                                sb.Append(" - ").Append(objParameters[intCpt].ToString());
                            }
                        }
                        else
                        {
                            rCommand.Parameters.AddWithValue("@" + (intCpt + 1).ToString(), DBNull.Value);

                            if (s_ActivateLatestQueries)
                            {
                                sb.Append(" - ").Append("NULL");
                            }
                        }
                    }
                          
                    if (s_ActivateLatestQueries)
                    {
                        m_LastQuery = sb.ToString();
                    }

                    try
                    {
                        if (s_ActivateLatestQueries)
                        {
                            s_LatestQueries.Add(FactoryPrivate.Instance.CreateLatestQuery(sb.ToString(), IPDebug.GetStackTrace()));
                            if (s_LatestQueries.Count > 200)
                            {
                                s_LatestQueries.RemoveRange(0, 50);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e);
                    }

                    if (s_ActivateLatestQueries)
                    {
                        // With logging on, each select is also written to the "SQL Queries" log.
                        InfraStaticPublic.Instance.Log.AddLog("SQL Queries", "OpenSQL " + sb.ToString());
                    }

                    // Starts the 90-second reader watchdog clock used by DoVerifyConnection.
                    current.DataReaderBeginTime = DateTime.Now;
                    try
                    {
                        // Reset, begin, wait: the connection object is re-armed, the reader is
                        // started asynchronously with its select callback, and WaitOne blocks this
                        // thread until it is signalled. Only then is SelectDataReader read.
                        current.Reset();
                        current.CurrentCommand = sb.ToString();
                        // The command itself is passed as state, which lets the callback end the
                        // asynchronous execution.
                        rCommand.BeginExecuteReader(new AsyncCallback(current.SelectCallBack), rCommand);

                        // Until this wait returns, the calling thread is blocked even though the
                        // execution is asynchronous.
                        current.WaitOne();
                        // The reader is also stored on the connection, so the pool treats it as
                        // busy until the reader is closed.
                        refDataReader = current.SelectDataReader;
                        current.DataReader = refDataReader;
                    }
                    catch (System.TimeoutException e)
                    {
                        // On a TimeoutException the connection is closed and removed from the pool
                        // before TIMEOUT is returned.
                        current.Connection.Close();
                        ForceRealCloseOneConnectionInPool(ref current);
                        InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e, Environment.StackTrace);
                        retVal = ReturnCode.TIMEOUT;
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        // ThreadAbortException is raised again by the runtime at the end of this
                        // block, so the connection is closed and removed first.
                        current.Connection.Close();
                        ForceRealCloseOneConnectionInPool(ref current);
                        InfraStaticPublic.Instance.Log.AddLog(m_ExternLogType, "OpenSQL Thread Aborted -> kill DB Connexion");
                    }
                }
                else
                {
                    retVal = retCode;
                }
            }
            catch (Exception e)
            {
                if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + current.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref current);
                    // Recursive retry on a fresh connection through the overload that disposes its
                    // own command.
                    return OpenSQL(out intNumberOfRow, ref refDataReader, noLock, requestSQL, objParameters);
                }
                else if (e.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(current);
                    return ReturnCode.TIMEOUT;
                }
                else
                {
                    retVal = ReturnCode.NOT_OK;
                    if (e is SqlException && ((SqlException)e).Class == 16 && ((SqlException)e).Number == 1222)
                    {
                        // Obligation de couper la connection
                        ReceivedTimeOut(current);
                        retVal = ReturnCode.TIMEOUT;
                    }
                    InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e, "Command :" + sb + " \r\nTrace : " + Environment.StackTrace);
                }
            }
            finally
            {
                // The reader is normally still open here, so CloseUnusedConnectionInPool leaves
                // this connection InUse until the reader is closed.
                if (current != null) current.CanBeClose = true;
                CloseUnusedConnectionInPool();
            }

            
            // Recorded on every path that reaches this point, failures included; it is empty when
            // logging is off.
            m_LastSelectQuery = sb.ToString();
            return retVal;
        }       
        #endregion
        #region Fill
        /// <summary>
        /// Fills the caller's DataTable from a query; it runs only when this instance is CONNECTED.
        /// </summary>
        public ReturnCode Fill(ref DataTable dataTable, string _requestSQL, params object[] _parameters)
        {
            int iNumberOfRow;
            ReturnCode retVal = ReturnCode.NONE_DATABASE_CONNECTED;
            try
            {
                // Other statuses return NONE_DATABASE_CONNECTED without touching the table.
                if (m_Status == InfraEnumStatus.CONNECTED)
                {
                    retVal = FillSQL(out iNumberOfRow, ref dataTable, _requestSQL, _parameters);
                    if ((bool)retVal) s_WaitCounter = 0;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                retVal = ReturnCode.NOT_OK;
            }
            return retVal;
        }


        /// <summary>
        /// Runs the query through a SqlDataAdapter built on the command, and DataAdapter.Fill
        /// appends rows to the caller's table. Rows already there are kept, or merged when the
        /// table has a primary key. The read-uncommitted wrapper is always applied inside
        /// transactions.
        /// </summary>
        private ReturnCode FillSQL(out int intNumberOfRow, ref DataTable refDataTable, string strSQL, object[] objParameters)
        {
            int intCpt;
            SqlCommand rCommand = null;
            StringBuilder sb = new StringBuilder();
            SqlDataAdapter DaData = null;
            string requestSQL = strSQL;
            ReturnCode retVal = ReturnCode.OK;
            IInfraDatabaseConnection current = null;

            intNumberOfRow = -1;
            try
            {
                ReturnCode retCode = GiveConnectionFromPool(ref current);
                if ((bool)retCode)
                {
                    AddUnicodeTag(ref strSQL);

                    rCommand = current.Connection.CreateCommand();
                    rCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    // Unlike Select there is no choice here; the AddNoLock rewrite is always used.
                    rCommand.CommandText = AddNoLock(strSQL);
                    rCommand.CommandType = CommandType.Text;
                    // The adapter's select command must carry the pending transaction, like every
                    // other command.
                    if (m_DatabaseConnectionForTransaction != null)
                        rCommand.Transaction = m_DatabaseConnectionForTransaction.Transaction;

                    if (s_ActivateLatestQueries)
                    {
                        sb.Append(rCommand.CommandText);
                    }

                    for (intCpt = 0; intCpt < objParameters.Length; intCpt++)
                    {
                        if (objParameters[intCpt] != null)
                        {
                            if (objParameters[intCpt] is uint) objParameters[intCpt] = (int)((uint)objParameters[intCpt]);
                            if (objParameters[intCpt] is ushort) objParameters[intCpt] = (short)((ushort)objParameters[intCpt]);
                            if (objParameters[intCpt] is ulong) objParameters[intCpt] = (long)((ulong)objParameters[intCpt]);

                            // Same positional @1..@n binding and unsigned recasting as the other
                            // workers.
                            rCommand.Parameters.AddWithValue("@" + (intCpt + 1).ToString(), objParameters[intCpt]);

                            if (s_ActivateLatestQueries)
                            {
                                sb.Append(" - ").Append(objParameters[intCpt].ToString());
                            }
                        }
                        else
                        {
                            rCommand.Parameters.AddWithValue("@" + (intCpt + 1).ToString(), DBNull.Value);

                            if (s_ActivateLatestQueries)
                            {
                                sb.Append(" - ").Append("NULL");
                            }
                        }
                    }

                    if (s_ActivateLatestQueries)
                    {
                        m_LastQuery = sb.ToString();
                    }

                    try
                    {
                        if (s_ActivateLatestQueries)
                        {
                            s_LatestQueries.Add(FactoryPrivate.Instance.CreateLatestQuery(sb.ToString(), IPDebug.GetStackTrace()));
                            if (s_LatestQueries.Count > 200)
                            {
                                s_LatestQueries.RemoveRange(0, 50);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e);
                    }

                    // Data adapter contains a select command referencing the SQL Connection
                    DaData = new SqlDataAdapter(rCommand);

                    // take into account some specialty of the SqlDataAdapter
                    // - Open and Close the connection if not do before calling the Fill
                    // - The connexion will be open again after the Fill in Open state
                    DaData.Fill(refDataTable);
                }
                else
                {
                    retVal = retCode;
                }
            }
            catch (Exception e)
            {
                // Same error mapping as ScalarSQL; the open-reader case retries recursively with
                // the untagged text.
                if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + current.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref current);
                    return FillSQL(out intNumberOfRow, ref refDataTable, requestSQL, objParameters);
                }
                else if (e.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(current);
                    return ReturnCode.TIMEOUT;
                }
                else
                {
                    retVal = ReturnCode.NOT_OK;
                    if (e is SqlException && ((SqlException)e).Class == 16 && ((SqlException)e).Number == 1222)
                    {
                        // Obligation de couper la connection
                        ReceivedTimeOut(current);
                        retVal = ReturnCode.TIMEOUT;
                    }
                    InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e, "Command :" + sb + " \r\nTrace : " + Environment.StackTrace);
                }
            }
            finally
            {
                if (current != null) current.CanBeClose = true;
                // The adapter is disposed before its command; the pooled connection stays open.
                if (DaData != null) { DaData.Dispose(); DaData = null; }
                if (rCommand != null) { rCommand.Dispose(); rCommand = null; }
                CloseUnusedConnectionInPool();
            }
            // OK means the fill completed, even when it added no rows.
            return retVal;
        }
        #endregion
        #region BulkInsert
        /// <summary>
        /// Bulk insert a data table into the database
        /// </summary>
        public ReturnCode BulkInsert(DataTable _dataTable)
        {

            // Copies a whole DataTable to the server in one bulk operation on a pooled connection.
            // It does not check this instance's Status; only the shared test status, through
            // GiveConnectionFromPool, gates it.
            SqlBulkCopy bulkCopy = null;
            ReturnCode retVal = ReturnCode.OK;
            IInfraDatabaseConnection current = null;

            try
            {
                // Inside a transaction this yields the transaction connection; SqlBulkCopy is not
                // handed that transaction here.
                ReturnCode retCode = GiveConnectionFromPool(ref current);
                if ((bool)retCode)
                {
                    // Built on the raw SqlConnection with default options.
                    bulkCopy = new SqlBulkCopy(current.Connection);
                    // The destination table is taken from DataTable.TableName, so the caller must
                    // name the table.
                    bulkCopy.DestinationTableName = _dataTable.TableName;
                    foreach (DataColumn column in _dataTable.Columns)
                    {
                        // Columns are mapped by identical name, so every DataTable column must
                        // exist in the target. Target columns missing from the DataTable are not
                        // written.
                        bulkCopy.ColumnMappings.Add(column.ColumnName, column.ColumnName);
                    } 

                    // Sends every row of the table in one bulk copy.
                    bulkCopy.WriteToServer(_dataTable);
                    bulkCopy.Close();
                }
                else
                {
                    retVal = retCode;
                }
            }
            catch (Exception e)
            {
                // Same message-based recovery as the query workers; the open-reader case retries
                // the whole bulk copy on a new connection.
                if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + current.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref current);
                    // The retry sends every row again.
                    return BulkInsert(_dataTable);
                }
                else if (e.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(current);
                    return ReturnCode.TIMEOUT;
                }
                else
                {
                    retVal = ReturnCode.NOT_OK;

                    if (e is SqlException && ((SqlException)e).Class == 16 && ((SqlException)e).Number == 1222)
                    {
                        // Obligation de couper la connection
                        ReceivedTimeOut(current);
                        retVal = ReturnCode.TIMEOUT;
                    }
                    InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e);
                }
            }
            finally
            {
                // Frees the connection for reuse by the cleanup that follows.
                if (current != null) current.CanBeClose = true;
                CloseUnusedConnectionInPool();
            }

            return retVal;
        }
        #endregion

        #endregion

        #region SQLWrite
        #region Insert
        /// <summary>
        /// Execute a Command Asynchroneously (with the transaction if needed)
        /// </summary>
        public ReturnCodeGeneric<int> Insert( string _requestSQL, params object[] _parameters)
        {
            // Runs an INSERT and returns the new identity, or -1 when none was read.
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int> (ReturnCode.NOT_OK, -1);
            try
            {
                // Runs only while this instance is CONNECTED; other statuses give
                // NONE_DATABASE_CONNECTED.
                if (m_Status == InfraEnumStatus.CONNECTED)
                {
                    retVal = InsertSQL(_requestSQL, _parameters);
                    if ((bool)retVal) s_WaitCounter = 0;
                }
                else
                {
                    // The value stays -1 whenever the insert is not attempted.
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return retVal;
        }
		/// <summary>
		/// Execute the provided aynchroneous sql statement.
		/// </summary>
        private ReturnCodeGeneric<int> InsertSQL(string _requestSQL, params object[] _parameters)
        {
            int intCpt;

            // Up to 4 retries after the first attempt, so at most 5 executions on deadlock.
            int NbRetry = 4;
            bool bRetry = false;

            SqlCommand rCommand = null;
            string serverVersion = string.Empty;
            StringBuilder sb = new StringBuilder();
            SqlDataReader rDataReader = null;
            string requestSQL = _requestSQL;
            IInfraDatabaseConnection current = null;
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);

            try
            {
                ReturnCode retCode = GiveConnectionFromPool(ref current);
                if ((bool)retCode)
                {
                    // Tags literals as Unicode before the identity query is appended.
                    AddUnicodeTag(ref _requestSQL);

                    rCommand = current.Connection.CreateCommand();
                    rCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    rCommand.CommandType = CommandType.Text;
                    // every thing must be SQL server 2000 or >
                    serverVersion = current.Connection.ServerVersion;
                    // A version string beginning with "07" gets @@IDENTITY; every other version
                    // gets SCOPE_IDENTITY().
                    if (serverVersion.Substring(0, 2).ToString() == "07")
                    {
                        rCommand.CommandText = _requestSQL + "; SELECT @@IDENTITY;";
                    }
                    else
                    {
                        // SCOPE_IDENTITY() returns the identity created in the current scope, so
                        // identities created by triggers are not picked up.
                        rCommand.CommandText = _requestSQL + "; SELECT SCOPE_IDENTITY();";
                    }

                    // Enlists the insert in this instance's transaction when one is open.
                    if (m_DatabaseConnectionForTransaction != null)
                        rCommand.Transaction = m_DatabaseConnectionForTransaction.Transaction;
                    
                    if (s_ActivateLatestQueries)
                    {
                        sb.Append(rCommand.CommandText);
                    }

                    for (intCpt = 0; intCpt < _parameters.Length; intCpt++)
                    {
                        if (_parameters[intCpt] != null)
                        {
                            if (_parameters[intCpt] is uint) _parameters[intCpt] = (int)((uint)_parameters[intCpt]);
                            if (_parameters[intCpt] is ushort) _parameters[intCpt] = (short)((ushort)_parameters[intCpt]);
                            if (_parameters[intCpt] is ulong) _parameters[intCpt] = (long)((ulong)_parameters[intCpt]);

                            rCommand.Parameters.AddWithValue("@" + (intCpt + 1).ToString(), _parameters[intCpt]);

                            if (s_ActivateLatestQueries)
                            {
                                sb.Append(" - ").Append(_parameters[intCpt].ToString());
                            }
                        }
                        else
                        {
                            rCommand.Parameters.AddWithValue("@" + (intCpt + 1).ToString(), DBNull.Value);
                            if (s_ActivateLatestQueries)
                            {
                                sb.Append(" - ").Append("NULL");
                            }
                        }
                    }

                    if (s_ActivateLatestQueries)
                    {
                        m_LastQuery = sb.ToString();
                    }

                    try
                    {
                        if (s_ActivateLatestQueries)
                        {
                            s_LatestQueries.Add(FactoryPrivate.Instance.CreateLatestQuery(sb.ToString(), IPDebug.GetStackTrace()));
                            if (s_LatestQueries.Count > 200)
                            {
                                s_LatestQueries.RemoveRange(0, 50);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e);
                    }

                    // Deadlock retry loop. Only SqlException class 13 number 1205 is retried, and
                    // only when no transaction is open on this instance, with 2 s between
                    // attempts. For example, deadlocks on attempts 1 to 4 take NbRetry from 4 to
                    // 0, and a fifth deadlock is thrown on.
                    do
                    {
                        try
                        {
                            if (s_ActivateLatestQueries)
                            {
                                InfraStaticPublic.Instance.Log.AddLog("SQL Queries", "InsertSQL " + sb.ToString());
                            }
                            // Cleared before each attempt so the loop ends unless a deadlock asks
                            // for another run.
                            bRetry = false;

                            try
                            {

                                current.Reset();
                                current.CurrentCommand = sb.ToString();
                                // Uses a reader rather than a non-query because the appended
                                // SELECT returns the identity; the insert callback exposes it as
                                // InsertDataReader.
                                rCommand.BeginExecuteReader(new AsyncCallback(current.InsertCallBack), rCommand);

                                current.WaitOne();
                                // The reader is kept until the finally block closes it.
                                rDataReader = current.InsertDataReader;
                            }
                            catch (System.TimeoutException e)
                            {
                                current.Connection.Close();
                                ForceRealCloseOneConnectionInPool(ref current);
                                InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e, Environment.StackTrace);
                                retVal.ReturnCode = ReturnCode.TIMEOUT;
                                // Returning from inside the loop still runs the outer finally,
                                // which disposes the command and releases the connection.
                                return retVal;
                            }
                            catch (System.Threading.ThreadAbortException)
                            {
                                // Closing before the runtime raises the abort again keeps the
                                // aborted statement off the pool.
                                current.Connection.Close();
                                ForceRealCloseOneConnectionInPool(ref current);
                                InfraStaticPublic.Instance.Log.AddLog(m_ExternLogType, "InsertSQL Thread Aborted -> kill DB Connexion");
                            }
                        }
                        catch (SqlException msqlException)
                        {
                            // Only deadlocks outside a transaction are retried, and the same
                            // command is re-sent with the same parameters.
                            if (msqlException.Class == 13 && msqlException.Number == 1205 && NbRetry > 0 && m_DatabaseConnectionForTransaction == null)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_ExternLogType, "Exception " + msqlException.Message + " --- Retry left = " + NbRetry + " --- Stack : " + msqlException.StackTrace);	// deadlock
                                // Each retry uses up one of the four allowed.
                                NbRetry--;
                                bRetry = true;
                                // Waiting 2 s gives the competing transaction time to finish
                                // before the same command is sent again.
                                Thread.Sleep(2000);
                            }
                            else
                            {
                                // Any other SqlException leaves the loop and reaches the outer
                                // SqlException handler, where duplicate keys are mapped.
                                throw msqlException;
                            }
                        }
                    }
                    while (bRetry == true);

                    // Get the inserted value of the ID
                    try
                    {
                        // Reads the first row of the first result set. That is the appended SELECT
                        // only when the caller's statement returns no rows of its own.
                        if (rDataReader != null)
                        {
                            // SQL NULL, returned when no identity was generated, leaves
                            // ReturnValue at -1.
                            if (rDataReader.Read() && rDataReader.GetValue(0) != DBNull.Value)
                            {
                                // SCOPE_IDENTITY() is numeric(38,0), so the value is read as
                                // SqlDecimal and narrowed to int. A value beyond int range throws
                                // and is swallowed, leaving -1.
                                retVal.ReturnValue = (int)(decimal)rDataReader.GetSqlDecimal(0);
                            }
                        }
                    }
                    catch
                    {
                        // evite plantage si le rdatareader est null
                    }

                    // OK means the insert ran, whether or not an identity was read.
                    retVal.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    retVal.ReturnCode = retCode;
                }
            }
            catch (SqlException e)
            {
                // Duplicate violations get their own codes so callers can tell them from other
                // failures.
                switch (e.Number)
                {
                    // SQL Server error 2601 is mapped to ERROR_INSERT_DUPLICATE_UNIQUE_INDEX, and
                    // 2627 to ERROR_INSERT_DUPLICATE_KEY.
                    case 2601:
                        retVal.ReturnCode = ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX;
                        break;
                    case 2627:
                        retVal.ReturnCode = ReturnCode.ERROR_INSERT_DUPLICATE_KEY;
					break;
					default:
                        retVal.ReturnCode = ReturnCode.NOT_OK;
                        InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e, "Command :" + sb + " \r\nTrace : " + Environment.StackTrace);
					break;
                }

				// The message checks run after the number mapping; an open-reader error retries
				// the whole insert recursively on a fresh connection.
				if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
				{
					InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + current.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
					ForceRealCloseOneConnectionInPool(ref current);
					return InsertSQL(requestSQL, _parameters);
				}
				else if (e.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
				{
					ReceivedTimeOut(current);
					retVal.ReturnCode = ReturnCode.TIMEOUT;
				}
				// Class 16 number 1222 overrides any earlier code with TIMEOUT after destroying
				// the connection.
				if (e != null && e.Class == 16 && e.Number == 1222)
				{
					ReceivedTimeOut(current);
					retVal.ReturnCode = ReturnCode.TIMEOUT;
				}
                
            }
            catch (Exception e)
            {
                // Non-SQL exceptions get the same open-reader retry, and are otherwise logged as
                // NOT_OK.
                if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + current.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref current);
                    return InsertSQL(requestSQL, _parameters);
                }
                InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e, "Command :" + sb + " \r\nTrace : " + Environment.StackTrace);
                retVal.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (current != null) current.CanBeClose = true;
                // The reader must be closed before the connection counts as free and can be
                // reused.
                if (rDataReader != null) { rDataReader.Close(); rDataReader = null; }
                if (rCommand != null) { rCommand.Dispose(); rCommand = null; }
                CloseUnusedConnectionInPool();
            }
            
            return retVal;
        }
        #endregion
        #region Update
        /// <summary>
        /// Update The Database using an Asynchronous Connection
        /// </summary>
        public ReturnCodeGeneric<int> Update(string _requestSQL, params object[] _parameters)
        {
            // Runs an UPDATE and returns the count set by the update callback, or -1 when not
            // attempted.
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            try
            {
                if (m_Status == InfraEnumStatus.CONNECTED)
                {
                    retVal = UpdateSQL(_requestSQL, _parameters);
                    if ((bool)retVal) s_WaitCounter = 0;
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return retVal;
        }

        /// <summary>
        /// Same steps as InsertSQL without the identity query: bind, log, execute without reading
        /// rows, and retry deadlocks outside transactions.
        /// </summary>
        private ReturnCodeGeneric<int> UpdateSQL(string _requestSQL, params object[] _parameters)
        {
            int intCpt;

            int NbRetry = 4;
            bool bRetry = false;

            SqlCommand rCommand = null;
            StringBuilder sb = new StringBuilder();

            string requestSQL = _requestSQL;
            IInfraDatabaseConnection current = null;
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            try
            {
                ReturnCode retCode = GiveConnectionFromPool(ref current);
                if ((bool)retCode)
                {
                    AddUnicodeTag(ref _requestSQL);

                    rCommand = current.Connection.CreateCommand();
                    rCommand.CommandType = CommandType.Text;
                    rCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    // The text is sent as given; no AddNoLock wrapper is applied to updates.
                    rCommand.CommandText = _requestSQL;
                    
                    if (m_DatabaseConnectionForTransaction != null)
                        rCommand.Transaction = m_DatabaseConnectionForTransaction.Transaction;

                    if (s_ActivateLatestQueries)
                    {
                        sb.Append(rCommand.CommandText);
                    }

                    for (intCpt = 0; intCpt < _parameters.Length; intCpt++)
                    {
                        if (_parameters[intCpt] != null)
                        {
                            // At most one recast can match a value, so the else-if chain gives the
                            // same result as the separate tests in the other workers.
                            if (_parameters[intCpt] is uint) _parameters[intCpt] = (int)((uint)_parameters[intCpt]);
                            else if (_parameters[intCpt] is ushort) _parameters[intCpt] = (short)((ushort)_parameters[intCpt]);
                            else if (_parameters[intCpt] is ulong) _parameters[intCpt] = (long)((ulong)_parameters[intCpt]);

                            rCommand.Parameters.AddWithValue("@" + (intCpt + 1).ToString(), _parameters[intCpt]);

                            if (s_ActivateLatestQueries)
                            {
                                sb.Append(" - ").Append(_parameters[intCpt].ToString());
                            }
                        }
                        else
                        {
                            rCommand.Parameters.AddWithValue("@" + (intCpt + 1).ToString(), DBNull.Value);
                            if (s_ActivateLatestQueries)
                            {
                                sb.Append( " - ").Append( "NULL" );
                            }
                        }
                    }

                    if (s_ActivateLatestQueries)
                    {
                        m_LastQuery = sb.ToString();
                    }

                    try
                    {
                        if (s_ActivateLatestQueries)
                        {
                            s_LatestQueries.Add(FactoryPrivate.Instance.CreateLatestQuery(sb.ToString(), IPDebug.GetStackTrace()));
                            if (s_LatestQueries.Count > 200)
                            {
                                s_LatestQueries.RemoveRange(0, 50);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e);
                    }

                    do
                    {
                        try
                        {
                            if (s_ActivateLatestQueries)
                            {
                                InfraStaticPublic.Instance.Log.AddLog("SQL Queries", "UpdateSQL " + sb.ToString());
                            }
                            bRetry = false;

                            try
                            {
                                current.Reset();
                                current.CurrentCommand = sb.ToString();
                                // BeginExecuteNonQuery with the update callback; WaitOne below
                                // blocks until the callback signals.
                                rCommand.BeginExecuteNonQuery(new AsyncCallback(current.UpdateCallBack), rCommand);

                                current.WaitOne();
                                // Takes the value the update callback stored on the connection.
                                retVal.ReturnValue = current.UpdateRetVal;

                            }
                            catch (System.TimeoutException e)
                            {
                                current.Connection.Close();
                                ForceRealCloseOneConnectionInPool(ref current);
                                InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e, Environment.StackTrace);
                                retVal.ReturnCode = ReturnCode.TIMEOUT;
                                return retVal;
                            }
                            catch (System.Threading.ThreadAbortException)
                            {
                                current.Connection.Close();
                                ForceRealCloseOneConnectionInPool(ref current);
                                InfraStaticPublic.Instance.Log.AddLog(m_ExternLogType, "UpdateSQL Thread Aborted -> kill DB Connexion");
                            }
                        }
                        catch (SqlException msqlException)
                        {
                            // Deadlock retry only outside a transaction; the same command and
                            // parameters are re-sent after 2 s.
                            if (msqlException.Class == 13 && msqlException.Number == 1205 && NbRetry > 0 && m_DatabaseConnectionForTransaction == null)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_ExternLogType, "Exception " + msqlException.Message + " --- Retry left = " + NbRetry + " --- Stack : " + msqlException.StackTrace);	// deadlock
                                NbRetry--;
                                bRetry = true;
                                System.Threading.Thread.Sleep(2000);
                            }
                            else
                            {
                                throw msqlException;
                            }
                        }
                    }
                    while (bRetry == true);

                    // Reached only when every attempt finished without an uncaught exception.
                    retVal.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    retVal.ReturnCode = retCode;
                }
            }
            catch (Exception e)
            {
                // Open-reader errors retry recursively. Timeouts and class 16 number 1222 give
                // TIMEOUT. Other SqlExceptions keep the initial NOT_OK, and so do non-SQL errors.
                if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + current.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref current);
                    return UpdateSQL(requestSQL, _parameters);
                }
                else if (e.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(current);
                    retVal.ReturnCode = ReturnCode.TIMEOUT;
                }
                else if (e is SqlException)
                {
                    // Only class 16 number 1222 changes the code; other SqlExceptions keep NOT_OK
                    // from initialisation.
                    if (((SqlException)e).Class == 16 && ((SqlException)e).Number == 1222)
                    {
                        ReceivedTimeOut(current);
                        retVal.ReturnCode = ReturnCode.TIMEOUT;
                    }
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NOT_OK;
                }
                // Every caught error is logged, including the ones that become TIMEOUT.
                InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e, "Command :" + sb + " \r\nTrace : " + Environment.StackTrace);
            }
            finally
            {
                if (current != null) current.CanBeClose = true;
                if (rCommand != null) { rCommand.Dispose(); rCommand = null; }
                CloseUnusedConnectionInPool();
            }

            return retVal;
        }
        #endregion
        #region Delete
        /// <summary>
        /// Delete Command on the database Asynchroneously
        /// </summary>
        public ReturnCodeGeneric<int> Delete(string _requestSQL, params object[] _parameters)
        {
            // Runs a DELETE and returns the value set by the delete callback, or -1 when not
            // attempted.
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            try
            {
                if (m_Status == InfraEnumStatus.CONNECTED)
                {
                    retVal = DeleteSQL(_requestSQL, _parameters);
                    if ((bool)retVal) s_WaitCounter = 0;
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return retVal;
        }


        /// <summary>
        /// Same steps as UpdateSQL but with a single attempt; deadlocks are not retried here.
        /// </summary>
        private ReturnCodeGeneric<int> DeleteSQL(string _requestSQL, params object[] _parameters)
        {
            int intCpt;

            SqlCommand rCommand = null;
            StringBuilder sb = new StringBuilder();

            string requestSQL = _requestSQL;
            IInfraDatabaseConnection current = null;
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);

            try
            {
                ReturnCode retCode = GiveConnectionFromPool(ref current);
                if ((bool)retCode)
                {
                    AddUnicodeTag(ref _requestSQL);

                    rCommand = current.Connection.CreateCommand();
                    rCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    rCommand.CommandType = CommandType.Text;
                    // No AddNoLock wrapper; the text runs as given inside or outside a
                    // transaction.
                    rCommand.CommandText = _requestSQL;

                    if (m_DatabaseConnectionForTransaction != null)
                        rCommand.Transaction = m_DatabaseConnectionForTransaction.Transaction;

                    if (s_ActivateLatestQueries)
                    {
                        sb.Append(rCommand.CommandText);
                    }

                    for (intCpt = 0; intCpt < _parameters.Length; intCpt++)
                    {
                        if (_parameters[intCpt] != null)
                        {
                            if (_parameters[intCpt] is uint) _parameters[intCpt] = (int)((uint)_parameters[intCpt]);
                            if (_parameters[intCpt] is ushort) _parameters[intCpt] = (short)((ushort)_parameters[intCpt]);
                            if (_parameters[intCpt] is ulong) _parameters[intCpt] = (long)((ulong)_parameters[intCpt]);

                            rCommand.Parameters.AddWithValue("@" + (intCpt + 1).ToString(), _parameters[intCpt]);

                            if (s_ActivateLatestQueries)
                            {
                                sb.Append(" - ").Append(_parameters[intCpt].ToString());
                            }
                        }
                        else
                        {
                            rCommand.Parameters.AddWithValue("@" + (intCpt + 1).ToString(), DBNull.Value);
                            if (s_ActivateLatestQueries)
                            {
                                sb.Append(" - ").Append( "NULL" );
                            }
                        }
                    }
                    
                    if (s_ActivateLatestQueries)
                    {
                        m_LastQuery = sb.ToString();
                    }

                    try
                    {
                        if (s_ActivateLatestQueries)
                        {
                            s_LatestQueries.Add(FactoryPrivate.Instance.CreateLatestQuery(sb.ToString(), IPDebug.GetStackTrace()));
                            if (s_LatestQueries.Count > 200)
                            {
                                s_LatestQueries.RemoveRange(0, 50);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e);
                    }

                    // Logging is wrapped separately, so a logging failure cannot stop the delete.
                    try
                    {
                        if (s_ActivateLatestQueries)
                        {
                            InfraStaticPublic.Instance.Log.AddLog("SQL Queries", "DeleteSQL " + sb.ToString());
                        }
                    }
                    catch (Exception e)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e);
                    }

                    try
                    {
                        current.Reset();
                        current.CurrentCommand = sb.ToString();
                        // Asynchronous non-query with the delete callback, followed by a blocking
                        // wait.
                        rCommand.BeginExecuteNonQuery(new AsyncCallback(current.DeleteCallBack), rCommand);

                        current.WaitOne();

                        // The result is taken from the connection after the wait returns.
                        retVal.ReturnValue = current.DeleteRetVal;

                    }
                    catch (System.TimeoutException e)
                    {
                        current.Connection.Close();
                        ForceRealCloseOneConnectionInPool(ref current);
                        InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e, Environment.StackTrace);
                        retVal.ReturnCode = ReturnCode.TIMEOUT;
                        return retVal;
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        current.Connection.Close();
                        ForceRealCloseOneConnectionInPool(ref current);
                        InfraStaticPublic.Instance.Log.AddLog(m_ExternLogType, "DeleteSQL Thread Aborted -> kill DB Connexion");
                    }

                    // OK is also reached after a thread-abort catch, whose exception the runtime
                    // raises again straight after.
                    retVal.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    retVal.ReturnCode = retCode;
                }
            }
            catch (Exception e)
            {
                if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + current.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref current);
                    // The recursive retry's result replaces retVal, but the log call below still
                    // records the original exception.
                    retVal = DeleteSQL(requestSQL, _parameters);
                }
                else if (e.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(current);
                    retVal.ReturnCode = ReturnCode.TIMEOUT;
                }
                else if (e is SqlException)
                {
                    if (((SqlException)e).Class == 16 && ((SqlException)e).Number == 1222)
                    {
                        ReceivedTimeOut(current);
                        retVal.ReturnCode = ReturnCode.TIMEOUT;
                    }
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NOT_OK;
                }
                // Logged on every error path, including after a successful retry.
                InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e, "Command :" + sb + " \r\nTrace : " + Environment.StackTrace);
            }
            finally
            {
                if (current != null) current.CanBeClose = true;
                if (rCommand != null) { rCommand.Dispose(); rCommand = null; }
                CloseUnusedConnectionInPool();
            }

            return retVal;
        }
        #endregion
        #region ExecuteProcedure

        /// <summary>
        /// Runs a stored procedure by name with typed parameters. Output and return values are
        /// copied back into the caller's parameter objects.
        /// </summary>
        public ReturnCodeGeneric<int> ExecuteProcedure(string _procedureName, params IInfraParameterData[] _parameters)
        {
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            try
            {
                if (m_Status == InfraEnumStatus.CONNECTED)
                {
                    retVal = PrivateExecuteProcedure(_procedureName, _parameters);
                    if ((bool)retVal) s_WaitCounter = 0;
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return retVal;
        }

        /// <summary>
        /// Opens a reader on a stored procedure synchronously. Parameters are bound by name with an
        /// explicit SqlDbType and direction.
        /// </summary>
        private ReturnCode OpenProcedure(out int intNumberOfRow, ref SqlDataReader refDataReader, string strProcedureName, params IInfraParameterData[] ObjParameters)
        {
            string requestSQL = "";
            ReturnCode retVal = ReturnCode.OK;
            int intCpt;
            SqlCommand rCommand;
            
            intNumberOfRow = -1;
            IInfraDatabaseConnection current = null;
            try
            {
                ReturnCode retCode = GiveConnectionFromPool(ref current);

                if ((bool)retCode)
                {
                    rCommand = current.Connection.CreateCommand();
                    rCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    // The command text is only the procedure name, because the command type is
                    // StoredProcedure.
                    rCommand.CommandText = strProcedureName;
                    rCommand.CommandType = CommandType.StoredProcedure;

                    if (m_DatabaseConnectionForTransaction != null)
                        rCommand.Transaction = m_DatabaseConnectionForTransaction.Transaction;

                    // Used only for logging and error messages.
                    requestSQL = rCommand.CommandText;

                    for (intCpt = 0; intCpt < ObjParameters.Length; intCpt++)
                    {
                        // A Size of 0 means no size is given to SqlClient.
                        if (ObjParameters[intCpt].Size == 0)
                            rCommand.Parameters.Add(ObjParameters[intCpt].Name, ObjParameters[intCpt].SqlDbType);
                        else
                            rCommand.Parameters.Add(ObjParameters[intCpt].Name, ObjParameters[intCpt].SqlDbType, ObjParameters[intCpt].Size);
                        // The direction decides whether a value is sent, returned, or both.
                        rCommand.Parameters[ObjParameters[intCpt].Name].Direction = ObjParameters[intCpt].Direction;
                        // A null Value leaves the SqlParameter's value unassigned. Callers send
                        // SQL NULL by passing DBNull.Value.
                        if (ObjParameters[intCpt].Value != null)
                            rCommand.Parameters[ObjParameters[intCpt].Name].Value = ObjParameters[intCpt].Value;
                    }

                    try
                    {
                        if (s_ActivateLatestQueries)
                        {
                            InfraStaticPublic.Instance.Log.AddLog("SQL Queries", "OpenProcedure " + requestSQL.ToString());
                        }

                        // Any execution error here becomes ERROR_INSIDE_PROCEDURE and never
                        // reaches the outer message-based recovery.
                        refDataReader = rCommand.ExecuteReader();
                        current.DataReaderBeginTime = DateTime.Now;
                        current.DataReader = refDataReader;

                    }
                    catch (Exception e)
                    {
                        // Logged under the caller's log type, then treated as an error inside the
                        // procedure.
                        InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e);
                        retVal = ReturnCode.ERROR_INSIDE_PROCEDURE;
                    }

                    // Copies every parameter's current value back, so output and return-value
                    // entries reflect the command after execution.
                    for (intCpt = 0; intCpt < ObjParameters.Length; intCpt++)
                    {
                        ObjParameters[intCpt].Value = rCommand.Parameters[ObjParameters[intCpt].Name].Value;
                    }

                    // Only the command is disposed; the reader stays open on the connection, which
                    // stays InUse until it is closed.
                    rCommand.Dispose();
                }
                else
                {
                    retVal = retCode;
                }
            }
            catch (Exception e)
            {
                if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + current.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref current);
                    return OpenProcedure(out intNumberOfRow, ref refDataReader, strProcedureName, ObjParameters);
                }
                else if (e.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(current);
                    return ReturnCode.TIMEOUT;
                }
                else
                {
                    retVal = ReturnCode.NOT_OK;
                    if (e is SqlException && ((SqlException)e).Class == 16 && ((SqlException)e).Number == 1222)
                    {
                        ReceivedTimeOut(current);
                        retVal = ReturnCode.TIMEOUT;
                    }
                    InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e, "Command :" + requestSQL + " \r\nTrace : " + Environment.StackTrace);
                }
            }
            finally
            {
                if (current != null) current.CanBeClose = true;
                CloseUnusedConnectionInPool();
            }

            return retVal;
        }

        /// <summary>
        /// Public entry for OpenProcedure; it runs only when this instance is CONNECTED.
        /// </summary>
        public ReturnCode OpenProcedure(ref SqlDataReader _dataReader, string _procedureName, params IInfraParameterData[] _parameters)
        {
            int iNumberOfRow;
            ReturnCode retVal = ReturnCode.NONE_DATABASE_CONNECTED;
            try
            {
                if (m_Status == InfraEnumStatus.CONNECTED)
                {
                    retVal = OpenProcedure(out iNumberOfRow, ref _dataReader, _procedureName, _parameters);
                    if ((bool)retVal) s_WaitCounter = 0;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                retVal = ReturnCode.NOT_OK;
            }
            return retVal;
        }

        /// <summary>
        /// Runs a stored procedure as a non-query. Deadlocks are retried up to four times outside a
        /// transaction, and all parameter values are copied back afterwards.
        /// </summary>
        private ReturnCodeGeneric<int> PrivateExecuteProcedure(string _procedureName, params IInfraParameterData[] _objParameters)
        {
            bool bRetry = false;
            
            int NbRetry = 4;
            int intCpt;
            SqlCommand rCommand;
            // Builds log text of the form name - @p=value. For example procedure P with @Key "A"
            // and a null @Value is logged as "P - @Key=A - @Value=Null".
            string requestSQL = string.Empty;
            IInfraDatabaseConnection current = null;
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            try
            {

                ReturnCode retCode = GiveConnectionFromPool(ref current);

                if ((bool)retCode)
                {
                    rCommand = current.Connection.CreateCommand();
                    rCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                    rCommand.CommandText = _procedureName;
                    rCommand.CommandType = CommandType.StoredProcedure;

                    if (m_DatabaseConnectionForTransaction != null)
                        rCommand.Transaction = m_DatabaseConnectionForTransaction.Transaction;

                    requestSQL = rCommand.CommandText;

                    for (intCpt = 0; intCpt < _objParameters.Length; intCpt++)
                    {
                        if (_objParameters[intCpt].Size == 0)
                        {
                            rCommand.Parameters.Add(_objParameters[intCpt].Name, _objParameters[intCpt].SqlDbType);
                            // Both branches add the same log text; only the size argument differs.
                            requestSQL += " - " + _objParameters[intCpt].Name;
                        }
                        else
                        {
                            rCommand.Parameters.Add(_objParameters[intCpt].Name, _objParameters[intCpt].SqlDbType, _objParameters[intCpt].Size);
                            requestSQL += " - " + _objParameters[intCpt].Name;
                        }
                        rCommand.Parameters[_objParameters[intCpt].Name].Direction = _objParameters[intCpt].Direction;
                        if (_objParameters[intCpt].Value != null)
                        {
                            // A non-null value is both logged and assigned; a null value is logged
                            // as Null and left unassigned.
                            requestSQL += "=" + _objParameters[intCpt].Value;
                            rCommand.Parameters[_objParameters[intCpt].Name].Value = _objParameters[intCpt].Value;
                        }
                        else
                        {
                            requestSQL += "=Null";
                        }
                    }

                    // Any exception inside the loop is caught here. Only a class 13 number 1205
                    // SqlException outside a transaction retries; every other error becomes
                    // ERROR_INSIDE_PROCEDURE.
                    do
                    {
                        try
                        {
                            if (s_ActivateLatestQueries)
                            {
                                InfraStaticPublic.Instance.Log.AddLog("SQL Queries", "ExecuteProcedure " + requestSQL.ToString());
                            }
                            bRetry = false;

                            try
                            {
                                current.Reset();
                                current.CurrentCommand = requestSQL;
                                // Asynchronous non-query with the procedure callback; ProcRetVal
                                // below is read after the wait.
                                rCommand.BeginExecuteNonQuery(new AsyncCallback(current.ExecProcCallBack), rCommand);

                                current.WaitOne();
                                retVal.ReturnValue = current.ProcRetVal;
                                retVal.ReturnCode = ReturnCode.OK;
                            }
                            catch (System.TimeoutException e)
                            {
                                // A TimeoutException leaves ReturnCode at its initial NOT_OK after
                                // the connection is destroyed.
                                current.Connection.Close();
                                ForceRealCloseOneConnectionInPool(ref current);
                                InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e, Environment.StackTrace);

                            }
                            catch (System.Threading.ThreadAbortException)
                            {
                                current.Connection.Close();
                                ForceRealCloseOneConnectionInPool(ref current);
                                InfraStaticPublic.Instance.Log.AddLog(m_ExternLogType, "ExecuteProcedure Thread Aborted -> kill DB Connexion");
                            }
                        }
                        catch (Exception ex)
                        {
                            // The retry runs the same command with the same parameter values after
                            // a 2 s pause.
                            if (ex is SqlException && ((SqlException)ex).Class == 13 && ((SqlException)ex).Number == 1205 && NbRetry > 0 && m_DatabaseConnectionForTransaction == null)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_ExternLogType, "Exception " + ex.Message + " --- Retry left = " + NbRetry + " --- Stack : " + ex.StackTrace);	// deadlock
                                NbRetry--;
                                bRetry = true;
                                System.Threading.Thread.Sleep(2000);
                            }
                            else
                            {
                                InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, ex, "Command :" + requestSQL + " \r\nTrace : " + Environment.StackTrace);
                                // Non-deadlock errors are logged with the parameter text and
                                // reported as ERROR_INSIDE_PROCEDURE.
                                retVal.ReturnCode = ReturnCode.ERROR_INSIDE_PROCEDURE;
                            }
                        }
                    }
                    while (bRetry == true);

                    // GetParameter reads @Value from these copied-back values.
                    for (intCpt = 0; intCpt < _objParameters.Length; intCpt++)
                    {
                        _objParameters[intCpt].Value = rCommand.Parameters[_objParameters[intCpt].Name].Value;
                    }

                    rCommand.Dispose();
                }
                else
                {
                    retVal.ReturnCode = retCode;
                }
            }
            catch (Exception e)
            {
                if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                {
                    InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + current.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    ForceRealCloseOneConnectionInPool(ref current);
                    // Retries through the public ExecuteProcedure, which checks Status again. The
                    // exception is still logged afterwards.
                    retVal = ExecuteProcedure(_procedureName, _objParameters);
                }
                else if (e.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                {
                    ReceivedTimeOut(current);
                    retVal.ReturnCode = ReturnCode.TIMEOUT;
                }
                else if (e is SqlException && ((SqlException)e).Class == 16 && ((SqlException)e).Number == 1222)
                {
                    ReceivedTimeOut(current);
                    retVal.ReturnCode = ReturnCode.TIMEOUT;
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NOT_OK;                    
                }
                InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e, "Command :" + requestSQL + " \r\nTrace : " + Environment.StackTrace);
            }
            finally
            {
                if (current != null) current.CanBeClose = true;
                CloseUnusedConnectionInPool();
            }

            return retVal;
        }
        #endregion
        #region Transaction
        /// <summary>
        /// Opens a transaction on a connection reserved for this instance. Until commit or
        /// rollback, every command of this instance runs on it.
        /// </summary>
        public ReturnCode BeginTransaction(IsolationLevel _isolationLevel)
        {
            ReturnCode retVal = ReturnCode.NONE_DATABASE_CONNECTED;
            try
            {
                if (m_Status == InfraEnumStatus.CONNECTED)
                {
                    retVal = PrivateBeginTransaction(_isolationLevel);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                retVal = ReturnCode.NOT_OK;
            }
            return retVal;
        }


        /// <summary>
        /// Reserves a pooled connection and starts a SqlTransaction on it at the requested
        /// isolation level.
        /// </summary>
        private ReturnCode PrivateBeginTransaction(IsolationLevel _isolationLevel)
        {          
            ReturnCode retVal = ReturnCode.OK;
            try
            {
                try
                {
                    // A second begin while one is held destroys the old connection, which rolls
                    // back its open transaction, and then starts fresh.
                    if (m_DatabaseConnectionForTransaction != null)
                    {
                        InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Try to open twice transaction on the same connection !!! Stack Trace open \r\n" + m_DatabaseConnectionForTransaction.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                        ForceRealCloseOneConnectionInPool(ref m_DatabaseConnectionForTransaction);
                    }

                    // ForceRealCloseOneConnectionInPool nulls the field only when the connection
                    // was still in the pool; otherwise the field stays set and the else branch
                    // refuses with NOT_OK.
                    if (m_DatabaseConnectionForTransaction == null)
                    {
                        // The field is passed by reference, so the borrowed connection is stored
                        // directly as this instance's transaction connection.
                        ReturnCode retCode = GiveConnectionFromPool(ref m_DatabaseConnectionForTransaction);
                        if ((bool)retCode)
                        {
                            // A connection that already carries a transaction is not reused for a
                            // new one; NOT_OK is returned and the field stays set.
                            if (m_DatabaseConnectionForTransaction.Transaction == null)
                            {
                                m_DatabaseConnectionForTransaction.TransactionConnectionBeginTime = DateTime.Now;
                                // The transaction is named "Transaction" and starts at the
                                // caller's isolation level.
                                m_DatabaseConnectionForTransaction.Transaction = m_DatabaseConnectionForTransaction.Connection.BeginTransaction(_isolationLevel, "Transaction");


                                // AddNoLock needs this level to restore it after the
                                // read-uncommitted wrapper.
                                m_TransactionIsolationLevel = _isolationLevel;

                                // The prefix is visible in monitoring and in the watchdog
                                // messages.
                                m_DatabaseConnectionForTransaction.Name = "TRANSACTION on " + m_DatabaseConnectionForTransaction.Name;
                            }
                            else
                            {
                                retVal = ReturnCode.NOT_OK;
                            }
                        }
                        else
                        {
                            retVal = retCode;
                        }
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Try to open twice transaction on the same connection!!!");
                        retVal = ReturnCode.NOT_OK;
                    }
                }
                catch (Exception e)
                {
                    if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                    {
                        InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + m_DatabaseConnectionForTransaction.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                        ForceRealCloseOneConnectionInPool(ref m_DatabaseConnectionForTransaction);
                        // The retry goes through the public method, which checks Status again.
                        return BeginTransaction(_isolationLevel);
                    }
                    else if (e.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                    {
                        ReceivedTimeOut(m_DatabaseConnectionForTransaction);
                        return ReturnCode.TIMEOUT;
                    }
                    else
                    {
                        retVal = ReturnCode.NOT_OK;
                        if (e is SqlException && ((SqlException)e).Class == 16 && ((SqlException)e).Number == 1222)
                        {
                            ReceivedTimeOut(m_DatabaseConnectionForTransaction);
                            retVal = ReturnCode.TIMEOUT;
                        }
                        InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e);
                    }

                }
            }
            finally
            {
                // CanBeClose is set, but the attached transaction keeps
                // CloseUnusedConnectionInPool from freeing the connection. DoVerifyConnection
                // warns between 45 and 55 s after TransactionConnectionBeginTime and rolls back at
                // 90 s.
                if (m_DatabaseConnectionForTransaction != null) m_DatabaseConnectionForTransaction.CanBeClose = true;
                CloseUnusedConnectionInPool();
            }

            return retVal;
        }

        /// <summary>
        /// Commit la Trasaction dans la base de données
        /// </summary>
        public ReturnCode CommitTransaction()
        {
            // Unlike the other public methods, exceptions from the commit are logged and then
            // thrown on to the caller.
            ReturnCode retVal = ReturnCode.NONE_DATABASE_CONNECTED;
            try
            {
                if (m_Status == InfraEnumStatus.CONNECTED)
                {
                    retVal = PrivateCommitTransaction();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                // The exception is thrown on, so callers of CommitTransaction must handle it.
                throw e;
            }
            return retVal;
        }

        /// <summary>
        /// Commit la Trasaction dans la base de données
        /// </summary>
        private ReturnCode PrivateCommitTransaction()
        {
            // Holds the command that resets the isolation level after the commit.
            SqlCommand rCommand=null;
            ReturnCode retVal = ReturnCode.OK;
            try
            {
                try
                {
                    if (m_DatabaseConnectionForTransaction != null)
                    {
                        if (m_DatabaseConnectionForTransaction.Transaction != null)
                        {
                            // Reset first so AddNoLock stops using the transaction's level.
                            m_TransactionIsolationLevel = IsolationLevel.Unspecified;

                            // Commits the pending work on the reserved connection.
                            m_DatabaseConnectionForTransaction.Transaction.Commit();

                            // The isolation level chosen for the transaction stays on the session
                            // after it ends, so the connection is set to read uncommitted before
                            // going back to the pool.
                            rCommand = m_DatabaseConnectionForTransaction.Connection.CreateCommand();
                            rCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                            rCommand.CommandText = "set transaction isolation level read uncommitted;";
                            rCommand.CommandType = CommandType.Text;
                            rCommand.ExecuteNonQuery();

                            // Clearing the transaction lets CloseUnusedConnectionInPool treat the
                            // connection as free.
                            m_DatabaseConnectionForTransaction.Transaction = null;
                        }
                        else
                        {
                            // A reserved connection without a transaction is logged, and the
                            // method still returns OK and releases it.
                            InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Transaction is null while CommitTransaction");
                        }
                    }
                    else
                    {
                        // Committing with nothing reserved returns NOT_OK.
                        retVal = ReturnCode.NOT_OK;
                    }
                }
                catch (Exception e)
                {
                    // An open reader is only logged here; the connection is then destroyed like
                    // any other failure, discarding the uncommitted work.
                    if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                    {
                        InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + m_DatabaseConnectionForTransaction.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    }
                    else if (e.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                    {
                        ReceivedTimeOut(m_DatabaseConnectionForTransaction);
                        return ReturnCode.TIMEOUT;
                    }
                    // Destroying the connection rolls back whatever transaction it carried.
                    ForceRealCloseOneConnectionInPool(ref m_DatabaseConnectionForTransaction);
                    m_DatabaseConnectionForTransaction = null;
                    retVal = ReturnCode.NOT_OK;
                    if (e is SqlException && ((SqlException)e).Class == 16 && ((SqlException)e).Number == 1222)
                    {
                        ReceivedTimeOut(m_DatabaseConnectionForTransaction);
                        retVal = ReturnCode.TIMEOUT;
                    }
                    InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e);

                    // Thrown after logging, so the public CommitTransaction logs it again and
                    // throws it on.
                    throw e;
                }
            }
            finally
            {
                if (rCommand != null)
                {
                    rCommand.Dispose();
                    rCommand = null;
                }
                // Returns the connection to the pool instead of closing it, rolls back any
                // transaction still attached, and clears the field so this instance borrows
                // normally again.
                CloseOneConnectionInPool(ref m_DatabaseConnectionForTransaction);
                m_DatabaseConnectionForTransaction = null;
                CloseUnusedConnectionInPool();
            }

            return retVal;
        }

        /// <summary>
        /// RollBack la Trasaction dans la base de données
        /// </summary>
        public ReturnCode RollBackTransaction()
        {
            // Rolls back this instance's transaction; errors are logged and returned as NOT_OK
            // rather than thrown.
            ReturnCode retVal = ReturnCode.NONE_DATABASE_CONNECTED;
            try
            {
                if (m_Status == InfraEnumStatus.CONNECTED)
                {
                    retVal = PrivateRollBackTransaction();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                retVal = ReturnCode.NOT_OK;
            }
            return retVal;
        }

        /// <summary>
        /// RollBack la Trasaction dans la base de données
        /// </summary>
        private ReturnCode PrivateRollBackTransaction()
        {
            // Same sequence as the commit with Rollback, and without throwing.
            SqlCommand rCommand = null;
            ReturnCode retVal = ReturnCode.OK;
            try
            {
                try
                {
                    if (m_DatabaseConnectionForTransaction != null)
                    {
                        if (m_DatabaseConnectionForTransaction.Transaction != null)
                        {
                            // Reset before the rollback so AddNoLock no longer adds the
                            // transaction's level.
                            m_TransactionIsolationLevel = IsolationLevel.Unspecified;

                            m_DatabaseConnectionForTransaction.Transaction.Rollback();

                            rCommand = m_DatabaseConnectionForTransaction.Connection.CreateCommand();
                            rCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
                            rCommand.CommandText = "set transaction isolation level read uncommitted;";
                            rCommand.CommandType = CommandType.Text;
                            rCommand.ExecuteNonQuery();

                            m_DatabaseConnectionForTransaction.Transaction = null;
                        }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Transaction is null while RollBackTransaction");
                        }
                    }
                    else
                    {
                        retVal = ReturnCode.NOT_OK;
                    }
                }
                catch (Exception e)
                {
                    if (e.Message == "There is already an open DataReader associated with this Command which must be closed first.")
                    {
                        InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A datareader was still open -> Restart the connection !!! Stack Trace open \r\n" + m_DatabaseConnectionForTransaction.OpenStackTrace + "reuse \r\n" + Environment.StackTrace);
                    }
                    else if (e.Message == "Timeout expired.  The timeout period elapsed prior to completion of the operation or the server is not responding.")
                    {
                        ReceivedTimeOut(m_DatabaseConnectionForTransaction);
                        return ReturnCode.TIMEOUT;
                    }
                    // The failed connection is destroyed; the finally block then finds nothing to
                    // release.
                    ForceRealCloseOneConnectionInPool(ref m_DatabaseConnectionForTransaction);
                    retVal = ReturnCode.NOT_OK;
                    if (e is SqlException && ((SqlException)e).Class == 16 && ((SqlException)e).Number == 1222)
                    {
                        ReceivedTimeOut(m_DatabaseConnectionForTransaction);
                        retVal = ReturnCode.TIMEOUT;
                    }
                    InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e);
                }
            }
            finally
            {
                if (rCommand != null)
                {
                    rCommand.Dispose();
                    rCommand = null;
                }
                // Frees the reserved connection and clears the reference whether or not the
                // rollback succeeded.
                CloseOneConnectionInPool(ref m_DatabaseConnectionForTransaction);
                m_DatabaseConnectionForTransaction = null;
                CloseUnusedConnectionInPool();
            }

            return retVal;
        }
        #endregion
        #region Parameter Management
        /// <summary>
        /// Reads a key through TorbetorSp_GetParameter. The key holds up to 64 characters and the
        /// value up to 256. ReturnValue stays empty when the stored value is NULL.
        /// </summary>
        public ReturnCodeGeneric<string> GetParameter(string _key)
        {
            // Three parameters: key in, value out and the procedure's return value.
            IInfraParameterData[] parameterData = new IInfraParameterData[3];
            ReturnCodeGeneric<string> retVal = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, string.Empty);

            try
            {
                if (m_Status == InfraEnumStatus.CONNECTED)
                {
                    // The key is sent as NVARCHAR(64).
                    parameterData[0] = FactoryPrivate.Instance.CreateParameterData( "@Key", _key, ParameterDirection.Input, SqlDbType.NVarChar, 64) ;
                    // Output buffer of 256 characters, filled by the procedure and copied back by
                    // PrivateExecuteProcedure.
                    parameterData[1] = FactoryPrivate.Instance.CreateParameterData("@Value", ParameterDirection.Output, SqlDbType.NVarChar, 256);
                    // The procedure's return value is collected but not inspected here.
                    parameterData[2] = FactoryPrivate.Instance.CreateParameterData("@RetVal", ParameterDirection.ReturnValue, SqlDbType.Int, 0);

                    // Read Parameter
                    if (ExecuteProcedure("TorbetorSp_GetParameter", parameterData) == ReturnCode.OK)
                    {
                        // OK means the procedure ran, not that the key exists.
                        retVal.ReturnCode = ReturnCode.OK;

                        // SQL NULL leaves ReturnValue as the empty string, so a missing key and an
                        // empty value look the same.
                        if (parameterData[1].Value != DBNull.Value)
                        {
                            retVal.ReturnValue = (string)parameterData[1].Value;
                        }
                    }
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // The key and any value read are logged with the exception.
                InfraStaticPublic.Instance.Log.AddError(s_LogType, "CIpRemoteDb : GetParameter() : ---- key : " + _key + " ---- value : " + retVal.ReturnValue);
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return retVal;
        }

        public ReturnCode SetParameter(string _key, string _value)
        {
            // Returns NOT_OK when this instance is not CONNECTED, unlike GetParameter, which
            // returns NONE_DATABASE_CONNECTED.
            ReturnCode retVal = ReturnCode.NOT_OK;
            IInfraParameterData[] parameterData = new IInfraParameterData[3];

            try
            {
                if (m_Status == InfraEnumStatus.CONNECTED)
                {
                    // Key and value are sent as NVARCHAR(64) and NVARCHAR(256).
                    parameterData[0] = FactoryPrivate.Instance.CreateParameterData("@Key", _key, ParameterDirection.Input, SqlDbType.NVarChar, 64);
                    parameterData[1] = FactoryPrivate.Instance.CreateParameterData("@Value", _value, ParameterDirection.Input, SqlDbType.NVarChar, 256);
                    parameterData[2] = FactoryPrivate.Instance.CreateParameterData("@RetVal", ParameterDirection.ReturnValue, SqlDbType.Int, 0);

                    // Write Parameter
                    if (ExecuteProcedure("TorbetorSp_SetParameter", parameterData) == ReturnCode.OK)
                    {
                        // Success means the procedure ran; its return value is not checked.
                        retVal = ReturnCode.OK;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return retVal;
        }

        /// <summary>
        /// Retrieve the Database GUID
        /// </summary>
        public string GetGuid()
        {
            // Returns the stored database identifier, creating and storing one when none is found.
            ReturnCodeGeneric<string> guid = null;
            try
            {
                // Reads the "DB_GUID" key through the stored procedure.
                guid = GetParameter("DB_GUID");

                // A failed read or an empty value both lead to a new identifier.
                if (guid != ReturnCode.OK || guid.ReturnValue == string.Empty)
                {
                    // "N" format gives 32 hex digits without hyphens.
                    guid.ReturnValue = Guid.NewGuid().ToString("N");
                    // Written straight into the Parameter table through Insert. Its return code is
                    // ignored, so the returned value may not have been saved.
                    Insert("Insert Into Parameter(ParameterKey,ParameterValue) Values (@1,@2)", "DB_GUID", guid.ReturnValue);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            // Returns the identifier, whether read from the database or newly generated.
            return guid.ReturnValue;
        }


        #endregion
        #endregion
        #region Fonction Servant a la gestion de connection en Pool
        #region Close unused connections
        /// <summary>
        /// Close all connection in pool if not used
        /// </summary>
        public void CloseUnusedConnectionInPool()
        {
            // Two passes under the pool lock. The first frees connections whose work is done. The
            // second closes idle connections from index WORK_POOLSIZE on, so at most ten idle ones
            // stay open.
            int i;
            bool bHaveClosed = false;
            IInfraDatabaseConnection current;
            try
            {
				lock (s_DatabaseConnectionPool)
                {

                    // Null entries are removed and i is decremented so the entry that moves into
                    // slot i is still checked.
                    for (i = 0; i < s_DatabaseConnectionPool.Count; i++)
                    {
                        if (s_DatabaseConnectionPool[i] != null)
                        {
                            // A connection is freed only when all four hold: its reader is absent
                            // or closed, it has no transaction, its user has set CanBeClose, and
                            // it is still InUse.
                            if ((s_DatabaseConnectionPool[i].DataReader == null || s_DatabaseConnectionPool[i].DataReader.IsClosed) &&
                                (s_DatabaseConnectionPool[i].Transaction == null) &&
								s_DatabaseConnectionPool[i].CanBeClose && s_DatabaseConnectionPool[i].InUse)
						  {
								// Clearing CanBeClose ready for the next borrower, who sets it
								// again when done.
								s_DatabaseConnectionPool[i].CanBeClose = false;
								s_DatabaseConnectionPool[i].InUse = false;
								s_DatabaseConnectionPool[i].Name = "";
								s_DatabaseConnectionPool[i].DataReader = null;
							}
                        }
                        else
                        {
                            // RemoveAt shifts later entries down, hence the i-- below.
                            s_DatabaseConnectionPool.RemoveAt(i);
                            i--;
                        }
                    }

                    // Idle entries at indexes 0 to 9 always stay open. For example, with 14
                    // entries where 10 and 12 are idle, both are closed and 12 remain.
                    for (i = WORK_POOLSIZE; i < s_DatabaseConnectionPool.Count; i++)
                    {
                        if (!s_DatabaseConnectionPool[i].InUse)
                        {
                            current = s_DatabaseConnectionPool[i];
                            Disconnect(ref current);

                            bHaveClosed = true;
                            s_DatabaseConnectionPool.RemoveAt(i);
                            i--;
                        }
                    }

                    // Empties the ADO.NET connection pools so the closed physical connections are
                    // really released.
                    if (bHaveClosed) SqlConnection.ClearAllPools();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }
        #endregion

        #region Fonction de clean, prend la base comme base de discution et donc peut attendre qu'il se passe qulque chose
        /// <summary>
        /// Close a connection in pool if not used
        /// </summary>
        public void ForceRealCloseOneConnectionInPool( ref IInfraDatabaseConnection _databaseConnection)
        {
            // Destroys one connection: closes its reader, rolls back its transaction, closes it,
            // disposes the wrapper, removes it from the pool and nulls the caller's reference. A
            // connection no longer in the pool is left untouched, and so is the reference.
            try
            {
                lock (s_DatabaseConnectionPool)
                {
                    // Wrappers already removed, for example by CloseAllConnectionInPool, are
                    // ignored, so the caller's variable keeps its value.
                    if (s_DatabaseConnectionPool.Contains(_databaseConnection))
                    {
                        // Each cleanup step has its own try, so a failing reader close does not
                        // stop the rollback or the close.
                        try
                        {
                            if (_databaseConnection.DataReader != null  && !_databaseConnection.DataReader.IsClosed )
                            {
                                _databaseConnection.DataReader.Close();
                                _databaseConnection.DataReader = null;
                            }
                        }
                        catch (Exception e)
                        {
                            InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                        }

                        // Rolling back before the close keeps pending work from being committed.
                        try
                        {
                            if (_databaseConnection.Transaction != null)
                            {
                                _databaseConnection.Transaction.Rollback();
                                _databaseConnection.Transaction = null;
                            }
                        }
                        catch (Exception e)
                        {
                            InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                        }

                        // The physical connection is closed even if the earlier steps failed.
                        try
                        {
                            _databaseConnection.Connection.Close();

                        }
                        catch (Exception e)
                        {
                            InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                        }
						// Logged before disposing so every wrapper disposal is traced.
						InfraStaticPublic.Instance.Log.AddLog(s_LogType, "Disposing DatabaseConnection from: ForceRealCloseOneConnectionInPool");
			((IDisposable)_databaseConnection).Dispose();
                        s_DatabaseConnectionPool.Remove(_databaseConnection);
                        // Passed by ref, so fields such as m_DatabaseConnectionForTransaction
                        // become null as well.
                        _databaseConnection = null;


                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

        }
		#endregion

		#region Fonction de clean, ne prend pas la base de données en otage, en plus il n'attend pas qu'il passe quelque chose en base
		/// <summary>
		/// Close a connection in pool if not used
		/// </summary>
		public void CloseOneConnectionInPool( ref IInfraDatabaseConnection _databaseConnection)
        {
            // Gives a connection back without closing it: the reader is closed, any transaction
            // rolled back, and the connection marked idle if still pooled. The caller's reference
            // is not nulled, so callers clear it themselves.
            try
            {
                // A null reference is ignored.
                if (_databaseConnection != null)
                {
                    lock (s_DatabaseConnectionPool)
                    {
                        try
                        {
                            if (_databaseConnection.DataReader != null && !_databaseConnection.DataReader.IsClosed)
                            {
                                _databaseConnection.DataReader.Close();
                                _databaseConnection.DataReader = null;
                            }
                        }
                        catch (Exception e)
                        {
                            InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                        }

                        try
                        {
                            if (_databaseConnection.Transaction != null)
                            {
                                _databaseConnection.Transaction.Rollback();
                                _databaseConnection.Transaction = null;
                            }
                        }
                        catch (Exception e)
                        {
                            InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                        }

                        // Only connections still in the pool are marked idle.
                        try
                        {
                            if (s_DatabaseConnectionPool.Contains(_databaseConnection))
                            {
                                // InUse false makes the connection available to the next
                                // GiveConnectionFromPool immediately.
                                _databaseConnection.CanBeClose = true;
                                _databaseConnection.InUse = false;
                                _databaseConnection.Name = "";
                            }
                        }
                        catch (Exception e)
                        {
                            InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                        }


                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }
        #endregion

        #region FonctionCleanOld

        /// <summary>
        /// Test database mirroring
        /// </summary>
        public void LogCommitOverhead()
        {
            // Reads mirroring statistics through a short-lived connection to msdb, outside the
            // pool, and logs the value. Any SqlException turns this off for the rest of the
            // process.
            SqlConnection conn = null;
            SqlDataReader objDataReader = null;
            SqlCommand objCommand = null;
            try
            {
                // Stays false for good once a SqlException has occurred.
                if (s_IsInMirroringMode)
                {
                    // Same server and credentials, database switched to msdb.
                    IDataBaseInfo dbi = s_DataBaseInfo.Clone("msdb", string.Empty);

                    // A new connection outside the pool, closed again in the finally block.
                    conn = new SqlConnection(dbi.ConnectionString);
                    conn.Open();
                    if (conn.State == ConnectionState.Open)
                    {
                        // The configured database name is passed as @1 to the msdb monitoring
                        // procedure.
                        objCommand = new SqlCommand("EXECUTE sp_dbmmonitorresults @1,0,1 ", conn);
                        objCommand.Parameters.AddWithValue("@1", s_DataBaseInfo.DataBaseName);
                        try
                        {
                            objDataReader = objCommand.ExecuteReader();
                            if (objDataReader != null)
                            {
                                if (objDataReader.Read())
                                {
                                    // Only the first row's twelfth column (index 11) is used,
                                    // logged as commit overhead.
                                    string commitOverhead = objDataReader.GetValue(11).ToString();
                                    InfraStaticPublic.Instance.Log.AddLog("DatabaseMirroring", "Commit overhead = " + commitOverhead);

                                    int val;
                                    // Values above WORK_POOLSIZE (10) raise a critical entry.
                                    // Non-integer text such as "12.5" fails TryParse and raises
                                    // nothing.
                                    if (int.TryParse(commitOverhead, out val) && val > WORK_POOLSIZE)
                                    {
                                        InfraStaticPublic.Instance.Log.AddCritical("DatabaseMirroring", "Commit overhead too high = " + commitOverhead);
                                    }
                                }
                                objDataReader.Close();
                                objDataReader = null;
                            }
                        }
                        catch (SqlException e)
                        {
                            // SQL errors mean the database is treated as not mirrored, so later
                            // calls do nothing.
                            s_IsInMirroringMode = false;
                            InfraStaticPublic.Instance.Log.AddLog("DatabaseMirroring", "System is not under Database Mirroring because exception : " + e.Message);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            finally
            {
                // Reader, command and connection are released in that order even after an error.
                try
                {
                    if (objDataReader != null)
                    {
                        objDataReader.Close();
                        objDataReader = null;
                    }

                    if (objCommand != null)
                    {
                        objCommand.Dispose();
                        objCommand = null;
                    }

                    if (conn != null)
                    {
                        conn.Close();
                        conn.Dispose();
                        conn = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                }
            }
        }

        /// <summary>
        /// Forget the database information
        /// </summary>
        public void ReinitGestConnectDb()
        {
            try
            {
                // Later constructors that pass details will store new ones. Existing instances'
                // status handlers stop reacting while the info is null.
                s_DataBaseInfo = null;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }
		#endregion

		#endregion
		#region next
		/// <summary>
		/// Release this instance
		/// </summary>
		public void Dispose()
		{
			try
			{
				// Unsubscribing first stops status events from reaching this instance while it is
				// torn down.
				eTestConnectionStatusChanged -= new IPEvent<IInfraRemoteDbStatic, object>.IPEventEventHandler(CIpRemoteDb_EventTestConnectionStatusChanged);

				// s'il y a une transaction alors la roolback
				if (m_DatabaseConnectionForTransaction != null)
				{
					// Goes through the public method, which rolls back only while Status is
					// CONNECTED.
					RollBackTransaction();
				}

				// Instance bookkeeping and teardown happen under the same lock Initialize uses.
				lock (s_LockObject)
				{
					// Removal is by array reference, so only this instance's stack is removed.
					s_RemainingStacks.Remove(m_Stack);
					// The count is lowered only for tracked classes. A second Dispose of a tracked
					// instance finds no key once the count hit 0 and logs an error.
					if (s_InstanceLooker.ContainsKey(m_CallingClass))
					{
						s_InstanceLooker[m_CallingClass]--;
						s_InstanceLookerName[m_CallingClass].Remove(m_Name);
						// The entry is dropped when the class has no live instances left.
						if (s_InstanceLooker[m_CallingClass] == 0)
						{
							s_InstanceLooker.Remove(m_CallingClass);
							s_InstanceLookerName.Remove(m_CallingClass);
						}
					}
					else
					{
						if (!string.IsNullOrEmpty(m_CallingClass))
						{
							InfraStaticPublic.Instance.Log.AddError(s_LogType, "Assembly " + m_CallingClass + " could not be found in the dictionnary !!! - Destroy has probably be called twice");
						}
					}

					// si la classe fait déjà partie de la liste
					if (s_Instances.Contains(this))
					{
						// Membership gates the decrement, so disposing twice lowers s_Instance
						// only once.
						lock(s_Instances)
						{
						s_Instances.Remove(this);
						}
						// When this reaches 0, everything shared is torn down below.
						s_Instance--;
						

						// Test if it's the last instance to stop the thread
						if (s_Instance == 0)
						{
							// Both threads walk the pool, so they are stopped before it is closed
							// and set to null.
							s_ThreadVerifyConnection.Stop();
							s_ThreadVerifyConnection = null;

							s_ThreadDoCheckConnection.Stop();
							s_ThreadDoCheckConnection = null;

							// The test connection is outside the pool and is closed separately.
							if (s_testSqlConnection != null)
							{
								if (s_testSqlConnection.Connection.State != ConnectionState.Closed)
									s_testSqlConnection.Connection.Close();
                                InfraStaticPublic.Instance.Log.AddLog(s_LogType, "Disposing DatabaseConnection from: RemoteDb.Dispose()");
								((IDisposable)s_testSqlConnection).Dispose();
								s_testSqlConnection = null;
							}

							// Clearing the info means the next instance needs the full constructor
							// again.
							s_DataBaseInfo = null;
							SqlConnection.ClearAllPools();

							// Closes and disposes every pooled connection before the list is
							// dropped.
							CloseAllConnectionInPool();
							s_DatabaseConnectionPool = null;

							// Unregisters this, the last instance, from monitoring.
							InfraStaticPublic.Instance.Monitoring.UnRegisterMe(this);
						}

					

					}
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
			}
		}
		#endregion
        #region Infra


        /// <summary>
        /// Initialize our database infra
        /// </summary>
        private void Initialize(string _name, string _externLogType)
        {
			try
			{
			    int i;
			    // Caps this log type's file size at 5000000.
			    InfraStaticPublic.Instance.Log.SetMaxFileSize(s_LogType, 5000000);


			    // Counting and first-instance setup happen atomically, so exactly one caller
			    // builds the pool and starts the threads.
			    lock (s_LockObject)
			    {

			        s_Instance++;

			        // Only the first instance builds the pool, resets the shared status and starts
			        // the threads.
			        if (s_Instance == 1)
			        {
			            s_DatabaseConnectionPool = new List<IInfraDatabaseConnection>();
			            s_TestConnectionStatus = InfraEnumStatus.NOT_CONNECTED;

			            // One synchronous state-machine pass, so when details exist the status can
			            // already be CONNECTED before the threads start. It also ends s_FirstTurn.
			            DoCheckConnectionState();

			            string lib = string.Empty;
			            // Null when no managed entry assembly exists; "<null>" is used instead.
			            Assembly entryProcess = Assembly.GetEntryAssembly();
			            if (entryProcess != null)
			            {
			                lib = entryProcess.GetName().Name;
			            }
			            else
			            {
			                lib = "<null>";
			            }
			            // Instance name of the form name[pid]. For example entry assembly "Host"
			            // in process 4120 gives "Host[4120]".
			            string instanceName = lib + "[" + System.Diagnostics.Process.GetCurrentProcess().Id + "]";

			            // create the performance counter s_NumberOfPooledConnections
			            s_NumberOfPooledConnections = new PerformanceCounter();
			            // All six counters read the SqlServer data-provider category for this
			            // process instance.
			            s_NumberOfPooledConnections.CategoryName = ".NET Data Provider for SqlServer";
			            s_NumberOfPooledConnections.CounterName = "NumberOfPooledConnections";
			            s_NumberOfPooledConnections.InstanceName = instanceName;

			            // create the performance Counter NumberOfFreeConnections
			            s_NumberOfFreeConnections = new PerformanceCounter();
			            s_NumberOfFreeConnections.CategoryName = ".NET Data Provider for SqlServer";
			            s_NumberOfFreeConnections.CounterName = "NumberOfFreeConnections";
			            s_NumberOfFreeConnections.InstanceName = instanceName;

			            // create the performance Counter NumberOfNonPooledConnections
			            s_NumberOfNonPooledConnections = new PerformanceCounter();
			            s_NumberOfNonPooledConnections.CategoryName = ".NET Data Provider for SqlServer";
			            s_NumberOfNonPooledConnections.CounterName = "NumberOfNonPooledConnections";
			            s_NumberOfNonPooledConnections.InstanceName = instanceName;

			            // create the performance Counter NumberOfStasisConnections
			            s_NumberOfStasisConnections = new PerformanceCounter();
			            s_NumberOfStasisConnections.CategoryName = ".NET Data Provider for SqlServer";
			            s_NumberOfStasisConnections.CounterName = "NumberOfStasisConnections";
			            s_NumberOfStasisConnections.InstanceName = instanceName;

			            // create the performance Counter NumberOfActiveConnectionPools
			            s_NumberOfActiveConnectionPools = new PerformanceCounter();
			            s_NumberOfActiveConnectionPools.CategoryName = ".NET Data Provider for SqlServer";
			            s_NumberOfActiveConnectionPools.CounterName = "NumberOfActiveConnectionPools";
			            s_NumberOfActiveConnectionPools.InstanceName = instanceName;

			            // create the performance Counter NumberOfActiveConnections
			            s_NumberOfActiveConnections = new PerformanceCounter();
			            s_NumberOfActiveConnections.CategoryName = ".NET Data Provider for SqlServer";
			            s_NumberOfActiveConnections.CounterName = "NumberOfActiveConnections";
			            s_NumberOfActiveConnections.InstanceName = instanceName;


			            // Registered once, by the first instance; monitoring then calls GetData
			            // and ExecuteCommand.
			            InfraStaticPublic.Instance.Monitoring.RegisterMe(this);			          
			          
			            // Start the thread
			            s_ThreadVerifyConnection = new IPThread(new ThreadStart(DoVerifyConnection));
			            // Named threads are easier to identify in monitoring and debugging.
			            s_ThreadVerifyConnection.Name = "DoVerifyConnection";
			            // Starts the 10-second connection-verification loop.
			            s_ThreadVerifyConnection.Start();

			            // Start the thread
			            s_ThreadDoCheckConnection = new IPThread(new ThreadStart(DoCheckConnection));
			            s_ThreadDoCheckConnection.Name = "DoCheckConnection";
			            s_ThreadDoCheckConnection.Start();

			            // The configuration's LogSqlQueries flag decides whether query logging is
			            // on from the start.
			            SettingsConfigSection settingsSection = new SettingsConfigSection();
			            if( settingsSection != null)
			                s_ActivateLatestQueries = settingsSection.LogSqlQueries;

			        }

					// Every instance is listed so transaction connections can be checked across
					// instances.
					lock (s_Instances)
					{
						// add our instance to our up to date queue
						s_Instances.Add(this);
					}

			        // Per-class tracking happens only when logging is on at construction time.
			        if (s_ActivateLatestQueries)
			        {
			            // The stack is captured once and kept for the Dispose bookkeeping and
			            // monitoring.
			            m_Stack = IPDebug.GetStackTraceList();
			            s_RemainingStacks.Add(m_Stack);
			            for (i = 0; i < m_Stack.Length; i++)
			            {
			                // The first frame outside System and the listed infrastructure and
			                // data-access namespaces names the calling class. If none matches, the
			                // class stays empty and is counted under the empty key.
			                if (!m_Stack[i].Contains("at System.") && !m_Stack[i].Contains("TORBETOR.IPDirector.Infrastructure.InfraRemoteDB") && !m_Stack[i].Contains("TORBETOR.IPDirector.Infrastructure.FactoryPrivateBase") && !m_Stack[i].Contains("TORBETOR.IPDirector.DataAccess.DADataObject.RemoteDB") && !m_Stack[i].Contains("TORBETOR.IPDirector.Infrastructure."))
			                {
			                    m_CallingClass = IPDebug.GetCallingClassFromStackTraceEntry(m_Stack[i]);
			                    break;
			                }
			            }

			            // New classes start at 1 with an empty name list.
			            if (s_InstanceLooker.ContainsKey(m_CallingClass))
			            {
			                s_InstanceLooker[m_CallingClass]++;
			            }
			            else
			            {
			                s_InstanceLooker.Add(m_CallingClass, 1);
			                s_InstanceLookerName.Add(m_CallingClass, new List<string>());
			            }

			            // Duplicate names are allowed; Dispose removes one occurrence.
			            s_InstanceLookerName[m_CallingClass].Add(_name);
			        }
				}

			    // Every error from the query workers is logged under this caller-supplied type.
			    m_ExternLogType = _externLogType;

			    // if database info is valid so startup DB or else info not given yet through explicit ConnectDb
			    if (s_DataBaseInfo != null)
				{                   
					// The name is set only when details exist, so pooled connections of an
					// instance without details carry an empty name.
					m_Name = _name;
					// Subscribing makes this instance follow every later change of the shared test
					// status.
					eTestConnectionStatusChanged += new IPEvent<IInfraRemoteDbStatic, object>.IPEventEventHandler(CIpRemoteDb_EventTestConnectionStatusChanged);
					// Called once at once so Status reflects the current shared status without
					// waiting for the next change.
					CIpRemoteDb_EventTestConnectionStatusChanged(this, null);
			    }
			    else
			    {
			        // Without details no handler is subscribed, so this instance's Status never
			        // follows the shared test status.
			        WriteToCriticalAndError("Attempt to create a database connection without giving any connection information !!! (from " + _externLogType + " [" + _name + "])" );
			    }
			}
			catch (Exception e)
			{
			    InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
			}

		}
        #endregion
		#region QueryExecution
		#region Toplevel

		/// <summary>
		/// Connect to the database using Sql Server bound connection 
		/// object (ADO .Net Object Model).
		/// </summary>
		private static ReturnCode Connect(ref IInfraDatabaseConnection _connection, out ConnectionState rConnectionState)
        {
            // Opens the given connection reference only when it is null and details exist.
            // DoCheckConnectionState uses it for the test connection. A version check and a
            // licence check follow, mapped to return codes.
            ReturnCode retVal = ReturnCode.OK;
            SqlCommand rCommand = null;
            int retValue = -1;
            try
            {
                // A non-null reference is treated as already connected: OK is returned with its
                // current state.
                if (_connection == null && s_DataBaseInfo != null)
                {
                    InfraStaticPublic.Instance.Log.AddLog(s_LogType, "Connect()");

					// VerifPingAdress;
					if (IPNetwork.IsHostAccessible(s_DataBaseInfo.ServerNameWithoutInstance, false))
                    {


                        // Create the data base connexion
                        if (s_Instance < POOL_SIZE)
                        {            
								// Created only while the instance count is below POOL_SIZE (1000).
								_connection = FactoryPrivate.Instance.CreateDatabaseConnection(s_DataBaseInfo, true);
                        }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "DB Pool is full");
                        }


                        // Open the connection

                        if (_connection.Connection.State != ConnectionState.Open)
                        {
                            // A connection that did not open gives ERROR_WHILE_CONNECTING; the
                            // caller needs both OK and Open.
                            retVal = ReturnCode.ERROR_WHILE_CONNECTING;
                        }
                        else
                        {
                            // The version check is skipped when the configured version is exactly
                            // that literal.
                            if (s_DataBaseInfo.DatabaseVersion != "IpRemoteDB 00.00.00")
                            {
                                // Test DatabaseVersion
                                rCommand = _connection.Connection.CreateCommand();
                                rCommand.CommandTimeout = COMMAND_TIMEOUT_IN_SECOND;
								// Returns 1 when the database function's result equals the
								// configured version and 0 otherwise, so one row always comes
								// back.
								rCommand.CommandText = "SELECT COUNT(0) WHERE dbo.TorbetorFct_GetVersionDB() = @1;";
                                rCommand.Parameters.AddWithValue("@1", s_DataBaseInfo.DatabaseVersion);
                                // COUNT returns int, so the cast of the scalar holds.
                                retValue = (int)rCommand.ExecuteScalar();
                                rCommand.Dispose();

                                // The licence is tested only after the version matches.
                                if (retValue != 1)
                                    retVal = ReturnCode.BAD_DB_VERSION;
                                else
                                    retVal = TestLicence(_connection.Connection);
                            }
                        }
                    }
                    else
                    {
                        retVal = ReturnCode.ERROR_WHILE_CONNECTING;
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddLog(s_LogType, "Already Connected");
                }
            }
            catch (SqlException e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);

                // SQL error 208 becomes ERROR_INCORRECT_DB_PARAM. Other SqlExceptions keep the
                // current code, and the caller then relies on the connection state.
                if (e.Number == 208)
                {
                    retVal = ReturnCode.ERROR_INCORRECT_DB_PARAM;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

            // A null reference reports Closed, so the caller treats the attempt as failed.
            if (_connection != null)
            {
                rConnectionState = _connection.Connection.State;
            }
            else
            {
                rConnectionState = ConnectionState.Closed;
            }
            

            return retVal;
        }


		/// <summary>
		/// Disconnect from the SQL Server database.
		/// </summary>
		private static void Disconnect(ref IInfraDatabaseConnection _connection)
        {
            // Closes and disposes the SqlConnection, then the wrapper, and nulls the reference so
            // Connect will create a new one.
            try
            {
                if (_connection != null)
                {
                    if (_connection.Connection != null)
                    {
                        _connection.Connection.Close();
                        _connection.Connection.Dispose();
                    }
                  
					InfraStaticPublic.Instance.Log.AddLog(s_LogType, "Disposing DatabaseConnection from: Disconnect");
					((IDisposable)_connection).Dispose();
                    _connection = null;
                }
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        #endregion

        #region maintenance
        /// <summary>
        /// Chek the database connection state in a thread
        /// </summary>
        private void DoCheckConnection()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        // Sleeps MAX_POOLSIZE ms, that is 1000 ms, so every state-machine counter
                        // counts passes of about one second plus the pass itself.
                        Thread.Sleep(MAX_POOLSIZE);


                        // Do check now
                        DoCheckConnectionState();
                    }
                    catch (ThreadAbortException)
                    {
                        // the thread is stopping -> return = Stop the thread, kill it
                        return;
                    }
                    catch (Exception e)
                    {
                        // Errors in one pass are logged and the loop continues; only a thread
                        // abort ends it.
                        InfraStaticPublic.Instance.Log.AddException("CIPREMOTEDB", e);
                    }
                }
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Analyse la liste des connexions au serveur (datareader et transaction)
        /// </summary>
        private void DoVerifyConnection()
        {
            IInfraDatabaseConnection current = null;
            int i;
            PropertyInfo aPropertyInfo;

            try
            {
                while (true)
                {
                    try
                    {
                        // Runs every 10 s, which sets how precisely the 45, 55 and 90-second
                        // limits are applied.
                        Thread.Sleep(10000);

                        // Frees finished connections first, so the scan below sees only ones still
                        // held.
                        CloseUnusedConnectionInPool();

                        // The whole scan holds the pool lock; the ForceReal calls inside lock the
                        // same list again on the same thread.
                        lock (s_DatabaseConnectionPool)
                        {

                            for (i = 0; i < s_DatabaseConnectionPool.Count; i++)
                            {
                                current = s_DatabaseConnectionPool[i];
                                if (current != null && current.InUse)
                                {
                                    // Only connections whose user has finished (CanBeClose) but
                                    // that stay InUse are examined, that is, ones held by a
                                    // transaction or an open reader.
                                    if (current.CanBeClose)
                                    {
                                        // Verif the transaction
                                        if (current.Transaction != null)
                                        {
											// Verif 45-55 seconds for critical
											if ((DateTime.Now - current.TransactionConnectionBeginTime).TotalSeconds >= 45)
                                            {
												// With passes 10 s apart, usually one pass falls in
												// the 45 to 55-second window, so the warning is
												// logged about once.
												if ((DateTime.Now - current.TransactionConnectionBeginTime).TotalSeconds < 55)
                                                {
													InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "TRANSACTION OPEN AT " + current.TransactionConnectionBeginTime.ToString() + " SINCE 45 SECONDS, PERHAPS A DEADLOCK \r\n" + current.OpenStackTrace + " CallerName: " + current.Name);
                                                }
                                            }

											// At 90 s the transaction is rolled back, the
											// connection destroyed, and the rest of the checks
											// skipped.
											if ((DateTime.Now - current.TransactionConnectionBeginTime).TotalSeconds >= 90)
                                            {
												InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "TRANSACTION OPEN AT " + current.TransactionConnectionBeginTime.ToString() + " SINCE 90 SECONDS, PERHAPS A DEADLOCK -- Force the roolback \r\n" + current.OpenStackTrace + " CallerName: " + current.Name);
                                                try
                                                {
                                                    // Rollback and clearing are tried first so the
                                                    // forced close does not depend on them.
                                                    current.Transaction.Rollback();
                                                    current.Transaction = null;
                                                    current.CanBeClose = true;
                                                }
                                                catch (Exception e)
                                                {
                                                    InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                                                }
                                                // Destroyed even when the rollback failed, so the
                                                // connection does not return to the pool with the
                                                // transaction.
                                                ForceRealCloseOneConnectionInPool(ref current);
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            // Test if the connection did not leave with a transaction
                                            try
                                            {
                                                // Reads the connection's non-public
                                                // HasLocalTransaction property by reflection. This
                                                // catches transactions started directly on the
                                                // SqlConnection. When the property is missing the
                                                // check is skipped.
                                                aPropertyInfo = current.Connection.GetType().GetProperty("HasLocalTransaction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                                                if (aPropertyInfo != null)
                                                {
                                                    if (current.Connection != null)
                                                    {
                                                        object result = aPropertyInfo.GetValue(current.Connection, null);
                                                        if (result != null)
                                                        {
                                                            if (result is bool)
                                                            {
                                                                if ((bool)result == true)
                                                                {
                                                                    // A transaction unknown to the wrapper makes the
                                                                    // connection unsafe to share, so it is destroyed.
                                                                    InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Transaction still opened in ADO -> Close the connexion");
                                                                    ForceRealCloseOneConnectionInPool(ref current);
                                                                    continue;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                                // if an exception is raised, the connection does not leave with a transaction
                                            }
                                        }

                                        // Verif the Select Command
                                        if (current.DataReader != null)
                                        {
                                            // A reader open for 90 s or more is closed, and the
                                            // connection becomes free at the next cleanup.
                                            if (!current.DataReader.IsClosed)
                                            {
                                                // The reader's age is measured from
                                                // DataReaderBeginTime, set when the select started.
                                                if ((DateTime.Now - current.DataReaderBeginTime).TotalSeconds >= 90)
                                                {
                                                        InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "DATAREADER OPEN AT " + current.DataReaderBeginTime.ToString() + " SINCE 90 SECONDS, Close it now... \r\n" + current.OpenStackTrace + " CallerName: " + current.Name);
                                                        current.DataReader.Close();
                                                        current.DataReader = null;
                                                        current.CanBeClose = true;
                                                }
                                            }
                                            else
                                            {
                                                // A reader already closed by its user is only
                                                // cleared.
                                                current.DataReader = null;
                                            }
                                        }
                                    }


                                    // connexion was in used from more than 90 secondes -> close it
                                    if (!current.CanBeClose)
                                    {
                                        // A connection whose user never set CanBeClose is
                                        // destroyed after 90 s of InUse.
                                        if ((DateTime.Now - current.InUseBeginTime).TotalSeconds >= 90)
                                        {
                                            InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "CanbeClosed blocked at " + current.DataReaderBeginTime.ToString() + " SINCE 90 SECONDS, Close it now... \r\n" + current.OpenStackTrace + " CallerName: " + current.Name);

                                            // CanBeClose is set before the forced close.
                                            current.CanBeClose = true;
                                            ForceRealCloseOneConnectionInPool(ref current);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // the thread is stopping -> return = Stop the thread, kill it
                        return;
                    }
                    catch (Exception e)
                    {
                        InfraStaticPublic.Instance.Log.AddException("CIPREMOTEDB", e);
                    }
                }
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }
        #endregion


        #region fonction Execution
        /// <summary>
        /// Pull the SqlConnection from the pool
        /// </summary>
        /// <returns></returns>
        private ReturnCode GiveConnectionFromPool(ref IInfraDatabaseConnection _databaseConnection)
        {
            ReturnCode retVal = ReturnCode.NOT_OK;
            bool connectionCreated = true;
            IInfraDatabaseConnection newDatabaseConnection;

            try
            {
                // Freeing finished connections first lets them be reused instead of growing the
                // pool.
                CloseUnusedConnectionInPool();

                // No connection is handed out unless the shared test status is CONNECTED;
                // otherwise NONE_DATABASE_CONNECTED is returned after logging.
                if (s_TestConnectionStatus == InfraEnumStatus.CONNECTED)
                {
                    lock (s_DatabaseConnectionPool)
                    {
                        // récupère le premier libre, sinon ouvre une nouvelle connexion s'il reste de la place
                        if (m_DatabaseConnectionForTransaction == null)
                        {
                            connectionCreated = true;
                            // Takes the first connection that is not InUse and is not reserved as
                            // another instance's transaction connection.
                            for (int i = 0; i < s_DatabaseConnectionPool.Count; i++)
                            {
                                // if a null connextion found remove it
                                if (s_DatabaseConnectionPool[i] == null)
                                {
                                    s_DatabaseConnectionPool.RemoveAt(i);
                                    i--;
                                }
                                else
                                {
                                    // The point is to find a connexion not in use and check it is not already used as transactio
                                    if (!s_DatabaseConnectionPool[i].InUse)
                                    {
                                        // A connection reserved by another instance can look idle,
                                        // since CloseOneConnectionInPool clears InUse, so it is
                                        // checked explicitly.
                                        bool transactionOwned = IsTheConnectionTheCurrentDatabaseConnectionForTransaction(s_DatabaseConnectionPool[i]);

                                        if (!transactionOwned)
                                        {
                                               // A closed pooled connection is reopened in place if
                                               // the host answers; otherwise it is skipped.
                                               if (s_DatabaseConnectionPool[i].Connection.State != ConnectionState.Open)
                                                {
                                                    if (IPNetwork.IsHostAccessible(s_DataBaseInfo.ServerNameWithoutInstance, false))
                                                    {
                                                    InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A closed connection has been found in the pool, databse server seems reachable, try re-opening the connection");
                                                    // On success the reopened connection is marked InUse
                                                    // and returned.
                                                    if (ReOpenConnection(i, s_DatabaseConnectionPool[i]))
                                                    {
                                                         _databaseConnection = s_DatabaseConnectionPool[i];
                                                        connectionCreated = false;
                                                        retVal = ReturnCode.OK;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                              InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Fail to re-open the connection #" + i);
                                                    }
                                                }
                                                    else
                                                    {
                                                        InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A closed connection has been found in the pool, Database server is NOT reachable");
                                                    }
                                                }
                                                else
                                                {
                                                    bool needToExitLoop = false;
                                                    try
                                                    {
                                                        // A null result means the property could not be
                                                        // read, which counts as no open transaction.
                                                        System.Nullable<bool> resut = DoesADOConnectionHasLocalTransaction(s_DatabaseConnectionPool[i]);
                                                        if (resut.GetValueOrDefault(false))
                                                        {
                                                            needToExitLoop = true;
                                                            InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Transaction still opened in ADO -> Close the connexion");
                                                            IInfraDatabaseConnection connectionToClose = s_DatabaseConnectionPool[i];
                                                            ForceRealCloseOneConnectionInPool(ref connectionToClose);
                                                            // The destroyed entry left the list, so the index is
                                                            // stepped back to check the entry that moved into
                                                            // its slot.
                                                            i--;
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        // if an exception is raised, the connection does not leave with a transaction
                                                    }

                                                    if (!needToExitLoop)
                                                    {
                                                        // Set before preparing, so if preparation fails no
                                                        // new connection is created even when no other
                                                        // candidate follows.
                                                        connectionCreated = false;
                                                        if (PrepareConnectionForUse(s_DatabaseConnectionPool[i], i))
                                                        {
                                                            _databaseConnection = s_DatabaseConnectionPool[i];
                                                            retVal = ReturnCode.OK;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                             InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "A connection was found but impossible to prepare it for use");
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            // Cas de connections non utilisée 
                            // une nois le maximum atteint il ne faut plus recréer de connections
                            if (connectionCreated)
                            {
                                // A new connection is created only when no reusable one was found,
                                // the pool holds fewer than 1000, and the host answers.
                                if (s_DatabaseConnectionPool.Count < MAX_POOLSIZE)
                                {


                                     if (IPNetwork.IsHostAccessible(s_DataBaseInfo.ServerNameWithoutInstance, false))
                                    {
                                    // New wrappers start InUse with timestamps and the opener's
                                    // stack, so the watchdog can time them.
                                    newDatabaseConnection = FactoryPrivate.Instance.CreateDatabaseConnection(s_DataBaseInfo, false);
                                    newDatabaseConnection.DataReader = null;
                                    newDatabaseConnection.Transaction = null;
                                    newDatabaseConnection.CanBeClose = false;
									newDatabaseConnection.InUseBeginTime = DateTime.Now;
                                    newDatabaseConnection.InUse = true;
                                    newDatabaseConnection.OpenStackTrace = IPDebug.GetStackTrace();

                                    // Init date time
                                    newDatabaseConnection.DataReaderBeginTime = DateTime.Now;
                                    newDatabaseConnection.TransactionConnectionBeginTime = DateTime.Now;

                                    s_DatabaseConnectionPool.Add(newDatabaseConnection);

                                    // Named by new pool count, for example "Connection nbr 4 for
                                    // X" when the pool had three entries. Reused ones are named by
                                    // index instead.
                                    newDatabaseConnection.Name = "Connection nbr " + s_DatabaseConnectionPool.Count + " for " + m_Name;
                                    _databaseConnection = newDatabaseConnection;
                                    retVal = ReturnCode.OK;
                                }
                                }
                                else
                                {
                                     WriteToCriticalAndError("Too much connexion in use : " + s_DatabaseConnectionPool.Count + "");
                                }
                            }
                        }
                        else
                        {
                            // The transaction connection is returned as is; its InUse flags are
                            // not changed.
                            _databaseConnection = m_DatabaseConnectionForTransaction;
                            retVal = ReturnCode.OK;
                        }
                    }

                    int attempt = 0;
                    // Waits up to WORK_POOLSIZE times 25 ms, that is 250 ms, for the connection to
                    // reach Open, and returns either way.
                    for (attempt = 0; _databaseConnection.Connection.State != ConnectionState.Open && attempt < WORK_POOLSIZE; attempt++)
                    {
                        Thread.Sleep(25);
                    }

                    // Records the largest pool size ever seen, for monitoring.
                    if (s_MaxConnection < s_DatabaseConnectionPool.Count)
                    {
                        s_MaxConnection = s_DatabaseConnectionPool.Count;
                    }

                    // Logs the case where the status was CONNECTED at the start yet no connection
                    // could be supplied.
                    if (retVal == false)
                    {
                        WriteToCriticalAndError("Unable to get connection from GiveConnectionFromPool s_TestConnectionStatus was CONNECTED and now :" + s_TestConnectionStatus);                        
                    }

                    return retVal;
                }
                else
                {
                    // Reached when the shared status is not CONNECTED.
                    WriteToCriticalAndError("Unable to get connection from GiveConnectionFromPool");

                }
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                return ReturnCode.NOT_OK;
            }


            // Returned only after that refusal, so callers can tell "not connected" apart from an
            // internal error.
            return ReturnCode.NONE_DATABASE_CONNECTED;

        }

        private static void WriteToCriticalAndError( string message )
        {
            // The same message goes to both the critical and the error log.
            InfraStaticPublic.Instance.Log.AddCritical(s_LogType, message);
            InfraStaticPublic.Instance.Log.AddError(s_LogType, message);
        }

        private bool PrepareConnectionForUse(IInfraDatabaseConnection current, int connectionNumber)
        {
            bool result;

            try
            {
                // A reader left open by an earlier user is closed before reuse, so the new command
                // does not fail on it.
                if (current.DataReader != null)
                {
                    if (!current.DataReader.IsClosed)
                    {
                        InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "DataReader still open on a connection not yet in use " + current.DataReaderBeginTime.ToString() + " SINCE 90 SECONDS, Close it now... \r\n" + current.OpenStackTrace + " CallerName: " + current.Name);
                        current.DataReader.Close();
                        current.DataReader.Dispose();
                    }
                    current.DataReader = null;
                }

                // A leftover transaction is rolled back so its work is not mixed with the new
                // user's commands.
                if (current.Transaction != null)
                {
                    InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Transaction still open on a connection not yet in use " + current.DataReaderBeginTime.ToString() + " SINCE 90 SECONDS, Close it now... \r\n" + current.OpenStackTrace + " CallerName: " + current.Name);
                    current.Transaction.Rollback();
                    current.Transaction.Dispose();
                    current.Transaction = null;
                }

                // Marks the connection busy and restarts all watchdog clocks for the new user.
                current.CanBeClose = false;
                current.InUseBeginTime = DateTime.Now;
                current.InUse = true;
                current.DataReaderBeginTime = DateTime.Now;
                current.TransactionConnectionBeginTime = DateTime.Now;

                // Uses the list index (0-based), unlike the 1-based count used for new
                // connections.
                current.Name = "Connection nbr " + connectionNumber + " for " + m_Name;

                current.OpenStackTrace = IPDebug.GetStackTrace();
                result = true;
           }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                result = false;
            }

            return result;
        }

        private static System.Nullable<bool> DoesADOConnectionHasLocalTransaction(IInfraDatabaseConnection current)
        {
            // Starts empty, so every failure path reports "unknown" rather than false.
            System.Nullable<bool> result = new System.Nullable<bool>();

            try
            {
                if (current.Connection == null)
                {
                    InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Fail to read HasLocalTransaction on ADO's connection, the provided IInfraDatabaseConnection.Connection is null");
                }
                else
                {
                    BindingFlags bindingFlags = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public;
                    // Reflection is needed because HasLocalTransaction is not public on
                    // SqlConnection.
                    PropertyInfo aPropertyInfo = current.Connection.GetType().GetProperty("HasLocalTransaction", bindingFlags);

                    if (aPropertyInfo == null)
                    {
                        InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Fail to read HasLocalTransaction on ADO's connection");
                    }
                    else
                    {
                        object boxed = aPropertyInfo.GetValue(current.Connection, null);
                        if (boxed != null && boxed is bool)
                        {
                            // A value is returned only when the property yields a bool.
                            result = (bool)boxed;
                        }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Fail to read HasLocalTransaction on ADO's connection, reflection failed on property HasLocalTransaction");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e, "Fail to read HasLocalTransaction on ADO's connection");
            }

            return result;
        }

        private bool ReOpenConnection(int connectionNumber, IInfraDatabaseConnection current)
        {
            bool result;

            try
            {
                // Reopens the same SqlConnection object; an exception leaves it unused and returns
                // false.
                current.Connection.Open();
     
                current.DataReader = null;
                current.Transaction = null;
                current.CanBeClose = false;
                current.InUseBeginTime = DateTime.Now;
                current.DataReaderBeginTime = DateTime.Now;
                current.TransactionConnectionBeginTime = DateTime.Now;
                current.InUse = true;

                // Named by index, like connections taken through PrepareConnectionForUse.
                current.Name = "Connection nbr " + connectionNumber + " for " + m_Name;

                current.OpenStackTrace = IPDebug.GetStackTrace();

                result = true;
           }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                result = false;
            }

            return result;
        }

		/// <summary>
		/// Check if another remote databsee object has already using the connection
		/// </summary>
		private bool IsTheConnectionTheCurrentDatabaseConnectionForTransaction(IInfraDatabaseConnection databaseConnection)
		{
			// Under the s_Instances lock, compares the connection by reference with every other
			// instance's transaction connection; this instance's own is not counted.
			bool isUsed = false;
			try
			{
				lock (s_Instances)
				{
					for (int i = 0; i < s_Instances.Count; i++)
					{
						// Reads through the interface property, so any instance type in the list
						// can be checked.
						if (s_Instances[i] != this && s_Instances[i].DatabaseConnectionForTransaction == databaseConnection)
						{
							isUsed = true;
							break;
						}
					}
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
			}

			return isUsed;
		}

        /// <summary>
        /// A time out was received: close the connection
        /// </summary>
        private void ReceivedTimeOut(IInfraDatabaseConnection _databaseConnection)
        {
            try
            {
                // Despite the message, only this connection is logged and destroyed;
                // s_TestConnectionStatus and Status are left unchanged.
                WriteToCriticalAndError("HaveReceived TimeOut -> Set to NotConnected");
                ForceRealCloseOneConnectionInPool(ref _databaseConnection);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

		/// <summary>
		/// In the case of a select statement with no lock is put at the end
		/// cf issue in C#
		/// </summary>
		private string AddNoLock(string _sql)
		{
            string sqlWithNoLock = _sql;
            try
            {
                // Outside a transaction the text is returned unchanged, so no NOLOCK hint is ever
                // added.
                if (m_DatabaseConnectionForTransaction != null)
                {
                    // Wraps the query in read uncommitted and then restores the transaction's
                    // level.
                    sqlWithNoLock = "set transaction isolation level read uncommitted; " + _sql + "; ";

                    // The restore clause follows the remembered level. For RepeatableRead and
                    // "SELECT 1" the result is "set transaction isolation level read uncommitted;
                    // SELECT 1; set transaction isolation level repeatable read;". Chaos and
                    // Unspecified restore read committed, and Snapshot restores serializable.
                    switch (m_TransactionIsolationLevel)
                    {
                        case IsolationLevel.Chaos:
						case IsolationLevel.ReadCommitted:
						   sqlWithNoLock += "set transaction isolation level read committed;";
						   break;
					    case IsolationLevel.ReadUncommitted:
						    sqlWithNoLock += "set transaction isolation level read uncommitted;";
						    break;
					    case IsolationLevel.RepeatableRead:
						    sqlWithNoLock += "set transaction isolation level repeatable read;";
						    break;
					    case IsolationLevel.Serializable:
						case IsolationLevel.Snapshot:
						   sqlWithNoLock += "set transaction isolation level serializable;";
						  break;
					    default:
					        sqlWithNoLock += "set transaction isolation level read committed;";			
						    break;
                    }
                }
            }
			catch (Exception e)
			{
                InfraStaticPublic.Instance.Log.AddException(m_ExternLogType, e);
			}

			return sqlWithNoLock;
		}


        

        /// <summary>
        /// Add a unicode query tag (N) if an "'" is detected
        /// </summary>
        private void AddUnicodeTag(ref string _query)
        {
            // Scans quotes while tracking whether the next one opens or closes a literal, and
            // inserts N before each opening quote not already preceded by N or n. For example
            // "a='x''y' AND b=N'z'" becomes "a=N'x''y' AND b=N'z'". Doubled quotes inside a
            // literal are skipped as escapes.
            int iPos = -1;
            bool bPairPosition = true;
            try
            {
                // Search pair "'"
                iPos = _query.IndexOf('\'');
                // Each pass handles one quote, then searches again from the updated position.
                while (iPos != -1)
                {
                    if (bPairPosition)
                    {
                        // A quote at index 0 has no preceding character to test and is always
                        // prefixed.
                        if (iPos == 0 || char.ToUpperInvariant(_query[iPos - 1]) != 'N')
                        {
                            _query = _query.Insert(iPos, "N");
                            iPos++;
                        }
                        iPos++;
                        bPairPosition = false;
                    }
                    else
                    {
                        // Two adjacent quotes inside a literal are an escaped quote: both are
                        // skipped and the literal stays open.
                        if (iPos + 1 < _query.Length && _query[iPos + 1] == '\'') iPos++;
                        else bPairPosition = true;
                        iPos++;
                    }

                    // Continues after the quote just handled; the inserted N is already passed
                    // because iPos was advanced.
                    iPos = _query.IndexOf('\'', iPos);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Verifie si la licence est valide, fonction qui doit etre appelée par toute instance s'ouvrant sur la base
        /// </summary>
        public static ReturnCode TestLicence(SqlConnection _conn)
        {
            ReturnCode retVal = ReturnCode.OK;
            try
            {
                // When the flag is false the licence is never checked and OK is returned.
                if (s_VerifIpEngine)
                {
                    InfraLicenceStatus licsence = InfraStaticLogic.Instance.LicenceManagement.CallSPValidateIPEngine(_conn);
                    // Only EXCEEDED and NOT_EXISTING count as expired; any other status, or an
                    // exception, gives OK.
                    if (licsence == InfraLicenceStatus.EXCEEDED || licsence == InfraLicenceStatus.NOT_EXISTING)
                    {
                        retVal = ReturnCode.LICENCE_EXPIRED;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

            return retVal;
        }

        #endregion
		#region Pool connection

        /// <summary>
        /// Init all connection in pool
        /// </summary>
        private static void InitAllConnectionInPool()
        {
            IInfraDatabaseConnection current;
            try
            {
                lock (s_DatabaseConnectionPool)
                {

                    // Tops the pool up to START_POOLSIZE entries. It is called right after
                    // CloseAllConnectionInPool, so the pool starts with exactly three.
                    while (s_DatabaseConnectionPool.Count < START_POOLSIZE)
                    {
						current = FactoryPrivate.Instance.CreateDatabaseConnection(s_DataBaseInfo, false);
                        s_DatabaseConnectionPool.Add(current);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Close all connection in pool
        /// </summary>
        private static void CloseAllConnectionInPool()
        {
            // Closes and disposes every wrapper, empties the list and clears the ADO.NET pools.
            // Instances holding a transaction connection keep a reference to a disposed wrapper.
            try
            {
                lock (s_DatabaseConnectionPool)
                {
                for (int i = 0; i < s_DatabaseConnectionPool.Count; i++)
                {
                    try
                    {
                        if (s_DatabaseConnectionPool[i] != null)
                        {
                            if (s_DatabaseConnectionPool[i].Connection != null)
                                s_DatabaseConnectionPool[i].Connection.Close();

                            ((IDisposable)s_DatabaseConnectionPool[i]).Dispose();
                            s_DatabaseConnectionPool[i] = null;
                        }
                    }
                    catch (Exception e)
                    {
                        InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                    }
                }

                // Clearing the list means later ForceReal calls on these wrappers find nothing to
                // do.
                s_DatabaseConnectionPool.Clear();
                // Also empties the ADO.NET pools so the physical connections are really released.
                SqlConnection.ClearAllPools();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

		#endregion
        #region connection control
        /// <summary>
        /// Check the database connection state
        /// </summary>
        private static void DoCheckConnectionState()
        {
            try
            {
                try
                {
                    if (s_DataBaseInfo != null) { int i = s_DataBaseInfo.Periode; }

                    try
                    {
                        // The test connection is created once when details exist; the
                        // NOT_CONNECTED branch then recreates it through Connect.
                        if (s_testSqlConnection == null)
                        {
                            if (s_DataBaseInfo != null)
                            {
                                s_testSqlConnection = FactoryPrivate.Instance.CreateDatabaseConnection(s_DataBaseInfo, true);
                                int i = s_DataBaseInfo.Periode;
                            }

                        }
                        // Without details no test connection exists and the state machine does
                        // nothing.
                        if (s_testSqlConnection != null)
                        {
                            // State machine over s_TestConnectionStatus; each state checks its own
                            // counters on every pass.
                            switch (s_TestConnectionStatus)
                            {
                                case InfraEnumStatus.NOT_CONNECTED:
                                    // Connect acts only on a null reference, so the old test
                                    // connection is disposed first.
                                    Disconnect(ref s_testSqlConnection);

                                    // Test connection
                                    ReturnCode ret;
                                    ConnectionState connectionState;
                                    // Version and licence results come back as return codes chosen
                                    // below.
                                    ret = Connect(ref s_testSqlConnection, out connectionState);
                                    // Both an OK code and an Open state are needed to count as
                                    // connected.
                                    if (ret == ReturnCode.OK && connectionState == ConnectionState.Open)
                                    {
                                        InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "CAutoConnectDb : DoWork() - Set Status to CONNECTED");
										InfraStaticPublic.Instance.Log.AddLog(s_LogType, "CAutoConnectDb : DoWork() - Set Status to CONNECTED");
                                        // Set before CalculateTimeOffset, whose temporary instance
                                        // can borrow connections only once the shared status reads
                                        // CONNECTED.
                                        s_TestConnectionStatus = InfraEnumStatus.CONNECTED;
                                        // Measures the server clock offset once per reconnect.
                                        CalculateTimeOffset();
                                        // Discards connections used for the measurement and any
                                        // left from before the outage, then refills three fresh
                                        // ones.
                                        CloseAllConnectionInPool();
                                        InitAllConnectionInPool();

                                        // Tells every instance to update its Status.
                                        s_TestConnectionStatusChanged.RaiseEvent(null, null);

                                    }
                                    else
                                        if (ret == ReturnCode.BAD_DB_VERSION)
                                    {
									    WriteToCriticalAndError("CAutoConnectDb :DoWork() - Set Status to BAD DB VERSION");
                                        // Stays here until s_CounterTimer wraps to 0, and then
                                        // retries.
                                        s_TestConnectionStatus = InfraEnumStatus.BAD_DB_VERSION;
                                        s_TestConnectionStatusChanged.RaiseEvent(null, null);
                                    }
                                    else
                                        if (ret == ReturnCode.ERROR_INCORRECT_DB_PARAM)
                                    {
										WriteToCriticalAndError("CAutoConnectDb : DoWork() - Set Status to INCORRECT DB PARAM");
                                        s_TestConnectionStatus = InfraEnumStatus.INCORRECT_DB_PARAM;
                                        s_TestConnectionStatusChanged.RaiseEvent(null, null);
                                    }
                                    else
                                        if (ret == ReturnCode.LICENCE_EXPIRED)
                                    {
									    WriteToCriticalAndError("CAutoConnectDb : DoWork() - Set Status to EXPIRED LICENCE");
                                        s_TestConnectionStatus = InfraEnumStatus.EXPIRED_LICENCE;
                                        s_TestConnectionStatusChanged.RaiseEvent(null, null);
                                    }
                                        else
                                            if (ret == ReturnCode.ERROR_WHILE_CONNECTING && s_FirstTurn)
                                        {
                                            WriteToCriticalAndError("CAutoConnectDb : DoWork() - Set Status to NOT_CONNECTED");
                                            s_TestConnectionStatus = InfraEnumStatus.NOT_CONNECTED;
                                            s_TestConnectionStatusChanged.RaiseEvent(null, null);
                                        }

                           
                                break;
                                // Connect
                                case InfraEnumStatus.CONNECTED:
                                    // Probes only after more than 10 passes without a successful
                                    // query. A probe that does not report success, closed or
                                    // failed, moves to NOT_CONNECTED.
                                    if (s_WaitCounter > WORK_POOLSIZE)
                                    {
                                        s_WaitCounter = 0;
                                        if (TestConnection() != ReturnCode.CONNECTION_SUCESSED)
                                        {
                                            WriteToCriticalAndError("CAutoConnectDb : DoWork() - Set Status to NOT_CONNECTED");
											SetToNotConnected();
                                        }
                                    }
                                    else
                                    {
                                        s_WaitCounter++;
                                    }

                                    // check licence
                                    if (s_WaitCounterLicence > 3600)
                                    {
                                        // Rechecked after more than 3600 passes. An expired
                                        // licence closes the pool at once and raises the event, so
                                        // new borrows are refused.
                                        s_WaitCounterLicence = 0;
                                        if (TestLicence(s_testSqlConnection.Connection) != ReturnCode.OK)
                                        {
                                            WriteToCriticalAndError("CAutoConnectDb : DoWork() - Set Status to EXPIRED LICENCE");

                                            s_TestConnectionStatus = InfraEnumStatus.EXPIRED_LICENCE;
                                            CloseAllConnectionInPool();
                                            s_TestConnectionStatusChanged.RaiseEvent(null, null);
                                        }
                                    }
                                    else
                                    {
                                        s_WaitCounterLicence++;
                                    }

                                break;
                                // Expired license
                                case InfraEnumStatus.EXPIRED_LICENCE:
                                // In EXPIRED_LICENCE, every seventh pass probes the connection and
                                // then the licence. A valid licence returns to CONNECTED with an
                                // empty pool, refilled on demand by GiveConnectionFromPool.
                                if (s_WaitCounterLicence > 6)
                                {
                                    if (TestConnection() != ReturnCode.CONNECTION_SUCESSED)
                                    {
										WriteToCriticalAndError("CAutoConnectDb : DoWork() - Set Status to NOT_CONNECTED");
										SetToNotConnected();
                                    }
                                    else
                                    {
                                        s_WaitCounterLicence = 0;
                                        // The licence is checked on the test connection, outside
                                        // the pool.
                                        if (TestLicence(s_testSqlConnection.Connection) == ReturnCode.OK)
                                        {
                                            WriteToCriticalAndError("CAutoConnectDb : DoWork() - Set Status to CONNECTED");
                                            s_TestConnectionStatus = InfraEnumStatus.CONNECTED;
                                            // InitAllConnectionInPool is not called here, unlike
                                            // after a full reconnect.
                                            CloseAllConnectionInPool();
                                            s_TestConnectionStatusChanged.RaiseEvent(null, null);
                                        }
                                    }
                                }
                                else
                                {
                                    s_WaitCounterLicence++;
                                }
                                break;

                                // Version de la db n'est pas correcte, on verifie toutes les minutes si elle est correcte
                                case InfraEnumStatus.BAD_DB_VERSION:
                                // Once every 256 passes the status drops back to NOT_CONNECTED so
                                // the next pass reconnects and rechecks the version. No case
                                // handles INCORRECT_DB_PARAM, so that status never changes here.
                                if (s_CounterTimer == 0)
                                {
                                    s_TestConnectionStatus = InfraEnumStatus.NOT_CONNECTED;
                                    s_TestConnectionStatusChanged.RaiseEvent(null, null);
                                }
                                break;
                            }

                            // Compteur
                            if (s_CounterTimer < 255)
                            {
                                // Counts 0 to 255 and then wraps, giving one BAD_DB_VERSION retry
                                // per cycle.
                                s_CounterTimer++;
                            }
                            else
                            {
                                s_CounterTimer = 0;
                            }

                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // the thread is stopping -> return = Stop the thread, kill it
                        return;
                    }
                    catch (Exception e)
                    {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                }
                }
                catch (ThreadAbortException)
                { }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                }
            }
            finally
            {
                // Cleared after the first call, whatever its outcome.
                s_FirstTurn = false;
            }
        }

        private static void SetToNotConnected()
        {
            try
            {
                // The pool is closed before the status changes, so no one is handed a connection
                // from the lost session.
                CloseAllConnectionInPool();
                s_TestConnectionStatus = InfraEnumStatus.NOT_CONNECTED;
                s_TestConnectionStatusChanged.RaiseEvent(null, null);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        private static ReturnCode TestConnection()
        {
            SqlCommand rCommand = null;
            ReturnCode retVal = ReturnCode.CONNECTION_SUCESSED;

            try
            {
                // A test connection that is not open gives CONNECTION_CLOSED, which the callers
                // treat as a failure.
                if (s_testSqlConnection.Connection.State == ConnectionState.Open && s_DataBaseInfo != null)
                {
                    // VerifPingAdress
                    if (IPNetwork.IsHostAccessible(s_DataBaseInfo.ServerNameWithoutInstance, false))
                    {
                        // Test if connection is alive
                        rCommand = s_testSqlConnection.Connection.CreateCommand();
                        // Short 5-second timeout so a hung server is detected quickly.
                        rCommand.CommandTimeout = 5;
                        // A trivial batch that needs a live session but touches no data.
                        rCommand.CommandText = "declare @i int; SET @i=1";
                        rCommand.Parameters.AddWithValue("@1", 1);
                        rCommand.ExecuteScalar();
                        rCommand.Dispose();
                        s_testSqlConnectionCounter = 0;
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddException(s_LogType, "TestConnection :: Machine not Accessible");
                        // An unreachable host counts as a failure but still reports success until
                        // the counter reaches 2.
                        s_testSqlConnectionCounter++;
                    }
                }
                else
                {
                    s_testSqlConnectionCounter = 0;
                    // A closed connection resets the failure counter and returns CONNECTION_CLOSED
                    // at once.
                    retVal = ReturnCode.CONNECTION_CLOSED;
                }
            }
            catch (Exception e)
            {
                try
                {
                    if (rCommand != null)
                    {
                        rCommand.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                }

                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                // Exceptions count as failures; together with the finally block, a single failure
                // leaves the status unchanged.
                s_testSqlConnectionCounter++;
            }
            finally
            {
                try
                {
                    // Two failed probes in a row give CONNECTION_FAILED. Probes run at least 11
                    // passes apart, so this takes two probes roughly 11 s or more apart.
                    if (s_testSqlConnectionCounter >= 2)
                    {
                        s_testSqlConnectionCounter = 0;
                        retVal = ReturnCode.CONNECTION_FAILED;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                }
            }
            return retVal;
        }

        private static void CalculateTimeOffset()
        {
            IInfraRemoteDb Infra = null;
            List<double> aTimeOffsetList = new List<double>();
            SqlDataReader refDataReader = null;
            ReturnCode retVal;

            try
            {
                // A temporary instance built from the existing details. When called from the first
                // Initialize, the lock there is re-entered on the same thread.
                Infra = FactoryPrivate.Instance.CreateInfraRemoteDb("CalculateTimeOffset", s_LogType);
                for (int i = 0; i < 5; i++)
                {
                    // Five samples of the server's clock.
                    retVal = Infra.Select(ref refDataReader, "SELECT GetDate()");
                    if (retVal == ReturnCode.OK)
                    {
                        if (refDataReader.Read())
                        {
                            // Each sample is server time minus local time in ms, so a positive
                            // value means the server clock is ahead.
                            aTimeOffsetList.Add((refDataReader.GetDateTime(0) - DateTime.Now).TotalMilliseconds);
                        }
                        refDataReader.Close();
                        refDataReader = null;
                    }
                }


                double timeOffSet = 0;
                
                // moyenne
                for( int i=0;i<aTimeOffsetList.Count;i++ )
                {
                    timeOffSet+=aTimeOffsetList[i];
                }
                
                // Mean of the successful samples. For example 120, 118, 122, 119 and 121 ms sum to
                // 600, giving 120 ms.
                timeOffSet /= aTimeOffsetList.Count;
                
                // Stored on the logger, where GetDate and monitoring read it.
                InfraStaticPublic.Instance.Log.DateBaseTimeOffsetInMs = timeOffSet;

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            finally
            {
                try
                {
                    if (refDataReader != null)
                    {
                        refDataReader.Close();
                        refDataReader = null;
                    }

                    if (Infra != null)
                    {
						((IDisposable)Infra).Dispose();
                        Infra = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                }
            }
        }

        public ReturnCodeGeneric<DateTime> GetDate()
        {
            ReturnCodeGeneric<DateTime> ret;
            try
            {
                // No database round trip: the local clock plus the last measured offset.
                ret = new ReturnCodeGeneric<DateTime>(ReturnCode.OK,DateTime.Now.AddMilliseconds( InfraStaticPublic.Instance.Log.DateBaseTimeOffsetInMs));
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                return new ReturnCodeGeneric<DateTime>(DateTime.MaxValue);
            }

            return ret;
        }
        #endregion
        #endregion

        #region Event
        /// <summary>
        /// Handler for the test connection status changes event.
        /// </summary>
        private void CIpRemoteDb_EventTestConnectionStatusChanged(object _sender, object _data)
        {
            ReturnCodeGeneric<string> result = null;

            try
            {
                // With no details stored, status changes are ignored.
                if (s_DataBaseInfo != null)
                {
                    // Cas ou on etait connecte mais que l'on ne l'est plus
                    if (Status == InfraEnumStatus.CONNECTED)
                    {
                        // A connected instance copies any non-connected shared status; other
                        // changes leave it as is.
                        if (s_TestConnectionStatus != InfraEnumStatus.CONNECTED)
                        {
                            Status = s_TestConnectionStatus;
                        }
                    }
                    else // on verif la dispo de la db
                    {
                        // Cas ou on vient de se connecter
                        if (s_TestConnectionStatus == InfraEnumStatus.CONNECTED)
                        {
                            // Set before GetParameter below, which refuses to run unless Status is
                            // already CONNECTED.
                            Status = InfraEnumStatus.CONNECTED;

                            // Get parameters for ping
                            if (!s_PingInitialize)
                            {
                                // Set before reading, so only the first connecting instance in the
                                // process loads the ping settings.
                                s_PingInitialize = true;

                                result = GetParameter("PingTimeout");
                                int pingTimeout, nbOfPingBeforeFailure;
                                // A failed read or non-numeric text, such as "abc", falls back to
                                // 250.
                                if (result != ReturnCode.OK || !int.TryParse(result.ReturnValue, out pingTimeout))
                                {
                                    pingTimeout = 250;
                                }

                                result = GetParameter("NbOfPingBeforeFailure");
                                if (result != ReturnCode.OK || !int.TryParse(result.ReturnValue, out nbOfPingBeforeFailure))
                                {
                                    // Defaults to 3 when the key is missing or not numeric.
                                    nbOfPingBeforeFailure = 3;
                                }

                                // Arguments go in this order: ping count, then timeout.
                                IPNetwork.SetParameters(nbOfPingBeforeFailure, pingTimeout);
                            }
                        }
                        else if (s_TestConnectionStatus == InfraEnumStatus.BAD_DB_VERSION)
                        {
                            // A not-connected instance mirrors the error states, while
                            // NOT_CONNECTED leaves its Status unchanged.
                            Status = InfraEnumStatus.BAD_DB_VERSION;
                        }
                        else if (s_TestConnectionStatus == InfraEnumStatus.INCORRECT_DB_PARAM)
                        {
                            Status = InfraEnumStatus.INCORRECT_DB_PARAM;
                        }

                        else if (s_TestConnectionStatus == InfraEnumStatus.EXPIRED_LICENCE)
                        {
                            Status = InfraEnumStatus.EXPIRED_LICENCE;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }
        #endregion

        #region Monitoring

        /// <summary>
        /// Execute a command received from the monitoring
        /// </summary>
        public void ExecuteCommand(int _IDSession, IInfraCommand _command)
        {
            try
            {
                // Command 0 closes the whole pool; numbers other than 0, 2 and 3 are ignored.
                if (_command.NumCommand == 0)
                {
                    CloseAllConnectionInPool();
                }
                else if (_command.NumCommand == 2)
                {
                    // Command 2 empties the recent-query list shown in monitoring.
                    s_LatestQueries.Clear();
                }
                else if (_command.NumCommand == 3)
                {
                    // Command 3 flips query logging for all instances.
                    s_ActivateLatestQueries = !s_ActivateLatestQueries;
                }

            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Fill the monitoring tables
        /// </summary>
        public void GetData(InfraMonitoringType _type, ref IInfraGrid _grid, ref IInfraLists _list)
        {
            try
            {
                // Statuses not listed are shown as empty text.
                switch (s_TestConnectionStatus)
                {
                    case InfraEnumStatus.CONNECTED:
                        _grid.AddValue("TestConnectionStatus", "CONNECTED");
                        break;
                    case InfraEnumStatus.NOT_CONNECTED:
                        _grid.AddValue("TestConnectionStatus", "NOT_CONNECTED");
                        break;
                    case InfraEnumStatus.INCORRECT_DB_PARAM:
                        _grid.AddValue("TestConnectionStatus", "INCORRECT_DB_PARAM");
                        break;
                    case InfraEnumStatus.BAD_DB_VERSION:
                        _grid.AddValue("TestConnectionStatus", "BAD_DB_VERSION");
                        break;
                    case InfraEnumStatus.EXPIRED_LICENCE:
                        _grid.AddValue("TestConnectionStatus", "EXPIRED_LICENCE");
                        break;
                    default:
                        _grid.AddValue("TestConnectionStatus", "");
                        break;
                }

                // Shows this instance's own Status, which can lag behind the shared status.
                switch (m_Status)
                {
                    case InfraEnumStatus.CONNECTED:
                        _grid.AddValue("Status", "CONNECTED");
                        break;
                    case InfraEnumStatus.NOT_CONNECTED:
                        _grid.AddValue("Status", "NOT_CONNECTED");
                        break;
                    case InfraEnumStatus.INCORRECT_DB_PARAM:
                        _grid.AddValue("Status", "INCORRECT_DB_PARAM");
                        break;
                    case InfraEnumStatus.BAD_DB_VERSION:
                        _grid.AddValue("Status", "BAD_DB_VERSION");
                        break;
                    case InfraEnumStatus.EXPIRED_LICENCE:
                        _grid.AddValue("Status", "EXPIRED_LICENCE");
                        break;
                    default:
                        _grid.AddValue("Status", "");
                        break;
                }

                // Shows the raw pass counter, 0 to 255.
                _grid.AddValue("Timer Status", s_CounterTimer.ToString());
                _grid.AddValue("Max Connections", MaxConnection.ToString());
                _grid.AddValue("Opened Connections", OpenedConnection.ToString());
                _grid.AddValue("Number Of Instances", s_Instance.ToString());
                _grid.AddValue("Server", WorkServerName);

                DateTime current = DateTime.Now;
                // Shows the offset measured by CalculateTimeOffset at the last reconnect.
                _grid.AddValue("DateBase Time Offset In Ms", InfraStaticPublic.Instance.Log.DateBaseTimeOffsetInMs.ToString());
                _grid.AddValue("My DateTime", current.ToString("dd/MM/yyyy HH:mm:ss:ffff"));
                // Local time corrected by that offset, the same value GetDate returns.
                _grid.AddValue("My DateTime Corrected", current.AddMilliseconds(InfraStaticPublic.Instance.Log.DateBaseTimeOffsetInMs).ToString("dd/MM/yyyy HH:mm:ss:ffff"));

                // Detail of the performance counters
                if (_type == InfraMonitoringType.INFRA_MONITORING_DETAIL)
                {
                    // The six provider counters are read only for the detailed monitoring type.
                    _grid.AddValue("Server Name", IPNetwork.GetMachineNameFromIPAddress(WorkServerName));
                    _grid.AddValue("Number Of Pooled Connections", s_NumberOfPooledConnections.NextValue().ToString());
                    _grid.AddValue("Number Of Free Connections", s_NumberOfFreeConnections.NextValue().ToString());
                    _grid.AddValue("Number Of Non Pooled Connections", s_NumberOfNonPooledConnections.NextValue().ToString());
                    _grid.AddValue("Number Of Static Connections", s_NumberOfStasisConnections.NextValue().ToString());
                    _grid.AddValue("Number Of Active Connection In Pool", s_NumberOfActiveConnectionPools.NextValue().ToString());
                    _grid.AddValue("Number Of Active Connections", s_NumberOfActiveConnections.NextValue().ToString());
                }


                // ==== LIst for Instances

                IInfraList listInstances = InfraStaticPublic.Instance.Monitoring.GetNewIList(0, "Instances");
                listInstances.AddColumn("Module");
                listInstances.AddColumn("Number Of connections");
                // Reads the shared dictionary without a lock.
                Dictionary<string, int>.Enumerator e = s_InstanceLooker.GetEnumerator();
                while (e.MoveNext())
                {
                    listInstances.AddRow(Color.White, e.Current.Key, e.Current.Value.ToString());
                }
                e.Dispose();

                _list.AddList(listInstances);

                // ==== List for Pool

                IInfraList listPool = InfraStaticPublic.Instance.Monitoring.GetNewIList(1, "Pool");
                listPool.AddColumn("Name");
                listPool.AddColumn("Trasaction Open");
                listPool.AddColumn("Trasaction Open Since");
                listPool.AddColumn("HasLocalTransaction");
                listPool.AddColumn("DataReader Open");
                listPool.AddColumn("DataReader Open Since");
                listPool.AddColumn("InUse");
                listPool.AddColumn("InUse Since");
                listPool.AddColumn("CanBeClose");
                listPool.AddColumn("StackTrace");

                PropertyInfo aPropertyInfo;
                object result;
                // One row per pooled wrapper. The pool is read without its lock, and
                // HasLocalTransaction is read by reflection for each connection.
                for (int i = 0; i < s_DatabaseConnectionPool.Count; i++)
                {
                    // A missing property leaves the HasLocalTransaction column false.
                    aPropertyInfo = s_DatabaseConnectionPool[i].Connection.GetType().GetProperty("HasLocalTransaction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                    bool isTransactionOpen = false;
                    if (aPropertyInfo != null)
                    {
                        result = aPropertyInfo.GetValue(s_DatabaseConnectionPool[i].Connection, null);
                        if (result != null)
                        {
                            if (result is bool)
                            {
                                if ((bool)result == true)
                                {
                                    isTransactionOpen = (bool)result;
                                }
                            }
                        }
                    }

                    // Row values follow the column order declared above.
                    listPool.AddRow(Color.White, s_DatabaseConnectionPool[i].Name,
                    (s_DatabaseConnectionPool[i].Transaction != null).ToString(),
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.DateTimeExtend.IPD_ToTORBETORDateAndTimeString(s_DatabaseConnectionPool[i].TransactionConnectionBeginTime),
                    isTransactionOpen.ToString(),
                    (s_DatabaseConnectionPool[i].DataReader != null && !s_DatabaseConnectionPool[i].DataReader.IsClosed).ToString(),
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.DateTimeExtend.IPD_ToTORBETORDateAndTimeString(s_DatabaseConnectionPool[i].DataReaderBeginTime),
                    s_DatabaseConnectionPool[i].InUse.ToString(),
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.DateTimeExtend.IPD_ToTORBETORDateAndTimeString(s_DatabaseConnectionPool[i].InUseBeginTime),
                    s_DatabaseConnectionPool[i].CanBeClose.ToString(),
                    s_DatabaseConnectionPool[i].OpenStackTrace);

                }

                _list.AddList(listPool);

                // == List of our Stacktraces


                IInfraList listRemainingStacks = null;
                // One list per calling class, naming its live instances.
                foreach (KeyValuePair<string, List<string>> entry in s_InstanceLookerName)
                {
                    listRemainingStacks = InfraStaticPublic.Instance.Monitoring.GetNewIList(0, entry.Key);

                    listRemainingStacks.AddColumn("Name");

                    foreach (string item in entry.Value)
                    {
                        listRemainingStacks.AddRow(Color.White, item);
                    }

                    _list.AddList(listRemainingStacks);


                }


                // Exposes command 0, handled by ExecuteCommand as a full pool close.
                _grid.AddCommand(0, "CloseAllConnectionInPool");

                // ========= Latest Queries
                IInfraList listQueries = InfraStaticPublic.Instance.Monitoring.GetNewIList(2, "Latest Queries");

                listQueries.AddColumn("Time");
                listQueries.AddColumn("Query");
                listQueries.AddColumn("Stack Trace");

                {
                    try
                    {
                        // Newest entries are listed first.
                        for (int i = s_LatestQueries.Count - 1; i > -1; i--)
                        {
                            listQueries.AddRow(Color.White, s_LatestQueries[i].Time.ToLongTimeString(), s_LatestQueries[i].Query, s_LatestQueries[i].StackTrace);
                        }
                    }
                    catch (Exception e1)
                    {
                        InfraStaticPublic.Instance.Log.AddException(s_LogType, e1);
                    }
                    // These command numbers match the ones ExecuteCommand handles.
                    listQueries.AddCommand(2, "Clear List");
                    listQueries.AddCommand(3, "Activate Log");
                    _list.AddList(listQueries);
                }
            }
            catch (Exception e1)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e1);
            }

        }

        /// <summary>
        /// Name shown in the monitoring
        /// </summary>
        public string GetName()
        {
            // A fixed name, the same for every instance.
            return "CIpRemoteDb";
        }
        #endregion
    }
}
