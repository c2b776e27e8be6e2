/*
 * Runs the agent side of the installer. Start binds a UDP socket on the configured client port,
 * joins the multicast group when it can, and starts a listening thread and a sending thread. The
 * listening thread decodes each datagram as a Packet and restarts the program on a Restart
 * command. For each BroadCast that names a server endpoint not seen before, it starts one
 * background thread running doClient, handing it a ThreadParametters with that endpoint. The lists
 * of those threads and their parameters are shared under a lock on m_ThreadsConnectedToServers.
 * Helpers here install or remove the Windows services listed in ServicePrograms, abort a stalled
 * download, restart the program or the machine, and read the service account from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Windows.Forms;
using RemoteProtocol;
using RenlaNix;
using static RenlaNix.CUtilities;

namespace Remote_Installer
{
    /// <summary>
    /// The agent: it listens for the servers that announce themselves (Protocol.Request.Connection.BroadCast
    /// on RemoteInstallerClientPort, unicast or on RemoteInstallerMulticastAddress), connects to each one with
    /// doClient and sends its replies with doSent.
    /// </summary>
    internal partial class Client
    {
        /// <summary>
        /// Waiting until a server is joined, Connected, or Downloading a package; the
        /// CheckIfReceiveOK watchdog acts only in Downloading, and AbordReceivingThread drops the
        /// mode back to Connected.
        /// </summary>
        internal enum enumModeClient { Waiting, Connected, Downloading }

        /// <summary>
        /// Handed to each doClient thread as its start argument; doListenServers creates it with
        /// only ServerEndPoint set, and Stop closes Socket only when it has been set.
        /// </summary>
        internal class ThreadParametters
        {
            public IPEndPoint ServerEndPoint;
            public Socket Socket;
            /// <summary>
            /// Reading this throws NullReferenceException if ServerEndPoint was never assigned.
            /// </summary>
            public IPAddress ServerIPAddress { get { return ServerEndPoint.Address; } }
        }

        /// <summary>
        /// Log category for the log entries of this class; the static RetriveUserPassword cannot
        /// read this instance field and writes the same number as a literal.
        /// </summary>
        private int m_LogType = 56;
        /// <summary>
        /// The total shown after the slash in every "Step n/…" progress message sent by
        /// ImportAndActivateVersion.
        /// </summary>
        private readonly int InstallNumberOfStep = 4;

        /// <summary>
        /// Read without a lock by the watchdog thread of CheckIfReceiveOK and set back to Connected
        /// by AbordReceivingThread.
        /// </summary>
        private enumModeClient m_Mode = enumModeClient.Waiting;
        /// <summary>
        /// Kept parallel to the parameters list below: entries are appended to both together, in
        /// the same order, under a lock on this list, which also guards the parameters list in
        /// Stop.
        /// </summary>
        private readonly List<Thread> m_ThreadsConnectedToServers = new List<Thread>();
        private readonly List<ThreadParametters> m_ThreadsConnectedToServersParameters = new List<ThreadParametters>();
        private readonly Queue<Packet> m_CommandToSend = new Queue<Packet>();
        private readonly ManualResetEvent m_mreCommandToSend = new ManualResetEvent(false);
        /// <summary>
        /// Bound in Start and closed in Stop; once it is closed, the next ReceiveFrom in
        /// doListenServers throws ObjectDisposedException and the listening thread returns.
        /// </summary>
        private Socket m_ListenSock;
        private Thread m_ListenThread;
        private Thread m_SentThread;
        /// <summary>
        /// Set once by CheckIfReceiveOK; its null test there keeps a second watchdog from being
        /// started.
        /// </summary>
        private Thread m_ThreadCheckIfReceiveOK;
        /// <summary>
        /// The receiving threads of a package; AbordReceivingThread stops all three and sets them
        /// back to null.
        /// </summary>
        private Thread m_ThreadReceiveVersion;
        private Thread m_ThreadReceiveRIVersion;
        private Thread m_ThreadReceiveVersionMulticast;
        private TcpClientChannel m_chan;
        private CCShowDelegate.DelegateDo m_SafeDelegateDisconnectFromServer;
        private frmDebugReceivePackage m_frmDebugReceivePackage;

        private IPDirectorConfig m_IPDirectorConfig = new IPDirectorConfig();
        private RoutageConfig m_RoutageConfig = new RoutageConfig();
        private SynchroDBConfig m_SynchroDBConfig = new SynchroDBConfig();
        private VtrEngineConfig m_VtrEngineConfig = new VtrEngineConfig();
        private IPDriveConfig m_IPDriveConfig = new IPDriveConfig();
        private IpAPIConfig m_IpAPIConfig = new IpAPIConfig();
        private OtherConfig m_OtherConfig = new OtherConfig();
        private RemoteInstallerInfos m_RemoteInstallerInfos = new RemoteInstallerInfos();
        private EnumStatus m_IPSchedulerStatus;
        private SendVersionTypes m_LastSendVersionType;
        private MulticastPacket.MulticastPacketReceiveStatus[] m_MulticastPacketReceiveStatus = new MulticastPacket.MulticastPacketReceiveStatus[0];
        /// <summary>
        /// Compared by the watchdog against the current time; it starts at construction time, so
        /// the one-minute window is counted from there until it is updated.
        /// </summary>
        private DateTime m_LastMulticastReceivedPackage = DateTime.Now;
        /// <summary>
        /// While Downloading, either of these two flags lets the watchdog abort a reception that
        /// has gone quiet.
        /// </summary>
        private bool m_VerifyReception;
        private bool m_VerifyReceptionWait;
        private int m_NbFileToZip;
        private bool m_MachineNeedsToBeRestarted;
        private UInt32 m_SerialNumber;
        private string m_TorbetorSerialNumberParameters = "";

        /// <summary>The file that holds the software player version, per SPVersionTouse of the IPDirector config.</summary>
        private static readonly Dictionary<string, string> SoftwarePlayerVersionFromFileMap = new Dictionary<string, string>();

        /// <summary>
        /// Read through m_RemoteInstallerInfos each time, so it follows whatever object that field
        /// holds.
        /// </summary>
        public ClientModes ClientMode { get { return m_RemoteInstallerInfos.ClientMode; } }

        public Client(CCShowDelegate.DelegateDo _SafeDelegateDisconnectFromServer)
        {
            // The delegate is only stored here; the serial number is read once, now, and a failure
            // there is only logged, so construction does not fail on it.
            m_SafeDelegateDisconnectFromServer = _SafeDelegateDisconnectFromServer;
            ReadSerialNumber();
        }

        /// <summary>Opens the announce port and starts the listening and sending threads.</summary>
        public void Start()
        {
            // ReuseAddress is set before Bind so another socket on this machine can bind the same
            // client port.
            m_ListenSock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            m_ListenSock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            // Bound to all interfaces, so unicast announcements and, after the join below,
            // multicast ones arrive on this single socket.
            m_ListenSock.Bind(new IPEndPoint(IPAddress.Any, frmStart.NetConfiguration.RemoteInstallerClientPort));
            try
            {
                // Joins the multicast group on the interface of frmStart.IpToUse; if that fails
                // the error is only logged and the agent keeps hearing unicast announcements.
                m_ListenSock.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership,
                    new MulticastOption(frmStart.NetConfiguration.RemoteInstallerMulticastAddress, IPAddress.Parse(frmStart.IpToUse)));
            }
            catch (Exception exc) { Log.CLog.Log.AddException(m_LogType, exc); }
            // The listener is given a 10240-byte maximum stack size; both threads are background
            // threads, so they do not keep the process alive on exit.
            m_ListenThread = new Thread(doListenServers, 10240);
            m_ListenThread.IsBackground = true;
            m_ListenThread.Start();
            m_SentThread = new Thread(doSent);
            m_SentThread.IsBackground = true;
            m_SentThread.Start();
        }

        public void Stop()
        {
            // The disconnect request is queued first, while the sending thread still runs; the
            // sockets are closed next and the sending thread is stopped last.
            SentDisconnectToServer();
            if (m_ListenSock != null)
                m_ListenSock.Close();
            // Locks the same object doListenServers locks while adding entries, so no server is
            // added while the sockets are being closed.
            lock (m_ThreadsConnectedToServers)
            {
                foreach (ThreadParametters oParam in m_ThreadsConnectedToServersParameters)
                    if (oParam.Socket != null)
                        oParam.Socket.Close();
            }
            if (m_SentThread != null)
                CUtil.StopThread(m_SentThread);
        }

        /// <summary>Connects to every server that announces itself, once per server.</summary>
        private void doListenServers()
        {
            // One 10240-byte buffer is reused for every datagram; a larger datagram makes
            // ReceiveFrom throw a SocketException, which is logged, and the loop goes on.
            byte[] bData = new byte[10240];
            while (true)
            {
                try
                {
                    // Reset to the any-address before each receive; ReceiveFrom replaces it with
                    // the sender's endpoint, which FromBytes receives.
                    EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                    int iRecv = m_ListenSock.ReceiveFrom(bData, ref remote);
                    Packet oPacket = new Packet();
                    oPacket.FromBytes(remote, bData, 0, iRecv);
                    // A Restart request is acted on and then falls through to the BroadCast test
                    // below, which skips it.
                    if (oPacket.Command == Protocol.Request.Connection.Restart)
                        RestartRemoteInstaller();
                    if (oPacket.Command != Protocol.Request.Connection.BroadCast)
                        continue;
                    // The announcement carries the server address as text in Arg1 and its port in
                    // Arg2; a wrong type or an unparsable address throws, is logged, and the
                    // datagram is dropped.
                    IPEndPoint server = new IPEndPoint(IPAddress.Parse((string)oPacket.Arg1), (int)oPacket.Arg2);
                    lock (m_ThreadsConnectedToServers)
                    {
                        // A repeated announcement from a known endpoint is ignored, so each server
                        // gets one doClient thread; the continue leaves the lock and waits for the
                        // next datagram.
                        if (m_ThreadsConnectedToServersParameters.Exists(p => p.ServerEndPoint.Equals(server)))
                            continue;
                        AddDebugInfo("Server found : " + server);
                        ThreadParametters oParam = new ThreadParametters { ServerEndPoint = server };
                        Thread oThread = new Thread(doClient);
                        oThread.IsBackground = true;
                        // Both lists are appended under the lock before the thread starts, keeping
                        // their indexes aligned.
                        m_ThreadsConnectedToServersParameters.Add(oParam);
                        m_ThreadsConnectedToServers.Add(oThread);
                        oThread.Start(oParam);
                    }
                }
                catch (ObjectDisposedException) { return; }
                catch (ThreadAbortException) { return; }
                catch (Exception exc) { Log.CLog.Log.AddException(m_LogType, exc); }
            }
        }

        private void AddDebugInfo(string _Info)
        {
            Debug.WriteLine(_Info);
        }

        /// <summary>Name of the Windows service that runs an application; empty when it runs as a program.</summary>
        private string GetServiceName(IPDirectorInfos.SoftwareType _App)
        {
            // Returns an empty name for a type with no service; InstallServices and
            // UnInstallServices call it only with ServicePrograms keys, each of which has a name
            // here.
            switch (_App)
            {
                case IPDirectorInfos.SoftwareType.IPDRouting: return "TORBETOR Routing";
                case IPDirectorInfos.SoftwareType.SynchroDB: return "TORBETOR SynchroDB";
                case IPDirectorInfos.SoftwareType.IPScheduler: return "TORBETOR IPScheduler";
                case IPDirectorInfos.SoftwareType.VTREngine: return "TORBETOR VtrEngine";
                case IPDirectorInfos.SoftwareType.Cdm2Encoder: return "TORBETOR Cdm2Encoder";
                case IPDirectorInfos.SoftwareType.IpDrive: return "TORBETOR IP Drive";
                case IPDirectorInfos.SoftwareType.IpAPI: return "TORBETOR IP WebService";
                default: return "";
            }
        }

        /// <summary>
        /// Installs, from its CurrentVersion folder, the Windows service of each application whose service
        /// program is there (after a package is installed, or on the server's request).
        /// </summary>
        private void InstallServices()
        {
            // Each application has its own try, so one failure is logged and the remaining
            // services are still installed.
            foreach (KeyValuePair<IPDirectorInfos.SoftwareType, string> oService in ServicePrograms)
            {
                try
                {
                    DirectoryInfo oDir = ServiceDirectory(oService.Key);
                    // When the executable lookup in CurrentVersion gives null, nothing is
                    // installed; a service that already exists under that name is left as it is.
                    FileInfo oExe = oDir == null ? null : Paths.GetFile(Paths.GetDirectory(oDir, "CurrentVersion"), oService.Value);
                    if (oExe != null && !ServiceInstaller.IsServiceInstalled(GetServiceName(oService.Key)))
                        ServiceInstaller.InstallService(GetServiceName(oService.Key), oExe.FullName);
                }
                catch (Exception exc) { Log.CLog.Log.AddException(m_LogType, exc); }
            }
        }

        /// <summary>Stops and removes the Windows services of the applications (before a package replaces them).</summary>
        private void UnInstallServices()
        {
            // A running service is stopped first and then removed; each application has its own
            // try, so one failure does not stop the others.
            foreach (IPDirectorInfos.SoftwareType oApp in ServicePrograms.Keys)
            {
                try
                {
                    string sName = GetServiceName(oApp);
                    if (ServiceInstaller.IsServiceInstalled(sName))
                    {
                        ServiceInstaller.StopService(sName);
                        ServiceInstaller.UnInstallService(sName);
                    }
                }
                catch (Exception exc) { Log.CLog.Log.AddException(m_LogType, exc); }
            }
        }

        /// <summary>The service program of each application that runs as a service (their process names in GetInfos).</summary>
        private static readonly Dictionary<IPDirectorInfos.SoftwareType, string> ServicePrograms = new Dictionary<IPDirectorInfos.SoftwareType, string>
        {
            { IPDirectorInfos.SoftwareType.IPDRouting, "RoutingService.exe" },
            { IPDirectorInfos.SoftwareType.SynchroDB, "SynchroDBService.exe" },
            { IPDirectorInfos.SoftwareType.IPScheduler, "IPSchedulerService.exe" },
            { IPDirectorInfos.SoftwareType.VTREngine, "VtrEngineService.exe" },
            { IPDirectorInfos.SoftwareType.IpAPI, "IPWebService.exe" },
        };

        /// <summary>
        /// Covers the ServicePrograms keys: four have their own folder and IpAPI reaches the
        /// default branch, which gives Paths.IpAPIDir.
        /// </summary>
        private static DirectoryInfo ServiceDirectory(IPDirectorInfos.SoftwareType _App)
        {
            switch (_App)
            {
                case IPDirectorInfos.SoftwareType.IPDRouting: return Paths.RoutageDir;
                case IPDirectorInfos.SoftwareType.SynchroDB: return Paths.SynchroDBDir;
                case IPDirectorInfos.SoftwareType.IPScheduler: return Paths.IPSchedulerDir;
                case IPDirectorInfos.SoftwareType.VTREngine: return Paths.VtrEngineDir;
                default: return Paths.IpAPIDir;
            }
        }

        /// <summary>Watches a download: when nothing arrived for a minute the receiving threads are stopped.</summary>
        private void CheckIfReceiveOK()
        {
            // The watchdog is started once per Client; later calls return at once.
            if (m_ThreadCheckIfReceiveOK != null)
                return;
            m_ThreadCheckIfReceiveOK = new Thread(delegate ()
            {
                while (true)
                {
                    // The check runs every 5 seconds, so an abort comes between 60 and about 65
                    // seconds after the last multicast packet.
                    Thread.Sleep(5000);
                    // Needs Downloading, one of the verify flags, and more than a minute since the
                    // last multicast packet: with the last packet at t=0 s, a check at t=60 s does
                    // not fire (exactly one minute is not more) and the one at t=65 s does.
                    if (m_Mode == enumModeClient.Downloading && (m_VerifyReception || m_VerifyReceptionWait)
                        && DateTime.Now - m_LastMulticastReceivedPackage > TimeSpan.FromMinutes(1))
                        AbordReceivingThread(true);
                }
            });
            m_ThreadCheckIfReceiveOK.IsBackground = true;
            m_ThreadCheckIfReceiveOK.Start();
        }

        private void AbordReceivingThread(bool _NotifyServer)
        {
            // The current thread is skipped so that a receiving thread calling this method does
            // not stop itself in the middle of the call.
            foreach (Thread oThread in new[] { m_ThreadReceiveVersion, m_ThreadReceiveRIVersion, m_ThreadReceiveVersionMulticast })
                if (oThread != null && oThread != Thread.CurrentThread)
                    CUtil.StopThread(oThread);
            // All three references are cleared, the skipped current thread included, and the mode
            // returns to Connected.
            m_ThreadReceiveVersion = m_ThreadReceiveRIVersion = m_ThreadReceiveVersionMulticast = null;
            m_Mode = enumModeClient.Connected;
            // When asked, the server receives a RunningOp message with a 0/0 progress saying the
            // reception was aborted.
            if (_NotifyServer)
                EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Reception aborted", 0UL, 0UL));
        }

        private void SentDisconnectToServer()
        {
            EnQueueCommand(new Packet(Protocol.Request.Connection.CloseConnectionToServer));
        }

        private void RestartRemoteInstaller()
        {
            // A new instance is started before this one closes; BeginInvoke posts Close to the
            // form's UI thread without waiting, as this runs on the listening thread.
            Process.Start(Application.ExecutablePath);
            frmStart.Instance.BeginInvoke(new CCShowDelegate.DelegateDo(frmStart.Instance.Close));
        }

        private void RestartMachine()
        {
            // Reboots the machine at once, with a zero-second delay, through the Windows shutdown
            // command.
            Process.Start("shutdown", "-r -t 0");
        }

        /// <summary>
        /// The account the services run under (parameters ServiceLogin and ServicePassword of the database),
        /// used for the remoting calls; _RemotingPerso tells whether such an account is set.
        /// </summary>
        internal static void RetriveUserPassword(DataBase _DataBase, out string _UserName, out string _Password, out bool _RemotingPerso)
        {
            // Both outputs start empty, so a failed connection or read leaves them empty and
            // _RemotingPerso false.
            _UserName = "";
            _Password = "";
            try
            {
                using (SqlConnection oConnection = new SqlConnection("Server=" + _DataBase.Server + ";Database=" + _DataBase.DataBaseName + ";User ID=" + _DataBase.UserName + ";Password=" + _DataBase.Password))
                {
                    oConnection.Open();
                    _UserName = ReadParameter(oConnection, "ServiceLogin");
                    _Password = ReadParameter(oConnection, "ServicePassword");
                }
            }
            catch (Exception exc) { Log.CLog.Log.AddException(56, exc); }
            // Decided from the login alone: an empty password with a non-empty login still counts
            // as an account being set.
            _RemotingPerso = _UserName != "";
        }

        private static string ReadParameter(SqlConnection _Connection, string _Key)
        {
            // Calls the stored procedure with @Key as input and @Value as an output of up to 1024
            // characters; a DBNull result is not a string, so it becomes an empty string.
            SqlCommand oCommand = new SqlCommand("TorbetorSp_GetParameter", _Connection);
            oCommand.CommandType = System.Data.CommandType.StoredProcedure;
            oCommand.Parameters.Add("@Key", SqlDbType.NVarChar, 50).Value = _Key;
            oCommand.Parameters.Add("@Value", SqlDbType.NVarChar, 1024).Direction = ParameterDirection.Output;
            oCommand.ExecuteNonQuery();
            return oCommand.Parameters["@Value"].Value as string ?? "";
        }

        /// <summary>The serial number of this machine, from the serial-number server (079).</summary>
        private void ReadSerialNumber()
        {
            try
            {
                m_TorbetorSerialNumberParameters = new IpdTORBETORSerialNumber.TORBETORSerialNumber().GetAllParametters(out m_SerialNumber);
            }
            catch (Exception exc) { Log.CLog.Log.AddException(m_LogType, exc); }
        }
    }
}

namespace Remote_Installer
{
    /// <summary>A setup of a package (Setups\SetupsToInstall.txt: SETUP#, ARG#, VERSION#, MUSTWAITFOREXIT# lines) or of the installed history.</summary>
    internal class SetupToInstallObject
    {
        public string setupToLaunch = "";
        public string args = "";
        public string version = "0";
        public bool MustWaitForExit;
    }
}
