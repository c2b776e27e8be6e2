/*
 * Provides an off-screen drawing buffer for a control and copies it to the control on demand.
 * Reinit creates a bitmap the control's size, turns it into a GDI bitmap and selects that into a
 * memory DC compatible with the control's DC. It then wraps that DC in the Graphics that callers
 * draw into. BlitToScreen copies the memory DC onto the control with BitBlt. Dispose frees
 * everything in the order GDI needs, and Reinit calls it first, so Reinit can be repeated, for
 * example after a resize. Win32Support holds the gdi32 declarations these steps use.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using CLog = Log.CLog;

namespace LorviDor.IpdBitBlt
{
    /// <summary>
    /// Simulates "double-buffered" drawing.<p/>
    /// Clients draw into the back buffer, and
    /// BlitToScreen() does a bitmap transfer
    /// to the foreground.
    /// </summary>
    public class IpdBitBlt
    {
        #region private members

        /// <summary>
        /// Graphics on the control itself. It supplies the destination DC for BlitToScreen.
        /// </summary>
        private Graphics m_Graphics;
        /// <summary>
        /// Graphics over the memory DC. Everything drawn here reaches the screen only at the next
        /// BlitToScreen.
        /// </summary>
        private Graphics m_GraphicsOffscreen;
        private Bitmap m_OffscreenBuffer;
        private Control m_Ctrl;
        private IntPtr m_hCompatibleDC = IntPtr.Zero;
        private IntPtr m_hBitmap = IntPtr.Zero;
        /// <summary>
        /// Object that was selected in the memory DC before m_hBitmap. Dispose puts it back before
        /// deleting the DC.
        /// </summary>
        private IntPtr m_hOldBitmap = IntPtr.Zero;


        #endregion
        static private int m_LogType = 116;

        /// <summary>
        /// Reinit catches its own exceptions, so this handler only sees failures outside it.
        /// </summary>
        public IpdBitBlt(Control _ctrl)
        {
            try
            {
                Reinit(_ctrl);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Frees in a fixed order: first the Graphics wrappers, then the original object is
        /// selected back into the memory DC. That way m_hBitmap is no longer in use when the DC and
        /// then the bitmap are deleted. Every field is reset afterwards, so a later call, including
        /// the first one made by Reinit on a new instance, finds nothing to free.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (m_Graphics != null)
                {
                    m_Graphics.Dispose();
                    m_Graphics = null;
                }
                if (m_GraphicsOffscreen != null)
                {
                    m_GraphicsOffscreen.Dispose();
                    m_GraphicsOffscreen = null;
                }
                if (m_hCompatibleDC != IntPtr.Zero)
                {
                    if (m_hOldBitmap != IntPtr.Zero)
                        Win32Support.SelectObject(m_hCompatibleDC, m_hOldBitmap);
                    m_hOldBitmap = IntPtr.Zero;
                    Win32Support.DeleteDC(m_hCompatibleDC);
                    m_hCompatibleDC = IntPtr.Zero;
                }
                if (m_hBitmap != IntPtr.Zero)
                {
                    Win32Support.DeleteObject(m_hBitmap);
                    m_hBitmap = IntPtr.Zero;
                }
                if (m_OffscreenBuffer != null)
                {
                    m_OffscreenBuffer.Dispose();
                    m_OffscreenBuffer = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The Graphics object to directly draw into
        /// </summary>
        public Graphics Graphics
        {
            get
            {
                return m_GraphicsOffscreen;
            }
        }


        /// <summary>
        /// The buffer size is read from the control only here, so after a size change the buffer
        /// keeps the old size until Reinit runs again. A control of width or height 0 makes the
        /// Bitmap constructor throw; that is logged, and every field stays empty.
        /// </summary>
        public void Reinit(Control _ctrl)
        {
            try
            {
                // Close any existing objects and free resources.
                Dispose();

                // Attach to the parent control
                m_Ctrl = _ctrl;

                // Get the size of the parent control
                m_OffscreenBuffer =
                    new Bitmap(m_Ctrl.Width, m_Ctrl.Height);

                // Create a graphics object attached to the parent control
                m_Graphics = m_Ctrl.CreateGraphics();

                // Create a graphics object attached to an in-memory bitmap
                IntPtr hDC = m_Graphics.GetHdc();
                IntPtr hCompatibleDC =
                    Win32Support.CreateCompatibleDC(hDC);
                m_hCompatibleDC = hCompatibleDC;
                // GetHbitmap creates a separate GDI bitmap. Drawing through m_GraphicsOffscreen
                // lands in that bitmap, not in m_OffscreenBuffer, which only supplies the size and
                // starting pixels.
                m_hBitmap = m_OffscreenBuffer.GetHbitmap();
                m_hOldBitmap = Win32Support.SelectObject(hCompatibleDC,
                    m_hBitmap);
                m_GraphicsOffscreen =
                    Graphics.FromHdc(hCompatibleDC);

                // The screen DC is released as soon as the memory DC exists, because m_Graphics
                // cannot be drawn with while its HDC is held.
                m_Graphics.ReleaseHdc(hDC);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Copies the back buffer to the control at (0,0) with SRCCOPY. Width and height are read
        /// from the control at call time, while the buffer keeps the size it had at the last
        /// Reinit.
        /// </summary>
        public void BlitToScreen()
        {
            IntPtr src = IntPtr.Zero;
            IntPtr dest = IntPtr.Zero;
            try
            {
                // hdc of backbuffer
                src = m_GraphicsOffscreen.GetHdc();

                // hdc of frontbuffer
                dest = m_Graphics.GetHdc();

                Win32Support.BitBlt(
                    dest, // destination DC
                    0, // X upper left
                    0, // Y upper left
                    m_Ctrl.Width, // destination width
                    m_Ctrl.Height, // destination height
                    src, // source DC
                    0, // X source
                    0, // Y source
                    Win32Support.
                    TernaryRasterOperations.SRCCOPY //raster operation code
                    );

                m_Graphics.ReleaseHdc(dest);
                m_GraphicsOffscreen.ReleaseHdc(src);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // On failure, whichever HDC was obtained is released so that neither Graphics
                // stays locked.
                try
                {
                    if (dest != IntPtr.Zero) m_Graphics.ReleaseHdc(dest);
                    if (src != IntPtr.Zero) m_GraphicsOffscreen.ReleaseHdc(src);

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
    }

    /// <summary>
    /// Win32 GDI support methods.
    /// </summary>
    public class Win32Support
    {
        #region win32 externals

        /// <summary>
        /// P/Invoke declarations for gdi32 calls, used by IpdBitBlt for the memory DC, object
        /// selection, deletion and the final copy.
        /// </summary>
        [DllImport("gdi32.dll", SetLastError = true,
             ExactSpelling = true)]
        internal static extern IntPtr CreateCompatibleDC(
            IntPtr hDC);

        [DllImport("gdi32.dll", SetLastError = true,
             ExactSpelling = true)]
        internal static extern Bool DeleteDC(
            IntPtr hdc);

        [DllImport("gdi32.dll", ExactSpelling = true)]
        internal static extern
        IntPtr SelectObject(
            IntPtr hDC,
            IntPtr hObject);

        [DllImport("gdi32.dll", SetLastError = true,
             ExactSpelling = true)]
        internal static extern Bool DeleteObject(
            IntPtr hObject);

        [DllImport("gdi32.dll", SetLastError = true,
             ExactSpelling = true)]
        internal static extern IntPtr CreateCompatibleBitmap(
            IntPtr hObject,
            int width, int height);


        [DllImport("gdi32.dll", SetLastError = true,
             ExactSpelling = true)]
        internal static extern Bool BitBlt(
            IntPtr hObject, int nXDest,
            int nYDest, int nWidth,
            int nHeight, IntPtr hObjSource,
            int nXSrc, int nYSrc,
            TernaryRasterOperations dwRop);


        #endregion

        /// <summary>
        /// Return type for the BOOL-returning gdi32 calls; 0 maps to False.
        /// </summary>
        internal enum Bool
        {
            False = 0,
            True
        };

        /// <summary>
        /// Raster operation codes accepted by BitBlt. IpdBitBlt passes only SRCCOPY, which copies
        /// the source pixels unchanged.
        /// </summary>
        internal enum TernaryRasterOperations
        {
            SRCCOPY = 0x00CC0020,
            SRCPAINT = 0x00EE0086,
            SRCAND = 0x008800C6,
            SRCINVERT = 0x00660046,
            SRCERASE = 0x00440328,
            NOTSRCCOPY = 0x00330008,
            NOTSRCERASE = 0x001100A6,
            MERGECOPY = 0x00C000CA,
            MERGEPAINT = 0x00BB0226,
            PATCOPY = 0x00F00021,
            PATPAINT = 0x00FB0A09,
            PATINVERT = 0x005A0049,
            DSTINVERT = 0x00550009,
            BLACKNESS = 0x00000042,
            WHITENESS = 0x00FF0062,
        };
    }

}
