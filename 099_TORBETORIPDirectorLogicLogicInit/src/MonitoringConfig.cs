/*
 * Works out how the process exposes its monitoring endpoint, then starts it. Load records the
 * application and reads the EnableRemotingSecurity app setting. It then picks the port from the
 * network configuration by application. If that succeeds, it copies service credentials from the
 * data-access parameters, or clears them when security is off. Initialize checks the port range,
 * converts the application to the infrastructure's own enum and passes port, application,
 * credentials and security flag to the shared monitoring Init. Load has to run first, since the
 * constructor leaves Port at 0 and Initialize rejects that.
 */
using System;
using System.Configuration;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class MonitoringConfig : ILogicMonitoringConfig
    {
        private String m_LogType = "Initializer";

        public LogicApplicationList Application { get; set; }
        public int Port { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public bool EnableRemotingSecurity { get; set; }

        /// <summary>
        /// With these defaults Port is 0, so Initialize returns NOT_OK without calling monitoring
        /// Init.
        /// </summary>
        public MonitoringConfig()
        {
            this.Application = LogicApplicationList.APPCLIENT;
            this.Port = 0;
            this.Login = string.Empty;
            this.Password = string.Empty;
            this.EnableRemotingSecurity = true;
        }

        /// <summary>
        /// Returns OK only for a non-null network configuration and an application listed in the
        /// switch. Application is stored first, even when the rest fails, so Initialize still sees
        /// the requested value.
        /// </summary>
        public ReturnCode Load(LogicApplicationList _appName, ILogicNetConfigurationData _netConfigData)
        {
            ReturnCode l_ReturnCode = ReturnCode.OK;
            try
            {
                this.Application = _appName;

                // A failure reading the setting is logged but does not fail Load.
                // EnableRemotingSecurity then keeps its previous value, which is true after
                // construction.
                try
                {
                    bool l_bool;
                    // A missing or unparsable value counts as true, so only a value that parses as
                    // false turns security off here.
                    if (!bool.TryParse(ConfigurationManager.AppSettings["EnableRemotingSecurity"], out l_bool))
                    {
                        l_bool = true;
                    }
                    this.EnableRemotingSecurity = l_bool;
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }

                if (_netConfigData != null)
                {
                    // Some applications share a port: IPROUTER and IPRCROUTER both use
                    // RoutageRemotePort, and APPCLIENT reads IPTestClient.
                    switch (Application)
                    {
                        case LogicApplicationList.IPDRIVE:
                            this.Port = _netConfigData.DriveDetectorPort;
                            break;
                        case LogicApplicationList.IPDIRECTOR:
                            this.Port = _netConfigData.IPDirectorPort;
                            break;
                        case LogicApplicationList.APPCLIENT:
                            this.Port = _netConfigData.IPTestClient;
                            break;
                        case LogicApplicationList.IPWSSERVICE:
                            this.Port = _netConfigData.IPWSServicePort;
                            break;
                        case LogicApplicationList.IPROUTER:
                            this.Port = _netConfigData.RoutageRemotePort;
                            break;
                        case LogicApplicationList.IPRCROUTER:
                            this.Port = _netConfigData.RoutageRemotePort;
                            break;
                        case LogicApplicationList.IPSCHEDULER:
                            this.Port = _netConfigData.IpSchedulerRemotePort;
                            break;
                        case LogicApplicationList.SYNCHRODBSERVER:
                            this.Port = _netConfigData.SynchroDBRemotePort;
                            break;
                        case LogicApplicationList.VTRSERVER:
                            this.Port = _netConfigData.VtrEngineRemotePort;
                            break;
                        // IPBROWSESERVER, IPBROWSECONFIGURATOR and CLIPLOGGING all use
                        // IpBrowseRemotePort. They force security off whatever the app setting
                        // said, so they end up with empty credentials below.
                        case LogicApplicationList.IPBROWSESERVER:
                        case LogicApplicationList.IPBROWSECONFIGURATOR:
                            this.Port = _netConfigData.IpBrowseRemotePort;
                            this.EnableRemotingSecurity = false;
                            break;
                        case LogicApplicationList.CLIPLOGGING:
                            this.Port = _netConfigData.IpBrowseRemotePort;
                            this.EnableRemotingSecurity = false;
                            break;
                        case LogicApplicationList.DBACTIVEXSERVER:
                            this.Port = _netConfigData.DBActiveXRemotePort;
                            break;
                        // Unlisted values, such as IpDirectorEasySetupConfigurator, leave Port
                        // unchanged and fail Load with a logged error.
                        default:
                            l_ReturnCode = ReturnCode.NOT_OK;
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "MonitoringConfig::Load - Unrecognized Application : " + Application);
                            break;
                    }
                }
                else
                {
                    // A null network configuration fails Load without a log entry and without
                    // touching Port or credentials.
                    l_ReturnCode = ReturnCode.NOT_OK;
                }
                // The ReturnCode is used directly as a condition. It is NOT_OK on the two failure
                // paths above, and in those cases Login and Password are not touched.
                if (l_ReturnCode)
                {
                    if (EnableRemotingSecurity)
                    {
                        // An exception from the parameter manager is caught below and turns the
                        // result into NOT_OK, after Port has already been set.
                        this.Login = DAStatic.Instance.DbParamManager.ServiceLogin;
                        this.Password = DAStatic.Instance.DbParamManager.ServicePassword;
                    }
                    else
                    {
                        this.Login = string.Empty;
                        this.Password = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                l_ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Returns OK only after monitoring Init has been called; the object payload is always
        /// null.
        /// </summary>
        public ReturnCodeGeneric<object> Initialize()
        {
            ReturnCodeGeneric<object> l_ReturnCode = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);

            try
            {
                // Ports from 1 to 65534 are accepted. Zero, negative values and 65535 return
                // NOT_OK without a log entry and without starting monitoring.
                if (Port > 0 && Port < 65535)
                {
                    // APPCLIENT is the fallback. An application with no case below is logged as an
                    // error, but monitoring still starts under APPCLIENT and the call returns OK.
                    InfraApplicationList l_App = InfraApplicationList.APPCLIENT;

                    // The two enums are matched case by case by name, so a new application needs a
                    // case here as well as in Load.
                    switch (Application)
                    {
                        case LogicApplicationList.IPDRIVE:
                            l_App = InfraApplicationList.IPDRIVE;
                            break;
                        case LogicApplicationList.IPDIRECTOR:
                            l_App = InfraApplicationList.IPDIRECTOR;
                            break;
                        case LogicApplicationList.APPCLIENT:
                            l_App = InfraApplicationList.APPCLIENT;
                            break;
                        case LogicApplicationList.IPWSSERVICE:
                            l_App = InfraApplicationList.IPWSSERVICE;
                            break;
                        case LogicApplicationList.IPROUTER:
                            l_App = InfraApplicationList.IPROUTER;
                            break;
                        case LogicApplicationList.IPRCROUTER:
                            l_App = InfraApplicationList.IPRCROUTER;
                            break;
                        case LogicApplicationList.IPSCHEDULER:
                            l_App = InfraApplicationList.IPSCHEDULER;
                            break;
                        case LogicApplicationList.SYNCHRODBSERVER:
                            l_App = InfraApplicationList.SYNCHRODBSERVER;
                            break;
                        case LogicApplicationList.VTRSERVER:
                            l_App = InfraApplicationList.VTRSERVER;
                            break;
                        case LogicApplicationList.IPBROWSESERVER:
                            l_App = InfraApplicationList.IPBROWSESERVER;
                            break;
                        case LogicApplicationList.IPBROWSECONFIGURATOR:
                            l_App = InfraApplicationList.IPBROWSECONFIGURATOR;
                            break;
                        case LogicApplicationList.CLIPLOGGING:
                            l_App = InfraApplicationList.CLIPLOGGING;
                            break;
                        case LogicApplicationList.DBACTIVEXSERVER:
                            l_App = InfraApplicationList.DBACTIVEXSERVER;
                            break;
                        default:
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "MonitoringConfig::Initialize - Unrecognized Application : " + Application);
                            break;
                    }

                    // With security off, Login and Password are the empty strings set by Load.
                    InfraStaticPublic.Instance.Monitoring.Init(this.Port, l_App, this.Login, this.Password, EnableRemotingSecurity);
                    l_ReturnCode.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_ReturnCode;
        }
    }
}
