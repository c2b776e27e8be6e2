/*
 * Shows a video check box and eight mono audio check boxes split into two groups, a1–a6 and a7–a8,
 * and gives each group a master box (cbAll1, cbAll2) that checks or clears the whole group. Master
 * and member handlers keep each other in step: a master change is pushed down to its members, and
 * a member change recomputes whether the master should be on. While one side writes to the other,
 * the handler of the box being written is detached so the update does not bounce back. Both paths
 * end in m_Player.TrackSelectionChanged, after which the player can read the masks from
 * getSelectedAudioTracks and getSelectedSourceTracks.
 */
using System;
using System.Windows.Forms;
using LorviDor;
using System.ComponentModel;
using System.Drawing;

namespace TimeLinePlayer.TrackSelection
{
	/// <summary>
	/// Summary description for TwoTrack_62Mono.
	/// </summary>
	public class TwoTrack_62Mono : TrackSelectionUserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>

		private LorviDor.IpdPanel pnlTracks;
		/// <summary>
		/// Master box for a7 and a8; cbAll1 is the master for a1 through a6.
		/// </summary>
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
		/// <summary>
		/// Frames only: groupBox1 spans x 63 to 285 around a1 to a6, and groupBox2 spans x 291 to
		/// 358 around a7 and a8.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.ComponentModel.IContainer components;

		public TwoTrack_62Mono(TimeLinePlayer _Player)
		{
			m_Player = _Player;

			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void ckbV_CheckedChanged(object sender, System.EventArgs e)
		{
            m_Player.TrackSelectionChanged();
		}

		private void cbAll1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Sets each of a1–a6 to the master's state with that member's handler detached.
			// Without detaching, checking the master with all boxes clear would set a1, whose
			// handler runs checkGroup1State, finds a2–a6 clear and turns cbAll1 back off; the
			// later comparisons then see false, and only a1 ends up checked. Removing a new
			// EventHandler works because delegates to the same method on the same object compare
			// equal.
			if (chkA1.Checked != cbAll1.Checked)
			{
				chkA1.CheckedChanged -= new System.EventHandler(this.chkA1_CheckedChanged);
				chkA1.Checked = cbAll1.Checked;
				chkA1.CheckedChanged += new System.EventHandler(this.chkA1_CheckedChanged);
			}
			if (chkA2.Checked != cbAll1.Checked)
			{
				chkA2.CheckedChanged -= new System.EventHandler(this.chkA2_CheckedChanged);
				chkA2.Checked = cbAll1.Checked;
				chkA2.CheckedChanged += new System.EventHandler(this.chkA2_CheckedChanged);
			}
			if (chkA3.Checked != cbAll1.Checked)
			{
				chkA3.CheckedChanged -= new System.EventHandler(this.chkA3_CheckedChanged);
				chkA3.Checked = cbAll1.Checked;
				chkA3.CheckedChanged += new System.EventHandler(this.chkA3_CheckedChanged);
			}
			if (chkA4.Checked != cbAll1.Checked)
			{
				chkA4.CheckedChanged -= new System.EventHandler(this.chkA4_CheckedChanged);
				chkA4.Checked = cbAll1.Checked;
				chkA4.CheckedChanged += new System.EventHandler(this.chkA4_CheckedChanged);
			}
			if (chkA5.Checked != cbAll1.Checked)
			{
				chkA5.CheckedChanged -= new System.EventHandler(this.chkA5_CheckedChanged);
				chkA5.Checked = cbAll1.Checked;
				chkA5.CheckedChanged += new System.EventHandler(this.chkA5_CheckedChanged);
			}
			if (chkA6.Checked != cbAll1.Checked)
			{
				chkA6.CheckedChanged -= new System.EventHandler(this.chkA6_CheckedChanged);
				chkA6.Checked = cbAll1.Checked;
				chkA6.CheckedChanged += new System.EventHandler(this.chkA6_CheckedChanged);
			}
			// Sends one notification for the whole group instead of one per changed box.
			m_Player.TrackSelectionChanged();
		}

		private void chkA1_CheckedChanged(object sender, System.EventArgs e)
		{
			checkGroup1State();
		}

		private void chkA2_CheckedChanged(object sender, System.EventArgs e)
		{
			checkGroup1State();
		}

		private void chkA3_CheckedChanged(object sender, System.EventArgs e)
		{
			checkGroup1State();
		}

