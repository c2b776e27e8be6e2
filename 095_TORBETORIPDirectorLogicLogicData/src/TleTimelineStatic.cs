/*
 * Builds the editing model of a timeline from its stored data, and builds a random test timeline
 * of the same shape. LoadTimeLine walks each track's elements in order, keeping a running timecode
 * per track that starts at the empty timecode and advances by each block's IRQDuration. Each
 * element becomes a block placed at that running timecode, and its GPI, effect GPI and locator
 * tags become selections bound to that block. All blocks go into one shared list, and each track
 * then keeps only the blocks whose track number matches its own. A load stops with null, after a
 * message box, on an element format the timeline can't use or on elements whose stored start
 * differs from the running timecode.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Keeps no per-instance state: the only field is the static log category used by both loaders.
    /// </summary>
    internal class TleTimelineStatic : ILogicTleTimelineStatic
    {
        #region ILogicTleTimelineStatic Members

        /// <summary>
        /// Returns a fully built timeline, or null when the data fails a check or any step throws;
        /// exceptions are logged under m_LogType and not passed on, so callers must test for null.
        /// </summary>
        public ILogicTleTimeline LoadTimeLine(ILogicDataTimeline _timeLine)
        {
            try
            {
                // The stored video format, as a byte, is used to create the timeline, the running
                // timecodes and each block, and each block's format is checked against it.
                byte _format = (byte)_timeLine.VideoFormat;
                List<ILogicTleTagSelection> tagsGPI = new List<ILogicTleTagSelection>();
                List<ILogicTleTagSelection> tagsEffectGPI = new List<ILogicTleTagSelection>();
                List<ILogicTleTagSelection> Locators = new List<ILogicTleTagSelection>();
                List<ILogicTleBlock> blockList = new List<ILogicTleBlock>();
                List<ILogicTleTrack> trackList = new List<ILogicTleTrack>();

                // The result is created first so the start timecode and, later, the tracks, tags
                // and settings can be attached to it.
                ILogicTleTimeline ret = LogicFactory.Instance.CreateITleTimeline("LoadTimeLine", _format);
                if (_timeLine.InitialTC != null && !_timeLine.InitialTC.IsNull)
                {
                    // A start timecode in another format is only logged; loading continues with
                    // its clone.
                    if ((byte)_timeLine.InitialTC.Value.VideoFormat != _format)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadTimeLine -> (byte)_timeLine.InitialTC.Value.VideoFormat != format (" + (byte)_timeLine.InitialTC.Value.VideoFormat + " & " + _format + ")");
                    }
                    ret.StartTC = (TimeCode)_timeLine.InitialTC.Value.Clone();
                    // A start on a later day is moved back by Day − 1 whole days of frames: with
                    // Day 3, 2 × GetFrameInADay(_format) frames are subtracted.
                    if (ret.StartTC.Day > 1)
                    {
                        uint FrameInADay = TimeCode.GetFrameInADay(_format);
                        FrameInADay *= (uint)(ret.StartTC.Day - 1);
                        ret.StartTC -= FrameInADay;
                    }
                }
                else
                {
                    // With no stored start the timeline starts at IRQ 0.
                    ret.StartTC = new TimeCode(_format);
                    ret.StartTC.SetIRQ(0);
                }

                // wrongClip gathers the log texts of elements whose stored IRQIn differs from
                // their expected position.
                List<string> wrongClip = new List<string>();
                string txt = "";

                for (int i = 0; i < _timeLine.Tracks.Count; i++)
                {
                    ILogicDataTimelineTrack currentTrack = _timeLine.Tracks[i];
                    // Each track's running position restarts at the empty timecode in the
                    // timeline's format, so element positions are measured from the track start,
                    // not from StartTC.
                    TimeCode _curTC = (TimeCode)TimeCode.Empty.Clone();
                    _curTC.VideoFormat = (CIPRemoteConstants.LSM_Video)_format;

                    for (int elem = 0; elem < currentTrack.Elems.Count; elem++)
                    {
                        ILogicDataTimelineElem currentElem = currentTrack.Elems[elem];
                        // The detailed log line is built only when the element, its IRQIn and the
                        // running timecode are present; otherwise a placeholder line is logged.
                        if (currentElem != null && currentElem.IRQIn != null && _curTC != null)
                        {
                            txt = "track:" + i + " elem:" + elem + " | ELEM ID = " + currentElem.ID + ", curTC = " + _curTC + " (" + _curTC.ToIRQWithDate().ToString("X") + "), ELEM IRQ = " + currentElem.IRQIn.Value.ToString("X") + ", TCin = " + currentElem.TCIn + ", TCout = " + currentElem.TCOut;
                        }
                        else
                        {
                            txt = elem + " | VALUE MISSING";
                        }
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "\t" + txt);

                        // An element must start exactly where the previous block on its track
                        // ended: if a first block of IRQDuration 500 moved the running timecode to
                        // Empty + 500, the second element's IRQIn must equal that value's
                        // ToIRQWithDate. A mismatch is recorded, but the block is still built so
                        // all mismatches can be listed together.
                        if (_curTC.ToIRQWithDate() != currentElem.IRQIn.Value)
                        {
                            // Ten mismatches are kept in full; the eleventh adds a "..." marker
                            // and later ones add nothing, which keeps the final message short.
                            if (wrongClip.Count < 10)
                            {
                                wrongClip.Add(txt);
                            }
                            else if (wrongClip.Count < 11)
                            {
                                wrongClip.Add("...");
                            }
                        }
                        // The block is created at the running timecode with the element's
                        // SpeedN/SpeedD ratio and the track index i; each track later keeps the
                        // blocks whose Track equals its own number.
                        ILogicTleBlock block = LogicFactory.Instance.CreateITleBlock("LoadTimeline", currentElem, _format, _curTC, i, currentElem.SpeedN.Value, currentElem.SpeedD.Value);
                        // Each GPI tag is wrapped in a selection bound to this block, so each
                        // selection refers to the block that holds its tag.
                        if (block != null && block.Elem != null && block.Elem.TagsGPI != null && block.Elem.TagsGPI.Count > 0)
                        {
                            foreach (ILogicDataTimelineTag tag in block.Elem.TagsGPI)
                            {
                                tagsGPI.Add(LogicFactory.Instance.CreateITleTagSelection("LoadTimeline", tag, block));
                            }
                        }
                        // Effect GPI tags and, below, locators go through the same wrapping into
                        // their own lists.
                        if (block != null && block.Elem != null && block.Elem.TagsEffectGPI != null && block.Elem.TagsEffectGPI.Count > 0)
                        {
                            foreach (ILogicDataTimelineTag tag in block.Elem.TagsEffectGPI)
                            {
                                tagsEffectGPI.Add(LogicFactory.Instance.CreateITleTagSelection("LoadTimeline", tag, block));
                            }
                        }
                        if (block != null && block.Elem != null && block.Elem.Locators != null && block.Elem.Locators.Count > 0)
                        {
                            foreach (ILogicDataTimelineTag tag in block.Elem.Locators)
                            {
                                Locators.Add(LogicFactory.Instance.CreateITleTagSelection("LoadTimeline", tag, block));
                            }
                        }

                        // Only the last element of each track marks its block as the last one;
                        // IsLastBC then records whether that last block is a black clip.
                        if (elem == currentTrack.Elems.Count - 1)
                        {
                            block.IsLastBlock = true;
                            block.IsLastBC = block.IsBlackClip;
                        }

                        // A block whose field duration format fails CheckFormats against the
                        // timeline format stops the load, except for elements with Status 0, which
                        // are only logged (the log calls them black) and kept.
                        if (!LogicStatic.Instance.TimelineEdit.CheckFormats((byte)block.FieldDuration.VideoFormat, _format))
                        {
                            if (block.Elem.Status.Value == 0)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Format mismatch in block (track:" + i + " elem:" + elem + " | ELEM ID = " + currentElem.ID + "(black) ) -> " + block.FieldDuration.VideoFormat.ToString() + " with the tl");
                            }
                            else
                            {
                                // Both switches turn format codes into readable names for the
                                // message; a code not listed shows as "??".
                                string FormatTL = "??";
                                switch (_format)
                                {
                                    case (byte)CIPRemoteConstants.TLVFormat.TL50:
                                        FormatTL = "576i 25";
                                        break;
                                    case (byte)CIPRemoteConstants.TLVFormat.TL5994:
                                        FormatTL = "480i 29.97";
                                        break;
                                    case (byte)CIPRemoteConstants.TLVFormat.TL7192:
                                        FormatTL = "1080p 100";
                                        break;
                                    case (byte)CIPRemoteConstants.TLVFormat.TL7196:
                                        FormatTL = "1080p 119.88";
                                        break;
                                    case (byte)CIPRemoteConstants.TLVFormat.TL8192:
                                        FormatTL = "1080i 50";
                                        break;
                                    case (byte)CIPRemoteConstants.TLVFormat.TL8196:
                                        FormatTL = "1080i 59.94";
                                        break;
                                    case (byte)CIPRemoteConstants.TLVFormat.TL9198:
                                        FormatTL = "720p 50";
                                        break;
                                    case (byte)CIPRemoteConstants.TLVFormat.TL9199:
                                        FormatTL = "720p 59.94";
                                        break;
                                    case (byte)CIPRemoteConstants.TLVFormat.TL10200:
                                        FormatTL = "720p 25";
                                        break;
                                    case (byte)CIPRemoteConstants.TLVFormat.TL10201:
                                        FormatTL = "720p 29.97";
                                        break;
                                    default:
                                        break;
                                }
                                string FormatBlock = "??";
                                switch (block.FieldDuration.VideoFormat)
                                {
                                    case CIPRemoteConstants.LSM_Video.TL50:
                                        FormatBlock = "576i 25";
                                        break;
                                    case CIPRemoteConstants.LSM_Video.TL5994:
                                        FormatBlock = "480i 29.97";
                                        break;
                                    case CIPRemoteConstants.LSM_Video.TL7192:
                                        FormatBlock = "1080p 100";
                                        break;
                                    case CIPRemoteConstants.LSM_Video.TL7196:
                                        FormatBlock = "1080p 119.88";
                                        break;
                                    case CIPRemoteConstants.LSM_Video.TL8192:
                                        FormatBlock = "1080i 50";
                                        break;
                                    case CIPRemoteConstants.LSM_Video.TL8196:
                                        FormatBlock = "1080i 59.94";
                                        break;
                                    case CIPRemoteConstants.LSM_Video.TL9198:
                                        FormatBlock = "720p 50";
                                        break;
                                    case CIPRemoteConstants.LSM_Video.TL9199:
                                        FormatBlock = "720p 59.94";
                                        break;                                       
                                    case CIPRemoteConstants.LSM_Video.TL10200:
                                        FormatBlock = "720p 25";
                                        break;
                                    case CIPRemoteConstants.LSM_Video.TL10201:
                                        FormatBlock = "720p 29.97";
                                        break;
                                    default:
                                        break;
                                }

                                // The message names both formats and the two ways out: change the
                                // timeline format or recreate the element.
                                string txtformat = "The format of the timeline (" + FormatTL + ") is not compatible with the format of one of its element (" + FormatBlock + ")" + '\n' + '\n' +
                                                   "- Modify the timeline format in the Browser menu to match the element format (" + block.FieldDuration.VideoFormat.ToString() + ")." + '\n' +
                                                   "-> Right click on the timeline" + '\n' +
                                                   "-> Select \"Properties\"" + '\n' +
                                                   "-> Click on \"Edit...\" in the Global tab" + '\n' +
                                                   "-> Select a new format" + '\n' + 
                                                   "-> Validate" + '\n' + '\n' +   
                                                   "- Delete the element and create a new one in the database (may keep the marks)";
                                // This return happens at the first incompatible block, before any
                                // TC mismatch summary is shown.
                                System.Windows.Forms.MessageBox.Show(txtformat, "Timeline loading problem");
                                return null;
                            }
                        }

                        // Blocks from all tracks share one list; the running timecode moves to the
                        // end of this block, which is where the next element of the same track is
                        // expected.
                        blockList.Add(block);
                        _curTC += block.IRQDuration;
                    }
                }

                // The summary text is shown to the user, then the caller receives null.
                if (wrongClip.Count > 0)
                {
                    txt = "Inconsistent element TC's in timeline:" + '\n' + '\n';
                    foreach (string s in wrongClip)
                    {
                        txt += s + '\n';
                    }

                    System.Windows.Forms.MessageBox.Show(txt, "Timeline loading problem");
                    return null;
                }

                // Each track filters the shared block list down to its own blocks and sorts them
                // by IRQIn.
                for (int i = 0; i < _timeLine.Tracks.Count; i++)
                {
                    ILogicTleTrack newTrack = LogicFactory.Instance.CreateITleTrack("LoadTimeline", i, ret);
                    newTrack.UpdateBlockList(blockList);
                    trackList.Add(newTrack);
                }

                InfraStaticPublic.Instance.Log.AddValue(m_LogType, "LoadTimeline... ->");
                // Tracks are attached in index order, so track 0 comes first in the timeline's
                // list.
                ret.UpdateTrackList(trackList);
                ret.AudioConfiguration = (LogicTimeline.LogicAudioConfiguration)_timeLine.AudioConfiguration.Value;
                // The loaded timeline keeps a link to the stored data it was built from.
                ret.TimeLineReference = _timeLine;
                // Save the cupies of the sync external list and sync internal list
                ret.RefreshAllSynchroLists();

                // The tag selections are appended only after all blocks and tracks are in place
                // and every loading check has passed.
                ret.TagGPIList.AddRange(tagsGPI);
                ret.TagGPIFXList.AddRange(tagsEffectGPI);
                ret.LocatorList.AddRange(Locators);

                ret.EstimatedDuration = _timeLine.EstimatedDuration.Value;

                // This pass runs last because each audio track's mono label is derived from the
                // AudioConfiguration assigned above.
                foreach (ILogicTleTrack track in ret.TrackList)
                {
                    track.UpdateTrackLabelMonos();
                }
                return ret;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(TleTimelineStatic.m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Builds a test timeline of _tracks tracks with _elems random elements each, using the
        /// same block and track steps as LoadTimeLine but no checks; it returns null only when
        /// something throws.
        /// </summary>
        public ILogicTleTimeline LoadDummyTimeLine(int _tracks, int _elems, byte _format)
        {
            try
            {
                byte format = _format;
                List<ILogicTleTagSelection> tagsGPI = new List<ILogicTleTagSelection>();
                List<ILogicTleTagSelection> tagsEffectGPI = new List<ILogicTleTagSelection>();
                List<ILogicTleBlock> blockList = new List<ILogicTleBlock>();
                List<ILogicTleTrack> trackList = new List<ILogicTleTrack>();

                ILogicTleTimeline ret = LogicFactory.Instance.CreateITleTimeline("LoadDummyTimeLine ", format);
                ret.StartTC = new TimeCode(format);
                ret.StartTC.SetIRQ(0);
                // One generator supplies every random field of every element.
                System.Random rnd = new System.Random();
                // minDur, curDur and maxDur are 2, 10 and 30 minutes: clip lengths are drawn
                // between the last two, and the first trims each clip's edges.
                TimeCode minDur = new TimeCode(format);
                minDur.AddMinute(2);
                TimeCode curDur = new TimeCode(format);
                curDur.AddMinute(10);
                TimeCode maxDur = new TimeCode(format);
                maxDur.AddMinute(30);
                for (int i = 0; i < _tracks; i++)
                {
                    TimeCode _curTC = (TimeCode)TimeCode.Empty.Clone();
                    _curTC.VideoFormat = (CIPRemoteConstants.LSM_Video)ret.Format;
                    for (int elem = 0; elem < _elems; elem++)
                    {
                        // Duration elem.
                        TimeCode tcDuration = new TimeCode(format);
                        // Random.Next's upper bound is exclusive, so a clip lasts at least 10
                        // minutes and less than 30 minutes of frames.
                        tcDuration.SetIRQ((uint)rnd.Next((int)curDur.ToIRQWithDate(), (int)maxDur.ToIRQWithDate()));
                        // Date elem.
                        System.DateTime elemDateC = System.DateTime.Today.AddDays(-1);
                        // Next(15) gives hours 0 to 14, so the clip starts yesterday at a random
                        // time no later than 14:59:59.
                        elemDateC = elemDateC.AddHours(rnd.Next(15));
                        elemDateC = elemDateC.AddMinutes(rnd.Next(60));
                        elemDateC = elemDateC.AddSeconds(rnd.Next(60));
                        TimeCode tcInClip = new TimeCode(elemDateC, 0, false, format, CIPRemoteConstants.TC_TYPE.DATE);
                        ILogicDataTimelineElem currentElem = LogicFactory.Instance.CreateILogicDataTimelineElem("LoadDummyTimeLine");
                        currentElem.Black.Value = false;
                        currentElem.ClipID.Value = rnd.Next();
                        currentElem.ClipLimitIn.Value = tcInClip;
                        currentElem.ClipLimitOut.Value = TimeCode.AddTimeCode(tcInClip, tcDuration);
                        currentElem.ClipLouthID.Value = "AZERTY";
                        currentElem.ClipProtectIn.Value = -1;
                        // Clip in and out points sit 2 minutes inside the clip limits, so a
                        // 10-minute clip plays 6 minutes and the longest play just under 26.
                        currentElem.ClipTCIn.Value = TimeCode.AddTimeCode(currentElem.ClipLimitIn.Value, minDur);
                        currentElem.ClipTCOut.Value = TimeCode.SubTimeCode(currentElem.ClipLimitOut.Value, minDur);
                        currentElem.EffectDuration.Value = 0;
                        currentElem.EffectPos.Value = 0;
                        currentElem.EffectType.Value = (byte)CIPRemoteConstants.TransitionType.CUT;
                        currentElem.ElemLabel.Value = "TEST";
                        currentElem.ID.Value = rnd.Next(10000);
                        // IRQIn is taken from the running timecode itself, so these elements
                        // always satisfy the position rule that LoadTimeLine checks.
                        currentElem.IRQIn.Value = ((TimeCode)_curTC.Clone()).ToIRQWithDate();
                        currentElem.LsmElemNum.Value = (uint)rnd.Next(1, int.MaxValue);
                        currentElem.LsmID.Value = rnd.Next(1, 100) + "/" + rnd.Next(1, 100);
                        currentElem.LsmSerialNum.Value = (uint)rnd.Next(10000, 100000);
                        currentElem.LsmTimeLineNum.Value = (ushort)rnd.Next(1, 100);
                        currentElem.Muted.Value = (byte)CIPRemoteConstants.MutedStatus.NOTMUTED;
                        currentElem.NbChannelAV.Value = CIPRemoteConstants.AssetItemSLSMType.AUDIOVIDEO;
                        // SpeedN and SpeedD of 100 give CreateITleBlock a speed ratio of 1.
                        currentElem.SpeedD.Value = 100;
                        currentElem.SpeedN.Value = 100;
                        currentElem.SQLStatus.Value = CIPRemoteConstants.SQLStatus.NEW;
                        currentElem.Status.Value = (ushort)CIPRemoteConstants.AssetItemSLSMStatus.CUED;
                        currentElem.TCIn.Value = (TimeCode)currentElem.ClipTCIn.Value.Clone();
                        currentElem.TCOut.Value = (TimeCode)currentElem.ClipTCOut.Value.Clone();
                        currentElem.Track = null;
                        currentElem.TypeMachine = CIPRemoteConstants.TypeMachine.LSM;
                        currentElem.VideoFormat.Value = format;

                        // The block uses the element's own format, which was set to the requested
                        // format just above.
                        ILogicTleBlock block = LogicFactory.Instance.CreateITleBlock("LoadDummyTimeLine ", currentElem, currentElem.VideoFormat.Value, _curTC, i, currentElem.SpeedN.Value, currentElem.SpeedD.Value);
                        if (block != null && block.Elem != null && block.Elem.TagsGPI != null && block.Elem.TagsGPI.Count > 0)
                        {
                            foreach (ILogicDataTimelineTag tag in block.Elem.TagsGPI)
                            {
                                tagsGPI.Add(LogicFactory.Instance.CreateITleTagSelection("LoadDummyTimeLine ", tag, block));
                            }
                        }
                        blockList.Add(block);
                        _curTC += block.IRQDuration;
                    }
                }
                // As in LoadTimeLine, each track keeps its own blocks from the shared list.
                for (int i = 0; i < _tracks; i++)
                {
                    ILogicTleTrack newTrack = LogicFactory.Instance.CreateITleTrack("LoadDummyTimeLine", i, ret);
                    newTrack.UpdateBlockList(blockList);
                    trackList.Add(newTrack);
                }

                ret.UpdateTrackList(trackList);
                // Audio is fixed to MONOS_16CH, and the test timeline has no source data and no
                // estimated duration.
                ret.AudioConfiguration = (LogicTimeline.LogicAudioConfiguration)CIPRemoteConstants.LSM_AudioConf.MONOS_16CH;
                ret.TimeLineReference = null;
                // Save the cupies of the sync extern list and sync intern list
                ret.RefreshAllSynchroLists();

                ret.EstimatedDuration = null;

                // Labels are computed after the audio configuration is set, as they depend on it.
                foreach (ILogicTleTrack track in ret.TrackList)
                {
                    track.UpdateTrackLabelMonos();
                }

                return ret;

            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Orders move-item lists by the IRQIn of their first item, latest first: the result is
        /// positive when _t2 starts later, so a sort puts _t2 ahead. An empty list on either side,
        /// or any exception, gives 0, so the pair counts as equal.
        /// </summary>
        public int SortDescListTimelineMoveItemComparison(List<ILogicTimelineMoveItem> _t1, List<ILogicTimelineMoveItem> _t2)
        {
            try
            {
                if (_t1.Count > 0 && _t2.Count > 0)
                {
                    return (int)(_t2[0].IRQIn.Value - _t1[0].IRQIn.Value);
                }
            }
            catch
            {
            }
            return 0;

        }

        #endregion

        /// <summary>
        /// Log category for entries written by both loaders.
        /// </summary>
        private static string m_LogType = "LogicData";
    }
}
