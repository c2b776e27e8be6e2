/*
 * Wraps one ADO.NET connection and runs parameterised text queries and SQL Server stored
 * procedures over it. The connection is either SQL Server through SqlClient or an Access file
 * through the Jet OLE DB provider. Each public query method checks that the connection is open and
 * then hands off to a private worker. The worker rewrites the SQL text (N prefixes on string
 * literals for SQL Server, LOWER/UPPER to lcase/ucase for Access), binds the arguments as @1, @2,
 * … and executes the command. Failures are logged under the "DatabaseManagement" tag and returned
 * as false rather than thrown, except for commit. One transaction at a time is held in a shared
 * field, every query command is enlisted in it while it is set, and BeginTransaction must come
 * before CommitTransaction or RollBackTransaction.
 */
namespace TORBETOR.IPDirector.DataAccess.DADatabaseManagement
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.OleDb;
    using System.Data.SqlTypes;
    using System.Data.Common;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure;

    /// <summary>
    /// Implements IDADatabaseManagement over a single DbConnection. Its concrete type,
    /// SqlConnection or OleDbConnection, is fixed by which constructor ran and decides every
    /// dialect branch below. State is not reset between calls: m_LastQuery and
    /// m_DatabaseTransaction carry over from one call to the next.
    /// </summary>
    internal class DatabaseManagement : IDisposable, IDADatabaseManagement  
    {
    /////////////////////////////////////////////////////////////////////////////

    // note: not all of these fields are actually used in the program.

        private string m_Server;
        private string m_Database;
        private string m_Login;
        private string m_Password;
        /// <summary>
        /// The one connection every command is created on; it stays null only when building it in a
        /// constructor threw.
        /// </summary>
        private DbConnection m_DBConnection;

        /// <summary>
        /// Holds the command text followed by " - value" for each bound argument ("NULL" for a null
        /// one). It is set just before execution and appended to the logged error by InsertSQL and
        /// UpdateSQL.
        /// </summary>
        private String m_LastQuery = null;
        private String m_LastSelectQuery = null;

        /// <summary>
        /// Pending transaction from PrivateBeginTransaction. While it is non-null every worker
        /// attaches it to its command, and it is cleared after commit, rollback or Close.
        /// </summary>
        private DbTransaction m_DatabaseTransaction = null;

    /////////////////////////////////////////////////////////////////////////////

        public event StateChangeEventHandler StateChange
        {
            // Handlers are attached straight to the connection, so they fire on its own Open/Close
            // transitions; with a null connection the handler is dropped silently.
            add
            {
                if (m_DBConnection != null)
                    m_DBConnection.StateChange += value;
            }
            // Same forwarding as add; removing from a null connection does nothing.
            remove
            {
                if (m_DBConnection != null)
                    m_DBConnection.StateChange -= value;
            }
        }

        public ConnectionState State		// State of Connection
        { 
            // A missing connection reads as Closed, which makes every query method and
            // BeginTransaction return false without touching the database.
            get
            {
                if (m_DBConnection == null)
                    return ConnectionState.Closed;
                else
                    return m_DBConnection.State;
            }
        }

        public bool IsAccess
        {
            get
            {
                // True only after the Jet OLE DB constructor; AddUnicodeTag uses it to skip N
                // prefixes.
                if (m_DBConnection != null)
                    if (m_DBConnection is OleDbConnection)
                        return true;
                    else
                        return false;
                else
                    return false;
            }
        }

        public string Server
        {
            get
            {
                return m_Server;
            }

            set
            {
                // Only stores the name. The connection string was built in the constructor, so
                // changing Server afterwards does not redirect the connection.
                m_Server = value;
            }
        }
        #region LogType
        /// <summary>
        /// Category string passed to every log call of this class.
        /// </summary>
        string m_LogType = "DatabaseManagement";
        #endregion
        /// <summary>
        /// Builds a pooled SQL Server connection with SQL authentication and a 15-second connect
        /// timeout. Failures such as a bad connection string, an unreachable server or a login
        /// error are logged, not thrown. State then reads Closed and all query methods return false
        /// until ReopenDatabase succeeds.
        /// </summary>
        public DatabaseManagement(string _Server, string _Database, string _Login, string _Password)
        {
            try
            {
                this.m_Server = _Server;
                this.m_Database = _Database;
                this.m_Login = _Login;
                this.m_Password = _Password;
                // Persist Security Info=False keeps the password out of the ConnectionString
                // property once the connection has been opened.
                this.m_DBConnection = new SqlConnection("Password=" + _Password + ";Persist Security Info=False;User ID=" + _Login + ";Initial Catalog=" + _Database + ";Data Source=" + _Server + ";Connect Timeout=15;Pooling=true;");

                if (this.m_Server != null)
                {
                    // The connection is opened only when IPNetwork.IsHostAccessible returns true
                    // for the server name. Otherwise it is left closed without any log entry.
                    if (IPNetwork.IsHostAccessible(this.m_Server))
                    {
                        this.m_DBConnection.Open();
                    }
                }
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Opens an Access database through the Jet 4.0 OLE DB provider, using the argument as the
        /// Data Source. The server, database, login and password fields stay null here, and an open
        /// failure is logged and leaves the connection closed.
        /// </summary>
        public DatabaseManagement(string _Database)
        {
            try
            {
                this.m_DBConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + _Database);
                this.m_DBConnection.Open();
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

        }

        /// <summary>
        /// Retries Open on the existing connection, for example after the host check skipped it or
        /// after Close. Opening an already open connection throws InvalidOperationException, which
        /// is only logged here.
        /// </summary>
        public void ReopenDatabase()
        {
            try
            {
                this.m_DBConnection.Open();
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns the first column of the first row in refResult. True means the command ran, even
        /// when refResult is null (no rows) or DBNull (a NULL value). On a closed connection it
        /// returns false and leaves refResult unchanged.
        /// </summary>
        public bool Scalar(ref object refResult, string strSQL, params object[] objParameters)
        {
            bool blnParse = false;
            int intNumberOfRow;

            try
            {
                // The open check comes before any SQL rewrite, so a closed connection returns
                // false without logging anything.
                if (this.State == ConnectionState.Open)
                    blnParse = this.ScalarSQL(out intNumberOfRow, ref refResult, strSQL, objParameters);
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return blnParse;
        }

        private bool ScalarSQL(out int intNumberOfRow, ref object refResult, string strSQL, params object[] objParameters)
        {
            int intCountParameter;
            string Qrt = "";
            DbCommand refDbCommand = null;
            bool blnParse = false;

            intNumberOfRow = -1;

            try
            {
                // Creation de la commande
                AddUnicodeTag(ref strSQL);

                refDbCommand = this.m_DBConnection.CreateCommand();
                // CommandTimeout is in seconds, so a scalar query may run far longer than the 1500
                // seconds the other workers allow.
                refDbCommand.CommandTimeout = 5000;

                // On Access, LOWER/UPPER become lcase/ucase. The N prefixing above has already
                // inserted nothing because IsAccess is true.
                if (refDbCommand is OleDbCommand)
                    this.CorrectStringForAccess(ref strSQL);


                // SqlClient refuses to run a command on a connection with a pending local
                // transaction unless the command's Transaction is set. This assignment is what
                // lets queries run between BeginTransaction and commit or rollback.
                if (this.m_DatabaseTransaction != null)
                    refDbCommand.Transaction = this.m_DatabaseTransaction;


                // On rentre les valeurs dans les paramètres
                refDbCommand.CommandText = strSQL;
                refDbCommand.CommandType = CommandType.Text;
                
                Qrt = refDbCommand.CommandText;

                // On met les parameters dans la connection
                for (intCountParameter = 0; intCountParameter < objParameters.Length; intCountParameter++)
                {
                    // Argument i becomes parameter "@" + (i+1), so objParameters {5, null} binds
                    // @1 = 5 and @2 = DBNull. OleDb binds by position rather than by name, so the
                    // array order must match the order of the placeholders in the SQL text.
                    if (objParameters[intCountParameter] != null)
                    {
                        // Unsigned values are rewritten to the signed type of the same width so
                        // AddWithValue infers a signed parameter type. The cast keeps the bits, so
                        // 4294967295u becomes -1 unless the build enables overflow checking. The
                        // caller's array is changed in place.
                        if (objParameters[intCountParameter] is uint)
                            objParameters[intCountParameter] = (int)(uint)objParameters[intCountParameter];

                        if (objParameters[intCountParameter] is ushort)
                            objParameters[intCountParameter] = (short)(ushort) objParameters[intCountParameter];

                                            
                        // AddWithValue is called on the concrete command type. Anything that is
                        // not a SqlCommand is taken to be an OleDbCommand, which matches the two
                        // constructors.
                        if (refDbCommand is SqlCommand)
                            ((SqlCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), objParameters[intCountParameter]);
                        else
                            ((OleDbCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), objParameters[intCountParameter]);

                        // Builds the log text, for example "SELECT Name FROM T WHERE Id=@1 AND
                        // Ref=@2 - 5 - NULL".
                        Qrt = Qrt + " - " + objParameters[intCountParameter].ToString();
                    }
                    else
                    {
                        if (refDbCommand is SqlCommand)
                            ((SqlCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), DBNull.Value);
                        else
                            ((OleDbCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), DBNull.Value);

                        Qrt = Qrt + " - NULL";
                    }
                }

                // Stored before execution, so when the command fails m_LastQuery names the failing
                // query with its values.
                this.m_LastQuery = Qrt;

                // A failure here is logged and returned as false; the command is disposed in
                // finally either way.
                refResult =  refDbCommand.ExecuteScalar();
                blnParse = true;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            finally
            {
                if (refDbCommand != null)
                    refDbCommand.Dispose();
            }

            return blnParse;
        }


        /// <summary>
        /// Returns an open reader in refDataReader, and true means ExecuteReader succeeded. The
        /// caller owns the reader and must close it, because a SqlConnection without MARS (the
        /// connection string does not enable it) cannot run another command while a reader is open.
        /// </summary>
        public bool Select(ref DbDataReader refDataReader, string strSQL, params object[] objParameters)
        {
            bool blnParse = false;
            int intNumberOfRow;

            try
            {
                if (this.State == ConnectionState.Open)     
                    blnParse = this.OpenSQL(out intNumberOfRow, ref refDataReader, strSQL, objParameters);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return blnParse;
        }
     
        private bool OpenSQL(out int intNumberOfRow, ref DbDataReader refDataReader, string strSQL, params object[] objParameters)
        {
            int intCountParameter;
            DbCommand refDbCommand = null;
            bool blnParse = false;
            intNumberOfRow = -1;
            string Qrt = "";
            try
            {


                // Creation de la commande
                AddUnicodeTag(ref strSQL);

                // The command comes from the connection, so its concrete type, SqlCommand or
                // OleDbCommand, decides every dialect branch that follows.
                refDbCommand = this.m_DBConnection.CreateCommand();

                if (refDbCommand is OleDbCommand)
                    this.CorrectStringForAccess(ref strSQL);

                // Readers get 1500 seconds, against 5000 for scalar queries.
                refDbCommand.CommandTimeout = 1500;

                // On rentre les valeurs dans les paramètres
                refDbCommand.CommandText = strSQL;                
                refDbCommand.CommandType = CommandType.Text;
         
                if (this.m_DatabaseTransaction != null)
                    refDbCommand.Transaction = this.m_DatabaseTransaction;

                Qrt = refDbCommand.CommandText;
                // On met les parameters dans la connection
                for (intCountParameter = 0; intCountParameter < objParameters.Length; intCountParameter++)
                {
                    if (objParameters[intCountParameter] != null)
                    {

                        if (objParameters[intCountParameter] is uint)
                            objParameters[intCountParameter] = (int)(uint)objParameters[intCountParameter];

                        if (objParameters[intCountParameter] is ushort)
                            objParameters[intCountParameter] = (short)(ushort) objParameters[intCountParameter];


                        if (refDbCommand is SqlCommand)
                            ((SqlCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), objParameters[intCountParameter]);
                        else
                            ((OleDbCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), objParameters[intCountParameter]);

                        Qrt = Qrt + " - " + objParameters[intCountParameter].ToString();
                    }
                    else
                    {
                        if (refDbCommand is SqlCommand)
                            ((SqlCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), DBNull.Value);
                        else
                            ((OleDbCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), DBNull.Value);

                        Qrt = Qrt + " - NULL";
                    }
                }

                this.m_LastQuery = Qrt;

                //  Lancement de la commande
                refDataReader = refDbCommand.ExecuteReader();
                blnParse = true;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            finally
            {
                if (refDbCommand != null)
                    refDbCommand.Dispose();
            }

            // Set after the try block, so even a failed call overwrites m_LastSelectQuery. It
            // becomes "" when the failure came before the command text was copied.
            this.m_LastSelectQuery = Qrt;
            return blnParse;
        }

        /// <summary> Execute les requettes INSERT, retourne true si la query réussit et valorise intRow avec l'identifiant inséré </summary> 
        
        public bool Insert(out int intRow, string strSQL, params object[] objParameters)
        {
            bool blnParse = false;
            // intRow stays -1 whenever the insert did not run or no identity was read back.
            intRow = -1;

            try
            {
                if (this.State == ConnectionState.Open)
                    blnParse = this.InsertSQL(out intRow, strSQL, objParameters);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return blnParse;
        }

        private bool InsertSQL(out int intIdentity, string strSQL, params object[] objParameters)
        {
            int intCountParameter;
            DbCommand refDbCommand = null;
            DbDataReader refDataReader = null;
            string strVersion;
            bool blnParse = false;
            intIdentity = -1;
            string Qrt = "";
            try
            {
                // Creation de la commande
                refDbCommand = this.m_DBConnection.CreateCommand();
                refDbCommand.CommandTimeout = 1500;
                // ServerVersion is only read from an open connection; on a closed one it throws
                // and lands in the catch below.
                strVersion = this.m_DBConnection.ServerVersion;

                if (refDbCommand is OleDbCommand)
                    this.CorrectStringForAccess(ref strSQL);

                AddUnicodeTag(ref strSQL);

                if (this.m_DatabaseTransaction != null)
                    refDbCommand.Transaction = this.m_DatabaseTransaction;

                // ServerVersion looks like "10.50.1600", so its first two characters pick the
                // suffix. "07" appends SELECT @@IDENTITY; anything else appends SCOPE_IDENTITY(),
                // which ignores identities created by triggers outside this batch's scope.
                if (refDbCommand is SqlCommand)
                {
                    // On definit ce qui va récuperer le nouvel id inséré
                    if (strVersion.Substring(0, 2).ToString() == "07") // SQL Server 7.00*
                        refDbCommand.CommandText = strSQL + "; SELECT @@IDENTITY;";
                    else                                                // SQL Server 2005 * et supérieur
                        refDbCommand.CommandText = strSQL + "; SELECT SCOPE_IDENTITY();";
                }
                else
                    refDbCommand.CommandText = strSQL;

                Qrt = refDbCommand.CommandText;

              
                // On rentre les valeurs dans les paramètres
                refDbCommand.CommandType = CommandType.Text;

                // On met les parameters dans la connection
                for (intCountParameter = 0; intCountParameter < objParameters.Length; intCountParameter++)
                {
                    // For Access, DateTime arguments are sent as strings from DateTime.ToString()
                    // in the current culture. Only Insert, Update and Delete do this; Scalar and
                    // Select pass DateTime values as they are.
                    if (objParameters[intCountParameter] != null)
                    {
                        //To handle the Date Format for Access Database
                        if ((refDbCommand is OleDbCommand) && (objParameters[intCountParameter] is DateTime))
                            objParameters[intCountParameter] = ((DateTime)objParameters[intCountParameter]).ToString();

                        if (objParameters[intCountParameter] is uint)
                            objParameters[intCountParameter] = (int)(uint)objParameters[intCountParameter];

                        if (objParameters[intCountParameter] is ushort)
                            objParameters[intCountParameter] = (short)(ushort) objParameters[intCountParameter];


                        if (refDbCommand is SqlCommand)
                            ((SqlCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), objParameters[intCountParameter]);
                        else
                            ((OleDbCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), objParameters[intCountParameter]);

                        Qrt = Qrt + " - " + objParameters[intCountParameter].ToString();
                    }
                    else
                    {
                        if (refDbCommand is SqlCommand)
                            ((SqlCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), DBNull.Value);
                        else
                            ((OleDbCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), DBNull.Value);

                        Qrt = Qrt + " - NULL";
                    }
                }

                // Recorded after the identity SELECT has been appended, so the logged query shows
                // the full batch.
                this.m_LastQuery = Qrt;

                // Lancement de la commande
                //  0 pour "pas de resultat retourné"    
                //  1 pour "resultat retourné"           
                if (refDbCommand is SqlCommand)
                {
                    // The INSERT yields no result set, so the reader's first row belongs to the
                    // identity SELECT. SQL Server types that value as numeric, so it arrives as
                    // decimal and is narrowed to int; a NULL (no identity column) leaves -1.
                    refDataReader = refDbCommand.ExecuteReader();

                    try
                    {
                        if (refDataReader.Read())
                        {
                            if (refDataReader.GetValue(0) != DBNull.Value)
                            {
                                intIdentity = (int)refDataReader.GetDecimal(0);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                    }
                }
                else
                {
                    
                    // Jet runs one statement per command, so the identity is fetched with a second
                    // command on the same connection and transaction. A row count of zero skips
                    // that step and leaves -1.
                    int row =  refDbCommand.ExecuteNonQuery();

                    try
                    {
                        if (row > 0)
                        {
                            // The first command is disposed before its variable is reused; the
                            // finally block disposes the second one.
                            refDbCommand.Dispose();
                            refDbCommand = this.m_DBConnection.CreateCommand();

                            if (this.m_DatabaseTransaction != null)
                                refDbCommand.Transaction = this.m_DatabaseTransaction;

                            refDbCommand.CommandText = "SELECT @@IDENTITY";

                            // Unboxing requires the scalar to be a boxed int. Any other type
                            // throws, is logged, and leaves intIdentity at -1.
                            intIdentity = (int)refDbCommand.ExecuteScalar();
                        }
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                    }
                }
                // Reached even when reading the identity failed, since those reads have their own
                // catch blocks.
                blnParse = true;
            }
            catch (SqlException ex)
            {
                // Both handlers log the exception with m_LastQuery. If the failure happens before
                // m_LastQuery is updated, it still holds the previous call's query.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex + "\r\nLast Query : " + this.m_LastQuery);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex + "\r\nLast Query : " + this.m_LastQuery);
            }
            finally
            {
                if (refDbCommand != null)
                    refDbCommand.Dispose();

                // Closing the reader here frees the connection for the next command.
                if (refDataReader != null)
                    refDataReader.Close();
            }
            return blnParse;
        }


        /// <summary> Execute les requettes UPDATE, retourne true si la query réussit et valorise intNumberOfRowAffected avec le nombre de lignes modifiées </summary>
        public bool Update(out int intNumberOfRowAffected, string strSQL, params object[] objParameters)
        {
            // Returns true when ExecuteNonQuery ran, and intNumberOfRowAffected then holds its
            // count (0 when no row matched). The count stays -1 when the connection is closed or
            // the command failed.
            bool intExecutedQuery = false;

            intNumberOfRowAffected = -1;

            try
            {
                if (State == ConnectionState.Open)
                    intExecutedQuery = this.UpdateSQL(out intNumberOfRowAffected, strSQL, objParameters);

            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return intExecutedQuery;
        }
        /// <summary>
        /// Same steps as the other text workers with ExecuteNonQuery; failures are logged together
        /// with m_LastQuery.
        /// </summary>
        private bool UpdateSQL(out int intNumberOfRowAffected, string strSQL, params object[] objParameters)
        {
            int intCountParameter;
            DbCommand refDbCommand = null;
            bool intExecutedQuery = false;

            intNumberOfRowAffected = -1;
            string Qrt = "";
            try
            {
                // Creation de la commande
                AddUnicodeTag(ref strSQL);

                refDbCommand = this.m_DBConnection.CreateCommand();

                if (refDbCommand is OleDbCommand)
                    this.CorrectStringForAccess(ref strSQL);

                if (this.m_DatabaseTransaction != null)
                    refDbCommand.Transaction = this.m_DatabaseTransaction;

                refDbCommand.CommandTimeout  =1500;

              // On rentre les valeurs dans les paramètres
                refDbCommand.CommandText = strSQL;
                Qrt = refDbCommand.CommandText;
                refDbCommand.CommandType = CommandType.Text;

                // On met les parameters dans la connection
                for (intCountParameter = 0; intCountParameter < objParameters.Length; intCountParameter++)
                {
                    
                    if (objParameters[intCountParameter] != null)
                    {
                        //To handle the Date Format for Access Database
                        if ((refDbCommand is OleDbCommand) && (objParameters[intCountParameter] is DateTime))
                            objParameters[intCountParameter] = ((DateTime)objParameters[intCountParameter]).ToString();

                        if (objParameters[intCountParameter] is uint)
                            objParameters[intCountParameter] = (int)(uint)objParameters[intCountParameter];

                        if (objParameters[intCountParameter] is ushort)
                            objParameters[intCountParameter] = (short)(ushort) objParameters[intCountParameter];

                        if (refDbCommand is SqlCommand)
                            ((SqlCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), objParameters[intCountParameter]);
                        else
                            ((OleDbCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), objParameters[intCountParameter]);

                        Qrt = Qrt + " - " + objParameters[intCountParameter].ToString();
                    }
                    else
                    {
                        if (refDbCommand is SqlCommand)
                            ((SqlCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), DBNull.Value);
                        else
                            ((OleDbCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), DBNull.Value);

                        Qrt = Qrt + " - NULL";
                    }
                }

                this.m_LastQuery = Qrt;

                // Lancement de la commande
                //  -1 pour "pas de lancement de la commande"
                //  0 pour "pas de modification de donnée par la commande"
                //  1 pour "donnée afectées pas la commande"
                intNumberOfRowAffected = refDbCommand.ExecuteNonQuery();
                intExecutedQuery = true;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex + "\r\nLast Query : " + this.m_LastQuery);
            }
            finally
            {
                if (refDbCommand != null)
                    refDbCommand.Dispose();
            }

            return intExecutedQuery;
        }

        /// <summary> Execute les requettes DELETE, retourne true si la query réussit et valorise intRow avec le nombre de lignes supprimées </summary>  
        public bool Delete(out int intRow, string strSQL, params object[] objParameters)
        {
            // Same contract as Update, for DELETE statements.
            bool intExecutedQuery = false;
            intRow = -1;

            try
            {
                if (State == ConnectionState.Open)
                    intExecutedQuery = this.DeleteSQL(out intRow, strSQL, objParameters);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return intExecutedQuery;
        }

        /// <summary>
        /// Same as UpdateSQL except for two points. The Access LOWER/UPPER rewrite runs before
        /// AddUnicodeTag, which changes nothing because AddUnicodeTag inserts nothing on Access.
        /// Failures are logged without m_LastQuery.
        /// </summary>
        private bool DeleteSQL(out int intNumberOfRowAffected,  string strSQL, params object[] objParameters)
        {
            int intCountParameter;
            DbCommand refDbCommand = null;
            bool intExecutedQuery = false;

            intNumberOfRowAffected = -1;
            string Qrt = "";
            try
            {
                // Creation de la commande
                refDbCommand = this.m_DBConnection.CreateCommand();
                refDbCommand.CommandTimeout = 1500;

                if (refDbCommand is OleDbCommand)
                    this.CorrectStringForAccess(ref strSQL);

                if (this.m_DatabaseTransaction != null)
                    refDbCommand.Transaction = this.m_DatabaseTransaction;



                AddUnicodeTag(ref strSQL);

                // On rentre les valeurs dans les paramètres
                refDbCommand.CommandText = strSQL;
                Qrt = refDbCommand.CommandText;
                refDbCommand.CommandType = CommandType.Text;

                // On met les parameters dans la connection
                for (intCountParameter = 0; intCountParameter < objParameters.Length; intCountParameter++)
                {
                    if (objParameters[intCountParameter] != null)
                    {
                        //To handle the Date Format for Access Database
                        if ((refDbCommand is OleDbCommand) && (objParameters[intCountParameter] is DateTime))
                            objParameters[intCountParameter] = ((DateTime)objParameters[intCountParameter]).ToString();

                        if (objParameters[intCountParameter] is uint)
                            objParameters[intCountParameter] = (int)(uint)objParameters[intCountParameter];

                        if (objParameters[intCountParameter] is ushort)
                            objParameters[intCountParameter] = (short)(ushort) objParameters[intCountParameter];


                        if (refDbCommand is SqlCommand)
                            ((SqlCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), objParameters[intCountParameter]);
                        else
                            ((OleDbCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), objParameters[intCountParameter]);

                        Qrt = Qrt + " - " + objParameters[intCountParameter].ToString();
                    }
                    else
                    {
                        if (refDbCommand is SqlCommand)
                            ((SqlCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), DBNull.Value);
                        else
                            ((OleDbCommand)refDbCommand).Parameters.AddWithValue("@" + (intCountParameter + 1).ToString(), DBNull.Value);

                        Qrt = Qrt + " - NULL";
                    }
                }

                this.m_LastQuery = Qrt;

                // Lancement de la commande
                //  -1 pour "pas de lancement de la commande"
                //  0 pour "pas de modification de donnée par la commande"
                //  1 pour "donnée afectées pas la commande"
                intNumberOfRowAffected = refDbCommand.ExecuteNonQuery();
                intExecutedQuery = true;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            finally
            {
                if (refDbCommand != null)
                    refDbCommand.Dispose();
            }

            return intExecutedQuery;
        }

        /// <summary> Execute les procédures stockés, retourne true si la procédure a été lancée; les parametres portent en valeur les résultats de la procedure </summary> 
        public bool ExecuteProcedure(out int intNumberOfRowAffected, string strProcedureName, params IDAParameterData[] ObjParameters)
        {
            bool   blnExecuteSucceed = false;

            intNumberOfRowAffected = -1;

            try
            {
                // Procedures run only on a SQL Server connection; on Access this returns false
                // without logging.
                if ((this.State == ConnectionState.Open) && (this.m_DBConnection is SqlConnection))
                    blnExecuteSucceed = this.ExecuteProcedureSQL(out intNumberOfRowAffected, strProcedureName, ObjParameters);

            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return blnExecuteSucceed;
        }
        


        /// <summary>
        /// Public and callable directly, but it casts the command to SqlCommand, so on an Access
        /// connection the cast throws, is logged, and false is returned. It returns true once the
        /// command is built, even if ExecuteNonQuery failed; then only the inner catch logs and
        /// intNumberOfRowAffected stays -1.
        /// </summary>
        public bool ExecuteProcedureSQL(out int intNumberOfRowAffected, string strProcedureName, params IDAParameterData[] ObjParameters)
        {
            int intCountParameter;


            bool blnExecuteSucceed = false;
            DbCommand refDbCommand = null;

            intNumberOfRowAffected = -1;
            try
            {
                // Creation de la commande
                refDbCommand = this.m_DBConnection.CreateCommand();
                refDbCommand.CommandTimeout = 1500;

                // On rentre les valeurs dans les paramètres

                refDbCommand.CommandText = strProcedureName;
                refDbCommand.CommandType = CommandType.StoredProcedure;
                string Qrt = refDbCommand.CommandText;

                if (this.m_DatabaseTransaction != null)
                    refDbCommand.Transaction = this.m_DatabaseTransaction;


                for (intCountParameter = 0; intCountParameter < ObjParameters.Length; intCountParameter++)
                {
                    // A Size of 0 adds the parameter without a size, leaving SqlClient to infer
                    // it. Any other value fixes the size, for example 50 for an nvarchar(50)
                    // output parameter.
                    if (ObjParameters[intCountParameter].Size == 0)
                        ((SqlCommand)refDbCommand).Parameters.Add(ObjParameters[intCountParameter].Name, (SqlDbType)ObjParameters[intCountParameter].SqlDbType);
                    else
                        ((SqlCommand)refDbCommand).Parameters.Add(ObjParameters[intCountParameter].Name, (SqlDbType)ObjParameters[intCountParameter].SqlDbType, ObjParameters[intCountParameter].Size);

                    // Parameters are looked up by Name here and again when values are read back,
                    // so each entry's Name must match the one it was added under.
                    refDbCommand.Parameters[ObjParameters[intCountParameter].Name].Direction = ObjParameters[intCountParameter].Direction;

                    // A null Value is not copied, so the parameter keeps its default; pure output
                    // parameters are left unset this way.
                    if (ObjParameters[intCountParameter].Value != null)
                        refDbCommand.Parameters[ObjParameters[intCountParameter].Name].Value = ObjParameters[intCountParameter].Value;
                }

                // Lancement de la commande
                //  -1 pour "pas de lancement de la commande" (en cas d’échec du SELECT si l’instruction est « SELECT & UPDATE »)
                //  -1 pour "pas de modification de donnée par la commande"
                //  0 pour "pas de modification de donnée par la commande"
                //  1 pour "donnée afectées pas la commande"

                try
                {
                    // When the procedure uses SET NOCOUNT ON, ExecuteNonQuery returns -1 rather
                    // than a row count.
                    intNumberOfRowAffected = refDbCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                }

                // Récupération des données retournés par la procedure
                for (intCountParameter = 0; intCountParameter < ObjParameters.Length; intCountParameter++)
                {
                    // Every entry, input or output, gets the value now held by its SqlParameter,
                    // so output and return values are read from ObjParameters after the call.
                    ObjParameters[intCountParameter].Value = refDbCommand.Parameters[ObjParameters[intCountParameter].Name].Value;
                }

                blnExecuteSucceed = true;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                blnExecuteSucceed = false;
            }
            finally
            {
                refDbCommand.Dispose();
            }

            return blnExecuteSucceed;
        }

        /// <summary>
        /// Prefixes N to each opening quote of a string literal so SQL Server reads the literal as
        /// nvarchar. Quotes are taken in pairs: the first of each pair opens a literal and the
        /// second closes it, so "a='x' AND b='y'" becomes "a=N'x' AND b=N'y'". In 'it''s' the third
        /// quote counts as opening but follows a quote, so no N is added and the pairing stays
        /// aligned. An opening quote already preceded by N or n, and every quote on Access, is left
        /// as is.
        /// </summary>
        private void AddUnicodeTag(ref string _Query)
        {
            try
            {
                bool blnInsert = true;
                int intIndex = -1;

                intIndex = _Query.IndexOf('\'');

                while (intIndex != -1)
                {
                    if (blnInsert == true)
                    {
                        // intIndex == 0 is tested first so a quote at the very start gets its N
                        // without reading _Query[-1].
                        if (!this.IsAccess && (intIndex == 0 || (char.ToUpper(_Query[intIndex - 1]) != 'N' && _Query[intIndex - 1] != '\'')))
                        {
                            _Query = _Query.Insert(intIndex, "N");
                            // Steps past the inserted N so intIndex points at the quote again and
                            // the next search starts after it.
                            intIndex++;
                        }
                        blnInsert = false;
                    }
                    else
                    {
                        blnInsert = true;
                    }

                    intIndex = _Query.IndexOf('\'', intIndex + 1);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        private void CorrectStringForAccess(ref string _Query)
        {
            try
            {
                //To change all these methods to lcase and ucase in access
                _Query = _Query.Replace("Lower", "lcase"); //To handle all the possible cases
                _Query = _Query.Replace("LOWER", "lcase");
                _Query = _Query.Replace("lower", "lcase");
                _Query = _Query.Replace("Upper", "ucase"); //To handle all the possible cases
                _Query = _Query.Replace("UPPER", "ucase");
                _Query = _Query.Replace("upper", "ucase");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        #region public bool BeginTransaction()
        /// <summary>
        /// Lance une transaction.
        /// </summary>
        public bool BeginTransaction(IsolationLevel rIsolationLevel)
        {
            // Returns false when the connection is not open or a transaction is already pending;
            // transactions do not nest.
            bool blnResult = false;

            try
            {

                if (this.State == ConnectionState.Open)
                    blnResult = this.PrivateBeginTransaction(rIsolationLevel);
                else
                    blnResult = false;

                return blnResult;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                return false;
            }
        }
        #endregion

        #region private bool PrivateBeginTransaction(IsolationLevel rIsolationLevel)
        /// <summary>
        /// Lance une transaction.
        /// </summary>
        private bool PrivateBeginTransaction(IsolationLevel rIsolationLevel)
        {
            bool blnResult = false;

            try
            {
                // Only one transaction is kept. A second BeginTransaction before commit or
                // rollback returns false and leaves the first one in place.
                if (this.m_DatabaseTransaction == null)
                {
                    // The caller's isolation level applies to every command run while this
                    // transaction is pending.
                    this.m_DatabaseTransaction = this.m_DBConnection.BeginTransaction(rIsolationLevel);
                    blnResult = true;
                }
                else
                    blnResult = false;

                return blnResult;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                return false;
            }
        }
        #endregion

        #region public bool CommitTransaction()
        /// <summary>
        /// Valide les opération faites dans la transaction.
        /// </summary>
        public bool CommitTransaction()
        {
            bool blnResult = false;

            try
            {

                // Unlike the other public methods, an exception here is rethrown after logging, so
                // callers of CommitTransaction must handle it.
                if (this.State == ConnectionState.Open)
                    blnResult = this.PrivateCommitTransaction();
                else
                    blnResult = false;

                return blnResult;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                throw ex;
            }
        }
        #endregion

        #region private bool PrivateCommitTransaction()
        /// <summary>
        /// Valide les opération faites dans la transaction.
        /// </summary>
        private bool PrivateCommitTransaction()
        {
            DbCommand refDbCommand = null;
            bool blnResult = false;
            try
            {
                if (this.m_DatabaseTransaction != null)
                {
                    this.m_DatabaseTransaction.Commit();
                    this.m_DatabaseTransaction = null;

                    // Runs after the commit, outside any transaction. An isolation level chosen in
                    // BeginTransaction stays in force on the SQL Server session after the
                    // transaction ends, so this resets the session to read uncommitted for later
                    // commands. If this step throws, the data is already committed but the method
                    // still throws.
                    refDbCommand = this.m_DBConnection.CreateCommand();
                    refDbCommand.CommandTimeout = 1500;
                    refDbCommand.CommandText = "set transaction isolation level read uncommitted;";
                    refDbCommand.CommandType = CommandType.Text;
                    refDbCommand.ExecuteNonQuery();

                    blnResult = true;

                    refDbCommand.Dispose();
                    refDbCommand = null;
                }
                else
                    InfraStaticPublic.Instance.Log.AddCritical(this.m_LogType, "Transaction is null while CommitTransaction");

                return blnResult;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                blnResult = false;
                throw ex;
            }
            finally
            {
                if (refDbCommand != null)
                    refDbCommand.Dispose();

                // Cleared even when Commit throws, so no transaction is tracked afterwards and a
                // later RollBackTransaction logs a critical entry and returns false.
                this.m_DatabaseTransaction = null;
            }
        }
        #endregion

        #region public bool RollBackTransaction()
        /// <summary>
        /// Abandonne les opérations faites dans la transaction.
        /// </summary>
        public bool RollBackTransaction()
        {
            // Errors here are logged and returned as false, never thrown.
            bool blnResult = false;

            try
            {
                if (this.State == ConnectionState.Open)
                    blnResult = this.PrivateRollBackTransaction();
                else
                    blnResult = false;

                return blnResult;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                return false;
            }
        }
        #endregion

        private bool PrivateRollBackTransaction()
        {
            DbCommand refDbCommand = null;
            bool blnResult = false;

            try
            {
                if (this.m_DatabaseTransaction != null)
                {

                    // The field is cleared right after the rollback and before the reset command.
                    // A failure in the reset therefore still leaves no pending transaction, and
                    // the method returns false.
                    this.m_DatabaseTransaction.Rollback();
                    this.m_DatabaseTransaction = null;
                    refDbCommand = this.m_DBConnection.CreateCommand();
                    refDbCommand.CommandTimeout = 1500;
                    // Same reset to read uncommitted as after a commit, for the same reason.
                    refDbCommand.CommandText = "set transaction isolation level read uncommitted;";
                    refDbCommand.CommandType = CommandType.Text;
                    refDbCommand.ExecuteNonQuery();
                    refDbCommand.Dispose();
                    refDbCommand = null;

                    blnResult = true;
                }
                else
                    InfraStaticPublic.Instance.Log.AddCritical(this.m_LogType, "Transaction is null while RollBackTransaction");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            finally
            {
                if (refDbCommand != null)
                    refDbCommand.Dispose();
            }
            return blnResult;
        }

        /// <summary> Close la connection à la base de données par ConnectionObject. 
        /// </summary>
        public void Close()
        {
            try
            {
                // The connection object is kept so ReopenDatabase can open it again. Closing a
                // SqlConnection rolls back any pending transaction, and the transaction object is
                // released below.
                if(this.m_DBConnection!=null)
                  this.m_DBConnection.Close();

                if (m_DatabaseTransaction != null)
                {
                    // Clearing the field lets BeginTransaction start a new transaction after
                    // ReopenDatabase.
                    m_DatabaseTransaction.Dispose();
                    m_DatabaseTransaction = null;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

        }

        /// <summary>
        /// Closes and then disposes the connection; after this ReopenDatabase fails and only logs.
        /// </summary>
        public void Dispose()
        {
            this.Close();

            if (this.m_DBConnection != null)
                this.m_DBConnection.Dispose();
        }
    }

    ////////////////////////////////////////////////////////////////////////////

  
}
