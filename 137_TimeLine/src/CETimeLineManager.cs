/*
 * Keeps one shared timeline manager in the static TimeLineCEMgr field, created by the static
 * constructor; the private constructor stops outside code from making others.
 */
namespace TimeLine
{
	/// <summary>
	/// Timeline manager
	/// </summary>
	internal class CETimeLineManager
	{
		#region Instance

		public static CETimeLineManager TimeLineCEMgr;

		static CETimeLineManager()
		{
			TimeLineCEMgr = new CETimeLineManager();
		}

		#endregion

		#region Private members

		private int m_LogType = 89;

		#endregion

		#region CETimeLineManager

		/// <summary>
		/// Constructor
		/// </summary>
		private CETimeLineManager()
		{
		}

		#endregion
	}
}
