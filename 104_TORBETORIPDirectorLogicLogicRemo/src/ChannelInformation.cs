/*
 * Describes one channel by serial number and channel number, with a name, a linked flag and a
 * video display description. Equality treats serial number 0 differently from other serial
 * numbers. The constructors and Clone get the display object from LogicFactory.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
	internal class ChannelInformation : ILogicChannelInformation
	{
		#region Private members

		private int m_SerialNum;
		private byte m_Num;
		private bool m_Linked;
		private ILogicVideoDisplayInformation m_VideoDisplayDevice;
		private string m_Name;

		#endregion

		#region ILogicChannelInformation Members

		public int SerialNum
		{
			get
			{
				return m_SerialNum;
			}
			set
			{
				m_SerialNum = value;
			}
		}

		public byte Num
		{
			get
			{
				return m_Num;
			}
			set
			{
				m_Num = value;
			}
		}

		public bool Linked
		{
			get
			{
				return m_Linked;
			}
			set
			{
				m_Linked = value;
			}
		}

		public ILogicVideoDisplayInformation VideoDisplayDevice
		{
			get
			{
				return m_VideoDisplayDevice;
			}
			set
			{
				m_VideoDisplayDevice = value;
			}
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
		
		/// <summary>
		/// The display object is cloned, not shared, so VideoDisplayDevice must not be null here.
		/// Both constructors set it, but its setter accepts null.
		/// </summary>
		public ILogicChannelInformation Clone()
		{
			ILogicChannelInformation clone = LogicFactory.Instance.CreateILogicChannelInformation( "LogicRemoteProtocol" );

			clone.Linked = Linked;
			clone.Name = Name;
			clone.Num = Num;
			clone.SerialNum = SerialNum;
			clone.VideoDisplayDevice = VideoDisplayDevice.Clone();

			return clone;
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Unlike the parameterless constructor, this one names the channel "None" instead of an
		/// empty string.
		/// </summary>
		public ChannelInformation( int _SerialNum, byte _Num )
		{
			m_SerialNum = _SerialNum;
			m_Num = _Num;
			m_Linked = false;
			m_VideoDisplayDevice = LogicFactory.Instance.CreateILogicVideoDisplayInformation( "LogicRemoteProtocol" );
			m_Name = "None";
		}

		public ChannelInformation()
		{
			m_SerialNum = 0;
			m_Num = 0;
			m_Linked = false;
			m_VideoDisplayDevice = LogicFactory.Instance.CreateILogicVideoDisplayInformation( "LogicRemoteProtocol" );
			m_Name = "";
		}

		public override bool Equals(object obj)
		{
			
			
		
			// Name, Linked and the display are ignored. With serial 0, any other serial-0 channel
			// is equal whatever its Num, so (0,1) equals (0,5). Otherwise both numbers must match,
			// so (7,1) does not equal (7,2). The rule is symmetric because a 0 serial never
			// matches a non-zero one.
			if (obj is ChannelInformation)
			{
				if ( SerialNum == 0 )
				{
					//si SN est 0 alors (probablemnet desktop)
					// égale si le même numéro
					return ((ChannelInformation)(obj)).SerialNum == SerialNum;
				}
				else
				{
					//si SN est différent de 0 alors (Channel sur sous machine)
					// égale si le même numéro de serie et the meme numétro de channel
					return ((ChannelInformation)(obj)).SerialNum == SerialNum &&
					((ChannelInformation)(obj)).Num == Num ;
				}
			}
			
			return base.Equals (obj);
		}


		#endregion
		
		
		
		

	}
}
