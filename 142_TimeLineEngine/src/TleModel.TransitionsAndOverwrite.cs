/*
 * Finds cut points between adjacent blocks on a timeline track and carries out overwrite edits
 * that trim, remove or shift the blocks following a given block, as part of TleModel. All methods
 * read and change the ordered block lists in m_TimeLine.TrackList, where each block has a start
 * IRQIn and a length IRQDuration, as well as the timeline's tag and locator lists.
 * CheckMarkAndTransition uses GetNearestTransition to refuse marks that would leave a clip shorter
 * than TleController.MinClipLength. OverwriteAfterBlock trims or collects the blocks a placed
 * block covers, fills a trailing gap with a new black block that MergeBlackClips joins to black
 * neighbours, and at the end removes covered blocks through RemoveBlockFromList. Exceptions are
 * logged through Log.CLog.Log.AddException and a fallback value is returned instead of throwing.
 */
using System;
using System.Collections.Generic;

using TimeLineObjects.Commands;
using TimeLineObjects;
using IpdDataObject;



using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public abstract partial class TleModel : IDisposable
    {
	/// <summary>
	/// Builds the cuts on one track whose time lies between _in and _out, both inclusive: an eIn
	/// entry for a block whose start is in range and an eOut entry for a block whose end is in
	/// range. An invalid _track throws inside the try, and the throw is logged before the list is
	/// returned.
	/// </summary>
	public List<TleDataClasses.TleTransition> GetTransitionsBetweenMarks(TimeCode _in, TimeCode _out, int _track)
        {
            List<TleDataClasses.TleTransition> Transitions = null;
            
            try
            {
                Transitions = new List<TleDataClasses.TleTransition>();

                TleDataClasses.TleBlock PrevBlock, NextBlock;
                int indexPrec;
                // lastTransition is cleared at the end of every pass of the loop, so only the
                // first entry of the block list can ever produce an eIn transition.
                bool lastTransition = true;

                foreach (TleDataClasses.TleBlock block in m_TimeLine.TrackList[_track].BlockList)
                {
                    // Null entries and blocks without Elem produce nothing, but they still count
                    // as the pass that clears lastTransition.
                    if (block != null && block.Elem != null)
                    {

                        if (block.IRQIn >= _in && block.IRQIn <= _out)
                        {
                            if (lastTransition == true)
                            {
                                NextBlock = block;
                                indexPrec = m_TimeLine.TrackList[_track].BlockList.IndexOf(block);

                                if (indexPrec > 0)
                                {
                                    PrevBlock = m_TimeLine.TrackList[_track].BlockList[indexPrec - 1];
                                    // A previous block counts as the left side only when it ends
                                    // exactly where this block starts. Example: a previous block
                                    // at 100 with duration 40 ends at 140, so a block starting at
                                    // 150 gets no left neighbour.
                                    if (PrevBlock.IRQIn + PrevBlock.IRQDuration != NextBlock.IRQIn)
                                    {
                                        PrevBlock = null;
                                    }
                                }
                                else
                                {
                                    PrevBlock = null;
                                }


                                // The eIn entry has an empty left side with index -1, and this
                                // block at its list position on the right.
                                Transitions.Add(new TleDataClasses.TleTransition(null, -1, NextBlock, indexPrec, TleDataClasses.TleTransitionMode.eIn));
                            }
                        }



                        // A block's end is IRQIn + IRQDuration. A block starting at 100 with
                        // duration 50 ends at 150 and gives an eOut entry when 150 lies between
                        // _in and _out.
                        if (block.IRQIn + block.IRQDuration >= _in && block.IRQIn + block.IRQDuration <= _out)
                        {
                            PrevBlock = block;
                            indexPrec = m_TimeLine.TrackList[_track].BlockList.IndexOf(block);

                            // The following entry becomes the right side only when it exists and
                            // starts exactly at this block's end. The last block, or one followed
                            // by a gap, gets a null right side.
                            if (indexPrec < m_TimeLine.TrackList[_track].BlockList.Count - 1)
                            {
                                NextBlock = m_TimeLine.TrackList[_track].BlockList[indexPrec + 1];
                                if (PrevBlock.IRQIn + PrevBlock.IRQDuration != NextBlock.IRQIn)
                                {
                                    NextBlock = null;
                                }
                            }
                            else
                            {
                                NextBlock = null;
                            }
                            // The right index is indexPrec + 1 even when NextBlock was set to
                            // null.
                            Transitions.Add(new TleDataClasses.TleTransition(PrevBlock, indexPrec, NextBlock, indexPrec + 1, TleDataClasses.TleTransitionMode.eOut));
                        }
                    }
                    lastTransition = false;
                }

            }
            catch (Exception E)
            {
                // The list is created at the start of the try, so an exception part-way through
                // returns the transitions already gathered rather than null.
                Log.CLog.Log.AddException(TleModel.m_LogType, E);
            }
            return Transitions;
        }        

        /// <summary>
        /// Returns null when an exception is logged or when _type is none of ePrev, eNext or
        /// eAllRet.
        /// </summary>
        /// <summary>The nearest transition as a plain cut, counting one that sits on _currentTC.</summary>
        public TleDataClasses.TleTransition GetNearestTransition(TimeCode _currentTC, int _track, TleDataClasses.NearestTransitionType _type)
        {
            // Passes TrimRollBoth as the mode and true for _considerCurrentTrans, so a cut lying
            // exactly at _currentTC is returned before any search by _type.
            return GetNearestTransition(_currentTC, _track, _type, TleDataClasses.TleTransitionMode.TrimRollBoth, true);
        }

        /// <summary>
        /// Returns the cut nearest to _currentTC as a left block, a right block and their indices,
        /// tagged with _mode. A cut sitting on the cursor is taken first when _considerCurrentTrans
        /// is set. Otherwise GetPrevTransition and GetNextTransition find the cut before and/or
        /// after the cursor as _type asks, and eAllRet keeps the closer of the two.
        /// </summary>
        public TleDataClasses.TleTransition GetNearestTransition(TimeCode _currentTC, int _track, TleDataClasses.NearestTransitionType _type, TleDataClasses.TleTransitionMode _mode, bool _considerCurrentTrans)
        {
            try
            {
                TimeCode PrevTransition = null, NextTransition = null;
                TleDataClasses.TleBlock PrevBlock = null, NextBlock = null, curBlock = null;

                int nextBlockIndex = 0, prevBlockIndex = 0;
                // curBlock is the block under the cursor; the out index written here is used below
                // as curBlock's position in the list.
                curBlock = m_TimeLine.TrackList[_track].GetBlockAtTC(_currentTC, out nextBlockIndex, out NextBlock);

                // The block start and the cursor are compared as ToIRQWithDate numbers, so the
                // cursor is on a cut only when it equals the block's start exactly.
                if (_considerCurrentTrans && curBlock != null && curBlock.IRQIn.ToIRQWithDate() == _currentTC.ToIRQWithDate())
                {
                    // The block one unit before the cursor is the left side of the cut; if nothing
                    // lies there PrevBlock is null and the cut gets an empty left side.
                    PrevBlock = m_TimeLine.TrackList[_track].GetBlockAtTC(_currentTC - 1, out prevBlockIndex, out NextBlock);
                    PrevTransition = PrevBlock != null ? PrevBlock.IRQIn : null;
                    NextTransition = curBlock.IRQIn;

                    // When nothing lies just before the cursor, its index is negative, or curBlock
                    // is the first entry, the cut is returned with an empty left side and index
                    // -1.
                    if (PrevBlock == null || prevBlockIndex < 0 || nextBlockIndex == 0)
                        return new TleDataClasses.TleTransition(null, -1, curBlock, nextBlockIndex, _mode);
                    else
                        return new TleDataClasses.TleTransition(PrevBlock, prevBlockIndex, curBlock, nextBlockIndex, _mode);
                }
                else
                {
                    // Only the sides that _type asks for are looked up, so for ePrev the next-side
                    // variables keep their initial null and 0.
                    if (_type == TleDataClasses.NearestTransitionType.ePrev || _type == TleDataClasses.NearestTransitionType.eAllRet)
                    {
                        PrevTransition = GetPrevTransition(_currentTC, _track, out PrevBlock, out prevBlockIndex);
                    }

                    if (_type == TleDataClasses.NearestTransitionType.eNext || _type == TleDataClasses.NearestTransitionType.eAllRet)
                    {
                        NextTransition = GetNextTransition(_currentTC, _track, out NextBlock, out nextBlockIndex);
                    }


                    if (_type == TleDataClasses.NearestTransitionType.ePrev)
                    {
                        // prevBlockIndex is the position of the block that starts at the previous
                        // cut, which is that cut's right side. Index 0 means the first block's
                        // start, whose left side is empty; otherwise the list entry just before it
                        // is the left side.
                        if (prevBlockIndex == 0)
                            return new TleDataClasses.TleTransition(null, -1, PrevBlock, prevBlockIndex, _mode);
                        else
                            return new TleDataClasses.TleTransition(m_TimeLine.TrackList[_track].BlockList[prevBlockIndex - 1], prevBlockIndex - 1, PrevBlock, prevBlockIndex, _mode);
                    }

                    // For eNext, the block found by GetNextTransition is the left side and the
                    // list entry after it is the right side.
                    if (_type == TleDataClasses.NearestTransitionType.eNext)
                    {
                        // The right block index is built from nextBlockIndex + 1.
                        return new TleDataClasses.TleTransition(NextBlock, nextBlockIndex, m_TimeLine.TrackList[_track].BlockList[nextBlockIndex + 1], nextBlockIndex + 1, _mode);
                    }
                    else if (_type == TleDataClasses.NearestTransitionType.eAllRet)
                    {
                        // eAllRet returns the previous cut when there is no next one, or when the
                        // previous cut is no farther away; ties go to the previous cut. Example:
                        // with cuts at 100 and 150, a cursor at 120 gives 20 <= 30 and picks 100,
                        // while a cursor at 130 gives 30 > 20 and picks 150.
                        if (NextTransition == null || TimeCode.SubTimeCode(_currentTC, PrevTransition) <= TimeCode.SubTimeCode(NextTransition, _currentTC))
                        {
                            if (prevBlockIndex == 0)
                                return new TleDataClasses.TleTransition(null, -1, PrevBlock, prevBlockIndex, _mode);
                            else
                                return new TleDataClasses.TleTransition(m_TimeLine.TrackList[_track].BlockList[prevBlockIndex - 1], prevBlockIndex - 1, PrevBlock, prevBlockIndex, _mode);
                        }
                        else
                            return new TleDataClasses.TleTransition(NextBlock, nextBlockIndex, m_TimeLine.TrackList[_track].BlockList[nextBlockIndex + 1], nextBlockIndex + 1, _mode);
                    }
                }
            }
            catch (Exception E)
            {
                Log.CLog.Log.AddException(TleModel.m_LogType, E);
            }

            return null;
        }        

        /// <summary>
        /// Runs the per-track check on each active track and returns false once any track refuses
        /// the mark; after that Result stays false and no further track is checked. _InOut selects
        /// which side of the nearest cut is tested, 1 or 2; any other value passes.
        /// </summary>
        public bool CheckMarkAndTransition(TimeCode _tc, byte _InOut)
        {
            bool Result = true;

            try
            {
                foreach (TleDataClasses.TleTrack track in this.TimeLine.TrackList)
                {
                    if (track.Active)
                    {
                        if (Result == true)
                        {
                            Result = CheckMarkAndTransition(_tc, track.Num, _InOut);
                        }
                    }
                }
            }
            catch (Exception E)
            {
                Log.CLog.Log.AddException(TleModel.m_LogType, E);
                // An exception here makes the whole check pass.
                return true;
            }

            return Result;
        }


        /// <summary>
        /// Looks up the nearest cut around _tc in eAllRet mode without giving a cut on _tc special
        /// treatment. It then refuses the mark when the mark would sit closer than
        /// TleController.MinClipLength to that cut on the side chosen by _InOut.
        /// </summary>
        private bool CheckMarkAndTransition(TimeCode _tc, int _track, byte _InOut)
        {            
            try
            {
                TleDataClasses.TleTransition Trans = GetNearestTransition(_tc, _track, TleDataClasses.NearestTransitionType.eAllRet, TleDataClasses.TleTransitionMode.eOut, false);

                // The right side's Elem.IRQIn is the cut position used here. A mark after it with
                // _InOut 1 fails when it is closer than MinClipLength. Example: cut at 1000,
                // MinClipLength 25, mark at 1010 gives 10 < 25 and false.
                if (_tc.ToIRQWithDate() > Trans.BRight.Elem.IRQIn.Value)
                {
                    if (_tc.ToIRQWithDate() - Trans.BRight.Elem.IRQIn.Value < TleController.MinClipLength.ToIRQWithDate()
                       && _InOut == 1)
                    {
                        return false;
                    }
                }
                else
                {
                    // A mark before the cut with _InOut 2 fails when it lies inside the left block
                    // and within MinClipLength of that block's end, which is Elem.IRQIn plus the
                    // block's IRQDuration. Example: start 500, duration 500, end 1000; a mark at
                    // 990 gives 10 < 25 and false.
                    if (_tc.ToIRQWithDate() < Trans.BLeft.Elem.IRQIn.Value + Trans.BLeft.IRQDuration.ToIRQWithDate()
                        && Trans.BLeft.Elem.IRQIn.Value + Trans.BLeft.IRQDuration.ToIRQWithDate() - _tc.ToIRQWithDate() < TleController.MinClipLength.ToIRQWithDate()
                        && _InOut == 2)
                    {
                        return false;
                    }
                }
            }
            catch (Exception E)
            {
                // A null transition or an empty side makes the member access throw; the exception
                // is logged and the mark is accepted.
                Log.CLog.Log.AddException(TleModel.m_LogType, E);
            }

            return true;
        }

        public void MergeBlackClips(TleDataClasses.TleBlock _block, List<TleDataClasses.TleBlock> _movedBlocks)
        {
            try
            {
                // Merges on both sides of _block.
                MergeBlackClips(_block, _movedBlocks, false);
            }
            catch (Exception E)
            {
                Log.CLog.Log.AddException(TleModel.m_LogType, E);
            }
        }

        /// <summary>
        /// Joins _block with a black clip directly before it and, unless _onlyLeft is set, with a
        /// black clip directly after it, by stretching one end of the run over the whole span.
        /// Neighbours listed in _movedBlocks are never merged.
        /// </summary>
        public void MergeBlackClips(TleDataClasses.TleBlock _block, List<TleDataClasses.TleBlock> _movedBlocks, bool _onlyLeft)
        {
            try
            {
                /*********************************MISE EN PLACE **************************** */
                int blockIndex = _block.Track;
                int prevBlockIndex = -1;
                // The track index comes from _block.Track, and the list is searched for _block by
                // reference.
                List<TleDataClasses.TleBlock> blocks = m_TimeLine.TrackList[blockIndex].BlockList;
                TleDataClasses.TleBlock block = null;
                TleDataClasses.TleBlock nextBlock = null;
                TimeLineCommand sResizeLeft = null;

                // A null _movedBlocks becomes an empty list so the Contains checks below can run.
                if (_movedBlocks == null)
                {
                    _movedBlocks = new List<TleDataClasses.TleBlock>();
                }

                bool mergeLeft = false;
                bool mergeRight = false;

                // After the loop, block is the left edge of the run (the black neighbour or _block
                // itself) and nextBlock is its right edge. When _block is not in the list, both
                // stay null, neither flag is set and nothing is resized.
                for (int i = 0; i < blocks.Count; i++)
                {
                    if (blocks[i] == _block)
                    {
                        // prevBlockIndex holds the index of the entry before i, or -1 when _block
                        // is first.
                        if (prevBlockIndex != -1 && blocks[prevBlockIndex].IsBlackClip &&
                            !_movedBlocks.Contains(blocks[prevBlockIndex]))
                        {
                            block = blocks[prevBlockIndex];
                            mergeLeft = true;
                        }
                        else
                        {
                            block = blocks[i];
                        }

                        // With _onlyLeft set, the right neighbour is not looked at and _block is
                        // the right edge.
                        if (!_onlyLeft)
                        {
                            if ((i < blocks.Count - 1) && blocks[i + 1].IsBlackClip &&
                                !_movedBlocks.Contains(blocks[i + 1]))
                            {
                                nextBlock = blocks[i + 1];
                                mergeRight = true;
                                break;
                            }
                            nextBlock = blocks[i];
                            break;
                        }
                        nextBlock = blocks[i];
                        break;
                    }
                    prevBlockIndex = i;
                }


                /************************************* RESIZE BLACK CLIPS ********************************** */
                if (mergeLeft || mergeRight)
                {
                    // When the right edge is the last black clip, its left end is pulled back to
                    // block's start; otherwise block's right end is pushed out to nextBlock's end.
                    // Example: black at 100–150, _block at 150–200 and black at 200–260 give a run
                    // from 100 to 260, stretched one way or the other.
                    if (nextBlock != null && nextBlock.IsLastBC)
                    {
                        ResizeLeftBlock(nextBlock, block.IRQIn.ToIRQWithDate(), TimeLineConstants.Modes.eOverwrite
                        , out sResizeLeft, TleDataClasses.ExtendType.eOnlyBlack, true, false, true);

                        // The effect held by the left edge block is applied to nextBlock through a
                        // TleTransitionEffectParam built from block.
                        if (block.Effect != null)
                        {
                            List<TleDataClasses.TleBlock> NewBlocks = new List<TleDataClasses.TleBlock>();
                            List<int> NewTracks = new List<int>();

                            NewBlocks.Add(nextBlock);
                            NewTracks.Add(block.Track);

                            TleDataClasses.TleTransitionEffectParam EffParam = new TleDataClasses.TleTransitionEffectParam(block);

                            SetEffectOnBlock(NewBlocks, EffParam, false);
                        }
                    }
                    else
                    {
                        ResizeRightBlock(block, (nextBlock.IRQIn + nextBlock.IRQDuration).ToIRQWithDate()
                        , TimeLineConstants.Modes.eOverwrite, out sResizeLeft, TleDataClasses.ExtendType.eOnlyBlack
                        , true, false);
                    }
                }

            }
            catch (Exception E)
            {
                Log.CLog.Log.AddException(TleModel.m_LogType, E);
            }
        }

        //renvoi la valeur de decalage
        private TimeCode ClearGapBeforeBlockIndex(int _track, int _index, TimeCode _startTC)
        {
            TimeCode gapValue = null;

            try
            {
                // An index outside the list leaves the track unchanged and returns null.
                if (_index >= 0 && _index < m_TimeLine.TrackList[_track].BlockList.Count)
                {
                    // The shift is the distance from _startTC to the start of the block at _index;
                    // that block and every later one move earlier by it. Example: a block at 300
                    // with _startTC 250 gives a shift of 50, so blocks at 300 and 400 move to 250
                    // and 350.
                    gapValue = TimeCode.SubTimeCode(m_TimeLine.TrackList[_track].BlockList[_index].IRQIn, _startTC);

                    for (; _index < m_TimeLine.TrackList[_track].BlockList.Count; _index++)
                    {
                        m_TimeLine.TrackList[_track].BlockList[_index].IRQIn = TimeCode.SubTimeCode(m_TimeLine.TrackList[_track].BlockList[_index].IRQIn, gapValue);
                    }
                }
            }
            catch (Exception E)
            {
                Log.CLog.Log.AddException(TleModel.m_LogType, E);
            }

            return gapValue;
        }

        private TleDataClasses.TleReturnFlag RemoveBlockFromList(TleDataClasses.TleBlock _b)
        {
            try
            {
                // Removes the block together with its tags; an exception gives Error.
                return RemoveBlockFromList(_b, true);
            }
            catch (Exception E)
            {
                Log.CLog.Log.AddException(TleModel.m_LogType, E);
                return TleDataClasses.TleReturnFlag.Error;
            }
        }

        /// <summary>
        /// Detaches _b from the blocks synchronised with it, removes it from the track that holds
        /// it and, when _delGPI is set, drops its GPI, effect GPI and locator tags from the
        /// timeline's lists. Returns OK even when no track contains _b.
        /// </summary>
        private TleDataClasses.TleReturnFlag RemoveBlockFromList(TleDataClasses.TleBlock _b, bool _delGPI)
        {
            TleDataClasses.TleTagSelection selectedTag = null;

            try
            {
                List<TleDataClasses.TleBlock> linkedBlocks = new List<TleDataClasses.TleBlock>();

                if (_b.SynchronizedBlocks != null && _b.SynchronizedBlocks.Count > 0)
                {
                    foreach (TleDataClasses.TleBlock block in _b.SynchronizedBlocks)
                    {
                        linkedBlocks.Add(block);
                    }
                }

                // _b is removed from each linked block's own SynchronizedBlocks; _b's list itself
                // is not changed here.
                foreach (TleDataClasses.TleBlock block in linkedBlocks)
                {
                    if (block.SynchronizedBlocks != null && block.SynchronizedBlocks.Count > 0)
                    {
                        if (block.SynchronizedBlocks.Contains(_b))
                        {
                            block.SynchronizedBlocks.Remove(_b);
                        }
                    }
                }

                // Only the first track that contains _b is handled; the loop stops there.
                foreach (TleDataClasses.TleTrack track in m_TimeLine.TrackList)
                {
                    if (track.BlockList.Contains(_b))
                    {
                        track.BlockList.Remove(_b);

                        if (_delGPI)
                        {
                            //Suppression des tags correspondants
                            if (_b.Elem != null && _b.Elem.TagsGPI != null)
                            {
                                foreach (TimelineTag tagGPI in _b.Elem.TagsGPI)
                                {
                                    // Each tag of the element is matched against the timeline list
                                    // by the matching Contains helper, which hands back the entry
                                    // to remove.
                                    if (m_TimeLine.TagGPIListContains(tagGPI, out selectedTag))
                                    {
                                        m_TimeLine.TagGPIList.Remove(selectedTag);
                                    }
                                }
                            }

                            if (_b.Elem != null && _b.Elem.TagsEffectGPI != null)
                            {
                                foreach (TimelineTag tagGPIFX in _b.Elem.TagsEffectGPI)
                                {
                                    if (m_TimeLine.TagGPIFXListContains(tagGPIFX, out selectedTag))
                                    {
                                        m_TimeLine.TagGPIFXList.Remove(selectedTag);
                                    }
                                }
                            }

                            if (_b.Elem != null && _b.Elem.Locators != null)
                            {
                                foreach (TimelineTag locator in _b.Elem.Locators)
                                {
                                    if (m_TimeLine.LocatorListContains(locator, out selectedTag))
                                    {
                                        m_TimeLine.LocatorList.Remove(selectedTag);
                                    }
                                }
                            }
                        }

                        break;
                    }
                }
                return TleDataClasses.TleReturnFlag.OK;
            }
            catch (Exception E)
            {
                Log.CLog.Log.AddException(TleModel.m_LogType, E);
                return TleDataClasses.TleReturnFlag.Error;
            }
        }
        

        //renvoi la valeur de decalage
        private TimeCode InsertAfterBlock(TleDataClasses.TleBlock _b, int _index)
        {
            // Pulls every block after _index earlier so that the first of them starts right at
            // _b's end, and returns the shift. Example: _b at 100 with duration 50 ends at 150; a
            // next block at 180 gives a shift of 30, moving blocks at 180 and 260 to 150 and 230.
            TimeCode clearValue = null, blockStart = null;

            try
            {
                _index++;

                // If _index was the last entry, nothing moves and null is returned.
                if (_index < m_TimeLine.TrackList[_b.Track].BlockList.Count)
                {
                    //décalage de TC.
                    clearValue = TimeCode.SubTimeCode(m_TimeLine.TrackList[_b.Track].BlockList[_index].IRQIn, _b.IRQIn + _b.IRQDuration);
                }

                while (_index < m_TimeLine.TrackList[_b.Track].BlockList.Count)
                {
                    blockStart = TimeCode.SubTimeCode(m_TimeLine.TrackList[_b.Track].BlockList[_index].IRQIn, clearValue);

                    // A shifted start below MinClipLength stops the loop and returns null; blocks
                    // already moved keep their new starts.
                    if (blockStart < TleController.MinClipLength)
                    {
                        return null;
                    }

                    m_TimeLine.TrackList[_b.Track].BlockList[_index].IRQIn = blockStart;

                    _index++;
                }
            }
            catch (Exception E)
            {
                Log.CLog.Log.AddException(TleModel.m_LogType, E);
            }

            return clearValue;
        }

        private bool OverwriteAfterBlock(TleDataClasses.TleBlock _b, int _index, out List<TleDataClasses.TleBlock> _overwrittenBlocks)
        {
            _overwrittenBlocks = new List<TleDataClasses.TleBlock>();

            try
            {
                // Calls the next overload with _fromMergeBlack false; an exception is logged and
                // reported as true.
                return OverwriteAfterBlock(_b, _index, out _overwrittenBlocks, false);
            }
            catch (Exception E)
            {
                Log.CLog.Log.AddException(TleModel.m_LogType, E);
            }

            return true;
        }

        private bool OverwriteAfterBlock(TleDataClasses.TleBlock _b, int _index, out List<TleDataClasses.TleBlock> _overwrittenBlocks, bool _fromMergeBlack)
        {
            _overwrittenBlocks = new List<TleDataClasses.TleBlock>();

            try
            {
                // Calls the full overload with false for _fromMergeBlack and _considerPrevElem,
                // and no _fieldIn.
                return OverwriteAfterBlock(_b, _index, out _overwrittenBlocks, false, false, null);
            }
            catch (Exception E)
            {
                Log.CLog.Log.AddException(TleModel.m_LogType, E);
            }

            return true;
        }

        /// <summary>
        /// Overwrite step after _b has been laid at _index on its track. Following entries that _b
        /// covers completely are collected and removed at the end, and the first entry it covers
        /// partly has its head trimmed so it starts at _b's end. If the next entry starts after
        /// _b's end, the gap is filled with a new black block. Returns false, removing no covered
        /// block, when a trimmed block or a non-black gap would be shorter than MinClipLength.
        /// </summary>
        private bool OverwriteAfterBlock(TleDataClasses.TleBlock _b, int _index, out List<TleDataClasses.TleBlock> _overwrittenBlocks
            , bool _fromMergeBlack, bool _considerPrevElem, TimeCode _fieldIn)
        {
            TimeCode gapValue = null;
            _overwrittenBlocks = new List<TleDataClasses.TleBlock>();
            // boolIsLeftElem starts true and is cleared once a block is fully covered; it then
            // steers which tag shifts below are applied.
            bool boolIsLeftElem = true;

            try
            {
                _index++;
                // gapValue starts as _b's duration, but both branches overwrite it before it is
                // used.
                gapValue = _b.IRQDuration;

                for (; _index < m_TimeLine.TrackList[_b.Track].BlockList.Count; _index++)
                {
                    // An entry starting at or before _b's end overlaps _b; one that also ends at
                    // or before _b's end is fully covered.
                    if (m_TimeLine.TrackList[_b.Track].BlockList[_index].IRQIn <= (_b.IRQIn + _b.IRQDuration))
                    {
                        if (m_TimeLine.TrackList[_b.Track].BlockList[_index].IRQIn + m_TimeLine.TrackList[_b.Track].BlockList[_index].IRQDuration <= (_b.IRQIn + _b.IRQDuration))
                        {
                            //bloc écrasé (mais on enregistre aussi l'effet de ce bloc)
                            if (m_TimeLine.TrackList[_b.Track].BlockList[_index].IRQIn + m_TimeLine.TrackList[_b.Track].BlockList[_index].IRQDuration
                                == (_b.IRQIn + _b.IRQDuration) && !_fromMergeBlack && _index + 1 < m_TimeLine.TrackList[_b.Track].BlockList.Count)
                            {
                                //suppression de l'effet
                                m_TimeLine.TrackList[_b.Track].BlockList[_index + 1].ClearEffect();
                            }

                            _overwrittenBlocks.Add(m_TimeLine.TrackList[_b.Track].BlockList[_index]);
                            boolIsLeftElem = false;
                            // Covered entries are only collected here, because removing them now
                            // would shift the indices the loop walks.
                            continue;
                        }
                        else
                        {
                            //partiellement écrasé


                            TimeCode endOverwrittenBlock = _b.IRQIn + _b.IRQDuration;

                            TleDataClasses.TleBlock overwintenBlock = m_TimeLine.TrackList[_b.Track].BlockList[_index];

                            // Example: _b at 100 with duration 100 ends at 200. An entry at 150
                            // with duration 120 gives gapValue 50 and a new duration of 70, and it
                            // moves to start at 200 with its end still at 270.
                            gapValue = TimeCode.SubTimeCode(endOverwrittenBlock, overwintenBlock.IRQIn);

                            TimeCode newBlocDuration = TimeCode.SubTimeCode(overwintenBlock.IRQDuration, gapValue);

                            if (newBlocDuration < TleController.MinClipLength && !_fromMergeBlack)
                            {
                                return false;
                            }

                            // A zero shift means the entry already starts at _b's end, so nothing
                            // is trimmed and the scan stops.
                            if (gapValue.ToIRQWithDate() <= 0)
                            {
                                break;
                            }

                            if (!_fromMergeBlack)
                            {
                                overwintenBlock.ClearEffect();

                                TleDataClasses.TleBlock block = m_TimeLine.TrackList[overwintenBlock.Track].GetBlockAtTC(overwintenBlock.IRQIn + overwintenBlock.IRQDuration + 1);

                                if (block != null && block.Effect != null)
                                {
                                    uint xlength = 0;
                                    // xlength is how far the following block's effect reaches
                                    // before its start: nothing for eOut, its full length for eIn
                                    // and half for eCenter. The effect is cleared if that reach
                                    // touches _b's end. Example: a next block at 270 with an
                                    // eCenter effect of 40 reaches to 250, after 200, and keeps
                                    // it; an eIn effect of 80 reaches to 190 and is cleared.
                                    if (block.Effect.Pos == TimeLineConstants.EffectPosition.eOut)
                                    {
                                        xlength = 0; //Attention: Dans ce décalage on supprime l'effet car il était sur la fin du bloc
                                    }
                                    else if (block.Effect.Pos == TimeLineConstants.EffectPosition.eIn)
                                    {
                                        xlength = block.Effect.Duration.ToIRQWithDate();
                                    }
                                    else if (block.Effect.Pos == TimeLineConstants.EffectPosition.eCenter)
                                    {
                                        xlength = block.Effect.Duration.ToIRQWithDate() / 2;
                                    }
                                    if (block.IRQIn.ToIRQWithDate() - xlength <= endOverwrittenBlock.ToIRQWithDate())
                                    {
                                        block.ClearEffect();
                                    }
                                
                                }
                            }

                            if (overwintenBlock.SpeedN != overwintenBlock.SpeedD)
                            {
                                TleDataClasses.TleBlock nextBlock = null;
                                List<TleDataClasses.TleBlock> syncBlocks = new List<TleDataClasses.TleBlock>();
                                nextBlock = m_TimeLine.TrackList[overwintenBlock.Track].GetBlockAtTC(overwintenBlock.IRQIn + overwintenBlock.IRQDuration + 1);
                               
                                if (nextBlock != null && !syncBlocks.Contains(nextBlock))
                                {
                                    syncBlocks.Add(nextBlock);
                                }
                            }

                            TimeCode overstart;
                            // With a changed speed and a given _fieldIn, TCIn becomes _fieldIn;
                            // otherwise it is the value IRQ2TC gives for _b's end.
                            if (overwintenBlock.SpeedN != overwintenBlock.SpeedD && _fieldIn != null)
                            {
                                overstart = _fieldIn;
                            }
                            else
                            {
                                overstart = overwintenBlock.IRQ2TC(endOverwrittenBlock.ToIRQWithDate());
                            }

                            // boolIsLeftElem survives only when _b is not the first entry and the
                            // trimmed block starts exactly where _b starts.
                            if (boolIsLeftElem)
                            {
                                int thisIndex = m_TimeLine.TrackList[_b.Track].BlockList.IndexOf(_b);

                                if (thisIndex > 0)
                                {
                                    TleDataClasses.TleBlock thisBlockPrevElem = m_TimeLine.TrackList[_b.Track].BlockList[thisIndex - 1];
                                    if (overwintenBlock.IRQIn != _b.IRQIn)
                                    {
                                        boolIsLeftElem = false;
                                    }
                                }
                                else
                                {
                                    boolIsLeftElem = false;
                                }
                            }

                            // The block moves later by the trimmed amount, then its field
                            // duration, speed and effective duration are recomputed from the new
                            // length.
                            overwintenBlock.IRQIn = TimeCode.AddTimeCode(overwintenBlock.IRQIn, gapValue);
                            overwintenBlock.TCIn = (TimeCode)overstart.Clone();
                            overwintenBlock.ComputeFieldDuration();
                            overwintenBlock.SetSpeedAndEffectiveDuration(overwintenBlock.FieldDuration, newBlocDuration, m_TimeLine.Format);

                            // In that case, the entry two places before the trimmed one gets its
                            // GPI and locator tags shifted against the trimmed block's new start.
                            if (    boolIsLeftElem
                                    &&  _index > 1  )
                            {
                                TleDataClasses.TleBlock prevElem = m_TimeLine.TrackList[_b.Track].BlockList[_index - 2];

                                ShiftTags(prevElem, prevElem.Elem.TagsGPI, 0, false, overwintenBlock.IRQIn, TimeLineConstants.TagType.eGPI);
                                ShiftTags(prevElem, prevElem.Elem.Locators, 0, false, overwintenBlock.IRQIn, TimeLineConstants.TagType.eLocator);
                            }

                            // Tags of the trimmed block are shifted by the trimmed amount. GPI and
                            // locator tags get boolIsLeftElem as the flag, and the other kinds get
                            // true.
                            ShiftTags(overwintenBlock, overwintenBlock.Elem.TagsGPI, gapValue.ToIRQWithDate(), true, boolIsLeftElem, TimeLineConstants.TagType.eGPI);
                            ShiftTags(overwintenBlock, overwintenBlock.Elem.TagsLevelIn, gapValue.ToIRQWithDate(), true, true, TimeLineConstants.TagType.eLevelIn);
                            ShiftTags(overwintenBlock, overwintenBlock.Elem.TagsLevelOut, gapValue.ToIRQWithDate(), true, true, TimeLineConstants.TagType.eLevelOut);
                            ShiftTags(overwintenBlock, overwintenBlock.Elem.TagsEffectGPI, gapValue.ToIRQWithDate(), true, true, TimeLineConstants.TagType.eEffectGPI);
                            ShiftTags(overwintenBlock, overwintenBlock.Elem.TagsSwap, gapValue.ToIRQWithDate(), true, true, TimeLineConstants.TagType.eSwap);
                            ShiftTags(overwintenBlock, overwintenBlock.Elem.Locators, gapValue.ToIRQWithDate(), true, boolIsLeftElem, TimeLineConstants.TagType.eLocator);

                            break;
                        }
                    }
                    else
                    {
                        //trou entre deux blocs suivant
                        gapValue = TimeCode.SubTimeCode(m_TimeLine.TrackList[_b.Track].BlockList[_index].IRQIn, _b.IRQIn + _b.IRQDuration);

                        // The length check is skipped when the tested entry is black; with
                        // _considerPrevElem set, the tested entry is the one before _index.
                        int index = _considerPrevElem ? _index - 1 : _index;
                        if (gapValue < TleController.MinClipLength && !m_TimeLine.TrackList[_b.Track].BlockList[index].IsBlackClip)
                        {
                            return false;
                        }

                        if (_b.Effect != null)
                        {
                            uint xlength = 0;
                            // Here the reach is measured inside _b: the full effect length for
                            // eOut, nothing for eIn and half for eCenter. The effect is cleared
                            // when _b is not longer than that reach.
                            if (_b.Effect.Pos == TimeLineConstants.EffectPosition.eOut)
                            {
                                xlength = _b.Effect.Duration.ToIRQWithDate();
                            }
                            else if (_b.Effect.Pos == TimeLineConstants.EffectPosition.eIn)
                            {
                                xlength = 0; //Attention: Dans ce décalage on supprime l'effet car il  était au début du bloc
                            }
                            else if (_b.Effect.Pos == TimeLineConstants.EffectPosition.eCenter)
                            {
                                xlength = _b.Effect.Duration.ToIRQWithDate() / 2;
                            }

                            if (_b.IRQDuration.ToIRQWithDate() <= xlength)
                            {
                                _b.ClearEffect();
                            }
                        }

                        // The new black block takes _b's end as its start, the gap as its length
                        // and _b's track. It is inserted at _index so the list stays ordered by
                        // start.
                        TleDataClasses.TleBlock newBlack = new TleDataClasses.TleBlock(_b.IRQIn + _b.IRQDuration, gapValue, _b.Track, m_TimeLine.Format, _b.Elem.Track, false);
                        m_TimeLine.TrackList[_b.Track].BlockList.Insert(_index, newBlack);

                        // The block after the new black one loses its effect, then MergeBlackClips
                        // joins the black block with any black neighbours.
                        TleDataClasses.TleBlock block = m_TimeLine.TrackList[newBlack.Track].GetBlockAtTC(newBlack.IRQIn + newBlack.IRQDuration + 1);

                        if (block != null && block.Effect != null)
                        {
                            block.ClearEffect();
                        }
                      
                        MergeBlackClips(newBlack,null);
                        break;
                    }
                }

                // Covered blocks leave the controller's selection and then the track, their tags
                // going with them through RemoveBlockFromList.
                foreach (TleDataClasses.TleBlock block in _overwrittenBlocks)
                {
                    if (m_controller.TleModeManager.SelectedBlocksContains(block))
                    {
                        m_controller.TleModeManager.RemoveBlock(block);
                    }
                    RemoveBlockFromList(block);
                }
                return true;
            }
            catch (Exception E)
            {
                // An exception is logged and reported as true.
                Log.CLog.Log.AddException(TleModel.m_LogType, E);
            }

            return true;
        }

        private bool OverwriteBeforeBlock(TleDataClasses.TleBlock _b, int _index, bool _checkOnly)
        {
            try
            {
                // Passes false as the fourth argument; an exception is logged and reported as
                // true.
                return OverwriteBeforeBlock(_b, _index, _checkOnly, false);
            }
            catch (Exception E)
            {
                Log.CLog.Log.AddException(TleModel.m_LogType, E);
            }

            return true;
        }
        

    }
}
