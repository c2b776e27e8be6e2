/*
 * Carries the database connection settings, starts the shared remote database connection and
 * reports asynchronously on the result of the test connection. Load copies settings from the
 * configuration sections, Initialize subscribes to the connection status event and then calls
 * Connect, and the status handler raises eInitializationCompleted with a true or false result. On
 * a successful connection the handler also derives the default timecode video standard and passes
 * the credentials to the entity repository. Dispose detaches the status handler, and
 * BackgroundTask only feeds the statistic.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAExpression;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class DatabaseConfig : ILogicDatabaseConfig, ILogicNonGuiWorkingTask, ILogicAsynchInit
    {
        #region Attributs

        /// <summary>
        /// Counts BackgroundTask calls and is only set to zero in the constructor, so once it
        /// reaches 8 every later call records a statistic.
        /// </summary>
        private Int32 m_Counter;
        private String m_LogType = "Initializer";
        private IPEvent<ILogicAsynchInit, Object> m_eInitializationCompleted = new IPEvent<ILogicAsynchInit, Object>(true);
        
        #endregion

        #region ILogicDatabaseConfig Members

        public event IPEvent<ILogicAsynchInit, Object>.IPEventEventHandler eInitializationCompleted
        {
            add { m_eInitializationCompleted.eEvent += value; }
            remove { m_eInitializationCompleted.eEvent -= value; }
        }

        public String ServerName { get; set; }

        public String DatabaseName { get; set; }

        public String Username { get; set; }

        public String Password { get; set; }

        public DatabaseType ServerType { get; set; }

        public Int32 Timeout { get; set; }

        public String DatabaseVersion { get; set; }

        public Int32 IntPeriod { get; set; }

        public String ExternalLogType { get; set; }

        public Boolean VerifyIPEngine { get; set; }

        #endregion

        public ILogicStatistic Statistic { get; set; }

        public DatabaseConfig()
        {
            m_Counter = 0;
            ServerName = String.Empty;
            DatabaseName = String.Empty;
            Username = String.Empty;
            Password = String.Empty;
            ServerType = DatabaseType.SQLSERVER;
            // Timeout, IntPeriod, ExternalLogType and VerifyIPEngine keep these defaults because
            // Load does not touch them; they are passed unchanged to Connect.
            Timeout = 5;
            DatabaseVersion = String.Empty;
            IntPeriod = 2500;
            ExternalLogType = String.Empty;
            VerifyIPEngine = true;
            Statistic = FactoryPrivate.Instance.CreateStatistic(GetType().Name); 
        }

        public ReturnCode Load(DatabaseConfigSection _dbConfig, VersionsConfigSection _versions)
        {
            ReturnCode retValue = ReturnCode.NOT_OK;

            try
            {
                // Both sections are required; if either is null, nothing is copied and NOT_OK is
                // returned without logging.
                if (_dbConfig != null && _versions != null)
                {
                    ServerName = _dbConfig.ServerName;
                    DatabaseName = _dbConfig.DatabaseName;
                    DatabaseVersion = _versions.Database;
                    Username = _dbConfig.Username;
                    Password = _dbConfig.Password;
                    ServerType = _dbConfig.ServerType;
                    return ReturnCode.OK;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            return retValue;
        }

        #region ILogicConfig Members

        public ReturnCodeGeneric<Object> Initialize()
        {
            ReturnCodeGeneric<Object> retValue = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);
            try
            {
                // The handler is attached before Connect, so any status change raised from this
                // point on, including during the call, reaches it.
                DAStatic.Instance.RemoteDB.eTestConnectionStatusChanged += RemoteDB_eTestConnectionStatusChanged;
                DAStatic.Instance.RemoteDB.Connect(GetType().Name, ServerName, DatabaseName, Username, Password, Timeout, DatabaseVersion, IntPeriod, ExternalLogType, VerifyIPEngine, ServerType);
                // OK only means Connect returned without throwing; whether the connection works is
                // reported later through eInitializationCompleted.
                retValue.ReturnCode = ReturnCode.OK;
            }
            catch (Exception exception)
            {
                retValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return retValue;
        }

        public ReturnCode GetConfigSection(out DatabaseConfigSection _Section)
        {
            ReturnCode retValue = ReturnCode.NOT_OK;
            // _Section is always a new object, even when filling it fails and NOT_OK is returned.
            _Section = new DatabaseConfigSection();

            try
            {
                _Section.FillSection(ServerName, DatabaseName, Username, Password, ServerType);
                retValue = ReturnCode.OK;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            return retValue;
        }

        #endregion

        private void RemoteDB_eTestConnectionStatusChanged(IDARemoteDB _sender, DAConnectionStatus _data)
        {
            try
            {
                if (_data == DAConnectionStatus.Connected)
                {
                    // Detaching on the first Connected status keeps the setup below from running
                    // again on later status changes.
                    DAStatic.Instance.RemoteDB.eTestConnectionStatusChanged -= RemoteDB_eTestConnectionStatusChanged;
                    // Only the low three bits of the stored video format are kept by the & 7 mask;
                    // for example, a value of 13 gives 13 & 7 = 5, which is then cast to the video
                    // standard enum.
                    TimeCode.DefaultVideoStandard = (CIPRemoteConstants.LSM_Video)(Byte)((Int32)DAStatic.Instance.AssetItemStatic.GetVideoFormatForLastAIInDB() & 7);
                    IPDEntityRepository.SetConnectionInfo(ServerName, DatabaseName, Username, Password);
                }

                // Raised for every status change while the handler is attached, with true only for
                // Connected, so listeners can receive false results before a true one.
                m_eInitializationCompleted.RaiseEvent(this, _data == DAConnectionStatus.Connected);
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }

        #region ILogicNonGuiWorkingTask Members

        public void ResetCounter()
        {
            Statistic.Reset();
        }

        public void BackgroundTask()
        {
            m_Counter += 1;
            // From the eighth call on, each call records one start/stop pair in the statistic.
            if (m_Counter >= 8)
            {
                Statistic.Start();
                Statistic.Stop();
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                DAStatic.Instance.RemoteDB.eTestConnectionStatusChanged -= RemoteDB_eTestConnectionStatusChanged;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }

        #endregion
    }
}
