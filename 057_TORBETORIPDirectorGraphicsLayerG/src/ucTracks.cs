/*
 * Shows a row of channel checkboxes, a video box v and audio boxes a1 to a8, framed into groups by
 * audio layout, and turns what is checked into two bit masks. Setting AudioConfiguration shows or
 * hides the boxes and the four frames, and resizes gb1 and gb3 so each frame covers the channels
 * it owns. Each box handler keeps its group's check-all box in step. RefreshSelection then
 * rebuilds SelectedAudioTracks and SelectedSourceTracks and raises eSelectionChanged. The mask
 * code reads back frame visibility and the check-all code reads back frame widths, so the
 * configuration has to be set before selections mean anything.
 */
using System.Windows.Forms;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    public partial class ucTracks : UserControl
    {
        # region Masks
        /// <summary>
        /// One bit per mono channel: chkA1 sets bit 0 (1) and so on up to chkA8, which sets bit 7
        /// (128) in SelectedAudioTracks.
        /// </summary>
        static readonly ushort MASK_MONO1 = 1;
        static readonly ushort MASK_MONO2 = 2;
        static readonly ushort MASK_MONO3 = 4;
        static readonly ushort MASK_MONO4 = 8;
        static readonly ushort MASK_MONO5 = 16;
        static readonly ushort MASK_MONO6 = 32;
        static readonly ushort MASK_MONO7 = 64;
        static readonly ushort MASK_MONO8 = 128;
        static readonly ushort MASK_MONO9 = 256;
        static readonly ushort MASK_MONO10 = 512;
        static readonly ushort MASK_MONO11 = 1024;
        static readonly ushort MASK_MONO12 = 2048;
        static readonly ushort MASK_MONO13 = 4096;
        static readonly ushort MASK_MONO14 = 8192;
        static readonly ushort MASK_MONO15 = 16384;
        static readonly ushort MASK_MONO16 = 32768;

        /// <summary>
        /// Bits of SelectedSourceTracks: bit 0 is the video box, and the rest stand for the shown
        /// group frames in order of appearance, so AUDIO_2 means the second group shown, not gb2
        /// itself.
        /// </summary>
        static readonly ushort MASK_VIDEO_1 = 1;
        static readonly ushort MASK_AUDIO_1 = 2;
        static readonly ushort MASK_AUDIO_2 = 4;
        static readonly ushort MASK_AUDIO_3 = 8;
        static readonly ushort MASK_AUDIO_4 = 16;
        #endregion

        /// <summary>
        /// Backing store for eSelectionChanged; RefreshSelection raises it after both masks are
        /// updated.
        /// </summary>
        private IPEvent<ucTracks, object> m_eSelectionChanged = new IPEvent<ucTracks, object>(false);
        public event IPEvent<ucTracks, object>.IPEventEventHandler eSelectionChanged
        {
            add { m_eSelectionChanged.eEvent += value; }
            remove { m_eSelectionChanged.eEvent -= value; }
        }

        /// <summary>
        /// The check-all handlers set this while they tick boxes in bulk, so the per-box handlers
        /// don't re-sync the check-all box that is driving them.
        /// </summary>
        private bool m_Deactivateevents = false;
        private CIPRemoteConstants.AudioConfiguration m_AudioConfiguration;
        /// <summary>
        /// Changes only the layout; the masks are not recomputed and eSelectionChanged is not
        /// raised until the next checkbox or visibility change.
        /// </summary>
        public CIPRemoteConstants.AudioConfiguration AudioConfiguration
        {
            get
            {
                return m_AudioConfiguration;
            }
            set
            {
                m_AudioConfiguration = value;

                // Channels a5 to a8 are offered in every configuration except Stereo, StereoPlus
                // and NoAudio; a6 to a8 take the visibility read back from a5.
                chkA5.Visible = (m_AudioConfiguration != CIPRemoteConstants.AudioConfiguration.Stereo) && (m_AudioConfiguration != CIPRemoteConstants.AudioConfiguration.StereoPlus)
                    && (m_AudioConfiguration != CIPRemoteConstants.AudioConfiguration.NoAudio);
                chkA6.Visible = chkA5.Visible;
                chkA7.Visible = chkA5.Visible;
                chkA8.Visible = chkA5.Visible;

                //Visible (groups)
                gb1.Visible = m_AudioConfiguration != CIPRemoteConstants.AudioConfiguration.NoAudio;
                // gb2 frames a3-a4 in StereoPlus and ISOStereoPlus, gb3 frames a5-a6 (widened
                // below for Stereo_Stereo), and gb4 frames a7-a8.
                gb2.Visible = (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.StereoPlus) || (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.ISOStereoPlus);
                gb3.Visible = (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.Stereo_Stereo) || (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.ISOStereoPlus);
                gb4.Visible = (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.ISOStereo) || (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.ISOStereoPlus);

                //Width (groups)
                if((m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.Stereo) || (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.Stereo_Stereo))
                {
                    // Boxes start at x=70 and sit 38 apart, so a frame 146 wide covers a1-a4, 222
                    // covers a1-a6 and 294 covers all eight; cbAll1_CheckedChanged reads these
                    // widths back to decide which boxes to tick.
                    gb1.Width = 146;
                    cbAll1.Left = 129;
                }
                else if (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.ISOStereo)
                {
                    gb1.Width = 222;
                    cbAll1.Left = 166;
                }
                else if (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.Surround)
                {
                    // Configurations not listed here, such as StereoPlus, ISOStereoPlus and
                    // Surround_Surround, keep gb1's current width, which starts at 70 and covers
                    // a1-a2.
                    gb1.Width = 294;
                    cbAll1.Left = 199;
                }

                if (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.Stereo_Stereo)
                {
                    // In Stereo_Stereo, gb3 is widened to cover a5-a8, and cbAll3_CheckedChanged
                    // detects that case by this exact width.
                    gb3.Width = 146;
                    cbAll3.Left = 282;
                }

                //Visible(CheckAll)
                cbAll1.Visible = gb1.Visible;
                // Each check-all box is shown exactly when its frame is, and the per-box handlers
                // branch on these Visible values.
                cbAll2.Visible = gb2.Visible;
                cbAll3.Visible = gb3.Visible;
                cbAll4.Visible = gb4.Visible;
                
            }
        }

        /// <summary>
        /// RefreshSelection writes both masks; a value set from outside ticks no boxes and is
        /// overwritten on the next refresh.
        /// </summary>
        public ushort SelectedSourceTracks { get; set; }

        public ushort SelectedAudioTracks { get; set; }
        
        /// <summary>
        /// Checked boxes count even when hidden. In WinForms a child's Visible reads false while
        /// this control or a parent is hidden, so the group mapping depends on the control being
        /// shown, and ucTracks_VisibleChanged reruns it.
        /// </summary>
        private void RefreshSelection()
        {
            ushort selectedaudiomask = 0;
            if (chkA1.Checked)
            {
                selectedaudiomask |= MASK_MONO1;
            }
            if (chkA2.Checked)
            {
                selectedaudiomask |= MASK_MONO2;
            }
            if (chkA3.Checked)
            {
                selectedaudiomask |= MASK_MONO3;
            }
            if (chkA4.Checked)
            {
                selectedaudiomask |= MASK_MONO4;
            }
            if (chkA5.Checked)
            {
                selectedaudiomask |= MASK_MONO5;
            }
            if (chkA6.Checked)
            {
                selectedaudiomask |= MASK_MONO6;
            }
            if (chkA7.Checked)
            {
                selectedaudiomask |= MASK_MONO7;
            }
            if (chkA8.Checked)
            {
                selectedaudiomask |= MASK_MONO8;
            }

            // Example: a1 and a3 checked gives 1 | 4 = 5.
            SelectedAudioTracks = selectedaudiomask;

            
            ushort selectedsourcemask = 0;
            if (ckbV.Checked)
            {
                selectedsourcemask |= MASK_VIDEO_1;  
            }
            if (chkA1.Checked)
            {
                selectedsourcemask |= MASK_AUDIO_1;  
            }
            if (chkA2.Checked)
            {
                // While gb1 is shown, a2 shares group 1 with a1; only when gb1 reads hidden does
                // each box fall through to its own bit.
                selectedsourcemask |= (gb1.Visible) ? MASK_AUDIO_1 : MASK_AUDIO_2;    
            }
            if (chkA3.Checked)
            {
                // a3 and a4 go to the second group when gb2 frames them; otherwise they go to
                // group 1, which covers them in Stereo, Stereo_Stereo, ISOStereo and Surround.
                if(gb2.Visible)
                    selectedsourcemask |= MASK_AUDIO_2;   
                else if(gb1.Visible)
                    selectedsourcemask |= MASK_AUDIO_1;   
                else 
                    selectedsourcemask |= MASK_AUDIO_3;   
            }
            if (chkA4.Checked)
            {
                if (gb2.Visible)
                    selectedsourcemask |= MASK_AUDIO_2;
                else if (gb1.Visible)
                    selectedsourcemask |= MASK_AUDIO_1;
                else 
                    selectedsourcemask |= MASK_AUDIO_4;   
            }
            // a5-a6 are the second group in Stereo_Stereo and the third in ISOStereoPlus;
            // otherwise they fold into group 1.
            if (chkA5.Checked || chkA6.Checked)
            {
                if (gb3.Visible)
                {
                    if (AudioConfiguration == CIPRemoteConstants.AudioConfiguration.ISOStereoPlus)   
                        selectedsourcemask |= MASK_AUDIO_3;
                    else
                        selectedsourcemask |= MASK_AUDIO_2;   
                }
                else
                    selectedsourcemask |= MASK_AUDIO_1;
            }
            
            // Example: ISOStereoPlus with v, a3 and a7 checked gives 1 | 4 | 16 = 21. In
            // ISOStereo, a7 is the second group; in Stereo_Stereo it shares gb3 and also gives
            // AUDIO_2.
            if (chkA7.Checked || chkA8.Checked)
            {
                if (gb4.Visible)
                {
                    if (AudioConfiguration == CIPRemoteConstants.AudioConfiguration.ISOStereo)
                        selectedsourcemask |= MASK_AUDIO_2;
                    else
                        selectedsourcemask |= MASK_AUDIO_4;   
                }
                else
                    selectedsourcemask |= (gb3.Visible) ? MASK_AUDIO_2 : MASK_AUDIO_1;
            }

            SelectedSourceTracks = selectedsourcemask;

            // Raised only after both properties are set, so subscribers such as the WPF wrapper
            // read a consistent pair.
            m_eSelectionChanged.RaiseEvent(this, null);
        }


        #region CheckBox Events
        /// <summary>
        /// Ticks or clears the boxes group 1 covers, judged by gb1's width: 70 covers a1-a2, 146
        /// adds a3-a4, 222 adds a5-a6 and 294 adds a7-a8. Each changed box still fires its own
        /// handler, which only refreshes while m_Deactivateevents is set; the final refresh raises
        /// one last event after all boxes agree.
        /// </summary>
        private void cbAll1_CheckedChanged(object sender, System.EventArgs e)
        {
            m_Deactivateevents = true;
            chkA1.Checked = cbAll1.Checked;
            chkA2.Checked = cbAll1.Checked;
            if(gb1.Width >= 146)
            {
                chkA3.Checked = cbAll1.Checked;
                chkA4.Checked = cbAll1.Checked;
            }
            if(gb1.Width >= 222) 
            {
                chkA5.Checked = cbAll1.Checked;
                chkA6.Checked = cbAll1.Checked;
            }
            if (gb1.Width == 294) 
            {
                chkA7.Checked = cbAll1.Checked;
                chkA8.Checked = cbAll1.Checked;
            }
            m_Deactivateevents = false;
            RefreshSelection();
        }

        /// <summary>
        /// Group 2 covers only a3-a4, so no width check is needed.
        /// </summary>
        private void cbAll2_CheckedChanged(object sender, System.EventArgs e)
        {
            m_Deactivateevents = true;
            chkA3.Checked = cbAll2.Checked;
            chkA4.Checked = cbAll2.Checked;
            m_Deactivateevents = false;
            RefreshSelection();
        }

        private void cbAll3_CheckedChanged(object sender, System.EventArgs e)
        {
            m_Deactivateevents = true;
            chkA5.Checked = cbAll3.Checked;
            chkA6.Checked = cbAll3.Checked;
            // gb3 is 146 wide only in Stereo_Stereo, where group 3 also owns a7-a8.
            if(gb3.Width == 146) 
            {
                chkA7.Checked = cbAll3.Checked;
                chkA8.Checked = cbAll3.Checked;
            }
            m_Deactivateevents = false;
            RefreshSelection();
        }

        private void cbAll4_CheckedChanged(object sender, System.EventArgs e)
        {
            m_Deactivateevents = true;
            chkA7.Checked = cbAll4.Checked;
            chkA8.Checked = cbAll4.Checked;
            m_Deactivateevents = false;
            RefreshSelection();
        }

        /// <summary>
        /// Recomputes cbAll1 from the boxes group 1 owns in this configuration, for example all of
        /// a1-a4 in Stereo. The handler is detached around the assignment so setting cbAll1 doesn't
        /// cascade into cbAll1_CheckedChanged and overwrite the other boxes. Removing a fresh
        /// delegate works because delegates compare equal by target and method. Configurations not
        /// listed, such as Surround_Surround, leave cbAll1 as it is.
        /// </summary>
        private void chkA1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!m_Deactivateevents)
            {
                if (cbAll1.Visible)
                {
                    cbAll1.CheckedChanged -= new System.EventHandler(cbAll1_CheckedChanged);
                    if ((m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.StereoPlus) || (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.ISOStereoPlus))
                    {
                        cbAll1.Checked = chkA1.Checked && chkA2.Checked;
                    }
                    else if ((m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.Stereo) || (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.Stereo_Stereo))
                        cbAll1.Checked = chkA1.Checked && chkA2.Checked && chkA3.Checked && chkA4.Checked;
                    else if (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.ISOStereo)
                        cbAll1.Checked = chkA1.Checked && chkA2.Checked && chkA3.Checked && chkA4.Checked &&
                            chkA5.Checked && chkA6.Checked;
                    else if (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.Surround)
                        cbAll1.Checked = chkA1.Checked && chkA2.Checked && chkA3.Checked && chkA4.Checked &&
                            chkA5.Checked && chkA6.Checked && chkA7.Checked && chkA8.Checked;
                    cbAll1.CheckedChanged += new System.EventHandler(cbAll1_CheckedChanged);
                }
            }
            // Runs even during bulk updates, so each box a check-all handler changes still raises
            // an intermediate event.
            RefreshSelection();
        }

        /// <summary>
        /// a2 shares group 1 with a1, so it reuses that handler.
        /// </summary>
        private void chkA2_CheckedChanged(object sender, System.EventArgs e)
        {
            chkA1_CheckedChanged(sender, e);
        }

        /// <summary>
        /// a3 and a4 update cbAll2 when gb2 frames them; otherwise they count toward group 1. That
        /// path reaches RefreshSelection twice for one click, once in chkA1_CheckedChanged and once
        /// here.
        /// </summary>
        private void chkA3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!m_Deactivateevents)
            {
                if (cbAll2.Visible)
                {
                    cbAll2.CheckedChanged -= new System.EventHandler(cbAll2_CheckedChanged);

                    cbAll2.Checked = chkA3.Checked && chkA4.Checked;

                    cbAll2.CheckedChanged += new System.EventHandler(cbAll2_CheckedChanged);
                }
                else if (cbAll1.Visible)
                {
                    chkA1_CheckedChanged(sender, e);
                }
            }
            RefreshSelection();
        }

        private void chkA4_CheckedChanged(object sender, System.EventArgs e)
        {
            chkA3_CheckedChanged(sender, e);
        }

        /// <summary>
        /// While gb3 is shown, a5-a6 feed cbAll3, which needs all of a5-a8 in Stereo_Stereo and
        /// just a5-a6 in ISOStereoPlus; without gb3 they count toward group 1.
        /// </summary>
        private void chkA5_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!m_Deactivateevents)
            {
                if (cbAll3.Visible)
                {
                    cbAll3.CheckedChanged -= new System.EventHandler(cbAll3_CheckedChanged);

                    if (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.Stereo_Stereo)
                        cbAll3.Checked = chkA5.Checked && chkA6.Checked && chkA7.Checked && chkA8.Checked;
                    else if (m_AudioConfiguration == CIPRemoteConstants.AudioConfiguration.ISOStereoPlus)
                        cbAll3.Checked = chkA5.Checked && chkA6.Checked;

                    cbAll3.CheckedChanged += new System.EventHandler(cbAll3_CheckedChanged);
                }
                else
                {
                    chkA1_CheckedChanged(sender, e);
                }
            }
            RefreshSelection();
        }

        private void chkA6_CheckedChanged(object sender, System.EventArgs e)
        {
            chkA5_CheckedChanged(sender, e);
        }

        /// <summary>
        /// a7-a8 feed cbAll4 when gb4 is shown; otherwise they fall back to group 3 (Stereo_Stereo)
        /// and then to group 1.
        /// </summary>
        private void chkA7_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!m_Deactivateevents)
            {
                if (cbAll4.Visible)
                {
                    cbAll4.CheckedChanged -= new System.EventHandler(cbAll4_CheckedChanged);

                    cbAll4.Checked = chkA7.Checked && chkA8.Checked;

                    cbAll4.CheckedChanged += new System.EventHandler(cbAll4_CheckedChanged);
                }
                else if (cbAll3.Visible)
                {
                    chkA5_CheckedChanged(sender, e);
                }
                else
                {
                    chkA1_CheckedChanged(sender, e);
                }
            }
            RefreshSelection();
        }

        private void chkA8_CheckedChanged(object sender, System.EventArgs e)
        {
            chkA7_CheckedChanged(sender, e);
        }

        /// <summary>
        /// The video box belongs to no group, so it only refreshes the masks.
        /// </summary>
        private void ckbV_CheckedChanged(object sender, System.EventArgs e)
        {
            RefreshSelection();
        }

        /// <summary>
        /// The frames' Visible values that RefreshSelection reads change with this control's
        /// visibility, so the mapping is rebuilt here.
        /// </summary>
        private void ucTracks_VisibleChanged(object sender, System.EventArgs e)
        {
            RefreshSelection();
        }
        #endregion
        
        public ucTracks()
        {
            InitializeComponent();
        }
    }
}
