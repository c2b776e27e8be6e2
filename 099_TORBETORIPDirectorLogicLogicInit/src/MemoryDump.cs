/*
 * Starts an external procdump.exe that watches this process and writes memory dumps. Load chooses
 * the triggers and the output folder from the settings and log configuration, and Initialize
 * starts the tool only when at least one trigger is on. Dispose kills the tool if it is still
 * running.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Diagnostics;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class MemoryDump : ILogicMemoryDump, IDisposable
    {
        /// <summary>
        /// The started procdump process. It is null until StartProcDump succeeds, and Dispose
        /// clears it.
        /// </summary>
        private Process m_Process;
        private string m_LogType = "Initializer";

        public bool DumpOnQuit
        {
            get;
            set;
        }

        public bool DumpOnUnhandledException
        {
            get;
            set;
        }

        public System.IO.DirectoryInfo DumpPath
        {
            get;
            set;
        }

        public bool ReuseDumpFile
        {
            get;
            set;
        }

        public MemoryDump() 
        {
        }

        /// <summary>
        /// Builds the command line from the flags: -t for dump on quit, -e for unhandled
        /// exceptions, -o to reuse the file. Example: false, true, false gives -accepteula -ma -e
        /// followed by the quoted friendly name of the app domain and then the quoted folder.
        /// Returns false and logs the error if the start fails.
        /// </summary>
        private bool StartProcDump(bool _dumpOnQuit, bool _dumpOnUnhandledException, bool _reuse, System.IO.DirectoryInfo _path)
        {
            bool l_bRet = false;

            try
            {
                string l_dumpDir = _path.FullName.EndsWith(@"\") ? _path.FullName + @"\" : _path.FullName;

                string l_s = string.Format("-accepteula -ma{0}{1}{2}{3} {4}"
                    , _dumpOnQuit ? " -t" : string.Empty
                    , _dumpOnUnhandledException ? " -e" : string.Empty
                    , _reuse ? " -o" : string.Empty
                    , " \"" + AppDomain.CurrentDomain.FriendlyName + "\""
                    , " \"" + l_dumpDir + "\""
                    );

                // The executable is looked up in the current working directory, not in the
                // application base directory.
                ProcessStartInfo l_info = new ProcessStartInfo(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "procdump.exe"), l_s);

                this.m_Process = Process.Start(l_info);
                l_bRet = true;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return l_bRet;
        }

        #region ILogicConfig Members

        /// <summary>
        /// The triggers are only set when the settings ask for a dump on crash, and then only the
        /// unhandled-exception trigger is turned on. Otherwise all flags keep their earlier values,
        /// which default to false, so Initialize starts nothing.
        /// </summary>
        public ReturnCode Load(LogicApplicationList _appName, ILogicLogConfig _logConfig,
                                Infrastructure.InfraLibrary.ConfigSection.SettingsConfigSection _settingsConfig = null)
        {
            ReturnCode l_retCode = ReturnCode.OK;
            try
            {

                if (_settingsConfig != null && _settingsConfig.GenerateMemoryDumpOnCrash)
                {
                    this.DumpOnQuit = false;
                    this.DumpOnUnhandledException = true;
                    this.ReuseDumpFile = false;
                }

                // Without a log configuration, dumps go to the current directory.
                if (_logConfig != null)
                {
                    this.DumpPath = _logConfig.LogPath;
                }
                else
                {
                    this.DumpPath = new System.IO.DirectoryInfo(Environment.CurrentDirectory);
                }
            }
            catch (System.Exception l_e)
            {
                l_retCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, l_e);
            }

            return l_retCode;
        }
        
        /// <summary>
        /// Returns OK when no trigger is set. When a trigger is set, it returns OK only if procdump
        /// started; otherwise it keeps the initial NOT_OK.
        /// </summary>
        public ReturnCodeGeneric<object> Initialize()
        {
            ReturnCodeGeneric<object> rl_temp = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);
            try
            {
                if (this.DumpOnQuit || this.DumpOnUnhandledException)
                {
                    if (this.StartProcDump(this.DumpOnQuit, this.DumpOnUnhandledException, this.ReuseDumpFile, this.DumpPath))
                    {
                        rl_temp.ReturnCode = ReturnCode.OK;
                    }
                }
                else
                {
                    rl_temp.ReturnCode = ReturnCode.OK;
                }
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
        /// Kills the tool only while it is still running, then releases the handle. A second call
        /// does nothing.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (this.m_Process != null)
                {
                    if (!this.m_Process.HasExited)
                    {
                        this.m_Process.Kill();
                    }

                    this.m_Process.Dispose();
                    this.m_Process = null;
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
