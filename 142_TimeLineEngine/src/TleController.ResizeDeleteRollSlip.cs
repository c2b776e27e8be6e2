/*
 * Carries out the timeline edit gestures of resizing a block's right or left edge, rolling the cut
 * between two adjacent blocks, slipping a block, and deleting a set of blocks, all against the
 * model held by the controller. Each gesture takes a timeline backup, asks the model for one edit
 * per transition (or per contiguous run, for delete), and on a failed step calls the model's
 * Rollback and returns a failure value. After the model check passes, the commands the model
 * returned are merged by a time-code key, with their track masks ORed together. The merged
 * commands are then queued on the timeline controller, with clear set only on the first and an
 * EndMultipleCommand added to close a group. The resize methods finish by reading the timeline's
 * extreme points to refresh the scroll bar and the displayed duration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using TimeLine_Engine;
using TleDataClasses;
using IpdDataObject;
using TimeLineObjects;
using TimeLineObjects.Commands;
using ErrorManager;
using CLog = Log.CLog;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public abstract partial class TleController : IDisposable
    {
        /// <summary>
        /// Moves the right edge of the left block of each transition in the action object to the
        /// time code at the same index in ActionTCList, so both arrays are walked together and
        /// ActionTCList must be at least as long as ActionTransitionList. Returns true only when at
        /// least one block reached the model, every resize succeeded, the model check passed and
        /// the commands were queued. Any failed step rolls back and returns false, and an exception
        /// is logged and also gives false.
        /// </summary>
        public bool PerformResizeRight(TleActionObject _ActionObject)
        {
            // For updating rails
            TimeCode oldTimeLineIn = null;
            // Of these four time codes, only the new pair is assigned here, by GetExtremePoints
            // after the commands have been queued.
            TimeCode oldTImeLineOut = null;
            TimeCode newTimeLineIn = null;
            TimeCode NewTImeLineOut = null;
                        
            string logline = "";
            // Becomes true as soon as one block is handed to ResizeRightBlock. It stays false when
            // there is no CurrentTC, every track involved is inactive, or every trim is skipped by
            // the black-clip rule, and in that case the backup is rolled back and the method
            // fails.
            bool resizeDone = false;

            // Receives the command produced by each ResizeRightBlock call.
            TimeLineCommand tlc;
            // Collects the command of every successful resize, so that nothing is queued on the
            // controller until the whole loop has succeeded.
            List<TimeLineCommand> resizeElems = new List<TimeLineCommand>();

            try
            {
                if (_ActionObject != null)
                {
                    TleReturnFlag res;

                    // Backup
                    PerformTimeLineBackup();

                    // Memorize resize elements
                    List<TleBlock> remElems = new List<TleBlock>();
                    List<TimelineElem> newElems = new List<TimelineElem>();

                    // remove unvalid transition wich are selected
                    if (m_TleConfig.InsertMode == TimeLineConstants.Modes.Trim)
                    {
                        // The selection is emptied before editing because, in trim mode, it is
                        // rebuilt below from the transition nearest to each new edge.
                        m_TleModeManager.ClearSelectedTransitions();
                    }

                    // construction of timelines
                    for (int i = 0; i < _ActionObject.ActionTransitionList.Length; i++)
                    {
                        // Each transition contributes its left block; that block's end is the edge
                        // being moved.
                        TleBlock oldBlock = _ActionObject.ActionTransitionList[i].BLeft;
                        TimeCode newIRQ = _ActionObject.ActionTCList[i];
                        // The branch depends on where the new edge lands. Past the block's current
                        // end, every block in the interval from the block start to newIRQ is
                        // gathered; otherwise only the block at the block start is taken. Example:
                        // with IRQIn 100 and duration 50 the end is 150, so newIRQ 180 takes the
                        // interval branch and newIRQ 120 takes the single-block branch.
                        if (oldBlock.IRQIn + oldBlock.IRQDuration < newIRQ) // if trimming
                        {
                            // GetBlocksInInterval is asked with ModeNone, on the track of the
                            // block being resized.
                            remElems.AddRange(m_model.TimeLine.TrackList[oldBlock.Track].GetBlocksInInterval(oldBlock.IRQIn, newIRQ, TleTrack.RetKind.ModeNone));
                        }
                        else // if extending
                        {
                            remElems.Add(m_model.TimeLine.TrackList[oldBlock.Track].GetBlockAtTC(oldBlock.IRQIn));
                        }

                        // Clones the element of each gathered block that has one; blocks with a
                        // null Elem are passed over.
                        foreach (TleBlock block in remElems) 
                        {
                            if (block.Elem != null)
                                newElems.Add((TimelineElem) block.Elem.Clone() );
                        }

                        // Cleared on every iteration so that blocks gathered for one transition
                        // are not cloned again for the next one.
                        remElems.Clear();

                        // A resize is applied only when the action carries a current time code and
                        // the block's track is active; any other transition is skipped silently
                        // rather than treated as an error.
                        if (_ActionObject.CurrentTC != null)
                        {
                            if (m_model.TimeLine.TrackList[oldBlock.Track].Active)
                            {
                                // Builds one log line holding the timeline format, the element ID
                                // (or a null marker) and the target time code, in both its plain
                                // and its dated form, plus the insert mode. logline is reset after
                                // logging so the next transition starts from an empty line.
                                logline += "PerformResizeRight - format = " + ((RenlaNix.CIPRemoteConstants.LSM_Video)m_model.TimeLine.Format).ToString() + " ";
                                if (oldBlock.Elem != null)
                                    logline += "(ID = " + oldBlock.Elem.ID;
                                else
                                    logline += "(ELEM NULL";

                                logline += ", TC = " + newIRQ.ToString() + " - " + newIRQ.ToIRQWithDate() + ", " + m_TleConfig.InsertMode.ToString() + ")";
                                CLog.Log.AddLog(m_LogType, logline);

                                logline = "";

                                // In trim mode a trim falling inside a black clip is not applied
                                TimeCode oldBlockEnd = TimeCode.AddTimeCode(oldBlock.IRQIn, oldBlock.IRQDuration);
                                // The trim is skipped only when all three hold: trim mode, a black
                                // clip, and a new edge before the clip's end. Example: a black
                                // clip at 100 with duration 50 ends at 150, so newIRQ 140 is
                                // skipped and newIRQ 160 is applied.
                                if (!(newIRQ < oldBlockEnd && oldBlock.IsBlackClip && m_TleConfig.InsertMode == TimeLineConstants.Modes.Trim))
                                {
                                    // Keeps the duration from before the resize, so that the
                                    // selection step below compares newIRQ with the block's
                                    // original end rather than with what the block holds after
                                    // ResizeRightBlock.
                                    TimeCode subOldBlock = (TimeCode) oldBlock.IRQDuration.Clone();

                                    // The model receives the date-bearing form of the time code,
                                    // the configured insert mode and ExtendType.Elements, and
                                    // returns the resulting command through tlc.
                                    res = m_model.ResizeRightBlock(oldBlock, newIRQ.ToIRQWithDate(), m_TleConfig.InsertMode, out tlc, ExtendType.Elements, false);
                                    // Set before the result is checked, but a failed result
                                    // returns at once anyway, so the flag only matters when the
                                    // loop runs to completion.
                                    resizeDone = true;

                                    if (TleReturnFlagHelper.IsSuccess(res))
                                    {
                                        // This is reached only when IsSuccess accepted the result.
                                        // A HANDLE_NO_SLIDE bit still aborts the whole gesture,
                                        // and everything done since the backup is rolled back with
                                        // ALL.
                                        if ((res & TleReturnFlag.HANDLE_NO_SLIDE) == TleReturnFlag.HANDLE_NO_SLIDE)
                                        {
                                            m_model.Rollback(TleReturnFlag.ALL);

                                            return false;
                                        }

                                        if (m_TleConfig.InsertMode == TimeLineConstants.Modes.Trim)
                                        {
                                            // Shortening a black clip moves the selection to the
                                            // nearest transition on the left of the new edge;
                                            // every other resize selects the nearest transition on
                                            // the right. Both searches are limited to Normal
                                            // transitions on the block's own track.
                                            if (oldBlock.IsBlackClip && newIRQ < TimeCode.AddTimeCode(oldBlock.IRQIn, subOldBlock))
                                            {
                                                m_TleModeManager.SelectTransition( // + 1 perche' il tcstart e' tcstart + durata
                                                        m_model.GetNearestTransition(newIRQ + 1, oldBlock.Track, NearestTransitionType.Left, TleTransitionMode.Normal, true));
                                            }
                                            else
                                            {
                                                m_TleModeManager.SelectTransition( // + 1 perche' il tcstart e' tcstart + durata
                                                        m_model.GetNearestTransition(newIRQ + 1, oldBlock.Track, NearestTransitionType.Right, TleTransitionMode.Normal, true));
                                            }
                                            
                                        }

                                        // Only commands from successful resizes reach the merge
                                        // step below.
                                        resizeElems.Add(tlc);
                                    }
                                    else
                                    {
                                        // Any other failure is rolled back using the model's own
                                        // result flags, and the gesture ends.
                                        m_model.Rollback(res);

                                        return false;
                                    }
                                }
                            }
                        }
                    }// construction of timelines

                    // No transition reached the model, so the backup taken above is undone in
                    // full.
                    if (!resizeDone)
                    {
                        m_model.Rollback(TleReturnFlag.ALL);

                        return false;
                    }
                    
                    // When the model check fails, trim mode is left before returning false.
                    if(! m_model.CheckTimeLineAndRollBack())
                    {
                        LeaveTrimMode();
                        
                        return false;                        
                    }

                    // mettiamo a posto LastEditedTransition alla fine 
                    //            OK, di solito l'ultima transizione editata
                    // puo' anche essere che array transition list sia vuoto
                    if (_ActionObject != null && _ActionObject.ActionTransitionList != null &&
                        _ActionObject.ActionTransitionList.Length > 0)
                    {
                        // Starting from MaxValue, the loop visits every transition with a left
                        // block, computes that block's end as it stands after the edit, and keeps
                        // it whenever IsS holds against the current candidate. The surviving value
                        // becomes LastEditedTransition.
                        TimeCode last = TimeCode.MaxValue;
                        foreach (TleTransition tt in _ActionObject.ActionTransitionList)
                        {
                            if (tt.BLeft != null)
                            {
                                TimeCode tempLast = TimeCode.AddTimeCode(tt.BLeft.IRQIn, tt.BLeft.IRQDuration);
                                if (TimeCode.IsS(tempLast, last))
                                {
                                    last = tempLast;
                                }
                            }
                        }
                        m_model.TimeLine.LastEditedTransition = last;
                    }

                    // **********************************************************
                    //  Sorting resize element to avoid overlap problem
                    // **********************************************************
                    Dictionary<Point, TimeLineCommandItem> items = new Dictionary<Point, TimeLineCommandItem>();
                    ResizeElemCommand comm = null;
                    // The loop casts each collected command to ResizeElemCommand, so any other
                    // command type throws an InvalidCastException, which lands in the catch below.
                    foreach (ResizeElemCommand resElem in resizeElems)
                    {
                        if (comm == null)
                        {
                            comm = resElem;
                        }
                        else
                        {
                            switch (m_TleConfig.InsertMode)
                            {
                                case TimeLineConstants.Modes.Trim:
                                default:
                                    {
                                        break;
                                    }
                            }
                        }
                        // Commands are keyed by their old time code together with the element's
                        // new start. Resizes on several tracks that produced the same edit
                        // therefore collapse into one command whose mask ORs all their tracks; for
                        // example, two commands with masks 1 and 4 and the same key become one
                        // command with mask 5.
                        Point currentKey = new Point((int)resElem.OldIRQ, (int)resElem.TimeLineElement.IRQIn.Value);
                        if (items.ContainsKey(currentKey))
                        {
                            items[currentKey].track |= resElem.TimelineTracks;
                        }
                        else
                        {
                            items.Add(currentKey, new TimeLineCommandItem(resElem.TimelineTracks, resElem));
                        }
                    }

                    switch (m_TleConfig.InsertMode)
                    {
                        case TimeLineConstants.Modes.Trim:
                        default:
                            {
                                bool clear = true;
                                int j = 1;

                                // Merged commands are queued in dictionary enumeration order, each
                                // one carrying the combined track mask of its key.
                                foreach (KeyValuePair<Point, TimeLineCommandItem> kvp in items)
                                {
                                    ((ResizeElemCommand)kvp.Value.command).TimelineTracks = kvp.Value.track;

                                    // Every command is flagged as part of a group as soon as more
                                    // than one distinct key survived the merge.
                                    if (items.Count > 1) kvp.Value.command.MultipleCommand = true;

                                    // Only the first command is queued with clear set to true; all
                                    // later ones pass false.
                                    m_ITimeLineController.AddCommand(kvp.Value.command, clear);

                                    if (clear) clear = false;

                                    j++;
                                }

                                // j starts at 1 and is incremented once per queued command, so j >
                                // 2 means at least two were sent, and only then is the group
                                // closed with EndMultipleCommand.
                                if (j > 2)
                                {
                                    m_ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
                                }

                                break;
                            }
                    }

                    // **********************************************************
                    //  Updating big rail
                    // **********************************************************
                    m_model.TimeLine.GetExtremePoints(out newTimeLineIn, out NewTImeLineOut);                    

                    // When the extent has changed, the scroll bar is refreshed and the displayed
                    // duration is set to the timeline's out point minus its in point.
                    if (oldTimeLineIn != newTimeLineIn || oldTImeLineOut != NewTImeLineOut)
                    {
                        m_view.RefreshScrollBar();
                        m_view.RefreshTCDuration(TimeCode.SubTimeCode(NewTImeLineOut, newTimeLineIn));
                    }
                    return true;
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the model, the view or a failed cast are logged here, and the
                // method then returns false.
                CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }


        /// <summary>
        /// Allows to resize sequence
        /// </summary>
        /// <param name="_ActionObject">Transitions to resize and their new time codes</param>
        /// <returns>true if resize has been ok. else false</returns>
        public bool PerformResizeLeft(TleActionObject _ActionObject)
        {
            // For updating rails
            TimeCode oldTimeLineIn = null;
            TimeCode oldTImeLineOut = null;
            TimeCode newTimeLineIn = null;
            TimeCode NewTImeLineOut = null;
            
            string logline = "";
            bool resizeDone = false;

            TimeLineCommand tlc;
            List<TimeLineCommand> resizeElems = new List<TimeLineCommand>();

            try
            {
                if (_ActionObject != null)
                {
                    TleReturnFlag res;

                    // Backup
                    PerformTimeLineBackup();

                    // Memorize resize elements
                    List<TleBlock> remElems = new List<TleBlock>();
                    List<TimelineElem> newElems = new List<TimelineElem>();

                    // remove unvalid transition wich are selected
                    if (m_TleConfig.InsertMode == TimeLineConstants.Modes.Trim)
                    {
                        m_TleModeManager.ClearSelectedTransitions();
                    }

                    // construction of timelines
                    for (int i = 0; i < _ActionObject.ActionTransitionList.Length; i++)
                    {
                        // Here the right block of each transition is edited, which means its start
                        // edge moves to newIRQ.
                        TleBlock oldBlock = _ActionObject.ActionTransitionList[i].BRight;
                        TimeCode newIRQ = _ActionObject.ActionTCList[i];
                        if (newIRQ < oldBlock.IRQIn) // il nuovo tc colpisce prima dell'inizio, sto estendendo a sinistes
                        {
                            // Moving the start earlier gathers blocks from newIRQ to one past
                            // IRQIn; otherwise only the block at newIRQ is taken. Example: with
                            // IRQIn 200, newIRQ 170 queries the interval 170 to 201, while newIRQ
                            // 230 looks up the block at 230.
                            remElems.AddRange(m_model.TimeLine.TrackList[oldBlock.Track].GetBlocksInInterval(newIRQ, oldBlock.IRQIn + 1, TleTrack.RetKind.ModeNone));
                        }
                        else // sto trimmando
                        {
                            remElems.Add(m_model.TimeLine.TrackList[oldBlock.Track].GetBlockAtTC(newIRQ));
                        }
                        foreach (TleBlock block in remElems)
                        {
                            if (block.Elem != null)
                                newElems.Add((TimelineElem) block.Elem.Clone());
                        }

                        // Cleared on every iteration so that each transition only clones its own
                        // gathered blocks.
                        remElems.Clear();

                        // newIRQ DEVONO ESSERE NELLO STESSO FORMATO!!!
                        if (_ActionObject.CurrentTC != null)
                        {
                            // As in the right resize, a transition is applied only when CurrentTC
                            // is set and the block's track is active.
                            if (m_model.TimeLine.TrackList[oldBlock.Track].Active)
                            {
                                logline += "PerformResizeLeft - format = " + ((RenlaNix.CIPRemoteConstants.LSM_Video)m_model.TimeLine.Format).ToString() + " ";
                                if (oldBlock.Elem != null)
                                    logline += "(ID = " + oldBlock.Elem.ID;
                                else
                                    logline += "(ELEM NULL";
                                logline += ", TC = " + newIRQ.ToString() + " - " + newIRQ.ToIRQWithDate() + ", " + m_TleConfig.InsertMode.ToString() + ")";
                                CLog.Log.AddLog(m_LogType, logline);
                                logline = "";

                                // In trim mode a trim falling inside a black clip is not applied
                                if (!(newIRQ > oldBlock.IRQIn && oldBlock.IsBlackClip && m_TleConfig.InsertMode == TimeLineConstants.Modes.Trim))
                                {
                                    // This is reached unless, in trim mode, the start of a black
                                    // clip would move later. Example: for a black clip starting at
                                    // 200, newIRQ 210 is skipped and newIRQ 190 is applied.
                                    res = m_model.ResizeLeftBlock(oldBlock, newIRQ.ToIRQWithDate(), m_TleConfig.InsertMode, out tlc, ExtendType.Elements, false);
                                    resizeDone = true;

                                    if (TleReturnFlagHelper.IsSuccess(res))
                                    {
                                        // A HANDLE_NO_SLIDE bit inside a successful result still
                                        // aborts the gesture with a full rollback.
                                        if ((res & TleReturnFlag.HANDLE_NO_SLIDE) == TleReturnFlag.HANDLE_NO_SLIDE)
                                        {
                                            m_model.Rollback(TleReturnFlag.ALL);

                                            return false;
                                        }

                                        if (m_TleConfig.InsertMode == TimeLineConstants.Modes.Trim)
                                        {
                                            // The new selection is the transition nearest to the
                                            // right of newIRQ + 1, searched among Selected
                                            // transitions, whereas the right resize searches
                                            // Normal ones.
                                            m_TleModeManager.SelectTransition(
                                                m_model.GetNearestTransition(newIRQ+1, oldBlock.Track, NearestTransitionType.Right, TleTransitionMode.Selected, true));
                                        }

                                        resizeElems.Add(tlc);
                                    }
                                    else
                                    {
                                        // A failed resize is rolled back with the model's flags,
                                        // and the remaining transitions are not attempted.
                                        m_model.Rollback(res);

                                        return false;
                                    }
                                }
                            }
                        }
                    }

                    // Nothing reached the model, so the whole backup is rolled back.
                    if (!resizeDone)
                    {
                        m_model.Rollback(TleReturnFlag.ALL);

                        return false;
                    }

                    // Unlike the right resize, a failed check returns at once here, without
                    // leaving trim mode.
                    if (!m_model.CheckTimeLineAndRollBack())
                    {
                        return false;
                    }


                    // mettiamo a posto LastEditedTransition alla fine
                    // di solito trim - inizio...
                    // puo' anche essere che array transition list sia vuoto
                    if (_ActionObject != null && _ActionObject.ActionTransitionList != null &&
                        _ActionObject.ActionTransitionList.Length > 0)
                    {
                        // Keeps the right block's start, as it stands after the edit, whenever IsS
                        // holds against the candidate. The guard tests BLeft, so a transition
                        // without a left block is not considered, and the result is cloned before
                        // it is stored.
                        TimeCode last = TimeCode.MaxValue;
                        foreach (TleTransition tt in _ActionObject.ActionTransitionList)
                        {
                            if (tt.BLeft != null)
                            {
                                if (TimeCode.IsS(tt.BRight.IRQIn, last))
                                {
                                    last = tt.BRight.IRQIn;
                                }
                            }
                        }
                        m_model.TimeLine.LastEditedTransition = (TimeCode) last.Clone();
                    }

                    // **********************************************************
                    //  Sorting resize element to avoid overlap problem
                    // **********************************************************
                    Dictionary<uint, TimeLineCommandItem> items = new Dictionary<uint, TimeLineCommandItem>();
                    ResizeElemCommand comm = null;
                    // As in the right resize, each collected command must be a ResizeElemCommand,
                    // or the cast throws and the exception is caught below.
                    foreach (ResizeElemCommand resElem in resizeElems)
                    {
                        if (comm == null)
                        {
                            comm = resElem;
                        }
                        else
                        {
                            switch (m_TleConfig.InsertMode)
                            {
                                case TimeLineConstants.Modes.Trim:
                                default:
                                    {
                                        break;
                                    }
                            }
                        }
                        // Left-resize commands are keyed only by OldIRQ, so commands that share an
                        // old time code merge their track masks wherever the element now starts.
                        if (items.ContainsKey(resElem.OldIRQ))
                        {
                            items[resElem.OldIRQ].track |= resElem.TimelineTracks;
                        }
                        else
                        {
                            items.Add(resElem.OldIRQ, new TimeLineCommandItem(resElem.TimelineTracks, resElem));
                        }
                    }

                    switch (m_TleConfig.InsertMode)
                    {
                        case TimeLineConstants.Modes.Trim:
                        default:
                            {
                                bool clear = true;
                                int j = 1;

                                // The same queueing rule applies as for the right resize: the
                                // first command clears, and every command is flagged
                                // MultipleCommand when more than one key exists.
                                foreach (KeyValuePair<uint, TimeLineCommandItem> kvp in items)
                                {
                                    ((ResizeElemCommand)kvp.Value.command).TimelineTracks = kvp.Value.track;

                                    if (items.Count > 1) kvp.Value.command.MultipleCommand = true;

                                    m_ITimeLineController.AddCommand(kvp.Value.command, clear);
                                    
                                    if (clear) clear = false;

                                    j++;
                                }
                                // The group is closed only when two or more merged commands were
                                // queued.
                                if (j > 2)
                                {
                                    m_ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
                                }
                                break;
                            }
                    }

                    // **********************************************************
                    //  Updating big rail
                    // **********************************************************
                    m_model.TimeLine.GetExtremePoints(out newTimeLineIn, out NewTImeLineOut);

                    // The view is refreshed with the new scroll range and the duration from the
                    // timeline's in point to its out point.
                    if (oldTimeLineIn != newTimeLineIn || oldTImeLineOut != NewTImeLineOut)
                    {
                        m_view.RefreshScrollBar();
                        m_view.RefreshTCDuration(TimeCode.SubTimeCode(NewTImeLineOut, newTimeLineIn));
                    }

                    return true;
                }

            }
            catch (Exception ex)
            {
                // Logged exceptions fall through to the final return false.
                CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Delete the given blocks, grouped per track in contiguous runs
        /// </summary>
        /// <param name="_bs">blocks to delete</param>
        /// <param name="_insertMode">insert mode used for the deletion</param>
        /// <returns>Return the result of the operation: OK on success, TOOMUCHOP if too many operations are needed,
        /// FAIL_BACK if a deletion failed and was rolled back, EXCEPTION on error.</returns>
        /// 
        public TleDeleteResult PerformDelete(TleBlock[] _bs, TimeLineConstants.Modes _insertMode)
        {
            try
            {
                // The array holds one entry per track. Slot 0 of each entry first gathers that
                // track's requested blocks, contiguous runs are then appended after it, and slot 0
                // is removed at the end. A block whose Track is outside the track list throws, and
                // the catch turns that into EXCEPTION.
                List<List<TleBlock>>[] resList = new List<List<TleBlock>>[m_model.TimeLine.TrackList.Count]; // [track][transition, block]
                for (int i = 0; i < m_model.TimeLine.TrackList.Count; i++)
                {
                    resList[i] = new List<List<TleBlock>> { new List<TleBlock>() };
                }
                
                foreach (TleBlock b in _bs)
                {
                    resList[b.Track][0].Add(b);
                }

                foreach (List<List<TleBlock>> blockList in resList)
                {
                    // Sorting with the block comparison lets the split below compare each block
                    // only with the block just before it.
                    blockList[0].Sort(TleBlock.SortAscTleBlockComparison);
                }

                // ordiniamo la lista in N liste per track di M elementi
                TleBlock last = null;
                List<TleBlock> currBlock = null;
                foreach (List<List<TleBlock>> blockList in resList)
                {
                    last = null;
                    currBlock = null;
                    foreach (TleBlock b in blockList[0])
                    {
                        // The first block of a track always opens a new run.
                        if (last == null)
                        {
                            currBlock = new List<TleBlock>();
                            currBlock.Add(b);
                        }
                        else
                        {
                            // A block joins the current run only when it starts exactly where the
                            // previous block ends. Example: blocks at 0 (duration 10), 10
                            // (duration 5) and 20 (duration 5) give two runs, 0 to 15 and 20 to
                            // 25, because 20 differs from 15.
                            if (TimeCode.AddTimeCode(last.IRQIn, last.IRQDuration) == b.IRQIn)
                            {
                                currBlock.Add(b);
                            }
                            else
                            {
                                blockList.Add(currBlock);
                                currBlock = new List<TleBlock>();
                                currBlock.Add(b);
                            }
                        }
                        last = b;
                    }

                    // Closes the track's last run. A track with no requested blocks adds nothing,
                    // and RemoveAt(0) then drops the staging list so each entry holds only its
                    // runs.
                    if (currBlock != null && currBlock.Count > 0)
                    {
                        blockList.Add(currBlock);
                    }
                    blockList.RemoveAt(0);
                }

                // beacuse is possible to have unused block somewhere
                int opNum = 0;
                // Each run will be one delete operation. The total is compared with MAX_OP before
                // the backup is taken or anything is changed, and when the total reaches the limit
                // the error message is set and TOOMUCHOP is returned.
                for (int i = 0; i < resList.Length; i++)
                {
                    opNum += resList[i].Count;
                }

                if (opNum >= MAX_OP) 
                {                                        
                    ITimeLineController.SetError(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TOOMUCHOP"));
                    return TleDeleteResult.TOOMUCHOP;
                }

                // Backup
                PerformTimeLineBackup();

                TleReturnFlag res = TleReturnFlag.OK;
                bool clear = true;
                for (int track = 0; track < resList.Length; track++)
                {
                    // Tracks are visited in index order and runs in ascending time order, because
                    // that is how resList was built.
                    List<List<TleBlock>> l = resList[track];
                    // dobbiamo scandire track per track perche abbiamo
                    // ordinato per track in <resList>

                    foreach (List<TleBlock> slipl in l)
                    {
                        // Each run is removed as a single span, from its first block's start to
                        // its last block's end, on its own track only. Example: a run covering 0
                        // to 15 on track 2 deletes 0 to 15 with the mask built by ToTracks(2).
                        TimeCode start = (TimeCode) slipl[0].IRQIn.Clone();
                        TimeCode end = TimeCode.AddTimeCode(slipl[slipl.Count - 1].IRQIn, slipl[slipl.Count - 1].IRQDuration);
                        // clear is true only for the first DeleteBetweenMarks call of the whole
                        // delete, and false for every later run and track.
                        res = m_model.DeleteBetweenMarks(start, end, TimeLineUtil.ToTracks(track), _insertMode, true, clear, true);
                        clear = false;
                        // The first failed run rolls the model back with its result flags, and the
                        // runs after it are not attempted.
                        if (TleReturnFlagHelper.IsFailed(res))
                        {
                            m_model.Rollback(res);
                            
                            return TleDeleteResult.FAIL_BACK;
                        }
                    }
                }

                // Every delete that gets through the loop closes its group with
                // EndMultipleCommand, however many runs were deleted.
                m_ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);

                return TleDeleteResult.OK;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            
            return TleDeleteResult.EXCEPTION;
        }

        /// <summary>
        /// Moves the cut between the left and right block of each transition to the time code at
        /// the same index in ActionTCList. A first pass refuses the whole roll, before any backup
        /// is taken, when a block on an active track is flagged IsLastBC. A second pass logs and
        /// applies each roll through the model, and a HANDLE_NO_SLIDE or failed result rolls
        /// everything back. Returns true once the model check passes and the merged commands are
        /// queued.
        /// </summary>
        public bool PerformRoll(TleActionObject _ActionObject)
        {
            string logline = "";

            try
            {
                if (_ActionObject != null)
                {
                    RollCommand roll;
                    List<RollCommand> rollCommands = new List<RollCommand>();
                    TleReturnFlag res;

                    for (int i = 0; i < _ActionObject.ActionTransitionList.Length; i++)
                    {
                        TleBlock blockLeft = _ActionObject.ActionTransitionList[i].BLeft;
                        TleBlock blockRight = _ActionObject.ActionTransitionList[i].BRight;

                        // Because every transition is checked before the backup, a roll touching a
                        // block flagged IsLastBC changes nothing and needs no rollback.
                        if (
                            (blockLeft.IsLastBC && m_model.TimeLine.TrackList[blockLeft.Track].Active) ||
                            (m_model.TimeLine.TrackList[blockRight.Track].Active && blockRight.IsLastBC)
                            )
                        {
                            return false;
                        }
                    }

                    // Backup
                    PerformTimeLineBackup();

                    for (int i = 0; i < _ActionObject.ActionTransitionList.Length; i++)
                    {
                        TleBlock blockLeft = _ActionObject.ActionTransitionList[i].BLeft;
                        TleBlock blockRight = _ActionObject.ActionTransitionList[i].BRight;

                        TimeCode newIRQ = _ActionObject.ActionTCList[i];

                        logline = "";
                        if (_ActionObject.CurrentTC != null)
                        {
                            // Only the left block's track decides whether a roll is applied, and a
                            // transition on an inactive track is skipped without error.
                            if (m_model.TimeLine.TrackList[blockLeft.Track].Active)
                            {
                                logline += "PerformRoll - format = " + ((RenlaNix.CIPRemoteConstants.LSM_Video)m_model.TimeLine.Format).ToString() + " ";
                                if (blockLeft.Elem != null)
                                    logline += "(ID1 = " + blockLeft.Elem.ID;
                                else
                                    logline += "(ELEM1 NULL";
                                if (blockRight.Elem != null)
                                    logline += ", ID2 = " + blockRight.Elem.ID;
                                else
                                    logline += ", ELEM2 NULL";
                                logline += ", TC = " + newIRQ.ToString() + " - " + newIRQ.ToIRQWithDate() + ", " + m_TleConfig.InsertMode.ToString() + ")";
                                CLog.Log.AddLog(m_LogType, logline);
                                logline = "";

                                // The model returns the roll command through roll, and that
                                // command is collected only when neither check below aborts.
                                res = m_model.Roll(blockLeft, blockRight, newIRQ.ToIRQWithDate(), out roll, false);

                                // HANDLE_NO_SLIDE is tested before the failure check, so whenever
                                // that bit is present the gesture is rolled back in full.
                                if ((res & TleReturnFlag.HANDLE_NO_SLIDE) == TleReturnFlag.HANDLE_NO_SLIDE)
                                {
                                    m_model.Rollback(TleReturnFlag.ALL);
                                    return false;
                                }

                                if (TleReturnFlagHelper.IsFailed(res))
                                {
                                    m_model.Rollback(res);
                                    return false;
                                }

                                rollCommands.Add(roll);
                            }
                        }
                    }

                    // When the model check fails, the method returns false without queueing any
                    // command.
                    if (!m_model.CheckTimeLineAndRollBack())
                    {
                        return false;
                    }

                    // mettiamo a posto LastEditedTransition alla fine coerente con PerformSlip
                    // utilizziamo prima transizione editata
                    if (_ActionObject != null && _ActionObject.ActionTransitionList != null &&
                        _ActionObject.ActionTransitionList.Length > 0)
                    {
                        // LastEditedTransition becomes the right-block start favoured by IsS among
                        // transitions that have a left block, and it is cloned before being
                        // stored.
                        TimeCode first = TimeCode.MaxValue;
                        foreach (TleTransition tt in _ActionObject.ActionTransitionList)
                        {
                            if (tt.BLeft != null)
                            {
                                if (TimeCode.IsS(tt.BRight.IRQIn, first))
                                {
                                    first = tt.BRight.IRQIn;
                                }
                            }
                        }
                            m_model.TimeLine.LastEditedTransition = (TimeCode) first.Clone();
                    }

                    // **********************************************************
                    //  Sorting roll element to avoid overlap problem
                    // **********************************************************
                    Dictionary<Point, TimeLineCommandItem> items = new Dictionary<Point, TimeLineCommandItem>();
                    foreach (RollCommand rc in rollCommands)
                    {
                        // Roll commands are keyed by the start of the second element and of the
                        // main element, so identical rolls on several tracks merge into one
                        // command carrying the OR of their track masks.
                        Point currentKey = new Point((int)rc.Element2.IRQIn.Value, (int)rc.TimeLineElement.IRQIn.Value);
                        if (items.ContainsKey(currentKey))
                        {
                            items[currentKey].track |= rc.Track;
                        }
                        else
                        {
                            items.Add(currentKey, new TimeLineCommandItem(rc.Track, rc));
                        }
                    }
                    bool clear = true;
                    int j = 1;
                    // Both Track and TimelineTracks of each kept command are set to the merged
                    // mask before the command is queued.
                    foreach (KeyValuePair<Point, TimeLineCommandItem> kvp in items)
                    {
                        ((RollCommand) kvp.Value.command).Track = kvp.Value.track;
                        ((RollCommand)kvp.Value.command).TimelineTracks = kvp.Value.track;

                        if (items.Count > 1) kvp.Value.command.MultipleCommand = true;

                        // As elsewhere in this class, only the first queued command passes clear
                        // as true.
                        m_ITimeLineController.AddCommand(kvp.Value.command, clear);
                        
                        if (clear) clear = false;

                        j++;
                    }

                    // j exceeds 2 only when at least two distinct roll commands were queued, which
                    // closes the group.
                    if (j > 2)
                    {
                        m_ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Performs the slip of the blocks of the given transitions
        /// </summary>
        /// <param name="_ActionObject">Transitions to slip and their new time codes</param>
        /// <returns>true if the slip has been ok. else false</returns>
        public bool PerformSlip(TleActionObject _ActionObject)
        {
            try
            {
                if (_ActionObject != null)
                {
                    // Backup
                    PerformTimeLineBackup();
                    // Receives the command of each model Slip call.
                    SlipCommand slip;
                    List<SlipCommand> slipCommands = new List<SlipCommand>();
                    TleReturnFlag res;

                    for (int i = 0; i < _ActionObject.ActionTransitionList.Length; i++)
                    {
                        // Each transition names the block to slip in BSlipSlide.
                        TleBlock blockSide = _ActionObject.ActionTransitionList[i].BSlipSlide;
                        TimeCode newIRQ = _ActionObject.ActionTCList[i];

                        // The slip amount is newIRQ minus the action's OffsetIRQ, minus the
                        // block's start. Example: newIRQ 500, OffsetIRQ 20 and a block start of
                        // 450 give 30. A result equal to TimeCode.Empty aborts the whole slip and
                        // rolls back anything already slipped.
                        TimeCode lastDurationFrame = TimeCode.SubTimeCode(TimeCode.SubTimeCode(newIRQ, _ActionObject.OffsetIRQ), blockSide.IRQIn);
                        if (lastDurationFrame == TimeCode.Empty)
                        {
                            m_model.Rollback(TleReturnFlag.ALL);
                            return false;
                        }

                        if (_ActionObject.CurrentTC != null)
                        {
                            // Only blocks on active tracks are slipped, and only when CurrentTC is
                            // set; a failed slip rolls back with its flags and ends the gesture.
                            if (m_model.TimeLine.TrackList[blockSide.Track].Active)
                            {
                                res = m_model.Slip(blockSide, lastDurationFrame, out slip, false);
                                if (TleReturnFlagHelper.IsFailed(res))
                                {
                                    m_model.Rollback(res);
                                    return false;
                                }
                                slipCommands.Add(slip);
                            }
                        }
                    }

                    // When the model check fails, the method returns false without queueing any
                    // command.
                    if (!m_model.CheckTimeLineAndRollBack())
                    {
                        return false;
                    }


                    TimeCode first;
                    // mettiamo a posto LastEditedTransition alla fine coerente con PerformSlip
                    // utilizziamo prima transizione editata
                    if (_ActionObject != null && _ActionObject.ActionTransitionList != null && 
                        _ActionObject.ActionTransitionList.Length > 0 )
                    {
                        // Starts from MaxValue and keeps each BSlipSlide start for which IsS
                        // holds, skipping transitions without a slip block; the survivor is cloned
                        // into LastEditedTransition.
                        first = TimeCode.MaxValue;
                        foreach (TleTransition tt in _ActionObject.ActionTransitionList)
                        {
                            if (tt.BSlipSlide != null)
                            {
                                if (TimeCode.IsS(tt.BSlipSlide.IRQIn, first))
                                {
                                    first = tt.BSlipSlide.IRQIn;
                                }
                            }
                        }
                        
                        m_model.TimeLine.LastEditedTransition = (TimeCode) first.Clone();
                    }

                    // **********************************************************
                    //  Sorting slip element to avoid overlap problem
                    // **********************************************************
                    Dictionary<uint, TimeLineCommandItem> items = new Dictionary<uint, TimeLineCommandItem>();
                    foreach (SlipCommand sc in slipCommands)
                    {
                        // Slip commands are keyed only by the element's IRQIn value, so slips of
                        // blocks that start at the same point on several tracks merge into one
                        // command with the ORed mask.
                        if (items.ContainsKey(((TimeLineCommand)sc).TimeLineElement.IRQIn.Value))
                        {
                            items[((TimeLineCommand)sc).TimeLineElement.IRQIn.Value].track |= ((TimeLineCommand)sc).TimelineTracks;
                        }
                        else
                        {
                            items.Add(((TimeLineCommand)sc).TimeLineElement.IRQIn.Value, new
                                    TimeLineCommandItem(((TimeLineCommand)sc).TimelineTracks, sc));
                        }
                    }
                    bool clear = true;
                    int j = 1;
                    // Each merged command gets the combined mask, is flagged MultipleCommand when
                    // more than one key exists, and only the first is queued with clear set.
                    foreach (KeyValuePair<uint, TimeLineCommandItem> kvp in items)
                    {
                        ((TimeLineCommand) (SlipCommand) kvp.Value.command).TimelineTracks = kvp.Value.track;
                        if (items.Count > 1) kvp.Value.command.MultipleCommand = true;

                        m_ITimeLineController.AddCommand(kvp.Value.command, clear);
                        
                        if (clear) clear = false;

                        j++;
                    }

                    // The group is closed only when at least two slip commands were queued.
                    if (j > 2)
                    {
                        m_ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
                    }

                    return true;
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and the method returns false.
                CLog.Log.AddException(m_LogType, ex);

            }
            return false;
        }
    }
}
