using System;

using TleDataClasses;

using CLog = Log.CLog.Log;

namespace TimeLine_Engine
{
	public abstract partial class TleController
	{
		/// <summary>
		/// Follows the server's replace operation: its start puts the view in replace mode, its
		/// end (successful or not) takes it out. After a successful replace, _setLastTrans selects
		/// the transition before the now line, where the replaced material ends.
		/// </summary>
		public void PerformSetReplaceState(bool _start, bool _success, bool _setLastTrans)
		{
			try
			{
				if (_start)
				{
					m_view.StartReplaceMode();
					return;
				}
				m_view.EndReplaceMode();
				if (_success && _setLastTrans)
				{
					m_view.PerformSelectTransitionByShortcut(NearestTransitionType.PREV);
				}
				m_view.RefreshControls();
			}
			catch (Exception e)
			{
				CLog.AddException(m_LogType, e);
			}
		}
	}
}
