/*
 * A dialog for choosing or defining an audio-track swap and returning it as a playlist tag.
 * Construction fills a combo with a "customize" entry plus the user's saved configurations, then
 * optionally decodes an existing tag to preselect tracks, mix duration and link type. Choosing an
 * entry loads its track mapping into the grid. OK records the choice against the user in the
 * database and saves a custom mapping under a new name. Callers then read the IpdTag property,
 * which rebuilds the tag from the stored mapping and duration. When opened from a thin client, an
 * extra timecode field is kept within the element's In/Out span and its field count goes into the
 * tag.
 */
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using RenlaNix;
using JallaDex;
using CIpRemoteDb;
using static UserManager.CUserManager;
using MacroCommandes;
using static ErrorManager.CErrorManager;
using ScreenManager;
using IpdDataObject;
using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

namespace PlaylistControler
{
    //******************************************************
    /// <summary>
    /// This window is used to select one config audio to set the Audio Swap
    /// it could also call this window to edit current config audio
    /// </summary>
    public class SwapAudio : LorviDor.IpdForm
    {
        #region variables
        /// <summary>
        /// Log category passed with every logged exception and error in this class.
        /// </summary>
        private int m_LogType = 38;
        /// <summary>
        /// to return the IpdTag
        /// </summary>
        private IpdTag m_IpdTag = new IpdTag();
        /// <summary>
        /// to return the ConfigAudio chosen
        /// </summary>
        private string m_ConfigAudioSelected = "";
        /// <summary>
        /// Star-separated track mapping in effect, such as a saved configuration string or the
        /// first 23 characters built from the grid in btnOK_Click; the IpdTag getter encodes it
        /// into the tag parameter.
        /// </summary>
        private string m_ConfigAudioUsed = "";
        /// <summary>
        /// Contain the IpdTag Text
        /// </summary>
        private string m_SwapAudio = "";
        /// <summary>
        /// Mix-duration box created in code in the main constructor rather than by the designer, so
        /// it exists only after InitializeComponent and InitFields have run.
        /// </summary>
        private LorviDor.TimeCodeEdit.ShortTCMaskedTextBox msktbDuration;
        /// <summary>
        /// to return the mixduration
        /// </summary>
        private string m_audioDuration;
        /// <summary>
        /// the swapaudio configid
        /// </summary>
        private int m_configid = 0;
        /// <summary>
        /// Connection opened in the main constructor; btnOK_Click or Dispose destroys it and sets
        /// it to null, so Destroy runs at most once.
        /// </summary>
        private CIpRemoteDb.CIpRemoteDb m_ipRemoteDb;
        /// <summary>
        /// current lsm's video to get number fields
        /// </summary>
        private byte m_lsmVideo = 0;
        /// <summary>
        /// Limits the out-of-range timecode error to one display per focus entry of tcSwap;
        /// tcSwap_Enter clears it.
        /// </summary>
        private bool messageDisplayed = false;
        /// <summary>
        /// Timecode shown in tcSwap; it is restored after an out-of-range entry is rejected.
        /// </summary>
        private TimeCode m_currentTC;
        /// <summary>
        /// Field count that goes with m_currentTC; I_thSetMaskedTbTC copies it back into m_fields
        /// when a rejected entry is rolled back.
        /// </summary>
        private uint m_CurrentField;
        /// <summary>
        /// Field position written to the tag's TcField by the IpdTag getter, only in thin-client
        /// mode.
        /// </summary>
        private uint m_fields;
        private bool m_fromThinClient = false;
        /// <summary>
        /// Element's video in-point as a field count; base for converting a typed timecode to a
        /// field position.
        /// </summary>
        private uint m_BorneIn;
        /// <summary>
        /// In/Out span of the element; when In is greater than Out the span is treated as wrapping
        /// around.
        /// </summary>
        private TimeCode m_TcIn;
        private TimeCode m_TcOut;
        #endregion

        #region Constructor
        /// <summary>
        /// from the DosierView
        /// </summary>
        /// <param name="_lsmVideo"></param>
        /// <param name="_swapAudio"></param>
        public SwapAudio(byte _lsmVideo, string _swapAudio, bool _linkTo, IpdTag _Tag, bool _LinkToMarkOutAllow)
            : this(_lsmVideo, _swapAudio, _linkTo, _Tag, _LinkToMarkOutAllow, false) 
        {
        }

