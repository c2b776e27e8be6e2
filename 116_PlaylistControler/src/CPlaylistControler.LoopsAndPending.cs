/*
 * Manages playlist loops and a few player menus, working on the rows in
 * m_PlaylistItem.PlaylistElems and sending changes through m_PlaylistsXT. AddLoopForAPI finds the
 * start and stop rows by Guid, checks that they do not overlap existing loops, then calls AddLoop,
 * all inside a pending-operation ticket that its finally block closes. RemoveLoop and UpdateLoop
 * start from the rows selected in m_View and act on the first selected row that is not of type
 * Pls. A background thread calls DoUpdatePl when the m_NeedOneRefresh and m_NeedSomeRefresh flags
 * ask for it, and private helpers show the nested-loop and yes/no dialogs.
 */
namespace PlaylistControler {
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;

    using RenlaNix;
    using static RenlaNix.CIPRemoteConstants;
    using JallaDex;
    using ScreenManager;

    using IpdDataObject;

    using XFileManager;

    using UserManager;
    using BinManager;
    using VirtuelPlaylistElemManager;
    using QuickFilterManager;
    using Metadata;
    using TimeLineObjects;

    using CLog = Log.CLog;
    using ZaltaRel;

    using TORVOLINMessageBox;

    using IPClipManager;
    using LorviDor;
    using PlayerControler;
    using ControlPanel;
    using EdlManager;
    using MonitoringManager;
    #region CPlaylistControler



    public partial class CPlaylistControler : IMonitorable, IChannelView
    {

        #region External Request

