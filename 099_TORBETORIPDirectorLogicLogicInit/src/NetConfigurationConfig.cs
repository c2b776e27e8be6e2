/*
 * Loads the network configuration from the database named in the configuration section and reports
 * it through eInitializationCompleted. The report comes straight from Initialize when the first
 * load succeeds, or later when the configuration object raises a change. Load copies the
 * connection settings, Initialize creates the configuration object, subscribes and loads, and the
 * change handler detaches and disposes that object on the first non-null data. The completion
 * payload is the ILogicNetConfigurationData instance.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicInitializer;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class NetConfigurationConfig : ILogicNetConfigurationConfig, ILogicAsynchInit
    {
        #region Attributs
        private String m_LogType = "Initializer";

        private IPEvent<ILogicAsynchInit, Object> m_eInitializationCompleted =
            new IPEvent<ILogicAsynchInit, object>(true);

        /// <summary>
        /// Created in Initialize and disposed by the change handler; the field still holds the
        /// reference afterwards.
        /// </summary>
        private LogicNetConfiguration.ILogicNetConfiguration m_NetConfiguration;

        #endregion

        #region LogicNetConfigurationConfig Members

        public event IPEvent<ILogicAsynchInit, Object>.IPEventEventHandler eInitializationCompleted
        {
            add { m_eInitializationCompleted.eEvent += value; }
            remove { m_eInitializationCompleted.eEvent -= value; }
        }

        public string ServerName { get; set; }

        public string DatabaseName { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        #endregion

        public NetConfigurationConfig()
        {
            ServerName = String.Empty;
            DatabaseName = String.Empty;
            Username = String.Empty;
            Password = String.Empty;
        }

        public ReturnCode Load(DatabaseConfigSection _dbConfig)
        {
            ReturnCode retValue = ReturnCode.NOT_OK;

            try
            {
                // A null section leaves the settings unchanged and returns NOT_OK without logging.
                if (_dbConfig != null)
                {
                    ServerName = _dbConfig.ServerName;
                    DatabaseName = _dbConfig.DatabaseName;
                    Username = _dbConfig.Username;
                    Password = _dbConfig.Password;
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
                m_NetConfiguration = LogicFactory.Instance.CreateILogicNetConfiguration("Initialize");
                
                // If the factory returns null, nothing is loaded and Initialize returns NOT_OK
                // without logging.
                if (m_NetConfiguration != null)
                {
                    // Subscribing before LoadConfiguration lets a later change still complete
                    // initialization when the first load does not return OK.
                    m_NetConfiguration.eConfigurationChanged += netConfiguration_eConfigurationChanged;

                    ReturnCodeGeneric<ILogicNetConfigurationData> ret = m_NetConfiguration.LoadConfiguration(ServerName,
                        DatabaseName,
                        Username, 
                        Password);

                    // The load result's code is copied over, and the data is carried across only
                    // when that code is OK.
                    retValue.ReturnCode = ret;

                    if (retValue == ReturnCode.OK)
                    {
                        retValue.ReturnValue = ret.ReturnValue;
                        // Completion is raised here on success, and the change handler can raise
                        // it a second time if the configuration changes while the handler is still
                        // attached.
                        m_eInitializationCompleted.RaiseEvent(this, ret.ReturnValue);
                    }
                }
            }
            catch (Exception exception)
            {
                retValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return retValue;
        }

        #endregion

        private void netConfiguration_eConfigurationChanged(LogicNetConfiguration.ILogicNetConfiguration _sender, ILogicNetConfigurationData _data)
        {
            try
            {
                // Null data is ignored and the handler stays attached, waiting for a usable
                // configuration.
                if (_data != null)
                {
                    m_NetConfiguration.eConfigurationChanged -= netConfiguration_eConfigurationChanged;
                    // The handler is detached first and the object disposed second, so the
                    // disposed object no longer calls back into this handler.
                    m_NetConfiguration.Dispose();
                    m_eInitializationCompleted.RaiseEvent(this, _data);
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }
    }
}
