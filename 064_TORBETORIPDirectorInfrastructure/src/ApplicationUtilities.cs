/*
 * Reads process-wide settings: the start directory, a GUID from the "Settings" configuration
 * section and the entry assembly's version. Both lookups that can fail catch every exception, log
 * it through LogManager and return a neutral default, Guid.Empty or version 0.0, so callers never
 * see an exception.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Management;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Threading;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public class ApplicationUtilities
    {

        public static string StartupPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public static Guid MachineGuid
        {
            get
            {
                try
                {
                    // The section is cast with "as", so a missing section or one of another type
                    // gives null and falls through to Guid.Empty, as does a missing or unparsable
                    // "MachineGuid" value.
                    NameValueCollection appSettings = ConfigurationManager.GetSection("Settings") as NameValueCollection;
                    Guid localGuid;
                    if ((appSettings != null) && Guid.TryParse(appSettings["MachineGuid"], out localGuid))
                    {
                        return localGuid;
                    }
                }
                catch (Exception exc)
                {
                    LogManager.Instance.AddException(exc);
                }

                return Guid.Empty;
            }
        }

        public static Version GetApplicationVersion()
        {
            try
            {
                // GetEntryAssembly returns null when the process was not started from a managed
                // executable, so the assembly running this code is used instead.
                Assembly currentAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
                return currentAssembly.GetName().Version;
            }
            catch (Exception exc)
            {
                LogManager.Instance.AddException(exc);
            }
            return new Version();
        }
    }
}
