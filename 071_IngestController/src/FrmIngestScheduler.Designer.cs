namespace IngestController
{
    partial class FrmIngestScheduler
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIngestScheduler));
            this.btnRefresh = new LorviDor.IpdButton();
            this.IpdMainMenu = new LorviDor.IpdToolStrip();
            this.tsbtnNewSchedule = new System.Windows.Forms.ToolStripButton();
            this.menuDisplayOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuRecorder = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLoRes = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStreamsHi = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStreamsLo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuOffLine = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuMySchedule = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCategories = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuZoom = new System.Windows.Forms.ToolStripDropDownButton();
            this.zoom15Min = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom30Min = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom1hr = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom2hr = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom6hr = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom12hr = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom24hr = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom2Days = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom1week = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom1month = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGoToNow = new LorviDor.IpdButton();
            this.btnLockLine = new LorviDor.IpdButton();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimeGoTo = new System.Windows.Forms.DateTimePicker();
            this.menuOptionRecorder = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuOnBlock = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemNewSchedule = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEditSchedule = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDeleteSchedule = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemStartNow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemStopIngest = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemConvertToOneShot = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRestartStream = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemKillStream = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemGang = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUngang = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemPublish = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSendTo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBackupToNL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemCreateLog = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemLinkLog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemProp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRecreateLoRes = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPurge = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuOnTimeLine = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MINewSchedule = new System.Windows.Forms.ToolStripMenuItem();
            this.MIStartIngest = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.MIGang = new System.Windows.Forms.ToolStripMenuItem();
            this.MIUngang = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.MIImport = new System.Windows.Forms.ToolStripMenuItem();
            this.MIExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.MISetTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.scheduler = new IngestEngine.IngestScheduler();
            this.lblCurrentDisplay = new System.Windows.Forms.Label();
            this.IpdMainMenu.SuspendLayout();
            this.ContextMenuOnBlock.SuspendLayout();
            this.contextMenuOnTimeLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.AutoCheck = false;
            this.btnRefresh.AutoPaintButton = true;
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.ButtonColorFrom = System.Drawing.Color.White;
            this.btnRefresh.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnRefresh.Checked = false;
            this.btnRefresh.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnRefresh.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRefresh.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnRefresh.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnRefresh.EnabledColorTo = System.Drawing.Color.White;
            this.btnRefresh.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ForeColorButton = System.Drawing.Color.Black;
            this.btnRefresh.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnRefresh.IndexImageChecked = -1;
            this.btnRefresh.IndexImageDisable = -1;
            this.btnRefresh.IndexImageEnable = -1;
            this.btnRefresh.IndexImageMouseHover = -1;
            this.btnRefresh.LinkSurroundToAutoCheck = false;
            this.btnRefresh.Location = new System.Drawing.Point(442, 3);
            this.btnRefresh.MyImageList = null;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.NextControlToFocus = null;
            this.btnRefresh.PreviousControlToFocus = null;
            this.btnRefresh.RadiusButton = 2F;
            this.btnRefresh.ResizeSurroundedButton = 4;
            this.btnRefresh.ShowFocus = true;
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.SpaceSeparator = false;
            this.btnRefresh.Surround = false;
            this.btnRefresh.SurroundAllow = false;
            this.btnRefresh.SurroundColor = System.Drawing.Color.Empty;
            this.btnRefresh.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnRefresh.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnRefresh.TextButton = "Refresh";
            this.btnRefresh.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // IpdMainMenu
            // 
            this.IpdMainMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.IpdMainMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.IpdMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNewSchedule,
            this.menuDisplayOptions,
            this.MenuZoom});
            this.IpdMainMenu.Location = new System.Drawing.Point(191, 3);
            this.IpdMainMenu.Name = "IpdMainMenu";
            this.IpdMainMenu.Size = new System.Drawing.Size(221, 25);
            this.IpdMainMenu.TabIndex = 7;
            this.IpdMainMenu.Text = "ipdToolStrip1";
            // 
            // tsbtnNewSchedule
            // 
            this.tsbtnNewSchedule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnNewSchedule.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNewSchedule.Image")));
            this.tsbtnNewSchedule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNewSchedule.Name = "tsbtnNewSchedule";
            this.tsbtnNewSchedule.Size = new System.Drawing.Size(78, 22);
            this.tsbtnNewSchedule.Text = "New Schedule";
            this.tsbtnNewSchedule.Click += new System.EventHandler(this.tsbtnNewSchedule_Click);
            // 
            // menuDisplayOptions
            // 
            this.menuDisplayOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRecorder,
            this.menuLoRes,
            this.menuStreamsHi,
            this.menuStreamsLo,
            this.toolStripSeparator3,
            this.menuOffLine,
            this.menuSelected,
            this.toolStripSeparator4,
            this.menuMySchedule,
            this.menuCategories});
            this.menuDisplayOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuDisplayOptions.Name = "menuDisplayOptions";
            this.menuDisplayOptions.Size = new System.Drawing.Size(94, 22);
            this.menuDisplayOptions.Text = "Display Options";
            // 
            // menuRecorder
            // 
            this.menuRecorder.Checked = true;
            this.menuRecorder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuRecorder.Name = "menuRecorder";
            this.menuRecorder.Size = new System.Drawing.Size(172, 22);
            this.menuRecorder.Text = "Recorder LoRes";
            // 
            // menuLoRes
            // 
            this.menuLoRes.Checked = true;
            this.menuLoRes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuLoRes.Name = "menuLoRes";
            this.menuLoRes.Size = new System.Drawing.Size(172, 22);
            this.menuLoRes.Text = "CDM II LoRes";
            this.menuLoRes.Visible = false;
            // 
            // menuStreamsHi
            // 
            this.menuStreamsHi.Checked = true;
            this.menuStreamsHi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuStreamsHi.Name = "menuStreamsHi";
            this.menuStreamsHi.Size = new System.Drawing.Size(172, 22);
            this.menuStreamsHi.Text = "Streams HiRes";
            // 
            // menuStreamsLo
            // 
            this.menuStreamsLo.Checked = true;
            this.menuStreamsLo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuStreamsLo.Name = "menuStreamsLo";
            this.menuStreamsLo.Size = new System.Drawing.Size(172, 22);
            this.menuStreamsLo.Text = "Streams LoRes";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
            // 
            // menuOffLine
            // 
            this.menuOffLine.Name = "menuOffLine";
            this.menuOffLine.Size = new System.Drawing.Size(172, 22);
            this.menuOffLine.Text = "Off-line Channels";
            // 
            // menuSelected
            // 
            this.menuSelected.Name = "menuSelected";
            this.menuSelected.Size = new System.Drawing.Size(172, 22);
            this.menuSelected.Text = "Selected only";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(169, 6);
            // 
            // menuMySchedule
            // 
            this.menuMySchedule.Name = "menuMySchedule";
            this.menuMySchedule.Size = new System.Drawing.Size(172, 22);
            this.menuMySchedule.Text = "My schedules only";
            // 
            // menuCategories
            // 
            this.menuCategories.Name = "menuCategories";
            this.menuCategories.Size = new System.Drawing.Size(172, 22);
            this.menuCategories.Text = "Show categories";
            // 
            // MenuZoom
            // 
            this.MenuZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoom15Min,
            this.zoom30Min,
            this.zoom1hr,
            this.zoom2hr,
            this.zoom6hr,
            this.zoom12hr,
            this.zoom24hr,
            this.zoom2Days,
            this.zoom1week,
            this.zoom1month});
            this.MenuZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuZoom.Name = "MenuZoom";
            this.MenuZoom.Size = new System.Drawing.Size(46, 22);
            this.MenuZoom.Text = "Zoom";
            // 
            // zoom15Min
            // 
            this.zoom15Min.CheckOnClick = true;
            this.zoom15Min.Name = "zoom15Min";
            this.zoom15Min.Size = new System.Drawing.Size(137, 22);
            this.zoom15Min.Text = "15 minutes";
            this.zoom15Min.Click += new System.EventHandler(this.zoom_Click);
            // 
            // zoom30Min
            // 
            this.zoom30Min.CheckOnClick = true;
            this.zoom30Min.Name = "zoom30Min";
            this.zoom30Min.Size = new System.Drawing.Size(137, 22);
            this.zoom30Min.Text = "30 minutes";
            this.zoom30Min.Click += new System.EventHandler(this.zoom_Click);
            // 
            // zoom1hr
            // 
            this.zoom1hr.CheckOnClick = true;
            this.zoom1hr.Name = "zoom1hr";
            this.zoom1hr.Size = new System.Drawing.Size(137, 22);
            this.zoom1hr.Text = "1 hours";
            this.zoom1hr.Click += new System.EventHandler(this.zoom_Click);
            // 
            // zoom2hr
            // 
            this.zoom2hr.CheckOnClick = true;
            this.zoom2hr.Name = "zoom2hr";
            this.zoom2hr.Size = new System.Drawing.Size(137, 22);
            this.zoom2hr.Text = "2 hours";
            this.zoom2hr.Click += new System.EventHandler(this.zoom_Click);
            // 
            // zoom6hr
            // 
            this.zoom6hr.Checked = true;
            this.zoom6hr.CheckOnClick = true;
            this.zoom6hr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.zoom6hr.Name = "zoom6hr";
            this.zoom6hr.Size = new System.Drawing.Size(137, 22);
            this.zoom6hr.Text = "6 hours";
            this.zoom6hr.Click += new System.EventHandler(this.zoom_Click);
            // 
            // zoom12hr
            // 
            this.zoom12hr.CheckOnClick = true;
            this.zoom12hr.Name = "zoom12hr";
            this.zoom12hr.Size = new System.Drawing.Size(137, 22);
            this.zoom12hr.Text = "12 hours";
            this.zoom12hr.Click += new System.EventHandler(this.zoom_Click);
            // 
            // zoom24hr
            // 
            this.zoom24hr.CheckOnClick = true;
            this.zoom24hr.Name = "zoom24hr";
            this.zoom24hr.Size = new System.Drawing.Size(137, 22);
            this.zoom24hr.Text = "24 hours";
            this.zoom24hr.Click += new System.EventHandler(this.zoom_Click);
            // 
            // zoom2Days
            // 
            this.zoom2Days.CheckOnClick = true;
            this.zoom2Days.Name = "zoom2Days";
            this.zoom2Days.Size = new System.Drawing.Size(137, 22);
            this.zoom2Days.Text = "2 days";
            this.zoom2Days.Click += new System.EventHandler(this.zoom_Click);
            // 
            // zoom1week
            // 
            this.zoom1week.CheckOnClick = true;
            this.zoom1week.Name = "zoom1week";
            this.zoom1week.Size = new System.Drawing.Size(137, 22);
            this.zoom1week.Text = "1 week";
            this.zoom1week.Click += new System.EventHandler(this.zoom_Click);
            // 
            // zoom1month
            // 
            this.zoom1month.CheckOnClick = true;
            this.zoom1month.Name = "zoom1month";
            this.zoom1month.Size = new System.Drawing.Size(137, 22);
            this.zoom1month.Text = "1 month";
            this.zoom1month.Click += new System.EventHandler(this.zoom_Click);
            // 
            // btnGoToNow
            // 
            this.btnGoToNow.AutoCheck = false;
            this.btnGoToNow.AutoPaintButton = true;
            this.btnGoToNow.BackColor = System.Drawing.Color.Transparent;
            this.btnGoToNow.ButtonColorFrom = System.Drawing.Color.White;
            this.btnGoToNow.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnGoToNow.Checked = false;
            this.btnGoToNow.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnGoToNow.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGoToNow.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnGoToNow.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnGoToNow.EnabledColorTo = System.Drawing.Color.White;
            this.btnGoToNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoToNow.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoToNow.ForeColorButton = System.Drawing.Color.Black;
            this.btnGoToNow.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnGoToNow.IndexImageChecked = -1;
            this.btnGoToNow.IndexImageDisable = -1;
            this.btnGoToNow.IndexImageEnable = -1;
            this.btnGoToNow.IndexImageMouseHover = -1;
            this.btnGoToNow.LinkSurroundToAutoCheck = false;
            this.btnGoToNow.Location = new System.Drawing.Point(633, 3);
            this.btnGoToNow.MyImageList = null;
            this.btnGoToNow.Name = "btnGoToNow";
            this.btnGoToNow.NextControlToFocus = null;
            this.btnGoToNow.PreviousControlToFocus = null;
            this.btnGoToNow.RadiusButton = 2F;
            this.btnGoToNow.ResizeSurroundedButton = 4;
            this.btnGoToNow.ShowFocus = true;
            this.btnGoToNow.Size = new System.Drawing.Size(75, 23);
            this.btnGoToNow.SpaceSeparator = false;
            this.btnGoToNow.Surround = false;
            this.btnGoToNow.SurroundAllow = false;
            this.btnGoToNow.SurroundColor = System.Drawing.Color.Empty;
            this.btnGoToNow.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnGoToNow.TabIndex = 6;
            this.btnGoToNow.TabStop = false;
            this.btnGoToNow.Text = "Go to Now";
            this.btnGoToNow.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnGoToNow.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnGoToNow.TextButton = "Go to Now";
            this.btnGoToNow.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnLockLine
            // 
            this.btnLockLine.AutoCheck = true;
            this.btnLockLine.AutoPaintButton = true;
            this.btnLockLine.BackColor = System.Drawing.Color.Transparent;
            this.btnLockLine.ButtonColorFrom = System.Drawing.Color.White;
            this.btnLockLine.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnLockLine.Checked = false;
            this.btnLockLine.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnLockLine.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLockLine.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnLockLine.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnLockLine.EnabledColorTo = System.Drawing.Color.White;
            this.btnLockLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLockLine.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLockLine.ForeColorButton = System.Drawing.Color.Black;
            this.btnLockLine.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnLockLine.IndexImageChecked = -1;
            this.btnLockLine.IndexImageDisable = -1;
            this.btnLockLine.IndexImageEnable = -1;
            this.btnLockLine.IndexImageMouseHover = -1;
            this.btnLockLine.LinkSurroundToAutoCheck = false;
            this.btnLockLine.Location = new System.Drawing.Point(533, 3);
            this.btnLockLine.MyImageList = null;
            this.btnLockLine.Name = "btnLockLine";
            this.btnLockLine.NextControlToFocus = null;
            this.btnLockLine.PreviousControlToFocus = null;
            this.btnLockLine.RadiusButton = 2F;
            this.btnLockLine.ResizeSurroundedButton = 4;
            this.btnLockLine.ShowFocus = true;
            this.btnLockLine.Size = new System.Drawing.Size(94, 23);
            this.btnLockLine.SpaceSeparator = false;
            this.btnLockLine.Surround = false;
            this.btnLockLine.SurroundAllow = false;
            this.btnLockLine.SurroundColor = System.Drawing.Color.Empty;
            this.btnLockLine.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnLockLine.TabIndex = 5;
            this.btnLockLine.TabStop = false;
            this.btnLockLine.Text = "Lock Nowline";
            this.btnLockLine.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnLockLine.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnLockLine.TextButton = "Lock Nowline";
            this.btnLockLine.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(731, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Go to";
            // 
            // dateTimeGoTo
            // 
            this.dateTimeGoTo.Location = new System.Drawing.Point(775, 4);
            this.dateTimeGoTo.Name = "dateTimeGoTo";
            this.dateTimeGoTo.Size = new System.Drawing.Size(200, 20);
            this.dateTimeGoTo.TabIndex = 3;
            // 
            // menuOptionRecorder
            // 
            this.menuOptionRecorder.Name = "menuOptionRecorder";
            this.menuOptionRecorder.Size = new System.Drawing.Size(32, 19);
            // 
            // ContextMenuOnBlock
            // 
            this.ContextMenuOnBlock.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNewSchedule,
            this.menuItemEditSchedule,
            this.menuItemDeleteSchedule,
            this.toolStripSeparator1,
            this.menuItemStartNow,
            this.menuItemStopIngest,
            this.menuItemConvertToOneShot,
            this.menuItemRestartStream,
            this.menuItemKillStream,
            this.menuItemPurge,
            this.toolStripSeparator2,
            this.menuItemGang,
            this.menuItemUngang,
            this.toolStripSeparator5,
            this.menuItemPublish,
            this.menuItemSendTo,
            this.menuItemBackupToNL,
            this.toolStripSeparator6,
            this.menuItemImport,
            this.menuItemExport,
            this.toolStripSeparator7,
            this.menuItemCreateLog,
            this.menuItemLinkLog,
            this.toolStripSeparator11,
            this.menuItemProp});
            this.ContextMenuOnBlock.Name = "ContextMenuOnBlock";
            this.ContextMenuOnBlock.Size = new System.Drawing.Size(220, 458);
            // 
            // menuItemNewSchedule
            // 
            this.menuItemNewSchedule.Name = "menuItemNewSchedule";
            this.menuItemNewSchedule.Size = new System.Drawing.Size(219, 22);
            this.menuItemNewSchedule.Text = "New Schedule";
            // 
            // menuItemEditSchedule
            // 
            this.menuItemEditSchedule.Name = "menuItemEditSchedule";
            this.menuItemEditSchedule.Size = new System.Drawing.Size(219, 22);
            this.menuItemEditSchedule.Text = "Edit";
            // 
            // menuItemDeleteSchedule
            // 
            this.menuItemDeleteSchedule.Name = "menuItemDeleteSchedule";
            this.menuItemDeleteSchedule.Size = new System.Drawing.Size(219, 22);
            this.menuItemDeleteSchedule.Text = "Delete";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(216, 6);
            // 
            // menuItemStartNow
            // 
            this.menuItemStartNow.Name = "menuItemStartNow";
            this.menuItemStartNow.Size = new System.Drawing.Size(219, 22);
            this.menuItemStartNow.Text = "Start Ingest Now";
            // 
            // menuItemStopIngest
            // 
            this.menuItemStopIngest.Name = "menuItemStopIngest";
            this.menuItemStopIngest.Size = new System.Drawing.Size(219, 22);
            this.menuItemStopIngest.Text = "Stop Ingest";
            // 
            // menuItemConvertToOneShot
            // 
            this.menuItemConvertToOneShot.Name = "menuItemConvertToOneShot";
            this.menuItemConvertToOneShot.Size = new System.Drawing.Size(219, 22);
            this.menuItemConvertToOneShot.Text = "Convert to One Shot";
            // 
            // menuItemRestartStream
            // 
            this.menuItemRestartStream.Name = "menuItemRestartStream";
            this.menuItemRestartStream.Size = new System.Drawing.Size(219, 22);
            this.menuItemRestartStream.Text = "Restart";
            // 
            // menuItemKillStream
            // 
            this.menuItemKillStream.Name = "menuItemKillStream";
            this.menuItemKillStream.Size = new System.Drawing.Size(219, 22);
            this.menuItemKillStream.Text = "Kill Stream";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(216, 6);
            // 
            // menuItemGang
            // 
            this.menuItemGang.Name = "menuItemGang";
            this.menuItemGang.Size = new System.Drawing.Size(219, 22);
            this.menuItemGang.Text = "Gang";
            // 
            // menuItemUngang
            // 
            this.menuItemUngang.Name = "menuItemUngang";
            this.menuItemUngang.Size = new System.Drawing.Size(219, 22);
            this.menuItemUngang.Text = "Ungang";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(216, 6);
            // 
            // menuItemPublish
            // 
            this.menuItemPublish.Name = "menuItemPublish";
            this.menuItemPublish.Size = new System.Drawing.Size(219, 22);
            this.menuItemPublish.Text = "Publish";
            // 
            // menuItemSendTo
            // 
            this.menuItemSendTo.Name = "menuItemSendTo";
            this.menuItemSendTo.Size = new System.Drawing.Size(219, 22);
            this.menuItemSendTo.Text = "Send to";
            // 
            // menuItemBackupToNL
            // 
            this.menuItemBackupToNL.Name = "menuItemBackupToNL";
            this.menuItemBackupToNL.Size = new System.Drawing.Size(219, 22);
            this.menuItemBackupToNL.Text = "Backup to Near Line";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(216, 6);
            // 
            // menuItemImport
            // 
            this.menuItemImport.Name = "menuItemImport";
            this.menuItemImport.Size = new System.Drawing.Size(219, 22);
            this.menuItemImport.Text = "Import Ingest List";
            // 
            // menuItemExport
            // 
            this.menuItemExport.Name = "menuItemExport";
            this.menuItemExport.Size = new System.Drawing.Size(219, 22);
            this.menuItemExport.Text = "Export Ingest List";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(216, 6);
            // 
            // menuItemCreateLog
            // 
            this.menuItemCreateLog.Name = "menuItemCreateLog";
            this.menuItemCreateLog.Size = new System.Drawing.Size(219, 22);
            this.menuItemCreateLog.Text = "Create Logsheet from asset";
            // 
            // menuItemLinkLog
            // 
            this.menuItemLinkLog.Name = "menuItemLinkLog";
            this.menuItemLinkLog.Size = new System.Drawing.Size(219, 22);
            this.menuItemLinkLog.Text = "Link Logsheet to asset";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(216, 6);
            // 
            // menuItemProp
            // 
            this.menuItemProp.Name = "menuItemProp";
            this.menuItemProp.Size = new System.Drawing.Size(219, 22);
            this.menuItemProp.Text = "Show Properties Window";
            // 
            // menuItemRecreateLoRes
            // 
            this.menuItemRecreateLoRes.Name = "menuItemRecreateLoRes";
            this.menuItemRecreateLoRes.Size = new System.Drawing.Size(219, 22);
            this.menuItemRecreateLoRes.Text = "Recreate LoRes";
            // 
            // menuItemPurge
            // 
            this.menuItemPurge.Name = "menuItemPurge";
            this.menuItemPurge.Size = new System.Drawing.Size(219, 22);
            this.menuItemPurge.Text = "Purge Configuration";
            // 
            // contextMenuOnTimeLine
            // 
            this.contextMenuOnTimeLine.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MINewSchedule,
            this.MIStartIngest,
            this.toolStripSeparator8,
            this.MIGang,
            this.MIUngang,
            this.toolStripSeparator9,
            this.MIImport,
            this.MIExport,
            this.toolStripSeparator10,
            this.MISetTarget});
            this.contextMenuOnTimeLine.Name = "contextMenuOnTimeLine";
            this.contextMenuOnTimeLine.Size = new System.Drawing.Size(174, 176);
            // 
            // MINewSchedule
            // 
            this.MINewSchedule.Name = "MINewSchedule";
            this.MINewSchedule.Size = new System.Drawing.Size(173, 22);
            this.MINewSchedule.Text = "New Schedule";
            // 
            // MIStartIngest
            // 
            this.MIStartIngest.Name = "MIStartIngest";
            this.MIStartIngest.Size = new System.Drawing.Size(173, 22);
            this.MIStartIngest.Text = "Start Ingest Now";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(170, 6);
            // 
            // MIGang
            // 
            this.MIGang.Name = "MIGang";
            this.MIGang.Size = new System.Drawing.Size(173, 22);
            this.MIGang.Text = "Gang";
            // 
            // MIUngang
            // 
            this.MIUngang.Name = "MIUngang";
            this.MIUngang.Size = new System.Drawing.Size(173, 22);
            this.MIUngang.Text = "Ungang";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(170, 6);
            // 
            // MIImport
            // 
            this.MIImport.Name = "MIImport";
            this.MIImport.Size = new System.Drawing.Size(173, 22);
            this.MIImport.Text = "Import Ingest List";
            // 
            // MIExport
            // 
            this.MIExport.Name = "MIExport";
            this.MIExport.Size = new System.Drawing.Size(173, 22);
            this.MIExport.Text = "Export Ingest List";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(170, 6);
            // 
            // MISetTarget
            // 
            this.MISetTarget.Name = "MISetTarget";
            this.MISetTarget.Size = new System.Drawing.Size(173, 22);
            this.MISetTarget.Text = "Set Stream Target";
            // 
            // scheduler
            // 
            this.scheduler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduler.Location = new System.Drawing.Point(0, 0);
            this.scheduler.MaximumSize = new System.Drawing.Size(1280, 1024);
            this.scheduler.Name = "scheduler";
            this.scheduler.Padding = new System.Windows.Forms.Padding(3);
            this.scheduler.Size = new System.Drawing.Size(1156, 567);
            this.scheduler.TabIndex = 4;
            this.scheduler.VerticalBarPosition = -6;
            this.scheduler.ZoomBarPosition = 0;
            this.scheduler.SizeChanged += new System.EventHandler(this.scheduler_SizeChanged);
            // 
            // lblCurrentDisplay
            // 
            this.lblCurrentDisplay.AutoSize = true;
            this.lblCurrentDisplay.Location = new System.Drawing.Point(193, 28);
            this.lblCurrentDisplay.Name = "lblCurrentDisplay";
            this.lblCurrentDisplay.Size = new System.Drawing.Size(79, 13);
            this.lblCurrentDisplay.TabIndex = 9;
            this.lblCurrentDisplay.Text = "Current display:";
            // 
            // FrmIngestScheduler
            // 
            this.Controls.Add(this.lblCurrentDisplay);
            this.Controls.Add(this.IpdMainMenu);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimeGoTo);
            this.Controls.Add(this.btnGoToNow);
            this.Controls.Add(this.btnLockLine);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.scheduler);
            this.Name = "FrmIngestScheduler";
            this.Size = new System.Drawing.Size(1156, 567);
            this.Load += new System.EventHandler(this.FrmIngestScheduler_Load);
            this.IpdMainMenu.ResumeLayout(false);
            this.IpdMainMenu.PerformLayout();
            this.ContextMenuOnBlock.ResumeLayout(false);
            this.contextMenuOnTimeLine.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimeGoTo;
        private LorviDor.IpdButton btnGoToNow;
        private LorviDor.IpdButton btnLockLine;
        private LorviDor.IpdToolStrip IpdMainMenu;
        private System.Windows.Forms.ToolStripDropDownButton menuDisplayOptions;
        private System.Windows.Forms.ToolStripMenuItem menuOptionRecorder;
        private System.Windows.Forms.ToolStripMenuItem menuStreamsHi;
        private System.Windows.Forms.ToolStripMenuItem menuStreamsLo;
        private System.Windows.Forms.ToolStripMenuItem menuLoRes;
        private System.Windows.Forms.ToolStripMenuItem menuOffLine;
        private System.Windows.Forms.ToolStripMenuItem menuRecorder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem menuSelected;
        private System.Windows.Forms.ToolStripMenuItem menuMySchedule;
        private System.Windows.Forms.ToolStripMenuItem menuCategories;
        private System.Windows.Forms.ToolStripDropDownButton MenuZoom;
        private System.Windows.Forms.ToolStripMenuItem zoom15Min;
        private System.Windows.Forms.ToolStripMenuItem zoom30Min;
        private System.Windows.Forms.ToolStripMenuItem zoom1hr;
        private System.Windows.Forms.ToolStripMenuItem zoom2hr;
        private System.Windows.Forms.ToolStripMenuItem zoom6hr;
        private System.Windows.Forms.ToolStripMenuItem zoom12hr;
        private System.Windows.Forms.ToolStripMenuItem zoom24hr;
        private System.Windows.Forms.ToolStripMenuItem zoom2Days;
        private System.Windows.Forms.ToolStripMenuItem zoom1week;
        private System.Windows.Forms.ToolStripMenuItem zoom1month;
        private IngestEngine.IngestScheduler scheduler;
        private System.Windows.Forms.ContextMenuStrip ContextMenuOnBlock;
        private System.Windows.Forms.ToolStripMenuItem menuItemNewSchedule;
        private System.Windows.Forms.ToolStripMenuItem menuItemStopIngest;
        private System.Windows.Forms.ToolStripMenuItem menuItemEditSchedule;
        private System.Windows.Forms.ToolStripMenuItem menuItemDeleteSchedule;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuItemStartNow;
        private System.Windows.Forms.ToolStripMenuItem menuItemConvertToOneShot;
        private System.Windows.Forms.ToolStripMenuItem menuItemPublish;
        private System.Windows.Forms.ToolStripMenuItem menuItemRecreateLoRes;
        private System.Windows.Forms.ToolStripMenuItem menuItemPurge;
        private System.Windows.Forms.ToolStripMenuItem menuItemRestartStream;
        private System.Windows.Forms.ToolStripMenuItem menuItemKillStream;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuItemGang;
        private System.Windows.Forms.ToolStripMenuItem menuItemUngang;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menuItemImport;
        private System.Windows.Forms.ToolStripMenuItem menuItemExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem menuItemCreateLog;
        private System.Windows.Forms.ToolStripMenuItem menuItemLinkLog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem menuItemProp;
        private System.Windows.Forms.ContextMenuStrip contextMenuOnTimeLine;
        private System.Windows.Forms.ToolStripMenuItem MINewSchedule;
        private System.Windows.Forms.ToolStripMenuItem MIStartIngest;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem MIGang;
        private System.Windows.Forms.ToolStripMenuItem MIUngang;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem MIImport;
        private System.Windows.Forms.ToolStripMenuItem MIExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem MISetTarget;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private LorviDor.IpdButton btnRefresh;
        private System.Windows.Forms.ToolStripButton tsbtnNewSchedule;
        private System.Windows.Forms.Label lblCurrentDisplay;
        private System.Windows.Forms.ToolStripMenuItem menuItemSendTo;
        private System.Windows.Forms.ToolStripMenuItem menuItemBackupToNL;
    }
}
