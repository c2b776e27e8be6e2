/*
 * Pairs a machine ID, fixed at construction, with a must-be-checked flag and a retry count that
 * callers can read and change.
 */
namespace JalreDor
{
	internal class machineMustBeChecked
	{
		private uint m_MachineID;

		private bool m_MustBeChecked;

		private int m_Retry;

		public uint MachineID
		{
			get
			{
				return this.m_MachineID;
			}
		}

		public bool MustBeChecked
		{
			get
			{
				return this.m_MustBeChecked;
			}
			set
			{
				this.m_MustBeChecked = value;
			}
		}

		public int Retry
		{
			get
			{
				return this.m_Retry;
			}
			set
			{
				this.m_Retry = value;
			}
		}

		public machineMustBeChecked(uint _MachineID)
		{
			this.m_MachineID = _MachineID;
			// Each new entry starts flagged for checking, with zero retries counted.
			this.m_MustBeChecked = true;
			this.m_Retry = 0;
		}
	}
}
