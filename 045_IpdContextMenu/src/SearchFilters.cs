/*
 * Defines a context menu for saved search filters with seven entries: save current, update,
 * rename, delete, publish, import and export. The ContextMenuBase overrides InitToolStrip and
 * RefreshMenu build the items and set which ones are enabled from the selected filter IDs and
 * whether a filter is applied. A click reads the item's MenuItem tag and reports it through
 * PerformMenuClick. The switch that follows takes no action, so the work is left to whoever
 * handles the event.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdClientDB;

namespace IpdContextMenu
{
    public class SearchFilters : ContextMenuBase, IDisposable
    {
        #region MenuItem Enum

        /// <summary>
        /// Each French alias shares the value of the English member before it, so the two names
        /// compare equal. A switch can label only one name of each pair, and ToString on such a
        /// value may return either name.
        /// </summary>
        public enum MenuItem
        {
            SaveCurrent,
            Update,
            Rename,
            Delete,
            Publish,
            Import,
            Export,
            // the names of the saved-filter panel (075 SaveFilters)
            AJOUTER = SaveCurrent, MODIFIER = Update, RENOMMER = Rename, SUPPRIMER = Delete, PUBLISH = Publish,
        }

        #endregion

        #region "Members"

        private ToolStripMenuItem tsmSaveCurrent;
        private ToolStripMenuItem tsmUpdate;
        private ToolStripMenuItem tsmRename;
        private ToolStripMenuItem tsmDelete;
        private ToolStripMenuItem tsmPublish;
        private ToolStripMenuItem tsmImport;
        private ToolStripMenuItem tsmExport;

        private OpenFileDialog fileDialogImport;
        private SaveFileDialog fileDialogExport;

        private ToolStripSeparator tsmSeparator1;
        private ToolStripSeparator tsmSeparator2;
        private ToolStripSeparator tsmSeparator3;

        /// <summary>
        /// IDs of the saved filters selected in the owning list. RefreshMenu reads its count to
        /// decide which entries are enabled.
        /// </summary>
        private List<Int32> m_ListID;
        /// <summary>
        /// True when a filter is currently applied. It gates "save current" and, with a single
        /// selection, "update".
        /// </summary>
        private Boolean m_IsAnActiveFilter;

        public List<Int32> ListID
        {
            get
            {
                return m_ListID;
            }
            set
            {
                m_ListID = value;
            }
        }
        public Boolean IsAnActiveFilter
        {
            get
            {
                return m_IsAnActiveFilter;
            }
            set
            {
                m_IsAnActiveFilter = value;
            }
        }

        #endregion
        
        #region "Constructors"

        public SearchFilters(IContainer _Container, Control _ParentControl)
            : base(_Container, _ParentControl)
        {
        }

        #endregion

        #region "Public methods"

        /// <summary>
        /// The menu items must already exist, or the first assignment throws and is logged.
        /// Captions come from the shared resource manager.
        /// </summary>
        public override void ChangeLanguage()
        {
            try
            {
                tsmSaveCurrent.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SAVECURRENTAPPLIEDFILTERS");
                tsmUpdate.Text = JallaDex.JallaDex.RsxMgr.GetString("UPDATE");
                tsmRename.Text = JallaDex.JallaDex.RsxMgr.GetString("RENAME");
                tsmDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("DELETE");
                tsmPublish.Text = JallaDex.JallaDex.RsxMgr.GetString("PUBLISH");
                tsmImport.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_IMPORTFROMFILE");
                tsmExport.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_EXPORTTOFILE");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(LogType, ex);
            }
        }
        #endregion

        #region "Private methods"

        /// <summary>
        /// Each item's Tag must hold a boxed MenuItem, because toolStripMenuItem_Click casts it
        /// straight back. The AddRange order fixes the menu layout, with separators between the
        /// edit group, delete, publish and the file group.
        /// </summary>
        protected override void InitToolStrip()
        {
            try
            {
                tsmSaveCurrent = NewTSMenuItem(@"tsmSaveCurrent", MenuItem.SaveCurrent, new EventHandler(toolStripMenuItem_Click));
                tsmSaveCurrent.Image = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[141];

                tsmUpdate = NewTSMenuItem(@"tsmUpdate", MenuItem.Update, new EventHandler(toolStripMenuItem_Click));
                tsmUpdate.Image = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[140];

                tsmRename = NewTSMenuItem(@"tsmRename", MenuItem.Rename, new EventHandler(toolStripMenuItem_Click));
                

                tsmDelete = NewTSMenuItem(@"tsmDelete", MenuItem.Delete, new EventHandler(toolStripMenuItem_Click));
                tsmDelete.Image = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[79];

                tsmPublish = NewTSMenuItem(@"tsmPublish", MenuItem.Publish, new EventHandler(toolStripMenuItem_Click));
               
                tsmImport = NewTSMenuItem(@"tsmImport", MenuItem.Import, new EventHandler(toolStripMenuItem_Click));
                tsmImport.Image = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[143];

                tsmExport = NewTSMenuItem(@"tsmExport", MenuItem.Export, new EventHandler(toolStripMenuItem_Click));
                tsmExport.Image = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[142];

                tsmSeparator1 = new ToolStripSeparator();
                tsmSeparator2 = new ToolStripSeparator();
                tsmSeparator3 = new ToolStripSeparator();

                fileDialogExport = new SaveFileDialog();
                fileDialogImport = new OpenFileDialog();

                this.Items.AddRange(new ToolStripItem[] { tsmSaveCurrent, tsmUpdate, tsmRename, tsmSeparator1, tsmDelete, tsmSeparator2, tsmPublish, tsmSeparator3, tsmImport, tsmExport });
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(LogType, ex);
            }
        }

        /// <summary>
        /// Disables every selection-dependent entry first, then enables entries by selection size.
        /// For example, two selected IDs with an applied filter enable save current, delete,
        /// publish and export, while update and rename stay off. Import, export and the third
        /// separator are hidden on every refresh.
        /// </summary>
        protected override void RefreshMenu()
        {
            try
            {
                base.RefreshMenu();

                tsmUpdate.Enabled = false;
                tsmRename.Enabled = false;
                tsmDelete.Enabled = false;
                tsmPublish.Enabled = false;
                tsmExport.Enabled = false;

                tsmSaveCurrent.Enabled = m_IsAnActiveFilter;

                if (m_ListID != null && m_ListID.Count > 0)
                {
                    if (m_ListID.Count == 1)
                    {
                        tsmUpdate.Enabled = m_IsAnActiveFilter;

                        tsmRename.Enabled = true;
                    }

                    tsmDelete.Enabled = true;
                    
                    tsmPublish.Enabled = true;

                    tsmExport.Enabled = true;
                }

                tsmSeparator3.Visible = false;
                tsmImport.Visible = false;
                tsmExport.Visible = false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(LogType, ex);
            }
        }

        #endregion

        #region "Events --> ToolStripMenuItem_Click"

        /// <summary>
        /// A Tag that is not a MenuItem throws InvalidCastException here, which is caught and
        /// logged before any event is raised.
        /// </summary>
        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {            
            try
            {
                MenuItem cMenuItem = (MenuItem)((ToolStripMenuItem)sender).Tag;
                PerformMenuClick(sender, new ContextMenuEventArgs<MenuItem>(cMenuItem));

                switch (cMenuItem)
                {
                    case MenuItem.SaveCurrent:
                        break;

                    case MenuItem.Update:
                        break;

                    case MenuItem.Rename:
                        break;

                    case MenuItem.Delete:
                        break;

                    case MenuItem.Publish:
                        break;

                    case MenuItem.Import:
                        break;

                    case MenuItem.Export:
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(LogType, ex);
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// The new modifier hides the base method, so this version runs only when Dispose is called
        /// through a SearchFilters reference. Any failure in base.Dispose is logged rather than
        /// thrown.
        /// </summary>
        new public void Dispose()
        {
            try
            {
                base.Dispose();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(LogType, ex);
            }
        }

        #endregion

    }
}
