namespace IpdClientDB
{
    partial class Player
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnLoop = new LorviDor.IpdButton();
            this.clipBorneVisualization = new LorviDor.IpdJogBar();
            this.btnFR = new LorviDor.IpdButton();
            this.btnFF = new LorviDor.IpdButton();
            this.btnPause = new LorviDor.IpdButton();
            this.btnPlay = new LorviDor.IpdButton();
            this.btnEE = new LorviDor.IpdButton();
            this.tcRemainingTime = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.tcTimeCode = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.pnlDisplay = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnLoop);
            this.panel2.Controls.Add(this.clipBorneVisualization);
            this.panel2.Controls.Add(this.btnFR);
            this.panel2.Controls.Add(this.btnFF);
            this.panel2.Controls.Add(this.btnPause);
            this.panel2.Controls.Add(this.btnPlay);
            this.panel2.Controls.Add(this.btnEE);
            this.panel2.Controls.Add(this.tcRemainingTime);
            this.panel2.Controls.Add(this.tcTimeCode);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 174);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(261, 63);
            this.panel2.TabIndex = 1;
            // 
            // btnLoop
            // 
            this.btnLoop.AutoCheck = false;
            this.btnLoop.AutoPaintButton = true;
            this.btnLoop.BackColor = System.Drawing.Color.Transparent;
            this.btnLoop.ButtonColorFrom = System.Drawing.Color.White;
            this.btnLoop.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnLoop.Checked = false;
            this.btnLoop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLoop.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoop.ForeColorButton = System.Drawing.Color.Black;
            this.btnLoop.IndexImageChecked = -1;
            this.btnLoop.IndexImageDisable = -1;
            this.btnLoop.IndexImageEnable = -1;
            this.btnLoop.IndexImageMouseHover = -1;
            this.btnLoop.LinkSurroundToAutoCheck = false;
            this.btnLoop.Location = new System.Drawing.Point(113, 11);
            this.btnLoop.MyImageList = null;
            this.btnLoop.Name = "btnLoop";
            this.btnLoop.RadiusButton = 2F;
            this.btnLoop.ResizeSurroundedButton = 4;
            this.btnLoop.ShowFocus = true;
            this.btnLoop.Size = new System.Drawing.Size(34, 20);
            this.btnLoop.SpaceSeparator = false;
            this.btnLoop.Surround = false;
            this.btnLoop.SurroundAllow = false;
            this.btnLoop.SurroundColor = System.Drawing.Color.Empty;
            this.btnLoop.TabIndex = 77;
            this.btnLoop.TextButton = "";
            this.btnLoop.Click += new System.EventHandler(this.btnLoop_Click);
            // 
            // clipBorneVisualization
            // 
            this.clipBorneVisualization.BackColor = System.Drawing.Color.Transparent;
            this.clipBorneVisualization.BorneIn = ((uint)(994320u));
            this.clipBorneVisualization.BorneOut = ((uint)(994474u));
            this.clipBorneVisualization.CurrentField = ((uint)(0u));
            this.clipBorneVisualization.Dock = System.Windows.Forms.DockStyle.Top;
            this.clipBorneVisualization.Location = new System.Drawing.Point(0, 0);
            this.clipBorneVisualization.Name = "clipBorneVisualization";
            this.clipBorneVisualization.ProtectIn = ((uint)(994070u));
            this.clipBorneVisualization.ProtectOut = ((uint)(994724u));
            this.clipBorneVisualization.Size = new System.Drawing.Size(261, 10);
            this.clipBorneVisualization.TabIndex = 76;
            this.clipBorneVisualization.FieldChanged += new LorviDor.IpdJogBar.DelegateFieldChanged(this.clipBorneVisualization_FieldChanged);
            // 
            // btnFR
            // 
            this.btnFR.AutoCheck = false;
            this.btnFR.AutoPaintButton = true;
            this.btnFR.BackColor = System.Drawing.Color.Transparent;
            this.btnFR.ButtonColorFrom = System.Drawing.Color.White;
            this.btnFR.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnFR.Checked = false;
            this.btnFR.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFR.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFR.ForeColorButton = System.Drawing.Color.Black;
            this.btnFR.IndexImageChecked = -1;
            this.btnFR.IndexImageDisable = -1;
            this.btnFR.IndexImageEnable = -1;
            this.btnFR.IndexImageMouseHover = -1;
            this.btnFR.LinkSurroundToAutoCheck = false;
            this.btnFR.Location = new System.Drawing.Point(55, 38);
            this.btnFR.MyImageList = null;
            this.btnFR.Name = "btnFR";
            this.btnFR.RadiusButton = 2F;
            this.btnFR.ResizeSurroundedButton = 4;
            this.btnFR.ShowFocus = true;
            this.btnFR.Size = new System.Drawing.Size(46, 20);
            this.btnFR.SpaceSeparator = false;
            this.btnFR.Surround = false;
            this.btnFR.SurroundAllow = false;
            this.btnFR.SurroundColor = System.Drawing.Color.Empty;
            this.btnFR.TabIndex = 10;
            this.btnFR.TextButton = "";
            this.btnFR.Click += new System.EventHandler(this.btnFR_Click);
            // 
            // btnFF
            // 
            this.btnFF.AutoCheck = false;
            this.btnFF.AutoPaintButton = true;
            this.btnFF.BackColor = System.Drawing.Color.Transparent;
            this.btnFF.ButtonColorFrom = System.Drawing.Color.White;
            this.btnFF.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnFF.Checked = false;
            this.btnFF.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFF.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFF.ForeColorButton = System.Drawing.Color.Black;
            this.btnFF.IndexImageChecked = -1;
            this.btnFF.IndexImageDisable = -1;
            this.btnFF.IndexImageEnable = -1;
            this.btnFF.IndexImageMouseHover = -1;
            this.btnFF.LinkSurroundToAutoCheck = false;
            this.btnFF.Location = new System.Drawing.Point(211, 38);
            this.btnFF.MyImageList = null;
            this.btnFF.Name = "btnFF";
            this.btnFF.RadiusButton = 2F;
            this.btnFF.ResizeSurroundedButton = 4;
            this.btnFF.ShowFocus = true;
            this.btnFF.Size = new System.Drawing.Size(46, 20);
            this.btnFF.SpaceSeparator = false;
            this.btnFF.Surround = false;
            this.btnFF.SurroundAllow = false;
            this.btnFF.SurroundColor = System.Drawing.Color.Empty;
            this.btnFF.TabIndex = 9;
            this.btnFF.TextButton = "";
            this.btnFF.Click += new System.EventHandler(this.btnFF_Click);
            // 
            // btnPause
            // 
            this.btnPause.AutoCheck = false;
            this.btnPause.AutoPaintButton = true;
            this.btnPause.BackColor = System.Drawing.Color.Transparent;
            this.btnPause.ButtonColorFrom = System.Drawing.Color.White;
            this.btnPause.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnPause.Checked = false;
            this.btnPause.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPause.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPause.ForeColorButton = System.Drawing.Color.Black;
            this.btnPause.IndexImageChecked = -1;
            this.btnPause.IndexImageDisable = -1;
            this.btnPause.IndexImageEnable = -1;
            this.btnPause.IndexImageMouseHover = -1;
            this.btnPause.LinkSurroundToAutoCheck = false;
            this.btnPause.Location = new System.Drawing.Point(107, 38);
            this.btnPause.MyImageList = null;
            this.btnPause.Name = "btnPause";
            this.btnPause.RadiusButton = 2F;
            this.btnPause.ResizeSurroundedButton = 4;
            this.btnPause.ShowFocus = true;
            this.btnPause.Size = new System.Drawing.Size(46, 20);
            this.btnPause.SpaceSeparator = false;
            this.btnPause.Surround = false;
            this.btnPause.SurroundAllow = false;
            this.btnPause.SurroundColor = System.Drawing.Color.Empty;
            this.btnPause.TabIndex = 8;
            this.btnPause.TextButton = "";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.AutoCheck = false;
            this.btnPlay.AutoPaintButton = true;
            this.btnPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnPlay.ButtonColorFrom = System.Drawing.Color.White;
            this.btnPlay.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnPlay.Checked = false;
            this.btnPlay.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPlay.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlay.ForeColorButton = System.Drawing.Color.Black;
            this.btnPlay.IndexImageChecked = -1;
            this.btnPlay.IndexImageDisable = -1;
            this.btnPlay.IndexImageEnable = -1;
            this.btnPlay.IndexImageMouseHover = -1;
            this.btnPlay.LinkSurroundToAutoCheck = false;
            this.btnPlay.Location = new System.Drawing.Point(159, 38);
            this.btnPlay.MyImageList = null;
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.RadiusButton = 2F;
            this.btnPlay.ResizeSurroundedButton = 4;
            this.btnPlay.ShowFocus = true;
            this.btnPlay.Size = new System.Drawing.Size(46, 20);
            this.btnPlay.SpaceSeparator = false;
            this.btnPlay.Surround = false;
            this.btnPlay.SurroundAllow = false;
            this.btnPlay.SurroundColor = System.Drawing.Color.Empty;
            this.btnPlay.TabIndex = 7;
            this.btnPlay.TextButton = "";
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnEE
            // 
            this.btnEE.AutoCheck = false;
            this.btnEE.AutoPaintButton = true;
            this.btnEE.BackColor = System.Drawing.Color.Transparent;
            this.btnEE.ButtonColorFrom = System.Drawing.Color.White;
            this.btnEE.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnEE.Checked = false;
            this.btnEE.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEE.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEE.ForeColorButton = System.Drawing.Color.Black;
            this.btnEE.IndexImageChecked = -1;
            this.btnEE.IndexImageDisable = -1;
            this.btnEE.IndexImageEnable = -1;
            this.btnEE.IndexImageMouseHover = -1;
            this.btnEE.LinkSurroundToAutoCheck = false;
            this.btnEE.Location = new System.Drawing.Point(3, 38);
            this.btnEE.MyImageList = null;
            this.btnEE.Name = "btnEE";
            this.btnEE.RadiusButton = 2F;
            this.btnEE.ResizeSurroundedButton = 4;
            this.btnEE.ShowFocus = true;
            this.btnEE.Size = new System.Drawing.Size(46, 20);
            this.btnEE.SpaceSeparator = false;
            this.btnEE.Surround = false;
            this.btnEE.SurroundAllow = false;
            this.btnEE.SurroundColor = System.Drawing.Color.Empty;
            this.btnEE.TabIndex = 6;
            this.btnEE.TextButton = "";
            this.btnEE.Click += new System.EventHandler(this.btnEE_Click);
            // 
            // tcRemainingTime
            // 
            this.tcRemainingTime.BackColor = System.Drawing.Color.Transparent;
            this.tcRemainingTime.GoToTCWhenLoosingFocus = false;
            this.tcRemainingTime.Location = new System.Drawing.Point(153, 10);
            this.tcRemainingTime.Name = "tcRemainingTime";
            this.tcRemainingTime.IsADuration = true;
            this.tcRemainingTime.SetSmallSize = true;
            this.tcRemainingTime.ShouldTabAfterEnter = false;
            this.tcRemainingTime.ShouldTabAfterTab = true;
            this.tcRemainingTime.ShouldValidateValueOnExit = true;
            this.tcRemainingTime.Size = new System.Drawing.Size(104, 23);
            this.tcRemainingTime.TabIndex = 3;
            this.tcRemainingTime.Enabled = true;
            // 
            // tcTimeCode
            // 
            this.tcTimeCode.BackColor = System.Drawing.Color.Transparent;
            this.tcTimeCode.ForeColor = System.Drawing.Color.Transparent;
            this.tcTimeCode.GoToTCWhenLoosingFocus = false;
            this.tcTimeCode.Location = new System.Drawing.Point(3, 10);
            this.tcTimeCode.Name = "tcTimeCode";
            this.tcTimeCode.IsADuration = false;
            this.tcTimeCode.SetSmallSize = true;
            this.tcTimeCode.ShouldTabAfterEnter = false;
            this.tcTimeCode.ShouldTabAfterTab = true;
            this.tcTimeCode.ShouldValidateValueOnExit = true;
            this.tcTimeCode.Size = new System.Drawing.Size(104, 23);
            this.tcTimeCode.TabIndex = 2;
            this.tcTimeCode.DisplayTCTypeChanged += new LorviDor.TimeCodeEdit.IpdTimeCode.DisplayTCTypeChangedHandler(this.tcTimeCode_DisplayTCTypeChanged);
            this.tcTimeCode.Enabled = true;
            // 
            // pnlDisplay
            // 
            this.pnlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDisplay.Location = new System.Drawing.Point(0, 0);
            this.pnlDisplay.Name = "pnlDisplay";
            this.pnlDisplay.Size = new System.Drawing.Size(261, 174);
            this.pnlDisplay.TabIndex = 2;
            // 
            // Player
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDisplay);
            this.Controls.Add(this.panel2);
            this.Name = "Player";
            this.Size = new System.Drawing.Size(261, 237);
            this.Load += new System.EventHandler(this.Player_Load);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlDisplay;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcTimeCode;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcRemainingTime;
        private LorviDor.IpdButton btnFR;
        private LorviDor.IpdButton btnFF;
        private LorviDor.IpdButton btnPause;
        private LorviDor.IpdButton btnPlay;
        private LorviDor.IpdButton btnEE;
        internal LorviDor.IpdJogBar clipBorneVisualization;
        private LorviDor.IpdButton btnLoop;
    }
}
