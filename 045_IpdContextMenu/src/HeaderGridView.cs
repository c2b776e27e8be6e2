/*
 * Column-header context menu whose four items each carry a MenuItem value in their Tag. A click
 * only forwards that value through PerformMenuClick, leaving the actual column or organisation
 * work to whoever handles the event. RefreshMenu enables column removal only when CurrentColumn is
 * set and hides both organisation items for the logger container. So the caller sets CurrentColumn
 * and GridContainer before the menu refreshes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LanlaVo;

namespace IpdContextMenu
{
    /// <summary>
    /// Context menu of a grid column header: choose the columns, remove the clicked column, save
    /// the column organisation as the user's default or drop it. The grid handles the choice in
    /// its MenuClick handler; in the logger grid the organisation items are hidden.
    /// </summary>
    public class HeaderGridView : ContextMenuBase
    {
        /// <summary>
        /// Each value is stored as an item's Tag and comes back in the click event args.
        /// </summary>
        public enum MenuItem
        {
            MI_SELECT_COLUMN,
            MI_REMOVE_COLUMN,
            MI_SAVE_ORGANISATION,
            MI_REMOVE_ORGANISATION
        }

        /// <summary>
        /// Only GCT_IPLOGGER changes the menu, by hiding the organisation items.
        /// </summary>
        public enum GridContainerType
        {
            GCT_DEFAULT,
            GCT_IPLOGGER
        }

        private ToolStripMenuItem tsmiSelectColumn;
        private ToolStripMenuItem tsmiRemoveColumn;
        private ToolStripMenuItem tsmiSaveOrganisation;
        private ToolStripMenuItem tsmiRemoveOrganisation;

        /// <summary>Column whose header was clicked.</summary>
        public Column CurrentColumn { get; set; }
        /// <summary>
        /// Defaults to GCT_DEFAULT, the enum's zero value, so organisation items show unless set
        /// otherwise.
        /// </summary>
        public GridContainerType GridContainer { get; set; }

        public HeaderGridView(IContainer _Container, Control _ParentControl)
            : base(_Container, _ParentControl)
        {
        }

        public override void ChangeLanguage()
        {
            // If one resource lookup throws, the items after it keep their previous text and the
            // error is only logged.
            try
            {
                tsmiSelectColumn.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_ORGANIZE");
                tsmiRemoveColumn.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_REMOVECOLUMN");
                tsmiSaveOrganisation.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SAVEORGANISATION");
                tsmiRemoveOrganisation.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_REMOVEORGANISATION");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(MY_EVENT_ID, ex);
            }
        }

        protected override void InitToolStrip()
        {
            tsmiSelectColumn = NewTSMenuItem<MenuItem>("tsmiSelectColumn", MenuItem.MI_SELECT_COLUMN, new EventHandler(toolStripMenuItem_Click));
            tsmiRemoveColumn = NewTSMenuItem<MenuItem>("tsmiRemoveColumn", MenuItem.MI_REMOVE_COLUMN, new EventHandler(toolStripMenuItem_Click));
            tsmiSaveOrganisation = NewTSMenuItem<MenuItem>("tsmiSaveOrganisation", MenuItem.MI_SAVE_ORGANISATION, new EventHandler(toolStripMenuItem_Click));
            tsmiRemoveOrganisation = NewTSMenuItem<MenuItem>("tsmiRemoveOrganisation", MenuItem.MI_REMOVE_ORGANISATION, new EventHandler(toolStripMenuItem_Click));
            // The separator splits the column actions from the organisation actions.
            Items.AddRange(new ToolStripItem[] { tsmiSelectColumn, tsmiRemoveColumn, new ToolStripSeparator(), tsmiSaveOrganisation, tsmiRemoveOrganisation });
        }

        protected override void RefreshMenu()
        {
            base.RefreshMenu();
            // Removing a column needs a clicked column; choosing columns stays available either
            // way.
            tsmiRemoveColumn.Enabled = CurrentColumn != null;
            tsmiSaveOrganisation.Visible = GridContainer != GridContainerType.GCT_IPLOGGER;
            tsmiRemoveOrganisation.Visible = GridContainer != GridContainerType.GCT_IPLOGGER;
        }

        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Senders that are not menu items are ignored; the cast expects the Tag to hold a
            // MenuItem value.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
                PerformMenuClick(sender, new ContextMenuEventArgs<MenuItem>((MenuItem)item.Tag));
        }
    }
}
