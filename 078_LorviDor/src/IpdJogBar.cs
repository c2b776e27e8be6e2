/*
 * Holds several controls: IpdJogBar, which maps field numbers onto its width and lets the user
 * pick a field with the mouse; a rounded QuatatraPanel; a tool strip without grip; and a date
 * picker and a grid that pass the focus on with Tab. In IpdJogBar every position goes through XOf
 * and FieldOf over a view range, which is the zoom window when one is open and BorneIn..BorneOut
 * otherwise. OnPaint draws the protected range, the marks and the cursor from that range, and the
 * mouse handlers set CurrentField and raise the field events. The tag events receive the whole
 * list of stored tags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace LorviDor
{
    /// <summary>
    /// Position bar of a clip, counted in fields: the clip bounds (BorneIn/BorneOut), the protected
    /// part (ProtectIn/ProtectOut), the marks (MemoryFieldIn/Out) and the cursor (CurrentField).
    /// Clicking or dragging moves the cursor and reports the field; the playlist tags are kept
    /// for the tag events.
    /// </summary>
    public class IpdJogBar : Control
    {
        public delegate void DelegateFieldChanged(uint _NewField);
        public delegate void DelegateMouseOnTag(List<DataObject<PlaylistTag>> _tags, Point _position, bool _MouseClick);
        public delegate void DelegateOnTagDoubleClick(List<DataObject<PlaylistTag>> _tag);

        /// <summary>Raised while the cursor is dragged and when the mouse is released.</summary>
        public event DelegateFieldChanged FieldChanged;
        /// <summary>Raised when the mouse is pressed on the bar.</summary>
        public event DelegateFieldChanged FieldChangedOnMouseDown;
        public event DelegateMouseOnTag MouseOnTag;
        public event DelegateOnTagDoubleClick TagDoubleClick;

        /// <summary>
        /// All positions are in fields; each setter only stores and repaints, and XOf clamps values
        /// outside the view when drawing.
        /// </summary>
        private uint m_BorneIn, m_BorneOut, m_ProtectIn, m_ProtectOut, m_MemoryFieldIn, m_MemoryFieldOut, m_CurrentField;
        /// <summary>
        /// Non-generic list; TagList passes only its DataObject&lt;PlaylistTag&gt; entries to the
        /// tag events.
        /// </summary>
        private ArrayList m_Tags = new ArrayList();
        /// <summary>
        /// True from a left press until release; OnMouseMove reports fields only while it is set.
        /// </summary>
        private bool m_Dragging = false;
        /// <summary>Zoom window (fields) opened by MouseWheel; 0 shows the whole clip.</summary>
        private uint m_ZoomIn, m_ZoomOut;

        public IpdJogBar()
        {
            // User painting with double buffering; ResizeRedraw repaints on resize because every x
            // depends on Width.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public uint BorneIn { get { return m_BorneIn; } set { m_BorneIn = value; Invalidate(); } }
        public uint BorneOut { get { return m_BorneOut; } set { m_BorneOut = value; Invalidate(); } }
        public uint ProtectIn { get { return m_ProtectIn; } set { m_ProtectIn = value; Invalidate(); } }
        public uint ProtectOut { get { return m_ProtectOut; } set { m_ProtectOut = value; Invalidate(); } }
        public uint MemoryFieldIn { get { return m_MemoryFieldIn; } set { m_MemoryFieldIn = value; Invalidate(); } }
        public uint MemoryFieldOut { get { return m_MemoryFieldOut; } set { m_MemoryFieldOut = value; Invalidate(); } }
        public uint CurrentField { get { return m_CurrentField; } set { m_CurrentField = value; Invalidate(); } }
        /// <summary>When false, the cursor stays where the user dropped it instead of following CurrentField.</summary>
        public bool CursorRefletRealPosition { get; set; } = true;
        /// <summary>
        /// Null is replaced by an empty list, so the mouse handlers can count m_Tags without a null
        /// check.
        /// </summary>
        public ArrayList Tags { get { return m_Tags; } set { m_Tags = value ?? new ArrayList(); Invalidate(); } }

        public void AddTag(DataObject<PlaylistTag> _tag) { m_Tags.Add(_tag); Invalidate(); }
        public void ClearTagList() { m_Tags.Clear(); Invalidate(); }

        /// <summary>
        /// With both ends at 0, ViewIn and ViewOut fall back to BorneIn..BorneOut.
        /// </summary>
        public void ResetZoomFactor() { m_ZoomIn = m_ZoomOut = 0; Invalidate(); }

        /// <summary>Zooms the view around the cursor: a positive delta narrows it, within _FieldIn.._FieldOut.</summary>
        public new void MouseWheel(int _Delta, uint _FieldIn, uint _FieldOut)
        {
            // Starts from the open zoom window, or from _FieldIn.._FieldOut when none is open.
            uint from = m_ZoomOut > m_ZoomIn ? m_ZoomIn : _FieldIn, to = m_ZoomOut > m_ZoomIn ? m_ZoomOut : _FieldOut;
            ulong half = (ulong)(to - from) / 2;
            // A positive delta halves the half-width, never below 1; a negative one doubles it.
            // Example: range 0..1000 has half 500, one step in gives 250, and with the cursor at
            // 600 the window becomes 350..850.
            half = _Delta > 0 ? Math.Max(1UL, half / 2) : half * 2;
            // Centred on the cursor, clamped to _FieldIn.._FieldOut, and worked in long so the
            // lower end can go below 0 before clamping: cursor 100, half 250 and _FieldIn 0 give
            // 0..350.
            m_ZoomIn = (uint)Math.Max((long)_FieldIn, (long)m_CurrentField - (long)half);
            m_ZoomOut = (uint)Math.Min((long)_FieldOut, (long)m_CurrentField + (long)half);
            Invalidate();
        }

        /// <summary>
        /// A zoom window counts as open only when its end is above its start.
        /// </summary>
        private uint ViewIn { get { return m_ZoomOut > m_ZoomIn ? m_ZoomIn : m_BorneIn; } }
        private uint ViewOut { get { return m_ZoomOut > m_ZoomIn ? m_ZoomOut : m_BorneOut; } }

        private int XOf(uint _field)
        {
            // An empty or reversed view draws every field at x = 0.
            if (ViewOut <= ViewIn) return 0;
            long f = Math.Max((long)ViewIn, Math.Min((long)ViewOut, (long)_field));
            // The field is clamped into the view, then scaled onto 0..Width-1: view 0..1000 on a
            // 201-pixel bar puts field 500 at x = 100.
            return (int)((f - ViewIn) * (Width - 1) / (ViewOut - ViewIn));
        }

        private uint FieldOf(int _x)
        {
            // Inverse of XOf, with x clamped to the bar; integer division rounds toward ViewIn, so
            // with view 0..1000 and width 201, x = 100 gives 500 and x = 101 gives 505.
            if (ViewOut <= ViewIn || Width <= 1) return ViewIn;
            long x = Math.Max(0, Math.Min(Width - 1, _x));
            return (uint)(ViewIn + x * (ViewOut - ViewIn) / (Width - 1));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Color.DimGray);
            // The protected range fills the full height and the marks the middle third; widths of
            // at least 1 keep a zero-length range visible as a one-pixel strip.
            g.FillRectangle(Brushes.Gray, XOf(m_ProtectIn), 0, Math.Max(1, XOf(m_ProtectOut) - XOf(m_ProtectIn)), Height);
            g.FillRectangle(Brushes.SteelBlue, XOf(m_MemoryFieldIn), Height / 3, Math.Max(1, XOf(m_MemoryFieldOut) - XOf(m_MemoryFieldIn)), Height / 3);
            g.DrawLine(Pens.White, XOf(m_CurrentField), 0, XOf(m_CurrentField), Height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            m_Dragging = true;
            // A press moves the cursor at once and reports it through FieldChangedOnMouseDown, not
            // FieldChanged.
            m_CurrentField = FieldOf(e.X);
            Invalidate();
            if (FieldChangedOnMouseDown != null) FieldChangedOnMouseDown(m_CurrentField);
            // Every tag is passed with the press point; TagList builds a new list on each call.
            if (MouseOnTag != null && m_Tags.Count > 0) MouseOnTag(TagList(), e.Location, true);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!m_Dragging) return;
            m_CurrentField = FieldOf(e.X);
            Invalidate();
            // Each move while dragging raises FieldChanged.
            if (FieldChanged != null) FieldChanged(m_CurrentField);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!m_Dragging) return;
            m_Dragging = false;
            // Release raises FieldChanged once more with the final field, even when the mouse
            // never moved.
            if (FieldChanged != null) FieldChanged(m_CurrentField);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // A double-click also passes through OnMouseDown first, so the cursor has already
            // moved when this event is raised.
            if (TagDoubleClick != null && m_Tags.Count > 0) TagDoubleClick(TagList());
        }

        private List<DataObject<PlaylistTag>> TagList()
        {
            List<DataObject<PlaylistTag>> list = new List<DataObject<PlaylistTag>>();
            foreach (object o in m_Tags)
                if (o is DataObject<PlaylistTag>) list.Add((DataObject<PlaylistTag>)o);
            return list;
        }
    }

    /// <summary>
    /// Rounded panel with a graded background, a caption and an optional image of MyImageList.
    /// </summary>
    public class QuatatraPanel : Panel
    {
        public enum enumImageAlign { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
        public enum enumTextAlign { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
        public enum enumTextImageRelation { Overlay, ImageAboveText, TextAboveImage, ImageBeforeText, TextBeforeImage }

        public QuatatraPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public bool AutoPaintButton { get; set; } = true;
        public Color BackGroundColorFrom { get; set; } = Color.DimGray;
        public Color BackGroundColorTo { get; set; } = Color.Silver;
        public Font FontButton { get; set; }
        public enumImageAlign ImageAlign { get; set; }
        public int IndexImage { get; set; } = -1;
        public ImageList MyImageList { get; set; }
        public Color PanelForeColor { get; set; } = Color.Black;
        public float Radius { get; set; } = 5f;
        public enumTextAlign TextAlign { get; set; }
        public enumTextImageRelation TextImageRelation { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            // With AutoPaintButton off, or no area, the panel paints as a plain Panel.
            if (!AutoPaintButton || Width <= 0 || Height <= 0)
            {
                base.OnPaint(e);
                return;
            }
            // The gradient spans the client area while the path is 1 pixel smaller, keeping the
            // right and bottom edges inside the control.
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, BackGroundColorFrom, BackGroundColorTo, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
            using (System.Drawing.Drawing2D.GraphicsPath path = new RoundedRectangle(new Rectangle(0, 0, Width - 1, Height - 1), RoundedCorner.All, Radius).ToGraphicsPath())
                e.Graphics.FillPath(brush, path);
            // The image is centred by ImageList.ImageSize and shown only for a valid IndexImage;
            // the default -1 shows none.
            if (MyImageList != null && IndexImage >= 0 && IndexImage < MyImageList.Images.Count)
                e.Graphics.DrawImage(MyImageList.Images[IndexImage], (Width - MyImageList.ImageSize.Width) / 2, (Height - MyImageList.ImageSize.Height) / 2);
            // FontButton falls back to the control's Font; the caption is always centred.
            TextRenderer.DrawText(e.Graphics, Text, FontButton ?? Font, ClientRectangle, PanelForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>Tool strip of the Ipd screens: dark, without grip.</summary>
    public class IpdToolStrip : ToolStrip
    {
        public IpdToolStrip()
        {
            GripStyle = ToolStripGripStyle.Hidden;
        }
    }

    /// <summary>Date picker that hands the focus on to the next or previous control with Tab.</summary>
    public class IpdDateTimePicker : DateTimePicker
    {
        public Control NextControlToFocus { get; set; }
        public Control PreviousControlToFocus { get; set; }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only Tab and Shift+Tab are taken over, Shift picking the previous control; with no
            // target set, the key goes to the base handling.
            Control target = (keyData & Keys.KeyCode) == Keys.Tab ? ((keyData & Keys.Shift) == Keys.Shift ? PreviousControlToFocus : NextControlToFocus) : null;
            if (target != null)
            {
                // Returning true marks the key as handled, so the default tab order is skipped.
                target.Focus();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}

namespace LorviDor
{
    /// <summary>Data grid of the Ipd screens; Tab past the grid hands the focus on.</summary>
    public class IpdDataGridView : DataGridView
    {
        public IpdDataGridView() { }
        /// <summary>
        /// Adds the grid to the designer container when one is passed.
        /// </summary>
        public IpdDataGridView(System.ComponentModel.IContainer _container) { if (_container != null) _container.Add(this); }

        public Control NextControlToFocus { get; set; }
        public Control PreviousControlToFocus { get; set; }

        /// <summary>Hides both scroll bars.</summary>
        public bool DisableScrollbar
        {
            get { return ScrollBars == ScrollBars.None; }
            // Turning it off restores both bars, whatever setting the grid had before.
            set { ScrollBars = value ? ScrollBars.None : ScrollBars.Both; }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Same Tab handling as IpdDateTimePicker: with no target set, the grid keeps its own
            // Tab behaviour.
            Control target = (keyData & Keys.KeyCode) == Keys.Tab ? ((keyData & Keys.Shift) == Keys.Shift ? PreviousControlToFocus : NextControlToFocus) : null;
            if (target != null)
            {
                target.Focus();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
