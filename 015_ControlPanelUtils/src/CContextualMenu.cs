/*
 * Builds the Control Panel's right-click menu and runs it. The constructor creates a fixed set of
 * items once, and ChangeLanguage labels them. The Opening handler recomputes each item's
 * visibility and enabled state before every display, and rebuilds the Send To and Restore
 * sub-menus. Opening settles on one asset item ID, taken either from a single selected row of a
 * ClipList or DataGridView or from the player controller's current clip, and stores it in
 * m_IpClipIDForTheContextualMenu. Most click handlers then act on that stored ID, or on the Tag of
 * the clicked sub-item, by calling the player controller, UserManager, XFileManager, BinManager or
 * a clip manager. Handlers therefore depend on Opening having run first, and Destroy drops the
 * references they use.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Text;
using System.Data.SqlClient;


using IpdDataObject;
using static LorviDor.IpdImages;
using IpdContextMenu;
using UserManager;
using PlayerControler;
using BinManager;
using XFileManager;
using IPClipManager;
using MetadataManager;
using Log;
using JalreDor;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using CIpRemoteDb;

namespace ControlPanelUtils
{
    /// <summary>
    /// Classe représentant le menu contextuel du Control Panel
    /// </summary>
    public class CContextualMenu : ContextMenuStrip  
    {	        
        /// <summary>
        /// Evènement déclenché lors du click sur "Show/Hide Video Display"
        /// </summary>
        public event EventHandler ShowHideVideoDiplayClick
        {
            // Subscribers are attached directly to miShowHideVideoDisplay.Click, so they run on
            // the menu item's own click. When the constructor's flag is false the item is never
            // put in Items, so handlers can still be attached but this menu never raises them.
            add
            {
                miShowHideVideoDisplay.Click += value;
            }

            // Removal only works with the same delegate instance that was added, as with any
            // multicast Click event.
            remove
            {
                miShowHideVideoDisplay.Click -= value;
            }
        }

        #region Constructeurs


        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="_ParentForm">Fenêtre parente</param>
        /// <param name="_PlayerControler">Contrôleur du player</param>
        /// <param name="_ControlPanel">Contrôle Control Panel</param>
        public CContextualMenu(Form _ParentForm, CPlayerControler _PlayerControler, ControlPanel.ControlPanel _ControlPanel)
            : this(_ParentForm, _PlayerControler, _ControlPanel, true)
        {
        }

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="_ParentForm">Fenêtre parente</param>
        /// <param name="_PlayerControler">Contrôleur du player</param>
        /// <param name="_ControlPanel">Contrôle Control Panel</param>
        /// <param name="_ShowShowHideVideoDisplay">Montrer ShowHideVideoDisplay ?</param>
        public CContextualMenu(Form _ParentForm, CPlayerControler _PlayerControler, ControlPanel.ControlPanel _ControlPanel, bool _ShowShowHideVideoDisplay)
        {
            // Any exception while building the menu is logged and swallowed, so the object is
            // still created, possibly with items missing or unlabelled.
            try
            {
                // The three references are stored before anything else because the Opening handler
                // and every click handler read them later through these fields.
                m_PlayerControler = _PlayerControler;

                m_ParentForm = _ParentForm;

                m_ControlPanel = _ControlPanel;

                // 
                // m_cmsGlobal
                // 
                miParentRestore = new ToolStripMenuItem();
                toolStripSeparator0 = new ToolStripSeparator();
                miParentSendTo = new ToolStripMenuItem();
                toolStripSeparator1 = new ToolStripSeparator();
                miPublish = new ToolStripMenuItem();
                toolStripSeparator2 = new ToolStripSeparator();
                miViewkeyClip = new ToolStripMenuItem();
                miDeleteFillAndKeyLink = new ToolStripMenuItem();
                toolStripSeparator3 = new ToolStripSeparator();
                miRenameClip = new ToolStripMenuItem();
                miModifyTCIn = new ToolStripMenuItem();
                toolStripSeparator7 = new ToolStripSeparator();
                miProtect = new ToolStripMenuItem();
                miUnprotect = new ToolStripMenuItem();
                toolStripSeparator4 = new ToolStripSeparator();
                miEditClip = new ToolStripMenuItem();
                miDuplicate = new ToolStripMenuItem();
                miMove = new ToolStripMenuItem();
                toolStripSeparator5 = new ToolStripSeparator();
                miProperties = new ToolStripMenuItem();
                toolStripSeparator6 = new ToolStripSeparator();
                miShowHideVideoDisplay = new ToolStripMenuItem();

                // The order of this array is the display order. The separators split the menu into
                // groups, and Opening toggles each of these fields by name, so a new item added
                // here also needs its visibility handled in m_cmsGlobal_Opening.
                this.Items.AddRange(new ToolStripItem[]
                {
                    miParentRestore,
                    toolStripSeparator0,
                    miParentSendTo,
                    toolStripSeparator1,
                    miPublish,
                    toolStripSeparator2,
                    miViewkeyClip,
                    miDeleteFillAndKeyLink,
                    toolStripSeparator3,
                    miRenameClip,
                    miModifyTCIn,
                    toolStripSeparator7,
                    miProtect,
                    miUnprotect,
                    toolStripSeparator4,
                    miEditClip,
                    miDuplicate,
                    miMove,
                    toolStripSeparator5,
                    miProperties,
                    toolStripSeparator6
                });

                // The video-display item is appended last and only on request. The 3-argument
                // constructor always passes true, so it is present by default.
                if (_ShowShowHideVideoDisplay)
                {
                    this.Items.Add(miShowHideVideoDisplay);
                }

                this.Name = "cmsGlobal";
                this.Size = new System.Drawing.Size(191, 188);
                // Opening is the only hook wired on the strip itself. It runs before each display
                // and is where all dynamic content and permissions are applied.
                this.Opening += new CancelEventHandler(m_cmsGlobal_Opening);
                //
                // miParentRestore
                //
                miParentRestore.Name = "miParentRestore";
                // Regular items share a 190x22 size and separators a 187x6 size. These fixed sizes
                // are set field by field rather than left to auto-layout.
                miParentRestore.Size = new System.Drawing.Size(190, 22);
                // The English Text values set here are placeholders; ChangeLanguage at the end of
                // the constructor overwrites them with localized strings.
                miParentRestore.Text = "Restore";
                //
                // toolStripSeparator0
                //
                toolStripSeparator0.Name = "toolStripSeparator0";
                toolStripSeparator0.Size = new System.Drawing.Size(187, 6);
                //
                // miParentSendTo
                //
                miParentSendTo.Name = "miParentSendTo";
                miParentSendTo.Size = new System.Drawing.Size(190, 22);
                // Send To, like Restore, gets no Click handler: both act only as parents whose
                // drop-down lists are cleared and refilled in the Opening handler.
                miParentSendTo.Text = "Send To";
                //
                // toolStripSeparator1
                //
                toolStripSeparator1.Name = "toolStripSeparator1";
                toolStripSeparator1.Size = new System.Drawing.Size(187, 6);
                //
                // miPublish
                //
                miPublish.Name = "miPublish";
                miPublish.Size = new System.Drawing.Size(190, 22);
                miPublish.Text = "Publish";
                // Publish, and every handler wired below, acts on m_IpClipIDForTheContextualMenu
                // or on the player controller, both of which Opening prepares.
                miPublish.Click += new EventHandler(miPublish_Click);
                //
                // toolStripSeparator2
                // 
                toolStripSeparator2.Name = "toolStripSeparator2";
                toolStripSeparator2.Size = new System.Drawing.Size(187, 6);
                //
                // miViewkeyClip
                //
                miViewkeyClip.Name = "miViewkeyClip";
                miViewkeyClip.Size = new System.Drawing.Size(190, 22);
                miViewkeyClip.Text = "View Key Clip";
                // View Key Clip is enabled in Opening only for fill-with-key assets that have a
                // linked key ID, and only in the player-clip path.
                miViewkeyClip.Click += new EventHandler(miViewkeyClip_Click);
                //
                // miDeleteFillAndKeyLink
                //
                miDeleteFillAndKeyLink.Name = "miDeleteFillAndKeyLink";
                miDeleteFillAndKeyLink.Size = new System.Drawing.Size(190, 22);
                miDeleteFillAndKeyLink.Text = "Delete Fill and Key Link";
                miDeleteFillAndKeyLink.Click += new EventHandler(miDeleteFillAndKeyLink_Click);
                // 
                // toolStripSeparator3
                // 
                toolStripSeparator3.Name = "toolStripSeparator3";
                toolStripSeparator3.Size = new System.Drawing.Size(187, 6);
                // 
                // miRenameClip
                // 
                miRenameClip.Name = "miRenameClip";
                miRenameClip.Size = new System.Drawing.Size(190, 22);
                miRenameClip.Text = "Rename";
                miRenameClip.Click += new EventHandler(miRenameClip_Click);
                //
                // miModifyTCIn
                //
                miModifyTCIn.Name = "miModifyTCIn";
                miModifyTCIn.Size = new System.Drawing.Size(190, 22);
                miModifyTCIn.Text = "Modify T/C IN or Date";
                // The label covers both T/C IN and date; the handler hands the whole edit to the
                // clip manager's form.
                miModifyTCIn.Click += new EventHandler(miModifyTCIn_Click);
                //
                // toolStripSeparator7
                //
                toolStripSeparator7.Name = "toolStripSeparator7";
                toolStripSeparator7.Size = new System.Drawing.Size(187, 6);
                // 
                // miProtect
                // 
                miProtect.Name = "miProtect";
                miProtect.Size = new System.Drawing.Size(190, 22);
                miProtect.Text = "Protect";
                miProtect.Click += new EventHandler(miProtect_Click);
                // 
                // miUnprotect
                // 
                miUnprotect.Name = "miUnprotect";
                miUnprotect.Size = new System.Drawing.Size(190, 22);
                miUnprotect.Text = "Unprotect";
                miUnprotect.Click += new EventHandler(miUnprotect_Click);
                //
                // toolStripSeparator4
                // 
                toolStripSeparator4.Name = "toolStripSeparator4";
                toolStripSeparator4.Size = new System.Drawing.Size(187, 6);
                // 
                // miEditClip
                // 
                miEditClip.Name = "miEditClip";
                miEditClip.Size = new System.Drawing.Size(190, 22);
                miEditClip.Text = "Edit";
                miEditClip.Click += new EventHandler(miEditClip_Click);
                // 
                // miDuplicate
                // 
                miDuplicate.Name = "miDuplicate";
                miDuplicate.Size = new System.Drawing.Size(190, 22);
                miDuplicate.Text = "Duplicate";
                miDuplicate.Click += new EventHandler(miDuplicate_Click);
                // 
                // miMove
                // 
                miMove.Name = "miMove";
                miMove.Size = new System.Drawing.Size(190, 22);
                miMove.Text = "Move";
                miMove.Click += new EventHandler(miMove_Click);
                // 
                // toolStripSeparator5
                // 
                toolStripSeparator5.Name = "toolStripSeparator5";
                toolStripSeparator5.Size = new System.Drawing.Size(187, 6);
                //
                // miProperties
                //
                miProperties.Name = "miProperties";
                miProperties.Size = new System.Drawing.Size(190, 22);
                miProperties.Text = "Properties";
                miProperties.Click += new EventHandler(miProperties_Click);
                //
                // toolStripSeparator6
                // 
                toolStripSeparator6.Name = "toolStripSeparator6";
                toolStripSeparator6.Size = new System.Drawing.Size(187, 6);
                // 
                // miShowHideVideoDisplay
                // 
                miShowHideVideoDisplay.Name = "miShowHideVideoDisplay";
                miShowHideVideoDisplay.Size = new System.Drawing.Size(190, 22);
                miShowHideVideoDisplay.Text = "Show/Hide Video Display";

                // Called last because it dereferences every item field. It also labels
                // miShowHideVideoDisplay even when that item was not added to the strip.
                ChangeLanguage();
            }
            catch (Exception e)
            {
                // A failure here leaves the menu partially built but usable; the Opening handler's
                // own try/catch guards later use.
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Permet de changer les labels du CContextualMenu de la langue courante
        /// </summary>
        public void ChangeLanguage()
        {
            // One try block covers all labels, so if one resource lookup throws, the labels after
            // it keep their previous text while the earlier ones are already updated.
            try
            {
                // Each label comes from RsxMgr.GetString with a constant key. Calling this method
                // again after a language switch relabels the existing items in place.
                miParentRestore.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.RESTORE);
                miParentSendTo.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.SENDTO);
                miPublish.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.PUBLISH);
                miViewkeyClip.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.VIEWKEY);
                // Delete Fill and Key Link and, below, Edit take their keys from
                // ClientDatabase.Menu, whereas the other labels use the
                // ControlPanel.CContextualMenu key group.
                miDeleteFillAndKeyLink.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ClientDatabase.Menu.DELETE_FILLKEY);
                miRenameClip.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.RENAME);
                miModifyTCIn.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.MODIFY);
                miProtect.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.PROTECT);
                miUnprotect.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.UNPROTECT);
                miDuplicate.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.DUPLICATE);
                miEditClip.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ClientDatabase.Menu.EDIT);
                miMove.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.MOVE);
                miProperties.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.PROPERTIES);
                // The video-display label is set even when the item is not shown, so it is ready
                // if it is ever added.
                miShowHideVideoDisplay.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.VIDEODISPLAY);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Gestionnaire d'évènement : ouverture du menu contextuel
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">argument de l'événement</param>
        private void m_cmsGlobal_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When true, the menu is cancelled at the end (e.Cancel). It becomes true when a list
            // source has anything other than exactly one selected row, or when the sender is not a
            // ContextMenuStrip.
            bool isColumnSelectorOnAndSelectedRow = false; // L'événement Opening ne fait plus rien s'il y a sélection de la colonne des sélecteurs et qu'il y a plus d'une ligne dans la sélection
            // Set only for a player clip that is a playlist item. It forces the Restore sub-menu
            // to be rebuilt even though no list row was selected.
            bool IsParentRestore = false;
            // -1 means no asset item was resolved from a list selection. It can later be replaced
            // by the player's current asset item ID.
            int AssetItemID = -1;

            try
            {
                // When this menu raises Opening the sender is always the strip itself; any other
                // sender cancels the menu.
                if (sender != null && sender is ContextMenuStrip)
                {
                    // SourceControl is the control the menu was opened on. When it is null or
                    // neither type tested below, AssetItemID stays -1 and the player-clip path
                    // runs.
                    if (((ContextMenuStrip)sender).SourceControl != null)
                    {
                        // The 'as' test only checks the type; the cast is repeated on each use
                        // below.
                        if (((ContextMenuStrip)sender).SourceControl as ClipList != null) // Appel depuis la ClipList
                        {
                            // Only a single selection gives one ID. For example, with 0 or 3 rows
                            // selected the flag becomes true and the menu does not open at all.
                            if (((ClipList)((ContextMenuStrip)sender).SourceControl).clipListView.SelectedItems.Count == 1)
                            {
                                // The list item's Tag must hold the asset item ID as a boxed int
                                // for this unboxing cast to succeed.
                                AssetItemID = (int)((ClipList)((ContextMenuStrip)sender).SourceControl).clipListView.SelectedItems[0].Tag;
                            }
                            else
                            {
                                isColumnSelectorOnAndSelectedRow = true;
                            }
                        }
                        else if (((ContextMenuStrip)sender).SourceControl as System.Windows.Forms.DataGridView != null) // Appel depuis la liste de lecture ou corbeille 
                        {
                            // A DataGridView source uses the same rule: exactly one selected row,
                            // otherwise the menu is cancelled.
                            if (((System.Windows.Forms.DataGridView)((ContextMenuStrip)sender).SourceControl).SelectedRows.Count == 1)
                            {
                                // The row Tag must hold the asset item ID as a boxed int.
                                AssetItemID = (int)((System.Windows.Forms.DataGridView)((ContextMenuStrip)sender).SourceControl).SelectedRows[0].Tag;
                            }
                            else
                            {
                                isColumnSelectorOnAndSelectedRow = true;
                            }
                        }
                    }

                    // From here on at least one source was acceptable: either a single selected
                    // row, or no list at all.
                    if (!isColumnSelectorOnAndSelectedRow)
                    {
                        // With no row selected, the menu describes the clip loaded in the player
                        // controller instead.
                        if (AssetItemID == -1)
                        {
                            // Edit is hidden for the player clip, and the video-display toggle and
                            // its separator are shown.
                            miEditClip.Visible = false;

                            toolStripSeparator6.Visible = true;
                            miShowHideVideoDisplay.Visible = true;
                            miParentRestore.Visible = false;

                            // The player clip counts as a real asset item when its LsmID is
                            // non-zero or when it is a playlist item. Otherwise the reduced menu
                            // of the else branch is built.
                            if ((m_PlayerControler.CurrentClipID.LsmID.Value != 0) || (m_PlayerControler.CurrentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.PLAYLISTITEM))
                            {
                                // Adopting the current asset item's ID makes AssetItemID differ
                                // from -1, so the full block after this branch also runs for this
                                // clip.
                                AssetItemID = m_PlayerControler.CurrentAssetItem.ID.Value;

                                miRenameClip.Visible = true;
                                miViewkeyClip.Visible = true;

                                // View Key Clip is usable only when the asset is FILL_WITH_KEY and
                                // the item has a non-empty FillAndKeyLouthID; otherwise it stays
                                // visible but greyed out.
                                if (m_PlayerControler.CurrentAsset.FillAndKeyType == RenlaNix.CIPRemoteConstants.FillAndKeyType.FILL_WITH_KEY && m_PlayerControler.CurrentAssetItem.FillAndKeyLouthID != "")
                                {
                                    miViewkeyClip.Enabled = true;
                                }
                                else
                                {
                                    miViewkeyClip.Enabled = false;
                                }

                                // Delete Fill and Key Link
                                miDeleteFillAndKeyLink.Visible = true;

                                // Deleting the fill/key link uses the same two-part test as View
                                // Key Clip, so both items are enabled or disabled together.
                                if (m_PlayerControler.CurrentAsset.FillAndKeyType == RenlaNix.CIPRemoteConstants.FillAndKeyType.FILL_WITH_KEY && m_PlayerControler.CurrentAssetItem.FillAndKeyLouthID != "")
                                {
                                    miDeleteFillAndKeyLink.Enabled = true;
                                }
                                else
                                {
                                    miDeleteFillAndKeyLink.Enabled = false;
                                }

                                toolStripSeparator3.Visible = true;

                                // A playlist item sets IsParentRestore, which later lets the
                                // Restore sub-menu be filled through the '|| IsParentRestore' part
                                // of its condition.
                                if (m_PlayerControler.CurrentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.PLAYLISTITEM)
                                {
                                    IsParentRestore = true;
                                }

                                // Restore is shown only when the player's MachineID equals
                                // uint.MaxValue. The full block below repeats the same test.
                                if (m_PlayerControler.MachineID == uint.MaxValue)
                                {
                                    miParentRestore.Visible = true;
                                }
                                else
                                {
                                    miParentRestore.Visible = false;
                                }

                                // The separator under Restore follows IsParentRestore, but the
                                // full block that runs next for this clip sets it visible anyway.
                                toolStripSeparator0.Visible = IsParentRestore;
                            }
                            else
                            {
                                // Reduced menu for a player clip that is neither an LSM clip nor a
                                // playlist item: almost every item is hidden, and Send To plus the
                                // video toggle remain.
                                miRenameClip.Visible = false;
                                miViewkeyClip.Visible = false;
                                miEditClip.Visible = false;
                                miModifyTCIn.Visible = false;
                                miProtect.Visible = false;
                                miUnprotect.Visible = false;
                                miDuplicate.Visible = false;
                                miMove.Visible = false;
                                miDeleteFillAndKeyLink.Visible = false;

                                toolStripSeparator1.Visible = false;

                                miPublish.Visible = false;

                                toolStripSeparator2.Visible = false;
                                miModifyTCIn.Visible = false;
                                toolStripSeparator7.Visible = false;
                                miProtect.Visible = false;
                                miUnprotect.Visible = false;
                                toolStripSeparator4.Visible = false;
                                miDuplicate.Visible = false;
                                miMove.Visible = false;
                                toolStripSeparator5.Visible = false;
                                miProperties.Visible = false;
                                toolStripSeparator6.Visible = false;

                                // The shared ID is still set from the player's current asset item
                                // so that Send To targets act on it, even though AssetItemID stays
                                // -1 and the full block is skipped.
                                m_IpClipIDForTheContextualMenu = m_PlayerControler.CurrentAssetItem.ID.Value;

                                // Clearing first stops sub-items from piling up across openings.
                                // In each opening only one of the two Send To builders runs,
                                // because this path leaves AssetItemID at -1.
                                miParentSendTo.DropDownItems.Clear();

                                // The backup units are fetched fresh on every opening, so newly
                                // added or removed targets appear without recreating the menu.
                                XFileManager.CBackupUnit[] arrayUnits = CXFileManager.XFileManager.GetBackupUnits(true);

                                // With no specific item the ARCHIVE permission is checked against
                                // -1; the full block checks it against the chosen item's ID
                                // instead.
                                bool CanSendToNearLine = CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.ARCHIVE, -1);

                                ToolStripMenuItem menuItem;
                                bool bAtLeastOne = false;
                                // Six passes over the same array group the units by type in a
                                // fixed order: XT, NEARLINE, ARCHIVE, ARCHIVE_SD, ARCHIVE_HD,
                                // BACKUP_CART. For example, units [NEARLINE A, XT B, NEARLINE C]
                                // give B, separator, A, C, separator.
                                for (int i = 0; i < arrayUnits.Length; i++)
                                {
                                    if (arrayUnits[i].Type == RenlaNix.CIPRemoteConstants.XFileBackupType.XT)
                                    {
                                        // Each unit item shows the unit name, keeps its ID in Tag
                                        // for Target_Click, and is enabled by the single ARCHIVE
                                        // permission computed above.
                                        menuItem = new ToolStripMenuItem(arrayUnits[i].Name);
                                        menuItem.Enabled = CanSendToNearLine;
                                        menuItem.Tag = arrayUnits[i].ID;
                                        menuItem.Click += new EventHandler(Target_Click);
                                        menuItem.Image = ipdImage.ImageList32x32.Images[54];
                                        miParentSendTo.DropDownItems.Add(menuItem);
                                        bAtLeastOne = true;
                                    }
                                }
                                // A separator follows a group only when that group added at least
                                // one item, so empty types leave no stray separators.
                                if (bAtLeastOne)
                                {
                                    miParentSendTo.DropDownItems.Add(new ToolStripSeparator());
                                }

                                // The flag is reset before each pass so that each group's
                                // separator depends only on that group.
                                bAtLeastOne = false;
                                for (int i = 0; i < arrayUnits.Length; i++)
                                {
                                    if (arrayUnits[i].Type == RenlaNix.CIPRemoteConstants.XFileBackupType.NEARLINE)
                                    {
                                        menuItem = new ToolStripMenuItem(arrayUnits[i].Name);
                                        menuItem.Enabled = CanSendToNearLine;
                                        menuItem.Tag = arrayUnits[i].ID;
                                        menuItem.Click += new EventHandler(Target_Click);
                                        menuItem.Image = ipdImage.ImageList32x32.Images[51];
                                        miParentSendTo.DropDownItems.Add(menuItem);
                                        bAtLeastOne = true;
                                    }
                                }
                                if (bAtLeastOne)
                                {
                                    miParentSendTo.DropDownItems.Add(new ToolStripSeparator());
                                }

                                bAtLeastOne = false;
                                for (int i = 0; i < arrayUnits.Length; i++)
                                {
                                    if (arrayUnits[i].Type == RenlaNix.CIPRemoteConstants.XFileBackupType.ARCHIVE)
                                    {
                                        menuItem = new ToolStripMenuItem(arrayUnits[i].Name);
                                        menuItem.Enabled = CanSendToNearLine;
                                        menuItem.Tag = arrayUnits[i].ID;
                                        menuItem.Click += new EventHandler(Target_Click);
                                        menuItem.Image = ipdImage.ImageList32x32.Images[60];
                                        miParentSendTo.DropDownItems.Add(menuItem);
                                        bAtLeastOne = true;
                                    }
                                }
                                if (bAtLeastOne)
                                {
                                    miParentSendTo.DropDownItems.Add(new ToolStripSeparator());
                                }

                                bAtLeastOne = false;
                                for (int i = 0; i < arrayUnits.Length; i++)
                                {
                                    if (arrayUnits[i].Type == RenlaNix.CIPRemoteConstants.XFileBackupType.ARCHIVE_SD)
                                    {
                                        menuItem = new ToolStripMenuItem(arrayUnits[i].Name);
                                        menuItem.Enabled = CanSendToNearLine;
                                        menuItem.Tag = arrayUnits[i].ID;
                                        menuItem.Click += new EventHandler(Target_Click);
                                        menuItem.Image = ipdImage.ImageList32x32.Images[137];
                                        miParentSendTo.DropDownItems.Add(menuItem);
                                        bAtLeastOne = true;
                                    }
                                }
                                if (bAtLeastOne)
                                {
                                    miParentSendTo.DropDownItems.Add(new ToolStripSeparator());
                                }

                                bAtLeastOne = false;
                                for (int i = 0; i < arrayUnits.Length; i++)
                                {
                                    if (arrayUnits[i].Type == RenlaNix.CIPRemoteConstants.XFileBackupType.ARCHIVE_HD)
                                    {
                                        menuItem = new ToolStripMenuItem(arrayUnits[i].Name);
                                        menuItem.Enabled = CanSendToNearLine;
                                        menuItem.Tag = arrayUnits[i].ID;
                                        menuItem.Click += new EventHandler(Target_Click);
                                        menuItem.Image = ipdImage.ImageList32x32.Images[128];
                                        miParentSendTo.DropDownItems.Add(menuItem);
                                        bAtLeastOne = true;
                                    }
                                }
                                if (bAtLeastOne)
                                {
                                    miParentSendTo.DropDownItems.Add(new ToolStripSeparator());
                                }

                                bAtLeastOne = false;
                                for (int i = 0; i < arrayUnits.Length; i++)
                                {
                                    // BACKUP_CART entries are the only unit group added without an
                                    // image.
                                    if (arrayUnits[i].Type == RenlaNix.CIPRemoteConstants.XFileBackupType.BACKUP_CART)
                                    {
                                        menuItem = new ToolStripMenuItem(arrayUnits[i].Name);
                                        menuItem.Enabled = CanSendToNearLine;
                                        menuItem.Tag = arrayUnits[i].ID;
                                        menuItem.Click += new EventHandler(Target_Click);
                                        miParentSendTo.DropDownItems.Add(menuItem);
                                        bAtLeastOne = true;
                                    }
                                }
                                if (bAtLeastOne)
                                {
                                    miParentSendTo.DropDownItems.Add(new ToolStripSeparator());
                                }

                                // Adding a target depends on the TARGET.CREATE permission, checked
                                // without an item ID.
                                menuItem = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ClientDatabase.Menu.ADDARCHIVE));
                                menuItem.Enabled = CUserManager.UserManager.CanI(UserManager.TARGET.CREATE, -1);
                                menuItem.Click += new EventHandler(CreateArchiveTarget_Click);
                                menuItem.Image = ipdImage.ImageList32x32.Images[72];
                                miParentSendTo.DropDownItems.Add(menuItem);

                                // The remove-target entry is always enabled; any permission check
                                // is left to RemoveArchiveTarget.
                                menuItem = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ClientDatabase.Menu.REMOVEARCHIVE));
                                menuItem.Enabled = true;
                                menuItem.Click += new EventHandler(RemoveArchiveTarget_Click);
                                menuItem.Image = ipdImage.ImageList16x16.Images[21];
                                miParentSendTo.DropDownItems.Add(menuItem);

                                miParentSendTo.DropDownItems.Add(new ToolStripSeparator());

                                // Sending to the default near-line is enabled only when
                                // XFileManager reports that a default exists and can be used.
                                menuItem = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ClientDatabase.Menu.SENDDEFAULTNEARLINE));
                                menuItem.Enabled = CXFileManager.XFileManager.CanSendToDefaultNearLine();
                                menuItem.Click += new EventHandler(SendToDefaultNearLine_Click);
                                menuItem.Image = ipdImage.ImageList32x32.Images[71];
                                miParentSendTo.DropDownItems.Add(menuItem);

                                // Reconstruction de l'arbre des repertoires
                                Directory rootDir = SdtiNetworkClient.Instance.DirectoryTree.Root;

                                // Recursion starts only when the root exists and has children, so
                                // an empty tree adds nothing.
                                if (rootDir != null && rootDir.ChildrenSorted.Count > 0)
                                {
                                    AddRecursiv(miParentSendTo, rootDir);
                                }
                            }
                        }
                        else
                        {
                            // A single list row was selected: Edit is shown, and the
                            // player-specific items (rename, key clip, fill/key link, video
                            // toggle) are hidden.
                            miEditClip.Visible = true;
                            miRenameClip.Visible = false;
                            toolStripSeparator3.Visible = false;
                            miViewkeyClip.Visible = false;
                            miDeleteFillAndKeyLink.Visible = false;
                            toolStripSeparator6.Visible = false;
                            miShowHideVideoDisplay.Visible = false;
                        }
                    }
                }
                else
                {
                    isColumnSelectorOnAndSelectedRow = true;
                }

                // Full menu for one resolved item, reached either from a single selected row or
                // from a player clip whose ID was adopted above.
                if (!isColumnSelectorOnAndSelectedRow && AssetItemID != -1)
                {
                    // The same MachineID test as in the player-clip path, so a row selection
                    // follows the same Restore visibility rule.
                    if (m_PlayerControler.MachineID == uint.MaxValue)
                    {
                        miParentRestore.Visible = true;
                    }
                    else
                    {
                        miParentRestore.Visible = false;
                    }
                    // Every group used for a single item is made visible again, undoing whatever
                    // the reduced menu hid in a previous opening.
                    toolStripSeparator0.Visible = true;
                    miParentSendTo.Visible = true;

                    toolStripSeparator1.Visible = true;

                    miPublish.Visible = true;

                    toolStripSeparator2.Visible = true;
                    miModifyTCIn.Visible = true;
                    toolStripSeparator7.Visible = true;
                    miProtect.Visible = true;
                    miUnprotect.Visible = true;
                    toolStripSeparator4.Visible = true;
                    miDuplicate.Visible = true;
                    miMove.Visible = true;

                    toolStripSeparator5.Visible = true;

                    miProperties.Visible = true;
                    toolStripSeparator6.Visible = true;

                    // Stored for the click handlers, which run after the menu closes and have no
                    // other way to know which item was targeted.
                    m_IpClipIDForTheContextualMenu = AssetItemID;

                    // MODIFY permission on this item drives rename, T/C IN, protect, unprotect and
                    // edit together; copy, move and publish each have their own permission.
                    bool isAnAssetItem = CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.MODIFY, AssetItemID);
                    miDuplicate.Enabled = CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.COPY, AssetItemID);
                    miMove.Enabled = CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.MOVE, AssetItemID);
                    miPublish.Enabled = CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.PUBLISH, AssetItemID);

                    miRenameClip.Enabled = isAnAssetItem;
                    miModifyTCIn.Enabled = isAnAssetItem;
                    miProtect.Enabled = isAnAssetItem;
                    miUnprotect.Enabled = isAnAssetItem;
                    miEditClip.Enabled = isAnAssetItem;

                    // Unlike the player-only path, the ARCHIVE permission here is evaluated for
                    // the specific item.
                    bool CanSendToNearLine = CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.ARCHIVE, AssetItemID);

                    // Protect and Unprotect are made mutually exclusive only when the user may
                    // modify the item and the player has a current asset item.
                    if (isAnAssetItem && m_PlayerControler.CurrentAssetItem != null)
                    {
                        // Bit 0 of ProtectedStatus marks protection. For example, a status of 3
                        // gives 3 & 1 = 1, so Protect is disabled and Unprotect enabled; a status
                        // of 2 gives 0, which does the opposite. The status is read from the
                        // player's item, even when the ID came from a list row.
                        if (((short)m_PlayerControler.CurrentAssetItem.ProtectedStatus & 1) == 1)
                        {
                            miProtect.Enabled = false;
                            miUnprotect.Enabled = true;
                        }
                        else
                        {
                            miProtect.Enabled = true;
                            miUnprotect.Enabled = false;
                        }
                    }

                    // Parameter of contextual menu
                    IpdDataObject.Clip curClip = new IpdDataObject.Clip();
                    curClip.IPClipID.Value = AssetItemID;
                    curClip.LoadFromDBEx(false);

                    // Rebuilt from scratch on each opening, so bin, playlist and target entries
                    // always reflect the current defaults and permissions.
                    miParentSendTo.DropDownItems.Clear();

                    // When the user has no default bin, a disabled explanatory entry is shown
                    // instead of the send item.
                    Bin DefaultBin = CUserManager.UserManager.DefaultBin;

                    if (DefaultBin != null)
                    {
                        // The label appends the bin name in parentheses. For example, a bin named
                        // News gives '<localized text> (News)'.
                        ToolStripMenuItem SendToDefaultBin = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.SENDTODEFAULTBIN) + " (" + DefaultBin.Name + ")");
                        SendToDefaultBin.Enabled = CUserManager.UserManager.CanI(UserManager.BIN.INSERT_INTO, (int)DefaultBin.ID);
                        // TRAIN
                        if (curClip.IsTrain.Value == true)
                        {
                            // A train clip cannot be sent to the default bin, even when the
                            // INSERT_INTO permission allows it.
                            SendToDefaultBin.Enabled = false;
                        }
                        SendToDefaultBin.Click += new EventHandler(SendToBin_Click);
                        // Tag carries the bin ID for SendToBin_Click, which only acts when that
                        // Tag is an int.
                        SendToDefaultBin.Tag = DefaultBin.ID.Value;
                        SendToDefaultBin.Image = ipdImage.ImageList32x32.Images[71];
                        miParentSendTo.DropDownItems.Add(SendToDefaultBin);
                    }
                    else
                    {
                        // The disabled placeholder joins two localized strings without a
                        // separator.
                        ToolStripMenuItem mi = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.SENDTODEFAULTBIN)
                            + JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ClientDatabase.Menu.NOBINSELECTED));
                        mi.Enabled = false;
                        mi.Image = ipdImage.ImageList32x32.Images[71];
                        miParentSendTo.DropDownItems.Add(mi);
                    }

                    // The default playlist follows the same pattern as the bin: an active item
                    // with the name in parentheses, or a disabled placeholder.
                    PlaylistItem DefaultPlayList = CUserManager.UserManager.DefaultPlayList;

                    if (DefaultPlayList != null)
                    {
                        ToolStripMenuItem SendToDefaultPlaylist = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.SENDTODEFAULTPLAYLIST) + " (" + DefaultPlayList.Name + ")");
                        SendToDefaultPlaylist.Enabled = CUserManager.UserManager.CanI(UserManager.PLAYLIST.INSERT_INTO, (int)DefaultPlayList.ID);
                        // The playlist ID in Tag becomes the first argument of
                        // AppendClipToPlaylist in SendToPlaylist_Click.
                        SendToDefaultPlaylist.Tag = DefaultPlayList.ID.Value;
                        SendToDefaultPlaylist.Click += new EventHandler(SendToPlaylist_Click);
                        SendToDefaultPlaylist.Image = ipdImage.ImageList32x32.Images[63];
                        miParentSendTo.DropDownItems.Add(SendToDefaultPlaylist);
                    }
                    else
                    {
                        ToolStripMenuItem mi = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.SENDTODEFAULTPLAYLISTKO));
                        mi.Enabled = false;
                        mi.Image = ipdImage.ImageList32x32.Images[63];
                        miParentSendTo.DropDownItems.Add(mi);
                    }

                    // Separates the bin and playlist shortcuts from the backup-unit groups.
                    miParentSendTo.DropDownItems.Add(new ToolStripSeparator());

                    XFileManager.CBackupUnit[] arrayUnits = CXFileManager.XFileManager.GetBackupUnits(true);

                    ToolStripMenuItem menuItem;
                    bool bAtLeastOne = false;
                    // Same six-pass grouping by unit type as in the player-only path, this time
                    // enabled by the item-specific ARCHIVE permission.
                    for (int i = 0; i < arrayUnits.Length; i++)
                    {
                        if (arrayUnits[i].Type == RenlaNix.CIPRemoteConstants.XFileBackupType.XT)
                        {
                            menuItem = new ToolStripMenuItem(arrayUnits[i].Name);
                            menuItem.Enabled = CanSendToNearLine;
                            menuItem.Tag = arrayUnits[i].ID;
                            menuItem.Click += new EventHandler(Target_Click);
                            menuItem.Image = ipdImage.ImageList32x32.Images[54];
                            miParentSendTo.DropDownItems.Add(menuItem);
                            bAtLeastOne = true;
                        }
                    }
                    if (bAtLeastOne)
                    {
                        miParentSendTo.DropDownItems.Add(new ToolStripSeparator());
                    }

                    bAtLeastOne = false;
                    for (int i = 0; i < arrayUnits.Length; i++)
                    {
                        if (arrayUnits[i].Type == RenlaNix.CIPRemoteConstants.XFileBackupType.NEARLINE)
                        {
                            menuItem = new ToolStripMenuItem(arrayUnits[i].Name);
                            menuItem.Enabled = CanSendToNearLine;
                            menuItem.Tag = arrayUnits[i].ID;
                            menuItem.Click += new EventHandler(Target_Click);
                            menuItem.Image = ipdImage.ImageList32x32.Images[51];
                            miParentSendTo.DropDownItems.Add(menuItem);
                            bAtLeastOne = true;
                        }
                    }
                    if (bAtLeastOne)
                    {
                        miParentSendTo.DropDownItems.Add(new ToolStripSeparator());
                    }

                    bAtLeastOne = false;
                    for (int i = 0; i < arrayUnits.Length; i++)
                    {
                        if (arrayUnits[i].Type == RenlaNix.CIPRemoteConstants.XFileBackupType.ARCHIVE)
                        {
                            menuItem = new ToolStripMenuItem(arrayUnits[i].Name);
                            menuItem.Enabled = CanSendToNearLine;
                            menuItem.Tag = arrayUnits[i].ID;
                            menuItem.Click += new EventHandler(Target_Click);
                            menuItem.Image = ipdImage.ImageList32x32.Images[60];
                            miParentSendTo.DropDownItems.Add(menuItem);
                            bAtLeastOne = true;
                        }
                    }
                    if (bAtLeastOne)
                    {
                        miParentSendTo.DropDownItems.Add(new ToolStripSeparator());
                    }

                    bAtLeastOne = false;
                    for (int i = 0; i < arrayUnits.Length; i++)
                    {
                        if (arrayUnits[i].Type == RenlaNix.CIPRemoteConstants.XFileBackupType.ARCHIVE_SD)
                        {
                            menuItem = new ToolStripMenuItem(arrayUnits[i].Name);
                            menuItem.Enabled = CanSendToNearLine;
                            menuItem.Tag = arrayUnits[i].ID;
                            menuItem.Click += new EventHandler(Target_Click);
                            menuItem.Image = ipdImage.ImageList32x32.Images[137];
                            miParentSendTo.DropDownItems.Add(menuItem);
                            bAtLeastOne = true;
                        }
                    }
                    if (bAtLeastOne)
                    {
                        miParentSendTo.DropDownItems.Add(new ToolStripSeparator());
                    }

                    bAtLeastOne = false;
                    for (int i = 0; i < arrayUnits.Length; i++)
                    {
                        if (arrayUnits[i].Type == RenlaNix.CIPRemoteConstants.XFileBackupType.ARCHIVE_HD)
                        {
                            menuItem = new ToolStripMenuItem(arrayUnits[i].Name);
                            menuItem.Enabled = CanSendToNearLine;
                            menuItem.Tag = arrayUnits[i].ID;
                            menuItem.Click += new EventHandler(Target_Click);
                            menuItem.Image = ipdImage.ImageList32x32.Images[128];
                            miParentSendTo.DropDownItems.Add(menuItem);
                            bAtLeastOne = true;
                        }
                    }
                    if (bAtLeastOne)
                    {
                        miParentSendTo.DropDownItems.Add(new ToolStripSeparator());
                    }

                    bAtLeastOne = false;
                    for (int i = 0; i < arrayUnits.Length; i++)
                    {
                        if (arrayUnits[i].Type == RenlaNix.CIPRemoteConstants.XFileBackupType.BACKUP_CART)
                        {
                            menuItem = new ToolStripMenuItem(arrayUnits[i].Name);
                            menuItem.Enabled = CanSendToNearLine;
                            menuItem.Tag = arrayUnits[i].ID;
                            menuItem.Click += new EventHandler(Target_Click);
                            miParentSendTo.DropDownItems.Add(menuItem);
                            bAtLeastOne = true;
                        }
                    }
                    if (bAtLeastOne)
                    {
                        miParentSendTo.DropDownItems.Add(new ToolStripSeparator());
                    }

                    // The add-target and remove-target entries are built exactly as in the
                    // player-only path.
                    menuItem = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ClientDatabase.Menu.ADDARCHIVE));
                    menuItem.Enabled = CUserManager.UserManager.CanI(UserManager.TARGET.CREATE, -1);
                    menuItem.Click += new EventHandler(CreateArchiveTarget_Click);
                    menuItem.Image = ipdImage.ImageList32x32.Images[72];
                    miParentSendTo.DropDownItems.Add(menuItem);

                    menuItem = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ClientDatabase.Menu.REMOVEARCHIVE));
                    menuItem.Enabled = true;
                    menuItem.Click += new EventHandler(RemoveArchiveTarget_Click);
                    menuItem.Image = ipdImage.ImageList16x16.Images[21];
                    miParentSendTo.DropDownItems.Add(menuItem);

                    miParentSendTo.DropDownItems.Add(new ToolStripSeparator());

                    // The direct Archive entry exists only in this full block, so it never appears
                    // for the reduced player-only menu.
                    menuItem = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ClientDatabase.Menu.ARCHIVE));
                    // Enabled only when both ARCHIVE and MODIFY are granted for this item; if
                    // ARCHIVE is denied, MODIFY is not checked.
                    menuItem.Enabled = CanSendToNearLine ? CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.MODIFY, AssetItemID) : false; 
                    menuItem.Click += new EventHandler(ArchiveDefault_Click);
                    menuItem.Image = ipdImage.ImageList32x32.Images[109];
                    miParentSendTo.DropDownItems.Add(menuItem);

                    miParentSendTo.DropDownItems.Add(new ToolStripSeparator());

                    // The default near-line entry and the directory tree close the sub-menu, as in
                    // the player-only path.
                    menuItem = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ClientDatabase.Menu.SENDDEFAULTNEARLINE));
                    menuItem.Enabled = CXFileManager.XFileManager.CanSendToDefaultNearLine();
                    menuItem.Click += new EventHandler(SendToDefaultNearLine_Click);
                    menuItem.Image = ipdImage.ImageList32x32.Images[71];
                    miParentSendTo.DropDownItems.Add(menuItem);

                    // Reconstruction de l'arbre des repertoires
                    Directory rootDir = SdtiNetworkClient.Instance.DirectoryTree.Root;

                    if (rootDir != null && rootDir.ChildrenSorted.Count > 0)
                    {
                        AddRecursiv(miParentSendTo, rootDir);
                    }

                }

                // && binds tighter than ||, so this reads (single item resolved) OR (player clip
                // is a playlist item). For example, AssetItemID 42 with no cancel flag rebuilds
                // Restore, and so does IsParentRestore alone.
                if (!isColumnSelectorOnAndSelectedRow && AssetItemID != -1 || IsParentRestore == true)
                {
                    // Restore is cleared and refilled on each qualifying opening so its targets
                    // match the current network.
                    miParentRestore.DropDownItems.Clear();

                    // Get all locals XT
                    SdtiNetworkClient.DefaultXTStruct[] arrayDefaultXT = SdtiNetworkClient.Instance.GetDefaultXT();

                    //Get the string to display
                    string XTName;
                    // Default entries come first, one per element returned by GetDefaultXT.
                    for (int i = 0; i < arrayDefaultXT.Length; i++)
                    {
                        // Get all XT Name
                        if (arrayDefaultXT[i].Name != String.Empty)
                            XTName = arrayDefaultXT[i].Name;
                        else
                            XTName = "XT_" + arrayDefaultXT[i].LsmSerialNum.ToString();

                        // The net name is added to the label only when there is more than one
                        // default and that default has a non-empty NetName.
                        ToolStripMenuItem mi;
                        if ((arrayDefaultXT.Length > 1) && (arrayDefaultXT[i].NetName != String.Empty))
                            mi = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.SENDTODEFAULTXTONXNET, XTName, arrayDefaultXT[i].NetName));
                        else
                            mi = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ControlPanel.CContextualMenu.SENDTODEFAULTXT, XTName));

                        // The serial number goes in Tag; XT_Click acts only on int Tags.
                        mi.Click += new EventHandler(XT_Click);
                        mi.Tag = arrayDefaultXT[i].LsmSerialNum;
                        mi.Image = ipdImage.ImageList32x32.Images[85];
                        miParentRestore.DropDownItems.Add(mi);
                    }

                    // Adding the text "-" to a ToolStrip item collection creates a separator,
                    // placed only when default entries exist.
                    if (arrayDefaultXT.Length > 0)
                        miParentRestore.DropDownItems.Add("-");

                    // The remaining entries come from a database query of all storage rows of XT
                    // type that are not in the OK state.
                    Dictionary<int, string> dicoXT = GetAllNetworkXT();
                    // Whenever this block runs it leaves Restore visible, whatever the MachineID
                    // test earlier decided.
                    miParentRestore.Visible = true;
                    string restoreNames = "";

                    foreach (KeyValuePair<int, string> keyVal in dicoXT)
                    {
                        // The entry text is the storage Name and the Tag is its SerialNumber, both
                        // taken from the dictionary built by GetAllNetworkXT.
                        restoreNames = keyVal.Value;

                        ToolStripMenuItem miRestoreToXT = new ToolStripMenuItem(restoreNames);
                        miRestoreToXT.Tag = keyVal.Key;
                        miRestoreToXT.Click += new EventHandler(XT_Click);
                        miRestoreToXT.Image = ipdImage.ImageList32x32.Images[85];
                        miParentRestore.DropDownItems.Add(miRestoreToXT);
                    }
                }

                // Delegation du show/hide au showhidevideodisplay du main
                if (Items.Contains(miShowHideVideoDisplay))
                {
                    // The video toggle is enabled only when the player controller reports a video
                    // panel for its current channel, and only when the item was added in the
                    // constructor.
                    miShowHideVideoDisplay.Enabled = m_PlayerControler.IsVideoPanelAvailableForCurrentChannel();
                }

                // Setting Cancel stops the strip from showing, for example when two rows are
                // selected or the sender is not the strip.
                e.Cancel = isColumnSelectorOnAndSelectedRow;
            }
            catch (Exception exception)
            {
                // An exception leaves e.Cancel untouched and the menu items as they were partly
                // updated; it is only logged.
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Mirrors the directory tree into nested menu items, depth first, with each directory's ID
        /// in Tag and nearLineDirectory_Click as the handler.
        /// </summary>
        private void AddRecursiv(ToolStripMenuItem _FatherMenuItem, Directory _FatherDirectory)
        {
            ToolStripMenuItem item = null;
            try
            {
                // Children are taken in ChildrenSorted order, so menu order follows that list.
                for (int i = 0; i < _FatherDirectory.ChildrenSorted.Count; i++)
                {
                    // Creation de l'item
                    item = new ToolStripMenuItem();
                    item.Tag = _FatherDirectory.ChildrenSorted[i].ID.Value;
                    item.Click += new EventHandler(nearLineDirectory_Click);
                    item.Text = _FatherDirectory.ChildrenSorted[i].Name.Value;
                    _FatherMenuItem.DropDownItems.Add(item);
                    // Recursion happens only for children that have children of their own, so leaf
                    // directories get no empty sub-menu.
                    if (_FatherDirectory.ChildrenSorted[i].ChildrenSorted.Count > 0)
                    {
                        AddRecursiv(item, _FatherDirectory.ChildrenSorted[i]);
                    }
                }
            }
            catch (Exception exception)
            {
                // Each recursion level has its own catch: a failure stops only the remaining
                // siblings at that level, and the caller goes on with its own next child.
                CLog.Log.AddException(m_LogType, exception);
            }

        }
        /// <summary>
        /// Copies the item to the clicked directory, whose ID is in the menu item's Tag. The item
        /// ID comes from m_IpClipIDForTheContextualMenu.
        /// </summary>
        private void nearLineDirectory_Click(object sender, EventArgs e)
        {
            try
            {
                // When the player's marks differ from the asset's TCIn/TCOut, only that range is
                // sent. For example, asset 100–900 with marks 100–600 uses the range overload;
                // marks 100–900 copy the whole item.
                if(m_PlayerControler.TcIN != m_PlayerControler.CurrentAsset.TCIn.Value || m_PlayerControler.TcOUT != m_PlayerControler.CurrentAsset.TCOut.Value)
                CXFileManager.XFileManager.CopyAssetItemToDirectory((int)((ToolStripMenuItem)sender).Tag, m_ParentForm, m_PlayerControler.TcIN, m_PlayerControler.TcOUT,m_IpClipIDForTheContextualMenu);
                else
                    CXFileManager.XFileManager.CopyAssetItemToDirectory((int)((ToolStripMenuItem)sender).Tag, m_ParentForm, m_IpClipIDForTheContextualMenu);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Looks up the default directory storage in the database and copies the item there, using
        /// the same range rule as a directory click.
        /// </summary>
        private void SendToDefaultNearLine_Click(object sender, EventArgs e)
        {
            try
            {
                // Recupere le directory par defaut;
                Storage defaultDirectory = new Storage();
                // The Storage object is used as a query filter: Default true and Type DIRECTORY.
                defaultDirectory.Default.Value = true;
                defaultDirectory.Type.Value = RenlaNix.CIPRemoteConstants.StorageType.DIRECTORY;

                // SelectFromDB returns every matching row; only the first is used.
                List<Storage> arrayDirectory = defaultDirectory.SelectFromDB<Storage>(false);

                // With no default directory nothing is copied and no message is shown.
                if (arrayDirectory != null && arrayDirectory.Count > 0)
                {
                    if(m_PlayerControler.TcIN != m_PlayerControler.CurrentAsset.TCIn.Value || m_PlayerControler.TcOUT != m_PlayerControler.CurrentAsset.TCOut.Value)
                        CXFileManager.XFileManager.CopyAssetItemToDirectory(arrayDirectory[0].DirectoryID.Value, m_ParentForm, m_PlayerControler.TcIN, m_PlayerControler.TcOUT,m_IpClipIDForTheContextualMenu);
                    else
                        CXFileManager.XFileManager.CopyAssetItemToDirectory(arrayDirectory[0].DirectoryID.Value, m_ParentForm, m_IpClipIDForTheContextualMenu);

                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Archives the item to the backup unit whose ID is in the clicked item's Tag.
        /// </summary>
        private void Target_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts only for a menu item whose Tag is a boxed int; anything else is silently
                // ignored.
                if (sender != null && sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag != null && ((ToolStripMenuItem)sender).Tag is int)
                {
                    // Same range rule: differing player marks archive only TcIN–TcOUT, otherwise
                    // the whole item is archived.
                    if(m_PlayerControler.TcIN != m_PlayerControler.CurrentAsset.TCIn.Value || m_PlayerControler.TcOUT != m_PlayerControler.CurrentAsset.TCOut.Value)
                        CXFileManager.XFileManager.ArchiveAssetItem((int)((ToolStripMenuItem)sender).Tag, m_ParentForm, m_PlayerControler.TcIN, m_PlayerControler.TcOUT, m_IpClipIDForTheContextualMenu);
                    else
                    CXFileManager.XFileManager.ArchiveAssetItem((int)((ToolStripMenuItem)sender).Tag, m_ParentForm, m_IpClipIDForTheContextualMenu);
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Gestionnaire d'évènement : restore vers un XT si click sur classe XT
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">argument de l'événement</param>
        private void XT_Click(object sender, EventArgs e)
        {
            // Restores to the XT whose serial is in Tag. A marked sub-range is made as a new clip
            // on that XT; otherwise the whole asset is restored.
            CIPClipManager clipMgr = null;

            uint[] newIpClipId;

            try
            {
                // The Tag must be an int serial number, whether it came from GetDefaultXT or from
                // GetAllNetworkXT.
                if (sender != null && sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag != null && ((ToolStripMenuItem)sender).Tag is int)
                {
                    int localSerial = (int)((ToolStripMenuItem)sender).Tag;
                    // Marks that differ from the asset's TCIn/TCOut mean a sub-range, which is
                    // built as a new clip on the target XT.
                    if(m_PlayerControler.TcIN != m_ControlPanel.PlayerControler.CurrentAsset.TCIn.Value || m_PlayerControler.TcOUT != m_ControlPanel.PlayerControler.CurrentAsset.TCOut.Value)
                    {
                        TimeCode preposclip = new TimeCode();
                        // The user's MAKECLIP_POSCLIP setting gives the margin to keep around the
                        // marks; ToIRQ turns it into the integer used in the arithmetic below.
                        CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.MAKECLIP_POSCLIP, ref preposclip);
                        int irq = (int)preposclip.ToIRQ();
                        
                        // If XFileManager says the asset cannot be restored to this serial,
                        // nothing is made and no message is shown.
                        if (CXFileManager.XFileManager.CanWeRestoreAsset(localSerial, m_ControlPanel.PlayerControler.CurrentAsset.ID.Value))
                        {
                            IpdDataObject.Clip newClip = new IpdDataObject.Clip();
                            newClip.TCInTOD.Value = (TimeCode)m_PlayerControler.TcIN;
                            newClip.TCOutTOD.Value = (TimeCode)m_PlayerControler.TcOUT;
                            // The limits widen the marks by the margin on each side, then are
                            // clamped to the item's own limits. For example, marks 1000–1500,
                            // margin 250 and item limits 900–2000 give LimitIn 750, clamped to
                            // 900, and LimitOut 1750, which is kept.
                            newClip.LimitInTOD.Value = (TimeCode)(m_PlayerControler.TcIN - irq);
                            if (newClip.LimitInTOD.Value < m_ControlPanel.PlayerControler.CurrentAssetItem.AssetItemTodLimitIn.Value)
                                newClip.LimitInTOD.Value = (TimeCode)m_ControlPanel.PlayerControler.CurrentAssetItem.AssetItemTodLimitIn.Value;
                            newClip.LimitOutTOD.Value = (TimeCode)(m_PlayerControler.TcOUT + irq);
                            if (newClip.LimitOutTOD.Value > m_ControlPanel.PlayerControler.CurrentAssetItem.AssetItemTodLimitOut.Value)
                                newClip.LimitOutTOD.Value = (TimeCode)m_ControlPanel.PlayerControler.CurrentAssetItem.AssetItemTodLimitOut.Value;
                            // LimitDuration is the span of the asset item's own limits (2000 − 900
                            // = 1100 in the example), while TCDuration below is the span of the
                            // marks (1500 − 1000 = 500).
                            newClip.LimitDuration.Value =  (int)(m_ControlPanel.PlayerControler.CurrentAssetItem.AssetItemTodLimitOut.Value - m_ControlPanel.PlayerControler.CurrentAssetItem.AssetItemTodLimitIn.Value);
                            newClip.TCDuration.Value = (int)(newClip.TCOutTOD.Value - newClip.TCInTOD.Value);
                            
                            // Name, interest level, fill/key type and tape ID are copied from the
                            // current asset so the new clip carries the same descriptive data.
                            newClip.IPClipName.Value = m_ControlPanel.PlayerControler.CurrentAsset.Name.Value.Trim();
                            newClip.InterestLevel.Value = m_ControlPanel.PlayerControler.CurrentAsset.InterestLevel.Value;
                            newClip.FillAndKeyType.Value = (byte) m_ControlPanel.PlayerControler.CurrentAsset.FillAndKeyType.Value;
                            newClip.TapeID.Value = m_ControlPanel.PlayerControler.CurrentAsset.TapeID.Value;

                            CIpRemoteDb.CIpRemoteDb db = null;
                            SqlDataReader dataReader = null;
                            
                            try
                            {
                                // Keyword loading has its own try/finally, so a failure here is
                                // logged and the clip is still made without the missing keywords.
                                db = new CIpRemoteDb.CIpRemoteDb("Get Keywords", m_LogType);
                                // Only SHOTSIZE and DESCRIPTION keywords are read; Num gives each
                                // keyword's slot.
                                String strTemp = "SELECT ID, [Value], Num FROM dbo.TorbetorFct_GetAssetItemKWs(@1) WHERE (TypeID=@2 OR TypeID=@3)";
                                if (db.Select(ref dataReader, strTemp, m_ControlPanel.PlayerControler.CurrentAssetItem.ID.Value, (int)RenlaNix.CIPRemoteConstants.KeyWordType.SHOTSIZE , (int)RenlaNix.CIPRemoteConstants.KeyWordType.DESCRIPTION) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    while (dataReader.Read())
                                    {
                                        // Num is 1-based: Num 1 fills Keywords[0]. A Num outside
                                        // the array's range throws, which stops reading the
                                        // remaining rows.
                                        newClip.Keywords[dataReader.GetInt32(2) - 1].Value = dataReader.GetString(1).Trim();
                                    }
                                    dataReader.Close();
                                    dataReader = null;
                                }
                            }
                            catch (Exception exception)
                            {
                                CLog.Log.AddException(m_LogType, exception);
                            }
                            finally
                            {
                                // The reader and database object are released even when the query
                                // or a read throws.
                                try
                                {
                                    if (dataReader != null)
                                    {
                                        dataReader.Close();
                                        dataReader = null;
                                    }
                                    if (db != null)
                                    {
                                        db.Destroy();
                                        db = null;
                                    }
                                }
                                catch (Exception exception)
                                {
                                    CLog.Log.AddException(m_LogType, exception);
                                }
                            }

                            //load Metadatas
                            try
                            {
                                // Metadata is loaded by asset ID, session ID and profile ID.
                                // Cloned copies, not the loaded objects themselves, are attached
                                // to the new clip.
                                Session session = null;
                                Profile profile = null;
                                int profileId = m_ControlPanel.PlayerControler.CurrentAsset.ProfileID.Value;
                                int sessionId = m_ControlPanel.PlayerControler.CurrentAsset.SessionID.Value;
                                session = MetadataMgr.Manager.LoadMetadatasWithValues(m_ControlPanel.PlayerControler.CurrentAsset.ID.Value, sessionId, profileId, MetadataManager.PROFILETYPE.METADATA,  out profile);
                                newClip.SessionID.Value = sessionId;
                                // If loading fails or returns null, the catch logs it and the clip
                                // is made without a session or profile.
                                newClip.Session.Value = (Session)session.CloneEx();
                                
                                newClip.ProfileID.Value = profileId;
                                newClip.Profile.Value = (Profile)profile.CloneEx();
                            }
                            catch (Exception exception)
                            {
                                CLog.Log.AddException(m_LogType, exception);
                            }
                            
                            // A new clip manager is created for this one call and disposed in the
                            // outer finally.
                            clipMgr = new CIPClipManager(this, "Control Panel", "");
                            // makeClip is called with the source asset item, its video format, the
                            // prepared clip and the target serial as its last argument.
                            if (clipMgr.makeClip(m_ControlPanel.PlayerControler.CurrentAssetItem.ID.Value,
                                                 m_ControlPanel.PlayerControler.CurrentAsset.VideoFormat.Value,
                                                 newClip, false,
                                                 true, 0, true, CUserManager.UserManager.UserID, new int[0],
                                                 out newIpClipId, new int[0], new int[0], new int[0], new int[0], localSerial) != TorvoLinReturnCode.General.Default.OK)
                            {
                                // A failed makeClip is only logged; the user gets no message.
                                Log.CLog.Log.AddLog(m_LogType, "MakeClip failed : XT_Click");
                            }

                        }
                    }
                    else
                    {
                        // Unmarked case: the whole asset is restored to the chosen serial, passing
                        // the player's current TcIN and TcOUT.
                        CXFileManager.XFileManager.RestoreAsset(localSerial, m_PlayerControler.TcIN, m_PlayerControler.TcOUT, (int)m_ControlPanel.PlayerControler.CurrentAsset.ID);
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                // The clip manager is disposed whether makeClip succeeded, failed or threw.
                try
                {
                    if (clipMgr != null)
                    {
                        clipMgr.Dispose();
                        clipMgr = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }
        }

        /// <summary>
        /// Gestionnaire d'évènement : 'Publish' cliqué
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">argument de l'événement</param>
        private void miPublish_Click(object sender, EventArgs e)
        {
            try
            {
                // Publishing goes through UserManager with the player controller's Avsp and the
                // item ID stored by Opening.
                CUserManager.UserManager.PublishWithSave(m_ParentForm, Elements.ASSET_ITEM, m_IpClipIDForTheContextualMenu, m_PlayerControler.Avsp);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }
        /// <summary>
        /// Gestionnaire d'évènement : 'View Key Clip' cliqué
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">argument de l'événement</param>
        private void miViewkeyClip_Click(object sender, EventArgs e)
        {
            try
            {
                // Any earlier key-clip popup that is still open is closed first, so at most one
                // popup tracked by m_frmPopup is on screen.
                if (m_frmPopup != null && !m_frmPopup.IsDisposed)
                {
                    m_frmPopup.Close();
                    m_frmPopup = null;
                }

                // The popup shows the key clip thumbnail supplied by the player controller, not
                // one for the stored item ID.
                m_frmPopup = new frmPopup(m_ControlPanel.PlayerControler.GetKeyClipThumbnail());
                m_frmPopup.Show();
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }
        /// <summary>
        /// Gestionnaire d'évènement : 'Delete fill and Key Link' cliqué
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">argument de l'événement</param>
        private void miDeleteFillAndKeyLink_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts on the player controller's current clip; the item is enabled in Opening
                // only when a fill/key link exists.
                m_ControlPanel.PlayerControler.DeleteFillAndKeyLink();
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// GestionnaireEvt
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">argument de l'événement</param>
        private void miRenameClip_Click(object sender, EventArgs e)
        {
            try
            {
                // Renaming works on the player's clip rather than on
                // m_IpClipIDForTheContextualMenu; the item is hidden for list selections.
                ClipName RenameClip = new ClipName();
                // A pending logical rename takes priority, so the dialog is pre-filled with the
                // last chosen name instead of the stored one.
                if (m_PlayerControler.LogicalNewClipNameUpdated == true)
                {
                    RenameClip.IPClipName = m_PlayerControler.LogicalNewClipName.Trim();
                }
                else
                {
                    RenameClip.IPClipName = m_PlayerControler.CurrentAssetItem.Name.Value.Trim();
                }
                // Only OK applies the name; cancelling leaves both the clip and the pending rename
                // as they were.
                if (RenameClip.ShowDialog(m_ParentForm) == DialogResult.OK)
                {
                    m_PlayerControler.LogicalRenameClip(RenameClip.IPClipName);
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }


        /// <summary>
        /// GestionnaireEvt
        ///-T/C IN or Date
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">argument de l'événement</param>
        private void miModifyTCIn_Click(object sender, EventArgs e)
        {
            try
            {
                // The clip manager's form handles both the T/C IN and date edit for the stored
                // item.
                m_PlayerControler.IPClipManager.ModifyDateClipWithForm(m_IpClipIDForTheContextualMenu);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Gestionnaire d'évènement : 'Protect' cliqué
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">argument de l'événement</param>
        private void miProtect_Click(object sender, EventArgs e)
        {
            try
            {
                // Opening enables only one of Protect and Unprotect, based on bit 0 of the current
                // protection status.
                m_PlayerControler.SetClipProtectedStatus(m_IpClipIDForTheContextualMenu, (short)RenlaNix.CIPRemoteConstants.AssetItemProtectedStatus.IS_PROTECTED);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Gestionnaire d'évènement : 'Unprotect' cliqué
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">argument de l'événement</param>
        private void miUnprotect_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirror of Protect, writing NOT_PROTECTED for the same stored ID.
                m_PlayerControler.SetClipProtectedStatus(m_IpClipIDForTheContextualMenu, (short)RenlaNix.CIPRemoteConstants.AssetItemProtectedStatus.NOT_PROTECTED);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Gestionnaire d'évènement : 'Duplicate' cliqué
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">argument de l'événement</param>
        private void miDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                // Duplicate, Edit and Move each open a clip manager form for the stored item;
                // their enabled state comes from COPY, MODIFY and MOVE permissions.
                m_PlayerControler.IPClipManager.copyClipWithForm(m_IpClipIDForTheContextualMenu);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Gestionnaire d'évènement : 'Edit' cliqué
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">argument de l'événement</param>
        private void miEditClip_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlayerControler.IPClipManager.updateAssetItemWithForm(m_IpClipIDForTheContextualMenu);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Gestionnaire d'évènement : 'Move' cliqué
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">argument de l'événement</param>
        private void miMove_Click(object sender, EventArgs e)
        {
            try
            {
                m_PlayerControler.IPClipManager.moveClipWithForm(m_IpClipIDForTheContextualMenu);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Gestionnaire d'évènement : 'Properties' cliqué
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">argument de l'événement</param>
        private void miProperties_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the asset item's properties through UserManager, with the parent form as
                // owner.
                CUserManager.UserManager.ShowProperties(m_ParentForm, Elements.ASSET_ITEM, m_IpClipIDForTheContextualMenu);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void RemoveArchiveTarget_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens XFileManager's remove-target flow; the menu entry is always enabled, so
                // any permission check happens there.
                CXFileManager.XFileManager.RemoveArchiveTarget(m_ParentForm);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }       
        }

        private void CreateArchiveTarget_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens XFileManager's add-target flow; the entry was enabled by TARGET.CREATE in
                // Opening.
                CXFileManager.XFileManager.AddArchiveTarget(m_ParentForm);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }      
        }

        private void SendToPlaylist_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts only when Tag is a boxed int playlist ID; other senders are ignored.
                if (sender != null && sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag != null && ((ToolStripMenuItem)sender).Tag is int)
                {
                    // The stored item is appended to the playlist whose ID is in Tag.
                    m_PlayerControler.AppendClipToPlaylist((int)((ToolStripMenuItem)sender).Tag, m_IpClipIDForTheContextualMenu);
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }

        }

        /// <summary>
        /// Gestionnaire d'évènement : envoi du clip vers la corbeille par defaut
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">argument de l'événement</param>
        private void SendToBin_Click(object sender, EventArgs e)
        {
            try
            {
                // Same Tag guard as the playlist handler, here for the bin ID.
                if (sender != null && sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag != null && ((ToolStripMenuItem)sender).Tag is int)
                {
                    // The bin manager takes an array of item IDs; only the stored item is
                    // inserted.
                    BinManager.BinManager.Instance.InsertAssetItemInBin((int)((ToolStripMenuItem)sender).Tag, new int[] { m_IpClipIDForTheContextualMenu });
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Gestionnaire d'évènement : archive directement le clip
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">argument de l'événement</param>
        private void ArchiveDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // Archives the stored item to XFileManager's default target; the entry was enabled
                // only with ARCHIVE and MODIFY permissions.
                CXFileManager.XFileManager.ArchiveDefault(m_IpClipIDForTheContextualMenu);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }


        /// <summary>
        /// Accesseur à la liste des XT du reseau
        /// </summary>
        /// <returns>Liste des XT</returns>
        private Dictionary<int, string> GetAllNetworkXT()
        {
            // Returns a dictionary from SerialNumber to Name for XT-type storage rows. It stays
            // empty when the database status is not 1 or the select does not return OK, and null
            // when an exception is caught.
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader dataReader = null;
            Dictionary<int, string> hashXt = new Dictionary<int, string>();
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetAllNetworkXT", m_LogType);
                // Rows are filtered by machine type and by state not equal to OK, and requested in
                // LsmNetNum order.
                String strTemp = "SELECT SerialNumber, Name FROM Storage WHERE TypeMachine = @1 AND State!= @2 ORDER BY LsmNetNum ASC";

                // Only status 1 lets the query run; any other status returns the empty dictionary.
                if (db.Status == 1)
                {
                    if (db.Select(ref dataReader, strTemp, RenlaNix.CIPRemoteConstants.TypeMachine.XT, RenlaNix.CIPRemoteConstants.StorageState.OK) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (dataReader.Read())
                        {
                            // Rows with a NULL serial or NULL name are skipped.
                            if ((!dataReader.IsDBNull(0)) && (!dataReader.IsDBNull(1)))
                            {
                                // Dictionary.Add throws on a repeated serial; the catch below then
                                // logs it and the method returns null.
                                hashXt.Add(dataReader.GetInt32(0), dataReader.GetString(1));
                            }
                        }
                        dataReader.Close();
                        dataReader = null;
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
                // The finally block still closes the reader and database after this return value
                // is set.
                return null;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
            }
            // Reached on success or when the query was skipped, possibly with an empty dictionary.
            return hashXt;
        }

        /// <summary>
        /// Convertir le nom de la camera en un entier
        /// </summary>
        /// <param name="_camera">camera</param>
        /// <returns>camera</returns>
        private byte GetCameraID(char _camera)
        {
            // Letters A–F map to 1–6 regardless of case, and any other character gives 0. For
            // example, 'c' gives 3 and 'G' gives 0.
            try
            {
                if ((_camera == 'A') || (_camera == 'a'))
                    return 1;
                else if ((_camera == 'B') || (_camera == 'b'))
                    return 2;
                else if ((_camera == 'C') || (_camera == 'c'))
                    return 3;
                else if ((_camera == 'D') || (_camera == 'd'))
                    return 4;
                else if ((_camera == 'E') || (_camera == 'e'))
                    return 5;
                else if ((_camera == 'F') || (_camera == 'f'))
                    return 6;
                else
                    return 0;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
                return 0;
            }
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Destructeur de la classe
        /// </summary>
        public void Destroy()
        {
            // Only drops the three references; menu items, handlers and the popup are left as they
            // are.
            try
            {
                if (m_ParentForm != null)
                {
                    m_ParentForm = null;
                }

                // Any handler that runs after this hits a null controller, and its catch block
                // logs the exception.
                m_PlayerControler = null;

                m_ControlPanel = null;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        #endregion

        #region Attributs privés

        /// <summary>
        /// Log category passed to every CLog call and to each CIpRemoteDb created in this class.
        /// </summary>
        private int m_LogType = 58;

        /// <summary>
        /// Item ID shared between Opening and the click handlers. It stays -1 until the first
        /// qualifying opening and keeps the last value set, even after cancelled openings.
        /// </summary>
        private int m_IpClipIDForTheContextualMenu = -1;

        /// <summary>
        /// Contrôleur  du player
        /// </summary>
        private CPlayerControler m_PlayerControler;
        /// <summary>
        /// Fenêtre parente
        /// </summary>
        private Form m_ParentForm;

        /// <summary>
        /// Contrôle Control Panel
        /// </summary>
        private ControlPanel.ControlPanel m_ControlPanel;

        /// <summary>
        /// Menu item fields created in the constructor; their order in Items is set by the AddRange
        /// call, not by this declaration order.
        /// </summary>
        private ToolStripMenuItem miParentRestore;
        private ToolStripSeparator toolStripSeparator0;
        private ToolStripMenuItem miParentSendTo;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem miPublish;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem miViewkeyClip;
        private ToolStripMenuItem miDeleteFillAndKeyLink;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem miRenameClip;
        private ToolStripMenuItem miModifyTCIn;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem miProtect;
        private ToolStripMenuItem miUnprotect;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem miEditClip;
        private ToolStripMenuItem miDuplicate;
        private ToolStripMenuItem miMove;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem miProperties;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem miShowHideVideoDisplay;

        /// <summary>
        /// Last key-clip popup opened; kept so that the next View Key Clip click can close it
        /// first.
        /// </summary>
        private frmPopup m_frmPopup;

        #endregion

    }

}
