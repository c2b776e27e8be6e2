using System;

namespace TORBETOR.IPDirector.View.ViewFactory
{
    ///<summary> Container for params of the WndProc</summary>
    public class WndProcParams
    {
        /// <summary>
        /// Set to true by whoever processes the message; the window procedure caller reads it back
        /// after the handlers run.
        /// </summary>
        public bool Handled
        {
            get { return handled; } // Return the value of handled to the caller
            set { handled = value; } // Set the value of handled equal to the passed value
        }
        /// <summary>
        /// Handle of the window that received the message, kept exactly as passed in.
        /// </summary>
        public IntPtr Hwnd
        {
            get { return hwnd; } // Return the value of hwnd to the caller
            set { hwnd = value; } // Set the value of hwnd equal to the passed value
        }
        public Int32 Msg
        {
            get { return msg; } // Return the value of msg to the caller
            set { msg = value; } // Set the value of msg equal to the passed value
        }
        /// <summary>
        /// WParam and LParam are kept as raw pointer-sized values; their meaning depends on Msg.
        /// </summary>
        public IntPtr WParam
        {
            get { return wParam; } // Return the value of wParam to the caller
            set { wParam = value; } // Set the value of wParam equal to the passed value
        }
        public IntPtr LParam
        {
            get { return lParam; } // Return the value of lParam to the caller
            set { lParam = value; } // Set the value of lParam equal to the passed value
        }

        #region privat members

        bool handled;
        IntPtr hwnd;
        Int32 msg;
        IntPtr wParam;
        IntPtr lParam;
        #endregion

        /// <summary>
        /// Handled is not a constructor argument and starts false, so a handler must set it
        /// explicitly to mark the message as consumed.
        /// </summary>
        public WndProcParams(IntPtr _hwnd, Int32 _msg, IntPtr _wParam, IntPtr _lParam)
        {
            this.hwnd = _hwnd;
            this.msg = _msg;
            this.wParam = _wParam;
            this.lParam = _lParam;
        }
    }
}
