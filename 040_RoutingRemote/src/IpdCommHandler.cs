/*
 * Serves one accepted TCP connection from a local application, decoding each incoming frame by the
 * command byte at index 3 and then answering it, forwarding it to another local connection's
 * handler, or passing it to HostRouter for another host. The constructor hooks the transport's
 * failure and data events and starts reading, so frames arrive through _transport_OnReceivedData,
 * which logs them and calls HandleCommand. _application stays zero until an Init frame succeeds,
 * and CloseConnection, SendCloseConnection, SendApplicationsListChanged and ToString use whatever
 * value it holds. Outgoing frames, both answers and forwarded ones, go through Send, which reports
 * success only when the whole buffer was written.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Net;

using CIpRemoteCom;
using Log;

namespace RoutingRemote
{
	/// <summary>
	/// Works with the global Applications, HostRouter, TransportManager and GuiController
	/// singletons; Applications.Current.GetHandler finds another handler by application id byte,
	/// which is how one connection forwards frames to another.
	/// </summary>
	public class IpdCommHandler
	{
		private static int m_LogType = 95;

		/// <summary>
		/// Caps the hex dumps in BuildInputLog and BuildOutputLog: a 20-byte frame logs indices 0
		/// to 15 and then the note "16 bytes max displayed".
		/// </summary>
		public const int MaxLogBytesDisplayed = 16;
		private const int Offset = 3;

		private TcpComm.TcpHelper _transport;
		private string _logPrefix;
		private string _logDataPrefix;
		/// <summary>
		/// Application id byte taken from index 4 of a valid Init frame; zero until then.
		/// </summary>
		private byte _application;

		/// <summary>
		/// Builds the reply frames; _routingData is a single instance that GetApplicationsList and
		/// SendCloseConnection overwrite for each message rather than creating a new one.
		/// </summary>
		private IpdComm.IpdCommProtocol _ipdCommProtocol = new IpdComm.IpdCommProtocol();
		private IpdComm.RoutingData _routingData = new IpdComm.RoutingData();

		/// <summary>
		/// Takes over an already accepted socket, wiring both transport events before Open and
		/// StartReading so callbacks raised once reading begins reach this handler. On any
		/// exception it logs and calls Close(true), which also tries to send a CloseConnection
		/// frame to the peer.
		/// </summary>
		public IpdCommHandler(System.Net.Sockets.Socket clientSocket)
		{
			try
			{
				_logPrefix = "IpdCommHandler";
				_logDataPrefix = "IpdCommData";

				IPEndPoint remoteEndPoint = (IPEndPoint)clientSocket.RemoteEndPoint;

				_transport = new TcpComm.TcpHelper(false);
				_transport.OnConnectionFailed += new System.EventHandler(_transport_OnConnectionFailed);
				_transport.OnReceivedData += new System.EventHandler(_transport_OnReceivedData);
				_transport.Open(clientSocket);
				_transport.StartReading();
			}
			catch (Exception e)
			{
			    try {CLog.Log.AddException(m_LogType, e);}catch{};
				try{Close(true);}catch{};
			}
		}

		public byte Application
		{
			get 
			{
				return _application;
			}
		}

		public bool ReadyForBroadcast
		{
			get {return _transport.ReadyForBroadcast;}
		}

		public event System.EventHandler OnConnectionFailed;
		public event System.EventHandler OnConnectionClosed;

		/// <summary>
		/// Logs the transport error and re-raises it to this handler's own OnConnectionFailed
		/// subscribers with the same event args; the cast expects TcpErrorEventArgs, and any other
		/// type ends in the catch.
		/// </summary>
		private void _transport_OnConnectionFailed(object sender, System.EventArgs e)
		{
			try
			{
				CLog.Log.AddError(m_LogType, _logPrefix+" : " + String.Format("_transport_OnConnectionFailed: {0} {1}", ToString(), ((TcpComm.TcpErrorEventArgs)e).Error));
				
				if(OnConnectionFailed != null)
				{
					OnConnectionFailed(this, e);
				}
				else
				{
					CLog.Log.AddError(m_LogType, _logPrefix+" : _transport_OnConnectionFailed OnConnectionFailed not defined");			
				}
			}
			catch (Exception x)
			{
                try {CLog.Log.AddException(m_LogType, x);}catch{};
			}
		}

		/// <summary>
		/// Renders each byte as "[index] = XX " in two-digit hex, so bytes 0x01 0xFF give "[0] = 01
		/// [1] = FF "; if anything throws, such as null data, it logs and returns an empty string.
		/// </summary>
		private string BuildInputLog(byte[] data)
		{
			try
			{
				StringBuilder sb = new StringBuilder("IPD-IN: ");

				for (int i=0;i<data.Length;i++)
				{
					if(i >= MaxLogBytesDisplayed)
					{
						sb.Append(MaxLogBytesDisplayed.ToString());
						sb.Append(" bytes max displayed");
						break;
					}
					sb.Append(String.Format("[{0}] = {1} ", i.ToString(), data[i].ToString("X2")));
				}

				return sb.ToString();
			}
			catch (Exception e)
			{
                try {CLog.Log.AddException(m_LogType, e);}catch{};
			}
			return string.Empty;
		}

		/// <summary>
		/// Entry point for every frame the transport delivers: SendData frames are logged under
		/// _logDataPrefix and all others under _logPrefix, and the dump is built only when
		/// Config.LogDebugInfo is set.
		/// </summary>
		private void _transport_OnReceivedData(object sender, System.EventArgs e)
		{
			try
			{
				// Locking the transport object makes frames on this connection handled one after
				// another, and serialises them with any other code that locks the same object.
				lock(_transport)
				{
					TcpComm.TcpEventData protoMessage = (TcpComm.TcpEventData)e;
				
					// The length test guards the index 3 read; frames of 3 bytes or fewer still
					// reach HandleCommand, which rejects them.
					if(protoMessage.Data.Length > 3 && protoMessage.Data[3] == (byte)IpdComm.IpdCommand.SendData)
					{
						if(Config.LogDebugInfo)
						{
							CLog.Log.AddLog(m_LogType, _logDataPrefix+" : "+BuildInputLog(protoMessage.Data));
						}
					}
					else if(Config.LogDebugInfo)
					{
						CLog.Log.AddLog(m_LogType, _logPrefix+" : "+BuildInputLog(protoMessage.Data));
					}

					HandleCommand(protoMessage.Data);
				}
			}
			catch (Exception x)
			{
                try {CLog.Log.AddException(m_LogType, x);}catch{};
			}
		}

		/// <summary>
		/// Dispatches on the command byte at index 3. The fixed header is 14 bytes: a target host
		/// id in bytes 4 to 7, an application byte at 8, a source host id in bytes 9 to 12 and an
		/// application byte at 13, with host ids read by BitConverter in the platform byte order.
		/// Every exception is logged and swallowed, so none leaves this method.
		/// </summary>
		public void HandleCommand(byte[] data)
		{
			try
			{
				if(data != null && data.Length > 3)
				{
					switch((byte)data[3])
					{
						// Expects exactly 5 bytes with the application id at index 4. An answer is
						// sent either way, carrying ErrorCode.INVALID for a wrong length and OK
						// otherwise.
						case (byte)IpdComm.IpdCommand.Init : 
						{
							SocketStaticType socketType;
							byte code;
							if(data.Length != 5)
							{
								CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand Init invalid length = "+data.Length.ToString());
								code = (byte)IpdComm.ErrorCode.INVALID;
							}
							else
							{
								socketType = (SocketStaticType)data[4];
								CLog.Log.AddLog(m_LogType, _logPrefix+" : HandleCommand Init: "+socketType.ToString());
								// SetApplication returning false means this id is already
								// registered; the earlier handler is closed with Close(false), so
								// no CloseConnection frame is sent to it, and initialisation here
								// continues.
								if(!Applications.Current.SetApplication(HostRouter.Current.LocalHostId, data[4]))
								{
									CLog.Log.AddError(m_LogType, _logPrefix + " : " + String.Format("HandleCommand Init: application {0} already initialized, will remove previous connection", socketType.ToString()));
									
									IpdCommHandler previousHandler;
									previousHandler = Applications.Current.GetHandler(data[4]);
									if(previousHandler == null)
									{
										CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand Init: cannot find previous connection for "+socketType.ToString());
									}
									else
									{
										if(Config.LogDebugInfo)
										{
											CLog.Log.AddLog(m_LogType, _logPrefix+" : HandleCommand Init: close previous connection for "+socketType.ToString());
										}
										previousHandler.Close(false);
									}

								}
								// Per-type Init counters; any id other than the four listed counts
								// under InitOther.
								switch(socketType)
								{
									case SocketStaticType.SocketStaticType_IPDirector:
										Applications.InitIpDirector++;
										break;
									case SocketStaticType.SocketStaticType_IPScheduler: 
										Applications.InitIpScheduler++;
										break;
									case SocketStaticType.SocketStaticType_SynchroDB:
										Applications.InitSynchroDB++;
										break;
									case SocketStaticType.SocketStaticType_VtrEngine:
										Applications.InitVtrEngine++;
										break;
									default:
										Applications.InitOther++;
										break;
								}

								code = (byte)IpdComm.ErrorCode.OK;

								_application = data[4];
								CLog.Log.AddLog(m_LogType, _logPrefix+" : " + String.Format("HandleCommand Init: application {0} successfully initialized", socketType.ToString()));
								
								GuiController.Current.DisplayGuiMessage(String.Format("Local application {0} started.", socketType.ToString()));
							}

							byte[] answer = _ipdCommProtocol.BuildInitAnswerRequest(code, HostRouter.Current.LocalHostId);
							if(Send(answer) == false)
							{
								CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand Init: send failed");
							}
							break;
						}
						case (byte)IpdComm.IpdCommand.GetHostId :
						{
							CLog.Log.AddLog(m_LogType, _logPrefix+" : HandleCommand GeHostId:");
							byte[] answer = _ipdCommProtocol.BuildGetHostIdAnswerRequest(HostRouter.Current.LocalHostId);
							if(Send(answer) == false)
							{
								CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand GeHostId: send failed");
							}
							break;
						}
						case (byte)IpdComm.IpdCommand.GetHostsList :
						{
							CLog.Log.AddLog(m_LogType, _logPrefix+" : HandleCommand GetHostsList:");
							byte[] answer = _ipdCommProtocol.BuildGetHostsListAnswerRequest(HostRouter.Current.GetHostsList());
							if(Send(answer) == false)
							{
								CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand GetHostsList: send failed");
							}
							break;
						}
						case (byte)IpdComm.IpdCommand.GetApplicationsList :
						{
							// Needs exactly the 14-byte header. The reply's routing data names the
							// router as source application and copies both host ids and the target
							// application byte from the frame, and the list holds the applications
							// of the source host id from bytes 9 to 12.
							if(data.Length != 14)
							{
								CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand GetApplicationsList: invalid length = "+data.Length.ToString());
								return;
							}

							uint sourceHostId;
							sourceHostId = BitConverter.ToUInt32(data, 9);
							_routingData.SourceHostId = sourceHostId;

							_routingData.SourceApplicationId = (byte)CIpRemoteCom.SocketStaticType.SocketStaticType_Router;

							uint targetHostId;
							targetHostId = BitConverter.ToUInt32(data, 4);
							_routingData.TargetHostId = targetHostId;
							_routingData.TargetApplicationId = data[8];
							
							CLog.Log.AddLog(m_LogType, _logPrefix+" : " + String.Format("HandleCommand GetApplicationsList: {0}-{1} {2}", targetHostId.ToString(),((SocketStaticType)data[8]).ToString(), sourceHostId.ToString()));

							byte[] answer = _ipdCommProtocol.BuildGetApplicationsListAnswerRequest(_routingData, Applications.Current.GetApplications(sourceHostId));
							if(Send(answer) == false)
							{
								CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand GetApplicationsList: send failed");
							}
							break;
						}
						case (byte)IpdComm.IpdCommand.SendData:
						{
							// A payload must follow the 14-byte header, so 14 bytes or fewer are
							// rejected. If HostRouter reports the source host id as routable, the
							// whole frame goes to HostRouter.Route; otherwise it is forwarded
							// unchanged to the local handler registered for the application byte
							// at index 13.
							if(data.Length <= 14)
							{
								CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand SendData: invalid length = "+data.Length.ToString());
								return;
							}
							uint targetHostId;
							uint sourceHostId;
							targetHostId = BitConverter.ToUInt32(data, 4);
							sourceHostId = BitConverter.ToUInt32(data, 9);
							if(Config.LogDebugInfo)
							{
								CLog.Log.AddLog(m_LogType, _logDataPrefix+" : " + String.Format("HandleCommand SendData: {0}-{1} {2}-{3}", targetHostId.ToString(),((SocketStaticType)data[8]).ToString(), sourceHostId.ToString(),((SocketStaticType)data[13]).ToString()));
							}
							if(HostRouter.Current.IsRoutable(sourceHostId))
							{
								//route message to PcRouter
								HostRouter.Current.Route(data);
							}
							else
							{
								IpdCommHandler targetHandler;
								targetHandler = Applications.Current.GetHandler(data[13]);
								if(targetHandler == null)
								{
									CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand SendData: target application not found "+((SocketStaticType)data[13]).ToString());
									return;
								}
								
								if(targetHandler.Send(data) == false)
								{
									CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand SendData: send failed");
								}
							}
							break;
						}
						case (byte)IpdComm.IpdCommand.BroadcastData:
						{
							if(data.Length <= 14)
							{
								CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand BroadcastData: invalid length = "+data.Length.ToString());
								return;
							}

							// The command byte is rewritten to BroadcastDataAnswer once, before
							// the loop, so every send below carries it.
							data[3] = (byte)IpdComm.IpdCommand.BroadcastDataAnswer;

							// For each known PcHost, bytes 9 to 12 of the same buffer are
							// overwritten with that host's id, and the buffer is then routed if
							// HostRouter deems that id routable, or otherwise handed to every
							// local handler; with hosts 1 and 2, bytes 9 to 12 hold 1 for the
							// first send and 2 for the second.
							foreach(PcHost p in HostRouter.Current.PcHosts)
							{
								uint targetHostId;
								uint sourceHostId;

								targetHostId = BitConverter.ToUInt32(data, 4);
								sourceHostId = p.HostId;
										
								Buffer.BlockCopy(BitConverter.GetBytes(sourceHostId), 0, data,  9, 4);

								if(Config.LogDebugInfo)
								{
									CLog.Log.AddLog(m_LogType, _logDataPrefix+" : " + String.Format("HandleCommand SendData: {0}-{1} {2}-{3}", targetHostId.ToString(),((SocketStaticType)data[8]).ToString(), sourceHostId.ToString(),((SocketStaticType)data[13]).ToString()));
								}

								if(HostRouter.Current.IsRoutable(sourceHostId))
								{
									//route message to PcRouter
									HostRouter.Current.Route(data);
								}
								else // local host
								{
									Applications.Current.BroadcastDataToAllHandler(data);
								}
							}
							break;
						}
						case (byte)IpdComm.IpdCommand.Ping:
						{
							// Pings for a routable source host id are routed. A local ping whose
							// byte 13 equals ApplicationId.Router is answered here, and any other
							// is forwarded to the matching local handler.
							if(data.Length != 14)
							{
								CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand Ping: invalid length = "+data.Length.ToString());
								return;
							}
							uint targetHostId;
							uint sourceHostId;
							targetHostId = BitConverter.ToUInt32(data, 4);
							sourceHostId = BitConverter.ToUInt32(data, 9);
							CLog.Log.AddLog(m_LogType, _logPrefix+" : " + String.Format("HandleCommand Ping: {0}-{1} {2}-{3}", targetHostId.ToString(),((SocketStaticType)data[8]).ToString(), sourceHostId.ToString(),((SocketStaticType)data[13]).ToString()));
							if(HostRouter.Current.IsRoutable(sourceHostId))
							{
								//route message to PcRouter
								HostRouter.Current.Route(data);
							}
							else // local host
							{
								if(data[13]==(byte)IpdComm.ApplicationId.Router)
								{
									// Turns the request into its answer in place. targetHostId and
									// sourceHostId still hold the values read earlier, so writing
									// each to the opposite offset exchanges them: target 7 and
									// source 3 become target 3 and source 7. Util.Current.Swap is
									// then applied to bytes 8 and 13.
									data[3] = (byte)IpdComm.IpdCommand.PingAnswer;
									//inverse target and source

									Buffer.BlockCopy(BitConverter.GetBytes(targetHostId), 0, data, 9, 4);
									Buffer.BlockCopy(BitConverter.GetBytes(sourceHostId), 0, data,  4, 4);
									Util.Current.Swap(ref data[8], ref data[13]);

									if(Send(data) == false)
									{
										CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand Ping: send failed");
									}
								}
								else
								{
									IpdCommHandler targetHandler;
									targetHandler = Applications.Current.GetHandler(data[13]);
									if(targetHandler == null)
									{
										CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand Ping: target application not found "+((SocketStaticType)data[13]).ToString());
										return;
									}
								
									if(targetHandler.Send(data) == false)
									{
										CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand Ping: forward send failed");
									}
								}
							}
							break;
						}
						case (byte)IpdComm.IpdCommand.PingAnswer:
						{
							// Uses the same 14-byte check and routing as Ping, but a local
							// PingAnswer is never answered here; it is only forwarded to the
							// handler for the application byte at index 13.
							if(data.Length != 14)
							{
								CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand PingAnswer: invalid length = "+data.Length.ToString());
								return;
							}
							uint targetHostId;
							uint sourceHostId;
							targetHostId = BitConverter.ToUInt32(data, 4);
							sourceHostId = BitConverter.ToUInt32(data, 9);
							CLog.Log.AddLog(m_LogType, _logPrefix+" : " + String.Format("HandleCommand PingAnswer: {0}-{1} {2}-{3}", targetHostId.ToString(),((SocketStaticType)data[8]).ToString(), sourceHostId.ToString(),((SocketStaticType)data[13]).ToString()));
							if(HostRouter.Current.IsRoutable(sourceHostId))
							{
								//route message to PcRouter
								HostRouter.Current.Route(data);
							}
							else // local host
							{
								IpdCommHandler targetHandler;
								targetHandler = Applications.Current.GetHandler(data[13]);
								if(targetHandler == null)
								{
									CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand PingAnswer: target application not found "+((SocketStaticType)data[13]).ToString());
									return;
								}
								
								if(targetHandler.Send(data) == false)
								{
									CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand PingAnswer: send failed");
								}
							}
							break;
						}
						case (byte)IpdComm.IpdCommand.CloseConnection:
						{
							// The close request comes from the peer, so Close(false) sends no
							// CloseConnection back. After that, TransportManager is told and the
							// registration for _application on the local host is removed, in that
							// order.
							if(data.Length != 14)
							{
								CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand CloseConnection: invalid length = "+data.Length.ToString());
								return;
							}
							uint targetHostId;
							uint sourceHostId;
							targetHostId = BitConverter.ToUInt32(data, 4);
							sourceHostId = BitConverter.ToUInt32(data, 9);
							CLog.Log.AddLog(m_LogType, _logPrefix+" : " + String.Format("HandleCommand CloseConnection: {0}-{1} {2}-{3}", targetHostId.ToString(),((SocketStaticType)data[8]).ToString(), sourceHostId.ToString(),((SocketStaticType)data[13]).ToString()));
							
							Close(false);
							
							TransportManager.Current.NotifyApplicationClosed(HostRouter.Current.LocalHostId, _application);

							if(Applications.Current.RemoveApplication(HostRouter.Current.LocalHostId, _application))
							{
								CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("HandleCommand CloseConnection: application {0} successfully removed", ((SocketStaticType)_application).ToString()));
							}
							else
							{
								CLog.Log.AddError(m_LogType, _logPrefix + " : " + String.Format("HandleCommand CloseConnection: application {0} removing failed", ((SocketStaticType)_application).ToString()));
							}
							break;
						}
						default:
						{
							// Casting an undefined command value to the enum prints its number.
							CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand: Unknown command "+((IpdComm.IpdCommand)data[3]).ToString());
							break;
						}
					}
				}
				else
				{
					// Reached for null data or frames of 3 bytes or fewer; the length is logged
					// only when data is not null.
					CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand: invalid data");
					if(data!=null)
					{
						CLog.Log.AddError(m_LogType, _logPrefix+" : HandleCommand: length = "+data.Length);
					}
				}
			}
			catch (Exception e)
			{
                try {CLog.Log.AddException(m_LogType, e);}catch{};
			}
		}

		/// <summary>
		/// When sendToIpdComm is true, the CloseConnection frame is sent first, while the transport
		/// is still open. OnConnectionClosed is then raised with null event args. Returns the
		/// transport's status, or 10 if anything throws.
		/// </summary>
		public short Close(bool sendToIpdComm)
		{
			try
			{
				CLog.Log.AddLog(m_LogType, _logPrefix + " : Close: closing transport, sendToIpdComm = "+sendToIpdComm);
				if(sendToIpdComm)
				{
					SendCloseConnection();
				}
				short status = _transport.Close();
				if(OnConnectionClosed != null)
				{
					OnConnectionClosed (this, null);	
				}
				return status;
			}
			catch (Exception e)
			{
                try {CLog.Log.AddException(m_LogType, e);}catch{};
				return 10;
			}
		}
		
		/// <summary>
		/// Same format and cap as BuildInputLog, with an "IPD-OUT: " prefix.
		/// </summary>
		private string BuildOutputLog(byte[] data)
		{
			try
			{
				StringBuilder sb = new StringBuilder("IPD-OUT: ");

				for (int i=0;i<data.Length;i++)
				{
					if(i >= MaxLogBytesDisplayed)
					{
						sb.Append(MaxLogBytesDisplayed.ToString());
						sb.Append(" bytes max displayed");
						break;
					}
					sb.Append(String.Format("[{0}] = {1} ", i.ToString(), data[i].ToString("X2")));
				}

				return sb.ToString();
			}
			catch (Exception e)
			{
                try {CLog.Log.AddException(m_LogType, e);}catch{};
			}
			return string.Empty;
		}

		public void TestConnection()
		{
			try
			{
				_transport.TestConnection();
			}
			catch (Exception e)
			{
                CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Returns true only when the transport reports writing exactly data.Length bytes. Any
		/// other count, or an exception such as null data, gives false.
		/// </summary>
		public bool Send(byte[] data)
		{
			try
			{
				if(data.Length > 3 && data[3] == (byte)IpdComm.IpdCommand.SendData)
				{
					if(Config.LogDebugInfo)
					{
						CLog.Log.AddLog(m_LogType, _logDataPrefix+" : "+BuildOutputLog(data));
					}
				}
				else if(Config.LogDebugInfo)
				{
					CLog.Log.AddLog(m_LogType, _logPrefix+" : "+BuildOutputLog(data));
				}
				if(_transport.Send(data) == data.Length)
				{
					return true; // OK
				}
			}
			catch (Exception e)
			{
                try {CLog.Log.AddException(m_LogType, e);}catch{};
			}
			return false; // Send Failed
		}

		/// <summary>
		/// Builds a CloseConnection frame from the router on the local host to this handler's
		/// application on the same host, reusing _routingData, and ignores whether Send succeeds.
		/// </summary>
		private void SendCloseConnection()
		{
			try
			{
				CLog.Log.AddLog(m_LogType, _logPrefix+" : SendCloseConnection: to "+_application.ToString());
				_routingData.SourceHostId = HostRouter.Current.LocalHostId;
				_routingData.SourceApplicationId = (byte)IpdComm.ApplicationId.Router;
				_routingData.TargetHostId = HostRouter.Current.LocalHostId;
				_routingData.TargetApplicationId = _application;
				byte[] msg = _ipdCommProtocol.BuildCloseConnectionRequest(_routingData);
				Send(msg);
			}
			catch (Exception e)
			{
                try {CLog.Log.AddException(m_LogType, e);}catch{};
			}
		}

		/// <summary>
		/// Tells this connection's application that the application list of hostId changed; the
		/// Send result is not checked.
		/// </summary>
		public void SendApplicationsListChanged(uint hostId)
		{
			try
			{
				CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("SendApplicationsListChanged: {0} to {1}", ((SocketStaticType)_application).ToString(), hostId));
				byte[] msg = _ipdCommProtocol.BuildApplicationsListChanged(hostId);
				Send(msg);
			}
			catch (Exception e)
			{
                try {CLog.Log.AddException(m_LogType, e);}catch{};
			}
		}
		
		/// <summary>
		/// Tells this connection's application that the host list changed; the Send result is not
		/// checked.
		/// </summary>
		public void SendHostsListChanged()
		{
			try
			{
				CLog.Log.AddLog(m_LogType, _logPrefix+" : SendHostsListChanged: to "+((SocketStaticType)_application).ToString());
				byte[] msg = _ipdCommProtocol.BuildHostsListChanged();
				Send(msg);
			}
			catch (Exception e)
			{
                try {CLog.Log.AddException(m_LogType, e);}catch{};
			}
		}

		/// <summary>
		/// Names the handler by its application id; an id that SocketStaticType does not define
		/// prints as a number, and before Init the value is zero.
		/// </summary>
		public override string ToString()
		{
			try
			{
				return "IpdCommHandler: " + ((SocketStaticType)_application).ToString();
			}
			catch (Exception e)
			{
                try {CLog.Log.AddException(m_LogType, e);}catch{};
			}
			return "";
		}
	}
}
