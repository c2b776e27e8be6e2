using System.Data;
using System.Data.Common;
using System.Threading;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADatabaseManagement
{
    #region Declaration

    /// <summary>
    /// Creates a database connection and contains several functions to get and to set some objects 
    /// - avoiding the direct use of the ODBC base objects
    /// </summary>
    ///
    internal interface IDADatabaseManagement
    {
        #region Properties

        /// <summary>
        /// Indicate if the database is well accessed
        /// </summary>
        /// <value>
        /// True 
        ///     - if the database access is ok then
        ///     - events are generate and all queries are executed
        /// 
        /// False 
        ///     - if the database access is not ok then 
        ///     - periodically, the connection with the database is re-done
        ///     - if the connection is ok, then event change state is generate. 
        ///     - Queries do nothing and return null
        /// </value>
        bool                    IsAccess { get; }

        /// <summary>
        /// Returns the connection state describe the current state of the connection to the data source.
        /// </summary>
        /// <value>
        ///  This property represents the last value obtained from the Connection object.
        /// </value>
        /// <remarks>
        ///  Returns the connection state describe the current state of the connection to the data source.
        /// </remarks>
        ConnectionState         State { get; }

        /// <summary>
        /// Connection status changed event.
        /// </summary>
        /// <remarks>
        /// Please be careful to detach properly all your handlers during your task closing.
        /// </remarks>
        event System.Data.StateChangeEventHandler     StateChange;

        /// <summary>
        /// Database server name
        /// </summary>
        string                  Server { get; }

        #endregion

        #region Methods

        ///
        /// <summary>
        /// This operation assures to execute a "scalar" query to the database, 
        /// and returns the first line and first column of this query.
        /// </summary>
        /// <param name="refResult">
        /// This out parameter returns the first line and first column of this row.
        /// In the case of failure, she is set to null.
        /// </param>
        /// <param name="strSQL">
        /// This in parameter represents the string query to run.
        /// Do not transmit null to this parameter.
        /// </param>
        /// <param name="objParameters">
        /// This in parameter represent the optional list of parameters associated 
        /// to the query.
        /// The number and the order of these parameters is related to the query 
        /// and should be lead by this client semantics...
        /// </param>
        /// <returns>
        /// true if the query has been executed correctly
        /// </returns>
        /// 
        bool                Scalar(
            ref object      refResult,     // Query scalar result
            string          strSQL,        // Queryto run
            params object[] objParameters);// The list of SQL parameters

        ///
        /// <summary>
        /// This operation assures to execute a "selection" query to the database, 
        /// and returns a dataset describing the result of the query.
        /// </summary>
        /// <param name="refDataReader">
        /// This out parameter returns a DataReader object, it will become empty in the case of failure.
        /// </param>
        /// <param name="strSQL">
        /// This in parameter represents the string query to run.
        /// Do not transmit null to this parameter.
        /// </param>
        /// <param name="objParameters">
        /// This in parameter represent the optional list of parameters associated 
        /// to the query.
        /// The number and the order of these parameters is related to the query 
        /// and should be lead by this client semantics...
        /// </param>
        /// <returns>
        /// true if the query has been executed correctly
        /// </returns>
        bool                Select( 
            ref DbDataReader refDataReader,    // Query result, a DataReader, in the case of failure it will be empty
            string          strSQL,            // The query to execute
            params object[] objParameters);    // The list of SQL parameters

        ///
        /// <summary>
        /// This operation assures to execute an "insertion" query to the database.
        /// </summary>
        /// <param name="intRow">
        /// This out parameter returns the number of rows inserted.
        /// In the case of failure, the value is #-1#.
        /// </param>
        /// <param name="strSQL">
        /// This in parameter represents the string query to run.
        /// Do not transmit null to this parameter.
        /// </param>
        /// <param name="objParameters">
        /// This in parameter represent the optional list of parameters associated 
        /// to the query.
        /// The number and the order of these parameters is related to the query 
        /// and should be lead by this client semantics...
        /// </param>
        /// <returns>
        /// true if the query has been executed correctly
        /// </returns>

        bool                Insert(
            out int         intRow,        // Number of lines inserted 
            string          strSQL,        // Insertion query to run
            params object[] objParameters);// The list of SQL parameters

        ///
        /// <summary>
        /// This operation assures to execute an "update" query to the database.
        /// </summary>
        /// <param name="intNumberOfRowAffected">
        /// This out parameter returns the number of lines update.
        /// In the case of failure, the value is #-1#.
        /// </param>
        /// <param name="strSQL">
        /// This in parameter represents the string query to run.
        /// Do not transmit null to this parameter.
        /// </param>
        /// <param name="objParameters">
        /// This in parameter represent the optional list of parameters associated 
        /// to the query.
        /// The number and the order of these parameters is related to the query 
        /// and should be lead by this client semantics...
        /// </param>
        /// <returns>
        /// true if the query has been executed correctly
        /// </returns>

        bool                Update(
            out int         intNumberOfRowAffected,// Number of lines updated
            string          strSQL,        // The query to execute
            params object[] objParameters);// The list of SQL parameters

        ///
        /// <summary>
        /// This operation assures to execute a "delete" query to the database.
        /// </summary>
        /// <param name="intRow">
        /// This out parameter returns the number of lines deleted.
        /// In the case of failure, the value is #-1#.
        /// </param>
        /// <param name="strSQL">
        /// This in parameter represents the string query to run.
        /// Do not transmit null to this parameter.
        /// </param>
        /// <param name="objParameters">
        /// This in parameter represent the optional list of parameters associated 
        /// to the query.
        /// The number and the order of these parameters is related to the query 
        /// and should be lead by this client semantics...
        /// </param>
        /// <returns>
        /// true if the query has been executed correctly
        /// </returns>

        bool                Delete(
            out int         intRow,        // Number of lines deleted 
            string          strSQL,        // The query to execute
            params object[] objParameters);// The list of SQL parameters

        /// <summary>
        /// Execution of a procedure
        /// </summary>
        /// <param name="intNumberOfRowAffected">Return the number of row affected by the execution</param>
        /// <param name="strProcedureName">Procedure name</param>
        /// <param name="ObjParameters">List of Parameters to input in the procedure</param>
        /// <returns>The result of the execution</returns>
        bool ExecuteProcedure(out int intNumberOfRowAffected, string strProcedureName,params IDAParameterData[] ObjParameters);

        /// <summary>
        /// For each database ExecuteProcedure methods must be overwrited  to take care of special SQL statement to call the right stored procedure, this one is used by all derived classes
        /// </summary>
        /// <param name="intNumberOfRowAffected"></param>
        /// <param name="strProcedureName"></param>
        /// <param name="ObjParameters"></param>
        /// <returns></returns>
        bool ExecuteProcedureSQL(out int intNumberOfRowAffected, string strProcedureName,params IDAParameterData[] ObjParameters);

        ///
        /// <summary>
        /// This operation initialize a transaction into the database system.
        /// </summary>
        /// <param name="rIsolationLevel">
        /// Specifies the transaction locking behavior for the connection.
        /// The default isolation level is Unspecified.
        /// </param>
        /// <returns>
        /// true if the query has been executed correctly
        /// </returns>

        bool                BeginTransaction(IsolationLevel rIsolationLevel);

        ///
        /// <summary>
        /// This operation validate a transaction into the database system.
        /// </summary>
        /// <returns>
        /// true if the query has been executed correctly
        /// </returns>
        bool                CommitTransaction();

        ///
        /// <summary>
        /// This operation cancel a transaction into the database system.
        /// </summary>
        /// <returns>
        /// true if the query has been executed correctly
        /// </returns>
        bool                RollBackTransaction();

        ///
        /// <summary>
        /// Close the current database and open a new connection
        /// </summary>
        void                ReopenDatabase();

        /// <summary>
        /// Close dabase connection
        /// </summary>
        void Close();

        #endregion;
    }

    /// <summary>
    /// Creates a database connection and contains several functions to get and to set some objects 
    /// - avoiding the direct use of the ODBC base objects
    /// </summary>
    internal interface IDADatabaseManagementStatic
    {
        #region Properties

        ///
        /// <summary>
        /// Return the list of connections to database server
        /// </summary>
        ///

        List<IDADatabaseManagement> ServerConnections
        {
            // The setter replaces the whole list. List<T> is not thread-safe, so reads and writes
            // from the test thread and from callers at the same time need outside locking.
            get;
            set;
        }

        ///
        /// <summary>
        /// Return test server connection wich a DADatabaseManagement object
        /// </summary>
        ///

        IDADatabaseManagement TestServerConnection
        {
            // This is a separate IDADatabaseManagement instance, held apart from the
            // ServerConnections list.
            get;
            set;
        }

        ///
        /// <summary>
        /// Return the test server connection thread
        /// </summary>
        ///
        Thread TestServerConnectionThread
        {
            // Assigning a new Thread here does not stop the one previously stored; that one keeps
            // running until it ends or is stopped.
            get;
            set;
        }

        ///
        /// <summary>
        /// Path to the file containing database information
        /// </summary>
        ///

        string ConfigFile
        {
            // Initialize takes its own path argument, so this property and that argument can hold
            // different values.
            get;
            set;
        }

        #endregion

        #region Methods

        ///
        /// <summary>
        /// This operation returns the locale database.
        /// </summary>
        /// <returns>return locale database</returns>
        IDADatabaseManagement GetLocalDatabase();
        
        ///
        /// <summary>
        /// This operation returns the server database.
        /// </summary>
        /// <returns>return server database</returns>
        IDADatabaseManagement GetServerDatabase();

        ///
        /// <summary>
        /// Initilize information
        /// </summary>
        ///
        void Initialize(string _ConfigFile);

        #endregion
    }
    #endregion
}