		private void chkA4_CheckedChanged(object sender, System.EventArgs e)
		{
			checkGroup1State();
		}

		private void chkA5_CheckedChanged(object sender, System.EventArgs e)
		{
			checkGroup1State();
		}

		private void chkA6_CheckedChanged(object sender, System.EventArgs e)
		{
			checkGroup1State();
		}

		private void checkGroup1State()
		{
			// The master is on only when all six members are on. Its handler is detached while it
			// is set; otherwise unchecking a3 with all six on would clear cbAll1, and
			// cbAll1_CheckedChanged would then clear the other five.
			if (chkA1.Checked && chkA2.Checked && chkA3.Checked && chkA4.Checked && chkA5.Checked && chkA6.Checked)
			{
				if (!cbAll1.Checked)
				{
					cbAll1.CheckedChanged -= new System.EventHandler(this.cbAll1_CheckedChanged);
					cbAll1.Checked = true;
					cbAll1.CheckedChanged += new System.EventHandler(this.cbAll1_CheckedChanged);
				}
			}
			else
			{
				if (cbAll1.Checked)
				{
					cbAll1.CheckedChanged -= new System.EventHandler(this.cbAll1_CheckedChanged);
					cbAll1.Checked = false;
					cbAll1.CheckedChanged += new System.EventHandler(this.cbAll1_CheckedChanged);
				}
			}
			// Notifies even when the master was left as it was, because the member box itself
			// changed.
			m_Player.TrackSelectionChanged();
		}

		private void cbAll2_CheckedChanged(object sender, System.EventArgs e)
		{
			// Uses the same pattern as cbAll1_CheckedChanged for the two boxes of group 2.
			if (chkA7.Checked != cbAll2.Checked)
			{
				chkA7.CheckedChanged -= new System.EventHandler(this.chkA7_CheckedChanged);
				chkA7.Checked = cbAll2.Checked;
				chkA7.CheckedChanged += new System.EventHandler(this.chkA7_CheckedChanged);
			}
			if (chkA8.Checked != cbAll2.Checked)
			{
				chkA8.CheckedChanged -= new System.EventHandler(this.chkA8_CheckedChanged);
				chkA8.Checked = cbAll2.Checked;
				chkA8.CheckedChanged += new System.EventHandler(this.chkA8_CheckedChanged);
			}
			m_Player.TrackSelectionChanged();
		}

		private void chkA7_CheckedChanged(object sender, System.EventArgs e)
		{
			checkGroup2State();
		}

		private void chkA8_CheckedChanged(object sender, System.EventArgs e)
		{
			checkGroup2State();
		}

		private void checkGroup2State()
		{
			// Group 2 counterpart of checkGroup1State: cbAll2 is on only while both a7 and a8 are
			// on.
			if (chkA7.Checked && chkA8.Checked)
			{
				if (!cbAll2.Checked)
				{
					cbAll2.CheckedChanged -= new System.EventHandler(this.cbAll2_CheckedChanged);
					cbAll2.Checked = true;
					cbAll2.CheckedChanged += new System.EventHandler(this.cbAll2_CheckedChanged);
				}
			}
			else
			{
				if (cbAll2.Checked)
				{
					cbAll2.CheckedChanged -= new System.EventHandler(this.cbAll2_CheckedChanged);
					cbAll2.Checked = false;
					cbAll2.CheckedChanged += new System.EventHandler(this.cbAll2_CheckedChanged);
				}
			}
			m_Player.TrackSelectionChanged();
		}

		public override UInt16 getSelectedAudioTracks()
		{
			// Each of the eight boxes adds its own mono bit. With a2 and a7 checked the result is
			// MASK_MONO2 | MASK_MONO7, and with none checked it is 0.
			UInt16 uSelectedTracks = 0;

			if (chkA1.Checked) uSelectedTracks |= MASK_MONO1;
			if (chkA2.Checked) uSelectedTracks |= MASK_MONO2;
			if (chkA3.Checked) uSelectedTracks |= MASK_MONO3;
			if (chkA4.Checked) uSelectedTracks |= MASK_MONO4;
			if (chkA5.Checked) uSelectedTracks |= MASK_MONO5;
			if (chkA6.Checked) uSelectedTracks |= MASK_MONO6;
			if (chkA7.Checked) uSelectedTracks |= MASK_MONO7;
			if (chkA8.Checked) uSelectedTracks |= MASK_MONO8;

			return uSelectedTracks;
		}

