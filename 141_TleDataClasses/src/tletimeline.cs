/*
 * Holds an editable in-memory timeline: tracks of TleBlock objects built from an
 * IpdDataObject.Timeline, plus the playback state (now line, mark in/out, speed, zoom) and three
 * lists of tag selections. LoadTimeLine walks each source track and lays its elements end to end
 * from a running per-track position. It returns null if any element's stored IRQIn differs from
 * that position or if a block's format does not match. Otherwise it builds the tracks, parents
 * them to the timeline, groups synchronized blocks and fills the tag lists. The query methods scan
 * m_TrackList and often index it by a block's Track number, so position i must hold track i.
 * Nearly every method catches its own exceptions, logs them under m_LogType and returns a default
 * instead of throwing.
 */
using IpdDataObject;
using RenlaNix;
using Log;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
namespace TleDataClasses
{
    /// <summary>
    /// A timeline node owning its tracks: UpdateTrackList and Clone set each track's Parent to the
    /// timeline. Parent is null after construction, and Clone copies it from the source.
    /// </summary>
    public class TleTimeLine : TleNode, ICloneable
    {
        /// <summary>
        /// Log category passed to every log call in this class, so all timeline messages and caught
        /// exceptions share one channel.
        /// </summary>
        private static int m_LogType = 22;

        /// <summary>
        /// Source data object that LoadTimeLine read. LoadDummyTimeLine leaves it null, and Clone
        /// gives the copy the same reference rather than a copy.
        /// </summary>
        private IpdDataObject.Timeline m_TimeLineReference;

        private List<TleTransition> m_TransitionSelectionBackup;

        private TimeLineObjects.TimeLineConstants.AudioConfiguration m_AudioConfiguration;

        /// <summary>
        /// Video format fixed at construction and exposed read-only; Clone and the tag overload of
        /// HasTransitionAtIRQ use it to build new TimeCode values.
        /// </summary>
        private byte m_Format;
        /// <summary>
        /// Set to IRQ 2 by the constructor. Clone hands the copy this same instance rather than a
        /// clone.
        /// </summary>
        private TimeCode m_FRAME;

        /// <summary>
        /// LoadTimeLine moves a start that falls on a later day back to day 1. Clone shares this
        /// instance rather than cloning it.
        /// </summary>
        private TimeCode m_StartTC;   //time-code at 0 seconds - may be 00:00:00:00 or may not
        /// <summary>
        /// Null after ResetNowLineMarkINMarkOutSpeed. The public setter logs changes, but the reset
        /// writes the field directly and logs nothing.
        /// </summary>
        private TimeCode m_NowLineTC;
        /// <summary>
        /// Clone copies this array slot by slot; null slots stay null in the copy.
        /// </summary>
        private TimeCode[] m_OtherTCs;
        /// <summary>
        /// Null means no IN mark. HasMark, HasMarks and the between-marks filters treat a null mark
        /// as "not set".
        /// </summary>
        private TimeCode m_MarkINTC;
        /// <summary>
        /// Null means no OUT mark. HasMarksTooSmall reads it without a null check and so returns
        /// false when it is unset.
        /// </summary>
        private TimeCode m_MarkOUTTC;

        /// <summary>
        /// Reset to 600 together with m_SpeedD; only stored, returned and cloned here.
        /// </summary>
        private int m_SpeedN;
        private int m_SpeedD;
        /// <summary>
        /// Reset to 125; only stored, returned and cloned in this class.
        /// </summary>
        private int m_PollingThreadSpeed;

        /// <summary>
        /// Not created by the constructor; UpdateTrackList or Clone fills it. Until then every
        /// query that scans it throws, logs and returns its default. The methods that index it by
        /// block.Track or a track number expect entry i to be track i, which holds when the load
        /// loops create TleTrack(i, ...) in order.
        /// </summary>
        private List<TleTrack> m_TrackList;

        private int m_ZoomIN;
        private int m_ZoomOUT;
        private int m_CurrentZoom;

        /// <summary>
        /// Copied from the source by LoadTimeLine and set to null by LoadDummyTimeLine; Clone
        /// clones it when present.
        /// </summary>
        private TimeCode m_EstimatedDuration;

        private TimeCode m_LastEditedTransition;

        /// <summary>
        /// Created empty by the constructor. LoadTimeLine and Clone append to it, and
        /// TagGPIListForceRefresh rebuilds it from the blocks.
        /// </summary>
        private List<TleTagSelection> m_TagGPIList;
        /// <summary>
        /// Filled only during LoadTimeLine and Clone; no force-refresh method here rebuilds it.
        /// </summary>
        private List<TleTagSelection> m_TagGPIFXList;
        /// <summary>
        /// Filled during LoadTimeLine and Clone, and rebuilt by LocatorListForceRefresh from each
        /// block's Locators.
        /// </summary>
        private List<TleTagSelection> m_LocatorList;

