using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Remote_Installer
{
    /// <summary>
    /// Start of "Remote Installer.exe" (build/programs/RemoteInstaller calls Main). Argument "server" also opens
    /// the server window. When Restart is set (new network interface) the program starts again once closed.
    /// </summary>
    public static class Program
    {
        public static bool Restart;

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new frmStart(args.Length > 0 && args[0].Equals("server", StringComparison.OrdinalIgnoreCase)));
            if (Restart)
                Process.Start(Application.ExecutablePath, string.Join(" ", args));
        }
    }
}
