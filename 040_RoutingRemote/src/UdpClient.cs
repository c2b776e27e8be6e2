/*
 * Sends ASCII text datagrams over UDP, either to the configured multicast group or to a single
 * address. Every message starts with "IPDirector - " and ends with the configured work group.
 * NewPc carries the local host id, NewXt carries an XT host id plus the local id, and
 * BroadcastData carries a four-digit length followed by the raw payload bytes. Two event-args
 * types carry a sender endpoint with its host id, and a received byte payload. The send methods
 * log exceptions and return 0 instead of throwing.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Log;

namespace RoutingRemote
{
	/// <summary>
	/// Summary description for UdpInfoEventArgs.
	/// </summary>
	public class UdpInfoEventArgs : System.EventArgs
	{
		#region private

        /// <summary>
        /// The sender's endpoint and host id; both are set only in the constructor and exposed
        /// read-only.
        /// </summary>
        private IPEndPoint _endPoint;
		private uint       _hostId;
        //--------------------------
        // constructor
        //--------------------------
        public UdpInfoEventArgs(IPEndPoint endPoint, uint hostId)
        {
			_endPoint   = endPoint;
			_hostId     = hostId;
			            
        }
        #endregion

		#region red
		
		#region methods
		public override string ToString()
		{
			return string.Format("UdpInfoEventArgs hostId = {0} endPoint = {1}", _hostId.ToString(), _endPoint.ToString());
		}
		
		public override int GetHashCode()
		{
			return _endPoint.Address.GetHashCode();
		}
		
		/// <summary>
		/// Because equality depends on the address alone, a set or dictionary keyed by these args
		/// keeps one entry per remote address, whatever the port or host id.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!(obj is UdpInfoEventArgs)) return false;
			
			UdpInfoEventArgs data = (UdpInfoEventArgs)obj;
			// Equality compares only the address, ignoring port and host id, and GetHashCode
			// hashes only the address, so equal objects with different ports hash the same.
			return data.EndPoint.Address.Equals(_endPoint.Address);
		}
		#endregion methods


		#region method properties
		public IPEndPoint EndPoint
		{
			get { return _endPoint; }
		}


		public uint HostId
		{
			get { return _hostId; }
		}
		#endregion method properties


		#endregion red

	}



	/// <summary>
	/// Summary description for BroadcastDataEventArgs.
	/// </summary>
	public class BroadcastDataEventArgs : System.EventArgs
	{
		#region private

		/// <summary>
		/// Holds the caller's array itself, not a copy, so later changes to that array show through
		/// Data.
		/// </summary>
		private byte[] m_Data;
		#endregion

		#region public red
		public byte[] Data
		{
			get { return m_Data; }
		}
		#endregion
		
		#region constructors
		/// <summary>
		/// constructor
		/// </summary>
		public BroadcastDataEventArgs(byte[] data)
		{
			m_Data  = data;
		}
		#endregion
		
	}



	/// <summary>
	/// Summary description for UdpClient.
	/// </summary>
	public class UdpClient
	{
		#region private

		//--------------------------
		// Refer to CLogType.h In LogSource project.
		// The LogType used for logging the messages in log files.
		//--------------------------
        private static int m_LogType = 95;
        
        /// <summary>
        /// The one socket used for every send; Close releases it.
        /// </summary>
        private System.Net.Sockets.UdpClient _client;
        /// <summary>
        /// The destination for every datagram: the multicast group by default, or the address given
        /// to the second constructor, always on Config.StartUdpPort.
        /// </summary>
        private IPEndPoint                   _ipep;

        public const  string UdpHeader   = "IPDirector - ";
        private const string NewPcData   = "IPDirector - LocalHostId=[{0}] - WorkGroup=[{1}]";
        private const string NewXtData   = "IPDirector - NewXt=[{0}],[{1}] - WorkGroup=[{2}]";
        private const string BroadcastData1 = "IPDirector - BroadcastData=[";
        private const string BroadcastData2 = "] - WorkGroup=[{0}]";

        public const string NewXt          = "NewXt";
        public const string BroadcastData  = "BroadcastData";
        private string _logPrefix = "UdpClient";
        #endregion


        #region constructors
        /// <summary>
        /// default constructor
        /// </summary>
        public UdpClient()
        {
            try
            {
                _client = new System.Net.Sockets.UdpClient();
                // ReuseAddress lets other sockets bind the same local address, and a multicast TTL
                // of 64 lets the datagrams cross up to 64 router hops.
                _client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                _client.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, 64);

                _ipep   = new IPEndPoint(Config.MulticastAddress, Config.StartUdpPort);
            }
            catch (System.Exception er)
            {
                CLog.Log.AddException(m_LogType, er);
            }
        }
        /// <summary>
        /// Unicast variant: no socket options are set, and datagrams go straight to the given
        /// address.
        /// </summary>
        public UdpClient(System.Net.IPAddress ip)
        {
            try
            {
                _client = new System.Net.Sockets.UdpClient();
                _ipep   = new IPEndPoint(ip, Config.StartUdpPort);
            }
            catch (System.Exception er)
            {
                CLog.Log.AddException(m_LogType, er);
            }
        }
        #endregion

        #region red
        #region red public funtions
        public int SendNewPc()
        {
            string data = null;
            byte[] Rev  = null;
            int nbBytes = 0;
            
            try
            {
                // For example, local id 12 and work group WG1 produce "IPDirector -
                // LocalHostId=[12] - WorkGroup=[WG1]".
                data = string.Format(NewPcData, HostRouter.Current.LocalHostId.ToString(), Config.WorkGroup);
                Rev  = new byte[data.Length];

                // ASCII gives one byte per character, so the buffer is sized from the string
                // length.
                Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(data), 0, Rev, 0, data.Length);
                
                if (Config.LogDebugInfo)
                {
                    CLog.Log.AddLog(m_LogType, _logPrefix+" : SendNewPc: Sending UDP data: " + data);
                }
                nbBytes = _client.Send(Rev, Rev.Length, _ipep);
            }
            catch (System.Exception er)
            {
                CLog.Log.AddException(m_LogType, er);
            }
            // Returns the byte count from Send, or 0 if formatting or sending threw.
            return nbBytes;
        }

        public int SendNewXt(uint hostId)
        {
            byte[] data = null;
            int    retval = 0;
                        
            try
            {
                 // The announced XT host id comes first, then the local host id of the PC sending
                 // the message.
                 string msg = string.Format(NewXtData, hostId.ToString(), HostRouter.Current.LocalHostId, Config.WorkGroup);
                 data = new byte[msg.Length];

                 Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(msg), 0, data, 0, msg.Length);

                 if (Config.LogDebugInfo)
                 {
                     CLog.Log.AddLog(m_LogType, _logPrefix+" : SendNewXt: Sending UDP data: " + msg);
                 }
                 retval = _client.Send(data, data.Length, _ipep);
            }
            catch (System.Exception er)
            {
                CLog.Log.AddException(m_LogType, er);
                return 0;
            }
            return retval;
        }

		
		public int SendBroadcastData(byte[] data)
		{
			byte[] rawData = null;
			int    retval  = 0;
			
			try
			{
				// The length field is four digits wide, so 9999 bytes is the largest payload it
				// can describe.
				if (data.Length > 9999)
				{
					CLog.Log.AddLog(m_LogType, _logPrefix+" : SendBroadcastData: payload too large: " + data.Length.ToString());
					return 0;
				}
				string   msg    = string.Format(BroadcastData2, Config.WorkGroup);
				// For example, a 5-byte payload with work group WG1 gives 28 header bytes, 4
				// length digits, 5 payload bytes and a 19-byte trailer, 56 bytes in all.
				int      size   = BroadcastData1.Length + msg.Length + data.Length + 4;

				rawData         = new byte[size];
				int     index   = 0;

				Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(BroadcastData1), 0, rawData, 0, BroadcastData1.Length);
				index += BroadcastData1.Length;

				// The length is always four digits, e.g. 5 gives "0005"; payloads over 9999 bytes
				// are not sent.
				string length = data.Length.ToString("0000");
				Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(length), 0, rawData, index, length.Length);
				index += 4;

				Buffer.BlockCopy(data, 0, rawData, index, data.Length);
				index += data.Length;

				Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(msg), 0, rawData, index, msg.Length);
				
				retval = _client.Send(rawData, rawData.Length, _ipep);
			}
			catch (System.Exception er)
			{
				CLog.Log.AddException(m_LogType, er);
				return 0;
			}
			return retval;
		}
		
		/// <summary>
		/// After Close, any later send throws inside its try block, so it is logged and returns 0.
		/// </summary>
		public void Close()
		{
			_client.Close();
		}
		#endregion red public
		#endregion red
	}
}
