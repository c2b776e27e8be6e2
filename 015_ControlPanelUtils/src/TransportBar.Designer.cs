namespace ControlPanelUtils
{
    partial class TransportBar
    {
        private System.ComponentModel.IContainer components;
        private LorviDor.IpdButton btnFR;
        private LorviDor.IpdButton btnFF;
        private LorviDor.IpdButton btnPause;
        private LorviDor.IpdButton btnPlay;
        private System.Windows.Forms.Label lblLiveTrain;
        private LorviDor.IpdButton btnSnap;
        private LorviDor.IpdButton btnRet;
        private LorviDor.IpdButton btnEE;
        private LorviDor.IpdButton btnGrabToFile;
        private System.Windows.Forms.Label lblImgMode;
        private System.Windows.Forms.ContextMenuStrip cmsEE;
        private System.Windows.Forms.ContextMenuStrip cmsSpeed;
        private System.Windows.Forms.ToolStripMenuItem tsmiCustomSpeed;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmi25pc;
        private System.Windows.Forms.ToolStripMenuItem tsmi33pc;
        private System.Windows.Forms.ToolStripMenuItem tsmi50pc;
        private System.Windows.Forms.ToolStripMenuItem tsmi75pc;
        private System.Windows.Forms.ToolStripMenuItem tsmi100pc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmi200pc;
        private System.Windows.Forms.ToolStripMenuItem tsmi3x;
        private System.Windows.Forms.ToolStripMenuItem tsmi5x;
        private System.Windows.Forms.ToolStripMenuItem tsmi10x;
        private System.Windows.Forms.ToolStripMenuItem tsmi35x;
        private System.Windows.Forms.ToolStripMenuItem totoToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsPause;
        private System.Windows.Forms.ToolStripMenuItem totoToolStripMenuItem1;
        private LorviDor.IpdJogBar jogBar;
        private System.Windows.Forms.Label lblSpeed;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransportBar));
            this.cmsSpeed = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCustomSpeed = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi25pc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi33pc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi50pc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi75pc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi100pc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi200pc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi3x = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi5x = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi10x = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi35x = new System.Windows.Forms.ToolStripMenuItem();
            this.lblImgMode = new System.Windows.Forms.Label();
            this.cmsPause = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.totoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lblLiveTrain = new System.Windows.Forms.Label();
            this.cmsEE = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.totoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.jogBar = new LorviDor.IpdJogBar();
            this.btnPause = new LorviDor.IpdButton();
            this.btnFR = new LorviDor.IpdButton();
            this.btnFF = new LorviDor.IpdButton();
            this.btnPlay = new LorviDor.IpdButton();
            this.btnSnap = new LorviDor.IpdButton();
            this.btnRet = new LorviDor.IpdButton();
            this.btnEE = new LorviDor.IpdButton();
            this.btnGrabToFile = new LorviDor.IpdButton();
            this.cmsSpeed.SuspendLayout();
            this.cmsPause.SuspendLayout();
            this.cmsEE.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsSpeed
            // 
            this.cmsSpeed.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCustomSpeed,
            this.toolStripSeparator1,
            this.tsmi25pc,
            this.tsmi33pc,
            this.tsmi50pc,
            this.tsmi75pc,
            this.tsmi100pc,
            this.toolStripSeparator2,
            this.tsmi200pc,
            this.tsmi3x,
            this.tsmi5x,
            this.tsmi10x,
            this.tsmi35x});
            this.cmsSpeed.Name = "cmsSpeed";
            this.cmsSpeed.Size = new System.Drawing.Size(154, 258);
            this.cmsSpeed.Opening += new System.ComponentModel.CancelEventHandler(this.cmsSpeed_Opening);
            // 
            // tsmiCustomSpeed
            // 
            this.tsmiCustomSpeed.Name = "tsmiCustomSpeed";
            this.tsmiCustomSpeed.Size = new System.Drawing.Size(153, 22);
            this.tsmiCustomSpeed.Text = "Custom speed";
            this.tsmiCustomSpeed.Click += new System.EventHandler(this.tsmiCustomSpeed_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(150, 6);
            // 
            // tsmi25pc
            // 
            this.tsmi25pc.Name = "tsmi25pc";
            this.tsmi25pc.Size = new System.Drawing.Size(153, 22);
            this.tsmi25pc.Text = "25 %";
            this.tsmi25pc.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi33pc
            // 
            this.tsmi33pc.Name = "tsmi33pc";
            this.tsmi33pc.Size = new System.Drawing.Size(153, 22);
            this.tsmi33pc.Text = "33 %";
            this.tsmi33pc.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi50pc
            // 
            this.tsmi50pc.Name = "tsmi50pc";
            this.tsmi50pc.Size = new System.Drawing.Size(153, 22);
            this.tsmi50pc.Text = "50 %";
            this.tsmi50pc.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi75pc
            // 
            this.tsmi75pc.Name = "tsmi75pc";
            this.tsmi75pc.Size = new System.Drawing.Size(153, 22);
            this.tsmi75pc.Text = "75 %";
            this.tsmi75pc.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi100pc
            // 
            this.tsmi100pc.Name = "tsmi100pc";
            this.tsmi100pc.Size = new System.Drawing.Size(153, 22);
            this.tsmi100pc.Text = "100 %";
            this.tsmi100pc.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(150, 6);
            // 
            // tsmi200pc
            // 
            this.tsmi200pc.Name = "tsmi200pc";
            this.tsmi200pc.Size = new System.Drawing.Size(153, 22);
            this.tsmi200pc.Text = "200 %";
            this.tsmi200pc.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi3x
            // 
            this.tsmi3x.Name = "tsmi3x";
            this.tsmi3x.Size = new System.Drawing.Size(153, 22);
            this.tsmi3x.Text = "3 x";
            this.tsmi3x.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi5x
            // 
            this.tsmi5x.Name = "tsmi5x";
            this.tsmi5x.Size = new System.Drawing.Size(153, 22);
            this.tsmi5x.Text = "5 x";
            this.tsmi5x.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi10x
            // 
            this.tsmi10x.Name = "tsmi10x";
            this.tsmi10x.Size = new System.Drawing.Size(153, 22);
            this.tsmi10x.Text = "10 x";
            this.tsmi10x.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi35x
            // 
            this.tsmi35x.Name = "tsmi35x";
            this.tsmi35x.Size = new System.Drawing.Size(153, 22);
            this.tsmi35x.Text = "35 x";
            this.tsmi35x.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // lblImgMode
            // 
            this.lblImgMode.Location = new System.Drawing.Point(204, 60);
            this.lblImgMode.Name = "lblImgMode";
            this.lblImgMode.Size = new System.Drawing.Size(50, 13);
            this.lblImgMode.TabIndex = 72;
            this.lblImgMode.Text = "field";
            this.lblImgMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmsPause
            // 
            this.cmsPause.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.totoToolStripMenuItem1});
            this.cmsPause.Name = "cmsPause";
            this.cmsPause.Size = new System.Drawing.Size(106, 26);
            this.cmsPause.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPause_Opening);
            // 
            // totoToolStripMenuItem1
            // 
            this.totoToolStripMenuItem1.Name = "totoToolStripMenuItem1";
            this.totoToolStripMenuItem1.Size = new System.Drawing.Size(105, 22);
            this.totoToolStripMenuItem1.Text = "toto";
            // 
            // lblLiveTrain
            // 
            this.lblLiveTrain.Location = new System.Drawing.Point(3, 56);
            this.lblLiveTrain.Name = "lblLiveTrain";
            this.lblLiveTrain.Size = new System.Drawing.Size(141, 13);
            this.lblLiveTrain.TabIndex = 72;
            this.lblLiveTrain.Text = "Train Name";
            this.lblLiveTrain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmsEE
            // 
            this.cmsEE.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.totoToolStripMenuItem});
            this.cmsEE.Name = "cmsEE";
            this.cmsEE.Size = new System.Drawing.Size(106, 26);
            this.cmsEE.Opening += new System.ComponentModel.CancelEventHandler(this.cmsEE_Opening);
            // 
            // totoToolStripMenuItem
            // 
            this.totoToolStripMenuItem.Name = "totoToolStripMenuItem";
            this.totoToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.totoToolStripMenuItem.Text = "toto";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Location = new System.Drawing.Point(256, 60);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(50, 13);
            this.lblSpeed.TabIndex = 74;
            this.lblSpeed.Text = "0";
            this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jogBar
            // 
            this.jogBar.BorneIn = ((uint)(0u));
            this.jogBar.BorneOut = ((uint)(0u));
            this.jogBar.CurrentField = ((uint)(0u));
            this.jogBar.CursorRefletRealPosition = true;
            this.jogBar.Location = new System.Drawing.Point(3, 0);
            this.jogBar.MemoryFieldIn = ((uint)(0u));
            this.jogBar.MemoryFieldOut = ((uint)(0u));
            this.jogBar.Name = "jogBar";
            this.jogBar.ProtectIn = ((uint)(0u));
            this.jogBar.ProtectOut = ((uint)(0u));
            this.jogBar.Size = new System.Drawing.Size(346, 22);
            this.jogBar.TabIndex = 73;
            this.jogBar.Tags = ((System.Collections.ArrayList)(resources.GetObject("jogBar.Tags")));
            // 
            // btnPause
            // 
            this.btnPause.AutoCheck = false;
            this.btnPause.AutoPaintButton = true;
            this.btnPause.BackColor = System.Drawing.Color.Transparent;
            this.btnPause.ButtonColorFrom = System.Drawing.Color.White;
            this.btnPause.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnPause.Checked = false;
            this.btnPause.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnPause.ContextMenuStrip = this.cmsPause;
            this.btnPause.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPause.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnPause.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnPause.EnabledColorTo = System.Drawing.Color.White;
            this.btnPause.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPause.ForeColorButton = System.Drawing.Color.Black;
            this.btnPause.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnPause.IndexImageChecked = -1;
            this.btnPause.IndexImageDisable = -1;
            this.btnPause.IndexImageEnable = 57;
            this.btnPause.IndexImageMouseHover = -1;
            this.btnPause.LinkSurroundToAutoCheck = false;
            this.btnPause.Location = new System.Drawing.Point(214, 27);
            this.btnPause.MyImageList = null;
            this.btnPause.Name = "btnPause";
            this.btnPause.NextControlToFocus = null;
            this.btnPause.PreviousControlToFocus = null;
            this.btnPause.RadiusButton = 10F;
            this.btnPause.ResizeSurroundedButton = 4;
            this.btnPause.ShowFocus = true;
            this.btnPause.Size = new System.Drawing.Size(37, 32);
            this.btnPause.SpaceSeparator = false;
            this.btnPause.Surround = false;
            this.btnPause.SurroundAllow = false;
            this.btnPause.SurroundColor = System.Drawing.Color.Empty;
            this.btnPause.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnPause.TabIndex = 66;
            this.btnPause.TabStop = false;
            this.btnPause.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnPause.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnPause.TextButton = "";
            this.btnPause.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnFR
            // 
            this.btnFR.AutoCheck = false;
            this.btnFR.AutoPaintButton = true;
            this.btnFR.BackColor = System.Drawing.Color.Transparent;
            this.btnFR.ButtonColorFrom = System.Drawing.Color.White;
            this.btnFR.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnFR.Checked = false;
            this.btnFR.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnFR.ContextMenuStrip = this.cmsSpeed;
            this.btnFR.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFR.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnFR.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnFR.EnabledColorTo = System.Drawing.Color.White;
            this.btnFR.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFR.ForeColorButton = System.Drawing.Color.Black;
            this.btnFR.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnFR.IndexImageChecked = -1;
            this.btnFR.IndexImageDisable = -1;
            this.btnFR.IndexImageEnable = 21;
            this.btnFR.IndexImageMouseHover = -1;
            this.btnFR.LinkSurroundToAutoCheck = false;
            this.btnFR.Location = new System.Drawing.Point(166, 27);
            this.btnFR.MyImageList = null;
            this.btnFR.Name = "btnFR";
            this.btnFR.NextControlToFocus = null;
            this.btnFR.PreviousControlToFocus = null;
            this.btnFR.RadiusButton = 10F;
            this.btnFR.ResizeSurroundedButton = 4;
            this.btnFR.ShowFocus = true;
            this.btnFR.Size = new System.Drawing.Size(41, 32);
            this.btnFR.SpaceSeparator = false;
            this.btnFR.Surround = false;
            this.btnFR.SurroundAllow = false;
            this.btnFR.SurroundColor = System.Drawing.Color.Empty;
            this.btnFR.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnFR.TabIndex = 68;
            this.btnFR.TabStop = false;
            this.btnFR.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnFR.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnFR.TextButton = "";
            this.btnFR.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnFF
            // 
            this.btnFF.AutoCheck = false;
            this.btnFF.AutoPaintButton = true;
            this.btnFF.BackColor = System.Drawing.Color.Transparent;
            this.btnFF.ButtonColorFrom = System.Drawing.Color.White;
            this.btnFF.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnFF.Checked = false;
            this.btnFF.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnFF.ContextMenuStrip = this.cmsSpeed;
            this.btnFF.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFF.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnFF.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnFF.EnabledColorTo = System.Drawing.Color.White;
            this.btnFF.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFF.ForeColorButton = System.Drawing.Color.Black;
            this.btnFF.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnFF.IndexImageChecked = -1;
            this.btnFF.IndexImageDisable = -1;
            this.btnFF.IndexImageEnable = 17;
            this.btnFF.IndexImageMouseHover = -1;
            this.btnFF.LinkSurroundToAutoCheck = false;
            this.btnFF.Location = new System.Drawing.Point(311, 27);
            this.btnFF.MyImageList = null;
            this.btnFF.Name = "btnFF";
            this.btnFF.NextControlToFocus = null;
            this.btnFF.PreviousControlToFocus = null;
            this.btnFF.RadiusButton = 10F;
            this.btnFF.ResizeSurroundedButton = 4;
            this.btnFF.ShowFocus = true;
            this.btnFF.Size = new System.Drawing.Size(38, 32);
            this.btnFF.SpaceSeparator = false;
            this.btnFF.Surround = false;
            this.btnFF.SurroundAllow = false;
            this.btnFF.SurroundColor = System.Drawing.Color.Empty;
            this.btnFF.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnFF.TabIndex = 67;
            this.btnFF.TabStop = false;
            this.btnFF.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnFF.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnFF.TextButton = "";
            this.btnFF.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnPlay
            // 
            this.btnPlay.AutoCheck = false;
            this.btnPlay.AutoPaintButton = true;
            this.btnPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnPlay.ButtonColorFrom = System.Drawing.Color.White;
            this.btnPlay.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnPlay.Checked = false;
            this.btnPlay.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnPlay.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPlay.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnPlay.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnPlay.EnabledColorTo = System.Drawing.Color.White;
            this.btnPlay.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlay.ForeColorButton = System.Drawing.Color.Black;
            this.btnPlay.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnPlay.IndexImageChecked = -1;
            this.btnPlay.IndexImageDisable = -1;
            this.btnPlay.IndexImageEnable = 61;
            this.btnPlay.IndexImageMouseHover = -1;
            this.btnPlay.LinkSurroundToAutoCheck = false;
            this.btnPlay.Location = new System.Drawing.Point(258, 27);
            this.btnPlay.MyImageList = null;
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.NextControlToFocus = null;
            this.btnPlay.PreviousControlToFocus = null;
            this.btnPlay.RadiusButton = 10F;
            this.btnPlay.ResizeSurroundedButton = 4;
            this.btnPlay.ShowFocus = true;
            this.btnPlay.Size = new System.Drawing.Size(48, 32);
            this.btnPlay.SpaceSeparator = false;
            this.btnPlay.Surround = false;
            this.btnPlay.SurroundAllow = false;
            this.btnPlay.SurroundColor = System.Drawing.Color.Empty;
            this.btnPlay.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnPlay.TabIndex = 65;
            this.btnPlay.TabStop = false;
            this.btnPlay.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnPlay.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnPlay.TextButton = "";
            this.btnPlay.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnSnap
            // 
            this.btnSnap.AutoCheck = false;
            this.btnSnap.AutoPaintButton = true;
            this.btnSnap.BackColor = System.Drawing.Color.Transparent;
            this.btnSnap.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSnap.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSnap.Checked = false;
            this.btnSnap.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnSnap.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSnap.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnSnap.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnSnap.EnabledColorTo = System.Drawing.Color.White;
            this.btnSnap.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSnap.ForeColorButton = System.Drawing.Color.Black;
            this.btnSnap.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnSnap.IndexImageChecked = -1;
            this.btnSnap.IndexImageDisable = -1;
            this.btnSnap.IndexImageEnable = -1;
            this.btnSnap.IndexImageMouseHover = -1;
            this.btnSnap.LinkSurroundToAutoCheck = false;
            this.btnSnap.Location = new System.Drawing.Point(56, 31);
            this.btnSnap.MyImageList = null;
            this.btnSnap.Name = "btnSnap";
            this.btnSnap.NextControlToFocus = null;
            this.btnSnap.PreviousControlToFocus = null;
            this.btnSnap.RadiusButton = 10F;
            this.btnSnap.ResizeSurroundedButton = 4;
            this.btnSnap.ShowFocus = true;
            this.btnSnap.Size = new System.Drawing.Size(38, 23);
            this.btnSnap.SpaceSeparator = false;
            this.btnSnap.Surround = false;
            this.btnSnap.SurroundAllow = false;
            this.btnSnap.SurroundColor = System.Drawing.Color.Empty;
            this.btnSnap.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnSnap.TabIndex = 71;
            this.btnSnap.TabStop = false;
            this.btnSnap.Text = "Snap";
            this.btnSnap.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnSnap.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnSnap.TextButton = "Snap";
            this.btnSnap.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnRet
            // 
            this.btnRet.AutoCheck = false;
            this.btnRet.AutoPaintButton = true;
            this.btnRet.BackColor = System.Drawing.Color.Transparent;
            this.btnRet.ButtonColorFrom = System.Drawing.Color.White;
            this.btnRet.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnRet.Checked = false;
            this.btnRet.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnRet.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRet.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnRet.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnRet.EnabledColorTo = System.Drawing.Color.White;
            this.btnRet.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRet.ForeColorButton = System.Drawing.Color.Black;
            this.btnRet.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnRet.IndexImageChecked = -1;
            this.btnRet.IndexImageDisable = -1;
            this.btnRet.IndexImageEnable = -1;
            this.btnRet.IndexImageMouseHover = -1;
            this.btnRet.LinkSurroundToAutoCheck = false;
            this.btnRet.Location = new System.Drawing.Point(12, 31);
            this.btnRet.MyImageList = null;
            this.btnRet.Name = "btnRet";
            this.btnRet.NextControlToFocus = null;
            this.btnRet.PreviousControlToFocus = null;
            this.btnRet.RadiusButton = 10F;
            this.btnRet.ResizeSurroundedButton = 4;
            this.btnRet.ShowFocus = true;
            this.btnRet.Size = new System.Drawing.Size(38, 23);
            this.btnRet.SpaceSeparator = false;
            this.btnRet.Surround = false;
            this.btnRet.SurroundAllow = false;
            this.btnRet.SurroundColor = System.Drawing.Color.Empty;
            this.btnRet.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnRet.TabIndex = 70;
            this.btnRet.TabStop = false;
            this.btnRet.Text = "Ret";
            this.btnRet.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnRet.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnRet.TextButton = "Ret";
            this.btnRet.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnEE
            // 
            this.btnEE.AutoCheck = false;
            this.btnEE.AutoPaintButton = true;
            this.btnEE.BackColor = System.Drawing.Color.Transparent;
            this.btnEE.ButtonColorFrom = System.Drawing.Color.White;
            this.btnEE.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnEE.Checked = false;
            this.btnEE.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnEE.ContextMenuStrip = this.cmsEE;
            this.btnEE.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEE.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnEE.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnEE.EnabledColorTo = System.Drawing.Color.White;
            this.btnEE.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEE.ForeColorButton = System.Drawing.Color.Black;
            this.btnEE.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnEE.IndexImageChecked = -1;
            this.btnEE.IndexImageDisable = -1;
            this.btnEE.IndexImageEnable = 13;
            this.btnEE.IndexImageMouseHover = -1;
            this.btnEE.LinkSurroundToAutoCheck = false;
            this.btnEE.Location = new System.Drawing.Point(100, 31);
            this.btnEE.MyImageList = null;
            this.btnEE.Name = "btnEE";
            this.btnEE.NextControlToFocus = null;
            this.btnEE.PreviousControlToFocus = null;
            this.btnEE.RadiusButton = 10F;
            this.btnEE.ResizeSurroundedButton = 4;
            this.btnEE.ShowFocus = true;
            this.btnEE.Size = new System.Drawing.Size(44, 23);
            this.btnEE.SpaceSeparator = false;
            this.btnEE.Surround = false;
            this.btnEE.SurroundAllow = false;
            this.btnEE.SurroundColor = System.Drawing.Color.Empty;
            this.btnEE.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnEE.TabIndex = 69;
            this.btnEE.TabStop = false;
            this.btnEE.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnEE.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnEE.TextButton = "";
            this.btnEE.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnGrabToFile
            // 
            this.btnGrabToFile.AutoCheck = false;
            this.btnGrabToFile.AutoPaintButton = true;
            this.btnGrabToFile.BackColor = System.Drawing.Color.Transparent;
            this.btnGrabToFile.ButtonColorFrom = System.Drawing.Color.White;
            this.btnGrabToFile.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnGrabToFile.Checked = false;
            this.btnGrabToFile.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnGrabToFile.ContextMenuStrip = this.cmsEE;
            this.btnGrabToFile.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnGrabToFile.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnGrabToFile.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnGrabToFile.EnabledColorTo = System.Drawing.Color.White;
            this.btnGrabToFile.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGrabToFile.ForeColorButton = System.Drawing.Color.Black;
            this.btnGrabToFile.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnGrabToFile.IndexImageChecked = -1;
            this.btnGrabToFile.IndexImageDisable = -1;
            this.btnGrabToFile.IndexImageEnable = 13;
            this.btnGrabToFile.IndexImageMouseHover = -1;
            this.btnGrabToFile.LinkSurroundToAutoCheck = false;
            this.btnGrabToFile.Location = new System.Drawing.Point(4, 31);
            this.btnGrabToFile.MyImageList = null;
            this.btnGrabToFile.Name = "btnGrabToFile";
            this.btnGrabToFile.NextControlToFocus = null;
            this.btnGrabToFile.PreviousControlToFocus = null;
            this.btnGrabToFile.RadiusButton = 10F;
            this.btnGrabToFile.ResizeSurroundedButton = 4;
            this.btnGrabToFile.ShowFocus = true;
            this.btnGrabToFile.Size = new System.Drawing.Size(35, 23);
            this.btnGrabToFile.SpaceSeparator = false;
            this.btnGrabToFile.Surround = false;
            this.btnGrabToFile.SurroundAllow = false;
            this.btnGrabToFile.SurroundColor = System.Drawing.Color.Empty;
            this.btnGrabToFile.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnGrabToFile.TabIndex = 69;
            this.btnGrabToFile.TabStop = false;
            this.btnGrabToFile.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnGrabToFile.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnGrabToFile.TextButton = "";
            this.btnGrabToFile.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnGrabToFile.Visible = false;
            // 
            // TransportBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.jogBar);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.btnFR);
            this.Controls.Add(this.btnFF);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.lblLiveTrain);
            this.Controls.Add(this.btnSnap);
            this.Controls.Add(this.btnRet);
            this.Controls.Add(this.btnEE);
            this.Controls.Add(this.btnGrabToFile);
            this.Controls.Add(this.lblImgMode);
            this.Name = "TransportBar";
            this.Size = new System.Drawing.Size(360, 73);
            this.cmsSpeed.ResumeLayout(false);
            this.cmsPause.ResumeLayout(false);
            this.cmsEE.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
