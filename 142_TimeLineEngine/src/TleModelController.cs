/*
 * Applies timeline edits to blocks on a track: extending or shortening a block's right edge,
 * rolling the cut between two blocks, slipping a block's source points, sliding a block while its
 * neighbours absorb the change, and forwarding block splits. Each edit first clears transition
 * effects on the blocks it touches, then rewrites timecodes and durations and shifts attached
 * tags. It then builds an undo command returned through an out parameter. When _sendCommand is
 * set, the command reaches m_controller only after CheckTimeLineAndRollBack accepts the new
 * timeline state. Results are TleReturnFlag combinations, and caught exceptions are logged and
 * mapped to ERROR flags.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using TimeLine_Engine;

using CLog = Log.CLog;
using TleDataClasses;
using TimeLineObjects;
using TimeLineObjects.Commands;
using IpdDataObject;
using LorviDor;
using RenlaNix;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public abstract partial class TleModel : IDisposable
    {
        #region Events


        /// <summary>
        /// Moves the right edge of _b. _type picks what changes: IN_OUT recomputes the source
        /// duration from the new end, OUT keeps the source duration so only the timeline span (and
        /// so the speed) changes, and SPEED applies _speedN/_speedD. _insertMode then picks how the
        /// rest of the track reacts. With _IRQOut equal to uint.MaxValue, an UpdateSpeedCommand is
        /// recorded instead of a ResizeElemCommand.
        /// </summary>
        public TleReturnFlag ResizeRightBlock(
            TleBlock _b, 
            UInt32 _IRQOut,
            TimeLineConstants.Modes _insertMode,
            out TimeLineCommand _cmd,
            Int16 _speedN, UInt16 _speedD,
            ExtendType _type,
            bool _fromMergeBlack,
            bool _sendCommand,
            bool _toUndo)
        {
            // Assigned before anything else so every early error return leaves the caller with a
            // null command.
            _cmd = null;

            try
            {
                // Snapshots of the element, durations, out point and speed taken before any
                // change; they feed the undo command and the MOVE-mode restore further down.
                TimelineElem tempElem = (TimelineElem)_b.Elem.Clone();
                TimeCode tempDuration = (TimeCode)_b.FieldDuration.Clone();
                TimeCode tempIRQDuration = (TimeCode)_b.IRQDuration.Clone();
                TimeCode tempTCOut = (TimeCode)_b.TCOut.Clone();
                var tempSpeedN = _b.SpeedN;
                var tempSpeedD = _b.SpeedD;

                // Stays null if _type matches none of the three branches below.
                TimeCode tcDurationWish = null;


                // Only IN_OUT and OUT make _IRQOut even; the SPEED path leaves it untouched, so a
                // uint.MaxValue value reaches the command choice at the end unchanged.
                if (_type == ExtendType.IN_OUT)
                {
                    //Détermination de la limite (sans trous)
                    SetEven(ref _IRQOut);
                    UInt32 temp_tcout = _IRQOut;
                    UInt32 clipLimit = _b.TC2IRQ(_b.ClipLimitOut);
                    // Compares against the clip limit with its low bit dropped. For example, if
                    // ClipLimitOut converts to IRQ 1001 and the request is 1000, the duration is
                    // taken from ClipLimitOut itself rather than from IRQ2TC(1000).
                    if (temp_tcout == (clipLimit - clipLimit % 2))
                    {
                        tcDurationWish = TimeCode.SubTimeCode(_b.ClipLimitOut, _b.TCIn);
                    }
                    else
                    {
                        tcDurationWish = TimeCode.SubTimeCode(_b.IRQ2TC(_IRQOut), _b.TCIn);
                    }
                    // The duration above is computed from the requested IRQ after it is made
                    // even, so it matches the stored end point.
                }
                else if (_type == ExtendType.OUT)
                {
                    // A copy is used so that assigning FieldDuration later does not hand the same
                    // object back to the block.
                    tcDurationWish = (TimeCode)_b.FieldDuration.Clone();
                    SetEven(ref _IRQOut);
                }
                else if (_type == ExtendType.SPEED)
                {
                    // Speed changes keep the source duration; only the effective timeline duration
                    // is recomputed from the new ratio.
                    tcDurationWish = (TimeCode)_b.FieldDuration.Clone();
                }


                //Si pas égalité nette entre IRQIn et IRQOut, return
                if (tcDurationWish == tempDuration &&
                    _speedD == _b.SpeedD &&
                    _speedN == _b.SpeedN &&
                    _IRQOut == (_b.IRQIn.ToIRQWithDate() + _b.IRQDuration.ToIRQWithDate()))
                {
                    // Nothing would change (same duration, same speed, same end), so the edit is
                    // refused with ERROR_EQUAL_IN_OUT before any block is touched.
                    return TleReturnFlag.IN_ONLY | TleReturnFlag.ERROR_EQUAL_IN_OUT;
                }


                //on supprime le précédent fondu enchainé et on écrit le nouveau
                if (_type == ExtendType.IN_OUT)
                {
                    // When called from a black-merge, the neighbour's effect is left in place;
                    // otherwise the transition on the block right after _b is cleared because its
                    // cut point moves.
                    if (!_fromMergeBlack)
                    {

                        TleBlock nextBlock = null;
                        List<TleBlock> updateList = new List<TleBlock>();
                        //fondu droit
                        nextBlock = m_TimeLine.TrackList[_b.Track].GetBlockAtTC(_b.IRQIn + _b.IRQDuration + 1);

                        // The block found one IRQ past _b's current end is the next block on the
                        // track, if there is one.
                        if (nextBlock != null && !updateList.Contains(nextBlock))
                        {
                            updateList.Add(nextBlock);
                        }

                        foreach(TleBlock blk in updateList)
                        {
                            blk.ClearEffect();
                        }
                    }

                    // Source duration, source out point and speed are set together:
                    // SetSpeedAndEffectiveDuration gets the source length in IRQ and the new
                    // timeline span (_IRQOut minus IRQIn), from which the speed follows.
                    _b.FieldDuration = tcDurationWish;
                    _b.TCOut = _b.TCIn + tcDurationWish;
                    _b.SetSpeedAndEffectiveDuration(tcDurationWish.ToIRQWithDate(), _IRQOut - _b.IRQIn.ToIRQWithDate(), m_TimeLine.Format);
                }
                //on supprime le précédent fondu enchainé et on écrit le nouveau
                else if (_type == ExtendType.OUT)
                {
                    TleBlock nextBlock = null;
                    List<TleBlock> updateList = new List<TleBlock>();
                    //fondu droit
                    nextBlock = m_TimeLine.TrackList[_b.Track].GetBlockAtTC(_b.IRQIn + _b.IRQDuration + 1);

                    if (nextBlock != null && !updateList.Contains(nextBlock))
                    {
                        updateList.Add(nextBlock);
                    }

                    foreach (TleBlock blk in updateList)
                    {
                        blk.ClearEffect();
                    }



                    // tcDurationWish is the unchanged source duration here, so only the timeline
                    // span passed below differs and the block's speed absorbs the change.
                    _b.FieldDuration = tcDurationWish;

                    _b.TCOut = _b.TCIn + tcDurationWish;
                    _b.SetSpeedAndEffectiveDuration(tcDurationWish.ToIRQWithDate(), _IRQOut - _b.IRQIn.ToIRQWithDate(), m_TimeLine.Format);
                }
                else if (_type == ExtendType.SPEED)
                {


                    // Effects are cleared only when the ratio really changes; 1/2 and 2/4 compare
                    // equal, so in that case both transitions stay.
                    if ((double)_b.SpeedN / (double)_b.SpeedD != (double)_speedN / (double)_speedD)
                    {
                        TleBlock nextBlock = null;
                        List<TleBlock> updateList = new List<TleBlock>();
                        updateList.Add(_b);
                        //fondu droit
                        nextBlock = m_TimeLine.TrackList[_b.Track].GetBlockAtTC(_b.IRQIn + _b.IRQDuration + 1);

                        if (nextBlock != null && !updateList.Contains(nextBlock))
                        {
                            updateList.Add(nextBlock);
                        }

                        foreach (TleBlock blk in updateList)
                        {
                            blk.ClearEffect();
                        }


                    }


                    // Recomputes the block's timeline duration from the new speed ratio.
                    _b.SetSpeedAndEffectiveDuration(_speedN, _speedD, m_TimeLine.Format);

                    // A non-black block shorter than TleController.MinClipLength after the speed
                    // change is reported as too small.
                    if (_b.IRQDuration < TleController.MinClipLength && !_b.IsBlackClip)
                    {
                        return TleReturnFlag.IN_ONLY | TleReturnFlag.ERROR_BLOCK_TOO_SMALL;
                    }


                }

                // Position of _b in its track list, used by InsertAfterBlock and
                // OverwriteAfterBlock to reach the blocks after it.
                int index = m_TimeLine.TrackList[_b.Track].BlockList.IndexOf(_b);

                // Level-in tags are only shifted for IN_OUT edits and never on black clips.
                if (_b.Elem.TagsLevelIn != null && !_b.IsBlackClip)
                {
                    if (_type == ExtendType.IN_OUT)
                        ShiftTags(_b, _b.Elem.TagsLevelIn, 0, false, TimeLineConstants.TagType.LEVELIN);

                }

                // OVERWRITE: the effect is dropped if the shortened block can no longer hold its
                // part of it.
                if (_insertMode == TimeLineConstants.Modes.OVERWRITE)
                {
                    if (_b.Effect != null)
                    {
                        UInt32 nul = 0;
                        // Part of the effect lying inside this block: all of it for OUT, none for
                        // IN, half for CENTER. For example, a CENTER effect of 50 IRQ needs 25, so
                        // a block left with 20 IRQ loses it.
                        if (_b.Effect.Pos == TimeLineConstants.EffectPosition.OUT)
                        {
                            nul = _b.Effect.Duration.ToIRQWithDate();
                        }
                        else if (_b.Effect.Pos == TimeLineConstants.EffectPosition.IN)
                        {
                            nul = 0;
                        }
                        else if (_b.Effect.Pos == TimeLineConstants.EffectPosition.CENTER)
                        {
                            nul = _b.Effect.Duration.ToIRQWithDate() / 2;
                        }

                        if (_b.IRQDuration.ToIRQWithDate() <= nul)
                        {
                            _b.ClearEffect();
                        }
                    }


                    // A null result from InsertAfterBlock is reported as ERROR_BLOCK_TOO_SMALL.
                    if (InsertAfterBlock(_b, index) == null)
                    {
                        return TleReturnFlag.IN_ONLY | TleReturnFlag.ERROR_BLOCK_TOO_SMALL;
                    }

                    // Passes old duration minus new duration; for example, shrinking from 200 to
                    // 150 IRQ gives 50.
                    UpdateLastBC(_b.Track, TimeCode.SubTimeCode(tempIRQDuration, _b.IRQDuration));
                }
                else if (_insertMode == TimeLineConstants.Modes.MOVE)
                {
                    // On failure, the field duration, TCOut, speed and effective duration are
                    // restored from the copies taken at the start.
                    if (!OverwriteAfterBlock(_b, index, out _, _fromMergeBlack, _type == ExtendType.SPEED, null))
                    {
                        // Restores the fields taken at the start, so a refused MOVE leaves the
                        // block's timing as it was.
                        _b.FieldDuration = tempDuration;
                        _b.TCOut = tempTCOut;
                        _b.SetSpeedAndEffectiveDuration(tempSpeedN, tempSpeedD, m_TimeLine.Format);
                        return TleReturnFlag.IN_ONLY | TleReturnFlag.ERROR_BLOCK_TOO_SMALL;
                    }
                }



                //Log.
                CLog.Log.AddLog(TleModel.m_LogType, "ResizeRightBlock (ID = "
                    + tempElem.ID
                    + ", IRQ = " + _IRQOut
                    + ", " + _insertMode + ")");

                //Commande pour annuler.
                if (_IRQOut != uint.MaxValue)
                {
                    // Signed change of the source out point: new TCOut minus old, negated when the
                    // subtraction reports Negative.
                    TimeCode tc = TimeCode.SubTimeCode(_b.TCOut, tempTCOut);
                    int timeCode = (int)tc.ToIRQWithDate() * (tc.Negative ? -1 : 1);

                    // Change of the timeline end in IRQ. For example, an old end of 1000 (IRQIn +
                    // old IRQDuration) and _IRQOut 1040 give 40.
                    int timeIRQ = (int)(_IRQOut - TimeCode.AddTimeCode(_b.IRQIn, tempIRQDuration).ToIRQWithDate());

                    ushort targetTrack = TimeLineUtil.ToTracks(_b.Track);

                    ResizeElemCommand cmd2 = new ResizeElemCommand(tempElem, ResizeElemCommand.EXTEND_OUT,
                                                        timeCode, timeIRQ, _insertMode, targetTrack);

                    // The old end is stored on the command so the resize can be reversed to that
                    // point.
                    cmd2.OldIRQ = TimeCode.AddTimeCode(_b.IRQIn, tempIRQDuration).ToIRQWithDate();
                    _cmd = cmd2;
                    // The command is always returned through _cmd; it is only queued, with
                    // _toUndo, when _sendCommand is set and the timeline check passes.
                    if (_sendCommand)
                    {
                        /*
                         * Check if timeline still valid, otherwise rollback.
                         * */
                        if (!CheckTimeLineAndRollBack())
                        {
                            return TleReturnFlag.ERROR_TIMELINE_INVALID | TleReturnFlag.IN_ONLY;
                        }
                        else
                        {
                            this.m_controller.ITimeLineController.AddCommand(cmd2, _toUndo);
                        }
                    }
                }
                else
                {
                    // Speed-only change: the command carries the element and the new ratio rather
                    // than edge positions.
                    UpdateSpeedCommand cmd = new UpdateSpeedCommand(
                        _b.Elem,
                        _insertMode,
                        _speedN, _speedD,
                        TimeLineUtil.ToTracks(_b.Track));

                    _cmd = cmd;
                    if (_sendCommand)
                    {
                        /*
                        * Check if timeline still valid, otherwise rollback.
                        * */
                        if (!CheckTimeLineAndRollBack())
                        {
                            return TleReturnFlag.ERROR_TIMELINE_INVALID | TleReturnFlag.IN_ONLY;
                        }
                        else
                        {
                            this.m_controller.ITimeLineController.AddCommand(cmd, _toUndo);
                        }
                    }
                }

                // Debug-only consistency check that the track's blocks are still in order after
                // the edit.
                if (TleConfig.DEBUG_INFOS
                    && !m_TimeLine.TrackList[_b.Track].CheckBlocksSorted())
                {
                    MessageBox.Show(null,
                                    "List not sorted anymore",
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                return TleReturnFlag.OK;
            }
            catch (Exception ex)
            {
                // Any exception ends here and is reported as ERROR | IN_ONLY.
                Log.CLog.Log.AddException(TleModel.m_LogType, ex);
            }
            return TleReturnFlag.ERROR | TleReturnFlag.IN_ONLY; ;
        }

        /// <summary>
        /// Moves the cut between _b and _b2 to _IRQ. Whichever edge actually moves is resized in
        /// MOVE mode, and a RollCommand built from both original elements is returned or queued.
        /// </summary>
        public TleReturnFlag Roll(TleBlock _b, TleBlock _b2, UInt32 _IRQ, out RollCommand _cmd, bool _sendCommand)
        {
            _cmd = null;
            try
            {
                // Made even first so both the resize and the recorded command use the same point.
                SetEven(ref _IRQ);

                // Clones taken before either block changes; the RollCommand is built from these
                // originals.
                TimelineElem origElem1 = (TimelineElem)_b.Elem.Clone();
                TimelineElem origElem2 = (TimelineElem)_b2.Elem.Clone();

                TimeLineCommand cmd2 = null;
                TleReturnFlag resizeFlag;

                // A target past _b2's start extends _b to the right; otherwise _b2's left edge is
                // moved.
                if (_IRQ > _b2.IRQIn.ToIRQWithDate())
                {
                    resizeFlag = ResizeRightBlock(_b, _IRQ, TimeLineConstants.Modes.MOVE, out cmd2, ExtendType.IN_OUT, false);
                }
                else
                {
                    resizeFlag = ResizeLeftBlock(_b2, _IRQ, TimeLineConstants.Modes.MOVE, out cmd2, ExtendType.IN_OUT, false);
                }

                // Any failure flag from the resize is passed back unchanged and no command is
                // built.
                if (TleReturnFlagHelper.IsFailed(resizeFlag))
                {
                    return resizeFlag;
                }

                ushort targetTrack = TimeLineObjects.TimeLineUtil.ToTracks(_b.Track);

                // The command takes its track from _b; _b and _b2 are expected to be on the same
                // track.
                RollCommand cmd = new RollCommand(origElem1, origElem2, _IRQ, targetTrack);
                _cmd = cmd;
                if (_sendCommand)
                {
                    /*
                     * Check if timeline still valid, otherwise rollback.
                     * */
                    if (!CheckTimeLineAndRollBack())
                    {
                        return TleReturnFlag.ERROR_TIMELINE_INVALID | TleReturnFlag.IN_ONLY;
                    }
                    else
                    {
                        this.m_controller.ITimeLineController.AddCommand(cmd);
                    }
                }

                return TleReturnFlag.OK;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(TleModel.m_LogType, ex);
            }
            return TleReturnFlag.ERROR | TleReturnFlag.IN_ONLY; ;
        }

        /// <summary>
        /// Shifts the source in and out points of _b by _offset while its place on the timeline
        /// (IRQIn) stays, then moves the block's tags by the same amount and records a SlipCommand.
        /// </summary>
        public TleReturnFlag Slip(TleBlock _b, TimeCode _offset, out SlipCommand _cmd, bool _sendCommand)
        {
            _cmd = null;
            try
            {

                // The offset object itself is adjusted in place, so every later use below sees the
                // even value.
                SetEven(_offset);

                //on supprime le précédent fondu enchainé et on écrit le nouveau
                TleBlock nextBlock = null;
                // The block's own transition and the next block's transition are cleared because
                // the material at the cut changes.
                List<TleBlock> updateList = new List<TleBlock>();
                updateList.Add(_b);
                //fondu droit
                nextBlock = m_TimeLine.TrackList[_b.Track].GetBlockAtTC(_b.IRQIn + _b.IRQDuration + 1);

                if (nextBlock != null && !updateList.Contains(nextBlock))
                {
                    updateList.Add(nextBlock);
                }

                foreach (TleBlock blk in updateList)
                {
                    blk.ClearEffect();
                }



                // TimeCode arithmetic here takes an unsigned magnitude, so the sign of _offset
                // chooses between subtracting and adding.
                if (_offset.Negative)
                {
                    _b.TCIn -= (uint)_offset.ToIRQWithDate();
                    _b.TCOut -= (uint)_offset.ToIRQWithDate();
                }
                else
                {
                    _b.TCIn += (uint)_offset.ToIRQWithDate();
                    _b.TCOut += (uint)_offset.ToIRQWithDate();
                }

                // Swap, level-in, GPI and locator tags each move by the offset, shifted forward
                // when the offset is positive; swap tags use an overload that also takes a command
                // type.
                if (_b.Elem != null)
                {
                    if (_b.Elem.TagsSwap != null)
                    {

                        ShiftTags(_b, _b.Elem.TagsSwap, _offset.ToIRQWithDate(), !_offset.Negative, false,
                            TimeLineCommand.CommandType.SWAP_TAG, TimeLineConstants.TagType.SWAP);
                    }

                    if (_b.Elem.TagsLevelIn != null)
                    {
                        ShiftTags(_b, _b.Elem.TagsLevelIn, _offset.ToIRQWithDate(), !_offset.Negative, TimeLineConstants.TagType.LEVELIN);
                    }

                    if (_b.Elem.TagsGPI != null)
                    {
                        ShiftTags(_b, _b.Elem.TagsGPI, _offset.ToIRQWithDate(), !_offset.Negative, TimeLineConstants.TagType.GPI);

                    }

                    if (_b.Elem.Locators != null)
                    {
                        ShiftTags(_b, _b.Elem.Locators, _offset.ToIRQWithDate(), !_offset.Negative, TimeLineConstants.TagType.LOCATOR);
                    }

                }

                ushort targetTrack = TimeLineObjects.TimeLineUtil.ToTracks(_b.Track);
                // Signed offset for the command. For example, a Negative offset of 10 IRQ is
                // recorded as -10.
                int ofs = (int)_offset.ToIRQWithDate();
                if (_offset.Negative)
                    ofs *= -1;

                SlipCommand cmd = new SlipCommand(
                    _b.Elem,
                    ofs,
                    targetTrack);

                _cmd = cmd;

                // The command is queued only if the timeline check after the edit succeeds.
                if (_sendCommand)
                {
                    /*
                     * Check if timeline still valid, otherwise rollback.
                     * */
                    if (!CheckTimeLineAndRollBack())
                    {
                        return TleReturnFlag.ERROR_TIMELINE_INVALID | TleReturnFlag.IN_ONLY;
                    }
                    else
                    {
                        this.m_controller.ITimeLineController.AddCommand(cmd);
                    }
                }

                return TleReturnFlag.OK;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(TleModel.m_LogType, ex);
            }
            return TleReturnFlag.ERROR | TleReturnFlag.IN_ONLY; ;
        }


        /// <summary>
        /// Moves _b3 on the timeline by _offset. _b's end is set to _b3's new start, and _b2 keeps
        /// its end while its start moves by the same offset. A SlideCommand holding _b3's original
        /// element is recorded.
        /// </summary>
        public TleReturnFlag Slide(TleBlock _b, TleBlock _b2, TleBlock _b3, TimeCode _offset, out SlideCommand _cmd, bool _sendCommand)
        {
            _cmd = null;
            try
            {
                // A non-negative offset is increased by one before being made even; for example,
                // +4 becomes 5 before SetEven.
                if (!_offset.Negative)
                {
                    _offset += 1;
                }


                SetEven(_offset);

                // _b3's element before the slide, stored in the command.
                TimelineElem temp = (TimelineElem)_b3.Elem.Clone();

                //on supprime le précédent fondu enchainé et on écrit le nouveau
                List<TleBlock> updateList = new List<TleBlock>();
                // Effects on _b2 and _b3 are cleared; _b's effect is only checked after its new
                // length is known.
                updateList.Add(_b2);
                updateList.Add(_b3);

                foreach (TleBlock blk in updateList)
                {
                    blk.ClearEffect();
                }

                // New start of _b3; it also becomes the new end of _b.
                UInt32 newIRQIn = TimeCode.AddTimeCode(_b3.IRQIn, _offset).ToIRQWithDate();

                //Changement des timecodes de la premiere
                //entrée
                TimeCode fieldDuration = TimeCode.SubTimeCode(_b.IRQ2TC(newIRQIn), _b.TCIn);
                // _b's source duration is measured from its TCIn to the source point at the new
                // end, and its timeline span runs from IRQIn to newIRQIn.
                _b.FieldDuration = fieldDuration;
                _b.TCOut = _b.TCIn + fieldDuration;
                _b.SetSpeedAndEffectiveDuration(fieldDuration.ToIRQWithDate(), newIRQIn - _b.IRQIn.ToIRQWithDate(), m_TimeLine.Format);

                //Changement des timecodes de la deuxieme

                UInt32 newIRQOut = TimeCode.AddTimeCode(_b2.IRQIn, _offset).ToIRQWithDate();
                // _b2 keeps its source out point; its source in point is pulled back so the source
                // duration matches the new start.
                fieldDuration = TimeCode.SubTimeCode(_b2.TCOut, _b2.IRQ2TC(newIRQOut));
                _b2.FieldDuration = fieldDuration;
                _b2.TCIn = TimeCode.SubTimeCode(_b2.TCOut, fieldDuration);

                UInt32 irqDur = fieldDuration.ToIRQWithDate();
                // The old end of _b2 is read here, before IRQIn is reassigned below; the new
                // timeline span is that end minus newIRQOut, so the block's end stays fixed.
                UInt32 th = _b2.IRQIn.ToIRQWithDate();
                th += _b2.IRQDuration.ToIRQWithDate();
                _b2.SetSpeedAndEffectiveDuration(irqDur, th - newIRQOut, m_TimeLine.Format);


                // A fresh TimeCode in the timeline format carries the new start.
                TimeCode tn = new TimeCode(m_TimeLine.Format);
                tn.SetIRQ(newIRQOut);
                _b2.IRQIn = tn;

                _b2.ClearEffect();

                // Moves _b3 by the offset; its duration is not changed.
                _b3.IRQIn = TimeCode.AddTimeCode(_b3.IRQIn, _offset);


                // Same rule as in ResizeRightBlock: the effect goes if _b no longer holds its part
                // of it (full for OUT, none for IN, half for CENTER).
                if (_b.Effect != null)
                {
                    UInt32 nul = 0;
                    if (_b.Effect.Pos == TimeLineConstants.EffectPosition.OUT)
                    {
                        nul = _b.Effect.Duration.ToIRQWithDate();
                    }
                    else if (_b.Effect.Pos == TimeLineConstants.EffectPosition.IN)
                    {
                        nul = 0;
                    }
                    else if (_b.Effect.Pos == TimeLineConstants.EffectPosition.CENTER)
                    {
                        nul = _b.Effect.Duration.ToIRQWithDate() / 2;
                    }

                    if (_b.IRQDuration.ToIRQWithDate() <= nul)
                    {
                        _b.ClearEffect();
                    }
                }

                //fondu droit
                TleBlock nextBlock = null;
                // The block one IRQ past _b2's end, if any, is checked for an effect reaching back
                // over the moved blocks.
                if ((nextBlock = m_TimeLine.TrackList[_b2.Track].GetBlockAtTC(_b2.IRQIn + _b2.IRQDuration + 1)) != null)
                {
                    if (nextBlock.Effect != null)
                    {
                        UInt32 nul = 0;
                        // Mirror of the rule for _b: here an IN effect extends backwards by its
                        // full duration, CENTER by half, and OUT not at all.
                        if (nextBlock.Effect.Pos == TimeLineConstants.EffectPosition.OUT)
                        {
                            nul = 0;
                        }
                        else if (nextBlock.Effect.Pos == TimeLineConstants.EffectPosition.IN)
                        {
                            nul = nextBlock.Effect.Duration.ToIRQWithDate();
                        }
                        else if (nextBlock.Effect.Pos == TimeLineConstants.EffectPosition.CENTER)
                        {
                            nul = nextBlock.Effect.Duration.ToIRQWithDate() / 2;
                        }
                        // The effect is cleared when its backward reach is at or before _b3's end.
                        // For example, a next block at 1000 with a 50 IRQ IN effect reaches 950;
                        // with _b3 ending at 960 it is cleared.
                        if (nextBlock.IRQIn.ToIRQWithDate() - nul <= (_b3.IRQIn + _b3.IRQDuration).ToIRQWithDate())
                        {
                            nextBlock.ClearEffect();
                        }
                        
                    }
                    
                }

                if (_b.Elem != null)
                {
                    if (_b.Elem.TagsSwap != null)
                    {

                        // _b's swap and level-in tags shift by the offset in the direction given
                        // by Negative, the opposite flag from the one used for _b2.
                        ShiftTags(_b, _b.Elem.TagsSwap, _offset.ToIRQWithDate(), _offset.Negative, TimeLineConstants.TagType.SWAP);
                    }

                    if (_b.Elem.TagsLevelIn != null)
                    {
                        ShiftTags(_b, _b.Elem.TagsLevelIn, _offset.ToIRQWithDate(), _offset.Negative, TimeLineConstants.TagType.LEVELIN);
                    }

                    if (_b.Elem.TagsGPI != null)
                    {
                        // GPI and locator tags on _b are passed a zero shift.
                        ShiftTags(_b, _b.Elem.TagsGPI, 0, _offset.Negative, TimeLineConstants.TagType.GPI);

                    }

                    if (_b.Elem.Locators != null)
                    {
                        ShiftTags(_b, _b.Elem.Locators, 0, _offset.Negative, TimeLineConstants.TagType.LOCATOR);
                    }
                }

                if (_b2.Elem != null)
                {
                    if (_b2.Elem.TagsSwap != null)
                    {

                        // All four tag kinds of _b2 move by the offset, forward when the offset is
                        // positive, as in Slip.
                        ShiftTags(_b2, _b2.Elem.TagsSwap, _offset.ToIRQWithDate(), !_offset.Negative, TimeLineConstants.TagType.SWAP);
                    }

                    if (_b2.Elem.TagsLevelIn != null)
                    {
                        ShiftTags(_b2, _b2.Elem.TagsLevelIn, _offset.ToIRQWithDate(), !_offset.Negative, TimeLineConstants.TagType.LEVELIN);
                    }

                    if (_b2.Elem.TagsGPI != null)
                    {
                        ShiftTags(_b2, _b2.Elem.TagsGPI, _offset.ToIRQWithDate(), !_offset.Negative, TimeLineConstants.TagType.GPI);

                    }

                    if (_b2.Elem.Locators != null)
                    {
                        ShiftTags(_b2, _b2.Elem.Locators, _offset.ToIRQWithDate(), !_offset.Negative, TimeLineConstants.TagType.LOCATOR);
                    }
                }

                // The track comes from _b, and the signed offset follows the same sign rule as in
                // Slip.
                ushort targetTrack = TimeLineObjects.TimeLineUtil.ToTracks(_b.Track);
                int ofs = (int)_offset.ToIRQWithDate();
                if (_offset.Negative)
                    ofs *= -1;

                SlideCommand cmd = new SlideCommand(
                    temp,
                    ofs,
                    targetTrack);

                _cmd = cmd;

                if (_sendCommand)
                {
                    /*
                     * Check if timeline still valid, otherwise rollback.
                     * */
                    if (!CheckTimeLineAndRollBack())
                    {
                        return TleReturnFlag.ERROR_TIMELINE_INVALID | TleReturnFlag.IN_ONLY;
                    }
                    else
                    {
                        this.m_controller.ITimeLineController.AddCommand(cmd);
                    }
                }

                return TleReturnFlag.OK;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(TleModel.m_LogType, ex);
            }
            return TleReturnFlag.ERROR | TleReturnFlag.IN_ONLY; ;
        }
        #endregion Events

        #region Forms

        /// <summary>
        /// Splits the block on _track at _tc with no tag type to move, forwarding to the full
        /// overload with true for its extra flag.
        /// </summary>
        public TleReturnFlag SplitBlock(
            TleTrack _track,
            TimeCode _tc,
            out TimelineElem _oldElem,
            out TleBlock _curBlock,
            out TleBlock _newBlock,
            out string _oldBlockGUID,
            bool _keepFXOnTrans,
            string _newGuid,
            bool _sendCommand)
        {
            // Out parameters are set before the call so they hold defined values if the call
            // throws.
            _newBlock = null;
            _curBlock = null;
            _oldElem = null;
            _oldBlockGUID = "";

            try
            {
                // The full overload's result is returned as is; only an exception falls through to
                // the ERROR return.
                return SplitBlock(
                                  _track,
                                  _tc,
                                  out _oldElem,
                                  out _curBlock,
                                  out _newBlock,
                                  out _oldBlockGUID,
                                  _keepFXOnTrans,
                                  _newGuid,
                                  true,
                                  TimeLineConstants.TagType.NONE,
                                  _sendCommand
                                  );

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(TleModel.m_LogType, ex);
            }

            // Unlike the edit methods above, an exception here returns plain ERROR without
            // IN_ONLY.
            return TleReturnFlag.ERROR;
        }

        /// <summary>
        /// Same as the previous overload, but the caller chooses which tag type is moved to the new
        /// block.
        /// </summary>
        public TleReturnFlag SplitBlock(
            TleTrack _track,
            TimeCode _tc,
            out TimelineElem _oldElem,
            out TleBlock _curBlock,
            out TleBlock _newBlock,
            out string _oldBlockGUID,
            bool _keepFXOnTrans,
            string _newGuid,
            TimeLineConstants.TagType _tagsToMove,
            bool _sendCommand)
        {
            _newBlock = null;
            _curBlock = null;
            _oldElem = null;
            _oldBlockGUID = "";

            try
            {
                // Forwards with true for the extra flag, as the other overload does.
                return SplitBlock(
                                  _track,
                                  _tc,
                                  out _oldElem,
                                  out _curBlock,
                                  out _newBlock,
                                  out _oldBlockGUID,
                                  _keepFXOnTrans,
                                  _newGuid,
                                  true,
                                  _tagsToMove,
                                  _sendCommand
                                  );

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(TleModel.m_LogType, ex);
            }

            return TleReturnFlag.ERROR;
        }
        #endregion
    }
}
