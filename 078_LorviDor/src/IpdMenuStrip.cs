/*
 * Makes the menu strip take keyboard focus when it is clicked while its window is not active, so
 * the click both activates and focuses it. Any exception in that focus step is logged under the
 * UI-control log category. The message is then still passed on to the normal handling.
 */
using System;
using System.Windows.Forms;
using Log.CLog;
using CLog = Log.CLog;

namespace LorviDor
{
    public class IpdMenuStrip : System.Windows.Forms.MenuStrip
    {
        private System.ComponentModel.IContainer components;

        private int m_LogType = (int)LogType.UI_CONTROL;

        public IpdMenuStrip()
            : base()
        {
            InitializeComponent();
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                // Check for the mouse activate message.
                if (m.Msg == 33)    // WM_MOUSEACTIVATE
                {
                    // If this control can receive focus, set focus.
                    if (this.CanFocus && !this.Focused)
                    {
                        this.Focus();
                    }
                }
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Running the base handler in finally means the message is always processed, even
                // after an exception was logged above.
                base.WndProc(ref m);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

                // The container is created in InitializeComponent, so it exists once the
                // constructor has run.
                if (components != null)
                {
                    components.Dispose();
                }

            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
