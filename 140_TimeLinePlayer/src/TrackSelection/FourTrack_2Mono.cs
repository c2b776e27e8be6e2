/*
 * Keeps a video checkbox and eight mono audio checkboxes in sync, with the audio boxes in four
 * pairs and each pair mirrored by a group checkbox that is checked exactly when both of its
 * members are. Clicking a group box pushes its state down to its pair, and clicking a member pulls
 * the pair's state back up into the group box. Each side detaches the other side's handler while
 * writing, so the two never run inside each other. Every handler ends by calling the player's
 * TrackSelectionChanged, which can then read two bitmasks: one bit per checked mono channel, and
 * one bit per source.
 */
using System;
using System.Windows.Forms;
using TimeLineObjects;

namespace TimeLinePlayer.TrackSelection
{
    public partial class FourTrack_2Mono : TrackSelectionUserControl
    {
        /// <summary>
        /// m_Player is assigned before InitializeComponent so it is already set by the time any
        /// CheckedChanged handler wired there can run.
        /// </summary>
        public FourTrack_2Mono(TimeLinePlayer _Player)
        {
            m_Player = _Player;
            InitializeComponent();
        }

        private void ckbV_CheckedChanged(object sender, EventArgs e)
        {
            m_Player.TrackSelectionChanged();
        }

        /// <summary>
        /// Copies the group state to chkA1 and chkA2, touching only boxes that differ. The member
        /// handlers are detached during each write because they would recompute the group
        /// mid-update. For example, checking cbAll1 with neither member checked sets chkA1 true,
        /// then checkGroup1State would see chkA2 still false and clear cbAll1. chkA2 would then be
        /// copied from that false value. With the handlers detached, both members end up checked
        /// and the player is notified once.
        /// </summary>
        private void cbAll1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkA1.Checked != cbAll1.Checked)
            {
                chkA1.CheckedChanged -= new EventHandler(chkA1_CheckedChanged);
                chkA1.Checked = cbAll1.Checked;
                chkA1.CheckedChanged += new EventHandler(chkA1_CheckedChanged);
            }

            if (chkA2.Checked != cbAll1.Checked)
            {
                chkA2.CheckedChanged -= new EventHandler(chkA2_CheckedChanged);
                chkA2.Checked = cbAll1.Checked;
                chkA2.CheckedChanged += new EventHandler(chkA2_CheckedChanged);
            }

