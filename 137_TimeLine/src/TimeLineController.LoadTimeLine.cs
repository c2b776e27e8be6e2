/*
 * Loads timelines from the database into the model, the editing engine, the view and the players,
 * records edit commands with timeline snapshots for undo and redo, rebuilds timeline locators, and
 * passes player navigation and mark requests on to the player controllers. LoadTimeLineByLsmId
 * resolves a database ID and hands it to LoadTimeLine. LoadTimeLine checks access rights, storage
 * mode and audio configuration, then either copies the timeline to another serial number or
 * installs it and drives Cue, PreloadTimeLine, the TleController and a new LocatorManager.
 * AddCommand snapshots the timeline before and after, files the command for undo or in a side
 * list, queues it and runs DoCommand. The methods share model, m_TLEController, m_undoManager,
 * m_LocMgr, the command lists and m_JumpOldIrq, and most of them catch, log and swallow their own
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using CLog = Log.CLog;
using JallaDex;
using RenlaNix;
using ErrorManager;
using UserManager;
using MagicManager;
using UndoManager;
using IpdConnection;
using VideoPanel;
using IpdDataObject;
using PlayerControler;
using Configuration;
using TORVOLINMessageBox;
using MacroCommandes;
using CAVSP;
using Locators;
using StatusPollingII;
using BinManager;
using ShuttlePro;
using CIpRemoteDb;
using TimeLine_Engine;
using TimeLineObjects;
using RecorderControler;
using MetadataII;
using TleDataClasses;
using IpdContextMenu;
using JalreDor;
using ScreenManager;


using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using TimeLineObjects.Commands;
using static RenlaNix.CIPRemoteConstants;
namespace TimeLine
{
    /************************************************************************************
	 *  Timeline Controller Class 
	 *	Brief Description :  
	 * ----------------------
     * This class is a the controler class of the timeline. It gets the requets comming 
     * from the view. It analyze the requests, make calculations and update the model
     *  
     * 
	 * *********************************************************************************/
    public partial class TimeLineController : TleDataClasses.ITimeLineController, ITimelineControllerDialog, IChannelView
    {
        #region get methods
        /// <summary>
        /// Scans the block list of track _Track in order and returns the first block whose
        /// half-open range [IRQIn, IRQIn + IRQDuration) contains _IRQ. For example, a block with
        /// IRQIn 100 and duration 50 matches IRQ 100 and 149 but not 150. Returns null when no
        /// block matches, or when any exception raised during the lookup is logged.
        /// </summary>
        public TleDataClasses.TleBlock GetBlockFromIRQ(int _IRQ, int _Track)
        {
            TleDataClasses.TleBlock block = null;
            try
            {
                foreach (TleDataClasses.TleBlock curBlock in ((TleController)TLEController).getTimeline().TrackList[_Track].BlockList)
                {
                    // Both ends of the range are converted with ToIRQWithDate, so _IRQ has to be
                    // in that same date-including scale.
                    if (curBlock.IRQIn.ToIRQWithDate() <= _IRQ && _IRQ < curBlock.IRQIn.ToIRQWithDate() + curBlock.IRQDuration.ToIRQWithDate())
                    {
                        block = curBlock;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return block;
        }

        #endregion

        /// <summary>
        /// Rebuilds one locator from a timeline tag and adds it to m_LocMgr. Color, description,
        /// primary type, primary and user timecodes and video format come from the tag's
        /// ExtendedType. That value is cast to Locator, so any other type throws, and the exception
        /// is logged. The new locator is attached to ElementId under the current model timeline as
        /// an ELEMENT_TIMELINE element.
        /// </summary>
        private void GetBackLocator(TimelineTag _locator, int ElementId)
        {
            try
            {
                TimeCode localIRQ = new TimeCode();
                // The tag's Offset, not the source locator's own TOD value, becomes the TOD
                // timecode of the rebuilt locator.
                localIRQ.SetIRQ((uint)_locator.Offset.Value);
                Locator loc = (Locator)_locator.ExtendedType;
                Locator locator = new Locator();
                locator.ElementId.Value = ElementId;
                locator.ParentId.Value = model.TimeLine.ID.Value;
                locator.ElementType.Value = (byte)LocatorManager.ElementType.ELEMENT_TIMELINE;
                locator.Color.Value = loc.Color.Value;
                locator.Description.Value = loc.Description.Value;
                locator.PrimaryType.Value = loc.PrimaryType.Value;
                locator.TimeCodePrimary.Value = loc.TimeCodePrimary.Value;
                locator.TimeCodeTod.Value = localIRQ;
                locator.TimeCodeUser.Value = loc.TimeCodeUser.Value;
                locator.VirtualTimecode.VideoFormat = loc.VirtualTimecode.VideoFormat;

                m_LocMgr.AddLocator(locator);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Restores the locators and keeps the element IDs already held by the blocks.
        /// </summary>
        private void restoreAllLocators(TleDataClasses.TleTimeLine _timeline)
        {
            restoreAllLocators(_timeline, false);
        }

        /// <summary>
        /// Deletes from the database every locator whose parent is a timeline with the model's
        /// serial number and LSM timeline number. It then empties the in-memory list and recreates
        /// one locator for each tag on every block of every track in _timeline. When _reloadElem is
        /// true, each block's element ID is read again from the database before its locators are
        /// recreated, so they point at the IDs as stored.
        /// </summary>
        private void restoreAllLocators(TleDataClasses.TleTimeLine _timeline, bool _reloadElem)
        {
            IpdConnection.IpdConnection ipdconnection = null;
            try
            {
                int recordCount = 0;
                // A separate connection is opened for this delete instead of using
                // m_ipdconnection.
                ipdconnection = new IpdConnection.IpdConnection("restoreTimelineInDB", m_LogType);
                string sql = "DELETE FROM Locator WHERE (ParentID IN (SELECT ID From TimeLine WHERE (TimeLine.LsmSerialNum = @1) AND (TimeLine.LsmTimeLineNum = @2)))";
                // A failed delete is only logged. The in-memory list is still cleared and rebuilt
                // below.
                if (ipdconnection.pIpRemoteDb.Delete(out recordCount, sql, model.LsmSerialNumber, model.TimeLine.LsmTimeLineNum.Value) != (int)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "restoreAllLocators -  Error while deleting locators");
                }
                // The list is cleared first because GetBackLocator only appends to it. Without
                // this, the old and the restored locators would both be present.
                m_LocMgr.LocatorList.Clear();
                // Restore all locators::
                foreach (TleDataClasses.TleTrack track in _timeline.TrackList)
                {
                    foreach (TleDataClasses.TleBlock block in track.BlockList)
                    {
                        // Blocks whose Locators collection is null or empty are skipped.
                        if (block.Elem.Locators != null && block.Elem.Locators.Count > 0)
                        {
                            foreach (TimelineTag loc in block.Elem.Locators)
                            {
                                if (_reloadElem)
                                {
                                    // The lookup key is the timeline ID, the track number and the
                                    // element's IRQ in. It runs once per tag, so a block with
                                    // three tags queries the same ID three times.
                                    block.Elem.ID.Value = TimeLineDBManager.TimeLineDBMgr.getElemID(model.TimeLine.ID.Value, track.Num, block.Elem.IRQIn.Value, m_ipdconnectionAVSP.pIpRemoteDb);
                                }
                                GetBackLocator(loc, block.Elem.ID.Value);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Removes the locators of one timeline element from the database and from m_LocMgr. The
        /// SQL matches the element ID, the current timeline as parent and the timeline element
        /// type.
        /// </summary>
        private void DeleteLocators(int _ElementId)
        {
            try
            {
                string sql = "delete from Locator where ElementId = @1 and ParentId = @2 and ElementType = @3";
                int count = 0;
                // The delete's return code is not checked. The in-memory list is pruned whatever
                // the database result.
                m_ipdconnection.pIpRemoteDb.Delete(out count, sql, _ElementId, model.TimeLine.ID.Value, LocatorManager.ElementType.ELEMENT_TIMELINE);

                // Matches are collected first and removed in a second loop, so the list is not
                // changed while foreach is enumerating it.
                List<Locator> locsremove = new List<Locator>();
                foreach (Locator loc in m_LocMgr.LocatorList)
                {
                    // The in-memory match uses the element ID only. m_LocMgr is created for a
                    // single timeline in LoadTimeLine.
                    if (loc.ElementId == _ElementId)
                    {
                        locsremove.Add(loc);
                    }
                }
                foreach (Locator loc in locsremove)
                {
                    m_LocMgr.LocatorList.Remove(loc);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #region TleDataClasses.ITimeLineController Members

        /// <summary>
        /// The player view takes precedence when both views report active. NONE_VIEW is returned
        /// when view is null or neither view is active.
        /// </summary>
        public TleDataClasses.ViewMode ActiveView
        {
            get
            {
                if (view != null)
                {
                    if (view.isPlayerActive()) return TleDataClasses.ViewMode.PLAYER_VIEW;
                    else if (view.isTimeLineActive()) return TleDataClasses.ViewMode.TIMELINE_VIEW;
                }
                return TleDataClasses.ViewMode.NONE_VIEW;
            }
        }

        public void LoadClip(TleDataClasses.TleBlock _block)
        {
        }

        /// <summary>
        /// Records the command for undo and takes the redo snapshot immediately.
        /// </summary>
        public void AddCommand(TimeLineCommand _cmd)
        {
            AddCommand(_cmd, true, false);
        }

        /// <summary>
        /// Takes the redo snapshot immediately. _toUndo chooses between the undo manager and the
        /// side list.
        /// </summary>
        public void AddCommand(TimeLineCommand _cmd, bool _toUndo)
        {
            AddCommand(_cmd, _toUndo, false);
        }

        /// <summary>
        /// Runs an edit command. It stores the undo snapshot, processes the timeline, assigns a
        /// group GUID and stores the redo snapshot unless _backupLater is set. It then files the
        /// command in the undo manager or in m_CmdNotInUndoMgr, queues it in m_CmdWaitingProcess
        /// where applicable, locks the mouse for long operations and calls DoCommand. On any
        /// exception the timeline is set back to the undo snapshot and the mouse is unlocked.
        /// </summary>
        public void AddCommand(TimeLineCommand _cmd, bool _toUndo, bool _backupLater)
        {
            try
            {
                CLog.Log.AddLog(m_LogType, "ADD COMMAND");
                m_ResizingOutAndRedo = false;
                // The undo snapshot is taken before ProcessTimeLine below, so it holds the
                // timeline exactly as it was when the command arrived.
                _cmd.UndoTimeline = (object)((TleController)m_TLEController).GetCurrentTimelineBackup();

                // Process timeline before add command because if the previous command was ResizeElemCommand
                // It contains a merge and the process remove the last clip.
                // So, the cut with marks was wrong since we cut the last clip, not the last before !
                m_TLEController.ProcessTimeLine();

                if (_toUndo)
                {
                    // Only undoable commands get a fresh GUID. A non-undo command reuses the GUID
                    // of the last undoable command and so joins its group.
                    m_LatestGUIDToUse = Guid.NewGuid().ToString();
                }

                _cmd.GUIDMultipleCommand = m_LatestGUIDToUse;

                // With _backupLater true, this method leaves RedoTimeline unset.
                if (!_backupLater)
                    _cmd.RedoTimeline = (object)((TleController)m_TLEController).PerformTimeLineBackupForRedo();
                // On EndMultipleCommand, the command at index 0 of the undo list receives a redo
                // snapshot taken now, after the earlier commands of the group have run.
                if (_cmd is EndMultipleCommand)
                {
                    if (m_undoManager.GetCommandList() != null && m_undoManager.GetCommandList().Count > 0)//not sur that we need the first test but it's safer !
                    {
                        // Get the first multi command to manage the redo.
                        // If we do the redo, we execute the first recorded ... not the last generated redo command in the loop !!!!
                        // The redo in timelinecontroler is not made after each command executed like the dll but after all commands in 
                        // each slave are executed !
                        TimeLineCommand cmdFirst = (TimeLineCommand)(m_undoManager.GetCommandList()[0]);
                        // This overwrites any redo snapshot that command already had, each time an
                        // EndMultipleCommand is added.
                        cmdFirst.RedoTimeline = (object)((TleController)m_TLEController).PerformTimeLineBackupForRedo();
                    }
                }


                if (_toUndo)
                {
                    // The effective mark in and mark out are stored on the command alongside its
                    // timeline snapshots.
                    _cmd.MarkInInTimeline = ((TleController)m_TLEController).GetEffectiveMarkIn();
                    _cmd.MarkOutInTimeline = ((TleController)m_TLEController).GetEffectiveMarkOut();
                    m_undoManager.AddCommand(_cmd);
                    List<Command> cmdlist = m_undoManager.GetCommandList();
                    // Security to remove the last command if too big ...
                    if (cmdlist.Count > 10)
                    {
                        // Each add removes at most one entry, taken at index Count - 1. For
                        // example, an 11th command brings the list to 11 and this removes one,
                        // leaving 10.
                        m_undoManager.RemoveCommandAt(cmdlist.Count - 1);
                    }
                }
                else
                {
                    // Create list only for Undo !
                    if (m_CmdNotInUndoMgr == null)
                    {
                        // Created lazily, on the first command not sent to the undo manager.
                        m_CmdNotInUndoMgr = new List<TimeLineCommand>();
                    }
                    m_CmdNotInUndoMgr.Add(_cmd);
                }
                CLog.Log.AddLog(m_LogType, "m_MultipleCommandInError = false");
                // Each new command clears the error flag of the multiple-command sequence.
                m_MultipleCommandInError = false;

                if (!_toUndo)
                {
                    // Process multiple command
                    if (!(_cmd is EndMultipleCommand))
                    {
                        // only not undo !
                        if (m_CmdWaitingProcess == null)
                        {
                            // Every non-undo command except EndMultipleCommand is queued. Undoable
                            // commands are queued only for the seven types tested below.
                            m_CmdWaitingProcess = new List<TimeLineCommand>();
                        }
                        m_CmdWaitingProcess.Add(_cmd);
                    }
                }
                else
                {

                    // UDP command : avoid missed info because too many commands every x ms !
                    if (_cmd is InsertElemCommand ||
                        _cmd is ReplaceCommand ||
                        _cmd is UpdateSpeedCommand ||
                        _cmd is ResizeElemCommand ||
                        _cmd is MoveElemCommand ||
                        _cmd is RemoveElemCommand ||
                        _cmd is CutElemCommand)
                    {
                        if (m_CmdWaitingProcess == null)
                        {
                            m_CmdWaitingProcess = new List<TimeLineCommand>();
                        }
                        m_CmdWaitingProcess.Add(_cmd);

                        // The wait cursor and mouse lock are released in the catch below when the
                        // command fails.
                        view.setMouseCursor(Cursors.WaitCursor);
                        ((TleController)m_TLEController).setLockMouse(true);
                    }
                }
                // Lock UI always for a multiple command !
                if (_cmd.MultipleCommand)
                {
                    // A multiple command locks the UI whatever its type or undo flag.
                    view.setMouseCursor(Cursors.WaitCursor);
                    ((TleController)m_TLEController).setLockMouse(true);
                }

                if (_cmd is ReplaceCommand)
                {
                    // The flag is reset before DoCommand, so it only reflects information received
                    // for this replace.
                    m_FirstInfoReplaceReceived = false;
                }

                // The command is already in m_CmdWaitingProcess when it runs here.
                DoCommand(_cmd);
                ((TleController)m_TLEController).setFocus();

                if (_toUndo && m_nbrUndoPossible < MAX_NBR_UNDO)
                {
                    // Counts undoable commands up to MAX_NBR_UNDO, after which the counter stays
                    // at that value.
                    m_nbrUndoPossible++;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // The user sees the system error, and the timeline is rolled back to the state
                // stored in UndoTimeline.
                SetError(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_SYSTEMERROR"));
                // This command is not performed on the timline :: delete the item
                ((TleController)m_TLEController).SetBackupToCurrentTimeline((TleTimeLine)_cmd.UndoTimeline, true);
                ReleaseInterface(-1);
                view.setMouseCursor(Cursors.Default); // clear mouse to waiting...
                ((TleController)m_TLEController).setLockMouse(false); // unlock mouse because it can be lock if a multiple command was in progress !!
            }
        }

        /// <summary>
        /// Loads with reload enabled and bin 0.
        /// </summary>
        public void LoadTimeLine(int _ID)
        {
            LoadTimeLine(_ID, true, 0);
        }

        /// <summary>
        /// Loads with reload enabled into bin _binId. The inner method already catches its own
        /// exceptions.
        /// </summary>
        public void LoadTimeLine(int _ID, int _binId)
        {
            try
            {
                LoadTimeLine(_ID, true, _binId);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Loads timeline _ID. The load stops with the model unchanged when the timeline is not
        /// found, its storage mode is not MODE_NORMAL or its audio configuration does not suit
        /// model.AudioType. It stops with the model cleared when access is denied. When the
        /// timeline's serial number differs from the model's, the user is offered a copy. Otherwise
        /// the timeline is installed into the model, engine, view, locator manager and players.
        /// </summary>
        public void LoadTimeLine(int _ID, bool _reload, int _binId)
        {
            // Always true here, so the audio, cue and preload block depends only on _reload.
            bool _checkconfigEdits = true;
            bool cableconnectedMustChanged = false;
            try
            {
                if (model.TimeLine != null)
                {
                    if (_ID != model.TimeLine.ID.Value)
                    {
                        // Set when no timeline is loaded or the ID changes. It is read only at the
                        // end, to decide on the E2A reconnection.
                        cableconnectedMustChanged = true;
                    }
                }
                else
                {
                    cableconnectedMustChanged = true;
                }

                ((TleController)m_TLEController).PerformSetReplaceState(false, false, false);  // cancel the replace   
                enableChannelsMenu(true);

                // Controle d'acces
                if (!CUserManager.UserManager.CanI(TIMELINE.TIMELINE_LOAD, _ID))
                {
                    // When access is denied, the model is cleared, the title shows empty brackets,
                    // the engine is unloaded, the player goes black and undo is cleared before
                    // returning.
                    model.TimeLine = null;
                    performDelegateSetWindowTitle(JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_CAPTION") + " []");
                    // If no timeline, reset blackscreen + vumeter data ...
                    ((TleController)m_TLEController).PerformTimeLineUnload();
                    setConfig(true);
                    m_PlayerControler.SetBlackScreen();
                    clearUndoTable();
                    return;
                }


                // A null result shows the load-failed message and leaves the current timeline in
                // place.
                IpdDataObject.Timeline tl = TimeLineObjects.TimeLineDBManager.TimeLineDBMgr.LoadTimeLine(_ID, m_ipdconnection.pIpRemoteDb);

                if (tl == null)
                {
                    ZensaRo.MessageBox.Show(view, CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_LOADFAILED"));
                    return;
                }

                CLog.Log.AddLog(m_LogTypeEdits, "################### Load Timeline - LsmTimeLineNum : " + tl.LsmTimeLineNum.Value + " - Serial Num : " + tl.LsmSerialNum.Value);

                // Any storage mode other than MODE_NORMAL refuses the load.
                if (TimeLineObjects.TimeLineDBManager.TimeLineDBMgr.getStorageHighLowMode(tl.LsmSerialNum.Value, m_ipdconnection.pIpRemoteDb) != CIPRemoteConstants.Mode.MODE_NORMAL)
                {
                    ZensaRo.MessageBox.Show(view, CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_CANNOTLOADLOWRES"));
                    return;
                }

                // For audio type 8, only configurations 3, 6, 8 and 11 are accepted. For audio
                // type 4, only 2, 5, 9 and 10 are accepted. Other audio types are not checked
                // here. For example, audio type 4 with configuration 3 is rejected.
                if (model.AudioType == 8 && tl.AudioConfiguration.Value != 3 && tl.AudioConfiguration.Value != 6 && tl.AudioConfiguration.Value != 8 && tl.AudioConfiguration.Value != 11)
                {
                    ZensaRo.MessageBox.Show(view, CErrorManager.ErrorManager.GetMessage("TIMELINE_ERRCODES_BAD_AUDIO_CONFIG"));
                    return;
                }
                if (model.AudioType == 4 && tl.AudioConfiguration.Value != 2 && tl.AudioConfiguration.Value != 5 && tl.AudioConfiguration.Value != 9 && tl.AudioConfiguration.Value != 10)
                {
                    ZensaRo.MessageBox.Show(view, CErrorManager.ErrorManager.GetMessage("TIMELINE_ERRCODES_BAD_AUDIO_CONFIG"));
                    return;
                }

                // Undo history is reset only when the LSM timeline number or serial number differs
                // from the loaded one. This happens before the copy question below, so declining
                // the copy still loses the undo history.
                if (model.TimeLine == null || model.TimeLine.LsmTimeLineNum.Value != tl.LsmTimeLineNum.Value || model.TimeLine.LsmSerialNum.Value != tl.LsmSerialNum.Value)
                {
                    m_undoManager.Reset();
                    clearUndoTable();
                }


                // When the serial numbers differ, the timeline is copied to the current channel's
                // serial number and bin, but only after the user answers Yes. Answering No, or a
                // failed copy, returns. After a copy, the model keeps only the LSM number, and the
                // engine, view and players are not updated here.
                if (model.LsmSerialNumber != tl.LsmSerialNum.Value)
                {
                    // Service Multi TL, multi Bin : we must copy the timeline when the current timeline does not exist on the Bin
                    if (ZensaRo.MessageBox.Show(view, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_COPYQUESTION"), JallaDex.JallaDex.RessourceManager.GetString("ATTENTION"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (!TimeLineObjects.TimeLineDBManager.TimeLineDBMgr.copyTimeLine(tl.ID.Value, m_PlayerControler.CurrentChannelInfo.LsmSerialNumber, _binId))
                            return;
                        m_CopyTimelineWithRefresh = true;
                    }
                    else
                        return;
                    // On a first load model.TimeLine is null, so a new object is created that
                    // receives only the LSM timeline number.
                    if (model.TimeLine == null)
                        model.TimeLine = new IpdDataObject.Timeline();
                    model.TimeLine.LsmTimeLineNum.Value = tl.LsmTimeLineNum.Value;
                }
                else
                {
                    // With a matching serial number, the model takes the database object itself.
                    model.TimeLine = tl;
                    model.VideoFormat = tl.VideoFormat.Value;
                    setMaxTrackSelected();

                    if (_checkconfigEdits)
                    {
                        if (_reload)
                        {
                            // With _reload, the audio configuration is sent and the player is
                            // cued. The calling thread then sleeps 250 ms before the preload at
                            // IRQ 0.
                            TimeLineUtil.SetAudioConfig(model.LsmSerialNumber, model.ChannelIndex, model.TimeLine, true, m_ipdconnection.pAVSP);
                            Cue();
                            // wait a bit before Preload !
                            Thread.Sleep(250);
                            PreloadTimeLine(0);
                        }
                    }

                    // Here we need to be sure that the load function is called after the previous function, because we want to send it to EPM after 
                    if (view.timeLinePlayer1.AudioConfiguration != tl.AudioConfiguration)
                    {
                        // The player's audio configuration is written only when it differs, cast
                        // to byte.
                        view.timeLinePlayer1.AudioConfiguration = (byte)tl.AudioConfiguration;
                    }
                    ((TleController)m_TLEController).PerformTimeLineLoad(tl);
                    // All three check statuses are set true before PerformCheckClipsOnline
                    // evaluates the clips against the available serial numbers.
                    view.SetCheckStatus(CheckStatusEnum.ALL_CLIPS_AVAILABLE, true);
                    view.SetCheckStatus(CheckStatusEnum.ALL_CLIPS_COMPLETE, true);
                    view.SetCheckStatus(CheckStatusEnum.ALL_CLIPS_EXISTING, true);
                    // m_ffb gets the engine's timeline object after PerformTimeLineLoad, not tl
                    // itself.
                    m_ffb.SetTimeLine(((TleController)m_TLEController).getTimeline());

                    // Each load creates a new LocatorManager keyed on the new timeline ID,
                    // replacing the previous one that restoreAllLocators and DeleteLocators work
                    // on.
                    m_LocMgr = new LocatorManager(tl.ID.Value, LocatorManager.ElementType.ELEMENT_TIMELINE);

                    ((TleController)m_TLEController).PerformCheckClipsOnline(GetAvailableSerailNums());
                    performDelegateSetWindowTitle(JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_CAPTION") + " [" + tl.Name.Value + "]");
                    OSDChangeMode(TimeLineConstants.OSDDisplayMode.OSD_COMMON);
                    OSDClearInOut();
                    MuteTrack(false, 32767);

                    // VERIFY CONTROLE D'ACCES
                    if (!CUserManager.UserManager.CanI(TIMELINE.TIMELINE_SAVE, model.TimeLine.ID.Value))
                    {
                        ((TleController)m_TLEController).PerformLockForm();
                    }
                    else
                    {
                        ((TleController)m_TLEController).PerformUnLockForm();
                        ((TleController)m_TLEController).PerformRefreshControls();
                    }

                    // Connection E2A

                    if (IsE2AMode())
                    {
                        // E2A is reconnected only when a different timeline, or the first one, was
                        // loaded.
                        if (cableconnectedMustChanged)
                            ConnectE2A(false, false);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception part-way through leaves the steps already done in place.
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Loads by LSM number with reload enabled.
        /// </summary>
        public void LoadTimeLineByLsmId(int _lsmID)
        {
            LoadTimeLineByLsmId(_lsmID, true);
        }

        /// <summary>
        /// Looks up the database ID from the model's serial number and _lsmID cast to Int16.
        /// LoadTimeLine is called only when an ID was found and _lsmID is at least 10. For example,
        /// _lsmID 5 is rejected even if an ID exists. On rejection, the displayed LSM number goes
        /// back to the current timeline's, or to empty when none is loaded.
        /// </summary>
        public void LoadTimeLineByLsmId(int _lsmID, bool _reload)
        {
            try
            {
                // gets the id in function of lsm number					
                int ID = TimeLineObjects.TimeLineDBManager.TimeLineDBMgr.getTimeLineIDFromLsmNum(model.LsmSerialNumber, (Int16)_lsmID);
                // Load the timelne view
                if (ID != -1 && _lsmID >= 10)
                {
                    LoadTimeLine(ID, _reload, 0);
                }
                else
                {
                    ZensaRo.MessageBox.Show(view, CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_TLDOESNOTEXIST"));
                    if (model.TimeLine != null)
                        ((TleController)m_TLEController).PerformSetLsmId(model.TimeLine.DisplayLsmTlNum.Value);
                    else
                        ((TleController)m_TLEController).PerformSetLsmId("");  // Empty timeline...
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Builds MaxTrackSelected as a bit mask with bit i set for each track i. For example, 3
        /// tracks give 0b111 = 7. The ushort cast keeps bits 0 to 15 only. With zero tracks the
        /// previous value is kept, and a null timeline throws and is logged.
        /// </summary>
        public void setMaxTrackSelected()
        {
            try
            {
                // set default bitfiel of track selected
                if (model.TimeLine.NumberOfTracks.Value > 0)
                {
                    model.MaxTrackSelected = 0;

                    for (int i = 0; i < model.TimeLine.NumberOfTracks.Value; i++)
                    {
                        model.MaxTrackSelected = (ushort)(model.MaxTrackSelected | (1 << i));
                    }


                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// Passes the title to doSetWindowTitle through StaticMatrixFunction.DoBeginInvoke rather
        /// than setting it on the calling thread.
        /// </summary>
        public void performDelegateSetWindowTitle(string _title)
        {
            try
            {
                delegateSetWindowTitle del = new delegateSetWindowTitle(doSetWindowTitle);
                object[] param = { _title };

                RenlaNix.StaticMatrixFunction.DoBeginInvoke(del, param);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Target of the delegate above. It writes the title straight to the view.
        /// </summary>
        public void doSetWindowTitle(string _title)
        {
            try
            {
                view.SetWindowsTitle(_title);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Call the doperformloadtimeline method in async delegation mode
        /// </summary>
        /// <param name="_timeline"></param>
        public void delegatePerforPerformLoadTimeline(IpdDataObject.Timeline _timeline)
        {
            try
            {
                delegateReloadTimeline del = new delegateReloadTimeline(doPerformLoadTimeline);
                object[] param = { _timeline };

                // Runs doPerformLoadTimeline with _timeline as its only parameter through the same
                // DoBeginInvoke path.
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(del, param);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Loads _timeline into the engine, puts the now line at 0 and refreshes m_ffb. It makes
        /// none of LoadTimeLine's access, storage or audio checks and does no undo reset or
        /// preload.
        /// </summary>
        public void doPerformLoadTimeline(IpdDataObject.Timeline _timeline)
        {
            try
            {
                ((TleController)m_TLEController).PerformTimeLineLoad(_timeline);
                ((TleController)m_TLEController).PerformSetNowLineInView(0);
                m_ffb.SetTimeLine(((TleController)m_TLEController).getTimeline());
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// Called by view's timeline panel
        /// </summary>
        /// <param name="_IRQ"></param>
        public void PreloadTimeLine(UInt32 _IRQ)
        {
            PreloadTimeLine(_IRQ, true);
        }

        /// <summary>
        /// Records _IRQ as the base for Jump and clears the black screen on the first player. The
        /// second player is cleared only when _RedrawPlayer is true. The timeline is preloaded only
        /// when one is loaded, replace mode is off and the cursor is not locked. Each player's
        /// channel is then sent IsTimeLineLocked = true.
        /// </summary>
        public void PreloadTimeLine(UInt32 _IRQ, bool _RedrawPlayer)
        {
            try
            {
                // The base is updated even when the preload below is skipped.
                m_JumpOldIrq = _IRQ;
                m_PlayerControler.ResetBlackScreen();
                if (_RedrawPlayer)
                    m_PlayerControler2.ResetBlackScreen();

                if (model.TimeLine != null && !IsReplaceMode && !view.isCursorLocked())
                {
                    // PreloadTimeLineAndPlay passes 1 in the seventh argument where this call
                    // passes 0.
                    m_PlayerControler.PreloadTimeLine((byte)model.TimeLine.LsmTimeLineNum.Value, 0, _IRQ, 0, 0, 0, 0, 600, 600, model.InstanceNumber, false);
                    CLog.Log.AddLog(m_LogType, "*** m_PlayerControler.PreloadTimeLine at " + _IRQ);
                    UInt32 msgId = 0;
                    IPDirectorZalneVel ipdirectorinfo = new IPDirectorZalneVel();
                    ipdirectorinfo.IsTimeLineLocked.Value = true;
                    // The lock message goes out only when both player controllers exist.
                    if (m_PlayerControler != null && m_PlayerControler2 != null)
                    {
                        // One bit per channel index. For example, channel index 2 gives ChannelBit
                        // 4.
                        UInt16 ChannelBit = Convert.ToUInt16(1 << m_PlayerControler.CurrentChannelInfo.ChannelIndex);//for video player A
                        m_ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(
                            m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)MachineType.MSX, ChannelBit, ipdirectorinfo, out msgId);
                        ChannelBit = Convert.ToUInt16(1 << m_PlayerControler2.CurrentChannelInfo.ChannelIndex);//for video player B
                        m_ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(
                            m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)MachineType.MSX, ChannelBit, ipdirectorinfo, out msgId);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        public void PreloadE2ATimeline(UInt32 _IRQ)
        {
            try
            {
                // Uses the third player controller with TimelineDiffLsmId and InstanceNumberDiff,
                // and leaves m_JumpOldIrq unchanged.
                m_PlayerControler3.PreloadTimeLine((byte)model.TimelineDiffLsmId, 0, _IRQ, 0, 0, 0, 0, 600, 600, model.InstanceNumberDiff, false);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Callef by TimelineBar to jump into a window
        /// Call the PlayerContrler to make the jump !
        /// </summary>
        /// <param name="_IRQ"></param>
        public void Jump(UInt32 _IRQ)
        {
            try
            {
                // Jumps by the distance from the last recorded IRQ. From 1000 to 1250 the jump is
                // 250. From 1000 to 900, the unsigned difference wraps and the int cast in the
                // default unchecked context gives -100.
                m_PlayerControler.DoJump((int)(_IRQ - m_JumpOldIrq));
                m_JumpOldIrq = _IRQ;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void JumpOffset(Int32 _offset)
        {
            try
            {
                // JumpOffset does not update m_JumpOldIrq, so a later Jump still measures from the
                // older base.
                m_PlayerControler.DoJump(_offset);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Calle by timeline bar ! 
        /// Call the playerControler to cue the indicated TC.
        /// </summary>
        /// <param name="_IRQ"></param>
        public void PreloadTimeLineAndPlay(UInt32 _IRQ)
        {
            try
            {
                // Unlike PreloadTimeLine, there are no guards, no black-screen reset and no base
                // update. A null timeline throws and is logged.
                m_PlayerControler.PreloadTimeLine((byte)model.TimeLine.LsmTimeLineNum.Value, 0, _IRQ, 0, 0, 0, 1, 600, 600, model.InstanceNumber, false);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region ITimelineControllerDialog Members
        /// <summary>
        /// Call the timelinedbmanager and get a clip info
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public TimeLineObjects.ClipInfo GetClipInfo(int _id)
        {
            // There is no try/catch here, so exceptions reach the caller.
            return TimeLineObjects.TimeLineDBManager.TimeLineDBMgr.getClipInfo(_id, m_ipdconnection.pIpRemoteDb);
        }
        #endregion

        #region Player Buttons
        public void GotoTC(TimeCode _TC, TC_PRIMARY _TcType, byte _player)
        {
            try
            {
                // Player B and AB both go to the second controller, so AB moves only that one.
                // Every other value goes to the first controller.
                if (_player == (byte)ChannelOrientation.VIDEO_PLAYER_B || _player == (byte)ChannelOrientation.VIDEO_PLAYER_AB)
                {
                    m_PlayerControler2.GotoTc(_TC, _TcType);
                }
                else
                {
                    m_PlayerControler.GotoTc(_TC, _TcType);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void GotoTC(TimeCode _TCLeft, TC_PRIMARY _TcTypeLeft, TimeCode _TCRight, TC_PRIMARY _TcTypeRight)
        {
            try
            {
                // The right player (second controller) is positioned before the left one.
                m_PlayerControler2.GotoTc(_TCRight, _TcTypeRight);
                m_PlayerControler.GotoTc(_TCLeft, _TcTypeLeft);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void GotoField(UInt32 _field, byte _player)
        {
            try
            {
                // Same routing as GotoTC: B and AB go to the second controller, every other value
                // to the first.
                if (_player == (byte)ChannelOrientation.VIDEO_PLAYER_B || _player == (byte)ChannelOrientation.VIDEO_PLAYER_AB)
                {

                    m_PlayerControler2.GotoField(_field, true);
                }
                else
                {
                    m_PlayerControler.GotoField(_field, true);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void GotoField(UInt32 _fieldLeft, UInt32 _fieldRight)
        {
            try
            {
                // The right field is set before the left one, on the same controllers as the
                // two-timecode GotoTC.
                m_PlayerControler2.GotoField(_fieldRight, true);
                m_PlayerControler.GotoField(_fieldLeft, true);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void LoadElem(TimelineElem _elem, TimeCode _TC, byte _player)
        {
            try
            {
                // Only _player == 1 selects the first controller. Any other value, including 0,
                // loads on the second.
                if (_player == 1)
                {
                    m_PlayerControler.LoadClip((int)_elem.ClipID, _TC, _elem.TcTypeTransmitted.Value, true);
                }
                else
                {
                    m_PlayerControler2.LoadClip((int)_elem.ClipID, _TC, _elem.TcTypeTransmitted.Value, true);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void LoadElem(TimelineElem _elemLeft, TimeCode _TCLeft, TimelineElem _elemRight, TimeCode _TCRight)
        {
            try
            {
                System.Threading.Thread.Sleep(250);	// attente pour eviter de raffraichir trop souvent les layout,, provoquant une coupure dlans les media !
                // A clip is loaded only when ClipID is non-null and positive. Otherwise that
                // player is set to black. The right side is handled before the left.
                if (!_elemRight.ClipID.IsNull && _elemRight.ClipID.Value > 0)
                {
                    m_PlayerControler2.LoadClip((int)_elemRight.ClipID, _TCRight, _elemRight.TcTypeTransmitted.Value, true);
                }
                else
                {
                    m_PlayerControler2.SetBlackScreen(true);
                }
                if (!_elemLeft.ClipID.IsNull && _elemLeft.ClipID.Value > 0)
                {
                    m_PlayerControler.LoadClip((int)_elemLeft.ClipID, _TCLeft, _elemLeft.TcTypeTransmitted.Value, true);
                }
                else
                    m_PlayerControler.SetBlackScreen(true);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Action on the task bar buttons
        /// </summary>
        /// 
        public void MarkIn()
        {
            try
            {
                // Marks in at the first player's current position.
                m_PlayerControler.MarkIn();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void MarkOut()
        {
            try
            {
                // Marks out at the first player's current position.
                m_PlayerControler.MarkOut();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void MarkInOut(TimeCode _in, TimeCode _out)
        {
            try
            {
                //set the markin and markout if duration is superior to 0
                if (_out > _in)
                {
                    // In is set before Out, both as TIMECODE. When out equals or precedes in,
                    // nothing is changed and the existing marks stay.
                    m_PlayerControler.SetIn(_in, TC_PRIMARY.TIMECODE);
                    m_PlayerControler.SetOut(_out, TC_PRIMARY.TIMECODE);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void MarkIn(TimeCode _tc)
        {
            try
            {
                // Written to the edits log, not the general log.
                CLog.Log.AddLog(m_LogTypeEdits, "MarkIn : TC : " + _tc);
                m_PlayerControler.SetIn(_tc, TC_PRIMARY.TIMECODE);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void MarkOut(TimeCode _tc)
        {
            try
            {
                // Written to the edits log, not the general log.
                CLog.Log.AddLog(m_LogTypeEdits, "MarkOut : TC : " + _tc);
                m_PlayerControler.SetOut(_tc, TC_PRIMARY.TIMECODE);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }


        public void ClearIn()
        {
            try
            {
                CLog.Log.AddLog(m_LogTypeEdits, "Clear MarkIn");
                // Clears only the first player's mark in.
                m_PlayerControler.ClearIn();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void ClearOut()
        {
            try
            {
                CLog.Log.AddLog(m_LogTypeEdits, "Clear MarkOut");
                // Clears only the first player's mark out.
                m_PlayerControler.ClearOut();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion
    }
}
