/*
 * Starts the Windows services that belong to the applications listed in ServiceToStart, on a
 * background thread. Each application kind maps to a fixed service name. A service is started only
 * if it is installed and not already running, and applications without a mapped name are skipped.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicData;
using ServiceInstaller = RenlaNix.ServiceInstaller;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class StartServicesConfig : ILogicStartServicesConfig
    {
        /// <summary>
        /// Starts empty from the constructor. Only this class can replace the list, but anyone
        /// holding it can add entries, which DoLaunchServices reads later.
        /// </summary>
        public List<LogicApplicationList> ServiceToStart
        {
            get;
            private set;
        }

        private string m_LogType = "StartServices";

        public StartServicesConfig()
        {
            this.ServiceToStart = new List<LogicApplicationList>();
        }

        #region ILogicStartServicesConfig Members

        /// <summary>
        /// Returns OK as soon as the thread has started, without waiting for any service. No
        /// reference to the thread is kept.
        /// </summary>
        public ReturnCodeGeneric<object> Initialize()
        {
            ReturnCodeGeneric<object> l_retCode = new ReturnCodeGeneric<object>(null);
            try
            {
                IPThread l_thread = new IPThread(new System.Threading.ThreadStart(this.DoLaunchServices));
                l_thread.Start();
                l_retCode.ReturnCode = ReturnCode.OK;
            }
            catch (System.Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, l_e);
            }

            return l_retCode;
        }

        #endregion

        /// <summary>
        /// Runs on the background thread. Each application is handled in its own try block, so a
        /// failure to start one service does not stop the others.
        /// </summary>
        private void DoLaunchServices()
        {
            try
            {
                string l_strService;
                //We launch services
                foreach (LogicApplicationList l_appToStart in ServiceToStart)
                {
                    try
                    {
                        l_strService = "";
                        // Example: IPRouting maps to the service name "TORBETOR Routing".
                        switch (l_appToStart)
                        {
                            case LogicApplicationList.IpDrive:
                                l_strService = "TORBETOR IP Drive";
                                break;

                            case LogicApplicationList.IpScheduler:
                                l_strService = "TORBETOR IPScheduler";
                                break;

                            case LogicApplicationList.IPWebServices:
                                l_strService = "TORBETOR IP WebService";
                                break;

                            case LogicApplicationList.IPRouting:
                                l_strService = "TORBETOR Routing";
                                break;

                            case LogicApplicationList.IPSynchroDB:
                                l_strService = "TORBETOR SynchroDB";
                                break;

                            case LogicApplicationList.VtrEngine:
                                l_strService = "TORBETOR VtrEngine";
                                break;

                            // Doesn't need to launch specific service
                            default:
                                l_strService = "";
                                break;
                        }
                        // the service must be installed and not already running
                        if (l_strService != "" && ServiceInstaller.IsServiceInstalled(l_strService) && !ServiceInstaller.IsServiceRunning(l_strService))
                        {
                            ServiceInstaller.StartService(l_strService);
                        }
                    }
                    catch (Exception l_ex)
                    {
                        // Errors from the service queries or from the start call are logged per
                        // service.
                        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, l_ex);
                    }
                }
            }
            catch (System.Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, l_e);
            }
        }
    }
}
