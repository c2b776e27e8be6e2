/*
 * Drives the per-software right-click menu on a client tile, turns the chosen menu action into a
 * queued Packet, and paints the tile itself. contextMenuApp_Opening runs first: it stores the
 * right-clicked IpdLabel in every menu item's Tag and shows or hides items from the label's
 * background colour. The click handlers read that Tag back and cast the label's own Tag to
 * IPDirectorInfos.SoftwareType. Actions that change remote state call SetDoingOperation(true)
 * before EnQueueCommand, so the busy flag is set before the request is queued. CompareTo orders
 * tiles by work group, then by client mode, user number and machine name.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


using CLog = Log.CLog;
using static ErrorManager.CErrorManager;

using RemoteProtocol;
using System.Xml.Serialization;
using NetConfiguration;
using System.Threading;
using System.Management;

using LorviDor;
using TORVOLINMessageBox;
using System.IO.Compression;
using CIpRemoteDb;

namespace Remote_Installer
{
    public partial class ucClient : UserControl, IComparable
    {
        #region App

        /// <summary>
        /// Starts the software shown by the label that opened the menu; the label reaches this
        /// handler through the Tag written in contextMenuApp_Opening, and the label's own Tag holds
        /// the SoftwareType.
        /// </summary>
        private void MenuItemAppStart_Click(object sender, EventArgs e)
        {
            try
            {
                // Three guards in order: the sender must be a menu item, its Tag must be set, and
                // that Tag must be an IpdLabel. Anything else is logged with the sender's type
                // instead of being cast.
                if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag != null && ((ToolStripMenuItem)sender).Tag is IpdLabel)
                {
                    StartApplication((IPDirectorInfos.SoftwareType)((IpdLabel)((ToolStripMenuItem)sender).Tag).Tag);
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MenuItemAppStart_Click --- bad type --- " + sender.GetType().ToString());
                }
            }
            catch (Exception ex)
            {
                // Any exception from the cast or from StartApplication is logged and swallowed, so
                // a failed click never reaches the WinForms message loop.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Mirror of MenuItemAppStart_Click with StopApplication; it needs the same Tag set up by
        /// contextMenuApp_Opening.
        /// </summary>
        private void MenuItemStop_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag != null && ((ToolStripMenuItem)sender).Tag is IpdLabel)
                {
                    StopApplication((IPDirectorInfos.SoftwareType)((IpdLabel)((ToolStripMenuItem)sender).Tag).Tag);
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MenuItemStop_Click --- bad type --- " + sender.GetType().ToString());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs before the menu appears and adapts it to the clicked label. The label's
        /// BackGroundColorFrom acts as its state: Red, YellowGreen/DarkGreen, White/OrangeRed, or
        /// anything else, which cancels the menu.
        /// </summary>
        private void contextMenuApp_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (((ContextMenuStrip)sender).SourceControl is IpdLabel)
                {
                    IpdLabel label = (IpdLabel)((ContextMenuStrip)sender).SourceControl;

                    if (label != null)
                    {
                        // Every action item gets the same label so its click handler knows which
                        // software is targeted; this must happen before the menu shows, because
                        // the handlers read only this Tag.
                        MenuItemAppStart.Tag = label;
                        MenuItemAppStop.Tag = label;
                        MenuItemAppKill.Tag = label;
                        MenuItemEditConfig.Tag = label;
                        MenuItemAutoStart.Tag = label;
                        MenuItemMonitor.Tag = label;
                        MenuItemAdvancedMonitor.Tag = label;

                        // Red state: only Kill stays visible, and Edit, AutoStart, AdvancedMonitor
                        // and both separators are hidden. MenuItemMonitor's visibility is never
                        // changed in this method, so it keeps whatever state it already had.
                        if (label.BackGroundColorFrom == System.Drawing.Color.Red)
                        {
                            MenuItemAppStart.Visible = false;
                            MenuItemAppStop.Visible = false;
                            MenuItemAppKill.Visible = true;
                            MenuItemEditConfig.Visible = false;
                            MenuItemAutoStart.Visible = false;
                            MenuItemAdvancedMonitor.Visible = false;
                            toolStripSeparator1AppAndEdit.Visible = false;
                            toolStripMenuItemSeparatorAutoStart.Visible = false;
                        }
                        else if (label.BackGroundColorFrom == System.Drawing.Color.YellowGreen || label.BackGroundColorFrom == System.Drawing.Color.DarkGreen)
                        {
                            MenuItemAppStart.Visible = false;
                            MenuItemAppStop.Visible = true;
                            MenuItemAppKill.Visible = true;

                            // In this state only IpScheduler is labelled "Edit Config"; every
                            // other type gets "View Config". toolStripMenuItemEdit_Click later
                            // compares the text against "View Config" to choose view mode.
                            if (((IPDirectorInfos.SoftwareType)label.Tag) != IPDirectorInfos.SoftwareType.IpScheduler)
                            {
                                MenuItemEditConfig.Text = "View Config";
                            }
                            else
                            {
                                MenuItemEditConfig.Text = "Edit Config";
                            }

                            MenuItemAdvancedMonitor.Visible = true;
                            MenuItemEditConfig.Visible = true;
                            toolStripSeparator1AppAndEdit.Visible = true;

                            // VtrEngine and Routing never offer the config item in this state,
                            // even though it was made visible just above.
                            if (((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.VtrEngine ||
                                ((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.Routing)
                            {
                                MenuItemEditConfig.Visible = false;
                            }

                            // AutoStart applies only to IpScheduler, VtrEngine, IPApi and IPDrive;
                            // for these the check mark is loaded from the matching flag in
                            // m_IPDirectorConfig.
                            if (((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.IpScheduler ||
                                ((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.VtrEngine ||
                                ((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.IPApi ||
                                ((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.IPDrive)
                            {
                                toolStripMenuItemSeparatorAutoStart.Visible = true;
                                MenuItemAutoStart.Visible = true;
                                // The handler is detached while Checked is set from the stored
                                // config so that loading the value does not run
                                // MenuItemAutoStart_CheckedChanged as if the user had clicked it.
                                // Removing it before adding it back also leaves exactly one
                                // subscription after each opening.
                                MenuItemAutoStart.CheckedChanged -= MenuItemAutoStart_CheckedChanged;

                                if (((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.IpScheduler)
                                {
                                    MenuItemAutoStart.Checked = m_IPDirectorConfig.AutoStartIPScheduler;
                                }
                                else if (((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.VtrEngine)
                                {
                                    MenuItemAutoStart.Checked = m_IPDirectorConfig.AutoStartVtrEngine;
                                }
                                else if (((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.IPDrive)
                                {
                                    MenuItemAutoStart.Checked = m_IPDirectorConfig.AutoStartIPDrive;
                                }
                                else if (((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.IPApi)
                                {
                                    MenuItemAutoStart.Checked = m_IPDirectorConfig.AutoStartIPApi;
                                }
                                MenuItemAutoStart.CheckedChanged += MenuItemAutoStart_CheckedChanged;
                            }
                            else
                            {
                                // Other software types have no AutoStart flag, so both the item
                                // and its separator are hidden.
                                toolStripMenuItemSeparatorAutoStart.Visible = false;
                                MenuItemAutoStart.Visible = false;
                            }
                        }
                        else if (label.BackGroundColorFrom == System.Drawing.Color.White || label.BackGroundColorFrom == System.Drawing.Color.OrangeRed)
                        {
                            // Start is offered only for White; OrangeRed shows the same menu but
                            // without Start.
                            MenuItemAppStart.Visible = label.BackGroundColorFrom == System.Drawing.Color.White;
                            MenuItemAppStop.Visible = false;
                            MenuItemAppKill.Visible = false;
                            MenuItemAdvancedMonitor.Visible = false;

                            MenuItemEditConfig.Text = "Edit Config";

                            // Same AutoStart loading as in the running state, with the handler
                            // again detached while the check mark is set.
                            if (((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.IpScheduler ||
                                        ((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.VtrEngine ||
                                        ((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.IPApi ||
                                        ((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.IPDrive)
                            {
                                toolStripMenuItemSeparatorAutoStart.Visible = true;
                                MenuItemAutoStart.Visible = true;
                                MenuItemAutoStart.CheckedChanged -= MenuItemAutoStart_CheckedChanged;

                                if (((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.IpScheduler)
                                {
                                    MenuItemAutoStart.Checked = m_IPDirectorConfig.AutoStartIPScheduler;
                                }
                                else if (((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.VtrEngine)
                                {
                                    MenuItemAutoStart.Checked = m_IPDirectorConfig.AutoStartVtrEngine;
                                }
                                else if (((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.IPDrive)
                                {
                                    MenuItemAutoStart.Checked = m_IPDirectorConfig.AutoStartIPDrive;
                                }
                                else if (((IPDirectorInfos.SoftwareType)label.Tag) == IPDirectorInfos.SoftwareType.IPApi)
                                {
                                    MenuItemAutoStart.Checked = m_IPDirectorConfig.AutoStartIPApi;
                                }

                                MenuItemAutoStart.CheckedChanged += MenuItemAutoStart_CheckedChanged;
                            }
                            else
                            {
                                toolStripMenuItemSeparatorAutoStart.Visible = false;
                                MenuItemAutoStart.Visible = false;
                            }

                            // Routing and VtrEngine hide the config item and its separator here as
                            // well. All other types show "Edit Config".
                            if (((IPDirectorInfos.SoftwareType)label.Tag) != IPDirectorInfos.SoftwareType.Routing &&
                                ((IPDirectorInfos.SoftwareType)label.Tag) != IPDirectorInfos.SoftwareType.VtrEngine)
                            {
                                MenuItemEditConfig.Visible = true;
                                toolStripSeparator1AppAndEdit.Visible = true;
                            }
                            else
                            {
                                MenuItemEditConfig.Visible = false;
                                toolStripSeparator1AppAndEdit.Visible = false;
                            }
                        }
                        else
                        {
                            // Any other background colour cancels the opening, so no menu is
                            // shown.
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "contextMenuApp_Opening --- bad type --- " + sender.GetType().ToString());
                }

                // Read-only mode is applied last and overrides the choices above: only viewing the
                // config remains, and its text is forced to "View Config" so the edit handler
                // opens in view mode. The block also runs when the source was not an IpdLabel or
                // when the opening was cancelled.
                if (m_frmServer.ReadOnly)
                {
                    toolStripSeparator1AppAndEdit.Visible = false;

                    MenuItemAppStart.Visible = false;
                    MenuItemAppStop.Visible = false;
                    MenuItemAppKill.Visible = false;

                    MenuItemEditConfig.Text = "View Config";
                    MenuItemEditConfig.Visible = true;

                    MenuItemAutoStart.Visible = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Asks for confirmation and then queues a Kill packet for the label's software type.
        /// Nothing is queued if the user answers No.
        /// </summary>
        private void MenuItemAppKill_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag != null && ((ToolStripMenuItem)sender).Tag is IpdLabel)
                {
                    string kind = "";

                    // Maps the software type to a display name for the prompt. Types not listed,
                    // such as IPDrive, leave kind empty, and the question then names no software.
                    switch ((IPDirectorInfos.SoftwareType)((IpdLabel)((ToolStripMenuItem)sender).Tag).Tag)
                    {
                        case IPDirectorInfos.SoftwareType.IPDirector: kind = "IP Director"; break;
                        case IPDirectorInfos.SoftwareType.IpScheduler: kind = "IP Scheduler"; break;
                        case IPDirectorInfos.SoftwareType.VtrEngine: kind = "VtrEngine"; break;
                        case IPDirectorInfos.SoftwareType.IPApi: kind = "IP API"; break;
                        case IPDirectorInfos.SoftwareType.SynchroDb: kind = "SynchroDB"; break;
                        case IPDirectorInfos.SoftwareType.Routing: kind = "IPD-Routing"; break;
                    }

                    if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Are you sure you want to kill this " + kind + " ?", "Kill",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The kill is not run here. It is queued with EnQueueCommand and, unlike
                        // the config updates, does not call SetDoingOperation first.
                        EnQueueCommand(new Packet(Protocol.Request.Action.Kill, (IPDirectorInfos.SoftwareType)((IpdLabel)((ToolStripMenuItem)sender).Tag).Tag));
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MenuItemAppKill_Click --- bad type --- " + sender.GetType().ToString());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion


        #region Edit

        /// <summary>
        /// Opens frmEditConfig for the label stored in the item's Tag. Each region compares that
        /// Tag by reference with one specific label field and, for most types, also needs the
        /// matching config to be present and, where checked, installed.
        /// </summary>
        private void toolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag != null && ((ToolStripMenuItem)sender).Tag is IpdLabel)
                {
                    #region routage
                    // Routing requires m_RoutageConfig to be non-null and IsInstalled; its work
                    // group is passed to the form.
                    if (((ToolStripMenuItem)sender).Tag == lRoutage && m_RoutageConfig != null && m_RoutageConfig.IsInstalled)
                    {
                        // View mode is used when the menu text is "View Config" or the label is
                        // YellowGreen. Example: a YellowGreen routing label opens read-only even
                        // if the item text says "Edit Config".
                        bool viewMode = ((ToolStripMenuItem)sender).Text == "View Config" || ((IpdLabel)((ToolStripMenuItem)sender).Tag).BackGroundColorFrom == System.Drawing.Color.YellowGreen;

                        // The form receives a Clone of the config, so edits stay in the copy until
                        // the dialog returns OK. m_RoutageConfig itself is left untouched here.
                        m_OpenedForm = new frmEditConfig((frmEditConfig.EditMode.Routage), this.m_MachineName, this.m_RoutageConfig.WorkGroup, viewMode);
                        ((frmEditConfig)m_OpenedForm).RoutageConfig = m_RoutageConfig.Clone();
                        // ShowDialog blocks until the form closes. m_OpenedForm keeps a reference
                        // to the last form opened.
                        m_OpenedForm.ShowDialog();

                        // Only OK sends anything: the busy flag is set first, and then the edited
                        // copy from the form is queued as an UpdateRoutageConfig packet.
                        if (m_OpenedForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            SetDoingOperation(true);
                            EnQueueCommand(new Packet(Protocol.Request.Action.UpdateRoutageConfig, ((frmEditConfig)m_OpenedForm).RoutageConfig));
                        }
                    }
                    #endregion

                    #region vtrengine
                    // VtrEngine follows the routing pattern, but with an empty work group. The
                    // form also receives m_DataBase itself, not a Clone as the later regions use.
                    if (((ToolStripMenuItem)sender).Tag == lVtrEngine && m_VtrEngineConfig != null && m_VtrEngineConfig.IsInstalled)
                    {
                        bool viewMode = ((ToolStripMenuItem)sender).Text == "View Config" || ((IpdLabel)((ToolStripMenuItem)sender).Tag).BackGroundColorFrom == System.Drawing.Color.YellowGreen;

                        m_OpenedForm = new frmEditConfig((frmEditConfig.EditMode.VtrEngine), this.m_MachineName, "", viewMode);
                        ((frmEditConfig)m_OpenedForm).VtrEngineConfig = m_VtrEngineConfig.Clone();
                        ((frmEditConfig)m_OpenedForm).DataBase = m_DataBase;
                        m_OpenedForm.ShowDialog();

                        // On OK the edited VtrEngine copy is queued as UpdateVtrConfig after the
                        // busy flag is set.
                        if (m_OpenedForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            SetDoingOperation(true);
                            EnQueueCommand(new Packet(Protocol.Request.Action.UpdateVtrConfig, ((frmEditConfig)m_OpenedForm).VtrEngineConfig));
                        }
                    }
                    #endregion

                    #region synchrodb
                    // SynchroDB opens read-only for YellowGreen and also for DarkGreen, so a
                    // DarkGreen label cannot be edited here.
                    if (((ToolStripMenuItem)sender).Tag == lSynchroDb && m_SynchroDBConfig != null && m_SynchroDBConfig.IsInstalled)
                    {
                        bool viewMode = ((ToolStripMenuItem)sender).Text == "View Config" || ((IpdLabel)((ToolStripMenuItem)sender).Tag).BackGroundColorFrom == System.Drawing.Color.YellowGreen || ((IpdLabel)((ToolStripMenuItem)sender).Tag).BackGroundColorFrom == System.Drawing.Color.DarkGreen;

                        m_OpenedForm = new frmEditConfig((frmEditConfig.EditMode.SynchroDB), this.m_MachineName, "", viewMode);
                        ((frmEditConfig)m_OpenedForm).SynchroDBConfig = m_SynchroDBConfig.Clone();
                        // The database is cloned only when one is present. With a null m_DataBase
                        // the form's DataBase is simply not set.
                        if (m_DataBase != null)
                            ((frmEditConfig)m_OpenedForm).DataBase = m_DataBase.Clone();
                        m_OpenedForm.ShowDialog();

                        if (m_OpenedForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            SetDoingOperation(true);
                            EnQueueCommand(new Packet(Protocol.Request.Action.UpdateSynchroDBConfig, ((frmEditConfig)m_OpenedForm).SynchroDBConfig));
                        }
                    }
                    #endregion

                    #region IPD
                    // IP Director follows the same sequence: installed check, cloned config and
                    // optional cloned database, then UpdateIpDirectorConfig on OK.
                    if (((ToolStripMenuItem)sender).Tag == lIPD && m_IPDirectorConfig != null && m_IPDirectorConfig.IsInstalled)
                    {
                        bool viewMode = ((ToolStripMenuItem)sender).Text == "View Config" || ((IpdLabel)((ToolStripMenuItem)sender).Tag).BackGroundColorFrom == System.Drawing.Color.YellowGreen;

                        m_OpenedForm = new frmEditConfig((frmEditConfig.EditMode.IPDirector), this.m_MachineName, "", viewMode);
                        ((frmEditConfig)m_OpenedForm).IPDirectorConfig = m_IPDirectorConfig.Clone();
                        if (m_DataBase != null)
                            ((frmEditConfig)m_OpenedForm).DataBase = m_DataBase.Clone();
                        m_OpenedForm.ShowDialog();

                        if (m_OpenedForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            SetDoingOperation(true);
                            EnQueueCommand(new Packet(Protocol.Request.Action.UpdateIpDirectorConfig, ((frmEditConfig)m_OpenedForm).IPDirectorConfig));
                        }
                    }
                    #endregion

                    #region IPDrive
                    // IPDrive uses lblIPDrive and sends UpdateIPDriveConfig on OK, following the
                    // same steps.
                    if (((ToolStripMenuItem)sender).Tag == lblIPDrive && m_IPDriveConfig != null && m_IPDriveConfig.IsInstalled)
                    {
                        bool viewMode = ((ToolStripMenuItem)sender).Text == "View Config" || ((IpdLabel)((ToolStripMenuItem)sender).Tag).BackGroundColorFrom == System.Drawing.Color.YellowGreen;

                        m_OpenedForm = new frmEditConfig((frmEditConfig.EditMode.IPDrive), this.m_MachineName, "", viewMode);
                        ((frmEditConfig)m_OpenedForm).IPDriveConfig = m_IPDriveConfig.Clone();
                        if (m_DataBase != null)
                            ((frmEditConfig)m_OpenedForm).DataBase = m_DataBase.Clone();
                        m_OpenedForm.ShowDialog();

                        if (m_OpenedForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            SetDoingOperation(true);
                            EnQueueCommand(new Packet(Protocol.Request.Action.UpdateIPDriveConfig, ((frmEditConfig)m_OpenedForm).IPDriveConfig));
                        }
                    }
                    #endregion

                    #region IPScheduler
                    // IPScheduler only needs m_IPDirectorConfig to be non-null and passes no
                    // config object to the form. It treats DarkGreen as view mode, and after the
                    // dialog it queues no packet whatever the result.
                    if (((ToolStripMenuItem)sender).Tag == lIPScheduler && m_IPDirectorConfig != null)
                    {
                        bool viewMode = ((ToolStripMenuItem)sender).Text == "View Config" || ((IpdLabel)((ToolStripMenuItem)sender).Tag).BackGroundColorFrom == System.Drawing.Color.YellowGreen || ((IpdLabel)((ToolStripMenuItem)sender).Tag).BackGroundColorFrom == System.Drawing.Color.DarkGreen;

                        m_OpenedForm = new frmEditConfig((frmEditConfig.EditMode.IPScheduler), this.m_MachineName, "", viewMode);
                        if (m_DataBase != null)
                            ((frmEditConfig)m_OpenedForm).DataBase = m_DataBase.Clone();
                        m_OpenedForm.ShowDialog();
                    }
                    #endregion

                    #region IpApi
                    // IpApi needs only a non-null m_IpAPIConfig; IsInstalled is not checked.
                    if (((ToolStripMenuItem)sender).Tag == lblIpAPI && m_IpAPIConfig != null)
                    {
                        bool viewMode = ((ToolStripMenuItem)sender).Text == "View Config" || ((IpdLabel)((ToolStripMenuItem)sender).Tag).BackGroundColorFrom == Color.YellowGreen;

                        m_OpenedForm = new frmEditConfig((frmEditConfig.EditMode.IPApi), m_MachineName, "", viewMode);
                        // In Isolated client mode ForceProxy is set on the stored m_IpAPIConfig
                        // before cloning, so both the stored object and the copy shown in the form
                        // carry true.
                        if (m_RemoteInstallerInfos.ClientMode == ClientModes.Isolated)
                        {
                            m_IpAPIConfig.ForceProxy = true;
                        }

                        ((frmEditConfig)m_OpenedForm).IPApiConfig = m_IpAPIConfig.Clone();
                        m_OpenedForm.ShowDialog();

                        // On OK the edited IpApi copy is queued as UpdateIPAPIConfig after the
                        // busy flag is set.
                        if (m_OpenedForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            SetDoingOperation(true);
                            EnQueueCommand(new Packet(Protocol.Request.Action.UpdateIPAPIConfig, ((frmEditConfig)m_OpenedForm).IPApiConfig));
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Monitoring
        /// <summary>
        /// Opens the standard monitor for the label's software with this client's database, name
        /// and IP. The casts are not guarded, so a sender or Tag of the wrong type throws and is
        /// logged.
        /// </summary>
        private void MenuItemMonitor_Click(object sender, EventArgs e)
        {
            try
            {
                frmStart.OpenMonitor((IPDirectorInfos.SoftwareType)((IpdLabel)((ToolStripMenuItem)sender).Tag).Tag, m_DataBase, MachineName, MachineIP, false);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Same as MenuItemMonitor_Click except that the last argument is true, which selects the
        /// advanced monitor.
        /// </summary>
        private void MenuItemAdvancedMonitor_Click(object sender, EventArgs e)
        {
            try
            {
                frmStart.OpenMonitor((IPDirectorInfos.SoftwareType)((IpdLabel)((ToolStripMenuItem)sender).Tag).Tag, m_DataBase, MachineName, MachineIP, true);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        /// <summary>
        /// Sort order for client tiles. Different work groups sort by work group name; within a
        /// group, Client-mode tiles come first, ordered by NumUser and then by machine name.
        /// </summary>
        public int CompareTo(object obj)
        {
            try
            {
                if (obj is ucClient)
                {
                    // Work-group equality ignores case through ToLower, but the fallback at the
                    // end uses string.Compare. Example: "Prod" and "prod" count as the same group
                    // here and never reach that fallback.
                    if (((ucClient)obj).WorkGroup.ToLower() == WorkGroup.ToLower())
                    {
                        if (ClientMode == ClientModes.Client && ((ucClient)obj).ClientMode == ClientModes.Client)
                        {
                            if (NumUser != ((ucClient)obj).NumUser)
                            {
                                // The difference gives the order. Example: NumUser 3 against 5
                                // returns -2, so the tile with user 3 sorts first.
                                return NumUser - ((ucClient)obj).NumUser;
                            }
                            else
                            {

                                // Equal user numbers fall back to a plain string.Compare of the
                                // machine names.
                                return string.Compare(MachineName, ((ucClient)obj).MachineName);
                            }
                        }
                        else
                        {
                            // When only one side is Client, that side sorts first: -1 if it is
                            // this tile, 1 if it is the other.
                            if (ClientMode == ClientModes.Client)
                            {
                                return -1;
                            }
                            else if (((ucClient)obj).ClientMode == ClientModes.Client)
                            {
                                return 1;
                            }
                            else
                            {
                                // Two non-Client tiles sort by name when their modes are equal.
                                // Otherwise they sort by the numeric values of the ClientModes
                                // enum, the smaller value first.
                                if (ClientMode == ((ucClient)obj).ClientMode)
                                {
                                    return string.Compare(MachineName, ((ucClient)obj).MachineName);
                                }
                                else
                                {
                                    return (int)ClientMode - (int)((ucClient)obj).ClientMode;
                                }
                            }
                        }
                    }
                    else
                    {
                        return string.Compare(WorkGroup, ((ucClient)obj).WorkGroup);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // Reached when obj is not a ucClient or an exception was logged; this tile is then
            // reported as the smaller one.
            return -1;
        }

        #region Set methods
        /// <summary>
        /// Shortcut that always passes true for the auto mode flag, the value every caller in this
        /// file relies on.
        /// </summary>
        private void SetDoingOperation(bool _value)
        {
            SetDoingOperation(_value, true);
        }
        /// <summary>
        /// Records the auto mode flag on every call. The rest runs only when the busy state
        /// actually changes, so repeated calls with the same value do nothing else.
        /// </summary>
        private void SetDoingOperation(bool _value, bool _automode)
        {
            try
            {
                m_AutoRefeshMode = _automode;
                if (m_DoingOperation != _value)
                {
                    m_DoingOperation = _value;
                    // Any open context menu is closed when the busy state flips, so a menu built
                    // for the earlier state cannot be used.
                    if (contextMenuApp.Visible)
                    {
                        contextMenuApp.Hide();
                    }
                    // w is invoked only when it is non-null and only after m_DoingOperation
                    // already holds the new value.
                    if (w != null)
                    {
                        w();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Changes the busy flag like SetDoingOperation, but leaves m_AutoRefeshMode and the
        /// context menu alone. It disables the whole control while busy and re-enables it when the
        /// flag clears.
        /// </summary>
        private void I_SetDoingOperation(bool _value)
        {
            try
            {
                if (m_DoingOperation != _value)
                {
                    m_DoingOperation = _value;
                    if (m_DoingOperation)
                    {
                        // Enabled is written only when it differs from the target, so a call that
                        // matches the current state does not assign Enabled again.
                        if (this.Enabled) this.Enabled = false;
                    }
                    else
                    {
                        if (!this.Enabled) this.Enabled = true;
                    }
                    if (w != null)
                    {
                        w();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Set methods

        #region Others Methods

        /// <summary>
        /// Public entry point for pushing a new database: the control is marked busy before the
        /// UpdateDatabase packet is queued, in the same order as the config edits.
        /// </summary>
        public void UpdateDatabase(DataBase _NewDataBase)
        {
            try
            {
                SetDoingOperation(true);
                EnQueueCommand(new Packet(Protocol.Request.Action.UpdateDatabase, _NewDataBase));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Empties m_WaintingForBlock while holding a lock on that same list. It also writes a log
        /// line under the machine-name log type before clearing.
        /// </summary>
        public void ClearWaitingForBlockList()
        {
            try
            {
                lock (m_WaintingForBlock)
                {
                    CLog.Log.AddLog(m_LogWithMachineName, "ClearWaitingForBlockList");

                    m_WaintingForBlock.Clear();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Others method

        #region paint
        /// <summary>
        /// Draws the tile background as a rounded shape. The shape is rebuilt only when the control
        /// size changes and is reused on later paints.
        /// </summary>
        private void ucClient_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The shape is 5 pixels smaller than the control in each direction, with 16-pixel
                // corners. Example: a 200x80 control gives a 195x75 shape at the origin, and rr
                // and gp are recreated only when that target size changes.
                if (rr.Size != new System.Drawing.Size(this.Size.Width - 5, this.Size.Height - 5))
                {
                    rr = new RoundedRectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(this.Size.Width - 5, this.Size.Height - 5), RoundedCorner.All, 16.0F);
                    gp = rr.ToGraphicsPath();
                }

                // Red, Yellow, Orange and OrangeRed are filled solid with the matching shared
                // system brush. Those brushes belong to the framework and are not disposed here.
                if (m_BackColor == Color.Red || m_BackColor == Color.Yellow || m_BackColor == Color.OrangeRed || m_BackColor == Color.Orange)
                {
                    e.Graphics.FillPath(m_BackColor == Color.Red ? Brushes.Red : m_BackColor == Color.Yellow ? Brushes.Yellow : m_BackColor == Color.Orange ? Brushes.Orange : Brushes.OrangeRed, gp);
                }
                else
                {
                    // Every other colour gets a diagonal gradient from m_BackColor to the system
                    // gradient caption colour. This brush is created on each paint and disposed by
                    // the using block.
                    using (var lgb = new System.Drawing.Drawing2D.LinearGradientBrush(rr.ToRectangle(),
                        m_BackColor, SystemColors.GradientActiveCaption, LinearGradientMode.ForwardDiagonal))
                    {
                        e.Graphics.FillPath(lgb, gp);
                    }
                }
                // The local machine's tile also gets an icon from the shared 32x32 image list,
                // drawn 40 pixels left of the right edge and 2 pixels from the top.
                if (this.IsLocalMachine)
                {
                    e.Graphics.DrawImage(IpdImages.ipdImage.ImageList32x32.Images[127], new System.Drawing.Point(this.Width - 40, 2));
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion


        /// <summary>
        /// Starts doSendVersion on a new thread with the file name and waiting time wrapped in a
        /// SendVersionParam, and returns true only if the thread was started.
        /// </summary>
        public bool SendVersion(string _FileName, int _WaitingTime)
        {
            bool ret = false;
            try
            {
                // All three conditions must hold: no send thread is already stored, the framework
                // check has run, and it found the expected framework. While m_ThreadSendVersion
                // stays non-null, further calls return false and start nothing.
                if (m_ThreadSendVersion == null && m_FrameworkHasBeenTested && m_GoodFrameworkIsInstalled)
                {
                    m_ThreadSendVersion = new Thread(new ParameterizedThreadStart(doSendVersion));
                    m_ThreadSendVersion.Start(new SendVersionParam(_FileName, _WaitingTime));
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // False means either that a precondition failed or that creating or starting the
            // thread threw. The exception is logged in that case, not rethrown.
            return ret;
        }
    }
}
