namespace TimeLinePlayer.TrackSelection
{
    partial class FourTrack_2Mono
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTracks = new LorviDor.QuatatraPanel();
            this.cbAll4 = new System.Windows.Forms.CheckBox();
            this.cbAll3 = new System.Windows.Forms.CheckBox();
            this.cbAll2 = new System.Windows.Forms.CheckBox();
            this.cbAll1 = new System.Windows.Forms.CheckBox();
            this.chkA7 = new System.Windows.Forms.CheckBox();
            this.chkA8 = new System.Windows.Forms.CheckBox();
            this.chkA5 = new System.Windows.Forms.CheckBox();
            this.chkA6 = new System.Windows.Forms.CheckBox();
            this.chkA2 = new System.Windows.Forms.CheckBox();
            this.chkA1 = new System.Windows.Forms.CheckBox();
            this.chkA4 = new System.Windows.Forms.CheckBox();
            this.chkA3 = new System.Windows.Forms.CheckBox();
            this.ckbV = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pnlTracks.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTracks
            // 
            this.pnlTracks.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlTracks.AutoPaintButton = true;
            this.pnlTracks.BackColor = System.Drawing.Color.Transparent;
            this.pnlTracks.BackGroundColorFrom = System.Drawing.Color.DimGray;
            this.pnlTracks.BackGroundColorTo = System.Drawing.Color.Silver;
            this.pnlTracks.Controls.Add(this.cbAll4);
            this.pnlTracks.Controls.Add(this.cbAll3);
            this.pnlTracks.Controls.Add(this.cbAll2);
            this.pnlTracks.Controls.Add(this.cbAll1);
            this.pnlTracks.Controls.Add(this.chkA7);
            this.pnlTracks.Controls.Add(this.chkA8);
            this.pnlTracks.Controls.Add(this.chkA5);
            this.pnlTracks.Controls.Add(this.chkA6);
            this.pnlTracks.Controls.Add(this.chkA2);
            this.pnlTracks.Controls.Add(this.chkA1);
            this.pnlTracks.Controls.Add(this.chkA4);
            this.pnlTracks.Controls.Add(this.chkA3);
            this.pnlTracks.Controls.Add(this.ckbV);
            this.pnlTracks.Controls.Add(this.groupBox1);
            this.pnlTracks.Controls.Add(this.groupBox2);
            this.pnlTracks.Controls.Add(this.groupBox3);
            this.pnlTracks.Controls.Add(this.groupBox4);
            this.pnlTracks.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTracks.ImageAlign = LorviDor.QuatatraPanel.enumImageAlign.MiddleCenter;
            this.pnlTracks.IndexImage = -1;
            this.pnlTracks.Location = new System.Drawing.Point(7, 3);
            this.pnlTracks.MyImageList = null;
            this.pnlTracks.Name = "pnlTracks";
            this.pnlTracks.PanelForeColor = System.Drawing.Color.Black;
            this.pnlTracks.Radius = 16F;
            this.pnlTracks.Size = new System.Drawing.Size(397, 39);
            this.pnlTracks.TabIndex = 8;
            this.pnlTracks.TextAlign = LorviDor.QuatatraPanel.enumTextAlign.MiddleCenter;
            this.pnlTracks.TextImageRelation = LorviDor.QuatatraPanel.enumTextImageRelation.TextAboveImage;
            // 
            // cbAll4
            // 
            this.cbAll4.AutoSize = true;
            this.cbAll4.Location = new System.Drawing.Point(319, 22);
            this.cbAll4.Name = "cbAll4";
            this.cbAll4.Size = new System.Drawing.Size(15, 14);
            this.cbAll4.TabIndex = 21;
            this.cbAll4.UseVisualStyleBackColor = true;
            this.cbAll4.CheckedChanged += new System.EventHandler(this.cbAll4_CheckedChanged);
            // 
            // cbAll3
            // 
            this.cbAll3.AutoSize = true;
            this.cbAll3.Location = new System.Drawing.Point(244, 22);
            this.cbAll3.Name = "cbAll3";
            this.cbAll3.Size = new System.Drawing.Size(15, 14);
            this.cbAll3.TabIndex = 19;
            this.cbAll3.UseVisualStyleBackColor = true;
            this.cbAll3.CheckedChanged += new System.EventHandler(this.cbAll3_CheckedChanged);
            // 
            // cbAll2
            // 
            this.cbAll2.AutoSize = true;
            this.cbAll2.Location = new System.Drawing.Point(169, 22);
            this.cbAll2.Name = "cbAll2";
            this.cbAll2.Size = new System.Drawing.Size(15, 14);
            this.cbAll2.TabIndex = 18;
            this.cbAll2.UseVisualStyleBackColor = true;
            this.cbAll2.CheckedChanged += new System.EventHandler(this.cbAll2_CheckedChanged);
            // 
            // cbAll1
            // 
            this.cbAll1.AutoSize = true;
            this.cbAll1.Location = new System.Drawing.Point(89, 22);
            this.cbAll1.Name = "cbAll1";
            this.cbAll1.Size = new System.Drawing.Size(15, 14);
            this.cbAll1.TabIndex = 14;
            this.cbAll1.UseVisualStyleBackColor = true;
            this.cbAll1.CheckedChanged += new System.EventHandler(this.cbAll1_CheckedChanged);
            // 
            // chkA7
            // 
            this.chkA7.AutoSize = true;
            this.chkA7.Location = new System.Drawing.Point(291, 5);
            this.chkA7.Name = "chkA7";
            this.chkA7.Size = new System.Drawing.Size(38, 17);
            this.chkA7.TabIndex = 13;
            this.chkA7.Text = "a7";
            this.chkA7.UseVisualStyleBackColor = true;
            this.chkA7.CheckedChanged += new System.EventHandler(this.chkA7_CheckedChanged);
            // 
            // chkA8
            // 
            this.chkA8.AutoSize = true;
            this.chkA8.Location = new System.Drawing.Point(329, 5);
            this.chkA8.Name = "chkA8";
            this.chkA8.Size = new System.Drawing.Size(38, 17);
            this.chkA8.TabIndex = 12;
            this.chkA8.Text = "a8";
            this.chkA8.UseVisualStyleBackColor = true;
            this.chkA8.CheckedChanged += new System.EventHandler(this.chkA8_CheckedChanged);
            // 
            // chkA5
            // 
            this.chkA5.AutoSize = true;
            this.chkA5.Location = new System.Drawing.Point(215, 5);
            this.chkA5.Name = "chkA5";
            this.chkA5.Size = new System.Drawing.Size(38, 17);
            this.chkA5.TabIndex = 11;
            this.chkA5.Text = "a5";
            this.chkA5.UseVisualStyleBackColor = true;
            this.chkA5.CheckedChanged += new System.EventHandler(this.chkA5_CheckedChanged);
            // 
            // chkA6
            // 
            this.chkA6.AutoSize = true;
            this.chkA6.Location = new System.Drawing.Point(253, 5);
            this.chkA6.Name = "chkA6";
            this.chkA6.Size = new System.Drawing.Size(38, 17);
            this.chkA6.TabIndex = 10;
            this.chkA6.Text = "a6";
            this.chkA6.UseVisualStyleBackColor = true;
            this.chkA6.CheckedChanged += new System.EventHandler(this.chkA6_CheckedChanged);
            // 
            // chkA2
            // 
            this.chkA2.AutoSize = true;
            this.chkA2.Location = new System.Drawing.Point(101, 5);
            this.chkA2.Name = "chkA2";
            this.chkA2.Size = new System.Drawing.Size(38, 17);
            this.chkA2.TabIndex = 6;
            this.chkA2.Text = "a2";
            this.chkA2.UseVisualStyleBackColor = true;
            this.chkA2.CheckedChanged += new System.EventHandler(this.chkA2_CheckedChanged);
            // 
            // chkA1
            // 
            this.chkA1.AutoSize = true;
            this.chkA1.Location = new System.Drawing.Point(63, 5);
            this.chkA1.Name = "chkA1";
            this.chkA1.Size = new System.Drawing.Size(38, 17);
            this.chkA1.TabIndex = 5;
            this.chkA1.Text = "a1";
            this.chkA1.UseVisualStyleBackColor = true;
            this.chkA1.CheckedChanged += new System.EventHandler(this.chkA1_CheckedChanged);
            // 
            // chkA4
            // 
            this.chkA4.AutoSize = true;
            this.chkA4.Location = new System.Drawing.Point(177, 5);
            this.chkA4.Name = "chkA4";
            this.chkA4.Size = new System.Drawing.Size(38, 17);
            this.chkA4.TabIndex = 3;
            this.chkA4.Text = "a4";
            this.chkA4.UseVisualStyleBackColor = true;
            this.chkA4.CheckedChanged += new System.EventHandler(this.chkA4_CheckedChanged);
            // 
            // chkA3
            // 
            this.chkA3.AutoSize = true;
            this.chkA3.Location = new System.Drawing.Point(139, 5);
            this.chkA3.Name = "chkA3";
            this.chkA3.Size = new System.Drawing.Size(38, 17);
            this.chkA3.TabIndex = 2;
            this.chkA3.Text = "a3";
            this.chkA3.UseVisualStyleBackColor = true;
            this.chkA3.CheckedChanged += new System.EventHandler(this.chkA3_CheckedChanged);
            // 
            // ckbV
            // 
            this.ckbV.AutoSize = true;
            this.ckbV.Checked = true;
            this.ckbV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbV.Location = new System.Drawing.Point(15, 5);
            this.ckbV.Name = "ckbV";
            this.ckbV.Size = new System.Drawing.Size(32, 17);
            this.ckbV.TabIndex = 1;
            this.ckbV.Text = "v";
            this.ckbV.UseVisualStyleBackColor = true;
            this.ckbV.CheckedChanged += new System.EventHandler(this.ckbV_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(63, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(70, 26);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(139, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(70, 26);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(216, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(69, 26);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(291, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(67, 26);
            this.groupBox4.TabIndex = 22;
            this.groupBox4.TabStop = false;
            // 
            // FourTrack_2Mono
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTracks);
            this.Name = "FourTrack_2Mono";
            this.Size = new System.Drawing.Size(410, 45);
            this.pnlTracks.ResumeLayout(false);
            this.pnlTracks.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private LorviDor.QuatatraPanel pnlTracks;
        private System.Windows.Forms.CheckBox cbAll4;
        private System.Windows.Forms.CheckBox cbAll3;
        private System.Windows.Forms.CheckBox cbAll2;
        private System.Windows.Forms.CheckBox cbAll1;
        private System.Windows.Forms.CheckBox chkA7;
        private System.Windows.Forms.CheckBox chkA8;
        private System.Windows.Forms.CheckBox chkA5;
        private System.Windows.Forms.CheckBox chkA6;
        private System.Windows.Forms.CheckBox chkA2;
        private System.Windows.Forms.CheckBox chkA1;
        private System.Windows.Forms.CheckBox chkA4;
        private System.Windows.Forms.CheckBox chkA3;
        private System.Windows.Forms.CheckBox ckbV;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;



    }
}
