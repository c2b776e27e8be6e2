/*
 * Carries one lock or unlock question to the confirmation dialog and its answer back: the caller
 * fills the channel count, the channel name and the direction, and the dialog writes one of the
 * four answer codes into DialogResult.
 */
namespace ChannelManager
{
	public class LockUnlockMessageInfo
	{
		public const int None = 0;
		public const int Yes = 1;
		public const int YesToAll = 2;
		public const int No = 3;
		public const int NoToAll = 4;

		private int m_ChannelCount;
		private string m_ChannelName = "";
		private bool m_DoLock;
		/// <summary>
		/// Starts at None (0) until a confirmation button stores its code.
		/// </summary>
		private int m_DialogResult;

		#region Properties

		public int ChannelCount 
		{
			get { return m_ChannelCount; }
			set { m_ChannelCount = value; }
		}

		public string ChannelName 
		{
			get { return m_ChannelName; }
			set { m_ChannelName = value; }
		}

		public bool DoLock 
		{
			get { return m_DoLock; }
			set { m_DoLock = value; }
		}

		public int DialogResult 
		{
			get { return m_DialogResult; }
			set { m_DialogResult = value; }
		}

		#endregion

		#region Constructors

		 public LockUnlockMessageInfo() {}

		#endregion
	}
}
