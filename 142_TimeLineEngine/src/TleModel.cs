/*
 * Keeps the timeline being edited and changes its tracks of blocks. The timeline can come from a
 * dummy load, from a server Timeline object, from a three-track empty layout, or from a clone
 * given to SetTimeLine. Blocks are moved, inserted and deleted in insert or overwrite mode. Insert
 * mode shifts later material and adjusts the track's last black clip. Overwrite mode fills a
 * vacated span with a black block and merges touching black clips. CheckTimeLine tests that each
 * track is gap-free, and Rollback restores the controller's backup and undoes; most methods log
 * exceptions and return a failure flag rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor;
using CLog = Log.CLog.Log;
using PlayerControler;
using TimeLineObjects;
using TleDataClasses;
using UndoManager;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public abstract partial class TleModel : IDisposable
    {
        public const int MAXTRACK = 16;

        /// <summary>
        /// Plain storage behind TimeLineBackup; the load, unload and new-timeline methods never
        /// touch it, so it can still refer to a timeline after m_TimeLine has been replaced or
        /// cleared.
        /// </summary>
        private TleTimeLine m_TimeLineBackup = null;
        /// <summary>
        /// Static, so every instance of every subclass shares one current timeline; constructing or
        /// disposing any model sets it to null for all of them.
        /// </summary>
        protected static TleTimeLine m_TimeLine = null;

        /// <summary>
        /// Every method that replaces or drops m_TimeLine clears this map, so its entries never
        /// outlive the timeline that was current when they were added.
        /// </summary>
        private Dictionary<UInt32, string[]> m_GUIDListsPerTicket = null;


        protected ITLEView m_view = null;
        protected TleController m_controller = null;

        /// <summary>
        /// Object to return to the caller as current timeline
        /// </summary>
        public TleTimeLine TimeLineBackup
        {
            get { return m_TimeLineBackup; }
            set { m_TimeLineBackup = value; }
        }

        /// <summary>
        /// Read-only view of the shared timeline; it changes only through the load, new, set and
        /// unload methods.
        /// </summary>
        public TleTimeLine TimeLine
        {
            get { return m_TimeLine; }
        }


        #region Constructor / Destructor
        /**
         * \fn         TleModel
         *
         * \param[in]  view View
         *
         * \return     nothing (used for initialisation)
         */
        public TleModel(ITLEView _view)
        {
            // A null _view makes SetDebugTracks throw after the map has been created; the
            // exception is only logged, so the object is left constructed but unusable.
            try
            {
                m_view = _view;
                m_GUIDListsPerTicket = new Dictionary<UInt32, string[]>();
                // Resetting the static field here also discards a timeline another model instance
                // was working on.
                m_TimeLine = null;
                m_view.SetDebugTracks(null);
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /**
         * \fn         Dispose
         *
         * \return     nothing (used to dispose object)
         */
        public void Dispose()
        {
            // No try block here, unlike the other methods: a null m_view throws out of Dispose
            // after the shared timeline has already been cleared.
            m_TimeLine = null;
            m_view.SetDebugTracks(null);
        }
        #endregion

        #region Preparing
        /**
        * \fn         SetController
        *
        * \param[in]  controller Controller
        *
        * \return     nothing, sets internal controller attribute
        */
        public void SetController(TleController _controller)
        {
            // Must run before Rollback, InsertBlock's callers that roll back, or DeleteBlocks with
            // _unselect or _sendCommand, because those dereference m_controller without a null
            // check.
            m_controller = _controller;
        }
        #endregion

        #region TimeLine Management
        /// <summary>
        /// Loads the time line.
        /// </summary>
        /// <param name="_tracks">The _tracks.</param>
        /// <param name="_elems">The _elems.</param>
        /// <returns></returns>
        public TleReturnFlag LoadTimeLine(int _tracks, int _elems, byte _format)
        {
            // Both a null result from LoadDummyTimeLine and any exception map to
            // TLE_DISK_ACCESS_FAILED; the map is cleared before the null test, so a failed load
            // still empties it.
            try
            {
                // load time line, create page
                m_TimeLine = TleTimeLine.LoadDummyTimeLine(_tracks, _elems, _format);
                m_GUIDListsPerTicket.Clear();

                if (m_TimeLine == null)
                {
                    return TleReturnFlag.TLE_DISK_ACCESS_FAILED;
                }
                else
                {
                    return TleReturnFlag.TLE_OK;
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
                return TleReturnFlag.TLE_DISK_ACCESS_FAILED;
            }
        }


        /// <summary>
        /// Create TleTimeLine copy tlOriginal.
        /// </summary>
        /// <param name="_timeLine">The _time line.</param>
        /// <returns>Operation report</returns>
        public TleReturnFlag LoadTimeLine(Timeline _timeLine)
        {
            try
            {
                // The last edited transition is captured from the outgoing timeline before it is
                // replaced, so it can be carried over if the same timeline is reloaded.
                TimeCode lastEditedTransition = null;
                // The -1 sentinels remain when there was no previous transition; the later
                // comparison then matches only a reference whose serial and timeline number are
                // also -1, and in that case null is assigned.
                int lsmSerialNumber = -1;
                short lsmTimelineNumber = -1;
                // transmit the lastEditedTransition to the server, TL may not be there yet!
                if (m_TimeLine != null && m_TimeLine.LastEditedTransition != null)
                {
                    // Clone returns object, hence the double cast; the timeline receives the clone
                    // rather than the old instance.
                    lastEditedTransition = (TimeCode)((TimeCode)m_TimeLine.LastEditedTransition).Clone();
                    lsmSerialNumber = m_TimeLine.TimeLineReference.LsmSerialNum.Value;
                    lsmTimelineNumber = m_TimeLine.TimeLineReference.LsmTimeLineNum.Value;
                }


                // load time line, create page
                m_TimeLine = TleTimeLine.LoadTimeLine(_timeLine);
                m_GUIDListsPerTicket.Clear();

                if (m_TimeLine == null)
                {
                    return TleReturnFlag.TLE_DISK_ACCESS_FAILED;
                }
                else
                {
                    // The transition survives only for a reload of the same timeline: old serial
                    // 12, number 3 and new 12/3 keeps it, while new 12/4 leaves the freshly loaded
                    // value in place.
                    if (m_TimeLine.TimeLineReference.LsmSerialNum.Value == lsmSerialNumber &&
                        m_TimeLine.TimeLineReference.LsmTimeLineNum.Value == lsmTimelineNumber)
                    {
                        m_TimeLine.LastEditedTransition = lastEditedTransition;
                    }
                    return TleReturnFlag.TLE_OK;
                }
            }
            catch (Exception _e)
            {
                CLog.AddException(m_LogType, _e);
                return TleReturnFlag.TLE_DISK_ACCESS_FAILED;
            }
        }

        /**
         * \fn         UnloadTimeLine
         *
         * \return     success flag
         */
        public TleReturnFlag UnloadTimeLine()
        {
            // Returns TLE_NOT_AVAILABLE when nothing is loaded, so calling it twice is harmless
            // apart from the flag.
            try
            {
                if (m_TimeLine != null)
                {
                    // Block lists are cleared in place before the track list, which also empties
                    // them for any other holder of the same list objects.
                    for (int i = 0; i < m_TimeLine.TrackList.Count; i++)
                    {
                        m_TimeLine.TrackList[i].BlockList.Clear();
                    }
                    m_TimeLine.TrackList.Clear();
                    m_TimeLine = null;
                    m_GUIDListsPerTicket.Clear();
                    return TleReturnFlag.TLE_OK;
                }
                else
                {
                    return TleReturnFlag.TLE_NOT_AVAILABLE;
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
                return TleReturnFlag.TLE_DISK_ACCESS_FAILED;
            }
        }

        /// <summary>
        /// Empty Time Line creation.
        /// </summary>
        /// <returns></returns>
        public TleReturnFlag NewTimeLine()
        {
            // Builds three tracks; each gets the same three-block list, one block per track index,
            // all starting at an empty timecode.
            int NUM_TRACKS = 3;

            try
            {
                TleTrack t;
                TimeCode tc;
                byte tlm;
                List<TleBlock> blockList = new List<TleBlock>();

                #region Empty Block List
                tlm = 1;

                for (int i = 0; i < NUM_TRACKS; i++)
                {
                    // Cloned so the shared TimeCode.Empty instance is never the block's own start
                    // value.
                    tc = (TimeCode)TimeCode.Empty.Clone();
                    TimeCode tcIn = new TimeCode(tlm);
                    TimeCode tcOut = new TimeCode(tlm);
                    // tcIn and tcOut start equal in format tlm and only tcOut is advanced one day,
                    // so the subtraction yields a one-day duration whatever new TimeCode(tlm)
                    // initially holds.
                    tcOut.AddDay(1);

                    blockList.Add(new TleBlock(tc, TimeCode.SubTimeCode(tcOut, tcIn), i, tlm, null, true));
                }

                #endregion
                #region Track list

                List<TleTrack> tl = new List<TleTrack>();

                for (int i = 0; i < NUM_TRACKS; i++)
                {
                    // The track is created with whatever m_TimeLine holds at this point, because
                    // the new timeline is only assigned after this loop.
                    t = new TleTrack(i, m_TimeLine);
                    t.UpdateBlockList(blockList);
                    tl.Add(t);
                }


                #endregion
                #region Time Line

                m_TimeLine = new TleTimeLine(tlm);
                m_TimeLine.UpdateTrackList(tl);
                // Uses the same format byte tlm as the blocks so the estimated duration is
                // comparable with their timecodes.
                m_TimeLine.EstimatedDuration = new TimeCode(tlm);
                m_TimeLine.EstimatedDuration.SetDateTime(1, 0, 0, 0, false);

                m_GUIDListsPerTicket.Clear();

                #endregion
                return TleReturnFlag.TLE_OK;
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            return TleReturnFlag.TLE_DISK_ACCESS_FAILED;
        }


        /// <summary>
        /// Sets the time line.
        /// </summary>
        /// <param name="_tl">The _tl.</param>
        public virtual void SetTimeLine(TleTimeLine _tl)
        {
            try
            {
                // The model keeps the result of _tl.Clone() rather than the caller's instance. A
                // null _tl throws here, and the exception is only logged, so m_TimeLine and the
                // view stay as they were.
                m_TimeLine = (TleTimeLine)_tl.Clone();

                m_view.SetDebugTracks(m_TimeLine);
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Checks the time line validity.
        /// </summary>
        /// <returns>True if valid, false otherwise</returns>
        public bool CheckTimeLine()
        {
            // Enforces two rules per track, in list order: every block is at least
            // TleController.MinClipLength long, and each block starts exactly where the previous
            // one ends. For example, a block at 10:00:00:00 lasting 00:00:05:00 must be followed
            // by one at 10:00:05:00; any gap or overlap returns false.
            TleBlock prevBlock = null;
            try
            {
                foreach (TleTrack currentTrack in m_TimeLine.TrackList)
                {
                    // Reset per track so the contiguity test never compares blocks from different
                    // tracks; an empty track passes.
                    prevBlock = null;

                    //Check current number of blocks
                    foreach (TleBlock currentBlock in currentTrack.BlockList)
                    {
                        //Check cliplenght
                        if (currentBlock.IRQDuration < TleController.MinClipLength)
                        {
                            return false;
                        }
                        //Check Block TC possibilities
                        else if (prevBlock != null)
                        {
                            if (TimeCode.AddTimeCode(prevBlock.IRQIn, prevBlock.IRQDuration) != currentBlock.IRQIn)
                            {
                                return false;
                            }
                        }
                        prevBlock = currentBlock;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // A missing timeline or track list throws, is logged, and the check reports false.
                CLog.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Reports the reason string unless it is TLE_REASON_NO_MSG. With _undo, it then copies the
        /// controller's backup into the current timeline, undoes multicam, drops the redos that
        /// follow, and signals AfterRollback, in that order.
        /// </summary>
        public void Rollback(TleReturnFlag _reason, bool _undo)
        {
            try
            {
                if (_reason != TleReturnFlag.TLE_REASON_NO_MSG)
                {
                    m_controller.ITimeLineController.SetError(TleReturnFlagHelper.GetReasonString(_reason));
                }

                if (_undo == true)
                {
                    m_controller.SetBackupToCurrentTimeline(m_controller.GetCurrentTimelineBackup(), true);

                    m_controller.ITimeLineController.UndoMulticam();
                    m_controller.ITimeLineController.removeNextRedos();

                    m_controller.ITimeLineController.AfterRollback();
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Always undoes; pass false through the other overload to only report the error.
        /// </summary>
        public void Rollback(TleReturnFlag _reason)
        {
            Rollback(_reason, true);
        }

        /// <summary>
        /// Checks the time line and roll back.
        /// </summary>
        /// <returns>state</returns>
        public bool CheckTimeLineAndRollBack()
        {
            try
            {
                // An inconsistent timeline is reported with the TLE_DISK_ACCESS_FAILED reason text
                // and undone before false is returned.
                if (!CheckTimeLine())
                {
                    Rollback(TleReturnFlag.TLE_DISK_ACCESS_FAILED);
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            return false;
        }


        #endregion

        #region Editorial functions



        /// <summary>
        /// Forwards with _performMergeBlack set to true, so black clips left at the old position
        /// are always merged.
        /// </summary>
        public TleReturnFlag MoveBlock(TleBlock _b, int _trackOffset, TimeCode _tc, TimeLineConstants.Modes _insertMode, out TimelineMoveItem _tlmi, List<TleBlock> _moveBlockList, TimeCode _fieldIn)
        {
            _tlmi = null;

            try
            {
                return MoveBlock(_b, _trackOffset, _tc, _insertMode, out _tlmi, _moveBlockList, _fieldIn, true);
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            return TleReturnFlag.TLE_DISK_ACCESS_FAILED;
        }

        /// <summary>
        /// Moves the selected block to the new position.
        /// </summary>
        /// <param name="_b">The Block to move.</param>
        /// <param name="_tc">The target position.</param>
        /// <param name="_insertMode">The insert mode.</param>
        /// <returns></returns>
        public TleReturnFlag MoveBlock(TleBlock _b, int _trackOffset, TimeCode _tc, TimeLineConstants.Modes _insertMode, out TimelineMoveItem _tlmi, List<TleBlock> _moveBlockList, TimeCode _fieldIn, bool _performMergeBlack)
        {
            _tlmi = null;
            int newblockpos;                    //The position the block should be after inserting
            int outindex;                       //refresh purpose
            TimeCode oldIn;                     //The Timecode the clip had befor beeing moved
            TleBlock outIntersectBlock;         //Used to save new In value of erased (covered) blocks
            TimeCode blockVideoDuration = null; //Duration of the clip (needed because of RLE-encoding)
            List<TleBlock> modRentedList = null;

            try
            {
                // The track's last black clip may not move, and a negative target timecode is
                // refused before anything is changed.
                if (_b.IsLastBC || _tc.Negative)
                {
                    return TleReturnFlag.TLE_CHANGE_NOT_ALLOWED;
                }
                // No range check: an offset leading outside TrackList throws, is logged, and
                // yields TLE_DISK_ACCESS_FAILED, possibly after the block has already been taken
                // off its old track.
                int newtrack = _b.Track + _trackOffset;
                // SetEven runs before _tc is cloned into the block, so the block receives the
                // value as it stands after that call.
                SetEven(_tc);

                TimelineElem savedelem = (TimelineElem)_b.Elem.Clone();
                int oldpos = _b.Track;
                // The old start and index must be read before IRQIn is overwritten and the block
                // is removed, after which IndexOf would give -1.
                oldIn = (TimeCode)_b.IRQIn.Clone();
                int oldblockpos = (m_TimeLine.TrackList[_b.Track].BlockList).IndexOf(_b);

                //Sets the new In-Point
                _b.IRQIn = (TimeCode)_tc.Clone();
                TimelineTrack oldtrack = _b.Elem.Track;
                //Remove block from old track
                m_TimeLine.TrackList[_b.Track].BlockList.Remove(_b);

                //Add black at old position when overwriting
                if (_insertMode == TimeLineConstants.Modes.OVERWRITE)
                {
                    TleBlock blacku;

                    // The black block takes the moved block's exact span and index so the old
                    // track stays gap-free; its last argument is false, unlike the blocks built by
                    // NewTimeLine.
                    blacku = new TleBlock(oldIn, _b.IRQDuration, oldpos, m_TimeLine.Format, oldtrack, false);

                    m_TimeLine.TrackList[oldpos].BlockList.Insert(oldblockpos, blacku);
                    // The flag is true only when the block moves on the same track to exactly
                    // where its old span ends, e.g. old in 00:00:10:00, duration 00:00:05:00,
                    // target 00:00:15:00.
                    MergeBlackClips(blacku, _moveBlockList, _tc == oldIn + _b.IRQDuration && oldpos == newtrack);
                }
                //Insert block at new track
                newblockpos = m_TimeLine.TrackList[newtrack].InsertSorted(_b);
                _b.SetTrack(newtrack);

                //Wenn im Insert wird nachfolgender Black-Block um Länge der eingefügt Clip Länge gesliced. Ist er kürzer als Clip Länge extra behandeln
                if (_insertMode == TimeLineConstants.Modes.INSERT)
                {

                    // A null result means the insert was refused; returning here leaves the block
                    // already on its new track.
                    blockVideoDuration = InsertAfterBlock(_b, newblockpos);
                    if (blockVideoDuration == null)
                    {
                        return TleReturnFlag.TLE_LAST_CLIP_DELETE_NOT_ALLOWED;
                    }



                    //When moving to another track or behind the old position incidental adjustments must be made
                    //In that case the original position is later, regarding to timebase!
                    if (oldIn != _b.IRQIn || oldpos != _b.Track)
                    {
                        // When the block moves left on the same track, the position searched for
                        // the vacated span is shifted back by the inserted length, e.g. old in
                        // 00:00:20:00 with length 00:00:05:00 gives 00:00:15:00.
                        if (oldIn > _b.IRQIn && oldpos == _b.Track)        //If moved to the left on the same track
                        {
                            oldIn = TimeCode.SubTimeCode(oldIn, blockVideoDuration);
                        }

                        TleBlock outBlock = m_TimeLine.TrackList[oldpos].GetBlockAtTC(oldIn, out outindex, out outIntersectBlock);
                        //Wenn nicht im nächsten blackclips/letztem Blackclips tc _tc landet, diesen clips shiften
                        if (outindex != -1 && outindex < m_TimeLine.TrackList[oldpos].BlockList.Count - 1)
                        {
                            ClearGapBeforeBlockIndex(oldpos, outindex + 1, oldIn);

                        }
                        else if (outindex == -1 && m_TimeLine.TrackList[oldpos].BlockList.Count > 0)
                        {
                            ClearGapBeforeBlockIndex(oldpos, 0, oldIn);
                        }
                        //Anpassung wenn der eingefügt block genau im nächsten/letzten black clip landet
                        outBlock = m_TimeLine.TrackList[oldpos].GetBlockAtTC(oldIn, out outindex, out outIntersectBlock);
                        if (outBlock != null)
                        {
                            if (outBlock.IsBlackClip)
                            {
                                if (_performMergeBlack)
                                {
                                    MergeBlackClips(outBlock, _moveBlockList, _insertMode == TimeLineConstants.Modes.INSERT);
                                }
                            }
                        }
                    }



                    if (oldpos != _b.Track)
                    {
                        TimeCode d1d2 = (TimeCode)_b.IRQDuration.Clone();
                        d1d2.SetNegative(true);
                        // A block leaving a track gives its length back with a negated duration to
                        // that track's last black clip, and the receiving track's last black clip
                        // gets the positive duration.
                        UpdateLastBC(oldpos, d1d2);
                        UpdateLastBC(_b.Track, _b.IRQDuration);
                    }
                }
                else if (_insertMode == TimeLineConstants.Modes.OVERWRITE)
                {
                    // In overwrite mode the blocks covered by the new position are handled by
                    // OverwriteAfterBlock; a false result refuses the move, again with the block
                    // already placed.
                    if (OverwriteAfterBlock(_b, newblockpos, out modRentedList, false, false, _fieldIn) == false)
                    {
                        return TleReturnFlag.TLE_LAST_CLIP_DELETE_NOT_ALLOWED;
                    }
                }

                //GPI tags follow the moved block
                if (_b.Elem.TagsGPI != null)
                {
                    foreach (TimelineTag gpiTag in _b.Elem.TagsGPI)
                    {
                        // GPI tags take the block's new start with its date; their track number
                        // changes only when the block changed track.
                        gpiTag.IRQIn.Value = _b.IRQIn.ToIRQWithDate();
                        if (oldpos != _b.Track)
                        {
                            gpiTag.TrackNum.Value = TimeLineUtil.ToTracks(_b.Track);
                        }
                    }
                }

                #region SPECIAL HACK FOR OFFSET TO AUDIO SYSTEM - CONTINUE WITH SWAP
                // This section runs only when the block changes track. It reads the layout values
                // of the old and new tracks from GetTrackMonos, used below to relocate each swap
                // tag's parameter bytes.
                if (_trackOffset != 0)
                {
                    int oldimpactpos, oldimpactparam, oldimpactparamsize;
                    GetTrackMonos(oldpos, out oldimpactpos, out oldimpactparam, out oldimpactparamsize);
                    int newimpactpos, newimpactparam, newimpactparamsize;
                    GetTrackMonos(newtrack, out newimpactpos, out newimpactparam, out newimpactparamsize);


                    // Tags status: only change loaded file, or if it is new file (monotype changes consequences)
                    List<TleTagSelection> tagHilfsliste = new List<TleTagSelection>();
                    bool hasGlobalSwap = _b.HasGlobalSwap();

                    // A block without a global swap first receives a swap tag carrying the old
                    // track's default parameters and pointing at the new track, so its routing
                    // from the old track is expressed as a tag.
                    if (!hasGlobalSwap)
                    {
                        //We need the impact monotype for the old track
                        TimelineTag swaptag = new TimelineTag();
                        swaptag.Param = GetSwapDefault(oldpos);
                        swaptag.Offset.Value = 0;
                        swaptag.IRQIn.Value = _b.IRQIn.ToIRQWithDate();
                        swaptag.TimelineNum.Value = (ushort)m_TimeLine.TimeLineReference.LsmTimeLineNum.Value;
                        swaptag.SerialNum.Value = m_TimeLine.TimeLineReference.LsmSerialNum.Value;
                        swaptag.TrackNum.Value = TimeLineUtil.ToTracks(newtrack);
                        swaptag.Type.Value = 1;
                        InsertTag(_b, swaptag, false);
                    }


                    foreach (TimelineTag tmt in _b.Elem.TagsSwap)
                    {
                        //(The timeline-tag algorithm requires a binary occurence constrainment, so we have to
                        //think about abusing the TrackNum-Param)
                        tmt.TrackNum.Value = TimeLineUtil.ToTracks(newtrack);

                        // The new parameter buffer starts zeroed; only the copied range is filled,
                        // and every other byte stays 0.
                        byte[] paramMoved = new byte[IpdDataObject.TimelineTag.TAG_MAX_PARAM_SIZE];

                        //We (may) have to do a shift here.
                        for (int i = 0; i < oldimpactpos && i < newimpactpos; i++)
                        {
                            paramMoved[i + newimpactparam] = tmt.Param[i + oldimpactparam];
                        }

                        byte[] globalDefault = GetSwapDefault(newtrack);

                        bool nontriviality = false;

                        for (int i = 0; i < IpdDataObject.TimelineTag.TAG_MAX_PARAM_SIZE; i++)
                        {
                            if (paramMoved[i] != globalDefault[i])
                            {
                                nontriviality = true;
                                break;
                            }
                        }

                        // A tag with zero offset whose relocated bytes equal the new track's
                        // default adds nothing, so it is queued for deletion; otherwise it keeps
                        // the relocated bytes.
                        if (tmt.Offset.Value == 0 && !nontriviality)
                        {
                            tagHilfsliste.Add(new TleTagSelection(tmt, _b));
                        }
                        else
                        {
                            tmt.Param = paramMoved;
                        }


                    }
                    // Deletion happens after the loop, so the foreach over TagsSwap is not changed
                    // while it runs.
                    DeleteTags(tagHilfsliste.ToArray(), false);
                }
                #endregion

                // The debug check only shows a message box and never fails the move.
                if (TleConfig.DEBUG_INFOS)
                {
                    if (!(m_TimeLine.TrackList[_b.Track].CheckBlocksSorted()))
                    {
                        MessageBox.Show(null, "List not sorted anymore", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                return TleReturnFlag.TLE_OK;
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            return TleReturnFlag.TLE_DISK_ACCESS_FAILED;
        }


        /// <summary>
        /// Inserts the block to the specified track at the specified position.
        /// </summary>
        /// <param name="_b">The _b.</param>
        /// <param name="_track">The _track.</param>
        /// <param name="_tc">The _tc.</param>
        /// <param name="_insertMode">The _insert mode.</param>
        /// <returns></returns>
        public virtual TleReturnFlag InsertBlock(TleBlock _b, int _track, TimeCode _tc, TimeLineConstants.Modes _insertMode, TleTransitionEffectParam _param, int _trackOffset, TimeCode _fieldIn)
        {
            int newblockpos;
            TimeCode dur;
            List<TleBlock> modRentedList = null;

            try
            {
                // The last black clip cannot be inserted; the timecode is then written both to the
                // block and, with its date, to the element.
                if (_b.IsLastBC)
                {
                    return TleReturnFlag.TLE_CHANGE_NOT_ALLOWED;
                }
                SetEven(_tc);
                _b.IRQIn = (TimeCode)_tc.Clone();
                _b.Elem.IRQIn.Value = _tc.ToIRQWithDate();

                // A track of -1 means the block is not yet on any track, so there is nothing to
                // remove.
                if (_b.Track != -1 && _b.Track != _track)
                {
                    m_TimeLine.TrackList[_b.Track].BlockList.Remove(_b);
                }

                newblockpos = m_TimeLine.TrackList[_track].InsertSorted(_b);
                _b.SetTrack(_track);

                if (_insertMode == TimeLineConstants.Modes.INSERT)
                {
                    dur = InsertAfterBlock(_b, newblockpos);
                    if (dur == null)
                    {
                        return TleReturnFlag.TLE_LAST_CLIP_DELETE_NOT_ALLOWED;
                    }

                    TimeCode bld = (TimeCode)_b.IRQDuration.Clone();
                    bld.SetNegative(true);

                    // The inserted length is taken from the track's last black clip, passed as a
                    // negated duration.
                    UpdateLastBC(_b.Track, bld);

                    // Tags of every block after the inserted one are passed to ShiftTags for six
                    // kinds: GPI, level in, level out, effect GPI, audio swap and marks. The loop
                    // stops at the first last black clip, which is not shifted.
                    for (int i = newblockpos + 1; i < m_TimeLine.TrackList[_b.Track].BlockList.Count; i++)
                    {
                        if (m_TimeLine.TrackList[_b.Track].BlockList[i].IsLastBC)
                        {
                            break;
                        }
                        ShiftTags(m_TimeLine.TrackList[_b.Track].BlockList[i], m_TimeLine.TrackList[_b.Track].BlockList[i].Elem.TagsGPI, 0, false, TimeLineConstants.TagType.E_GPI);
                        ShiftTags(m_TimeLine.TrackList[_b.Track].BlockList[i], m_TimeLine.TrackList[_b.Track].BlockList[i].Elem.TagsLevelIn, 0, false, TimeLineConstants.TagType.E_LEVELIN);
                        ShiftTags(m_TimeLine.TrackList[_b.Track].BlockList[i], m_TimeLine.TrackList[_b.Track].BlockList[i].Elem.TagsLevelOut, 0, false, TimeLineConstants.TagType.E_LEVELOUT);
                        ShiftTags(m_TimeLine.TrackList[_b.Track].BlockList[i], m_TimeLine.TrackList[_b.Track].BlockList[i].Elem.TagsEffectGPI, 0, false, TimeLineConstants.TagType.E_EFFECT_GPI);
                        ShiftTags(m_TimeLine.TrackList[_b.Track].BlockList[i], m_TimeLine.TrackList[_b.Track].BlockList[i].Elem.TagsSwap, 0, false, TimeLineConstants.TagType.E_AUDIO_SWAP);
                        ShiftTags(m_TimeLine.TrackList[_b.Track].BlockList[i], m_TimeLine.TrackList[_b.Track].BlockList[i].Elem.Locators, 0, false, TimeLineConstants.TagType.E_MARKS);
                    }
                }
                else if (_insertMode == TimeLineConstants.Modes.OVERWRITE)
                {
                    if (OverwriteAfterBlock(_b, newblockpos, out modRentedList, false, false, _fieldIn) == false)
                    {
                        return TleReturnFlag.TLE_LAST_CLIP_DELETE_NOT_ALLOWED;
                    }
                }

                #region SPECIAL HACK FOR OFFSET TO AUDIO SYSTEM - CONTINUE WITH SWAP
                if (_trackOffset != 0)
                {
                    int oldimpactpos, oldimpactparam, oldimpactparamsize;
                    // The source track is derived as _track - _trackOffset, since this method
                    // receives the destination and the offset rather than the old track.
                    GetTrackMonos(_track - _trackOffset , out oldimpactpos, out oldimpactparam, out oldimpactparamsize);
                    int newimpactpos, newimpactparam, newimpactparamsize;
                    GetTrackMonos(_track, out newimpactpos, out newimpactparam, out newimpactparamsize);


                    // Tags status: only change loaded file, or if it is new file (monotype changes consequences)
                    List<TleTagSelection> tagHilfsliste = new List<TleTagSelection>();
                    bool hasGlobalSwap = _b.HasGlobalSwap();

                    if (!hasGlobalSwap)
                    {
                        //We need the impact monotype for the old track
                        TimelineTag swaptag = new TimelineTag();
                        swaptag.Param = GetSwapDefault(_track - _trackOffset);
                        swaptag.Offset.Value = 0;
                        swaptag.IRQIn.Value = _b.IRQIn.ToIRQWithDate();
                        swaptag.TimelineNum.Value = (ushort)m_TimeLine.TimeLineReference.LsmTimeLineNum.Value;
                        swaptag.SerialNum.Value = m_TimeLine.TimeLineReference.LsmSerialNum.Value;
                        swaptag.TrackNum.Value = TimeLineUtil.ToTracks(_track);
                        swaptag.Type.Value = 1;
                        InsertTag(_b, swaptag, false);
                    }

                    foreach (TimelineTag tmt in _b.Elem.TagsSwap)
                    {
                        //(The timeline-tag algorithm requires a binary occurence constrainment, so we have to
                        //think about abusing the TrackNum-Param)
                        tmt.TrackNum.Value = TimeLineUtil.ToTracks(_track);

                        byte[] paramMoved = new byte[IpdDataObject.TimelineTag.TAG_MAX_PARAM_SIZE];

                        //We (may) have to do a shift here.
                        for (int i = 0; i < oldimpactpos && i < newimpactpos; i++)
                        {
                            paramMoved[i + newimpactparam] = tmt.Param[i + oldimpactparam];
                        }

                        byte[] globalDefault = GetSwapDefault(_track);

                        bool nontriviality = false;

                        for (int i = 0; i < IpdDataObject.TimelineTag.TAG_MAX_PARAM_SIZE; i++)
                        {
                            if (paramMoved[i] != globalDefault[i])
                            {
                                nontriviality = true;
                                break;
                            }
                        }

                        if (tmt.Offset.Value == 0 && !nontriviality)
                        {
                            tagHilfsliste.Add(new TleTagSelection(tmt, _b));
                        }
                        else
                        {
                            tmt.Param = paramMoved;
                        }
                    }
                    DeleteTags(tagHilfsliste.ToArray(), false);
                }
                #endregion

                if (TleConfig.DEBUG_INFOS)
                {
                    if (!(m_TimeLine.TrackList[_b.Track].CheckBlocksSorted()))
                    {
                        MessageBox.Show(null, "List not sorted anymore", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                return TleReturnFlag.TLE_OK;
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            return TleReturnFlag.TLE_DISK_ACCESS_FAILED;
        }

        /// <summary>
        /// Inserts the block to the specified track at the specified position without transition effect.
        /// </summary>
        /// <param name="_b">The _b.</param>
        /// <param name="_track">The _track.</param>
        /// <param name="_tc">The _tc.</param>
        /// <param name="_insertMode">The _insert mode.</param>
        /// <returns></returns>
        public TleReturnFlag InsertBlock(TleBlock _b, int _track, TimeCode _tc, TimeLineConstants.Modes _insertMode, TleTransitionEffectParam _param, TimeCode _fieldIn)
        {
            try
            {
                // A zero track offset means the swap-tag section of the full overload is skipped.
                return InsertBlock(_b, _track, _tc, _insertMode, _param, 0, _fieldIn);
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            return TleReturnFlag.TLE_DISK_ACCESS_FAILED;
        }

        /**
         * \fn         DeleteBlocks
         *
         * \param[in]  _bs Block
         * \param[in]  _insertMode Insert Mode
         *
         * \return     success flag
         */
        public TleReturnFlag DeleteBlocks(TleBlock[] _bs, TimeLineConstants.Modes _insertMode, bool _sendCommand)
        {
            try
            {
                // Defaults: no unselect, no last-black-clip update, no consistency check, black
                // clips merged.
                return DeleteBlocks(_bs, _insertMode, false, false, false, true, _sendCommand);
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            return TleReturnFlag.TLE_DISK_ACCESS_FAILED;
        }

        /// <summary>
        /// Removes the blocks _bs from their tracks, the latest first so the indexes stay valid.
        /// In insert mode the blocks after each one move left by its duration; in any other mode a
        /// black clip of the same length takes its place. The last black clip is never removed.
        /// </summary>
        /// <param name="_unselect">also drop the blocks from the selection</param>
        /// <param name="_updateLastBC">in insert mode, give the removed duration back to the track's last black clip</param>
        /// <param name="_checkTimeLine">check the timeline afterwards and roll back if it is inconsistent</param>
        /// <param name="_mergeBlackClips">merge the black clips that meet where a block was</param>
        /// <param name="_sendCommand">send one remove command per block to the server</param>
        public TleReturnFlag DeleteBlocks(TleBlock[] _bs, TimeLineConstants.Modes _insertMode, bool _unselect, bool _updateLastBC,
            bool _checkTimeLine, bool _mergeBlackClips, bool _sendCommand)
        {
            try
            {
                // A copy is sorted so the caller's array keeps its order.
                List<TleBlock> blocks = new List<TleBlock>(_bs);
                blocks.Sort(TleBlock.SortDescTleBlockComparison);
                foreach (TleBlock b in blocks)
                {
                    TleTrack track = m_TimeLine.TrackList[b.Track];
                    int index = track.BlockList.IndexOf(b);
                    // Blocks not found on their track are skipped, so a block listed twice is
                    // removed once. The last black clip is never touched.
                    if (index < 0 || b.IsLastBC)
                        continue;
                    // Start, duration and a clone of the element are taken before
                    // RemoveBlockFromList, because the command and the replacement black block are
                    // built from them afterwards.
                    TimeCode inTC = (TimeCode)b.IRQIn.Clone();
                    TimeCode duration = (TimeCode)b.IRQDuration.Clone();
                    TimelineElem elem = b.Elem == null ? null : (TimelineElem)b.Elem.Clone();

                    RemoveBlockFromList(b);
                    if (_unselect)
                        m_controller.TleModeManager.RemoveBlock(b);

                    if (_insertMode == TimeLineConstants.Modes.INSERT)
                    {
                        // The gap is closed at the removed block's former index down to its start
                        // timecode.
                        ClearGapBeforeBlockIndex(b.Track, index, inTC);
                        if (_updateLastBC)
                        {
                            duration.SetNegative(true);
                            UpdateLastBC(b.Track, duration);
                        }
                        // After the gap is closed, the block now starting at the old timecode is
                        // merged only if it is black.
                        TleBlock atGap = track.GetBlockAtTC(inTC);
                        if (_mergeBlackClips && atGap != null && atGap.IsBlackClip)
                            MergeBlackClips(atGap, null, true);
                    }
                    else
                    {
                        // Outside insert mode a black block of the same start, length and index
                        // keeps the track contiguous.
                        TleBlock black = new TleBlock(inTC, duration, b.Track, m_TimeLine.Format, elem == null ? null : elem.Track, false);
                        track.BlockList.Insert(index, black);
                        if (_mergeBlackClips)
                            MergeBlackClips(black, null);
                    }

                    // Blocks without an element send no command. For those that do, the out point
                    // is start plus duration, e.g. 00:10:00:00 plus 00:00:04:00 gives 00:10:04:00.
                    if (_sendCommand && elem != null)
                    {
                        TimeLineObjects.Commands.RemoveElemCommand cmd = new TimeLineObjects.Commands.RemoveElemCommand(elem, _insertMode, inTC.ToIRQWithDate(),
                            TimeCode.AddTimeCode(inTC, b.IRQDuration).ToIRQWithDate(), TimeLineUtil.ToTracks(b.Track));
                        m_controller.ITimeLineController.AddCommand(cmd, true, false);
                    }
                }
                // When the check fails, CheckTimeLineAndRollBack has already rolled back by the
                // time FAILED_CORE is returned.
                if (_checkTimeLine && !CheckTimeLineAndRollBack())
                    return TleReturnFlag.FAILED_CORE;
                // Success is reported as SUCCESS here, not TLE_OK as in the other editing methods.
                return TleReturnFlag.SUCCESS;
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            return TleReturnFlag.TLE_DISK_ACCESS_FAILED;
        }

        /**
         * \fn         DeleteBetweenMarks
         *
         * \param[in]  _in in time code
         * \param[in]  _out out time code
         * \param[in]  _tracks Tracks
         * \param[in]  _insertMode Insert Mode
         *
         * \return     success flag
         */
        public TleReturnFlag DeleteBetweenMarks(TimeCode _in, TimeCode _out, ushort _tracks, TimeLineConstants.Modes _insertMode, bool _sendCommand)
        {
            try
            {
                // Forwards to the fuller overload with its two extra flags set to true and false.
                return DeleteBetweenMarks(_in, _out, _tracks, _insertMode, _sendCommand, true, false);
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
                return TleReturnFlag.TLE_DISK_ACCESS_FAILED;
            }

        }
        #endregion
    }
}