        /// <summary>
        /// Backing delegate for eTimeLineUpdated. Add and remove are marked Synchronized, which
        /// locks on this instance, so concurrent subscriptions do not lose handlers.
        /// </summary>
        private EventHandler TimeLineUpdatedEventHandlers;
        /// <summary>
        /// Raised only through RaiseTimeLineUpdated; the timeline is the sender and the args carry
        /// no data.
        /// </summary>
        public event EventHandler eTimeLineUpdated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                TimeLineUpdatedEventHandlers += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                TimeLineUpdatedEventHandlers -= value;
            }
        }

        //-----------------------------------
        public IpdDataObject.Timeline TimeLineReference
        {
            get
            {
                return m_TimeLineReference;
            }
            set
            {
                m_TimeLineReference = value;
            }
        }

        //-----------------------------------
        public List<TleTransition> TransitionSelectionBackup
        {
            get
            {
                return m_TransitionSelectionBackup;
            }
            set
            {
                m_TransitionSelectionBackup = value;
            }
        }

        //-----------------------------------
        public TimeLineObjects.TimeLineConstants.AudioConfiguration AudioConfiguration
        {
            get
            {
                return m_AudioConfiguration;
            }
            set
            {
                m_AudioConfiguration = value;
            }
        }

        //-----------------------------------
        public byte Format
        {
            get
            {
                return m_Format;
            }
        }
        public TimeCode FRAME
        {
            get
            {
                return m_FRAME;
            }
        }

        public TimeCode StartTC
        {
            get
            {
                return m_StartTC;
            }
            set
            {
                m_StartTC = value;
            }
        }

        public TimeCode NowLineTC
        {
            get
            {
                return m_NowLineTC;
            }
            set
            {
                // Stores and logs only when the value differs from the current one, so reassigning
                // the same position adds nothing to the log.
                if (m_NowLineTC != value)
                {
                    m_NowLineTC = value;
                    Log.CLog.Log.AddLog(m_LogType, ">>>>> m_NowLineTC value = " + m_NowLineTC + " (" + m_NowLineTC.Day + ")");
                }
            }
        }

        public TimeCode[] OtherTCs
        {
            get
            {
                return m_OtherTCs;
            }
            set
            {
                m_OtherTCs = value;
            }
        }

        public TimeCode MarkINTC
        {
            get
            {
                return m_MarkINTC;
            }
            set
            {
                m_MarkINTC = value;
            }
        }

        public TimeCode MarkOUTTC
        {
            get
            {
                return m_MarkOUTTC;
            }
            set
            {
                m_MarkOUTTC = value;
            }
        }

        public int SpeedN
        {
            get
            {
                return m_SpeedN;
            }
            set
            {
                m_SpeedN = value;
            }
        }

        public int SpeedD
        {
            get
            {
                return m_SpeedD;
            }
            set
            {
                m_SpeedD = value;
            }
        }

        //-----------------------------------
        public int PollingThreadSpeed
        {
            get
            {
                return m_PollingThreadSpeed;
            }
            set
            {
                m_PollingThreadSpeed = value;
            }
        }

        //-----------------------------------
        public List<TleTrack> TrackList
        {
            get
            {
                return m_TrackList;
            }
            set
            {
                m_TrackList = value;
            }
        }

        //-----------------------------------
        public int ZoomIN
        {
            get
            {
                return m_ZoomIN;
            }
            set
            {
                m_ZoomIN = value;
            }
        }
        public int ZoomOUT
        {
            get
            {
                return m_ZoomOUT;
            }
            set
            {
                m_ZoomOUT = value;
            }
        }
        public int CurrentZoom
        {
            get
            {
                return m_CurrentZoom;
            }
            set
            {
                m_CurrentZoom = value;
            }
        }

        //-----------------------------------
        public TimeCode EstimatedDuration
        {
            get
            {
                return m_EstimatedDuration;
            }
            set
            {
                m_EstimatedDuration = value;
            }
        }

        //-----------------------------------
        public TimeCode LastEditedTransition
        {
            get
            {
                return m_LastEditedTransition;
            }
            set
            {
                m_LastEditedTransition = value;
            }
        }
        //-----------------------------------

        public void RaiseTimeLineUpdated()
        {
            // Invokes the whole multicast list with this timeline as sender. If a handler throws,
            // the exception is logged and any handlers after it in the list do not run.
            try
            {
                if (TimeLineUpdatedEventHandlers != null)
                {
                    TimeLineUpdatedEventHandlers(this, new EventArgs());
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        ///<param name="_format">Video format.</param>
        public TleTimeLine(byte _format)
        {
            // Sets up a timeline with StartTC at IRQ 0, FRAME at IRQ 2, empty tag lists and reset
            // marks and speeds. m_TrackList stays null until UpdateTrackList is called.
            m_Format = _format;
            m_StartTC = new TimeCode(_format);
            m_StartTC.SetIRQ(0);
            m_FRAME = new TimeCode(_format);            
            m_FRAME.SetIRQ(2);
            m_TagGPIList = new List<TleTagSelection>();
            m_TagGPIFXList = new List<TleTagSelection>();
            m_LocatorList = new List<TleTagSelection>();

            ResetNowLineMarkINMarkOutSpeed();
            Parent = null;
        }

        //-----------------------------------
        //create & load the timeline data into a new TleTimeLine
        public static TleTimeLine LoadTimeLine(IpdDataObject.Timeline _timeLine)
        {
            // Builds a TleTimeLine from a data-object timeline and returns it. It returns null if
            // any element position is inconsistent, if a block has a mismatched format with
            // nonzero Status, or on any exception. Tag selections are collected in local lists and
            // attached only after all tracks pass, so a rejected load leaves nothing half-filled.
            TleBlock block;
            TleTrack track;

            IpdDataObject.TimelineElem mdl;
            IpdDataObject.TimelineTrack srcTrk;
            List<TleTagSelection> tagGPIList = new List<TleTagSelection>();
            List<TleTagSelection> tagGPIFXList = new List<TleTagSelection>();
            List<TleTagSelection> tagLocatorList = new List<TleTagSelection>();
            string msg = "";
            TleTimeLine timeLine;

            try
            {
                // same video format between the timeline and the timeline tracks.
                byte format = (byte)_timeLine.VideoFormat;

                // One block list collects the blocks of every track; each block remembers its own
                // track index.
                List<TleBlock> tleBlockList = new List<TleBlock>();
                List<TleTrack> tleTrackList = new List<TleTrack>();

                timeLine = new TleTimeLine(format);

                //manage the IN and OUT TimeCode values//
                if (_timeLine.InitialTC != null && !_timeLine.InitialTC.IsNull)
                {
                    // A format mismatch on the initial time code is only logged; loading continues
                    // with the timeline's own format.
                    if ((byte)_timeLine.InitialTC.Value.VideoFormat != format)
                    {
                        Log.CLog.Log.AddError(m_LogType, "LoadTimeLine -> (byte)_timeLine.InitialTC.Value.VideoFormat != format (" + (byte)_timeLine.InitialTC.Value.VideoFormat + " & " + format + ")");
                    }
                    // A clone, so the day correction below cannot alter the source object's time
                    // code.
                    timeLine.StartTC = (TimeCode)_timeLine.InitialTC.Value.Clone();

                    //Support multiday timeline
                    //istart TC can start at 05H00
                    if (timeLine.StartTC.Day > 1)
                    {
                        // Moves a multiday start back onto day 1 while keeping its time of day.
                        // For example, a StartTC on Day 3 loses GetFrameInADay(format) × 2 frames.
                        uint FrameInADay;
                        FrameInADay = TimeCode.GetFrameInADay((byte)format);
                        FrameInADay *= (uint)(timeLine.StartTC.Day - 1);
                        timeLine.StartTC -= FrameInADay; // Decrease StartTC to have 0 frame
                    }
                }
                else
                {//the time-code starts at 00:00:00:00
                    // Without a usable initial time code, the timeline is taken to start at IRQ 0.
                    timeLine.StartTC = new TimeCode(format);
                    timeLine.StartTC.SetIRQ(0);
                }

                // Keeps at most ten mismatch messages plus one "..." marker, so a badly broken
                // timeline cannot grow this list without bound.
                List<string> badTCList = new List<string>();
                for (int tleTrkIndx = 0; tleTrkIndx < _timeLine.Tracks.Count; tleTrkIndx++)
                {
                    srcTrk = _timeLine.Tracks[tleTrkIndx];

                    // Each track restarts its running position from a fresh copy of TimeCode.Empty
                    // in the timeline's format. Element positions are therefore expected to be
                    // contiguous from that origin in every track.
                    TimeCode curTC = (TimeCode)TimeCode.Empty.Clone();
                    curTC.VideoFormat = (RenlaNix.CIPRemoteConstants.LSM_Video)format;

                    for (int srcElemIndex = 0; srcElemIndex < srcTrk.Elems.Count; srcElemIndex++)
                    {
                        mdl = srcTrk.Elems[srcElemIndex];

                        // Builds the diagnostic text, including the expected position and the
                        // element's stored IRQIn in hexadecimal, which is logged for every element
                        // and stored when the element is misplaced.
                        if (mdl != null && mdl.IRQIn != null && curTC != null)
                        {
                            msg = "track:" + tleTrkIndx + " elem:" + srcElemIndex + " | ELEM ID = "
                            + mdl.ID + ", curTC = " + curTC + " (" + curTC.ToIRQWithDate().ToString("X") + "), ELEM IRQ = "
                            + mdl.IRQIn.Value.ToString("X") + ", TCin = " + mdl.TCIn + ", TCout = " + mdl.TCOut;
                        }
                        else
                        {
                            msg = "" + srcElemIndex + " | VALUE MISSING";
                        }

                        Log.CLog.Log.AddLog(m_LogType, "\t" + msg);
                        // The element's stored IRQIn must equal the running position, that is, the
                        // end of the previous element in the track. Example: if the first block's
                        // IRQDuration spans 250 units, the second element's IRQIn must be the
                        // track origin plus 250. A mismatch does not stop the loop; it rejects the
                        // whole load after all tracks are read.
                        if (curTC.ToIRQWithDate() != mdl.IRQIn.Value)
                        {
                            if (badTCList.Count < 10)
                            {
                                badTCList.Add(msg);
                            }
                            else if (badTCList.Count < 11)
                            {
                                badTCList.Add("...");
                            }
                        }
                        //elem 
                        block = new TleBlock(mdl, format, curTC, tleTrkIndx, mdl.SpeedN.Value, mdl.SpeedD.Value);
                        //manage tag GPI List
                        if (block != null && block.Elem != null && block.Elem.TagsGPI != null && block.Elem.TagsGPI.Count > 0)
                        {
                            // Each GPI, effect GPI and locator tag on the element becomes a
                            // TleTagSelection tied to the block that owns it, so later lookups can
                            // reach the block from the tag.
                            foreach (TimelineTag gpiTag in block.Elem.TagsGPI)
                            {
                                tagGPIList.Add(new TleTagSelection(gpiTag, block));
                            }
                        }
                        if (block != null && block.Elem != null && block.Elem.TagsEffectGPI != null && block.Elem.TagsEffectGPI.Count > 0)
                        {
                            foreach (TimelineTag gpiTag in block.Elem.TagsEffectGPI)
                            {
                                tagGPIFXList.Add(new TleTagSelection(gpiTag, block));
                            }
                        }
                        if (block != null && block.Elem != null && block.Elem.Locators != null && block.Elem.Locators.Count > 0)
                        {
                            foreach (TimelineTag gpiTag in block.Elem.Locators)
                            {
                                tagLocatorList.Add(new TleTagSelection(gpiTag, block));
                            }
                        }

                        // Marks the final element of each track. IsLastBC copies IsBlackClip, so a
                        // trailing black clip can be left out by GetBlocksBetweenPoints and is
                        // always skipped by GetExtremePoints.
                        if (srcElemIndex == srcTrk.Elems.Count - 1)
                        {
                            block.IsLastBlock = true;
                            block.IsLastBC = block.IsBlackClip;
                        }

                        // A block is kept if TleUtil.CheckFormats accepts its field-duration
                        // format, or if its element Status is 0. Any other block aborts the whole
                        // load with null.
                        if (TleUtil.CheckFormats((byte)block.FieldDuration.VideoFormat, format) || (block.Elem.Status.Value == 0))
                        {
                            //Add to the track element list
                            tleBlockList.Add(block);
                        }
                        else
                        {//inconsistence of video format in elements
                            return null;
                        }

                        //update the timecode
                        curTC += block.IRQDuration;
                    }
                }
                // Any recorded position mismatch rejects the timeline with null, even though every
                // block was built.
                if (badTCList.Count > 0)
                {
                    msg = "Inconsistent element TC's in timeline:\n\n" +
                        "";
                    foreach (String it in badTCList)
                    {
                        msg = msg + it + "\n";
                    }
                    return null;
                }

                // Every track receives the same combined block list; tracks are numbered by their
                // position in the source.
                for (int i = 0; i < _timeLine.Tracks.Count; i++)
                {
                    track = new TleTrack(i, timeLine);
                    //Block has in memory the listes (BlockList) of TLTrack, we fill each TLTrack with the blocklist
                    track.UpdateBlockList(tleBlockList);
                    tleTrackList.Add(track);
                }

                //Put in memory this list
                timeLine.UpdateTrackList(tleTrackList);

                //set the memory
                timeLine.AudioConfiguration = (TimeLineObjects.TimeLineConstants.AudioConfiguration)_timeLine.AudioConfiguration.Value;
                // Set before RefreshAllSynchroLists and the tag appends so the timeline is fully
                // linked to its source before grouping.
                timeLine.TimeLineReference = _timeLine;
                // Must follow UpdateTrackList: the grouping scans m_TrackList and indexes it by
                // each block's Track number to check for video tracks.
                timeLine.RefreshAllSynchroLists();
                // Appends to the lists the constructor created empty, so any existing references
                // to those lists see the new entries.
                timeLine.TagGPIList.AddRange(tagGPIList);
                timeLine.TagGPIFXList.AddRange(tagGPIFXList);
                timeLine.LocatorList.AddRange(tagLocatorList);

                //Manage estimated duration
                timeLine.EstimatedDuration = _timeLine.EstimatedDuration.Value;

                // Done last, once each track holds its blocks and its parent timeline.
                foreach (TleTrack tk in timeLine.TrackList)
                {
                    tk.UpdateTrackLabelMonos();
                }
                return timeLine;
            }
            catch (Exception exc)
            {
                // Any exception, for example a missing AudioConfiguration or EstimatedDuration
                // value, is logged and reported to the caller as null.
                Log.CLog.Log.AddException(m_LogType, exc);
                return null;
            }
        }

        //-----------------------------------
        public static TleTimeLine LoadDummyTimeLine(int _tracks, int _elems, byte _format)
        {
            // Builds a random test timeline with _tracks × _elems blank-free elements at speed
            // 100/100, Status 1 and the given format. It has no source reference and no estimated
            // duration. Built blocks go through the same TleBlock and TleTrack path as
            // LoadTimeLine.
            TleBlock block;
            TleTrack track;
            List<TleTagSelection> tagGPIList = new List<TleTagSelection>();

            byte format;
            TimeCode curIRQ;

            TleTimeLine timeLine;
            List<TleBlock> trackElements = new List<TleBlock>();
            List<TleTrack> trackList = new List<TleTrack>();

            Random rnd = new Random();
            TimeCode maxElemDur = new TimeCode(_format);
            TimeCode minElemDur = new TimeCode(_format);
            // Thirty minutes is used both as the upper bound for the random time of day and as the
            // trim applied to clip TC in and out.
            TimeCode dummyTimeInDay = new TimeCode(_format); //00:30:00;00

            try
            {
                format = _format;

                timeLine = new TleTimeLine(format);
                timeLine.StartTC = new TimeCode(format);
                timeLine.StartTC.SetIRQ(0);

                // Random element durations fall between these two and ten minute bounds.
                minElemDur.AddMinute(2);
                maxElemDur.AddMinute(10);
                dummyTimeInDay.AddMinute(30);

                for (int srcTrkIndex = 0; srcTrkIndex < _tracks; srcTrkIndex++)
                {
                    curIRQ = (TimeCode)TimeCode.Empty.Clone();
                    curIRQ.VideoFormat = (RenlaNix.CIPRemoteConstants.LSM_Video)timeLine.Format;

                    for (int j = 0; j < _elems; j++)
                    {
                        //Duration
                        TimeCode out0 = new TimeCode(_format);
                        // Random.Next excludes its upper bound, so durations range from the
                        // 2-minute IRQ value up to one unit below the 10-minute value.
                        out0.SetIRQ((uint)rnd.Next((int)minElemDur.ToIRQWithDate(), (int)maxElemDur.ToIRQWithDate()));

                        //Time in day
                        TimeCode timeInDay = new TimeCode(_format);
                        timeInDay.SetIRQ((uint)rnd.Next((int)((int)minElemDur.ToIRQWithDate()), (int)(dummyTimeInDay.ToIRQWithDate())));
                        // Clip start is yesterday at a random time between 00:00:00 and 14:59:59,
                        // built as a non-drop-frame time code.
                        DateTime timeInDay2 = System.DateTime.Today.AddDays(-1);
                        timeInDay2 = timeInDay2.AddHours(rnd.Next(15));
                        timeInDay2 = timeInDay2.AddMinutes(rnd.Next(60));
                        timeInDay2 = timeInDay2.AddSeconds(rnd.Next(60));
                        TimeCode out1 = new TimeCode(timeInDay2, 0, false, _format, RenlaNix.CIPRemoteConstants.TC_TYPE.NDF);

                        //elem dummy
                        IpdDataObject.TimelineElem mdl = new IpdDataObject.TimelineElem();
                        mdl.Black.Value = false;
                        mdl.ClipID.Value = rnd.Next();
                        ((DataPrimitif<TimeCode>)mdl.ClipLimitIn).Value = out1;
                        ((DataPrimitif<TimeCode>)mdl.ClipLimitOut).Value = _tracks > 0 ? out0 : null;
                        mdl.ClipLouthID.Value = "AZERTY";
                        mdl.ClipProtectIn.Value = -1;
                        ((DataPrimitif<TimeCode>)mdl.ClipTCIn).Value = TimeCode.AddTimeCode(((DataPrimitif<TimeCode>)mdl.ClipLimitIn).Value, dummyTimeInDay);
                        ((DataPrimitif<TimeCode>)mdl.ClipTCOut).Value = TimeCode.SubTimeCode(((DataPrimitif<TimeCode>)mdl.ClipLimitOut).Value, dummyTimeInDay);
                        mdl.EffectDuration.Value = 0;
                        mdl.EffectPos.Value = 0;
                        mdl.EffectType.Value = 0;
                        mdl.ElemLabel.Value = "TEST";
                        mdl.ID.Value = rnd.Next(100000);
                        // The position moves forward by two minutes before each element, and by
                        // the block duration after it. Elements therefore sit with two-minute
                        // gaps, the first starting at Empty plus two minutes, unlike the
                        // contiguous layout LoadTimeLine requires.
                        curIRQ.AddMinute(2);//look for random display
                        mdl.IRQIn.Value = ((TimeCode)curIRQ.Clone()).ToIRQWithDate();
                        mdl.LsmElemNum.Value = (uint)rnd.Next(1, int.MaxValue);
                        mdl.LsmID.Value = rnd.Next(1, 100) + "/" + rnd.Next(1, 100);
                        mdl.LsmSerialNum.Value = rnd.Next(10000, 100000);
                        mdl.LsmTimeLineNum.Value = (ushort)rnd.Next(1, 100);
                        mdl.Muted.Value = 0;
                        mdl.NbChannelAV.Value = RenlaNix.CIPRemoteConstants.AssetItemSLSMType.Full;
                        mdl.SpeedD.Value = 100;
                        mdl.SpeedN.Value = 100;
                        mdl.SQLStatus.Value = RenlaNix.CIPRemoteConstants.SQLStatus.valid;
                        mdl.Status.Value = 1;
                        ((DataPrimitif<TimeCode>)mdl.TCIn).Value = (TimeCode)((DataPrimitif<TimeCode>)mdl.ClipTCIn).Value.Clone();
                        ((DataPrimitif<TimeCode>)mdl.TCOut).Value = (TimeCode)((DataPrimitif<TimeCode>)mdl.ClipTCOut).Value.Clone();
                        mdl.Track = null;
                        mdl.TypeMachine = RenlaNix.CIPRemoteConstants.TypeMachine.DDR;
                        mdl.VideoFormat.Value = format;

                        //elem (old constructor)
                        block = new TleBlock(mdl, mdl.VideoFormat.Value, curIRQ, srcTrkIndex, mdl.SpeedN.Value, mdl.SpeedD.Value);
                        //manage tag GPI List
                        if (block != null && block.Elem != null && block.Elem.TagsGPI != null && block.Elem.TagsGPI.Count > 0)
                        {
                            foreach (TimelineTag gpiTag in block.Elem.TagsGPI)
                            {
                                tagGPIList.Add(new TleTagSelection(gpiTag, block));
                            }
                        }

                        //Add to the track element list
                        trackElements.Add(block);

                        //update the timecode
                        curIRQ += block.IRQDuration;
                    }
                }

                // Each track again receives the combined list of blocks from every track.
                for (int i = 0; i < _tracks; i++)
                {
                    track = new TleTrack(i, timeLine);
                    track.UpdateBlockList(trackElements);
                    trackList.Add(track);
                }
                timeLine.UpdateTrackList(trackList);
                // Fixed audio configuration for the dummy timeline.
                timeLine.AudioConfiguration = TimeLineObjects.TimeLineConstants.AudioConfiguration.Mix_8_1_2;
                timeLine.TimeLineReference = null;
                timeLine.RefreshAllSynchroLists();
                // No estimated duration is set for the dummy timeline.
                timeLine.EstimatedDuration = null;
                foreach (TleTrack tk in timeLine.TrackList)
                {
                    tk.UpdateTrackLabelMonos();
                }
                return timeLine;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
                return null;
            }
        }

        //-----------------------------------
        public bool HasMarks(TimeCode _min)
        {
            // True only when both marks exist and OUT minus IN, in Units, reaches _min. Example:
            // IN 100, OUT 150 is true for a _min of 50 and false for 60. A null _min throws and
            // yields false.
            try
            {
                return (m_MarkINTC != null && m_MarkOUTTC != null && (m_MarkOUTTC.Units - m_MarkINTC.Units >= _min.Units));
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return false;
        }

        public bool HasMarksTooSmall(TimeCode _min)
        {
            try
            {
                // With either mark unset, the subtraction throws, so the method returns false both
                // for a wide enough range and for a missing mark.
                return (m_MarkOUTTC.Units - m_MarkINTC.Units < _min.Units);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return false;
        }

        public bool HasMark(bool _in)
        {
            try
            {
                // Only checks presence of the requested mark; _in selects IN (true) or OUT
                // (false).
                if (_in)
                {
                    return m_MarkINTC != null;
                }
                else
                {
                    return m_MarkOUTTC != null;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return false;
        }

        /// <summary>
        /// Collects blocks from all tracks, or only active ones when _UseTrackSelection is set, in
        /// track then block order. _includeLastBC and _includeBC let the trailing black clip and
        /// other black clips through. If an exception occurs, the blocks gathered so far are
        /// returned.
        /// </summary>
        public List<TleBlock> GetBlocksBetweenPoints(TimeCode _in, TimeCode _out, bool _UseTrackSelection, bool _includePartiallyIncludedBlocks, bool _includeLastBC, bool _includeBC)
        {
            List<TleBlock> blocksBetween = new List<TleBlock>();
            try
            {
                TimeCode curBlockOut;

                foreach (TleTrack track in m_TrackList)
                {
                    if (track.Active || !_UseTrackSelection)
                    {
                        foreach (TleBlock block in track.BlockList)
                        {
                            // Strict mode keeps only blocks lying wholly inside [_in, _out].
                            // Example: a block from 100 to 200 with range 150–300 is excluded
                            // here, but included in partial mode because 200 > 150 and 100 < 300.
                            if (!_includePartiallyIncludedBlocks)
                            {
                                curBlockOut = block.IRQIn + block.IRQDuration;
                                if (block.IRQIn >= _in && curBlockOut <= _out && (!block.IsLastBC || _includeLastBC) && (!block.IsBlackClip || _includeBC))
                                {
                                    blocksBetween.Add(block);
                                }
                            }
                            else
                            {
                                curBlockOut = block.IRQIn + block.IRQDuration;
                                // Partial mode needs a true overlap: a block ending exactly at _in
                                // or starting exactly at _out is not included.
                                if (curBlockOut > _in && block.IRQIn < _out)
                                {
                                    if (!block.IsLastBC || _includeLastBC)
                                    {
                                        if (!block.IsBlackClip || _includeBC)
                                        {
                                            blocksBetween.Add(block);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return blocksBetween;
        }

        //Returns the extreme positions of a timeline
        public void GetExtremePoints(out TimeCode _in, out TimeCode _out)
        {
            // Outputs are set to null first so callers get defined values. Trailing black counts
            // and effects are ignored.
            _in = null;
            _out = null;
            try
            {
                GetExtremePoints(true, out _in, out _out, false);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Same as the two-argument form, but can extend the end for an effect on the following
        /// block.
        /// </summary>
        public void GetExtremePoints(out TimeCode _in, out TimeCode _out, bool _includeEffects)
        {
            _in = null;
            _out = null;
            try
            {
                GetExtremePoints(true, out _in, out _out, _includeEffects);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        //Returns the extreme positions of a timeline
        public void GetExtremePoints(bool _includeTrailingBlack, out TimeCode _in, out TimeCode _out)
        {
            // Lets the caller exclude trailing black clips; effects are ignored.
            _in = null;
            _out = null;
            try
            {
                GetExtremePoints(_includeTrailingBlack, out _in, out _out, false);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        //Returns the extreme positions of a timeline
        public void GetExtremePoints(bool _includeTrailingBlack, out TimeCode _in, out TimeCode _out, bool _includeEffects)
        {
            //if the timeline is empty this will return an empty timecode (inicialized to IRQ==0)
            _in = (TimeCode)TimeCode.Empty.Clone();
            // Returns two Empty clones when no block qualifies. The start is the earliest
            // first-block IRQIn over all tracks, assuming each BlockList is in time order. The end
            // is the latest block end found.
            _out = (TimeCode)TimeCode.Empty.Clone();
            TimeCode curBlockOut = (TimeCode)TimeCode.Empty.Clone();
            // MaxValue sentinel so any track's first block lowers it.
            TimeCode tempIn = (TimeCode)TimeCode.MaxValue.Clone();

            try
            {
                foreach (TleTrack track in m_TrackList)
                {
                    if (track.BlockList.Count > 0 && track.BlockList[0].IRQIn < tempIn)
                    {
                        tempIn = track.BlockList[0].IRQIn;
                    }
                    // Scans each track from its end and stops at the first eligible block whose
                    // end beats the running maximum. Blocks whose end is not beyond the current
                    // maximum are passed over.
                    for (int i = track.BlockList.Count - 1; i >= 0; i--)
                    {
                        // The last black clip is always skipped, whatever _includeTrailingBlack
                        // says.
                        if (!track.BlockList[i].IsLastBC)//skip last bc
                        {
                            if (!track.BlockList[i].IsBlackClip || _includeTrailingBlack)//when trailing bc, optionally skip them
                            {
                                if (track.BlockList[i].IRQIn + track.BlockList[i].IRQDuration > curBlockOut)
                                {
                                    curBlockOut = track.BlockList[i].IRQIn + track.BlockList[i].IRQDuration;


                                    //in case there is a transition, we need to search for it before setting OUT
                                    if (_includeEffects && i < track.BlockList.Count - 1 && track.BlockList[i + 1].Effect != null)
                                    {
                                        switch (track.BlockList[i + 1].Effect.Pos)
                                        {
                                            case TimeLineObjects.TimeLineConstants.EffectPosition.Start:
                                                {
                                                    TimeCode newcurBlockOut = new TimeCode(track.BlockList[i + 1].Effect.Duration.VideoFormat);
                                                    newcurBlockOut.SetIRQ((uint)track.BlockList[i + 1].Effect.Duration.ToIRQWithDate());
                                                    curBlockOut = TimeCode.AddTimeCode(curBlockOut, newcurBlockOut);
                                                    break;
                                                }
                                            case TimeLineObjects.TimeLineConstants.EffectPosition.End:
                                                {
                                                    //nothing to do here
                                                    break;
                                                }
                                            case TimeLineObjects.TimeLineConstants.EffectPosition.Middle:
                                                {
                                                    int durMulti2 = (int)track.BlockList[i + 1].Effect.Duration.ToIRQWithDate() / 2;
                                                    TimeCode durMulti2TC = new TimeCode(track.BlockList[i + 1].Effect.Duration.VideoFormat);

                                                    durMulti2TC.SetIRQ((uint)durMulti2);
                                                    curBlockOut = TimeCode.AddTimeCode(curBlockOut, durMulti2TC);
                                                    break;
                                                }
                                            default:
                                                {
                                                    break;
                                                }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                // Both sentinels must have moved. If a track holds only a last black clip, the
                // start moves but the end stays Empty, so the outputs remain the Empty clones.
                if (tempIn != TimeCode.MaxValue && curBlockOut != TimeCode.Empty)
                {
                    _in = tempIn;
                    _out = curBlockOut;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        //-----------------------------------
        public void ResetNowLineMarkINMarkOutSpeed()
        {
            try
            {
                // Writes fields directly, so clearing the now line does not go through the logging
                // setter.
                m_NowLineTC = null;
                m_MarkINTC = null;
                m_MarkOUTTC = null;
                m_SpeedN = 600;
                m_SpeedD = 600;
                m_PollingThreadSpeed = 125;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        //-----------------------------------
        public void UpdateTrackList(List<TleTrack> _trackList)
        {
            // Replaces the track list with a new list holding the given tracks and sets each
            // track's Parent. The caller's list object is not kept, so later changes to it do not
            // affect the timeline.
            try
            {
                m_TrackList = new List<TleTrack>();
                foreach (TleTrack track in _trackList)
                {
                    m_TrackList.Add(track);
                    track.Parent = this;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Matches blocks whose Track number appears in _tracks and whose element IRQIn equals
        /// _elem's. A track number listed twice adds the same block twice.
        /// </summary>
        public List<TleBlock> FindBlockFromElem(IpdDataObject.TimelineElem _elem, List<int> _tracks)
        {
            List<TleBlock> blocks = new List<TleBlock>();

            try
            {
                foreach (TleTrack track in m_TrackList)
                {
                    foreach (TleBlock block in track.BlockList)
                    {
                        foreach (int i in _tracks)
                        {
                            if (block.Track == i)
                            {
                                if (block.Elem.IRQIn == _elem.IRQIn)
                                {
                                    blocks.Add(block);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return blocks;
        }
        public List<TleBlock> FindBlockFromLouthID(string _louthID)
        {
            List<TleBlock> blocks = new List<TleBlock>();

            try
            {
                foreach (TleTrack track in m_TrackList)
                {
                    foreach (TleBlock block in track.BlockList)
                    {
                        // && binds tighter than ||. A block matches when its clip id equals
                        // _louthID, or when _louthID is empty and its id is not "@BLKCLP!".
                        // Example: an empty argument returns every block except those carrying
                        // that id.
                        if (block.Elem.ClipLouthID.Value == _louthID || _louthID == "" && block.Elem.ClipLouthID.Value != "@BLKCLP!")
                        {
                            blocks.Add(block);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return blocks;
        }

        /// <summary>
        /// Returns each matching track's Num, not its index in the list; an exception yields an
        /// empty list.
        /// </summary>
        public List<int> GetTracksByType(TleTrackType _type)
        {
            List<int> tracks = new List<int>();

            try
            {
                foreach (TleTrack track in m_TrackList)
                {
                    if (track.Type == _type)
                    {
                        tracks.Add(track.Num);
                    }
                }
                return tracks;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return new List<int>();
        }

        /// <summary>
        /// Returns true as soon as any listed track has a block at _tc whose Online flag is false.
        /// Tracks with no block at that time are ignored.
        /// </summary>
        public bool HasOfflineAtTC(TimeCode _tc, List<int> _tracks)
        {
            TleBlock block = null;
            try
            {
                //use all tracks if no tracks were given
                if (_tracks == null)
                {
                    // A null track list means every track; the caller's list is otherwise used as
                    // given.
                    _tracks = new List<int>();
                    foreach (TleTrack track in m_TrackList)
                    {
                        _tracks.Add(track.Num);
                    }
                }

                foreach (int trackNum in _tracks)
                {
                    // Stops at the first number beyond the list, so numbers after it in _tracks
                    // are not checked.
                    if (trackNum >= m_TrackList.Count)
                        break;

                    block = m_TrackList[trackNum].GetBlockAtTC(_tc);

                    if (block != null)
                    {
                        if (!block.Online)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return false;
        }

        /// <summary>
        /// Tests whether _tc falls inside the effect window of the block at _tc or of the block
        /// starting where that one ends. On an audio track only effect Type 2 counts; on other
        /// tracks any Type except 1 counts. Windows are End: [IRQIn − duration, IRQIn], Start:
        /// [IRQIn, IRQIn + duration], otherwise centred. Example: a centred effect of 50 at IRQIn
        /// 1000 covers 975 to 1025 inclusive.
        /// </summary>
        public bool HasTransitionAtIRQ(TimeCode _tc, int _track)
        {
            try
            {
                if (_tc == null)
                {
                    return false;
                }
                TimeCode curBlockOut, curBlockIn;

                List<TleBlock> blocks = new List<TleBlock>();
                TleBlock block = m_TrackList[_track].GetBlockAtTC(_tc);
                if (block != null) blocks.Add(block);

                // The following block is looked up at the exact end of the first block, which is
                // the start of the next one when blocks are contiguous.
                block = m_TrackList[_track].GetBlockAtTC(block.IRQIn + block.IRQDuration);
                if (block != null) blocks.Add(block);

                foreach (TleBlock candidateBlock in blocks)
                {
                    bool isAudioTrack = m_TrackList[candidateBlock.Track].Type == TleTrackType.Audio;
                    if (candidateBlock.Effect != null && ((isAudioTrack && candidateBlock.Effect.Type == 2) || (!isAudioTrack && candidateBlock.Effect.Type != 1)))
                    {
                        //compute in, out time codes
                        if (candidateBlock.Effect.Pos == TimeLineObjects.TimeLineConstants.EffectPosition.End)
                        {
                            curBlockIn = TimeCode.SubTimeCode(candidateBlock.IRQIn, candidateBlock.Effect.Duration);
                            curBlockOut = (TimeCode)candidateBlock.IRQIn.Clone();
                        }
                        else if (candidateBlock.Effect.Pos == TimeLineObjects.TimeLineConstants.EffectPosition.Start)
                        {
                            curBlockIn = (TimeCode)candidateBlock.IRQIn.Clone();
                            curBlockOut = TimeCode.AddTimeCode(candidateBlock.IRQIn, candidateBlock.Effect.Duration);
                        }
                        else
                        {
                            //should be middle
                            int durMulti2 = (int)(candidateBlock.Effect.Duration.ToIRQWithDate()) / 2;
                            // Half the duration by integer division on each side of the cut.
                            curBlockIn = candidateBlock.IRQIn - durMulti2;
                            curBlockOut = candidateBlock.IRQIn + durMulti2;
                        }

                        if (_tc >= curBlockIn && _tc <= curBlockOut)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return false;
        }

        /// <summary>
        /// Tests each given block's own IRQIn against its own effect window, using the same type
        /// and position rules as the time-code overload. Since IRQIn is an endpoint or the centre
        /// of every window, any block with a qualifying, non-negative-length effect yields true.
        /// </summary>
        public bool HasTransitionAtIRQ(TleBlock[] _blocks)
        {
            try
            {
                TimeCode curBlockOut, curBlockIn, _tc;
                foreach (TleBlock candidateBlock in _blocks)
                {
                    _tc = candidateBlock.IRQIn;
                    bool isAudioTrack = m_TrackList[candidateBlock.Track].Type == TleTrackType.Audio;
                    if (candidateBlock.Effect != null && ((isAudioTrack && candidateBlock.Effect.Type == 2) || (!isAudioTrack && candidateBlock.Effect.Type != 1)))
                    {
                        //compute in, out time codes
                        if (candidateBlock.Effect.Pos == TimeLineObjects.TimeLineConstants.EffectPosition.End)
                        {
                            curBlockIn = TimeCode.SubTimeCode(candidateBlock.IRQIn, candidateBlock.Effect.Duration);
                            curBlockOut = (TimeCode)candidateBlock.IRQIn.Clone();
                        }
                        else if (candidateBlock.Effect.Pos == TimeLineObjects.TimeLineConstants.EffectPosition.Start)
                        {
                            curBlockIn = (TimeCode)candidateBlock.IRQIn.Clone();
                            curBlockOut = TimeCode.AddTimeCode(candidateBlock.IRQIn, candidateBlock.Effect.Duration);
                        }
                        else
                        {
                            //should be middle
                            int durMulti2 = (int)(candidateBlock.Effect.Duration.ToIRQWithDate()) / 2;
                            curBlockIn = candidateBlock.IRQIn - durMulti2;
                            curBlockOut = candidateBlock.IRQIn + durMulti2;
                        }

                        if (_tc >= curBlockIn && _tc <= curBlockOut)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return false;
        }

        /// <summary>
        /// Gathers each tag's block and the block that follows it, without duplicates. It then
        /// tests every tag against every gathered block, not only its own, returning true on the
        /// first position inside a qualifying effect window.
        /// </summary>
        public bool HasTransitionAtIRQ(TleTagSelection[] _tags)
        {
            try
            {
                TimeCode curBlockOut, curBlockIn, _tc;
                List<TleBlock> blocks = new List<TleBlock>();
                TleBlock followingBlock;

                foreach (TleTagSelection tag in _tags)
                {
                    if (tag.block != null)
                    {
                        if (!blocks.Contains(tag.block))
                        {
                            blocks.Add(tag.block);
                        }

                        // The following block is the one at the tag block's end on the same track.
                        followingBlock = m_TrackList[tag.block.Track].GetBlockAtTC(tag.block.IRQIn + tag.block.IRQDuration);
                        if (followingBlock != null && !blocks.Contains(followingBlock))
                        {
                            blocks.Add(followingBlock);
                        }
                    }
                }


                foreach (TleTagSelection tag in _tags)
                {
                    foreach (TleBlock block in blocks)
                    {
                        _tc = new TimeCode(m_Format);
                        // The tag position is the block's TCIn plus the tag Offset, converted to
                        // IRQ by that block's TC2IRQ and placed in the timeline format.
                        _tc.SetIRQ(block.TC2IRQ(block.TCIn + tag.tag.Offset.Value));

                        bool isAudioTrack = m_TrackList[block.Track].Type == TleTrackType.Audio;
                        if (block.Effect != null && ((isAudioTrack && block.Effect.Type == 2) || (!isAudioTrack && block.Effect.Type != 1)))
                        {
                            //compute in, out time codes
                            if (block.Effect.Pos == TimeLineObjects.TimeLineConstants.EffectPosition.End)
                            {
                                curBlockIn = TimeCode.SubTimeCode(block.IRQIn, block.Effect.Duration);
                                curBlockOut = (TimeCode)block.IRQIn.Clone();
                            }
                            else if (block.Effect.Pos == TimeLineObjects.TimeLineConstants.EffectPosition.Start)
                            {
                                curBlockIn = (TimeCode)block.IRQIn.Clone();
                                curBlockOut = TimeCode.AddTimeCode(block.IRQIn, block.Effect.Duration);
                            }
                            else
                            {
                                //should be middle
                                int durMulti2 = (int)(block.Effect.Duration.ToIRQWithDate()) / 2;
                                curBlockIn = block.IRQIn - durMulti2;
                                curBlockOut = block.IRQIn + durMulti2;
                            }

                            if (_tc >= curBlockIn && _tc <= curBlockOut)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return false;
        }

        /// <summary>
        /// True when _tc equals the start of any block on the track, that is, when it sits on a
        /// cut, whether or not an effect is present. A bad track index throws and yields false.
        /// </summary>
        public bool IsTCOnTransition(TimeCode _tc, int _track)
        {
            try
            {
                foreach (TleBlock block in m_TrackList[_track].BlockList)
                {
                    if (_tc == block.IRQIn)
                    {
                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return false;
        }

        /// <summary>
        /// True only if every track has a block starting exactly at _tc. With zero tracks the flag
        /// array is empty and the result is true.
        /// </summary>
        public bool IsTCOnAllTransitions(TimeCode _tc)
        {
            try
            {
                bool[] blocked = new bool[m_TrackList.Count];
                for (int i = 0; i < blocked.Length; i++)
                {
                    blocked[i] = false;
                }

                for (int i = 0; i < m_TrackList.Count; i++)
                {
                    TleTrack track = m_TrackList[i];

                    foreach (TleBlock block in track.BlockList)
                    {
                        if (_tc == block.IRQIn)
                        {
                            blocked[i] = true;
                        }
                    }
                }
                for (int i = 0; i < blocked.Length; i++)
                {
                    if (!blocked[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return false;
        }

        /// <summary>
        /// Returns blocks whose LsmID names the given camera and user. With _btwInOut set and both
        /// marks present, blocks are dropped when TimeCode.IsG(start, MarkOUT) or TimeCode.IsS(end,
        /// MarkIN) holds. If either mark is missing, the filter is off.
        /// </summary>
        public List<TleBlock> GetBlocksWithCameraUser(char _camera, int _user, bool _useTrackSelection, bool _btwInOut)
        {
            List<TleBlock> blocksTimeLine = new List<TleBlock>();

            try
            {
                foreach (TleTrack track in m_TrackList)
                {
                    if (!_useTrackSelection || track.Active)
                    {
                        foreach (TleBlock block in track.BlockList)
                        {
                            if (!_btwInOut || m_MarkINTC == null || m_MarkOUTTC == null || (!TimeCode.IsG(block.IRQIn, m_MarkOUTTC) && !TimeCode.IsS(TimeCode.AddTimeCode(block.IRQIn, block.IRQDuration), m_MarkINTC)))
                            {
                                if (block.Elem != null && block.Elem.LsmID.Value != null)
                                {
                                    try
                                    {
                                        // LsmID is trimmed, upper-cased and split on '/'. The
                                        // camera is the last character of the first part, which
                                        // must be at least two characters; the user is the second
                                        // part parsed as an int. Example: "42/7" gives camera '2'
                                        // and user 7. Since the text is upper-cased, a lower-case
                                        // _camera letter never matches.
                                        string camUser = (block.Elem.LsmID.Value).Trim().ToUpper();
                                        string[] camUserParts = camUser.Split('/');

                                        if (camUserParts != null && camUserParts.Length == 2 && camUserParts[0].Length > 1)
                                        {
                                            char camera = camUserParts[0][camUserParts[0].Length - 1];
                                            int user = int.Parse(camUserParts[1]);

                                            if (camera == _camera && user == _user)
                                            {
                                                blocksTimeLine.Add(block);
                                            }
                                        }
                                    }
                                    catch
                                    { }
                                }
                            }
                        }
                    }
                }
                return blocksTimeLine;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return new List<TleBlock>();
        }

        /// <summary>
        /// Same track and mark filtering as GetBlocksWithCameraUser, but keeps blocks whose
        /// MediaItemID is in _mediaItems.
        /// </summary>
        public List<TleBlock> GetBlocksWithMediaItem(List<int> _mediaItems, bool _useTrackSelection, bool _btwInOut)
        {
            List<TleBlock> blocksTimeLine = new List<TleBlock>();

            try
            {
                foreach (TleTrack track in m_TrackList)
                {
                    if (!_useTrackSelection || track.Active)
                    {
                        foreach (TleBlock block in track.BlockList)
                        {
                            if (!_btwInOut || m_MarkINTC == null || m_MarkOUTTC == null || (!TimeCode.IsG(block.IRQIn, m_MarkOUTTC) && !TimeCode.IsS(TimeCode.AddTimeCode(block.IRQIn, block.IRQDuration), m_MarkINTC)))
                            {
                                if (block.Elem != null)
                                {
                                    int mediaItem = block.Elem.MediaItemID.Value;
                                    if (_mediaItems.Contains(mediaItem))
                                    {
                                        blocksTimeLine.Add(block);
                                    }
                                }
                            }
                        }
                    }
                }

                return blocksTimeLine;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return new List<TleBlock>();
        }

        /// <summary>
        /// Exact match on SynchronizeGUID. Unlike the other finders, an exception returns null
        /// rather than an empty list.
        /// </summary>
        public List<TleBlock> GetBlocksByGUID(string _guid)
        {
            try
            {
                List<TleBlock> blocks = new List<TleBlock>();
                foreach (TleTrack track in m_TrackList)
                {
                    foreach (TleBlock block in track.BlockList)
                    {
                        if (block != null && block.Elem != null && block.Elem.SynchronizeGUID.Value == _guid)
                        {
                            blocks.Add(block);
                        }
                    }
                }
                return blocks;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return null;
        }

        /// <summary>
        /// Gathers every block with the given GUID and hands each one the same list instance,
        /// without the video-track check that RefreshAllSynchroLists applies.
        /// </summary>
        public void RefreshSynchroList(string _newGuid)
        {
            try
            {
                List<TleBlock> allBlocks = new List<TleBlock>();
                foreach (TleTrack track in m_TrackList)
                {
                    foreach (TleBlock block in track.BlockList)
                    {
                        if (block != null && block.Elem != null && block.Elem.SynchronizeGUID == _newGuid)
                        {
                            allBlocks.Add(block);
                        }
                    }
                }
                foreach (TleBlock blk in allBlocks)
                {
                    if (blk != null && blk.Elem != null)
                    {
                        blk.SetSynchronizedBlocks(allBlocks);
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Groups blocks by non-empty SynchronizeGUID and gives each block of a group the shared
        /// list of its group. A group with no block on a video track is emptied. Its blocks then
        /// receive no SetSynchronizedBlocks call in this pass and keep whatever list they had.
        /// </summary>
        public void RefreshAllSynchroLists()
        {
            try
            {
                Dictionary<string, List<TleBlock>> allSynchronizedBlocks = new Dictionary<string, List<TleBlock>>();
                foreach (TleTrack track in m_TrackList)
                {
                    foreach (TleBlock block in track.BlockList)
                    {
                        if (block != null && block.Elem != null && block.Elem.SynchronizeGUID.Value != null && !block.Elem.SynchronizeGUID.IsNull && block.Elem.SynchronizeGUID.Value != "")
                        {
                            if (!allSynchronizedBlocks.ContainsKey(block.Elem.SynchronizeGUID))
                            {
                                // The key is added with a null value and the list is created just
                                // below, so a key is never left holding null.
                                allSynchronizedBlocks.Add(block.Elem.SynchronizeGUID, null);
                            }
                            if (allSynchronizedBlocks[block.Elem.SynchronizeGUID] == null)
                            {
                                allSynchronizedBlocks[block.Elem.SynchronizeGUID] = new List<TleBlock>();
                            }

                            allSynchronizedBlocks[block.Elem.SynchronizeGUID].Add(block);
                        }
                    }
                }

                bool hasVideo = false;
                foreach (string key in allSynchronizedBlocks.Keys)
                {
                    hasVideo = false;
                    foreach (TleBlock blk in allSynchronizedBlocks[key])
                    {
                        // Looks up the block's track by its Track number, relying on list position
                        // matching track number.
                        if (m_TrackList[blk.Track].Type == TleTrackType.Video)
                        {
                            hasVideo = true;
                        }
                    }
                    if (!hasVideo)
                    {
                        allSynchronizedBlocks[key].Clear();
                    }
                }

                // Every member of a kept group receives the same list object, so a change to that
                // list is seen by all of them.
                foreach (string key in allSynchronizedBlocks.Keys)
                {
                    foreach (TleBlock blk in allSynchronizedBlocks[key])
                    {
                        if (blk != null && blk.Elem != null)
                        {
                            blk.SetSynchronizedBlocks(allSynchronizedBlocks[key]);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        public List<TleTagSelection> TagGPIList
        {
            get
            {
                return m_TagGPIList;
            }
        }

        public List<TleTagSelection> TagGPIFXList
        {
            get
            {
                return m_TagGPIFXList;
            }
        }

        public List<TleTagSelection> LocatorList
        {
            get
            {
                return m_LocatorList;
            }
        }

        /// <summary>
        /// Rebuilds the GPI selections from every block's TagsGPI, keeping the same list object
        /// when it exists. It returns false on success and on failure alike.
        /// </summary>
        public bool TagGPIListForceRefresh()
        {
            TleTagSelection newTag = null;
            try
            {
                if (m_TagGPIList != null)
                {
                    m_TagGPIList.Clear();
                }
                else m_TagGPIList = new List<TleTagSelection>();
                foreach (TleTrack track in m_TrackList)
                {
                    foreach (TleBlock block in track.BlockList)
                    {
                        if (block != null && block.Elem != null && block.Elem.TagsGPI != null)
                        {
                            foreach (TimelineTag gpi in block.Elem.TagsGPI)
                            {
                                newTag = new TleTagSelection(gpi, block);
                                m_TagGPIList.Add(newTag);
                            }
                        }
                    }
                }

                return false;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return false;
        }

        /// <summary>
        /// Rebuilds locator selections from every block's Locators in the same way; the return
        /// value is always false.
        /// </summary>
        public bool LocatorListForceRefresh()
        {
            TleTagSelection newTag = null;
            try
            {
                if (m_LocatorList != null)
                {
                    m_LocatorList.Clear();
                }
                else m_LocatorList = new List<TleTagSelection>();
                foreach (TleTrack track in m_TrackList)
                {
                    foreach (TleBlock block in track.BlockList)
                    {
                        if (block != null && block.Elem != null && block.Elem.Locators != null)
                        {
                            foreach (TimelineTag gpi in block.Elem.Locators)
                            {
                                newTag = new TleTagSelection(gpi, block);
                                m_LocatorList.Add(newTag);
                            }
                        }
                    }
                }

                return false;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return false;
        }

        /// <summary>
        /// Finds the first GPI selection whose tag equals _tag on IRQIn, Offset, SerialNum,
        /// TimelineNum, TrackNum and Type, with Param compared by TleUtil.CompareArrays. The match
        /// is returned through _elem; a null _tag throws and yields false.
        /// </summary>
        public bool TagGPIListContains(TimelineTag _tag, out TleTagSelection _elem)
        {
            _elem = null;

            try
            {
                foreach (TleTagSelection tag in m_TagGPIList)
                {
                    TimelineTag tag2 = tag.tag;
                    if (tag2 != null && tag2.IRQIn.Value == _tag.IRQIn.Value && tag2.Offset.Value == _tag.Offset.Value
                        && tag2.SerialNum.Value == _tag.SerialNum.Value && tag2.TimelineNum.Value == _tag.TimelineNum.Value
                        && tag2.TrackNum.Value == _tag.TrackNum.Value && tag2.Type.Value == _tag.Type.Value
                        && TleUtil.CompareArrays(tag2.Param, _tag.Param))
                    {
                        _elem = tag;
                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

            return false;
        }

        /// <summary>
        /// Same field comparison over the effect GPI list, but without skipping entries whose tag
        /// is null.
        /// </summary>
        public bool TagGPIFXListContains(TimelineTag _tag, out TleTagSelection _elem)
        {
            _elem = null;

            try
            {
                foreach (TleTagSelection tag in m_TagGPIFXList)
                {
                    TimelineTag tag2 = tag.tag;
                    if (tag2.IRQIn.Value == _tag.IRQIn.Value && tag2.Offset.Value == _tag.Offset.Value
                        && tag2.SerialNum.Value == _tag.SerialNum.Value && tag2.TimelineNum.Value == _tag.TimelineNum.Value
                        && tag2.TrackNum.Value == _tag.TrackNum.Value && tag2.Type.Value == _tag.Type.Value
                        && TleUtil.CompareArrays(tag2.Param, _tag.Param))
                    {
                        _elem = tag;
                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

            return false;
        }

        /// <summary>
        /// Skips entries where either side has no ExtendedType. Otherwise it compares IRQIn, Offset
        /// and the Locator's ElementType, Color and ElementId, returning the first match through
        /// _elem.
        /// </summary>
        public bool LocatorListContains(TimelineTag _tag, out TleTagSelection _elem)
        {
            _elem = null;

            try
            {
                foreach (TleTagSelection tag in m_LocatorList)
                {
                    if (tag.tag.ExtendedType != null && _tag.ExtendedType != null)
                    {
                        TimelineTag tag2 = tag.tag;
                        IpdDataObject.Locator loc1;
                        IpdDataObject.Locator loc2;
                        loc1 = (IpdDataObject.Locator)tag2.ExtendedType;
                        loc2 = (IpdDataObject.Locator)_tag.ExtendedType;
                        if (tag2.IRQIn.Value == _tag.IRQIn.Value && tag2.Offset.Value == _tag.Offset.Value
                        && loc1.ElementType.Value == loc2.ElementType.Value
                        && loc1.Color.Value == loc2.Color.Value
                        && loc1.ElementId.Value == loc2.ElementId.Value
                        )
                        {
                            _elem = tag;
                            return true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

            return false;
        }

        //-----------------------------------
        public object Clone()
        {
            // Builds a copy that shares the format, FRAME, StartTC and TimeLineReference but
            // clones the marks, now line, OtherTCs, estimated duration and last edited transition.
            // Subscribers and TransitionSelectionBackup are not carried over. On an exception the
            // partly filled copy is returned.
            TleTimeLine timeLineClone = null;
            try
            {
                timeLineClone = new TleTimeLine(m_Format);

                if (m_OtherTCs != null)
                {
                    timeLineClone.m_OtherTCs = new TimeCode[m_OtherTCs.Length];

                    for (int i = 0; i < m_OtherTCs.Length; i++)
                    {
                        if (m_OtherTCs[i] != null)
                        {
                            timeLineClone.m_OtherTCs[i] = (TimeCode)m_OtherTCs[i].Clone();
                        }
                    }
                }

                timeLineClone.m_AudioConfiguration = m_AudioConfiguration;
                timeLineClone.m_CurrentZoom = m_CurrentZoom;
                timeLineClone.m_FRAME = m_FRAME;
                timeLineClone.m_MarkINTC = m_MarkINTC == null ? null : (TimeCode)m_MarkINTC.Clone();
                timeLineClone.m_MarkOUTTC = MarkOUTTC == null ? null : (TimeCode)m_MarkOUTTC.Clone();
                timeLineClone.m_NowLineTC = NowLineTC == null ? null : (TimeCode)m_NowLineTC.Clone();
                timeLineClone.m_PollingThreadSpeed = m_PollingThreadSpeed;
                timeLineClone.m_SpeedD = m_SpeedD;
                timeLineClone.m_SpeedN = m_SpeedN;
                // Same StartTC instance as the source, so in-place changes such as SetIRQ on one
                // show in the other.
                timeLineClone.m_StartTC = m_StartTC;
                timeLineClone.m_TimeLineReference = m_TimeLineReference;
                timeLineClone.m_ZoomIN = m_ZoomIN;
                timeLineClone.m_ZoomOUT = m_ZoomOUT;
                timeLineClone.m_EstimatedDuration = m_EstimatedDuration == null ? null : (TimeCode)m_EstimatedDuration.Clone();
                if (m_LastEditedTransition != null)
                {
                    timeLineClone.m_LastEditedTransition = (TimeCode)m_LastEditedTransition.Clone();
                }
                else
                    timeLineClone.m_LastEditedTransition = null;

                timeLineClone.m_TrackList = new List<TleTrack>();

                if (m_TrackList != null)
                {
                    TleTrack newTrack = null;
                    foreach (TleTrack track in m_TrackList)
                    {
                        // Each track is cloned and re-pointed, through both Parent and TimeLine,
                        // at the new timeline so its blocks do not refer back to the source.
                        newTrack = (TleTrack)track.Clone();
                        newTrack.Parent = timeLineClone;
                        newTrack.TimeLine = timeLineClone;
                        timeLineClone.m_TrackList.Add(newTrack);
                    }
                }

                // Tag selections are rebuilt from the cloned blocks rather than copied, so each
                // selection points at a block of the clone.
                List<TleTagSelection> newTagGPIList = new List<TleTagSelection>();
                List<TleTagSelection> newTagGPIFXList = new List<TleTagSelection>();
                List<TleTagSelection> newTagLocatorList = new List<TleTagSelection>();
                foreach (TleTrack track in timeLineClone.TrackList)
                {
                    foreach (TleBlock block in track.BlockList)
                    {
                        if (block != null && block.Elem != null && block.Elem.TagsGPI != null && block.Elem.TagsGPI.Count > 0)
                        {
                            foreach (TimelineTag gpiTag in block.Elem.TagsGPI)
                            {
                                newTagGPIList.Add(new TleTagSelection(gpiTag, block));
                            }
                        }
                        if (block != null && block.Elem != null && block.Elem.TagsEffectGPI != null && block.Elem.TagsEffectGPI.Count > 0)
                        {
                            foreach (TimelineTag gpiTag in block.Elem.TagsEffectGPI)
                            {
                                newTagGPIFXList.Add(new TleTagSelection(gpiTag, block));
                            }
                        }
                        if (block != null && block.Elem != null && block.Elem.Locators != null && block.Elem.Locators.Count > 0)
                        {
                            foreach (TimelineTag gpiTag in block.Elem.Locators)
                            {
                                newTagLocatorList.Add(new TleTagSelection(gpiTag, block));
                            }
                        }
                    }
                }

                timeLineClone.m_TagGPIList.AddRange(newTagGPIList);
                timeLineClone.m_TagGPIFXList.AddRange(newTagGPIFXList);
                timeLineClone.m_LocatorList.AddRange(newTagLocatorList);
                // Regrouped after the cloned tracks are in place, because grouping indexes
                // m_TrackList by block track number.
                timeLineClone.RefreshAllSynchroLists();
                timeLineClone.Parent = this.Parent;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return timeLineClone;
        }

        //-----------------------------------
        public static int SortDescListTimelineMoveItemComparison(List<IpdDataObject.TimelineMoveItem> _t1, List<IpdDataObject.TimelineMoveItem> _t2)
        {
            try
            {
                // Orders lists by the IRQIn of their first item, latest first. Example: first
                // items at 100 and 300 give 200, so the list starting at 300 sorts ahead. An empty
                // list compares equal to anything.
                if (_t1.Count > 0 && _t2.Count > 0)
                    return (int)(_t2[0].IRQIn.Value - _t1[0].IRQIn.Value);
            }
            catch
            {
            }
            return 0;
        }

        //-----------------------------------
        public void LogTimeLine()
        {
            // Writes every track and each block's state, element fields and element track to the
            // log. A block whose Elem is null throws in the element lines, so the rest of the dump
            // is skipped and the exception is logged.
            try
            {
                Log.CLog.Log.AddLog(m_LogType, "================== START FULL LOG TIMELINE =====================");
                foreach (TleTrack track in TrackList)
                {
                    Log.CLog.Log.AddLog(m_LogType, "--- new track: " + track.Num + " active: " + track.Active + " muted: " + track.Muted + " label: " + track.Label + " labelmonos: " + track.LabelMonos);
                    foreach (TleBlock blck in track.BlockList)
                    {
                        Log.CLog.Log.AddLog(m_LogType, "BLOCK irq: " + blck.IRQIn + " irqdur: " + blck.IRQDuration + " flddur: " + blck.FieldDuration + " name: " + blck.ClipName + " track: " + blck.Track);
                        Log.CLog.Log.AddLog(m_LogType, "\tlimit: " + blck.ClipLimitIn + " " + blck.ClipLimitOut + " tc: " + blck.TCIn + " " + blck.TCOut + " spd: " + blck.SpeedN + "/" + blck.SpeedD);
                        Log.CLog.Log.AddLog(m_LogType, "\tB/LBC/LC: " + blck.IsBlackClip + " " + blck.IsLastBC + " " + blck.IsLastBlock + " online: " + blck.Online + " inptparam: " + blck.InPointParam + " outptparam: " + blck.OutPointParam + " realcut: " + blck.RealCutPoint + " tagbyte: " + blck.TagByte);
                        Log.CLog.Log.AddLog(m_LogType, "\tthumb: " + blck.ThumbPath + " fx: " + (blck.Effect != null ? blck.Effect.Type + "/" + blck.Effect.Pos + "/" + blck.Effect.GPIAdvance + "/" + blck.Effect.Duration : "NULL") + " col: " + blck.ColorIndex);

                        Log.CLog.Log.AddLog(m_LogType, "\t\tELEM: " + blck.Elem.AudioTracks.Value + " " + blck.Elem.BackColor +
                            " " + blck.Elem.Black.Value + blck.Elem.ClipID.Value + " " + blck.Elem.ClipLimitIn.Value + " " + blck.Elem.ClipLimitOut.Value +
                            " " + blck.Elem.ClipLouthID.Value + " " + blck.Elem.ClipName + " " + blck.Elem.ClipProtectIn + " " + blck.Elem.ClipTCIn +
                            " " + blck.Elem.ClipTCOut);

                        Log.CLog.Log.AddLog(m_LogType, "\t\t" + blck.Elem.EffectDuration.Value + " " + blck.Elem.EffectPos.Value + " " + blck.Elem.EffectType.Value +
                            " " + blck.Elem.ElemLabel.Value + " " + blck.Elem.FieldShortIn.Value + " " + blck.Elem.FieldShortOut.Value + " " + blck.Elem.ForeColor +
                            " " + blck.Elem.FreezeMode.Value + " " + blck.Elem.ID.Value + " " + blck.Elem.IRQDuration.Value + " " + blck.Elem.IRQIn.Value +
                            " " + blck.Elem.LsmElemNum.Value + " " + blck.Elem.LsmID.Value + " " + blck.Elem.LsmSerialNum.Value + " " + blck.Elem.LsmTimeLineNum.Value +
                            " " + blck.Elem.LsmTrackNum.Value);

                        Log.CLog.Log.AddLog(m_LogType, "\t\t" + blck.Elem.Muted.Value + " " + blck.Elem.NbChannelAV.Value + " " + blck.Elem.PercentageCopiing.Value +
                            " " + blck.Elem.SourceTracks.Value + " " + blck.Elem.SpeedD.Value + " " + blck.Elem.SpeedN.Value + " " + blck.Elem.SQLStatus.Value +
                            " " + blck.Elem.Status.Value + " " + blck.Elem.Synchro.Value + " " + blck.Elem.SynchronizeGUID.Value + " " + blck.Elem.TableName +
                            " " + blck.Elem.TagSize.Value + " " + blck.Elem.TCIn.Value + " " + blck.Elem.TCOut.Value + " " + blck.Elem.TcTypeTransmitted.Value +
                            " " + blck.Elem.TimelineTrackID.Value + " " + blck.Elem.TLVersion.Value + " " + blck.Elem.TypeMachine + " " + blck.Elem.UserType.Value +
                            " " + blck.Elem.VideoFormat.Value);


                        Log.CLog.Log.AddLog(m_LogType, "\t\tELEM TRACK: " + (blck.Elem.Track != null ?
                            blck.Elem.Track.ID.Value + " " + blck.Elem.Track.LsmTimeLineNum.Value + " " + blck.Elem.Track.LsmTrackNum.Value + " " + blck.Elem.Track.Mute.Value +
                            " " + blck.Elem.Track.Name.Value + " " + blck.Elem.Track.NumberOfElems.Value + " " + blck.Elem.Track.SQLStatus.Value + " " + blck.Elem.Track.TableName +
                            " " + blck.Elem.Track.TimelineID.Value + " " + blck.Elem.Track.TLVersion.Value + " " + blck.Elem.Track.TrackNumber.Value + " " + blck.Elem.Track.Type.Value + " " + blck.Elem.Track.VarID.Value
                            : "NULL"));
                    }
                }
                Log.CLog.Log.AddLog(m_LogType, "=================== END FULL LOG TIMELINE ======================");
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
    }
}
