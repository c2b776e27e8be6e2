/*
 * Immutable header of one received message: source machine and application, ticket, and a
 * timestamp with a flag kept beside it, both copied from the incoming buffer by the receivers
 * here.
 */
using System;

namespace CAVSP
{
	[Serializable]
	public class CMsgInfo
	{
		private uint					m_MachineID;
		private byte					m_ApplicationID;
		private IpdDataObject.TimeStamp	m_TimeStamp;
		private bool					m_HasTimeStamp;
		private uint					m_Ticket;

		public uint MachineID
		{
			get { return m_MachineID; }
		}

		public byte ApplicationID
		{
			get { return m_ApplicationID; }
		}

		public IpdDataObject.TimeStamp TimeStamp
		{
			get { return m_TimeStamp; }
		}

		public bool HasTimeStamp
		{
			get { return m_HasTimeStamp; }
		}

		public uint Ticket
		{
			get { return m_Ticket; }
		}

		public CMsgInfo(uint _MachineID, byte _ApplicationID, bool _HasTimeStamp, IpdDataObject.TimeStamp _TimeStamp, uint _Ticket)
		{
			m_MachineID = _MachineID;
			m_ApplicationID = _ApplicationID;
			// Stored as given whatever the flag says, so consumers have to consult HasTimeStamp
			// themselves.
			m_TimeStamp = _TimeStamp;
			m_HasTimeStamp = _HasTimeStamp;
			m_Ticket = _Ticket;
		}
	}
}
