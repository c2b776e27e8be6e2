/*
 * Draws a thin timeline bar in three segments, yellow for the guard band before the clip, white
 * for the clip itself and yellow again after it, with a rounded cursor that marks CurrentField.
 * Setting any of the four bound properties or IsATrain recomputes the segment durations in
 * CalculateClipInfo and repaints. While the user drags the cursor, Paint stops moving it to follow
 * CurrentField, and each mouse move asks VdrEventCatcher to seek to the field under the cursor. A
 * click that is not a drag seeks to the last recorded mouse position. Nothing is drawn or
 * hit-tested until all four bounds hold valid values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenlaNix;
using LorviDor;
using CLog = Log.CLog;
using PlayerControler;

namespace TimeLinePlayer
{
    public class TLProgressBar : UserControl
    {
        private bool m_IsATrain = false;
        private int m_CurrentField = 0;
        /// <summary>
        /// Durations in fields, derived by CalculateClipInfo; e.g. ProtectIn 100, BorneIn 150,
        /// BorneOut 450, ProtectOut 500 give clip 300, guard bands 50 and 50, total 400.
        /// </summary>
        private int m_ClipDuration = 0;
        private int m_TotalClipDuration = 0;
        private int m_GuarbandInDuration = 0;
        private int m_GuarbandOutDuration = 0;
        /// <summary>
        /// Cursor shape in client pixels: created in the constructor, positioned by Paint or
        /// MouseMove, and hit-tested by MouseDown.
        /// </summary>
        RoundedRectangle m_Cursor = null;
        
        private Pen m_garbandPen = new Pen(IpdColors.Yellow, 5);
        private Pen m_clipdurationPen = new Pen(Color.White, 5);
        private Brush m_CursorBrush = new SolidBrush(Color.Blue);

        /// <summary>
        /// True from a MouseDown on the cursor until MouseUp or Click; while set, CurrentField
        /// changes neither repaint nor move the cursor.
        /// </summary>
        private bool m_DragDrop = false;
        /// <summary>
        /// Distance from the cursor's left edge to the grab point, so the cursor keeps the same
        /// spot under the pointer instead of jumping its left edge to the mouse.
        /// </summary>
        private int m_DDoffsetMouseX;
        /// <summary>
        /// Updated only when no drag is in progress; Click converts its X into a field.
        /// </summary>
        private Point m_MouseLocation = Point.Empty;
        /// <summary>
        /// Taken only in Paint.
        /// </summary>
        private object m_Lock = new object();

        private IContainer components = null;

        /// <summary>
        /// Receives GotoField seek requests from MouseMove and Click; if it is null, those calls
        /// throw, and the handlers catch and log the exception.
        /// </summary>
        private CVdrEventCatcher m_VdrEventCatcher = null;
        public CVdrEventCatcher VdrEventCatcher
        {
            set { m_VdrEventCatcher = value; }
            get { return m_VdrEventCatcher; }
        }

        /// <summary>
        /// Category passed with every exception logged through CLog.
        /// </summary>
        private int m_LogType = 89;
        #region Properties
        /// <summary>
        /// -1 marks an unset bound; Paint, MouseDown and Click all require ProtectIn and BorneIn
        /// &gt;= 0 and ProtectOut and BorneOut &gt; 0.
        /// </summary>
        private int m_ProtectIn = -1;
        public int ProtectIn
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

        private int m_BorneIn = -1;
        public int BorneIn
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

        private int m_BorneOut = -1;
        public int BorneOut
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

        private int m_ProtectOut = -1;
        public int ProtectOut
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

        /// <summary>
        /// Changing this flag triggers the same recalculation and repaint as the bounds.
        /// </summary>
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
        /// The equality check avoids repainting when the same field is reported again.
        /// </summary>
        public int CurrentField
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
        #endregion

        public TLProgressBar()
        {
            try
            {
                InitializeComponent();
                // A 5 by 20 pixel cursor; it must exist before CalculateClipInfo, whose Invalidate
                // can lead to Paint using it.
                m_Cursor = new RoundedRectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(5, 20), RoundedCorner.All, 10);
                CalculateClipInfo();
            }
            catch (Exception exception) 
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }
        
        private void CalculateClipInfo()
        {
            try
            {
                m_ClipDuration = m_BorneOut - m_BorneIn;
                m_GuarbandInDuration = (m_BorneIn - m_ProtectIn);
                m_GuarbandOutDuration = (m_ProtectOut - m_BorneOut);

                // Equals the sum of the three segment durations, so Paint's denominator and the
                // total used by the mouse handlers are the same value.
                m_TotalClipDuration = m_ProtectOut - m_ProtectIn;
                Invalidate();
            }
            catch (Exception exception) 
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void TLProgressBar_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                float guarbandInWidth;
                float guarbandOutWidth;
                float clipWidth;

                lock (m_Lock)
                {
                    // With any bound unset, the bar stays blank and the cursor keeps its last
                    // position.
                    if (m_ProtectIn >= 0 && m_ProtectOut > 0 && m_BorneIn >= 0 && m_BorneOut > 0)
                    {
                        // Each segment's share of the full range; with the example bounds: 50/400
                        // = 0.125 for the guard band in, 0.75 for the clip and 0.125 for the guard
                        // band out.
                        guarbandInWidth = (float)m_GuarbandInDuration / (float)(m_GuarbandInDuration + m_ClipDuration + m_GuarbandOutDuration);
                        guarbandOutWidth = (float)m_GuarbandOutDuration / (float)(m_GuarbandInDuration + m_ClipDuration + m_GuarbandOutDuration);
                        clipWidth = (float)m_ClipDuration / (float)(m_GuarbandInDuration + m_ClipDuration + m_GuarbandOutDuration);

                        // Segments span Width - 2 pixels starting at x = 1; with Width 360 the
                        // first one ends at 1 + 0.125 * 358 = 45.75. Y is centred minus 2.5, half
                        // the 5-pixel pen.
                        e.Graphics.DrawLine(m_garbandPen, new PointF(1, Height / 2 - 2.5f), new PointF(1 + guarbandInWidth * (Width - 2), Height / 2 - 2.5f));
                        e.Graphics.DrawLine(m_clipdurationPen, new PointF(1 + guarbandInWidth * (Width - 2), Height / 2 - 2.5f), new PointF(1 + (guarbandInWidth + clipWidth) * (Width - 2), Height / 2 - 2.5f));
                        e.Graphics.DrawLine(m_garbandPen, new PointF(1 + (guarbandInWidth + clipWidth) * (Width - 2), Height / 2 - 2.5f), new PointF(1 + (guarbandInWidth + clipWidth + guarbandOutWidth) * (Width - 2), Height / 2 - 2.5f));
                        // Maps the field to X over the same 358-pixel span, then centres the
                        // cursor vertically; field 300 gives 1 + (200 / 400) * 358 = 180.
                        if (!m_DragDrop)
                            m_Cursor.Location = new Point((int)(1 + ((float)(m_CurrentField - m_ProtectIn) / (float)(m_GuarbandInDuration + m_ClipDuration + m_GuarbandOutDuration)) * (Width - 2)), Height / 2 - m_Cursor.Height / 2);
                        // A field before ProtectIn gives a negative X, so the cursor is hidden; a
                        // cursor dragged fully to X = 0 is hidden too.
                        if (m_Cursor.Location.X > 0)
                            e.Graphics.FillPath(m_CursorBrush, m_Cursor.ToGraphicsPath());
                    }
                }
            }
            catch (Exception exception) 
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void TLProgressBar_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Starts a drag only when the press falls inside the cursor rectangle, edges
                // included, and the bounds are valid.
                if (m_ProtectIn >= 0 && m_ProtectOut > 0 && m_BorneIn >= 0 && m_BorneOut > 0 && (e.Location.X >= m_Cursor.X) && (e.Location.X <= m_Cursor.X + m_Cursor.Width) && (e.Location.Y >= m_Cursor.Y) && (e.Location.Y <= m_Cursor.Y + m_Cursor.Height))
                {
                    m_DDoffsetMouseX = e.Location.X - m_Cursor.X;
                    m_DragDrop = true;
                }
            }
            catch (Exception exception) 
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void TLProgressBar_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_DragDrop)
                {
                    // Clearing the flag first lets the repaint put the cursor back at
                    // CurrentField.
                    m_DragDrop = false;
                    Invalidate();
                }
            }
            catch (Exception exception) 
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void TLProgressBar_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_DragDrop)
                {
                    // Clamps the cursor's left edge so the whole cursor stays inside the client
                    // area, from 0 to ClientSize.Width - Width of cursor.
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

                    // Maps cursor X over the full Width with no 1-pixel offset: X 180, Width 360,
                    // total 400 gives 100 + 0.5 * 400 = 300, truncated to uint.
                    uint desireField = (uint)(m_ProtectIn + ((float)m_Cursor.X / (float)Width) * m_TotalClipDuration);
                    m_VdrEventCatcher.GotoField(desireField);
                }
                else
                {
                    m_MouseLocation = e.Location;
                }
            }
            catch (Exception exception) 
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void TLProgressBar_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears a drag flag that is still set; otherwise seeks to the stored mouse X with
                // the same mapping as MouseMove.
                if (m_DragDrop)
                {
                    m_DragDrop = false;
                }
                else if (m_ProtectIn >= 0 && m_ProtectOut > 0 && m_BorneIn >= 0 && m_BorneOut > 0)
                {
                    uint desiredField = (uint)(m_ProtectIn + ((float)m_MouseLocation.X / (float)Width) * m_TotalClipDuration);
                    m_VdrEventCatcher.GotoField(desiredField);
                }
            }
            catch (Exception exception) 
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The pens and brush are created by this control and released only on an explicit
            // dispose.
            if (disposing)
            {
                m_garbandPen.Dispose();
                m_clipdurationPen.Dispose();
                m_CursorBrush.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Double buffering and a transparent background; all five handlers above are attached
        /// here, so this must run before the control receives input or paints.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "TLProgressBar";
            this.Size = new System.Drawing.Size(360, 10);
            this.Click += new System.EventHandler(this.TLProgressBar_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TLProgressBar_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TLProgressBar_MouseMove);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TLProgressBar_Paint);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TLProgressBar_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
