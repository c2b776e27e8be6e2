namespace TimeLine_Engine
{
	partial class GPIForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.pulseDuration = new LorviDor.TimeCodeEdit.ShortTCMaskedTextBox(m_videoFormat,int.MaxValue);
			this.cboMode = new System.Windows.Forms.ComboBox();
			this.cboNum = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnCancel = new LorviDor.IpdButton();
			this.btnApply = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnApply);
			this.pnlControls.Controls.Add(this.groupBox2);
			this.pnlControls.Controls.Add(this.groupBox1);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(461, 202);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton5);
			this.groupBox1.Controls.Add(this.radioButton4);
			this.groupBox1.Controls.Add(this.radioButton3);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Location = new System.Drawing.Point(12, 13);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(129, 175);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Link GPI to clip on";
			// 
			// radioButton5
			// 
			this.radioButton5.AutoSize = true;
			this.radioButton5.Location = new System.Drawing.Point(26, 133);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(39, 17);
			this.radioButton5.TabIndex = 5;
			this.radioButton5.TabStop = true;
			this.radioButton5.Tag = "4";
			this.radioButton5.Text = "G4";
			this.radioButton5.UseVisualStyleBackColor = true;
			this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton4
			// 
			this.radioButton4.AutoSize = true;
			this.radioButton4.Location = new System.Drawing.Point(26, 110);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(39, 17);
			this.radioButton4.TabIndex = 5;
			this.radioButton4.TabStop = true;
			this.radioButton4.Tag = "3";
			this.radioButton4.Text = "G3";
			this.radioButton4.UseVisualStyleBackColor = true;
			this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new System.Drawing.Point(26, 87);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(39, 17);
			this.radioButton3.TabIndex = 5;
			this.radioButton3.TabStop = true;
			this.radioButton3.Tag = "2";
			this.radioButton3.Text = "G2";
			this.radioButton3.UseVisualStyleBackColor = true;
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(26, 64);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(39, 17);
			this.radioButton2.TabIndex = 5;
			this.radioButton2.TabStop = true;
			this.radioButton2.Tag = "1";
			this.radioButton2.Text = "G1";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(26, 41);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(32, 17);
			this.radioButton1.TabIndex = 5;
			this.radioButton1.TabStop = true;
			this.radioButton1.Tag = "0";
			this.radioButton1.Text = "V";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.pulseDuration);
			this.groupBox2.Controls.Add(this.cboMode);
			this.groupBox2.Controls.Add(this.cboNum);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(156, 13);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(290, 127);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "GPI settings";
			// 
			// pulseDuration
			// 
			this.pulseDuration.Location = new System.Drawing.Point(214, 73);
			this.pulseDuration.Mask = "00s00";
			this.pulseDuration.Name = "pulseDuration";
			this.pulseDuration.SelectAllOnEnter = false;
			this.pulseDuration.Size = new System.Drawing.Size(57, 20);
			this.pulseDuration.TabIndex = 2;
			this.pulseDuration.ValMax = int.MaxValue;
			this.pulseDuration.VideoFormat = m_videoFormat;
			this.pulseDuration.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			// 
			// cboMode
			// 
			this.cboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMode.FormattingEnabled = true;
			this.cboMode.Location = new System.Drawing.Point(84, 73);
			this.cboMode.Name = "cboMode";
			this.cboMode.Size = new System.Drawing.Size(124, 21);
			this.cboMode.TabIndex = 1;
			this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
			// 
			// cboNum
			// 
			this.cboNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNum.FormattingEnabled = true;
			this.cboNum.Location = new System.Drawing.Point(84, 41);
			this.cboNum.Name = "cboNum";
			this.cboNum.Size = new System.Drawing.Size(124, 21);
			this.cboNum.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 81);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Output Mode:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 45);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "GPI Out:";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.None;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.none;
			this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.Aucun;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(285, 160);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NextControlToFocus = null;
			this.btnCancel.PreviousControlToFocus = null;
			this.btnCancel.RadiusButton = 2F;
			this.btnCancel.ResizeSurroundedButton = 4;
			this.btnCancel.ShowFocus = true;
			this.btnCancel.Size = new System.Drawing.Size(72, 28);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundF;
			this.btnCancel.TabIndex = 4;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Center;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnApply.AutoCheck = false;
			this.btnApply.AutoPaintButton = true;
			this.btnApply.BackColor = System.Drawing.Color.Transparent;
			this.btnApply.ButtonColorFrom = System.Drawing.Color.White;
			this.btnApply.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnApply.Checked = false;
			this.btnApply.CheckedState = LorviDor.IpdButton.enumCheckState.None;
			this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnApply.DisplayMode = LorviDor.IpdButton.DisplayModes.none;
			this.btnApply.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnApply.EnabledColorTo = System.Drawing.Color.White;
			this.btnApply.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnApply.ForeColorButton = System.Drawing.Color.Black;
			this.btnApply.ImageAlign = LorviDor.IpdButton.enumImageAlign.Aucun;
			this.btnApply.IndexImageChecked = -1;
			this.btnApply.IndexImageDisable = -1;
			this.btnApply.IndexImageEnable = -1;
			this.btnApply.IndexImageMouseHover = -1;
			this.btnApply.LinkSurroundToAutoCheck = false;
			this.btnApply.Location = new System.Drawing.Point(207, 160);
			this.btnApply.MyImageList = null;
			this.btnApply.Name = "btnApply";
			this.btnApply.NextControlToFocus = null;
			this.btnApply.PreviousControlToFocus = null;
			this.btnApply.RadiusButton = 2F;
			this.btnApply.ResizeSurroundedButton = 4;
			this.btnApply.ShowFocus = true;
			this.btnApply.Size = new System.Drawing.Size(72, 28);
			this.btnApply.SpaceSeparator = false;
			this.btnApply.Surround = false;
			this.btnApply.SurroundAllow = false;
			this.btnApply.SurroundColor = System.Drawing.Color.Empty;
			this.btnApply.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundF;
			this.btnApply.TabIndex = 3;
			this.btnApply.TabStop = false;
			this.btnApply.Text = "Apply";
			this.btnApply.TextAjust = LorviDor.IpdButton.enumTextAjust.Center;
			this.btnApply.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnApply.TextButton = "Apply";
			this.btnApply.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			// 
			// GPIForm
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CanBeMaximized = true;
			this.CancelButton = this.btnCancel;
			this.CanHideTitleBar = true;
			this.ClientSize = new System.Drawing.Size(466, 225);
			this.Name = "GPIForm";
			this.Text = "GPIForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GPIForm_FormClosing);
			this.pnlControls.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private LorviDor.IpdButton btnCancel;
		private LorviDor.IpdButton btnApply;
		private System.Windows.Forms.ComboBox cboMode;
		private System.Windows.Forms.ComboBox cboNum;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioButton5;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private LorviDor.TimeCodeEdit.ShortTCMaskedTextBox pulseDuration;
	}
}
