/*
 * Hosts the remote routing service. Init reads the configuration and routing table, resolves the
 * local host address, starts the USB and serial transports, the TCP routing listener, a UDP server
 * and two background loops, and registers the instance with the monitoring manager. Peers are
 * reached in two ways: the TryPcConnections loop periodically sends a new-PC signal to the
 * configured LAN ranges and WAN addresses, and inbound events open channels. An accepted TCP
 * socket replaces any existing channel to the same address, while a UDP contact opens an outbound
 * TCP channel only if none exists, and each handshake runs on its own background thread through
 * TcpInit.StartRoutingConnection. Dispose stops the loops, unregisters from monitoring, closes the
 * servers and transports, then terminates the C++ routing channel, while GetData and
 * ExecuteCommand serve the monitoring UI from the shared HostRouter, TransportManager and
 * Applications singletons.
 */
using System;
using System.Drawing;
using System.Net;

using System.Threading;
using System.Collections;
using System.Collections.Generic;

using MonitoringManager;

using TcpComm;
using IprRouting;
using NetConfiguration;
using CIpRemoteCom;

using static RenlaNix.CUtilities;


namespace RoutingRemote
{
	/// <summary>
	/// Construction does nothing; all setup happens in Init, and Dispose releases what Init
	/// started. The UDP server, the two thread fields and TransportKeyMonitoring are static, so
	/// every instance of the class shares them.
	/// </summary>
	public class Routing : MonitoringManager.IMonitorable
	{
		/// <summary>
		/// Set at the start of Init and used as the prefix of every log line written here.
		/// </summary>
		string _logPrefix;

        public Routing()
		{}

		// Connection Objects
		static UdpServer		            _udpServer				    = null;

		/// <summary>
		/// Replaced by StartIpdRoutingTcpServer each time the listener is started, including the
		/// restart after OnConnectionFailed.
		/// </summary>
		TcpServer			_ipdRoutingTcpServer;

		/// <summary>
		/// Log channel passed to every Log.CLog call in this class, except the two messages that
		/// log on channel 187.
		/// </summary>
		static int m_LogType		            = 95;

		/// <summary>
		/// Key of the transport picked from the XT links list in the monitoring UI; while it is
		/// nonempty, each GetData call appends that transport's serial status screen.
		/// </summary>
		static string TransportKeyMonitoring	= "";

		// Threads
		static Thread		TryPcConnectionsthread			= null;
		/// <summary>
		/// Dispose stops and clears this thread together with TryPcConnectionsthread.
		/// </summary>
		static Thread		threadVerifyDictionnaries		= null;

		/// <summary>
		/// Created at the end of a successful Init with a reference back to this instance, and
		/// closed in Dispose.
		/// </summary>
		RoutageMonitoring m_routagemonitoring;

