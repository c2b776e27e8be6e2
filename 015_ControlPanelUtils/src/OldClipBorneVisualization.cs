/*
 * Draws a clip's range as a thin horizontal bar: a yellow guard-band segment from ProtectIn to
 * BorneIn, a white clip segment from BorneIn to BorneOut, and another yellow segment from BorneOut
 * to ProtectOut, with a blue rounded cursor at CurrentField. Setting any of the four bounds or
 * IsATrain recomputes the segment lengths in CalculateClipInfo and repaints. Pressing on the
 * cursor starts a drag; each mouse move then moves the cursor, maps its x back to a field number
 * and seeks through VdrEventCatcher.GotoField, while a plain click seeks to the clicked position.
 * Every handler catches its exceptions and logs them to CLog with m_LogType.
 */
using CLog = Log.CLog;
using System;
using System.Drawing;
using System.Windows.Forms;

using LorviDor;
using TimeLineObjects;
using RenlaNix;
using PlayerControler;

using Log;

namespace ControlPanelUtils
{
    public partial class OldClipBorneVisualization : UserControl
    {
        bool m_IsATrain;
        uint m_CurrentField;
        /// <summary>
        /// Durations derived by CalculateClipInfo from the four bounds; nothing else writes them.
        /// </summary>
        uint m_ClipDuration;
        uint m_TotalClipDuration;
        uint m_GuarbandInDuration;
        uint m_GuarbandOutDuration;
        /// <summary>
        /// Log category passed to CLog with every caught exception.
        /// </summary>
        int m_LogType = 58;
        /// <summary>
        /// 0xFFFFFFFF marks a bound as not yet set; Paint draws nothing until all four bounds
        /// differ from it.
        /// </summary>
        uint m_ProtectIn = 0xFFFFFFFF;
        uint m_BorneIn = 0xFFFFFFFF;
        uint m_BorneOut = 0xFFFFFFFF;
        uint m_ProtectOut = 0xFFFFFFFF;
        /// <summary>
        /// Cursor shape; Paint sets its Location from CurrentField, MouseMove sets it while
        /// dragging, and MouseDown hit-tests against it.
        /// </summary>
        RoundedRectangle m_Cursor;
        Pen m_garbandPen = new Pen(IpdColors.Yellow, 5);
        Pen m_clipdurationPen = new Pen(Color.White, 5);
        Brush m_CursorBrush = new SolidBrush(Color.Blue);

        /// <summary>
        /// True from a MouseDown on the cursor until MouseUp or Click; while set, Paint and
        /// CurrentField leave the cursor where the mouse put it.
        /// </summary>
        bool m_DragDrop = false;
        /// <summary>
        /// Distance from the cursor's left edge to the point where it was grabbed, so that point
        /// stays under the mouse while dragging.
        /// </summary>
        int m_DDoffsetMouseX = 0;

        /// <summary>
        /// Last mouse position seen while not dragging; Click seeks to its x.
        /// </summary>
        Point m_MouseLocation = Point.Empty;
        object m_Lock = new object();

        /// <summary>
        /// Receives seek requests; it must be set before the control is dragged or clicked, as both
        /// handlers call GotoField on it.
        /// </summary>
        CVdrEventCatcher m_VdrEventCatcher = null;
        public CVdrEventCatcher VdrEventCatcher
        {
            get { return m_VdrEventCatcher; }
            set { m_VdrEventCatcher = value; }
        }

        /// <summary>
        /// Each bound setter recomputes the durations and repaints only when the value actually
        /// changes.
        /// </summary>
        public uint ProtectIn
        {
            get { return m_ProtectIn; }
            set
            {
                if (m_ProtectIn != value)
                {
                    m_ProtectIn = value;
                    CalculateClipInfo();
                }
            }
        }

        public uint BorneIn
        {
            get { return m_BorneIn; }
            set
            {
                if (m_BorneIn != value)
                {
                    m_BorneIn = value;
                    CalculateClipInfo();
                }
            }
        }

