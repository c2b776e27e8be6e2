/*
 * Converts playlist elements into EDL objects and imports EDL XML back into playlist items.
 * PlElemToEdlItem turns a commentary element into a CEdlCommentary, and a clip element into a
 * CEdlElement carrying effects, GPI events, freeze and mute effects, identity info, timing,
 * playback settings and media. For the identity info it calls PlElemToElemInfo.
 * PlElemToEdlTransition emits an element's own audio and video transitions only when they are not
 * covered by a complete pair of default transitions. ImportPlaylists walks an XML document, parses
 * each edit under the EDL root element, converts playlist edits and collects the parse errors.
 * Each method catches and logs its exceptions and returns whatever it built before the failure.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Collections.Generic;
using System.Xml;
using CLog = Log.CLog;

using IpdDataObject;
using RenlaNix;
using XMLReturnCode = RenlaNix.XMLReturnCode;

using CIpRemoteDb;

namespace EdlManager
{
    public partial class EdlManager
    {
        #region Private Method

        // Playlist Plyelem to Edl item
        private static CEdlItem PlElemToEdlItem(DataObject<PlaylistCtrlPlaylistElem> _plElem,CIPRemoteConstants.EdlExportMode _exportMode)
        {
            // Stays null for element types other than commentary or clip, for trains skipped in
            // playout-only mode, and whenever a step throws, because it is only assigned once an
            // item is fully built.
            CEdlItem retVal = null;

            try
            {
                CEdlCommentary myComment = null;
                CEdlElement myClip = null;

                if ((_plElem.Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.COMMENTARY))
                {
                    myComment = new CEdlCommentary();
                    myComment.Content = _plElem.Value.Comment.Value;
                    // Commentaries are exported with an empty description; only the comment text
                    // goes into Content.
                    myComment.Description = "";
                    myComment.Guid = _plElem.Value.ElemGuid.Value;
                    myComment.Metadata = new CEdlCommentaryMetadata();
                    // In the default unchecked context this cast keeps only the low eight bits of
                    // the colour value, so 300 would become 44.
                    myComment.Metadata.BackColor_B = (byte)(_plElem.Value.BackColor_B);
                    myComment.Metadata.BackColor_G = (byte)(_plElem.Value.BackColor_G);
                    myComment.Metadata.BackColor_R = (byte)(_plElem.Value.BackColor_R);
                    myComment.Metadata.ForeColor_B = (byte)(_plElem.Value.ForeColor_B);
                    myComment.Metadata.ForeColor_G = (byte)(_plElem.Value.ForeColor_G);
                    myComment.Metadata.ForeColor_R = (byte)(_plElem.Value.ForeColor_R);

                    retVal = myComment;
                }
                else if ((_plElem.Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.CLIP))
                {
                    // if exportmode flag is bExportOnlyValidForPlayout then train will not be exported
                    if (_plElem.Value.isTrain.Value && _exportMode == CIPRemoteConstants.EdlExportMode.bExportOnlyValidForPlayout)
                    {
                        // A train yields no item at all in this mode, rather than an item without
                        // media.
                        retVal=null;
                    }
                    else
                    {
                        myClip = new CEdlElement();
                        //tags ---> macros
                        if (_plElem.Value.tags != null && _plElem.Value.tags.Count > 0)
                        {
                            CEdlEffect myEffect = null;
                            CEdlEvent myEvent = null;

                            // Both lists are created as soon as the element has any tags, so an
                            // element carrying only mix tags exports empty lists rather than null
                            // ones.
                            myClip.Effect = new List<CEdlEffect>();
                            myClip.EltEvent = new List<CEdlEvent>();
                            foreach (PlaylistTag tmpTag in _plElem.Value.tags)
                            {
                                // Video-mix and audio-mix tags are skipped and produce neither an
                                // effect nor an event.
                                if (tmpTag.Command.Value != CCommandManager.TYPE_VIDEO_MIX && tmpTag.Command.Value != CCommandManager.TYPE_AUDIO_MIX)
                                {
                                    if (tmpTag.Command.Value == CCommandManager.TYPE_GPI)
                                    {
                                        myEvent = new CEdlEvent();
                                        // The raw tag values are cast straight to the enum types,
                                        // so values outside the enums pass through unchecked.
                                        myEvent.DelayType = (CIPRemoteConstants.MacroCommandeDelayType)tmpTag.AdvanceDelay.Value;
                                        myEvent.DelayAdvance = (int)tmpTag.AdvanceDelayDuration.Value;
                                        myEvent.Description = tmpTag.Comment.Value;
                                        myEvent.Param = tmpTag.Param.Value;
                                        myEvent.Position = (CIPRemoteConstants.MacroCommandeLinkType)tmpTag.LinkTo.Value;
                                        // The offset is relative to the element's video in-point:
                                        // a tag at 1500 on an element whose VideoBorneIn is 1000
                                        // gives a TcOffset of 500.
                                        myEvent.TcOffset = (int)(tmpTag.TcField.Value - _plElem.Value.VideoBorneIn.Value);
                                        // Param is read as packed characters: char 0 holds the GPI
                                        // number, char 1 the GPI type code, and chars 2 and 3 the
                                        // pulse duration. A Param shorter than four characters
                                        // makes the indexing throw, and the whole element is then
                                        // lost to the catch.
                                        myEvent.NumGPI = Int16.Parse(((byte)tmpTag.Param.Value.ToCharArray()[0]).ToString());
                                        myEvent.Type = eventType.gpi;

                                        // If char 1 matches none of the four GPI type codes,
                                        // GpiType is left unset by this method.
                                        if (tmpTag.Param.Value.ToCharArray()[1] == Convert.ToChar(CIPRemoteConstants.GPIType.GPI))
                                            myEvent.GpiType = CIPRemoteConstants.GPIType.GPI;
                                        else if (tmpTag.Param.Value.ToCharArray()[1] == Convert.ToChar(CIPRemoteConstants.GPIType.VVIPrompter))
                                            myEvent.GpiType = CIPRemoteConstants.GPIType.VVIPrompter;
                                        else if (tmpTag.Param.Value.ToCharArray()[1] == Convert.ToChar(CIPRemoteConstants.GPIType.Tally))
                                            myEvent.GpiType = CIPRemoteConstants.GPIType.Tally;
                                        else if (tmpTag.Param.Value.ToCharArray()[1] == Convert.ToChar(CIPRemoteConstants.GPIType.RouteToVideo))
                                            myEvent.GpiType = CIPRemoteConstants.GPIType.RouteToVideo;

                                        Int16 pulseDuration;
                                        // Little-endian decode of the pulse duration: characters
                                        // with codes 0x10 and 0x02 give 16 + (2 << 8) = 528. A
                                        // high byte of 0x80 or more wraps to a negative Int16.
                                        pulseDuration = ((byte)tmpTag.Param.Value.ToCharArray()[2]);
                                        pulseDuration += (Int16)(((byte)tmpTag.Param.Value.ToCharArray()[3]) << 8);
                                        myEvent.PulseDuration = pulseDuration;

                                        myClip.EltEvent.Add(myEvent);
                                    }
                                    else
                                    {
                                        // Every remaining tag type becomes an effect. Here the
                                        // delay and offset are kept in their own types, unlike the
                                        // int casts on GPI events.
                                        myEffect = new CEdlEffect();
                                        myEffect.DelayType = (CIPRemoteConstants.MacroCommandeDelayType)tmpTag.AdvanceDelay.Value;
                                        myEffect.DelayAdvance = tmpTag.AdvanceDelayDuration.Value;
                                        myEffect.Description = tmpTag.Comment.Value;
                                        myEffect.Param = tmpTag.Param.Value;
                                        myEffect.Position = (CIPRemoteConstants.MacroCommandeLinkType)tmpTag.LinkTo.Value;
                                        myEffect.TcOffset = tmpTag.TcField.Value - _plElem.Value.VideoBorneIn.Value;

                                        // Audio swap and audio swap break both map to audio_swap.
                                        // A command matching none of these branches leaves Type at
                                        // the CEdlEffect default.
                                        if (tmpTag.Command.Value == CCommandManager.TYPE_AUDIO_SWAP || tmpTag.Command.Value == CCommandManager.TYPE_AUDIO_SWAP_BREAK)
                                            myEffect.Type = effectType.audio_swap;
                                        else if (tmpTag.Command.Value == CCommandManager.TYPE_VIDEO_SWAP)
                                            myEffect.Type = effectType.video_hide;
                                        else if (tmpTag.Command.Value == CCommandManager.TYPE_AUDIO_IN_LEVEL)
                                            myEffect.Type = effectType.audio_in_level;

                                        myClip.Effect.Add(myEffect);
                                    }
                                }
                            }

                        }

                        // Any freeze mode other than NONE adds two effects: a freeze effect
                        // carrying the mode, followed by an audio mute-on effect linked to Son
                        // with zero duration.
                        if (_plElem.Value.FreezeMode.Value != CIPRemoteConstants.ElemFreezeMode.NONE)
                        {
                            // Effect is only allocated when the element has tags, so an untagged
                            // frozen clip needs the list created here.
                            if (myClip.Effect == null)
                                myClip.Effect = new List<CEdlEffect>();

                            //Frezze
                            CEdlEffect myFreezeEffect = new CEdlEffect();
                            myFreezeEffect.Type = effectType.freeze;
                            myFreezeEffect.FreezeType = _plElem.Value.FreezeMode.Value;
                            myClip.Effect.Add(myFreezeEffect);

                            //Mute
                            CEdlEffect myMuteOnEffect = new CEdlEffect();
                            myMuteOnEffect.Type = effectType.audio_mute_on;
                            myMuteOnEffect.Position = CIPRemoteConstants.MacroCommandeLinkType.Son;
                            myMuteOnEffect.Duration = 0;
                            myClip.Effect.Add(myMuteOnEffect);
                        }
                        
                        // PlElemToElemInfo logs its own failures, so the info may be partly
                        // filled, but it does not abort the clip.
                        myClip.EltInfo = PlElemToElemInfo(_plElem);

                        // The in-point source depends on the clip kind. Virtual clips convert
                        // INVirtual with ToIRQ, black clips use the raw VideoBorneIn, and all
                        // other clips use VideoOffsetTCIn.
                        if (_plElem.Value.IsVirtualClip.Value)
                            myClip.In = _plElem.Value.INVirtual.Value.ToIRQ();
                        else if (_plElem.Value.IsBlackClip)
                            myClip.In = _plElem.Value.VideoBorneIn.Value;
                        else
                            myClip.In = (uint)_plElem.Value.VideoOffsetTCIn.Value;

                        // UInt32.MaxValue stands for an open or unknown duration. An out-point
                        // at or below the in-point falls through to MaxValue.
                        if (_plElem.Value.VideoBorneOut.Value != System.UInt32.MaxValue && _plElem.Value.VideoBorneOut.Value > _plElem.Value.VideoBorneIn.Value)
                            myClip.Duration = _plElem.Value.VideoBorneOut.Value - _plElem.Value.VideoBorneIn.Value;
                        else
                            myClip.Duration = System.UInt32.MaxValue;

                        myClip.SpeedD = _plElem.Value.SpeedD.Value;
                        myClip.SpeedN = (Int16)_plElem.Value.SpeedN;
                        myClip.StartModeType = _plElem.Value.StartMode.Value;
                        myClip.StartModeTime = _plElem.Value.StartModeTime.Value;
                        myClip.StartModeGpi = _plElem.Value.StartModeGPI.Value;
                        myClip.StopModeType = _plElem.Value.StillMode.Value;
                        myClip.TransitionTimer = _plElem.Value.TransitionTimer.Value;
                        // No markers are exported for clips.
                        myClip.Marker = null;

                        // Media is chosen in order. Black clips get black media from ClipLouthID.
                        // Virtual clips get virtual media keyed by VarID, and so do, in
                        // playout-only mode, elements that are Starting or Next and whose
                        // ClipLouthID is not the virtual-clip ID. All other clips get their asset
                        // media.
                        if ((_plElem.Value.IsBlackClip.Value))
                            myClip.Media = BlackElemToEdlMedia(_plElem.Value.ClipLouthID.Value);
                        else if ((_plElem.Value.IsVirtualClip.Value) || (_exportMode == CIPRemoteConstants.EdlExportMode.bExportOnlyValidForPlayout && _plElem.Value.ClipLouthID.Value != CUtilities.s_VirtualClipLouthID && (_plElem.Value.Status.Value == CIPRemoteConstants.ElemPlsStatus.Starting || _plElem.Value.Status.Value == CIPRemoteConstants.ElemPlsStatus.Next)))
                        {
                            myClip.Media = VirtualElemToEdlMedia(_plElem.Value.VarID.Value,_plElem.Value.BoundariesMode.Value);
                        }
                        else
                        {
                            CEdlMedia tmpEdlMedia = PlElemToEdlMedia(_plElem, _plElem.Value.AssetItemID.Value, _exportMode);
                            // When no asset media can be built, the clip falls back to virtual
                            // media so it still has a media entry.
                            if (tmpEdlMedia == null)
                            {
                                myClip.Media = VirtualElemToEdlMedia(_plElem.Value.VarID.Value, _plElem.Value.BoundariesMode.Value);
                            }
                            else
                            {
                                myClip.Media = tmpEdlMedia;
                            }
                        }

                        retVal = myClip;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return retVal;
        }

        private static CEdlElementInfo PlElemToElemInfo(DataObject<PlaylistCtrlPlaylistElem> _plElem)
        {
            CEdlElementInfo tmpInfo = null;
            try
            {
                // The info is created before any field is read, so an exception while reading the
                // element still returns a partly filled object rather than null.
                tmpInfo = new CEdlElementInfo();
                tmpInfo.Guid = _plElem.Value.ElemGuid.Value;
                tmpInfo.Id = _plElem.Value.AssetItemID.Value;
                // Virtual clips take their display name from NameVirtual, and all others from
                // ClipName.
                if (_plElem.Value.IsVirtualClip.Value)
                    tmpInfo.Name = _plElem.Value.NameVirtual.Value;
                else
                    tmpInfo.Name = _plElem.Value.ClipName.Value;
                tmpInfo.Userdata = "";
                tmpInfo.UserKey = "";

                // Null custom fields are normalised to String.Empty. Indexes 0 to 5 rely on
                // CustomsFields already holding six slots; otherwise the exception is logged.
                tmpInfo.CustomsFields[0] = (String.IsNullOrEmpty(_plElem.Value.CustomField1.Value)) ? String.Empty : _plElem.Value.CustomField1.Value;
                tmpInfo.CustomsFields[1] = (String.IsNullOrEmpty(_plElem.Value.CustomField2.Value)) ? String.Empty : _plElem.Value.CustomField2.Value;
                tmpInfo.CustomsFields[2] = (String.IsNullOrEmpty(_plElem.Value.CustomField3.Value)) ? String.Empty : _plElem.Value.CustomField3.Value;
                tmpInfo.CustomsFields[3] = (String.IsNullOrEmpty(_plElem.Value.CustomField4.Value)) ? String.Empty : _plElem.Value.CustomField4.Value;
                tmpInfo.CustomsFields[4] = (String.IsNullOrEmpty(_plElem.Value.CustomField5.Value)) ? String.Empty : _plElem.Value.CustomField5.Value;
                tmpInfo.CustomsFields[5] = (String.IsNullOrEmpty(_plElem.Value.CustomField6.Value)) ? String.Empty : _plElem.Value.CustomField6.Value;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return tmpInfo;
        }

        private static List<CEdlTransition> PlElemToEdlTransition(DataObject<PlaylistCtrlPlaylistElem> _plElem, List<CEdlTransition> _defaultTransition)
        {
            // Never null: on failure the caller gets an empty list or one holding only the audio
            // transition.
            List<CEdlTransition> tmpEdl = new List<CEdlTransition>();

            try
            {
                bool bForceDefaultTransition = false;

                CEdlTransition tmpAudioFromDb = null;
                CEdlTransition tmpVideoFromDb = null;
                // Defaults are split into one audio and one video transition by type. When several
                // defaults share a kind, the last one in the list wins, and types in neither group
                // are ignored.
                if (_defaultTransition != null && _defaultTransition.Count > 0)
                {
                    foreach (CEdlTransition tmpCEdlTransition in _defaultTransition)
                    {
                        switch (tmpCEdlTransition.TransitionType)
                        {
                            case TransitionEffectEnum.audio_undefined:
                            case TransitionEffectEnum.audio_cut:
                            case TransitionEffectEnum.audio_hard_cut:
                            case TransitionEffectEnum.audio_mix:
                            case TransitionEffectEnum.audio_micro_mix:
                            case TransitionEffectEnum.audio_fade:
                                tmpAudioFromDb = tmpCEdlTransition;
                                break;
                            case TransitionEffectEnum.video_undefined:
                            case TransitionEffectEnum.video_cut:
                            case TransitionEffectEnum.video_mix:
                            case TransitionEffectEnum.video_wipe_lr:
                            case TransitionEffectEnum.video_wipe_rl:
                            case TransitionEffectEnum.video_wipe_ud:
                            case TransitionEffectEnum.video_wipe_du:
                            case TransitionEffectEnum.dip_to_color:
                                tmpVideoFromDb = tmpCEdlTransition;
                                break;
                        }
                    }
                }
                // The comparison only runs when both a default audio and a default video
                // transition exist. Any difference in type, part in, part out, position or
                // duration forces the element's own pair to be exported.
                if ((tmpAudioFromDb != null) && (tmpVideoFromDb != null))
                {
                    // Durations are narrowed to short before conversion, so they must fit in 16
                    // bits to compare and export as given.
                    CEdlTransition tmpAudio = ConvertAudioTransitionToEdlTransition((CIPRemoteConstants.AudioFX)_plElem.Value.AudioEffectType.Value, (short)_plElem.Value.AudioEffectDuration.Value);
                    CEdlTransition tmpVideo = ConvertVideoTransitionToEdlTransition((CIPRemoteConstants.VideoFX)_plElem.Value.VideoEffectType.Value, (short)_plElem.Value.VideoEffectDuration);

                    if (tmpAudio.TransitionType != tmpAudioFromDb.TransitionType) 
                        bForceDefaultTransition = true;
                    if (tmpAudio.PartIn != tmpAudioFromDb.PartIn) bForceDefaultTransition = true;
                    if (tmpAudio.PartOut != tmpAudioFromDb.PartOut) 
                        bForceDefaultTransition = true;
                    if (tmpAudio.Position != tmpAudioFromDb.Position) 
                        bForceDefaultTransition = true;
                    if (tmpAudio.Duration != tmpAudioFromDb.Duration) 
                        bForceDefaultTransition = true;

                    if (tmpVideo.TransitionType != tmpVideoFromDb.TransitionType) 
                        bForceDefaultTransition = true;
                    if (tmpVideo.PartIn != tmpVideoFromDb.PartIn) 
                        bForceDefaultTransition = true;
                    if (tmpVideo.PartOut != tmpVideoFromDb.PartOut) 
                        bForceDefaultTransition = true;
                    if (tmpVideo.Position != tmpVideoFromDb.Position) 
                        bForceDefaultTransition = true;
                    if (tmpVideo.Duration != tmpVideoFromDb.Duration) 
                        bForceDefaultTransition = true;
                }

                // The result is empty only when both defaults exist and all ten compared fields
                // match. Otherwise it holds the element's audio transition followed by its video
                // transition; for example, a default audio mix against an element audio cut
                // exports both transitions.
                if ((tmpAudioFromDb == null) || (tmpVideoFromDb == null) || bForceDefaultTransition)
                {
                    tmpEdl.Add(ConvertAudioTransitionToEdlTransition((CIPRemoteConstants.AudioFX)_plElem.Value.AudioEffectType.Value,(short) _plElem.Value.AudioEffectDuration.Value));
                    tmpEdl.Add(ConvertVideoTransitionToEdlTransition((CIPRemoteConstants.VideoFX)_plElem.Value.VideoEffectType.Value, (short)_plElem.Value.VideoEffectDuration.Value));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return tmpEdl;
        }

        #endregion

        #region Public Method

        //Import playlist
        static public List<PlaylistItemImport> ImportPlaylists(XmlDocument _doc, out List<RenlaNix.XMLReturnCode> _errors)
        {
            List<PlaylistItemImport> retVal = new List<PlaylistItemImport>();
            // Assigned before the try so the out parameter is always set, even when parsing
            // throws.
            _errors = new List<XMLReturnCode>();

            try
            {
                CEdlEdit tmpEdl = new CEdlEdit();
                // Wall-clock start of the import, used for the duration logged at the end.
                DateTime tmpStartTimer = DateTime.Now;

                if (_doc.ChildNodes != null && _doc.ChildNodes.Count > 0)
                {
                    
                    foreach (XmlNode tmpXmlNode in _doc.ChildNodes)
                    {
                        // Root and edit names are matched case-insensitively by lower-casing both
                        // sides.
                        if (tmpXmlNode.LocalName.ToLower() == XML_TORBETOR_EDL.ToLower())
                        {
                            foreach (XmlNode tmpChildNode in tmpXmlNode.ChildNodes)
                            {
                                // Only element children named as edits are parsed, so text,
                                // whitespace and comment nodes under the root are skipped.
                                if (tmpChildNode is XmlElement && tmpChildNode.LocalName.ToLower() == XML_TORBETOR_EDL_Edit.ToLower())
                                {
                                    // The counter restarts at zero for each edit and is advanced
                                    // by EdlEditToPlaylist through ref.
                                    uint iCpt = 0;
                                    // The errors of each edit parsed are appended to _errors.
                                    List<XMLReturnCode> tmpParseErrors;
                                    // The boolean result of TryParse is not checked. Conversion
                                    // depends only on the parsed edit reporting the playlist type.
                                    CEdlEdit.TryParse((XmlElement)tmpChildNode, EdlTypeEnum.playlist, out tmpEdl,out tmpParseErrors);
                                    if (tmpParseErrors != null)
                                        _errors.AddRange(tmpParseErrors);
                                            if (tmpEdl.Type == EdlTypeEnum.playlist)
                                            {
                                                retVal.Add(EdlEditToPlaylist(tmpEdl, ref iCpt));
                                            }
                                }
                            }
                        }
                        // The XML declaration and comments are not reported.
                        else if (tmpXmlNode is XmlElement)
                        {
                            // Any other top-level element adds one NotSupported error with empty
                            // text fields, and its contents are not read.
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.NotSupported, "", "", ""));
                        }
                    }
                }

                {
                    // Logged after every import that completes, including one that found no EDL
                    // root. A thrown exception skips it.
                    double tmpEllapsed = (DateTime.Now - tmpStartTimer).TotalMilliseconds;
                    CLog.Log.AddLog(m_LogType, "Import Playlist duration: " + tmpEllapsed.ToString());
                }
                

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return retVal;
        }

        #endregion
    }
}
