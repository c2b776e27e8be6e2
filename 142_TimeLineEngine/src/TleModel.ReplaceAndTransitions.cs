/*
 * Builds and queues timeline-controller commands for a replace (insert) and its stop, applies
 * transition effects to groups of blocks, and finds the cut points on either side of a timecode.
 * Replace turns the replace settings, the mark in and mark out and the selected-track mask into
 * per-track delays, a list of GPI and audio-matrix tags and a mute mask, then sends one
 * ReplaceCommand. SetEffectOnBlock checks each block's effect window against its neighbours,
 * writes the effect onto the blocks, groups them by element start and sends one
 * UpdateTransitionCommand per group, closed by an EndMultipleCommand when there are several
 * groups. Command sends are preceded by CheckTimeLineAndRollBack, and a failed check returns
 * ERROR_AND_ROLLBACK. Exceptions are logged and turned into an ERROR flag or a null result rather
 * than rethrown.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using LorviDor;

using TleDataClasses;

using System.Windows.Forms;

using TimeLineObjects;
using TimeLineObjects.Commands;

using Settings;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public abstract partial class TleModel : IDisposable
    {
        #region REPLACE

        #region Public Methods

        /// <summary>
        /// Builds a single INSERT ReplaceCommand from the timeline marks and _ReplaceSettings and
        /// queues it. Returns SUCCESS once queued, ERROR_AND_ROLLBACK when CheckTimeLineAndRollBack
        /// fails and nothing is queued, and ERROR after logging any exception. MarkINTC, MarkOUTTC
        /// and the controller's selected-track mask are read several times, so they must be set
        /// before the call.
        /// </summary>
        public TleReturnFlag Replace(TleReplaceSettings _ReplaceSettings)
        {
            try
            {
                Log.CLog.Log.AddLog(m_LogType, "<REPLACE> model.Replace(TleReplaceSettings _ReplaceSettings)");

                // One delay per track in TrackList order: video tracks take VideoDelay*2 and every
                // other track AudioDelay*2, cast to ushort. For example, VideoDelay 3 and
                // AudioDelay 1 with tracks video, audio, audio give 6, 2, 2.
                List<ushort> mono = new List<ushort>();
                for (int i = 0; i < TimeLine.TrackList.Count; i++)
                {
                    if (TimeLine.TrackList[i].Type == TleTrackType.VIDEO)
                    {
                        mono.Add((ushort)(_ReplaceSettings.VideoDelay * 2));
                    }
                    else
                    {
                        mono.Add((ushort)(_ReplaceSettings.AudioDelay * 2));
                    }
                }
                // Pads the list with zeros up to five entries, so the example becomes 6, 2, 2, 0,
                // 0. A timeline with more than five tracks keeps all of its entries.
                for (int i = mono.Count; i < 5; i++)
                {
                    mono.Add(0);
                }
                
                TleBlock block;
                TimelineReplaceTagArg tag;
                int IRQIn, IRQIn2, MaxIRQ;
                List<TimelineReplaceTagArg> lgpi = new List<TimelineReplaceTagArg>();
                TimeCode tcIn,tcOut;
                byte[] blocArray;
                //GPI in
                if (_ReplaceSettings.GpiIn != null && _ReplaceSettings.GpiIn.GpiNum != 0 && _ReplaceSettings.GpiIn.GpiType != TimeLineConstants.GPIType.NONE)
                {
                    // The in-GPI position is mark in moved forward by twice OffsetIn, the same
                    // doubling used for the delays. Only track 0 is searched for the block under
                    // it.
                    tcIn = TimeLine.MarkINTC + (long)(_ReplaceSettings.OffsetIn*2);
                    block = TimeLine.TrackList[0].GetBlockAtTC(tcIn);
                    // When track 0 has no block at that timecode, no in-GPI tag is produced.
                    if (block != null)
                    {
                        tag = new TimelineReplaceTagArg();
                        tag.IRQIn.Value = block.IRQIn.ToIRQWithDate();
                        // The tag is anchored at the block start and stores the distance from that
                        // start to tcIn as its offset.
                        tag.Offset.Value = TimeCode.SubTimeCode(tcIn, block.IRQIn).ToIRQWithDate();
                        // Type 2 is the value both GPI tags in this method use. Parameter bytes 0
                        // to 3 hold the GPI number, the GPI type and the 16-bit pulse duration in
                        // the order UInt16ToByteArray returns.
                        tag.Type.Value = (byte)2;
                        tag.Param[0] = (byte)_ReplaceSettings.GpiIn.GpiNum;
                        tag.Param[1] = (byte)_ReplaceSettings.GpiIn.GpiType;
                        blocArray = RenlaNix.CConvert.Converter.UInt16ToByteArray((ushort)_ReplaceSettings.GpiIn.PulseDuration);
                        tag.Param[2] = blocArray[0];
                        tag.Param[3] = blocArray[1];
                        tag.TagTrack.Value = TimeLineUtil.ToTracks(block.Track);
                        lgpi.Add(tag);
                    }
                }

                //GPI out
                byte[] bocContiguourArray;
                if (_ReplaceSettings.GpiOut != null && _ReplaceSettings.GpiOut.GpiNum != 0 && _ReplaceSettings.GpiOut.GpiType != TimeLineConstants.GPIType.NONE)
                {
                    // The out-GPI position is mark out moved back by twice OffsetOut.
                    tcOut = TimeLine.MarkOUTTC - (long)(_ReplaceSettings.OffsetOut*2);
                    block = TimeLine.TrackList[0].GetBlockAtTC(tcOut);
                    // Unlike the in-GPI tag, the out tag is always added once its GPI is
                    // configured; only its anchor depends on whether a block is found.
                    tag = new TimelineReplaceTagArg();
                    if (block != null)
                    {
                        tag.IRQIn.Value = block.IRQIn.ToIRQWithDate();
                        tag.Offset.Value = TimeCode.SubTimeCode(tcOut, block.IRQIn).ToIRQWithDate();
                        tag.TagTrack.Value = TimeLineUtil.ToTracks(block.Track);
                    }
                    else
                    {
                        // When no block covers tcOut, the tag is anchored at mark in with Offset
                        // UInt32.MaxValue. It takes the track of the block at mark in, or track 0
                        // when there is none.
                        tag.IRQIn.Value = TimeLine.MarkINTC.ToIRQWithDate();
                        tag.Offset.Value = UInt32.MaxValue;
                        block = TimeLine.TrackList[0].GetBlockAtTC(TimeLine.MarkINTC);
                        tag.TagTrack.Value = TimeLineUtil.ToTracks(block != null ? block.Track : 0);
                    }
                    tag.Type.Value = (byte)2;
                    tag.Param[0] = (byte)_ReplaceSettings.GpiOut.GpiNum;
                    tag.Param[1] = (byte)_ReplaceSettings.GpiOut.GpiType;
                    bocContiguourArray = RenlaNix.CConvert.Converter.UInt16ToByteArray((ushort)_ReplaceSettings.GpiOut.PulseDuration);
                    tag.Param[2] = bocContiguourArray[0];
                    tag.Param[3] = bocContiguourArray[1];
                    lgpi.Add(tag);
                }

                // Indices of the tracks whose type is AUDIO. Each selected one's current matrix is
                // compared with the requested matrix, so only changed tracks produce a tag.
                List<int> vidtracks = TimeLine.GetTracksByType(TleTrackType.AUDIO);
                m_controller.GetSelectedTracks();
                int t;
                byte[] resultMatrix;
                for (int i = 0; i < vidtracks.Count; ++i)
                {
                    t = (int)vidtracks[i];
                    // A track counts only when all of its bits are set in the selected-track mask
                    // and its type is AUDIO.
                    if ((TimeLineUtil.ToTracks(t) & m_controller.GetSelectedTracks()) == TimeLineUtil.ToTracks(t) && TimeLine.TrackList[t].Type == TleTrackType.AUDIO)
                    {
                        // GetTrackMonos yields the two values that GetSwapElement builds the
                        // current matrix from; MaxIRQ is not read here.
                        GetTrackMonos(t, out IRQIn, out IRQIn2, out MaxIRQ);
                        resultMatrix = GetSwapElement(IRQIn, IRQIn2);
                        // Matrices is indexed by i, the position in the audio-track list, not by
                        // track number t, so its order must follow GetTracksByType.
                        if (!TleUtil.CompareArrays(_ReplaceSettings.Matrices[i], resultMatrix))
                        {
                            // A type 0x01 tag at mark in with zero offset, for that single track,
                            // carrying the matrix BuildResultMatrix builds from the same two
                            // values.
                            tag = new TimelineReplaceTagArg();
                            tag.IRQIn.Value = TimeLine.MarkINTC.ToIRQWithDate();
                            tag.Offset.Value = 0;
                            tag.Param = _ReplaceSettings.BuildResultMatrix(IRQIn, IRQIn2);
                            tag.TagTrack.Value = TimeLineUtil.ToTracks(t);
                            tag.Type.Value = (byte)0x01;
                            lgpi.Add(tag);
                        }
                    }
                }

                // The mute mask is either the selected-track mask truncated to a byte, or the OR
                // of the audio masks whose MuteGroups flag is set. For example, flags true, false,
                // true, false give MASK_AUDIO_1 | MASK_AUDIO_3. It stays 0 when MuteGroups is
                // null.
                byte muteFollowTrack = 0x00;
                if (_ReplaceSettings.IsMuteFollowTrackSelection)
                {
                    muteFollowTrack = (byte)m_controller.GetSelectedTracks();
                }
                else
                {
                    // When MuteGroups is not null it must hold at least four entries.
                    if (_ReplaceSettings.MuteGroups != null)
                    {
                        if (_ReplaceSettings.MuteGroups[0])
                        {
                            muteFollowTrack |= (byte)TimeLineConstants.MASK_AUDIO_1;
                        }

                        if (_ReplaceSettings.MuteGroups[1])
                        {
                            muteFollowTrack |= (byte)TimeLineConstants.MASK_AUDIO_2;
                        }

                        if (_ReplaceSettings.MuteGroups[2])
                        {
                            muteFollowTrack |= (byte)TimeLineConstants.MASK_AUDIO_3;
                        }

                        if (_ReplaceSettings.MuteGroups[3])
                        {
                            muteFollowTrack |= (byte)TimeLineConstants.MASK_AUDIO_4;
                        }
                    }
                }

                // The command below takes mark in, and mark out or uint.MaxValue when no mark out
                // exists. It also takes the preroll, postroll and guardband, each converted with
                // ToIRQWithDate and cast to ushort.
                Log.CLog.Log.AddLog(m_LogType, "<REPLACE> model.Replace() send command");

                //REPLACE COMMAND

                ReplaceCommand commande = new ReplaceCommand(
                    TimeLineConstants.ReplaceMode.INSERT,
                    TimeLine.MarkINTC.ToIRQWithDate(),
                    TimeLine.MarkOUTTC != null ? TimeLine.MarkOUTTC.ToIRQWithDate() : uint.MaxValue,
                    (ushort)_ReplaceSettings.Preroll.ToIRQWithDate(),
                    (ushort)_ReplaceSettings.PostRoll.ToIRQWithDate(),
                    (ushort)_ReplaceSettings.Guardband.ToIRQWithDate(),
                    mono,
                    lgpi,
                    m_controller.GetSelectedTracks(),
                    muteFollowTrack);

                // A zero preroll falls back to the user's REC_PREROLL setting, which is read into
                // a timecode of the timeline's format.
                if (commande.PreRoll == 0)
                {
                    TimeCode tc = new TimeCode(this.TimeLine.Format);
                    UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.REC_PREROLL, ref tc);
                    commande.PreRoll = (ushort)tc.ToIRQWithDate();
                }

                // A zero postroll falls back to REC_POSTROLL in the same way.
                if (commande.PostRoll == 0)
                {
                    TimeCode tc = new TimeCode(this.TimeLine.Format);
                    UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.REC_POSTROLL, ref tc);
                    commande.PostRoll = (ushort)tc.ToIRQWithDate();
                }

                // The check runs after the command is fully built but before it is queued, so on
                // failure nothing is sent.
                if (!CheckTimeLineAndRollBack())
                {
                    return TleReturnFlag.ERROR_AND_ROLLBACK;
                }

                m_controller.ITimeLineController.AddCommand(commande);
                
                return TleReturnFlag.SUCCESS;
            }
            catch(Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return TleReturnFlag.ERROR;
        }

        /// <summary>
        /// Queues a STOP ReplaceCommand ending at _tc for the selected tracks. It carries zero mark
        /// in, zero rolls and guardband, a zero mute mask, and no delays or tags. Returns SUCCESS,
        /// ERROR_AND_ROLLBACK when the timeline check fails, or ERROR after logging an exception.
        /// </summary>
        public TleReturnFlag StopReplace(TimeCode _tc)
        {
            try
            {
                // SetEven runs on _tc before the timeline check and before _tc is converted for
                // the command, so the command gets _tc as SetEven leaves it.
                SetEven(_tc);

                if (!CheckTimeLineAndRollBack())
                {
                    return TleReturnFlag.ERROR_AND_ROLLBACK;
                }

                // The final false fills the AddCommand argument that SetEffectOnBlock fills with
                // its _undoable flag.
                m_controller.ITimeLineController.AddCommand(new ReplaceCommand(TimeLineConstants.ReplaceMode.STOP, 
                                                                               0, 
                                                                               _tc.ToIRQWithDate(), 
                                                                               (ushort)0, 
                                                                               (ushort)0, 
                                                                               (ushort)0, 
                                                                               null, 
                                                                               null, 
                                                                               m_controller.GetSelectedTracks(), 
                                                                               0x00),
                                                                               false);
                
                return TleReturnFlag.SUCCESS;
            }
            catch(Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return TleReturnFlag.ERROR;
        }

        #endregion
        #endregion

        #region TRANSITION

        #region Public Methods

        /// <summary>
        /// Shortcut that neither lets the first command be undoable nor forces multiple-command
        /// mode.
        /// </summary>
        public TleReturnFlag SetEffectOnBlock(List<TleBlock> _blocks, TleTransitionEffectParam _param, Boolean _sendCommand)
        {
            return SetEffectOnBlock(_blocks, _param, _sendCommand, false, false);
        }
        /// <summary>
        /// Applies _param.Effect to each block in _blocks, or clears the effects when _param or its
        /// Effect is null, then optionally sends one UpdateTransitionCommand per distinct element
        /// start. Blocks are changed in place and in order, so when a later block fails the window
        /// check, the earlier ones keep their new effect and ERROR is returned. Returns
        /// ERROR_AND_ROLLBACK when 20 or more starts are collected or a check before a send fails.
        /// </summary>
        public TleReturnFlag SetEffectOnBlock(List<TleBlock> _blocks, TleTransitionEffectParam _param, Boolean _sendCommand, Boolean _undoable, Boolean _forceMultipleCommand)
        {
            try
            {
                // The three maps share one key, the element start. They hold the OR of the track
                // masks at that start, a clone of the first block's element and that first block.
                Dictionary<uint, ushort> listActiveTracksByTransition = new Dictionary<uint, ushort>();
                Dictionary<uint, TimelineElem> listElemByTransition = new Dictionary<uint, TimelineElem>();
                Dictionary<uint, TleBlock> listTleBlockByTransition = new Dictionary<uint, TleBlock>();

                //SPEED OPERATION OPTI
                //-----------------------------------------------------------------------
                byte effectType = 0x01;
                // These defaults are overwritten in both branches below. currentEffectType ends up
                // on video blocks and effectType on the other tracks.
                byte currentEffectType = 0x04;
				ushort effectPos = (ushort)TimeLineConstants.EffectPosition.OFF;
                ushort effectDuration = 0;
                TimelineTag[] tags = null;
                TleEffect Effect = null;
                TleEffect ClonedEffect = null;

                // With an effect, video tracks keep its full type. The other tracks get
                // ClonedEffect, a copy with both GPIs cleared, and any type above WIPE is reduced
                // to WIPE for them, rebuilt from the same position and duration.
                if (_param != null && _param.Effect != null)
                {
                    Effect = _param.Effect;
                    currentEffectType = Effect.Type;
                    effectPos = (ushort)Effect.Pos;
                    effectDuration = (ushort)Effect.Duration.ToIRQWithDate();
                    ClonedEffect = (TleEffect)Effect.Clone();
                    effectType = Effect.Type;
                    ClonedEffect.GpiStart = null;
                    ClonedEffect.GpiEnd = null;
                    if (Effect.Type > (Byte)TimeLineConstants.TransitionType.WIPE)
                    {
                        effectType = (byte)TimeLineConstants.TransitionType.WIPE;
                        ClonedEffect = new TleEffect(effectType, Effect.Pos, Effect.Duration);
                    }
                }
                else
                {
                    // Without an effect, video blocks get type 0x01 and other tracks 0x04, with
                    // position OFF and zero duration.
                    ClonedEffect = null;
                    Effect = null;
                    currentEffectType = 0x01;
                    effectType = 0x04;
                    effectPos = (ushort)TimeLineConstants.EffectPosition.OFF;
                    effectDuration = 0;
                }

                // test chevauchement / spacing-ref#20103
                foreach (TleBlock _tlBlk in _blocks)
                {
                    //REMOVE TAGS AND TAGS GPI
                    if (_tlBlk.Elem.TagsEffectGPI != null)
                    {
                        // Old GPI tags for this block are dropped from its element and from
                        // TagGPIFXList so reapplying does not duplicate them. This happens even
                        // when the block then fails the window check.
                        _tlBlk.Elem.TagsEffectGPI.Clear();
                        _tlBlk.Elem.TagsEffectGPI = null;
                    }

                    for (Int32 i = 0; i < TimeLine.TagGPIFXList.Count; i++)
                    {
                        if (TimeLine.TagGPIFXList[i].block == _tlBlk)
                        {
                            // Stepping i back after RemoveAt keeps the entry that shifts into slot
                            // i from being skipped.
                            TimeLine.TagGPIFXList.RemoveAt(i--);
                        }
                    }
                // Check superim
                    Int32 Offset= 0, Greater = 0;
                    // Offset and Greater set the effect window around the block start. IN spans
                    // the duration before the start, OUT the duration after it, and CENTER half on
                    // each side. For example, duration 50 at CENTER gives -25 and +25, and integer
                    // division drops the remainder of an odd duration. Without an effect both stay
                    // 0.
                    if (Effect != null)
                    {
                        if (Effect.Pos == TimeLineConstants.EffectPosition.IN)
                        {
                            Offset = -effectDuration;
                            Greater = 0;
                        }
                        else if (Effect.Pos == TimeLineConstants.EffectPosition.CENTER)
                        {
                            Offset = -effectDuration / 2;
                            Greater = effectDuration / 2;
                        }
                        else if (Effect.Pos == TimeLineConstants.EffectPosition.OUT)
                        {
                            Offset = 0;
                            Greater = effectDuration;
                        }
                    }


                    Boolean EffectPossible = true;
                    // The window may not begin before timecode zero.
                    if ((Effect != null) && (((Int32)_tlBlk.Elem.IRQIn.Value + Offset) < 0))  // ' overlap start
                    {
                        EffectPossible = false;
                    }
                    else
                    {
                        // Gap is the earliest allowed window start and MaxTC the latest allowed
                        // end. They stay Empty and MaxValue when there is no neighbour.
                        TimeCode Gap = TimeCode.Empty;
                        TimeCode MaxTC = TimeCode.MaxValue; 
                        Int32 dur = 0;
                        // The previous block is the one covering one unit before this start. Its
                        // own effect, measured from its start, pushes Gap forward by half its
                        // duration for CENTER or all of it for OUT. For example, a previous block
                        // starting at 200 with an OUT effect of 30 gives Gap 230.
                        TleBlock PrevBlk = TimeLine.TrackList[_tlBlk.Track].GetBlockAtTC(_tlBlk.IRQIn - 1);
                        if (PrevBlk != null)
                        {
                            Gap = PrevBlk.IRQIn;
                            if (PrevBlk.Effect != null)
                            {
                                if (PrevBlk.Effect.Pos == TimeLineConstants.EffectPosition.CENTER)
                                {
                                    dur = (Int32)PrevBlk.Effect.Duration.ToIRQ() / 2;
                                    Gap += (Int64)dur;
                                }
                                else if (PrevBlk.Effect.Pos == TimeLineConstants.EffectPosition.OUT)
                                {
                                    dur = (Int32)PrevBlk.Effect.Duration.ToIRQ();
                                    Gap += (Int64)dur;
                                }
                            }
                        }


                        // The next block is the one at this block's end. Its effect pulls MaxTC
                        // back by half its duration for CENTER or all of it for IN. For example, a
                        // next block starting at 500 with an IN effect of 40 gives MaxTC 460.
                        TleBlock NextBlk = TimeLine.TrackList[_tlBlk.Track].GetBlockAtTC(_tlBlk.IRQIn + _tlBlk.IRQDuration);
                        if (NextBlk != null)
                        {
                            MaxTC = NextBlk.IRQIn;
                            if (NextBlk.Effect != null)
                            {
                                if (NextBlk.Effect.Pos == TimeLineConstants.EffectPosition.CENTER)
                                {
                                    dur = (Int32)NextBlk.Effect.Duration.ToIRQ() / 2;
                                    MaxTC -= (Int64)dur;
                                }
                                else if (NextBlk.Effect.Pos == TimeLineConstants.EffectPosition.IN)
                                {
                                    dur = (Int32)NextBlk.Effect.Duration.ToIRQ();
                                    MaxTC -= (Int64)dur;
                                }
                            }
                        }

                        // The window start is tested against Gap with IsS and its end against
                        // MaxTC with IsG; either hit rejects the effect.
                        if (TimeCode.IsS(_tlBlk.IRQIn + Offset, Gap) || (TimeCode.IsG(_tlBlk.IRQIn + Greater, MaxTC)))
                        {
                            EffectPossible = false;      // ' overlap end
                        }
                    }

                    if (EffectPossible)
                    {
                        // Blocks on several tracks that share an element start become one
                        // transition. The first one seen supplies the element clone and the block,
                        // and later ones only add their track bit to the mask.
                        if (!listActiveTracksByTransition.ContainsKey((UInt32)_tlBlk.Elem.IRQIn))
                        {
                            listActiveTracksByTransition.Add((UInt32)_tlBlk.Elem.IRQIn, TimeLineUtil.ToTracks(_tlBlk.Track));
                            // The element is cloned before the effect fields are written below, so
                            // the stored copy keeps its previous effect type, position and
                            // duration. The new values reach the command as separate arguments.
                            listElemByTransition.Add((UInt32)_tlBlk.Elem.IRQIn, (TimelineElem)_tlBlk.Elem.Clone());
                            listTleBlockByTransition.Add((UInt32)_tlBlk.Elem.IRQIn, _tlBlk);
                        }
                        else
                        {
                            listActiveTracksByTransition[(UInt32)_tlBlk.Elem.IRQIn] |= TimeLineUtil.ToTracks(_tlBlk.Track);
                        }

                        //set effects on transition
                        if (TimeLine.TrackList[_tlBlk.Track].Type != TleTrackType.VIDEO)
                        {
                            // Non-video tracks take the possibly reduced type and their own clone
                            // of ClonedEffect without GPIs, whose Parent points back to the block.
                            _tlBlk.Elem.EffectType.Value = effectType;
                            if (ClonedEffect != null)
                            {
                                _tlBlk.Effect = (TleEffect)ClonedEffect.Clone();
                                _tlBlk.Effect.Parent = _tlBlk;
                            }
                            else
                            {
                                _tlBlk.Effect = null;
                            }
                        }
                        else
                        {
                            // Video tracks take the unreduced type and a full clone of Effect,
                            // GPIs included.
                            _tlBlk.Elem.EffectType.Value = currentEffectType;
                            if (Effect != null)
                            {
                                _tlBlk.Effect = (TleEffect)Effect.Clone();
                                _tlBlk.Effect.Parent = _tlBlk;
                            }
                            else
                            {
                                _tlBlk.Effect = null;
                            }
                        }

                        // Position and duration are the same for every track; the duration is
                        // ToIRQWithDate cast to ushort.
                        _tlBlk.Elem.EffectPos.Value = effectPos;
                        _tlBlk.Elem.EffectDuration.Value = effectDuration;

                    }
                    else
                    {
                        return TleReturnFlag.ERROR;
                    }
                }
                
                // At most 19 distinct starts are accepted. At 20 or more the blocks stay modified,
                // no command is sent and ERROR_AND_ROLLBACK is returned.
                if (listActiveTracksByTransition.Count < 20)
                {
                    //generate guid for update transition commands
                    int cpt = 1;
                    // One GUID is shared by all commands from this call, and cpt counts those
                    // commands from 1 for throttling.
                    Guid guid = Guid.NewGuid();
                    foreach (KeyValuePair<UInt32, UInt16> _pair in listActiveTracksByTransition)
                    {
                        // The track type of the first block at this start decides the effect
                        // values for the whole transition, even when merged tracks differ in type.
                        TleTrackType type = TimeLine.TrackList[listTleBlockByTransition[_pair.Key].Track].Type;

                        // effectType, effectPos and effectDuration are shared across iterations,
                        // so they are reset for each transition: non-video tracks use ClonedEffect
                        // and video tracks the original Effect.
                        if (Effect != null)
                        {
                            if (type != TleTrackType.VIDEO && ClonedEffect != null)
                            {
                                effectPos = (ushort)ClonedEffect.Pos;
                                effectDuration = (ushort)ClonedEffect.Duration.ToIRQWithDate();
                                effectType = ClonedEffect.Type;
                            }
                            else
                            {
                                effectPos = (ushort)Effect.Pos;
                                effectDuration = (ushort)Effect.Duration.ToIRQWithDate();
                                effectType = Effect.Type;
                            }
                        }
                        else
                        {
                            // The same no-effect codes as above: 0x04 for non-video tracks and
                            // 0x01 for video.
                            if (type != TleTrackType.VIDEO)
                            {
                                effectType = 0x04;
                            }
                            else
                            {
                                effectType = 0x01;
                            }

                            effectPos = 0x00;
                            effectDuration = 0;
                        }

                        // Cleared so tags from a previous iteration never carry over. Only video
                        // transitions with an effect get GPI tags.
                        tags = null;

                        //Gpistart / gpistop
                        if (Effect != null && type == TleTrackType.VIDEO)
                        {
                            // The array is sized to the number of non-null GPIs, from 0 to 2, and
                            // filled start tag first, then end tag.
                            int size = 0;

                            if (Effect.GpiStart != null) size++;
                            if (Effect.GpiEnd != null)   size++;

                            tags = new TimelineTag[size];
                            size = 0;

                            if (Effect.GpiStart != null)
                            {
                                // The start GPI sits at the window start relative to the cut:
                                // minus the duration for IN, minus half for CENTER, 0 for OUT.
                                int delay = 0;
                                if (Effect.Pos == TimeLineConstants.EffectPosition.IN)
                                {
                                    delay = -effectDuration;
                                }
                                else if (Effect.Pos == TimeLineConstants.EffectPosition.CENTER)
                                {
                                    delay = -effectDuration / 2;
                                }
                                else if (Effect.Pos == TimeLineConstants.EffectPosition.OUT)
                                {
                                    delay = 0;
                                }
                                TimelineTag tag = new TimelineTag();

                                tag.SerialNum.Value = (int)TimeLine.TimeLineReference.LsmSerialNum.Value;
                                // The tag track is the first selected track, not the transition's
                                // own track mask.
                                tag.TrackNum.Value = TimeLineUtil.ToTracks(m_controller.GetFirstSelectedTracks());
                                tag.IRQIn.Value = _pair.Key;
                                tag.Type.Value = 0x10;
                                // GPIAdvance moves the tag earlier. For example, CENTER with
                                // duration 50 and GPIAdvance 5 gives -30 for the start tag and 20
                                // for the end tag. Type 0x10 is used by both tags built here.
                                tag.Offset.Value = delay - _param.Effect.GPIAdvance;
                                tag.TimelineNum.Value = (UInt16)TimeLine.TimeLineReference.LsmTimeLineNum.Value;
                                byte[] Temp = new Byte[TimelineTag.TAG_MAX_PARAM_SIZE];
                                Temp[0] = Convert.ToByte(Effect.GpiStart.GpiNum);
                                Temp[1] = Convert.ToByte(Effect.GpiStart.GpiType);
                                // The pulse duration goes through a signed 16-bit conversion here,
                                // whereas Replace uses the unsigned one.
                                byte[] Pdu = RenlaNix.CConvert.Converter.Int16ToByteArray((Int16)Effect.GpiStart.PulseDuration);
                                Temp[2] = Pdu[0];
                                Temp[3] = Pdu[1];
                                tag.Param = Temp;

                                tags[size] = tag;

                                // The tag is also attached to the first block's element and to
                                // TagGPIFXList, which is where the clean-up at the top of the
                                // method finds it next time. This happens whether or not commands
                                // are sent.
                                TimelineElem telem = listTleBlockByTransition[_pair.Key].Elem;

                                if (telem.TagsEffectGPI == null)
                                {
                                    telem.TagsEffectGPI = new List<TimelineTag>();
                                }

                                telem.TagsEffectGPI.Add(tag);
                                TimeLine.TagGPIFXList.Add(new TleTagSelection(tag, listTleBlockByTransition[_pair.Key]));

                                size++;
                            }

                            if (Effect.GpiEnd != null)
                            {
                                // The end GPI sits at the window end: 0 for IN, plus half the
                                // duration for CENTER, plus the full duration for OUT.
                                int delay = 0;
                                if (Effect.Pos == TimeLineConstants.EffectPosition.IN)
                                {
                                    delay = 0;
                                }
                                else if (Effect.Pos == TimeLineConstants.EffectPosition.CENTER)
                                {
                                    delay = effectDuration / 2;
                                }
                                else if (Effect.Pos == TimeLineConstants.EffectPosition.OUT)
                                {
                                    delay = effectDuration;
                                }
                                TimelineTag tag = new TimelineTag();
                                tag.SerialNum.Value = (int)TimeLine.TimeLineReference.LsmSerialNum.Value;
                                tag.TrackNum.Value = TimeLineUtil.ToTracks(m_controller.GetFirstSelectedTracks());
                                tag.IRQIn.Value = _pair.Key;
                                tag.Type.Value = 0x10;
								tag.Offset.Value = delay - _param.Effect.GPIAdvance;
                                tag.TimelineNum.Value = (UInt16)TimeLine.TimeLineReference.LsmTimeLineNum.Value;
                                byte[] Temp = new Byte[TimelineTag.TAG_MAX_PARAM_SIZE];
                                Temp[0] = Convert.ToByte(Effect.GpiEnd.GpiNum);
                                Temp[1] = Convert.ToByte(Effect.GpiEnd.GpiType);
                                byte[] Pdu = RenlaNix.CConvert.Converter.Int16ToByteArray((Int16)Effect.GpiEnd.PulseDuration);
                                Temp[2] = Pdu[0];
                                Temp[3] = Pdu[1];
                                tag.Param = Temp;
								tags[size] = tag;
                                
                                TimelineElem telem = listTleBlockByTransition[_pair.Key].Elem;

                                if (telem.TagsEffectGPI == null)
                                {
                                    telem.TagsEffectGPI = new List<TimelineTag>();
                                }

                                telem.TagsEffectGPI.Add(tag);
                                TimeLine.TagGPIFXList.Add(new TleTagSelection(tag, listTleBlockByTransition[_pair.Key]));
                                size++;
                            }

                            // An empty array is passed on as null.
                            if (tags.Length == 0)
                            {
                                tags = null;
                            }
                        }


                        //Ajout de la commande pour cet effet
                        if (_sendCommand)
                        {
                            // The check runs before each send, so a failure part-way leaves the
                            // earlier commands queued and skips the EndMultipleCommand.
                            if (!CheckTimeLineAndRollBack())
                            {
                                return TleReturnFlag.ERROR_AND_ROLLBACK;
                            }

                            // The two 600 values take the positions that
                            // UpdateTransitionCommandFactory names _speedN and _speedD.
                            UpdateTransitionCommand command = new UpdateTransitionCommand(
                                listElemByTransition[_pair.Key],
                                effectDuration,
                                effectType,
                                effectPos,
                                600,
                                600,
                                _pair.Value,
                                tags);

                            // Multiple-command mode is set when it is forced or when the call
                            // yields more than one transition.
                            if (_forceMultipleCommand || listActiveTracksByTransition.Count > 1)
                            {
                                command.MultipleCommand = true;
                            }

                            // Pauses 125 ms before the 5th, 10th and every later fifth command.
                            if (cpt % 5 == 0)
                            {
                                System.Threading.Thread.Sleep(125);
                            }

                            command.TransitionGUID = guid;

                            // Only the first command may be undoable; the flag is cleared after
                            // it.
                            m_controller.ITimeLineController.AddCommand(command, _undoable);
                            _undoable = false;
                            cpt++;
                        }
                    }

                    // The closing EndMultipleCommand is sent only for more than one transition, so
                    // a forced multiple command on a single transition is not closed here.
                    if (_sendCommand && listActiveTracksByTransition.Count > 1)
                    {
                        //Send EndMultipleCommand
                        EndMultipleCommand _emp = new EndMultipleCommand();
                        m_controller.ITimeLineController.AddCommand(_emp, false, false);
                    }
                }
                else
                {
                    return TleReturnFlag.ERROR_AND_ROLLBACK;
                }

                return TleReturnFlag.SUCCESS;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);               
            }
            return TleReturnFlag.ERROR;
        }

        /// <summary>
        /// Virtual hook that builds an UpdateTransitionCommand from the same arguments in the same
        /// order. A throw is logged and null returned, so callers must handle null.
        /// </summary>
        protected virtual TimeLineCommand UpdateTransitionCommandFactory(
            TimelineElem _elem,
            UInt16 _effectDuration,
            Byte _effectType,
            UInt16 _effectPos,
            Int16 _speedN,
            UInt16 _speedD,
            UInt16 _tracks,
            TimelineTag[] _gpis,
            TleTransitionEffectParam _EffectParams)
        {
            try
            {
                return new UpdateTransitionCommand(_elem, _effectDuration, _effectType, _effectPos, _speedN, _speedD, _tracks, _gpis);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        #endregion
        #endregion

        #region Next / Prev TRANSITION

        #region Public Methods
        /// <summary>
        /// Returns the earliest end of the block under _currentTC across the considered tracks.
        /// Tracks whose current block is the last one, or with no block at that timecode, are
        /// skipped, and null is returned if every track is skipped.
        /// </summary>
        public TimeCode GetNextTransition(TimeCode _currentTC, Boolean _checkActiveTracks)
        {
            TleBlock curBlock = null;
            TleBlock curBlock2;
            TimeCode nextTransition = null;
            try
            {
                foreach (TleTrack track in TimeLine.TrackList)
                {
                    if (track.Active || !_checkActiveTracks)
                    {
                        // The index and the second block returned by GetBlockAtTC are not used
                        // here.
                        curBlock = track.GetBlockAtTC(_currentTC, out Int32 temp, out curBlock2);
                        if (curBlock != null && !curBlock.IsLastBC)
                        {
                            if (nextTransition == null)
                            {
                                // Keeps the smallest block end. For example, blocks ending at 120
                                // and 80 on two considered tracks give 80.
                                nextTransition = curBlock.IRQIn + curBlock.IRQDuration;
                            }
                            else
                            {
                                TimeCode next = curBlock.IRQIn + curBlock.IRQDuration;
                                if (next < nextTransition)
                                {
                                    nextTransition = next;
                                }
                            }
                        }
                    }
                }

                if (nextTransition != null)
                {
                    return nextTransition;
                }
            }
            catch (Exception ex)
            {
                // A logged exception also ends in null.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Single-track variant: returns the end of the block under _currentTC on _track, with that
        /// block and its index in the out parameters. Returns null, with _curBlock null and
        /// _curIndex -1, when that block is the last one or an exception is logged.
        /// </summary>
        public TimeCode GetNextTransition(TimeCode _currentTC, Int32 _track, out TleBlock _curBlock, out Int32 _curIndex)
        {
            TleBlock curBlock = null;
            TimeCode nextTransition = null;

            // The out values are set before the try so they hold these defaults on every return
            // path.
            _curBlock = null;
            _curIndex = -1;
            try
            {
                TleBlock curBlock2;
                TleTrack track = TimeLine.TrackList[_track];
                curBlock = track.GetBlockAtTC(_currentTC, out Int32 _curIndexNext, out curBlock2);
                if (!curBlock.IsLastBC)
                {
                    if (nextTransition == null)
                    {
                        nextTransition = curBlock.IRQIn + curBlock.IRQDuration ;
                        _curBlock = curBlock;
                        _curIndex = _curIndexNext;
                    }
                    else
                    {
                        TimeCode next = curBlock.IRQIn + curBlock.IRQDuration;
                        if (next < nextTransition)
                        {
                            nextTransition = next;
                            _curBlock = curBlock;
                            _curIndex = _curIndexNext;
                        }
                    }
                }

                if (nextTransition != null)
                {
                    return nextTransition;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Returns the latest start among the blocks covering one unit before _currentTC on the
        /// considered tracks, so a timecode exactly on a cut steps back to the previous block.
        /// Returns Empty when nothing is found or _currentTC is not past Empty, and null only after
        /// a logged exception.
        /// </summary>
        public TimeCode GetPrevTransition(TimeCode _currentTC, Boolean _checkActiveTracks)
        {
            TleBlock curBlock = null;
            TleBlock curBlock2;
            TimeCode prevTransition = null;
            try
            {
                foreach (TleTrack track in TimeLine.TrackList)
                {
                    if (track.Active || !_checkActiveTracks)
                    {
                        if (_currentTC > TimeCode.Empty)
                        {
                            // For example, at 100 with a block from 60 to 100 on one track and a
                            // block from 90 to 150 on another, the lookup at 99 finds starts 60
                            // and 90 and keeps 90.
                            TimeCode time = _currentTC - 1;
                            curBlock = track.GetBlockAtTC(time, out Int32 temp, out curBlock2);
                            if (curBlock != null)
                            {
                                if (prevTransition == null)
                                {
                                    prevTransition = curBlock.IRQIn;
                                }
                                else
                                {
                                    TimeCode next = curBlock.IRQIn;
                                    if (next > prevTransition)
                                    {
                                        prevTransition = next;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // At or before Empty there is nothing earlier, so the result is Empty.
                            prevTransition = (TimeCode)TimeCode.Empty.Clone();
                        }
                    }
                }

                if (prevTransition != null)
                {
                    return prevTransition;
                }
                // When no considered track has a block there, the result is Empty rather than
                // null.
                return (TimeCode)TimeCode.Empty.Clone();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Single-track variant of the search above. The out parameters are filled only when a
        /// block covers one unit before _currentTC; otherwise the result is Empty with _curBlock
        /// null and _curIndex -1, and it is null after a logged exception.
        /// </summary>
        public TimeCode GetPrevTransition(TimeCode _currentTC, Int32 _track, out TleBlock _curBlock, out Int32 _curIndex)
        {
            TleBlock curBlock = null;
            TleBlock curBlock2;
            TimeCode prevTransition = null;
            _curBlock = null;
            _curIndex = -1;
            try
            {
                TleTrack track = TimeLine.TrackList[_track];
                if (_currentTC > TimeCode.Empty)
                {
                    // The same one-unit step back, so a timecode on a cut yields the block that
                    // ends there.
                    TimeCode time = _currentTC - 1;
                    curBlock = track.GetBlockAtTC(time, out Int32 _curIndexPrev, out curBlock2);
                    if (curBlock != null)
                    {
                        if (prevTransition == null)
                        {
                            prevTransition = curBlock.IRQIn;
                            _curBlock = curBlock;
                            _curIndex = _curIndexPrev;
                        }
                        else
                        {
                            TimeCode next = curBlock.IRQIn;
                            if (next > prevTransition)
                            {
                                prevTransition = next;
                                _curBlock = curBlock;
                                _curIndex = _curIndexPrev;
                            }
                        }
                    }
                }
                else
                {
                    prevTransition = (TimeCode)TimeCode.Empty.Clone();
                }

                if (prevTransition != null)
                {
                    return prevTransition;
                }
                return (TimeCode)TimeCode.Empty.Clone();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        #endregion

        #endregion
    }
}
