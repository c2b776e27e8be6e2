using System;
using System.Windows.Forms;
using CIpRemoteCom;

// the tests open the licence-gated screens from the code their gates run (FrmIpDirector.OpenLogging)
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("IPDirector.Tests")]

namespace IpDirector
{
    /// <summary>Start of the legacy IP Director program (build/programs/IPDirector).</summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // The connection the panels rely on: it reads the "Database" section of the App.config
            // and opens the database every later CIpRemoteDb and IpdConnection reuses, and the AVSP
            // link to the local routing service.
            IpdConnection.IpdConnection connection = new IpdConnection.IpdConnection(Application.ProductName, (int)Log.CLog.APPLICATIONS.CIpDirector,
                (int)SocketStaticType.ClientIP, (int)SocketStaticType.Multicam, (int)SocketStaticType.SynchroDB, (int)SocketStaticType.RemoteCtrl);
            // The localised strings and errors of JallaDex.RsxMgr come from the database.
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
            JallaDex.JallaDex.RessourceManager.Initialize();
            Application.Run(new FrmIpDirector(connection));
        }
    }
}
