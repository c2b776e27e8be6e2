/*
 * Prepares and starts a small WPF setup-configurator application. At startup it restores missing
 * configuration files from `.setup` templates, then starts infrastructure initialization and waits
 * for its completion event. When that event arrives, the app checks for another process with the
 * same product name. If one exists, it logs an error, shows a message box, flushes the log and
 * kills itself. Otherwise it queues `Start` on the dispatcher, which builds the main view inside a
 * window. Closing that window flushes the log and kills the process.
 */
using System;
using System.Windows;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Collections.Specialized;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicInitializer;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.View;
using TORBETOR.IPDirector.View.ViewSmallSetupConfigurator;
using TORBETOR.IPDirector.Controler;
using CtrlMessageBox = TORBETOR.IPDirector.Controler.CtrlMessageBox;

namespace TORBETOR.IPDirector.Application.AppSmallSetupConfigurator
{
    public partial class App : WpfApplicationBase
    {
        /// <summary>
        /// Signature matching `Start`, so it can be queued on the dispatcher with `BeginInvoke`.
        /// </summary>
        private delegate void DelegateStart();

        public App()
            : base()
        {
        }

        protected override void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                String appPath = System.Windows.Forms.Application.StartupPath;
                // Copies a `.setup` template in only when the real file is missing, so an existing
                // config is never overwritten; any IO failure in this block is swallowed so
                // startup continues.
                if (!File.Exists(appPath + @"\AppSmallSetupConfigurator.exe.config"))
                {
                    if (File.Exists(appPath + @"\AppSmallSetupConfigurator.exe.setup"))
                        File.Copy(appPath + @"\AppSmallSetupConfigurator.exe.setup", appPath + @"\AppSmallSetupConfigurator.exe.config");
                }
                if (!File.Exists(appPath + @"\paths.ini"))
                {
                    if (File.Exists(appPath + @"\paths.setup"))
                        File.Copy(appPath + @"\paths.setup", appPath + @"\paths.ini");
                }
            }
            catch { }
            // The handler is attached before initialization starts, so a completion raised during
            // the call still reaches it.
            LogicStatic.Instance.Initializer.eInfrastructureInitialized += new IPEvent<ILogicInitializer, bool>.IPEventEventHandler(Initializer_eInfrastructureInitialized);

            LogicStatic.Instance.Initializer.InitializeInfrastructure(LogicApplicationList.e_AppSmallSetupConfigurator);
        }

        private string m_LogType = "AppSmallSetupConfigurator";

        void Initializer_eInfrastructureInitialized(ILogicInitializer _sender, bool _data)
        {
            // Removing a new delegate with the same target and method detaches the earlier
            // subscription, so this handler runs only once.
            LogicStatic.Instance.Initializer.eInfrastructureInitialized -= new IPEvent<ILogicInitializer, bool>.IPEventEventHandler(Initializer_eInfrastructureInitialized);

            bool b_result;

            Process[] processList = Process.GetProcesses();

            Process currentProcess = Process.GetCurrentProcess();

            b_result = false;

            // Any other process whose name equals the product name counts as a running instance;
            // the current process is skipped by `Id` so it never matches itself.
            foreach (Process p in processList)
            {
                if (p.Id != currentProcess.Id)
                {
                    if (p.ProcessName == System.Windows.Forms.Application.ProductName)
                    {
                        b_result = true;
                        break;
                    }
                }
            }

            if (b_result == true)
            {
                NameValueCollection appSettings = (NameValueCollection)ConfigurationSettings.GetConfig("Settings");
                string errorMessage = "One instance of this application is already running.";
                InfraStaticPublic.Instance.Log.AddError(m_LogType, errorMessage);
                CtrlViewDispatcher.Instance.Show(new Guid(), errorMessage, "Error", CtrlMessageBox.CtrlMessageBoxButton.eOk, MessageBoxImage.Hand);

                try
                {
                    // The log is flushed before `Kill`, because `Kill` ends the process at once
                    // and skips normal shutdown; write failures are ignored.
                    InfraStaticPublic.Instance.Log.DoWriteLog();
                }
                catch
                {
                }

                Process.GetCurrentProcess().Kill();
            }
            else
            {
                // `BeginInvoke` queues `Start` on the application's dispatcher thread and returns
                // immediately.
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new DelegateStart(Start));
            }
        }

        

        private void Start()
        {
            try
            {
                IViewMain viewMain = ViewFactoryPublic.Instance.CreateViewSmallSetupConfiguratorMain("tutu");

                // The window is tied to the view's `ParentWindowGuid` and capped at 820 by 671.
                GfxWPFWindow window = new GfxWPFWindow(viewMain.ParentWindowGuid);
                window.MaxHeight = 671f;
                window.MaxWidth = 820f;                
                window.CouldBeThreatedAsFullScreenMainWindow = false;
                window.Module = viewMain;
                window.Closed += new EventHandler(window_Closed);
                window.Show();
            }
            catch (Exception ex)
            {
                // Failures while creating the view or window are only logged, and no window is
                // shown then.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        void window_Closed(object sender, EventArgs e)
        {
            try
            {

                try
                {
                    InfraStaticPublic.Instance.Log.DoWriteLog();
                }
                catch
                {
                }

                // Closing the main window ends the process by `Kill` after flushing the log,
                // rather than through normal application shutdown.
                Process.GetCurrentProcess().Kill();
            }
            catch (Exception)
            {

            }
        }
    }
}
