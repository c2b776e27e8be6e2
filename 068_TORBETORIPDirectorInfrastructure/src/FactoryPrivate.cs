/*
 * Hands out remote-database infrastructure objects as interfaces. Each Create method passes a
 * concrete type and its own arguments, in the order received, to the base class's CreateInstance
 * and returns the result typed as the matching interface. One shared object is reached through
 * Instance, so callers get connections, database descriptions, remote databases, query records and
 * SQL parameters without naming the concrete classes.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;
using System.Data;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteDB
{
    class FactoryPrivate : TORBETOR.IPDirector.Infrastructure
        .FactoryPrivateBase
    {
        /// <summary>
        /// Created once when the class is first initialized, so every read of Instance returns this
        /// same object.
        /// </summary>
        static private FactoryPrivate s_Instance = new FactoryPrivate();
        static public FactoryPrivate Instance
        {
            get
            {
                return s_Instance;
            }
        }

        public FactoryPrivate()
            : base("InfraRemoteDb")
        {
        }
        /// <summary>
        /// The test flag is forwarded unchanged to DatabaseConnection together with the database
        /// description.
        /// </summary>
        public IInfraDatabaseConnection CreateDatabaseConnection(
            IDataBaseInfo _DBInfo, bool _IsTestConnection)
        {
            return CreateInstance<IInfraDatabaseConnection>(
              typeof(DatabaseConnection),_DBInfo, _IsTestConnection);
        }

        public IDataBaseInfo CreateDataBaseInfo(string _server,
      string _dataBaseName, string _userName, string _password, 
      int _timeOut, string _databaseVersion, int _periode)
        {
            return CreateInstance<IDataBaseInfo>(
              typeof(DataBaseInfo), _server, _dataBaseName, 
              _userName, _password, _timeOut, _databaseVersion,
              _periode);
        }

        /// <summary>
        /// Three overloads build RemoteDb: with only a name and log type, with full connection
        /// details, and with those details plus the IP engine flag. Each forwards exactly its own
        /// arguments, so RemoteDb receives two, nine or ten values.
        /// </summary>
        public IInfraRemoteDb CreateInfraRemoteDb(string _name, string _externLogType)
        {
            return CreateInstance<IInfraRemoteDb>(
              typeof(RemoteDb),_name, _externLogType);
        }
        public IInfraRemoteDb CreateInfraRemoteDb(string _name,
      string _serverNamePrimary, string _databaseName, string _userID,
      string _password, int _timeOut, string _databaseVersion, 
      int _periode, string _externLogType)
        {
            return CreateInstance<IInfraRemoteDb>(
              typeof(RemoteDb), _name, _serverNamePrimary,
              _databaseName, _userID, _password, _timeOut,
              _databaseVersion, _periode, _externLogType);
        }
        public IInfraRemoteDb CreateInfraRemoteDb(string _name,
      string _serverNamePrimary, string _databaseName, string _userID,
      string _password, int _timeOut, string _databaseVersion, 
      int _periode, string _externLogType, bool _verifIpEngine)
        {
            return CreateInstance<IInfraRemoteDb>(
              typeof(RemoteDb), _name, _serverNamePrimary,
              _databaseName, _userID, _password, _timeOut,
              _databaseVersion, _periode, _externLogType, _verifIpEngine);
        }

        public ILatestQuery CreateLatestQuery(string _query, string _stackTrace)
        {
            return CreateInstance<ILatestQuery>(
              typeof(LatestQuery), _query, _stackTrace);
        }
        
        /// <summary>
        /// When _size is omitted, 0 is forwarded as the size.
        /// </summary>
        public IInfraParameterData CreateParameterData(
      string _name, Object _value, ParameterDirection _parameterDirection,
      SqlDbType _sqlDbType, int _size = 0)
        {
            return CreateInstance<IInfraParameterData>(
              typeof(ParameterData), _name, _value,_parameterDirection,
              _sqlDbType, _size);
        }

        /// <summary>
        /// Unlike the overload above, no value is forwarded, so ParameterData receives four
        /// arguments instead of five.
        /// </summary>
        public IInfraParameterData CreateParameterData(
      string _name, ParameterDirection _parameterDirection,
      SqlDbType _sqlDbType, int _size = 0)
        {
            return CreateInstance<IInfraParameterData>(
              typeof(ParameterData), _name, _parameterDirection,
              _sqlDbType, _size);
        }
    }
}
