using System.Windows.Forms;
using System.Runtime.InteropServices;
using System;


namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    ///////////////////////////////////////////////////////
    ///////////////////////////////////////////////////////
    // API USER 32
    ///////////////////////////////////////////////////////
    ///////////////////////////////////////////////////////
    internal class User32Api
    {

        // Needed when resizing a window using "PART_Border"
        public const int WM_NCLBUTTONDOWN = 0XA1;
        /// <summary>
        /// HT_CAPTION is a hit-test value meant to be sent with WM_NCLBUTTONDOWN.
        /// </summary>
        public const int HT_CAPTION = 0x2;



        // Needed to resize the window by mouse clicking outside the window(Maximize)
        public const int WM_SYSCOMMAND = 0X112;
        // Window procedure resizing parameter values.
        public const int SC_SZLEFT = 61441;
        /// <summary>
        /// These are SC_SIZE (0xF000) plus the sizing-edge code; for example 61441 = 0xF001, the
        /// left edge.
        /// </summary>
        public const int SC_SZRIGHT = 61442;
        public const int SC_SZTOP = 61443;
        public const int SC_SZTOPLEFT = 61444;
        public const int SC_SZTOPRIGHT = 61445;
        public const int SC_SZBOTTOM = 61446;
        public const int SC_SZBOTTOMLEFT = 61447;
        public const int SC_SZBOTTOMRIGHT = 61448;


        //Needed to remove the icon of form the taskbar
        public const int GWL_EXSTYLE = -20;
        /// <summary>
        /// Setting WS_EX_TOOLWINDOW keeps the window out of the Alt+Tab list and the taskbar.
        /// </summary>
        public const int WS_EX_TOOLWINDOW = 0x00000080;
        public const int WS_EX_APPWINDOW = 0x00040000;

        // Needed to get access to CustomMVKeyboard class -> allow fast interaction with controls regardless to 
        // which winodow & graphics-graphics layer has the focus.
        public const int WM_MOUSEMOVE = 0x0200;
        /// <summary>
        /// These are standard WM_ mouse message identifiers.
        /// </summary>
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONDBLCLK = 0x0203;
        public const int WM_MOUSELEAVE = 0x02A3;


        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();


        /// <summary>
        /// This overload marshals a bool as lParam, so false is passed as zero.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "SendMessageA")]
        public static extern int SendMessage(
         IntPtr hwnd,
         int wMsg,
         int wParam,
         bool lParam);

        /// <summary>
        /// GetWindowLong and SetWindowLong read and write 32-bit style values.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetWindowLong", CharSet = CharSet.Auto)]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto)]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        // Needed to print the preview controls
        [DllImport("User32.dll")]
        public static extern Boolean PrintWindow(IntPtr hWnd, IntPtr dc, uint reservedFlag);



        public static void RemoveFormFromAltTab(Form _Form)
        {
            try
            {
                // The existing extended style is OR-ed so other flags, except the app-window
                // flag, are kept; failures are ignored.
                int ret = GetWindowLong(_Form.Handle, GWL_EXSTYLE);
                SetWindowLong(_Form.Handle, GWL_EXSTYLE, (ret & ~WS_EX_APPWINDOW) | (WS_EX_TOOLWINDOW));
            }
            catch
            {

            }
        }
    }
}
