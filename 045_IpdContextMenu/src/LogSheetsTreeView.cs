/*
 * Drives a right-click menu for a tree of log sheets and their directories (categories). The
 * caller sets ListID to the selected ids and CurrentLogsheetType to the kind of node. RefreshMenu
 * then hides every item and shows and enables only the ones that fit the selection. Whether an
 * item is enabled comes from per-id rights checked through CUserManager.UserManager.CanI and from
 * log-sheet state in LoggingManager. A click reads the MenuItem value back from the item's Tag,
 * raises the base click event, checks the right again and hands the work to LoggingManager or the
 * user manager. Each method logs and swallows its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IpdDataObject;
using UserManager;

using CAVSP;
using static RenlaNix.CIPRemoteConstants;
using LoggingManager;

namespace IpdContextMenu
{
    public class LogSheetsTreeView :
        ContextMenuBase
    {
        #region Declaration

        /// <summary>
        /// Selected node ids. A null or empty list leaves every item of this menu hidden. A 0
        /// anywhere in the list takes precedence over all other ids and selects the blank-area
        /// layout.
        /// </summary>
        private List<int> m_ListID = null;
        private GridElementType m_Type;
        /// <summary>
        /// Used only when exactly one id is selected. eLogSheet and eCategory each get their own
        /// layout; any other value shows none of this menu's items.
        /// </summary>
        private EventType m_CurrentLogsheetType;

        #endregion

        #region Property

        public List<int> ListID
        {
            get { return m_ListID; }
            set { m_ListID = value; }
        }

        public GridElementType Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }

        public EventType CurrentLogsheetType
        {
            get { return m_CurrentLogsheetType; }
            set { m_CurrentLogsheetType = value; }
        }

        #endregion

        #region Contructor
        /// <summary>
        /// Each value is stored as the Tag of its menu item and comes back in the click handler.
        /// The order here does not match the display order set in InitToolStrip.
        /// </summary>
        public enum MenuItem
        {
            NewDirectory,
            RenameDirectory,
            Export,
            ExportCurLogProfile,
            Delete,
            EnterTCOffset,
            Publish,
            Properties,
            Deactivate,
            Reactivate
        }

        private ToolStripMenuItem tsmNewDirectory;
        private ToolStripMenuItem tsmRenameDirectory;
        private ToolStripMenuItem tsmExport;
        private ToolStripMenuItem tsmExportCurLogProfile;
        private ToolStripMenuItem tsmDelete;
        private ToolStripMenuItem tsmEnterTCOffset;
        private ToolStripMenuItem tsmPublish;
        private ToolStripMenuItem tsmProperties;
        private ToolStripMenuItem tsmDeactivate;
        private ToolStripMenuItem tsmReactivate;
        private ToolStripSeparator tsmSeparator1;
        private ToolStripSeparator tsmSeparator2;
        private ToolStripSeparator tsmSeparator3;
        private ToolStripSeparator tsmSeparator4;

        public LogSheetsTreeView(IContainer _Container, Control _ParentControl)
            : base(_Container, _ParentControl)
        {
        }

        #endregion Contructor

        #region Public

        /// <summary>
        /// Must run after InitToolStrip, because the item fields are null until then. A null field
        /// throws on its line, and the catch then leaves that item and all later ones untranslated.
        /// </summary>
        override public void ChangeLanguage()
        {
            try
            {
                tsmNewDirectory.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_NEWDIR");
                tsmRenameDirectory.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RENDIRECTORY");
                tsmExport.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_EXPORT");
                tsmExportCurLogProfile.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_EXPORTLOGINGPROF");
                tsmEnterTCOffset.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_ENTERTCOFFSET");
                tsmDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DELETE");
                tsmPublish.Text = JallaDex.JallaDex.RsxMgr.GetString("PUBLISH");
                tsmProperties.Text = JallaDex.JallaDex.RsxMgr.GetString("PUBLISH_PROPERTIES");
                tsmDeactivate.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_MENU_DEACTIVATE_LOGSHEET");
                tsmReactivate.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_MENU_REACTIVATE_LOGSHEET");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
        }

        /// <summary>
        /// Every item is wired to the same click handler and told apart only by its MenuItem value.
        /// The order of creation does not matter; the AddRange call below fixes what the user sees.
        /// </summary>
        override protected void InitToolStrip()
        {
            try
            {
                tsmNewDirectory = NewTSMenuItem<MenuItem>("tsmNewDirectory", MenuItem.NewDirectory, toolStripMenuItem_Click);
                // Picks an entry by index from the shared 16x16 image list. Only this item and
                // Delete get an icon.
                tsmNewDirectory.Image = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[19];
                tsmRenameDirectory = NewTSMenuItem<MenuItem>("tsmRenameDirectory", MenuItem.RenameDirectory, toolStripMenuItem_Click);
                tsmExport = NewTSMenuItem<MenuItem>("tsmExport", MenuItem.Export, toolStripMenuItem_Click);
                tsmExportCurLogProfile = NewTSMenuItem<MenuItem>("tsmExportCurLogProfile", MenuItem.ExportCurLogProfile, toolStripMenuItem_Click);
                tsmDelete = NewTSMenuItem<MenuItem>("tsmDelete", MenuItem.Delete, toolStripMenuItem_Click);
                tsmDelete.Image = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[79];
                tsmEnterTCOffset = NewTSMenuItem<MenuItem>("tsmEnterTCOffset", MenuItem.EnterTCOffset, toolStripMenuItem_Click);
                tsmPublish = NewTSMenuItem<MenuItem>("tsmPublish", MenuItem.Publish, toolStripMenuItem_Click);
                tsmDeactivate = NewTSMenuItem<MenuItem>("tsmDeactivate", MenuItem.Deactivate, toolStripMenuItem_Click);
                tsmReactivate = NewTSMenuItem<MenuItem>("tsmReactivate", MenuItem.Reactivate, toolStripMenuItem_Click);
                tsmProperties = NewTSMenuItem<MenuItem>("tsmProperties", MenuItem.Properties, toolStripMenuItem_Click);

                tsmSeparator1 = new ToolStripSeparator();
                tsmSeparator2 = new ToolStripSeparator();
                tsmSeparator3 = new ToolStripSeparator();
                tsmSeparator4 = new ToolStripSeparator();

                // Display order: creation and export first, then state changes, rename and delete,
                // then the offset, publish and properties groups, each set off by a separator.
                // RefreshMenu toggles these separators so that hidden groups leave no double
                // lines.
                Items.AddRange(new ToolStripItem[] {
                    tsmNewDirectory,
                    tsmExport,
                    tsmExportCurLogProfile,
                    tsmSeparator1,
                    tsmDeactivate,
                    tsmReactivate,
                    tsmRenameDirectory,
                    tsmDelete,
                    tsmSeparator2,
                    tsmEnterTCOffset,
                    tsmSeparator3,
                    tsmPublish,
                    tsmSeparator4,
                    tsmProperties});
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
        }

        /// <summary>
        /// Every item and separator is hidden first, so nothing shown for an earlier selection
        /// carries over. Each branch below then turns on only its own items.
        /// </summary>
        override protected void RefreshMenu()
        {
            try
            {
                base.RefreshMenu();
                tsmNewDirectory.Visible = false;
                tsmExport.Visible = false;
                tsmExportCurLogProfile.Visible = false;
                tsmSeparator1.Visible = false;
                tsmDeactivate.Visible = false;
                tsmReactivate.Visible = false;
                tsmRenameDirectory.Visible = false;
                tsmDelete.Visible = false;
                tsmSeparator2.Visible = false;
                tsmEnterTCOffset.Visible = false;
                tsmSeparator3.Visible = false;
                tsmPublish.Visible = false;
                tsmSeparator4.Visible = false;
                tsmProperties.Visible = false;

                if (m_ListID != null && m_ListID.Count > 0)
                {
                    //--------Cas ou le double clic est fait sur l'espace blanc en dessous de la liste de répertoire
                    if (m_ListID.Contains(0))
                    {
                        tsmNewDirectory.Visible = true;
                        // Passing -1 takes the root branch of ICanCreateNewDirectory, which checks
                        // only the general create right.
                        tsmNewDirectory.Enabled = ICanCreateNewDirectory(-1);

                        tsmSeparator1.Visible = true;

                        tsmRenameDirectory.Visible = true;
                        // On the blank area, Rename, Delete, Publish and Properties are shown but
                        // disabled, so the menu keeps the same shape as for a category.
                        tsmRenameDirectory.Enabled = false;
                        tsmDelete.Visible = true;
                        tsmDelete.Enabled = false;

                        tsmSeparator2.Visible = true;

                        tsmPublish.Visible = true;
                        tsmPublish.Enabled = false;

                        tsmSeparator4.Visible = true;

                        tsmProperties.Visible = true;
                        tsmProperties.Enabled = false;
                        return;
                    }

                    // Only a single selection reaches the type switch. With several ids and no 0,
                    // none of this menu's items become visible.
                    if (m_ListID.Count == 1)
                    {
                        switch (m_CurrentLogsheetType)
                        {
                            case EventType.eLogSheet:
                                // Export and the profile export are both gated by the same
                                // ICanExport check, so they are always enabled together.
                                tsmExport.Visible = true;
                                tsmExport.Enabled = ICanExport(m_ListID[0]);
                                tsmExportCurLogProfile.Visible = true;
                                tsmExportCurLogProfile.Enabled = ICanExport(m_ListID[0]);

                                tsmSeparator1.Visible = true;

                                //--------------------------allowDeactivation-----------------------------
                                bool isDeactived = LoggingManager.LoggingManager.Instance.IsLogsheetDeactivated(m_ListID[0]);
                                // Both items are always visible, and at most one is enabled. For
                                // example, a deactivated sheet for which the user holds the rename
                                // right gives Deactivate disabled and Reactivate enabled. Without
                                // the rename right, both are disabled.
                                tsmDeactivate.Visible = true;
                                tsmDeactivate.Enabled = !isDeactived && ICanRename(m_ListID[0]);
                                tsmReactivate.Visible = true;
                                tsmReactivate.Enabled = isDeactived && ICanRename(m_ListID[0]);
                                //------------------------------------------------------------------------

                                tsmDelete.Visible = true;
                                tsmDelete.Enabled = ICanDelete(m_ListID[0]);

                                tsmSeparator2.Visible = true;

                                tsmEnterTCOffset.Visible = true;
                                // ICabEnterTCOffset reads m_ListID[0] on its own. Here that value
                                // is the same as the argument.
                                tsmEnterTCOffset.Enabled = ICabEnterTCOffset(m_ListID[0]);
                                tsmSeparator3.Visible = true;

                                tsmPublish.Visible = true;
                                // Gets the whole list, which holds one id on this path.
                                tsmPublish.Enabled = ICanPublish(m_ListID);

                                tsmSeparator4.Visible = true;

                                tsmProperties.Visible = true;
                                // Properties is enabled for any single log sheet or category, with
                                // no right checked.
                                tsmProperties.Enabled = true;
                                break;
                            // A category offers no export, deactivation or offset items.
                            // Separator3 stays hidden, so there is no empty group between Delete
                            // and Publish.
                            case EventType.eCategory:
                                tsmNewDirectory.Visible = true;
                                tsmNewDirectory.Enabled = ICanCreateNewDirectory(m_ListID[0]);

                                tsmSeparator1.Visible = true;

                                tsmRenameDirectory.Visible = true;
                                tsmRenameDirectory.Enabled = ICanRename(m_ListID[0]);
                                tsmDelete.Visible = true;
                                tsmDelete.Enabled = ICanDelete(m_ListID[0]);

                                tsmSeparator2.Visible = true;

                                tsmPublish.Visible = true;
                                tsmPublish.Enabled = ICanPublish(m_ListID);

                                tsmSeparator4.Visible = true;

                                tsmProperties.Visible = true;
                                tsmProperties.Enabled = true;
                                break;
                        }
                    }
                    else
                    {
                        // These items were already hidden at the top of the method. The lines only
                        // set them to disabled as well.
                        tsmDeactivate.Visible = false;
                        tsmDeactivate.Enabled = false;
                        tsmReactivate.Visible = false;
                        tsmReactivate.Enabled = false;
                    }
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
        }

        #region CanCreateNewDirectory

        /// <summary>
        /// An id of 0 or less means the root and needs only the create right, checked against -1.
        /// Any other parent also needs the rename right on that parent. For example, parent 12
        /// requires CanI(eCCreateDirecty, -1) and CanI(eCRenameDirecty, 12). Any exception yields
        /// false.
        /// </summary>
        public bool ICanCreateNewDirectory(int _IdFather)
        {
            bool _Return = false;
            try
            {
                if (_IdFather <= 0)
                {
                    _Return = (CUserManager.UserManager.CanI(UserManager.EVENT.eCCreateDirecty, -1));
                }
                else
                {
                    _Return = CUserManager.UserManager.CanI(UserManager.EVENT.eCCreateDirecty, -1) && CUserManager.UserManager.CanI(UserManager.EVENT.eCRenameDirecty, _IdFather);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
            return _Return;
        }

        /// <summary>
        /// Has no id check of its own. The click handler passes m_ListID[0], which is 0 for a
        /// blank-area click, and the parent control is handed over as the owner of any dialog.
        /// </summary>
        public void CreateNewDirectory(int _IdFather)
        {
            try
            {
                LoggingManager.LoggingManager.Instance.DoCreateLogTree(_IdFather, m_ParentControl);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Ids of 0 or less, such as the blank area, are never deletable. Otherwise the delete
        /// right on that id decides.
        /// </summary>
        public bool ICanDelete(int _Id)
        {
            bool _Return = false;
            try
            {
                if (_Id > 0)
                {
                    _Return = CUserManager.UserManager.CanI(UserManager.EVENT.eCDeleteDirecty, _Id);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
            return _Return;
        }

        /// <summary>
        /// Does not check the id. The click handler calls it only after ICanDelete has returned
        /// true.
        /// </summary>
        public void Delete(int _Id)
        {
            try
            {
                LoggingManager.LoggingManager.Instance.DoDeleteLogSheet(_Id, m_ParentControl);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
        }

        #endregion

        #region RenameDirectory

        /// <summary>
        /// This rename right also gates Deactivate, Reactivate, the TC offset and creating a
        /// subdirectory under an existing node.
        /// </summary>
        public bool ICanRename(int _Id)
        {
            bool _Return = false;
            try
            {
                if (_Id > 0)
                {
                    _Return = CUserManager.UserManager.CanI(UserManager.EVENT.eCRenameDirecty, _Id);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
            return _Return;
        }

        /// <summary>
        /// Reached from the menu only for categories. Log sheets are never shown the Rename item,
        /// even though the call goes to DoRenameLogsheet.
        /// </summary>
        public void RenameDirectory(int _Id)
        {
            try
            {
                if (_Id > 0)
                {
                    LoggingManager.LoggingManager.Instance.DoRenameLogsheet(_Id, m_ParentControl);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
        }

        #endregion

        #region Export

        /// <summary>
        /// Shared by Export and ExportCurLogProfile. Ids of 0 or less always give false.
        /// </summary>
        public bool ICanExport(int _Id)
        {
            bool _Return = false;
            try
            {
                if (_Id > 0)
                {
                    _Return = CUserManager.UserManager.CanI(UserManager.EVENT.eCExport, _Id);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
            return _Return;
        }

        /// <summary>
        /// Builds a Logsheet that carries only the id and loads it from the database before
        /// exporting. Unlike the other actions, it passes this menu rather than m_ParentControl as
        /// the owner.
        /// </summary>
        public void Export(int _Id)
        {
            try
            {
                if (_Id > 0)
                {
                    var clogsheet = new Logsheet { ID = { Value = _Id } };
                    clogsheet.LoadFromDBEx(false);

                    LoggingManager.LoggingManager.Instance.DoExport(clogsheet, this);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
        }

        #endregion

        #region ICanEnterTCOffset

        /// <summary>
        /// Checks deactivation and calls GetListLog on m_ListID[0], not on _Id, and does so before
        /// the id check. A null or empty list therefore throws, and the catch returns false.
        /// Enabling needs three things: the sheet is not deactivated, the user holds the rename
        /// right, and GetListLog returns more than 0.
        /// </summary>
        public bool ICabEnterTCOffset(int _Id)
        {
            bool _Return = false;
            try
            {
                bool isDeactived = LoggingManager.LoggingManager.Instance.IsLogsheetDeactivated(m_ListID[0]);
                if (_Id > 0)
                {
                    _Return = (!isDeactived && CUserManager.UserManager.CanI(UserManager.EVENT.eCRenameDirecty, _Id))
                              && LoggingManager.LoggingManager.Instance.GetListLog(m_ListID[0]) > 0;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
            return _Return;
        }

        /// <summary>
        /// Unlike Export, the Logsheet is not loaded from the database here. DoSetOffset receives
        /// an object that holds only the id.
        /// </summary>
        public void EnterTCOffset(int _Id)
        {
            try
            {
                if (_Id > 0)
                {
                    var clogsheet = new Logsheet { ID = { Value = _Id } };

                    LoggingManager.LoggingManager.Instance.DoSetOffset(m_ParentControl, clogsheet);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
        }

        #endregion

        #region ExportCurLogProfile

        /// <summary>
        /// Follows the same load-then-delegate steps as Export, but passes m_ParentControl as the
        /// owner.
        /// </summary>
        public void ExportCurLogProfile(int _Id)
        {
            try
            {
                if (_Id > 0)
                {
                    var clogsheet = new Logsheet { ID = { Value = _Id } };
                    clogsheet.LoadFromDBEx(false);

                    LoggingManager.LoggingManager.Instance.DoExportLogSheetProfile(m_ParentControl, clogsheet);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
        }

        #endregion

        #region Publication

        /// <summary>
        /// Any -1 in the list blocks publishing outright; for example, {3, -1} gives false.
        /// Otherwise all the ids are checked in one CanI call. A null list throws, and the catch
        /// returns false.
        /// </summary>
        public bool ICanPublish(List<int> _Ids)
        {
            bool _Return = false;
            try
            {
                if (_Ids.Contains(-1))
                {
                    _Return = false;
                }
                else
                {
                    _Return = CUserManager.UserManager.CanI(UserManager.EVENT.eCCreatePackage, _Ids.ToArray());
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
            return _Return;
        }

        /// <summary>
        /// A new CAVSP instance is created for each call. It is disposed in finally, so it is
        /// released even when PublishWithSave throws.
        /// </summary>
        public void Publish(List<int> _Ids)
        {
            CAVSP.CAVSP cavsp = null;
            try
            {
                cavsp = new CAVSP.CAVSP();
                CUserManager.UserManager.PublishWithSave(this, UserManager.Elements.eLogsheets, _Ids.ToArray(), cavsp);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
            finally
            {
                if (cavsp != null)
                {
                    cavsp.Dispose();
                    cavsp = null;
                }
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Has no rights check, either here or in the click handler.
        /// </summary>
        public void ShowProperties(int _Id)
        {
            try
            {
                CUserManager.UserManager.ShowProperties(this, UserManager.Elements.eLogsheets, _Id);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
        }

        #endregion

        #endregion Public

        #region Private

        /// <summary>
        /// The cast assumes the sender is a ToolStripMenuItem whose Tag holds a MenuItem; anything
        /// else throws and is logged. PerformMenuClick fires for every item before the switch, even
        /// when the action below is then skipped.
        /// </summary>
        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                MenuItem _MenuType = (MenuItem)((ToolStripMenuItem)sender).Tag;
                PerformMenuClick(sender, new ContextMenuEventArgs<MenuItem>(_MenuType));

                switch (_MenuType)
                {
                    case MenuItem.EnterTCOffset:
                        // At click time only the rename right is checked. Deactivation and the
                        // GetListLog count are checked only when RefreshMenu sets the Enabled
                        // state.
                        if (m_ListID != null && m_ListID.Count == 1
                            && ICanRename(m_ListID[0]))
                        {
                            EnterTCOffset(m_ListID[0]);
                        }
                        break;
                    case MenuItem.NewDirectory:
                        // For a blank-area click the list is {0}, so this calls
                        // ICanCreateNewDirectory(0), which takes the root branch.
                        if (m_ListID != null && m_ListID.Count == 1
                            && ICanCreateNewDirectory(m_ListID[0]))
                        {
                            CreateNewDirectory(m_ListID[0]);
                        }
                        break;
                    case MenuItem.RenameDirectory:
                        if (m_ListID != null && m_ListID.Count == 1
                            && ICanRename(m_ListID[0]))
                        {
                            RenameDirectory(m_ListID[0]);
                        }
                        break;

                    case MenuItem.Delete:
                        if (m_ListID != null && m_ListID.Count == 1
                            && ICanDelete(m_ListID[0]))
                        {
                            Delete(m_ListID[0]);
                        }
                        break;
                    case MenuItem.Export:
                        if (m_ListID != null && m_ListID.Count == 1
                            && ICanExport(m_ListID[0]))
                        {
                            Export(m_ListID[0]);
                        }
                        break;
                    case MenuItem.ExportCurLogProfile:
                        if (m_ListID != null && m_ListID.Count == 1
                            && ICanExport(m_ListID[0]))
                        {
                            ExportCurLogProfile(m_ListID[0]);
                        }
                        break;
                    case MenuItem.Publish:
                        // The only action without a count check, so a list of several ids goes to
                        // Publish as a whole.
                        if (m_ListID != null
                            && ICanPublish(m_ListID))
                        {
                            Publish(m_ListID);
                        }
                        break;
                    case MenuItem.Properties:
                        if (m_ListID != null && m_ListID.Count == 1)
                        {
                            ShowProperties(m_ListID[0]);
                        }
                        break;
                    //---------deactivation/reactivation------------
                    case MenuItem.Deactivate:
                        // The rights are not checked again here. These cases rely on the Enabled
                        // state set in RefreshMenu. Reactivate does not receive the parent
                        // control.
                        if (m_ListID != null && m_ListID.Count == 1)
                            LoggingManager.LoggingManager.Instance.DoDeactivateLogsheet(this.m_ParentControl, m_ListID[0], false);
                        break;
                    case MenuItem.Reactivate:
                        if (m_ListID != null && m_ListID.Count == 1)
                            LoggingManager.LoggingManager.Instance.DoReactivateLogsheet(m_ListID[0]);
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(CLASSNAME, ex);
            }
        }
        #endregion Private
    }
}
