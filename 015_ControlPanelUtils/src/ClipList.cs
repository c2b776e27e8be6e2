/*
 * Shows clips in a docked, details-mode ListView and turns user actions into two callbacks. Each
 * item is expected to carry an int clip ID in its Tag. Selecting exactly one tagged item raises
 * ClipSelected with its ID, and a left-button drag raises ClipDD with the IDs of all selected
 * items. Double-click or Escape hides the parent form. Column header texts come from RsxMgr, first
 * in the constructor and again whenever ChangeLanguage is called. Each handler catches its
 * exceptions and logs them under m_LogType.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControlPanelUtils
{
    public class ClipList : UserControl
    {

        ClipSelectedHandler m_ClipSelected;
        ClipDDHandler m_ClipDD;
        public delegate void ClipSelectedHandler(Int32 _IPClipID);
        public delegate void ClipDDHandler(Int32[] _IPClipID);
        private int m_LogType = 58;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listViewClips;
        private System.Windows.Forms.ColumnHeader columnHeaderClipName;
        private System.Windows.Forms.ColumnHeader columnHeaderClipInfo;

        public event ClipSelectedHandler ClipSelected
        {
            // the system attaches and releases listener to this delegate
            add
            {
                // Delegates compare by invocation list, so this skips the add only when the
                // current list equals value, such as the same single handler added twice in a row;
                // other duplicates are still combined.
                if (m_ClipSelected != value)
                {
                    m_ClipSelected += value;
                }
            }
            remove
            {
                m_ClipSelected -= value;
            }
        }

        public event ClipDDHandler ClipDD
        {
            // the system attaches and releases listener to this delegate
            add
            {
                if (m_ClipDD != value)
                {
                    m_ClipDD += value;
                }
            }
            remove
            {
                m_ClipDD -= value;
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        public ClipList()
        {
            try
            {
                InitializeComponent();
                // Must follow InitializeComponent, because it writes to the headers created there;
                // if the lookup throws, the designer's English texts stay.
                ChangeLanguage();
            }
            catch (Exception _exc)
            {
                Log.CLog.Log.AddException(m_LogType, _exc);
            }
        }

        public void ChangeLanguage()
        {
            try
            {
                columnHeaderClipName.Text = JallaDex.JallaDex.RsxMgr.GetString("VTR_LABEL_CLIP_NAME");
                columnHeaderClipInfo.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CLIPINFO");
            }
            catch (Exception _exc)
            {
                Log.CLog.Log.AddException(m_LogType, _exc);
            }
        }

        private void listViewClips_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // ParentForm is null when the control sits on no form; the resulting exception is
                // caught and logged.
                this.ParentForm.Visible = false;
            }
            catch (Exception _exc)
            {
                Log.CLog.Log.AddException(m_LogType, _exc);
            }
        }

        private void listViewClips_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void listViewClips_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left && listViewClips.SelectedItems.Count > 0)
                {
                    // The array has one slot per selected item, and an item whose Tag is not an
                    // int leaves its slot at 0, so three selected items tagged 5, null and 9 give
                    // {5, 0, 9}.
                    int[] ClipsID = new int[listViewClips.SelectedItems.Count];
                    for (int i = 0; i < listViewClips.SelectedItems.Count; i++)
                    {
                        if (listViewClips.SelectedItems[i].Tag != null && listViewClips.SelectedItems[i].Tag is int)
                        {
                            ClipsID[i] = (int)listViewClips.SelectedItems[i].Tag;
                        }
                    }
                    if (m_ClipDD != null)
                    {
                        m_ClipDD(ClipsID);
                    }
                }
            }
            catch (Exception _exc)
            {
                Log.CLog.Log.AddException(m_LogType, _exc);
            }
        }

        private void listViewClips_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                // The event fires once per item whose state changes, so moving from one item to
                // another can fire it twice; the callback runs only on a call where exactly one
                // item is selected, and never while several are selected.
                if (listViewClips.SelectedItems.Count == 1 && listViewClips.SelectedItems[0].Tag != null && listViewClips.SelectedItems[0].Tag is int)
                {
                    int clipID = (int)listViewClips.SelectedItems[0].Tag;
                    if (m_ClipSelected != null)
                    {
                        m_ClipSelected(clipID);
                    }
                }
            }
            catch (Exception _exc)
            {
                Log.CLog.Log.AddException(m_LogType, _exc);
            }
        }

        private void listViewClips_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData includes modifier keys, so Shift+Escape does not match and leaves the
                // form visible.
                if (e.KeyData == Keys.Escape)
                {
                    this.ParentForm.Visible = false;
                }
            }
            catch (Exception _exc)
            {
                Log.CLog.Log.AddException(m_LogType, _exc);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listViewClips = new System.Windows.Forms.ListView();
            this.columnHeaderClipName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderClipInfo = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listViewClips
            // 
            this.listViewClips.AutoArrange = false;
            this.listViewClips.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderClipName,
            this.columnHeaderClipInfo});
            this.listViewClips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewClips.FullRowSelect = true;
            this.listViewClips.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewClips.Location = new System.Drawing.Point(0, 0);
            this.listViewClips.Name = "listViewClips";
            this.listViewClips.Size = new System.Drawing.Size(709, 261);
            this.listViewClips.TabIndex = 0;
            this.listViewClips.UseCompatibleStateImageBehavior = false;
            this.listViewClips.View = System.Windows.Forms.View.Details;
            this.listViewClips.DoubleClick += new System.EventHandler(this.listViewClips_DoubleClick);
            this.listViewClips.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewClips_KeyDown);
            this.listViewClips.MouseMove += new MouseEventHandler(this.listViewClips_MouseMove);
            this.listViewClips.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewClips_ItemSelectionChanged);
            this.listViewClips.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewClips_ItemDrag);
            // 
            // columnHeaderClipName
            // 
            this.columnHeaderClipName.Text = "Clip Name";
            this.columnHeaderClipName.Width = 140;
            // 
            // columnHeaderClipInfo
            // 
            this.columnHeaderClipInfo.Text = "Clip Info";
            this.columnHeaderClipInfo.Width = 150;
            // 
            // ClipList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewClips);
            this.Name = "ClipList";
            this.Size = new System.Drawing.Size(709, 261);
            this.ResumeLayout(false);

        }

        #region Accessors
        /// <summary>
        /// Callers fill this list, and each item's Tag must be a boxed int clip ID for the
        /// selection and drag callbacks to report it.
        /// </summary>
        public ListView clipListView
        {
            get
            {
                return listViewClips;
            }
        }
        #endregion
    }
}
