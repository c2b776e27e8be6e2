using System;
using System.Windows.Forms;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls.WPFWindow
{
    /// <summary>
    /// There is a class for wrapping a WPF window for win32 forms
    /// </summary>
    public class GfxWPFWindowIWin32Wrapper : IWin32Window
    {
        /// <summary>
        /// Can be null; Handle then reports IntPtr.Zero, which Windows Forms treats as having no
        /// owner window.
        /// </summary>
        private GfxWPFWindow m_window;

        public GfxWPFWindowIWin32Wrapper(GfxWPFWindow _window)
        {
            m_window = _window;
        }


        /// <summary>
        /// Reads the handle on every call, so an owner passed to a Windows Forms dialog follows the
        /// wrapped window's current handle.
        /// </summary>
        public IntPtr Handle
        {
            get 
            { 
                if (m_window != null)
                {
                    return m_window.Handle;
                }
                else
                {
                    return IntPtr.Zero;
                }
            }
        }
    }
}