        public override UInt16 getSelectedSourceTracks()
        {
            UInt16 uSelectedTracks = 0;

            if (ckbV.Checked) uSelectedTracks |= TimeLineObjects.TimeLineConstants.MASK_VIDEO_1;
            // Source masks are coarser than the audio masks: any of a1–a6 sets MASK_AUDIO_1 and
            // any of a7–a8 sets MASK_AUDIO_2. So v, a5 and a8 checked give MASK_VIDEO_1 |
            // MASK_AUDIO_1 | MASK_AUDIO_2, and a1 alone gives the same audio bit as all six.
            if (chkA1.Checked == true || chkA2.Checked == true ||
                chkA3.Checked == true || chkA4.Checked == true ||
                chkA5.Checked == true || chkA6.Checked == true
                ) uSelectedTracks |= TimeLineObjects.TimeLineConstants.MASK_AUDIO_1;
            if (chkA7.Checked == true || chkA8.Checked == true
                ) uSelectedTracks |= TimeLineObjects.TimeLineConstants.MASK_AUDIO_2;

            return uSelectedTracks;
        }

        public override void setchkbV()
        {
            ckbV.Checked = !ckbV.Checked;
        }

		public override void setchkGroup1()
		{
			// Toggles the master, whose handler then applies the new state to a1–a6. With a1 and
			// a2 on and cbAll1 off, this turns all six on.
			cbAll1.Checked = !cbAll1.Checked;
		}

		public override void setchkGroup2()
		{
			cbAll2.Checked = !cbAll2.Checked;
		}

		public override void setchkGroup3()
		{
			//unsupported
		}

		public override void setchkGroup4()
		{
			//unsupported
		}

		public override void setchkA1()
		{
			// Member toggles go through CheckedChanged, so checkGroup1State or checkGroup2State
			// updates the master and notifies the player.
			chkA1.Checked = !chkA1.Checked;
		}

		public override void setchkA2()
		{
			chkA2.Checked = !chkA2.Checked;
		}

		public override void setchkA3()
		{
			chkA3.Checked = !chkA3.Checked;
		}

		public override void setchkA4()
		{
			chkA4.Checked = !chkA4.Checked;
		}

		public override void setchkA5()
		{
			chkA5.Checked = !chkA5.Checked;
		}

		public override void setchkA6()
		{
			chkA6.Checked = !chkA6.Checked;
		}

		public override void setchkA7()
		{
			chkA7.Checked = !chkA7.Checked;
		}

		public override void setchkA8()
		{
			chkA8.Checked = !chkA8.Checked;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlTracks = new LorviDor.IpdPanel();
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
			this.pnlTracks.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pnlTracks.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
			this.pnlTracks.IndexImage = -1;
			this.pnlTracks.Location = new System.Drawing.Point(7, 3);
			this.pnlTracks.MyImageList = null;
			this.pnlTracks.Name = "pnlTracks";
			this.pnlTracks.PanelForeColor = System.Drawing.Color.Black;
			this.pnlTracks.Radius = 16F;
			this.pnlTracks.Size = new System.Drawing.Size(397, 39);
			this.pnlTracks.TabIndex = 8;
			this.pnlTracks.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
			this.pnlTracks.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
			// 
			// cbAll2
			// 
			this.cbAll2.AutoSize = true;
			this.cbAll2.Location = new System.Drawing.Point(319, 22);
			this.cbAll2.Name = "cbAll2";
			this.cbAll2.Size = new System.Drawing.Size(15, 14);
			this.cbAll2.TabIndex = 16;
			this.cbAll2.UseVisualStyleBackColor = true;
			this.cbAll2.CheckedChanged += new System.EventHandler(this.cbAll2_CheckedChanged);
			// 
			// cbAll1
			// 
			this.cbAll1.AutoSize = true;
			this.cbAll1.Location = new System.Drawing.Point(166, 22);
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
			this.groupBox1.Size = new System.Drawing.Size(222, 26);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(291, 5);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(67, 26);
			this.groupBox2.TabIndex = 17;
			this.groupBox2.TabStop = false;
			// 
			// TwoTrack_62Mono
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlTracks);
			this.Name = "TwoTrack_62Mono";
			this.Size = new System.Drawing.Size(410, 45);
			this.pnlTracks.ResumeLayout(false);
			this.pnlTracks.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
