using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using LorviDor;
using RemoteProtocol;
using static RenlaNix.CUtilities;

namespace Remote_Installer
{
    /// <summary>
    /// The server: it listens on the first free port of RemoteInstallerServerPortStart..End, announces
    /// itself every 5 s (Protocol.Request.Connection.BroadCast to RemoteInstallerClientPort, on
    /// RemoteInstallerMulticastAddress and on the loopback when frmStart.IpToUse is one) and shows one
    /// ucClient per agent that connects.
    /// </summary>
    public partial class frmServer
    {
        private int m_LogType = 55;

        internal readonly List<ucClient> m_alUCClient = new List<ucClient>();
        private readonly List<IPEndPoint> m_EndOfPointToSendMessage = new List<IPEndPoint>();
        private Socket m_BroadCastSock;
        private Socket m_ListenerSock;
        private Thread m_BroadCastThread;
        private Thread m_ListenerThread;
        private int m_ServerPort;
        private readonly System.Timers.Timer m_TimerDisplayTempo = new System.Timers.Timer(500);
        private readonly object TimerDisplayTempoRunningLock = new object();
        private bool TimerDisplayTempoRunning;
        private bool m_RefreshFromMenu;
        private int m_VerticalScrollPosition;

        /// <summary>Name shown for the IP Drive application.</summary>
        public static string IPDriveName = "IP Drive";
        /// <summary>Monitoring information menu: the machines show their debug details.</summary>
        public static bool DebugMode;
        public static readonly Color CUClientBackColor = SystemColors.Control;
        private static readonly Color CWorkGroupForeColor = Color.White;
        private static readonly Brush CWorkGroupBrush = new SolidBrush(Color.SteelBlue);

        private Form m_OpenedForm;
        private bool m_ReadOnly;
        private bool m_ShowSPVersion;
        private bool m_DbConflict;
        private bool m_DbWrongVersion;
        private RoundedRectangle rr;
        /// <summary>Per workgroup (lowercased): an operation runs on it, so no other may start.</summary>
        private readonly Dictionary<string, bool> m_WorkgroupOp = new Dictionary<string, bool>();
        private readonly List<WorkgroupMasters> m_WorkgroupMasters = new List<WorkgroupMasters>();
        private readonly List<Panel> m_lWorkGroupPanels = new List<Panel>();
        private readonly Dictionary<string, bool> m_IsWorkGroupVisible = new Dictionary<string, bool>();
        private readonly Dictionary<Control, Color> m_ControltoDraw = new Dictionary<Control, Color>();
        private readonly List<ucClient> m_ListOfRemoteInstallerToSendVersion = new List<ucClient>();
        private readonly List<string> m_ListOfRemoteInstallerToSendVersionVersion = new List<string>();
        private readonly List<ucClient> m_ListOfRemoteInstallerToUpgrade = new List<ucClient>();
        private DateTime m_LastTimeSomeOneWantsToBeUpgraded = DateTime.Now;
        private Thread m_SendVersionWithMulticastThread;
        private readonly AutoResetEvent m_AutoResetEventSendVersion = new AutoResetEvent(false);
        /// <summary>One package is sent at a time, by multicast or unicast.</summary>
        private readonly Semaphore m_SendingData = new Semaphore(1, 1);
        private readonly ManualResetEvent m_mreWriteMachineList = new ManualResetEvent(false);
        private readonly List<Thread> m_Threads = new List<Thread>();
        private System.Threading.Timer m_TimerSendAVersion;

        /// <summary>Mode of a row of table WSState: the processing machine is the local PC.</summary>
        private enum enumWSType : byte { WST_LocalPC = 0 }

        public frmServer()
        {
            InitializeComponent();
            foreach (ThreadStart oLoop in new ThreadStart[] { doRefreshPB, doRefreshMaster, DoSendVersion, DoWriteMachineListInFile })
            {
                Thread oThread = new Thread(oLoop, 10240);
                oThread.IsBackground = true;
                m_Threads.Add(oThread);
                oThread.Start();
            }
            m_TimerSendAVersion = new System.Threading.Timer(delegate { ShouldWeStartToSendAVersion(); }, null, 1000, 1000);
        }

        public bool ReadOnly { get { return m_ReadOnly; } }
        public bool ShowSPVersion { get { return m_ShowSPVersion; } }
        public Semaphore SendingData { get { return m_SendingData; } }
        public int NbClient { get { lock (m_alUCClient) return m_alUCClient.Count; } }

        public void AddDebugInfo(string _Info)
        {
            if (DebugMode)
                Log.CLog.Log.AddLog(m_LogType, _Info);
        }

        /// <summary>A machine left (or its connection broke): its control is removed and released.</summary>
        public void ClientAskDisconnect(ucClient _Client)
        {
            lock (m_alUCClient)
            {
                if (!m_alUCClient.Remove(_Client))
                    return;
            }
            frmStart.Instance.BeginInvoke(new MethodInvoker(delegate
            {
                _Client.Destroy();
                Redraw(true);
            }));
        }

        /// <summary>A machine changed its name, workgroup or mode: the list is sorted and drawn again.</summary>
        public void SortItems()
        {
            Redraw(false);
        }

        /// <summary>The port the agents connect to, once the listener is open; 0 before.</summary>
        public int ServerPort { get { return m_ServerPort; } }