        #region MarkLoop Selection
        /// <summary>
        /// Returns true only when AddLoop was called; on a validation failure _Error holds a
        /// localized message. If the Guids are empty, or the loop is finite with a zero count, it
        /// returns false and leaves _Error empty.
        /// </summary>
        public bool AddLoopForAPI(Guid _PlaylistElemStart, Guid _PlaylistElemStop, bool _InfiniteLoop, UInt16 _CounterLoop, out string _Error)
        {
            int i = 0;
            bool ret = false;
            _Error = string.Empty;
            // Stays -1 unless the mark-in row is of type Pls and every scanned row up to the
            // mark-out has IsInGroupID equal to that row's ID. The mark-in row is checked in the
            // same pass, so its own IsInGroupID must match as well.
            int OldLoopId = -1;
            List<int> Range = null;
            PlaylistCtrlPlaylistElem PlaylistMarkIn = null;
            Guid GuidRef = Guid.NewGuid();
            PlaylistCtrlPlaylistElem PlaylistMarkOut = null;
            PlaylistCtrlPlaylistElem LastPlaylistMarkIn = null;
            try
            {
                // Opens a ticket under UInt32.MaxValue; the finally block closes the same ticket
                // with TreatOperationSucceed whenever MainPlaylist exists, even after a failed
                // check or an exception.
                m_PlaylistsXT.AddTicketOpPending(UInt32.MaxValue, "AddLoopForAPI");
                if (_PlaylistElemStart != Guid.Empty && _PlaylistElemStop != Guid.Empty && (_InfiniteLoop == true || _CounterLoop > 0))
                {
                    Range = new List<int>();
                    // The scan stops once both rows are found or an error is set, so i then
                    // indexes the row right after the last one examined; the check on the line
                    // before the else branch relies on that. A start and stop with the same Guid
                    // both match in one pass and give a one-row loop.
                    for (i = 0; i < m_PlaylistItem.PlaylistElems.Count && (PlaylistMarkIn == null || PlaylistMarkOut == null) && _Error == string.Empty; i++)
                    {
                        // Search for Mark In
                        if (m_PlaylistItem.PlaylistElems[i].Value.Guid.Value == _PlaylistElemStart)
                        {
                            PlaylistMarkIn = m_PlaylistItem.PlaylistElems[i].Value;
                            // A Pls mark-in may begin a range that covers an existing group, so
                            // its ID is kept for the group checks below.
                            if (PlaylistMarkIn.ElemType.Value == ElemPlsType.Pls)
                            {
                                OldLoopId = PlaylistMarkIn.ID.Value;
                            }
                            else if (PlaylistMarkIn.IsInGroupID.IsNull == false && PlaylistMarkIn.IsInGroupID.Value > 0) // user shouldn't be abble to do that
                            {
                                _Error = JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_LOOPS_OVERLAP");
                            }
                        }
                        if (PlaylistMarkIn != null)
                        {
                            // Check if the mark in is in a loop or not the end of one (id loop > 0)
                            if (m_PlaylistItem.PlaylistElems[i].Value.IDLoop.IsNull == false && m_PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0)
                            {
                                _Error = JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_LOOPS_OVERLAP");
                            }
                            // all the constituent of a loop sould have group id identical
                            if (m_PlaylistItem.PlaylistElems[i].Value.IsInGroupID.IsNull == true || m_PlaylistItem.PlaylistElems[i].Value.IsInGroupID.Value != OldLoopId)
                            {
                                // Once any row breaks the match, OldLoopId stays -1 for the rest
                                // of the scan, because no ID can equal -1 again.
                                OldLoopId = -1;
                            }
                            Range.Add((int)m_PlaylistItem.PlaylistElems[i].Value.IpdPosition.Value);
                        }

                        // Sear for Mark Out
                        if (m_PlaylistItem.PlaylistElems[i].Value.Guid.Value == _PlaylistElemStop)
                        {
                            PlaylistMarkOut = m_PlaylistItem.PlaylistElems[i].Value;
                        }
                    }
                    if (_Error == string.Empty)
                    {
                        if (PlaylistMarkIn == null)
                        {
                            _Error = JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_START_NOTFOUND");
                        }
                        else if (PlaylistMarkOut == null)
                        {
                            _Error = JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_STOP_NOTFOUND");
                        }
                        else if (PlaylistMarkIn.IpdPosition.Value > PlaylistMarkOut.IpdPosition.Value)
                        {
                            _Error = JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_START_STOP");
                        }
                        else if (OldLoopId != -1 && m_PlaylistItem.PlaylistElems.Count > i && m_PlaylistItem.PlaylistElems[i].Value.IsInGroupID.Value == OldLoopId) // check that no loop finish with a mark in
                        {
                            _Error = JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_LOOPS_OVERLAP");
                        }
                        else
                        {
                            // An infinite loop is sent as a count of ushort.MaxValue, and each
                            // call gets a fresh Guid.
                            if (_InfiniteLoop == true)
                            {
                                m_PlaylistsXT.AddLoop(PlaylistMarkIn, PlaylistMarkOut, ushort.MaxValue, Guid.NewGuid());
                            }
                            else
                            {
                                m_PlaylistsXT.AddLoop(PlaylistMarkIn, PlaylistMarkOut, _CounterLoop, Guid.NewGuid());
                            }
                            // Set only after AddLoop returns without an exception; an exception is
                            // logged in the catch and leaves ret false.
                            ret = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The inner try keeps an exception raised while closing the ticket from escaping
                // the method.
                try
                {
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(UInt32.MaxValue);
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Removes one loop taken from the selection after checking that the selection does not
        /// span more than one loop. An empty selection makes SelectedItems[0] throw, and the catch
        /// only logs it.
        /// </summary>
        public void RemoveLoop()
        {
            List<UInt32> LoopAlreadyRemove = null;
            List<int> SelectedItems = null;
            int FirstPosition = 0;
            bool NestedLoop = false;
            List<Guid> list_LoopsToBeDeleted = null;
            try
            {
                LoopAlreadyRemove = new List<UInt32>();
                // FirstPosition is the first entry after ReorderSelectedItems, and entries are
                // used directly as indexes into PlaylistElems.
                SelectedItems = ReorderSelectedItems(m_View.getClipListSelectedRows());
                FirstPosition = SelectedItems[0];
                // A leading Pls row carries no IDLoop to act on, so the next row is used; this
                // needs a row after it to exist.
                if (m_PlaylistItem.PlaylistElems[FirstPosition].Value.ElemType.Value == ElemPlsType.Pls)
                {
                    FirstPosition = FirstPosition + 1;
                }
                list_LoopsToBeDeleted = new List<Guid>();
                // The ElemGuid of each selected Pls row names a group whose members must be
                // removed with it.
                for (int i = 0; i < SelectedItems.Count; ++i)
                {
                    if (m_PlaylistItem.PlaylistElems[SelectedItems[i]].Value.ElemType.Value == ElemPlsType.Pls)
                    {
                        list_LoopsToBeDeleted.Add(m_PlaylistItem.PlaylistElems[SelectedItems[i]].Value.ElemGuid.Value);
                    }
                }
                // Adds every member of those groups by IpdPosition into the same index list, which
                // relies on IpdPosition matching the row index. Duplicates are skipped.
                for (int i = 0; i < m_PlaylistItem.PlaylistElems.Count; ++i)
                {
                    if ( list_LoopsToBeDeleted.Contains(m_PlaylistItem.PlaylistElems[i].Value.IsInGroupGuid.Value))
                    {
                        if (!SelectedItems.Contains((int)m_PlaylistItem.PlaylistElems[i].Value.IpdPosition.Value))
                        {
                            SelectedItems.Add((int)m_PlaylistItem.PlaylistElems[i].Value.IpdPosition.Value);
                        }
                    }
                }
                // Reordered again because rows were appended out of order.
                SelectedItems = ReorderSelectedItems(SelectedItems);
                // The first positive IDLoop seen is recorded, and any other positive IDLoop marks
                // a nested loop. Example: rows with IDLoop 3, 3, 5 stop at the third row. A
                // non-Pls row with no positive IDLoop also stops the check; Pls rows are skipped.
                for (int i = 0; i < SelectedItems.Count; ++i)
                {
                    if (m_PlaylistItem.PlaylistElems[SelectedItems[i]].Value.IDLoop.Value > 0)
                    {
                        if (LoopAlreadyRemove.Contains(m_PlaylistItem.PlaylistElems[SelectedItems[i]].Value.IDLoop.Value) == false && LoopAlreadyRemove.Count > 0)
                        {
                            NestedLoop = true;
                            break;
                        }
                        else
                        {
                            LoopAlreadyRemove.Add(m_PlaylistItem.PlaylistElems[SelectedItems[i]].Value.IDLoop.Value);
                        }
                    }
                    else if (m_PlaylistItem.PlaylistElems[SelectedItems[i]].Value.ElemType.Value != ElemPlsType.Pls)
                    {
                        NestedLoop = true;
                        break;
                    }
                }
                // On a nested or mixed selection nothing is removed; the user gets an error box
                // instead.
                if (NestedLoop == true)
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(m_View.ParentForm, JallaDex.RsxMgr.GetString("PLAYLIST_NESTED_LOOP_NOT_SUPPORTED"), JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_LOOPS_OVERLAP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Only one RemoveLoop call is made; the check above ensures all selected loop rows
                // share a single IDLoop.
                if (m_PlaylistItem.PlaylistElems[FirstPosition].Value.IDLoop.Value > 0)
                {
                    m_PlaylistsXT.RemoveLoop(m_PlaylistItem.PlaylistElems[FirstPosition].Value.ElemGuid.Value, Guid.NewGuid());
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Lets the user change the run count of the loop holding the first selected row, using the
        /// same Pls skip as RemoveLoop. The dialog opens with the row's current NbRunLoop.
        /// </summary>
        public void UpdateLoop()
        {
            int FirstPosition = 0;
            DialogResult dr = DialogResult.Cancel;
            FrmAddLoop frmAddLoop = null;
            List<int> SelectedItems = null;
            try
            {
                SelectedItems = ReorderSelectedItems(m_View.getClipListSelectedRows());
                FirstPosition = SelectedItems[0];
                if (m_PlaylistItem.PlaylistElems[FirstPosition].Value.ElemType.Value == ElemPlsType.Pls)
                {
                    FirstPosition = FirstPosition + 1;
                }
                if (m_PlaylistItem.PlaylistElems[FirstPosition].Value.IDLoop.Value > 0)
                {
                    frmAddLoop = new FrmAddLoop((int)m_PlaylistItem.PlaylistElems[FirstPosition].Value.NbRunLoop.Value);
                    frmAddLoop.StartPosition = FormStartPosition.Manual;
                    global::ScreenManager.ScreenManager.SetFormLocation(frmAddLoop, (Control)m_View);

                    // The dialog is modal and owned by the view, and UpdateLoop is sent only on OK
                    // with the count the user entered.
                    dr = frmAddLoop.ShowDialog((Control)m_View);
                    if (dr == DialogResult.OK)
                    {
                        m_PlaylistsXT.UpdateLoop(m_PlaylistItem.PlaylistElems[FirstPosition].Value.ElemGuid.Value, frmAddLoop.NbRunLoop, Guid.NewGuid());
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Runs on every path: the form is disposed if it was created, and ActivateView is
                // called even when no dialog opened or an exception occurred.
                try
                {
                    if (frmAddLoop != null)
                    {
                        frmAddLoop.Dispose();
                        frmAddLoop = null;
                    }
                    ActivateView();
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        #endregion


        #region EndCue & PostRoll
        /// <summary>
        /// Sets the end-cue menu before it opens. It is disabled when there is no player, the
        /// player is not linked to PGM, either lock type is set, or the user lacks the end-cue
        /// right.
        /// </summary>
        internal void EndCueMenuOpening()
        {
            try
            {
                if (m_PlayerControler == null ||
                    m_PlayerControler.IsLinkedToPGM == false ||
                    m_PlayerControler.LockType == LockType.LockAV ||
                    m_PlayerControler.LockType == LockType.LockRecMetadata ||
                    UserManager.CanUseEndCue == false)
                {
                    // The zone is reset only when the user holds the right, so here the menu was
                    // disabled by the player's state.
                    if (UserManager.CanUseEndCue == true)
                    {
                        m_View.ChangeStateEndCueZone(0, string.Empty);
                    }
                    m_View.DisableEndCueMenu();
                }
                else
                {
                    // The menu item is shown as on only when EndCuePls has a nonzero value; null
                    // and zero both count as off.
                    if (m_PlayerControler.InfoPlayer.EndCuePls.IsNull == true || m_PlayerControler.InfoPlayer.EndCuePls.Value == 0)
                    {
                        m_View.ChangeStateMenuEndCue(false);
                    }
                    else
                    {
                        m_View.ChangeStateMenuEndCue(true);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Works like EndCueMenuOpening but without the user-right check, and also shows the
        /// post-roll duration as a label.
        /// </summary>
        internal void PostRollMenuOpening()
        {
            try
            {
                if (m_PlayerControler == null ||
                    m_PlayerControler.IsLinkedToPGM == false ||
                    m_PlayerControler.LockType == LockType.LockAV ||
                    m_PlayerControler.LockType == LockType.LockRecMetadata)
                {
                    m_View.DisablePostRollMenu();
                }
                else
                {
                    // When post-roll is off, the stored duration is still shown if it is positive,
                    // and the label is empty otherwise.
                    if (m_PlayerControler.InfoPlayer.PostRollPls.IsNull == true || m_PlayerControler.InfoPlayer.PostRollPls.Value == 0)
                    {
                        if (m_PlayerControler.InfoPlayer.PostRollPlsDuration.Value > 0)
                        {
                            m_View.ChangeStateMenuPostRoll(false, TimeCode.TransformFieldTransitionToString((int)m_PlayerControler.InfoPlayer.PostRollPlsDuration.Value, m_PlayerControler.InfoPlayer.VideoFormatTc.Value));
                        }
                        else
                        {
                            m_View.ChangeStateMenuPostRoll(false, string.Empty);
                        }
                    }
                    else
                    {
                        // When post-roll is on, the duration is always formatted with the player's
                        // VideoFormatTc, even when it is zero.
                        m_View.ChangeStateMenuPostRoll(true, TimeCode.TransformFieldTransitionToString((int)m_PlayerControler.InfoPlayer.PostRollPlsDuration.Value, m_PlayerControler.InfoPlayer.VideoFormatTc.Value));
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        /// <summary>
        /// Returns false only if the user answers No to a confirmation. A Fill clip on a Fill
        /// player, any player type other than Fill or Key, and an exception all return true without
        /// asking.
        /// </summary>
        public bool verifyPreloadInFillAndKey(FillAndKeyType _clipType, FillAndKeyType _playerType)
        {
            bool retVal = true;
            try
            {
                if (_playerType == FillAndKeyType.Fill)
                {
                    if (_clipType == FillAndKeyType.Bkg)
                    {
                        retVal = (TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(StaticMatrixFunction.FormMatrix, JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_LOADPLONFILLCHAN"), JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                    }
                    else if (_clipType == FillAndKeyType.Key)
                    {
                        retVal = (TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(StaticMatrixFunction.FormMatrix, JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_LOADKEYPLONFILLCHAN"), JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                    }
                }
                else if (_playerType == FillAndKeyType.Key)
                {
                    if (_clipType == FillAndKeyType.Bkg)
                    {
                        retVal = (TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(StaticMatrixFunction.FormMatrix, JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_LOADPLONKEYCHAN"), JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                    }
                    else if (_clipType == FillAndKeyType.Fill)
                    {
                        retVal = (TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(StaticMatrixFunction.FormMatrix, JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_LOADFILLPLONKEYCHAN"), JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                    }
                    else if (_clipType == FillAndKeyType.Key)
                    {
                        retVal = (TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(StaticMatrixFunction.FormMatrix, JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_LOADKEYPLONKEYCHAN"), JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return retVal;
        }
        #endregion

        #region private functions

        /// <summary>
        /// Returns true, and posts an info message to the matrix when one exists, if the main
        /// playlist reports an operation in progress. A missing MainPlaylist or an exception
        /// returns false.
        /// </summary>
        private bool OperationInProgress()
        {
            try
            {
                if (m_PlaylistsXT.MainPlaylist != null && m_PlaylistsXT.MainPlaylist.OperationInProgress)
                {
                    if (StaticMatrixFunction.matrix != null)
                    {
                        StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, JallaDex.RsxMgr.GetString("PLAYLIST_OPERATION_IN_PROGESS"), UserMessageType.MessageTypeInfo, -1);
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return false;
        }
        /// <summary>
        /// Clears the pending tickets and hides the waiting icon, but only while an operation is in
        /// progress.
        /// </summary>
        public void ClearOperationPending()
        {
            try
            {
                if (m_PlaylistsXT.MainPlaylist != null && m_PlaylistsXT.MainPlaylist.OperationInProgress)
                {
                    m_PlaylistsXT.MainPlaylist.ClearTicketOpPending();
                    m_View.WaitingIconeSatusChanged(false);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Runs until the thread is aborted. While m_NeedOneRefresh is set it refreshes every 3000
        /// ms; otherwise it blocks on the event, and after waking it refreshes only if the flag is
        /// set.
        /// </summary>
        private void DoRefreshTimerThread()
        {
            try
            {
                while (true)
                {
                    if (m_NeedOneRefresh == true)
                    {
                        Thread.Sleep((500 * 6));
                    }
                    else
                    {
                        // The event is manual-reset, so it is reset here to make the next WaitOne
                        // block again.
                        m_RefreshTimerThreadManualResetEvent.WaitOne();
                        m_RefreshTimerThreadManualResetEvent.Reset();
                    }

                    try
                    {
                        if (m_NeedOneRefresh == true)
                        {
                            // Cleared before DoUpdatePl, so a request that sets it during the
                            // update keeps m_NeedOneRefresh true. Example: a request arrives
                            // mid-update; the flag stays set, and another refresh runs after the
                            // next 3000 ms sleep.
                            m_NeedSomeRefresh = false;
                            DoUpdatePl();
                            if (m_NeedSomeRefresh == false)
                            {
                                m_NeedOneRefresh = false;
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        break;
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Shows the nested-loop dialog over the parent form and maps its result to MyDialogResult.
        /// Cancel is returned if an exception occurs.
        /// </summary>
        private MyDialogResult I_ShowNestedLoopWindow(bool _MultipleInsert)
        {
            NestedLoop FrmNestedLoop = null;
            MyDialogResult DialogRes = MyDialogResult.Cancel;
            DialogResult dr = DialogResult.Cancel;
            try
            {
                FrmNestedLoop = new NestedLoop(_MultipleInsert);
                FrmNestedLoop.StartPosition = FormStartPosition.Manual;
                global::ScreenManager.ScreenManager.SetFormLocation(FrmNestedLoop, m_View.ParentForm);

                dr = FrmNestedLoop.ShowDialog(m_View.ParentForm);
                // Relies on MyDialogResult values lining up with DialogResult for the cast.
                DialogRes = (MyDialogResult)dr;
                // OK together with the YesToAll choice becomes YesToAll, so a caller can apply the
                // answer to later inserts too.
                if (DialogRes == MyDialogResult.OK && FrmNestedLoop.YesToAll)
                {
                    DialogRes = MyDialogResult.YesToAll;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (FrmNestedLoop != null)
                    {
                        FrmNestedLoop.Dispose();
                        FrmNestedLoop = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return DialogRes;
        }

        /// <summary>
        /// Delegates to the view. Cancel is returned on an exception, so a caller testing for Yes
        /// treats a failure as a refusal.
        /// </summary>
        private DialogResult I_ShowYesNoMessageBox(string _text, string _caption)
        {
            DialogResult ret = DialogResult.Cancel;
            try
            {
                ret = m_View.MessageBoxYesNo(_text,
                            _caption,
                            MessageBoxButtons.YesNo);
            }
            catch (Exception bigError)
            {
                CLog.Log.AddException(m_LogType, bigError);
            }
            return ret;
        }
        #endregion
    }
    #endregion
}
