/*
 * Handles time-code format, zoom, navigation and block selection for the ingest scheduler control,
 * lays out its child controls, and builds random test ingest data. Navigation methods move
 * TleZoom's in point, raise events on m_controller, then redraw and render. UpdateScroll recounts
 * the shown sub-tracks on the UI thread and raises new time limits only when the zoom window has
 * moved. Zoom requests are held in m_ZoomToSet until the form is ready and are checked against the
 * zoom bar's tick range. Nearly every method logs exceptions through CLog and swallows them, so
 * callers never see a failure.
 */
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using RenlaNix;
using IpdDataObject;
using IngestObject;
using SourceControler;
using UserManager;
using StatusPollingII;

using LorviDor.IpdScrollBar;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
{
    public partial class IngestScheduler : UserControl
    {
        /// <summary>
        /// Category passed to every CLog call in this file.
        /// </summary>
        private static int m_LogType = 17;

        /// <summary>
        /// Target of the limit and now-line-lock events raised by UpdateScroll and GotoTC.
        /// </summary>
        Controller m_controller;
        /// <summary>
        /// Source of the timeline: track list, clips per sub-track and the now line time code.
        /// </summary>
        Model m_model;
        List<TleClip> m_SelectedClips;//Variable that contains the TleClip whichi is in the selected area
        TleMouseManager m_MouseMgr;

        /// <summary>
        /// Frame count and FPS are static, so they are shared by every scheduler instance.
        /// </summary>
        private static UInt32 s_InternalFrameCount = 0; // Count of render frame
        private static UInt32 s_InternalFPS = 0; // FPS : Frame per second
        private static DateTime s_LastFPS = DateTime.Now; // Last FPS

        /// <summary>
        /// Create a debug object
        /// </summary>
        /// <param name="_format"></param>
        /// <param name="_clips"></param>
        /// <param name="_track"></param>
        /// <returns></returns>
        static private CIngest Moulinette(Byte _format, int _clips, int _track)
        {
            // The three lists run in parallel: each sub-track adds one entry to each of them, so
            // index subt refers to the same sub-track in BlockList, CapacityList and StatusList.
            CIngest TrackRecord = new CIngest();
            TrackRecord.BlockList = new List<List<CBlock>>();
            TrackRecord.CapacityList = new List<ChannelCapacity>();
            TrackRecord.StatusList = new List<SourceItemStatus>();

            Random random = new Random();
            // Random.Next's upper bound is exclusive, so this gives 1 to 4 sub-tracks.
            int NbSubtrack = random.Next(1, 5);

            for (int subt = 0; subt < NbSubtrack; subt++)
            {
                SourceCtrlSourceItem item = new SourceCtrlSourceItem();
                // The item is used only for its type and for the name in the status message; it is
                // not stored in TrackRecord.
                item.Name.Value = "XT" + _track + "_SUB" + subt;

                // The first sub-track is always STANDARD; only later ones may be METADATA.
                if (random.Next(0, 2) == 1 && subt > 0)
                {
                    item.Type.Value = RenlaNix.CIPRemoteConstants.SourceItemType.METADATA;
                }
                else
                {
                    item.Type.Value = RenlaNix.CIPRemoteConstants.SourceItemType.STANDARD;
                }


                SourceItemStatus src_status = new SourceItemStatus();
                // Draws a raw value from 0 to 3 and casts it to SourceItemState.
                src_status.Status = (SourceItemState)Convert.ToByte(random.Next(0, 4));
                if (random.Next(0, 2) == 1)
                {
                    src_status.Sync = RenlaNix.CIPRemoteConstants.SyncType.ESsVoyager;
                    src_status.IsSync = true;
                    // Only synced items get a nonzero group, from 0 to 99999; unsynced items
                    // always use group 0.
                    src_status.Group = random.Next(0, 100000);
                }
                else
                {
                    src_status.Sync = RenlaNix.CIPRemoteConstants.SyncType.NONE;
                    src_status.IsSync = false;
                    src_status.Group = 0;
                }
                src_status.Message = new List<string>();
                src_status.Message.Add("DebugMessageStatus" + item.Name.Value);

                TrackRecord.StatusList.Add(src_status);

                ChannelCapacity capacity = new ChannelCapacity();
                // The capacity is drawn uniformly from 0 to 100 MB before the threshold below is
                // applied.
                capacity.CapacityMB.InitValue((float)random.NextDouble() * 100);
                // About half the capacities are forced to zero, so both empty and non-empty
                // channels appear.
                if (capacity.CapacityMB.Value < 50)
                    capacity.CapacityMB.Value = 0;
                TrackRecord.CapacityList.Add(capacity);

                TrackRecord.BlockList.Add(new List<CBlock>());
                // Adds exactly _clips blocks to each sub-track; a _clips of zero or less leaves
                // the sub-track's block list empty.
                for (int clip = 0; clip < _clips; clip++)
                {
                    TimeCode start, startProgress, TCIn, NewTCIn, duration, DecalTC, TCOut;
                    // Anchor at 10:00 today in the requested format; every block start is placed
                    // relative to it.
                    start = new TimeCode(DateTime.Today.AddHours(10), 0, false, _format, CIPRemoteConstants.TC_TYPE.GENERAL);
                    startProgress = new TimeCode(_format);
                    startProgress.SetDateTime(12, 0, 0, 0);
                    TCIn = new TimeCode(_format);
                    TCIn.SetDateTime((uint)random.Next(24), (uint)random.Next(60), (uint)random.Next(60), 0);
                    // Each block start is a random time of day offset from noon, then moved onto
                    // today at 10:00; a TCIn of 13:00 lands at 11:00 today.
                    DecalTC = TimeCode.SubTimeCode(TCIn, startProgress);
                    duration = new TimeCode(_format);
                    // Durations run from 1 minute up to just under 30 minutes.
                    duration.SetDateTime(0, (uint)random.Next(1, 30), (uint)random.Next(60), 0);
                    NewTCIn = null;
                    TCOut = null;
                    NewTCIn = TimeCode.AddTimeCode(start, DecalTC);
                    // The out point is the shifted in point plus the duration, e.g. 11:00:00 plus
                    // 0:12:30 gives 11:12:30.
                    TCOut = NewTCIn + duration;


                    CBlock block = new CBlock();
                    if (random.Next(0, 2) == 1)
                    {
                        // Half the blocks get a purge date within the next 30 days; the rest use
                        // MinValue.
                        block.PurgeDate = DateTime.Now.AddSeconds(random.NextDouble() * 60 * 60 * 24 * 30);
                    }
                    else
                    {
                        block.PurgeDate = DateTime.MinValue;
                    }

                    if (random.Next(0, 2) == 1)
                    {
                        // Half the blocks get a fixed group ID and the rest get null, so both
                        // grouped and ungrouped blocks are produced.
                        block.GroupId = "BUGBUG";
                    }
                    else
                    {
                        block.GroupId = null;
                    }

                    block.IngestBlock = new Block();
                    block.IngestBlock.Asset.InitValue(new Asset());
                    block.IngestBlock.Asset.Value.Name.Value = "debugblock";
                    block.IngestBlock.Asset.Value.VideoFormat.Value = 1;
                    // The in and out points go on the asset item as time-of-day codes.
                    block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.InitValue(NewTCIn);
                    block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.InitValue(TCOut);
                    CBlock.SDisplayElement tmpDisplayElement = block.DisplayElement;
                    block.DisplayElement = tmpDisplayElement;
                    // Redraws until the status is anything but ERROR_WHILE_INGESTING, so test
                    // blocks never show that state.
                    do
                        block.Status = (CBlock.BlockStatus)random.Next(-1, 4);
                    while (block.Status == IngestObject.CBlock.BlockStatus.ERROR_WHILE_INGESTING);

                    TrackRecord.BlockList[subt].Add(block);
                }
                // Each sub-track's blocks are sorted after generation because start times are
                // random.
                Comparison<CBlock> PairCompare = new Comparison<CBlock>(TleTrack.cBlockComp);
                TrackRecord.BlockList[subt].Sort(PairCompare);
            }
            return TrackRecord;
        }

        /// <summary>
        /// Predicate for finding a clip pixel whose block asset ID equals the given ID.
        /// </summary>
        private class FindByAssetID
        {
            private int m_Id;

            /// <summary>
            /// The ID is captured once, so IsMatch can be passed as a method group wherever a
            /// TleClipPixel predicate is needed.
            /// </summary>
            public FindByAssetID(int _Id)
            {
                m_Id = _Id;
            }

            public bool IsMatch(TleClipPixel obj)
            {
                // Follows clip, Block, IngestBlock and Asset; a null at any step throws, and this
                // class does not catch it.
                return obj.clip.Block.IngestBlock.Asset.Value.ID.Value.Equals(m_Id);
            }
        }

        /// <summary>
        /// Always creates a new ToolTip; an existing one is logged as an error and disposed first,
        /// so only one instance is ever kept.
        /// </summary>
        private void RecreateTooltip(ToolTipIcon _icon, string _title)
        {
            try
            {
                // Create ToolTip
                if (m_ToolTip == null)
                {
                    m_ToolTip = new ToolTip();
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "m_ToolTip not properly disposed");
                    m_ToolTip.Dispose();
                    m_ToolTip = null;
                    m_ToolTip = new ToolTip();
                }
                // Icon, title and animation are applied to the new instance on each call, so no
                // setting carries over from the disposed tooltip.
                m_ToolTip.ToolTipIcon = _icon;
                m_ToolTip.ToolTipTitle = _title;
                m_ToolTip.UseAnimation = true;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Forwards a new video format to the mouse manager; a failure there is logged and not
        /// rethrown.
        /// </summary>
        internal void RefreshFormat(CIPRemoteConstants.LSM_Video _format)
        {
            try
            {
                // The mouse manager may not exist yet; the format is not applied in that case.
                if (m_MouseMgr != null)
                {
                    m_MouseMgr.SetFormat(_format);
                }
            }
            catch(Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Update the vertical scroll bar to match the max number of track to display
        /// </summary>
        public void UpdateScroll()
        {
            try
            {
                // The scroll bar belongs to the UI thread; calls from other threads are marshalled
                // through the matrix form.
                if (StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    // Invoke blocks until DoUpdateScroll has run on the UI thread, so the scroll
                    // bar is up to date before the limit check below.
                    StaticMatrixFunction.FormMatrix.Invoke(new CCShowDelegate.DelegateDo(DoUpdateScroll));
                }
                else
                {
                    this.DoUpdateScroll();
                }
                // Limits are raised only when the visible window really moved, so repeated calls
                // with an unchanged zoom send no event.
                if (m_xInOld != TleZoom.instance.ZoomInPoint || m_xOutOld != TleZoom.instance.ZoomInPoint + TleZoom.instance.GetCurrentZoomInterval())
                {
                    // Example: in point 1000 with a zoom interval of 500 stores 1000 and 1500, and
                    // a later call with the same zoom raises nothing. Both fields start at 0.
                    m_xInOld = TleZoom.instance.ZoomInPoint;
                    m_xOutOld = TleZoom.instance.ZoomInPoint + TleZoom.instance.GetCurrentZoomInterval();
                    m_controller.RaiseLimitsChanged(TleZoom.instance.ZoomInPoint, TleZoom.instance.ZoomInPoint + TleZoom.instance.GetCurrentZoomInterval());
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Update the vertical scroll bar to match the max number of track to display
        /// </summary>
        private void DoUpdateScroll()
        {
            try
            {
                // Calculate number of track to display
                int NbSubTrack = 0;
                // Sub-tracks are counted across all tracks; the loop bound comes from
                // subTracksVisible, so subTracksHeights and subTracksFiltered must be at least as
                // long.
                if (TleGraphics.instance.Tracks != null)
                {
                    foreach (TleGraphics.TleGraphTrack t in TleGraphics.instance.Tracks)
                    {
                        for (int j = 0; j < t.subTracksVisible.Length; j++)
                        {
                            // Count the number of track to display
                            if (t.subTracksHeights[j] > 0 && t.subTracksVisible[j] && t.subTracksFiltered[j] == false)
                            {
                                NbSubTrack++;
                            }
                        }
                    }
                    // Left unchanged when Tracks is null, so the previous track count remains.
                    ipdVScrollBar1.NbTrackMax = NbSubTrack;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Maps the zoom bar's tick position straight onto a ZoomLevel by its integer value; an
        /// exception also returns ZOOM_1h.
        /// </summary>
        internal ZoomLevel GetZoom()
        {
            ZoomLevel res = ZoomLevel.ZOOM_1h;
            try
            {
                // Falls back to ZOOM_1h when the bar position has no matching ZoomLevel value, so
                // callers always get a defined level.
                if (Enum.IsDefined(typeof(ZoomLevel), ipdZoomBar1.Position))
                {
                    res = (ZoomLevel)ipdZoomBar1.Position;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return res;
        }
        /// <summary>
        /// Applies a zoom level by moving the zoom bar to the tick equal to the level's integer
        /// value.
        /// </summary>
        internal void SetZoom(ZoomLevel _zoomLevel)
        {
            try
            {
                // Until the form knows the zoom range, the requested level is only stored in
                // m_ZoomToSet and nothing is applied; callers get no error.
                if (m_ZoomAlreadySet == false)
                {
                    // The form is not ready (unkonw the zoom range)
                    m_ZoomToSet = _zoomLevel;
                    return;
                }
                m_ZoomAlreadySet = true;
                
                // Levels above the zoom bar's MaximumTick are dropped silently and the current
                // zoom stays.
                if ((int)_zoomLevel <= ipdZoomBar1.MaximumTick)
                {
                    ipdZoomBar1.SetValue((int)_zoomLevel);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Holds a track index and a sub-track index together in one object.
        /// </summary>
        private class InternalEffectData
        {
            public int Track = 0;
            public int SubTrack = 0;

            public InternalEffectData(int _Track, int _SubTrack)
            {
                Track = _Track;
                SubTrack = _SubTrack;
            }
        }

        /// <summary>
        /// Centres the view on noon of the given date and turns off the now-line lock; the time of
        /// day in _date is ignored, so any time on a date gives the same view.
        /// </summary>
        internal void GotoDate(DateTime _date)
        {
            try
            {
                // The time code uses the now line's video format; format 1 is taken when no now
                // line exists yet.
                byte timeBase;
                if (m_model.Timeline.NowLineTC != null)
                {
                    // The now line's video format becomes the time base, so the new time code
                    // counts frames the same way as the timeline.
                    timeBase = (byte)(m_model.Timeline.NowLineTC.VideoFormat);
                }
                else
                {
                    timeBase = 1;
                }
                TimeCode timeCode = new TimeCode(timeBase);
                // Jumps to noon of the given date, so the whole day is centred around the middle
                // of the view.
                timeCode.SetDateTime((uint)_date.Year, (uint)_date.Month, (uint)_date.Day, 12, 0, 0, 0, false);
                GotoTC(timeCode, true);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        private delegate void delegateGotoTC(TimeCode _tc, bool _disableLockNowLine);
        /// <summary>
        /// Moves the zoom window so that _tc sits at its centre, then redraws timeline and tracks
        /// and renders. A null _tc keeps the current position but still redraws.
        /// </summary>
        internal void GotoTC(TimeCode _tc, bool _disableLockNowLine)
        {
            try
            {
                if (_tc != null)
                {
                    // Now line is in the center
                    UInt64 demiZoom = (TleZoom.instance.GetCurrentZoomInterval() / 2);
                    // Unsigned arithmetic: if _tc.Units is less than half the zoom interval, this
                    // subtraction wraps around to a huge start point instead of clamping at zero.
                    TleZoom.instance.ZoomInPoint = _tc.Units - demiZoom;
                }
                if (_disableLockNowLine == true)
                {
                    // The lock is released before the redraw, so the view is not pulled back to
                    // the now line.
                    m_controller.RaiseDisableLockNowLine();
                }
                
                RedrawTimeLineAndTracks(false, false);
                Render();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Moves a single-clip selection to the next clip in the same sub-track, or selects the
        /// first clip of the timeline when nothing is selected.
        /// </summary>
        internal void SelectNextBlock()
        {
            try
            {
                // With nothing selected, the first clip of the first sub-track of the first track
                // is picked, if there is one.
                if (m_SelectedClips.Count < 1)
                {
                    if (m_model.Timeline.TrackList.Count > 0 && m_model.Timeline.TrackList[0].Clips.Length > 0 && m_model.Timeline.TrackList[0].Clips[0].Count > 0)
                    {
                        m_SelectedClips.Add(m_model.Timeline.TrackList[0].Clips[0][0]);
                    }
                }
                else
                {
                    // Only the first selected clip is used; the rest of a multi-selection is
                    // discarded when the next clip is chosen.
                    TleClip clip = m_SelectedClips[0];
                    int track = clip.Track;
                    int subTrack = clip.SubTrack;

                    // Both track and sub-track indexes are checked against the model first,
                    // because the selected clip can point at a track that no longer exists.
                    if (m_model.Timeline.TrackList.Count > clip.Track &&
                        m_model.Timeline.TrackList[track].Clips.Length > subTrack)
                    {
                        int index = m_model.Timeline.TrackList[track].Clips[subTrack].IndexOf(clip);
                        // IndexOf returns -1 when the clip is no longer in its sub-track; the
                        // selection is then left as it is.
                        if (index >= 0 && index < m_model.Timeline.TrackList[track].Clips[subTrack].Count)
                        {
                            index++;

                            // Wraps to the first clip of the same sub-track after the last one, so
                            // stepping never leaves the sub-track.
                            if (index == m_model.Timeline.TrackList[track].Clips[subTrack].Count)
                                index = 0;

                            m_SelectedClips.Clear();
                            m_SelectedClips.Add(m_model.Timeline.TrackList[track].Clips[subTrack][index]);
                            // Only the track holding the new selection is redrawn.
                            RedrawTrack(track, false, false);
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private Panel panelRender;
        private Button button1;
        private TextBox textBox2;
        private TextBox textBox1;
        private Timer timerNL;
        private System.ComponentModel.IContainer components;

        private Panel panelDebug;

        /// <summary>
        /// Only RecreateTooltip creates this tooltip; it disposes any existing one first.
        /// </summary>
        private ToolTip m_ToolTip;

        private Panel panel2;
        private Panel panel5;
        private Panel panelPaddingRight;
        private Panel panel1;
        private Panel panelPaddingLeft;
        private Panel pnlPaddingBetweenZoomAndTouch;
        private IpdTouchBar ipdTouchBar1;
        private IpdZoomBar ipdZoomBar1;
        private IpdVScrollBar ipdVScrollBar1;

        /// <summary>
        /// Last in and out points sent by RaiseLimitsChanged; UpdateScroll compares them with the
        /// current zoom to skip repeated events.
        /// </summary>
        private UInt64 m_xInOld;
        private UInt64 m_xOutOld;

        private Panel panelPaddingVBottom;

        /// <summary>
        /// While false, SetZoom only stores the requested level in m_ZoomToSet.
        /// </summary>
        private bool m_ZoomAlreadySet;
        private ZoomLevel m_ZoomToSet;

        enum BlockColor
        {
            Grey,
            Blue,
            Green,
            Orange,
            Red,
        }

        /// <summary>
        /// Builds the control tree. panelRender (Fill) is added before panelDebug (Top) and panel2
        /// (Bottom); WinForms docks the controls added later first, so the render panel gets the
        /// space left between the two. The three format radio buttons share one CheckedChanged
        /// handler and stay hidden. Several controls, including the scheduler itself, route KeyDown
        /// to textBox2_KeyDown. timerNL ticks every 1000 ms but is not enabled here. The zoom bar's
        /// MaximumTick of 10 sets the upper limit that SetZoom checks against.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.panelRender = new System.Windows.Forms.Panel();
            this.ipdVScrollBar1 = new LorviDor.IpdScrollBar.IpdVScrollBar();
            this.panelPaddingVBottom = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.timerNL = new System.Windows.Forms.Timer(this.components);
            this.panelDebug = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ipdTouchBar1 = new LorviDor.IpdScrollBar.IpdTouchBar();
            this.pnlPaddingBetweenZoomAndTouch = new System.Windows.Forms.Panel();
            this.ipdZoomBar1 = new LorviDor.IpdScrollBar.IpdZoomBar();
            this.panelPaddingRight = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelPaddingLeft = new System.Windows.Forms.Panel();
            this.panelRender.SuspendLayout();
            this.panelDebug.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(-2, 127);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(45, 17);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "PAL";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Visible = false;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(49, 127);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(86, 17);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "NTSC nDrop";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Visible = false;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(141, 127);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(80, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "NTSC Drop";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Visible = false;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
            // 
            // panelRender
            // 
            this.panelRender.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRender.Controls.Add(this.ipdVScrollBar1);
            this.panelRender.Controls.Add(this.panelPaddingVBottom);
            this.panelRender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRender.Location = new System.Drawing.Point(3, 37);
            this.panelRender.Name = "panelRender";
            this.panelRender.Padding = new System.Windows.Forms.Padding(2);
            this.panelRender.Size = new System.Drawing.Size(1160, 408);
            this.panelRender.TabIndex = 3;
            this.panelRender.MouseLeave += new System.EventHandler(this.panelRender_MouseLeave);
            this.panelRender.Paint += new System.Windows.Forms.PaintEventHandler(this.panelRender_Paint);
            this.panelRender.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // ipdVScrollBar1
            // 
            this.ipdVScrollBar1.AutoScrollEnabled = true;
            this.ipdVScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ipdVScrollBar1.BackColor = System.Drawing.Color.Transparent;
            this.ipdVScrollBar1.BackColorFromScrollBar = System.Drawing.Color.DimGray;
            this.ipdVScrollBar1.BackColorToScrollBar = System.Drawing.Color.RoyalBlue;
            this.ipdVScrollBar1.Location = new System.Drawing.Point(1143, 27);
            this.ipdVScrollBar1.Name = "ipdVScrollBar1";
            this.ipdVScrollBar1.NbPixelsToStep = 20;
            this.ipdVScrollBar1.NbTrackMax = 20;
            this.ipdVScrollBar1.NbTracksToStep = 1;
            this.ipdVScrollBar1.NbTrackToDisplay = 3;
            this.ipdVScrollBar1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ipdVScrollBar1.SendEventOnRelease = false;
            this.ipdVScrollBar1.Size = new System.Drawing.Size(16, 348);
            this.ipdVScrollBar1.TabIndex = 13;
            this.ipdVScrollBar1.TimerInterval = 50;
            this.ipdVScrollBar1.TrackerColor = System.Drawing.Color.DimGray;
            // 
            // panelPaddingVBottom
            // 
            this.panelPaddingVBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelPaddingVBottom.BackColor = System.Drawing.Color.OrangeRed;
            this.panelPaddingVBottom.Location = new System.Drawing.Point(1143, 375);
            this.panelPaddingVBottom.Name = "panelPaddingVBottom";
            this.panelPaddingVBottom.Size = new System.Drawing.Size(16, 31);
            this.panelPaddingVBottom.TabIndex = 14;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(109, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "dummy blocks";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(3, 3);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 20);
            this.textBox2.TabIndex = 1;
            this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(3, 43);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(974, 72);
            this.textBox1.TabIndex = 0;
            this.textBox1.Visible = false;
            // 
            // timerNL
            // 
            this.timerNL.Interval = 1000;
            this.timerNL.Tick += new System.EventHandler(this.timerNL_Tick);
            // 
            // panelDebug
            // 
            this.panelDebug.Controls.Add(this.button1);
            this.panelDebug.Controls.Add(this.textBox2);
            this.panelDebug.Controls.Add(this.textBox1);
            this.panelDebug.Controls.Add(this.radioButton3);
            this.panelDebug.Controls.Add(this.radioButton1);
            this.panelDebug.Controls.Add(this.radioButton2);
            this.panelDebug.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDebug.Location = new System.Drawing.Point(3, 3);
            this.panelDebug.Name = "panelDebug";
            this.panelDebug.Size = new System.Drawing.Size(1160, 34);
            this.panelDebug.TabIndex = 9;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panelPaddingRight);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.panelPaddingLeft);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 445);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1160, 22);
            this.panel2.TabIndex = 10;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ipdTouchBar1);
            this.panel5.Controls.Add(this.pnlPaddingBetweenZoomAndTouch);
            this.panel5.Controls.Add(this.ipdZoomBar1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(200, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(736, 22);
            this.panel5.TabIndex = 1;
            // 
            // ipdTouchBar1
            // 
            this.ipdTouchBar1.BackColor = System.Drawing.Color.Transparent;
            this.ipdTouchBar1.BackColorFromScrollBar = System.Drawing.Color.DimGray;
            this.ipdTouchBar1.BackColorToScrollBar = System.Drawing.Color.RoyalBlue;
            this.ipdTouchBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ipdTouchBar1.LimitMax = 1;
            this.ipdTouchBar1.LimitMin = 1;
            this.ipdTouchBar1.Location = new System.Drawing.Point(150, 0);
            this.ipdTouchBar1.Name = "ipdTouchBar1";
            this.ipdTouchBar1.Scrolling = false;
            this.ipdTouchBar1.Size = new System.Drawing.Size(586, 22);
            this.ipdTouchBar1.TabIndex = 1;
            this.ipdTouchBar1.TimerInterval = 100;
            this.ipdTouchBar1.TrackerColor = System.Drawing.Color.DimGray;
            this.ipdTouchBar1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.control_PreviewKeyDown);
            this.ipdTouchBar1.TrackPositionChanged += new LorviDor.IpdScrollBar.IpdTouchBar.TrackPositionChangedHandler(this.ipdTouchBar1_TrackPositionChanged);
            // 
            // pnlPaddingBetweenZoomAndTouch
            // 
            this.pnlPaddingBetweenZoomAndTouch.BackColor = System.Drawing.Color.OrangeRed;
            this.pnlPaddingBetweenZoomAndTouch.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPaddingBetweenZoomAndTouch.Location = new System.Drawing.Point(145, 0);
            this.pnlPaddingBetweenZoomAndTouch.Name = "pnlPaddingBetweenZoomAndTouch";
            this.pnlPaddingBetweenZoomAndTouch.Size = new System.Drawing.Size(5, 22);
            this.pnlPaddingBetweenZoomAndTouch.TabIndex = 2;
            // 
            // ipdZoomBar1
            // 
            this.ipdZoomBar1.BackColor = System.Drawing.Color.Transparent;
            this.ipdZoomBar1.BackColorFromScrollBar = System.Drawing.Color.DimGray;
            this.ipdZoomBar1.BackColorToScrollBar = System.Drawing.Color.RoyalBlue;
            this.ipdZoomBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ipdZoomBar1.Location = new System.Drawing.Point(0, 0);
            this.ipdZoomBar1.MaximumTick = 10;
            this.ipdZoomBar1.Name = "ipdZoomBar1";
            this.ipdZoomBar1.Position = 0;
            this.ipdZoomBar1.Size = new System.Drawing.Size(145, 22);
            this.ipdZoomBar1.TabIndex = 0;
            this.ipdZoomBar1.TickFrenquency = 5;
            this.ipdZoomBar1.ToolTipTextList = null;
            this.ipdZoomBar1.TrackerColor = System.Drawing.Color.DimGray;
            this.ipdZoomBar1.TrackPositionChanged += new LorviDor.IpdScrollBar.IpdZoomBar.TrackPositionChangedHandler(this.ipdZoomBar1_TrackPositionChanged);
            // 
            // panelPaddingRight
            // 
            this.panelPaddingRight.BackColor = System.Drawing.Color.OrangeRed;
            this.panelPaddingRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelPaddingRight.Location = new System.Drawing.Point(936, 0);
            this.panelPaddingRight.Name = "panelPaddingRight";
            this.panelPaddingRight.Size = new System.Drawing.Size(207, 22);
            this.panelPaddingRight.TabIndex = 1; 
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LawnGreen;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(1143, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(17, 22);
            this.panel1.TabIndex = 1;
            // 
            // panelPaddingLeft
            // 
            this.panelPaddingLeft.BackColor = System.Drawing.Color.OrangeRed;
            this.panelPaddingLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelPaddingLeft.Location = new System.Drawing.Point(0, 0);
            this.panelPaddingLeft.Name = "panelPaddingLeft";
            this.panelPaddingLeft.Size = new System.Drawing.Size(200, 22);
            this.panelPaddingLeft.TabIndex = 0;
            // 
            // IngestScheduler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelRender);
            this.Controls.Add(this.panelDebug);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(1280, 1024);
            this.Name = "IngestScheduler";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(1166, 470);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
            this.panelRender.ResumeLayout(false);
            this.panelDebug.ResumeLayout(false);
            this.panelDebug.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        

    }
}
