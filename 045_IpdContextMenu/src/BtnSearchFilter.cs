/*
 * A two-item context menu for a search/filter button: one item shows or hides the TC search, the
 * other searches on all columns. The owner sets the three flag properties, and the RefreshMenu
 * override turns them into item text, enabled state and check mark. The click handler reads the
 * clicked item's Tag as a MenuItem and passes it on through PerformMenuClick. Each step catches
 * its exceptions and logs them through CLog instead of throwing.
 */
using CLog = Log.CLog;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace IpdContextMenu
{
	/// <summary>
	/// Summary description for BtnSearchFilter.
	/// </summary>
    public class BtnSearchFilter : ContextMenuBase
	{
        #region LOCAL ENUMERATIONS

        /// <summary>
        /// TC and ALLKEYWORDS share the values 0 and 1 with the first two members, so a Tag cast to
        /// MenuItem compares equal under either name.
        /// </summary>
        public enum MenuItem : int
        {
            DisplayHideTCSearch = 0,
            SearchOnAllColumns = 1,
            TC = DisplayHideTCSearch,
            ALLKEYWORDS = SearchOnAllColumns,
        }

        #endregion

        #region DATA MEMBERS

        /// <summary>
        /// These flags are read only in RefreshMenu, so setting a property changes nothing on
        /// screen until the menu is refreshed.
        /// </summary>
        bool m_IsTCActive = false;
        bool m_DisableActiveTC = false;
        bool m_SearchOnAllColumns = false;

        #region BUTTON MENU ITEMS
        ToolStripMenuItem tsmDisplayHideTCSearch = null;
        ToolStripMenuItem tsmSearchOnAllColumns = null;
        #endregion

        #endregion

        #region PROPERTIES

        public bool IsTCActive
        {
            set { m_IsTCActive = value; }
			get { return m_IsTCActive; }
        }

        public bool DisableActiveTC
        {
            set { m_DisableActiveTC = value; }
			get { return m_DisableActiveTC; }
        }

        public bool SearchOnAllColumns
        {
            set { m_SearchOnAllColumns = value; }
            get { return m_SearchOnAllColumns; }
        }
        #endregion

        #region METHODS

        public BtnSearchFilter(IContainer _Container, Control _ParentControl)
            : base(_Container, _ParentControl)
        {
        }

        public override void ChangeLanguage()
        {
            try
            {
                // Sets the display wording whatever m_IsTCActive holds; RefreshMenu picks the
                // display or hide wording from the flag. If InitToolStrip has not run yet, the
                // items are null and the exception is logged.
                tsmDisplayHideTCSearch.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DISPLAYTCSEARCH");
                tsmSearchOnAllColumns.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SEARCHONALLCOLUMNS");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogID, e);
            }
        }

        protected override void InitToolStrip()
        {
            try
            {
                tsmDisplayHideTCSearch = NewTSMenuItem<MenuItem>("tsmDisplayHideTCSearch", MenuItem.DisplayHideTCSearch, new EventHandler(toolStripMenuItem_Click));
                tsmSearchOnAllColumns = NewTSMenuItem<MenuItem>("tsmSearchOnAllColumns", MenuItem.SearchOnAllColumns, new EventHandler(toolStripMenuItem_Click));

                Items.AddRange(new ToolStripItem[] { tsmDisplayHideTCSearch, tsmSearchOnAllColumns });
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogID, e);
            }
        }

        protected override void RefreshMenu()
        {
            try
            {
                // The base refresh runs first, then item state is applied from the flags.
                base.RefreshMenu();

                if (m_IsTCActive)
                {
                    tsmDisplayHideTCSearch.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_HIDETCSEARCH");
                }
                else
                {
                    tsmDisplayHideTCSearch.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DISPLAYTCSEARCH");
                }
                
                // Only the TC item is disabled; the all-columns item stays enabled.
                if (m_DisableActiveTC)
                {
                    tsmDisplayHideTCSearch.Enabled = false;
                }
                else
                {
                    tsmDisplayHideTCSearch.Enabled = true;
                }

                tsmSearchOnAllColumns.Checked = m_SearchOnAllColumns;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogID, e);
            }
        }

        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender must be a ToolStripMenuItem whose Tag holds a MenuItem; otherwise the
                // cast throws, the error is logged and no click is raised.
                MenuItem mi = (MenuItem)((ToolStripMenuItem)sender).Tag;
                ContextMenuEventArgs<MenuItem> ce = new ContextMenuEventArgs<MenuItem>(mi);

                PerformMenuClick(sender, ce);
            }
            catch (Exception e2)
            {
                CLog.Log.AddException(LogID, e2);
            }
        }
        #endregion
    }
}
