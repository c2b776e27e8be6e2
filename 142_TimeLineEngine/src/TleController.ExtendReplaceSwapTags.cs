/*
 * Implements the timeline controller's extend, speed change, resync, replace-by, tag delete and
 * swap-tag actions. Each public method checks its input (marks, operation count, formats) before
 * calling PerformTimeLineBackup, then edits the shared m_model and registers the resulting
 * commands with m_ITimeLineController. When an action produces more than one command, the commands
 * are flagged or grouped and an EndMultipleCommand closes the group. Most actions record
 * LastEditedTransition, and several refresh m_view afterwards. Exceptions are logged through CLog;
 * the bool methods then return false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenlaNix;
using JallaDex;
using TORVOLINMessageBox;
using IpdDataObject;
using CLog = Log.CLog;
using ErrorManager;
using TleDataClasses;
using TimeLineObjects;
using TimeLineObjects.Commands;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    /// <summary>
    /// The abstract class of our TimeLine controller
    /// </summary>
    public abstract partial class TleController : IDisposable
    {
        #region Public Methods

        /// <summary>
        /// Extends the blocks to the mark
        /// </summary>
        /// <param name="_slow">True for slow in/out (A) false otherwise</param>
        /// <returns>TRUE if go well, FALSE otherwise</returns>
        public bool PerformExtend(bool _slow)
        {
            TimeCode oldChrono1 = null;
            TimeCode oldChrono2 = null;
            // newChrono1 and newChrono2 receive the timeline's extreme points after the edit; when
            // they differ from the old pair, the scroll bar and the displayed duration (end minus
            // start) are refreshed.
            TimeCode newChrono1 = null;
            TimeCode newChrono2 = null;
            // Timecode of the transition found on the current track; null means that track has no
            // transition beyond the mark and is skipped.
            TimeCode chrono = null;
            TleBlock tleblock = null;

            try
            {

                Int32 blockIndex;
                Boolean markIn;
                TimeLineCommand cmd;
                // Holds one resize command per track that was changed; nothing is registered for
                // undo/redo until every track succeeded and the timeline check passed.
                List<TimeLineCommand> comList = new List<TimeLineCommand>();

                // Extending is refused outright in replace mode, before any backup or change.
                if (m_TleModeManager.IsReplaceMode)
                {
                    return false;
                }

                // The whole extend runs only when FullTrack is -1; any other value skips the block
                // and reaches the final return false without touching the timeline.
                if (m_view.FullTrack == -1)
                {
                    // Check if we have at least one marker
                    if (!m_model.TimeLine.HasMark(true) && !m_model.TimeLine.HasMark(false))
                    {
                        return false;
                    }

                    // We have only one marker
                    if (m_model.TimeLine.HasMark(true) && !m_model.TimeLine.HasMark(false))
                    {
                        markIn = true;
                    }
                    else if (!m_model.TimeLine.HasMark(true) && m_model.TimeLine.HasMark(false))
                    {
                        markIn = false;
                    }
                    // We have both markers
                    else
                    {
                        // With both marks set the user picks: Yes means extend to mark in, No
                        // means extend to mark out, and any other answer cancels with no change
                        // made.
                        DialogResult res = FormInOutCancel.Show(null,
                            JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_CONTROLLER_EXTENDQUESTION"),
                            JallaDex.JallaDex.RessourceManager.GetString("QUESTION"),
                            MessageBoxIcon.Question);
                        if (res == DialogResult.Yes)
                        {
                            markIn = true;
                        }
                        else if (res == DialogResult.No)
                        {
                            markIn = false;
                        }
                        else
                        {
                            // Cancelled
                            return false;
                        }
                    }

                    TimeCode newTCToHighlight = null;


                    // TLE_LEFT_EXTEND
                    if (markIn)
                    {
                        // We get the TC In and Out before the modification to use them later in the selction
                        if (this.TleConfig.InsertMode == TimeLineConstants.Modes.LINKED)
                        {
                            // In LINKED mode the highlight is the mark in; in OVERWRITE mode it is
                            // replaced on each track by the IRQIn of the resized block; in any
                            // other mode it stays null and LastEditedTransition is left as it was.
                            newTCToHighlight = GetMarkIn();
                        }

                        // Declare a global action for Undo/Redo
                        PerformTimeLineBackup();

                        // Every active track is edited, so one extend can resize one block per
                        // track.
                        for (int i = 0; i < m_model.TimeLine.TrackList.Count; i++)
                        {
                            if (m_model.TimeLine.TrackList[i].Active)
                            {
                                // Here we are checking the selected track first
                                chrono = m_model.GetNextTransition(GetMarkIn(), i, out tleblock, out blockIndex);

                                // The index check guards the + 1 access: on a track of 3 blocks
                                // where blockIndex is 2, there is no following block and the track
                                // is left alone.
                                if (chrono != null && blockIndex < m_model.TimeLine.TrackList[i].BlockList.Count - 1)
                                {
                                    // Gets the block after the transition
                                    tleblock = m_model.TimeLine.TrackList[i].BlockList[blockIndex + 1];
                                    // The last black clip may not be extended; the error is shown
                                    // and the model is rolled back with FAILED, so resizes already
                                    // done on earlier tracks in this loop are undone too.
                                    if (tleblock.IsLastBC)
                                    {
                                        this.ITimeLineController.SetError("Cannot extend last black clip");
                                        this.m_model.Rollback(TleReturnFlag.FAILED);
                                        return false;
                                    }

                                    if (this.TleConfig.InsertMode == TimeLineConstants.Modes.OVERWRITE)
                                    {
                                        newTCToHighlight = tleblock.IRQIn;
                                    }

                                    // Perform the action
                                    TleReturnFlag res = m_model.ResizeLeftBlock(tleblock,
                                        GetMarkInIRQ(),
                                        this.TleConfig.InsertMode,
                                        out cmd,
                                        _slow ? ExtendType.SLOW : ExtendType.NORMAL,
                                        false, false);

                                    // A failure on any track rolls back the whole action and drops
                                    // the collected commands, so none of them reach the command
                                    // list.
                                    if (TleReturnFlagHelper.IsFailed(res))
                                    {
                                        m_model.Rollback(res);
                                        return false;
                                    }

                                    comList.Add(cmd);
                                }
                            }
                        }
                    }
                    else   // TLE_RIGHT_EXTEND
                    {
                        // We get the TC In and Out before the modification to use them later in the selction
                        newTCToHighlight = GetMarkOut();

                        // Declare a global action for Undo/Redo
                        PerformTimeLineBackup();

                        for (int j = 0; j < m_model.TimeLine.TrackList.Count; j++)
                        {
                            if (m_model.TimeLine.TrackList[j].Active)
                            {
                                // Here we are checking the selected track first
                                chrono = m_model.GetPrevTransition(GetMarkOut(), j, out tleblock, out blockIndex);

                                if (chrono != null && blockIndex > 0)
                                {
                                    // Gets the previous block before the transition
                                    tleblock = m_model.TimeLine.TrackList[j].BlockList[blockIndex - 1];

                                    // Perform the action
                                    TleReturnFlag res = m_model.ResizeRightBlock(tleblock,
                                        GetMarkOutIRQ(),
                                        m_TleConfig.InsertMode,
                                        out cmd,
                                        _slow ? ExtendType.SLOW : ExtendType.NORMAL,
                                        false);

                                    if (TleReturnFlagHelper.IsFailed(res))
                                    {
                                        m_model.Rollback(res);
                                        return false;
                                    }

                                    comList.Add(cmd);
                                }
                            }
                        }
                    }

                    // If we go further
                    if (!this.m_model.CheckTimeLineAndRollBack())
                    {
                        return false;
                    }

                    if (newTCToHighlight != null)
                    {
                        // A clone is stored, so LastEditedTransition is a separate object from the
                        // mark timecode it came from.
                        m_model.TimeLine.LastEditedTransition = (TimeCode)newTCToHighlight.Clone();
                    }

                    // Remove double commands
                    Dictionary<String, TimeLineCommandItem> dicCmdList = new Dictionary<String, TimeLineCommandItem>();

                    // Every collected command is cast to ResizeElemCommand; any other type would
                    // throw, land in the catch below and make the method return false.
                    foreach (ResizeElemCommand rc in comList)
                    {
                        // Compute key
                        String key = "CMD " + rc.OldIRQ.ToString() + "/" + rc.TimeLineElement.IRQIn.Value.ToString()
                            + "/" + rc.TimeLineElement.ClipLouthID.Value
                            + "/" + rc.OffsetField.ToString();
                        if (dicCmdList.ContainsKey(key))
                        {
                            dicCmdList[key].track |= rc.TimelineTracks;
                        }
                        else
                        {
                            dicCmdList.Add(key, new TimeLineCommandItem(rc.TimelineTracks, rc));
                        }
                    }

                    // Add command for redo
                    Boolean first = true;
                    // i_cmd starts at 1 and is incremented once per registered command, so it ends
                    // at the command count plus one.
                    int i_cmd = 1;
                    foreach (KeyValuePair<String, TimeLineCommandItem> kp in dicCmdList)
                    {
                        ((ResizeElemCommand)kp.Value.command).TimelineTracks = kp.Value.track;

                        // When more than one distinct command remains, each is flagged as part of
                        // a multiple command; first is true only for the first AddCommand call.
                        if (dicCmdList.Count > 1)
                        {
                            kp.Value.command.MultipleCommand = true;
                        }
                        m_ITimeLineController.AddCommand(kp.Value.command, first);

                        if (first)
                        {
                            first = false;
                        }
                        i_cmd++;
                    }

                    // i_cmd above 2 means at least two commands were added: with two distinct
                    // commands i_cmd ends at 3, and an EndMultipleCommand closes the group; with
                    // one it ends at 2 and no closer is added.
                    if (i_cmd > 2)
                    {
                        m_ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
                    }

                    // The duration shown is newChrono2 minus newChrono1, the span between the
                    // timeline's extreme points after the edit.
                    m_model.TimeLine.GetExtremePoints(out newChrono1, out newChrono2);

                    if ((oldChrono1 != newChrono1) || (oldChrono2 != newChrono2))
                    {
                        m_view.RefreshScrollBar();
                        m_view.RefreshTCDuration(TimeCode.SubTimeCode(newChrono2, newChrono1));
                    }

                    return true;
                }
            }

            catch (Exception ex)
            {
                // Any exception is logged and the method falls through to return false; no
                // rollback is done here.
                CLog.Log.AddException(m_LogType, ex);
            }

            return false;
        }

        /// <summary>
        /// Perform the speed change action
        /// </summary>
        /// <param name="_blocks">The selected blocks / track</param>
        /// <param name="_speedN">The speed factor.</param>
        /// <param name="_speedD">The denominator factor.</param>
        /// <returns>True if the operation succeed, false otherwise</returns>
        public bool PerformSetSpeed(TleBlock[] _blocks, Int16 _speedN, UInt16 _speedD)
        {
            TimeCode oldChrono1 = null;
            TimeCode oldChrono2 = null;
            TimeCode newChrono1 = null;
            TimeCode newChrono2 = null;

            try
            {
                // The backup is taken before the first block is changed; unlike extend, there is
                // no replace-mode check.
                PerformTimeLineBackup();

                TleReturnFlag resultBlock;
                TimeLineCommand cmd;
                List<TimeLineCommand> comList = new List<TimeLineCommand>();

                // Each block gets a right-side resize of type SPEED_CHANGE with the speed given as
                // _speedN / _speedD; a null _blocks throws here and ends in the catch, returning
                // false.
                foreach (TleBlock tlblock in _blocks)
                {
                    resultBlock = m_model.ResizeRightBlock(tlblock,
                        m_TleConfig.InsertMode,
                        out cmd,
                        _speedN,
                        _speedD,
                        ExtendType.SPEED_CHANGE,
                        false);

                    // A failure on any block rolls back the model and leaves the method before any
                    // command is registered.
                    if (TleReturnFlagHelper.IsFailed(resultBlock))
                    {
                        m_model.Rollback(resultBlock);
                        return false;
                    }

                    comList.Add(cmd);
                }

                if (this.m_model.CheckTimeLineAndRollBack() == false)
                {
                    return false;
                }

                // tc starts at TimeCode.MaxValue and is replaced by the IRQIn of each non-null
                // block for which TimeCode.IsS(b.IRQIn, tc) holds; the result becomes the
                // highlighted transition.
                if (_blocks != null && _blocks.Length > 0)
                {
                    TimeCode tc  = TimeCode.MaxValue;

                    foreach (TleBlock b in _blocks)
                    {
                        if (b != null && TimeCode.IsS(b.IRQIn, tc))
                        {
                            tc = b.IRQIn;
                        }
                    }

                    // If every entry in _blocks is null, tc is still TimeCode.MaxValue and a clone
                    // of that value is stored.
                    m_model.TimeLine.LastEditedTransition = (TimeCode)tc.Clone();
                }

                Boolean first = true;

                // Unlike extend, commands are not merged: one command per block is registered, all
                // flagged as multiple when there is more than one.
                foreach (TimeLineCommand ccd in comList)
                {
                    if (comList.Count > 1)
                    {
                        ccd.MultipleCommand = true;
                    }
                    m_ITimeLineController.AddCommand(ccd, first);

                    if (first)
                    {
                        first = false;
                    }
                }

                // The group is closed only when there were at least two commands, matching the
                // MultipleCommand flag set above.
                if (comList.Count > 1)
                {
                    m_ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
                }

                // Same refresh as in PerformExtend: scroll bar and duration are redrawn when the
                // extreme points differ from the old pair.
                m_model.TimeLine.GetExtremePoints(out newChrono1, out newChrono2);

                if ((oldChrono1 != newChrono1) || (oldChrono2 != newChrono2))
                {
                    m_view.RefreshScrollBar();
                    m_view.RefreshTCDuration(TimeCode.SubTimeCode(newChrono2, newChrono1));
                }

                return true;
            }

            catch (Exception ex)
            {
                // Exceptions are logged and false is returned; the model is not rolled back here.
                CLog.Log.AddException(m_LogType, ex);
            }

            return false;
        }

        /// <summary>
        /// Perform the resync action
        /// </summary>
        /// <param name="_blocks">The blocks of the timeline</param>
        /// <param name="_AV">Synchronize audio or video</param>
        /// <returns>True if the resync success</returns>
        public bool PerformResync(TleBlock[] _blocks, Boolean _AV)
        {
            try
            {
                TleBlock referenceBlock = null;
                TleBlock referenceBlock2 = null;

                // With _AV true, a video block is the reference and every other selected block is
                // moved to line up with it; otherwise a video block is moved to line up with a
                // source block.
                if (_AV)
                {
                    // The reference is the first selected block that sits on a VIDEO track.
                    foreach (TleBlock tlb in _blocks)
                    {
                        if (m_model.TimeLine.TrackList[tlb.Track].Type == TleTrackType.VIDEO)
                        {
                            referenceBlock = tlb;
                            break;
                        }
                    }

                    // Fallback when no selected block is on a video track: the blocks synchronized
                    // with the selection are searched, skipping the block itself, and cont breaks
                    // out of both loops on the first video match.
                    if (referenceBlock == null)
                    {
                        Boolean cont = false;
                        foreach (TleBlock tlb in _blocks)
                        {
                            foreach (TleBlock tlb2 in tlb.SynchronizedBlocks)
                            {
                                if (tlb != tlb2 && m_model.TimeLine.TrackList[tlb2.Track].Type == TleTrackType.VIDEO)
                                {
                                    referenceBlock = tlb2;
                                    cont = true;
                                    break;
                                }
                            }

                            if (cont)
                            {
                                break;
                            }
                        }
                    }

                    // Without any video reference, resync cannot proceed; the thrown exception is
                    // caught below, logged, and the method returns false.
                    if (referenceBlock == null)
                    {
                        throw new Exception(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTRESYNC")
                            + ": " + CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_NOSUITABLEVIDEO"));
                    }

                    TleActionObject ActionObject = new TleActionObject();
                    ActionObject.ActionObjectList = new List<TleBlock>();
                    List<TimeCode> tabTC = new List<TimeCode>();

                    // CurrentY uses -1 as "not set yet"; it becomes the track of the first block
                    // that gets a target position.
                    ActionObject.CurrentY = -1;

                    foreach (TleBlock tlb in _blocks)
                    {
                        if (tlb == referenceBlock)
                        {
                            continue;
                        }

                        // Get the IRQ of the block timecode in the reference block
                        uint targetIRQ = referenceBlock.TC2IRQ(tlb.TCIn);

                        if (targetIRQ != uint.MaxValue)
                        {
                            // Odd targets are rounded up to the next even value, e.g. 1235 becomes
                            // 1236, so the target always lands on an even IRQ.
                            if (targetIRQ % 2 != 0)
                            {
                                targetIRQ++;
                            }

                            // Put a new elem as close as possible
                            TimeCode newIRQ = new TimeCode(m_model.TimeLine.Format);
                            newIRQ.SetIRQ(targetIRQ);

                            // Global ActionObject containing all the items
                            if (ActionObject.CurrentY == -1)
                                ActionObject.CurrentY = tlb.Track;
                            // Blocks already at their target are not moved. CurrentTC ends up as
                            // the target of the last block added.
                            if (tlb.IRQIn != newIRQ)
                            {
                                ActionObject.CurrentTC = (TimeCode)newIRQ.Clone();
                                ActionObject.ActionObjectList.Add(tlb);
                                tabTC.Add(newIRQ);
                            }
                        }
                    }

                    // Won't work otherwise
                    ActionObject.ActionTCList = tabTC.ToArray();
                    ActionObject.TrackOffset = 0;

                    Boolean bRslt = true;

                    // A drag and drop is done only when at least one block needs to move; with
                    // nothing to move bRslt stays true.
                    if (ActionObject.ActionObjectList.Count > 0 && ActionObject.ActionTCList.Length > 0)
                    {
                        bRslt = PerformDragDrop(ActionObject);
                    }

                    // The view is redrawn whether or not anything moved.
                    m_view.RedrawTimeLineAndTracks();
                    m_view.RedrawEffects();
                    m_view.Render();

                    return bRslt;
                }
                else
                {
                    // The loop does not stop early, so the last selected video block and the last
                    // selected source block become the two references.
                    foreach (TleBlock tlb in _blocks)
                    {
                        if (m_model.TimeLine.TrackList[tlb.Track].Type == TleTrackType.VIDEO)
                        {
                            referenceBlock = tlb;
                        }
                        else if (m_model.TimeLine.TrackList[tlb.Track].Type == TleTrackType.SOURCE)
                        {
                            referenceBlock2 = tlb;
                        }
                    }

                    // Both a video and a source block must be selected; otherwise the exception is
                    // caught below and the method returns false.
                    if(referenceBlock == null || referenceBlock2 == null)
                    {
                         throw new Exception(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTRESYNC")
                            + ": " + CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_NOSUITABLEAUDIOORVIDEO"));
                    }

                    // Get the target IRQ of the video block
                    uint IRQOut = referenceBlock2.TC2IRQ(referenceBlock.TCIn);

                    Boolean bRslt = true;

                    if (IRQOut != uint.MaxValue)
                    {
                        // Same even rounding as in the audio/video branch, e.g. 2001 becomes 2002.
                        if (IRQOut % 2 != 0)
                        {
                            IRQOut++;
                        }

                        TimeCode tcOut = new TimeCode(m_model.TimeLine.Format);

                        tcOut.SetIRQ(IRQOut);

                        TleActionObject ActionObject = new TleActionObject();

                        ActionObject.ActionObjectList = new List<TleBlock>();
                        ActionObject.ActionTCList = new TimeCode[] { tcOut };

                        // If the video block already starts at the target, the list stays empty
                        // and no drag and drop is done.
                        if (referenceBlock.IRQIn != tcOut)
                        {
                            ActionObject.ActionObjectList.Add(referenceBlock);
                            ActionObject.TrackOffset = 0;
                            ActionObject.CurrentY = referenceBlock.Track;
                            ActionObject.CurrentTC = (TimeCode)tcOut.Clone();
                        }

                        if (ActionObject.ActionObjectList.Count > 0 && ActionObject.ActionTCList.Length > 0)
                        {
                            // Perform drag and drop in the current track
                            bRslt = PerformDragDrop(ActionObject);
                        }
                    }

                    m_view.RedrawTimeLineAndTracks();
                    m_view.RedrawEffects();
                    m_view.Render();

                    return bRslt;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including the two thrown above, are logged and the method returns
                // false.
                CLog.Log.AddException(m_LogType, ex);
            }

            return false;
        }

        /// <summary>
        /// Performs the replace by current source function for a list of element
        /// </summary>
        /// <param name="_elems">List of elements to replace</param>
        /// <param name="_louthid">New LSM LoutId</param>
        /// <returns>True if the function succeed, false otherwise</returns>
        public bool PerformReplaceBy(List<TimelineElem> _elems, String _louthid)
        {
            try
            {
                // The request is rejected when the element count reaches MAX_OP or more, before
                // any check or change.
                if (_elems.Count >= MAX_OP)
                {
                    ITimeLineController.SetError(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TOOMUCHOP"));
                    return false;
                }

                Boolean hasError = false;

                // Pre perform
                foreach (TimelineElem tleElem in _elems)
                {
                    if (!this.m_ITimeLineController.ChangeCamera_CheckFormats(tleElem, _louthid))
                    {
                        hasError = true;
                        break;
                    }
                }

                if (hasError)
                {
                    ITimeLineController.SetError("Replace By cannot be done, unable to find suitable timecode");
                    return false;
                }

                // The backup is taken only after all elements passed the format check.
                PerformTimeLineBackup();

                hasError = false;
                {
                    // first is true only for the first ChangeCamera call and is cleared after each
                    // successful one.
                    Boolean first = true;
                    // Perform the action
                    foreach (TimelineElem tleElem in _elems)
                    {
                        // Each element's locators are cleared before its camera is changed.
                        if (tleElem.Locators != null)
                        {
                            tleElem.Locators.Clear();
                        }

                        // The first failing change stops the loop; elements already changed stay
                        // changed until the undo/redo handling below.
                        if (!m_ITimeLineController.ChangeCamera(tleElem, _louthid, tleElem.SourceTracks.Value, first))
                        {
                            hasError = true;
                            break;
                        }
                        first = false;
                    }

                    // The locator list is refreshed after the loop, also when it stopped on an
                    // error.
                    m_model.TimeLine.LocatorListForceRefresh();

                    // End multiple command
                    m_ITimeLineController.AddCommand(new EndMultipleCommand(hasError), false, false);

                    // Check for error
                    if (hasError)
                    {
                        ITimeLineController.SetError("Replace By cannot be done");
                        return false;
                    }

                    // If we go further
                    if (!this.m_model.CheckTimeLineAndRollBack())
                    {
                        return false;
                    }

                    return true;
                }
            }

            catch (Exception ex)
            {
                // Exceptions are logged and false is returned.
                CLog.Log.AddException(m_LogType, ex);
            }

            return false;
        }

        /// <summary>
        /// Performs the replace by source function for a list of element
        /// </summary>
        /// <param name="_elems">List of elements to replace</param>
        /// <param name="_source">The new source</param>
        /// <returns>True if the function succeed, false otherwise</returns>
        public bool PerformReplaceBy(List<TimelineElem> _elems, SourceItem _source)
        {
            try
            {
                // Same MAX_OP limit as the LouthID overload: a count equal to MAX_OP or larger is
                // refused.
                if (_elems.Count >= MAX_OP)
                {
                    ITimeLineController.SetError(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TOOMUCHOP"));
                    return false;
                }

                Boolean hasError = false;

                // Pre perform
                foreach (TimelineElem tleElem in _elems)
                {
                    // Every element is checked against the new source before any change; the first
                    // failure stops the check.
                    if (!this.m_ITimeLineController.ChangeCamera_CheckFormats(tleElem, _source))
                    {
                        hasError = true;
                        break;
                    }
                }

                if (hasError)
                {
                    ITimeLineController.SetError("Replace By cannot be done, unable to find suitable timecode");
                    return false;
                }

                // The backup comes after the checks, so a rejected request leaves nothing to undo.
                PerformTimeLineBackup();

                hasError = false;
                {
                    // first is true only for the first ChangeCamera call.
                    Boolean first = true;
                    // Perform the action
                    foreach (TimelineElem tleElem in _elems)
                    {
                        if (tleElem.Locators != null)
                        {
                            tleElem.Locators.Clear();
                        }

                        // The first failing change stops the loop and sets hasError.
                        if (!m_ITimeLineController.ChangeCamera(tleElem, _source, tleElem.SourceTracks.Value, first))
                        {
                            hasError = true;
                            break;
                        }
                        first = false;
                    }

                    // The locator list is refreshed after the loop, whether or not it stopped on
                    // an error.
                    m_model.TimeLine.LocatorListForceRefresh();

                    // Proceed remove or add the multiple command
                    if (_elems.Count > 1)
                    {
                        // Here the group is closed only when more than one element was processed.
                        m_ITimeLineController.AddCommand(new EndMultipleCommand(hasError), false, false);
                    }

                    // Check for error
                    if (hasError)
                    {
                        // On failure, UndoMulticam is called in addition to reporting the error.
                        ITimeLineController.SetError("Replace By cannot be done");
                        ITimeLineController.UndoMulticam();
                        return false;
                    }

                    // If we go further
                    if (!this.m_model.CheckTimeLineAndRollBack())
                    {
                        return false;
                    }

                    return true;
                }
            }

            catch (Exception ex)
            {
                // Exceptions are logged and false is returned.
                CLog.Log.AddException(m_LogType, ex);
            }

            return false;
        }

        /// <summary>
        /// Deletes selected TimelineTag from MOS
        /// </summary>
        /// <param name="_list">The tags to delete</param>
        /// <param name="_type">The type of the tags (global, etc ...)</param>
        public void DeleteSelectedTags(TleTagSelection[] _list, String _type)
        {
            try
            {
                // Tags of the GPI type are deleted without asking; for any other type the user
                // must answer Yes to a warning whose text has %1 replaced by the type name.
                if (_type == JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_GPI")
                    || TORVOLINMessageBox.ZensaRo.MessageBox.Show(null,
                        JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_DELETETAGSQUESTION").Replace("%1", _type),
                        JallaDex.JallaDex.RessourceManager.GetString("WARNING"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // The backup is taken only when the deletion goes ahead.
                    PerformTimeLineBackup();

                    // Put at the first tag
                    if (_list != null && _list.Length > 0)
                    {
                        // The tag with the smallest offset is kept, e.g. offsets 40, 12 and 25
                        // leave min at 12 and select the second tag.
                        int min = int.MaxValue;
                        TleTagSelection first = null;

                        foreach (TleTagSelection tleTS in _list)
                        {
                            // Looks for the tag with the smallest offset. Tags without a block or
                            // an offset are ignored, and the selection is moved to that tag's position.
                            if (tleTS.block != null && tleTS.tag != null && tleTS.tag.Offset != null && tleTS.tag.Offset.Value < min)
                            {
                                min = tleTS.tag.Offset.Value;
                                first = tleTS;
                            }
                        }

                        if (first != null)
                        {
                            // The highlight position is built in the block's video format from the
                            // block's TCIn plus the smallest offset, mapped through TC2IRQ.
                            TimeCode frame = new TimeCode(first.block.IRQIn.VideoFormat);
                            frame.SetIRQ(first.block.TC2IRQ(first.block.TCIn + min));
                            m_model.TimeLine.LastEditedTransition = frame;
                        }
                    }

                    // All selected tags are deleted in one call to the model.
                    m_model.DeleteTags(_list, true);

                    // Proceed remove or add the multiple command
                    if (_list.Length > 1)
                    {
                        m_ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
                    }
                }

                // Do a clean up of all selections
                m_TleModeManager.ClearSelectedElements();

                // Redraw
                m_view.RedrawTimeLineAndTracks();
                m_view.RedrawEffects();
                m_view.Render();
            }

            catch (Exception ex)
            {
                // Exceptions are logged; the method has no return value to report them.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Perform a global swap
        /// </summary>
        /// <param name="_blocks">The blocks to swap</param>
        /// <param name="_param">The swap parameters</param>
        public void PerformInsertTagSwapGlobal(TleBlock[] _blocks, Byte[] _param)
        {
            try
            {
                // Only blocks on SOURCE tracks that are not the last black clip and have an
                // element are counted against MAX_OP.
                Int32 nbOp = 0;
                foreach (TleBlock tlb in _blocks)
                {
                    if (tlb != null && m_model.TimeLine.TrackList[tlb.Track].Type == TleTrackType.SOURCE && !tlb.IsLastBC && tlb.Elem != null)
                    {
                        nbOp++;
                    }
                }

                if (nbOp >= MAX_OP)
                {
                    m_ITimeLineController.SetError(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TOOMUCHOP"));
                    return;
                }

                PerformTimeLineBackup();

                if (_blocks != null && _blocks.Length > 0)
                {
                    // The first block's IRQIn becomes the highlighted transition.
                    m_model.TimeLine.LastEditedTransition = (TimeCode)_blocks[0].IRQIn.Clone();
                }

                // With two or more blocks the inserts form one multiple command, closed by the
                // EndMultipleCommand below.
                Boolean multipleCmd = _blocks.Length > 1;

                for (int i = 0; i < _blocks.Length; i++)
                {
                    TleBlock b = _blocks[i];
                    // Each block gets a swap at its own IRQIn, so the offset is 0; no backup is
                    // taken per block, and only the first call gets true for _undoable.
                    PerformInsertTagSwap(b, b.IRQIn, b.Track, _param, false, i == 0, multipleCmd);
                }

                if (multipleCmd)
                {
                    m_ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
                }
            }

            catch (Exception ex)
            {
                // Exceptions are logged; inserts already made before the exception stay in place.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Perform a Swap Insert action
        /// </summary>
        /// <param name="_block">The block to swap into</param>
        /// <param name="_tc">The point where to swap (in IRQ format)</param>
        /// <param name="_track">The track where to perform swap</param>
        /// <param name="_param">The swap parameters</param>
        /// <param name="_withBackup">True to perform a backup</param>
        /// <param name="_undoable">Canceable action ?</param>
        /// <param name="_multipleCmd">Is this command part of a multiple command ?</param>
        public void PerformInsertTagSwap(TleBlock _block, TimeCode _tc, Int32 _track, Byte[] _param, bool _withBackup, Boolean _undoable, Boolean _multipleCmd)
        {
            // In order not to set a TagSwap if geometry and audio control is in default mode
            Boolean noSwapNeeded = false;

            try
            {
                if (_withBackup)
                {
                    PerformTimeLineBackup();
                }

                // The tag's IRQIn is the block's IRQIn with date, passed through m_model.SetEven
                // before use.
                UInt32 tapeIRQ = _block.IRQIn.ToIRQWithDate();
                m_model.SetEven(ref tapeIRQ);

                // offset is the distance from the block's TCIn to _tc, expressed in IRQ units; a
                // swap placed at the block start gives 0.
                UInt32 offset = TimeCode.SubTimeCode(_block.IRQ2TC(_tc.ToIRQWithDate()), _block.TCIn).ToIRQWithDate();

                // At offset 0 the swap is skipped when _param equals the track's default byte for
                // byte; a length mismatch counts as different, so the swap is then created.
                if (offset == 0)
                {
                    noSwapNeeded = true;
                    Byte[] swapDefault = TleModel.GetSwapDefault(_track);
                    // Check if the parameters are the default ones
                    if (_param.Length == swapDefault.Length)
                    {
                        for (int i = 0; i < _param.Length; i++)
                        {
                            if (_param[i] != swapDefault[i])
                            {
                                noSwapNeeded = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        noSwapNeeded = false;
                    }
                }

                // Skip this swap, it's useless as geometry and audio control are in default state
                if (!noSwapNeeded)
                {
                    // Create the Swap
                    TimelineTag tagSwap = new TimelineTag();
                    // The tag takes the timeline's serial number and the block's start position;
                    // its offset is passed through SetEven and then cast to Int32.
                    tagSwap.SerialNum.Value = m_model.TimeLine.TimeLineReference.LsmSerialNum.Value;
                    tagSwap.IRQIn.Value = tapeIRQ;
                    // The offset is encoded like an IRQ
                    m_model.SetEven(ref offset);
                    tagSwap.Offset.Value = (Int32)offset;

                    tagSwap.Param = _param;

                    // The track index is converted with TimeLineUtil.ToTracks before it is stored
                    // in the tag.
                    tagSwap.TrackNum.Value = TimeLineUtil.ToTracks(_block.Track);
                    tagSwap.Type.Value = (Byte)TleCCDType.GLOBAL;
                    // Timeline num is needed in order to refresh after geometry/swap in transition mode
                    tagSwap.TimelineNum.Value = (UInt16)m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value;

                    // Change marker
                    if (_tc != null)
                    {
                        // LastEditedTransition is moved only when a swap is actually created.
                        m_model.TimeLine.LastEditedTransition = (TimeCode)_tc.Clone();
                    }
                    // With _withBackup true the plain InsertTag is used; otherwise the overload
                    // that takes the undoable and multiple flags is used, and its returned command
                    // is not used afterwards.
                    if (_withBackup)
                    {
                        // Insert
                        m_model.InsertTag(_block, tagSwap, true);
                    }
                    else
                    {
                        InsertTagCommand cmd = null;
                        // Insert
                        m_model.InsertTag(_block, tagSwap, out cmd, true, _undoable, _multipleCmd);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged; the method has no return value to report them.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Perform swap beetween marks, with any option
        /// </summary>
        /// <param name="_in">The IN point</param>
        /// <param name="_out">The OUT point</param>
        /// <param name="_track">The track to perform swap</param>
        /// <param name="_param">Parameters to use for the transition</param>
        /// <param name="_swapMixDuration">Swap mix/cut duration</param>
        /// <param name="_overwrite">Remove tags if in/out</param>
        public void PerformInsertTagSwapBetweenMarks(TimeCode _in, TimeCode _out, Int32 _track, Byte[] _param, Int32 _swapMixDuration, Boolean _overwrite)
        {
            // first tells whether the next registered command is the first of the group;
            // multipleCmd records whether any command was added and an EndMultipleCommand is
            // needed.
            Boolean first = true;
            Boolean multipleCmd = false;

            try
            {
                // Get start block
                TleBlock startBlock = m_model.TimeLine.TrackList[_track].GetBlockAtTC(_in);
                // Get end block
                TleBlock endBlock = m_model.TimeLine.TrackList[_track].GetBlockAtTC(_out);
                // List of blocks between marks
                List<TleBlock> blocks = m_model.TimeLine.GetBlocksBetweenPoints(GetMarkIn(), GetMarkOut(), false, true, false, true);

                // Check number op before doing anything
                Int32 nbOp = 0;
                // The operation count covers the start and end swaps (unless those blocks are the
                // last black clip), one swap per other block on the track, and, when overwriting,
                // the existing swap tags between the marks.
                if (!startBlock.IsLastBC)
                {
                    nbOp++;
                }

                if (!endBlock.IsLastBC)
                {
                    nbOp++;
                }

                foreach (TleBlock tlb in blocks)
                {
                    if (tlb != startBlock && tlb.Track == _track)
                    {
                        nbOp++;
                    }
                }

                if (_overwrite)
                {
                    nbOp += GetTagsSwapBetweenMarks(_track);
                }

                // The request is rejected, with nothing changed, when the count reaches MAX_OP or
                // more.
                if (nbOp >= MAX_OP)
                {
                    ITimeLineController.SetError(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TOOMUCHOP"));
                    return;
                }

                PerformTimeLineBackup();

                Int32 cutDuration;
                Int32 fadeOutDuration;
                Int32 fadeInDuration;

                TleModel.GetTrackMonos(_track, out cutDuration, out fadeOutDuration, out fadeInDuration);

                // Set the swap mix/cut in parameters
                Byte[] swapParam = TleModel.GetSwapDefault(_track);
                Byte[] swapMix = CConvert.Converter.UInt16ToByteArray((UInt16)_swapMixDuration);
                swapParam[16] = swapMix[0];
                swapParam[17] = swapMix[1];

                if (_in != null)
                {
                    m_model.TimeLine.LastEditedTransition = (TimeCode)_in.Clone();
                }

                if (_overwrite)
                {
                    // Delete tags
                    List<TleTagSelection> tagsToRemove = new List<TleTagSelection>();

                    if (blocks.Count > 0)
                    {
                        foreach (TleBlock tlb in blocks)
                        {
                            if (tlb.Elem != null && tlb.Elem.TagsSwap != null && tlb.Track == _track)
                            {
                                foreach (TimelineTag tag in tlb.Elem.TagsSwap)
                                {
                                    // A tag's position is the block's TCIn plus the tag offset,
                                    // mapped to IRQ; tags from mark in to mark out, both ends
                                    // included, are removed.
                                    UInt32 offset = tlb.TC2IRQ(tlb.TCIn + tag.Offset.Value);
                                    if (offset >= GetMarkInIRQ() && offset <= GetMarkOutIRQ())
                                    {
                                        tagsToRemove.Add(new TleTagSelection(tag, tlb));
                                    }
                                }
                            }
                        }

                        if (tagsToRemove.Count > 0)
                        {
                            // Once tags were deleted, those deletions start the group, so later
                            // inserts are not flagged first and the group must be closed.
                            m_model.DeleteTags(tagsToRemove.ToArray(), true, true, true);
                            first = false;
                            multipleCmd = true;
                        }
                    }
                }

                TimelineTag closestTag = null;
                // offsetTicks is the distance from startBlock's TCIn to _in, in IRQ units,
                // compared with the tag offsets below.
                Int32 offsetTicks = (Int32)TimeCode.SubTimeCode(startBlock.IRQ2TC(_in.ToIRQWithDate()), startBlock.TCIn).ToIRQWithDate();

                if (startBlock.Elem.TagsSwap != null && startBlock.Elem.TagsSwap.Count > 0)
                {
                    // The first tag is taken as a start, and later tags replace it when their
                    // offset is below offsetTicks and above the current one; e.g. offsets 10, 30,
                    // 50 with offsetTicks 40 keep the tag at 30, and its Param becomes swapParam.
                    foreach (TimelineTag tlt in startBlock.Elem.TagsSwap)
                    {
                        if (closestTag == null)
                        {
                            closestTag = tlt;
                        }
                        else
                        {
                            if (tlt.Offset.Value < offsetTicks && tlt.Offset.Value > closestTag.Offset.Value)
                            {
                                closestTag = tlt;
                            }
                        }

                        swapParam = closestTag.Param;
                    }
                }

                // Add a swap insert at the beginning
                if (!startBlock.HasSwapAtIRQ(_in))
                {
                    PerformInsertTagSwap(startBlock, _in, _track, _param, false, first, true);
                    multipleCmd = true;
                }

                // Swap blocks between marks
                foreach (TleBlock tlb in blocks)
                {
                    // The start block and blocks that already hold a global swap are skipped;
                    // every other block on the track gets the new _param at its own start.
                    if (tlb != startBlock && tlb.Track == _track && !tlb.HasGlobalSwap())
                    {
                        PerformInsertTagSwap(tlb, tlb.IRQIn, _track, _param, false, false, true);
                        multipleCmd = true;
                    }
                }

                // Add a swap insert at the end with the last param swap before
                if (!endBlock.IsLastBC && !endBlock.HasSwapAtIRQ(_out))
                {
                    PerformInsertTagSwap(endBlock, _out, _track, swapParam, false, false, true);
                    multipleCmd = true;
                }

                // Proceed remove or add the multiple command
                if (multipleCmd)
                {
                    m_ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged; changes made before the exception are not rolled back
                // here.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Perform an update swap global action
        /// </summary>
        /// <param name="_blocks">The blocks to update</param>
        /// <param name="_param">The swap parameters</param>
        public void PerformUpdateTagSwapGlobal(TleBlock[] _blocks, Byte[] _param)
        {
            try
            {
                Int32 nbOp = 0;
                // The count is taken over the mode manager's selected blocks: each qualifying
                // block adds its existing swap tags plus one for the new insert.
                foreach (TleBlock tlb in this.m_TleModeManager.SelectedBlocks)
                {
                    if (tlb != null && m_model.TimeLine.TrackList[tlb.Track].Type == TleTrackType.SOURCE && !tlb.IsLastBC && tlb.Elem != null && tlb.Elem.TagsSwap != null && tlb.Elem.TagsSwap.Count > 0)
                    {
                        nbOp += tlb.Elem.TagsSwap.Count;
                        nbOp++;
                    }
                }

                // The update is refused when the count reaches MAX_OP or more, before any change.
                if (nbOp >= MAX_OP)
                {
                    m_ITimeLineController.SetError(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TOOMUCHOP"));
                    return;
                }

                PerformTimeLineBackup();

                if (_blocks != null && _blocks.Length > 0)
                {
                    m_model.TimeLine.LastEditedTransition = (TimeCode)_blocks[0].IRQIn.Clone();
                }

                // Delete all the previous tags
                List<TleTagSelection> selectedCCD = new List<TleTagSelection>();
                // All existing swap tags of each given block are gathered for deletion; each
                // block's element and TagsSwap must be non-null here.
                foreach (TleBlock tlb in _blocks)
                {
                    TimelineTag[] tabTag = tlb.Elem.TagsSwap.ToArray();
                    for (Int32 i = 0; i < tabTag.Length; i++)
                    {
                        selectedCCD.Add(new TleTagSelection(tabTag[i], tlb));
                    }
                }

                // The group is multiple when deletions plus inserts exceed 1: one block with no
                // tags gives 1 and no group, one block with 2 tags gives 3.
                Boolean multipleCmd = (selectedCCD.Count + _blocks.Length) > 1;
                // The third argument is true only when there are tags to delete, and the fourth
                // carries the multiple-command flag.
                m_model.DeleteTags(selectedCCD.ToArray(), true, selectedCCD.Count > 0, multipleCmd);

                // first is passed as _undoable to the first insert only when no tags were deleted;
                // otherwise the deletion already started the command list.
                Boolean first = selectedCCD.Count == 0;

                // Insert new ccd global
                for (int i = 0; i < _blocks.Length; i++)
                {
                    TleBlock b = _blocks[i];
                    // Every given block gets the new swap at its own IRQIn.
                    PerformInsertTagSwap(b, b.IRQIn, b.Track, _param, false, first, multipleCmd);
                    first = false;
                }

                if (multipleCmd)
                {
                    // Proceed remove or add the multiple command
                    m_ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
                }
            }

            catch (Exception ex)
            {
                // Exceptions are logged; deletions or inserts already made stay in place.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
    }
}
