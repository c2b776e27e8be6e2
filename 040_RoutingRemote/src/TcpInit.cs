/*
 * Sets up one TCP routing link to a remote PC, starting from either a target address or an already
 * accepted socket. StartRoutingConnection works out the remote IP, drops local and already
 * connected addresses, registers a new TcpChannel with TransportManager, creates or updates the
 * matching PcHost in HostRouter, pings the address, opens the channel, starts reading and asks the
 * remote side for its host id. Most failure branches roll back what was registered so far, mark
 * the host HostDown, and shut down and close an accepted socket before returning. Exceptions are
 * logged and swallowed, so the caller never sees a failure.
 */
using System;
using System.Threading;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Log;

namespace RoutingRemote
{
    /// <summary>
    /// This class is responsible for Tcp Init
    /// </summary>
    public class TcpInit
    {

        #region private

        //--------------------------
        // Refer to CLogType.h In LogSource project.
        // The LogType used for logging the messages in log files.
        //--------------------------
        private static int m_LogType = 95;

        public const string PingMessage = "Ping IpdRouting";
        public const int PingResponseTimeout = 200;

        /// <summary>
        /// Either TcpChannelHostOpenData, which holds an address to connect to, or
        /// TcpChannelSocketOpenData, which wraps a socket that is already connected;
        /// StartRoutingConnection branches on which one it holds.
        /// </summary>
        private TransportOpenData _data;
        private string _logPrefix = "TcpInit";
        #endregion


        #region constructors

        /// <summary>
        /// Only stores the open data; no connection work happens until StartRoutingConnection is
        /// called.
        /// </summary>
        public TcpInit(TransportOpenData data)
        {
            try
            {
                _data = data;
            }
            catch (Exception ex)
            {
                try
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
            }
        }
        #endregion


        #region public funtions
        /// <summary>
        /// start the routing connection
        /// adapted from Routing/StartRouting.cs/DoTransportInitialization
        /// </summary>
        public void StartRoutingConnection()
        {
            
            try
            {
                CLog.Log.AddLog(m_LogType, _logPrefix + " : StartRoutingConnection: starting Tcp connection" + _data.ToString());


                // The remote address is the key for every later step: the local-host check, the
                // duplicate-channel lookup, the PcHost lookup and the ping.
                IPAddress remoteIp;
                if (_data is TcpChannelHostOpenData)
                {
                    remoteIp = ((TcpChannelHostOpenData)_data).IpAddress;
                }
                else if (_data is TcpChannelSocketOpenData)
                {
                    // For an accepted socket the address comes from the socket's remote endpoint
                    // and the port is dropped, so two sockets from the same PC map to the same
                    // channel and host.
                    remoteIp = ((IPEndPoint)((TcpChannelSocketOpenData)_data).Socket.RemoteEndPoint).Address;
                }
                else
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : StartRoutingConnection: unexpected _data " + _data.ToString());
                    ((TcpChannelSocketOpenData)_data).Socket.Shutdown(SocketShutdown.Both);
                    ((TcpChannelSocketOpenData)_data).Socket.Close();
                    return;
                }

                // --- Makes more sense not to create a TcpChannel in the same host!
                if (HostRouter.Current.IsLocalIPAddress(remoteIp))
                {
                    if (Config.LogDebugInfo)
                    {
                        CLog.Log.AddLog(m_LogType, _logPrefix + " : StartRoutingConnection: skip local host, " + remoteIp);
                    }
                    // Only the socket variant holds an open connection that must be shut down and
                    // closed on an early return; the address variant has opened nothing yet, and
                    // the same pattern repeats at each later exit.
                    if (_data is TcpChannelSocketOpenData)
                    {
                        ((TcpChannelSocketOpenData)_data).Socket.Shutdown(SocketShutdown.Both);
                        ((TcpChannelSocketOpenData)_data).Socket.Close();
                    }
                    return;
                }

                // A non-null result means a channel already exists for this address, and this
                // attempt is abandoned without touching that channel or its host.
                TcpChannel tcpChannel = TransportManager.Current.Contains(remoteIp);

                if (tcpChannel != null)
                {
                    if (Config.LogDebugInfo)
                    {
                        CLog.Log.AddLog(m_LogType, _logPrefix + " : " +
                                string.Format("StartRoutingConnection: Tcp host {0} already started, abort this connection.", tcpChannel.ToString()));
                    }
                    if (_data is TcpChannelSocketOpenData)
                    {
                        ((TcpChannelSocketOpenData)_data).Socket.Shutdown(SocketShutdown.Both);
                        ((TcpChannelSocketOpenData)_data).Socket.Close();
                    }
                    return;
                }

                // If comes here, we open the new connection
                tcpChannel = new TcpChannel(remoteIp.ToString());
                // The channel is registered before it is opened, so every later failure path has
                // to call RemoveTransport to take it out again.
                if (TransportManager.Current.AddTransport(tcpChannel) == false)
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : StartRoutingConnection: AddTransport failed for " + tcpChannel);
                    tcpChannel.Close(true, true);
                    if (_data is TcpChannelSocketOpenData)
                    {
                        ((TcpChannelSocketOpenData)_data).Socket.Shutdown(SocketShutdown.Both);
                        ((TcpChannelSocketOpenData)_data).Socket.Close();
                    }
                    return;
                }
                // The link handlers are attached only after registration succeeds, so up, down and
                // failed events from this channel are handled by TransportManager.
                tcpChannel.OnLinkUp += new EventHandler(TransportManager.Current.TcpChannelOnLinkUp);
                tcpChannel.OnLinkDown += new EventHandler(TransportManager.Current.TcpChannelOnLinkDown);
                tcpChannel.OnLinkFailed+=new EventHandler(TransportManager.Current.TcpChannelOnLinkFailed);


