/*
 * Keeps the editable state of one timeline and answers position queries over it. That state covers
 * the tracks of blocks, the now line, mark in and out, the speed pair, the zoom values and three
 * tag selection caches. Most queries walk m_TrackList and each track's BlockList, comparing a
 * block's IRQIn and IRQIn + IRQDuration against TimeCode bounds, so the track list must be set
 * through UpdateTrackList or the TrackList setter first. The tag caches are built from block
 * elements, either by the ForceRefresh methods or by Clone, and the Contains methods search them;
 * synchronization groups link blocks that share a SynchronizeGUID. The query and update methods
 * catch exceptions, log them under m_LogType and fall back to a default such as false, null or an
 * empty list.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Sits at the top of the node tree: the constructor leaves Parent null, UpdateTrackList makes
    /// this timeline the Parent of each track, and Clone gives the copy the same Parent as the
    /// source.
    /// </summary>
    internal class TleTimeline : TleNode, ICloneable, ILogicTleTimeline
    {
        /// <summary>
        /// Category string passed to every log call in the class; being static, all instances share
        /// it.
        /// </summary>
        private static string m_LogType = "LogicData";

        /// <summary>
        /// Data-layer timeline behind this view; Clone hands the copy this same reference rather
        /// than a cloned one.
        /// </summary>
        private ILogicDataTimeline m_TimeLineReference;

        /// <summary>
        /// Stored and returned as given; Clone does not carry it over, so a copy starts with
        /// whatever the factory gives it.
        /// </summary>
        private List<ILogicTleTransition> m_TransitionSelectionBackup;
        public ILogicDataTimeline TimeLineReference { get { return m_TimeLineReference; } set { m_TimeLineReference = value; } }
        public List<ILogicTleTransition> TransitionSelectionBackup { get { return m_TransitionSelectionBackup; } set { m_TransitionSelectionBackup = value; } }

        /// <summary>
        /// Clone passes this same object to the copy instead of cloning it.
        /// </summary>
        private LogicAudioConfiguration m_AudioConfiguration;
        public LogicAudioConfiguration AudioConfiguration { get { return m_AudioConfiguration; } set { m_AudioConfiguration = value; } }

        /// <summary>
        /// Video format fixed at construction and read-only afterwards; it builds StartTC, FRAME
        /// and the tag position in HasTransitionAtIRQ(tags), and Clone passes it to the factory so
        /// the copy uses the same format.
        /// </summary>
        private byte m_Format;

        /// <summary>
        /// Built once in the constructor from the timeline format with SetIRQ(2); nothing in this
        /// class changes it afterwards.
        /// </summary>
        private TimeCode m_FRAME;
        public byte Format { get { return m_Format; } }
        public TimeCode FRAME { get { return m_FRAME; } }


        /// <summary>
        /// Starts at IRQ 0 in the timeline format; Clone assigns this same instance to the copy.
        /// </summary>
        private TimeCode m_StartTC;
        public TimeCode StartTC { get { return m_StartTC; } set { m_StartTC = value; } }

        /// <summary>
        /// Null means no now line; ResetNowLineMarkINMarkOutSpeed writes this field directly, so a
        /// reset bypasses the setter and leaves no log entry.
        /// </summary>
        private TimeCode m_NowLineTC;
        public TimeCode NowLineTC
        {
            get
            {
                return m_NowLineTC;
            }
            set
            {
                // The field is written and logged only when the != comparison reports a
                // difference, so reassigning a value that compares equal leaves no log line.
                if (m_NowLineTC != value)
                {
                    m_NowLineTC = value;
                    // The day part of the message is only read for a non-null value, so setting
                    // the now line to null logs an empty day instead of throwing.
                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, ">>>>> m_NowLineTC value = " + m_NowLineTC + " (" + ((m_NowLineTC == (TimeCode)null) ? "" : m_NowLineTC.Day.ToString()) + ")");
                }
            }
        }


        /// <summary>
        /// Clone deep-copies each non-null entry into a new array of the same length and leaves
        /// null slots null.
        /// </summary>
        private TimeCode[] m_OtherTCs;
        public TimeCode[] OtherTCs { get { return m_OtherTCs; } set { m_OtherTCs = value; } }

        /// <summary>
        /// Null means no IN mark; HasMark and HasMarks treat null as unset, and the two
        /// GetBlocksWith methods drop their mark filter while either mark is null.
        /// </summary>
        private TimeCode m_MarkINTC;
        public TimeCode MarkINTC { get { return m_MarkINTC; } set { m_MarkINTC = value; } }

        /// <summary>
        /// Null means no OUT mark; it is paired with MarkINTC in every mark check in this class.
        /// </summary>
        private TimeCode m_MarkOUTTC;
        public TimeCode MarkOUTTC { get { return m_MarkOUTTC; } set { m_MarkOUTTC = value; } }

        /// <summary>
        /// Reset sets SpeedN and SpeedD to the same value; the block log prints block speeds in the
        /// form N/D.
        /// </summary>
        private int m_SpeedN;
        public int SpeedN { get { return m_SpeedN; } set { m_SpeedN = value; } }

        private int m_SpeedD;
        public int SpeedD { get { return m_SpeedD; } set { m_SpeedD = value; } }

        /// <summary>
        /// Reset sets this to 125; in this class it is otherwise only copied by Clone.
        /// </summary>
        private int m_PollingThreadSpeed;
        public int PollingThreadSpeed { get { return m_PollingThreadSpeed; } set { m_PollingThreadSpeed = value; } }
        
        /// <summary>
        /// Null until assigned, so queries run before that fail inside their try and return their
        /// default. HasOfflineAtTC, HasTransitionAtIRQ and LogTimeLine-related lookups index this
        /// list by a track number or a block's Track, which works only while each track sits at the
        /// position equal to that number.
        /// </summary>
        private List<ILogicTleTrack> m_TrackList;
        public List<ILogicTleTrack> TrackList { get { return m_TrackList; } set { m_TrackList = value; } }

        
        /// <summary>
        /// ZoomIN, ZoomOUT and CurrentZoom are only stored here and copied by Clone.
        /// </summary>
        private int m_ZoomIN;
        public int ZoomIN { get { return m_ZoomIN; } set { m_ZoomIN = value; } }

        private int m_ZoomOUT;
        public int ZoomOUT { get { return m_ZoomOUT; } set { m_ZoomOUT = value; } }

        private int m_CurrentZoom;
        public int CurrentZoom { get { return m_CurrentZoom; } set { m_CurrentZoom = value; } }

        /// <summary>
        /// May be null; Clone copies a non-null value into a new TimeCode.
        /// </summary>
        private TimeCode m_EstimatedDuration;
        public TimeCode EstimatedDuration { get { return m_EstimatedDuration; } set { m_EstimatedDuration = value; } }

        /// <summary>
        /// May be null; Clone copies a non-null value and passes null through.
        /// </summary>
        private TimeCode m_LastEditedTransition;
        public TimeCode LastEditedTransition { get { return m_LastEditedTransition; } set { m_LastEditedTransition = value; } }

        /// <summary>
        /// Raised only through RaiseTimeLineUpdated, with this timeline as sender and empty
        /// EventArgs.
        /// </summary>
        public event EventHandler eTimeLineUpdated;

        /// <summary>
        /// Raise event that the containing Timelines has been updated
        /// </summary>
        public void RaiseTimeLineUpdated()
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot turn the call into a null invocation.
            EventHandler lHandler = eTimeLineUpdated;
            // An exception thrown by a handler is logged here, and the handlers after it in the
            // invocation list are not called for this raise.
            try
            {
                if (lHandler != null)
                {
                    lHandler(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets up the time codes and empty tag caches, then resets the now line, marks and speeds.
        /// m_TrackList is left null until a track list is supplied.
        /// </summary>
        public TleTimeline(byte _format)
        {
            m_Format = _format;
            m_StartTC = new TimeCode(_format);
            m_StartTC.SetIRQ(0);
            m_FRAME = new TimeCode(_format);
            m_FRAME.SetIRQ(2);
            m_TagGPIList = new List<ILogicTleTagSelection>();
            m_TagGPIFXList = new List<ILogicTleTagSelection>();
            m_LocatorList = new List<ILogicTleTagSelection>();
            // Run after the tag lists exist so the timeline starts with no now line and no marks,
            // and with the default speed and polling values.
            ResetNowLineMarkINMarkOutSpeed();
            Parent = null;
        }

        /// <summary>
        /// True only when both marks are set and OUT minus IN in Units is at least _min.Units. For
        /// example, IN 100 and OUT 150 pass a minimum of 50 but fail a minimum of 51. With either
        /// mark null the check stops before _min is read.
        /// </summary>
        public bool HasMarks(TimeCode _min)
        {
            try
            {
                return m_MarkINTC != null && m_MarkOUTTC != null && m_MarkOUTTC.Units - m_MarkINTC.Units >= _min.Units;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// True when OUT minus IN in Units is below _min.Units. For example, IN 100 and OUT 140
        /// with a minimum of 50 gives 40 &lt; 50, so true. Unlike HasMarks it does not test for
        /// null marks; a null mark throws here, is logged, and the result is false.
        /// </summary>
        public bool HasMarksTooSmall(TimeCode _min)
        {
            try
            {
                return (m_MarkOUTTC.Units - m_MarkINTC.Units) < _min.Units;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// _in selects which mark to test: true checks MarkINTC, false checks MarkOUTTC.
        /// </summary>
        public bool HasMark(bool _in)
        {
            try
            {
                return _in ? m_MarkINTC != null : m_MarkOUTTC != null;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Collects blocks from every track, or only Active tracks when _UseTrackSelection is true,
        /// in track then block order. Each block is tested either for full containment or for
        /// overlap with _in.._out, and last-BC blocks and black clips are dropped unless their
        /// flags allow them.
        /// </summary>
        public List<ILogicTleBlock> GetBlocksBetweenPoints(TimeCode _in, TimeCode _out, bool _UseTrackSelection, bool _includePartiallyIncludedBlocks, bool _includeLastBC, bool _includeBC)
        {
            List<ILogicTleBlock> lblockList = new List<ILogicTleBlock>();
            try
            {
                foreach (ILogicTleTrack lTrack in m_TrackList)
                {
                    if (lTrack.Active || _UseTrackSelection != true)
                    {
                        foreach (ILogicTleBlock lblock in lTrack.BlockList)
                        {
                            // Containment mode, with both ends inclusive. For a range of 100 to
                            // 200, a block at 100 lasting 100 ends at 200 and is kept; a block at
                            // 90 lasting 20 starts before 100 and is not.
                            if (_includePartiallyIncludedBlocks != true)
                            {
                                TimeCode lOut = lblock.IRQIn + lblock.IRQDuration;
                                if ((lblock.IRQIn >= _in && lOut <= _out))
                                {
                                    // The same last-BC and black-clip filters apply in both modes;
                                    // a block that is both needs both flags set to be kept.
                                    if (lblock.IsLastBC == false || _includeLastBC == true)
                                    {
                                        if (lblock.IsBlackClip == false || _includeBC == true)
                                        {
                                            lblockList.Add(lblock);
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // Overlap mode uses strict comparisons, so touching is not
                                // overlapping. For a range of 100 to 200, a block at 50 lasting 50
                                // ends at 100 and is dropped, while a block at 199 lasting 10 is
                                // kept.
                                TimeCode lOut = lblock.IRQIn + lblock.IRQDuration;
                                if (lOut > _in && lblock.IRQIn < _out)
                                {
                                    if (lblock.IsLastBC == false || _includeLastBC == true)
                                    {
                                        if (lblock.IsBlackClip == false || _includeBC == true)
                                        {
                                            lblockList.Add(lblock);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // If an exception interrupts the scan, the blocks gathered before it are still
            // returned.
            return lblockList;
        }
        /// <summary>
        /// Shorthand that includes trailing black and excludes effects. The outputs are preset to
        /// null only because out parameters must be assigned; the inner overload overwrites them
        /// straight away.
        /// </summary>
        public void GetExtremePoints(out TimeCode _in, out TimeCode _out)
        {
            _in = null;
            _out = null;
            try
            {
                GetExtremePoints(true, out _in, out _out, false);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Shorthand that includes trailing black and lets the caller choose whether transition
        /// effects extend the end point.
        /// </summary>
        public void GetExtremePoints(out TimeCode _in, out TimeCode _out, bool _includeEffects)
        {
            _in = null;
            _out = null;
            try
            {
                GetExtremePoints(true, out _in, out _out, _includeEffects);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Shorthand that excludes effects and lets the caller choose whether black clips may set
        /// the end point.
        /// </summary>
        public void GetExtremePoints(bool _includeTrailingBlack, out TimeCode _in, out TimeCode _out)
        {
            _in = null;
            _out = null;
            try
            {
                GetExtremePoints(_includeTrailingBlack, out _in, out _out, false);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Computes the earliest block start and the latest block end across all tracks. The end
        /// point can be pushed further by the effect of the block that follows the last counted
        /// block.
        /// </summary>
        public void GetExtremePoints(bool _includeTrailingBlack, out TimeCode _in, out TimeCode _out, bool _includeEffects)
        {
            // Both outputs default to Empty clones and keep those values when no usable extreme is
            // found.
            _in = (TimeCode)TimeCode.Empty.Clone();
            _out = (TimeCode)TimeCode.Empty.Clone();
            TimeCode lMax = (TimeCode)TimeCode.Empty.Clone();
            // lMin starts at MaxValue and lMax at Empty so that any real block start lowers the
            // first and any real block end raises the second.
            TimeCode lMin = (TimeCode)TimeCode.MaxValue.Clone();
            try
            {
                foreach (TleTrack lTrack in m_TrackList)
                {
                    // Only the first block of each track is taken as that track's earliest start,
                    // whatever its black or last-BC flags. This depends on BlockList being ordered
                    // by IRQIn.
                    if (lTrack.BlockList.Count > 0)
                    {
                        if (lTrack.BlockList[0].IRQIn < lMin)
                            lMin = lTrack.BlockList[0].IRQIn;
                    }

                    // Walks each track from its last block backwards. Last-BC blocks are always
                    // skipped, and black clips are skipped unless _includeTrailingBlack is set.
                    // Blocks whose end does not exceed the current lMax are passed over, and the
                    // walk stops at the first block that raises it.
                    for (int i = lTrack.BlockList.Count - 1; i >= 0; i--)
                    {
                        if (lTrack.BlockList[i].IsLastBC == false)
                        {
                            if (_includeTrailingBlack == true || lTrack.BlockList[i].IsBlackClip == false)
                            {
                                if (lTrack.BlockList[i].IRQIn + lTrack.BlockList[i].IRQDuration > lMax)
                                {
                                    lMax = lTrack.BlockList[i].IRQIn + lTrack.BlockList[i].IRQDuration;

                                    // AR #42471
                                    // On veut inclure les effets dans le calcul si l'effet est en position BOTTOM ou CENTER.
                                    // Ceci a des conséquences lors d'un NOW LINE dans les ENG
                                    if (false == _includeEffects || i >= lTrack.BlockList.Count - 1 || null == lTrack.BlockList[i + 1].Effect)
                                    {
                                        // With effects off, at the track's last block, or when the
                                        // following block carries no effect, the end just found is
                                        // final for this track.
                                        break;
                                    }

                                    // The following block's effect stretches the end point:
                                    // ePosBottom adds its whole duration, ePosCenter adds half of
                                    // it, and other positions add nothing. For an end at 1000 and
                                    // an effect of 50 IRQ, Bottom gives 1050 and Center gives
                                    // 1025.
                                    if (lTrack.BlockList[i + 1].Effect.Pos == LogicEffectPosition.ePosBottom)
                                    {
                                        // The effect duration is turned into an IRQ count and
                                        // loaded into a new TimeCode in the effect's own video
                                        // format before being added to lMax.
                                        int lEffectDurationInIRQ = (int)(lTrack.BlockList[i + 1].Effect.Duration.ToIRQWithDate());
                                        TimeCode lTCEffectDuration = new TimeCode(lTrack.BlockList[i + 1].Effect.Duration.VideoFormat);
                                        lTCEffectDuration.SetIRQ((uint)lEffectDurationInIRQ);
                                        lMax = TimeCode.AddTimeCode(lMax, lTCEffectDuration);
                                    }
                                    else if (lTrack.BlockList[i + 1].Effect.Pos == LogicEffectPosition.ePosCenter)
                                    {
                                        // Integer division truncates the half, so a 25 IRQ
                                        // centered effect adds 12.
                                        int lEffectDurationInIRQ = (int)(lTrack.BlockList[i + 1].Effect.Duration.ToIRQWithDate() / 2);
                                        TimeCode lTCEffectDuration = new TimeCode(lTrack.BlockList[i + 1].Effect.Duration.VideoFormat);
                                        lTCEffectDuration.SetIRQ((uint)lEffectDurationInIRQ);
                                        lMax = TimeCode.AddTimeCode(lMax, lTCEffectDuration);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                // The outputs are replaced only when both extremes moved. If every track's blocks
                // are last-BC, lMax stays Empty, so both outputs stay Empty even though a start
                // was found.
                if (lMin != TimeCode.MaxValue && lMax != TimeCode.Empty)
                {
                    _in = lMin;
                    _out = lMax;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Called by the constructor. It writes the fields directly, so clearing the now line here
        /// does not log the way the NowLineTC setter does.
        /// </summary>
        public void ResetNowLineMarkINMarkOutSpeed()
        {
            try
            {
                m_NowLineTC = null;
                m_MarkINTC = null;
                m_MarkOUTTC = null;
                m_SpeedN = 600;
                m_SpeedD = 600;
                m_PollingThreadSpeed = 125;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Replaces the track list with a new list holding the given tracks, so later changes to
        /// the caller's list do not reach it, and makes this timeline each track's Parent. A null
        /// argument throws after m_TrackList has already become an empty list.
        /// </summary>
        public void UpdateTrackList(List<ILogicTleTrack> _trackList)
        {
            try
            {
                m_TrackList = new List<ILogicTleTrack>();
                foreach (ILogicTleTrack lTrack in _trackList)
                {
                    m_TrackList.Add(lTrack);
                    lTrack.Parent = this;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns blocks on the listed track numbers whose element's IRQIn compares equal to
        /// _elem.IRQIn, so matching is by start position, not by element identity. A track number
        /// listed twice in _tracks adds a matching block twice.
        /// </summary>
        public List<ILogicTleBlock> FindBlockFromElem(ILogicDataTimelineElem _elem, List<int> _tracks)
        {
            List<ILogicTleBlock> lList = new List<ILogicTleBlock>();
            try
            {
                
                foreach (ILogicTleTrack lTrack in m_TrackList)
                {
                    foreach (ILogicTleBlock lBlock in lTrack.BlockList)
                    {
                        foreach (int lTrackNum in _tracks)
                        {
                            if (lBlock.Track == lTrackNum)
                            {
                                if (lBlock.Elem.IRQIn == _elem.IRQIn)
                                {
                                    lList.Add(lBlock);
                                }
                            }
                        }
                    }
                }           
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return lList;
        }

        /// <summary>
        /// Matches a block whose element's ClipLouthID value equals _louthID. An empty _louthID
        /// instead returns every block except those carrying the ID named in the inline comment.
        /// </summary>
        public List<ILogicTleBlock> FindBlockFromLouthID(string _louthID)
        {
            List<ILogicTleBlock> lList = new List<ILogicTleBlock>();
            try
            {

                foreach (ILogicTleTrack lTrack in m_TrackList)
                {
                    foreach (ILogicTleBlock lBlock in lTrack.BlockList)
                    {
                        if (lBlock.Elem.ClipLouthID.Value == _louthID || (_louthID == "" && lBlock.Elem.ClipLouthID.Value != "@BLKCLP!"))//@BLKCLP ID = black
                        {
                            lList.Add(lBlock);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return lList;
        }

        /// <summary>
        /// Returns each matching track's Num, not its position in the list, in track list order.
        /// </summary>
        public List<int> GetTracksByType(LogicTleTrackType _type)
        {
            List<int> lList = new List<int>();
            try
            {
                foreach (ILogicTleTrack lTrack in m_TrackList)
                {
                    if (lTrack.Type == _type)
                    {
                        lList.Add(lTrack.Num);
                    }
                }
                return lList;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return new List<int>();
        }

        /// <summary>
        /// True as soon as one examined track has an offline block at _tc; a gap with no block
        /// counts as not offline. A null _tracks is replaced by the Num of every track.
        /// </summary>
        public bool HasOfflineAtTC(TimeCode _tc, List<int> _tracks)
        {
            try
            {
                ILogicTleBlock lBlock = null;
                if (_tracks == null)
                {
                    _tracks = new List<int>();
                    foreach (ILogicTleTrack lTrack in m_TrackList)
                    {
                        _tracks.Add(lTrack.Num);
                    }
                }
                foreach (int lTrack in _tracks)
                {
                    // Track numbers double as list indexes. The loop ends at the first number not
                    // below the track count, so numbers listed after it are not examined.
                    if (lTrack >= m_TrackList.Count)
                    {
                        break;
                    }
                    lBlock = m_TrackList[lTrack].GetBlockAtTC(_tc);
                    if (lBlock != null)
                    {
                        if (lBlock.Online == false)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }
        /// <summary>
        /// Tests whether _tc falls inside the transition window of the block at _tc or of the block
        /// after it. The next block is the one at the current block's end, or, when no block is at
        /// _tc, the first block starting after _tc.
        /// </summary>
        public bool HasTransitionAtIRQ(TimeCode _tc, int _track)
        {
            try
            {
                // A null time code returns false before the track is indexed; an out-of-range
                // _track throws, is logged, and also gives false.
                if (_tc == null)
                {
                    return false;
                }
                TimeCode lTCIn;
                TimeCode lTCOut;
                List<ILogicTleBlock> lBlockList = new List<ILogicTleBlock>();
                ILogicTleBlock lBlock = m_TrackList[_track].GetBlockAtTC(_tc);
                if (lBlock != null)
                {
                    lBlockList.Add(lBlock);
                    lBlock = m_TrackList[_track].GetBlockAtTC(lBlock.IRQIn + lBlock.IRQDuration);
                }
                else
                {
                    // Picks the first block in list order whose IRQIn is after _tc, which is the
                    // nearest one only if BlockList is ordered by start.
                    foreach (ILogicTleBlock lNext in m_TrackList[_track].BlockList)
                    {
                        if (lNext.IRQIn > _tc)
                        {
                            lBlock = lNext;
                            break;
                        }
                    }
                }
                if (lBlock != null)
                {
                    lBlockList.Add(lBlock);
                }
                foreach (ILogicTleBlock lTest in lBlockList)
                {
                    // The track type decides which effect types count: on a video track only Type
                    // 2, on any other track every type except 1.
                    bool lIsVideoTrack = m_TrackList[lTest.Track].Type == LogicTleTrackType.Video;
                    if (lTest.Effect != null)//MB-V24
                    {
                        if ((lIsVideoTrack && lTest.Effect.Type == 2) || (!lIsVideoTrack && lTest.Effect.Type != 1))
                        {
                            // ePosTop puts the window before the cut, from IRQIn minus the
                            // duration up to IRQIn; ePosBottom puts it after, from IRQIn to IRQIn
                            // plus the duration; any other position centers it on IRQIn.
                            if (lTest.Effect.Pos == LogicEffectPosition.ePosTop)
                            {
                                lTCIn = TimeCode.SubTimeCode(lTest.IRQIn, lTest.Effect.Duration);
                                lTCOut = (TimeCode)lTest.IRQIn.Clone();
                            }
                            else if (lTest.Effect.Pos == LogicEffectPosition.ePosBottom)
                            {
                                lTCIn = (TimeCode)lTest.IRQIn.Clone();
                                lTCOut = TimeCode.AddTimeCode(lTest.IRQIn, lTest.Effect.Duration);
                            }
                            else// center
                            {
                                // For a block at 500 with a centered 20 IRQ effect, lIRQ is 10 and
                                // the window is 490 to 510; odd durations lose the truncated half
                                // IRQ.
                                int lIRQ = (int)(lTest.Effect.Duration.ToIRQWithDate() / 2);
                                lTCIn = lTest.IRQIn - lIRQ;
                                lTCOut = lTest.IRQIn + lIRQ;
                            }
                            // Both window ends are inclusive, so a time code exactly on either
                            // edge counts as on the transition.
                            if (_tc >= lTCIn && _tc <= lTCOut)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Tests each given block against its own transition window, using the same type filter and
        /// window shapes as the time code overload, and returns true on the first hit.
        /// </summary>
        public bool HasTransitionAtIRQ(ILogicTleBlock[] _blocks)
        {
            try
            {
                foreach (ILogicTleBlock lTest in _blocks)
                {
                    // The point tested is the block's own IRQIn, which sits at an edge of the Top
                    // and Bottom windows and at the centre of the Center window.
                    TimeCode lTarget = lTest.IRQIn;
                    TimeCode lTCIn;
                    TimeCode lTCOut;
                    // A block's Track indexes m_TrackList directly; an out-of-range value throws
                    // and the method returns false.
                    bool lIsVideoTrack = m_TrackList[lTest.Track].Type == LogicTleTrackType.Video;
                    if (lTest.Effect != null)//MB-V24
                    {
                        if ((lIsVideoTrack && lTest.Effect.Type == 2) || (!lIsVideoTrack && lTest.Effect.Type != 1))
                        {
                            if (lTest.Effect.Pos == LogicEffectPosition.ePosTop)
                            {
                                lTCIn = TimeCode.SubTimeCode(lTest.IRQIn, lTest.Effect.Duration);
                                lTCOut = (TimeCode)lTest.IRQIn.Clone();
                            }
                            else if (lTest.Effect.Pos == LogicEffectPosition.ePosBottom)
                            {
                                lTCIn = (TimeCode)lTest.IRQIn.Clone();
                                lTCOut = TimeCode.AddTimeCode(lTest.IRQIn, lTest.Effect.Duration);
                            }
                            else// center
                            {
                                int lIRQ = (int)(lTest.Effect.Duration.ToIRQWithDate() / 2);
                                lTCIn = lTest.IRQIn - lIRQ;
                                lTCOut = lTest.IRQIn + lIRQ;
                            }
                            if (lTarget >= lTCIn && lTarget <= lTCOut)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        public bool HasTransitionAtIRQ(ILogicTleTagSelection[] _tags)
        {
            try
            {
                //B131897 si un tag arrive a une position très précise et que sa transition démarre à cette position, il faut pouvoir déclancher l'info display même si la transition est silens
                List<ILogicTleBlock> lBlockList = new List<ILogicTleBlock>();
                // First pass: builds a de-duplicated set of each tag's block plus the block that
                // starts where that block ends. Tags without a block are skipped.
                foreach (ILogicTleTagSelection lTag in _tags)
                {
                    if (lTag.Block != null)
                    {
                        if(lBlockList.Contains(lTag.Block) == false)
                        {
                            lBlockList.Add(lTag.Block);
                        }
                        ILogicTleBlock lExtra = m_TrackList[lTag.Block.Track].GetBlockAtTC(lTag.Block.IRQIn + lTag.Block.IRQDuration);
                        if (lExtra != null && lBlockList.Contains(lExtra) == false)
                        {
                            lBlockList.Add(lExtra);
                        }
                    }
                }
                // Each tag is tested against its own block and the block that follows it. A match
                // on any pair returns true.
                foreach (ILogicTleTagSelection lTag in _tags)
                {
                    // Second pass: only tags attached to a block can be placed in time.
                    if (lTag.Block == null)
                    {
                        continue;
                    }
                    // Looked up again per tag so that the blocks tested below are limited to this
                    // tag's own pair.
                    ILogicTleBlock lTagExtra = m_TrackList[lTag.Block.Track].GetBlockAtTC(lTag.Block.IRQIn + lTag.Block.IRQDuration);
                    // The tag position is its own block's TCIn plus the tag offset, converted to
                    // IRQ through that block's TC2IRQ.
                    TimeCode lOfsTag = new TimeCode(m_Format);
                    lOfsTag.SetIRQ(lTag.Block.TC2IRQ(lTag.Block.TCIn + lTag.Tag.Offset.Value));
                    foreach (ILogicTleBlock lBlock in lBlockList)
                    {
                        // Blocks gathered for other tags are skipped, so the shared list serves
                        // only as a de-duplicated set to iterate.
                        if (lBlock != lTag.Block && lBlock != lTagExtra)
                        {
                            continue;
                        }
                        TimeCode lTCIn;
                        TimeCode lTCOut;
                        bool lIsVideoTrack = m_TrackList[lBlock.Track].Type == LogicTleTrackType.Video;
                        if (lBlock.Effect != null)//MB-V24
                        {
                            if ((lIsVideoTrack && lBlock.Effect.Type == 2) || (!lIsVideoTrack && lBlock.Effect.Type != 1))
                            {
                                if (lBlock.Effect.Pos == LogicEffectPosition.ePosTop)
                                {
                                    lTCIn = TimeCode.SubTimeCode(lBlock.IRQIn, lBlock.Effect.Duration);
                                    lTCOut = (TimeCode)lBlock.IRQIn.Clone();
                                }
                                else if (lBlock.Effect.Pos == LogicEffectPosition.ePosBottom)
                                {
                                    lTCIn = (TimeCode)lBlock.IRQIn.Clone();
                                    lTCOut = TimeCode.AddTimeCode(lBlock.IRQIn, lBlock.Effect.Duration);
                                }
                                else// center
                                {
                                    int lIRQ = (int)(lBlock.Effect.Duration.ToIRQWithDate() / 2);
                                    lTCIn = lBlock.IRQIn - lIRQ;
                                    lTCOut = lBlock.IRQIn + lIRQ;
                                }
                                // Inclusive on both ends, like the other overloads, so a tag
                                // exactly on a window edge counts.
                                if (lOfsTag >= lTCIn && lOfsTag <= lTCOut)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// True when _tc equals the IRQIn of any block on the track, a cut point, whether or not an
        /// effect is attached. A bad track index gives false.
        /// </summary>
        public bool IsTCOnTransition(TimeCode _tc, int _track)
        {
            try
            {
                foreach (ILogicTleBlock lBlock in m_TrackList[_track].BlockList)
                {
                    if (_tc == lBlock.IRQIn)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// True only when every track has a block starting exactly at _tc. A track with no blocks
        /// makes it false, an empty track list makes it true, and a null list ends in the catch
        /// with false.
        /// </summary>
        public bool IsTCOnAllTransitions(TimeCode _tc)
        {
            try
            {
                bool[] lResult = new bool[m_TrackList.Count];
                for (int i = 0; i < lResult.Length; i++ )
                {
                    lResult[i] = false;
                }
                for (int i = 0; i < m_TrackList.Count; i++)
                {
                    ILogicTleTrack lTrack = m_TrackList[i];
                    foreach (ILogicTleBlock lBlock in lTrack.BlockList)
                    {
                        if (_tc == lBlock.IRQIn)
                        {
                            lResult[i] = true;
                        }
                    }
                }
                for (int i = 0; i < lResult.Length; i++)
                {
                    if (lResult[i] == false)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Returns blocks whose element LsmID names the given camera and user, optionally limited
        /// to Active tracks and to blocks touching the mark range.
        /// </summary>
        public List<ILogicTleBlock> GetBlocksWithCameraUser(char _camera, int _user, bool _useTrackSelection, bool _btwInOut)
        {
            List<ILogicTleBlock> lResults = new List<ILogicTleBlock>();
            try
            {
                foreach (ILogicTleTrack lTrack in m_TrackList)
                {
                    if (_useTrackSelection == false || lTrack.Active == true)
                    {
                        foreach (ILogicTleBlock lBlock in lTrack.BlockList)
                        {
                            // Applied only when _btwInOut is set and both marks exist: a block is
                            // kept unless IsG puts its start after MarkOUT or IsS puts its end
                            // before MarkIN.
                            if (_btwInOut == false || m_MarkINTC == null || m_MarkOUTTC == null || (TimeCode.IsG(lBlock.IRQIn, m_MarkOUTTC) == false && TimeCode.IsS(TimeCode.AddTimeCode(lBlock.IRQIn, lBlock.IRQDuration), m_MarkINTC) == false))
                            {
                                if (lBlock.Elem != null && lBlock.Elem.LsmID.Value != null)
                                {
                                    try
                                    {
                                        // The ID is trimmed and upper-cased, then split on '/'. It
                                        // needs exactly two parts and a first part of at least two
                                        // characters. For " 12b/04 ", the camera is 'B' and the
                                        // user is 4, so a lower-case _camera never matches a
                                        // letter camera.
                                        string[] lSplit = lBlock.Elem.LsmID.Value.Trim().ToUpper().Split('/');
                                        if (lSplit != null && lSplit.Length == 2 && lSplit[0].Length > 1)
                                        {
                                            char lCamera = lSplit[0][lSplit[0].Length - 1];
                                            int lUser = int.Parse(lSplit[1]);
                                            if (lCamera == _camera && lUser == _user)
                                            {
                                                lResults.Add(lBlock);
                                            }
                                        }
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                }
                return lResults;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return new List<ILogicTleBlock>();
        }

        /// <summary>
        /// Returns blocks whose element MediaItemID value is in _mediaItems, with the same track
        /// and mark filters as GetBlocksWithCameraUser. A null _mediaItems ends in the outer catch
        /// and an empty list.
        /// </summary>
        public List<ILogicTleBlock> GetBlocksWithMediaItem(List<int> _mediaItems, bool _useTrackSelection, bool _btwInOut)
        {
            List<ILogicTleBlock> lResults = new List<ILogicTleBlock>();
            try
            {
                foreach (ILogicTleTrack lTrack in m_TrackList)
                {
                    if (_useTrackSelection == false || lTrack.Active == true)
                    {
                        foreach (ILogicTleBlock lBlock in lTrack.BlockList)
                        {
                            if (_btwInOut == false || m_MarkINTC == null || m_MarkOUTTC == null || (TimeCode.IsG(lBlock.IRQIn, m_MarkOUTTC) == false && TimeCode.IsS(TimeCode.AddTimeCode(lBlock.IRQIn, lBlock.IRQDuration), m_MarkINTC) == false))
                            {
                                if (lBlock.Elem != null)
                                {
                                    int lMediaItemID = lBlock.Elem.MediaItemID.Value;
                                    if (_mediaItems.Contains(lBlock.Elem.MediaItemID.Value) == true)
                                    {
                                        lResults.Add(lBlock);
                                    }

                                }
                            }
                        }
                    }
                }
                return lResults;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return new List<ILogicTleBlock>();
        }

        /// <summary>
        /// Returns every block whose element SynchronizeGUID value equals _guid. Unlike the other
        /// finders it returns null, not an empty list, when an exception occurs.
        /// </summary>
        public List<ILogicTleBlock> GetBlocksByGUID(string _guid)
        {
            try
            {
                List<ILogicTleBlock> lResults = new List<ILogicTleBlock>();
                foreach (ILogicTleTrack lTrack in m_TrackList)
                {
                    foreach (ILogicTleBlock lBlock in lTrack.BlockList)
                    {
                        if (lBlock != null && lBlock.Elem != null && lBlock.Elem.SynchronizeGUID.Value == _guid)
                        {
                            lResults.Add(lBlock);
                        }
                    }
                }
                return lResults;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Rebuilds one synchronization group: gathers the blocks whose SynchronizeGUID compares
        /// equal to _newGuid, then hands every member the same list, which includes the member
        /// itself.
        /// </summary>
        public void RefreshSynchroList(string _newGuid)
        {
            try
            {
                List<ILogicTleBlock> lResults = new List<ILogicTleBlock>();
                foreach (ILogicTleTrack lTrack in m_TrackList)
                {
                    foreach (ILogicTleBlock lBlock in lTrack.BlockList)
                    {
                        if (lBlock != null && lBlock.Elem != null && lBlock.Elem.SynchronizeGUID == _newGuid)
                        {
                            lResults.Add(lBlock);
                        }
                    }
                }
                foreach (ILogicTleBlock lBlock in lResults)
                {
                    if (lBlock != null && lBlock.Elem != null)
                    {
                        lBlock.SetSynchronizedBlocks(lResults);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Rebuilds every synchronization group at once by bucketing blocks on a non-null,
        /// non-empty GUID. Each member then gets its group's list. Blocks without a GUID are not
        /// visited, so any synchronized list they already had is left as it was.
        /// </summary>
        public void RefreshAllSynchroLists()
        {
            try
            {
                Dictionary<string, List<ILogicTleBlock>> lResults = new Dictionary<string, List<ILogicTleBlock>>();
                foreach (ILogicTleTrack lTrack in m_TrackList)
                {
                    foreach (ILogicTleBlock lBlock in lTrack.BlockList)
                    {
                        if (lBlock != null && lBlock.Elem != null && lBlock.Elem.SynchronizeGUID.Value != null && lBlock.Elem.SynchronizeGUID.IsNull == false &&  lBlock.Elem.SynchronizeGUID.Value != "")
                        {
                            if (lResults.ContainsKey(lBlock.Elem.SynchronizeGUID.Value) == false)
                            {
                                lResults.Add(lBlock.Elem.SynchronizeGUID, null);
                            }
                            // The key is first added with a null list and replaced with a real
                            // list before the first Add, so every stored group ends up non-null.
                            if (lResults[lBlock.Elem.SynchronizeGUID] == null)
                            {
                                lResults[lBlock.Elem.SynchronizeGUID] = new List<ILogicTleBlock>();
                            }
                            lResults[lBlock.Elem.SynchronizeGUID].Add(lBlock);


                        }
                    }
                }
                // All members of a group receive the same list instance, so a later change to that
                // list is seen by every member.
                foreach (string lKey in lResults.Keys)
                {
                    foreach (ILogicTleBlock lBlock in lResults[lKey])
                    {
                        if (lBlock != null && lBlock.Elem != null)
                        {
                            lBlock.SetSynchronizedBlocks(lResults[lKey]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Caches of tag selections built from block elements. The GPI and locator caches are
        /// rebuilt by their ForceRefresh methods; in this class the GPI FX cache is filled only by
        /// Clone.
        /// </summary>
        private List<ILogicTleTagSelection> m_TagGPIList;
        public List<ILogicTleTagSelection> TagGPIList { get { return m_TagGPIList; } }
        private List<ILogicTleTagSelection> m_TagGPIFXList;
        public List<ILogicTleTagSelection> TagGPIFXList { get { return m_TagGPIFXList; } }
        private List<ILogicTleTagSelection> m_LocatorList;
        public List<ILogicTleTagSelection> LocatorList { get { return m_LocatorList; } }

        /// <summary>
        /// Rebuilds the GPI cache with one selection per TagsGPI entry of each block, in track then
        /// block order. It returns false whether or not the rebuild succeeds.
        /// </summary>
        public bool TagGPIListForceRefresh()
        {
            ILogicTleTagSelection lTagRef = null;
            try
            {
                // Clearing in place keeps the same list object, so callers that already hold
                // TagGPIList see the rebuilt content.
                if (m_TagGPIList != null)
                {
                    m_TagGPIList.Clear();
                }
                else
                {
                    m_TagGPIList = new List<ILogicTleTagSelection>();
                }
                foreach (ILogicTleTrack lTrack in m_TrackList)
                {
                    foreach (ILogicTleBlock lBlock in lTrack.BlockList)
                    {
                        if (lBlock != null && lBlock.Elem != null && lBlock.Elem.TagsGPI != null)
                        {
                            foreach (ILogicDataTimelineTag lTag in lBlock.Elem.TagsGPI)
                            {
                                lTagRef = LogicFactory.Instance.CreateITleTagSelection("TagGPIListForceRefresh", lTag, lBlock);
                                m_TagGPIList.Add(lTagRef);
                            }
                        }
                    }
                  
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Same rebuild as the GPI cache, built from each element's Locators; it also returns false
        /// in every case.
        /// </summary>
        public bool LocatorListForceRefresh()
        {
            ILogicTleTagSelection lTagRef = null;
            try
            {
                if (m_LocatorList != null)
                {
                    m_LocatorList.Clear();
                }
                else
                {
                    m_LocatorList = new List<ILogicTleTagSelection>();
                }
                foreach (ILogicTleTrack lTrack in m_TrackList)
                {
                    foreach (ILogicTleBlock lBlock in lTrack.BlockList)
                    {
                        if (lBlock != null && lBlock.Elem != null && lBlock.Elem.Locators != null)
                        {
                            foreach (ILogicDataTimelineTag lTag in lBlock.Elem.Locators)
                            {
                                lTagRef = LogicFactory.Instance.CreateITleTagSelection("LocatorListForceRefresh", lTag, lBlock);
                                m_LocatorList.Add(lTagRef);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Finds the first cached GPI selection whose tag matches _tag on IRQIn, Offset, SerialNum,
        /// TimelineNum, TrackNum, Type and Param contents. Entries with a null Tag are skipped.
        /// </summary>
        public bool TagGPIListContains(ILogicDataTimelineTag _tag, out ILogicTleTagSelection _elem) 
        {
            _elem = null;
            try
            {
                foreach (ILogicTleTagSelection lTest in m_TagGPIList)
                {
                    ILogicDataTimelineTag lInitial = lTest.Tag;
                    if (lInitial != null)
                    {
                        if (lInitial.IRQIn.Value == _tag.IRQIn.Value
                            && lInitial.Offset.Value == _tag.Offset.Value
                            && lInitial.SerialNum.Value == _tag.SerialNum.Value
                            && lInitial.TimelineNum.Value == _tag.TimelineNum.Value
                            && lInitial.TrackNum.Value == _tag.TrackNum.Value
                            && lInitial.Type.Value == _tag.Type.Value
                            && LogicStatic.Instance.TimelineEdit.CompareArrays(lInitial.Param, _tag.Param) == true)
                        {
                            _elem = lTest;
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Same field-by-field match over the GPI FX cache, but without the null Tag guard; a null
        /// entry throws, is logged, and the method returns false.
        /// </summary>
        public bool TagGPIFXListContains(ILogicDataTimelineTag _tag, out ILogicTleTagSelection _elem)
        {
            _elem = null;
            try
            {
                foreach (ILogicTleTagSelection lTest in m_TagGPIFXList)
                {
                    ILogicDataTimelineTag lInitial = lTest.Tag;
                    if (lInitial.IRQIn.Value == _tag.IRQIn.Value
                        && lInitial.Offset.Value == _tag.Offset.Value
                        && lInitial.SerialNum.Value == _tag.SerialNum.Value
                        && lInitial.TimelineNum.Value == _tag.TimelineNum.Value
                        && lInitial.TrackNum.Value == _tag.TrackNum.Value
                        && lInitial.Type.Value == _tag.Type.Value
                        && LogicStatic.Instance.TimelineEdit.CompareArrays(lInitial.Param, _tag.Param) == true)
                    {
                        _elem = lTest;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Matches locators on IRQIn, Offset and the locator's ElementType, Color and ElementId.
        /// Entries where either ExtendedType is null are skipped, and an ExtendedType of another
        /// type fails the cast and gives false.
        /// </summary>
        public bool LocatorListContains(ILogicDataTimelineTag _tag, out ILogicTleTagSelection _elem)
        {
            _elem = null;
            try
            {
                foreach (ILogicTleTagSelection lTest in m_LocatorList)
                {
                    if (lTest.Tag.ExtendedType != null && _tag.ExtendedType != null)
                    {
                        ILogicDataTimelineTag lInitial = lTest.Tag;
                        ILogicDataLocatorsLocator lInitialExt = (ILogicDataLocatorsLocator)lInitial.ExtendedType;
                        ILogicDataLocatorsLocator lExt = (ILogicDataLocatorsLocator)_tag.ExtendedType;
                        if (lInitial.IRQIn.Value == _tag.IRQIn.Value
                            && lInitial.Offset.Value == _tag.Offset.Value
                            && lInitialExt.ElementType.Value == lExt.ElementType.Value
                            && lInitialExt.Color.Value == lExt.Color.Value
                            && lInitialExt.ElementId.Value == lExt.ElementId.Value)
                        {
                            _elem = lTest;
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        #region Clone

        /// <summary>
        /// Clone the current object
        /// </summary>
        /// <returns>Cloned TleNode</returns>
        public object Clone()
        {
            // Builds a copy through the factory. Time codes are deep-copied, except StartTC, and
            // tracks are cloned. The audio configuration, StartTC, timeline reference and Parent
            // are shared with the source.
            ILogicTleTimeline lClone = null;
            try
            {
                // Created with the same format; the constructor gives the copy empty tag caches,
                // which are filled further down.
                lClone = LogicFactory.Instance.CreateITleTimeline("Clone", m_Format);

                if (m_OtherTCs != null)
                {
                    lClone.OtherTCs = new TimeCode[m_OtherTCs.Length];
                    for (int i = 0; i < m_OtherTCs.Length; i++)
                    {
                        if (m_OtherTCs[i] != null)
                        {
                            lClone.OtherTCs[i] = (TimeCode)m_OtherTCs[i].Clone();
                        }
                    }
                }
                
                lClone.AudioConfiguration = m_AudioConfiguration;
                lClone.CurrentZoom = m_CurrentZoom;
                lClone.MarkINTC = (m_MarkINTC == null) ? null : (TimeCode)m_MarkINTC.Clone();
                lClone.MarkOUTTC = (MarkOUTTC == null) ? null : (TimeCode)m_MarkOUTTC.Clone();
                lClone.NowLineTC = (NowLineTC == null) ? null : (TimeCode)m_NowLineTC.Clone();
                lClone.PollingThreadSpeed = m_PollingThreadSpeed;
                lClone.SpeedD = m_SpeedD;
                lClone.SpeedN = m_SpeedN;
                // StartTC is assigned as the same instance, so changing its value through either
                // timeline is seen by both.
                lClone.StartTC = m_StartTC;
                lClone.TimeLineReference = m_TimeLineReference;
                lClone.ZoomIN = m_ZoomIN;
                lClone.ZoomOUT = m_ZoomOUT;
                // EstimatedDuration may be null, like LastEditedTransition below.
                lClone.EstimatedDuration = (m_EstimatedDuration == null) ? null : (TimeCode)m_EstimatedDuration.Clone();
                if (m_LastEditedTransition != null)
                {
                    lClone.LastEditedTransition = (TimeCode)m_LastEditedTransition.Clone();
                }
                else
                    lClone.LastEditedTransition = null;

                // Each cloned track is re-parented to the copy and pointed at it as its timeline,
                // so navigation from a cloned track never leads back to the source.
                lClone.TrackList = new List<ILogicTleTrack>();
                if (m_TrackList != null)
                {
                    ILogicTleTrack lCloneTrack = null;
                    foreach (ILogicTleTrack lTrack in m_TrackList)
                    {
                        lCloneTrack = (ILogicTleTrack)lTrack.Clone();
                        lCloneTrack.Parent = lClone;
                        lCloneTrack.TimeLine = lClone;
                        lClone.TrackList.Add(lCloneTrack);
                    }
                }
                // Tag selections are rebuilt from the cloned tracks so they refer to the cloned
                // blocks, not the source's. Unlike TagGPIListForceRefresh, this pass also fills
                // the GPI FX cache from TagsEffectGPI.
                List<ILogicTleTagSelection> lTempGPI = new List<ILogicTleTagSelection>();
                List<ILogicTleTagSelection> lTempGPIFX = new List<ILogicTleTagSelection>();
                List<ILogicTleTagSelection> lTempLocator = new List<ILogicTleTagSelection>();
                foreach (ILogicTleTrack lTrack in lClone.TrackList)
                {
                    foreach (ILogicTleBlock lBlock in lTrack.BlockList)
                    {
                        if (lBlock != null && lBlock.Elem != null && lBlock.Elem.TagsGPI != null && lBlock.Elem.TagsGPI.Count > 0)
                        {
                            foreach (ILogicDataTimelineTag lTag in lBlock.Elem.TagsGPI)
                            {
                                lTempGPI.Add(LogicFactory.Instance.CreateITleTagSelection("Clone", lTag, lBlock));
                            }
                        }
                        if (lBlock != null && lBlock.Elem != null && lBlock.Elem.TagsEffectGPI != null && lBlock.Elem.TagsEffectGPI.Count > 0)
                        {
                            foreach (ILogicDataTimelineTag lTag in lBlock.Elem.TagsEffectGPI)
                            {
                                lTempGPIFX.Add(LogicFactory.Instance.CreateITleTagSelection("Clone", lTag, lBlock));
                            }
                        }
                        if (lBlock != null && lBlock.Elem != null && lBlock.Elem.Locators != null && lBlock.Elem.Locators.Count > 0)
                        {
                            foreach (ILogicDataTimelineTag lTag in lBlock.Elem.Locators)
                            {
                                lTempLocator.Add(LogicFactory.Instance.CreateITleTagSelection("Clone", lTag, lBlock));
                            }
                        }
                    }
                }

                // AddRange appends to the lists the copy already holds, which start empty for a
                // freshly built timeline.
                lClone.TagGPIList.AddRange(lTempGPI);
                lClone.TagGPIFXList.AddRange(lTempGPIFX);
                lClone.LocatorList.AddRange(lTempLocator);

                // Synchronization groups are rebuilt among the cloned blocks so that no copy stays
                // linked to a source block.
                lClone.RefreshAllSynchroLists();
                lClone.Parent = Parent;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // On failure this returns whatever was built so far, or null if the factory call
            // itself failed.
            return lClone;
        }

        #endregion

        /// <summary>
        /// Writes every track and block, with its element and element track fields, to the log
        /// between start and end banners.
        /// </summary>
        public void LogTimeLine()
        {
            try
            {
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "================== START FULL LOG TIMELINE =====================");
                foreach (ILogicTleTrack lTrack in this.TrackList)
                {
                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, "--- new track: " + lTrack.Num + " active: " + lTrack.Active + " muted: " + lTrack.Muted + " label: " + lTrack.Label + " labelmonos: " + lTrack.LabelMonos);
                    foreach (ILogicTleBlock lBlock in lTrack.BlockList)
                    {
                        // Block Elem is read without a null check, so a block without an element
                        // throws, logs the exception and ends the dump before the end banner.
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "BLOCK irq: " + lBlock.IRQIn + " irqdur: " + lBlock.IRQDuration + " flddur: " + lBlock.FieldDuration + " name: " + lBlock.ClipName + " track: " + lBlock.Track);
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "\tlimit: " + lBlock.ClipLimitIn + " " + lBlock.ClipLimitOut + " tc: " + lBlock.TCIn + " " + lBlock.TCOut + " spd: " + lBlock.SpeedN + "/" + lBlock.SpeedD);
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "\tB/LBC/LC: " + lBlock.IsBlackClip + " " + lBlock.IsLastBC + " " + lBlock.IsLastBlock + " online: " + lBlock.Online + " inptparam: " + lBlock.InPointParam + " outptparam: " + lBlock.OutPointParam + " realcut: " + lBlock.RealCutPoint + " tagbyte: " + lBlock.TagByte);
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "\tthumb: " + lBlock.ThumbPath + " fx: " + (lBlock.Effect == null ? "NULL" : lBlock.Effect.Type + "/" + lBlock.Effect.Pos + "/" + lBlock.Effect.GPIAdvance + "/" + lBlock.Effect.Duration) + " col: " + lBlock.ColorIndex);
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "\t\tELEM: " + lBlock.Elem.AudioTracks.Value + " " + lBlock.Elem.BackColor + " " + lBlock.Elem.Black.Value + lBlock.Elem.ClipID.Value + " " + lBlock.Elem.ClipLimitIn.Value + " " + lBlock.Elem.ClipLimitOut.Value + " " + lBlock.Elem.ClipLouthID.Value + " " + lBlock.Elem.ClipName + " " + lBlock.Elem.ClipProtectIn + " " + lBlock.Elem.ClipTCIn + " " + lBlock.Elem.ClipTCOut);
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "\t\t" + lBlock.Elem.EffectDuration.Value + " " + lBlock.Elem.EffectPos.Value + " " + lBlock.Elem.EffectType.Value + " " + lBlock.Elem.ElemLabel.Value + " " + lBlock.Elem.FieldShortIn.Value + " " + lBlock.Elem.FieldShortOut.Value + " " + lBlock.Elem.ForeColor + " " + lBlock.Elem.FreezeMode.Value + " " + lBlock.Elem.ID.Value + " " + lBlock.Elem.IRQDuration.Value + " " + lBlock.Elem.IRQIn.Value + " " + lBlock.Elem.LsmElemNum.Value + " " + lBlock.Elem.LsmID.Value + " " + lBlock.Elem.LsmSerialNum.Value + " " + lBlock.Elem.LsmTimeLineNum.Value + " " + lBlock.Elem.LsmTrackNum.Value);
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "\t\t" + lBlock.Elem.Muted.Value + " " + lBlock.Elem.NbChannelAV.Value + " " + lBlock.Elem.PercentageCopiing.Value + " " + lBlock.Elem.SourceTracks.Value + " " + lBlock.Elem.SpeedD.Value + " " + lBlock.Elem.SpeedN.Value + " " + lBlock.Elem.SQLStatus.Value + " " + lBlock.Elem.Status.Value + " " + lBlock.Elem.Synchro.Value + " " + lBlock.Elem.SynchronizeGUID.Value + " " + lBlock.Elem.TagSize.Value + " " + lBlock.Elem.TCIn.Value + " " + lBlock.Elem.TCOut.Value + " " + lBlock.Elem.TcTypeTransmitted.Value + " " + lBlock.Elem.TimelineTrackID.Value + " " + lBlock.Elem.TLVersion.Value + " " + lBlock.Elem.TypeMachine + " " + lBlock.Elem.UserType.Value + " " + lBlock.Elem.VideoFormat.Value);
                        // A missing element track is printed as NULL instead of throwing.
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "\t\tELEM TRACK: " + (lBlock.Elem.Track == null ? "NULL" : lBlock.Elem.Track.ID.Value + " " + lBlock.Elem.Track.LsmTimeLineNum.Value + " " + lBlock.Elem.Track.LsmTrackNum.Value + " " + lBlock.Elem.Track.Mute.Value + " " + lBlock.Elem.Track.Name.Value + " " + lBlock.Elem.Track.NumberOfElems.Value + " " + lBlock.Elem.Track.SQLStatus.Value + " " + lBlock.Elem.Track.TimelineID.Value + " " + lBlock.Elem.Track.TLVersion.Value + " " + lBlock.Elem.Track.TrackNumber.Value + " " + lBlock.Elem.Track.Type.Value + " " + lBlock.Elem.Track.VarID.Value));

                    }
                }
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "=================== END FULL LOG TIMELINE ======================");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
