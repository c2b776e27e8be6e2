/*
 * Builds a right-click menu for a grid of logs with edit, view, view-and-edit and delete items,
 * plus synchronize, thumbnail grab and protect items for the IPLogger grid. The owner sets ListID,
 * GridContainer and DeactivatePM. RefreshMenu then derives each item's Visible and Enabled flags
 * from those values, the user's permissions, log deactivation state and the player's link and
 * ready state. A click goes through toolStripMenuItem_Click, which reports the choice to the base
 * class and then calls the matching action; most actions hand off to the LoggingManager singleton.
 * Player controller events re-run RefreshMenu and Dispose detaches them, while each method outside
 * the properties logs and swallows its own exceptions.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using JallaDex;
using TorvoLinReturnCode;
using RenlaNix;
using IpdDataObject;
using Log.CLog;
using CLog = Log.CLog;
using LoggingManager;
using MetadataII;
using PlayerControler;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using UserManager;

namespace IpdContextMenu
{

    /// <summary>
    /// Context menu on top of ContextMenuBase; it implements IDisposable so that the player event
    /// subscriptions made in the constructor can be released.
    /// </summary>
    public class LogsGridView : ContextMenuBase, IDisposable
    {
        /// <summary>
        /// When true, the Protect item stays disabled whatever the permissions; RefreshMenu reads
        /// it through the DeactivatePM property.
        /// </summary>
        private bool m_DeactivatePM;
        /// <summary>
        /// IDs of the selected logs. Null or empty means no selection, which disables the main
        /// items and makes clicks do nothing. Index 0 is the log used for single-log actions and
        /// for filling the Grab submenu.
        /// </summary>
        private List<int> m_ListID;
        /// <summary>
        /// May be null. It gates the view, view-and-edit and synchronize items and is passed on to
        /// several LoggingManager actions.
        /// </summary>
        private CPlayerControler m_PlayerControler;
        /// <summary>
        /// Defaults to ClientDB, the enum's first value, so the IPLogger-only items stay hidden
        /// until the owner sets IPLogger.
        /// </summary>
        private GridContainerType m_GridContainer;
        /// <summary>
        /// The menu items below are created in InitToolStrip; ChangeLanguage fills their Text and
        /// RefreshMenu sets their Visible and Enabled state.
        /// </summary>
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem vieweditToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripSeparator separatorToolStripMenuItem;
        private ToolStripMenuItem SynchronizeToolStripMenuItem;
        /// <summary>
        /// The Grab item is also a submenu parent: RefreshMenu rebuilds its children and stores
        /// their asset item IDs in its Tag.
        /// </summary>
        private ToolStripMenuItem GrabToolStripMenuItem;
        private ToolStripSeparator separatorToolStripMenuItem2;
        private ToolStripMenuItem protectToolStripMenuItem;

        /// <summary>
        /// Keeps the player controller and, when one is given, subscribes to its link and
        /// ready-state events so the menu is re-evaluated whenever either changes. A null
        /// controller is accepted and simply leaves the player-dependent items disabled.
        /// </summary>
        public LogsGridView(IContainer _Container, Control _ParentControl, CPlayerControler _PlayerControler) :
            base(_Container, _ParentControl)
        {
            try
            {
                this.m_PlayerControler = _PlayerControler;
                if (this.m_PlayerControler != null)
                {
                    this.m_PlayerControler.LinkedChannelChanged += new CPlayerControler.LinkedChannelChangedHandler(this.m_PlayerControler_LinkedChannelChanged);
                    this.m_PlayerControler.PlayerReadyStateChanged += new CPlayerControler.PlayerReadyStateChangedHandler(this.m_PlayerControler_PlayerReadyStateChanged);
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        /// <summary>
        /// Fills each item's Text from the resource manager by key; separators have no text. The
        /// items must already exist from InitToolStrip, otherwise the first assignment throws and
        /// the failure is only logged.
        /// </summary>
        public override void ChangeLanguage()
        {
            try
            {
                this.editToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_MENU_EDIT");
                this.vieweditToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_MENU_VIEWANDEDIT");
                this.viewToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_MENU_VIEW");
                this.deleteToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_MENU_DELETE");
                this.SynchronizeToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_MENU_SYNCHRONIZE_WITH_PREVIEW");
                this.GrabToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_MENU_GRAB_THUMBNAIL");
                this.protectToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_MENU_PROTECT_LOGS");
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        /// <summary>
        /// Creates each item with the MenuItem value that identifies it and the shared click
        /// handler. The AddRange order is the display order: the four general actions, a separator,
        /// synchronize and grab, a second separator, then protect.
        /// </summary>
        protected override void InitToolStrip()
        {
            try
            {
                this.editToolStripMenuItem = this.NewTSMenuItem<MenuItem>("editToolStripMenuItem", MenuItem.Edit, new EventHandler(this.toolStripMenuItem_Click));
                this.vieweditToolStripMenuItem = this.NewTSMenuItem<MenuItem>("vieweditToolStripMenuItem", MenuItem.ViewAndEdit, new EventHandler(this.toolStripMenuItem_Click));
                this.viewToolStripMenuItem = this.NewTSMenuItem<MenuItem>("viewToolStripMenuItem", MenuItem.View, new EventHandler(this.toolStripMenuItem_Click));
                this.deleteToolStripMenuItem = this.NewTSMenuItem<MenuItem>("deleteToolStripMenuItem", MenuItem.Delete, new EventHandler(this.toolStripMenuItem_Click));
                this.SynchronizeToolStripMenuItem = this.NewTSMenuItem<MenuItem>("SynchronizeToolStripMenuItem", MenuItem.Synchronize, new EventHandler(this.toolStripMenuItem_Click));
                this.GrabToolStripMenuItem = this.NewTSMenuItem<MenuItem>("GrabToolStripMenuItem", MenuItem.GrabThumbnail, new EventHandler(this.toolStripMenuItem_Click));
                this.protectToolStripMenuItem = this.NewTSMenuItem<MenuItem>("protectToolStripMenuItem", MenuItem.Protect, new EventHandler(this.toolStripMenuItem_Click));
                this.separatorToolStripMenuItem = new ToolStripSeparator();
                this.separatorToolStripMenuItem2 = new ToolStripSeparator();
                Items.AddRange(new ToolStripItem[] 
                { 
                    this.editToolStripMenuItem, 
                    this.vieweditToolStripMenuItem, 
                    this.viewToolStripMenuItem, 
                    this.deleteToolStripMenuItem, 
                    this.separatorToolStripMenuItem, 
                    this.SynchronizeToolStripMenuItem, 
                    this.GrabToolStripMenuItem, 
                    this.separatorToolStripMenuItem2, 
                    this.protectToolStripMenuItem 
                });
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        /// <summary>
        /// Visibility is decided first from the grid type alone, and the enabled state then depends
        /// on the selection. Example: an IPLogger grid with one selected, non-deactivated log, a
        /// player linked to PGM, ready and at SpeedN 0, and a user with modify, execute and delete
        /// rights. With all of that, edit, view, view-and-edit, synchronize and delete are enabled.
        /// </summary>
        protected override void RefreshMenu()
        {
            try
            {
                // Runs before the settings below, so these take effect over whatever the base
                // refresh sets.
                base.RefreshMenu();
                if (this.m_GridContainer == GridContainerType.IPLogger)
                {
                    this.separatorToolStripMenuItem.Visible = true;
                    this.SynchronizeToolStripMenuItem.Visible = true;
                    this.GrabToolStripMenuItem.Visible = true;
                    this.separatorToolStripMenuItem2.Visible = true;
                    this.protectToolStripMenuItem.Visible = true;
                }
                else
                {
                    this.separatorToolStripMenuItem.Visible = false;
                    this.SynchronizeToolStripMenuItem.Visible = false;
                    this.GrabToolStripMenuItem.Visible = false;
                    this.separatorToolStripMenuItem2.Visible = false;
                    this.protectToolStripMenuItem.Visible = false;
                }
                if ((this.m_ListID != null) && (this.m_ListID.Count != 0))
                {
                    // Single-log rules follow. With several selected logs the else branch runs,
                    // and there only edit can stay enabled, through the multi-edit check.
                    if (this.m_ListID.Count == 1)
                    {
                        if (this.CanIEditLog(this.m_ListID[0]))
                        {
                            this.editToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            this.editToolStripMenuItem.Enabled = false;
                        }
                        // Viewing needs execute rights on the log, a player controller, a link to
                        // PGM and a ready player. View-and-edit additionally needs the edit check
                        // to pass.
                        if (((this.CanIViewLog(this.m_ListID[0]) && (this.m_PlayerControler != null)) && this.m_PlayerControler.IsLinkedToPGM) && this.m_PlayerControler.IsPlayerReady)
                        {
                            this.viewToolStripMenuItem.Enabled = true;
                            if (this.CanIEditLog(this.m_ListID[0]))
                            {
                                this.vieweditToolStripMenuItem.Enabled = true;
                            }
                            else
                            {
                                this.vieweditToolStripMenuItem.Enabled = false;
                            }
                        }
                        else
                        {
                            this.viewToolStripMenuItem.Enabled = false;
                            this.vieweditToolStripMenuItem.Enabled = false;
                        }
                        // Synchronize also requires SpeedN to be 0, on top of the modify,
                        // deactivation and player checks made in CanISynchronizeLog.
                        if (((this.CanISynchronizeLog(this.m_ListID[0]) && this.m_PlayerControler.IsLinkedToPGM) && this.m_PlayerControler.IsPlayerReady) && (this.m_PlayerControler.SpeedN == 0))
                        {
                            this.SynchronizeToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            this.SynchronizeToolStripMenuItem.Enabled = false;
                        }
                    }
                    else
                    {
                        // Edit passes only when every listed log may be modified and sits in an
                        // active logsheet. View, view-and-edit and synchronize act on a single
                        // log, so they are disabled.
                        this.editToolStripMenuItem.Enabled = this.CanIMultiEditLog(this.m_ListID);
                        this.vieweditToolStripMenuItem.Enabled = false;
                        this.viewToolStripMenuItem.Enabled = false;
                        this.SynchronizeToolStripMenuItem.Enabled = false;
                    }
                    if (this.CanIDeleteLogs(this.m_ListID))
                    {
                        this.deleteToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        this.deleteToolStripMenuItem.Enabled = false;
                    }
                    if (this.m_GridContainer == GridContainerType.IPLogger)
                    {
                        this.protectToolStripMenuItem.Visible = true;
                        // Protect needs DeactivatePM to be off as well as a true result from
                        // CanIProtectLogs.
                        if (!this.DeactivatePM && this.CanIProtectLogs(this.m_ListID))
                        {
                            this.protectToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            this.protectToolStripMenuItem.Enabled = false;
                        }
                        this.GrabToolStripMenuItem.Visible = true;
                        // The Grab submenu is rebuilt on every refresh. Old children are cleared
                        // and Tag is reset so no stale IDs survive, then one child is added for
                        // each asset item of the first selected log.
                        if ((this.m_ListID.Count > 0) && this.CanIGrabThumbnail(this.m_ListID))
                        {
                            this.GrabToolStripMenuItem.DropDownItems.Clear();
                            this.GrabToolStripMenuItem.Tag = null;
                            // Asset items are fetched only for the first selected log, even when
                            // several logs are selected.
                            List<AssetItem> itemsToPreload = LoggingManager.LoggingManager.Instance.GetItemsToPreload(this.m_ListID[0]);
                            if (itemsToPreload.Count > 0)
                            {
                                int[] assetItemIDs = new int[itemsToPreload.Count];
                                int index = 0;
                                // Child order and array order match, so a child's position in
                                // DropDownItems indexes its asset item ID in the parent's Tag.
                                // Example: items with IDs 7 and 12 give children at positions 0
                                // and 1 and a Tag of {7, 12}; clicking the second child yields 12.
                                foreach (AssetItem item in itemsToPreload)
                                {
                                    // Each child carries MenuItem.GrabThumbnail in its Tag so the
                                    // shared click handler sends it to the grab case, and its name
                                    // embeds the asset item ID.
                                    ToolStripMenuItem grabMenuItem = new ToolStripMenuItem {
                                        Name = "Grab_AssetItem" + item.ID.Value + "_ToolStripMenuItem",
                                        Text = item.Name.Value,
                                        Tag = MenuItem.GrabThumbnail
                                    };
                                    grabMenuItem.Click += new EventHandler(this.toolStripMenuItem_Click);
                                    this.GrabToolStripMenuItem.DropDownItems.Add(grabMenuItem);
                                    assetItemIDs[index++] = item.ID.Value;
                                }
                                // When there are no asset items, Tag stays null and no children
                                // exist.
                                this.GrabToolStripMenuItem.Tag = assetItemIDs;
                            }
                            // Enabled only when at least one child was added and the first
                            // selected log is not deactivated; the permission part was already
                            // checked by CanIGrabThumbnail.
                            this.GrabToolStripMenuItem.Enabled = (this.GrabToolStripMenuItem.DropDownItems.Count > 0) && !LoggingManager.LoggingManager.Instance.IsLogDeactivated(this.m_ListID[0]);
                        }
                        else
                        {
                            this.GrabToolStripMenuItem.Enabled = false;
                        }
                    }
                    else
                    {
                        this.protectToolStripMenuItem.Visible = false;
                        this.GrabToolStripMenuItem.Visible = false;
                    }
                }
                else
                {
                    // Only the four general items are disabled here. The synchronize, grab and
                    // protect items keep the Enabled state left by an earlier refresh.
                    this.editToolStripMenuItem.Enabled = false;
                    this.vieweditToolStripMenuItem.Enabled = false;
                    this.viewToolStripMenuItem.Enabled = false;
                    this.deleteToolStripMenuItem.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        /// <summary>
        /// Allowed when the user may modify all listed logs and a count query confirms that every
        /// ID belongs to a log in a non-deactivated logsheet. Example: IDs {4, 9, 15} build "...
        /// Log.ID IN (4,9,15)"; if log 9's logsheet is deactivated, the count is 2, not 3, so the
        /// result is false. IN matches each log once, so a list with a repeated ID counts fewer
        /// rows than its length and also yields false. A null or empty list returns false without
        /// any query.
        /// </summary>
        public bool CanIMultiEditLog(List<int> _ListID)
        {
            bool isAllowed = false;
            object logCount = null;
            string sSql = "";
            CIpRemoteDb.CIpRemoteDb oDb = null;
            try
            {
                if (((_ListID != null) && (_ListID.Count > 0)) && UserManager.CUserManager.UserManager.CanI(LOG.Modify, _ListID.ToArray()))
                {
                    sSql = "SELECT Count(Log.ID) FROM Log, Logsheet WHERE Logsheet.ID = Log.LogsheetID AND Logsheet.Deactivated = 0 AND Log.ID IN (";
                    for (int i = 0; i < _ListID.Count; i++)
                    {
                        sSql = sSql + _ListID[i].ToString() + ",";
                    }
                    // Removes the comma after the last ID before the list is closed.
                    sSql = sSql.TrimEnd(new char[] { ',' }) + ")";
                    oDb = new CIpRemoteDb.CIpRemoteDb("CanIMultiEditLog", LogType);
                    // Needs both an OK return code and a count equal to the list size. A null or
                    // unparsable count throws, and the catch also sets false.
                    if ((oDb.ExecScalar(ref logCount, sSql, false, new object[0]) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK) && (int.Parse(logCount.ToString()) == _ListID.Count))
                    {
                        isAllowed = true;
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
                isAllowed = false;
            }
            finally
            {
                try
                {
                    // The database object is destroyed whether the query succeeded or threw. A
                    // failure while destroying it is logged separately and does not change the
                    // returned result.
                    if (oDb != null)
                    {
                        oDb.Destroy();
                        oDb = null;
                    }
                }
                catch (Exception exception2)
                {
                    CLog.Log.AddException(this.GetType(), exception2);
                }
            }
            return isAllowed;
        }

        /// <summary>
        /// Hands the whole selection, the parent control and the player controller to
        /// LoggingManager.
        /// </summary>
        public void MultiEditLog(List<int> _ListID)
        {
            try
            {
                LoggingManager.LoggingManager.Instance.DoMultiEditLog(_ListID, base.ParentControl, this.m_PlayerControler);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        /// <summary>
        /// Requires modify rights and a log that is not deactivated; an exception leaves the result
        /// false.
        /// </summary>
        public bool CanIEditLog(int _ID)
        {
            bool isAllowed = false;
            try
            {
                isAllowed = UserManager.CUserManager.UserManager.CanI(LOG.Modify, new int[] { _ID }) && !LoggingManager.LoggingManager.Instance.IsLogDeactivated(_ID);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
            return isAllowed;
        }

        /// <summary>
        /// Loads the log record first. When it loads and has a positive profile ID, a metadata
        /// controller is built from that log profile and the log's stored values; otherwise null is
        /// passed as the controller.
        /// </summary>
        public void EditLog(int _ID)
        {
            try
            {
                IpdDataObject.Log log = new IpdDataObject.Log();
                MetadataController controller = null;
                log.ID.Value = _ID;
                if (log.LoadFromDB(false) && (log.ProfileID.Value > 0))
                {
                    controller = new MetadataController();
                    controller.LoadProfile(log.ProfileID.Value, CIPRemoteConstants.ProfileType.LOG);
                    controller.LoadValues(_ID);
                }
                LoggingManager.LoggingManager.Instance.DoEditLog(_ID, base.ParentControl, this.m_PlayerControler, controller);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        /// <summary>
        /// Requires delete rights over all IDs plus the list-based deactivation check. A null list
        /// throws inside the try and returns false.
        /// </summary>
        public bool CanIDeleteLogs(List<int> _ListID)
        {
            bool isAllowed = false;
            try
            {
                isAllowed = UserManager.CUserManager.UserManager.CanI(LOG.Delete, _ListID.ToArray()) && !LoggingManager.LoggingManager.Instance.IsLogDeactivated(_ListID);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
            return isAllowed;
        }

        /// <summary>
        /// Null or empty lists are ignored rather than passed to LoggingManager.
        /// </summary>
        public void DeleteLogs(List<int> _ListID)
        {
            try
            {
                if ((_ListID != null) && (_ListID.Count > 0))
                {
                    LoggingManager.LoggingManager.Instance.DoDeleteLogs(_ListID);
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        /// <summary>
        /// Only execute rights are checked here; RefreshMenu adds the player conditions.
        /// </summary>
        public bool CanIViewLog(int _ID)
        {
            bool isAllowed = false;
            try
            {
                isAllowed = UserManager.CUserManager.UserManager.CanI(LOG.Execute, new int[] { _ID });
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
            return isAllowed;
        }

        public void ViewLog(int _ID)
        {
            try
            {
                LoggingManager.LoggingManager.Instance.DoViewLog(_ID, this.m_PlayerControler);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        /// <summary>
        /// Combines the view and edit conditions into one check: execute and modify rights on the
        /// log, and the log not deactivated. RefreshMenu reaches the same result by composing
        /// CanIViewLog and CanIEditLog.
        /// </summary>
        public bool CanIEditAndViewLog(int _ID)
        {
            bool isAllowed = false;
            try
            {
                isAllowed = UserManager.CUserManager.UserManager.CanI(LOG.Execute, new int[] { _ID }) && (UserManager.CUserManager.UserManager.CanI(LOG.Modify, new int[] { _ID }) && !LoggingManager.LoggingManager.Instance.IsLogDeactivated(_ID));
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
            return isAllowed;
        }

        /// <summary>
        /// Prepares the metadata controller the same way as EditLog. The view-and-edit call takes
        /// the player controller before the parent control, the reverse of the edit call.
        /// </summary>
        public void EditAndViewLog(int _ID)
        {
            try
            {
                IpdDataObject.Log log = new IpdDataObject.Log();
                MetadataController controller = null;
                log.ID.Value = _ID;
                if (log.LoadFromDB(false) && (log.ProfileID.Value > 0))
                {
                    controller = new MetadataController();
                    controller.LoadProfile(log.ProfileID.Value, CIPRemoteConstants.ProfileType.LOG);
                    controller.LoadValues(_ID);
                }
                LoggingManager.LoggingManager.Instance.DoEditAndViewLog(_ID, this.m_PlayerControler, base.ParentControl, controller);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        /// <summary>
        /// Checks modify rights and an active log first. The player must then exist, and
        /// LoggingManager must report the log as synchronizable with it; the &amp;&amp; chain skips
        /// that call when the player is null.
        /// </summary>
        public bool CanISynchronizeLog(int _ID)
        {
            bool isAllowed = false;
            try
            {
                isAllowed = UserManager.CUserManager.UserManager.CanI(LOG.Modify, new int[] { _ID }) && !LoggingManager.LoggingManager.Instance.IsLogDeactivated(_ID);
                isAllowed = isAllowed && ((this.m_PlayerControler != null) && LoggingManager.LoggingManager.Instance.IsLogSynchronizableWithPlayer(_ID, this.m_PlayerControler));
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
            return isAllowed;
        }

        private void SynchronizeLog(int _ID)
        {
            try
            {
                LoggingManager.LoggingManager.Instance.DoSynchronizeLog(_ID, this.m_PlayerControler, base.ParentControl);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        /// <summary>
        /// Returns false when the first ID of the current ListID selection has no relevant media.
        /// Otherwise the modify and deactivation checks run over _IDs.
        /// </summary>
        public bool CanIProtectLogs(List<int> _IDs)
        {
            bool isAllowed = false;
            try
            {
                List<Media> logRelevantMedia = LoggingManager.LoggingManager.Instance.GetLogRelevantMedia(this.m_ListID[0]);
                if (logRelevantMedia.Count > 0)
                {
                    isAllowed = UserManager.CUserManager.UserManager.CanI(LOG.Modify, _IDs.ToArray()) && !LoggingManager.LoggingManager.Instance.IsLogDeactivated(_IDs);
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
            return isAllowed;
        }

        private void ProtectLogs(List<int> _IDs)
        {
            try
            {
                LoggingManager.LoggingManager.Instance.DoProtectlogs(_IDs, base.ParentControl);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        /// <summary>
        /// Checks only modify rights; RefreshMenu decides whether there is anything to grab and
        /// whether the log is active.
        /// </summary>
        public bool CanIGrabThumbnail(List<int> _IDs)
        {
            bool isAllowed = false;
            try
            {
                isAllowed = UserManager.CUserManager.UserManager.CanI(LOG.Modify, _IDs.ToArray());
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
            return isAllowed;
        }

        /// <summary>
        /// _mediaID is the asset item ID that the click handler takes from the Grab parent's Tag.
        /// </summary>
        private void GrabThumbnail(List<int> _IDs, int _mediaID)
        {
            try
            {
                LoggingManager.LoggingManager.Instance.DoGrabThumbnail(_IDs, _mediaID);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        /// <summary>
        /// Link changes alter the view and synchronize conditions, so the menu is recomputed.
        /// </summary>
        private void m_PlayerControler_LinkedChannelChanged()
        {
            try
            {
                this.RefreshMenu();
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        /// <summary>
        /// The new ready state is not read from the argument; RefreshMenu queries IsPlayerReady
        /// itself.
        /// </summary>
        private void m_PlayerControler_PlayerReadyStateChanged(bool _PlayerIsNowReady)
        {
            try
            {
                this.RefreshMenu();
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        public void Dispose()
        {
            try
            {
                // The two player event handlers are detached before the reference is cleared.
                if (this.m_PlayerControler != null)
                {
                    this.m_PlayerControler.LinkedChannelChanged -= new CPlayerControler.LinkedChannelChangedHandler(this.m_PlayerControler_LinkedChannelChanged);
                    this.m_PlayerControler.PlayerReadyStateChanged -= new CPlayerControler.PlayerReadyStateChangedHandler(this.m_PlayerControler_PlayerReadyStateChanged);
                    this.m_PlayerControler = null;
                }
                // Base disposal runs only after the player events are detached. From then on, the
                // PlayerControler property returns null.
                base.Dispose();
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        /// <summary>
        /// Ignores clicks from anything other than a ToolStripMenuItem and clicks made with no
        /// selection. The MenuItem in the sender's Tag is first reported through PerformMenuClick
        /// and then used to choose the action.
        /// </summary>
        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if ((sender is ToolStripMenuItem) && ((this.m_ListID != null) && (this.m_ListID.Count > 0)))
                {
                    MenuItem result = (MenuItem) ((ToolStripMenuItem) sender).Tag;
                    base.PerformMenuClick<MenuItem>(sender, new ContextMenuEventArgs<MenuItem>(result));
                    switch (result)
                    {
                        case MenuItem.Edit:
                            // More than one selected log goes to multi-edit; exactly one goes to
                            // single edit.
                            if (this.m_ListID.Count != 1)
                            {
                                this.MultiEditLog(this.m_ListID);
                            }
                            else
                            {
                                this.EditLog(this.m_ListID[0]);
                            }
                            return;

                        case MenuItem.Delete:
                            this.DeleteLogs(this.m_ListID);
                            return;

                        // View and view-and-edit act only on a single selection; otherwise the
                        // click does nothing beyond the notification.
                        case MenuItem.View:
                            if (this.m_ListID.Count == 1)
                            {
                                this.ViewLog(this.m_ListID[0]);
                            }
                            return;

                        case MenuItem.ViewAndEdit:
                            if (this.m_ListID.Count == 1)
                            {
                                this.EditAndViewLog(this.m_ListID[0]);
                            }
                            return;

                        case MenuItem.GrabThumbnail:
                            if (this.m_ListID.Count > 0)
                            {
                                // The clicked child's position in its parent submenu indexes the
                                // parent's Tag array that RefreshMenu filled.
                                ToolStripMenuItem ownerItem = ((ToolStripMenuItem) sender).OwnerItem as ToolStripMenuItem;
                                int index = ownerItem.DropDownItems.IndexOf((ToolStripMenuItem) sender);
                                if (index != -1)
                                {
                                    // Only the item that the asset loop in RefreshMenu adds to the
                                    // Grab submenu gets a name containing "AssetItem", so a click
                                    // on one of them takes the per-media branch. Any other child
                                    // item grabs for the whole selection through
                                    // LoggingManager.GrabThumbnail.
                                    if (!((ToolStripMenuItem)sender).Name.Contains("AssetItem"))
                                    {
                                        LoggingManager.LoggingManager.Instance.GrabThumbnail(this.m_ListID);
                                    }
                                    else
                                    {
                                        int mediaID = ((int[]) ownerItem.Tag)[index];
                                        this.GrabThumbnail(this.m_ListID, mediaID);
                                    }
                                }
                            }
                            return;

                        case MenuItem.Protect:
                            if (this.m_ListID.Count > 0)
                            {
                                this.ProtectLogs(this.m_ListID);
                            }
                            return;

                        // Synchronize uses only the first selected log.
                        case MenuItem.Synchronize:
                            if (this.m_ListID.Count > 0)
                            {
                                this.SynchronizeLog(this.m_ListID[0]);
                            }
                            return;
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(this.GetType(), exception);
            }
        }

        /// <summary>
        /// Set by the owner; the new value takes effect at the next RefreshMenu.
        /// </summary>
        public bool DeactivatePM
        {
            get
            {
                return this.m_DeactivatePM;
            }
            set
            {
                this.m_DeactivatePM = value;
            }
        }

        /// <summary>
        /// Set by the owner before the menu is refreshed or clicked. The list is stored as given,
        /// not copied, so later changes to it are seen here.
        /// </summary>
        public List<int> ListID
        {
            get
            {
                return this.m_ListID;
            }
            set
            {
                this.m_ListID = value;
            }
        }

        /// <summary>
        /// Read-only; null when no controller was supplied or after Dispose.
        /// </summary>
        public CPlayerControler PlayerControler
        {
            get
            {
                return this.m_PlayerControler;
            }
        }

        /// <summary>
        /// IPLogger shows the synchronize, grab and protect items with their separators, while
        /// ClientDB hides them.
        /// </summary>
        public GridContainerType GridContainer
        {
            get
            {
                return this.m_GridContainer;
            }
            set
            {
                this.m_GridContainer = value;
            }
        }

        public enum GridContainerType
        {
            ClientDB,
            IPLogger
        }

        /// <summary>
        /// Identifies each action; the values are stored in menu item Tags and switched on in
        /// toolStripMenuItem_Click.
        /// </summary>
        public enum MenuItem
        {
            Edit,
            ViewAndEdit,
            View,
            Delete,
            Synchronize,
            GrabThumbnail,
            Protect
        }
    }
}
