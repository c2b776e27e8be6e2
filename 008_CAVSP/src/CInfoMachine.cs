/*
 * Pairs a numeric machine id with its name; CompareMachineInfo orders these by id alone, so equal
 * ids compare equal whatever the names.
 */
using System;

namespace CAVSP
{
	[Serializable]
	public class CInfoMachine
	{
		private int		m_IdMachine;
		private string	m_StrMachineName;

		public int IdMachine
		{
			get { return m_IdMachine; }
			set { m_IdMachine = value; }
		}

		public string StrMachineName
		{
			get { return m_StrMachineName; }
			set { m_StrMachineName = value; }
		}

		public CInfoMachine(int IdMachine, string StrMachineName)
		{
			m_IdMachine = IdMachine;
			m_StrMachineName = StrMachineName;
		}
	}
}
