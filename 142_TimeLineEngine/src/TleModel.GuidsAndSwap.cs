/*
 * Part of the timeline model that clears space before a block being overwritten, looks up tags and
 * synchronization GUIDs, snaps timecodes to even IRQ values and builds audio channel swap tables.
 * OverwriteBeforeBlock walks the track's block list backwards from the block's position. It trims
 * or deletes earlier blocks and fills any gap with a black clip, and a check-only pass can first
 * test whether the edit is allowed. The GUID-list builders assign per-track synchronization ids at
 * a timecode, with a per-ticket cache on top. The swap helpers all take their channel slots from
 * GetTrackMonos, which reads the timeline's current audio configuration. Most errors are logged
 * under m_LogType and end in a null or default result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdDataObject;
using CLog = Log.CLog;
using TimeLineObjects;
using TleDataClasses;
using static UndoManager.CUndoManager;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
	public abstract partial class TleModel: IDisposable
    {
        #region Const

        /// <summary>
        /// Log category passed to CLog.Log.AddException by the methods here.
        /// </summary>
        public static int m_LogType = 22;

        #endregion

        #region Public Methods

        #region Overwrite

        // Pas si _checkOnly alors _blackClip est roi
        // Lorsqu'un des blackClip d'une track chevauche le block donné => décaler blackclip
        private bool OverwriteBeforeBlock(TleBlock _b, int _index, bool _checkOnly, bool _fromMergeBlack)
        {
            // Makes room on _b's track for _b, where _index is _b's position in BlockList. Returns
            // false only when a trimmed earlier block or a gap left before _b would be shorter
            // than TleController.MinClipLength; the trim rule is waived when _fromMergeBlack and
            // the gap rule after a black clip. With _checkOnly, nothing changes except _b's own
            // effect being cleared, so callers can test first and then repeat for real. Once an
            // overlapping block has been seen, the gap branch is skipped for the rest of the walk.
            bool overlapFound = false;

            try
            {
                // Removal is deferred to the end so the indexes used during the backwards walk
                // stay valid; RemoveBlockFromList takes the block objects, so the black clip
                // inserted meanwhile does not disturb it.
                List<TleBlock> blocksToRemove = new List<TleBlock>();

                // Start from the block just before _b.
                _index--;

                _b.ClearEffect();

                // Walks down to -1, which stands for the timeline start before the first block.
                for(; _index >= -1; _index--)
                {
                    // A block whose end reaches or passes _b's start overlaps it.
                    if (_index >= 0 && m_TimeLine.TrackList[_b.Track].BlockList[_index].IRQIn + m_TimeLine.TrackList[_b.Track].BlockList[_index].IRQDuration >= _b.IRQIn)
                    {
                        overlapFound = true;

                        // Blocks starting at or after _b's start are fully covered and scheduled
                        // for removal, and the walk goes on further back.
                        if (m_TimeLine.TrackList[_b.Track].BlockList[_index].IRQIn >= _b.IRQIn)
                        {
                            if (_checkOnly)
                            {
                                continue;
                            }

                            // At the same start, the covered block's effect is cleared unless both
                            // it and _b are black clips.
                            if (m_TimeLine.TrackList[_b.Track].BlockList[_index].IRQIn == _b.IRQIn)
                            {
                                if (m_TimeLine.TrackList[_b.Track].BlockList[_index].IsBlackClip && _b.IsBlackClip)
                                {
                                    // On ne fait rien
                                }
                                else
                                {
                                    m_TimeLine.TrackList[_b.Track].BlockList[_index].ClearEffect();
                                }                                
                            }

                            blocksToRemove.Add(m_TimeLine.TrackList[_b.Track].BlockList[_index]);
                            continue;
                        }

                        // This block starts before _b and runs into it, so it is trimmed to end
                        // where _b starts and the walk stops.
                        TleBlock tmp = m_TimeLine.TrackList[_b.Track].BlockList[_index];

                        // Overlap is the old end minus _b's start; e.g. IRQIn 40 with duration 80
                        // (end 120) and _b at 100 gives overlap 20 and newDuration 60.
                        TimeCode tcTmp = TimeCode.SubTimeCode(tmp.IRQIn + tmp.IRQDuration, _b.IRQIn);
                        TimeCode newDuration = TimeCode.SubTimeCode(tmp.IRQDuration, tcTmp);

                        if (newDuration < TleController.MinClipLength && !_fromMergeBlack)
                        {
                            return false;
                        }

                        if (_checkOnly)
                        {
                            break;
                        }

                        // The new out point is _b's start converted through the block's own
                        // IRQ-to-TC mapping; field duration and speed are then recomputed from the
                        // shortened length.
                        TimeCode irqForTc = tmp.IRQ2TC(_b.IRQIn.ToIRQWithDate());

                        tmp.TCOut = (TimeCode)irqForTc.Clone();

                        tmp.ComputeFieldDuration();
                        tmp.SetSpeedAndEffectiveDuration(tmp.FieldDuration, newDuration, m_TimeLine.Format);

                        // removeTc is how much of the effect sits on the block's out side: all of
                        // it for OUT, none for IN, half for BOTH. E.g. a BOTH effect of 30 gives
                        // 15, and a trimmed duration of 15 or less drops the effect.
                        if (tmp.Effect != null)
                        {
                            uint removeTc = 0;

                            if (tmp.Effect.Pos == TimeLineConstants.EffectPosition.EFFECT_POS_OUT)
                            {
                                removeTc = tmp.Effect.Duration.ToIRQWithDate();
                            }
                            else if (tmp.Effect.Pos == TimeLineConstants.EffectPosition.EFFECT_POS_IN)
                            {
                                removeTc = 0;
                            }
                            else if (tmp.Effect.Pos == TimeLineConstants.EffectPosition.EFFECT_POS_BOTH)
                            {
                                removeTc = tmp.Effect.Duration.ToIRQWithDate() / 2;
                            }
                            
                            if (tmp.IRQDuration.ToIRQWithDate() <= removeTc)
                            {
                                tmp.ClearEffect();
                            }
                        }

                        // Tags on the trimmed block are shifted back into range, except on black
                        // clips or when called from black-clip merging.
                        if (tmp.Elem.TagsLevelIn != null && !tmp.IsBlackClip && !_fromMergeBlack)
                        {
                            ShiftTags(tmp, tmp.Elem.TagsLevelIn, 0, false, TimeLineConstants.TagType.TAG_TYPE_PHY);
                        }                        

                        break;
                    }

                    // Reached at the first block, going back, that ends before _b starts, or at
                    // -1; the space between that end and _b's start is a gap to fill.
                    if (_index >= -1 && !overlapFound)
                    {
                        TimeCode tmpTc = null;

                        if (_index == -1)
                        {
                            tmpTc = (TimeCode)TimeCode.Empty.Clone();
                        }
                        else
                        {
                            tmpTc = m_TimeLine.TrackList[_b.Track].BlockList[_index].IRQIn + m_TimeLine.TrackList[_b.Track].BlockList[_index].IRQDuration;
                        }

                        // E.g. a previous block ending at 70 and _b starting at 100 leave a gap of
                        // 30; at -1 the gap runs from timecode zero.
                        TimeCode newDuration = TimeCode.SubTimeCode(_b.IRQIn, tmpTc);

                        // A non-zero gap shorter than MinClipLength is refused unless the block
                        // before it is a black clip.
                        if (newDuration.ToIRQWithDate() != 0 && (newDuration < TleController.MinClipLength && _index > -1 && !m_TimeLine.TrackList[_b.Track].BlockList[_index].IsBlackClip
                            || newDuration < TleController.MinClipLength && _index == -1 && newDuration.ToIRQWithDate() != 0))
                        {
                            return false;
                        }

                        if (_checkOnly)
                        {
                            break;
                        }

                        // On check si il y a des effets sur la suite. 
                        // Si oui, il peut être annulé
                        TleBlock tmpBlock = m_TimeLine.TrackList[_b.Track].GetBlockAtTC(_b.IRQIn + _b.IRQDuration + 1);

                        // The block just after _b loses an effect that reaches back to _b's start.
                        // Its in-side part is all of it for IN, none for OUT and half for BOTH;
                        // e.g. IRQIn 200 with an IN effect of 10 gives 190, cleared if _b starts
                        // at 190 or later.
                        if (tmpBlock != null && tmpBlock.Effect != null)
                        {
                            uint removeTc = 0;

                            if (tmpBlock.Effect.Pos == TimeLineConstants.EffectPosition.EFFECT_POS_OUT)
                            {
                                removeTc = 0;
                            }
                            else if (tmpBlock.Effect.Pos == TimeLineConstants.EffectPosition.EFFECT_POS_IN)
                            {
                                removeTc = tmpBlock.Effect.Duration.ToIRQWithDate();
                            }
                            else if (tmpBlock.Effect.Pos == TimeLineConstants.EffectPosition.EFFECT_POS_BOTH)
                            {
                                removeTc = tmpBlock.Effect.Duration.ToIRQWithDate() / 2;
                            }

                            if (tmpBlock.IRQIn.ToIRQWithDate() - removeTc <= _b.IRQIn.ToIRQWithDate())
                            {
                                tmpBlock.ClearEffect();
                            }
                        }

                        // The gap is filled by a new black clip placed right after the previous
                        // block, then merged with neighbouring black clips.
                        TleBlock blackClip = new TleBlock(tmpTc, newDuration, _b.Track, m_TimeLine.Format, _b.Elem.Track, false);

                        m_TimeLine.TrackList[_b.Track].BlockList.Insert(_index + 1, blackClip);

                        MergeBlackClips(blackClip, null);

                        break;
                    }
                }

                // Only now are the covered blocks taken out of the list.
                if (!_checkOnly)
                {
                    foreach (TleBlock tmp in blocksToRemove)
                    {
                        RemoveBlockFromList(tmp);
                    }
                }

            }
            catch (Exception e)
            {
                // Errors are logged and the method still returns true.
                CLog.Log.AddException(m_LogType, e);
            }

            return true;
        }

        #endregion

        #region GetTagAtIRQ

        /// <summary>
        /// Returns the first tag whose position equals _IRQ exactly, that position being block TCIn
        /// plus the tag offset, converted through the block's TC2IRQ. A null list, no match or an
        /// error gives null.
        /// </summary>
        public TimelineTag GetTagAtIRQ(TleBlock _block, List<TimelineTag> _tagList, uint _IRQ)
        {
            try
            {
                if (_tagList != null)
                {
                    foreach (TimelineTag tg in _tagList)
                    {
                        if (_block.TC2IRQ(_block.TCIn + (long)tg.Offset.Value) == _IRQ)
                        {
                            return tg;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return null;
        }

        #endregion

        #region CreateNewGuidList

        /// <summary>
        /// Cached per ticket: the first call for a ticket builds the list for _tc, and every later
        /// call with that ticket returns the same array whatever _tc it passes. A null result from
        /// the inner builder is cached too, and a null m_GUIDListsPerTicket gives null.
        /// </summary>
        public string[] CreateNewGuidList(TimeCode _tc, uint _ticket)
        {
            try
            {
                if (m_GUIDListsPerTicket != null)
                {
                    if (m_GUIDListsPerTicket.ContainsKey(_ticket))
                    {
                        return m_GUIDListsPerTicket[_ticket];
                    }

                    string[] guidList = CreateNewGuidList(_tc);
                    m_GUIDListsPerTicket.Add(_ticket, guidList);
                    return guidList;
                }
            }
            catch(System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            
            return null;
        }

        /// <summary>
        /// Builds one synchronization GUID per track, indexed like TrackList, from the blocks under
        /// _tc; tracks with nothing there keep null.
        /// </summary>
        public string[] CreateNewGuidList(TimeCode _tc)
        {
            try
            {
                // curtrackGuid and guid carry over between iterations, so each non-video track is
                // compared with the most recent video track before it in TrackList.
                string curtrackGuid = "";
                string guid = "";
                string[] guidList = new String[m_TimeLine.TrackList.Count];

                for (int i = 0; i < m_TimeLine.TrackList.Count; i++)
                {
                    TleTrack track = m_TimeLine.TrackList[i];
                    TleBlock block = track.GetBlockAtTC(_tc);

                    // A track with no block or element at _tc leaves a null entry.
                    if (block == null || block.Elem == null)
                    {
                        continue;
                    }

                    // A video track keeps its element's GUID when _tc is exactly the block start
                    // or the track is inactive; otherwise _tc falls inside the block and a fresh
                    // GUID is made.
                    if (track.Type == TleTrackType.TLE_VIDEO_TRACK)
                    {
                        curtrackGuid = block.Elem.SynchronizeGUID.Value;

                        if (_tc == block.IRQIn || !m_TimeLine.TrackList[i].Active)
                        {
                            guidList[i] = curtrackGuid;
                        }
                        else
                        {
                            guid = System.Guid.NewGuid().ToString();
                            guidList[i] = guid;
                        }
                    }
                    else
                    {
                        // A non-video block that shared the last video block's GUID takes the
                        // fresh one, so the two stay linked; otherwise it keeps its own.
                        if (block.Elem.SynchronizeGUID.Value == curtrackGuid && guid != "")
                        {
                            guidList[i] = guid;
                        }
                        else
                        {
                            guidList[i] = block.Elem.SynchronizeGUID.Value;
                        }
                    }
                }

                return guidList;
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            
            return null;
        }

        /// <summary>
        /// Same rules as the single-timecode overload, but each track i is probed at _tcs[i]. A
        /// null entry leaves that track's slot null, and a list shorter than TrackList throws
        /// inside and returns null.
        /// </summary>
        public string[] CreateNewGuidList(List<TimeCode> _tcs)
        {
            try
            {
                string curtrackGuid = "";
                string guid = "";
                string[] guidList = new String[m_TimeLine.TrackList.Count];

                for (int i = 0; i < m_TimeLine.TrackList.Count; i++)
                {
                    if (_tcs[i] != null)
                    {
                        TleTrack track = m_TimeLine.TrackList[i];
                        TleBlock block = track.GetBlockAtTC(_tcs[i]);

                        if (block != null && block.Elem != null)
                        {
                            if (track.Type == TleTrackType.TLE_VIDEO_TRACK)
                            {
                                curtrackGuid = block.Elem.SynchronizeGUID.Value;

                                if (_tcs[i] == block.IRQIn || !m_TimeLine.TrackList[i].Active)
                                {
                                    guidList[i] = curtrackGuid;
                                }
                                else
                                {
                                    guid = System.Guid.NewGuid().ToString();
                                    guidList[i] = guid;
                                }
                            }
                            else
                            {
                                if (block.Elem.SynchronizeGUID.Value == curtrackGuid && guid != "")
                                {
                                    guidList[i] = guid;
                                }
                                else
                                {
                                    guidList[i] = block.Elem.SynchronizeGUID.Value;
                                }
                            }
                        }
                    }
                }

                return guidList;
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return null;
        }

        #endregion

        #region SetEven

        /// <summary>
        /// Rounds _timeCode down in place to a multiple of the length of 2 IRQ in its own video
        /// format; e.g. if that length were 40 units, 130 would become 120. Null input is ignored.
        /// </summary>
        public void SetEven(TimeCode _timeCode)
        {
            try
            {
                if (_timeCode != null)
                {
                    TimeCode even = new TimeCode(_timeCode.VideoFormat);
                    even.SetIRQ(2);
                    UInt64 rest = _timeCode.Units % even.Units;

                    if (rest > 0)
                    {
                        _timeCode.SetUnits(_timeCode.Units - rest);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Rounds _IRQ down to an even value: 7 becomes 6 and 8 stays.
        /// </summary>
        public void SetEven(ref uint _IRQ)
        {
            try
            {
                uint rest = _IRQ % 2;

                if (rest > 0)
                {
                    _IRQ = _IRQ - rest;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion SetEven

        #region ChannelSwap

        /// <summary>
        /// Gives, for audio track _track (1-based) under the static m_TimeLine's audio
        /// configuration, its number of mono channels, the index of its first channel slot and the
        /// total mono count. Outputs start at zero, so an unlisted configuration or an error leaves
        /// all three at 0.
        /// </summary>
        public static void GetTrackMonos(int _track, out int _monos, out int _offset, out int _totalmonos)
        {
            _monos = 0;
            _offset = 0;
            _totalmonos = 0;

            TimeLineConstants.AudioConfiguration currentSwapCfg = m_TimeLine.AudioConfiguration;

            try
            {
                switch (currentSwapCfg)
                {
                    case TimeLineConstants.AudioConfiguration.TORBETOR_AUDIO_CONFIG_W_8_1: // 16 C 8 Stéréo # => 4                                                   
                        _monos = 1;
                        // E.g. track 3 gives offset 2.
                        _offset = (_track - 1) * _monos;
                        _totalmonos = 4;
                        break;

                    case TimeLineConstants.AudioConfiguration.TORBETOR_AUDIO_CONFIG_W_4_2: // 16 C 4 Bi-Stéréo # => 4                    
                        _monos = 2;
                        _offset = (_track - 1) * _monos;
                        _totalmonos = 4;
                        break;

                    case TimeLineConstants.AudioConfiguration.TORBETOR_AUDIO_CONFIG_C_4_2:  // 8 C 4 Bi-Stereo # => 4
                        _monos = 2;
                        // Wraps every two tracks: track 3 gets (2*2)%4 = 0, the same slots as
                        // track 1.
                        _offset = ((_track - 1) * _monos) % 4;
                        _totalmonos = 4;
                        break;

                    case TimeLineConstants.AudioConfiguration.TORBETOR_AUDIO_CONFIG_C_2_4:  // 8 C 2 Quatre Voies # => 4
                        _monos = 4;
                        _offset = 0;
                        _totalmonos = 4;
                        break;

                    case TimeLineConstants.AudioConfiguration.TORBETOR_AUDIO_CONFIG_W_4_4:  // 16 C 4 Quatre Voies # => 8
                        _monos = 2;
                        _offset = (_track - 1) * _monos;
                        _totalmonos = 8;
                        break;

                    case TimeLineConstants.AudioConfiguration.TORBETOR_AUDIO_CONFIG_W_8_2:    // 16 C 8 Bi-Stéréo # => 8
                        _monos = 4;
                        _offset = (_track - 1) * _monos;
                        _totalmonos = 8;
                        break;

                    case TimeLineConstants.AudioConfiguration.TORBETOR_AUDIO_CONFIG_C_8_2:   // 16 C 8 Mode Exploit # => 8
                        _monos = 8;
                        _offset = 0;
                        _totalmonos = 8;
                        break;

                    case TimeLineConstants.AudioConfiguration.TORBETOR_AUDIO_CONFIG_MIXMINUS:
                        // Track 1 takes the first six slots and any other track the two after
                        // them.
                        if (_track == 1)
                        {
                            _monos = 6;
                            _offset = 0;
                        }
                        else
                        {
                            _monos = 2;
                            _offset = 6;
                        }
                        _totalmonos = 8;

                        break;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Builds the default swap for _track: slots offset to offset+monos-1 hold channel numbers
        /// offset+1 upward, and all others hold 0. E.g. TORBETOR_AUDIO_CONFIG_W_4_2 with track 2
        /// sets slots 2 and 3 to 3 and 4. Any exception, such as a range past the buffer, is
        /// swallowed and gives null.
        /// </summary>
        public static byte[] GetSwapDefault(int _track)
        {
            byte[] result;
            int monos;
            int pisteTotalMonos;
            int offset = 0;

            try
            {
                GetTrackMonos(_track, out monos, out offset, out pisteTotalMonos);

                result = new byte[TimelineTag.TAG_MAX_PARAM_SIZE];

                for (int i = 0; i < MAXTRACK; i++)
                {
                    result[i] = 0;
                }

                for (int i = offset; i < offset + monos; i++)
                {
                    result[i] = (byte)(i + 1);
                }

                // Trailing parameter bytes are kept at zero.
                result[TimelineTag.TAG_MAX_PARAM_SIZE - 3] = 0;
                result[TimelineTag.TAG_MAX_PARAM_SIZE - 2] = 0;

                return result;
            }
            catch
            {

            }

            return null;
        }

        /// <summary>
        /// Returns _monos bytes numbered from _offset+1; e.g. 2 and 4 give {5, 6}. A negative
        /// _monos throws and yields null.
        /// </summary>
        public static byte[] GetSwapElement(int _monos, int _offset)
        {
            try
            {
                byte[] result = new byte[_monos];

                for (int i = 0; i < _monos; i++)
                {
                    result[i] = (byte)(i + 1 + _offset);
                }

                return result;

            }
            catch
            {

            }

            return null;
        }

        /// <summary>
        /// Builds the swap for a clip placed on _track whose audio comes from track _track -
        /// _offset, with _audios a bit mask of enabled channels.
        /// </summary>
        public static byte[] GetSwapForInsert(int _offset, UInt16 _audios, int _track)
        {
            int monos;
            int total_p;
            int total;

            try
            {                
                // Identity map for the first MAXTRACK slots: slot i holds channel i+1.
                byte[] _virtualSwap = new byte[TimelineTag.TAG_MAX_PARAM_SIZE];

                for (int i = 0; i < MAXTRACK; i++)
                {
                    _virtualSwap[i] = (byte)(i + 1);
                }

                byte[] _physicalSwap = new byte[_virtualSwap.Length];

                for (int i = 0; i < _virtualSwap.Length; i++)
                {
                    // A set bit i of _audios keeps channel i+1 in slot i, and a clear bit mutes it
                    // to 0.
                    UInt16 result = (UInt16)((_audios >> i) & 1);

                    if (result == 0)
                    {
                        _physicalSwap[i] = 0;
                    }
                    else
                    {
                        _physicalSwap[i] = _virtualSwap[i];
                    }
                }

                byte[] _physicalSwap_normal = new byte[TimelineTag.TAG_MAX_PARAM_SIZE];
                GetTrackMonos(_track, out monos, out total_p, out total);

                // Copies the source track's slots into this track's slots. E.g.
                // TORBETOR_AUDIO_CONFIG_W_4_2 with _track 2 and _offset 1: source track 1's slots
                // 0-1 fill slots 2-3, giving 1 and 2 when bits 0 and 1 are set.
                for (int i = 0; i < monos; i++)
                {
                    // If the source track is the video track 0 or falls outside the track list,
                    // this track's slots are zeroed.
                    if (_track - _offset <= 0 || _track - _offset >= m_TimeLine.TrackList.Count)
                    {
                        _physicalSwap_normal[total_p + i] = 0;
                    }
                    else
                    {
                        int m, t2, t3;
                        GetTrackMonos(_track - _offset, out m, out t2, out t3);

                        _physicalSwap_normal[total_p + i] = _physicalSwap[t2 + i]; // Ancienne => nouvelle
                    }
                }

                // The last three bytes are zeroed.
                _physicalSwap_normal[_physicalSwap_normal.Length - 3] = 0;
                _physicalSwap_normal[_physicalSwap_normal.Length - 2] = 0;
                _physicalSwap_normal[_physicalSwap_normal.Length - 1] = 0;

                return _physicalSwap_normal;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return null;
        }

        #endregion

        #endregion
    }
}
