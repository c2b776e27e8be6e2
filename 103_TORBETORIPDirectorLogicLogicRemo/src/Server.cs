/*
 * Runs the server side of the remote installer protocol: it announces itself over UDP and accepts
 * TCP connections from installer clients. Open creates the UDP socket and starts two threads,
 * doBroadCast and doListen. doListen binds a TCP socket on m_IpToUse and moves to a higher port
 * while the current one is in use, then accepts clients and raises eRemoteClientConnected for each
 * one. doBroadCast builds a list of target endpoints, waits until Mode reaches
 * WaitForAppelOfClient, and then sends a packet carrying the server address and TCP port on every
 * round. Mode and the shared configuration's server port are the state that links the two threads;
 * Close raises eClosing, then stops both threads and closes both sockets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using LogicProtocol = RemoteProtocol.Protocol;

namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
	/// <summary>
	/// Description résumée de Server.
	/// </summary>
	internal class Server : ILogicServer, IDisposable
	{
		#region Attribut

		/// <summary>
		/// State shared by the two threads. doListen moves it through WaitForACreationOfTheSocket,
		/// WaitBeforeTryAgainWithAnotherPort and WaitForAppelOfClient, and doBroadCast polls it to
		/// know when to start sending.
		/// </summary>
		ModeServer								m_Mode;

        /// <summary>
        /// Created in Open and bound in doBroadCast. Used for SendTo by both doBroadCast and
        /// RestartAllRemoteInstallerOnNetwork. If Open has not run, it is null, and the resulting
        /// exception is caught and logged.
        /// </summary>
        Socket                                  m_BroadCastSock;
		IPThread								m_BroadCastThread;

        /// <summary>
        /// Created by the listener thread, not by Open, so it stays null until doListen has
        /// started.
        /// </summary>
        Socket                                  m_ListenerSock;
        IPThread								m_ListenerThread;


		/// <summary>
		/// Dotted IPv4 text that doListen splits into four bytes. Fewer than four parts, or a part
		/// above 255, throws and ends the listener thread through its outer catch.
		/// </summary>
		string									m_IpToUse;
		ILogicNetConfigurationData              m_NetConfiguration;
		/// <summary>
		/// When true, doBroadCast adds IPAddress.Loopback as one more announcement target.
		/// </summary>
		bool									m_IpToUseIsTheLoopBack;


		#endregion Attribut

		#region Proprietes
		public ModeServer Mode
		{
			get   
			{
				return m_Mode;
			}
			protected set
			{
				// Raises eModeChanged only on a real change, so setting the same mode again
				// notifies no one.
				if (m_Mode != value)
				{
					m_Mode = value;
					m_ModeChanged.RaiseEvent(this, m_Mode );
				}
			}
		}
		#endregion Proprietes

		#region Event

		IPEvent<ILogicServer, string>						m_AddDebugInfo			= new IPEvent<ILogicServer, string>(false);
		IPEvent<ILogicServer, ILogicRemoteClient>			m_RemoteClientConnected = new IPEvent<ILogicServer, ILogicRemoteClient>(false);
        IPEvent<ILogicServer, bool>							m_Closing				= new IPEvent<ILogicServer, bool>(false);
	
		IPEvent<ILogicServer, ModeServer>					m_ModeChanged			= new IPEvent<ILogicServer, ModeServer>(false);
        /// <summary>
        /// Raised after each announcement round, so subscribers hear it about every five seconds
        /// while the server waits for clients.
        /// </summary>
        IPEvent<ILogicServer, bool>                         m_ShouldWeStartToSendAVersion = new IPEvent<ILogicServer, bool>(false);

		
		/// <summary>
		/// Evenement signalant un message de debug
		/// </summary>
		public event IPEvent<ILogicServer, string>.IPEventEventHandler		eAddDebugInfo
		{
			add
			{
				m_AddDebugInfo.eEvent += value;
			}
			remove
			{
				m_AddDebugInfo.eEvent -= value;
			}
		}
		/// <summary>
		/// Evenement signalant qqu'un c'est connecter
		/// </summary>
		public event IPEvent<ILogicServer, ILogicRemoteClient>.IPEventEventHandler eRemoteClientConnected
		{
			add
			{
				m_RemoteClientConnected.eEvent += value;
			}
			remove
			{
				m_RemoteClientConnected.eEvent -= value;
			}
		}
        /// <summary>
        /// Evenement signalant la fermeture du serveur
        /// </summary>
        public event IPEvent<ILogicServer, bool>.IPEventEventHandler eClosing
		{
			add
			{
				m_Closing.eEvent += value;
			}
			remove
			{
				m_Closing.eEvent -= value;
			}
		}
        public event IPEvent<ILogicServer, ModeServer>.IPEventEventHandler eModeChanged
		{
			add
			{
				m_ModeChanged.eEvent += value;
			}
			remove
			{
				m_ModeChanged.eEvent -= value;
			}
        }
        public event IPEvent<ILogicServer, bool>.IPEventEventHandler eShouldWeStartToSendAVersion
        {
            add
            {
                m_ShouldWeStartToSendAVersion.eEvent += value;
            }
            remove
            {
                m_ShouldWeStartToSendAVersion.eEvent -= value;
            }
        }
		#endregion Event

		protected string							m_LogType = "REMOTE_INSTALLER_SERVER";

        /// <summary>
        /// Announcement targets that doBroadCast rebuilds before its loop.
        /// RestartAllRemoteInstallerOnNetwork also walks this list. If that happens before the list
        /// is built, only the limited broadcast address receives the restart.
        /// </summary>
        private List<IPEndPoint>                    m_EndOfPointToSendMessage = new List<IPEndPoint>();

		#region Constructeurs - Destructeur - Initialisation


		/// <summary>
		/// Constructeur de Server.
		/// </summary>
        public Server(ILogicNetConfigurationData _netConfiguration, string _ipToUse, bool _ipToUseIsTheLoopBack)
		{
			try 
			{
				// No socket exists yet; the server begins in Stop until Open starts the threads.
				m_Mode = ModeServer.Stop;
                m_NetConfiguration = _netConfiguration;

				m_IpToUse = _ipToUse;
				m_IpToUseIsTheLoopBack = _ipToUseIsTheLoopBack;
			} 
			catch (Exception _e)	
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
			}
		}
		/// <summary>
		/// Open should be called once before any sending, because it creates the UDP socket that
		/// both the threads and RestartAllRemoteInstallerOnNetwork use.
		/// </summary>
		public void Open()
		{	
			try 
			{
				m_BroadCastSock = new Socket(AddressFamily.InterNetwork , SocketType.Dgram, ProtocolType.Udp);
                // A TTL of 64 lets the multicast announcements cross up to 64 routers.
                m_BroadCastSock.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, 64);
                m_BroadCastSock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                // Without this option, SendTo to IPAddress.Broadcast in
                // RestartAllRemoteInstallerOnNetwork fails with a SocketException.
                m_BroadCastSock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);

                m_BroadCastThread = new IPThread(new System.Threading.ThreadStart(this.doBroadCast));
				m_BroadCastThread.Start();

                // The start order of the two threads does not matter, because doBroadCast only
                // sends once doListen has set WaitForAppelOfClient.
                m_ListenerThread = new IPThread(new System.Threading.ThreadStart(this.doListen));
                m_ListenerThread.Start();

				

			} 
			catch (Exception _e)	
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
			}

		}
		/// <summary>
		/// Fermeture du socket
		/// </summary>
		public void Close()
		{
            try
            {
                // Raised before anything is torn down, so subscribers still see both threads and
                // sockets alive.
                m_Closing.RaiseEvent(this, true);
                try
                {
                    if (m_BroadCastThread != null)
                    {
                        m_BroadCastThread.Stop();
                        m_BroadCastThread.Dispose();
                        m_BroadCastThread = null;
                    }

                    if (m_ListenerThread != null)
                    {
                        m_ListenerThread.Stop();
                        m_ListenerThread.Dispose();
                        m_ListenerThread = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                // A UDP socket that was only used with SendTo is not connected, so this block is
                // skipped in that case and the next block closes it.
                if (m_BroadCastSock != null && m_BroadCastSock.Connected)
                {
                    m_BroadCastSock.Shutdown(SocketShutdown.Both);
                    m_BroadCastSock.Close();
                    m_BroadCastSock.Disconnect(true);
                    m_BroadCastSock.Dispose();
                    m_BroadCastSock = null;
                }
                if (m_BroadCastSock != null)
                {
                    m_BroadCastSock.Close();
                    m_BroadCastSock = null;
                }

                // Closing the listener here is what lets doListen leave a blocked Accept; an
                // ObjectDisposedException there ends that thread quietly.
                if (m_ListenerSock != null)
                {
                    m_ListenerSock.Close();
                    m_ListenerSock.Dispose();
                    m_ListenerSock = null;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
		}

        public void RestartAllRemoteInstallerOnNetwork()
        {
            try
            {
                IPEndPoint broadCastIPEndPoint = new IPEndPoint(IPAddress.Broadcast, m_NetConfiguration.RemoteInstallerClientPort);

                //on trouve l'adresse IP de la machine
                IPHostEntry iphostInfo = Dns.GetHostByName(Dns.GetHostName());
                for (int _i = 0; _i < iphostInfo.AddressList.Length; _i++)
                {
                    if (iphostInfo.AddressList[_i].ToString() == m_IpToUse)
                    {
                        IPAddress serverIPAddress = iphostInfo.AddressList[_i];
                        break;
                    }
                }

                m_AddDebugInfo.RaiseEvent(this, "Send Restart Remote Installer");
                // One datagram goes to the broadcast address, then one to each listed target. For
                // example, a multicast target plus two VPN addresses gives four Restart datagrams
                // in total.
                m_BroadCastSock.SendTo(LogicFactory.Instance.CreateILogicPacket("Server", LogicProtocol.Request.Connection.Restart, null, null, null, null).ToBytes(), broadCastIPEndPoint);

                for (int _i = 0; _i < m_EndOfPointToSendMessage.Count; _i++)
                {
                    m_BroadCastSock.SendTo(LogicFactory.Instance.CreateILogicPacket("Server", LogicProtocol.Request.Connection.Restart, null, null, null, null).ToBytes(), m_EndOfPointToSendMessage[_i]);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
		#endregion Constructeurs - Destructeur - Initialisation

		#region Methodes Privées

		/// <summary>
		/// Thread asynchron de Connection
		/// </summary>
        private void doBroadCast()
        {
            try
            {
                //on trouve l'adresse IP de la machine
                IPHostEntry iphostInfo = Dns.GetHostByName(Dns.GetHostName());
                IPAddress serverIPAddress = null;
                // Matches by comparing the text of each resolved host address with m_IpToUse.
                for (int _i = 0; _i < iphostInfo.AddressList.Length; _i++)
                {
                    if (iphostInfo.AddressList[_i].ToString() == m_IpToUse)
                    {
                        serverIPAddress = iphostInfo.AddressList[_i];
                        break;
                    }
                }
                // A loopback address is usually absent from the resolved host addresses, so it is
                // parsed directly and accepted only if it is loopback.
                if (serverIPAddress == null)
                {
                    IPAddress parsedAddress;
                    if (IPAddress.TryParse(m_IpToUse, out parsedAddress) && IPAddress.IsLoopback(parsedAddress))
                    {
                        serverIPAddress = parsedAddress;
                    }
                }
                // Port 0 lets the system pick the local port, and binding to the chosen address
                // makes the datagrams leave from that interface. If no host address matches
                // m_IpToUse and it is not a loopback address, serverIPAddress is null here and
                // the outer catch ends the thread.
                m_BroadCastSock.Bind(new IPEndPoint(serverIPAddress, 0));
                // Cleared so that a new run of this thread does not append to an old list.
                m_EndOfPointToSendMessage.Clear();

                if (serverIPAddress.GetAddressBytes()[0] == 127 && serverIPAddress.GetAddressBytes()[1] == 0 && serverIPAddress.GetAddressBytes()[2] == 0 && serverIPAddress.GetAddressBytes()[3] == 1)
                {
                    byte[] ip = new byte[4];
                    ip[0] = 127;
                    ip[1] = 0;
                    ip[2] = 0;
                    ip[3] = 1;
                    m_EndOfPointToSendMessage.Add(new IPEndPoint(new IPAddress(ip), m_NetConfiguration.RemoteInstallerClientPort));
                }
                // The multicast group on the client port is always a target.
                m_EndOfPointToSendMessage.Add(new IPEndPoint(m_NetConfiguration.RemoteInstallerMulticastAddress, m_NetConfiguration.RemoteInstallerClientPort));

                // The server counts as being on the VPN when its bound address equals any
                // configured VPN address.
                bool isOnVPN = false;
                for (int _i = 0; _i < m_NetConfiguration.VPNAddresses.Count; _i++)
                {
                    if (serverIPAddress.Equals(m_NetConfiguration.VPNAddresses[_i]))
                    {
                        isOnVPN = true;
                    }
                }
                if (isOnVPN)
                {
                    for (int _i = 0; _i < m_NetConfiguration.LanRanges.Count; _i++)
                    {
                        byte[] byteFrom = m_NetConfiguration.LanRanges[_i].From.GetAddressBytes();
                        byte[] byteTo = m_NetConfiguration.LanRanges[_i].To.GetAddressBytes();

                        for (short _j = byteFrom[3]; _j <= byteTo[3]; _j++)
                        {
                            byte[] ip = new byte[4];
                            ip[0] = byteFrom[0];
                            ip[1] = byteFrom[1];
                            ip[2] = byteFrom[2];
                            ip[3] = (byte)_j;
                            m_EndOfPointToSendMessage.Add(new IPEndPoint(new IPAddress(ip), m_NetConfiguration.RemoteInstallerClientPort));
                        }
                    }
                }
                else
                {
                    // Off the VPN, each VPN address is sent to directly instead.
                    for (int _i = 0; _i < m_NetConfiguration.VPNAddresses.Count; _i++)
                    {
                        m_EndOfPointToSendMessage.Add(new IPEndPoint(m_NetConfiguration.VPNAddresses[_i], m_NetConfiguration.RemoteInstallerClientPort));
                    }
                }
                if (m_IpToUseIsTheLoopBack)
                {
                    m_EndOfPointToSendMessage.Add(new IPEndPoint(IPAddress.Loopback, m_NetConfiguration.RemoteInstallerClientPort));
                }

                // The target list is written to the log once per thread start, framed by the two
                // separator lines.
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "/--------- Send connect message to -----------");
                for (int _i = 0; _i < m_EndOfPointToSendMessage.Count; _i++)
                {
                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, "|  " + m_EndOfPointToSendMessage[_i].Address + " on " + m_EndOfPointToSendMessage[_i].Port);
                }
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "/---------------------------------------------");
                while (true)
                {
                    try
                    {
                        // Polls every 500 ms, so no announcement goes out before the TCP socket is
                        // listening.
                        while(Mode != ModeServer.WaitForAppelOfClient)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        m_AddDebugInfo.RaiseEvent(this, "BroadCast info");
                        for (int _i = 0; _i < m_EndOfPointToSendMessage.Count; _i++)
                        {
                            // Each packet carries the bound address and the current
                            // RemoteInstallerServerPort. That port is read on every round, so it
                            // reflects any increase doListen made after a port clash.
                            m_BroadCastSock.SendTo(LogicFactory.Instance.CreateILogicPacket("LogicServer", LogicProtocol.Request.Connection.BroadCast, serverIPAddress.ToString(), m_NetConfiguration.RemoteInstallerServerPort, null, null).ToBytes(), m_EndOfPointToSendMessage[_i]);
                        }
                        m_ShouldWeStartToSendAVersion.RaiseEvent(this, true);
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        m_BroadCastSock.Close();
                        m_BroadCastSock.Disconnect(true);
                        return;
                    }
                    catch (Exception _e)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    }
                    // A five-second pause between rounds, applied after a failed round as well.
                    System.Threading.Thread.Sleep(5000);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
		private void doListen()
		{
			try 
			{
				// Signals that setup has begun; doBroadCast stays idle in every mode except
				// WaitForAppelOfClient.
				Mode = ModeServer.WaitForACreationOfTheSocket;

                m_ListenerSock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                byte[] ip = new byte[4];
                string[] ips = m_IpToUse.Split('.');
                ip[0] = byte.Parse(ips[0]);
                ip[1] = byte.Parse(ips[1]);
                ip[2] = byte.Parse(ips[2]);
                ip[3] = byte.Parse(ips[3]);

                IPEndPoint serverIPEndPoint = new IPEndPoint(new IPAddress(ip), m_NetConfiguration.RemoteInstallerServerPort);
                m_ListenerSock.Blocking = true;				
                bool tryAgainWithAnotherPort = true;
                // On WSAEADDRINUSE (10048), the port in the shared configuration goes up by one,
                // and binding is retried after 250 ms. For example, if 5000 is taken, 5001 is
                // tried next. There is no upper limit short of 65535, beyond which building the
                // endpoint throws and the outer catch ends the thread.
                while (tryAgainWithAnotherPort)
                {
                    tryAgainWithAnotherPort = false;
                    try
                    {
                        m_ListenerSock.Bind(serverIPEndPoint);
                    }
                    catch (SocketException _e)
                    {
                        if (_e.ErrorCode == 10048)
                        {
                            tryAgainWithAnotherPort = true;
                            Mode = ModeServer.WaitBeforeTryAgainWithAnotherPort;
                            m_NetConfiguration.RemoteInstallerServerPort++;
                            ips = m_IpToUse.Split('.');
                            ip[0] = byte.Parse(ips[0]);
                            ip[1] = byte.Parse(ips[1]);
                            ip[2] = byte.Parse(ips[2]);
                            ip[3] = byte.Parse(ips[3]);
                            serverIPEndPoint = new IPEndPoint(new IPAddress(ip), m_NetConfiguration.RemoteInstallerServerPort);
                            System.Threading.Thread.Sleep(250);
                        }
                        else
                        {
                            // Any other bind error leaves the retry loop and is logged by the
                            // outer catch, which ends the listener thread.
                            throw _e;
                        }
                    }
                }
                m_AddDebugInfo.RaiseEvent(this, "Server port : " + m_NetConfiguration.RemoteInstallerServerPort);
                // Up to 100 connections can wait for Accept.
                m_ListenerSock.Listen(100);

				// This mode change releases doBroadCast's waiting loop.
				Mode = ModeServer.WaitForAppelOfClient;

				while(true)
				{
					try
					{
						// Blocks until a client connects. The accepted socket is wrapped by the
						// factory and handed to subscribers through the event; this loop keeps no
						// reference to it.
						Socket client = m_ListenerSock.Accept();
						m_AddDebugInfo.RaiseEvent(this, "Received new Client Connexion from : " + client.RemoteEndPoint.ToString());
						m_RemoteClientConnected.RaiseEvent(this, LogicFactory.Instance.CreateILogicRemoteClient("LogicServer", client));
					}
                    catch (System.Threading.ThreadAbortException)
                    {
                        if (m_ListenerSock != null)
                        {
                            m_ListenerSock.Shutdown(SocketShutdown.Both);
                            m_ListenerSock.Close();
                        }
                        return;
                    }
                    catch (ObjectDisposedException)
                    {
                        // Close disposed the listener, so the thread ends without logging.
                        return;
                    }
					catch (SocketException _e)
					{
                        // WSAEWOULDBLOCK (10035) is retried after one second; any other socket
                        // error is logged, and accepting continues.
                        if (_e.ErrorCode != 10035)
                        {
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(1000);
                        }
					}
					catch (Exception _e)	
					{
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
					}
				}
			}
            catch (System.Threading.ThreadAbortException)
            {
                // An abort that arrives before or during setup closes the listener only if it
                // reports being connected.
                if (m_ListenerSock != null && m_ListenerSock.Connected)
                {
                    m_ListenerSock.Shutdown(SocketShutdown.Both);
                    m_ListenerSock.Close();
                    m_ListenerSock.Disconnect(true);
                }
                return;
            }
			catch (Exception _e)	
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
			}
		}
		#endregion Methodes Privées

        #region IDisposable Members

        public void Dispose()
        {
            this.Close();
        }

        #endregion
    }

	/// <summary>
	/// Holds a server endpoint, address and port that are fixed at construction, plus a socket that
	/// can be set later.
	/// </summary>
	internal class ThreadParametters
	{
		#region Attributs
		private System.Net.EndPoint			m_ServerEndPoint;
		private System.Net.IPAddress		m_ServerIPAddress;
		private int							m_ServerPort;

		private	Socket						m_Socket;
		#endregion Attributs

		#region Proprietes
		public System.Net.EndPoint ServerEndPoint
		{
			get
			{
				return m_ServerEndPoint;
			}
		}
		public System.Net.IPAddress ServerIPAddress
		{
			get
			{
				return m_ServerIPAddress;
			}
		}
		public int ServerPort
		{ 
			get
			{
				return m_ServerPort;
			}
		}
		public Socket Socket
		{
			get 
			{
				return m_Socket;
			}
			set 
			{
				m_Socket = value;
			}
		}
		#endregion Proprietes
		#region Constructeurs - Destructeurs - Initialisation

		public ThreadParametters(System.Net.EndPoint _ServerEndPoint, System.Net.IPAddress _ServerIPAddress, int _ServerPort)
		{
			m_ServerEndPoint		= _ServerEndPoint;
			m_ServerIPAddress		= _ServerIPAddress;
			m_ServerPort			= _ServerPort;
		}
		#endregion Constructeurs - Destructeurs - Initialisation

	}
}
