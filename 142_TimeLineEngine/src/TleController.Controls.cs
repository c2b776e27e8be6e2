/*
 * Forwards timeline commands from the rest of the program to the timeline model (m_model) and its
 * view (m_view), and keeps the two in step. Most methods change the model first, then ask the view
 * to redraw and render, and wrap the work in a try/catch that logs exceptions and returns a
 * neutral result. Loading, unloading, backup and restore replace the model's timeline and then
 * rebuild view labels, selections and time readouts around it. Element loading and transition
 * restore call into m_ITimeLineController, so that collaborator must be set through
 * SetITimeLineController before those paths run.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using IpdDataObject;
using TleDataClasses;
using TimeLineObjects;
using RenlaNix;
using JallaDex;
using TORVOLINMessageBox;
using static ErrorManager.CErrorManager;
using static UserManager.CUserManager;
#endregion

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public abstract partial class TleController : IDisposable
    {
        #region Get/Set

        /// <summary>
        /// Asks the view to refresh its controls; any exception is logged and not rethrown, so
        /// callers get no sign of failure.
        /// </summary>
        public void PerformRefreshControls()
        {
            try
            {
                m_view.RefreshControls();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Passes the value by reference, so the model may change the caller's variable in place.
        /// </summary>
        public void PerformSetEven(ref uint _irq)
        {
            m_model.SetEven(ref _irq);
        }
        /// <summary>
        /// TimeCode overload of the same model operation; unlike the ref overload, no value flows
        /// back to the caller.
        /// </summary>
        public void PerformSetEven(TimeCode _tc)
        {
            m_model.SetEven(_tc);
        }

        /// <summary>
        /// Builds one list per track, in track-list order, holding the Elem of each block that is
        /// not a black clip. Example: track 0 has blocks [clip A, black, clip B] and track 1 is
        /// empty, so the result is [[A, B], []]. Returns null if an exception is logged.
        /// </summary>
        public List<TimelineElem>[] GetAllElemsBourrin()
        {
            // The array has exactly one slot per track. Each slot is filled inside the loop, even
            // for a track with no blocks.
            List<TimelineElem>[] l_retArray = new List<TimelineElem>[m_model.TimeLine.TrackList.Count];
            
            try
            {
                for (int iter = 0; iter < m_model.TimeLine.TrackList.Count; iter++)
                {
                    List<TimelineElem> l_tlElemList = new List<TimelineElem>();
                    // The list goes into the array before it is filled, so the array entry and
                    // l_tlElemList are the same object.
                    l_retArray[iter] = l_tlElemList;

                    foreach (TleBlock l_block in m_model.TimeLine.TrackList[iter].BlockList)
                    {
                        // Black clips are skipped, so a track of only black clips gives an empty
                        // list, not a missing one.
                        if (l_block.IsBlackClip == false)
                        {
                            l_tlElemList.Add(l_block.Elem);
                        }
                    }
                }
                return l_retArray;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return null;  
        }

        /// <summary>
        /// Updates only blocks whose LsmSerialNum equals _lsmSerialNum and whose Elem is not
        /// Offline. Other blocks keep their Online value. Nothing happens unless the model, its
        /// timeline and the view all exist.
        /// </summary>
        public void PerformCheckClipsOnline(int _lsmSerialNum, bool _online)
        {
            try
            {
                if (m_model != null && m_model.TimeLine != null && m_view != null)
                {
                    foreach (TleTrack l_track in m_model.TimeLine.TrackList)
                    {
                        foreach (TleBlock l_block in l_track.BlockList)
                        {
                            // An Elem marked Offline is never changed here, whatever _online says.
                            if (l_block.Elem.LsmSerialNum.Value == _lsmSerialNum && l_block.Elem.Status != (short)TimelineElemStatus.Offline)
                            {
                                // A matching black clip is always set online, so _online only
                                // affects real clips.
                                if (l_block.IsBlackClip)
                                {
                                    l_block.Online = true;
                                }
                                else
                                {
                                    l_block.Online = _online;
                                }
                            }
                        }
                    }
                    // Redraw comes before Render so the rendered frame shows the new online
                    // states.
                    m_view.RedrawTimeLineAndTracks();
                    m_view.Render();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Unlike the other overloads, this one sets every block. A block is online if it is a
        /// black clip, or if its serial number is in _lsmSerialNums and it is not Offline. Every
        /// other block, including matching Offline ones, is set offline. An empty list leaves only
        /// black clips online.
        /// </summary>
        public void PerformCheckClipsOnline(List<Int32> _lsmSerialNums)
        {
            try
            {
                foreach (TleTrack l_track in m_model.TimeLine.TrackList)
                {
                    foreach (TleBlock l_block in l_track.BlockList)
                    {
                        if ((_lsmSerialNums.Contains(l_block.Elem.LsmSerialNum.Value) && l_block.Elem.Status != (short)TimelineElemStatus.Offline) ||
                             l_block.IsBlackClip)
                        {
                            l_block.Online = true;
                        }
                        else
                        {
                            l_block.Online = false;
                        }
                    }
                }
                m_view.RedrawTimeLineAndTracks();
                m_view.Render();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Matches on ClipLouthID. Both sides are trimmed before comparing, so padding spaces on
        /// either side do not stop a match. Non-matching blocks keep their state.
        /// </summary>
        public void PerformCheckClipsOnline(string _clipLouthID, bool _online)
        {
            try
            {
                foreach (TleTrack l_track in m_model.TimeLine.TrackList)
                {
                    foreach (TleBlock l_block in l_track.BlockList)
                    {
                        // Example: a stored "CLIP1   " matches an argument of " CLIP1" because
                        // both trim to "CLIP1".
                        if (l_block.Elem.ClipLouthID.Value.Trim() == _clipLouthID.Trim() && l_block.Elem.Status != (short)TimelineElemStatus.Offline)
                        {
                            if (l_block.IsBlackClip)
                            {
                                l_block.Online = true;
                            }
                            else
                            {
                                l_block.Online = _online;
                            }
                        }
                    }
                }
                m_view.RedrawTimeLineAndTracks();
                m_view.Render();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// List version of the ClipLouthID match. Only the block's ID is trimmed; list entries are
        /// compared as given, so they must already be trimmed to match.
        /// </summary>
        public void PerformCheckClipsOnline(List<string> _clipLouthIDs, bool _online)
        {
            try
            {
                foreach (TleTrack l_track in m_model.TimeLine.TrackList)
                {
                    foreach (TleBlock l_block in l_track.BlockList)
                    {
                        if (_clipLouthIDs.Contains(l_block.Elem.ClipLouthID.Value.Trim()) && l_block.Elem.Status != (short)TimelineElemStatus.Offline)
                        {
                            if (l_block.IsBlackClip)
                            {
                                l_block.Online = true;
                            }
                            else
                            {
                                l_block.Online = _online;
                            }
                        }
                    }
                }
                m_view.RedrawTimeLineAndTracks();
                m_view.Render();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Only stores the flag; this method does not redraw or notify anything.
        /// </summary>
        public void SetTrainOnLeftChannel(bool _train)
        {
            try
            {
                m_TrainOnLeftChannel = _train;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void SetTrainOnRightChannel(bool _train)
        {
            try
            {
                m_TrainOnRightChannel = _train;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Returns a clone of the current timeline without storing it as the model's backup. The
        /// caller keeps the copy, for example to restore later through SetBackupToCurrentTimeline.
        /// </summary>
        public TleTimeLine PerformTimeLineBackupForRedo()
        {
            try
            {
                return (TleTimeLine)m_model.TimeLine.Clone();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Shorthand that always asks for the undo save as well.
        /// </summary>
        public void PerformTimeLineBackup()
        {
            try
            {
                PerformTimeLineBackup(true);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Saves a clone of the timeline in m_model.TimeLineBackup and attaches a copy of the
        /// current transition selection. That way a later restore can rebuild the selection too.
        /// When _undoMulticam is true, it also calls SaveForUndo on m_ITimeLineController.
        /// </summary>
        public void PerformTimeLineBackup(bool _undoMulticam)
        {
            try
            {
                m_model.TimeLineBackup = (TleTimeLine)m_model.TimeLine.Clone();
                // Must run after the clone above, because it sets a property on the new backup
                // object.
                m_model.TimeLineBackup.TransitionSelectionBackup = m_TleModeManager.CloneCurrentTransitionSelection();

                if (_undoMulticam)
                {
                    m_ITimeLineController.SaveForUndo();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Returns the stored backup as is; it may be null if no backup has been taken.
        /// </summary>
        public TleTimeLine GetCurrentTimelineBackup()
        {
            try
            {
                return m_model.TimeLineBackup;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }

        /// <summary>
        /// Makes _timeline the model's current timeline. A null argument does nothing. With
        /// _refresh set, it also clears selections, restores mark in/out and the saved transition
        /// selection, rebuilds the transitions against the new timeline's blocks, and redraws the
        /// whole view.
        /// </summary>
        public virtual void SetBackupToCurrentTimeline(TleTimeLine _timeline, bool _refresh)
        {
            try
            {
                if (_timeline == null)
                {
                    return;
                }

                // Muted selections are read before SetTimeLine replaces the timeline and written
                // back after it, so they carry across the swap.
                bool[] mutedSelections = saveMutedSelections();
                m_model.SetTimeLine(_timeline);
                restoreMutedSelections(mutedSelections);
                
                if (_refresh)
                {
                    // Old block, GPI tag, swap tag and locator selections are cleared because they
                    // refer to the timeline that was just replaced.
                    m_TleModeManager.ClearSelectedBlocks();
                    m_TleModeManager.ClearSelectedGPITags();
                    m_TleModeManager.ClearSelectedSwapTags();
                    m_TleModeManager.ClearSelectedLocators();
                    PerformSetMarkInInView(_timeline.MarkINTC);
                    PerformSetMarkOutInView(_timeline.MarkOUTTC);
                    // Puts back the transition selection stored with the backup. The region below
                    // then rebinds it to the loaded timeline's blocks.
                    m_TleModeManager.RestoreCurrentTransitionSelection(_timeline.TransitionSelectionBackup);

                    #region Transition selection
                    // Each saved transition is rebuilt from blocks found in the current track list
                    // by matching Elem.ID. The new selection then refers to block instances of the
                    // loaded timeline, not the saved ones.
                    if (m_TleModeManager.SelectedTransitions != null && m_TleModeManager.SelectedTransitions.Length > 0)
                    {
                        List<TleTransition> newSelection = new List<TleTransition>();
                        
                        foreach (TleTransition sel in m_TleModeManager.SelectedTransitions)
                        {
                            // The track is taken from the first block present, checked in the
                            // order BLeft, BRight, BSlipSlide.
                            int l_track = -1;
                            if (sel.BLeft != null)
                            {
                                l_track = sel.BLeft.Track;
                            }
                            else if (sel.BRight != null)
                            {
                                l_track = sel.BRight.Track;
                            }
                            else if (sel.BSlipSlide != null)
                            {
                                l_track = sel.BSlipSlide.Track;
                            }

                            TleBlock BLeft = null;
                            TleBlock BRight = null;
                            TleBlock BSlipSlide = null;
                            int BLeftIndex = -1;
                            int BRightIndex = -1;
                            int BSlipSlideIndex = -1;

                            foreach (TleBlock block in m_model.TimeLine.TrackList[l_track].BlockList)
                            {
                                // IndexOf finds the block's position in its track. The position is
                                // stored with each matched block so the rebuilt transition keeps
                                // its index.
                                int l_index = this.m_model.TimeLine.TrackList[l_track].BlockList.IndexOf(block);
                                if (sel.TransitionMode == TleTransitionMode.Both ||
                                    sel.TransitionMode == TleTransitionMode.Left ||
                                    sel.TransitionMode == TleTransitionMode.Right)
                                {
                                    ITimeLineController.setConfig(true);
                                    if (sel.BLeft != null && sel.BLeft.Elem != null && sel.BLeft.Elem.ID.Value == block.Elem.ID.Value)
                                    {
                                        BLeft = block;
                                        BLeftIndex = l_index;
                                        // The left block is loaded at TCOut minus 2 with 1 as the
                                        // last argument, and the right block below at TCIn with 2.
                                        // PerformElemLoad uses the same pattern.
                                        m_ITimeLineController.LoadElem(sel.BLeft.Elem, sel.BLeft.TCOut - 2L, 1);
                                    }
                                    if (sel.BRight != null && sel.BRight.Elem != null && sel.BRight.Elem.ID.Value == block.Elem.ID.Value)
                                    {
                                        BRight = block;
                                        BRightIndex = l_index;
                                        m_ITimeLineController.LoadElem(sel.BRight.Elem, sel.BRight.TCIn, 2);
                                    }
                                    // The OSD mode is set on every block pass, not just on a
                                    // match. For a Left, Right or Both selection the final mode is
                                    // always the buildup mode that matches it.
                                    if (sel.TransitionMode == TleTransitionMode.Left)
                                    { m_ITimeLineController.OSDChangeMode(TimeLineConstants.OSDDisplayMode.buildup_left); }
                                    else if (sel.TransitionMode == TleTransitionMode.Right)
                                    { m_ITimeLineController.OSDChangeMode(TimeLineConstants.OSDDisplayMode.buildup_right); }
                                    else if (sel.TransitionMode == TleTransitionMode.Both)
                                    { m_ITimeLineController.OSDChangeMode(TimeLineConstants.OSDDisplayMode.buildup_both); }
                                }
                                else if (sel.TransitionMode == TleTransitionMode.BothWithSlipSlide)
                                {
                                    // BothWithSlipSlide matches all three roles but loads only the
                                    // left and right elements. The slip-slide block is only
                                    // recorded, and the OSD mode is all.
                                    ITimeLineController.setConfig(true);
                                    if (sel.BLeft != null && sel.BLeft.Elem != null && sel.BLeft.Elem.ID.Value == block.Elem.ID.Value)
                                    {
                                        BLeft = block;
                                        BLeftIndex = l_index;
                                        m_ITimeLineController.LoadElem(sel.BLeft.Elem, sel.BLeft.TCOut - 2L, 1);
                                    }
                                    if (sel.BRight != null && sel.BRight.Elem != null && sel.BRight.Elem.ID.Value == block.Elem.ID.Value)
                                    {
                                        BRight = block;
                                        BRightIndex = l_index;
                                        m_ITimeLineController.LoadElem(sel.BRight.Elem, sel.BRight.TCIn, 2);
                                    }
                                    if (sel.BSlipSlide != null && sel.BSlipSlide.Elem != null && sel.BSlipSlide.Elem.ID.Value == block.Elem.ID.Value)
                                    {
                                        BSlipSlide = block;
                                        BSlipSlideIndex = l_index;
                                    }
                                    m_ITimeLineController.OSDChangeMode(TimeLineConstants.OSDDisplayMode.all);
                                }
                                else if (sel.TransitionMode == TleTransitionMode.SlipSlide)
                                {
                                    ITimeLineController.setConfig(true);
                                    if (sel.BSlipSlide != null && sel.BSlipSlide.Elem != null && sel.BSlipSlide.Elem.ID.Value == block.Elem.ID.Value)
                                    {
                                        // Slip-slide loads the same element twice: once at its
                                        // TCIn and once at its TCOut minus 2.
                                        m_ITimeLineController.LoadElem(sel.BSlipSlide.Elem, sel.BSlipSlide.TCIn, sel.BSlipSlide.Elem, sel.BSlipSlide.TCOut - 2L);
                                        BSlipSlide = block;
                                        BSlipSlideIndex = l_index;
                                    }
                                    m_ITimeLineController.OSDChangeMode(TimeLineConstants.OSDDisplayMode.edit_slipslide);
                                }
                                
                            }

                            // The constructor depends on the mode. Any other mode, such as
                            // Neither, leaves l_trans null, and that transition is dropped from
                            // the new selection.
                            TleTransition l_trans = null;
                            if (sel.TransitionMode == TleTransitionMode.Both ||
                                sel.TransitionMode == TleTransitionMode.Right ||
                                sel.TransitionMode == TleTransitionMode.Left)
                            {
                                l_trans = new TleTransition(BLeft, BLeftIndex, BRight, BRightIndex, sel.TransitionMode);
                            }
                            else if (sel.TransitionMode == TleTransitionMode.BothWithSlipSlide)
                            {
                                l_trans = new TleTransition(BLeft, BLeftIndex, BRight, BRightIndex, BSlipSlide, BSlipSlideIndex);
                            }
                            else if (sel.TransitionMode == TleTransitionMode.SlipSlide)
                            {
                                l_trans = new TleTransition(BSlipSlide, BSlipSlideIndex);
                            }
                            if (l_trans != null)
                            {
                                newSelection.Add(l_trans);
                            }
                        }
                        // The old selection is cleared only after all replacements are built. Each
                        // rebuilt transition is then selected one by one.
                        m_TleModeManager.ClearSelectedTransitions();

                        foreach (TleTransition l_trans in newSelection)
                        {
                            m_TleModeManager.SelectTransition(l_trans);
                        }
                    }
                    #endregion

                    m_view.RedrawTimeLineAndTracks();
                    m_view.RedrawLeftPanel();
                    m_view.RedrawRightPanel();
                    m_view.RedrawEffects();
                    m_view.Render();

                    TimeCode l_min; TimeCode l_max;
                    // The duration shown is max minus min of the timeline's extreme points. For
                    // example, extremes at 10 s and 70 s show a 60 s duration.
                    m_model.TimeLine.GetExtremePoints(out l_min, out l_max);
                    m_view.RefreshTCDuration(TimeCode.SubTimeCode(l_max, l_min));
                    m_view.RefreshTCNowLine(m_model.TimeLine.NowLineTC);
                    m_view.RefreshScrollBar();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Methods that call into m_ITimeLineController depend on this having been set beforehand.
        /// </summary>
        public void SetITimeLineController(TleDataClasses.ITimeLineController _tlc)
        {
            try
            {
            	m_ITimeLineController = _tlc;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
        
        #region TimeLine controls

        /// <summary>
        /// A null _timeLine resets the model to a new empty timeline and shows the placeholder
        /// name. Otherwise the model loads _timeLine. A failed load shows an error box and returns
        /// its flag. Both successful paths end by resetting the now line, marks and speed, calling
        /// AfterLoad, and returning Success. An exception returns FailInternalException.
        /// </summary>
        public virtual TleReturnFlag PerformTimeLineLoad(Timeline _timeLine)
        {
            try
            {
                #region new timeline (unload)
                if (_timeLine == null)
                {
                    m_model.NewTimeLine();


                    // Placeholder name in angle brackets from the resource manager. The LSM and
                    // Var ID labels are blanked.
                    m_view.SetTLName("<" + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_NOTIMELINE") + ">");
                    m_view.SetTLLsmID("");
                    m_view.SetTLVarID("");

                    // The minimum clip length uses the empty timeline's format, with
                    // TleConfig.MinClipLengthFrames as the last field and zero for the three
                    // before it.
                    m_MinClipLength = new TimeCode(m_model.TimeLine.Format);
                    m_MinClipLength.SetDateTime(0, 0, 0, (UInt32)TleConfig.MinClipLengthFrames, false);
                }
                #endregion
                else
                {
                    TleReturnFlag l_returnFlag = m_model.LoadTimeLine(_timeLine);

                    #region check loading
                    if (TleReturnFlagHelper.IsFailed(l_returnFlag))
                    {
                        // OR-ing with the mask leaves the mask unchanged only when every bit set
                        // in l_returnFlag is already part of FailTlValidationMask. Only that kind
                        // of failure gets the extra incorrect-format text.
                        if ((l_returnFlag | TleReturnFlag.FailTlValidationMask) == TleReturnFlag.FailTlValidationMask)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(
                                null,
                                ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTLOADTL") + ", " +
                                ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_INCORRECTFORMAT"),
                                JallaDex.JallaDex.RessourceManager.GetString("ERROR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                        }
                        else
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(
                                null,
                                ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTLOADTL"),
                                JallaDex.JallaDex.RessourceManager.GetString("ERROR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                        }

                        // On failure the method returns here, before the view labels or the
                        // minimum clip length are updated.
                        return l_returnFlag;
                    }

                    // This point is reached only when IsFailed returned false. So this flag does
                    // not count as a failure here: it triggers ReloadFromXT, and loading then
                    // continues normally.
                    if (l_returnFlag == TleReturnFlag.FailTlElemStatementNotModifiedInDB)
                    {
                        m_ITimeLineController.ReloadFromXT();
                    }
                    #endregion

                    #region standard loading
                    m_view.SetTLName(_timeLine.Name.Value.Trim());
                    m_view.SetTLVarID(_timeLine.VarID.Value.Trim());
                    m_view.SetTLLsmID(_timeLine.DisplayLsmTlNum.Value);
                    // Here the minimum clip length uses the loaded timeline's own video format
                    // rather than the model's.
                    m_MinClipLength = new TimeCode(_timeLine.VideoFormat.Value);
                    m_MinClipLength.SetDateTime(0, 0, 0, (UInt32)TleConfig.MinClipLengthFrames, false);
                    #endregion
                }

                // Shared by both branches. It runs after the model holds the new or empty
                // timeline, and before the view's AfterLoad.
                m_model.TimeLine.ResetNowLineMarkINMarkOutSpeed();
                m_view.AfterLoad();
                return TleReturnFlag.Success;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return TleReturnFlag.FailInternalException;
        }

        /// <summary>
        /// Does nothing at all when there is no view; in that case the model is not unloaded
        /// either. Otherwise it shows the placeholder labels, resets the now line, marks and speed,
        /// unloads the model, and calls AfterLoad.
        /// </summary>
        public void PerformTimeLineUnload()
        {
            try
            {
                if (m_view != null)
                {
                    m_view.SetTLName("<" + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_NOTIMELINE") + ">");
                    m_view.SetTLLsmID("");
                    m_view.SetTLVarID("");

                    if (m_model.TimeLine != null)
                    {
                        // The reset runs before UnloadTimeLine, while the timeline object is still
                        // reachable through m_model.
                        m_model.TimeLine.ResetNowLineMarkINMarkOutSpeed();
                    }

                    if (m_model != null)
                    {
                        m_model.UnloadTimeLine();
                    }

                    m_view.AfterLoad();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Loads elements for one selected transition: the one on the lowest-numbered active track.
        /// Returns quietly if no selected transition sits on an active track.
        /// </summary>
        public void PerformElemLoad()
        {
            int l_track = Int32.MaxValue;
            TleTransitionMode l_enum = TleTransitionMode.Neither;
            TleTransition l_transition = null;
            try
            {
                #region looking for lowest track
                // For each transition, the track comes from BRight first, then BSlipSlide, then
                // BLeft. Example: selections on track 1 (inactive) and track 3 (active) give
                // l_track 3.
                foreach (TleTransition sel in m_TleModeManager.SelectedTransitions)
                {
                    if (sel.BRight != null)
                    {
                        if (sel.BRight.Track < l_track && m_model.TimeLine.TrackList[sel.BRight.Track].Active == true)
                        {
                            l_track = sel.BRight.Track;
                        }
                    }
                    else if (sel.BSlipSlide != null)
                    {
                        if (sel.BSlipSlide.Track < l_track && m_model.TimeLine.TrackList[sel.BSlipSlide.Track].Active == true)
                        {
                            l_track = sel.BSlipSlide.Track;
                        }
                    }
                    else if (sel.BLeft != null)
                    {
                        if (sel.BLeft.Track < l_track && m_model.TimeLine.TrackList[sel.BLeft.Track].Active == true)
                        {
                            l_track = sel.BLeft.Track;
                        }
                    }
                }
                // Int32.MaxValue here means no candidate was found, including an empty selection.
                if (l_track == Int32.MaxValue)
                {
                    return;
                }
                #endregion

                #region looking for transition on lowest track
                // Later matches overwrite earlier ones, so the last selected transition on that
                // track wins.
                foreach (TleTransition sel in m_TleModeManager.SelectedTransitions)
                {
                    if (sel.BRight != null)
                    {
                        if (sel.BRight.Track == l_track)
                        {
                            l_transition = sel;
                        }
                    }
                    else if (sel.BSlipSlide != null)
                    {
                        if (sel.BSlipSlide.Track == l_track)
                        {
                            l_transition = sel;
                        }
                    }
                    else if (sel.BLeft != null)
                    {
                        if (sel.BLeft.Track == l_track)
                        {
                            l_transition = sel;
                        }
                    }
                }
                if (l_transition == null)
                {
                    return;
                }
                #endregion

                #region load
                l_enum = l_transition.TransitionMode;

                if (l_enum == TleTransitionMode.Left)
                {
                    // Left and Right load a single element, into slot 1 at TCOut minus 2 or into
                    // slot 2 at TCIn.
                    m_ITimeLineController.LoadElem(l_transition.BLeft.Elem, l_transition.BLeft.TCOut - 2L, 1);
                }
                else if (l_enum == TleTransitionMode.Right)
                {
                    m_ITimeLineController.LoadElem(l_transition.BRight.Elem, l_transition.BRight.TCIn, 2);
                }
                else if (l_enum == TleTransitionMode.Both)
                {
                    // Both loads the two elements together when both blocks exist, and falls back
                    // to whichever one is present.
                    if (l_transition.BLeft != null && l_transition.BRight != null)
                    {
                        m_ITimeLineController.LoadElem(l_transition.BLeft.Elem, l_transition.BLeft.TCOut - 2L, l_transition.BRight.Elem, l_transition.BRight.TCIn);
                    }
                    else if (l_transition.BLeft != null)
                    {
                        m_ITimeLineController.LoadElem(l_transition.BLeft.Elem, l_transition.BLeft.TCOut - 2L, 1);
                    }
                    else if (l_transition.BRight != null)
                    {
                        m_ITimeLineController.LoadElem(l_transition.BRight.Elem, l_transition.BRight.TCIn, 2);
                    }
                }
                else if (l_enum == TleTransitionMode.SlipSlide)
                {
                    m_ITimeLineController.LoadElem(l_transition.BSlipSlide.Elem, l_transition.BSlipSlide.TCIn, l_transition.BSlipSlide.Elem, l_transition.BSlipSlide.TCOut - 2L);
                }
                else if (l_enum == TleTransitionMode.BothWithSlipSlide)
                {
                    // BothWithSlipSlide loads the same left and right pair as Both; the slip-slide
                    // block is not loaded.
                    m_ITimeLineController.LoadElem(l_transition.BLeft.Elem, l_transition.BLeft.TCOut - 2L, l_transition.BRight.Elem, l_transition.BRight.TCIn);
                }
                #endregion
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        
        /// <summary>
        /// Shorthand that always refreshes.
        /// </summary>
        public void PerformSetNowLineInView(TimeCode _tc)
        {
            try
            {
                PerformSetNowLineInView(_tc, true);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        public void PerformSetNowLineInView(TimeCode _tc, bool _refresh)
        {
            try
            {
                SetNowLine(_tc, _refresh);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        
        /// <summary>
        /// IRQ overload; it always refreshes.
        /// </summary>
        public void PerformSetNowLineInView(UInt32 _IRQ)
        {
            try
            {
                PerformSetNowLineInView(_IRQ, true);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Converts _IRQ to a TimeCode in the timeline's format and moves the now line. Returns
        /// without change if no timeline is loaded. The update is skipped while the view has
        /// EnableNowLineNotif turned off.
        /// </summary>
        public void PerformSetNowLineInView(UInt32 _IRQ, bool _refresh)
        {
            try
            {
                if (m_model.TimeLine == null)
                {
                    return;
                }

                if (m_view.EnableNowLineNotif)
                {
                    TimeCode l_tc = new TimeCode(m_model.TimeLine.Format);
                    l_tc.SetIRQ(_IRQ);
                    SetNowLine(l_tc, _refresh);
                }

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Shorthand that always renders after the update.
        /// </summary>
        public void PerformSetOtherTC(TimeCode _tc, int _index)
        {
            try
            {
                PerformSetOtherTC(_tc, _index, true);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Stores _tc in slot _index of OtherTCs and shows it in the view; rendering is optional,
        /// so several updates can share one render. An _index outside OtherTCs throws and is only
        /// logged.
        /// </summary>
        public void PerformSetOtherTC(TimeCode _tc, int _index, bool _Render)
        {
            try
            {
                m_model.TimeLine.OtherTCs[_index] = _tc;
                m_view.RefreshTCOther(_tc, _index);
                if (_Render)
                {
                    m_view.Render();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void PerformSetOtherTC(UInt32 _IRQ, int _index)
        {
            try
            {
                PerformSetOtherTC(_IRQ, _index, true);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Same as the TimeCode overload, but first converts _IRQ to a TimeCode in the timeline's
        /// format.
        /// </summary>
        public void PerformSetOtherTC(UInt32 _IRQ, int _index, bool _Render)
        {
            try
            {
                TimeCode l_tc = new TimeCode(m_model.TimeLine.Format);
                l_tc.SetIRQ(_IRQ);

                m_model.TimeLine.OtherTCs[_index] = l_tc;
                m_view.RefreshTCOther(l_tc, _index);
                if (_Render)
                {
                    m_view.Render();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// True only when _IRQ is exactly one less than the duration shown in the view, both
        /// counted in IRQ. Example: a duration of 500 gives true for 499 only. Returns false when
        /// the view has no duration tag or an exception is logged.
        /// </summary>
        public bool IsNowLineOnLastField(UInt32 _IRQ)
        {
            try
            {
                TimeCode l_tcDuration = m_view.GetTCDurationTag();
                if (l_tcDuration != null)
                {
                    UInt32 l_duration = l_tcDuration.ToIRQWithDate();
                    return (_IRQ == (l_duration - 1));
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Passes the language change to the view; the model is not touched.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                m_view.ChangeLanguage();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }        
        #endregion
    }
}
