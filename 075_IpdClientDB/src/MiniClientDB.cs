/*
 * Hosts a compact client-database browser: a tree view on top, a grid below it filled from the
 * tree's selection, a search combo with a clear button at the top, and three buttons at the bottom
 * that switch between playlists, bins and clips. A button click or WakeUp calls SetCurrentPlugin,
 * which recolors the buttons, points both the tree and the grid at the chosen plugin and refreshes
 * the grid. Selecting a tree node passes the node's data to the grid as its filter and records the
 * bin id that CurrentBin reports. The constructor links the tree's controller to the grid only
 * after InitializeComponent has created the grid. Most methods wrap their work in try/catch and
 * log exceptions under m_LogType instead of rethrowing.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using JallaDex;
using RenlaNix;
using Drawing = System.Drawing;
using Log;

using LorviDor;
using IpdDataGridControl;
using IpdDataObject;
using IpdInterfaces;
using PlayerControler;

namespace IpdClientDB
{
    /// <summary>
    /// Gère l affichage de la grid sous forme d arborescence
    /// </summary>
    public class MiniClientDB : System.Windows.Forms.UserControl, System.IDisposable, IChildForm
    {


        #region Variables

        /// <summary>
        /// Set by Activate, DeActivate and the IsActivated setter; only the IsActivated getter
        /// reads it.
        /// </summary>
        private bool m_IsActivated;
        /// <summary>
        /// Decides which plugin WakeUp selects; written by the MiniDBMode setter after the button
        /// layout has been applied.
        /// </summary>
        private enumMiniDBMode m_MiniDBMode;
        /// <summary>
        /// Plugin currently shown; SetCurrentPlugin compares against it to skip repeated switches,
        /// and CurrentBin checks it before reporting a bin id.
        /// </summary>
        private CIPRemoteConstants.PluginGridType m_CurrentPlugin;
        /// <summary>
        /// -1 means no bin is selected; updated on each tree selection.
        /// </summary>
        private int m_IdCurrentBin = -1;
        /// <summary>
        /// Category number passed with every exception and error this control logs.
        /// </summary>
        private int m_LogType = 62;

        private Panel pnlSearch;
        private IpdGridView GridViewMiniClientDB;
        private ComboBox comboBox1;
        private Panel pnlButtons;
        private IpdButton btnPlayLists;
        private IpdButton btnBins;
        private IpdButton btnClips;
        private System.ComponentModel.IContainer components;
        private Panel pnlFilters;
        private SaveFilters saveFilters1;
        private Panel pnlDataView;
        private Panel pnlGridView;
        private Panel pnlTreeGridView;
        private IpdGridTreeView gridTreeView;
        private IpdButton btnClear;

        #endregion

        #region Properties

        /// <summary>
        /// The setter applies the button layout before storing the value. Only Clip and Playlist
        /// rearrange the buttons; any other value is still stored, and WakeUp then selects no
        /// plugin for it.
        /// </summary>
        public enumMiniDBMode MiniDBMode
        {
            get
            {
                return m_MiniDBMode;
            }
            set
            {
                this.SetMiniDBMode(value);
                m_MiniDBMode = value;
            }
        }

        /// <summary>
        /// The getter reads saveFilters1 while the setter toggles pnlFilters, its parent panel; in
        /// WinForms a child's Visible reads false while its parent is hidden, so hiding the panel
        /// also makes this property read false.
        /// </summary>
        public bool FiltersVisible
        {
            get
            {
                return this.saveFilters1.Visible;
            }
            set
            {
                this.SetFiltersVisible(value);
            }
        }

        /// <summary>
        /// Subscriptions go straight to the grid's own event; if the grid is still null, the
        /// handler is silently not attached.
        /// </summary>
        public event IpdGridView.PluginChangedEventHandler PluginChanged
        {
            add
            {
                if (GridViewMiniClientDB != null)
                    GridViewMiniClientDB.PluginChanged += value;
            }
            remove
            {
                if (GridViewMiniClientDB != null)
                    GridViewMiniClientDB.PluginChanged -= value;
            }
        }
        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        public MiniClientDB()
            : base()
        {
            try
            {
                // The tree is built with this container, so a container must exist before
                // InitializeComponent runs.
                if (this.components == null)
                    this.components = new System.ComponentModel.Container();

                // InitializeComponent does not create the tree; it only sets its properties, adds
                // it to pnlTreeGridView and hooks OnSelected. The tree must therefore exist before
                // that call.
                gridTreeView = new IpdGridTreeView(LanlaVo.ClientDBType.ClientDB, this.components);

                InitializeComponent();
                // The grid only exists once InitializeComponent has run, so the tree's controller
                // can be linked to it and its quick search only here.
                gridTreeView.Controller.GridView = GridViewMiniClientDB;
                gridTreeView.Controller.QuickSearch = GridViewMiniClientDB.QuickSearch;

                InitLanguage();
                ChangeColors();

                // The same image index for all four states keeps the icon unchanged whether the
                // button is checked, disabled, enabled or hovered; ImageOnly shows no text on the
                // clear button.
                btnClear.MyImageList = IpdImages.ipdImage.ImageList16x16;
                btnClear.IndexImageChecked = 21;
                btnClear.IndexImageDisable = 21;
                btnClear.IndexImageEnable = 21;
                btnClear.IndexImageMouseHover = 21;
                btnClear.ImageAlign = IpdButton.enumImageAlign.ImageOnly;

                // The three mode buttons use ImageLeft so the icon sits beside the localized label
                // that InitLanguage sets.
                btnPlayLists.MyImageList = IpdImages.ipdImage.ImageList16x16;
                btnPlayLists.IndexImageChecked = 74;
                btnPlayLists.IndexImageDisable = 74;
                btnPlayLists.IndexImageEnable = 74;
                btnPlayLists.IndexImageMouseHover = 74;
                btnPlayLists.ImageAlign = IpdButton.enumImageAlign.ImageLeft;

                btnBins.MyImageList = IpdImages.ipdImage.ImageList16x16;
                btnBins.IndexImageChecked = 73;
                btnBins.IndexImageDisable = 73;
                btnBins.IndexImageEnable = 73;
                btnBins.IndexImageMouseHover = 73;
                btnBins.ImageAlign = IpdButton.enumImageAlign.ImageLeft;

                btnClips.MyImageList = IpdImages.ipdImage.ImageList16x16;
                btnClips.IndexImageChecked = 72;
                btnClips.IndexImageDisable = 72;
                btnClips.IndexImageEnable = 72;
                btnClips.IndexImageMouseHover = 72;
                btnClips.ImageAlign = IpdButton.enumImageAlign.ImageLeft;
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        #region Methodes

        private void InitLanguage()
        {
            try
            {
                // These resource strings replace the designer's default labels; ChangeLanguage
                // calls this method again to relabel the buttons.
                btnPlayLists.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ClientDatabase.UPPER_PL);
                btnBins.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ClientDatabase.UPPER_BINS);
                btnClips.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.ClientDatabase.UPPER_CLIPS);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        private void SetMiniDBMode(enumMiniDBMode _MiniDBMode)
        {
            try
            {
                // Clip hides the playlist button, moves clips to the top row (y=14) and bins to
                // y=44, and shrinks the panel from 119 to 88 for two rows. Playlist restores three
                // rows at y=14, 44 and 74 with height 119, which matches the designer layout. Any
                // other value changes nothing.
                switch (_MiniDBMode)
                {
                    case enumMiniDBMode.Clip:
                        btnPlayLists.Visible = false;

                        btnClips.Visible = true;
                        btnClips.Location = new Drawing.Point(60, 14);

                        btnBins.Visible = true;
                        btnBins.Location = new Drawing.Point(60, 44);

                        pnlButtons.Size = new Drawing.Size(353, 88);
                        break;

                    case enumMiniDBMode.Playlist:
                        btnPlayLists.Visible = true;

                        btnClips.Visible = true;
                        btnClips.Location = new Drawing.Point(60, 44);

                        btnBins.Visible = true;
                        btnBins.Location = new Drawing.Point(60, 74);

                        pnlButtons.Size = new Drawing.Size(353, 119);
                        break;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        private void SetCurrentPlugin(CIPRemoteConstants.PluginGridType _Plugin, bool _Force)
        {
            try
            {
                // Acts only on a real change unless _Force is set; WakeUp forces it so the grid
                // reloads even when the plugin is unchanged.
                if ((m_CurrentPlugin != _Plugin) || _Force)
                {
                    m_CurrentPlugin = _Plugin;

                    // The active button gets a Green-to-YellowGreen gradient and the other two get
                    // DarkGray-to-RoyalBlue, so exactly one button is highlighted when the plugin
                    // is one of these three.
                    if (m_CurrentPlugin == CIPRemoteConstants.PluginGridType.Bin)
                    {
                        btnBins.ButtonColorFrom = Drawing.Color.Green;
                        btnBins.ButtonColorTo = Drawing.Color.YellowGreen;
                    }
                    else
                    {
                        btnBins.ButtonColorFrom = Drawing.Color.DarkGray;
                        btnBins.ButtonColorTo = Drawing.Color.RoyalBlue;
                    }

                    if (m_CurrentPlugin == CIPRemoteConstants.PluginGridType.Clip)
                    {
                        btnClips.ButtonColorFrom = Drawing.Color.Green;
                        btnClips.ButtonColorTo = Drawing.Color.YellowGreen;
                    }
                    else
                    {
                        btnClips.ButtonColorFrom = Drawing.Color.DarkGray;
                        btnClips.ButtonColorTo = Drawing.Color.RoyalBlue;
                    }

                    if (m_CurrentPlugin == CIPRemoteConstants.PluginGridType.PlayList)
                    {
                        btnPlayLists.ButtonColorFrom = Drawing.Color.Green;
                        btnPlayLists.ButtonColorTo = Drawing.Color.YellowGreen;
                    }
                    else
                    {
                        btnPlayLists.ButtonColorFrom = Drawing.Color.DarkGray;
                        btnPlayLists.ButtonColorTo = Drawing.Color.RoyalBlue;
                    }

                    // The tree switches first. The grid then receives the plugin together with the
                    // node kind from the last tree selection, and a full refresh follows.
                    gridTreeView.SelectPlugin(m_CurrentPlugin);
                    GridViewMiniClientDB.SelectPlugin(m_CurrentPlugin, m_CurrentDBTreeNode);

                    GridViewMiniClientDB.RefreshAll(false);
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        private void SetFiltersVisible(bool _isVisible)
        {
            try
            {
                // Visible is assigned only when it actually changes.
                if (_isVisible != pnlFilters.Visible)
                    pnlFilters.Visible = _isVisible;
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Sizes follow the control's width. The mode buttons leave 120 px, matching their 60 px
        /// left offset on both sides; the combo leaves 30 px, and the clear button sits 25 px from
        /// the right edge. At width 353 the buttons become 233 wide, the combo 323, and the clear
        /// button moves to x=328. All three buttons take btnPlayLists' height.
        /// </summary>
        private void ResizeMiniClient()
        {
            try
            {
                btnPlayLists.Size = new Drawing.Size(this.Size.Width-120, btnPlayLists.Size.Height);
                btnClips.Size = new Drawing.Size(this.Size.Width - 120, btnPlayLists.Size.Height);
                btnBins.Size = new Drawing.Size(this.Size.Width - 120, btnPlayLists.Size.Height);
                comboBox1.Size = new Drawing.Size(this.Size.Width - 30, comboBox1.Size.Height);
                btnClear.Location = new Drawing.Point(this.Size.Width - 25, btnClear.Location.Y);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs on every resize so the widths in ResizeMiniClient keep tracking the control.
        /// </summary>
        private void MiniClientDB_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                ResizeMiniClient();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Applies the width-based layout once at load, overriding the designer's fixed widths.
        /// </summary>
        private void MiniClientDB_Load(object sender, EventArgs e)
        {
            try
            {
                ResizeMiniClient();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        private void btnPlayLists_Click(object sender, EventArgs e)
        {
            try
            {
                // _Force is false, so clicking the button of the plugin already shown does
                // nothing.
                SetCurrentPlugin(CIPRemoteConstants.PluginGridType.PlayList, false);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        
        private void btnBins_Click(object sender, EventArgs e)
        {
            try
            {
                SetCurrentPlugin(CIPRemoteConstants.PluginGridType.Bin, false);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        private void btnClips_Click(object sender, EventArgs e)
        {
            try
            {
                SetCurrentPlugin(CIPRemoteConstants.PluginGridType.Clip, false);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>Kind of the tree node selected last, handed to the grid with the plugin.</summary>
        private CIPRemoteConstants.ClientDBTreeNodeType m_CurrentDBTreeNode;

        /// <summary>
        /// The node kind is stored so the next SetCurrentPlugin can pass it to the grid, and the
        /// node data becomes the grid's filter. A bin id is kept only when the selection comes from
        /// the Bin plugin and carries an "ID" entry. For example, {"ID": "12"} under Bin yields 12,
        /// while any other selection yields -1. If the value can't be converted, the exception is
        /// logged and the previous id stays.
        /// </summary>
        private void gridTreeView_OnSelected(CIPRemoteConstants.PluginGridType _Plugin, Hashtable _Data, CIPRemoteConstants.ClientDBTreeNodeType _ClientDBTreeNodeType)
        {
            try
            {
                m_CurrentDBTreeNode = _ClientDBTreeNodeType;
                GridViewMiniClientDB.SetDataWhere(_Data, _ClientDBTreeNodeType);

                if ((_Plugin == CIPRemoteConstants.PluginGridType.Bin) && _Data.Contains("ID"))
                    m_IdCurrentBin = Convert.ToInt32(_Data["ID"]);
                else
                    m_IdCurrentBin = -1;
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Because the class lists IDisposable again, this public method is the one called through
        /// that interface. It unhooks the tree's selection handler and disposes the tree and the
        /// grid; the components container is released by Dispose(bool).
        /// </summary>
        public void Dispose()
        {
            try
            {
                base.Dispose();

                gridTreeView.OnSelected -= new IpdGridTreeView.IpdGridTreeViewSelectedEventHandler(gridTreeView_OnSelected);
                gridTreeView.Dispose();
                GridViewMiniClientDB.Dispose();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        public void ChangeColors()
        {
            try
            {
                // Applies the shared color scheme to this control and the controls it contains.
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Relabels this control's buttons first, then asks the grid and the tree to relabel
        /// themselves.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                InitLanguage();
                GridViewMiniClientDB.ChangeLanguage();
                gridTreeView.ChangeLanguage();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        public void Sleep()
        {
            try
            {
                // Only the grid is put to sleep; the tree and the buttons are left as they are.
                GridViewMiniClientDB.Sleep();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Wakes the grid and then forces a plugin switch based on m_MiniDBMode, so the data
        /// reloads even if the plugin did not change while asleep. Finally the grid is put back
        /// into grid display mode.
        /// </summary>
        public void WakeUp()
        {
            try
            {
                GridViewMiniClientDB.WakeUp();

                switch (m_MiniDBMode)
                {
                    case enumMiniDBMode.Clip:
                        SetCurrentPlugin(CIPRemoteConstants.PluginGridType.Clip, true);
                        break;

                    case enumMiniDBMode.Playlist:
                        SetCurrentPlugin(CIPRemoteConstants.PluginGridType.PlayList, true);
                        break;
                }

                GridViewMiniClientDB.DisplayMode = CIPRemoteConstants.PluginDisplayMode.GridView;
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Sets the local flag and activates the grid together, keeping the two in step.
        /// </summary>
        public void Activate()
        {
            try
            {
                m_IsActivated = true;
                GridViewMiniClientDB.Activate();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        public void DeActivate()
        {
            try
            {
                m_IsActivated = false;
                GridViewMiniClientDB.DeActivate();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Unlike Activate and DeActivate, the setter only changes the flag and never touches the
        /// grid.
        /// </summary>
        public bool IsActivated
        {
            get
            {
                return m_IsActivated;
            }
            set
            {
                m_IsActivated = value;
            }
        }

        public void Close()
        {
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        
        public void DoShortcut(Shortcut.CShortcutList.CONST _ShortcutListCommand)
        {
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        
        public LayOutForm GetLayout()
        {
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }

            return null;
        }

        public void InitLayout(LayOutForm _layOutForm)
        {
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        
        public void Leave(Control _newFocus)
        {
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        
        public CPlayerControler PlayerControler
        {
            get
            {
                try
                {
                    throw new Exception("The method or operation is not implemented.");
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }

                return null;
            }
        }
        
        public void SettingsUpdated()
        {
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        
        /// <summary>
        /// Only writes an error entry to the log; there is no try/catch here.
        /// </summary>
        public void AutoConnect()
        {
            Log.CLog.Log.AddError(m_LogType, "MiniClientDB> AutoConnect");
        }

        /// <summary>
        /// Returns -1 unless Bin is the current plugin. The id from the last bin selection stays in
        /// m_IdCurrentBin, so after selecting bin 12, switching to Clips reports -1, and switching
        /// back to Bins reports 12 again unless a later selection has replaced it.
        /// </summary>
        public int CurrentBin
        {
            get
            {
                if (m_CurrentPlugin != CIPRemoteConstants.PluginGridType.Bin)
                    return -1;

                return m_IdCurrentBin;
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Release the resources used by this control
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal, not from a finalizer
            // path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.btnClear = new LorviDor.IpdButton();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnPlayLists = new LorviDor.IpdButton();
            this.btnBins = new LorviDor.IpdButton();
            this.btnClips = new LorviDor.IpdButton();
            this.pnlFilters = new System.Windows.Forms.Panel();
            this.pnlDataView = new System.Windows.Forms.Panel();
            this.pnlGridView = new System.Windows.Forms.Panel();
            this.GridViewMiniClientDB = new IpdDataGridControl.IpdGridView();
            this.pnlTreeGridView = new System.Windows.Forms.Panel();
            this.saveFilters1 = new IpdClientDB.SaveFilters();
            this.pnlSearch.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlFilters.SuspendLayout();
            this.pnlDataView.SuspendLayout();
            this.pnlGridView.SuspendLayout();
            this.pnlTreeGridView.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.btnClear);
            this.pnlSearch.Controls.Add(this.comboBox1);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(353, 30);
            this.pnlSearch.TabIndex = 0;
            // 
            // btnClear
            // 
            this.btnClear.AutoCheck = false;
            this.btnClear.AutoPaintButton = true;
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClear.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClear.Checked = false;
            this.btnClear.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClear.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColorButton = System.Drawing.Color.Black;
            this.btnClear.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageOnly;
            this.btnClear.IndexImageChecked = -1;
            this.btnClear.IndexImageDisable = -1;
            this.btnClear.IndexImageEnable = -1;
            this.btnClear.IndexImageMouseHover = -1;
            this.btnClear.LinkSurroundToAutoCheck = false;
            this.btnClear.Location = new System.Drawing.Point(328, 3);
            this.btnClear.MyImageList = null;
            this.btnClear.Name = "btnClear";
            this.btnClear.RadiusButton = 2F;
            this.btnClear.ResizeSurroundedButton = 4;
            this.btnClear.ShowFocus = true;
            this.btnClear.Size = new System.Drawing.Size(22, 23);
            this.btnClear.SpaceSeparator = false;
            this.btnClear.Surround = false;
            this.btnClear.SurroundAllow = false;
            this.btnClear.SurroundColor = System.Drawing.Color.Empty;
            this.btnClear.SurroundType = LorviDor.IpdButton.enumSurroundType.None;
            this.btnClear.TabIndex = 1;
            this.btnClear.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnClear.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnClear.TextButton = "";
            this.btnClear.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(3, 4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(319, 21);
            this.comboBox1.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnPlayLists);
            this.pnlButtons.Controls.Add(this.btnBins);
            this.pnlButtons.Controls.Add(this.btnClips);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 634);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(353, 119);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnPlayLists
            // 
            this.btnPlayLists.AutoCheck = false;
            this.btnPlayLists.AutoPaintButton = true;
            this.btnPlayLists.BackColor = System.Drawing.Color.Transparent;
            this.btnPlayLists.ButtonColorFrom = System.Drawing.Color.White;
            this.btnPlayLists.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnPlayLists.Checked = false;
            this.btnPlayLists.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnPlayLists.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPlayLists.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlayLists.ForeColorButton = System.Drawing.Color.Black;
            this.btnPlayLists.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageOnly;
            this.btnPlayLists.IndexImageChecked = -1;
            this.btnPlayLists.IndexImageDisable = -1;
            this.btnPlayLists.IndexImageEnable = -1;
            this.btnPlayLists.IndexImageMouseHover = -1;
            this.btnPlayLists.LinkSurroundToAutoCheck = false;
            this.btnPlayLists.Location = new System.Drawing.Point(60, 14);
            this.btnPlayLists.MyImageList = null;
            this.btnPlayLists.Name = "btnPlayLists";
            this.btnPlayLists.RadiusButton = 2F;
            this.btnPlayLists.ResizeSurroundedButton = 4;
            this.btnPlayLists.ShowFocus = true;
            this.btnPlayLists.Size = new System.Drawing.Size(236, 31);
            this.btnPlayLists.SpaceSeparator = false;
            this.btnPlayLists.Surround = false;
            this.btnPlayLists.SurroundAllow = false;
            this.btnPlayLists.SurroundColor = System.Drawing.Color.Empty;
            this.btnPlayLists.SurroundType = LorviDor.IpdButton.enumSurroundType.None;
            this.btnPlayLists.TabIndex = 2;
            this.btnPlayLists.Text = "PLAY-LISTS";
            this.btnPlayLists.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnPlayLists.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnPlayLists.TextButton = "PLAY-LISTS";
            this.btnPlayLists.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            this.btnPlayLists.Click += new System.EventHandler(this.btnPlayLists_Click);
            // 
            // btnBins
            // 
            this.btnBins.AutoCheck = false;
            this.btnBins.AutoPaintButton = true;
            this.btnBins.BackColor = System.Drawing.Color.Transparent;
            this.btnBins.ButtonColorFrom = System.Drawing.Color.White;
            this.btnBins.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnBins.Checked = false;
            this.btnBins.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnBins.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBins.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBins.ForeColorButton = System.Drawing.Color.Black;
            this.btnBins.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageOnly;
            this.btnBins.IndexImageChecked = -1;
            this.btnBins.IndexImageDisable = -1;
            this.btnBins.IndexImageEnable = -1;
            this.btnBins.IndexImageMouseHover = -1;
            this.btnBins.LinkSurroundToAutoCheck = false;
            this.btnBins.Location = new System.Drawing.Point(60, 74);
            this.btnBins.MyImageList = null;
            this.btnBins.Name = "btnBins";
            this.btnBins.RadiusButton = 2F;
            this.btnBins.ResizeSurroundedButton = 4;
            this.btnBins.ShowFocus = true;
            this.btnBins.Size = new System.Drawing.Size(236, 31);
            this.btnBins.SpaceSeparator = false;
            this.btnBins.Surround = false;
            this.btnBins.SurroundAllow = false;
            this.btnBins.SurroundColor = System.Drawing.Color.Empty;
            this.btnBins.SurroundType = LorviDor.IpdButton.enumSurroundType.None;
            this.btnBins.TabIndex = 1;
            this.btnBins.Text = "BINS";
            this.btnBins.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnBins.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnBins.TextButton = "BINS";
            this.btnBins.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            this.btnBins.Click += new System.EventHandler(this.btnBins_Click);
            // 
            // btnClips
            // 
            this.btnClips.AutoCheck = false;
            this.btnClips.AutoPaintButton = true;
            this.btnClips.BackColor = System.Drawing.Color.Transparent;
            this.btnClips.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClips.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClips.Checked = false;
            this.btnClips.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnClips.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClips.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClips.ForeColorButton = System.Drawing.Color.Black;
            this.btnClips.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageOnly;
            this.btnClips.IndexImageChecked = -1;
            this.btnClips.IndexImageDisable = -1;
            this.btnClips.IndexImageEnable = -1;
            this.btnClips.IndexImageMouseHover = -1;
            this.btnClips.LinkSurroundToAutoCheck = false;
            this.btnClips.Location = new System.Drawing.Point(60, 44);
            this.btnClips.MyImageList = null;
            this.btnClips.Name = "btnClips";
            this.btnClips.RadiusButton = 2F;
            this.btnClips.ResizeSurroundedButton = 4;
            this.btnClips.ShowFocus = true;
            this.btnClips.Size = new System.Drawing.Size(236, 31);
            this.btnClips.SpaceSeparator = false;
            this.btnClips.Surround = false;
            this.btnClips.SurroundAllow = false;
            this.btnClips.SurroundColor = System.Drawing.Color.Empty;
            this.btnClips.SurroundType = LorviDor.IpdButton.enumSurroundType.None;
            this.btnClips.TabIndex = 0;
            this.btnClips.Text = "CLIPS";
            this.btnClips.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnClips.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnClips.TextButton = "CLIPS";
            this.btnClips.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            this.btnClips.Click += new System.EventHandler(this.btnClips_Click);
            // 
            // pnlFilters
            // 
            this.pnlFilters.Controls.Add(this.saveFilters1);
            this.pnlFilters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFilters.Location = new System.Drawing.Point(0, 504);
            this.pnlFilters.Name = "pnlFilters";
            this.pnlFilters.Size = new System.Drawing.Size(353, 130);
            this.pnlFilters.TabIndex = 2;
            // 
            // pnlDataView
            // 
            this.pnlDataView.Controls.Add(this.pnlGridView);
            this.pnlDataView.Controls.Add(this.pnlTreeGridView);
            this.pnlDataView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDataView.Location = new System.Drawing.Point(0, 30);
            this.pnlDataView.Name = "pnlDataView";
            this.pnlDataView.Size = new System.Drawing.Size(353, 474);
            this.pnlDataView.TabIndex = 3;
            // 
            // pnlGridView
            // 
            this.pnlGridView.Controls.Add(this.GridViewMiniClientDB);
            this.pnlGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridView.Location = new System.Drawing.Point(0, 150);
            this.pnlGridView.Name = "pnlGridView";
            this.pnlGridView.Size = new System.Drawing.Size(353, 324);
            this.pnlGridView.TabIndex = 1;
            // 
            // GridViewMiniClientDB
            // 
            this.GridViewMiniClientDB.AutoRefresh = false;
            this.GridViewMiniClientDB.CurrentPlugin = RenlaNix.CIPRemoteConstants.PluginGridType.Bin;
            this.GridViewMiniClientDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridViewMiniClientDB.InsertMode = IpdDataGridControl.InsertMode.ClipLib;
            this.GridViewMiniClientDB.IsActivated = false;
            this.GridViewMiniClientDB.LimitResult = -1;
            this.GridViewMiniClientDB.Location = new System.Drawing.Point(0, 0);
            this.GridViewMiniClientDB.Name = "GridViewMiniClientDB";
            this.GridViewMiniClientDB.Size = new System.Drawing.Size(353, 324);
            this.GridViewMiniClientDB.TabIndex = 2;
            // 
            // pnlTreeGridView
            // 
            this.pnlTreeGridView.Controls.Add(this.gridTreeView);
            this.pnlTreeGridView.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTreeGridView.Location = new System.Drawing.Point(0, 0);
            this.pnlTreeGridView.Name = "pnlTreeGridView";
            this.pnlTreeGridView.Size = new System.Drawing.Size(353, 150);
            this.pnlTreeGridView.TabIndex = 1;
            // 
            // gridTreeView
            // 
            this.gridTreeView.ActivatedNode = null;
            this.gridTreeView.BackColor = System.Drawing.Color.Gray;
            this.gridTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.gridTreeView.HScrollPos = 0;
            this.gridTreeView.Indent = 10;
            this.gridTreeView.ItemHeight = 16;
            this.gridTreeView.Location = new System.Drawing.Point(0, 0);
            this.gridTreeView.MultiSelect = false;
            this.gridTreeView.Name = "gridTreeView";
            this.gridTreeView.SelectedColor = System.Drawing.Color.LightSlateGray;
            this.gridTreeView.Size = new System.Drawing.Size(353, 150);
            this.gridTreeView.TabIndex = 0;
            this.gridTreeView.UseHightLightTracker = false;
            this.gridTreeView.VScrollPos = 0;
            this.gridTreeView.OnSelected += new IpdGridTreeView.IpdGridTreeViewSelectedEventHandler(this.gridTreeView_OnSelected);
            // 
            // saveFilters1
            // 
            this.saveFilters1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveFilters1.Location = new System.Drawing.Point(0, 0);
            this.saveFilters1.Name = "saveFilters1";
            this.saveFilters1.Size = new System.Drawing.Size(353, 130);
            this.saveFilters1.TabIndex = 0;
            // 
            // MiniClientDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDataView);
            this.Controls.Add(this.pnlFilters);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlSearch);
            this.Name = "MiniClientDB";
            this.Size = new System.Drawing.Size(353, 753);
            this.Load += new System.EventHandler(this.MiniClientDB_Load);
            this.SizeChanged += new System.EventHandler(this.MiniClientDB_SizeChanged);
            this.pnlSearch.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlFilters.ResumeLayout(false);
            this.pnlDataView.ResumeLayout(false);
            this.pnlGridView.ResumeLayout(false);
            this.pnlTreeGridView.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
