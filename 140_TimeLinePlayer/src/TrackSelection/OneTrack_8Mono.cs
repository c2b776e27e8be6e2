/*
 * Lets the user choose which tracks of a timeline with one video track and eight mono audio
 * channels are selected, using a video checkbox, eight audio checkboxes and one master checkbox
 * over the audio boxes. Every change, whether it comes from a click or from a set* call, ends in
 * m_Player.TrackSelectionChanged. The two getters then report the current choice as bit masks. The
 * master box and the eight audio boxes stay in step because a box's CheckedChanged handler is
 * detached while code sets its value, so a change never bounces between them.
 */
using System ;
using System.Drawing;
using System.Windows.Forms ;
using System.Drawing.Printing ;
using System.ComponentModel ;

using TimeLinePlayer.TrackSelection;

namespace TimeLinePlayer.TrackSelection
{
	// 8 Mono audio
	public class OneTrack_8Mono : TrackSelectionUserControl
	{
		/// <summary>
		/// InitializeComponent here never assigns this container, so it stays null and the null
		/// check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The player is stored before the controls are built, so it is already set by the time any
		/// handler wired in InitializeComponent can run.
		/// </summary>
		public OneTrack_8Mono(TimeLinePlayer _Player)
		{
			m_Player = _Player ;

			InitializeComponent();
		}

        private LorviDor.IpdPanel pnlTracks;
        private System.Windows.Forms.CheckBox chkA2;
        private System.Windows.Forms.CheckBox chkA1;
        private System.Windows.Forms.CheckBox chkA4;
        private System.Windows.Forms.CheckBox chkA3;
        private System.Windows.Forms.CheckBox ckbV;
        private System.Windows.Forms.CheckBox chkA7;
        private System.Windows.Forms.CheckBox chkA8;
        private System.Windows.Forms.CheckBox chkA5;
        private System.Windows.Forms.CheckBox chkA6;
        /// <summary>
        /// The master box for the eight audio boxes: checkGroup1State keeps it checked exactly when
        /// all eight are checked.
        /// </summary>
        private System.Windows.Forms.CheckBox cbAll1;
        private System.Windows.Forms.GroupBox groupBox1;


		/// <summary>
		/// The video box only affects the source mask, so there is no group bookkeeping to do here,
		/// only the notification.
		/// </summary>
		private void ckbV_CheckedChanged(object sender, System.EventArgs e)
		{
			m_Player.TrackSelectionChanged() ;
		}


