/*
 * Provides the listening side of TCP: TcpServer binds a socket on the given port, accepts clients
 * asynchronously and hands each accepted socket to a TcpConnection running on its own background
 * thread. That TcpConnection calls the server's OnConnectionAccepted handler with a
 * TcpInfoEventArgs holding the client socket. TcpChannelSocketOpenData and TcpChannelHostOpenData
 * are TransportOpenData holders, one for a socket and one for an IP address and port.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO.Ports;
using RenlaNix;
using Log;
using NetConfig;
using TcpComm;
using IpdComm;
using CIpRemoteCom;

namespace RoutingRemote
{
	public class TcpChannelSocketOpenData : TransportOpenData
	{
		Socket _socket;
		public TcpChannelSocketOpenData(Socket socket)
		{
			try 
			{
				_socket = socket;
			}
			catch (Exception ex) 
			{
			}
		}
		public override string ToString()
		{
			try 
			{ 
				// RemoteEndPoint is read only for a connected socket; if it still throws, an empty
				// string is returned.
				if((_socket != null) && (_socket.Connected))
					return "TcpChannelSocketOpenData: " + _socket.RemoteEndPoint.ToString();
				return "TcpChannelSocketOpenData: socket not connected";
			}
			catch (Exception ex) 
			{
					return "";
			}
		}
		
		public Socket Socket
		{
			get {	return _socket;	}
		}
	}



	public class TcpChannelHostOpenData : TransportOpenData

	{
		IPAddress _ipAddress;
		int _port;
		public TcpChannelHostOpenData(IPAddress ipAddress, int port)
		{
			try 
			{
				_ipAddress = ipAddress;
				_port = port;
			}
			catch (Exception ex) 
			{
			}
		}
		public override string ToString()
		{
			try 
			{ 
				return String.Format("TcpChannelHostOpenData: host = {0}, port = {1}",
				_ipAddress.ToString(), _port.ToString());
			}
			catch (Exception ex) 
			{
				return "";
			}
		}
		
		public  IPAddress IpAddress
		{
			get {  return _ipAddress;	}
		}
		
		public  Int32 Port
		{
			get {  return _port;	}
		}
	}




	public class TcpServer
	{
		/// <summary>
		/// Used as the listen backlog passed to Listen.
		/// </summary>
		public const int MaxConnections = 1;

		public event EventHandler OnServerStarted;
		public event EventHandler OnServerClosed;
		public event EventHandler OnConnectionAccepted;
		public event EventHandler OnConnectionFailed;
		static int m_LogType = 95;

		Socket	_socket;
		int		_port;
		string _logPrefix;
		/// <summary>
		/// Set by Close so that the accept callback fired by closing the socket skips EndAccept.
		/// </summary>
		bool _closing;

		public TcpServer(int port)
		{
			try 
			{
				_logPrefix = "TcpServer";

				CLog.Log.AddLog(m_LogType, _logPrefix + " : TcpServer created for port " + port.ToString()); 
				_port = port;
			}

			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch
				{
				}
			}
		}

        public void Open()
		{
			try 
			{
				// Reopening closes any existing socket first, which also raises OnServerClosed.
				if(_socket != null)
					Close();

				_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				// Binds to every local IPv4 address on _port. OnServerStarted fires before the
				// first BeginAccept is issued.
				IPEndPoint ipLocal = new IPEndPoint (IPAddress.Any, _port);
				_socket.Bind(ipLocal);
				_socket.Listen(MaxConnections);
				if(OnServerStarted != null)
					OnServerStarted(this, new EventArgs()); 
				_socket.BeginAccept(new AsyncCallback(OnClientConnect), null);
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}

		private void OnClientConnect(IAsyncResult asyn)
		{
			try
			{
                if (! _closing)
				{
					// Each accepted client is handed off to its own thread; the next BeginAccept
					// is issued only after that thread has started.
					Socket client = _socket.EndAccept(asyn);

					TcpConnection conn = new TcpConnection(client, OnConnectionAccepted);

					if(conn == null)
					{
						CLog.Log.AddError(m_LogType, _logPrefix + " : OnClientConnect: connection is null");
						return;
					}

					// 10240 is the thread's maximum stack size in bytes; the background flag keeps
					// the thread from holding the process open.
					Thread thread = new Thread(new ThreadStart(conn.HandleConnection), 10240);
					thread.Name = "TcpConn " + client.RemoteEndPoint.ToString();
					thread.IsBackground = true;
					thread.Start();

					// continue listening
					_socket.BeginAccept(new AsyncCallback(OnClientConnect), null);
				}
			}
			catch (Exception ex)
			{
				try
				{
					CLog.Log.AddException(m_LogType, ex);
					// Any failure in the accept path is passed to OnConnectionFailed as a
					// TcpErrorEventArgs carrying the exception text.
					TcpErrorEventArgs tcpErrArgs = new TcpErrorEventArgs(ex.ToString());
					if(this.OnConnectionFailed != null)
						OnConnectionFailed(this, tcpErrArgs);
					else
						CLog.Log.AddError(m_LogType, _logPrefix + " : OnClientConnect OnConnectionFailed not defined");
				}
				catch
				{
				}
			}
				
			try 
			{
				_closing = false;
				CLog.Log.AddLog(m_LogType, _logPrefix + " : OnClientConnect graceful shutdown");
			}
			catch
			{
			}
		}

		public void Close()
		{
			try 
			{
                _closing = true;
				CLog.Log.AddLog(m_LogType, _logPrefix + " : Close closing port " + _port.ToString());
				if(OnServerClosed != null)
					OnServerClosed(this,new EventArgs());		
				if(_socket != null)
				{
					_socket.Close();
					_socket = null;
				}
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	
				{
				}
			}
		}
	}


	public class TcpConnection
	{
		static int m_LogType = 95;

		Socket _client;
		EventHandler _onConnectionAccepted;
		string _logPrefix;
		public TcpConnection(Socket client, EventHandler onConnectionAccepted)
		{
			try 
			{
				_client = client;
				_onConnectionAccepted = onConnectionAccepted; 
				_logPrefix = "TcpConnection"; 
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}

        public void  HandleConnection()
		{
			try 
			{
				CLog.Log.AddLog(m_LogType, _logPrefix + " : HandleConnection: connection accepted from client: " + _client.RemoteEndPoint.ToString() + " on " + _client.LocalEndPoint.ToString()); 

				if(_onConnectionAccepted == null) 
				{	
					CLog.Log.AddError(m_LogType, _logPrefix +" : HandleConnection: no OnConnectionAccepted delegate exists !!!");
					return;	
				}
				// The handler receives this TcpConnection as sender, not the TcpServer, and gets
				// the accepted socket through TcpInfoEventArgs.ClientSocket.
				TcpInfoEventArgs tcpInfoArgs = new TcpInfoEventArgs(_client);	
			    _onConnectionAccepted(this, tcpInfoArgs);
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}
	}

	public class TcpInfoEventArgs : EventArgs
	{
		Socket _client;
		public TcpInfoEventArgs(Socket client)
		{
			try 
			{
				_client = client;
			}
			catch (Exception ex) 
			{
			}
		}
		public override string ToString()
		{
			try 
			{ 
				return "TcpInfoEventArgs client = " + _client.RemoteEndPoint.ToString();
			}
			catch (Exception ex) 
			{
				return "";
			}
		}
		
		public  Socket ClientSocket
		{
			get {    return _client;	}
		}
	}
}
