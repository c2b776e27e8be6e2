using System;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Logs the exceptions that nothing catches (application domain, WPF dispatcher, tasks) and
    /// writes the log before the application goes down.
    /// </summary>
    public static class ApplicationExceptionHandler
    {
        public static void AddExceptionHandlers()
        {
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => Log(e.ExceptionObject as Exception);
            TaskScheduler.UnobservedTaskException += (sender, e) => Log(e.Exception);
            if (System.Windows.Application.Current != null)
            {
                System.Windows.Application.Current.DispatcherUnhandledException += (object sender, DispatcherUnhandledExceptionEventArgs e) => Log(e.Exception);
            }
        }

        private static void Log(Exception _exception)
        {
            LogManager.Instance.AddException(_exception);
            LogManager.Instance.DoWriteLog();
        }
    }
}
