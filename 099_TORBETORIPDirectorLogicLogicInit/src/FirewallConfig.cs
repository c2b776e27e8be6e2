/*
 * Maps the running application to the name it is registered under and, when initialized, asks the
 * firewall helper to allow that name. Load must run first, because Initialize does nothing and
 * returns NOT_OK while AppName is still empty. Errors are logged under the Initializer log type.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class FirewallConfig : ILogicFirewallConfig
    {
        #region Attributs
        private String m_LogType = "Initializer";
        #endregion

        public String AppName { get; set; }

        public FirewallConfig()
        {
            // AppName stays empty until Load recognizes an application, and Initialize uses that
            // to tell that no name was set.
            AppName = String.Empty;
        }

        public ReturnCode Load(LogicApplicationList _appName)
        {
            // Starts as OK so that every recognized case succeeds without setting it; only the
            // default branch and the catch change it to NOT_OK.
            ReturnCode retValue = ReturnCode.OK;

            try
            {
                // Each listed application gets one fixed name string; for example, IpwsService
                // maps to "IPWSService Service" and CheckDB maps to "IPCheckDB".
                switch (_appName)
                {
                    case LogicApplicationList.DriveDetector:
                        AppName = "DriveDetector Service";
                        break;
                    case LogicApplicationList.IpDirectorTest:
                        AppName = "IP-Director Test Client";
                        break;
                    case LogicApplicationList.IpwsService:
                        AppName = "IPWSService Service";
                        break;
                    case LogicApplicationList.Routing:
                        AppName = "Routing Service";
                        break;
                    case LogicApplicationList.Scheduler:
                        AppName = "IpScheduler Service";
                        break;
                    case LogicApplicationList.SynchroDB:
                        AppName = "SynchroDB Service";
                        break;
                    case LogicApplicationList.VtrEngine:
                        AppName = "VtrEngine Service";
                        break;
                    case LogicApplicationList.CheckDB:
                        AppName = "IPCheckDB";
                        break;
                    case LogicApplicationList.IpDirector:
                        AppName = "IPDirector";
                        break;
                    case LogicApplicationList.IPBrowse:
                        AppName = "IPBrowse";
                        break;
                    case LogicApplicationList.IPBrowseConfigurator:
                        AppName = "IPBrowseConfigurator";
                        break;
                    case LogicApplicationList.ClipLogging:
                        AppName = "ClipLogging";
                        break;
                    case LogicApplicationList.DBActiveX:
                        AppName = "DBActiveX";
                        break;
                    // An unlisted value is logged as an error together with its enum value,
                    // AppName keeps whatever it held before, and Load returns NOT_OK.
                    default:
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "FirewallConfig:Load - Unrecognized AppName : " + _appName); 
                            retValue = ReturnCode.NOT_OK;
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                retValue = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return retValue;
        }


        #region ILogicConfig Members

        public ReturnCodeGeneric<Object> Initialize()
        {
            // Defaults to NOT_OK, so the empty-name path needs no branch of its own.
            ReturnCodeGeneric<Object> retValue = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);

            try
            {
                //add this as IN and OUT appli in the firewall manager
                if (String.IsNullOrEmpty(AppName) == false)
                {
                    // Reached only when Load has set a name; with an empty AppName the method
                    // returns NOT_OK without logging anything.
                    RenlaNix.Firewall.AllowMe(AppName);
                    retValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception exception)
            {
                // A failure from AllowMe is logged and reported as NOT_OK instead of propagating
                // to the caller.
                retValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return retValue;
        }

        #endregion
    }
}
