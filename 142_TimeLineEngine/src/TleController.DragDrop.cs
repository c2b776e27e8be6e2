/*
 * Carries out a drag-and-drop of timeline blocks on the controller's model and returns whether it
 * succeeded. The action object supplies the dragged blocks, a target timecode for each at the same
 * index, and a track offset. The method first works out, per track, the earliest target, the span
 * the blocks covered and the timecodes of the move, and decides whether the drop lands on a
 * dragged block itself. It then clears edge effects, splits destination blocks and either moves
 * the blocks or deletes and re-inserts them through m_model, rolling back on any refused step.
 * Finally it records move commands on m_ITimeLineController and refreshes the view if the
 * timeline's extent changed.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using CLog = Log.CLog;
using TleDataClasses;
using TimeLineObjects;
using TimeLineObjects.Commands;
using Modes = TimeLineObjects.TimeLineConstants.Modes;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public abstract partial class TleController : IDisposable
    {
        /// <summary>
        /// Returns true when the drop was applied, or when nothing had to change. Returns false
        /// when the action object is null, when a split, move, delete, insert or timeline check
        /// fails (after a rollback on the model), or when an exception is caught and logged.
        /// </summary>
        public bool PerformDragDrop(TleActionObject _ActionObject)
        {
            try
            {
                if (_ActionObject != null)
                {
                    TleReturnFlag ret;
                    TimelineElem splitOutPoint;
                    String error;
                    int tabInd;
                    TimeCode offsetModif;
                    TimelineMoveItem movementElement;

                    TimeCode oldTcIn;
                    TimeCode oldTcOut;
                    // The timeline's first and last timecodes before the edit are kept so that
                    // step [4] refreshes the scroll bar and duration only when the drop changed
                    // them.
                    m_model.TimeLine.GetExtremePoints(out oldTcIn, out oldTcOut);

                    // Finds the smallest target timecode in ActionTCList and the original IRQIn of
                    // the block at that index. Both are cloned so later edits to the blocks cannot
                    // change them. If the list is empty, minActionTC stays null and currentTC
                    // keeps its freshly built value. Later, minActionTC > currentTC marks a drag
                    // to the right, which changes how targets are computed in OVERWRITE mode.
                    TimeCode minActionTC = null;
                    TimeCode currentTC = new TimeCode(m_model.TimeLine.Format);
                    for (int iByTC = 0; iByTC < _ActionObject.ActionTCList.Length; iByTC++)
                    {
                        if (minActionTC == null)
                        {
                            minActionTC = (TimeCode)_ActionObject.ActionTCList[iByTC].Clone();
                            currentTC = (TimeCode)_ActionObject.ActionObjectList[iByTC].IRQIn.Clone();
                        }
                        else if (_ActionObject.ActionTCList[iByTC] < minActionTC)
                        {
                            minActionTC = (TimeCode)_ActionObject.ActionTCList[iByTC].Clone();
                            currentTC = (TimeCode)_ActionObject.ActionObjectList[iByTC].IRQIn.Clone();
                        }
                    }

                    // Holds one accumulated duration per track position, all starting empty. On a
                    // rightward OVERWRITE drag, each moved block's duration is added to its
                    // track's entry. A non-zero entry both skips the destination split and pulls
                    // the next block's target earlier by that amount.
                    List<TimeCode> duration = new List<TimeCode>();
                    for (int i = 0; i < m_model.TimeLine.TrackList.Count; i++)
                    {
                        duration.Add(new TimeCode(m_model.TimeLine.Format));
                    }

                    // For each track in the timeline, gathers the dragged blocks whose Track
                    // equals the track's Num. minTcinPerTrack receives the target timecode (not
                    // the current IRQIn) of the block on that track with the earliest IRQIn.
                    // maxTcOutPerTrack receives the latest block end. Tracks with no dragged block
                    // get null in both lists, so both lists stay aligned with TrackList by
                    // position.
                    List<TimeCode> minTcinPerTrack = new List<TimeCode>();
                    List<TimeCode> maxTcOutPerTrack = new List<TimeCode>();
                    List<int> allTracks = new List<int>();
                    for (int i = 0; i < m_model.TimeLine.TrackList.Count; i++)
                    {
                        TleBlock minBlock = null;
                        int minInd = -1;
                        TimeCode maxTcOut = null;
                        for (int j = 0; j < _ActionObject.ActionObjectList.Count; j++)
                        {
                            if (m_model.TimeLine.TrackList[i].Num == _ActionObject.ActionObjectList[j].Track)
                            {
                                if (!allTracks.Contains(m_model.TimeLine.TrackList[i].Num))
                                    allTracks.Add(m_model.TimeLine.TrackList[i].Num);

                                if (maxTcOut == null)
                                {
                                    maxTcOut = TimeCode.AddTimeCode(_ActionObject.ActionObjectList[j].IRQIn, _ActionObject.ActionObjectList[j].IRQDuration);
                                }
                                else
                                {
                                    if (TimeCode.AddTimeCode(_ActionObject.ActionObjectList[j].IRQIn, _ActionObject.ActionObjectList[j].FieldDuration) > maxTcOut)
                                    {
                                        maxTcOut = TimeCode.AddTimeCode(_ActionObject.ActionObjectList[j].IRQIn, _ActionObject.ActionObjectList[j].IRQDuration);
                                    }
                                }
                                // Keeps the block with the smallest IRQIn and its index j. The
                                // index is what lets the matching target be read from
                                // ActionTCList, which runs parallel to ActionObjectList.
                                if (minBlock == null)
                                {
                                    minBlock = _ActionObject.ActionObjectList[j];
                                    minInd = j;
                                }
                                else
                                {
                                    if (_ActionObject.ActionObjectList[j].IRQIn < minBlock.IRQIn)
                                    {
                                        minBlock = _ActionObject.ActionObjectList[j];
                                        minInd = j;
                                    }
                                }
                            }
                        }
                        if (minBlock != null)
                        {
                            minTcinPerTrack.Add(_ActionObject.ActionTCList[minInd]);
                        }
                        else
                        {
                            minTcinPerTrack.Add(null);
                        }
                        if (maxTcOut != null)
                            maxTcOutPerTrack.Add(maxTcOut);
                        else
                            maxTcOutPerTrack.Add(null);
                    }

                    // One new GUID string is produced per track position from the per-track
                    // earliest targets. Later splits take the entry for the block's track.
                    String[] newGUIDS = m_model.CreateNewGuidList(minTcinPerTrack);

                    // Stays true unless some dragged block is the block already found at its
                    // track's earliest target on the destination track (track position plus
                    // TrackOffset). False means the drop lands on part of the selection itself,
                    // and the delete-and-reinsert path below is used instead of moving.
                    bool isInsertMode = true;
                    TleBlock tempBlock = null;
                    for (int iactionObject = 0; iactionObject < _ActionObject.ActionObjectList.Count; iactionObject++)
                    {
                        TleBlock actionElem = _ActionObject.ActionObjectList[iactionObject];
                        for (int imin = 0; imin < minTcinPerTrack.Count; imin++)
                        {
                            if (minTcinPerTrack[imin] != null)
                            {
                                tempBlock = m_model.TimeLine.TrackList[imin + _ActionObject.TrackOffset].GetBlockAtTC(minTcinPerTrack[imin]);
                                if (actionElem == tempBlock)
                                {
                                    isInsertMode = false;
                                    break;
                                }
                            }
                        }
                    }
                    // One movement envelope per track number, indexed directly by block.Track, so
                    // it covers track numbers 0 to 15. Entries stay null for tracks with no
                    // dragged block. The later loops and the undo-command step test for that null.
                    TimelineMoveItem[] movement = new TimelineMoveItem[16];
                    int iDestTrack = 0;
                    for (int i = 0; i < _ActionObject.ActionObjectList.Count; i++)
                    {
                        TleBlock block = _ActionObject.ActionObjectList[i];
                        iDestTrack = block.Track;
                        // A new envelope starts with IRQIn and NewIRQIn at UInt32.MaxValue and
                        // IRQOut at 0. This makes the first block's values always win the min and
                        // max comparisons below.
                        if (movement[iDestTrack] == null)
                        {
                            movement[iDestTrack] = new TimelineMoveItem();
                            movement[iDestTrack].IRQIn.Value = UInt32.MaxValue;
                            movement[iDestTrack].NewIRQIn.Value = UInt32.MaxValue;
                            movement[iDestTrack].IRQOut.Value = 0;
                        }

                        // Adds the bit for this track to the envelope's track mask, so an entry
                        // can later be merged with others into one multi-track command.
                        movement[iDestTrack].Track.Value |= TimeLineUtil.ToTracks(block.Track);

                        // Timecodes are turned into unsigned IRQ counts so that start, end and
                        // target can be compared and added as integers.
                        UInt32 blockIn = block.IRQIn.ToIRQWithDate();
                        UInt32 blockOut = blockIn + block.IRQDuration.ToIRQWithDate();
                        // The target is the per-track earliest target, so every block on a track
                        // gives the same newIn. Example: blocks at 100–150 and 200–260 with a
                        // track target of 500 give IRQIn 100, IRQOut 260, NewIRQIn 500.
                        UInt32 newIn = minTcinPerTrack[iDestTrack].ToIRQWithDate();

                        if (blockIn < movement[iDestTrack].IRQIn.Value)
                        {
                            movement[iDestTrack].IRQIn.Value = blockIn;
                        }

                        if (newIn < movement[iDestTrack].NewIRQIn.Value)
                        {
                            movement[iDestTrack].NewIRQIn.Value = newIn;
                        }

                        if (blockOut > movement[iDestTrack].IRQOut.Value)
                        {
                            movement[iDestTrack].IRQOut.Value = blockOut;
                        }
                    }
                    TleBlock prevBlock = null;
                    bool addCommand = true;
                    List<TleBlock> effectToClear = new List<TleBlock>();
                    // A backup is taken only on the paths that edit the timeline below, that is,
                    // when the blocks are moved or when the configuration is INSERT.
                    if((isInsertMode) || m_TleConfig.InsertMode == Modes.INSERT)
                        PerformTimeLineBackup();
                    // [1] Suppression des effets qui deviendront obsoletes
                    if ((isInsertMode) || m_TleConfig.InsertMode == Modes.INSERT)
                    {
                        for (int i = 0; i < _ActionObject.ActionObjectList.Count; i++)
                        {
                            TleBlock block = _ActionObject.ActionObjectList[i];
                            // Only a block that starts exactly at its track envelope's start keeps
                            // its own effect in the list to clear. A block that ends exactly at
                            // the envelope's end instead causes the effect on the block found one
                            // unit past its end to be cleared. The list is reset for each block,
                            // and the Contains check keeps the same block from being added twice.
                            if (movement[block.Track] != null)
                            {
                                effectToClear.Clear();
                                if (block.IRQIn.ToIRQWithDate() == movement[block.Track].IRQIn.Value)
                                {
                                    if (block.Effect != null)
                                    {
                                        effectToClear.Add(block);
                                    }
                                }
                                if (block.IRQIn.ToIRQWithDate() + block.IRQDuration.ToIRQWithDate() == movement[block.Track].IRQOut.Value)
                                {
                                    prevBlock = m_model.TimeLine.TrackList[block.Track].GetBlockAtTC(block.IRQIn + block.IRQDuration + 1);
                                    if (prevBlock != null)
                                    {
                                        if (!effectToClear.Contains(prevBlock))
                                        {
                                            if (prevBlock.Effect != null)
                                            {
                                                effectToClear.Add(prevBlock);
                                            }
                                        }
                                    }
                                }
                                foreach (TleBlock blockEffectToClear in effectToClear)
                                {
                                    blockEffectToClear.ClearEffect();
                                }
                            }
                        }
                    }

                    // Move path: each dragged block is moved to its target by m_model.MoveBlock
                    // after an optional split of the destination block.
                    if (isInsertMode)
                    {
                        // The unsorted copy keeps the original order, because ActionTCList is
                        // parallel to that order. After the sort below, a block's target is found
                        // through its index in this copy.
                        List<TleBlock> actionCopy = new List<TleBlock>();
                        actionCopy.InsertRange(0, _ActionObject.ActionObjectList);
                        // For an upward offset (negative) blocks are handled from the lowest track
                        // up, and for a downward offset from the highest track down. With an
                        // offset of -1, for example, track 0's blocks move before track 1's blocks
                        // land on track 0.
                        if (_ActionObject.TrackOffset != 0)
                        {
                            if (_ActionObject.TrackOffset < 0)
                                _ActionObject.ActionObjectList.Sort(TleBlock.SortAscTrackComparison);
                            else
                                _ActionObject.ActionObjectList.Sort(TleBlock.SortDescTrackComparison);
                        }

                        //Reimplantation des Blocks sel
                        // Creation des listes par Tracks
                        List<TleBlock>[] actionlistByTracks = new List<TleBlock>[m_model.TimeLine.TrackList.Count];
                        // Each source track gets the list of dragged blocks not yet handled. A
                        // block is removed after it is processed, so a count of 1 means the
                        // current block is the last one on its track.
                        for (int iactList = 0; iactList < actionlistByTracks.Length; iactList++)
                        {
                            actionlistByTracks[iactList] = new List<TleBlock>();
                        }
                        //remplissage par les actionObjectList
                        foreach (TleBlock blockAction in _ActionObject.ActionObjectList)
                        {
                            actionlistByTracks[blockAction.Track].Add(blockAction);
                        }

                        // Update le timeLine par les actionObjectList
                        for (int i = 0; i < _ActionObject.ActionObjectList.Count; i++)
                        {
                            TleBlock block = _ActionObject.ActionObjectList[i];
                            TimeCode newTc = _ActionObject.ActionTCList[actionCopy.IndexOf(block)];
                            int iSrcTrack = block.Track;
                            // When CurrentTC is null, no block is split or moved. Each block is
                            // still removed from its per-track list.
                            if (_ActionObject.CurrentTC != null)
                            {
                                int iDstTrack = 0;

                                // The destination track is the source track plus the offset. For
                                // example, a block on track 2 with an offset of -1 goes to track
                                // 1.
                                iDstTrack = block.Track + _ActionObject.TrackOffset;
                                tabInd = iDstTrack;

                                tempBlock = m_model.TimeLine.TrackList[iDstTrack].GetBlockAtTC(newTc);

                                TleBlock tempBlock2 = m_model.TimeLine.TrackList[iDstTrack].GetBlockAtTC(TimeCode.AddTimeCode(newTc, block.IRQDuration));

                                TimeCode tcOutSplitOutTap = null;
                                // When the same destination block lies under both the target start
                                // and the target end (start plus duration), the drop falls inside
                                // that one block. Its own timecode for the drop's out point is
                                // then passed to MoveBlock. Otherwise null is passed.
                                if (tempBlock == tempBlock2)
                                {
                                    tcOutSplitOutTap = tempBlock.IRQ2TC(TimeCode.AddTimeCode(newTc, block.IRQDuration).ToIRQWithDate());
                                }

                                // The destination is split only while nothing has been accumulated
                                // for this track. In the rightward OVERWRITE case, that means only
                                // for the first block moved on the track.
                                if (duration[_ActionObject.ActionObjectList[i].Track].ToIRQWithDate() == 0)
                                {
                                    ret = TleReturnFlag.SUCCESS;
                                    TleBlock restoreBlock = null;
                                    TleBlock restoreBlock2 = null;
                                    // There is no split when the block under the target is the
                                    // dragged block itself. ret then stays SUCCESS, and the
                                    // refusal checks below pass.
                                    if (tempBlock != block)
                                    {
                                        // The split is tagged as an insert or an overwrite cut
                                        // according to the configured mode.
                                        TimeLineConstants.TagType tagType = TimeLineConstants.TagType.INSERT_CUT_NEW_INSERT;
                                        if (m_TleConfig.InsertMode == Modes.OVERWRITE)
                                            tagType = TimeLineConstants.TagType.INSERT_CUT_NEW_OVERWRITE;
                                        ret = m_model.SplitBlock(m_model.TimeLine.TrackList[iDstTrack],
                                                                                        newTc,
                                                                                        out splitOutPoint,
                                                                                        out restoreBlock2,
                                                                                        out restoreBlock,
                                                                                        out error,
                                                                                        false,
                                                                                        newGUIDS[block.Track],
                                                                                        tagType,
                                                                                        false
                                                                                        );
                                    }

                                    // The split counts as failed when it did not succeed, when it
                                    // reports an insert refusal, or, outside INSERT mode, when it
                                    // reports an overwrite refusal. Some refusals are then still
                                    // accepted by the checks below.
                                    if ((!TleReturnFlagHelper.IsSuccess(ret)) || ((ret & TleReturnFlag.INSERT_MODE_REFUSED) == TleReturnFlag.INSERT_MODE_REFUSED)
                                        || ((m_TleConfig.InsertMode != Modes.INSERT) && ((ret & TleReturnFlag.OVERWRITE_MODE_REFUSED) == TleReturnFlag.OVERWRITE_MODE_REFUSED)))
                                    {
                                        bool rollBack = false;
                                        TleBlock actBlock = null;
                                        // In OVERWRITE mode, an overwrite refusal is accepted only
                                        // when both restore blocks returned by the split exist and
                                        // are black clips, and the block at the end of
                                        // restoreBlock2 is the dragged block. Any other case rolls
                                        // back.
                                        if (((ret & TleReturnFlag.OVERWRITE_MODE_REFUSED) == TleReturnFlag.OVERWRITE_MODE_REFUSED)
                                            && (m_TleConfig.InsertMode == Modes.OVERWRITE))
                                        {
                                            if (restoreBlock2 != null)
                                            {
                                                actBlock = m_model.TimeLine.TrackList[iDstTrack].GetBlockAtTC(restoreBlock2.IRQIn + restoreBlock2.IRQDuration);
                                            }
                                            if ((restoreBlock == null) || (restoreBlock2 == null) || (!restoreBlock.IsBlackClip) || (!restoreBlock2.IsBlackClip) || (block != actBlock))
                                            {
                                                rollBack = true;
                                            }
                                        }
                                        else if ((ret & TleReturnFlag.INSERT_MODE_REFUSED) == TleReturnFlag.INSERT_MODE_REFUSED)
                                        {
                                            // An insert refusal is accepted in INSERT mode when
                                            // the block under the target is a black clip and the
                                            // block just before restoreBlock's start is the
                                            // dragged block. It is also accepted in OVERWRITE mode
                                            // when both restore blocks are black clips and that
                                            // same block is the dragged block. Any other mode or
                                            // case rolls back.
                                            if (restoreBlock != null)
                                            {
                                                actBlock = m_model.TimeLine.TrackList[iDstTrack].GetBlockAtTC(restoreBlock.IRQIn - 1);
                                            }
                                            if (((m_TleConfig.InsertMode != Modes.INSERT)
                                                || (!tempBlock.IsBlackClip)
                                                || (block != actBlock))
                                                && ((m_TleConfig.InsertMode != Modes.OVERWRITE)
                                                    || (restoreBlock == null)
                                                    || (restoreBlock2 == null)
                                                    || (!restoreBlock.IsBlackClip)
                                                    || (!restoreBlock2.IsBlackClip)
                                                    || (block != actBlock)))
                                            {
                                                rollBack = true;
                                            }
                                        }
                                        else
                                        {
                                            rollBack = true;
                                        }
                                        // A refused split is logged with its reason text. The
                                        // model is then rolled back with the split's return flags,
                                        // and the whole drop returns false.
                                        if (rollBack)
                                        {
                                            CLog.Log.AddError(m_LogType, "PerformDragDrop / GROS_IF / SplitBlock / rc = " + TleReturnFlagHelper.GetReasonString(ret));
                                            m_model.Rollback(ret);
                                            return false;
                                        }
                                    }
                                }

                                // Outside OVERWRITE mode this is always true. In OVERWRITE mode it
                                // is true only when this is the last unhandled dragged block on
                                // its source track.
                                bool lastBlockInTrack = (m_TleConfig.InsertMode != Modes.OVERWRITE) || (actionlistByTracks[iSrcTrack].Count == 1);
                                // On a rightward OVERWRITE drag, the target is moved earlier by
                                // the durations already moved on this track. Example: blocks of 10
                                // and 20 units with targets 500 and 520 are moved to 500 and then
                                // 510, and the accumulated total becomes 10 and then 30.
                                if (minActionTC > currentTC && m_TleConfig.InsertMode == Modes.OVERWRITE)
                                {
                                    offsetModif = TimeCode.SubTimeCode(newTc, duration[block.Track]);
                                    ret = m_model.MoveBlock(block, _ActionObject.TrackOffset, offsetModif, m_TleConfig.InsertMode, out movementElement, _ActionObject.ActionObjectList, tcOutSplitOutTap, lastBlockInTrack);
                                    if (TleReturnFlagHelper.IsFailed(ret))
                                    {
                                        m_model.Rollback(ret);
                                        return false;
                                    }
                                    // The total grows only after a successful move, so the next
                                    // block on this track skips the split and has its target
                                    // shifted.
                                    duration[iSrcTrack] = TimeCode.AddTimeCode(duration[iSrcTrack], block.IRQDuration);
                                }
                                else
                                {
                                    ret = m_model.MoveBlock(block, _ActionObject.TrackOffset, newTc, m_TleConfig.InsertMode, out movementElement, _ActionObject.ActionObjectList, tcOutSplitOutTap, lastBlockInTrack);
                                    if (TleReturnFlagHelper.IsFailed(ret))
                                    {
                                        m_model.Rollback(ret);
                                        return false;
                                    }
                                }
                            }
                            actionlistByTracks[iSrcTrack].Remove(block);
                        }
                        // The synchronisation lists are rebuilt once, after every block has been
                        // moved.
                        m_model.TimeLine.RefreshAllSynchroLists();
                    }
                    else
                    {
                        // Delete-and-reinsert path. It is used when the drop lands on a dragged
                        // block, and only in INSERT configuration. In any other mode nothing is
                        // edited, and no undo command is recorded.
                        if (m_TleConfig.InsertMode == Modes.INSERT)
                        {
                            // The first pass records, before anything is deleted, each block's out
                            // point inside the destination block (when the drop falls within one
                            // block) and each block's synchronisation GUID. Both arrays, like the
                            // GUID list, are indexed like ActionObjectList.
                            TimeCode[] realTCout = new TimeCode[_ActionObject.ActionObjectList.Count];
                            TleBlock[] realBlock = new TleBlock[_ActionObject.ActionObjectList.Count];
                            List<string> oldGUIDS = new List<string>();


                            for (int iAct = 0; iAct < _ActionObject.ActionObjectList.Count; iAct++)
                            {
                                TleBlock block = _ActionObject.ActionObjectList[iAct];
                                TimeCode currTC = _ActionObject.ActionTCList[iAct];


                                int iDstTrack = 0;
                                iDstTrack = _ActionObject.ActionObjectList[iAct].Track + _ActionObject.TrackOffset;
                                tabInd = iDstTrack;
                                tempBlock = m_model.TimeLine.TrackList[iDstTrack].GetBlockAtTC(currTC);
                                TleBlock tempBlock2 = m_model.TimeLine.TrackList[iDstTrack].GetBlockAtTC(TimeCode.AddTimeCode(currTC, block.IRQDuration));

                                if (tempBlock == tempBlock2)
                                {
                                    realTCout[iAct] = tempBlock.IRQ2TC(TimeCode.AddTimeCode(_ActionObject.ActionTCList[iAct], _ActionObject.ActionObjectList[iAct].IRQDuration).ToIRQWithDate());
                                }

                                realBlock[iAct] = _ActionObject.ActionObjectList[iAct];
                                // A block without an element still adds an entry, so that
                                // oldGUIDS[i] keeps matching the block at index i when GUIDs are
                                // restored after the delete.
                                if (realBlock[iAct].Elem != null)
                                    oldGUIDS.Add(realBlock[iAct].Elem.SynchronizeGUID.Value);
                                else
                                    oldGUIDS.Add("");
                            }

                            // tri des eléments par TC out décroissants
                            List<TimelineElem> movedElement = new List<TimelineElem>();
                            foreach (TleBlock block in realBlock)
                            {
                                if (block.Elem != null)
                                    movedElement.Add((TimelineElem)block.Elem.Clone());
                            }
                            movedElement.Sort(TleBlock.SortDescTimeLineElemComparison);

                            //copie de Delete
                            ret = m_model.DeleteBlocks(realBlock, Modes.INSERT, true, true, true, true, false);
                            if (TleReturnFlagHelper.IsFailed(ret))
                            {
                                m_model.Rollback(ret);
                                return false;
                            }

                            // The timeline is checked after the delete, and the method stops with
                            // false if the check fails.
                            if (!m_model.CheckTimeLineAndRollBack())
                                return false;

                            // Records, for each block, the timecode it was inserted at: the
                            // shifted target in the rightward OVERWRITE case, or its plain target
                            // otherwise.
                            TimeCode[] prevTcOut = new TimeCode[_ActionObject.ActionObjectList.Count];
                            for (int iAct = 0; iAct < _ActionObject.ActionObjectList.Count; iAct++)
                            {
                                TleBlock block = _ActionObject.ActionObjectList[iAct];
                                // restaure le GUID de chacun des block
                                block.SetGUID(oldGUIDS[iAct]);

                                // As in the move path, nothing is split or inserted when CurrentTC
                                // is null.
                                if (_ActionObject.CurrentTC != null)
                                {
                                    // faire un split si besoin et le restore dans la copie de la block arriv? en sel
                                    int iDstTrack = 0;
                                    iDstTrack = block.Track + _ActionObject.TrackOffset;
                                    tabInd = iDstTrack;
                                    tempBlock = m_model.TimeLine.TrackList[iDstTrack].GetBlockAtTC(_ActionObject.ActionTCList[iAct]);
                                    // The split here uses the GUID for the destination track
                                    // position and takes no tag type. Unlike the move path, any
                                    // refusal rolls back without exceptions.
                                    if (duration[_ActionObject.ActionObjectList[iAct].Track].ToIRQWithDate() == 0)
                                    {
                                        ret = TleReturnFlag.SUCCESS;
                                        TleBlock restoreBlock = null;
                                        TleBlock restoreBlock2 = null;
                                        if (tempBlock != block)
                                        {
                                            ret = m_model.SplitBlock(m_model.TimeLine.TrackList[iDstTrack],
                                                                     _ActionObject.ActionTCList[iAct],
                                                                     out splitOutPoint,
                                                                     out restoreBlock2,
                                                                     out restoreBlock,
                                                                     out error,
                                                                     false,
                                                                     newGUIDS[iDstTrack],
                                                                     false
                                                                     );
                                        }
                                        if ((!TleReturnFlagHelper.IsSuccess(ret))
                                            || ((ret & TleReturnFlag.INSERT_MODE_REFUSED) == TleReturnFlag.INSERT_MODE_REFUSED)
                                            || ((m_TleConfig.InsertMode != Modes.INSERT) && ((ret & TleReturnFlag.OVERWRITE_MODE_REFUSED) == TleReturnFlag.OVERWRITE_MODE_REFUSED)))
                                        {
                                            CLog.Log.AddError(m_LogType, "PerformDragDrop / GROS_ELSE / SplitBlock / rc = " + TleReturnFlagHelper.GetReasonString(ret));
                                            m_model.Rollback(ret);
                                            return false; ;
                                        }
                                    }

                                    // Mirrors the move path: on a rightward OVERWRITE drag, the
                                    // target is pulled earlier by the duration already inserted on
                                    // the source track. The block is inserted on the destination
                                    // track, tabInd, with the out point recorded before the
                                    // delete.
                                    if (minActionTC > currentTC && m_TleConfig.InsertMode == Modes.OVERWRITE)
                                    {
                                        offsetModif = TimeCode.SubTimeCode(_ActionObject.ActionTCList[iAct], duration[block.Track]);
                                        ret = m_model.InsertBlock(block, tabInd, offsetModif, m_TleConfig.InsertMode, null, _ActionObject.TrackOffset, realTCout[iAct]);
                                        if (TleReturnFlagHelper.IsFailed(ret))
                                        {
                                            m_model.Rollback(ret);
                                            return false;
                                        }
                                        duration[block.Track] = TimeCode.AddTimeCode(duration[block.Track], block.IRQDuration);
                                        prevTcOut[iAct] = offsetModif;
                                    }
                                    else
                                    {
                                        ret = m_model.InsertBlock(block, tabInd, _ActionObject.ActionTCList[iAct], m_TleConfig.InsertMode, null, _ActionObject.TrackOffset, realTCout[iAct]);
                                        if (TleReturnFlagHelper.IsFailed(ret))
                                        {
                                            m_model.Rollback(ret);
                                            return false;
                                        }
                                        prevTcOut[iAct] = _ActionObject.ActionTCList[iAct];
                                    }
                                }
                            }
                            // After all inserts, the synchronisation lists, the GPI tag list and
                            // the locator list are refreshed before the final timeline check.
                            m_model.TimeLine.RefreshAllSynchroLists();
                            m_model.TimeLine.TagGPIListForceRefresh();
                            m_model.TimeLine.LocatorListForceRefresh();
                            if (!m_model.CheckTimeLineAndRollBack())
                                return false;

                        }
                        else
                        {
                            // No edit was made on this path, so no move command is recorded.
                            addCommand = false;
                        }
                    }

                    // [3] Suppression des effets en fin de block
                    if ((isInsertMode) || m_TleConfig.InsertMode == Modes.INSERT)
                    {
                        for (int i = 0; i < _ActionObject.ActionObjectList.Count; i++)
                        {
                            TleBlock block = _ActionObject.ActionObjectList[i];
                            // The movement envelopes were filled by source track. The offset is
                            // subtracted from the block's current track to look up that same entry
                            // once the block sits on its destination track.
                            int track = block.Track - _ActionObject.TrackOffset;
                            if (movement[track] != null)
                            {
                                effectToClear.Clear();
                                // The expected end of the moved group is the new start plus the
                                // old span, minus what was already accumulated on the track.
                                // Example: envelope 100–260, new start 500 and nothing accumulated
                                // give 500 + 160 − 0 = 660.
                                UInt32 newOut = movement[track].NewIRQIn.Value + (movement[track].IRQOut.Value - movement[track].IRQIn.Value) - duration[track].ToIRQWithDate();
                                // A block ending exactly at that expected end has the effect of
                                // the block starting at its end cleared. Unlike step [1], the
                                // lookup uses the end itself, not one unit past it.
                                if (block.IRQIn.ToIRQWithDate() + block.IRQDuration.ToIRQWithDate() == newOut)
                                {
                                    prevBlock = m_model.TimeLine.TrackList[block.Track].GetBlockAtTC(block.IRQIn + block.IRQDuration);
                                    if (prevBlock != null)
                                    {
                                        if (!effectToClear.Contains(prevBlock))
                                        {
                                            if (prevBlock.Effect != null)
                                            {
                                                effectToClear.Add(prevBlock);
                                            }
                                        }
                                    }
                                }

                                foreach (TleBlock blockEffectToClear in effectToClear)
                                {
                                    blockEffectToClear.ClearEffect();
                                }
                            }
                        }
                    }

                    // The first block in the list is taken, which after a track sort is the first
                    // block in sorted order. Its start after the edit is stored as the last edited
                    // transition.
                    if ((_ActionObject != null) && (_ActionObject.ActionObjectList != null) && (_ActionObject.ActionObjectList.Count > 0))
                    {
                        TleBlock block = _ActionObject.ActionObjectList[0];
                        m_model.TimeLine.LastEditedTransition = (TimeCode)block.IRQIn.Clone();
                    }

                    if (addCommand)
                    {
                        // With no track change, envelopes that share the same original in and out
                        // are merged into one command whose track mask combines their tracks. The
                        // merged entry keeps the first envelope's values.
                        if (_ActionObject.TrackOffset == 0)
                        {
                            Dictionary<string, TimeLineItemItem> itemCmd = new Dictionary<string, TimeLineItemItem>();
                            for (int i = 0; i < movement.Length; i++)
                            {
                                TimelineMoveItem itemMov = movement[i];
                                if (itemMov != null)
                                {
                                    // The key is the text of the original in and out values. Two
                                    // tracks whose selections covered exactly the same span
                                    // therefore fall into one entry.
                                    String keyVal = itemMov.IRQIn + "/" + itemMov.IRQOut;
                                    if (itemCmd.ContainsKey(keyVal))
                                    {
                                        itemCmd[keyVal].track |= (UInt16)(itemMov.Track);
                                    }
                                    else
                                    {
                                        itemCmd.Add(keyVal, new TimeLineItemItem(itemMov.Track.Value, itemMov));
                                    }
                                }
                            }

                            bool notLastCmd = true;
                            int cpt = 1;
                            foreach (KeyValuePair<String, TimeLineItemItem> val in itemCmd)
                            {
                                // Each command carries the original in, the original out, the new
                                // in, the track mask, the offset cast to UInt16 and the configured
                                // mode.
                                MoveElemCommand tcml_cmd = new MoveElemCommand(val.Value.obj.IRQIn.Value, val.Value.obj.IRQOut.Value, val.Value.obj.NewIRQIn.Value, val.Value.track, (UInt16)_ActionObject.TrackOffset, m_TleConfig.InsertMode);
                                if (itemCmd.Count > 1)
                                {
                                    tcml_cmd.MultipleCommand = true;
                                }
                                // Only the first command is added with true as the second
                                // argument. Every later one gets false.
                                m_ITimeLineController.AddCommand(tcml_cmd, notLastCmd);
                                if (notLastCmd)
                                    notLastCmd = false;
                                cpt++;

                            }
                            // cpt starts at 1 and is raised once per command, so a value above 2
                            // means at least two commands were added. Example: three merged
                            // entries give cpt 4, and an EndMultipleCommand closes the group.
                            if (cpt > 2)
                            {
                                EndMultipleCommand end_cmd = new EndMultipleCommand();

                                m_ITimeLineController.AddCommand(end_cmd, false, false);
                            }
                        }
                        else
                        {
                            // With a track change, each envelope becomes its own command with no
                            // merging. The negative offset is cast to UInt16 as is, so an offset
                            // of -1 is stored as 65535.
                            bool notLastCmd = true;
                            int cpt = 1;
                            TimelineMoveItem itemMov = null;
                            List<MoveElemCommand> listCmd = new List<MoveElemCommand>();
                            // Commands are listed from the lowest track for an upward offset and
                            // from the highest track for a downward one, the same order used to
                            // sort the blocks for the move.
                            if (_ActionObject.TrackOffset < 0)
                            {
                                for (int i = 0; i < movement.Length; i++)
                                {
                                    itemMov = movement[i];
                                    if (itemMov != null)
                                    {
                                        MoveElemCommand tcml_cmd = new MoveElemCommand(itemMov.IRQIn.Value, itemMov.IRQOut.Value, itemMov.NewIRQIn.Value, itemMov.Track.Value, (UInt16)_ActionObject.TrackOffset, m_TleConfig.InsertMode);
                                        listCmd.Add(tcml_cmd);
                                    }
                                }
                            }
                            else if (_ActionObject.TrackOffset > 0)
                            {
                                for (int i = movement.Length - 1; i >= 0; i--)
                                {
                                    itemMov = movement[i];
                                    if (itemMov != null)
                                    {
                                        MoveElemCommand tcml_cmd = new MoveElemCommand(itemMov.IRQIn.Value, itemMov.IRQOut.Value, itemMov.NewIRQIn.Value, itemMov.Track.Value, (UInt16)_ActionObject.TrackOffset, m_TleConfig.InsertMode);
                                        listCmd.Add(tcml_cmd);
                                    }
                                }
                            }

                            foreach (MoveElemCommand tcml_cmd in listCmd)
                            {
                                if (listCmd.Count > 1)
                                {
                                    tcml_cmd.MultipleCommand = true;
                                }
                                m_ITimeLineController.AddCommand(tcml_cmd, notLastCmd);
                                if (notLastCmd)
                                    notLastCmd = false;
                                cpt++;
                            }
                            // As in the no-offset case, two or more commands are followed by an
                            // EndMultipleCommand.
                            if (cpt > 2)
                            {
                                EndMultipleCommand end_cmd = new EndMultipleCommand();

                                m_ITimeLineController.AddCommand(end_cmd, false, false);
                            }
                        }
                    }

                    // [4] MAJ durée des pistes
                    TimeCode newTCIn;
                    TimeCode newTCOut;
                    m_model.TimeLine.GetExtremePoints(out newTCIn, out newTCOut);
                    // The scroll bar and the shown total duration are refreshed only when the
                    // timeline's first or last timecode differs from the values taken before the
                    // edit. The new duration is computed as last minus first.
                    if ((oldTcIn != newTCIn) || (oldTcOut != newTCOut))
                    {
                        m_view.RefreshScrollBar();
                        m_view.RefreshTCDuration(TimeCode.SubTimeCode(newTCOut, newTCIn));
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method falls through to return false.
                CLog.Log.AddException(m_LogType, ex);
            }

            // Reached after a caught exception, or when the action object is null.
            return false;
        }

    }
}
