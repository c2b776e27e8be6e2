using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteDB
{
    /// <summary>
    /// Describe close status of the process referencing this class.
    ///   It MUST NOT referenced any other process.
    /// </summary>
    internal enum InfraEnumStatus
    {
        /// <summary>
        /// Outcome of connecting and checking a session; only CONNECTED means usable, the others
        /// give the reason it is not.
        /// </summary>
        NOT_CONNECTED,
        CONNECTED,
        BAD_DB_VERSION,
        INCORRECT_DB_PARAM,
        EXPIRED_LICENCE,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        Available = CONNECTED,
        Connected = CONNECTED,
        OK = CONNECTED,
        OPEN = CONNECTED,
        Open = CONNECTED,
        STATUS_CONNECTION = CONNECTED,
        Success = CONNECTED,
    }

    /// <summary>
    /// One pooled connection together with the reader, transaction and asynchronous command results
    /// currently tied to it.
    /// </summary>
    internal interface IInfraDatabaseConnection : IDisposable
    {
        #region Properties

        /// <summary>
        /// Whether the pool may close this connection; used together with InUse to decide which
        /// connections can be released.
        /// </summary>
        bool CanBeClose
        {
            get;
            set;
        }

        SqlConnection Connection
        {
            get;
            set;
        }

        /// <summary>
        /// The reader still open on this connection; while it is open SQL Server allows no other
        /// command on the same connection.
        /// </summary>
        SqlDataReader DataReader
        {
            get;
            set;
        }

        /// <summary>
        /// Paired with the reader so that readers held too long can be detected.
        /// </summary>
        DateTime DataReaderBeginTime
        {
            get;
            set;
        }

        /// <summary>
        /// Marks the connection as handed out, so the pool does not give it to a second caller at
        /// the same time.
        /// </summary>
        bool InUse
        {
            get;
            set;
        }

        DateTime InUseBeginTime
        {
            get;
            set;
        }

        string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Captured when the connection is opened, so a connection that is never returned can be
        /// traced to the code that took it.
        /// </summary>
        string OpenStackTrace
        {
            get;
            set;
        }

        /// <summary>
        /// Set while a transaction runs; commands on this connection must enlist in it or SQL
        /// Server rejects them.
        /// </summary>
        SqlTransaction Transaction
        {
            get;
            set;
        }

        string CurrentCommand
        {
            get;
            set;
        }

        DateTime TransactionConnectionBeginTime
        {
            get;
            set;
        }

        /// <summary>
        /// These values are read-only here; they are filled by the matching callbacks below once an
        /// asynchronous command completes.
        /// </summary>
        SqlDataReader InsertDataReader
        {
            get;
        }

        SqlDataReader SelectDataReader
        {
            get;
        }

        /// <summary>
        /// Holds a failure raised inside a callback, which cannot be thrown to the caller directly.
        /// </summary>
        Exception CommandException
        {
            get;
        }

        int UpdateRetVal
        {
            get;
        }

        int DeleteRetVal
        {
            get;
        }

        int ProcRetVal
        {
            get;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Blocks until the pending asynchronous command signals completion; read the result
        /// properties only after it returns.
        /// </summary>
        void WaitOne();

        /// <summary>
        /// Clears the completion signal and the previous results before the connection is used for
        /// the next command.
        /// </summary>
        void Reset();

        /// <summary>
        /// Each callback ends the matching asynchronous SqlCommand operation and stores its result
        /// or exception.
        /// </summary>
        void InsertCallBack(IAsyncResult result);

        void UpdateCallBack(IAsyncResult result);

        void DeleteCallBack(IAsyncResult result);

        void SelectCallBack(IAsyncResult result);

        void ExecProcCallBack(IAsyncResult result);
        #endregion
    }

    /// <summary>
    /// Describes one stored-procedure parameter; only Value can be changed, so output values can be
    /// written back after execution.
    /// </summary>
    internal interface IInfraParameterData
    {
        #region Propriétés

        /// <summary>
        /// Direction of the variable. It can be Input only or Input and Output.
        /// </summary>
        ParameterDirection Direction
        {
            get;
        }

        /// <summary>
        /// Name of the variable.
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// This value is used when the variable is an Output to retrieve specific type.
        /// </summary>
        int Size
        {
            get;
        }

        /// <summary>
        /// Type of the variable.
        /// </summary>
        SqlDbType SqlDbType
        {
            get;
        }

        /// <summary>
        /// Value of the variable.
        /// </summary>
        object Value
        {
            get;
            set;
        }

        #endregion
    }

    /// <summary>
    /// This interface define the required method for all IPDirector's software processes
    /// to connect to Remote DataBase.
    /// The main purpose of this interface is to abstract SQLServer command and method to
    /// the interface procedure we need for our soft.
    /// </summary>
    internal interface IInfraRemoteDb : IInfraMonitorable, IDisposable
    {
        #region Events

        /// <summary>
        /// Raised when the connection status changes, with the new status as the argument.
        /// </summary>
        event IPEvent<IInfraRemoteDb, InfraEnumStatus>.IPEventEventHandler eStatusChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Text of the last query, kept for diagnostics.
        /// </summary>
        string QueryForDebug
        {
            get;
        }

        /// <summary>
        /// Return the name of Work Server Sql.
        /// </summary>
        string WorkServerName
        {
            get;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Execute a SQL statement and returns the first column of the first row in the result set returned.
        /// </summary>
        /// <param name="_requestSQL">SQL request, parameters must be "?"</param>
        /// <param name="_parameters">List of the parameters</param>
        /// <returns>Execution code + value</returns>
        ReturnCodeGeneric<T> Scalar<T>(string _requestSQL, params object[] _parameters);

        /// <summary>
        /// Execute a SQL Command (scalar command, for instance : SELECT COUNT(*) FROM...)
        /// </summary>
        /// <param name="_refResult">Return value of the ExecuteScalar method</param>
        /// <param name="_requestSQL">SQL request, parameters must be "?"</param>
        /// <param name="_parameters">List of the parameters</param>
        /// <returns>Execution code</returns>
        ReturnCode Scalar(ref object _refResult, string _requestSQL, params object[] _parameters);

        /// <summary>
        /// Execute a SQL Command (scalar command, for instance : SELECT COUNT(*) FROM...)
        /// </summary>
        /// <param name="_refResult">Return value of the ExecuteScalar method</param>
        /// <param name="_requestSQL">SQL request, parameters must be "?"</param>
        /// <param name="_parameters">List of the parameters</param>
        /// <returns>Execution code</returns>
        ReturnCode ScalarWithLock(ref object _refResult, string _requestSQL, params object[] _parameters);

        /// <summary>
        /// _noLock chooses between the plain and the locking variant; Scalar and ScalarWithLock
        /// share this behaviour.
        /// </summary>
        ReturnCode ExecScalar(ref object _refResult, string _requestSQL, bool _noLock, params object[] _parameters);

        /// <summary>
        /// Execute a SQL Command (SELECT xxx, yyy FROM ... to retrieve a list of value) 
        /// </summary>
        /// <param name="_dataReader">Data reader where the result is returned</param>
        /// <param name="_requestSQL">SQL request, parameters must be "?"</param>
        /// <param name="_parameters">List of the parameters</param>
        /// <returns>Execution code</returns>
        ReturnCode Select(ref SqlDataReader _dataReader, out SqlCommand rCommand, string _requestSQL, params object[] _parameters);

        /// <summary>
        /// The caller receives an open reader and must close it, or the connection stays busy.
        /// </summary>
        ReturnCode Select(ref SqlDataReader _refDataReader, string _requestSQL, params object[] _parameters);

        ReturnCode SelectWithLock(ref SqlDataReader _refDataReader, string _requestSQL, params object[] _parameters);

        /// <summary>
        /// Loads the full result set into the table, so no reader stays open afterwards.
        /// </summary>
        ReturnCode Fill(ref DataTable _dataTable, string _requestSQL, params object[] _parameters);

        /// <summary>
        /// Table columns must match the target table, which is taken from the DataTable.
        /// </summary>
        ReturnCode BulkInsert(DataTable _dataTable);

        /// <summary>
        /// Execute a SQL Command (INSERT)
        /// </summary>
        /// <param name="_requestSQL">SQL request, parameters must be "?"</param>
        /// <param name="_parameters">List of the parameters</param>
        /// <returns>Execution code</returns>
        ReturnCodeGeneric<int> Insert(string _requestSQL, params object[] _parameters);

        /// <summary>
        /// Execute a SQL Command (UPDATE)
        /// </summary>
        /// <param name="_requestSQL">SQL request, parameters must be "?"</param>
        /// <param name="_parameters">List of the parameters</param>
        /// <returns>Execution code</returns>
        ReturnCodeGeneric<int> Update(string _requestSQL, params object[] _parameters);

        /// <summary>
        /// Execute a SQL Command (DELETE)
        /// </summary>
        /// <param name="_requestSQL">SQL request, parameters must be "?"</param>
        /// <param name="_parameters">List of the parameters</param>
        /// <returns>Execution code</returns>
        ReturnCodeGeneric<int> Delete(string _requestSQL, params object[] _parameters);

        /// <summary>
        /// The return value is the procedure's result; output parameters are written back into the
        /// Value of each parameter.
        /// </summary>
        ReturnCodeGeneric<int> ExecuteProcedure(string _procedureName, params IInfraParameterData[] _parameters);

        /// <summary>
        /// Like Select, the reader returned is open and must be closed by the caller.
        /// </summary>
        ReturnCode OpenProcedure(ref SqlDataReader _dataReader, string _procedureName, params IInfraParameterData[] _parameters);

        /// <summary>
        /// Start a SQL Server transaction
        /// </summary>
        /// <param name="rIsolationLevel">Isolation level for locking style</param>
        /// <returns>Execution code</returns>
        ReturnCode BeginTransaction(IsolationLevel rIsolationLevel);

        /// <summary>
        /// Commit a SQL Server transaction
        /// </summary>
        /// <returns>Execution code</returns>
        ReturnCode CommitTransaction();

        /// <summary>
        /// Cancel a SQL Server transaction
        /// </summary>
        /// <returns>Execution code</returns>
        ReturnCode RollBackTransaction();

        /// <summary>
        /// Read a DB Parameter
        /// </summary>
        /// <param name="_key">Key value</param>
        /// <returns>Execution code + value of parameter</returns>
        ReturnCodeGeneric<string> GetParameter(string _key);

        /// <summary>
        /// Write a DB parameter
        /// </summary>
        /// <param name="_key">Key value</param>
        /// <param name="_value">Value</param>
        /// <returns>Execution code</returns>
        ReturnCode SetParameter(string _key, string _value);

        /// <summary>
        /// Obtain a unique identifier.
        /// </summary>
        /// <returns>Globally Unique IDentifier</returns>
        string GetGuid();

        /// <summary>
        /// Closes the physical connection even when the pool would otherwise keep it for reuse.
        /// </summary>
        void ForceRealCloseOneConnectionInPool(ref IInfraDatabaseConnection _databaseConnection);

        /// <summary>
        /// Passed by reference so the caller's reference can be cleared once the connection is
        /// returned.
        /// </summary>
        void CloseOneConnectionInPool(ref IInfraDatabaseConnection _databaseConnection);

        /// <summary>
        /// Releases only connections not marked InUse.
        /// </summary>
        void CloseUnusedConnectionInPool();

        void LogCommitOverhead();

        void ReinitGestConnectDb();

        ReturnCodeGeneric<DateTime> GetDate();

        #endregion

        #region Properties

        /// <summary>
        /// The connection pinned to the open transaction; every command inside the transaction must
        /// run on it.
        /// </summary>
        IInfraDatabaseConnection DatabaseConnectionForTransaction
        {
            get;
        }

        InfraEnumStatus Status
        {
            get;set;
        }

        string DatabaseVersion
        {
            get;
        }

        /// <summary>
        /// True between BeginTransaction and the following commit or rollback.
        /// </summary>
        bool IsTransactionOpened
        {
            get;
        }

        byte CounterTimer
        {
            get;
        }

        #endregion
    }

    /// <summary>
    /// State shared by all database sessions: the connection pool, connection checks and instance
    /// tracking.
    /// </summary>
    internal interface IInfraRemoteDbStatic : IDisposable
    {
        #region Events

        event IPEvent<IInfraRemoteDbStatic, object>.IPEventEventHandler eTestConnectionStatusChanged;

        #endregion

        #region Properties

        /// <summary>
        /// POOL SIZE for database connection pool
        /// </summary>
        int POOL_SIZE
        {
            // Upper bound on connections in the pool; MaxConnection reports the highest count
            // reached.
            get;
        }

        InfraEnumStatus TestConnectionStatus
        {
            get;
        }

        int NbInstance
        {
            get;
        }

        int MaxConnection
        {
            get;
        }

        /// <summary>
        /// Per creator name, the number of live instances and their names, to find sessions that
        /// are never disposed.
        /// </summary>
        Dictionary<string, int> InstanceLooker
        {
            get;
        }

        Dictionary<string, List<string>> InstanceLookerName
        {
            get;
        }

        bool IsInitialized
        {
            get;
        }

        /// <summary>
        /// Stack traces of connections still open, one string array per connection.
        /// </summary>
        List<string[]> RemainingStacks
        {
            get;
        }

        string WorkServerName
        {
            get;
        }

        string DatabaseVersion
        {
            get;
        }

        #endregion

		/// <summary>
		/// Checks the licence over an already open connection; an expired licence gives the status
		/// EXPIRED_LICENCE.
		/// </summary>
		ReturnCode TestLicence(SqlConnection _conn);

		/// <summary>
		/// Opens the shared connection setup. _databaseVersion is compared with the server's
		/// version, and a mismatch gives BAD_DB_VERSION.
		/// </summary>
		void Connect(string _name, string _serverNamePrimary, string _databaseName, string _userID, string _password, int _timeOut, string _databaseVersion, int _periode, string _externLogType, bool _verifIpEngine);

        void ReinitGestConnectDb();

        void LogCommitOverhead();
    }
}
