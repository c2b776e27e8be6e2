/*
 * Shows one tag placed on a playlist element and offers go-to, edit and remove actions on it. The
 * constructor stores the element, the tag, the player controller and a flag, then InitFields turns
 * the tag into a timecode and a readable description that depends on its command. Edit and Remove
 * write changes through a PlaylistsXT object linked to the element's playlist item, tagging the
 * writes with a fresh transaction id. Goto either seeks the player directly or preloads the
 * playlist at the tag's position, depending on the flag. After an action completes the parent form
 * is hidden, and every exception is logged under m_LogType instead of being thrown.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using static RenlaNix.CIPRemoteConstants;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using IpdDataObject;
using CLog = Log.CLog;


namespace PlaylistControler
{
    public partial class UCTag : UserControl
    {
        PlaylistCtrlPlaylistElem m_CurrentElem;
        PlayerControler.CPlayerControler m_PlayerControler;
        bool m_fromCtrlPanel;
        PlaylistTag m_selectedTag;
        /// <summary>
        /// Log category passed with every exception this control records.
        /// </summary>
        int m_LogType = 38;
        
        /// <summary>
        /// InitFields must run last because it reads m_CurrentElem and m_selectedTag.
        /// ChangeLanguage runs before it, so InitFields overwrites its generic lbCmd and lbTagInfo
        /// texts. A comment tag matches an empty branch, so it keeps the GPI label and the "tag
        /// info" text set by ChangeLanguage.
        /// </summary>
        public UCTag(PlaylistCtrlPlaylistElem _elem, PlaylistTag _selectedTag, PlayerControler.CPlayerControler _PlayerCtrl,bool _fromCtrlPanel)
        {
            this.InitializeComponent();
            this.ChangeColors();
            this.ChangeLanguage();
            m_CurrentElem = _elem;
            m_PlayerControler = _PlayerCtrl;
            m_fromCtrlPanel = _fromCtrlPanel;
            m_selectedTag = _selectedTag;
            this.InitFields();
        }

        /// <summary>
        /// A failure while applying the color scheme is logged and leaves the designer colors in
        /// place.
        /// </summary>
        public void ChangeColors()
        {
            try { RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this); }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with localized resource strings.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                btnGoto.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GOTO_UPPERCASE");
                btnEdit.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_EDIT_UPPERCASE");
                btnRemove.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_REMOVE_UPPERCASE");
                lbCmd.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI");
                lbTagInfo.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_TAG_INFO");
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }


        /// <summary>
        /// Each lookup runs inside one try block, so an error stops the remaining label updates and
        /// is only logged.
        /// </summary>
        private void InitFields()
        {
            try
            {
                // The base timecode is the element's primary TC in unless a special clip kind
                // applies. Train elements use their train TC in, and virtual clips their virtual
                // in point. Black clips get a fresh timecode for the element's video format, set
                // from VideoBorneIn.
                TimeCode tcin = m_CurrentElem.VideoTCInPrimary.Value;
                if (m_CurrentElem.isTrain.Value)
                    tcin = m_CurrentElem.TrainVideoTCIN.Value;
                else if (m_CurrentElem.IsBlackClip)
                {
                    tcin = new TimeCode(m_CurrentElem.VideoFormat.Value);
                    tcin.SetIRQ(m_CurrentElem.VideoBorneIn.Value);
                }
                else if (m_CurrentElem.IsVirtualClip)
                    tcin = m_CurrentElem.INVirtual.Value;
                // The tag's position relative to the element start is added to the base timecode.
                // For example, with TcField 1500 and VideoBorneIn 1000, the label shows tcin plus
                // 500.
                uint TagOffset = m_selectedTag.TcField.Value - m_CurrentElem.VideoBorneIn.Value;
                TimeCode stag = tcin + (long)TagOffset;
                lbTC.Text = stag.ToString();
                String szText = "";
                Int16 szFrame;
                PlaylistTagGPIType szType;
                if (m_selectedTag.Command.Value == (Byte)PlaylistTagCommand.CMD_GPI)
                {
                    lbCmd.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI");
                    // The GPI parameter string packs bytes into characters: [0] is the GPI number,
                    // [1] the pulse or level type, and [2] and [3] the low and high bytes of a
                    // 16-bit duration. For example, characters 0x10 and 0x02 give 16 + (2 << 8) =
                    // 528. Each (Byte) cast keeps only the low 8 bits of its character.
                    szFrame = (Byte)m_selectedTag.Param.Value.ToCharArray()[2];
                    szFrame += (Int16)(((Byte)m_selectedTag.Param.Value.ToCharArray()[3]) << 8);
                    lbCmd.Text += "#" + ((byte)m_selectedTag.Param.Value.ToCharArray()[0]).ToString();
                    // A non-null comment is placed above the GPI details, separated by a blank
                    // line.
                    if (!m_selectedTag.Comment.IsNull && m_selectedTag.Comment.Value != null)
                    {
                        szText += m_selectedTag.Comment.Value.ToString();
                        szText += "\n\n";
                    }
                    szType = (PlaylistTagGPIType)(Byte)m_selectedTag.Param.Value.ToCharArray()[1];
                    // Each of the four recognised types appends its label and the formatted
                    // duration. Any other type value adds neither, and only the link line follows.
                    if (szType == PlaylistTagGPIType.GPI_TYPE_PULSE_OFF)
                    {
                        szText += JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_PULSE_RISING_EDGE");
                        szText += " - " + TimeCode.TransformFieldTransitionToString(szFrame, m_CurrentElem.VideoFormat.Value);
                    }
                    else if (szType == PlaylistTagGPIType.GPI_TYPE_PULSE_ON)
                    {
                        szText += JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_PULSE_FALLING_EDGE");
                        szText += " - " + TimeCode.TransformFieldTransitionToString(szFrame, m_CurrentElem.VideoFormat.Value);
                    }
                    else if (szType == PlaylistTagGPIType.GPI_TYPE_HIGH_ON)
                    {
                        szText += JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_LEVEL_HIGH");
                        szText += " - " + TimeCode.TransformFieldTransitionToString(szFrame, m_CurrentElem.VideoFormat.Value);
                    }
                    else if (szType == PlaylistTagGPIType.GPI_TYPE_LOW_ON)
                    {
                        szText += JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_LEVEL_LOW");
                        szText += " - " + TimeCode.TransformFieldTransitionToString(szFrame, m_CurrentElem.VideoFormat.Value);
                    }
                    // %1 receives the enum name of the link type. The delay clause is appended
                    // only when AdvanceDelay is non-zero, with the delay type name as %1 and the
                    // formatted delay duration as %2.
                    szText += "\n" + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_LINK_TO").Replace("%1", ((RenlaNix.CIPRemoteConstants.MacroCommandeLinkType)m_selectedTag.LinkTo.Value).ToString());
                    if (m_selectedTag.AdvanceDelay.Value != 0)
                        szText += " " + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_WITH_DELAY").Replace("%1", ((RenlaNix.CIPRemoteConstants.MacroCommandeDelayType)m_selectedTag.AdvanceDelay.Value).ToString()).Replace("%2", TimeCode.TransformFieldTransitionToString(m_selectedTag.AdvanceDelayDuration.Value, m_CurrentElem.VideoFormat.Value));
                    lbTagInfo.Text = szText;
                }
                else if(m_selectedTag.Command.Value == (Byte)PlaylistTagCommand.CMD_COMMENT)
                {}
                else if (m_selectedTag.Command.Value == (Byte)PlaylistTagCommand.CMD_HIDE)
                {
                    // Hide tags show no details. A first parameter character equal to 1 means hide
                    // on, and any other value means off.
                    lbTagInfo.Text = "";
                    Char[] paramHIDE = ((String)m_selectedTag.Param).ToCharArray();
                    if (paramHIDE[0] == Convert.ToChar(1))
                        lbCmd.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_HIDE_ON_UPPERCASE");
                    else
                        lbCmd.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_HIDE_OFF_UPPERCASE");                       
                }
                else if (m_selectedTag.Command.Value == (Byte)PlaylistTagCommand.CMD_EFFECTS)
                {
                    Char[] paramMIX = ((String)m_selectedTag.Param).ToCharArray();
                    Boolean mute,mute_l,mute_r;
                    mute = mute_l = mute_r = false;
                    // The mute flags start false and are filled from the parameter characters, and
                    // the effect duration is read from the same characters.
                    CPlaylistControler.GetIsMuteTag(paramMIX, ref mute, ref mute_l, ref mute_r);
                    Int16 Duration = CPlaylistControler.GetFiedEffectDurationOfTag(paramMIX);
                    // A set mute flag shows MUTE ON, a set mute_l flag shows MUTE OFF, and a tag
                    // with neither set is shown as an audio swap with its configuration
                    // description.
                    if (mute)
                    {
                        lbCmd.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE_ON_UPPERCASE");
                        szText = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE_LINK_TO_MIX_DURATION").Replace("%1", ((RenlaNix.CIPRemoteConstants.MacroCommandeLinkType)m_selectedTag.LinkTo.Value).ToString()).Replace("%2", TimeCode.TransformFieldTransitionToString(Duration, m_CurrentElem.VideoFormat.Value));
                        lbTagInfo.Text = szText;
                    }
                    else if (mute_l)
                    {
                        lbCmd.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE_OFF_UPPERCASE");
                        szText = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE_LINK_TO_MIX_DURATION").Replace("%1", ((RenlaNix.CIPRemoteConstants.MacroCommandeLinkType)m_selectedTag.LinkTo.Value).ToString()).Replace("%2", TimeCode.TransformFieldTransitionToString(Duration, m_CurrentElem.VideoFormat.Value));
                        lbTagInfo.Text = szText;
                    }
                    else
                    {
                        lbCmd.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SWAP_AUDIO_UPPERCASE");
                        lbTagInfo.Text = CPlaylistControler.GetConfigDescription(paramMIX);
                        lbTagInfo.Text += "\n\n" + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE_LINK_TO_MIX_DURATION").Replace("%1", ((RenlaNix.CIPRemoteConstants.MacroCommandeLinkType)m_selectedTag.LinkTo.Value).ToString()).Replace("%2", TimeCode.TransformFieldTransitionToString(Duration, m_CurrentElem.VideoFormat.Value));
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Reads the player's current fields and timecode, then opens the Tag dialog for the
        /// element and selected tag near the parent form. On OK the dialog's inserted, deleted and
        /// modified tags are written in that order under one transaction id. The finally block
        /// disposes the dialog whether the write succeeds, fails or is cancelled.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            Tag dialogTag = null;
            try
            {
                uint chanId = uint.MaxValue;
                chanId=CPlaylistControler.GrabCurrentFields(m_PlayerControler, m_CurrentElem);
                // The dialog receives a clone rather than the controller's own timecode object.
                TimeCode tc = (TimeCode)CPlaylistControler.GrabCurrentTC(m_PlayerControler).PrimaryTc.Value.Clone();
                dialogTag = new Tag(m_CurrentElem, tc, m_PlayerControler.MachineID, m_PlayerControler.CurrentChannelInfo.ChannelIndex, 
                    chanId, m_CurrentElem.IpdPosition.Value, m_selectedTag);
                dialogTag.StartPosition = FormStartPosition.Manual;
                ScreenManager.ScreenManager.SetFormLocation(dialogTag, this.ParentForm);
                DialogResult resultDialog = dialogTag.ShowDialog();
                if (resultDialog == DialogResult.OK)
                {
                    // The writer is linked to the element's playlist item with an empty list, and
                    // is unlinked and destroyed once all tag writes are issued.
                    PlaylistsXT playXT = new PlaylistsXT(null);
                    playXT.LinkToPlaylist(m_CurrentElem.PlaylistItemID.Value, new List<int>());
                    Guid transId = Guid.NewGuid();
                    foreach (DataObject<PlaylistTag> tagModified in dialogTag.Tags)
                        playXT.InsertTag(m_CurrentElem.ElemGuid.Value, tagModified, transId);
                    foreach (DataObject<PlaylistTag> tagDeleted in dialogTag.TagsTodelete)
                        playXT.RemoveTag(m_CurrentElem.ElemGuid.Value, tagDeleted, transId);
                    foreach (DataObject<PlaylistTag> tagModified in dialogTag.TagsToModify)
                        playXT.ModifyTag(m_CurrentElem, tagModified, transId);
                    playXT.Unlink();
                    playXT.Destroy();
                    // The popup is hidden only when the dialog returned OK; a cancel leaves it
                    // open.
                    ParentForm.Visible = false;
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            finally
            {
                // Disposal has its own try so a failure there is logged rather than escaping the
                // finally block.
                try
                {
                    if (dialogTag != null)
                    {
                        dialogTag.Dispose();
                        dialogTag = null;
                    }
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            }
        }

        /// <summary>
        /// From the control panel the player jumps straight to the tag's field. Otherwise the
        /// playlist is preloaded at the tag position, but only while the player is linked to PGM.
        /// In every case without an exception the parent form is then hidden.
        /// </summary>
        private void btnGoto_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_fromCtrlPanel == true)
                {
                    m_PlayerControler.GotoField(m_selectedTag.TcField.Value,true);
                }
                else
                {
                    if (m_PlayerControler.IsLinkedToPGM == true)
                    {
                        byte nVariation = 0;
                        byte color = Convert.ToByte(0xFF);
                        byte special = Convert.ToByte(0xFF);

                        PlaylistItem playItem = new PlaylistItem();
                        playItem.ID.Value = m_CurrentElem.PlaylistItemID.Value;

                        // For example, with VideoBorneOut at 2000, a tag at 2000 is sent as 1999,
                        // while a tag at 1500 is sent unchanged.
                        uint videoPosInPlaylist = m_selectedTag.TcField.Value;

                        // in BoxMode, the parameter is exclusive (max value must be videoStateOut - 1)
                        if (videoPosInPlaylist == m_CurrentElem.VideoBorneOut.Value)
                            videoPosInPlaylist--;

                        // Low-resolution players take the extended preload, which also needs a
                        // reference timecode and the element's guid.
                        if (m_PlayerControler.IsLoResPlayer == true)
                        {
                            playItem.LoadFromDBEx();
                            // The reference timecode is the element's primary limit in, plus the
                            // distance of the position from ProtectIn. For example, ProtectIn 1000
                            // and position 1500 add 500 to LimitInPrimary.
                            TimeCode tcOutRef = m_CurrentElem.LimitInPrimary.Value + (long)(videoPosInPlaylist - m_CurrentElem.ProtectIn.Value);

                            m_PlayerControler.PreloadPlaylist(playItem, 
                                                              (UInt16)m_CurrentElem.Position.Value, 
                                                              videoPosInPlaylist, 
                                                              nVariation, 
                                                              color, 
                                                              special, 
                                                              tcOutRef, 
                                                              false, 
                                                              false, 
                                                              m_CurrentElem.ElemGuid.Value);
                        }
                        else
                        {
                            // Other players load the item with LoadFromDB(false) and use the
                            // shorter preload overload.
                            playItem.LoadFromDB(false);

                            m_PlayerControler.PreloadPlaylist(playItem, (UInt16)m_CurrentElem.Position.Value, videoPosInPlaylist, nVariation, color, special);
                        }
                    }
                }
                ParentForm.Visible = false;
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Wraps a clone of the selected tag in a DataObject and removes it from the element under
        /// a new transaction id. If any step throws, the error is logged and the popup stays
        /// visible.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                PlaylistsXT playXT = new PlaylistsXT(null);
                playXT.LinkToPlaylist(m_CurrentElem.PlaylistItemID.Value, new List<int>());
                Guid transId = Guid.NewGuid();
                DataObject<PlaylistTag> tagGrab = new DataObject<PlaylistTag>();
                tagGrab.Value = (PlaylistTag)m_selectedTag.Clone();
                playXT.RemoveTag(m_CurrentElem.ElemGuid.Value, tagGrab, transId);
                playXT.Unlink();
                playXT.Destroy();
                ParentForm.Visible = false;
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
    }
}
