/*
 * Builds the grid view's layout, with a hidden top bar of bin buttons, a filter strip for text,
 * timecode and quick filters, and a fill panel for the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RenlaNix;
using LorviDor;
using LorviDor.TimeCodeEdit;
using IpdInterfaces;
using MonitoringManager;
using PlayerControler;
using PlaylistControler;

namespace IpdDataGridControl
{
    /// <summary>
    /// Main grid control.
    /// </summary>
    public partial class IpdGridView : UserControl, IChildForm, IMonitorable, IChannelView, IKeywordListener, IPlaylistView, IMessageFilter, IChildDesktop
    {
        #region Component Designer generated code

        /// <summary>
        /// Suspends layout on each container while children and click handlers are attached, and
        /// resumes it at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.organizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlBtn = new System.Windows.Forms.Panel();
            this.btnBinTimeline = new LorviDor.IpdButton();
            this.btnBinPlaylist = new LorviDor.IpdButton();
            this.btnBinAsset = new LorviDor.IpdButton();
            this.pnlFilters = new System.Windows.Forms.Panel();
            this.pnlFiltersQuickText = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbQuickTextSearch = new System.Windows.Forms.ComboBox();
            this.btnQuickTextClear = new LorviDor.IpdButton();
            this.btnQuickTextHelp = new LorviDor.IpdButton();
            this.pnlFiltersQuickFilters = new System.Windows.Forms.Panel();
            this.btnQuickFilter = new LorviDor.IpdButton();
            this.pnlFiltersClearAll = new System.Windows.Forms.Panel();
            this.btnClearAll = new LorviDor.IpdButton();
            this.pnlFiltersQuickTC = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnQuickTClear = new LorviDor.IpdButton();
            this.tcQuickTCSearch = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.pnlFiltersBtn = new System.Windows.Forms.Panel();
            this.btnHeaderFilter = new LorviDor.IpdButton();
            this.btnAllowTCFilter = new LorviDor.IpdButton();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlBtn.SuspendLayout();
            this.pnlFilters.SuspendLayout();
            this.pnlFiltersQuickText.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlFiltersQuickFilters.SuspendLayout();
            this.pnlFiltersClearAll.SuspendLayout();
            this.pnlFiltersQuickTC.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlFiltersBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_timerRefresh
            // 
            this.m_timerRefresh.Interval = 250;
            this.m_timerRefresh.Tick += new System.EventHandler(this.m_timerRefresh_Tick);
            // 
            // organizeToolStripMenuItem
            // 
            this.organizeToolStripMenuItem.Name = "organizeToolStripMenuItem";
            this.organizeToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.btnBinTimeline);
            this.pnlBtn.Controls.Add(this.btnBinPlaylist);
            this.pnlBtn.Controls.Add(this.btnBinAsset);
            this.pnlBtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBtn.Location = new System.Drawing.Point(0, 0);
            this.pnlBtn.Name = "pnlBtn";
            this.pnlBtn.Size = new System.Drawing.Size(895, 40);
            this.pnlBtn.TabIndex = 0;
            this.pnlBtn.Visible = false;
            // 
            // btnBinTimeline
            // 
            this.btnBinTimeline.AutoCheck = false;
            this.btnBinTimeline.AutoPaintButton = true;
            this.btnBinTimeline.BackColor = System.Drawing.Color.Transparent;
            this.btnBinTimeline.ButtonColorFrom = System.Drawing.Color.White;
            this.btnBinTimeline.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnBinTimeline.Checked = false;
            this.btnBinTimeline.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnBinTimeline.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBinTimeline.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnBinTimeline.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnBinTimeline.EnabledColorTo = System.Drawing.Color.White;
            this.btnBinTimeline.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBinTimeline.ForeColorButton = System.Drawing.Color.Black;
            this.btnBinTimeline.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnBinTimeline.IndexImageChecked = -1;
            this.btnBinTimeline.IndexImageDisable = -1;
            this.btnBinTimeline.IndexImageEnable = -1;
            this.btnBinTimeline.IndexImageMouseHover = -1;
            this.btnBinTimeline.LinkSurroundToAutoCheck = false;
            this.btnBinTimeline.Location = new System.Drawing.Point(166, 4);
            this.btnBinTimeline.MyImageList = null;
            this.btnBinTimeline.Name = "btnBinTimeline";
            this.btnBinTimeline.NextControlToFocus = null;
            this.btnBinTimeline.PreviousControlToFocus = null;
            this.btnBinTimeline.RadiusButton = 2F;
            this.btnBinTimeline.ResizeSurroundedButton = 4;
            this.btnBinTimeline.ShowFocus = true;
            this.btnBinTimeline.Size = new System.Drawing.Size(75, 27);
            this.btnBinTimeline.SpaceSeparator = false;
            this.btnBinTimeline.Surround = false;
            this.btnBinTimeline.SurroundAllow = false;
            this.btnBinTimeline.SurroundColor = System.Drawing.Color.Empty;
            this.btnBinTimeline.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnBinTimeline.TabIndex = 2;
            this.btnBinTimeline.TabStop = false;
            this.btnBinTimeline.Text = "Timelines";
            this.btnBinTimeline.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnBinTimeline.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnBinTimeline.TextButton = "Timelines";
            this.btnBinTimeline.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnBinTimeline.Click += new System.EventHandler(this.btnBin_Click);
            // 
            // btnBinPlaylist
            // 
            this.btnBinPlaylist.AutoCheck = false;
            this.btnBinPlaylist.AutoPaintButton = true;
            this.btnBinPlaylist.BackColor = System.Drawing.Color.Transparent;
            this.btnBinPlaylist.ButtonColorFrom = System.Drawing.Color.White;
            this.btnBinPlaylist.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnBinPlaylist.Checked = false;
            this.btnBinPlaylist.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnBinPlaylist.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBinPlaylist.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnBinPlaylist.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnBinPlaylist.EnabledColorTo = System.Drawing.Color.White;
            this.btnBinPlaylist.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBinPlaylist.ForeColorButton = System.Drawing.Color.Black;
            this.btnBinPlaylist.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnBinPlaylist.IndexImageChecked = -1;
            this.btnBinPlaylist.IndexImageDisable = -1;
            this.btnBinPlaylist.IndexImageEnable = -1;
            this.btnBinPlaylist.IndexImageMouseHover = -1;
            this.btnBinPlaylist.LinkSurroundToAutoCheck = false;
            this.btnBinPlaylist.Location = new System.Drawing.Point(85, 4);
            this.btnBinPlaylist.MyImageList = null;
            this.btnBinPlaylist.Name = "btnBinPlaylist";
            this.btnBinPlaylist.NextControlToFocus = null;
            this.btnBinPlaylist.PreviousControlToFocus = null;
            this.btnBinPlaylist.RadiusButton = 2F;
            this.btnBinPlaylist.ResizeSurroundedButton = 4;
            this.btnBinPlaylist.ShowFocus = true;
            this.btnBinPlaylist.Size = new System.Drawing.Size(75, 27);
            this.btnBinPlaylist.SpaceSeparator = false;
            this.btnBinPlaylist.Surround = false;
            this.btnBinPlaylist.SurroundAllow = false;
            this.btnBinPlaylist.SurroundColor = System.Drawing.Color.Empty;
            this.btnBinPlaylist.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnBinPlaylist.TabIndex = 1;
            this.btnBinPlaylist.TabStop = false;
            this.btnBinPlaylist.Text = "Playlists";
            this.btnBinPlaylist.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnBinPlaylist.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnBinPlaylist.TextButton = "Playlists";
            this.btnBinPlaylist.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnBinPlaylist.Click += new System.EventHandler(this.btnBin_Click);
            // 
            // btnBinAsset
            // 
            this.btnBinAsset.AutoCheck = false;
            this.btnBinAsset.AutoPaintButton = true;
            this.btnBinAsset.BackColor = System.Drawing.Color.Transparent;
            this.btnBinAsset.ButtonColorFrom = System.Drawing.Color.White;
            this.btnBinAsset.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnBinAsset.Checked = false;
            this.btnBinAsset.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnBinAsset.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBinAsset.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnBinAsset.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnBinAsset.EnabledColorTo = System.Drawing.Color.White;
            this.btnBinAsset.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBinAsset.ForeColorButton = System.Drawing.Color.Black;
            this.btnBinAsset.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnBinAsset.IndexImageChecked = -1;
            this.btnBinAsset.IndexImageDisable = -1;
            this.btnBinAsset.IndexImageEnable = -1;
            this.btnBinAsset.IndexImageMouseHover = -1;
            this.btnBinAsset.LinkSurroundToAutoCheck = false;
            this.btnBinAsset.Location = new System.Drawing.Point(4, 4);
            this.btnBinAsset.MyImageList = null;
            this.btnBinAsset.Name = "btnBinAsset";
            this.btnBinAsset.NextControlToFocus = null;
            this.btnBinAsset.PreviousControlToFocus = null;
            this.btnBinAsset.RadiusButton = 2F;
            this.btnBinAsset.ResizeSurroundedButton = 4;
            this.btnBinAsset.ShowFocus = true;
            this.btnBinAsset.Size = new System.Drawing.Size(75, 27);
            this.btnBinAsset.SpaceSeparator = false;
            this.btnBinAsset.Surround = false;
            this.btnBinAsset.SurroundAllow = false;
            this.btnBinAsset.SurroundColor = System.Drawing.Color.Empty;
            this.btnBinAsset.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnBinAsset.TabIndex = 0;
            this.btnBinAsset.TabStop = false;
            this.btnBinAsset.Text = "Clips";
            this.btnBinAsset.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnBinAsset.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnBinAsset.TextButton = "Clips";
            this.btnBinAsset.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnBinAsset.Click += new System.EventHandler(this.btnBin_Click);
            // 
            // pnlFilters
            // 
            this.pnlFilters.Controls.Add(this.pnlFiltersQuickText);
            this.pnlFilters.Controls.Add(this.pnlFiltersQuickFilters);
            this.pnlFilters.Controls.Add(this.pnlFiltersClearAll);
            this.pnlFilters.Controls.Add(this.pnlFiltersQuickTC);
            this.pnlFilters.Controls.Add(this.pnlFiltersBtn);
            this.pnlFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilters.Location = new System.Drawing.Point(0, 40);
            this.pnlFilters.Name = "pnlFilters";
            this.pnlFilters.Size = new System.Drawing.Size(895, 49);
            this.pnlFilters.TabIndex = 2;
            // 
            // pnlFiltersQuickText
            // 
            this.pnlFiltersQuickText.Controls.Add(this.groupBox1);
            this.pnlFiltersQuickText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFiltersQuickText.Location = new System.Drawing.Point(241, 0);
            this.pnlFiltersQuickText.Name = "pnlFiltersQuickText";
            this.pnlFiltersQuickText.Size = new System.Drawing.Size(465, 49);
            this.pnlFiltersQuickText.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbQuickTextSearch);
            this.groupBox1.Controls.Add(this.btnQuickTextClear);
            this.groupBox1.Controls.Add(this.btnQuickTextHelp);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(465, 49);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // cbQuickTextSearch
            // 
            this.cbQuickTextSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbQuickTextSearch.FormattingEnabled = true;
            this.cbQuickTextSearch.Location = new System.Drawing.Point(6, 13);
            this.cbQuickTextSearch.Name = "cbQuickTextSearch";
            this.cbQuickTextSearch.Size = new System.Drawing.Size(399, 21);
            this.cbQuickTextSearch.TabIndex = 1;
            // 
            // btnQuickTextClear
            // 
            this.btnQuickTextClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuickTextClear.AutoCheck = false;
            this.btnQuickTextClear.AutoPaintButton = true;
            this.btnQuickTextClear.BackColor = System.Drawing.Color.Transparent;
            this.btnQuickTextClear.ButtonColorFrom = System.Drawing.Color.White;
            this.btnQuickTextClear.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnQuickTextClear.Checked = false;
            this.btnQuickTextClear.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnQuickTextClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnQuickTextClear.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnQuickTextClear.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnQuickTextClear.EnabledColorTo = System.Drawing.Color.White;
            this.btnQuickTextClear.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuickTextClear.ForeColorButton = System.Drawing.Color.Black;
            this.btnQuickTextClear.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnQuickTextClear.IndexImageChecked = -1;
            this.btnQuickTextClear.IndexImageDisable = -1;
            this.btnQuickTextClear.IndexImageEnable = -1;
            this.btnQuickTextClear.IndexImageMouseHover = -1;
            this.btnQuickTextClear.LinkSurroundToAutoCheck = false;
            this.btnQuickTextClear.Location = new System.Drawing.Point(438, 13);
            this.btnQuickTextClear.MyImageList = null;
            this.btnQuickTextClear.Name = "btnQuickTextClear";
            this.btnQuickTextClear.NextControlToFocus = null;
            this.btnQuickTextClear.PreviousControlToFocus = null;
            this.btnQuickTextClear.RadiusButton = 2F;
            this.btnQuickTextClear.ResizeSurroundedButton = 4;
            this.btnQuickTextClear.ShowFocus = true;
            this.btnQuickTextClear.Size = new System.Drawing.Size(21, 21);
            this.btnQuickTextClear.SpaceSeparator = false;
            this.btnQuickTextClear.Surround = false;
            this.btnQuickTextClear.SurroundAllow = false;
            this.btnQuickTextClear.SurroundColor = System.Drawing.Color.Empty;
            this.btnQuickTextClear.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnQuickTextClear.TabIndex = 2;
            this.btnQuickTextClear.TabStop = false;
            this.btnQuickTextClear.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnQuickTextClear.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnQuickTextClear.TextButton = "";
            this.btnQuickTextClear.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnQuickTextHelp
            // 
            this.btnQuickTextHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuickTextHelp.AutoCheck = false;
            this.btnQuickTextHelp.AutoPaintButton = true;
            this.btnQuickTextHelp.Checked = false;
            this.btnQuickTextHelp.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnQuickTextHelp.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnQuickTextHelp.EnabledColorTo = System.Drawing.Color.White;
            this.btnQuickTextHelp.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuickTextHelp.ForeColorButton = System.Drawing.Color.Black;
            this.btnQuickTextHelp.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnQuickTextHelp.IndexImageChecked = -1;
            this.btnQuickTextHelp.IndexImageDisable = -1;
            this.btnQuickTextHelp.IndexImageEnable = -1;
            this.btnQuickTextHelp.IndexImageMouseHover = -1;
            this.btnQuickTextHelp.LinkSurroundToAutoCheck = false;
            this.btnQuickTextHelp.Location = new System.Drawing.Point(411, 13);
            this.btnQuickTextHelp.MyImageList = null;
            this.btnQuickTextHelp.Name = "btnQuickTextHelp";
            this.btnQuickTextHelp.NextControlToFocus = null;
            this.btnQuickTextHelp.PreviousControlToFocus = null;
            this.btnQuickTextHelp.RadiusButton = 2F;
            this.btnQuickTextHelp.ResizeSurroundedButton = 4;
            this.btnQuickTextHelp.ShowFocus = true;
            this.btnQuickTextHelp.Size = new System.Drawing.Size(21, 21);
            this.btnQuickTextHelp.TabStop = false;
            // 
            // pnlFiltersQuickFilters
            // 
            this.pnlFiltersQuickFilters.Controls.Add(this.btnQuickFilter);
            this.pnlFiltersQuickFilters.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlFiltersQuickFilters.Location = new System.Drawing.Point(706, 0);
            this.pnlFiltersQuickFilters.Name = "pnlFiltersQuickFilters";
            this.pnlFiltersQuickFilters.Size = new System.Drawing.Size(81, 49);
            this.pnlFiltersQuickFilters.TabIndex = 10;
            // 
            // btnQuickFilter
            // 
            this.btnQuickFilter.AutoCheck = false;
            this.btnQuickFilter.AutoPaintButton = true;
            this.btnQuickFilter.BackColor = System.Drawing.Color.Transparent;
            this.btnQuickFilter.ButtonColorFrom = System.Drawing.Color.White;
            this.btnQuickFilter.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnQuickFilter.Checked = false;
            this.btnQuickFilter.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnQuickFilter.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnQuickFilter.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnQuickFilter.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnQuickFilter.EnabledColorTo = System.Drawing.Color.White;
            this.btnQuickFilter.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuickFilter.ForeColorButton = System.Drawing.Color.Black;
            this.btnQuickFilter.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnQuickFilter.IndexImageChecked = -1;
            this.btnQuickFilter.IndexImageDisable = -1;
            this.btnQuickFilter.IndexImageEnable = -1;
            this.btnQuickFilter.IndexImageMouseHover = -1;
            this.btnQuickFilter.LinkSurroundToAutoCheck = false;
            this.btnQuickFilter.Location = new System.Drawing.Point(6, 14);
            this.btnQuickFilter.MyImageList = null;
            this.btnQuickFilter.Name = "btnQuickFilter";
            this.btnQuickFilter.NextControlToFocus = null;
            this.btnQuickFilter.PreviousControlToFocus = null;
            this.btnQuickFilter.RadiusButton = 2F;
            this.btnQuickFilter.ResizeSurroundedButton = 4;
            this.btnQuickFilter.ShowFocus = true;
            this.btnQuickFilter.Size = new System.Drawing.Size(69, 21);
            this.btnQuickFilter.SpaceSeparator = false;
            this.btnQuickFilter.Surround = false;
            this.btnQuickFilter.SurroundAllow = false;
            this.btnQuickFilter.SurroundColor = System.Drawing.Color.Empty;
            this.btnQuickFilter.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnQuickFilter.TabIndex = 4;
            this.btnQuickFilter.TabStop = false;
            this.btnQuickFilter.Text = "Not in playlist";
            this.btnQuickFilter.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnQuickFilter.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnQuickFilter.TextButton = "Not in playlist";
            this.btnQuickFilter.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.toolTip1.SetToolTip(this.btnQuickFilter, "Not in playlist #1, #2");
            this.btnQuickFilter.Click += new System.EventHandler(this.btnQuickFilter_Click);
            // 
            // pnlFiltersClearAll
            // 
            this.pnlFiltersClearAll.Controls.Add(this.btnClearAll);
            this.pnlFiltersClearAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlFiltersClearAll.Location = new System.Drawing.Point(787, 0);
            this.pnlFiltersClearAll.Name = "pnlFiltersClearAll";
            this.pnlFiltersClearAll.Size = new System.Drawing.Size(108, 49);
            this.pnlFiltersClearAll.TabIndex = 8;
            // 
            // btnClearAll
            // 
            this.btnClearAll.AutoCheck = false;
            this.btnClearAll.AutoPaintButton = true;
            this.btnClearAll.BackColor = System.Drawing.Color.Transparent;
            this.btnClearAll.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClearAll.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClearAll.Checked = false;
            this.btnClearAll.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnClearAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearAll.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnClearAll.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClearAll.EnabledColorTo = System.Drawing.Color.White;
            this.btnClearAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearAll.ForeColorButton = System.Drawing.Color.Black;
            this.btnClearAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnClearAll.IndexImageChecked = -1;
            this.btnClearAll.IndexImageDisable = -1;
            this.btnClearAll.IndexImageEnable = -1;
            this.btnClearAll.IndexImageMouseHover = -1;
            this.btnClearAll.LinkSurroundToAutoCheck = false;
            this.btnClearAll.Location = new System.Drawing.Point(8, 14);
            this.btnClearAll.MyImageList = null;
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.NextControlToFocus = null;
            this.btnClearAll.PreviousControlToFocus = null;
            this.btnClearAll.RadiusButton = 2F;
            this.btnClearAll.ResizeSurroundedButton = 4;
            this.btnClearAll.ShowFocus = true;
            this.btnClearAll.Size = new System.Drawing.Size(87, 21);
            this.btnClearAll.SpaceSeparator = false;
            this.btnClearAll.Surround = false;
            this.btnClearAll.SurroundAllow = false;
            this.btnClearAll.SurroundColor = System.Drawing.Color.Empty;
            this.btnClearAll.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnClearAll.TabIndex = 0;
            this.btnClearAll.TabStop = false;
            this.btnClearAll.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnClearAll.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleLeft;
            this.btnClearAll.TextButton = "";
            this.btnClearAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // pnlFiltersQuickTC
            // 
            this.pnlFiltersQuickTC.Controls.Add(this.groupBox2);
            this.pnlFiltersQuickTC.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFiltersQuickTC.Location = new System.Drawing.Point(61, 0);
            this.pnlFiltersQuickTC.Name = "pnlFiltersQuickTC";
            this.pnlFiltersQuickTC.Size = new System.Drawing.Size(180, 49);
            this.pnlFiltersQuickTC.TabIndex = 7;
            this.pnlFiltersQuickTC.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnQuickTClear);
            this.groupBox2.Controls.Add(this.tcQuickTCSearch);
            this.groupBox2.Location = new System.Drawing.Point(3, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(168, 41);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // btnQuickTClear
            // 
            this.btnQuickTClear.AutoCheck = false;
            this.btnQuickTClear.AutoPaintButton = true;
            this.btnQuickTClear.BackColor = System.Drawing.Color.Transparent;
            this.btnQuickTClear.ButtonColorFrom = System.Drawing.Color.White;
            this.btnQuickTClear.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnQuickTClear.Checked = false;
            this.btnQuickTClear.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnQuickTClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnQuickTClear.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnQuickTClear.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnQuickTClear.EnabledColorTo = System.Drawing.Color.White;
            this.btnQuickTClear.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuickTClear.ForeColorButton = System.Drawing.Color.Black;
            this.btnQuickTClear.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnQuickTClear.IndexImageChecked = -1;
            this.btnQuickTClear.IndexImageDisable = -1;
            this.btnQuickTClear.IndexImageEnable = -1;
            this.btnQuickTClear.IndexImageMouseHover = -1;
            this.btnQuickTClear.LinkSurroundToAutoCheck = false;
            this.btnQuickTClear.Location = new System.Drawing.Point(138, 13);
            this.btnQuickTClear.MyImageList = null;
            this.btnQuickTClear.Name = "btnQuickTClear";
            this.btnQuickTClear.NextControlToFocus = null;
            this.btnQuickTClear.PreviousControlToFocus = null;
            this.btnQuickTClear.RadiusButton = 2F;
            this.btnQuickTClear.ResizeSurroundedButton = 4;
            this.btnQuickTClear.ShowFocus = true;
            this.btnQuickTClear.Size = new System.Drawing.Size(21, 21);
            this.btnQuickTClear.SpaceSeparator = false;
            this.btnQuickTClear.Surround = false;
            this.btnQuickTClear.SurroundAllow = false;
            this.btnQuickTClear.SurroundColor = System.Drawing.Color.Empty;
            this.btnQuickTClear.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnQuickTClear.TabIndex = 3;
            this.btnQuickTClear.TabStop = false;
            this.btnQuickTClear.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnQuickTClear.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnQuickTClear.TextButton = "";
            this.btnQuickTClear.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // tcQuickTCSearch
            // 
            this.tcQuickTCSearch.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.AllDateTimeCode;
            this.tcQuickTCSearch.AcceptNullDateTime = true;
            this.tcQuickTCSearch.ActiveShortCut = true;
            this.tcQuickTCSearch.AllowEditDate = true;
            this.tcQuickTCSearch.AllowEditTC = true;
            this.tcQuickTCSearch.AllowEditType = false;
            this.tcQuickTCSearch.AutoChangeDateNearMidnight = false;
            this.tcQuickTCSearch.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DateTimeCode;
            this.tcQuickTCSearch.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DateTimeCode;
            this.tcQuickTCSearch.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.NONE;
            this.tcQuickTCSearch.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.NONE;
            this.tcQuickTCSearch.GoToTCWhenLoosingFocus = false;
            this.tcQuickTCSearch.IsADuration = false;
            this.tcQuickTCSearch.IsDisplayNull = false;
            this.tcQuickTCSearch.Location = new System.Drawing.Point(6, 10);
            this.tcQuickTCSearch.Name = "tcQuickTCSearch";
            this.tcQuickTCSearch.NextControlToFocus = null;
            this.tcQuickTCSearch.PreviousControlToFocus = null;
            this.tcQuickTCSearch.SetSmallSize = false;
            this.tcQuickTCSearch.ShouldTabAfterEnter = false;
            this.tcQuickTCSearch.ShouldTabAfterTab = true;
            this.tcQuickTCSearch.ShouldValidateValueOnExit = true;
            this.tcQuickTCSearch.Size = new System.Drawing.Size(126, 27);
            this.tcQuickTCSearch.TabIndex = 0;
            this.tcQuickTCSearch.TabStop = false;
            this.tcQuickTCSearch.UseStandartColorDependingTCType = true;
            // 
            // pnlFiltersBtn
            // 
            this.pnlFiltersBtn.Controls.Add(this.btnHeaderFilter);
            this.pnlFiltersBtn.Controls.Add(this.btnAllowTCFilter);
            this.pnlFiltersBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFiltersBtn.Location = new System.Drawing.Point(0, 0);
            this.pnlFiltersBtn.Name = "pnlFiltersBtn";
            this.pnlFiltersBtn.Size = new System.Drawing.Size(61, 49);
            this.pnlFiltersBtn.TabIndex = 6;
            // 
            // btnHeaderFilter
            // 
            this.btnHeaderFilter.AutoCheck = true;
            this.btnHeaderFilter.AutoPaintButton = true;
            this.btnHeaderFilter.BackColor = System.Drawing.Color.Transparent;
            this.btnHeaderFilter.ButtonColorFrom = System.Drawing.Color.White;
            this.btnHeaderFilter.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnHeaderFilter.Checked = false;
            this.btnHeaderFilter.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnHeaderFilter.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHeaderFilter.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnHeaderFilter.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnHeaderFilter.EnabledColorTo = System.Drawing.Color.White;
            this.btnHeaderFilter.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHeaderFilter.ForeColorButton = System.Drawing.Color.Black;
            this.btnHeaderFilter.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnHeaderFilter.IndexImageChecked = -1;
            this.btnHeaderFilter.IndexImageDisable = -1;
            this.btnHeaderFilter.IndexImageEnable = -1;
            this.btnHeaderFilter.IndexImageMouseHover = -1;
            this.btnHeaderFilter.LinkSurroundToAutoCheck = false;
            this.btnHeaderFilter.Location = new System.Drawing.Point(5, 6);
            this.btnHeaderFilter.MyImageList = null;
            this.btnHeaderFilter.Name = "btnHeaderFilter";
            this.btnHeaderFilter.NextControlToFocus = null;
            this.btnHeaderFilter.PreviousControlToFocus = null;
            this.btnHeaderFilter.RadiusButton = 0F;
            this.btnHeaderFilter.ResizeSurroundedButton = 4;
            this.btnHeaderFilter.ShowFocus = true;
            this.btnHeaderFilter.Size = new System.Drawing.Size(32, 36);
            this.btnHeaderFilter.SpaceSeparator = false;
            this.btnHeaderFilter.Surround = false;
            this.btnHeaderFilter.SurroundAllow = false;
            this.btnHeaderFilter.SurroundColor = System.Drawing.Color.Empty;
            this.btnHeaderFilter.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnHeaderFilter.TabIndex = 0;
            this.btnHeaderFilter.TabStop = false;
            this.btnHeaderFilter.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnHeaderFilter.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnHeaderFilter.TextButton = "";
            this.btnHeaderFilter.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnHeaderFilter.Click += new System.EventHandler(this.btnHeaderFilter_Click);
            // 
            // btnAllowTCFilter
            // 
            this.btnAllowTCFilter.AutoCheck = false;
            this.btnAllowTCFilter.AutoPaintButton = true;
            this.btnAllowTCFilter.BackColor = System.Drawing.Color.Transparent;
            this.btnAllowTCFilter.ButtonColorFrom = System.Drawing.Color.White;
            this.btnAllowTCFilter.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnAllowTCFilter.Checked = false;
            this.btnAllowTCFilter.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnAllowTCFilter.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAllowTCFilter.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnAllowTCFilter.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnAllowTCFilter.EnabledColorTo = System.Drawing.Color.White;
            this.btnAllowTCFilter.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllowTCFilter.ForeColorButton = System.Drawing.Color.Black;
            this.btnAllowTCFilter.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnAllowTCFilter.IndexImageChecked = -1;
            this.btnAllowTCFilter.IndexImageDisable = -1;
            this.btnAllowTCFilter.IndexImageEnable = -1;
            this.btnAllowTCFilter.IndexImageMouseHover = -1;
            this.btnAllowTCFilter.LinkSurroundToAutoCheck = false;
            this.btnAllowTCFilter.Location = new System.Drawing.Point(36, 6);
            this.btnAllowTCFilter.MyImageList = null;
            this.btnAllowTCFilter.Name = "btnAllowTCFilter";
            this.btnAllowTCFilter.NextControlToFocus = null;
            this.btnAllowTCFilter.PreviousControlToFocus = null;
            this.btnAllowTCFilter.RadiusButton = 0F;
            this.btnAllowTCFilter.ResizeSurroundedButton = 4;
            this.btnAllowTCFilter.ShowFocus = true;
            this.btnAllowTCFilter.Size = new System.Drawing.Size(20, 36);
            this.btnAllowTCFilter.SpaceSeparator = false;
            this.btnAllowTCFilter.Surround = false;
            this.btnAllowTCFilter.SurroundAllow = false;
            this.btnAllowTCFilter.SurroundColor = System.Drawing.Color.Empty;
            this.btnAllowTCFilter.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnAllowTCFilter.TabIndex = 5;
            this.btnAllowTCFilter.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnAllowTCFilter.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnAllowTCFilter.TextButton = "";
            this.btnAllowTCFilter.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnAllowTCFilter.Click += new System.EventHandler(this.btnAllowTCFilter_Click);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 89);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(895, 380);
            this.pnlGrid.TabIndex = 3;
            // 
            // IpdGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlFilters);
            this.Controls.Add(this.pnlBtn);
            this.Name = "IpdGridView";
            this.Size = new System.Drawing.Size(895, 469);
            this.pnlBtn.ResumeLayout(false);
            this.pnlFilters.ResumeLayout(false);
            this.pnlFiltersQuickText.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlFiltersQuickFilters.ResumeLayout(false);
            this.pnlFiltersClearAll.ResumeLayout(false);
            this.pnlFiltersQuickTC.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pnlFiltersBtn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

}
