#define DEBUG_EVENTS

using CommandEnum = CAVSP.IpClientPlaylistNotify;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using IpdDataObject;
using CAVSP;
using System.Windows.Forms;
using UndoManager;
using System.Runtime.InteropServices;
using ErrorManager;
using DragDropManager;
using CIpRemoteCom;
using Log;
using TORVOLINMessageBox;
using ControlPanel;

using RenlaNix;

namespace PlaylistControler
{
    public partial class PlaylistXT
    {
        public void Event_ClipListNotifyDataReceived(object sender, EventArgs e)
        {
            try
            {

                RenlaNix.CEventData param = (RenlaNix.CEventData)e;

                CAVSP.CMsgInfo msg_info = (CAVSP.CMsgInfo)((object[])param.objParameters)[0];
                // CAVSP should sent this information to be able to avoid keeping the sender information in objParameters
                Log.CLog.Log.AddLog(221, PlaylistXTGuid.ToString() + " EVENT RECEIVED");

                int playlistID = 0;
                int playlistElemId = 0;
                uint ticket = 0;


                // Modify
                if (param.intCommande == (int)CommandEnum.CMD_PL_UPDATED_V1)
                {
                    ticket = ((CMsgInfo)(((object[])param.objParameters)[0])).Ticket;
                    int _playlistID = (int)((object[])((object[])param.objParameters)[1])[0];
                    if (m_PlaylistItem != null && m_PlaylistItem.ID.Value == _playlistID)
                    {

#if DEBUG_EVENTS
                        Log.CLog.Log.AddLog(221, PlaylistXTGuid.ToString() + " CMD_PL_UPDATED_V1 PLID : " + _playlistID.ToString() + " # ticket : " + ticket.ToString() +
                             " --- (from machine " + (CConnection.MachineGuidFromPseudoGuid(msg_info.MachineID)) +
                            " app " + (CIpRemoteCom.SocketStaticType)msg_info.ApplicationID + ")");
#endif
                        m_ManualResetEventPlaylistUpdate.Set();
                    }
                }
                else if (param.intCommande == (int)CommandEnum.CMD_PL_OFFLINE_UPDATED_V1)
                {
                    playlistElemId = (int)((object[])((object[])param.objParameters)[1])[0];
                    if (m_AVSP.MyMachineID != msg_info.MachineID || m_AVSP.IpRemoteCom.MyCurrentSocketStatic != msg_info.ApplicationID)
                    {
                        if (m_PlaylistItem != null && m_PlaylistItem.ID.Value == playlistElemId)
                        {
#if DEBUG_EVENTS
                            Log.CLog.Log.AddLog(221, "CMD_PL_OFFLINE_UPDATED_V1 # _PlaylistElemID : " + playlistElemId.ToString() +
                                " --- (from machine " + (CConnection.MachineGuidFromPseudoGuid(msg_info.MachineID)) +
                            " app " + (CIpRemoteCom.SocketStaticType)msg_info.ApplicationID + ")");
#endif
                            m_ManualResetEventPlaylistUpdate.Set();
                        }
                    }
                    else
                    {
                        if (m_PlaylistItem != null && m_PlaylistItem.ID.Value == playlistElemId)
                            Log.CLog.Log.AddLog(221, "CMD_PL_OFFLINE_UPDATED_V1 # _PlaylistElemID : " + playlistElemId.ToString() + " but from me -> not reload");
                    }
                }
                else if (param.intCommande == (int)CommandEnum.CMD_PL_ELEM_UPDATED_ITERATIVE_V1)
                {
                }
                else if (param.intCommande == (int)CommandEnum.CMD_CLIP_PROGRESS_UPDATED_V1)
                {
                    byte clipMode = (byte)((object[])((object[])param.objParameters)[1])[0];
                    byte clipProgress = (byte)((object[])((object[])param.objParameters)[1])[1];
                    uint ticketClip = (uint)((object[])((object[])param.objParameters)[1])[2];
                    if ((ticketClip == m_MakeOnlineticket || m_MakeOnlineticketForCopy == ticketClip) && (m_CommandSentFromPlaylistPanel && eMakeOnlineProgressing != null))
                    {
                        CPlaylistControler.doBeginInvoke(eMakeOnlineProgressing, new object[] { clipMode });
                    }
                }

                // Make Online Event
                else if (param.intCommande == (int)CommandEnum.CMD_PL_MADE_ONLINE_V1)
                {
                    uint ticketMakeonline = (uint)((object[])((object[])param.objParameters)[1])[2];
                    int newClipID = (int)((object[])((object[])param.objParameters)[1])[0];
                    int playlistIDMakeOnline = (int)((object[])((object[])param.objParameters)[1])[1];
                    bool forceReload = (bool)((object[])((object[])param.objParameters)[1])[3];
                    if (m_CommandSentFromPlaylistPanel && m_PlaylistItem != null && m_PlaylistItem.ID.Value == playlistIDMakeOnline)
                    {
                        if (m_MakeOnlineticket == ticketMakeonline || forceReload)
                        {
                            m_undoManager.Reset();
                            LinkToPlaylist((int)newClipID, -1, -1);
                            if (m_MakeOnlineticket > 0)
                            {
                                m_MakeOnlineticket = 0;
                            }
                            if (m_MakeOnlineticketForCopy > 0)
                            {
                                m_MakeOnlineticketForCopy = 0;
                            }
                            ForceResendEvents();     // Refresh PPMs view  PPM when there is : Detach, copy, make-online

                            if (ePlaylistIDChanged != null)
                                CPlaylistControler.doBeginInvoke(ePlaylistIDChanged, new object[] { m_PlaylistItem.Clone(), playlistIDMakeOnline });

                            if (eUpdateMagicManager != null)
                                CPlaylistControler.doBeginInvoke(eUpdateMagicManager, new object[] { newClipID });

                            if (m_CallBackRecue != null)
                            {
                                m_CallBackRecue(0);
                                m_CallBackRecue = null;
                            }
                        }

                        if (m_MakeOnlineticketForCopy == ticketMakeonline)
                        {
                            m_MakeOnlineticketForCopy = 0;

                            if (ePlaylistCopiedChanged != null)
                                CPlaylistControler.doBeginInvoke(ePlaylistCopiedChanged, new object[] { newClipID, playlistIDMakeOnline });
                        }
                    }
                    else if (m_PlaylistItem != null && IsPlaylistGangedToMe(newClipID))
                    {
                        if (eUpdateMagicManager != null)
                            CPlaylistControler.doBeginInvoke(eUpdateMagicManager, new object[] { m_PlaylistItem.ID.Value });
                    }

                    if (!m_CommandSentFromPlaylistPanel)
                    {
                        m_CommandSentFromPlaylistPanel = true;
                    }
                }

                // Delete event
                else if (param.intCommande == (int)CommandEnum.CMD_PL_DELETED_V1 ||
                         param.intCommande == (int)CommandEnum.CMD_PL_DELETED_V1_CV)
                {
                    bool forceNoReloadpb = false;
                    playlistID = (int)((object[])((object[])param.objParameters)[1])[0];

#if DEBUG_EVENTS
                    Log.CLog.Log.AddLog(221, "CMD_PL_DELETED_V1 # _PlaylistElemID : " + playlistID.ToString() +
                        " --- (from machine " + (CConnection.MachineGuidFromPseudoGuid(msg_info.MachineID)) +
                        " app " + (CIpRemoteCom.SocketStaticType)msg_info.ApplicationID + ")");
#endif
                    if (param.intCommande == (int)CommandEnum.CMD_PL_DELETED_V1)
                    {
                        forceNoReloadpb = (bool)((object[])((object[])param.objParameters)[1])[3];
                    }

                    if (m_PlaylistItem != null && m_PlaylistItem.ID.Value == playlistID && !forceNoReloadpb)
                    {
                        CPlaylistControler.doBeginInvoke(ePlaylistDeleted, new object[0]);
                        Unlink();
                    }
                }

                // Element Modified
                else if (param.intCommande == (int)CommandEnum.CMD_PL_ELEM_UPDATED_V1)
                {
                    playlistElemId = (int)((object[])((object[])param.objParameters)[1])[0];
                    uint ticketlocal = (uint)((object[])((object[])param.objParameters)[1])[2];

                    if (ticketlocal != 0)
                    {
                        Log.CLog.Log.AddLog(221, PlaylistXTGuid.ToString() + " CMD_PL_ELEM_UPDATED_V1 elemID : " + playlistElemId.ToString() + " # ticket : " + ticketlocal.ToString());
                    }


                    if (PlaylistElem.GetPLIDByID(playlistElemId) == m_PlaylistItem.ID.Value)
                    {
                        if (!m_ListTicketReceived.Contains(ticketlocal))
                        {
                            m_ListTicketReceived.Add(ticketlocal);
                        }

                        Log.CLog.Log.AddLog(221, PlaylistXTGuid.ToString() + " CMD_PL_ELEM_UPDATED_V1 elemID : " + playlistElemId.ToString() + " # ticket : " + ticketlocal.ToString() +
                                " --- (from machine " + (CConnection.MachineGuidFromPseudoGuid(msg_info.MachineID)) +
                                " app " + (CIpRemoteCom.SocketStaticType)msg_info.ApplicationID + ")");

                        if (m_PlaylistItem != null && m_IsAPIController && m_PlaylistElemUpdatedHandler != null && PlaylistElem.GetPLIDByID(playlistElemId) == m_PlaylistItem.ID.Value)
                        {
                            CPlaylistControler.doBeginInvoke(m_PlaylistElemUpdatedHandler, new object[] { m_PlaylistItem.ID.Value, playlistElemId });
                        }

                        TreatOperationSucceed(ticketlocal);
                    }
                }
                // Make Online failed
                else if (param.intCommande == (int)CommandEnum.CMD_PL_MAKE_ONLINE_FAILED_V1)
                {
                    int playlistIDFailed = (int)((object[])((object[])param.objParameters)[1])[2];
                    int errorCode = (int)((object[])((object[])param.objParameters)[1])[0];
                    if (m_CommandSentFromPlaylistPanel && m_PlaylistItem != null && m_PlaylistItem.ID.Value == playlistIDFailed)
                    {
                        m_CallBackRecue = null;
                        if (eMakeOnlineFailed != null)
                        {
                            CPlaylistControler.doBeginInvoke(eMakeOnlineFailed, new object[] { m_PlaylistItem, ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode(errorCode) });
                        }
                    }
                }
                // INSERT
                else if (param.intCommande == (int)CommandEnum.CMD_PL_ELEM_INSERTED_V1)
                {
                    playlistID = (int)((object[])((object[])param.objParameters)[1])[0];               // playlistID
                    ticket = (uint)((object[])((object[])param.objParameters)[1])[2];                   // ticket
                    int newElemId = (int)((object[])((object[])param.objParameters)[1])[3];                 // newElemId

                    if (m_PlaylistItem != null && m_PlaylistItem.ID.Value == playlistID)
                    {
                        Log.CLog.Log.AddLog(221, PlaylistXTGuid.ToString() + " CMD_PL_ELEM_INSERTED_V1 playlistid : " + playlistID.ToString() + " newElemId " + newElemId + " # ticket : " + ticket.ToString() +
                             " --- (from machine " + (CConnection.MachineGuidFromPseudoGuid(msg_info.MachineID)) +
                            " app " + (CIpRemoteCom.SocketStaticType)msg_info.ApplicationID + ")");

                        if (!m_ListTicketReceived.Contains(ticket))
                        {
                            m_ListTicketReceived.Add(ticket);
                        }

                        TreatOperationSucceed(ticket);

                        if (m_PlaylistElemInsertedHandler != null)
                        {
                            CPlaylistControler.doBeginInvoke(m_PlaylistElemInsertedHandler, new object[] { playlistID, newElemId });
                        }
                    }
                }
                // DELETE
                else if (param.intCommande == (int)CommandEnum.CMD_PL_ELEM_DELETED_V1)
                {
                    playlistID = (int)((object[])((object[])param.objParameters)[1])[0];
                    ticket = (uint)(int)((object[])((object[])param.objParameters)[1])[1];
                    int[] playlistElemIdList = (int[])((object[])((object[])param.objParameters)[1])[2];
                    Guid[] playlistElemGuidList = (Guid[])((object[])((object[])param.objParameters)[1])[3];

                    if (m_PlaylistItem != null && m_PlaylistItem.ID.Value == playlistID)
                    {
                        Log.CLog.Log.AddLog(221, PlaylistXTGuid.ToString() + " CMD_PL_ELEM_DELETED_V1 ticket : " + ticket.ToString() +
                             " --- (from machine " + (CConnection.MachineGuidFromPseudoGuid(msg_info.MachineID)) +
                            " app " + (CIpRemoteCom.SocketStaticType)msg_info.ApplicationID + ")");

                        if (!m_ListTicketReceived.Contains(ticket))
                        {
                            m_ListTicketReceived.Add(ticket);
                        }

                        if (ePlaylistElemDeleted != null)
                        {
                            for (int i = 0; i < playlistElemGuidList.Length && i < playlistElemIdList.Length; i++)
                            {
                                CPlaylistControler.doBeginInvoke(ePlaylistElemDeleted, new object[] { m_PlaylistItem.ID.Value, playlistElemIdList[i], playlistElemGuidList[i] });
                            }
                        }

                        TreatOperationSucceed(ticket);
                    }
                }
                    // MOVE event
                else if (param.intCommande == (int)CommandEnum.CMD_PL_ELEM_MOVED_V1)
                {
                    ticket = (uint)((object[])((object[])param.objParameters)[1])[0];
                    playlistID = (int)((object[])((object[])param.objParameters)[1])[1];

                    if (IsLinkedToPlaylist && m_PlaylistItem.ID.Value == playlistID)
                    {
                        Log.CLog.Log.AddLog(221, PlaylistXTGuid.ToString() + " CMD_PL_ELEM_MOVED_V1 PL : " + playlistID.ToString() + " # ticket : " + ticket.ToString() +
                            " --- (from machine " + (CConnection.MachineGuidFromPseudoGuid(msg_info.MachineID)) +
                            " app " + (CIpRemoteCom.SocketStaticType)msg_info.ApplicationID + ")");

                        if (!m_ListTicketReceived.Contains(ticket))
                        {
                            m_ListTicketReceived.Add(ticket);
                        }
                        TreatOperationSucceed(ticket);

                        if (ePlaylistElemMoved != null)
                        {
                            CPlaylistControler.doBeginInvoke(ePlaylistElemMoved, new object[] { m_PlaylistItem.ID.Value });
                        }
                    }
                }

                // GROUP/UNGROUP event 
                else if (param.intCommande == (int)CommandEnum.CMD_PL_ELEM_GROUPED_V1)
                {
                    ticket = (uint)((object[])((object[])param.objParameters)[1])[0];
                    playlistID = (int)((object[])((object[])param.objParameters)[1])[1];
                    Guid firstElemGuid = (Guid)((object[])((object[])param.objParameters)[1])[2];
                    Guid elemGuid = (Guid)((object[])((object[])param.objParameters)[1])[3];
                    Guid elemGuidWithoutUndoPb = (Guid)((object[])((object[])param.objParameters)[1])[4];

                    if (IsLinkedToPlaylist && m_PlaylistItem.ID.Value == playlistID)
                    {
                        Log.CLog.Log.AddLog(221, PlaylistXTGuid.ToString() + " CMD_PL_ELEM_GROUPED_V1 PL : " + playlistID.ToString() + " # ticket : " + ticket.ToString() +
                            " --- (from machine " + (CConnection.MachineGuidFromPseudoGuid(msg_info.MachineID)) +
                            " app " + (CIpRemoteCom.SocketStaticType)msg_info.ApplicationID + ")");

                        if (!m_ListTicketReceived.Contains(ticket))
                        {
                            m_ListTicketReceived.Add(ticket);
                        }
                        TreatOperationSucceed(ticket);

                        if (m_PlaylistElemGroupedHandler != null)
                        {
                            CPlaylistControler.doBeginInvoke(m_PlaylistElemGroupedHandler, new object[] { m_PlaylistItem.ID.Value, firstElemGuid, elemGuid, elemGuidWithoutUndoPb });
                        }
                    }
                }

                else if (param.intCommande == (int)CommandEnum.CMD_PL_OPERATION_FAILED)
                {
                    ticket = (uint)((object[])((object[])param.objParameters)[1])[2];
                    if (ticket != 0)
                    {
                        Log.CLog.Log.AddLog(221, PlaylistXTGuid.ToString() + " CMD_PL_OPERATION_FAILED # ticket : " + ticket.ToString());
                    }

                    if (!m_ListTicketReceived.Contains(ticket))
                    {
                        m_ListTicketReceived.Add(ticket);
                    }

                    ushort resultat = (ushort)((object[])((object[])param.objParameters)[1])[3];

                    TreatOperationSucceed(ticket);

                    if (resultat != (int)errs.CUTTING_IN_PROGRESS && resultat != (int)errs.PROTECTED_PLAYLIST) //Ne pas afficher ce message CUTTING_IN_PROGRESS, il a été affiché à la sélection
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(null, //Voir erreur sur la ppm.
                                                    "PLAYLIST_ERROR_PLAYLISTERROR",
                                                    (int)resultat);
                    }

                }
                else if (param.intCommande == (int)CommandEnum.CMD_PL_ELEM_UPDATED_V2)
                {
                    if (m_RefreshThumbnails && m_PlaylistItem != null)
                    {
                        int elemId = (int)((object[])((object[])param.objParameters)[1])[0];
                        uint modifiedMask = (uint)((object[])((object[])param.objParameters)[1])[2];

                        for (int i = 0; i < m_PlaylistItem.PlaylistElems.Count; i++)
                        {
                            if (((PlaylistElem)((DataPrimitif<PlaylistCtrlPlaylistElem>)m_PlaylistItem.PlaylistElems[i]).Value).ID.Value == elemId)
                            {
                                m_ManualResetEventPlaylistUpdate.Set();
                                break;
                            }
                        }
                    }
                }
                else if (param.intCommande == (int)CommandEnum.CMD_PL_MOVED_V1)
                {
                    int plID = (int)((object[])((object[])param.objParameters)[1])[0];
                    int ticketCV = (int)((object[])((object[])param.objParameters)[1])[2];
                    int nbElements = (int)((object[])((object[])param.objParameters)[1])[3];
                    int index = (int)((object[])((object[])param.objParameters)[1])[4];
                    int more = (int)((object[])((object[])param.objParameters)[1])[5];
                    Log.CLog.Log.AddLog(221, "CMD_PL_MOVED_V1 # plId : " + plID.ToString());
                    if (m_PlaylistItem != null && m_PlaylistItem.ID.Value == plID && nbElements > 0 && more == 0)//Received last
                    {
                        LoadPlaylist(-1, -1, false);
                        CPlaylistControler.doBeginInvoke(m_PlaylistMoveToOfflineHandler, new object[] { m_PlaylistItem.ID.Value });
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException((int)m_LogType, exc);
            }
        }

        public void AddPendingOperation(PlaylistCommand _cmd)
        {
            try
            {
                if (!(_cmd is SendPostProcessCommand && m_IsAPIController))
                {
                    lock (m_PendingOperationToExecute)
                    {
                        m_PendingOperationToExecute.Add(_cmd);
                        Log.CLog.Log.AddLog(222, "Add PendingOperation " + _cmd.ToString());
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException((int)m_LogType, exc);
            }
        }

        internal void ExecutePendingOperations()
        {
            try
            {
                lock (m_PendingOperationToExecute)
                {
                    Log.CLog.Log.AddLog(222, "ExecutePendingOperations COUNT : " + ((int)m_PendingOperationToExecute.Count) + " from " + Environment.StackTrace.ToString());

                    if (m_OperationPendingTickets.Count == 0)
                    {
                        try
                        {
                            AddTicketOpPending(uint.MaxValue, "From Execute Pending Operations");
                            List<InsertCommentCommand> listInsertCommentCommand = new List<InsertCommentCommand>();
                            for (int i = m_PendingOperationToExecute.Count - 1; i >= 0; --i)
                            {
                                int nbCmdOtherThanPostProcess = 0;
                                for (int j = 0; j < m_PendingOperationToExecute.Count; j++)
                                {
                                    if (!(m_PendingOperationToExecute[j] is SendPostProcessCommand))
                                    {
                                        ++nbCmdOtherThanPostProcess;
                                    }
                                }
                                if (nbCmdOtherThanPostProcess == 1 || (m_PendingOperationToExecute.Count + listInsertCommentCommand.Count == 1)) // Si on a plus qu'une commande dans la playlist, on refresh
                                {
                                    m_RefreshHasBeenMadeAfterOperationPending = false;
                                }
                                if (m_PendingOperationToExecute[i] is InsertCommentCommand)
                                {
                                    PlaylistCommand pc = m_PendingOperationToExecute[i];
                                    m_PendingOperationToExecute.RemoveAt(i);
                                    listInsertCommentCommand.Add((InsertCommentCommand)pc);
                                    Log.CLog.Log.AddLog(222, String.Format("ExecutePendingOperations: {0}", pc.ToString()));
                                }
                            }

                            List<InsertCommentCommand> listSortedInsertCommentCommand = new List<InsertCommentCommand>();
                            InsertCommentCommand tmpElem = null;
                            while (listInsertCommentCommand.Count > 0)
                            {
                                tmpElem = null;
                                for (int i = 0; i < listInsertCommentCommand.Count; i++)
                                {
                                    if (i == 0)
                                    {
                                        tmpElem = listInsertCommentCommand[i];
                                    }
                                    else if (listInsertCommentCommand[i].PlaylistElem.IpdPosition.Value > tmpElem.PlaylistElem.IpdPosition.Value)
                                    {
                                        tmpElem = listInsertCommentCommand[i];
                                    }
                                }
                                if (tmpElem != null)
                                {
                                    listInsertCommentCommand.Remove(tmpElem);
                                    listSortedInsertCommentCommand.Add(tmpElem);
                                }
                            }

                            for (int i = 0; i < listSortedInsertCommentCommand.Count; --i, ++i)
                            {
                                int nbCmdOtherThanPostProcess = 0;
                                for (int j = 0; j < m_PendingOperationToExecute.Count; j++)
                                {
                                    if (!(m_PendingOperationToExecute[j] is SendPostProcessCommand))
                                    {
                                        ++nbCmdOtherThanPostProcess;
                                    }
                                }
                                if (nbCmdOtherThanPostProcess == 1 || (m_PendingOperationToExecute.Count + listSortedInsertCommentCommand.Count == 1)) // Si on a plus qu'une commande dans la playlist, on refresh
                                {
                                    m_RefreshHasBeenMadeAfterOperationPending = false;
                                }
                                for (int k = 0; k < m_PendingOperationToExecute.Count; k++)
                                {
                                    if (m_PendingOperationToExecute[k] is GroupCommand && listSortedInsertCommentCommand[i].RelativeElemGuid == ((GroupCommand)m_PendingOperationToExecute[k]).ElemGuid)
                                    {
                                        listSortedInsertCommentCommand[i].RelativeElemGuid = ((GroupCommand)m_PendingOperationToExecute[k]).FirstElemGuid;
                                    }
                                }
                                listSortedInsertCommentCommand[i].Execute();
                                listSortedInsertCommentCommand.RemoveAt(i);
                            }

                            List<MoveElemsCommand> listMoveCommentCommand = new List<MoveElemsCommand>();
                            for (int i = m_PendingOperationToExecute.Count - 1; i >= 0; --i)
                            {
                                if (m_PendingOperationToExecute[i] is MoveElemsCommand && ((MoveElemsCommand)m_PendingOperationToExecute[i]).IsUndoMoveCommentOnly)
                                {
                                    PlaylistCommand pc = m_PendingOperationToExecute[i];
                                    m_PendingOperationToExecute.RemoveAt(i);
                                    listMoveCommentCommand.Add((MoveElemsCommand)pc);
                                    Log.CLog.Log.AddLog(222, String.Format("ExecutePendingOperations: {0}", pc.ToString()));
                                }
                            }

                            List<MoveElemsCommand> listSortedMoveCommentCommand = new List<MoveElemsCommand>();
                            MoveElemsCommand tmpElemMove = null;
                            while (listMoveCommentCommand.Count > 0)
                            {
                                tmpElemMove = null;
                                for (int i = 0; i < listMoveCommentCommand.Count; i++)
                                {
                                    if (i == 0)
                                    {
                                        tmpElemMove = listMoveCommentCommand[i];
                                    }
                                    else if (listMoveCommentCommand[i].ElemToMove.IpdPosition.Value > tmpElemMove.ElemToMove.IpdPosition.Value)
                                    {
                                        tmpElemMove = listMoveCommentCommand[i];
                                    }
                                }
                                if (tmpElemMove != null)
                                {
                                    listMoveCommentCommand.Remove(tmpElemMove);
                                    listSortedMoveCommentCommand.Add(tmpElemMove);
                                }
                            }

                            for (int i = 0; i < listSortedMoveCommentCommand.Count; --i, ++i)
                            {
                                listSortedMoveCommentCommand[i].Execute();
                                listSortedMoveCommentCommand.RemoveAt(i);
                            }

                            for (int i = 0; i < m_PendingOperationToExecute.Count; ++i)
                            {
                                int nbCmdOtherThanPostProcess = 0;
                                for (int j = 0; j < m_PendingOperationToExecute.Count; j++)
                                {
                                    if (!(m_PendingOperationToExecute[j] is SendPostProcessCommand))
                                    {
                                        ++nbCmdOtherThanPostProcess;
                                    }
                                }
                                if (nbCmdOtherThanPostProcess == 1 || m_PendingOperationToExecute.Count == 1) // Si on a plus qu'une commande dans la playlist, on refresh
                                {
                                    m_RefreshHasBeenMadeAfterOperationPending = false;
                                }
                                PlaylistCommand pc = m_PendingOperationToExecute[i];
                                m_PendingOperationToExecute.RemoveAt(i);
                                i--;
                                Log.CLog.Log.AddLog(222, String.Format("ExecutePendingOperations: {0}", pc.ToString()));
                                pc.Execute();
                            }
                            m_OperationPendingInProgress = false;
                        }
                        catch (Exception exc)
                        {
                            Log.CLog.Log.AddException((int)m_LogType, exc);
                        }
                        finally
                        {
                            try
                            {
                                TreatOperationSucceed(uint.MaxValue);
                            }
                            catch (Exception exc)
                            {
                                Log.CLog.Log.AddException((int)m_LogType, exc);
                            }
                        }
                    }

                    else
                    {
                        Log.CLog.Log.AddLog(222, "ExecutePendingOperations m_OperationPendingTickets.Count != 0 " + m_PendingOperationToExecute.Count);

                        foreach (KeyValuePair<uint, OperationDataInProgress> kv in m_OperationPendingTickets)
                        {
                            Log.CLog.Log.AddLog(222, PlaylistXTGuid.ToString() + " ExecutePendingOperations m_OperationPendingTickets[i] :  # " + kv.Value.ToString() + " # " + kv.Value.GuidValue.ToString() + " # " + kv.Value.Description + " # " + kv.Value.ExtraInformation + " # " + kv.Value.ExtraInformation2 + " # " + (DateTime.Now - kv.Value.InsertTime).TotalMilliseconds + " ms");
                        }

                    }

                    if (m_PendingOperationToExecute.Count == 0 && eNoMoreOperationToExecute != null)
                    {
                        eNoMoreOperationToExecute(m_PlaylistItem);
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException((int)m_LogType, exc);
            }
        }

        public void TreatOperationSucceed(uint _Ticket)
        {
            TreatOperationSucceed(_Ticket, false);
        }
    }
}