        public uint BorneOut
        {
            get { return m_BorneOut; }
            set
            {
                if (m_BorneOut != value)
                {
                    m_BorneOut = value;
                    CalculateClipInfo(); 
                }
            }
        }

        public uint ProtectOut
        {
            get { return m_ProtectOut; }
            set
            { 
                if (m_ProtectOut != value)
                {
                    m_ProtectOut = value;
                    CalculateClipInfo(); 
                }
            }
        }

        public bool IsATrain
        {
            get { return m_IsATrain; }
            set
            {
                if (m_IsATrain != value)
                {
                    m_IsATrain = value;
                    CalculateClipInfo();
                }
            }
        }

        /// <summary>
        /// The cursor moves to this field on the next paint; the repaint is skipped during a drag
        /// so playback updates don't pull the cursor away from the mouse.
        /// </summary>
        public uint CurrentField
        {
            get { return m_CurrentField; }
            set
            {
                if (m_CurrentField != value)
                {
                    m_CurrentField = value;
                    if (!m_DragDrop)
                        Invalidate();
                }
            }
        }

        public OldClipBorneVisualization()
        {
            try
            {
                InitializeComponent();
                // The pens and brush are owned by this control and released when it is disposed.
                Disposed += (s, a) => { m_garbandPen.Dispose(); m_clipdurationPen.Dispose(); m_CursorBrush.Dispose(); };
                // 5 by 20 pixel cursor with rounded corners.
                m_Cursor = new RoundedRectangle(new Point(0, 0), new Size(5, 20), RoundedCorner.All, 10);
                CalculateClipInfo();
            }
            catch (Exception exp)
            { CLog.Log.AddException(m_LogType, exp); }
        }

        private void CalculateClipInfo()
        {
            try
            {
                // Unsigned differences, so the bounds must be in the order ProtectIn ≤ BorneIn ≤
                // BorneOut ≤ ProtectOut. Example: 100, 150, 350, 400 give guard-in 50, clip 200,
                // guard-out 50 and total 300.
                m_ClipDuration = (m_BorneOut - m_BorneIn);
                m_GuarbandInDuration = (m_BorneIn - m_ProtectIn);
                m_GuarbandOutDuration = (m_ProtectOut - m_BorneOut);
                m_TotalClipDuration = ((m_ProtectOut - m_ProtectIn));
                Invalidate();
            }
            catch (Exception exp)
            { CLog.Log.AddException(m_LogType, exp); }
        }

