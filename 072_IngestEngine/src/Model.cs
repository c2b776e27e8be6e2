/*
 * Turns arrays of CIngest records into the state of a TleTimeLine and pushes that state to the
 * IngestScheduler view and the shared TleGraphics and TleZoom instances. SetTracks builds the
 * tracks, their labels, their record status and the video format, then reinitialises the graphics.
 * SetClips, SetStatus and SetCapacities then fill the tracks by index and skip any index the
 * timeline does not hold, so SetTracks is expected to run first. SetCheckedTrack and
 * SetExpandedTracks apply source IDs to the current tracks at once and keep any unmatched IDs
 * pending for the next SetTracks. Every method catches its own exceptions and logs them, so a
 * failure can leave the timeline partly updated instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLog = Log.CLog;
using RenlaNix;
using IngestObject;
using IpdDataObject;
using UserManager;
using StatusPollingII;

using IpdGraphics;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
{
    /// <summary>
    /// Owns the timeline, the list of growing clips and the warning flag, and calls back into the
    /// view after each update.
    /// </summary>
    internal class Model
    {
        /// <summary>
        /// View that supplies the draw control size and the clip selection, and receives format,
        /// growing-data and graphics refresh calls.
        /// </summary>
        private IngestScheduler m_view;
        /// <summary>
        /// Clips rebuilt by SetClips whose block is still growing and has no out time code yet.
        /// </summary>
        private List<TleClip> m_GrowingClips;
        private bool m_OneTrackHasWarning;
        private TleTimeLine m_Timeline;
        /// <summary>
        /// Log category passed to every AddException call in this class.
        /// </summary>
        private int m_LogType = 17;
        /// <summary>
        /// Source IDs waiting to be expanded. This is null until SetExpandedTracks first runs, and
        /// SetTracks removes each ID once a track with that source appears.
        /// </summary>
        private List<int> m_TracksToExpand = null;
        /// <summary>
        /// Same pending mechanism as m_TracksToExpand, but for the checked state.
        /// </summary>
        private List<int> m_TracksToCheck = null; //All sources ID to check after timeline is set

        internal List<TleClip> GrowingClips
        {
            get { return m_GrowingClips; }
        }
        internal bool OneTrackHasWarning
        {
            get { return m_OneTrackHasWarning; }
        }
        internal TleTimeLine Timeline
        {
            get { return m_Timeline; }
        }

        /// <summary>
        /// Creates an empty clip list and an empty timeline, so the properties are non-null before
        /// the first SetTracks.
        /// </summary>
        internal Model(IngestScheduler _view)
        {
            try
            {
                this.m_view = _view;
                this.m_GrowingClips = new List<TleClip>();
                this.m_Timeline = new TleTimeLine();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Disposes and clears the timeline and drops the view. Any later call that touches
        /// m_Timeline throws inside its try block and is only logged.
        /// </summary>
        public void Dispose()
        {
            try
            {
                this.m_Timeline.Dispose();
                this.m_Timeline = null;
                this.m_view = null;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /*++++++++++++++++++ Methods to update data +++++++++++++++++++++++++*/
        /// <summary>
        /// Sets tracks from CIngest list
        /// </summary>
        /// <param name="_tracks">list of CIngest objects</param>
        internal void SetTracks(CIngest[] _tracks, bool _OneTrackHasWarning)
        {
            try
            {
                List<TleTrack> listTleTrack = new List<TleTrack>();
                this.m_OneTrackHasWarning = _OneTrackHasWarning;

                // Track numbers are the indexes in _tracks, and each track gets one sub-track per
                // current source item of its controller.
                for (int trackNr = 0; trackNr < _tracks.Length; ++trackNr)
                {
                    //track levels
                    //add main track
                    listTleTrack.Add(new TleTrack(trackNr, _tracks[trackNr].SourceController.CurrentSourceItems.Count, _tracks[trackNr].SourceController, _tracks[trackNr].SourceController.CurrentSourceItems));

                    // A pending checked ID is matched against the SourceID of the track's first
                    // source item only. Removing it on a match means it is applied once and is not
                    // reapplied by later SetTracks calls.
                    if (m_TracksToCheck != null && listTleTrack[trackNr].ListSourceItem != null && listTleTrack[trackNr].ListSourceItem.Count > 0 && listTleTrack[trackNr].ListSourceItem[0].SourceID != null && m_TracksToCheck.Contains((int)listTleTrack[trackNr].ListSourceItem[0].SourceID.Value))
                    {
                        listTleTrack[trackNr].Checked = true;
                        m_TracksToCheck.Remove(listTleTrack[trackNr].ListSourceItem[0].SourceID.Value);
                    }

                    if (m_TracksToExpand != null && listTleTrack[trackNr].ListSourceItem != null && listTleTrack[trackNr].ListSourceItem.Count > 0 && listTleTrack[trackNr].ListSourceItem[0].SourceID != null && m_TracksToExpand.Contains((int)listTleTrack[trackNr].ListSourceItem[0].SourceID.Value))
                    {
                        listTleTrack[trackNr].SetExpanded(true);
                        m_TracksToExpand.Remove(listTleTrack[trackNr].ListSourceItem[0].SourceID.Value);
                    }
                }

                // The new track list must be in place before the loop below, which indexes
                // m_Timeline.TrackList with the same track and sub-track numbers.
                this.m_Timeline.UpdateTrackList(listTleTrack);


                // HD59 is kept only if no track has any sub-track, because the first sub-track
                // visited overwrites it.
                CIPRemoteConstants.LSM_Video format = CIPRemoteConstants.LSM_Video.HD59;
                bool formatIsSet = false;

                for (int trackNr = 0; trackNr < _tracks.Length; ++trackNr)
                {
                    for (int subTrackNr = 0; subTrackNr < _tracks[trackNr].SourceController.CurrentSourceItems.Count; ++subTrackNr)
                    {
                        SourceCtrlSourceItem currentSource = _tracks[trackNr].SourceController.CurrentSourceItems[subTrackNr];
                        // For an RCP high-stream item, LabelError is true only when the source is
                        // online and neither a target ID nor a directory ID is set. For example,
                        // an online item with both IDs null is flagged, while an offline item is
                        // never flagged.
                        if ((currentSource.Type.Value == CIPRemoteConstants.SourceItemType.RCP) && (currentSource.Mode.Value == CIPRemoteConstants.Mode.VIDEO))
                        {
                            this.m_Timeline.TrackList[trackNr].Label[subTrackNr] = "Stream Hi";
                            if (currentSource.Online == CIPRemoteConstants.OnlineStatus.ONLINE)
                            {
                                if ((currentSource.SourceItemTargetID.IsNull)
                                    && (currentSource.SourceItemDirectoryID.IsNull))
                                {
                                    this.m_Timeline.TrackList[trackNr].LabelError[subTrackNr] = true;
                                }
                                else
                                {
                                    this.m_Timeline.TrackList[trackNr].LabelError[subTrackNr] = false;
                                }
                            }
                            else
                            {
                                this.m_Timeline.TrackList[trackNr].LabelError[subTrackNr] = false;
                            }
                        }
                        else if ((currentSource.Type.Value == CIPRemoteConstants.SourceItemType.RCP) && (currentSource.Mode.Value == CIPRemoteConstants.Mode.VIDEO_LOW))
                        {
                            this.m_Timeline.TrackList[trackNr].Label[subTrackNr] = "Stream Lo";
                            if (currentSource.Online == CIPRemoteConstants.OnlineStatus.ONLINE)
                            {
                                if ((currentSource.SourceItemTargetID.IsNull)
                                    && (currentSource.SourceItemDirectoryID.IsNull))
                                {
                                    this.m_Timeline.TrackList[trackNr].LabelError[subTrackNr] = true;
                                }
                                else
                                {
                                    this.m_Timeline.TrackList[trackNr].LabelError[subTrackNr] = false;
                                }
                            }
                            else
                            {
                                this.m_Timeline.TrackList[trackNr].LabelError[subTrackNr] = false;
                            }
                        }
                        else if ((currentSource.Type.Value == CIPRemoteConstants.SourceItemType.RCP) && (currentSource.Mode.Value == CIPRemoteConstants.Mode.AUDIO_VIDEO_LOW))
                        {
                            // Low-resolution RCP audio/video items show their trimmed source name
                            // inside the label and are never flagged as errors.
                            this.m_Timeline.TrackList[trackNr].Label[subTrackNr] = "LoRes (" + currentSource.Name.Value.Trim() + ")";
                            this.m_Timeline.TrackList[trackNr].LabelError[subTrackNr] = false;
                        }
                        else
                        {
                            this.m_Timeline.TrackList[trackNr].Label[subTrackNr] = _tracks[trackNr].SourceController.CurrentSourceItems[subTrackNr].Name.Value;
                            this.m_Timeline.TrackList[trackNr].LabelError[subTrackNr] = false;
                        }

                        // The video format comes from the first sub-track visited, which is track
                        // 0, sub-track 0 when it exists. Later sub-tracks do not change it.
                        if (!formatIsSet)
                        {
                            if (_tracks[trackNr].SourceController != null)
                                format = (CIPRemoteConstants.LSM_Video)_tracks[trackNr].SourceController.GetVideoFormat(_tracks[trackNr].SourceController.CurrentSourceItems[subTrackNr]);
                            else
                                format = CIPRemoteConstants.LSM_Video.HD59;

                            formatIsSet = true;
                        }

                        // A growing asset item ID that is set and non-zero marks recording as
                        // started with start state 0. The stop state is 0 when no asset items are
                        // missing from disk, and 1 otherwise.
                        if (currentSource.AssetItemIDGrowing.IsNull == false && currentSource.AssetItemIDGrowing.Value != 0)
                        {
                            this.m_Timeline.TrackList[trackNr].StartRecStatus[subTrackNr].started = true;
                            this.m_Timeline.TrackList[trackNr].StartRecStatus[subTrackNr].state = 0;
                            if (currentSource.AssetItemIDNotOnDisk.Count < 1)
                            {
                                this.m_Timeline.TrackList[trackNr].StopRecStatus[subTrackNr].state = 0;
                            }
                            else
                            {
                                this.m_Timeline.TrackList[trackNr].StopRecStatus[subTrackNr].state = 1;
                            }

                        }
                        else
                        {
                            // With no growing item, the count of items not on disk chooses the
                            // state. More than 1 gives started with states 0/0, exactly 1 gives
                            // started with states 1/1, and 0 gives not started with start state 1
                            // and stop state 0.
                            if (currentSource.AssetItemIDNotOnDisk.Count > 1)
                            {
                                this.m_Timeline.TrackList[trackNr].StartRecStatus[subTrackNr].started = true;
                                this.m_Timeline.TrackList[trackNr].StartRecStatus[subTrackNr].state = 0;
                                this.m_Timeline.TrackList[trackNr].StopRecStatus[subTrackNr].state = 0;
                            }
                            else if (currentSource.AssetItemIDNotOnDisk.Count == 1)
                            {
                                this.m_Timeline.TrackList[trackNr].StartRecStatus[subTrackNr].started = true;
                                this.m_Timeline.TrackList[trackNr].StartRecStatus[subTrackNr].state = 1;
                                this.m_Timeline.TrackList[trackNr].StopRecStatus[subTrackNr].state = 1;
                            }
                            else
                            {
                                this.m_Timeline.TrackList[trackNr].StartRecStatus[subTrackNr].started = false;
                                this.m_Timeline.TrackList[trackNr].StartRecStatus[subTrackNr].state = 1;
                                this.m_Timeline.TrackList[trackNr].StopRecStatus[subTrackNr].state = 0;
                            }
                        }

                    }

                    // Copies the Checked flag from the first track in the list that shares this
                    // track's current source ID. When no earlier track shares it, the match is the
                    // track itself and nothing changes.
                    if (m_Timeline.TrackList != null)
                    {
                        foreach (TleTrack _TleTrack in m_Timeline.TrackList)
                        {
                            if (m_Timeline.TrackList[trackNr].SourceCtrl.CurrentSource.ID.Value == _TleTrack.SourceCtrl.CurrentSource.ID.Value)
                            {
                                m_Timeline.TrackList[trackNr].Checked = _TleTrack.Checked;
                                break;
                            }
                        }
                    }
                }

                // The view is told the format only after all labels and record states are set.
                m_view.RefreshFormat(format);

                /********    Setting track height ********/
                List<List<int>> trackheight = new List<List<int>>();
                // Builds one height list per track. The first entry is the main-track height and
                // the rest are sub-track heights, so three source items give [main, sub, sub].
                for (int i = 0; i < _tracks.Length; ++i)
                {
                    trackheight.Add(new List<int>());
                    for (int j = 0; j < _tracks[i].SourceController.CurrentSourceItems.Count; ++j)
                    {
                        if (j == 0)
                            trackheight[i].Add(TleGraphics.DEFAULTMAINTRACKHEIGHT);
                        else
                            trackheight[i].Add(TleGraphics.DEFAULTSUBTRACKHEIGHT);
                    }
                }

                /******************************************/

                TleGraphics.instance.InitGraphics(m_Timeline.TrackList, m_view.DrawControl.Width, m_view.DrawControl.Width - TleGraphics.instance.LeftPanelWidth - TleGraphics.instance.RightPanelWidth, m_view.DrawControl.Height, trackheight);
                // InitGraphics has to run first because the visible-track refresh and the view
                // reinitialisation work on the graphics it has just rebuilt.
                m_Timeline.RefreshVisibleTracks();
                m_view.ReinitGraphics();

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Sets clips from the list of CIngest objects
        /// </summary>
        /// <param name="_clips">List of CIngest objects</param>
        internal void SetClips(CIngest[] _clips)
        {
            // Set inside the track loop once any growing clip has been collected, so the view is
            // notified at most once per call.
            bool GrowingClipExist = false;
            try
            {
                // The previous selection is copied before the view's list is cleared, so it can be
                // re-applied to the newly created clips.
                List<TleClip> selectedClips = new List<TleClip>();
                selectedClips.AddRange(m_view.SelectedClips);

                m_Timeline.ClearClips();
                m_view.SelectedClips.Clear();
                m_GrowingClips.Clear();

                // BlockList holds one block list per sub-track, in sub-track order, which is why
                // subTrackNr advances after each inner list.
                for (int trackNr = 0; trackNr < _clips.Length; ++trackNr)
                {
                    int subTrackNr = 0;
                    foreach (List<CBlock> blocks in _clips[trackNr].BlockList)
                    {
                        foreach (CBlock block in blocks)
                        {
                            // Blocks for tracks or sub-tracks the timeline does not have are
                            // dropped. This happens when SetTracks has not yet caught up with a
                            // new source layout.
                            if (trackNr < m_Timeline.TrackList.Count && subTrackNr < m_Timeline.TrackList[trackNr].SubTracks)
                            {
                                // The clip spans the asset item's time-of-day limits in and out,
                                // not its recorded in and out.
                                TimeCode tcin = block.IngestBlock.AssetItem.Value.AssetItemTodLimitIn.Value;
                                TimeCode tcout = block.IngestBlock.AssetItem.Value.AssetItemTodLimitOut.Value;
                                TleClip newClip = new TleClip(block.IngestBlock.Asset.Value.ID.Value, block.IngestBlock.Asset.Value.Name.Value, tcin, tcout, trackNr, subTrackNr, block.DisplayElement, block);
                                m_Timeline.AddClip(trackNr, subTrackNr, newClip);

                                // A previously selected clip is matched to the new clip by asset
                                // item ID. It is removed from the copy after the match, so each
                                // old selection reselects at most one new clip.
                                for (int SelectedclipNr = 0; SelectedclipNr < selectedClips.Count; ++SelectedclipNr)
                                {
                                    if (selectedClips[SelectedclipNr].Block.IngestBlock.AssetItem.Value.ID.Value == block.IngestBlock.AssetItem.Value.ID.Value)
                                    {
                                        m_view.SelectedClips.Add(newClip);
                                        selectedClips.RemoveAt(SelectedclipNr);
                                        break;
                                    }
                                }

                                // Only blocks in GROWING or GROWING_ARCHIVE status whose
                                // time-of-day out code is still null are tracked as growing. A
                                // growing block that already has an out point is treated like any
                                // other clip.
                                if ((block.Status == CBlock.BlockStatus.GROWING || block.Status == CBlock.BlockStatus.GROWING_ARCHIVE) && block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.IsNull)
                                {
                                    m_GrowingClips.Add(newClip);
                                }
                            }
                        }
                        ++subTrackNr;
                    }

                    if (m_GrowingClips.Count != 0)
                    {
                        GrowingClipExist = true;
                    }
                }

                // The view refreshes growing data only when at least one growing clip exists.
                if (GrowingClipExist)
                {
                    m_view.UpdateGrowingData();
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Sets status of all the given sources and multi sources
        /// </summary>
        /// <param name="_stat"></param>
        internal void SetStatus(CIngest[] _stat, bool _OneTrackHasWarning)
        {
            // Copies the status of each sub-track and marks the matching graphics track as changed
            // so it is redrawn. Entries beyond the timeline's track count or status array length
            // are skipped.
            try
            {
                this.m_OneTrackHasWarning = _OneTrackHasWarning;
                for (int trackNr = 0; trackNr < _stat.Length; ++trackNr)
                {
                    for (int subTrackNr = 0; subTrackNr < _stat[trackNr].StatusList.Count; ++subTrackNr)
                    {
                        if (m_Timeline.TrackList.Count > trackNr && m_Timeline.TrackList[trackNr].Status.Length > subTrackNr)
                        {
                            m_Timeline.TrackList[trackNr].Status[subTrackNr] = _stat[trackNr].StatusList[subTrackNr];
                            TleGraphics.instance.Tracks[trackNr].statusChanged[subTrackNr] = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Replaces the pending list on every call. A null or empty input clears it without
        /// touching any track, and tracks are only ever checked here, never unchecked.
        /// </summary>
        internal void SetCheckedTrack(List<int> _Tracks)
        {
            try
            {
                m_TracksToCheck = new List<int>();
                if (_Tracks != null && _Tracks.Count > 0)
                {
                    foreach (TleTrack _track in m_Timeline.TrackList)
                    {
                        // Matched IDs are removed from the caller's own list, so what remains is
                        // copied into m_TracksToCheck. For example, input [5, 9] with only source
                        // 5 on the timeline checks that track and leaves [9] pending for
                        // SetTracks.
                        if (_Tracks.Contains((int)_track.ListSourceItem[0].SourceID.Value))
                        {
                            if (!_track.Checked)
                            {
                                _track.Checked = true;
                            }
                            _Tracks.Remove((int)_track.ListSourceItem[0].SourceID.Value);
                        }
                    }
                    m_TracksToCheck.AddRange(_Tracks);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Works like SetCheckedTrack but for expansion. Tracks that are already expanded are left
        /// as they are, and unmatched IDs wait in m_TracksToExpand.
        /// </summary>
        internal void SetExpandedTracks(List<int> _Tracks)
        {
            try
            {
                m_TracksToExpand = new List<int>();
                if (_Tracks != null && _Tracks.Count > 0)
                {
                    foreach (TleTrack _track in m_Timeline.TrackList)
                    {
                        if (_Tracks.Contains((int)_track.ListSourceItem[0].SourceID.Value))
                        {
                            if (!_track.Expanded)
                            {
                                _track.SetExpanded(true);
                            }
                            _Tracks.Remove((int)_track.ListSourceItem[0].SourceID.Value);
                        }
                    }
                    m_TracksToExpand.AddRange(_Tracks);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Sets capacity for all existing sources
        /// </summary>
        /// <param name="_capa"></param>
        internal void SetCapacities(CIngest[] _capa)
        {
            try
            {
                // Sources whose CapacityList is null are skipped, and sub-tracks beyond the
                // timeline's CapacityMb array length are ignored.
                for (int trackNr = 0; trackNr < _capa.Length; ++trackNr)
                {
                    if (_capa[trackNr].CapacityList != null)
                    {
                        for (int subTrackNr = 0; subTrackNr < _capa[trackNr].CapacityList.Count; ++subTrackNr)
                        {
                            if (m_Timeline.TrackList.Count > trackNr && m_Timeline.TrackList[trackNr].CapacityMb.Length > subTrackNr)
                            {
                                // With the CONSIDER_PLANNING setting, the time-code capacity is
                                // reduced by the duration of the sub-track's READY clips. If the
                                // scheduled duration exceeds the reported capacity, the raw value
                                // is kept. For example, 1000 minus 300 gives 700, but a scheduled
                                // duration of 1200 leaves 1000.
                                if (UserManager.CUserManager.UserSetting.CapacityType == Settings.CSettingList.CapacityType.CONSIDER_PLANNING)
                                {
                                    // Reads the sub-track's clips by the same index, so clips have
                                    // to be set for that sub-track before this runs.
                                    ulong scheduled = GetScheduledCapacity(m_Timeline.TrackList[trackNr].Clips[subTrackNr]);
                                    if ((ulong)_capa[trackNr].CapacityList[subTrackNr].CapacityTC >= scheduled)
                                        m_Timeline.TrackList[trackNr].CapacityTC[subTrackNr] = (ulong)_capa[trackNr].CapacityList[subTrackNr].CapacityTC - scheduled;
                                    else
                                        m_Timeline.TrackList[trackNr].CapacityTC[subTrackNr] = (ulong)_capa[trackNr].CapacityList[subTrackNr].CapacityTC;
                                }
                                else
                                {
                                    m_Timeline.TrackList[trackNr].CapacityTC[subTrackNr] = (ulong)_capa[trackNr].CapacityList[subTrackNr].CapacityTC;
                                }

                                // Megabyte capacity and the warning flag are copied without any
                                // change from planning.
                                m_Timeline.TrackList[trackNr].CapacityMb[subTrackNr] = (float)_capa[trackNr].CapacityList[subTrackNr].CapacityMB;
                                m_Timeline.TrackList[trackNr].CapacityWarning[subTrackNr] = _capa[trackNr].CapacityList[subTrackNr].CapacityWarning;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Sums the durations of all ready clips on a track
        /// </summary>
        /// <param name="_clips">List of all clips on a track</param>
        /// <returns>scheduled capacity time code</returns>
        internal ulong GetScheduledCapacity(List<TleClip> _clips)
        {
            // Returns 0 for a list with no READY clips. If an exception occurs part way through,
            // the sum gathered so far is returned after logging.
            ulong capacityTC = 0;

            try
            {
                foreach (TleClip tc in _clips)
                {
                    if (tc.Block.Status == CBlock.BlockStatus.READY)
                    {
                        // Each READY clip adds the duration between its in and out time codes,
                        // converted with ToIRQ, so the total is in the same unit SetCapacities
                        // compares against.
                        capacityTC += TimeCode.GetDuration(tc.TCIn, tc.TCOut).ToIRQ();
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return capacityTC;
        }

        /// <summary>
        /// Gets the current LTC.
        /// </summary>
        /// <returns>current LTC time code</returns>
        internal TimeCode GetLTC()
        {
            // Returns null when the status-polling call throws, which UpdateNowLine treats the
            // same as an invalid time code.
            try
            {
                return StatusPollingClient.GetSDTITcIn();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return null;
            }
        }
        
        internal TimeCode UpdateNowLine()
        {
            // Returns the time code that was read, not the fallback. Callers therefore get null or
            // an invalid value whenever the local clock was used.
            TimeCode LastNowLine = null;
            try
            {
                LastNowLine = GetLTC();

                // A valid LTC also sets the zoom format to the LTC's video format and
                // reinitialises TleClip's static state for that format, so clip drawing follows
                // the live signal.
                if ((LastNowLine != null && !LastNowLine.IsNull && LastNowLine != TimeCode.Empty))
                {
                    this.m_Timeline.NowLineTC = LastNowLine;
                    TleZoom.instance.Format = (byte)LastNowLine.VideoFormat;
                    TleClip.InitStatic(TleZoom.instance.Format);
                }
                else
                {
                    // Without a usable LTC, the now line falls back to the local clock with the
                    // default video format and the LTCRC time-code type, and the zoom and clip
                    // statics switch to that default format.
                    this.m_Timeline.NowLineTC = new TimeCode(DateTime.Now, 0, false, CTimeCodePresetValue.DEFAULT_VAL_VIDEO_FORMAT, CIPRemoteConstants.TC_TYPE.LTCRC);
                    TleZoom.instance.Format = CTimeCodePresetValue.DEFAULT_VAL_VIDEO_FORMAT;
                    TleClip.InitStatic(TleZoom.instance.Format);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return LastNowLine;
        }
    }
}
