/*
 * Shows the receive status of each multicast packet as a grid of small rounded squares: white for
 * not received, green for received, red for bad CRC. UpdateStatus swaps in a new status array
 * under a lock, possibly from another thread. PaintBitmap draws the grid into an offscreen bitmap
 * and invalidates the form, and OnPaint only copies that bitmap to the screen. Redraws happen when
 * Refresh is clicked, or once a second while Auto Refresh is checked.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LorviDor;

namespace Remote_Installer
{
    public partial class frmDebugReceivePackage : Form
    {
        /// <summary>
        /// Passed as the log category to every AddException call in this form.
        /// </summary>
        int m_LogType = 56;

        /// <summary>
        /// Always 10x10, so its Width and Height serve as the grid cell size both here and in
        /// PaintBitmap.
        /// </summary>
        RoundedRectangle m_PacketRectangle;

        /// <summary>
        /// Starts empty, so painting before the first UpdateStatus draws nothing.
        /// </summary>
        RemoteProtocol.MulticastPacket.MulticastPacketReceiveStatus[] m_MulticastPacketReceiveStatus = new RemoteProtocol.MulticastPacket.MulticastPacketReceiveStatus[0];
        int m_NbPackByRow = 1;

        Timer m_TimerRefresh;
        Bitmap m_BitmapToDraw;

        System.Drawing.SolidBrush m_NotReceivedBrush = new System.Drawing.SolidBrush(Color.White);
        System.Drawing.SolidBrush m_ReceivedBrush = new System.Drawing.SolidBrush(Color.Green);
        System.Drawing.SolidBrush m_badCRCBrush = new System.Drawing.SolidBrush(Color.Red);

        /// <summary>
        /// Guards m_MulticastPacketReceiveStatus between UpdateStatus and PaintBitmap.
        /// </summary>
        object oLock = new object();

        public frmDebugReceivePackage()
        {
            InitializeComponent();

            // Since System.Windows.Forms is imported, this is the WinForms timer, so ticks run on
            // the UI thread. It stays off until Auto Refresh is checked.
            m_TimerRefresh = new Timer();
            m_TimerRefresh.Tick += m_TimerRefresh_Tick;
            m_TimerRefresh.Interval = 1000;

            m_PacketRectangle = new RoundedRectangle(0, 0, 10, 10, RoundedCorner.All, 3f);
            m_NbPackByRow = this.Width / m_PacketRectangle.Width;

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Called directly so that m_BitmapToDraw exists before the first OnPaint.
            OnSizeChanged(null);
            this.Disposed += (s, ev) => { if (m_BitmapToDraw != null) m_BitmapToDraw.Dispose(); };
        }

        internal void UpdateStatus(RemoteProtocol.MulticastPacket.MulticastPacketReceiveStatus[] _MulticastPacketReceiveStatus)
        {
            try
            {
                lock (oLock)
                {
                    // Only the reference is replaced. PaintBitmap takes the same lock, so it draws
                    // one array from start to finish.
                    m_MulticastPacketReceiveStatus = _MulticastPacketReceiveStatus;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region OnSizeChanged
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            try
            {
                // For example, a width of 750 with 10-pixel cells gives 75 packets per row.
                m_NbPackByRow = this.Width / m_PacketRectangle.Width;
                // The bitmap stops 50 pixels short of the form's height, leaving the bottom strip
                // for the checkbox and button. It is rebuilt on every resize, and the old one is
                // disposed only after the new one is created.
                Bitmap newBitmap = new Bitmap(this.Width, this.Height - 50);
                if (m_BitmapToDraw != null) m_BitmapToDraw.Dispose();
                m_BitmapToDraw = newBitmap;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region OnPaint
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // Only the cached bitmap is shown here. Its content changes only when PaintBitmap
                // runs.
                e.Graphics.DrawImage(m_BitmapToDraw, 0, 0);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region PaintBitmap
        void PaintBitmap()
        {
            try
            {
                using (Graphics g = Graphics.FromImage(m_BitmapToDraw))
                {
                    int Y;
                    int X;
                    SolidBrush currentBrush;

                    lock (oLock)
                    {
                        Y = 0;
                        X = 0;
                        currentBrush = null;
                        for (int i = 0; i < m_MulticastPacketReceiveStatus.Length; i++)
                        {
                            // Y is incremented before the first packet is drawn, so the first row
                            // sits one cell below the top. With 75 per row, packet 0 lands at
                            // (0,10) and packet 75 at (0,20).
                            if (i % m_NbPackByRow == 0)
                            {
                                Y++;
                                X = 0;
                            }

                            // The rectangle is rebuilt at this packet's cell, using the previous
                            // rectangle's width and height, which are always 10.
                            m_PacketRectangle = new RoundedRectangle(X * m_PacketRectangle.Width, Y * m_PacketRectangle.Height, 10, 10, RoundedCorner.All, 3f);
                                                        
                            switch (m_MulticastPacketReceiveStatus[i])
                            {
                                case RemoteProtocol.MulticastPacket.MulticastPacketReceiveStatus.BadCRC:
                                    currentBrush = m_badCRCBrush;
                                    break;
                                case RemoteProtocol.MulticastPacket.MulticastPacketReceiveStatus.NotReceive:
                                    currentBrush = m_NotReceivedBrush;
                                    break;
                                case RemoteProtocol.MulticastPacket.MulticastPacketReceiveStatus.Received:
                                    currentBrush = m_ReceivedBrush;
                                    break;
                                default:
                                    break;
                            }
                            using (GraphicsPath path = m_PacketRectangle.ToGraphicsPath())
                                g.FillPath(currentBrush, path);
                            
                            X++;
                        }
                    }
                    g.Dispose();
                }
                // Drawing into the bitmap does not repaint the form. Invalidating it makes OnPaint
                // copy the new bitmap to the screen.
                this.Invalidate();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region ButtonClick
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                PaintBitmap();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking the box starts the one-second refresh, and unchecking it stops the
                // timer.
                m_TimerRefresh.Enabled = cbAutoRefresh.Checked;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        void m_TimerRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                PaintBitmap();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }
}
