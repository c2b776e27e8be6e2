/*
 * Takes a reference to the shared file engine during Initialize and hands it back to LogicFactory
 * for destruction on Dispose.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicDirectory;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class FileEngineConfig : ILogicFileEngineConfig, IDisposable
    {
        private ILogicFileEngine m_FileEngine;
        private string m_LogType = "Initializer";

        public FileEngineConfig()
        {
        }

        #region ILogicConfig Members

        public ReturnCodeGeneric<object> Initialize()
        {
            ReturnCodeGeneric<object> rl_temp = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);
            try
            {
                // Only the reference is taken here; no file engine is created in this class.
                this.m_FileEngine = LogicStatic.Instance.FileEngine;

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

        #region IDisposable Membersx

        /// <summary>
        /// The null check and the reset to null make a second Dispose do nothing. An exception from
        /// Destroy is logged and is not rethrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (this.m_FileEngine != null)
                {
                    LogicFactory.Instance.Destroy(this.m_FileEngine);
                    this.m_FileEngine = null;
                }
            }
            catch (System.Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, l_e);
            }
        }
        #endregion
   
    }
}
