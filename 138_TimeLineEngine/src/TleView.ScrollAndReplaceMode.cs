/*
 * Drives the timeline view's horizontal scroll bar and zoom track bar, rebuilds the view's state
 * after a timeline is loaded, switches replace mode on and off, checks marks and channel before
 * handing a replace command to the controller, and builds the text drawn on clip blocks. Several
 * public entry points (ResetScrollBar, ToggleInsertMode, RefreshScrollBar, RefreshAll) do not
 * touch controls themselves but hand a delegate to RenlaNix.StaticMatrixFunction.DoBeginInvoke.
 * The methods share m_model.TimeLine, m_TleZoom, m_ReplaceSettings and hScrollBar1. AfterLoad sets
 * them up in a fixed order: zoom before scroll range, graphics before drawing. Every method
 * catches its own exceptions and logs them under m_LogType instead of passing them to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using TleDataClasses;
using TimeLineObjects;


using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public partial class TleView : UserControl, TimeLine.ITimeLineChild, TleDataClasses.ITLEView
    {
        /// <summary>
        /// Moves the scroll bar back to its start by handing I_ResetScrollBar to DoBeginInvoke
        /// rather than writing the value here, so any exception raised when the value is set is
        /// logged by I_ResetScrollBar's own handler.
        /// </summary>
        public void ResetScrollBar()
        {
            try
            {
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(I_ResetScrollBar));
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        private void I_ResetScrollBar()
        {
            try
            {
                // Writes 0 directly rather than hScrollBar1.Minimum; a WinForms scroll bar accepts
                // only values between Minimum and Maximum, and an out-of-range write ends up in
                // the catch below.
                hScrollBar1.Value = 0;
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Called with the scroll direction; the timer is stopped first so each call begins a fresh
        /// run. When the scroll bar is disabled, the timer stays stopped and m_ScrollLeft keeps its
        /// previous direction.
        /// </summary>
        internal void RestartScrollTimer(bool _left)
        {
            try
            {
                if (timerScroll.Enabled)
                {
                    timerScroll.Stop();
                }
                if (hScrollBar1.Enabled)
                {
                    m_ScrollLeft = _left;
                    timerScroll.Start();
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        #region ITimeLineChild Members

        /// <summary>
        /// Does not toggle anything itself; it passes DoToggleInsertOverwriteWithoutClick to
        /// DoBeginInvoke.
        /// </summary>
        public void ToggleInsertMode()
        {
            try
            {
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(DoToggleInsertOverwriteWithoutClick));
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Rebuilds per-timeline view state after a load, in this order: audio ranges, zoom,
        /// replace settings, selection and graphics, timecode displays, scroll range, then the E2A
        /// panel and a final redraw. With no timeline it still clears the displays and initialises
        /// the zoom with the PAL constant.
        /// </summary>
        public void AfterLoad()
        {
            try
            {
                // Update controller on model existence
                if (m_model.TimeLine != null)
                {
                    // Force refresh of debug tracks
                    SetDebugTracks(m_model.TimeLine);

                    // The array is rebuilt only when it is missing or its length differs from the
                    // track count; per-track ranges survive a reload with the same count. Example:
                    // 4 ranges kept, then a timeline with 6 tracks arrives, so a new 6-entry array
                    // is filled entirely with TleConfig.AudioDefaultRange.
                    if (m_AudioRangesPerTrack == null || (m_AudioRangesPerTrack != null && m_model.TimeLine.TrackList.Count != m_AudioRangesPerTrack.Length))
                    {
                        m_AudioRangesPerTrack = new System.Drawing.Point[m_model.TimeLine.TrackList.Count];
                        for (int i = 0; i < m_model.TimeLine.TrackList.Count; i++)
                        {
                            m_AudioRangesPerTrack[i] = m_controller.TleConfig.AudioDefaultRange;
                        }
                    }

                    // Init zoom
                    m_TleZoom.InitZoom(m_model.TimeLine.Format);

                    // The array has one entry per track of any type, but it is filled by video
                    // slot. The n-th track returned by GetTracksByType(Video) fills entry n with
                    // GetSwapElement of its begin and mid values, so entries past the number of
                    // video tracks stay null.
                    int refBegin, refMid, refEnd;
                    byte[][] refRefAudioEssencePresent = new byte[m_model.TimeLine.TrackList.Count][];
                    List<int> tracksVideo = m_model.TimeLine.GetTracksByType(TleTrackType.Video);
                    int videoTrackSlot = 0;

                    foreach (int track in tracksVideo)
                    {
                        TleModel.GetTrackMonos(track, out refBegin, out refMid, out refEnd);
                        refRefAudioEssencePresent[videoTrackSlot] = TleModel.GetSwapElement(refBegin, refMid);
                        videoTrackSlot++;
                    }

                    // Update Replace settings
                    if (ReplaceForm.InitDefaultSettings(tracksVideo, m_model.TimeLine.Format, refRefAudioEssencePresent, m_FirstRun))
                    {
                        // Defaults replace m_ReplaceSettings only when InitDefaultSettings returns
                        // true; otherwise the settings from before the load are kept. m_FirstRun
                        // is true only for the first load that has a timeline.
                        m_ReplaceSettings = ReplaceForm.DefaultSettings;
                    }
                    m_FirstRun = false;
                    // Runs whether or not the defaults were taken, so the current
                    // m_ReplaceSettings are always reapplied after a load.
                    SetReplaceSettings();

                    // OtherTC
                    m_model.TimeLine.OtherTCs = new TimeCode[2];

                    // Update groupchanel
                    m_model.RebuildGCList();
                }
                else
                {
                    // Force refresh of debug tracks
                    SetDebugTracks(null);

                    // Init zoom
                    m_TleZoom.InitZoom((byte)RenlaNix.CIPRemoteConstants.LSM_Video.PAL);
                }

                // Reset to -1 on every load, with or without a timeline.
                m_DownTrackForFilter = -1;

                // Update synchro tracks
                m_controller.ITimeLineController.selectTrack(m_controller.GetFirstSelectedTracks());
                // Queues a reset of the scroll position before the new scroll range is computed
                // further down by RefreshScrollBar.
                ResetScrollBar();

                // Refresh view : selection, graphics and display
                PerformClearSelectedAndRefresh();
                // Graphics are rebuilt before RefreshAll and the later redraws, because those draw
                // through m_Graphics and m_TleGraphics.
                ReinitGraphics();
                RefreshAll();

                if (m_model.TimeLine != null)
                {
                    TimeCode firstTC, lastTC;
                    m_model.TimeLine.GetExtremePoints(out firstTC, out lastTC);
                    // The duration shown is lastTC minus firstTC from GetExtremePoints. The mark
                    // displays are cleared in both branches, and the now-line display is cleared
                    // only when there is no timeline.
                    RefreshTCDuration(TimeCode.SubTimeCode(lastTC, firstTC));
                }
                else
                {
                    RefreshTCDuration(null);
                    RefreshTCNowLine(null);
                }
                RefreshTCMarkIn(null);
                RefreshTCMarkOut(null);
                // Comes after InitZoom, because RefreshScrollBar sizes the bar from
                // m_TleZoom.GetCurrentZoomInterval().
                RefreshScrollBar();

                // Update logger track
                if (m_FullTrack != -1 && m_FullTrackMode == TleFullTrackMode.Track)
                {
                    // Audio levels are reapplied only in Track full-track mode with a track set;
                    // m_FullTrack of -1 skips it.
                    SetAudioLevelsTrackMode(m_FullTrack);
                }

                // Update E2APanel
                if (m_E2APanel != null)
                {
                    // -1 is kept for both numbers when the panel had no reference, so a newly
                    // loaded timeline with a reference is compared against -1.
                    short LsmTimeLineNumOld = -1;
                    int LsmSerialNumOld = -1;
                    bool committed = false;
                    if (m_E2APanel.TimeLineReference != null && m_E2APanel.TimeLineReference.TimeLineReference != null)
                    {
                        LsmTimeLineNumOld = m_E2APanel.TimeLineReference.TimeLineReference.LsmTimeLineNum.Value;
                        LsmSerialNumOld = m_E2APanel.TimeLineReference.TimeLineReference.LsmSerialNum.Value;
                    }

                    // The panel's reference is replaced only after the old numbers have been
                    // copied; they could not be read afterwards.
                    m_E2APanel.TimeLineReference = m_model.TimeLine;

                    if (m_model.TimeLine != null && m_model.TimeLine.TimeLineReference != null)
                    {
                        // Commits when either the timeline number or the serial number changed.
                        // Example: the panel showed timeline 3 with serial 7 and the new load is
                        // timeline 3 with serial 8, so the serial differs and
                        // PerformTimeLineCommit runs.
                        if (LsmTimeLineNumOld != m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value ||
                            LsmSerialNumOld != m_model.TimeLine.TimeLineReference.LsmSerialNum.Value)
                        {
                            m_E2APanel.ZoomReference = m_TleZoom;
                            E2ASetCommitColor(true, TimeCode.MaxValue);
                            m_controller.PerformTimeLineCommit();
                            committed = true;
                        }
                    }

                    // Reached when there is no timeline, no reference, or the same timeline and
                    // serial as before. The commit colour then comes from E2AStuff's uncommitted
                    // state, and ProcessTimeLine runs instead of a commit.
                    if (!committed)
                    {
                        m_E2APanel.ZoomReference = m_TleZoom;
                        E2ASetCommitColor(IpEditTLEController.E2AStuff.HasUncommitedElements,
                                          IpEditTLEController.E2AStuff.SmallestUncommitedTC);
                        m_controller.ProcessTimeLine();
                    }
                }

                // update graphics
                RedrawTimeLineAndTracks();
                RedrawLeftPanel();
                RedrawRightPanel();
                Render();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Turns replace mode on or off. It sets the mode flag, disables every control tagged
        /// "REPLACE" while the mode is on and re-enables them when it is off, and redraws in both
        /// cases.
        /// </summary>
        private void SetReplaceMode(bool _start)
        {
            try
            {
                m_controller.TleModeManager.IsReplaceMode = _start;
                RecursiveSetEnabled(this, "REPLACE", !_start);
                if (_start)
                {
                    // On start, the stop timecode is cleared and now-line notifications are
                    // temporarily disabled through TempDisableNLNotif.
                    SetStopReplaceTC(null);
                    TempDisableNLNotif();
                }
                else
                {
                    // On end, the scroll range is recomputed, and the current value is then kept
                    // within the last full screen.
                    RefreshScrollBar();
                    // case scrollbar at max
                    if(hScrollBar1.Value > (hScrollBar1.Maximum - hScrollBar1.LargeChange))
                    {
                        // Example: Maximum 10000 and LargeChange 2000 with Value 9000 give a new
                        // Value of 8000, the highest start that still fills a whole screen.
                        hScrollBar1.Value = hScrollBar1.Maximum - hScrollBar1.LargeChange;
                    }
                }

                RedrawTimeLineAndTracks();
                Render();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        public void SetStopReplaceTC(TimeCode _tc)
        {
            try
            {
                m_StopReplaceTC = _tc;
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Acts only while replace mode is on, so calling it again once the mode is off changes
        /// nothing.
        /// </summary>
        public void EndReplaceMode()
        {
            try
            {
                // <REPLACE>
                if (m_controller.TleModeManager.IsReplaceMode)
                {
                    SetReplaceMode(false);
                    RedrawTimeLineAndTracks();
                    Render();
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Acts only while replace mode is off. Trim mode is left first when transitions are
        /// selected, then the mode is switched on and the channels menu is disabled.
        /// </summary>
        public void StartReplaceMode()
        {
            try
            {
                // <REPLACE>
                if (!m_controller.TleModeManager.IsReplaceMode)
                {
                    if (m_controller.TleModeManager.SelectedTransitions.Length > 0)
                    {
                        m_controller.LeaveTrimMode();
                    }

                    SetReplaceMode(true);
                    m_controller.ITimeLineController.enableChannelsMenu(false);
                    RedrawTimeLineAndTracks();
                    Render();
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Walks the whole control tree depth first. Only controls whose Tag is a string equal to
        /// _arg change state; a null or non-string Tag is skipped. Children are visited even when
        /// their parent does not match. An exception inside one child's call is caught there, so
        /// the loop goes on with the next sibling.
        /// </summary>
        public void RecursiveSetEnabled(Control _c, string _arg, bool _enabled)
        {
            try
            {
                if (_c.Tag is string)
                {
                    if ((string)_c.Tag == _arg)
                    {
                        _c.Enabled = _enabled;
                    }
                }

                foreach (Control child in _c.Controls)
                {
                    RecursiveSetEnabled(child, _arg, _enabled);
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        #endregion


        #region Others

        /// <summary>
        /// Check selection, mark and channel for replace and send replace command to the LSM if everything is ok,
        /// otherwise report the error to the timeline controller.
        /// </summary>
        public void TryStartReplace()
        {
            // Each failed check sets this to false, reports its error and returns at once, so the
            // checks stop at the first failure.
            bool termOk = true;

            try
            {
                Log.CLog.Log.AddLog(m_LogType, "<REPLACE> view.TryStartReplace()");

                // Check marks
                if (!m_model.TimeLine.HasMark(true))
                {
                    termOk = false;
                    // Every error here has the same form: the COULDNOTSTARTREPLACE message, then "
                    // - ", then the message for the check that failed.
                    m_controller.ITimeLineController.SetError(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTSTARTREPLACE")
                        + " - " + ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_INVALIDMARKS"));
                    return;
                }

                // The length check runs only when both marks are set. It takes OUT minus IN and
                // compares it with TleController.MinClipLength using TimeCode.IsS; the message
                // replaces %1 with TleConfig.MinClipLengthFrames.
                if (m_model.TimeLine.MarkINTC != null && m_model.TimeLine.MarkOUTTC != null &&
                    TimeCode.IsS(TimeCode.SubTimeCode(m_model.TimeLine.MarkOUTTC, m_model.TimeLine.MarkINTC), TleController.MinClipLength))
                {
                    termOk = false;
                    m_controller.ITimeLineController.SetError(
                        ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTSTARTREPLACE")
                        + " - " + ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_LESSTHAN10FRAME").
                        Replace("%1", m_controller.TleConfig.MinClipLengthFrames.ToString()));
                    return;
                }


                // Check marks transitions
                if (!m_model.CheckMarkAndTransition(m_model.TimeLine.MarkINTC, 1) ||
                    !m_model.CheckMarkAndTransition(m_model.TimeLine.MarkOUTTC, 2))
                {
                    termOk = false;
                    // The IN mark is checked with code 1 and the OUT mark with code 2, and a
                    // failure of either gives the same minimum-length message as the check above.
                    m_controller.ITimeLineController.SetError(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTSTARTREPLACE")
                        + " - " + ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_LESSTHAN10FRAME").
                        Replace("%1", m_controller.TleConfig.MinClipLengthFrames.ToString()));
                    return;
                }


                // Check channel
                if (!m_controller.ITimeLineController.HasChannel())
                {
                    termOk = false;
                    m_controller.ITimeLineController.SetError(
                        ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTSTARTREPLACE")
                        + " - " + ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_NOCHANNEL"));
                    return;
                }

                // Reapplies the replace settings just before m_ReplaceSettings is passed to
                // PerformSendReplaceCommand.
                SetReplaceSettings();

                if (termOk)
                {
                    Log.CLog.Log.AddLog(m_LogType, "<REPLACE> TryStartReplace() check OK");
                    m_controller.PerformSendReplaceCommand(m_ReplaceSettings);
                }
                else
                {
                    m_controller.ITimeLineController.SetError(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTSTARTREPLACE"));
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Make-clip version of the checks. It has no minimum-length check, checks transitions only
        /// when ReplaceInTL is set, and sends the make-clip info together with m_ReplaceSettings.
        /// </summary>
        public void TryStartReplace(TleMakeClipInfo _TleMakeClipInfo)
        {
            try
            {
                Log.CLog.Log.AddLog(m_LogType, "<REPLACE> view.TryStartReplaceForMakeClip()");

                // Check marks
                if (!m_model.TimeLine.HasMark(true))
                {
                    m_controller.ITimeLineController.SetError(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTSTARTREPLACE") +
                        " - " + ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_INVALIDMARKS"));
                    return;
                }

                // Check marks transitions
                if (_TleMakeClipInfo.ReplaceInTL)
                {
                    if (!m_model.CheckMarkAndTransition(m_model.TimeLine.MarkINTC, 1) ||
                        !m_model.CheckMarkAndTransition(m_model.TimeLine.MarkOUTTC, 2))
                    {
                        m_controller.ITimeLineController.SetError(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTSTARTREPLACE")
                            + " - " + ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_LESSTHAN10FRAME").
                            Replace("%1", m_controller.TleConfig.MinClipLengthFrames.ToString()));
                        return;
                    }
                }

                // Check channel
                if (!m_controller.ITimeLineController.HasChannel())
                {
                    m_controller.ITimeLineController.SetError(
                        ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTSTARTREPLACE")
                        + " - " + ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_NOCHANNEL"));
                    return;
                }

                int refBegin, refMid, refEnd;
                byte[][] refRefAudioEssencePresent = new byte[m_model.TimeLine.TrackList.Count][];
                List<int> tracksVideo = m_model.TimeLine.GetTracksByType(TleTrackType.Video);
                int i = 0;

                foreach (int track in tracksVideo)
                {
                    TleModel.GetTrackMonos(track, out refBegin, out refMid, out refEnd);
                    refRefAudioEssencePresent[i] = TleModel.GetSwapElement(refBegin, refMid);
                    i++;
                }

                SetReplaceSettings();

                Log.CLog.Log.AddLog(m_LogType, "<REPLACE> TryStartReplaceForMakeClip() check OK");
                m_controller.PerformSendReplaceCommand(m_ReplaceSettings, _TleMakeClipInfo);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Builds the text shown for a block according to the ClipDisplay setting. Element-based
        /// cases return "" when the block has no element, unknown settings return "", and an
        /// exception returns "exception".
        /// </summary>
        internal string GetBlockString(Settings.CSettingList.ClipDisplay _display, TleBlock _block, out bool _tcUSR, out bool _remoteClip)
        {
            string ret = "";
            // Both out flags are set to false before the try, so they have a value even when an
            // exception is caught.
            _tcUSR = false;
            _remoteClip = false;

            try
            {
                TimeCode TCOut;
                int serialNumberTL;

                switch (_display)
                {
                    case Settings.CSettingList.ClipDisplay.ElementName:
                        if (_block.Elem != null)
                        {
                            ret = _block.Elem.ClipName.Value;
                        }
                        break;
                    case Settings.CSettingList.ClipDisplay.TCIN:
                        if (_block.Elem != null)
                        {
                            // Block positions are relative to the timeline, so StartTC is added
                            // before formatting, and ReplaceNullTCString then changes the string
                            // for a null timecode.
                            ret = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(_block.IRQIn, this.m_model.TimeLine.StartTC).ToString());
                        }
                        break;
                    case Settings.CSettingList.ClipDisplay.TCOUT:
                        if (_block.Elem != null)
                        {
                            // The OUT point is IN plus duration, then offset by StartTC. Example:
                            // IRQIn 100 and IRQDuration 50 give 150 before StartTC is added.
                            TCOut = TimeCode.AddTimeCode(_block.IRQIn, _block.IRQDuration);
                            ret = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(TCOut, this.m_model.TimeLine.StartTC).ToString());
                        }
                        break;
                    case Settings.CSettingList.ClipDisplay.INOUT:
                        ret = _block.FieldDuration.ToString();
                        break;
                    case Settings.CSettingList.ClipDisplay.NAME:
                        ret = _block.ElementName;
                        break;
                    case Settings.CSettingList.ClipDisplay.TCTYPEIN:
                        ret = _block.TCIn.ToString();
                        // Unlike the other element cases, these two show the timecode even when
                        // the block has no element; only the user timecode flag needs the element.
                        if (_block.Elem != null && _block.Elem.TcTypeTransmitted.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.USR)
                        {
                            _tcUSR = true;
                        }
                        break;
                    case Settings.CSettingList.ClipDisplay.TCTYPEOUT:
                        ret = _block.TCOut.ToString();
                        if (_block.Elem != null && _block.Elem.TcTypeTransmitted.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.USR)
                        {
                            _tcUSR = true;
                        }
                        break;
                    case Settings.CSettingList.ClipDisplay.LSMID:
                        // The text is shown only when the element, LsmID, its Value and
                        // LsmSerialNum are all present. The block is flagged remote when the
                        // element's serial number differs from the one the controller reports.
                        if (_block.Elem != null && _block.Elem.LsmID != null && _block.Elem.LsmID.Value != null &&
                            _block.Elem.LsmSerialNum != null)
                        {
                            ret = _block.Elem.LsmID.Value.ToString();
                            serialNumberTL = m_controller.ITimeLineController.getSerialNumber();

                            if (serialNumberTL != _block.Elem.LsmSerialNum.Value)
                            {
                                _remoteClip = true;
                            }
                        }
                        break;
                    case Settings.CSettingList.ClipDisplay.LOUTHID:
                        if (_block.Elem != null)
                        {
                            ret = _block.Elem.ClipLouthID.Value;
                        }
                        break;
                    case Settings.CSettingList.ClipDisplay.VARID:
                        if (_block.Elem != null)
                        {
                            ret = _block.Elem.VarID.Value;
                        }
                        break;
                    default:
                        ret = "";
                        break;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
                ret = "exception";
            }

            return ret;
        }

        /// <summary>
        /// Sets the IN and OUT marks around a set of blocks. It uses the selected blocks when there
        /// are any; otherwise it takes the block under the now line on each active track.
        /// </summary>
        public void MarkClip()
        {
            try
            {
                TleBlock[] selBlocks = null;
                TimeCode markInTC = null, markOutTC = null;

                if (m_controller.TleModeManager.SelectedBlocks != null && m_controller.TleModeManager.SelectedBlocks.Length > 0)
                {
                    selBlocks = m_controller.TleModeManager.SelectedBlocks;
                }
                else
                {
                    List<TleBlock> blocks = new List<TleBlock>();
                    TleBlock block;
                    foreach (TleTrack track in this.m_model.TimeLine.TrackList)
                    {
                        if (track.Active)
                        {
                            block = track.GetBlockAtTC(this.m_model.TimeLine.NowLineTC);
                            // Blocks flagged IsLastBC are skipped. If no track has a usable block,
                            // selBlocks stays null and the marks are left unchanged.
                            if (block != null && !block.IsLastBC)
                            {
                                blocks.Add(block);
                            }
                        }
                    }

                    if (blocks.Count > 0)
                    {
                        selBlocks = blocks.ToArray();
                    }
                }

                if (selBlocks != null)
                {
                    GetPointsFromBlocks(selBlocks, out markInTC, out markOutTC);
                    // Marks are set only when GetPointsFromBlocks returns both points; IN is sent
                    // before OUT.
                    if (markInTC != null && markOutTC != null)
                    {
                        this.m_controller.PerformSetMarkInInView(markInTC);
                        this.m_controller.PerformSetMarkOutInView(markOutTC);
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Computes the scroll range and zoom limit from the timeline extent and hands them to
        /// UpdateScrollBar and UpdateZoomTrack through DoBeginInvoke. Nothing happens when no
        /// timeline is loaded.
        /// </summary>
        public void RefreshScrollBar()
        {
            try
            {
                if (m_model.TimeLine != null)
                {
                    TimeCode tcZoomInterval = m_TleZoom.GetCurrentZoomInterval();

                    TimeCode firstTC, lastTC;
                    m_model.TimeLine.GetExtremePoints(out firstTC, out lastTC);

                    // Calcul de last_tc
                    TimeCode duration = TimeCode.SubTimeCode(lastTC, firstTC);
                    TimeCode minValue;
                    // The zoom limit is based on the larger of the real extent and
                    // EstimatedDuration, so a timeline shorter than its estimate still zooms out
                    // as far as the estimate needs.
                    if(duration < m_model.TimeLine.EstimatedDuration)
                        minValue = m_model.TimeLine.EstimatedDuration;
                    else
                        minValue = duration;

                    int iMaxZoom = m_TleZoom.GetClosestZoom(minValue, true);
                    // The closest zoom is raised to at least 3, so the zoom track bar is never
                    // limited to fewer levels.
                    if (iMaxZoom < 3) iMaxZoom = 3;
                    // Extends the end of the range by one screen width, the current zoom interval,
                    // past the last timecode.
                    lastTC = TimeCode.AddTimeCode(lastTC, tcZoomInterval);
                    
                    TleDataClasses.Delegates.m_UpdScrollDlg updScollDlg = new TleDataClasses.Delegates.m_UpdScrollDlg(this.UpdateScrollBar);
                    // All values are IRQ counts with date, cast to int. The large change is one
                    // screen and the small change is a tenth of it. Example: an interval of 5000
                    // gives LargeChange 5000 and SmallChange 500.
                    RenlaNix.StaticMatrixFunction.DoBeginInvoke(
                        updScollDlg, 
                        (int)firstTC.ToIRQWithDate(), 
                        (int)lastTC.ToIRQWithDate(), 
                        (int)tcZoomInterval.ToIRQWithDate(), 
                        (int)tcZoomInterval.ToIRQWithDate() / 10);

                    TleDataClasses.Delegates.m_UpdZoomDlg updZommDlg = new TleDataClasses.Delegates.m_UpdZoomDlg(this.UpdateZoomTrack);
                    // The zoom is not reset here (false), so UpdateZoomTrack only lowers the
                    // slider when it is above the new limit.
                    RenlaNix.StaticMatrixFunction.DoBeginInvoke(updZommDlg, iMaxZoom, false);
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Applies the range from RefreshScrollBar. A negative large change or an end before the
        /// start disables the bar and returns it to Minimum.
        /// </summary>
        private void UpdateScrollBar(int _in, int _out, int _largeIncrement, int _smallIncrement)
        {
            try
            {
                if (_largeIncrement < 0 || _out < _in)
                {
                    hScrollBar1.Enabled = false;
                    hScrollBar1.Value = hScrollBar1.Minimum;
                }
                else
                {
                    hScrollBar1.Enabled = true;
                    hScrollBar1.SmallChange = _smallIncrement;
                    hScrollBar1.LargeChange = _largeIncrement;
                    hScrollBar1.Minimum = _in;
                    
                    // Maximum becomes the larger of _out and EstimatedDuration as IRQ with date,
                    // so the bar always reaches at least the estimated end.
                    uint estimatedTCOut = m_model.TimeLine.EstimatedDuration.ToIRQWithDate();
                    if (_out < (int)estimatedTCOut)
                    {
                        hScrollBar1.Maximum = (int)estimatedTCOut;
                    }
                    else
                    {
                        hScrollBar1.Maximum = _out;
                    }

                    // The value is pulled back to the last full screen only when that position is
                    // not below Minimum; with a range shorter than one screen, the value is left
                    // as it is.
                    if (hScrollBar1.Value > hScrollBar1.Maximum - hScrollBar1.LargeChange &&
                        hScrollBar1.Minimum <= hScrollBar1.Maximum - hScrollBar1.LargeChange)
                    {
                        hScrollBar1.Value = hScrollBar1.Maximum - hScrollBar1.LargeChange;
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Limits the zoom slider to _max, or disables it when _max is -1.
        /// </summary>
        private void UpdateZoomTrack(int _max, bool _resetZoom)
        {
            try
            {
                if (_max == -1)
                {
                    trackBar1.Enabled = false;
                }
                else
                {
                    trackBar1.Enabled = true;
                    trackBar1.Minimum = 0;
                    // When the slider is above the new limit, its value is lowered before Maximum
                    // is set, and SetZoomLevel is applied again so the zoom in use matches the
                    // clamped slider.
                    if (trackBar1.Value > _max)
                    {
                        trackBar1.Value = _max;
                        trackBar1.Maximum = _max;
                        SetZoomLevel(trackBar1.Value); // Update manual of TrackBar when max lower value of user defined Zoom
                    }
                    else
                    {
                        trackBar1.Maximum = _max;
                    }
                }

                // A reset puts both the zoom slider and the scroll bar back to their minimums,
                // whatever branch ran above.
                if (_resetZoom)
                {
                    trackBar1.Value = trackBar1.Minimum;
                    hScrollBar1.Value = hScrollBar1.Minimum;
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Modify scrollbar value to center the requested IRQ.
        /// </summary>
        internal void SetScrollBarCentered(uint _IRQ)
        {
            try
            {
                TimeCode tcZoomInterval = m_TleZoom.GetCurrentZoomInterval();
                // Half a screen of IRQ at the current zoom. Example: an interval of 4000 gives
                // 2000, so IRQ 10000 is centred with a scroll value of 8000 when that lies within
                // range.
                int halfscreenIRQ = (int)tcZoomInterval.ToIRQ() / 2;

                // Set crosshair in middle of screen
                if (_IRQ - halfscreenIRQ >= hScrollBar1.Minimum && _IRQ - halfscreenIRQ <= hScrollBar1.Maximum - tcZoomInterval.ToIRQ())
                {
                    hScrollBar1.Value = (int)(_IRQ - halfscreenIRQ);
                }
                else if (_IRQ - halfscreenIRQ < hScrollBar1.Minimum)
                {
                    hScrollBar1.Value = hScrollBar1.Minimum;
                }
                else if (_IRQ - halfscreenIRQ > hScrollBar1.Maximum - tcZoomInterval.ToIRQ())
                {
                    // Past the end, the value is set to the last position that still shows a full
                    // screen.
                    hScrollBar1.Value = hScrollBar1.Maximum - (int)tcZoomInterval.ToIRQ();
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// redraw rect area and normal GUI
        /// </summary>
        public void RefreshAll()
        {
            try
            {
                // Redraws by running the zoom track bar's Scroll handler through DoBeginInvoke,
                // with this control as sender and empty event arguments.
                TleDataClasses.Delegates.m_trackBar1_Scroll updTimeLine = new TleDataClasses.Delegates.m_trackBar1_Scroll(trackBar1_Scroll);
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(updTimeLine, this, new EventArgs());
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        public void ReinitGraphics()
        {
            try
            {
                panelButtons.BackColor = m_controller.TleConfig.BackColor;
                panelButtons.BorderStyle = BorderStyle.FixedSingle;
                panelMute.BackColor = m_controller.TleConfig.BackColor;
                panelMute.BorderStyle = BorderStyle.FixedSingle;

                // Stays null when no timeline is loaded, and InitGraphics then receives no track
                // list.
                List<TleTrack> selTracksList = null;

                if (m_model.TimeLine != null)
                {
                    selTracksList = m_model.TimeLine.TrackList;
                }

                m_TleGraphics.InitGraphics(selTracksList, m_DrawControl.Width, m_DrawControl.Height,
                    panelButtons.Width, panelButtons.Height, panelMute.Width, panelMute.Height, 20, 20, 21, null);

                // user colors
                m_TleGraphics.UserColors[0] = m_controller.TleConfig.ColorAudio;
                // UserColors slots 0 to 8 are filled in a fixed order from TleConfig: audio,
                // video, red, fast video and audio, slow video and audio, then uncommitted video
                // and audio.
                m_TleGraphics.UserColors[1] = m_controller.TleConfig.ColorVideo;
                m_TleGraphics.UserColors[2] = m_controller.TleConfig.ColorRed;
                m_TleGraphics.UserColors[3] = m_controller.TleConfig.ColorFastVideo;
                m_TleGraphics.UserColors[4] = m_controller.TleConfig.ColorFastAudio;
                m_TleGraphics.UserColors[5] = m_controller.TleConfig.ColorSlowVideo;
                m_TleGraphics.UserColors[6] = m_controller.TleConfig.ColorSlowAudio;

                m_TleGraphics.UserColors[7] = m_controller.TleConfig.ColorVideoUncommited;
                m_TleGraphics.UserColors[8] = m_controller.TleConfig.ColorAudioUncommited;

                // The library bitmaps are created after the user colours are set, using the
                // configured back colour.
                m_TleGraphics.CreateLibraryBitmaps(m_controller.TleConfig.BackColor);

                // Update graphics controller and drawing contener
                m_Graphics.Dispose();
                // The previous Graphics is disposed before being replaced, so any other reference
                // to it cannot be used after this point. The new one is taken from m_DrawControl
                // at its current state before the side panels are redrawn.
                m_Graphics = m_DrawControl.CreateGraphics();
                RedrawLeftPanel();
                RedrawRightPanel();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        public void RefreshControls()
        {
            try
            {
                // Control.Refresh invalidates and repaints each panel at once instead of waiting
                // for the next paint cycle.
                panelButtons.Refresh();
                panelMute.Refresh();
                panelTop.Refresh();
                panelScrollZoom.Refresh();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        public void ClearReplaceSettings()
        {
            try
            {
                // Clears the stored settings and resets the form's parameters, then reapplies
                // through SetReplaceSettings so the view reflects the cleared state.
                m_ReplaceSettings = null;
                ReplaceForm.ResetParam();
                SetReplaceSettings();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        internal void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
                // The fixed timecode colours are set after InitializeColor, so they override any
                // colour it gave these four labels.
                tcMarkIn.ForeColor = System.Drawing.Color.Green;
                tcMarkDur.ForeColor = System.Drawing.Color.White;
                tcMarkOut.ForeColor = System.Drawing.Color.Red;
                tcNowLine.ForeColor = System.Drawing.Color.RoyalBlue;
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        #endregion
    }
}
