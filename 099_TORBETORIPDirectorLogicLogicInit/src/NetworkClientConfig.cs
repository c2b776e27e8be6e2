/*
 * Initializes the shared network client through LogicStaticInternal and reports OK, or logs the
 * error and returns NOT_OK if the call throws.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class NetworkClientConfig : ILogicNetworkClientConfig
    {
        private string m_LogType = "Initializer";

        public NetworkClientConfig()
        {
        }

        #region ILogicConfig Members

        public ReturnCodeGeneric<object> Initialize()
        {
            ReturnCodeGeneric<object> rl_temp = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);
            try
            {
                // Any exception from Init is caught below and turned into NOT_OK.
                LogicStaticInternal.Instance.NetworkClient.Init();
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
