/*
 * Implements the timeline player's right-click menu for clips. Each time it opens, it decides
 * which clip actions to show and enable, based either on the single row selected in a grid or on
 * the clip currently loaded in the player. Opening is cancelled when a grid holds zero or several
 * selected rows. The Opening handler saves the chosen clip ID and asset ID in two fields, and the
 * click handlers read those fields, so every action applies to whatever the most recent opening
 * picked. Send-to, nearline backup and copy submenus are run by helper objects that share one clip
 * manager and receive the selected ID list at opening. Most methods catch their exceptions and log
 * them under one log type instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;


using dbg = Log.CLog;
using PlayerControler;
using TimeLineObjects;
using IpdDataObject;
using LorviDor;
using RenlaNix;
using IPClipManager;
using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using CIpRemoteDb;
using System.Resources;
using System.ComponentModel;
using UserManager;
using XFileManager;
using TleDataClasses;
using BinManager;
using IpdDataGridControl;
using ControlPanelUtils;
using ClipName = IPClipManager.ClipName;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;



namespace TimeLinePlayer
{
    /// <summary>
    /// The class lists IDisposable again and declares Dispose with new. Calls through an
    /// IDisposable reference therefore reach the Dispose below, while a call through a
    /// ContextMenuStrip or Component reference runs only the base version and leaves the helper
    /// objects alive.
    /// </summary>
    public class CContextualMenu : ContextMenuStrip, IDisposable
    {
        /// <summary>
        /// A single clip manager is created in the constructor and handed to all three submenu
        /// helpers, so they share it. Dispose releases it before the helpers.
        /// </summary>
        private IPClipManager.CIPClipManager m_IPClipManager = null;
		/// <summary>
		/// Each helper is bound to one parent menu item and fills that item with its own entries.
		/// The Opening handler hands each helper the list of IDs to act on.
		/// </summary>
		private IpdContextMenu.SendTo m_SentoMenu = null;
        private IpdContextMenu.BckNearline m_BckNearline = null;
        private IpdContextMenu.CopyByGigE m_CopyByGigE = null;

        /// <summary>
        /// Every item is created in the constructor. Visible and Enabled are recomputed on each
        /// opening, so values set elsewhere are overwritten the next time the menu opens.
        /// </summary>
        private ToolStripMenuItem miParentSendTo;
        private ToolStripMenuItem miParentBackupToNearline;
        private ToolStripMenuItem miParentRestoreToXT;
        private ToolStripMenuItem miParentCopyByGigE;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem miPublish;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem miViewkeyClip;
        private ToolStripMenuItem miDeleteFillAndKeyLink;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem miRenameClip;
        private ToolStripMenuItem miModifyTCIn;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem miEditClip;
        private ToolStripMenuItem miDuplicate;
        private ToolStripMenuItem miMove;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem miProperties;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem miShowHideVideoDisplay;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem miProtect;
        private ToolStripMenuItem miUnprotect;

        /// <summary>
        /// Used as the owner window for the dialogs shown by the click handlers, and passed to the
        /// helpers as their ParentControl. Destroy sets it to null.
        /// </summary>
        private Form m_ParentForm = null;
        private TimeLinePlayer m_TimelinePlayer = null;
        /// <summary>
        /// Holds at most one key-thumbnail popup. The view-key handler closes the old one before
        /// opening a new one.
        /// </summary>
        private frmPopup m_frmPopup = null;

        /// <summary>
        /// Forwards subscriptions straight to the show/hide item's Click event, because this class
        /// attaches no handler of its own to that item. If the constructor was given false, the
        /// item is never added to Items, so handlers attached here cannot be reached from the menu.
        /// </summary>
        public event EventHandler ShowHideVideoDiplayClick
		{
            add
            {
                this.miShowHideVideoDisplay.Click += value;
            }
            remove
            {
                this.miShowHideVideoDisplay.Click -= value;
            }
        }

        /// <summary>
        /// Convenience overload that always includes the show/hide video display item.
        /// </summary>
        public CContextualMenu(Form _ParentForm, TimeLinePlayer _TLPlayer)
            : this(_ParentForm, _TLPlayer, true)
        {
        }

		#region Constants
		/// <summary>
		/// Passed to every logging call and to the database helper constructors, so every message
		/// from this menu is grouped under one log type.
		/// </summary>
		private int m_LogType = 89;
		#endregion

		#region Variables
		/// <summary>
		/// Written only by the Opening handler, and only when it resolves a clip. -1 means no clip
		/// was resolved. The click handlers read these values after the menu closes, so they always
		/// act on the clip chosen by the latest successful opening.
		/// </summary>
		private int m_IpClipIDForTheContextualMenu = -1;
        private int m_AssetIDForTheContextualMenu = -1;
		#endregion

		/// <summary>
		/// Builds the items, creates the three submenu helpers, adds the items in display order,
		/// then sets each item's name, size, text and handler. The whole body sits in one try
		/// block: an exception part way is logged, and the menu stays only partly configured
		/// instead of the constructor throwing.
		/// </summary>
		public CContextualMenu(Form _ParentForm, TimeLinePlayer _TLPlayer, bool _ShowShowHideVideoDisplay)
            : base()
		{
			try
			{
                // These fields must be set before the helpers are configured, because the SendTo
                // setup below dereferences m_TimelinePlayer. A null player throws there, the
                // exception is logged, and the remaining setup is skipped.
                this.m_ParentForm = _ParentForm;
                this.m_TimelinePlayer = _TLPlayer;

                this.miParentSendTo = new System.Windows.Forms.ToolStripMenuItem();
                this.miParentBackupToNearline = new System.Windows.Forms.ToolStripMenuItem();
                this.miParentRestoreToXT = new System.Windows.Forms.ToolStripMenuItem();
                this.miParentCopyByGigE = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
                this.miPublish = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
                this.miViewkeyClip = new System.Windows.Forms.ToolStripMenuItem();
                this.miDeleteFillAndKeyLink = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
                this.miRenameClip = new System.Windows.Forms.ToolStripMenuItem();
                this.miModifyTCIn = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
                this.miEditClip = new System.Windows.Forms.ToolStripMenuItem();
                this.miDuplicate = new System.Windows.Forms.ToolStripMenuItem();
                this.miMove = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
                this.miProperties = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
                this.miShowHideVideoDisplay = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
                this.miProtect = new System.Windows.Forms.ToolStripMenuItem();
                this.miUnprotect = new System.Windows.Forms.ToolStripMenuItem();

                // One clip manager for all three helpers. It is owned by this menu and released in
                // Dispose.
                this.m_IPClipManager = new IPClipManager.CIPClipManager(_ParentForm, "CCContextMenu", "");

                // The helper takes the parent item it fills, the shared clip manager and the
                // element type. The type is also set again through CurrentType.
                this.m_SentoMenu = new IpdContextMenu.SendTo(miParentSendTo, m_IPClipManager, CIPRemoteConstants.GridElementType.ASSETITEMS);
                this.m_SentoMenu.CurrentType = CIPRemoteConstants.GridElementType.ASSETITEMS;
                this.m_SentoMenu.ParentControl = _ParentForm;
                // Only the SendTo helper receives the player controller, so it is the only helper
                // that can act on the player directly.
                this.m_SentoMenu.PlayerControler = this.m_TimelinePlayer.Timelinecontroller.PlayerControler2;

                this.m_BckNearline = new IpdContextMenu.BckNearline(miParentBackupToNearline, m_IPClipManager, CIPRemoteConstants.GridElementType.ASSETITEMS);
                this.m_BckNearline.CurrentType = CIPRemoteConstants.GridElementType.ASSETITEMS;
                this.m_BckNearline.ParentControl = _ParentForm;

                this.m_CopyByGigE = new IpdContextMenu.CopyByGigE(miParentCopyByGigE, m_IPClipManager, CIPRemoteConstants.GridElementType.ASSETITEMS);
                this.m_CopyByGigE.CurrentType = CIPRemoteConstants.GridElementType.ASSETITEMS;
                this.m_CopyByGigE.ParentControl = _ParentForm;

                // The order of this array fixes the order of items on screen. The show/hide item
                // is appended after it, and only when requested.
                this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miParentSendTo,
            this.miParentBackupToNearline,
            this.miParentRestoreToXT,
            this.miParentCopyByGigE,
            this.toolStripSeparator1,
            this.miPublish,
            this.toolStripSeparator2,
            this.miViewkeyClip,
            this.miDeleteFillAndKeyLink,
            this.toolStripSeparator3,
            this.miRenameClip,
            this.miModifyTCIn,
            this.toolStripSeparator4,
            this.miProtect, 
            this.miUnprotect , 
            this.toolStripSeparator5,
            this.miEditClip,
            this.miDuplicate,
            this.miMove,
            this.toolStripSeparator7});

                if (_ShowShowHideVideoDisplay)
                {
                    this.Items.Add(this.miShowHideVideoDisplay);
                }

                this.Name = "cmsGlobal";
                this.Size = new System.Drawing.Size(191, 188);
                // Menu contents are not fixed at construction time. This handler recomputes
                // visibility, enabled state and the target IDs every time the menu is about to
                // appear.
                this.Opening += new CancelEventHandler(m_cmsGlobal_Opening);

                //
                // miBackupToNearline
                // 
                this.miParentBackupToNearline.Name = "miParentBackupToNearline";
                this.miParentBackupToNearline.Size = new System.Drawing.Size(190, 22);
				// The texts set in this block are provisional. ChangeLanguage at the end of the
				// constructor reassigns every item's text, and for several items (send to,
				// publish, view key, delete link, rename, modify, edit, duplicate, move,
				// properties, show/hide) it uses different resource keys. Edits to texts here may
				// therefore never be seen.
				this.miParentBackupToNearline.Text = JallaDex.JallaDex.RessourceManager.GetString("DBCLIENT_MENU_BACKUPTO_NEARLINE");
                //
                // miRestoreToXT
                //
				this.miParentRestoreToXT.Name = "miParentRestoreToXT";
                this.miParentRestoreToXT.Size = new System.Drawing.Size(190, 22);
				this.miParentRestoreToXT.Text = JallaDex.JallaDex.RessourceManager.GetString("DBCLIENT_MENU_RESTORE");
                //
                // miParentCopyByGigE
                //
				this.miParentCopyByGigE.Name = "miParentCopyByGigE";
                this.miParentCopyByGigE.Size = new System.Drawing.Size(190, 22);
				this.miParentCopyByGigE.Text = JallaDex.JallaDex.RessourceManager.GetString("DBCLIENT_MENU_COPYBYGIGE");
                // 
                // miSendTo
                // 
				this.miParentSendTo.Name = "miParentSendTo";
                this.miParentSendTo.Size = new System.Drawing.Size(190, 22);
				this.miParentSendTo.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_MENU_SENDTO");
                // 
                // toolStripSeparator1
                // 
                this.toolStripSeparator1.Name = "toolStripSeparator1";
                this.toolStripSeparator1.Size = new System.Drawing.Size(187, 6);
                // 
                // miPublish
                // 
                this.miPublish.Name = "miPublish";
                this.miPublish.Size = new System.Drawing.Size(190, 22);
				this.miPublish.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_MENU_PUBLISH");
					// Click handlers are wired once, here. They all read the IDs stored by the
					// latest opening rather than the selection at click time.
					this.miPublish.Click += new System.EventHandler(this.miPublish_Click);
                // 
                // toolStripSeparator2
                // 
                this.toolStripSeparator2.Name = "toolStripSeparator2";
                this.toolStripSeparator2.Size = new System.Drawing.Size(187, 6);
                // 
                // miViewkeyClip
                // 
                this.miViewkeyClip.Name = "miViewkeyClip";
                this.miViewkeyClip.Size = new System.Drawing.Size(190, 22);
				this.miViewkeyClip.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_MENU_VIEWKEYCLIP");
                this.miViewkeyClip.Click += new System.EventHandler(this.miViewkeyClip_Click);
                // 
                // miDeleteFillAndKeyLink
                // 
                this.miDeleteFillAndKeyLink.Name = "miDeleteFillAndKeyLink";
                this.miDeleteFillAndKeyLink.Size = new System.Drawing.Size(190, 22);
				this.miDeleteFillAndKeyLink.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_MENU_DELETEFK");
                this.miDeleteFillAndKeyLink.Click += new System.EventHandler(this.miDeleteFillAndKeyLink_Click);
                // 
                // toolStripSeparator3
                // 
                this.toolStripSeparator3.Name = "toolStripSeparator3";
                this.toolStripSeparator3.Size = new System.Drawing.Size(187, 6);
                // 
                // miRenameClip
                // 
                this.miRenameClip.Name = "miRenameClip";
                this.miRenameClip.Size = new System.Drawing.Size(190, 22);
				this.miRenameClip.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_MENU_RENAME");
                this.miRenameClip.Click += new System.EventHandler(this.miRenameClip_Click);
                // 
                // miModifyTCIn
                // 
                this.miModifyTCIn.Name = "miModifyTCIn";
                this.miModifyTCIn.Size = new System.Drawing.Size(190, 22);
				this.miModifyTCIn.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_MENU_MODDATE");
                this.miModifyTCIn.Click += new System.EventHandler(this.miModifyTCIn_Click);
                // 
                // toolStripSeparator4
                // 
                this.toolStripSeparator4.Name = "toolStripSeparator4";
                this.toolStripSeparator4.Size = new System.Drawing.Size(187, 6);
                // 
                // miEditClip
                // 
                this.miEditClip.Name = "miEditClip";
                this.miEditClip.Size = new System.Drawing.Size(190, 22);
				this.miEditClip.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_MENU_EDIT");
                this.miEditClip.Click += new System.EventHandler(this.miEditClip_Click);
                // 
                // miDuplicate
                // 
                this.miDuplicate.Name = "miDuplicate";
                this.miDuplicate.Size = new System.Drawing.Size(190, 22);
				this.miDuplicate.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_MENU_DUPLICATE");
                this.miDuplicate.Click += new System.EventHandler(this.miDuplicate_Click);
                // 
                // miMove
                // 
                this.miMove.Name = "miMove";
                this.miMove.Size = new System.Drawing.Size(190, 22);
				this.miMove.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_MENU_MOVE");
                this.miMove.Click += new System.EventHandler(this.miMove_Click);
                // 
                // toolStripSeparator5
                // 
                this.toolStripSeparator5.Name = "toolStripSeparator5";
                this.toolStripSeparator5.Size = new System.Drawing.Size(187, 6);
                // 
                // miProperties
                // 
                this.miProperties.Name = "miProperties";
                this.miProperties.Size = new System.Drawing.Size(190, 22);
				this.miProperties.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_MENU_PROPERTIES");
                this.miProperties.Click += new System.EventHandler(this.miProperties_Click);
                // 
                // toolStripSeparator6
                // 
                this.toolStripSeparator6.Name = "toolStripSeparator6";
                this.toolStripSeparator6.Size = new System.Drawing.Size(187, 6);
                // 
                // toolStripSeparator7
                // 
                this.toolStripSeparator7.Name = "toolStripSeparator7";
                this.toolStripSeparator7.Size = new System.Drawing.Size(187, 6);

                //
                // Protect
                //
                this.miProtect.Name = "miProtect";
                this.miProtect.Size = new System.Drawing.Size(190, 22);
				this.miProtect.Text = JallaDex.JallaDex.RessourceManager.GetString("DBCLIENT_MENU_PROTECT");
                this.miUnprotect.Text = JallaDex.JallaDex.RessourceManager.GetString("DBCLIENT_MENU_UNPROTECT");
                this.miProtect.Click += new EventHandler(this.miProtect_Click);

                //
                // Unprotect
                //
                this.miUnprotect.Name = "miUnprotect";
                this.miUnprotect.Size = new System.Drawing.Size(190, 22);
				this.miUnprotect.Text = JallaDex.JallaDex.RessourceManager.GetString("DBCLIENT_MENU_UNPROTECT");
                this.miUnprotect.Click += new EventHandler(this.miUnprotect_Click);

                // 
                // miShowHideVideoDisplay
                // 
                this.miShowHideVideoDisplay.Name = "miShowHideVideoDisplay";
                this.miShowHideVideoDisplay.Size = new System.Drawing.Size(190, 22);
				// No click handler is attached to this item here. Its clicks reach only the
				// subscribers added through ShowHideVideoDiplayClick.
				this.miShowHideVideoDisplay.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_MENU_SHOWHIDEVIDDISP");

				// met a jour le texte des menus avec les ressources courantes
				this.ChangeLanguage();
			}
			catch(Exception e)
			{
				dbg.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Public so the owner can call it after the UI culture changes. It sets only item texts
		/// from the current resources and does not touch visibility or enabled state.
		/// </summary>
		public void ChangeLanguage()
		{
			try
			{
				this.miParentSendTo.Text = JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CCONTEXTUALMENU_SENDTO");
				this.miParentBackupToNearline.Text = JallaDex.JallaDex.RessourceManager.GetString("DBCLIENT_MENU_BACKUPTO_NEARLINE");
				this.miParentRestoreToXT.Text = JallaDex.JallaDex.RessourceManager.GetString("DBCLIENT_MENU_RESTORE");
				this.miParentCopyByGigE.Text = JallaDex.JallaDex.RessourceManager.GetString("DBCLIENT_MENU_COPYBYGIGE");
				this.miPublish.Text = JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CCONTEXTUALMENU_PUBLISH");
				this.miViewkeyClip.Text = JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CCONTEXTUALMENU_VIEWKEY");
				this.miDeleteFillAndKeyLink.Text = JallaDex.JallaDex.RessourceManager.GetString("DBCLIENT_MENU_UNLINK");
				this.miRenameClip.Text = JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CCONTEXTUALMENU_RENAME");
				this.miModifyTCIn.Text = JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CCONTEXTUALMENU_MODIFY");
				this.miDuplicate.Text = JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CCONTEXTUALMENU_DUPLICATE");
				this.miEditClip.Text = JallaDex.JallaDex.RessourceManager.GetString("DBCLIENT_MENU_EDIT");
				this.miMove.Text = JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CCONTEXTUALMENU_MOVE");
				this.miProperties.Text = JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CCONTEXTUALMENU_PROPERTIES");
				this.miShowHideVideoDisplay.Text = JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CCONTEXTUALMENU_VIDEODISPLAY");
				this.miProtect.Text = JallaDex.JallaDex.RessourceManager.GetString("DBCLIENT_MENU_PROTECT");
				this.miUnprotect.Text = JallaDex.JallaDex.RessourceManager.GetString("DBCLIENT_MENU_UNPROTECT");
			}
			catch(Exception e)
			{
				dbg.Log.AddException(m_LogType, e);
			}
		}


		/// <summary>
		/// Resolves a target in one of two ways: a single selected grid row, whose Tag gives the
		/// clip ID, or the clip loaded in the player, which also gives an asset ID. It then shows
		/// the items that fit that target, enables them according to the user's rights, stores both
		/// IDs for the click handlers, and finally sets e.Cancel.
		/// </summary>
		private void m_cmsGlobal_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                // Returns before e.Cancel is set, so the menu opens with whatever visibility and
                // enabled state the previous opening left behind.
                if (this.m_TimelinePlayer.Timelinecontroller.PlayerControler2 == null)
                {
                    return;
                }

                // True means the menu must not open. It is copied into e.Cancel at the end of the
                // handler.
                bool bIsAHCvsMenu = false;
                int curIpClipID = -1;
                int curAssetID = -1;

                if ((sender != null) && (sender is ContextMenuStrip))
                {
					if (((ContextMenuStrip)sender).SourceControl != null)
					{
						if (((ContextMenuStrip)sender).SourceControl is DataGridView)
						{
							// Only exactly one selected row yields a target. The row's Tag is
							// unboxed to int, so a Tag of any other type throws, the exception is
							// logged, and the menu opens with the state of the previous opening.
							if (((DataGridView)((ContextMenuStrip)sender).SourceControl).SelectedRows.Count == 1)
							{
								curIpClipID = (int)(((DataGridView)((ContextMenuStrip)sender).SourceControl).SelectedRows[0].Tag);
							}
							else
							{
								// Zero or several selected rows in a grid cancel the menu.
								bIsAHCvsMenu = true;
							}
						}
					}
					
                    if (!bIsAHCvsMenu)
                    {
                        // Either the source is not a grid or the row's Tag was -1. In both cases
                        // the target falls back to the clip loaded in the player.
                        if (curIpClipID == -1)
                        {
                            this.miEditClip.Visible = false;
                            this.toolStripSeparator6.Visible = true;
                            this.miShowHideVideoDisplay.Visible = true;

                            // A non-zero LsmID on the player's current clip ID means both IDs come
                            // from the player's current asset item and asset. A non -1 curAssetID
                            // later makes the protect items visible.
                            if (this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.CurrentClipID.LsmID.Value != 0)
                            {
                                curIpClipID = this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.CurrentAssetItem.ID.Value;
                                curAssetID = this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.CurrentAsset.ID.Value;
                                
                                this.miRenameClip.Visible = true;
								this.miViewkeyClip.Visible = true;
								// View key is enabled only when the asset's FillAndKeyType is KEY
								// and the asset item's FillAndKeyLouthID is non-blank after
								// trimming. For example, a value of "  " trims to "" and leaves
								// the item disabled. The delete-link item below uses the same
								// test.
								if (this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.CurrentAsset.FillAndKeyType == CIPRemoteConstants.FillAndKeyType.KEY
									&& this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.CurrentAssetItem.FillAndKeyLouthID.Value.Trim() != "")
                                {
                                    this.miViewkeyClip.Enabled = true;
                                }
                                else
                                {
                                    this.miViewkeyClip.Enabled = false;
                                }

								this.miDeleteFillAndKeyLink.Visible = true;
								if (this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.CurrentAsset.FillAndKeyType == CIPRemoteConstants.FillAndKeyType.KEY
									&& this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.CurrentAssetItem.FillAndKeyLouthID.Value.Trim() != "")
                                {
                                    this.miDeleteFillAndKeyLink.Enabled = true;
                                }
                                else
                                {
                                    this.miDeleteFillAndKeyLink.Enabled = false;
                                }

                                this.toolStripSeparator3.Visible = true;
                            }
                            else
                            {
                                // No clip is loaded in the player, so almost every item is hidden.
                                // Only the show/hide item, made visible at the top of this branch,
                                // remains. The menu still opens because the cancel flag stays
                                // false.
                                this.miParentSendTo.Visible = false;
                                this.miParentBackupToNearline.Visible = false;
                                this.miParentRestoreToXT.Visible = false;
                                this.miParentCopyByGigE.Visible = false;

                                this.toolStripSeparator1.Visible = false;
                                this.miViewkeyClip.Visible = false;
                                this.miDeleteFillAndKeyLink.Visible = false;
                                this.miPublish.Visible = false;

                                this.toolStripSeparator2.Visible = false;
                                this.toolStripSeparator3.Visible = false;
                                this.miRenameClip.Visible = false;
                                this.miModifyTCIn.Visible = false;

                                this.toolStripSeparator4.Visible = false;
                                this.miDuplicate.Visible = false;
                                this.miMove.Visible = false;

                                this.toolStripSeparator5.Visible = false;
                                this.miProperties.Visible = false;

                                this.toolStripSeparator6.Visible = false;
                                this.miProtect.Visible = false;
                                this.miUnprotect.Visible = false;
                                this.toolStripSeparator7.Visible = false;
                            }
                        }
                        else
                        {
                            // Grid-row path: edit is offered, while the player-only items (rename,
                            // view key, delete link, show/hide, protect) are hidden. The common
                            // block below then shows the rest of the clip actions.
                            this.miEditClip.Visible = true;

                            this.miRenameClip.Visible = false;
                            this.toolStripSeparator3.Visible = false;

                            this.miViewkeyClip.Visible = false;

                            this.miDeleteFillAndKeyLink.Visible = false;

                            this.toolStripSeparator6.Visible = false;
                            this.miShowHideVideoDisplay.Visible = false;

                            this.miProtect.Visible = false;
                            this.miUnprotect.Visible = false;
                            this.toolStripSeparator7.Visible = false;
                        }
                    }
                }
				else
				{
					// The sender is not a ContextMenuStrip, so there is no source to inspect and
					// the menu is cancelled.
					bIsAHCvsMenu = true;
				}

                // Shared by both paths once a clip ID exists. Items hidden in the no-clip branch
                // are made visible again here.
                if (!bIsAHCvsMenu && curIpClipID != -1)
                {
                    this.miParentSendTo.Visible = true;
                    this.miParentBackupToNearline.Visible = true;
                    this.miParentRestoreToXT.Visible = true;
                    this.miParentCopyByGigE.Visible = true;

                    this.toolStripSeparator1.Visible = true;
                    this.miPublish.Visible = true;

                    this.toolStripSeparator2.Visible = true;
                    this.miModifyTCIn.Visible = true;

                    this.toolStripSeparator4.Visible = true;
                    this.miDuplicate.Visible = true;
                    this.miMove.Visible = true;

                    this.toolStripSeparator5.Visible = true;
                    this.miProperties.Visible = true;

                    // Only the player path sets curAssetID, so a grid-row target leaves the
                    // protect items and their separators hidden.
                    this.toolStripSeparator6.Visible = (curAssetID != -1);
                    this.miProtect.Visible = (curAssetID != -1);
                    this.miUnprotect.Visible = (curAssetID != -1);
                    this.toolStripSeparator7.Visible = (curAssetID != -1);

                    // These are the only assignments to the two fields, so skipping this block
                    // keeps the IDs from the previous opening.
                    m_IpClipIDForTheContextualMenu = curIpClipID;
                    m_AssetIDForTheContextualMenu = curAssetID;

                    CUserManager.UserManager.CanI(ASSET_ITEM.ASSETITEM_SEND_TO, curIpClipID);

					// Each action is enabled only if the user manager grants the matching
					// ASSET_ITEM right on this clip ID.
					this.miDuplicate.Enabled = CUserManager.UserManager.CanI(ASSET_ITEM.ASSETITEM_DUPLICATE, curIpClipID);
					this.miMove.Enabled = CUserManager.UserManager.CanI(ASSET_ITEM.ASSETITEM_MOVE, curIpClipID);
					this.miPublish.Enabled = CUserManager.UserManager.CanI(ASSET_ITEM.ASSETITEM_PUBLISH, curIpClipID);

					// Rename, modify TC in and edit are all gated by the same MODIFY_NAME right.
					this.miRenameClip.Enabled = CUserManager.UserManager.CanI(ASSET_ITEM.MODIFY_NAME, curIpClipID);
					this.miModifyTCIn.Enabled = CUserManager.UserManager.CanI(ASSET_ITEM.MODIFY_NAME, curIpClipID);
					this.miEditClip.Enabled = CUserManager.UserManager.CanI(ASSET_ITEM.MODIFY_NAME, curIpClipID);

					// Protect and unprotect are judged against the player's current asset item,
					// not against a grid row. They are visible only on the player path, where the
					// two are the same clip.
					if (this.ICanProtect(this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.CurrentAssetItem))
					{
						this.miProtect.Enabled = true;
					}
					else
					{
						this.miProtect.Enabled = false;
					}

					if (this.ICanUnprotect(this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.CurrentAssetItem))
					{
						this.miUnprotect.Enabled = true;
					}
					else
					{
						this.miUnprotect.Enabled = false;
					}

                    CUserManager.UserManager.CanI(ASSET_ITEM.ASSETITEM_SEND_TO, curIpClipID);

                    // A one-element list of the target clip. The same list object is passed as an
                    // array to the send-to rights check and then given to all three helpers.
                    List<int> iplist = new List<int>();
                    iplist.Add(curIpClipID);
                    this.m_SentoMenu.EnableSendToTarget = UserManager.CUserManager.UserManager.CanI(ASSET_ITEM.ASSETITEM_SEND_TO, iplist.ToArray());
                    // The send-to parent item takes the helper's flag, so it is disabled exactly
                    // when the helper's targets are. Backup and copy are always enabled here.
                    this.miParentSendTo.Enabled = this.m_SentoMenu.EnableSendToTarget;
                    this.miParentBackupToNearline.Enabled = true;
                    this.miParentCopyByGigE.Enabled = true;

                    // Restore is enabled only when the player's current asset item has Mode ENG.
                    this.miParentRestoreToXT.Enabled = (this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.CurrentAssetItem.Mode.Value == CIPRemoteConstants.Mode.ENG);


                    
                    // Assigned after the enabled flags. Each helper acts on this list when one of
                    // its entries is clicked.
                    this.m_SentoMenu.ListID = iplist;
                    this.m_BckNearline.ListID = iplist;
                    this.m_CopyByGigE.ListID = iplist;
                }

                // Runs on both paths, and only if the item was added in the constructor. The
                // player is asked each time whether a video panel is available for its current
                // channel.
                if (this.Items.Contains(this.miShowHideVideoDisplay))
                {
                    this.miShowHideVideoDisplay.Enabled = this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.IsVideoPanelAvailableForCurrentChannel();
                }

                // Set last. An exception earlier in the handler skips this line and is only
                // logged.
                e.Cancel = bIsAHCvsMenu;
			}
			catch(Exception ex)
			{
				dbg.Log.AddException(m_LogType, ex);
			}
		}

        /// <summary>
        /// Archives the clip stored by the latest opening to the target whose ID is carried in the
        /// clicked item's Tag. A sender whose Tag is not an int is ignored.
        /// </summary>
        private void Target_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((sender != null) && (sender is ToolStripMenuItem)
                    && (((ToolStripMenuItem)sender).Tag != null) && (((ToolStripMenuItem)sender).Tag is int))
                {
                    CXFileManager.XFileManager.ArchiveAssetItem((int)((ToolStripMenuItem)sender).Tag, this.m_ParentForm, m_IpClipIDForTheContextualMenu);
                }
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Publishes the stored clip ID through the user manager, which is also given the player's
        /// Avsp.
        /// </summary>
        private void miPublish_Click(object sender, System.EventArgs e)
        {
            try
            {
                CUserManager.UserManager.PublishWithSave(this.m_ParentForm, Elements.CLIP, this.m_IpClipIDForTheContextualMenu, this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.Avsp);
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shows the key thumbnail of the player's current asset item, not of the stored clip ID.
        /// Any previous popup is closed first, so if no thumbnail is returned, no popup remains
        /// open.
        /// </summary>
        private void miViewkeyClip_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.m_frmPopup != null && ! this.m_frmPopup.IsDisposed)
                {
                    this.m_frmPopup.Close();
                    this.m_frmPopup = null;
                }


                Bitmap Key = null;
                Key = DataClassAsset.GetKeyThumbnail(this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.CurrentAssetItem.AssetID.Value);
                if (Key != null)
                {
                    this.m_frmPopup = new frmPopup(Key);
                    this.m_frmPopup.Show();
                }
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Acts on the clip loaded in the player. The stored IDs are not used.
        /// </summary>
        private void miDeleteFillAndKeyLink_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.DeleteFillAndKeyLink();
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Pre-fills the dialog with the pending logical name when one has been set on the player,
        /// otherwise with the asset item's saved name. The rename is applied only when the dialog
        /// returns OK.
        /// </summary>
        private void miRenameClip_Click(object sender, System.EventArgs e)
        {
            try
            {
                ClipName cNewClipName = new ClipName();
                if (this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.LogicalNewClipNameUpdated)
                {
                    cNewClipName.IPClipName = this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.LogicalNewClipName;
                }
                else
                {
                    cNewClipName.IPClipName = this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.CurrentAssetItem.Name.Value;
                }

                if (cNewClipName.ShowDialog(this.m_ParentForm) == DialogResult.OK)
                {
                    this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.LogicalRenameClip(cNewClipName.IPClipName);
                }
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Delegates to the player's clip manager with the stored clip ID. The manager shows its
        /// own form.
        /// </summary>
        private void miModifyTCIn_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.IPClipManager.ModifyDateClipWithForm(this.m_IpClipIDForTheContextualMenu);
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same pattern as modify TC in: the player's clip manager opens its copy form for the
        /// stored clip ID.
        /// </summary>
        private void miDuplicate_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.IPClipManager.copyClipWithForm(this.m_IpClipIDForTheContextualMenu);
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Opens the clip manager's update form for the stored clip ID.
        /// </summary>
        private void miEditClip_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.IPClipManager.updateAssetItemWithForm(this.m_IpClipIDForTheContextualMenu);
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Checks the ASSET.EDIT right again at click time against the stored asset ID, then writes
        /// the PROTECTED_BY_PL status. The enabled state computed at opening is not trusted on its
        /// own.
        /// </summary>
        private void miProtect_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (UserManager.CUserManager.UserManager.CanI(ASSET.EDIT, this.m_AssetIDForTheContextualMenu))
                {
                    this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.IPClipManager.SetAssetProtectedStatus(this.m_AssetIDForTheContextualMenu, (short)CIPRemoteConstants.AssetProtectedStatus.PROTECTED_BY_PL);
                }
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same right check as protect, but writes the CLEAN status instead.
        /// </summary>
        private void miUnprotect_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (UserManager.CUserManager.UserManager.CanI(ASSET.EDIT, this.m_AssetIDForTheContextualMenu))
                {
                    this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.IPClipManager.SetAssetProtectedStatus(this.m_AssetIDForTheContextualMenu, (short)CIPRemoteConstants.AssetProtectedStatus.CLEAN);
                }
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Opens the clip manager's move form for the stored clip ID.
        /// </summary>
        private void miMove_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.IPClipManager.moveClipWithForm(this.m_IpClipIDForTheContextualMenu);
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }


		/// <summary>
		/// Returns true only when the item is non-null, its LsmID is positive, the user holds
		/// ASSET_ITEM.EDIT on it, and the database does not report it as protected. Any exception
		/// yields false.
		/// </summary>
		public bool ICanProtect(IpdDataObject.AssetItem _assetItem)
		{
			bool bResult = false;
			try
			{
                if (_assetItem != null && _assetItem.LsmID.Value > 0)
                {
                    
					bResult = UserManager.CUserManager.UserManager.CanI(ASSET_ITEM.EDIT, _assetItem.ID.Value);

                    // Because of short-circuit evaluation, the database is queried only when the
                    // rights check already passed.
                    if (bResult && ! this.IsIpProtected(_assetItem.ID.Value))
                    {
                        bResult = true;
                    }
                    else
                    {
                        bResult = false;
                    }
				}
			}
			catch(Exception e)
			{
				dbg.Log.AddException(m_LogType, e);
			}
			return bResult;
		}

        /// <summary>
        /// Mirror of ICanProtect: true only when the same preconditions hold and the database does
        /// report the item as protected.
        /// </summary>
        public bool ICanUnprotect(IpdDataObject.AssetItem _assetItem)
		{
			bool bResult = false;
			try
			{
                if (_assetItem != null && _assetItem.LsmID.Value > 0)
                {
					bResult = UserManager.CUserManager.UserManager.CanI(ASSET_ITEM.EDIT, _assetItem.ID.Value);
                    if (bResult && this.IsIpProtected(_assetItem.ID.Value))
                    {
                        bResult = true;
                    }
                    else
                    {
                        bResult = false;
                    }
				}
			}
			catch(Exception e)
			{
				dbg.Log.AddException(m_LogType, e);
			}
			return bResult;
		}

        /// <summary>
        /// Reads ProtectedStatus for one asset item through a connection opened just for this call
        /// and destroyed in finally. A non-positive ID, no matching row, or a NULL value all return
        /// false. Matching uses a bit test, so a status holding PROTECTED_BY_PL together with other
        /// bits still counts as protected.
        /// </summary>
        public bool IsIpProtected(int _assetItemID)
        {
            bool protectedStatus = false;     
            CIpRemoteDb.CIpRemoteDb m_IpRemoteDb = null;
            object oTemp = null;
            try
            {
                if (_assetItemID > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("IsIpProtected", m_LogType);

                    // The enum values are concatenated into the SQL as integers, while the item ID
                    // goes in as parameter @1. Only online, saved rows with a non-zero LsmID can
                    // match.
                    sb.Append("SELECT ProtectedStatus FROM AssetItem WHERE Online = " + ((int)CIPRemoteConstants.IsOnline.ONLINE)
                            + " AND Status = " + ((int)CIPRemoteConstants.Status.SAVED) + " AND LsmID <> 0 AND ID=@1");

                    if (m_IpRemoteDb.Scalar(ref oTemp, sb.ToString(), _assetItemID) == TorvoLinCode.OK)
                    {
                        if(oTemp != null && oTemp != DBNull.Value)
                        {
                            // Unboxing requires the column value to be a short. Any other boxed
                            // type throws InvalidCastException, which is caught and gives false.
                            short state = (short)oTemp;
                            if ((state & (short)CIPRemoteConstants.AssetProtectedStatus.PROTECTED_BY_PL) == (short)CIPRemoteConstants.AssetProtectedStatus.PROTECTED_BY_PL)
                            {
                                protectedStatus = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
                protectedStatus = false;
            }
            finally
            {
                // Runs on success and on failure, so the connection is always destroyed. A failure
                // while destroying is only logged.
                try
                {
                    if(m_IpRemoteDb != null)
                    {
                    	m_IpRemoteDb.Destroy();
                        m_IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    dbg.Log.AddException(m_LogType, ex);
                }
            }
            return protectedStatus;
        }

        /// <summary>
        /// Shows the properties of the stored clip ID through the user manager.
        /// </summary>
        private void miProperties_Click(object sender, System.EventArgs e)
        {
            try
            {
                CUserManager.UserManager.ShowProperties(this.m_ParentForm, Elements.CLIP, this.m_IpClipIDForTheContextualMenu);
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Removes an archive target through the file manager, with the parent form as owner. The
        /// stored IDs are not used.
        /// </summary>
        private void RemoveArchiveTarget_Click(object sender, System.EventArgs e)
        {
            try
            {
                CXFileManager.XFileManager.RemoveArchiveTarget(this.m_ParentForm);
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Adds an archive target through the file manager, with the parent form as owner.
        /// </summary>
        private void CreateArchiveTarget_Click(object sender, System.EventArgs e)
        {
            try
            {
                CXFileManager.XFileManager.AddArchiveTarget(this.m_ParentForm);
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Appends the stored clip to the playlist whose ID is in the clicked item's Tag. A non-int
        /// Tag is ignored.
        /// </summary>
        private void SendToPlaylist_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((sender != null) && (sender is ToolStripMenuItem)
                    && (((ToolStripMenuItem)sender).Tag != null) && (((ToolStripMenuItem)sender).Tag is int))
                {
                    this.m_TimelinePlayer.Timelinecontroller.PlayerControler2.AppendClipToPlaylist((int)((ToolStripMenuItem)sender).Tag, this.m_IpClipIDForTheContextualMenu);
                }
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The Tag must be a DataPrimitif&lt;int&gt; holding the bin ID. Any other type throws on
        /// the cast and is logged. The inserted element is the stored asset ID, which stays -1 when
        /// the latest opening used a grid row.
        /// </summary>
        private void SendToBin_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((sender != null) && (sender is ToolStripMenuItem) && (((ToolStripMenuItem)sender).Tag != null))
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)sender;
                    DataPrimitif<int> binsrvrID = (DataPrimitif<int>)item.Tag;
                    BinManager.BinManager.Instance.InsertElemInBin(binsrvrID.Value, this.m_AssetIDForTheContextualMenu, CIPRemoteConstants.BinElemType.ASSETITEM);
                }
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Archives the stored clip ID to the default target.
        /// </summary>
        private void ArchiveDefault_Click(object sender, System.EventArgs e)
        {
            try
            {
                CXFileManager.XFileManager.ArchiveDefault(m_IpClipIDForTheContextualMenu);
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds a map from serial number to name for LSM rows of type XT, excluding the given
        /// serial and rows whose State equals the StorageState.OK value. Rows with a NULL column
        /// are skipped. The map is empty when the connection is not CONNECTED or the select fails.
        /// Any exception, including a duplicate serial number rejected by Dictionary.Add, returns
        /// null.
        /// </summary>
        private Dictionary<int, string> GetAllNetworkXT(int _myLsmSerialNum)
        {
            CIpRemoteDb.CIpRemoteDb oIpRemoteDb = null;
            SqlDataReader drResult = null;

            Dictionary<int, string> mapListXT = new Dictionary<int, string>();
            try
            {
                oIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAllNetworkXT", m_LogType);
                string sQuery = "Select SerialNumber, Name from LSM where TypeMachine = @1 and SerialNumber <> @2 and LSM.State!= @3";

                if (oIpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    if (oIpRemoteDb.Select(ref drResult, sQuery, CIPRemoteConstants.TypeMachine.XT, _myLsmSerialNum, System.Convert.ToByte(CIPRemoteConstants.StorageState.OK)) == TorvoLinCode.OK)
                    {
                        while (drResult.Read())
                        {
                            if (!drResult.IsDBNull(0) && !drResult.IsDBNull(1))
                            {
                                mapListXT.Add(drResult.GetInt32(0), drResult.GetString(1));
                            }
                        }
                        // The reader is closed and set to null right after reading, so the finally
                        // block only closes it when an exception cut the loop short.
                        drResult.Close();
                        drResult = null;
                    }
                }
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
                return null;
            }
            finally
            {
                try
                {
                    if (drResult != null)
                    {
                        drResult.Close();
                        drResult = null;
                    }

                    // Destroyed on every path, including the early return of null from the catch
                    // block.
                    if (oIpRemoteDb != null)
                    {
                        oIpRemoteDb.Destroy();
                        oIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    dbg.Log.AddException(m_LogType, ex);
                }
            }
            return mapListXT;
        }

        /// <summary>
        /// Maps camera letters A to F, in either case, to 1 to 6. Every other character gives 0.
        /// For example, 'c' gives 3 and 'G' gives 0.
        /// </summary>
        private byte GetCameraID(char _camera)
        {
            try
            {
                if (_camera == 'A' || _camera == 'a')
                {
                    return 1;
                }
                else if (_camera == 'B' || _camera == 'b')
                {
                    return 2;
                }
                else if (_camera == 'C' || _camera == 'c')
                {
                    return 3;
                }
                else if (_camera == 'D' || _camera == 'd')
                {
                    return 4;
                }
                else if (_camera == 'E' || _camera == 'e')
                {
                    return 5;
                }
                else if (_camera == 'F' || _camera == 'f')
                {
                    return 6;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                dbg.Log.AddException(m_LogType, ex);
            }
            return 0;
        }

		#region IDisposable Members

		/// <summary>
		/// Only drops the references to the parent form and the player; nothing is disposed. After
		/// this call, handlers that reach m_TimelinePlayer throw NullReferenceException, and the
		/// exception is caught and logged.
		/// </summary>
		public void Destroy()
		{
			try
			{
                if (this.m_ParentForm != null)
                {
                    this.m_ParentForm = null;
                }
                this.m_TimelinePlayer = null;
			}
			catch(Exception e)
			{
				dbg.Log.AddException(m_LogType, e);
			}
		}

        /// <summary>
        /// Disposes the shared clip manager, then the three helpers, then the base menu with its
        /// items. Each field is set to null after disposal, so a repeated call skips the helpers
        /// that are already released.
        /// </summary>
        public new void Dispose()
        {
            try
            {
                if (this.m_IPClipManager != null)
                {
                    this.m_IPClipManager.Dispose();
                    this.m_IPClipManager = null;
                }

                if (this.m_SentoMenu != null)
                {
                    this.m_SentoMenu.Dispose();
                    this.m_SentoMenu = null;
                }

                if (this.m_BckNearline != null)
                {
                    this.m_BckNearline.Dispose();
                    this.m_BckNearline = null;
                }

                if (this.m_CopyByGigE != null)
                {
                    this.m_CopyByGigE.Dispose();
                    this.m_CopyByGigE = null;
                }

                base.Dispose();
            }
            catch (Exception e)
            {
                dbg.Log.AddException(m_LogType, e);
            }
        }

		#endregion
	}
}
