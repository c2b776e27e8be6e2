/*
 * Sends one timeline edit command to the system that executes it. DoCommand first fills the fields
 * that every command shares from the model: the timeline, the LSM serial number, the player bit,
 * the instance and the masked track sets. It then looks up the routing number of the synchro DB
 * that manages the LSM, which is passed to every manager call. A switch on the command type casts
 * the command to its concrete class, sometimes defaults its player tracks, and calls the matching
 * TimeLineManager.TimeLineMgr method with the IPD connection and routing number, then logs the
 * edit. Tag commands whose tag carries a Locator go to a LocatorManager instead, a failed first
 * replace step rolls back the undo and waiting lists, and any exception restores the command's
 * undo timeline and unlocks the UI.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using RenlaNix;
using VideoPanel;
using TimeLine_Engine;


using CLog = Log.CLog;
using ErrorManager;
using XFileManager;
using IpdDataObject;
using IpdConnection;
using IpdClientDB;

using CIpRemoteDb;
using MetadataManager;

using TimeLineObjects;
using TimeLineObjects.Commands;
using static TimeLineObjects.TimeLineConstants;
using TleDataClasses;
using ComponentManager;
using UndoManager;
using PlayerControler;


using MagicManager;


using JalreDor;
using Locators;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
/// <summary>
/// Three effect library identifiers with explicit values 0, 1 and 2, so each member keeps its
/// number whatever order the members are declared in.
/// </summary>
public enum EFFECTS_LIBS
{
    SIMPLE = 0,
    TA = 1,
    TR = 2
}
#pragma warning disable 414
namespace TimeLine
{
    /// <summary>
    /// Input states of the controller. No member has an explicit value, so NONE is 0 and each
    /// following member is one more in declaration order. Inserting or reordering a member
    /// therefore shifts the numeric value of every member after it.
    /// </summary>
    public enum TIME_LINE_CONTROLLER_STATE {
        TIMELINE_CONTROLLER_STATE_NONE,
        
        TIMELINE_CONTROLLER_STATE_INPUT_TC,
        TIMELINE_CONTROLLER_STATE_INPUT_FRAME,
        TIMELINE_CONTROLLER_STATE_INPUT_SECOND,
        TIMELINE_CONTROLLER_STATE_INPUT_MINUTE,
        TIMELINE_CONTROLLER_STATE_INPUT_HOUR,
        TIMELINE_CONTROLLER_STATE_INPUT_TRACK_DOWN,
        TIMELINE_CONTROLLER_STATE_INPUT_TRACK_UP,
        TIMELINE_CONTROLLER_STATE_INPUT_PRE,
        TIMELINE_CONTROLLER_STATE_INPUT_POST,
        TIMELINE_CONTROLLER_STATE_INPUT_CUT,
        TIMELINE_CONTROLLER_STATE_INPUT_CUE,
        TIMELINE_CONTROLLER_STATE_INPUT_ADDPOINTLOCATIONVALUEIN,
        TIMELINE_CONTROLLER_STATE_INPUT_ADDPOINTLOCATIONDESCRIPTIONIN,
        TIMELINE_CONTROLLER_STATE_INPUT_ADDPOINTLOCATIONVALUEOUT,

        TIMELINE_CONTROLLER_STATE_INPUT_TRACK_1,
        TIMELINE_CONTROLLER_STATE_INPUT_TRACK_2,
        TIMELINE_CONTROLLER_STATE_INPUT_TRACK_3,
        TIMELINE_CONTROLLER_STATE_INPUT_TRACK_4,
        TIMELINE_CONTROLLER_STATE_INPUT_TRACK_5,
        TIMELINE_CONTROLLER_STATE_INPUT_TRACK_6,
        TIMELINE_CONTROLLER_STATE_INPUT_TRACK_7,
        TIMELINE_CONTROLLER_STATE_INPUT_TRACK_8,
        TIMELINE_CONTROLLER_STATE_INPUT_TRACK_9,
        
        TIMELINE_CONTROLLER_STATE_INPUT_KF_OUT_LEFT,
        TIMELINE_CONTROLLER_STATE_INPUT_KF_OUT_RIGHT,
        TIMELINE_CONTROLLER_STATE_INPUT_KF_OUT_UP,
        TIMELINE_CONTROLLER_STATE_INPUT_KF_OUT_DOWN,
    
        TIMELINE_CONTROLLER_STATE_INPUT_KF_1,
        TIMELINE_CONTROLLER_STATE_INPUT_KF_2,
        TIMELINE_CONTROLLER_STATE_INPUT_KF_3,
        TIMELINE_CONTROLLER_STATE_INPUT_KF_4,
        TIMELINE_CONTROLLER_STATE_INPUT_KF_5,
        TIMELINE_CONTROLLER_STATE_INPUT_KF_6,
        TIMELINE_CONTROLLER_STATE_INPUT_KF_7,
        TIMELINE_CONTROLLER_STATE_INPUT_KF_8,
        TIMELINE_CONTROLLER_STATE_INPUT_KF_9,
        TIMELINE_CONTROLLER_STATE_INPUT_KF_0,

        TIMELINE_CONTROLLER_STATE_INPUT_LOAD_CLIP,
        TIMELINE_CONTROLLER_STATE_INPUT_LINK_CUT,

        TIMELINE_CONTROLLER_STATE_INPUT_DELETE_CLIP
    };

    /// <summary>
    /// This class is the object engine of the TimeLine
    /// It contains the model, the view and the controller of the TimeLine
    /// </summary>
    public partial class TimeLineController : TleDataClasses.ITimeLineController, TimeLineObjects.ITimelineControllerDialog, PlayerControler.IChannelView
    {
        #region commands execution process

        /*******************************
 * Major Automata
 * Command Processing method
 *
 * *****************************/
  

        private void DoCommand(TimeLineObjects.Commands.TimeLineCommand _cmd)
        {

            // Everything from filling the shared fields to the manager call sits inside this try,
            // so a bad cast, a failed lookup or a manager exception all end in the recovery in the
            // catch block at the bottom.
            try
            {
                // A zero timeline track mask means the caller chose no tracks, so the tracks
                // currently selected in the TLE controller are used instead.
                if (_cmd.TimelineTracks == (short)0)
                    _cmd.TimelineTracks = m_TLEController.GetSelectedTracks();

                TimeLineObjects.TimeLineUtil.FromTracks(_cmd.TimelineTracks);
                // The shared fields below are written onto the command before dispatch, so each
                // manager call and each log line reads the model's current timeline, serial number
                // and instance.
                _cmd.CurrentTimeline = model.TimeLine;
                _cmd.SerialNum = new LsmSerialNum();
                _cmd.SerialNum.SerialNum.Value = model.LsmSerialNumber;
                // Bitwise AND keeps only the player tracks that are also in the model's allowed
                // mask. For example 0b1110 & 0b0011 gives 0b0010. If no requested track is
                // allowed, the result is 0, and several cases below then fall back to the full
                // MaxTrackSelected.
                _cmd.PlayerTracks &= model.MaxTrackSelected;
                // Player is a one-bit mask whose bit position is the channel index. Channel 0
                // gives 1, and channel 3 gives 1 << 3 = 8.
                _cmd.Player = (short)(1 << model.ChannelIndex);
                _cmd.InstanceNumber = model.InstanceNumber;


                // Routing number filled by the lookup below. Every TimeLineManager call and the
                // fluidity XTCommand receive it.
                uint NumRoutage = 0;

                // If the routing lookup fails, the error is logged with the command type and the
                // method returns before the switch. No command is sent, and the recovery in the
                // catch block does not run on this path.
                if (!JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out NumRoutage))
                {
                    CLog.Log.AddError(m_LogType, "DoCommand :" + _cmd.Type + " - Error while GetNumRoutageSynchroDBManagingThisLsm");
                    return;
                }

                // Each case casts _cmd to the class matching its Type byte. If the object is of
                // another class, the cast throws InvalidCastException, and the catch block below
                // handles it.
                switch (_cmd.Type)
                {
                    case (byte)CommandType.CommandType_Insert:
                        {
                            // Insert checks its own timeline tracks again and falls back to the
                            // TLE controller's selection when the mask is 0.
                            InsertElemCommand inCmd = (InsertElemCommand)_cmd;
                            if (inCmd.TimelineTracks == 0)
                                inCmd.TimelineTracks = m_TLEController.GetSelectedTracks();

                            // The clip is inserted first and logged afterwards, so an exception
                            // from InsertClip skips the log line and goes to the catch block.
                            TimeLineManager.TimeLineMgr.InsertClip(inCmd, m_ipdconnection, NumRoutage);
                            CLog.Log.AddLog(m_LogTypeEdits, " InsertClip - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - IrqIn : " + inCmd.IRQIn + " - IrqOut : " + inCmd.IRQOut);

                        }
                        break;
                    case (byte)CommandType.CommandType_Move:
                        {
                            MoveElemCommand mCmd = (MoveElemCommand)_cmd;
                            if (_cmd.PlayerTracks == 0)
                                _cmd.PlayerTracks = model.MaxTrackSelected;

                            // The move's NewIRQIn and OffsetTrack values are passed on unchanged
                            // inside mCmd. This method only logs them after the call.
                            TimeLineManager.TimeLineMgr.MoveClip(mCmd, m_ipdconnection, NumRoutage);
                            CLog.Log.AddLog(m_LogTypeEdits, " MoveClip - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - IrqIn : " + mCmd.IRQIn + " - IrqOut : " + mCmd.IRQOut
                                + " - NewIRQIn : " + mCmd.NewIRQIn + " - OffsetTrack : " + mCmd.OffsetTrack);

                        }
                        break;
                    case (byte)CommandType.CommandType_Remove:
                        {
                            TimeLineManager.TimeLineMgr.RemoveClip((RemoveElemCommand)_cmd, m_ipdconnection, NumRoutage);
                            CLog.Log.AddLog(m_LogTypeEdits, " RemoveClip - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - IrqIn : " + ((RemoveElemCommand)_cmd).IRQIn + " - IrqOut : " + ((RemoveElemCommand)_cmd).IRQOut);

                        }
                        break;
                    case (byte)CommandType.CommandType_Resize:
                        {
                            // Resize logs the element's IRQIn together with the extend type and
                            // field and IRQ offsets carried by the command.
                            ResizeElemCommand rCmd = (ResizeElemCommand)_cmd;
                            if (_cmd.PlayerTracks == 0)
                                _cmd.PlayerTracks = model.MaxTrackSelected;

                            TimeLineManager.TimeLineMgr.ResizeClip(rCmd, m_ipdconnection, NumRoutage);
                            CLog.Log.AddLog(m_LogTypeEdits, " ResizeElem - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - IrqIn : " + rCmd.TimeLineElement.IRQIn.Value
                                + " - ExtendType : " + rCmd.ExtendType + " - OffsetField : " + rCmd.OffsetField + " - OffsetIRQ : " + rCmd.OffsetIRQ);
                        }
                        break;
                    case (byte)CommandType.CommandType_Cut:
                        {
                            // Cut sends the command unchanged. Its single IRQ position is what the
                            // log records as IrqIn.
                            TimeLineManager.TimeLineMgr.CutElem((CutElemCommand)_cmd, m_ipdconnection, NumRoutage);


                            CLog.Log.AddLog(m_LogTypeEdits, " CutElem - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - IrqIn : " + ((CutElemCommand)_cmd).IRQ);


                        }
                        break;
                    case (byte)CommandType.CommandType_Roll:
                        {
                            // Roll, Slip and Slide pass the command as built by the caller. Their
                            // tracks come only from the shared setup above, with no zero fallback
                            // here.
                            RollCommand roll = (RollCommand)_cmd;
                            TimeLineManager.TimeLineMgr.Roll(roll, m_ipdconnection, NumRoutage);
                            // For a roll, the logged Irq is the IRQIn of Element2 together with
                            // the extended IRQ.
                            CLog.Log.AddLog(m_LogTypeEdits, " Roll - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - Irq : " + roll.Element2.IRQIn.Value + " - IrqExtend : " + roll.ExtendedIRQ);

                        }
                        break;
                    case (byte)CommandType.CommandType_Slip:
                        {
                            SlipCommand slip = (SlipCommand)_cmd;
                            TimeLineManager.TimeLineMgr.Slip(slip, m_ipdconnection, NumRoutage);
                            CLog.Log.AddLog(m_LogTypeEdits, " Slip - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - Irq : " + slip.TimeLineElement.IRQIn.Value + " - Offset : " + slip.Offset);
                        }
                        break;

                    case (byte)CommandType.CommandType_Slide:
                        {
                            SlideCommand slide = (SlideCommand)_cmd;
                            TimeLineManager.TimeLineMgr.Slide(slide, m_ipdconnection, NumRoutage);
                            CLog.Log.AddLog(m_LogTypeEdits, " Slide - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - Irq : " + slide.TimeLineElement.IRQIn.Value + " - Offset : " + slide.Offset);

                        }
                        break;

                    case (byte)CommandType.CommandType_Replace:
                        {
                            ReplaceCommand replaceCommand = (ReplaceCommand)_cmd;
                            // Replace runs in two steps. The first step needs a recorder unless a
                            // growing clip is used. The second step takes its options from the
                            // first-step command.
                            if (replaceCommand.ReplaceMode == ReplaceMode.REPLACE_FIRST_STEP)
                            {
                                if (!replaceCommand.UseGrowingClip)
                                {
                                    // A recorder serial number of 0 or below means no recorder is
                                    // available. The command is refused and the state prepared for
                                    // it is unwound: the error is shown, UndoMulticam runs, the
                                    // first undo entry and the last waiting-process entry are
                                    // removed, the cursor is reset and the mouse is unlocked
                                    // before returning.
                                    if (model.RecorderSerialNumber <= 0)
                                    {
                                        // Can't create recorder for replace
                                        view.setState(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_CANNOTSTARTREPLACENOREC"), RenlaNix.UserMessageType.MessageType_Error);
                                        UndoMulticam();
                                        m_undoManager.RemoveCommandAt(0);
                                        m_CmdWaitingProcess.RemoveAt(m_CmdWaitingProcess.Count - 1);
                                        view.setMouseCursor(System.Windows.Forms.Cursors.Default);
                                        m_TLEController.setLockMouse(false);
                                        return;
                                    }

                                    // A recorder that exists but has not reported ready is refused
                                    // with its own message, and the unwinding is the same as
                                    // above.
                                    if (!m_IsRecorderReady)
                                    {
                                        // recorder not ready
                                        view.setState(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_CANNOTSTARTREPLACERECNOTSTARTED"), RenlaNix.UserMessageType.MessageType_Error);
                                        UndoMulticam();
                                        m_undoManager.RemoveCommandAt(0);
                                        m_CmdWaitingProcess.RemoveAt(m_CmdWaitingProcess.Count - 1);
                                        view.setMouseCursor(System.Windows.Forms.Cursors.Default);
                                        m_TLEController.setLockMouse(false);
                                        return;
                                    }

                                    // RecorderNum is counted from 1, so the bit index is
                                    // RecorderNum - 1. Recorder 1 gives 1, and recorder 3 gives 1
                                    // << 2 = 4.
                                    replaceCommand.Recorder = (short)(1 << (model.RecorderNum - 1));
                                    if (_cmd.PlayerTracks == 0)
                                        _cmd.PlayerTracks = model.MaxTrackSelected;
                                }
                                else
                                {
                                    // With a growing clip, the recorder readiness checks are
                                    // skipped, but the recorder bit and the player track default
                                    // are set the same way.
                                    replaceCommand.Recorder = (short)(1 << (model.RecorderNum - 1));
                                    if (_cmd.PlayerTracks == 0)
                                        _cmd.PlayerTracks = model.MaxTrackSelected;
                                }
                            }

                            else if (replaceCommand.ReplaceMode == ReplaceMode.REPLACE_SECOND_STEP)
                            {
                                // The second step copies UseGrowingClip, UseOverwrite and
                                // MakeClipInfo from the command at index 0 of the undo list. If
                                // that list is empty or index 0 is not a ReplaceCommand, the
                                // access throws, and the catch block handles it.
                                ReplaceCommand firstStep = (ReplaceCommand)m_undoManager.GetCommandList()[0];
                                replaceCommand.UseGrowingClip = firstStep.UseGrowingClip;
                                replaceCommand.UseOverwrite = firstStep.UseOverwrite;
                                replaceCommand.MakeClipInfo = firstStep.MakeClipInfo;
                            }
                            // Both steps reach the same Replace call, and the step to perform is
                            // carried by ReplaceMode inside the command.
                            TimeLineManager.TimeLineMgr.Replace(replaceCommand, m_ipdconnection, NumRoutage);

                            // The ticket is read after Replace returns, and each replace step
                            // overwrites m_ticketReplace with its own ticket.
                            m_ticketReplace = replaceCommand.Ticket;

                            CLog.Log.AddLog(m_LogTypeEdits, " Replace - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - InPointIRQ : " + replaceCommand.InPointIRQ + " - OutPointIRQ : "
                                + replaceCommand.OutPointIRQ + " - PreRoll : " + replaceCommand.PreRoll + " - PostRoll : " + replaceCommand.PostRoll);


                        }
                        break;

                    case (byte)CommandType.CommandType_UpDateTransition:
                        {
                            // Transition updates send the effect type and duration held on the
                            // command. The player mask falls back to the full allowed mask when it
                            // is 0.
                            UpdateTransitionCommand upTrans = (UpdateTransitionCommand)_cmd;
                            if (_cmd.PlayerTracks == 0)
                                _cmd.PlayerTracks = model.MaxTrackSelected;

                            TimeLineManager.TimeLineMgr.UpdateTransition(upTrans, m_ipdconnection, NumRoutage);
                            CLog.Log.AddLog(m_LogTypeEdits, " UpdateTransition - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - Irq : " + upTrans.TimeLineElement.IRQIn.Value
                                + " - EffectType : " + upTrans.EffectType + " - EffectDuration : " + upTrans.EffectDuration + " - EffectType : " + upTrans.EffectType);
                        }
                        break;
                    case (byte)CommandType.CommandType_UpDateSpeed:
                        {
                            // Speed updates carry the new speed as the numerator and denominator
                            // pair SpeedN / SpeedD, which is logged as two separate numbers.
                            TimeLineObjects.Commands.UpdateSpeedCommand upSpeed = (TimeLineObjects.Commands.UpdateSpeedCommand)_cmd;
                            if (_cmd.PlayerTracks == 0)
                                _cmd.PlayerTracks = model.MaxTrackSelected;

                            TimeLineManager.TimeLineMgr.UpdateSpeed(upSpeed, m_ipdconnection, NumRoutage);
                            CLog.Log.AddLog(m_LogTypeEdits, " UpdateSpeed - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - Irq : " + upSpeed.TimeLineElement.IRQIn.Value
                                + " - SpeedN : " + upSpeed.SpeedN + " - SpeedD : " + upSpeed.SpeedD);
                        }
                        break;
                    case (byte)CommandType.CommandType_InsertTag:
                        {
                            InsertTagCommand newTTagCom = (InsertTagCommand)_cmd;
                            

                            // If tag locator -> add location
                            if (newTTagCom.Tag.ExtendedType != null && newTTagCom.Tag.ExtendedType is Locator)
                            {
                                Locator locator = (Locator)newTTagCom.Tag.ExtendedType;
                                // The locator's timecode is built from the tag offset: the
                                // absolute value becomes the IRQ count and the sign becomes the
                                // Negative flag. An offset of -25 gives SetIRQ(25) with Negative =
                                // true, and an offset of 40 gives SetIRQ(40) with Negative left
                                // unset.
                                locator.TimeCodeTod.Value = new TimeCode();
                                locator.TimeCodeTod.Value.SetIRQ((uint) Math.Abs(newTTagCom.Tag.Offset.Value));
                                if (newTTagCom.Tag.Offset.Value < 0)
                                    locator.TimeCodeTod.Value.Negative = true;

                                // The locator manager is created on the first locator insert,
                                // bound to this timeline's ID with the TIMELINE element type, and
                                // kept in m_LocMgr for the later locator branches.
                                if (m_LocMgr == null)
                                    m_LocMgr = new LocatorManager(model.TimeLine.ID.Value, LocatorManager.ElementType.TIMELINE);

                                m_LocMgr.AddLocator(locator);
                                
                            }
                            else
                            {
                                // Tags that are not locators are inserted through the timeline
                                // manager with the routing number, like the clip edits.
                                TimeLineManager.TimeLineMgr.InsertTag(newTTagCom, m_ipdconnection, NumRoutage);
                            }

                            CLog.Log.AddLog(m_LogTypeEdits, " InsertTag - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - Irq : " + newTTagCom.Tag.IRQIn.Value
                                + " - Offset : " + newTTagCom.Tag.Offset.Value + " - Type : " + newTTagCom.Tag.Type.Value);

                        }
                        break;
                    case (byte)CommandType.CommandType_UpdateTag:
                        {
                            UpdateTagCommand uTagCom = (UpdateTagCommand)_cmd;
                            // Locator updates go to m_LocMgr and change only description and
                            // color. Before the call, the locator's parent is set to this
                            // timeline's ID and its element type to 5.
                            if (uTagCom.Tag.ExtendedType != null && uTagCom.Tag.ExtendedType is Locator)
                            {
                                Locator locator = (Locator)uTagCom.Tag.ExtendedType;
                                locator.ParentId.Value = model.TimeLine.ID.Value;
                                locator.ElementType.Value = (byte)5;

                                m_LocMgr.UpdateLocatorDescriptionColor(locator);
                                
                            }
                            else
                            {
                                // Other tag updates are forwarded to the timeline manager
                                // unchanged.
                                TimeLineManager.TimeLineMgr.UpdateTag(uTagCom, m_ipdconnection, NumRoutage);
                            }
                            CLog.Log.AddLog(m_LogTypeEdits, " UpdateTag - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - Irq : " + uTagCom.Tag.IRQIn.Value
                                + " - Offset : " + uTagCom.Tag.Offset.Value + " - Type : " + uTagCom.Tag.Type.Value);

                        }
                        break;
                    case (byte)CommandType.CommandType_RemoveTag:
                        {
                            RemoveTagCommand rmTagCom = (RemoveTagCommand)_cmd;
                            if (rmTagCom.Tag.ExtendedType != null && rmTagCom.Tag.ExtendedType is Locator)
                            {
                                Locator locator = (Locator)rmTagCom.Tag.ExtendedType;
                                
                                // The timecode is rebuilt from the tag offset in the same way as
                                // on insert, so the locator carries a signed IRQ position before
                                // it is matched for deletion.
                                TimeCode tc = new TimeCode(); 
                                tc.SetIRQ((uint)Math.Abs(rmTagCom.Tag.Offset.Value));
                                if (rmTagCom.Tag.Offset.Value < 0)
                                    tc.Negative = true;
                                locator.TimeCodeTod.Value = tc;

                                // The tag's track mask is expanded into a list of track indices,
                                // and the locator is deleted on each track where a block exists at
                                // the tag's position.
                                List<int> tracks = TimeLineUtil.FromTracks(rmTagCom.Tag.TrackNum.Value);

                                foreach (int trackIndex in tracks)
                                {
                                    // The position searched is the element's IRQIn plus the tag
                                    // offset. With IRQIn 1000 and offset -25, the block at IRQ 975
                                    // is looked up. Tracks with no block there are skipped, and
                                    // nothing is deleted for them.
                                    TleBlock block = GetBlockFromIRQ((int)rmTagCom.TimeLineElement.IRQIn.Value + rmTagCom.Tag.Offset.Value, trackIndex);
                                    if (block != null)
                                    {
                                        // The locator is tied to the found block's element ID
                                        // before deletion, because DeleteLocator identifies the
                                        // locator by its virtual timecode and this element ID.
                                        locator.ElementId.Value = block.Elem.ID.Value;
                                        locator.ElementType.Value = (byte)5;

                                        m_LocMgr.DeleteLocator(locator.VirtualTimecode, locator.ElementId.Value);

                                    }
                                }

                                // The locator path resets the cursor and unlocks the mouse here.
                                // The timeline-manager path in the else branch does neither in
                                // this method.
                                view.setMouseCursor(System.Windows.Forms.Cursors.Default);
                                m_TLEController.setLockMouse(false);
                            }
                            else
                            {
                                TimeLineManager.TimeLineMgr.RemoveTag(rmTagCom, m_ipdconnection, NumRoutage);
                            }
                            CLog.Log.AddLog(m_LogTypeEdits, " removeTagCommand - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - Irq : " + rmTagCom.Tag.IRQIn.Value
                                + " - Offset : " + rmTagCom.Tag.Offset.Value + " - Type : " + rmTagCom.Tag.Type.Value);

                        }
                        break;

                    case (byte)CommandType.CommandType_OffsetTag:
                        {
                            OffsetTagCommand offsetTagCom = (OffsetTagCommand)_cmd;

                            if (offsetTagCom.Tag.ExtendedType != null && offsetTagCom.Tag.ExtendedType is Locator)
                            {
                                Locator locator = (Locator)offsetTagCom.Tag.ExtendedType;
                                // The new timecode keeps the video format of the locator's current
                                // timecode, and its sign and IRQ come from the tag offset as on
                                // insert.
                                TimeCode tc =  new TimeCode(locator.TimeCodeTod.Value.VideoFormat);
                                tc.SetIRQ((uint)Math.Abs(offsetTagCom.Tag.Offset.Value));
                                if (offsetTagCom.Tag.Offset.Value < 0)
                                    tc.Negative = true;

                                // UpdateLocatorTC is called while the locator still holds its old
                                // TimeCodeTod, with the new value passed separately. The locator
                                // object takes the new timecode only after that call.
                                m_LocMgr.UpdateLocatorTC(locator, tc);

                                locator.TimeCodeTod.Value = tc;
                                
                            }
                            else
                            {
                                // Non-locator tags are moved by the timeline manager. The offset
                                // to apply is carried by the command and only logged here.
                                TimeLineManager.TimeLineMgr.OffsetTag(offsetTagCom, m_ipdconnection, NumRoutage);
                            }

                            CLog.Log.AddLog(m_LogTypeEdits, " OffsetTag - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                               + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                               + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                               + " - Mode : " + _cmd.Mode + " - Irq : " + offsetTagCom.Tag.IRQIn.Value
                               + " - Offset : " + offsetTagCom.Tag.Offset.Value + " - Type : " + offsetTagCom.Tag.Type.Value 
                               + " - Offset to apply : " + offsetTagCom.Offset);
                        }
                        break;

                    case (byte)CommandType.CommandType_AudioLevelRange:
                        {
                            // Audio level range edits pass the command through unchanged. IRQIn
                            // and IRQOut bound the range that is logged.
                            AudioLevelRangeCommand adioLevelRangeCom = (AudioLevelRangeCommand)_cmd;
                            TimeLineManager.TimeLineMgr.AudioLevelRange(adioLevelRangeCom, m_ipdconnection, NumRoutage);
                            CLog.Log.AddLog(m_LogTypeEdits, " AudioLevelRange - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - Irq : " + (((AudioLevelRangeCommand)_cmd).IRQIn) + " - IRQOut : " + (((AudioLevelRangeCommand)_cmd).IRQOut));

                        }
                        break;
                    case (byte)CommandType.CommandType_AudioLevelRemove:
                        {
                            AudioLevelRemoveCommand audioLevelRemove = (AudioLevelRemoveCommand)_cmd;
                            // Removing an audio level range uses the timeline manager's
                            // RemoveRangeTag. Its log line starts with the timeline number, not an
                            // operation name, and names RemoveRangeTag only before the IRQ values.
                            TimeLineManager.TimeLineMgr.RemoveRangeTag(audioLevelRemove, m_ipdconnection, NumRoutage);
                            CLog.Log.AddLog(m_LogTypeEdits, " - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - RemoveRangeTag Irq : " + (((AudioLevelRemoveCommand)_cmd).IRQIn) + " - IRQOut : " + (((AudioLevelRemoveCommand)_cmd).IRQOut));

                        }
                        break;
                    case (byte)CommandType.CommandType_AudioLevelReset:
                        {
                            AudioLevelResetCommand audioLevelReset = (AudioLevelResetCommand)_cmd;
                            // Audio level reset covers the IRQIn to IRQOut range held by the
                            // command, as the log line records.
                            TimeLineManager.TimeLineMgr.AudioLevelReset(audioLevelReset, m_ipdconnection, NumRoutage);
                            CLog.Log.AddLog(m_LogTypeEdits, " AudioLevelReset - Timeline : " + model.TimeLine.LsmTimeLineNum.Value
                                + " - SerialNum : " + model.LsmSerialNumber + " - Instance : " + _cmd.InstanceNumber
                                + " - TimelineTracks : " + _cmd.TimelineTracks + " - PlayerTracks : " + _cmd.PlayerTracks
                                + " - Mode : " + _cmd.Mode + " - Irq : " + (((AudioLevelResetCommand)_cmd).IRQIn) + " - IRQOut : " + (((AudioLevelResetCommand)_cmd).IRQOut));

                        }
                        break;
                    case (byte)CommandType.CommandType_Fluidity:
                        {
                            // Fluidity commands first clear the controller's record of a command
                            // in error and the multiple-error flag. The command then executes
                            // itself through XTCommand with the AVSP interface, the current user
                            // ID and the routing number, without a log line.
                            m_CommandInError = null;
                            m_MultipleCommandInError = false;
                            _cmd.XTCommand(m_ipdconnection.pAVSP, UserManager.CUserManager.UserManager.UserID, NumRoutage);
                        }
                        break;
                    // Command types not listed here fall through without any action or log.
                    default:
                        break;
                }


            }
            catch (Exception exc)
            {
                // Recovery after any failure: the exception is logged, a system error is shown,
                // the command's UndoTimeline is restored as the current timeline in the TLE
                // controller, the interface is released with -1, and the cursor and mouse lock are
                // reset so the UI is usable again.
                CLog.Log.AddException(m_LogType, exc);

                SetError(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_SYSTEMERROR"));
                m_TLEController.SetBackupToCurrentTimeline((TleDataClasses.TleTimeLine)_cmd.UndoTimeline, true);
                ReleaseInterface(-1);
                view.setMouseCursor(System.Windows.Forms.Cursors.Default);
                m_TLEController.setLockMouse(false);
            }
        }
        #endregion
    }
    #pragma warning restore 414
}