        /// <summary>Opens the listener and starts announcing this server.</summary>
        public void OpenServer()
        {
            IPAddress ip = IPAddress.Parse(frmStart.IpToUse);
            m_ListenerSock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            for (int port = frmStart.NetConfiguration.RemoteInstallerServerPortStart; m_ServerPort == 0; port++)
            {
                try
                {
                    m_ListenerSock.Bind(new IPEndPoint(ip, port));
                    m_ServerPort = ((IPEndPoint)m_ListenerSock.LocalEndPoint).Port;
                }
                catch (SocketException) when (port < frmStart.NetConfiguration.RemoteInstallerServerPortEnd) { }
            }
            m_ListenerSock.Listen(100);
            Log.CLog.Log.AddLog(m_LogType, "Server port : " + m_ServerPort);

            m_BroadCastSock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            m_BroadCastSock.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, 64);
            m_BroadCastSock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
            m_BroadCastSock.Bind(new IPEndPoint(ip, 0));
            m_EndOfPointToSendMessage.Add(new IPEndPoint(frmStart.NetConfiguration.RemoteInstallerMulticastAddress, frmStart.NetConfiguration.RemoteInstallerClientPort));
            if (frmStart.IpToUseIsTheLoopBack || IPAddress.IsLoopback(ip))
                m_EndOfPointToSendMessage.Add(new IPEndPoint(IPAddress.Loopback, frmStart.NetConfiguration.RemoteInstallerClientPort));
            foreach (IPAddress vpn in frmStart.NetConfiguration.VPNAddresses)
                m_EndOfPointToSendMessage.Add(new IPEndPoint(vpn, frmStart.NetConfiguration.RemoteInstallerClientPort));

            m_ListenerThread = new Thread(doListen, 10240);
            m_ListenerThread.IsBackground = true;
            m_ListenerThread.Start();
            m_BroadCastThread = new Thread(doBroadCast, 10240);
            m_BroadCastThread.IsBackground = true;
            m_BroadCastThread.Start();
        }

        /// <summary>Asks for a redraw of the machine list; the redraws asked within the tempo (0.5 s) are done once.</summary>
        private void Redraw(bool _Force)
        {
            m_TimerDisplayTempo.Elapsed -= TimerDisplayTempo_Tick;
            m_TimerDisplayTempo.Elapsed += TimerDisplayTempo_Tick;
            m_TimerDisplayTempo.Start();
        }

        public void CloseServer()
        {
            m_TimerSendAVersion.Dispose();
            foreach (Thread oThread in m_Threads)
                CUtil.StopThread(oThread);
            if (m_ListenerSock != null)
                m_ListenerSock.Close();
            if (m_BroadCastSock != null)
                m_BroadCastSock.Close();
            if (m_BroadCastThread != null)
                CUtil.StopThread(m_BroadCastThread);
        }

        private void doBroadCast()
        {
            while (true)
            {
                try
                {
                    byte[] bAnnounce = new Packet(Protocol.Request.Connection.BroadCast, frmStart.IpToUse, m_ServerPort).ToBytes();
                    foreach (IPEndPoint oEndPoint in m_EndOfPointToSendMessage)
                        m_BroadCastSock.SendTo(bAnnounce, oEndPoint);
                }
                catch (ObjectDisposedException) { return; }
                catch (ThreadAbortException) { return; }
                catch (Exception exc) { Log.CLog.Log.AddException(m_LogType, exc); }
                Thread.Sleep(5000);
            }
        }

        private void doListen()
        {
            while (true)
            {
                try
                {
                    Socket oClientSocket = m_ListenerSock.Accept();
                    Log.CLog.Log.AddLog(m_LogType, "Received new Client Connexion from : " + oClientSocket.RemoteEndPoint);
                    // an agent may connect before the start window has its handle: its machine card waits for it
                    SpinWait.SpinUntil(() => frmStart.Instance.IsHandleCreated);
                    frmStart.Instance.BeginInvoke(new MethodInvoker(delegate
                    {
                        ucClient oClient = new ucClient(this, oClientSocket);
                        lock (m_alUCClient)
                            m_alUCClient.Add(oClient);
                        Redraw(true);
                    }));
                }
                catch (ObjectDisposedException) { return; }
                catch (ThreadAbortException) { return; }
                catch (Exception exc) { Log.CLog.Log.AddException(m_LogType, exc); }
            }
        }
    }
}

namespace Remote_Installer
{
    /// <summary>Which masters (SynchroDB, IPScheduler, API) a workgroup has, as its machines declare them.</summary>
    public class WorkgroupMasters
    {
        public string Workgroup;
        public bool SynchroMaster;
        public bool SchedulerMaster;
        public bool APIMaster;

        public WorkgroupMasters(string _Workgroup)
        {
            Workgroup = _Workgroup;
        }

        public void Reset()
        {
            SynchroMaster = SchedulerMaster = APIMaster = false;
        }
    }

    /// <summary>What DoSendVersionWithMulticast sends (a package, or the Remote Installer archive) and to whom.</summary>
    public class SendVersionParams
    {
        public string PackagePath;
        public List<ucClient> MachineToUpgrade;
        public SendVersionTypes SendVersionType;
        /// <summary>Marks the packets of this send, so that the agents keep them apart from other sends.</summary>
        public byte[] InstallGuid = Guid.NewGuid().ToByteArray();

        public SendVersionParams(string _PackagePath, List<ucClient> _MachineToUpgrade, SendVersionTypes _SendVersionType)
        {
            PackagePath = _PackagePath;
            MachineToUpgrade = _MachineToUpgrade;
            SendVersionType = _SendVersionType;
        }
    }
}
