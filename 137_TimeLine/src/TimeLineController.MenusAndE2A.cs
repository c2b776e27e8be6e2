/*
 * Handles the timeline controller's channel and recorder menu actions, the cancelling or stopping
 * of a running replace, and switching the timeline into and out of E2A mode. A channel pick first
 * leaves E2A through DisconnectE2A. It then releases the timeline lock on the current channel pair
 * with SetIPDirectorZalneVel, using a bitmask of 1 << ChannelIndex, sends both edit players live
 * and unlinks them, and finally links the edit player to the chosen PGM and registers it for
 * status polling. ConnectE2A links players 3 and 4 to PGM 1 and 2, replaces the timeline copy in
 * the diffusion instance, locks the channel pair and clears local and remote undo history. The
 * methods share the model (server serial, channel index, storages, timeline), m_undoManager and
 * the player controllers. Fixed Thread.Sleep pauses between remote commands block the calling
 * thread for their duration.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Data.SqlClient;

using JallaDex;
using TORVOLINMessageBox;

using IpdDataObject;
using IpdConnection;
using IpdClientDB;
using LorviDor;

using CLog = Log.CLog;
using UserManager;

using UndoManager;
using StatusPollingII;

using CIpRemoteDb;

using TleDataClasses;
using TimeLineObjects;
using TimeLineObjects.Commands;
using static TimeLineObjects.TimeLineDBManager;

using SourceControler;
using PlayerControler;
using RecorderControler;
using TimeLinePlayer;
using Locators;

using ChannelManager;
using RenlaNix;
using TimeLine_Engine;
using JalreDor;
using BinManager;
using ComponentManager;
using ScreenManager;

namespace TimeLine
{
    public partial class TimeLineController : TleDataClasses.ITimeLineController, ITimelineControllerDialog, IChannelView
    {
        /// <summary>Frames a ShuttlePro jog trims by: forward trims the out side, backward the in side.</summary>
        public enum TrimSide { TRIM_IN = -1, TRIM_OUT = 1 }

        // The edit player plays the live feed / is linked to the program line: audio then goes on PGM1.
        private bool IsLive() { return m_PlayerControler != null && m_PlayerControler.StatePlayer == enumStatePlayer.PLAYING_LIVE; }
        /// <summary>
        /// True when the edit player is linked to a PGM; false when there is no controller.
        /// </summary>
        private bool IsOnPrevLine() { return m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM; }

        /// <summary>
        /// Cancels a running replace only when no cancel was asked yet, the controller is in
        /// replace mode and not stopped, and the replace has not reached its mark-out. It takes the
        /// pending ReplaceCommand off the head of the undo list and runs a CANCEL ReplaceCommand
        /// that copies that command's growing-clip and overwrite flags. It then drops the CANCEL
        /// command from undo and asks the AV side to undo the timeline command.
        /// </summary>
        public void cancelReplace()
        {
            try
            {
                // A real mark-out of UInt32.MaxValue means none is set, so cancelling is allowed
                // wherever the now-line is. Otherwise, with a mark-out at 1000, a now-line at 900
                // cancels and a now-line at 1000 does not.
                if (
                    (!m_CancelReplaceAsked) &&
                    m_TLEController.IsReplaceMode() &&
                    (!m_TLEController.ReplaceStopped) &&
                    ((m_TLEController.GetRealMarkOutIRQ() == UInt32.MaxValue) || (m_TLEController.GetNowLineIRQ() < m_TLEController.GetMarkOutIRQ()))
                   )
                {
                    m_CancelReplaceAsked = true; // Now, we have cancel the Replace process, and we don't come in a second time.
                    // The head of the undo list is cast to ReplaceCommand. If it is another
                    // command type, the cast throws and the catch logs it, while the flag set
                    // above stays true, so later calls skip the whole block.
                    var replaceCommandToCancel = (ReplaceCommand)m_undoManager.GetCommandList()[0];
                    // Pour eviter la remontee en trippelCmd->Undo->AVTags->Context true !
                    m_undoManager.RemoveCommandAt(0);

                    // The channel menu is re-enabled before the cancel is sent, so it stays
                    // enabled even if a later step throws.
                    enableChannelsMenu(true);
                    // Cancel directly the command.
                    // 0 == overwrite
                    var replaceCommand = new ReplaceCommand(
                        TimeLineConstants.ReplaceMode.CANCEL,
                        m_TLEController.GetMarkInIRQ(),         // use internally as current time code (T0).  
                        0,                                      // Duration must be 0 for CANCEL operation.
                        0,
                        0,                                      // No Grate on CANCEL.
                        (ushort)UserManager.CUserManager.UserSetting.Clip_GuardBands.ToIRQ(),                                     // ushort     _postroll,    
                        null,                                   // TagArgs
                        null,                                   // List<TimelineReplaceTagArg> 
                        m_TLEController.GetSelectedTracks(),    // selectedTracks,
                        0);

                    // in CANCEL operation, overwrite value is not important, but initialise it the same way as for PLAY. Otherwise, DoCommand returns unexpected result due to null managed objects
                    replaceCommand.UseGrowingClip = replaceCommandToCancel.UseGrowingClip;
                    // Only the growing-clip and overwrite flags are taken from the cancelled
                    // command; timing and tag arguments stay at the CANCEL values given above.
                    replaceCommand.UseOverwrite = replaceCommandToCancel.UseOverwrite;

                    // hack to synchronize things... The player is not stopped by the previous replace command...
                    System.Threading.Thread.Sleep(1000);
                    // The CANCEL command is run and then removed again, so neither it nor the
                    // cancelled replace is left in the undo history.
                    DoCommand(replaceCommand);
                    m_undoManager.RemoveCommand(replaceCommand);
                    // Cancel the command at AV level now.
                    System.Threading.Thread.Sleep(500);
                    // The AV-level undo targets the machine of model.LsmSerialNumber and
                    // model.InstanceNumber; its return code in ret is not checked.
                    UInt32 ret = 0;
                    LsmSerialNum lsmserialnum = new LsmSerialNum(model.LsmSerialNumber);
                    m_ipdconnection.pAVSP.MulticamTimeLineCommand.Undo(
                        m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber),
                        (Byte)TimeLineConstants.TIMELINEASKFROM.FROMAPPLI,
                        true,
                        lsmserialnum,
                        model.InstanceNumber,
                        out ret);
                }
            }
            catch (Exception e)
            {
                // Failures are only logged; the caller gets no result, so the replace may still be
                // running.
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Check NowLine wrt MarkIn , do Replace Stop / RePlace Cancel accordingly
        /// </summary>
        public void checkCancelOrStopReplace()
        {
            try
            {
                // The boundary counts as cancel: with mark-in 500, a now-line at 500 cancels,
                // while 501 sends a stop at the current now-line timecode. cancelReplace may still
                // do nothing if its own conditions fail.
                if (m_TLEController.GetNowLineIRQ() <= m_TLEController.GetMarkInIRQ())
                {
                    cancelReplace();
                }
                else
                {
                    m_TLEController.PerformSendStopReplaceCommand(m_TLEController.GetNowLineTC());
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #region View Manager methodes
        /// <summary>
        /// Handles a pick in the channel menu. A null Tag is the Live entry: it leaves E2A,
        /// releases the timeline lock on both edit players' channels, resets audio, returns the
        /// players to live, clears the model's channel data and unlocks the form. Any other Tag is
        /// a PlayerInfo for a server channel. Re-picking the channel already shown is ignored, and
        /// the switch is refused if the channel pair is ganged or locked. Otherwise the current
        /// channel is released as for Live, and the edit player is linked to the new PGM. Both
        /// paths end by clearing the recorder.
        /// </summary>
        public void CMChannel_ItemClicked(Object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // DisconnectE2A returns false when the operator declines its warning or when it
                // throws; the whole channel change is then abandoned.
                if (IsE2AMode() && !DisconnectE2A())  // forbid any channel selection change if DisconnectE2A fails
                    return;

                if (e.ClickedItem.Tag == null) // Live
                {
                    if (IsE2AMode())
                    {
                        // The E2A panels are hidden, the view is switched out of edit-to-air and
                        // the controller is told, in that order.
                        view.setE2APanelVisible(false);
                        view.changeEditToAirMode();
                        m_TLEController.E2AModeChanged(false);
                    }

                    UInt32 ret = 0;
                    IPDirectorZalneVel irchan = new IPDirectorZalneVel();
                    irchan.IsTimeLineLocked.Value = false;
                    // One bit per channel index, e.g. ChannelIndex 2 gives 1 << 2 = 4. Indexes of
                    // 16 and up make Convert.ToUInt16 throw OverflowException, which the outer
                    // catch logs.
                    UInt16 index = Convert.ToUInt16(1 << this.PlayerControler.CurrentChannelInfo.ChannelIndex);
                    // IsTimeLineLocked false releases the timeline lock for that channel on the
                    // machine serving model.LsmSerialNumber; ret is not checked.
                    m_ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(this.model.LsmSerialNumber), (byte)TimeLineConstants.TIMELINEASKFROM.FROMAPPLI, index, irchan, out ret);

                    // The same release for the second edit player's channel, reusing the same
                    // unlocked argument object.
                    index = Convert.ToUInt16(1 << this.PlayerControler2.CurrentChannelInfo.ChannelIndex);
                    m_ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(this.model.LsmSerialNumber), (byte)TimeLineConstants.TIMELINEASKFROM.FROMAPPLI, index, irchan, out ret);

                    // A null timeline is passed, so the audio setup is applied without timeline
                    // data.
                    TimeLineUtil.SetAudioConfig(this.model.LsmSerialNumber, this.model.ChannelIndex, null);

                    // The OSD is put back to timeline display before both players go live.
                    OSDChangeMode(TimeLineConstants.OSDDisplayMode.TIMELINE);
                    m_PlayerControler.Live();
                    m_PlayerControler2.Live();

                    // Each player is unlinked only after it has been sent live.
                    m_PlayerControler.UnLink();
                    m_PlayerControler2.UnLink();

                    // Serial 0 and channel index -1 mark the model as having no channel; the
                    // same-channel check in the other branch compares against the serial.
                    model.LsmSerialNumber = 0;
                    model.ChannelIndex = -1;
                    this.model.MasterStorage = null;
                    this.model.SlaveStorage = null;

                    // Unlock the controller
                    this.view.timeLinePlayer1.UnLockForm();
                    // The form lock is released on both the player view and the timeline engine
                    // controller, and the controls are then refreshed.
                    this.m_TLEController.PerformUnLockForm();
                    this.m_TLEController.PerformRefreshControls();
                }
                else
                {
                    // Any Tag other than PlayerInfo makes this cast throw; the catch logs it and
                    // nothing changes.
                    PlayerInfo item = (PlayerInfo)e.ClickedItem.Tag;
                    if (m_PlayerControler != null && this.PlayerControler.CurrentChannelInfo != null)
                    {
                        // Example: on server 7, picking channel 3 while either edit player already
                        // shows channel 3 returns with no action.
                        if ((this.model.LsmSerialNumber == item.LsmSerialNum.Value) && (m_PlayerControler.CurrentChannelInfo.ChannelNum == item.Num.Value || m_PlayerControler2.CurrentChannelInfo.ChannelNum == item.Num.Value))
                            return;
                    }

                    // A change of server unloads the timeline and drops it from the model, so
                    // clips selected on the old server are not carried over.
                    if (this.model.LsmSerialNumber != item.LsmSerialNum.Value)
                    {
                        this.m_TLEController.PerformTimeLineUnload();
                        // To drop the selected clips in the previous timeline !
                        this.model.TimeLine = null;
                    }

                    // The pair partner of a channel: odd numbers pair upward and even numbers
                    // downward, e.g. 3 gives 4 and 4 gives 3.
                    Byte IndexOfPair = 0;
                    if (item.Num.Value % 2 == 1)
                    {
                        IndexOfPair = (byte)(item.Num.Value + 1);
                    }
                    else
                    {
                        IndexOfPair = (byte)(item.Num.Value - 1);
                    }
                    // Both the chosen channel and its partner are checked, since the two edit
                    // players use the pair together.
                    if (CheckIfPlayerIsGangedOrLocked(item.LsmSerialNum.Value, item.Num.Value, IndexOfPair, true))
                    {
                        return;  // forbid any channel selection change if the new one selected is already used by another player
                    }

                    // Only a channel that is actually set (index above -1) is released; on first
                    // use the code goes straight to linking.
                    if (m_PlayerControler.CurrentChannelInfo != null && m_PlayerControler.CurrentChannelInfo.ChannelIndex > -1)
                    {
                        UInt32 ret = 0;
                        IPDirectorZalneVel irchan = new IPDirectorZalneVel();
                        irchan.IsTimeLineLocked.Value = false;
                        UInt16 index = Convert.ToUInt16(1 << this.PlayerControler.CurrentChannelInfo.ChannelIndex);
                        m_ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(this.model.LsmSerialNumber), (byte)TimeLineConstants.TIMELINEASKFROM.FROMAPPLI, index, irchan, out ret);
                        index = Convert.ToUInt16(1 << this.PlayerControler2.CurrentChannelInfo.ChannelIndex);
                        m_ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(this.model.LsmSerialNumber), (byte)TimeLineConstants.TIMELINEASKFROM.FROMAPPLI, index, irchan, out ret);

                        TimeLineUtil.SetAudioConfig(this.model.LsmSerialNumber, this.model.ChannelIndex, null);

                        OSDChangeMode(TimeLineConstants.OSDDisplayMode.TIMELINE);
                        m_PlayerControler.Live();
                        m_PlayerControler2.Live();

                        m_PlayerControler.UnLink();
                        m_PlayerControler2.UnLink();

                        model.LsmSerialNumber = 0;
                        model.ChannelIndex = -1;
                        this.model.MasterStorage = null;
                        this.model.SlaveStorage = null;

                        // disconnect from E2A mode, if any
                        if (!DisconnectE2A()) return; // forbid any channel selection change if DisconnectE2A fails
                        view.setE2APanelVisible(false);                    // close the panels before changing channel, since PlayerControler2 may be not the correct channel 
                        view.changeEditToAirMode();
                        // The controller is told that E2A mode ended, matching the Live branch.
                        m_TLEController.E2AModeChanged(false);
                    }

                    // The edit player is linked to the chosen PGM and its channel is registered
                    // with status polling, so its state updates arrive.
                    m_PlayerControler.LinkToPGM(item.LsmSerialNum.Value, item.Num.Value);
                    m_StatusPooling.RegisterRecChannel((UInt16)m_PlayerControler.CurrentChannelInfo.ChannelNum, m_PlayerControler.MachineID);
                }
                // Runs on both branches: the recorder choice is cleared and its menu is rebuilt
                // for the new channel.
                SetRecorder((SourceItem)null);
                this.view.InitRecorderMenu();

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The channel menu is rebuilt on each opening, so it lists the current server and channel
        /// state.
        /// </summary>
        public void CMChannel_Opening(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            view.InitChannelMenu();
        }

        public void CMRecorder_ItemClicked(Object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The item Tag is passed as a SourceItem, the same type the channel handler clears
                // with null.
                SetRecorder((SourceItem)e.ClickedItem.Tag);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void CMRecorder_Opening(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Like the channel menu, the recorder menu is rebuilt each time it opens.
                this.view.InitRecorderMenu();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        
        public void StatusArea_Click(Object sender, EventArgs e)
        {
            try
            {
                // A click on the status area clears the message by setting empty text with the
                // info type.
                view.setState("", UserMessageType.appMessInfo);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        private void m_ffb_eItemDoubleClicked(object sender, TleBlockEventArgs e)
        {
            try
            {
                // Now-line notifications are suppressed first, so moving the now-line below does
                // not trigger them.
                m_TLEController.TempDisableNLNotif();
                // The timeline is preloaded at the block's in-point before the now-line is moved
                // there.
                PreloadTimeLine(e.Block.IRQIn.ToIRQ());
                m_TLEController.PerformSetNowLineInView(e.Block.IRQIn);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void CheckClipLouthIDinUndoTimelines(string _louthID, bool _onLine)
        {
            try
            {
                // Walks every command in the undo list and updates both the undo and redo
                // snapshots of each, so undoing or redoing later restores the clip's current
                // online state.
                List<Command> cmdList = m_undoManager.GetCommandList();
                if (cmdList != null && cmdList.Count > 0)
                {
                    foreach (Command c in cmdList)
                    {
                        // Each command is cast to TimeLineCommand; a command of another type
                        // throws and the catch ends the remaining loop.
                        CheckClipLouthID((TleTimeLine)((TimeLineCommand)c).UndoTimeline, _louthID, _onLine);
                        CheckClipLouthID((TleTimeLine)((TimeLineCommand)c).RedoTimeline, _louthID, _onLine);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Sets the status of every block whose element has the given ClipLouthID to Online or
        /// Offline, across all tracks of the timeline. A null timeline is ignored. An exception
        /// stops the walk, leaving later blocks unchanged.
        /// </summary>
        private void CheckClipLouthID(TleTimeLine _timeline, string _louthID, bool _onLine)
        {
            try
            {
                if (_timeline != null)
                {
                    foreach (TleTrack t in _timeline.TrackList)
                    {
                        foreach (TleBlock block in t.BlockList)
                        {
                            // String == is an ordinal, case-sensitive comparison, so IDs differing
                            // only in case do not match.
                            if (block.Elem.ClipLouthID.Value == _louthID)
                            {
                                if (!_onLine)
                                {
                                    block.Elem.Status.Value = (UInt16)TimelineElemStatus.Offline;
                                }
                                else 
                                {
                                    block.Elem.Status.Value = (UInt16)TimelineElemStatus.Online;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        
        /// <summary>Configure agent to launch E2A mode</summary>
        public bool ConnectE2A()
        {
            // Defaults to asking the operator for confirmation and checking PGM availability.
            return ConnectE2A(true);
        }

        /// <summary>Configure agent to launch E2A mode</summary>
        /// /// <param name="_confirmation">true if a confirmation message must appear to warn the operator about channel change. false otherwise</param>
        public bool ConnectE2A(bool _confirmation)
        {
            // Keeps the confirmation choice and turns the PGM check on.
            return ConnectE2A(_confirmation, true);
        }

        /// <summary>Configure agent to launch E2A mode</summary>
        /// <param name="_confirmation">true if a confirmation message must appear to warn the operator about channel change. false otherwise</param>
        /// <param name="_checkPGMS">true if PGM availability on server must be checked</param>
        public bool ConnectE2A(bool _confirmation, bool _checkPGMS)
        {
            // Refuses E2A when the timeline has more than 3 tracks or the server has fewer than 4
            // PGMs. It then links players 3 and 4 to PGM 1 and 2, refusing if any needed channel
            // is locked or in use. It replaces the diffusion-instance copy of the timeline and
            // locks the channel pair. Returns true on success and false on any refusal or
            // exception.
            try
            {
                // Example: a timeline with 4 tracks is refused. A null timeline passes this check.
                if (model.TimeLine != null && model.TimeLine.NumberOfTracks.Value > 3)
                {
                    SetError(JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TOO_MANY_AUDIO_TRACKS_E2A"));
                    return false;
                }
                // Three PGMs on the server is already too few.
                if (getNbPGM(model.LsmSerialNumber) < 4)
                {
                    SetError(JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_NOT_ENOUGH_PGM_ON_SERVER_E2A"));
                    return false;
                }
                // With channel index 0, the edit player itself sits on PGM 1 or 2, so it is moved
                // to PGM 3 first to free PGM 1 and 2 for players 3 and 4. With any other index,
                // only PGM 1 and 2 need to be free.
                if (model.ChannelIndex == 0)
                {
                    // PGM 3 and 4 must be free for the edit player to move there; the PGM check
                    // can be skipped through _checkPGMS.
                    if(_checkPGMS && CheckIfPGMUsed(model.LsmSerialNumber, 3, 4, _confirmation))
                        return false;
                    
                    m_ConnectingE2A = true; // Protect from views updating during channel switching

                    // remember end time code to warn if editing after this TC while connecting E2A
                    UInt32 NowLineTC = m_TLEController.GetNowLineIRQ();

                    // Switch to the simultaneous PGM
                    m_PlayerControler.LinkToPGM(model.LsmSerialNumber, 3);
                    // The moved edit player is registered again with status polling under its new
                    // channel.
                    m_StatusPooling.RegisterRecChannel((UInt16)m_PlayerControler.CurrentChannelInfo.ChannelNum, m_PlayerControler.MachineID);

                    // A fixed one-second wait before LockType is read, so the lock state reflects
                    // the new link.
                    Thread.Sleep(1000); // wait for link
                    // On a locked channel the edit player is linked back to PGM 1 and
                    // re-registered before failing.
                    if (m_PlayerControler.LockType == LockType.LOCK)
                    {
                        SetError("Cannot switch to Air Edit mode - Channel is locked");
                        m_PlayerControler.LinkToPGM(model.LsmSerialNumber, 1);
                        m_StatusPooling.RegisterRecChannel((UInt16)m_PlayerControler.CurrentChannelInfo.ChannelNum, m_PlayerControler.MachineID);
                        return false;
                    }

                    // The preload uses the now-line read before the switch.
                    PreloadTimeLine(NowLineTC);     // Warn if recording while connecting E2A

                    m_ConnectingE2A = false;
                }
                else
                {
                    // When PGM 1 or 2 is in use, the error text is set here only if _confirmation
                    // is false.
                    if (_checkPGMS && CheckIfPGMUsed(model.LsmSerialNumber, 1, 2, _confirmation))
                    {
                        if (!_confirmation)
                            SetError("Cannot switch to Air Edit mode - Channel is locked");
                        return false;
                    }

                }

                // Player 3 goes to PGM 1 and player 4 to PGM 2, both on the model's server, and
                // each is registered with status polling.
                m_PlayerControler3.LinkToPGM(model.LsmSerialNumber, 1);
                m_StatusPooling.RegisterRecChannel((UInt16)m_PlayerControler3.CurrentChannelInfo.ChannelNum, m_PlayerControler3.MachineID);

                m_PlayerControler4.LinkToPGM(model.LsmSerialNumber, 2);
                m_StatusPooling.RegisterRecChannel((UInt16)m_PlayerControler4.CurrentChannelInfo.ChannelNum, m_PlayerControler3.MachineID);

                // After a half-second wait, a lock on either channel fails the connect.
                Thread.Sleep(500);
                if (m_PlayerControler3.LockType == LockType.LOCK || m_PlayerControler4.LockType == LockType.LOCK)
                {
                    SetError("Cannot switch to Air Edit mode - Channel is locked");
                    return false;
                }

                // The diffusion channel offset is reset to 0 for the new E2A session.
                model.ChannelIndexDiff = 0;

                // When a master storage is set, its own PGM 1 is linked as well.
                if (model.MasterStorage != null)
                {
                    m_PlayerControlerMaster.LinkToPGM(model.MasterStorage.SerialNumber.Value, 1);
                    m_StatusPooling.RegisterRecChannel((UInt16)m_PlayerControlerMaster.CurrentChannelInfo.ChannelNum, m_PlayerControlerMaster.MachineID);
                }

                UInt32 ret = 0;
                TimelineArg targ = null;
                UInt32 macId = 0;
                LsmSerialNum LsmSerialNumber = null;

                // Call the old syntax of E2A since we miss AV side with correct Dif Instance (we can have 2 dif some times)

                targ = new TimelineArg();


                // With no timeline, E2A is switched on in the diffusion instance, and an empty E2A
                // timeline is preloaded at position 0 before SetConfigDifff runs.
                if (model.TimeLine == null)   // create Diff DB with void timeline
                {
                    m_ipdconnectionAVSP.pAVSP.IpClientTimeLineCommand.SetE2A(macId, 4, false, LsmSerialNumber, model.InstanceNumberDiff, 1, CUserManager.UserManager.UserID, out ret);
                    // Create a void timeline in instance Diff
                    PreloadE2ATimeline(0);
                    Thread.Sleep(250);

                    // Bug hack. Ne pas supprimer SVP
                    SetConfigDifff();
                }
                else
                {
                    // With a timeline, the machine running the synchro DB for this server is
                    // looked up. If none is found, the diffusion copy is skipped but the lock and
                    // audio steps below still run.
                    if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out macId))
                    {
                        // The old diffusion timeline TimelineDiffLsmId is deleted by force without
                        // deleting its clips, then the model timeline is copied into it.
                        targ.NumTimeline.Value = (byte)model.TimelineDiffLsmId;
                        targ.TLVersion.Value = (Byte)1;
                        targ.Force.Value = Convert.ToByte(true);
                        targ.DeleteAssociatedClips.Value = false;

                        ret = 0;
                        LsmSerialNumber = new LsmSerialNum(model.LsmSerialNumber);
                        //                                                   delete in db instance 4;
                        m_ipdconnectionAVSP.pAVSP.IpClientTimeLineCommand.DeleteTimeline(macId, 4, true, LsmSerialNumber, model.InstanceNumberDiff, targ, model.TimelineDiffLsmId, CUserManager.UserManager.UserID, out ret);
                        Thread.Sleep(500);

                        //We copy the timeline in the diffusion instance. This copy should be on dest_localized_name updaye field: "dif_configuration_str"
                        //Model.Tl have EOT and BlackLeft and BlackRight
                        int[] stracks = new int[0];
                        // An empty track array is passed, and the copy is written under
                        // TimelineDiffLsmId.
                        TimeLineDBMgr.copyTimeLine(model.TimeLine, model.LsmSerialNumber, 0, false, false, stracks, model.TimelineDiffLsmId, false, false);

                        //On force la prise en compte de edit to air car le copyTiemline() explicitive update_dif_sequ_in_progress(model.TimeLine, model.TimelineDiffLsmId) a cause du param2=0
                        //il faut le forcer en faisant un Timeline.SetE2A(1)
                        m_ipdconnectionAVSP.pAVSP.IpClientTimeLineCommand.SetE2A(macId, 4, false, LsmSerialNumber, model.InstanceNumberDiff, 1, CUserManager.UserManager.UserID, out ret);
                    }
                }

                // Locks the timeline on the pair of channels used by players 3 and 4.
                IPDirectorZalneVel irchan = new IPDirectorZalneVel();
                irchan.IsTimeLineLocked.Value = true;
                UInt16 index = Convert.ToUInt16(1 << m_PlayerControler3.CurrentChannelInfo.ChannelIndex);
                m_ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)TimeLineConstants.TIMELINEASKFROM.FROMAPPLI, index, irchan, out ret);
                // Addition binds tighter than the shift, so this is 1 << (ChannelIndex + 1): index
                // 0 gives masks 1 and 2.
                index = Convert.ToUInt16(1 << m_PlayerControler3.CurrentChannelInfo.ChannelIndex + 1);
                m_ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)TimeLineConstants.TIMELINEASKFROM.FROMAPPLI, index, irchan, out ret);

                // The audio setup is now given the model timeline, unlike the release paths that
                // pass null.
                TimeLineUtil.SetAudioConfig(this.model.LsmSerialNumber, this.model.ChannelIndex, this.model.TimeLine);

                // Only with a timeline is the E2A start broadcast for its number, local and remote
                // undo history cleared, and the audio config applied again.
                if (this.model.TimeLine != null)
                {
                    this.m_ipdconnectionAVSP.pAVSP.IpClientTimeLineNotify.BroadcastE2AStart(this.model.LsmSerialNumber, this.model.TimeLine.LsmTimeLineNum.Value);
                    this.m_undoManager.Reset();
                    clearUndoTable();

                    // Reapply E2A mode
                    TimeLineUtil.SetAudioConfig(model.LsmSerialNumber, model.ChannelIndex, model.TimeLine, true, (IsLive() || IsOnPrevLine()) && !IsE2AMode(), m_ipdconnection.pAVSP);
                }

                // Reached only after every refusal check has passed; the return codes of the
                // remote calls are not checked.
                return true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            // Any exception is logged and reported as a failed connect.
            return false;
        }

        /// <summary>Don't Configure agent to launch E2A mode</summary>
        public bool DisconnectE2A()
        {
            // Leaves E2A mode. If the edit player or player 3 is playing a timeline forward, the
            // operator must confirm first. It unlocks the channel pair, returns players 3 and 4 to
            // live and unlinks them, deletes the diffusion timeline with its clips, and switches
            // E2A off. Returns false only when the operator declines or an exception occurs.
            try
            {
                // Warn user
                if ((m_PlayerControler.IsTimeline && m_PlayerControler.SpeedN > 0) ||
                    (m_PlayerControler3.IsTimeline && m_PlayerControler3.SpeedN > 0))
                {
                    // The default button is No, so only an explicit Yes continues.
                    if (MessageBox.Show(JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLVIEW_DISCONNECTE2A"),
                        JallaDex.JallaDex.RessourceManager.GetString("WARNING"),
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                        return false;
                }

                UInt32 ret = 0;
                IPDirectorZalneVel irchan = new IPDirectorZalneVel();
                irchan.IsTimeLineLocked.Value = false;
                UInt16 index = Convert.ToUInt16(1 << m_PlayerControler3.CurrentChannelInfo.ChannelIndex);
                m_ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)TimeLineConstants.TIMELINEASKFROM.FROMAPPLI, index, irchan, out ret);
                // As in ConnectE2A, this is 1 << (ChannelIndex + 1), the second channel of the
                // pair.
                index = Convert.ToUInt16(1 << m_PlayerControler3.CurrentChannelInfo.ChannelIndex + 1);
                m_ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)TimeLineConstants.TIMELINEASKFROM.FROMAPPLI, index, irchan, out ret);

                // A short pause after unlocking, before the players are sent live.
                Thread.Sleep(150);
                m_PlayerControler3.Live();
                m_PlayerControler3.UnLink();

                m_PlayerControler4.Live();
                m_PlayerControler4.UnLink();

                TimelineArg targ = null;
                UInt32 macId = 0;
                LsmSerialNum LsmserialNumber = null;
                targ = new TimelineArg();

                // When the synchro DB machine is not found, only the error is logged and the
                // SetE2A call below still runs.
                if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out macId))
                {
                    targ.NumTimeline.Value = (byte)model.TimelineDiffLsmId;
                    targ.TLVersion.Value = (Byte)1;
                    targ.Force.Value = Convert.ToByte(true);
                    // Unlike the delete in ConnectE2A, this one also deletes the associated clips.
                    targ.DeleteAssociatedClips.Value = true;
                    targ.TrackNumber.Value = (UInt16)3;   // Erase all tracks on DIF
                    ret = 0;
                    LsmserialNumber = new LsmSerialNum(model.LsmSerialNumber);

                    //DeleteTimeline with digrun=1
                    m_ipdconnectionAVSP.pAVSP.IpClientTimeLineCommand.DeleteTimeline(macId, 4, true, LsmserialNumber, model.InstanceNumberDiff, targ, model.TimelineDiffLsmId, CUserManager.UserManager.UserID, out ret);
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "DeleteTimeLine Error while GetNumRoutageSynchroDBManagingThisLsm");
                }

                // Fix 12175: replace Edit To Air mode stopped by channel change (protect using the SetTimeline before giving the diff E2A mode
                m_ipdconnectionAVSP.pAVSP.IpClientTimeLineCommand.SetE2A(macId, 4, false, LsmserialNumber, model.InstanceNumberDiff, 0, CUserManager.UserManager.UserID, out ret);

                // True even if the delete or SetE2A reported an error in ret, since ret is not
                // checked.
                return true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // A failure here makes CMChannel_ItemClicked abandon the channel change.
                return false;
            }
        }


        /// <summary>Check Edit to Air mode</summary>
        public bool isEditToAirMode()
        {
            try
            {
                // The mode is read from the view; an exception is logged and treated as not in E2A
                // mode.
                return view.isEditToAirMode();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Commits the timeline, then reconnects E2A without confirmation and without the PGM
        /// check; whether the reconnect succeeded is not checked.
        /// </summary>
        public void CommitAllTLE()
        {
            this.m_TLEController.PerformTimeLineCommit();
            this.ConnectE2A(false, false);
        }

        // On Overwrite TLE with TimeLine Object.
        public void OverwriteTLEWithTLO()
        {
            // Replaces the opened timeline with an empty one of the same number, server and name.
            // The timeline and its clips are deleted from the model's instance, and after a pause
            // an empty skeleton is copied back under the original number. The copy ticket is kept
            // and undo history is cleared. A null model.TimeLine throws here, and the catch logs
            // it.
            try
            {
                UInt32 ret = 0;
                TimelineArg targ = null;
                UInt32 macId = 0;
                LsmSerialNum LsmserialNumber = null;

                String TimelineName = String.Empty;
                targ = new TimelineArg();

                if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out macId))
                {
                    // Get the name of the EVENTUAL previous timeline clean before to copy the current one.
                    TimelineName = model.TimeLine.Name.Value;

                    // The original timeline number is kept in a field so it outlives this call.
                    m_OriginalTimelineNumBeforeOverwrite = model.TimeLine.LsmTimeLineNum.Value;
                    targ.NumTimeline.Value = (byte)model.TimeLine.LsmTimeLineNum.Value;
                    targ.TLVersion.Value = (Byte)1;
                    targ.Force.Value = Convert.ToByte(true);
                    targ.DeleteAssociatedClips.Value = true;
                    ret = 0;
                    LsmserialNumber = new LsmSerialNum(model.LsmSerialNumber);
                    m_ipdconnectionAVSP.pAVSP.IpClientTimeLineCommand.DeleteTimeline(macId, (byte)TimeLineConstants.TIMELINEASKFROM.FROMAPPLI, true, LsmserialNumber, model.InstanceNumber, targ, model.TimeLine.LsmTimeLineNum.Value, CUserManager.UserManager.UserID, out ret);

                    // Wait for the timeline deletion and inscription of events in context.
                    Thread.Sleep(500);

                    // Force TrackList to empty since TL Engine does not remove the BlackLeft/Right
                    Int32[] stracks = new Int32[0];

                    // Create skeletton
                    Timeline timeline = new Timeline();
                    // The byte timeline number is widened to Int16 for the skeleton.
                    timeline.LsmTimeLineNum.Value = (Int16)targ.NumTimeline.Value;
                    timeline.LsmSerialNum.Value = model.LsmSerialNumber;
                    timeline.Name.Value = TimelineName;

                    // The ticket returned by the copy is stored in m_TicketOverwriteTLE.
                    m_TicketOverwriteTLE = TimeLineDBMgr.copyTimeLine(timeline, model.LsmSerialNumber, 0, false, false, stracks, m_OriginalTimelineNumBeforeOverwrite, false, false);
                    // Clear undo manager and undo table
                    this.m_undoManager.Reset();
                    // Local undo is reset and the remote undo table cleared, since old undo steps
                    // refer to the deleted contents.
                    clearUndoTable();
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "DeleteTimeLine Error while GetNumRoutageSynchroDBManagingThisLsm");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>Clean the undo table.
        /// This function MUST BE called each time we perform an overwrite of the TimeLine the user open.
        /// So, it will work since we do not need a "refreh/update" command but a simple clean.
        /// </summary>
        private void clearUndoTable()
        {
            // Asks the synchro DB machine to clear the undo table for the model's instance and the
            // current user. Nothing happens if that machine is not found, and errors are only
            // logged.
            try
            {
                UInt32 ret = 0;
                UInt32 macId = 0;
                LsmSerialNum LsmserialNumber = new LsmSerialNum(model.LsmSerialNumber);

                if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out macId))
                {
                    m_ipdconnection.pAVSP.IpClientTimeLineCommand.ClearUndo(
                                                                            macId,
                                                                            (byte)TimeLineConstants.TIMELINEASKFROM.FROMAPPLI,
                                                                            true,
                                                                            LsmserialNumber,
                                                                            model.InstanceNumber,
                                                                            CUserManager.UserManager.UserID,
                                                                            out ret
                                                                            );
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Return the name of the temporary Storage.
        /// </summary>   
        public string GetStorageName(Int32 _serialNum)
        {
            // Looks up the storage name by serial number. It returns an empty string when no row
            // is found, when the select returns null, or when an error occurs before any row is
            // read.
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader reader = null;
            string name = "";

            try
            {
                // Request DB for channels from requested MachineId
                db = new CIpRemoteDb.CIpRemoteDb("GetStorageName", m_LogType);
                // The serial number is bound as parameter @1, not written into the SQL text.
                if (db.Select(ref reader,
                                "Select Name from Storage where SerialNumber = @1",
                                new object[] { _serialNum }) != null)
                {
                    // Every returned row overwrites name, so with several rows the last one wins.
                    while (reader.Read())  // race queries : only one returned (with limit 1) as query with "num" as key
                    {
                        // A NULL Name makes GetString throw; the catch logs it and the value read
                        // so far is returned.
                        name = reader.GetString(0);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup errors are logged and do not change the returned name.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return name;
        }
    }
}
