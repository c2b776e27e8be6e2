/*
 * Handles what the server sends back after timeline commands: queued notifications,
 * acknowledgements and rejections matched by ticket, storage refresh events and train changes on
 * the player channels. When a rejection arrives for an editing ticket, processError finds the
 * matching command, undoes it in the editor, rewrites the timeline in the database, sends an undo
 * to the server, and then ReleaseInterface leaves replace mode on the UI thread. An
 * acknowledgement for a reload, clear, copy or overwrite reloads the timeline from the database
 * and resets the pending tickets. Helper methods save a new timeline, list usable players and
 * recorders, and push audio and timeline configuration to the server. Most methods catch and log
 * their own exceptions instead of letting them reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VideoPanel;
using IpdConnection;
using CLog = Log.CLog;
using TleDataClasses;
using CAVSP;
using System.Data.SqlClient;
using TimeLineObjects.Commands;
using Microsoft.Win32;
using IpdClientDB;
using IpdDataObject;
using XFileManager;
using TimeLine_Engine;
using TimeLineObjects;
using RenlaNix;
using ErrorManager;
using UserManager;
using MetadataII;
using PlayerControler;

namespace TimeLine
{
    public partial class TimeLineController : TleDataClasses.ITimeLineController, ITimelineControllerDialog, IChannelView
    {
        #region DELEGATE ONFIRE

        /// <summary>
        /// Does no processing itself. The event is only added to m_AVSPEventQueue, and if adding it
        /// fails, the error is logged and the event is dropped.
        /// </summary>
        public void Event_TimeLineNotifyDataReceived(object sender, EventArgs e)
        {
            try
            {
                m_AVSPEventQueue.Enqueue(e);
            }
            catch (Exception ex)
            {

                CLog.Log.AddException(this.m_LogType, ex);
            }

        }

        #region not managed in OnFire

        /// <summary>
        /// Looks up the command for a ticket, first in the undo manager and then in
        /// m_CmdNotInUndoMgr, and rolls it back. A single command is undone at once. A multiple
        /// command is only marked as in error, unless it is an InsertElemCommand that carries a
        /// transition. If no command matches the ticket, nothing is rolled back, but the m_ffb
        /// refresh at the end still runs.
        /// </summary>
        private void processError(uint _ticket, ushort _errorCode)
        {
            try
            {
                // Records where the command was found, so that only commands taken from
                // m_CmdNotInUndoMgr are removed from that list afterwards.
                bool FromUndoManager = true;
                int _resIndex = -1;
                TimeLineCommand command = (TimeLineCommand)m_undoManager.getCommandBasedOnTicket(_ticket);
                if (command == null)
                {
                    // Fallback for commands that were never pushed onto the undo manager.
                    command = getCommandFromTicket(m_CmdNotInUndoMgr, _ticket, out _resIndex);
                    FromUndoManager = false;
                }

                if (command != null)
                {
                    // In case of error in update transition, only the first command with the same guid is undone
                    if (command is UpdateTransitionCommand)
                    {
                        // Several UpdateTransitionCommand errors can share one TransitionGUID.
                        // Only the first one is undone; later ones return here with no undo and no
                        // interface release. Example: tickets 10 and 11 both carry guid G. The
                        // rejection for 10 undoes and stores G, and the rejection for 11 stops
                        // here.
                        if (m_LastGuidTransitionInError != Guid.Empty && ((UpdateTransitionCommand)command).TransitionGUID == m_LastGuidTransitionInError)
                        {
                            return;
                        }
                        m_LastGuidTransitionInError = ((UpdateTransitionCommand)command).TransitionGUID;
                    }


                    // Non-multiple commands are rolled back right away.
                    if (!command.MultipleCommand)
                    {
                        // The command returned by Undo carries UndoTimeline, the state before the
                        // edit. That state goes to the editor, then the database, then the server,
                        // in that order.
                        TimeLineCommand lCmd = (TimeLineCommand)command.Undo();
                        RemoveLastUndoCommand();
                        m_TLEController.SetBackupToCurrentTimeline((TleDataClasses.TleTimeLine)lCmd.UndoTimeline, true);

                        CLog.Log.AddLog(this.m_LogType, "Restore Timeline in DB");

                        // we restore the original state in DB
                        restoreTimelineInDB(lCmd.UndoTimeline, (int)model.TimeLine.LsmSerialNum, (short)model.TimeLine.LsmTimeLineNum);

                        uint sendMsgID = 0;
                        LsmSerialNum lsmSerial = new LsmSerialNum(model.LsmSerialNumber);

                        // The server undo is addressed to the machine resolved from the model's
                        // LSM serial number, with the model's instance number.
                        m_ipdconnection.pAVSP.MulticamTimeLineCommand.Undo(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)1, true, lsmSerial, model.InstanceNumber, out sendMsgID);
                    }
                    else
                    {
                        // For a multiple command, only the error state is recorded here. These two
                        // fields stay set after the method returns unless the transition branch
                        // below clears the flag.
                        m_MultipleCommandInError = true;
                        m_CommandInError = command;
                    }
                    if (!FromUndoManager)
                    {
                        m_CmdNotInUndoMgr.Remove(command);
                    }
                    ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode(_errorCode);
                    OSDChangeMode(TimeLineConstants.OSDDisplayMode.Command);
                    // setConfig(true) takes its player branch: it resets the audio configuration
                    // with no timeline and pauses the player.
                    if (view.isPlayerActive())
                    {
                        setConfig(true);
                    }

                    // The mouse is unlocked here only for single commands. For multiple commands
                    // it is unlocked only inside the transition branch below.
                    if (!command.MultipleCommand)
                    {
                        view.setMouseCursor(Cursors.Default);
                        m_TLEController.setLockMouse(false);
                    }
                    else
                    {
                        // Undo all sub commands AND reload the last timeline saved
                        if (command is InsertElemCommand &&
                            (((InsertElemCommand)command).AudioTransition != null ||
                            ((InsertElemCommand)command).VideoTransition != null))
                        {
                            // Clears the flag set just above, because this branch performs the
                            // rollback itself. m_CommandInError is the same command that was just
                            // stored.
                            m_MultipleCommandInError = false;
                            TimeLineCommand lCmd = (TimeLineCommand)m_CommandInError.Undo();
                            m_TLEController.SetBackupToCurrentTimeline((TleDataClasses.TleTimeLine)lCmd.UndoTimeline, true);

                            CLog.Log.AddLog(this.m_LogType, "Restore Timeline in DB");

                            // we restore the original state in DB
                            restoreTimelineInDB(lCmd.UndoTimeline, (int)model.TimeLine.LsmSerialNum, (short)model.TimeLine.LsmTimeLineNum);

                            uint sendMsgID = 0;
                            LsmSerialNum lsmSerial = new LsmSerialNum(model.LsmSerialNumber);

                            m_ipdconnection.pAVSP.MulticamTimeLineCommand.Undo(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)1, true, lsmSerial, model.InstanceNumber, out sendMsgID);

                            view.setMouseCursor(Cursors.Default);
                            m_TLEController.setLockMouse(false);

                            // Removes the entry at index 0 of the undo manager. This differs from
                            // the single-command path, which calls RemoveLastUndoCommand.
                            m_undoManager.RemoveCommandAt(0);
                        }
                    }

                    // The ushort code is widened to int, so it can never be -1. As a result,
                    // I_ReleaseInterface always shows the code's message when the editor is in
                    // replace mode.
                    ReleaseInterface(_errorCode);
                }

                //mise à jour du TLE si celui-ci est ouvert
                if (m_ffb != null && m_TLEController != null)
                {
                    m_ffb.SetTimeLine(m_TLEController.getTimeline());
                }
            }
            catch (Exception ex)
            {
                // Any exception in the lookup, undo or server call lands here. Steps already done
                // are not reverted.
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        public void Event_TimeLineNotifyDataReceivedError(object sender, EventArgs e)
        {
        }

        #endregion

        #region event from StatusPolling

        /// <summary>
        /// Traite les modifications de la sdti network, comme par exemple les différences entre premium monitoring et records backup
        /// </summary>
        /// <param name="sender"></param>
        private void Instance_SdtiNetworkUpdated(object sender)
        {
            // Reloads the storage rows after an SDTI network change. The status area is redrawn
            // only if a reload actually happened, so a missing model or missing storage changes
            // nothing on screen.
            try
            {
                bool UpdateSuccessful = false;

                if (model != null)
                {
                    // Master storage takes precedence. The slave is reloaded only when there is no
                    // master, never both.
                    if (model.MasterStorage != null)
                    {
                        model.MasterStorage.LoadFromDB();
                        UpdateSuccessful = true;
                    }
                    else if (model.SlaveStorage != null)
                    {
                        model.SlaveStorage.LoadFromDB();
                        UpdateSuccessful = true;
                    }
                }

                if (UpdateSuccessful)
                {
                    view.setMasterSlaveStatusArea(this.isEditToAirMode());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region event from IPClientClip

        /// <summary>
        /// Reacts only to the "all deleted" and "all updated" asset notifications. Any other
        /// command leaves UpdateSuccessful false and does nothing.
        /// </summary>
        private void Event_IpClientClipNotify(object sender, EventArgs e)
        {
            try
            {
                bool UpdateSuccessful = false;

                CEventData k = (CEventData)e;

                //Event for Update or Delete Clip
                if (k.intCommande == Convert.ToInt32(CAVSP.IpClientAssetItemNotify.CMD_ASSETITEM_DELETED_ALL_V1) ||
                        k.intCommande == Convert.ToInt32(CAVSP.IpClientAssetItemNotify.CMD_ASSETITEM_UPDATED_ALL_V1))
                {
                    // Expects objParameters to be an object array whose element 1 is itself an
                    // array holding the LsmSerialNum at index 0. Any other layout throws, and the
                    // exception is logged by the catch below.
                    LsmSerialNum lsmSerialNum = (LsmSerialNum)((object[])((object[])k.objParameters)[1])[0];
                    if (model != null)
                    {
                        // Unlike the network handler, this matches the storage by serial number. A
                        // notification for an unrelated storage reloads nothing and leaves the
                        // status area untouched.
                        if (model.MasterStorage != null && model.MasterStorage.SerialNumber.Value == lsmSerialNum.SerialNum.Value)
                        {
                            model.MasterStorage.LoadFromDB();
                            UpdateSuccessful = true;
                        }
                        else if (model.SlaveStorage != null && model.SlaveStorage.SerialNumber.Value == lsmSerialNum.SerialNum.Value)
                        {
                            model.SlaveStorage.LoadFromDB();
                            UpdateSuccessful = true;
                        }
                    }
                }

                if (UpdateSuccessful)
                {
                    view.setMasterSlaveStatusArea(this.isEditToAirMode());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region event from Timeline

        /// <summary>
        /// Moves the call onto the view's UI thread when needed. Control.Invoke is synchronous, so
        /// a caller on another thread waits until I_ReleaseInterface has finished.
        /// </summary>
        public void ReleaseInterface(int _errorCode)
        {
            try
            {
                if (view.InvokeRequired)
                {
                    view.Invoke(new CCShowDelegate.DelegateDoWithInt(I_ReleaseInterface), (int)_errorCode);
                }
                else
                {
                    I_ReleaseInterface(_errorCode);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Acts only when the editor is in replace mode. It cancels the replace, re-enables the
        /// channel menu and returns the OSD to command mode. An error code of -1 means no error
        /// message is shown.
        /// </summary>
        public void I_ReleaseInterface(int _errorCode)
        {
            try
            {
                if (m_TLEController.IsReplaceMode())
                {
                    cancelReplace();
                    enableChannelsMenu(true);
                    if (_errorCode != -1)
                    {
                        ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode(_errorCode);
                    }

                    OSDChangeMode(TimeLineConstants.OSDDisplayMode.Command);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handles two response commands. CMD_ACK_TL_V1 may reload the timeline, and
        /// CMD_PROCESSING_TL_V1 may start replace mode. Any other command is ignored.
        /// </summary>
        public void Event_TimeLineRespondDataReceived(object sender, EventArgs e)
        {
            try
            {
                CEventData k = (CEventData)e;
                if (k.intCommande == (int)CAVSP.IpClientTimeLineRespond.CMD_ACK_TL_V1)
                {
                    // Element 0 of objParameters must be a CMsgInfo. Otherwise the cast throws,
                    // and the exception is logged by the catch.
                    CMsgInfo v_Ticket = (CMsgInfo)((object[])k.objParameters)[0];
                    populateNotificationsList("Received Event_TimeLineRespond - CMD_ACK_TL_V1 - ticket : " + v_Ticket.Ticket);
                    // The reload runs when the ticket matches a pending reload, clear or
                    // overwrite. It also runs for any ticket at all while one of the three copy
                    // flags is set.
                    if ((v_Ticket.Ticket == m_ticketTLReloaded) || (v_Ticket.Ticket == m_ticketTLCleared) || m_ReloadTimeLineAfterCopy || m_ReloadTimeLineAfterCopyFinished || m_CopyShortLong || v_Ticket.Ticket == m_TicketOverwriteTLE)
                    {
                        view.SetCheckStatus(CheckStatusEnum.detail, true);
                        view.SetCheckStatus(CheckStatusEnum.result, true);
                        view.SetCheckStatus(CheckStatusEnum.redundancy, true);

                        // m_ticketTLCleared is 0 when no clear is pending. The zero check stops an
                        // acknowledgement carrying ticket 0 from being treated as a clear and
                        // deleting locators.
                        if (v_Ticket.Ticket == m_ticketTLCleared && v_Ticket.Ticket != 0)
                        {
                            CLog.Log.AddLog(m_LogTypeEdits, "==========Timeline Cleared");
                            TimeLineDBManager.TimeLineDBMgr.DeleteLocators((int)model.TimeLine.ID.Value);
                        }

                        if (m_CopyShortLong)
                        {
                            m_CopyShortLong = false;
                        }

                        // The two copy flags are cleared on successive acknowledgements. Example:
                        // with both flags true, the first ACK clears only
                        // m_ReloadTimeLineAfterCopy, and the next ACK clears
                        // m_ReloadTimeLineAfterCopyFinished.
                        if (!m_ReloadTimeLineAfterCopy)
                        {
                            m_ReloadTimeLineAfterCopyFinished = false;
                        }

                        m_ReloadTimeLineAfterCopy = false;

                        // Blocks the calling thread for 1.5 seconds before the timeline is read
                        // back from the database.
                        System.Threading.Thread.Sleep(1500);
                        int v_SQLIDTimeline = 0;

                        // Picks which database row to load. A post-copy timeline number above 9
                        // wins, unless this ACK is for a clear. Next comes the number saved before
                        // an overwrite, and otherwise the current model timeline's ID. Each
                        // override is reset to 0 after use, so it applies to one reload only. A
                        // failed lookup gives -1, which is logged and still passed to
                        // LoadTimeLine.
                        if ((m_TimeLineNumAfterCopy > 9) && (v_Ticket.Ticket != m_ticketTLCleared))
                        {
                            v_SQLIDTimeline = TimeLineDBManager.TimeLineDBMgr.getTimeLineIDFromLsmNum(model.LsmSerialNumber, m_TimeLineNumAfterCopy);
                            if (v_SQLIDTimeline == -1)
                            {
                                CLog.Log.AddError(this.m_LogType, "Event_TimeLineRespondDataReceived - getTimeLineIDFromLsmNum(" + m_TimeLineNumAfterCopy + ") failed");
                            }
                            m_TimeLineNumAfterCopy = 0;
                        }
                        else if (m_OriginalTimelineNumBeforeOverwrite != 0)
                        {
                            v_SQLIDTimeline = TimeLineDBManager.TimeLineDBMgr.getTimeLineIDFromLsmNum(model.LsmSerialNumber, (short)m_OriginalTimelineNumBeforeOverwrite);
                            if (v_SQLIDTimeline == -1)
                            {
                                CLog.Log.AddError(this.m_LogType, "Event_TimeLineRespondDataReceived - getTimeLineIDFromLsmNum(" + m_OriginalTimelineNumBeforeOverwrite + ") failed");
                            }
                            m_OriginalTimelineNumBeforeOverwrite = 0;
                        }
                        else
                        {
                            v_SQLIDTimeline = (int)model.TimeLine.ID.Value;
                        }

                        // RECUP LA DATA

                        Timeline v_Timeline = TimeLineDBManager.TimeLineDBMgr.LoadTimeLine(v_SQLIDTimeline, m_ipdconnectionAVSP.pIpRemoteDb);

                        // If LoadTimeLine returns null, the model keeps its previous timeline. The
                        // online check, ticket reset and mouse unlock below still run.
                        if (v_Timeline != null)
                        {
                            model.TimeLine = v_Timeline;
                            setMaxTrackSelected();
                            delegatePerforPerformLoadTimeline(v_Timeline);
                            MuteTrack(false, 32767);
                            OSDChangeMode(TimeLineConstants.OSDDisplayMode.Command);
                            OSDClearInOut();
                            if (view.isTimeLineActive())
                            {
                                view.setMouseCursor(Cursors.Default);
                                m_TLEController.setLockMouse(false);
                                PreloadTimeLine(0); // reset to be consistent with FullTimeline.
                            }

                            // Undo/Redo is no more after TL clear!
                            if (m_ticketTLCleared != 0)
                            {
                                // m_ticketTLCleared is reset only after this block, so the undo
                                // history is wiped when a clear is pending. The test is only that
                                // some clear is pending, not that this ACK carries the clear's
                                // ticket.
                                m_undoManager.Reset();
                                clearUndoTable();
                            }

                        }

                        // Runs whether or not a timeline was loaded, so clip online status is
                        // rechecked after every accepted acknowledgement.
                        m_TLEController.PerformCheckClipsOnline(GetAvailableSerailNums());

                        // Zero is the idle value for both tickets. Resetting them stops a later
                        // acknowledgement from matching a finished request.
                        m_ticketTLReloaded = 0;
                        m_ticketTLCleared = 0;

                        view.setMouseCursor(Cursors.Default);
                        m_TLEController.setLockMouse(false);
                    }
                }
                else if (k.intCommande == (int)CAVSP.IpClientTimeLineRespond.CMD_PROCESSING_TL_V1)
                {
                    CMsgInfo v_Ticket = (CMsgInfo)((object[])k.objParameters)[0];
                    populateNotificationsList("Received Event_TimeLineRespond - CMD_PROCESSING_TL_V1 - ticket : " + v_Ticket.Ticket);
                    // A processing notice for the replace ticket puts the editor into replace
                    // state before the operation runs. Processing notices for other tickets are
                    // only added to the notifications list.
                    if (v_Ticket.Ticket == m_ticketReplace)
                    {
                        // On elargit ReplaceMode avant de commencer l'opération
                        // de manière à toujours le mettre à jour, avant ou après
                        // l'action du TimeLineController.
                        m_TLEController.PerformSetReplaceState(true, true, false);
                        CLog.Log.AddLog(m_LogType, "Event_TimeLineNotifyDataReceived : CMD_PROCESSING_TL_V1 => Start Replace Mode ");
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void Event_TimeLineRespondDataReceivedError(object sender, EventArgs e)
        {
        }

        public void Event_ACKRespond(object sender, EventArgs e)
        {
            try
            {
                CEventData k = (CEventData)e;
                CMsgInfo v_Ticket = (CMsgInfo)((object[])k.objParameters)[0];

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Compares the rejected ticket against the clear, create and copy tickets, in that order.
        /// The first match resets that ticket, reports the error and unlocks the mouse. Any other
        /// ticket is treated as a failed edit and handed to processError.
        /// </summary>
        public void Event_NACKRespond(object sender, EventArgs e)
        {
            try
            {
                CEventData k = (CEventData)e;
                CMsgInfo v_Ticket = (CMsgInfo)((object[])k.objParameters)[0];
                // The error code sits at index 0 of the array in objParameters[1]. Unboxing
                // requires the boxed value to be exactly a ushort; any other type throws, and the
                // rejection is only logged.
                ushort errorCode = (ushort)((object[])((object[])k.objParameters)[1])[0];

                if (v_Ticket.Ticket == m_ticketTLCleared)
                {
                    m_ticketTLCleared = 0;
                    view.setState(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_ERRORWHILECLEARING"), UserMessageType.Error);
                    view.setMouseCursor(Cursors.Default);
                    m_TLEController.setLockMouse(false);
                }
                else if (v_Ticket.Ticket == m_ticketTLCreated)
                {
                    m_ticketTLCreated = 0;
                    view.setState(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_ERRORWHILECREATING"), UserMessageType.Error);
                    view.setMouseCursor(Cursors.Default);
                    m_TLEController.setLockMouse(false);
                }
                // Edition on a timeline still in copy
                else if (v_Ticket.Ticket == TimeLineDBManager.s_TicketCopyTimeline)
                {
                    // s_TicketCopyTimeline is a static member reached through the
                    // TimeLineDBManager type. Resetting it clears the copy ticket for every user
                    // of that field, not just this controller.
                    TimeLineDBManager.s_TicketCopyTimeline = 0;
                    ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode(errorCode);
                    view.setMouseCursor(Cursors.Default);
                    m_TLEController.setLockMouse(false);
                }
                else
                {
                    // track the ticket
                    if (v_Ticket.Ticket == m_ticketReplace)
                    {
                        m_ticketReplace = 0;
                        processErrorDelegate func = new processErrorDelegate(processError);
                        RenlaNix.StaticMatrixFunction.DoInvoke(func, v_Ticket.Ticket, errorCode);
                    }
                    else
                    {
                        CLog.Log.AddLog(this.m_LogType, "Event_NACKRespond : ticket : " + v_Ticket.Ticket);
                        processErrorDelegate func = new processErrorDelegate(processError);
                        RenlaNix.StaticMatrixFunction.DoInvoke(func, v_Ticket.Ticket, errorCode);
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void Event_ProcessingRespond(object sender, EventArgs e)
        {
            try
            {
                CEventData k = (CEventData)e;
                CMsgInfo v_Ticket = (CMsgInfo)((object[])k.objParameters)[0];
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #endregion

        #region EVENT From TORBETORClient

        /// <summary>
        /// Returns early unless both player controllers exist. Events from other LSM serial numbers
        /// are ignored. If one channel number matches both the left and the right player, both
        /// train flags are set.
        /// </summary>
        private void CPlayerControler_ClipIDChanged(int _clipID, bool _isTrain, int _serialNum, int _channelNumber)
        {
            try
            {
                if (m_PlayerControler == null || m_PlayerControler2 == null)
                {
                    return;
                }
                if (_serialNum == model.LsmSerialNumber)
                {
                    if (_channelNumber == m_PlayerControler.CurrentChannelInfo.ChannelNum)
                    {
                        m_TLEController.SetTrainOnLeftChannel(_isTrain);
                    }
                    if (_channelNumber == m_PlayerControler2.CurrentChannelInfo.ChannelNum)
                    {
                        m_TLEController.SetTrainOnRightChannel(_isTrain);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        #endregion

        #region private

        /// <summary>
        /// Cette fonction se charge d'enregistrer la timeline dans la base
        /// </summary>
        /// <param name="_timeline"></param>
        /// <param name="_sqlId"></param>
        private void InsertTimeLine(TimelineToCreate _timeline, int _sqlId)
        {
            // Completes a timeline row that already exists under _sqlId. It saves the metadata,
            // updates the row's fields, adds the row to each bin and publishes it. Failed return
            // codes are logged and the next steps still run, but an exception skips all remaining
            // steps.
            try
            {
                CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
                SqlDataReader rdr = null;

                try
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("InsertTimeLine", m_LogType);

                    //now we put all metadata to the temp timeline
                    _timeline.metadataController.SaveValues(_sqlId);

                    // An UPDATE rather than an INSERT, so the row with ID _sqlId must already
                    // exist. Placeholders @1 to @12 line up with the twelve values passed after
                    // the query, with _sqlId last for the WHERE clause.
                    string reqInsertTimeLine = "Update TimeLine set Name=@1, Description=@2, KWID1 = @3, KWID2 = @4, KWID3 = @5, KWID4 = @6, KWID5 = @7,  SQLStatus = @8, ProfileID = @9, Owner = @10, EstimatedDuration = @11 where ID = @12";

                    int nbRowAffected = 0;
                    // The row is marked as Edited, and its owner is set to the currently logged-in
                    // user.
                    if (ipRemoteDb.Update(out nbRowAffected, reqInsertTimeLine, _timeline.Timeline.Name.Value, _timeline.Timeline.Description.Value,
                                                        _timeline.Timeline.KWID1.Value, _timeline.Timeline.KWID2.Value, _timeline.Timeline.KWID3.Value,
                                                        _timeline.Timeline.KWID4.Value, _timeline.Timeline.KWID5.Value, RenlaNix.CIPRemoteConstants.SQLStatus.Edited,
                                                        _timeline.Timeline.ProfileID.Value, UserManager.CUserManager.UserManager.UserLogin,
                                                        _timeline.EstimatedDuration.ToDB(),
                                                        _sqlId) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(this.m_LogType, "InsertTimeline - Error while updating tempTimeline " + _sqlId);
                    }

                    //Insert timeline in bins : 1 or more bins
                    if (_timeline.BinID.Count > 0)
                    {
                        // Each bin is inserted separately. A failure for one bin is logged with
                        // its ID, and the loop continues with the rest.
                        for (int i = 0; i < _timeline.BinID.Count; i++)
                        {
                            if (BinManager.BinManager.Instance.InsertElemInBin(_timeline.BinID[i],
                                _sqlId, RenlaNix.CIPRemoteConstants.BinElemType.TimeLine) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                CLog.Log.AddError(this.m_LogType, "Insert Bin: error timeline ID: " + _sqlId + " binId: " + _timeline.BinID[i]);
                            }
                        }
                    }

                    //publish
                    TimeLineDBManager.TimeLineDBMgr.PublishTimeline(_sqlId, _timeline.PublishGroupID);
                }
                catch (Exception ei)
                {
                    CLog.Log.AddException(this.m_LogType, ei);
                }
                finally
                {
                    // Cleanup has its own try, so an error while closing or destroying the
                    // connection is logged without escaping the finally block.
                    try
                    {
                        if (rdr != null)
                        {
                            rdr.Close();
                            rdr = null;
                        }

                        if (ipRemoteDb != null)
                        {
                            ipRemoteDb.Destroy();
                            ipRemoteDb = null;
                        }
                    }
                    catch (Exception ei)
                    {
                        CLog.Log.AddException(this.m_LogType, ei);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Convenience overload for callers that only need a yes or no and discard the found
        /// player.
        /// </summary>
        private bool ExistPlayer(int _num, int _lsmNum)
        {
            PlayerInfo player;
            return ExistPlayer(_num, _lsmNum, out player);
        }

        /// <summary>
        /// Searches the storage's players together with its low-resolution players and returns the
        /// first one whose Num matches. On an exception the result is false with a null player.
        /// </summary>
        private bool ExistPlayer(int _num, int _lsmNum, out PlayerInfo _player)
        {
            bool exist = false;
            _player = null;
            try
            {
                List<PlayerInfo> players = m_channelMgr.getPlayersOfAStorage(_lsmNum);
                players.AddRange(m_channelMgr.GetLoResPlayerofAStorage(_lsmNum));
                foreach (PlayerInfo p in players)
                {
                    if (p.Num == _num)
                    {
                        exist = true;
                        _player = p;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return exist;
        }

        /// <summary>
        /// Retourne le player correspondant à l'enfant serialnum et au channelnum
        /// </summary>
        /// <param name="_serialNum"></param>
        /// <param name="_channelNum"></param>
        /// <returns></returns>
        public PlayerInfo GetPlayer(int _serialNum, int _channelNum)
        {
            // Returns null when the lookup throws, so callers must handle a null player.
            PlayerInfo result = null;
            try
            {
                result = m_channelMgr.getInfoForAPlayer(_serialNum, _channelNum);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return result;
        }

        /// <summary>
        /// Keeps only players numbered 1 or 3, and only when the next channel (2 or 4) exists on
        /// the same storage. That channel must be found both through ExistPlayer and in the same
        /// getAllLsmPlayers list. Example: a storage with players 1, 2 and 3 yields only player 1,
        /// because 4 is missing.
        /// </summary>
        public List<PlayerInfo> GetAvailablePlayer()
        {
            bool exist = false;
            List<PlayerInfo> result = new List<PlayerInfo>();
            try
            {
                List<PlayerInfo> localResult = m_channelMgr.getAllLsmPlayers(true);
                foreach (PlayerInfo p in localResult)
                {
                    if (p.Num.Value == 1 || p.Num.Value == 3)
                    {
                        // Pour chaque cas (1 et 3), on vérifie si le canal suivant existe déjà dans la liste
                        if (ExistPlayer(p.Num.Value + 1, p.LsmSerialNum.Value))
                        {
                            // Reset for each candidate, so a match found for an earlier player
                            // does not carry over.
                            exist = false;
                            foreach (PlayerInfo p2 in localResult)
                            {
                                if (p2.LsmSerialNum.Value == p.LsmSerialNum.Value && p2.Num.Value == p.Num.Value + 1)
                                {
                                    exist = true;
                                    break;
                                }
                            }

                            if (exist)
                            {
                                result.Add(p);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return result;
        }

        /// <summary>
        /// Renvoie la liste des recorders disponibles sur ce système
        /// </summary>
        /// <returns></returns>
        public List<SourceItem> GetAvailableRecorder()
        {
            // Limits the result to recorders on the model's own storage.
            return GetAvailableRecorder(false);
        }

        /// <summary>
        /// Returns an empty list unless the first player controller is linked to PGM. It selects
        /// usable recorder source items, plus items on storages reachable only over SDTI. The query
        /// is then filtered by the user's source clause and ordered by storage user number and
        /// name.
        /// </summary>
        public List<SourceItem> GetAvailableRecorder(bool _allXT)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            SqlDataReader rdr = null;
            List<SourceItem> result = new List<SourceItem>();
            try
            {
                //Specific case for trimmode: return only XT on PGM
                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM)
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAvailableRecorder", m_LogType);

                    string reqSelectRecorder = "SELECT SourceItem.ID, SourceItem.Name FROM SourceItem INNER JOIN Storage ON SourceItem.LsmSerialNum = Storage.SerialNumber  WHERE (((SourceItem.Online = 1) AND (SourceItem.Status = 1) AND (SourceItem.ChannelType = 0) AND (SourceItem.Type = 2) AND (SourceItem.Mode = 0)) OR  (Storage.AccessOnlyViaSDTI = 1 AND SourceItem.ChannelType is NULL AND SourceItem.Online = 1)) ";
                    // With _allXT false, the outer parentheses in the query make the serial filter
                    // apply to both the recorder group and the SDTI-only group.
                    if (!_allXT)
                    {
                        reqSelectRecorder += " and (LsmSerialNum = @1) ";
                    }

                    reqSelectRecorder += " AND " + UserManager.CUserManager.UserManager.SourceItemClause;

                    reqSelectRecorder += " ORDER BY Storage.NumUser, SourceItem.Name";

                    ipRemoteDb.Select(ref rdr, reqSelectRecorder, model.LsmSerialNumber);
                    if (rdr != null)
                    {
                        while (rdr.Read())
                        {
                            if (!rdr.IsDBNull(0))
                            {
                                SourceItem info = new SourceItem();
                                info.ID.Value = rdr.GetInt32(0);
                                // Only the ID column is read from each row. The rest of the item
                                // is filled in by its own LoadFromDB call, and rows with a null ID
                                // are skipped.
                                info.LoadFromDB();
                                result.Add(info);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }

                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ei)
                {
                    CLog.Log.AddException(m_LogType, ei);
                }
            }
            return result;
        }

        /// <summary>
        /// Defaults to reloading the timeline on the editor path.
        /// </summary>
        public void setConfig(bool _isPlayer)
        {
            setConfig(_isPlayer, true);
        }

        /// <summary>
        /// On the editor path (false), audio is configured with the model's timeline only if the
        /// player's IsConfigSetted is false. The timeline is then preloaded at the current now line
        /// after a 125 ms pause. On the player path, audio is configured with no timeline and the
        /// player is paused; _reloadTimeline is not used there.
        /// </summary>
        public void setConfig(bool _isPlayer, bool _reloadTimeline)
        {
            try
            {
                if (!_isPlayer)
                {
                    if (m_PlayerControler.IPDirectorZalneVel.IsConfigSetted == false)
                    {

                        TimeLineObjects.TimeLineUtil.SetAudioConfig(model.LsmSerialNumber, model.ChannelIndex, model.TimeLine, true, false, m_ipdconnection.pAVSP, false, IsE2AMode());

                        if (_reloadTimeline)
                        {
                            System.Threading.Thread.Sleep(125);
                            PreloadTimeLine(m_TLEController.GetNowLineIRQ());
                        }
                    }
                }
                else
                {
                    TimeLineObjects.TimeLineUtil.SetAudioConfig(model.LsmSerialNumber, model.ChannelIndex, null, true, m_ipdconnection.pAVSP);
                    m_PlayerControler.Pause();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same as the player path of setConfig, except the caller chooses the _audioFromPGM1 flag.
        /// </summary>
        public void setConfigForTrimMode(bool _audioFromPGM1)
        {
            try
            {
                TimeLineObjects.TimeLineUtil.SetAudioConfig(model.LsmSerialNumber, model.ChannelIndex, null, true, _audioFromPGM1, m_ipdconnection.pAVSP);
                m_PlayerControler.Pause();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds the diff timeline's configuration and sends it to the routing machine that
        /// manages the storage. It then marks the channel configuration as set on the storage's
        /// machine. If no routing machine is found, an error is logged and nothing is sent.
        /// </summary>
        public void SetConfigDifff()
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                TimelineConfigArg _arg = new TimelineConfigArg();

                IPDirectorZalneVel _channelInfo = new IPDirectorZalneVel();
                const byte TL_VERSION = 1;
                const byte TL_MODE_EDITOR = 2;
                _arg.TLVersion.Value = TL_VERSION;
                uint sendMsgID = new uint();

                LsmSerialNum lsmSerial = new LsmSerialNum(model.LsmSerialNumber);

                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("SetConfigDifff", m_LogType);

                TimeLineDBManager.TimeLineDBMgr.getStorageAudioType(model.LsmSerialNumber, ipRemoteDb);

                // With no model timeline, the audio configuration and track count keep the
                // defaults of a new TimelineConfigArg.
                if (model.TimeLine != null)
                {
                    _arg.ConfigAudio.Value = model.TimeLine.AudioConfiguration.Value;
                    _arg.NumberOfTracks.Value = (ushort)model.TimeLine.NumberOfTracks.Value;
                }
                _arg.NumTimeline.Value = (byte)model.TimelineDiffLsmId;
                _arg.Mode.Value = TL_MODE_EDITOR;
                _arg.BitmapCmdPlayer.Value = (short)TimeLineObjects.TimeLineUtil.ToTracks(0);
                _arg.BaseIdLsm.Value = 610;
                _arg.BaseCamera.Value = Convert.ToByte('A');
                _arg.BaseNumMachine.Value = (byte)(0);
                _arg.GuardBand.Value = UserManager.CUserManager.UserSetting.Clip_GuardBands.ToIRQ();// guardBand
                _arg.EditorChannel.Value = (byte)model.ChannelIndex;
                _arg.PlayerChannel.Value = (byte)model.ChannelIndexDiff;

                // Growing clips view mode
                _arg.BrowseMode.Value = (byte)UserManager.CUserManager.UserSetting.Timeline_GrowingClipDisplayType;

                const byte NORMALMODE = 0;
                const byte DEFAULTCLIP = 1;

                // The preview setting becomes PrvWithBlackScreen: 1 for FillWithDefaultClip and 0
                // for every other display type.
                if (UserManager.CUserManager.UserSetting.Timeline_VideoPreviewDisplayType == Settings.CSettingList.TimelineVideoPreviewDisplayType.FillWithDefaultClip)
                {
                    _arg.PrvWithBlackScreen.Value = DEFAULTCLIP;
                }
                else
                {
                    _arg.PrvWithBlackScreen.Value = NORMALMODE;
                }

                _channelInfo.IsConfigSetted.Value = true;

                byte systemStatusInstanceNumber = model.InstanceNumberDiff;
                uint machine = 0;
                if (JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out machine))
                {
                    m_ipdconnection.pAVSP.IpClientTimeLineCommand.SetTimelineConfig(machine, (byte)4, true, lsmSerial, systemStatusInstanceNumber, _arg, UserManager.CUserManager.UserManager.UserID, out sendMsgID);
                    const byte NotCheckIfStatusChange = 0x01;
                    // A one-bit mask for the editor channel, for example index 2 gives 4. Indexes
                    // of 16 or more produce a value that Convert.ToUInt16 rejects with an
                    // OverflowException, which is logged; in that case only SetTimelineConfig has
                    // been sent.
                    ushort sourceChannel = Convert.ToUInt16(1 << model.ChannelIndex);
                    m_ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), NotCheckIfStatusChange, sourceChannel, _channelInfo, out sendMsgID);
                }
                else
                {
                    CLog.Log.AddError(this.m_LogType, "setConfig Error while GetNumRoutageSynchroDBManagingThisLsm");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The connection was only needed for the storage audio type lookup, and it is
                // destroyed whether or not the sends succeeded.
                if (ipRemoteDb != null)
                {
                    ipRemoteDb.Destroy();
                    ipRemoteDb = null;
                }
            }
        }
        #endregion
    }
}
