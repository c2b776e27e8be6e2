/*
 * Loads network component configuration through a data-access object obtained from the data-access
 * factory, and returns it wrapped in a logic-level configuration data object. The data-access
 * object is kept in m_daConf between LoadConfiguration and Dispose, which both unsubscribe from
 * and destroy it. While it is held, its change notifications are turned into
 * eConfigurationChanged, each with a new wrapper. Exceptions are logged under m_LogType rather
 * than rethrown.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DANetConfiguration;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Logic.LogicNetConfiguration;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicNetConfiguration
{
    /// <summary>
    /// Responsible for loading network component configuration data.
    /// </summary>
    class NetConfiguration : ILogicNetConfiguration
    {
        #region Private Properties
        private static string m_LogType = "LogicNetConfiguration";
        /// <summary>
        /// Holds the subscriber list behind eConfigurationChanged; the public event only forwards
        /// add and remove to it.
        /// </summary>
        private IPEvent<ILogicNetConfiguration, ILogicNetConfigurationData> m_configurationChanged = new IPEvent<ILogicNetConfiguration, ILogicNetConfigurationData>(false);
        #endregion Private Properties

        #region Private Members
        /// <summary>
        /// Set by LoadConfiguration and cleared by Dispose; null until the first load.
        /// </summary>
        private IDANetConfiguration m_daConf;
        #endregion Private Members

        #region Public Events
        /// <summary>
        /// Triggered when the configurationhas changed
        /// </summary>
        public event IPEvent<ILogicNetConfiguration, ILogicNetConfigurationData>.IPEventEventHandler eConfigurationChanged
        {
            add { m_configurationChanged.eEvent += value; }
            remove { m_configurationChanged.eEvent -= value; }
        }
        #endregion Public Events

        #region Public Method
        /// <summary>
        /// Load the network component configuration from the database.
        /// </summary>
        /// <param name="_databaseServer">database server/IP</param>
        /// <param name="_databaseName">database name</param>
        /// <param name="_userName">user name</param>
        /// <param name="_password">password</param>
        /// <returns>ILogicNetConfigurationData representation</returns>
        public ReturnCodeGeneric<ILogicNetConfigurationData> LoadConfiguration(string _databaseServer, string _databaseName
                                        , string _userName, string _password)
        {
            try
            {
                // Each call replaces m_daConf with a new instance and subscribes to it; the
                // previous instance is unsubscribed and destroyed first, so only one source
                // raises eConfigurationChanged.
                if (m_daConf != null)
                {
                    // Unsubscribing with a new delegate instance works because C# delegate
                    // equality compares target and method, so the handler added earlier is the one
                    // removed.
                    m_daConf.ConfigurationChanged -= new IPEvent<IDANetConfiguration, object>.IPEventEventHandler(m_daConf_ConfigurationChanged);
                    DataAccess.DAFactory.Instance.Destroy(m_daConf);
                    m_daConf = null;
                }
                m_daConf = DataAccess.DAFactory.Instance.CreateIDANetConfiguration("LogicNetConfiguration", true);
                // Subscribe before loading so that any change raised during or after the load
                // reaches m_daConf_ConfigurationChanged.
                m_daConf.ConfigurationChanged += new IPEvent<IDANetConfiguration, object>.IPEventEventHandler(m_daConf_ConfigurationChanged);
                // Whether the load succeeds or not, the caller gets a wrapper around m_daConf;
                // only the return code differs between ReturnCode.OK and NOT_OK.
                ReturnCode ret = m_daConf.LoadConfiguration(_databaseServer, _databaseName, _userName, _password);

                //return the logic
                if (ret == ReturnCode.OK)
                    return new ReturnCodeGeneric<ILogicNetConfigurationData>(ReturnCode.OK, LogicFactoryInternal.Instance.CreateILogicNetConfigurationData("LogicNetConfiguration", m_daConf));
                else
                    return new ReturnCodeGeneric<ILogicNetConfigurationData>(ReturnCode.NOT_OK, LogicFactoryInternal.Instance.CreateILogicNetConfigurationData("LogicNetConfiguration", m_daConf));
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Data is null only on this path, so callers should check the return code before
                // using the data.
                return new ReturnCodeGeneric<ILogicNetConfigurationData>(ReturnCode.NOT_OK, null);
            }
        }
        #endregion Public Method

        #region Private Method
        /// <summary>
        /// Triggered when the configurationhas changed
        /// </summary>
        /// <param name="_sender">sender</param>
        /// <param name="_data">new configuration</param>
        void m_daConf_ConfigurationChanged(IDANetConfiguration _sender, object _data)
        {
            try
            {
                // Wraps the sender, meaning the data-access instance that raised the change, and
                // ignores _data; listeners receive this object as sender and a fresh data wrapper.
                m_configurationChanged.RaiseEvent(this, LogicFactoryInternal.Instance.CreateILogicNetConfigurationData("LogicNetConfiguration", _sender));
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return;
        }

        #endregion Private Method

        #region IDispose
        /// <summary>
        /// dispose
        /// </summary>
        public void Dispose()
        {
            try
            {
                // The only cleanup path; no finalizer calls Dispose(false) here.
                Dispose(true);
            }
            catch(Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// dispose
        /// </summary>
        /// <param name="_disposing">dispose</param>
        protected virtual void Dispose(bool _disposing)
        {
            try
            {
                // Releases the data-access object the same way LoadConfiguration does before a
                // reload.
                if (_disposing)
                {
                    m_daConf.ConfigurationChanged -= new IPEvent<IDANetConfiguration, object>.IPEventEventHandler(m_daConf_ConfigurationChanged);
                    DataAccess.DAFactory.Instance.Destroy(m_daConf);
                    m_daConf = null;
                }
            }
            catch(Exception ex)
            {
                // Any failure during cleanup, including when m_daConf is null, is logged and not
                // rethrown, so Dispose never throws.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }
}
