/*
 * Lets the user pick one video track and eight mono audio tracks split into two groups of four
 * (a1–a4 and a5–a8), each group with a master box that stays in step with its four boxes. Checking
 * a master copies its state to its four boxes, and a change to any box checks the master only when
 * all four are checked. Each handler path ends in one call to m_Player.TrackSelectionChanged.
 * After that, the two getters build bit masks from the current check states. The setchk methods
 * toggle a box as a click would, so the same handlers run.
 */
using System;
using System.Windows.Forms;
using TimeLineObjects;


namespace TimeLinePlayer.TrackSelection
{
    public partial class TwoTrack_4Mono : TrackSelectionUserControl
    {
        public TwoTrack_4Mono(TimeLinePlayer _Player)
        {
            // m_Player is assigned before InitializeComponent, so it is already set when any
            // handler wired there runs.
            m_Player = _Player;
            InitializeComponent();
        }

        private void ckbV_CheckedChanged(object sender, EventArgs e)
        {
            m_Player.TrackSelectionChanged();
        }

        /// <summary>
        /// Pushes the master's state onto a1–a4. Each box's own handler is detached while it is
        /// set, so checkGroup1State does not run once per box. Otherwise, checking the master with
        /// all four boxes clear would set a1, and the group check would see it incomplete and clear
        /// the master. a2–a4 would then be compared against false and stay clear.
        /// </summary>
        private void cbAll1_CheckedChanged(object sender, EventArgs e)
        {
            
            // Only boxes that differ are set, which avoids extra CheckedChanged events.
            if (this.chkA1.Checked != this.cbAll1.Checked)
            {
                this.chkA1.CheckedChanged -= new System.EventHandler(this.chkA1_CheckedChanged);
                this.chkA1.Checked = this.cbAll1.Checked;
                this.chkA1.CheckedChanged += new System.EventHandler(this.chkA1_CheckedChanged);    
            }
            if (this.chkA2.Checked != this.cbAll1.Checked)
            {
                this.chkA2.CheckedChanged -= new System.EventHandler(this.chkA2_CheckedChanged);
                this.chkA2.Checked = this.cbAll1.Checked;
                this.chkA2.CheckedChanged += new System.EventHandler(this.chkA2_CheckedChanged);
            }
            if (this.chkA3.Checked != this.cbAll1.Checked)
            {
                this.chkA3.CheckedChanged -= new System.EventHandler(this.chkA3_CheckedChanged);
                this.chkA3.Checked = this.cbAll1.Checked;
                this.chkA3.CheckedChanged += new System.EventHandler(this.chkA3_CheckedChanged);
            }
            if (this.chkA4.Checked != this.cbAll1.Checked)
            {
                this.chkA4.CheckedChanged -= new System.EventHandler(this.chkA4_CheckedChanged);
                this.chkA4.Checked = this.cbAll1.Checked;
                this.chkA4.CheckedChanged += new System.EventHandler(this.chkA4_CheckedChanged);
            }

            // One notification covers all four boxes changed above.
            m_Player.TrackSelectionChanged();
        }

        /// <summary>
        /// a1–a4 all funnel into checkGroup1State, so a single box change updates the master and
        /// notifies the player.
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

        /// <summary>
        /// Makes cbAll1 mirror whether a1–a4 are all checked. The master's handler is detached
        /// while setting it, or its handler would push the value back onto the boxes. For example,
        /// clearing a2 when all four were checked clears the master, and without the detach that
        /// would also clear a1, a3 and a4.
        /// </summary>
        private void checkGroup1State()
        {
            if (this.chkA1.Checked && this.chkA2.Checked && this.chkA3.Checked && this.chkA4.Checked)
            {
                if (!this.cbAll1.Checked)
                {
                    this.cbAll1.CheckedChanged -= new System.EventHandler(this.cbAll1_CheckedChanged);
                    this.cbAll1.Checked = true;
                    this.cbAll1.CheckedChanged += new System.EventHandler(this.cbAll1_CheckedChanged);
                }
            }
            else
            {
                if (this.cbAll1.Checked)
                {
                    this.cbAll1.CheckedChanged -= new System.EventHandler(this.cbAll1_CheckedChanged);
                    this.cbAll1.Checked = false;
                    this.cbAll1.CheckedChanged += new System.EventHandler(this.cbAll1_CheckedChanged);
                }
            }
                // Runs whether or not the master changed, because the box that triggered this call
                // did change.
                m_Player.TrackSelectionChanged();
        }

