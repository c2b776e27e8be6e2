namespace VideoDisplay
{
    partial class AvhConfig
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.trkGain = new System.Windows.Forms.TrackBar();
            this.grpGain = new System.Windows.Forms.GroupBox();
            this.lblMinGain = new System.Windows.Forms.Label();
            this.lblCurGain = new System.Windows.Forms.Label();
            this.lblMaxGain = new System.Windows.Forms.Label();
            this.grpAudioPairs = new System.Windows.Forms.GroupBox();
            this.lblHint = new System.Windows.Forms.Label();
            this.btnOK = new LorviDor.IpdButton();
            this.timerPeaks = new System.Windows.Forms.Timer(this.components);
            this.grpTemp = new System.Windows.Forms.GroupBox();
            this.lstTemp = new System.Windows.Forms.ListBox();
            this.btnDelete = new LorviDor.IpdButton();
            this.btnAdd = new LorviDor.IpdButton();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkGain)).BeginInit();
            this.grpGain.SuspendLayout();
            this.grpAudioPairs.SuspendLayout();
            this.grpTemp.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.grpTemp);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.grpAudioPairs);
            this.pnlControls.Controls.Add(this.grpGain);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(553, 640);
            // 
            // trkGain
            // 
            this.trkGain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.trkGain.Location = new System.Drawing.Point(56, 24);
            this.trkGain.Maximum = 23;
            this.trkGain.Minimum = -93;
            this.trkGain.Name = "trkGain";
            this.trkGain.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkGain.Size = new System.Drawing.Size(45, 352);
            this.trkGain.TabIndex = 7;
            this.trkGain.TickFrequency = 10;
            this.trkGain.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trkGain.Value = -93;
            this.trkGain.ValueChanged += new System.EventHandler(this.trkGain_ValueChanged);
            // 
            // grpGain
            // 
            this.grpGain.Controls.Add(this.lblMinGain);
            this.grpGain.Controls.Add(this.lblCurGain);
            this.grpGain.Controls.Add(this.lblMaxGain);
            this.grpGain.Controls.Add(this.trkGain);
            this.grpGain.Location = new System.Drawing.Point(16, 16);
            this.grpGain.Name = "grpGain";
            this.grpGain.Size = new System.Drawing.Size(120, 392);
            this.grpGain.TabIndex = 16;
            this.grpGain.TabStop = false;
            this.grpGain.Text = "Input gain";
            // 
            // lblMinGain
            // 
            this.lblMinGain.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblMinGain.AutoSize = true;
            this.lblMinGain.Location = new System.Drawing.Point(16, 360);
            this.lblMinGain.Name = "lblMinGain";
            this.lblMinGain.Size = new System.Drawing.Size(35, 13);
            this.lblMinGain.TabIndex = 17;
            this.lblMinGain.Text = "-93dB";
            // 
            // lblCurGain
            // 
            this.lblCurGain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCurGain.Location = new System.Drawing.Point(8, 188);
            this.lblCurGain.Name = "lblCurGain";
            this.lblCurGain.Size = new System.Drawing.Size(40, 16);
            this.lblCurGain.TabIndex = 17;
            this.lblCurGain.Text = "23dB";
            this.lblCurGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMaxGain
            // 
            this.lblMaxGain.AutoSize = true;
            this.lblMaxGain.Location = new System.Drawing.Point(24, 32);
            this.lblMaxGain.Name = "lblMaxGain";
            this.lblMaxGain.Size = new System.Drawing.Size(32, 13);
            this.lblMaxGain.TabIndex = 17;
            this.lblMaxGain.Text = "23dB";
            // 
            // grpAudioPairs
            // 
            this.grpAudioPairs.Controls.Add(this.lblHint);
            this.grpAudioPairs.Location = new System.Drawing.Point(152, 16);
            this.grpAudioPairs.Name = "grpAudioPairs";
            this.grpAudioPairs.Size = new System.Drawing.Size(392, 392);
            this.grpAudioPairs.TabIndex = 17;
            this.grpAudioPairs.TabStop = false;
            this.grpAudioPairs.Text = "Audio channels";
            // 
            // lblHint
            // 
            this.lblHint.Location = new System.Drawing.Point(16, 24);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(360, 38);
            this.lblHint.TabIndex = 20;
            this.lblHint.Text = "Left click the channel you wish to associate to the left ear, right click the one you wish to associate to the right ear.";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(480, 617);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(70, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnOK.TabIndex = 18;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Ellipsis;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // timerPeaks
            // 
            this.timerPeaks.Tick += new System.EventHandler(this.timerPeaks_Tick);
            // 
            // grpTemp
            // 
            this.grpTemp.Controls.Add(this.lstTemp);
            this.grpTemp.Controls.Add(this.btnDelete);
            this.grpTemp.Controls.Add(this.btnAdd);
            this.grpTemp.Controls.Add(this.txtName);
            this.grpTemp.Controls.Add(this.lblName);
            this.grpTemp.Location = new System.Drawing.Point(152, 414);
            this.grpTemp.Name = "grpTemp";
            this.grpTemp.Size = new System.Drawing.Size(392, 192);
            this.grpTemp.TabIndex = 19;
            this.grpTemp.TabStop = false;
            this.grpTemp.Text = "Template";
            // 
            // lstTemp
            // 
            this.lstTemp.Location = new System.Drawing.Point(10, 46);
            this.lstTemp.Name = "lstTemp";
            this.lstTemp.Size = new System.Drawing.Size(294, 134);
            this.lstTemp.TabIndex = 3;
            this.lstTemp.SelectedIndexChanged += new System.EventHandler(this.lstTemp_SelectedIndexChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.AutoCheck = false;
            this.btnDelete.AutoPaintButton = true;
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.ButtonColorFrom = System.Drawing.Color.White;
            this.btnDelete.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnDelete.Checked = false;
            this.btnDelete.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnDelete.Enabled = false;
            this.btnDelete.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnDelete.EnabledColorTo = System.Drawing.Color.White;
            this.btnDelete.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColorButton = System.Drawing.Color.Black;
            this.btnDelete.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnDelete.IndexImageChecked = -1;
            this.btnDelete.IndexImageDisable = -1;
            this.btnDelete.IndexImageEnable = -1;
            this.btnDelete.IndexImageMouseHover = -1;
            this.btnDelete.LinkSurroundToAutoCheck = false;
            this.btnDelete.Location = new System.Drawing.Point(311, 46);
            this.btnDelete.MyImageList = null;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NextControlToFocus = null;
            this.btnDelete.PreviousControlToFocus = null;
            this.btnDelete.RadiusButton = 2F;
            this.btnDelete.ResizeSurroundedButton = 4;
            this.btnDelete.ShowFocus = true;
            this.btnDelete.Size = new System.Drawing.Size(70, 20);
            this.btnDelete.SpaceSeparator = false;
            this.btnDelete.Surround = false;
            this.btnDelete.SurroundAllow = false;
            this.btnDelete.SurroundColor = System.Drawing.Color.Empty;
            this.btnDelete.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnDelete.TabIndex = 2;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "Remove";
            this.btnDelete.TextAjust = LorviDor.IpdButton.enumTextAjust.Ellipsis;
            this.btnDelete.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnDelete.TextButton = "Remove";
            this.btnDelete.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AutoCheck = false;
            this.btnAdd.AutoPaintButton = true;
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.ButtonColorFrom = System.Drawing.Color.White;
            this.btnAdd.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnAdd.Checked = false;
            this.btnAdd.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdd.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnAdd.Enabled = false;
            this.btnAdd.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnAdd.EnabledColorTo = System.Drawing.Color.White;
            this.btnAdd.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColorButton = System.Drawing.Color.Black;
            this.btnAdd.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnAdd.IndexImageChecked = -1;
            this.btnAdd.IndexImageDisable = -1;
            this.btnAdd.IndexImageEnable = -1;
            this.btnAdd.IndexImageMouseHover = -1;
            this.btnAdd.LinkSurroundToAutoCheck = false;
            this.btnAdd.Location = new System.Drawing.Point(311, 17);
            this.btnAdd.MyImageList = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NextControlToFocus = null;
            this.btnAdd.PreviousControlToFocus = null;
            this.btnAdd.RadiusButton = 2F;
            this.btnAdd.ResizeSurroundedButton = 4;
            this.btnAdd.ShowFocus = true;
            this.btnAdd.Size = new System.Drawing.Size(70, 20);
            this.btnAdd.SpaceSeparator = false;
            this.btnAdd.Surround = false;
            this.btnAdd.SurroundAllow = false;
            this.btnAdd.SurroundColor = System.Drawing.Color.Empty;
            this.btnAdd.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnAdd.TabIndex = 2;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAjust = LorviDor.IpdButton.enumTextAjust.Ellipsis;
            this.btnAdd.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnAdd.TextButton = "Add";
            this.btnAdd.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(48, 17);
            this.txtName.MaxLength = 64;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(257, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(7, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // AvhConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 663);
            this.Name = "AvhConfig";
            this.Text = "AVH Config";
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trkGain)).EndInit();
            this.grpGain.ResumeLayout(false);
            this.grpGain.PerformLayout();
            this.grpAudioPairs.ResumeLayout(false);
            this.grpTemp.ResumeLayout(false);
            this.grpTemp.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TrackBar trkGain;
        private System.Windows.Forms.GroupBox grpGain;
        private System.Windows.Forms.Label lblMinGain;
        private System.Windows.Forms.Label lblMaxGain;
        private System.Windows.Forms.GroupBox grpAudioPairs;
        private LorviDor.IpdButton btnOK;
        private System.Windows.Forms.Label lblCurGain;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Timer timerPeaks;
        private System.Windows.Forms.GroupBox grpTemp;
        private System.Windows.Forms.ListBox lstTemp;
        private LorviDor.IpdButton btnDelete;
        private LorviDor.IpdButton btnAdd;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
    }
}
