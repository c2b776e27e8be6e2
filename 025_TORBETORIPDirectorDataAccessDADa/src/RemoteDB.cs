using System;
using System.Reflection;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using ConfigurationSection = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Accès à la base de donnée remote
    /// </summary>
    internal class RemoteDB : IDARemoteDB, IDisposable
    {
        /// <summary>
        /// Log type.
        /// </summary>
        private string m_LogType = "DARemoteDB";

        #region Event

        /// <summary>
        /// Le status de la connection à la base de donnée à changer
        /// </summary>
        public event IPEvent<IDARemoteDB, DAConnectionStatus>.IPEventEventHandler eTestConnectionStatusChanged { add { m_eTestConnectionStatusChanged.eEvent += value; } remove { m_eTestConnectionStatusChanged.eEvent -= value; } }

        /// <summary>
        /// Event lorsque le status de la connection état de la base de donnée à changer
        /// </summary>
        private IPEvent<IDARemoteDB, DAConnectionStatus> m_eTestConnectionStatusChanged = new IPEvent<IDARemoteDB, DAConnectionStatus>(false);

        #endregion

        #region Operator

        /// <summary>
        /// Création d'un objet RemoteDB
        /// </summary>
        public RemoteDB()
        {
            // If subscribing or reading the initial status throws, the exception is only logged,
            // so the object is still built with m_Status left at the enum default and may never
            // receive status changes.
            try
            {
                // Subscribe before reading the current status, so a change that happens right
                // after the read still reaches this instance through the handler.
                InfraStaticDataAccess.Instance.RemoteDB.eTestConnectionStatusChanged += new IPEvent<IInfraRemoteDbStatic, object>.IPEventEventHandler(RemoteDB_eTestConnectionStatusChanged);
                // Seeds m_Status so Status answers before the first change event arrives.
                m_Status = ConvertConnectionStatus(InfraStaticDataAccess.Instance.RemoteDB.TestConnectionStatus);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region Event.Management

        /// <summary>
        /// Le status de la connection à la base de donnée à changer
        /// </summary>
        /// <param name="_sender">L'objet source de l'événement</param>
        /// <param name="_data">La donnée associée à l'événement</param>
        private void RemoteDB_eTestConnectionStatusChanged(IInfraRemoteDbStatic _sender, object _data)
        {
            // The event carries no status in _data, so the current status is re-read from the
            // shared remote DB and converted here.
            m_Status = ConvertConnectionStatus(InfraStaticDataAccess.Instance.RemoteDB.TestConnectionStatus);
            // Listeners get the converted DAConnectionStatus with this wrapper as sender, not the
            // infrastructure object.
            m_eTestConnectionStatusChanged.RaiseEvent(this, m_Status);
        }

        /// <summary>
        /// Convertion du status naturel dans le status du dataAccess
        /// </summary>
        /// <param name="_status">Le status naturel</param>
        /// <returns>Le status du dataAccess</returns>
        private DAConnectionStatus ConvertConnectionStatus(InfraEnumStatus _status)
        {
            // Maps one to one by name; keep this switch in step with InfraEnumStatus when values
            // are added.
            switch (_status)
            {
                case InfraEnumStatus.NOT_CONNECTED:
                    return DAConnectionStatus.NOT_CONNECTED;

                case InfraEnumStatus.CONNECTED:
                    return DAConnectionStatus.CONNECTED;

                case InfraEnumStatus.BAD_DB_VERSION:
                    return DAConnectionStatus.BAD_DB_VERSION;

                case InfraEnumStatus.INCORRECT_DB_PARAM:
                    return DAConnectionStatus.INCORRECT_DB_PARAM;

                case InfraEnumStatus.EXPIRED_LICENCE:
                    return DAConnectionStatus.EXPIRED_LICENCE;

                // Any status without its own case is reported as not connected rather than throwing.
                default:
                    return DAConnectionStatus.NOT_CONNECTED;
            }
        }
        #endregion

        /// <summary>
        /// Libération des différentes ressources allouées au connecteur
        /// </summary>
        public void Dispose()
        {
            // Removing a new delegate instance works because delegate equality compares target and
            // method, so this detaches the handler added in the constructor. Without it the shared
            // static object would keep this instance alive and keep calling it.
            InfraStaticDataAccess.Instance.RemoteDB.eTestConnectionStatusChanged -= new IPEvent<IInfraRemoteDbStatic, object>.IPEventEventHandler(RemoteDB_eTestConnectionStatusChanged);
        }

        /// <summary>
        /// Le nb d'instance de la remotedb
        /// </summary>
        public int NbInstance { get { return InfraStaticDataAccess.Instance.RemoteDB.NbInstance; } }

        /// <summary>
        /// Le nb max de connection autorisé par remotedb
        /// </summary>
        public int MaxConnection { get { return InfraStaticDataAccess.Instance.RemoteDB.MaxConnection; } }

        /// <summary>
        /// Status de la connection à la base de donnée au dernier test de connection
        /// </summary>
        public DAConnectionStatus Status { get { return m_Status; } }

        /// <summary>
        /// Status de la connection à la base de donnée au dernier test de connection
        /// </summary>
        private DAConnectionStatus m_Status;

        /// <summary>
        /// Nom du Worker SQL Server (chaîne de caractère) ayant répondu à la requête 
        /// </summary>
        public string WorkServerName { get { try { return InfraStaticDataAccess.Instance.RemoteDB.WorkServerName; } catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); } return string.Empty; } }

        /// <summary>
        /// Récupération de la base de données version courante
        /// </summary>
        public string DatabaseVersion { get { try { return InfraStaticDataAccess.Instance.RemoteDB.DatabaseVersion; } catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); } return string.Empty; } }

        /// <summary>
        /// Connection avec la base de donnée master
        /// </summary>
        /// <param name="_name">Le nom associé à la connection</param>
        /// <param name="_serverNamePrimary">Nom de la source de donnée</param>
        /// <param name="_databaseName">Le nom de la base de donnée</param>
        /// <param name="_userID">L'utilisateur pour se connecter à la remote</param>
        /// <param name="_password">Le mot de passe utilisateur</param>
        /// <param name="_timeOut">Le timeover en seconde...</param>
        /// <param name="_databaseVersion">Le numéro de version que le programme à besoin</param>
        /// <param name="_periode">La géstion des testconnection pour checker le status de vie de la base de donnée (remote)</param>
        /// <param name="_externLogType">Le log type associé</param>
        /// <param name="_verifIpEngine">true pour vérifier la présence de IPengine database sinon false</param>
        /// <param name="_databaseType">La type de database à se connecter</param>
        public void Connect(string _name, string _serverNamePrimary, string _databaseName, string _userID, string _password, int _timeOut, string _databaseVersion, int _periode, string _externLogType, bool _verifIpEngine, ConfigurationSection.DatabaseType _databaseType)
        {
            // _databaseType is accepted but not passed on, so this overload behaves exactly like
            // the one without it.
            InfraStaticDataAccess.Instance.RemoteDB.Connect(_name, _serverNamePrimary, _databaseName, _userID, _password, _timeOut, _databaseVersion, _periode, _externLogType, _verifIpEngine);
        }

        /// <summary>
        /// Connection avec la base de donnée master
        /// </summary>
        /// <param name="_name">Le nom associé à la connection</param>
        /// <param name="_serverNamePrimary">Nom de la source de donnée</param>
        /// <param name="_databaseName">Le nom de la base de donnée</param>
        /// <param name="_userID">L'utilisateur pour se connecter à la remote</param>
        /// <param name="_password">Le mot de passe utilisateur</param>
        /// <param name="_timeOut">Le timeover en seconde...</param>
        /// <param name="_databaseVersion">Le numéro de version que le programme à besoin</param>
        /// <param name="_periode">La géstion des testconnection pour checker le status de vie de la base de donnée (remote)</param>
        /// <param name="_externLogType">Le log type associé</param>
        /// <param name="_verifIpEngine">true pour vérifier la présence de IPengine database sinon false</param>
        public void Connect(string _name, string _serverNamePrimary, string _databaseName, string _userID, string _password, int _timeOut, string _databaseVersion, int _periode, string _externLogType, bool _verifIpEngine)
        {
            InfraStaticDataAccess.Instance.RemoteDB.Connect(_name, _serverNamePrimary, _databaseName, _userID, _password, _timeOut, _databaseVersion, _periode, _externLogType, _verifIpEngine);
        }

        /// <summary>
        /// Log information when commit take a long time
        /// </summary>
        public void LogCommitOverhead()
        {
            InfraStaticDataAccess.Instance.RemoteDB.LogCommitOverhead();
        }

        /// <summary>
        /// Reinit gestConnect de la base de donnée remote pour 
        /// </summary>
        public void ReinitGestConnectDb()
        {
            InfraStaticDataAccess.Instance.RemoteDB.ReinitGestConnectDb();
        }

        /// <summary>
        /// Retourne la date actuelle de la base de donnée remote
        /// </summary>
        /// <returns><see cref="ReturnCode"/></returns>
        public ReturnCodeGeneric<DateTime> GetDate()
        {
            // Kept outside the try so the finally block can release whatever the factory created.
            IInfraRemoteDb l_RemoteDb = null;

            try
            {
                // The current method's signature is passed as the name associated with this
                // connection.
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(MethodBase.GetCurrentMethod().ToString(), string.Empty);
                return l_RemoteDb.GetDate();
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (l_RemoteDb != null)
                {
                    // Every connection taken from the factory is handed back to it, on success or
                    // exception alike.
                    InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                    l_RemoteDb = null;
                }
            }
            // Reached only after an exception; DateTime.MaxValue is the value returned when the
            // date could not be read.
            return new ReturnCodeGeneric<DateTime>(DateTime.MaxValue);
        }
    }
}
