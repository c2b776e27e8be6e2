/*
 * Holds window and screen options: resizing, dual-screen mode, and whether windows may leave the
 * work area. Initialize applies nothing and reports success.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class ScreenConfig : ILogicScreenConfig
    {
        private string m_LogType = "Initializer";

        public bool Resizable
        {
            get;
            set;
        }

        public CIPRemoteConstants.ScreenMode DualScreenMode
        {
            get;
            set;
        }

        public bool AllowWindowOutsideWorkSpace
        {
            get;
            set;
        }

        public ScreenConfig()
        {
            // Only this option is set explicitly. Resizable and DualScreenMode keep their type
            // defaults.
            AllowWindowOutsideWorkSpace = false;
        }

        #region ILogicConfig Members

        /// <summary>
        /// The try block only sets OK, so this method returns OK with a null payload.
        /// </summary>
        public ReturnCodeGeneric<object> Initialize()
        {
            ReturnCodeGeneric<object> rl_temp = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);
            try
            {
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
