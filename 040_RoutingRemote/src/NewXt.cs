/*
 * Announces a local Xt, identified by the host id passed to the constructor, to the routing peers.
 * Broadcast runs up to three rounds, and each round first checks that the Xt is still listed
 * locally with status HostUp, stopping otherwise. It then fans out the NewXt message the same way
 * a data broadcast does: a local send plus WAN routers for a Lan or Empty role, or every LAN range
 * address plus WAN routers for a Wan role, skipping this host's own address. Between rounds it
 * sleeps a random 60 to 66 seconds, so the calling thread is blocked for minutes. Send reaches a
 * single address without these checks.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using Log;
using RoutingRemote;

namespace RoutingRemote
{
    /// <summary>
	/// Convenience class to send NewXt message
	/// 
	/// NewXt:[LocalHostId=[2504648717],OwnerHostId=[0],GatewayHostId=[640328741],ConfName=[],WorkGroup=[DEV_GROUP],GlobalName=[],Comment=[],CommPortAddress=[],Version=[5.66.50.2533],
	/// Build=[2004-12-19: 14:12]
	/// </summary>
	public class NewXt
	{
        private static int      m_LogType = 95;

        /// <summary>
        /// Id of the Xt being announced; it is matched against the local Xt list in each round and
        /// is the id placed in every NewXt message.
        /// </summary>
        private uint            _hostId;
        private string          _logPrefix = "NewXt";

        public NewXt(uint hostId)
		{
            _hostId   = hostId;
        }

        public void Broadcast()
		{
            try
			{
                // One generator per call supplies the random pause between rounds.
                Random r = new Random();

                // sending multiple requests is a better design
                //
                // the reason is that sometime the multicast fails and is usually not notified
                // this way a disconnect Xt appears later than needed when physical connection
                // is reestablished (some kind of timeout)
                for(int i = 1; i <= 3; i++)
                {	
                    // do not re-broadcast if Xt doesn't exist
					bool exist = false;
                    // The check is repeated in every round, so an Xt that goes down or disappears
                    // during a pause stops the remaining rounds.
                    foreach (XtHost xt in HostRouter.Current.GetLocalXts())
                    {
                        if (xt.HostId == _hostId && xt.Status == HostStatus.HostUp)
                        {
							exist = true;
							break;
						}
					}
					
					if(!exist)
					{
						CLog.Log.AddLog(m_LogType, _logPrefix+" : " + string.Format("Broadcast: local Xt {0} not found or not up => abort broadcast", _hostId.ToString()));
						break;
					}
					
					switch (HostRouter.Current.RoutingTableEntryType)
                    {
                        case RoutingTableEntryType.Lan:
                        case RoutingTableEntryType.Empty:
                            if(Config.LogDebugInfo)
                                CLog.Log.AddLog(m_LogType, _logPrefix +" : Broadcast: LAN LAN sending startup, #" + i.ToString());
                            // send local broadcast
                            InternalSend(null);
                            // send to some specified PC known for routing (other department)
                            foreach(IPAddress ip in Config.RoutingTableWan)
                            {
                                if(!ip.Equals(HostRouter.Current.LocalHostIpAddress))
                                {
                                    if(Config.LogDebugInfo)
                                        CLog.Log.AddLog(m_LogType, _logPrefix+" : " + string.Format("Broadcast: {0} LAN WAN sending startup, #{1}", ip.ToString(), i.ToString()));
                                    InternalSend(ip);
                                }
                            }
                            break;
                    
                        case RoutingTableEntryType.Wan:
                            // sending to a specific department
                            foreach(NetConfiguration.Range range in Config.RoutingTableLan)
                            {
                                // Each LAN range is swept from IPFrom by incrementing the last
                                // octet until IsIPAddressInRange fails, with one NewXt per
                                // address.
                                for(IPAddress ip = range.IPFrom;
                                    Util.Current.IsIPAddressInRange(ip, range);
                                    ip = Util.Current.IPAddressIncrement(ip))
                                {
                                    if(!ip.Equals(HostRouter.Current.LocalHostIpAddress))
                                    {
                                        if(Config.LogDebugInfo)
                                            CLog.Log.AddLog(m_LogType, _logPrefix+" : " + string.Format("Broadcast: {0} WAN LAN sending startup, #{1}", ip.ToString(), i.ToString()));
                                        InternalSend(ip);
                                    }
                                }
                            }

                            // also send to RT WAN to let them know
                            foreach(IPAddress ip in Config.RoutingTableWan)
                            {
                                if(!ip.Equals(HostRouter.Current.LocalHostIpAddress))
                                {
                                    if(Config.LogDebugInfo)
                                        CLog.Log.AddLog(m_LogType, _logPrefix+" : " + string.Format("Broadcast: {0} WAN WAN sending startup, #{1}", ip.ToString(), i.ToString()));
                                    InternalSend(ip);
                                }
                            }
                            break;
                        // An unknown routing role sends nothing in this round, but the pause and
                        // the next round still follow.
                        default:
                            CLog.Log.AddError(m_LogType, _logPrefix + " : Broadcast: invalid RoutingTableEntryType " + HostRouter.Current.RoutingTableEntryType.ToString());
                            break;
                    }
                    
                    // random sleep before the next retry
                    Thread.Sleep(r.Next(UdpServer.UdpStartSendTimeout, UdpServer.UdpStartSendTimeout + 6000));
                }             
            }
            catch(Exception e)
			{
                // An exception here ends all remaining rounds; failures on a single target never
                // arrive here because InternalSend catches its own.
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Sends one NewXt to the given address, or through the parameterless client when ip is
        /// null, without checking the Xt's status.
        /// </summary>
        public void Send(IPAddress ip)
        {
            InternalSend(ip);
        }

        /// <summary>
        /// Uses a new client for each target and closes it in finally; a result of zero or less, or
        /// an exception, is logged and not rethrown.
        /// </summary>
        private void InternalSend(IPAddress ip)
        {
            UdpClient	udpClient = null;

			try
			{
				// send a simple HostUp in broadcast
				if(ip == null)
					udpClient = new UdpClient();
				else
					udpClient = new UdpClient(ip);
				
				int result = udpClient.SendNewXt(_hostId);
				if(result <= 0)
                    CLog.Log.AddError(m_LogType, _logPrefix+" : " + string.Format("InternalSend: {0} UdpClient sending failed", ip));
			}
			catch(Exception e)
			{
                CLog.Log.AddError(m_LogType, _logPrefix+" : " + string.Format("InternalSend: {0} Exception catched {1}", ip, e));
			}
			finally
			{
                if (udpClient != null) 
				    udpClient.Close();
			}
		}

        
    }
}
