/*
 * Handles the mark-in and mark-out points and the now line of a timeline editor, and the commands
 * that use them: shortcuts, trim mode, track selection, and moves to a transition or locator. The
 * marks and the now line live in m_model.TimeLine, where the methods read and write them. Each
 * change is then pushed to m_view for drawing, to m_ITimeLineController for the player and the
 * on-screen display, and checked against the modes in m_TleModeManager. Most positions travel as
 * TimeCode objects or as uint IRQ values, and uint.MaxValue stands for "no mark" or "no now-line
 * substitute". Calls from other threads reach the view through Invoke so the work runs on its own
 * thread. Nearly every public method catches exceptions and logs them instead of letting them
 * escape, so a failed call usually just returns a default or does nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using IpdDataObject;

using UserManager;
using TimeLineObjects;
using CLog = Log.CLog;
using Shortcut;

using static RenlaNix.StaticMatrixFunction;
using RenlaNix;

using TORVOLINMessageBox;
using TleDataClasses;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public abstract partial class TleController : IDisposable
    {
        /// <summary>
        /// Returns the mark-out as an IRQ with date; when no out is set, the now line stands in,
        /// but only if getNowlineReplaceMarkOut accepts it. It returns uint.MaxValue when there is
        /// neither, and 0 after a logged exception.
        /// </summary>
        public uint GetMarkOutIRQ()
        {
            try
            {
                // With no timeline loaded, the method falls through to uint.MaxValue.
                if (m_model.TimeLine != null)
                {
                    if (m_model.TimeLine.MarkOUTTC != null)
                        return m_model.TimeLine.MarkOUTTC.ToIRQWithDate();
                    else if (getNowlineReplaceMarkOut() != uint.MaxValue)
                    {
                        // Example: mark-in at IRQ 100, no mark-out, now line at 250;
                        // getNowlineReplaceMarkOut returns 250, so the now line's IRQ is reported
                        // as the out point.
                        return m_model.TimeLine.NowLineTC.ToIRQWithDate();
                    }
                }
                return uint.MaxValue;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return 0;
            }
        }

        /// <summary>
        /// Same fallback as GetMarkIn's IRQ counterpart, but it returns the TimeCode: the real
        /// mark-in, else the now line when only a mark-out exists and the now line lies before it,
        /// else null.
        /// </summary>
        public TimeCode GetMarkIn()
        {
            try
            {
                if (m_model.TimeLine != null)
                {
                    if (m_model.TimeLine.MarkINTC != null)
                        return m_model.TimeLine.MarkINTC;
                    else if (getNowlineReplaceMarkIn() != uint.MaxValue)
                        return m_model.TimeLine.NowLineTC;
                }
                return null;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return null;
            }
        }

        /// <summary>
        /// Mirror of GetMarkIn for the out side; it returns null when there is no timeline, no
        /// usable mark, or a logged exception.
        /// </summary>
        public TimeCode GetMarkOut()
        {
            try
            {
                if (m_model.TimeLine != null)
                {
                    if (m_model.TimeLine.MarkOUTTC != null)
                        return m_model.TimeLine.MarkOUTTC;
                    else if (getNowlineReplaceMarkOut() != uint.MaxValue)
                        return m_model.TimeLine.NowLineTC;
                }
                return null;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return null;
            }
        }

        /// <summary>
        /// Unlike GetMarkIn, this has no now-line fallback: only a mark-in actually set yields a
        /// value. No timeline, no mark and an exception all give uint.MaxValue.
        /// </summary>
        public uint GetEffectiveMarkIn()
        {
            try
            {
                if (m_model.TimeLine != null && m_model.TimeLine.MarkINTC != null)
                    return m_model.TimeLine.MarkINTC.ToIRQWithDate();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return uint.MaxValue;
        }

        /// <summary>
        /// Out-side twin of GetEffectiveMarkIn: only the stored mark-out counts, and uint.MaxValue
        /// otherwise.
        /// </summary>
        public uint GetEffectiveMarkOut()
        {
            try
            {
                if (m_model.TimeLine != null && m_model.TimeLine.MarkOUTTC != null)
                    return m_model.TimeLine.MarkOUTTC.ToIRQWithDate();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return uint.MaxValue;
        }

        /// <summary>
        /// Builds a plain additive checksum for one track by summing fixed numeric traits of every
        /// block. Because it is a sum, the order of the blocks does not change the result. It
        /// returns 0 when no timeline is loaded or after a logged exception.
        /// </summary>
        public ulong getCheckSum(TleTrack track)
        {
            try
            {
                if (this.m_model.TimeLine != null)
                {
                    ulong cs = 0;
                    int ultResult = 0;
                    foreach (TleBlock block in track.BlockList)
                    {
                        // The block's in position on the timeline goes straight into the sum.
                        cs = cs + (ulong)block.Elem.IRQIn.Value;
                        // Speed enters as a rounded percentage: SpeedN 3 and SpeedD 2 give
                        // round(1.5 × 100) = 150, and a zero denominator counts as normal speed,
                        // 100.
                        if (block.Elem.SpeedD.Value != 0)
                            ultResult = (int)Math.Round(((float)block.Elem.SpeedN.Value / (float)block.Elem.SpeedD.Value) * 100);
                        else
                            ultResult = 100;
                        cs = cs + (ulong)ultResult;

                        // Effect term: on track 0 an effect type of 0 adds 1 and any other type
                        // adds the type itself; on other tracks types 0 and 1 both add 4, and
                        // higher types add the type.
                        if (track.Num == 0 && block.Elem.EffectType.Value == 0)
                            cs = cs + (ulong)1;
                        else if (track.Num == 0 || (track.Num != 0 && block.Elem.EffectType.Value != 0 && block.Elem.EffectType.Value != 1))
                            cs = cs + block.Elem.EffectType.Value;
                        else
                            cs = cs + (ulong)4;

                        cs = cs + block.Elem.EffectDuration.Value;
                        cs = cs + block.Elem.EffectPos.Value;

                        // Blocks whose ClipLouthID equals "@BLKCLP!" add no source-timecode terms;
                        // all others add their TC in and out units modulo 97, e.g. 200 units add
                        // 6.
                        if (block.Elem.ClipLouthID.Value != "@BLKCLP!")
                        {
                            cs = cs + block.Elem.TCIn.Value.Units % 97;
                            cs = cs + block.Elem.TCOut.Value.Units % 97;
                        }
                    }
                    return cs;
                }
                return 0;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return 0;
            }
        }

        /// <summary>
        /// Checksum of the whole timeline: the sum of getCheckSum(track) over every track in
        /// TrackList, or 0 with no timeline or after an exception.
        /// </summary>
        public ulong getCheckSum()
        {
            try
            {
                if (this.m_model.TimeLine != null)
                {
                    ulong cs = 0;
                    foreach (TleTrack track in this.m_model.TimeLine.TrackList)
                    {
                        cs = cs + this.getCheckSum(track);
                    }
                    return (cs);
                }
                return 0;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return 0;
            }
        }

        /// <summary>
        /// True only when the player state is NoneState; any other state, or an exception while
        /// reading it, gives false.
        /// </summary>
        public bool IsPlayerIdle()
        {
            try
            {
                if (m_ITimeLineController.PlayerControler2.StatePlayer == PlayerControler.enumStatePlayer.NoneState)
                    return true;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return false;
        }
        public bool IsReplaceMode()
        {
            return m_TleModeManager.IsReplaceMode;
        }

        /// <summary>
        /// Gets the player speed as a fraction and turns it into a whole percentage; the int cast
        /// truncates toward zero, so 1/3 gives 33 and -1/2 gives -50. A zero denominator returns 0,
        /// and every call writes the raw fraction to the log.
        /// </summary>
        public int GetCurrentSpeedAsPercent()
        {
            try
            {
                short num, denom;
                ITimeLineController.getCurrentSpeed(out num, out denom);
                CLog.Log.AddLog(m_LogType, "GetCurrentSpeedAsPercent: " + num + "/" + denom);
                float val;
                if (denom == 0)
                    val = 0;
                else
                {
                    val = (float)num / (float)denom;
                    val *= 100;
                }
                return (int)val;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return 0;
        }

        /// <summary>
        /// Simple pass-through to the view's LockMouse flag; getLockMouse reads the same flag back.
        /// </summary>
        public void setLockMouse(bool _lock)
        {
            this.m_view.LockMouse = _lock;
        }
        public bool getLockMouse()
        {
            return this.m_view.LockMouse;
        }

        /// <summary>
        /// Moves the now line from any thread: when InvokeRequired is true, the work is sent
        /// synchronously through m_view.Invoke to the view's thread, otherwise I_SetNowLine runs
        /// directly.
        /// </summary>
        public void SetNowLine(TimeCode _tc, bool _refresh)
        {
            try
            {
                if (((Control)(object)m_view).InvokeRequired)
                    m_view.Invoke(new m_SetNowLineDelegate(I_SetNowLine), new object[] { _tc, _refresh });
                else
                    I_SetNowLine(_tc, _refresh);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }

        }

        /// <summary>
        /// Does the now-line update on the view's thread. Negative timecodes are clamped to zero.
        /// If the position changed and falls outside the visible zoom range, the view scrolls to
        /// it. The model then stores a clone, and the displayed timecode is refreshed; a full
        /// render happens only when _refresh is true.
        /// </summary>
        private void I_SetNowLine(TimeCode _tc, bool _refresh)
        {
            try
            {
                // Cloning TimeCode.Empty keeps the shared Empty instance out of the model, where
                // later edits could change it.
                if (_tc < TimeCode.Empty)
                    _tc = (TimeCode)TimeCode.Empty.Clone();
                // The scroll check runs only on a real move, so setting the same position again
                // never scrolls the view.
                if (_tc != m_model.TimeLine.NowLineTC)
                {
                    TimeCode scrollMin = null;
                    TimeCode scrollMax = null;
                    m_view.TleZoom.GetZoomPoints(out scrollMin, out scrollMax);
                    // Past the right edge, the view scrolls with the now line on the right and the
                    // replace-mode flag passed on; before the left edge, it scrolls with the now
                    // line on the left and false.
                    if (_tc > scrollMax)
                    {
                        m_view.SetScrollBarAtTC(SetScrollBarAtNowLineType.RightNowLine, 15, _tc, this.IsReplaceMode());
                    }
                    else if (_tc < scrollMin)
                    {
                        m_view.SetScrollBarAtTC(SetScrollBarAtNowLineType.LeftNowLine, 15, _tc, false);
                    }
                }
                // A clone is stored, so later changes the caller makes to _tc do not move the
                // model's now line.
                m_model.TimeLine.NowLineTC = (TimeCode)_tc.Clone();
                m_view.RefreshTCNowLine(_tc);
                if (_refresh)
                    m_view.Render();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        /// <summary>
        /// Sets the mark-in in the model and the view while keeping mark-in strictly before
        /// mark-out. If the new in is at or past the current out, the out is cleared first in the
        /// player, the view and the OSD. Example: out at 100 and a new in at 120 clear the out,
        /// then store the in at 120.
        /// </summary>
        public void PerformSetMarkInInView(TimeCode _tc)
        {
            try
            {
                // SetEven is applied to the timecode before any comparison, so the checks below
                // use the adjusted value.
                m_model.SetEven(_tc);
                if (m_model.TimeLine.MarkOUTTC <= _tc)
                {
                    this.m_ITimeLineController.ClearOut();
                    PerformClearMarkOutInView();
                    ITimeLineController.OSDSetOut(uint.MaxValue);
                }
                // After a clearing step above, MarkOUTTC is null, so this branch runs and the in
                // is always stored; it is skipped only when the out is still at or before _tc.
                if ((m_model.TimeLine.MarkOUTTC == null) || m_model.TimeLine.MarkOUTTC > _tc)
                {
                    m_model.TimeLine.MarkINTC = _tc;
                    m_view.RefreshTCMarkIn(_tc);
                    m_view.RedrawTimeLine();
                    m_view.Render();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// IRQ overload: applies SetEven to the IRQ, wraps it in a TimeCode of the timeline's
        /// format, and hands it to the TimeCode overload, which applies SetEven again.
        /// </summary>
        public void PerformSetMarkInInView(uint _IRQ)
        {
            try
            {
                m_model.SetEven(ref _IRQ);

                TimeCode tc = new TimeCode(m_model.TimeLine.Format);
                tc.SetIRQ(_IRQ);
                PerformSetMarkInInView(tc);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Mirror of PerformSetMarkInInView: a new out at or before the current in clears the in in
        /// the player, the view and the OSD, then stores the out and redraws.
        /// </summary>
        public void PerformSetMarkOutInView(TimeCode _tc)
        {
            try
            {
                m_model.SetEven(_tc);
                if (m_model.TimeLine.MarkINTC >= _tc && _tc != null)
                {
                    this.m_ITimeLineController.ClearIn();
                    PerformClearMarkInInView();
                    ITimeLineController.OSDSetIn(uint.MaxValue);
                }
                if ((m_model.TimeLine.MarkINTC == null) || m_model.TimeLine.MarkINTC < _tc)
                {
                    m_model.TimeLine.MarkOUTTC = _tc;
                    m_view.RefreshTCMarkOut(_tc);
                    m_view.RedrawTimeLine();
                    m_view.Render();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// IRQ overload of PerformSetMarkOutInView, built the same way as the mark-in overload.
        /// </summary>
        public void PerformSetMarkOutInView(uint _IRQ)
        {
            try
            {
                m_model.SetEven(ref _IRQ);

                TimeCode tc = new TimeCode(m_model.TimeLine.Format);
                tc.SetIRQ(_IRQ);
                PerformSetMarkOutInView(tc);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Clears the mark-in only in the model and on screen; the player and the OSD are left
        /// unchanged, and clearMarks is the method that resets those too.
        /// </summary>
        public void PerformClearMarkInInView()
        {
            m_model.TimeLine.MarkINTC = null;
            m_view.RefreshTCMarkIn(null);
            m_view.RedrawTimeLine();
            m_view.Render();
        }

        /// <summary>
        /// Out-side twin of PerformClearMarkInInView, with the same limits: it touches the model
        /// and the view only.
        /// </summary>
        public void PerformClearMarkOutInView()
        {
            m_model.TimeLine.MarkOUTTC = null;
            m_view.RefreshTCMarkOut(null);
            m_view.RedrawTimeLine();
            m_view.Render();
        }

        public void PerformMatchFrame()
        {
            m_view.performMatchFrame();
        }

        /// <summary>
        /// Logs the request, then asks the view to try to start a replace; whether it starts is
        /// decided in the view.
        /// </summary>
        public void PerformReplace()
        {
            CLog.Log.AddLog(m_LogType, "<REPLACE> controller.PerformReplace()");
            m_view.TryStartReplace();
        }

        public void PerformZoom(bool _in)
        {
            try
            {
                this.m_view.Zoom(_in);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }

        }

        public void PerformSetLsmId(string _lsmId)
        {
            try
            {
                this.m_view.SetTLLsmID(_lsmId);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        /// <summary>
        /// The name is trimmed before it reaches the view; a null name throws on Trim and is logged
        /// instead of being set.
        /// </summary>
        public void PerformSetTimelineName(string _name)
        {
            try
            {
                this.m_view.SetTLName(_name.Trim());
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Same trimming and null handling as PerformSetTimelineName, applied to the VarID.
        /// </summary>
        public void PerformSetTimelineVarID(string _varID)
        {
            try
            {
                this.m_view.SetTLVarID(_varID.Trim());
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Stores a clone of the estimated duration and then refreshes the scroll bar; a null _tc
        /// throws on Clone and is logged, leaving the old duration in place.
        /// </summary>
        public void PerformSetEstimatedDuration(TimeCode _tc)
        {
            try
            {
                m_model.TimeLine.EstimatedDuration = (TimeCode)_tc.Clone();
                m_view.RefreshScrollBar();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Sets the timeline's start timecode. A null or IsNull value resets the start to IRQ 0,
        /// and a start past day 1 is pulled back onto day 1. Both paths then redraw the timeline
        /// and its tracks.
        /// </summary>
        public void PerformSetTCTrack(TimeCode _tc)
        {
            try
            {
                if (_tc != null && _tc.IsNull == false)
                {
                    m_model.TimeLine.StartTC = (TimeCode)_tc.Clone();
                    // Subtracts whole days: for Day 3 the code removes 2 × GetFrameInADay(format)
                    // frames, so only the time of day is kept.
                    if (m_model.TimeLine.StartTC.Day > 1)
                    {
                        uint nb = TimeCode.GetFrameInADay(m_model.TimeLine.Format);
                        nb = nb * (uint)(m_model.TimeLine.StartTC.Day - 1);
                        m_model.TimeLine.StartTC = m_model.TimeLine.StartTC - nb;
                    }
                }
                else
                {
                    m_model.TimeLine.StartTC = new TimeCode(m_model.TimeLine.Format);
                    m_model.TimeLine.StartTC.SetIRQ(0);
                }

                m_view.RedrawTimeLineAndTracks();
                m_view.Render();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Preloads the player and plays from a little before the last edited transition, found by
        /// subtracting preload5fb from it. If that would go below zero, play starts from
        /// TimeCode.Empty instead. Nothing happens when no transition has been edited.
        /// </summary>
        private void PlayLastEditedTransition()
        {
            try
            {
                TimeCode ltr = GetLastEditedTransition();
                if (ltr == null)
                    return;
                TimeCode preload5fb = new TimeCode(m_model.TimeLine.Format);
                preload5fb.SetDateTime(0, 0, 1, 0, false);
                TimeCode tcpreload = TimeCode.SubTimeCode(ltr, preload5fb);

                if (!tcpreload.Negative)
                    m_ITimeLineController.PreloadTimeLineAndPlay(tcpreload.ToIRQWithDate());
                else
                    m_ITimeLineController.PreloadTimeLineAndPlay(TimeCode.Empty.ToIRQWithDate());
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        public TimeCode GetLastEditedTransition()
        {
            try
            {
                return m_model.TimeLine.LastEditedTransition;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return null;
            }
        }

        /// <summary>
        /// Clears the view's current selection before selecting, then adds the given block through
        /// the mode manager. An argument that is not a TleBlock fails the cast, and that exception
        /// is logged.
        /// </summary>
        public void selectBlock(object _block)
        {
            try
            {
                m_view.PerformClearSelectedAndRefresh();
                m_TleModeManager.SelectBlock((TleBlock)_block);
                m_view.RedrawTimeLineAndTracks();
                m_view.Render();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        /// <summary>
        /// Also clears the view's selection first, then removes the block from the mode manager's
        /// selection and redraws.
        /// </summary>
        public void unselectBlock(object _block)
        {
            try
            {
                m_view.PerformClearSelectedAndRefresh();
                m_TleModeManager.RemoveBlock((TleBlock)_block);
                m_view.RedrawTimeLineAndTracks();
                m_view.Render();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        /// <summary>
        /// Runs I_PerformRender through FormMatrix.Invoke so the redraw happens on that control's
        /// thread.
        /// </summary>
        public void PerformRender()
        {
            try
            {
                FormMatrix.Invoke(new CCShowDelegate.DelegateDo(I_PerformRender));
            }
            catch(Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void I_PerformRender()
        {
            m_view.RedrawTimeLineAndTracks();
            m_view.Render();
        }

        public void TempDisableNLNotif()
        {
            m_view.TempDisableNLNotif();
        }

        public TleTimeLine getTimeline()
        {
            return m_model.TimeLine;
        }

        public void setFocus()
        {
            try
            {
                m_view.setFocusToTimelineName();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void PerformLockForm()
        {
            try
            {
                m_view.LockForm();
                m_view.Render();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void PerformUnLockForm()
        {
            try
            {
                m_view.UnLockForm();
                m_view.PerformClearSelectedAndRefresh();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Resets the replace settings and the parameters of the GPI, locator and transition forms.
        /// It then reapplies the audio display range taken from the current user settings.
        /// </summary>
        public void PerformResetSettings()
        {
            try
            {
                m_view.ClearReplaceSettings();
                GPIForm.ResetParam();
                LocatorForm.ResetParam();
                FormTransition.ResetParam();
                setAudioDefaultRange(UserManager.CUserManager.UserSetting.TimelineVARMinDisplay,
                    UserManager.CUserManager.UserSetting.TimelineVARMaxDisplay);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        /// <summary>
        /// Does nothing in replace mode; otherwise the view switches between insert and overwrite.
        /// </summary>
        public void ToggleInsertOverwriteMode()
        {
            try
            {
                if (m_TleModeManager.IsReplaceMode)
                    return;
                m_view.ToggleInsertMode();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// The _blocks argument only decides whether anything happens: the elements that get tagged
        /// are the mode manager's currently selected blocks. All of them get one new GUID, are
        /// passed to the controller under that GUID, and then the timeline rebuilds its synchro
        /// lists.
        /// </summary>
        public void PerformSynchronizeElems(TleBlock[] _blocks)
        {
            try
            {
                if (_blocks != null && _blocks.Length > 0)
                {
                    string guid = Guid.NewGuid().ToString();
                    List<TimelineElem> Elems = new List<TimelineElem>();
                    foreach (TleBlock blk in this.m_TleModeManager.SelectedBlocks)
                    {
                        Elems.Add(blk.Elem);
                        blk.Elem.SynchronizeGUID.Value = guid;
                    }
                    ITimeLineController.SynchronizeElems(Elems, guid);
                    m_model.TimeLine.RefreshAllSynchroLists();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Both overloads only forward to the view, one finding the clip by its ID and the other by
        /// its in position and track.
        /// </summary>
        public void UpdateCopyClipPercentage(string _louthID, ushort _percentage)
        {
            m_view.UpdateCopyClipPercentage(_louthID, _percentage);
        }
        public void UpdateCopyClipPercentage(uint _IrqIn, ushort _track)
        {
            m_view.UpdateCopyClipPercentage(_IrqIn, _track);
        }
        public uint getNowlineReplaceMarkIn()
        {
            try
            {
                uint nowline = GetNowLineIRQ();
                uint mkin, mkout;
                if (m_model.TimeLine.MarkINTC != null)
                    mkin = m_model.TimeLine.MarkINTC.ToIRQWithDate();
                else
                    mkin = uint.MaxValue;

                if (m_model.TimeLine.MarkOUTTC != null)
                    mkout = m_model.TimeLine.MarkOUTTC.ToIRQWithDate();
                else
                    mkout = uint.MaxValue;

                if (mkin == uint.MaxValue && mkout != uint.MaxValue && nowline < mkout)
                    return nowline;
                else
                    return uint.MaxValue;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return uint.MaxValue;
            }
        }

        public uint getNowlineReplaceMarkOut()
        {
            try
            {
                uint nowline = GetNowLineIRQ();
                uint mkin, mkout;
                if (m_model.TimeLine.MarkINTC != null)
                    mkin = m_model.TimeLine.MarkINTC.ToIRQWithDate();
                else
                    mkin = uint.MaxValue;

                if (m_model.TimeLine.MarkOUTTC != null)
                    mkout = m_model.TimeLine.MarkOUTTC.ToIRQWithDate();
                else
                    mkout = uint.MaxValue;

                if (mkout == uint.MaxValue && mkin != uint.MaxValue && nowline > mkin)
                    return nowline;
                else
                    return uint.MaxValue;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return uint.MaxValue;
            }
        }

        public TimeLineObjects.TimeLineConstants.Modes getInsertMode()
        {
            return m_TleConfig.InsertMode;
        }

        /// <summary>
        /// Clip replacement is done by the view; this overload finds the target by source and
        /// destination IDs, and the next one by in position and track.
        /// </summary>
        public void ReplaceClip(string _louthIDSource, string _louthIDDestination, TimelineElem _newElemInfos)
        {
            m_view.ReplaceClip(_louthIDSource, _louthIDDestination, _newElemInfos);
        }

        public void ReplaceClip(uint _irqIN, ushort _track, TimelineElem _newElemInfos)
        {
            m_view.ReplaceClip(_irqIN, _track, _newElemInfos);
        }

        /// <summary>
        /// Stores the new play speed fraction and the polling thread speed on the timeline model;
        /// nothing is redrawn here.
        /// </summary>
        public void PerformPlaySpeedChanged(int _num, int _denom, int _PollingThreadSpeed)
        {
            try
            {
                m_model.TimeLine.SpeedN = _num;
                m_model.TimeLine.SpeedD = _denom;
                m_model.TimeLine.PollingThreadSpeed = _PollingThreadSpeed;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void PerformSetRollMode(bool _enabled)
        {
            try
            {
                m_view.RollMode = _enabled;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Runs the shortcut through m_view.Invoke so the handling happens on the view's thread,
        /// and returns whether the timeline used it. An exception, including a failed unboxing of
        /// the result, is logged and returns false.
        /// </summary>
        public bool ProcessShortcut(CShortcutList.CONST _shortcut)
        {
            try
            {
                return (bool)m_view.Invoke(new m_ShortcutDelegate(I_ProcessShortcut), new object[] { _shortcut });
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return false;
        }

        /// <summary>
        /// The timeline's own shortcuts (marks, now-line moves, transitions, locators, zoom,
        /// selection, delete, undo); false for any other, which the screen then ignores.
        /// </summary>
        protected bool I_ProcessShortcut(CShortcutList.CONST _shortcut)
        {
            switch (_shortcut)
            {
                // Each shortcut that has a second key constant maps both constants to the same
                // action.
                case CShortcutList.CONST.TL_MARK_IN: case CShortcutList.CONST.TL_MARK_IN2: MarkIn(); break;
                case CShortcutList.CONST.TL_MARK_OUT: case CShortcutList.CONST.TL_MARK_OUT2: MarkOut(); break;
                case CShortcutList.CONST.TL_CLEAR_IN: PerformClearMarkInInView(); break;
                case CShortcutList.CONST.TL_CLEAR_OUT: case CShortcutList.CONST.TL_CLEAR_OUT2: PerformClearMarkOutInView(); break;
                // Clear-both goes through clearMarks, which also resets the player and the OSD;
                // the single clear-in and clear-out shortcuts above only update the model and the
                // view.
                case CShortcutList.CONST.TL_CLEAR_IN_OUT: clearMarks(); break;
                case CShortcutList.CONST.TL_MARK_CLIP: m_view.MarkClip(); break;
                case CShortcutList.CONST.TL_TOOGLE_MODE_INSERT_OVERWRITE: ToggleInsertOverwriteMode(); break;
                // Now-line steps of 1, 4 and 10 frames; the bool picks the direction, with true
                // moving forward.
                case CShortcutList.CONST.TL_GOTO_PREVIOUS_1F: case CShortcutList.CONST.TL_GOTO_PREVIOUS_1F2: m_view.PerformMoveNLByShortcut(false, 1); break;
                case CShortcutList.CONST.TL_GOTO_NEXT_1F: case CShortcutList.CONST.TL_GOTO_NEXT_1F2: m_view.PerformMoveNLByShortcut(true, 1); break;
                case CShortcutList.CONST.TL_GOTO_PREVIOUS_4F: m_view.PerformMoveNLByShortcut(false, 4); break;
                case CShortcutList.CONST.TL_GOTO_NEXT_4F: m_view.PerformMoveNLByShortcut(true, 4); break;
                case CShortcutList.CONST.TL_GOTO_PREVIOUS_10F: case CShortcutList.CONST.TL_GOTO_PREVIOUS_10F2: m_view.PerformMoveNLByShortcut(false, 10); break;
                case CShortcutList.CONST.TL_GOTO_NEXT_10F: case CShortcutList.CONST.TL_GOTO_NEXT_10F2: m_view.PerformMoveNLByShortcut(true, 10); break;
                case CShortcutList.CONST.TL_GOTO_PREV_TRANSITION: GotoPrevTransition(); break;
                case CShortcutList.CONST.TL_GOTO_NEXT_TRANSITION: GotoNextTransition(); break;
                case CShortcutList.CONST.TL_GOTO_PREV_LOCATOR: GotoLocator(false); break;
                case CShortcutList.CONST.TL_GOTO_NEXT_LOCATOR: GotoLocator(true); break;
                case CShortcutList.CONST.TL_PREV_ZOOM: PerformZoom(false); break;
                case CShortcutList.CONST.TL_NEXT_ZOOM: PerformZoom(true); break;
                case CShortcutList.CONST.TL_SELECT_V_TRACK: SelectVTrack(); break;
                case CShortcutList.CONST.TL_SELECT_ALL: m_view.SelectAll(); break;
                case CShortcutList.CONST.TL_SELECT_ALL_AFTER_NL: m_view.SelectFromNowLine(true); break;
                case CShortcutList.CONST.TL_SELECT_ALL_BEFORE_NL: m_view.SelectFromNowLine(false); break;
                case CShortcutList.CONST.TL_UNSELECT_ALL: m_view.PerformClearSelectedAndRefresh(); break;
                case CShortcutList.CONST.TL_RENAME_SELECTED: m_view.renameSelectedElements(); break;
                // Both extend shortcuts call PerformExtend; only the slow variant passes true.
                case CShortcutList.CONST.TL_EXTEND: PerformExtend(false); break;
                case CShortcutList.CONST.TL_EXTEND_SLOW: PerformExtend(true); break;
                case CShortcutList.CONST.TL_MATCH_FRAME: PerformMatchFrame(); break;
                case CShortcutList.CONST.TL_START_REPLACE: PerformReplace(); break;
                case CShortcutList.CONST.TL_RENDER: PerformRender(); break;
                // Undo and redo are handed straight to the timeline controller.
                case CShortcutList.CONST.TL_UNDO: m_ITimeLineController.Undo(); break;
                case CShortcutList.CONST.TL_REDO: m_ITimeLineController.Redo(); break;
                case CShortcutList.CONST.TL_DELETE:
                case CShortcutList.CONST.TL_DELETE2:
                    // The selected clips when there are some, otherwise the span between the marks.
                    if (m_TleModeManager.SelectedBlocks.Length > 0)
                        PerformDelete(m_TleModeManager.SelectedBlocks, m_TleConfig.InsertMode);
                    else
                        PerformDeleteBetweenMarks();
                    break;
                // An unknown shortcut returns false so the caller knows the timeline did not use
                // it.
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Takes a snapshot of each track's Muted flag, in TrackList order, for
        /// restoreMutedSelections; it returns null after a logged exception.
        /// </summary>
        protected bool[] saveMutedSelections()
        {
            try
            {
                List<bool> lst = new List<bool>();
                foreach (TleTrack track in m_model.TimeLine.TrackList)
                {
                    lst.Add(track.Muted);
                }
                return lst.ToArray();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return null;
            }
        }

        /// <summary>
        /// Restores the mute flags by position, so it needs an array taken from the same track
        /// list. If there are more tracks than entries, or the array is null, the call throws and
        /// is logged, and only the tracks before that point get their flag back.
        /// </summary>
        protected void restoreMutedSelections(bool[] _selection)
        {
            try
            {
                int i = 0;
                foreach (TleTrack track in m_model.TimeLine.TrackList)
                {
                    track.Muted = _selection[i];
                    i++;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void setAudioDefaultRange(int _min, int _max)
        {
            m_view.setAudioDefaultRange(_min, _max);
        }

        /// <summary>
        /// Clears both marks everywhere, in this order: the player, then the model and the view,
        /// then the OSD.
        /// </summary>
        public void clearMarks()
        {
            try
            {
                m_ITimeLineController.ClearIn();
                m_ITimeLineController.ClearOut();
                PerformClearMarkInInView();
                PerformClearMarkOutInView();
                ITimeLineController.OSDClearInOut();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Enters trim mode at _tc: for every active track it selects the nearest transition in
        /// either direction in AB mode and redraws that track. The controller config and the
        /// element load run once, on the first active track. With no active track, only the final
        /// render happens.
        /// </summary>
        public void EnterTrimMode(TimeCode _tc)
        {
            try
            {
                bool init = false;
                TleTransition trans;
                foreach (TleTrack trk in m_model.TimeLine.TrackList)
                {
                    if (trk.Active)
                    {
                        trans = m_model.GetNearestTransition(_tc, trk.Num, NearestTransitionType.Both, TleTransitionMode.AB, true);
                        m_TleModeManager.SelectTransition(trans);
                        if (!init)
                        {
                            this.ITimeLineController.setConfig(true);
                            PerformElemLoad();
                            init = true;
                        }
                        m_view.RedrawTrack(trk.Num);
                    }
                }
                m_view.Render();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// No-argument form: passes a null timecode, so the timeline is not preloaded when leaving.
        /// </summary>
        public virtual void LeaveTrimMode()
        {
            LeaveTrimMode(true, true, null);
        }

        public virtual void LeaveTrimMode(TimeCode _tc)
        {
            LeaveTrimMode(true, true, _tc);
        }

        /// <summary>
        /// Leaves trim mode. It stops the loop around the transition, drops the selected
        /// transitions, and redraws. The timeline is preloaded at _tc only when _loadTL is true and
        /// _tc is given. The OSD goes back to timecode display, and the muted tracks are checked
        /// again.
        /// </summary>
        public virtual void LeaveTrimMode(bool _loadTL, bool _RedrawPlayer, TimeCode _tc)
        {
            try
            {
                m_view.StopLoopAroundTransition();
                m_TleModeManager.ClearSelectedTransitions();
                m_view.RedrawTimeLineAndTracks();
                m_view.Render();
                if (_loadTL && _tc != null)
                    m_ITimeLineController.PreloadTimeLine(_tc.ToIRQWithDate(), _RedrawPlayer);
                ITimeLineController.OSDChangeMode(TimeLineObjects.TimeLineConstants.OSDDisplayMode.TC);
                checkMutedTracks();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void PerformTrimByShortcut(int _frames)
        {
            try
            {
                m_view.PerformTrimByShortcut(_frames);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Toggles track 0 (nMst) between active and inactive. It does nothing in replace mode or
        /// without a channel. GPI tag and locator selections are cleared first. Turning the track
        /// on also selects its average transition. The controller then gets the new first selected
        /// tracks, and the elements are reloaded. An empty TrackList throws and is logged.
        /// </summary>
        public void SelectVTrack()
        {
            try
            {
                if (m_TleModeManager.IsReplaceMode)
                    return;
                if (!m_ITimeLineController.HasChannel())
                    return;
                int nMst = 0;
                m_TleModeManager.ClearSelectedGPITags();
                m_TleModeManager.ClearSelectedLocators();
                if (m_model.TimeLine.TrackList[nMst].Active)
                    m_model.TimeLine.TrackList[nMst].SetActive(false);
                else
                {
                    m_model.TimeLine.TrackList[nMst].SetActive(true);
                    m_view.SelectAverageTransition(nMst);
                }
                m_ITimeLineController.selectTrack(GetFirstSelectedTracks());

                PerformElemLoad();
                m_view.RedrawTimeLine();
                m_view.RedrawTrack(nMst);
                m_view.RedrawLeftPanel();
                m_view.Render();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        /// <summary>
        /// Same toggle as SelectVTrack, for the track at index n.
        /// </summary>
        public void SelectAnTrack(int n)
        {
            try
            {
                if (m_TleModeManager.IsReplaceMode)
                    return;
                if (!m_ITimeLineController.HasChannel())
                    return;
                // This check rejects n at or past Count; a negative n still throws and is
                // logged.
                if (m_model.TimeLine.TrackList.Count <= n)
                    return;
                m_TleModeManager.ClearSelectedGPITags();
                m_TleModeManager.ClearSelectedLocators();
                if (m_model.TimeLine.TrackList[n].Active)
                    m_model.TimeLine.TrackList[n].SetActive(false);
                else
                {
                    m_model.TimeLine.TrackList[n].SetActive(true);
                    m_view.SelectAverageTransition(n);
                }
                m_ITimeLineController.selectTrack(GetFirstSelectedTracks());

                PerformElemLoad();
                m_view.RedrawTimeLine();
                m_view.RedrawTrack(n);
                m_view.RedrawLeftPanel();
                m_view.Render();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Moves forward to a transition, depending on the mode. In edit mode the view moves the
        /// now line to the next transition, with now-line notifications held off first. In trim
        /// modes A, B or AB it selects the transition after and switches trim to AB. In any other
        /// mode nothing happens.
        /// </summary>
        public void GotoNextTransition()
        {
            try
            {
                if (m_TleModeManager.IsReplaceMode)
                    return;
                if (!m_ITimeLineController.HasChannel())
                    return;
                if (m_TleModeManager.IsEditMode)
                {
                    m_view.TempDisableNLNotif();
                    m_view.GotoTransition(true);
                }
                else if (m_TleModeManager.TrimMode == TleTransitionMode.A || m_TleModeManager.TrimMode == TleTransitionMode.B || m_TleModeManager.TrimMode == TleTransitionMode.AB)
                {
                    m_view.PerformSelectTransitionByShortcut(NearestTransitionType.After);
                    m_TleModeManager.SetTrimMode(TleTransitionMode.AB);
                    m_view.RedrawTimeLineAndTracks();
                    m_view.Render();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        /// <summary>
        /// Backward twin of GotoNextTransition, selecting the transition before instead of after.
        /// </summary>
        public void GotoPrevTransition()
        {
            try
            {
                if (m_TleModeManager.IsReplaceMode)
                    return;
                if (!m_ITimeLineController.HasChannel())
                    return;
                if (m_TleModeManager.IsEditMode)
                {
                    m_view.TempDisableNLNotif();
                    m_view.GotoTransition(false);
                }
                else if (m_TleModeManager.TrimMode == TleTransitionMode.A || m_TleModeManager.TrimMode == TleTransitionMode.B || m_TleModeManager.TrimMode == TleTransitionMode.AB)
                {
                    m_view.PerformSelectTransitionByShortcut(NearestTransitionType.Before);
                    m_TleModeManager.SetTrimMode(TleTransitionMode.AB);
                    m_view.RedrawTimeLineAndTracks();
                    m_view.Render();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Moves the now line to the nearest locator on the chosen side; it works only in edit
        /// mode, outside replace mode, and with a channel. Each locator's position is computed as
        /// the block's TC2IRQ of its TCIn plus the tag offset.
        /// </summary>
        public void GotoLocator(bool _next)
        {
            try
            {
                if (m_TleModeManager.IsReplaceMode)
                    return;
                if (!m_ITimeLineController.HasChannel())
                    return;
                if (!m_TleModeManager.IsEditMode)
                    return;

                if (_next)
                {
                    // Search for the next locator starts from TimeCode.MaxValue. A candidate must
                    // pass IsG against the now line and IsS against the best so far, and if no
                    // candidate passes, the now line stays where it is.
                    TimeCode lctc = TimeCode.MaxValue;
                    TimeCode tmp;
                    TleTagSelection sel;
                    for (int j = 0; j < m_model.TimeLine.LocatorList.Count; j++)
                    {
                        sel = m_model.TimeLine.LocatorList[j];
                        tmp = new TimeCode(m_model.TimeLine.Format);
                        tmp.SetIRQ(sel.block.TC2IRQ(sel.block.TCIn + (int)sel.tag.Offset));
                        if (TimeCode.IsG(tmp, m_model.TimeLine.NowLineTC) && TimeCode.IsS(tmp, lctc))
                        {
                            lctc = tmp;
                        }
                    }
                    if (lctc != TimeCode.MaxValue)
                    {
                        m_view.TempDisableNLNotif();
                        m_view.SetNowLineAtTC(lctc);
                    }
                }
                else
                {
                    // Search for the previous locator starts from TimeCode.Empty, with the tests
                    // reversed: IsS against the now line and IsG against the best so far; if the
                    // best is still Empty at the end, nothing moves.
                    TimeCode lctc = TimeCode.Empty;
                    TimeCode tmp;
                    TleTagSelection sel;
                    for (int j = 0; j < m_model.TimeLine.LocatorList.Count; j++)
                    {
                        sel = m_model.TimeLine.LocatorList[j];
                        tmp = new TimeCode(m_model.TimeLine.Format);
                        tmp.SetIRQ(sel.block.TC2IRQ(sel.block.TCIn + (int)sel.tag.Offset));
                        if (TimeCode.IsS(tmp, m_model.TimeLine.NowLineTC) && TimeCode.IsG(tmp, lctc))
                        {
                            lctc = tmp;
                        }
                    }
                    if (lctc != TimeCode.Empty)
                    {
                        m_view.TempDisableNLNotif();
                        m_view.SetNowLineAtTC(lctc);
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Sets the mark-in at the now line. It does nothing in replace mode or without a channel.
        /// The player gets a clone of the now line, then the model and the view are updated (which
        /// may clear a mark-out the new in would cross), and then the OSD.
        /// </summary>
        public void MarkIn()
        {
            try
            {
                if (m_TleModeManager.IsReplaceMode)
                    return;
                if (!m_ITimeLineController.HasChannel())
                    return;
                m_ITimeLineController.MarkIn((TimeCode)m_model.TimeLine.NowLineTC.Clone());
                PerformSetMarkInInView(m_model.TimeLine.NowLineTC);
                ITimeLineController.OSDSetIn(m_model.TimeLine.NowLineTC.ToIRQWithDate());
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
    }
}
