/*
 * Turns timeline-management menu clicks and dialog results into server timeline commands and local
 * state changes for the timeline this controller has open. Most server actions follow the same
 * order: look up the route number for the model's LSM, send the command with the LSM and instance
 * number, then keep the returned ticket in a field. Some commands also queue a TimelineToCreate
 * entry in m_timelinesToCreate. While a command is outstanding, the view shows a wait cursor and
 * the timeline engine's mouse lock is set; neither is cleared in this file. The dialogs for
 * creating, editing and sending to a bin are held in fields, and each one's FormClosed handler
 * disposes it and clears its field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using TORVOLINMessageBox;
using ComponentManager;
using ErrorManager;
using TorvoLinReturnCode;
using RenlaNix;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using IpdDataObject;
using CIpRemoteDb;
using XFileManager;

using static TimeLineObjects.TimeLineConstants;
using TimeLineObjects;
using TimeLineObjects.Commands;
using static TimeLineObjects.TimeLineDBManager;

using CAVSP;


using UserManager;
using Log;
using ScreenManager;
using IpdClientDB;
using MetadataII;
using TleDataClasses;
using JalreDor;
using StatusPollingII;
using RecorderControler;
using TimeLine_Engine;
using PlayerControler;



using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using General = TorvoLinReturnCode.General;
namespace TimeLine
{
    public partial class TimeLineController : TleDataClasses.ITimeLineController, ITimelineControllerDialog, IChannelView
    {
        // Timeline protocol versions of the server commands, as the other timeline senders pass them.
        private const byte SERVER_ACCESS_VERSION_V1 = 1, TLE_ACCESS_VERSION_V1_13_30 = 4;

        /// <summary>
        /// Dispatches on the clicked item's Tag, which must be a boxed TimeLineManagementItem; any
        /// other Tag makes the cast throw, and the outer catch logs it. Every branch runs inside
        /// one try block, so a failure in any action is logged and the handler returns normally.
        /// </summary>
        public void ContextMenuGal_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                #region Load Context Menu

                TimelineArg arg = null;
                // Built once from the model's serial number and passed, unchanged, to the Clear
                // and Merge commands below.
                LsmSerialNum pLsm = new LsmSerialNum(model.LsmSerialNumber);
                // Receives the server's ticket through the out parameter of whichever command a
                // branch sends; it stays 0 if no command is sent.
                uint ApplyTicket = 0;
                uint numRoutageReload = 0;
                FormCloseTL tpClose = null;

                // Branches that need an open timeline test model.TimeLine for null before reading
                // its ID or Name, because those reads would throw on a closed controller.
                switch ((TimeLineManagementItem)e.ClickedItem.Tag)
                {
                    case TimeLineManagementItem.New:
                        {
                            // Creating needs only the global create right, since there may be no
                            // timeline ID to check against yet.
                            if (CUserManager.UserManager.CanI(TIMELINE.LD_TIMELINE_CREATE))
                            {
                                tpClose = new FormCloseTL();
                                // When no timeline is open the short-circuit skips the close
                                // question entirely, so creation goes ahead without asking;
                                // otherwise the user must answer Yes to discard the open one.
                                if (model.TimeLine == null || tpClose.Show(view, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_CLOSEQUESTION").Replace("%1", model.TimeLine.Name.Value.Trim()), JallaDex.JallaDex.RessourceManager.GetString("ATTENTION")) == DialogResult.Yes)
                                {
                                    Log.CLog.Log.AddLog(m_LogTypeEdits, "==========Create Timeline Asked==========");
                                    tpClose.Dispose();

                                    // The open timeline is unloaded, the player is set to black
                                    // and the undo table is cleared before the creation form
                                    // appears, so none of the old timeline's state carries into
                                    // the new one.
                                    m_TLEController.PerformTimeLineUnload();
                                    m_PlayerControler.SetBlackScreen();

                                    this.clearUndoTable();

                                    // Both values stay -1 unless the player is linked to PGM and
                                    // has channel info; in that case the channel's user number and
                                    // the model's LSM serial number are passed to the creation
                                    // form instead.
                                    int clipFilterId = -1;
                                    int lsmSerialNumber = -1;
                                    if (m_PlayerControler.IsLinkedToPGM && m_PlayerControler.CurrentChannelInfo != null)
                                    {
                                        clipFilterId = m_PlayerControler.CurrentChannelInfo.NumUser;
                                        lsmSerialNumber = model.LsmSerialNumber;
                                    }
                                    // Only one creation form is kept at a time; an earlier
                                    // instance is disposed before it is replaced.
                                    if (m_newTL != null)
                                    {
                                        m_newTL.Dispose();
                                        m_newTL = null;
                                    }
                                    // The audio type stored for this LSM decides whether creation
                                    // can continue. DEFAULT and NO_CONFIG_RECORDER each show their
                                    // own error, and the break that follows leaves the whole
                                    // switch, not only the if.
                                    model.AudioType = TimeLineDBManager.TimeLineDBMgr.getStorageAudioType(model.LsmSerialNumber, m_ipdconnection.pIpRemoteDb);
                                    //TimeLine exists and has no conf
                                    if(model.AudioType == (byte)TimeLineObjects.TimeLineConstants.RecorderConfiguration.DEFAULT)
                                    {
                                        SetError(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_NOCONFAVAILABLE"));
                                        break;
                                    }
                                    //TimeLine is deleted
                                    if (model.AudioType == (byte)TimeLineObjects.TimeLineConstants.RecorderConfiguration.NO_CONFIG_RECORDER)
                                    {
                                        SetError(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_NOCONFAVAILABLE2"));
                                        break;
                                    }
                                    // m_CreateTLSelectedAudio holds the audio choice saved by
                                    // newTL_FormClosed when the previous creation form closed, so
                                    // the form opens with the user's last selection.
                                    m_newTL = new FrmCreateTimeLine((object)View, clipFilterId, lsmSerialNumber, this, true, (TimeLineObjects.TimeLineConstants.RecorderConfiguration)model.AudioType, m_CreateTLSelectedAudio, IsE2AMode());
                                    m_newTL.FormClosed += new FormClosedEventHandler(newTL_FormClosed);
                                    m_newTL.StartPosition = FormStartPosition.CenterParent;
                                    // Shown modeless and owned by the matrix form, so this handler
                                    // returns at once; closing the form runs newTL_FormClosed.
                                    m_newTL.Show(StaticMatrixFunction.FormMatrix);
                                }
                                tpClose.Dispose();
                            }

                            break;
                        }
                    case TimeLineManagementItem.Delete:
                        {
                            // Delete asks a Yes/No question naming the timeline and deletes only
                            // on Yes; nothing is asked or done when no timeline is open.
                            if (model.TimeLine != null &&
                                ZensaRo.MessageBox.Show(view, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_DELETEQUESTION").Replace("%1", model.TimeLine.Name.Value.Trim()), JallaDex.JallaDex.RessourceManager.GetString("ATTENTION"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                Log.CLog.Log.AddLog(m_LogTypeEdits, "==========Delete Timeline Asked==========");

                                List<Timeline> lstTl = new List<Timeline>();
                                lstTl.Add(model.TimeLine);
                                // DeleteTimeLine takes a list, so the single open timeline is
                                // wrapped in a one-element list.
                                TimeLineDBMgr.DeleteTimeLine(lstTl, m_ipdconnection);
                            }

                            break;
                        }
                    case TimeLineManagementItem.DeleteAsClips:
                        {
                            if (model.TimeLine != null &&
                                ZensaRo.MessageBox.Show(view, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_DELETEASSCLIPSQUESTION").Replace("%1", model.TimeLine.Name.Value.Trim()), JallaDex.JallaDex.RessourceManager.GetString("ATTENTION"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                Log.CLog.Log.AddLog(m_LogTypeEdits, "==========Delete Timeline And Clips Asked==========");

                                List<Timeline> lstTl = new List<Timeline>();
                                lstTl.Add(model.TimeLine);
                                // The same call as Delete, with the extra true argument as the
                                // only difference.
                                TimeLineDBMgr.DeleteTimeLine(lstTl, m_ipdconnection, true);
                            }

                            break;
                        }
                    case TimeLineManagementItem.Clear:
                        {
                            // CanI reads model.TimeLine.ID, so it is only called once a timeline
                            // is known to be open.
                            if (model.TimeLine != null && CUserManager.UserManager.CanI(TIMELINE.TIMELINE, new int[] { model.TimeLine.ID.Value }))
                            {
                                // The inner null test repeats the outer one; a Yes on the
                                // confirmation is still required before anything is sent.
                                if (model.TimeLine != null &&
                                    ZensaRo.MessageBox.Show(view, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_CLEARQUESTION").Replace("%1", model.TimeLine.Name.Value.Trim()), JallaDex.JallaDex.RessourceManager.GetString("ATTENTION"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    Log.CLog.Log.AddLog(m_LogTypeEdits, "==========Clear Timeline Asked==========");

                                    // The clear request carries the timeline's LSM number, the
                                    // server-side protocol version and Force set to 1.
                                    arg = new TimelineArg();
                                    arg.NumTimeline.Value = (byte)model.TimeLine.LsmTimeLineNum.Value;
                                    arg.TLVersion.Value = SERVER_ACCESS_VERSION_V1;
                                    arg.Force.Value = 1;

                                    ApplyTicket = 0;
                                    // If no route number is found for the LSM, the error is logged
                                    // and the handler returns before any command is sent, any
                                    // ticket is stored or anything is queued.
                                    if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out numRoutageReload))
                                    {
                                        // Trim mode is left before the clear command is sent.
                                        m_TLEController.LeaveTrimMode();
                                        m_ipdconnection.pAVSP.IpClientTimeLineCommand.ClearTimeline(numRoutageReload, TLE_ACCESS_VERSION_V1_13_30, true,
                                                                                pLsm, model.InstanceNumber, arg, CUserManager.UserManager.UserID, out ApplyTicket);
                                        view.setMouseCursor(Cursors.WaitCursor);
                                        // LastEditedTransition is reset because the clear removes
                                        // what it referred to.
                                        m_TLEController.getTimeline().LastEditedTransition = null;
                                        m_TLEController.setLockMouse(true);
                                    }
                                    else
                                    {
                                        Log.CLog.Log.AddError(m_LogType, "ContextMenuGal_ItemClicked - Clear - Error while GetNumRoutageSynchroDBManagingThisLsm");
                                        return;
                                    }

                                    // A CLEAR entry is queued with the ticket, the timeline's
                                    // database ID and its LSM number, with PublishXTvNow set. The
                                    // same ticket is also kept in m_ticketTLCleared.
                                    TimelineToCreate tlToCreate = new TimelineToCreate();
                                    tlToCreate.TypeOp = TimelineToCreate.TypeOperation.CLEAR;
                                    tlToCreate.Ticket = ApplyTicket;
                                    tlToCreate.TimelineID = model.TimeLine.ID.Value;
                                    tlToCreate.TLLsmNum = model.TimeLine.LsmTimeLineNum.Value;
                                    tlToCreate.PublishXTvNow = true;

                                    m_timelinesToCreate.Add(tlToCreate);
                                    m_ticketTLCleared = ApplyTicket;
                                }
                            }
                            break;
                        }
                    case TimeLineManagementItem.ReloadFromXT:
                        {
                            Log.CLog.Log.AddLog(m_LogTypeEdits, "==========Reload Timeline From XT Asked==========");
                            // The menu reload passes false, so it uses the same path as the
                            // parameterless overload and does not set m_ticketReloadFromPull.
                            ReloadFromXT(false);

                            break;
                        }
                    case TimeLineManagementItem.Merge:
                        {
                            // As with Clear, the permission check reads model.TimeLine.ID, so it
                            // is skipped when no timeline is open.
                            if (model.TimeLine != null && CUserManager.UserManager.CanI(TIMELINE.TIMELINE, new int[] { model.TimeLine.ID.Value }))
                            {
                                ApplyTicket = 0;
                                if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out numRoutageReload))
                                {
                                    Log.CLog.Log.AddLog(m_LogTypeEdits, "==========Merge Black clips Asked==========");
                                    arg = new TimelineArg();
                                    arg.TLVersion.Value = SERVER_ACCESS_VERSION_V1;
                                    arg.NumTimeline.Value = (byte)model.TimeLine.LsmTimeLineNum.Value;
                                    // Only the tracks currently selected in the engine are named
                                    // in the merge request.
                                    arg.TimelineTracks.Value = this.m_TLEController.GetAllTracksSelected();

                                    // MergeBlackClips is sent with the same route, protocol
                                    // version, LSM, instance and user as the other commands.
                                    m_ipdconnection.pAVSP.IpClientTimeLineCommand.MergeBlackClips(numRoutageReload, TLE_ACCESS_VERSION_V1_13_30, true,
                                                                                pLsm, model.InstanceNumber, arg, CUserManager.UserManager.UserID, out ApplyTicket);
                                    view.setMouseCursor(Cursors.WaitCursor);
                                    m_TLEController.setLockMouse(true);
                                }
                                else
                                {
                                    Log.CLog.Log.AddError(m_LogType, "ContextMenuGal_ItemClicked - Reload - Error while GetNumRoutageSynchroDBManagingThisLsm");
                                    return;
                                }

                                // The merge ticket goes into m_ticketTLReloaded, the same field
                                // ReloadFromXT writes, so a later reload or merge overwrites an
                                // earlier one's ticket.
                                m_ticketTLReloaded = ApplyTicket;
                            }
                            break;
                        }
                    case TimeLineManagementItem.Edit:
                        {
                            if (model.TimeLine != null && CUserManager.UserManager.CanI(TIMELINE.TIMELINE, new int[] { model.TimeLine.ID.Value }))
                            {
                                if (model.TimeLine != null)
                                {
                                    // Same rule as for creation: the filter and LSM stay -1 unless
                                    // the player is linked to PGM with channel info.
                                    int filterId = -1;
                                    int lsmSerialNumber = -1;
                                    if (m_PlayerControler.IsLinkedToPGM && m_PlayerControler.CurrentChannelInfo != null)
                                    {
                                        filterId = m_PlayerControler.CurrentChannelInfo.NumUser;
                                        lsmSerialNumber = model.LsmSerialNumber;
                                    }
                                    if (m_editForm != null)
                                    {
                                        m_editForm.Dispose();
                                        m_editForm = null;
                                    }

                                    // The edit form receives a clone of the open timeline, so the
                                    // form's changes do not touch model.TimeLine itself. The form
                                    // is built with the model's current audio type.
                                    m_editForm = new FrmCreateTimeLine(View, filterId, lsmSerialNumber, this, (Timeline)model.TimeLine.Clone(), (TimeLineConstants.RecorderConfiguration)model.AudioType);
                                    m_editForm.FormClosed += new FormClosedEventHandler(editForm_FormClosed);
                                    m_editForm.StartPosition = FormStartPosition.CenterParent;
                                    // Owned by the view's parent form; closing it runs
                                    // editForm_FormClosed, which disposes it and clears
                                    // m_editForm.
                                    m_editForm.Show(View.ParentForm);
                                }
                            }
                            break;
                        }
                    case TimeLineManagementItem.MatrixSettings:
                        {
                            // Opens the matrix settings for the model's video format and the
                            // current user, with the arguments passed exactly as written.
                            StaticMatrixFunction.matrix.openSettings(model.VideoFormat, CUserManager.UserManager.UserID, 15, m_ipdconnection.pIpRemoteDb);
                            break;
                        }
                    case TimeLineManagementItem.Close:
                        {
                            tpClose = new FormCloseTL();
                            // With no timeline open, the short-circuit skips the question and
                            // nothing is changed. The dialog is still disposed below.
                            if (model.TimeLine != null && tpClose.Show(view, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_CLOSEQUESTION").Replace("%1", model.TimeLine.Name.Value.Trim()), JallaDex.JallaDex.RessourceManager.GetString("ATTENTION")) == DialogResult.Yes)
                            {
                                // The engine's form is unlocked and its controls refreshed before
                                // the model forgets the timeline.
                                m_TLEController.PerformUnLockForm();
                                m_TLEController.PerformRefreshControls();

                                Log.CLog.Log.AddLog(m_LogTypeEdits, "==========Close Timeline Asked==========");
                                tpClose.Dispose();

                                // The model drops the timeline first, then the window title is
                                // reset to the caption with empty brackets, the engine unloads,
                                // setConfig(true) runs, the player goes black and the undo table
                                // is cleared.
                                model.TimeLine = null;
                                performDelegateSetWindowTitle(JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_CAPTION") + " []");
                                this.m_TLEController.PerformTimeLineUnload();
                                setConfig(true);
                                m_PlayerControler.SetBlackScreen();
                                this.clearUndoTable();
                            }
                            tpClose.Dispose();
                            break;
                        }
                    case TimeLineManagementItem.Copy:
                        {
                            // Copies only when a timeline is open, but m_CopyTimelineWithRefresh
                            // is set to false in both cases.
                            if (model.TimeLine != null)
                                TimeLineDBMgr.copyTimeLine(model.TimeLine.ID.Value);
                            this.m_CopyTimelineWithRefresh = false;
                            break;
                        }
                    case TimeLineManagementItem.PostNow:
                        {
                            // Publishing needs the PUSH_TO_AIR right for this timeline's ID;
                            // PublishWithSave receives the view, the element kind, the ID and the
                            // AVSP connection.
                            if (model.TimeLine != null && CUserManager.UserManager.CanI(TIMELINE.PUSH_TO_AIR, new int[] { model.TimeLine.ID.Value }))
                            {
                                CUserManager.UserManager.PublishWithSave(view, Elements.TIMELINE, model.TimeLine.ID.Value, m_ipdconnection.pAVSP);
                            }
                            break;
                        }
                    case TimeLineManagementItem.SendToBin:
                        {
                            // Any earlier send-to-bin form is disposed before a new one is made
                            // for the open timeline.
                            if (m_sendToBin != null)
                            {
                                m_sendToBin.Dispose();
                                m_sendToBin = null;
                            }

                            m_sendToBin = new FormSendToBin(model.TimeLine);
                            m_sendToBin.FormClosed += new FormClosedEventHandler(m_sendToBin_FormClosed);
                            m_sendToBin.StartPosition = FormStartPosition.CenterParent;
                            m_sendToBin.Show(View.ParentForm);
                            break;
                        }
                    case TimeLineManagementItem.AddToDefaultBin:
                        {
                            // The terms are evaluated left to right, so InsertElemInBin runs only
                            // when a timeline with an ID other than -1 is open and the user has a
                            // default bin. Only a result other than OK is acted on, and then it is
                            // only logged; success has no visible effect here.
                            if (model.TimeLine != null &&
                                model.TimeLine.ID != -1 &&
                                CUserManager.UserManager.DefaultBin != null &&
                                BinManager.BinManager.Instance.InsertElemInBin(CUserManager.UserManager.DefaultBin.ID, model.TimeLine.ID.Value, CIPRemoteConstants.BinElemType.TIMELINE) != General.Default.OK)
                            {
                                Log.CLog.Log.AddError(m_LogType, "Insert default bin: error timeline ID: " + model.TimeLine.ID.Value + " binId: " + CUserManager.UserManager.DefaultBin.ID);
                            }
                            break;
                        }
                    case TimeLineManagementItem.AddBlankClip:
                        {
                            if (model.TimeLine != null && CUserManager.UserManager.CanI(TIMELINE.TIMELINE, new int[] { model.TimeLine.ID.Value }))
                            {
                                if (model.TimeLine != null && model.TimeLine.ID != -1)
                                {

                                    // The blank-clip form is limited by the engine's minimum clip
                                    // length and uses the model's video format.
                                    AddBlankForm af = new AddBlankForm(model.VideoFormat, TimeLine_Engine.TleController.MinClipLength);
                                    // Anything but OK cancels. The form is disposed before the
                                    // break, since no later step in this branch disposes it on
                                    // that path.
                                    if (af.Show(view, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_ADDBLANKFORM_ADDBLANK")) != DialogResult.OK)
                                    {
                                        af.Dispose();
                                        break;
                                    }

                                    // A null or empty duration also cancels, so a zero-length
                                    // black clip is never inserted.
                                    if (af.Duration == null || af.Duration == TimeCode.Empty)
                                    {
                                        af.Dispose();
                                        break;
                                    }

                                    Log.CLog.Log.AddLog(m_LogTypeEdits, "==========Insert Black clip Asked==========");

                                    // The timeline is backed up before the insert command is
                                    // built.
                                    m_TLEController.PerformTimeLineBackup();

                                    // The new element is black, marked with the fixed clip ID
                                    // string, and starts at the now line. TCIn is empty and TCOut
                                    // is the entered duration, so the clip's length equals that
                                    // duration; an entry of 5 seconds gives TCIn empty and TCOut
                                    // at 5 seconds.
                                    TimelineElem newElem = new TimelineElem();
                                    newElem.ClipLouthID.Value = "@BLKCLP!";
                                    newElem.IRQIn.Value = m_TLEController.GetNowLineIRQ();
                                    newElem.Black.Value = true;
                                    newElem.TCIn.Value = TimeCode.Empty;
                                    newElem.TCOut.Value = af.Duration;

                                    // The command uses the engine's insert mode, the now-line
                                    // position cast to int, -1, the model's highest selected track
                                    // and the selected tracks.
                                    InsertElemCommand cmd = new InsertElemCommand(newElem, m_TLEController.getInsertMode(), (int)m_TLEController.GetNowLineIRQ(), -1, model.MaxTrackSelected, m_TLEController.GetSelectedTracks(), false);
                                    cmd.ToSend = true;
                                    // ToSend is set so the command goes out through
                                    // PerformSetCommand, with UInt32.MaxValue in place of a server
                                    // ticket.
                                    cmd.Ticket = UInt32.MaxValue;
                                    m_TLEController.PerformSetCommand(cmd);

                                    af.Dispose();

                                    // Focus goes back to the timeline engine after the insert.
                                    m_TLEController.setFocus();
                                }
                            }
                            break;
                        }
                    case TimeLineManagementItem.Find:
                        {
                            if (model.TimeLine != null && CUserManager.UserManager.CanI(TIMELINE.TIMELINE, new int[] { model.TimeLine.ID.Value }))
                            {
                                if (model.TimeLine != null && model.TimeLine.ID != -1)
                                {
                                    // The find form is reused: it is given the engine's current
                                    // timeline each time and shown only if it is hidden, so
                                    // repeated clicks do not open a second window.
                                    m_ffb.SetTimeLine(m_TLEController.getTimeline());
                                    if (!m_ffb.Visible)
                                    {
                                        m_ffb.Show(view);
                                    }
                                }
                            }
                            break;
                        }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Catches exceptions from every branch, including permission checks and dialog
                // calls, and logs them under m_LogType.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reloads without a question and not as a pull; the same as calling the three-argument
        /// form with false, false.
        /// </summary>
        public void ReloadFromXT()
        {
            this.ReloadFromXT(false, false);
        }
        /// <summary>
        /// Keeps _withQuestion and passes false for _reloadFromPull.
        /// </summary>
        public void ReloadFromXT(bool _withQuestion)
        {
            this.ReloadFromXT(_withQuestion, false);
        }

        /// <summary>
        /// Asks the server for all timelines for the open timeline's LSM number. The ticket goes
        /// into m_ticketTLReloaded and, for a pull reload, also into m_ticketReloadFromPull.
        /// </summary>
        public void ReloadFromXT(bool _withQuestion, bool _reloadFromPull)
        {
            uint ApplyTicket = 0;
            uint numRoutageReload = 0;

            LsmSerialNum pLsm = new LsmSerialNum(model.LsmSerialNumber);

            try
            {
                ApplyTicket = 0;

                // Without a route number the error is logged and the method returns, so
                // m_TimeLineNumAfterCopy and both ticket fields keep their previous values.
                if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out numRoutageReload))
                {
                    // m_TimeLineNumAfterCopy is reset to 0 before the reload request is sent.
                    m_TimeLineNumAfterCopy = 0;
                    m_ipdconnection.pAVSP.IpClientTimeLineCommand.getAllTimelines(numRoutageReload, TLE_ACCESS_VERSION_V1_13_30,
                        true, pLsm, model.InstanceNumber, (byte)model.TimeLine.LsmTimeLineNum.Value,
                        CUserManager.UserManager.UserID, out ApplyTicket);
                    // Only the pull path records the ticket here, so a reload started from the
                    // menu leaves m_ticketReloadFromPull unchanged.
                    if (_reloadFromPull)
                    {
                        m_ticketReloadFromPull = ApplyTicket;
                    }
                    // The wait cursor and the engine's mouse lock are set after the request is
                    // sent; nothing in this method clears them.
                    view.setMouseCursor(Cursors.WaitCursor);
                    m_TLEController.setLockMouse(true);
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "ContextMenuGal_ItemClicked - Reload - Error while GetNumRoutageSynchroDBManagingThisLsm");
                    return;
                }

                m_ticketTLReloaded = ApplyTicket;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void MenuExportTL_Click(object sender, EventArgs e)
        {
            try
            {
                // Export runs only for an open timeline whose ID is not -1, and passes the view,
                // the ID and the name to the database manager.
                if (model.TimeLine != null &&
                    model.TimeLine.ID != -1)
                {
                    TimeLineDBMgr.ExportTimeline(view, model.TimeLine.ID.Value, model.TimeLine.Name.Value);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void MenuImportTL_Click(object sender, EventArgs e)
        {
            try
            {
                // setConfig(false) runs before the import dialog. The ticket ImportTimeline
                // returns is kept in m_TicketImportTimeline.
                setConfig(false);
                m_TicketImportTimeline = TimeLineDBMgr.ImportTimeline(view, model.LsmSerialNumber, model.InstanceNumber, out bool imported);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void MenuCopyShort_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks the database manager for the copy variant chosen by true. When no timeline
                // is open, reading its ID throws, and the catch logs it.
                TimeLineDBMgr.copyShortLong(model.TimeLine.ID.Value, true);
                // After the copy the undo manager is reset and the undo table cleared, so earlier
                // undo steps cannot be replayed on the changed timeline.
                m_undoManager.Reset();
                this.clearUndoTable();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void MenuCopyLong_Click(object sender, EventArgs e)
        {
            try
            {
                // The same steps as MenuCopyShort_Click, with false selecting the other copy
                // variant.
                TimeLineDBMgr.copyShortLong(model.TimeLine.ID.Value, false);
                m_undoManager.Reset();
                this.clearUndoTable();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void m_sendToBin_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Disposes the send-to-bin form and clears the field, so the next SendToBin click
                // builds a fresh one.
                m_sendToBin.Dispose();
                m_sendToBin = null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void newTL_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The form's audio selection is saved before disposal, so the next New click opens
                // with the same choice.
                if (m_newTL != null)
                {
                    m_CreateTLSelectedAudio = m_newTL.SelectedAudio;
                }

                // Dispose and clear leave m_newTL null, which the New branch relies on to know no
                // creation form is open.
                m_newTL.Dispose();
                m_newTL = null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void editForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Clearing m_editForm lets the Edit branch build a fresh form next time.
                m_editForm.Dispose();
                m_editForm = null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Creates a timeline on the server in two commands sent through the same route: first
        /// SetTimelineConfig with a new TimelineConfigArg, then CreateNewTimeline. It then marks
        /// the timeline synchronized, saves it and its metadata if it has a database ID, and queues
        /// a CREATE entry holding the ticket.
        /// </summary>
        public void CreateTimeline(Timeline _newTimeline, MetadataController _metaCtrl, List<int> _binID, int[] _publishGroupID)
        {
            TimelineArg arg = null;
            LsmSerialNum pLsm = new LsmSerialNum(model.LsmSerialNumber);
            uint ApplyTicket = 0;
            uint numRoutageReload = 0;

            try
            {
                Timeline newTimeline = _newTimeline;

                // The config argument is sent as constructed; no field of it is set before use.
                TimelineConfigArg configArg = new TimelineConfigArg();

                ApplyTicket = 0;

                // The route number found here is used by both commands; if none is found, the
                // method logs and returns before either command is sent.
                if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out numRoutageReload))
                {
                    m_ipdconnection.pAVSP.IpClientTimeLineCommand.SetTimelineConfig(numRoutageReload, TLE_ACCESS_VERSION_V1_13_30,
                        true, pLsm, model.InstanceNumber, configArg, CUserManager.UserManager.UserID, out ApplyTicket);
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "ContextMenuGal_ItemClicked - Create - Error while GetNumRoutageSynchroDBManagingThisLsm");
                    return;
                }
                arg = new TimelineArg();

                arg.TLVersion.Value = SERVER_ACCESS_VERSION_V1;

                arg.Name.Value = newTimeline.Name.Value;

                // VarId_Size is the length of the trimmed VarID and is set only when VarID is not
                // null; VarID itself is copied either way.
                if (!newTimeline.VarID.IsNull)
                {
                    arg.VarId_Size.Value = (byte)newTimeline.VarID.Value.Trim().Length;
                }
                arg.VarID.Value = newTimeline.VarID.Value;

                // The track count follows the audio configuration: the 6-track 4a2a layout gives
                // 2; the two 16-track layouts with two 8-channel groups give 3; the three 16-track
                // layouts with four groups give 5. Any other configuration leaves TrackNumber as
                // TimelineArg sets it.
                if (newTimeline.AudioConfiguration.Value == (byte)TimeLineConstants.RecorderConfiguration.RECORDER_6TR_4a2a)
                {
                    arg.TrackNumber.Value = 2;
                }
                else if (newTimeline.AudioConfiguration.Value == (byte)TimeLineConstants.RecorderConfiguration.RECORDER_16TR_4a12_41s8_42s8 || newTimeline.AudioConfiguration.Value == (byte)TimeLineConstants.RecorderConfiguration.RECORDER_16TR_12a4_41s8_42s8)
                {
                    arg.TrackNumber.Value = 3;
                }
                else if (newTimeline.AudioConfiguration.Value == (byte)TimeLineConstants.RecorderConfiguration.RECORDER_16TR_4a12_81s8_82s8_41s4_42s4 || newTimeline.AudioConfiguration.Value == (byte)TimeLineConstants.RecorderConfiguration.RECORDER_16TR_12a4_81s8_82s8_41s4_42s4 || newTimeline.AudioConfiguration.Value == (byte)TimeLineConstants.RecorderConfiguration.RECORDER_16TR_4a12_41s8_42s8_81s4_82s4)
                {
                    arg.TrackNumber.Value = 5;
                }

                arg.ConfigAudio.Value = newTimeline.AudioConfiguration.Value;
                arg.NumTimeline.Value = (byte)newTimeline.LsmTimeLineNum.Value;

                // The timeline's initial timecode becomes its reference timecode on the server.
                arg.TimeLineRefTimeCode.Value = newTimeline.InitialTC.Value;

                ApplyTicket = 0;
                // ApplyTicket is reset before this call, so the ticket queued below is the one
                // from CreateNewTimeline, not from SetTimelineConfig.
                m_ipdconnection.pAVSP.IpClientTimeLineCommand.CreateNewTimeline(numRoutageReload, TLE_ACCESS_VERSION_V1_13_30, true,
                                                      pLsm, model.InstanceNumber, arg, CUserManager.UserManager.UserID, out ApplyTicket);

                // The timeline is marked SYNCHRONIZED and given the SDTI clock time as its
                // creation date before any database write.
                newTimeline.SQLStatus.Value = CIPRemoteConstants.SQLStatus.SYNCHRONIZED;
                newTimeline.CreationDate.Value = StatusPollingClient.GetSDTIDateTime();

                // Only a timeline with a database ID that is neither null nor 0 is updated in the
                // database and has its metadata saved under that ID.
                if (!newTimeline.ID.IsNull && newTimeline.ID.Value != 0)
                {
                    newTimeline.UpdateInDB();
                    _metaCtrl.SaveValues(newTimeline.ID.Value);
                }

                // The CREATE entry uses 0 as its LSM number and carries the timeline, its metadata
                // controller, the bin IDs, the publish group IDs and the estimated duration.
                TimelineToCreate tlToCreate = new TimelineToCreate();
                tlToCreate.TypeOp = TimelineToCreate.TypeOperation.CREATE;
                tlToCreate.Ticket = ApplyTicket;
                tlToCreate.TimelineID = newTimeline.ID.Value;
                tlToCreate.TLLsmNum = 0;
                tlToCreate.Timeline = newTimeline;
                tlToCreate.metadataController = _metaCtrl;

                //present only for a Timeline creation...
                tlToCreate.PublishGroupID = _publishGroupID;
                tlToCreate.BinID = _binID;
                tlToCreate.EstimatedDuration = _newTimeline.EstimatedDuration.Value;
                m_timelinesToCreate.Add(tlToCreate);
                // The ticket is kept in m_ticketTLCreated, and the wait cursor and mouse lock are
                // set, as for the other server commands.
                m_ticketTLCreated = ApplyTicket;
                view.setMouseCursor(Cursors.WaitCursor);
                m_TLEController.setLockMouse(true);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only the estimated duration is copied into the open timeline here; the rest of the
        /// update goes through delegatePerformUpdateTimeline. When no timeline is open, the first
        /// line throws and the catch logs it.
        /// </summary>
        public void UpdateTimeline(Timeline _timeline)
        {
            try
            {
                model.TimeLine.EstimatedDuration.Value = _timeline.EstimatedDuration.Value;

                // Perform update control
                delegatePerformUpdateTimeline(_timeline);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Wraps doPerformUpdateTimeline in a delegateUpdateTimeline and hands it to
        /// StaticMatrixFunction.DoBeginInvoke, with the timeline as its single argument.
        /// </summary>
        public void delegatePerformUpdateTimeline(Timeline _timeline)
        {
            try
            {
                delegateUpdateTimeline updateDelegate = new delegateUpdateTimeline(doPerformUpdateTimeline);
                StaticMatrixFunction.DoBeginInvoke(updateDelegate, new object[] { _timeline });
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
