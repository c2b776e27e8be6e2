/*
 * Turns a borderless form into a framed dialog that paints its own caption strip and handles its
 * own box clicks, moving and resizing. The constructor creates pnlControls, anchored on all sides,
 * below the 20-pixel strip. OnPaint draws the frame, the strip, the caption and the boxes, whose
 * rectangles CloseBox, MaximizeBoxRect and MinimizeBoxRect work out from the client width.
 * OnMouseDown decides from where the left button lands whether to close, toggle, minimise or set
 * m_Moving or m_Resizing; OnMouseMove acts on those flags and OnMouseUp clears them. OnResize
 * calls LayoutControls, which, only with CanHideTitleBar, moves pnlControls over the strip while
 * maximised and back below it otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorviDor
{
	/// <summary>
	/// Base form of the product's dialogs: a borderless form that draws its own title bar (caption,
	/// minimise, maximise and close boxes) in the top 20 pixels inside a 2-pixel frame. The dialog's
	/// controls go into pnlControls below the title bar; the panel follows the form when it is resized.
	/// </summary>
	public class IpdForm : Form
	{
		#region Variable
		/// <summary>
		/// Height in pixels of the painted caption strip; pnlControls starts at this y, and the
		/// boxes are centred vertically in it.
		/// </summary>
		private const int TitleBarHeight = 20;
		/// <summary>
		/// Frame thickness: the frame pen is this wide, pnlControls is inset by it at the left,
		/// right and bottom, and the resize grip spans three times it, 6 pixels, from the lower
		/// right corner.
		/// </summary>
		private const int BorderWidth = 2;
		/// <summary>
		/// Side of each caption box; in the 20-pixel strip, (20 - 16) / 2 puts every box at y = 2.
		/// </summary>
		private const int BoxSize = 16;
		/// <summary>
		/// Log type passed with every exception this form catches and logs instead of rethrowing.
		/// </summary>
		private static int m_LogType = 78;

		protected Panel pnlControls;

		/// <summary>The controls the form holds in pnlControls.</summary>
		public Control.ControlCollection IpdControls { get { return pnlControls.Controls; } }
		private bool m_CanBeMinimized = false;
		private bool m_CanBeMaximized = false;
		private bool m_CanBeResize = false;
		private bool m_CanHideTitleBar = false;
		/// <summary>
		/// Set by OnFormClosing on every close, and true only for CloseReason.WindowsShutDown.
		/// </summary>
		private bool m_IsSessionClosing = false;
		/// <summary>
		/// Client point of the last left press; a move keeps it as a fixed anchor, while a resize
		/// moves it to each new mouse point.
		/// </summary>
		private Point m_MouseDownPoint = Point.Empty;
		/// <summary>
		/// Set by OnMouseDown and cleared by OnMouseUp; since OnMouseDown takes one branch, at most
		/// one of these two flags is set by a press.
		/// </summary>
		private bool m_Moving = false;
		private bool m_Resizing = false;
		#endregion

		/// <summary>
		/// Sizes pnlControls from ClientSize as it is when this base constructor runs, before a
		/// derived form sets its own size; the four-side anchor then keeps the margins and the
		/// 20-pixel top as the form grows or shrinks.
		/// </summary>
		public IpdForm()
		{
			try
			{
				this.SuspendLayout();
				this.pnlControls = new Panel();
				this.pnlControls.Name = "pnlControls";
				this.pnlControls.Location = new Point(BorderWidth, TitleBarHeight);
				// Example: a 300 x 200 client area gives a panel at (2, 20) sized 296 x 178.
				this.pnlControls.Size = new Size(this.ClientSize.Width - 2 * BorderWidth, this.ClientSize.Height - TitleBarHeight - BorderWidth);
				this.pnlControls.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				this.Controls.Add(this.pnlControls);
				// With no system border, the frame, caption and dragging come only from this
				// class's painting and mouse handlers.
				this.FormBorderStyle = FormBorderStyle.None;
				this.DoubleBuffered = true;
				this.ResumeLayout(false);
			}
			catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
		}

		#region Properties
		/// <summary>The title bar offers the minimise box.</summary>
		[Category("IpDirector Style"), DefaultValue(false)]
		public bool CanBeMinimized
		{
			get { return m_CanBeMinimized; }
			// Repaints so the box appears or disappears at once.
			set { m_CanBeMinimized = value; Invalidate(); }
		}

		/// <summary>Same as CanBeMinimized (the name the older dialogs set).</summary>
		[Category("IpDirector Style"), DefaultValue(false)]
		public bool Minimize
		{
			get { return CanBeMinimized; }
			set { CanBeMinimized = value; }
		}

		/// <summary>The title bar offers the maximise box; a double-click on the title bar also maximises.</summary>
		[Category("IpDirector Style"), DefaultValue(false)]
		public bool CanBeMaximized
		{
			get { return m_CanBeMaximized; }
			set { m_CanBeMaximized = value; Invalidate(); }
		}

		/// <summary>The lower right corner of the frame can be dragged to resize the form.</summary>
		[Category("IpDirector Style"), DefaultValue(false)]
		public bool CanBeResize
		{
			get { return m_CanBeResize; }
			set { m_CanBeResize = value; }
		}

		/// <summary>When maximised, the form drops its title bar and pnlControls takes the whole form.</summary>
		[Category("IpDirector Style"), DefaultValue(false)]
		public bool CanHideTitleBar
		{
			get { return m_CanHideTitleBar; }
			// Applies the new setting straight away through LayoutControls, so switching it while
			// maximised moves pnlControls immediately.
			set { m_CanHideTitleBar = value; LayoutControls(); }
		}

		/// <summary>Smallest size the form can be resized to.</summary>
		[Category("IpDirector Style")]
		public Size MinSize
		{
			get { return this.MinimumSize; }
			// Form.MinimumSize also bounds the sizes set while dragging the resize grip in
			// OnMouseMove.
			set { this.MinimumSize = value; }
		}

		/// <summary>True once the form is being closed because the Windows session ends.</summary>
		[Browsable(false)]
		public bool IsSessionClosing
		{
			get { return m_IsSessionClosing; }
		}

		private int TitleHeight
		{
			// 0 only when CanHideTitleBar is on and the form is maximised; painting and the hit
			// test both read it, so a hidden strip neither draws nor starts a move.
			get { return (m_CanHideTitleBar && this.WindowState == FormWindowState.Maximized) ? 0 : TitleBarHeight; }
		}
		#endregion

		#region Title bar
		private Rectangle CloseBox
		{
			// Rightmost box: for a 300-wide client area, x = 300 - 2 - 16 - 1 = 281 and y = 2.
			get { return new Rectangle(this.ClientSize.Width - BorderWidth - BoxSize - 1, (TitleBarHeight - BoxSize) / 2, BoxSize, BoxSize); }
		}

		private Rectangle MaximizeBoxRect
		{
			// When enabled it sits 18 pixels (box plus 2-pixel gap) left of the close box;
			// otherwise it has zero width at the close box's x, so the minimise box chains from
			// there.
			get { return new Rectangle(CloseBox.X - (m_CanBeMaximized ? BoxSize + 2 : 0), CloseBox.Y, m_CanBeMaximized ? BoxSize : 0, BoxSize); }
		}

		private Rectangle MinimizeBoxRect
		{
			// With both boxes enabled and a 300-wide client, x = 281 - 18 - 18 = 245; this x also
			// ends the caption text in OnPaint.
			get { return new Rectangle(MaximizeBoxRect.X - (m_CanBeMinimized ? BoxSize + 2 : 0), CloseBox.Y, m_CanBeMinimized ? BoxSize : 0, BoxSize); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			try
			{
				Graphics g = e.Graphics;
				using (Pen frame = new Pen(SystemColors.ControlDark, BorderWidth))
				{
					// A 2-pixel pen is centred on its line, so the offset of 1 and the size less 2
					// keep the whole frame inside the client area.
					g.DrawRectangle(frame, BorderWidth / 2, BorderWidth / 2, this.ClientSize.Width - BorderWidth, this.ClientSize.Height - BorderWidth);
				}
				// With the strip hidden, only the frame is drawn and pnlControls covers the rest.
				if (TitleHeight == 0)
				{
					return;
				}
				Rectangle title = new Rectangle(BorderWidth, 0, this.ClientSize.Width - 2 * BorderWidth, TitleBarHeight);
				using (SolidBrush back = new SolidBrush(SystemColors.ActiveCaption))
				using (SolidBrush fore = new SolidBrush(SystemColors.ActiveCaptionText))
				using (Pen box = new Pen(SystemColors.ActiveCaptionText))
				{
					g.FillRectangle(back, title);
					// The caption runs from 4 pixels inside the strip to the leftmost box and ends
					// in an ellipsis when too long; with a 300-wide client and no optional boxes
					// its width is 281 - 2 - 4 = 275.
					TextRenderer.DrawText(g, this.Text, this.Font, new Rectangle(title.X + 4, title.Y, MinimizeBoxRect.X - title.X - 4, title.Height),
						SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
					Rectangle r = CloseBox;
					// The cross and the click need ControlBox, but the close box's rectangle still
					// bounds the caption and places the other boxes.
					if (this.ControlBox)
					{
						g.DrawLine(box, r.Left + 4, r.Top + 4, r.Right - 4, r.Bottom - 4);
						g.DrawLine(box, r.Left + 4, r.Bottom - 4, r.Right - 4, r.Top + 4);
					}
					if (m_CanBeMaximized)
					{
						r = MaximizeBoxRect;
						// Square inset 3 pixels from the box, 16 - 7 = 9 pixels wide.
						g.DrawRectangle(box, r.Left + 3, r.Top + 3, r.Width - 7, r.Height - 7);
					}
					if (m_CanBeMinimized)
					{
						r = MinimizeBoxRect;
						g.DrawLine(box, r.Left + 3, r.Bottom - 4, r.Right - 4, r.Bottom - 4);
					}
				}
			}
			catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			// The caption is painted by OnPaint, not by the system, so a new Text needs a repaint.
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			try
			{
				if (e.Button != MouseButtons.Left)
				{
					return;
				}
				// The 6 x 6 grip at the lower right is tested before the strip, so a press there
				// always starts a resize when CanBeResize is on.
				if (m_CanBeResize && e.X >= this.ClientSize.Width - 3 * BorderWidth && e.Y >= this.ClientSize.Height - 3 * BorderWidth)
				{
					m_Resizing = true;
				}
				else if (e.Y < TitleHeight)
				{
					// Inside the strip the boxes are tested close, maximise, minimise; a
					// double-click elsewhere toggles maximise, and any other press starts a move.
					if (this.ControlBox && CloseBox.Contains(e.Location))
					{
						this.Close();
					}
					else if (m_CanBeMaximized && MaximizeBoxRect.Contains(e.Location))
					{
						ToggleMaximized();
					}
					else if (m_CanBeMinimized && MinimizeBoxRect.Contains(e.Location))
					{
						this.WindowState = FormWindowState.Minimized;
					}
					else if (e.Clicks == 2 && m_CanBeMaximized)
					{
						// The second press of a double-click arrives here with Clicks equal to 2.
						ToggleMaximized();
					}
					else
					{
						m_Moving = true;
					}
				}
				// Stored for every left press, including ones below the strip that start neither a
				// move nor a resize.
				m_MouseDownPoint = e.Location;
			}
			catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			try
			{
				// Moves only in the Normal state. The anchor is not updated, because the form
				// moves under the cursor and the pressed point stays under it: pressed at (50, 10)
				// and now at (60, 12), the form moves by (10, 2).
				if (m_Moving && this.WindowState == FormWindowState.Normal)
				{
					this.Location = new Point(this.Left + e.X - m_MouseDownPoint.X, this.Top + e.Y - m_MouseDownPoint.Y);
				}
				else if (m_Resizing)
				{
					// Grows by the delta since the last event, then moves the anchor to the
					// current point, since the grip moves with the new size.
					this.Size = new Size(this.Width + e.X - m_MouseDownPoint.X, this.Height + e.Y - m_MouseDownPoint.Y);
					m_MouseDownPoint = e.Location;
				}
			}
			catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Any release ends both a move and a resize.
			m_Moving = false;
			m_Resizing = false;
		}

		private void ToggleMaximized()
		{
			this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
		}
		#endregion

		#region Layout
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// The panel's top depends on TitleHeight, which depends on WindowState, so it is
			// rechecked on every resize.
			LayoutControls();
			// The frame and box positions come from ClientSize, so the whole form is redrawn.
			Invalidate();
		}

		/// <summary>Moves pnlControls under the title bar, or over it while the title bar is hidden.</summary>
		private void LayoutControls()
		{
			try
			{
				// Without CanHideTitleBar the panel keeps its constructor position and anchors.
				if (this.pnlControls == null || !m_CanHideTitleBar)
				{
					return;
				}
				// The top frame stays visible when the strip is hidden: 2 rather than 0, and 20
				// otherwise.
				int top = TitleHeight == 0 ? BorderWidth : TitleBarHeight;
				if (this.pnlControls.Top != top)
				{
					// Height changes by the distance the top moves, keeping the bottom edge fixed:
					// moving from 20 to 2 grows the panel by 18.
					this.pnlControls.Height += this.pnlControls.Top - top;
					this.pnlControls.Top = top;
				}
			}
			catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Recorded before the base raises FormClosing, so its handlers can already read
			// IsSessionClosing.
			m_IsSessionClosing = e.CloseReason == CloseReason.WindowsShutDown;
			base.OnFormClosing(e);
		}
		#endregion
	}
}
