/*
 * Shows one video check box and four mono audio check boxes, and turns their checked states into
 * track bit masks for the player passed to the constructor. Every box's CheckedChanged handler
 * calls m_Player.TrackSelectionChanged, and the player can then read the new masks through
 * getSelectedAudioTracks and getSelectedSourceTracks. The setchk methods toggle a box from code.
 * Assigning Checked raises CheckedChanged when the value changes, so a toggle from code takes the
 * same notification path as a click.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using LorviDor;
using System.Drawing;

namespace TimeLinePlayer.TrackSelection
{
	/// <summary>
	/// Summary description for FourTrack_1Mono.
	/// </summary>
	public class FourTrack_1Mono : TrackSelectionUserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>

		private LorviDor.IpdPanel pnlTracks;
		private System.Windows.Forms.CheckBox chkA2;
		private System.Windows.Forms.CheckBox chkA1;
		private System.Windows.Forms.CheckBox chkA4;
		private System.Windows.Forms.CheckBox chkA3;
		private System.Windows.Forms.CheckBox ckbV;
		private System.ComponentModel.IContainer components;

		public FourTrack_1Mono(TimeLinePlayer _Player)
		{
			// m_Player comes from the base class and is set before InitializeComponent, so it is
			// assigned before any handler can run. ckbV's initial Checked = true is set before its
			// handler is attached, so construction sends no notification.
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

		private void chkA1_CheckedChanged(object sender, System.EventArgs e)
		{
			m_Player.TrackSelectionChanged();
		}

		private void chkA2_CheckedChanged(object sender, System.EventArgs e)
		{
			m_Player.TrackSelectionChanged();
		}

		private void chkA3_CheckedChanged(object sender, System.EventArgs e)
		{
			m_Player.TrackSelectionChanged();
		}

		private void chkA4_CheckedChanged(object sender, System.EventArgs e)
		{
			m_Player.TrackSelectionChanged();
		}

		public override UInt16 getSelectedAudioTracks()
		{
			// Each checked audio box ORs in its own mono bit. With a1 and a3 checked the result is
			// MASK_MONO1 | MASK_MONO3, and with none checked it is 0. The video box is not counted
			// here.
			UInt16 uSelectedTracks = 0;

			if (chkA1.Checked) uSelectedTracks |= MASK_MONO1;
			if (chkA2.Checked) uSelectedTracks |= MASK_MONO2;
			if (chkA3.Checked) uSelectedTracks |= MASK_MONO3;
			if (chkA4.Checked) uSelectedTracks |= MASK_MONO4;

			return uSelectedTracks;
		}

        public override UInt16 getSelectedSourceTracks()
        {
            // Uses the TimeLineConstants masks instead: v adds MASK_VIDEO_1 and each aN adds
            // MASK_AUDIO_N one to one, so v plus a2 gives MASK_VIDEO_1 | MASK_AUDIO_2.
            UInt16 uSelectedTracks = 0;

            if (ckbV.Checked) uSelectedTracks |= TimeLineObjects.TimeLineConstants.MASK_VIDEO_1;
            if (chkA1.Checked) uSelectedTracks |= TimeLineObjects.TimeLineConstants.MASK_AUDIO_1;
            if (chkA2.Checked) uSelectedTracks |= TimeLineObjects.TimeLineConstants.MASK_AUDIO_2;
            if (chkA3.Checked) uSelectedTracks |= TimeLineObjects.TimeLineConstants.MASK_AUDIO_3;
            if (chkA4.Checked) uSelectedTracks |= TimeLineObjects.TimeLineConstants.MASK_AUDIO_4;

            return uSelectedTracks;
        }

        public override void setchkbV()
        {
            ckbV.Checked = !ckbV.Checked;
        }

		public override void setchkA1()
		{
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
			//Unsupported
		}

		public override void setchkA6()
		{
			//Unsupported
		}

		public override void setchkA7()
		{
			//Unsupported
		}

		public override void setchkA8()
		{
			//Unsupported
		}

		/// <summary>
		/// In this layout each group is the single box of the same number, toggled through setchkAN
		/// so the notification still fires.
		/// </summary>
		public override void setchkGroup1()
		{
			setchkA1();
		}

		public override void setchkGroup2()
		{
			setchkA2();
		}

		public override void setchkGroup3()
		{
			setchkA3();
		}

		public override void setchkGroup4()
		{
			setchkA4();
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
			this.chkA2 = new System.Windows.Forms.CheckBox();
			this.chkA1 = new System.Windows.Forms.CheckBox();
			this.chkA4 = new System.Windows.Forms.CheckBox();
			this.chkA3 = new System.Windows.Forms.CheckBox();
			this.ckbV = new System.Windows.Forms.CheckBox();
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
			this.pnlTracks.Controls.Add(this.chkA2);
			this.pnlTracks.Controls.Add(this.chkA1);
			this.pnlTracks.Controls.Add(this.chkA4);
			this.pnlTracks.Controls.Add(this.chkA3);
			this.pnlTracks.Controls.Add(this.ckbV);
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
			// chkA2
			// 
			this.chkA2.AutoSize = true;
			this.chkA2.Location = new System.Drawing.Point(91, 5);
			this.chkA2.Name = "chkA2";
			this.chkA2.Size = new System.Drawing.Size(38, 17);
			this.chkA2.TabIndex = 11;
			this.chkA2.Text = "a2";
			this.chkA2.UseVisualStyleBackColor = true;
			this.chkA2.CheckedChanged += new System.EventHandler(this.chkA2_CheckedChanged);
			// 
			// chkA1
			// 
			this.chkA1.AutoSize = true;
			this.chkA1.Location = new System.Drawing.Point(53, 5);
			this.chkA1.Name = "chkA1";
			this.chkA1.Size = new System.Drawing.Size(38, 17);
			this.chkA1.TabIndex = 10;
			this.chkA1.Text = "a1";
			this.chkA1.UseVisualStyleBackColor = true;
			this.chkA1.CheckedChanged += new System.EventHandler(this.chkA1_CheckedChanged);
			// 
			// chkA4
			// 
			this.chkA4.AutoSize = true;
			this.chkA4.Location = new System.Drawing.Point(167, 5);
			this.chkA4.Name = "chkA4";
			this.chkA4.Size = new System.Drawing.Size(38, 17);
			this.chkA4.TabIndex = 9;
			this.chkA4.Text = "a4";
			this.chkA4.UseVisualStyleBackColor = true;
			this.chkA4.CheckedChanged += new System.EventHandler(this.chkA4_CheckedChanged);
			// 
			// chkA3
			// 
			this.chkA3.AutoSize = true;
			this.chkA3.Location = new System.Drawing.Point(129, 5);
			this.chkA3.Name = "chkA3";
			this.chkA3.Size = new System.Drawing.Size(38, 17);
			this.chkA3.TabIndex = 8;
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
			// FourTrack_1Mono
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlTracks);
			this.Name = "FourTrack_1Mono";
			this.Size = new System.Drawing.Size(410, 45);
			this.pnlTracks.ResumeLayout(false);
			this.pnlTracks.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
