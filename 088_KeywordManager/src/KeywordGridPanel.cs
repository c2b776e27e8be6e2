/*
 * Draws one page of a keyword grid as a table of equal cells and lets a left click toggle a cell's
 * selection. On every paint it reads three things from the owning ucKeywordGrid: the grid
 * dimensions, the data of the tab selected in its tabControlKG, and the size of that tab page.
 * GetKeywordSize divides the page into cells. GetKeywordRectangleF and GetIconRectangle turn a row
 * and column into pixel areas for OnPaint, and GetKeywordGridElemAtPoint reverses that mapping for
 * OnMouseClick. A click flips the element's IsSelected flag, reports the change to the parent and
 * invalidates the panel so the next paint shows the tint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KeywordManager
{
    /// <summary>
    /// Each tab page holds one of these panels, but every panel reads the parent's selected index,
    /// so whichever panel is visible draws the selected tab's data.
    /// </summary>
    internal class KeywordGridPanel : UserControl
    {
        #region Members
        private int m_LogType = 121;
        private ucKeywordGrid m_Parent;

        private Pen m_BorderPen = new Pen(Color.Black);
        /// <summary>
        /// Half-transparent fill (alpha 128) laid over selected cells after their text is drawn, so
        /// the text still shows through the tint.
        /// </summary>
        private SolidBrush m_SelectedSolidBrush = new SolidBrush(Color.FromArgb(128, Color.PaleGreen));
        #endregion

        #region Constructors
        public KeywordGridPanel(ucKeywordGrid _Parent)
        {
            try
            {

                this.m_Parent = _Parent;
                // With user painting, double buffering and all painting done in WM_PAINT, OnPaint
                // alone draws the control into an off-screen buffer, with no separate background
                // erase.
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                // Filling the tab page keeps the panel the same size as the page whose size
                // GetKeywordSize divides into cells.
                this.Dock = DockStyle.Fill;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Mew handlers
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                using (SolidBrush backBrush = new SolidBrush(RenlaNix.IpdColors.ListViewBackColor))
                    e.Graphics.FillRectangle(backBrush, Bounds);
                // While the parent is loading, IsKeywordGridLoaded is false and only the
                // background is drawn, so grid data that is being reset is not read.
                if (m_Parent.IsKeywordGridLoaded)
                {
                    TabPage currentTab = m_Parent.tabControlKG.SelectedTab;
                    // The tab's data is found by the tab control's selected index, so the tab
                    // pages and KeywordGridTabs must stay in the same order.
                    IpdDataObject.KeywordGridTab curTab = (m_Parent.KeywordGrid.KeywordGridTabs as System.Collections.Generic.List<IpdDataObject.KeywordGridTab>)[m_Parent.tabControlKG.SelectedIndex];
                    Size keywordSize = GetKeywordSize();

                    StringFormat centerStringFormat = new StringFormat();
                    centerStringFormat.Alignment = StringAlignment.Center;
                    centerStringFormat.LineAlignment = StringAlignment.Center;

                    StringFormat centerLineStringFormat = new StringFormat();
                    centerLineStringFormat.LineAlignment = StringAlignment.Center;

                    Image keywordGridElemImage = null;
                    // Cells shorter than 32 pixels take the icon from the 16x16 list so that it
                    // fits within the cell height.
                    if (keywordSize.Height < 32)
                        keywordGridElemImage = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[ 11 ];
                    else
                        keywordGridElemImage = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[ 49 ];

                    // Cells are painted column by column. Each one first gets its own back color;
                    // a non-empty cell then gets an icon if it is a Record keyword, the centered
                    // keyword text and, last, the selection tint.
                    for (int idxCol = 0; idxCol < m_Parent.KeywordGrid.NumberOfColumns.Value; idxCol++)
                    {
                        for (int idxRow = 0; idxRow < m_Parent.KeywordGrid.NumberOfRows.Value; idxRow++)
                        {
                            using (SolidBrush cellBrush = new SolidBrush(Color.FromArgb(curTab.Grid[idxRow, idxCol].BackColor.Value)))
                                e.Graphics.FillRectangle(cellBrush, GetKeywordRectangleF(idxRow, idxCol));
                            if (!curTab.Grid[idxRow, idxCol].KWID.IsNull)
                            {
                                if (curTab.Grid[idxRow, idxCol].Keyword.Value.Type.Value == RenlaNix.CIPRemoteConstants.KeywordType.Record)
                                {
                                    // The icon keeps its native size and sits at the cell's left
                                    // edge, centered vertically.
                                    e.Graphics.DrawImageUnscaled(keywordGridElemImage, GetIconRectangle(idxRow, idxCol, keywordGridElemImage.Width, keywordGridElemImage.Height));
                                }
                                using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(curTab.Grid[idxRow, idxCol].ForeColor.Value)))
                                    e.Graphics.DrawString((string)curTab.Grid[idxRow, idxCol].Keyword.Value.Value, Font, textBrush, GetKeywordRectangleF(idxRow, idxCol), centerStringFormat);
                                if (curTab.Grid[idxRow, idxCol].IsSelected.Value)
                                {
                                    e.Graphics.FillRectangle(m_SelectedSolidBrush, GetKeywordRectangleF(idxRow, idxCol));
                                }
                            }
                        }
                    }
                    // Columns + 1 vertical lines and rows + 1 horizontal lines close both outer
                    // edges; for example, 3 columns of width 100 give lines at x = 0, 100, 200 and
                    // 300. The lines are drawn after the cells so the borders stay on top.
                    for (int idxCol = 0; idxCol < m_Parent.KeywordGrid.NumberOfColumns.Value + 1; idxCol++)
                    {
                        e.Graphics.DrawLine(m_BorderPen, new Point(idxCol * keywordSize.Width, 0), new Point(idxCol * keywordSize.Width, m_Parent.KeywordGrid.NumberOfRows.Value * keywordSize.Height));
                    }
                    for (int idxRow = 0; idxRow < m_Parent.KeywordGrid.NumberOfRows.Value + 1; idxRow++)
                    {
                        e.Graphics.DrawLine(m_BorderPen, new Point(0, idxRow * keywordSize.Height), new Point(m_Parent.KeywordGrid.NumberOfColumns.Value * keywordSize.Width, idxRow * keywordSize.Height));

                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }


        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The base call runs first, so MouseClick subscribers are raised before the toggle.
            base.OnMouseClick(e);
            try
            {
                // Only the left button toggles. If the hit test fails or the cell is empty, the
                // element is ignored.
                if (e.Button == MouseButtons.Left)
                {
                    IpdDataObject.KeywordGridElem curElem = GetKeywordGridElemAtPoint(e.X, e.Y);
                    if (curElem.KWID.IsNull)
                        return;
                    // Reading the state after the toggle decides which parent notification fires:
                    // selected means added, deselected means removed.
                    curElem.IsSelected.Value = !curElem.IsSelected.Value;
                    if (curElem.IsSelected.Value)
                    {
                        m_Parent.PerformKeywordAdded(curElem.Keyword.Value);
                    }
                    else
                    {
                        m_Parent.PerformKeywordRemoved(curElem.Keyword.Value);
                    }
                    Invalidate();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Private methods
        private RectangleF GetKeywordRectangleF(int _idxRow, int _idxCol)
        {
            // Fallback returned if sizing throws, so a drawing call still gets a usable rectangle.
            RectangleF result = new RectangleF(0, 0, 10, 10);
            try
            {
                TabPage currentTab = m_Parent.tabControlKG.SelectedTab;
                Size keywordSize = GetKeywordSize();
                // Cell (row, col) starts at (col × width, row × height); with 100×50 cells, row 2
                // of column 1 starts at (100, 100).
                result = new RectangleF(_idxCol * keywordSize.Width,
                                        _idxRow * keywordSize.Height,
                                        keywordSize.Width,
                                        keywordSize.Height);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return result;
        }

        private Rectangle GetIconRectangle(int _idxRow, int _idxCol, int _IconWidth, int _IconHeight)
        {
            Rectangle result = new Rectangle(0, 0, 10, 10);
            try
            {
                TabPage currentTab = m_Parent.tabControlKG.SelectedTab;
                Size keywordSize = GetKeywordSize();

                // The icon's top is the cell's vertical middle minus half the icon height; with
                // 50-pixel cells and a 32-pixel icon, row 1 gives 50 + 25 − 16 = 59, and odd
                // halves are truncated.
                result = new Rectangle(_idxCol * keywordSize.Width,
                                       _idxRow * keywordSize.Height + keywordSize.Height / 2 - _IconHeight / 2,
                                       _IconWidth,
                                       _IconHeight);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return result;
        }

        private Size GetKeywordSize()
        {
            Size result = new Size(10, 10);
            try
            {
                System.Windows.Forms.TabPage currentTab = m_Parent.tabControlKG.SelectedTab;
                // Integer division of the selected page's size by the grid dimensions: a 300×200
                // page with 3 columns and 4 rows gives 100×50 cells and drops any leftover pixels.
                // A zero count throws, the exception is logged and the 10×10 default is returned.
                result = new Size(currentTab.Width / m_Parent.KeywordGrid.NumberOfColumns,
                                                  currentTab.Height / m_Parent.KeywordGrid.NumberOfRows);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return result;
        }

        private IpdDataObject.KeywordGridElem GetKeywordGridElemAtPoint(int _X, int _Y)
        {
            IpdDataObject.KeywordGridElem result = new IpdDataObject.KeywordGridElem();
            try
            {
                IpdDataObject.KeywordGridTab curTab = (m_Parent.KeywordGrid.KeywordGridTabs as System.Collections.Generic.List<IpdDataObject.KeywordGridTab>)[m_Parent.tabControlKG.SelectedIndex];
                Size keywordSize = GetKeywordSize();
                // Integer division maps a pixel to its cell. Points in the leftover strip to the
                // right of or below the last full cell fall outside the grid and return the blank
                // element.
                int idxCol = _X / keywordSize.Width;
                int idxRow = _Y / keywordSize.Height;
                if (idxCol >= m_Parent.KeywordGrid.NumberOfColumns.Value || idxRow >= m_Parent.KeywordGrid.NumberOfRows.Value)
                    return result;
                // Cells are numbered from 1 down each column and then across the columns: with 4
                // rows, row 2 of column 1 gives 2 + 1 + 4 × 1 = 7.
                Int32 keywordNum = idxRow + 1 + m_Parent.KeywordGrid.NumberOfRows * idxCol;
                result = curTab.GetKeywordAtNum(keywordNum);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return result;
        }
        #endregion

    }
}
