namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    partial class ucTracks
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
            this.chkA7 = new System.Windows.Forms.CheckBox();
            this.chkA8 = new System.Windows.Forms.CheckBox();
            this.chkA5 = new System.Windows.Forms.CheckBox();
            this.chkA6 = new System.Windows.Forms.CheckBox();
            this.chkA2 = new System.Windows.Forms.CheckBox();
            this.chkA1 = new System.Windows.Forms.CheckBox();
            this.chkA4 = new System.Windows.Forms.CheckBox();
            this.chkA3 = new System.Windows.Forms.CheckBox();
            this.ckbV = new System.Windows.Forms.CheckBox();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.cbAll1 = new System.Windows.Forms.CheckBox();
            this.cbAll2 = new System.Windows.Forms.CheckBox();
            this.cbAll3 = new System.Windows.Forms.CheckBox();
            this.cbAll4 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkA7
            // 
            this.chkA7.Location = new System.Drawing.Point(298, 9);
            this.chkA7.Name = "chkA7";
            this.chkA7.Size = new System.Drawing.Size(38, 17);
            this.chkA7.TabIndex = 22;
            this.chkA7.Text = "a7";
            this.chkA7.UseVisualStyleBackColor = true;
            this.chkA7.CheckedChanged += new System.EventHandler(this.chkA7_CheckedChanged);
            // 
            // chkA8
            // 
            this.chkA8.Location = new System.Drawing.Point(336, 9);
            this.chkA8.Name = "chkA8";
            this.chkA8.Size = new System.Drawing.Size(38, 17);
            this.chkA8.TabIndex = 21;
            this.chkA8.Text = "a8";
            this.chkA8.UseVisualStyleBackColor = true;
            this.chkA8.CheckedChanged += new System.EventHandler(this.chkA8_CheckedChanged);
            // 
            // chkA5
            // 
            this.chkA5.Location = new System.Drawing.Point(222, 9);
            this.chkA5.Name = "chkA5";
            this.chkA5.Size = new System.Drawing.Size(38, 17);
            this.chkA5.TabIndex = 20;
            this.chkA5.Text = "a5";
            this.chkA5.UseVisualStyleBackColor = true;
            this.chkA5.CheckedChanged += new System.EventHandler(this.chkA5_CheckedChanged);
            // 
            // chkA6
            // 
            this.chkA6.Location = new System.Drawing.Point(260, 9);
            this.chkA6.Name = "chkA6";
            this.chkA6.Size = new System.Drawing.Size(38, 17);
            this.chkA6.TabIndex = 19;
            this.chkA6.Text = "a6";
            this.chkA6.UseVisualStyleBackColor = true;
            this.chkA6.CheckedChanged += new System.EventHandler(this.chkA6_CheckedChanged);
            // 
            // chkA2
            // 
            this.chkA2.Location = new System.Drawing.Point(108, 9);
            this.chkA2.Name = "chkA2";
            this.chkA2.Size = new System.Drawing.Size(38, 17);
            this.chkA2.TabIndex = 18;
            this.chkA2.Text = "a2";
            this.chkA2.UseVisualStyleBackColor = true;
            this.chkA2.CheckedChanged += new System.EventHandler(this.chkA2_CheckedChanged);
            // 
            // chkA1
            // 
            this.chkA1.Location = new System.Drawing.Point(70, 9);
            this.chkA1.Name = "chkA1";
            this.chkA1.Size = new System.Drawing.Size(38, 17);
            this.chkA1.TabIndex = 17;
            this.chkA1.Text = "a1";
            this.chkA1.UseVisualStyleBackColor = true;
            this.chkA1.CheckedChanged += new System.EventHandler(this.chkA1_CheckedChanged);
            // 
            // chkA4
            // 
            this.chkA4.Location = new System.Drawing.Point(184, 9);
            this.chkA4.Name = "chkA4";
            this.chkA4.Size = new System.Drawing.Size(38, 17);
            this.chkA4.TabIndex = 16;
            this.chkA4.Text = "a4";
            this.chkA4.UseVisualStyleBackColor = true;
            this.chkA4.CheckedChanged += new System.EventHandler(this.chkA4_CheckedChanged);
            // 
            // chkA3
            // 
            this.chkA3.Location = new System.Drawing.Point(146, 9);
            this.chkA3.Name = "chkA3";
            this.chkA3.Size = new System.Drawing.Size(38, 17);
            this.chkA3.TabIndex = 15;
            this.chkA3.Text = "a3";
            this.chkA3.UseVisualStyleBackColor = true;
            this.chkA3.CheckedChanged += new System.EventHandler(this.chkA3_CheckedChanged);
            // 
            // ckbV
            // 
            this.ckbV.AutoSize = true;
            this.ckbV.Checked = true;
            this.ckbV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbV.Location = new System.Drawing.Point(32, 9);
            this.ckbV.Name = "ckbV";
            this.ckbV.Size = new System.Drawing.Size(32, 17);
            this.ckbV.TabIndex = 14;
            this.ckbV.Text = "v";
            this.ckbV.UseVisualStyleBackColor = true;
            this.ckbV.CheckedChanged += new System.EventHandler(this.ckbV_CheckedChanged);
            // 
            // gb1
            // 
            this.gb1.BackColor = System.Drawing.Color.Transparent;
            this.gb1.Location = new System.Drawing.Point(70, 8);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(70, 25);
            this.gb1.TabIndex = 23;
            this.gb1.TabStop = false;
            // 
            // gb2
            // 
            this.gb2.BackColor = System.Drawing.Color.Transparent;
            this.gb2.Location = new System.Drawing.Point(146, 9);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(70, 25);
            this.gb2.TabIndex = 24;
            this.gb2.TabStop = false;
            // 
            // gb3
            // 
            this.gb3.BackColor = System.Drawing.Color.Transparent;
            this.gb3.Location = new System.Drawing.Point(222, 9);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(70, 25);
            this.gb3.TabIndex = 25;
            this.gb3.TabStop = false;
            // 
            // gb4
            // 
            this.gb4.BackColor = System.Drawing.Color.Transparent;
            this.gb4.Location = new System.Drawing.Point(298, 9);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(70, 25);
            this.gb4.TabIndex = 26;
            this.gb4.TabStop = false;
            // 
            // cbAll1
            // 
            this.cbAll1.AutoSize = true;
            this.cbAll1.Location = new System.Drawing.Point(98, 26);
            this.cbAll1.Name = "cbAll1";
            this.cbAll1.Size = new System.Drawing.Size(15, 14);
            this.cbAll1.TabIndex = 27;
            this.cbAll1.UseVisualStyleBackColor = true;
            this.cbAll1.CheckedChanged += new System.EventHandler(this.cbAll1_CheckedChanged);
            // 
            // cbAll2
            // 
            this.cbAll2.AutoSize = true;
            this.cbAll2.Location = new System.Drawing.Point(174, 26);
            this.cbAll2.Name = "cbAll2";
            this.cbAll2.Size = new System.Drawing.Size(15, 14);
            this.cbAll2.TabIndex = 28;
            this.cbAll2.UseVisualStyleBackColor = true;
            this.cbAll2.CheckedChanged += new System.EventHandler(this.cbAll2_CheckedChanged);
            // 
            // cbAll3
            // 
            this.cbAll3.AutoSize = true;
            this.cbAll3.Location = new System.Drawing.Point(250, 26);
            this.cbAll3.Name = "cbAll3";
            this.cbAll3.Size = new System.Drawing.Size(15, 14);
            this.cbAll3.TabIndex = 29;
            this.cbAll3.UseVisualStyleBackColor = true;
            this.cbAll3.CheckedChanged += new System.EventHandler(this.cbAll3_CheckedChanged);
            // 
            // cbAll4
            // 
            this.cbAll4.AutoSize = true;
            this.cbAll4.Location = new System.Drawing.Point(327, 26);
            this.cbAll4.Name = "cbAll4";
            this.cbAll4.Size = new System.Drawing.Size(15, 14);
            this.cbAll4.TabIndex = 30;
            this.cbAll4.UseVisualStyleBackColor = true;
            this.cbAll4.CheckedChanged += new System.EventHandler(this.cbAll4_CheckedChanged);
            // 
            // ucTracks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.cbAll4);
            this.Controls.Add(this.cbAll3);
            this.Controls.Add(this.cbAll2);
            this.Controls.Add(this.cbAll1);
            this.Controls.Add(this.chkA7);
            this.Controls.Add(this.chkA8);
            this.Controls.Add(this.chkA5);
            this.Controls.Add(this.chkA6);
            this.Controls.Add(this.chkA2);
            this.Controls.Add(this.chkA1);
            this.Controls.Add(this.chkA4);
            this.Controls.Add(this.chkA3);
            this.Controls.Add(this.ckbV);
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.gb4);
            this.Controls.Add(this.gb3);
            this.Name = "ucTracks";
            this.Size = new System.Drawing.Size(410, 45);
            this.VisibleChanged += new System.EventHandler(this.ucTracks_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkA7;
        private System.Windows.Forms.CheckBox chkA8;
        private System.Windows.Forms.CheckBox chkA5;
        private System.Windows.Forms.CheckBox chkA6;
        private System.Windows.Forms.CheckBox chkA2;
        private System.Windows.Forms.CheckBox chkA1;
        private System.Windows.Forms.CheckBox chkA4;
        private System.Windows.Forms.CheckBox chkA3;
        private System.Windows.Forms.CheckBox ckbV;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.GroupBox gb4;
        private System.Windows.Forms.CheckBox cbAll3;
        private System.Windows.Forms.CheckBox cbAll1;
        private System.Windows.Forms.CheckBox cbAll2;
        private System.Windows.Forms.CheckBox cbAll4;
    }
}