		/// <summary>
		/// Returns true only when the whole sequence below completes. A failing step logs an error,
		/// shows a GUI error and returns false. An exception is logged and tears down already
		/// started services through InternalClose.
		/// </summary>
		public bool Init()
		{
			try
			{
				_logPrefix = "RoutingRemote";

				Log.CLog.Log.AddLog(m_LogType, _logPrefix + " : New session started");


				//Init the C++ Routing Channel
				ManagedWrapper.minitialize();

				// Subscribed before the DisplayGuiError calls below, so any OnGuiError they raise
				// is stored by Current_OnGuiError and appears as LastError in monitoring.
				GuiController.Current.OnGuiError += new EventHandler(Current_OnGuiError);	// To catch gui errors

				// Read config file
				string error = Config.ReadConfigFile();
				// ReadConfigFile reports failure as a nonempty message rather than by throwing; an
				// empty string means success. The routing table is read only after the config file
				// succeeds.
				if (error.Length > 0)
				{
					Log.CLog.Log.AddError(m_LogType,
										  _logPrefix + " : Init: Error reading config file: " + error.ToString());
					GuiController.Current.DisplayGuiError("Error reading config file: " + error.ToString());
					return false;
				}
				else
				{
					Log.CLog.Log.AddLog(m_LogType,
										_logPrefix + " : " + string.Format("Config file read successfully Host = {0}, Workgroup = {1}", HostRouter.Current.LocalHostId, Config.WorkGroup));
				}

				// Read routing table
				error = Config.ReadRoutingTableFile();
				// Same convention as the config file read: a nonempty message aborts Init.
				if (error.Length > 0)
				{
					Log.CLog.Log.AddError(m_LogType,
										  _logPrefix + " : Init: Error reading routing table: " + error.ToString());
					GuiController.Current.DisplayGuiError("Error reading routing table: " + error.ToString());
					return false;
				}

                // Resolved after the routing table is loaded, because one of the possible statuses
                // says that the address is missing from that table.
                LocalHostIpAddressStatus retval = HostRouter.Current.SetLocalHostIpAddress();
				// The two warning statuses jump to the OK case with goto, so after showing their
				// message they continue as if the lookup had succeeded. Any status other than
				// these three aborts Init.
				switch (retval)
				{
				case LocalHostIpAddressStatus.NotFoundInRoutingTable:
					GuiController.Current.DisplayGuiError("Cannot find local IP address in routing table, using first found");
					goto case LocalHostIpAddressStatus.OK;
				case LocalHostIpAddressStatus.NoIpAddress:
					GuiController.Current.DisplayGuiError("Cannot get local IP address, using loopback");
					goto case LocalHostIpAddressStatus.OK;
				default:
					Log.CLog.Log.AddError(m_LogType,
										  _logPrefix + " : Init: Unexpected LocalHostIpAddressStatus " + retval.ToString());
					GuiController.Current.DisplayGuiError("Internal Error setting IP adress");
					return false;
				case LocalHostIpAddressStatus.OK:
					// An Unknown entry type only shows an error and Init goes on. TryPcConnections
					// then takes its default branch on every pass and sends nothing.
					if (HostRouter.Current.RoutingTableEntryType == RoutingTableEntryType.Unknown)
					{
						Log.CLog.Log.AddError(m_LogType,
											  _logPrefix + " : Init: Cannot get local host IP address in routing table: " +
											  HostRouter.Current.LocalHostIpAddress.ToString());
						GuiController.Current.DisplayGuiError("Cannot get local host IP address in routing table: " +
															  HostRouter.Current.LocalHostIpAddress.ToString());
					}

					// TryPcConnections handles an Empty table like a LAN table.
					if (HostRouter.Current.RoutingTableEntryType == RoutingTableEntryType.Empty)
					{
						GuiController.Current.DisplayGuiError("Routing table empty or unreadable, using defaults");
					}

					// add the local host to monitor
					PcHost localhost = new PcHost(HostRouter.Current.LocalHostId, HostRouter.Current.LocalHostIpAddress,
												  HostStatus.LocalHost);
					// The local host is added with status LocalHost, so the PC links list shows it
					// in green. Failing to add it aborts Init before any transport starts.
					if (!HostRouter.Current.AddPcHost(localhost))
					{
						Log.CLog.Log.AddError(m_LogType,
											  _logPrefix + " : Init: cannot display local host");
						GuiController.Current.DisplayGuiError("Cannot display local host");
						return false;
					}

					// Starts serial port and USB Transport
					TransportManager.Current.StartUsbTransports();

					TransportManager.Current.StartSerialTransports();

					HostRouter.Current.FireHostsListChanged();

					// The GUI TCP server starts on every path that reaches this case, whatever the
					// check below decides.
					GuiController.Current.StartIpdCommTcpServer();


					// This compares the enum's underlying value with zero. The routing listener,
					// UDP server, connection loop, dictionary check loop and watchdog start only
					// when retval's underlying value is nonzero.
					if (retval != 0) //Do a real init
					{
						// Start TCP routing server
						if (!StartIpdRoutingTcpServer())
						{
							Log.CLog.Log.AddError(m_LogType,
												  _logPrefix + " : Init: Tcp starting failed");
							GuiController.Current.DisplayGuiError("Tcp starting failed");
							return false;
						}

						// StartUdpServer logs its errors instead of returning them, so a UDP
						// failure does not abort Init.
						StartUdpServer();

						// Start TryPcConnections thread
						TryPcConnectionsthread = new Thread(new ThreadStart(TryPcConnections), 10240);
						// Background thread with a 10240-byte maximum stack size. It does not keep
						// the process alive, and Dispose stops it explicitly.
						TryPcConnectionsthread.Name = "TryPcConnections";
						TryPcConnectionsthread.Priority = ThreadPriority.Normal;
						TryPcConnectionsthread.IsBackground = true;
						TryPcConnectionsthread.Start();

						// start thread to verify dictionnaries
						threadVerifyDictionnaries = new Thread(new ThreadStart(DoVerifyDictionnaries), 10240);
						// Unlike the connection thread, this one keeps the default name and
						// priority and stays a foreground thread.
						threadVerifyDictionnaries.Start();

						// Both timeouts come from the config file read at the start of Init.
						WatchDog.Current.Start(Config.WatchDogTimeout, Config.WatchDogAnswerTimeout);
					}

                    // Both this object and HostRouter are registered, and Dispose unregisters them
                    // in the opposite order.
                    MonitorManager.Instance.RegisterMe(this);
                    MonitorManager.Instance.RegisterMe(HostRouter.Current);

					m_routagemonitoring = new RoutageMonitoring(this);

					return true;
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				// Stops the watchdog, servers, transports and applications that may already be
				// running. The two loop threads are stopped only by Dispose.
				InternalClose();
				return false;
			}
		}

		// Thread to start Pc connections
		private void TryPcConnections()
		{
			// Repeats until the thread is aborted. Each pass sends a new-PC signal to the peers
			// chosen by the routing table type, then sleeps. An exception inside a pass is logged
			// and the loop continues, while ThreadAbortException ends the thread.
			try
			{
				// One NewPc sender is reused for every pass and every address.
				NewPc newpc = new NewPc();

				Random rand = new Random();

				while (true)
				{
					try
					{
						switch (HostRouter.Current.RoutingTableEntryType)
						{

						case RoutingTableEntryType.Lan:
						case RoutingTableEntryType.Empty: //if it's an empty lan table, we start all nodes
                            // For a LAN or empty table, Send(null) covers the LAN side. Then each
                            // configured WAN address other than the local one gets its own signal.
                            newpc.Send(null);
                            // Send new PC signal to WAN address
                            foreach (IPAddress ipwan in Config.RoutingTableWan)
                            {
                                if (!ipwan.Equals(HostRouter.Current.LocalHostIpAddress))
                                {
                                    if (Config.LogDebugInfo)
                                    {
                                        Log.CLog.Log.AddLog(m_LogType,
                                            _logPrefix + " : " + string.Format("TryPcConnections: {0} LAN WAN sending startup", ipwan.ToString()));
                                    }
                                    newpc.Send(ipwan);
                                }
                            }
							break;

						case RoutingTableEntryType.Wan:
							// Send new PC signal to LAN address
							foreach (NetConfiguration.Range iprange in Config.RoutingTableLan)
							{
								// Walks every address of each LAN range, starting at IPFrom and
								// incrementing while IsIPAddressInRange holds. For a range from A
								// to A+2, signals go to A, A+1 and A+2, and the local host's own
								// address is skipped.
								for (IPAddress ip = iprange.IPFrom;
									 Util.Current.IsIPAddressInRange(ip, iprange);
									 ip = Util.Current.IPAddressIncrement(ip))
								{
									if (!ip.Equals(HostRouter.Current.LocalHostIpAddress))
									{
										if (Config.LogDebugInfo)
										{
											Log.CLog.Log.AddLog(m_LogType,
																_logPrefix + " : " + string.Format("TryPcConnections: {0} WAN LAN sending startup", ip.ToString()));
										}
										newpc.Send(ip);
									}
								}
							}

							// Send new PC signal to WAN address
							foreach (IPAddress ipwan in Config.RoutingTableWan)
							{
								// A WAN host also signals every other configured WAN address, as
								// in the LAN case.
								if (!ipwan.Equals(HostRouter.Current.LocalHostIpAddress))
								{
									if (Config.LogDebugInfo)
									{
										Log.CLog.Log.AddLog(m_LogType,
															_logPrefix + " : " + string.Format("TryPcConnections: {0} WAN LAN sending startup", ipwan.ToString()));
									}
									newpc.Send(ipwan);
								}
							}
							break;
				    
						// Unknown and any other type land here, so the error is logged every 60 to
						// 66 seconds and nothing is sent.
						default:
							Log.CLog.Log.AddError(m_LogType,
												  _logPrefix + " : TryPcConnections: invalid RoutingTableEntryType " + HostRouter.Current.RoutingTableEntryType.ToString());
							break;
						}

					}
					catch (ThreadAbortException)
					{
						return;
					}
					catch (Exception ex)
					{
						Log.CLog.Log.AddException(m_LogType, ex);
					}

					// Random.Next excludes its upper bound, so the pause lasts 60000 to 65999 ms.
					Thread.Sleep(rand.Next(60000, 66000));
				}
			}
			catch (ThreadAbortException)
			{
				// Do nothing 
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,
										  ex);
			}
		}

