/*
 * Starts the thread memory logging during initialization, and stops and destroys it on Dispose;
 * both steps log exceptions instead of throwing.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class ThreadLogMemoryConfig : ILogicThreadLogMemoryConfig
    {
        #region Attribut

        private String m_LogType = "Initializer";

        #endregion

        #region ILogicConfig Members

        public ReturnCodeGeneric<Object> Initialize()
        {
            ReturnCodeGeneric<Object> retValue = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);

            try
            {
                // If Start throws, the exception is logged and NOT_OK is returned, with no retry.
                ThreadLogMemory.Start();

                retValue.ReturnCode = ReturnCode.OK;
            }
            catch (Exception exception)
            {
                retValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return retValue;
        }

        #endregion

        #region IDispose

        public void Dispose()
        {
            try
            {
                // Stop is called before Destroy; if Stop throws, Destroy is skipped and only the
                // exception is logged.
                ThreadLogMemory.Stop();
                ThreadLogMemory.Destroy();
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }

        #endregion

    }
}
