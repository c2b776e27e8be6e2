/*
 * Holds the IpEditAutoCommit option, which is false by default; Initialize takes no action and
 * reports success.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class IpEditConfig : ILogicIpEditConfig
    {
        private string m_LogType = "Initializer";

        public bool IpEditAutoCommit
        {
            get;
            set;
        }

        public IpEditConfig()
        {
            IpEditAutoCommit = false;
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
