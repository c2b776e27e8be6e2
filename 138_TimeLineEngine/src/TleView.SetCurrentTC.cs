/*
 * Works out, for one pointer update during an editing gesture on the timeline, where the selected
 * blocks, tags or edit points go. DoSetCurrentTC reads the shared action object (m_ActionObject),
 * the action kind (m_Action), the previous pointer time (m_PrevTC) and the previous move direction
 * (m_PrevMoveRight). It writes CurrentTC, CurrentY, ActionTCList, ActionMagnet, Error and track
 * fields back into the action object. The pointer is first snapped to nearby targets: transitions,
 * the now line, mark in and out, and locators or GPI tags. It is then clamped against minimum clip
 * length and clip media limits, with GetCurrent converting between pointer and block positions in
 * both directions. Trimming gestures also cue players through DoGotoTC and send the trim direction
 * to the controller, and on normal completion every result timecode is made even.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenlaNix;
using IpdDataObject;
using TimeLine;
using TimeLineObjects;
using TleDataClasses;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{

    public partial class TleView : UserControl, ITimeLineChild, ITLEView {



        /// <summary>
        /// Works out the action object's current timecode (CurrentTC), its per-block timecodes
        /// (ActionTCList) and its snap flags (ActionMagnet) for the pointer at temptc on track y.
        /// The rules depend on m_Action: drag, tag move, asset drop, resize, roll, slip or slide.
        /// Candidates are snapped to, then clamped to clip limits, and some actions cue the
        /// players. Any exception is logged and swallowed, so callers may see the action object
        /// half updated.
        /// </summary>
        private void DoSetCurrentTC(TimeCode temptc, int y, bool _disableMagnet) {
            // These working timecodes are shared by every case of the switch. Within one case, tc
            // is reused as the probe, then as a snap candidate, then as a clamped value, so its
            // meaning must be read from the nearest assignment above each use rather than from its
            // name. A maintainer adding a step should take a fresh local rather than reuse tc
            // across steps.
            TimeCode tc, snapTC, actionTC, cur_offset, diffTC, tcTrans;
            TimeCode tcLeft, tcRight, tcTail, cN, tcStart, tmp_tc, timeCode, cNewBlock, tempCurrentTC, mag_tc;
            // tx and x1 hold screen x positions in pixels. Snap distances are compared as pixel
            // differences between two WorldXToScreenX results, so how much time a given snap reach
            // covers depends on the world-to-screen mapping held by m_TleZoom, not on a fixed
            // number of timecode units.
            int tx, x1, y1;
            TleBlock b, left, right, block, cB;
            TleTransition tran;
            // orBlock is set on each pass of the drag snap loop to the block that
            // GetSmallestTCActionObject returns for the current block's track and the current snap
            // mode. Multi-block moves use it to pick the one block per track that acts as a snap
            // source, and Vertical mode reads its IRQIn directly as the snapped head.
            TleBlock orBlock = null;
            // bSameActionList is read only in the block drag case, where it decides whether
            // m_DownTC is refreshed from the first selected block's IRQIn.
            bool bSameActionList = false;
            // bSameMove records whether this pointer update moved strictly forward. The roll, slip
            // and slide cases compare it with m_PrevMoveRight and resend the trim configuration
            // only when it differs, so the value must be worked out on every call even when no
            // player is cued.
            bool bSameMove = true;
            // lstTCClips is rebuilt on every call from the locator or GPI tag list, so every snap
            // pass in this call sees the tags as they stand now, including tags moved by an
            // earlier update of the same gesture.
            List<TimeCode> lstTCClips = new List<TimeCode>();

            try {
                // With no action object there is nothing to compute. Returning here also skips the
                // m_PrevTC update below, so the direction of the next call is judged against the
                // last pointer time seen while an action object existed, and the final even pass
                // does not run.
                if (m_ActionObject == null)
                    return;
                // CurrentTC and CurrentY are cleared before any case runs, so a case that refuses
                // temptc (null, or negative outside Slip) keeps no position from the previous
                // call. The seeding loops in the trimming cases clone CurrentTC, so they need the
                // pointer to have been taken.
                m_ActionObject.CurrentTC = null;
                m_ActionObject.CurrentY = TleUtil.EmptyPoint.Y;

                // The incoming position is made even first. Every result is made even again at the
                // end, so positions handed out are always even.
                m_model.SetEven(temptc);

                // The snap mode is read once per call and held in a local. The asset drop case may
                // lower it to NoSnap for one drop; that change lives only in this local and does
                // not reach the stored setting.
                SnapMode snapMode = GetCurrentSnapMode();




                // The decision depends on CurrentTC as it stands after the reset above, before any
                // case has stored the new pointer.
                if (m_ActionObject.CurrentTC == null) {
                    bSameActionList = true;
                }
                // On the first call m_PrevTC is seeded with the incoming time, so the first
                // comparison below sees equal values and counts as a move that is not forward.
                if (m_PrevTC == null) {
                    // A clone is stored rather than temptc itself, so the stored previous time
                    // does not share an object with the incoming pointer.
                    m_PrevTC = (TimeCode) temptc.Clone();
                }
                // The direction is forward only when the new position is strictly later, so an
                // unchanged position counts as a backward move for the trim configuration.
                if (TimeCode.IsG(temptc, m_PrevTC)) {
                    bSameMove = true;
                } else {
                    bSameMove = false;
                }
                // temptc itself becomes CurrentTC in most cases and is later passed to SetEven, so
                // a separate copy keeps the previous pointer time apart from those updates to the
                // same object.
                m_PrevTC = (TimeCode) temptc.Clone();
                List<TleTagSelection> localTagList;
                // The switch picks which tags act as snap targets: locators when the value is
                // true, GPI tags otherwise.
                if (m_LocatorsGpiSwitcherValue) {
                    // Mode Locator.
                    localTagList = m_model.TimeLine.LocatorList;
                } else {
                    // Mode GPI.
                    localTagList = m_model.TimeLine.TagGPIList;
                }

                    // Each tag position is turned into timeline units through its block (TCIn plus
                    // tag offset, mapped with TC2IRQ). The resulting list is the shared marker set
                    // for every snap mode below.
                    foreach (TleTagSelection ts in localTagList) {
                        // Each marker timecode is built in the timeline's own format, so it can be
                        // converted with WorldXToScreenX and compared with block positions, the
                        // now line and the marks without format mismatch.
                        tc = new TimeCode(m_model.TimeLine.Format);
                        // Offset.Value is the tag's offset inside the block in source time. Adding
                        // it to TCIn and mapping the sum with TC2IRQ gives where the tag sits on
                        // the timeline. A tag off screen still joins the list; only the pixel
                        // distance tests later decide whether it attracts anything.
                        tc.SetIRQ(ts.block.TC2IRQ(ts.block.TCIn + ts.tag.Offset.Value));
                        lstTCClips.Add(tc);
                   }

                // Each case reads temptc and y, writes the action object and then breaks out to
                // the even pass below. An action value that has no case here leaves CurrentTC
                // null, as set by the reset above, and ActionTCList is not written.
                switch (m_Action) {
                    case TleAction.DragDrop:
                        #region DragDrop

                        if (m_ActionObject != null) {
                            // Only a present, non-negative pointer is taken. Otherwise CurrentTC
                            // stays null from the reset, CurrentY stays at the empty value and
                            // Error keeps whatever it held before this call.
                            if ((temptc != null) && (!temptc.Negative)) {
                                m_ActionObject.CurrentTC = temptc;
                                m_ActionObject.CurrentY = y;

                                // Error is cleared on every valid pointer, so a position refused
                                // on an earlier call stops being flagged once the pointer comes
                                // back to a valid place. The track checks and the move shape test
                                // below may set it again within the same call.
                                m_ActionObject.Error = false;
                            }

                            // GESTION DU MAGNETISME
                            tx = int.MaxValue;

                            // y1 is the reference object's track and y is the track under the
                            // pointer, so their difference is the number of tracks the whole
                            // selection is asked to shift. A pointer back on the reference track
                            // gives a shift of 0.
                            y1 = m_ActionObject.RefObject.Track;


                            // deltaY is measured from the reference object's track, so every block
                            // in the selection shifts by the same number of tracks.
                            int deltaY = y - y1;
                            // TrackOffset is written before the track checks, so it holds the
                            // requested shift even when one of the checks below refuses the move
                            // and returns.
                            m_ActionObject.TrackOffset = deltaY;

                            // Every block in the selection is checked before any snapping starts.
                            // The first failing block stops the call with Error set, leaving
                            // ActionTCList and the magnet flags as they were from the previous
                            // call.
                            foreach (TleBlock movedBlock in m_ActionObject.ActionObjectList) {
                                // A drag is refused if any selected block would land outside the
                                // track list. For example, a block on track 0 with deltaY of -1
                                // gives -1 and sets Error. The return skips the SetEven pass at
                                // the end, so CurrentTC keeps the raw pointer value.
                                if (movedBlock.Track + deltaY < 0 || movedBlock.Track + deltaY >= m_model.TimeLine.TrackList.Count) {
                                    m_ActionObject.Error = true;
                                    return;
                                }
                                // Blocks may only move between tracks of the same Type. One
                                // mismatch in the selection rejects the whole move, not just that
                                // block.
                                if (m_model.TimeLine.TrackList[movedBlock.Track].Type != m_model.TimeLine.TrackList[movedBlock.Track + deltaY].Type) {
                                    m_ActionObject.Error = true;
                                    return;
                                }
                            }

                            // The magnet array doubles as the count of blocks to place. Without it
                            // the drag cannot be placed, so the else branch flags an error and
                            // leaves CurrentTC at the raw pointer taken above.
                            if (m_ActionObject.ActionMagnet != null) {

                                // Flags from the previous call are cleared first, so only snaps
                                // found in this call are shown.
                                for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                    m_ActionObject.ActionMagnet[i] = false;
                                }
                                // Mémorisation du magnétisme utilisé (si 2 magnétisme à la même distance)
                                TimeCode mag_on_obj = TimeCode.Empty;
                                TimeCode mag_on_act = TimeCode.MaxValue;

                                // An unsupported selection shape is flagged as an error but still
                                // goes through the snap pass. In that pass the default case skips
                                // every block.
                                MoveType move_type = GetMoveType(m_ActionObject);
                                // Error set here is not cleared again in this call. The snap pass,
                                // the start-of-timeline clamp and the ActionTCList fill below
                                // still run on the flagged move.
                                if (move_type == MoveType.ERROR) {
                                    m_ActionObject.Error = true;
                                }

                                // min_value is the smallest pixel distance seen so far across all
                                // blocks, min_value_index the block that produced it, and
                                // min_value_tc that block's candidate head position. They live
                                // outside the block loop, so the single best snap over the whole
                                // selection wins, not one per block.
                                int min_value = int.MaxValue;
                                int min_value_index = -1;
                                TimeCode min_value_tc = null;
                                // With snapping disabled, CurrentTC keeps the raw pointer, but the
                                // start-of-timeline clamp and the ActionTCList fill below still
                                // run, so a drag without magnet is still kept inside the timeline.
                                if (!_disableMagnet)
                                {
                                    // currentTC is a copy of the unsnapped pointer taken once
                                    // before the loop. Every block is probed from this same value,
                                    // and tail mode also uses it to keep only targets lying after
                                    // the pointer.
                                    TimeCode currentTC = (TimeCode) m_ActionObject.CurrentTC.Clone();
                                    // One index walks both ActionMagnet and ActionObjectList, so
                                    // ActionObjectList must hold at least as many entries as
                                    // ActionMagnet.
                                    for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++)
                                    {
                                        // The block chosen for each track depends on snapMode.
                                        // Multi-block moves only test that block, so a selection
                                        // with several blocks per track still yields one snap
                                        // source per track.
                                        orBlock =
                                            GetSmallestTCActionObject(snapMode,
                                                                      m_ActionObject.ActionObjectList[i].Track);
                                        // Single-block moves test their one block directly. A move
                                        // shape with no case here reaches the default and is
                                        // skipped, so such a selection never finds a snap target
                                        // and keeps the raw pointer.
                                        switch (move_type)
                                        {
                                            case MoveType.MOVE_1_BLOCK_1_TRACK:
                                            case MoveType.MOVE_1_BLOCK_N_TRACKS:
                                              break;
                                            case MoveType.MOVE_N_BLOCKS_1_TRACK:
                                            case MoveType.MOVE_N_BLOCK_N_TRACKS:
                                              // When several blocks move, only the block that
                                              // GetSmallestTCActionObject picks for this track is
                                              // tried as a snap source. The other blocks follow it
                                              // through the shared CurrentTC.
                                              if (m_ActionObject.ActionObjectList[i] != orBlock) continue;
                                              break;

                                            default:
                                              continue;

                                        }

                                        // The flag for the block about to be tested is cleared
                                        // here; the mode branches below set it again as soon as a
                                        // candidate is taken for this block.
                                        m_ActionObject.ActionMagnet[i] = false;
                                        // Each candidate is a head position for b, so the winning
                                        // candidate is later converted back into a pointer value
                                        // through the same block, which keeps the correction
                                        // consistent with that block's grab offset.
                                        b = m_ActionObject.ActionObjectList[i];
                                        // The tail snap reach is sixteen times MagnetGrip in
                                        // pixels. For example, a MagnetGrip of 5 gives 80 pixels,
                                        // which are turned into time and taken off the block tail
                                        // before the search.
                                        int magnetValue = 16*m_controller.TleConfig.MagnetGrip;

                                        // In head mode the search looks backward from a probe near
                                        // the block head: fixed targets must lie strictly after
                                        // the previous transition and strictly before the probe.
                                        if (snapMode == SnapMode.SnapHead) {
                                            // GetCurrent in BLOCKFROMMOUSE mode gives b's head
                                            // position for the unsnapped pointer; this is the
                                            // starting point of the probe.
                                            tc = GetCurrent(currentTC,
                                                            b,
                                                            m_Action,
                                                            GetCurrentMode.BLOCKFROMMOUSE);
                                            // Half of the distance between the grab point and the
                                            // block start is added to the head. For example,
                                            // OffsetIRQ 200 units past IRQIn gives an offset of
                                            // 100, so the probe sits between the block head and
                                            // the pointer.
                                            cur_offset = TimeCode.SubTimeCode(m_ActionObject.OffsetIRQ, b.IRQIn);
                                            // ToIRQWithDate gives the offset as a plain unit
                                            // count, so it can be halved with ordinary integer
                                            // division before being put back into a timecode.
                                            uint uiUnts = cur_offset.ToIRQWithDate();
                                            // Integer division on uint drops the odd unit. An
                                            // offset of 101 units becomes 50.
                                            uiUnts = uiUnts/2;
                                            cur_offset.SetIRQ(uiUnts);

                                            // The halved offset is added to the head position,
                                            // giving the probe from which every head-mode distance
                                            // is measured.
                                            tc = TimeCode.AddTimeCode(tc, cur_offset);

                                            // tx is the probe's screen x. Each candidate's
                                            // distance is the absolute difference between tx and
                                            // its own screen x, in pixels.
                                            tx = m_TleZoom.WorldXToScreenX(tc);

                                            // snapTC keeps the probe as the right edge of the
                                            // search window, because tc is reused for the previous
                                            // transition on the next line.
                                            snapTC = (TimeCode) tc.Clone();

                                            // The previous transition is always taken as a
                                            // candidate here. The strict less-than means a tie
                                            // with an earlier block in the loop keeps the earlier
                                            // block.
                                            tc = m_model.GetPrevTransition(tc, false);
                                            // For the first block tested, min_value is still
                                            // int.MaxValue, so the previous transition always
                                            // becomes the first candidate. For later blocks it
                                            // only replaces the current best when strictly closer.
                                            x1 = m_TleZoom.WorldXToScreenX(tc);
                                            if (Math.Abs(tx - x1) < min_value) {
                                                min_value = Math.Abs(tx - x1);
                                                min_value_tc = tc;
                                                min_value_index = i;
                                            }
                                            // The flag is set for this block as soon as its
                                            // previous transition has been considered, whether or
                                            // not that transition ends up as the overall winner.
                                            m_ActionObject.ActionMagnet[i] = true;

                                            // NOWLINE
                                            x1 = m_TleZoom.WorldXToScreenX(m_model.TimeLine.NowLineTC);

                                            // The now line only counts when it lies between the
                                            // previous transition and the probe. Because the test
                                            // is <=, a later candidate at equal pixel distance
                                            // replaces an earlier one, so markers checked last win
                                            // ties.
                                            if ((m_model.TimeLine.NowLineTC > tc)
                                                && (m_model.TimeLine.NowLineTC < snapTC)
                                                && (Math.Abs(tx - x1) <= min_value)) {
                                                min_value_index = i;
                                                min_value_tc = (TimeCode) m_model.TimeLine.NowLineTC.Clone();
                                                min_value = Math.Abs(tx - x1);
                                                m_ActionObject.ActionMagnet[i] = true;
                                            }
                                            // MARK IN
                                            x1 = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkINTC);

                                            if ((m_model.TimeLine.MarkINTC > tc)
                                                && (m_model.TimeLine.MarkINTC < snapTC)
                                                && (Math.Abs(tx - x1) <= min_value)) {
                                                min_value_index = i;
                                                min_value_tc = (TimeCode) m_model.TimeLine.MarkINTC.Clone();
                                                min_value = Math.Abs(tx - x1);
                                                m_ActionObject.ActionMagnet[i] = true;
                                            }
                                            // MARK OUT
                                            x1 = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkOUTTC);

                                            if ((m_model.TimeLine.MarkOUTTC > tc)
                                                && (m_model.TimeLine.MarkOUTTC < snapTC)
                                                && (Math.Abs(tx - x1) <= min_value)) {
                                                min_value_index = i;
                                                min_value_tc = (TimeCode) m_model.TimeLine.MarkOUTTC.Clone();
                                                min_value = Math.Abs(tx - x1);
                                                m_ActionObject.ActionMagnet[i] = true;
                                            }
                                            // MARKER OU LOCATOR
                                            foreach (TimeCode tcMarker in lstTCClips)
                                            {

                                                // Markers come from lstTCClips, built at the top of
                                                // the call from either locators or GPI tags; they
                                                // use the same window and the same tie rule as the
                                                // now line and marks.
                                                x1 = m_TleZoom.WorldXToScreenX(tcMarker);

                                                if ((tcMarker > tc)
                                                    && (tcMarker < snapTC)
                                                     && (Math.Abs(tx - x1) <= min_value)) {
                                                    min_value_index = i;
                                                    min_value_tc = (TimeCode)tcMarker.Clone();
                                                    min_value = Math.Abs(tx - x1);
                                                    m_ActionObject.ActionMagnet[i] = true;
                                                }

                                            }//END LOCATOR

                                        } else if (snapMode == SnapMode.SnapTail) {
                                            // In tail mode the starting point is b's end: the head
                                            // position for the unsnapped pointer plus IRQDuration.
                                            tc = TimeCode.AddTimeCode(GetCurrent(currentTC,
                                                                                 b,
                                                                                 m_Action,
                                                                                 GetCurrentMode.BLOCKFROMMOUSE),
                                                                      b.IRQDuration);

                                            // In tail mode the probe is the block end pulled back
                                            // by the magnet reach. The next transition after it
                                            // becomes the right edge of the search window.
                                            tcTrans = TleZoom.PixelsToWorldX(magnetValue);
                                            // For example, a block end at 2000 units with a reach
                                            // worth 120 units of time gives a probe at 1880, so
                                            // targets up to that distance before the end can be
                                            // caught.
                                            tc = TimeCode.SubTimeCode(tc, tcTrans);
                                            tx = m_TleZoom.WorldXToScreenX(tc);

                                            // snapTC keeps the probe as the left edge of the
                                            // tail-mode window before tc is reused for the next
                                            // transition.
                                            snapTC = (TimeCode) tc.Clone();
                                            // tc becomes the first transition after the probe. A
                                            // null result means no transition follows, which
                                            // selects the branch just below.
                                            tc = m_model.GetNextTransition(tc, false);

                                            // cB is the block under the probe on b's own track. It
                                            // supplies the tail end when no transition follows and
                                            // the distance target when only one transition
                                            // follows.
                                            cB = m_model.TimeLine.TrackList[b.Track].GetBlockAtTC(snapTC);

                                            // If no transition follows, the block found at the
                                            // probe is used instead. Its end (IRQIn plus
                                            // FieldDuration) is the candidate, and the window
                                            // becomes the previous transition up to that end.
                                            if (tc == null) {
                                                // ON AFFICHE LA DERNIERE TRANSITION
                                                tcTail = TimeCode.AddTimeCode(cB.IRQIn, cB.FieldDuration);

                                                // tc is reused for the previous transition before
                                                // the probe. The candidate stored when tcTail is
                                                // close enough is built from this previous
                                                // transition minus b's duration, while the distance
                                                // itself is measured to tcTail.
                                                tc = m_model.GetPrevTransition(snapTC, false);

                                                x1 = m_TleZoom.WorldXToScreenX(tcTail);
                                                if (Math.Abs(tx - x1) <= min_value) {
                                                    min_value = Math.Abs(tx - x1);
                                                    // Tail candidates are stored as the position minus
                                                    // the block duration, so min_value_tc is always a
                                                    // head position. GetCurrent in MOUSEFROMBLOCK mode
                                                    // then turns it back into a pointer position.
                                                    min_value_tc = TimeCode.SubTimeCode(tc, b.IRQDuration);
                                                    min_value_index = i;
                                                }
                                                // The window is rebuilt: snapTC becomes the previous
                                                // transition (left edge) and tc becomes tcTail
                                                // (right edge), so the now line, marks and markers
                                                // below are searched between them.
                                                snapTC = (TimeCode) tc.Clone();
                                                tc = tcTail;
                                            } else {
                                                // cN is the transition after the first next
                                                // transition; its screen x, when present, is the
                                                // distance used to decide whether the first next
                                                // transition becomes the candidate.
                                                cN = m_model.GetNextTransition(tc, false);
                                                if (cN != null) {
                                                    x1 = m_TleZoom.WorldXToScreenX(cN);
                                                } else {
                                                    // Without a second transition, the pixel distance is
                                                    // measured to the start of the block under the
                                                    // probe.
                                                    x1 = m_TleZoom.WorldXToScreenX(cB.IRQIn);
                                                }

                                                // When this distance is within min_value, the first
                                                // next transition moved back by b's duration is
                                                // stored as the candidate head and this block
                                                // becomes the current best.
                                                if (Math.Abs(tx - x1) <= min_value) {
                                                    min_value = Math.Abs(tx - x1);
                                                    min_value_tc = TimeCode.SubTimeCode(tc,
                                                                                        b.IRQDuration);
                                                    min_value_index = i;
                                                }
                                            }

                                            // The flag is set for this block after its transition
                                            // test, whether or not that test won.
                                            m_ActionObject.ActionMagnet[i] = true;

                                            // NOW LINE
                                            if (m_model.TimeLine.NowLineTC != null) {
                                                x1 = m_TleZoom.WorldXToScreenX(m_model.TimeLine.NowLineTC);

                                                // Tail-mode targets must lie between the window
                                                // edges and also after the unsnapped pointer
                                                // (currentTC). Only targets ahead of the drag are
                                                // taken.
                                                if ((m_model.TimeLine.NowLineTC > snapTC)
                                                    && (m_model.TimeLine.NowLineTC < tc) && currentTC < m_model.TimeLine.NowLineTC
                                                    && (Math.Abs(tx - x1) <= min_value)) {

                                                    // The now line wins with an equal or smaller
                                                    // distance, so among targets at the same pixel
                                                    // distance the one checked later replaces it.
                                                    min_value_index = i;
                                                    min_value_tc = TimeCode.SubTimeCode(m_model.TimeLine.NowLineTC,
                                                                                        b.IRQDuration);
                                                    min_value = Math.Abs(tx - x1);
                                                    m_ActionObject.ActionMagnet[i] = true;
                                                }
                                            }
                                            // MARK IN
                                            if (m_model.TimeLine.MarkINTC != null) {
                                                x1 = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkINTC);

                                                if ((m_model.TimeLine.MarkINTC > snapTC)
                                                    && (m_model.TimeLine.MarkINTC < tc) && currentTC < m_model.TimeLine.MarkINTC
                                                    && (Math.Abs(tx - x1) <= min_value)) {

                                                    min_value_index = i;
                                                    min_value_tc = TimeCode.SubTimeCode(m_model.TimeLine.MarkINTC,
                                                                                        b.IRQDuration);
                                                    min_value = Math.Abs(tx - x1);
                                                    m_ActionObject.ActionMagnet[i] = true;
                                                }
                                            }
                                            // MARK OUT
                                            if (m_model.TimeLine.MarkOUTTC != null) {
                                                x1 = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkOUTTC);

                                                if ((m_model.TimeLine.MarkOUTTC > snapTC)
                                                    && (m_model.TimeLine.MarkOUTTC < tc) && currentTC < m_model.TimeLine.MarkOUTTC
                                                    && (Math.Abs(tx - x1) <= min_value)) {

                                                    min_value_index = i;
                                                    min_value_tc = TimeCode.SubTimeCode(m_model.TimeLine.MarkOUTTC,
                                                                                        b.IRQDuration);
                                                    min_value = Math.Abs(tx - x1);
                                                    m_ActionObject.ActionMagnet[i] = true;
                                                }
                                            }
                                            // LOCATOR OU MARKEUR
                                            foreach (TimeCode tcMarker in lstTCClips)
                                            {


                                                x1 = m_TleZoom.WorldXToScreenX(tcMarker);

                                                if ((tcMarker > snapTC)
                                                    && (tcMarker < tc) && currentTC < tcMarker
                                                    && (Math.Abs(tx - x1) <= min_value))
                                                {

                                                    min_value_index = i;
                                                    min_value_tc = TimeCode.SubTimeCode(tcMarker ,
                                                                                        b.IRQDuration);
                                                    min_value = Math.Abs(tx - x1);
                                                    m_ActionObject.ActionMagnet[i] = true;
                                                }
                                            }
                                        } else if (snapMode == SnapMode.Vertical) {
                                            // Vertical mode takes no distance into account. The
                                            // head always locks to the chosen block's IRQIn, which
                                            // keeps the time and lets only the track change.
                                            tc = (TimeCode) orBlock.IRQIn.Clone();
                                            // Vertical mode sets the candidate on every block that
                                            // reaches this branch, so when several blocks are
                                            // tested the last one processed decides the result.
                                            min_value_tc = tc;
                                            min_value_index = i;
                                            m_ActionObject.ActionMagnet[i] = true;
                                        } // If snapmode = none, don't try to magnetize
                                    }

                                    // The snap is applied through the block that won, so the whole
                                    // selection moves by that block's correction.
                                    if (min_value_tc != null)
                                    {
                                        // The winning block's candidate head is turned back into a
                                        // pointer value through that same block; every other block
                                        // is then placed from this one pointer value.
                                        b = m_ActionObject.ActionObjectList[min_value_index];
                                        actionTC = GetCurrent(min_value_tc, b, m_Action,
                                                              GetCurrentMode.MOUSEFROMBLOCK);
                                        m_ActionObject.CurrentTC = actionTC;
                                    }
                                }

                                // ON VERIFIE QUE LE BLOC NE DEPASSE PAS LE DEBUT DE LA TIMELINE
                                if (m_ActionObject.CurrentTC != null) {
                                    // Each block is mapped from the current pointer; if its head
                                    // would fall before zero, the pointer is replaced by the value
                                    // that puts that head exactly at zero. For example, a head
                                    // mapping to 10 units before zero moves the pointer later by
                                    // those 10 units. Later blocks in the loop are checked against
                                    // the updated pointer.
                                    for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                        b = m_ActionObject.ActionObjectList[i];
                                        tc = GetCurrent(m_ActionObject.CurrentTC,
                                                        b,
                                                        m_Action,
                                                        GetCurrentMode.BLOCKFROMMOUSE);
                                        if (tc.Negative) {
                                            m_ActionObject.CurrentTC = GetCurrent(TimeCode.Empty,
                                                                                  b,
                                                                                  m_Action,
                                                                                  GetCurrentMode.MOUSEFROMBLOCK);
                                        }
                                    }
                                }

                                // ActionTCList receives each block's head for the final pointer.
                                // This runs whether or not snapping was enabled, so the list
                                // always matches CurrentTC after the clamp.
                                for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                    b = m_ActionObject.ActionObjectList[i];
                                    actionTC = GetCurrent(m_ActionObject.CurrentTC,
                                                          b,
                                                          m_Action,
                                                          GetCurrentMode.BLOCKFROMMOUSE);
                                    // The slot is written before the negative test, so a flagged
                                    // move still shows each block's computed position.
                                    m_ActionObject.ActionTCList[i] = actionTC;
                                    // A block that still maps before zero after the clamp flags
                                    // the move as an error, but its timecode is kept in
                                    // ActionTCList.
                                    if (actionTC.Negative)
                                        m_ActionObject.Error = true;
                                }

                                // m_DownTC is refreshed only when bSameActionList is set;
                                // otherwise the previously stored origin is kept.
                                if (bSameActionList) {
                                    // m_DownTC is a copy, so later moves of the block do not
                                    // change the stored origin.
                                    m_DownTC = (TimeCode) m_ActionObject.ActionObjectList[0].IRQIn.Clone();
                                }
                            } else {
                                // No magnet array means no block list to place; Error is set and
                                // CurrentTC keeps the raw pointer.
                                m_ActionObject.Error = true;
                            }

                        }
                        #endregion
                        #region MoveGPITag
                        break;
                    // A tag move shifts the selected tags inside their blocks. The pointer is
                    // limited so no selected tag leaves its block. This case has no snapping pass
                    // and writes only CurrentTC, CurrentY and Error; ActionTCList and ActionMagnet
                    // are left as they were.
                    case TleAction.MoveGPITag:
                        if (m_ActionObject!= null)
                        {
                            // Same gate as the block drag: a null or negative pointer leaves
                            // CurrentTC null and Error unchanged.
                            if ((temptc != null) && (!temptc.Negative))
                            {
                                m_ActionObject.CurrentTC = temptc;
                                m_ActionObject.CurrentY = y;

                                m_ActionObject.Error = false;
                            }
                            // CurrentTC is null here only when temptc was refused, since the reset
                            // at the top cleared any earlier value.
                            if (m_ActionObject.CurrentTC != null)
                            {
                                // Tag move limits start open, from Empty to MaxValue. Each tag
                                // that would leave its block narrows one side, so the tightest tag
                                // sets the range.
                                TimeCode tcMinCurrentOffset = TimeCode.Empty, tcMaxCurrentOffset = TimeCode.MaxValue, tcPositionCurrentOffset =null;
                                // The shift is the pointer's distance from the grab point. For
                                // example, a grab at 1000 with the pointer now at 1040 gives a
                                // shift of 40, which is added to every selected tag's timeline
                                // position.
                                tcPositionCurrentOffset = TimeCode.SubTimeCode(m_ActionObject.CurrentTC, m_ActionObject.OffsetIRQ);
                                // Limits are gathered over every selected tag first, and CurrentTC
                                // is clamped once afterwards, so the strictest tag on each side
                                // decides.
                                foreach (TleTagSelection tagSelect in m_ActionObject.TimelineTags)
                                {
                                    // actionTC starts as the tag's current timeline position,
                                    // built the same way as the marker list at the top.
                                    actionTC = new TimeCode(m_model.TimeLine.Format);
                                    actionTC.SetIRQ(tagSelect.block.TC2IRQ(tagSelect.block.TCIn + tagSelect.tag.Offset));
                                    // The tag's current position plus the pointer's shift is
                                    // mapped back into source timecode of its block, so it can be
                                    // compared with TCIn and TCOut.
                                    actionTC = tagSelect.block.IRQ2TC(TimeCode.AddTimeCode(actionTC, tcPositionCurrentOffset).ToIRQ());
                                    // A tag that would land before TCIn sets a lower limit, and
                                    // one at or past TCOut sets an upper limit. A tag that stays
                                    // inside its block leaves both limits unchanged.
                                    if (actionTC< tagSelect.block.TCIn)
                                    {
                                        timeCode = new TimeCode(m_model.TimeLine.Format);
                                        timeCode.SetIRQ(tagSelect.block.TC2IRQ(tagSelect.block.TCIn + tagSelect.tag.Offset));
                                        // The lower limit is the pointer position at which this
                                        // tag reaches its block's IRQIn. It is the grab offset
                                        // minus the tag's distance from the block start.
                                        timeCode = TimeCode.SubTimeCode(timeCode, tagSelect.block.IRQIn);
                                        // For example, a tag at 1100 on a block starting at 1000
                                        // is 100 units from the start; with a grab at 1020 the
                                        // lower limit is 920, the pointer value that puts the tag
                                        // on the block start.
                                        timeCode = TimeCode.SubTimeCode(m_ActionObject.OffsetIRQ,timeCode);
                                        // The largest lower limit is kept because it is the
                                        // strictest.
                                        if (timeCode > tcMinCurrentOffset) tcMinCurrentOffset = timeCode;
                                    }
                                    else if (actionTC>=tagSelect.block.TCOut)
                                    {
                                        timeCode = new TimeCode(m_model.TimeLine.Format);
                                        timeCode.SetIRQ(tagSelect.block.TC2IRQ(tagSelect.block.TCIn + tagSelect.tag.Offset));
                                        cNewBlock = new TimeCode(m_model.TimeLine.Format);
                                        // Two units before TCOut is treated as the last position a
                                        // tag may reach inside the block. A tag at or past TCOut
                                        // is pulled back to it.
                                        cNewBlock.SetIRQ(tagSelect.block.TC2IRQ(tagSelect.block.TCOut -2));
                                        // timeCode becomes the distance from the tag's current
                                        // position to the last position allowed inside the block.
                                        timeCode = TimeCode.SubTimeCode(cNewBlock, timeCode);
                                        // For example, a tag at 1100 whose last allowed position
                                        // is 1300, with a grab at 1000, gives an upper limit of
                                        // 1200.
                                        timeCode= TimeCode.AddTimeCode(m_ActionObject.OffsetIRQ , timeCode);
                                        // The smallest upper limit is kept because it is the
                                        // strictest.
                                        if (timeCode < tcMaxCurrentOffset) tcMaxCurrentOffset = timeCode;
                                    }

                                }
                                // Clamping to the lower limit is checked first, so if the limits
                                // cross, the lower one wins.
                                if (m_ActionObject.CurrentTC <tcMinCurrentOffset)
                                {
                                    // The pointer is set to the limit itself, which is then made
                                    // even with the other results.
                                    m_ActionObject.CurrentTC = tcMinCurrentOffset;
                                }
                                else if (m_ActionObject.CurrentTC > tcMaxCurrentOffset)
                                {
                                    m_ActionObject.CurrentTC = tcMaxCurrentOffset;
                                }
                                   
                            }
                            else
                            {
                               // With neither a new nor an old position there is nothing to clamp,
                               // so the move is flagged as an error.
                               m_ActionObject.Error = true;
                            }
                        }
                        break;
                    #endregion

                    // An asset drop works on the first entry of ActionObjectList throughout. Every
                    // ActionTCList slot written here ends up with that block's position.
                    case TleAction.DragAssetItem:
                        #region DragAssetItem

                        if (m_ActionObject != null) {
                            // Unlike the block drag, Error is not reset here on a valid pointer.
                            if ((temptc != null) && (!temptc.Negative)) {
                                m_ActionObject.CurrentTC = temptc;
                                m_ActionObject.CurrentY = y;
                            }
                            // Four-point edits change the element's speed and effective duration
                            // on every call. Moving the pointer in and out of the mark span
                            // switches between the two settings below.
                            if (m_ActionObject.FourPtEdit) {
                                //Check if mouse pointer is on in-out area
                                if (temptc >= m_model.TimeLine.MarkINTC && temptc <= m_model.TimeLine.MarkOUTTC) {
                                    // The element's field duration and the distance from mark in
                                    // to mark out are both passed as unit counts, together with
                                    // the timeline format.
                                    m_ActionObject.ActionObjectList[0].SetSpeedAndEffectiveDuration(m_ActionObject.ActionObjectList[0].FieldDuration.ToIRQ(), TimeCode.SubTimeCode(m_model.TimeLine.MarkOUTTC, m_model.TimeLine.MarkINTC).ToIRQ(), m_model.TimeLine.Format);
                                } else {
                                    // The speed is 100 and the effective duration is 300, 200 or
                                    // 100 depending on the channel type. Other types get 100.
                                    uint speed = 100;
                                    uint effectiveDuration;
                                    if (m_ActionObject.ActionObjectList[0].Elem.NbChannelAV.Value == CIPRemoteConstants.AssetItemSLSMType.SLSM) {
                                        effectiveDuration = 300;
                                    } else if (m_ActionObject.ActionObjectList[0].Elem.NbChannelAV.Value == CIPRemoteConstants.AssetItemSLSMType.SLM) {
                                        effectiveDuration = 200;
                                    } else {
                                        effectiveDuration = 100;
                                    }
                                    m_ActionObject.ActionObjectList[0].SetSpeedAndEffectiveDuration(speed, effectiveDuration, m_model.TimeLine.Format);
                                }
                            }
                            // An updated item with an empty TCOut has no known tail, so tail
                            // snapping is turned off for this drop.
                            if (m_ActionObject.ActionObjectList[0].Elem.DiffStatus.Value == (uint)CIPRemoteConstants.ItemDiffStatus.Updated && m_ActionObject.ActionObjectList[0].TCOut == TimeCode.Empty && snapMode == SnapMode.SnapTail) {
                                snapMode = SnapMode.NoSnap;
                            }
                            // Track placement is worked out only when a row is under the pointer.
                            // Otherwise OffsetIRQ, Shift, TrackOffset and TrackOffsetSource keep
                            // their previous values.
                            if (y != TleUtil.EmptyPoint.Y) {
                                TleBlock blockTemp;
                                // blockTemp is only read when no block lies under the pointer.
                                block = m_model.TimeLine.TrackList[y].GetBlockAtTC(temptc, out blockTemp);
                                // When a block is under the pointer but the snap mode is neither
                                // head nor tail and the block is not the last, OffsetIRQ keeps the
                                // value it had before this call.
                                if (block != null) {
                                    // The grab offset follows the snap side: block start for head
                                    // mode or for the last block, block end for tail mode, and the
                                    // nearby block given by GetBlockAtTC otherwise. When no block
                                    // is found, the offset is zero.
                                    if (snapMode == SnapMode.SnapHead || block.IsLastBC) {
                                        m_ActionObject.OffsetIRQ = block.IRQIn;
                                    } else if (snapMode == SnapMode.SnapTail) {
                                        // For example, IRQIn 1000 and IRQDuration 250 give a grab
                                        // offset of 1250, the block's end.
                                        m_ActionObject.OffsetIRQ =
                                            block.IRQIn + block.IRQDuration;
                                    }
                                } else if (blockTemp != null) {
                                   
                                        m_ActionObject.OffsetIRQ = blockTemp.IRQIn;
                                    
                                } else {
                                    m_ActionObject.OffsetIRQ =
                                        (TimeCode) TimeCode.Empty.Clone();
                                }

                                // Bit 0 of SourceTracks is kept apart from the rest, which can be
                                // shifted. With the mask 0xFFFE, nbSourceTrack holds only bit 0
                                // and actionTrack holds bits 1 to 15.
                                ushort fixedTrack = 0xFFFE;
                                ushort nbSourceTrack = (ushort)(
                                    (ushort)m_ActionObject.ActionObjectList[0].Elem.SourceTracks & ~fixedTrack);
                                ushort actionTrack = (ushort)((ushort)m_ActionObject.ActionObjectList[0].Elem.SourceTracks & fixedTrack);

                                int countBits = 0;
                                for (int i = 0; i < 15; i++) {
                                    actionTrack >>= 1;
                                    if (((actionTrack) & ~fixedTrack) == 1) {
                                        countBits++;
                                    }
                                }

                                // TrackOffset is reset first, so a pointer on row 0, or on a row
                                // given as negative, gives an offset of 0.
                                m_ActionObject.TrackOffset = 0;
                                // The track offset is one less than the row under the pointer,
                                // with row 0 and below mapping to 0.
                                if (m_ActionObject.CurrentY > 0) {
                                    m_ActionObject.TrackOffset = m_ActionObject.CurrentY - 1;
                                }

                                // Shifting right drops the fixed bit. Trailing zeros are then
                                // stripped so the lowest used track lines up with the pointer row.
                                // The loop only runs on a non-zero value, so it always ends.
                                ushort value = (ushort)m_ActionObject.ActionObjectList[0].Elem.SourceTracks;
                                value >>= 1;
                                int shift = 0;
                                // A zero value means only the fixed bit could have been set, so
                                // there is nothing to re-align and only bit 0 is carried forward.
                                if (value != 0) {
                                    // On row 0 the trailing zeros are kept and Shift stays 0.
                                    if (m_ActionObject.CurrentY != 0) {
                                        while ((value & 1) == 0) {
                                            value >>= 1;
                                            shift++;
                                        }
                                    }
                                    
                                    // The fixed bit is put back on after re-aligning. For example,
                                    // SourceTracks 0b1101 on row 2 gives value 0b110, then 0b11
                                    // with shift 1, then 0b111. TrackOffset 1 then gives
                                    // TrackOffsetSource (0b110 << 1) | 1 = 0b1101.
                                    value = (ushort)((value << 1) | nbSourceTrack);
                                }
                                else {
                                    value = nbSourceTrack;
                                }

                                // Shift is the number of trailing zero tracks stripped; for
                                // SourceTracks 0b1101 on row 2 it is 1.
                                m_ActionObject.Shift = shift;
                                // Only bits 1 to 15 are moved by the track offset. Bit 0 always
                                // stays in place.
                                m_ActionObject.TrackOffsetSource = (ushort)(((value & fixedTrack) << (int)m_ActionObject.TrackOffset) | nbSourceTrack);
                            }

                            // This loop reads ActionMagnet.Length before the null test below, so
                            // ActionMagnet must exist for asset drags.
                            for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                // Flags from the previous call are cleared so only snaps found now
                                // are shown.
                                m_ActionObject.ActionMagnet[i] = false;
                            }

                            if (m_ActionObject.ActionMagnet != null) {
                                TimeCode mag_on_obj = TimeCode.Empty;
                                TimeCode mag_on_act = TimeCode.MaxValue;

                                // Three-point edits, and four-point edits inside the marks, skip
                                // snapping. They land on mark in when a mark in is set, and on the
                                // now line otherwise.
                                if (m_ActionObject.ThreePtEdit || m_ActionObject.FourPtEdit && temptc >= m_model.TimeLine.MarkINTC && temptc <= m_model.TimeLine.MarkOUTTC) {
                                    // HasMark(true) picks mark in when one is set; otherwise the
                                    // now line is the landing point. The value is cloned rather
                                    // than shared with the timeline.
                                    TimeCode mymotimeCode = m_model.TimeLine.HasMark(true) ? (TimeCode)m_model.TimeLine.MarkINTC.Clone() : (TimeCode)m_model.TimeLine.NowLineTC.Clone();
                                    // Only slot 0 is written in this branch. CurrentTC stays the
                                    // raw pointer, and any other ActionTCList slots keep their
                                    // previous values.
                                    m_ActionObject.ActionTCList[0] = mymotimeCode;
                                } else {
                                    // objectIn has the role min_value_tc has in the block drag:
                                    // the chosen head position, or null when no candidate was
                                    // taken.
                                    int min_value_index = -1;
                                    int min_value = int.MaxValue;
                                    TimeCode objectIn = null;
                                    if (!_disableMagnet) {
                                        // actionTC is a copy of the unsnapped pointer; tail mode
                                        // keeps only targets lying after it.
                                        actionTC = (TimeCode) m_ActionObject.CurrentTC.Clone();
                                        if (m_ActionObject.CurrentTC != null) {
                                            // tempTC is a second copy of the pointer, used as the
                                            // probe origin on every pass of the loop.
                                            TimeCode tempTC = (TimeCode)m_ActionObject.CurrentTC.Clone();
                                            for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                                // Asset drops always measure from the first block.
                                                // The loop index only labels which magnet flag is
                                                // set.
                                                b = m_ActionObject.ActionObjectList[0];

                                                // Unlike the block drag, Vertical mode here snaps
                                                // exactly like head mode.
                                                if (snapMode == SnapMode.SnapHead || snapMode == SnapMode.Vertical) {
                                                    // The probe is the block head itself; no half of the
                                                    // grab offset is added, unlike the block drag.
                                                    tc = GetCurrent(tempTC,
                                                                    b,
                                                                    m_Action,
                                                                    GetCurrentMode.BLOCKFROMMOUSE);
                                                    tx = m_TleZoom.WorldXToScreenX(tc);
                                                    snapTC = (TimeCode) tc.Clone();

                                                    // tc becomes the previous transition, the left edge
                                                    // of the head-mode window.
                                                    tc = m_model.GetPrevTransition(tc, false);
                                                    x1 = m_TleZoom.WorldXToScreenX(tc);

                                                    // The previous transition is taken as the fallback
                                                    // target, but min_value is left at MaxValue. Any
                                                    // marker in the window therefore replaces it.
                                                    objectIn = tc;
                                                    // The loop index is stored with the fallback, so a
                                                    // drop with no closer marker still converts objectIn
                                                    // through a valid block slot.
                                                    min_value_index = i;
                                                    m_ActionObject.ActionMagnet[i] = true;

                                                    x1 = m_TleZoom.WorldXToScreenX(m_model.TimeLine.NowLineTC);
                                       
                                                    if ((m_model.TimeLine.NowLineTC > tc)
                                                        && (m_model.TimeLine.NowLineTC < snapTC)
                                                        && (Math.Abs(tx - x1) <= min_value)) {
                                                        min_value_index = i;
                                                        objectIn = (TimeCode) m_model.TimeLine.NowLineTC.Clone();
                                                        min_value = Math.Abs(tx - x1);
                                                        m_ActionObject.ActionMagnet[i] = true;
                                                    }
                                                    // MARK IN
                                                    x1 = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkINTC);

                                                    if ((m_model.TimeLine.MarkINTC > tc)
                                                        && (m_model.TimeLine.MarkINTC < snapTC)
                                                        && (Math.Abs(tx - x1) <= min_value)) {
                                                        min_value_index = i;
                                                        objectIn = (TimeCode) m_model.TimeLine.MarkINTC.Clone();
                                                        min_value = Math.Abs(tx - x1);
                                                        m_ActionObject.ActionMagnet[i] = true;
                                                    }
                                                    // MARK OUT
                                                    x1 = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkOUTTC);

                                                    if ((m_model.TimeLine.MarkOUTTC > tc)
                                                        && (m_model.TimeLine.MarkOUTTC < snapTC)
                                                        && (Math.Abs(tx - x1) <= min_value)) {
                                                        min_value_index = i;
                                                        objectIn = (TimeCode) m_model.TimeLine.MarkOUTTC.Clone();
                                                        min_value = Math.Abs(tx - x1);
                                                        m_ActionObject.ActionMagnet[i] = true;
                                                    }
                                                    // MARKER OR LOCATOR
                                                    foreach (TimeCode tcMarker in lstTCClips)
                                                    {
                                                        x1 = m_TleZoom.WorldXToScreenX(tcMarker);

                                                        if ((tcMarker > tc)
                                                            && (tcMarker < snapTC)
                                                            && (Math.Abs(tx - x1) <= min_value))
                                                        {
                                                            min_value_index = i;
                                                            objectIn = (TimeCode)tcMarker.Clone();
                                                            min_value = Math.Abs(tx - x1);
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                        }
                                                    }//END LOCATOR
                                                } else if (snapMode == SnapMode.SnapTail) {
                                                    // In tail mode the probe is the block head position
                                                    // itself. No block duration is added and no magnet
                                                    // reach is taken off, unlike the block drag.
                                                    tc = GetCurrent(tempTC,
                                                                    b,
                                                                    m_Action,
                                                                    GetCurrentMode.BLOCKFROMMOUSE);
                                                    snapTC = (TimeCode) tc.Clone();
                                                    tx = m_TleZoom.WorldXToScreenX(snapTC);

                                                    // tc becomes the first transition after the probe,
                                                    // or null when none follows.
                                                    tc = m_model.GetNextTransition(tc, false);

                                                    // cBlock is the block under the probe on the first
                                                    // block's track; it supplies the tail end when no
                                                    // transition follows.
                                                    TleBlock cBlock = m_model.TimeLine.TrackList[b.Track].GetBlockAtTC(snapTC);

                                                    if (tc == null) {
                                                        // ON AFFICHE LA DERNIERE TRANSITION
                                                        tcTail = TimeCode.AddTimeCode(cBlock.IRQIn, cBlock.FieldDuration);

                                                        // The left edge moves back to the previous
                                                        // transition before the probe, and the candidate
                                                        // stored just below is built from it.
                                                        tc = m_model.GetPrevTransition(snapTC, false);

                                                        x1 = TleZoom.WorldXToScreenX(tcTail);
                                                        if (Math.Abs(x1 - tx) <= min_value) {
                                                            min_value = Math.Abs(x1 - tx);
                                                            objectIn = TimeCode.SubTimeCode(tc, b.IRQDuration);
                                                            min_value_index = i;
                                                        }
                                                        // The window is rebuilt with the previous transition
                                                        // as left edge and tcTail as right edge for the
                                                        // checks that follow.
                                                        snapTC = (TimeCode) tc.Clone();
                                                        tc = tcTail;
                                                    } else {
                                                        // When a next transition exists it becomes the
                                                        // target, and its pixel distance is the bar that the
                                                        // now line, marks and markers must match or beat.
                                                        x1 = m_TleZoom.WorldXToScreenX(tc);
                                                        min_value = Math.Abs(x1 - tx);
                                                        min_value_index = i;
                                                        objectIn = TimeCode.SubTimeCode(tc, b.IRQDuration);
                                                        m_ActionObject.ActionMagnet[i] = true;
                                                    }

                                                    // NOW LINE
                                                    if (m_model.TimeLine.NowLineTC != null) {
                                                        x1 = m_TleZoom.WorldXToScreenX(m_model.TimeLine.NowLineTC);

                                                        // actionTC, the unsnapped pointer, must lie before
                                                        // each target, so only targets ahead of the drop are
                                                        // taken.
                                                        if ((m_model.TimeLine.NowLineTC > snapTC)
                                                            && (m_model.TimeLine.NowLineTC < tc) && actionTC < m_model.TimeLine.NowLineTC
                                                            && (Math.Abs(tx - x1) <= min_value)) {

                                                            min_value_index = i;
                                                            objectIn = TimeCode.SubTimeCode(m_model.TimeLine.NowLineTC,
                                                                                                b.IRQDuration);
                                                            min_value = Math.Abs(tx - x1);
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                        }
                                                    }
                                                    // MARK IN
                                                    if (m_model.TimeLine.MarkINTC != null) {
                                                        x1 = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkINTC);

                                                        if ((m_model.TimeLine.MarkINTC > snapTC)
                                                            && (m_model.TimeLine.MarkINTC < tc) && actionTC < m_model.TimeLine.MarkINTC
                                                            && (Math.Abs(tx - x1) <= min_value)) {

                                                            min_value_index = i;
                                                            objectIn = TimeCode.SubTimeCode(m_model.TimeLine.MarkINTC,
                                                                                                b.IRQDuration);
                                                            min_value = Math.Abs(tx - x1);
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                        }
                                                    }
                                                    // MARK OUT
                                                    if (m_model.TimeLine.MarkOUTTC != null) {
                                                        x1 = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkOUTTC);

                                                        if ((m_model.TimeLine.MarkOUTTC > snapTC)
                                                            && (m_model.TimeLine.MarkOUTTC < tc) && actionTC < m_model.TimeLine.MarkOUTTC
                                                            && (Math.Abs(tx - x1) <= min_value)) {

                                                            min_value_index = i;
                                                            objectIn = TimeCode.SubTimeCode(m_model.TimeLine.MarkOUTTC,
                                                                                                b.IRQDuration);
                                                            min_value = Math.Abs(tx - x1);
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                        }
                                                    }
                                                    // LOCATOR OR MARKER
                                                    foreach (TimeCode tcMarker in lstTCClips)
                                                    {
                                                        x1 = m_TleZoom.WorldXToScreenX(tcMarker);

                                                        if ((tcMarker > snapTC)
                                                            && (tcMarker < tc) && actionTC < tcMarker
                                                            && (Math.Abs(tx - x1) <= min_value))
                                                        {

                                                            min_value_index = i;
                                                            objectIn = TimeCode.SubTimeCode(tcMarker,
                                                                                                b.IRQDuration);
                                                            min_value = Math.Abs(tx - x1);
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                        }
                                                    }//END MARKER
                                                }
                                            }
                                        }
                                        // min_value_index names the flag slot, but the block it
                                        // selects feeds GetCurrent to turn the snapped head back
                                        // into a pointer position.
                                        if (objectIn != null) {
                                            b = m_ActionObject.ActionObjectList[min_value_index];
                                            // The chosen head is converted into a pointer value
                                            // through that block.
                                            tempCurrentTC = GetCurrent(objectIn, b, m_Action, GetCurrentMode.MOUSEFROMBLOCK);
                                            m_ActionObject.CurrentTC = tempCurrentTC;
                                        }
                                    }

                                    // The same start-of-timeline clamp as the block drag runs over
                                    // every magnet slot, reading ActionObjectList by the same
                                    // index.
                                    if (m_ActionObject.CurrentTC != null) {
                                        for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                            b = m_ActionObject.ActionObjectList[i];
                                            tc = GetCurrent(m_ActionObject.CurrentTC,
                                                            b,
                                                            m_Action,
                                                            GetCurrentMode.BLOCKFROMMOUSE);
                                            if (tc.Negative) {
                                                m_ActionObject.CurrentTC = GetCurrent(TimeCode.Empty,
                                                                                      b,
                                                                                      m_Action,
                                                                                      GetCurrentMode.MOUSEFROMBLOCK);
                                            }
                                        }
                                    }

                                    for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                        // Each slot of ActionTCList gets the position of the first
                                        // block, since an asset drop places one element.
                                        b = m_ActionObject.ActionObjectList[0];
                                        actionTC = GetCurrent(m_ActionObject.CurrentTC,
                                                              b,
                                                              m_Action,
                                                              GetCurrentMode.BLOCKFROMMOUSE);
                                        m_ActionObject.ActionTCList[i] = actionTC;
                                    }
                                }
                            }
                        }
                        #endregion
                        break;

                    #region ResizeRight
                    // A right resize moves the end of each transition's left block. The new edge
                    // is snapped to nearby targets, then bounded by the minimum clip length and by
                    // the clip's media end.
                    case TleAction.ResizeRight:
                        if (m_ActionObject != null) {
                            // As in the other cases, a refused pointer leaves CurrentTC null;
                            // Error is not touched here.
                            if ((temptc != null) && (!temptc.Negative)) {
                                m_ActionObject.CurrentTC = temptc;
                                m_ActionObject.CurrentY = y;
                            }
                            // Before any limits apply, ActionTCList is seeded with the raw
                            // pointer. Blocks on inactive tracks keep this value.
                            for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                m_ActionObject.ActionMagnet[i] = false;
                                m_ActionObject.ActionTCList[i] =
                                    (TimeCode) m_ActionObject.CurrentTC.Clone();
                            }

                            // Without transitions only the seeded ActionTCList is produced and no
                            // player is cued.
                            if (m_ActionObject.ActionTransitionList != null) {
                                // mag_on_obj is the lower bound on the pointer and starts at
                                // Empty; mag_on_act is the upper bound and starts at MaxValue.
                                // With no constraint gathered, neither clamp below changes a
                                // non-negative CurrentTC.
                                TimeCode mag_on_obj = TimeCode.Empty;
                                TimeCode mag_on_act = TimeCode.MaxValue;
                                bool move_allowed = true;

                                // The pre-check scans the transitions before any snapping; the
                                // first failing one stops the scan and blocks the whole resize.
                                for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                    b = m_ActionObject.ActionTransitionList[i].BLeft;
                                    // Resizing is refused if any active track's left block is a
                                    // last block. CurrentTC becomes null, and the lists below are
                                    // skipped.
                                    if (b.IsLastBC && m_model.TimeLine.TrackList[b.Track].Active) {
                                        m_ActionObject.CurrentTC = null;
                                        m_ActionObject.ActionMagnet[i] = false;
                                        move_allowed = false;
                                        break;
                                    }
                                }

                                if (move_allowed) {
                                    // With snapping disabled, the limit pass below still runs on
                                    // the raw pointer.
                                    if (!_disableMagnet) {
                                        for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                            // For a right resize the dragged edge is the end of
                                            // BLeft, so every conversion between pointer and edge
                                            // goes through BLeft.
                                            b = m_ActionObject.ActionTransitionList[i].BLeft;


                                            // Transitions on inactive tracks neither snap nor
                                            // constrain the edge.
                                            if (m_model.TimeLine.TrackList[b.Track].Active) {
                                                // tc is the edge position for the current pointer,
                                                // and x1 its screen x: the fixed probe for every
                                                // target tested below.
                                                tc = GetCurrent(m_ActionObject.CurrentTC,
                                                                b,
                                                                m_Action,
                                                                GetCurrentMode.BLOCKFROMMOUSE);
                                                x1 = m_TleZoom.WorldXToScreenX(tc);

                                                if (snapMode != SnapMode.NoSnap) {
                                                    // Tracks are searched in list order, and the first
                                                    // transition within reach ends the search. Later
                                                    // tracks are not tried even if they are closer.
                                                    foreach (TleTrack track in m_model.TimeLine.TrackList) {
                                                        // On each track the nearest transition to the left
                                                        // of the edge is taken, and its right block's IRQIn
                                                        // is the edit point tested.
                                                        tran = m_model.GetNearestTransition(tc,
                                                                                            track.Num,
                                                                                            NearestTransitionType
                                                                                                .NearestLeft);

                                                        right = tran.BRight;
                                                        tx = m_TleZoom.WorldXToScreenX(right.IRQIn);

                                                        // Resize snap reach is twice MagnetGrip in pixels,
                                                        // and the test is strict. A MagnetGrip of 5 snaps
                                                        // within 9 pixels.
                                                        if (Math.Abs(x1 - tx) < ((m_controller.TleConfig.MagnetGrip)*2)) {
                                                            // The edit point is turned back into a pointer
                                                            // position through b, and the flag is set for
                                                            // transition i.
                                                            tc = (TimeCode) right.IRQIn.Clone();
                                                            mag_tc = GetCurrent(tc,
                                                                                    b,
                                                                                    m_Action,
                                                                                    GetCurrentMode.MOUSEFROMBLOCK);
                                                            m_ActionObject.CurrentTC = mag_tc;
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                            break;
                                                        }
                                                    }

                                                    // The now line, marks and markers are each tested
                                                    // against the original probe x1. Any that are in
                                                    // reach overwrite CurrentTC, so the last one in this
                                                    // order wins, not the nearest.
                                                    tx = m_TleZoom.WorldXToScreenX(m_model.TimeLine.NowLineTC);

                                                    if (Math.Abs(x1 - tx) < ((m_controller.TleConfig.MagnetGrip)*2)) {
                                                        tc = (TimeCode) m_model.TimeLine.NowLineTC.Clone();
                                                        mag_tc = GetCurrent(tc,
                                                                                b,
                                                                                m_Action,
                                                                                GetCurrentMode.MOUSEFROMBLOCK);
                                                        m_ActionObject.CurrentTC = mag_tc;
                                                        m_ActionObject.ActionMagnet[i] = true;
                                                    }

                                                    // Marks are only tested when HasMark reports them
                                                    // set; true asks about mark in and false about mark
                                                    // out.
                                                    if (m_model.TimeLine.HasMark(true)) {
                                                        tx = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkINTC);

                                                        if (Math.Abs(x1 - tx) < ((m_controller.TleConfig.MagnetGrip)*2)) {
                                                            tc = (TimeCode) m_model.TimeLine.MarkINTC.Clone();
                                                            mag_tc = GetCurrent(tc,
                                                                                    b,
                                                                                    m_Action,
                                                                                    GetCurrentMode.MOUSEFROMBLOCK);
                                                            m_ActionObject.CurrentTC = mag_tc;
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                        }
                                                    }

                                                    if (m_model.TimeLine.HasMark(false)) {
                                                        tx = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkOUTTC);

                                                        if (Math.Abs(x1 - tx) < ((m_controller.TleConfig.MagnetGrip)*2)) {
                                                            tc = (TimeCode) m_model.TimeLine.MarkOUTTC.Clone();
                                                            mag_tc = GetCurrent(tc,
                                                                                    b,
                                                                                    m_Action,
                                                                                    GetCurrentMode.MOUSEFROMBLOCK);
                                                            m_ActionObject.CurrentTC = mag_tc;
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                        }
                                                    }

                                                    // Each marker is tested against the same probe; a
                                                    // marker in reach overwrites any snap found above.
                                                    foreach (TimeCode tcMarker in lstTCClips) {
                                                        tx = m_TleZoom.WorldXToScreenX(tcMarker);

                                                        if (Math.Abs(x1 - tx) < ((m_controller.TleConfig.MagnetGrip)*2)) {
                                                            tc = (TimeCode) tcMarker.Clone();
                                                            mag_tc = GetCurrent(tc,
                                                                                    b,
                                                                                    m_Action,
                                                                                    GetCurrentMode.MOUSEFROMBLOCK);
                                                            m_ActionObject.CurrentTC = mag_tc;
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                        }
                                                    }
                                                    
                                                }
                                            }
                                        }
                                    }

                                    // The limit pass reads CurrentTC after snapping, so a snapped
                                    // position can still be pulled back by a limit.
                                    for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                        b = m_ActionObject.ActionTransitionList[i].BLeft;
                                        if (m_model.TimeLine.TrackList[b.Track].Active) {
                                            // tc is recomputed from the possibly snapped pointer.
                                            tc = GetCurrent(m_ActionObject.CurrentTC,
                                                            b,
                                                            m_Action,
                                                            GetCurrentMode.BLOCKFROMMOUSE);

                                            // tcLeft holds the furthest the clip's media may reach
                                            // on the timeline.
                                            tcLeft = new TimeCode(m_model.TimeLine.Format);

                                            if (b.IsBlackClip) {
                                                // A black clip has no media end, so its limit is the
                                                // largest value and never clamps.
                                                tcLeft.SetIRQ(uint.MaxValue);
                                            } else {
                                                // ClipLimitOut is in source time; TC2IRQ maps it
                                                // onto the timeline through b.
                                                uint clipLimitOutIRQ = b.TC2IRQ(b.ClipLimitOut);

                                                // A TC2IRQ result of uint.MaxValue is read as no
                                                // mapping and becomes 0.
                                                if (clipLimitOutIRQ == uint.MaxValue)

                                                    clipLimitOutIRQ = 0;
                                                tcLeft.SetIRQ(clipLimitOutIRQ);
                                            }

                                            // The limit is only enforced when it is not negative,
                                            // or when the clip is black, trains on the left
                                            // channel, is an updated item outside the restore
                                            // list, or has no ClipLimitOut. Any other case logs an
                                            // error and cancels the resize.
                                            if ((tcLeft.Negative == false)
                                                || (b.IsBlackClip)
                                                || (m_controller.TrainOnLeftChannel)
                                                || ((b.Elem.DiffStatus.Value == (uint) CIPRemoteConstants.ItemDiffStatus.Updated
                                                     && b.IsInJobResoreList == false) || b.ClipLimitOut.IsNull)) {
                                                // The edge may not come closer to the block start
                                                // than MinClipLength. Lower bounds collect in
                                                // mag_on_obj as the largest non-negative pointer
                                                // position.
                                                if (TimeCode.IsS(tc,
                                                                 TimeCode.AddTimeCode(b.IRQIn,
                                                                                      TleController.MinClipLength))) {
                                                    tc = TimeCode.AddTimeCode(b.IRQIn,
                                                                              TleController.MinClipLength);

                                                    mag_tc = GetCurrent(tc,
                                                                            b,
                                                                            m_Action,
                                                                            GetCurrentMode.MOUSEFROMBLOCK);
                                                    // Negative pointer values are not kept as lower
                                                    // bounds.
                                                    if (TimeCode.IsG(mag_tc, mag_on_obj) && !mag_tc.Negative) {
                                                        mag_on_obj = mag_tc;
                                                    }
                                                } else {
                                                    // The media end is enforced only for clips with a
                                                    // real ClipLimitOut that are not training on the
                                                    // left channel and not updated outside the restore
                                                    // list. Upper bounds collect in mag_on_act as the
                                                    // smallest pointer position.
                                                    if (TimeCode.IsG(tc, tcLeft) && !m_controller.TrainOnLeftChannel && (b.Elem.DiffStatus.Value !=(uint)CIPRemoteConstants.ItemDiffStatus.Updated || b.IsInJobResoreList) && b.ClipLimitOut.IsNull!=true) {
                                                        // For example, with the media end mapped to 1800, an
                                                        // edge at 1850 is brought back to 1800, and the
                                                        // matching pointer value becomes an upper bound.
                                                        // This test is only reached when the minimum length
                                                        // was not violated.
                                                        tc = tcLeft;
                                                        mag_tc = GetCurrent(tc,
                                                                                b,
                                                                                m_Action,
                                                                                GetCurrentMode.MOUSEFROMBLOCK);
                                                        // The smallest upper bound across transitions is
                                                        // kept, so the tightest clip decides.
                                                        if (TimeCode.IsS(mag_tc, mag_on_act)) {
                                                            mag_on_act = mag_tc;
                                                        }
                                                    }
                                                }
                                            } else {
                                                // The log line prints the failing block's
                                                // ClipLimitOut and TCIn. CurrentTC is set to null
                                                // and the remaining transitions are not checked.
                                                Log.CLog.Log.AddError(m_LogType,
                                                                      "Error: clip OUT point smaller than element IN point (ClipOUT=" +
                                                                      b.ClipLimitOut + "/ElemIN=" + b.TCIn + ")");
                                                m_ActionObject.CurrentTC = null;
                                                m_ActionObject.ActionMagnet[i] = false;
                                                break;
                                            }
                                        }
                                    }

                                    // The clamps are applied after the snaps and override them. A
                                    // clamped position clears every magnet flag, so the view no
                                    // longer shows a snap.
                                    if (TimeCode.IsS(m_ActionObject.CurrentTC, mag_on_obj)) {
                                        // A clone is stored so CurrentTC does not share an object
                                        // with the bound.
                                        m_ActionObject.CurrentTC = (TimeCode) mag_on_obj.Clone();

                                        for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                            m_ActionObject.ActionMagnet[i] = false;
                                        }
                                    }

                                    // The upper bound is tested second, so if both bounds apply
                                    // and conflict, the upper one wins.
                                    if (TimeCode.IsG(m_ActionObject.CurrentTC, mag_on_act)) {
                                        m_ActionObject.CurrentTC = (TimeCode) mag_on_act.Clone();

                                        for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                            m_ActionObject.ActionMagnet[i] = false;
                                        }
                                    }

                                    // ActionTCList slots for inactive tracks keep the seeded raw
                                    // pointer.
                                    for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                        b = m_ActionObject.ActionTransitionList[i].BLeft;

                                        if (m_model.TimeLine.TrackList[b.Track].Active) {
                                            tc = GetCurrent(m_ActionObject.CurrentTC,
                                                            b,
                                                            m_Action,
                                                            GetCurrentMode.BLOCKFROMMOUSE);
                                            m_ActionObject.ActionTCList[i] = tc;
                                        }
                                    }

                                    // A refused or failed resize leaves CurrentTC null here, and
                                    // no player is cued.
                                    if (m_ActionObject.CurrentTC != null) {
                                        left = null;
                                        // The first transition with an active left-block track is
                                        // the one cued.
                                        for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                            if (
                                                m_model.TimeLine.TrackList[m_ActionObject.ActionTransitionList[i].BLeft.Track
                                                    ].Active) {
                                                left = m_ActionObject.ActionTransitionList[i].BLeft;
                                                break;
                                            }
                                        }
                                        if (left != null) {
                                            // Only the first active transition's left clip is
                                            // cued, to its out point, with the pointer mapped into
                                            // its source timecode.
                                            DoGotoTC(left.Elem, left.IRQ2TC(m_ActionObject.CurrentTC.ToIRQ()),(byte)RefInit.RefOUT);
                                        }
                                    }
                                }

                            }
                        }

                        break;
                    #endregion
                        #region ResizeLeft                   
                    // A left resize moves the head of each transition's right block. Bounds are
                    // the minimum clip length before the block end and the clip's media start.
                    case TleAction.ResizeLeft:
                        if (m_ActionObject != null) {
                            if ((temptc != null) && (!temptc.Negative)) {
                                m_ActionObject.CurrentTC = temptc;
                                m_ActionObject.CurrentY = y;
                            }

                            for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                m_ActionObject.ActionMagnet[i] = false;
                                m_ActionObject.ActionTCList[i] =
                                    (TimeCode) m_ActionObject.CurrentTC.Clone();
                            }

                            // Bounds start open, as in the right resize.
                            if (m_ActionObject.ActionTransitionList != null) {
                                TimeCode mag_on_obj = TimeCode.Empty;
                                TimeCode mag_on_act = TimeCode.MaxValue;
                                bool move_allowed = true;

                                for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                    // Left resize mirrors the right one, working on the right
                                    // block of each transition.
                                    b = m_ActionObject.ActionTransitionList[i].BRight;
                                    if (b.IsLastBC && m_model.TimeLine.TrackList[b.Track].Active) {
                                        m_ActionObject.CurrentTC = null;
                                        m_ActionObject.ActionMagnet[i] = false;
                                        move_allowed = false;
                                        break;
                                    }
                                }

                                if (move_allowed) {
                                    if (!_disableMagnet) {
                                        for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                            // All conversions here go through BRight because the
                                            // moved edge is its head.
                                            b =
                                                m_ActionObject.ActionTransitionList[i].BRight;

                                            if (m_model.TimeLine.TrackList[b.Track].Active) {
                                                tc = GetCurrent(m_ActionObject.CurrentTC,
                                                                b,
                                                                m_Action,
                                                                GetCurrentMode.BLOCKFROMMOUSE);
                                                // Here tx is the fixed probe and x1 the target, the
                                                // reverse of the naming used in the right resize.
                                                tx = m_TleZoom.WorldXToScreenX(tc);

                                                if (snapMode != SnapMode.NoSnap) {
                                                    // As with the right resize, the first track with a
                                                    // transition in reach ends the track search.
                                                    foreach (TleTrack track in m_model.TimeLine.TrackList) {
                                                        tran = m_model.GetNearestTransition(tc,
                                                                                            track.Num,
                                                                                            NearestTransitionType
                                                                                                .NearestLeft);
                                                        right = tran.BRight;
                                                        x1 = m_TleZoom.WorldXToScreenX(right.IRQIn);

                                                        if (Math.Abs(x1 - tx) < ((m_controller.TleConfig.MagnetGrip)*2)) {
                                                            tc = (TimeCode) right.IRQIn.Clone();
                                                            mag_tc = GetCurrent(tc,
                                                                                    b,
                                                                                    m_Action,
                                                                                    GetCurrentMode.MOUSEFROMBLOCK);
                                                            m_ActionObject.CurrentTC = mag_tc;
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                            break;
                                                        }
                                                    }

                                                    x1 = m_TleZoom.WorldXToScreenX(m_model.TimeLine.NowLineTC);

                                                    if (Math.Abs(x1 - tx) < ((m_controller.TleConfig.MagnetGrip)*2)) {
                                                        tc = (TimeCode) m_model.TimeLine.NowLineTC.Clone();
                                                        mag_tc = GetCurrent(tc,
                                                                                b,
                                                                                m_Action,
                                                                                GetCurrentMode.MOUSEFROMBLOCK);
                                                        m_ActionObject.CurrentTC = mag_tc;
                                                        m_ActionObject.ActionMagnet[i] = true;
                                                    }

                                                    if (m_model.TimeLine.HasMark(true)) {
                                                        x1 = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkINTC);

                                                        if (Math.Abs(x1 - tx) < ((m_controller.TleConfig.MagnetGrip)*2)) {
                                                            tc = (TimeCode) m_model.TimeLine.MarkINTC.Clone();
                                                            mag_tc = GetCurrent(tc,
                                                                                    b,
                                                                                    m_Action,
                                                                                    GetCurrentMode.MOUSEFROMBLOCK);
                                                            m_ActionObject.CurrentTC = mag_tc;
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                        }
                                                    }

                                                    if (m_model.TimeLine.HasMark(false)) {
                                                        x1 = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkOUTTC);

                                                        if (Math.Abs(x1 - tx) < ((m_controller.TleConfig.MagnetGrip)*2)) {
                                                            tc = (TimeCode) m_model.TimeLine.MarkOUTTC.Clone();
                                                            mag_tc = GetCurrent(tc,
                                                                                    b,
                                                                                    m_Action,
                                                                                    GetCurrentMode.MOUSEFROMBLOCK);
                                                            m_ActionObject.CurrentTC = mag_tc;
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                        }
                                                    }

                                                    foreach (TimeCode tcMarker in lstTCClips) {
                                                        x1 = m_TleZoom.WorldXToScreenX(tcMarker);

                                                        if (Math.Abs(x1 - tx) < ((m_controller.TleConfig.MagnetGrip)*2)) {
                                                            tc = (TimeCode) tcMarker.Clone();
                                                            mag_tc = GetCurrent(tc,
                                                                                    b,
                                                                                    m_Action,
                                                                                    GetCurrentMode.MOUSEFROMBLOCK);
                                                            m_ActionObject.CurrentTC = mag_tc;
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }



                                    // The limit pass works on the snapped CurrentTC.
                                    for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                        b =
                                            m_ActionObject.ActionTransitionList[i].BRight;

                                        if (m_model.TimeLine.TrackList[b.Track].Active) {
                                            tc = GetCurrent(m_ActionObject.CurrentTC,
                                                            b,
                                                            m_Action,
                                                            GetCurrentMode.BLOCKFROMMOUSE);

                                            // tcRight is the earliest timeline position the clip's
                                            // media allows for the new head.
                                            tcRight = new TimeCode(m_model.TimeLine.Format);

                                            if (b.IsBlackClip) {
                                                // For a black clip the lower limit is 0, so it never
                                                // stops the edge from moving back.
                                                tcRight.SetIRQ(0);
                                            } else {
                                                // ClipLimitIn is mapped onto the timeline through b;
                                                // a TC2IRQ result of uint.MaxValue is read as no
                                                // mapping and becomes 0.
                                                uint clipLimitInIRQ = b.TC2IRQ(b.ClipLimitIn);

                                                if (clipLimitInIRQ == uint.MaxValue)

                                                    clipLimitInIRQ = 0;
                                                tcRight.SetIRQ(clipLimitInIRQ);
                                            }

                                            // The gate uses the same exemptions as the right
                                            // resize, with training on the right channel in place
                                            // of the left.
                                            if (tcRight.Negative == false
                                                || b.IsBlackClip
                                                || m_controller.TrainOnRightChannel ||
                                                ((b.Elem.DiffStatus.Value ==(uint)CIPRemoteConstants.ItemDiffStatus.Updated && !b.IsInJobResoreList) || b.ClipLimitOut.IsNull)) {
                                                // The new in point must leave at least MinClipLength
                                                // before the block end. That is an upper bound on
                                                // the pointer.
                                                if (TimeCode.IsG(tc,
                                                                 TimeCode.AddTimeCode(b.IRQIn,
                                                                                      TimeCode.SubTimeCode(b.IRQDuration,
                                                                                                           TleController
                                                                                                               .MinClipLength)))) {
                                                    // For example, IRQIn 1000, IRQDuration 300 and
                                                    // MinClipLength 50 cap the head at 1250.
                                                    tc = TimeCode.AddTimeCode(b.IRQIn,
                                                                              TimeCode.SubTimeCode(b.IRQDuration,
                                                                                                   TleController
                                                                                                       .MinClipLength));

                                                    mag_tc = GetCurrent(tc,
                                                                            b,
                                                                            m_Action,
                                                                            GetCurrentMode.MOUSEFROMBLOCK);
                                                    // The smallest upper bound is kept.
                                                    if (TimeCode.IsS(mag_tc, mag_on_act))
                                                        mag_on_act = mag_tc;
                                                } else {
                                                    // Below the media start the edge locks to
                                                    // ClipLimitIn. The continue skips the FIT/APPEND
                                                    // handling for this transition.
                                                    if (TimeCode.IsS(tc, tcRight)
                                                        && !m_controller.TrainOnRightChannel
                                                        &&
                                                        ((b.Elem.DiffStatus.Value !=(uint)CIPRemoteConstants.ItemDiffStatus.Updated || b.IsInJobResoreList)
                                                         && b.ClipLimitOut.IsNull!=true)) {
                                                        // For example, with the media start mapped to 900, a
                                                        // head at 850 gives a lower bound at the pointer
                                                        // value for 900.
                                                        tc = tcRight;
                                                        mag_tc = GetCurrent(tc,
                                                                                b,
                                                                                m_Action,
                                                                                GetCurrentMode.MOUSEFROMBLOCK);
                                                        if (TimeCode.IsG(mag_tc, mag_on_obj)
                                                            && !mag_tc.Negative) {
                                                            mag_on_obj = mag_tc;
                                                        }
                                                        continue;
                                                    }
                                                    // In FIT mode a position before zero is raised so
                                                    // the block starts at zero.
                                                    if (tc.Negative
                                                        && m_controller.TleConfig.InsertMode ==
                                                        TimeLineConstants.Modes.FIT) {
                                                        // The pointer value that puts the head at zero
                                                        // becomes a lower bound if it is the largest so far.
                                                        mag_tc = GetCurrent(TimeCode.Empty,
                                                                                b,
                                                                                m_Action,
                                                                                GetCurrentMode.MOUSEFROMBLOCK);
                                                        if (TimeCode.IsG(mag_tc, mag_on_obj)
                                                            && !mag_tc.Negative) {
                                                            mag_on_obj = mag_tc;
                                                        }
                                                    } else if (m_controller.TleConfig.InsertMode ==
                                                               TimeLineConstants.Modes.APPEND) {
                                                        // In APPEND mode the lower bound becomes MaxValue
                                                        // with its negative flag set, replacing any bound
                                                        // gathered so far.
                                                        mag_on_obj = TimeCode.MaxValue;
                                                        mag_on_obj.SetNegative(true);
                                                    }
                                                }
                                            } else {
                                                Log.CLog.Log.AddError(m_LogType,
                                                                      "Error: clip OUT point smaller than element IN point (ClipOUT=" +
                                                                      b.ClipLimitOut + "/ElemIN=" + b.TCIn + ")");
                                                m_ActionObject.CurrentTC = null;
                                                m_ActionObject.ActionMagnet[i] = false;
                                                break;
                                            }
                                        }
                                    }

                                    // Clamps overwrite snaps and clear every magnet flag: lower
                                    // bound first, then upper bound.
                                    if (TimeCode.IsS(m_ActionObject.CurrentTC, mag_on_obj)) {
                                        m_ActionObject.CurrentTC = mag_on_obj;
                                        for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                            m_ActionObject.ActionMagnet[i] = false;
                                        }
                                    }

                                    if (TimeCode.IsG(m_ActionObject.CurrentTC, mag_on_act)) {
                                        m_ActionObject.CurrentTC = mag_on_act;
                                        for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                            m_ActionObject.ActionMagnet[i] = false;
                                        }
                                    }

                                    // Slots for inactive tracks keep the seeded raw pointer.
                                    for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                        b = m_ActionObject.ActionTransitionList[i].BRight;

                                        if (m_model.TimeLine.TrackList[b.Track].Active) {
                                            tc = GetCurrent(m_ActionObject.CurrentTC,
                                                            b,
                                                            m_Action,
                                                            GetCurrentMode.BLOCKFROMMOUSE);
                                            m_ActionObject.ActionTCList[i] = tc;
                                        }
                                    }

                                    // A refused or failed resize leaves CurrentTC null, and no
                                    // player is cued.
                                    if (m_ActionObject.CurrentTC != null) {
                                        right = null;
                                        for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                            if (
                                                m_model.TimeLine.TrackList[m_ActionObject.ActionTransitionList[i].
                                                                               BRight.Track].Active) {
                                                right = m_ActionObject.ActionTransitionList[i].BRight;
                                                break;
                                            }
                                        }
                                        if (right != null) {
                                            // The first active right clip is cued to its in point.
                                            DoGotoTC(right.Elem, right.IRQ2TC(m_ActionObject.CurrentTC.ToIRQ()),(byte)RefInit.RefIN);
                                        }
                                    }
                                }

                            }
                        }

                        break;
                    #endregion
                        #region Roll
                    // A roll moves the edit point shared by a left and a right block on each
                    // transition, so the left block's end and the right block's head move
                    // together, and limits come from both clips.
                    case TleAction.Roll:
                        if (m_ActionObject != null) {
                            if ((temptc != null) && (!temptc.Negative)) {
                                m_ActionObject.CurrentTC = temptc;
                                m_ActionObject.CurrentY = y;
                            }
                            for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                m_ActionObject.ActionMagnet[i] = false;
                                m_ActionObject.ActionTCList[i] =
                                    (TimeCode) m_ActionObject.CurrentTC.Clone();
                            }
                            if (m_ActionObject.ActionTransitionList != null) {
                                TimeCode mag_on_obj = TimeCode.Empty;
                                TimeCode mag_on_act = TimeCode.MaxValue;
                                bool move_allowed = true;
                                for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                    // left and right are the blocks on either side of the edit
                                    // point.
                                    left = m_ActionObject.ActionTransitionList[i].BLeft;
                                    right = m_ActionObject.ActionTransitionList[i].BRight;
                                    // The && is evaluated before the ||. A last block stops a roll
                                    // only on an active track, but a clip not at 100 percent stops
                                    // it on any track.
                                    if ((left.IsLastBC || right.IsLastBC) && m_model.TimeLine.TrackList[left.Track].Active || (!left.Is100PC() || !right.Is100PC())) {
                                        m_ActionObject.CurrentTC = null;
                                        m_ActionObject.ActionMagnet[i] = false;
                                        move_allowed = false;
                                        break;
                                    }
                                }

                                if (move_allowed) {
                                    if (!_disableMagnet) {
                                        for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                            left = m_ActionObject.ActionTransitionList[i].BLeft;
                                            right = m_ActionObject.ActionTransitionList[i].BRight;

                                            // A transition counts only when its left block's track
                                            // is active.
                                            if (m_model.TimeLine.TrackList[left.Track].Active) {
                                                // Roll positions are measured through the right
                                                // block, since the shared edit point is its head.
                                                tc = GetCurrent(m_ActionObject.CurrentTC,
                                                                right,
                                                                m_Action,
                                                                GetCurrentMode.BLOCKFROMMOUSE);
                                                // actionTC holds the same edit position unchanged,
                                                // as the origin for the nearest-transition search,
                                                // while tc may be replaced by a snap target.
                                                actionTC = GetCurrent(m_ActionObject.CurrentTC,
                                                                      right,
                                                                      m_Action,
                                                                      GetCurrentMode.BLOCKFROMMOUSE);
                                                x1 = m_TleZoom.WorldXToScreenX(tc);
                                                if (snapMode != SnapMode.NoSnap) {
                                                    // The first track with an edit point in reach ends
                                                    // the search.
                                                    foreach (TleTrack track in m_model.TimeLine.TrackList) {
                                                        tran = m_model.GetNearestTransition(actionTC,
                                                                                            track.Num,
                                                                                            NearestTransitionType
                                                                                                .NearestLeft);
                                                        tx = m_TleZoom.WorldXToScreenX(tran.BRight.IRQIn);

                                                        if (Math.Abs(x1 - tx) < ((m_controller.TleConfig.MagnetGrip)*2)) {
                                                            tc = (TimeCode) tran.BRight.IRQIn.Clone();
                                                            mag_tc = GetCurrent(tc,
                                                                                    right,
                                                                                    m_Action,
                                                                                    GetCurrentMode.MOUSEFROMBLOCK);
                                                            m_ActionObject.CurrentTC = mag_tc;
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                            break;
                                                        }
                                                    }

                                                    // The now line is tested only when it is set.
                                                    if (m_model.TimeLine.NowLineTC != null) {
                                                        tx = m_TleZoom.WorldXToScreenX(m_model.TimeLine.NowLineTC);

                                                        if (Math.Abs(x1 - tx) < ((m_controller.TleConfig.MagnetGrip)*2)) {
                                                            tc = (TimeCode) m_model.TimeLine.NowLineTC.Clone();
                                                            mag_tc = GetCurrent(tc,
                                                                                    right,
                                                                                    m_Action,
                                                                                    GetCurrentMode.MOUSEFROMBLOCK);
                                                            m_ActionObject.CurrentTC = mag_tc;
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                        }
                                                    }

                                                    if (m_model.TimeLine.HasMark(true)) {
                                                        tx = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkINTC);

                                                        if (Math.Abs(x1 - tx) < ((m_controller.TleConfig.MagnetGrip)*2)) {
                                                            tc = (TimeCode) m_model.TimeLine.MarkINTC.Clone();
                                                            mag_tc = GetCurrent(tc,
                                                                                    right,
                                                                                    m_Action,
                                                                                    GetCurrentMode.MOUSEFROMBLOCK);
                                                            m_ActionObject.CurrentTC = mag_tc;
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                        }
                                                    }

                                                    if (m_model.TimeLine.HasMark(false)) {
                                                        tx = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkOUTTC);

                                                        if (Math.Abs(x1 - tx) < ((m_controller.TleConfig.MagnetGrip)*2)) {
                                                            tc = (TimeCode) m_model.TimeLine.MarkOUTTC.Clone();
                                                            mag_tc = GetCurrent(tc,
                                                                                    right,
                                                                                    m_Action,
                                                                                    GetCurrentMode.MOUSEFROMBLOCK);
                                                            m_ActionObject.CurrentTC = mag_tc;
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                        }
                                                    }

                                                    foreach (TimeCode tcMarker in lstTCClips) {
                                                        tx = m_TleZoom.WorldXToScreenX(tcMarker);

                                                        if (Math.Abs(x1 - tx) < ((m_controller.TleConfig.MagnetGrip)*2)) {
                                                            tc = (TimeCode) tcMarker.Clone();
                                                            mag_tc = GetCurrent(tc,
                                                                                    right,
                                                                                    m_Action,
                                                                                    GetCurrentMode.MOUSEFROMBLOCK);
                                                            m_ActionObject.CurrentTC = mag_tc;
                                                            m_ActionObject.ActionMagnet[i] = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The limit pass uses the snapped CurrentTC and the same
                                    // right-block mapping.
                                    for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                        left = m_ActionObject.ActionTransitionList[i].BLeft;
                                        right = m_ActionObject.ActionTransitionList[i].BRight;

                                        if (m_model.TimeLine.TrackList[left.Track].Active) {
                                            tc = GetCurrent(m_ActionObject.CurrentTC,
                                                            right,
                                                            m_Action,
                                                            GetCurrentMode.BLOCKFROMMOUSE);
                                            // tcLeft is how far the left clip's media runs past
                                            // its in point, and tcRight is how much media precedes
                                            // the right clip's in point. Black clips get the
                                            // largest value so they never limit.
                                            tcLeft = new TimeCode(tc.VideoFormat);
                                            if (left.IsBlackClip) {
                                                tcLeft.SetIRQ((uint) uint.MaxValue);
                                            } else {
                                                // For example, TCIn 500 and ClipLimitOut 900 give
                                                // tcLeft 400 units of media after the in point.
                                                tcLeft.SetIRQ(
                                                    (uint)
                                                    (TimeCode.SubTimeCode(left.ClipLimitOut, left.TCIn).ToIRQWithDate
                                                         ()));
                                            }

                                            tcRight = new TimeCode(tc.VideoFormat);
                                            if (right.IsBlackClip) {
                                                tcRight.SetIRQ((uint) uint.MaxValue);
                                            } else {
                                                // For example, TCIn 500 and ClipLimitIn 300 give
                                                // tcRight 200 units of media before the in point.
                                                tcRight.SetIRQ(
                                                    (uint)
                                                    (TimeCode.SubTimeCode(right.TCIn, right.ClipLimitIn).ToIRQWithDate
                                                         ()));
                                            }

                                            // If either clip's available media is negative and no
                                            // exemption applies, the roll is cancelled and an
                                            // error is logged.
                                            if ((tcLeft.Negative == false)
                                                || left.IsBlackClip || m_controller.TrainOnLeftChannel ||
                                                left.Elem.DiffStatus.Value ==(uint)CIPRemoteConstants.ItemDiffStatus.Updated ||
                                                left.ClipLimitOut.IsNull) {
                                                if ((tcRight.Negative == false) || right.IsBlackClip || m_controller.TrainOnRightChannel ||
                                                    right.Elem.DiffStatus.Value ==(uint)CIPRemoteConstants.ItemDiffStatus.Updated ||
                                                    right.ClipLimitOut.IsNull) {
                                                    // Both clips must keep MinClipLength. The left clip
                                                    // sets a lower bound from its start, and the right
                                                    // clip sets an upper bound from its end.
                                                    if (TimeCode.IsS(tc,
                                                                     TimeCode.AddTimeCode(left.IRQIn,
                                                                                          TleController.MinClipLength))) {
                                                        // For example, a left IRQIn of 1000 and
                                                        // MinClipLength 50 raise an edit point at 1020 to
                                                        // 1050.
                                                        tc = TimeCode.AddTimeCode(left.IRQIn,
                                                                                  TleController.MinClipLength);

                                                        mag_tc = GetCurrent(tc,
                                                                                right,
                                                                                m_Action,
                                                                                GetCurrentMode.MOUSEFROMBLOCK);
                                                        if (TimeCode.IsG(mag_tc, mag_on_obj)
                                                            && !mag_tc.Negative) {
                                                            mag_on_obj = mag_tc;
                                                        }
                                                    }

                                                    // For example, a right IRQIn of 2000, IRQDuration
                                                    // 400 and MinClipLength 50 cap the edit point at
                                                    // 2350.
                                                    if (TimeCode.IsG(tc,
                                                                     TimeCode.AddTimeCode(right.IRQIn,
                                                                                          TimeCode.SubTimeCode(
                                                                                              right.IRQDuration,
                                                                                              TleController
                                                                                                  .MinClipLength)))) {
                                                        tc = TimeCode.AddTimeCode(right.IRQIn,
                                                                                  TimeCode.SubTimeCode(
                                                                                      right.IRQDuration,
                                                                                      TleController.MinClipLength));
                                                        mag_tc = GetCurrent(tc,
                                                                                right,
                                                                                m_Action,
                                                                                GetCurrentMode.MOUSEFROMBLOCK);
                                                        if (TimeCode.IsS(mag_tc, mag_on_act)) {
                                                            mag_on_act = mag_tc;
                                                        }
                                                    }

                                                    // The edit may not go back past the media the right
                                                    // clip has before its in point. This is skipped for
                                                    // updated items outside the restore list, when
                                                    // training on the right channel, or when
                                                    // ClipLimitOut is null.
                                                    if (TimeCode.IsS(tc,
                                                                     TimeCode.SubTimeCode(right.IRQIn, tcRight))) {

                                                        if ((right.Elem.DiffStatus.Value !=(uint)CIPRemoteConstants.ItemDiffStatus.Updated ||
                                                             right.IsInJobResoreList)) {

                                                            if (!m_controller.TrainOnRightChannel && !right.ClipLimitOut.IsNull) {
                                                                tc = TimeCode.SubTimeCode(right.IRQIn, tcRight);
                                                                mag_tc = GetCurrent(tc, right, m_Action, GetCurrentMode.MOUSEFROMBLOCK);
                                                                if (TimeCode.IsG(mag_tc, mag_on_obj) && !mag_tc.Negative) {
                                                                    mag_on_obj = mag_tc;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // The edit may not go past the end of the left
                                                    // clip's media. The same exemptions apply as on the
                                                    // right side.
                                                    if (TimeCode.IsG(tc,
                                                                     TimeCode.AddTimeCode(left.IRQIn, tcLeft)) && !m_controller.TrainOnLeftChannel && !(left.Elem.DiffStatus.Value ==(uint)CIPRemoteConstants.ItemDiffStatus.Updated && !left.IsInJobResoreList) &&
                                                         !left.ClipLimitOut.IsNull) {
                                                        tc = TimeCode.AddTimeCode(left.IRQIn, tcLeft);

                                                        mag_tc = GetCurrent(tc,
                                                                                right,
                                                                                m_Action,
                                                                                GetCurrentMode.MOUSEFROMBLOCK);
                                                        if (TimeCode.IsS(mag_tc, mag_on_act)) {
                                                            mag_on_act = mag_tc;
                                                        }
                                                    }
                                                } else {
                                                    Log.CLog.Log.AddError(m_LogType,
                                                                          "Error: clip OUT point smaller than element IN point (ClipOUT=" +
                                                                          left.ClipLimitOut + "/ElemIN=" +
                                                                          left.TCIn + ")");
                                                    m_ActionObject.CurrentTC = null;
                                                    m_ActionObject.ActionMagnet[i] = false;
                                                    break;
                                                }
                                            } else {
                                                Log.CLog.Log.AddError(m_LogType,
                                                                      "Error: clip OUT point smaller than element IN point (ClipOUT=" +
                                                                      left.ClipLimitOut + "/ElemIN=" + left.TCIn + ")");
                                                m_ActionObject.CurrentTC = null;
                                                m_ActionObject.ActionMagnet[i] = false;
                                                break;
                                            }
                                        }
                                    }

                                    // Clamps overwrite snaps and clear every magnet flag.
                                    if (TimeCode.IsS(m_ActionObject.CurrentTC, mag_on_obj)) {
                                        m_ActionObject.CurrentTC = mag_on_obj;
                                        for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                            m_ActionObject.ActionMagnet[i] = false;
                                        }
                                    }

                                    if (TimeCode.IsG(m_ActionObject.CurrentTC, mag_on_act)) {
                                        m_ActionObject.CurrentTC = mag_on_act;
                                        for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                            m_ActionObject.ActionMagnet[i] = false;
                                        }
                                    }

                                    // Slots for inactive tracks keep the seeded raw pointer.
                                    for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                        left = m_ActionObject.ActionTransitionList[i].BLeft;
                                        right = m_ActionObject.ActionTransitionList[i].BRight;

                                        if (m_model.TimeLine.TrackList[left.Track].Active) {
                                            tc = GetCurrent(m_ActionObject.CurrentTC,
                                                            right,
                                                            m_Action,
                                                            GetCurrentMode.BLOCKFROMMOUSE);
                                            m_ActionObject.ActionTCList[i] = tc;
                                        }
                                    }

                                    if (m_ActionObject.CurrentTC != null) {
                                        left = null;
                                        right = null;

                                        // The cue uses the first transition whose right block's
                                        // track is active.
                                        for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                            if (
                                                m_model.TimeLine.TrackList[m_ActionObject.ActionTransitionList[i].
                                                                               BRight.Track].Active) {
                                                left = m_ActionObject.ActionTransitionList[i].BLeft;
                                                right = m_ActionObject.ActionTransitionList[i].BRight;
                                                break;
                                            }
                                        }

                                        if (left != null && right != null) {
                                            Log.CLog.Log.AddLog(m_LogType, "DoSetCurrentTC 2 clips");
                                            // Both players are cued: the left one to its out point
                                            // (two units before TCOut shifted by the move), and
                                            // the right one to TCIn shifted by the pointer's
                                            // distance from the right block's head.
                                            DoGotoTC(left.Elem,
                                                     TimeCode.AddTimeCode(
                                                         TimeCode.SubTimeCode(m_ActionObject.CurrentTC,
                                                                              left.IRQIn + left.IRQDuration),
                                                         left.TCOut - 2),
                                                     right.Elem,
                                                     TimeCode.AddTimeCode(
                                                         TimeCode.SubTimeCode(m_ActionObject.CurrentTC, right.IRQIn),
                                                         right.TCIn));
                                           
                                            
                                            
                                            // The trim configuration is sent only on the first
                                            // move or when the direction changes. It is not
                                            // repeated while the pointer keeps moving the same
                                            // way.
                                            if (m_PrevMoveRight == null || m_PrevMoveRight != bSameMove) {
                                                // The argument is true when the pointer did not move
                                                // forward.
                                                m_controller.ITimeLineController.setConfigForTrimMode(!bSameMove);
                                            }

                                            // save for comparing.
                                            m_PrevMoveRight = bSameMove;

                                            // These log lines print values for diagnosis only;
                                            // they do not feed the cue.
                                            Log.CLog.Log.AddLog(m_LogType,
                                                                "TC Left : " +
                                                                TimeCode.SubTimeCode(
                                                                    m_ActionObject.CurrentTC + left.TCOut,
                                                                    left.IRQIn + left.IRQDuration));
                                            Log.CLog.Log.AddLog(m_LogType,
                                                                "TC Right : " +
                                                                (right.TCIn + m_ActionObject.CurrentTC + right.IRQIn));
                                        }
                                    }
                                }

                            }
                        }

                        break;
                    #endregion
                        #region Slip                    
                    // A slip keeps the block's place and length on the timeline and shifts its
                    // source in and out points by the pointer's movement. Only media limits
                    // constrain it; there is no snapping pass.
                    case TleAction.Slip:
                        if (m_ActionObject != null) {
                            // Slip accepts negative pointer positions, unlike the other actions,
                            // since only the source offset inside the block changes.
                            if (temptc != null) {
                                m_ActionObject.CurrentTC = temptc;
                                m_ActionObject.CurrentY = y;
                            }

                            for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                m_ActionObject.ActionMagnet[i] = false;
                                m_ActionObject.ActionTCList[i] =
                                    (TimeCode) m_ActionObject.CurrentTC.Clone();
                            }

                            if (m_ActionObject.ActionTransitionList != null) {
                                TimeCode mag_on_obj = TimeCode.Empty;
                                TimeCode mag_on_act = TimeCode.MaxValue;
                                bool move_allowed = true;

                                for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                    // BSlipSlide is the block being slipped.
                                    b = m_ActionObject.ActionTransitionList[i].BSlipSlide;
                                    if (b.IsLastBC && m_model.TimeLine.TrackList[b.Track].Active) {
                                        m_ActionObject.CurrentTC = null;
                                        m_ActionObject.ActionMagnet[i] = false;
                                        move_allowed = false;
                                        break;
                                    }
                                }

                                if (move_allowed) {
                                    for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                        b =
                                            m_ActionObject.ActionTransitionList[i].BSlipSlide;

                                        if (m_model.TimeLine.TrackList[b.Track].Active) {
                                            // Clip limits apply only to non-black clips that do
                                            // not train on either channel, are not updated outside
                                            // the restore list, and have a ClipLimitOut.
                                            if (!b.IsBlackClip && !m_controller.TrainOnLeftChannel &&
                                                !m_controller.TrainOnRightChannel
                                                && !(b.Elem.DiffStatus.Value ==(uint)CIPRemoteConstants.ItemDiffStatus.Updated &&
                                                     !b.IsInJobResoreList) && !b.ClipLimitOut.IsNull) {
                                                // tc is the block position for the current pointer.
                                                tc = GetCurrent(m_ActionObject.CurrentTC,
                                                                b,
                                                                m_Action,
                                                                GetCurrentMode.BLOCKFROMMOUSE);

                                                // diffTC is how far the pointer moved from where the
                                                // block was grabbed. It is the amount the source in
                                                // and out points shift.
                                                diffTC = TimeCode.SubTimeCode(tc,
                                                                              TimeCode.AddTimeCode(
                                                                                  m_ActionObject.OffsetIRQ,
                                                                                  b.IRQIn));

                                                // For example, OffsetIRQ 100 and IRQIn 1000 put the
                                                // grab at 1100; a position of 1150 gives diffTC 50.
                                                if ((!diffTC.Negative) && (diffTC.Units > 0)) {
                                                    // Moving forward may not push TCOut past
                                                    // ClipLimitOut. The pointer is capped at the grab
                                                    // point plus the remaining media after TCOut.
                                                    if (TimeCode.IsGE(TimeCode.AddTimeCode(b.TCOut, diffTC),
                                                                      b.ClipLimitOut)) {
                                                        // bloquage

                                                        tc = TimeCode.AddTimeCode(b.IRQIn,
                                                                                  TimeCode.AddTimeCode(
                                                                                      m_ActionObject.OffsetIRQ,
                                                                                      TimeCode.SubTimeCode(
                                                                                          b.ClipLimitOut, b.TCOut)));
                                                        mag_tc = GetCurrent(tc,
                                                                                b,
                                                                                m_Action,
                                                                                GetCurrentMode.MOUSEFROMBLOCK);

                                                        if (TimeCode.IsS(mag_tc, mag_on_act)) {
                                                            mag_on_act = mag_tc;
                                                        }
                                                    }
                                                } else if ((diffTC.Negative) && (diffTC.Units > 0)) {
                                                    // On vérifie qu'en ne depasse pas le debut du block élément
                                                    if (TimeCode.IsS(TimeCode.AddTimeCode(b.TCIn, diffTC),
                                                                     b.ClipLimitIn))
                                                    {
                                                        // bloquage

                                                        tc = TimeCode.AddTimeCode(b.IRQIn,
                                                                                  TimeCode.SubTimeCode(
                                                                                      m_ActionObject.OffsetIRQ,
                                                                                      TimeCode.SubTimeCode(b.TCIn,
                                                                                                           b.
                                                                                                               ClipLimitIn))
                                                                                  );

                                                        mag_tc = GetCurrent(tc,
                                                                                b,
                                                                                m_Action,
                                                                                GetCurrentMode.MOUSEFROMBLOCK);

                                                        // Negative pointer values are not kept as lower
                                                        // bounds.
                                                        if ((TimeCode.IsG(mag_tc, mag_on_obj)))
                                                            if (mag_tc.Negative == false) {
                                                                mag_on_obj = mag_tc;
                                                            }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Clamps override the raw pointer and clear every flag.
                                    if (TimeCode.IsS(m_ActionObject.CurrentTC, mag_on_obj)) {
                                        m_ActionObject.CurrentTC = mag_on_obj;
                                        for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                            m_ActionObject.ActionMagnet[i] = false;
                                        }
                                    }

                                    if (TimeCode.IsG(m_ActionObject.CurrentTC, mag_on_act)) {
                                        m_ActionObject.CurrentTC = mag_on_act;
                                        for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                            m_ActionObject.ActionMagnet[i] = false;
                                        }
                                    }

                                    for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                        b = m_ActionObject.ActionTransitionList[i].BSlipSlide;

                                        if (m_model.TimeLine.TrackList[b.Track].Active) {
                                            tc = GetCurrent(m_ActionObject.CurrentTC,
                                                            b,
                                                            m_Action,
                                                            GetCurrentMode.BLOCKFROMMOUSE);
                                            m_ActionObject.ActionTCList[i] = tc;
                                        }
                                    }

                                    // The cue is skipped when CurrentTC is null after a refused
                                    // slip.
                                    if (m_ActionObject.CurrentTC != null) {
                                        b = null;
                                        actionTC = null;
                                        for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                            if (
                                                m_model.TimeLine.TrackList[m_ActionObject.ActionTransitionList[i].
                                                                               BSlipSlide.Track].Active) {
                                                b = m_ActionObject.ActionTransitionList[i].BSlipSlide;
                                                // actionTC is the first active block's position with
                                                // the grab offset taken off.
                                                actionTC =
                                                    TimeCode.SubTimeCode(m_ActionObject.ActionTCList[i],
                                                                         m_ActionObject.OffsetIRQ);
                                                break;
                                            }
                                        }

                                        if (b != null) {
                                            // An odd slip position is moved down by one unit
                                            // before cueing. The slide below moves up instead.
                                            if (actionTC.Parity)
                                                actionTC = actionTC - 1;

                                            // One element is cued twice: its new in point on the
                                            // first player and its new out point, two units before
                                            // TCOut, on the second.
                                            DoGotoTC(b.Elem,
                                                     TimeCode.AddTimeCode(
                                                         TimeCode.SubTimeCode(actionTC, b.IRQIn),
                                                         b.TCIn),
                                                     b.Elem,
                                                     TimeCode.AddTimeCode(TimeCode.SubTimeCode(actionTC, b.IRQIn),
                                                         b.TCOut - 2));
                                            
                                            if (m_PrevMoveRight == null || m_PrevMoveRight != bSameMove) {
                                                m_controller.ITimeLineController.setConfigForTrimMode(!bSameMove);
                                            }

                                            // save for comparing.
                                            m_PrevMoveRight = bSameMove;
                                        }
                                    }
                                }

                            }
                        }

                        break;
                    #endregion
                    #region Slide
                    // A slide moves a block between its neighbours: the left neighbour's end and
                    // the right neighbour's head follow it. Limits come from both neighbours'
                    // minimum lengths and media.
                    case TleAction.Slide:
                        if (m_ActionObject != null) {
                            if ((temptc != null) && (!temptc.Negative)) {
                                m_ActionObject.CurrentTC = temptc;
                                m_ActionObject.CurrentY = y;
                            }

                            for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                m_ActionObject.ActionMagnet[i] = false;
                                m_ActionObject.ActionTCList[i] =
                                    (TimeCode) m_ActionObject.CurrentTC.Clone();
                            }

                            if (m_ActionObject.ActionTransitionList != null) {
                                TimeCode mag_on_obj = TimeCode.Empty;
                                TimeCode mag_on_act = TimeCode.MaxValue;
                                bool move_allowed = true;
                                for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                    left = m_ActionObject.ActionTransitionList[i].BLeft;
                                    right = m_ActionObject.ActionTransitionList[i].BRight;
                                    block = m_ActionObject.ActionTransitionList[i].BSlipSlide;
                                    // Slide needs every block involved to be a non-last block,
                                    // with both neighbours at 100 percent. This is checked on all
                                    // tracks, active or not.
                                    if (left.IsLastBC || right.IsLastBC || block.IsLastBC ||
                                        !left.Is100PC() || !right.Is100PC()) {
                                        m_ActionObject.CurrentTC = null;
                                        m_ActionObject.ActionMagnet[i] = false;
                                        move_allowed = false;
                                        break;
                                    }
                                }
                                if (move_allowed) {
                                    for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                        left = m_ActionObject.ActionTransitionList[i].BLeft;
                                        right = m_ActionObject.ActionTransitionList[i].BRight;
                                        block = m_ActionObject.ActionTransitionList[i].BSlipSlide;

                                        // A transition counts only when its left block's track is
                                        // active.
                                        if (m_model.TimeLine.TrackList[left.Track].Active) {
                                            tc = GetCurrent(m_ActionObject.CurrentTC,
                                                            block,
                                                            m_Action,
                                                            GetCurrentMode.BLOCKFROMMOUSE);
                                            // Slide limits are worked out on the block head, so
                                            // the grab offset is taken off the pointer first and
                                            // put back at 1864.
                                            if (m_ActionObject.OffsetIRQ != null) {
                                                tc = TimeCode.SubTimeCode(tc, m_ActionObject.OffsetIRQ);
                                            }

                                            // The left media limit uses the later of TCOut and
                                            // ClipLimitOut, so a clip already past its limit is
                                            // not pulled back.
                                            tcStart = (left.TCOut > left.ClipLimitOut) ? left.TCOut : left.ClipLimitOut;
                                            // For example, a left TCIn of 500 with a media end of
                                            // 900 gives tcLeft 400.
                                            tcLeft = TimeCode.SubTimeCode(tcStart, left.TCIn);
                                            tcRight = TimeCode.SubTimeCode(right.TCIn, right.ClipLimitIn);
                                            if (((tcLeft.Negative == false) || left.IsBlackClip || m_controller.TrainOnLeftChannel 
                                                || (left.Elem.DiffStatus.Value ==(uint)CIPRemoteConstants.ItemDiffStatus.Updated && !left.IsInJobResoreList) || left.ClipLimitOut.IsNull)) {
                                                if ((tcRight.Negative == false) || right.IsBlackClip || m_controller.TrainOnRightChannel ||
                                                    (right.Elem.DiffStatus.Value ==(uint)CIPRemoteConstants.ItemDiffStatus.Updated && !right.IsInJobResoreList) ||
                                                    right.ClipLimitOut.IsNull) {
                                                    if (TimeCode.IsS(tc,
                                                                     TimeCode.AddTimeCode(left.IRQIn,
                                                                                          TleController.MinClipLength))) {
                                                        // For example, a left IRQIn of 1000 and
                                                        // MinClipLength 50 raise a head at 1020 to 1050.
                                                        tc = TimeCode.AddTimeCode(left.IRQIn,
                                                                                  TleController.MinClipLength);

                                                        mag_tc = GetCurrent(tc,
                                                                                block,
                                                                                m_Action,
                                                                                GetCurrentMode.MOUSEFROMBLOCK);
                                                        if (TimeCode.IsG(mag_tc, mag_on_obj)
                                                            && !mag_tc.Negative) {
                                                            mag_on_obj = mag_tc;
                                                        }
                                                    }
                                                    // The right neighbour must keep MinClipLength after
                                                    // the sliding block's end moves into it.
                                                    if (TimeCode.IsG(TimeCode.AddTimeCode(tc, block.IRQDuration),
                                                                     TimeCode.AddTimeCode(right.IRQIn,
                                                                                          TimeCode.SubTimeCode(
                                                                                              right.IRQDuration,
                                                                                              TleController
                                                                                                  .MinClipLength)))) {
                                                        // For example, a right IRQIn of 2000, IRQDuration
                                                        // 400, MinClipLength 50 and a block duration of 300
                                                        // cap the head at 2050.
                                                        tc = TimeCode.SubTimeCode(TimeCode.SubTimeCode((TimeCode.AddTimeCode(right.IRQIn, right.IRQDuration)),
                                                                                  TleController.MinClipLength), block.IRQDuration);
                                                        mag_tc = GetCurrent(tc,
                                                                                block,
                                                                                m_Action,
                                                                                GetCurrentMode.MOUSEFROMBLOCK);
                                                        if (TimeCode.IsS(mag_tc, mag_on_act)) {
                                                            mag_on_act = mag_tc;
                                                        }
                                                    }
                                                    // The sliding block's end may not go before the
                                                    // media available ahead of the right clip's in
                                                    // point.
                                                    if (TimeCode.IsS(tc + block.FieldDuration,
                                                                     TimeCode.SubTimeCode(right.IRQIn, tcRight)) && !right.IsBlackClip && !m_controller.TrainOnRightChannel
                                                                     && !(right.Elem.DiffStatus.Value ==(uint)CIPRemoteConstants.ItemDiffStatus.Updated && !right.IsInJobResoreList)) {
                                                        // The bound is only taken when right.ClipLimitOut is
                                                        // set.
                                                        if (!right.ClipLimitOut.IsNull) {
                                                            // For example, a right IRQIn of 2000, tcRight 200
                                                            // and a block FieldDuration of 300 keep the head at
                                                            // 1500 or later.
                                                            tc = TimeCode.SubTimeCode((TimeCode.SubTimeCode(right.IRQIn, tcRight)), block.FieldDuration);
                                                            mag_tc = GetCurrent(tc, block, m_Action, GetCurrentMode.MOUSEFROMBLOCK);
                                                            if (TimeCode.IsG(mag_tc, mag_on_obj) && !mag_tc.Negative) {
                                                                    mag_on_obj = mag_tc;
                                                                }
                                                        }
                                                    }
                                                    // For example, a left IRQIn of 1000 with tcLeft 400
                                                    // caps the head at 1400.
                                                    if (tc > TimeCode.AddTimeCode(left.IRQIn, tcLeft) && !left.IsBlackClip && !m_controller.TrainOnLeftChannel &&
                                                        !(left.Elem.DiffStatus.Value ==(uint)CIPRemoteConstants.ItemDiffStatus.Updated &&!left.IsInJobResoreList) && !left.ClipLimitOut.IsNull) {
                                                        tc = TimeCode.AddTimeCode(left.IRQIn, tcLeft);

                                                        mag_tc = GetCurrent(tc,
                                                                                block,
                                                                                m_Action,
                                                                                GetCurrentMode.MOUSEFROMBLOCK);
                                                        if (TimeCode.IsS(mag_tc, mag_on_act)) {
                                                            mag_on_act = mag_tc;
                                                        }
                                                    }
                                                } else {
                                                    Log.CLog.Log.AddError(m_LogType,
                                                                          "Error: clip OUT point smaller than element IN point (ClipOUT=" +
                                                                          left.ClipLimitOut + "/ElemIN=" +
                                                                          left.TCIn + ")");
                                                    m_ActionObject.CurrentTC = null;
                                                    m_ActionObject.ActionMagnet[i] = false;
                                                    break;
                                                }
                                            } else {
                                                Log.CLog.Log.AddError(m_LogType,
                                                                      "Error: clip OUT point smaller than element IN point (ClipOUT=" +
                                                                      left.ClipLimitOut + "/ElemIN=" + left.TCIn + ")");
                                                m_ActionObject.CurrentTC = null;
                                                m_ActionObject.ActionMagnet[i] = false;
                                                break;
                                            }
                                        }
                                    }

                                    // Clamping here compares head positions (pointer minus offset)
                                    // with the bounds, so the bounds stay in the same space they
                                    // were gathered in.
                                    if (m_ActionObject.OffsetIRQ != null) {
                                        // tc is a snapshot of the pointer, so both tests compare
                                        // the original position, not the result of the first
                                        // clamp. With a null OffsetIRQ no clamp is applied.
                                        tc = (TimeCode) (m_ActionObject.CurrentTC.Clone());
                                        tmp_tc = TimeCode.SubTimeCode(tc, m_ActionObject.OffsetIRQ);
                                        if (TimeCode.IsS(tmp_tc, mag_on_obj)) {
                                            // The bound is turned back into a pointer value by
                                            // adding the grab offset.
                                            m_ActionObject.CurrentTC = TimeCode.AddTimeCode(mag_on_obj,
                                                                                            m_ActionObject.OffsetIRQ);
                                            for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                                m_ActionObject.ActionMagnet[i] = false;
                                            }
                                        }

                                        tmp_tc = TimeCode.SubTimeCode(tc, m_ActionObject.OffsetIRQ);
                                        if (TimeCode.IsG(tmp_tc, mag_on_act)) {
                                            m_ActionObject.CurrentTC = TimeCode.AddTimeCode(mag_on_act,
                                                                                            m_ActionObject.OffsetIRQ);
                                            for (int i = 0; i < m_ActionObject.ActionMagnet.Length; i++) {
                                                m_ActionObject.ActionMagnet[i] = false;
                                            }
                                        }
                                    }

                                    // Slots for inactive tracks keep the seeded raw pointer.
                                    for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                        b = m_ActionObject.ActionTransitionList[i].BSlipSlide;

                                        if (m_model.TimeLine.TrackList[b.Track].Active) {
                                            tc = GetCurrent(m_ActionObject.CurrentTC,
                                                            b,
                                                            m_Action,
                                                            GetCurrentMode.BLOCKFROMMOUSE);
                                            m_ActionObject.ActionTCList[i] = tc;
                                        }
                                    }

                                    if (m_ActionObject.CurrentTC != null) {
                                        left = null;
                                        right = null;
                                        actionTC = null;

                                        // The cue uses the first transition whose right block's
                                        // track is active.
                                        for (int i = 0; i < m_ActionObject.ActionTransitionList.Length; i++) {
                                            if (
                                                m_model.TimeLine.TrackList[m_ActionObject.ActionTransitionList[i].
                                                                               BRight.Track].Active) {
                                                left = m_ActionObject.ActionTransitionList[i].BLeft;
                                                right = m_ActionObject.ActionTransitionList[i].BRight;
                                                if (m_ActionObject.OffsetIRQ != null) {
                                                    actionTC =
                                                        TimeCode.SubTimeCode(
                                                            m_ActionObject.ActionTCList[i],
                                                            m_ActionObject.OffsetIRQ);
                                                } else {
                                                    actionTC =
                                                        m_ActionObject.ActionTCList[i];
                                                }
                                                break;
                                            }
                                        }

                                        if ((left != null) && (right != null)) {
                                            // An odd slide position is moved up by one unit before
                                            // both neighbours are cued around the sliding block.
                                            if (actionTC.Parity)
                                                actionTC = actionTC + 1;
                                            // For example, actionTC 1500 with a left block at 1000
                                            // of FieldDuration 400 gives 100; with a left TCOut of
                                            // 900 and a right TCIn of 300, the players are cued at
                                            // 998 and 400.
                                            DoGotoTC(left.Elem,
                                                     TimeCode.AddTimeCode(
                                                         TimeCode.SubTimeCode(actionTC, left.IRQIn + left.FieldDuration),
                                                         left.TCOut - 2),
                                                     right.Elem,
                                                     TimeCode.AddTimeCode(
                                                         TimeCode.SubTimeCode(actionTC, left.IRQIn + left.FieldDuration),
                                                         right.TCIn));
                                            if (m_PrevMoveRight == null || m_PrevMoveRight != bSameMove) {
                                                m_controller.ITimeLineController.setConfigForTrimMode(!bSameMove);
                                            }

                                            // save for comparing.
                                            m_PrevMoveRight = bSameMove;
                                        }
                                    }
                                }

                            }
                        }

                        break;
                        #endregion
                }

                // The even pass runs only when the switch completes without an early return or an
                // exception.
                if (m_ActionObject != null) {
                    // Final positions are always made even after all snapping and clamping,
                    // including blocks on inactive tracks that were only seeded.
                    m_model.SetEven(m_ActionObject.CurrentTC);
                    if (m_ActionObject.ActionTCList != null) {
                        foreach (TimeCode source in m_ActionObject.ActionTCList) {
                            m_model.SetEven(source);
                        }
                    }
                }
            } catch (Exception ex) {
                // Exceptions are logged under m_LogType and not rethrown, and the even pass above
                // is skipped for that call.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


    }
}
