/*
 * Disables a toolbar button while a refresh runs and re-enables it from a Windows Forms timer, so
 * it cannot be pressed again until the refresh ends or a timeout passes. Refresh disables the
 * button and arms the timer with the long delay. EndRefresh, marshalled onto the parent control's
 * thread, disables it again and re-arms the timer with the short delay. Tick re-enables the button
 * and stops the timer, so each arming yields one re-enable. All of them share the one timer, whose
 * Interval is rewritten on every arming.
 */
using System;
using System.Windows.Forms;

namespace IpdClientDB
{
    public class RefreshIconManagement : IDisposable
    {
        /// <summary>
        /// Control whose InvokeRequired and Invoke are used to reach the UI thread; if it or the
        /// button is null, button state changes are skipped.
        /// </summary>
        private UserControl m_Parent;
        private ToolStripButton m_Button;
        private Timer m_Ticker;
        /// <summary>
        /// Milliseconds; used at construction and after EndRefresh, so the button comes back 3 s
        /// after the refresh is reported finished.
        /// </summary>
        private static readonly int s_RefreshDelay = 3000;
        /// <summary>
        /// Milliseconds; armed by Refresh as a fallback, so if EndRefresh is never called the
        /// button still comes back 15 s later.
        /// </summary>
        private static readonly int s_RefreshDelayTimeout = 15000;

        /// <summary>
        /// Category passed to every exception log call in this class.
        /// </summary>
        private int m_LogType = 3;

        public RefreshIconManagement(ToolStripButton _btn, UserControl _parent)
        {
            try
            {
                this.m_Button = _btn;
                this.m_Parent = _parent;

                this.m_Ticker = new Timer();
                this.m_Ticker.Tick += new EventHandler(Tick);
                this.m_Ticker.Interval = s_RefreshDelay;

                // Started here so the button is enabled about 3 s after construction, whatever its
                // initial state.
                this.m_Ticker.Start();
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        public void Refresh()
        {
            try
            {
                SetButtonState(false);

                if (this.m_Ticker.Enabled)
                {
                    // Stopping before restarting resets the countdown: Refresh called again 10 s
                    // after a first Refresh re-enables at 25 s, not 15 s.
                    this.m_Ticker.Stop();
                }

                if (!this.m_Ticker.Enabled)
                {
                    this.m_Ticker.Interval = s_RefreshDelayTimeout;
                    this.m_Ticker.Start();
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        public void EndRefresh()
        {
            try
            {
                if (this.m_Button != null && this.m_Parent != null)
                {
                    if (this.m_Parent.InvokeRequired)
                    {
                        // The whole end sequence then runs on the UI thread, so the timer changes
                        // and the button update happen there too.
                        this.m_Parent.Invoke(new RenlaNix.CCShowDelegate.DelegateDo(this.DoEndRefresh));
                    }
                    else
                    {
                        this.DoEndRefresh();
                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        private void DoEndRefresh()
        {
            try
            {
                SetButtonState(false);

                if (this.m_Ticker.Enabled)
                {
                    this.m_Ticker.Stop();
                }

                if (!this.m_Ticker.Enabled)
                {
                    this.m_Ticker.Interval = s_RefreshDelay;
                    this.m_Ticker.Start();
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        private delegate void SetButtonStateDelegate(bool _Enable);

        private void SetButtonState(bool _Enable)
        {
            try
            {
                if (this.m_Button != null && this.m_Parent != null)
                {
                    if (this.m_Parent.InvokeRequired)
                    {
                        // Re-enters this method on the parent's thread with the same value, where
                        // the else branch then applies it.
                        this.m_Parent.Invoke(new SetButtonStateDelegate(this.SetButtonState), new object[] { _Enable });
                    }
                    else
                    {
                        this.m_Button.Enabled = _Enable;
                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        private void Tick(object sender, EventArgs e)
        {
            try
            {
                if (this.m_Button != null)
                {
                    // SetButtonState is only called when the button is disabled, skipping a
                    // needless Invoke.
                    if (!this.m_Button.Enabled)
                    {
                        SetButtonState(true);
                    }
                }

                if (this.m_Ticker.Enabled)
                {
                    // Stopping makes the timer one-shot; it fires again only after Refresh or
                    // EndRefresh re-arms it.
                    this.m_Ticker.Stop();
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        public void Dispose()
        {
            try
            {
                if (this.m_Ticker != null)
                {
                    this.m_Ticker.Dispose();
                    // Nulled so a repeated Dispose does nothing.
                    this.m_Ticker = null;
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }
    }
}
