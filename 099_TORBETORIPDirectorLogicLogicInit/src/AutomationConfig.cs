/*
 * Registers a remote-operation object with the remoting service as a singleton under the name
 * "RemoteOperation". StartAutomation is only held here for callers to read; Initialize does not
 * use it.
 */
using TORBETOR.IPDirector.Infrastructure.InfraAutomation;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using TORBETOR.IPDirector.Infrastructure;
using System.Runtime.Remoting;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class AutomationConfig : ILogicAutomationConfig
    {
        private string m_LogType = "Initializer";

        public bool StartAutomation
        {
            get;
            set;
        }

        #region ILogicConfig Members

        public ReturnCodeGeneric<object> Initialize()
        {
            ReturnCodeGeneric<object> rl_temp = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);
            try
            {
                // The object is created by the factory under this class's name and then published.
                // All remote callers share the single instance, because of
                // WellKnownObjectMode.Singleton.
                IInfraRemoteOperation l_RemoteOperation = InfraFactoryPublic.Instance.CreateIInfraRemoteOperation(this.GetType().Name);
                InfraStaticLogic.Instance.Remoting.RegisterObject(
                    l_RemoteOperation
                    , "RemoteOperation"
                    , WellKnownObjectMode.Singleton
                );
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
