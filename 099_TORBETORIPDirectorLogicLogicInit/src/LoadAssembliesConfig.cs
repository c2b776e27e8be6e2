/*
 * Loads selected DLLs from the application base directory on a background thread, so that
 * Initialize returns right away. Only files whose names match a prefix pattern and whose assembly
 * major version is at least 1000 are loaded; every result is written to the log.
 */
using System;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class LoadAssembliesConfig : ILogicLoadAssembliesConfig, IDisposable
    {
        /// <summary>
        /// Kept so that Dispose can release the loader thread.
        /// </summary>
        private IPThread m_ThreadLoadAssembly;
		private string m_LogType = "Initializer";
        
        public LoadAssembliesConfig()
        {
        }

        #region ILogicConfig Members

        public ReturnCodeGeneric<object> Initialize()
        {
            ReturnCodeGeneric<object> rl_temp = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);
            try
            {
                // Initialize returns OK once the thread has started, before any assembly is
                // loaded.
                this.m_ThreadLoadAssembly = new IPThread(new System.Threading.ThreadStart(this.DoLoadAssembly));
                this.m_ThreadLoadAssembly.Name = "IPBrowse - DoLoadAssembly";
                this.m_ThreadLoadAssembly.Start();

                rl_temp.ReturnCode = ReturnCode.OK;
            }
            catch (Exception l_e)
            {
                rl_temp.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, l_e);
            }

            return rl_temp;
        }

        #endregion

        #region IDisposable Membersx
        /// <summary>
        /// Disposes the thread wrapper and clears the field, so a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (this.m_ThreadLoadAssembly != null)
                {
                    this.m_ThreadLoadAssembly.Dispose();
                    this.m_ThreadLoadAssembly = null;
                }
            }
            catch (System.Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, l_e);
            }
        }
        #endregion
   
        /// <summary>
        /// Runs on the loader thread. Each file is handled in its own try block, so one bad file
        /// does not stop the others.
        /// </summary>
        private void DoLoadAssembly()
        {
            try
            {

                DateTime l_dateTime = DateTime.Now;

                // Matched against the file name only, ignoring case. For example, "LogicData.dll"
                // and "MainView.dll" match because ".*view" allows any text before "view", while
                // "System.Core.dll" does not match.
                const string pattern = @"^(ctrl|.*view|logic|infra|da|gfx).*";

                var filter = new System.Text.RegularExpressions.Regex(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);

                var assemblyFileNames = System.IO.Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll")
                                            .Where(s => filter.IsMatch(System.IO.Path.GetFileName(s)));

                //loop through all assemblies and load
                foreach (string l_Assembly in assemblyFileNames)
                {
                    try
                    {
                        // The timer is reset for each file, so the logged milliseconds cover only
                        // that file's name read and load.
                        l_dateTime = DateTime.Now;

                        System.Reflection.AssemblyName l_assemblyName = System.Reflection.AssemblyName.GetAssemblyName(l_Assembly);
                        if (l_assemblyName != null)
                        {
                            // Assemblies whose major version is below 1000 are logged and skipped,
                            // not loaded.
                            if (l_assemblyName.Version.Major >= 1000)
                            {
                                System.Reflection.Assembly l_Asm = System.Reflection.Assembly.Load(l_assemblyName);

                                InfraStaticPublic.Instance.Log.AddLog(this.m_LogType, "successfully load assembly (" + ((long)(DateTime.Now - l_dateTime).TotalMilliseconds).ToString() + "): " + l_Asm.FullName);
                            }
                            else
                            {
                                InfraStaticPublic.Instance.Log.AddLog(this.m_LogType, l_Assembly + " is not a TORBETOR assembly");
                            }
                        }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddLog(this.m_LogType, l_Assembly + " is not a valid assembly");
                        }
                    }
                    catch (System.Exception)
                    {
                        // A file that is not a managed assembly makes GetAssemblyName throw; it is
                        // logged by path and the loop continues.
                        InfraStaticPublic.Instance.Log.AddLog(this.m_LogType, "Could not load assembly : " + l_Assembly);
                    }
                }
            }
            catch (System.Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, l_e);
            }
        }

    }
}