        /// <summary>
        /// Copies the master's state onto each audio box that differs. For example, with only a1
        /// and a2 checked, checking the master checks a3 through a8.
        /// </summary>
        private void cbAll1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkA1.Checked != cbAll1.Checked)
            {
                // Detaching the handler first is required. Otherwise checking a1 alone would run
                // checkGroup1State, which would see "not all checked" and clear cbAll1 in the
                // middle of the loop, so a2 through a8 would then be copied as unchecked.
                chkA1.CheckedChanged -= new EventHandler(this.chkA1_CheckedChanged);
                chkA1.Checked = cbAll1.Checked;
                chkA1.CheckedChanged += new EventHandler(this.chkA1_CheckedChanged);
            }
            if (chkA2.Checked != cbAll1.Checked)
            {
                chkA2.CheckedChanged -= new EventHandler(this.chkA2_CheckedChanged);
                chkA2.Checked = cbAll1.Checked;
                chkA2.CheckedChanged += new EventHandler(this.chkA2_CheckedChanged);
            }
            if (chkA3.Checked != cbAll1.Checked)
            {
                chkA3.CheckedChanged -= new EventHandler(this.chkA3_CheckedChanged);
                chkA3.Checked = cbAll1.Checked;
                chkA3.CheckedChanged += new EventHandler(this.chkA3_CheckedChanged);
            }
            if (chkA4.Checked != cbAll1.Checked)
            {
                chkA4.CheckedChanged -= new EventHandler(this.chkA4_CheckedChanged);
                chkA4.Checked = cbAll1.Checked;
                chkA4.CheckedChanged += new EventHandler(this.chkA4_CheckedChanged);
            }
            if (chkA5.Checked != cbAll1.Checked)
            {
                chkA5.CheckedChanged -= new EventHandler(this.chkA5_CheckedChanged);
                chkA5.Checked = cbAll1.Checked;
                chkA5.CheckedChanged += new EventHandler(this.chkA5_CheckedChanged);
            }
            if (chkA6.Checked != cbAll1.Checked)
            {
                chkA6.CheckedChanged -= new EventHandler(this.chkA6_CheckedChanged);
                chkA6.Checked = cbAll1.Checked;
                chkA6.CheckedChanged += new EventHandler(this.chkA6_CheckedChanged);
            }
            if (chkA7.Checked != cbAll1.Checked)
            {
                chkA7.CheckedChanged -= new EventHandler(this.chkA7_CheckedChanged);
                chkA7.Checked = cbAll1.Checked;
                chkA7.CheckedChanged += new EventHandler(this.chkA7_CheckedChanged);
            }
            if (chkA8.Checked != cbAll1.Checked)
            {
                chkA8.CheckedChanged -= new EventHandler(this.chkA8_CheckedChanged);
                chkA8.Checked = cbAll1.Checked;
                chkA8.CheckedChanged += new EventHandler(this.chkA8_CheckedChanged);
            }
            // The player is notified once, after all boxes are set, even when no audio box
            // actually changed.
            m_Player.TrackSelectionChanged();
        }

        /// <summary>
        /// All eight audio handlers do the same thing. Which box changed does not matter, because
        /// checkGroup1State re-reads all eight.
        /// </summary>
        private void chkA1_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup1State();
        }
        private void chkA2_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup1State();
        }
        private void chkA3_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup1State();
        }
        private void chkA4_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup1State();
        }
        private void chkA5_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup1State();
        }
        private void chkA6_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup1State();
        }
        private void chkA7_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup1State();
        }
        private void chkA8_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup1State();
        }

        /// <summary>
        /// Recomputes the master from the eight boxes. For example, with all eight checked,
        /// unchecking a3 clears cbAll1, and checking a3 again sets it back.
        /// </summary>
        private void checkGroup1State()
        {

            if (chkA1.Checked && chkA2.Checked && chkA3.Checked && chkA4.Checked && chkA5.Checked && chkA6.Checked && chkA7.Checked && chkA8.Checked)
            {
                if (!cbAll1.Checked)
                {
                    // The master's handler is detached here so that setting it does not run
                    // cbAll1_CheckedChanged, which would rewrite the eight boxes and send a second
                    // notification.
                    cbAll1.CheckedChanged -= new EventHandler(this.cbAll1_CheckedChanged);
                    cbAll1.Checked = true;
                    cbAll1.CheckedChanged += new EventHandler(this.cbAll1_CheckedChanged);
                }
            }
            else
            {
                if (cbAll1.Checked)
                {
                    cbAll1.CheckedChanged -= new EventHandler(this.cbAll1_CheckedChanged);
                    cbAll1.Checked = false;
                    cbAll1.CheckedChanged += new EventHandler(this.cbAll1_CheckedChanged);
                }
            }
            
            // This runs even when the master did not change, because the audio selection itself
            // did.
            m_Player.TrackSelectionChanged();
            
        }



		#region public methode

        /// <summary>
        /// Builds the mask by OR-ing in one MASK_MONO bit per checked box. Only a1 and a3 checked
        /// gives MASK_MONO1 | MASK_MONO3, and no box checked gives 0.
        /// </summary>
        public override ushort getSelectedAudioTracks()
			{
				ushort audio_track = 0x0000 ;

                if (chkA1.Checked)
                    audio_track |= MASK_MONO1;
                if (chkA2.Checked)
                    audio_track |= MASK_MONO2;
                if (chkA3.Checked)
                    audio_track |= MASK_MONO3;
                if (chkA4.Checked)
                    audio_track |= MASK_MONO4;

                if (chkA5.Checked)
                    audio_track |= MASK_MONO5;
                if (chkA6.Checked)
                    audio_track |= MASK_MONO6;
                if (chkA7.Checked)
                    audio_track |= MASK_MONO7;
                if (chkA8.Checked)
                    audio_track |= MASK_MONO8;

				return audio_track ;
			}

        /// <summary>
        /// Sets the audio source bit when at least one of the eight boxes is checked, so a single
        /// mono channel is enough. With video checked and no audio checked, the result is only
        /// MASK_VIDEO_1.
        /// </summary>
        public override ushort getSelectedSourceTracks()
			{
				ushort source_track = 0x0000 ;
		
				if (ckbV.Checked)
					source_track |= TimeLineObjects.TimeLineConstants.MASK_VIDEO_1;
                if (chkA1.Checked || chkA2.Checked || chkA3.Checked || chkA4.Checked || chkA5.Checked || chkA6.Checked || chkA7.Checked || chkA8.Checked)
					source_track |=	TimeLineObjects.TimeLineConstants.MASK_AUDIO_1;
				return source_track ;
			}

            /// <summary>
            /// Each setter flips one box. Its handler stays attached, so the flip runs the same
            /// handler a click would and notifies the player.
            /// </summary>
            public override void setchkbV() { ckbV.Checked = !ckbV.Checked; }
            /// <summary>
            /// Toggling the master through its handler checks or clears all eight audio boxes.
            /// </summary>
            public override void setchkGroup1() { cbAll1.Checked = !cbAll1.Checked; }
            /// <summary>
            /// This control has a single audio group, so the toggles for groups 2 to 4 do nothing.
            /// </summary>
            public override void setchkGroup2() { }
            public override void setchkGroup3() { }
            public override void setchkGroup4() { }
            public override void setchkA1() { chkA1.Checked = !chkA1.Checked; }
            public override void setchkA2() { chkA2.Checked = !chkA2.Checked; }
            public override void setchkA3() { chkA3.Checked = !chkA3.Checked; }
            public override void setchkA4() { chkA4.Checked = !chkA4.Checked; }
            public override void setchkA5() { chkA5.Checked = !chkA5.Checked; }
            public override void setchkA6() { chkA6.Checked = !chkA6.Checked; }
            public override void setchkA7() { chkA7.Checked = !chkA7.Checked; }
            public override void setchkA8() { chkA8.Checked = !chkA8.Checked; }


		#endregion

		#region Dispose
		/// <summary>
		/// Disposes the component container only on an explicit dispose, then lets the base class
		/// release the controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Code généré par le Concepteur de composants
		/// <summary> 
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlTracks = new LorviDor.IpdPanel();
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
            this.pnlTracks.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTracks.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.pnlTracks.IndexImage = -1;
            this.pnlTracks.Location = new System.Drawing.Point(7, 3);
            this.pnlTracks.MyImageList = null;
            this.pnlTracks.Name = "pnlTracks";
            this.pnlTracks.PanelForeColor = System.Drawing.Color.Black;
            this.pnlTracks.Radius = 16F;
            this.pnlTracks.Size = new System.Drawing.Size(397, 39);
            this.pnlTracks.TabIndex = 6;
            this.pnlTracks.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.pnlTracks.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.TextAboveImage;
            // 
            // cbAll1
            // 
            this.cbAll1.AutoSize = true;
            this.cbAll1.Location = new System.Drawing.Point(199, 22);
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
            this.groupBox1.Size = new System.Drawing.Size(294, 26);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            // 
            // OneTrack_8Mono
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTracks);
            this.Name = "OneTrack_8Mono";
            this.Size = new System.Drawing.Size(410, 45);
            this.pnlTracks.ResumeLayout(false);
            this.pnlTracks.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
