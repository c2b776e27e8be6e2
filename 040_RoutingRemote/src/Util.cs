/*
 * Provides shared helper routines through a lazily created single instance: a byte swap, a short
 * ICMP ping, and IPv4 range helpers used to sweep configured address ranges. A range is accepted
 * only within one /24 prefix, and addresses are stepped by their last octet, so all range logic
 * works on the fourth byte.
 */
using System;
using System.Net;
using System.Text;
using System.Net.NetworkInformation;


using Log;

namespace RoutingRemote
{
	/// <summary>Util</summary>
	class Util
	{
        private static int      m_LogType = 95;

        static Util             _current = null;
        static object           _forLocking = new object();
        private static string   _logPrefix = "Util";

		private Util() 
        {
		}
        
        /// <summary>
        /// The unlocked null test skips the lock once the instance exists. Any error is logged and
        /// swallowed, and the getter then returns whatever _current holds.
        /// </summary>
        public static Util Current
        {
			get
			{
				try 
				{
					if (_current == null)
					{
						lock (_forLocking)
						{	
							// more than 1 thread can wait  in lock and want
							// to create the unique instance
							if (_current == null) // a thread can also enter here after being waiting in lock section
							{
								_current = new Util(); 
							}
						}    
					}
				}
				catch(Exception e)
				{
                    try
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                    catch
                    {
                    }
                    // ignore all errors at this level
				}

				return _current; 
			}
		}

		public void Swap(ref byte a, ref byte b)
		{
			try
			{
				byte temp;

				temp = a;
				a    = b;
				b    = temp;
			}
			catch(Exception e)
			{
                try
                {
                    CLog.Log.AddException(m_LogType, e);
                }
                catch
                {
                }
                // ignore all errors at this level
			}
		}


        /// <summary>
        /// Sends one echo request with a short ASCII payload and the timeout below, and returns the
        /// reply status; any exception is logged and reported as IPStatus.Unknown instead of being
        /// thrown.
        /// </summary>
        public IPStatus Ping(IPAddress ip)
        {
            try
            {
                using (Ping pingSender = new Ping ())
                {
                byte[] buffer = Encoding.ASCII.GetBytes("Ping IpdRouting");

                if (Config.LogDebugInfo)
                    CLog.Log.AddLog(m_LogType, _logPrefix+" : " + string.Format("Ping: {0} ping", ip.ToString()));

                // 200 = timeout in ms
                PingReply reply = pingSender.Send(ip, 200, buffer);
                if (Config.LogDebugInfo)
                    CLog.Log.AddLog(m_LogType, _logPrefix+" : " + string.Format("Ping: {0} ping result {1}", ip.ToString(), reply.Status.ToString()));

                return reply.Status;
                }
            }
            catch(Exception e)
            {
                CLog.Log.AddError(m_LogType, _logPrefix+" : " + string.Format("Ping: {0} Exception catched {1}", ip.ToString(), e)); 
      
                return IPStatus.Unknown;
            }
        }

        public bool IsIPAddressInRange(IPAddress addrSrc, NetConfiguration.Range range)
        {
            byte[]      addrFrom = range.IPFrom.GetAddressBytes();
            byte[]      addrTo   = range.IPTo.GetAddressBytes();
            byte[]      addr     = addrSrc.GetAddressBytes();
            

            // this function can also be used to check if range is OK
            if (!InternalIsIPAddressRangeOK(range.IPFrom, range.IPTo))
                return false;

            // simple check
            if (addrFrom[0] != addr[0] || addrFrom[1] != addr[1] || addrFrom[2] != addr[2])
                return false;

            if (addr[3] >= addrFrom[3] && addr[3] <= addrTo[3])
                return true;

            return false;
        }

        /// <summary>
        /// A valid range has identical first three octets at both ends and a low last octet not
        /// above the high one, so a single address, with low equal to high, is also valid.
        /// </summary>
        private bool InternalIsIPAddressRangeOK(IPAddress ipAddressLow, IPAddress ipAddressHigh)
        {
            byte[]  addrLow  = ipAddressLow.GetAddressBytes();
            byte[]  addrHigh = ipAddressHigh.GetAddressBytes();
            
            if (addrLow[0] != addrHigh[0] || addrLow[1] != addrHigh[1] || addrLow[2] != addrHigh[2])
                return false;

            if (addrLow[3] > addrHigh[3])
                return false;

            return true;
        }

        public IPAddress IPAddressIncrement(IPAddress ipAddress)
        {
            byte[] bytes = ipAddress.GetAddressBytes();

            // At .255 it returns IPAddress.IPv6None rather than carrying into the third octet, so
            // stepping never reaches an address in the next /24.
            if(bytes[3] == 255)
                return IPAddress.IPv6None;

            bytes[3]++;

            return new IPAddress(bytes);

        }

        /// <summary>
        /// Public entry to the same validity test that IsIPAddressInRange applies to each range.
        /// </summary>
        public bool IsIPAddressRangeOK(IPAddress ipAddressLow, IPAddress ipAddressHigh)
        {
            return InternalIsIPAddressRangeOK(ipAddressLow, ipAddressHigh);
        }

    }

}
