/*
 * Records a command sent with one or more field selectors: its ticket, the target machine and
 * application, the family number, extra parameters and the local time the record was created.
 */
using System;

namespace CAVSP
{
	[Serializable]
	public class CInfoFieldSelectorCommandSend
	{
		private uint		m_Ticket;
		private byte[]		m_FieldSelector;
		private uint		m_MachineID;
		private int			m_ApplicationID;
		private byte		m_FamilleNum;
		private object[]	m_aObject;
		private DateTime	m_Now;

		public uint Ticket
		{
			get { return m_Ticket; }
		}

		public byte[] FieldSelector
		{
			get { return m_FieldSelector; }
		}

		public uint MachineID
		{
			get { return m_MachineID; }
		}

		public int ApplicationID
		{
			get { return m_ApplicationID; }
		}

		public byte FamilleNum
		{
			get { return m_FamilleNum; }
		}

		public DateTime Now
		{
			get { return m_Now; }
		}

		public object[] aObject
		{
			get { return m_aObject; }
			set { m_aObject = value; }
		}

		/// <summary>
		/// Wraps the single selector byte in a one-element array, so both constructors expose
		/// FieldSelector the same way.
		/// </summary>
		public CInfoFieldSelectorCommandSend(uint _ticket, byte _fieldSelector, uint _MachineID, byte _ApplicationID, byte _FamilleNum, params object[] _aObject)
		{
			m_Ticket = _ticket;
			m_FieldSelector = new byte[1];
			m_FieldSelector[0] = _fieldSelector;
			m_MachineID = _MachineID;
			// ApplicationID arrives as a byte but is stored as int.
			m_ApplicationID = _ApplicationID;
			m_FamilleNum = _FamilleNum;
			m_aObject = _aObject;
			m_Now = DateTime.Now;
		}

		public CInfoFieldSelectorCommandSend(uint _ticket, byte[] _fieldSelector, uint _MachineID, byte _ApplicationID, byte _FamilleNum, params object[] _aObject)
		{
			m_Ticket = _ticket;
			// The selector array is copied, so later changes to the caller's array do not reach
			// this record; a null array throws here.
			m_FieldSelector = new byte[_fieldSelector.Length];
			_fieldSelector.CopyTo(m_FieldSelector, 0);
			m_MachineID = _MachineID;
			m_ApplicationID = _ApplicationID;
			m_FamilleNum = _FamilleNum;
			m_aObject = _aObject;
			m_Now = DateTime.Now;
		}
	}
}
