/*
 * Passes the configured software-player version, "MAX" by default, to the shared software-player
 * static during Initialize.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class SoftwarePlayerConfig : ILogicSoftwarePlayerConfig
    {
        private string m_LogType = "SoftwarePlayerConfig";

        public string VersionToUse
        {
            get;
            set;
        }

        public SoftwarePlayerConfig()
        {
            // Kept as plain text and copied unchanged by Initialize.
            VersionToUse = "MAX";
        }

        #region ILogicConfig Members

        public ReturnCodeGeneric<object> Initialize()
        {
            // The code is set to OK only after the assignment succeeds. On an exception the value
            // from this constructor is returned.
            ReturnCodeGeneric<object> rl_temp = new ReturnCodeGeneric<object>(null);
            try
            {
                LogicStaticInternal.Instance.SoftwarePlayerStatic.VersionToUse = VersionToUse;
                rl_temp.ReturnCode = ReturnCode.OK;
            }
            catch (System.Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, l_e);
            }

            return rl_temp;
        }

        #endregion
    }
}
