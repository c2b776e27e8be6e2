/*
 * Drives the right-click menu of a directory tree, turning the selected node IDs into a directory
 * and then into directory actions such as create, delete, rename, rescan and stop scan.
 * InitToolStrip builds the items once, each tagged with a MenuItem value and wired to one shared
 * click handler. Before each showing, RefreshMenu resolves the first selected ID to a Directory
 * and stores it in m_CurrentDirectory. It then sets which items are visible and enabled from the
 * selection count, the directory level, the scan state and the hierarchy mode. The click handler
 * raises the menu event for subscribers, then runs the matching directory action on that stored
 * directory through the file manager, so the refresh must run before a click for the action to use
 * the current selection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using JallaDex;
using CLog = Log.CLog;
using XFileManager;
using IpdDataObject;
using JalreDor;
using System.Collections.Generic;

namespace IpdContextMenu
{
    /// <summary>
    /// Context menu for files tree view.
    /// </summary>
    public class FilesTreeView : ContextMenuBase, IDisposable
    {
        #region Private Fields
        
        /// <summary>
        /// IDs of the selected tree nodes; only the first one is resolved to a directory, and any
        /// count other than exactly one disables every item.
        /// </summary>
        List<Int32> m_ListID;
        /// <summary>
        /// Directory resolved from the first selected ID by GetCurrentDirectory; the click handler
        /// reuses it without looking it up again.
        /// </summary>
        Directory m_CurrentDirectory;
        /// <summary>
        /// Starts as Asset, so delete and rename stay hidden until a caller sets another mode.
        /// </summary>
        GridHierarchyType m_GridHierarchy = GridHierarchyType.Asset;

        #endregion 

        #region Public Constructors

        
        /// <summary>
        /// Initializes a new instance of the FilesTreeView class.
        /// </summary>
        public FilesTreeView(IContainer _Container, Control _ParentControl) :
            base(_Container, _ParentControl)
        {            
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Setting the list does not refresh the menu by itself; RefreshMenu reads it the next time
        /// it runs.
        /// </summary>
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

        /// <summary>
        /// Asset hides the delete and rename items and their separators; any other value (Media, or
        /// its aliases) shows them.
        /// </summary>
        public GridHierarchyType GridHierarchy
        {
            get
            {
                return m_GridHierarchy;
            }
            set
            {
                m_GridHierarchy = value;
            }
        }

        #endregion 

        #region Public Methods

        /// <summary>
        /// Reloads every item text from the resource manager; failures are logged rather than
        /// thrown, so a missing key leaves the later items with their old text.
        /// </summary>
        public override void ChangeLanguage()
        {
            try
            {
                sendToToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SENDTO");
                restoreToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_FILES_RESTORE");
                importToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_FILES_IMPORT");
                referenceToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_FILES_REFERENCE");
                updateMetadataToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_FILES_UPDATEMETADATA");
                updateGenerateXMLToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_FILES_UPDATEGENERATEXML");
                newDirectoryToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_NEWDIR");
                deleteSelectedToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DELETESEL");
                renameSelectedToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RENAMESEL");
                // These three rescan texts are overwritten by RefreshMenu, which appends an
                // in-progress suffix while a scan runs.
                searchNewFileInDirectoryAndSubDirectoryToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SEARCHNEWFILES");
                rescanDirectoryToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RESCANDIRECTORY");
                rescanDirectoryAndSubDirectoryToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RESCANDIRECTORYANDSUB");
                propertiesToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("PROPERTIES");
                stopscanToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_STOP_SCAN");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ClassName, ex);
            }
        }

        #endregion 

        #region Protected Methods

        /// <summary>
        /// Creates each item with its MenuItem value and the shared click handler, then adds them
        /// in one fixed order that sets the on-screen layout.
        /// </summary>
        protected override void InitToolStrip()
        {
            try
            {

                #region Menu items declaration

                // The MenuItem passed here is what the click handler reads back from the item's
                // Tag, so each new item needs a value that the switch there can handle.
                sendToToolStripMenuItem = NewTSMenuItem<MenuItem>("sendToToolStripMenuItem", MenuItem.SendTo, toolStripMenuItem_Click);                
                restoreToolStripMenuItem = NewTSMenuItem<MenuItem>("restoreToolStripMenuItem", MenuItem.Restore, toolStripMenuItem_Click);
                importToolStripMenuItem = NewTSMenuItem<MenuItem>("importToolStripMenuItem", MenuItem.Import, toolStripMenuItem_Click);
                referenceToolStripMenuItem = NewTSMenuItem<MenuItem>("referenceToolStripMenuItem", MenuItem.Reference, toolStripMenuItem_Click);
                updateMetadataToolStripMenuItem = NewTSMenuItem<MenuItem>("updateMetadataToolStripMenuItem", MenuItem.UpdateMetadata, toolStripMenuItem_Click);
                updateGenerateXMLToolStripMenuItem = NewTSMenuItem<MenuItem>("updateGenerateXMLToolStripMenuItem", MenuItem.UpdateGenerateXML, toolStripMenuItem_Click);
                newDirectoryToolStripMenuItem = NewTSMenuItem<MenuItem>("newDirectoryToolStripMenuItem", MenuItem.NewDirectory, toolStripMenuItem_Click);
                deleteSelectedToolStripMenuItem = NewTSMenuItem<MenuItem>("deleteSelectedToolStripMenuItem", MenuItem.DeleteSelected, toolStripMenuItem_Click);
                renameSelectedToolStripMenuItem = NewTSMenuItem<MenuItem>("renameSelectedToolStripMenuItem", MenuItem.RenameSelected, toolStripMenuItem_Click);
                searchNewFileInDirectoryAndSubDirectoryToolStripMenuItem = NewTSMenuItem<MenuItem>("searchNewFileInDirectoryAndSubDirectoryToolStripMenuItem", MenuItem.SearchNewFileInDirectoryAndSubDirectory, toolStripMenuItem_Click);
                rescanDirectoryToolStripMenuItem = NewTSMenuItem<MenuItem>("rescanDirectoryToolStripMenuItem", MenuItem.RescanDirectory, toolStripMenuItem_Click);
                rescanDirectoryAndSubDirectoryToolStripMenuItem = NewTSMenuItem<MenuItem>("rescanDirectoryAndSubDirectoryToolStripMenuItem", MenuItem.RescanDirectoryAndSubDirectory, toolStripMenuItem_Click);
                propertiesToolStripMenuItem = NewTSMenuItem<MenuItem>("propertiesToolStripMenuItem", MenuItem.Properties, toolStripMenuItem_Click);
                stopscanToolStripMenuItem = NewTSMenuItem<MenuItem>("stopscanToolStripMenuItem", MenuItem.StopScan, toolStripMenuItem_Click);

                // Separators are numbered by field name, not by position: separator 7 sits before
                // Properties, after Stop scan.
                separatorToolStripMenuItem1 = new ToolStripSeparator();
                separatorToolStripMenuItem2 = new ToolStripSeparator();
                separatorToolStripMenuItem3 = new ToolStripSeparator();
                separatorToolStripMenuItem4 = new ToolStripSeparator();
                separatorToolStripMenuItem5 = new ToolStripSeparator();
                separatorToolStripMenuItem6 = new ToolStripSeparator();
                separatorToolStripMenuItem7 = new ToolStripSeparator();

                // The order here is the menu order; RefreshMenu refers to items only by field, so
                // reordering needs no change there.
                Items.AddRange(new ToolStripItem[] { sendToToolStripMenuItem, restoreToolStripMenuItem,
                    separatorToolStripMenuItem1,
                    importToolStripMenuItem, referenceToolStripMenuItem,
                    separatorToolStripMenuItem2,
                    updateMetadataToolStripMenuItem, updateGenerateXMLToolStripMenuItem,
                    separatorToolStripMenuItem3,
                    newDirectoryToolStripMenuItem,
                    separatorToolStripMenuItem4,
                    deleteSelectedToolStripMenuItem,
                    separatorToolStripMenuItem5,
                    renameSelectedToolStripMenuItem,
                    separatorToolStripMenuItem6,
                    searchNewFileInDirectoryAndSubDirectoryToolStripMenuItem,
                    rescanDirectoryToolStripMenuItem, rescanDirectoryAndSubDirectoryToolStripMenuItem,
                    stopscanToolStripMenuItem,
                    separatorToolStripMenuItem7, propertiesToolStripMenuItem
                });
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ClassName, ex);
            }
        }

        
        /// <summary>
        /// Refreshes menu depending on current ListID and current directory.
        /// </summary>
        protected override void RefreshMenu()
        {
            try
            {
                // The base refresh runs first so that the visibility and enabled states set below
                // win over anything it sets.
                base.RefreshMenu();

                // Delete and rename, with separators 5 and 6, are shown only outside Asset mode;
                // separator 6 may be shown again below when one directory is selected.
                if (m_GridHierarchy == GridHierarchyType.Asset)
                {
                    deleteSelectedToolStripMenuItem.Visible = false;
                    renameSelectedToolStripMenuItem.Visible = false;
                    separatorToolStripMenuItem5.Visible = false;
                    separatorToolStripMenuItem6.Visible = false;
                }
                else
                {
                    deleteSelectedToolStripMenuItem.Visible = true;
                    renameSelectedToolStripMenuItem.Visible = true;
                    separatorToolStripMenuItem5.Visible = true;
                    separatorToolStripMenuItem6.Visible = true;
                }

                // Zero, null or several selected IDs all count as no usable selection: with two
                // IDs, for example, every action is disabled.
                if ((m_ListID == null) || (m_ListID.Count == 0) || (m_ListID.Count > 1))
                {
                    sendToToolStripMenuItem.Enabled = false;
                    restoreToolStripMenuItem.Enabled = false;
                    importToolStripMenuItem.Enabled = false;
                    referenceToolStripMenuItem.Enabled = false;
                    updateMetadataToolStripMenuItem.Enabled = false;
                    updateGenerateXMLToolStripMenuItem.Enabled = false;
                    newDirectoryToolStripMenuItem.Enabled = false;
                    deleteSelectedToolStripMenuItem.Enabled = false;
                    renameSelectedToolStripMenuItem.Enabled = false;
                    searchNewFileInDirectoryAndSubDirectoryToolStripMenuItem.Enabled = false;
                    propertiesToolStripMenuItem.Enabled = false;
                    rescanDirectoryToolStripMenuItem.Enabled = false;
                    stopscanToolStripMenuItem.Enabled = false;
                    rescanDirectoryAndSubDirectoryToolStripMenuItem.Enabled = false;                    
                }
                else
                {
                    // Exactly one ID here, so the lookup resolves the directory that the following
                    // checks and later clicks depend on.
                    GetCurrentDirectory();
                    // A directory at Level 1 keeps delete and rename disabled; every other level
                    // enables them.
                    if (m_CurrentDirectory.Level.Value == 1)
                    {                        
                        deleteSelectedToolStripMenuItem.Enabled = false;
                        renameSelectedToolStripMenuItem.Enabled = false;                        
                    }
                    else
                    {
                        deleteSelectedToolStripMenuItem.Enabled = true;
                        renameSelectedToolStripMenuItem.Enabled = true;
                    }
                    
                    // These items are enabled whenever a single directory is selected, though
                    // several of them are hidden again at the end of this method.
                    sendToToolStripMenuItem.Enabled = true;
                    restoreToolStripMenuItem.Enabled = true;
                    importToolStripMenuItem.Enabled = true;
                    referenceToolStripMenuItem.Enabled = true;
                    updateMetadataToolStripMenuItem.Enabled = true;
                    updateGenerateXMLToolStripMenuItem.Enabled = true;
                    newDirectoryToolStripMenuItem.Enabled = true;
                    propertiesToolStripMenuItem.Enabled = true;
                    // While no scan is running, the three scan actions are offered with plain
                    // texts and Stop scan is disabled.
                    if (!m_CurrentDirectory.ScanInProgress.Value)
                    {
                        separatorToolStripMenuItem6.Visible = true;
                        searchNewFileInDirectoryAndSubDirectoryToolStripMenuItem.Enabled = true;
                        searchNewFileInDirectoryAndSubDirectoryToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SEARCHNEWFILES");
                        rescanDirectoryToolStripMenuItem.Enabled = true;
                        rescanDirectoryToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RESCANDIRECTORY");
                        rescanDirectoryAndSubDirectoryToolStripMenuItem.Enabled = true;
                        rescanDirectoryAndSubDirectoryToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RESCANDIRECTORYANDSUB");
                        stopscanToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        // While a scan runs, the three scan actions are disabled and labelled with
                        // the in-progress suffix, and only Stop scan is enabled, so a second scan
                        // cannot be started from here.
                        separatorToolStripMenuItem6.Visible = true;
                        searchNewFileInDirectoryAndSubDirectoryToolStripMenuItem.Enabled = false;
                        searchNewFileInDirectoryAndSubDirectoryToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SEARCHNEWFILES") + " (" + JallaDex.JallaDex.RsxMgr.GetString("WAITINGFORM_IN_PROGRESS") + ")";
                        rescanDirectoryToolStripMenuItem.Enabled = false;
                        rescanDirectoryToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RESCANDIRECTORY") + " (" + JallaDex.JallaDex.RsxMgr.GetString("WAITINGFORM_IN_PROGRESS") + ")";
                        rescanDirectoryAndSubDirectoryToolStripMenuItem.Enabled = false;
                        rescanDirectoryAndSubDirectoryToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RESCANDIRECTORYANDSUB") + " (" + JallaDex.JallaDex.RsxMgr.GetString("WAITINGFORM_IN_PROGRESS") + ")";
                        stopscanToolStripMenuItem.Enabled = true;
                    }
                }

                // Whatever the state above, these separators and items are always hidden at the
                // end, so the visible menu is limited to new directory, delete, rename and the
                // scan group.
                separatorToolStripMenuItem1.Visible = false;
                separatorToolStripMenuItem2.Visible = false;
                separatorToolStripMenuItem4.Visible = false;
                separatorToolStripMenuItem7.Visible = false;
                separatorToolStripMenuItem3.Visible = false;
                sendToToolStripMenuItem.Visible = false;
                restoreToolStripMenuItem.Visible = false;
                importToolStripMenuItem.Visible = false;
                referenceToolStripMenuItem.Visible = false;
                updateMetadataToolStripMenuItem.Visible = false;
                updateGenerateXMLToolStripMenuItem.Visible = false;
                propertiesToolStripMenuItem.Visible = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ClassName, ex);
            }
        }


        /// <summary>
        /// Resolves the first selected ID against the client's directory tree and stores the result
        /// in m_CurrentDirectory.
        /// </summary>
        protected void GetCurrentDirectory()
        {
            try
            {
                // With a null or empty list the field keeps the directory from the previous call.
                if (m_ListID != null && m_ListID.Count > 0)
                {
                    // Only index 0 is looked up; any further IDs are ignored.
                    m_CurrentDirectory = SdtiNetworkClient.Instance.DirectoryTree.Find(m_ListID[0]);
                }                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ClassName, ex);
            }
        }
     
        #endregion 

        #region Private Methods
        
        
        /// <summary>
        /// Shows the create directory dialog.
        /// </summary>
        /// <param name="_ParentDirectory">Parent directory.</param>
        private void CreateDirectory(Directory _ParentDirectory)
        {
            try
            {
                // Dialog display and directory creation are left to the file manager, with the
                // main control passed as owner.
                CXFileManager.XFileManager.CreateDirectory(_ParentDirectory,m_MainControl);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ClassName, ex);
            }
        }        
        
        /// <summary>
        /// Rescan directory.
        /// </summary>
        /// <param name="_DirectoryID">Directory.</param>
        /// <param name="_WithSubDirectory">true if including sub directory(ies).</param>
        /// <param name="_FullRescan">true for a full rescan.</param>
        private void RescanDirectory(Directory _DirectoryID, bool _WithSubDirectory,bool _FullRescan)
        {
            try
            {
                // The two flags go to the file manager unchanged; the click handler picks the
                // combination for each menu item.
                CXFileManager.XFileManager.RescanDirectory(_DirectoryID, _WithSubDirectory, _FullRescan);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ClassName, ex);
            }
        }

        /// <summary>
        /// Stops scanning directory.
        /// </summary>
        /// <param name="_DirectoryID">Directory.</param>
        private void StopScanDirectory(Directory _DirectoryID)
        {
            try
            {
                // Asks the file manager to stop the scan on this directory; the next RefreshMenu
                // shows the result through ScanInProgress.
                CXFileManager.XFileManager.StopRescanDirectory(_DirectoryID);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ClassName, ex);
            }
        }
        
        /// <summary>
        /// Shows the rename directory dialog.
        /// </summary>
        private void RenameDirectory(Directory _Directory)
        {
            try
            {
                // The rename dialog and its outcome are handled by the file manager, with the main
                // control passed in.
                CXFileManager.XFileManager.RenameDirectory(_Directory,m_MainControl);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ClassName, ex);
            }
        }

        /// <summary>
        /// Shows a confirm dialog for deleting directory.
        /// </summary>
        public void DeleteDirectory(Directory _Directory)
        {
            try
            {
                // Confirmation and deletion are left to the file manager; any exception from it is
                // logged here instead of reaching the caller.
                CXFileManager.XFileManager.DeleteDirectory(_Directory, m_MainControl);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ClassName, ex);
            }
        }

        #endregion

        #region Events & Delegates



        /// <summary>
        /// Handles the selected menu item.
        /// </summary>
        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only ToolStripMenuItem senders are handled; separators or other senders fall
                // through and do nothing.
                ToolStripMenuItem SelectedItem = sender as ToolStripMenuItem;
                if (SelectedItem != null)
                {
                    // The check is for a non-empty list, but RefreshMenu enables the actions only
                    // for exactly one ID.
                    if ((m_ListID != null) && (m_ListID.Count > 0))
                    {
                        // The Tag is cast straight to MenuItem, so every item wired to this
                        // handler must carry a MenuItem value in its Tag.
                        MenuItem Value = (MenuItem)SelectedItem.Tag;

                        // raise event
                        PerformMenuClick(sender, new ContextMenuEventArgs<MenuItem>(Value));
                        // Subscribers have already received the click above; only the directory
                        // actions below act locally, and values such as SendTo or Properties reach
                        // only the event.
                        switch (Value)
                        {                            
                            // Acts on the directory stored by the last RefreshMenu, not on a fresh
                            // lookup of the current IDs.
                            case MenuItem.NewDirectory:
                                CreateDirectory(m_CurrentDirectory);
                                break;
                            case MenuItem.DeleteSelected:
                                DeleteDirectory(m_CurrentDirectory);
                                break;                            
                            case MenuItem.RenameSelected:
                                RenameDirectory(m_CurrentDirectory);
                                break;                            
                            // Search for new files: includes subdirectories but not a full rescan
                            // (sub true, full false).
                            case MenuItem.SearchNewFileInDirectoryAndSubDirectory:
                                RescanDirectory(m_CurrentDirectory, true, false);
                                break;                            
                            // Rescan of this directory only: full rescan without subdirectories
                            // (sub false, full true).
                            case MenuItem.RescanDirectory:
                                RescanDirectory(m_CurrentDirectory, false, true);
                                break;                            
                            // Full rescan including subdirectories (sub true, full true).
                            case MenuItem.RescanDirectoryAndSubDirectory:
                                RescanDirectory(m_CurrentDirectory, true, true);
                                break;
                            // Stop scan is only enabled by RefreshMenu while ScanInProgress is
                            // true for the directory.
                            case MenuItem.StopScan:
                                StopScanDirectory(m_CurrentDirectory);
                                break;                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ClassName, ex);
            }            
        }

        /// <summary>
        /// Refreshes the menu when the player ready state changes.
        /// </summary>
        /// <param name="_PlayerIsNowReady">New ready value</param>
        private void m_PlayerControler_PlayerReadyStateChanged(bool _PlayerIsNowReady)
        {

            // Re-runs RefreshMenu so the enabled states match the current selection after the
            // ready state changes; the new value itself is not used.
            try
            {
                RefreshMenu();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_ClassName, e);
            }
        }


        /// <summary>
        /// Refreshes the menu when the linked channel changes.
        /// </summary>
        private void m_PlayerControler_LinkedChannelChanged()
        {

            // Re-runs RefreshMenu after the linked channel changes; the menu state is recomputed
            // from the stored selection only.
            try
            {
                RefreshMenu();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_ClassName, e);
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Delegates to the base disposal and logs any exception instead of throwing it to the
        /// caller.
        /// </summary>
        public void Dispose()
        {
            try
            {
                base.Dispose();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_ClassName, e);
            }
        }

        #endregion

        #region Variables Declaration
        /// <summary>
        /// Selects between the two RefreshMenu layouts: Asset hides delete and rename, Media shows
        /// them.
        /// </summary>
        public enum GridHierarchyType
        {
            Asset = 0,
            Media = 1,
            // the names of the tree controller (075): a directory node of the tree can be deleted
            // and renamed like a media, the other nodes not
            TreeNode = Media, Other = Asset
        };

        /// <summary>
        /// Each value is stored in an item's Tag and passed to subscribers through
        /// ContextMenuEventArgs, so the click handler and listeners both switch on these values.
        /// </summary>
        public enum MenuItem
        {
            SendTo = 0,
            Restore = 1,
            Import = 2,
            Reference = 3,
            UpdateMetadata = 4,
            UpdateGenerateXML = 5,
            NewDirectory = 6,
            DeleteSelected = 7,
            RenameSelected = 8,
            SearchNewFileInDirectoryAndSubDirectory = 9,
            RescanDirectory = 10,
            RescanDirectoryAndSubDirectory = 11,
            Properties = 12,
            StopScan = 13
        }

        /// <summary>
        /// Item fields are assigned in InitToolStrip and stay null until it has run; RefreshMenu
        /// and ChangeLanguage read them directly.
        /// </summary>
        ToolStripMenuItem sendToToolStripMenuItem;

        ToolStripMenuItem restoreToolStripMenuItem;

        ToolStripMenuItem importToolStripMenuItem;
        ToolStripMenuItem referenceToolStripMenuItem;
        ToolStripMenuItem updateMetadataToolStripMenuItem;
        ToolStripMenuItem updateGenerateXMLToolStripMenuItem;
        ToolStripMenuItem newDirectoryToolStripMenuItem;

        /// <summary>
        /// Visible only outside Asset mode and enabled only for a single selected directory whose
        /// Level is not 1.
        /// </summary>
        ToolStripMenuItem deleteSelectedToolStripMenuItem;

        ToolStripMenuItem renameSelectedToolStripMenuItem;

        /// <summary>
        /// Search, rescan and rescan-with-subdirectories change enabled state and text together
        /// with a directory's scan state.
        /// </summary>
        ToolStripMenuItem searchNewFileInDirectoryAndSubDirectoryToolStripMenuItem;
        ToolStripMenuItem rescanDirectoryToolStripMenuItem;
        ToolStripMenuItem rescanDirectoryAndSubDirectoryToolStripMenuItem;
        ToolStripMenuItem propertiesToolStripMenuItem;
        ToolStripMenuItem stopscanToolStripMenuItem;

        /// <summary>
        /// Separators 1, 2, 3, 4 and 7 are always hidden by RefreshMenu; 5 and 6 follow the
        /// hierarchy mode and the selection.
        /// </summary>
        ToolStripSeparator separatorToolStripMenuItem1;
        ToolStripSeparator separatorToolStripMenuItem2;
        ToolStripSeparator separatorToolStripMenuItem3;
        ToolStripSeparator separatorToolStripMenuItem4;
        ToolStripSeparator separatorToolStripMenuItem5;
        ToolStripSeparator separatorToolStripMenuItem6;
        ToolStripSeparator separatorToolStripMenuItem7;
        #endregion
    }    
}
