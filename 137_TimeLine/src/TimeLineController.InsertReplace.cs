/*
 * Handles the timeline editor's insert, overwrite and replace buttons, and keeps controller state
 * in step when a timeline's properties are updated. The button handlers leave trim mode when
 * transitions are selected and then hand off to Overwrite or Insert. Insert runs ProcessInsert
 * through a delegate. ProcessInsert checks rights, lock and channel, then clones the player's
 * current element. It works out the element's TC in/out and timeline position from the marks, the
 * now line and the player TC, and aligns parity and length. It then builds an InsertElemCommand
 * with optional auto video and audio transitions. A backup taken before the commands run lets a
 * failed transition roll the timeline back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PlayerControler;

using ErrorManager;
using CLog = Log.CLog;

using UserManager;

using RenlaNix;
using TimeLineObjects;
using TimeLineObjects.Commands;

using TleDataClasses;

using Settings;

using static TimeLineObjects.TimeLineConstants;
using IpdDataObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine
{
    public partial class TimeLineController : TleDataClasses.ITimeLineController, TimeLineObjects.ITimelineControllerDialog, IChannelView
    {
        /// <summary>
        /// Applies an incoming timeline update only when its ID matches the loaded timeline. The
        /// name, start TC, VarID and estimated duration go to the TLE controller in that order.
        /// m_UndoRedoAsked acts as a one-shot flag. When it is clear, the first undo command's
        /// RedoTimeline gets the new start TC, so a later redo keeps it. When it is set, the update
        /// came from undo/redo, so the command list is left alone and the flag is cleared for the
        /// next update.
        /// </summary>
        public void doPerformUpdateTimeline(Timeline _timeline)
        {
            try
            {
                if (_timeline.ID.Value == this.model.TimeLine.ID.Value)
                {
                    this.m_TLEController.PerformSetTimelineName(_timeline.Name.Value);
                    this.m_TLEController.PerformSetTCTrack(_timeline.InitialTC.Value);
                    this.m_TLEController.PerformSetTimelineVarID(_timeline.VarID.Value);
                    this.m_TLEController.PerformSetEstimatedDuration(_timeline.EstimatedDuration.Value);
                    if (!m_UndoRedoAsked)
                    {
                        List<UndoManager.Command> list = this.m_undoManager.GetCommandList();
                        if (null != list)
                        {
                            if (list.Count > 0)
                            {
                                // Only index 0 is patched, and the cast assumes that entry is a
                                // TimeLineCommand whose RedoTimeline is a TleTimeLine.
                                TimeLineCommand command = list[0] as TimeLineCommand;
                                (command.RedoTimeline as TleTimeLine).StartTC = _timeline.InitialTC.Value;
                            }
                        }
                    }
                    else
                    {
                        this.m_UndoRedoAsked = false;
                    }
                }
            }
            catch (Exception __ex)
            {
                // Any exception is logged and swallowed, so a failed update leaves the steps
                // already pushed to the controller in place.
                CLog.Log.AddException(this.m_LogType, __ex);
            }
        }

        #region UIHandling

        /// <summary>
        /// Replace ignores clicks while the mouse is locked. Holding Ctrl when clicking selects
        /// REPLACE_AND_TRIM instead of plain REPLACE.
        /// </summary>
        public void btnReplace_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_TLEController.getLockMouse())
                {
                    if (this.m_TLEController.TleModeManager.SelectedTransitions != null && this.m_TLEController.TleModeManager.SelectedTransitions.Length > 0)
                    {
                        // Trim mode is left first so the overwrite does not act on a pending
                        // transition selection.
                        this.m_TLEController.LeaveTrimMode();
                    }
                    bool __isctrl = ((Control.ModifierKeys & Keys.Control) == Keys.Control);

                    // The player's current element is cloned, so clearing its in/out points below
                    // does not change the element the player shows.
                    TimelineElem __newelem = (TimelineElem)view.timeLinePlayer1.CurrentElement.Clone();

                    // Both points are set to TimeCode.Empty, so Overwrite gets an element without
                    // its own in/out and must work them out from the timeline.
                    TimeCode __tcin = TimeCode.Empty;
                    TimeCode __tcout = TimeCode.Empty;
                    __newelem.TCIn.Value = __tcin;
                    __newelem.TCOut.Value = __tcout;

                    if (!__isctrl)
                    {
                        // Overwrite/replace
                        this.Overwrite(MatchFrameReplace.REPLACE, __newelem);
                    }
                    else
                    {
                        // Overwrite/replace and trim
                        this.Overwrite(MatchFrameReplace.REPLACE_AND_TRIM, __newelem);
                    }
                }
            }
            catch (Exception __ex)
            {
                CLog.Log.AddException(this.m_LogType, __ex);
            }
        }

        /// <summary>
        /// Same guard and trim-mode exit as Replace, then a plain Overwrite with no element
        /// argument.
        /// </summary>
        public void btnOverwrite_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_TLEController.getLockMouse())
                {
                    if (this.m_TLEController.TleModeManager.SelectedTransitions != null && this.m_TLEController.TleModeManager.SelectedTransitions.Length > 0)
                    {
                        this.m_TLEController.LeaveTrimMode();
                    }
                    // Overwrite
                    this.Overwrite();
                }
            }
            catch (Exception __ex)
            {
                CLog.Log.AddException(this.m_LogType, __ex);
            }
        }

        public void btnInsert_Click(object sender, EventArgs e)
        {
            try
            {
                // Insert also requires the view's cursor to be unlocked, a check the other two
                // buttons skip.
                if (!this.m_TLEController.getLockMouse() && !this.view.isCursorLocked())
                {
                    if (this.m_TLEController.TleModeManager.SelectedTransitions != null && this.m_TLEController.TleModeManager.SelectedTransitions.Length > 0)
                    {
                        this.m_TLEController.LeaveTrimMode();
                    }
                    this.Insert();
                }
            }
            catch (Exception __ex)
            {
                CLog.Log.AddException(this.m_LogType, __ex);
            }
        }

        /// <summary>
        /// Delegate type used to pass ProcessInsert to StaticMatrixFunction.DoInvoke.
        /// </summary>
        public delegate Boolean delegateInsert();
        public Boolean Insert()
        {
            Boolean __res = false;
            try
            {
                // The object returned by DoInvoke is cast to Boolean. If the call throws, the
                // exception is logged and false is returned.
                __res = (Boolean)RenlaNix.StaticMatrixFunction.DoInvoke(new delegateInsert(ProcessInsert), new object[0]);
            }
            catch (Exception __ex)
            {
                CLog.Log.AddException(this.m_LogType, __ex);
            }
            return __res;
            
        }


        /// <summary>
        /// Returns false when the insert is refused or fails. It returns true when the edit block
        /// ran and the command was added, and also when the timeline has no tracks or the edit-mode
        /// preconditions fail, because the code then falls through to the final return.
        /// </summary>
        public Boolean ProcessInsert()
        {
       
            // outIRQ becomes the timeline position passed to the command, and markOutIRQ stays -1
            // unless both real marks are used.
            uint outIRQ = 0;
            int markOutIRQ = -1;

            try
            {
                // The permission, lock and channel checks return before the mouse cursor or lock
                // is touched.
                if (!CUserManager.UserManager.CanI(UserManager.TIMELINE.ACTION, new int[] { this.model.TimeLine.ID.Value }))
                    return false;

                if (isLocked())
                {
                    return false;
                }

                if (!HasChannelReady())
                {
                    return false;
                }

                if (this.model.TimeLine != null && this.model.TimeLine.Tracks != null && !(this.model.TimeLine.Tracks.Count == 0))
                {

                    // Inserting needs a current element in the player, edit mode without replace
                    // mode, and at least one selected track.
                    if ((this.view.timeLinePlayer1.CurrentElement != null) && this.m_TLEController.TleModeManager.IsEditMode && !this.m_TLEController.IsReplaceMode() && this.m_TLEController.GetSelectedTracks() != 0)
                    {
                        // Getting all the infos needed
                        uint __nlirq = this.m_TLEController.GetNowLineIRQ();
                        // These are read once here. __minirq/__maxirq and irqin/irqout are
                        // separate getters, and uint.MaxValue means that mark is not set.
                        uint __minirq = this.m_TLEController.GetMarkInIRQ();
                        uint __maxirq = this.m_TLEController.GetMarkOutIRQ();
                        uint irqin = this.m_TLEController.GetRealMarkInIRQ();
                        uint irqout = this.m_TLEController.GetRealMarkOutIRQ();

                        // Compare EVEN, ODD
                        uint __relative_mark = 0;
                        if ((__relative_mark % 2) == 1)
                            __relative_mark--;


                        // Get it
                        TimelineElem __newelem = (TimelineElem)this.view.timeLinePlayer1.CurrentElement.Clone();

                        // Clip info from the remote DB gives the name, LSM key and serial number,
                        // and is needed to check the machine type.
                        TimeLineObjects.ClipInfo __ci = TimeLineDBManager.TimeLineDBMgr.getClipInfo(__newelem.ClipID.Value,m_ipdconnection.pIpRemoteDb);
                        if (__ci == null)
                            return false;

                        
                        // Only clips whose machine type is TYPE_VDOC can be inserted. Any other
                        // type shows an error and unlocks the mouse.
                        if (__ci != null && __ci.TypeMachine != RenlaNix.CIPRemoteConstants.TypeMachine.TYPE_VDOC)
                        {
                            SetError(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_CANNOTADDXFILE"));
                            view.setMouseCursor(Cursors.Default);
                            this.m_TLEController.setLockMouse(false);
                            return false;
                        }
                       
                        // Update the clip's name in case of a trimmed element
                        __newelem.ClipName.Value = __ci.Name;

                        // The element's TC video format must match the model's format. The error
                        // text puts the player's current TC format in place of %1.
                        if ((!TleUtil.CheckFormats((byte)__newelem.TCIn.Value.VideoFormat, model.VideoFormat)))
                        {
                            SetError(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_WRONGTCFORMAT").Replace("%1", view.timeLinePlayer1.getPlayerCurrentTC().VideoFormat.ToString()));
                            view.setMouseCursor(Cursors.Default);
                            this.m_TLEController.setLockMouse(false);
                            return false;
                        }

                        __newelem.LsmID.Value = __ci.DisplayLSMKey;
                        __newelem.LsmSerialNum.Value = __ci.LsmSerialNum;

                        // Elem pas trimmé d'un bin et les point I/O dans la timeline
                        if (__newelem.TCIn.Value == (TimeCode)TimeCode.Empty && __newelem.TCOut.Value == (TimeCode)TimeCode.Empty)
                        {
                            // With no in/out on the element, the marks are combined with the now
                            // line to place the source range around the player's current TC.
                            this.m_TLEController.GetNowLineIRQ();
                            uint __i = this.m_TLEController.GetMarkInIRQ();
                            uint __o = this.m_TLEController.GetMarkOutIRQ();
                            uint __diff = __o - __i;

                            // Marks start at the now line. For example, with marks 100..150 and
                            // the player at P, TCIn becomes P and TCOut P+50.
                            if (__i == __nlirq && __o != uint.MaxValue)
                            {
                                // Elem à insérer et I/O après l'élemnt
                                TimeCode __pos = this.view.timeLinePlayer1.getPlayerCurrentTC();
                                if (__pos != null)
                                {
                                    __newelem.TCIn.Value = __pos;
                                    __newelem.TCOut.Value = __pos + (uint)__diff;
                                }
                            }
                            else if (__o == __nlirq && __i != uint.MaxValue)
                            {
                                // Elem à insérer et I/O avant l'élemnt
                                TimeCode __pos = this.view.timeLinePlayer1.getPlayerCurrentTC();
                                if (__pos != null)
                                {
                                    __newelem.TCIn.Value = __pos - __diff;
                                    __newelem.TCOut.Value = __pos;
                                }
                            }
                            else if (__i < __nlirq && __o > __nlirq && __o != uint.MaxValue)
                            {
                                // Elem à insérer et I/O sur l'élemnt
                                TimeCode __pos = this.view.timeLinePlayer1.getPlayerCurrentTC();
                                if (__pos != null)
                                {
                                    __newelem.TCIn.Value = __pos - (__nlirq - __i);
                                    __newelem.TCOut.Value = __pos + (__o - __nlirq);
                                }
                            }
                        }
                        
                        // Check TC In/Out
                        if (__newelem.TCIn.Value == TimeCode.Empty && __newelem.TCOut.Value == TimeCode.Empty)
                        {
                            // Still no in/out after mark placement, so the user is asked for
                            // points and the insert stops.
                            view.setState(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_MUSTINSERTINOUT"),UserMessageType.INFORMATION);
                            view.setMouseCursor(Cursors.Default);
                            this.m_TLEController.setLockMouse(false);
                            return false;
                        }
     

                        // Both marks are set but the element has only one TC. The missing TC is
                        // derived from the mark span, and the element is placed at mark in.
                        if (__minirq != uint.MaxValue && __maxirq != uint.MaxValue
                            && (__newelem.TCIn.Value == (TimeCode)TimeCode.Empty || __newelem.TCOut.Value == (TimeCode)TimeCode.Empty))
                        {
                            if (__newelem.TCIn.Value == (TimeCode)TimeCode.Empty && __newelem.TCOut.Value != (TimeCode)TimeCode.Empty)
                            {
                                // Without marks, and without TCIn
                                __newelem.TCIn.Value = new TimeCode(__newelem.TCOut.Value.VideoFormat);
                                // Worked case: marks 100..160 and TCOut T give TCIn T-60. If that
                                // falls before ClipLimitIn, setTrainLouthId is called on the
                                // element.
                                __newelem.TCIn.Value = __newelem.TCOut.Value - (__maxirq - __minirq);

                                if (__newelem.TCIn.Value < (TimeCode)__newelem.ClipLimitIn)
                                {
                                    setTrainLouthId(__newelem);
                                }

                                outIRQ = __minirq;
                            }
                            else if (__newelem.TCOut.Value == TimeCode.Empty && __newelem.TCIn.Value != TimeCode.Empty)
                            {
                                // Without marks, and without TCOut
                                __newelem.TCOut.Value = new TimeCode(__newelem.TCIn.Value.VideoFormat);
                                // Mirror case: TCIn T gives TCOut T+60. Going past ClipLimitOut
                                // also triggers setTrainLouthId.
                                __newelem.TCOut.Value = __newelem.TCIn.Value + (__maxirq - __minirq);

                                if (__newelem.TCOut.Value > (TimeCode)__newelem.ClipLimitOut)
                                {
                                    setTrainLouthId(__newelem); 
                                }
                                outIRQ = __minirq;
                            }
                        }
                        else if (irqin != uint.MaxValue && irqout != uint.MaxValue
                            && __newelem.TCIn.Value != (TimeCode)TimeCode.Empty && __newelem.TCOut.Value != (TimeCode)TimeCode.Empty)
                        {
                            // With both real marks and both TCs, the element goes at the real mark
                            // in and the real mark out is passed on to the command.
                            outIRQ = irqin;
                            markOutIRQ = (int)irqout;

                            // Need to be at least MinClipLengthFrames frames
                            if ((irqout - irqin) < (int)this.m_TLEController.TleConfig.MinClipLengthFrames * 2)
                            {
                                this.view.setState(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_LESSTHAN10FRAME").Replace("%1", this.m_TLEController.TleConfig.MinClipLengthFrames.ToString()),UserMessageType.INFORMATION);
                                // Make mousepointer normal
                                view.setMouseCursor(Cursors.Default);
                                this.m_TLEController.setLockMouse(false);
                                return false;
                            }
                        }
                        // Updating in and out points if they are still missing
                        else if (__newelem.TCIn.Value != TimeCode.Empty && __newelem.TCOut.Value != TimeCode.Empty)
                        {
                            // Only the real mark in is set, so the element starts there.
                            if (irqin != uint.MaxValue && irqout == uint.MaxValue)
                            {
                                outIRQ = irqin;
                            }
                            else if (irqin == uint.MaxValue && irqout != uint.MaxValue)
                            {
                                // Only the real mark out is set, so the element is placed to end
                                // on it. For example, irqout 500 and a length of 120 give outIRQ
                                // 380.
                                uint lenght = (uint)(__newelem.TCOut.Value - __newelem.TCIn.Value);
                                outIRQ = irqout - lenght;
                            }
                            else if (__minirq != uint.MaxValue && __maxirq != uint.MaxValue)
                            {
                                // Both marks and both TCs are set, which over-constrains the edit.
                                // The user's choice of which TC to keep decides whether TCOut or
                                // TCIn is recomputed from the mark span.
                                switch (GetThreePointEditSelection())
                                {
                                    case ThreePointEditSelection.MarkIn:
                                        __newelem.TCOut.Value = new TimeCode(__newelem.TCIn.Value.VideoFormat);
                                        __newelem.TCOut.Value = __newelem.TCIn.Value + (__maxirq - __minirq);
                                        
                                        // If the recomputed out passes the clip limit, the clip is
                                        // loaded from the DB. Its SourceLouthID is copied onto the
                                        // element only when it is not a train.
                                        if (__newelem.TCOut.Value > (TimeCode)__newelem.ClipLimitOut)
                                        {
                                            Clip __clip = new Clip();
                                            __clip.IPClipID.Value = this.view.timeLinePlayer1.CurrentElement.ClipID.Value;
                                            if (__clip.LoadFromDBEx(false) && __clip.IsTrain == false)
                                            {
                                                __newelem.ClipLouthID.Value = __clip.SourceLouthID.Value;
                                            }
                                        }
                                        outIRQ = __minirq;
                                        break;
                                    case ThreePointEditSelection.MarkOut:
                                        __newelem.TCIn.Value = new TimeCode(__newelem.TCOut.Value.VideoFormat);
                                        __newelem.TCIn.Value = __newelem.TCOut.Value - (__maxirq - __minirq);
                                        if (__newelem.TCIn.Value < (TimeCode)__newelem.ClipLimitIn)
                                        {
                                            Clip __clip = new Clip();
                                            __clip.IPClipID.Value = this.view.timeLinePlayer1.CurrentElement.ClipID.Value;
                                            if (__clip.LoadFromDBEx(false) && __clip.IsTrain == false)
                                            {
                                                __newelem.ClipLouthID.Value = __clip.SourceLouthID.Value;
                                            }
                                        }
                                        outIRQ = __minirq;
                                        break;
                                    // Cancel or any other selection aborts the insert and restores
                                    // the mouse state.
                                    default:
                                        // Make mousepointer normal
                                        view.setMouseCursor(Cursors.Default);
                                        this.m_TLEController.setLockMouse(false);
                                        return false;
                                }
                            }
                            else
                            {
                                // No usable marks, so the element is inserted at the now line.
                                outIRQ = __nlirq;
                            }
                        }

                        // Check if the element is a fake train. If it is, ask the lenght to user
                        if ((__newelem.DiffStatus.Value == 16) && __newelem.TCOut.IsNull)
                        {
                            // The dialog gets the timeline's video format. OK either applies a
                            // typed duration from TCIn or takes the train TC, shifted back one
                            // unit when its Parity is set.
                            TimeLine_Engine.FormGrowingClip dlg = new TimeLine_Engine.FormGrowingClip(model.TimeLine.VideoFormat.Value);
                            DialogResult result = dlg.ShowDialog(this.view); 

                            if (result == DialogResult.OK)
                            {
                                TimeCode tcout = TimeCode.Empty;

                                if (dlg.SpecificDuration)
                                {
                                    tcout = (__newelem.TCIn.Value + (uint)dlg.SpecifiedDuration.ToIRQWithDate());
                                }
                                else
                                {
                                    tcout = GetTrainTC(0);
                                    if (tcout.Parity)
                                        tcout--;
                                }

                                __newelem.TCOut.Value = tcout;
                                __newelem.ClipTCOut.Value = (TimeCode)tcout.Clone();
                                __newelem.ClipLimitOut.Value = (TimeCode)tcout.Clone();
                                // FieldShortOut is kept consistent by adding the TCOut−TCIn
                                // difference to FieldShortIn.
                                __newelem.FieldShortOut.Value = __newelem.FieldShortIn.Value + ((TimeCode.SubTimeCode(__newelem.TCOut.Value, __newelem.TCIn.Value)).ToIRQWithDate());
                                outIRQ = __nlirq;
                            }
                            // The dialog is disposed whatever the result. On Cancel TCOut stays
                            // null, and the next check stops the insert.
                            dlg.Dispose();
                        }

                        // Last guard before the command is built: both TCs must be set, whichever
                        // path filled them.
                        if (__newelem.TCIn.Value == TimeCode.Empty || __newelem.TCOut.Value == TimeCode.Empty)
                        {
                            view.setMouseCursor(Cursors.Default);
                            this.m_TLEController.setLockMouse(false);
                            return false;
                        }

                        __newelem.Status.Value = (ushort)1;

                        // PerformSetEven adjusts outIRQ in place before it becomes the element's
                        // IRQIn and the command's position.
                        this.m_TLEController.PerformSetEven(ref outIRQ);
                        __newelem.IRQIn.Value = outIRQ;


                        // Parity compare
                        if (__newelem.TCIn.Value.Parity)
                            __newelem.TCIn.Value = __newelem.TCIn.Value + 1;

                        // TCIn moves forward and TCOut moves back, so alignment never widens the
                        // range beyond the chosen source.
                        if (__newelem.TCOut.Value.Parity)
                            __newelem.TCOut.Value = __newelem.TCOut.Value - 1;

                        // Checked again after parity alignment, because alignment can shorten the
                        // clip by up to two units. Like the other failures, this path returns
                        // false and restores the cursor and mouse state.
                        if (TimeCode.SubTimeCode(__newelem.TCOut.Value, __newelem.TCIn.Value).ToIRQWithDate() < TimeLine_Engine.TleController.MinClipLength.ToIRQWithDate())
                        {
                            this.view.setState(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_LESSTHAN10FRAME").Replace("%1", this.m_TLEController.TleConfig.MinClipLengthFrames.ToString()),UserMessageType.INFORMATION);
                            view.setMouseCursor(Cursors.Default);
                            this.m_TLEController.setLockMouse(false);
                            return false;
                        }

                        TleTransitionEffectParam __videoautofx = null, __audioautofx = null;
                        // tracks is a bit mask. Bit 0 (mask 1) is handled as the video track, and
                        // bits 1–7 (mask 254) are handled as the audio tracks.
                        ushort tracks = this.m_TLEController.GetSelectedTracks();
                        // The inserted element always gets SpeedN and SpeedD of 100, whatever the
                        // cloned element had.
                        __newelem.SpeedN.Value = (short)100;
                        __newelem.SpeedD.Value = (ushort)100;


                        // Check if clip is not null
                        // In case the user inserts a clip from the mediabase that was 
                        // deleted by the playlist changer.
                        if (__newelem.ClipLouthID.IsNull || __newelem.ClipLouthID.Value == "")
                        {
                            view.setMouseCursor(Cursors.Default);
                            this.m_TLEController.setLockMouse(false);
                            return false;
                        }

                        // Creation of the command

                        TimeLineObjects.Commands.InsertElemCommand __mcmd = new TimeLineObjects.Commands.InsertElemCommand(
                            __newelem,
                            TimeLineConstants.Modes.EDIT,
                            (int)outIRQ,
                            markOutIRQ,
                            __newelem.SourceTracks.Value,
                            this.m_TLEController.GetSelectedTracks(),
                            false);

                        // These stay null unless an auto effect is found for video or audio.
                        TimeLineObjects.Commands.UpdateTransitionCommand __mcmdvideo = null, __mcmdaudio = null;

                        // FromTracks turns the mask into a list of track indexes. Index 0 is
                        // removed from it for the audio effect lookup.
                        List<int> __selectedvideotracks = TimeLineObjects.TimeLineUtil.FromTracks(tracks);

                        // Check for transitions that should be applied
                        if (outIRQ >= this.m_TLEController.TleConfig.MinClipLengthFrames * 2)
                        {
                            if ((tracks & 1) != 0 && this.m_TLEController.GetVideoAutoFXEnabled())
                            {
                                List<int> __v = new List<int>();
                                __v.Add(0);
                                __videoautofx = this.m_TLEController.GetAutoVideoFX(__v);
                            }


                            if ((tracks & 254) != 0 && this.m_TLEController.GetAudioAutoFXEnabled())
                            {
                                List<int> __a = new List<int>();
                                __a.AddRange(__selectedvideotracks);
                                __a.Remove(0);
                                __audioautofx = this.m_TLEController.GetAutoAudioFX(__a);
                            }
                        }

                        // MultipleCommand marks the insert as grouped with transition commands. It
                        // is reset below if none end up attached.
                        __mcmd.MultipleCommand = (__videoautofx != (object)null || __audioautofx != (object)null);
                        if (__videoautofx != (object)null)
                        {
                            ushort __duration = 0;
                            byte type;
                            ushort pos;
                            // Effect duration, type and position are read from the auto effect.
                            // The duration is cast to ushort for the transition command.
                            __duration = (ushort)__videoautofx.Effect.Duration.ToIRQ();
                            type = __videoautofx.Effect.Type;
                            pos = (ushort)__videoautofx.Effect.Pos;
                            // The video transition is limited to bit 0 of the selected tracks, and
                            // the audio transition to the 254 mask.
                            __mcmdvideo = new UpdateTransitionCommand(__newelem, __duration, type, pos, 600, 600, (ushort)(tracks & 1), null);
                            __mcmdvideo.MultipleCommand = true;
                        }

                        if (__audioautofx != (object)null)
                        {
                            ushort __duration = 0;
                            byte type;
                            ushort pos;
                            __duration = (ushort)__audioautofx.Effect.Duration.ToIRQ();
                            type = __audioautofx.Effect.Type;
                            pos = (ushort)__audioautofx.Effect.Pos;

                            __mcmdaudio = new UpdateTransitionCommand(__newelem, __duration, type, pos, 600, 600, (ushort)(tracks & 254), null);
                            __mcmdaudio.MultipleCommand = true;
                        }
                        //Calcul de la nouvelle postion du play head

                        this.m_TLEController.PerformSetNowLineInView(outIRQ + (uint)(__newelem.TCOut.Value - __newelem.TCIn.Value));
                        // This backup is what the rollback below restores if a transition command
                        // fails.
                        this.m_TLEController.PerformTimeLineBackup();

                        // Send the commands

                        __mcmd.ToSend = true;

                        // One GUID is shared by the video and audio transitions so they are linked
                        // to the same insert.
                        Guid transitionID = Guid.NewGuid();
                        if (__mcmdvideo != null)
                            __mcmdvideo.TransitionGUID = transitionID;
                        if (__mcmdaudio != null)
                            __mcmdaudio.TransitionGUID = transitionID;
                        __mcmd.VideoTransition = __mcmdvideo;
                        __mcmd.AudioTransition = __mcmdaudio;

                        __mcmd.Ticket = uint.MaxValue;
                        // ToSend stays false while PerformSetCommand runs, and is set true again
                        // only on full success, just before AddCommand.
                        __mcmd.ToSend = false;
                        
                        // insert the element, then the transition
                        if (this.m_TLEController.PerformSetCommand(__mcmd))
                        {
                            // Marks are cleared only once the element itself has been inserted.
                            m_TLEController.clearMarks();

                            bool __shouldResetTransition = false;
                            // Either transition failing detaches both transitions from the insert
                            // and triggers a rollback.
                            if (__mcmdvideo != (object)null && !this.m_TLEController.PerformSetCommand(__mcmdvideo))
                            {
                                __mcmd.VideoTransition = null;
                                __mcmd.AudioTransition = null;
                                __shouldResetTransition = true;
                            }

                            if (__mcmdaudio != (object)null && !this.m_TLEController.PerformSetCommand(__mcmdaudio))
                            {
                                __mcmd.VideoTransition = null;
                                __mcmd.AudioTransition = null;
                                __shouldResetTransition = true;
                            }

                            if ((__mcmd.VideoTransition == null && __mcmd.AudioTransition == null) || __shouldResetTransition)
                                __mcmd.MultipleCommand = false;

                            if (__shouldResetTransition)
                            {
                                SetError("Cannot insert clip with auto effect");

                                // Rollback order: restore the pre-command backup, undo multicam,
                                // drop redo entries, then run AfterRollback. After this the
                                // element is no longer on the timeline.
                                this.TLEController.SetBackupToCurrentTimeline(this.TLEController.GetCurrentTimelineBackup(), true);
                                this.UndoMulticam();
                                this.removeNextRedos();                           
                                this.AfterRollback();

                                // Make mousepointer normal
                                this.view.setMouseCursor(Cursors.Default);
                                this.m_TLEController.setLockMouse(false);

                                return false;
                            }

                            __mcmd.ToSend = true;

                            // The command goes on the undo list first, and then its RedoTimeline
                            // is captured from the state after the insert.
                            this.AddCommand(__mcmd);
                            __mcmd.RedoTimeline = this.m_TLEController.PerformTimeLineBackupForRedo();

                       }
                        else
                        {
                            // When the element insert itself fails there is no backup restore,
                            // only UndoMulticam and a reset of the mouse state.
                            UndoMulticam();

                            // Make mousepointer normal
                            view.setMouseCursor(Cursors.Default);
                            this.m_TLEController.setLockMouse(false);
                            return false;
                        }

                    }
                }

                return true;
            }
            catch (Exception __ex)
            {
                // Exceptions anywhere in the insert are logged, the cursor and mouse lock are
                // reset, and false is returned.
                CLog.Log.AddException(this.m_LogType, __ex);
                view.setMouseCursor(Cursors.Default);
                this.m_TLEController.setLockMouse(false);
                return false;
            }
        }

        #endregion

        #region 3Point edit specific code
        /// <summary>
        /// Decides, for a three-point edit with both marks and both TCs, whether the in or the out
        /// TC is kept. The first call in a session always shows the dialog and writes true to the
        /// user setting. Later calls read the setting from the DB unless the dialog is already due.
        /// </summary>
        private ThreePointEditSelection GetThreePointEditSelection()
        {
            if (!this.m_Is3PointEditShowedOnce)
            {
                this.m_Is3PointEditShowedOnce = true;
                this.m_IsMustShowThreePointEditSelection = true;

                // The setting is written through the DB with the value true, so the prompt stays
                // enabled until the user opts out.
                Setting __setting = CUserManager.UserSetting.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_THREEPOINTEDIT_FIRSTTIME);
                __setting.Value = true;
                CUserManager.UserSetting.UpdateUserSettingInDB(__setting);
            }

            // Check if in this session we have already showed the message box and get value from db if not
            if (!this.m_IsMustShowThreePointEditSelection)
            {
                bool b = false;
                // In later calls the stored setting decides whether the dialog comes back. If it
                // is false, the cached selection is reused.
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.TIMELINE_THREEPOINTEDIT_FIRSTTIME, ref b);
                if (b)
                    this.m_IsMustShowThreePointEditSelection = true;
            }

            if (this.m_IsMustShowThreePointEditSelection)
            {
                using (FormThreePointEdit dlg = new FormThreePointEdit())
                {
                    DialogResult dlgResult = dlg.Show(this.view, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_SNAPQUESTION"),
                        JallaDex.JallaDex.RessourceManager.GetString("QUESTION"), MessageBoxIcon.Question);

                    // Yes keeps mark in and No keeps mark out. Any other result returns Cancel
                    // without changing the stored selection or the don't-show flag.
                    switch (dlgResult)
                    {
                        case DialogResult.Yes:
                            this.m_ThreePointEditSelection = ThreePointEditSelection.MarkIn;
                            break;
                        case DialogResult.No:
                            this.m_ThreePointEditSelection = ThreePointEditSelection.MarkOut;
                            break;
                        default:
                            return ThreePointEditSelection.Cancel;                                                    
                    }

                    // Choosing not to show again disables the dialog for this session and writes
                    // false to the user setting, so future calls return the cached choice.
                    if (dlg.IsNotShowAgain)
                    {
                        this.m_IsMustShowThreePointEditSelection = false;

                        Setting __setting = CUserManager.UserSetting.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_THREEPOINTEDIT_FIRSTTIME);
                        __setting.Value = false;
                        CUserManager.UserSetting.UpdateUserSettingInDB(__setting);
                    }
                }
            }

            // Returns the last choice made. If the dialog is never answered, this is whatever
            // m_ThreePointEditSelection already held.
            return this.m_ThreePointEditSelection;
        }
        #endregion
    }
}
