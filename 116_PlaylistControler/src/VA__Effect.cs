/*
 * Shows a dialog where the user picks a paired video/audio transition and its duration for one
 * playlist element. The constructor reads default and preset durations from user settings and
 * takes the element's current effect. A non-null effects object overrides that effect. InitEffect
 * then fills both combo boxes and checks the radio button that matches the effect pair. OK_Click
 * turns the checked radio button back into the two effect bytes, and the duration combo handler
 * keeps both durations in step. Callers read the result through the IpdEffects getter, which
 * copies the four fields into the held object.
 */
namespace PlaylistControler
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System;
    using System.Resources;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data;
    using RenlaNix;
    using IpdDataObject;
    using LorviDor;

    /// <summary>
    /// Summary description for VirtualAssembler__Effect .
    /// </summary>
    public class VA__Effect : LorviDor.IpdForm
    {
        #region Fields

        /// <summary>
        /// Preset durations read from user settings; InitEffect lists each one only when it is
        /// non-null and its second or frame is nonzero.
        /// </summary>
        private TimeCode slowtran, medtran, fasttran;
        /// <summary>
        /// Raw byte values of the VideoFX and AudioFX enums, cast back to the enums in InitEffect
        /// and in the IpdEffects getter.
        /// </summary>
        private byte m_Veffect, m_Aeffect;
        /// <summary>
        /// Effect durations in the units TimeCode.TransformStringToField returns; both combo
        /// handler branches that parse a string set the audio duration equal to the video one.
        /// </summary>
        private short m_DurFxAudio, m_DurFxVideo;
        /// <summary>
        /// Video format of the element, passed to every TimeCode string/field conversion so that a
        /// duration always gives the same text and can be matched with Equals.
        /// </summary>
        private byte m_LSM_Video;
        /// <summary>
        /// Holds the default video and audio durations converted from user settings; the "back to
        /// default" item restores the video value from here.
        /// </summary>
        private PlayListSettings.CSettings PLsetting;

        /// <summary>
        /// Object handed out by the IpdEffects getter; the constructor replaces it with the
        /// supplied effects when they are not null.
        /// </summary>
        private MacroCommandes.IpdEffects m_IpdEffects = new MacroCommandes.IpdEffects();
        /// <summary>
        /// Log category passed to every exception log call in this form.
        /// </summary>
        private int m_LogType = 38;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbVeffect;
        private System.Windows.Forms.Label lbVeffect;
        private System.Windows.Forms.RadioButton rbVWipe;
        private System.Windows.Forms.RadioButton rbVMix_Mix;
        private System.Windows.Forms.RadioButton rbVCut_Cut;
        private LorviDor.IpdButton OK;
        private LorviDor.IpdButton Cancel;
        private System.Windows.Forms.ComboBox cbVEDuration;
        private System.Windows.Forms.RadioButton rbVCut_Mix;
        private System.Windows.Forms.RadioButton rbVFadeFromBlack;
        private System.Windows.Forms.Label lbVideoEffect;
        private System.Windows.Forms.RadioButton rbVFadeToFRomBlack;
		private System.Windows.Forms.RadioButton rbVFadeToBlack;
		private System.Windows.Forms.Label lbFadeToFromMute;
		private System.Windows.Forms.Label lbFadeToMute;
		private System.Windows.Forms.Label lbFadeFromMute;
		private System.Windows.Forms.Label lbWipe_Mix;
		private System.Windows.Forms.Label lbMix_Mix;
		private System.Windows.Forms.Label lbCut_Mix;
		private System.Windows.Forms.Label lbCut_Cut;
		private System.Windows.Forms.Label lbAudioEffect;
        private System.Windows.Forms.ComboBox cbWipeBis;

        /// <summary>
        /// Display text of the default durations; the "back to default" item searches the duration
        /// list for the video string and adds it when it is absent.
        /// </summary>
        string m_VideoFxDefaultDuration;
        string m_AudioFxDefaultDuration;

        #endregion

        #region Properties

        /// <summary>
        /// The getter overwrites the held object's four effect values with the current fields
        /// before returning it. The setter only swaps the object, so whatever effect values it
        /// carries are replaced on the next get.
        /// </summary>
        public MacroCommandes.IpdEffects IpdEffects
        {
            get
            {
                m_IpdEffects.AudioFx = (RenlaNix.CIPRemoteConstants.AudioFX)m_Aeffect;
                m_IpdEffects.AudioFxDuration = m_DurFxAudio;
                m_IpdEffects.VideoFX = (RenlaNix.CIPRemoteConstants.VideoFX)m_Veffect;
                m_IpdEffects.VideoFxDuration = m_DurFxVideo;
                return m_IpdEffects;
            }
            set
            {
                m_IpdEffects = value;
            }
        }

        public byte Veffect
        {
            get { return m_Veffect; }
            set { m_Veffect = value; }
        }

        public byte Aeffect
        {
            get { return m_Aeffect; }
            set { m_Aeffect = value; }
        }

        public short DurFxAudio
        {
            get { return m_DurFxAudio; }
            set { m_DurFxAudio = value; }
        }

        public short DurFxVideo
        {
            get { return m_DurFxVideo; }
            set { m_DurFxVideo = value; }
        }

        /// <summary>
        /// Changing this after construction does not rewrite the duration strings already in the
        /// list, which were built with the old format.
        /// </summary>
        public byte LSM_Video
        {
            get { return m_LSM_Video; }
            set
            {
                if (m_LSM_Video != value)
                {
                    m_LSM_Video = value;
                }
            }
        }

        #endregion

        #region Init & Messages

        /// <summary>
        /// Main constructor
        /// </summary>
        /// <param name="_ElemPl">Currently processed playlist element</param>
        /// <param name="_effects">Effect already processed during filing</param>
		public VA__Effect( IpdDataObject.PlaylistCtrlPlaylistElem _ElemPl, MacroCommandes.IpdEffects _effects)
        {
            // Must run before ChangeLanguage and InitEffect, which set text on and add items to
            // the controls it creates.
            InitializeComponent();
            ChangeLanguage();

            // Set the main color and the second color
			TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor( this );

            // 
            // Init values
            //
            PLsetting = new PlayListSettings.CSettings();

            // Set before any conversion below, since each one formats durations for this video
            // format.
            m_LSM_Video = _ElemPl.VideoFormat.Value;

            // In case of TC are not set yet
            TimeCode veffect = new TimeCode();
            veffect.SetDateTime(0, 0, 1, 0, false);
            TimeCode aeffect = new TimeCode();
            aeffect.SetDateTime(0, 0, 1, 0, false);

            //Retrieve the setting after initializing them
            UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.IDPlaylistDefaultVEffect, ref veffect);
            UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.IDPlaylistDefaultAEffect, ref aeffect);

            // These fields start null and are passed by ref; they stay null unless the call
            // assigns them, which is why InitEffect checks each one for null.
            UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.IDPlaylist_SlowTran_preset, ref this.slowtran);
            UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.IDPlaylist_MedTran_preset, ref this.medtran);
            UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.IDPlaylist_FastTran_preset, ref this.fasttran);

            //Transformer la sélection en champs
            PLsetting.VideoEffectDuration = (short)veffect.ToIRQ();
            // The cast to short keeps only the low 16 bits of a value outside short range.
            PLsetting.AudioEffectDuration = (short)aeffect.ToIRQ();

            // Built with the same conversion InitEffect uses, so the string can match a list item
            // by Equals.
            m_VideoFxDefaultDuration = TimeCode.TransformFieldTransitionToString((int)veffect.ToIRQ(), m_LSM_Video);
            m_AudioFxDefaultDuration = TimeCode.TransformFieldTransitionToString((int)aeffect.ToIRQ(), m_LSM_Video);

            //
            // View init
            //
            m_Veffect = _ElemPl.VideoEffectType.Value;
            // Seeds the view from the element; the block below overrides these four values when
            // effects are supplied.
            m_Aeffect = _ElemPl.AudioEffectType.Value;
            m_DurFxAudio = _ElemPl.AudioEffectDuration.Value;
            m_DurFxVideo = _ElemPl.VideoEffectDuration.Value;

			if (_effects != null)
			{
				// Supplied effects take priority over the element's stored values; the durations
				// are narrowed to short.
				m_IpdEffects = _effects;
				m_Veffect = (byte)this.m_IpdEffects.VideoFX;
				m_Aeffect = (byte)this.m_IpdEffects.AudioFx;
				m_DurFxAudio = (short)this.m_IpdEffects.AudioFxDuration;
				m_DurFxVideo = (short)this.m_IpdEffects.VideoFxDuration;
			}

            // Runs last because it needs the format, the presets and the seeded effect values set
            // above.
            InitEffect();
        }

        /// <summary>
        /// Change the language available on the form
        /// </summary>
        public void ChangeLanguage()
        {
            // An exception stops the remaining assignments and is only logged, so later controls
            // keep their designer text.
            try
            {
                //Title
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DEFINEAVEFFECT");

                this.gbVeffect.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_VIDEOEFFECT");

                this.lbVeffect.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_EFFECTDURATION");
                this.rbVWipe.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_WIPE");
                this.rbVMix_Mix.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MIX");
                this.rbVCut_Cut.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CUT");
                this.rbVCut_Mix.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CUT");
                this.rbVFadeFromBlack.Text = JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADEFROMBLACK");
                this.rbVFadeToBlack.Text = JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADETOBLACK");
                this.rbVFadeToFRomBlack.Text = JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADETOFROM_BLACK");
                this.lbAudioEffect.Text = JallaDex.JallaDex.RsxMgr.GetString("AV_EFFECT_AUDIO");
				this.lbVideoEffect.Text = JallaDex.JallaDex.RsxMgr.GetString("AV_EFFECT_VIDEO");
				this.lbCut_Cut.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CUT");
				this.lbCut_Mix.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MIX");
				this.lbFadeFromMute.Text = JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADE_FROM_MUTE");
				this.lbFadeToMute.Text = JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADETOMUTE");
				this.lbFadeToFromMute.Text = JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADETOFROM_MUTE");
				this.lbMix_Mix.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MIX");
                this.OK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
                this.Cancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        private void InitEffect()
        {
            try
            {
                // Add items to the combobox
                cbWipeBis.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_WIPELR"));
                cbWipeBis.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_WIPERL"));
                // No direction is chosen until the effect switch below selects one. The item order
                // matters: OK_Click reads index 0 as left-to-right and index 1 as right-to-left.
                cbWipeBis.SelectedIndex = -1;

                // Add items to the combobox
                cbVEDuration.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CUSTOMIZE"));
                // Items 0 and 1 are actions, not durations; cbVEDuration_SelectedIndexChanged
                // treats those two indices specially, so presets and durations must be added after
                // them.
                cbVEDuration.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_BACKDEFAULT"));

                if (slowtran != null)
                {
                    // A preset of zero seconds and zero frames is left out of the list.
                    if ((slowtran.Second != 0) || (slowtran.Frame != 0))
                    {
                        cbVEDuration.Items.Add(TimeCode.TransformFieldTransitionToString((int)slowtran.ToIRQ(), m_LSM_Video));
                    }
                }

                if (medtran != null)
                {
                    if ((medtran.Second != 0) || (medtran.Frame != 0))
                    {
                        cbVEDuration.Items.Add(TimeCode.TransformFieldTransitionToString((int)medtran.ToIRQ(), m_LSM_Video));
                    }
                }

                if (fasttran != null)
                {
                    if ((fasttran.Second != 0) || (fasttran.Frame != 0))
                    {
                        cbVEDuration.Items.Add(TimeCode.TransformFieldTransitionToString((int)fasttran.ToIRQ(), m_LSM_Video));
                    }
                }

                // Each selection below raises cbVEDuration_SelectedIndexChanged. For an index of 2
                // or more, that handler parses the selected text back into m_DurFxVideo and copies
                // it to m_DurFxAudio.
                string sDurFxVideo = TimeCode.TransformFieldTransitionToString(m_DurFxVideo, m_LSM_Video);
                int lIndex = 0;
                // When no item matches, the loop ends with lIndex equal to Count, which the check
                // below relies on.
                for (lIndex = 0; lIndex < cbVEDuration.Items.Count; lIndex++)
                {
                    if (cbVEDuration.Items[lIndex].Equals(sDurFxVideo))
                    {
                        cbVEDuration.SelectedIndex = lIndex;
                        break;
                    }
                }

                //in the case of a direct start on a effect time
                if (lIndex >= cbVEDuration.Items.Count)
                {
                    // The current duration matches no preset, for example a custom value saved
                    // earlier, so it is added as its own entry and selected.
                    cbVEDuration.Items.Add(sDurFxVideo);
                    cbVEDuration.SelectedItem = sDurFxVideo;
                }

                RenlaNix.CIPRemoteConstants.VideoFX videoFx = (RenlaNix.CIPRemoteConstants.VideoFX)m_Veffect;
                RenlaNix.CIPRemoteConstants.AudioFX audioFx = (RenlaNix.CIPRemoteConstants.AudioFX)m_Aeffect;

                // Video CUT is split by the audio effect into the two Cut rows; the other video
                // effects ignore the audio value. An unlisted video value, or an audio value other
                // than CUT or MIX under CUT, leaves no radio button checked.
                switch (videoFx)
                {
                    case RenlaNix.CIPRemoteConstants.VideoFX.EnumVideoFX_CUT:
                        switch (audioFx)
                        {
                            case RenlaNix.CIPRemoteConstants.AudioFX.EnumAudioFX_CUT:
                                rbVCut_Cut.Checked = true;
                                break;

                            case RenlaNix.CIPRemoteConstants.AudioFX.EnumAudioFX_MIX:
                                rbVCut_Mix.Checked = true;
                                break;
                        }
                        break;

                    case RenlaNix.CIPRemoteConstants.VideoFX.EnumVideoFX_SOFT:
                        rbVMix_Mix.Checked = true;
                        break;

                    case RenlaNix.CIPRemoteConstants.VideoFX.EnumVideoFX_WIPELR:
                        this.rbVWipe.Checked = true;
                        // Selects by text, which matches because the same resource keys filled the
                        // list above. This raises cbWipe_SelectedIndexChanged, and the Wipe radio
                        // button is already checked by then.
                        this.cbWipeBis.SelectedItem = JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_WIPELR");
                        break;

                    case RenlaNix.CIPRemoteConstants.VideoFX.EnumVideoFX_WIPERL:
                        this.rbVWipe.Checked = true;
                        this.cbWipeBis.SelectedItem = JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_WIPERL");
                        break;

                    case RenlaNix.CIPRemoteConstants.VideoFX.EnumVideoFX_BLACK_FADE_IN:
                        rbVFadeFromBlack.Checked = true;
                        break;

                    case RenlaNix.CIPRemoteConstants.VideoFX.EnumVideoFX_BLACK_FADE_OUT:
                        rbVFadeToBlack.Checked = true;
                        break;

                    case RenlaNix.CIPRemoteConstants.VideoFX.EnumVideoFX_BLACK_FADE_IN_OUT:
                        rbVFadeToFRomBlack.Checked = true;
                        break;
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region Form Controls handling

        private void OK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The radio buttons share one group box, so at most one of these independent
                // checks applies. If none is checked, or Wipe has no direction chosen, the
                // previous effect bytes are kept.
                if ((rbVCut_Cut.Checked))
                {
                    m_Veffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.VideoFX.EnumVideoFX_CUT);
                    m_Aeffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.AudioFX.EnumAudioFX_CUT);
                }
                if ((rbVCut_Mix.Checked))
                {
                    m_Veffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.VideoFX.EnumVideoFX_CUT);
                    m_Aeffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.AudioFX.EnumAudioFX_MIX);
                }

                if ((rbVMix_Mix.Checked))
                {
                    m_Veffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.VideoFX.EnumVideoFX_SOFT);
                    m_Aeffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.AudioFX.EnumAudioFX_SOFT);
                }

                if (rbVWipe.Checked)
                {
                    // Index -1 (no direction) matches neither branch.
                    if (cbWipeBis.SelectedIndex == 0)
                    {
                        m_Veffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.VideoFX.EnumVideoFX_WIPELR);
                        m_Aeffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.AudioFX.EnumAudioFX_SOFT);
                    }
                    else if (cbWipeBis.SelectedIndex == 1)
                    {
                        m_Veffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.VideoFX.EnumVideoFX_WIPERL);
                        m_Aeffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.AudioFX.EnumAudioFX_SOFT);
                    }
                }

                // Fade buttons pair each video fade with the audio fade of the same kind, as the
                // mute labels beside them show.
                if ((rbVFadeFromBlack.Checked))
                {
                    m_Veffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.VideoFX.EnumVideoFX_BLACK_FADE_IN);
                    m_Aeffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.AudioFX.EnumAudioFX_BLACK_FADE_IN);
                }
                if ((rbVFadeToBlack.Checked))
                {
                    m_Veffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.VideoFX.EnumVideoFX_BLACK_FADE_OUT);
                    m_Aeffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.AudioFX.EnumAudioFX_BLACK_FADE_OUT);
                }
                if ((rbVFadeToFRomBlack.Checked))
                {
                    m_Veffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.VideoFX.EnumVideoFX_BLACK_FADE_IN_OUT);
                    m_Aeffect = Convert.ToByte(RenlaNix.CIPRemoteConstants.AudioFX.EnumAudioFX_BLACK_FADE_IN_OUT);
                }

                // Durations are not set here; they already hold whatever the duration list handler
                // last computed. The designer gives OK a DialogResult of OK.
                this.Close();
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbVEDuration_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            EffectDuration duree = null;
            try
            {
                // Index 0 opens the EffectDuration dialog. On OK, its text is added and selected,
                // which re-enters this handler with an index of 2 or more. That pass parses the
                // text into both durations, and the line after it sets the video duration again.
                // On cancel, "customize" stays selected and the durations are unchanged.
                if (cbVEDuration.SelectedIndex == 0)
                {
                    duree = new EffectDuration(m_LSM_Video);
                    // Set the form location manually to to have it centered regarding its parent window and not the entire screen
                    duree.StartPosition = FormStartPosition.Manual;
                    ScreenManager.ScreenManager.SetFormLocation(duree, Owner);

                    System.Windows.Forms.DialogResult sortie = duree.ShowDialog(this);
                    if (sortie == System.Windows.Forms.DialogResult.OK)
                    {
                        cbVEDuration.Items.Add(duree.Duration);
                        cbVEDuration.SelectedItem = duree.Duration;
                        m_DurFxVideo = TimeCode.TransformStringToField(duree.Duration, m_LSM_Video);
                    }
                }
                else if (cbVEDuration.SelectedIndex == 1)
                {
                    // Index 1 finds the default string in the list. Selecting it re-enters this
                    // handler, which parses the text; the setting value is then written over that.
                    int lIndex = 0;

                    for (lIndex = 0; lIndex < cbVEDuration.Items.Count; lIndex++)
                    {
                        if (cbVEDuration.Items[lIndex].Equals(m_VideoFxDefaultDuration))
                        {
                            cbVEDuration.SelectedIndex = lIndex;
                            m_DurFxVideo = PLsetting.VideoEffectDuration;
                            break;
                        }
                    }

                    //in the case of a direct start on a effect time
                    if (lIndex >= cbVEDuration.Items.Count)
                    {
                        // The default string is not yet listed, so it is added and selected, and
                        // the stored default is applied as the video duration.
                        cbVEDuration.Items.Add(m_VideoFxDefaultDuration);
                        cbVEDuration.SelectedItem = m_VideoFxDefaultDuration;
                        m_DurFxVideo = PLsetting.VideoEffectDuration;
                    }

                    // audioFx is assumed to be the same as videoFx
                    m_DurFxAudio = m_DurFxVideo;
                }
                else //selection d'un elem
                {
                    // Any other item is a duration string, parsed with the current video format;
                    // for example, a preset item yields that preset's value.
                    m_DurFxVideo = TimeCode.TransformStringToField(cbVEDuration.SelectedItem.ToString(), m_LSM_Video);
                    // audioFx is assumed to be the same as videoFx
                    m_DurFxAudio = m_DurFxVideo;
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Runs on every path, so the duration dialog created for index 0 is always
                    // disposed, even when showing it throws.
                    if (duree != null)
                    {
                        duree.Dispose();
                        duree = null;
                    }
                }
                catch (Exception ex)
                {
                    global::Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        private void cbWipe_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Choosing a direction also checks Wipe, so OK_Click applies that direction.
                if (!rbVWipe.Checked)
                    rbVWipe.Checked = true;
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Pads seconds and frames to two digits each and joins them with "s"; 1 second and 5
        /// frames gives "01s05". On any exception it logs the error and returns an empty string.
        /// </summary>
        private string TransformFieldToString(TimeCode timeCode)
        {
            string second, image;

            string Effect;

            try
            {
                second = timeCode.Second.ToString();
                image = timeCode.Frame.ToString();
                if (second.Length < 2)
                {
                    second = "0" + second;
                }
                if (image.Length < 2)
                {
                    image = "0" + image;
                }
                Effect = second + "s" + image;
                return Effect;
            }
			catch (Exception e)
			{
				global::Log.CLog.Log.AddException(m_LogType, e);
				return "";
			}
        }

        #endregion

        #region Other Form Control handling functions

        /// <summary>
        /// Wired to CheckedChanged but empty, like the next few handlers; the selection is read
        /// only in OK_Click.
        /// </summary>
        private void rbVCut_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void rbVMix_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void rbVWipe_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void cbWipe_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void cbVEDuration_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Suppresses every key press on the duration list, so the control does not receive
                // the KeyPress event for it.
                e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
             
        private void gbVeffect_Enter(object sender, EventArgs e)
        {
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it can be null here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places every radio button in gbVeffect so they act as one group, and makes both combo
        /// boxes DropDownList so only listed items can be picked. It also adds everything to
        /// pnlControls, which comes from IpdForm, and maps Enter and Escape to OK and Cancel
        /// through AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbVeffect = new System.Windows.Forms.GroupBox();
            this.lbFadeToFromMute = new System.Windows.Forms.Label();
            this.lbFadeToMute = new System.Windows.Forms.Label();
            this.lbFadeFromMute = new System.Windows.Forms.Label();
            this.cbWipeBis = new System.Windows.Forms.ComboBox();
            this.lbWipe_Mix = new System.Windows.Forms.Label();
            this.lbMix_Mix = new System.Windows.Forms.Label();
            this.lbCut_Mix = new System.Windows.Forms.Label();
            this.lbCut_Cut = new System.Windows.Forms.Label();
            this.lbAudioEffect = new System.Windows.Forms.Label();
            this.lbVideoEffect = new System.Windows.Forms.Label();
            this.rbVFadeToFRomBlack = new System.Windows.Forms.RadioButton();
            this.rbVFadeToBlack = new System.Windows.Forms.RadioButton();
            this.rbVFadeFromBlack = new System.Windows.Forms.RadioButton();
            this.rbVCut_Mix = new System.Windows.Forms.RadioButton();
            this.cbVEDuration = new System.Windows.Forms.ComboBox();
            this.lbVeffect = new System.Windows.Forms.Label();
            this.rbVWipe = new System.Windows.Forms.RadioButton();
            this.rbVMix_Mix = new System.Windows.Forms.RadioButton();
            this.rbVCut_Cut = new System.Windows.Forms.RadioButton();
            this.OK = new LorviDor.IpdButton();
            this.Cancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.gbVeffect.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.Cancel);
            this.pnlControls.Controls.Add(this.OK);
            this.pnlControls.Controls.Add(this.gbVeffect);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(384, 347);
            // 
            // gbVeffect
            // 
            this.gbVeffect.Controls.Add(this.lbFadeToFromMute);
            this.gbVeffect.Controls.Add(this.lbFadeToMute);
            this.gbVeffect.Controls.Add(this.lbFadeFromMute);
            this.gbVeffect.Controls.Add(this.cbWipeBis);
            this.gbVeffect.Controls.Add(this.lbWipe_Mix);
            this.gbVeffect.Controls.Add(this.lbMix_Mix);
            this.gbVeffect.Controls.Add(this.lbCut_Mix);
            this.gbVeffect.Controls.Add(this.lbCut_Cut);
            this.gbVeffect.Controls.Add(this.lbAudioEffect);
            this.gbVeffect.Controls.Add(this.lbVideoEffect);
            this.gbVeffect.Controls.Add(this.rbVFadeToFRomBlack);
            this.gbVeffect.Controls.Add(this.rbVFadeToBlack);
            this.gbVeffect.Controls.Add(this.rbVFadeFromBlack);
            this.gbVeffect.Controls.Add(this.rbVCut_Mix);
            this.gbVeffect.Controls.Add(this.cbVEDuration);
            this.gbVeffect.Controls.Add(this.lbVeffect);
            this.gbVeffect.Controls.Add(this.rbVWipe);
            this.gbVeffect.Controls.Add(this.rbVMix_Mix);
            this.gbVeffect.Controls.Add(this.rbVCut_Cut);
            this.gbVeffect.Location = new System.Drawing.Point(9, 14);
            this.gbVeffect.Name = "gbVeffect";
            this.gbVeffect.Size = new System.Drawing.Size(366, 299);
            this.gbVeffect.TabIndex = 1;
            this.gbVeffect.TabStop = false;
            this.gbVeffect.Text = "Effect";
            this.gbVeffect.Enter += new System.EventHandler(this.gbVeffect_Enter);
            // 
            // lbFadeToFromMute
            // 
            this.lbFadeToFromMute.AutoSize = true;
            this.lbFadeToFromMute.Location = new System.Drawing.Point(236, 207);
            this.lbFadeToFromMute.Name = "lbFadeToFromMute";
            this.lbFadeToFromMute.Size = new System.Drawing.Size(101, 13);
            this.lbFadeToFromMute.TabIndex = 19;
            this.lbFadeToFromMute.Text = "V fade to/from mute";
            // 
            // lbFadeToMute
            // 
            this.lbFadeToMute.AutoSize = true;
            this.lbFadeToMute.Location = new System.Drawing.Point(236, 182);
            this.lbFadeToMute.Name = "lbFadeToMute";
            this.lbFadeToMute.Size = new System.Drawing.Size(69, 13);
            this.lbFadeToMute.TabIndex = 18;
            this.lbFadeToMute.Text = "Fade to mute";
            // 
            // lbFadeFromMute
            // 
            this.lbFadeFromMute.AutoSize = true;
            this.lbFadeFromMute.Location = new System.Drawing.Point(236, 157);
            this.lbFadeFromMute.Name = "lbFadeFromMute";
            this.lbFadeFromMute.Size = new System.Drawing.Size(80, 13);
            this.lbFadeFromMute.TabIndex = 17;
            this.lbFadeFromMute.Text = "Fade from mute";
            // 
            // cbWipeBis
            // 
            this.cbWipeBis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWipeBis.Location = new System.Drawing.Point(95, 127);
            this.cbWipeBis.Name = "cbWipeBis";
            this.cbWipeBis.Size = new System.Drawing.Size(96, 21);
            this.cbWipeBis.TabIndex = 10;
            this.cbWipeBis.SelectedIndexChanged += new System.EventHandler(this.cbWipe_SelectedIndexChanged);
            // 
            // lbWipe_Mix
            // 
            this.lbWipe_Mix.AutoSize = true;
            this.lbWipe_Mix.Location = new System.Drawing.Point(236, 130);
            this.lbWipe_Mix.Name = "lbWipe_Mix";
            this.lbWipe_Mix.Size = new System.Drawing.Size(23, 13);
            this.lbWipe_Mix.TabIndex = 16;
            this.lbWipe_Mix.Text = "Mix";
            // 
            // lbMix_Mix
            // 
            this.lbMix_Mix.AutoSize = true;
            this.lbMix_Mix.Location = new System.Drawing.Point(236, 105);
            this.lbMix_Mix.Name = "lbMix_Mix";
            this.lbMix_Mix.Size = new System.Drawing.Size(23, 13);
            this.lbMix_Mix.TabIndex = 15;
            this.lbMix_Mix.Text = "Mix";
            // 
            // lbCut_Mix
            // 
            this.lbCut_Mix.AutoSize = true;
            this.lbCut_Mix.Location = new System.Drawing.Point(236, 80);
            this.lbCut_Mix.Name = "lbCut_Mix";
            this.lbCut_Mix.Size = new System.Drawing.Size(23, 13);
            this.lbCut_Mix.TabIndex = 14;
            this.lbCut_Mix.Text = "Mix";
            // 
            // lbCut_Cut
            // 
            this.lbCut_Cut.AutoSize = true;
            this.lbCut_Cut.Location = new System.Drawing.Point(236, 55);
            this.lbCut_Cut.Name = "lbCut_Cut";
            this.lbCut_Cut.Size = new System.Drawing.Size(23, 13);
            this.lbCut_Cut.TabIndex = 13;
            this.lbCut_Cut.Text = "Cut";
            // 
            // lbAudioEffect
            // 
            this.lbAudioEffect.AutoSize = true;
            this.lbAudioEffect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAudioEffect.Location = new System.Drawing.Point(236, 26);
            this.lbAudioEffect.Name = "lbAudioEffect";
            this.lbAudioEffect.Size = new System.Drawing.Size(83, 15);
            this.lbAudioEffect.TabIndex = 12;
            this.lbAudioEffect.Text = "Audio Effect";
            // 
            // lbVideoEffect
            // 
            this.lbVideoEffect.AutoSize = true;
            this.lbVideoEffect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVideoEffect.Location = new System.Drawing.Point(13, 26);
            this.lbVideoEffect.Name = "lbVideoEffect";
            this.lbVideoEffect.Size = new System.Drawing.Size(83, 15);
            this.lbVideoEffect.TabIndex = 11;
            this.lbVideoEffect.Text = "Video Effect";
            // 
            // rbVFadeToFRomBlack
            // 
            this.rbVFadeToFRomBlack.AutoSize = true;
            this.rbVFadeToFRomBlack.Location = new System.Drawing.Point(16, 205);
            this.rbVFadeToFRomBlack.Name = "rbVFadeToFRomBlack";
            this.rbVFadeToFRomBlack.Size = new System.Drawing.Size(122, 17);
            this.rbVFadeToFRomBlack.TabIndex = 10;
            this.rbVFadeToFRomBlack.TabStop = true;
            this.rbVFadeToFRomBlack.Text = "V fade to/from black";
            this.rbVFadeToFRomBlack.UseVisualStyleBackColor = true;
            // 
            // rbVFadeToBlack
            // 
            this.rbVFadeToBlack.AutoSize = true;
            this.rbVFadeToBlack.Location = new System.Drawing.Point(16, 180);
            this.rbVFadeToBlack.Name = "rbVFadeToBlack";
            this.rbVFadeToBlack.Size = new System.Drawing.Size(90, 17);
            this.rbVFadeToBlack.TabIndex = 9;
            this.rbVFadeToBlack.TabStop = true;
            this.rbVFadeToBlack.Text = "Fade to black";
            this.rbVFadeToBlack.UseVisualStyleBackColor = true;
            // 
            // rbVFadeFromBlack
            // 
            this.rbVFadeFromBlack.AutoSize = true;
            this.rbVFadeFromBlack.Location = new System.Drawing.Point(16, 155);
            this.rbVFadeFromBlack.Name = "rbVFadeFromBlack";
            this.rbVFadeFromBlack.Size = new System.Drawing.Size(101, 17);
            this.rbVFadeFromBlack.TabIndex = 8;
            this.rbVFadeFromBlack.TabStop = true;
            this.rbVFadeFromBlack.Text = "Fade from black";
            this.rbVFadeFromBlack.UseVisualStyleBackColor = true;
            // 
            // rbVCut_Mix
            // 
            this.rbVCut_Mix.AutoSize = true;
            this.rbVCut_Mix.Location = new System.Drawing.Point(16, 78);
            this.rbVCut_Mix.Name = "rbVCut_Mix";
            this.rbVCut_Mix.Size = new System.Drawing.Size(41, 17);
            this.rbVCut_Mix.TabIndex = 7;
            this.rbVCut_Mix.TabStop = true;
            this.rbVCut_Mix.Text = "Cut";
            this.rbVCut_Mix.UseVisualStyleBackColor = true;
            // 
            // cbVEDuration
            // 
            this.cbVEDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVEDuration.FormattingEnabled = true;
            this.cbVEDuration.Location = new System.Drawing.Point(95, 265);
            this.cbVEDuration.Name = "cbVEDuration";
            this.cbVEDuration.Size = new System.Drawing.Size(96, 21);
            this.cbVEDuration.TabIndex = 6;
            this.cbVEDuration.SelectedIndexChanged += new System.EventHandler(this.cbVEDuration_SelectedIndexChanged);
            this.cbVEDuration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbVEDuration_KeyDown);
            // 
            // lbVeffect
            // 
            this.lbVeffect.AutoSize = true;
            this.lbVeffect.Location = new System.Drawing.Point(13, 268);
            this.lbVeffect.Name = "lbVeffect";
            this.lbVeffect.Size = new System.Drawing.Size(76, 13);
            this.lbVeffect.TabIndex = 3;
            this.lbVeffect.Text = "Effect duration";
            // 
            // rbVWipe
            // 
            this.rbVWipe.AutoSize = true;
            this.rbVWipe.Location = new System.Drawing.Point(16, 128);
            this.rbVWipe.Name = "rbVWipe";
            this.rbVWipe.Size = new System.Drawing.Size(50, 17);
            this.rbVWipe.TabIndex = 2;
            this.rbVWipe.TabStop = true;
            this.rbVWipe.Text = "Wipe";
            this.rbVWipe.UseVisualStyleBackColor = true;
            this.rbVWipe.CheckedChanged += new System.EventHandler(this.rbVWipe_CheckedChanged);
            // 
            // rbVMix_Mix
            // 
            this.rbVMix_Mix.AutoSize = true;
            this.rbVMix_Mix.Location = new System.Drawing.Point(16, 103);
            this.rbVMix_Mix.Name = "rbVMix_Mix";
            this.rbVMix_Mix.Size = new System.Drawing.Size(41, 17);
            this.rbVMix_Mix.TabIndex = 1;
            this.rbVMix_Mix.TabStop = true;
            this.rbVMix_Mix.Text = "Mix";
            this.rbVMix_Mix.UseVisualStyleBackColor = true;
            this.rbVMix_Mix.CheckedChanged += new System.EventHandler(this.rbVMix_CheckedChanged);
            // 
            // rbVCut_Cut
            // 
            this.rbVCut_Cut.AutoSize = true;
            this.rbVCut_Cut.Location = new System.Drawing.Point(16, 53);
            this.rbVCut_Cut.Name = "rbVCut_Cut";
            this.rbVCut_Cut.Size = new System.Drawing.Size(41, 17);
            this.rbVCut_Cut.TabIndex = 0;
            this.rbVCut_Cut.TabStop = true;
            this.rbVCut_Cut.Text = "Cut";
            this.rbVCut_Cut.UseVisualStyleBackColor = true;
            this.rbVCut_Cut.CheckedChanged += new System.EventHandler(this.rbVCut_CheckedChanged);
            // 
            // OK
            // 
            this.OK.AutoCheck = false;
            this.OK.AutoPaintButton = true;
            this.OK.BackColor = System.Drawing.Color.Transparent;
            this.OK.ButtonColorFrom = System.Drawing.Color.White;
            this.OK.ButtonColorTo = System.Drawing.Color.Gray;
            this.OK.Checked = false;
            this.OK.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.OK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.OK.EnabledColorTo = System.Drawing.Color.White;
            this.OK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OK.ForeColorButton = System.Drawing.Color.Black;
            this.OK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.OK.IndexImageChecked = -1;
            this.OK.IndexImageDisable = -1;
            this.OK.IndexImageEnable = -1;
            this.OK.IndexImageMouseHover = -1;
            this.OK.LinkSurroundToAutoCheck = false;
            this.OK.Location = new System.Drawing.Point(250, 319);
            this.OK.MyImageList = null;
            this.OK.Name = "OK";
            this.OK.NextControlToFocus = null;
            this.OK.PreviousControlToFocus = null;
            this.OK.RadiusButton = 2F;
            this.OK.ResizeSurroundedButton = 4;
            this.OK.ShowFocus = true;
            this.OK.Size = new System.Drawing.Size(60, 20);
            this.OK.SpaceSeparator = false;
            this.OK.Surround = false;
            this.OK.SurroundAllow = false;
            this.OK.SurroundColor = System.Drawing.Color.Empty;
            this.OK.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.OK.TabIndex = 3;
            this.OK.TabStop = false;
            this.OK.Text = "Ok";
            this.OK.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.OK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.OK.TextButton = "Ok";
            this.OK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.AutoCheck = false;
            this.Cancel.AutoPaintButton = true;
            this.Cancel.BackColor = System.Drawing.Color.Transparent;
            this.Cancel.ButtonColorFrom = System.Drawing.Color.White;
            this.Cancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.Cancel.Checked = false;
            this.Cancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.Cancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.Cancel.EnabledColorTo = System.Drawing.Color.White;
            this.Cancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cancel.ForeColorButton = System.Drawing.Color.Black;
            this.Cancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.Cancel.IndexImageChecked = -1;
            this.Cancel.IndexImageDisable = -1;
            this.Cancel.IndexImageEnable = -1;
            this.Cancel.IndexImageMouseHover = -1;
            this.Cancel.LinkSurroundToAutoCheck = false;
            this.Cancel.Location = new System.Drawing.Point(316, 319);
            this.Cancel.MyImageList = null;
            this.Cancel.Name = "Cancel";
            this.Cancel.NextControlToFocus = null;
            this.Cancel.PreviousControlToFocus = null;
            this.Cancel.RadiusButton = 2F;
            this.Cancel.ResizeSurroundedButton = 4;
            this.Cancel.ShowFocus = true;
            this.Cancel.Size = new System.Drawing.Size(60, 20);
            this.Cancel.SpaceSeparator = false;
            this.Cancel.Surround = false;
            this.Cancel.SurroundAllow = false;
            this.Cancel.SurroundColor = System.Drawing.Color.Empty;
            this.Cancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.Cancel.TabIndex = 4;
            this.Cancel.TabStop = false;
            this.Cancel.Text = "Cancel";
            this.Cancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.Cancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.Cancel.TextButton = "Cancel";
            this.Cancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // VA__Effect
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(389, 370);
            this.Name = "VA__Effect";
            this.Text = "Define Audio/Video Effect";
            this.pnlControls.ResumeLayout(false);
            this.gbVeffect.ResumeLayout(false);
            this.gbVeffect.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
