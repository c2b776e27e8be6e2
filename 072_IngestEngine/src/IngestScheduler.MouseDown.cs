/*
 * Handles pointer input on the ingest scheduler's timeline drawing surface, plus one button. A
 * mouse press first resolves the cursor to a track and subtrack through TleMouseManager.GetCoords.
 * Depending on the button, the modifier keys and the region hit (time ruler strip, left header
 * panel, right record-button panel, empty timeline or clip blocks), it then changes track and clip
 * selection, raises click or record-button events on m_controller, or prepares a gesture by
 * setting TleGraphics.instance.Action and filling m_ActionObject. That gesture state, with
 * m_SelectedClips, m_TleClipToSelectOnMouseUp and m_mouseDown, lives in fields of the partial
 * class and is shared with the control's other handlers. A double click either forwards the block
 * under the cursor or jumps to the clicked time code. A timer tick lets a leftover scroll speed
 * decay once the button is up, and the button handler builds fifteen ingest objects and passes
 * them to RefreshAll.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Collections.Generic;

using System.Threading;

using IpdDataObject;
using RenlaNix;
using IngestObject;

using SourceControler;

using CLog = Log.CLog;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
{
    public partial class IngestScheduler : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Entry point for every mouse press on the timeline. Track deselection and the now-line
        /// unlock happen before the button is examined, so they apply to left and right presses
        /// alike. A left press in the ruler strip returns early without raising a click or
        /// redrawing. Every other left press, and every right press, ends with a redraw and Render.
        /// Any exception is logged and swallowed, so selection changes made before the failure stay
        /// in place.
        /// </summary>
        private void this_eMouseDown(object sender, MouseMoveEventArgs e)
        {
            try
            {
                // Clears any clip left pending from an earlier Ctrl-click, so a mouse-up can only
                // act on a clip chosen during this press.
                m_TleClipToSelectOnMouseUp = null;

                // Takes the live cursor position from Control.MousePosition rather than e.mousePt.
                // All panel and button hit tests below use this client point, while the
                // ruler-strip test and the gesture starts use e.
                Point ptMouseInTL = m_DrawControl.PointToClient(Control.MousePosition);
                Point a_ptDisplay;
                TleTrackInstance a_TrackInstance;
                // GetCoords fills a_ptDisplay and a_TrackInstance. A miss is detected later by
                // comparing a_ptDisplay with TleGraphics.EmptyPoint and by the TrackInit /
                // TrackAndSubTrackInit flags.
                TleMouseManager.GetCoords(ptMouseInTL, out a_ptDisplay, out a_TrackInstance);
                // The press position is kept in fields so code running after the press can measure
                // how far the cursor moved from it.
                m_positionXMouseDown = ptMouseInTL.X;
                m_positionYMouseDown = ptMouseInTL.Y;
                
                // Modifiers are sampled at handling time from Control.ModifierKeys, not from the
                // event arguments. Ctrl+Shift counts as both being down in every test below.
                bool a_IsShiftDown = ((Control.ModifierKeys & Keys.Shift) == Keys.Shift);
                bool a_IsControlDown = ((Control.ModifierKeys & Keys.Control) == Keys.Control);

                List<CBlock> blockList = new List<CBlock>();
                TleClip a_ClickedClip = null;
                List<TleDrawingBlock> a_BlocksAtX = null;

                // These stay 0 unless the five-argument GetDrawingBlocksAtX overload runs. They
                // are only read in the overlap test for already selected clips.
                int a_LowestTLIn = 0;
                int a_HighestTLOut = 0;

                // A plain click on a track whose index passes the range check and that is not yet
                // selected drops the selection of every track first. Clicking an already selected
                // track keeps the selection here, so the header logic further down can treat that
                // click as a toggle.
                if (!a_IsShiftDown && !a_IsControlDown)
                {                    
                    if (a_TrackInstance.track > 0 && a_TrackInstance.track <= m_model.Timeline.TrackList.Count &&
                        !m_model.Timeline.TrackList[a_TrackInstance.track].IsSelected())
                    {
                        for (int i = 0; i < m_model.Timeline.TrackList.Count; i++)
                        {
                            if (m_model.Timeline.TrackList[i].IsSelected())
                            {
                                m_model.Timeline.TrackList[i].Unselect();
                            }
                        }
                    }
                }

                // Any press, whatever the button or region, releases the now-line lock.
                if (m_controller.LockNowLine)
                {
                    m_controller.InternalSetLockNowLine(false);
                }

                if (e.buttons == MouseButtons.Left)
                {

                    #region Left Button

                    // Ruler strip hit test. Y must lie strictly between TopButtonAreaHeight and
                    // TopButtonAreaHeight + TLHeight, and X strictly between the two side panels.
                    // For example, with TopButtonAreaHeight 20 and TLHeight 30, only Y values 21
                    // to 49 qualify.
                    if (e.mousePt.Y > TleGraphics.instance.TopButtonAreaHeight
                        && e.mousePt.Y < TleGraphics.instance.TopButtonAreaHeight + TleGraphics.instance.TLHeight
                        && e.mousePt.X > TleGraphics.instance.LeftPanelWidth
                        && e.mousePt.X < TleGraphics.instance.TotalWidth - TleGraphics.instance.RightPanelWidth)
                    {
                        
                        // Only the press point and m_mouseDown are recorded here. While
                        // m_mouseDown is true, the drop-speed timer tick below does nothing.
                        m_DownPoint = e.mousePt;
                        m_mouseDown = true;
                        m_LastSpeedMouseDown = e.mousePt;

                        return;
                    }

                    // Blocks are looked up only when both the track and subtrack were resolved and
                    // neither display coordinate is the empty marker. Otherwise a_BlocksAtX stays
                    // null and the press is handled as a click outside blocks.
                    if (a_TrackInstance.TrackAndSubTrackInit && a_ptDisplay.X != TleGraphics.EmptyPoint.X 
                        && a_ptDisplay.Y != TleGraphics.EmptyPoint.Y )
                    {
                        // Returns the drawing blocks under the X position on this subtrack. It
                        // also outputs the clip taken as clicked and the lowest TL in and highest
                        // TL out values used by the overlap test below.
                        a_BlocksAtX = m_model.Timeline.TrackList[a_TrackInstance.track].GetDrawingBlocksAtX(a_TrackInstance.subTrack, a_ptDisplay.X,out a_ClickedClip, out a_LowestTLIn, out a_HighestTLOut); 
                    }

                    
                    // Click out of blocks
                    if (a_BlocksAtX == null || a_BlocksAtX.Count < 1 )
                    {
                        // An empty-area click is still reported to listeners, with a null block
                        // list and the real modifier state.
                        m_controller.RaiseClick(null, ptMouseInTL, a_TrackInstance, a_IsShiftDown, a_IsControlDown, MouseButtons.Left);

                        // Buttons
                        int a_yTrackIndex;
                        // IsTrackVisible also yields a_yTrackIndex. That value is added to
                        // GetTrackYStart() to place this track's checkbox, node and record-button
                        // rectangles vertically.
                        if (a_TrackInstance.TrackInit && a_ptDisplay.Y != TleGraphics.EmptyPoint.Y
                            && TleGraphics.instance.IsTrackVisible(a_TrackInstance.track, out a_yTrackIndex))
                        {
                            // TrackYAddon is the subtrack's vertical offset inside its track.
                            // a_CheckBoxYAddon is half the subtrack height, used to centre the
                            // right-panel buttons. For example, a 40-pixel subtrack with a
                            // 16-pixel button gives 20 − 8 − 1 = 11 pixels below the subtrack top.
                            int TrackYAddon = TleGraphics.instance.Tracks[a_TrackInstance.track].GetSubTrackY(a_TrackInstance.subTrack);
                            int a_CheckBoxYAddon = TleGraphics.instance.Tracks[a_TrackInstance.track].subTracksHeights[a_TrackInstance.subTrack] / 2;

                            // The left header panel offers, in priority order, the checked box,
                            // the expand node, and otherwise a selection click on the track
                            // header.
                            if (ptMouseInTL.X < TleGraphics.instance.LeftPanelWidth)
                            {
                                // The checkbox rectangle is taken from the track's graphics and
                                // shifted to X 0 and the track's vertical start before the point
                                // test.
                                if (TleGraphics.instance.IsPointInRect(ptMouseInTL, TleGraphics.instance.GetRect(m_model.Timeline.TrackList[a_TrackInstance.track].GraphTrack.checkBoxRect, 0, a_yTrackIndex + TleGraphics.instance.GetTrackYStart())))
                                {
                                    // Flips the track's Checked flag, then tells listeners through
                                    // RaiseCheckedChanged.
                                    m_model.Timeline.TrackList[a_TrackInstance.track].Checked = !m_model.Timeline.TrackList[a_TrackInstance.track].Checked;

                                    m_controller.RaiseCheckedChanged();
                                }
                                else if (TleGraphics.instance.IsPointInRect(ptMouseInTL, TleGraphics.instance.GetRect(m_model.Timeline.TrackList[a_TrackInstance.track].GraphTrack.nodeRect, 0, a_yTrackIndex + TleGraphics.instance.GetTrackYStart())) && m_model.Timeline.TrackList[a_TrackInstance.track].HasNode())
                                {
                                    // The node only reacts when the track HasNode. The
                                    // visible-track list is rebuilt before UpdateScroll, so the
                                    // scroll range is computed from the new set of visible rows.
                                    m_model.Timeline.TrackList[a_TrackInstance.track].ToggleExpanded();

                                    m_model.Timeline.RefreshVisibleTracks();

                                    UpdateScroll();

                                }
                                else
                                {
                                    if (ptMouseInTL.X < TleGraphics.instance.LeftPanelWidth)
                                    {
                                        // Before the clip selection is discarded, each selected
                                        // clip that is recording on a subtrack with a non-zero
                                        // AssetItemIDGrowing gets that subtrack's stop button
                                        // reset to BUTTON_NORMAL. This must run before the Clear
                                        // below, because it walks m_SelectedClips.
                                        foreach (TleClip tlclip in m_SelectedClips)
                                        {
                                            if (tlclip.Block.Status == CBlock.BlockStatus.RECORDING
                                                && m_model.Timeline.TrackList[tlclip.Track].ListSourceItem[tlclip.SubTrack].AssetItemIDGrowing.Value != 0)
                                            {
                                                m_model.Timeline.TrackList[tlclip.Track].StopRecStatus[tlclip.SubTrack].state = ControlButtonState.BUTTON_NORMAL;
                                            }
                                        }

                                        m_SelectedClips.Clear();

                                        if (!a_IsShiftDown && !a_IsControlDown)
                                        {
                                            // Remembers whether the clicked track was among those
                                            // just unselected. If it was, the click only
                                            // deselects. For example, a plain click on the header
                                            // of already selected track 2 clears everything and
                                            // leaves track 2 unselected.
                                            bool a_TracksUnselected = false;

                                            for (int i = 0; i < m_model.Timeline.TrackList.Count; i++)
                                            {
                                                if (m_model.Timeline.TrackList[i].IsSelected())
                                                {
                                                    m_model.Timeline.TrackList[i].Unselect();

                                                    if (a_TrackInstance.track == i)
                                                    {
                                                        a_TracksUnselected = true;
                                                    }
                                                }
                                            }

                                            if (!a_TracksUnselected)
                                            {
                                                // For an expanded track only the clicked subtrack is
                                                // selected. For a collapsed track every displayed
                                                // subtrack is selected. The Shift test is always
                                                // false on this path, because it is reached only
                                                // without modifiers.
                                                if (m_model.Timeline.TrackList[a_TrackInstance.track].Expanded &&
                                                    !a_IsShiftDown)
                                                {
                                                    m_model.Timeline.TrackList[a_TrackInstance.track].Select(a_TrackInstance.subTrack);
                                                }
                                                else
                                                {
                                                    for (int i = 0; i < m_model.Timeline.TrackList[a_TrackInstance.track].SubTracks; i++)
                                                    {
                                                        if (m_model.Timeline.TrackList[a_TrackInstance.track].GraphTrack.IsSubTrackDisplayed(i))
                                                        {
                                                            m_model.Timeline.TrackList[a_TrackInstance.track].Select(i);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Shift-click extends a range. a_highestTrackIndex
                                            // ends as the first selected index and
                                            // a_lowestTrackIndex as the last, both −1 if none is
                                            // selected. With tracks 3 to 5 selected, a click on 1
                                            // selects 1 and 2, a click on 7 selects 6 and 7, and a
                                            // click on 4 fills the gap between 3 and 5. With
                                            // nothing selected, tracks 0 up to the clicked one are
                                            // selected.
                                            if (a_IsShiftDown && !a_IsControlDown)
                                            {
                                                int a_highestTrackIndex = -1;
                                                int a_lowestTrackIndex = -1;

                                                for (int i = 0; i < m_model.Timeline.TrackList.Count; i++)
                                                {
                                                    if (a_highestTrackIndex == -1 && m_model.Timeline.TrackList[i].IsSelected())
                                                    {
                                                        a_highestTrackIndex = i;
                                                    }
                                                    if (m_model.Timeline.TrackList[i].IsSelected())
                                                    {
                                                        a_lowestTrackIndex = i;
                                                    }
                                                }


                                                // Extends upward from the clicked track to just
                                                // before the first selected track. Only subtracks
                                                // the graphics report as displayed are selected.
                                                if (a_TrackInstance.track < a_highestTrackIndex)
                                                {
                                                    for (int i = a_TrackInstance.track; i < a_highestTrackIndex; i++)
                                                    {
                                                        for (int j = 0; j < m_model.Timeline.TrackList[i].SubTracks; j++)
                                                        {
                                                            if (m_model.Timeline.TrackList[i].GraphTrack.IsSubTrackDisplayed(j))
                                                            {
                                                                m_model.Timeline.TrackList[i].Select(j);
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (a_TrackInstance.track > a_lowestTrackIndex)
                                                {
                                                    // Extends downward from just after the last selected
                                                    // track through the clicked track.
                                                    for (int i = a_lowestTrackIndex + 1; i <= a_TrackInstance.track; i++)
                                                    {
                                                        for (int j = 0; j < m_model.Timeline.TrackList[i].SubTracks; j++)
                                                        {
                                                            if (m_model.Timeline.TrackList[i].GraphTrack.IsSubTrackDisplayed(j))
                                                            {
                                                                m_model.Timeline.TrackList[i].Select(j);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The click falls inside the current range, so every
                                                    // track strictly between the first and last selected
                                                    // ones is selected. Existing selections are left as
                                                    // they are.
                                                    for (int i = a_highestTrackIndex + 1; i < a_lowestTrackIndex; i++)
                                                    {
                                                        for (int j = 0; j < m_model.Timeline.TrackList[i].SubTracks; j++)
                                                        {
                                                            if (m_model.Timeline.TrackList[i].GraphTrack.IsSubTrackDisplayed(j))
                                                            {
                                                                m_model.Timeline.TrackList[i].Select(j);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else if (a_IsControlDown)
                                            {
                                                // Ctrl-click toggles instead of replacing. On an
                                                // expanded track with Shift also held, and on any
                                                // collapsed track, the whole track toggles: if the
                                                // clicked subtrack is selected, Unselect() clears
                                                // the track, otherwise every displayed subtrack is
                                                // selected. Ctrl alone on an expanded track toggles
                                                // just the clicked subtrack.
                                                if (m_model.Timeline.TrackList[a_TrackInstance.track].Expanded)
                                                {
                                                    if (a_IsShiftDown)
                                                    {
                                                        if (m_model.Timeline.TrackList[a_TrackInstance.track].IsSelected(a_TrackInstance.subTrack))
                                                        {
                                                            m_model.Timeline.TrackList[a_TrackInstance.track].Unselect();
                                                        }
                                                        else
                                                        {
                                                            for (int i = 0; i < m_model.Timeline.TrackList[a_TrackInstance.track].SubTracks; i++)
                                                            {
                                                                if (m_model.Timeline.TrackList[a_TrackInstance.track].GraphTrack.IsSubTrackDisplayed(i))
                                                                {
                                                                    m_model.Timeline.TrackList[a_TrackInstance.track].Select(i);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (m_model.Timeline.TrackList[a_TrackInstance.track].IsSelected(a_TrackInstance.subTrack))
                                                        {
                                                            m_model.Timeline.TrackList[a_TrackInstance.track].Unselect(a_TrackInstance.subTrack);
                                                        }
                                                        else
                                                        {
                                                            m_model.Timeline.TrackList[a_TrackInstance.track].Select(a_TrackInstance.subTrack);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (m_model.Timeline.TrackList[a_TrackInstance.track].IsSelected(a_TrackInstance.subTrack))
                                                    {
                                                        m_model.Timeline.TrackList[a_TrackInstance.track].Unselect();
                                                    }
                                                    else
                                                    {
                                                        for (int i = 0; i < m_model.Timeline.TrackList[a_TrackInstance.track].SubTracks; i++)
                                                        {
                                                            if (m_model.Timeline.TrackList[a_TrackInstance.track].GraphTrack.IsSubTrackDisplayed(i))
                                                            {
                                                                m_model.Timeline.TrackList[a_TrackInstance.track].Select(i);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ptMouseInTL.X > TleGraphics.instance.TotalWidth - TleGraphics.instance.RightPanelWidth)
                            {
                                // Right panel. r1 is the start-record button and r2 the
                                // stop-record button. Subtrack 0 uses the track-level rectangles
                                // and other subtracks the subtrack-level ones. Both are placed at
                                // X LeftPanelWidth + TLWidth and centred vertically in the
                                // subtrack.
                                Rectangle r1;
                                Rectangle r2;

                                if (a_TrackInstance.subTrack == 0)
                                {
                                    r1 = TleGraphics.instance.GetRect(m_model.Timeline.TrackList[a_TrackInstance.track].GraphTrack.startTrackRecRect, TleGraphics.instance.LeftPanelWidth + TleGraphics.instance.TLWidth, TrackYAddon + a_yTrackIndex + TleGraphics.instance.GetTrackYStart() + a_CheckBoxYAddon - TleGraphics.instance.Tracks[a_TrackInstance.track].startTrackRecRect.Height / 2 - 1);
                                }
                                else
                                {
                                    r1 = TleGraphics.instance.GetRect(m_model.Timeline.TrackList[a_TrackInstance.track].GraphTrack.startSubTrackRecRect, TleGraphics.instance.LeftPanelWidth + TleGraphics.instance.TLWidth, TrackYAddon + a_yTrackIndex + TleGraphics.instance.GetTrackYStart() + a_CheckBoxYAddon - TleGraphics.instance.Tracks[a_TrackInstance.track].startSubTrackRecRect.Height / 2 - 1);
                                }
                                if (a_TrackInstance.subTrack == 0)
                                {
                                    r2 = TleGraphics.instance.GetRect(m_model.Timeline.TrackList[a_TrackInstance.track].GraphTrack.stopTrackRecRect, TleGraphics.instance.LeftPanelWidth + TleGraphics.instance.TLWidth, TrackYAddon + a_yTrackIndex + TleGraphics.instance.GetTrackYStart() + a_CheckBoxYAddon - m_model.Timeline.TrackList[a_TrackInstance.track].GraphTrack.stopTrackRecRect.Height / 2 - 1);
                                }
                                else
                                {
                                    r2 = TleGraphics.instance.GetRect(m_model.Timeline.TrackList[a_TrackInstance.track].GraphTrack.stopSubTrackRecRect, TleGraphics.instance.LeftPanelWidth + TleGraphics.instance.TLWidth, TrackYAddon + a_yTrackIndex + TleGraphics.instance.GetTrackYStart() + a_CheckBoxYAddon - m_model.Timeline.TrackList[a_TrackInstance.track].GraphTrack.stopSubTrackRecRect.Height / 2 - 1);
                                }

                                // When both rectangles overlap, the start button wins, because r1
                                // is tested first.
                                if (TleGraphics.instance.IsPointInRect(ptMouseInTL, r1))
                                {
                                    // Start is only raised when the subtrack's start button state
                                    // is already BUTTON_CLICKED. The Ctrl state is passed through
                                    // to the controller.
                                    if (m_model.Timeline.TrackList[a_TrackInstance.track].StartRecStatus[a_TrackInstance.subTrack].state == ControlButtonState.BUTTON_CLICKED)
                                    {
                                        m_controller.RaiseControlButtonClicked(a_TrackInstance, RecControlType.StartEnable, a_IsControlDown);
                                    }
                                }
                                else if (TleGraphics.instance.IsPointInRect(ptMouseInTL, r2))
                                {
                                    // Set when a selected clip belongs to the media item this
                                    // subtrack's source is currently on and that clip is
                                    // recording. In that case stop is raised even though the stop
                                    // button is not in BUTTON_CLICKED.
                                    bool existReplayed = false;

                                    for (int i = 0; i < m_SelectedClips.Count; i++)
                                    {
                                        if (m_model.Timeline.TrackList[a_TrackInstance.track].SourceCtrl.CurrentSourceItems[a_TrackInstance.subTrack].CurrentMediaItemID.Value == m_SelectedClips[i].Block.IngestBlock.AssetItem.Value.MediaItemID.Value)
                                        {
                                            if (m_SelectedClips[i].Block.Status == CBlock.BlockStatus.RECORDING)
                                            {
                                                existReplayed = true;
                                                break;
                                            }
                                        }
                                    }
                                    
                                    if (m_model.Timeline.TrackList[a_TrackInstance.track].StopRecStatus[a_TrackInstance.subTrack].state == ControlButtonState.BUTTON_CLICKED
                                        || existReplayed)
                                    {
                                        m_controller.RaiseControlButtonClicked(a_TrackInstance, RecControlType.StopEnable, a_IsControlDown);
                                    }
                                }
                            }
                            else
                            {
                                // A press on empty timeline drops the clip selection. A plain
                                // press, or Ctrl+Shift, then arms a new-schedule gesture. Shift
                                // alone or Ctrl alone only clears the selection.
                                m_SelectedClips.Clear();

                                if (!a_IsShiftDown && !a_IsControlDown)
                                {
                                    // The gesture is stored as Action BeforeNewSchedule plus an
                                    // ActionObject with no clip. start is snapped through
                                    // Magnetize with the zoom's current step. current is a Clone
                                    // of start, so moving current later leaves the starting point
                                    // intact.
                                    TleGraphics.instance.Action = TleAction.BeforeNewSchedule;
                                    m_ActionObject = new ActionObject(null);
                                    m_ActionObject.start = e;
                                    m_ActionObject.Magnetize(TleZoom.instance.GetCurrentStepInterval(), true, false);
                                    m_ActionObject.current = m_ActionObject.start.Clone();
                                    
                                }
                                else if (a_IsShiftDown && a_IsControlDown)
                                {
                                    TleGraphics.instance.Action = TleAction.BeforeNewSchedule;
                                    m_ActionObject = new ActionObject(null);
                                    m_ActionObject.start = e;
                                    m_ActionObject.Magnetize(TleZoom.instance.GetCurrentStepInterval(), true, false);
                                    m_ActionObject.current = m_ActionObject.start.Clone();

                                    // Ctrl+Shift arms the same gesture, but flags it to create the
                                    // schedule in every subtrack of the track.
                                    m_ActionObject.createInAllSubTrack = true;
                                }
                            }
                        }
                        else
                        {
                            // The row is not resolved or not visible. Selected recording clips get
                            // their stop buttons reset, as in the header path, and then all clip
                            // and track selection is cleared.
                            foreach (TleClip tlclip in m_SelectedClips)
                            {
                                if (tlclip.Block.Status == CBlock.BlockStatus.RECORDING
                                    && m_model.Timeline.TrackList[tlclip.Track].ListSourceItem[tlclip.SubTrack].AssetItemIDGrowing.Value != 0)
                                {
                                    m_model.Timeline.TrackList[tlclip.Track].StopRecStatus[tlclip.SubTrack].state = ControlButtonState.BUTTON_NORMAL;
                                }
                            }
                            
                            m_SelectedClips.Clear();

                            for (int i = 0; i < m_model.Timeline.TrackList.Count; i++)
                            {
                                m_model.Timeline.TrackList[i].Unselect();
                            }
                           
                        }
                    }
                    else
                    {
                        // Only non-virtual clips contribute blocks to the left-click notification.
                        // The right-button path below does not filter virtual clips.
                        foreach (TleDrawingBlock block in a_BlocksAtX)
                        {
                            foreach (TleClip c in block.Clips)
                            {
                                if (!c.Virtual)
                                {
                                    blockList.Add(c.Block);
                                }
                            }
                        }

                        m_controller.RaiseClick(blockList, ptMouseInTL, a_TrackInstance, a_IsShiftDown, a_IsControlDown, MouseButtons.Left);

                        // Clicking a block clears all track selection, so clip and track selection
                        // do not coexist after a left press on a block. The extra check requires
                        // the first block to actually hold clips.
                        if (a_BlocksAtX != null && a_BlocksAtX.Count > 0 && a_BlocksAtX[0].Clips.Length > 0)
                        {

                            for (int i = 0; i < m_model.Timeline.TrackList.Count; i++)
                            {
                                m_model.Timeline.TrackList[i].Unselect();
                            }

                            if (a_ClickedClip != null)
                            {
                                // Without Ctrl the selection may be replaced at once. With Ctrl
                                // the clicked clip is only parked in m_TleClipToSelectOnMouseUp
                                // and is not added to the selection during this press.
                                if (!a_IsControlDown)
                                {
                                    bool isNotPartlySelected = false;

                                    bool currentClickedClipIsSelected = false;

                                    // Overlap handling when several blocks share this X. If one
                                    // block starts before a_LowestTLIn and reaches a_HighestTLOut,
                                    // the clicked clip counts as covered. Otherwise, if exactly
                                    // one clip is selected and it is in one of these blocks, that
                                    // selection is kept. In every other case the selection becomes
                                    // just the clicked clip.
                                    if (a_BlocksAtX.Count > 1)
                                    {
                                        foreach (TleDrawingBlock block in a_BlocksAtX)
                                        {
                                            if (block.XIn < a_LowestTLIn && block.XOut >= a_HighestTLOut)
                                            {
                                                currentClickedClipIsSelected = true;
                                                break;
                                            }
                                        }

                                        if (m_SelectedClips.Count == 1 && !currentClickedClipIsSelected)
                                        {
                                            foreach (TleDrawingBlock block in a_BlocksAtX)
                                            {
                                                foreach (TleClip c in block.Clips)
                                                {
                                                    if (m_SelectedClips.Contains(c))
                                                    {
                                                        isNotPartlySelected = true;
                                                        break;
                                                    }
                                                }

                                                if (isNotPartlySelected)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }


                                    if ( !isNotPartlySelected )
                                    {
                                        m_SelectedClips.Clear();
                                        m_SelectedClips.Add(a_ClickedClip);
                                    }
                                }
                                else
                                {
                                    m_TleClipToSelectOnMouseUp = a_ClickedClip;
                                }

                            }

                            // Arms a move gesture only when no action is pending and the clicked
                            // clip is unambiguous (one block, or exactly one selected clip). The
                            // block must be a MARK, or a container item with a non-null progress
                            // time code, and it must start after the now line.
                            if ((TleGraphics.instance.Action == TleAction.None)
                                && a_ClickedClip != null
                                && (a_BlocksAtX.Count == 1
                                || (
                                    a_BlocksAtX.Count != 0
                                    && m_SelectedClips.Count == 1))
                                && (a_ClickedClip.Block.Status == IngestObject.CBlock.BlockStatus.MARK
                                || (a_ClickedClip.Block.IngestBlock.AssetItem.Value.Type.Value == CIPRemoteConstants.AssetItemType.IPD_CONTAINER_ITEM && !a_ClickedClip.Block.IngestBlock.AssetItem.Value.ProgressTimeCode.Value.IsNull))
                                && a_ClickedClip.TCIn > m_model.Timeline.NowLineTC)
                            {
                                TleGraphics.instance.Action = TleAction.BeforeDragDrop;
                                m_ActionObject = new ActionObject(a_ClickedClip);
                                // offsetInTC holds the duration between the clicked time code and
                                // the clip's TCIn, so the clip can keep its position relative to
                                // the cursor while dragged. The third Magnetize argument is true
                                // here, unlike for a new schedule.
                                m_ActionObject.offsetInTC = TimeCode.GetDuration(e.tc,m_ActionObject.clip.TCIn);
                                m_ActionObject.start = e;
                                m_ActionObject.Magnetize(TleZoom.instance.GetCurrentStepInterval(), true, true);
                                m_ActionObject.current = m_ActionObject.start.Clone();
                            }
                            else if (TleGraphics.instance.Action == TleAction.PrepareResizeLeft)
                            {
                                TleGraphics.instance.Action = TleAction.BeforeResizeLeft;
                                m_ActionObject.start = e;
                                m_ActionObject.Magnetize(TleZoom.instance.GetCurrentStepInterval(), true, true);
                                m_ActionObject.current = m_ActionObject.start.Clone();
                            }
                            else if (TleGraphics.instance.Action == TleAction.PrepareResizeRight)
                            {
                                TleGraphics.instance.Action = TleAction.BeforeResizeRight;
                                m_ActionObject.start = e;
                                m_ActionObject.Magnetize(TleZoom.instance.GetCurrentStepInterval(), true, true);
                                m_ActionObject.current = m_ActionObject.start.Clone();
                            }
                            else if (a_ClickedClip != null && (a_ClickedClip.Block.Status == IngestObject.CBlock.BlockStatus.RECORDING || a_ClickedClip.Block.Status == IngestObject.CBlock.BlockStatus.READY))
                            {
                                TleGraphics.instance.Action = TleAction.DoDragDop;
                                CExchangeObjects result = new CExchangeObjects((Control)this);
                                
                                List<CBlock> blocks = m_controller.GetSelectedBlocks();
                                foreach (var item in blocks)
                                {
                                    CExchangeObject exObj = new CExchangeObject();
                                    exObj.Type = RenlaNix.ExchangeObjectType.AMW_ASSET_ITEM;
                                    exObj.PrimaryKey = item.IngestBlock.AssetItem.Value.ID.Value;
                                    result.Add(exObj);
                                }
                                
                                m_ActionObject.exchangeObjects = result;
                                m_ActionObject.start = e;
                            }
                            else
                            {
                                // No gesture applies to this press, so any pending operation is
                                // cancelled with false.
                                CancelCurrentOperation(false);
                            }
                        }
                    }
                    // Redraw order is timeline and tracks, then effects, then Render, so the
                    // composed frame includes the selection changes made above.
                    RedrawTimeLineAndTracks(true, true);
                    RedrawEffects();
                    Render();
                    #endregion
                }
                else if (e.buttons == MouseButtons.Right)
                {
                    // A right press reports every clip under the cursor, virtual ones included,
                    // with both modifiers forced to false. When no block is hit, a null list is
                    // sent. The tooltip is hidden first so it does not cover a menu opened by
                    // listeners.
                    if (a_TrackInstance.TrackAndSubTrackInit)
                    {
                        if (m_ToolTip != null)
                        {
                            m_ToolTip.Hide(m_DrawControl);
                        }

                        List<CBlock> listCIngest = new List<CBlock>();
                        List<TleDrawingBlock> blocks = m_model.Timeline.TrackList[a_TrackInstance.track].GetDrawingBlocksAtX(a_TrackInstance.subTrack, a_ptDisplay.X, out a_ClickedClip);
                        if (blocks != null && blocks.Count > 0)
                        {
                            foreach (TleDrawingBlock block in blocks)
                            {
                                foreach (TleClip c in block.Clips)
                                {
                                    listCIngest.Add(c.Block);
                                }
                            }
                            m_controller.RaiseClick(listCIngest, ptMouseInTL, a_TrackInstance, false, false, MouseButtons.Right); 
                        }
                        else
                        {
                            m_controller.RaiseClick(null, ptMouseInTL, a_TrackInstance, false, false, MouseButtons.Right); 
                        }
                        
                    }
                    // Runs even when the track was not resolved. It uses false flags, unlike the
                    // left-button redraw.
                    RedrawTimeLineAndTracks(false, false);
                    RedrawEffects();
                    Render();
                }

            }
            catch (Exception ex)
            {
                // Failures are logged under m_LogType and not rethrown, so a press never
                // propagates an exception to the control.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// A double click on a block raises RaiseDoubleClick with a single block. Otherwise, if the
        /// cursor is in the same ruler strip as the left-press test, the view jumps to the clicked
        /// time code through GotoTC. A double click anywhere else does nothing.
        /// </summary>
        private void this_eMouseDoubleClick(object sender, MouseMoveEventArgs e)
        {
            try
            {

                TleTrackInstance a_TrackInstance;

                Point a_ptDisplay;

                Point ptMouseInTL = m_DrawControl.PointToClient(Control.MousePosition);

                TleMouseManager.GetCoords(ptMouseInTL, out a_ptDisplay, out a_TrackInstance);
                
                List<TleDrawingBlock> listIngestBlocksAtXY = null;
                
                IpdDataObject.Block block = new IpdDataObject.Block();

                TleClip a_ClickedClip = new TleClip();


                if (a_TrackInstance.TrackAndSubTrackInit && a_ptDisplay.X != TleGraphics.EmptyPoint.X 
                    && a_ptDisplay.Y != TleGraphics.EmptyPoint.Y)
                {
                    // Uses the three-argument overload, so the lowest TL in and highest TL out
                    // values are not needed here.
                    listIngestBlocksAtXY = m_model.Timeline.TrackList[a_TrackInstance.track].GetDrawingBlocksAtX(a_TrackInstance.subTrack, a_ptDisplay.X, out a_ClickedClip);
                }
                
                if (listIngestBlocksAtXY != null && listIngestBlocksAtXY.Count != 0)
                {

                    // Only the first clip of the first block is forwarded, even when several
                    // blocks overlap at this X.
                    m_controller.RaiseDoubleClick(listIngestBlocksAtXY[0].Clips[0].Block);
                }
                else
                {
                    if (e.mousePt.Y > TleGraphics.instance.TopButtonAreaHeight
                        && e.mousePt.Y < TleGraphics.instance.TopButtonAreaHeight + TleGraphics.instance.TLHeight
                        && e.mousePt.X > TleGraphics.instance.LeftPanelWidth
                        && e.mousePt.X < TleGraphics.instance.TotalWidth - TleGraphics.instance.RightPanelWidth)
                    {
                        GotoTC(e.tc, true);
                    }
                }                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            
        }



        /// <summary>
        /// Runs only while the mouse button is up, so a speed left over from dragging keeps
        /// scrolling after release. Each tick applies m_SpeedScroll through
        /// ipdTouchBar1_TrackPositionChanged, then keeps about 70 percent of it, truncated toward
        /// zero. For example, 100 drops to about 70, then about 49, and once the magnitude reaches
        /// 1 the cast yields 0.
        /// </summary>
        private void m_TimerDropSpeed_Tick(Object sender,
            System.EventArgs e)
        {
            try
            {
                if (!m_mouseDown)
                {
                    if (m_SpeedScroll != 0)
                    {
                        ipdTouchBar1_TrackPositionChanged(m_SpeedScroll);
                        m_SpeedScroll = (int)(0.7f * m_SpeedScroll);
                    }
                    else
                    {
                        // Once the speed reaches zero, the timer stops itself, so idle ticks do
                        // not keep firing.
                        m_TimerDropSpeed.Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds fifteen CIngest objects with Moulinette, passing the video format, 50 and the
        /// loop index, then hands them all to the controller in one RefreshAll call with false.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                byte a_videoFormat;

                List<IngestObject.CIngest> result = new List<IngestObject.CIngest>();

                // The video format comes from the now-line time code. Format 1 is used when there
                // is no now line or its format is LSM_VIDEO_NULL.
                if (m_model.Timeline.NowLineTC != null)
                {
                    if (m_model.Timeline.NowLineTC.VideoFormat != RenlaNix.CIPRemoteConstants.LSM_Video.LSM_VIDEO_NULL)
                    {
                        a_videoFormat = (byte)m_model.Timeline.NowLineTC.VideoFormat;
                    }
                    else
                    {
                        a_videoFormat = 1;
                    }
                }
                else
                {
                    a_videoFormat = 1;
                }

                for (int i = 0; i < 15; i++)
                {
                    result.Add(Moulinette(a_videoFormat, 50, i));

                    // Sleep(0) gives up the rest of the time slice to other ready threads between
                    // iterations. It does not otherwise delay the loop.
                    Thread.Sleep(0);
                }

                // The list is converted to an array only after all fifteen objects are built, so
                // the controller receives them in one batch.
                m_controller.RefreshAll(result.ToArray(), false);            
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }    
}
