/*
 * Chooses the folder the shared log writes to, then periodically flushes that log. Load must run
 * first. It takes the path from the configuration section when one is given, otherwise a fixed
 * folder for each application. Initialize then hands that folder to the shared log. BackgroundTask
 * counts its calls and writes buffered log entries on every eighth one. It times each call with a
 * Statistic from the module factory, which ResetCounter clears.
 */
using System;
using System.IO;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class LogConfig : ILogicLogConfig
    {
        private String m_LogType = "Initializer";
        /// <summary>
        /// Calls since the last successful flush; BackgroundTask resets it to 0 only after
        /// DoWriteLog returns.
        /// </summary>
        private int m_Counter;
        public DirectoryInfo LogPath { get; set; }
        public ILogicStatistic Statistic { get; set; }

        public LogConfig()
        {
            m_Counter = 0;
            this.LogPath = null;
            Statistic = FactoryPrivate.Instance.CreateStatistic("LogConfig");
        }

        /// <summary>
        /// Returns OK when a path was set. A section with a non-null LogPath wins over the
        /// application default, even for applications absent from the switch. _logConfig defaults
        /// to null, which always falls through to the switch. On failure LogPath keeps its previous
        /// value, so after a fresh constructor it stays null and Initialize reports NOT_OK.
        /// </summary>
        public ReturnCode Load(LogicApplicationList _appName, LogConfigSection _logConfig = null)
        {
            ReturnCode l_ReturnCode = ReturnCode.OK;
            try
            {
                if (_logConfig != null && _logConfig.LogPath != null)
                    LogPath = _logConfig.LogPath;
                else
                {
                    // Each known application maps to its own subfolder under one fixed root.
                    // Building a DirectoryInfo neither creates nor checks the folder.
                    switch (_appName)
                    {
                        case LogicApplicationList.IPROUTER:
                            LogPath = new DirectoryInfo(@"C:\TORBETORLogs\IP-Director\RoutingService");
                            break;
                        case LogicApplicationList.IPSCHEDULER:
                            LogPath = new DirectoryInfo(@"C:\TORBETORLogs\IP-Director\IP-Scheduler");
                            break;
                        case LogicApplicationList.SYNCHRODBSERVER:
                            LogPath = new DirectoryInfo(@"C:\TORBETORLogs\IP-Director\SynchroDB");
                            break;
                        case LogicApplicationList.VTRSERVER:
                            LogPath = new DirectoryInfo(@"C:\TORBETORLogs\IP-Director\VtrEngine");
                            break;
                        case LogicApplicationList.IPDRIVE:
                            LogPath = new DirectoryInfo(@"C:\TORBETORLogs\IP-Director\IP Drive");
                            break;
                        case LogicApplicationList.IPDIRECTOR:
                            LogPath = new DirectoryInfo(@"C:\TORBETORLogs\IP-Director\IP-Director");
                            break;
                        case LogicApplicationList.IPWSSERVICE:
                            LogPath = new DirectoryInfo(@"C:\TORBETORLogs\IP-Director\IPWSService");
                            break;
                        case LogicApplicationList.APPCLIENT:
                            LogPath = new DirectoryInfo(@"C:\TORBETORLogs\IP-Director\AppIPCheckDB");
                            break;

                        case LogicApplicationList.IPBROWSESERVER:
                            LogPath = new DirectoryInfo(@"C:\TORBETORLogs\IP-Director\IPBrowse");
                            break;

                        case LogicApplicationList.IPBROWSECONFIGURATOR:
                            LogPath = new DirectoryInfo(@"C:\TORBETORLogs\IP-Director\IPBrowseConfigurator");
                            break;

                        case LogicApplicationList.DBACTIVEXSERVER:
                            LogPath = new DirectoryInfo(@"C:\TORBETORLogs\IP-Director\DBActiveX");
                            break;
                        case LogicApplicationList.CLIPLOGGING:
                            LogPath = new DirectoryInfo(@"C:\TORBETORLogs\IP-Director\ClipLogging");
                            break;
                        case LogicApplicationList.IpDirectorEasySetupConfigurator:
                            LogPath = new DirectoryInfo(@"C:\TORBETORLogs\IP-Director\EasySetupConfigurator");
                            break;
                        // Any value not listed, IPRCROUTER included, gets no path: the error is
                        // logged, NOT_OK is returned and LogPath is left untouched.
                        default:
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Unrecognized exeName for Log : " + _appName);
                            l_ReturnCode = ReturnCode.NOT_OK;
                            break;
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
        /// Returns OK only when Load produced a path; the object payload is always null. If the
        /// log's own Initialize throws, the exception is reported through that same log and NOT_OK
        /// is returned.
        /// </summary>
        public ReturnCodeGeneric<object> Initialize()
        {
            ReturnCodeGeneric<object> l_ReturnCode = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);

            try
            {
                if (LogPath != null)
                {
                    InfraStaticPublic.Instance.Log.Initialize(LogPath.FullName);
                    l_ReturnCode.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
                }
            }
            catch (Exception ex)
            {
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_ReturnCode;
        }

        /// <summary>
        /// Clears the timing figures only; the flush counter keeps its value.
        /// </summary>
        public void ResetCounter()
        {
            Statistic.Reset();
        }

        /// <summary>
        /// Each call increments the counter, and when it reaches 8 the buffered log is written and
        /// the counter goes back to 0. So calls 1 to 7 only count, and call 8 flushes. A failed
        /// write leaves the counter at 8, so call 9 tries again.
        /// </summary>
        public void BackgroundTask()
        {
            // A ThreadAbortException is caught and dropped without logging; the runtime raises it
            // again at the end of that catch block.
            try
            {
                // Start and Stop bracket the whole call. The inner catch keeps a failed write from
                // skipping Stop, so that call is still timed.
                Statistic.Start();
                m_Counter++;
                if (m_Counter >= 8)
                {
                    try
                    {
                        InfraStaticPublic.Instance.Log.DoWriteLog();
                        m_Counter = 0;
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    }
                }
                Statistic.Stop();
            }
            catch (System.Threading.ThreadAbortException)
            {

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
