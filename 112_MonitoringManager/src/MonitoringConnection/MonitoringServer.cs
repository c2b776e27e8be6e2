/*
 * Runs a small monitoring server that picks one local IPv4 address, listens on it for TCP clients
 * and advertises itself over UDP. The constructor chooses the address, loads folder and database
 * settings through LoadPaths, builds a CNetConfiguration from them, then starts a listener thread
 * and a broadcast thread. The two threads share m_Mode and the configured monitoring port: the
 * listener moves m_Mode to Opened only after a successful bind, and the broadcaster waits for that
 * before sending, so it always advertises the port actually bound. Dispose closes both sockets,
 * stops both threads and disposes every accepted client. A static helper looks up a remote port
 * per software type in the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;

using NetConfiguration;
using RemoteProtocol;
using static RenlaNix.CUtilities;
using CLog = Log.CLog;

namespace MonitoringConnection
{
    public class MonitoringServer
    {
        #region Members

        /// <summary>
        /// Log category passed to every log call made by instance members; the static port lookup
        /// uses its own category instead.
        /// </summary>
        private int m_LogType = 119;

        /// <summary>
        /// UDP socket bound inside doBroadCast and used only through SendTo.
        /// </summary>
        private Socket m_BroadCastSock;
        private Thread m_BroadCastThread;

        /// <summary>
        /// Created by the listener thread itself, so it stays null until doListen runs.
        /// </summary>
        private Socket m_ListenerSock;
        private Thread m_ListenerThread;

        /// <summary>
        /// Written only by doListen and polled by doBroadCast; Opened is set after Bind and Listen
        /// succeed, and the broadcast loop sleeps until then.
        /// </summary>
        private enumModeServer m_Mode;

        /// <summary>
        /// Dotted IPv4 text of the chosen local address; doListen splits it on dots and doBroadCast
        /// compares it with the host's address strings.
        /// </summary>
        private string m_IpToUse = "";

        private CNetConfiguration m_NetConfiguration;

        /// <summary>
        /// Targets for the broadcast packet, rebuilt once at the start of doBroadCast and then
        /// reused on every five-second cycle.
        /// </summary>
        private List<System.Net.IPEndPoint> m_EndOfPointToSendMessage = new List<System.Net.IPEndPoint>();
        /// <summary>
        /// Set by the constructor when the interface carrying m_IpToUse has the fixed physical
        /// address tested there; doBroadCast then also sends to IPAddress.Loopback.
        /// </summary>
        private bool m_IpToUseIsTheLoopBack;

        /// <summary>
        /// Returns the live list, not a copy, so callers see clients added by the listener thread
        /// and the Clear done in Dispose.
        /// </summary>
        public List<MonitoringClient> MonitoringClientList { get { return m_MonitoringClientList; } }
        private List<MonitoringClient> m_MonitoringClientList;

        /// <summary>
        /// Database settings filled by LoadPaths and passed to CNetConfiguration; they must be
        /// loaded before that constructor call.
        /// </summary>
        private string m_DBName = "";
        private string m_PrimaryServer = "";
        private string m_UserName = "";
        private string m_Password = "";
        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// Any exception here is logged and swallowed, so the object is still created but may lack
        /// a configuration or running threads.
        /// </summary>
        public MonitoringServer()
        {
            try
            {
                m_MonitoringClientList = new List<MonitoringClient>();

                IPHostEntry MyHost = Dns.GetHostByName(Dns.GetHostName());
                IPAddress[] Interfaces = MyHost.AddressList;
                if (Interfaces.Length > 0)
                {
                    if (Interfaces.Length > 1)
                    {
                        try
                        {
                            // Attempt to read from dedicated IpDirector config file first
                            XmlDocument conf = new XmlDocument();
                            // A missing or unreadable file throws into the catch below, which
                            // falls back to the first host address.
                            conf.Load(System.Windows.Forms.Application.StartupPath + "\\Remote Installer.exe.config");
                            foreach(XmlNode node in conf.ChildNodes)
                            {
                                if (node.Name == "configuration")
                                {
                                    foreach (XmlNode innerNode in node.ChildNodes)
                                    {
                                        if (innerNode.Name == "appSettings")
                                        {
                                            foreach (XmlElement variableElemt in innerNode.ChildNodes)
                                            {
                                                if (variableElemt.GetAttribute("key") == "IpAdress")
                                                {
                                                    m_IpToUse = variableElemt.GetAttribute("value");
                                                    // This break only leaves the appSettings loop. If
                                                    // the key is absent, m_IpToUse stays empty here
                                                    // and the first address is used instead.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            m_IpToUse = Interfaces[0].ToString();
                        }
                        if (m_IpToUse == "")
                            m_IpToUse = Interfaces[0].ToString();
                    }
                    else
                        m_IpToUse = Interfaces[0].ToString();
                }
                else
                {
                    m_IpToUse = "127.0.0.1";
                    Log.CLog.Log.AddError(m_LogType, "Error to get the interface");
                }

                m_IpToUseIsTheLoopBack = false;
                // Only the first unicast address of each interface is compared with m_IpToUse, so
                // an address that sits second on its interface is never matched.
                NetworkInterface[] nwInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                for (int i = 0; i < nwInterfaces.Length; i++)
                {
                    if (nwInterfaces[i].GetIPProperties().UnicastAddresses.Count > 0 && nwInterfaces[i].GetIPProperties().UnicastAddresses[0].Address.ToString() == m_IpToUse)
                    {
                        byte[] bAddress = nwInterfaces[i].GetPhysicalAddress().GetAddressBytes();
                        // Compares all six bytes against the fixed pattern written inline; any
                        // other length or content leaves the flag false.
                        if (bAddress.Length == 6 && bAddress[0] == 2 && bAddress[1] == 0 && bAddress[2] == 'L' && bAddress[3] == 'O' && bAddress[4] == 'O' && bAddress[5] == 'P')
                        {
                            m_IpToUseIsTheLoopBack = true;
                        }
                    }
                }

                // Must run before the CNetConfiguration constructor, which receives the four
                // database fields that LoadPaths fills.
                LoadPaths();
                m_NetConfiguration = new CNetConfiguration(m_PrimaryServer, m_DBName, m_UserName, m_Password, true);

                m_BroadCastSock = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);
                m_BroadCastSock.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, 64);  // the equivalent to TTL on multicast addrs
                // ReuseAddress lets the local bind in doBroadCast share a port, and Broadcast
                // allows SendTo toward broadcast addresses.
                m_BroadCastSock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                m_BroadCastSock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);

                // Both threads request a 10240-byte maximum stack; the listener starts first, but
                // the broadcaster does not depend on that order because it polls m_Mode.
                m_ListenerThread = new Thread(doListen, 10240);
                m_ListenerThread.Start();

                m_BroadCastThread = new Thread(doBroadCast, 10240);
                m_BroadCastThread.Start();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void Dispose()
        {
            // Dispose closes sockets before stopping threads.
            new IPEndPoint(m_NetConfiguration.RemoteInstallerMulticastAddress, m_NetConfiguration.RemoteInstallerClientPort);

            // Get the avaiable address in the current PC
            IPAddress ip = null;
            IPHostEntry ipsEntry = Dns.GetHostByName(Dns.GetHostName());
            for (int i = 0; i < ipsEntry.AddressList.Length; i++)
            {
                if (ipsEntry.AddressList[i].ToString() == m_IpToUse)
                {
                    ip = ipsEntry.AddressList[i];
                    break;
                }
            }

            try
            {
                // The UDP socket is only ever used with SendTo and is never connected. This branch
                // therefore closes it without depending on Connected.
                if (m_BroadCastThread != null && m_BroadCastSock != null)
                {
                    // If this branch closes the socket, a SendTo in progress on the broadcast
                    // thread fails; the loop logs that and retries after its sleep.
                    if (m_BroadCastSock.Connected)
                        m_BroadCastSock.Shutdown(SocketShutdown.Both);
                    m_BroadCastSock.Close();
                }

                // Closing the listening socket makes the blocked Accept in doListen fail; the
                // accept loop returns once it gets an ObjectDisposedException.
                if (m_ListenerThread != null)
                    m_ListenerSock.Close();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            try
            {
                if (m_BroadCastThread != null)
                    CUtil.StopThread(m_BroadCastThread);

                if (m_ListenerThread != null)
                    CUtil.StopThread(m_ListenerThread);

                // Each client is disposed before the shared list is emptied, so
                // MonitoringClientList is empty after Dispose returns normally.
                foreach (MonitoringClient objMonitoringClient in m_MonitoringClientList)
                {
                    objMonitoringClient.Dispose();
                }
                m_MonitoringClientList.Clear();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region Methods

        #region Threads

        /// <summary>
        /// Builds the target endpoint list once, then sends a BroadCast packet to every target
        /// every five seconds while the server is Opened.
        /// </summary>
        private void doBroadCast()
        {
            try
            {
                // Get the available address in the current PC
                IPHostEntry ipsEntry = Dns.GetHostByName(Dns.GetHostName());
                IPAddress ip = null;
                // If no host address equals m_IpToUse, ip stays null and building the IPEndPoint
                // for Bind throws, which the outer catch logs and the thread ends.
                for (int i = 0; i < ipsEntry.AddressList.Length; i++)
                {
                    if (ipsEntry.AddressList[i].ToString() == m_IpToUse)
                    {
                        ip = ipsEntry.AddressList[i];
                        break;
                    }
                }
                // Port 0 lets the system pick the local source port.
                m_BroadCastSock.Bind(new IPEndPoint(ip, 0));

                m_EndOfPointToSendMessage.Clear();
                if (ip.GetAddressBytes()[0] == 127 && ip.GetAddressBytes()[1] == 0 && ip.GetAddressBytes()[2] == 0 && ip.GetAddressBytes()[3] == 1)
                    m_EndOfPointToSendMessage.Add(new IPEndPoint(new IPAddress(new byte[] { 127, 0, 0, 1 }), m_NetConfiguration.RemoteInstallerClientPort));
                m_EndOfPointToSendMessage.Add(new IPEndPoint(m_NetConfiguration.RemoteInstallerMulticastAddress, m_NetConfiguration.RemoteInstallerClientPort));
                bool bTheIpIsAVPN = false;
                // Checks whether the bound address is one of the configured VPN addresses, which
                // decides between scanning LAN ranges and sending to the VPN peers.
                for (int v = 0; v < m_NetConfiguration.VPNAddresses.Count; v++)
                {
                    if (ip.Equals(m_NetConfiguration.VPNAddresses[v]))
                    {
                        bTheIpIsAVPN = true;
                    }
                }
                if (bTheIpIsAVPN)
                {
                    for (int r = 0; r < m_NetConfiguration.LanRanges.Count; r++)
                    {
                        byte[] bFrom = m_NetConfiguration.LanRanges[r].IPFrom.GetAddressBytes();
                        byte[] bTo = m_NetConfiguration.LanRanges[r].IPTo.GetAddressBytes();
                        for (short j = bFrom[3]; j <= bTo[3]; j++)
                        {
                            m_EndOfPointToSendMessage.Add(new IPEndPoint(new IPAddress(new byte[] { bFrom[0], bFrom[1], bFrom[2], (byte)j }), m_NetConfiguration.RemoteInstallerClientPort));
                        }
                    }
                }
                else
                {
                    // Not on a VPN address, so each VPN address is targeted directly instead of
                    // the LAN ranges.
                    for (int y = 0; y < m_NetConfiguration.VPNAddresses.Count; y++)
                    {
                        m_EndOfPointToSendMessage.Add(new IPEndPoint(m_NetConfiguration.VPNAddresses[y], m_NetConfiguration.RemoteInstallerClientPort));
                    }
                }

                if (m_IpToUseIsTheLoopBack)
                {
                    m_EndOfPointToSendMessage.Add(new IPEndPoint(IPAddress.Loopback, m_NetConfiguration.RemoteInstallerClientPort));
                }
                CLog.Log.AddLog(m_LogType, "/--------- Send connect message to -----------");
                for (int i = 0; i < m_EndOfPointToSendMessage.Count; i++)
                {
                    CLog.Log.AddLog(m_LogType, "|  " + m_EndOfPointToSendMessage[i].Address + " on " + m_EndOfPointToSendMessage[i].Port);
                }
                CLog.Log.AddLog(m_LogType, "/---------------------------------------------");

                while (true)
                {
                    try
                    {
                        //Only broadcast when the server is opened
                        while (m_Mode != enumModeServer.Opened)
                        {
                            Thread.Sleep(500);
                        }

                        CLog.Log.AddLog(m_LogType, "BroadCast info");

                        for (int j = 0; j < m_EndOfPointToSendMessage.Count; j++)
                        {
                            // The packet is rebuilt on each send from ip and the current
                            // MonitoringServerPort, which includes any increment doListen made
                            // while searching for a free port.
                            m_BroadCastSock.SendTo(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Connection.BroadCast, ip.ToString(), m_NetConfiguration.MonitoringServerPort).ToBytes(), m_EndOfPointToSendMessage[j]);
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // On thread abort the socket is closed and the method returns, leaving the
                        // loop.
                        m_BroadCastSock.Close();
                        m_BroadCastSock.Disconnect(true);
                        return;
                    }
                    catch (Exception e)
                    {
                        // Other send errors are logged and the loop continues after the
                        // five-second sleep.
                        Log.CLog.Log.AddException(m_LogType, e);
                    }
                    Thread.Sleep(5000);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Binds the TCP listener to m_IpToUse, moving to the next port whenever the address is
        /// already in use, then accepts clients forever and hands each to AddClient.
        /// </summary>
        private void doListen()
        {
            try
            {
                m_Mode = enumModeServer.Opening;
                m_ListenerSock = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);

                // The text must be exactly dotted IPv4; anything else makes byte.Parse or the
                // index throw into the outer catch, and m_Mode then never becomes Opened, so the
                // broadcaster keeps waiting.
                string[] strIP = m_IpToUse.Split('.');
                byte[] bytesIP = new byte[4];
                bytesIP[0] = byte.Parse(strIP[0]);
                bytesIP[1] = byte.Parse(strIP[1]);
                bytesIP[2] = byte.Parse(strIP[2]);
                bytesIP[3] = byte.Parse(strIP[3]);
                IPEndPoint serverEP = new System.Net.IPEndPoint(new IPAddress(bytesIP), m_NetConfiguration.MonitoringServerPort);
                m_ListenerSock.Blocking = true;
                bool bWaiting = true;
                while (bWaiting)
                {
                    bWaiting = false;
                    try
                    {
                        // 10048 is the Winsock address-in-use code. Example: with port 5000 taken,
                        // the bind is retried on 5001 after 250 ms, then on 5002, until a bind
                        // succeeds. Any other socket error is rethrown to the outer catch.
                        m_ListenerSock.Bind(serverEP);
                    }
                    catch (SocketException e)
                    {
                        if (e.ErrorCode == 10048)
                        {
                            //Address already in use: try the next port
                            bWaiting = true;
                            m_Mode = enumModeServer.OpeningSocket;
                            // The increment is stored in the shared configuration, so the
                            // broadcast packet and any other reader of MonitoringServerPort see
                            // the port actually bound.
                            m_NetConfiguration.MonitoringServerPort += 1;
                            strIP = m_IpToUse.Split('.');
                            bytesIP = new byte[4];
                            bytesIP[0] = byte.Parse(strIP[0]);
                            bytesIP[1] = byte.Parse(strIP[1]);
                            bytesIP[2] = byte.Parse(strIP[2]);
                            bytesIP[3] = byte.Parse(strIP[3]);
                            serverEP = new System.Net.IPEndPoint(new IPAddress(bytesIP), m_NetConfiguration.MonitoringServerPort);
                            Thread.Sleep(250);
                        }
                        else
                            throw e;
                    }
                }

                Log.CLog.Log.AddLog(m_LogType, "Server port : " + m_NetConfiguration.MonitoringServerPort);
                // Allows up to 100 pending connections before Accept takes them.
                m_ListenerSock.Listen(100);

                // This is the signal the broadcast thread waits on.
                m_Mode = enumModeServer.Opened;
                while (true)//Loop for the connection
                {
                    try
                    {
                        Socket client = m_ListenerSock.Accept();
                        Log.CLog.Log.AddLog(m_LogType, "Received new Client Connexion from : " + client.RemoteEndPoint.ToString());
                        // Each accepted socket is handed to AddClient, which keeps it in the
                        // shared client list.
                        AddClient(client);
                    }
                    catch (ThreadAbortException)
                    {
                        m_ListenerSock.Shutdown(SocketShutdown.Both);
                        m_ListenerSock.Close();
                        return;
                    }
                    catch (ObjectDisposedException)
                    {
                        // Raised once Dispose has closed the listening socket, which ends the
                        // thread quietly.
                        return;
                    }
                    catch (SocketException e)
                    {
                        // 10035 is the Winsock would-block code; it is not logged, and the loop
                        // pauses one second before accepting again. Every other socket error is
                        // logged and accepting continues.
                        if (e.ErrorCode != 10035)
                            Log.CLog.Log.AddException(m_LogType, e);
                        else
                            Thread.Sleep(1000);
                    }
                    catch (Exception e)
                    {
                        Log.CLog.Log.AddException(m_LogType, e);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Reached when an abort arrives outside the accept loop, for example during the
                // bind retries.
                if (m_ListenerSock.Connected)
                {
                    m_ListenerSock.Shutdown(SocketShutdown.Both);
                    m_ListenerSock.Close();
                    m_ListenerSock.Disconnect(true);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        /// <summary>
        /// Reads the file named by the Path.ini app setting as line-based sections: [BaseDir] and
        /// [SQLDir] are followed by one path line, and [Directories] and [Database] hold key=value
        /// lines up to their end markers. Folders go into Paths; database settings end up in the
        /// four fields.
        /// </summary>
        private void LoadPaths()
        {
            FileStream objStream = null;
            StreamReader objReader = null;

            FileInfo configFile = null;
            DirectoryInfo CurrentVersionDir = null;

            try
            {
                // A null or missing path fails File.Exists and only logs an error, leaving the
                // database fields empty.
                string strConfig = ConfigurationSettings.AppSettings["Path.ini"];
                string strLigne;
                // The fields are reset here and are not assigned while the INI is parsed; only the
                // sRead locals receive its [Database] values.
                m_DBName = "";
                m_PrimaryServer = "";
                m_UserName = "";
                m_Password = "";

                String sReadServer = "";
                String sReadName = "";
                String sReadUser = "";
                String sReadPass = "";
                if (System.IO.File.Exists(strConfig))
                {
                    try
                    {
                        objStream = new FileStream(strConfig, FileMode.Open, FileAccess.Read);
                        objReader = new StreamReader(objStream);

                        while ((strLigne = objReader.ReadLine()) != null)
                        {
                            if (strLigne == "[BaseDir]")
                            {
                                // The path is the single next line after the marker. Setting
                                // BaseDir also resets PluginsDir, which a later pug entry can
                                // override.
                                strLigne = objReader.ReadLine();
                                Paths.BaseDir = new DirectoryInfo(strLigne);
                                Paths.PluginsDir = Paths.GetDirectory(Paths.BaseDir, "Plugins");
                            }
                            else if (strLigne == "[SQLDir]")
                            {
                                strLigne = objReader.ReadLine();
                                Paths.SQLDir = new DirectoryInfo(strLigne);
                            }
                            else if (strLigne == "[Directories]")
                            {
                                // When the file ends before the end marker, ReadLine returns null,
                                // Trim throws, and the empty catch keeps whatever was read so far.
                                while (strLigne != "[EndDirectories]")
                                {
                                    strLigne = objReader.ReadLine().Trim();
                                    if (strLigne == "[EndDirectories]")
                                        break;

                                    // Lines with no '=' or more than one are skipped, so a value
                                    // containing '=' is ignored.
                                    string[] tabLig = strLigne.Split('=');
                                    if (tabLig.Length == 2)
                                    {
                                        // Needs Paths.BaseDir set already, so [BaseDir] must come
                                        // before [Directories]; each listed folder is created
                                        // under BaseDir if missing, even when its key is
                                        // unrecognised.
                                        if (!Directory.Exists(Path.Combine(Paths.BaseDir.FullName, tabLig[1])))
                                        {
                                            Directory.CreateDirectory(Path.Combine(Paths.BaseDir.FullName, tabLig[1]));
                                        }

                                        if (tabLig[0].Trim() == "ipd")
                                            Paths.IPDirectorDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                        else if (tabLig[0].Trim() == "ips")
                                            Paths.IPSchedulerDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                        else if (tabLig[0].Trim() == "ipsa")
                                            Paths.IPSchedulerAgentDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                        else if (tabLig[0].Trim() == "dbs")
                                            Paths.DBDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                        else if (tabLig[0].Trim() == "rou")
                                            Paths.RoutageDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                        else if (tabLig[0].Trim() == "roua")
                                            Paths.RoutageAgentDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                        else if (tabLig[0].Trim() == "shu")
                                            Paths.ShuttleDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                        else if (tabLig[0].Trim() == "scr")
                                            Paths.ScriptDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                        else if (tabLig[0].Trim() == "syn")
                                            Paths.SynchroDBDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
												else if (tabLig[0].Trim() == "syna")
                                            Paths.SynchroDBAgentDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                        else if (tabLig[0].Trim() == "pug")
                                            Paths.PluginsDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                        else if (tabLig[0].Trim() == "vtr")
                                            Paths.VtrEngineDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                        else if (tabLig[0].Trim() == "vtra")
                                            Paths.VtrEngineAgentDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                        else if (tabLig[0].Trim() == "cdm")
                                            Paths.Cdm2EncoderDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                        else if (tabLig[0].Trim() == "ipdSM")
                                            Paths.IPDirectorServiceManagerDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                        else if (tabLig[0].Trim() == "setups")
                                            Paths.SetupsDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                        else if (tabLig[0].Trim() == "IPDrive")
                                            Paths.IPDriveDir = Paths.GetDirectory(Paths.BaseDir, tabLig[1]);
                                    }
                                }
                            }
                            else if (strLigne == "[Database]")
                            {
                                // Same end-of-file behaviour as the directories block; keys other
                                // than the four matched below are ignored.
                                while (strLigne != "[EndDatabase]")
                                {
                                    strLigne = objReader.ReadLine().Trim();
                                    if (strLigne == "[EndDatabase]")
                                        break;

                                    string[] tabLig = strLigne.Split('=');
                                    if (tabLig.Length == 2)
                                    {
                                        switch (tabLig[0].Trim())
                                        {
                                            case "server":
                                                sReadServer = tabLig[1].Trim();
                                                break;
                                            case "DatabaseName":
                                                sReadName = tabLig[1].Trim();
                                                break;
                                            case "user":
                                                sReadUser = tabLig[1].Trim();
                                                break;
                                            case "pass":
                                                sReadPass = tabLig[1].Trim();
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    finally
                    {
                        if (objReader != null)
                            objReader.Close();

                        if (objStream != null)
                            objStream.Close();
                    }

                    // The fields were reset above and the INI parse fills only the locals, so both
                    // are empty here and this branch runs whenever the file exists.
                    configFile = null;
                    if (m_DBName == "" || m_PrimaryServer == "")//The config section was not read from the Config.ini
                    {
                        CurrentVersionDir = null;
                        // Prefers the main application's config file under its CurrentVersion
                        // folder, and only then the synchronisation service's.
                        CurrentVersionDir = Paths.GetDirectory(Paths.IPDirectorDir, "CurrentVersion");
                        if (CurrentVersionDir != null)
                        {
                            configFile = Paths.GetFile(CurrentVersionDir, "IpDirector.exe.config");
                        }

                        if (configFile == null)//Attempt reading from the SynchroDB service configuration file instead of the master's configuration file
                        {
                            CurrentVersionDir = null;
                            CurrentVersionDir = Paths.GetDirectory(Paths.SynchroDBDir, "CurrentVersion");
                            if (CurrentVersionDir != null)
                            {
                                configFile = Paths.GetFile(CurrentVersionDir, "SynchroDBService.exe.config");
                            }
                        }

                        // When either XML file is found, its values replace the INI values
                        // completely, even if some keys are absent from it.
                        if (configFile != null)
                        {
                            XmlDocument _XMLDocument;
                            _XMLDocument = new XmlDocument();
                            _XMLDocument.Load(configFile.FullName);

                            XmlNodeList XMLElementList = _XMLDocument.GetElementsByTagName("Database");
                            // Values are read only when the file has exactly one Database element;
                            // with zero or several, the fields stay empty.
                            if (XMLElementList.Count == 1)
                            {
                                XmlElement XMLElement;
                                String key;
                                for (int i = 0; i < XMLElementList[0].ChildNodes.Count; i++)
                                {
                                    if (XMLElementList[0].ChildNodes[i] is XmlElement)
                                    {
                                        XMLElement = (XmlElement)XMLElementList[0].ChildNodes[i];
                                        // Child elements are matched by their key attribute and
                                        // non-element nodes are skipped; unknown keys leave the
                                        // fields unchanged.
                                        key = XMLElement.GetAttribute("key").Trim();
                                        switch (key)
                                        {
                                            case "DatabaseName": m_DBName = XMLElement.GetAttribute("value").Trim(); break;
                                            case "PrimaryServer": m_PrimaryServer = XMLElement.GetAttribute("value").Trim(); break;
                                            case "UserName": m_UserName = XMLElement.GetAttribute("value").Trim(); break;
                                            case "Password": m_Password = XMLElement.GetAttribute("value").Trim(); break;
                                        }
                                    }
                                }
                            }
                        }
                        else//Replace with Config.ini
                        {
                            // Used only when neither XML file could be located.
                            m_DBName = sReadName;
                            m_PrimaryServer = sReadServer;
                            m_UserName = sReadUser;
                            m_Password = sReadPass;
                        }
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "Config file not found or invalid");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (objReader != null)
                        objReader.Close();

                    // A single combined check; one error is logged if any of these ten folders
                    // stayed unset, without naming which.
                    if (Paths.BaseDir == null || Paths.SQLDir == null || Paths.IPDirectorDir == null || Paths.RoutageDir == null || Paths.SynchroDBDir == null ||
                        Paths.DBDir == null || Paths.ScriptDir == null || Paths.ShuttleDir == null || Paths.IPSchedulerDir == null || Paths.SetupsDir == null)
                    {
                        Log.CLog.Log.AddError(m_LogType, "Could not initialize all paths");
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not initialize all paths");
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Wraps the accepted socket in a MonitoringClient that receives this server. If that
        /// constructor throws, the error is logged and nothing is added to the list.
        /// </summary>
        private void AddClient(Socket _ClientSocket)
        {
            try
            {
                MonitoringClient objClient = new MonitoringClient(this, _ClientSocket);
                m_MonitoringClientList.Add(objClient);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns the remote port for a software type: a built-in default, replaced by the
        /// database parameter when one is found. Types not listed return -1 without touching the
        /// database.
        /// </summary>
        public static int GetMonitoringPort(IPDirectorInfos.SoftwareType _AppName, DataBase _DataBase)
        {
            int iPort = -1;
            string sKey = "";
            SqlConnection oConnection = null;
            SqlCommand oCommand = null;
            string strBufTmp;
            try
            {
                switch (_AppName)
                {
                    case IPDirectorInfos.SoftwareType.IPDirector:
                        // Default used when the database call fails or returns NULL.
                        iPort = 31013;
                        sKey = "Net_IPDirectorRemotePort";
                        break;
                    case IPDirectorInfos.SoftwareType.SynchroDB:
                        iPort = 31007;
                        sKey = "Net_SynchroDBRemotePort";
                        break;
                    case IPDirectorInfos.SoftwareType.Routage:
                        iPort = 31010;
                        sKey = "Net_RoutageRemotePort";
                        break;
                    case IPDirectorInfos.SoftwareType.VtrEngine:
                        iPort = 31009;
                        sKey = "Net_VtrEngineRemotePort";
                        break;
                    case IPDirectorInfos.SoftwareType.IPScheduler:
                        iPort = 31008;
                        sKey = "Net_IpSchedulerRemotePort";
                        break;
                    case IPDirectorInfos.SoftwareType.DriveDetector:
                        iPort = 31014;
                        sKey = "Net_DriveDetectorPort";
                        break;
                    default:
                        return iPort;
                }

                SqlConnectionStringBuilder oBuilder = new SqlConnectionStringBuilder();
                // Null settings become empty strings so the builder accepts them; the connection
                // may then fail to open, which is caught and keeps the default.
                oBuilder.DataSource = _DataBase.Server ?? "";
                oBuilder.InitialCatalog = _DataBase.DataBaseName ?? "";
                oBuilder.UserID = _DataBase.UserName ?? "";
                oBuilder.Password = _DataBase.Password ?? "";
                oConnection = new SqlConnection(oBuilder.ConnectionString);

                oConnection.Open();
                if (oConnection != null && oConnection.State == ConnectionState.Open)
                {
                    oCommand = oConnection.CreateCommand();
                    oCommand.CommandText = "TorbetorSp_GetParameter";
                    oCommand.CommandType = CommandType.StoredProcedure;

                    // The parameter key goes in and its value comes back in @Value as text of up
                    // to 50 characters; @RetVal is declared but not read.
                    oCommand.Parameters.Add("@Key", SqlDbType.VarChar, 50);
                    oCommand.Parameters["@Key"].Direction = ParameterDirection.Input;
                    oCommand.Parameters["@Key"].Value = sKey;

                    oCommand.Parameters.Add("@Value", SqlDbType.VarChar, 50);
                    oCommand.Parameters["@Value"].Direction = ParameterDirection.Output;

                    oCommand.Parameters.Add("@RetVal", SqlDbType.Int);
                    oCommand.Parameters["@RetVal"].Direction = ParameterDirection.ReturnValue;

                    oCommand.ExecuteNonQuery();

                    // A NULL value keeps the default port. Text that is not an integer gives -1.
                    // Example for IPScheduler: "32008" returns 32008, "abc" returns -1, and an
                    // unreachable server returns 31008.
                    if (oCommand.Parameters["@Value"].Value.GetType() != typeof(System.DBNull))
                    {
                        strBufTmp = (string)oCommand.Parameters["@Value"].Value;
                        if (!int.TryParse(strBufTmp, out iPort))
                        {
                            iPort = -1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged under category 56 and the method returns whatever iPort holds,
                // which is usually the default.
                Log.CLog.Log.AddException(56, ex);
            }
            finally
            {
                try
                {
                    // Command and connection are released here on every path, including when Open
                    // threw.
                    if (oCommand != null)
                    {
                        oCommand.Dispose();
                        oCommand = null;
                    }

                    if (oConnection != null)
                    {
                        oConnection.Close();
                        oConnection.Dispose();
                        oConnection = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(56, ex);
                }
            }
            return iPort;
        }
        #endregion
    }
}
