/*
 * Controls an editing timeline on top of TleController. It keeps an E2A commit state by cloning
 * the working timeline into the model's CommitedTimeLine and then comparing every working block
 * against that copy. It marks adjacent short blocks, follows copy progress for the blocks in the
 * model's GCList, restores backed-up timelines, and starts replace operations. ProcessTimeLine is
 * the hub: commits, element updates, backups and track inserts all call it, and it publishes its
 * results through the static E2AStuff fields and the view. Call order matters in two places.
 * PerformTimeLineCommit clones the timeline before ProcessTimeLine compares against it, and
 * E2AModeChanged clears the committed copy before committing.
 */
using System;
using System.Collections.Generic;

using LorviDor;
using IpdDataObject;
using IpdDataObject.Classes;

using TleDataClasses;
using TimeLineObjects;

using static TimeLine.E2APanel;


using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public class IpEditTLEController : TleController
    {
        #region Inner Class
        /// <summary>
        /// Static holder for the E2A comparison result. Because its fields are static, every
        /// controller instance in the process reads and writes the same values. ProcessTimeLine
        /// rewrites them on each pass in E2A mode, and the view gets them through
        /// E2ASetCommitColor.
        /// </summary>
        public class E2AStuff
        {
            /// <summary>
            /// Keeps a running value over one ProcessTimeLine pass. The pass seeds the field with
            /// TimeCode.MaxValue, then calls this for every uncommitted block's IRQIn. The stored
            /// value is replaced only when TimeCode.IsS(_tc, current) holds, and it is replaced by
            /// a clone rather than the caller's instance.
            /// </summary>
            public static void SetSmallestUncommitedTC(TimeCode _tc)
            {
                try
                {
                    // A failure here is logged and swallowed, so the stored value simply stays as
                    // it was and the calling pass continues.
                    if (TimeCode.IsS(_tc, m_SmallestUncommitedTC))
                    {
                        m_SmallestUncommitedTC = (TimeCode)_tc.Clone();
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            /// <summary>
            /// Set only at the end of an E2A pass in ProcessTimeLine. It is forced to false when
            /// there is no committed timeline to compare against, or when a pass throws.
            /// </summary>
            private static bool m_HasUncommitedElements = false;
            public static bool HasUncommitedElements
            {
                set { m_HasUncommitedElements = value; }
                get { return m_HasUncommitedElements; }
            }

            /// <summary>
            /// Null until the first E2A pass. After that each pass resets it to TimeCode.MaxValue
            /// before looking for uncommitted blocks, so it stays MaxValue when nothing differs.
            /// </summary>
            private static TimeCode m_SmallestUncommitedTC = null;
            public static TimeCode SmallestUncommitedTC
            {
                set { m_SmallestUncommitedTC = value; }
                get { return m_SmallestUncommitedTC; }
            }
        }

        #endregion Inner Class

        #region private variables

        /// <summary>
        /// Rebuilt from scratch by every ProcessTimeLine pass. It holds blocks that follow another
        /// block where both durations are below the short-block threshold.
        /// </summary>
        List<TleBlock> m_ADJ10F_WarningBlocks;
        /// <summary>
        /// Returns the live list rather than a copy, so callers see it change when the next pass
        /// clears and refills it.
        /// </summary>
        public List<TleBlock> ADJ10F_WarningBlocks
        {
            get { return m_ADJ10F_WarningBlocks; }
        }

        /// <summary>
        /// Same object that was handed to the base constructor, kept with its derived type so
        /// GCList, CommitedTimeLine and the GC list event are reachable without casts.
        /// </summary>
        IpEditTLEModel m_model = null;
        #endregion private variables

        /// <summary>
        /// Subscribes to the model's GC list event so that any change to the list triggers a new
        /// progress request through PerformAskGCProgress.
        /// </summary>
        public IpEditTLEController(TleView _view, IpEditTLEModel _model)
            : base(_view, _model)
        {
            m_model = _model;
            m_model.eGCListChanged += new System.EventHandler(m_model_eGCListChanged);
            m_ADJ10F_WarningBlocks = new List<TleBlock>();
        }

        /// <summary>
        /// Declared with new rather than override, so only a call made through an
        /// IpEditTLEController reference reaches this unsubscribe. Removing a freshly built
        /// delegate works because delegates compare equal by target and method.
        /// </summary>
        public new void Dispose()
        {
            base.Dispose();
            m_model.eGCListChanged -= new System.EventHandler(m_model_eGCListChanged);
        }

        /// <summary>
        /// Clears the GC list before the base load so blocks from the previously loaded timeline no
        /// longer receive progress updates. Any exception is logged and reported as
        /// TleReturnFlag.ERROR.
        /// </summary>
        public override TleReturnFlag PerformTimeLineLoad(Timeline _timeLine)
        {
            try
            {
                m_model.GCList.Clear();

                return base.PerformTimeLineLoad(_timeLine);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return TleReturnFlag.ERROR;
        }

        #region Enter/Leave TrimMode
        /// <summary>
        /// After the base has left trim mode, a progress request is sent. AskGCProgress only sends
        /// a non-empty list while in edit mode, so this is the point where those requests resume.
        /// </summary>
        public override void LeaveTrimMode(bool _loadTL, bool _RedrawPlayer, TimeCode _tc)
        {
            try
            {
                base.LeaveTrimMode(_loadTL, _RedrawPlayer, _tc);
                PerformAskGCProgress();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Enter/Leave TrimMode

        

        #region IRQs Functions

        /// <summary>
        /// uint.MaxValue acts as a sentinel: it disables the view's commit action, and any other
        /// value enables it. The call is then passed to the base overload with true as its third
        /// argument.
        /// </summary>
        public void PerformSetOtherTC(uint _IRQ, int _index)
        {
            try
            {
                if (_IRQ == uint.MaxValue)
                {
                    ((TleView)this.m_view).E2ASetCommitPossible(false);
                }
                else
                {
                    ((TleView)this.m_view).E2ASetCommitPossible(true);
                }
                base.PerformSetOtherTC(_IRQ, _index, true);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region OnLoadPlay/OnCloseOnAir

        /// <summary>
        /// Takes a snapshot of the working timeline as the committed reference, recomputes the
        /// uncommitted state, then shows the committed span in the E2A panel and redraws.
        /// </summary>
        public void PerformTimeLineCommit()
        {
            try
            {
                // Nothing is done when the panel already shows the committed state and a committed
                // copy exists. E2AModeChanged nulls the copy first so that its own commit is never
                // skipped by this check.
                if ((((TleView)this.m_view).EditToAirPanel.CommitState == E2ACommitButtonState.BUT_STATE_COMMITED) &&
                    (this.m_model.CommitedTimeLine != null))
                {
                    return;
                }

                // With no working timeline, CommitedTimeLine keeps whatever it held before, which
                // may be null.
                if (this.m_model.TimeLine != null)
                {
                    this.m_model.CommitedTimeLine = (TleTimeLine)this.m_model.TimeLine.Clone();
                }
                // Must run after the clone above, because ProcessTimeLine compares each working
                // block against CommitedTimeLine.
                ProcessTimeLine();
                
                //Set E2A Info of Length
                TimeCode bTC = null;
                TimeCode eTC = null;
                TimeCode effDur = null;
                // The effective duration is the committed timeline's end extreme minus its start
                // extreme. For example, a start at frame 100 and an end at frame 1600 give a span
                // of 1500.
                if (this.m_model.CommitedTimeLine != null)
                {
                    this.m_model.CommitedTimeLine.GetExtremePoints(false, out bTC, out eTC);
                    effDur = TimeCode.SubTimeCode(eTC, bTC);

                    ((TleView)this.m_view).EditToAirPanel.SetTimeCodeEffDur(effDur);
                }

                // Redraw and render run even when there is no committed timeline, so block colours
                // reflect the pass just made.
                this.m_view.RedrawTimeLineAndTracks();
                this.m_view.Render();                
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion OnLoadPlay/OnCloseOnAir

        #region Process TimeLine

        /// <summary>
        /// Walks every block of every working track. In E2A mode it sets each block's Uncommited
        /// flag by comparing the block with the committed block found at the same IRQIn. It also
        /// collects short adjacent blocks into m_ADJ10F_WarningBlocks, then pushes the results to
        /// the view and the status line.
        /// </summary>
        public void ProcessTimeLine()
        {
            try
            {
                // The mode comes from the outer timeline controller. The local copy can be
                // switched off below when there is nothing to compare against.
                bool bIsE2AMode = this.m_ITimeLineController.IsE2AMode();
                TleTrack pcb_track = null;
                TleBlock pb_block = null;
                TleBlock b_block = null;
                bool bWarning = false;
                bool bHasWarning = false;
                // The count before clearing is kept so the warning message at the end appears only
                // when the list has grown.
                int prevNumWarnings = this.m_ADJ10F_WarningBlocks.Count;
                this.m_ADJ10F_WarningBlocks.Clear();
                TleTrack pb_track = null;
                TleBlock pb_Element = null;
                bool bHasUncommitedElements = false;
                TimeCode tcExtreme = TimeCode.MaxValue;

                // The smallest-TC seed is written before the null check, so leaving E2A comparison
                // through the branch below still leaves SmallestUncommitedTC at MaxValue.
                if (bIsE2AMode)
                {
                    E2AStuff.SmallestUncommitedTC = tcExtreme;
                    // Without a committed copy no block can be compared. The flag is cleared and
                    // the local mode is turned off, so the pass runs only the short-block check
                    // and does not update the commit colour.
                    if (this.m_model.CommitedTimeLine == null)
                    {
                        E2AStuff.HasUncommitedElements = false;
                        bIsE2AMode = false;
                    }
                }
                // A missing model, timeline or track list skips the walk entirely, but the closing
                // E2A update and warning checks still run on empty results.
                if (this.m_model != null && this.m_model.TimeLine != null && this.m_model.TimeLine.TrackList != null)
                {
                    for (int i = 0; i < this.m_model.TimeLine.TrackList.Count; i++)
                    {
                        // The previous-block reference and the run flag are reset per track, so a
                        // short pair is never formed across two tracks.
                        b_block = null;
                        bWarning = false;
                        
                        pcb_track = this.m_model.TimeLine.TrackList[i];
                        if (bIsE2AMode)
                        {
                            // Committed tracks are matched by index, so the committed timeline
                            // must have at least as many tracks as the working one.
                            pb_track = this.m_model.CommitedTimeLine.TrackList[i];
                        }
                        for (int j = 0; j < pcb_track.BlockList.Count; j++)
                        {
                            pb_block = pcb_track.BlockList[j];
                            if (bIsE2AMode)
                            {
                                // The committed counterpart is looked up by the working block's
                                // start position, not by list index. A block that moved is
                                // therefore compared with whatever committed block covers its new
                                // start, and it differs at least on IRQIn.
                                pb_Element = pb_track.GetBlockAtTC(pb_block.IRQIn);
                                // The flag is reset on every pass, so a block that has been
                                // brought back in line with the committed copy loses its mark.
                                pb_block.Uncommited = false;
                                // Any single difference marks the block uncommitted. Clip
                                // identity, clip out limit, element clip id, clip name, out limit
                                // and channel count only count when IPClipID is non-zero. Speed is
                                // compared as a float ratio, so 1/2 and 2/4 are equal. Tag lists
                                // only count here when their sizes differ, or when one side is
                                // null and the other is non-empty; null and empty count as equal.
                                if ((pb_block.IRQIn != pb_Element.IRQIn) ||
                                    (pb_block.IRQDuration != pb_Element.IRQDuration) ||
                                    ((pb_block.IPClipID != pb_Element.IPClipID) && (pb_block.IPClipID != 0)) ||
                                    (pb_block.ClipLimitIn != pb_Element.ClipLimitIn) ||
                                    ((pb_block.ClipLimitOut != pb_Element.ClipLimitOut) && (pb_block.IPClipID != 0)) ||
                                    (pb_block.ClipName != pb_Element.ClipName) ||
                                    (pb_block.ElementName != pb_Element.ElementName) ||
                                    (pb_block.FieldDuration != pb_Element.FieldDuration) ||
                                    (pb_block.IsBlackClip != pb_Element.IsBlackClip) ||
                                    ((float)pb_block.SpeedN / (float)pb_block.SpeedD != (float)pb_Element.SpeedN / (float)pb_Element.SpeedD) ||
                                    (pb_block.TCIn != pb_Element.TCIn) ||
                                    (pb_block.TCOut != pb_Element.TCOut) ||
                                    ((pb_block.Elem.ClipID.Value != pb_Element.Elem.ClipID.Value) && (pb_block.IPClipID != 0)) ||
                                    (pb_block.Elem.ClipLimitIn.Value != pb_Element.Elem.ClipLimitIn.Value) ||
                                    ((pb_block.Elem.ClipLimitOut.Value != pb_Element.Elem.ClipLimitOut.Value) && (pb_block.IPClipID != 0)) ||
                                    (pb_block.Elem.ClipLouthID.Value != pb_Element.Elem.ClipLouthID.Value) ||
                                    ((pb_block.Elem.ClipName.Value != pb_Element.Elem.ClipName.Value) && (pb_block.IPClipID != 0)) ||
                                    (pb_block.Elem.SynchronizeGUID.Value != pb_Element.Elem.SynchronizeGUID.Value) ||
                                    (pb_block.Elem.EffectDuration.Value != pb_Element.Elem.EffectDuration.Value) ||
                                    (pb_block.Elem.EffectPos.Value != pb_Element.Elem.EffectPos.Value) ||
                                    !CompareEffects(pcb_track.Type, pb_block.Elem.EffectType.Value, pb_Element.Elem.EffectType.Value) ||
                                    (pb_block.Elem.ElemLabel.Value != pb_Element.Elem.ElemLabel.Value) ||
                                    (pb_block.Elem.FieldShortIn.Value != pb_Element.Elem.FieldShortIn.Value) ||
                                    (pb_block.Elem.FieldShortOut.Value != pb_Element.Elem.FieldShortOut.Value) ||
                                    (pb_block.Elem.LsmSerialNum.Value != pb_Element.Elem.LsmSerialNum.Value) ||
                                    (pb_block.Elem.LsmTimeLineNum.Value != pb_Element.Elem.LsmTimeLineNum.Value) ||
                                    (pb_block.Elem.LsmTrackNum.Value != pb_Element.Elem.LsmTrackNum.Value) ||
                                    (pb_block.Elem.Muted.Value != pb_Element.Elem.Muted.Value) ||
                                    ((pb_block.Elem.NbChannelAV.Value != pb_Element.Elem.NbChannelAV.Value) && (pb_block.IPClipID != 0)) ||
                                    (pb_block.Elem.TCIn.Value != pb_Element.Elem.TCIn.Value) ||
                                    (pb_block.Elem.TCOut.Value != pb_Element.Elem.TCOut.Value) ||
                                    (pb_block.Elem.TimelineTrackID.Value != pb_Element.Elem.TimelineTrackID.Value) ||
                                    (pb_block.Elem.UserType.Value != pb_Element.Elem.UserType.Value) ||
                                    (pb_block.Elem.VideoFormat.Value != pb_Element.Elem.VideoFormat.Value) ||
                                    ((pb_block.Elem.TagsEffectGPI != null) && (pb_Element.Elem.TagsEffectGPI == null) && (pb_block.Elem.TagsEffectGPI.Count > 0)) ||
                                    ((pb_block.Elem.TagsEffectGPI == null) && (pb_Element.Elem.TagsEffectGPI != null) && (pb_Element.Elem.TagsEffectGPI.Count > 0)) ||
                                    ((pb_block.Elem.TagsEffectGPI != null) && (pb_Element.Elem.TagsEffectGPI != null) && (pb_block.Elem.TagsEffectGPI.Count != pb_Element.Elem.TagsEffectGPI.Count)) ||
                                    ((pb_block.Elem.TagsGPI != null) && (pb_Element.Elem.TagsGPI == null) && (pb_block.Elem.TagsGPI.Count > 0)) ||
                                    ((pb_block.Elem.TagsGPI == null) && (pb_Element.Elem.TagsGPI != null) && (pb_Element.Elem.TagsGPI.Count > 0)) ||
                                    ((pb_block.Elem.TagsGPI != null) && (pb_Element.Elem.TagsGPI != null) && (pb_block.Elem.TagsGPI.Count != pb_Element.Elem.TagsGPI.Count)) ||
                                    ((pb_block.Elem.TagsLevelIn != null) && (pb_Element.Elem.TagsLevelIn == null) && (pb_block.Elem.TagsLevelIn.Count > 0)) ||
                                    ((pb_block.Elem.TagsLevelIn == null) && (pb_Element.Elem.TagsLevelIn != null) && (pb_Element.Elem.TagsLevelIn.Count > 0)) ||
                                    ((pb_block.Elem.TagsLevelIn != null) && (pb_Element.Elem.TagsLevelIn != null) && (pb_block.Elem.TagsLevelIn.Count != pb_Element.Elem.TagsLevelIn.Count)) ||
                                    ((pb_block.Elem.TagsLevelOut != null) && (pb_Element.Elem.TagsLevelOut == null) && (pb_block.Elem.TagsLevelOut.Count > 0)) ||
                                    ((pb_block.Elem.TagsLevelOut == null) && (pb_Element.Elem.TagsLevelOut != null) && (pb_Element.Elem.TagsLevelOut.Count > 0)) ||
                                    ((pb_block.Elem.TagsLevelOut != null) && (pb_Element.Elem.TagsLevelOut != null) && (pb_block.Elem.TagsLevelOut.Count != pb_Element.Elem.TagsLevelOut.Count)) ||
                                    ((pb_block.Elem.TagsSwap != null) && (pb_Element.Elem.TagsSwap == null) && (pb_block.Elem.TagsSwap.Count > 0)) ||
                                    ((pb_block.Elem.TagsSwap == null) && (pb_Element.Elem.TagsSwap != null) && (pb_Element.Elem.TagsSwap.Count > 0)) ||
                                    ((pb_block.Elem.TagsSwap != null) && (pb_Element.Elem.TagsSwap != null) && (pb_block.Elem.TagsSwap.Count != pb_Element.Elem.TagsSwap.Count)))
                                {
                                    //Not Commited
                                    pb_block.Uncommited = true;
                                    // Feeds the running minimum that the view uses to show where
                                    // the first uncommitted change starts.
                                    E2AStuff.SetSmallestUncommitedTC(pb_block.IRQIn);
                                    bHasUncommitedElements = true;
                                }
                                else
                                {
                                    // Tag entries are compared index by index only when both lists
                                    // exist. Their counts are already known to be equal here,
                                    // otherwise the condition above would have matched, so index k
                                    // is valid in both lists.
                                    if (!pb_block.Uncommited && (pb_block.Elem.TagsEffectGPI != null) && (pb_Element.Elem.TagsEffectGPI != null))
                                    {
                                        for (int k = 0; k < pb_block.Elem.TagsEffectGPI.Count; k++)
                                        {
                                            // Param byte arrays go through CompareArrays, which
                                            // treats null and empty as equal. Every other field is
                                            // compared by value.
                                            if ((pb_block.Elem.TagsEffectGPI[k].IRQIn.Value != pb_Element.Elem.TagsEffectGPI[k].IRQIn.Value) ||
                                                (pb_block.Elem.TagsEffectGPI[k].Offset.Value != pb_Element.Elem.TagsEffectGPI[k].Offset.Value) ||
                                                !CompareArrays(pb_block.Elem.TagsEffectGPI[k].Param, pb_Element.Elem.TagsEffectGPI[k].Param) ||
                                                (pb_block.Elem.TagsEffectGPI[k].SerialNum.Value != pb_Element.Elem.TagsEffectGPI[k].SerialNum.Value) ||
                                                (pb_block.Elem.TagsEffectGPI[k].TimelineID.Value != pb_Element.Elem.TagsEffectGPI[k].TimelineID.Value) ||
                                                (pb_block.Elem.TagsEffectGPI[k].TimelineNum.Value != pb_Element.Elem.TagsEffectGPI[k].TimelineNum.Value) ||
                                                (pb_block.Elem.TagsEffectGPI[k].TrackNum.Value != pb_Element.Elem.TagsEffectGPI[k].TrackNum.Value) ||
                                                (pb_block.Elem.TagsEffectGPI[k].Type.Value != pb_Element.Elem.TagsEffectGPI[k].Type.Value))
                                            {
                                                pb_block.Uncommited = true;
                                                E2AStuff.SetSmallestUncommitedTC(pb_block.IRQIn);
                                                bHasUncommitedElements = true;
                                                // One differing tag is enough. The !Uncommited guard
                                                // on each following list skips the remaining
                                                // comparisons for this block.
                                                break;
                                            }
                                        }
                                    }
                                    // Same per-entry comparison as for TagsEffectGPI, applied to
                                    // TagsGPI only if no earlier list already marked the block.
                                    if (!pb_block.Uncommited && (pb_block.Elem.TagsGPI != null) && (pb_Element.Elem.TagsGPI != null))
                                    {
                                        for (int k = 0; k < pb_block.Elem.TagsGPI.Count; k++)
                                        {
                                            if ((pb_block.Elem.TagsGPI[k].IRQIn.Value != pb_Element.Elem.TagsGPI[k].IRQIn.Value) ||
                                                (pb_block.Elem.TagsGPI[k].Offset.Value != pb_Element.Elem.TagsGPI[k].Offset.Value) ||
                                                !CompareArrays(pb_block.Elem.TagsGPI[k].Param, pb_Element.Elem.TagsGPI[k].Param) ||
                                                (pb_block.Elem.TagsGPI[k].SerialNum.Value != pb_Element.Elem.TagsGPI[k].SerialNum.Value) ||
                                                (pb_block.Elem.TagsGPI[k].TimelineID.Value != pb_Element.Elem.TagsGPI[k].TimelineID.Value) ||
                                                (pb_block.Elem.TagsGPI[k].TimelineNum.Value != pb_Element.Elem.TagsGPI[k].TimelineNum.Value) ||
                                                (pb_block.Elem.TagsGPI[k].TrackNum.Value != pb_Element.Elem.TagsGPI[k].TrackNum.Value) ||
                                                (pb_block.Elem.TagsGPI[k].Type.Value != pb_Element.Elem.TagsGPI[k].Type.Value))
                                            {
                                                pb_block.Uncommited = true;
                                                E2AStuff.SetSmallestUncommitedTC(pb_block.IRQIn);
                                                bHasUncommitedElements = true;
                                                break;
                                            }
                                        }
                                    }
                                    // Same per-entry comparison for TagsLevelIn, skipped once the
                                    // block is already marked.
                                    if (!pb_block.Uncommited && (pb_block.Elem.TagsLevelIn != null) && (pb_Element.Elem.TagsLevelIn != null))
                                    {
                                        for (int k = 0; k < pb_block.Elem.TagsLevelIn.Count; k++)
                                        {
                                            if ((pb_block.Elem.TagsLevelIn[k].IRQIn.Value != pb_Element.Elem.TagsLevelIn[k].IRQIn.Value) ||
                                                (pb_block.Elem.TagsLevelIn[k].Offset.Value != pb_Element.Elem.TagsLevelIn[k].Offset.Value) ||
                                                !CompareArrays(pb_block.Elem.TagsLevelIn[k].Param, pb_Element.Elem.TagsLevelIn[k].Param) ||
                                                (pb_block.Elem.TagsLevelIn[k].SerialNum.Value != pb_Element.Elem.TagsLevelIn[k].SerialNum.Value) ||
                                                (pb_block.Elem.TagsLevelIn[k].TimelineID.Value != pb_Element.Elem.TagsLevelIn[k].TimelineID.Value) ||
                                                (pb_block.Elem.TagsLevelIn[k].TimelineNum.Value != pb_Element.Elem.TagsLevelIn[k].TimelineNum.Value) ||
                                                (pb_block.Elem.TagsLevelIn[k].TrackNum.Value != pb_Element.Elem.TagsLevelIn[k].TrackNum.Value) ||
                                                (pb_block.Elem.TagsLevelIn[k].Type.Value != pb_Element.Elem.TagsLevelIn[k].Type.Value))
                                            {
                                                pb_block.Uncommited = true;
                                                E2AStuff.SetSmallestUncommitedTC(pb_block.IRQIn);
                                                bHasUncommitedElements = true;
                                                break;
                                            }
                                        }
                                    }
                                    // Same per-entry comparison for TagsLevelOut, skipped once the
                                    // block is already marked.
                                    if (!pb_block.Uncommited && (pb_block.Elem.TagsLevelOut != null) && (pb_Element.Elem.TagsLevelOut != null))
                                    {
                                        for (int k = 0; k < pb_block.Elem.TagsLevelOut.Count; k++)
                                        {
                                            if ((pb_block.Elem.TagsLevelOut[k].IRQIn.Value != pb_Element.Elem.TagsLevelOut[k].IRQIn.Value) ||
                                                (pb_block.Elem.TagsLevelOut[k].Offset.Value != pb_Element.Elem.TagsLevelOut[k].Offset.Value) ||
                                                !CompareArrays(pb_block.Elem.TagsLevelOut[k].Param, pb_Element.Elem.TagsLevelOut[k].Param) ||
                                                (pb_block.Elem.TagsLevelOut[k].SerialNum.Value != pb_Element.Elem.TagsLevelOut[k].SerialNum.Value) ||
                                                (pb_block.Elem.TagsLevelOut[k].TimelineID.Value != pb_Element.Elem.TagsLevelOut[k].TimelineID.Value) ||
                                                (pb_block.Elem.TagsLevelOut[k].TimelineNum.Value != pb_Element.Elem.TagsLevelOut[k].TimelineNum.Value) ||
                                                (pb_block.Elem.TagsLevelOut[k].TrackNum.Value != pb_Element.Elem.TagsLevelOut[k].TrackNum.Value) ||
                                                (pb_block.Elem.TagsLevelOut[k].Type.Value != pb_Element.Elem.TagsLevelOut[k].Type.Value))
                                            {
                                                pb_block.Uncommited = true;
                                                E2AStuff.SetSmallestUncommitedTC(pb_block.IRQIn);
                                                bHasUncommitedElements = true;
                                                break;
                                            }
                                        }
                                    }
                                    // Same per-entry comparison for TagsSwap, the last list
                                    // checked for this block.
                                    if (!pb_block.Uncommited && (pb_block.Elem.TagsSwap != null) && (pb_Element.Elem.TagsSwap != null))
                                    {
                                        for (int k = 0; k < pb_block.Elem.TagsSwap.Count; k++)
                                        {
                                            if ((pb_block.Elem.TagsSwap[k].IRQIn.Value != pb_Element.Elem.TagsSwap[k].IRQIn.Value) ||
                                                (pb_block.Elem.TagsSwap[k].Offset.Value != pb_Element.Elem.TagsSwap[k].Offset.Value) ||
                                                !CompareArrays(pb_block.Elem.TagsSwap[k].Param, pb_Element.Elem.TagsSwap[k].Param) ||
                                                (pb_block.Elem.TagsSwap[k].SerialNum.Value != pb_Element.Elem.TagsSwap[k].SerialNum.Value) ||
                                                (pb_block.Elem.TagsSwap[k].TimelineID.Value != pb_Element.Elem.TagsSwap[k].TimelineID.Value) ||
                                                (pb_block.Elem.TagsSwap[k].TimelineNum.Value != pb_Element.Elem.TagsSwap[k].TimelineNum.Value) ||
                                                (pb_block.Elem.TagsSwap[k].TrackNum.Value != pb_Element.Elem.TagsSwap[k].TrackNum.Value) ||
                                                (pb_block.Elem.TagsSwap[k].Type.Value != pb_Element.Elem.TagsSwap[k].Type.Value))
                                            {
                                                pb_block.Uncommited = true;
                                                E2AStuff.SetSmallestUncommitedTC(pb_block.IRQIn);
                                                bHasUncommitedElements = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            //Raise ADJ 10F
                            if (b_block != null)
                            {
                                // Both the previous and the current block must be under 20 in
                                // ToIRQWithDate units. Only the second block of the first short
                                // pair in a run is added. For durations 15, 12, 8, 30 the 12 block
                                // is added. The pair 12, 8 also qualifies, but it is skipped
                                // because bWarning is already set. The 30 block ends the run.
                                if ((b_block.IRQDuration.ToIRQWithDate() < 20) && (pb_block.IRQDuration.ToIRQWithDate() < 20))
                                {
                                    // The list was cleared at the start of the pass, so the
                                    // Contains test only guards against adding the same block
                                    // twice within this pass.
                                    if (!this.m_ADJ10F_WarningBlocks.Contains(pb_block) && !bWarning)
                                    {
                                        this.m_ADJ10F_WarningBlocks.Add(pb_block);
                                    }
                                    bWarning = true;
                                    bHasWarning = true;
                                }
                                else
                                {
                                    bWarning = false;
                                }
                            }
                            // The current block becomes the previous block for the next pair test
                            // on this track.
                            b_block = pb_block;
                        }
                    }
                }
                // The shared flag and the view colour are updated only when the E2A comparison
                // actually ran in this pass.
                if (bIsE2AMode)
                {
                    E2AStuff.HasUncommitedElements = bHasUncommitedElements;
                    ((TleView)this.m_view).E2ASetCommitColor(E2AStuff.HasUncommitedElements, E2AStuff.SmallestUncommitedTC);
                }

                // A redraw is needed only when a short pair was found, so the flagged blocks can
                // be drawn.
                if (bHasWarning)
                {
                    this.m_view.RedrawTimeLineAndTracks();
                }
                // The status message appears only when the list is non-empty and larger than
                // before the pass. Going from 2 to 2 stays silent, while going from 2 to 3 shows
                // it again.
                if ((this.m_ADJ10F_WarningBlocks.Count > 0) && (this.m_ADJ10F_WarningBlocks.Count > prevNumWarnings))
                {
                    this.ITimeLineController.SetState("Warning: Consecutive clips less than 10 frames present in timeline. Apply replace or extend.", RenlaNix.UserMessageType.Warning);
                }
            }
            catch (Exception ex)
            {
                // A failed pass clears the shared flag, but block flags already set during the
                // pass keep their values.
                Log.CLog.Log.AddException(m_LogType, ex);
                E2AStuff.HasUncommitedElements = false;
            }
        }
        /// <summary>
        /// Decides whether two effect bytes count as the same effect for the commit comparison.
        /// Some effect values are first mapped onto a common value, so they do not register as a
        /// change.
        /// </summary>
        private bool CompareEffects(TleTrackType _tleTrackType, byte _FXa, byte _FXb)
        {
            try
            {
                // On video tracks a cut and a fade compare equal. Bytes that match no named enum
                // value are still compared by their number.
                if (_tleTrackType == TleTrackType.VIDEO_TRACK)
                {
                    TimeLineObjects.TimeLineConstants.VideoEffect vfxa = (TimeLineObjects.TimeLineConstants.VideoEffect)_FXa;
                    TimeLineObjects.TimeLineConstants.VideoEffect vfxb = (TimeLineObjects.TimeLineConstants.VideoEffect)_FXb;

                    if (vfxa == TimeLineObjects.TimeLineConstants.VideoEffect.VFX_CUT)
                    {
                        vfxa = TimeLineObjects.TimeLineConstants.VideoEffect.VFX_FADE;
                    }
                    if (vfxb == TimeLineObjects.TimeLineConstants.VideoEffect.VFX_CUT)
                    {
                        vfxb = TimeLineObjects.TimeLineConstants.VideoEffect.VFX_FADE;
                    }

                    return vfxa == vfxb;
                }
                else if (_tleTrackType == TleTrackType.AUDIO_TRACK)
                {
                    // On audio tracks CUT, INSERT and REPLACE are all mapped to FADE, so any two
                    // of those four values compare equal.
                    TimeLineObjects.TimeLineConstants.AudioEffect afxa = (TimeLineObjects.TimeLineConstants.AudioEffect)_FXa;
                    TimeLineObjects.TimeLineConstants.AudioEffect afxb = (TimeLineObjects.TimeLineConstants.AudioEffect)_FXb;

                    if (afxa == TimeLineObjects.TimeLineConstants.AudioEffect.AFX_CUT)
                    {
                        afxa = TimeLineObjects.TimeLineConstants.AudioEffect.AFX_FADE;
                    }
                    if (afxa == TimeLineObjects.TimeLineConstants.AudioEffect.AFX_INSERT)
                    {
                        afxa = TimeLineObjects.TimeLineConstants.AudioEffect.AFX_FADE;
                    }
                    if (afxa == TimeLineObjects.TimeLineConstants.AudioEffect.AFX_REPLACE)
                    {
                        afxa = TimeLineObjects.TimeLineConstants.AudioEffect.AFX_FADE;
                    }

                    if (afxb == TimeLineObjects.TimeLineConstants.AudioEffect.AFX_CUT)
                    {
                        afxb = TimeLineObjects.TimeLineConstants.AudioEffect.AFX_FADE;
                    }
                    if (afxb == TimeLineObjects.TimeLineConstants.AudioEffect.AFX_INSERT)
                    {
                        afxb = TimeLineObjects.TimeLineConstants.AudioEffect.AFX_FADE;
                    }
                    if (afxb == TimeLineObjects.TimeLineConstants.AudioEffect.AFX_REPLACE)
                    {
                        afxb = TimeLineObjects.TimeLineConstants.AudioEffect.AFX_FADE;
                    }

                    return afxa == afxb;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            // Track types other than video and audio, and any exception, give false.
            // ProcessTimeLine then marks the block uncommitted.
            return false;
        }

        /// <summary>
        /// Byte-wise equality in which a null array and an empty array count as the same.
        /// </summary>
        internal bool CompareArrays(byte[] array1, byte[] array2)
        {
            try
            {
                // Two null arrays count as equal.
                if (array1 == null && array2 == null)
                {
                    return true;
                }
                // A null array against an empty one counts as equal. A null against a non-empty
                // array reaches the length check below with a null and ends in the handler, which
                // logs and returns false.
                if ((array1 == null && array2 != null && array2.Length == 0) || (array1 != null && array2 == null && array1.Length == 0))
                {
                    return true;
                }
                // Arrays of different lengths are unequal. Equal-length arrays are then compared
                // byte by byte, and the first mismatch returns false.
                if (array1.Length != array2.Length)
                {
                    return false;
                }
                for (int i = 0; i < array1.Length; i++)
                {
                    if (array1[i] != array2[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return false;
        }
        #endregion Process TimeLine

        #region Public Methods
        /// <summary>
        /// Swaps the model's timeline for a backup while keeping the current OtherTCs and muted
        /// selections. With _refresh set, it also rebuilds selections, marks and transition
        /// selection against the new blocks, then redraws everything.
        /// </summary>
        public override void SetBackupToCurrentTimeline(TleTimeLine _timeline, bool _refresh)
        {
            try
            {
                // A null backup leaves the current timeline and view untouched.
                if (_timeline == null)
                {
                    return;
                }

                // Muted selections are captured before SetTimeLine replaces the timeline, and they
                // are reapplied to the new one afterwards.
                bool[] msSelections = this.saveMutedSelections();

                // Clones the current OtherTCs into the backup slot by slot. Slots beyond the
                // backup's length, and slots that are null on the current timeline, keep the
                // backup's own values.
                if ((this.m_model.TimeLine.OtherTCs != null) && (_timeline.OtherTCs != null))
                {
                    for (int otheri = 0; otheri < this.m_model.TimeLine.OtherTCs.Length; otheri++)
                    {
                        if ((_timeline.OtherTCs.Length > otheri) && (m_model.TimeLine.OtherTCs[otheri] != null))
                        {
                            _timeline.OtherTCs[otheri] = (TimeCode)(this.m_model.TimeLine.OtherTCs[otheri].Clone());
                        }
                    }
                }

                // From here on m_model.TimeLine is the backup, so the E2A panel is pointed at the
                // new instance.
                this.m_model.SetTimeLine(_timeline);
                ((TleView)this.m_view).EditToAirPanel.TimeLineReference = this.m_model.TimeLine;
                this.restoreMutedSelections(msSelections);
                // Runs after the swap and the mute restore, so commit flags and short-block
                // warnings describe the restored timeline.
                ProcessTimeLine();

                // Without _refresh the timeline is swapped silently: selections, marks,
                // transitions and the view are not touched.
                if (_refresh)
                {
                    this.m_TleModeManager.ClearSelectedBlocks();
                    this.m_TleModeManager.ClearSelectedGPITags();
                    this.m_TleModeManager.ClearSelectedSwapTags();
                    this.m_TleModeManager.ClearSelectedLocators();

                    this.PerformSetMarkInInView(_timeline.MarkINTC);
                    this.PerformSetMarkOutInView(_timeline.MarkOUTTC);

                    this.m_TleModeManager.RestoreCurrentTransitionSelection(_timeline.TransitionSelectionBackup);
                    // Restored transitions still refer to blocks of the previous timeline. Each
                    // one is rebuilt by finding the matching blocks on the same track of the new
                    // timeline.
                    if ((this.m_TleModeManager.SelectedTransitions != null) && (this.m_TleModeManager.SelectedTransitions.Length > 0))
                    {
                        List<TleTransition> newTransitions = new List<TleTransition>();

                        int selBTrk;
                        int block_index;
                        TleBlock BLeft = null;
                        TleBlock BRight = null;
                        TleBlock BSlipSlide = null;
                        int inext = -1, iprev = -1, islipslide = -1;

                        foreach (TleTransition trans in this.m_TleModeManager.SelectedTransitions)
                        {
                            // The track is taken from the first side that is set, in the order
                            // left, right, slip-slide.
                            selBTrk = -1;

                            #region Find selected track
                            if (trans.BLeft != null)
                            {
                                selBTrk = trans.BLeft.Track;
                            }
                            else if (trans.BRight != null)
                            {
                                selBTrk = trans.BRight.Track;
                            }
                            else if (trans.BSlipSlide != null)
                            {
                                selBTrk = trans.BSlipSlide.Track;
                            }
                            #endregion Find selected track

                            // Matches and indexes are reset for each transition, so a block
                            // matched for one transition never carries over to the next.
                            BLeft = null;
                            BRight = null;
                            BSlipSlide = null;
                            inext = -1;
                            iprev = -1;
                            islipslide = -1;
                            foreach (TleBlock block in this.m_model.TimeLine.TrackList[selBTrk].BlockList)
                            {
                                // The index is looked up by IndexOf for each block, and it is
                                // stored with the match because the new TleTransition takes both
                                // block and index.
                                block_index = this.m_model.TimeLine.TrackList[selBTrk].BlockList.IndexOf(block);

                                #region Restore TransitionSelection
                                // Normal, left and right trims rebuild the same left and right
                                // pair. They differ only in the OSD mode chosen below.
                                if ((trans.TransitionMode == TleTransitionMode.TRANSITION_EDIT_MODE_NORMAL) ||
                                    (trans.TransitionMode == TleTransitionMode.TRANSITION_EDIT_MODE_LEFT) ||
                                    (trans.TransitionMode == TleTransitionMode.TRANSITION_EDIT_MODE_RIGHT))
                                {
                                    this.ITimeLineController.setConfig(true);
                                    // A normal clip is matched by element ID and a black clip by
                                    // its IRQIn. The null test on BLeft means the first matching
                                    // block wins.
                                    if ((trans.BLeft != null) && (trans.BLeft.Elem != null) && (BLeft == null))
                                    {
                                        if (((!trans.BLeft.IsBlackClip) && (trans.BLeft.Elem.ID.Value == block.Elem.ID.Value)) ||
                                           ((trans.BLeft.IsBlackClip) && (trans.BLeft.IRQIn == block.IRQIn)))
                                        {
                                            BLeft = block;
                                            iprev = block_index;
                                            // Loads the left element at two units before its TCOut
                                            // with argument 1, while the right element loads at
                                            // its TCIn with argument 2.
                                            this.m_ITimeLineController.LoadElem(trans.BLeft.Elem, trans.BLeft.TCOut - 2, (byte)1);
                                        }
                                    }

                                    // Same first-match rule for the right side, using the same ID
                                    // or IRQIn test.
                                    if ((trans.BRight != null) && (trans.BRight.Elem != null) && (BRight == null))
                                    {
                                        if (((!trans.BRight.IsBlackClip) && (trans.BRight.Elem.ID.Value == block.Elem.ID.Value)) ||
                                            ((trans.BRight.IsBlackClip) && (trans.BRight.IRQIn == block.IRQIn)))
                                        {
                                            BRight = block;
                                            inext = block_index;
                                            this.m_ITimeLineController.LoadElem(trans.BRight.Elem, trans.BRight.TCIn, (byte)2);
                                        }
                                    }

                                    #region Set OSD mode
                                    if (trans.TransitionMode == TleTransitionMode.TRANSITION_EDIT_MODE_NORMAL)
                                    {
                                        this.m_ITimeLineController.OSDChangeMode(TimeLineConstants.OSDDisplayMode.OSD_TRIM_BOTH);
                                    }
                                    else if (trans.TransitionMode == TleTransitionMode.TRANSITION_EDIT_MODE_LEFT)
                                    {
                                        this.m_ITimeLineController.OSDChangeMode(TimeLineConstants.OSDDisplayMode.OSD_TRIM_LEFT);
                                    }
                                    else if (trans.TransitionMode == TleTransitionMode.TRANSITION_EDIT_MODE_RIGHT)
                                    {
                                        this.m_ITimeLineController.OSDChangeMode(TimeLineConstants.OSDDisplayMode.OSD_TRIM_RIGHT);
                                    }
                                    #endregion Set OSD mode
                                }
                                else if (trans.TransitionMode == TleTransitionMode.TRANSITION_EDIT_MODE_SLIP_SLIDE)
                                {
                                    // Slip-slide matches left and right exactly like the trim
                                    // modes, and it also looks for the middle block.
                                    this.ITimeLineController.setConfig(true);
                                    if ((trans.BLeft != null) && (trans.BLeft.Elem != null) && (BLeft == null))
                                    {
                                        if (((!trans.BLeft.IsBlackClip) && (trans.BLeft.Elem.ID.Value == block.Elem.ID.Value)) ||
                                           ((trans.BLeft.IsBlackClip) && (trans.BLeft.IRQIn == block.IRQIn)))
                                        {
                                            BLeft = block;
                                            iprev = block_index;
                                            this.m_ITimeLineController.LoadElem(trans.BLeft.Elem, trans.BLeft.TCOut - 2, (byte)1);
                                        }
                                    }

                                    if ((trans.BRight != null) && (trans.BRight.Elem != null) && (BRight == null))
                                    {
                                        if (((!trans.BRight.IsBlackClip) && (trans.BRight.Elem.ID.Value == block.Elem.ID.Value)) ||
                                            ((trans.BRight.IsBlackClip) && (trans.BRight.IRQIn == block.IRQIn)))
                                        {
                                            BRight = block;
                                            inext = block_index;
                                            this.m_ITimeLineController.LoadElem(trans.BRight.Elem, trans.BRight.TCIn, (byte)2);
                                        }
                                    }

                                    // The slip-slide block is only located and indexed here.
                                    // Unlike the left and right blocks, no element is loaded for
                                    // it.
                                    if ((trans.BSlipSlide != null) && (trans.BSlipSlide.Elem != null) && (BSlipSlide == null))
                                    {
                                        if (((!trans.BSlipSlide.IsBlackClip) && (trans.BSlipSlide.Elem.ID.Value == block.Elem.ID.Value)) ||
                                            ((trans.BSlipSlide.IsBlackClip) && (trans.BSlipSlide.IRQIn == block.IRQIn)))
                                        {
                                            BSlipSlide = block;
                                            islipslide = block_index;
                                        }
                                    }
                                    this.m_ITimeLineController.OSDChangeMode(TimeLineConstants.OSDDisplayMode.OSD_TRIM_SLIP);
                                }
                                else if (trans.TransitionMode == TleTransitionMode.TRANSITION_EDIT_MODE_SLIDE)
                                {
                                    this.ITimeLineController.setConfig(true);
                                    // Slide only uses the middle block. It loads that block's
                                    // element at its TCIn and at two units before its TCOut in a
                                    // single call.
                                    if ((trans.BSlipSlide != null) && (trans.BSlipSlide.Elem != null) && (BSlipSlide == null))
                                    {
                                        if (((!trans.BSlipSlide.IsBlackClip) && (trans.BSlipSlide.Elem.ID.Value == block.Elem.ID.Value)) ||
                                            ((trans.BSlipSlide.IsBlackClip) && (trans.BSlipSlide.IRQIn == block.IRQIn)))
                                        {
                                            this.m_ITimeLineController.LoadElem(trans.BSlipSlide.Elem,
                                                trans.BSlipSlide.TCIn, trans.BSlipSlide.Elem, trans.BSlipSlide.TCOut - 2);
                                            BSlipSlide = block;
                                            islipslide = block_index;
                                        }
                                    }
                                    this.m_ITimeLineController.OSDChangeMode(TimeLineConstants.OSDDisplayMode.OSD_TRIM_SLIDE);
                                }
                                #endregion Restore TransitionSelection
                            }

                            // Blocks that found no match stay null with index -1 when the new
                            // transition is built. Modes other than these four produce no
                            // transition.
                            TleTransition newTrans = null;
                            if ((trans.TransitionMode == TleTransitionMode.TRANSITION_EDIT_MODE_NORMAL) ||
                                (trans.TransitionMode == TleTransitionMode.TRANSITION_EDIT_MODE_RIGHT) ||
                                (trans.TransitionMode == TleTransitionMode.TRANSITION_EDIT_MODE_LEFT))
                            {
                                newTrans = new TleTransition(BLeft, iprev, BRight, inext, trans.TransitionMode);
                            }
                            else if (trans.TransitionMode == TleTransitionMode.TRANSITION_EDIT_MODE_SLIP_SLIDE)
                            {
                                newTrans = new TleTransition(BLeft, iprev, BRight, inext, BSlipSlide, islipslide);
                            }
                            else if (trans.TransitionMode == TleTransitionMode.TRANSITION_EDIT_MODE_SLIDE)
                            {
                                newTrans = new TleTransition(BSlipSlide, islipslide);
                            }
                            if (newTrans != null)
                            {
                                newTransitions.Add(newTrans);
                            }
                        }

                        //RESTORE TRANSITION SELECTION TO MODE_MANAGER
                        this.m_TleModeManager.ClearSelectedTransitions();
                        // Old selections were cleared just before this, so only transitions that
                        // refer to blocks of the restored timeline stay selected.
                        foreach (TleTransition trans in newTransitions)
                        {
                            this.m_TleModeManager.SelectTransition(trans);
                        }

                    }
                    // Every view area is redrawn and rendered before the duration, now line and
                    // scroll bar are refreshed.
                    this.m_view.RedrawTimeLineAndTracks();
                    this.m_view.RedrawLeftPanel();
                    this.m_view.RedrawRightPanel();
                    this.m_view.RedrawEffects();
                    this.m_view.Render();

                    TimeCode duration = null;
                    TimeCode tcIn = null; TimeCode tcOut = null;
                    // The duration is the end extreme minus the start extreme, so extremes of 200
                    // and 950 show 750.
                    this.m_model.TimeLine.GetExtremePoints(out tcIn, out tcOut);
                    duration = TimeCode.SubTimeCode(tcOut, tcIn);
                    this.m_view.RefreshTCDuration(duration);
                    this.m_view.RefreshTCNowLine(this.m_model.TimeLine.NowLineTC);
                    this.m_view.RefreshScrollBar();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Public Methods

        #region Block & Elements Function's RE-DEFINE
        /// <summary>
        /// Applies an element update through the base, then keeps the block's membership in the GC
        /// list consistent with the element's DiffStatus, and recomputes the timeline state.
        /// </summary>
        public override TleBlock PerformSetElemFromIRQ(TimelineElem _elem, int _IRQ, int track)
        {
            try
            {
                // Read before the base call, because that call applies the element to the block.
                bool bMustUpdateGC = _elem.ClipLouthID.WasChanged;
                TleBlock modifiedBlock = base.PerformSetElemFromIRQ(_elem, _IRQ, track);
                if (modifiedBlock != null)
                {
                    // The incoming DiffStatus is copied onto the block explicitly, and the
                    // membership tests below depend on it.
                    modifiedBlock.Elem.DiffStatus.Value = _elem.DiffStatus.Value;
                    // A listed block whose status is no longer 16 gets its percentage reset to 0
                    // and leaves the list.
                    if (m_model.GCList.Contains(modifiedBlock) && modifiedBlock.Elem.DiffStatus.Value != 16)
                    {
                        modifiedBlock.Elem.PercentageCopiing.Value = 0;
                        m_model.RemoveFromGCList(modifiedBlock);
                    }
                    else if (!m_model.GCList.Contains(modifiedBlock) && modifiedBlock.Elem.DiffStatus.Value == 16 && modifiedBlock.Elem.LsmSerialNum.Value == this.m_ITimeLineController.getSerialNumber())
                    {
                        // A block joins the list only when its status is 16 and its LsmSerialNum
                        // equals the controller's serial number. AskGCProgress uses the same test.
                        m_model.AddToGCList(modifiedBlock);
                    }
                    else if (bMustUpdateGC)
                    {
                        // When membership does not change but the clip's identifier changed, a new
                        // request is sent so progress is asked for the new identifier.
                        PerformAskGCProgress();
                    }
                }
                // Runs whether or not the base returned a block, so the commit state always
                // reflects the update.
                this.ProcessTimeLine();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return null;
        }
        #endregion Block & Elements Function's OVERWRITE

        /// <summary>
        /// The mode manager left or entered edit mode: the view shows the mode (TRIM keeps its
        /// trim cursor) and refreshes its controls.
        /// </summary>
        public void TleModeManager_eModeChanged(object sender, BoolEventArgs e)
        {
            try
            {
                // The conditional binds before the concatenation, so edit mode shows "EDIT" and
                // any other mode shows "TRIM " followed by TrimMode.
                m_view.RefreshMode(m_TleModeManager.IsEditMode ? "EDIT" : "TRIM " + m_TleModeManager.TrimMode);
                m_view.RefreshControls();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void E2AModeChanged(bool _enabled)
        {
            try
            {
                // Clearing the committed copy first keeps the early return in
                // PerformTimeLineCommit from skipping the fresh snapshot.
                m_model.CommitedTimeLine = null;

                //If on air , we set commited prev timeline with current one
                if (_enabled)
                {
                    // When disabled, the copy stays null, and later ProcessTimeLine passes drop
                    // the comparison and clear the uncommitted flag.
                    PerformTimeLineCommit();
                }

                // The redraw runs in both cases, so commit colours appear or disappear right away.
                this.m_view.RedrawTimeLineAndTracks();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        #region Set functions
        public override bool PerformSetCommand(TimeLineObjects.Commands.TimeLineCommand _command)
        {
            try
            {
                // Commands can arrive from other threads. When FormMatrix needs marshalling, the
                // work is run through its Invoke, which blocks until I_PerformSetCommand returns
                // and passes its bool back.
                if (RenlaNix.StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    return (bool)RenlaNix.StaticMatrixFunction.FormMatrix.Invoke(new TleController.m_SetCmdDelegate(this.I_PerformSetCommand), new object[] { _command });
                }
                else
                {
                    return I_PerformSetCommand(_command);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        protected override bool I_PerformSetCommand(TimeLineObjects.Commands.TimeLineCommand _command)
        {
            bool bSent = false;
            try
            {
                // The base performs the command, and its result is returned unchanged. Only an
                // exception turns it into false.
                bSent = base.I_PerformSetCommand(_command);

                // Only a track insert with ToSend false leads to a recomputation here, so new
                // tracks join the commit comparison and short-block checks.
                if( _command != null &&
                        _command.Type == TimeLineConstants.CommandType.TYPE_TRACK_INSERT && !_command.ToSend )
                {
                    this.ProcessTimeLine();
                }

                return bSent;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }
        #endregion Set functions
        #region GC AskGCProgress

        void m_model_eGCListChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler wraps the request in its own logging, so a failure does not
                // propagate into the model's event raiser.
                PerformAskGCProgress();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        public void PerformAskGCProgress()
        {
            try
            {
                // Public entry that logs any failure. AskGCProgress also catches its own
                // exceptions.
                AskGCProgress();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Builds a request of at most 10 distinct clip identifiers from the GC list and hands it
        /// to the timeline controller.
        /// </summary>
        internal void AskGCProgress()
        {
            try
            {
                // Read once, so every block in the loop is tested against the same serial number.
                int serial = m_ITimeLineController.getSerialNumber();
                List<string> askList = new List<string>();
                foreach (TleBlock block in m_model.GCList)
                {
                    // Only blocks with status 16 on this serial number are included, and each
                    // ClipLouthID appears once. Three blocks sharing one identifier use a single
                    // slot.
                    if (block.Elem.DiffStatus.Value == 16 && !askList.Contains(block.Elem.ClipLouthID.Value) && block.Elem.LsmSerialNum.Value == serial)
                    {
                        askList.Add(block.Elem.ClipLouthID.Value);
                        // The scan stops at ten identifiers, so blocks later in the GC list are
                        // left out of this request.
                        if (askList.Count == 10)
                        {
                            break;
                        }
                    }
                }

                // A non-empty list is sent only in edit mode. Outside edit mode nothing is sent,
                // and LeaveTrimMode sends it again later.
                if (askList.Count > 0 && this.TleModeManager.IsEditMode)
                {
                    this.m_ITimeLineController.AskGCNotif(askList.ToArray());
                }
                else if (askList.Count == 0)
                {
                    // An empty list sends null regardless of mode.
                    this.m_ITimeLineController.AskGCNotif(null);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ProcessGC(TimelineGCNotify _gcNotify)
        {
            try
            {
                // The notification's entries are copied into a list once, then matched against
                // every GC block.
                List<TimelineGCInfo> gcNotifyList = new List<TimelineGCInfo>();
                foreach (TimelineGCInfo gcInfo in _gcNotify.GCInfo)
                {
                    gcNotifyList.Add(gcInfo);
                }

                List<TleBlock> blocksToBeRemoved = new List<TleBlock>();
                // Each GC block is matched against every notification entry with the same clip
                // identifier, and its copy percentage is set.
                foreach (TleBlock block in m_model.GCList)
                {
                    foreach (TimelineGCInfo gcInfo in gcNotifyList)
                    {
                        if ((gcInfo != null) && (block.Elem.ClipLouthID == gcInfo.LouthID.Value))
                        {
                            float perCent;
                            // Progress is the span from the block's TCIn to the notified TCOut,
                            // relative to the block's FieldDuration.
                            TimeCode duration = TimeCode.SubTimeCode(gcInfo.TCOut.Value, block.TCIn);
                            // A notified TCOut before the block's TCIn gives -1, which then falls
                            // through to the 65535 marker.
                            if (duration.Negative)
                            {
                                perCent = -1;
                            }
                            else
                            {
                                // A span of 150 with a FieldDuration of 300 gives 0.5, which is
                                // stored below as 50.
                                perCent = (float)duration.ToIRQWithDate() / (float)block.FieldDuration.ToIRQWithDate();
                            }
                            // 65535 marks an out-of-range value. Ratios from 0 up to, but not
                            // including, 655 scale by 100 into the ushort, and anything else keeps
                            // the marker.
                            ushort pourcentage = 65535;
                            if (perCent >= 0 && perCent < 655)
                            {
                                pourcentage = (ushort)(perCent * 100);
                            }

                            block.Elem.PercentageCopiing.Value = pourcentage;

                            // A notification reporting 100 or more finishes the block: percentage
                            // 0, DiffStatus 2, the clip out limit moved to the notified TCOut, and
                            // removal from the list.
                            if (gcInfo.Percent.Value >= 100)
                            {
                                block.Elem.PercentageCopiing.Value = 0;
                                block.Elem.DiffStatus.Value = 2;
                                block.ClipLimitOut = gcInfo.TCOut.Value;
                                blocksToBeRemoved.Add(block);
                            }
                        }
                    }
                }

                // Removals are made after the loops, so GCList is not changed while it is being
                // enumerated.
                foreach (TleBlock block in blocksToBeRemoved)
                {
                    m_model.RemoveFromGCList(block);
                }
                this.m_view.RedrawTimeLineAndTracks();
                this.m_view.Render();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion GC AskGCProgress
        #region Growing Clip


        public void SetGCOut(FormGrowingClip fgc, TleBlock b)
        {
            try
            {
                // Computes a block's new out point, then updates the out field offset, the field
                // duration, and the speed and effective duration to match it.
                TimeCode newTCOut = TimeCode.Empty;
                // With a specific duration, the out point is TCIn plus that duration in
                // ToIRQWithDate units. Otherwise it comes from GetTrainTC and is passed through
                // the model's SetEven.
                if (fgc.SpecificDuration)
                {
                    newTCOut = b.TCIn + ((long)fgc.SpecifiedDuration.ToIRQWithDate());
                }
                else
                {
                    newTCOut = this.m_ITimeLineController.GetTrainTC(b);
                    m_model.SetEven(newTCOut);
                }
                b.TCOut = newTCOut;
                // The field offset moves by the same span as the timecodes. FieldShortIn 100 with
                // a TCIn-to-TCOut span of 250 gives FieldShortOut 350.
                b.Elem.FieldShortOut.Value = b.Elem.FieldShortIn.Value +
                                            TimeCode.SubTimeCode(b.TCOut, b.TCIn).ToIRQWithDate();
                // FieldDuration has to be recomputed before the next call, which reads it.
                b.ComputeFieldDuration();
                TimeCode total = TimeCode.SubTimeCode(b.TCOut, b.TCIn);
                // Speed and effective duration are derived from the new field duration and the
                // TCIn-to-TCOut span, in the timeline's format.
                b.SetSpeedAndEffectiveDuration(b.FieldDuration, total, m_model.TimeLine.Format);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion GrowingClip
        #region replace

        /// <summary>
        /// Forwards both checksum values to the view unchanged.
        /// </summary>
        public void SetChecksumDiffs(ulong _xtdb, long _dbgui)
        {
            ((TleView)this.m_view).SetChecksumDiffs(_xtdb, _dbgui);
        }

        /// <summary>
        /// Only logs and asks the view to start the replace. The replace itself is sent through
        /// PerformSendReplaceCommand.
        /// </summary>
        public void PerformReplace(TimeLineObjects.TleMakeClipInfo _TleMakeClipInfo)
        {
            Log.CLog.Log.AddLog(m_LogType, "<REPLACE> controller.PerformReplace()");
            ((TleView)this.m_view).TryStartReplace(_TleMakeClipInfo);
        }

        public void PerformSendReplaceCommand(TleReplaceSettings _ReplaceSettings, TimeLineObjects.TleMakeClipInfo _TleMakeClipInfo)
        {
            try
            {
                Log.CLog.Log.AddLog(m_LogType, "<REPLACE> controller.PerformReplace(TleReplaceSettings _ReplaceSettings)");
                // Ignored while a replace is already running, so a second request cannot start
                // over the first.
                if( !this.IsReplaceMode() )
                {
                    // The backup is taken before the now line moves or the model changes, so it
                    // holds the timeline as it was before the replace.
                    this.PerformTimeLineBackup();

                    m_ReplaceStopped = false;
                    // The stopped flag is reset and now-line notifications are disabled before the
                    // now line jumps to mark in.
                    this.TempDisableNLNotif();
                    this.m_view.SetNowLineAtTC(this.GetMarkIn());

                    TimeCode tcIn;
                    TimeCode tcOut = null;
                    // Without a mark out, the replace runs to the timeline's end extreme, and the
                    // view is given that point as its stop TC. With a mark out, no stop TC is set
                    // here.
                    if (this.m_model.TimeLine.MarkOUTTC == null)
                    {
                        this.m_model.TimeLine.GetExtremePoints(out tcIn, out tcOut);
                        this.m_view.SetStopReplaceTC(tcOut);
                    }
                    else
                    {
                        tcOut = this.m_model.TimeLine.MarkOUTTC;
                    }

                    // The model performs the replace from the timeline's MarkINTC to the out point
                    // chosen above.
                    this.m_model.Replace(_ReplaceSettings, _TleMakeClipInfo,
                        this.m_model.TimeLine.MarkINTC, tcOut);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType,  ex);
            }
        }

        #endregion replace
    }
}
