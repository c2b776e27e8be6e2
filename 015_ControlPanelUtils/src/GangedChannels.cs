/*
 * A Windows Forms user control that shows the channels of one group in a grid, with Gang All,
 * Ungang All and Sync buttons above it. FillGridGC builds the rows. Each row's Tag holds its
 * CChannelInfos, and the Gang cell's Tag holds the marker string "TAG"; later handlers and
 * UpdateGC_Infos rely on both. Handlers are attached only when VdrEventCatcher is assigned. Clicks
 * and double-clicks are handled here through the player controller set by playerContainer.
 * Drag-drop, sync and gang changes go to CVdrEventCatcher. A double-click passes through a
 * short-lived thread and then DoBeginInvoke before the channel is opened.
 */
using CLog = Log.CLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using LorviDor;
using static LorviDor.IpdImages;

using ControlPanel;

using PlayerControler;

using RenlaNix;

using ErrorManager;

using Log;

namespace ControlPanelUtils
{
    /// <summary>
    /// Outside code drives the grid through the public Fill, Empty, Update, Highlight and Reinit
    /// methods and through the exposed controls.
    /// </summary>
    public class GangedChannels : System.Windows.Forms.UserControl
    {
        #region Members
        /// <summary>
        /// Static, so every instance shares one blank 16x16 bitmap. It fills the Gang cell of rows
        /// whose MSUnsync is nonzero, so the cell holds an image but shows no mark.
        /// </summary>
        private static readonly Bitmap m_TransparentImage = new Bitmap(16, 16);


        #endregion

