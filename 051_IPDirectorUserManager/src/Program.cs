using System;
using System.Windows.Forms;

namespace IP_Director_User_Manager
{
    /// <summary>Start of the "IP Director User Manager" program (build/programs/UserManager).</summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new IP_Director_User_Manager.frmMain());
        }
    }
}
