/*
 * Process-wide entry point to the infrastructure services: log, resource strings, auto logout,
 * close-app and monitoring are each fetched on demand from the inherited m_InstanceManagement by
 * their interface type, so each read returns whatever that registry currently holds. Only the
 * resource-string service and, through the internal UTLog, the log can be replaced here; the other
 * UT setters discard their value. Construction installs the fallback string service and subscribes
 * to LogManager, so log items raised there are forwarded into Log.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLog;
using TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement;
using TORBETOR.IPDirector.Infrastructure.InfraAutoLogout;
using TORBETOR.IPDirector.Infrastructure.InfraRemoting;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Infrastructure
{
    public sealed class InfraStaticPublic : StaticBase
    {
        /// <summary>
        /// Built by the field initializer when the type is initialised, which is also when the
        /// constructor installs the fallback strings and the LogManager subscription.
        /// </summary>
        private static InfraStaticPublic s_Instance = new InfraStaticPublic();

        public static InfraStaticPublic Instance { get { return s_Instance; } }

        public IInfraLog Log
        {
            get
            {
                // Resolved on every read rather than kept in a field, so a log swapped in through
                // UTLog takes effect for later reads without any field to refresh.
                return m_InstanceManagement.GetStaticInstance<IInfraLog>();
            }
        }

        internal IInfraLog UTLog
        {
            set
            {
                m_InstanceManagement.SetStaticInstance<IInfraLog>(value);
            }
        }

        public IInfraRessourceStringManagement RessourceStringManagement
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<IInfraRessourceStringManagement>();
            }
            set
            {
                // A null value installs InfraRessourceStringManagementNull instead, so lookups
                // fall back to returning their keys.
                if (value != null)
                {
                    m_InstanceManagement.SetStaticInstance<IInfraRessourceStringManagement>(value);
                }
                else
                {
                    m_InstanceManagement.SetStaticInstance<IInfraRessourceStringManagement>(new InfraRessourceStringManagementNull());
                }
            }
        }

        internal IInfraRessourceStringManagement UTRessourceStringManagement
        {
            // The value is discarded; UTRessourceStringManagement, UTAutoLogout, UTCloseApp and
            // UTMonitoring all register nothing.
            set
            {
            }
        }

        public IInfraAutoLogout AutoLogout
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<IInfraAutoLogout>();
            }
        }

        internal IInfraAutoLogout UTAutoLogout
        {
            set
            {
            }
        }

        public IInfraCloseApp_V2 CloseApp
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<IInfraCloseApp_V2>();
            }
        }

        internal IInfraCloseApp_V2 UTCloseApp
        {
            set
            {
            }
        }

        public IInfraMonitorManager Monitoring
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<IInfraMonitorManager>();
            }
        }

        internal IInfraMonitorManager UTMonitoring
        {
            set
            {
            }
        }

        private InfraStaticPublic() : base(FrameworkList.Infrastructure, "InfraFactoryPublic")
        {
            // Setting null goes through the setter above and registers the fallback string
            // service.
            this.RessourceStringManagement = null;

            InfraLibrary.LogManager.Instance.eHandle += new IPEvent<LogManager, LogManager.LogManagerItem>.IPEventEventHandler(Instance_eHandle);
        }

        /// <summary>
        /// Maps each LogManager item type to the matching Log call; Write flushes through
        /// DoWriteLog, and any other type is ignored.
        /// </summary>
        private void Instance_eHandle(LogManager _sender, LogManager.LogManagerItem _data)
        {
            try
            {
                switch (_data.Type)
                {
                    case LogManager.LogManagerEnum.Critical : Log.AddCritical(_data.SourceString, _data.ValueString); break;
                    case LogManager.LogManagerEnum.Error    : Log.AddError(_data.SourceString, _data.ValueString); break;
                    case LogManager.LogManagerEnum.Exception: Log.AddException(_data.SourceString, _data.Exception); break;
                    case LogManager.LogManagerEnum.Log      : Log.AddLog(_data.SourceString, _data.ValueString); break;
                    case LogManager.LogManagerEnum.Write    : Log.DoWriteLog(); break;
                }
            }
            catch (Exception ex)
            {
                // A failure while forwarding is logged under m_LogType and is not passed back to
                // whoever raised the event.
                Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
