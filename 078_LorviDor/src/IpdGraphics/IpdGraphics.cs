/*
 * Keeps an off-screen bitmap the size of a control with a Graphics on it; every drawing wrapper
 * paints into that bitmap, and BlitToScreen copies the finished picture to the control in one
 * call. ReInit disposes the old bitmap and Graphics before making new ones, so it must be called
 * again after the control changes size. Dispose can be called any number of times.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CLog = Log.CLog;

namespace IpdGraphics
{
    /// <summary>
    /// Double-buffered drawing surface of a control: callers draw into an off-screen bitmap of the
    /// control's size, and BlitToScreen copies it onto the control in one step.
    /// </summary>
    public class IpdGraphics : IDisposable
    {
        private Control m_Ctrl;
        private Bitmap m_OffscreenBuffer;
        private Graphics m_GraphicsOffscreen;
        /// <summary>
        /// Log type passed with every exception this class catches.
        /// </summary>
        private static int m_LogType = 116;

        public IpdGraphics(Control _ctrl)
        {
            ReInit(_ctrl);
        }

        /// <summary>
        /// Sizes the buffer to the control as it is now; call again after a resize.
        /// </summary>
        public void ReInit(Control _ctrl)
        {
            try
            {
                // The old buffer is released first, so repeated calls don't keep old bitmaps
                // alive; if the new allocation throws, both fields stay null.
                Dispose();
                m_Ctrl = _ctrl;
                // A Bitmap can't have a zero size, so a control 0 pixels wide or high still gets a
                // 1 x 1 buffer.
                m_OffscreenBuffer = new Bitmap(Math.Max(1, m_Ctrl.Width), Math.Max(1, m_Ctrl.Height));
                m_GraphicsOffscreen = Graphics.FromImage(m_OffscreenBuffer);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Null after Dispose or a failed ReInit; the drawing methods below call it directly, so
        /// they need a successful ReInit first.
        /// </summary>
        public Graphics Graphics { get { return m_GraphicsOffscreen; } }

        public void Dispose()
        {
            // Each field is set to null after disposal, so a second call does nothing.
            if (m_GraphicsOffscreen != null) { m_GraphicsOffscreen.Dispose(); m_GraphicsOffscreen = null; }
            if (m_OffscreenBuffer != null) { m_OffscreenBuffer.Dispose(); m_OffscreenBuffer = null; }
        }

        public void Clear(Color _color) { m_GraphicsOffscreen.Clear(_color); }
        public void DrawImageUnscaled(Image _image, int _x, int _y) { m_GraphicsOffscreen.DrawImageUnscaled(_image, _x, _y); }
        public void DrawImage(Image _image, Point _point) { m_GraphicsOffscreen.DrawImage(_image, _point); }
        public void DrawLine(Pen _pen, int _x1, int _y1, int _x2, int _y2) { m_GraphicsOffscreen.DrawLine(_pen, _x1, _y1, _x2, _y2); }
        public void DrawRectangle(Pen _pen, int _x, int _y, int _width, int _height) { m_GraphicsOffscreen.DrawRectangle(_pen, _x, _y, _width, _height); }
        public void FillRectangle(Brush _brush, Rectangle _rect) { m_GraphicsOffscreen.FillRectangle(_brush, _rect); }
        public void FillRectangle(Brush _brush, int _x, int _y, int _width, int _height) { m_GraphicsOffscreen.FillRectangle(_brush, _x, _y, _width, _height); }
        public void DrawString(string _s, Font _font, Brush _brush, float _x, float _y) { m_GraphicsOffscreen.DrawString(_s, _font, _brush, _x, _y); }
        public SizeF MeasureString(string _s, Font _font) { return m_GraphicsOffscreen.MeasureString(_s, _font); }

        /// <summary>
        /// Copies the off-screen buffer onto the control.
        /// </summary>
        public void BlitToScreen()
        {
            try
            {
                // Nothing is copied until the control has a window handle, which CreateGraphics
                // needs.
                if (m_Ctrl == null || m_OffscreenBuffer == null || !m_Ctrl.IsHandleCreated)
                    return;
                using (Graphics screen = m_Ctrl.CreateGraphics())
                {
                    // Copied unscaled at (0, 0), so a buffer made before a resize is copied at its
                    // old size.
                    screen.DrawImageUnscaled(m_OffscreenBuffer, 0, 0);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