        #region Constructor
        /// <summary>
        /// Builds the designer controls, applies localized texts and routes grid data errors to the
        /// log. The other handlers wait for the VdrEventCatcher setter. A failure here is logged
        /// and not rethrown, which can leave the control partly built.
        /// </summary>
        public GangedChannels()
        {
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                // Must follow InitializeComponent, because it writes into the controls that call
                // creates.
                ChangeLanguage();
                gridGC.DataError += new DataGridViewDataErrorEventHandler(gridGC_DataError);
                gridGC.TabStop = false;
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Protected Overrides

        /// <summary>
        /// Clean up any animated resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs before m_VdrEventCatcher is cleared, because UnLinkEvents needs the catcher to
            // rebuild the delegates it removes.
            UnLinkEvents();

            // "Dispose" objects :
            m_PlayerContainer = null;
            m_VdrEventCatcher = null;
            if (gridGC != null)
                gridGC.Dispose();            

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Ensure the base class is also disposed.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer section

        /// <summary>
        /// Required by the designer
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Required method for the designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonGCGangAll = new IpdButton();
            this.buttonGCUngangAll = new IpdButton();
            this.btnSync = new IpdButton();
            this.gridGC = new System.Windows.Forms.DataGridView();
            this.barItemRemoveGC = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeChannelFromGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChannelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LSMID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gang = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridGC)).BeginInit();
            this.barItemRemoveGC.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonGCGangAll
            // 
            this.buttonGCGangAll.AutoCheck = false;
            this.buttonGCGangAll.AutoPaintButton = true;
            this.buttonGCGangAll.BackColor = System.Drawing.Color.Transparent;
            this.buttonGCGangAll.ButtonColorFrom = System.Drawing.Color.White;
            this.buttonGCGangAll.ButtonColorTo = System.Drawing.Color.Gray;
            this.buttonGCGangAll.Checked = false;
            this.buttonGCGangAll.CheckedState = IpdButton.enumCheckState.CheckIsWith;
            this.buttonGCGangAll.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonGCGangAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGCGangAll.ForeColorButton = System.Drawing.Color.Black;
            this.buttonGCGangAll.ImageAlign = IpdButton.enumImageAlign.MiddleLeft;
            this.buttonGCGangAll.IndexImageChecked = -1;
            this.buttonGCGangAll.IndexImageDisable = -1;
            this.buttonGCGangAll.IndexImageEnable = -1;
            this.buttonGCGangAll.IndexImageMouseHover = -1;
            this.buttonGCGangAll.LinkSurroundToAutoCheck = false;
            this.buttonGCGangAll.Location = new System.Drawing.Point(392, 7);
            this.buttonGCGangAll.MyImageList = null;
            this.buttonGCGangAll.Name = "buttonGCGangAll";
            this.buttonGCGangAll.RadiusButton = 3F;
            this.buttonGCGangAll.ResizeSurroundedButton = 4;
            this.buttonGCGangAll.ShowFocus = true;
            this.buttonGCGangAll.Size = new System.Drawing.Size(76, 23);
            this.buttonGCGangAll.SpaceSeparator = false;
            this.buttonGCGangAll.Surround = false;
            this.buttonGCGangAll.SurroundAllow = false;
            this.buttonGCGangAll.SurroundColor = System.Drawing.Color.Empty;
            this.buttonGCGangAll.SurroundType = IpdButton.enumSurroundType.NoDraw;
            this.buttonGCGangAll.TabIndex = 81;
            this.buttonGCGangAll.Text = "Gang All";
            this.buttonGCGangAll.TextAjust = IpdButton.enumTextAjust.None;
            this.buttonGCGangAll.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            this.buttonGCGangAll.TextButton = "Gang All";
            this.buttonGCGangAll.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // buttonGCUngangAll
            // 
            this.buttonGCUngangAll.AutoCheck = false;
            this.buttonGCUngangAll.AutoPaintButton = true;
            this.buttonGCUngangAll.BackColor = System.Drawing.Color.Transparent;
            this.buttonGCUngangAll.ButtonColorFrom = System.Drawing.Color.White;
            this.buttonGCUngangAll.ButtonColorTo = System.Drawing.Color.Gray;
            this.buttonGCUngangAll.Checked = false;
            this.buttonGCUngangAll.CheckedState = IpdButton.enumCheckState.CheckIsWith;
            this.buttonGCUngangAll.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonGCUngangAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGCUngangAll.ForeColorButton = System.Drawing.Color.Black;
            this.buttonGCUngangAll.ImageAlign = IpdButton.enumImageAlign.MiddleLeft;
            this.buttonGCUngangAll.IndexImageChecked = -1;
            this.buttonGCUngangAll.IndexImageDisable = -1;
            this.buttonGCUngangAll.IndexImageEnable = -1;
            this.buttonGCUngangAll.IndexImageMouseHover = -1;
            this.buttonGCUngangAll.LinkSurroundToAutoCheck = false;
            this.buttonGCUngangAll.Location = new System.Drawing.Point(310, 7);
            this.buttonGCUngangAll.MyImageList = null;
            this.buttonGCUngangAll.Name = "buttonGCUngangAll";
            this.buttonGCUngangAll.RadiusButton = 3F;
            this.buttonGCUngangAll.ResizeSurroundedButton = 4;
            this.buttonGCUngangAll.ShowFocus = true;
            this.buttonGCUngangAll.Size = new System.Drawing.Size(76, 23);
            this.buttonGCUngangAll.SpaceSeparator = false;
            this.buttonGCUngangAll.Surround = false;
            this.buttonGCUngangAll.SurroundAllow = false;
            this.buttonGCUngangAll.SurroundColor = System.Drawing.Color.Empty;
            this.buttonGCUngangAll.SurroundType = IpdButton.enumSurroundType.NoDraw;
            this.buttonGCUngangAll.TabIndex = 80;
            this.buttonGCUngangAll.Text = "Ungang All";
            this.buttonGCUngangAll.TextAjust = IpdButton.enumTextAjust.None;
            this.buttonGCUngangAll.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            this.buttonGCUngangAll.TextButton = "Ungang All";
            this.buttonGCUngangAll.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // btnSync
            // 
            this.btnSync.AutoCheck = false;
            this.btnSync.AutoPaintButton = true;
            this.btnSync.BackColor = System.Drawing.Color.Transparent;
            this.btnSync.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSync.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSync.Checked = false;
            this.btnSync.CheckedState = IpdButton.enumCheckState.CheckIsWith;
            this.btnSync.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSync.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSync.ForeColorButton = System.Drawing.Color.Black;
            this.btnSync.ImageAlign = IpdButton.enumImageAlign.MiddleLeft;
            this.btnSync.IndexImageChecked = -1;
            this.btnSync.IndexImageDisable = -1;
            this.btnSync.IndexImageEnable = -1;
            this.btnSync.IndexImageMouseHover = -1;
            this.btnSync.LinkSurroundToAutoCheck = false;
            this.btnSync.Location = new System.Drawing.Point(228, 7);
            this.btnSync.MyImageList = null;
            this.btnSync.Name = "btnSync";
            this.btnSync.RadiusButton = 3F;
            this.btnSync.ResizeSurroundedButton = 4;
            this.btnSync.ShowFocus = true;
            this.btnSync.Size = new System.Drawing.Size(76, 23);
            this.btnSync.SpaceSeparator = false;
            this.btnSync.Surround = false;
            this.btnSync.SurroundAllow = false;
            this.btnSync.SurroundColor = System.Drawing.Color.Empty;
            this.btnSync.SurroundType = IpdButton.enumSurroundType.NoDraw;
            this.btnSync.TabIndex = 79;
            this.btnSync.Text = "Sync All T/C";
            this.btnSync.TextAjust = IpdButton.enumTextAjust.None;
            this.btnSync.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            this.btnSync.TextButton = "Sync All T/C";
            this.btnSync.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // gridGC
            // 
            this.gridGC.AllowDrop = true;
            this.gridGC.AllowUserToAddRows = false;
            this.gridGC.AllowUserToDeleteRows = false;
            this.gridGC.AllowUserToResizeRows = false;
            this.gridGC.BackgroundColor = System.Drawing.Color.White;
            this.gridGC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridGC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChannelName,
            this.NameC,
            this.LSMID,
            this.TC,
            this.Gang});
            this.gridGC.GridColor = System.Drawing.SystemColors.Control;
            this.gridGC.Location = new System.Drawing.Point(3, 36);
            this.gridGC.Name = "gridGC";
            this.gridGC.RowHeadersVisible = false;
            this.gridGC.RowHeadersWidth = 35;
            this.gridGC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridGC.Size = new System.Drawing.Size(471, 538);
            this.gridGC.TabIndex = 82;
            // 
            // barItemRemoveGC
            // 
            this.barItemRemoveGC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeChannelFromGroupToolStripMenuItem});
            this.barItemRemoveGC.Name = "barItemRemoveGC";
            this.barItemRemoveGC.Size = new System.Drawing.Size(210, 26);
            // 
            // removeChannelFromGroupToolStripMenuItem
            // 
            this.removeChannelFromGroupToolStripMenuItem.Name = "removeChannelFromGroupToolStripMenuItem";
            this.removeChannelFromGroupToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.removeChannelFromGroupToolStripMenuItem.Text = "Remove channel from group";
            // 
            // ChannelName
            // 
            this.ChannelName.FillWeight = 120F;
            this.ChannelName.HeaderText = "Channel Name";
            this.ChannelName.Name = "ChannelName";
            this.ChannelName.ReadOnly = true;
            this.ChannelName.Width = 140;
            // 
            // NameC
            // 
            this.NameC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.NameC.FillWeight = 120F;
            this.NameC.HeaderText = "Name";
            this.NameC.Name = "NameC";
            this.NameC.ReadOnly = true;
            this.NameC.Width = 90;
            // 
            // LSMID
            // 
            this.LSMID.FillWeight = 80F;
            this.LSMID.HeaderText = "LSM ID";
            this.LSMID.Name = "LSMID";
            this.LSMID.ReadOnly = true;
            this.LSMID.Width = 68;
            // 
            // TC
            // 
            this.TC.FillWeight = 90F;
            this.TC.HeaderText = "On-Air T/C";
            this.TC.Name = "TC";
            this.TC.ReadOnly = true;
            this.TC.Width = 110;
            // 
            // Gang
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Gang.DefaultCellStyle = dataGridViewCellStyle3;
            this.Gang.FillWeight = 80F;
            this.Gang.HeaderText = "Gang";
            this.Gang.Name = "Gang";
            this.Gang.ReadOnly = true;
            this.Gang.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Gang.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Gang.Width = 58;
            // 
            // GangedChannels
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gridGC);
            this.Controls.Add(this.buttonGCGangAll);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.buttonGCUngangAll);
            this.Name = "GangedChannels";
            this.Size = new System.Drawing.Size(480, 579);
            ((System.ComponentModel.ISupportInitialize)(this.gridGC)).EndInit();
            this.barItemRemoveGC.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IpdButton buttonGCGangAll;
        private IpdButton buttonGCUngangAll;
        private IpdButton btnSync;
        private System.Windows.Forms.DataGridView gridGC;
        private System.Windows.Forms.ContextMenuStrip barItemRemoveGC;
        private System.Windows.Forms.ToolStripMenuItem removeChannelFromGroupToolStripMenuItem;
        /// <summary>
        /// FillGridGC and UpdateGC_Infos address cells by index in the AddRange order: 0 channel
        /// name, 1 NameC (clip name), 2 LSMID (display key), 3 TC, 4 Gang.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ChannelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameC;
        private System.Windows.Forms.DataGridViewTextBoxColumn LSMID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TC;
        private System.Windows.Forms.DataGridViewImageColumn Gang;
        #endregion

        #region Delegates & Events

        /// <summary>
        /// Signature of I_DoGridGC_CellDoubleClick, so that method can be queued through
        /// DoBeginInvoke with one CChannelInfos argument.
        /// </summary>
        private delegate void DelegateVoidCChannelInfos(CChannelInfos ci);

        /// <summary>
        /// Log type passed with every exception this control reports.
        /// </summary>
        private int m_LogType = 58;

        #endregion
        #region Controls

        /// <summary>
        /// Each non-null assignment calls LinkEvents, so assigning more than once subscribes the
        /// handlers again. A null assignment stores null without unlinking anything.
        /// </summary>
        public CVdrEventCatcher VdrEventCatcher
        {
            get { return m_VdrEventCatcher; }
            set
            {
                m_VdrEventCatcher = value;
                if (m_VdrEventCatcher != null)
                {
                    LinkEvents();
                }
            }
        }
        /// <summary>
        /// Also read by UnLinkEvents during Dispose, and by the gang, remove and drag handlers.
        /// </summary>
        private CVdrEventCatcher m_VdrEventCatcher;

        /// <summary>
        /// Write-only. It casts the container's GlobalContextualMenu to ContextMenuStrip and makes
        /// it the control's menu, so assigning null throws before anything is stored. The stored
        /// container is later used by the cell click, double-click and GangButtonChange.
        /// </summary>
        public IPlayerContainer playerContainer
        {
            set
            {
                m_PlayerContainer = value;
                this.ContextMenuStrip = (ContextMenuStrip)m_PlayerContainer.GlobalContextualMenu;
            }
        }
        private IPlayerContainer m_PlayerContainer;

        /// <summary>
        /// Exposes the inner grid and buttons so outside code, such as the event catcher, can work
        /// on them directly.
        /// </summary>
        public DataGridView GridInstance
        {
            get { return gridGC;}
        }
        public IpdButton btnGangAllInstance
        {
            get { return buttonGCGangAll;}
        }
        public IpdButton btnUnGangAllInstance
        {
            get { return buttonGCUngangAll;}
        }
        public IpdButton btnSyncInstance
        {
            get { return btnSync; }
        }


        #endregion

        /// <summary>
        /// Public so it can be run again after a language switch. Texts come from RsxMgr by key. If
        /// any lookup throws, the remaining texts keep their old values and the error is logged.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                buttonGCGangAll.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_GANGEDCHANNELS_GANGALL");
                buttonGCUngangAll.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_GANGEDCHANNELS_UNGANGALL");
                btnSync.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_GANGEDCHANNELS_SYNCALL");
                removeChannelFromGroupToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_GANGEDCHANNELS_REMCHAN");
                ChannelName.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_GANGEDCHANNELS_CHANNAME");
                NameC.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_GANGEDCHANNELS_NAME");
                LSMID.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_GANGEDCHANNELS_LSMID");
                TC.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_GANGEDCHANNELS_TC");
                Gang.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_GANGEDCHANNELS_GANG");

            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region Methods
        #region GridGC
        /// <summary>
        /// Click, double-click, context-menu and gang button events go to methods of this control.
        /// Drag-over, drop and Sync go straight to methods of m_VdrEventCatcher, so the catcher
        /// must be non-null when this runs.
        /// </summary>
        private void LinkEvents()
        {
            try
            {
                gridGC.CellClick += new DataGridViewCellEventHandler(gridGC_CellClick);
                gridGC.CellDoubleClick += new DataGridViewCellEventHandler(gridGC_CellDoubleClick);

                gridGC.DragOver += new DragEventHandler(m_VdrEventCatcher.gridGC_DragOver);
                gridGC.DragDrop += new DragEventHandler(m_VdrEventCatcher.gridGC_DragDrop);

                btnSync.Click += new EventHandler(m_VdrEventCatcher.btnSync_Click);

                // Attached to the context menu strip's own Click event.
                barItemRemoveGC.Click += new EventHandler(barItemRemoveGC_Click);

                buttonGCGangAll.Click += new EventHandler(buttonGCGangAll_Click);
                buttonGCUngangAll.Click += new EventHandler(buttonGCUngangAll_Click);
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Removal works with new delegate objects because delegates with the same target and
        /// method compare equal, so each matching earlier subscription is found and removed.
        /// </summary>
        private void UnLinkEvents()
        {
            try
            {
                gridGC.CellClick -= new DataGridViewCellEventHandler(gridGC_CellClick);
                gridGC.CellDoubleClick -= new DataGridViewCellEventHandler(gridGC_CellDoubleClick);

                gridGC.DragOver -= new DragEventHandler(m_VdrEventCatcher.gridGC_DragOver);
                gridGC.DragDrop -= new DragEventHandler(m_VdrEventCatcher.gridGC_DragDrop);

                btnSync.Click -= new EventHandler(m_VdrEventCatcher.btnSync_Click);

                barItemRemoveGC.Click -= new EventHandler(barItemRemoveGC_Click);

                buttonGCGangAll.Click -= new EventHandler(buttonGCGangAll_Click);
                buttonGCUngangAll.Click -= new EventHandler(buttonGCUngangAll_Click);
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Acts only on a cell whose Tag is the string "TAG", which FillGridGC sets only in the
        /// Gang column, and only when the row's Tag is a CChannelInfos. A header click has index -1
        /// and is ignored. The channel is then passed to GangUnGang with both flags false.
        /// </summary>
        private void gridGC_CellClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != -1 &&
                    e.RowIndex != -1 && 
                    gridGC[e.ColumnIndex, e.RowIndex].Tag != null && 
                    gridGC[e.ColumnIndex, e.RowIndex].Tag is string && 
                    ((string)gridGC[e.ColumnIndex, e.RowIndex].Tag) == "TAG" &&
                    gridGC.Rows[e.RowIndex].Tag != null && 
                    gridGC.Rows[e.RowIndex].Tag is CChannelInfos)
                {
                    m_PlayerContainer.PlayerControler.GangUnGang((CChannelInfos)gridGC.Rows[e.RowIndex].Tag, false, false);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// A RowIndex above -1 excludes the header row. The row's channel is handed to a new thread
        /// with a 10240-byte maximum stack size, which only forwards it to DoBeginInvoke.
        /// </summary>
        private void gridGC_CellDoubleClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && gridGC.Rows[e.RowIndex].Tag != null && gridGC.Rows[e.RowIndex].Tag is CChannelInfos)
                {
                    new Thread(DoGridGC_CellDoubleClick, 10240).Start(gridGC.Rows[e.RowIndex].Tag);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It casts the parameter back to CChannelInfos and queues
        /// I_DoGridGC_CellDoubleClick through DoBeginInvoke without waiting for it.
        /// </summary>
        private void DoGridGC_CellDoubleClick(object parametter)
        {
            try
            {
                CChannelInfos ci = (CChannelInfos)parametter;
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidCChannelInfos(I_DoGridGC_CellDoubleClick), new object[] { ci });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Opens the channel in the player controller first. Then, if FindIMatrix returns a matrix
        /// for this control, it sets the remote link from the channel's routing machine number,
        /// serial number, channel number narrowed to byte, and name.
        /// </summary>
        private void I_DoGridGC_CellDoubleClick(CChannelInfos ci)
        {
            try
            {
                m_PlayerContainer.PlayerControler.OpenChannel(ci);

                IMatrix iMatrix = RenlaNix.StaticMatrixFunction.Function.FindIMatrix(this);
                if (iMatrix != null)
                {
                    iMatrix.GetRemote().SetLink(ci.RoutageMachineNum, ci.LsmSerialNumber, (byte)ci.ChannelNum, ci.ChannelName);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Passes the whole grid to the catcher with true. The Ungang handler below is the same
        /// call with false.
        /// </summary>
        private void buttonGCGangAll_Click(object sender, System.EventArgs e)
        {
            try
            {
                m_VdrEventCatcher.ChangeGangedUnGang(gridGC, true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void buttonGCUngangAll_Click(object sender, System.EventArgs e)
        {
            try
            {
                m_VdrEventCatcher.ChangeGangedUnGang(gridGC, false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Change le niveau d'accessibilité des boutons du Gang
        /// </summary>
        /// <param name="_State"></param>
        public void GangButtonChange(bool _State)
        {
            try
            {
                buttonGCGangAll.Enabled = _State;
                buttonGCUngangAll.Enabled = _State;
                btnSync.Enabled = _State;
                // The sync button's final state comes from ChannelSynchronized, replacing the
                // _State value set just above.
                btnSync.Enabled = m_PlayerContainer.PlayerControler.ChannelSynchronized();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Met en surbrillance (ou plus si besoin)
        /// le champ ayant le channel correspondant à celui passé en paramètre
        /// </summary>
        /// <param name="_channel"></param>
        public void HighlightCurrentChannel(CChannelInfos _channel)
        {
            // Rows match on ChannelNum and LsmSerialNumber only; UpdateGC_Infos also compares
            // RoutageMachineNum. Matching rows turn green and all others white. Every row is
            // deselected so the selection color does not hide the highlight. A null _channel
            // throws on the first tagged row, and the error is logged.
            try
            {
                for (int i = 0; i < gridGC.RowCount; i++)
                {
                    if(gridGC.Rows[i].Tag != null && 
                       gridGC.Rows[i].Tag is CChannelInfos && 
                       ((CChannelInfos)gridGC.Rows[i].Tag).ChannelNum == _channel.ChannelNum &&
                       ((CChannelInfos)gridGC.Rows[i].Tag).LsmSerialNumber == _channel.LsmSerialNumber)
                    {
                        gridGC.Rows[i].DefaultCellStyle.BackColor = IpdColors.Green;
                        gridGC.Rows[i].Selected = false;
                    }
                    else
                    {
                        gridGC.Rows[i].DefaultCellStyle.BackColor = Color.White;
                        gridGC.Rows[i].Selected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Writes one row per element of _aCh, each element cast to CChannelInfos. _DDChannel is
        /// reassigned inside the loop, so the value passed in is not read. Column 3 is left for
        /// UpdateGC_Infos to fill.
        /// </summary>
        public void FillGridGC(ArrayList _aCh, CChannelInfos _DDChannel, int _group)
        {
            try
            {

                
                // Rows are rebuilt only when the count changes. For example, 3 rows and 5 channels
                // set RowCount to 0 and then 5, while 5 rows and 5 channels keep the rows and
                // overwrite their cells.
                if (gridGC.RowCount != _aCh.Count)
                {
                    gridGC.RowCount = 0;
                    gridGC.RowCount = _aCh.Count;
                }

                // The group number stays in the grid's Tag until EmptyGridGC sets it back to null.
                gridGC.Tag = _group;

                if(_aCh != null && _aCh.Count > 0)
                {
                    string clipname;
                    string dispKey;

                    for(int i = 0; i < gridGC.RowCount; i++)
                    {
                        _DDChannel = (CChannelInfos)_aCh[i];
                        gridGC.Rows[i].Tag = _aCh[i];

                        // Channel Name :
                        gridGC[0, i].Value = _DDChannel.ChannelName.Trim();
                        // A null Tag keeps CellClick from acting on this column, since only the
                        // "TAG" marker triggers a gang change.
                        gridGC[0, i].Tag = null;

                        // Clip Name :
                        clipname = _DDChannel.ClipForGC.ClipName;
                        gridGC[1, i].Value = clipname;
                        gridGC[1, i].Tag = null;

                        // LSM :
                        dispKey = _DDChannel.ClipForGC.DisplayLsmKey;
                        gridGC[2, i].Value = dispKey;
                        gridGC[2, i].Tag = null;

                        // Gang
                        if (_DDChannel.MSUnsync == 0)
                        {
                            // MSUnsync 0 shows image 8 of the shared 16x16 list. Both branches set
                            // the "TAG" marker, so the Gang cell stays clickable in either state.
                            gridGC[4, i].Value = global::LorviDor.IpdImages.ipdImage.ImageList16x16.Images[8];
                            gridGC[4, i].Tag = "TAG";
                        }
                        else
                        {
                            // Image transparente :
                            gridGC[4, i].Value = m_TransparentImage;
                            gridGC[4, i].Tag = "TAG";
                        }

                        // Every row gets the same strip. After the loop, the strip's Tag holds the
                        // last channel in _aCh.
                        gridGC.Rows[i].ContextMenuStrip = barItemRemoveGC;
                        barItemRemoveGC.Tag = _aCh[i];

                        gridGC.Rows[i].Selected = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Removes all rows, re-enables the grid and clears the group number stored by FillGridGC.
        /// </summary>
        public void EmptyGridGC()
        {
            try
            {
                gridGC.RowCount = 0;
                gridGC.Enabled = true;
                gridGC.Tag = null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// RC keeps the row of the last removed channel, so a cell is skipped only when the
        /// previous cell came from the same row. With FullRowSelect, cells ordered as five from row
        /// 2 and then five from row 4 give two RemoveGC calls. A row whose Tag is not a
        /// CChannelInfos throws, and the error is logged and ends the loop.
        /// </summary>
        private void barItemRemoveGC_Click(object sender, System.EventArgs e)
        {
            int i;
            int RC = -1;
            try
            {
                for (i = 0; i < gridGC.SelectedCells.Count; i++)
                {
                    if (gridGC.SelectedCells[i].RowIndex != RC)
                    {
                        m_VdrEventCatcher.RemoveGC((CChannelInfos)gridGC.Rows[gridGC.SelectedCells[i].RowIndex].Tag);
                        RC = gridGC.SelectedCells[i].RowIndex;
                    }
                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clicks Gang All as soon as one tagged row has MSUnsync equal to 1, and otherwise clicks
        /// Ungang All. For example, values 0, 1, 0 choose Gang All. An empty grid chooses Ungang
        /// All.
        /// </summary>
        public void GangAll()
        {
            try
            {
                bool isGang = false;

                if(gridGC.RowCount > 0)
                {
                    for(int i=0; i < gridGC.RowCount; i++)
                    {
                        if (gridGC.Rows[i].Tag != null && gridGC.Rows[i].Tag is CChannelInfos)
                        {
                            CChannelInfos ccli = (CChannelInfos)gridGC.Rows[i].Tag;
                            if(ccli.MSUnsync == 1)
                            {
                                isGang = true;
                                break;
                            }
                        }
                    }
                }

                if(isGang)
                {
                    buttonGCGangAll.PerformClick();
                }
                else
                {
                    buttonGCUngangAll.PerformClick();
                }
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Méthode permettant l'actualisation des infos des
        /// channel en fonction de la playlist dans controlPanel
        /// 
        /// Normalement,tous les channels remontés de la playlist sont actualisés normalement,
        /// si l'un des channels change, il n'y a aura pas de correspondance.
        /// </summary>
        /// <param name="_lChInfos">Liste de channels coté playlist</param>
        public void UpdateGC_Infos(List<CChannelInfos> _lChInfos)
        {
            // For each incoming channel, it finds the first row with the same serial number,
            // channel number and routing machine. The break stops at that row, so a duplicate row
            // further down is not updated. The cost is list length times row count. A null list
            // throws, and the error is logged.
            try
            {
                // On passe en revue les channels de la playlist :
                for (int a = 0; a < _lChInfos.Count; a++)
                {
                    // On passe en revue chaque grille
                    for (int i = 0; i < gridGC.RowCount; i++)
                    {
                        // On prend tous les infos channels
                        CChannelInfos ccli = (CChannelInfos)gridGC.Rows[i].Tag;

                        // S'il y a une correspondance on test chaque infos.
                        if (ccli != null &&
                            _lChInfos[a] != null &&
                            ccli.LsmSerialNumber == _lChInfos[a].LsmSerialNumber &&
                            ccli.ChannelNum == _lChInfos[a].ChannelNum &&
                            ccli.RoutageMachineNum == _lChInfos[a].RoutageMachineNum)
                        {
                            // Si le champs est different on le change pour ne pas spammer
                            if ((string)_lChInfos[a].ClipForGC.ClipName != (string)gridGC.Rows[i].Cells[1].Value)
                            {
                                // Name and display key are written only when they differ from the
                                // cell, which avoids needless cell updates.
                                gridGC[1, i].Value = _lChInfos[a].ClipForGC.ClipName;
                            }
                            
                            if ((string)_lChInfos[a].ClipForGC.DisplayLsmKey != (string)gridGC.Rows[i].Cells[2].Value)
                            {
                                gridGC.Rows[i].Cells[2].Value = _lChInfos[a].ClipForGC.DisplayLsmKey;
                            }
                            
                            // The TC value is written on every match, because it is expected to
                            // change between calls.
                            gridGC.Rows[i].Cells[3].Value = _lChInfos[a].ClipForGC.CurTC;

                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Unchecks the three buttons and removes all rows. Unlike EmptyGridGC, it leaves the
        /// grid's Tag and Enabled state unchanged.
        /// </summary>
        public void Reinit()
        {
            try
            {
                btnSync.Checked = false;
                buttonGCGangAll.Checked = false;
                buttonGCUngangAll.Checked = false;

                gridGC.Rows.Clear();
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// With this handler attached, DataGridView raises no default error dialog. The cell's
        /// exception is only logged.
        /// </summary>
        private void gridGC_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                //Déclenché quand la datagridview ne peut pas "commit" une info entrée par l'utilisateur.
                CLog.Log.AddException(m_LogType, e.Exception);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