            m_Player.TrackSelectionChanged();
        }

        /// <summary>
        /// Both members of the pair delegate to checkGroup1State, so either click recomputes the
        /// group box.
        /// </summary>
        private void chkA1_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup1State();
        }

        private void chkA2_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup1State();
        }

        /// <summary>
        /// Makes cbAll1 checked only when both chkA1 and chkA2 are checked, writing only if the
        /// value differs. cbAll1's handler is detached while writing, or it would push the new
        /// value back down. For example, unchecking chkA2 while both were checked clears cbAll1,
        /// and the attached handler would then also uncheck chkA1.
        /// </summary>
        private void checkGroup1State()
        {
            if (chkA1.Checked && chkA2.Checked)
            {
                if (!cbAll1.Checked)
                {
                    cbAll1.CheckedChanged -= new EventHandler(cbAll1_CheckedChanged);
                    cbAll1.Checked = true;
                    cbAll1.CheckedChanged += new EventHandler(cbAll1_CheckedChanged);
                }
            }
            else
            {
                if (cbAll1.Checked)
                {
                    cbAll1.CheckedChanged -= new EventHandler(cbAll1_CheckedChanged);
                    cbAll1.Checked = false;
                    cbAll1.CheckedChanged += new EventHandler(cbAll1_CheckedChanged);
                }
            }

            // Notifies the player even when the group box did not change, because the member box
            // itself did.
            m_Player.TrackSelectionChanged();
        }

        /// <summary>
        /// Same push-down as cbAll1_CheckedChanged, applied to the pair chkA3 and chkA4.
        /// </summary>
        private void cbAll2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkA3.Checked != cbAll2.Checked)
            {
                chkA3.CheckedChanged -= new EventHandler(chkA3_CheckedChanged);
                chkA3.Checked = cbAll2.Checked;
                chkA3.CheckedChanged += new EventHandler(chkA3_CheckedChanged);
            }

            if (chkA4.Checked != cbAll2.Checked)
            {
                chkA4.CheckedChanged -= new EventHandler(chkA4_CheckedChanged);
                chkA4.Checked = cbAll2.Checked;
                chkA4.CheckedChanged += new EventHandler(chkA4_CheckedChanged);
            }

            m_Player.TrackSelectionChanged();
        }

        private void chkA3_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup2State();
        }

        private void chkA4_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup2State();
        }

        /// <summary>
        /// Same rule as checkGroup1State for chkA3, chkA4 and cbAll2.
        /// </summary>
        private void checkGroup2State()
        {
            if (chkA3.Checked && chkA4.Checked)
            {
                if (!cbAll2.Checked)
                {
                    cbAll2.CheckedChanged -= new EventHandler(cbAll2_CheckedChanged);
                    cbAll2.Checked = true;
                    cbAll2.CheckedChanged += new EventHandler(cbAll2_CheckedChanged);
                }
            }
            else
            {
                if (cbAll2.Checked)
                {
                    cbAll2.CheckedChanged -= new EventHandler(cbAll2_CheckedChanged);
                    cbAll2.Checked = false;
                    cbAll2.CheckedChanged += new EventHandler(cbAll2_CheckedChanged);
                }
            }

            m_Player.TrackSelectionChanged();
        }

        /// <summary>
        /// Same push-down as cbAll1_CheckedChanged, applied to the pair chkA5 and chkA6.
        /// </summary>
        private void cbAll3_CheckedChanged(object sender, EventArgs e)
        {
            if (chkA5.Checked != cbAll3.Checked)
            {
                chkA5.CheckedChanged -= new EventHandler(chkA5_CheckedChanged);
                chkA5.Checked = cbAll3.Checked;
                chkA5.CheckedChanged += new EventHandler(chkA5_CheckedChanged);
            }

            if (chkA6.Checked != cbAll3.Checked)
            {
                chkA6.CheckedChanged -= new EventHandler(chkA6_CheckedChanged);
                chkA6.Checked = cbAll3.Checked;
                chkA6.CheckedChanged += new EventHandler(chkA6_CheckedChanged);
            }

            m_Player.TrackSelectionChanged();
        }

        private void chkA5_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup3State();
        }

        private void chkA6_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup3State();
        }

        /// <summary>
        /// Same rule as checkGroup1State for chkA5, chkA6 and cbAll3.
        /// </summary>
        private void checkGroup3State()
        {
            if (chkA5.Checked && chkA6.Checked)
            {
                if (!cbAll3.Checked)
                {
                    cbAll3.CheckedChanged -= new EventHandler(cbAll3_CheckedChanged);
                    cbAll3.Checked = true;
                    cbAll3.CheckedChanged += new EventHandler(cbAll3_CheckedChanged);
                }
            }
            else
            {
                if (cbAll3.Checked)
                {
                    cbAll3.CheckedChanged -= new EventHandler(cbAll3_CheckedChanged);
                    cbAll3.Checked = false;
                    cbAll3.CheckedChanged += new EventHandler(cbAll3_CheckedChanged);
                }
            }

            m_Player.TrackSelectionChanged();
        }

        /// <summary>
        /// Same push-down as cbAll1_CheckedChanged, applied to the pair chkA7 and chkA8.
        /// </summary>
        private void cbAll4_CheckedChanged(object sender, EventArgs e)
        {
            if (chkA7.Checked != cbAll4.Checked)
            {
                chkA7.CheckedChanged -= new EventHandler(chkA7_CheckedChanged);
                chkA7.Checked = cbAll4.Checked;
                chkA7.CheckedChanged += new EventHandler(chkA7_CheckedChanged);
            }

            if (chkA8.Checked != cbAll4.Checked)
            {
                chkA8.CheckedChanged -= new EventHandler(chkA8_CheckedChanged);
                chkA8.Checked = cbAll4.Checked;
                chkA8.CheckedChanged += new EventHandler(chkA8_CheckedChanged);
            }

            m_Player.TrackSelectionChanged();
        }

        private void chkA7_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup4State();
        }

        private void chkA8_CheckedChanged(object sender, EventArgs e)
        {
            checkGroup4State();
        }

        /// <summary>
        /// Same rule as checkGroup1State for chkA7, chkA8 and cbAll4.
        /// </summary>
        private void checkGroup4State()
        {
            if (chkA7.Checked && chkA8.Checked)
            {
                if (!cbAll4.Checked)
                {
                    cbAll4.CheckedChanged -= new EventHandler(cbAll4_CheckedChanged);
                    cbAll4.Checked = true;
                    cbAll4.CheckedChanged += new EventHandler(cbAll4_CheckedChanged);
                }
            }
            else
            {
                if (cbAll4.Checked)
                {
                    cbAll4.CheckedChanged -= new EventHandler(cbAll4_CheckedChanged);
                    cbAll4.Checked = false;
                    cbAll4.CheckedChanged += new EventHandler(cbAll4_CheckedChanged);
                }
            }

            m_Player.TrackSelectionChanged();
        }

        /// <summary>
        /// Builds the mask by ORing in the MASK_MONOn constant for each checked box chkAn. For
        /// example, chkA1 and chkA4 checked gives MASK_MONO1 | MASK_MONO4, and nothing checked
        /// gives 0. The cast back to ushort is needed because C# widens ushort | ushort to int.
        /// </summary>
        public override ushort getSelectedAudioTracks()
        {
            ushort mask = 0;

            if (chkA1.Checked)
                mask = (ushort)(mask | MASK_MONO1);

            if (chkA2.Checked)
                mask = (ushort)(mask | MASK_MONO2);

            if (chkA3.Checked)
                mask = (ushort)(mask | MASK_MONO3);

            if (chkA4.Checked)
                mask = (ushort)(mask | MASK_MONO4);

            if (chkA5.Checked)
                mask = (ushort)(mask | MASK_MONO5);

            if (chkA6.Checked)
                mask = (ushort)(mask | MASK_MONO6);

            if (chkA7.Checked)
                mask = (ushort)(mask | MASK_MONO7);

            if (chkA8.Checked)
                mask = (ushort)(mask | MASK_MONO8);

            return mask;
        }

        /// <summary>
        /// Sets one audio source bit per pair when either member is checked, regardless of the
        /// group box. For example, only chkA3 checked yields MASK_AUDIO_2 even though cbAll2 stays
        /// unchecked. ckbV starts checked in the designer, so the initial result includes
        /// MASK_VIDEO_1.
        /// </summary>
        public override ushort getSelectedSourceTracks()
        {
            ushort mask = 0;

            if (ckbV.Checked)
                mask = (ushort)(mask | TimeLineConstants.MASK_VIDEO_1);

            if (chkA1.Checked || chkA2.Checked)
                mask = (ushort)(mask | TimeLineConstants.MASK_AUDIO_1);

            if (chkA3.Checked || chkA4.Checked)
                mask = (ushort)(mask | TimeLineConstants.MASK_AUDIO_2);

            if (chkA5.Checked || chkA6.Checked)
                mask = (ushort)(mask | TimeLineConstants.MASK_AUDIO_3);

            if (chkA7.Checked || chkA8.Checked)
                mask = (ushort)(mask | TimeLineConstants.MASK_AUDIO_4);

            return mask;
        }

        /// <summary>
        /// These toggles flip Checked from code, which raises CheckedChanged just as a click does.
        /// The player is therefore notified through the usual handlers.
        /// </summary>
        public override void setchkbV()
        {
            ckbV.Checked = !ckbV.Checked;
        }
        /// <summary>
        /// Toggling a group box runs its group handler, so both members follow the new state and
        /// the player is notified once.
        /// </summary>
        public override void setchkGroup1()
        { 
            cbAll1.Checked = !cbAll1.Checked;
        }
        public override void setchkGroup2()
        {
            cbAll2.Checked = !cbAll2.Checked;
        }
        public override void setchkGroup3()
        {
            cbAll3.Checked = !cbAll3.Checked;
        }
        public override void setchkGroup4()
        {
            cbAll4.Checked = !cbAll4.Checked;
        }
        /// <summary>
        /// Toggling a single member runs its member handler, which recomputes the group box and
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
            // As with the other member toggles, flipping chkA8 runs checkGroup4State, which
            // resyncs cbAll4 with chkA7.
            chkA8.Checked = !chkA8.Checked;
        }
    }
   
}
