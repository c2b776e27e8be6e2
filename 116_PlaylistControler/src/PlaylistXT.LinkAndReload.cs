/*
 * Keeps one controller instance linked to a single playlist and keeps its in-memory copy current
 * by reacting to server notifications. The constructor subscribes handlers to the CAVSP
 * notification events and starts background threads, and Destroy undoes both. Sent operations are
 * tracked by ticket. TreatOperationSucceed removes a ticket, on NACK as well, and raises
 * eNoMoreOperationPending once none remain. Reload requests signal
 * m_ManualResetEventPlaylistUpdate, which the reload thread waits on; it spreads out bursts,
 * reloads and then runs queued operations. Restore-progress notifications recompute each element's
 * progress and wake a second thread, which raises ePlaylistUpdated after a delay.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using RenlaNix;
using static RenlaNix.CUtilities;
using Log;
using ErrorManager;
using PlayListSettings;
using CAVSP;
using IpdDataObject;
using XFileManager;
using UndoManager;

namespace PlaylistControler
{
    public partial class PlaylistXT
    {
        /// <summary>
        /// Log category used for every exception logged here; the trace messages use fixed
        /// categories 221 and 223 instead.
        /// </summary>
        private int m_LogType = 38;

        // indique s'il on faut rafraichir la playlist a la fin des opérations
        private bool m_RefreshHasBeenMadeAfterOperationPending = true;
        /// <summary>
        /// The playlist this instance is linked to. LinkToPlaylist sets its ID, and Unlink or a
        /// failed link resets it. It is passed as the argument of every event raised in this part.
        /// </summary>
        private IpdDataObject.PlaylistItem m_PlaylistItem = new IpdDataObject.PlaylistItem();

        List<PlaylistCtrlPlaylistElem> m_PlaylistElemList = new List<PlaylistCtrlPlaylistElem>();

        private ManualResetEvent m_ManualResetEventUpdateTrain = new ManualResetEvent(false);
        /// <summary>
        /// Created signaled, so the reload thread runs one pass as soon as it starts. ReloadPl and
        /// clip notifications set it, and doReloadPlaylist resets it after each wait.
        /// </summary>
        private ManualResetEvent m_ManualResetEventPlaylistUpdate = new ManualResetEvent(true);

        /// <summary>
        /// Recomputed on every postponed reload pass, so the initial value is only a starting
        /// point.
        /// </summary>
        private int m_ThreadSleepValue = 1000;
        internal List<PlaylistsXT> i_PlaylistsXTLinkedToThisPlaylist = new List<PlaylistsXT>();

        // vaut true si initiée par le PlaylistPanel sinon vaut false = 
        // Exemple API ou bin sourcing
        internal List<PlaylistCommand> m_PlaylistGroupedCommand = new List<PlaylistCommand>();
        internal bool m_CommandSentFromPlaylistPanel = true;

        /// <summary>
        /// Time of the last reload pass. MinValue makes the first gap huge, so the first pass is
        /// only postponed if several elements changed.
        /// </summary>
        private DateTime m_LastEventsReceived = DateTime.MinValue;

        /// <summary>
        /// Tickets of sent operations still waiting for an answer. TreatOperationSucceed locks this
        /// dictionary while it changes it.
        /// </summary>
        private Dictionary<uint, OperationDataInProgress> m_OperationPendingTickets = new Dictionary<uint, OperationDataInProgress>();
        /// <summary>
        /// Commands waiting to be executed. A NACK that ends the pending operations clears this
        /// list under its own lock.
        /// </summary>
        private List<PlaylistCommand> m_PendingOperationToExecute = new List<PlaylistCommand>();

        private PlaylistCtrlPlaylistElem _tempElem = new PlaylistCtrlPlaylistElem();

        /// <summary>
        /// Tickets that got a NACK. EventNACKRespond adds them and TreatOperationSucceed removes
        /// them.
        /// </summary>
        private List<uint> m_ListTicketReceived = new List<uint>();

        /// <returns>true if ticket was found</returns>                     
        public bool TreatOperationSucceed(uint _Ticket, bool _FromNackRespond)
        {
            // Ticket 0 is ignored and returns false; any other ticket is logged with the caller's
            // stack trace before lookup.
            bool retVal = false;

            try
            {
                if (_Ticket != 0)
                {
                    Log.CLog.Log.AddLog(223, PlaylistXTGuid + " TreatOperationSucceed # ticket : " + _Ticket.ToString() + " from " + Environment.StackTrace);

                    lock (m_OperationPendingTickets)
                    {
                        if (m_OperationPendingTickets.ContainsKey(_Ticket))
                        {
                            // A refused undo or redo command clears the whole undo history, so no
                            // later undo relies on an operation the server rejected.
                            if (_FromNackRespond && m_OperationPendingTickets[_Ticket].IsUndoRedoCommand)
                            {
                                m_undoManager.Reset();
                            }

                            Log.CLog.Log.AddLog(223, PlaylistXTGuid + " Remove Operation # " + _Ticket.ToString() + " # " +
                                m_OperationPendingTickets[_Ticket].GuidValue + " # " + m_OperationPendingTickets[_Ticket].Description + " # " + m_OperationPendingTickets[_Ticket].ExtraInformation +
                                " # " + m_OperationPendingTickets[_Ticket].ExtraInformation2 +
                                " # " + (DateTime.Now - m_OperationPendingTickets[_Ticket].InsertTime).TotalMilliseconds + " ms");

                            retVal = true;

                            m_OperationPendingTickets.Remove(_Ticket);

                            m_ListTicketReceived.Remove(_Ticket);

                            // The last ticket is gone. If it ended by NACK, the after-operation
                            // refresh is marked done so the reload thread stops waiting for more
                            // answers.
                            if (m_OperationPendingTickets.Count == 0)
                            {
                                if (_FromNackRespond)
                                {
                                    m_RefreshHasBeenMadeAfterOperationPending = true;
                                }

                                if (eNoMoreOperationPending != null)
                                {
                                    CPlaylistControler.doBeginInvoke(
                                        eNoMoreOperationPending, 
                                        new object[]{this.m_PlaylistItem});
                                }
                            }
                        }
                        else
                        {
                            Log.CLog.Log.AddLog(223, PlaylistXTGuid + " TreatOperationSucceed NOT FOUND # ticket : " + _Ticket.ToString());
                        }

                        // 20090618: if ajout parce que le ack et le nack sont arrivé en même temps et traité simultanément
                        if (m_OperationPendingTickets.Count == 0)
                        {
                            if (eNoMoreOperationPending != null)
                            {
                                CPlaylistControler.doBeginInvoke(
                                        eNoMoreOperationPending, 
                                        new object[] { this.m_PlaylistItem});
                            }
                        }

                    }
                }
            }
            catch (Exception er)
            {
                Log.CLog.Log.AddException(m_LogType, er);
            }

            return retVal;
        }

        private void doReloadPlaylist()
        {
            // Body of the reload thread. Each loop waits for the signal and then resets it, so a
            // signal set during a pass causes exactly one more pass, however many times it was
            // set.
            try
            {
                while (true)
                {
                    try
                    {
                        this.m_ManualResetEventPlaylistUpdate.WaitOne();
                        this.m_ManualResetEventPlaylistUpdate.Reset();

                        // Gap since the previous pass, used to spot bursts of notifications.
                        TimeSpan TimeBetweenTwoEvents = System.DateTime.Now - m_LastEventsReceived;

                        // Non-API controllers reload the playlist themselves; API controllers only
                        // mark the refresh done and raise ePlaylistUpdated.
                        if (!m_IsAPIController)
                        {
                            Log.CLog.Log.AddLog(221, "doReloadPl plXT GUID " + PlaylistXTGuid + " m_NbElemToUpdate " + m_NbElemToUpdate.ToString());

                            int MaxEventsIdentifiedMiliSeconds = 1000;
                            // A pass is postponed when several elements changed or the previous
                            // pass was under a second ago. For example, 10 elements with the last
                            // pass 5 s ago sleep 250 ms with an LSM serial number above 0, else
                            // 200 ms. A pass 300 ms ago sleeps 500 ms.
                            if (m_NbElemToUpdate > 1 || TimeBetweenTwoEvents.TotalMilliseconds < MaxEventsIdentifiedMiliSeconds)
                            {
                            if (TimeBetweenTwoEvents.TotalMilliseconds < MaxEventsIdentifiedMiliSeconds || m_NbElemToUpdate == 0)
                            {
                                m_ThreadSleepValue = 500;
                            }
                            else if (m_PlaylistItem.LsmSerialNum.Value > 0)
                            {
                                m_ThreadSleepValue = m_NbElemToUpdate * 25; // 25 ms for LSM
                            }
                            else
                            {
                                m_ThreadSleepValue = m_NbElemToUpdate * 20; // 20 ms for Xtation
                            }
                            Log.CLog.Log.AddLog(221, "doReloadPl plXT GUID " + PlaylistXTGuid + " m_NbElemToUpdate " + m_NbElemToUpdate.ToString() + " PLID=" + m_PlaylistItem.ID.Value + " postponed -> sleep " + m_ThreadSleepValue);
                            // The counter is cleared before sleeping, so changes counted during
                            // the sleep decide the next pass's delay.
                            m_NbElemToUpdate = 0;
                            Thread.Sleep(m_ThreadSleepValue);
                            }

                            // The timestamp is taken before loading, so a long load does not
                            // shorten the gap measured next time.
                            m_LastEventsReceived = System.DateTime.Now;

                            Log.CLog.Log.AddLog(221, "doReloadPl plXT GUID " + PlaylistXTGuid + " PLID=" + m_PlaylistItem.ID.Value + " immediatly");
                            LoadPlaylist(-1, -1, false);

                            // If the position check fails, the playlist is reloaded a second time;
                            // there is no further retry.
                            if (!CPlaylistControler.CheckPlaylistPositionCoherence(m_PlaylistItem))
                            {
                                Log.CLog.Log.AddLog(221, "doReloadPl plXT GUID " + PlaylistXTGuid + " PLID=" + m_PlaylistItem.ID.Value + " after CheckPlaylistPositionCoherence");
                                LoadPlaylist(-1, -1, false);
                            }

                        // Queued operations run only after the playlist has been refreshed.
                        ExecutePendingOperations();

                        // While answers are outstanding, wait 300 ms and then peek at the reload
                        // event for 20 ms. WaitOne does not reset a manual event, so a new request
                        // is still handled by the next loop. Without a new request, queued
                        // commands run once every ticket has been answered.
                        if (m_OperationPendingTickets.Count > 0 && !m_RefreshHasBeenMadeAfterOperationPending)
                        {
                            System.Threading.Thread.Sleep(300);
                            if (!m_ManualResetEventPlaylistUpdate.WaitOne(20))
                            {
                                if (m_OperationPendingTickets.Count == 0 && m_PendingOperationToExecute.Count > 0)
                                {
                                    Log.CLog.Log.AddLog(221, "doReloadPl plXT GUID " + PlaylistXTGuid + " ExecutePendingOperations because m_OperationPendingTickets.Count == 0 && m_PendingOperationToExecute.Count > 0");
                                    ExecutePendingOperations();
                                }
                            }
                        }

                        // With nothing pending and no new reload requested within the short
                        // window, the after-operation state ends.
                        if (m_OperationPendingTickets.Count == 0 && !m_RefreshHasBeenMadeAfterOperationPending)
                        {
                            System.Threading.Thread.Sleep(300);
                            if (!m_ManualResetEventPlaylistUpdate.WaitOne(20))
                            {
                                m_RefreshHasBeenMadeAfterOperationPending = true;
                            }
                        }
                    }
                        else
                        {
                            m_RefreshHasBeenMadeAfterOperationPending = true;
                            CPlaylistControler.doBeginInvoke(
                                ePlaylistUpdated, 
                                new object[]{this.m_PlaylistItem});
                }
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        return;
                    }
                    catch (Exception er)
                    {
                        Log.CLog.Log.AddException(m_LogType, er);
                    }
                }
            }
            catch (Exception er)
            {
                Log.CLog.Log.AddException(m_LogType, er);
            }
        }

        void EventACKRespond(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles refused commands. The first parameter is a CMsgInfo carrying machine,
        /// application and ticket; the second parameter's first item is the error code. Messages
        /// whose application ID is 1 are ignored entirely.
        /// </summary>
        void EventNACKRespond(object sender, EventArgs e)
        {
            byte AppID;
            uint Ticket;

            uint _MachineID;
            RenlaNix.CEventData oData = null;
            try
            {
                oData = (RenlaNix.CEventData)e;

                _MachineID = ((CMsgInfo)(((object[])oData.objParameters)[0])).MachineID;
                AppID = ((CMsgInfo)(((object[])oData.objParameters)[0])).ApplicationID;
                Ticket = ((CMsgInfo)(((object[])oData.objParameters)[0])).Ticket;

                List<UndoManager.Command> _commandList = this.m_undoManager.GetCommandList();

                ushort errorType = (ushort)((object[])((object[])oData.objParameters)[1])[0];

                if (AppID != 1)
                {
                    // The ticket is remembered once, even if the NACK is repeated.
                    if (!m_ListTicketReceived.Contains(Ticket))
                    {
                        m_ListTicketReceived.Add(Ticket);
                    }
                    lock (_commandList)
                    {
                        if (_commandList != null && _commandList.Count != 0)
                        {
                            // Every undo entry with the refused ticket is removed and reported
                            // through ePlaylistNACK. Error code 65303 is reported only through
                            // that event and is not added to the error manager.
                            for (int i = 0; i < _commandList.Count; i++)
                            {
                                PlaylistCommand CommandElem = ((PlaylistCommand)(_commandList[i]));
                                if (CommandElem.m_ticket == Ticket)
                                {
                                    m_undoManager.RemoveCommand(_commandList[i]);
                                    if (ePlaylistNACK != null)
                                    {
                                        ePlaylistNACK(CErrorManager.ErrorManager.GetMessageFromCode(errorType, new object[0]));
                                    }

                                    if (errorType != 65303)
                                    {
                                        CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTERROR", errorType, new object[0]);
                                    }
                                }
                            }
                        }
                    }
                    // A refused playlist deletion is reported separately with the decoded message.
                    if (this.m_LastDeletePlaylistTicket == Ticket)
                    {
                        string ErrorMessage = CErrorManager.ErrorManager.GetMessageFromCode(errorType, new object[0]);
                        if (ePlaylistDeleteFailed != null)
                        {
                            this.ePlaylistDeleteFailed.Invoke(ErrorMessage);
                        }
                    }

                    // For an API controller, a NACK on its last ticket also raises ePlaylistNACK.
                    // If that ticket was also in the undo list, the event fires twice.
                    if (this.m_IsAPIController && this.m_lastTicketForApi == Ticket)
                    {
                        string ErrorMessage = CErrorManager.ErrorManager.GetMessageFromCode(errorType, new object[0]);
                        if (ePlaylistNACK != null)
                        {
                            this.ePlaylistNACK.Invoke(ErrorMessage);
                        }
                    }

                    // TreatOperationSucceed returns false for ticket 0, so 0 and uint.MaxValue
                    // need explicit tests. Any of these cases drops all queued commands, marks the
                    // refresh done and raises eNoMoreOperationPending again.
                    if (this.TreatOperationSucceed(Ticket, true) || Ticket == 0 || Ticket == uint.MaxValue)
                    {
                        lock (m_PendingOperationToExecute)
                        {
                            m_PendingOperationToExecute.Clear();

                            m_RefreshHasBeenMadeAfterOperationPending = true;

                            if (eNoMoreOperationPending != null)
                            {
                                CPlaylistControler.doBeginInvoke(
                                        eNoMoreOperationPending, 
                                        new object[]{this.m_PlaylistItem});
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                Log.CLog.Log.AddException(m_LogType, er);
            }

        }

        /// <summary>
        /// Created signaled, so the progress thread raises one ePlaylistUpdated about 2 s after it
        /// starts.
        /// </summary>
        private ManualResetEvent m_ManualResetEventPlaylistUpdateProgress = new ManualResetEvent(true);

        private void doRefreshProgressStatus()
        {
            // Body of the progress thread. The event is reset before the 2 s sleep, so a change
            // reported during the sleep leaves it signaled and causes one more notification
            // afterwards.
            try
            {
                while (true)
                {
                    try
                    {
                        this.m_ManualResetEventPlaylistUpdateProgress.WaitOne();
                        this.m_ManualResetEventPlaylistUpdateProgress.Reset();
                        Thread.Sleep(2000);
                        CPlaylistControler.doBeginInvoke(
                            ePlaylistUpdated, 
                            new object[]{this.m_PlaylistItem});
                       Log.CLog.Log.AddLog(m_LogType, "doRefreshProgressStatus send  CPlaylistControler.doBeginInvoke(ePlaylistUpdated, m_PlaylistItem)");

                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        return;
                    }
                    catch (Exception er)
                    {
                        Log.CLog.Log.AddException(m_LogType, er);
                    }
                }
            }
            catch (Exception er)
            {
                Log.CLog.Log.AddException(m_LogType, er);
            }
        }
        /// <summary>
        /// Identifies this instance in log lines only.
        /// </summary>
        Guid PlaylistXTGuid = Guid.Empty;
        public PlaylistXT(bool _LoadProgressRestoreStatus, bool _IsAPIController, bool _RefreshThumbnails)
        {
            // The GUID and the API flag are set before threads start, since the reload thread
            // reads m_IsAPIController on its first pass.
            try
            {
                this.PlaylistXTGuid = Guid.NewGuid();
                m_IsAPIController = _IsAPIController;

                this.m_AVSP = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, 3, new int[3]{1, 
                                                                                                4, 
                                                                                                6});
                
                m_PlSetting = new CSettings();
                m_undoManager = new CUndoManager();

                this.m_LastEventsReceived = System.DateTime.MinValue;

                // The handlers are added through the CAVSP type, so each instance receives every
                // notification and filters by its own playlist contents. The delegates keep the
                // instance reachable until Destroy removes them.
                CAVSP.IpClientPlaylistNotify.Event_DataReceived += new EventHandler(Event_ClipListNotifyDataReceived);
                CAVSP.NACKRespond.Event_DataReceived += new EventHandler(EventNACKRespond);
                CAVSP.IpClientAssetItemNotify.Event_DataReceived += new EventHandler(Event_IpClientAssetItemNotify);
                CAVSP.IpClientTargetHistoryJobNotify.Event_DataReceived += new EventHandler(Event_IpClientTargetHistoryJobNotify);

                CAVSP.ACKRespond.Event_DataReceived += new EventHandler(EventACKRespond);

                // Each background thread gets a 10 KB stack.
                m_ThreadUpdateTrain = new Thread(doUpdateTrain, 1024 * 10);                    
                m_ThreadUpdateTrain.Start();

                m_ThreadUpdatePlaylist = new Thread(doReloadPlaylist, 1024 * 10);
                m_ThreadUpdatePlaylist.Start();

                m_ThreadRefreshProgressStatus = new Thread(doRefreshProgressStatus, 1024 * 10);
                m_ThreadRefreshProgressStatus.Start();

                m_QueueUpdateTrain = new Queue<UpdateTrainThreadParameters>();

                m_LoadProgressRestoreStatus = _LoadProgressRestoreStatus;
                m_RefreshThumbnails = _RefreshThumbnails;
            }
            catch (Exception er)
            {
                Log.CLog.Log.AddException(m_LogType, er);
            }

        }

        public void Destroy()
        {
            try
            {
                // The caller's stack trace is logged to record who destroyed the instance.
                Log.CLog.Log.AddLog(221, PlaylistXTGuid + Environment.StackTrace);

                m_CallBackRecue = null;
                m_PlSetting = null;

                // Removing with a new delegate works because delegate equality compares the target
                // object and the method.
                CAVSP.IpClientPlaylistNotify.Event_DataReceived -= new EventHandler(Event_ClipListNotifyDataReceived);
                CAVSP.NACKRespond.Event_DataReceived -= new EventHandler(EventNACKRespond);
                CAVSP.IpClientTargetHistoryJobNotify.Event_DataReceived -= new EventHandler(Event_IpClientTargetHistoryJobNotify);
                CAVSP.IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientAssetItemNotify);
                CAVSP.ACKRespond.Event_DataReceived -= new EventHandler(EventACKRespond);

                if (this.m_AVSP != null)
                {
                    this.m_AVSP.Dispose();
                    this.m_AVSP = null;
                }

                // Threads are stopped only after the handlers are removed and the CAVSP instance
                // is disposed.
                if (m_ThreadUpdateTrain != null)
                {
                    CUtil.StopThread(m_ThreadUpdateTrain);
                    m_ThreadUpdateTrain = null;
                }

                if (m_ThreadUpdatePlaylist != null)
                {
                    CUtil.StopThread(m_ThreadUpdatePlaylist);
                    m_ThreadUpdatePlaylist = null;
                }

                if (m_ThreadRefreshProgressStatus != null)
                {
                    CUtil.StopThread(m_ThreadRefreshProgressStatus);
                    m_ThreadRefreshProgressStatus = null;
                }

                // This thread clears its own field when it finishes, so the field is null here
                // unless the check is still running.
                if (m_CheckOperationInProgressThread != null)
                {
                    CUtil.StopThread(m_CheckOperationInProgressThread);
                    m_CheckOperationInProgressThread = null;
                }
            }
            catch (Exception er)
            {
                Log.CLog.Log.AddException(m_LogType, er);
            }
        }

        internal bool LinkToPlaylist(int _PlaylistID, int _LsmSerialNum, int _LsmPlaylistNum)
        {
            // Convenience overloads end in the full overload with a default restore action, no
            // parent control and API mode off.
            CIPRemoteConstants.ActionRestoreForElemPlaylist ActionRestore = default(CIPRemoteConstants.ActionRestoreForElemPlaylist);
            return LinkToPlaylist(_PlaylistID, _LsmSerialNum, _LsmPlaylistNum, ref ActionRestore, null, false);
        }

        internal bool LinkToPlaylist(int _PlaylistID, int _LsmSerialNum, int _LsmPlaylistNum, CPlaylistControler.DelegateRecue _callBackRecue)
        {
            CIPRemoteConstants.ActionRestoreForElemPlaylist ActionRestore = default(CIPRemoteConstants.ActionRestoreForElemPlaylist);
            return LinkToPlaylist(_PlaylistID, _LsmSerialNum, _LsmPlaylistNum, ref ActionRestore, _callBackRecue, false);
        }

        internal bool LinkToPlaylist(int _PlaylistID, int _LsmSerialNum, int _LsmPlaylistNum, ref CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, CPlaylistControler.DelegateRecue _callBackRecue, bool _IsAPIController)
        {
            return LinkToPlaylist(_PlaylistID, _LsmSerialNum, _LsmPlaylistNum, ref _ActionRestoreForElemPlaylist, _callBackRecue, _IsAPIController, null);
        }

        internal bool LinkToPlaylist(int _PlaylistID, int _LsmSerialNum, int _LsmPlaylistNum, ref CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, CPlaylistControler.DelegateRecue _callBackRecue, bool _IsAPIController, Control _ParentForm)
        {
            // PlaylistChanged is true only when the requested ID differs from the current one, and
            // it is passed to every load. The ID is stored before loading, so LoadPlaylist reads
            // the new one.
            bool retVal = false;
            bool PlaylistChanged = false;

            try
            {
                if (m_PlaylistItem.ID.Value != _PlaylistID)
                {
                    PlaylistChanged = true;
                }

                m_PlaylistItem.ID.Value = _PlaylistID;

                if (LoadPlaylist(_LsmSerialNum, _LsmPlaylistNum, PlaylistChanged, ref _ActionRestoreForElemPlaylist, _callBackRecue, _ParentForm))
                {
                    // After a successful load, a failed position check triggers one extra reload.
                    // The result still counts as success.
                    if (!CPlaylistControler.CheckPlaylistPositionCoherence(m_PlaylistItem))
                    {
                        LoadPlaylist(-1, -1, PlaylistChanged);
                    }

                    retVal = true;
                }
                else
                {
                    // A failed load clears the item, leaving the instance unlinked.
                    m_PlaylistItem.Reset(true);
                }
            }
            catch (Exception er)
            {
                Log.CLog.Log.AddException(m_LogType, er);
            }

            return retVal;
        }

        public void Unlink()
        {
            try
            {
                // Clears the linked item; the threads and subscriptions stay active until Destroy.
                m_PlaylistItem.Reset(true);
            }
            catch (Exception er)
            {
                Log.CLog.Log.AddException(m_LogType, er);
            }
        }

        public void Event_IpClientAssetItemNotify(object sender, EventArgs e)
        {
            try
            {
                // Command codes 5 and 7 carry an asset item ID at position 0 of the second
                // parameter; code 9 carries a clip ID at position 3.
                RenlaNix.CEventData oData = (RenlaNix.CEventData)e;

                if (oData.intCommande == 7 ||
                    oData.intCommande == 5)
                {
                    int RecId = (int)((object[])((object[])oData.objParameters)[1])[0];

                    // The cast to object forces a reference comparison, so any overloaded == on
                    // the item type is bypassed.
                    if ((object)this.PlaylistItem != null)
                    {
                        for (int i = 0; i < this.PlaylistItem.PlaylistElems.Count; i++)
                        {
                            // Reloads synchronously on the notifying thread, bypassing the reload
                            // thread's batching. The loop stops after the first matching element.
                            if (this.PlaylistItem.PlaylistElems[i].Value.AssetItemID.Value == RecId)
                            {
                                // reload forcé pour mettre a jour l'état des listes  en Full ND ...
                                LoadPlaylist(-1, -1, false);
                                break;
                            }
                        }
                    }
                }
                else if (oData.intCommande == 9)
                {
                    int ClipID = (int)((object[])((object[])oData.objParameters)[1])[3];

                    if ((object)this.PlaylistItem != null)
                    {
                        for (int i = 0; i < this.PlaylistItem.PlaylistElems.Count; i++)
                        {
                            if (this.PlaylistItem.PlaylistElems[i].Value.AssetID.Value == ClipID)
                            {
                                // A clip change only signals the reload thread, so several such
                                // notifications merge into one reload.
                                this.m_ManualResetEventPlaylistUpdate.Set();
                                break;
                            }
                        }
                    }
                }
                else if (oData.intCommande == 24)
                {
                    GetRestoreProgress();
                }
            }
            catch (Exception er)
            {
                Log.CLog.Log.AddException(m_LogType, er);
            }
        }

        private void Event_IpClientTargetHistoryJobNotify(object sender, EventArgs e)
        {
            RenlaNix.CEventData oData = null;
            try
            {
                oData = (RenlaNix.CEventData)e;

                // Routes 1 and 4 refresh restore progress; any other route is ignored.
                byte Route = Convert.ToByte(oData.intCommande);

                switch (Route)
                {
                    case 1:
                    case 4:
                        GetRestoreProgress();
                        break;
                }
            }
            catch (Exception er)
            {
                Log.CLog.Log.AddException(m_LogType, er);
            }
        }

        private void GetRestoreProgress()
        {
            try
            {
                bool HasChange = false;
                // Asks the file manager for each element's progress. A reported value replaces the
                // stored one when it differs; no report sets the element to -1.
                for (int i = 0; i < this.m_PlaylistItem.PlaylistElems.Count; i++)
                {
                    int ProgressStatus = 0;
                    if (CXFileManager.XFileManager.GetProgressForPlaylistElem(this.m_PlaylistItem.PlaylistElems[i].Value.ID.Value,
                        this.m_PlaylistItem.PlaylistElems[i].Value.AssetItemID.Value,
                        this.m_PlaylistItem.PlaylistElems[i].Value.AssetID.Value,
                        out ProgressStatus))
                    {
                        if (this.m_PlaylistItem.PlaylistElems[i].Value.RestoreProgressStatus.Value != ProgressStatus)
                        {
                            HasChange = true;
                            this.m_PlaylistItem.PlaylistElems[i].Value.RestoreProgressStatus.Value = ProgressStatus;
                        }
                    }
                    else if (this.m_PlaylistItem.PlaylistElems[i].Value.RestoreProgressStatus.Value != -1)
                    {
                        HasChange = true;
                        this.m_PlaylistItem.PlaylistElems[i].Value.RestoreProgressStatus.Value = -1;
                    }
                }

                // The progress thread is woken only when at least one element changed.
                if (HasChange)
                {
                    this.m_ManualResetEventPlaylistUpdateProgress.Set();
                }
            }
            catch (Exception er)
            {
                Log.CLog.Log.AddException(m_LogType, er);
            }
        }

        /// <summary>
        /// Polls every 5 ms while no ticket is pending and the refresh is not yet marked. After
        /// 3000 rounds, about 15 s, the refresh is marked done. It stops early once a ticket
        /// appears or another path marks the refresh.
        /// </summary>
        private void CheckOperationInProgress()
        {
            int count = 0;
            try
            {
                while (m_OperationPendingTickets.Count == 0 && count < 3000 && !m_RefreshHasBeenMadeAfterOperationPending)
                {
                    if (count == 2999 && !m_RefreshHasBeenMadeAfterOperationPending && m_OperationPendingTickets.Count == 0)
                    {
                        m_RefreshHasBeenMadeAfterOperationPending = true;
                    }
                    count++;
                    System.Threading.Thread.Sleep(5);
                }
            }
            catch (Exception er)
            {
                Log.CLog.Log.AddException(m_LogType, er);
            }
            finally
            {
                // Clearing the field when finished lets another check start and keeps Destroy from
                // stopping a finished thread.
                m_CheckOperationInProgressThread = null;
            }
        }

        public void ReloadPl()
        {
            try
            {
                // Only signals; the reload itself runs on the reload thread with its batching
                // rules.
                this.m_ManualResetEventPlaylistUpdate.Set();
            }
            catch (Exception er)
            {
                Log.CLog.Log.AddException(m_LogType, er);
            }
        }
    }
}
