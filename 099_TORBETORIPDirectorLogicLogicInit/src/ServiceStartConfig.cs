/*
 * Forces the user manager into an administrator connection with default settings when services
 * start. Load does nothing and returns OK.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using System.Runtime.Remoting;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class ServiceStartConfig : ILogicServiceStartConfig
    {
        private string m_LogType = "Initializer";


        public ServiceStartConfig()
        {
        }

        #region ILogicConfig Members

        public ReturnCode Load()
        {
            return ReturnCode.OK;
        }

        /// <summary>
        /// The admin connection is forced before the default settings. Errors are only logged, and
        /// the method always returns OK, even if either call failed.
        /// </summary>
        public ReturnCodeGeneric<object> Initialize()
        {
            try
            {
                LogicStaticInternal.Instance.UserManagerStatic.ForceAdminConnection();
                LogicStaticInternal.Instance.UserManagerStatic.ForceDefaultSettings();
            }
            catch (System.Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, l_e);
            }

            return new ReturnCodeGeneric<object>(ReturnCode.OK, null);
        }

        #endregion
    }
}
