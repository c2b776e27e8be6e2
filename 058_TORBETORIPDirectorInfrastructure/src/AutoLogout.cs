/*
 * Logs the user out after a period without mouse or keyboard input in registered WPF windows.
 * Activate starts a one-shot timer, and Register hooks each window's message loop so that input
 * restarts the countdown. When the timer elapses while still active, the stored callback is posted
 * to the UI dispatcher. DeActivate and Dispose stop the timer and remove every hook. One lock
 * guards the timer, callback, active flag and hook table, and windows must be registered after
 * Activate because Register refuses while inactive.
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraAutoLogout {
	using System;
	using System.Windows;
	using System.Windows.Interop;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using System.Collections.Generic;
	using static TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPDelegate;
	using System.Timers;

	class AutoLogout : IInfraAutoLogout
	{
		private TimeSpan m_TimeOut = new TimeSpan(0);
		private Timer m_Timer = null;
		private DelegateDo m_CallbackOnLogout = null;

		private Dictionary<Window, HwndSource> m_Hooks = new Dictionary<Window, HwndSource>();

		private object m_LockObject = new object();

		private bool m_IsActive = false;

		public bool IsActive { get { return m_IsActive; } }

		public TimeSpan TimeOut { get { return m_TimeOut; } }

		public ReturnCode Activate( TimeSpan _timeOut, DelegateDo _callback)
		{
		  ReturnCode returnCode = ReturnCode.NOT_OK;
		  try
		  {
				// Zero or negative timeouts give NOT_ALLOWED. In debug mode nothing starts and the
				// result stays NOT_OK.
				if( _timeOut.TotalMilliseconds <= 0)
				{
					returnCode = ReturnCode.NOT_ALLOWED;
				}
				else
				{
					// no autologout for debug reasons
					if ( IPDebug.IsInDebug == false)
				 {
			 
						lock (m_LockObject)
						{

							m_TimeOut = _timeOut;
							m_CallbackOnLogout = _callback;

							// Re-activating replaces the old timer, while existing window hooks
							// stay in place.
							if( m_Timer != null)
							{
								m_Timer.Stop();
								m_Timer.Dispose();
							}
							m_Timer = new Timer(_timeOut.TotalMilliseconds);
							// One-shot: once elapsed the timer stays disabled, so later input
							// cannot restart it.
							m_Timer.AutoReset = false;
							m_Timer.Elapsed += new ElapsedEventHandler(TimerElapsed);
							m_Timer.Start();

							m_IsActive = true;
							returnCode = ReturnCode.OK;
						}
					}
				}
		  }
		  catch (Exception _exc)
		  {
			 InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
		  }
		  return returnCode;
		}
 
		public ReturnCode DeActivate()
		{
		  ReturnCode returnCode = ReturnCode.NOT_OK;
		  try
		  {
				lock (m_LockObject)
				{
					m_IsActive = false;

					if ( m_Timer != null)
					{
						m_Timer.Stop();
						m_Timer.Dispose();
						m_Timer = null;
					}

				}
				// Hooks are removed on the UI thread via the dispatcher, outside the lock.
				Application.Current.Dispatcher.Invoke(new DelegateDo(UnhookAll),new Object[0]);
				returnCode = ReturnCode.OK;
		  }
		  catch (Exception _exc)
		  {
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
		  }
		  return returnCode;
		}
 
		public ReturnCode Register(Window _window)
		{
		  ReturnCode returnCode = ReturnCode.NOT_OK;
		  try
		  {
				lock(m_LockObject)
				{
					// Gives NOT_ALLOWED while inactive or for a window already hooked.
					if( m_IsActive == true && m_Hooks.ContainsKey(_window) == false)
					{
						WindowInteropHelper wih = new WindowInteropHelper(_window);
						// FromHwnd yields null if the window has no HwndSource yet, so AddHook
						// then throws and the result is NOT_OK.
						HwndSource src = HwndSource.FromHwnd(wih.Handle);
						src.AddHook(WindowProc);
						m_Hooks[_window] = src;
						returnCode = ReturnCode.OK;
					}
					else
					{
						returnCode = ReturnCode.NOT_ALLOWED;
					}
				}
		  }
		  catch (Exception _exc)
		  {
			 InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
		  }
		  return returnCode;
		}
		public ReturnCode UnRegister(Window _window)
		{
		  ReturnCode returnCode = ReturnCode.NOT_OK;
		  try
		  {
				lock (m_LockObject)
				{
					HwndSource src = null;
					// An unknown window leaves the result NOT_OK.
					if(m_Hooks.TryGetValue(_window,out src))
					{
						src.RemoveHook(WindowProc);
						m_Hooks.Remove(_window);
						returnCode = ReturnCode.OK;
					}
				}
		  }
		  catch (Exception _exc)
		  {
			 InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
		  }
		  return returnCode;

		}
		public void Dispose()
		{
			lock (m_LockObject)
			{
				if (m_Timer != null)
				{
					m_Timer.Stop();
					m_Timer.Dispose();
					m_Timer = null;
				}
				UnhookAll();
			}
		}

		private void UnhookAll()
		{
			try
			{
				if (m_Hooks != null)
				{
					foreach (var pair in m_Hooks)
					{
						pair.Value.RemoveHook(WindowProc);
					}
					m_Hooks.Clear();
				}
			}
			catch (Exception _exc)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
			}
		}

		private IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			// speed-optimized: we award mouse/key messages with a timer reset
			Timer timer = m_Timer;
			if (timer != null )
			{
				// Win32 ranges: 0x200–0x20A are client mouse messages, 0xA0–0x106 cover non-client
				// mouse and keyboard messages, and 0x21 is WM_MOUSEACTIVATE.
				if (msg >= 0x200 && msg <= 0x20A || msg <= 0x106 && msg >= 0xA0 || msg == 0x21)
				{
					try
					{
						if (timer.Enabled)
						{
							// Toggling Enabled restarts the full interval, but only if the timer
							// has not already fired.
							timer.Enabled = false;
							timer.Enabled = true;
						}
					}
					catch (System.ObjectDisposedException) { /* safe to ignore */ }
				}
			}

			// handled is never set, so the window still processes every message normally.
			return IntPtr.Zero;
		}


		private void TimerElapsed(object sender, ElapsedEventArgs e)
		{
		  try
		  {
			 DelegateDo callback = null;
			 // Runs on a pool thread. The callback is taken under the lock so a DeActivate that
			 // has already run suppresses it.
			 lock (m_LockObject)
			 {
				if( m_IsActive == true)
				{
					if( m_CallbackOnLogout != null)
					{
						callback = m_CallbackOnLogout;
					}
				}
			 }
			 if( callback != null)
			 {
				// BeginInvoke runs the logout callback on the UI thread without holding the lock
				// or blocking this thread.
				Application.Current.Dispatcher.BeginInvoke(callback, new Object[0]);
			 }

		  }
		  catch (Exception _exc)
		  {
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
		  }
		}
	
		private static string m_LogType = "AutoLogout";

	}

}
