// Stand-in for the SynchroDB service, which is not in the repository: a plain program that lets the project's
// code run. It joins the local routing service as SocketStaticType.SynchroDB through the project's own AVSP stack
// (047 IpdConnection, 008 CAVSP, 076 IpdComm2), opens the database of its "Database" section (049 CIpRemoteDb)
// and hosts the SynchroDB-side classes of the repository, which nothing else starts: 135's
// StatusPollingSynchroDBServer, 132's SdtiNetworkServer and 148's CheckForTheBest. SynchroDBService answers the
// clients' commands.
using System;
using System.Threading;
using CIpRemoteCom;

namespace SynchroDB
{
    static class Program
    {
        static void Main()
        {
            IpdConnection.IpdConnection connection = new IpdConnection.IpdConnection("SynchroDB", (int)Log.CLog.APPLICATIONS.SYSTEM,
                (int)SocketStaticType.SynchroDB, (int)SocketStaticType.Multicam);
            // the return codes' texts (AckClip error numbers among them) come from the resource manager
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
            JallaDex.JallaDex.RessourceManager.Initialize();
            SynchroDBService service = new SynchroDBService(connection.pAVSP);
            Console.WriteLine("SynchroDB stand-in started");
            while (true)
            {
                service.Tick();
                Thread.Sleep(SynchroDBService.TickMilliseconds);
            }
        }
    }
}
