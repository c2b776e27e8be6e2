/*
 * Shows a dialog for choosing how a playlist's output timecode is regenerated, and packs the
 * operator's choices into one flag byte. The constructor works out the playlist's video format and
 * shows a warning when an element has the virtual clip ID. It then calls InitControls, which fills
 * the combo boxes for that format and restores an earlier mode through DislayValue. DislayValue
 * decodes the same bits that the RegenMode getter encodes, so a change to one needs the same
 * change in the other. CheckedChanged handlers enable and disable dependent controls, and the
 * public getters read live control state each time they are called.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Text;
using LorviDor;
using System.Windows.Forms;
using IpdDataObject;
using Log.CLog;
using static RenlaNix.CIPRemoteConstants;
namespace PlaylistControler
{
    /// <summary>
    /// btnOK and btnCancel carry DialogResult OK and Cancel, so a modal ShowDialog ends with one of
    /// those results.
    /// </summary>
    public class ContinuousTcTrack : IpdForm
    {
        #region ContinuousTCTrack

        /// <summary>
        /// Bit layout: 128 means regenerate, and 16 with 128 clear means do not regenerate. 64
        /// selects per clip, and clear means whole playlist. 32 selects USER T/C IN and 16 selects
        /// LTC IN; neither means the user-defined value. 4 and 8 give the TC type for formats 16
        /// and 32, and 1 marks the second drop item. Example: whole playlist, user value, format
        /// 16, "Both HANC LTC and HANC VITC" and "No Drop" give 128|8|1 = 137.
        /// </summary>
        public byte RegenMode
        {
            #region
            get
            {
                // The field is reset on every read, so no bits carry over from a previous read;
                // the result is also left in m_RegenMode.
                m_RegenMode = 0;
                // Do-not-regenerate sets 16 in place of 128. DislayValue tests only 128 to tell
                // the two apart, so when 128 is clear it ignores every other bit.
                if (rbDoNotGenerateTC.Checked)
                {
                    m_RegenMode = (byte)(m_RegenMode | 16);
                }
                else
                {
                    m_RegenMode = (byte)(m_RegenMode | 128);
                }
                // Whole playlist adds no bit; only per clip sets 64.
                if (rbContinuousWholePl.Checked)
                {
                    m_RegenMode = m_RegenMode;
                }
                else if (rbContinuousPerClip.Checked)
                {
                    m_RegenMode = (byte)(m_RegenMode | 64);
                }
                // LTC IN uses the same 16 as do-not-regenerate, so in that case 16 is simply
                // present once. A user-defined value adds nothing.
                if (rbUSERTCIN.Checked)
                {
                    m_RegenMode = (byte)(m_RegenMode | 32);
                }
                else if (rbLTCIN.Checked)
                {
                    m_RegenMode = (byte)(m_RegenMode | 16);
                }
                else if (rbUserTCValue.Checked)
                {
                    m_RegenMode = m_RegenMode;
                }

                // For formats 1, 2, 4 and 8 the single VITC entry adds no bit. For any format
                // InitControls does not list, the combo stays empty, SelectedIndex is -1 and this
                // block is skipped.
                if (cbGenerateTCType.SelectedIndex > -1)
                {
                    switch (m_fullformatVideo)
                    {
                        case (LsmClipVideoFormatStatus)1:
                        case (LsmClipVideoFormatStatus)2:
                        case (LsmClipVideoFormatStatus)4:
                        case (LsmClipVideoFormatStatus)8:
                            {
                                if (cbGenerateTCType.SelectedIndex == 0)
                                {
                                    m_RegenMode = m_RegenMode;
                                }
                                break;
                            }
                        // Index 0 (HANC LTC) sets 4, index 2 (both) sets 8 and index 1 (HANC VITC)
                        // sets nothing.
                        case (LsmClipVideoFormatStatus)16:
                        case (LsmClipVideoFormatStatus)32:
                            {
                                if (cbGenerateTCType.SelectedIndex == 0)
                                {
                                    m_RegenMode = (byte)(m_RegenMode | 4);
                                }
                                else if (cbGenerateTCType.SelectedIndex == 1)
                                {
                                    m_RegenMode = m_RegenMode;
                                }
                                else if (cbGenerateTCType.SelectedIndex == 2)
                                {
                                    m_RegenMode = (byte)(m_RegenMode | 8);
                                }

                                break;
                            }

                    }
                }

                // InitControls adds "Drop" then "No Drop", so bit 1 is set only for "No Drop";
                // with nothing selected (-1) no bit is added. Example: per clip, LTC IN, format 1
                // and "Drop" give 128|64|16 = 208.
                if (cbDropNoDrop.SelectedIndex > -1)
                {
                    if (cbDropNoDrop.SelectedIndex == 0)
                    {
                        m_RegenMode = m_RegenMode;
                    }
                    else if (cbDropNoDrop.SelectedIndex == 1)
                    {
                        m_RegenMode = (byte)(m_RegenMode | 1);
                    }
                }
                return m_RegenMode;
            #endregion
            }
        }

        /// <summary>
        /// This radio shares gbMode with rbContinuousPerClip and rbDoNotGenerateTC, so at most one
        /// of the three reads true.
        /// </summary>
        public bool continuousWholePlaylist
        {
            get
            {
                return rbContinuousWholePl.Checked;
            }
        }
        public bool continuousPerClip
        {
            get
            {
                return rbContinuousPerClip.Checked;
            }
        }
        /// <summary>
        /// Gives the editor's value only while the user-defined source is selected, and
        /// TimeCode.Empty otherwise, including for the LTC and USER inputs.
        /// </summary>
        public TimeCode UserTC
        {
            get
            {
                if (rbUserTCValue.Checked)
                {
                    return TcUserValue.Value.TOD.Value;
                }
                else
                {
                    return TimeCode.Empty;
                }
            }
        }
        public bool LTCIN
        {
            get
            {
                return rbLTCIN.Checked;
            }
        }
        public bool USERTCIN
        {
            get
            {
                return rbUSERTCIN.Checked;
            }
        }
        /// <summary>
        /// Raw index, -1 when nothing is selected. Its meaning depends on m_fullformatVideo: 0 is
        /// VITC for formats 1 to 8, and 0, 1 and 2 are HANC LTC, HANC VITC and both for formats 16
        /// and 32.
        /// </summary>
        public int TCType
        {
            get
            {
                return this.cbGenerateTCType.SelectedIndex;
            }
        }
        /// <summary>
        /// 0 is "Drop", 1 is "No Drop" and -1 is no selection.
        /// </summary>
        public int DropNoDrop
        {
            get
            {
                return this.cbDropNoDrop.SelectedIndex;
            }
        }
        #endregion
        #region specific arguments
        /// <summary>
        /// Format status from GetFullVideoFormat. Values 1, 2, 4 and 8 choose the one-entry VITC
        /// layout, and 16 and 32 the three-entry HANC layout, in InitControls, RegenMode and
        /// DislayValue alike.
        /// </summary>
        private LsmClipVideoFormatStatus m_fullformatVideo;
        /// <summary>
        /// Comes from GetFullVideoFormat's out parameter, or from status polling when no serial
        /// number is known. It decides drop-combo visibility, the drop default and the format of
        /// the starting TimeCode.
        /// </summary>
        private LSM_Video m_formatVideo;
        #endregion
        #region constructor
        public ContinuousTcTrack(PlaylistItem _playlistItem,LSM_Video _videoFormat)
        {
            // Set before InitializeComponent, so that exceptions logged by ChangeLanguage,
            // ChangeColors and later handlers all carry log type 38.
            m_LogType = 38;
            this.InitializeComponent();
            this.ChangeLanguage();
            this.ChangeColors();
            try
            {
                // The first element with the virtual clip ID makes room for the red warning panel
                // at the top of the form.
                foreach (PlaylistCtrlPlaylistElem ple in _playlistItem.PlaylistElems)
                {
                    if (ple.ClipLouthID.Value == RenlaNix.CUtilities.s_VirtualClipLouthID)
                    {
                        this.panelWarning.Visible = true;
                        this.panelWarning.BackGroundColorFrom = System.Drawing.Color.Red;
                        this.lbwarning.Visible = true;
                        // The form grows by 70 pixels and each control below the panel moves down
                        // the same 70; the break below makes this happen at most once, however
                        // many virtual clips there are.
                        this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + 70);
                        this.gbMode.Location = new System.Drawing.Point(this.gbMode.Location.X, this.gbMode.Location.Y + 70);
                        this.gbTCValue.Location = new System.Drawing.Point(this.gbTCValue.Location.X, this.gbTCValue.Location.Y + 70);
                        this.label1.Location = new System.Drawing.Point(this.label1.Location.X, this.label1.Location.Y + 70);
                        this.cbGenerateTCType.Location = new System.Drawing.Point(this.cbGenerateTCType.Location.X, this.cbGenerateTCType.Location.Y +70);
                        this.cbDropNoDrop.Location = new System.Drawing.Point(this.cbDropNoDrop.Location.X, this.cbDropNoDrop.Location.Y + 70);
                        this.btnOK.Location = new System.Drawing.Point(this.btnOK.Location.X, this.btnOK.Location.Y + 70);
                        this.btnCancel.Location = new System.Drawing.Point(this.btnCancel.Location.X, this.btnCancel.Location.Y + 70);
                        break;
                    }

                }
                // The format comes from the item's own serial if it is positive, else from the
                // first element's serial, else from -1.
                if(_playlistItem.LsmSerialNum.Value>0)
                    this.m_fullformatVideo = (LsmClipVideoFormatStatus)CPlaylistControler.GetFullVideoFormat(_playlistItem.LsmSerialNum.Value, out m_formatVideo);
                else if(_playlistItem.PlaylistElems.Count>0)
                    this.m_fullformatVideo = (LsmClipVideoFormatStatus)CPlaylistControler.GetFullVideoFormat(_playlistItem.PlaylistElems[0].Value.LsmSerialNum.Value, out m_formatVideo);
                else
                {
                    // With no serial at all, m_fullformatVideo keeps the result for -1, but
                    // m_formatVideo is replaced by the status-polling video format.
                    m_fullformatVideo = (LsmClipVideoFormatStatus)CPlaylistControler.GetFullVideoFormat(-1, out m_formatVideo);
                    m_formatVideo = StatusPollingII.StatusPollingClient.GetSDTIDate().VideoFormat;  
                }
                // Needs both format fields set first, because the combo items and the defaults are
                // built from them.
                InitControls(_playlistItem);
                

              
            }
            catch (Exception exc)
            {
                // Any setup exception is logged and swallowed, so the form can still be shown
                // partly initialised.
                Log.CLog.Log.AddException(m_LogType, exc);
            }

        }
        #endregion
        #region Init Controls
        /// <summary>
        /// Fills the combos for the current format, loads the starting timecode, then restores a
        /// saved mode or applies defaults. Combo items must exist before any SelectedIndex is set
        /// here or in DislayValue.
        /// </summary>
        private void InitControls(PlaylistItem _playlistItem)
        {
            try
            {
                // Adding the items here fixes the index order that RegenMode and DislayValue
                // depend on.
                this.cbDropNoDrop.Items.Add("Drop");
                this.cbDropNoDrop.Items.Add("No Drop");
                // The TimeCode is built in the playlist's format and passed by ref to
                // GetUserSetting for ContinuousTCStart before it is shown.
                TimeCode timeCode = new TimeCode(m_formatVideo);
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ContinuousTCStart, ref timeCode);
                this.TcUserValue.SetValue(timeCode);
                // The drop combo is shown for NTSC and PAL_H263 and hidden for PAL_MPEG; any other
                // format keeps the visibility it already has.
                if ((m_formatVideo == LSM_Video.NTSC) || (m_formatVideo == LSM_Video.PAL_H263))
                {
                    this.cbDropNoDrop.Visible = true;
                }
                else if (m_formatVideo == LSM_Video.PAL_MPEG)
                {
                    this.cbDropNoDrop.Visible = false;
                }
                // Formats other than 1, 2, 4, 8, 16 and 32 get no TC type entries.
                switch (m_fullformatVideo)
                {
                    case (LsmClipVideoFormatStatus)1:
                    case (LsmClipVideoFormatStatus)2:
                    case (LsmClipVideoFormatStatus)4:
                    case (LsmClipVideoFormatStatus)8:
                        {
                            this.cbGenerateTCType.Items.Add("VITC");
                            this.cbGenerateTCType.SelectedIndex = 0;
                            break;
                        }
                    case (LsmClipVideoFormatStatus)16:
                    case (LsmClipVideoFormatStatus)32:
                        {
                            this.cbGenerateTCType.Items.Add("HANC LTC");
                            this.cbGenerateTCType.Items.Add("HANC VITC");
                            this.cbGenerateTCType.Items.Add("Both HANC LTC and HANC VITC");
                            this.cbGenerateTCType.SelectedIndex = 0;
                            break;
                        }
                }
                // Restore order: the item's own RegenMode with its RegenTC, then the manager's
                // LastRegenMode, then defaults. Null and zero both count as not set.
                if (((!_playlistItem.RegenMode.IsNull) && (_playlistItem.RegenMode.Value > 0)))
                {
                    DislayValue((byte)_playlistItem.RegenMode);
                    // Only this path loads a stored TC into the editor; the LastRegenMode path
                    // keeps the ContinuousTCStart value.
                    this.TcUserValue.Value.TOD.Value.SetIRQ(_playlistItem.RegenTC.Value);
                }
                else if (PlaylistElemManager.PlaylistElemMgr.LastRegenMode > 0)
                {
                    DislayValue(PlaylistElemManager.PlaylistElemMgr.LastRegenMode);
                }
                else
                {
                    // Checking these radios fires their CheckedChanged handlers, which enable the
                    // TC group, the combos and the user-value editor.
                    rbContinuousWholePl.Checked = true;
                    rbUserTCValue.Checked = true;
                    switch (m_fullformatVideo)
                    {
                        case (LsmClipVideoFormatStatus)1:
                        case (LsmClipVideoFormatStatus)2:
                        case (LsmClipVideoFormatStatus)4:
                        case (LsmClipVideoFormatStatus)8:
                            {
                                this.cbGenerateTCType.SelectedIndex = 0;
                                // NTSC defaults to index 1 ("No Drop") and PAL_H263 to index 0
                                // ("Drop"); any other format leaves the drop combo unselected.
                                if (m_formatVideo == LSM_Video.NTSC)
                                {
                                    this.cbDropNoDrop.SelectedIndex = 1;
                                }
                                else if (m_formatVideo == LSM_Video.PAL_H263)
                                {
                                    this.cbDropNoDrop.SelectedIndex = 0;
                                }
                                break;
                            }
                        case (LsmClipVideoFormatStatus)16:
                        case (LsmClipVideoFormatStatus)32:
                            {
                                if (m_formatVideo == LSM_Video.NTSC)
                                {
                                    this.cbDropNoDrop.SelectedIndex = 1;
                                }
                                else if (m_formatVideo == LSM_Video.PAL_H263)
                                {
                                    this.cbDropNoDrop.SelectedIndex = 0;
                                }
                                this.cbGenerateTCType.SelectedIndex = 0;
                                break;
                            }
                    }


                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Decodes a flag byte back into the controls. Example 137: 128 is set, so regenerate; 64
        /// is clear, so whole playlist; 32 and 16 are clear, so user value; for format 16, bit 4 is
        /// clear and 8 is set, so index 2; bit 1 gives "No Drop".
        /// </summary>
        private void DislayValue(byte _regenMode)
        {
            try
            {



                // Checking do-not-regenerate makes its handler disable the TC group and combos.
                // The return leaves every other control as InitControls set it.
                if ((_regenMode & 128) != 0)
                {
                    rbDoNotGenerateTC.Checked = false;
                }
                else
                {
                    rbDoNotGenerateTC.Checked = true;
                    return;
                }

                // The mode is set before the source, so the per-clip handler, which can switch the
                // source to LTC IN, runs first and the bits then decide the final source.
                if ((_regenMode & 64) != 0)
                {
                    rbContinuousPerClip.Checked = true;
                }
                else if (!rbDoNotGenerateTC.Checked)
                {
                    rbContinuousWholePl.Checked = true;
                }

                if ((_regenMode & 32) != 0)
                {
                    rbUSERTCIN.Checked = true;
                }
                else if ((_regenMode & 16) != 0)
                {
                    rbLTCIN.Checked = true;
                }
                else
                {
                    rbUserTCValue.Checked = true;
                }

                // The VITC layout has a single entry, so only the drop bit is read from the byte.
                switch (m_fullformatVideo)
                {
                    case (LsmClipVideoFormatStatus)1:
                    case (LsmClipVideoFormatStatus)2:
                    case (LsmClipVideoFormatStatus)4:
                    case (LsmClipVideoFormatStatus)8:
                        {

                            cbGenerateTCType.SelectedIndex = 0;
                            cbDropNoDrop.SelectedIndex = ((_regenMode & 1) != 0) ? 1 : 0;
                            break;
                        }
                    case (LsmClipVideoFormatStatus)16:
                    case (LsmClipVideoFormatStatus)32:
                        {
                            // When both 4 and 8 are set, 4 wins. The Items.Count checks stop an
                            // out-of-range SelectedIndex on a combo that has fewer entries.
                            if ((_regenMode & 4) != 0)
                            {
                                cbGenerateTCType.SelectedIndex = 0;
                            }
                            else if ((_regenMode & 8) != 0)
                            {
                                if (cbGenerateTCType.Items.Count > 2)
                                {
                                    cbGenerateTCType.SelectedIndex = 2;
                                }

                            }
                            else
                            {
                                if (cbGenerateTCType.Items.Count > 1)
                                {
                                    cbGenerateTCType.SelectedIndex = 1;
                                }

                            }

                            // Drop-combo bit 1 is restored here and in the VITC branch for
                            // formats 1, 2, 4 and 8.
                            if ((_regenMode & 1) != 0)
                            {
                                cbDropNoDrop.SelectedIndex = 1;
                            }
                            else
                            {
                                cbDropNoDrop.SelectedIndex = 0;
                            }
                            break;
                        }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion
        #region change language
        /// <summary>
        /// Runs after InitializeComponent, so resource strings replace the designer texts. If one
        /// lookup throws, the texts after it keep their designer values.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                this.gbMode.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CONTINUOUS_TC_MODE");
                this.gbTCValue.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CONTINUOUS_TC_INIT_TC");
                this.rbDoNotGenerateTC.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CONTINUOUS_TC_DO_NOT_REGEN");
                this.rbContinuousWholePl.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CONTINUOUS_TC_CONT_WHOLE_PL");
                this.rbContinuousPerClip.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CONTINUOUS_TC_CONT_PER_CLIP");
                this.rbUserTCValue.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CONTINUOUS_TC_FROM_DEF_VALUES");
                this.rbLTCIN.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CONTINUOUS_TC_FROM_LTC_IN");
                this.rbUSERTCIN.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CONTINUOUS_TC_FROM_USER_IN");
                this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CONTINUOUS_TC_GENERATE_IN");
                this.btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                this.btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CONTINUOUS_TC_CAPTION");
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion
        #region change colors
        public void ChangeColors()
        {
            try
            {
                // In the constructor this runs before the warning panel's colour is set, so that
                // later assignment is the one that remains.
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion
        #region events
        /// <summary>
        /// Acts only when the radio becomes checked. Disabling gbTCValue also disables the radios
        /// and editor inside it; re-enabling is left to the other two mode handlers.
        /// </summary>
        private void rbDoNotGenerateTC_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbDoNotGenerateTC.Checked)
                {
                    this.gbTCValue.Enabled = false;
                    this.cbDropNoDrop.Enabled = false;
                    this.cbGenerateTCType.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Also re-enables the user-value radio and editor that the per-clip handler disables.
        /// </summary>
        private void rbContinuousWholePl_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbContinuousWholePl.Checked)
                {
                    this.gbTCValue.Enabled = true;
                    this.cbDropNoDrop.Enabled = true;
                    this.cbGenerateTCType.Enabled = true;
                    this.rbUserTCValue.Enabled = true;
                    this.TcUserValue.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Per clip keeps the TC group enabled but disables the user-value source. If that source
        /// was selected, the selection moves to LTC IN so that a usable source stays checked.
        /// </summary>
        private void rbContinuousPerClip_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbContinuousPerClip.Checked)
                {
                    this.gbTCValue.Enabled = true;
                    this.rbUserTCValue.Enabled = false;
                    this.cbGenerateTCType.Enabled = true;
                    this.cbDropNoDrop.Enabled = true;
                    this.TcUserValue.Enabled = false;
                    if (rbUserTCValue.Checked)
                    {
                        rbLTCIN.Checked = true;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        private void TcUserValue_Validated(object sender, EventArgs e)
        {
            try
            {
                TimeCode userValue = TcUserValue.Value.TOD.Value;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is the container passed to both ipdComboBox constructors in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.rbContinuousPerClip = new System.Windows.Forms.RadioButton();
            this.rbContinuousWholePl = new System.Windows.Forms.RadioButton();
            this.rbDoNotGenerateTC = new System.Windows.Forms.RadioButton();
            this.gbTCValue = new System.Windows.Forms.GroupBox();
            this.rbUSERTCIN = new System.Windows.Forms.RadioButton();
            this.rbLTCIN = new System.Windows.Forms.RadioButton();
            this.TcUserValue = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.rbUserTCValue = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cbGenerateTCType = new LorviDor.ipdComboBox(this.components);
            this.cbDropNoDrop = new LorviDor.ipdComboBox(this.components);
            this.btnOK = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.panelWarning = new LorviDor.IpdPanel();
            this.lbwarning = new System.Windows.Forms.Label();
            this.pnlControls.SuspendLayout();
            this.gbMode.SuspendLayout();
            this.gbTCValue.SuspendLayout();
            this.panelWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.panelWarning);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.cbDropNoDrop);
            this.pnlControls.Controls.Add(this.cbGenerateTCType);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.gbTCValue);
            this.pnlControls.Controls.Add(this.gbMode);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(633, 333);
            // 
            // gbMode
            // 
            this.gbMode.Controls.Add(this.rbContinuousPerClip);
            this.gbMode.Controls.Add(this.rbContinuousWholePl);
            this.gbMode.Controls.Add(this.rbDoNotGenerateTC);
            this.gbMode.Location = new System.Drawing.Point(23, 37);
            this.gbMode.Name = "gbMode";
            this.gbMode.Size = new System.Drawing.Size(251, 115);
            this.gbMode.TabIndex = 0;
            this.gbMode.TabStop = false;
            this.gbMode.Text = "Mode";
            // 
            // rbContinuousPerClip
            // 
            this.rbContinuousPerClip.AutoSize = true;
            this.rbContinuousPerClip.Location = new System.Drawing.Point(17, 83);
            this.rbContinuousPerClip.Name = "rbContinuousPerClip";
            this.rbContinuousPerClip.Size = new System.Drawing.Size(115, 17);
            this.rbContinuousPerClip.TabIndex = 2;
            this.rbContinuousPerClip.TabStop = true;
            this.rbContinuousPerClip.Text = "Continuous per clip";
            this.rbContinuousPerClip.UseVisualStyleBackColor = true;
            this.rbContinuousPerClip.CheckedChanged += new System.EventHandler(this.rbContinuousPerClip_CheckedChanged);
            // 
            // rbContinuousWholePl
            // 
            this.rbContinuousWholePl.AutoSize = true;
            this.rbContinuousWholePl.Location = new System.Drawing.Point(17, 52);
            this.rbContinuousWholePl.Name = "rbContinuousWholePl";
            this.rbContinuousWholePl.Size = new System.Drawing.Size(176, 17);
            this.rbContinuousWholePl.TabIndex = 1;
            this.rbContinuousWholePl.TabStop = true;
            this.rbContinuousWholePl.Text = "Continuous on the whole playlist";
            this.rbContinuousWholePl.UseVisualStyleBackColor = true;
            this.rbContinuousWholePl.CheckedChanged += new System.EventHandler(this.rbContinuousWholePl_CheckedChanged);
            // 
            // rbDoNotGenerateTC
            // 
            this.rbDoNotGenerateTC.AutoSize = true;
            this.rbDoNotGenerateTC.Location = new System.Drawing.Point(17, 20);
            this.rbDoNotGenerateTC.Name = "rbDoNotGenerateTC";
            this.rbDoNotGenerateTC.Size = new System.Drawing.Size(133, 17);
            this.rbDoNotGenerateTC.TabIndex = 0;
            this.rbDoNotGenerateTC.TabStop = true;
            this.rbDoNotGenerateTC.Text = "Do not regenerate T/C";
            this.rbDoNotGenerateTC.UseVisualStyleBackColor = true;
            this.rbDoNotGenerateTC.CheckedChanged += new System.EventHandler(this.rbDoNotGenerateTC_CheckedChanged);
            // 
            // gbTCValue
            // 
            this.gbTCValue.Controls.Add(this.rbUSERTCIN);
            this.gbTCValue.Controls.Add(this.rbLTCIN);
            this.gbTCValue.Controls.Add(this.TcUserValue);
            this.gbTCValue.Controls.Add(this.rbUserTCValue);
            this.gbTCValue.Location = new System.Drawing.Point(304, 37);
            this.gbTCValue.Name = "gbTCValue";
            this.gbTCValue.Size = new System.Drawing.Size(295, 115);
            this.gbTCValue.TabIndex = 1;
            this.gbTCValue.TabStop = false;
            this.gbTCValue.Text = "Initial T/C Value";
            // 
            // rbUSERTCIN
            // 
            this.rbUSERTCIN.AutoSize = true;
            this.rbUSERTCIN.Location = new System.Drawing.Point(25, 83);
            this.rbUSERTCIN.Name = "rbUSERTCIN";
            this.rbUSERTCIN.Size = new System.Drawing.Size(117, 17);
            this.rbUSERTCIN.TabIndex = 2;
            this.rbUSERTCIN.TabStop = true;
            this.rbUSERTCIN.Text = "From USER T/C IN";
            this.rbUSERTCIN.UseVisualStyleBackColor = true;
            // 
            // rbLTCIN
            // 
            this.rbLTCIN.AutoSize = true;
            this.rbLTCIN.Location = new System.Drawing.Point(25, 52);
            this.rbLTCIN.Name = "rbLTCIN";
            this.rbLTCIN.Size = new System.Drawing.Size(85, 17);
            this.rbLTCIN.TabIndex = 1;
            this.rbLTCIN.TabStop = true;
            this.rbLTCIN.Text = "From LTC IN";
            this.rbLTCIN.UseVisualStyleBackColor = true;
            // 
            // TcUserValue
            // 
            this.TcUserValue.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.HHMMSSFF;
            this.TcUserValue.AcceptNullDateTime = false;
            this.TcUserValue.AllowEditDate = true;
            this.TcUserValue.AllowEditTC = true;
            this.TcUserValue.AllowEditType = true;
            this.TcUserValue.AutoChangeDateNearMidnight = false;
            this.TcUserValue.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.NoValue;
            this.TcUserValue.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.HHMMSSFF;
            this.TcUserValue.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.ltc;
            this.TcUserValue.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.ltc;
            this.TcUserValue.GoToTCWhenLoosingFocus = true;
            this.TcUserValue.IsADuration = false;
            this.TcUserValue.IsDisplayNull = true;
            this.TcUserValue.Location = new System.Drawing.Point(169, 19);
            this.TcUserValue.Name = "TcUserValue";
            this.TcUserValue.NextControlToFocus = null;
            this.TcUserValue.PreviousControlToFocus = null;
            this.TcUserValue.SetSmallSize = true;
            this.TcUserValue.ShouldTabAfterEnter = false;
            this.TcUserValue.ShouldTabAfterTab = true;
            this.TcUserValue.ShouldValidateValueOnExit = true;
            this.TcUserValue.Size = new System.Drawing.Size(75, 22);
            this.TcUserValue.TabIndex = 0;
            this.TcUserValue.TabStop = false;
            this.TcUserValue.UseStandartColorDependingTCType = true;
            this.TcUserValue.Validated += new System.EventHandler(this.TcUserValue_Validated);
            // 
            // rbUserTCValue
            // 
            this.rbUserTCValue.AutoSize = true;
            this.rbUserTCValue.Location = new System.Drawing.Point(25, 20);
            this.rbUserTCValue.Name = "rbUserTCValue";
            this.rbUserTCValue.Size = new System.Drawing.Size(138, 17);
            this.rbUserTCValue.TabIndex = 0;
            this.rbUserTCValue.TabStop = true;
            this.rbUserTCValue.Text = "From user defined value";
            this.rbUserTCValue.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 201);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Generate in";
            // 
            // cbGenerateTCType
            // 
            this.cbGenerateTCType.FormattingEnabled = true;
            this.cbGenerateTCType.Location = new System.Drawing.Point(106, 199);
            this.cbGenerateTCType.Name = "cbGenerateTCType";
            this.cbGenerateTCType.NextControlToFocus = null;
            this.cbGenerateTCType.PreviousControlToFocus = null;
            this.cbGenerateTCType.Size = new System.Drawing.Size(121, 21);
            this.cbGenerateTCType.TabIndex = 0;
            this.cbGenerateTCType.TabStop = false;
            // 
            // cbDropNoDrop
            // 
            this.cbDropNoDrop.FormattingEnabled = true;
            this.cbDropNoDrop.Location = new System.Drawing.Point(233, 199);
            this.cbDropNoDrop.Name = "cbDropNoDrop";
            this.cbDropNoDrop.NextControlToFocus = null;
            this.cbDropNoDrop.PreviousControlToFocus = null;
            this.cbDropNoDrop.Size = new System.Drawing.Size(121, 21);
            this.cbDropNoDrop.TabIndex = 0;
            this.cbDropNoDrop.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedOnMouseOver;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.RectAndText;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.CenterCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(421, 283);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(80, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.NOChange;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterCenter;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedOnMouseOver;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.RectAndText;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.CenterCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(508, 283);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(80, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.NOChange;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // panelWarning
            // 
            this.panelWarning.AutoPaintButton = true;
            this.panelWarning.BackColor = System.Drawing.Color.Transparent;
            this.panelWarning.BackGroundColorFrom = System.Drawing.Color.Red;
            this.panelWarning.BackGroundColorTo = System.Drawing.Color.Gray;
            this.panelWarning.Controls.Add(this.lbwarning);
            this.panelWarning.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelWarning.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelWarning.ImageAlign = LorviDor.IpdPanel.enumImageAlign.CenterCenter;
            this.panelWarning.IndexImage = -1;
            this.panelWarning.Location = new System.Drawing.Point(17, 8);
            this.panelWarning.MyImageList = null;
            this.panelWarning.Name = "panelWarning";
            this.panelWarning.PanelForeColor = System.Drawing.Color.White;
            this.panelWarning.Radius = 10F;
            this.panelWarning.Size = new System.Drawing.Size(607, 66);
            this.panelWarning.TabIndex = 6;
            this.panelWarning.TextAlign = LorviDor.IpdPanel.enumTextAlign.CenterCenter;
            this.panelWarning.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            this.panelWarning.Visible = false;
            // 
            // lbwarning
            // 
            this.lbwarning.AutoSize = true;
            this.lbwarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbwarning.Location = new System.Drawing.Point(36, 15);
            this.lbwarning.Name = "lbwarning";
            this.lbwarning.Size = new System.Drawing.Size(459, 36);
            this.lbwarning.TabIndex = 0;
            this.lbwarning.Text = "Some elements are not available in your playlist, they will be\r\n discarded when t" +
    "he playlist is played.";
            this.lbwarning.Visible = false;
            // 
            // ContinuousTcTrack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanBeMaximized = true;
            this.CanHideTitleBar = true;
            this.ClientSize = new System.Drawing.Size(638, 356);
            this.Name = "ContinuousTcTrack";
            this.Text = "Regenerate playlist output timecode";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.gbTCValue.ResumeLayout(false);
            this.gbTCValue.PerformLayout();
            this.panelWarning.ResumeLayout(false);
            this.panelWarning.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox gbTCValue;
        private System.Windows.Forms.RadioButton rbUserTCValue;
        private System.Windows.Forms.GroupBox gbMode;
        private System.Windows.Forms.RadioButton rbContinuousPerClip;
        private System.Windows.Forms.RadioButton rbContinuousWholePl;
        private System.Windows.Forms.RadioButton rbDoNotGenerateTC;
        private IpdButton btnCancel;
        private IpdButton btnOK;
        /// <summary>
        /// Holds "Drop" and "No Drop" in that order; it is visible only for NTSC or PAL_H263.
        /// </summary>
        private ipdComboBox cbDropNoDrop;
        /// <summary>
        /// Holds one entry or three entries depending on m_fullformatVideo, and stays empty for
        /// unlisted formats.
        /// </summary>
        private ipdComboBox cbGenerateTCType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbUSERTCIN;
        private System.Windows.Forms.RadioButton rbLTCIN;
        private LorviDor.TimeCodeEdit.IpdTimeCode TcUserValue;
        private IpdPanel panelWarning;
        private System.Windows.Forms.Label lbwarning;

        #endregion
        #region Specific args
        /// <summary>
        /// Scratch storage for the RegenMode getter, which overwrites it on every read.
        /// </summary>
        private byte m_RegenMode;
        /// <summary>
        /// Log category passed to every AddException call in this form.
        /// </summary>
        private int m_LogType;
        #endregion
    }
}