        /// <summary>
        /// Rebuilds the tag's command, link type and parameter on every read, so callers get the
        /// current dialog state; a tag with no XTTag or a null ID gets a fresh PlaylistTag first.
        /// </summary>
        public IpdTag IpdTag
        {
            get        
            {
                if (m_IpdTag.XTTag == null || m_IpdTag.XTTag.ID.IsNull)
                {
                    m_IpdTag.XTTag = new PlaylistTag();
                }

                m_IpdTag.XTTag.Command.Value = Convert.ToByte(RenlaNix.CIPRemoteConstants.MacroCommande.SetConfigAudio);

                // The combo's selected index is compared with the enum values, so items must stay
                // in the order the constructor adds them; an index matching none of the three
                // leaves LinkTo unchanged.
                if (cbLinkTo.SelectedIndex == (int)RenlaNix.CIPRemoteConstants.MacroCommandeLinkType.NextMarkin)
                {
                    m_IpdTag.XTTag.LinkTo.Value = (byte)RenlaNix.CIPRemoteConstants.MacroCommandeLinkType.NextMarkin;
                }
                else if (cbLinkTo.SelectedIndex == (int)RenlaNix.CIPRemoteConstants.MacroCommandeLinkType.NextMarkout)
                {
                    m_IpdTag.XTTag.LinkTo.Value = (byte)RenlaNix.CIPRemoteConstants.MacroCommandeLinkType.NextMarkout;
                }
                else if (cbLinkTo.SelectedIndex == (int)RenlaNix.CIPRemoteConstants.MacroCommandeLinkType.MarkOut)
                {
                    m_IpdTag.XTTag.LinkTo.Value = (byte)RenlaNix.CIPRemoteConstants.MacroCommandeLinkType.MarkOut;
                }

                // Builds "mapping*fields", for example "A1*A2*A3*A4*A5*A6*A7*A8*50" when the
                // duration text converts to 50 fields, and stores the characters returned by
                // getSwapAudio as the parameter string.
                m_IpdTag.XTTag.Param.Value = new string(CPlaylistControler.getSwapAudio(m_ConfigAudioUsed + "*" + TimeCode.TransformStringToField(m_audioDuration, m_lsmVideo)));

                // Only the thin-client dialog has a timecode to insert at, so only then is the
                // field position stamped.
                if (m_fromThinClient)
                {
                    m_IpdTag.XTTag.TcField.Value = m_fields;
                }
                return m_IpdTag;
            }
            set
            {
                m_IpdTag = value;
            }
        }
        /// <summary>
        /// Config audio used to correct tag original
        /// </summary>
        public string ConfigAudioSelected
        {
            get
            {
                return m_ConfigAudioSelected;
            }
            set
            {
                m_ConfigAudioSelected = value;
            }
        }
        /// <summary>
        /// Config audio returns to dd display
        /// </summary>
        public string ConfigAudioUsed
        {
            get
            {
                return m_ConfigAudioUsed;
            }
            set
            {
                m_ConfigAudioUsed = value;
            }
        }

        /// <summary>
        /// audio Duration
        /// </summary>
        public string AudioDuration
        {
            get
            {
                return m_audioDuration;
            }
            set
            {
                m_audioDuration = value;
            }
        }

        public uint Fields
        {
            get { return m_fields; }
            set { m_fields = value; }
        }

