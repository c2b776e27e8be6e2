/*
 * Edits swap, audio-level (volume) and GPI tags on the current timeline for the TleController.
 * Most edits follow one pattern: take a timeline backup for undo, build or collect TimelineTag
 * objects, hand them to the model's insert, update or delete routines, and move
 * LastEditedTransition to the earliest point touched. A new tag takes its serial and timeline
 * numbers from the timeline reference and stores its position as the block's IRQ plus an offset
 * from the block's TCIn. Multi-tag deletes close with an EndMultipleCommand. Audio-level range
 * edits batch their tag changes without per-tag commands, then call CheckTimeLineAndRollBack and
 * queue one range command. Errors inside the methods are caught and logged through m_LogType
 * rather than thrown.
 */
using System;
using IpdDataObject;
using ErrorManager;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public abstract partial class TleController : IDisposable
    {
        #region methods XXX Swap XXX

        /// <summary>
        /// Perform an UPDATE action on a swap tag, on current timeline
        /// </summary>
        /// <param name="_block"></param>
        /// <param name="_tag"></param>
        /// <param name="_matrix"></param>
        /// <param name="_oldParams"></param>
        /// <param name="_multipleCommand"></param>
        /// <param name="_toUndo"></param>
        public void PerformUpdateTagSwap(TleDataClasses.TleBlock _block, IpdDataObject.TimelineTag _tag, byte[] _matrix, byte[] _oldParams, bool _multipleCommand, bool _toUndo)
        {
            // Any exception is logged and swallowed, so the caller gets no signal that the swap
            // update did not reach the model.
            try
            {
                // 1. Backup TL for undo commands
                PerformTimeLineBackup();
                // build a new tag to send to commandGen
                IpdDataObject.TimelineTag newTag = new IpdDataObject.TimelineTag();
                // Serial number and timeline number come from the timeline being edited, not from
                // _tag; position and type are copied from _tag, and the parameter bytes come from
                // _matrix.
                newTag.SerialNum.Value = m_model.TimeLine.TimeLineReference.LsmSerialNum.Value;
                newTag.IRQIn.Value = _tag.IRQIn.Value;
                newTag.Offset.Value = _tag.Offset.Value;
                // The new matrix replaces the parameter bytes on the rebuilt tag, while _oldParams
                // travels separately to UpdateSwapVolumeTag so the previous value is still
                // available to it.
                newTag.Param = _matrix;
                // TimeLineUtil.ToTracks turns the block's track index into the value stored in
                // TrackNum; every tag built in this file fills TrackNum this way.
                newTag.TrackNum.Value = TimeLineObjects.TimeLineUtil.ToTracks(_block.Track);
                newTag.Type.Value = _tag.Type.Value;
                newTag.TimelineNum.Value = (ushort)m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value;

                // The marker position is the block's TCIn plus the tag offset, mapped through
                // TC2IRQ in the block's own video format; an offset of 40 puts the marker 40 past
                // TCIn.
                TimeCode newCurrentTC = new TimeCode(_block.IRQIn.VideoFormat);
                newCurrentTC.SetIRQ(_block.TC2IRQ(_block.TCIn + newTag.Offset.Value));
                if (newCurrentTC != null)
                    m_model.TimeLine.LastEditedTransition = newCurrentTC;

                // 2. UPDATE
                m_model.UpdateSwapVolumeTag(_block, newTag, _oldParams, -1, true, _multipleCommand, _toUndo);
            }
            catch (Exception e)
            {
                // Same pattern as every method here: the exception is logged with m_LogType and
                // the edit simply stops where it failed.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// delete all swap tags in selection from selected blocks
        /// </summary>
        /// <param name="_blocks"></param>
        public void PerformDeleteTagSwap(TleDataClasses.TleBlock[] _blocks)
        {
            // Deletes every swap tag held by the eligible blocks, not only tags inside a drawn
            // area.
            try
            {
                // Set once the first block that contributes tags has placed the edit marker, so
                // later blocks never move it.
                bool first = false;
                // Running total of swap tags over all eligible blocks, compared against MAX_OP
                // before anything is changed.
                int ctrl = 0;

                foreach (TleDataClasses.TleBlock block in _blocks)
                {
                    // A block counts only if it is non-null, sits on a video track, is not flagged
                    // IsLastBC and has an element with a swap tag list.
                    if (block != null && m_model.TimeLine.TrackList[block.Track].Type == TleDataClasses.TleTrackType.TleTrackTypeVideo && !block.IsLastBC && block.Elem != null && block.Elem.TagsSwap != null)
                    {
                        ctrl += block.Elem.TagsSwap.Count;
                    }
                }
                // A total equal to MAX_OP is already rejected; the method returns before the
                // backup, so the timeline and selection stay untouched.
                if (ctrl >= MAX_OP)
                {
                    // The error goes to the timeline controller for display; nothing is deleted.
                    m_ITimeLineController.SetError(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TOOMUCHOP"));
                    return;
                }

                // The backup happens only after the count check passes, so a rejected request
                // leaves no undo point behind.
                PerformTimeLineBackup();
                // 2. Find selected tags (intersection: block and point inside selection area)
                System.Collections.Generic.List<TleDataClasses.TleTagSelection> tagList = new System.Collections.Generic.List<TleDataClasses.TleTagSelection>();
                foreach (TleDataClasses.TleBlock block in _blocks)
                {
                    // This loop applies the same filters as the counting loop above, so only
                    // blocks included in the count are processed.
                    if (!(block != null && m_model.TimeLine.TrackList[block.Track].Type == TleDataClasses.TleTrackType.TleTrackTypeVideo && !block.IsLastBC && block.Elem != null && block.Elem.TagsSwap != null))
                        continue;
                    // ToArray takes a snapshot of the block's swap tags, so the list may be
                    // altered later without affecting this loop.
                    IpdDataObject.TimelineTag[] av = block.Elem.TagsSwap.ToArray();
                    for (int i = 0; i < av.Length; i++)
                    {
                        // Each tag is paired with its owning block, because DeleteTags needs both
                        // to locate the tag.
                        tagList.Add(new TleDataClasses.TleTagSelection(av[i], block));
                    }
                    //per block, get the optimal transi
                    if (!first && tagList != null && tagList.Count > 0)
                    {
                        // int.MaxValue is the start value, so the first tag with an offset always
                        // replaces it.
                        int minOffset = int.MaxValue;
                        // Because first is still false, tagList holds only the tags of this first
                        // contributing block here; earlier blocks added none.
                        foreach (TleDataClasses.TleTagSelection blockInfojat in tagList)
                        {
                            // Tags or offsets that are null are skipped when looking for the
                            // smallest offset.
                            if (blockInfojat.tag != null && blockInfojat.tag.Offset != null && blockInfojat.tag.Offset < minOffset)
                            {
                                minOffset = blockInfojat.tag.Offset.Value;
                            }
                        }
                        //minOffset est l'offset minimum
                        TimeCode minOffsetTC = new TimeCode(m_model.TimeLine.Format);
                        // Example: tags at offsets 120 and 40 give minOffset 40, so the marker
                        // lands at TCIn + 40 mapped through TC2IRQ in the timeline's format.
                        minOffsetTC.SetIRQ(block.TC2IRQ(block.TCIn + minOffset));
                        //on denotify la fin d'édition pour mettre au bon endroit le voyant qui rallume la lecture.
                        m_model.TimeLine.LastEditedTransition = minOffsetTC;
                        //on arrive ici donc on va pas retraiter un autre block SS
                        first = true;
                    }
                }
                // 3. check if delete multiple command (reinit selection on all delete)
                bool multipleCommand = tagList.Count > 1;
                // 4. DELETE (no need to check timeline as a re-rpint could be done)
                m_model.DeleteTags(tagList.ToArray(), true, true, false);
                // 5. end multiple command if needed
                if (multipleCommand)
                    m_ITimeLineController.AddCommand(new TimeLineObjects.Commands.EndMultipleCommand(), false, false);
                // 6. deselect selected tags
                m_TleModeManager.ClearSelectedElements();
            }
            catch (Exception e)
            {
                // Failures during counting, collection or deletion are logged; if deletion had
                // already begun, its partial effect is not reverted here.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// delete tag at this timecode
        /// </summary>
        /// <param name="_block"></param>
        /// <param name="_tags"></param>
        /// <param name="_withBackup"></param>
        public void PerformDeleteTagSwap(TleDataClasses.TleBlock _block, IpdDataObject.TimelineTag[] _tags, bool _withBackup)
        {
            // Deletes a given set of tags from one block; unlike the selection overload there is
            // no MAX_OP check or track-type filter.
            try
            {
                // Callers that have already taken a backup pass false to avoid a second undo point
                // for the same edit.
                if (_withBackup)
                    PerformTimeLineBackup();

                // _tags must be non-null, since its Length is read at once; any exception ends up
                // in the catch below.
                TleDataClasses.TleTagSelection[] tagInfos = new TleDataClasses.TleTagSelection[_tags.Length];
                for (int i = 0; i < _tags.Length; i++)
                {
                    tagInfos[i] = new TleDataClasses.TleTagSelection(_tags[i], _block);
                }

                // An empty _tags array skips the marker update but still goes through DeleteTags
                // and clears the selection.
                if (tagInfos != null && tagInfos.Length > 0)
                {
                    int minOffset = int.MaxValue;
                    foreach (TleDataClasses.TleTagSelection blockInfojat in tagInfos)
                    {
                        // Null tags or offsets are ignored; with offsets 200 and 80, minOffset
                        // ends as 80.
                        if (blockInfojat.tag != null && blockInfojat.tag.Offset != null && blockInfojat.tag.Offset < minOffset)
                        {
                            minOffset = blockInfojat.tag.Offset.Value;
                        }
                    }
                    //minOffset est l'offset minimum
                    TimeCode minOffsetTC = new TimeCode(m_model.TimeLine.Format);
                    // The marker is placed at the block's TCIn plus the smallest offset, mapped
                    // through TC2IRQ.
                    minOffsetTC.SetIRQ(_block.TC2IRQ(_block.TCIn + minOffset));
                    //on denotify la fin d'édition pour mettre au bon endroit le voyant qui rallume la lecture.
                    m_model.TimeLine.LastEditedTransition = minOffsetTC;
                }


                // 3. check if delete multiple command (reinit selection on all delete)
                bool multipleCommand = tagInfos.Length > 1;
                // 4. DELETE (no need to check timeline as a re-rpint could be done)
                m_model.DeleteTags(tagInfos, true);
                // 5. end multiple command if needed
                if (multipleCommand)
                    m_ITimeLineController.AddCommand(new TimeLineObjects.Commands.EndMultipleCommand(), false, false);
                // 6. deselect selected tags
                m_TleModeManager.ClearSelectedElements();
            }
            catch (Exception e)
            {
                // Logged and swallowed like the other edits in this file.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// get number of tags swap on _track between marks
        /// </summary>
        /// <param name="_track"></param>
        /// <returns></returns>
        public int GetTagsSwapBetweenMarks(int _track)
        {
            // Stays 0 when no block or tag matches, and is also what the catch path returns.
            int tagNumber = 0;

            try
            {
                // markIn is read once here, while the tag test below fetches the mark IRQs again
                // for every tag.
                TimeCode markIn = GetMarkIn();
                // The block list covers the span between the marks; blocks may reach past either
                // mark, so each tag's own position is rechecked below.
                System.Collections.Generic.List<TleDataClasses.TleBlock> blockList = m_model.TimeLine.GetBlocksBetweenPoints(markIn, GetMarkOut(), false, true, false, true);
                // An empty list goes straight to returning 0.
                if (blockList.Count > 0)
                {
                    foreach (TleDataClasses.TleBlock block in blockList)
                    {
                        // Only blocks on the requested track with a swap tag list are inspected.
                        if (block.Elem != null && block.Elem.TagsSwap != null && block.Track == _track)
                        {
                            foreach (IpdDataObject.TimelineTag tag in block.Elem.TagsSwap)
                            {
                                // Absolute position of a tag: TCIn plus its offset, converted to
                                // an IRQ in the block's frame.
                                uint irq = block.TC2IRQ(block.TCIn + tag.Offset.Value);
                                // Both marks are inclusive; a tag exactly on mark out is counted.
                                // Example: marks 1000 and 2000, tags at 999, 1000 and 2000 give 2.
                                if (irq >= GetMarkInIRQ() && irq <= GetMarkOutIRQ())
                                {
                                    tagNumber++;
                                }
                            }
                        }
                    }
                }
                return tagNumber;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            // Reached only after an exception, so a failed count reads as no tags at all.
            return 0;
        }

        #endregion methods XXX Swap XXX

        #region methods XXX Audio Level XXX
        /// <summary>
        /// Insert a audio level at current timecode during replay, on current timeline
        /// </summary>
        /// <param name="_block"></param>
        /// <param name="_tc"></param>
        /// <param name="_track"></param>
        /// <param name="_value"></param>
        public void PerformInsertTagAudioLevel(TleDataClasses.TleBlock _block, TimeCode _tc, int _track, float _value, bool _sendCommand)
        {
            // Convenience overload for inserts that are not made after a cut.
            try
            {
                // _afterCut is false, so the block-relative offset is passed through SetEven
                // before use.
                PerformInsertTagAudioLevel(_block, _tc, _track, _value, _sendCommand, false);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void PerformInsertTagAudioLevel(TleDataClasses.TleBlock _block, TimeCode _tc, int _track, float _value, bool _sendCommand, bool _afterCut)
        {
            try
            {
                // With _sendCommand false no backup is taken, letting a batch caller take a single
                // backup for many inserts.
                if (_sendCommand)
                {
                    // 1. Backup TL for undo commands
                    PerformTimeLineBackup();
                }
                // The block's start IRQ becomes the tag's IRQIn after m_model.SetEven has had the
                // chance to adjust it in place.
                uint _irqIn = _block.IRQIn.ToIRQWithDate();
                m_model.SetEven(ref _irqIn);
                // We need a TC in timeline track base, knowing block timecodes we should have exact TC we want to edit
                uint offsetIRQ = TimeCode.SubTimeCode(_block.IRQ2TC(_tc.ToIRQWithDate(), !_afterCut), _block.TCIn).ToIRQWithDate();
                // build a new tag to send to commandGen
                IpdDataObject.TimelineTag newTag = new IpdDataObject.TimelineTag();
                // Timeline and serial numbers come from the timeline reference, as for every tag
                // built in this file.
                newTag.TimelineNum.Value = (ushort)m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value;
                newTag.SerialNum.Value = m_model.TimeLine.TimeLineReference.LsmSerialNum.Value;
                newTag.IRQIn.Value = _irqIn;
                if (!_afterCut)
                    m_model.SetEven(ref offsetIRQ);
                // The offset was computed as the _tc position translated by IRQ2TC into the
                // block's timecodes minus TCIn; if _tc maps to TCIn + 50, the offset is 50. Only
                // inserts not made after a cut had it passed through SetEven.
                newTag.Offset.Value = (int)offsetIRQ;
                // The float level is encoded into the tag's parameter bytes by FloatToByteParam.
                newTag.Param = TimeLineObjects.TimeLineUtil.FloatToByteParam(_value);
                newTag.TrackNum.Value = TimeLineObjects.TimeLineUtil.ToTracks(_block.Track);
                // All audio-level tags are stored with the volume TLV type.
                newTag.Type.Value = (byte)TimeLineObjects.TLV_type.TLV_TYPE_VOLUME;
                // 2. INSERT
                if (_tc != null)
                    m_model.TimeLine.LastEditedTransition = _tc.Clone() as TimeCode;
                // _sendCommand is forwarded; PerformIncrementTagAudioLevelBetweenMarks passes
                // false and issues one range command of its own afterwards.
                m_model.InsertTag(_block, newTag, _sendCommand);
            }
            catch (Exception e)
            {
                // If the insert fails, LastEditedTransition may already have been moved to _tc.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Perform an UPDATE action on an audio level tag, on current timeline
        /// </summary>
        /// <param name="_block"></param>
        /// <param name="_tag"></param>
        /// <param name="_tc"></param>
        /// <param name="_value"></param>
        public void PerformUpdateTagAudioLevel(TleDataClasses.TleBlock _block, IpdDataObject.TimelineTag _tag, TimeCode _tc, float _value, bool _sendCommand, bool _multipleCommand, bool _toUndo)
        {
            // Moves and re-levels an existing volume tag in place; _tag itself is modified before
            // the model sees it.
            try
            {
                // Batch callers pass false to share one backup and one command for many updates.
                if (_sendCommand)
                {
                    // 1. Backup TL for undo commands
                    PerformTimeLineBackup();
                }
                // build a new tag to send to commandGen
                byte[] _oldParams = _tag.Param;
                // New offset is _tc translated by IRQ2TC into the block's timecodes minus TCIn;
                // the result is then adjusted by SetEven.
                uint offsetIRQ = TimeCode.SubTimeCode(_block.IRQ2TC(_tc.ToIRQWithDate()), _block.TCIn).ToIRQWithDate();
                m_model.SetEven(ref offsetIRQ);
                // Old parameter bytes were captured on the line above, before the new level
                // overwrites _tag.Param, so both values reach UpdateSwapVolumeTag.
                _tag.Param = TimeLineObjects.TimeLineUtil.FloatToByteParam(_value);
                // 2. UPDATE
                if (_tc != null)
                    m_model.TimeLine.LastEditedTransition = _tc.Clone() as TimeCode;

                // Read before UpdateSwapVolumeTag so it holds the offset the tag had when it was
                // passed in.
                int _oldOffset = _tag.Offset.Value;
                // The new offset goes to the model as an int, together with the old parameters and
                // the command, multiple and undo flags.
                m_model.UpdateSwapVolumeTag(_block, _tag, _oldParams, (int)offsetIRQ, _sendCommand, _multipleCommand, _toUndo);
                // The offset is compared as an int here; only a value of at least zero that
                // differs from the old offset, with _sendCommand set, closes a multiple command.
                if ((int)offsetIRQ > -1)
                {
                    // Both sides are widened to a common type before comparing, so e.g. old 40
                    // against new 60 counts as moved.
                    if (offsetIRQ != _oldOffset)
                    {
                        if (_sendCommand)
                            m_ITimeLineController.AddCommand(new TimeLineObjects.Commands.EndMultipleCommand(), false, false);
                    }
                }

            }
            catch (Exception e)
            {
                // Failures are logged; _tag.Param may already hold the new level at that point.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// delete the given audio level tags of a block
        /// </summary>
        /// <param name="_block"></param>
        /// <param name="_tags"></param>
        public void PerformDeleteTagAudioLevel(TleDataClasses.TleBlock _block, IpdDataObject.TimelineTag[] _tags)
        {
            // Default form: takes a backup and sends commands.
            PerformDeleteTagAudioLevel(_block, _tags, true, true);
        }

        /// <summary>
        /// delete the given audio level tags of a block
        /// </summary>
        /// <param name="_block"></param>
        /// <param name="_tags"></param>
        /// <param name="_toUndo"></param>
        /// <param name="_sendCommand"></param>
        public void PerformDeleteTagAudioLevel(TleDataClasses.TleBlock _block, IpdDataObject.TimelineTag[] _tags, bool _toUndo, bool _sendCommand)
        {
            // Deletes a given set of volume tags of one block, with undo and command sending
            // controlled separately.
            try
            {
                // The backup is taken only when both _toUndo and _sendCommand are true.
                if (_toUndo)
                {
                    if (_sendCommand)
                    {
                        // 1. Backup TL for undo commands
                        PerformTimeLineBackup();
                    }
                }

                // _tags is read for Length immediately, so it has to be non-null.
                TleDataClasses.TleTagSelection[] tagInfos = new TleDataClasses.TleTagSelection[_tags.Length];
                for (int i = 0; i < _tags.Length; i++)
                {
                    tagInfos[i] = new TleDataClasses.TleTagSelection(_tags[i], _block);
                }

                // The marker is moved only when commands are sent; silent deletes leave
                // LastEditedTransition as it was.
                if (_sendCommand)
                {
                    // Created in the timeline's format and filled only when at least one tag is
                    // given.
                    TimeCode minOffsetTC = new TimeCode(m_model.TimeLine.Format);
                    if (_tags != null && _tags.Length > 0)
                    {
                        int minOffset = int.MaxValue;
                        foreach (TleDataClasses.TleTagSelection blockInfojat in tagInfos)
                        {
                            // Null tags or offsets are skipped; offsets 30 and 10 leave minOffset
                            // at 10.
                            if (blockInfojat.tag != null && blockInfojat.tag.Offset != null && blockInfojat.tag.Offset < minOffset)
                            {
                                minOffset = blockInfojat.tag.Offset.Value;
                            }
                        }
                        //minOffset est l'offset minimum
                        minOffsetTC.SetIRQ(_block.TC2IRQ(_block.TCIn + minOffset));
                        //on denotify la fin d'édition pour mettre au bon endroit le voyant qui rallume la lecture.
                        if (minOffsetTC != null)
                            m_model.TimeLine.LastEditedTransition = minOffsetTC;
                    }
                }
                // 4. check if delete multiple command (no upper zoom on all delete)
                bool multiplecommand = tagInfos.Length > 1;
                // 5. DELETE
                m_model.DeleteTags(tagInfos, _sendCommand, _toUndo, false);
                // 6 end multiple command
                if (multiplecommand)
                {
                    // The multiple command is closed only for deletes of more than one tag that
                    // also send commands.
                    if (_sendCommand)
                        m_ITimeLineController.AddCommand(new TimeLineObjects.Commands.EndMultipleCommand(), false, false);
                }
                // 8. deselect selected tags
                m_TleModeManager.ClearSelectedElements();
            }
            catch (Exception e)
            {
                // Logged; tags already removed before the failure stay removed.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Raises every volume tag on a whole track by _increment: each block with an element first
        /// gets a tag at offset 0 if it has none, then the short value of every tag in TagsLevelIn
        /// is raised by _increment × 100, the timeline is checked, and one AudioLevelRangeCommand
        /// is queued for the whole track.
        /// </summary>
        public void PerformIncrementTagAudioLevel(int _track, float _increment)
        {
            try
            {
                // A single backup covers the entire track-wide change.
                PerformTimeLineBackup();
                // Set per block to show whether a tag already exists at offset 0.
                bool b_hasFirstTag;
                foreach (TleDataClasses.TleBlock block in m_model.TimeLine.TrackList[_track].BlockList)
                {
                    if (block.Elem != null)
                    {
                        b_hasFirstTag = false;
                        // A block without a TagsLevelIn list is treated as having no start tag, so
                        // one is inserted.
                        if (block.Elem.TagsLevelIn == null)
                        {
                            b_hasFirstTag = false;
                        }
                        else
                        {
                            foreach (IpdDataObject.TimelineTag tag in block.Elem.TagsLevelIn)
                            {
                                // Only a tag exactly at offset 0, the block start, counts as the
                                // start tag.
                                if (tag.Offset.Value == 0)
                                {
                                    b_hasFirstTag = true;
                                    // One start tag is enough; the search stops at the first
                                    // match.
                                    break;
                                }
                            }
                        }
                        if (!b_hasFirstTag)
                        {
                            // The new start tag uses the block's IRQIn as its anchor, after
                            // SetEven.
                            uint _irqIn = block.IRQIn.ToIRQWithDate();
                            m_model.SetEven(ref _irqIn);
                            // Offset 0 places the tag at the block's TCIn.
                            uint offsetIRQ = 0;
                            // build a new tag to send to commandGen
                            IpdDataObject.TimelineTag newTag = new IpdDataObject.TimelineTag();
                            newTag.SerialNum.Value = m_model.TimeLine.TimeLineReference.LsmSerialNum.Value;
                            newTag.IRQIn.Value = _irqIn;
                            m_model.SetEven(ref offsetIRQ);
                            newTag.Offset.Value = (int)offsetIRQ;
                            // A start tag holds the short value 0 before the increment is applied.
                            newTag.Param = TimeLineObjects.TimeLineUtil.ShortToByteParam((short)(0));
                            newTag.TrackNum.Value = TimeLineObjects.TimeLineUtil.ToTracks(block.Track);
                            newTag.Type.Value = (byte)TimeLineObjects.TLV_type.TLV_TYPE_VOLUME;
                            newTag.TimelineNum.Value = (ushort)m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value;
                            // false: no per-tag command, since the range command at the end covers
                            // the change.
                            m_model.InsertTag(block, newTag, false);
                        }
                        // Iterates the level tags after any insert, so the increment applies to
                        // every tag found in TagsLevelIn at this point.
                        foreach (IpdDataObject.TimelineTag tag in block.Elem.TagsLevelIn)
                        {
                            short _param = TimeLineObjects.TimeLineUtil.ByteParamToShort(tag.Param, 0);
                            // Example: _increment 0.5 adds 50, turning 200 into 250.
                            // Convert.ToInt16 rounds the float sum and throws OverflowException
                            // outside the short range, which the catch logs after earlier tags
                            // have already changed.
                            tag.Param = TimeLineObjects.TimeLineUtil.ShortToByteParam(Convert.ToInt16(_param + (_increment * 100)));
                        }
                    }
                }
                // On a failed check the method returns before the marker or command update.
                if (!m_model.CheckTimeLineAndRollBack())
                    return;  //on remonte l'erreur

                // TimeCode.Empty as the marker, since the edit spans the whole track rather than
                // one point.
                m_model.TimeLine.LastEditedTransition = TimeCode.Empty;
                // Both bounds set to uint.MaxValue stand for the whole track, the same convention
                // used by the whole-track audio remove below.
                ITimeLineController.AddCommand(new TimeLineObjects.Commands.AudioLevelRangeCommand((int)m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value, uint.MaxValue, uint.MaxValue, TimeLineObjects.TimeLineUtil.FloatToByteParam(_increment), (byte)TimeLineObjects.TLV_type.TLV_TYPE_VOLUME, TimeLineObjects.TimeLineUtil.ToTracks(_track)));
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Applies a level increment between _in and _out: the view computes the level wanted at
        /// each point, and each target is matched to its block by IRQ. It then updates an existing
        /// tag at the same offset, inserts a tag where the value changes, or skips it. With
        /// _sendCommand set, one backup is taken, the timeline is checked and one range command
        /// covers all changes.
        /// </summary>
        public void PerformIncrementTagAudioLevelBetweenMarks(int _track, TleDataClasses.TleActionObject _actionobject, TimeCode _in, TimeCode _out, float _increment, bool _sendCommand)
        {
            // Holds the existing tag at the target offset, if any; reset for every block that
            // matches.
            IpdDataObject.TimelineTag jatOutSide = null;

            try
            {
                // Batch callers pass false and take care of backup and command themselves.
                if (_sendCommand)
                {
                    PerformTimeLineBackup();
                }


                System.Collections.Generic.List<TleDataClasses.TleNewTagInfo> tagToAddList;

                // The view derives the target tags from the action object's tags and list, the
                // increment, the track and the two marks.
                tagToAddList = m_view.GetNewTagInfosBetweenMarks(_actionobject.TimelineTags, _actionobject.ActionObjectList, _increment, _track, _in, _out);

                // Blocks on the track between the marks; the third argument is 0.
                System.Collections.Generic.List<TleDataClasses.TleBlock> blocksList = m_model.TimeLine.TrackList[_track].GetBlocksInInterval(_in, _out, 0);
                Log.CLog.Log.AddLog(m_LogType, "--- BEGIN INCREMENT BETWEEN MARKS ---");
                Log.CLog.Log.AddLog(m_LogType, tagToAddList.Count + " new tags in " + blocksList.Count + " blocks");
                // Every target is compared with every block, but only the block whose IRQIn equals
                // the target's Irq is acted on.
                foreach (TleDataClasses.TleNewTagInfo newTagInfo in tagToAddList)
                {
                    foreach (TleDataClasses.TleBlock block in blocksList)
                    {
                        // Logs each block visited, including those that do not match the target.
                        Log.CLog.Log.AddLog(m_LogType, "processing block " + block.ElementName.Trim() + " @ " + block.IRQIn.ToIRQWithDate());

                        // Besides the IRQ match, the block needs an element with a level tag list;
                        // otherwise the target is ignored for that block.
                        if (newTagInfo.Irq == block.IRQIn.ToIRQWithDate() && block.Elem != null && block.Elem.TagsLevelIn != null)
                        {
                            // Look for an existing tag at this offset
                            jatOutSide = null;

                            // If there's an existing tag at this offset, update, else insert new
                            foreach (IpdDataObject.TimelineTag tag in block.Elem.TagsLevelIn)
                            {
                                // An existing tag at exactly the target offset means update
                                // instead of insert.
                                if (tag.Offset.Value == newTagInfo.Offset)
                                {
                                    jatOutSide = tag;
                                    break;
                                }
                            }

                            // No tag at this offset: decide whether an insert is needed.
                            if (jatOutSide == null)
                            {
                                // analyze tags inside the bc for special cases (bugtrack 0033667)
                                bool b_allowPropagation = false;
                                // True when any tag in the block lies after the target offset.
                                bool b_hasTagAfter = false;
                                // True when any tag in the block lies before the target offset.
                                bool b_hasTagBefore = false;
                                short param_lastTagBefore = 0;
                                // -1 so the first earlier tag, even at offset 0, becomes the
                                // nearest one.
                                int offset_lastTagBefore = -1;

                                // One pass finds whether tags exist before or after, and the value
                                // of the nearest earlier tag.
                                foreach (IpdDataObject.TimelineTag tag in block.Elem.TagsLevelIn)
                                {
                                    // Has after
                                    if (tag.Offset.Value > newTagInfo.Offset)
                                        b_hasTagAfter = true;
                                    // Has before and track it if more recent
                                    if (tag.Offset.Value < newTagInfo.Offset)
                                    {
                                        b_hasTagBefore = true;
                                        // Keeps the highest offset still below the target, i.e.
                                        // the nearest earlier tag, and its short value.
                                        if (tag.Offset.Value > offset_lastTagBefore)
                                        {
                                            offset_lastTagBefore = tag.Offset.Value;
                                            param_lastTagBefore = TimeLineObjects.TimeLineUtil.ByteParamToShort(tag.Param, 0);
                                        }
                                    }
                                }
                                // Propagation holds when no tag follows and the target equals the
                                // value already in effect: 0 with no earlier tag, or the nearest
                                // earlier value. Example: tags at 10 (30) and 60 (80); a target at
                                // 100 with 80 is skipped, with 30 it is inserted.
                                b_allowPropagation = ((!b_hasTagBefore && newTagInfo.ParamValue == 0)
                                                    || (b_hasTagBefore && (newTagInfo.ParamValue == param_lastTagBefore)))
                                                    && !(b_hasTagAfter);


                                //insertion uniquement à chaque changement de valeur
                                if (newTagInfo.Offset != block.FieldDuration.ToIRQWithDate()) //No insertion on last tag
                                {
                                    // Next to the outer test against the block's field duration, a
                                    // target at offset 0 with value 0 is not inserted either.
                                    if (!(newTagInfo.Offset == 0 && newTagInfo.ParamValue == 0))  //No insertion on 0 first tag
                                    {
                                        // Inserting only when propagation does not hold limits new
                                        // tags to points where the level actually changes.
                                        if (!b_allowPropagation)
                                        {
                                            // The target's value is divided by 100 to give the
                                            // float level; false means no backup or command per
                                            // tag.
                                            PerformInsertTagAudioLevel(block, newTagInfo.GetAbsoluteTimeCode(m_model.TimeLine.Format), _track, newTagInfo.ParamValue / 100f, false);
                                            Log.CLog.Log.AddLog(m_LogType, "\tINSERT block@" + newTagInfo.Irq + " offset@" + newTagInfo.Offset + " value " + newTagInfo.ParamValue);

                                            // Skips the skip log below and moves on to the next
                                            // block.
                                            continue;
                                        }
                                    }
                                }

                                // Reached when the target lies at the field duration, is a zero
                                // start tag, or propagation holds.
                                Log.CLog.Log.AddLog(m_LogType, "\tSKIPPING (on first/last) insert block@" + newTagInfo.Irq + " offset@" + newTagInfo.Offset + " value " + newTagInfo.ParamValue + " sp case? " + b_allowPropagation);

                            }
                            else
                            {
                                // Update a tag if it already exists but value has changed
                                if (newTagInfo.Param[0] != jatOutSide.Param[0] || newTagInfo.Param[1] != jatOutSide.Param[1])
                                {
                                    // Updated only when the first two parameter bytes differ; all
                                    // three flags are false, so no backup, command or undo entry
                                    // per tag.
                                    PerformUpdateTagAudioLevel(block, jatOutSide, newTagInfo.GetAbsoluteTimeCode(m_model.TimeLine.Format), newTagInfo.ParamValue / 100f, false, false, false);
                                    Log.CLog.Log.AddLog(m_LogType, "\tUPDATE block@" + newTagInfo.Irq + " offset@" + newTagInfo.Offset + " value " + newTagInfo.ParamValue);

                                }
                                else
                                {
                                    // Same value already stored, so the tag is left as is.
                                    Log.CLog.Log.AddLog(m_LogType, "\tSKIPPING (no change) UPDATE block@" + newTagInfo.Irq + " offset@" + newTagInfo.Offset + " value " + newTagInfo.ParamValue);

                                }
                            }
                        }
                    }

                }
                Log.CLog.Log.AddLog(m_LogType, "--- END INCREMENT BETWEEN MARKS ---");

                // The check, marker and range command happen only for a standalone call, once for
                // the whole batch.
                if (_sendCommand)
                {
                    // A failed check stops here without queuing a command.
                    if (!m_model.CheckTimeLineAndRollBack())
                        return;//end edit and remonter l'erreur de la timline
                    // The marker goes to the start mark of the edited range.
                    if (_in != null)
                        m_model.TimeLine.LastEditedTransition = _in.Clone() as TimeCode;
                    // One AudioLevelRangeCommand carries the marks as IRQs and the encoded
                    // increment for the track.
                    ITimeLineController.AddCommand(new TimeLineObjects.Commands.AudioLevelRangeCommand((int)m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value, _in.ToIRQWithDate(), _out.ToIRQWithDate(), TimeLineObjects.TimeLineUtil.FloatToByteParam(_increment), (byte)TimeLineObjects.TLV_type.TLV_TYPE_VOLUME, TimeLineObjects.TimeLineUtil.ToTracks(_track)));
                }
            }
            catch (Exception e)
            {
                // Logged; changes made before the failure stay in the model.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// delete all audio level tags on selected block
        /// </summary>
        /// <param name="_block"></param>
        public void PerformDeleteTagsAudioLevelFromBlock(TleDataClasses.TleBlock _block)
        {
            // Removes every volume tag of one block, then sends a single remove command covering
            // the block's span.
            try
            {
                // Backup is always taken, even when the block has no level tags.
                PerformTimeLineBackup();
                System.Collections.Generic.List<TleDataClasses.TleTagSelection> tagInfos = new System.Collections.Generic.List<TleDataClasses.TleTagSelection>();
                // A block without an element or a level tag list yields an empty list and no
                // deletion.
                if (_block.Elem != null && _block.Elem.TagsLevelIn != null)
                {
                    foreach (IpdDataObject.TimelineTag tag in _block.Elem.TagsLevelIn)
                    {
                        tagInfos.Add(new TleDataClasses.TleTagSelection(tag, _block));
                    }
                }
                if (tagInfos.Count > 0)
                {
                    // false sits where other callers pass their send-command flag; the single
                    // remove command below covers the whole block.
                    m_model.DeleteTags(tagInfos.ToArray(), false);
                }
                // The check and command still run when nothing was deleted.
                if (!m_model.CheckTimeLineAndRollBack())
                    return; //end edit and remonter l'erreur de la timline

                // The marker is placed at the start of the block.
                if (_block.IRQIn != null)
                    m_model.TimeLine.LastEditedTransition = _block.IRQIn.Clone() as TimeCode;
                // Range runs from IRQIn to IRQIn + IRQDuration; a block at 1000 lasting 500 gives
                // 1000 to 1500.
                ITimeLineController.AddCommand(new TimeLineObjects.Commands.AudioLevelRemoveCommand((int)m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value, _block.IRQIn.ToIRQWithDate(), (_block.IRQIn + _block.IRQDuration).ToIRQWithDate(), (byte)TimeLineObjects.TLV_type.TLV_TYPE_VOLUME, TimeLineObjects.TimeLineUtil.ToTracks(_block.Track)));

            }
            catch (Exception e)
            {
                // Logged; no command is queued when the failure comes earlier.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// delete tag on selected range
        /// do a reset in between marks
        /// </summary>
        /// <param name="_track"></param>
        /// <param name="_in"></param>
        /// <param name="_out"></param>
        /// <param name="_sendCommand"></param>
        public void PerformDeleteTagsAudioLevelBetweenMarks(int _track, TimeCode _in, TimeCode _out, bool _sendCommand)
        {
            // Set to the tag found exactly on _in, if any, which later forces a fresh tag at _in.
            IpdDataObject.TimelineTag tagIn = null;
            // Set to the tag found exactly on _out, if any.
            IpdDataObject.TimelineTag tagOut = null;
            try
            {
                // Callers that batch this reset pass false and take the backup themselves.
                if (_sendCommand)
                {
                    PerformTimeLineBackup();
                }

                // An Empty in mark together with a MaxValue out mark means the whole track;
                // anything else is a range reset.
                if ((_in == TimeCode.Empty) && (_out == TimeCode.MaxValue)) // ALL TRACK CASE
                {
                    // The whole-track case walks the track's full block list instead of an
                    // interval query.
                    System.Collections.Generic.List<TleDataClasses.TleBlock> blocksList = m_model.TimeLine.TrackList[_track].BlockList;
                    System.Collections.Generic.List<TleDataClasses.TleTagSelection> tagInfos = new System.Collections.Generic.List<TleDataClasses.TleTagSelection>();

                    // The marker is set to Empty whether or not any tag is found.
                    m_model.TimeLine.LastEditedTransition = TimeCode.Empty;

                    // On an empty track nothing is deleted and no command is sent, although the
                    // backup was already taken.
                    if (blocksList.Count > 0)
                    {
                        foreach (TleDataClasses.TleBlock block in blocksList)
                        {
                            // Only blocks with an element and level tags on the requested track
                            // contribute.
                            if (block.Elem != null && block.Elem.TagsLevelIn != null && block.Track == _track)
                            {
                                foreach (IpdDataObject.TimelineTag tag in block.Elem.TagsLevelIn)
                                {
                                    tagInfos.Add(new TleDataClasses.TleTagSelection(tag, block));
                                }
                            }
                        }
                        if (tagInfos.Count > 0)
                        {
                            // All level tags of the track are removed in one call without per-tag
                            // commands.
                            m_model.DeleteTags(tagInfos.ToArray(), false);
                        }
                        if (_sendCommand)
                        {
                            if (!m_model.CheckTimeLineAndRollBack())
                                return; //end edit and remonter l'erreur de la timline

                            // uint.MaxValue for both bounds marks a whole-track remove, as with
                            // the whole-track increment.
                            ITimeLineController.AddCommand(new TimeLineObjects.Commands.AudioLevelRemoveCommand((int)m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value, uint.MaxValue, uint.MaxValue, (byte)TimeLineObjects.TLV_type.TLV_TYPE_VOLUME, TimeLineObjects.TimeLineUtil.ToTracks(_track)));
                        }
                    }
                }
                else // BETWEEN MARKS
                {
                    // Range case: tags between the marks are removed and 0-valued tags are placed
                    // at the marks so levels outside stay as they were.
                    System.Collections.Generic.List<TleDataClasses.TleBlock> blocksList = m_model.TimeLine.TrackList[_track].GetBlocksInInterval(_in, _out, 0);
                    System.Collections.Generic.List<TleDataClasses.TleTagSelection> tagInfos = new System.Collections.Generic.List<TleDataClasses.TleTagSelection>();
                    // Stays true unless the last block has a tag at or beyond _out; only then is a
                    // closing tag inserted at _out.
                    bool b_hasEndRange = true;
                    if (blocksList.Count > 0)
                    {
                        foreach (TleDataClasses.TleBlock block in blocksList)
                        {
                            if (block.Elem != null && block.Elem.TagsLevelIn != null && block.Track == _track)
                            {
                                foreach (IpdDataObject.TimelineTag tag in block.Elem.TagsLevelIn)
                                {
                                    // Absolute position of each tag, TCIn plus offset through
                                    // TC2IRQ, compared against the marks.
                                    uint tagIrq = block.TC2IRQ(block.TCIn + tag.Offset.Value);
                                    // Both marks are inclusive, so tags exactly on _in or _out are
                                    // deleted too.
                                    if (tagIrq >= _in.ToIRQWithDate() && tagIrq <= _out.ToIRQWithDate())
                                    {
                                        // When _in and _out are equal, a tag on that point is
                                        // recorded only as tagIn.
                                        if (tagIrq == _in.ToIRQWithDate())
                                            tagIn = tag;
                                        else if (tagIrq == _out.ToIRQWithDate())
                                            tagOut = tag;
                                        tagInfos.Add(new TleDataClasses.TleTagSelection(tag, block));
                                    }
                                    // Checked for every tag of the last block, including tags
                                    // outside the range.
                                    if (ReferenceEquals(block, blocksList[blocksList.Count - 1]) && (tagIrq >= _out.ToIRQWithDate()))
                                    {
                                        b_hasEndRange = false;
                                    }
                                }
                            }
                        }
                        // The marker goes to the start mark.
                        if (_in != null)
                            m_model.TimeLine.LastEditedTransition = _in.Clone() as TimeCode;
                        if (tagInfos.Count > 0)
                        {
                            // All tags in range go in one call, with no per-tag commands.
                            m_model.DeleteTags(tagInfos.ToArray(), false);
                        }

                        TleDataClasses.TleNewTagInfo tagInInfo = null;
                        TleDataClasses.TleNewTagInfo tagOutInfo = null;
                        IpdDataObject.TimelineTag tagPrecIn = null, tagNextIn = null;
                        IpdDataObject.TimelineTag tagPrecOut = null, tagNextOut = null;
                        // A start tag is inserted when _in differs from the first block's IRQIn or
                        // when a tag was found exactly on _in.
                        if (_in != blocksList[0].IRQIn || tagIn != null)
                        {
                            // The view works out the IRQ and offset of _in within the first block.
                            tagInInfo = m_view.GetNewTagInfoAtIRQ(blocksList[0], _in.ToIRQWithDate(), out tagPrecIn, out tagNextIn);

                            // tagIn is replaced by a new tag built from that position.
                            tagIn = new IpdDataObject.TimelineTag();
                            tagIn.IRQIn.Value = tagInInfo.Irq;
                            tagIn.Offset.Value = (int)tagInInfo.Offset;
                            // Value 0 resets the level from the start mark on.
                            tagIn.Param = TimeLineObjects.TimeLineUtil.ShortToByteParam((short)0);
                            tagIn.SerialNum.Value = m_model.TimeLine.TimeLineReference.LsmSerialNum.Value;
                            tagIn.TimelineNum.Value = (ushort)m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value;
                            tagIn.TrackNum.Value = TimeLineObjects.TimeLineUtil.ToTracks(blocksList[0].Track);
                            tagIn.Type.Value = (byte)TimeLineObjects.TLV_type.TLV_TYPE_VOLUME;

                           
                            // false: no per-tag command; the reset command below covers it.
                            m_model.InsertTag(blocksList[0], tagIn, false);
                        }

                        // A closing tag is needed only when _out differs from the last block's
                        // IRQIn and that block has a tag at or past _out.
                        if ((_out != blocksList[blocksList.Count - 1].IRQIn) && b_hasEndRange == false)
                        {
                            // Position of _out within the last block, computed by the view.
                            tagOutInfo = m_view.GetNewTagInfoAtIRQ(blocksList[blocksList.Count - 1], _out.ToIRQWithDate(), out tagPrecOut, out tagNextOut);

                            tagOut = new IpdDataObject.TimelineTag();
                            tagOut.IRQIn.Value = tagOutInfo.Irq;
                            tagOut.Offset.Value = (int)tagOutInfo.Offset;
                            // Value 0, the same reset value as the start tag.
                            tagOut.Param = TimeLineObjects.TimeLineUtil.ShortToByteParam((short)0);
                            tagOut.SerialNum.Value = m_model.TimeLine.TimeLineReference.LsmSerialNum.Value;
                            tagOut.TimelineNum.Value = (ushort)m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value;
                            tagOut.TrackNum.Value = TimeLineObjects.TimeLineUtil.ToTracks(blocksList[blocksList.Count - 1].Track);
                            tagOut.Type.Value = (byte)TimeLineObjects.TLV_type.TLV_TYPE_VOLUME;

                            // Inserted into the last block without a per-tag command.
                            m_model.InsertTag(blocksList[blocksList.Count - 1], tagOut, false);

                        }
                        // One check and one reset command cover the whole range when _sendCommand
                        // is set.
                        if (_sendCommand)
                        {
                            if (!m_model.CheckTimeLineAndRollBack()) return; //end edit and remonter l'erreur de la timline
                            // AudioLevelResetCommand carries the marks as IRQs, the volume type
                            // and the track.
                            ITimeLineController.AddCommand(new TimeLineObjects.Commands.AudioLevelResetCommand((int)m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value, _in.ToIRQWithDate(), _out.ToIRQWithDate(), (byte)TimeLineObjects.TLV_type.TLV_TYPE_VOLUME, TimeLineObjects.TimeLineUtil.ToTracks(_track)));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logged; deletions and inserts made before the failure stay in the model.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion methods XXX Audio Level XXX

        #region methodd XXX Gpi XXX

        /// <summary>
        /// perform insert of gpi only in track selected in macro box
        /// </summary>
        /// <param name="_gpi"></param>
        /// <param name="tc"></param>
        public void PerformInsertTagGPIFromMacro(TleDataClasses.TleClipGPI _gpi, TimeCode tc)
        {
            // Adds a GPI tag from a macro only on the macro's track, at the block under tc.
            try
            {
                // Only the upper bound is tested; a track index at or past the track count is
                // rejected.
                if (_gpi.Track >= m_model.TimeLine.TrackList.Count)
                {
                    // The error is reported through the timeline controller and nothing is
                    // inserted.
                    m_ITimeLineController.SetError(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TRACKDOESNOTEXISTMACRO"));
                    return;
                }

                // The block on the macro's track under tc is the insertion target.
                TleDataClasses.TleBlock block = m_model.TimeLine.TrackList[_gpi.Track].GetBlockAtTC(tc);
                // No block or a black clip gives the same error as a missing track.
                if (block == null || block.IsBlackClip)
                {
                    m_ITimeLineController.SetError(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TRACKDOESNOTEXISTMACRO"));
                    return;
                }

                // When SpeedN and SpeedD differ, a modal message box is shown instead of setting
                // the timeline error.
                if (block.SpeedN != block.SpeedD)
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(null, CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_NOSUITABLETRACK"), JallaDex.JallaDex.RessourceManager.GetString("ERROR"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                // The GPI list is created on demand so PerformInsertTagGPI always finds a list.
                if (block.Elem.TagsGPI == null)
                {
                    block.Elem.TagsGPI = new System.Collections.Generic.List<IpdDataObject.TimelineTag>();
                }
                // The marker moves to the insertion point before the tag is added.
                if (tc != null)
                    m_model.TimeLine.LastEditedTransition = tc.Clone() as TimeCode;
                PerformInsertTagGPI(block, tc, _gpi);
                // The timeline and tracks are redrawn and then rendered so the new GPI tag shows.
                m_view.RedrawTimeLineAndTracks();
                m_view.Render();
            }
            catch (Exception e)
            {
                // Logged; the macro insert fails without any message to the user.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion
    }
}
