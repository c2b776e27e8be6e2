/*
 * Edits the transition effects, effect durations and start mode of playlist elements, either
 * through modal dialogs or from values passed in. Each edit follows the same path: clone the
 * stored element, clear its change flags, flag the ID, set the new fields, then send the clone and
 * the original to a PlaylistsXT that is linked to the element's playlist item and is unlinked and
 * destroyed afterwards. Effect edits only touch elements whose start mode is Undefined or
 * Simulate, and setStartMode forces a cut with zero durations for any other start mode, so the two
 * kinds of edit keep each other consistent. Exceptions are logged under m_LogType and never reach
 * the caller.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Collections.Generic;

using RenlaNix;
using IpdDataObject;
using ErrorManager;
using CLog = Log.CLog;
using StatusPollingII;
using PlayerControler;
using System.Windows.Forms;
using ScreenManager;
using Settings;
using JallaDex;

namespace PlaylistControler
{
    public partial class PlaylistElemManager
    {
        #region SetAudioVideoEffect

        /// <summary>
        /// Opens the effect dialog with the first element's settings, then applies the chosen audio
        /// and video effects and durations to every eligible element of the list. Nothing is sent
        /// when the list is null or empty or the dialog is not closed with OK. The list passed in
        /// may lose entries, because disallowed elements are removed from it in place.
        /// </summary>
        public void SetAudioVideoEffect(List<PlaylistCtrlPlaylistElem> _plElems, Control _view, CPlayerControler _playerControler)
        {
            // Declared outside the try so the finally block can dispose the dialog whether the
            // edit succeeds, is cancelled or throws.
            VA__Effect eff = null;
            // One group ID per call, passed to every UpdateElem below, so all element updates from
            // this one action carry the same group.
            Guid updateGroupID = Guid.NewGuid();

            try
            {
                if (_plElems != null && _plElems.Count > 0)
                {
                    // Only the first element seeds the dialog; its values appear as the starting
                    // choice even when several elements are selected.
                    PlaylistCtrlPlaylistElem elem = _plElems[0];
                    eff = new VA__Effect(elem, null);
                    // Manual start position lets the location set by SetFormLocation take effect
                    // instead of the form's default placement.
                    eff.StartPosition = FormStartPosition.Manual;
                    ScreenManager.ScreenManager.SetFormLocation(eff, _view);
                    DialogResult res = eff.ShowDialog(_view);

                    if (res == DialogResult.OK)
                    {
                        // Removing at i and then decrementing i makes the loop test the element
                        // that shifted into slot i; without the decrement that element would be
                        // skipped.
                        for (int i = 0; i < _plElems.Count; i++)
                        {
                            if (!isModificationAllowed(_plElems[i],_playerControler))
                            {
                                _plElems.RemoveAt(i);
                                i--;

                                CErrorManager.ErrorManager.AddError(_view, "PLAYLIST_ERROR_TENSECBEFLIVE");
                            }                            
                        }

                        // The link uses the first remaining element's playlist item, and all
                        // elements are updated through this single link.
                        PlaylistsXT   playlistFunctions = new PlaylistsXT(null);
                        playlistFunctions.LinkToPlaylist(false, _plElems[0].PlaylistItemID.Value, new List<int>() );

                        for (int i = 0; i < _plElems.Count; i++)
                        {
                            // Elements with any other start mode keep their effects; setStartMode
                            // gives those modes a cut with zero durations, and they are not
                            // changed here.
                            if (_plElems[i].StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.clEPStart_Undefined ||
                               _plElems[i].StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.clEPStart_Simulate)
                            {
                                // The clone carries the new values while the untouched original is
                                // passed alongside it to UpdateElem.
                                PlaylistCtrlPlaylistElem newElem = (PlaylistCtrlPlaylistElem)_plElems[i].Clone();

                                // Clearing every change flag and then flagging only the ID limits
                                // what counts as changed to the ID and the fields set afterwards.
                                newElem.ResetAllWasChanged();
                                newElem.ID.WasChanged = true;
                                newElem.VideoEffectType.Value   = eff.Veffect;
                                newElem.AudioEffectType.Value   = eff.Aeffect;
                                // A cut has no length, so the duration is forced to 0 whatever the
                                // dialog returned; e.g. video Cut with a dialog duration of 25
                                // stores 0, while any other video effect stores the dialog's 25.
                                if (newElem.VideoEffectType.Value == (byte)CIPRemoteConstants.VideoFX.clVFX_Cut)
                                {
                                    newElem.VideoEffectDuration.Value = (Int16)0;
                                }
                                else
                                {
                                    newElem.VideoEffectDuration.Value = eff.DurFxVideo;
                                }
                                if (newElem.AudioEffectType.Value == (byte)CIPRemoteConstants.AudioFX.clAFX_Cut)
                                {
                                    newElem.AudioEffectDuration.Value = (Int16)0;
                                }
                                else
                                {
                                    newElem.AudioEffectDuration.Value = eff.DurFxAudio;
                                }

                                // Called once per eligible element, each time with the same group
                                // ID created at the top of the method.
                                playlistFunctions.UpdateElem(newElem, _plElems[i], updateGroupID);
                            }
                        }

                        // Unlink comes before Destroy; the other methods in this class release the
                        // link in the same order.
                        if (playlistFunctions != null)
                        {
                            playlistFunctions.Unlink();
                            playlistFunctions.Destroy();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
            finally
            {
                // The inner try keeps a failure while disposing the dialog from escaping the
                // finally block; it is logged like the main exception.
                try
                {
                    // Forms shown with ShowDialog are not disposed when they close, so the dialog
                    // is disposed explicitly here.
                    if (eff != null)
                    {
                        eff.Dispose();
                        eff = null;
                    }
                }
                catch (Exception exp)
                {
                    CLog.Log.AddException(m_LogType, exp);
                }
            }


        }

        /// <summary>
        /// Applies the given effects and durations without a dialog and without the modification
        /// check. When the selection is the whole playlist and qualifies, a single UpdateAllElem
        /// call replaces the per-element updates.
        /// </summary>
        public void SetAudioVideoEffectWithOutForm(List<PlaylistCtrlPlaylistElem> _plElems, byte _Veffect, byte _Aeffect, Int16 _DurFxVideo, Int16 _DurFxAudio)
        {
            Guid updateGroupID = Guid.NewGuid();

            try
            {
                if (_plElems != null && _plElems.Count > 0)
                {
                    // The playlist is linked before the whole-playlist test because that test
                    // reads the linked playlist's element count and split-audio flag.
                    PlaylistsXT playlistFunctions = new PlaylistsXT(null);

                    playlistFunctions.LinkToPlaylist(false, _plElems[0].PlaylistItemID.Value, new List<int>());

                    bool bUpdateAll = false;
                    int i;

                    // A whole-playlist update needs all four conditions: the selection count
                    // equals the linked playlist's element count, more than one element is
                    // selected, the playlist has no split audio, and (checked in the loop below)
                    // every selected element is Undefined or Simulate. E.g. 5 of 5 elements, no
                    // split audio, all Simulate gives true; a single element, or one element in
                    // Clock mode, gives false.
                    if ((_plElems.Count == playlistFunctions.MainPlaylist.PlaylistItem.PlaylistElems.Count) && (_plElems.Count > 1) && (playlistFunctions.MainPlaylist.PlaylistItem.HasSplitAudio.Value == false))
                    {
                        bUpdateAll = true;
                        for (i = 0; i < _plElems.Count; i++)
                        {
                            if ((_plElems[i].StartMode.Value != CIPRemoteConstants.ElemPlsStartMode.clEPStart_Undefined) &&
                               (_plElems[i].StartMode.Value != CIPRemoteConstants.ElemPlsStartMode.clEPStart_Simulate))
                            {
                                bUpdateAll = false;
                                break;
                            }
                        }
                    }

                    // Elements whose start mode is neither Undefined nor Simulate are skipped and
                    // keep their effects.
                    for (i = 0; i < _plElems.Count; i++)
                    {
                        if (_plElems[i].StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.clEPStart_Undefined ||
                           _plElems[i].StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.clEPStart_Simulate)
                        {
                            // The clone receives the new values while the original is kept for
                            // comparison in the update call.
                            PlaylistCtrlPlaylistElem newElem = (PlaylistCtrlPlaylistElem)_plElems[i].Clone();

                            newElem.ResetAllWasChanged();
                            // Unlike the dialog version, each effect field set below is also
                            // flagged as changed explicitly.
                            newElem.ID.WasChanged = true;

                            // The effect bytes are stored as given, without checking that they
                            // match a known effect.
                            newElem.VideoEffectType.Value = _Veffect;
                            newElem.VideoEffectType.WasChanged = true;

                            newElem.AudioEffectType.Value = _Aeffect;
                            newElem.AudioEffectType.WasChanged = true;
                            // Cut forces a zero video duration, so _DurFxVideo is only used for
                            // other effects; the audio branch below applies the same rule with
                            // _DurFxAudio.
                            if (newElem.VideoEffectType.Value == (byte)CIPRemoteConstants.VideoFX.clVFX_Cut)
                            {
                                newElem.VideoEffectDuration.Value = (Int16)0;
                                newElem.VideoEffectDuration.WasChanged = true;
                            }
                            else
                            {
                                newElem.VideoEffectDuration.Value = _DurFxVideo;
                                newElem.VideoEffectDuration.WasChanged = true;
                            }

                            if (newElem.AudioEffectType.Value == (byte)CIPRemoteConstants.AudioFX.clAFX_Cut)
                            {
                                newElem.AudioEffectDuration.Value = (Int16)0;
                                newElem.AudioEffectDuration.WasChanged = true;
                            }
                            else
                            {
                                newElem.AudioEffectDuration.Value = _DurFxAudio;
                                newElem.AudioEffectDuration.WasChanged = true;
                            }

                            // In whole-playlist mode the first eligible element is sent to
                            // UpdateAllElem and the loop stops at once, so no element receives a
                            // separate UpdateElem call.
                            if (bUpdateAll == true)
                            {
                                playlistFunctions.UpdateAllElem(newElem, _plElems[i], updateGroupID);
                                break;
                            }
                            else
                            {
                                // Otherwise each eligible element is sent separately, all under
                                // the same group ID.
                                playlistFunctions.UpdateElem(newElem, _plElems[i], updateGroupID);
                            }
                        }
                    }

                    if (playlistFunctions != null)
                    {
                        playlistFunctions.Unlink();
                        playlistFunctions.Destroy();
                    }

                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }
        #endregion


        #region SetEffectType

        /// <summary>
        /// Sets the video effect of one element and picks a matching audio effect. Returns true
        /// once the update has been sent; returns false when the start mode is not Undefined or
        /// Simulate or when an exception was logged.
        /// </summary>
        public bool SetVideoEffectType(byte _effect, PlaylistCtrlPlaylistElem _plElem, CPlayerControler _playerControler, Control _view)
        {
            Guid updateGroupID = Guid.NewGuid();
            bool isSelect= false;
            try
            {                    
                 // Other start modes keep their effects; setStartMode gives them a cut with zero
                 // durations.
                 if (_plElem.StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.clEPStart_Undefined ||
                    _plElem.StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.clEPStart_Simulate)
                 {
                     PlaylistCtrlPlaylistElem newElem = (PlaylistCtrlPlaylistElem)_plElem.Clone();

                     newElem.ResetAllWasChanged();
                     newElem.ID.WasChanged = true;
                     newElem.VideoEffectType.Value = _effect;

                     // Video effects with no case here leave the cloned audio effect as it was.
                     switch ((CIPRemoteConstants.VideoFX)_effect)
                     {
                         case CIPRemoteConstants.VideoFX.clVFX_Cut:
                            // A video cut turns the audio into a cut unless the old audio is
                            // MixToAudioOut, ClipFadeout or already Cut. E.g. old audio Dissolve
                            // becomes Cut; old MixToAudioOut becomes ClipFadeout; old ClipFadeout
                            // stays ClipFadeout; old Cut stays Cut through the clone.
                            if (_plElem.AudioEffectType.Value != (byte)CIPRemoteConstants.AudioFX.clAFX_MixToAudioOut && 
                               _plElem.AudioEffectType.Value != (byte)CIPRemoteConstants.AudioFX.clAFX_ClipFadeout &&
                               _plElem.AudioEffectType.Value != (byte)CIPRemoteConstants.AudioFX.clAFX_Cut)
                            {
                                newElem.AudioEffectType.Value = (byte)CIPRemoteConstants.AudioFX.clAFX_Cut;
                            }
                            else if (_plElem.AudioEffectType.Value != (byte)CIPRemoteConstants.AudioFX.clAFX_Cut)
                            {
                                // Reached only when the old audio is MixToAudioOut or ClipFadeout,
                                // and both end as ClipFadeout.
                                newElem.AudioEffectType.Value = (byte)CIPRemoteConstants.AudioFX.clAFX_ClipFadeout;
                            }
                             break;
                         // Dissolve, EffectCombined and OneClickBlack each map to the audio effect
                         // of the same name.
                         case CIPRemoteConstants.VideoFX.clVFX_Dissolve:
                             newElem.AudioEffectType.Value = (byte)CIPRemoteConstants.AudioFX.clAFX_Dissolve;
                             break;
                         case CIPRemoteConstants.VideoFX.clVFX_EffectCombined:
                             newElem.AudioEffectType.Value = (byte)CIPRemoteConstants.AudioFX.clAFX_EffectCombined;
                             break;
                         case CIPRemoteConstants.VideoFX.clVFX_OneClickBlack:
                             newElem.AudioEffectType.Value = (byte)CIPRemoteConstants.AudioFX.clAFX_OneClickBlack;
                             break;
                         // All three wipe variants share the single audio wipe effect.
                         case CIPRemoteConstants.VideoFX.clVFX_Wipe_Horz50:
                             newElem.AudioEffectType.Value = (byte)CIPRemoteConstants.AudioFX.clAFX_Wipe;
                             break;
                         case CIPRemoteConstants.VideoFX.clVFX_Wipe_Horz33:
                             newElem.AudioEffectType.Value = (byte)CIPRemoteConstants.AudioFX.clAFX_Wipe;
                             break;
                         case CIPRemoteConstants.VideoFX.clVFX_Wipe_Vertical:
                             newElem.AudioEffectType.Value = (byte)CIPRemoteConstants.AudioFX.clAFX_Wipe;
                             break;
                     }

                     // A video cut zeroes the video duration; the audio duration is zeroed below
                     // only if the audio also ended as a cut, so a ClipFadeout keeps its length.
                     if (_effect == (byte)CIPRemoteConstants.VideoFX.clVFX_Cut)
                     {
                         newElem.VideoEffectDuration.Value = (Int16)0;
                     }
                     // The check reads the new audio value, so it also covers an audio effect that
                     // stayed Cut through the clone.
                     if (newElem.AudioEffectType.Value == (byte)CIPRemoteConstants.AudioFX.clAFX_Cut)
                     {
                         newElem.AudioEffectDuration.Value = (Int16)0;
                     }

                     // The playlist is linked for this single update only and released right after
                     // it.
                     PlaylistsXT   playlistFunctions = new PlaylistsXT(null);
                     playlistFunctions.LinkToPlaylist(false, newElem.PlaylistItemID.Value, new List<int>());
                     playlistFunctions.UpdateElem(newElem ,_plElem, updateGroupID );
                     // Set only after UpdateElem returns; if UpdateElem throws, the method returns
                     // false.
                     isSelect= true;

                     if (playlistFunctions != null)
                     {
                         playlistFunctions.Unlink();
                         playlistFunctions.Destroy();
                     }

                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
            // True means the update was sent, not that the element's stored values differ from
            // before.
            return isSelect;
        }

        /// <summary>
        /// Sets the audio effect of one element and adjusts the video effect to match. Returns true
        /// once the update has been sent; returns false when the start mode is not Undefined or
        /// Simulate or when an exception was logged.
        /// </summary>
        public bool SetAudioEffectType(byte _effect, PlaylistCtrlPlaylistElem _plElem, CPlayerControler _playerControler, Control _view)
        {
            Guid updateGroupID = Guid.NewGuid();
            bool isSelect = false;
              
            try
            {
                
                if (_plElem.StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.clEPStart_Undefined ||
                _plElem.StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.clEPStart_Simulate)
                {
                     PlaylistCtrlPlaylistElem newElem = (PlaylistCtrlPlaylistElem)_plElem.Clone();

                     newElem.ResetAllWasChanged();
                     newElem.ID.WasChanged = true;
                     newElem.AudioEffectType.Value = _effect;

                     // Audio effects with no case here, such as ClipFadeout or Wipe, leave the
                     // cloned video effect unchanged.
                     switch ((CIPRemoteConstants.AudioFX)_effect)
                     {
                         // Cut, Dissolve, EffectCombined and OneClickBlack each set the video
                         // effect of the same name.
                         case CIPRemoteConstants.AudioFX.clAFX_Cut:
                             newElem.VideoEffectType.Value = (byte)CIPRemoteConstants.VideoFX.clVFX_Cut;
                             break;
                         case CIPRemoteConstants.AudioFX.clAFX_Dissolve:
                             newElem.VideoEffectType.Value = (byte)CIPRemoteConstants.VideoFX.clVFX_Dissolve;
                             break;
                         case CIPRemoteConstants.AudioFX.clAFX_EffectCombined:
                             newElem.VideoEffectType.Value = (byte)CIPRemoteConstants.VideoFX.clVFX_EffectCombined;
                             break;
                         case CIPRemoteConstants.AudioFX.clAFX_OneClickBlack:
                             newElem.VideoEffectType.Value = (byte)CIPRemoteConstants.VideoFX.clVFX_OneClickBlack;
                             break;
                         // MixToAudioOut needs a cut or a wipe on the video side, and the checks
                         // read the old element's video effect. Any other video effect becomes
                         // Wipe_Horz50. A video cut keeps the cut but turns the audio into
                         // ClipFadeout. An existing wipe is left as it is, and the audio stays
                         // MixToAudioOut.
                         case CIPRemoteConstants.AudioFX.clAFX_MixToAudioOut:
                             if (_plElem.VideoEffectType != (byte)CIPRemoteConstants.VideoFX.clVFX_Cut &&
                                _plElem.VideoEffectType != (byte)CIPRemoteConstants.VideoFX.clVFX_Wipe_Horz33 &&
                                _plElem.VideoEffectType != (byte)CIPRemoteConstants.VideoFX.clVFX_Wipe_Horz50 &&
                                _plElem.VideoEffectType != (byte)CIPRemoteConstants.VideoFX.clVFX_Wipe_Vertical)
                             {
                                 newElem.VideoEffectType.Value = (byte)CIPRemoteConstants.VideoFX.clVFX_Wipe_Horz50;
                             }
                             else if (_plElem.VideoEffectType == (byte)CIPRemoteConstants.VideoFX.clVFX_Cut)
                             {
                                 // This overrides the requested effect, so the stored audio
                                 // differs from the _effect argument in this case.
                                 newElem.AudioEffectType.Value = (byte)CIPRemoteConstants.AudioFX.clAFX_ClipFadeout;
                             }
                             break;
                     }

                     // Only a requested cut zeroes the durations, and it zeroes both audio and
                     // video since the video was also set to cut.
                     if (_effect == (byte)CIPRemoteConstants.AudioFX.clAFX_Cut)
                     {
                         newElem.VideoEffectDuration.Value = (Int16)0;
                         newElem.AudioEffectDuration.Value = (Int16)0;
                     }

                     PlaylistsXT playlistFunctions = new PlaylistsXT(null);
                     playlistFunctions.LinkToPlaylist(false, newElem.PlaylistItemID.Value, new List<int>());
                     playlistFunctions.UpdateElem(newElem, _plElem, updateGroupID);
                     isSelect = true;
                    
                     if (playlistFunctions != null)
                     {
                         playlistFunctions.Unlink();
                         playlistFunctions.Destroy();
                     }

                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
            return isSelect;
        }

        /// <summary>
        /// Sets the video effect from one byte and derives the audio effect from the same value,
        /// for one element whose start mode is Undefined or Simulate. Returns true once the update
        /// has been sent.
        /// </summary>
        public bool SetAudioVideoEffectType(byte _effect, PlaylistCtrlPlaylistElem _plElem, CPlayerControler _playerControler, Control _view)
        {
            bool isSelect = false;
            Guid updateGroupID = Guid.NewGuid();
            try
            {
                
                 if (_plElem.StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.clEPStart_Undefined ||
                    _plElem.StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.clEPStart_Simulate)
                 {
                     PlaylistCtrlPlaylistElem newElem = (PlaylistCtrlPlaylistElem)_plElem.Clone();

                     newElem.ResetAllWasChanged();
                     newElem.ID.WasChanged = true;
                     newElem.VideoEffectType.Value = _effect;
                     // For these two values the audio effect receives the same byte as the video
                     // effect; any other value sets the audio to the wipe effect.
                     if (_effect == (byte)CIPRemoteConstants.VideoFX.clVFX_Cut ||
                        _effect == (byte)CIPRemoteConstants.VideoFX.clVFX_Wipe_Horz50)
                     {
                         newElem.AudioEffectType.Value = _effect;
                         
                     }
                     else
                     {
                         newElem.AudioEffectType.Value = (byte)CIPRemoteConstants.AudioFX.clAFX_Wipe;
                     }

                     // Only a video cut zeroes the durations; for every other value the cloned
                     // durations are kept.
                     if (_effect == (byte)CIPRemoteConstants.VideoFX.clVFX_Cut)
                     {
                         newElem.VideoEffectDuration.Value = (Int16)0;
                         newElem.AudioEffectDuration.Value = (Int16)0;
                     }
                     PlaylistsXT playlistFunctions = new PlaylistsXT(null);
                     playlistFunctions.LinkToPlaylist(false, newElem.PlaylistItemID.Value, new List<int>());

                     // Sent under a group ID of its own, since this method updates a single
                     // element.
                     playlistFunctions.UpdateElem(newElem, _plElem, updateGroupID);
                     isSelect = true;
                  
                     if (playlistFunctions != null)
                     {
                         playlistFunctions.Unlink();
                         playlistFunctions.Destroy();
                     }
                 }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
            return isSelect ;
        }

        #endregion


        #region SetAudioVideoEffectDuration
        /// <summary>
        /// Gives one element the same length for its audio and video effects. Elements whose start
        /// mode is not Undefined or Simulate are left unchanged, and cut effects are not tested
        /// here.
        /// </summary>
        public void SetAudioVideoEffectDuration(Int16 _duration, PlaylistCtrlPlaylistElem _plElem, CPlayerControler _playerControler, Control _view)
        {
            Guid updateGroupID = Guid.NewGuid();

            try
            {
                if (_plElem.StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.clEPStart_Undefined ||
                    _plElem.StartMode.Value == CIPRemoteConstants.ElemPlsStartMode.clEPStart_Simulate)
                {
                    PlaylistCtrlPlaylistElem newElem = (PlaylistCtrlPlaylistElem)_plElem.Clone();

                    newElem.ResetAllWasChanged();
                    newElem.ID.WasChanged = true;

                    // Both durations take the same value; e.g. 50 sets audio and video to 50 even
                    // if one side is a cut.
                    newElem.AudioEffectDuration.Value = _duration;
                    newElem.VideoEffectDuration.Value = _duration;

                    PlaylistsXT playlistFunctions = new PlaylistsXT(null);
                    playlistFunctions.LinkToPlaylist(false, newElem.PlaylistItemID.Value, new List<int>());
                    playlistFunctions.UpdateElem(newElem, _plElem, updateGroupID);
                    
                    if (playlistFunctions != null)
                    {
                        playlistFunctions.Unlink();
                        playlistFunctions.Destroy();
                    }
                    
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }
        #endregion


        #region SetStartMode
        /// <summary>
        /// Opens the start-mode dialog for the first element, then applies the chosen start mode,
        /// time, still mode and transition timer to every element in the list. For Simulate and
        /// Clock it first checks every element for a start-time conflict and may abort partway
        /// through.
        /// </summary>
        public void setStartMode(List<PlaylistCtrlPlaylistElem> _listElem, PlaylistItem _plItem, CPlayerControler _playerControler, Control _view)
        {
            StartMode form = null;
            Guid updateGroupID = Guid.NewGuid();

            try
            {

                // These defaults are what the dialog receives when no player is given or it is not
                // linked to PGM.
                bool   PGMlinked   = false;
                string ChannelName = "";

                if (_listElem != null && _listElem.Count > 0)
                {
                    PlaylistCtrlPlaylistElem elem = _listElem[0];

                    Int32 gpiIndex = 0;
                    Int32 gpiTrigger = 0;

                    // Channel name and GPI details are looked up only when a player is given and
                    // linked to PGM.
                    if ((_playerControler != null) && _playerControler.IsLinkedToPGM)
                    {
                        PGMlinked   = true;
                        ChannelName = _playerControler.CurrentChannelInfo.ChannelName;

                        InfoGPIIns infoGpi = new InfoGPIIns();

                        // A routing machine number of zero or less skips the GPI lookup, leaving
                        // index and trigger at 0.
                        if (_playerControler.CurrentChannelInfo.RoutageMachineNum > 0)
                        {
                            infoGpi = StatusPollingClient.GetInfoGpiIns(_playerControler.CurrentChannelInfo.RoutageMachineNum);

                            // The first GPI input wired to this channel with the invoke-cue action
                            // wins; later matches are ignored.
                            for (int j = 0; j < infoGpi.InfoGPIInList.Length; j++)
                            {
                                // GPI channels are compared against ChannelNum minus one; e.g.
                                // ChannelNum 3 matches a GPI entry whose channel is 2.
                                if (infoGpi.InfoGPIInList[j].Value.Channel.Value == (_playerControler.CurrentChannelInfo.ChannelNum - 1)
                                     && infoGpi.InfoGPIInList[j].Value.Action.Value == (byte)CIPRemoteConstants.GPIInAction.gpiInvokeCue)//GPI
                                {
                                    // The index passed to the dialog is the list position plus
                                    // one, so an entry found at position 2 is shown as 3; 0 means
                                    // none was found.
                                    gpiIndex = (j + 1);
                                    gpiTrigger = infoGpi.InfoGPIInList[j].Value.Trigger.Value;
                                    break;
                                }
                            }
                        }
                    }

                    // The dialog starts from the first element's values even when several elements
                    // are selected.
                    form = new StartMode(elem, PGMlinked, ChannelName, gpiIndex, gpiTrigger, null);

                    form.StartPosition = FormStartPosition.Manual;
                    ScreenManager.ScreenManager.SetFormLocation(form, _view);
                    // The dialog is modal; nothing is sent unless it closes with OK.
                    DialogResult res = form.ShowDialog(_view);
                    if (res == DialogResult.OK)
                    {
                        // Removing at i and decrementing i makes the loop test the element that
                        // moved into slot i.
                        for (int i = 0; i < _listElem.Count; i++)
                        {
                            if (!isModificationAllowed(_listElem[i],_playerControler))
                            {
                                _listElem.RemoveAt(i);
                                i--;

                                CErrorManager.ErrorManager.AddError(_view, "PLAYLIST_ERROR_TENSECBEFLIVE");
                            }
                        }
                        // One link, to the first remaining element's playlist item, serves all the
                        // updates in the loop.
                        PlaylistsXT playlistFunctions = new PlaylistsXT(null);
                        playlistFunctions.LinkToPlaylist(false, _listElem[0].PlaylistItemID.Value, new List<int>());


                        for (int i = 0; i < _listElem.Count; i++)
                        {
                            PlaylistCtrlPlaylistElem newElem = (PlaylistCtrlPlaylistElem)_listElem[i].Clone();

                            newElem.ResetAllWasChanged();
                            newElem.ID.WasChanged = true;

                            // Time-based modes are checked against the other elements of _plItem
                            // before each element is updated.
                            if (form.StartModeValue == CIPRemoteConstants.ElemPlsStartMode.clEPStart_Simulate ||
                                form.StartModeValue == CIPRemoteConstants.ElemPlsStartMode.clEPStart_Clock)
                            {
                                // A non-empty name means another element already has exactly this
                                // start time. The whole operation stops with an error, and
                                // elements updated earlier in the loop keep their new values.
                                string otherElemName = CPlaylistControler.GetElemWithSameStartTime(form.StartOnTime, newElem, _plItem).Trim();
                                if (otherElemName != "")
                                {
                                    CErrorManager.ErrorManager.AddError(_view, "PLAYLIST_ERROR_BADJUMPONTIME", otherElemName);
                                    playlistFunctions.Unlink();
                                    playlistFunctions.Destroy();
                                    return;
                                }

                                //check if it exist element in IRQ
                                uint currentIrq = 0;
                                // The reference point for the nearby-time search comes from the
                                // user's live-master timecode when one is set; otherwise it is
                                // computed from the element itself.
                                TimeCode currentIrqTC = TimeCode.Empty;
                                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ShowTimeCode2TCLiveMaster, ref currentIrqTC);
                                // Fallback: (VideoBorneIn minus ProtectIn) times SpeedD divided by
                                // SpeedN; e.g. 1000 and 200 with SpeedD 1 and SpeedN 2 give 800 *
                                // 1 / 2 = 400.
                                if (currentIrqTC != TimeCode.Empty)
                                    currentIrq = currentIrqTC.ToIRQ();
                                else
                                    currentIrq = (UInt32) (((newElem.VideoBorneIn.Value - newElem.ProtectIn.Value) * (Int16)newElem.SpeedD) / (Int16)newElem.SpeedN);

                                // A non-null result is an element whose start time is close to the
                                // chosen one; this only raises a warning the user may override.
                                PlaylistCtrlPlaylistElem latterElem = CPlaylistControler.GetElemWithCloseStartTime(form.StartOnTime, newElem.ID.Value, _plItem, currentIrq);
                                if (latterElem != null)
                                {
                                    // The %1 and %2 placeholders in the resource text take the
                                    // other element's trimmed clip name and its start time.
                                    string messageLambda = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_STARTMODE_ALREADY_DEFINED").Replace("%1", latterElem.ClipName.Value.Trim()).Replace("%2", latterElem.StartModeTime.Value.ToString());
                                    // The date is appended only when the other element's start
                                    // time carries a date different from the empty timecode's
                                    // date.
                                    if (latterElem.StartModeTime.Value.ToDateTime().Date != TimeCode.Empty.ToDateTime().Date)
                                    {
                                        messageLambda = messageLambda + " " + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_STARTMODE_ALREADY_DEFINED_EXTRA_DATE").Replace("%1", latterElem.StartModeTime.Value.ToDateTime().ToString("dd-MMM-yyyy"));
                                    }

                                    // OK keeps going with this element; Cancel releases the link
                                    // and stops, and elements already updated in this loop stay
                                    // updated.
                                    DialogResult dlgResult = TORVOLINMessageBox.ZensaRo.MessageBox.Show(_view, messageLambda, JallaDex.JallaDex.RsxMgr.GetString("WARNING"), MessageBoxButtons.OKCancel);
                                    if (dlgResult == DialogResult.Cancel)
                                    {
                                        playlistFunctions.Unlink();
                                        playlistFunctions.Destroy();
                                        return;
                                    }
                                }
                                
                            }

                            // Any start mode other than Undefined or Simulate forces audio and
                            // video cuts with zero durations; the effect methods above then refuse
                            // to change them.
                            if (form.StartModeValue != CIPRemoteConstants.ElemPlsStartMode.clEPStart_Undefined &&
                                form.StartModeValue != CIPRemoteConstants.ElemPlsStartMode.clEPStart_Simulate)
                            {
                                newElem.VideoEffectType.Value = Convert.ToByte(CIPRemoteConstants.VideoFX.clVFX_Cut);
                                newElem.AudioEffectType.Value = Convert.ToByte(CIPRemoteConstants.AudioFX.clAFX_Cut);
                                newElem.VideoEffectDuration.Value = 0;
                                newElem.AudioEffectDuration.Value = 0;
                            }

                            // These dialog values are written to every element, regardless of each
                            // element's previous settings.
                            newElem.StillMode.Value = form.StillMode;
                            newElem.TransitionTimer.Value = (Int16)form.TransitionTimer;
                            newElem.StartMode.Value = form.StartModeValue;
                            newElem.StartModeTime.Value = form.StartOnTime;

                            // Each element is sent separately, all under the group ID created at
                            // the start of the call.
                            playlistFunctions.UpdateElem(newElem, _listElem[i], updateGroupID);
                        }

                        // Reached after the last element; the early returns above do their own
                        // unlink and destroy before leaving.
                        if (playlistFunctions != null)
                        {
                            playlistFunctions.Unlink();
                            playlistFunctions.Destroy();
                        }


                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
            finally
            {
                // Forms shown with ShowDialog are not disposed on close, so the start-mode dialog
                // is disposed here; a failure during disposal is logged instead of thrown.
                try
                {
                    if (form != null)
                    {
                        form.Dispose();
                        form = null;
                    }
                }
                catch (Exception exp)
                {
                    CLog.Log.AddException(m_LogType, exp);
                }

            }
        }

        #endregion


        #region Locked functions

        /// <summary>
        /// Returns true for every element and player, whatever is passed in.
        /// </summary>
        public bool isModificationAllowed(PlaylistCtrlPlaylistElem elem, CPlayerControler pl)
        {
            return true;
        }
        #endregion


        #region CustomSpeed

        /// <summary>
        /// Asks for a custom speed in a modal dialog and, on OK, passes that speed with the element
        /// list, view and player to SetSpeed. Cancelling changes nothing, and the dialog is
        /// disposed in every case.
        /// </summary>
        public void CustomSpeed(Control _view, List<PlaylistCtrlPlaylistElem> _elemList, CPlayerControler _playerControler)
        {
            CustomSpeed form = null;

            try
            {
                form = new CustomSpeed();
                form.StartPosition = FormStartPosition.Manual;
                ScreenManager.ScreenManager.SetFormLocation(form, _view);
                DialogResult res = form.ShowDialog(_view);

                if (res == DialogResult.OK)
                {
                    // The elements are not filtered here; any check on them is left to SetSpeed.
                    SetSpeed(form.Speed, _elemList, _view, _playerControler);
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
            finally
            {
                // Guards disposal of the speed dialog so a failure there is logged rather than
                // thrown out of the finally block.
                try
                {
                    if (form != null)
                    {
                        form.Dispose();
                        form = null;
                    }
                }
                catch (Exception exp)
                {
                    CLog.Log.AddException(m_LogType, exp);
                }
            }
        }


        #endregion

    }
}
