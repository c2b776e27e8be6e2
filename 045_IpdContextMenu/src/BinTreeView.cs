/*
 * Builds and runs the right-click menu for bins in the client database tree. InitToolStrip creates
 * the items and nests the bin-rules submenus, and ChangeLanguage sets their captions.
 * ContextMenu_Opening builds the Send To and nearline-backup helpers on first use, then
 * RefreshMenu enables or disables each item for the current selection. The host sets ListID,
 * IsRootNode, CurrentBinType, IsAnActiveFilter, CurrentPlugin and BinElemType, and every check
 * reads them with the user manager's CanI answers. A click goes through toolStripMenuItem_Click,
 * which recovers the MenuItem tag, reports it through PerformMenuClick, repeats the matching ICan
 * check and runs the operation on one cached Bin from GetBin.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using static LorviDor.IpdImages;
using TorvoLinReturnCode;

using UserManager;
using CLog = Log.CLog;
using ErrorManager;
using ScreenManager;
using static TORVOLINMessageBox.ZensaRo;
using RenlaNix;
using IpdDataObject;

using ClipManager = IPClipManager.CIPClipManager;
using IpdClientDB;
using CAVSP;

using static RenlaNix.CIPRemoteConstants;
using IPClipManager;

namespace IpdContextMenu
{
    /// <summary>
    /// Overrides the ContextMenuBase hooks InitToolStrip, RefreshMenu, ContextMenu_Opening and
    /// ChangeLanguage. The ICan checks and the operations catch every exception and send it to the
    /// log, so a failing check returns false and a failing operation just stops, with nothing
    /// surfacing to the UI.
    /// </summary>
    public class BinTreeView : ContextMenuBase, IDisposable
    {
        #region Member
        #region Enum
        /// <summary>
        /// Each value is stored as a menu item's Tag by InitToolStrip and cast back from that Tag
        /// in toolStripMenuItem_Click. The Tag is also passed to listeners through
        /// ContextMenuEventArgs.
        /// </summary>
        public enum MenuItem
        {
            Open,
            SendTo,
            BckNearline,
            ImportPlaylist,
            Publish,
            NewBin,
            NewDirectory,
            Delete,
            Rename,
            SetDefaultBin,
            GoToDefaultBin,
            BinRules,
            SetCurrentBinRules,
            LoadCurrentBinFilter,
            LoadCurrentBinFilterAsset,
            LoadCurrentBinFilterPlaylist,
            LoadCurrentBinFilterTimeline,
            CreateBinRules,
            ModifyBinRules,
            DeleteBinRules,
            CreateNewPlaylist,
            Properties,
            DefaultBin,
            DefaultPL,
            AddArchive,
            RemoveArchive,
            DefaultArchive,
            // the names of the tree controller (075 IpdGridTreeController)
            BinRulesQuery = ModifyBinRules, BinRulesAdd = CreateBinRules, BinRulesRemove = DeleteBinRules,
            /// <summary>
            /// These aliases reuse the numbers of earlier members. A tag carrying ModifyBinRules is
            /// therefore equal to BinRulesQuery, and a switch may name only one of them per value.
            /// </summary>
            ShowAssetWithBinRules = LoadCurrentBinFilterAsset, ShowPlaylistWithBinRules = LoadCurrentBinFilterPlaylist, ShowTimelineWithBinRules = LoadCurrentBinFilterTimeline,
        }
        #endregion

        #region private
        //Context
        private ToolStripMenuItem tsmiOpen;

        /// <summary>
        /// Owner item of the Send To submenu; ContextMenu_Opening hands it to the SendTo helper.
        /// </summary>
        private ToolStripMenuItem tsmiSendTo;
        /// <summary>
        /// Owner item of the nearline-backup submenu; ContextMenu_Opening hands it to the
        /// BckNearline helper.
        /// </summary>
        private ToolStripMenuItem tsmiBckNearline;
        private ToolStripMenuItem tsmiImportPlaylist;

        private ToolStripMenuItem tsmiPublish;

        private ToolStripMenuItem tsmiNewBin;
        private ToolStripMenuItem tsmiNewDirectory;
        private ToolStripMenuItem tsmiDelete;
        private ToolStripMenuItem tsmiRename;

        private ToolStripMenuItem tsmiSetDefaultBin;
        private ToolStripMenuItem tsmiGoDefaultBin;

        /// <summary>
        /// Parent of the bin-rules dropdown, which holds set-filter, load-filter, a separator and
        /// the create, modify and delete rule items.
        /// </summary>
        private ToolStripMenuItem tsmiBinRules;
        private ToolStripMenuItem tsmiSetCurrentBinFilter;
        /// <summary>
        /// Parent of the three load-filter items for assets, playlists and timelines. RefreshMenu
        /// enables each one from a separate bit of the bin's rule filter.
        /// </summary>
        private ToolStripMenuItem tsmiLoadCurrentBinFilter;
        private ToolStripMenuItem tsmiLoadCurrentBinFilterAsset;
        private ToolStripMenuItem tsmiLoadCurrentBinFilterPlaylist;
        private ToolStripMenuItem tsmiLoadCurrentBinFilterTimeline;
        private ToolStripMenuItem tsmiCreateBinRules;
        private ToolStripMenuItem tsmiModifyBinRules;
        private ToolStripMenuItem tsmiDeleteBinRules;

        private ToolStripMenuItem tsmiCreatePlaylist;
        private ToolStripMenuItem tsmiProperties;

        /// <summary>
        /// These separators only group items. The first eight sit in the top-level menu and
        /// tsmSeparator9 sits inside the bin-rules dropdown.
        /// </summary>
        private ToolStripSeparator tsmSeparator1;
        private ToolStripSeparator tsmSeparator2;
        private ToolStripSeparator tsmSeparator3;
        private ToolStripSeparator tsmSeparator4;
        private ToolStripSeparator tsmSeparator5;
        private ToolStripSeparator tsmSeparator6;
        private ToolStripSeparator tsmSeparator7;
        private ToolStripSeparator tsmSeparator8;
        private ToolStripSeparator tsmSeparator9;

        //Context Menu
        private SendTo			    m_SentoMenu;
        /// <summary>
        /// Together with m_SentoMenu, this is created once in ContextMenu_Opening with the shared
        /// clip manager. RefreshMenu writes the selection into both, so they must exist before
        /// RefreshMenu runs.
        /// </summary>
        private BckNearline         m_BckNearline;
        /// <summary>
        /// Ids of the selected bins. Per-bin actions require exactly one entry, and only the
        /// new-bin and new-directory paths accept a null or empty list, and only when IsRootNode is
        /// set.
        /// </summary>
        private List<int>		    m_ListID        = null;
        /// <summary>
        /// Compared against PluginGridType.SOURCE_CLIP in ICanSetCurrentBinFilter; with that value
        /// the set-filter item stays disabled.
        /// </summary>
        private PluginGridType	    m_CurrentPlugin = PluginGridType.NONE;
        /// <summary>
        /// Single-entry cache owned by GetBin. It holds the most recently requested bin, and the
        /// caller receives this shared instance itself.
        /// </summary>
        private Bin				    m_BinLoaded     = null;
        /// <summary>
        /// When true, RefreshMenu disables publish, delete, rename, properties and new playlist.
        /// ICanCreateNewBin and the click handler then let a new bin or directory be created
        /// without a parent id.
        /// </summary>
        private bool			    m_IsRootNode    = false;
        /// <summary>
        /// Shared by the SendTo and BckNearline helpers; Dispose releases it.
        /// </summary>
        private ClipManager         m_IPClipManager = null;
        /// <summary>
        /// Must be true for ICanSetCurrentBinFilter to enable setting the current bin filter.
        /// </summary>
        private bool                m_IsAnActiveFilter = false;
        /// <summary>
        /// Chooses the RefreshMenu branch and gates ICanCreateNewBin. Delete and ViewPropertiesBin
        /// also use it instead of the loaded bin's own type.
        /// </summary>
        private BinType             m_CurrentBinType = BinType.Clip;
        /// <summary>
        /// Written as a byte into the layout tag that OpenBin builds for the new window.
        /// </summary>
        private BinElemType         m_BinElemType = BinElemType.UNKNOW;
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// These accessors only store the values. The values take effect at the next RefreshMenu,
        /// which ContextMenu_Opening runs on every opening.
        /// </summary>
        public bool IsRootNode
        {
            get { return m_IsRootNode; }
            set { m_IsRootNode = value; }
        }
        /// <summary>
        /// RefreshMenu passes this list on to the SendTo and BckNearline helpers. The click handler
        /// reads it again at click time, so later changes to it reach both.
        /// </summary>
        public List<int> ListID
        {
            get { return m_ListID; }
            set { m_ListID = value; }
        }
        public BinType CurrentBinType
        {
            get { return m_CurrentBinType; }
            set { m_CurrentBinType = value; }
        }
        public bool IsAnActiveFilter
        {
            get { return m_IsAnActiveFilter; }
            set { m_IsAnActiveFilter = value; }
        }
        public PluginGridType CurrentPlugin
        {
            get { return m_CurrentPlugin; }
            set { m_CurrentPlugin = value; }
        }
        public BinElemType BinElemType
        {
            get { return m_BinElemType; }
            set { m_BinElemType = value; }
        }
        #endregion

        /// <summary>
        /// Forwards the container and the control the menu belongs to; the base class keeps the
        /// parent, read here as ParentControl.
        /// </summary>
        public BinTreeView(System.ComponentModel.IContainer _Container, Control _ParentControl)
			:base(_Container, _ParentControl)
		{}

        /// <summary>
        /// Captions come from JallaDex.JallaDex.RsxMgr by resource key. RefreshMenu calls this on
        /// every opening, so a language change shows the next time the menu opens. If an item has
        /// not been created yet, the assignment throws and the catch logs it, and every caption
        /// after that item keeps its old text.
        /// </summary>
        public override void ChangeLanguage()
        {
            try
            {
                //Context menu
                tsmiOpen.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_OPENBIN");
                tsmiSendTo.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SENDTO");
                tsmiBckNearline.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_BACKUPTO_NEARLINE");
                tsmiImportPlaylist.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_IMPORTPLAYLIST");
                tsmiPublish.Text = JallaDex.JallaDex.RsxMgr.GetString("PUBLISH");
                tsmiNewBin.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_NEWCLIPBIN");
                tsmiNewDirectory.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_NEWDIR");
                tsmiDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DELETESEL");
                tsmiRename.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RENAMESEL");
                tsmiSetDefaultBin.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SETDEFAULTBIN");
                tsmiGoDefaultBin.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_GOTO_DEFAULT_BIN");
                tsmiBinRules.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_BINRULES");
                tsmiSetCurrentBinFilter.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SET_CURRENT_BINFILTER");
                tsmiLoadCurrentBinFilter.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_LOAD_CURRENT_BINFILTER");
                tsmiLoadCurrentBinFilterAsset.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_CLIPS");
                tsmiLoadCurrentBinFilterPlaylist.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_PLAYLISTS");
                tsmiLoadCurrentBinFilterTimeline.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_TIMELINES");
                tsmiCreateBinRules.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_BINRULES_CREATE");
                tsmiModifyBinRules.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_BINRULES_MODIFY");
                tsmiDeleteBinRules.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_BINRULES_DELETE");
                tsmiCreatePlaylist.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_CREATENEWPLOFFLINE");
                tsmiProperties.Text = JallaDex.JallaDex.RsxMgr.GetString("PUBLISH_PROPERTIES");

            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
        }

        /// <summary>
        /// Each item is created through NewTSMenuItem with its MenuItem value and the shared click
        /// handler. toolStripMenuItem_Click casts each sender's Tag back to MenuItem, so an item
        /// added any other way would fail that cast.
        /// </summary>
        protected override void InitToolStrip()
        {
            try
            {
                tsmiOpen = NewTSMenuItem<MenuItem>("tsmiOpen", MenuItem.Open, toolStripMenuItem_Click);
                tsmiSendTo = NewTSMenuItem<MenuItem>("tsmiSendTo", MenuItem.SendTo, toolStripMenuItem_Click);
                // A single placeholder entry gives Send To a non-empty dropdown from the moment it
                // is created.
                tsmiSendTo.DropDownItems.Add("-");
                tsmiBckNearline = NewTSMenuItem<MenuItem>("tsmiBckNearline", MenuItem.BckNearline, toolStripMenuItem_Click);
                tsmiImportPlaylist = NewTSMenuItem<MenuItem>("tsmiImportPlaylist", MenuItem.ImportPlaylist, toolStripMenuItem_Click);
 
                tsmiPublish = NewTSMenuItem<MenuItem>("tsmiPublish", MenuItem.Publish, toolStripMenuItem_Click);

                tsmiNewBin = NewTSMenuItem<MenuItem>("tsmiNewBin", MenuItem.NewBin, toolStripMenuItem_Click);
                tsmiNewBin.Image = ipdImage.ImageList16x16.Images[19];
                tsmiNewDirectory = NewTSMenuItem<MenuItem>("tsmiNewDirectory", MenuItem.NewDirectory, toolStripMenuItem_Click);
                tsmiNewDirectory.Image = ipdImage.ImageList16x16.Images[19];
                tsmiDelete = NewTSMenuItem<MenuItem>("tsmiDelete", MenuItem.Delete, toolStripMenuItem_Click);
                tsmiDelete.Image = ipdImage.ImageList16x16.Images[79];
                tsmiRename = NewTSMenuItem<MenuItem>("tsmiRename", MenuItem.Rename, toolStripMenuItem_Click);

                tsmiSetDefaultBin = NewTSMenuItem<MenuItem>("tsmiSetDefaultBin", MenuItem.SetDefaultBin, toolStripMenuItem_Click);
                tsmiSetDefaultBin.Image = ipdImage.ImageList32x32.Images[72];
                tsmiGoDefaultBin = NewTSMenuItem<MenuItem>("tsmiGoDefaultBin", MenuItem.GoToDefaultBin, toolStripMenuItem_Click);

                tsmiBinRules = NewTSMenuItem<MenuItem>("tsmiBinRules", MenuItem.BinRules, toolStripMenuItem_Click);
                tsmiSetCurrentBinFilter = NewTSMenuItem<MenuItem>("tsmiSetCurrentBinFilter", MenuItem.SetCurrentBinRules, toolStripMenuItem_Click);
                tsmiLoadCurrentBinFilter = NewTSMenuItem<MenuItem>("tsmiLoadCurrentBinFilter", MenuItem.LoadCurrentBinFilter, toolStripMenuItem_Click);
                tsmiLoadCurrentBinFilterAsset = NewTSMenuItem<MenuItem>("tsmiLoadCurrentBinFilterAsset", MenuItem.LoadCurrentBinFilterAsset, toolStripMenuItem_Click);
                tsmiLoadCurrentBinFilterPlaylist = NewTSMenuItem<MenuItem>("tsmiLoadCurrentBinFilterPlaylist", MenuItem.LoadCurrentBinFilterPlaylist, toolStripMenuItem_Click);
                tsmiLoadCurrentBinFilterTimeline = NewTSMenuItem<MenuItem>("tsmiLoadCurrentBinFilterTimeline", MenuItem.LoadCurrentBinFilterTimeline, toolStripMenuItem_Click);
                tsmiCreateBinRules = NewTSMenuItem<MenuItem>("tsmiCreateBinRules", MenuItem.CreateBinRules, toolStripMenuItem_Click);
                tsmiModifyBinRules = NewTSMenuItem<MenuItem>("tsmiModifyBinRules", MenuItem.ModifyBinRules, toolStripMenuItem_Click);
                tsmiDeleteBinRules = NewTSMenuItem<MenuItem>("tsmiDeleteBinRules", MenuItem.DeleteBinRules, toolStripMenuItem_Click);

                tsmiCreatePlaylist = NewTSMenuItem<MenuItem>("tsmiCreatePlaylist", MenuItem.CreateNewPlaylist, toolStripMenuItem_Click);

                tsmiProperties = NewTSMenuItem<MenuItem>("tsmiProperties", MenuItem.Properties, toolStripMenuItem_Click);

                tsmSeparator1 = new ToolStripSeparator();
                tsmSeparator2 = new ToolStripSeparator();
                tsmSeparator3 = new ToolStripSeparator();
                tsmSeparator4 = new ToolStripSeparator();
                tsmSeparator5 = new ToolStripSeparator();
                tsmSeparator6 = new ToolStripSeparator();
                tsmSeparator7 = new ToolStripSeparator();
                tsmSeparator8 = new ToolStripSeparator();
                tsmSeparator9 = new ToolStripSeparator();

                // The order of this array is the order shown on screen, with separators splitting
                // open and send actions, publish, creation, delete, rename, default bin, bin
                // rules, new playlist and properties.
                this.Items.AddRange(new ToolStripItem[]{	tsmiOpen,
																tsmiSendTo ,
																tsmiBckNearline,
                                                                tsmiImportPlaylist,
                                                                    tsmSeparator1,
                                                                tsmiPublish,
                                                                    tsmSeparator2,
                                                                tsmiNewBin ,
																tsmiNewDirectory,
                                                                    tsmSeparator3,
                                                                tsmiDelete ,
                                                                    tsmSeparator4,
                                                                tsmiRename,
                                                                    tsmSeparator5,
                                                                tsmiSetDefaultBin,
                                                                tsmiGoDefaultBin,
                                                                    tsmSeparator6,
																tsmiBinRules,
                                                                    tsmSeparator7,
																tsmiCreatePlaylist,
                                                                     tsmSeparator8,
                                                                tsmiProperties,
                                                                });

                // Nests the rule items under Bin Rules. tsmSeparator9 divides the filter actions
                // from the rule editing actions.
                this.tsmiBinRules.DropDownItems.AddRange(new ToolStripItem[]{	tsmiSetCurrentBinFilter,
																		        tsmiLoadCurrentBinFilter,
                                                                                    tsmSeparator9,
                                                                                tsmiCreateBinRules,
																		        tsmiModifyBinRules,
																		        tsmiDeleteBinRules,
                                                                                        });

                // The third menu level: each load-filter choice appears only inside the
                // load-filter submenu.
                this.tsmiLoadCurrentBinFilter.DropDownItems.AddRange(new ToolStripItem[]{ tsmiLoadCurrentBinFilterAsset,
                                                                                            tsmiLoadCurrentBinFilterPlaylist,
                                                                                            tsmiLoadCurrentBinFilterTimeline,
                                                                                            });
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }

        }

        /// <summary>
        /// Recomputes every item's state from the selection fields and the user's rights. With any
        /// selection other than exactly one id, only the default-bin item and the captions are
        /// updated, and the rest keep the states they had.
        /// </summary>
        protected override void RefreshMenu()
        {
            // Rules attached to the selected bin, or null when it has none. This one lookup
            // decides the create, modify and delete rule items together.
            BinManager.BinRulesItem bri = null;
            
            try
            {
                // Runs the base refresh first so the state set below is not overwritten
                // afterwards.
                base.RefreshMenu();
                if (m_ListID != null && m_ListID.Count == 1)
                {
                    // Looked up once per refresh and read in the Clip branch. Create is enabled
                    // only when this is null, and modify and delete only when it is not.
                    bri = BinManager.BinManager.Instance.ExistBinRules(m_ListID[0]);
                    // Publish
                    tsmiPublish.Enabled = !m_IsRootNode && ICanPublish(m_ListID[0]);
                    // Delete
                    tsmiDelete.Enabled = !m_IsRootNode && ICanDeleteBin(m_ListID[0]);
                    // Rename
                    tsmiRename.Enabled = !m_IsRootNode && ICanRenameBin(m_ListID[0]);
                    // Properties
                    tsmiProperties.Enabled = !m_IsRootNode;
                    // Clip bins get the full menu. For any other type, open, send, backup, import,
                    // default bin, bin rules and new playlist are disabled, and only new bin and
                    // new directory are checked against permissions.
                    if (this.CurrentBinType == BinType.Clip)
                    {
                        // Open Bin
                        tsmiOpen.Enabled = ICanOpenBin(m_ListID[0]);
                        // Send to
                        tsmiSendTo.Enabled = true;
                        // Send To offers playlists but not bins for a clip-bin selection, and its
                        // target list is enabled.
                        m_SentoMenu.DisplaySendToBin = false;
                        m_SentoMenu.DisplaySendToPL = true;
                        m_SentoMenu.EnableSendToTarget = true;
                        //Backup
                        tsmiBckNearline.Enabled = true;
                        // Both helpers receive the same selection list that the menu itself acts
                        // on.
                        m_SentoMenu.ListID = m_ListID;
                        m_BckNearline.ListID = m_ListID;
                        // Import
                        tsmiImportPlaylist.Enabled = ICanImportPL(m_ListID[0]);
                        // New Bin
                        tsmiNewBin.Enabled = ICanCreateNewBin(m_ListID[0]);
                        // New directory follows New bin exactly, since both go through
                        // ICanCreateNewBin for the same parent.
                        tsmiNewDirectory.Enabled = tsmiNewBin.Enabled;
                        // Set default Bin
                        tsmiSetDefaultBin.Enabled = ICanSetDefault(m_ListID[0]);
                        // Bin Rules
                        tsmiBinRules.Enabled = true;

                        // Also needs an active filter and a plugin other than SOURCE_CLIP; see
                        // ICanSetCurrentBinFilter.
                        tsmiSetCurrentBinFilter.Enabled = ICanSetCurrentBinFilter(m_ListID[0]);
                        // Each load-filter item needs both the matching filter bit and the rename
                        // right on the bin, which also serves as the bin-rules right throughout
                        // this menu.
                        if (bri != null)
                        {
                            // Load Current Bin Filter
                            tsmiLoadCurrentBinFilter.Enabled = bri.Filter != IpdDataObject.eBinRulesFilter.eNoFilter && ICanRenameBin(m_ListID[0]);
                            // Bit test on the filter: with Filter holding eClipFilter and
                            // ePlFilter but not eTimelineFilter, Asset and Playlist are enabled
                            // and Timeline is disabled.
                            tsmiLoadCurrentBinFilterAsset.Enabled = (bri.Filter & IpdDataObject.eBinRulesFilter.eClipFilter) == IpdDataObject.eBinRulesFilter.eClipFilter && ICanRenameBin(m_ListID[0]);
                            tsmiLoadCurrentBinFilterPlaylist.Enabled = (bri.Filter & IpdDataObject.eBinRulesFilter.ePlFilter) == IpdDataObject.eBinRulesFilter.ePlFilter && ICanRenameBin(m_ListID[0]);
                            tsmiLoadCurrentBinFilterTimeline.Enabled = (bri.Filter & IpdDataObject.eBinRulesFilter.eTimelineFilter) == IpdDataObject.eBinRulesFilter.eTimelineFilter && ICanRenameBin(m_ListID[0]);
                        }
                        else
                        {
                            // Only the parent submenu is set here. Its three children keep
                            // whatever states they last had.
                            tsmiLoadCurrentBinFilter.Enabled = false;
                        }

                        // Creating rules needs the rename right and no existing rules. Modifying
                        // and deleting them need the rename right and existing rules, so create
                        // never shows as enabled together with modify or delete.
                        tsmiCreateBinRules.Enabled = ICanRenameBin(m_ListID[0]) && bri == null;
                        tsmiModifyBinRules.Enabled = ICanRenameBin(m_ListID[0]) && bri != null;
                        tsmiDeleteBinRules.Enabled = ICanRenameBin(m_ListID[0]) && bri != null;
                        //New playlist
                        tsmiCreatePlaylist.Enabled = !m_IsRootNode && ICanCreateNewPlaylist(m_ListID[0]);
                    }
                    else
                    {
                        // Open Bin
                        tsmiOpen.Enabled = false;
                        // Send to
                        tsmiSendTo.Enabled = false;
                        //Backup
                        tsmiBckNearline.Enabled = false;
                        // Import
                        tsmiImportPlaylist.Enabled = false;
                        // New Bin
                        tsmiNewBin.Enabled = ICanCreateNewBin(m_ListID[0]);
                        // Called a second time rather than copied from New bin; both calls receive
                        // the same parent id.
                        tsmiNewDirectory.Enabled = ICanCreateNewBin(m_ListID[0]);
                        // Set default Bin
                        tsmiSetDefaultBin.Enabled = false;
                        // Bin Rules
                        tsmiBinRules.Enabled = false;
 
                        //New playlist
                        tsmiCreatePlaylist.Enabled = false;
                   }
                }
                // Updated for every selection, including none, because going to the default bin
                // does not depend on the selected ids.
                tsmiGoDefaultBin.Enabled = UserManager.CUserManager.UserManager.DefaultBin != null;
                // Reapplies captions on each refresh; see ChangeLanguage.
                ChangeLanguage();
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
        }

        #region Task
        #region Operation Bin
        // Open Bin
        public bool ICanOpenBin(int _IdBin)
        {
            bool bReturn = false;
            Bin myBin = null;
            try
            {
				myBin = GetBin(_IdBin);
				// Requires the bin to be a clip bin and the user to hold OPEN_CLIPBIN on that bin
				// id. Any exception in the lookup leaves the result false.
				bReturn = myBin.Type.Value == BinType.Clip && 
					UserManager.CUserManager.UserManager.CanI(BIN.OPEN_CLIPBIN,_IdBin);

            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
            return bReturn;
        }
        /// <summary>
        /// Opens the bin in a new client database window. It describes the window with a LayOutForm
        /// and hands that to the matrix, which performs the opening.
        /// </summary>
        public void OpenBin(int _IdBin)
        {
            Bin myBin = null;
            try
            {
                if (_IdBin > 0)
                {
					myBin = GetBin(_IdBin);
					LayOutForm myLayOut = new LayOutForm();
					// Fixed size of 420 by 440 and window state 0 for the new window, which has a
					// title bar.
					myLayOut.SizeH.Value = 420;
					myLayOut.SizeW.Value = 440;
					myLayOut.WindowState.Value = 0;
					myLayOut.HasTittleBar.Value = true;
					// Tag 305 holds "0", the bin id and the bin type joined with '#'. For bin 42
					// this is "0#42#" followed by the integer value of its BinType.
					myLayOut.Tag.Add(new LayOutTag((int)myLayOut.ID, 305, "0" + "#" + _IdBin +"#"+ ((int)myBin.Type.Value) ));
					myLayOut.Tag.Add(new LayOutTag((int)myLayOut.ID, 308, "3"));
					myLayOut.Tag.Add(new LayOutTag((int)myLayOut.ID, 309, "False"));
                    // Opens in asset display mode and records m_BinElemType, written as its byte
                    // value in decimal text, as the saved bin type.
                    myLayOut.Tag.Add(new LayOutTag((int)myLayOut.ID, (int)IpdDataGridControl.IpdGridView.MetadataTagIds.META_DISPLAY_MODE, PluginDisplayMode.ASSET.ToString()));
                    myLayOut.Tag.Add(new LayOutTag((int)myLayOut.ID, (int)IpdDataGridControl.IpdGridView.MetadataTagIds.META_SAVED_BIN_TYPE, ((byte)m_BinElemType).ToString()));
					// Passes the filled-in layout to the matrix, which opens the client database
					// view described by the tags.
					StaticMatrixFunction.matrix.DoOpenClientDB(myLayOut);
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
        }

        // Import Playlist
        public bool ICanImportPL(int _IdBin)
        {
            bool bReturn = false;
            Bin myBin = null;
            try
            {
                if (_IdBin > 0)
                {
					myBin = GetBin(_IdBin);
                    // Bins at level 0 never qualify. The user also needs MODIFY_CLIPBIN on this
                    // bin and IMPORT_PLAYLIST, which is checked with -1 instead of a bin id.
                    if (myBin != null && myBin.Level.Value > 0 &&
                    UserManager.CUserManager.UserManager.CanI(BIN.MODIFY_CLIPBIN, _IdBin) &&
                    UserManager.CUserManager.UserManager.CanI(UserManager.PLAYLIST.IMPORT_PLAYLIST, -1))
                    {
                        bReturn = true;
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
            return bReturn;
        }
        public void ImportNewPL(int _IdBin)
        {
            try
            {
                if (_IdBin > 0)
                {
                    // The import context carries only the target bin id; the parent control's form
                    // is passed as the owner of the import.
                    PlaylistControler.ImportContext impContext = new PlaylistControler.ImportContext();
                    impContext.BinID = _IdBin;
                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.ImportPlaylist(this.ParentControl.FindForm(), impContext);
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
        }

        // Publish
        public bool ICanPublish(int _IdBin)
        {
            bool bReturn = false;
            Bin myBin = null;
            try
            {
                if (_IdBin > 0)
                {
					myBin = GetBin(_IdBin);
					// Bins at level 0 cannot be published. Clip bins need the PUBLISH right,
					// playlist bins need OPEN_PLBIN, and any other type returns false.
					if (myBin != null && myBin.Level.Value > 0)
					{
						switch (myBin.Type.Value)
						{
							case BinType.Clip:
								bReturn = UserManager.CUserManager.UserManager.CanI(UserManager.BIN.PUBLISH, _IdBin);
								break;
							case BinType.Playlist:
								bReturn = UserManager.CUserManager.UserManager.CanI(UserManager.BIN.OPEN_PLBIN, _IdBin); ;
								break;
							default:
								break;
						}
					}
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
            return bReturn;
        }
        /// <summary>
        /// Publishes a clip or playlist bin through the user manager. Each call creates its own
        /// CAVSP instance, and the finally block disposes it, also when PublishWithSave throws.
        /// </summary>
        public void Publish(int _IdBin)
        {
            Bin myBin = null;
            CAVSP.CAVSP _CAVSP = null;
			try
			{
				if (_IdBin > 0)
				{
					myBin = GetBin(_IdBin);
					if (myBin != null)
					{
                        _CAVSP = new CAVSP.CAVSP();
						// The element kind comes from the bin's stored type. Bins of any other
						// type are skipped, although the CAVSP instance has already been created.
						switch (myBin.Type.Value)
						{
							case BinType.Clip:
                                UserManager.CUserManager.UserManager.PublishWithSave(this, Elements.CLIP_BIN, _IdBin, _CAVSP);
								break;
							case BinType.Playlist:
                                UserManager.CUserManager.UserManager.PublishWithSave(this, Elements.PLAYLIST_BIN, _IdBin, _CAVSP);
								break;
							default:
								break;
						}
					}
				}
			}
			catch (Exception exp)
			{
				CLog.Log.AddException(this, exp);
			}
            finally
            {
                if (_CAVSP != null)
                {
                    _CAVSP.Dispose();
                    _CAVSP = null;
                }
            }
        }

        // New Bin
        public bool ICanCreateNewBin(int _IdFather)
        {
            bool bReturn = false;
            try
            {
                // A new child is allowed only under a directory (Tree) or at the root. When the
                // current type is Clip and the node is not the root, the result is false whatever
                // the permissions.
                if (m_CurrentBinType == BinType.Tree || m_IsRootNode)
                {
                    // CREATE_CLIPBIN is checked globally with -1. Below the root the parent must
                    // also have a positive id and CREATE_CLIPBINTHREE, so ICanCreateNewBin(-1) can
                    // be true only when m_IsRootNode is set.
                    if (UserManager.CUserManager.UserManager.CanI(UserManager.BIN.CREATE_CLIPBIN, -1) && 
                        (m_IsRootNode || (_IdFather > 0 && UserManager.CUserManager.UserManager.CanI(UserManager.BIN.CREATE_CLIPBINTHREE, _IdFather))))
                    {
                        bReturn = true;
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
            return bReturn;
        }
        /// <summary>
        /// Asks for a name and description in a modal dialog, then creates a clip bin or a
        /// directory under _IdFather; -1 is passed for the root. Nothing happens unless both matrix
        /// references are set.
        /// </summary>
        public void CreateNewBin(int _IdFather, BinType _Type)
        {
            frmInputData myFrmData = null;
            try
            {
                if (StaticMatrixFunction.FormMatrix != null && StaticMatrixFunction.matrix != null)
                {
                    switch (_Type)
                    {
                        case BinType.Clip:
                            // The dialog is prefilled with the localized default name and an empty
                            // description. Clip bins and directories differ only in their title,
                            // prompt and default name.
                            myFrmData = new frmInputData(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_BINNAME_TITLE"), JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_BINNAME"), JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DEFAULTBINNAME"), true, 24, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_DESCRIPTION"), "", false, 128);
                            break;
                        case BinType.Tree:
                            myFrmData = new frmInputData(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_BINTREENAME_TITLE"), JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_BINTREENAME"), JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DEFAULTBINTREENAME"), true, 24, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_DESCRIPTION"), "", false, 128);
                            break;
                    }
                    ScreenManager.ScreenManager.SetFormLocation(myFrmData, this.ParentControl);
                    // Application shortcuts are switched off while the modal dialog is open and
                    // switched back on once it closes, whatever the result.
                    StaticMatrixFunction.matrix.DeactivateShortcut();
                    if (myFrmData.ShowDialog(this) == DialogResult.OK)
                    {
                        // Clip
                        int NewID;
                        // Anything other than the OK code counts as failure and is reported
                        // through the error manager with a clip-bin or directory message key.
                        if (BinManager.BinManager.Instance.NewBin(_IdFather, myFrmData.OutputA, myFrmData.OutputB, out NewID, (byte)_Type, false) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            switch (_Type)
                            {
                                case BinType.Clip:
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTCREATEBIN");
                                    break;
                                case BinType.Tree:
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTCREATEBINTREE");
                                   break;
                            }
                        }
                    }
                    StaticMatrixFunction.matrix.ActivateShortcut();
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
            finally
            {
                // The dialog is disposed on every exit, and a failure while disposing is logged on
                // its own so it cannot mask the original one.
                try
                {
                    if (myFrmData != null)
                    {
                        myFrmData.Dispose();
                        myFrmData =null;
                    }
                }
                catch (Exception exp)
                {
                    CLog.Log.AddException(this, exp);
                }
            }
        }

        // Rename Bin
        public bool ICanRenameBin(int _IdBin)
        {
            // Bins at level 0 never qualify. Clip bins need MODIFY_CLIPBIN and directories need
            // CREATE_CLIPBINTHREE on the bin itself. RefreshMenu and ICanSetCurrentBinFilter reuse
            // this result as the right to manage bin rules.
            bool bReturn = false;
            Bin myBin = null;
            try
            {
                if (_IdBin > 0)
                {
					myBin = GetBin(_IdBin);
                    if (myBin != null && myBin.Level.Value > 0)
                    {
                        if (myBin.Type.Value == BinType.Clip && UserManager.CUserManager.UserManager.CanI(BIN.MODIFY_CLIPBIN, _IdBin))
                        {
                            bReturn = true;
                        }
                        else if (myBin.Type.Value == BinType.Tree && UserManager.CUserManager.UserManager.CanI(BIN.CREATE_CLIPBINTHREE, _IdBin))
                        {
                            bReturn = true;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
            return bReturn;
        }
        public void RenameBin(int _IdBin)
        {
            Bin myBin = null;
            frmInputData myFrmData = null;
            try
            {
                if (StaticMatrixFunction.FormMatrix != null && StaticMatrixFunction.matrix != null && _IdBin > 0)
                {
					myBin = GetBin(_IdBin);
                    // The bin is read from the database again so the dialog starts from the stored
                    // name and description; a failed read skips the whole rename.
                    if (myBin != null && myBin.LoadFromDB())
                    {
						switch (myBin.Type.Value)
						{
							case BinType.Clip:
								myFrmData = new frmInputData(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_BINNAMEMODIFY_TITLE"), JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_BINNAME"), myBin.Name.Value, true, 24, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_DESCRIPTION"), myBin.Description.Value,false, 128);
								break;
							case BinType.Tree:
                                myFrmData = new frmInputData(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_BINTREENAME_TITLE"), JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_BINTREENAME"), myBin.Name.Value, true, 24, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_DESCRIPTION"), myBin.Description.Value,false, 128);
									break;
						}
                        ScreenManager.ScreenManager.SetFormLocation(myFrmData, this.ParentControl);
                        StaticMatrixFunction.matrix.DeactivateShortcut();
                        if (myFrmData.ShowDialog(this) == DialogResult.OK)
                        {
                            // A non-OK return code is reported with a message matching the bin's
                            // type.
                            if (BinManager.BinManager.Instance.RenameBin(_IdBin, myFrmData.OutputA, myFrmData.OutputB, false) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                switch (myBin.Type.Value)
                                {
                                    case BinType.Clip:
                                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTRENAMEBIN");
                                        break;
                                    case BinType.Tree:
                                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTRENAMEBINTREE");
                                        break;
                                }
                            }
                            myFrmData.Dispose();
                        }
                        StaticMatrixFunction.matrix.ActivateShortcut();
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
            finally
            {
                try
                {
                    if (myFrmData != null)
                    {
                        myFrmData.Dispose();
                        myFrmData = null;
                    }
                }
                catch (Exception exp)
                {
                    CLog.Log.AddException(this, exp);
                }
            }
        }

        // Delete Bin
        public bool ICanDeleteBin(int _IdBin)
        {
            bool bReturn = false;
            Bin myBin = null;
            try
            {
                if (_IdBin > 0)
                {
					myBin = GetBin(_IdBin);
                    if (myBin != null && myBin.Level.Value > 0)
                    {
                        if (myBin.Type.Value == BinType.Clip && UserManager.CUserManager.UserManager.CanI(BIN.DELETE_CLIPBIN, _IdBin))
                        {
                            bReturn = true;
                        }
                        else if (myBin.Type.Value == BinType.Tree && UserManager.CUserManager.UserManager.CanI(BIN.DELETE_CLIPBINTHREE, _IdBin))
                        {
                            bReturn = true;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
            return bReturn;
        }
        /// <summary>
        /// Asks for confirmation, then deletes the bin through BinManager. The confirmation text
        /// depends on m_CurrentBinType, not on the loaded bin's type.
        /// </summary>
        public void Delete(int _IdBin)
        {
            Bin myBin = null;
			try
			{
				if (_IdBin > 0)
				{
					myBin = GetBin(_IdBin);
					if (myBin != null)
					{
						switch (this.m_CurrentBinType)
						{
							case BinType.Clip:
								// For clip bins, "%1" in the localized question is replaced by the
								// bin's name; directories get a fixed question without a name.
								if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETEBIN").Replace("%1", myBin.Name.Value), JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETEBIN_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								{
									BinManager.BinManager.Instance.DeleteBin(_IdBin);
								}
								break;
							case BinType.Tree:
                                if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETE_BIN_DIRECTORY"), JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETE_BIN_DIRECTORY_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								{
									BinManager.BinManager.Instance.DeleteBin(_IdBin);
								}
								break;
						}
					}
				}
			}
			catch (Exception exp)
			{
				CLog.Log.AddException(this, exp);
			}
        }


        // Set Default Bin
        public bool ICanSetDefault(int _IdBin)
        {
            // Only an existing clip bin can become the default; the check needs no permission.
            bool bReturn = false;
            Bin myBin = null;
            try
            {
                if (_IdBin > 0)
                {
					myBin = GetBin(_IdBin);
                    if (myBin != null && myBin.Type.Value == BinType.Clip)
                    {
                        bReturn = true;
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
            return bReturn;
        }
        public void SetDefaultBin(int _IdBin)
        {
            Bin myBin = null;
            try
            {
                if (_IdBin > 0)
                {
					myBin = GetBin(_IdBin);
                    if (myBin != null && myBin.Type.Value == BinType.Clip)
                    {
                        // A clone is stored so that the default bin stays separate from the cached
                        // instance that GetBin resets and reloads on the next different id.
                        UserManager.CUserManager.UserManager.DefaultBin = (Bin)myBin.Clone();
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
        }

        // Got to Default Bin
        public bool ICanGoToDefaultBin()
        {
            bool bReturn = false;
            try
            {
                if (UserManager.CUserManager.UserManager.DefaultBin != null)
                {
                    bReturn = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
            return bReturn;
        }

        /// <summary>
        /// If the menu belongs to an IpdGridTreeView, the default bin is selected in that tree. For
        /// any other parent, a new client database window is opened on it.
        /// </summary>
        public void GoToDefaultBin()
        {
            Bin myBin = null;
            LayOutForm myLayOut;
            try
            {
                myBin = UserManager.CUserManager.UserManager.DefaultBin;
                if (myBin != null)
                {
                    IpdGridTreeView tmpCtrl = (this.ParentControl as IpdGridTreeView);
                    if (tmpCtrl != null)
                    {
                        tmpCtrl.SelectBin(myBin);
                    }
                    else
                    {
                        myLayOut = new LayOutForm();
                        myLayOut.SizeH.Value = 420;
                        myLayOut.SizeW.Value = 440;
                        myLayOut.WindowState.Value = 0;
                        myLayOut.HasTittleBar.Value = true;
                        // Tags 304, 305 and 309 are built as in OpenBin. Here the id and type come
                        // from the stored default bin, not from the selection.
                        myLayOut.Tag.Add(new LayOutTag((int)myLayOut.ID, 304, "0"));
                        myLayOut.Tag.Add(new LayOutTag((int)myLayOut.ID, 305, "0" + "#" + myBin.ID.Value +"#"+((int)myBin.Type.Value)));
                        myLayOut.Tag.Add(new LayOutTag((int)myLayOut.ID, 309, "False"));
                        StaticMatrixFunction.matrix.DoOpenClientDB(myLayOut);
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
        }

        // New Playlist
        public bool ICanCreateNewPlaylist(int _IdBin)
        {
            bool bReturn = false;
            Bin myBin = null;
            try
            {
                if (_IdBin > 0)
                {
					myBin = GetBin(_IdBin);
					// Requires a clip bin above level 0, MODIFY_CLIPBIN on it and the global
					// playlist CREATE right, checked with -1.
					if (myBin.Level.Value > 0 && myBin.Type.Value == BinType.Clip &&
						UserManager.CUserManager.UserManager.CanI(UserManager.BIN.MODIFY_CLIPBIN, _IdBin) &&
						UserManager.CUserManager.UserManager.CanI(UserManager.PLAYLIST.CREATE, -1))
					{
						bReturn = true;
					}
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
            return bReturn;
        }
        public void CreateNewPlaylist(int _IdBin)
        {
            try
            {
                // Needs a positive bin id and both matrix references; the playlist manager then
                // creates the playlist inside the bin, with this menu passed as the caller.
                if (_IdBin > 0 && StaticMatrixFunction.FormMatrix != null && StaticMatrixFunction.matrix != null)
                {
                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.CreateNewPlaylist(_IdBin, this);
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
        }

        // View Properties
        public void ViewPropertiesBin(int _IdBin)
        {
            try
            {
                if (_IdBin > 0)
                {
					// The element kind is chosen from m_CurrentBinType without loading the bin. A
					// Clip type maps to CLIP_BIN, a Tree type maps to PLAYLIST_BIN, and any other
					// type does nothing.
					switch (this.m_CurrentBinType)
					{
						case BinType.Clip:
                            UserManager.CUserManager.UserManager.ShowProperties(this, Elements.CLIP_BIN, _IdBin);
							break;
						case BinType.Tree:
                            UserManager.CUserManager.UserManager.ShowProperties(this, Elements.PLAYLIST_BIN, _IdBin);
							break;
					}
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
        }

        public bool ICanSetCurrentBinFilter(int _IdBin)
        {
            bool bReturn = false;
            try
            {
                // All three conditions must hold: a filter is active, the plugin is not
                // SOURCE_CLIP, and the user may rename this bin.
                if (m_IsAnActiveFilter && CurrentPlugin != PluginGridType.SOURCE_CLIP && ICanRenameBin(_IdBin))
                {
                    bReturn = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
            return bReturn;
        }

		/// <summary>
		/// Returns the cached bin, going to the database only when the id changes. With bin 12
		/// cached, asking for 12 returns it without a read. Asking for 15 resets it, sets the id to
		/// 15 and calls LoadFromDB. If that read fails, the cache becomes null and null is
		/// returned, and the next call starts from a new Bin. For an id of zero or less nothing is
		/// loaded and the current cache, possibly null, is returned.
		/// </summary>
		private Bin GetBin(int _IdBin)
		{
			try
			{
				if (_IdBin > 0)
				{
					if (m_BinLoaded == null)
					{
						m_BinLoaded = new Bin();
					}
					if (m_BinLoaded.ID.Value != _IdBin)
					{
						// Reset clears the previous bin's values before the new id is set, so no
						// field from the old bin survives a partial load.
						m_BinLoaded.Reset(true);
						m_BinLoaded.ID.Value = _IdBin;
						if (!m_BinLoaded.LoadFromDB())
						{
							m_BinLoaded = null;
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(this, ex);
			}
			return m_BinLoaded;
		}
        #endregion //Operation Bin
        #endregion //Task

        #region Event
        /// <summary>
        /// Shared handler for every item created in InitToolStrip.
        /// </summary>
        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast needs the sender to be a ToolStripMenuItem whose Tag is a MenuItem;
                // anything else throws and is logged.
                MenuItem tag = (MenuItem)((ToolStripMenuItem)sender).Tag;
                // Listeners are told about every click before any built-in action runs. This
                // includes tags the switch does not handle, such as Send To, backup and all
                // bin-rules items, which reach only this call.
                PerformMenuClick(sender, new ContextMenuEventArgs<MenuItem>(tag));
                // Each case repeats its ICan check at click time, because the selection or the
                // rights may have changed since the menu was refreshed.
                switch (tag)
                {
                    case MenuItem.Open:
                        if (m_ListID != null && m_ListID.Count == 1)
                        {
                            this.OpenBin(m_ListID[0]);
                        }
                        break;
                    case MenuItem.ImportPlaylist:
                        if (m_ListID != null && m_ListID.Count == 1 && this.ICanImportPL(m_ListID[0]))
                        {
                            this.ImportNewPL(m_ListID[0]);
                        }
                        break;
                    case MenuItem.Publish:
                        if (m_ListID != null && m_ListID.Count == 1 && this.ICanPublish(m_ListID[0]))
                        {
                            this.Publish(m_ListID[0]);
                        }
                        break;
                    case MenuItem.NewDirectory:
                        // With no selection at the root, the new item is created with -1 as its
                        // parent.
                        if ((m_ListID == null || m_ListID.Count == 0) && IsRootNode && ICanCreateNewBin(-1))
                        {
                            this.CreateNewBin(-1, BinType.Tree);
                        }
                        else if (m_ListID != null && m_ListID.Count == 1 && ( (!IsRootNode && ICanCreateNewBin(m_ListID[0])) || IsRootNode))
                        {
                            // With one id, a root node skips the permission check, so the new item
                            // goes under the selected id whenever IsRootNode is set.
                            this.CreateNewBin(m_ListID[0], BinType.Tree);
                        }
                        break;
                    case MenuItem.NewBin:
                        if ((m_ListID == null || m_ListID.Count == 0) && IsRootNode && ICanCreateNewBin(-1))
                        {
                            this.CreateNewBin(-1, BinType.Clip);
                        }
                        else if (m_ListID != null && m_ListID.Count == 1 && ((!IsRootNode && ICanCreateNewBin(m_ListID[0])) || IsRootNode))
                        {
                            this.CreateNewBin(m_ListID[0], BinType.Clip);
                        }
                        break;
                    // Delete is gated here by ICanDeleteBin, the same check that drives the
                    // Enabled state in RefreshMenu.
                    case MenuItem.Delete:
                        if (m_ListID != null && m_ListID.Count == 1 && this.ICanDeleteBin(m_ListID[0]))
                        {
                            this.Delete(m_ListID[0]);
                        }
                        break;
                    case MenuItem.Rename:
                        if (m_ListID != null && m_ListID.Count == 1 && this.ICanRenameBin(m_ListID[0]))
                        {
                            this.RenameBin(m_ListID[0]);
                        }
                        break;
                    case MenuItem.SetDefaultBin:
                        if (m_ListID != null && m_ListID.Count == 1 && this.ICanSetDefault(m_ListID[0]))
                        {
                            this.SetDefaultBin(m_ListID[0]);
                        }
                        break;

                    case MenuItem.GoToDefaultBin:
                        // No selection is needed; GoToDefaultBin does nothing when no default bin
                        // is set.
                        this.GoToDefaultBin();
                        break;
                    //New playlist
                    case MenuItem.CreateNewPlaylist:
                        if (m_ListID != null && m_ListID.Count == 1 && this.ICanCreateNewPlaylist(m_ListID[0]))
                        {
                            this.CreateNewPlaylist(m_ListID[0]);
                        }
                        break;
                    case MenuItem.Properties:
                        // Properties needs only a single selection; ViewPropertiesBin does its own
                        // id check.
                        if (m_ListID != null && m_ListID.Count == 1)
                        {
                            this.ViewPropertiesBin(m_ListID[0]);
                        }
                        break;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
        }

        /// <summary>
        /// Runs on every opening, before the menu appears: it builds the helpers once and then
        /// refreshes all item states.
        /// </summary>
        protected override void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The three objects are created only while all of them are null, so they are built
                // together on the first opening and reused after that.
                if (m_IPClipManager == null && m_SentoMenu == null && m_BckNearline == null)
                {
                    m_IPClipManager = new ClipManager(this, "IpdContextMenu", "");
                    // Both helpers work on clip elements, share m_IPClipManager and fill the
                    // submenus of tsmiSendTo and tsmiBckNearline.
                    m_SentoMenu = new SendTo(tsmiSendTo, m_IPClipManager, GridElementType.CLIP);
                    m_SentoMenu.CurrentType = GridElementType.CLIP;
                    m_SentoMenu.ParentControl = ParentControl;
                    m_SentoMenu.DisplaySendToBin = false;
                    m_SentoMenu.DisplaySendToPL = true;
                    m_BckNearline = new BckNearline(tsmiBckNearline, m_IPClipManager, GridElementType.CLIP);
                    m_BckNearline.CurrentType = GridElementType.CLIP;
                    m_BckNearline.ParentControl = ParentControl;
                }
                // Runs after the helpers exist, because RefreshMenu writes ListID and display
                // flags into m_SentoMenu and m_BckNearline.
                this.RefreshMenu();
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Declared with new, so it runs only when called through a BinTreeView reference, not
        /// through a base-class or ContextMenuStrip reference.
        /// </summary>
        public new void Dispose()
        {
            try
            {
                // The base menu is disposed first, then the clip manager shared by the Send To and
                // backup helpers is released and its field cleared.
                base.Dispose();
                if (m_IPClipManager != null)
                {
                    m_IPClipManager.Dispose();
                    m_IPClipManager = null;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(this, exp);
            }
        }

        #endregion
    }
}
