/*
 * Shows a keyword grid from the database as a tab control. Each grid page becomes a TabPage
 * holding a TableLayoutPanel, and each shown keyword item becomes a button in its X, Y cell. Most
 * editing actions open a modal dialog, call the shared CKeywordOperations object, and then reload
 * the whole grid by ID through LoadGrid. LoadGrid replaces m_KeywordGrid and rebuilds every tab
 * through RefreshPages. Colour changes are the exception: they update the database, the item and
 * the button in place without a reload. Left-dragging a button carries its keyword as DDKeywords,
 * and right-clicking opens the colour dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LorviDor;
using CLog = Log.CLog;

namespace KeywordOperations
{
    /// <summary>
    /// The keyword grid window: one tab page per grid page, one button per keyword. It opens
    /// the grid dialogs (new grid, open from database, append/insert/rename page, colours,
    /// rows and columns) and drags keywords out as DDKeywords.
    /// </summary>
    public class Grid : IpdForm
    {
        /// <summary>The keywords dragged out of the grid ("KeywordOperations.Grid+DDKeywords").</summary>
        [Serializable]
        public class DDKeywords
        {
            /// <summary>
            /// Holds the dragged keywords; a button drag puts a single-element array here.
            /// </summary>
            public CKeywordData[] DDKeywordItems { get; set; }

            public DDKeywords(CKeywordData[] _Keywords)
            {
                DDKeywordItems = _Keywords;
            }
        }

        private int m_LogType = 24;
        /// <summary>
        /// Starts as an empty grid so members can read it before any load; only a successful
        /// LoadGrid replaces it.
        /// </summary>
        private CKeywordGrid m_KeywordGrid = new CKeywordGrid();
        /// <summary>
        /// Holds one TabPage per tab of m_KeywordGrid, in the same order, so SelectedIndex doubles
        /// as the grid page index.
        /// </summary>
        private readonly TabControl m_Pages = new TabControl();

        public Grid()
        {
            m_Pages.Dock = DockStyle.Fill;
            pnlControls.Controls.Add(m_Pages);
        }

        public CKeywordGrid KeywordGrid
        {
            get { return m_KeywordGrid; }
        }

        private static CKeywordOperations Operations
        {
            // Fetched on every use, so all methods work on the same shared operations object.
            get { return CKeywordOperations.GetKeywordOperationsObject(); }
        }

        /// <summary>Asks for a new grid (frmNewKWGrid), creates it in the database and shows it.</summary>
        public bool NewGrid()
        {
            CKeywordGrid grid = new CKeywordGrid();
            // The dialog fills grid through the ref parameter before it is created in the
            // database.
            using (frmNewKWGrid form = new frmNewKWGrid(this, ref grid, true))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
            }
            string errorCode = string.Empty;
            // grid is passed by ref and its ID is read right after to reload it; errorCode is not
            // looked at, and a failure only returns false.
            if (Operations.CreateKeywordGrid(ref grid, ref errorCode) != TorvoLinReturnCode.General.Default.OK)
            {
                return false;
            }
            // NewGrid returns true once the grid is created, whatever LoadGrid returns.
            LoadGrid(grid.ID);
            return true;
        }

        /// <summary>Lets the user pick a grid of the database (frmChooseDBGrid) and shows it.</summary>
        public bool OpenGrid()
        {
            using (frmChooseDBGrid form = new frmChooseDBGrid())
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                // Returns LoadGrid's result, so a failed load after OK also gives false.
                return LoadGrid(form.GridID);
            }
        }

        /// <summary>
        /// Loads into a fresh object, so on failure the current grid, title and pages stay
        /// untouched.
        /// </summary>
        public bool LoadGrid(int _gridID)
        {
            CKeywordGrid grid = new CKeywordGrid();
            if (Operations.LoadKeywordGrid(_gridID, ref grid) != TorvoLinReturnCode.General.Default.OK)
            {
                return false;
            }
            m_KeywordGrid = grid;
            Text = grid.Name;
            RefreshPages();
            return true;
        }

        /// <summary>Adds a page after the last one (AppendPage), or beside the current one (InsertPage).</summary>
        public void AddPage(bool _atCurrentPosition)
        {
            string name;
            // Defaults to one past the last page, which is the append case; positions are bytes,
            // so 0 to 255.
            byte index = m_KeywordGrid.TabCount;
            if (_atCurrentPosition)
            {
                using (InsertPage form = new InsertPage())
                {
                    if (form.ShowDialog(this) != DialogResult.OK) return;
                    name = form.PageName;
                    // Example: with the third tab selected (index 2), InsertAfter gives position 3
                    // and otherwise 2, so the new page lands before the current one.
                    index = (byte)(m_Pages.SelectedIndex + (form.InsertAfter ? 1 : 0));
                }
            }
            else
            {
                using (AppendPage form = new AppendPage())
                {
                    if (form.ShowDialog(this) != DialogResult.OK) return;
                    name = form.PageName;
                }
            }
            Operations.AddPage(m_KeywordGrid, index, name);
            // Reloads from the database so the tab control shows the page where it was actually
            // stored.
            LoadGrid(m_KeywordGrid.ID);
        }

        public void RenameCurrentPage()
        {
            // The dialog gets the grid and the current tab and hands back, through KwGrid and
            // SelectedTab, the grid and tab to rename.
            using (RenamePage form = new RenamePage(m_KeywordGrid, m_Pages.SelectedIndex))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    Operations.RenamePage(form.KwGrid, (byte)form.SelectedTab);
                    LoadGrid(m_KeywordGrid.ID);
                }
            }
        }

        public void DeleteCurrentPage()
        {
            // The current tab index maps straight to the grid page, because RefreshPages adds
            // pages in grid order.
            Operations.DeletePage(m_KeywordGrid, (byte)m_Pages.SelectedIndex, true);
            LoadGrid(m_KeywordGrid.ID);
        }

        /// <summary>Sets the number of rows and columns of the pages (frmCustomDisplay).</summary>
        public void CustomDisplay()
        {
            using (frmCustomDisplay form = new frmCustomDisplay())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // m_KeywordGrid may be updated through ref, but the grid is still reloaded so
                    // the pages are rebuilt with the new cell counts.
                    Operations.UpdateGridTabRowCol(ref m_KeywordGrid, form.nbRows, form.nbCols);
                    LoadGrid(m_KeywordGrid.ID);
                }
            }
        }

        /// <summary>Changes the colours of a keyword button (frmKWColors).</summary>
        private void ChangeKeywordColors(Button _button, CKeywordGridItem _item)
        {
            using (frmKWColors form = new frmKWColors(_item.ForeColor, _item.BackColor))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The database is written first; the item and the button then take the same
                    // colours, so no reload is needed.
                    Operations.UpdateKWColor(_item.KeywordData.PK, _item.KeywordData.Num, m_KeywordGrid.ID, _item.TabID, form.KWBackColor, form.KWForeColor);
                    // The chained assignment sets the item's colour and then the button's, keeping
                    // the in-memory grid in step with what is shown.
                    _button.BackColor = _item.BackColor = form.KWBackColor;
                    _button.ForeColor = _item.ForeColor = form.KWForeColor;
                }
            }
        }

        private void RefreshPages()
        {
            // Clearing comes before the null check, so a grid without tabs shows no pages instead
            // of the old ones.
            m_Pages.TabPages.Clear();
            if (m_KeywordGrid.Tabs == null)
            {
                return;
            }
            foreach (CKeywordGridTab tab in m_KeywordGrid.Tabs)
            {
                TabPage page = new TabPage(tab.Name);
                // Math.Max keeps at least one column and row; for example, a ColCount of 0 still
                // gives a one-column panel.
                TableLayoutPanel cells = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = Math.Max(1, (int)m_KeywordGrid.ColCount), RowCount = Math.Max(1, (int)m_KeywordGrid.RowCount) };
                foreach (CKeywordGridItem item in tab.KeywordGridItem)
                {
                    // Hidden items and items without keyword data get no button, and their cell
                    // stays empty.
                    if (item.Hide || item.KeywordData == null)
                    {
                        continue;
                    }
                    // Each button's handler captures its own item through this local.
                    CKeywordGridItem gridItem = item;
                    Button button = new Button { Text = item.VisibleLabel, BackColor = item.BackColor, ForeColor = item.ForeColor, Dock = DockStyle.Fill, Tag = item };
                    button.MouseDown += (s, e) =>
                    {
                        if (e.Button == MouseButtons.Left)
                            button.DoDragDrop(new DataObject(typeof(DDKeywords).FullName, new DDKeywords(new CKeywordData[] { gridItem.KeywordData })), DragDropEffects.Copy);
                        else if (e.Button == MouseButtons.Right)
                            ChangeKeywordColors(button, gridItem);
                    };
                    // Places the button at column X and row Y of the panel.
                    cells.Controls.Add(button, item.X, item.Y);
                }
                page.Controls.Add(cells);
                m_Pages.TabPages.Add(page);
            }
        }
    }
}
