/*
 * Tracks remote clients that connect to a logic server and services them with three background
 * loops. Start subscribes to the server's connect and closing events, opens the server, and starts
 * a send thread, a receive thread and an info-polling thread. Each connected client gets handlers
 * that turn its many change notifications into a single ClientUpdated event, and that turn its
 * disconnect request into removal. This class changes RemoteClients only under
 * m_RemoteClientsLock, and the loops work on array copies of it. Clients leave either one at a
 * time through RemoveClient or all at once when the server closes; both paths unhook the handlers,
 * raise ClientRemoved and dispose the client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using LogicProtocol = RemoteProtocol.Protocol;

namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    /// <summary>
    /// Implements ILogicRemoteInstaller for the one ILogicServer passed to the constructor. A
    /// client it lists is disposed by this class when it is removed or when the server closes.
    /// </summary>
    class RemoteInstaller : ILogicRemoteInstaller
    {
        #region Properties

        /// <summary>
        /// The info thread reads this at the start of each pass, so a change takes effect within
        /// about 5 seconds. The constructor sets it to true.
        /// </summary>
        public bool AutoAskInfo { get; set; }
        public ILogicServer Server { get; set; }
        /// <summary>
        /// Shared by the connect, disconnect and closing handlers and by the three threads. Code
        /// here changes it only under m_RemoteClientsLock, and the threads read it only through
        /// GetClientsSnapshot.
        /// </summary>
        public List<ILogicRemoteClient> RemoteClients { get; set; }

        #endregion

        #region Local Member

        /// <summary>
        /// Category passed with every log line and exception this class writes.
        /// </summary>
        protected string m_LogType = "REMOTE_INSTALLER_SERVER";
        private IPEvent<ILogicRemoteInstaller, ILogicRemoteClient> m_ClientAdded = new IPEvent<ILogicRemoteInstaller, ILogicRemoteClient>(false);
        private IPEvent<ILogicRemoteInstaller, ILogicRemoteClient> m_ClientUpdated = new IPEvent<ILogicRemoteInstaller, ILogicRemoteClient>(false);
        private IPEvent<ILogicRemoteInstaller, ILogicRemoteClient> m_ClientRemoved = new IPEvent<ILogicRemoteInstaller, ILogicRemoteClient>(false);
        /// <summary>
        /// Start creates these and Stop sets them back to null, so Stop skips any thread that was
        /// never started.
        /// </summary>
        private IPThread m_ThreadCommunicationOut;
        private IPThread m_ThreadCommunicationIn;
        private IPThread m_ThreadGetInfo;
        private bool m_ShowSPVersion = false;

		/// <summary>
		/// Sent together with ShowSPVersion in every GetInfos request that the info thread builds.
		/// </summary>
		private string m_SoftwarePlayerVersionFromFile = "MMEPlayerDll.dll";

        /// <summary>
        /// Gates the send thread: each pass waits until this event is set or 5 seconds pass, then
        /// resets it.
        /// </summary>
        private System.Threading.ManualResetEvent s_mreCommandToSend;
        /// <summary>
        /// Guards every change to RemoteClients and the snapshot copy of it.
        /// </summary>
        private readonly object m_RemoteClientsLock = new object();

        #endregion

        #region Properties

        /// <summary>
        /// Passed unchanged in each GetInfos request; its default is false.
        /// </summary>
        public bool ShowSPVersion
        {
            get { return m_ShowSPVersion; }
            set { m_ShowSPVersion = value; }
        }

		public string SoftwarePlayerVersionFromFile
		{
			get { return m_SoftwarePlayerVersionFromFile; }
			set { m_SoftwarePlayerVersionFromFile = value; }
		}

		/// <summary>
		/// Add and remove forward to the private IPEvent, which is raised with this installer and
		/// the client concerned.
		/// </summary>
		public event IPEvent<ILogicRemoteInstaller, ILogicRemoteClient>.IPEventEventHandler eClientAdded
        {
            add { m_ClientAdded.eEvent += value; }
            remove { m_ClientAdded.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteInstaller, ILogicRemoteClient>.IPEventEventHandler eClientUpdated
        {
            add { m_ClientUpdated.eEvent += value; }
            remove { m_ClientUpdated.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteInstaller, ILogicRemoteClient>.IPEventEventHandler eClientRemoved
        {
            add { m_ClientRemoved.eEvent += value; }
            remove { m_ClientRemoved.eEvent -= value; }
        }

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Starts no threads and does not open the server; Start must be called before any client
        /// is accepted.
        /// </summary>
        public RemoteInstaller(ILogicServer _server)
        {
            Server = _server;
            RemoteClients = new List<ILogicRemoteClient>();

            s_mreCommandToSend = new System.Threading.ManualResetEvent(false);
            AutoAskInfo = true;
        }

        #endregion

        #region Interface ILogicRemoteInstaller

        public void Start()
        {
            Server.eRemoteClientConnected += new IPEvent<ILogicServer, ILogicRemoteClient>.IPEventEventHandler(Server_eRemoteClientConnected);
            Server.eClosing += new IPEvent<ILogicServer, bool>.IPEventEventHandler(Server_eClosing);

            // The server is opened after the connect event is subscribed, so a client connecting
            // at once is still added.
            Server.Open();

            // Three separate threads are used, so a slow send, a receive or info polling cannot
            // stall the others. All three walk a copy of RemoteClients taken under a lock.
            m_ThreadCommunicationOut = new IPThread(doSentForAllClients);
            m_ThreadCommunicationOut.Start();
            m_ThreadCommunicationIn = new IPThread(doReceiveForAllClients);
            m_ThreadCommunicationIn.Start();
            m_ThreadGetInfo = new IPThread(doGetInfoForAllClients);
            m_ThreadGetInfo.Start();
        }

        /// <summary>
        /// Subscribes first, then adds the client to the list and raises ClientAdded, so no change
        /// the client raises after it joins the list is missed. If a subscription throws, the
        /// exception is logged and the client is neither listed nor announced.
        /// </summary>
        private void AddClient(ILogicRemoteClient _data)
        {
            try
            {
                _data.eCommandToSendChanged += new IPEvent<ILogicRemoteClient, bool>.IPEventEventHandler(_data_eCommandToSendChanged);
                _data.eClientAskDisconnect += new IPEvent<ILogicRemoteClient, int>.IPEventEventHandler(_data_eClientAskDisconnect);
                _data.eDatabaseConfigChanged += new IPEvent<ILogicRemoteClient, ILogicDataBase>.IPEventEventHandler(_data_eDatabaseConfigChanged);
                _data.eDoingOperationChanged += new IPEvent<ILogicRemoteClient, ILogicDoingOperationData>.IPEventEventHandler(_data_eDoingOperationChanged);
                _data.eIpAPIConfigChanged += new IPEvent<ILogicRemoteClient, ILogicIpAPIConfig>.IPEventEventHandler(_data_eIpAPIConfigChanged);
                _data.eIPDirectorConfigChanged += new IPEvent<ILogicRemoteClient, ILogicIPDirectorConfig>.IPEventEventHandler(_data_eIPDirectorConfigChanged);
                _data.eIPDriveConfigChanged += new IPEvent<ILogicRemoteClient, ILogicIPDriveConfig>.IPEventEventHandler(_data_eIPDriveConfigChanged);
                _data.eIPSchedulerConfigChanged += new IPEvent<ILogicRemoteClient, ILogicIPSchedulerConfig>.IPEventEventHandler(_data_eIPSchedulerConfigChanged);
                _data.eMessageChanged += new IPEvent<ILogicRemoteClient, string>.IPEventEventHandler(_data_eMessageChanged);
                _data.eRoutageConfigChanged += new IPEvent<ILogicRemoteClient, ILogicRoutageConfig>.IPEventEventHandler(_data_eRoutageConfigChanged);
                _data.eSynchroDBConfigChanged += new IPEvent<ILogicRemoteClient, ILogicSynchroDBConfig>.IPEventEventHandler(_data_eSynchroDBConfigChanged);
                _data.eVtrEngineConfigChanged += new IPEvent<ILogicRemoteClient, ILogicVtrEngineConfig>.IPEventEventHandler(_data_eVtrEngineConfigChanged);
                _data.eAddDebugInfo += new IPEvent<ILogicRemoteClient, string>.IPEventEventHandler(_data_eAddDebugInfo);

                lock (m_RemoteClientsLock) RemoteClients.Add(_data);
                m_ClientAdded.RaiseEvent(this, _data);

                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("Add Client : {0}", _data.MachineIP));
            }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Logs the client's debug text under this class's category, prefixed with the client's
        /// MachineIP. It does not raise ClientUpdated.
        /// </summary>
        private void _data_eAddDebugInfo(ILogicRemoteClient _sender, string _data)
        {
            Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("Client Debug : {0} : {1}", _sender.MachineIP, _data));
        }

        /// <summary>
        /// The order matters. Handlers are unhooked first, so the client raises no ClientUpdated
        /// after ClientRemoved. The list entry goes before the event, so listeners see a list
        /// without it. Dispose comes last, so ClientRemoved subscribers still get a live object.
        /// For a client that is not in the list, List.Remove changes nothing, but ClientRemoved is
        /// still raised and the client is still disposed.
        /// </summary>
        private void RemoveClient(ILogicRemoteClient _data)
        {
            try
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("Remove Client : {0}", _data.MachineIP));

                UnlinkRemoteClientToEvents(_data);

                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("Before Remove Client : {0}:{1}", _data.MachineIP, RemoteClients.Count));
                lock (m_RemoteClientsLock) RemoteClients.Remove(_data);
                Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("Before after Client : {0}:{1}", _data.MachineIP, RemoteClients.Count));

                m_ClientRemoved.RaiseEvent(this, _data);

                _data.Dispose();
            }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Each -= builds a new delegate for the same method on this instance. Delegates with an
        /// equal target and method compare equal, so this matches the handler that AddClient added.
        /// </summary>
        private void UnlinkRemoteClientToEvents(ILogicRemoteClient _data)
        {
            try
            {
                _data.eAddDebugInfo -= new IPEvent<ILogicRemoteClient, string>.IPEventEventHandler(_data_eAddDebugInfo);
                _data.eCommandToSendChanged -= new IPEvent<ILogicRemoteClient, bool>.IPEventEventHandler(_data_eCommandToSendChanged);
                _data.eClientAskDisconnect -= new IPEvent<ILogicRemoteClient, int>.IPEventEventHandler(_data_eClientAskDisconnect);
                _data.eDatabaseConfigChanged -= new IPEvent<ILogicRemoteClient, ILogicDataBase>.IPEventEventHandler(_data_eDatabaseConfigChanged);
                _data.eDoingOperationChanged -= new IPEvent<ILogicRemoteClient, ILogicDoingOperationData>.IPEventEventHandler(_data_eDoingOperationChanged);
                _data.eIpAPIConfigChanged -= new IPEvent<ILogicRemoteClient, ILogicIpAPIConfig>.IPEventEventHandler(_data_eIpAPIConfigChanged);
                _data.eIPDirectorConfigChanged -= new IPEvent<ILogicRemoteClient, ILogicIPDirectorConfig>.IPEventEventHandler(_data_eIPDirectorConfigChanged);
                _data.eIPDriveConfigChanged -= new IPEvent<ILogicRemoteClient, ILogicIPDriveConfig>.IPEventEventHandler(_data_eIPDriveConfigChanged);
                _data.eIPSchedulerConfigChanged -= new IPEvent<ILogicRemoteClient, ILogicIPSchedulerConfig>.IPEventEventHandler(_data_eIPSchedulerConfigChanged);
                _data.eMessageChanged -= new IPEvent<ILogicRemoteClient, string>.IPEventEventHandler(_data_eMessageChanged);
                _data.eRoutageConfigChanged -= new IPEvent<ILogicRemoteClient, ILogicRoutageConfig>.IPEventEventHandler(_data_eRoutageConfigChanged);
                _data.eSynchroDBConfigChanged -= new IPEvent<ILogicRemoteClient, ILogicSynchroDBConfig>.IPEventEventHandler(_data_eSynchroDBConfigChanged);
                _data.eVtrEngineConfigChanged -= new IPEvent<ILogicRemoteClient, ILogicVtrEngineConfig>.IPEventEventHandler(_data_eVtrEngineConfigChanged);
            }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Releases every listed client at once, with the same unhook, ClientRemoved and Dispose
        /// steps as RemoveClient. The boolean argument is not read.
        /// </summary>
        private void Server_eClosing(ILogicServer _sender, bool _data)
        {
            List<ILogicRemoteClient> _removeClient = new List<ILogicRemoteClient>();
            // The list is copied and cleared first, so later passes of the loops copy an empty
            // list and do not touch clients that are about to be disposed. Unlike
            // RemoveClient, this path has no try/catch, so an exception from one client stops the
            // remaining clients from being released.
            lock (m_RemoteClientsLock)
            {
                _removeClient.AddRange(RemoteClients);
                RemoteClients.Clear();
            }
            foreach (ILogicRemoteClient _client in _removeClient)
            {
                UnlinkRemoteClientToEvents(_client);
                m_ClientRemoved.RaiseEvent(this, _client);
                _client.Dispose();
            }
            _removeClient.Clear();
            _removeClient = null;
        }

        /// <summary>
        /// Within this class, AddClient is called only from here, so the server's connect event is
        /// how clients enter the list.
        /// </summary>
        private void Server_eRemoteClientConnected(ILogicServer _sender, ILogicRemoteClient _data)
        {
            AddClient(_data);
        }

        /// <summary>
        /// All ten change handlers from here on ignore the changed value and raise ClientUpdated
        /// with the sender. Listeners must therefore read whatever they need from the client
        /// itself.
        /// </summary>
        private void _data_eVtrEngineConfigChanged(ILogicRemoteClient _sender, ILogicVtrEngineConfig _data)
        {
            m_ClientUpdated.RaiseEvent(this, _sender);
        }

        private void _data_eSynchroDBConfigChanged(ILogicRemoteClient _sender, ILogicSynchroDBConfig _data)
        {
            m_ClientUpdated.RaiseEvent(this, _sender);
        }

        private void _data_eRoutageConfigChanged(ILogicRemoteClient _sender, ILogicRoutageConfig _data)
        {
            m_ClientUpdated.RaiseEvent(this, _sender);
        }

        private void _data_eMessageChanged(ILogicRemoteClient _sender, string _data)
        {
            m_ClientUpdated.RaiseEvent(this, _sender);
        }

        private void _data_eIPSchedulerConfigChanged(ILogicRemoteClient _sender, ILogicIPSchedulerConfig _data)
        {
            m_ClientUpdated.RaiseEvent(this, _sender);
        }

        private void _data_eIPDriveConfigChanged(ILogicRemoteClient _sender, ILogicIPDriveConfig _data)
        {
            m_ClientUpdated.RaiseEvent(this, _sender);
        }

        private void _data_eIPDirectorConfigChanged(ILogicRemoteClient _sender, ILogicIPDirectorConfig _data)
        {
            m_ClientUpdated.RaiseEvent(this, _sender);
        }

        private void _data_eIpAPIConfigChanged(ILogicRemoteClient _sender, ILogicIpAPIConfig _data)
        {
            m_ClientUpdated.RaiseEvent(this, _sender);
        }

        private void _data_eDoingOperationChanged(ILogicRemoteClient _sender, ILogicDoingOperationData _data)
        {
            m_ClientUpdated.RaiseEvent(this, _sender);
        }

        private void _data_eDatabaseConfigChanged(ILogicRemoteClient _sender, ILogicDataBase _data)
        {
            m_ClientUpdated.RaiseEvent(this, _sender);
        }

        /// <summary>
        /// A client that asks to disconnect goes through the full RemoveClient path; the int
        /// argument is not read.
        /// </summary>
        private void _data_eClientAskDisconnect(ILogicRemoteClient _sender, int _data)
        {
            RemoveClient(_sender);
        }

        private void _data_eCommandToSendChanged(ILogicRemoteClient _sender, bool _data)
        {

        }

        /// <summary>
        /// Unsubscribing after Close keeps Server_eClosing attached while the server closes, so
        /// clients are released if closing raises eClosing. Each thread is stopped, disposed and
        /// set to null, so a second Stop skips it. An exception ends the remaining steps and is
        /// only logged.
        /// </summary>
        public void Stop()
        {
            try
            {
                if (Server != null)
                {
                    Server.Close();
                    Server.eClosing -= new IPEvent<ILogicServer, bool>.IPEventEventHandler(Server_eClosing);
                    Server.eRemoteClientConnected -= new IPEvent<ILogicServer, ILogicRemoteClient>.IPEventEventHandler(Server_eRemoteClientConnected);
                }
                if (m_ThreadCommunicationOut != null)
                {
                    m_ThreadCommunicationOut.Stop();
                    m_ThreadCommunicationOut.Dispose();
                    m_ThreadCommunicationOut = null;
                }
                if (m_ThreadCommunicationIn != null)
                {
                    m_ThreadCommunicationIn.Stop();
                    m_ThreadCommunicationIn.Dispose();
                    m_ThreadCommunicationIn = null;
                }
                if (m_ThreadGetInfo != null)
                {
                    m_ThreadGetInfo.Stop();
                    m_ThreadGetInfo.Dispose();
                    m_ThreadGetInfo = null;
                }
            }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Stop runs first, so the threads and the server subscriptions end before the server
        /// itself is disposed.
        /// </summary>
        public void Dispose()
        {
            Stop();
            ((IDisposable)Server).Dispose();
            Server = null;
        }

        #endregion

        #region Private Member

        /// <summary>
        /// Copies the list under the lock, so the loops iterate without holding it. An empty list
        /// yields an empty array, and the pass then does nothing.
        /// </summary>
        private ILogicRemoteClient[] GetClientsSnapshot()
        {
            lock (m_RemoteClientsLock)
            {
                return RemoteClients.ToArray();
            }
        }

        /// <summary>
        /// Send loop: a pass runs when s_mreCommandToSend is set, or after 5 seconds at most, and
        /// calls doSent on each client in list order. The Reset right after the wait re-arms the
        /// event, so a Set that arrives during a pass makes the next pass start at once.
        /// </summary>
        private void doSentForAllClients()
        {
            try
            {
                while (true)
                {
                    // The second argument asks to exit the synchronization context before waiting.
                    // The 5000 ms timeout bounds the gap between passes when the event is not set.
                    s_mreCommandToSend.WaitOne(5 * 1000, true);
                    s_mreCommandToSend.Reset();

                    try
                    {
                        // Event handlers on other threads may add or remove clients, so the loop
                        // walks a copy of RemoteClients taken under the lock. A client removed
                        // during the pass may still be called; its error is logged per client.
                        // Any error that still gets out is caught by the outer handler.
                        ILogicRemoteClient[] _clients = GetClientsSnapshot();
                        for (int i = 0; i < _clients.Length; i++)
                        {
                            // Each client is called in its own try, so one failing client is
                            // logged and the others still get their turn. A ThreadAbortException
                            // returns instead and ends the loop without logging.
                            try
                            {
                                _clients[i].doSent();
                            }
                            catch (System.Threading.ThreadAbortException) { return; }
                            catch (Exception _e)
                            {
                                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                            }
                        }
                    }
                    catch (Exception _e)
                    {
                        Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException) { }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Receive loop: polls each client's doReceive in turn and polls again without pause while
        /// any client reports data. Example: with three clients, if only the second returns true,
        /// the next pass starts at once; if all three return false, the thread sleeps 500 ms first.
        /// </summary>
        private void doReceiveForAllClients()
        {
            try
            {
                bool bSomethingReceived = false;
                while (true)
                {
                    try
                    {
                        // Cleared at the start of each pass, so only this pass decides whether to
                        // sleep. If taking the snapshot throws, the flag stays false and the
                        // thread sleeps before retrying.
                        bSomethingReceived = false;

                        ILogicRemoteClient[] _clients = GetClientsSnapshot();
                        for (int i = 0; i < _clients.Length; i++)
                        {
                            try
                            {
                                if (_clients[i].doReceive())
                                {
                                    bSomethingReceived = true;
                                }
                            }
                            catch (System.Threading.ThreadAbortException) { return; }
                            catch (Exception _e)
                            {
                                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                            }
                        }
                    }
                    catch (Exception _e)
                    {
                        Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    }

                    if (bSomethingReceived == false)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException) { }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Info loop: on each pass, while AutoAskInfo is true, queues a GetInfos request on each
        /// listed client through EnQueueCommand. The 5-second sleep follows every pass, whether it
        /// was skipped, completed or threw, so requests go out at most once per 5 seconds plus the
        /// time the pass takes.
        /// </summary>
        private void doGetInfoForAllClients()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        if (AutoAskInfo == true)
                        {
                            ILogicRemoteClient[] _clients = GetClientsSnapshot();
                            for (int i = 0; i < _clients.Length; i++)
                            {
                                try
                                {
									// A new packet is built for each client, with the string
									// "RemoteInstaller" as the first argument. ShowSPVersion and
									// SoftwarePlayerVersionFromFile are read at that moment, so a
									// change applies from the next client on; the last two
									// arguments are null.
									_clients[i].EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteInstaller", LogicProtocol.Request.Info.GetInfos, ShowSPVersion, SoftwarePlayerVersionFromFile, null, null));
                                }
                                catch (System.Threading.ThreadAbortException) { return; }
                                catch (Exception _e)
                                {
                                    Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                                }
                            }
                        }
                    }
                    catch (Exception _e)
                    {
                        Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    }

                    System.Threading.Thread.Sleep(5 * 1000);
                }
            }
            catch (System.Threading.ThreadAbortException) { }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        #endregion
    }
}
