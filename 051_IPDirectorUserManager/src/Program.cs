using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Windows.Forms;

namespace IP_Director_User_Manager
{
    /// <summary>Start of the "IP Director User Manager" program (build/programs/UserManager).</summary>
    static class Program
    {
        /// <summary>
        /// The user logs in first (143's login dialog, on the database of the "Database" section):
        /// frmMain's controls open that database and edit as the user logged in (UserID) when they
        /// are built. Cancelling the login opens no window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            NameValueCollection database = (NameValueCollection)ConfigurationSettings.GetConfig("Database");
            UserManager.CUserManager.UserManager.Init(database["PrimaryServer"], database["DatabaseName"], database["UserName"], database["Password"],
                database["UseSecondaryServer"] == "1", database["SecondaryServer"], "IpRemoteDB 00.00.00", true);
            if (UserManager.CUserManager.UserManager.AuthentifyUser(null))
                Application.Run(new IP_Director_User_Manager.frmMain());
        }
    }
}
