/*
 * Runs a dialog for adding or editing a timeline transition effect. It sets the target tracks, the
 * cut/mix/wipe type, an even duration in frames, a before/centered/after position, optional start
 * and end GPI pulses, and whether the effect applies to every transition between the marks. Each
 * full constructor fills the controls from user settings in Init. The Load handler then overrides
 * them from m_Param, which holds either the edited effect or the last accepted parameter kept in
 * s_Param. CheckStates recomputes enabling, colours and width after most changes. On OK,
 * CreateParam reads the controls back into m_Param and s_Param.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using TleDataClasses;
using IpdDataObject;
using LorviDor.TimeCodeEdit;
using TimeLineObjects;
using JallaDex;
using UserManager;
using Settings;
using SettingsID = Settings.CSettingInfo.SettingsID;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public partial class FormTransition : LorviDor.IpdForm
    {
        #region CONST, MEMBERS
        /// <summary>
        /// Effect type codes kept in TleEffect.Type; GetEffectType and SetParam convert between
        /// them and the radio buttons, with wipe codes 3 to 6 following cboWipe indexes 0 to 3 in
        /// order.
        /// </summary>
        private const Byte TIMELINE_EFFECT_CUT = 1;
        private const Byte TIMELINE_EFFECT_MIX = 2;
        private const Byte TIMELINE_EFFECT_WIPE_LR = 3;
        private const Byte TIMELINE_EFFECT_WIPE_RL = 4;
        private const Byte TIMELINE_EFFECT_WIPE_UD = 5;
        private const Byte TIMELINE_EFFECT_WIPE_DU = 6;

        /// <summary>
        /// True while the GPI panel is expanded, so FormTransition_Move stops recording the
        /// collapsed location.
        /// </summary>
        private bool FormMovedWhenExtented;
        /// <summary>
        /// Init lists each enabled output of this object in the two GPI combos and takes the
        /// default pulse duration from its first entry; when it is null the combos stay empty.
        /// </summary>
        private InfoGPIOuts m_gpiouts;

        public static TleTransitionEffectParam S_Param;

        // Si la valeur de ce paramètre n'est pas nulle, alors les attributs par défaut
        // seront ceux de ce paramètre
        private static TleTransitionEffectParam s_Param = null;
        /// <summary>
        /// Clears the remembered parameter, so the next add-mode dialog keeps the setting-based
        /// defaults from Init.
        /// </summary>
        public static void ResetParam()
        {
            s_Param = null;
        }
        /// <summary>
        /// Replaces the remembered parameter; the next add-mode dialog copies this reference into
        /// m_Param and shows it on load.
        /// </summary>
        public static void ResetParam(TleTransitionEffectParam _param)
        {
            s_Param = _param;
        }

        /// <summary>
        /// Only SelectionColor is read from it, to colour the selected track buttons.
        /// </summary>
        private TleConfig m_Config;
        /// <summary>
        /// True for the add constructor and false for edit; CheckStates picks the Add or Modify
        /// captions from it.
        /// </summary>
        private bool m_Add;
        /// <summary>
        /// Track buttons whose Tag index is not below this count are hidden. Example: 3 shows V, A1
        /// and A2 and hides A3 and A4.
        /// </summary>
        private int m_Tracks;
        private bool m_HasMarks;
        /// <summary>
        /// Indexes of the selected tracks, with 0 for the V button and 1 to 4 for A1 to A4;
        /// btnTrack_Click toggles them and CreateParam passes the list to the new parameter.
        /// </summary>
        private List<int> m_SelectedTracks;
        private TleTransitionEffectParam m_Param;
        public TleTransitionEffectParam Param
        {
            get { return m_Param; }
            set { m_Param = value; }
        }
        /// <summary>
        /// CheckStates refreshes this from chkApply, but only when the timeline has marks;
        /// otherwise it stays false.
        /// </summary>
        private bool m_ApplyEffectBetweenMarkInMarkOut;
        public bool ApplyEffectBetweenMarkInMarkOut { get { return m_ApplyEffectBetweenMarkInMarkOut; } }

        /// <summary>
        /// Follows chkOvw only while the effect applies between marks; it is forced to false when
        /// that option is off.
        /// </summary>
        private bool m_Overwrite;
        public bool Overwrite { get { return m_Overwrite; } }
        #endregion

        #region BUILD
        /// <summary>
        /// Log category passed to every log call in this form.
        /// </summary>
        private int m_LogType = 22;

        /// <summary>
        /// Byte handed to every TimeCode built here, for the duration and the pulse fields; the
        /// constructor argument replaces it.
        /// </summary>
        private Byte m_Format = 1;
        /// <summary>
        /// Form location recorded while the GPI panel is collapsed. Point.Empty means nothing has
        /// been recorded yet, and in that case collapsing leaves the form where it is.
        /// </summary>
        private Point m_ReducedPositionLocation = Point.Empty;

        /// <summary>
        /// Builds only the controls and captions; Init is not called, so config, tracks and
        /// selection stay unset.
        /// </summary>
        public FormTransition()
        {
            InitializeComponent();
            ChangeLanguage();
        }
        // Ajout d'un effet de transition
        public FormTransition(Byte _formatForPulseDur, int _tracks, UInt16 _selTracks, bool _hasMarks, InfoGPIOuts _gpiouts, TleConfig _config)
        {
            // InitializeComponent must run first, because ChangeLanguage and Init write into the
            // controls it creates.
            InitializeComponent();
            ChangeLanguage();
            m_Config = _config;
            m_gpiouts = _gpiouts;
            m_Tracks = _tracks;
            m_HasMarks = _hasMarks;
            m_Add = true;
            // Turns the UInt16 track mask into a list of track indexes.
            m_SelectedTracks = TimeLineUtil.FromTracks(_selTracks);
            m_Format = _formatForPulseDur;
            // Reuses the last accepted parameter, if any, as the starting values; Load applies it
            // after the defaults set by Init.
            m_Param = s_Param;
            Init();
        }

        // Edition d'un effet de transition
        public FormTransition(Byte _formatForPulseDur, int _tracks, UInt16 _selTracks, bool _hasMarks, TleEffect _param, InfoGPIOuts _gpiouts, TleConfig _config)
        {
            InitializeComponent();
            ChangeLanguage();
            m_Config = _config;
            m_gpiouts = _gpiouts;
            m_Tracks = _tracks;
            m_HasMarks = _hasMarks;
            m_Add = false;
            m_SelectedTracks = TimeLineUtil.FromTracks(_selTracks);
            m_Format = _formatForPulseDur;
            // Builds the parameter around the selected tracks and the setting-based position, then
            // replaces Effect with the edited effect, so SetParam shows that effect's own type,
            // duration, GPIs and position.
            TimeLineConstants.EffectPosition epos = GetEffectPositionSettings(SettingsID.TransitionEffectPosition);
            m_Param = new TleTransitionEffectParam(m_SelectedTracks, epos, 0x00, null, null, null);
            m_Param.Effect = _param;
            Init();
        }

        // Chargement du formulaire
        private void FormTransition_Load(object sender, EventArgs e)
        {
            try
            {
                TimeCode duration = new TimeCode();
                // Sets the user's default duration first; SetParam then overrides it when m_Param
                // is not null.
                UserManager.CUserManager.UserManager.GetUserSetting(SettingsID.TransitionEffectDuration, ref duration);
                this.numDur.Value = duration.Frame;
                SetParam(m_Param);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                // If the setting read fails, or its frame count is outside the range of numDur,
                // the duration falls back to 10 frames.
                this.numDur.Value = 10;
            }
        }
        private void FormTransition_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Validation and saving happen only on OK; Cancel closes without touching m_Param
                // or s_Param.
                if (this.DialogResult == DialogResult.OK)
                {
                    // The duration check is skipped while numDur is disabled, which is the case
                    // when Cut is selected.
                    if (this.numDur.Enabled)
                    {
                        int value = (int)this.numDur.Value;

                        // Below 2 frames the error is shown and the close is cancelled, so the
                        // dialog stays open for correction.
                        if (value < 2)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_FORMTRANS_ATLEAST2"), JallaDex.JallaDex.RessourceManager.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Log.CLog.Log.AddError(m_LogType, "FormTransition TC error; value = " + value);
                            e.Cancel = true;
                            return;
                        }
                        else if (value % 2 != 0)
                        {
                            value--; // Need an even value
                            this.numDur.Value--;
                        }
                    }
                    // The designer already caps GPIAdvance at 40; this keeps the stored advance
                    // within the same limit.
                    if (GPIAdvance.Value > 40)
                    {
                        GPIAdvance.Value = 40;
                    }
                    // CreateParam reads tracks, position, type, duration and GPIs, but the advance
                    // is not among its inputs, so it is copied in afterwards.
                    m_Param = CreateParam();
                    m_Param.Effect.GPIAdvance = Convert.ToInt32(GPIAdvance.Value);
                    // Remembered so that the next add-mode dialog opens with these values.
                    s_Param = m_Param;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        // Set EffectPosition (before, centered, after)
        private TimeLineConstants.EffectPosition GetEffectPositionSettings(SettingsID settingsId)
        {
            // Before is kept when the setting matches none of the three cases below.
            CSettingList.TransitionEffectPosition epos = CSettingList.TransitionEffectPosition.Before;
            TimeLineConstants.EffectPosition epositionOutput = TimeLineConstants.EffectPosition.EFFECT_POSITION_BEFORE;
            UserManager.CUserManager.UserManager.GetUserSetting(settingsId, ref epos);

            CSettingList.TransitionEffectPosition coucou = epos;
            switch (coucou)
            {
                case CSettingList.TransitionEffectPosition.Before:
                    epositionOutput = TimeLineConstants.EffectPosition.EFFECT_POSITION_BEFORE;
                    break;
                case CSettingList.TransitionEffectPosition.Centered:
                    epositionOutput = TimeLineConstants.EffectPosition.EFFECT_POSITION_CENTERED;
                    break;
                case CSettingList.TransitionEffectPosition.After:
                    epositionOutput = TimeLineConstants.EffectPosition.EFFECT_POSITION_AFTER;
                    break;
            }
            return epositionOutput;
        }
        // Le formulaire est utilisé en mode édition => on initialise les contrôles à partir du paramètre paru
        private void SetParam(TleTransitionEffectParam _param)
        {
            try
            {
                // A null parameter keeps the defaults that Init already set.
                if (_param == null)
                    return;
                TimeCode tc;

                // Stored durations count twice the frames shown, mirroring duration * 2 in
                // CreateParam. Example: an IRQ count of 20 shows 10 frames.
                this.numDur.Value = (int)(_param.Effect.Duration.ToIRQWithDate() / 2);
                // Either GPI turns the link on. The Enabled values set in this block are
                // recomputed from the check box states by the CheckStates call at the end.
                if (_param.Effect.GpiStart != null || _param.Effect.GpiEnd != null)
                {  // Sinon: les combos GPI sont grisées & non sélectionnées
                    // Pour réactiver la comboBox
                    chkLinkGPI.Enabled = true;
                    // When Checked changes it raises chk_CheckedChanged, which runs CheckStates at
                    // once.
                    chkLinkGPI.Checked = true;
                    chkStartGPI.Enabled = true;
                    chkEndGPI.Checked = true;

                    if (_param.Effect.GpiStart != null)
                    {
                        chkStartGPI.Checked = true;
                        cboStartGPI.Enabled = true;
                        // The item is matched by its output number, since only enabled outputs
                        // are listed in Init.
                        cboStartGPI.SelectedItem = _param.Effect.GpiStart.GpiNum;
                        cbGPIStartType.Enabled = true;
                        // GpiType values start at 1 and Init lists the combo items in that order,
                        // so index = type - 1. A type of 0 gives -1, which clears the selection
                        // and is reset to 0 below; any other out-of-range value throws and ends
                        // SetParam through the catch.
                        cbGPIStartType.SelectedIndex = ((int)_param.Effect.GpiStart.GpiType) - 1;
                        if (cbGPIStartType.SelectedIndex == -1)
                        {
                            Log.CLog.Log.AddError(m_LogType, "Formtransition param.Effect.GpiStart.GpiType= " + _param.Effect.GpiStart.GpiType);
                            cbGPIStartType.SelectedIndex = 0;
                        }
                        tc = new TimeCode(m_Format);
                        // PulseDuration is kept in IRQ units. Splitting it into seconds and frames
                        // gives the SSsFF text that the 00s00 mask expects and that GetGpi parses
                        // back. Example: 3 seconds and 12 frames show as 03s12.
                        tc.SetIRQ((uint)_param.Effect.GpiStart.PulseDuration);
                        pulseDurationStart.Text = tc.Second.ToString("00") + "s" + tc.Frame.ToString("00");
                    }
                    else
                    {
                        chkStartGPI.Checked = false;
                        cboStartGPI.Enabled = false;
                        cbGPIStartType.Enabled = false;
                    }

                    if (_param.Effect.GpiEnd != null)
                    {
                        chkEndGPI.Checked = true;
                        cboEndGPI.Enabled = true;
                        cboEndGPI.SelectedItem = _param.Effect.GpiEnd.GpiNum;
                        cbGPIEndType.Enabled = true;
                        cbGPIEndType.SelectedIndex = ((int)_param.Effect.GpiEnd.GpiType) - 1;
                        if (cbGPIEndType.SelectedIndex == -1)
                        {
                            Log.CLog.Log.AddError(m_LogType, "Formtransition param.Effect.GpiEnd.GpiType= " + _param.Effect.GpiEnd.GpiType);
                            cbGPIEndType.SelectedIndex = 0;
                        }
                        tc = new TimeCode(m_Format);
                        tc.SetIRQ((uint)_param.Effect.GpiEnd.PulseDuration);
                        pulseDurationEnd.Text = tc.Second.ToString("00") + "s" + tc.Frame.ToString("00");
                    }
                    else
                    {
                        chkEndGPI.Checked = false;
                        cboEndGPI.Enabled = false;
                        cbGPIEndType.Enabled = false;
                    }

                }
                else
                {
                    // With no GPI, the link check box is offered but cleared, so CheckStates
                    // disables both the start and the end controls.
                    chkLinkGPI.Enabled = true;
                    chkLinkGPI.Checked = false;
                    chkStartGPI.Enabled = false;
                    chkEndGPI.Checked = false;
                    cboStartGPI.Enabled = false;
                    cboEndGPI.Enabled = false;
                    cbGPIStartType.Enabled = false;
                    cbGPIEndType.Enabled = false;
                }

                // Type de l'effet
                if (_param.Effect.Type == TIMELINE_EFFECT_CUT)
                    rdbCut.Checked = true;
                else if (_param.Effect.Type == TIMELINE_EFFECT_MIX)
                    rdbMix.Checked = true;
                else if (_param.Effect.Type == TIMELINE_EFFECT_WIPE_LR)
                {
                    // Type wipe et position
                    rdbWipe.Checked = true;
                    // Wipe codes 3 to 6 select cboWipe indexes 0 to 3. An unknown type code
                    // changes no radio and keeps the type chosen by Init.
                    cboWipe.SelectedIndex = 0;
                }
                else if (_param.Effect.Type == TIMELINE_EFFECT_WIPE_RL)
                {
                    // Type wipe et position
                    rdbWipe.Checked = true;
                    cboWipe.SelectedIndex = 1;
                }
                else if (_param.Effect.Type == TIMELINE_EFFECT_WIPE_UD)
                {
                    // Type wipe et position
                    rdbWipe.Checked = true;
                    cboWipe.SelectedIndex = 2;
                }
                else if (_param.Effect.Type == TIMELINE_EFFECT_WIPE_DU)
                {
                    // Type wipe et position
                    rdbWipe.Checked = true;
                    cboWipe.SelectedIndex = 3;
                }
                // A value outside 0 to 40 throws here, which skips the position and CheckStates
                // steps through the catch.
                GPIAdvance.Value = _param.Effect.GPIAdvance;
                // Position de l'effet
                SetTransitionPosition(_param.Effect.Pos);
                // Runs last, so enabling and colours reflect all the values just loaded.
                CheckStates();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        // Initialisation du formulaire
        private void Init()
        {
            // Both start false; CheckStates updates them only when the timeline has marks.
            m_ApplyEffectBetweenMarkInMarkOut = false;
            m_Overwrite = false;

            // Set colors
            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

            if (m_gpiouts != null)
            {
                // Each enabled output is listed by its 1-based position, so disabled outputs leave
                // gaps. Example: with outputs 1 and 3 enabled, both combos hold 1 and 3.
                for (int i = 0; i < m_gpiouts.InfoGPIOutList.Length; i++)
                {
                    if (m_gpiouts.InfoGPIOutList[i].Value.Enabled.Value != 0)
                    {
                        cboEndGPI.Items.Add(i + 1);
                        cboStartGPI.Items.Add(i + 1);
                    }
                }


                TimeCode tc = new TimeCode(m_Format);
                // The default pulse text comes from the first output only; its value is doubled
                // into IRQ units and the result is shown for both start and end.
                tc.SetIRQ((uint)(m_gpiouts.InfoGPIOutList[0].Value.PulseDuration.Value * 2));
                pulseDurationStart.Text = tc.Second.ToString("00") + "s" + tc.Frame.ToString("00");
                pulseDurationEnd.Text = tc.Second.ToString("00") + "s" + tc.Frame.ToString("00");
            }

            // Item order must stay NONE, TIMECODE, STATIC, MOMENTARY, because SetGPI, SetParam,
            // GetGpi and the SelectedIndexChanged handlers all convert with index = GPIType - 1.
            cbGPIStartType.Items.Add(TimeLineConstants.GPIType.GPI_NONE);
            cbGPIStartType.Items.Add(TimeLineConstants.GPIType.GPI_TIMECODE);
            cbGPIStartType.Items.Add(TimeLineConstants.GPIType.GPI_STATIC);
            cbGPIStartType.Items.Add(TimeLineConstants.GPIType.GPI_MOMENTARY);

            cbGPIEndType.Items.Add(TimeLineConstants.GPIType.GPI_NONE);
            cbGPIEndType.Items.Add(TimeLineConstants.GPIType.GPI_TIMECODE);
            cbGPIEndType.Items.Add(TimeLineConstants.GPIType.GPI_STATIC);
            cbGPIEndType.Items.Add(TimeLineConstants.GPIType.GPI_MOMENTARY);



            // Preselects the first listed output when there is one; otherwise no item is selected
            // and GetGpi later reads a null item.
            if (cboStartGPI.Items.Count > 0)
                cboStartGPI.SelectedIndex = 0;
            if (cboEndGPI.Items.Count > 0)
                cboEndGPI.SelectedIndex = 0;
            // The default GPI type for both combos comes from the setting for output 1, whichever
            // output is preselected. Setting SelectedIndex also runs the handlers that enable or
            // disable the pulse fields.
            SetGPI(1);



            // type de l'effet
            CSettingList.TransitionEffectType type = CSettingList.TransitionEffectType.Mix;
            // Mix is the initial value of type; any value outside the five listed cases selects
            // Cut, with the wipe combo at its first entry.
            UserManager.CUserManager.UserManager.GetUserSetting(SettingsID.TransitionEffectType, ref type);
            TimeLineConstants.EffectPosition epos;
            switch (type)
            {
                case CSettingList.TransitionEffectType.Mix:
                    this.rdbMix.Checked = true;
                    // cboWipe always gets an index, so a later switch to Wipe has a valid
                    // direction.
                    this.cboWipe.SelectedIndex = 0;
                    break;
                case CSettingList.TransitionEffectType.WipeLR:
                    this.rdbWipe.Checked = true;
                    this.cboWipe.SelectedIndex = 0;
                    break;
                case CSettingList.TransitionEffectType.WipeRL:
                    this.rdbWipe.Checked = true;
                    this.cboWipe.SelectedIndex = 1;
                    break;
                case CSettingList.TransitionEffectType.WipeUD:
                    this.rdbWipe.Checked = true;
                    this.cboWipe.SelectedIndex = 2;
                    break;
                case CSettingList.TransitionEffectType.WipeDU:
                    this.rdbWipe.Checked = true;
                    this.cboWipe.SelectedIndex = 3;
                    break;
                default:
                    this.rdbCut.Checked = true;
                    this.cboWipe.SelectedIndex = 0;
                    break;
            }
            epos = GetEffectPositionSettings(SettingsID.TransitionEffectPosition);
            SetTransitionPosition(epos);

            // The GPI panel starts collapsed, and CheckStates narrows the form to the width of
            // pnlLeft.
            pnlRight.Visible = false;


            // chkApply is disabled in the designer and is offered only when marks exist.
            if (m_HasMarks)
            {
                chkApply.Enabled = true;
            }
            CheckStates();
        }

        /// <summary>
        /// Loads the captions from the resource manager, with label9 read through RsxMgr instead.
        /// CheckStates later replaces the Apply and title texts with the Add or Modify captions.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                this.grpTracks.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_TRACKS");
                this.groupBox2.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_TRANSFX");
                this.rdbWipe.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_WIPE");
                this.rdbMix.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_MIX");
                this.rdbCut.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_CUT");
                this.label8.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_EVENVALUE");
                this.label5.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_CENTERED");
                this.label6.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_AFTER");
                this.label4.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_BEFORE");
                this.label3.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_POSITION") + ":";
                this.label7.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_FRAMES");
                this.label2.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_DURATION") + ":";
                this.label1.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_TYPE") + ":";
                this.label12.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_OVERWRITE");
                this.label11.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_APPLYBTWINOUT");
                this.groupBox4.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_VIDEOTRANSGPI");
                this.label10.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_FIELDS");
                this.label9.Text = JallaDex.JallaDex.RsxMgr.GetString("MCTL_EFFECT_ADVANCEOF");
                this.chkEndGPI.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_ENDGPI");
                this.chkStartGPI.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_STARTGPI");
                this.chkLinkGPI.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_LINKGPITOFX");
                this.btnCancel.Text = JallaDex.JallaDex.RessourceManager.GetString("CANCEL");
                this.btnApply.Text = JallaDex.JallaDex.RessourceManager.GetString("APPLY");
                this.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_ADDTRANS");


            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        // Mise à jour des contrôles
        private void CheckStates()
        {
            try
            {
                // Texte du bouton add/modify
                if (m_Add)
                {
                    this.btnApply.Text = JallaDex.JallaDex.RessourceManager.GetString("ADD");
                    this.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_ADDTRANS");
                }
                else
                {
                    this.btnApply.Text = JallaDex.JallaDex.RessourceManager.GetString("MODIFY");
                    this.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMTRANS_MODTRANS");
                }

                // Each track button carries its track index as a string Tag (V is 0, A1 to A4 are
                // 1 to 4). Buttons at or beyond m_Tracks are hidden, and selected ones take the
                // configured selection colour.
                foreach (Control c in this.grpTracks.Controls)
                {
                    if (c is LorviDor.IpdButton)
                    {
                        LorviDor.IpdButton btn = (LorviDor.IpdButton)c;

                        if (btn.Tag is string)
                        {
                            int track = int.Parse((string)btn.Tag);
                            btn.Visible = track < m_Tracks;
                            if (track < m_Tracks)
                            {
                                if (m_SelectedTracks.Contains(track))
                                {
                                    btn.ButtonColorFrom = m_Config.SelectionColor;
                                    btn.ButtonColorTo = Color.SteelBlue;
                                }
                                else
                                {
                                    btn.ButtonColorFrom = Color.Gray;
                                    btn.ButtonColorTo = Color.DarkGray;
                                }
                            }
                        }
                    }
                }
                // The width follows the GPI panel: pnlLeft alone when collapsed, both panels when
                // expanded; the height is kept.
                if (this.pnlRight.Visible)
                {
                    Size = new Size(pnlLeft.Width + pnlRight.Width, this.Height);
                    btnViewMode2.ButtonColorFrom = Color.Orange;
                    btnViewMode2.ButtonColorTo = Color.White;
                }
                else
                {
                    Size = new Size(pnlLeft.Width, this.Height);
                    btnViewMode2.ButtonColorFrom = Color.DimGray;
                    btnViewMode2.ButtonColorTo = Color.RoyalBlue;
                }
                btnViewMode1.ButtonColorFrom = Color.Orange;
                btnViewMode1.ButtonColorTo = Color.White;

                // Without marks, the apply and overwrite flags keep the false values set by Init.
                if (m_HasMarks)
                {
                    // Récupération de la donnée apply et overwrite

                    chkOvw.Enabled = chkApply.Checked;
                    m_ApplyEffectBetweenMarkInMarkOut = chkApply.Checked;
                    if (m_ApplyEffectBetweenMarkInMarkOut)
                    {
                        m_Overwrite = chkOvw.Checked;
                    }
                    else
                        m_Overwrite = false;
                }

                // The GPI group is enabled only when the video track (0) is selected and the
                // effect is not a cut.
                this.groupBox4.Enabled = m_SelectedTracks.Contains(0) && !rdbCut.Checked;
                // Enabling chains down from the link check box to the start and end check boxes
                // and then to their output and type combos. Control.Enabled also reads false under
                // a disabled parent, so disabling groupBox4 disables all of them.
                this.chkStartGPI.Enabled = this.chkLinkGPI.Checked; ;
                this.chkEndGPI.Enabled = this.chkLinkGPI.Checked;
                this.cboStartGPI.Enabled = this.chkStartGPI.Checked && this.chkStartGPI.Enabled;
                this.cboEndGPI.Enabled = this.chkEndGPI.Checked && this.chkEndGPI.Enabled;
                this.cbGPIStartType.Enabled = this.chkStartGPI.Checked && this.chkStartGPI.Enabled;
                this.cbGPIEndType.Enabled = this.chkEndGPI.Checked && this.chkEndGPI.Enabled;

                // cboWipe follows the Wipe radio on every refresh, not only in
                // rdbCut_CheckedChanged.
                cboWipe.Enabled = rdbWipe.Checked;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }



        // Set cbo Start/End GPI
        private void SetGPI(int gpiNumber)
        {
            try
            {
                CSettingList.GPIOutputDefaultType type = CSettingList.GPIOutputDefaultType.Momentary;
                // The default-type settings IDs are consecutive from OUTPUT_1_DEF_TYPE, so output
                // n reads OUTPUT_1_DEF_TYPE + n - 1; for example, 3 reads the ID two past that of
                // output 1. Both type combos receive the same index.
                UserManager.CUserManager.UserManager.GetUserSetting((SettingsID)((int)SettingsID.OUTPUT_1_DEF_TYPE + gpiNumber - 1), ref type);
                switch (type)
                {
                    case CSettingList.GPIOutputDefaultType.Momentary:
                        // These indexes follow the item order from Init: 3 is MOMENTARY, 2 is
                        // STATIC, 1 is TIMECODE and 0 is NONE.
                        cbGPIStartType.SelectedIndex = 3;
                        cbGPIEndType.SelectedIndex = 3;
                        break;
                    case CSettingList.GPIOutputDefaultType.Static:
                        cbGPIStartType.SelectedIndex = 2;
                        cbGPIEndType.SelectedIndex = 2;
                        break;
                    case CSettingList.GPIOutputDefaultType.Timecode:
                        cbGPIStartType.SelectedIndex = 1;
                        cbGPIEndType.SelectedIndex = 1;
                        break;
                    case CSettingList.GPIOutputDefaultType.None:
                        cbGPIStartType.SelectedIndex = 0;
                        cbGPIEndType.SelectedIndex = 0;
                        break;
                    default:
                        cbGPIStartType.SelectedIndex = 0;
                        cbGPIEndType.SelectedIndex = 0;
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                // A failed read falls back to NONE for both combos.
                cbGPIStartType.SelectedIndex = 0;
                cbGPIEndType.SelectedIndex = 0;
            }
        }
        // Création du paramètre d'effet
        private TleTransitionEffectParam CreateParam()
        {
            try
            {
                int duration = (int)this.numDur.Value;
                // A negative duration is logged and produces no parameter.
                if (duration < 0)
                {
                    Log.CLog.Log.AddError(m_LogType, "TC Error : " + duration);
                    return null;
                }
                TimeCode tc = new TimeCode(m_Format);
                // Frames are doubled into IRQ units, the inverse of the halving in SetParam.
                // Example: 10 frames become SetIRQ(20).
                tc.SetIRQ((uint)(duration * 2));

                // GetGpi(true) gives the start GPI and GetGpi(false) the end GPI; each is null
                // when its check box is unchecked or disabled.
                TleTransitionEffectParam param = new TleTransitionEffectParam(m_SelectedTracks, GetEffectPosition(), GetEffectType(),
                                                                              tc, GetGpi(true), GetGpi(false));

                return param;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return null;
        }
        // Retourne le type de position en fonction du radio button clické
        private TimeLineConstants.EffectPosition GetEffectPosition()
        {
            try
            {
                // The first checked button wins, tested in the order before, after, centered; when
                // none is checked the result is before.
                if (btnBefore.Checked)
                    return TimeLineConstants.EffectPosition.EFFECT_POSITION_BEFORE;
                else if (btnAfter.Checked)
                    return TimeLineConstants.EffectPosition.EFFECT_POSITION_AFTER;
                else if (btnCentered.Checked)
                    return TimeLineConstants.EffectPosition.EFFECT_POSITION_CENTERED;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return TimeLineConstants.EffectPosition.EFFECT_POSITION_BEFORE;
        }
        // Retourne le type d'effet en fonction de la valeur de l'effet sélectionné
        private Byte GetEffectType()
        {
            try
            {
                if (rdbCut.Checked)
                    return TIMELINE_EFFECT_CUT;
                else if (rdbMix.Checked)
                    return TIMELINE_EFFECT_MIX;
                else if (rdbWipe.Checked)
                {
                    // Index 3, and any other value including -1 with no selection, gives WIPE_DU.
                    if (cboWipe.SelectedIndex == 0)
                        return TIMELINE_EFFECT_WIPE_LR;
                    if (cboWipe.SelectedIndex == 1)
                        return TIMELINE_EFFECT_WIPE_RL;
                    if (cboWipe.SelectedIndex == 2)
                        return TIMELINE_EFFECT_WIPE_UD;

                    return TIMELINE_EFFECT_WIPE_DU;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            // Reached when no radio is checked or after an exception, and defaults to Cut.
            return TIMELINE_EFFECT_CUT;
        }

        // Retourne le paramètre GPI
        private TleGPI GetGpi(bool _left)
        {
            try
            {
                CheckBox chkGPI = null;
                ComboBox cboGPI = null;
                ComboBox cboType = null;
                ShortTCMaskedTextBox pulse = null;

                // _left selects the start controls; otherwise the end controls are used.
                if (_left)
                {
                    chkGPI = this.chkStartGPI;
                    cboGPI = this.cboStartGPI;
                    cboType = this.cbGPIStartType;
                    pulse = this.pulseDurationStart;
                }
                else
                {
                    chkGPI = this.chkEndGPI;
                    cboGPI = this.cboEndGPI;
                    cboType = this.cbGPIEndType;
                    pulse = this.pulseDurationEnd;
                }

                // Enabled is false when chkLinkGPI is unchecked or groupBox4 is disabled (Cut
                // selected or the video track not selected), so such a GPI is dropped even if its
                // box is still ticked.
                if (chkGPI.Enabled && chkGPI.Checked)
                {
                    // Générateur de timecode à partir de la valeur du champ pulse duration
                    TimeCode tc = new TimeCode(m_Format);
                    UInt64 second = 0;
                    Int32 frame = 0;

                    // Parses the SSsFF text: seconds from the first two characters and frames from
                    // the part after 's', with blank parts counting as 0. Example: 03s12 gives 3
                    // seconds and 12 frames. Text without an 's' throws, is logged, and yields
                    // null.
                    String[] copValue = pulse.Text.Split('s');
                    if (copValue[0].Trim() != "")
                        second = Convert.ToUInt64(pulse.Text.Substring(0, 2));
                    if (copValue[1].Trim() != "")
                        frame = Convert.ToInt32(copValue[1]);
                    tc.SetDateTime(0, 0, (UInt32)second, (UInt32)frame, false);

                    // Converted to IRQ units, the same form SetParam reads back through SetIRQ.
                    // With no output selected, Convert.ToInt32 of the null item gives GPI number
                    // 0.
                    int irq = (int)tc.ToIRQWithDate();
                    // The type combo index is zero-based while GPIType values start at 1, hence
                    // the +1. The GPI number is the number shown in the selected item of
                    // cboStartGPI/cboEndGPI.
                    TleGPI gpi = new TleEffectGPI(Convert.ToInt32(cboGPI.SelectedItem), (TimeLineConstants.GPIType)((Byte)(cboType.SelectedIndex + 1)), irq);
                    return gpi;

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            // Null means there is no GPI on that side.
            return null;
        }

        private void btnViewMode2_Click(object sender, EventArgs e)
        {
            try
            {
                // Collapsing restores the position saved before expanding, if one was recorded.
                if (pnlRight.Visible)
                {
                    this.FormMovedWhenExtented = false;
                    if (this.m_ReducedPositionLocation != Point.Empty)
                        this.Location = this.m_ReducedPositionLocation;
                }
                else
                {
                    // Set before moving the form, so FormTransition_Move does not save the
                    // expanded position as the collapsed one.
                    this.FormMovedWhenExtented = true;
                    int x = this.Location.X;
                    // Keeps the expanded right edge before x = 1279 when the form starts left of
                    // 1280, and before 2559 otherwise, never moving the left edge past 0. Example:
                    // X 900, width 486 and panel 404 give 900 + 890 ≥ 1279, so x becomes 389.
                    if (this.Location.X < 1280)
                    {
                        if (this.Location.X + this.Width + pnlRight.Width >= 1279)
                        {
                            x = 1279 - (this.Width + pnlRight.Width);
                            if (x < 0)
                                x = 0;
                        }
                    }
                    else
                    {
                        if (this.Location.X + this.Width + pnlRight.Width >= 2559)
                        {
                            x = 2559 - (this.Width + pnlRight.Width);
                            if (x < 0)
                                x = 0;
                        }
                    }
                    this.Location = new Point(x, this.Location.Y);
                }
                // Toggled after the move; CheckStates then resizes the form for the new panel
                // state.
                pnlRight.Visible = !pnlRight.Visible;

                CheckStates();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shared by all three type radios, so it runs both for the radio being unchecked and for
        /// the one being checked.
        /// </summary>
        private void rdbCut_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender is RadioButton)
                {
                    RadioButton radio = (RadioButton)sender;
                    if (radio == rdbWipe)
                        cboWipe.Enabled = radio.Checked;

                    // Cut uses no duration, position or GPI, so those controls are disabled. This
                    // sets groupBox4 without the video-track test that CheckStates applies on its
                    // next run.
                    bool enabled = !rdbCut.Checked;

                    groupBox4.Enabled = enabled;
                    label2.Enabled = enabled;
                    label3.Enabled = enabled;
                    label4.Enabled = enabled;
                    label5.Enabled = enabled;
                    label6.Enabled = enabled;
                    label7.Enabled = enabled;
                    label8.Enabled = enabled;
                    numDur.Enabled = enabled;
                    btnBefore.Enabled = enabled;
                    btnCentered.Enabled = enabled;
                    btnAfter.Enabled = enabled;

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        // Position de l'effet => Après, avant ou centrée
        private void SetTransitionPosition(TimeLineConstants.EffectPosition epositionOutput)
        {
            // Leaves exactly one position button checked; a value outside the three cases changes
            // nothing.
            switch (epositionOutput)
            {
                case TimeLineConstants.EffectPosition.EFFECT_POSITION_AFTER:
                    btnBefore.Checked = false;
                    btnCentered.Checked = false;
                    btnAfter.Checked = true;
                    break;
                case TimeLineConstants.EffectPosition.EFFECT_POSITION_BEFORE:
                    btnBefore.Checked = true;
                    btnCentered.Checked = false;
                    btnAfter.Checked = false;
                    break;
                case TimeLineConstants.EffectPosition.EFFECT_POSITION_CENTERED:
                    btnBefore.Checked = false;
                    btnCentered.Checked = true;
                    btnAfter.Checked = false;
                    break;
            }
        }

        #region BUTTON EVENT
        /// <summary>
        /// Each position button goes through SetTransitionPosition and then CheckStates to refresh
        /// the form.
        /// </summary>
        private void btnBefore_Click(object sender, EventArgs e)
        {
            try
            {
                SetTransitionPosition(TimeLineConstants.EffectPosition.EFFECT_POSITION_BEFORE);
                CheckStates();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        private void btnCentered_Click(object sender, EventArgs e)
        {
            try
            {
                SetTransitionPosition(TimeLineConstants.EffectPosition.EFFECT_POSITION_CENTERED);
                CheckStates();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnAfter_Click(object sender, EventArgs e)
        {
            try
            {
                SetTransitionPosition(TimeLineConstants.EffectPosition.EFFECT_POSITION_AFTER);
                CheckStates();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Toggles the track named by the button's Tag in m_SelectedTracks. CheckStates then
        /// recolours the button and re-evaluates the GPI group, which needs track 0.
        /// </summary>
        private void btnTrack_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is LorviDor.IpdButton)
                {
                    LorviDor.IpdButton btn = (LorviDor.IpdButton)sender;
                    if (btn.Tag is string)
                    {
                        int track = int.Parse((string)btn.Tag);
                        if (m_SelectedTracks.Contains(track))
                            m_SelectedTracks.Remove(track);
                        else
                            m_SelectedTracks.Add(track);
                    }
                }
                CheckStates();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Shared by the link, start, end, apply and overwrite check boxes.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckStates();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Records the location only while collapsed, which gives btnViewMode2_Click a position to
        /// return to.
        /// </summary>
        private void FormTransition_Move(object sender, EventArgs e)
        {
            try
            {
                if (this.FormMovedWhenExtented == false)
                    this.m_ReducedPositionLocation = this.Location;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        public void cbGPIEndType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // index + 1 is the GPIType value. The pulse field is disabled for the STATIC and
                // MOMENTARY items (indexes 2 and 3) and with no selection (-1), and editable for
                // NONE and TIMECODE.
                if (cbGPIEndType.SelectedIndex + 1 == 3 || cbGPIEndType.SelectedIndex + 1 == 4 || cbGPIEndType.SelectedIndex + 1 == 0)
                    pulseDurationEnd.Enabled = false;
                else
                    pulseDurationEnd.Enabled = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        public void cbGPIStartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule as the end handler, applied to the start pulse field.
                if (cbGPIStartType.SelectedIndex + 1 == 3 || cbGPIStartType.SelectedIndex + 1 == 4 || cbGPIStartType.SelectedIndex + 1 == 0)
                    pulseDurationStart.Enabled = false;
                else
                    pulseDurationStart.Enabled = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        private void numDur_ValueChanged(object sender, EventArgs e)
        {
            // Permet de toujours avoir des valeurs paires pour la durée
            try
            {
                // Odd values are pushed up to the next even one. The assignment re-enters this
                // handler, which then finds an even value and stops. Example: typing 7 gives 8.
                // The designer Increment of 2 keeps arrow steps even.
                if ((int)numDur.Value % 2 == 1)
                    numDur.Value++;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
