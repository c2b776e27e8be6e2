using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LorviDor.IpdScrollBar
{
    /// <summary>
    /// Common look of the Ipd bars: a gradient background, a tracker, and a position reported
    /// through TrackPositionChanged.
    /// </summary>
    public abstract class IpdBarBase : Control
    {
        public delegate void TrackPositionChangedHandler(Int32 _Position);
        public event TrackPositionChangedHandler TrackPositionChanged;

        private Color m_BackColorFromScrollBar = Color.DimGray;
        private Color m_BackColorToScrollBar = Color.Black;
        private Color m_TrackerColor = Color.Silver;
        protected Timer m_Timer = new Timer();

        protected IpdBarBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            m_Timer.Interval = 100;
        }

        public Color BackColorFromScrollBar { get { return m_BackColorFromScrollBar; } set { m_BackColorFromScrollBar = value; Invalidate(); } }
        public Color BackColorToScrollBar { get { return m_BackColorToScrollBar; } set { m_BackColorToScrollBar = value; Invalidate(); } }
        public Color TrackerColor { get { return m_TrackerColor; } set { m_TrackerColor = value; Invalidate(); } }
        public int TimerInterval { get { return m_Timer.Interval; } set { m_Timer.Interval = Math.Max(1, value); } }

        protected void RaiseTrackPositionChanged(int _position)
        {
            if (TrackPositionChanged != null)
                TrackPositionChanged(_position);
        }

        /// <summary>Tracker rectangle in client coordinates.</summary>
        protected abstract Rectangle TrackerBounds { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Width <= 0 || Height <= 0)
                return;
            using (LinearGradientBrush back = new LinearGradientBrush(ClientRectangle, m_BackColorFromScrollBar, m_BackColorToScrollBar, Width > Height ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
                e.Graphics.FillRectangle(back, ClientRectangle);
            using (SolidBrush tracker = new SolidBrush(m_TrackerColor))
                e.Graphics.FillRectangle(tracker, TrackerBounds);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_Timer.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Vertical scroll bar counted in tracks: NbTrackMax tracks, NbTrackToDisplay of them visible,
    /// TrackPosition the first visible one.
    /// </summary>
    public class IpdVScrollBar : IpdBarBase
    {
        private int m_NbTrackMax = 1;
        private int m_NbTrackToDisplay = 1;
        private int m_TrackPosition = 0;
        private bool m_Dragging = false;
        private int m_PendingPosition = -1;

        public int NbTrackMax { get { return m_NbTrackMax; } set { m_NbTrackMax = Math.Max(0, value); SetValue(m_TrackPosition); } }
        public int NbTrackToDisplay { get { return m_NbTrackToDisplay; } set { m_NbTrackToDisplay = Math.Max(1, value); SetValue(m_TrackPosition); } }
        public int NbTracksToStep { get; set; } = 1;

        /// <summary>Hands a message that the grid forwards (the mouse wheel over it) to this bar.</summary>
        public void AddWndProc(ref Message m) { WndProc(ref m); }
        public int NbPixelsToStep { get; set; } = 20;
        public bool AutoScrollEnabled { get; set; }
        /// <summary>When true, a drag reports the position only when the mouse is released.</summary>
        public bool SendEventOnRelease { get; set; }
        public int TrackPosition { get { return m_TrackPosition; } }

        private int MaxPosition { get { return Math.Max(0, m_NbTrackMax - m_NbTrackToDisplay); } }

        /// <summary>Moves to the given first track (clamped) and reports it when it changed.</summary>
        public void SetValue(int _value)
        {
            int pos = Math.Max(0, Math.Min(MaxPosition, _value));
            if (pos == m_TrackPosition)
                return;
            m_TrackPosition = pos;
            Invalidate();
            RaiseTrackPositionChanged(pos);
        }

        protected override Rectangle TrackerBounds
        {
            get
            {
                int total = Math.Max(1, m_NbTrackMax);
                int length = Horizontal ? Width : Height;
                int h = Math.Max(8, length * Math.Min(total, m_NbTrackToDisplay) / total);
                int y = MaxPosition == 0 ? 0 : (length - h) * m_TrackPosition / MaxPosition;
                return Horizontal ? new Rectangle(y, 1, h, Math.Max(1, Height - 2)) : new Rectangle(1, y, Math.Max(1, Width - 2), h);
            }
        }

        private int PositionAt(int _y)
        {
            int length = Horizontal ? Width : Height;
            int h = Horizontal ? TrackerBounds.Width : TrackerBounds.Height;
            return length - h <= 0 ? 0 : (int)Math.Round((double)(_y - h / 2) * MaxPosition / (length - h));
        }

        /// <summary>True for the horizontal bar (IpdHScrollBar): tracks run from left to right.</summary>
        protected virtual bool Horizontal { get { return false; } }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); m_Dragging = true; MoveTo(Horizontal ? e.X : e.Y); }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); if (m_Dragging) MoveTo(Horizontal ? e.X : e.Y); }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_Dragging = false;
            if (m_PendingPosition >= 0) { int p = m_PendingPosition; m_PendingPosition = -1; SetValue(p); }
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SetValue(m_TrackPosition - Math.Sign(e.Delta) * NbTracksToStep);
        }

        /// <summary>Takes a mouse-wheel message that the owner received, as if it were sent to the bar.</summary>
        public void AddMessage(Message _m)
        {
            const int WM_MOUSEWHEEL = 0x020A;
            if (_m.Msg == WM_MOUSEWHEEL)
                SetValue(m_TrackPosition - Math.Sign((short)((long)_m.WParam >> 16)) * NbTracksToStep);
        }

        private void MoveTo(int _y)
        {
            if (SendEventOnRelease)
            {
                m_PendingPosition = Math.Max(0, Math.Min(MaxPosition, PositionAt(_y)));
                return;
            }
            SetValue(PositionAt(_y));
        }
    }

    /// <summary>Horizontal scroll bar counted in tracks (columns), the same as IpdVScrollBar laid left to right.</summary>
    public class IpdHScrollBar : IpdVScrollBar
    {
        protected override bool Horizontal { get { return true; } }
    }

    /// <summary>
    /// Spring bar for scrolling: while the tracker is pulled away from the centre (or a speed is
    /// forced), it reports the pull, between LimitMin and LimitMax, at every timer tick.
    /// </summary>
    public class IpdTouchBar : IpdBarBase
    {
        private int m_Speed = 0;
        private bool m_Pulling = false;

        public int LimitMin { get; set; } = -100;
        public int LimitMax { get; set; } = 100;
        public bool Scrolling { get; set; }

        public IpdTouchBar()
        {
            m_Timer.Tick += delegate
            {
                if (m_Speed == 0) { m_Timer.Stop(); Scrolling = false; return; }
                RaiseTrackPositionChanged(m_Speed);
            };
        }

        /// <summary>Scrolls at the given speed until it is set back to 0.</summary>
        public void ForceSlide(int _speed)
        {
            m_Speed = Math.Max(LimitMin, Math.Min(LimitMax, _speed));
            Scrolling = m_Speed != 0;
            if (Scrolling) m_Timer.Start();
            Invalidate();
        }

        protected override Rectangle TrackerBounds
        {
            get
            {
                int range = Math.Max(1, LimitMax - LimitMin);
                int w = Math.Max(8, Width / 10);
                int x = (Width - w) * (m_Speed - LimitMin) / range;
                return new Rectangle(x, 1, w, Math.Max(1, Height - 2));
            }
        }

        private int SpeedAt(int _x)
        {
            return LimitMin + (int)((long)(LimitMax - LimitMin) * Math.Max(0, Math.Min(Width, _x)) / Math.Max(1, Width));
        }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); m_Pulling = true; ForceSlide(SpeedAt(e.X)); }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); if (m_Pulling) ForceSlide(SpeedAt(e.X)); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); m_Pulling = false; ForceSlide(0); }
    }

    /// <summary>
    /// Zoom slider of MaximumTick + 1 steps; each step may carry a tooltip text.
    /// </summary>
    public class IpdZoomBar : IpdBarBase
    {
        private int m_Position = 0;
        private int m_MaximumTick = 10;
        private ToolTip m_ToolTip = new ToolTip();

        public int MaximumTick { get { return m_MaximumTick; } set { m_MaximumTick = Math.Max(0, value); Invalidate(); } }
        public int TickFrenquency { get; set; } = 1;
        public List<string> ToolTipTextList { get; set; }

        public int Position
        {
            get { return m_Position; }
            set { m_Position = Math.Max(0, Math.Min(m_MaximumTick, value)); Invalidate(); }
        }

        /// <summary>Moves to the given step and reports it.</summary>
        public void SetValue(int _value)
        {
            Position = _value;
            if (ToolTipTextList != null && m_Position < ToolTipTextList.Count)
                m_ToolTip.SetToolTip(this, ToolTipTextList[m_Position]);
            RaiseTrackPositionChanged(m_Position);
        }

        protected override Rectangle TrackerBounds
        {
            get
            {
                int w = Math.Max(6, Width / Math.Max(1, m_MaximumTick + 1));
                int x = m_MaximumTick == 0 ? 0 : (Width - w) * m_Position / m_MaximumTick;
                return new Rectangle(x, 1, w, Math.Max(1, Height - 2));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            SetValue((int)Math.Round((double)e.X * m_MaximumTick / Math.Max(1, Width)));
        }
    }
}
