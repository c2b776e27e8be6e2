/*
 * Presents a context menu for choosing one online storage and reports the choice through an
 * IpdButton and the SelectedStorage field. RefreshMenu queries the Storage table through
 * GetStorages. It lists a NONE entry, then, if any storages came back, a separator and one item
 * per storage labeled with its two-digit NumUser and name. The click handler copies the choice
 * into the button's Tag and Text and repaints the parent control. Setting OnlyWithSerialLink
 * before a refresh narrows the query to storages whose AccessOnlyViaSDTI is 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using IpdDataObject;




namespace IpdContextMenu
{
    public class XTSelection : ContextMenuBase, IDisposable
    {
        /// <summary>
        /// Holds the storage chosen by the last click on a storage item; choosing NONE leaves it
        /// unchanged.
        /// </summary>
        public Storage SelectedStorage;

        private LorviDor.IpdButton m_ipdButton;
        private Control m_ParentControl;

        private bool m_onlyWithSerialLink = false;
        /// <summary>
        /// Gets or sets a value indicating whether only with serial link.
        /// </summary>
        /// <value>
        /// <c>true</c> if only with serial link; otherwise, <c>false</c>.
        /// </value>
        public bool OnlyWithSerialLink
        {
            get { return m_onlyWithSerialLink; }
            set { m_onlyWithSerialLink = value; }
        }

        public XTSelection(IContainer _Container, Control _ParentControl, LorviDor.IpdButton _ipdButton) : base(_Container, _ParentControl)
        {
            try
            {
                m_ParentControl = _ParentControl;
                m_ipdButton = _ipdButton;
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
            ToolStripMenuItem tsmiChannel = null;

            try
            {

                base.RefreshMenu();
                // Reset on each refresh, so SelectedStorage stays null until the user clicks a
                // storage, even if the button still shows an earlier choice.
                SelectedStorage = null;

                //Effacement des eventuels sous menus
                if (this.Items.Count > 0) this.Items.Clear();

                List<Storage> storages = GetStorages(m_onlyWithSerialLink);

                tsmiChannel = new ToolStripMenuItem();
                tsmiChannel.Text = JallaDex.JallaDex.RsxMgr.GetString("NONE");
                // A null Tag marks the NONE entry, which tsiXT_Click uses to reset the button.
                tsmiChannel.Tag = null;
                tsmiChannel.Click += new EventHandler(tsiXT_Click);
                this.Items.Add(tsmiChannel);

                // GetStorages returns null when its query throws, so a null list and an empty one
                // both leave only the NONE item.
                if ((storages != null) && (storages.Count > 0))
                {
                    ToolStripSeparator tsmiSeparator1 = new System.Windows.Forms.ToolStripSeparator();
                    this.Items.Add(tsmiSeparator1);

                    foreach (Storage aStorage in storages)
                    {
                        tsmiChannel = new ToolStripMenuItem();
                        // NumUser is zero-padded to two digits, so NumUser 7 with name Main gives
                        // "07 Main"; tsiXT_Click builds the same label for the button.
                        tsmiChannel.Text = aStorage.NumUser.Value.ToString("00") + " " + aStorage.Name.Value;
                        tsmiChannel.Tag = aStorage;
                        tsmiChannel.Click += new EventHandler(tsiXT_Click);
                        this.Items.Add(tsmiChannel);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_ModuleName, ex);
            }
        }

        protected override void InitToolStrip()
        {

        }

        public List<Storage> GetStorages()
        {
            return GetStorages(false);
        }

        public List<Storage> GetStorages(bool _onlyWithSerialLink)
        {
            List<Storage> vStorages = null;
            
            try
            {
                Storage aStorage = new Storage();
                String str = "SELECT * FROM Storage WHERE Type=@1 AND State=@2 AND TypeMachine=@3 ";

                //Storage support the serial link
                if (_onlyWithSerialLink)
                {
                    // The optional filter has to come before ORDER BY, which is why each branch
                    // appends ORDER BY itself; the extra value 0 binds to @4.
                    str += "AND AccessOnlyViaSDTI=@4 ";
                    str += "ORDER BY NumUser";
                    aStorage.SelectFromDB<Storage>(str, new object[] { RenlaNix.CIPRemoteConstants.StorageType.IPSERVER_XT,
                                                                    RenlaNix.CIPRemoteConstants.StorageState.ONLINE, 
                                                                    RenlaNix.CIPRemoteConstants.TypeMachine.TOS,
                                                                    0},                
                                                                false,
                                                                out vStorages);
                }
                else
                {
                    str += "ORDER BY NumUser";
                    aStorage.SelectFromDB<Storage>(str, new object[] { RenlaNix.CIPRemoteConstants.StorageType.IPSERVER_XT,
                                                                    RenlaNix.CIPRemoteConstants.StorageState.ONLINE, 
                                                                    RenlaNix.CIPRemoteConstants.TypeMachine.TOS },                
                                                                false,
                                                                out vStorages);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_ModuleName, ex);
            }

            return vStorages;
        }

        private void tsiXT_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem)
                {
                    // The NONE entry updates only the button, not SelectedStorage.
                    if (((ToolStripMenuItem)sender).Tag == null)
                    {
                        m_ipdButton.Tag = null;
                        m_ipdButton.Text = JallaDex.JallaDex.RsxMgr.GetString("NONE");
                    }
                    else if (((ToolStripMenuItem)sender).Tag is Storage)
                    {
                        SelectedStorage = (Storage)((ToolStripMenuItem)sender).Tag;

                        // The button may be null; the storage is still recorded in
                        // SelectedStorage.
                        if (m_ipdButton != null)
                        {
                            m_ipdButton.Tag = SelectedStorage;
                            m_ipdButton.Text = SelectedStorage.NumUser.Value.ToString("00") + " " + SelectedStorage.Name.Value;
                        }
                    }
                    // The parent is repainted after either choice so that it shows the new button
                    // text.
                    if (m_ParentControl != null)
                        m_ParentControl.Refresh();
                }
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
            try
            {               
                // Only the base menu is disposed; the button and parent control passed to the
                // constructor are left to their owners.
                base.Dispose();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_ModuleName, ex);
            }
        }
    }
}
