using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using NetConfiguration;
using RemoteProtocol;

namespace Remote_Installer
{
    /// <summary>
    /// Main form of the Remote Installer: a tray icon. It reads the settings of "Remote Installer.exe.config",
    /// runs the agent (Client) and, on request, the server window (frmServer).
    /// </summary>
    public class frmStart : Form
    {
        private int m_LogType = 56;

        public static frmStart Instance;
        public static CNetConfiguration NetConfiguration;
        public static string IpToUse = "127.0.0.1";
        public static bool IpToUseIsTheLoopBack;
        public static bool CheckRoutingConfig = Setting("CheckRoutingConfig", "true") == "true";
        public static bool CheckNumUser = Setting("CheckNumUser", "true") == "true";
        public static int StartIPDTempo = int.Parse(Setting("StartIPDTempo", "0"));
        public static int SendVersionRetry = int.Parse(Setting("SendVersionRetry", "3"));
        public static string FrameworkNeeded = Setting("FrameworkNeeded", "");
        public static string FrameworkSetup = Setting("FrameworkSetup", "");
        public static string SoftwarePlayerVersionFromFile = Setting("SoftwarePlayerVersionFromFile", "");

        private readonly NotifyIcon m_niRemoteInstall = new NotifyIcon();
        private Client m_Client;
        private frmServer m_frmServer;
        private MonitoringConnection.MonitoringServer m_MonitoringServer;

        public bool IsServerOpened { get { return m_frmServer != null && !m_frmServer.IsDisposed; } }

        public frmStart(bool _OpenServer)
        {
            Instance = this;
            ShowInTaskbar = false;
            WindowState = FormWindowState.Minimized;
            Text = "Remote Installer";

            IpToUse = Setting("IpAdress", IpToUse);
            IpToUseIsTheLoopBack = IPAddress.IsLoopback(IPAddress.Parse(IpToUse));
            DataBase oDataBase = new DataBase();
            oDataBase.ReadFromConfigFile();
            NetConfiguration = new CNetConfiguration(oDataBase.Server, oDataBase.DataBaseName, oDataBase.UserName, oDataBase.Password, true);

            m_niRemoteInstall.Text = Text;
            m_niRemoteInstall.Icon = SystemIcons.Application;
            m_niRemoteInstall.ContextMenuStrip = new ContextMenuStrip();
            m_niRemoteInstall.ContextMenuStrip.Items.Add("Server", null, delegate { OpenServer(); });
            m_niRemoteInstall.ContextMenuStrip.Items.Add("Exit", null, delegate { Close(); });
            m_niRemoteInstall.Visible = true;

            // 112's monitoring server reads the installation's folders of the programs (Paths.ini's [Directories]),
            // which the agent reports and starts from, and serves the agents to the monitoring console
            m_MonitoringServer = new MonitoringConnection.MonitoringServer();
            m_Client = new Client(null);
            m_Client.Start();
            if (_OpenServer)
                OpenServer();
        }

        private static string Setting(string _Key, string _Default)
        {
            return ConfigurationManager.AppSettings[_Key] ?? _Default;
        }

        /// <summary>Shows the server window, opening the server the first time.</summary>
        public void OpenServer()
        {
            if (!IsServerOpened)
            {
                m_frmServer = new frmServer();
                m_frmServer.OpenServer();
                m_frmServer.FormClosed += delegate { m_frmServer.CloseServer(); };
            }
            m_frmServer.Show();
        }

        public void OpenEditConfig()
        {
            new frmEditConfig(frmEditConfig.EditMode.All, Environment.MachineName, "").Show();
        }

        /// <summary>
        /// Lets the user pick the address of another network interface; it is kept as setting IpAdress
        /// and takes effect when the program restarts (Program.Restart). Returns whether it changed.
        /// </summary>
        public bool ChangeNetworkInterface(bool _AskUser, bool _OnlyIfNeeded)
        {
            ComboBox oAddresses = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
            foreach (NetworkInterface oInterface in NetworkInterface.GetAllNetworkInterfaces())
                foreach (UnicastIPAddressInformation oAddress in oInterface.GetIPProperties().UnicastAddresses)
                    if (oAddress.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        oAddresses.Items.Add(oAddress.Address.ToString());
            if (_OnlyIfNeeded && oAddresses.Items.Contains(IpToUse))
                return false;
            oAddresses.SelectedItem = IpToUse;
            if (_AskUser)
            {
                Form oAsk = new Form { Text = "Network interface", Size = new Size(300, 100) };
                Button oOk = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                oAsk.Controls.Add(oAddresses);
                oAsk.Controls.Add(oOk);
                oAsk.AcceptButton = oOk;
                if (oAsk.ShowDialog(this) != DialogResult.OK)
                    return false;
            }
            string sNew = (string)oAddresses.SelectedItem;
            if (sNew == null || sNew == IpToUse)
                return false;
            System.Configuration.Configuration oConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            oConfig.AppSettings.Settings.Remove("IpAdress");
            oConfig.AppSettings.Settings.Add("IpAdress", sNew);
            oConfig.Save();
            return true;
        }

        /// <summary>Opens the monitoring console of an application of a machine.</summary>
        public static void OpenMonitor(IPDirectorInfos.SoftwareType _App, DataBase _DataBase, string _MachineName, string _MachineIP, bool _Detailed)
        {
            new MonitoringManager.MonitoringGUI.MonitoringGUI(_App, _MachineIP, Instance.m_niRemoteInstall).Show();
        }

        /// <summary>Starts an application of this machine from its current version folder.</summary>
        public static void StartApplication(IPDirectorInfos.SoftwareType _App)
        {
            string sProgram = _App == IPDirectorInfos.SoftwareType.EasySetupConfigurator ? "AppSmallSetupConfigurator" : _App.ToString();
            Process.Start(Paths.GetFile(Paths.BaseDir, sProgram + ".exe").FullName);
        }

        /// <summary>A tray program: the form itself stays hidden (minimised does not hide it without a window manager).</summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Hide();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            m_Client.Stop();
            m_MonitoringServer.Dispose();
            if (IsServerOpened)
                m_frmServer.Close();
            m_niRemoteInstall.Visible = false;
            base.OnFormClosed(e);
        }
    }
}
