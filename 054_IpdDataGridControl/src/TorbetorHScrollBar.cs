/*
 * Horizontal scroll bar that hands messages 0x100, 0x101 and mouse-wheel messages to its parent
 * IpdDataGridView through AddWndProc instead of handling them; every other message goes to the
 * base scroll bar.
 */
using System;
using System.Windows.Forms;

namespace IpdDataGridControl
{
	class TorbetorHScrollBar : HScrollBar
	{
		private int m_LogType = 10;

		private const ushort WM_MOUSEWHEEL = 0x020A;

		protected override void WndProc(ref Message m)
		{
			try
			{
				if ((m.Msg != 0x100) && (m.Msg != 0x101) && (m.Msg != WM_MOUSEWHEEL))
					base.WndProc(ref m);
				else
				{
					if ((this.Parent != null) && (this.Parent is IpdDataGridView))
					{
						// Wheel messages are forwarded only while m.Result is 0; without an
						// IpdDataGridView parent, these messages are dropped.
						if ((m.Msg != WM_MOUSEWHEEL) || ((int)m.Result == 0))
							((IpdDataGridView)this.Parent).AddWndProc(ref m);
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		protected override void OnEnter(EventArgs e) { }

		private void DoChangeFocus()
		{
			try
			{
				if ((this.Parent != null) && (this.Parent is IpdDataGridView))
				{
					((IpdDataGridView)this.Parent).Focus();
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

	}
}
