/*
 * Wraps one SqlConnection that is opened as soon as the object is built, together with public
 * slots for a reader, a transaction and usage bookkeeping that callers manage. A StateChange
 * handler runs a setup batch each time the connection reaches Open. The batch sets a lock timeout
 * and read-uncommitted isolation, and for a test connection it also makes the login the database
 * owner, turns trustworthy on and enables CLR. Destroy only unhooks that handler.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CIpRemoteDb
{
    public class DatabaseConnection
    {
        public System.Data.SqlClient.SqlConnection sqlConnection;
        public System.Data.SqlClient.SqlDataReader sqlDataReader;
        public System.Data.SqlClient.SqlTransaction sqlTransaction;
        public bool canBeClose;
        public bool inUse;
        public string name;
        public System.DateTime inUseBeginTime;
        public System.DateTime transactionConnectionBeginTime;
        public System.DateTime dataReaderBeginTime;
        public string OpenStackTrace;
        private bool m_IsTestConnection;
        private DataBaseInfo m_DBInfo;
        /// <summary>
        /// Open raises StateChange, so the session setup has already run, or been logged as failed,
        /// when the constructor returns; a failure of Open itself propagates to the caller.
        /// </summary>
        public DatabaseConnection(DataBaseInfo _DBInfo
            , bool _IsTestConnection
            )
        {
            m_IsTestConnection = _IsTestConnection;
            sqlConnection = new System.Data.SqlClient.SqlConnection() ;
            m_DBInfo = _DBInfo;
             
            // Subscribed before Open so that the first transition to Open is caught.
            sqlConnection.StateChange += new System.Data.StateChangeEventHandler(sqlConnection_StateChange);

            sqlConnection.ConnectionString = _DBInfo.ConnectionString;
            
            sqlConnection.Open();
            sqlDataReader = null;
            sqlTransaction = null;
            canBeClose = false;
            inUse = false;
            name = "";
        }

        private static string EscapeLiteral(string value)
        {
            // Doubles single quotes for use inside a T-SQL string literal, e.g. O'Neil becomes
            // O''Neil.
            return value == null ? null : value.Replace("'", "''");
        }

        private static string QuoteIdentifier(string value)
        {
            // Brackets a name and doubles any closing bracket, e.g. a]b becomes [a]]b].
            return value == null ? null : "[" + value.Replace("]", "]]") + "]";
        }

        private void sqlConnection_StateChange(object sender, System.Data.StateChangeEventArgs e)
        {
            try
            {
                // The handler also fires on Close, which must not run the batch.
                if (sqlConnection.State == System.Data.ConnectionState.Open)
                {
                    System.Data.SqlClient.SqlCommand sqlCommandReadUncommitted = sqlConnection.CreateCommand();
                    sqlCommandReadUncommitted.CommandTimeout = CIpRemoteDb.COMMAND_TIMEOUT_IN_SECOND;
                    // Appending 000 turns the seconds into milliseconds, two seconds short of the
                    // command timeout: with 30 seconds this sends lock_timeout 28000, so a blocked
                    // statement fails on the lock before the command itself times out.
                    sqlCommandReadUncommitted.CommandText = "set lock_timeout "
                        + (CIpRemoteDb.COMMAND_TIMEOUT_IN_SECOND - 2).ToString() + "000;set transaction isolation level read uncommitted; ";
                    if (m_IsTestConnection)
                    {
                        sqlCommandReadUncommitted.CommandText += @" DECLARE @OwnerName nvarchar( 128);  DECLARE @trustworthy_on bit;  select @OwnerName=l.name, @trustworthy_on=d.is_trustworthy_on from master.sys.databases d, master..syslogins l where l.sid = d.owner_sid AND d.name = '"
                          + EscapeLiteral(m_DBInfo.DataBaseName) + @"';  IF NOT @OwnerName = '" + EscapeLiteral(m_DBInfo.UserName) + @"' or @OwnerName is null  BEGIN  exec sp_changedbowner '"
                          + EscapeLiteral(m_DBInfo.UserName) + @"';  END  IF NOT @trustworthy_on = 1 or @trustworthy_on is null  BEGIN  ALTER DATABASE " + QuoteIdentifier(m_DBInfo.DataBaseName) + @" SET trustworthy ON;  END "
                          + @"  DECLARE @val sql_variant;  select @val=Value_in_Use from sys.configurations where name ='clr enabled'  if @val =0 "
                          + @" BEGIN  exec sp_configure 'clr enabled' , 1  reconfigure  END ";
                    }
                    sqlCommandReadUncommitted.CommandType = System.Data.CommandType.Text;
                    sqlCommandReadUncommitted.ExecuteNonQuery();
                    sqlCommandReadUncommitted.Dispose();

                    sqlCommandReadUncommitted = null;
                }
            }
            catch (Exception ex)
            {
                // The connection stays usable: the session settings come first in the batch,
                // and a login without server-level rights fails only the owner, trustworthy
                // and CLR part, which is logged.
                Log.CLog.Log.AddException(CIpRemoteDb.s_LogApplication, ex);
            }

        }

        /// <summary>
        /// Removes the StateChange handler but neither closes nor disposes the connection; any
        /// error here is swallowed.
        /// </summary>
        public void Destroy()
        {
            try
            {
                if (sqlConnection != null)
                {
                    sqlConnection.StateChange -= new System.Data.StateChangeEventHandler(sqlConnection_StateChange);
                }
            }
            catch
            {
            }           
        }

    }
}
