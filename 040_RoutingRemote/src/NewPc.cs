/*
 * Sends one NewPc announcement through a new UdpClient, either to the given address or, when ip is
 * null, through the parameterless client; failures and exceptions are only logged, and the client
 * is closed in every case.
 */
using System;

using Log;
using RoutingRemote;
using System.Net;

namespace RoutingRemote
{
    /// <summary>
	/// Convenience class to send NewPc message
	/// </summary>
	public class NewPc
	{
        private static int     m_LogType = 95;
        private string         _logPrefix = "NewPc";

        public NewPc()
		{
        }

        public void Send(IPAddress ip)
        {
            UdpClient	udpClient = null;

			try
			{
				// send a simple udp data
				if(ip == null)
					udpClient = new UdpClient();
				else
					udpClient = new UdpClient(ip);
				
				int result = udpClient.SendNewPc();
				// A result of zero or less is a failed send, and the address appears in the log
				// only when one was given.
				if(result <= 0)
                {
                    if(ip != null)
                        CLog.Log.AddError(m_LogType, _logPrefix+" : " + string.Format("Send: {0} UdpClient sending failed", ip.ToString()));
                    else
                        CLog.Log.AddError(m_LogType, _logPrefix+" : Send: UdpClient sending failed");
                }
			}
			catch(Exception e)
			{
                CLog.Log.AddError(m_LogType, _logPrefix+" : " + string.Format("Send: {0} Exception catched {1}", ip, e));
			}
			finally
			{
                if (udpClient != null) 
				    udpClient.Close();
			}
        }
    }
}
