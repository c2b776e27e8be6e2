/*
 * Maps the application kind to the target that global keyboard shortcuts apply to, then pushes
 * that target into the user manager. Load must run before Initialize for the mapping to take
 * effect; otherwise Initialize pushes the IpDirector default set by the constructor.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class ShortcutsConfig : ILogicShortcutsConfig
    {
         private string m_LogType = "Initializer";

        /// <summary>
        /// Target that Initialize copies into LogicStatic.Instance.UserManagerStatic.
        /// </summary>
        public LogicShortcutApplicationTarget GlobalShortcutApplicationTarget
        {
            get;
            set;
        }

        public ShortcutsConfig()
        {
            // Defaults to IpDirector, so Initialize still has a value if Load fails or never runs.
            GlobalShortcutApplicationTarget = LogicShortcutApplicationTarget.IpDirector;            
        }

        #region ILogicConfig Members

        /// <summary>
        /// Returns NOT_OK for an application that is not listed, and also when an exception is
        /// thrown.
        /// </summary>
        public ReturnCode Load(LogicApplicationList _appName)
        {
            ReturnCode l_retCode = ReturnCode.OK;
            try
            {
                // Shortcuts management
                switch (_appName)
                {
                    // IpTfc is the only application given its own shortcut target.
                    case LogicApplicationList.IpTfc: 
                        GlobalShortcutApplicationTarget = LogicShortcutApplicationTarget.IpTfc;
                        break;

                    // All of these applications share the IpDirector target.
                    case LogicApplicationList.IPDirector:
                    case LogicApplicationList.IPServices:
                    case LogicApplicationList.IpdPlugins:
                    case LogicApplicationList.IPDalSGBD:
                    case LogicApplicationList.IpDrive:
                    case LogicApplicationList.IpScheduler:
                    case LogicApplicationList.IPWebServices:
                    case LogicApplicationList.IPRouting:
                    case LogicApplicationList.IPSynchroDB:
                    case LogicApplicationList.VtrEngine:
                    case LogicApplicationList.IPControlSinec:
                    case LogicApplicationList.IpGxy:
                    case LogicApplicationList.IpEdit:
                    case LogicApplicationList.IPLiveUser:
                    case LogicApplicationList.IPCueOut:
                    case LogicApplicationList.IPCueIn:
                        GlobalShortcutApplicationTarget = LogicShortcutApplicationTarget.IpDirector;
                        break;

                    // An unlisted application leaves the target unchanged and is logged as an
                    // error.
                    default:
                        InfraStaticPublic.Instance.Log.AddError(this.m_LogType, "ShortcutsConfig:Load - Unrecognized AppName : " + _appName);
                        l_retCode = ReturnCode.NOT_OK;
                        break; 
                }
            }
            catch (System.Exception l_e)
            {
                l_retCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, l_e);
            }
            return l_retCode;

        }

        /// <summary>
        /// Returns OK once the target is stored in the user manager; on an exception it logs the
        /// error and keeps NOT_OK.
        /// </summary>
        public ReturnCodeGeneric<object> Initialize()
        {
            ReturnCodeGeneric<object> rl_temp = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);
            try
            {
                
                LogicStatic.Instance.UserManagerStatic.GlobalShortcutApplicationTarget = GlobalShortcutApplicationTarget;

                rl_temp.ReturnCode = ReturnCode.OK;
            }
            catch (System.Exception l_e)
            {
                rl_temp.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, l_e);
            }

            return rl_temp;
        }

        #endregion
    }
}
