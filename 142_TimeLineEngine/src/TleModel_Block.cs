/*
 * Deletes a span between two timecodes on selected tracks and resizes a block's left edge, each
 * time rebuilding the affected blocks, tags and effects, then recording the change as a timeline
 * command. DeleteBetweenMarks first saves the GPI tags and locators of any block that covers both
 * marks. It then cuts at both marks and gives each remaining piece its saved tags. Finally it
 * either fills the gap with a new block (Wipe) or deletes the blocks and merges black clips. The
 * ResizeLeftBlock overloads all funnel into one overload that backs up the block, recomputes its
 * source duration and speed for the chosen ExtendType, shifts tags and then applies Insert or Wipe
 * placement before building a ResizeElemCommand. The ResizeRightBlock variants only fill in
 * default speeds and flags and forward to a ten-argument ResizeRightBlock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CLog = Log.CLog;
using RenlaNix;
using IpdDataObject;
using LorviDor;
using System.Windows.Forms;
using TimeLineObjects;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    /// <summary>
    /// Partial class implementing model block related functions
    /// </summary>
    public abstract partial class TleModel : IDisposable
    {
        #region DeleteBetweenMarks

        /// <summary>
        /// Deletes blocks and tags between two TC
        /// </summary>
        /// <param name="_in">Initial TC</param>
        /// <param name="_out">Final TC</param>
        /// <param name="_tracks">Tracks to consider</param>
        /// <param name="_insertMode">Insert Mode</param>
        /// <param name="_sendCommand">Send a command</param>
        /// <param name="_backupLater">Backup later</param>
        /// <param name="_undoable">Add command to undo manager</param>
        /// <returns></returns>
        public TleDataClasses.TleReturnFlag DeleteBetweenMarks(TimeCode _in, TimeCode _out, UInt16 _tracks, TimeLineConstants.Modes _insertMode,
            Boolean _sendCommand, Boolean _undoable, Boolean _backupLater)
        {		      
            // Any exception below is logged and turned into FAILED. The early returns pass on
            // InsertBlock's failure flag or FAILED_CORE instead.
            try
            {
                // res is the filler block built per track in Wipe mode. removedElem is the element
                // handed to the RemoveElemCommand: it starts as the clone of the first block found
                // in the range, and in Wipe mode each filler's element replaces it, so the last
                // selected track's filler is the one recorded.
                TleDataClasses.TleBlock res = null;
                TimelineElem removedElem = null;

                // Indexed by track number. For each track that has a block in the range, it holds
                // that block's TimelineTrack, and Wipe-mode fillers are created with it. A track
                // with no block in the range keeps null.
                TimelineTrack[] tracks = new TimelineTrack[m_TimeLine.TrackList.Count];
                // This range query runs before any cut, so it sees the original blocks. Its flags
                // differ in the first two positions from the later query that picks the blocks to
                // delete.
                List<TleDataClasses.TleBlock> blocks = m_TimeLine.GetBlocksBetweenPoints(_in, _out, true, true, false, true);
                List<TimelineElem> deletedElems = new List<TimelineElem>();
                List<TleDataClasses.TleBlock> blackClips = null;
                List<TimelineElem> deletedBlackClipsElems = null;
                foreach (TleDataClasses.TleBlock block in blocks)
                {
                    // Elements are cloned now, before CutAtTC and DeleteBlocks change the blocks
                    // in place.
                    deletedElems.Add((TimelineElem)block.Elem.Clone());
                    if(removedElem == null)
                        removedElem = deletedElems[deletedElems.Count - 1];
                    // Only the first block seen on a track sets that track's entry; later blocks
                    // on the same track leave it alone.
                    if (tracks[block.Track] == null && block.Elem != null)
                        tracks[block.Track] = block.Elem.Track;
                }                                

                // Converts the UInt16 track selector into the list of track indices it selects.
                // Every per-track step below iterates over this list.
                List<int> selectedTrackInTrackList = TimeLineObjects.TimeLineUtil.FromTracks(_tracks);

                // Per-track buckets, indexed by track number, for tags that the cut at _out must
                // not scatter. GPI tags and locators before the split offset go to the first list
                // of each pair (left piece), the rest to the second (right piece). Entries stay
                // null for unselected tracks, and the later null checks skip them.
                List<TimelineTag>[] afterCutTagsGPIList = new List<TimelineTag>[m_TimeLine.TrackList.Count];
                List<TimelineTag>[] afterCutTagsGPOList = new List<TimelineTag>[m_TimeLine.TrackList.Count];

                List<TimelineTag>[] afterCutLocatorsInList = new List<TimelineTag>[m_TimeLine.TrackList.Count];
                List<TimelineTag>[] afterCutLocatorsOutList = new List<TimelineTag>[m_TimeLine.TrackList.Count]; 

                // gpiTimeCodes holds, per track, the split offset of _out from the covering
                // block's TCIn in IRQ units. tracksProcessed marks tracks where both marks fall
                // inside one block.
                UInt32[] gpiTimeCodes = new UInt32[m_TimeLine.TrackList.Count];
                Boolean[] tracksProcessed = new Boolean[m_TimeLine.TrackList.Count];

                foreach(int selectedTrack in selectedTrackInTrackList)
                {
                    // Selected indices at or beyond the current track count are ignored, so a
                    // selector naming more tracks than exist does not index past the arrays.
                    if (selectedTrack < afterCutTagsGPIList.Length)
                    {
                        afterCutTagsGPIList[selectedTrack] = new List<TimelineTag>();
                        afterCutTagsGPOList[selectedTrack] = new List<TimelineTag>();

                        afterCutLocatorsInList[selectedTrack] = new List<TimelineTag>();
                        afterCutLocatorsOutList[selectedTrack] = new List<TimelineTag>();

                        gpiTimeCodes[selectedTrack] = 0;
                        tracksProcessed[selectedTrack] = false;

                        TleDataClasses.TleBlock _bIn = m_TimeLine.TrackList[selectedTrack].GetBlockAtTC(_in);
                        TleDataClasses.TleBlock _bOut = m_TimeLine.TrackList[selectedTrack].GetBlockAtTC(_out);

                        // Tags are saved only when a single block spans both marks. When the marks
                        // fall in different blocks, the tag handling of CutAtTC stays in effect.
                        if (_bIn == _bOut)
                        {
                            tracksProcessed[selectedTrack] = true;
                            // IRQ2TC maps the timeline position _out into the block's own source
                            // timecode, and subtracting TCIn gives the distance into the block.
                            // For example, if TCIn is 100 and _out maps to 160, the split offset
                            // is 60, stored in IRQ units.
                            TimeCode gpiTimeCode = _bIn.IRQ2TC(_out.ToIRQWithDate());
                            gpiTimeCodes[selectedTrack] = TimeCode.SubTimeCode(gpiTimeCode, _bIn.TCIn).ToIRQWithDate();

                            if (_bIn.Elem.TagsGPI != null)
                            {
                                foreach (TimelineTag tag in _bIn.Elem.TagsGPI)
                                {
                                    // A tag strictly before the split offset stays with the left
                                    // piece. A tag exactly at the split offset goes to the right
                                    // piece.
                                    if (tag.Offset.Value < gpiTimeCodes[selectedTrack])
                                        afterCutTagsGPIList[selectedTrack].Add((TimelineTag)tag.Clone());
                                    else
                                        afterCutTagsGPOList[selectedTrack].Add((TimelineTag)tag.Clone());
                                }
                            }
                            if (_bIn.Elem.Locators != null)
                            {
                                foreach (TimelineTag tag in _bIn.Elem.Locators)
                                {
                                    if (tag.Offset.Value < gpiTimeCodes[selectedTrack])
                                        afterCutLocatorsInList[selectedTrack].Add((TimelineTag)tag.Clone());
                                    else
                                        afterCutLocatorsOutList[selectedTrack].Add((TimelineTag)tag.Clone());
                                }
                            }
                        }
                    }
                }

                // Cuts at _out first and then at _in, which leaves three pieces on each track
                // where one block covered both marks. Both cuts exclude the StaticGPIFalling and
                // StaticUvaOut tag types, which are the types used below to re-shift the saved GPI
                // tags and locators.
                CutAtTC(_out, _tracks, false, false, TimeLineConstants.TagType.All & ~TimeLineConstants.TagType.StaticGPIFalling & ~TimeLineConstants.TagType.StaticUvaOut, true);
                CutAtTC(_in, _tracks, false, true, TimeLineConstants.TagType.All & ~TimeLineConstants.TagType.StaticGPIFalling & ~TimeLineConstants.TagType.StaticUvaOut, true);

                foreach (int selectedTrack in selectedTrackInTrackList)
                {
                    if (selectedTrack < tracksProcessed.Length && tracksProcessed[selectedTrack])
                    {
                        // After both cuts, the left remainder is the piece containing _in - 1 and
                        // the right remainder is the piece starting at _out. The middle piece
                        // between the marks is what the deletion below removes.
                        TleDataClasses.TleBlock _bIn = m_TimeLine.TrackList[selectedTrack].GetBlockAtTC(_in - 1);
                        TleDataClasses.TleBlock _bOut = m_TimeLine.TrackList[selectedTrack].GetBlockAtTC(_out);

                        if (afterCutTagsGPIList[selectedTrack] != null)
                        {
                            if (_bIn.Elem.TagsGPI != null)    // GPI Tags are deleted when after backup/restore
                            {                                 // the GPI Track is null if there is no tags
                                // Emptying the list first makes the saved list fully replace
                                // whatever the cut left on the left piece.
                                _bIn.Elem.TagsGPI.Clear();
                            }
                           
                            // An empty saved list leaves the left piece with no GPI tags rather
                            // than adding nothing to stale ones.
                            if (afterCutTagsGPIList[selectedTrack].Count > 0)
                                _bIn.Elem.TagsGPI.AddRange(afterCutTagsGPIList[selectedTrack]);
                        }
                        if (afterCutTagsGPOList[selectedTrack] != null)
                        {
                            if (_bOut.Elem.TagsGPI != null) // GPI Tags are deleted when after backup/restore
                            {                               // the GPI Track is null if there is no tags
                                _bOut.Elem.TagsGPI.Clear();
                            }
                            
                            if (afterCutTagsGPOList[selectedTrack].Count > 0)
                            {
                                // The right piece gets the tags at or after the split. Their
                                // offsets were measured from the original block's TCIn, so they
                                // are shifted in the negative direction by the split offset. For
                                // example, with a split offset of 60, a tag at 75 ends up at 15 on
                                // the right piece.
                                _bOut.Elem.TagsGPI.AddRange(afterCutTagsGPOList[selectedTrack]);

                                // A zero split offset means the tags already sit at the right
                                // offsets, so no shift is applied.
                                if(gpiTimeCodes[selectedTrack] != 0)
                                    ShiftTags(_bOut, afterCutTagsGPOList[selectedTrack], gpiTimeCodes[selectedTrack], true, TimeLineConstants.TagType.StaticGPIFalling);
                            }
                             
                        }
                        // Locators follow the same rule as the GPI tags: the left piece gets only
                        // those before the split offset.
                        if (afterCutLocatorsInList[selectedTrack] != null)
                        {
                            if (_bIn.Elem.Locators != null)
                                _bIn.Elem.Locators.Clear();
                            if (afterCutLocatorsInList[selectedTrack].Count > 0)
                                _bIn.Elem.Locators.AddRange(afterCutLocatorsInList[selectedTrack]);
                        }
                        if (afterCutLocatorsOutList[selectedTrack] != null)
                        {                            
                            if (_bOut.Elem.Locators != null)
                                _bOut.Elem.Locators.Clear();                            
                            if (afterCutLocatorsOutList[selectedTrack].Count > 0)
                            {
                                // Right-piece locators are rebased by the split offset just like
                                // the GPI tags, but with the StaticUvaOut tag type.
                                _bOut.Elem.Locators.AddRange(afterCutLocatorsOutList[selectedTrack]);

                                if (gpiTimeCodes[selectedTrack] != 0)
                                    ShiftTags(_bOut, afterCutLocatorsOutList[selectedTrack], gpiTimeCodes[selectedTrack], true, TimeLineConstants.TagType.StaticUvaOut);
                            }
                               
                        }
                    }
                }

                List<int> selectedTrackIntrackList = TimeLineObjects.TimeLineUtil.FromTracks(_tracks);

                // In Wipe mode each selected track gets a new block covering exactly _out minus
                // _in from _in, inserted in Wipe mode over the marked span. If InsertBlock fails
                // on any track, its flag is returned at once and no command is sent.
                if (_insertMode == TimeLineConstants.Modes.Wipe) // If there is a full overlapping
                {
                    for (int i = 0; i < m_TimeLine.TrackList.Count; i++)
                    {
                        if (selectedTrackIntrackList.Contains(i))
                        {
                            // The new block is built on the TimelineTrack captured earlier for
                            // this track index, with a cloned _in as its start.
                            res = new TleDataClasses.TleBlock((TimeCode)_in.Clone(), TimeCode.SubTimeCode(_out, _in), i, m_TimeLine.Format, tracks[i], false);
                            TleDataClasses.TleReturnFlag ret = InsertBlock(res, i, (TimeCode)_in.Clone(), TimeLineConstants.Modes.Wipe, null, null);
                            if (TleDataClasses.TleReturnFlagHelper.IsFailed(ret))
                                return ret;

                            // Merge black clips when there are different ID's
                            MergeBlackClips(res, null);

                            // The command therefore reports the filler's element, and the last
                            // selected track processed decides which one.
                            removedElem = res.Elem;
                        }
                    }
                }
                else
                {
                    // In Insert and other modes, the neighbours just outside the span are captured
                    // first, at _in - 1 and _out + 1, two entries per selected track in that
                    // order. Their elements are cloned only after deletion and merging, so the
                    // command records their resulting state.
                    blackClips = new List<TleDataClasses.TleBlock>();
                    for (int i = 0; i < m_TimeLine.TrackList.Count; i++)
                    {
                        if (selectedTrackIntrackList.Contains(i))
                        {
                            blackClips.Add(m_TimeLine.TrackList[i].GetBlockAtTC(_in - 1));
                            blackClips.Add(m_TimeLine.TrackList[i].GetBlockAtTC(_out + 1));
                        }
                    }

                    // This query is not limited to the selected tracks, so the loop that follows
                    // keeps only blocks on tracks named by _tracks.
                    List<TleDataClasses.TleBlock> blocksToDel = m_TimeLine.GetBlocksBetweenPoints(_in, _out, false, false, false, true);

                    List<TleDataClasses.TleBlock> blockssToDel=new List<TleDataClasses.TleBlock>();
                                        
                    foreach (var item in blocksToDel)
                    {
                          if(selectedTrackIntrackList.Contains(item.Track))
                              blockssToDel.Add(item);
                    }
                    // Removes the filtered blocks using the caller's insert mode, with all five
                    // trailing flags false.
                    DeleteBlocks(blockssToDel.ToArray(), _insertMode, false, false, false, false, false);

                    // In Insert mode, removing the span moves the following material up to _in. If
                    // the block now at _in on an active selected track is a black clip, it is
                    // merged with adjacent black clips.
                    if (_insertMode == TimeLineConstants.Modes.Insert)
                    {                        
                        for (int i = 0; i < m_TimeLine.TrackList.Count; i++)
                        {
                            if (m_TimeLine.TrackList[i].Active && selectedTrackIntrackList.Contains(i))
                            {
                                TleDataClasses.TleBlock bl = m_TimeLine.TrackList[i].GetBlockAtTC(_in);
                                if (bl.IsBlackClip)
                                    MergeBlackClips(bl, null, true);
                            }
                        }
                    }

                    // ElemsToDelete is filled only on this path, so in Wipe mode the command's
                    // ElemsToDelete is null.
                    deletedBlackClipsElems = new List<TimelineElem>();
                    foreach (TleDataClasses.TleBlock m in blackClips)
                    {
                        deletedBlackClipsElems.Add((TimelineElem)m.Elem.Clone());
                    }
                }

                if (_sendCommand)
                {
                    // The timeline must pass CheckTimeLineAndRollBack before a command is queued.
                    // If it fails, FAILED_CORE is returned and no command is added.
                    if (!CheckTimeLineAndRollBack())
                    {
                        return TleDataClasses.TleReturnFlag.FAILED_CORE;
                    }

                    // The command carries the removed element, the mode, both marks as IRQ values
                    // and the original track selector. MultipleCommand and the last AddCommand
                    // argument both follow _backupLater.
                    TimeLineObjects.Commands.RemoveElemCommand cmd = new TimeLineObjects.Commands.RemoveElemCommand(removedElem, _insertMode, _in.ToIRQWithDate(), _out.ToIRQWithDate(), _tracks);
                    cmd.ElemsToDelete = deletedBlackClipsElems;
                    cmd.MultipleCommand = _backupLater;
                    m_controller.ITimeLineController.AddCommand(cmd, _undoable, _backupLater);
                }

                // COMMAND_SENT is returned even when _sendCommand is false and no command was
                // queued.
                return TleDataClasses.TleReturnFlag.COMMAND_SENT;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return TleDataClasses.TleReturnFlag.FAILED;
        }

        #endregion DeleteBetweenMarks


        #region ResizeLeftBlock

        /// <summary>
        /// Resize the left TLE block without undo
        /// </summary>
        /// <param name="_b">Block to resize</param>
        /// <param name="_cmd">Command created</param>
        /// <param name="_sendCommand">Should the command be sent (RRC & executed by fp)</param>
        /// <returns></returns>
        public TleDataClasses.TleReturnFlag ResizeLeftBlock(TleDataClasses.TleBlock _b, UInt32 _IRQIn,
                                                TimeLineConstants.Modes _insertMode, out TimeLineObjects.Commands.TimeLineCommand _cmd, TleDataClasses.ExtendType _type,
                                                    Boolean _sendCommand)
        {
            // Same as the undoable overload, with _toUndo set to true.
            return ResizeLeftBlock(_b, _IRQIn, _insertMode, out _cmd, _type, _sendCommand, true);
        }

        /// <summary>
        /// Resize the left TLE block
        /// </summary>
        /// <param name="_b">Block to resize</param>
        /// <param name="_cmd">Command created</param>
        /// <param name="_sendCommand">Should the command be sent (RRC & executed by fp)</param>
        /// <param name="_toUndo">Is to be added to the UndoManager</param>
        /// <returns></returns>
        public TleDataClasses.TleReturnFlag ResizeLeftBlock(TleDataClasses.TleBlock _b, UInt32 _IRQIn,
                                                TimeLineConstants.Modes _insertMode, out TimeLineObjects.Commands.TimeLineCommand _cmd, TleDataClasses.ExtendType _type,
                                                    Boolean _sendCommand, Boolean _toUndo)
        {
            // Fills in _fromMergeBlack as false.
            return ResizeLeftBlock(_b, _IRQIn, _insertMode, out _cmd, _type, false, _sendCommand, _toUndo);
        }

        /// <summary>
        /// Resize the left TLE block
        /// </summary>
        /// <param name="_b">Block to resize</param>
        /// <param name="_cmd">Command created</param>
        /// <param name="_sendCommand">Should the command be sent (RRC & executed by fp)</param>
        /// <param name="_fromMergeBlack">The operation is from merge black clips</param>
        /// <param name="_toUndo">Is to be added to the UndoManager</param>
        /// <returns></returns>
        public TleDataClasses.TleReturnFlag ResizeLeftBlock(TleDataClasses.TleBlock _b, UInt32 _IRQIn,
                                                TimeLineConstants.Modes _insertMode, out TimeLineObjects.Commands.TimeLineCommand _cmd, TleDataClasses.ExtendType _type,
                                                    Boolean _fromMergeBlack, Boolean _sendCommand, Boolean _toUndo)
        {
            // Assigning _cmd before the try keeps the out parameter set when the inner call
            // throws.
            _cmd = null;
            try
            {
                // Passes the block's current SpeedN and SpeedD, so the speed arguments of the full
                // overload match the block unless its type branch changes the speed.
                return ResizeLeftBlock(_b, _IRQIn, _insertMode, out _cmd, _b.SpeedN, _b.SpeedD, _type, _fromMergeBlack, _sendCommand, _toUndo);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return TleDataClasses.TleReturnFlag.FAILED;
        }
        
        /// <summary>
        /// Resize the left TLE block
        /// </summary>
        /// <param name="_b">Block to resize</param>
        /// <param name="_cmd">Command created</param>
        /// <param name="_sendCommand">Should the command be sent (RRC & executed by fp)</param>
        /// <returns></returns>
        public TleDataClasses.TleReturnFlag ResizeLeftBlock(TleDataClasses.TleBlock _b, UInt32 _IRQIn,
                                                TimeLineConstants.Modes _insertMode, out TimeLineObjects.Commands.TimeLineCommand _cmd, Int16 _speedN, 
                                                UInt16 _speedD, TleDataClasses.ExtendType _type, Boolean _sendCommand)
        {
            // Adds the change to the undo manager (_toUndo true).
            return ResizeLeftBlock(_b, _IRQIn, _insertMode, out _cmd, _speedN, _speedD, _type, _sendCommand, true);
        }

        /// <summary>
        /// Resize the left TLE block
        /// </summary>
        /// <param name="_b">Block to resize</param>
        /// <param name="_cmd">Command created</param>
        /// <param name="_sendCommand">Should the command be sent (RRC & executed by fp)</param>
        /// <param name="_type">Type of resizing video source, timecode,...</param>
        /// <param name="_toUndo">Is to be added to the UndoManager</param>
        /// <returns></returns>
        public TleDataClasses.TleReturnFlag ResizeLeftBlock(TleDataClasses.TleBlock _b, UInt32 _IRQIn,
                                                TimeLineConstants.Modes _insertMode, out TimeLineObjects.Commands.TimeLineCommand _cmd, Int16 _speedN, 
                                                UInt16 _speedD, TleDataClasses.ExtendType _type, Boolean _sendCommand, Boolean _toUndo)
        {
            // Fills in _fromMergeBlack as false for the speed-taking variant.
            return ResizeLeftBlock(_b, _IRQIn, _insertMode, out _cmd, _speedN, _speedD, _type, false, _sendCommand, _toUndo);
        }

        /// <summary>
        /// Resize the left TLE block
        /// </summary>
        /// <param name="_b">Block to resize</param>
        /// <param name="_cmd">Command created</param>
        /// <param name="_sendCommand">Should the command be sent (RRC & executed by fp)</param>
        /// <param name="_fromMergeBlack">The operation is from merge black clips</param>
        /// <param name="_type">Type of resizing video source, timecode,...</param>
        /// <param name="_toUndo">Is to be added to the UndoManager</param>
        /// <returns></returns>
        public TleDataClasses.TleReturnFlag ResizeLeftBlock(TleDataClasses.TleBlock _b, UInt32 _IRQIn,
                                                            TimeLineConstants.Modes _insertMode, out TimeLineObjects.Commands.TimeLineCommand _cmd, Int16 _speedN, UInt16 _speedD,
                                                            TleDataClasses.ExtendType _type, Boolean _fromMergeBlack, Boolean _sendCommand, Boolean _toUndo)
        {
            // pos is _b's index in its track's BlockList. It locates the predecessor block at pos
            // - 1 for clamping, overwrite and history.
            Int32 pos;
            TimeCode fieldDurationBeforeOperation, irqInBeforeOperation, tcInBeforeOperation;
            TleDataClasses.TleBlock tmpForHistory = null;
            _cmd = null;

            try
            {
                // Speed, element, field duration, IRQIn, IRQ duration and TCIn are captured before
                // any change. They serve the Wipe failure restore, the tag shift delta, the no-op
                // check and the command's offset and old IRQ.
                Int16 speedNBackUp = _b.SpeedN;
                UInt16 speedDBackUp = _b.SpeedD;
                TimelineElem dstTmpForHistory = (TimelineElem)_b.Elem.Clone();

                fieldDurationBeforeOperation = (TimeCode)_b.FieldDuration.Clone();
                irqInBeforeOperation = (TimeCode)_b.IRQIn.Clone();
                TimeCode IRQDurationBackup = (TimeCode)_b.IRQDuration.Clone();
                tcInBeforeOperation = (TimeCode)_b.TCIn.Clone();

                // fd is the new source (field) duration. It stays null for an ExtendType not
                // handled here.
                TimeCode fd = null;

                if (_type == TleDataClasses.ExtendType.TimeCodeButNotVideoSource)
                {
                    // Rounds the requested In to an even value before the source timecode at that
                    // position is taken. fd is then TCOut minus that timecode, keeping TCOut
                    // fixed: with TCOut 500 and the new In mapping to 420, fd is 80.
                    SetEven(ref _IRQIn);
                    fd = TimeCode.SubTimeCode(_b.TCOut, _b.IRQ2TC(_IRQIn));
                }
                else if (_type == TleDataClasses.ExtendType.VideoAndTimeCode)
                {
                    // VideoAndTimeCode keeps the source duration and only evens the requested In.
                    fd = (TimeCode)_b.FieldDuration.Clone();
                    SetEven(ref _IRQIn);
                }
                else if (_type == TleDataClasses.ExtendType.VideoSourceButNotTimeCode)
                {
                    // VideoSourceButNotTimeCode keeps the source duration and uses _IRQIn without
                    // rounding it to even.
                    fd = (TimeCode)_b.FieldDuration.Clone();
                }

                // If the source duration, both speed parts and the In position are all unchanged,
                // nothing is modified and COMMAND_NOT_CREATED is returned.
                if ((fd == fieldDurationBeforeOperation) && (_speedD == _b.SpeedD) && (_speedN == _b.SpeedN) && (_IRQIn == _b.IRQIn.ToIRQWithDate()))
                {
                    return TleDataClasses.TleReturnFlag.COMMAND_NOT_CREATED;
                }

                // Trims or extends the source at its head. The effect is cleared, TCIn becomes
                // TCOut - fd, and the speed is set from fd against the new timeline length, which
                // is the old end minus the new In. For example, with IRQIn 1000 and duration 200
                // the end is 1200, so a new In of 1100 gives 100.
                if (_type == TleDataClasses.ExtendType.TimeCodeButNotVideoSource)
                {
                    List<TleDataClasses.TleBlock> blocks = new List<TleDataClasses.TleBlock>();
                    blocks.Add(_b);

                    foreach (TleDataClasses.TleBlock b in blocks)
                        b.ClearEffect();

                    _b.FieldDuration = fd;
                    _b.TCIn = TimeCode.SubTimeCode(_b.TCOut, fd);         // This has to be before SetSpeedAndEffectiveDuration

                    // The old end is computed in unsigned IRQ arithmetic; temp - _IRQIn is the new
                    // timeline length requested for the block.
                    UInt32 fdIRQ = fd.ToIRQWithDate();
                    UInt32 temp = _b.IRQIn.ToIRQWithDate();
                    temp += _b.IRQDuration.ToIRQWithDate();

                    _b.SetSpeedAndEffectiveDuration(fdIRQ, temp - _IRQIn, m_TimeLine.Format);
                }
                else if (_type == TleDataClasses.ExtendType.VideoAndTimeCode)
                {
                    // The source span stays the same (fd is the old field duration), but it must
                    // fill the new timeline length from the old end back to _IRQIn.
                    // SetSpeedAndEffectiveDuration therefore derives a different speed instead of
                    // changing which material is shown.
                    List<TleDataClasses.TleBlock> blocksInPoint = new List<TleDataClasses.TleBlock>();
                    blocksInPoint.Add(_b);
                    TleDataClasses.TleBlock bTemp = m_TimeLine.TrackList[_b.Track].GetBlockAtTC(_b.IRQIn + _b.IRQDuration + 1);

                    foreach (TleDataClasses.TleBlock b in blocksInPoint)
                        b.ClearEffect();

                    _b.FieldDuration = fd;
                    _b.TCIn = TimeCode.SubTimeCode(_b.TCOut, fd); // This has to be before SetSpeedAndEffectiveDuration

                    _b.SetSpeedAndEffectiveDuration(fd.ToIRQWithDate(), _b.IRQIn.ToIRQWithDate() + _b.IRQDuration.ToIRQWithDate() - _IRQIn, m_TimeLine.Format);
                }
                else if (_type == TleDataClasses.ExtendType.VideoSourceButNotTimeCode)
                {
                    // Only the speed changes here. The timeline position is settled afterwards by
                    // the Insert or Wipe handling.
                    _b.SetSpeedAndEffectiveDuration(_speedN, _speedD, m_TimeLine.Format);
                }

                pos = m_TimeLine.TrackList[_b.Track].BlockList.IndexOf(_b);

                // For a real clip, every tag list is shifted by the change in timeline duration,
                // new minus old. The amount is the delta's magnitude and the direction is its
                // sign, e.g. shrinking from 200 to 150 shifts each list by 50 in the negative
                // direction. VideoAndTimeCode resizes skip this step.
                if (_b.Elem != null && !_b.IsBlackClip)
                {
                    TimeCode durationDelta = TimeCode.SubTimeCode(_b.IRQDuration, IRQDurationBackup);

                    if (_b.Elem.TagsSwap != null && _type != TleDataClasses.ExtendType.VideoAndTimeCode)
                        ShiftTags(_b, _b.Elem.TagsSwap, durationDelta.ToIRQWithDate(), durationDelta.Negative, TimeLineConstants.TagType.StaticSwap, false);
                    if (_b.Elem.TagsLevelIn != null && _type != TleDataClasses.ExtendType.VideoAndTimeCode)
                        ShiftTags(_b, _b.Elem.TagsLevelIn, durationDelta.ToIRQWithDate(), durationDelta.Negative, TimeLineConstants.TagType.StaticLevelIn, false);
                    if (_b.Elem.TagsGPI != null && _type != TleDataClasses.ExtendType.VideoAndTimeCode)
                        ShiftTags(_b, _b.Elem.TagsGPI, durationDelta.ToIRQWithDate(), durationDelta.Negative, TimeLineConstants.TagType.StaticGPIFalling, false);
                    if (_b.Elem.Locators != null && _type != TleDataClasses.ExtendType.VideoAndTimeCode)
                        ShiftTags(_b, _b.Elem.Locators, durationDelta.ToIRQWithDate(), durationDelta.Negative, TimeLineConstants.TagType.StaticUvaOut, false);
                }

                // In Insert mode the block keeps its place in the list and InsertAfterBlock
                // repositions it. How that goes depends on whether the block shrank or grew.
                if (_insertMode == TimeLineConstants.Modes.Insert)
                {
                    if (IRQDurationBackup > _b.IRQDuration)
                    {
                        // When the block shrinks, the block just after its old end is examined,
                        // because its transition may now reach over the block's new In.
                        TleDataClasses.TleBlock temp = m_TimeLine.TrackList[_b.Track].GetBlockAtTC(_b.IRQIn + IRQDurationBackup + 1);
                        if (temp != null && temp.Effect != null)
                        {
                            // The compensation measures how far the follower's effect reaches
                            // before its IRQIn: zero for an Out effect, the whole duration for an
                            // In effect, half for a Cut effect.
                            UInt32 ExtendTransitionCompensation = 0;

                            if (temp.Effect.Pos == TimeLineConstants.EffectPosition.Out)
                            {
                                ExtendTransitionCompensation = 0;
                            }
                            else if (temp.Effect.Pos == TimeLineConstants.EffectPosition.In)
                            {
                                ExtendTransitionCompensation = temp.Effect.Duration.ToIRQWithDate();
                            }
                            else if (temp.Effect.Pos == TimeLineConstants.EffectPosition.Cut)
                            {
                                ExtendTransitionCompensation = temp.Effect.Duration.ToIRQWithDate() / 2;
                            }

                            // The follower's effect is cleared when its compensated start does not
                            // lie after the new In. For example, a Cut effect of 20 gives 10; with
                            // the follower at 1200 and _IRQIn 1195, 1190 <= 1195, so the effect is
                            // cleared.
                            if (temp.IRQIn.ToIRQWithDate() - ExtendTransitionCompensation <= _IRQIn)
                            {
                                temp.ClearEffect();
                            }
                        }
                    }
                    else if (IRQDurationBackup < _b.IRQDuration)
                    {
                        // When the block grows and has a predecessor, its start moves back so the
                        // old end stays fixed. The new start is clamped to the predecessor's end:
                        // with IRQIn 1000, old duration 200 and new 250, it becomes 950, and a
                        // predecessor ending at 980 raises it to 980.
                        if (pos > 0)
                        {
                            //Because of the transition compensation we have to overwrite the predecessors out part
                            _b.IRQIn = TimeCode.SubTimeCode((_b.IRQIn + IRQDurationBackup), _b.IRQDuration);
                            if (_b.IRQIn < m_TimeLine.TrackList[_b.Track].BlockList[pos - 1].IRQIn + m_TimeLine.TrackList[_b.Track].BlockList[pos - 1].IRQDuration)
                            {
                                _b.IRQIn = m_TimeLine.TrackList[_b.Track].BlockList[pos - 1].IRQIn + m_TimeLine.TrackList[_b.Track].BlockList[pos - 1].IRQDuration;
                            }
                        }
                    }

                    // A null result from InsertAfterBlock is reported as FAILED_OVERLAP, and the
                    // changes already made to _b stay in place.
                    if (InsertAfterBlock(_b, pos) == null)
                    {
                        return TleDataClasses.TleReturnFlag.FAILED_OVERLAP;
                    }

                    // Passes the old duration minus the new one to UpdateLastBC.
                    UpdateLastBC(_b.Track, TimeCode.SubTimeCode(IRQDurationBackup, _b.IRQDuration));

                }
                else if (_insertMode == TimeLineConstants.Modes.Wipe)
                {
                    // In Wipe mode the block starts exactly at the requested In, without the
                    // evening applied to some types. OverwriteBeforeBlock then overwrites whatever
                    // precedes it.
                    TimeCode tcIN = new TimeCode(m_TimeLine.Format);
                    tcIN.SetIRQ(_IRQIn);
                    _b.IRQIn = tcIN;

                    // If the overwrite fails, the duration, In, TCIn and speed are restored from
                    // the backups taken at the start, and FAILED_NO_BLACK is returned.
                    if (!OverwriteBeforeBlock(_b, pos, false, _fromMergeBlack))
                    {
                        _b.FieldDuration = fieldDurationBeforeOperation;
                        _b.IRQIn = irqInBeforeOperation;
                        _b.TCIn = tcInBeforeOperation;

                        _b.SetSpeedAndEffectiveDuration(speedNBackUp, speedDBackUp, m_TimeLine.Format);

                        return TleDataClasses.TleReturnFlag.FAILED_NO_BLACK;
                    }

                    // After a successful overwrite, the block at pos - 1 is recorded so its
                    // element can go into the command as OverwritedElem. The bounds check keeps
                    // the index valid.
                    if (pos > 0 && pos <= m_TimeLine.TrackList[_b.Track].BlockList.Count)
                    {
                        tmpForHistory = m_TimeLine.TrackList[_b.Track].BlockList[pos - 1];
                    }
                }

                CLog.Log.AddLog(m_LogType, "ResizeLeftBlock (ID = " + dstTmpForHistory.ID + ", IRQ = " + _IRQIn + ", " + _insertMode.ToString() + ")");

                // When _IRQIn is UInt32.MaxValue no command is built and _cmd stays null, yet the
                // method still reports COMMAND_SENT.
                if (_IRQIn != 0xFFffFFff)
                {
                    // The source offset is the signed change in TCIn, made signed from the
                    // Negative flag.
                    TimeCode offset = TimeCode.SubTimeCode(_b.TCIn, tcInBeforeOperation);

                    Int32 offSetValue = (Int32)offset.ToIRQWithDate() * (offset.Negative ? -1 : 1);
                    // The extend amount is computed in unsigned arithmetic and cast to Int32, so a
                    // move left comes out negative: old In 1000 and new 950 gives -50.
                    Int32 extendDuration = (Int32)(_IRQIn - irqInBeforeOperation.ToIRQWithDate());
                    // Turns the single track index into the UInt16 track selector that commands
                    // use.
                    UInt16 tracks = TimeLineObjects.TimeLineUtil.ToTracks(_b.Track);

                    TimeLineObjects.Commands.ResizeElemCommand cmd = new TimeLineObjects.Commands.ResizeElemCommand(dstTmpForHistory,
                        TimeLineObjects.Commands.ResizeElemCommand.EXTEND_IN, offSetValue, extendDuration, _insertMode, tracks);

                    // OverwritedElem is set only when the Wipe branch recorded a predecessor.
                    // OldIRQ keeps the original In for the command.
                    if (tmpForHistory != null)
                        cmd.OverwritedElem = tmpForHistory.Elem;
                    cmd.OldIRQ = irqInBeforeOperation.ToIRQWithDate();
                    _cmd = cmd;

                    if (_sendCommand)
                    {
                        // The command is queued only after CheckTimeLineAndRollBack succeeds;
                        // otherwise FAILED_CORE is returned with _cmd already set.
                        if (!CheckTimeLineAndRollBack())
                        {
                            return TleDataClasses.TleReturnFlag.FAILED_CORE;
                        }

                        m_controller.ITimeLineController.AddCommand(cmd, _toUndo);
                    }
                }

                // In debug configuration, a track whose blocks are no longer sorted after the
                // resize raises an error box.
                if (TleDataClasses.TleConfig.DEBUG_INFOS && !m_TimeLine.TrackList[_b.Track].CheckBlocksSorted())
                {
                    MessageBox.Show("List not sorted anymore", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return TleDataClasses.TleReturnFlag.COMMAND_SENT;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return TleDataClasses.TleReturnFlag.FAILED;
        }

        #endregion ResizeLeftBlock

        #region ResizeRightBlock

        /// <summary>
        /// Resize the right TLE block
        /// </summary>
        /// <param name="_b">Block to resize</param>
        /// <param name="_cmd">Command created</param>
        /// <param name="_sendCommand">Should the command be sent (RRC & executed by fp)</param>
        /// <returns></returns>
        public TleDataClasses.TleReturnFlag ResizeRightBlock(TleDataClasses.TleBlock _b, UInt32 _IRQOut, TimeLineConstants.Modes _insertMode, out TimeLineObjects.Commands.TimeLineCommand _cmd,
                                                                  TleDataClasses.ExtendType _type, Boolean _sendCommand)
        {
            // The plain variant adds the change to the undo manager by forwarding with _toUndo
            // true.
            return ResizeRightBlockWithUndo(_b, _IRQOut, _insertMode, out _cmd, _type, _sendCommand, true);
        }

        /// <summary>
        /// Resize the right TLE block
        /// </summary>
        /// <param name="_b">Block to resize</param>
        /// <param name="_cmd">Command created</param>
        /// <param name="_sendCommand">Should the command be sent (RRC & executed by fp)</param>
        /// <returns></returns>
        public TleDataClasses.TleReturnFlag ResizeRightBlockWithUndo(TleDataClasses.TleBlock _b, UInt32 _IRQOut, TimeLineConstants.Modes _insertMode, out TimeLineObjects.Commands.TimeLineCommand _cmd,
                                                                  TleDataClasses.ExtendType _type, Boolean _sendCommand, Boolean _toUndo)
        {
            _cmd = null;
            try
            {
                // Keeps the block's current speed and sets _fromMergeBlack to false before calling
                // the ten-argument ResizeRightBlock.
                return ResizeRightBlock(_b, _IRQOut, _insertMode, out _cmd, _b.SpeedN, _b.SpeedD, _type, false, _sendCommand, _toUndo);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return TleDataClasses.TleReturnFlag.FAILED;
        }

        /// <summary>
        /// Resize the right TLE block
        /// </summary>
        /// <param name="_b">Block to resize</param>
        /// <param name="_cmd">Command created</param>
        /// <param name="_sendCommand">Should the command be sent (RRC & executed by fp)</param>
        /// <returns></returns>
        public TleDataClasses.TleReturnFlag ResizeRightBlock(TleDataClasses.TleBlock _b, UInt32 _IRQOut, TimeLineConstants.Modes _insertMode, out TimeLineObjects.Commands.TimeLineCommand _cmd,
                                                                  TleDataClasses.ExtendType _type, Boolean _fromMergeBlack, Boolean _sendCommand)
        {
            _cmd = null;
            try
            {
                // Keeps the block's current speed and always adds the change to the undo manager.
                return ResizeRightBlock(_b, _IRQOut, _insertMode, out _cmd, _b.SpeedN, _b.SpeedD, _type, _fromMergeBlack, _sendCommand, true);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return TleDataClasses.TleReturnFlag.FAILED;
        }

        /// <summary>
        /// Resize the right TLE block
        /// </summary>
        /// <param name="_b">Block to resize</param>
        /// <param name="_insertMode">Insert mode</param>
        /// <param name="_cmd">Command created</param>
        /// <param name="_speedN">Slow motion numerator</param>
        /// <param name="_speedD">Slow motion denominator</param>
        /// <param name="_type">If there is a timecode modification or video source modification or both</param>
        /// <param name="_sendCommand">Should the command be sent (RRC & executed by fp)</param>
        /// <returns></returns>
        public TleDataClasses.TleReturnFlag ResizeRightBlock(TleDataClasses.TleBlock _b, TimeLineConstants.Modes _insertMode, out TimeLineObjects.Commands.TimeLineCommand _cmd, Int16 _speedN,
                                                                  UInt16 _speedD, TleDataClasses.ExtendType _type, Boolean _sendCommand)
        {
            _cmd = null;
            try
            {
                // Uses the caller's speed, passes UInt32.MaxValue as _IRQOut, sets _fromMergeBlack
                // to false and adds the change to the undo manager.
                return ResizeRightBlock(_b, UInt32.MaxValue, _insertMode, out _cmd, _speedN, _speedD, _type, false, _sendCommand, true);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return TleDataClasses.TleReturnFlag.FAILED;
        }


        #endregion ResizeRightBlock

    }
}
