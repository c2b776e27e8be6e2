using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorviDor
{
    /// <summary>
    /// Busy indicator laid over a button or panel: between Start and Stop it is shown and draws a
    /// turning arc; stopped, it is hidden.
    /// </summary>
    public class IpdWaitingIcon : PictureBox
    {
        private readonly Timer m_Timer = new Timer();
        private int m_Angle;

        public IpdWaitingIcon()
        {
            Visible = false;
            m_Timer.Interval = 100;
            m_Timer.Tick += delegate { m_Angle = (m_Angle + 30) % 360; Invalidate(); };
        }

        public void Start()
        {
            Visible = true;
            m_Timer.Start();
        }

        public void Stop()
        {
            m_Timer.Stop();
            Visible = false;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            int size = Math.Min(ClientSize.Width, ClientSize.Height) - 4;
            if (size <= 0)
                return;
            using (Pen pen = new Pen(ForeColor, 3))
                pe.Graphics.DrawArc(pen, (ClientSize.Width - size) / 2, (ClientSize.Height - size) / 2, size, size, m_Angle, 270);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_Timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
