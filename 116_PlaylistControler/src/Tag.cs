/*
 * Dialog for viewing and editing the tags of one playlist element. The constructor works out the
 * element's IN and OUT timecodes for its type: train, black clip, virtual clip or plain clip. It
 * then picks the timecode that new tags start from and labels the clip according to the user's
 * display setting. InitFields then builds one UCEditTag per existing tag and pads with blank
 * editors up to six. On OK, OK_Click rejects two selected tags on the same field that both carry
 * command 2 or 17, then pairs each editor with the old tag at the same index and sorts the results
 * into Tags (new), TagsToModify and TagsTodelete for the caller.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor;
using ErrorManager;
using System.Resources;
using JallaDex;
using CLog = Log.CLog;
using ErrorManager;
using Settings;
using UserManager;
using LicenceMgr;

namespace PlaylistControler
{
    public class Tag : IpdForm
    {
        /// <summary>
        /// Log category passed to every CLog.Log.AddException call in this form.
        /// </summary>
        int m_LogType = 38;

        /// <summary>
        /// Timecode that editors start from: the caller's current timecode when it falls inside the
        /// element, otherwise m_TcIn.
        /// </summary>
        TimeCode m_CurrentTC;
        /// <summary>
        /// Element bounds, filled by whichever constructor branch matches the element type, used to
        /// clamp m_CurrentTC and passed to every UCEditTag.
        /// </summary>
        TimeCode m_TcIn;
        TimeCode m_TcOut;
        // indicate the pgm machine ID.
        uint m_machineIDofPGM;
        // indicate the pgm Channel index ( Video 1 , Video 2 , Preview )
        int m_channelIndexofPGM;
        // the IRQ per seconde of the LSM
        byte m_LSMVideo;
        // the first field of the clip.
        uint m_BorneIn;

        DataObject<PlaylistTag> m_tag1;
        DataObject<PlaylistTag> m_tag2;
        DataObject<PlaylistTag> m_tag3;
        DataObject<PlaylistTag> m_tag4;
        DataObject<PlaylistTag> m_tag5;
        DataObject<PlaylistTag> m_tag6;

        DataObject<PlaylistTag> m_oldtag1;
        DataObject<PlaylistTag> m_oldtag2;
        DataObject<PlaylistTag> m_oldtag3;
        DataObject<PlaylistTag> m_oldtag4;
        DataObject<PlaylistTag> m_oldtag5;
        DataObject<PlaylistTag> m_oldtag6;

        List<Int64> m_TCs = new List<Int64>();

        /// <summary>
        /// New tags found by OK_Click: selected editors with no old tag at their index. OK_Click
        /// only appends to this list.
        /// </summary>
        ClonableList<DataObject<PlaylistTag>> m_Tags = new ClonableList<DataObject<PlaylistTag>>();
        /// <summary>
        /// The element's existing tags; each editor's IndexTag equals the position of the old tag
        /// it was built from, which is how OK_Click pairs them.
        /// </summary>
        ClonableList<DataObject<PlaylistTag>> m_oldTags = new ClonableList<DataObject<PlaylistTag>>();
        /// <summary>
        /// Old tag instances whose editor was left unselected on OK.
        /// </summary>
        ClonableList<DataObject<PlaylistTag>> m_TagsTodelete = new ClonableList<DataObject<PlaylistTag>>();
        /// <summary>
        /// Selected tags whose properties differ from the old tag at the same index.
        /// </summary>
        ClonableList<DataObject<PlaylistTag>> m_TagsToModify = new ClonableList<DataObject<PlaylistTag>>();

        bool m_IsABlackClip = false;

        bool InitInProgress;
        /// <summary>
        /// Editors in display order, one per old tag followed by blanks; OK_Click walks this list
        /// with a counter that doubles as the m_oldTags index.
        /// </summary>
        List<UCEditTag> m_ucEditTags = new List<UCEditTag>();
        /// <summary>
        /// InitFields reads this tag's ID for every editor, so the constructor needs a non-null
        /// value.
        /// </summary>
        PlaylistTag m_selectedTag;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private IpdButton OK;
        private IpdButton Cancel;
        private System.Windows.Forms.GroupBox gbSelectedElem;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcIN;
        private IpdLabel lbNamePL;
        private System.Windows.Forms.Label lbTCout;
        private System.Windows.Forms.Label lbTCin;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcOUT;
        private System.Windows.Forms.GroupBox gbControls;
        private System.Windows.Forms.Label lbElementNumber;

        /// <summary>
        /// The three list properties hold OK_Click's results; read them after the dialog returns
        /// DialogResult.OK.
        /// </summary>
        public ClonableList<DataObject<PlaylistTag>> Tags
        {
            get
            {
                return m_Tags;
            }
            set
            {
                m_Tags = value;
            }
        }

        public ClonableList<DataObject<PlaylistTag>> TagsTodelete
        {
            get
            {
                return m_TagsTodelete;
            }
            set
            {
                m_TagsTodelete = value;
            }
        }

        public ClonableList<DataObject<PlaylistTag>> TagsToModify
        {
            get
            {
                return m_TagsToModify;
            }
            set
            {
                m_TagsToModify = value;
            }
        }

        /// <summary>
        /// The steps run in a fixed order. ChangeLanguage resets captions, so the element number
        /// and clip name are written after it. The bounds are set before m_CurrentTC is checked
        /// against them. InitFields runs last because it reads every field set here. Any exception
        /// is logged and leaves the dialog partly built.
        /// </summary>
        public Tag(PlaylistCtrlPlaylistElem _elemPl, TimeCode _CurrentTC, uint _machineIDofPGM, int _channelIndexofPGM, uint _fields, int _indexClip, PlaylistTag _selectedTag)
        {
            try
            {
                InitializeComponent();
                if (_elemPl.IsBlackClip.Value)
                {
                    m_IsABlackClip = true;
                }

                ChangeLanguage();
                m_selectedTag = _selectedTag;


                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
                this.lbNamePL.BackGroundColorFrom = Color.SlateGray;
                this.lbNamePL.BackGroundColorTo = Color.Azure;
                this.lbNamePL.LabelForeColor = Color.Black;

                // Displayed number is one-based: index 0 shows as the resource text followed by 1.
                _indexClip++;
                lbElementNumber.Text += _indexClip.ToString();
                
                TimeCode _tcOUT;

                // Train elements take their bounds from the train timecodes and lock both timecode
                // editors.
                if (_elemPl.isTrain.Value)
                {
                    tcIN.Value.PrimaryTc.Value.SetVideoFormat(_elemPl.VideoFormat.Value);
                    tcIN.SetValue(_elemPl.TrainVideoTCINPrimary.Value);

                    if (((PlaylistElem)_elemPl).TypeBorneOut.Value == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.elemPl_TypeBorneOut_EOT)
                    {
                            tcOUT.Value.PrimaryTc.Value.SetVideoFormat(_elemPl.VideoFormat.Value);
                            // With an end-of-train out bound, OUT is IN plus the train delay
                            // duration, e.g. a delay of 500 puts OUT 500 units after IN.
                            _tcOUT = _elemPl.TrainVideoTCINPrimary.Value + (long)((PlaylistElem)_elemPl).TrainDelayDuration.Value;

                            tcOUT.SetValue(_tcOUT);
                            m_TcIn = _elemPl.TrainVideoTCINPrimary.Value;
                            m_TcOut = _tcOUT;
                    }
                    else
                    {
                        tcOUT.Value.PrimaryTc.Value.SetVideoFormat(_elemPl.VideoFormat.Value);
                        tcOUT.SetValue(_elemPl.TrainVideoTCOUTPrimary.Value);
                        m_TcIn = _elemPl.TrainVideoTCINPrimary.Value;
                        m_TcOut = _elemPl.TrainVideoTCOUTPrimary.Value;
                    }
                    tcIN.Enabled = false;
                    tcOUT.Enabled = false;
                }
                else
                {
                    if (_elemPl.IsBlackClip)
                    {
                        // Black clips give their bounds as field positions, so one TimeCode is set
                        // from VideoBorneIn and then from VideoBorneOut, and m_TcIn/m_TcOut are
                        // read back from the editors.
                        TimeCode tc = new TimeCode(_elemPl.VideoFormat.Value);
                        tc.SetIRQ(((PlaylistElem)_elemPl).VideoBorneIn.Value);
                        tcIN.SetValue(tc);
                        tc.SetIRQ(((PlaylistElem)_elemPl).VideoBorneOut.Value);
                        tcOUT.SetValue(tc);
                        tcIN.Enabled = false;
                        tcOUT.Enabled = false;
                        m_TcIn = tcIN.Value.PrimaryTc.Value;
                        m_TcOut = tcOUT.Value.PrimaryTc.Value;
                    }
                    else
                    {
                        // Virtual clips use their own INVirtual/OUTVirtual bounds instead of the
                        // primary video timecodes.
                        if (_elemPl.IsVirtualClip)
                        {
                            // init of Tcs.
                            tcIN.Value.PrimaryTc.Value.SetVideoFormat(_elemPl.VideoFormat.Value);
                            tcIN.SetValue(((PlaylistElem)_elemPl).INVirtual.Value);

                            tcOUT.Value.PrimaryTc.Value.SetVideoFormat(_elemPl.VideoFormat.Value);
                            tcOUT.SetValue(((PlaylistElem)_elemPl).OUTVirtual.Value);
                            tcIN.Enabled = false;
                            tcOUT.Enabled = false;
                            m_TcIn = ((PlaylistElem)_elemPl).INVirtual.Value;
                            m_TcOut = ((PlaylistElem)_elemPl).OUTVirtual.Value;
                        }
                        else
                        {
                            // init of Tcs.
                            tcIN.Value.PrimaryTc.Value.SetVideoFormat(_elemPl.VideoFormat.Value);
                            tcIN.SetValue(_elemPl.VideoTCInPrimary.Value);

                            tcOUT.Value.PrimaryTc.Value.SetVideoFormat(_elemPl.VideoFormat.Value);
                            tcOUT.SetValue(_elemPl.VideoTCOutPrimary.Value);
                            tcIN.Enabled = false;
                            tcOUT.Enabled = false;
                            m_TcIn = _elemPl.VideoTCInPrimary.Value;
                            m_TcOut = _elemPl.VideoTCOutPrimary.Value;
                        }
                    }
                }

                string clipName = "";
                // get the displaymode
                CSettingList.ModeId displayMode = 0;
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.VIEW_ELEMENT, ref displayMode);

                // Eng and EbuC share one branch showing the virtual or clip name; BILG shows
                // VarID; any other mode leaves the name empty.
                switch (displayMode)
                {
                    case CSettingList.ModeId.dsp_Eng:
                    // English mode display the clip name
                    case CSettingList.ModeId.dsp_EbuC:
                        // Ebu mode display the clip name
                        // check if this is a virtual clip.
                        if (_elemPl.IsVirtualClip)
                        {
                            clipName = ((PlaylistElem)_elemPl).NameVirtual.Value.Trim();
                        }
                        else
                        {
                            if (!_elemPl.ClipName.IsNull)
                            {
                                clipName = _elemPl.ClipName.Value.Trim();
                            }
                        }
                        break;
                    case CSettingList.ModeId.dsp_BILG:
                        if (!((PlaylistElem)_elemPl).VarID.IsNull)
                        {
                            clipName = ((PlaylistElem)_elemPl).VarID.Value.Trim();
                        }
                        break;
                }

                // The LSM key is appended after a dash only when it is present.
                if (_elemPl.AssetItemDisplayLsmKey.Value == null)
                {
                    lbNamePL.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CLIP") + " " + clipName;
                }
                else
                {
                    lbNamePL.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CLIP") + " " + clipName + " - " + _elemPl.AssetItemDisplayLsmKey.Value.Trim();
                }

                // init member
                m_LSMVideo = _elemPl.VideoFormat.Value;

                // borne in
                m_BorneIn = ((PlaylistElem)_elemPl).VideoBorneIn.Value;

                bool isInTagedit = false;

                // Black and virtual clips test the caller's field count against the element's
                // borne range first. Example: VideoBorneIn 1000, VideoBorneOut 2000 and _fields
                // 1500 keep the caller's timecode. With _fields 2500 the check fails and falls
                // through to the timecode test against m_TcIn/m_TcOut below.
                if ((_elemPl.IsBlackClip.Value || _elemPl.IsVirtualClip.Value) && _CurrentTC != TimeCode.Empty
                    && ((PlaylistElem)_elemPl).VideoBorneIn.Value <= _fields && ((PlaylistElem)_elemPl).VideoBorneOut.Value >= _fields)
                {
                    isInTagedit = true;
                    m_CurrentTC = (TimeCode)_CurrentTC.Clone();
                }
                else if (_CurrentTC < m_TcIn || _CurrentTC > m_TcOut)
                {
                    // Outside the element, editors start at its IN point and the field count is
                    // reset to the first field so both name the same position.
                    m_CurrentTC = (TimeCode)m_TcIn.Clone();
                    _fields = m_BorneIn;
                }
                else
                {
                    // init the current TC
                    isInTagedit = true;
                    m_CurrentTC = (TimeCode)_CurrentTC.Clone();
                }

                m_channelIndexofPGM = _channelIndexofPGM;
                m_machineIDofPGM = _machineIDofPGM;
                m_oldTags = CPlaylistControler.OrderTagsByTC(_elemPl.tags);
                m_oldTags = _elemPl.tags;
                // displayTag in the Edittags
                InitFields(_fields, isInTagedit);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Resets every caption from the resource manager, including lbNamePL and lbElementNumber,
        /// so calling it after construction replaces the clip name and element number with the bare
        /// resource texts.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                //Resources
                gbSelectedElem.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SELECTELEMENT");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DEFINEELEMENTTAG");
                lbNamePL.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_NAMEELEMENT");
                lbTCout.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_TCOUT");
                lbTCin.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_TCIN");
                OK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                Cancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                label1.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_TAG_HELP");
                lbElementNumber.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_TAG_ELEMENT_NB");
            }

            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Fills gbControls with editors stacked from y=10, each placed below the previous one by
        /// its height.
        /// </summary>
        void InitFields(uint fields, bool useCurrentTC)
        {
            try
            {
                UCEditTag ucEditTag;
                // display my tags to edit

                int indexTag = 0;
                int pos = 10;
                foreach (DataObject<PlaylistTag> tag in m_oldTags)
                {
                    // A tag with TcField 0 or less has no position yet, so it opens at m_CurrentTC
                    // with the caller's field count.
                    if (tag.Value.TcField.Value <= 0)
                    {
                        // Each editor receives a clone of the old tag; OK_Click later compares the
                        // editor's tag with the m_oldTags entry at the same index.
                        ucEditTag = new UCEditTag(this, indexTag, (PlaylistTag)tag.Value.Clone(),
                            m_BorneIn, m_selectedTag.ID.Value, m_TcIn, m_TcOut, m_CurrentTC, fields, m_LSMVideo, m_IsABlackClip, m_machineIDofPGM, m_channelIndexofPGM);
                    }
                    else
                    {
                        // Field position is converted relative to the clip start, e.g. m_BorneIn
                        // 1000 and TcField 1050 give m_TcIn plus 50.
                        TimeCode tcToDisplay = m_TcIn + (long)tag.Value.TcField.Value - (long)m_BorneIn;
                        ucEditTag = new UCEditTag(this, indexTag, (PlaylistTag)tag.Value.Clone(),
                            m_BorneIn, m_selectedTag.ID.Value, m_TcIn, m_TcOut, tcToDisplay, tag.Value.TcField.Value, m_LSMVideo, m_IsABlackClip, m_machineIDofPGM, m_channelIndexofPGM);
                    }

                    ucEditTag.Location = new Point(4, pos);
                    gbControls.Controls.Add(ucEditTag);
                    indexTag++;
                    pos += ucEditTag.Height;
                    m_ucEditTags.Add(ucEditTag);
                }

                // Blank editors pad the list to six; with six or more old tags none are added.
                if (indexTag < 6)
                {
                    for (int i = indexTag; i < 6; i++)
                    {
                        // complete with empty edit tags up to 6
                        ucEditTag = new UCEditTag(this, i, new PlaylistTag(),
                            m_BorneIn, m_selectedTag.ID.Value, m_TcIn, m_TcOut, m_CurrentTC, fields, m_LSMVideo, m_IsABlackClip, m_machineIDofPGM, m_channelIndexofPGM);

                        ucEditTag.Location = new Point(4, pos);
                        gbControls.Controls.Add(ucEditTag);
                        indexTag++;
                        pos += ucEditTag.Height;
                        m_ucEditTags.Add(ucEditTag);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Encodes the first eight characters as "A", the character code and "*", then appends the
        /// field effect duration. Example: codes 1,0,0,0,0,0,0,0 with duration 25 give
        /// "A1*A0*A0*A0*A0*A0*A0*A0*25". Fewer than eight characters throws in the loop, so the
        /// method logs and returns an empty string.
        /// </summary>
        string GetConfig(char[] _charParam)
        {
            try
            {
                string config = "";
                int i;
                for (i = 0; i < 8; i++)
                {
                    config += "A" + ((byte)_charParam[i]).ToString() + "*";
                }

                Int16 FieldEffectDuration;
                FieldEffectDuration = CPlaylistControler.GetFiedEffectDurationOfTag(_charParam);

                config += FieldEffectDuration.ToString();
                return config;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return "";
            }
        }

        /// <summary>
        /// Returns false when any other editor (IndexTag different from _indexselected) is on field
        /// _tc with command 2 or 17, showing the error only if displaymessage is set. It checks
        /// neither the selected editor's own command nor whether the other editor is selected. An
        /// exception also returns false.
        /// </summary>
        public bool verify_Conflict(long _tc, int _indexselected, bool displaymessage)
        {
            try
            {
                foreach (UCEditTag uctag in m_ucEditTags)
                {
                    if (uctag.IndexTag != _indexselected && (long)uctag.Field == _tc)
                    {
                        if (uctag.EditTag.Command.Value == 2 || uctag.EditTag.Command.Value == 17)
                        {
                            if (displaymessage)
                                ErrorManager.CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_TAGINVALIDMUTEAUDIOSWAP");
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

       char[] GetConfigAudioForMuteOFF(long currentfield)
        {
            try
            {
                ComboBox cbTag = null;
                long tcMax = 0;
                char[] charParams = null;

                for (int i = 0; i < 7; i++)
                {
                    foreach (Control ctrl in gbControls.Controls)
                    {
                        if (ctrl is ComboBox && ((ComboBox)ctrl).Name == string.Format("cbTag{0}", i + 1))
                        {
                            cbTag = (ComboBox)ctrl;

                            if (cbTag.SelectedIndex == 5 && m_TCs[i] < currentfield)
                            {
                                if (tcMax == 0 || tcMax < m_TCs[i])
                                {
                                    tcMax = m_TCs[i];
                                }
                            }
                        }
                    }
                }
                return charParams;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }
        }
        
        /// <summary>
        /// OK's DialogResult is None in the designer, so the dialog closes only when this handler
        /// sets DialogResult to OK after validation.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            int i = 0;
            try
            {
                // Every pair of selected editors is checked; if two share a Field and both carry
                // command 2 or 17, the error is shown and the dialog stays open with no list
                // touched.
                for (i = 0; i < m_ucEditTags.Count; i++)
                {
                    if (m_ucEditTags[i].IsTagSelected())
                    {
                        foreach (UCEditTag uctag in m_ucEditTags)
                        {
                            // test if ther is the same TCField with a "mute audio" or "swap audio"
                            if (uctag.IsTagSelected() && uctag.IndexTag != m_ucEditTags[i].IndexTag && uctag.Field == m_ucEditTags[i].Field)
                            {
                                if (uctag.EditTag.Command.Value == 2 || uctag.EditTag.Command.Value == 17)
                                {
                                    // Don't allow Mute Audio at the same time than a Swap Audio command
                                    if (m_ucEditTags[i].EditTag.Command.Value == 2 || m_ucEditTags[i].EditTag.Command.Value == 17)
                                    {
                                        ErrorManager.CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_TAGINVALIDMUTEAUDIOSWAP");
                                        DialogResult = DialogResult.None;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }

                // Set before the lists are filled, so an exception in the loop below is logged but
                // the dialog still closes with partly filled lists.
                DialogResult = DialogResult.OK;

                // i runs in step with m_ucEditTags, built in m_oldTags order, so m_oldTags[i] is
                // the tag this editor started from; padding editors have i past the end of
                // m_oldTags.
                i = 0;
                DataObject<PlaylistTag> tag;
                foreach (UCEditTag uctag in m_ucEditTags)
                {
                    if (uctag.IsTagSelected())
                    {
                        tag = new DataObject<PlaylistTag>();
                        tag.Value = uctag.EditTag;
                        // A selected editor is recorded only if it has no old tag or a compared
                        // property differs; an unchanged tag goes to no list. Example: editing
                        // only the comment of the second old tag adds it to TagsToModify.
                        if (i >= m_oldTags.Count || m_oldTags[i] == null || tag.Value.Command != m_oldTags[i].Value.Command ||
                             tag.Value.TcField != m_oldTags[i].Value.TcField || tag.Value.Comment.Value != m_oldTags[i].Value.Comment.Value ||
                            tag.Value.LinkTo.Value != m_oldTags[i].Value.LinkTo.Value ||
                            tag.Value.AdvanceDelay.Value != m_oldTags[i].Value.AdvanceDelay.Value ||
                            tag.Value.AdvanceDelayDuration.Value != m_oldTags[i].Value.AdvanceDelayDuration.Value ||
                            tag.Value.Param.Value != m_oldTags[i].Value.Param.Value)
                        {
                            if (i >= m_oldTags.Count || m_oldTags[i] == null)
                            {
                                m_Tags.Add(tag);
                            }
                            else
                            {
                                m_TagsToModify.Add(tag);
                            }
                        }
                    }
                    else
                    {
                        // An unselected editor that came from an old tag queues that same old tag
                        // object for deletion, after flagging its ID, PlaylistElemID and LsmTagNum
                        // as changed on it.
                        if (i < m_oldTags.Count && m_oldTags[i] != null)
                        {
                            m_oldTags[i].Value.ID.WasChanged = true;
                            m_oldTags[i].Value.PlaylistElemID.WasChanged = true;
                            m_oldTags[i].Value.LsmTagNum.WasChanged = true;
                            m_TagsTodelete.Add(m_oldTags[i]);
                        }
                    }
                    i++;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        // use to focus on OK
        public void focusOnOK()
        {
            try
            {
                OK.Focus();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Releases the designer components, then lets the base form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: both timecode editors start disabled. Cancel closes with
        /// DialogResult.Cancel without touching the tag lists. OK is the AcceptButton and is wired
        /// to OK_Click. gbControls is the empty box that InitFields fills.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tag));
            this.label1 = new System.Windows.Forms.Label();
            this.gbSelectedElem = new System.Windows.Forms.GroupBox();
            this.lbElementNumber = new System.Windows.Forms.Label();
            this.lbTCout = new System.Windows.Forms.Label();
            this.lbTCin = new System.Windows.Forms.Label();
            this.tcOUT = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.tcIN = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.lbNamePL = new LorviDor.IpdLabel();
            this.Cancel = new LorviDor.IpdButton();
            this.OK = new LorviDor.IpdButton();
            this.gbControls = new System.Windows.Forms.GroupBox();
            this.pnlControls.SuspendLayout();
            this.gbSelectedElem.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.gbControls);
            this.pnlControls.Controls.Add(this.gbSelectedElem);
            this.pnlControls.Controls.Add(this.Cancel);
            this.pnlControls.Controls.Add(this.OK);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(732, 720);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(112, 9);
            this.label1.MaximumSize = new System.Drawing.Size(500, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(498, 80);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbSelectedElem
            // 
            this.gbSelectedElem.BackColor = System.Drawing.SystemColors.Highlight;
            this.gbSelectedElem.Controls.Add(this.lbElementNumber);
            this.gbSelectedElem.Controls.Add(this.lbTCout);
            this.gbSelectedElem.Controls.Add(this.lbTCin);
            this.gbSelectedElem.Controls.Add(this.tcOUT);
            this.gbSelectedElem.Controls.Add(this.tcIN);
            this.gbSelectedElem.Controls.Add(this.lbNamePL);
            this.gbSelectedElem.Location = new System.Drawing.Point(108, 98);
            this.gbSelectedElem.Name = "gbSelectedElem";
            this.gbSelectedElem.Size = new System.Drawing.Size(491, 111);
            this.gbSelectedElem.TabIndex = 31;
            this.gbSelectedElem.TabStop = false;
            this.gbSelectedElem.Text = "Selected element";
            // 
            // lbElementNumber
            // 
            this.lbElementNumber.AutoSize = true;
            this.lbElementNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbElementNumber.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbElementNumber.Location = new System.Drawing.Point(18, 23);
            this.lbElementNumber.Name = "lbElementNumber";
            this.lbElementNumber.Size = new System.Drawing.Size(67, 16);
            this.lbElementNumber.TabIndex = 5;
            this.lbElementNumber.Text = "Element #";
            // 
            // lbTCout
            // 
            this.lbTCout.AutoSize = true;
            this.lbTCout.ForeColor = System.Drawing.Color.White;
            this.lbTCout.Location = new System.Drawing.Point(355, 57);
            this.lbTCout.Name = "lbTCout";
            this.lbTCout.Size = new System.Drawing.Size(55, 13);
            this.lbTCout.TabIndex = 4;
            this.lbTCout.Text = "T/C OUT ";
            // 
            // lbTCin
            // 
            this.lbTCin.AutoSize = true;
            this.lbTCin.ForeColor = System.Drawing.Color.White;
            this.lbTCin.Location = new System.Drawing.Point(190, 57);
            this.lbTCin.Name = "lbTCin";
            this.lbTCin.Size = new System.Drawing.Size(43, 13);
            this.lbTCin.TabIndex = 3;
            this.lbTCin.Text = "T/C IN ";
            // 
            // tcOUT
            // 
            this.tcOUT.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCode;
            this.tcOUT.AcceptNullDateTime = false;
            this.tcOUT.AllowEditDate = true;
            this.tcOUT.AllowEditTC = true;
            this.tcOUT.AllowEditType = true;
            this.tcOUT.AutoChangeDateNearMidnight = false;
            this.tcOUT.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DateTimeCode;
            this.tcOUT.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCode;
            this.tcOUT.DisplayTCType = default(RenlaNix.CIPRemoteConstants.TC_PRIMARY);
            this.tcOUT.Enabled = false;
            this.tcOUT.ForceDisplayTCType = default(RenlaNix.CIPRemoteConstants.TC_PRIMARY);
            this.tcOUT.GoToTCWhenLoosingFocus = false;
            this.tcOUT.IsADuration = false;
            this.tcOUT.IsDisplayNull = false;
            this.tcOUT.Location = new System.Drawing.Point(320, 73);
            this.tcOUT.Name = "tcOUT";
            this.tcOUT.NextControlToFocus = null;
            this.tcOUT.PreviousControlToFocus = null;
            this.tcOUT.SetSmallSize = false;
            this.tcOUT.ShouldTabAfterEnter = false;
            this.tcOUT.ShouldTabAfterTab = true;
            this.tcOUT.ShouldValidateValueOnExit = true;
            this.tcOUT.Size = new System.Drawing.Size(144, 29);
            this.tcOUT.TabIndex = 2;
            this.tcOUT.TabStop = false;
            this.tcOUT.UseStandartColorDependingTCType = true;
            // 
            // tcIN
            // 
            this.tcIN.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCode;
            this.tcIN.AcceptNullDateTime = false;
            this.tcIN.AllowEditDate = true;
            this.tcIN.AllowEditTC = true;
            this.tcIN.AllowEditType = true;
            this.tcIN.AutoChangeDateNearMidnight = false;
            this.tcIN.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DateTimeCode;
            this.tcIN.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCode;
            this.tcIN.DisplayTCType = default(RenlaNix.CIPRemoteConstants.TC_PRIMARY);
            this.tcIN.Enabled = false;
            this.tcIN.ForceDisplayTCType = default(RenlaNix.CIPRemoteConstants.TC_PRIMARY);
            this.tcIN.GoToTCWhenLoosingFocus = false;
            this.tcIN.IsADuration = false;
            this.tcIN.IsDisplayNull = false;
            this.tcIN.Location = new System.Drawing.Point(153, 73);
            this.tcIN.Name = "tcIN";
            this.tcIN.NextControlToFocus = null;
            this.tcIN.PreviousControlToFocus = null;
            this.tcIN.SetSmallSize = false;
            this.tcIN.ShouldTabAfterEnter = false;
            this.tcIN.ShouldTabAfterTab = true;
            this.tcIN.ShouldValidateValueOnExit = true;
            this.tcIN.Size = new System.Drawing.Size(144, 29);
            this.tcIN.TabIndex = 1;
            this.tcIN.TabStop = false;
            this.tcIN.UseStandartColorDependingTCType = true;
            // 
            // lbNamePL
            // 
            this.lbNamePL.AutoPaintButton = true;
            this.lbNamePL.BackColor = System.Drawing.Color.Transparent;
            this.lbNamePL.BackGroundColorFrom = System.Drawing.Color.LightSlateGray;
            this.lbNamePL.BackGroundColorTo = System.Drawing.Color.LightSlateGray;
            this.lbNamePL.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNamePL.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleCenter;
            this.lbNamePL.IndexImage = -1;
            this.lbNamePL.LabelForeColor = System.Drawing.Color.White;
            this.lbNamePL.Location = new System.Drawing.Point(153, 17);
            this.lbNamePL.MyImageList = null;
            this.lbNamePL.Name = "lbNamePL";
            this.lbNamePL.Radius = 5F;
            this.lbNamePL.Size = new System.Drawing.Size(298, 29);
            this.lbNamePL.TabIndex = 0;
            this.lbNamePL.Text = "Name of the element";
            this.lbNamePL.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
            this.lbNamePL.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.Overlay;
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
            this.Cancel.Location = new System.Drawing.Point(654, 691);
            this.Cancel.MyImageList = null;
            this.Cancel.Name = "Cancel";
            this.Cancel.NextControlToFocus = this.OK;
            this.Cancel.PreviousControlToFocus = this.OK;
            this.Cancel.RadiusButton = 2F;
            this.Cancel.ResizeSurroundedButton = 4;
            this.Cancel.ShowFocus = true;
            this.Cancel.Size = new System.Drawing.Size(60, 20);
            this.Cancel.SpaceSeparator = false;
            this.Cancel.Surround = false;
            this.Cancel.SurroundAllow = false;
            this.Cancel.SurroundColor = System.Drawing.Color.Empty;
            this.Cancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
            this.Cancel.TabIndex = 0;
            this.Cancel.TabStop = false;
            this.Cancel.Text = "Cancel";
            this.Cancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.Cancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.Cancel.TextButton = "Cancel";
            this.Cancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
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
            this.OK.DialogResult = System.Windows.Forms.DialogResult.None;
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
            this.OK.Location = new System.Drawing.Point(588, 691);
            this.OK.MyImageList = null;
            this.OK.Name = "OK";
            this.OK.NextControlToFocus = this.Cancel;
            this.OK.PreviousControlToFocus = this.Cancel;
            this.OK.RadiusButton = 2F;
            this.OK.ResizeSurroundedButton = 4;
            this.OK.ShowFocus = true;
            this.OK.Size = new System.Drawing.Size(60, 20);
            this.OK.SpaceSeparator = false;
            this.OK.Surround = false;
            this.OK.SurroundAllow = false;
            this.OK.SurroundColor = System.Drawing.Color.Empty;
            this.OK.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
            this.OK.TabIndex = 29;
            this.OK.TabStop = false;
            this.OK.Text = "Ok";
            this.OK.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.OK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.OK.TextButton = "Ok";
            this.OK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // gbControls
            // 
            this.gbControls.Location = new System.Drawing.Point(10, 215);
            this.gbControls.Name = "gbControls";
            this.gbControls.Size = new System.Drawing.Size(718, 470);
            this.gbControls.TabIndex = 49;
            this.gbControls.TabStop = false;
            // 
            // Tag
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanBeMinimized = true;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(737, 743);
            this.Minimize = true;
            this.Name = "Tag";
            this.Text = "Define element tags";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.gbSelectedElem.ResumeLayout(false);
            this.gbSelectedElem.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
