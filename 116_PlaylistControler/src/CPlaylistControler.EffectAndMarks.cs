/*
 * Applies operator edits to the current playlist: changing transition effects and their durations
 * on one clip or on every clip, and setting the in or out point of the on-air element from the
 * player position. Each edit clones an existing element, clears its change flags, sets only the
 * edited fields, and passes the copy with the original to m_PlaylistsXT.UpdateElem. A fresh Guid
 * per call is handed to every UpdateElem of that call. Effect edits stop early when an index is
 * given and isModificationAllowed rejects that element. Mark edits need the licensed-playlist
 * flag, a suitable player mode, an on-air element and a passing VerifyLockAndRight, and exceptions
 * are logged, not rethrown.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using static RenlaNix.CIPRemoteConstants;
using System.Timers;
using System.Windows.Forms;

using TORVOLINMessageBox;

using IpdDataObject;
using RenlaNix;


using PlayerControler;
using VirtuelPlaylistElemManager;
using MacroCommandes;

using Settings;


namespace PlaylistControler
{
    using MonitoringManager;

    public partial class CPlaylistControler : IMonitorable, IChannelView
    {
        #region Public methods

        /// <summary>
        /// Sets effect types and durations. A type equal to its UNDEFINED constant, or a duration
        /// equal to s_NoValueDoublePointsDuration, leaves that field as it is. With _UpdateAllElem
        /// false only the element at _IndexElem is visited; with true every clip from index 0
        /// onward is visited.
        /// </summary>
        public void ChangeEffect(byte _videoEffect, byte _AudioEffect, short _VideoEffectDuration, short _AudioEffectDuration, bool _UpdateAllElem, int _IndexElem)
        {
            // The same id goes to every UpdateElem call made by this invocation, so a
            // multi-element change shares one value.
            Guid backupId = Guid.NewGuid();
            try
            {
                PlaylistCtrlPlaylistElem elemCurrent = new PlaylistCtrlPlaylistElem();
                // A negative index skips the permission check entirely, and the error below is
                // reported against the view's parent form.
                if (_IndexElem >= 0)
                {
                    elemCurrent = PlaylistElem[_IndexElem].Value;

                    if (!isModificationAllowed(elemCurrent))
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
                        return;
                    }
                }
                bool adjustTransition = false;
                int index = 0;
                if (!_UpdateAllElem)
                {
                    index = _IndexElem;
                }
                else
                {
                    adjustTransition = true;
                }

                int i = 0;
                // In single-element mode the loop begins at the requested index and runs once,
                // because of the break at the bottom.
                for (int elemIndex = index; elemIndex < PlaylistItem.PlaylistElems.Count; elemIndex++)
                {
                    elemCurrent = PlaylistItem.PlaylistElems[elemIndex];
                    // Only clips are edited. If the element at the requested index is not a clip,
                    // nothing is changed and the loop still breaks.
                    if (elemCurrent.ElemType.Value == CIPRemoteConstants.ElemPlsType.Clip)
                    {

                        if (adjustTransition)
                        {
                            if (elemIndex == (PlaylistItem.PlaylistElems.Count - 1))
                            {
                                adjustTransition = false;
                            }
                            else if ((PlaylistItem.PlaylistElems[elemIndex + 1].Value).ElemType.Value != CIPRemoteConstants.ElemPlsType.Clip)
                            {
                                bool remove = true;
                                for (i = elemIndex + 1; i < PlaylistItem.PlaylistElems.Count; i++)
                                {
                                    if ((PlaylistItem.PlaylistElems[i].Value).ElemType == CIPRemoteConstants.ElemPlsType.Clip)
                                    {
                                        remove = false;
                                        break;
                                    }
                                }

                                if (remove)
                                {
                                    adjustTransition = false;
                                }
                            }
                        }

                        // The clone is edited while the original stays as it is, because
                        // UpdateElem receives both. Flags are cleared first, and ID is then
                        // flagged explicitly.
                        PlaylistCtrlPlaylistElem elemCopy = (PlaylistCtrlPlaylistElem)elemCurrent.Clone();
                        elemCopy.ResetAllWasChanged();
                        elemCopy.ID.WasChanged = true;

                        // This looks at the requested effects, not the element's current ones. If
                        // either requested effect is not CUT, an element whose start mode is
                        // neither AfterPrevious nor Time is moved to AfterPrevious with PlayAtEnd,
                        // a zero transition timer and an empty start time. For example, a non-CUT
                        // video effect with an audio CUT still triggers this.
                        if (_videoEffect != CIPRemoteConstants.VideoEffectType.CUT || _AudioEffect != CIPRemoteConstants.AudioEffectType.CUT)
                        {
                            if (elemCurrent.StartMode.Value != CIPRemoteConstants.ElemPlsStartMode.AfterPrevious
                                && elemCurrent.StartMode.Value != CIPRemoteConstants.ElemPlsStartMode.Time)
                            {
                                elemCopy.StartMode.Value = CIPRemoteConstants.ElemPlsStartMode.AfterPrevious;
                                elemCopy.StillMode.Value = CIPRemoteConstants.ElemPlsStillMode.PlayAtEnd;
                                elemCopy.TransitionTimer.Value = 0;
                                elemCopy.StartModeTime.Value = TimeCode.Empty;
                            }
                        }


                        //Validation des valeurs
                        if (_videoEffect != CIPRemoteConstants.VideoEffectType.UNDEFINED)
                            elemCopy.VideoEffectType.Value = _videoEffect;
                        // Each sentinel check is independent. For example, a new audio type with a
                        // no-value audio duration keeps the element's existing audio duration.
                        if (_AudioEffect != CIPRemoteConstants.AudioEffectType.UNDEFINED)
                            elemCopy.AudioEffectType.Value = _AudioEffect;
                        if (_VideoEffectDuration != CPlaylistElemExchanger.s_NoValueDoublePointsDuration)
                            elemCopy.VideoEffectDuration.Value = _VideoEffectDuration;
                        if (_AudioEffectDuration != CPlaylistElemExchanger.s_NoValueDoublePointsDuration)
                            elemCopy.AudioEffectDuration.Value = _AudioEffectDuration;

                        // This runs after the requested values are applied, so a CUT always ends
                        // with duration 0. For example, a video CUT requested with a duration of
                        // 50 is stored as 0.
                        if (elemCopy.VideoEffectType.Value == CIPRemoteConstants.VideoEffectType.CUT)
                        {
                            elemCopy.VideoEffectDuration.Value = 0;
                        }
                        if (elemCopy.AudioEffectType.Value == CIPRemoteConstants.AudioEffectType.CUT)
                        {
                            elemCopy.AudioEffectDuration.Value = 0;
                        }
                        
                        // The update goes out once per clip, inside the loop.
                        m_PlaylistsXT.UpdateElem(elemCopy, elemCurrent, backupId);
                    }

                    // This runs for clips and non-clips alike, so single-element mode never
                    // reaches a second element.
                    if (!_UpdateAllElem)
                    {
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                // Updates sent before the exception are not undone here.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// Changes only durations; the effect types already on each clip are kept. Index handling,
        /// the permission check, the clip filter and single-element mode work as in the other
        /// overload. Durations can also be linked through the user setting.
        /// </summary>
        public void ChangeEffect(short _VideoEffectDuration, short _AudioEffectDuration, bool _UpdateAllElem, int _IndexElem)
        {
            Guid backupId = Guid.NewGuid();
            try
            {
                PlaylistCtrlPlaylistElem elemCurrent = new PlaylistCtrlPlaylistElem();
                if (_IndexElem >= 0)
                {
                    elemCurrent = PlaylistElem[_IndexElem].Value;

                    if (!isModificationAllowed(elemCurrent))
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
                        return;
                    }
                }
                // Records whether the caller omitted the audio duration, before the linking step
                // can overwrite _AudioEffectDuration with the video value.
                bool audioDurationNull = false;
                if (_AudioEffectDuration == CPlaylistElemExchanger.s_NoValueDoublePointsDuration)
                {
                    audioDurationNull = true;
                }

                bool adjustTransition = false;
                int index = 0;
                if (!_UpdateAllElem)
                {
                    index = _IndexElem;
                }
                else
                {
                    adjustTransition = true;
                }
                int i = 0;
                // YES is the starting value passed by ref to GetUserSetting, and the result
                // decides whether audio and video durations are forced to match.
                CSettingList.LinkAudioVideoEffect linkAudioVideo = CSettingList.LinkAudioVideoEffect.YES;
                
                UserManager.GetUserSetting(CSettingInfo.SettingsID._PlaylistProg_LinkAudioVideoEffect, ref linkAudioVideo);

                // When linked, a supplied audio duration wins over the video one; otherwise the
                // video value is copied into audio. For example, video 40 with audio 20 gives 20
                // for both, and video 40 with no audio value gives 40 for both. If both are
                // no-value, both stay no-value.
                if (linkAudioVideo == CSettingList.LinkAudioVideoEffect.YES)
                {
                    if (_AudioEffectDuration != CPlaylistElemExchanger.s_NoValueDoublePointsDuration)
                        _VideoEffectDuration = _AudioEffectDuration;
                    else
                        _AudioEffectDuration = _VideoEffectDuration;
                }

                for (int elemIndex = index; elemIndex < PlaylistItem.PlaylistElems.Count; elemIndex++)
                {
                    elemCurrent = PlaylistItem.PlaylistElems[elemIndex];
                    if (elemCurrent.ElemType.Value == CIPRemoteConstants.ElemPlsType.Clip)
                    {
                        if (adjustTransition)
                        {
                            if (elemIndex == (PlaylistItem.PlaylistElems.Count - 1))
                            {
                                adjustTransition = false;
                            }
                            else if ((PlaylistItem.PlaylistElems[elemIndex + 1].Value).ElemType.Value != CIPRemoteConstants.ElemPlsType.Clip)
                            {
                                bool remove = true;
                                for (i = elemIndex + 1; i < PlaylistItem.PlaylistElems.Count; i++)
                                {
                                    if ((PlaylistItem.PlaylistElems[i].Value).ElemType == CIPRemoteConstants.ElemPlsType.Clip)
                                    {
                                        remove = false;
                                        break;
                                    }
                                }

                                if (remove)
                                {
                                    adjustTransition = false;
                                }
                            }
                        }

                        PlaylistCtrlPlaylistElem elemCopy = (PlaylistCtrlPlaylistElem)elemCurrent.Clone();
                        elemCopy.ResetAllWasChanged();
                        elemCopy.ID.WasChanged = true;

                        // Unlike the other overload, this tests the element's current effect
                        // types, because no new types are given. A clip whose video and audio are
                        // both CUT keeps its start mode.
                        if (elemCurrent.VideoEffectType.Value != CIPRemoteConstants.VideoEffectType.CUT
                            || elemCurrent.AudioEffectType.Value != CIPRemoteConstants.AudioEffectType.CUT)
                        {
                            if (elemCurrent.StartMode.Value != CIPRemoteConstants.ElemPlsStartMode.AfterPrevious
                                && elemCurrent.StartMode.Value != CIPRemoteConstants.ElemPlsStartMode.Time)
                            {
                                elemCopy.StartMode.Value = CIPRemoteConstants.ElemPlsStartMode.AfterPrevious;
                                elemCopy.StillMode.Value = CIPRemoteConstants.ElemPlsStillMode.PlayAtEnd;
                                elemCopy.TransitionTimer.Value = 0;
                                elemCopy.StartModeTime.Value = TimeCode.Empty;
                            }
                        }


                        // A duration is written only where the copy's effect is not CUT, so a CUT
                        // effect keeps its stored duration.
                        if (_VideoEffectDuration != CPlaylistElemExchanger.s_NoValueDoublePointsDuration
                            && elemCopy.VideoEffectType != CIPRemoteConstants.VideoEffectType.CUT)
                        {
                            elemCopy.VideoEffectDuration.Value = _VideoEffectDuration;
                        }
                        if (_AudioEffectDuration != CPlaylistElemExchanger.s_NoValueDoublePointsDuration
                            && elemCopy.AudioEffectType != CIPRemoteConstants.AudioEffectType.CUT)
                        {
                            if (!(audioDurationNull && elemCopy.VideoEffectType == CIPRemoteConstants.AudioEffectType.CUT))
                            {
                                elemCopy.AudioEffectDuration.Value = _AudioEffectDuration;
                            }
                        }
                        
                        // All clips updated in one call receive the same backupId created at the
                        // top.
                        m_PlaylistsXT.UpdateElem(elemCopy, elemCurrent, backupId);
                    }

                    if (!_UpdateAllElem)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets the in point of the on-air element to the player's current field. The player must
        /// be paused, or in VIDEO mode with SpeedN at zero. The field is moved to an even value
        /// and, where needed, converted into the on-air element's frame before it is checked
        /// against the out point and stored.
        /// </summary>
        public void MarkIn()
        {
            Guid backupId = Guid.NewGuid();
            try
            {
                if (PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated)
                {
                    if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PAUSE
                        || (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.VIDEO
                        && m_PlayerControler.InfoPlayer.SpeedN == 0))
                    {
                        if(m_elemOnAir != null)
                        {
                            // The player's timecode is cloned, so the increment below does not
                            // change the player's own Tc.
                            TimeCode tc = (TimeCode)m_PlayerControler.Tc.Clone();

                            uint currentField = m_PlayerControler.InfoPlayer.Field.Value;
                            // An odd field is moved up to the next even one, and tc is incremented
                            // with it. For example, field 101 becomes 102.
                            if ((currentField % 2) != 0)
                            {
                                tc ++;
                                currentField ++;
                            }

                            // The player shows a different asset than the on-air element, and the
                            // element has a Local in type. A train element takes its VideoBorneIn
                            // plus the ToIRQ duration from TrainVideoTCINPrimary to tc. Other
                            // elements shift by the difference in ProtectIn: player field 600,
                            // player ProtectIn 200 and element ProtectIn 500 give 500 + (600 -
                            // 200) = 900.
                            if (m_PlayerControler.CurrentAssetItem.ID.Value != m_elemOnAir.AssetItemID.Value
                                    && m_elemOnAir.AssetItemID.Value > 0
                                    && m_elemOnAir.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.Local)
                            {
                                if(m_elemOnAir.isTrain)
                                {
                                    currentField = m_elemOnAir.VideoBorneIn.Value + TimeCode.GetDuration(tc, m_elemOnAir.TrainVideoTCINPrimary.Value).ToIRQ();
                                }
                                else
                                {
                                    currentField = m_elemOnAir.ProtectIn.Value + (currentField - m_PlayerControler.CurrentAssetItem.ProtectIn.Value);
                                }
                            }
                            else if (!m_PlayerControler.IsLoResPlayer
                                && m_PlayerControler.CurrentAssetItem.ID.Value == m_elemOnAir.AssetItemID.Value
                                && m_elemOnAir.ClipLouthID.Value == CUtilities.s_VirtualClipLouthID)
                            {
                                // En virtuel c'est TC+tcIn-ProtectIn
                                tc.SetDate(m_elemOnAir.LimitInPrimary.Value.ToDateTime());
                                // tc is given LimitInPrimary's date first, so both timecodes share
                                // a date before GetDuration is taken.
                                currentField = m_elemOnAir.ProtectIn.Value + TimeCode.GetDuration(tc, m_elemOnAir.LimitInPrimary.Value).ToIRQ();
                            }

                            // If the lock or rights check fails, nothing is written and no error
                            // is raised here.
                            if (VerifyLockAndRight(true))
                            {
                                // The in point must be strictly before the current video out. An
                                // equal value is rejected too, and this error has no parent form.
                                if (currentField >= m_elemOnAir.VideoBorneOut.Value)
                                {
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTERROR", (int)enumErrorID.TCERROR);
                                    return;
                                }

                                PlaylistCtrlPlaylistElem elemCopy = (PlaylistCtrlPlaylistElem)m_elemOnAir.Clone();
                                elemCopy.ResetAllWasChanged();
                                elemCopy.ID.WasChanged = true;

                                // For a black clip, the out points are reassigned to their own
                                // values and flagged as changed, so they are sent with the new in
                                // point. The in type is left as it was.
                                if (elemCopy.IsBlackClip)
                                {
                                    elemCopy.VideoBorneIn.Value = currentField;
                                    elemCopy.AudioBorneIn.Value = currentField;
                                    elemCopy.VideoBorneOut.Value = elemCopy.VideoBorneOut.Value;
                                    elemCopy.VideoBorneOut.WasChanged = true;
                                    elemCopy.AudioBorneOut.Value = elemCopy.AudioBorneOut.Value;
                                    elemCopy.AudioBorneOut.WasChanged = true;
                                }
                                else
                                {
                                    // For other clips, the in type becomes Local, the same
                                    // condition the player-to-element conversion above relies on.
                                    elemCopy.VideoBorneIn.Value = currentField;
                                    elemCopy.AudioBorneIn.Value = currentField;
                                    elemCopy.TypeBorneIn.Value = CIPRemoteConstants.ElemPlsTypeBorneIn.Local;
                                }

                                // For a virtual clip, the computed copy is dropped and no update
                                // is sent.
                                if (elemCopy.IsVirtualClip)
                                { 
                                    return;
                                }
                                else
                                {
                                    // INVirtual is offset from LimitInPrimary by VideoBorneIn
                                    // minus ProtectIn. The long casts allow a negative offset
                                    // instead of unsigned wraparound. For example, ProtectIn 500
                                    // and VideoBorneIn 900 give LimitInPrimary + 400.
                                    elemCopy.INVirtual.Value = elemCopy.LimitInPrimary.Value + ((long)elemCopy.VideoBorneIn.Value - (long)elemCopy.ProtectIn.Value);

                                    // OUTVirtual is recomputed only when LimitOutPrimary is set;
                                    // otherwise it keeps the value cloned from the element.
                                    if(elemCopy.LimitOutPrimary.Value != TimeCode.Empty)
                                    {
                                        elemCopy.OUTVirtual.Value = elemCopy.LimitInPrimary.Value + ((long)elemCopy.VideoBorneOut.Value) - elemCopy.ProtectIn.Value;
                                    }

                                }
                                // In Clip boundaries mode, both virtual timecodes have their dates
                                // cleared. Any other mode is switched to Absolute.
                                if (elemCopy.BoundariesMode.Value == CIPRemoteConstants.BoundariesMode.Clip)
                                {
                                    elemCopy.INVirtual.Value.SetDateToNull();
                                    elemCopy.OUTVirtual.Value.SetDateToNull();
                                }
                                else
                                    elemCopy.BoundariesMode.Value = CIPRemoteConstants.BoundariesMode.Absolute;
                                // The first flag is true here and false in MarkOut.
                                m_PlaylistsXT.UpdateElem(elemCopy, m_elemOnAir, backupId, true, false, false);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Sets the out point of the on-air element. Unlike MarkIn, VIDEO mode is accepted at any
        /// speed. The field is rounded down to even and, when playing forward, pushed one second
        /// ahead. For non-black clips, the new out is mostly derived from tcOut against the
        /// element's primary out or in timecodes, not from currentField.
        /// </summary>
        public void MarkOut()
        {
            Guid backupId = Guid.NewGuid();
            // This becomes true only when the one-second advance below is applied, and it is then
            // passed to UpdateElem.
            bool bOneField = false;
            try
            {
                Log.CLog.Log.AddLog(m_LogType, "LOG MARK OUT ");

                if (PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated)
                {
                    if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PAUSE
                        || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.VIDEO)
                    {
                        if(m_elemOnAir != null)
                        {
                            Log.CLog.Log.AddLog(m_LogType, "LOG MARK OUT DIff Mode OK");
                            TimeCode tcOut = (TimeCode)m_PlayerControler.Tc.Clone();
                            uint currentField = m_PlayerControler.InfoPlayer.Field.Value;
                            // An odd field is rounded down, and tcOut steps back with it. For
                            // example, field 101 becomes 100.
                            if ((currentField % 2) != 0)
                            {
                                currentField -= 1;
                                tcOut -= 1;
                            }

                            // This uses the same conversion into the on-air element's frame as
                            // MarkIn, applied to tcOut.
                            if (m_PlayerControler.CurrentAssetItem.ID.Value != m_elemOnAir.AssetItemID.Value
                                    && m_elemOnAir.AssetItemID.Value > 0
                                    && m_elemOnAir.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.Local)
                            {
                                if (m_elemOnAir.isTrain)
                                {
                                    currentField = m_elemOnAir.VideoBorneIn.Value + TimeCode.GetDuration(tcOut, m_elemOnAir.TrainVideoTCINPrimary.Value).ToIRQ();
                                }
                                else
                                {
                                    currentField = m_elemOnAir.ProtectIn.Value + (currentField - m_PlayerControler.CurrentAssetItem.ProtectIn.Value);
                                }
                            }
                            else if (!m_PlayerControler.IsLoResPlayer
                                && m_PlayerControler.CurrentAssetItem.ID.Value == m_elemOnAir.AssetItemID.Value
                                && m_elemOnAir.ClipLouthID.Value == CUtilities.s_VirtualClipLouthID)
                            {
                                // En virtuel c'est TC+tcIn-ProtectIn
                                tcOut.SetDate(m_elemOnAir.LimitInPrimary.Value.ToDateTime());
                                currentField = m_elemOnAir.ProtectIn.Value + TimeCode.GetDuration(tcOut, m_elemOnAir.LimitInPrimary.Value).ToIRQ();
                            }
                            
                            // Playing forward in VIDEO mode, tcOut advances one second, and
                            // currentField grows by the ToIRQ value of a one-second TimeCode built
                            // with tcOut's video format and type.
                            if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.VIDEO
                                && m_PlayerControler.SpeedN > 0)
                            {
                                tcOut.AddSecond(1);
                                currentField += new TimeCode(new DateTime(1970, 1, 1, 0, 0, 1), 0, false,
                                    (byte)tcOut.VideoFormat, tcOut.Type).ToIRQ();
                                bOneField = true;
                            }
                                                        
                            Log.CLog.Log.AddLog(m_LogType, "LOG MARK OUT currentField : " + currentField + "currenttc : " + tcOut.ToString());

                            if (VerifyLockAndRight(true))
                            {
                                // The out point must be strictly after the video in point; an
                                // equal value is rejected.
                                if (currentField <= m_elemOnAir.VideoBorneIn.Value)
                                {
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTERROR", (int)enumErrorID.TCERROR);
                                    return;
                                }

                                Log.CLog.Log.AddLog(m_LogType, "LOG MARK OUT VerifyLockAndRight OK ");

                                PlaylistCtrlPlaylistElem elemCopy = (PlaylistCtrlPlaylistElem)m_elemOnAir.Clone();
                                elemCopy.ResetAllWasChanged();
                                elemCopy.ID.WasChanged = true;

                                // A black clip takes currentField directly for both outs.
                                if (elemCopy.IsBlackClip)
                                {
                                    elemCopy.VideoBorneOut.Value = currentField;
                                    elemCopy.AudioBorneOut.Value = currentField;
                                }
                                else
                                {
                                    // When the audio out extends past the video out, the audio end
                                    // is trimmed. AudioBorneOut drops by the duration between the
                                    // primary audio out timecode (the train one for trains) and
                                    // tcOut, and video is aligned to it. If tcOut is past that
                                    // timecode, nothing changes. For example, 2000 minus a
                                    // 300-field duration gives 1700 for both.
                                    if (elemCopy.AudioBorneOut.Value > elemCopy.VideoBorneOut.Value)
                                    {
                                        if (elemCopy.isTrain)
                                        {
                                            if (tcOut <= elemCopy.TrainAudioTCOUTPrimary.Value)
                                            {
                                                elemCopy.AudioBorneOut.Value -= TimeCode.GetDuration(elemCopy.TrainAudioTCOUTPrimary.Value, tcOut).ToIRQ();
                                                elemCopy.VideoBorneOut.Value = elemCopy.AudioBorneOut.Value;
                                            }
                                        }
                                        else if (tcOut <= elemCopy.AudioTCOutPrimary.Value)
                                        {
                                            elemCopy.AudioBorneOut.Value -= TimeCode.GetDuration(elemCopy.AudioTCOutPrimary.Value, tcOut).ToIRQ();
                                            elemCopy.VideoBorneOut.Value = elemCopy.AudioBorneOut.Value;
                                        }
                                    }
                                    else
                                    {
                                        // Here the video out is not before the audio out. The
                                        // video end is trimmed from the primary video out timecode
                                        // the same way, and audio follows it.
                                        if (elemCopy.isTrain)
                                        {
                                            if (tcOut <= elemCopy.TrainVideoTCOUTPrimary.Value)
                                            {
                                                elemCopy.VideoBorneOut.Value -= TimeCode.GetDuration(elemCopy.TrainVideoTCOUTPrimary.Value, tcOut).ToIRQ();
                                                elemCopy.AudioBorneOut.Value = elemCopy.VideoBorneOut.Value;
                                            }
                                            else
                                            {
                                                // On est a la fin de la clip
                                                if (elemCopy.TrainVideoTCOUTPrimary.IsNull)
                                                {
                                                    // For a train whose primary out timecode is null, a
                                                    // Local in type gives an out of VideoBorneIn plus
                                                    // the duration from TrainVideoTCINPrimary to tcOut.
                                                    // Other in types use currentField. Both cases mark
                                                    // the out type Local.
                                                    if (elemCopy.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.Local)
                                                    {
                                                        elemCopy.VideoBorneOut.Value = elemCopy.VideoBorneIn.Value;
                                                        elemCopy.VideoBorneOut.Value += TimeCode.GetDuration(elemCopy.TrainVideoTCINPrimary.Value, tcOut).ToIRQ();
                                                        elemCopy.AudioBorneOut.Value = elemCopy.VideoBorneOut.Value;

                                                        elemCopy.TypeBorneOut.Value = CIPRemoteConstants.ElemPlsTypeBorneOut.Local;
                                                    }
                                                    else
                                                    {
                                                        elemCopy.VideoBorneOut.Value = currentField;
                                                        elemCopy.AudioBorneOut.Value = currentField;

                                                        elemCopy.TypeBorneOut.Value = CIPRemoteConstants.ElemPlsTypeBorneOut.Local;
                                                    }
                                                }
                                            }
                                        }
                                        else if (tcOut <= elemCopy.VideoTCOutPrimary.Value)
                                        {
                                            elemCopy.VideoBorneOut.Value -= TimeCode.GetDuration(elemCopy.VideoTCOutPrimary.Value, tcOut).ToIRQ();
                                            elemCopy.AudioBorneOut.Value = elemCopy.VideoBorneOut.Value;
                                        }
                                        else if (elemCopy.VideoTCOutPrimary.IsNull)
                                        {
                                            // For a non-train with no primary video out, the out
                                            // is the in point plus the duration from the primary
                                            // in timecode to tcOut. For example, VideoBorneIn 400
                                            // plus a duration of 1000 gives 1400.
                                            elemCopy.VideoBorneOut.Value = elemCopy.VideoBorneIn.Value;
                                            elemCopy.VideoBorneOut.Value += TimeCode.GetDuration(elemCopy.VideoTCInPrimary.Value, tcOut).ToIRQ();
                                            elemCopy.AudioBorneOut.Value = elemCopy.VideoBorneOut.Value;
                                        }
                                    }
                                }

                                // Both outs are forced down to even fields, whichever branch
                                // produced them. For example, 1401 becomes 1400.
                                if (elemCopy.VideoBorneOut.Value % 2 != 0)
                                {
                                    elemCopy.VideoBorneOut.Value -= 1;
                                }
                                if (elemCopy.AudioBorneOut.Value % 2 != 0)
                                {
                                    elemCopy.AudioBorneOut.Value -= 1;
                                }

                                if (elemCopy.IsVirtualClip)
                                {
                                    return;
                                }
                                else
                                {
                                    // The virtual in and out are recomputed from the bornes the
                                    // same way as in MarkIn. The out uses the new VideoBorneOut.
                                    elemCopy.INVirtual.Value = elemCopy.LimitInPrimary.Value + (long)elemCopy.VideoBorneIn.Value - elemCopy.ProtectIn.Value;

                                    if(elemCopy.LimitOutPrimary.Value != TimeCode.Empty)
                                    {
                                        elemCopy.OUTVirtual.Value = elemCopy.LimitInPrimary.Value + (long)elemCopy.VideoBorneOut.Value - elemCopy.ProtectIn.Value;
                                    }
                                }

                                // Clip mode clears the virtual dates, and any other mode becomes
                                // Absolute, as in MarkIn.
                                if (elemCopy.BoundariesMode.Value == CIPRemoteConstants.BoundariesMode.Clip)
                                {
                                    elemCopy.INVirtual.Value.SetDateToNull();
                                    elemCopy.OUTVirtual.Value.SetDateToNull();
                                }
                                else
                                    elemCopy.BoundariesMode.Value = CIPRemoteConstants.BoundariesMode.Absolute;

                                Log.CLog.Log.AddLog(m_LogType, "LOG MARK OUT m_PlaylistsXT.UpdateElem ");
                                // bOneField tells UpdateElem whether the one-second forward
                                // advance was applied.
                                m_PlaylistsXT.UpdateElem(elemCopy, m_elemOnAir, backupId, false, bOneField, false);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        internal bool GotoPrevious()
        {
            // Delegates to the overload, passing int.MaxValue as its argument.
            return GotoPrevious(int.MaxValue);
        }

        #endregion
    }
}
