/*
 * Vertical scroll bar that debounces value changes: OnValueChanged flags a pending change and
 * signals an AutoResetEvent, and a worker thread started in the constructor waits on it with a 400
 * ms timeout. Each signal restarts the wait, and once the bar is quiet the worker raises
 * eValueChanged once if a change is pending and DontFireEvent is false. Like the horizontal bar,
 * it forwards some messages to its parent grid.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace IpdDataGridControl
{
	class TorbetorVScrollBar : VScrollBar
	{
		#region Variables

		private int m_LogType = 10;

		private const ushort WM_MOUSEWHEEL = 0x020A;

		private System.ComponentModel.Container components = null;

		private AutoResetEvent _AutoResetEvent = null;

		private bool m_DontFireEvent;

		/// <summary>
		/// Pending flag set by OnValueChanged and read-and-cleared by the worker under
		/// m_WaittingLock, so a burst of changes yields one event.
		/// </summary>
		private bool m_Waitting;

		private readonly object m_WaittingLock = new object();

		/// <summary>
		/// Raised on the worker thread with null arguments, so handlers that touch controls must
		/// marshal to the UI thread.
		/// </summary>
		public event EventHandler eValueChanged;

		private Thread _Thread;

		#endregion

		#region Properties

		public bool DontFireEvent
		{
			get { return m_DontFireEvent; }
			set { m_DontFireEvent = value; }
		}

		#endregion

		#region Constructor

		public TorbetorVScrollBar()
		{
			InitializeComponent();

			try
			{
				m_DontFireEvent = false;
				m_Waitting = false;

				_AutoResetEvent = new AutoResetEvent(false);

				_Thread = new Thread(new ThreadStart(this.DoValueChanged));
				_Thread.Start();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		#endregion
		
		#region Methods

		protected override void Dispose(bool disposing)
		{
			RenlaNix.CUtilities.CUtil.StopThread(_Thread);
			
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			if (disposing && (_AutoResetEvent != null))
			{
				_AutoResetEvent.Close();
			}
			
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

		}

		protected override void OnValueChanged(EventArgs e)
		{
			try
			{
				lock (m_WaittingLock)
				{
					if (!m_Waitting)
					{
						m_Waitting = true;
					}
				}
				_AutoResetEvent.Set();
				// The standard ValueChanged still fires at once, with null arguments, whatever
				// DontFireEvent says.
				base.OnValueChanged(null);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void DoValueChanged()
		{
			while (true)
			{
				try
				{
					// Waits up to 400 ms; a value change during the wait signals the event and
					// restarts the wait, so events fire about 400 ms after the last change.
					if (_AutoResetEvent.WaitOne(400, true))
						continue;

					bool waitting;
					lock (m_WaittingLock)
					{
						// Example: changes at 0, 100 and 200 ms each restart the wait; at 600 ms
						// the timeout reads true and fires once, and the next timeout reads false.
						waitting = m_Waitting;
						m_Waitting = false;
					}
					if (!m_DontFireEvent && waitting && eValueChanged != null)
					{
						eValueChanged(this, null);
					}
				}
				catch (ThreadAbortException)
				{
					break;
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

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


		#endregion
	}
}