        /// <summary>
        /// Same scheme as cbAll1_CheckedChanged, applied to a5–a8 and the second master.
        /// </summary>
        private void cbAll2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkA5.Checked != this.cbAll2.Checked)
            {
                this.chkA5.CheckedChanged -= new System.EventHandler(this.chkA5_CheckedChanged);
                this.chkA5.Checked = this.cbAll2.Checked;
                this.chkA5.CheckedChanged += new System.EventHandler(this.chkA5_CheckedChanged);    
            }
            if (this.chkA6.Checked != this.cbAll2.Checked)
            {
                this.chkA6.CheckedChanged -= new System.EventHandler(this.chkA6_CheckedChanged);
                this.chkA6.Checked = this.cbAll2.Checked;
                this.chkA6.CheckedChanged += new System.EventHandler(this.chkA6_CheckedChanged);
            }
            if (this.chkA7.Checked != this.cbAll2.Checked)
            {
                this.chkA7.CheckedChanged -= new System.EventHandler(this.chkA7_CheckedChanged);
                this.chkA7.Checked = this.cbAll2.Checked;
                this.chkA7.CheckedChanged += new System.EventHandler(this.chkA7_CheckedChanged);
            }
            if (this.chkA8.Checked != this.cbAll2.Checked)
            {
                this.chkA8.CheckedChanged -= new System.EventHandler(this.chkA8_CheckedChanged);
                this.chkA8.Checked = this.cbAll2.Checked;
                this.chkA8.CheckedChanged += new System.EventHandler(this.chkA8_CheckedChanged);
            }
            
            m_Player.TrackSelectionChanged();
        }

        /// <summary>
        /// a5–a8 funnel into checkGroup2State, just as a1–a4 use checkGroup1State.
        /// </summary>
        private void chkA5_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup2State();
        }

        private void chkA6_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup2State();
        }

        private void chkA7_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup2State();
        }

        private void chkA8_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup2State();
        }
        /// <summary>
        /// Same as checkGroup1State for a5–a8 and cbAll2, again detaching the master's handler so
        /// its state does not flow back to the boxes.
        /// </summary>
        private void checkGroup2State()
        {
            if (this.chkA5.Checked && this.chkA6.Checked && this.chkA7.Checked && this.chkA8.Checked)
            {
                if (!this.cbAll2.Checked)
                {
                    this.cbAll2.CheckedChanged -= new System.EventHandler(this.cbAll2_CheckedChanged);
                    this.cbAll2.Checked = true;
                    this.cbAll2.CheckedChanged += new System.EventHandler(this.cbAll2_CheckedChanged);
                }
            }
            else
            {
                if (this.cbAll2.Checked)
                {
                    this.cbAll2.CheckedChanged -= new System.EventHandler(this.cbAll2_CheckedChanged);
                    this.cbAll2.Checked = false;
                    this.cbAll2.CheckedChanged += new System.EventHandler(this.cbAll2_CheckedChanged);
                }
            }
            m_Player.TrackSelectionChanged();
        }




        /// <summary>
        /// ORs one mask bit per checked audio box. Checking only a1 and a6 yields MASK_MONO1 |
        /// MASK_MONO6, and no checked boxes yields 0.
        /// </summary>
        public override ushort getSelectedAudioTracks()
        {
            ushort sat = 0;
            if (chkA1.Checked)
                sat |= TrackSelectionUserControl.MASK_MONO1;
            if (chkA2.Checked)
                sat |= TrackSelectionUserControl.MASK_MONO2;
            if (chkA3.Checked)
                sat |= TrackSelectionUserControl.MASK_MONO3;
            if (chkA4.Checked)
                sat |= TrackSelectionUserControl.MASK_MONO4;
            if (chkA5.Checked)
                sat |= TrackSelectionUserControl.MASK_MONO5;
            if (chkA6.Checked)
                sat |= TrackSelectionUserControl.MASK_MONO6;
            if (chkA7.Checked)
                sat |= TrackSelectionUserControl.MASK_MONO7;
            if (chkA8.Checked)
                sat |= TrackSelectionUserControl.MASK_MONO8;

            return sat;
        }

        /// <summary>
        /// Reduces the selection to source tracks. The video bit comes from the v box, and
        /// MASK_AUDIO_1 or MASK_AUDIO_2 is set when any box in the matching group of four is
        /// checked. For example, only a7 checked gives MASK_AUDIO_2.
        /// </summary>
        public override ushort getSelectedSourceTracks()
        {
            ushort sat = 0;
            if (ckbV.Checked)
                sat |= TimeLineConstants.MASK_VIDEO_1;
            if (chkA1.Checked || chkA2.Checked || chkA3.Checked || chkA4.Checked)
                sat |= TimeLineConstants.MASK_AUDIO_1;
            if (chkA5.Checked || chkA6.Checked || chkA7.Checked || chkA8.Checked)
                sat |= TimeLineConstants.MASK_AUDIO_2;
         
            return sat;
        }

       

        /// <summary>
        /// Toggles the box with its handler attached, so the player is notified as on a click.
        /// </summary>
        public override void setchkbV()
        {
            ckbV.Checked = !ckbV.Checked;
        }

        /// <summary>
        /// Toggling the master runs cbAll1_CheckedChanged, so all of a1–a4 follow the new state.
        /// </summary>
        public override void setchkGroup1()
        {
            cbAll1.Checked = !cbAll1.Checked;
        }

        public override void setchkGroup2()
        {
            cbAll2.Checked = !cbAll2.Checked;
        }

        /// <summary>
        /// Does nothing, because this control has only two groups of four boxes.
        /// </summary>
        public override void setchkGroup3()
        {
        }

        public override void setchkGroup4()
        {
        }

        /// <summary>
        /// Each single-box toggle runs that box's handler, which updates its group's master and
        /// notifies the player.
        /// </summary>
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
 
        
    }
}
