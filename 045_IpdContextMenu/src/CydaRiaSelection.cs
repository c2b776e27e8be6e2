/*
 * Builds a context menu that lists the source items of every CydaRia storage, and clicking one
 * links the given OCController to that source. RefreshMenu rebuilds the items from scratch each
 * time. It reads the user's channel-view setting, then puts the sources of the storage the
 * controller is linked to first, with the active source checked, followed by a separator. The
 * other storages' sources come next, either flat or grouped under one submenu per storage. Each
 * source item carries its SourceCtrlSourceItem in Tag, which the shared click handler reads back,
 * and the controller passed in is disposed along with the menu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using CydaRiaController;
using IpdDataObject;



namespace IpdContextMenu
{
    /// <summary>
    /// Context menu listing source channels of all CydaRia storages. Clicking a channel links the
    /// controller to that source.
    /// </summary>
    public class CydaRiaSelection : ContextMenuBase, IDisposable
    { 
        public bool DisplayOnlyXT
        {
            get { return m_DisplayOnlyXT; }
            set { m_DisplayOnlyXT = value; }        
        }

        private ToolStripSeparator tsmiSeparator1;
        
        /// <summary>
        /// Its current link decides which storage is listed first and which source is checked;
        /// Dispose also disposes it, so the menu takes ownership of it.
        /// </summary>
        private OCController m_CydaRiaControler;
        private bool m_DisplayOnlyXT = false;


        public CydaRiaSelection(IContainer _Container, Control _ParentControl, OCController _CydaRiaControler) : base(_Container, _ParentControl)
        {
            try
            {
                m_CydaRiaControler = _CydaRiaControler;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_ModuleName, ex);
            }
        }

        public override void ChangeLanguage()
        {

        }

        protected override void RefreshMenu()
        {
            // True only when the user setting equals ONLY_KEEP_ONLINE_STORAGES; then every storage
            // other than the linked one gets its own submenu instead of adding its sources to the
            // flat list.
            bool displayStructure = false;
            ToolStripMenuItem tsmiChannel = null;

            try
            {
                base.RefreshMenu();

                // Recuperation du parametre Utilisateur pour affichage par structure ou pas
                Settings.CSettingList.ViewXTStructure viewXTStructure = Settings.CSettingList.ViewXTStructure.KEEP_ALL_STORAGES;
                // The local starts at KEEP_ALL_STORAGES, which stays in effect, giving a flat
                // list, if the call does not write the ref argument.
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.CHANNELS_VIEW_STRUCTURE, ref viewXTStructure);
                displayStructure = viewXTStructure == Settings.CSettingList.ViewXTStructure.ONLY_KEEP_ONLINE_STORAGES ? true : false;

                // Recuperation de tous les storages CydaRia.
                System.Collections.Generic.List<IpdDataObject.Storage> aStorages = new List<Storage>(ChannelManager.CChannelManager.Instance.getAllCydaRiaStorage());
                List<SourceCtrlSourceItem> aItems = null;

                //Effacement des eventuels sous menus
                if (this.Items.Count > 0) this.Items.Clear();

                // Index in aStorages of the linked storage, or -1 when the controller is not
                // linked or its storage is not in the list; the second loop skips this index so
                // those sources are not listed twice.
                int storageFirstIndex = -1;
                bool isCurrentXT = false;
                for (int iStorage = 0; iStorage < aStorages.Count; iStorage++)
                {                    
                    isCurrentXT = false;

                    aItems = ChannelManager.CChannelManager.Instance.GetSourcesItemsOfAOCSTorage(aStorages[iStorage].ID.Value);

                    // A storage counts as current only while the controller is linked; otherwise
                    // nothing goes on top, no separator is added and no item is checked.
                    if ((m_CydaRiaControler.IsLinkToSource) && (aStorages[iStorage].ID.Value == m_CydaRiaControler.CurrentStorageID))
                        isCurrentXT = true;                        
                    
                    if (isCurrentXT)
                    {
                        storageFirstIndex = iStorage;

                        for (int iSource = 0; iSource < aItems.Count; iSource++)
                        {
                            tsmiChannel = new ToolStripMenuItem(aItems[iSource].Name.Value);
                            tsmiChannel.Tag = aItems[iSource];

                            // Cablage evenement Click
                            tsmiChannel.Click += new EventHandler(toolStripMenuItem_Click);
                                                        
                            // Poitionnement sur l'item courant (commutation affichage)
                            if ((m_CydaRiaControler.IsLinkToSource) && (aItems[iSource].ID.Value == m_CydaRiaControler.CurrentSourceItem.ID.Value))                            
                            {
                                // The active source is shown checked and disabled, so it cannot be
                                // clicked to re-link to the source already in use; the match uses
                                // the item ID, while a click links by SourceID.
                                tsmiChannel.Checked = true;
                                tsmiChannel.Enabled = false;
                            }

                            this.Items.Add(tsmiChannel);
                        }
                        // Only the first storage matching CurrentStorageID is placed on top, and
                        // its sources are always flat, whatever the structure setting.
                        break;
                    }
                }

                if (storageFirstIndex >= 0)
                {
                    // The separator is created once and reused across refreshes; clearing Items
                    // removes it from the menu but not from this field.
                    if (tsmiSeparator1 == null)
                        tsmiSeparator1 = new System.Windows.Forms.ToolStripSeparator();

                    this.Items.Add(tsmiSeparator1);
                }

                ToolStripMenuItem tsmiStorage = null;

                // Example: with storages A, B and C and the controller linked to B, the menu holds
                // B's sources, the separator, then A's and C's sources, flat or under submenus A
                // and C when grouping is on.
                for (int iStorage = 0; iStorage < aStorages.Count; iStorage++)
                {
                    if (iStorage != storageFirstIndex)
                    {                        
                        aItems = ChannelManager.CChannelManager.Instance.GetSourcesItemsOfAOCSTorage(aStorages[iStorage].ID.Value);

                        if (displayStructure)
                        {
                            tsmiStorage = new ToolStripMenuItem((String)aStorages[iStorage].Name);
                            this.Items.Add(tsmiStorage);
                        }

                        for (int iSource = 0; iSource < aItems.Count; iSource++)
                        {
                            tsmiChannel = new ToolStripMenuItem(aItems[iSource].Name.Value);
                            tsmiChannel.Tag = aItems[iSource];

                            // Cablage evenement Click
                            tsmiChannel.Click += new EventHandler(toolStripMenuItem_Click);

                            // Regroupement par structure en fonction du parametre utilisateur
                            if (displayStructure)
                                tsmiStorage.DropDownItems.Add(tsmiChannel);
                            else
                                this.Items.Add(tsmiChannel);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the menu keeps whatever items were
                // added before the failure.
                Log.CLog.Log.AddException(m_ModuleName, ex);
            }
        }

        protected override void InitToolStrip()
        {

        }

        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Items without a SourceCtrlSourceItem tag, such as the storage submenu headers,
                // do nothing when clicked.
                if(sender is ToolStripMenuItem && (((ToolStripMenuItem)sender).Tag is SourceCtrlSourceItem))
                    m_CydaRiaControler.LinkToOCControler(((SourceCtrlSourceItem)((ToolStripMenuItem)sender).Tag).SourceID.Value);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_ModuleName, ex);
            }
        }

        /// <summary>
        /// Dispose method, implements a default inherited of IDisposable
        /// </summary>
        public new void Dispose()
        {
            // The method hides the base Dispose with new; because the class lists IDisposable
            // again, calls through that interface reach this method, while calls through a
            // ContextMenuBase reference reach the base one.
            try
            {
                // The controller is disposed first, so the code that passed it in must not use it
                // once the menu is disposed.
                if (m_CydaRiaControler != null)
                    m_CydaRiaControler.Dispose();

                base.Dispose();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_ModuleName, ex);
            }
        }
    }
}