        private void ClipBorneVisualization_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                lock (m_Lock)
                {
                    if (m_ProtectIn != 0xFFFFFFFF && m_ProtectOut != 0xFFFFFFFF && m_BorneIn != 0xFFFFFFFF && m_BorneOut != 0xFFFFFFFF)
                    {
                       // Each segment's share of the whole; with 50, 200 and 50 these are 1/6, 2/3
                       // and 1/6.
                       float in_percent = (float)m_GuarbandInDuration / (float)(m_GuarbandInDuration + m_ClipDuration + m_GuarbandOutDuration);
                       float out_percent = (float)m_GuarbandOutDuration / (float)(m_GuarbandInDuration + m_ClipDuration + m_GuarbandOutDuration);
                       float clip_percent = (float)m_ClipDuration / (float)(m_GuarbandInDuration + m_ClipDuration + m_GuarbandOutDuration);

                       // Segments are laid end to end over Width - 2 pixels starting at x 1,
                       // centred vertically for the 5-pixel pen; with Width 362 they span 1–61,
                       // 61–301 and 301–361.
                       e.Graphics.DrawLine(m_garbandPen, new PointF(1, Height / 2 - 2.5f), new PointF(1 + in_percent * (Width - 2), Height / 2 - 2.5f));
                       e.Graphics.DrawLine(m_clipdurationPen, new PointF(1 + (in_percent * (Width - 2)), Height / 2 - 2.5f), new PointF(1 + ((in_percent + clip_percent) * (Width - 2)), Height / 2 - 2.5f));
                       e.Graphics.DrawLine(m_garbandPen, new PointF(1 + ((in_percent + clip_percent) * (Width - 2)), Height / 2 - 2.5f), new PointF(1 + ((in_percent + clip_percent + out_percent) * (Width - 2)), Height / 2 - 2.5f));
                       // Cursor x is the field's offset from ProtectIn scaled to the same span;
                       // CurrentField 250 in the example gives 1 + 150/300 × 360 = 181.
                       if (!m_DragDrop)
                           m_Cursor.Location = new Point((int)(1 + (float)(m_CurrentField - m_ProtectIn) / (float)(m_GuarbandInDuration + m_ClipDuration + m_GuarbandOutDuration) * (float)(Width - 2)), Height / 2 - m_Cursor.Height / 2);
                       // A cursor at x 0, where dragging to the left edge leaves it, is not drawn.
                       if(m_Cursor.Location.X > 0)
                            e.Graphics.FillPath(m_CursorBrush, m_Cursor.ToGraphicsPath());
                    }
                }
            }
            catch (Exception exp)
            { CLog.Log.AddException(m_LogType, exp); }
        }

        private void ClipBorneVisualization_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Hit test against the cursor's bounds, edges included; only a press on the cursor
                // starts a drag.
                if (e.Location.X >= m_Cursor.X)
                {
                    if (e.Location.X <= m_Cursor.X + m_Cursor.Width)
                    {
                        if (e.Location.Y >= m_Cursor.Y)
                        {
                            if (e.Location.Y <= m_Cursor.Y + m_Cursor.Height)
                            {
                                m_DDoffsetMouseX = e.Location.X - m_Cursor.X;
                                m_DragDrop = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            { CLog.Log.AddException(m_LogType, exp); }
        }

        private void ClipBorneVisualization_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_DragDrop)
                {
                    // Ending the drag lets the next Paint place the cursor from CurrentField
                    // again.
                    m_DragDrop = false;
                    Invalidate();
                }
            }
            catch (Exception exp)
            { CLog.Log.AddException(m_LogType, exp); }
        }

        private void ClipBorneVisualization_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_DragDrop)
                {
                    // Clamp the cursor's left edge between 0 and ClientSize.Width minus the cursor
                    // width.
                    if (e.Location.X - m_DDoffsetMouseX > 0)
                    {
                        if (e.Location.X - m_DDoffsetMouseX + m_Cursor.Width < ClientSize.Width)
                        {
                            m_Cursor.Location = new Point(e.Location.X - m_DDoffsetMouseX, m_Cursor.Y);
                        }
                        else
                        {
                            m_Cursor.Location = new Point(ClientSize.Width - m_Cursor.Width, m_Cursor.Y);
                        }
                    }
                    else
                    {
                        m_Cursor.Location = new Point(0, m_Cursor.Y);
                    }
                    Invalidate();
                    // Map the cursor x back to a field over the whole protect range: Width 360, X
                    // 180, total 300 and ProtectIn 100 seek to 250.
                    uint SeekValue = (uint)((float)m_ProtectIn + ((float)m_Cursor.X/(float)Width * (float)m_TotalClipDuration));
                    m_VdrEventCatcher.GotoField(SeekValue);
                }
                else
                {
                    m_MouseLocation = e.Location;
                }   
            }
            catch (Exception exp)
            { CLog.Log.AddException(m_LogType, exp);}
        }

        private void ClipBorneVisualization_Click(object sender, EventArgs e)
        {
            try
            {
                // A drag still flagged at click time is ended without seeking; otherwise the click
                // seeks to the last tracked mouse x using the same mapping as MouseMove.
                if (m_DragDrop)
                {
                    m_DragDrop = false;
                }
                else
                {
                    uint SeekValue = (uint)((float)m_ProtectIn + ((float)m_MouseLocation.X / (float)Width * (float)m_TotalClipDuration));
                    m_VdrEventCatcher.GotoField(SeekValue);
                }
            }
            catch (Exception exp)
            { CLog.Log.AddException(m_LogType, exp); }
        }
    }
}
