/*
 * Defines a disposable database connection contract. Connect receives a name, server and database
 * names, credentials, a timeout, a version string, a period, the log type, an IP-engine check flag
 * and the database type. Status exposes a DAConnectionStatus, and the eTestConnectionStatusChanged
 * event is typed over IDARemoteDB and DAConnectionStatus. Other members report the server name,
 * database version, and instance and connection counts, and GetDate returns a DateTime inside a
 * ReturnCodeGeneric.
 */
#region USING

using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using ConfigurationSection = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARemoteDB : IDisposable
    {
        event IPEvent<IDARemoteDB, DAConnectionStatus>.IPEventEventHandler eTestConnectionStatusChanged;

        DAConnectionStatus Status { get; }

        void Connect(string _name, string _serverNamePrimary, string _databaseName, string _userID, string _password
                , int _timeOut, string _databaseVersion, int _periode, string _externLogType, bool _verifIpEngine
                , ConfigurationSection.DatabaseType _databaseType);

        void LogCommitOverhead();

        void ReinitGestConnectDb();

        string WorkServerName { get; }

        string DatabaseVersion { get; }

        int NbInstance { get; }

        int MaxConnection { get; }

        #region Methods

        ReturnCodeGeneric<DateTime> GetDate();

        #endregion
    }
}
