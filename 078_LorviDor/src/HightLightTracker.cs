/*
 * Draws an insertion line across a DataGridView while something is dragged over it, and records
 * where a drop would land. DragEnter or the first DragOver turns tracking on. Each DragOver runs
 * the mouse-move logic, which asks GetRowTopFromPoint for the row edge under the cursor,
 * auto-scrolls near the top or bottom, and invalidates the old and new line strips. Paint then
 * draws the line at the stored location. DragDrop and DragLeave turn tracking off and repaint the
 * whole grid. InsertToPosition and PointerPosition stay readable until the next drag begins.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CLog = Log.CLog;

namespace LorviDor
{
    /// <summary>
    /// classe permettant le tracker durant les drags d'un datagrid view
    /// </summary>
    public class HightLightTracker
    {
        #region Members
        /// <summary>
        /// Log category number passed to every CLog.Log.AddException call in this class.
        /// </summary>
        private int m_LogType = 73;
        private DataGridView m_Grid;
        /// <summary>
        /// Client-coordinate start of the insertion line last computed. Point.Empty, which is
        /// (0,0), means nothing to draw; GetRowTopFromPoint returns it when the cursor is over no
        /// displayed row.
        /// </summary>
        private Point m_lastLocation = Point.Empty;
        /// <summary>
        /// True while a drag is over the grid. Every handler that draws or tracks checks it first.
        /// </summary>
        private bool m_DoingDragOver = false;
        /// <summary>
        /// Row index before which a drop would insert, from 0 to Rows.Count. It is reset only when
        /// a new drag starts, so it still holds the last value when DragDrop fires.
        /// </summary>
        private int m_InsertToPosition;
        /// <summary>
        /// Index of the displayed row that held the cursor at the last update.
        /// </summary>
        private int m_PointerPosition;
        public int InsertToPosition
        {
            get { return m_InsertToPosition; }
        }
        public int PointerPosition
        {
            get
            {
                return m_PointerPosition;
            }
        }
        #endregion
        #region Constructor/destructor
        /// <summary>
        /// Seven grid events are hooked here, and Dispose(bool) removes the same seven with equal
        /// delegates.
        /// </summary>
        public HightLightTracker(DataGridView _Grid)
        {
            try
            {
                m_Grid = _Grid;
                m_Grid.Scroll += new System.Windows.Forms.ScrollEventHandler(m_Grid_Scroll);
                m_Grid.MouseMove += new MouseEventHandler(m_Grid_MouseMove);
                m_Grid.Paint += new PaintEventHandler(m_Grid_Paint);
                m_Grid.DragOver += new DragEventHandler(m_Grid_DragOver);
                m_Grid.DragEnter += new DragEventHandler(m_Grid_DragEnter);
                m_Grid.DragLeave += new EventHandler(m_Grid_DragLeave);
                m_Grid.DragDrop += new DragEventHandler(m_Grid_DragDrop);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void Dispose(bool disposing)
        {
            try
            {
                m_Grid.Scroll -= new ScrollEventHandler(m_Grid_Scroll);
                m_Grid.MouseMove -= new MouseEventHandler(m_Grid_MouseMove);
                m_Grid.Paint -= new PaintEventHandler(m_Grid_Paint);
                m_Grid.DragOver -= new DragEventHandler(m_Grid_DragOver);
                m_Grid.DragEnter -= new DragEventHandler(m_Grid_DragEnter);
                m_Grid.DragLeave -= new EventHandler(m_Grid_DragLeave);
                m_Grid.DragDrop -= new DragEventHandler(m_Grid_DragDrop);
                m_Grid = null;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
        #region Events
        void m_Grid_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Clearing the flag and invalidating the whole grid erases the line. The insert
                // and pointer positions are left as they are.
                if (m_DoingDragOver)
                {
                    m_DoingDragOver = false;
                    m_Grid.Invalidate();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void m_Grid_DragLeave(object sender, EventArgs e)
        {
            try
            {
                // Same teardown as DragDrop, for a drag that leaves the grid without dropping.
                if (m_DoingDragOver)
                {
                    m_DoingDragOver = false;
                    m_Grid.Invalidate();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void m_Grid_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (!m_DoingDragOver)
                {
                    m_InsertToPosition = 0;
                    m_PointerPosition = 0;
                    m_DoingDragOver = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void m_Grid_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Starts tracking even if DragEnter was not seen first, with both positions
                // restarting at 0.
                if (!m_DoingDragOver)
                {
                    m_InsertToPosition = 0;
                    m_PointerPosition = 0;
                    m_DoingDragOver = true;
                }
                // Reuses the mouse-move logic. Its arguments are never read, because the position
                // comes from Cursor.Position.
                m_Grid_MouseMove(null, null);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void m_Grid_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Nothing is drawn at the client origin. That is the value GetRowTopFromPoint
                // gives when the cursor is off every row or it failed.
                if (m_DoingDragOver && m_lastLocation != Point.Empty)
                {
                    int x = m_lastLocation.X;
                    int y = m_lastLocation.Y;

                    // The line spans the total width of the columns currently displayed, so it
                    // covers only the visible cells.
                    int dgvW = 0;
                    for (int j = 0; j < m_Grid.ColumnCount; j++)
                    {
                        if (m_Grid.Columns[j].Displayed)
                        {
                            dgvW += m_Grid.Columns[j].Width;
                        }
                    }

                    // Draw Point Line
                    Graphics gr = e.Graphics;
                    Pen p = new Pen(Color.Black, 2);

                    // The line runs from the row edge to its right end and back, with small arrow
                    // tips at both ends. For example, x=41, y=60 and dgvW=300 give a line from
                    // (41,60) to (341,60), a right tip through (343,58) and (343,62), and a left
                    // tip through (40,59) and (40,61).
                    Point[] pL = new Point[9];
                    pL[0] = new Point(x, y);
                    pL[1] = new Point(dgvW + x, y);
                    pL[2] = new Point(dgvW + x + 2, y - 2);
                    pL[3] = new Point(dgvW + x + 2, y + 2);
                    pL[4] = new Point(dgvW + x, y);
                    pL[5] = new Point(x, y);
                    pL[6] = new Point(x - 1, y - 1);
                    pL[7] = new Point(x - 1, y + 1);
                    pL[8] = new Point(x, y);

                    gr.DrawLines(p, pL);
                    p.Dispose();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void m_Grid_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_DoingDragOver)
                {
                    m_Grid.PointToClient(Cursor.Position);

                    Point rTop = GetRowTopFromPoint(Cursor.Position);
                    // Repainting only when the computed row edge changes avoids redrawing on every
                    // pixel of movement.
                    if (m_lastLocation != rTop)
                    {
                        // Each invalidated strip is the line width plus 5 pixels on each side and
                        // 10 pixels tall. That covers the 2-pixel pen and the arrow tips, which
                        // reach 2 pixels above, below and past the right end. The old strip is
                        // invalidated before the location changes, the new one after.
                        int width = 0;
                        for (int i = 0; i < m_Grid.ColumnCount; i++)
                        {
                            if (m_Grid.Columns[i].Displayed)
                            {
                                width += m_Grid.Columns[i].Width;
                            }
                        }
                        // Invalidate last position
                        m_Grid.Invalidate(new Rectangle(m_lastLocation.X-5, m_lastLocation.Y-5, width + 10, 10));
                        m_lastLocation = rTop;
                        // Invalidate current position
                        m_Grid.Invalidate(new Rectangle(m_lastLocation.X - 5, m_lastLocation.Y - 5, width + 10, 10));
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void m_Grid_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Scrolling moves rows under a line drawn at a fixed place, so the whole grid is
                // repainted.
                m_Grid.Invalidate();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Retourne les coordonnées du haut de la ligne et met à jour les positions pour l'insertion
        /// </summary>
        /// <param name="_Point"></param>
        /// <returns></returns>
        private Point GetRowTopFromPoint(Point _Point)
        {
            // The client origin, equal to Point.Empty, is returned unchanged when no displayed row
            // holds the point or an exception is caught.
            Point p = m_Grid.ClientRectangle.Location;
            try
            {
                // Screen coordinates of the client area's bottom-left (p2) and top-left (p3)
                // corners, to compare with the screen-space point passed in.
                Point p2 = m_Grid.PointToScreen(new Point(m_Grid.ClientRectangle.X, m_Grid.ClientRectangle.Y + m_Grid.ClientRectangle.Height));
                Point p3 = m_Grid.PointToScreen(new Point(m_Grid.ClientRectangle.X, m_Grid.ClientRectangle.Y));


                // Autoscroll down
                if (_Point.Y > p2.Y - 15 && _Point.Y < p2.Y)
                {
                    // Within 15 pixels above the bottom edge, the grid scrolls down to the next
                    // visible row; setting j to Rows.Count ends the loop after the first hit. Each
                    // call moves at most one visible row, so scrolling speed follows how often
                    // drag events arrive.
                    for (int j = 1; j + m_Grid.FirstDisplayedScrollingRowIndex < m_Grid.Rows.Count; j++)
                    {
                        if (m_Grid.Rows[m_Grid.FirstDisplayedScrollingRowIndex + j].Visible)
                        {
                            m_Grid.FirstDisplayedScrollingRowIndex = m_Grid.FirstDisplayedScrollingRowIndex + j;
                            j = m_Grid.Rows.Count;
                        }
                    }
                }
 
                // Autoscroll top
                else if (_Point.Y > p3.Y + m_Grid.ColumnHeadersHeight && _Point.Y < p3.Y + m_Grid.ColumnHeadersHeight + 15 && m_Grid.FirstDisplayedScrollingRowIndex > 0)
                {
                    // Within 15 pixels below the column headers, and only when not already at row
                    // 0, the grid scrolls up to the nearest visible row above. Example: first row
                    // 10, row 9 hidden, row 8 visible. At j=1 row 9 is skipped; at j=2 the first
                    // row becomes 8 and j becomes 9, and 8-9 < 0 ends the loop.
                    for (int j = 1; m_Grid.FirstDisplayedScrollingRowIndex - j >= 0; j++)
                    {
                        if (m_Grid.Rows[m_Grid.FirstDisplayedScrollingRowIndex - j].Visible)
                        {
                            m_Grid.FirstDisplayedScrollingRowIndex = m_Grid.FirstDisplayedScrollingRowIndex - j;
                            j = m_Grid.FirstDisplayedScrollingRowIndex + 1;
                        }
                    }
                }

                // Rows are tested in screen space against the visible part of each displayed row;
                // passing true clips the rectangle to what is on screen.
                for (int i = 0; i < m_Grid.Rows.Count; i++)
                {
                    if (m_Grid.Rows[i].Displayed)
                    {
                        Rectangle rect = m_Grid.RectangleToScreen(m_Grid.GetRowDisplayRectangle(i, true));
                        if ((rect.Y <= _Point.Y) && (_Point.Y < rect.Y + rect.Height))
                        {
                            // Row header width is added so the line starts where the cells start
                            // when row headers are shown.
                            int w = 0;
                            if (m_Grid.RowHeadersVisible)
                            {
                                w = m_Grid.RowHeadersWidth;
                            }

                            m_PointerPosition = i;
                            // Top half of the row: the line sits on this row's top edge and the
                            // drop index is i.
                            if (_Point.Y <= rect.Y + (rect.Height / 2))
                            {
                                // Top half of the row
                                p = m_Grid.PointToClient(new Point(rect.Location.X + w, rect.Location.Y));
                                m_InsertToPosition = i;
                                break;
                            }
                            else
                            {
                                // Bottom half of the row
                                p = m_Grid.PointToClient(new Point(rect.X + w, rect.Bottom));

                                // If last position don't need to recalculate
                                if (i+1 == m_Grid.Rows.Count)
                                {
                                    // Bottom half of the last row: the drop goes past the end, at
                                    // Rows.Count.
                                    m_InsertToPosition = i + 1;
                                    break;
                                }

                                // Otherwise the drop index moves to the next visible row, skipping
                                // hidden ones. Example with 6 rows and the cursor in row 3's
                                // bottom half: if row 4 is hidden and row 5 visible, the result is
                                // 5. If rows 4 and 5 are both hidden, i reaches 6 and the result
                                // is Rows.Count.
                                i++;
                                while (i < m_Grid.Rows.Count)
                                {
                                    m_InsertToPosition = i;
                                    // Insert position is not the first row before hidden rows
                                    if (m_Grid.Rows[i].Visible)
                                        break;

                                   
                                    i++;
                                }
                                if (i == m_Grid.Rows.Count)
                                {
                                    //Last insert position
                                    m_InsertToPosition = i;
                                    break;
                                }

                                break;


                                
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // The point is in client coordinates, which Paint and the invalidation rectangles use
            // directly.
            return p;
        }
        #endregion

    }
}
