/*
 * Finishes the mouse gesture that a press and drag started on the timeline view, then clears the
 * gesture state so the next press starts fresh. It first handles a plain left click in edit mode:
 * it selects or deselects blocks in the multitrack layout, or swap tags on an online block in
 * full-track view. It then reads the pending action in m_Action together with its m_ActionObject,
 * and ends a marquee selection, drag-and-drop, GPI tag move, resize, roll, slip, slide or audio
 * level edit by calling the matching controller operation. Most finishing branches share one
 * ending: m_Action goes back to None, m_ActionObject is cleared, the cursor is restored unless
 * m_LockMouse is set, and the timeline, tracks and effects are redrawn before Render. The action
 * checks are separate if statements, so once a branch resets m_Action to None, the later test for
 * the non-edit trim click can also run on the same release. Any exception is logged and not
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ErrorManager;
using TORVOLINMessageBox;
using IpdDataObject;
using LorviDor;
using CLog = Log.CLog;
using TimeLine;
using TimeLineObjects;
using TleDataClasses;
using UndoManager;
using UserManager;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine


{
    /// <summary>
    /// Representation of the timeline in an TorbetorWinControl object.   It draws to the screen and handles
    /// events produced by user input.
    /// </summary>
    public partial class TleView : UserControl, ITimeLineChild, ITLEView
    {
        #region private methods


        // ===========================
        // ===========================
        // Mouse Handlers
        // ===========================
        // ===========================

        // -------------------------------------------------------
        // MouseUp
        // -------------------------------------------------------

        private void DoMouseUp(Point e, MouseButtons _buttons)
        {
            // The release point is converted into tc and track only by the branches that need
            // them. Until then tc stays null and track stays -1.
            TimeCode tc = null;
            int track = -1;
            try
            {
                // Both fields are reset on every release, before any branch runs, so nothing
                // remembered during this drag carries into the next gesture.
                m_PrevTC = null;
                m_PrevMoveRight = null;

                // A plain click is handled only when the release is strictly between the upper and
                // lower selection-box zones, in edit mode but not replace mode, with no action
                // pending, and with the left button. Example: with TLHeight 30, an upper zone of
                // 10, TotalHeight 400 and a lower zone of 10, Y must be between 41 and 389.
                if (e.Y > m_TleGraphics.TLHeight + m_TleGraphics.SelectionBoxZoneUpperHeight && e.Y < m_TleGraphics.TotalHeight - m_TleGraphics.SelectionBoxZoneLowerHeight && m_controller.TleModeManager.IsEditMode && m_controller.TleModeManager.IsReplaceMode == false && m_Action == TleAction.None && _buttons == MouseButtons.Left)
                {
                    // m_FullTrack equal to -1 means no single track is shown at full size, so hit
                    // testing runs against the normal multitrack layout.
                    if (m_FullTrack == -1) // Timeline part
                    {
                        // This gives the timecode and track index under the pointer. tc is checked
                        // for null in both modifier branches before any block lookup.
                        m_TleZoom.ScreenToWorld(e.X, e.Y, out tc, out track);
                        // Block selection runs only for clicks below the header band. Render is
                        // called only inside this test.
                        if (e.Y > m_TleGraphics.TLHeight)
                        {
                            // in track area
                            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                            {
                                // Without Ctrl, a click either toggles off a lone selected block
                                // or replaces the whole selection with the clicked block.
                                if (null != tc)
                                {
                                    TleBlock falseBlock = null;
                                    // The track index from ScreenToWorld is used directly as the
                                    // index into TrackList. The out block returned by GetBlockAtTC
                                    // is not used here.
                                    TleBlock b = m_model.TimeLine.TrackList[track].GetBlockAtTC(tc, out falseBlock);
                                    // A block whose Elem is null is ignored, so clicking it
                                    // changes nothing.
                                    if (null != b && b.Elem != null)
                                    {
                                        // Clicking the only selected block deselects it, and only
                                        // its own track is redrawn. Clicking a block while two or
                                        // more are selected falls to the else branch and makes it
                                        // the sole selection.
                                        if (m_controller.TleModeManager.SelectedBlocksContains(b) &&
                                            m_controller.TleModeManager.SelectedBlocks.Length < 2)
                                        {
                                            m_controller.TleModeManager.RemoveBlock(b);
                                            RedrawTrack(b.Track);
                                        }
                                        else
                                        {
                                            // The selection is cleared first, so this click leaves
                                            // exactly one block selected, plus its synchronized
                                            // blocks when Shift is held.
                                            PerformClearSelectedAndRefresh();
                                            m_controller.TleModeManager.SelectBlock(b);
                                            // With Shift held, every block listed as synchronized
                                            // with the clicked one is selected too. The clicked
                                            // block is skipped because it was just selected.
                                            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && b.SynchronizedBlocks != null)
                                            {
                                                foreach (TleBlock block in b.SynchronizedBlocks)
                                                {
                                                    if (block != b)
                                                    {
                                                        m_controller.TleModeManager.SelectBlock(block);
                                                    }
                                                }
                                            }
                                            // The whole timeline and all tracks are redrawn
                                            // because the cleared selection may have covered other
                                            // tracks.
                                            RedrawTimeLineAndTracks();
                                        }
                                    }
                                }
                            }
                            else if (null != tc)
                            {
                                // With Ctrl held, the clicked block is toggled in or out of the
                                // current selection without touching the other selected blocks.
                                TleBlock falseBlock = null;
                                TleBlock b = m_model.TimeLine.TrackList[track].GetBlockAtTC(tc, out falseBlock);
                                if (null != b && b.Elem != null)
                                {
                                    // Unlike a plain click, Ctrl-click removes the block even when
                                    // several blocks are selected.
                                    if (m_controller.TleModeManager.SelectedBlocksContains(b))
                                    {
                                        m_controller.TleModeManager.RemoveBlock(b);
                                        RedrawTrack(b.Track);
                                    }
                                    else
                                    {
                                        // The block is added to the blocks already selected. The
                                        // selection is not cleared first.
                                        m_controller.TleModeManager.SelectBlock(b);
                                        if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && b.SynchronizedBlocks != null)
                                        {
                                            foreach (TleBlock block in b.SynchronizedBlocks)
                                            {
                                                if (block != b)
                                                {
                                                    m_controller.TleModeManager.SelectBlock(block);
                                                }
                                            }
                                        }
                                        RedrawTimeLineAndTracks();
                                    }
                                }
                            }

                            // This runs after either modifier branch, even when no block was hit.
                            Render();
                        }
                    }
                    else    // Full track part
                    {
                        // In full-track view tc comes from ScreenToWorld, but the block lookup
                        // below uses m_FullTrack rather than the track that is returned.
                        m_TleZoom.ScreenToWorld(e.X, e.Y, out tc, out track);

                        // dans le cas du vrai fonctionnement
                        TleBlock SelectedDummyBlock = null;
                        // Finds the block under the pointer on the full-size track. The out block
                        // is not used.
                        TleBlock SelectedFullTrackBlock = m_model.TimeLine.TrackList[m_FullTrack].GetBlockAtTC(tc, out SelectedDummyBlock);

                        // Only an online block takes tag clicks. Otherwise the click falls through
                        // to Render alone.
                        if (null != SelectedFullTrackBlock && SelectedFullTrackBlock.Online)
                        {
                            // si on clique sur un reel bloc
                            bool noTagSelected = false;

                            // Without Ctrl, the selection ends up cleared, with at most the tag
                            // that was hit selected.
                            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                            {
                                if (null != SelectedFullTrackBlock && SelectedFullTrackBlock.Elem != null && SelectedFullTrackBlock.Elem.TagsSwap != null)
                                {
                                    foreach (IpdDataObject.TimelineTag tag in SelectedFullTrackBlock.Elem.TagsSwap)
                                    {
                                        // A tag's screen position is the block's TCIn plus the tag
                                        // Offset, mapped through TC2IRQ and then to screen X.
                                        // Example: TCIn 100 and Offset 25 give TC2IRQ(125).
                                        TimeCode TagTC = new TimeCode(m_model.TimeLine.Format);
                                        TagTC.SetIRQ(SelectedFullTrackBlock.TC2IRQ(SelectedFullTrackBlock.TCIn + (int)tag.Offset));
                                        int TagXScr = m_TleZoom.WorldXToScreenX(TagTC);

                                        // The hit zone reaches only to the right of the tag: from
                                        // its X to X plus the main font size in points plus 3.
                                        // Example: a tag at X 200 with an 8 point font is hit for
                                        // X from 200 to 211.
                                        if (e.X >= TagXScr && e.X <= TagXScr + (int)m_TleGraphics.MainFont.SizeInPoints + 3)
                                        {
                                            // Clicking the tag that is the only selected swap tag
                                            // clears the selection, which deselects it. In both
                                            // branches noTagSelected is set to true whenever a tag
                                            // is hit, and that blocks the extra clear further
                                            // down.
                                            if (m_controller.TleModeManager.SelectedSwapTagsContains(tag) && m_controller.TleModeManager.SelectedSwapTags.Length < 2)
                                            {
                                                PerformClearSelectedAndRefresh();
                                                noTagSelected = true;
                                            }
                                            else
                                            {
                                                // Each hit tag clears the selection and then selects
                                                // itself. When several tags fall in the zone, only
                                                // the last one in TagsSwap stays selected.
                                                PerformClearSelectedAndRefresh();
                                                m_controller.TleModeManager.SelectSwapTag(new TleTagSelection(tag, SelectedFullTrackBlock));
                                                noTagSelected = true;
                                            }
                                        }
                                    }
                                }

                                // If the click hit no tag, clicking the block clears every
                                // selection.
                                if (!noTagSelected)
                                {
                                    PerformClearSelectedAndRefresh();
                                }

                                RedrawTimeLineAndTracks();
                            }
                            else
                            {
                                // With Ctrl, every tag within a symmetric zone around the click is
                                // added without clearing the selection first.
                                if (null != SelectedFullTrackBlock && SelectedFullTrackBlock.Elem != null && SelectedFullTrackBlock.Elem.TagsSwap != null)
                                {
                                    foreach (IpdDataObject.TimelineTag tag in SelectedFullTrackBlock.Elem.TagsSwap)
                                    {
                                        // The position is computed as in the plain-click branch.
                                        // The hit test differs: it uses the distance on both
                                        // sides. Example: MagnetGrip 2 gives a hit when abs(e.X -
                                        // TagXScr) is below 4.
                                        TimeCode TagTC = new TimeCode(m_model.TimeLine.Format);
                                        TagTC.SetIRQ(SelectedFullTrackBlock.TC2IRQ(SelectedFullTrackBlock.TCIn + (int)tag.Offset));
                                        int TagXScr = m_TleZoom.WorldXToScreenX(TagTC);

                                        // Le clic a moins de 4 pixels du tag ou un peu moins d'une image suivant l'echelle en tc
                                        if (Math.Abs(e.X - TagXScr) < m_controller.TleConfig.MagnetGrip * 2)
                                        {
                                            // Each tag in range is added, so one Ctrl-click can
                                            // select several tags that lie close together.
                                            m_controller.TleModeManager.SelectSwapTag(new TleTagSelection(tag, SelectedFullTrackBlock));
                                        }
                                    }
                                }

                                RedrawTimeLineAndTracks();
                            }
                        }

                        // Render runs for every full-track click, whether or not a block or tag
                        // was hit.
                        Render();
                    }
                }

                // Ending a now-line drag resets the action and passes the controller's current
                // now-line timecode to the timeline controller.
                if (m_Action == TleAction.SetNowLine)
                {
                    m_Action = TleAction.None;
                    m_controller.ITimeLineController.RefreshPausedTimelineTC(m_controller.GetNowLineTC());
                }

                // The scroll timer is stopped on every release, whatever action was pending.
                if (timerScroll.Enabled)
                {
                    timerScroll.Stop();
                }

                // marquee box select in editmode.
                if (m_Action == TleAction.SelectionBox && null != m_ActionObject && m_ActionObject.ActionPoint != Point.Empty)
                {
                    // take the reg click action as well
                    int firstX = m_TleZoom.WorldXToScreenX(m_ActionObject.ActionTCList[0]);
                    // The anchor keeps the press point's Y, but its X is recomputed from the
                    // stored start timecode. That way the anchor stays at its timecode even if the
                    // view scrolled during the drag.
                    Point firstpoint = m_ActionObject.ActionPoint;
                    Point secondpoint = new Point(firstX, firstpoint.Y);

                    // These flags are set from the first transition that was already selected, and
                    // they decide how a swept transition group is turned into selections.
                    bool IsTransitionGroup = false;
                    bool shiftMode = false;

                    // TimeLine Track Overview
                    if (m_FullTrack == -1)
                    {
                        // Timeline Graduations (Vertical marker and now line drag and drop)
                        if (secondpoint.Y < m_TleGraphics.TrackAreaStart && e.Y < 2)
                        {
                            // A marquee that started above the track area and was released in the
                            // top two pixels selects locators or GPI tags inside the swept time
                            // range.
                            TimeCode tcFirst;
                            TimeCode tcSecond;

                            // The two X positions are ordered so that tcFirst is never later than
                            // tcSecond, whichever way the mouse was dragged.
                            if (e.X > secondpoint.X)
                            {
                                tcFirst = m_TleZoom.ScreenXToWorldX(secondpoint.X);
                                tcSecond = m_TleZoom.ScreenXToWorldX(e.X);
                            }
                            else
                            {
                                tcSecond = m_TleZoom.ScreenXToWorldX(secondpoint.X);
                                tcFirst = m_TleZoom.ScreenXToWorldX(e.X);
                            }

                            // Tags are selected only when exactly one track is selected. With zero
                            // or several selected tracks, nothing is selected.
                            List<int> selectedTracks = TimeLineUtil.FromTracks(m_controller.GetSelectedTracks());

                            if (selectedTracks.Count == 1)
                            {
                                List<TleTagSelection> tags;
                                // The switcher chooses whether locators or GPI tags are scanned
                                // and selected.
                                if (m_LocatorsGpiSwitcherValue)
                                {
                                    tags = m_model.TimeLine.LocatorList;
                                }
                                else
                                {
                                    tags = m_model.TimeLine.TagGPIList;
                                }
                                foreach (TleTagSelection tag in tags)
                                {
                                    // The tag position is computed as before. It must lie between
                                    // tcFirst and tcSecond inclusive, and its block must be on the
                                    // selected track.
                                    if (tag.tag != null && tag.block != null && tag.block.TC2IRQ(tag.block.TCIn + (int)tag.tag.Offset) >= tcFirst.ToIRQ() &&
                                        tag.block.TC2IRQ(tag.block.TCIn + (int)tag.tag.Offset) <= tcSecond.ToIRQ() && tag.block.Track == selectedTracks[0])
                                    {
                                        if (m_LocatorsGpiSwitcherValue)
                                        {
                                            m_controller.TleModeManager.SelectLocator(tag);
                                        }
                                        else
                                        {
                                            m_controller.TleModeManager.SelectGPITag(tag);
                                        }
                                    }
                                }
                            }
                        }
                        // Trimming transition
                        else if ((secondpoint.Y < m_TleGraphics.TrackAreaStart && e.Y > secondpoint.Y) || (secondpoint.Y > m_TleGraphics.TrackAreaStart + m_TleGraphics.TrackAreaHeight && e.Y < secondpoint.Y))
                        {
                            // Timeline Overview to determine track level for trimming transition
                            TimeCode tcFirst;
                            // This branch covers a vertical sweep across tracks: a press above the
                            // track area with a lower release, or a press below it with a higher
                            // release. The direction in X then chooses between trimming
                            // transitions and selecting blocks.
                            TimeCode tcSecond;

                            // The left action point is at the right
                            if (secondpoint.X > e.X)
                            {
                                // Ctrl case => new selection
                                if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                                {
                                    // Without Ctrl, the old selection is cleared. With Ctrl, it is
                                    // kept and this sweep adds to it.
                                    PerformClearSelectedAndRefresh();
                                }

                                // Kepp in list the tracks of first trim selection for bicolor case
                                List<int> FirstTrimInList = new List<int>();

                                // Records the track of each transition already selected, taking
                                // BLeft, then BRight, then BSlipSlide. Transitions on these tracks
                                // are skipped below, so a Ctrl second sweep adds only tracks that
                                // are new.
                                foreach (TleTransition tr1 in m_controller.TleModeManager.SelectedTransitions)
                                {
                                    if (tr1.BLeft != null)
                                    {
                                        FirstTrimInList.Add(tr1.BLeft.Track);
                                    }
                                    else if (tr1.BRight != null)
                                    {
                                        FirstTrimInList.Add(tr1.BRight.Track);
                                    }
                                    else if (tr1.BSlipSlide != null)
                                    {
                                        FirstTrimInList.Add(tr1.BSlipSlide.Track);
                                    }
                                }

                                // Trimming transition
                                List<TleTransition>[] SelectedTransitions = new List<TleTransition>[m_model.TimeLine.TrackList.Count];
                                // In a right-to-left sweep the release X is the earlier timecode.
                                tcFirst = m_TleZoom.ScreenXToWorldX(e.X);
                                tcSecond = m_TleZoom.ScreenXToWorldX(secondpoint.X);

                                // For an upward sweep, a track counts when its origin is at or
                                // below the release Y. For a downward sweep, it counts when its
                                // origin plus height is at or above the release Y. Example:
                                // released at Y 150 going down, a track with origin 100 and height
                                // 40 ends at 140, so it is included.
                                foreach (TleTrack track1 in m_model.TimeLine.TrackList)
                                {
                                    // Above the track
                                    if ((e.Y < secondpoint.Y && e.Y <= m_TleGraphics.GetTrackOriginFromTrack(track1.Num)) || (e.Y > secondpoint.Y && e.Y >= m_TleGraphics.GetTrackOriginFromTrack(track1.Num) + m_TleGraphics.TrackHeights[track1.Num]))
                                    {
                                        // The array is sized to the track count and indexed by
                                        // track Num. Entries for tracks outside the sweep stay
                                        // null.
                                        SelectedTransitions[track1.Num] = m_model.GetTransitionsBetweenMarks(tcFirst, tcSecond, track1.Num);
                                    }
                                }

                                // This case of selected => only drag and drop of the selected blocks
                                // Test if the block selected is of type one sided
                                if (null != m_controller.TleModeManager.SelectedTransitions && 0 < m_controller.TleModeManager.SelectedTransitions.Length)
                                {
                                    // If the first selected transition is in Slip mode,
                                    // IsTransitionGroup is set. Any mode other than Slip or Slide
                                    // sets shiftMode instead.
                                    if (m_controller.TleModeManager.SelectedTransitions[0].TransitionMode == TleTransitionMode.SlipMode)
                                    {
                                        IsTransitionGroup = true;
                                    }
                                    else if (m_controller.TleModeManager.SelectedTransitions[0].TransitionMode != TleTransitionMode.SlideMode)
                                    {
                                        shiftMode = true;
                                    }
                                }

                                // If we have two transitions in one of the selected cases,
                                // it means we have a transition group zone
                                bool TransitionGroup = false;
                                // Any swept track with two or more transitions in range marks a
                                // transition group zone, unless shiftMode was set from the
                                // existing selection.
                                foreach (List<TleTransition> ListTransitions in SelectedTransitions)
                                {
                                    if (ListTransitions != null && ListTransitions.Count > 1 && shiftMode == false)
                                    {
                                        TransitionGroup = true;
                                        break;
                                    }
                                }

                                if (TransitionGroup)
                                {
                                    bool unitTransition = false;

                                    // First case => select the second (after the first one) transition of each track if it is point to point THEN only ONE EITEM TRANSITION GROUP CAN BE DRAGGED
                                    foreach (List<TleTransition> ListTransitions in SelectedTransitions)
                                    {
                                        // Only the last transition in range on each track is
                                        // considered. It is used when its left or right block lies
                                        // on a track that is not already in FirstTrimInList.
                                        if (ListTransitions != null && ListTransitions.Count > 1)
                                        {
                                            if ((null != ListTransitions[ListTransitions.Count - 1].BLeft && !FirstTrimInList.Contains(ListTransitions[ListTransitions.Count - 1].BLeft.Track)) ||
                                                (null != ListTransitions[ListTransitions.Count - 1].BRight && !FirstTrimInList.Contains(ListTransitions[ListTransitions.Count - 1].BRight.Track)))
                                            {
                                                // Bicolor selection of transition group
                                                if ((Control.ModifierKeys & Keys.Control) == Keys.Control && !IsTransitionGroup)
                                                {
                                                    if (ListTransitions[ListTransitions.Count - 2].IndexLeft >= 0)
                                                    {
                                                        TleTransition tr = new TleTransition(
                                                                                                ListTransitions[ListTransitions.Count - 2].BLeft,
                                                                                                ListTransitions[ListTransitions.Count - 2].IndexLeft,
                                                                                                ListTransitions[ListTransitions.Count - 1].BRight,
                                                                                                ListTransitions[ListTransitions.Count - 1].IndexRight,
                                                                                                ListTransitions[ListTransitions.Count - 1].BLeft,
                                                                                                ListTransitions[ListTransitions.Count - 1].IndexLeft);

                                                        m_controller.TleModeManager.SelectTransition(tr);
                                                    }
                                                }
                                                else
                                                {
                                                    // End of unicolor selection
                                                    TleTransition tr = new TleTransition(
                                                                                                ListTransitions[ListTransitions.Count - 1].BLeft,
                                                                                                ListTransitions[ListTransitions.Count - 1].IndexLeft);

                                                    // Without Ctrl, or with a slip group, a one-sided
                                                    // transition is built from the last transition's
                                                    // left block, and the zone is marked as a unit
                                                    // transition.
                                                    m_controller.TleModeManager.SelectTransition(tr);
                                                    unitTransition = true;
                                                }
                                            }
                                        }
                                    }

                                    // If any track produced a one-sided transition, the OSD goes
                                    // to normal mode. Otherwise it goes to bicolor trimming mode.
                                    if (unitTransition)
                                    {
                                        // No aggregation or subseclection, we set the OSD mode to Normal
                                        m_controller.ITimeLineController.OSDChangeMode(TimeLineConstants.OSDDisplayMode.NormalMode);
                                    }
                                    else
                                    {
                                        // An aggregation or a subselection was made, OSD mode enabled to Bi-Color
                                        m_controller.ITimeLineController.OSDChangeMode(TimeLineConstants.OSDDisplayMode.BiColorTrimmingTransition);
                                    }
                                }
                                else
                                {
                                    // With no group, each swept track with at least one transition
                                    // contributes its last transition. That transition takes the
                                    // mode of the first transition in the same list.
                                    bool TransitionSingle = false;

                                    // Second case => select one transition in case of more than one track have transition
                                    foreach (List<TleTransition> ListTransitions in SelectedTransitions)
                                    {
                                        if (ListTransitions != null && ListTransitions.Count > 0)
                                        {
                                            if ((null != ListTransitions[ListTransitions.Count - 1].BLeft && !FirstTrimInList.Contains(ListTransitions[ListTransitions.Count - 1].BLeft.Track)) ||
                                                (null != ListTransitions[ListTransitions.Count - 1].BRight && !FirstTrimInList.Contains(ListTransitions[ListTransitions.Count - 1].BRight.Track)))
                                            {
                                                TleTransition tr = new TleTransition(
                                                                                        ListTransitions[ListTransitions.Count - 1].BLeft,
                                                                                        ListTransitions[ListTransitions.Count - 1].IndexLeft,
                                                                                        ListTransitions[ListTransitions.Count - 1].BRight,
                                                                                        ListTransitions[ListTransitions.Count - 1].IndexRight,
                                                                                        ListTransitions[0].TransitionMode);

                                                m_controller.TleModeManager.SelectTransition(tr);
                                                TransitionSingle = true;
                                            }
                                        }
                                    }
                                    // The OSD switches to bicolor only when a transition was
                                    // actually added. Otherwise it stays as it was.
                                    if (TransitionSingle)
                                    {
                                        // Single transition bicolor display
                                        m_controller.ITimeLineController.OSDChangeMode(TimeLineConstants.OSDDisplayMode.BiColorTransition);
                                    }
                                }

                                // Select the tracks
                                if (0 < m_controller.TleModeManager.SelectedTransitions.Length)
                                {
                                    // init of all the tracks
                                    foreach (TleTrack track1 in m_model.TimeLine.TrackList)
                                    {
                                        // Every track is made inactive first, so afterwards only
                                        // the tracks holding a selected transition are active.
                                        track1.SetActive(false);
                                    }

                                    // Then select only the appropriate tracks
                                    foreach (TleTransition tr in m_controller.TleModeManager.SelectedTransitions)
                                    {
                                        // Slip and Slide transitions activate the track of
                                        // BSlipSlide. Every other mode activates the track of
                                        // BRight.
                                        if (tr.TransitionMode == TleTransitionMode.SlipMode || tr.TransitionMode == TleTransitionMode.SlideMode)
                                        {
                                            m_model.TimeLine.TrackList[tr.BSlipSlide.Track].SetActive(true);
                                        }
                                        else
                                        {
                                            m_model.TimeLine.TrackList[tr.BRight.Track].SetActive(true);
                                        }
                                    }

                                    // After the tracks are activated, the config is set, elements
                                    // are loaded and the first selected track is selected, in that
                                    // order.
                                    m_controller.ITimeLineController.setConfig(true);
                                    m_controller.PerformElemLoad();
                                    m_controller.ITimeLineController.selectTrack(m_controller.GetFirstSelectedTracks());
                                }
                                else
                                {
                                    // When the sweep left no transition selected, trim mode is
                                    // ended.
                                    m_controller.LeaveTrimMode();
                                }
                                // The left panel is redrawn to show the changed active tracks.
                                RedrawLeftPanel();
                            }
                            // if secondpoint.x < e.X
                            else if (secondpoint.X < e.X)
                            {
                                // A left-to-right sweep first leaves trim mode and then selects
                                // whole blocks instead of transitions.
                                m_controller.LeaveTrimMode();
                                // Ctrl case => new selection
                                if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                                {
                                    PerformClearSelectedAndRefresh();
                                }

                                // Selection of blocks
                                tcFirst = m_TleZoom.ScreenXToWorldX(secondpoint.X);
                                tcSecond = m_TleZoom.ScreenXToWorldX(e.X);

                                foreach (TleTrack track1 in m_model.TimeLine.TrackList)
                                {
                                    if ((e.Y < secondpoint.Y && e.Y <= m_TleGraphics.GetTrackOriginFromTrack(track1.Num)) || (e.Y > secondpoint.Y && e.Y >= m_TleGraphics.GetTrackOriginFromTrack(track1.Num) + m_TleGraphics.TrackHeights[track1.Num]))
                                    {
                                        foreach (TleBlock block in track1.BlockList)
                                        {
                                            // A block is selected only if it lies fully inside the
                                            // range and has an Elem. Example: for the range 100 to
                                            // 200, a block at 120 with duration 50 ends at 170 and
                                            // is selected; a block at 180 with duration 40 ends at
                                            // 220 and is not.
                                            if (block.IRQIn >= tcFirst && (block.IRQIn + block.IRQDuration) <= tcSecond && block.Elem != null)
                                            {
                                                m_controller.TleModeManager.SelectBlock(block);
                                            }
                                        }
                                    }
                                }
                                RedrawLeftPanel();
                            }
                            else
                            {
                                // A sweep with no horizontal movement clears every selection and
                                // sets the OSD back to its default mode.
                                m_controller.TleModeManager.ClearSelectedElements();
                                m_controller.ITimeLineController.OSDChangeMode(TimeLineConstants.OSDDisplayMode.Default);

                                // In edit mode, the player loop is also reset around the current
                                // now-line position.
                                if (m_controller.TleModeManager.IsEditMode)
                                {
                                    // Reset player loop to mark in and mark out
                                    m_controller.ITimeLineController.resetPlayerClipAndTimeLine(m_model.TimeLine.NowLineTC.ToIRQ());
                                }

                                RedrawLeftPanel();
                            }
                        }
                        else
                        {
                            // Any other marquee in the multitrack view selects nothing and only
                            // raises the click that makes the player active.
                            RaiseControlClickSetPlayerActive();
                        }
                    }
                    // Side overview
                    else
                    {
                        // In full-track view, the marquee selects swap tags that fall inside the
                        // ordered time range, on the tracks covered by the vertical sweep.
                        TimeCode tcFirst;
                        TimeCode tcSecond;
                        if (e.X > secondpoint.X)
                        {
                            tcFirst = m_TleZoom.ScreenXToWorldX(secondpoint.X);
                            tcSecond = m_TleZoom.ScreenXToWorldX(e.X);
                        }
                        else
                        {
                            tcSecond = m_TleZoom.ScreenXToWorldX(secondpoint.X);
                            tcFirst = m_TleZoom.ScreenXToWorldX(e.X);
                        }
                        foreach (TleTrack track1 in m_model.TimeLine.TrackList)
                        {
                            if ((e.Y < secondpoint.Y && e.Y <= m_TleGraphics.GetTrackOriginFromTrack(track1.Num)) || (e.Y > secondpoint.Y && e.Y >= m_TleGraphics.GetTrackOriginFromTrack(track1.Num) + m_TleGraphics.TrackHeights[track1.Num]))
                            {
                                foreach (TleBlock block in track1.BlockList)
                                {
                                    if (block.Elem != null && block.Elem.TagsSwap != null)
                                    {
                                        foreach (IpdDataObject.TimelineTag tag in block.Elem.TagsSwap)
                                        {
                                            // The tag position is computed as before and tested
                                            // inclusively against both ends of the range.
                                            if (block.TC2IRQ(block.TCIn + (int)tag.Offset) >= tcFirst.ToIRQ() && block.TC2IRQ(block.TCIn + (int)tag.Offset) <= tcSecond.ToIRQ())
                                            {
                                                m_controller.TleModeManager.SelectSwapTag(new TleTagSelection(tag, block));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The marquee branch runs the shared cleanup and then returns, so none of the
                    // later action branches run for this release.
                    m_Action = TleAction.None;
                    if (!m_LockMouse)
                    {
                        Cursor = Cursors.Default;
                    }
                    m_ActionObject = null;
                    RedrawTimeLineAndTracks();
                    RedrawEffects();
                    Render();
                    return;
                }

                // ----------------------------------------
                // Move Instance
                // ----------------------------------------
                if (m_Action == TleAction.DragDrop && null != m_ActionObject && null != m_ActionObject.ActionObjectList[0] && null != m_ActionObject.ActionObjectList)
                {
                    // Check move type
                    if (GetMoveType(m_ActionObject) != MoveType.ERROR)
                    {
                        // Check move obect
                        if (m_ActionObject.CurrentY != TleUtil.EmptyPoint.Y)
                        {
                            // Check if no move we don't see it
                            if (m_ActionObject.ActionTCList[0] != m_DownTC || m_ActionObject.TrackOffset != 0)
                            {
                                // If not in error => perform operation
                                if (!m_ActionObject.Error)
                                {
                                    // The drop is applied only when the move type is not ERROR,
                                    // CurrentY is set, something moved in time or across tracks,
                                    // and the action object reports no error.
                                    m_controller.PerformDragDrop(m_ActionObject);
                                }
                            }
                        }
                    }

                    // The cleanup runs whether or not the drop was applied. It leaves m_Action at
                    // None, so the non-edit trim test below can also run for this release.
                    m_Action = TleAction.None;
                    if (!m_LockMouse)
                    {
                        Cursor = Cursors.Default;
                    }
                    m_ActionObject = null;
                    RedrawTimeLineAndTracks();
                    RedrawEffects();
                    Render();
                }

                // ----------------------------------------
                // Beforemove GPI Tag
                // ----------------------------------------
                if (m_Action == TleAction.BeforeMoveGPITag)
                {
                    // A press on a GPI tag that never turned into a move ends here with only the
                    // cleanup.
                    m_Action = TleAction.None;
                    if (!m_LockMouse)
                    {
                        Cursor = Cursors.Default;
                    }
                    m_ActionObject = null;
                    RedrawTimeLineAndTracks();
                    RedrawEffects();
                    Render();
                }
                // ----------------------------------------
                // Move GPI Tag
                // ----------------------------------------
                else if (m_Action == TleAction.MoveGPITag && null != m_ActionObject && null != m_ActionObject.ActionObjectList[0])
                {
                    // Check move obect
                    if (m_ActionObject.CurrentTC != null && TimeCode.SubTimeCode(m_ActionObject.CurrentTC, m_ActionObject.OffsetIRQ) != TimeCode.Empty)
                    {
                        // perform operation
                        m_controller.PerformMoveTagsGPI(m_ActionObject.TimelineTags.ToArray(), TimeCode.SubTimeCode(m_ActionObject.CurrentTC, m_ActionObject.OffsetIRQ));
                    }

                    // The tags move to CurrentTC minus OffsetIRQ, and only when that difference is
                    // not TimeCode.Empty. The cleanup below runs either way.
                    m_Action = TleAction.None;
                    if (!m_LockMouse)
                    {
                        Cursor = Cursors.Default;
                    }
                    m_ActionObject = null;
                    RedrawTimeLineAndTracks();
                    RedrawEffects();
                    Render();
                }

                // ----------------------------------------------
                // No trimmming mode and Action standard on
                // ----------------------------------------------
                if (m_Action == TleAction.None && e.Y > m_TleGraphics.TLHeight + m_TleGraphics.SelectionBoxZoneUpperHeight && e.Y < m_TleGraphics.TotalHeight - m_TleGraphics.SelectionBoxZoneLowerHeight && m_controller.TleModeManager.IsEditMode == false &&
                    m_controller.TleModeManager.IsReplaceMode == false)
                {
                    // Outside edit and replace mode, with no action pending and a trim mode of
                    // Mode1, Mode2 or Mode3, a click chooses which side of the selected cut is
                    // trimmed.
                    if (m_controller.TleModeManager.TrimMode == TleTransitionMode.Mode1 || m_controller.TleModeManager.TrimMode == TleTransitionMode.Mode2 || m_controller.TleModeManager.TrimMode == TleTransitionMode.Mode3)
                    {


                        // Get the screenpoint
                        TleTransitionMode trimModeIn = TleTransitionMode.Mode3;

                        // The track found here is compared with each selected transition's right
                        // block to find the cut on the clicked track.
                        m_TleZoom.ScreenToWorld(e.X, e.Y, out tc, out track);
                        if (tc != null && m_controller.TleModeManager.SelectedTransitions.Length > 0)
                        {
                            // The first selected transition supplies the starting mode, and work
                            // continues only if that mode is Mode1, Mode2 or Mode3.
                            trimModeIn = m_controller.TleModeManager.SelectedTransitions[0].TransitionMode;

                            if (trimModeIn == TleTransitionMode.Mode1 || trimModeIn == TleTransitionMode.Mode2 || trimModeIn == TleTransitionMode.Mode3)
                            {


                                TimeLineConstants.OSDDisplayMode modeIn = TimeLineConstants.OSDDisplayMode.BiColorTransition;

                                // Reset the trim mode and the OSD Mode for coherent hit without the hit by the track
                                foreach (TleTransition tr in m_controller.TleModeManager.SelectedTransitions)
                                {
                                    if (tr.BRight != null && tr.BRight.Track == track)
                                    {
                                        // The cut is at the right block's IRQIn on screen, with a
                                        // dead zone of ResizeGrip pixels on each side. Example:
                                        // with the cut at X 300 and ResizeGrip 5, X below 295
                                        // gives Mode1, X above 305 gives Mode2, and 295 to 305
                                        // gives Mode3. The first matching transition decides.
                                        int xPoint = m_TleZoom.WorldXToScreenX(tr.BRight.IRQIn);

                                        if (e.X < xPoint - m_controller.TleConfig.ResizeGrip)
                                        {
                                            trimModeIn = TleTransitionMode.Mode1;
                                            modeIn = TimeLineConstants.OSDDisplayMode.ResizingRightC1;
                                            break;
                                        }
                                        else if (e.X > xPoint + m_controller.TleConfig.ResizeGrip)
                                        {
                                            trimModeIn = TleTransitionMode.Mode2;
                                            modeIn = TimeLineConstants.OSDDisplayMode.ResizingLeftC2;
                                            break;
                                        }
                                        else
                                        {
                                            trimModeIn = TleTransitionMode.Mode3;
                                            modeIn = TimeLineConstants.OSDDisplayMode.BiColorTransition;
                                            break;
                                        }
                                    }
                                }

                                // If no transition is on the clicked track, the OSD still receives
                                // BiColorTransition and the mode taken from the first transition
                                // is kept.
                                m_controller.ITimeLineController.OSDChangeMode(modeIn);

                                // The trim configuration flag is true only for Mode1.
                                if (trimModeIn == TleTransitionMode.Mode1)
                                {
                                    m_controller.ITimeLineController.setConfigForTrimMode(true);
                                }
                                else
                                {
                                    m_controller.ITimeLineController.setConfigForTrimMode(false);
                                }

                                List<int> tracks = new List<int>();

                                foreach (TleTransition tr in m_controller.TleModeManager.SelectedTransitions)
                                {
                                    // The same mode is set once for each selected transition, and
                                    // each transition's right-block track is collected for
                                    // redrawing.
                                    m_controller.TleModeManager.SetTrimMode(trimModeIn);
                                    tracks.Add(tr.BRight.Track);
                                }

                                foreach (int track1 in tracks)
                                {
                                    RedrawTrack(track1);
                                }

                                // Render runs once, after all affected tracks have been redrawn.
                                Render();
                            }
                        }

                    }
                }

                // ----------------------------------------
                // Resize Right
                // ----------------------------------------
                if (m_Action == TleAction.ResizeRight)
                {
                    // Check Resize Right Operation
                    if (null != m_ActionObject.CurrentTC && null != m_ActionObject.ActionObjectList && 0 < m_ActionObject.ActionObjectList.Count && m_ActionObject.CurrentTC != TimeCode.AddTimeCode(m_ActionObject.ActionObjectList[0].IRQIn, m_ActionObject.ActionObjectList[0].IRQDuration))
                    {
                        // If not in error => perform operation
                        m_controller.PerformResizeRight(m_ActionObject);
                    }

                    // The resize above was applied only when CurrentTC differed from the first
                    // block's end, IRQIn plus IRQDuration. The cleanup runs in either case.
                    m_Action = TleAction.None;
                    if (!m_LockMouse)
                    {
                        Cursor = Cursors.Default;
                    }
                    m_ActionObject = null;
                    RedrawTimeLineAndTracks();
                    RedrawEffects();
                    Render();
                }

                // ----------------------------------------
                // Resize Left
                // ----------------------------------------
                if (m_Action == TleAction.ResizeLeft)
                {
                    // Check Resize Left Operation
                    if (null != m_ActionObject.CurrentTC && null != m_ActionObject.ActionObjectList && 0 < m_ActionObject.ActionObjectList.Count && m_ActionObject.CurrentTC != m_ActionObject.ActionObjectList[0].IRQIn)
                    {
                        // If not in error => perform operation
                        m_controller.PerformResizeLeft(m_ActionObject);
                    }

                    // The left resize above was applied only when CurrentTC differed from the
                    // first block's IRQIn.
                    m_Action = TleAction.None;
                    if (!m_LockMouse)
                    {
                        Cursor = Cursors.Default;
                    }
                    m_ActionObject = null;
                    RedrawTimeLineAndTracks();
                    RedrawEffects();
                    Render();
                }

                // ----------------------------------------
                // Roll
                // ----------------------------------------
                if (m_Action == TleAction.Roll)
                {
                    // Check Roll Left Operation
                    if (null != m_ActionObject.CurrentTC && null != m_ActionObject.ActionObjectList && 1 < m_ActionObject.ActionObjectList.Count && m_ActionObject.CurrentTC != m_ActionObject.ActionObjectList[1].IRQIn)
                    {
                        // If not in error => perform operation
                        m_controller.PerformRoll(m_ActionObject);
                    }

                    // The roll above compares CurrentTC with the second block's IRQIn, so it needs
                    // at least two blocks in ActionObjectList.
                    m_Action = TleAction.None;
                    if (!m_LockMouse)
                    {
                        Cursor = Cursors.Default;
                    }
                    m_ActionObject = null;
                    RedrawTimeLineAndTracks();
                    RedrawEffects();
                    Render();
                }

                // ----------------------------------------

                // Slip
                // ----------------------------------------
                if (m_Action == TleAction.Slip)
                {
                    // Check Slip Left Operation
                    if (null != m_ActionObject.CurrentTC && null != m_ActionObject.ActionTransitionList && 0 < m_ActionObject.ActionTransitionList.Length)
                    {
                        // The slipped block comes from the first transition. SubAction2 is
                        // ActionTCList[0] minus OffsetIRQ minus that block's IRQIn, and the slip
                        // is applied only when the result is not TimeCode.Empty.
                        TleBlock tmp = m_ActionObject.ActionTransitionList[0].BSlipSlide;
                        TimeCode SubAction1 = m_ActionObject.ActionTCList[0];
                        TimeCode SubAction2 = TimeCode.SubTimeCode(TimeCode.SubTimeCode(SubAction1, m_ActionObject.OffsetIRQ), tmp.IRQIn);

                        if (SubAction2 != TimeCode.Empty)
                        {
                            // If not in error => perform operation
                            m_controller.PerformSlip(m_ActionObject);
                        }
                    }

                    m_Action = TleAction.None;
                    if (!m_LockMouse)
                    {
                        Cursor = Cursors.Default;
                    }
                    m_ActionObject = null;
                    // After a slip, the now line is set again at its current timecode before the
                    // redraw.
                    SetNowLineAtTC(m_model.TimeLine.NowLineTC);
                    RedrawTimeLineAndTracks();
                    RedrawEffects();
                    Render();
                }

                // ----------------------------------------
                // Slide
                // ----------------------------------------
                if (m_Action == TleAction.Slide)
                {
                    // Check Slide Operation
                    if (null != m_ActionObject.CurrentTC && null != m_ActionObject.ActionTransitionList && 0 < m_ActionObject.ActionTransitionList.Length)
                    {
                        // The slide uses the same offset rule as the slip: the first action
                        // timecode minus OffsetIRQ minus the block's IRQIn must not be
                        // TimeCode.Empty.
                        TleBlock tmp = m_ActionObject.ActionTransitionList[0].BSlipSlide;

                        TimeCode SubAction1 = m_ActionObject.ActionTCList[0];
                        TimeCode SubAction2 = TimeCode.SubTimeCode(TimeCode.SubTimeCode(SubAction1, m_ActionObject.OffsetIRQ), tmp.IRQIn);

                        if (SubAction2 != TimeCode.Empty)
                        {
                            // If not in error => perform operation
                            m_controller.PerformSlide(m_ActionObject);
                        }
                    }

                    m_Action = TleAction.None;
                    if (!m_LockMouse)
                    {
                        Cursor = Cursors.Default;
                    }
                    m_ActionObject = null;
                    // As after a slip, the now line is set again at its current timecode.
                    SetNowLineAtTC(m_model.TimeLine.NowLineTC);

                    RedrawTimeLineAndTracks();
                    RedrawEffects();
                    Render();
                }

                // ----------------------------------------
                // ViewBounds
                // ----------------------------------------
                if (m_Action == TleAction.ViewBounds)
                {
                    // nop
                    m_Action = TleAction.None;
                    // A ViewBounds gesture performs no operation and only runs the cleanup.
                    if (!m_LockMouse)
                    {
                        Cursor = Cursors.Default;
                    }
                    m_ActionObject = null;
                    RedrawTimeLineAndTracks();
                    RedrawEffects();
                    Render();
                }

                // ----------------------------------------
                // Move Tag AudioLevel
                // ----------------------------------------
                else if (m_Action == TleAction.MoveTagAudioLevel)
                {
                    // Check move obect
                    if (m_ActionObject.CurrentTC != null)
                    {
                        // perform operation
                        m_controller.PerformUpdateTagAudioLevel(m_ActionObject.ActionObjectList[0],
                                                                m_ActionObject.TimelineTag,
                                                                m_ActionObject.CurrentTC,
                                                                m_ActionObject.CurrentY / 100.0f, true, false, true);


                    }

                    // The audio tag update above sends CurrentY divided by 100 as a float.
                    // Example: CurrentY 75 gives 0.75.
                    m_Action = TleAction.None;
                    if (!m_LockMouse)
                    {
                        Cursor = Cursors.Default;
                    }
                    m_ActionObject = null;
                    SetNowLineAtTC(m_model.TimeLine.NowLineTC);
                    RedrawTimeLineAndTracks();
                    RedrawEffects();
                    Render();
                }

                else if (m_Action == TleAction.BeforeMoveTagAudioLevelLine)
                {
                    // A press on an audio level line that never turned into a move ends here with
                    // only the cleanup.
                    m_Action = TleAction.None;
                    if (!m_LockMouse)
                    {
                        Cursor = Cursors.Default;
                    }
                    m_ActionObject = null;
                    SetNowLineAtTC(m_model.TimeLine.NowLineTC);
                    RedrawTimeLineAndTracks();
                    RedrawEffects();
                    Render();
                }

                else if (m_Action == TleAction.MoveTagAudioLevelBetweenInOut || m_Action == TleAction.MoveTagAudioLevelLine)
                {
                    {
                        // Both Y positions are converted to volume in dB, and their difference is
                        // what gets applied. Example: -6 dB at release and -10 dB at press give an
                        // increase of 4.
                        double val = Get_volume_dB_at_Y(e.Y, m_FullTrack);
                        double valBase = Get_volume_dB_at_Y(m_ActionObject.ActionPoint.Y, m_FullTrack);

                        // Both values are written to the log before any change is made.
                        CLog.Log.AddLog(m_LogType, "--> DoMouseUp val = " + val + " / valBase = " + valBase);

                        // When the two values are equal, no level change is applied.
                        if (val != valBase)
                        {
                            if (m_Action == TleAction.MoveTagAudioLevelBetweenInOut)
                            {
                                // The increment is applied across the range between the timeline's
                                // mark in and mark out.
                                m_controller.PerformIncrementTagAudioLevelBetweenMarks(m_FullTrack, m_ActionObject, m_model.TimeLine.MarkINTC, m_model.TimeLine.MarkOUTTC, (float)(val - valBase), true);
                            }
                            else // Movelevelline
                            {
                                // A level-line move needs at least two tags and one block. The
                                // range runs between the positions of the first two tags.
                                if (m_ActionObject.TimelineTags.Count >= 2 && m_ActionObject.ActionObjectList.Count >= 1)
                                {
                                    TimeCode tcIn = new TimeCode(m_model.TimeLine.Format);
                                    TimeCode tcOut = new TimeCode(m_model.TimeLine.Format);

                                    // Each tag position is computed as in the tag hit tests, from
                                    // the first block's TCIn plus the tag Offset.
                                    tcIn.SetIRQ(m_ActionObject.ActionObjectList[0].TC2IRQ(m_ActionObject.ActionObjectList[0].TCIn + (int)m_ActionObject.TimelineTags[0].tag.Offset));
                                    tcOut.SetIRQ(m_ActionObject.ActionObjectList[0].TC2IRQ(m_ActionObject.ActionObjectList[0].TCIn + (int)m_ActionObject.TimelineTags[1].tag.Offset));

                                    m_controller.PerformIncrementTagAudioLevelBetweenMarks(m_FullTrack, m_ActionObject, tcIn, tcOut, (float)(val - valBase), true);
                                }
                            }
                        }

                        // Unlike the other branches, this cleanup sits inside the nested block,
                        // but it runs after either kind of level change.
                        m_Action = TleAction.None;
                        if (!m_LockMouse)
                        {
                            Cursor = Cursors.Default;
                        }
                        m_ActionObject = null;
                        SetNowLineAtTC(m_model.TimeLine.NowLineTC);
                        RedrawTimeLineAndTracks();
                        RedrawEffects();
                        Render();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging swallows the exception. If it happens before a branch resets m_Action,
                // the pending action stays set.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
    }
}
