namespace PlaylistControler
{
    partial class StartMode
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbStillMode = new System.Windows.Forms.GroupBox();
            this.pctBoxStopLJump = new System.Windows.Forms.PictureBox();
            this.pctBoxStopLFrame = new System.Windows.Forms.PictureBox();
            this.pctBoxStopFFrame = new System.Windows.Forms.PictureBox();
            this.TbTranstionTimer = new System.Windows.Forms.MaskedTextBox();
            this.rbjumpfirstframe = new System.Windows.Forms.RadioButton();
            this.rbfirstframe = new System.Windows.Forms.RadioButton();
            this.rbLastFrame = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.gbStartMode = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbStartOnTime = new System.Windows.Forms.RadioButton();
            this.rbJumpOnTime = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbStartModeOnTime = new System.Windows.Forms.RadioButton();
            this.TcOnTime = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.pctBoxStartTime = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbStartModeAutomatically = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.pctBoxStartAuto = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbStartModeManually = new System.Windows.Forms.RadioButton();
            this.pctBoxStartManual = new System.Windows.Forms.PictureBox();
            this.lbManually = new System.Windows.Forms.Label();
            this.pctBoxStartGPI = new System.Windows.Forms.PictureBox();
            this.rbGPI = new System.Windows.Forms.RadioButton();
            this.tbGPI = new System.Windows.Forms.RichTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.OK = new LorviDor.IpdButton();
            this.Cancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.gbStillMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxStopLJump)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxStopLFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxStopFFrame)).BeginInit();
            this.gbStartMode.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxStartTime)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxStartAuto)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxStartManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxStartGPI)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.Cancel);
            this.pnlControls.Controls.Add(this.OK);
            this.pnlControls.Controls.Add(this.gbStartMode);
            this.pnlControls.Controls.Add(this.gbStillMode);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(734, 413);
            // 
            // gbStillMode
            // 
            this.gbStillMode.Controls.Add(this.pctBoxStopLJump);
            this.gbStillMode.Controls.Add(this.pctBoxStopLFrame);
            this.gbStillMode.Controls.Add(this.pctBoxStopFFrame);
            this.gbStillMode.Controls.Add(this.TbTranstionTimer);
            this.gbStillMode.Controls.Add(this.rbjumpfirstframe);
            this.gbStillMode.Controls.Add(this.rbfirstframe);
            this.gbStillMode.Controls.Add(this.rbLastFrame);
            this.gbStillMode.Controls.Add(this.label1);
            this.gbStillMode.Location = new System.Drawing.Point(29, 24);
            this.gbStillMode.Name = "gbStillMode";
            this.gbStillMode.Size = new System.Drawing.Size(277, 352);
            this.gbStillMode.TabIndex = 0;
            this.gbStillMode.TabStop = false;
            this.gbStillMode.Text = "Still Mode";
            // 
            // pctBoxStopLJump
            // 
            this.pctBoxStopLJump.Location = new System.Drawing.Point(210, 195);
            this.pctBoxStopLJump.Name = "pctBoxStopLJump";
            this.pctBoxStopLJump.Size = new System.Drawing.Size(24, 24);
            this.pctBoxStopLJump.TabIndex = 11;
            this.pctBoxStopLJump.TabStop = false;
            // 
            // pctBoxStopLFrame
            // 
            this.pctBoxStopLFrame.Location = new System.Drawing.Point(210, 135);
            this.pctBoxStopLFrame.Name = "pctBoxStopLFrame";
            this.pctBoxStopLFrame.Size = new System.Drawing.Size(24, 24);
            this.pctBoxStopLFrame.TabIndex = 10;
            this.pctBoxStopLFrame.TabStop = false;
            // 
            // pctBoxStopFFrame
            // 
            this.pctBoxStopFFrame.Location = new System.Drawing.Point(210, 63);
            this.pctBoxStopFFrame.Name = "pctBoxStopFFrame";
            this.pctBoxStopFFrame.Size = new System.Drawing.Size(24, 24);
            this.pctBoxStopFFrame.TabIndex = 9;
            this.pctBoxStopFFrame.TabStop = false;
            // 
            // TbTranstionTimer
            // 
            this.TbTranstionTimer.Location = new System.Drawing.Point(197, 235);
            this.TbTranstionTimer.Mask = "00s00";
            this.TbTranstionTimer.Name = "TbTranstionTimer";
            this.TbTranstionTimer.Size = new System.Drawing.Size(40, 20);
            this.TbTranstionTimer.TabIndex = 3;
            this.TbTranstionTimer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbTranstionTimer_KeyPress);
            // 
            // rbjumpfirstframe
            // 
            this.rbjumpfirstframe.Location = new System.Drawing.Point(13, 191);
            this.rbjumpfirstframe.MaximumSize = new System.Drawing.Size(300, 51);
            this.rbjumpfirstframe.Name = "rbjumpfirstframe";
            this.rbjumpfirstframe.Size = new System.Drawing.Size(194, 44);
            this.rbjumpfirstframe.TabIndex = 2;
            this.rbjumpfirstframe.TabStop = true;
            this.rbjumpfirstframe.Text = "Stop on last frame of previous clip, wait then jump on first frame of current clip";
            this.rbjumpfirstframe.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbjumpfirstframe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rbjumpfirstframe.UseMnemonic = false;
            this.rbjumpfirstframe.UseVisualStyleBackColor = true;
            this.rbjumpfirstframe.CheckedChanged += new System.EventHandler(this.rbjumpfirstframe_CheckedChanged);
            // 
            // rbfirstframe
            // 
            this.rbfirstframe.Location = new System.Drawing.Point(13, 58);
            this.rbfirstframe.Name = "rbfirstframe";
            this.rbfirstframe.Size = new System.Drawing.Size(177, 34);
            this.rbfirstframe.TabIndex = 0;
            this.rbfirstframe.TabStop = true;
            this.rbfirstframe.Text = "Stop on first frame of current clip";
            this.rbfirstframe.UseVisualStyleBackColor = true;
            this.rbfirstframe.CheckedChanged += new System.EventHandler(this.rbfirstframe_CheckedChanged);
            // 
            // rbLastFrame
            // 
            this.rbLastFrame.Location = new System.Drawing.Point(13, 130);
            this.rbLastFrame.Name = "rbLastFrame";
            this.rbLastFrame.Size = new System.Drawing.Size(184, 34);
            this.rbLastFrame.TabIndex = 1;
            this.rbLastFrame.TabStop = true;
            this.rbLastFrame.Text = "Stop on last frame of previous clip";
            this.rbLastFrame.UseVisualStyleBackColor = true;
            this.rbLastFrame.Click += new System.EventHandler(this.rbLastFrame_Click);
            this.rbLastFrame.CheckedChanged += new System.EventHandler(this.rbLastFrame_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 19);
            this.label1.MaximumSize = new System.Drawing.Size(200, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(188, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Define if the play-list must stop on  the selected element and how";
            // 
            // gbStartMode
            // 
            this.gbStartMode.Controls.Add(this.panel4);
            this.gbStartMode.Controls.Add(this.panel3);
            this.gbStartMode.Controls.Add(this.panel2);
            this.gbStartMode.Controls.Add(this.panel1);
            this.gbStartMode.Controls.Add(this.label5);
            this.gbStartMode.Location = new System.Drawing.Point(334, 24);
            this.gbStartMode.Name = "gbStartMode";
            this.gbStartMode.Size = new System.Drawing.Size(391, 352);
            this.gbStartMode.TabIndex = 1;
            this.gbStartMode.TabStop = false;
            this.gbStartMode.Text = "Start Mode";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbStartOnTime);
            this.panel4.Controls.Add(this.rbJumpOnTime);
            this.panel4.Location = new System.Drawing.Point(10, 269);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(375, 77);
            this.panel4.TabIndex = 22;
            // 
            // rbStartOnTime
            // 
            this.rbStartOnTime.Location = new System.Drawing.Point(4, 7);
            this.rbStartOnTime.Name = "rbStartOnTime";
            this.rbStartOnTime.Size = new System.Drawing.Size(368, 34);
            this.rbStartOnTime.TabIndex = 7;
            this.rbStartOnTime.TabStop = true;
            this.rbStartOnTime.Text = "Start only if the element is loaded on the channel (start on time)";
            this.rbStartOnTime.UseVisualStyleBackColor = true;
            this.rbStartOnTime.CheckedChanged += new System.EventHandler(this.rbStartOnTime_CheckedChanged);
            // 
            // rbJumpOnTime
            // 
            this.rbJumpOnTime.Location = new System.Drawing.Point(4, 40);
            this.rbJumpOnTime.Name = "rbJumpOnTime";
            this.rbJumpOnTime.Size = new System.Drawing.Size(368, 34);
            this.rbJumpOnTime.TabIndex = 8;
            this.rbJumpOnTime.TabStop = true;
            this.rbJumpOnTime.Text = "Start even if the element is not loaded on the channel (jump on time)";
            this.rbJumpOnTime.UseVisualStyleBackColor = true;
            this.rbJumpOnTime.CheckedChanged += new System.EventHandler(this.rbJumpOnTime_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbStartModeOnTime);
            this.panel3.Controls.Add(this.TcOnTime);
            this.panel3.Controls.Add(this.pctBoxStartTime);
            this.panel3.Location = new System.Drawing.Point(10, 220);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(375, 46);
            this.panel3.TabIndex = 21;
            // 
            // rbStartModeOnTime
            // 
            this.rbStartModeOnTime.AutoSize = true;
            this.rbStartModeOnTime.Enabled = false;
            this.rbStartModeOnTime.Location = new System.Drawing.Point(4, 10);
            this.rbStartModeOnTime.Name = "rbStartModeOnTime";
            this.rbStartModeOnTime.Size = new System.Drawing.Size(78, 17);
            this.rbStartModeOnTime.TabIndex = 10;
            this.rbStartModeOnTime.TabStop = true;
            this.rbStartModeOnTime.Text = "on Time, at";
            this.rbStartModeOnTime.UseVisualStyleBackColor = true;
            this.rbStartModeOnTime.CheckedChanged += new System.EventHandler(this.rbStartModeOnTime_CheckedChanged);
            // 
            // TcOnTime
            // 
            this.TcOnTime.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DateAndTime;
            this.TcOnTime.AcceptNullDateTime = true;
            this.TcOnTime.ActiveShortCut = true;
            this.TcOnTime.AllowEditDate = true;
            this.TcOnTime.AllowEditTC = true;
            this.TcOnTime.AllowEditType = true;
            this.TcOnTime.AutoChangeDateNearMidnight = false;
            this.TcOnTime.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Auto;
            this.TcOnTime.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DateAndTime;
            this.TcOnTime.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.PRIMARY;
            this.TcOnTime.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.PRIMARY;
            this.TcOnTime.ForceSetValueEvenEditMode = false;
            this.TcOnTime.GoToTCWhenLoosingFocus = true;
            this.TcOnTime.IsADuration = false;
            this.TcOnTime.IsDisplayNull = true;
            this.TcOnTime.Location = new System.Drawing.Point(83, 6);
            this.TcOnTime.Name = "TcOnTime";
            this.TcOnTime.NextControlToFocus = null;
            this.TcOnTime.PreviousControlToFocus = null;
            this.TcOnTime.SetSmallSize = false;
            this.TcOnTime.ShouldTabAfterEnter = true;
            this.TcOnTime.ShouldTabAfterTab = true;
            this.TcOnTime.ShouldValidateValueOnExit = true;
            this.TcOnTime.ShouldValidateValueOnExitOnlyIfValueEntered = false;
            this.TcOnTime.Size = new System.Drawing.Size(119, 37);
            this.TcOnTime.TabIndex = 9;
            this.TcOnTime.TabStop = false;
            this.TcOnTime.UseStandartColorDependingTCType = true;
            this.TcOnTime.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.TcOnTime_GotoTC);
            // 
            // pctBoxStartTime
            // 
            this.pctBoxStartTime.Location = new System.Drawing.Point(218, 11);
            this.pctBoxStartTime.Name = "pctBoxStartTime";
            this.pctBoxStartTime.Size = new System.Drawing.Size(24, 24);
            this.pctBoxStartTime.TabIndex = 18;
            this.pctBoxStartTime.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbStartModeAutomatically);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.pctBoxStartAuto);
            this.panel2.Location = new System.Drawing.Point(10, 34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(375, 61);
            this.panel2.TabIndex = 20;
            // 
            // rbStartModeAutomatically
            // 
            this.rbStartModeAutomatically.AutoSize = true;
            this.rbStartModeAutomatically.Location = new System.Drawing.Point(4, 5);
            this.rbStartModeAutomatically.Name = "rbStartModeAutomatically";
            this.rbStartModeAutomatically.Size = new System.Drawing.Size(87, 17);
            this.rbStartModeAutomatically.TabIndex = 4;
            this.rbStartModeAutomatically.TabStop = true;
            this.rbStartModeAutomatically.Text = "Automatically";
            this.rbStartModeAutomatically.UseVisualStyleBackColor = true;
            this.rbStartModeAutomatically.CheckedChanged += new System.EventHandler(this.rbStartModeAutomatically_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 33);
            this.label3.MaximumSize = new System.Drawing.Size(350, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(343, 18);
            this.label3.TabIndex = 9;
            this.label3.Text = "An automatic transition to the next clip will be applied";
            // 
            // pctBoxStartAuto
            // 
            this.pctBoxStartAuto.Location = new System.Drawing.Point(95, 1);
            this.pctBoxStartAuto.Name = "pctBoxStartAuto";
            this.pctBoxStartAuto.Size = new System.Drawing.Size(24, 24);
            this.pctBoxStartAuto.TabIndex = 15;
            this.pctBoxStartAuto.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbStartModeManually);
            this.panel1.Controls.Add(this.pctBoxStartManual);
            this.panel1.Controls.Add(this.lbManually);
            this.panel1.Controls.Add(this.pctBoxStartGPI);
            this.panel1.Controls.Add(this.rbGPI);
            this.panel1.Controls.Add(this.tbGPI);
            this.panel1.Location = new System.Drawing.Point(10, 98);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(375, 119);
            this.panel1.TabIndex = 19;
            // 
            // rbStartModeManually
            // 
            this.rbStartModeManually.AutoSize = true;
            this.rbStartModeManually.Location = new System.Drawing.Point(4, 6);
            this.rbStartModeManually.Name = "rbStartModeManually";
            this.rbStartModeManually.Size = new System.Drawing.Size(67, 17);
            this.rbStartModeManually.TabIndex = 5;
            this.rbStartModeManually.TabStop = true;
            this.rbStartModeManually.Text = "Manually";
            this.rbStartModeManually.UseVisualStyleBackColor = true;
            this.rbStartModeManually.CheckedChanged += new System.EventHandler(this.rbStartModeManually_CheckedChanged);
            // 
            // pctBoxStartManual
            // 
            this.pctBoxStartManual.Location = new System.Drawing.Point(76, 2);
            this.pctBoxStartManual.Name = "pctBoxStartManual";
            this.pctBoxStartManual.Size = new System.Drawing.Size(24, 24);
            this.pctBoxStartManual.TabIndex = 16;
            this.pctBoxStartManual.TabStop = false;
            // 
            // lbManually
            // 
            this.lbManually.Location = new System.Drawing.Point(20, 32);
            this.lbManually.MaximumSize = new System.Drawing.Size(350, 26);
            this.lbManually.Name = "lbManually";
            this.lbManually.Size = new System.Drawing.Size(343, 17);
            this.lbManually.TabIndex = 2;
            this.lbManually.Text = "The operator will manually initiate a PLAY command";
            // 
            // pctBoxStartGPI
            // 
            this.pctBoxStartGPI.Location = new System.Drawing.Point(66, 53);
            this.pctBoxStartGPI.Name = "pctBoxStartGPI";
            this.pctBoxStartGPI.Size = new System.Drawing.Size(24, 24);
            this.pctBoxStartGPI.TabIndex = 17;
            this.pctBoxStartGPI.TabStop = false;
            // 
            // rbGPI
            // 
            this.rbGPI.AutoSize = true;
            this.rbGPI.Location = new System.Drawing.Point(4, 56);
            this.rbGPI.Name = "rbGPI";
            this.rbGPI.Size = new System.Drawing.Size(58, 17);
            this.rbGPI.TabIndex = 6;
            this.rbGPI.TabStop = true;
            this.rbGPI.Text = "on GPI";
            this.rbGPI.UseVisualStyleBackColor = true;
            this.rbGPI.CheckedChanged += new System.EventHandler(this.rbGPI_CheckedChanged);
            // 
            // tbGPI
            // 
            this.tbGPI.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tbGPI.Location = new System.Drawing.Point(28, 84);
            this.tbGPI.Name = "tbGPI";
            this.tbGPI.Size = new System.Drawing.Size(150, 29);
            this.tbGPI.TabIndex = 13;
            this.tbGPI.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(195, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Define how the play-list will be re-started";
            // 
            // OK
            // 
            this.OK.AutoCheck = false;
            this.OK.AutoPaintButton = true;
            this.OK.BackColor = System.Drawing.Color.Transparent;
            this.OK.ButtonColorFrom = System.Drawing.Color.White;
            this.OK.ButtonColorTo = System.Drawing.Color.Gray;
            this.OK.Checked = false;
            this.OK.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.OK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OK.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.OK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.OK.EnabledColorTo = System.Drawing.Color.White;
            this.OK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OK.ForeColorButton = System.Drawing.Color.Black;
            this.OK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.OK.IndexImageChecked = -1;
            this.OK.IndexImageDisable = -1;
            this.OK.IndexImageEnable = -1;
            this.OK.IndexImageMouseHover = -1;
            this.OK.LinkSurroundToAutoCheck = false;
            this.OK.Location = new System.Drawing.Point(599, 382);
            this.OK.MyImageList = null;
            this.OK.Name = "OK";
            this.OK.NextControlToFocus = null;
            this.OK.PreviousControlToFocus = null;
            this.OK.RadiusButton = 2F;
            this.OK.ResizeSurroundedButton = 4;
            this.OK.ShowFocus = true;
            this.OK.Size = new System.Drawing.Size(60, 20);
            this.OK.SpaceSeparator = false;
            this.OK.Surround = false;
            this.OK.SurroundAllow = false;
            this.OK.SurroundColor = System.Drawing.Color.Empty;
            this.OK.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.OK.TabIndex = 10;
            this.OK.TabStop = false;
            this.OK.Text = "Ok";
            this.OK.TextAjust = LorviDor.IpdButton.enumTextAjust.Center;
            this.OK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.OK.TextButton = "Ok";
            this.OK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.AutoCheck = false;
            this.Cancel.AutoPaintButton = true;
            this.Cancel.BackColor = System.Drawing.Color.Transparent;
            this.Cancel.ButtonColorFrom = System.Drawing.Color.White;
            this.Cancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.Cancel.Checked = false;
            this.Cancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.Cancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.Cancel.EnabledColorTo = System.Drawing.Color.White;
            this.Cancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cancel.ForeColorButton = System.Drawing.Color.Black;
            this.Cancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.Cancel.IndexImageChecked = -1;
            this.Cancel.IndexImageDisable = -1;
            this.Cancel.IndexImageEnable = -1;
            this.Cancel.IndexImageMouseHover = -1;
            this.Cancel.LinkSurroundToAutoCheck = false;
            this.Cancel.Location = new System.Drawing.Point(664, 382);
            this.Cancel.MyImageList = null;
            this.Cancel.Name = "Cancel";
            this.Cancel.NextControlToFocus = null;
            this.Cancel.PreviousControlToFocus = null;
            this.Cancel.RadiusButton = 2F;
            this.Cancel.ResizeSurroundedButton = 4;
            this.Cancel.ShowFocus = true;
            this.Cancel.Size = new System.Drawing.Size(60, 20);
            this.Cancel.SpaceSeparator = false;
            this.Cancel.Surround = false;
            this.Cancel.SurroundAllow = false;
            this.Cancel.SurroundColor = System.Drawing.Color.Empty;
            this.Cancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.Cancel.TabIndex = 11;
            this.Cancel.TabStop = false;
            this.Cancel.Text = "Cancel";
            this.Cancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Center;
            this.Cancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.Cancel.TextButton = "Cancel";
            this.Cancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // StartMode
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(739, 436);
            this.Name = "StartMode";
            this.Text = "Start Mode";
            this.pnlControls.ResumeLayout(false);
            this.gbStillMode.ResumeLayout(false);
            this.gbStillMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxStopLJump)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxStopLFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxStopFFrame)).EndInit();
            this.gbStartMode.ResumeLayout(false);
            this.gbStartMode.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxStartTime)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxStartAuto)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxStartManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxStartGPI)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbStillMode;
        private System.Windows.Forms.RadioButton rbLastFrame;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbjumpfirstframe;
        private System.Windows.Forms.RadioButton rbfirstframe;
        private System.Windows.Forms.GroupBox gbStartMode;
        private System.Windows.Forms.Label lbManually;
        private System.Windows.Forms.RadioButton rbStartModeManually;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbGPI;
        private LorviDor.IpdButton OK;
        private LorviDor.IpdButton Cancel;
        private System.Windows.Forms.MaskedTextBox TbTranstionTimer;
        private System.Windows.Forms.RadioButton rbStartModeOnTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbStartModeAutomatically;
        private System.Windows.Forms.RichTextBox tbGPI;
        private LorviDor.TimeCodeEdit.IpdTimeCode TcOnTime;
        private System.Windows.Forms.PictureBox pctBoxStopFFrame;
        private System.Windows.Forms.PictureBox pctBoxStopLFrame;
        private System.Windows.Forms.PictureBox pctBoxStartManual;
        private System.Windows.Forms.PictureBox pctBoxStartAuto;
        private System.Windows.Forms.PictureBox pctBoxStopLJump;
        private System.Windows.Forms.PictureBox pctBoxStartTime;
        private System.Windows.Forms.PictureBox pctBoxStartGPI;
        private System.Windows.Forms.RadioButton rbJumpOnTime;
        private System.Windows.Forms.RadioButton rbStartOnTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
    }
}
