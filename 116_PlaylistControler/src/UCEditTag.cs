/*
 * Edits one playlist tag as a row of controls: a timecode box, a tag-type combo, a read-only
 * description and a grab button. Positions are field counts based on the clip base m_BorneIn and
 * are shown as timecodes relative to m_TcIn, using field = m_BorneIn + (tc - m_TcIn). The
 * constructor fills the combo through ChangeLanguage, then InitFields decodes the tag while
 * InitInProgress keeps cbTag_SelectedIndexChanged quiet. Later type choices open a dialog on a
 * clone of the tag, adopt the result, place it and restore a backup on failure; typed or grabbed
 * timecodes are range- and conflict-checked before m_Field, m_CurrentField and m_CurrentTC move.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IpdDataObject;
using System.Runtime.InteropServices;

namespace PlaylistControler
{
    /// <summary>
    /// User Control who represents a tag
    /// </summary>
    public partial class UCEditTag : UserControl
    {
        /// <summary>
        /// Log type
        /// </summary>
        private int m_LogType = 38;

        /// <summary>
        /// logical System Manual video
        /// </summary>
        private byte m_LSMVideo = 1;

        /// <summary>
        /// Field where the tag will be
        /// </summary>
        private uint m_Field;

        /// <summary>
        /// Field currently grabbed
        /// </summary>
        private uint m_CurrentField;

        /// <summary>
        /// Basic timecode of the clip
        /// </summary>
        private uint m_BorneIn;

        /// <summary>
        /// Currently grabbed timecode
        /// </summary>
        private TimeCode m_CurrentTC;

        /// <summary>
        /// Tag value
        /// </summary>
        private IpdDataObject.PlaylistTag m_Tag = new IpdDataObject.PlaylistTag();

        /// <summary>
        /// TimeCode of IN
        /// </summary>
        private TimeCode m_TcIn;

        /// <summary>
        /// TimeCode of OUT
        /// </summary>
        private TimeCode m_TcOut;

        /// <summary>
        /// True if Initialization is in progress
        /// </summary>
        private bool InitInProgress;

        /// <summary>
        /// Parent
        /// </summary>
        private Tag m_Parent;

        /// <summary>
        /// Tag Index
        /// </summary>
        private int m_tagIndex;

        /// <summary>
        /// Machine Id of the Program PLayer
        /// </summary>
        private uint m_machineIDofPGM;

        /// <summary>
        /// Channel index of the program player
        /// </summary>
        private int m_channelIndexofPGM;
        
        /// <summary>
        /// Indicates if the clip is a black clip
        /// </summary>
        private bool m_IsBlackClip;
        
        /// <summary>
        /// Indicates if a message is already displayed
        /// </summary>
        private bool messageDisplayed = false;
        
        /// <summary>
        /// Indicate if the clip is ingesting
        /// </summary>
        private bool growingClip;
        
        /// <summary>
        /// Index of the last selected node
        /// </summary>
        private int m_lastSelectedIndex = -1;

        /// <summary>
        /// Id of the selected tag
        /// </summary>
        private int m_SelectedTagID;

        /// <summary>
        /// Field.
        /// </summary>
        public uint Field
        {
            get { return m_Field; }
            // Setting Field only moves m_Field; the timecode box is not redrawn, and the tag's
            // TcField takes the new value only when EditTag is next read.
            set { m_Field = value; }
        }
        /// <summary>
        /// Edited tag, with its field updated
        /// </summary>
        public IpdDataObject.PlaylistTag EditTag
        {
            get
            {
                // While editing, m_Field holds the tag position and TcField is synced only here.
                // Example: a grab sets m_Field to 5120 while TcField still holds 5050; reading
                // EditTag writes 5120 into the tag before returning it.
                if (m_Field != m_Tag.TcField.Value)
                {
                    m_Tag.TcField.Value = m_Field;
                }
                return m_Tag;
            }
            set
            {
                // Replacing the tag does not run InitFields, so the combo, description and
                // timecode box keep showing the previous tag until something refreshes them.
                m_Tag = value;
            }
        }

        /// <summary>
        /// Index of the selected tag
        /// </summary>
        /// <value></value>
        public int IndexTag
        {
            get { return m_tagIndex; }
            // The index is passed to m_Parent.verify_Conflict and tested in GrabTC_Leave; changing
            // it does not refresh the row.
            set { m_tagIndex = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_parent">Parent</param>
        /// <param name="_tagIndex">Index of the tag</param>
        /// <param name="_tag">Edited tag</param>
        /// <param name="_ElemVideoBorneIn">TC of the Begin of the clip</param>
        /// <param name="_SelectedTagID">TC of selected tag</param>
        /// <param name="_TcIn">TC In of the clip</param>
        /// <param name="_TcOut">TC Out of the clip</param>
        /// <param name="_currentTC">Current timecode of the physical player</param>
        /// <param name="_fields">Fields</param>
        /// <param name="_LSMVideo">logical System Manual video</param>
        /// <param name="_IsBlackClip">True if the clip is a black clip</param>
        /// <param name="_machineIDofPGM">Machine Id of the program player</param>
        /// <param name="_channelIndexofPGM">Channel if of the program player</param>
        public UCEditTag(Tag _parent, int _tagIndex, IpdDataObject.PlaylistTag _tag, uint _ElemVideoBorneIn,
            int _SelectedTagID, TimeCode _TcIn, TimeCode _TcOut,
            TimeCode _currentTC, uint _fields, byte _LSMVideo, bool _IsBlackClip, uint _machineIDofPGM, int _channelIndexofPGM)
        {
            // InitializeComponent must run first because every later step touches the designer
            // controls. m_IsBlackClip is stored before ChangeLanguage because that method reads it
            // to decide whether the entries after GPI are added to cbTag.
            InitializeComponent();
            m_IsBlackClip = _IsBlackClip;
            // At this point m_Tag is still the default tag from the field initializer and cbTag
            // has no selection, so ChangeLanguage only loads texts and items here.
            ChangeLanguage();
            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

            m_LSMVideo = _LSMVideo;

            // The edited field and the last accepted field both start at the caller's position;
            // InitFields replaces m_Field with the tag's own TcField when the tag already has an
            // ID.
            m_Field = _fields;
            m_CurrentField = _fields;

            m_Tag = _tag;
            m_TcIn = _TcIn;
            m_TcOut = _TcOut;
            // m_Parent is used for two things in this class: verify_Conflict before a mute or swap
            // position is accepted, and focusOnOK when the last row is left.
            m_Parent = _parent;

            // m_BorneIn is the field number that matches m_TcIn; every conversion between field
            // and timecode in this class is field = m_BorneIn + (tc - m_TcIn) and tc = m_TcIn +
            // (field - m_BorneIn).
            m_BorneIn = _ElemVideoBorneIn;

            m_tagIndex = _tagIndex;

            // The program player identifiers feed GrabPGMbtn_Click; a machine ID of zero disables
            // the grab button and uint.MaxValue makes the grab derive the field from the timecode.
            m_machineIDofPGM = _machineIDofPGM;
            m_channelIndexofPGM = _channelIndexofPGM;

            // m_CurrentTC and m_CurrentField are the last accepted pair: I_thSetMaskedTbTC rolls
            // back to them, and tags not linked to the clip start or end are placed on them.
            m_CurrentTC = _currentTC;

            // An empty OUT timecode marks a clip that is still growing; growingClip is passed
            // negated as the last argument of the GPI, mute and swap-audio dialogs, and the GPI
            // range check then accepts any position.
            if (m_TcOut == TimeCode.Empty)
                growingClip = true;

            m_SelectedTagID = _SelectedTagID;
            // InitFields runs last because it reads every field set above; _fromInit true makes it
            // place the timecode box from the tag's stored field.
            InitFields(_currentTC, _fields, _SelectedTagID, true);
            
        }
        
        /// <summary>
        /// Change current culture for this control
        /// </summary>
        public void ChangeLanguage()
        {
            // The previous InitInProgress value is saved and restored in finally, so calling this
            // method while another initialisation is running does not end that initialisation
            // early.
            bool _previousInit = InitInProgress;
            try
            {
                cbTag.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SELECTTYPE");
                GrabTC.TextButton = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GRABTC");

                // Clearing the items drops the selection, so the index is remembered first and put
                // back afterwards; InitInProgress is raised so that this programmatic change does
                // not open a tag dialog through cbTag_SelectedIndexChanged.
                int _previous_selection = cbTag.SelectedIndex;
                InitInProgress = true;

                // Item positions carry meaning: 0 GPI, 1 hide on, 2 hide off, 3 mute on, 4 mute
                // off, 5 swap audio tracks. InitFields, cbTag_SelectedIndexChanged,
                // maskedTbTC_GotoTC and GrabPGMbtn_Click all switch on these indices.
                cbTag.Items.Clear();
                cbTag.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI"));
                
                // A black clip only gets the GPI entry, so indices 1 to 5 do not exist in its
                // combo.
                if (!m_IsBlackClip)
                {
                    cbTag.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_HIDEON"));
                    cbTag.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_HIDEOFF"));
                    cbTag.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTEON"));
                    cbTag.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTEOFF"));
                    cbTag.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SWAPAUDIOTRACKS"));
                }

                cbTag.SelectedIndex = _previous_selection;
                
                label2.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DESCRIPTION");
                lbGPI.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_TAGTYPE");
                lbTimecode.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_TIMECODE");
            }
            catch (Exception ex)
            {
                // If loading a string or restoring the selection throws, the error is logged and
                // the labels set after the failing step keep their previous text.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                InitInProgress = _previousInit;
            }

        }

        /// <summary>
        /// Init fields
        /// </summary>
        /// <param name="_currentTC">Current TC</param>
        /// <param name="_fields">fields</param>
        /// <param name="_fromInit">true if init is called by constructor</param>
        /// <param name="_SelectedTagID">the selected tag id on the time line</param>
        private void InitFields(TimeCode _currentTC, long _fields, int _SelectedTagID, bool _fromInit)
        {
            try
            {
                // InitInProgress stays true for the whole method so every SelectedIndex assignment
                // below is ignored by cbTag_SelectedIndexChanged; without it, displaying a stored
                // mute tag would reopen the mute dialog.
                this.InitInProgress = true;
                
                // m_machineIDofPGM is unsigned, so this test only catches zero: without a program
                // player there is nothing to grab from.
                if (m_machineIDofPGM <= 0)
                {
                    this.GrabTC.Enabled = false;
                }
                // The clip's video format is applied before the first SetValue; the box starts on
                // the current player timecode, which stays shown for a tag that has no ID yet.
                this.maskedTbTC.Value.PrimaryTc.Value.SetVideoFormat(m_LSMVideo);
                this.maskedTbTC.SetValue(_currentTC);
                this.tbDesc.Text = "";
                // The row whose tag ID matches the tag selected on the time line is painted
                // orange; an ID of zero or less never matches, so new tags are never highlighted.
                if( this.m_Tag.ID.Value > 0 && this.m_Tag.ID.Value == _SelectedTagID)
                    this.panelTag1.BackColor = Color.Orange;

                if (m_Tag != null)
                {
                    // Stored tags (ID above zero) and reset calls (_fromInit false) are decoded; a
                    // new tag created with the constructor keeps an empty selection and the
                    // current timecode.
                    if (m_Tag.ID.Value > 0 || !_fromInit)
                    {
                        uint _diff;
                        // Only on construction does the stored field drive the position: its
                        // offset from the clip base is added to IN. Example: m_BorneIn 5000 and
                        // TcField 5050 give _diff 50, so the box shows m_TcIn + 50 and m_Field
                        // becomes 5050. A reset call keeps the m_Field its caller restored.
                        if(_fromInit)
                        {
                            _diff = m_Tag.TcField.Value - m_BorneIn;
                            m_Field = m_Tag.TcField.Value;
                            this.maskedTbTC.SetValue(m_TcIn + _diff);
                        }

                        // GPI Param layout as read here: char 0 is the GPI number, char 1 the
                        // GPIType, chars 2 and 3 the pulse length in fields with the low byte
                        // first.
                        if ((byte)m_Tag.Command == (byte)IpdDataObject.PlaylistTag.eCommandType.GPIOUT)
                        {
                            ((string)m_Tag.Param).ToCharArray();
                            // Selecting index 0 here is silent because InitInProgress is set; the
                            // check box is ticked for every decoded tag type.
                            this.cbTag.SelectedIndex = 0;
                            this.chk.Checked = true;
                            // Example: chars 2 and 3 holding 0x10 and 0x01 give 16 + (1 << 8) =
                            // 272 fields, which TransformFieldTransitionToString formats for the
                            // clip's video format.
                            short _delay = (byte)m_Tag.Param.Value.ToCharArray()[2];
                            _delay += (short)((byte)m_Tag.Param.Value.ToCharArray()[3] << 8);

                            // The description reads '#number - ', then the comment on its own line
                            // when it has non-blank text, then the pulse edge with its length or
                            // the level, then the link target and, when an advance delay is set,
                            // the delay type and duration.
                            string _message = "#" + ((byte)m_Tag.Param.Value.ToCharArray()[0]).ToString() + " - ";
                            RenlaNix.CIPRemoteConstants.GPIType _value = (RenlaNix.CIPRemoteConstants.GPIType)(byte)(m_Tag.Param.Value.ToCharArray()[1]);
                            if (!m_Tag.Comment.IsNull && m_Tag.Comment.Value != null && m_Tag.Comment.Value.Trim() != "")
                            {
                                _message += m_Tag.Comment.Value.ToString();
                                _message += "\n";
                            }
                            // Rising and falling pulses show their length, high and low levels
                            // show none, and any other GPIType adds no edge text at all.
                            if ((byte)m_Tag.Param.Value.ToCharArray()[1] == (byte)RenlaNix.CIPRemoteConstants.GPIType.GPIOutValueStart)
                            {
                                _message += JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_PULSE_RISING_EDGE");
                                _message += " - " + TimeCode.TransformFieldTransitionToString(_delay, m_LSMVideo);
                            }
                            else if (_value == RenlaNix.CIPRemoteConstants.GPIType.GPIOutValueStop)
                            {
                                _message += JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_PULSE_FALLING_EDGE");
                                _message += " - " + TimeCode.TransformFieldTransitionToString(_delay, m_LSMVideo);
                            }
                            else if (_value == RenlaNix.CIPRemoteConstants.GPIType.GPIOutValueHigh)
                            {
                                _message += JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_LEVEL_HIGH");
                            }
                            else if (_value == RenlaNix.CIPRemoteConstants.GPIType.GPIOutValueLow)
                            {
                                _message += JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_LEVEL_LOW");
                            }
                            // LinkTo and AdvanceDelay bytes are cast to the remote-control enums
                            // and their enum names replace %1 and %2 in the localised templates.
                            _message += "\n" + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_LINK_TO").Replace("%1", ((RenlaNix.CIPRemoteConstants.MacroCommandeLinkType)this.m_Tag.LinkTo.Value).ToString());
                            if (m_Tag.AdvanceDelay.Value != (byte)IpdDataObject.PlaylistTag.eAdvanceDelay.NoDelay)
                            {
                                _message += " " + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_WITH_DELAY").Replace("%1", ((RenlaNix.CIPRemoteConstants.MacroCommandeDelayType)this.m_Tag.AdvanceDelay.Value).ToString()).Replace("%2", TimeCode.TransformFieldTransitionToString(this.m_Tag.AdvanceDelayDuration.Value, m_LSMVideo));
                            }

                            this.tbDesc.Text = _message;
                            if(_fromInit)
                                 this.maskedTbTC.SetValue(m_TcIn + (m_Tag.TcField.Value - m_BorneIn));

                        }
                        else if ((byte)this.m_Tag.Command == (byte)IpdDataObject.PlaylistTag.eCommandType.HIDE)
                        {
                            // For a hide tag, Param char 0 is the mask written by
                            // cbTag_SelectedIndexChanged: 0x01 selects hide on (index 1), any
                            // other value hide off (index 2).
                            char[] _chars = ((string)m_Tag.Param).ToCharArray();
                            if (_chars[0] == Convert.ToChar(0x01))
                                this.cbTag.SelectedIndex = 1;
                            else
                                this.cbTag.SelectedIndex = 2;
                            this.chk.Checked = true;
                            if (_fromInit)
                                this.maskedTbTC.SetValue(m_TcIn + (m_Tag.TcField.Value - m_BorneIn));
                        }
                        else if ((byte)m_Tag.Command == (byte)IpdDataObject.PlaylistTag.eCommandType.MUTE)
                        {
                            // A MUTE command maps char 0 the same way onto mute on (3) and mute
                            // off (4); no description is built and the box keeps the position set
                            // above.
                            char[] test = ((string)m_Tag.Param).ToCharArray();
                            if (test[0] == Convert.ToChar(0x01))
                                this.cbTag.SelectedIndex = 3;
                            else
                                this.cbTag.SelectedIndex = 4;
                            this.chk.Checked = true;
                        }
                        // VOLUME tags carry mute on, mute off or an audio swap;
                        // CPlaylistControler.GetIsMuteTag sets the three flags from Param, the on
                        // flag wins over the out flag, and swap (index 5) is the fallback when
                        // neither is set.
                        if ((byte)m_Tag.Command == (byte)IpdDataObject.PlaylistTag.eCommandType.VOLUME)
                        {
                            char[] _chars = ((string)m_Tag.Param).ToCharArray();
                            bool _isOnSectionOfMuteTag = false;
                            bool _isOutSectionOfMuteTag = false;
                            bool _isSwapSectionOfMuteTag = false;
                            CPlaylistControler.GetIsMuteTag(_chars, ref _isOnSectionOfMuteTag, ref _isOutSectionOfMuteTag, ref _isSwapSectionOfMuteTag);
                            // The mix duration in fields is read from Param and formatted with the
                            // clip's video format in each description below.
                            short _fieldEffectDuration = CPlaylistControler.GetFiedEffectDurationOfTag(_chars);
                            chk.Checked = true;
                            if (_isOnSectionOfMuteTag)
                            {
                                this.cbTag.SelectedIndex = 3;
                                this.tbDesc.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE_LINK_TO_MIX_DURATION").Replace("%1", ((RenlaNix.CIPRemoteConstants.MacroCommandeLinkType)this.m_Tag.LinkTo.Value).ToString()).Replace("%2", TimeCode.TransformFieldTransitionToString(_fieldEffectDuration, m_LSMVideo));
                            }
                            else if (_isOutSectionOfMuteTag)
                            {
                                this.cbTag.SelectedIndex = 4;
                                this.tbDesc.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE_LINK_TO_MIX_DURATION").Replace("%1", ((RenlaNix.CIPRemoteConstants.MacroCommandeLinkType)this.m_Tag.LinkTo.Value).ToString()).Replace("%2", TimeCode.TransformFieldTransitionToString(_fieldEffectDuration, m_LSMVideo));
                            }
                            else
                            {
                                this.cbTag.SelectedIndex = 5;
                                // For a swap, the configuration description comes first and the
                                // link and mix-duration text is appended straight after it without
                                // a separator.
                                tbDesc.Text = CPlaylistControler.GetConfigDescription(_chars);
                                this.tbDesc.Text += JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE_LINK_TO_MIX_DURATION").Replace("%1", ((RenlaNix.CIPRemoteConstants.MacroCommandeLinkType)this.m_Tag.LinkTo.Value).ToString()).Replace("%2", TimeCode.TransformFieldTransitionToString(_fieldEffectDuration, m_LSMVideo));
                            }
                        }
                        // An ADD command clears the selection, description and check box, so
                        // IsTagSelected reports false for it.
                        if (this.m_Tag.Command.Value == (byte)IpdDataObject.PlaylistTag.eCommandType.ADD)
                        {
                            this.cbTag.SelectedIndex = -1;
                            tbDesc.Text = "";
                            chk.Checked = false;
                        }
                    }
                }
                // A tag linked to the start or end of the clip has its position fixed by the link,
                // so both typing and grabbing are disabled; otherwise the box is editable and
                // grabbing still needs a non-zero program machine ID.
                if (m_Tag.LinkTo.Value == (byte)IpdDataObject.PlaylistTag.eLinkTo.StartOfClip || m_Tag.LinkTo.Value == (byte)IpdDataObject.PlaylistTag.eLinkTo.EndOfClip)
                {
                    this.maskedTbTC.Enabled = false;
                    this.GrabTC.Enabled = false;
                }
                else
                {
                    this.maskedTbTC.Enabled = true;
                    if (m_machineIDofPGM > 0)
                    {
                        this.GrabTC.Enabled = true;
                    }
                }
                this.InitInProgress = false;

            }
            catch (Exception ex)
            {
                // A Param shorter than the indices read above throws, and the error is logged
                // here; the controls keep whatever state had been reached.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleared again in finally, so an exception cannot leave
                // cbTag_SelectedIndexChanged permanently suppressed.
                this.InitInProgress = false;
            }
        }

        /// <summary>
        /// Occurs when the command type is changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">parameters</param>
        private void cbTag_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each user choice edits m_Tag, usually through a modal dialog, places the tag and,
            // when the dialog is cancelled or the position is refused, restores the backup taken
            // below.
            try
            {
                IpdDataObject.PlaylistTag _backupTag;
                
                bool _resetAllDatas = false;
                // Changes made by ChangeLanguage or InitFields are ignored so they never open a
                // dialog.
                if (!InitInProgress)
                {
                    // The cloned tag and the current m_Field form the backup restored by the reset
                    // at the end of this handler.
                    _backupTag = (PlaylistTag)m_Tag.Clone();
                    uint _previousField = m_Field;
                    string _description = "";
                    uint _fieldBackup;
                    if (this.cbTag.SelectedIndex == 0)
                    {
                        // For an existing GPI tag this removes the advance delay from its stored
                        // field: AddDelay 25 on TcField 5100 gives 5075, SubDelay 25 gives 5125.
                        _fieldBackup = 0;
                        if (m_Tag.Command.Value == (byte)PlaylistTag.eCommandType.GPIOUT)
                        {
                            _fieldBackup = m_Tag.TcField.Value;
                            if (m_Tag.AdvanceDelay == (byte)PlaylistTag.eAdvanceDelay.AddDelay)
                            {
                                _fieldBackup -= m_Tag.AdvanceDelayDuration.Value;
                            }
                            else if (m_Tag.AdvanceDelay == (byte)PlaylistTag.eAdvanceDelay.SubDelay)
                            {
                                _fieldBackup += m_Tag.AdvanceDelayDuration.Value;
                            }
                        }
                        // GPIForm returns false when the dialog was confirmed and m_Tag replaced,
                        // true on cancel or error, which leads to a reset.
                        if (!GPIForm())
                        {
                            if (m_Tag != null)
                            {
                                uint _FieldSave = 0;
                                // Same Param decoding and description text as in InitFields, now
                                // taken from the tag the dialog returned.
                                short _delay = (byte)m_Tag.Param.Value.ToCharArray()[2];
                                _delay += (short)((byte)m_Tag.Param.Value.ToCharArray()[3] << 8);

                                _description = "#" + ((byte)m_Tag.Param.Value.ToCharArray()[0]).ToString() + " - ";
                                RenlaNix.CIPRemoteConstants.GPIType _value = (RenlaNix.CIPRemoteConstants.GPIType)(byte)(m_Tag.Param.Value.ToCharArray()[1]);
                                if (!m_Tag.Comment.IsNull && m_Tag.Comment.Value != null && m_Tag.Comment.Value.Trim() != "")
                                {
                                    _description += m_Tag.Comment.Value.ToString();
                                    _description += "\n";
                                }
                                if ((byte)m_Tag.Param.Value.ToCharArray()[1] == (byte)RenlaNix.CIPRemoteConstants.GPIType.GPIOutValueStart)
                                {
                                    _description += JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_PULSE_RISING_EDGE");
                                    _description += " - " + TimeCode.TransformFieldTransitionToString(_delay, m_LSMVideo);
                                }
                                else if (_value == RenlaNix.CIPRemoteConstants.GPIType.GPIOutValueStop)
                                {
                                    _description += JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_PULSE_FALLING_EDGE");
                                    _description += " - " + TimeCode.TransformFieldTransitionToString(_delay, m_LSMVideo);
                                }
                                else if (_value == RenlaNix.CIPRemoteConstants.GPIType.GPIOutValueHigh)
                                {
                                    _description += JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_LEVEL_HIGH");
                                }
                                else if (_value == RenlaNix.CIPRemoteConstants.GPIType.GPIOutValueLow)
                                {
                                    _description += JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_LEVEL_LOW");
                                }

                                _description += "\n" + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_LINK_TO").Replace("%1", ((RenlaNix.CIPRemoteConstants.MacroCommandeLinkType)this.m_Tag.LinkTo.Value).ToString());
                                if (m_Tag.AdvanceDelay.Value != (byte)IpdDataObject.PlaylistTag.eAdvanceDelay.NoDelay)
                                {
                                    _description += " " + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_WITH_DELAY").Replace("%1", ((RenlaNix.CIPRemoteConstants.MacroCommandeDelayType)this.m_Tag.AdvanceDelay.Value).ToString()).Replace("%2", TimeCode.TransformFieldTransitionToString(this.m_Tag.AdvanceDelayDuration.Value, m_LSMVideo));
                                }
                                if (_fieldBackup > 0)
                                {
                                    _FieldSave = _fieldBackup;
                                }
                                // Start of clip: the clip base, plus the delay for AddDelay. End
                                // of clip: base plus clip length, minus the delay for SubDelay or
                                // else minus one to land on the last field. Example: base 5000 and
                                // length 250 give 5249 with no delay and 5240 with SubDelay 10.
                                if (m_Tag.LinkTo == (byte)PlaylistTag.eLinkTo.StartOfClip)
                                {
                                    _FieldSave = m_BorneIn;
                                    if (m_Tag.AdvanceDelay == (byte)PlaylistTag.eAdvanceDelay.AddDelay)
                                    {
                                        _FieldSave += (uint)m_Tag.AdvanceDelayDuration;
                                    }
                                }
                                else if (m_Tag.LinkTo == (byte)PlaylistTag.eLinkTo.EndOfClip)
                                {
                                    _FieldSave = (uint)((m_BorneIn) + (m_TcOut - m_TcIn));
                                    if (m_Tag.AdvanceDelay == (byte)PlaylistTag.eAdvanceDelay.SubDelay)
                                    {
                                        _FieldSave -= (uint)m_Tag.AdvanceDelayDuration;
                                    }
                                    else
                                    {
                                        _FieldSave -= 1;
                                    }
                                }
                                else
                                {
                                    // Free position: start from the last accepted field and apply
                                    // the delay only when the row was unchecked or the link, delay
                                    // type or delay duration changed, so confirming the dialog
                                    // with unchanged timing leaves the position as it was.
                                    _FieldSave = m_CurrentField;
                                    if (chk.Checked == false
                                        || (m_Tag.LinkTo.Value != _backupTag.LinkTo.Value
                                            || m_Tag.AdvanceDelayDuration.Value != _backupTag.AdvanceDelayDuration.Value
                                            || m_Tag.AdvanceDelay.Value != _backupTag.AdvanceDelay.Value))
                                    {
                                        if (m_Tag.AdvanceDelay == (byte)PlaylistTag.eAdvanceDelay.AddDelay)
                                        {
                                            _FieldSave += (uint)m_Tag.AdvanceDelayDuration;
                                        }
                                        else if (m_Tag.AdvanceDelay == (byte)PlaylistTag.eAdvanceDelay.SubDelay)
                                        {
                                            _FieldSave -= (uint)m_Tag.AdvanceDelayDuration;
                                        }
                                    }
                                }

                                // A growing clip has no OUT yet and accepts any position;
                                // otherwise the field must lie between the base and base plus clip
                                // length, both included. Example: base 5000 and length 250 accept
                                // 5000 to 5250.
                                if (m_TcOut == TimeCode.Empty 
                                    || (_FieldSave >= m_BorneIn && (long)_FieldSave <= m_BorneIn + (m_TcOut - m_TcIn)))
                                {
                                    this.tbDesc.Text = _description;
                                    // The same condition as above decides whether m_Field and the
                                    // box move; an unchanged, already checked tag keeps its field
                                    // while its description is refreshed.
                                    if (chk.Checked == false
                                        || (m_Tag.LinkTo.Value != _backupTag.LinkTo.Value
                                            || m_Tag.AdvanceDelayDuration.Value != _backupTag.AdvanceDelayDuration.Value
                                            || m_Tag.AdvanceDelay.Value != _backupTag.AdvanceDelay.Value))
                                    {
                                        m_Field = _FieldSave;
                                        this.maskedTbTC.SetValue(m_TcIn + (m_Field - m_BorneIn));
                                    }
                                }
                                else
                                {
                                    // An out-of-range position shows an error only for SubDelay or
                                    // AddDelay; in every case the backup tag is put back and the
                                    // reset below redraws the row.
                                    if (m_Tag.AdvanceDelay == (byte)PlaylistTag.eAdvanceDelay.SubDelay)
                                    {
                                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_TAG_TC_INVALID"), JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else if (m_Tag.AdvanceDelay == (byte)PlaylistTag.eAdvanceDelay.AddDelay)
                                    {
                                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_TAG_TC_INVALID_CHANGE_DELAY"), JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    m_Tag = _backupTag;
                                    _resetAllDatas = true;
                                }

                                // The check box follows whether the resulting tag is real: a
                                // positive ID or a command value above zero ticks it, otherwise it
                                // is cleared.
                                if (m_Tag.ID.Value > 0 || m_Tag.Command.Value > 0)
                                {
                                    if (!chk.Checked)
                                        chk.Checked = true;
                                }
                                else if (chk.Checked)
                                {
                                        chk.Checked = false;
                                }
                            }
                            else
                                _resetAllDatas = true;
                        }
                        else
                        {
                            _resetAllDatas = true;
                        }
                    }
                    else if (cbTag.SelectedIndex == 1 || cbTag.SelectedIndex == 2)
                    {
                        // Hide tags need no dialog and keep the current position: Param becomes 19
                        // zero chars with char 0 set to 0x01 for hide on (index 1) or left at 0x00
                        // for hide off (index 2), the mask InitFields reads back.
                        tbDesc.Text = "";
                        if (!chk.Checked)
                            chk.Checked = true;
                        if (cbTag.SelectedIndex == 2)
                        {
                            m_Tag.Command.Value = (byte)IpdDataObject.PlaylistTag.eCommandType.HIDE;
                            char[] ca = new char[19];
                            for (int i = 0; i < ca.Length; i++)
                                ca[i] = Convert.ToChar(0x00);
                            ca[0] = Convert.ToChar(0x00);//Tag mask : 0x00 => erase ; 0x01 => hide
                            m_Tag.Param.Value = new string(ca);
                        }
                        else
                        {
                            m_Tag.Command.Value = (byte)IpdDataObject.PlaylistTag.eCommandType.HIDE;
                            char[] ca = new char[19];
                            for (int i = 0; i < ca.Length; i++)
                                ca[i] = Convert.ToChar(0x00);
                            ca[0] = Convert.ToChar(0x01);//Tag mask : 0x00 => erase ; 0x01 => hide
                            m_Tag.Param.Value = new string(ca);
                        }
                    }
                    else if (cbTag.SelectedIndex == 3 || cbTag.SelectedIndex == 4)
                    {
                        // MuteForm gets true for mute on (index 3) and false for mute off (index
                        // 4); like GPIForm it returns false only when confirmed.
                        if (!MuteForm(cbTag.SelectedIndex == 3))
                        {
                            tbDesc.Text = "";
                            if (m_Tag != null)
                            {
                                short _fieldEffectDuration = CPlaylistControler.GetFiedEffectDurationOfTag(m_Tag.Param.Value.ToCharArray());
                                _description = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE_LINK_TO_MIX_DURATION").Replace("%1", ((RenlaNix.CIPRemoteConstants.MacroCommandeLinkType)this.m_Tag.LinkTo.Value).ToString()).Replace("%2", TimeCode.TransformFieldTransitionToString(_fieldEffectDuration, m_LSMVideo));
                                // Start of clip uses the base field and shows IN; end of clip uses
                                // base plus length minus one while the box shows OUT; any other
                                // link reuses the last accepted field and timecode.
                                if (m_Tag.LinkTo == (byte)PlaylistTag.eLinkTo.StartOfClip)
                                {
                                    m_Field = m_BorneIn;
                                    this.maskedTbTC.SetValue(m_TcIn);
                                }
                                else if (m_Tag.LinkTo == (byte)PlaylistTag.eLinkTo.EndOfClip)
                                {
                                    m_Field = (uint)(m_BorneIn + (m_TcOut - m_TcIn));
                                    m_Field--;
                                    this.maskedTbTC.SetValue(m_TcOut);
                                }
                                else
                                {
                                    m_Field = m_CurrentField;
                                    this.maskedTbTC.SetValue(m_CurrentTC);
                                }
                                tbDesc.Text = _description;

                                if (!chk.Checked)
                                    chk.Checked = true;
                                // When m_Parent.verify_Conflict returns false for the new field,
                                // the whole choice is undone by the reset.
                                if (!m_Parent.verify_Conflict(m_Field, m_tagIndex, true))
                                {
                                    _resetAllDatas = true;
                                }
                            }
                            else
                                _resetAllDatas = true;
                        }
                        else
                            _resetAllDatas = true;
                    }
                    else if (cbTag.SelectedIndex == 5)
                    {
                        tbDesc.Text = "";
                        // SwapAudioForm returns null on cancel or error; otherwise item 1 is the
                        // selected configuration text and item 2 the mix duration string shown in
                        // the description.
                        List<string> _values= SwapAudioForm();
                        if (_values != null)
                        {
                            uint _fieldEffectDuration = (uint)TimeCode.TransformStringToField(_values[2], m_LSMVideo);
                            tbDesc.Text = _values[1];
                            if (!chk.Checked)
                                chk.Checked = true;
                            tbDesc.Text += "\n" + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE_LINK_TO_MIX_DURATION").Replace("%1", ((RenlaNix.CIPRemoteConstants.MacroCommandeLinkType)this.m_Tag.LinkTo.Value).ToString()).Replace("%2", _values[2]);
                            
                            // Same placement by link as for mute tags, followed by the same
                            // conflict check.
                            if (m_Tag.LinkTo == (byte)PlaylistTag.eLinkTo.StartOfClip)
                            {
                                m_Field = m_BorneIn;
                                this.maskedTbTC.SetValue(m_TcIn);
                            }
                            else if (m_Tag.LinkTo == (byte)PlaylistTag.eLinkTo.EndOfClip)
                            {
                                m_Field = (uint)(m_BorneIn + (m_TcOut - m_TcIn));
                                m_Field--;
                                this.maskedTbTC.SetValue(m_TcOut);
                            }
                            else
                            {
                                m_Field = m_CurrentField;
                                this.maskedTbTC.SetValue(m_CurrentTC);
                            }
                            if (!m_Parent.verify_Conflict(m_Field, m_tagIndex, true))
                            {
                                _resetAllDatas = true;
                            }
                        }
                        else
                            _resetAllDatas = true;
                    }

                    // Editing is enabled from the tag now held, which may be the dialog's result;
                    // a reset below runs InitFields, which applies the same rule to the restored
                    // tag.
                    if (m_Tag.LinkTo.Value == (byte)IpdDataObject.PlaylistTag.eLinkTo.StartOfClip || m_Tag.LinkTo.Value == (byte)IpdDataObject.PlaylistTag.eLinkTo.EndOfClip)
                    {
                        this.maskedTbTC.Enabled = false;
                        this.GrabTC.Enabled = false;
                    }
                    else
                    {
                        this.maskedTbTC.Enabled = true;
                        if (m_machineIDofPGM > 0)
                        {
                            this.GrabTC.Enabled = true;
                        }
                    }

                    // Reset puts back the cloned tag and the previous m_Field, then rebuilds combo
                    // and description through InitFields with _fromInit false, which keeps m_Field
                    // but shows m_CurrentTC in the box.
                    if(_resetAllDatas)
                    {
                        if (_backupTag != null)
                        {
                            this.m_Tag = _backupTag;
                            this.m_Field = _previousField;
                            this.InitFields(this.m_CurrentTC, (long)this.m_CurrentField, m_SelectedTagID, false);
                        }
                        else
                        {
                            // Without a backup the selection is cleared; the re-entry this causes
                            // matches no index and only reapplies the enabled state.
                            cbTag.SelectedIndex = -1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region Delegate & Functions

        private delegate void DelegateVoidVoid();

        /// <summary>
        /// Init the value in Thread
        /// </summary>
        private void thSetMaskedTbTC()
        {
            try
            {
                // Started on its own thread from maskedTbTC_GotoTC; it hands I_thSetMaskedTbTC to
                // RenlaNix.StaticMatrixFunction.DoBeginInvoke rather than calling it directly.
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_thSetMaskedTbTC));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Threaded function for setting the timecode of the maskedTbTC TimeCode Control
        /// </summary>
        public void I_thSetMaskedTbTC()
        {
            try
            {
                // Rolls the box and m_Field back to the last accepted pair, discarding a refused
                // entry.
                this.maskedTbTC.SetValue(m_CurrentTC);
                this.m_Field = m_CurrentField;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Occurs when the timecode is edited
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">parameters</param>
        private void maskedTbTC_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                // Runs when the user commits a timecode in the box; the primary timecode is
                // checked against the clip range and, for mute and swap tags, against conflicts
                // before it becomes the tag position.
                TimeCode _newTc = e.TimeCodeGlobalInfo.PrimaryTc.Value;

                // IsNewTcBetweenInAndOut returns true when the timecode lies outside IN to OUT.
                // The error is raised once until the box is entered again, and the rollback runs
                // on a new thread with a 1024-byte maximum stack.
                if (IsNewTcBetweenInAndOut(_newTc))
                {
                    if (!messageDisplayed)
                    {
                        messageDisplayed = true;
                        ErrorManager.CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_TAGTCNOTINCLUDED");
                    }
                    new Thread(new ThreadStart(thSetMaskedTbTC), 1024).Start();
                }
                else
                {
                    bool _isOk = true;
                    // Example: m_BorneIn 5000 and a timecode 80 fields after IN give 5080.
                    long _value = m_BorneIn + (_newTc - m_TcIn);
                    // Only mute and swap tags (indices 3 to 5) are checked by
                    // m_Parent.verify_Conflict; on refusal a checked row is unchecked with an
                    // error and the box is rolled back either way.
                    if (cbTag.SelectedIndex == 3 || cbTag.SelectedIndex == 4 || cbTag.SelectedIndex == 5)
                    {
                        if (!m_Parent.verify_Conflict(_value, m_tagIndex, false))
                        {
                            _isOk = false;
                            if (chk.Checked)
                            {
                                chk.Checked = false;
                                ErrorManager.CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_TAGINVALIDMUTEAUDIOSWAP");
                            }
                            new Thread(new ThreadStart(thSetMaskedTbTC), 1024).Start();
                        }
                    }
                    if(_isOk)
                    {
                        // Accepted: field, box and last accepted pair move together, so later
                        // rollbacks and link-free placements start from this position.
                        m_Field = (uint)(m_BorneIn + (_newTc - m_TcIn));
                        this.maskedTbTC.SetValue(_newTc);
                        m_CurrentField = m_Field;
                        m_CurrentTC = _newTc;
                        if (!chk.Checked)
                            chk.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Indicate if a timecode is included between IN or OUT
        /// </summary>
        /// <param name="_newTc">TC to test</param>
        /// <returns>True if the tc is not included</returns>
        private bool IsNewTcBetweenInAndOut(TimeCode _newTc)
        {
            // Starts false, so an exception during the comparison treats the timecode as inside
            // the range.
            bool _retVal = false;
            try
            {
                bool _isMore24hours = false;
                bool _isTcInLessThanDayEnd = false;
                // The range counts as spanning midnight when IN compares later than OUT, or when
                // IN falls on an earlier date than OUT while still comparing lower.
                if(m_TcIn > m_TcOut || (
                    m_TcIn.ToDateTime().Date < m_TcOut.ToDateTime().Date
                    && m_TcIn < m_TcOut))
                {
                    _isMore24hours = true;
                    // In such a range, a value below IN and not past OUT belongs to the part after
                    // midnight and is moved one day forward before being compared with OUT.
                    if(_newTc < m_TcIn && _newTc <= m_TcOut)
                    {
                        _isTcInLessThanDayEnd = true;
                        if (_newTc < m_TcIn)
                            _newTc.AddDay(1);
                    }
                }
                if(!_isMore24hours)
                {
                    // Plain range: outside means before IN or after OUT. Example: IN 10:00:00:00,
                    // OUT 10:05:00:00 and a value of 10:06:00:00 give true.
                    if(_newTc < m_TcIn || _newTc > m_TcOut)
                        _retVal = true;
                }
                else if(!_isTcInLessThanDayEnd)
                {
                    // Spanning range, part before midnight: only a value below IN is outside.
                    if(_newTc<m_TcIn)
                        _retVal = true;
                }
                else if (_newTc > m_TcOut)
                {
                    // Part after midnight: the value is outside once it passes OUT.
                    _retVal = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return _retVal;
        }

        /// <summary>
        /// Open the SwapAudioForm
        /// </summary>
        /// <returns>Value of the audio track</returns>
        private List<string> SwapAudioForm()
        {
            SwapAudio _SwapAudioForm = null;
            try
            {
                // The dialog edits a clone wrapped in MacroCommandes.IpdTag, so cancelling leaves
                // m_Tag untouched; its last argument is false for a growing clip.
                MacroCommandes.IpdTag _ipdTagEdit = new MacroCommandes.IpdTag();
                _ipdTagEdit.XTTag = (IpdDataObject.PlaylistTag)m_Tag.Clone();
                _SwapAudioForm = new SwapAudio(this.m_LSMVideo, "", true, _ipdTagEdit, (this.growingClip == true) ? false : true);
                List<string> _returnList=new List<string>();
                // A manual start position lets ScreenManager place the dialog relative to this
                // control's parent.
                _SwapAudioForm.StartPosition = FormStartPosition.Manual;
                ScreenManager.ScreenManager.SetFormLocation(_SwapAudioForm, this.Parent);
                DialogResult _dialogResult = _SwapAudioForm.ShowDialog(this);
                if (_dialogResult == DialogResult.OK)
                {
                    // Item 0 gets a trailing '*' when it lacks one; items 1 and 2 are
                    // ConfigAudioSelected and AudioDuration, the positions read by
                    // cbTag_SelectedIndexChanged.
                    if (!_SwapAudioForm.ConfigAudioUsed.EndsWith("*"))
                    {
                        
                        _returnList.Add(_SwapAudioForm.ConfigAudioUsed+ "*");
                    }
                    else
                    {
                         _returnList.Add(_SwapAudioForm.ConfigAudioUsed);
                    }
                    _returnList.Add(_SwapAudioForm.ConfigAudioSelected);
                    _returnList.Add(_SwapAudioForm.AudioDuration);
                    // Only a confirmed dialog replaces m_Tag with the tag it edited.
                    m_Tag = _SwapAudioForm.IpdTag.XTTag;
                    return _returnList;
                }
                return null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                // An error is logged and reported to the caller as a cancel.
                return null;
            }
            finally
            {
                try
                {
                    // The dialog is disposed whatever the outcome, including the early returns; a
                    // failing Dispose is logged and not rethrown.
                    if (_SwapAudioForm != null)
                    {
                        _SwapAudioForm.Dispose();
                        _SwapAudioForm = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Open the mute form
        /// </summary>
        /// <param name="_muteON"></param>
        /// <returns></returns>
        private bool MuteForm(bool _muteON)
        {
            // _retVal starts true, meaning not confirmed, and becomes false only after OK, so
            // callers test !MuteForm(...) for success.
            bool _retVal = true;
            Mute _muteForm = null;
            try
            {
                MacroCommandes.IpdTag _ipdTagEdit = new MacroCommandes.IpdTag();
                _ipdTagEdit.XTTag = (IpdDataObject.PlaylistTag)m_Tag.Clone();
                // _muteON picks mute on or off in the dialog, which works on a clone and gets
                // false as last argument for a growing clip.
                _muteForm = new Mute(this.m_LSMVideo, true, _muteON, _ipdTagEdit, (this.growingClip == true) ? false : true);
                _muteForm.StartPosition = FormStartPosition.Manual;
                ScreenManager.ScreenManager.SetFormLocation(_muteForm, this.Parent);

                if (_muteForm.ShowDialog(this) == DialogResult.OK)
                {
                    m_Tag = _muteForm.IpdTag.XTTag;
                    _retVal = false;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (_muteForm != null)
                    {
                        // Disposal in finally covers the confirmed, cancelled and failing paths
                        // alike.
                        _muteForm.Dispose();
                        _muteForm = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _retVal;
        }

        /// <summary>
        /// Open the GPI form
        /// </summary>
        /// <returns></returns>
        private bool GPIForm()
        {
            // Same inverted result as MuteForm: true on cancel or error, false once m_Tag holds
            // the confirmed GPI tag.
            bool _retVal = true;
            GpiOutParameters _gpiForm = null;
            try
            {
                MacroCommandes.IpdTag _ipdTagEdit = new MacroCommandes.IpdTag();
                _ipdTagEdit.XTTag = (IpdDataObject.PlaylistTag)m_Tag.Clone();
                // The GPI dialog also works on a clone, so m_Tag changes only on OK.
                _gpiForm = new GpiOutParameters(this.m_LSMVideo, _ipdTagEdit, (this.growingClip == true) ? false : true);
                _gpiForm.StartPosition = FormStartPosition.Manual;
                ScreenManager.ScreenManager.SetFormLocation(_gpiForm, this.Parent);

                if (_gpiForm.ShowDialog(this) == DialogResult.OK)
                {
                    m_Tag = _gpiForm.IpdTag.XTTag;
                    _retVal=false;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (_gpiForm != null)
                    {
                        _gpiForm.Dispose();
                        _gpiForm = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _retVal;
        }

        /// <summary>
        /// Catch the PGM tc
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event datas</param>
        private void GrabPGMbtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the program player's current field and timecode as the tag position, after
                // the same range and conflict checks used for typed timecodes.
                uint _field = uint.MaxValue;
                TimeCode _tc = new TimeCode();

                // Field and timecode are queried from CPlaylistControler for the program machine
                // and channel, and the timecode is cloned before use.
                _field = CPlaylistControler.GrabPlayerCurrentFields(m_machineIDofPGM,m_channelIndexofPGM);
                _tc = (TimeCode)CPlaylistControler.GrabPlayerCurrentTC(m_machineIDofPGM, m_channelIndexofPGM).Clone();
                
                // A null timecode is reported as no channel selected and nothing changes.
                if (_tc.IsNull)
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_NOCHANNELSELECTED");
                    return;
                }

                if (IsNewTcBetweenInAndOut(_tc))
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_TAGGRABBEDTCNOTINCLUDED");
                }
                else
                {
                    
                    // With a machine ID of uint.MaxValue the player's field is not used and the
                    // field is derived from the grabbed timecode; e.g. base 5000 and 40 fields
                    // after IN give 5040.
                    if (m_machineIDofPGM == uint.MaxValue)
                    {
                        _field = (uint)(m_BorneIn + (_tc - m_TcIn));
                    }
                    bool _isOk = true;
                    if (cbTag.SelectedIndex == 3 || cbTag.SelectedIndex == 4 || cbTag.SelectedIndex == 5)
                    {
                        // On a conflict for mute or swap tags, a checked row is unchecked with an
                        // error and an unchecked row returns silently; in both cases the position
                        // is not taken.
                        if (!m_Parent.verify_Conflict(_field, m_tagIndex, false))
                        {
                            _isOk = false;
                            if (chk.Checked)
                            {
                                chk.Checked = false;
                                ErrorManager.CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_TAGINVALIDMUTEAUDIOSWAP");
                            }
                            else
                                return;
                        }
                    }
                    if (_isOk)
                    {
                        // Accepted: the same four values move together as in maskedTbTC_GotoTC.
                        m_Field = _field;

                        this.maskedTbTC.SetValue(_tc);
                        m_CurrentField = m_Field;
                        m_CurrentTC = _tc;

                        if (!chk.Checked)
                            chk.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Get status of the check box
        /// </summary>
        /// <returns></returns>
        public bool IsTagSelected()
        {
            // A row counts as selected only when its box is checked and a type is chosen; ADD tags
            // and cleared rows fail the second test.
            return chk.Checked && cbTag.SelectedIndex != -1;
        }

        /// <summary>
        /// Allow the out of range message to be displayed again
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event datas</param>
        private void maskedTbTC_Enter(object sender, EventArgs e)
        {
            try
            {
                // Re-arms the single out-of-range error raised by maskedTbTC_GotoTC.
                messageDisplayed = false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// When a key is pressed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event datas</param>
        private void cbTag_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Every key is suppressed, so keystrokes cannot change the selection and open a
                // dialog through cbTag_SelectedIndexChanged; the type is chosen from the drop-down
                // only.
                e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Put the focus on OK button of playlist window
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event datas</param>
        private void GrabTC_Leave(object sender, EventArgs e)
        {
            try
            {
                // Wired to the Leave events of both the panel and the grab button; only the row
                // with index 5 moves focus to the parent's OK button through focusOnOK.
                if (m_tagIndex == 5)
                {
                    m_Parent.focusOnOK();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