                // An existing PcHost is reused and moved to ConnectingRouting. Otherwise a new one
                // is created with id 0, and the whole list is signalled as changed instead of a
                // single host.
                PcHost remote  = HostRouter.Current.GetPc(remoteIp);
                if (remote == null)
                {
                    remote = new PcHost(0, remoteIp, HostStatus.ConnectingRouting);
                    remote.Message = string.Empty;
                    if (HostRouter.Current.AddPcHost(remote) == false)
                    {
                        CLog.Log.AddError(m_LogType, _logPrefix + " : StartRoutingConnection AddPcHost failed");
                        TransportManager.Current.RemoveTransport(tcpChannel);
                        if (_data is TcpChannelSocketOpenData)
                        {
                            ((TcpChannelSocketOpenData)_data).Socket.Shutdown(SocketShutdown.Both);
                            ((TcpChannelSocketOpenData)_data).Socket.Close();
                        }
                        return;
                    }
                    HostRouter.Current.FirePcListChanged();
                }
                else
                {
                    remote.Status = HostStatus.ConnectingRouting;
                    remote.Message = string.Empty;
                    HostRouter.Current.FirePcListChanged(remote);

                }

                // Check if the remote host is alive
                IPStatus replyStatus = Util.Current.Ping(remoteIp);
                // Anything other than Success ends the attempt before Open is called. For example,
                // a TimedOut reply leaves the host HostDown with the message "Ping failed
                // (TimedOut)".
                if (replyStatus != IPStatus.Success)
                {
                    remote.Message = string.Format("Ping failed ({0})", replyStatus.ToString());
                    CLog.Log.AddError(m_LogType, _logPrefix + " : StartRoutingConnection: " + remote.Message);
                    remote.Status = HostStatus.HostDown;
                    HostRouter.Current.FirePcListChanged(remote);
                    TransportManager.Current.RemoveTransport(tcpChannel);    
                    tcpChannel.Close(false, false);
                    if (_data is TcpChannelSocketOpenData)
                    {
                        ((TcpChannelSocketOpenData)_data).Socket.Shutdown(SocketShutdown.Both);
                        ((TcpChannelSocketOpenData)_data).Socket.Close();
                    }
                    return;
                }

                short retCode = 0;
                string errStr = string.Empty;
                
                // The same open data goes to Open, so the address variant connects to the remote
                // host, while the socket variant hands the accepted socket to the channel.
                retCode = tcpChannel.Open(_data, ref errStr);

                if (retCode != 0)
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : " +
                                    string.Format("StartRoutingConnection: Open failed retcode {0}, error {1}, remove transport {2}", retCode.ToString(), errStr, tcpChannel));
                    TransportManager.Current.RemoveTransport(tcpChannel);

                    remote.Status = HostStatus.HostDown;
                    remote.Message = errStr;
                    HostRouter.Current.FirePcListChanged(remote);  
                    return;
                }

                // This step is mandatory to avoid to confuse TCP task in launching a receive on the previous closed socket
                Thread.Sleep(100);

                // Now that the TCP channel is enabled, we send a CurrentHost
                // to HostRouter
                // This must be placed before starting the thread link

                tcpChannel.StartReading();

                // The host status moves from ConnectingRouting to GetHostId here, and the PC list
                // listeners are told about the change.
                remote.Status = HostStatus.GetHostId;
                HostRouter.Current.FirePcListChanged(remote);  


                // Now we can get the host Id of the remote host
                ushort errCode = tcpChannel.GetHostId(false);
                // A nonzero code means the host id exchange failed; the channel is removed and
                // closed, and the host is marked HostDown with the code in its message.
                if (errCode!=0)
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : " +
                                    string.Format("StartRoutingConnection: GetHostId failed {0} {1}", errCode.ToString(), remote));
                    GuiController.Current.DisplayGuiError("GetHostId failed error = " + errCode.ToString());
                    TransportManager.Current.RemoveTransport(tcpChannel);
                    tcpChannel.Close(true, false);
                    
                    remote.Status = HostStatus.HostDown;
                    remote.Message = "GetHostId failed " + errCode.ToString();
                    HostRouter.Current.FirePcListChanged(remote);


                    TransportManager.Current.RemoveTransport(tcpChannel);
                    return;
                }


                // Reached only after open, StartReading and GetHostId have all succeeded.
                CLog.Log.AddLog(m_LogType, _logPrefix + " : StartRoutingConnection: Tcp started " + remote);
                GuiController.Current.DisplayGuiMessage("Tcp transport " + remote.ToString() + " started");

            }
            catch (Exception ex)
            {
                // Logging is wrapped in its own try so that a failing logger cannot throw out of
                // this method.
                try
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
            }

        }
        #endregion


        #region private funtions
        #endregion
    }
}
