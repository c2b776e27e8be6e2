/*
 * Wraps one SqlConnection that is opened as soon as the object is built and reconfigured by a
 * state-change handler each time it reaches the Open state. Asynchronous commands are coordinated
 * through one shared ManualResetEvent: the caller calls Reset, starts a Begin call with the
 * SqlCommand as async state and one of the callback methods, then blocks in WaitOne. The callback
 * stores the row count or reader and any exception, then signals the event, so WaitOne can either
 * return or rethrow. The remaining properties are plain slots that other code uses to track use,
 * naming and timing of the connection.
 */
using System.Data.SqlClient;
using System.Threading;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteDB
{
    internal class DatabaseConnection : IInfraDatabaseConnection, System.IDisposable
    {
        /// <summary>
        /// Subscribing to StateChange before Open means the session settings are applied on this
        /// first open too. A null _DBInfo leaves every field unset, including Connection, and a
        /// failing Open is only logged, so callers must check the connection state themselves.
        /// </summary>
        public DatabaseConnection(IDataBaseInfo _DBInfo, bool _IsTestConnection)
        {
            try
            {
                if (_DBInfo != null)
                {
                    this.m_IsTestConnection = _IsTestConnection;
                    this.m_Connection = new SqlConnection();
                    this.m_DBInfo = _DBInfo;
                    this.m_Connection.StateChange += new System.Data.StateChangeEventHandler(this.sqlConnection_StateChange);
                    this.m_Connection.ConnectionString = _DBInfo.ConnectionString;
                    this.m_Connection.Open();               
  
                    this.m_DataReader = null;
                    this.m_Transaction = null;
                    this.m_CanBeClose = false;
                    this.m_InUse = false;
                    this.m_Name = "";
                }
            }
            catch (System.Exception _exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);
            }
        }

        #region Async support

        /// <summary>
        /// Starts unsignaled and stays signaled once Set, so Reset has to run before each command
        /// or WaitOne would return at once with stale results.
        /// </summary>
        private ManualResetEvent m_MRE_Update = new ManualResetEvent(false);        

        public void WaitOne()
        {
            // Waits 1.5 times the command timeout in milliseconds, e.g. a 30-second timeout gives
            // 45000 ms, then logs and throws instead of blocking forever.
            if (!m_MRE_Update.WaitOne(RemoteDb.COMMAND_TIMEOUT_IN_SECOND * 1500))
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddCritical(m_LogType, string.Format("Avoided a DB Lock on {0}",CurrentCommand));
                throw new System.TimeoutException(string.Format("Avoided a DB Lock on {0}", CurrentCommand));
            }
            // An exception captured by a callback, or the one stored by Dispose, is rethrown on
            // the waiting thread.
            if (CommandException!=null)
            {
                throw CommandException;
            }
        }

        /// <summary>
        /// Clears the event and the last exception; CurrentCommand falls back to "void" until the
        /// caller names the new command for timeout messages.
        /// </summary>
        public void Reset()
        {
            m_MRE_Update.Reset();
            CommandException = null;
            CurrentCommand = "void";
        }
        
        /// <summary>
        /// The IAsyncResult's AsyncState must be the SqlCommand that was started. Setting the event
        /// in finally wakes WaitOne whether EndExecuteNonQuery succeeds or throws.
        /// </summary>
        public void UpdateCallBack(System.IAsyncResult result)
        {
            try
            {
                SqlCommand cmd = (SqlCommand)result.AsyncState;
                m_UpdateRetVal = cmd.EndExecuteNonQuery(result);
            }
            catch (System.Exception e)
            {
                CommandException = e;
            }
            finally
            {
                m_MRE_Update.Set();
            }
        }

        /// <summary>
        /// The reader stays open and is left in InsertDataReader for the caller to consume and
        /// close; all five callbacks share one event and one exception slot, so a second concurrent
        /// command would share the same signal and exception.
        /// </summary>
        public void InsertCallBack(System.IAsyncResult result)
        {
            try
            {
                SqlCommand cmd = (SqlCommand)result.AsyncState;
                m_InsertDataReader = cmd.EndExecuteReader(result);            
            }
            catch (System.Exception e)
            {
                CommandException = e;
            }
            finally
            {
                m_MRE_Update.Set();
            }
        }

        public void DeleteCallBack(System.IAsyncResult result)
        {
            try
            {
                SqlCommand cmd = (SqlCommand)result.AsyncState;
                m_DeleteRetVal = cmd.EndExecuteNonQuery(result);
            }
            catch (System.Exception e)
            {
                CommandException = e;
            }
            finally
            {
                m_MRE_Update.Set();
            }
        }

        /// <summary>
        /// Same pattern as UpdateCallBack, storing the affected-row count in ProcRetVal.
        /// </summary>
        public void ExecProcCallBack(System.IAsyncResult result)
        {
            try
            {
                SqlCommand cmd = (SqlCommand)result.AsyncState;
                m_ProcRetVal = cmd.EndExecuteNonQuery(result);
            }
            catch (System.Exception e)
            {
                CommandException = e;
            }
            finally
            {
                m_MRE_Update.Set();
            }                       
        }

        /// <summary>
        /// Leaves the open reader in SelectDataReader; a failure keeps the previous reader value
        /// and sets CommandException instead.
        /// </summary>
        public void SelectCallBack(System.IAsyncResult result)
        {
            try
            {
                SqlCommand cmd = (SqlCommand)result.AsyncState;
                m_SelectDataReader = cmd.EndExecuteReader(result);             
            }
            catch (System.Exception e)
            {
                CommandException = e;
            }
            finally
            {
                m_MRE_Update.Set();
            }
        }

        #endregion

        #region Properties
        public SqlConnection Connection
        {
            get
            {
                return this.m_Connection;
            }
            set
            {
                this.m_Connection = value;
            }
        }

        public SqlDataReader DataReader
        {
            get
            {
                return this.m_DataReader;
            }
            set
            {
                this.m_DataReader = value;
            }
        }

        public SqlTransaction Transaction
        {
            get
            {
                return this.m_Transaction;
            }
            set
            {
                this.m_Transaction = value;
            }
        }

        public bool InUse
        {
            get
            {
                return this.m_InUse;
            }
            set
            {
                this.m_InUse = value;
            }
        }

        public bool CanBeClose
        {
            get
            {
                return this.m_CanBeClose;
            }
            set
            {
                this.m_CanBeClose = value;
            }
        }

        public string Name
        {
            get
            {
                return this.m_Name;
            }
            set
            {
                this.m_Name = value;
            }
        }

        public string OpenStackTrace
        {
            get
            {
                return this.m_OpenStackTrace;
            }
            set
            {
                this.m_OpenStackTrace = value;
            }
        }

        public System.DateTime InUseBeginTime
        {
            get
            {
                return this.m_InUseBeginTime;
            }
            set
            {
                this.m_InUseBeginTime = value;
            }
        }

        public System.DateTime TransactionConnectionBeginTime
        {
            get
            {
                return this.m_TransactionConnectionBeginTime;
            }
            set
            {
                this.m_TransactionConnectionBeginTime = value;
            }
        }

        public System.DateTime DataReaderBeginTime
        {
            get
            {
                return this.m_DataReaderBeginTime;
            }
            set
            {
                this.m_DataReaderBeginTime = value;
            }
        }

        #endregion
      
        #region Methods
        
        /// <summary>
        /// Runs on every state change but acts only on Open, so each reopen reapplies the session
        /// settings; any failure is logged and otherwise ignored.
        /// </summary>
        private void sqlConnection_StateChange(object _sender, System.Data.StateChangeEventArgs _e)
        {
            try
            {
                // Reads the connection's own State rather than the event arguments, and skips
                // every transition that does not end in Open.
                if (this.m_Connection.State == System.Data.ConnectionState.Open)
                {
                    SqlCommand command = this.m_Connection.CreateCommand();
                    command.CommandTimeout = RemoteDb.COMMAND_TIMEOUT_IN_SECOND;
                    // The lock timeout is written in milliseconds by appending "000" to the
                    // command timeout minus 2, so a 30-second command timeout gives "set
                    // lock_timeout 28000" and lock waits give up before the command itself times
                    // out. Read uncommitted lets reads proceed without waiting on other sessions'
                    // locks.
                    command.CommandText = "set lock_timeout " + (RemoteDb.COMMAND_TIMEOUT_IN_SECOND-2).ToString() + "000;set transaction isolation level read uncommitted; ";
                    // A test connection additionally makes the configured user the database owner,
                    // turns TRUSTWORTHY on and enables CLR integration, each step only when the
                    // current setting differs.
                    if (this.m_IsTestConnection)
                    {
                        command.CommandText += " DECLARE @OwnerName nvarchar( 128); " +
                                                " DECLARE @trustworthy_on bit; " +
                                                " select @OwnerName=l.name, @trustworthy_on=d.is_trustworthy_on from master.sys.databases d, master..syslogins l where l.sid = d.owner_sid AND d.name = '" + QuoteLiteral(this.m_DBInfo.DataBaseName) + "'; " +
                                                " IF NOT @OwnerName = '" + QuoteLiteral(this.m_DBInfo.UserName) + "' or @OwnerName is null " +
                                                " BEGIN " +
                                                " exec sp_changedbowner '" + QuoteLiteral(this.m_DBInfo.UserName) + "'; " +
                                                " END " +
                                                " IF NOT @trustworthy_on = 1 or @trustworthy_on is null " +
                                                " BEGIN " +
                                                " ALTER DATABASE " + QuoteIdentifier(this.m_DBInfo.DataBaseName) + " SET trustworthy ON; " +
                                                " END " +
                                                " DECLARE @val sql_variant; " +
                                                " select @val=Value_in_Use from sys.configurations where name ='clr enabled' " +
                                                " if @val =0 " +
                                                " BEGIN " +
                                                " exec sp_configure 'clr enabled' , 1 " +
                                                " reconfigure " +
                                                " END ";
                    }
                    command.CommandType = System.Data.CommandType.Text;
                    // Runs synchronously from inside the state-change event, so Open does not
                    // return before these settings are in place.
                    command.ExecuteNonQuery();

                    command.Dispose();
                    command = null;                    
                }

            }
            catch (System.Exception _exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);
            }
        }

        /// <summary>
        /// Doubles single quotes for use inside a T-SQL string literal, so a'b becomes a''b; null
        /// stays null and adds nothing when concatenated.
        /// </summary>
        private static string QuoteLiteral(string _value)
        {
            return _value == null ? null : _value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps a name in brackets and doubles any closing bracket, so a]b becomes [a]]b]; null
        /// gives [].
        /// </summary>
        private static string QuoteIdentifier(string _value)
        {
            return "[" + (_value ?? string.Empty).Replace("]", "]]") + "]";
        }

        #endregion
        
        #region Dispose       
        /// <summary>
        /// Does not close or dispose the SqlConnection; it only detaches the handler, stores an
        /// exception so a waiting or later WaitOne throws, and signals the event in finally to
        /// release any waiter. A later Reset would clear that exception again.
        /// </summary>
        public void Dispose()
        {
            try
            {
                SqlConnection _c = this.m_Connection;
                if (_c != null)
                {
                    // Removal works with a new delegate instance because delegates with the same
                    // target and method compare equal.
                    _c.StateChange -= new System.Data.StateChangeEventHandler(this.sqlConnection_StateChange);
                }

                CommandException = new System.ApplicationException("DatabaseConnection Disposed");                
            }
            catch(System.Exception _exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);
            }
            finally
            {
                m_MRE_Update.Set();
            }     
        }
        #endregion

        #region Attributes
        private SqlConnection   m_Connection;
        private SqlDataReader   m_DataReader;
        private SqlTransaction  m_Transaction;
        private bool            m_CanBeClose;
        private bool            m_InUse;
        private string          m_Name              = string.Empty;
        private string          m_OpenStackTrace    = string.Empty;

        /// <summary>
        /// Category under which this class logs its caught exceptions.
        /// </summary>
        private string          m_LogType           = "DatabaseConnection";

        private System.DateTime m_InUseBeginTime;
        private System.DateTime m_TransactionConnectionBeginTime;
        private System.DateTime m_DataReaderBeginTime;
        private bool            m_IsTestConnection;
        private IDataBaseInfo   m_DBInfo;


        /// <summary>
        /// Result fields below are written only by the callbacks and are meaningful after WaitOne
        /// returns without throwing.
        /// </summary>
        private int m_UpdateRetVal;

        public int UpdateRetVal
        {
            get { return m_UpdateRetVal; }
        }
        
        private SqlDataReader m_InsertDataReader;

        public SqlDataReader InsertDataReader
        {
            get { return m_InsertDataReader; }
        }
        
        private int m_DeleteRetVal;

        public int DeleteRetVal
        {
            get { return m_DeleteRetVal; }
        }
        
        private SqlDataReader m_SelectDataReader;

        public SqlDataReader SelectDataReader
        {
            get { return m_SelectDataReader; }
        }

        /// <summary>
        /// Only Reset, the callbacks and Dispose write this, because the setter is private.
        /// </summary>
        public System.Exception CommandException
        {
            get; 
            private set; 
        }

        private int m_ProcRetVal;

        public int ProcRetVal
        {
            get { return m_ProcRetVal; }
        }

        /// <summary>
        /// Named in the timeout log and exception text; Reset sets it to "void".
        /// </summary>
        public string CurrentCommand
        {
            get;
            set;
        }

        
        #endregion
    }

}
