/*
 * Holds a target folder and, when initialized, makes it the working directory of the whole
 * process, so relative paths opened afterwards resolve against it. Failures are logged and
 * reported as NOT_OK rather than thrown.
 */
using System;
using System.IO;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class CurrentDirectoryConfig : ILogicCurrentDirectoryConfig
    {
        #region Attributs

        private String m_LogType = "Initializer";

        #endregion

        #region ILogicCurrentDirectoryConfig Members

        public System.IO.DirectoryInfo Directory { get; set; }

        #endregion

        public CurrentDirectoryConfig()
        {
            // Directory must be assigned before Initialize; if it is left null, FullName throws,
            // the exception is logged and Initialize returns NOT_OK.
            Directory = null;
        }

        #region ILogicConfig Members

        public ReturnCodeGeneric<Object> Initialize()
        {
            ReturnCodeGeneric<Object> retValue = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);

            try
            {
                System.IO.Directory.SetCurrentDirectory(Directory.FullName);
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
    }
}
