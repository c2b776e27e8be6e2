/*
 * Identifies a communication port by connection type and port number. It supplies equality, a
 * display name and an ordering, first by type and then by number.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
	internal class Connection : ILogicConnection, IComparable
	{
		#region ILogicConnection Members

		public ConnectionType Type
		{
			get;
			set;
		}
		
		public byte NumCom
		{
			get;
			set;
		}

		#endregion

		#region Constructor

		public Connection()
		{
			// The default is AVH_RS422 port 0.
			Type = ConnectionType.AVH_RS422;
			NumCom = 0;
		}

		public Connection( ConnectionType _Type, byte _NumCom )
		{
			Type = _Type;
			NumCom = _NumCom;
		}
		#endregion

		#region public override bool Equals(object obj)

		public override bool Equals(object obj)
		{
			if (obj is Connection)
			{
				return (Type == ((Connection)(obj)).Type && NumCom == ((Connection)(obj)).NumCom);
			}
			
			return base.Equals (obj);
		}

		#endregion

		#region public override string ToString()

		public override string ToString()
		{
			// For example, Win_COM with NumCom 3 gives "COM3". Every other type gives
			// "AVH-RS422-3".
			if ( Type == ConnectionType.Win_COM)
			{
				return "COM" + NumCom;
			}
			else
			{
				return "AVH-RS422-" + NumCom;
			}
		}

		#endregion
	
		#region ILogicConnection Members

		/// <summary>
		/// Orders by the enum's numeric value first, then by NumCom. Subtraction cannot overflow
		/// here because both operands are small. Non-Connection objects always get -1.
		/// </summary>
		public int CompareTo(object obj)
		{
			
			if (obj is Connection)
			{	
				if ( Type != ((Connection)(obj)).Type )
				{
					return (int)Type - (int)((Connection)(obj)).Type;
				}
				else if ( NumCom != ((Connection)(obj)).NumCom )
				{
					return NumCom - ((Connection)(obj)).NumCom;
				}

				return 0;
			}
			
			return -1;
		}

		public ILogicConnection Clone()
		{
			// Built directly, not through LogicFactory, so the clone is always a Connection.
			Connection clone = new Connection();
		
			clone.Type = this.Type;
			clone.NumCom = this.NumCom;

			return clone;
		}

		#endregion
	}
}
