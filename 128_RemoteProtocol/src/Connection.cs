/*
 * Identifies a port by connection type and number. Two instances are equal when both match, and
 * they sort by type value and then by number. ToString gives "COM" plus the number for RS232, and
 * "AVH-RS422-" plus the number for any other type.
 */
using System;

namespace RemoteProtocol
{
	public class Connection : IComparable
	{
		public ConnectionType Type;
		public byte NumCom;

		public Connection()
		{
			Type = ConnectionType.UnDefined;
			NumCom = 0;
		}
		public Connection(ConnectionType _Type, byte _NumCom)
		{
			Type = _Type;
			NumCom = _NumCom;
		}
		public override bool Equals(object obj)
		{
			if (obj is Connection)
			{
				return (Type == ((Connection)obj).Type && NumCom == ((Connection)obj).NumCom);
			}
			return base.Equals(obj);
		}
		public override string ToString()
		{
			if (Type == ConnectionType.RS232)
				return "COM" + NumCom;
			else
				return "AVH-RS422-" + NumCom;
		}
		/// <summary>
		/// Any argument that is not a Connection yields -1. Subtracting the bytes cannot overflow:
		/// 3 - 7 gives -4.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj is Connection)
			{
				if (Type != ((Connection)obj).Type)
					return (int)Type - (int)((Connection)obj).Type;
				else
				{
					if (NumCom != ((Connection)obj).NumCom)
						return NumCom - ((Connection)obj).NumCom;
					else
						return 0;
				}
			}
			else
				return -1;
		}
	}
}
