using System;
using System.Net;
using System.Net.Sockets;


namespace NetConfiguration
{
	enum EnumPingResponse
	{
		Success,
		HostNotFound,
		HostNotResponding,
		TimeOut,
		ErrorCreatingPacket,
		CanNotSendPacket,
		Error
	}

	[Serializable()]
	class CPing
	{
		// Purpose: This class is used to PING to another machine.

		public static CPing Ping = new CPing();

		//-------------------------------------------------------
		//				File And Directory Existence 
		//-------------------------------------------------------

		public bool FileExist(string _Path)
		{
			// This method Do File Existence check.
			try
			{
				string strPathOnly = "";

				_Path = _Path.Trim();

				// A UNC path such as \\server\share\file.txt is reduced to "server" so the host is
				// pinged before the file system call, which could otherwise block for a long time
				// on an unreachable share.
				if (_Path.StartsWith("\\\\")) // if its a networl path.
				{
					strPathOnly = _Path.Substring(2, _Path.Length - 2);
					// With no backslash after the host, IndexOf returns -1 and Substring throws;
					// the catch then makes the result false.
					strPathOnly = strPathOnly.Substring(0, strPathOnly.IndexOf("\\", 0, strPathOnly.Length));

					if (IsHostAccessible(strPathOnly))
					{
						if (System.IO.File.Exists(_Path))
							return true;
					}
				}
				else
				{
					if (_Path != "")
						if (System.IO.File.Exists(_Path))
							return true;
				}
			}
			catch (Exception ex)
			{
			}
			// Any exception, including a null path, ends up here as false.
			return false;
		}

		public bool DirectoryExist(string _Path)
		{
			// This method Do Directory Existence check.
			try
			{
				string strPathOnly = "";

				_Path = _Path.Trim();

				if (_Path.StartsWith("\\\\")) // if its a networl path.
				{
					strPathOnly = _Path.Substring(2, _Path.Length - 2);
					strPathOnly = strPathOnly.Substring(0, strPathOnly.IndexOf("\\", 0, strPathOnly.Length));

					if (IsHostAccessible(strPathOnly))
					{
						if (System.IO.Directory.Exists(_Path))
							return true;
					}
				}
				else
				{
					if (_Path != "")
						if (System.IO.Directory.Exists(_Path))
							return true;
				}
			}
			catch (Exception ex)
			{
			}
			return false;
		}

		//-------------------------------------------------------
		//				Host  Ping
		//-------------------------------------------------------

		/// <summary>
		/// This function Ping to host provided
		/// </summary>
		/// <param name="_HostName">Ping to host provided</param>
		/// <returns>The outcome of the ping</returns>
		public EnumPingResponse PingHost(string _HostName)
		{
			EnumPingResponse Ret = EnumPingResponse.Error;
			System.Net.NetworkInformation.Ping ping = null;
			try
			{
				ping = new System.Net.NetworkInformation.Ping();
				string[] ipaddress = _HostName.Split('.');
				System.Net.IPAddress ip = null;
				byte[] ipbytes = new byte[4];

				// If IP address is provided in form of 000.000.000.000 
				bool isIpAddress = ipaddress.Length == 4
					&& byte.TryParse(ipaddress[0], out ipbytes[0])
					&& byte.TryParse(ipaddress[1], out ipbytes[1])
					&& byte.TryParse(ipaddress[2], out ipbytes[2])
					&& byte.TryParse(ipaddress[3], out ipbytes[3]);

				// Four dot-separated parts that each parse as 0 to 255 are used as an IPv4 address
				// directly; anything else goes through DNS.
				if (!isIpAddress)
				{
					// This will convert DNS into IP Address 
					System.Net.IPAddress[] nAddress = System.Net.Dns.GetHostAddresses(_HostName); //To get IPaddress from hostname

					// If DNS returns no address, ip stays null, Send throws, and the result stays
					// Error.
					if (nAddress.Length > 0)
						ip = nAddress[0];
				}
				else
				{
					ip = new System.Net.IPAddress(ipbytes);
				}

				// 100 : wait 100 milliseconds (Time out)

				try
				{
					// The 100 ms timeout keeps existence checks fast but can report TimeOut for
					// slow links.
					System.Net.NetworkInformation.PingReply reply = ping.Send(ip, 100);

					if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
					{
						// Statuses other than Success, TimedOut and TimeExceeded leave the result
						// as Error.
						Ret = EnumPingResponse.Success;
					}
					else if (reply.Status == System.Net.NetworkInformation.IPStatus.TimedOut)
						Ret = EnumPingResponse.TimeOut;
					else if (reply.Status == System.Net.NetworkInformation.IPStatus.TimeExceeded)
						Ret = EnumPingResponse.TimeOut;
				}
				catch (System.Exception ex)
				{
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
				if (ping != null)
					ping.Dispose();
			}

			return Ret;
		}

		public bool IsHostAccessible(string _HostName)
		{
			// This function calls pingHost and if the value returned is Success
			// then it returns true, else returns false
			try
			{
				// Only Success counts as reachable; TimeOut and Error both give false.
				if (PingHost(_HostName) == EnumPingResponse.Success)
				{
					return true;
				}
			}
			catch (Exception ex)
			{
			}
			return false;
		}
	}
}
