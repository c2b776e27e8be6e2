/*
 * Keeps the timeline view's on-screen fields in step with the model and routes mouse input on the
 * render panel to the edit logic. The fields are the timecode labels and editors for duration, now
 * line, mark in, mark out and mark duration, plus the E2A panel, the mode cursor, and the name,
 * LSM id and variant id fields. Public refresh and set methods hand work to the UI thread, through
 * StaticMatrixFunction.DoBeginInvoke (queued) or m_DrawControl.Invoke (waits), into private I_
 * methods; I_UpdateTCZone writes to both label and IpdTimeCode targets. Values relative to the
 * timeline are shifted by its StartTC before display. Most methods catch and log exceptions
 * through CLog instead of throwing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using RenlaNix;
using IpdDataObject;
using LorviDor;
using IpdTimeCode = LorviDor.TimeCodeEdit.IpdTimeCode;
using CLog = Log.CLog;
using TimeLine;
using TleDataClasses;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public partial class TleView : UserControl, ITimeLineChild, ITLEView
    {
        /// <summary>
        /// Rename selected elements
        /// </summary>
        /// <returns>True if successfull</returns>
        public bool renameSelectedElements()
        {
            try
            {
                // Only the first selected block is renamed; with no selection nothing is created
                // and the method returns false.
                if (m_controller.TleModeManager.SelectedBlocks != null && m_controller.TleModeManager.SelectedBlocks.Length > 0)
                {
                    string olName = m_controller.TleModeManager.SelectedBlocks[0].Elem.ElemLabel.Value;

                    // A new TextBox is created on every call and parented to panelRender, so it is
                    // drawn over the rendered timeline; the LostFocus and KeyPress handlers wired
                    // below take over once the user starts editing.
                    TextBox tbLabel = new TextBox();
                    // The block's in point is converted from world IRQ units to a screen X through
                    // the current zoom, so the box starts at the block's left edge at the zoom
                    // shown now.
                    int PreX = m_TleZoom.WorldXToScreenX(m_controller.TleModeManager.SelectedBlocks[0].IRQIn);
                    // The Y base is the track index times that track's own height; for track 2
                    // with a height of 40 this gives 80, and the box is then placed 50 pixels
                    // lower, at 130.
                    int trackY = m_controller.TleModeManager.SelectedBlocks[0].Track * m_TleGraphics.TrackHeights[m_controller.TleModeManager.SelectedBlocks[0].Track];

                    this.panelRender.Controls.Add(tbLabel);

                    tbLabel.Text = m_controller.TleModeManager.SelectedBlocks[0].Elem.ElemLabel.Value;
                    tbLabel.Visible = true;
                    tbLabel.Enabled = true;
                    // The edited label is limited to 64 characters.
                    tbLabel.MaxLength = 64;
                    tbLabel.Size = new Size(100, 100);
                    tbLabel.Location = new Point(PreX, trackY + 50);
                    tbLabel.Show();
                    tbLabel.Focus();

                    tbLabel.LostFocus += tbLabel_LostFocus;
                    tbLabel.KeyPress += tbLabel_KeyPress;

                    // Keyboard shortcuts are switched off here so that typing in the box is not
                    // taken as timeline commands.
                    m_controller.ITimeLineController.enableShortcuts(false);
                    return true;
                }
            }
            catch (Exception exception)
            {
                // Any exception is logged and the method falls through to return false.
                CLog.Log.AddException(m_LogType, exception);
            }
            return false;
        }

        #region Refresh TimeCode

        /// <summary>
        /// Queues the value onto the effective-duration label; I_UpdateTCZone also stores it in the
        /// label's Tag, which GetTCDurationTag reads back.
        /// </summary>
        public void RefreshTCDuration(TimeCode _value)
        {
            try
            {
                Delegates.m_UpdTC updTC = I_UpdateTCZone;
                StaticMatrixFunction.DoBeginInvoke(updTC, _value, this.lblTLEffDuration);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Returns what I_UpdateTCZone last stored in the duration label's Tag, or null when there
        /// is no label, no tag, or the tag is not a TimeCode. Updates are queued with BeginInvoke,
        /// so a value just passed to RefreshTCDuration may not be there yet.
        /// </summary>
        public TimeCode GetTCDurationTag()
        {
            try
            {
                if (this.lblTLEffDuration != null && this.lblTLEffDuration.Tag != null)
                {
                    if (this.lblTLEffDuration.Tag is TimeCode)
                    {
                        return (TimeCode) this.lblTLEffDuration.Tag;
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return null;
        }

        public void RefreshTCNowLine(TimeCode _value)
        {
            try
            {
                // With no timeline loaded nothing is shown, because the start offset is unknown.
                if (m_model.TimeLine != null)
                {
                    // The incoming value is relative to the timeline start, so StartTC is added;
                    // 00:00:05:00 on a timeline starting at 10:00:00:00 is shown as 10:00:05:00.
                    TimeCode newtc = TimeCode.AddTimeCode(_value, m_model.TimeLine.StartTC);

                    Delegates.m_UpdTC updTC = I_UpdateTCZone;
                    StaticMatrixFunction.DoBeginInvoke(updTC, newtc, tcNowLine);
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        public void RefreshTCOther(TimeCode _value, int _index)
        {
            try
            {
                // The commit colour is set from the controller's uncommitted state before the E2A
                // fields are filled.
                this.E2ASetCommitColor(IpEditTLEController.E2AStuff.HasUncommitedElements, IpEditTLEController.E2AStuff.SmallestUncommitedTC);

                // Display E2A
                if (m_model.TimeLine.OtherTCs != null && m_model.TimeLine.OtherTCs.Length > 0 && m_model.TimeLine.OtherTCs[0] != null)
                {
                    m_E2APanel.SetTimeCodeOnAir(m_model.TimeLine.OtherTCs[0]);

                    TimeCode tcCommit = TimeCode.SubTimeCode(IpEditTLEController.E2AStuff.SmallestUncommitedTC, m_model.TimeLine.OtherTCs[0]);
                    // The commit time is clamped at zero: with the earliest uncommitted at
                    // 10:00:04:00 and on air at 10:00:06:00 the difference is minus two seconds,
                    // and Empty is shown instead.
                    if (tcCommit.Negative) tcCommit = TimeCode.Empty;
                    m_E2APanel.SetTimeCodeCommit(tcCommit);
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Shows mark in, shifted by StartTC, or a blank field when the value is null, then
        /// recomputes the mark duration.
        /// </summary>
        public void RefreshTCMarkIn(TimeCode _value)
        {
            try
            {
                TimeCode newtc = null;
                if (_value != null)
                {
                    newtc = TimeCode.AddTimeCode(_value, m_model.TimeLine.StartTC);

                    Delegates.m_UpdTC updTC = I_UpdateTCZone;
                    StaticMatrixFunction.DoBeginInvoke(updTC, newtc, tcMarkIn);
                }
                else {
                    Delegates.m_UpdTC updTC = I_UpdateTCZone;
                    StaticMatrixFunction.DoBeginInvoke(updTC, _value, tcMarkIn);
                }

                // This check reads what the editors hold now, while the mark-in update above was
                // only queued, so the new mark in is taken from newtc and not from the editor.
                // Duration is the mark-out editor value minus it.
                if (!tcMarkIn.Value.PrimaryTc.Value.IsNull && !tcMarkOut.Value.PrimaryTc.Value.IsNull) {
                    Delegates.m_UpdTC updTC = I_UpdateTCZone;
                    StaticMatrixFunction.DoBeginInvoke(updTC, TimeCode.SubTimeCode(tcMarkOut.Value.PrimaryTc.Value, newtc), tcMarkDur);
                } else if (m_model.TimeLine != null) {
                    if (m_model.TimeLine.HasMarks(TleController.MinClipLength))
                    {
                        Delegates.m_UpdTC updTC = I_UpdateTCZone;
                        StaticMatrixFunction.DoBeginInvoke(updTC, TimeCode.SubTimeCode(m_model.TimeLine.MarkOUTTC, m_model.TimeLine.MarkINTC), tcMarkDur);
                    }
                    else {
                        Delegates.m_UpdTC updTC = I_UpdateTCZone;
                        StaticMatrixFunction.DoBeginInvoke(updTC, new TimeCode(), tcMarkDur);
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Mirrors RefreshTCMarkIn for the out point: shows mark out shifted by StartTC, or blank
        /// on null, then recomputes the mark duration.
        /// </summary>
        public void RefreshTCMarkOut(TimeCode _value)
        {
            try
            {
                TimeCode newtc = null;
                if (_value != null)
                {
                    newtc = TimeCode.AddTimeCode(_value, m_model.TimeLine.StartTC);

                    Delegates.m_UpdTC updTC = I_UpdateTCZone;
                    StaticMatrixFunction.DoBeginInvoke(updTC, newtc, tcMarkOut);
                }
                else {
                    Delegates.m_UpdTC updTC = I_UpdateTCZone;
                    StaticMatrixFunction.DoBeginInvoke(updTC, _value, tcMarkOut);
                }

                if (!tcMarkIn.Value.PrimaryTc.Value.IsNull && !tcMarkOut.Value.PrimaryTc.Value.IsNull)
                {
                    Delegates.m_UpdTC updTC = I_UpdateTCZone;
                    // Here the freshly computed mark out comes from newtc and the mark in from the
                    // editor, since only the mark-out update was queued above.
                    StaticMatrixFunction.DoBeginInvoke(updTC, TimeCode.SubTimeCode(newtc, tcMarkIn.Value.PrimaryTc.Value), tcMarkDur);
                }
                else if (m_model.TimeLine != null) {
                    // Same model fallback as for mark in: marks long enough for
                    // TleController.MinClipLength give out minus in, otherwise a default TimeCode.
                    if (m_model.TimeLine.HasMarks(TleController.MinClipLength))
                    {
                        Delegates.m_UpdTC updTC = I_UpdateTCZone;
                        StaticMatrixFunction.DoBeginInvoke(updTC, TimeCode.SubTimeCode(m_model.TimeLine.MarkOUTTC, m_model.TimeLine.MarkINTC), tcMarkDur);
                    }
                    else {
                        Delegates.m_UpdTC updTC = I_UpdateTCZone;
                        StaticMatrixFunction.DoBeginInvoke(updTC, new TimeCode(), tcMarkDur);
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Writes the duration as given, with no StartTC shift, unlike the mark in and mark out
        /// refreshes.
        /// </summary>
        public void RefreshTCMarkDuration(TimeCode _value)
        {
            try
            {
                Delegates.m_UpdTC updTC = I_UpdateTCZone;
                StaticMatrixFunction.DoBeginInvoke(updTC, _value, tcMarkDur);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }
        #endregion

        /// <summary>
        /// Runs on the UI thread through the queued delegate. For a Label it stores the value in
        /// Tag and shows its text, or an empty string on null, and Refresh repaints at once. For an
        /// IpdTimeCode it writes the IRQ value, and any other control type is only logged as an
        /// error.
        /// </summary>
        private void I_UpdateTCZone(TimeCode _value, Control _control)
        {
            try
            {
                if (_control is Label)
                {
                    Label _l = (Label) _control;
                    _l.Tag = _value;
                    if (_value != null)
                        _l.Text = _value.ToString();
                    else
                        _l.Text = "";

                    _l.Refresh();
                }
                else if (_control is IpdTimeCode)
                {
                     IpdTimeCode _tc = (IpdTimeCode)_control;
                    // Without a loaded timeline the editor is left unchanged, since its format
                    // comes from the timeline.
                    if (m_model.TimeLine != null)
                    {
                        // The editor is first reset to an empty TimeCode in the timeline's format,
                        // so a null value leaves a blank field in the right format; a non-null
                        // value is then applied as an IRQ count.
                        _tc.Value.PrimaryTc.Value.SetValue(new TimeCode(m_model.TimeLine.Format));
                        if (_value != null)
                            _tc.Value.PrimaryTc.Value.SetIRQ(_value.ToIRQ());

                        _tc.Refresh();
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "Bad control type (no label or tc)");
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }
        #region Refresh Mode
        /// <summary>
        /// Queues the mode change onto the UI thread; the caller does not wait.
        /// </summary>
        public void RefreshMode(string _mode)
        {
            try
            {
                CCShowDelegate.DelegateDoWithString myupd = I_RefreshMode;
                StaticMatrixFunction.DoBeginInvoke(myupd, _mode);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void I_RefreshMode(string _mode)
        {
            try
            {
                // Any mode not starting with "TRIM" restores the default cursor unless the mouse
                // is locked; trim modes keep whatever cursor they set.
                if (!_mode.StartsWith("TRIM"))
                {
                    if (Cursor != Cursors.Default && !m_LockMouse) Cursor = Cursors.Default;
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }
        #endregion

        #region Graphics Elements
        public void SetTLLsmID(string _lsmID)
        {
            try
            {
                // Unlike the timecode refreshes, this uses Invoke on m_DrawControl, so the caller
                // blocks until the LSM id text box is updated.
                m_DrawControl.Invoke(new CCShowDelegate.DelegateDoWithString(I_SetTLLsmID), new object[] { _lsmID });
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void I_SetTLLsmID(string _lsmID)
        {
            try
            {
                tbLsmId.Text = _lsmID;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        public void SetTLName(string _name)
        {
            try
            {
                // Blocks the caller until the timeline name label is updated on the UI thread.
                m_DrawControl.Invoke(new CCShowDelegate.DelegateDoWithString(I_SetTLName), new object[] { _name });
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void I_SetTLName(string _name)
        {
            try
            {
                lblTimeLineName.Text = _name;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        public void SetTLVarID(string _varID)
        {
            try
            {
                // Blocks the caller until the variant id label is updated on the UI thread.
                m_DrawControl.Invoke(new CCShowDelegate.DelegateDoWithString(I_SetTLVarID), new object[] { _varID });
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void I_SetTLVarID(string _varID)
        {
            try
            {
                lblTimeLineVarID.Text = _varID;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        #endregion

        #region Event : Time Line
        private void panelRender_eMouseScroll(object sender, TleScrollEventArgs e)
        {
            try
            {
                // A scroll on the render panel reuses the track bar's scroll handler, so wheel
                // scrolling follows the same path as moving the track bar; the scroll event data
                // is not passed on.
                this.trackBar1_Scroll(this, new EventArgs());
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        #region Mouse Management

        #region Usefull
        /// <summary>
        /// Uses the view's current action object, the state captured for the action in progress.
        /// </summary>
        private TimeCode GetCurrent(TimeCode _tc, TleBlock _currentBlock, TleAction _action, GetCurrentMode _mode)
        {
            return GetCurrent(_tc, _currentBlock, _action, _mode, m_ActionObject);
        }

        /// <summary>
        /// Converts a timecode between timeline and mouse positions during an action, using the
        /// offset between where the block is now and where the action object recorded it. TL2Mouse
        /// adds the offset and the other mode subtracts it. For ResizeLeft with a block IRQIn of
        /// 500 and a recorded IRQIn of 450, the offset is 50, so a value of 1000 becomes 1050 one
        /// way and 950 the other.
        /// </summary>
        private TimeCode GetCurrent(TimeCode _tc, TleBlock _currentBlock, TleAction _action, GetCurrentMode _mode, TleActionObject _ActionObject)
        {
            try
            {
                switch (_action)
                {
                    // Right resizes compare out points, in plus duration, rather than in points.
                    case TleAction.ResizeRight:
                        if (_mode == GetCurrentMode.TL2Mouse)
                        {
                            return TimeCode.AddTimeCode(_tc, TimeCode.SubTimeCode(
                                                                _currentBlock.IRQIn +
                                                                _currentBlock.IRQDuration,
                                                                _ActionObject.ActionObjectList[0].IRQIn + _ActionObject.ActionObjectList[0].IRQDuration)
                                                        );
                        }
                        return TimeCode.SubTimeCode(_tc, TimeCode.SubTimeCode(
                                                            _currentBlock.IRQIn +
                                                            _currentBlock.IRQDuration,
                                                            _ActionObject.ActionObjectList[0].IRQIn + _ActionObject.ActionObjectList[0].IRQDuration)
                                                    );
                    case TleAction.ResizeLeft:
                        if (_mode == GetCurrentMode.TL2Mouse)
                        {
                            return TimeCode.AddTimeCode(_tc, TimeCode.SubTimeCode(_currentBlock.IRQIn, _ActionObject.ActionObjectList[0].IRQIn));
                        }
                        return TimeCode.SubTimeCode(_tc, TimeCode.SubTimeCode(_currentBlock.IRQIn, _ActionObject.ActionObjectList[0].IRQIn));
                    // Roll measures against the second entry of ActionObjectList, not the first.
                    case TleAction.Roll:
                        if (_mode == GetCurrentMode.TL2Mouse)
                        {
                            return TimeCode.AddTimeCode(_tc, TimeCode.SubTimeCode(_currentBlock.IRQIn, _ActionObject.ActionObjectList[1].IRQIn));
                        }
                        return TimeCode.SubTimeCode(_tc, TimeCode.SubTimeCode(_currentBlock.IRQIn, _ActionObject.ActionObjectList[1].IRQIn));
                    case TleAction.Slip:
                        if (_mode == GetCurrentMode.TL2Mouse)
                        {
                            return TimeCode.AddTimeCode(_tc, TimeCode.SubTimeCode(_currentBlock.IRQIn, _ActionObject.ActionObjectList[0].IRQIn));
                        }
                        return TimeCode.SubTimeCode(_tc, TimeCode.SubTimeCode(_currentBlock.IRQIn, _ActionObject.ActionObjectList[0].IRQIn));
                    case TleAction.Slide:
                        if (_mode == GetCurrentMode.TL2Mouse)
                        {
                            return TimeCode.AddTimeCode(_tc, TimeCode.SubTimeCode(_currentBlock.IRQIn, _ActionObject.ActionObjectList[0].IRQIn));
                        }
                        return TimeCode.SubTimeCode(_tc, TimeCode.SubTimeCode(_currentBlock.IRQIn, _ActionObject.ActionObjectList[0].IRQIn));
                    // DragDrop measures against the action object's OffsetIRQ instead of a list
                    // entry.
                    case TleAction.DragDrop:
                        if (_mode == GetCurrentMode.TL2Mouse)
                        {
                            return TimeCode.AddTimeCode(_tc, TimeCode.SubTimeCode(_currentBlock.IRQIn, _ActionObject.OffsetIRQ));
                        }
                        return TimeCode.SubTimeCode(_tc, TimeCode.SubTimeCode(_currentBlock.IRQIn, _ActionObject.OffsetIRQ));
                }
                // Any other action returns the timecode unchanged; on an exception the result is
                // null.
                return _tc;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return null;
        }

        #endregion

        private void panelRender_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Moves are ignored while checkMouseState reports true or when no timeline is
                // loaded.
                if (checkMouseState()) return;

                if (m_model.TimeLine == null)
                {
                    return;
                }

                DoMove(e.Location, e.Button);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void panelRender_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Even when the press is blocked, focus still moves to the timeline name field.
                if (checkMouseState())
                {
                    setFocusToTimelineName();
                    return;
                }

                if (m_model.TimeLine == null)
                {
                    return;
                }

                // Without a border, a control click is raised before the press is handled and the
                // UI thread then sleeps for 200 ms; the click is raised again on mouse up.
                if (!m_withBorder)
                {
                    RaiseControlClick();
                    System.Threading.Thread.Sleep(200);
                }

                // Focus is moved to the timeline name field before the press reaches DoMouseDown.
                setFocusToTimelineName();
                DoMouseDown(e.Location, e.Button);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void panelRender_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (checkMouseState()) return;

                if (m_model.TimeLine == null)
                {
                    return;
                }

                DoMouseDoubleClick(e.Location, e.Button);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void panelRender_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (checkMouseState())
                {
                    return;
                }

                if (m_model.TimeLine == null)
                {
                    return;
                }

                // The release is processed first and only then is the borderless click raised.
                DoMouseUp(e.Location, e.Button);

                if (!m_withBorder)
                {
                    RaiseControlClick();
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void panelRender_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (checkMouseState()) return;

                // Leaving the panel without the left button held cancels the current action and
                // restores the cursor unless it is locked; with the left button held a drag in
                // progress keeps its action.
                if (Control.MouseButtons != MouseButtons.Left)
                {
                    m_Action = TleAction.None;
                    if (!m_LockMouse) Cursor = Cursors.Default;
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        #region ToolTip

        /// <summary>
        /// Handler for the Chart hover stop event, hide tooltip.
        /// </summary>
        private void TleView_eMouseHoverStop(object sender, MouseEventArgs e)
        {
            try
            {
                if (checkMouseState()) return;

                // The tooltip is hidden if shown, disposed and set to null, and the view is
                // rendered again.
                if (m_ToolTip != null)
                {
                    if (m_ToolTip.Active) m_ToolTip.Hide(m_DrawControl);
                    m_ToolTip.Dispose();
                    m_ToolTip = null;
                    Render();
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }
        #endregion ToolTip

        #endregion

        #endregion

    }
}
