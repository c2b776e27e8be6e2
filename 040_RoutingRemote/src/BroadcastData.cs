/*
 * Sends a byte payload to peers according to this host's routing role, or hands it to the local
 * application handlers when the host address is the loopback one. For a Lan or Empty role it makes
 * one local send, then one send to each configured WAN router. For a Wan role it sends to every
 * address of each configured LAN range, then to each WAN router. Every network target except this
 * host's own address gets its own UdpClient, which InternalSend creates, uses once and closes, so
 * a failed target is logged and does not stop the others.
 */
using System;
using System.Collections.Generic;

using Log;
using RoutingRemote;
using System.Net;

namespace RoutingRemote
{
    /// <summary>
    /// Convenience class to send Broadcast message
    /// <remark>Not working with IPv6, need something to handle route (subnet mask ?)</remark>
    /// </summary>
    public class BroadcastData
    {
        private static int     m_LogType = 95;
        private string         _logPrefix = "BroadcastData";

        public void Broadcast(byte[] data)
        {
            try
            {
                // Network delivery happens only when the local address is not IPAddress.Loopback;
                // otherwise the payload stays on this machine and goes to the application handlers
                // in the else branch.
                if (HostRouter.Current.LocalHostIpAddress != IPAddress.Loopback)
                {
                    switch (HostRouter.Current.RoutingTableEntryType)
                    {
                        case RoutingTableEntryType.Lan:
                        case RoutingTableEntryType.Empty:
                            CLog.Log.AddLog(m_LogType, _logPrefix +" : Broadcast: LAN LAN sending startup");
                            // send local broadcast
                            InternalSend(null, data);
                            // send to some specified PC known for routing (other department)
                            foreach (IPAddress ip in Config.RoutingTableWan)
                            {
                                // The WAN list may contain this host's own address, and it is
                                // skipped so the payload is not sent back to this host.
                                if (!ip.Equals(HostRouter.Current.LocalHostIpAddress))
                                {
                                    CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("Broadcast: LAN WAN sending startup"));
                                    InternalSend(ip, data);
                                }
                            }
                            break;

                        case RoutingTableEntryType.Wan:
                            // sending to a specific department
                            foreach (NetConfiguration.Range range in Config.RoutingTableLan)
                            {
                                // Walks the range one address at a time by incrementing the last
                                // octet. For example, a range from .10 to .12 gives sends to .10,
                                // .11 and .12, while a range that fails the prefix or order check
                                // in IsIPAddressInRange gives no sends at all.
                                for (IPAddress ip = range.IPFrom;
                                     Util.Current.IsIPAddressInRange(ip, range);
                                     ip = Util.Current.IPAddressIncrement(ip))
                                {
                                    if (!ip.Equals(HostRouter.Current.LocalHostIpAddress))
                                    {
                                        CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("Broadcast: WAN LAN sending startup"));
                                        InternalSend(ip, data);
                                    }
                                }
                            }

                            // also send to RT WAN to let them know
                            foreach (IPAddress ip in Config.RoutingTableWan)
                            {
                                if (!ip.Equals(HostRouter.Current.LocalHostIpAddress))
                                {
                                    CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("Broadcast: WAN WAN sending startup"));
                                    InternalSend(ip, data);
                                }
                            }
                            break;
                        // Any other routing role sends nothing and is only logged.
                        default:
                            CLog.Log.AddError(m_LogType, _logPrefix + " : Broadcast: invalid RoutingTableEntryType " + HostRouter.Current.RoutingTableEntryType.ToString());
                            break;
                    }
                }
                else
                {
                    // we have to send the broadcast to all registered applications handlers
                    List<IpdCommHandler> hdlList = Applications.Current.GetAllHandler();
                    for (int i = 0; i < hdlList.Count; i++)
                    {
                        // A handler that returns false is logged, and the loop carries on with the
                        // next handler.
                        if (!hdlList[i].Send(data))
                            CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand SendData: send failed");
                    }
                }
            }
            catch (Exception e)
            {
                // An exception reaching this point ends the whole broadcast, and targets not yet
                // reached get nothing; single-target send errors are caught inside InternalSend
                // instead.
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// A null ip selects the parameterless UdpClient, which Broadcast uses for its local send.
        /// A result of zero or less counts as a failure, and the finally block closes the client
        /// whether sending succeeded, failed or threw.
        /// </summary>
        private void InternalSend(IPAddress ip, byte[] data)
        {
            UdpClient udpClient = null;

            try
            {
                // send a simple udp data
                if (ip == null)
                    udpClient = new UdpClient();
                else
                    udpClient = new UdpClient(ip);

                int result = udpClient.SendBroadcastData(data);
                if (result <= 0)
                    CLog.Log.AddError(m_LogType, _logPrefix+" : " + string.Format("InternalSend: {0} UdpClient sending failed", ip));
            }
            catch (Exception e)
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