        /// <summary>
        /// Thin-client constructor: derives the element's In/Out timecodes, clamps the starting
        /// timecode into that span and shows it in tcSwap.
        /// </summary>
        public SwapAudio(PlaylistCtrlPlaylistElem _elem, byte _lsmVideo, TimeCode _currentTC, uint _fields, bool _fromThinClient)
            : this(_lsmVideo, "", false, null, false, _fromThinClient)
        {
            try
            {
                m_currentTC = _currentTC;
                m_fields = _fields;
                // Captured before clamping; a later rollback in I_thSetMaskedTbTC restores this
                // value.
                m_CurrentField = _fields;
                m_fromThinClient = _fromThinClient;
                if (_fromThinClient)
                {
                    // Trains take In from the primary train timecode; Out is In plus the delay for
                    // delay-type out-points, otherwise the primary train out timecode.
                    if (_elem.isTrain.Value) // To force use specific code for train
                    {
                        if (_elem.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.Delay)
                        {
                            m_TcOut = _elem.TrainVideoTCINPrimary.Value + _elem.TrainDelayDuration.Value;
                            m_TcIn = _elem.TrainVideoTCINPrimary.Value;
                        }
                        else
                        {
                            m_TcIn = _elem.TrainVideoTCINPrimary.Value;
                            m_TcOut = _elem.TrainVideoTCOUTPrimary.Value;
                        }
                    }
                    else if (_elem.IsBlackClip) // To force use specific code for black clip
                    {
                        // Black clips have only field counts, so In/Out timecodes are built from
                        // the video format and the borne values.
                        m_TcIn = new TimeCode(_elem.VideoFormat.Value);
                        m_TcIn.SetIRQ(_elem.VideoBorneIn.Value);
                        m_TcOut = new TimeCode(_elem.VideoFormat.Value);
                        m_TcOut.SetIRQ(_elem.VideoBorneOut.Value);
                    }
                    else if (_elem.IsVirtualClip) // To force use specific code for virtual clip
                    {
                        m_TcIn = _elem.INVirtual.Value;
                        m_TcOut = _elem.OUTVirtual.Value;
                    }
                    else
                    {
                        m_TcIn = _elem.VideoTCInPrimary.Value;
                        m_TcOut = _elem.VideoTCOutPrimary.Value;
                    }
                    m_lsmVideo = _elem.VideoFormat.Value;
                    m_BorneIn = _elem.VideoBorneIn.Value;

                    // For black or virtual clips, a non-empty current timecode is kept when the
                    // given field count lies between the borne in and out values, even if the
                    // timecode itself is outside In/Out.
                    if (_elem.IsBlackClip.Value | _elem.IsVirtualClip.Value)
                    {
                        if (_currentTC != TimeCode.Empty && _elem.VideoBorneIn.Value <= _fields && _elem.VideoBorneOut.Value >= _fields)
                        {
                            m_currentTC = (TimeCode)_currentTC.Clone();
                        }
                        else if (_currentTC < m_TcIn || _currentTC > m_TcOut)
                        {
                            // Outside the span, the dialog starts at In, with the field count
                            // reset to the borne-in value to match.
                            m_currentTC = (TimeCode)m_TcIn.Clone();
                            m_fields = m_BorneIn;
                        }
                        else
                        {
                            m_currentTC = (TimeCode)_currentTC.Clone();
                        }
                    }
                    else if (_currentTC < m_TcIn || _currentTC > m_TcOut)
                    {
                        m_currentTC = (TimeCode)m_TcIn.Clone();
                        m_fields = m_BorneIn;
                    }
                    else
                    {
                        m_currentTC = (TimeCode)_currentTC.Clone();
                    }

                    // Runs after m_lsmVideo is set from the element, so tcSwap uses the element's
                    // video format.
                    InitSwapTC();
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        /// <summary>
        /// ctor to call by playlist 
        /// </summary>
        /// <param name="_lsmVideo"></param>
        /// <param name="_swapAudio"></param>
        /// <param name="_Tag"></param>
        public SwapAudio(byte _lsmVideo, string _swapAudio, bool _linkTo, IpdTag _Tag, bool _LinkToMarkOutAllow, bool _fromThinClient)
        {
            // Main constructor. The order matters: localized texts, link types and decoding of an
            // existing tag come before the duration box and combo are filled, because InitCombo
            // reads m_SwapAudio, which InitFields sets.
            try
            {
                InitializeComponent();
                ChangeLanguage();
                //init
                m_lsmVideo = _lsmVideo;
                m_SwapAudio = _swapAudio;

                cbLinkTo.Items.Add(CIPRemoteConstants.MacroCommandeLinkType.NextMarkin.ToString());
                cbLinkTo.Items.Add(CIPRemoteConstants.MacroCommandeLinkType.NextMarkout.ToString());
                // The MarkOut link type is offered only when the caller allows it, so index 2
                // exists only then.
                if (_LinkToMarkOutAllow)
                {
                    cbLinkTo.Items.Add(CIPRemoteConstants.MacroCommandeLinkType.MarkOut.ToString());
                }
                cbLinkTo.SelectedIndexChanged += new EventHandler(cbLinkTo_SelectedIndexChanged);
                cbLinkTo.SelectedIndex = (int)CIPRemoteConstants.MacroCommandeLinkType.NextMarkin;

                // if it's not null, so it must be the double click event
                if (_Tag != null)
                {
                    m_IpdTag = _Tag;
                    InitFields();
                }

                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
                

                msktbDuration = new LorviDor.TimeCodeEdit.ShortTCMaskedTextBox(_lsmVideo, 2);
                // Puts the box below cbLinkTo at the same vertical step as cbSwap to cbLinkTo;
                // with designer values 101 and 127 it lands at Y 127 + 26 = 153.
                msktbDuration.Location = new System.Drawing.Point(cbLinkTo.Location.X, cbLinkTo.Location.Y + (cbLinkTo.Location.Y - cbSwap.Location.Y));
                msktbDuration.Mask = "00s00";
                msktbDuration.Name = "msktbDuration";
                msktbDuration.Size = new System.Drawing.Size(45, 20);
                msktbDuration.TabIndex = 2;
                msktbDuration.KeyPress += new KeyPressEventHandler(msktbDuration_KeyPress);
                msktbDuration.Text = "00s00";
                msktbDuration.InsertKeyMode = InsertKeyMode.Overwrite;

                this.Controls.Add(msktbDuration);
                msktbDuration.Enabled = false;

                m_ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("Swap Audio", m_LogType);

                // OK stays disabled until the combo selection handler enables it.
                btnOK.Enabled = false;
                
                InitCombo();

                this.btnOK.Click += new EventHandler(this.btnOK_Click);
                cbLinkTo.Visible = _linkTo;
                lbLinkTo.Visible = _linkTo;

                label1.Visible = _fromThinClient;
                tcSwap.Visible = _fromThinClient;

                // Without the thin-client timecode row, every control moves up by tcSwap's height
                // (26 in the designer) and the form shrinks by the same amount; for example,
                // cbSwap moves from Y 101 to 75.
                if (!_fromThinClient)
                {
                    int tcSwapHeight = tcSwap.Size.Height;
                    lbExplain.Location = new System.Drawing.Point(lbExplain.Location.X, lbExplain.Location.Y - tcSwapHeight);
                    cbSwap.Location = new System.Drawing.Point(cbSwap.Location.X, cbSwap.Location.Y - tcSwapHeight);
                    btnOK.Location = new System.Drawing.Point(btnOK.Location.X, btnOK.Location.Y - tcSwapHeight);
                    btnCancel.Location = new System.Drawing.Point(btnCancel.Location.X, btnCancel.Location.Y - tcSwapHeight);
                    lbDuration.Location = new System.Drawing.Point(lbDuration.Location.X, lbDuration.Location.Y - tcSwapHeight);
                    swapAudioGrid1.Location = new System.Drawing.Point(swapAudioGrid1.Location.X, swapAudioGrid1.Location.Y - tcSwapHeight);
                    lbLinkTo.Location = new System.Drawing.Point(lbLinkTo.Location.X, lbLinkTo.Location.Y - tcSwapHeight);
                    cbLinkTo.Location = new System.Drawing.Point(cbLinkTo.Location.X, cbLinkTo.Location.Y - tcSwapHeight);
                    lbSelConf.Location = new System.Drawing.Point(lbSelConf.Location.X, lbSelConf.Location.Y - tcSwapHeight);
                    msktbDuration.Location = new System.Drawing.Point(msktbDuration.Location.X, msktbDuration.Location.Y - tcSwapHeight);
                    this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - tcSwapHeight);
                }
                
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        #endregion

        /// <summary>
        /// Sets tcSwap's video format before its value so the timecode is shown in the element's
        /// format.
        /// </summary>
        private void InitSwapTC()
        {
            try
            {
                tcSwap.Value.PrimaryTc.Value.SetVideoFormat(m_lsmVideo);
                tcSwap.SetValue(m_currentTC);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Allow to change Controls Text with good language
        /// </summary>
        public void ChangeLanguage()
        {
            // Replaces the designer's default texts with localized strings; called right after
            // InitializeComponent.
            try
            {
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DEFSWAPAUDIOTRACKS");
                btnOK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
                btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                lbDuration.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MIXDURATION");
                lbSelConf.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SELECTCONF") + " :";
                lbLinkTo.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_AUDIOLINKTO");
                lbExplain.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SELECTPREDIFSWAP");
                cbSwap.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SELECTCONF");
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        /// <summary>
        /// Escape clears the mix duration back to zero.
        /// </summary>
        private void msktbDuration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Escape)
                {
                    msktbDuration.Text = "00s00";
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        /// <summary>
        /// Entry 0 is always the "customize" item with ID -1, so each saved configuration sits at
        /// its list position plus one in the combo.
        /// </summary>
        private void InitCombo()
        {
            try
            {
                SwapAudioConfig mySwapConfig = new SwapAudioConfig();

                List<SwapAudioConfig> lConfigsSwapAud = new List<SwapAudioConfig>();

                mySwapConfig.swapAudioID = -1;
                mySwapConfig.swapAudioName = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CUSTOMIZE");
                lConfigsSwapAud.Add(mySwapConfig);

                // Reloads user settings before reading the configuration lists, so recently saved
                // configurations appear.
                UserManager.CUserManager.UserSetting.LoadUserSettingsIntoMemory();

                for (int i = 0; i < UserManager.CUserManager.UserManager.SwopAudioName.Count; i++)
                {
                    mySwapConfig = new SwapAudioConfig();
                    mySwapConfig.swapAudioID = (int)UserManager.CUserManager.UserManager.SwopConfigID[i];
                    mySwapConfig.swapAudioName = (string)UserManager.CUserManager.UserManager.SwopAudioName[i];
                    lConfigsSwapAud.Add(mySwapConfig);
                }
                cbSwap.DataSource = lConfigsSwapAud;
                cbSwap.DisplayMember = "swapAudioName";

                if (cbSwap.Items.Count > 0)
                {
                    cbSwap.SelectedIndex = 0;
                    // An edited tag's m_SwapAudio starts with the eight-entry mapping; the first
                    // 23 characters are split on '*' to fill the grid, and the last '*' field
                    // gives the mix duration. Strings shorter than 23 characters, such as the lone
                    // "0" InitFields writes for a tag with no parameter, are skipped.
                    if (!String.IsNullOrEmpty(m_SwapAudio) && m_SwapAudio.Length >= 23)
                    {
                        this.swapAudioGrid1.ConfigChanged(m_SwapAudio.Substring(0, 23).Split('*'), out m_ConfigAudioSelected);
                        msktbDuration.Text = TimeCode.TransformFieldTransitionToString(getMixAudio(m_SwapAudio), msktbDuration.VideoFormat);
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        /// <summary>
        /// Returns the number after the last '*', for example 25 from "A1*A2*A3*A4*A5*A6*A7*A8*25";
        /// text that does not parse as Int16 is logged and gives 0.
        /// </summary>
        private int getMixAudio(string _SwapAudioConfigName)
        {
            int mix = 0;
            try
            {
                string[] tab = _SwapAudioConfigName.Split('*');
                mix = Int16.Parse(tab[tab.Length-1]);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return mix;
        }
        /// <summary>
        /// Index 0 enables free editing of the grid and duration. Any other index loads the saved
        /// mapping, locks the duration to its stored value and takes the mapping string from
        /// position index - 1 because of the leading "customize" item.
        /// </summary>
        private void cbSwap_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.swapAudioGrid1.SelectedConfigIndex = cbSwap.SelectedIndex;
                if (cbSwap.SelectedIndex != 0)
                {
                    msktbDuration.Enabled = false;
                    this.swapAudioGrid1.ConfigChanged(getSwapAudioSetting((SwapAudioConfig)cbSwap.SelectedItem), out m_ConfigAudioSelected);
                    m_ConfigAudioUsed = UserManager.CUserManager.UserManager.SwopAudioConfiguration[cbSwap.SelectedIndex - 1].ToString();
                    btnOK.Enabled = true;
                }
                else
                {
                    msktbDuration.Enabled = true;
                    this.swapAudioGrid1.ResetConfig();
                    btnOK.Enabled = true;
                }
             
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Finds the saved configuration whose ID matches the item, sets the duration box and
        /// m_configid from it, and returns its mapping split on '*'. It returns null when no ID
        /// matches or on an exception.
        /// </summary>
        private string[] getSwapAudioSetting(SwapAudioConfig _SwapAudioConfig)
        {
            try
            {
                for (int i = 0; i < UserManager.CUserManager.UserManager.SwopAudioName.Count; i++)
                {
                    if (_SwapAudioConfig.swapAudioID == (int)UserManager.CUserManager.UserManager.SwopConfigID[i])
                    {
                        msktbDuration.Text = TimeCode.TransformFieldTransitionToString((int)UserManager.CUserManager.UserManager.SwopMixDurations[i], msktbDuration.VideoFormat);
                        string[] swap = UserManager.CUserManager.UserManager.SwopAudioConfiguration[i].ToString().Split('*');
                        // Fills m_ConfigAudioUsed only when empty; the selection handler then sets
                        // it again from the selected index.
                        if (m_ConfigAudioUsed == null || m_ConfigAudioUsed == "")
                        {
                            m_ConfigAudioUsed = UserManager.CUserManager.UserManager.SwopAudioConfiguration[i].ToString();
                        }
                        m_configid = (int)UserManager.CUserManager.UserManager.SwopConfigID[i];
                        return swap;
                    }
                }

                return null;
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
                return null;
            }
        }

        /// <summary>
        /// Saves the choice. The user's configuration link is cleared first. A predefined entry is
        /// linked directly by ID. A custom grid is named through a second dialog, inserted and then
        /// linked. In every path the connection is destroyed afterwards.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SaveConfigAudio savecongiaudio = null;
            try
            {
                String StrReq = "";

            
                StrReq = "Update UserParams SET ConfigSwapAudioID = Null where UserId = @2";
                int iExec = 0;
                m_ipRemoteDb.Update(out iExec, StrReq, false, UserManager.CUserManager.UserManager.UserID);

                if (cbSwap.SelectedIndex == 0)
                {
                    string sConfigAudio = "";
                    // Joins all grid entries, each followed by '*', and keeps the first 23
                    // characters; with two-character entries that is eight entries and seven
                    // separators. A shorter string makes Substring throw, and the catch logs it.
                    for (int i = 0; i < this.swapAudioGrid1.Config.Length; i++)
                    {
                        sConfigAudio = sConfigAudio + this.swapAudioGrid1.Config[i] + "*";
                    }
                    m_ConfigAudioUsed = sConfigAudio.Substring(0, 23);

                    m_ConfigAudioSelected = "";
                    // Readable summary: even grid positions map to A1, A3, A5, A7 on the first
                    // line and odd positions to A2, A4, A6, A8 on the second, for example "X -> A1
                    // Y -> A3 ...".
                    for (int i = 0; i < 8; i += 2)
                    {
                        m_ConfigAudioSelected = m_ConfigAudioSelected + this.swapAudioGrid1.Config[i] + " -> A" + (i + 1) + "  ";
                    }
                    m_ConfigAudioSelected += "\n";
                    for (int i = 1; i < 8; i += 2)
                    {
                        m_ConfigAudioSelected = m_ConfigAudioSelected + this.swapAudioGrid1.Config[i] + " -> A" + (i + 1) + "  ";
                    }

                    savecongiaudio = new SaveConfigAudio(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SAVESWAPAUDIOTRACKS"), JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_LABELNAMECONFIGSWAP"), JallaDex.JallaDex.RsxMgr.GetString("OK"), "");
                    savecongiaudio.StartPosition = FormStartPosition.Manual;
                    ScreenManager.ScreenManager.SetFormLocation(savecongiaudio, this.Owner);
                    DialogResult result = savecongiaudio.ShowDialog(this);
                    if (result == DialogResult.OK)
                    {
                        int u_id = -1;

                        StrReq = "Insert into ConfigSwapAudio(ConfigSwapAudio,ConfigName, MixDuration,UserId) values(@1,@2,@3,@4)";
                        // The mix duration is stored as a field count converted from the box text
                        // in its video format.
                        TorvoLinCode eInsert = m_ipRemoteDb.Insert(out u_id, StrReq, m_ConfigAudioUsed, savecongiaudio.Configname, TimeCode.TransformStringToField(msktbDuration.Text, msktbDuration.VideoFormat), UserManager.CUserManager.UserManager.UserID);

                        // Only a successful insert updates the user's link, using the new u_id.
                        if (eInsert != (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            Log.CLog.Log.AddError(m_LogType, string.Format("Cannot Insert SwapAudio table for ConfigSwopAudio {0} and name {1} (UserId is {2})", m_ConfigAudioUsed, savecongiaudio.Configname, UserManager.CUserManager.UserManager.UserID));
                        }
                        else
                        {
                            StrReq = "Update UserParams SET ConfigSwapAudioID = @1 where UserID = @2";
                            TorvoLinCode eError = m_ipRemoteDb.Update(out iExec, StrReq, u_id, UserManager.CUserManager.UserManager.UserID);
                            if (eError != (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                Log.CLog.Log.AddError(m_LogType, string.Format("Cannot Update UserParams table for ConfigSwapAudio {0} and name {1} (UserId is {2})", m_ConfigAudioUsed, savecongiaudio.Configname, UserManager.CUserManager.UserManager.UserID));
                            }

                            // Update UserParms settings.
                            UserManager.CUserManager.UserManager.UpdateUserSettingsFromDB();
                        }
                    }
                    else
                    {
                        // The OK button is set to close with OK, so declining to name the
                        // configuration overrides the result to Cancel.
                        this.DialogResult = DialogResult.Cancel;
                    }
                }
                else
                {
                    StrReq = "Update UserParams SET ConfigSwapAudioID = @1 where UserID = @2";
                    m_ipRemoteDb.Update(out iExec, StrReq, m_configid, UserManager.CUserManager.UserManager.UserID);
                }
                // Kept for AudioDuration and for the field count the IpdTag getter encodes.
                m_audioDuration = msktbDuration.Text;

                this.m_ipRemoteDb.Destroy();
                this.m_ipRemoteDb = null;
            }
            catch (Exception Ex)
            {
                // On failure the connection is still destroyed and set to null, so Dispose does
                // not destroy it again.
                Log.CLog.Log.AddException(m_LogType, Ex);
                this.m_ipRemoteDb.Destroy();
                this.m_ipRemoteDb = null;
            }
            finally
            {
                try
                {
                    if (savecongiaudio != null)
                    {
                        savecongiaudio.Dispose();
                        savecongiaudio = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Also releases the connection when the dialog closes without btnOK_Click having destroyed
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && m_ipRemoteDb != null)
            {
                m_ipRemoteDb.Destroy();
                m_ipRemoteDb = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The grid starts with a nine-entry empty configuration, and OK and
        /// Cancel are bound as accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbExplain = new System.Windows.Forms.Label();
            this.cbSwap = new System.Windows.Forms.ComboBox();
            this.btnOK = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.lbDuration = new System.Windows.Forms.Label();
            this.swapAudioGrid1 = new PlaylistControler.GUI.SwapAudioGrid();
            this.lbLinkTo = new System.Windows.Forms.Label();
            this.cbLinkTo = new System.Windows.Forms.ComboBox();
            this.lbSelConf = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tcSwap = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.tcSwap);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.lbSelConf);
            this.pnlControls.Controls.Add(this.cbLinkTo);
            this.pnlControls.Controls.Add(this.lbLinkTo);
            this.pnlControls.Controls.Add(this.swapAudioGrid1);
            this.pnlControls.Controls.Add(this.lbDuration);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.cbSwap);
            this.pnlControls.Controls.Add(this.lbExplain);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(423, 477);
            // 
            // lbExplain
            // 
            this.lbExplain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExplain.Location = new System.Drawing.Point(14, 46);
            this.lbExplain.Name = "lbExplain";
            this.lbExplain.Size = new System.Drawing.Size(388, 42);
            this.lbExplain.TabIndex = 0;
            this.lbExplain.Text = "Select a predefined audio swap configuration from the drop down list or define a " +
                "new one from the audio matrix.";
            // 
            // cbSwap
            // 
            this.cbSwap.FormattingEnabled = true;
            this.cbSwap.Location = new System.Drawing.Point(198, 101);
            this.cbSwap.Name = "cbSwap";
            this.cbSwap.Size = new System.Drawing.Size(170, 21);
            this.cbSwap.TabIndex = 0;
            this.cbSwap.Text = "Select a configuration";
            this.cbSwap.SelectedIndexChanged += new System.EventHandler(this.cbSwap_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Radio;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Flat;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(145, 443);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(60, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnOK.TabIndex = 4;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "Ok";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Both;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "Ok";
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
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Radio;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Flat;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(211, 443);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Both;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // lbDuration
            // 
            this.lbDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDuration.Location = new System.Drawing.Point(17, 155);
            this.lbDuration.Name = "lbDuration";
            this.lbDuration.Size = new System.Drawing.Size(170, 16);
            this.lbDuration.TabIndex = 13;
            this.lbDuration.Text = "Mix duration :";
            this.lbDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // swapAudioGrid1
            // 
            this.swapAudioGrid1.BackColor = System.Drawing.SystemColors.Control;
            string[] tab = new string[9];
            this.swapAudioGrid1.Config = tab;
            this.swapAudioGrid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.swapAudioGrid1.ForTimeline = false;
            this.swapAudioGrid1.GridCanBeSaved = false;
            this.swapAudioGrid1.Location = new System.Drawing.Point(14, 188);
            this.swapAudioGrid1.Name = "swapAudioGrid1";
            this.swapAudioGrid1.SelectedConfigIndex = -1;
            this.swapAudioGrid1.Size = new System.Drawing.Size(388, 249);
            this.swapAudioGrid1.TabIndex = 3;
            // 
            // lbLinkTo
            // 
            this.lbLinkTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLinkTo.Location = new System.Drawing.Point(17, 129);
            this.lbLinkTo.Name = "lbLinkTo";
            this.lbLinkTo.Size = new System.Drawing.Size(170, 16);
            this.lbLinkTo.TabIndex = 15;
            this.lbLinkTo.Text = "Link to  :";
            this.lbLinkTo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbLinkTo
            // 
            this.cbLinkTo.FormattingEnabled = true;
            this.cbLinkTo.Location = new System.Drawing.Point(198, 127);
            this.cbLinkTo.Name = "cbLinkTo";
            this.cbLinkTo.Size = new System.Drawing.Size(154, 21);
            this.cbLinkTo.TabIndex = 1;
            // 
            // lbSelConf
            // 
            this.lbSelConf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSelConf.Location = new System.Drawing.Point(17, 103);
            this.lbSelConf.Name = "lbSelConf";
            this.lbSelConf.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbSelConf.Size = new System.Drawing.Size(170, 16);
            this.lbSelConf.TabIndex = 17;
            this.lbSelConf.Text = "Select a configuration :";
            this.lbSelConf.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(31, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 15);
            this.label1.TabIndex = 18;
            this.label1.Text = "Insert swap at TC :";
            // 
            // tcSwap
            // 
            this.tcSwap.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.ShortTC;
            this.tcSwap.AcceptNullDateTime = false;
            this.tcSwap.ActiveShortCut = true;
            this.tcSwap.AllowEditDate = true;
            this.tcSwap.AllowEditTC = true;
            this.tcSwap.AllowEditType = true;
            this.tcSwap.AutoChangeDateNearMidnight = false;
            this.tcSwap.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.LongTC;
            this.tcSwap.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.ShortTC;
            this.tcSwap.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.Auto;
            this.tcSwap.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.Auto;
            this.tcSwap.ForceSetValueEvenEditMode = false;
            this.tcSwap.GoToTCWhenLoosingFocus = true;
            this.tcSwap.IsADuration = false;
            this.tcSwap.IsDisplayNull = false;
            this.tcSwap.Location = new System.Drawing.Point(174, 11);
            this.tcSwap.Name = "tcSwap";
            this.tcSwap.NextControlToFocus = null;
            this.tcSwap.PreviousControlToFocus = null;
            this.tcSwap.SetSmallSize = true;
            this.tcSwap.ShouldTabAfterEnter = true;
            this.tcSwap.ShouldTabAfterTab = true;
            this.tcSwap.ShouldValidateValueOnExit = true;
            this.tcSwap.Size = new System.Drawing.Size(110, 26);
            this.tcSwap.TabIndex = 19;
            this.tcSwap.TabStop = false;
            this.tcSwap.UseStandartColorDependingTCType = true;
            this.tcSwap.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcSwap_GotoTC);
            this.tcSwap.Enter += new System.EventHandler(this.tcSwap_Enter);
            // 
            // SwapAudio
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(428, 500);
            this.Name = "SwapAudio";
            this.Text = "Define Audio Swap parameters";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbExplain;
        private System.Windows.Forms.ComboBox cbSwap;
        private LorviDor.IpdButton btnOK;
        private LorviDor.IpdButton btnCancel;
        private System.Windows.Forms.Label lbDuration;
        private PlaylistControler.GUI.SwapAudioGrid swapAudioGrid1;
        private System.Windows.Forms.Label lbLinkTo;
        private System.Windows.Forms.ComboBox cbLinkTo;
        private System.Windows.Forms.Label lbSelConf;
        private System.Windows.Forms.Label label1;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcSwap;
        #endregion

        /// <summary>
        /// Delegate type used to queue I_thSetMaskedTbTC through DoBeginInvoke.
        /// </summary>
        private delegate void DelegateVoidVoid();
        /// <summary>
        /// Runs on the short-lived thread started by tcSwap_GotoTC and only queues the rollback
        /// instead of touching the control itself.
        /// </summary>
        private void thSetMaskedTbTC()
        {
            try
            {
                StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_thSetMaskedTbTC));
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Puts back the last accepted timecode and field position after a rejected entry.
        /// </summary>
        public void I_thSetMaskedTbTC()
        {
            try
            {
                tcSwap.SetValue(m_currentTC);
                m_fields = m_CurrentField;
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Validates a timecode typed into tcSwap. An out-of-range value shows the error once per
        /// focus entry and is rolled back asynchronously. An accepted value becomes the new
        /// position, with the field count equal to the borne-in value plus the timecode difference
        /// from In cast to uint; for example, a difference of 50 with a borne-in of 1000 gives
        /// 1050.
        /// </summary>
        private void tcSwap_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                TimeCode tcUser = e.TimeCodeGlobalInfo.PrimaryTc.Value;
                if (IsNewTcBetweenInAndOut(tcUser))
                {
                    if (!messageDisplayed)
                    {
                        messageDisplayed = true;
                        ErrorManager.CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_TAGTCNOTINCLUDED");
                    }
                    // The rollback is started on a separate thread rather than applied here, and
                    // that thread only queues it.
                    Thread myThread = new Thread(new ThreadStart(thSetMaskedTbTC), 1024);
                    myThread.Start();
                }
                else
                {
                    m_fields = m_BorneIn + (uint)(tcUser - m_TcIn);
                    tcSwap.SetValue(tcUser);
                    m_CurrentField = m_fields;
                    m_currentTC = tcUser;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// A new focus entry allows the out-of-range error to be shown again.
        /// </summary>
        private void tcSwap_Enter(object sender, EventArgs e)
        {
            try
            {
                messageDisplayed = false;
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Returns true when the timecode lies outside the In/Out span. When In is greater than Out
        /// the span wraps. With In 23:59:00 and Out 00:01:00, 00:00:30 and 23:59:30 count as
        /// inside, while 12:00:00 is below In and above Out, so it is outside. An exception is
        /// logged and gives false.
        /// </summary>
        private bool IsNewTcBetweenInAndOut(TimeCode _newTc)
        {
            bool re = false;
            try
            {
                bool isInAndOutReverse = false;
                bool tmcCorrect = false;
                if (m_TcIn > m_TcOut)
                {
                    isInAndOutReverse = true;
                    if (_newTc < m_TcIn && _newTc <= m_TcOut)
                    {
                        tmcCorrect = true;
                    }
                }

                if (!isInAndOutReverse)
                {
                    if (_newTc < m_TcIn || _newTc > m_TcOut)
                    {
                        re = true;
                    }
                }
                else
                {
                    if (!tmcCorrect)
                    {
                        if (_newTc < m_TcIn)
                        {
                            re = true;
                        }
                    }
                    else
                    {
                        if (_newTc > m_TcOut)
                        {
                            re = true;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return re;
        }
        /// <summary>
        /// Initialize the controls with the ipdtag
        /// </summary>
        private void InitFields()
        {
            // Decodes an existing tag. Only a SetConfigAudio tag with a parameter is read: each of
            // its first eight characters becomes "A" plus its byte value, and the tag's effect
            // duration in fields is appended, giving for example "A1*A2*A3*A4*A5*A6*A7*A8*12". Any
            // other tag leaves just "0". The link type is then copied into cbLinkTo.
            try
            {
                string resultat = string.Empty;
                short fieldeffdur = 0;

                if (m_IpdTag.XTTag.Param.Value != null)
                {
                    if (((byte)m_IpdTag.XTTag.Command.Value) == ((byte)CIPRemoteConstants.MacroCommande.SetConfigAudio))
                    {
                        char[] tmp = ((string)m_IpdTag.XTTag.Param).ToCharArray();
                        for (int i = 0; i < 8; i++)
                        {
                            resultat += "A" + ((byte)tmp[i]) + "*";
                        }
                        fieldeffdur = CPlaylistControler.GetFiedEffectDurationOfTag(tmp);
                    }
                }
                resultat += fieldeffdur;
                m_SwapAudio = resultat;

                //Link to
                if (m_IpdTag.XTTag.LinkTo.Value == (byte)CIPRemoteConstants.MacroCommandeLinkType.NextMarkin)
                {
                    // Runs before the constructor's initial selection only if called later, so
                    // here it overrides the NextMarkin default the constructor set just before.
                    cbLinkTo.SelectedIndex = (int)CIPRemoteConstants.MacroCommandeLinkType.NextMarkin;
                }
                else if (m_IpdTag.XTTag.LinkTo.Value == (byte)CIPRemoteConstants.MacroCommandeLinkType.NextMarkout)
                {
                    cbLinkTo.SelectedIndex = (int)CIPRemoteConstants.MacroCommandeLinkType.NextMarkout;
                }
                else if (m_IpdTag.XTTag.LinkTo.Value == (byte)CIPRemoteConstants.MacroCommandeLinkType.MarkOut)
                {
                    cbLinkTo.SelectedIndex = (int)CIPRemoteConstants.MacroCommandeLinkType.MarkOut;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        private void cbLinkTo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

    }
}
