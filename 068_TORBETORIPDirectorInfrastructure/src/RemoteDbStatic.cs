/*
 * Instance facade over the static RemoteDb state and one remote-database object made by
 * FactoryPrivate. The counters, lookups, test status and its change event are forwarded straight
 * to RemoteDb, so all instances see the same values. Connect creates the remote object once; later
 * Connect calls do nothing until ReinitGestConnectDb or Dispose destroys it. Connect,
 * LogCommitOverhead, ReinitGestConnectDb, Dispose and the two string properties catch any
 * exception and log it under the external log type given to Connect instead of letting it escape.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteDB
{
    internal class RemoteDbStatic: IInfraRemoteDbStatic, IDisposable
    {
        #region Attributs

        private IInfraRemoteDb       m_ConnectRemoteDB;
        private string               m_ExternalLogType    = string.Empty;

        #endregion Attributs

        #region Properties

        /// <summary>
        /// Pass-through reads of static RemoteDb members, with no checks or exception handling
        /// here.
        /// </summary>
        public int                                                                     POOL_SIZE    { get { return RemoteDb.POOL_SIZE;    }}
        public int                                                                     NbInstance   { get { return RemoteDb.NbInstance;   } }
        public int                                                                     MaxConnection{ get { return RemoteDb.MaxConnection;}}
        public int                                                                     OpenedConnection { get { return RemoteDb.OpenedConnection; } }
        public bool                                                                    IsInitialized { get { return RemoteDb.IsInitialized; } }
        public Dictionary<string, int>                                                 InstanceLooker { get { return RemoteDb.InstanceLooker; } }
        public Dictionary<string, List<string>>                                        InstanceLookerName { get { return RemoteDb.InstanceLookerName; } }
        
        public InfraEnumStatus                                                         TestConnectionStatus { get { return RemoteDb.TestConnectionStatus; }}
        public List<string[]>                                                          RemainingStacks { get { return RemoteDb.RemainingStacks; }}

        /// <summary>
        /// Returns an empty string, never null, when not connected or when the lookup throws.
        /// </summary>
        public string                                                                  WorkServerName
        {
            get
            {
                string _result = null;
                try
                {
                    if (m_ConnectRemoteDB != null)
                    {
                        _result = m_ConnectRemoteDB.WorkServerName;
                    }
                }
                catch (Exception _exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_ExternalLogType, _exception);
                }
                return _result ?? string.Empty;
            }
        }

        /// <summary>
        /// Same guard as WorkServerName: empty string if not connected or on failure.
        /// </summary>
        public string                                                                  DatabaseVersion
        {
            get
            {
                string _result = null;
                try
                {
                    if (m_ConnectRemoteDB != null)
                    {
                        _result = m_ConnectRemoteDB.DatabaseVersion;
                    }
                }
                catch (Exception _exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_ExternalLogType, _exception);
                }
                return _result ?? string.Empty;
            }
        }

        /// <summary>
        /// Handlers are attached to the static RemoteDb event, so they stay registered after this
        /// instance is disposed unless removed.
        /// </summary>
        public event InfraLibrary.IPEvent<IInfraRemoteDbStatic, object>.IPEventEventHandler eTestConnectionStatusChanged
        {
            add
            {
                RemoteDb.eTestConnectionStatusChanged += value;
            }
            remove
            {
                RemoteDb.eTestConnectionStatusChanged -= value;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Forwards directly, without this class's catch-and-log wrapper.
        /// </summary>
        public InfraLibrary.ReturnCode TestLicence(SqlConnection _conn)
        {
            return RemoteDb.TestLicence(_conn);
        }

        /// <summary>
        /// Ignored while a remote object exists, even with different arguments. The log type is
        /// stored only after the factory returns, so a factory failure is logged under the previous
        /// type, empty on first use.
        /// </summary>
        public void Connect(string _name, string _serverNamePrimary, string _databaseName, string _userID, string _password, int _timeOut, string _databaseVersion, int _periode, string _externLogType, bool _verifIpEngine)
        {
            try
            {
                if (m_ConnectRemoteDB == null)
                {
                    m_ConnectRemoteDB = FactoryPrivate.Instance.CreateInfraRemoteDb(_name, _serverNamePrimary, _databaseName, _userID, _password, _timeOut, _databaseVersion, _periode, _externLogType, _verifIpEngine);
                    m_ExternalLogType = _externLogType;
                }
            }
            catch (Exception _exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_ExternalLogType, _exception);
            }
        }

        /// <summary>
        /// Does nothing before Connect.
        /// </summary>
        public void LogCommitOverhead()
        {
            try
            {
                if(m_ConnectRemoteDB != null)
                {
                    m_ConnectRemoteDB.LogCommitOverhead();
                }
            }
            catch (Exception _exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_ExternalLogType, _exception);
            }
        }

        /// <summary>
        /// Reinitializes, then destroys the remote object and clears state so Connect can create a
        /// new one; if either call throws, the reference and log type are kept and the error is
        /// logged.
        /// </summary>
        public void ReinitGestConnectDb()
        {
            try
            {
                if (m_ConnectRemoteDB != null)
                {
                    m_ConnectRemoteDB.ReinitGestConnectDb();
                    FactoryPrivate.Instance.Destroy(m_ConnectRemoteDB);
                    m_ExternalLogType = string.Empty;
                    m_ConnectRemoteDB = null;
                }
            }
            catch (Exception _exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_ExternalLogType, _exception);
            }
        }

        /// <summary>
        /// Destroys the remote object without calling ReinitGestConnectDb first and keeps the log
        /// type, so later errors still log under it.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (m_ConnectRemoteDB != null)
                {
                    FactoryPrivate.Instance.Destroy(m_ConnectRemoteDB);
                    m_ConnectRemoteDB = null;
                }
            }
            catch (Exception _exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_ExternalLogType, _exception);
            }
        }

        #endregion Methods
    }
}
