/*
 * Applies the configured minimum and maximum working-set sizes to the current process. If the
 * runtime or operating system rejects them, the exception is logged and NOT_OK is returned.
 */
using System;
using System.Diagnostics;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class WorkingSetConfig : ILogicWorkingSetConfig
    {
        private String m_LogType = "Initializer";
        public IntPtr MinWorkingSet { get; set; }
        public IntPtr MaxWorkingSet { get; set; }

        public WorkingSetConfig()
        {
            
        }

        public ReturnCodeGeneric<object> Initialize()
        {
            ReturnCodeGeneric<object> l_ReturnCode = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);

            try
            {
                // The maximum is set before the minimum so the new minimum is checked against the
                // new maximum; the runtime throws when the minimum would exceed the maximum.
                Process.GetCurrentProcess().MaxWorkingSet = MaxWorkingSet;
                Process.GetCurrentProcess().MinWorkingSet = MinWorkingSet;
                l_ReturnCode.ReturnCode = ReturnCode.OK;

            }
            catch (Exception ex)
            {
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_ReturnCode;
        }
    }
}