		/// <summary>
		/// Runs the shutdown steps in order inside one try block. A step that throws ends the
		/// sequence and its exception is logged. Both Init, on failure, and Dispose call it.
		/// </summary>
		private void InternalClose()
		{
			try
			{
				// Stop watch dog
				WatchDog.Current.Stop();

				GuiController.Current.StopIpdCommTcpServer();

				StopIpdRoutingTcpServer();

				StopUdpServer();

				// Close Transports
				TransportManager.Current.Close();

				// Close Applications
				Applications.Current.Close();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,
										  ex);
			}
		}

		/// <summary>
		/// Stops the two loop threads first, then detaches the GUI error handler, unregisters from
		/// monitoring, closes RoutageMonitoring and runs InternalClose. The C++ channel, which Init
		/// initialized first, is terminated last.
		/// </summary>
		public void Dispose(bool disposing)
		{
			try
			{
				if (TryPcConnectionsthread != null)
				{
					// The loops catch ThreadAbortException so that they exit quietly if StopThread
					// aborts them. The fields are cleared so a later Dispose skips them.
					CUtil.StopThread(TryPcConnectionsthread);
					TryPcConnectionsthread = null;
				}

				if (threadVerifyDictionnaries != null)
				{
					CUtil.StopThread(threadVerifyDictionnaries);
					threadVerifyDictionnaries = null;
				}

				// Removing a freshly created delegate works because delegates compare equal by
				// target and method, so this detaches the handler that Init added.
				GuiController.Current.OnGuiError -= new EventHandler(Current_OnGuiError);	// To catch gui errors

				Log.CLog.Log.AddLog(m_LogType,
									_logPrefix + " : Service stop asked");

                MonitorManager.Instance.UnRegisterMe(HostRouter.Current);
                MonitorManager.Instance.UnRegisterMe(this);

				m_routagemonitoring.Close();
				m_routagemonitoring = null;
				
				InternalClose();

				//Terminate the  C++ channel
				ManagedWrapper.mterminate();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,
										  ex);
			}
		}

		/// <summary>
		/// Detaches all four handlers before closing and skips a null field. Exceptions from the
		/// catch's own logging are swallowed, so this method never throws.
		/// </summary>
		private void StopIpdRoutingTcpServer()
		{
			try
			{
				if (_ipdRoutingTcpServer != null)
				{
					_ipdRoutingTcpServer.OnConnectionAccepted -= new System.EventHandler(IpdRoutingTcpServerOnConnectionAccepted);
					_ipdRoutingTcpServer.OnConnectionFailed -= new System.EventHandler(IpdRoutingTcpServerOnConnectionFailed);
					_ipdRoutingTcpServer.OnServerStarted -= new System.EventHandler(IpdRoutingTcpServerOnServerStarted);
					_ipdRoutingTcpServer.OnServerClosed -= new System.EventHandler(IpdRoutingTcpServerOnServerClosed);

					_ipdRoutingTcpServer.Close();
				}
			}
			catch (Exception e)
			{
				try
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Creates a new listener on Config.IpdRoutingTcpPort and attaches its handlers before
		/// Open, so events raised by Open reach them. Returns false only when an exception was
		/// thrown.
		/// </summary>
		private bool StartIpdRoutingTcpServer()
		{
			try
			{
				_ipdRoutingTcpServer = new TcpServer(Config.IpdRoutingTcpPort);

				// Event management
				_ipdRoutingTcpServer.OnConnectionAccepted += new System.EventHandler(IpdRoutingTcpServerOnConnectionAccepted);
				_ipdRoutingTcpServer.OnConnectionFailed += new System.EventHandler(IpdRoutingTcpServerOnConnectionFailed);
				_ipdRoutingTcpServer.OnServerStarted += new System.EventHandler(IpdRoutingTcpServerOnServerStarted);
				_ipdRoutingTcpServer.OnServerClosed += new System.EventHandler(IpdRoutingTcpServerOnServerClosed);

				_ipdRoutingTcpServer.Open();
			}
			catch (Exception e)
			{
				try
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}
				catch
				{
				}

				return false;
			}

			return true;
		}

		/// <summary>
		/// Same pattern as StopIpdRoutingTcpServer, with the extra broadcast-data handler. Because
		/// the field is static, this closes the server that all instances share.
		/// </summary>
		private void StopUdpServer()
		{
			try
			{

				if (_udpServer != null)
				{
					_udpServer.OnConnectionAccepted -= new System.EventHandler(UdpServerOnConnectionAccepted);
					_udpServer.OnConnectionFailed -= new System.EventHandler(UdpServerOnConnectionFailed);
					_udpServer.OnServerStarted -= new System.EventHandler(UdpServerOnServerStarted);
					_udpServer.OnServerClosed -= new System.EventHandler(UdpServerOnServerClosed);
					_udpServer.OnBroadcastData -= new System.EventHandler(_udpServer_OnBroadcastData);

					_udpServer.Close();
				}
			}
			catch (Exception e)
			{
				try
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Creates the UDP server and attaches its five handlers. It runs during Init and again on
		/// a restart thread after a UDP failure.
		/// </summary>
		private void StartUdpServer()
		{
			try
			{
				_udpServer = new UdpServer();

				// Event management
				_udpServer.OnConnectionAccepted += new System.EventHandler(UdpServerOnConnectionAccepted);
				_udpServer.OnConnectionFailed += new System.EventHandler(UdpServerOnConnectionFailed);
				_udpServer.OnServerClosed += new System.EventHandler(UdpServerOnServerClosed);
				_udpServer.OnServerStarted += new System.EventHandler(UdpServerOnServerStarted);
				_udpServer.OnBroadcastData += new System.EventHandler(_udpServer_OnBroadcastData);
			}
			catch (Exception e)
			{
				try
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Handles an inbound connection on the routing listener. Any existing TCP channel to the
		/// same remote address is closed and removed first, so the newest connection replaces it.
		/// The handshake then runs on a named background thread through
		/// TcpInit.StartRoutingConnection, so this event handler returns at once.
		/// </summary>
		private void IpdRoutingTcpServerOnConnectionAccepted(object sender, System.EventArgs e)
		{
			try
			{
				TcpInfoEventArgs arg = (TcpInfoEventArgs)e;

				if (Config.LogDebugInfo )
				{
					Log.CLog.Log.AddLog(m_LogType,
										(string)_logPrefix + " : IpdRoutingTcpServerOnConnectionAccepted " + arg);
				}

				//if a tcp already exist from the same machine, we kill it :
				IPAddress _address = ((IPEndPoint)arg.ClientSocket.RemoteEndPoint).Address;
				// The lookup goes by address only, so a connection from any port of that host
				// counts as the same machine.
				TcpChannel tcptransport = TransportManager.Current.Contains(_address);
				if (tcptransport != null)
				{
						Log.CLog.Log.AddLog(187,
						(string)_logPrefix + " : " + string.Format("IpdRoutingTcpServerOnConnectionAccepted: Tcp host {0} : {1} already started, accept new connection.", tcptransport.HostName, tcptransport.IPAddress.ToString()));
						tcptransport.Close();
						TransportManager.Current.RemoveTransport(tcptransport);
				}


				// TcpChannelSocketOpenData wraps the already accepted socket, whereas the UDP path
				// dials a new outbound connection.
				TcpInit clientTcpInit = new TcpInit(new TcpChannelSocketOpenData(arg.ClientSocket));

				if (clientTcpInit == null)
				{
					Log.CLog.Log.AddError(m_LogType,
										  (string)_logPrefix + " : IpdRoutingTcpServerOnConnectionAccepted: tcpInit is null");
					return;
				}

				Thread thread = new Thread(
					new ThreadStart(
					clientTcpInit.StartRoutingConnection), 10240);

				thread.Name = "RoutConn " + arg.ClientSocket.RemoteEndPoint;
				thread.Priority = ThreadPriority.Normal;
				thread.IsBackground = true;

				thread.Start();
			}
			catch (Exception ex)
			{
				try
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// A listener failure closes the listener and creates a new one synchronously, on the
		/// thread that raised this event.
		/// </summary>
		private void IpdRoutingTcpServerOnConnectionFailed(object sender, System.EventArgs e)
		{
			try
			{
				Log.CLog.Log.AddError(m_LogType,
									  (string)_logPrefix + " : IpdRoutingTcpServerOnConnectionFailed IpdRouting server failed : " +
									  ((TcpErrorEventArgs)e).Error);

				//explicitly close listener
				StopIpdRoutingTcpServer();

				StartIpdRoutingTcpServer();
			}
			catch (Exception ex)
			{
				try
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// These server state handlers only log, and they swallow any exception from logging.
		/// </summary>
		private void IpdRoutingTcpServerOnServerClosed(object sender, System.EventArgs e)
		{
			try
			{
				Log.CLog.Log.AddLog(m_LogType,
									(string)_logPrefix + " : IpdRoutingTcpServerOnServerClosed");
			}
			catch
			{
			}
		}

		private void IpdRoutingTcpServerOnServerStarted(object sender, System.EventArgs e)
		{
			try
			{
				Log.CLog.Log.AddLog(m_LogType,
									(string)_logPrefix + " : IpdRoutingTcpServerOnServerStarted");
			}
			catch
			{
			}
		}

		private void UdpServerOnServerStarted(object sender, System.EventArgs e)
		{
			try
			{
				Log.CLog.Log.AddLog(m_LogType,
									(string)_logPrefix + " : UdpServerOnServerStarted");
			}
			catch
			{
			}
		}

		private void UdpServerOnServerClosed(object sender, System.EventArgs e)
		{
			try
			{
				Log.CLog.Log.AddLog(m_LogType,
									(string)_logPrefix + " : UdpServerOnServerClosed");
			}
			catch
			{
			}
		}

		/// <summary>
		/// Unlike the TCP case, the failed server is detached and closed on this thread, but the
		/// restart runs on a separate background thread named "Restart UDP".
		/// </summary>
		private void UdpServerOnConnectionFailed(object sender, System.EventArgs e)
		{
			try
			{
				Log.CLog.Log.AddError(m_LogType,
									  (string)_logPrefix + " : UdpServerOnConnectionFailed IpdRouting server failed : " +
									  ((TcpErrorEventArgs)e).Error);
				StopUdpServer();
				Thread _thread = new Thread(
					new ThreadStart(
					 StartUdpServer), 10240);

				_thread.Name = "Restart UDP";
				_thread.Priority = ThreadPriority.Normal;
				_thread.IsBackground = true;

				_thread.Start();
			}
			catch (Exception ex)
			{
				try
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Treats a UDP contact as a request to connect. If a TCP channel to the sender's address
		/// already exists, the event is dropped. Otherwise an outbound TCP connection to that
		/// address on IpdRoutingTcpPort is negotiated on a background thread.
		/// </summary>
		private void UdpServerOnConnectionAccepted(object sender, System.EventArgs e)
		{
			UdpInfoEventArgs arg = (UdpInfoEventArgs)e;
			if (Config.LogDebugInfo)
			{
					Log.CLog.Log.AddLog(m_LogType,
										(string)_logPrefix + " : UdpServerOnConnectionAccepted: " + arg);
			}

			//if a tcp already exist from the same machine, we don't create a default tcp
			IPAddress _address = ((UdpInfoEventArgs)e).EndPoint.Address;
			TcpChannel tcptransport = TransportManager.Current.Contains(_address);
			if (tcptransport != null)
			{
				Log.CLog.Log.AddLog(m_LogType,
				(string)_logPrefix + " : " + string.Format("UdpServerOnConnectionAccepted: Tcp host {0} : {1} already started, abort this connection.", tcptransport.HostName, tcptransport.IPAddress.ToString()));
				return;
			}

			
			// The host open data carries an address and a port, so TcpInit dials out instead of
			// wrapping an accepted socket.
			TcpInit clientTcpInit = new TcpInit(new TcpChannelHostOpenData(arg.EndPoint.Address, Config.IpdRoutingTcpPort));

			if (clientTcpInit == null)
			{
				Log.CLog.Log.AddLog(187,
									(string)_logPrefix + " : UdpServerOnConnectionAccepted: tcpInit is null");

				return;
			}

			Thread thread = new Thread(
				new ThreadStart(
				clientTcpInit.StartRoutingConnection), 10240);

			thread.Name = "UdpConn " + arg.EndPoint.ToString();
			thread.Priority = ThreadPriority.Normal;
			thread.IsBackground = true;

			thread.Start();
		}

		/// <summary>
		/// Relays broadcast data to local applications only when the event carries
		/// BroadcastDataEventArgs and EnableBroadcast is set. Each handler whose Application is not
		/// 1 receives the data. With TestBroadcast on, each handler is tested first and only the
		/// ones left ReadyForBroadcast are sent to. A failed Send is logged and the loop goes on to
		/// the next handler.
		/// </summary>
		private void _udpServer_OnBroadcastData(object sender, System.EventArgs e)
		{
			try
			{
				if (e is BroadcastDataEventArgs && Config.EnableBroadcast == true)
				{
					// A null list means nothing is sent.
					List<IpdCommHandler> list = Applications.Current.GetAllHandler();

					if (list != null)
					{
						foreach (IpdCommHandler handler in list)
						{
							if (handler.Application != 1 && handler != null)
							{
								if (Config.TestBroadcast == true)
								{
									handler.TestConnection();
									if (handler.ReadyForBroadcast == true)
									{
										if (!handler.Send(((BroadcastDataEventArgs)e).Data) )
											Log.CLog.Log.AddError(m_LogType,	// Common
																  _logPrefix + " : HandleCommand BroadcastData send failed");
									}
								}
								else
								{
									if (!handler.Send(((BroadcastDataEventArgs)e).Data) )
										Log.CLog.Log.AddError(m_LogType,	// Common
																_logPrefix + " : HandleCommand BroadcastData send failed");
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Delegates the key lookup to TransportManager; ForceLostLink treats a null result as an
		/// unknown key.
		/// </summary>
		public ITransport GetTransport(string key)
		{
			return TransportManager.Current.GetTransport(key);
		}

		/// <summary>
		/// Returns the data of the XT host registered under xtKey, or null when HostRouter has
		/// none.
		/// </summary>
		public XtHostData GetXtData(string xtKey)
		{
			XtHost host = HostRouter.Current.GetXt(xtKey);
			if (host != null)
			{
				return host.Data;
			}
			return null;
		}

		/// <summary>
		/// An unknown key is logged as critical and ignored. Otherwise the transport's own
		/// ForceLostLink drops the link.
		/// </summary>
		public void ForceLostLink(string transportKey)
		{
			ITransport transport = GetTransport(transportKey);
			if (transport == null)
			{
				Log.CLog.Log.AddCritical(m_LogType,  // Common
										 _logPrefix + " : ForceLostLink: cannot get transport " + transportKey);

				return;
			}

			transport.ForceLostLink();
		}

		/// <summary>
		/// Holds the latest GUI error message. Current_OnGuiError and the LastError setter write
		/// it, and GetData reads it.
		/// </summary>
		private string _lastError = string.Empty;
		private void Current_OnGuiError(object sender, EventArgs e)
		{
			try
			{
				// The cast throws for any EventArgs that is not an ErrorEventArgs. That exception
				// is logged and _lastError keeps its previous value.
				_lastError = ((ErrorEventArgs)e).Error;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,
										  ex);
			}
		}

		#region IMonitorable Members

		/// <summary>
		/// The monitoring properties below read live values from HostRouter, TransportManager, the
		/// channel classes and PcHost on every get; nothing is cached in this class.
		/// </summary>
		public string HostsSnapshot
		{
			get
			{
				return HostRouter.Current.Snapshot();
			}
		}

		public string TransportsSnapshot
		{
			get
			{
				return TransportManager.Current.Snapshot();
			}
		}

		public uint HostId
		{
			get
			{
				return HostRouter.Current.LocalHostId;
			}
		}

		public Int64 TcpLostLink
		{
			get
			{
				return TcpChannel.LostLink;
			}
		}

		public Int64 SerialLostLink
		{
			get
			{
				return SerialChannel.LostLink;
			}
		}

		public Int64 TcpNewLink
		{
			get
			{
				return TcpChannel.NewLink;
			}
		}

		public Int64 SerialNewLink
		{
			get
			{
				return SerialChannel.NewLink;
			}
		}

		public Int64 WatchDogRunCount
		{
			get
			{
				return WatchDog.Current.RunCount;
			}
		}

		public Int64 GetHostIdCount
		{
			get
			{
				return PcHost.GetHostIdCount;
			}
		}

		public List<PcHostData> RoutingPcs
		{
			get
			{
				return HostRouter.Current.PcHostDatas;
			}
		}

		public List<XtHostData> RoutingXts
		{
			get
			{
				return HostRouter.Current.XtHostDatas;
			}
		}

		public List<IpdAppData> RoutingApps
		{
			get
			{
				return Applications.Current.ApplicationList;
			}
		}

		public string LastError
		{
			get
			{
				return _lastError;
			}
			set
			{
				_lastError = value;
			}
		}

		/// <summary>
		/// Two command sets share the same numbers. For type NONE, matching the grid commands added
		/// in GetData, 0 toggles WinCE mode and 1 clears the longest-execution record. For any
		/// other type, matching the XT links list commands, 0 starts monitoring the transport keyed
		/// by RowData[2] and 1 clears that key. Any other number does nothing.
		/// </summary>
		public void ExecuteCommand(int _IDSession, ICommand _Command)
		{
			try
			{
				if (_Command.Type == MonitoringManager.ValueType.NONE)
				{
					switch (_Command.NumCommand)
					{
						case 0 :
							HostRouter.Current.IsWinCEMode = !HostRouter.Current.IsWinCEMode;
							break;
						case 1 :
							Applications.TimeSpanLongerCommand = 0;
							Applications.TextLongerCommand = "";
							break;
					}
				}
				else
				{
					if (_Command.NumCommand == 0)
					{
						// The key stays in the static field until command 1 clears it. Until then,
						// each GetData call renders that transport's serial status.
						TransportKeyMonitoring = _Command.RowData[2];
					}
					else if (_Command.NumCommand == 1)
					{
						TransportKeyMonitoring = "";
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
		}

		/// <summary>
		/// Rebuilds the whole monitoring view on every call. It first fills a grid of counters with
		/// two grid commands, then adds lists of PC links, XT links, applications, an optional
		/// serial status screen and all transports. An exception is logged and leaves the grid and
		/// lists only partly filled.
		/// </summary>
		public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
		{
			try
			{
				// Host ids appear as the id with its top bit cleared, followed by the raw id (see
				// GetPcHostIdText).
				_Grid.AddValue("RoutingId", GetPcHostIdText(HostId));
				_Grid.AddValue("WorkGroup", Config.WorkGroup);
				_Grid.AddValue("PcUpCount", PcHost.CountUp.ToString());
				_Grid.AddValue("XtUpCount", XtHost.CountUp.ToString());
				_Grid.AddValue("Longer Execution (ms)", Applications.TimeSpanLongerCommand.ToString());
				_Grid.AddValue("Longer Execution Command Type", Applications.TextLongerCommand);
				_Grid.AddValue("LastError", LastError);
				_Grid.AddValue("IsWinCEMode", HostRouter.Current.IsWinCEMode.ToString());

				_Grid.AddValue("TcpNewLink", TcpNewLink.ToString());
				_Grid.AddValue("TcpLostLink", TcpLostLink.ToString());
				_Grid.AddValue("SerialNewLink", SerialNewLink.ToString());
				_Grid.AddValue("SerialLostLink", SerialLostLink.ToString());
				_Grid.AddValue("GetHostIdRecovery", GetHostIdCount.ToString());

				_Grid.AddValue("InitIpDirector", Applications.InitIpDirector.ToString());
				_Grid.AddValue("InitSynchroDB", Applications.InitSynchroDB.ToString());
				_Grid.AddValue("InitIpScheduler", Applications.InitIpScheduler.ToString());
				_Grid.AddValue("InitVtrEngine", Applications.InitVtrEngine.ToString());
				_Grid.AddValue("InitOther", Applications.InitOther.ToString());

				((IListCommand)_Grid).AddCommand(0, "Toggle WinCE mode");
				((IListCommand)_Grid).AddCommand(1, "Reset Longer Execution");

				List l1 = new List((int)LeftMonitoring.PcLink , "PC links");
				l1.AddColumn("HostId");
				l1.AddColumn("IpAddress");
				l1.AddColumn("WatchDogAnswer");
				l1.AddColumn("Status");

				// Row color follows host status: up or local is light green, down or failed is
				// red, any connecting stage or host id request is orange, and undefined is white.
				Color c = new Color();
				c = Color.White ;
				foreach (PcHostData pcHostData in RoutingPcs)
				{
					switch (pcHostData.Status)
					{
					case HostStatus.Undefined:
						c = Color.White;
						break;
					case HostStatus.HostUp:
					case HostStatus.LocalHost:
						c = Color.LightGreen;
						break;
					case HostStatus.HostDown:
					case HostStatus.ConnectionFailed:
						c = Color.Red;
						break;
					case HostStatus.ConnectingStartUp:
					case HostStatus.ConnectingRouting:
					case HostStatus.ConnectingWatchDog:
					case HostStatus.GetHostId:
						c = Color.Orange;
						break;
					}
					
                    string s;
                    // An empty message shows only the status; otherwise the cell reads "Status -
                    // message".
                    if (pcHostData.Message.Length <= 0)
                        s = pcHostData.Status.ToString();
                    else
                        s = string.Format("{0} - {1}", pcHostData.Status.ToString(), pcHostData.Message);

				   	l1.AddRow(c, GetPcHostIdText(pcHostData.HostId), pcHostData.IpAddress.ToString(), GetWatchDogAnswerText(pcHostData), s);
				}

				_List.AddList(l1);

				List l2 = new List((int)LeftMonitoring.XtLink , "XT links");
				l2.AddColumn("HostId");
				l2.AddColumn("MainPc");
				l2.AddColumn("CommPort");
				l2.AddColumn("WatchDogAnswer");
				l2.AddColumn("Status");

                // XT rows use the same colors. c is not reset per row, so a status with no case
                // below keeps the color of the previous row, or of the last PC row.
                foreach (XtHostData xtHostData in RoutingXts)
				{
					switch (xtHostData.Status)
					{
					case HostStatus.HostUp:
						c = Color.LightGreen;
						break;
					case HostStatus.HostDown:
					case HostStatus.ConnectionFailed:
						c = Color.Red;
						break;
					case HostStatus.ConnectingStartUp:
					case HostStatus.ConnectingRouting:
					case HostStatus.ConnectingWatchDog:
					case HostStatus.GetHostId:
						c = Color.Orange ;
						break;
					}
					
					string s;
					if (xtHostData.Message.Length <= 0)
						s = xtHostData.Status.ToString();
					else
						s = string.Format("{0} - {1}", xtHostData.Status.ToString(), xtHostData.Message);

					string commPort;
					// A CommPort value of "REM:" is displayed as "Remote".
					if (xtHostData.CommPort.Equals("REM:"))
						commPort = "Remote";
					else
						commPort = xtHostData.CommPort;

                    l2.AddRow(c, xtHostData.HostId.ToString() , GetPcHostIdText(xtHostData.MainPc) , commPort, GetWatchDogAnswerText(xtHostData), s);
				}

				l2.AddCommand( 0, "Start monitoring this connection");
				l2.AddCommand( 1, "Stop monitoring all connection");
				_List.AddList(l2);

                List l3 = new List((int)LeftMonitoring.Application , "Applications");
                l3.AddColumn("HostId");
				l3.AddColumn("Application");
				foreach (IpdAppData ipdApp in RoutingApps )
				{
					// Adds one row per application byte, named by casting the byte to
					// SocketStaticType.
					foreach( byte i  in ipdApp.Applications )
						l3.AddRow(GetPcHostIdText(ipdApp.HostId), ((SocketStaticType)i).ToString());
				}
				_List.AddList(l3);

				// Only a serial transport produces a status list. Other transport kinds and
				// unknown keys add nothing, and any exception in this block is swallowed.
				if (TransportKeyMonitoring != "")
				{
					try
					{
						ITransport transport = TransportManager.Current.GetTransport(TransportKeyMonitoring);
						if (transport != null)
						{
							if (transport is SerialChannel)
							{
								((SerialChannel)transport).UpdateDebugScreen(true);

								byte [] buffer = ((SerialChannel)transport).GetDebugScreen();

								// Splits the debug screen into lines of at most 80 characters, one
								// char per byte. A 200-byte buffer gives lines of 80, 80 and 40
								// characters, and an empty buffer gives no lines.
								int currOffset = 0;
								int len = buffer.Length - currOffset < 80 ? buffer.Length - currOffset : 80;
								char [] charbuf = new char[80];
								ArrayList linesList = new ArrayList();
								while (currOffset < buffer.Length)
								{
									Array.Copy(buffer, currOffset, charbuf, 0, len);

									linesList.Add(new String(charbuf, 0, len));

									currOffset += len;
									len = buffer.Length - currOffset < 80 ? buffer.Length - currOffset : 80;
								}

								List l = new List((int)LeftMonitoring.TransportInfo + 1, "Serial Status on " + TransportKeyMonitoring);
								l.AddColumn("Serial Status");
								foreach (string serLine in linesList)
								{
									l.AddRow(serLine);
								}

								_List.AddList(l);
							}
						}
					}
					catch
					{
					}
				}

				List l4 = new List((int)LeftMonitoring.TransportDebug , "Transports");
				l4.AddColumn("HostId");
				l4.AddColumn("Type");
				l4.AddColumn("Status");
				// Walks every transport in TransportManager.Transports. The Type and Status
				// columns show their ToString names.
				using (Dictionary<string, ITransport>.ValueCollection.Enumerator e = TransportManager.Current.Transports.GetEnumerator())
				{
					uint hostId;
					while(e.MoveNext()) 
					{
						// Clears the top bit as GetPcHostIdText does. A HostId of 0x80000005 is
						// shown as "5 - " followed by the raw HostId.
						hostId = (uint)e.Current.HostId & 0x7FFFFFFF;
						l4.AddRow(hostId.ToString() + " - " + e.Current.HostId.ToString(), e.Current.Type.ToString(), e.Current.Status.ToString());
					}
					e.Dispose();				
				}

				_List.AddList(l4);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,ex);
			}
		}
		#endregion

		#region IMonitorable Members
		/// <summary>
		/// Returns the constant module name, "Routing", to the monitoring manager.
		/// </summary>
		public string GetName()
		{
			return "Routing";
		}
		#endregion

		/// <summary>
		/// Clears bit 31 and shows the result before the full value. 2147483653 (0x80000005)
		/// becomes "5 - 2147483653", while an id below 2^31 appears twice, as in "7 - 7".
		/// </summary>
		internal string GetPcHostIdText(uint hostId)
		{
			return (hostId & 0x7FFFFFFF).ToString() + " - " + hostId.ToString();
		}

		/// <summary>
		/// If both times are DateTime.MinValue, no watchdog round has run and the text is "Not
		/// Available". An answer earlier than the start, such as a set start with the answer still
		/// at MinValue, gives "No answer". Otherwise the round trip and the host's maximum answer
		/// time are shown in whole milliseconds: a start at t, an answer at t+250 ms and a 400 ms
		/// maximum give "250 (400)". An exception is logged and yields an empty string.
		/// </summary>
		internal string GetWatchDogAnswerText(IHost host)
		{
			try
			{
				if (host.WatchDogStarted == DateTime.MinValue && host.WatchDogAnswer == DateTime.MinValue)
				{
					return "Not Available";
				}

				TimeSpan retval = host.WatchDogAnswer - host.WatchDogStarted;
				if ( retval < TimeSpan.Zero )
				{
					return "No answer";
				}

				return string.Format("{0:0#} ({1:0#})", retval.TotalMilliseconds, host.WatchDogMaxAnswer.TotalMilliseconds);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,
										  ex);
			}
			return "";
		}

		// Thread to verify dictionnaries
		private void DoVerifyDictionnaries()
		{
			// Calls HostRouter.VerifyDictionnaries every 10 seconds until the thread is aborted.
			// Any other exception is logged and the loop keeps going.
			try
			{
				while (true)
				{
					try
					{
						HostRouter.Current.VerifyDictionnaries();
					}
					catch (ThreadAbortException)
					{
						break;
					}
					catch (Exception ex)
					{
						Log.CLog.Log.AddException(m_LogType,
												  ex);
					}

					Thread.Sleep(10000/*10 seconds*/);
				}
			}
			catch (ThreadAbortException)
			{
				// Do nothing 
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType,
										  ex);
			}
		}

	}
}
