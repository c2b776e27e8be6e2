/*
 * Runs a background loop that takes server notifications about sequences on storage from a shared
 * queue. It brings the local editing engine, undo history, pending-command lists, database rows
 * and window up to date with them. Each queued CEventData is dispatched on intCommande to an
 * inline handler that unpacks a boxed payload array, and most handlers act only when the storage
 * serial and sequence number match the loaded sequence. Tickets tie notifications to local
 * commands held in m_undoManager, m_CmdWaitingProcess or m_CmdNotInUndoMgr. Some handlers depend
 * on fields set by earlier ones: storage-created numbers, update checksums and E2A pull flags.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using IpdDataObject;
using IpdDataObject.Classes;
using TleDataClasses;
using CLog = Log.CLog;
using CAVSP;
using RenlaNix;
using ErrorManager;
using UserManager;
using TimeLineObjects;
using System.Data.Odbc;
using TimeLineObjects.Commands;
using MetadataII;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.Design;
using BinManager;
using ScreenManager;
using IPClipManager;
using IpdContextMenu;
using StatusPollingII;
using TimeLinePlayer;
using Locators;
using LanlaVo;
using RecorderControler;
using PlayerControler;
using JalreDor;


using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine
{
    public partial class TimeLineController : TleDataClasses.ITimeLineController, ITimelineControllerDialog,IChannelView
    {
        /// <summary>
        /// Worker loop that drains the notification queue forever; every notification is a
        /// CEventData whose intCommande selects the handler and whose objParameters[1] holds the
        /// payload array, each slot cast to the exact boxed type the handler expects. A cast that
        /// does not match throws, is logged by the outer catch, and drops the rest of that pass
        /// without stopping the thread.
        /// </summary>
        public void DoWorkTimeLineNotify()
        {
            // Never exits; the try sits inside the loop so one bad notification cannot end the
            // worker.
            while (true)
            {
                // If a handler throws, the items still queued stay in the queue. The next turn
                // sees a non-zero count, skips the wait and carries on draining from the item
                // after the one that failed.
                try
                {
                    // Only waits when the queue is empty; the 250 ms timeout bounds the wait even
                    // if the event is never signalled, so the queue is polled at least four times
                    // a second.
                    if (m_AVSPEventQueue.Count == 0)
                    {
                        // The return value is ignored, so a signal and a timeout both fall through
                        // to the drain loop below, which does nothing while the queue is still
                        // empty. Whoever sets this event ends the wait early instead of after the
                        // full 250 ms.
                        m_ManualResetDequeueAVSPEvent.WaitOne(250, true);
                    }
                    // Drains everything queued before waiting again. A "continue" inside a handler
                    // skips to the next queued item, not to the wait.
                    while (m_AVSPEventQueue.Count != 0)
                        {
                            // The dequeued item is held as object and is cast to CEventData only
                            // after the null check below.
                            object o;
                            // Null entries are dequeued and skipped silently.
                            o = m_AVSPEventQueue.Dequeue();
                            // data is assigned only inside the null check, and every handler below
                            // reads it, so none of them runs for a null entry.
                            CEventData data;
                            if (o != null)
                            {
                                // A queued item of any other type makes this cast throw. The outer
                                // catch logs it, and the item is gone because it was already
                                // dequeued.
                                data = (CEventData)o;
                                // Clip inserted on a track of a sequence. Payload: storage serial,
                                // sequence number, insert position in IRQ units, element SQL id,
                                // track, ticket.
                                if (data.intCommande == 3)
                                {
                                    #region
                                    // Payload slots are unboxed to exact types, so a slot holding,
                                    // for example, a boxed int where ushort is written here throws
                                    // instead of converting. Slot 0 is a serial-number wrapper
                                    // object that is compared below through its SerialNum.Value.
                                    IpdDataObject.LsmSerialNum stLSM = (IpdDataObject.LsmSerialNum)((Object[])((Object[])data.objParameters)[1])[0];
                                    ushort numTimeLine = (ushort)((Object[])((Object[])data.objParameters)[1])[1];
                                    uint irqIn = (uint)((Object[])((Object[])data.objParameters)[1])[2];
                                    Int32 ipElemSQLID = (Int32)((Object[])((Object[])data.objParameters)[1])[3];
                                    ushort track = (ushort)((Object[])((Object[])data.objParameters)[1])[4];
                                    uint ticket = (uint)((Object[])((Object[])data.objParameters)[1])[5];
                                    // Ignored unless the notification targets the sequence loaded
                                    // right now, matched on both storage serial and sequence
                                    // number.
                                    if (model.TimeLine != null && model.TimeLine.LsmSerialNum.Value == stLSM.SerialNum.Value && model.TimeLine.LsmTimeLineNum.Value == numTimeLine)
                                    {
                                        // The trace is written before any command lookup, so every
                                        // insert for the loaded sequence is listed, even one with
                                        // no matching command.
                                        populateNotificationsList("Received Event_TimeLineNotify - CMD_ELEM_INSERTED_V1 - " + "irqIn : " + irqIn + " ipElemSQLID : " + ipElemSQLID + " track : " + track);

                                        // The ticket links the notification to the local command
                                        // that caused it; the undo history is searched first, then
                                        // commands kept outside it.
                                        TimeLineCommand cmdbackup = (TimeLineCommand)m_undoManager.getCommandBasedOnTicket(ticket);
                                        // A command found in undo history is used as is, even if a
                                        // command with the same ticket also sits in
                                        // m_CmdNotInUndoMgr.
                                        if (cmdbackup == null)
                                        {
                                            // getCommandFromTicket needs this out parameter, but
                                            // its value is not read here.
                                            int indexInCmdNotInUndo = 0;
                                            // When neither list holds the ticket, cmdbackup stays
                                            // null. Both branches below test its type, so the
                                            // notification then leaves only the trace above.
                                            cmdbackup = getCommandFromTicket(m_CmdNotInUndoMgr, ticket, out indexInCmdNotInUndo);
                                        }

                                        // Replace branch: the server has placed the replacing
                                        // clip, and the local element must be brought in line with
                                        // what the server stored.
                                        if (cmdbackup != null && cmdbackup is ReplaceCommand)
                                        {
                                            //cas du replace
                                            //il faut mettre l'élément a jour dans la sequence avec les informations renvoyée par le serveur.
                                            //une commande doit exister en undo avec le ticket correspondant

                                            if (m_FirstInfoReplaceReceived == false)
                                            {
                                                // Only the first replace notification pays this
                                                // one-second delay, presumably so the server's
                                                // database rows exist before they are read; the flag
                                                // is not reset here, so later replaces skip it.
                                                System.Threading.Thread.Sleep(1000);
                                                // The flag is set only after the pause. Nothing in
                                                // this method clears it, so later replace
                                                // notifications, even in the same pass, do not pause
                                                // again.
                                                m_FirstInfoReplaceReceived = true;
                                            }

                                            // Reloads the inserted element from the database;
                                            // black fillers and missing rows are skipped entirely.
                                            IpdDataObject.TimelineElem toReplace = TimeLineDBManager.TimeLineDBMgr.getElem(model.TimeLine, ipElemSQLID, m_ipdconnectionAVSP);
                                            // getElem is given the loaded sequence, the SQL id
                                            // from the notification and the AVSP connection. A
                                            // null result, or an element with Black set, ends
                                            // handling of this notification without touching the
                                            // engine.
                                            if (toReplace != null && !toReplace.Black.Value)
                                            {
                                                //si l'elem est en mode out point il faut remettre le track au bon numero.
                                                toReplace.Track.LsmTimeLineNum.Value = (ushort)model.TimeLine.LsmTimeLineNum.Value;
                                                //récupére les inofrmation du tag 
                                                TimeLineDBManager.TimeLineDBMgr.getTagInfoForElem(toReplace, model.TimeLine.LsmSerialNum.Value, m_ipdconnectionAVSP.pIpRemoteDb);

                                                // Always true here since the enclosing branch
                                                // already checked it; only logs.
                                                if (cmdbackup != null && cmdbackup is ReplaceCommand)
                                                {
                                                    Log.CLog.Log.AddLog(m_LogType, "Received insert in replace Mode");
                                                }

                                                // Outside replace mode the element is only logged;
                                                // the sequence is not changed.
                                                if (((TimeLine_Engine.TleController)m_TLEController).IsReplaceMode() == false)
                                                {

                                                    // At this point the element has been loaded and its
                                                    // tag info read, but with replace mode off it is not
                                                    // inserted, moved or sent anywhere.
                                                    CLog.Log.AddLog(m_LogType, "Event_TimeLineNotifyDataReceived : CMD_ELEM_INSERTED_V1 NOT in Replace Mode. IrqIn:" + toReplace.IRQIn.Value + " track:" + toReplace.Track.LsmTrackNum.Value);
                                                }
                                                else
                                                {
                                                    // The position is logged before any lookup, so the
                                                    // trace records where the element came in, even when
                                                    // it is then skipped or moved.
                                                    CLog.Log.AddLog(m_LogType, "Event_TimeLineNotifyDataReceived : CMD_ELEM_INSERTED_V1 in Replace Mode. LouthID : " + (string)toReplace.ClipLouthID + " IrqIn:" + toReplace.IRQIn.Value + " TCIn:" + toReplace.TCIn.Value + " TCOut:" + toReplace.TCOut.Value + " track:" + toReplace.Track.LsmTrackNum.Value + " IrqIn :" + toReplace.IRQIn.Value);
                                                    // The time code is built from the element's IRQIn as
                                                    // read from the database, not from the irqIn carried
                                                    // by the notification, and it uses the model's
                                                    // current video format.
                                                    TimeCode TCInReplace = new TimeCode(model.VideoFormat);
                                                    TCInReplace.SetIRQ(toReplace.IRQIn.Value);

                                                    // Looks up what the engine currently holds at the
                                                    // element's start on this track, with the time code
                                                    // built in the current video format.
                                                    IpdDataObject.TimelineElem TLEelem = ((TimeLine_Engine.TleController)m_TLEController).GetElemAtTc(TCInReplace, track);

                                                    // Same clip already at the right place, so nothing
                                                    // to move; skips to the next notification.
                                                    if (TLEelem != null && TLEelem.ClipLouthID.Value == toReplace.ClipLouthID)
                                                    {
                                                        // continue leaves this iteration of the inner while
                                                        // and takes the next queued item. The GUID, the
                                                        // mark-in move and the insert command below are all
                                                        // skipped.
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        //déplace l'élément car il n'a pas ete inséré a l'endroit qu'il faut 
                                                        if (toReplace.IRQIn.Value >= ((TimeLine_Engine.TleController)m_TLEController).GetMarkInIRQ())
                                                        {
                                                            // All insert notifications sharing one replace
                                                            // ticket get the same GUID so they group as one
                                                            // edit; a new ticket starts a new GUID.
                                                            if (ticket != m_LastTicketReplaceReceived)
                                                            {
                                                                // Only an element starting at or after the engine's
                                                                // mark-in gets here; one starting earlier falls
                                                                // through with no change to the engine. Example:
                                                                // tickets 41, 41, 42 in turn give two GUIDs, the
                                                                // first shared by both 41 notifications.
                                                                m_LastTicketReplaceReceived = ticket;
                                                                m_LastGuidReplaceUsed = Guid.NewGuid();
                                                            }
                                                            // Moves the element to the mark-in position.
                                                            toReplace.IRQIn.Value = ((TimeLine_Engine.TleController)m_TLEController).GetMarkInIRQ();
                                                            // This is logged after IRQIn has been overwritten,
                                                            // so the trace shows the mark-in position, not where
                                                            // the server first put the element.
                                                            CLog.Log.AddLog(m_LogType, "Inserting block: LouthID : " + (string)toReplace.ClipLouthID + " IrqIn:" + toReplace.IRQIn.Value + " TCIn:" + toReplace.TCIn.Value + " TCOut:" + toReplace.TCOut.Value + " track:" + toReplace.Track.LsmTrackNum.Value);

                                                            // The command overwrites at the moved position, with
                                                            // the notified track given for both track arguments.
                                                            // The position is narrowed from uint to int for the
                                                            // constructor.
                                                            InsertElemCommand cmd = new InsertElemCommand(toReplace, TimeLineConstants.Modes.OverWrite, (int)toReplace.IRQIn.Value, -1, track, track, false);
                                                            // The GUID is stored as text, and the text is the
                                                            // same for every command built under one replace
                                                            // ticket.
                                                            cmd.GUID = m_LastGuidReplaceUsed.ToString();
                                                            // FromReplace is set on every command built in this
                                                            // branch, marking it as one that came from a replace
                                                            // notification.
                                                            cmd.FromReplace = true;
                                                            // Traces the TagsSwap count of the command's
                                                            // element, after the tag info for toReplace was read
                                                            // above.
                                                            CLog.Log.AddLog(m_LogType, "elem tag swap count=" + cmd.TimeLineElement.TagsSwap.Count);

                                                            // ToSend false keeps this command local: the server
                                                            // already did the insert, so it must not be sent
                                                            // back.
                                                            cmd.ToSend = false;
                                                            // Copies the server's ticket onto the command; every
                                                            // ticket lookup in this loop matches on that field.
                                                            cmd.Ticket = ticket;
                                                            //update de la sequence de TLE
                                                            if (!((TimeLine_Engine.TleController)m_TLEController).PerformSetCommand(cmd))
                                                            {
                                                                ((TimeLine_Engine.TleController)m_TLEController).PerformSetReplaceState(false, false, false);
                                                                // Undo(true) runs only after replace state has been
                                                                // turned off, so the rollback happens outside
                                                                // replace mode.
                                                                Undo(true);
                                                                // Redo entries are cleared after the undo, so the
                                                                // failed insert cannot be redone.
                                                                removeNextRedos();
                                                                // Takes the next queued item; nothing else is done
                                                                // for this notification.
                                                                continue;
                                                            }
                                                        }
                                                    }

                                                }
                                            }

                                        }
                                        else if (cmdbackup != null && cmdbackup is InsertElemCommand)
                                        {
                                            // The command for this ticket is an ordinary insert.
                                            // Its held transitions and swaps are sent now, and its
                                            // redo snapshot is given the server's clip id.
                                            InsertElemCommand cmd = (InsertElemCommand)cmdbackup;
                                            // The position used is the smaller of the notified one
                                            // and the command's own; the block search below
                                            // matches on this exact value.
                                            if ((long)irqIn > cmd.IRQIn)
                                            {
                                                // Example: notified 1200 with command 1000 gives
                                                // 1000; notified 900 with command 1000 keeps 900.
                                                irqIn = (uint)cmd.IRQIn;
                                            }

                                            // Set by any part sent below; it decides whether a
                                            // group end is sent.
                                            bool bBeginMultipleCom = false;
                                            // Transitions and swaps are sent as one multi-command
                                            // group; each is nulled or cleared after sending so a
                                            // second notification with the same ticket cannot send
                                            // them again.
                                            if (cmd.VideoTransition != null)
                                            {
                                                bBeginMultipleCom = true;
                                                // MultipleCommand is set before AddCommand, so the
                                                // transition is queued already marked as a group
                                                // member.
                                                cmd.VideoTransition.MultipleCommand = true;
                                                // Both flags are false, the same pair used for every
                                                // command sent from this branch.
                                                AddCommand(cmd.VideoTransition, false, false);
                                                cmd.VideoTransition = null;
                                            }
                                            // The audio transition goes through the same steps.
                                            // When both transitions are present, video is sent
                                            // first, then audio, then the swaps.
                                            if (cmd.AudioTransition != null)
                                            {
                                                bBeginMultipleCom = true;
                                                cmd.AudioTransition.MultipleCommand = true;
                                                AddCommand(cmd.AudioTransition, false, false);
                                                cmd.AudioTransition = null;
                                            }
                                            // A null swap list and an empty one are both skipped.
                                            if (cmd.SwapCommands != null && cmd.SwapCommands.Count>0)
                                            {
                                                // Swaps are sent in list order, each marked as a
                                                // group member before it is added.
                                                foreach (InsertTagCommand insertTagCommand in cmd.SwapCommands)
                                                {
                                                    insertTagCommand.MultipleCommand = true;
                                                    AddCommand(insertTagCommand, false, false);
                                                }
                                                cmd.SwapCommands.Clear();
                                            }

                                            // Closes the group only if at least one member was
                                            // sent; an EndMultipleCommand with no members would be
                                            // sent otherwise.
                                            if (bBeginMultipleCom)
                                            {
                                                // The group end is sent after all members, through
                                                // the same AddCommand call with the same flags.
                                                EndMultipleCommand cmdEndMultiple = new EndMultipleCommand();
                                                AddCommand(cmdEndMultiple, false, false);
                                            }

                                            // Renames the asset once per ticket, after a 250 ms
                                            // delay, to the clip name held by the command.
                                            if (ticket != m_LastTicketElemInserted)
                                            {
                                                // The ticket is stored before the pause and the
                                                // rename, so a second notification for the same
                                                // ticket skips the rename even if this one throws
                                                // inside it.
                                                m_LastTicketElemInserted = ticket;
                                                System.Threading.Thread.Sleep(250);                                                                         
                                                // Given the element's SQL id together with the clip
                                                // name and clip id held by the command's element.
                                                TimeLineDBManager.TimeLineDBMgr.updateAssetItemNameIfDifferent(ipElemSQLID, cmd.TimeLineElement.ClipName.Value, cmd.TimeLineElement.ClipLouthID.Value);
                                            }


                                            //on va récupérer l'infos dans le commande pour metre a jour les information liées au clip qui vient d'etre créer par le serveur
                                            //mettre a jour le track et sa liste
                                            //dans le cas ou le clip cible a deja ete mis a jour par validate on ne met pas a jour 2 fois le LSMID

                                            TleTimeLine tl = (TleTimeLine)cmd.RedoTimeline;
                                            // One notified track value can stand for several
                                            // engine tracks; each is walked in the command's redo
                                            // snapshot.
                                            List<int> tracks = TimeLineUtil.FromTracks(track);
                                            // Holds the block before the current one on the track
                                            // being walked.
                                            IpdDataObject.TimelineElem elemInTL = null;
                                            // Set when the clip id turns out to be applied
                                            // already; it ends both the block loop and the track
                                            // loop.
                                            bool endLimitHit = false;
                                            foreach (int trk in tracks)
                                            {
                                                // Reset at each track, so the first block of a track
                                                // is never compared with the last block of the
                                                // previous track.
                                                elemInTL = null;
                                                // elemInTL holds the block before the current one;
                                                // if that block already carries the server's clip
                                                // id, the element was updated earlier and the search
                                                // stops on all tracks.
                                                foreach (TleBlock block in tl.TrackList[trk].BlockList)
                                                {
                                                    // Exact match on the block's start in IRQ units
                                                    // against irqIn, which may have been lowered to the
                                                    // command's start above.
                                                    if (block.IRQIn.ToIRQ() == irqIn)
                                                    {
                                                        // Gives the redo snapshot block the clip id the
                                                        // server made, then its clip details from the
                                                        // database.
                                                        string louthId = TimeLineDBManager.TimeLineDBMgr.getLouthIdForElem(ipElemSQLID);
                                                        // The clip id is fetched again for every matching
                                                        // block. At the first block of a track elemInTL is
                                                        // null, so this check is skipped there.
                                                        if (elemInTL !=null && louthId==elemInTL.ClipLouthID.Value)
                                                        { 
                                                            //on a deja mis a jour ce clip(cas ou on clique sur validate des notif
                                                            endLimitHit = true;
                                                            // Leaves the block loop; endLimitHit then makes the
                                                            // track loop stop as well.
                                                            break;
                                                        }
                                                        // Set before getClipInfoForElem, which receives this
                                                        // same element.
                                                        block.Elem.ClipLouthID.Value = louthId;
                                                        // Clip info may not yet be readable; retried up to
                                                        // 10 more times 100 ms apart, about one second at
                                                        // most, and left as is if still failing.
                                                        if (!TimeLineDBManager.TimeLineDBMgr.getClipInfoForElem(block.Elem, m_ipdconnectionAVSP.pIpRemoteDb))
                                                        {
                                                            // Example: the first call fails, retries 1 and 2
                                                            // fail, and retry 3 succeeds. Three 100 ms pauses
                                                            // are taken, including one after the success, so the
                                                            // loop ends about 300 ms after it started.
                                                            int tentative = 0;
                                                            bool bok = false;
                                                            while (!bok && tentative < 10)
                                                            {
                                                                bok = TimeLineDBManager.TimeLineDBMgr.getClipInfoForElem(block.Elem, m_ipdconnectionAVSP.pIpRemoteDb);
                                                                tentative++;
                                                                // The pause follows each attempt, even a successful
                                                                // one.
                                                                System.Threading.Thread.Sleep(100);
                                                            }
                                                        }
                                                    }
                                                    // Assigned after the match check, so the comparison
                                                    // above sees the block before the current one.
                                                    elemInTL = block.Elem;
                                                }
                                                if (endLimitHit)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    #endregion IP_CMD_INSERT_ELEM
                                }
                                else if (data.intCommande == 4)
                                {
                                    #region IP_CMD_CREATE_TL

                                    // Sequence created on storage. The server's sequence number is
                                    // written into the pending create entry whose ticket matches
                                    // so the next notification can find it by that number.
                                    Int16 lsmTimelineNum = (Int16)((Object[])((Object[])data.objParameters)[1])[0];
                                    // The serial number is only logged; the pending entry is
                                    // picked by ticket alone.
                                    uint serialNum = (uint)((Object[])((Object[])data.objParameters)[1])[1];
                                    // Slot 2 of the payload is not read; the ticket comes from
                                    // slot 3.
                                    uint ticket = (uint)((Object[])((Object[])data.objParameters)[1])[3];

                                    // Goes to the edits log, while most traces in this loop use
                                    // m_LogType.
                                    Log.CLog.Log.AddLog(m_LogTypeEdits,"==========Timeline Created : serialnum : " + serialNum + " - lsmTimelineNum : " + lsmTimelineNum);
                                    populateNotificationsList("Received Event_TimeLineNotify - CMD_TIMELINE_LSM_CREATED_V1 - lsmTimelineNum : " + lsmTimelineNum);
                                    // There is no break: every CREATE entry carrying this ticket
                                    // gets the number. Entries of other operation types are left
                                    // alone even when they have the same ticket.
                                    for (int i = 0; i < m_timelinesToCreate.Count; i++)
                                    {
                                        // TimelineToCreate is written back by index, as a
                                        // value-type element of the list would need; assigning the
                                        // local alone would not update the list.
                                        TimelineToCreate data1 = m_timelinesToCreate[i];

                                        if (data1.TypeOp == TimelineToCreate.TypeOperation.CREATE && data1.Ticket == ticket)
                                        {
                                            //on update la valeur du lsm num qui a ete creé par le serveur de TLE pour la liste des timeline a creer.
                                            data1.TLLsmNum = lsmTimelineNum;

                                            //on remet les valeurs a jour.
                                            m_timelinesToCreate[i] = data1;
                                        }
                                    }

                                    #endregion
                                }
                                else if (data.intCommande == 5)
                                {
                                    #region IP_CREATED_TL
                                    // Sequence record created in the database, with its SQL id.
                                    // Only handled when a player is present and the notification
                                    // is for this storage.
                                    IpdDataObject.LsmSerialNum lsmSerialNum = (IpdDataObject.LsmSerialNum)((Object[])((Object[])data.objParameters)[1])[0];
                                    // Here the sequence number is the second slot and the SQL id
                                    // the third, a different order from the storage-created
                                    // payload.
                                    Int16 lsmTimelineNum = (Int16)((Object[])((Object[])data.objParameters)[1])[1];
                                    // The SQL id is used below to insert, run bin rules, reload
                                    // and save metadata for the new sequence.
                                    int timelineID = (int)((Object[])((Object[])data.objParameters)[1])[2];

                                    // Records the entry that was taken up, so it can be removed
                                    // after the loop. It stays null when nothing matched or the
                                    // reload failed.
                                    TimelineToCreate tl=null ;
                                    // continue takes the next queued item. Without a player
                                    // nothing is set up, and notifications for other storages are
                                    // ignored.
                                    if (m_PlayerControler == null || lsmSerialNum.SerialNum.Value != this.model.LsmSerialNumber)
                                        continue;

                                    populateNotificationsList("Received Event_TimeLineNotify - CMD_TIMELINE_IP_CREATED_V1 - lsmSerialNum : " + lsmSerialNum.SerialNum.Value + " lsmTimelineNum : " + lsmTimelineNum + " sqlId : " + timelineID);
                                    // If several entries match, each runs the steps below, and tl
                                    // ends up holding the last one whose sequence loaded; only
                                    // that entry is removed.
                                    foreach (TimelineToCreate timelineToCreate in m_timelinesToCreate)
                                    {
                                        // Matches the pending create entry by the sequence number
                                        // stored by the previous notification, so that
                                        // notification must come first.
                                        if (timelineToCreate.TLLsmNum == lsmTimelineNum && model.LsmSerialNumber == lsmSerialNum.SerialNum.Value && timelineToCreate.TypeOp == TimelineToCreate.TypeOperation.CREATE)
                                        {
                                            // A new sequence starts with an empty undo history.
                                            m_undoManager.Reset();
                                            // clearUndoTable follows the manager reset, and both
                                            // run before the sequence is inserted.
                                            clearUndoTable();

                                            // Given the pending entry and the SQL id from this
                                            // notification.
                                            InsertTimeLine(timelineToCreate, timelineID);

                                            // The old locator list is emptied here; a new
                                            // LocatorManager for the new sequence id is created
                                            // further down once the sequence loads.
                                            if (m_LocMgr != null && m_LocMgr.LocatorList != null)
                                            {
                                                m_LocMgr.LocatorList.Clear();
                                            }
                                            // 1.5 s pause before bin rules and the database
                                            // reload, presumably so the new rows are readable.
                                            System.Threading.Thread.Sleep(1500);
                                            // Bin rules only run for a real SQL id; 0 is passed as
                                            // route id when none is found for this storage.
                                            if (timelineID > 0)
                                            {
                                                uint id = 0;
                                                if (!SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out id))
                                                {
                                                    id = 0;
                                                }
                                                // Passes the new sequence's SQL id alone in the
                                                // array, as a timeline operation, together with the
                                                // route id.
                                                BinManager.BinManager.Instance.PerformBinRules(RenlaNix.CIPRemoteConstants.PerformBinRulesEventElemType.OperationTypeTimeline, new int[] { timelineID }, id);
                                            }

                                            // Reloaded by SQL id through the AVSP connection; the
                                            // rest of the setup runs only if this returns a
                                            // sequence.
                                            IpdDataObject.Timeline createdTimeline = TimeLineDBManager.TimeLineDBMgr.LoadTimeLine(timelineID, m_ipdconnectionAVSP.pIpRemoteDb);

                                            // When the reload returns null, tl stays null and the
                                            // pending entry is left in m_timelinesToCreate.
                                            // Otherwise a user message shows the sequence name and
                                            // the sequence number with the channel's user number;
                                            // for example 12 and 3 give 12/3.
                                            if (createdTimeline != null)
                                            {
                                                // Edit rights decide whether the editor form is
                                                // locked for this sequence.
                                                StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_TIMELINE_CREATED2", createdTimeline.Name.Value.Trim(), (createdTimeline.LsmTimeLineNum.Value + "/" + m_PlayerControler.CurrentChannelInfo.NumUser)), UserMessageType.appMessInfo, -1);
                                                // Rights are checked against the new sequence's id,
                                                // before it becomes the model's current sequence.
                                                if (!UserManager.CUserManager.UserManager.CanI(TIMELINE.EDIT, createdTimeline.ID.Value))
                                                {
                                                    (m_TLEController as TimeLine_Engine.TleController).PerformLockForm();
                                                }
                                                else
                                                {
                                                    (m_TLEController as TimeLine_Engine.TleController).PerformUnLockForm();
                                                    (m_TLEController as TimeLine_Engine.TleController).PerformRefreshControls();
                                                }
                                                // Saves the metadata gathered at creation under the
                                                // new id, then makes the loaded sequence current,
                                                // taking on its video format.
                                                timelineToCreate.metadataController.SaveValues(timelineID);
                                                // The metadata is saved before the model switches.
                                                // The video format is then read from the sequence
                                                // just set, so these two lines must stay in this
                                                // order.
                                                this.model.TimeLine = createdTimeline;
                                                this.model.VideoFormat = this.model.TimeLine.VideoFormat.Value;

                                                // Audio settings are applied for this storage and
                                                // channel with the flag true, through the AVSP
                                                // handle of the main connection.
                                                TimeLineUtil.SetAudioConfig(model.LsmSerialNumber, model.ChannelIndex, model.TimeLine, true, m_ipdconnection.pAVSP);

                                                // This is the second 1.5 s pause of this handler,
                                                // between the audio setup and the track selection.
                                                System.Threading.Thread.Sleep(1500);
                                                // setMaxTrackSelected runs on the sequence that has
                                                // just become current.
                                                setMaxTrackSelected();
                                                // The title is the caption resource followed by the
                                                // sequence name in brackets.
                                                performDelegateSetWindowTitle(JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_CAPTION") + " [" + this.model.TimeLine.Name.Value + "]");                                                    
                                                // The LocatorManager is rebuilt for the new sequence
                                                // id, after the old list was cleared above.
                                                m_LocMgr = new LocatorManager(model.TimeLine.ID.Value, LocatorManager.ElementType.TIMELINE);                                                    
                                                // The load goes through a delegate, with the
                                                // sequence just made current.
                                                this.delegatePerforPerformLoadTimeline(model.TimeLine);                                                  
                                                // The cursor and mouse lock are released only after
                                                // the load has been started.
                                                view.setMouseCursor(Cursors.Default);
                                                (m_TLEController as TimeLine_Engine.TleController).setLockMouse(false);

                                                // The audio configuration is written only when it
                                                // differs from the player's value, and it is
                                                // narrowed to a byte.
                                                if (model.TimeLine != null && view.timeLinePlayer1.AudioConfiguration != model.TimeLine.AudioConfiguration)
                                                {
                                                    view.timeLinePlayer1.AudioConfiguration = (Byte)model.TimeLine.AudioConfiguration;
                                                }                                                    

                                                // Preloads the sequence, then resets on-screen
                                                // display, unmutes every track and activates the
                                                // player.
                                                PreloadTimeLine(0);                                                    
                                                //force overlay.
                                                tl = timelineToCreate;
                                                OSDChangeMode(TimeLineConstants.OSDDisplayMode.OSD_NORMAL_MODE);
                                                OSDClearInOut();
                                                MuteTrack(false, 0x7fff);
                                                // setConfig(true, false) runs after the display
                                                // reset and the unmute, and before the player is
                                                // activated.
                                                setConfig(true, false);
                                                view.setPlayerActive(true);
                                                // In E2A mode the link is made again, with false, as
                                                // the last step.
                                                if (IsE2AMode())
                                                {
                                                    ConnectE2A(false);
                                                }

                                            }
                                        }

                                    }

                                    // The entry is removed after the loop; removing inside the
                                    // foreach would break the enumeration.
                                    if (tl != null)
                                    {
                                        m_timelinesToCreate.Remove(tl);
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 7)
                                {
                                    #region IP_CMD_MODIFY_TL (checkbtnsave)

                                    // Sequence updated on storage, with database and storage
                                    // checksums and the ticket of the edit.
                                    IpdDataObject.LsmSerialNum lsmSerialNum = (IpdDataObject.LsmSerialNum)((Object[])((Object[])data.objParameters)[1])[0];
                                    // Payload order: serial wrapper, sequence number, SQL id,
                                    // database checksum, storage checksum, ticket. Each is unboxed
                                    // to the exact type written here.
                                    Int16 lsmTimelineNum = (Int16)((Object[])((Object[])data.objParameters)[1])[1];
                                    Int32 timelineID = (Int32)((Object[])((Object[])data.objParameters)[1])[2];
                                    UInt64 checkSumDB = (UInt64)((Object[])((Object[])data.objParameters)[1])[3];
                                    UInt64 checkSumXT = (UInt64)((Object[])((Object[])data.objParameters)[1])[4];
                                    UInt32 ticket = (UInt32)((Object[])((Object[])data.objParameters)[1])[5];
                                    // Notifications for other sequences are dropped without
                                    // touching the stored checksums.
                                    if (model.TimeLine != null && model.TimeLine.LsmTimeLineNum.Value == lsmTimelineNum && model.TimeLine.LsmSerialNum.Value == lsmSerialNum.SerialNum.Value)
                                    {
                                        #region
                                        populateNotificationsList("Received Event_TimeLineNotify - CMD_TIMELINE_IP_UPDATED_V1 - lsmSerialNum : " + lsmSerialNum.SerialNum.Value + " lsmTimelineNum : " + lsmTimelineNum + " timelineID : " + timelineID);
                                        // Keeps the latest checksums; the end-of-multiple-command
                                        // handler uses them later.
                                        m_lastCheckSumDiffXT = checkSumXT;
                                        // Both checksums are stored whether or not a command is
                                        // found for the ticket below.
                                        m_lastCheckSumDB = checkSumDB;
                                        // Shared out parameter for both getCommandFromTicket calls
                                        // in this handler; its value is not read.
                                        int indexInCmdNotInUndo = 0;

                                        // Looks for the command still waiting for confirmation;
                                        // undone commands follow the other branch.
                                        TimeLineCommand cmd = getCommandFromTicket(m_CmdWaitingProcess, ticket, out indexInCmdNotInUndo);
                                        // A command found in m_CmdWaitingProcess but marked Undone
                                        // goes to the else branch, which searches
                                        // m_CmdNotInUndoMgr instead.
                                        if (cmd != null && !cmd.Undone)
                                        {
                                            // Waits 500 ms, then loads elements the server stored
                                            // with no sync GUID so they can be taken into the
                                            // engine.
                                            System.Threading.Thread.Sleep(500);
                                            // Fetched for every confirmed command, but used only
                                            // when the command is not a RemoveElemCommand.
                                            List<IpdDataObject.TimelineElem> elems = TimeLineDBManager.TimeLineDBMgr.getElemsWithNoGUID((int)lsmTimelineNum, lsmSerialNum.SerialNum.Value);

                                            //let's update the guid for the timeline elements.
                                            if (!(cmd is RemoveElemCommand))
                                            {
                                                // When nothing is returned, the render and the GUID
                                                // write-back below are skipped too, but the command
                                                // is still removed from the waiting list.
                                                if (elems != null && elems.Count > 0)
                                                {
                                                    //on écrase le GUID avec celui du server
                                                    foreach (IpdDataObject.TimelineElem elem in elems)
                                                    {
                                                        // WasChanged is cleared before the element goes into
                                                        // the engine so its clip id is not seen as a local
                                                        // edit.
                                                        elem.ClipLouthID.WasChanged = false;
                                                        ((TimeLine_Engine.TleController)m_TLEController).PerformSetElemFromIRQ(elem, (int)elem.IRQIn.Value, (int)elem.Track.TrackNumber.Value);
                                                        // After the engine takes the element at its IRQIn
                                                        // and track, the same element is passed with the
                                                        // command's redo snapshot to updateElemInTL.
                                                        updateElemInTL((TleTimeLine)cmd.RedoTimeline, elem);

                                                        // Locators of the blocks either side of the
                                                        // element's start are deleted and reloaded so they
                                                        // follow the updated elements.
                                                        TleBlock BlockOut = GetBlockFromIRQ((int)elem.IRQIn.Value - 1, elem.Track.TrackNumber.Value);
                                                        // Example: an element starting at 500 gives the
                                                        // block covering 499, just before it, and the block
                                                        // at 500 itself. Either may be null, and both are
                                                        // checked.
                                                        TleBlock BlockIn = GetBlockFromIRQ((int)elem.IRQIn.Value, elem.Track.TrackNumber.Value);
                                                        if (BlockOut != null && BlockOut.Elem != null)
                                                        {
                                                            // Locators are deleted by the element id, then each
                                                            // tag in that element's Locators list is passed back
                                                            // with the same id.
                                                            DeleteLocators((int)BlockOut.Elem.ID);
                                                            if (BlockOut.Elem.Locators != null)
                                                            {
                                                                foreach (IpdDataObject.TimelineTag tag in BlockOut.Elem.Locators)
                                                                {
                                                                    GetBackLocator(tag, BlockOut.Elem.ID.Value);
                                                                }
                                                            }
                                                        }
                                                        // The same steps run for the block that starts at
                                                        // the element itself.
                                                        if (BlockIn != null && BlockIn.Elem != null)
                                                        {
                                                            DeleteLocators((int)BlockIn.Elem.ID);
                                                            if (BlockIn.Elem.Locators != null)
                                                            {
                                                                foreach (IpdDataObject.TimelineTag tag in BlockIn.Elem.Locators)
                                                                {
                                                                    GetBackLocator(tag, BlockIn.Elem.ID.Value);
                                                                }
                                                            }
                                                        }

                                                    }
                                                    ((TimeLine_Engine.TleController)m_TLEController).PerformRender();
                                                    //on update le guid dans la database avec ceux affilés par le server
                                                    List<IpdDataObject.TimelineElem>[] elements = ((TimeLine_Engine.TleController)m_TLEController).GetAllElemsBourrin();
                                                    // After one render for all elements, every element
                                                    // list the engine returns is walked, and each
                                                    // element's SynchronizeGUID is written to its
                                                    // database row.
                                                    if (elements != null && elements.Length > 0)
                                                    {
                                                        foreach (List<IpdDataObject.TimelineElem> liste in elements)
                                                        {
                                                            if (liste != null && liste.Count > 0)
                                                            {
                                                                foreach (IpdDataObject.TimelineElem element in liste)
                                                                {
                                                                    // Null entries and elements whose clip id is
                                                                    // "@BLKCLP!" are not written.
                                                                    if (element != null && element.ClipLouthID!="@BLKCLP!")
                                                                    { 
                                                                        TimeLineDBManager.TimeLineDBMgr.updateElemGUID(element, element.SynchronizeGUID.Value, m_ipdconnectionAVSP.pIpRemoteDb);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // The command is confirmed; it leaves the waiting
                                            // list.
                                            m_CmdWaitingProcess.Remove(cmd);

                                            // performCheckTimeline runs with the command already
                                            // gone from the waiting list.
                                            performCheckTimeline();
                                            // For a member of a multi-command group the cursor
                                            // stays locked until the group's end notification.
                                            if (!cmd.MultipleCommand)
                                            {
                                                view.setMouseCursor(Cursors.Default);
                                                (m_TLEController as TimeLine_Engine.TleController).setLockMouse(false);
                                                (m_TLEController as TimeLine_Engine.TleController).getTimeline().RaiseTimeLineUpdated();
                                            }
                                            //ce update de la preview est pour le cas de mise a jour de track undo ou redo
                                            //il faut rafraichir la preview
                                            if (cmd is InsertElemCommand || cmd is UpdateTransitionCommand)
                                            {
                                                if (view.isPlayerActive())
                                                {
                                                    // Called with the single true argument, unlike the
                                                    // two-argument call made after creation.
                                                    setConfig(true);
                                                }
                                            }
                                            // Checksum check only for single commands; groups
                                            // check once at their end. The difference between the
                                            // database checksum and the engine's own is passed as
                                            // signed, with unsigned wraparound giving a negative
                                            // value, e.g. 5 minus 7 gives -2.
                                            if (m_ChecksumActive && !cmd.MultipleCommand)
                                            {


                                                // The engine checksum is read after the render and
                                                // the GUID write-back above, so it reflects the
                                                // element values just taken in.
                                                UInt64 l = (m_TLEController as TimeLine_Engine.TleController).getCheckSum();
                                                object[] args=null ;

                                                // Filled as storage checksum, signed difference, SQL
                                                // id and database handle, in that order.
                                                args = new object[4];
                                                args[0] = checkSumXT;
                                                args[1] = (Int64)(checkSumDB - l);
                                                args[2] = timelineID;
                                                args[3] = m_ipdconnectionAVSP.pIpRemoteDb;
                                                CheckStatusTimeLine(args);
                                            }
                                            // Runs for every confirmed command, single or grouped,
                                            // after the checksum step.
                                            restoreAllLocators((m_TLEController as TimeLine_Engine.TleController).getTimeline());
                                        }
                                        else
                                        {
                                            //le timline notify valide la commande 
                                            cmd = getCommandFromTicket(m_CmdNotInUndoMgr, ticket, out indexInCmdNotInUndo);
                                            // A command found in m_CmdNotInUndoMgr is only
                                            // removed; nothing else is refreshed for it.
                                            if (cmd != null)
                                            {
                                                m_CmdNotInUndoMgr.Remove(cmd);
                                            }
                                            else
                                            {
                                                //CASES SET LABEL ,INSERT IN REPLACE...
                                                //update les informations de la timeline si le ticket correspond a une commande qui ne se trouve pas dans le undo manager.
                                                if (timelineID != 0)
                                                {
                                                    // Properties are read only for a non-zero SQL id.
                                                    IpdDataObject.Timeline tl = TimeLineDBManager.TimeLineDBMgr.getTimeLineProperties(timelineID);

                                                    if (tl != null)
                                                    {
                                                        // Five fields are copied from the database onto the
                                                        // loaded sequence: VarID, description, initial time
                                                        // code, name and estimated duration.
                                                        this.model.TimeLine.VarID.Value = tl.VarID.Value;
                                                        this.model.TimeLine.Description.Value = tl.Description.Value;
                                                        this.model.TimeLine.InitialTC.Value = tl.InitialTC.Value;
                                                        this.model.TimeLine.Name.Value = tl.Name.Value;
                                                        this.model.TimeLine.EstimatedDuration.Value = tl.EstimatedDuration.Value;
                                                        // The title is rebuilt from the copied name.
                                                        performDelegateSetWindowTitle(JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_CAPTION") + " [" + this.model.TimeLine.Name.Value + "]");
                                                        // UpdateTimeline then receives the model's sequence
                                                        // with the copied values.
                                                        this.UpdateTimeline(this.model.TimeLine);
                                                        (m_TLEController as TimeLine_Engine.TleController).getTimeline().RaiseTimeLineUpdated();
                                                    }
                                                }
                                                // Searched in undo history whether or not the
                                                // properties were reloaded; only a CutElemCommand
                                                // leads to anything here.
                                                cmd = (TimeLineCommand)m_undoManager.getCommandBasedOnTicket(ticket);
                                                // A cut reloads all locators with the extra flag
                                                // set.
                                                if (cmd != null && cmd is CutElemCommand)
                                                {
                                                    restoreAllLocators((m_TLEController as TimeLine_Engine.TleController).getTimeline(), true);
                                                }
                                            }
                                        }
                                        #endregion
                                    }

                                    #endregion
                                }
                                else if (data.intCommande == 6)
                                {
                                    #region IP_CMD_REMOVE_TL (checkbtnsave)

                                    // Sequence deleted: the current sequence is unloaded and the
                                    // player blanked when it is the one deleted.
                                    IpdDataObject.LsmSerialNum lsmSerialNum = (IpdDataObject.LsmSerialNum)((Object[])((Object[])data.objParameters)[1])[0];
                                    // Payload order: serial wrapper, sequence number, SQL id.
                                    Int16 lsmTimelineNum = (Int16)((Object[])((Object[])data.objParameters)[1])[1];
                                    Int32 timelineID = (Int32)((Object[])((Object[])data.objParameters)[1])[2];
                                    if (model.TimeLine != null && model.TimeLine.LsmSerialNum.Value == lsmSerialNum.SerialNum.Value && model.TimeLine.LsmTimeLineNum.Value == lsmTimelineNum)
                                    {
                                        CLog.Log.AddLog(m_LogTypeEdits,"==========Timeline Deleted : serialnum : " + lsmSerialNum + " - lsmTimelineNum" + lsmTimelineNum);
                                        populateNotificationsList("Received Event_TimeLineNotify - CMD_TIMELINE_IP_DELETED_V1 - lsmSerialNum : " + lsmSerialNum.SerialNum.Value + " lsmTimelineNum : " + lsmTimelineNum + " timelineID : " + timelineID);

                                        // The model's sequence is cleared before the engine
                                        // unload, so code reading the model afterwards sees no
                                        // sequence loaded.
                                        this.model.TimeLine = null;
                                        performDelegateSetWindowTitle(JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_CAPTION") + " []");
                                        (m_TLEController as TimeLine_Engine.TleController).PerformTimeLineUnload();
                                        // setConfig(true) and the black screen follow the unload,
                                        // and both run only when the deleted sequence was the
                                        // loaded one.
                                        setConfig(true);
                                        m_PlayerControler.SetBlackScreen();
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 8)
                                {
                                    #region
                                    // Status notification: error code 1 shows a desynchronisation
                                    // message with the server's reason; any other code clears the
                                    // state line.
                                    IpdDataObject.TimelineStatus ErrorCode = (IpdDataObject.TimelineStatus)((Object[])((Object[])data.objParameters)[1])[0];
                                    // The payload is a single status object that carries its own
                                    // serial, sequence number, code and reason.
                                    if (model.TimeLine != null && model.TimeLine.LsmSerialNum.Value == ErrorCode.LsmSerialNum.Value && model.TimeLine.LsmTimeLineNum.Value == ErrorCode.LsmTimeLineNum.Value)
                                    {
                                        if (ErrorCode.ErrorCode.Value == 1)
                                        {
                                            // The message text is looked up by key and followed by
                                            // the server's Reason after a colon.
                                            view.setState(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_TIMELINEDESYNCH") + ": " + ErrorCode.Reason.Value, (UserMessageType)UserMessageType.appMessError);

                                        }
                                        else
                                        {
                                            // An empty state string of the info type replaces any
                                            // earlier error text.
                                            view.setState("", UserMessageType.appMessInfo);
                                        }
                                    }

                                    #endregion
                                }
                                else if (data.intCommande == 9)
                                {
                                    #region IP_CMD_ERR_TL
                                    // Edit error for a ticket. Errors on the current sequence go
                                    // to processError on the UI thread.
                                    IpdDataObject.LsmSerialNum lsmSerialNum = (IpdDataObject.LsmSerialNum)((Object[])((Object[])data.objParameters)[1])[0];
                                    // Here the sequence number is UInt16 rather than Int16, and
                                    // unboxing needs that exact type.
                                    UInt16 lsmTimelineNum = (UInt16)((Object[])((Object[])data.objParameters)[1])[1];
                                    UInt16 returnCode = (UInt16)((Object[])((Object[])data.objParameters)[1])[2];
                                    UInt16 errorCode = (UInt16)((Object[])((Object[])data.objParameters)[1])[3];              
                                    // The ticket is the fifth slot, after the return code and the
                                    // error code.
                                    UInt32 ticket = (UInt32)((Object[])((Object[])data.objParameters)[1])[4];

                                    // Nothing is done while no sequence is loaded, not even
                                    // leaving replace mode.
                                    if (model.TimeLine == null)
                                        continue;

                                    // For debug only
                                    populateNotificationsList("Received Event_TimeLineNotify - CMD_TIMELINE_IP_ERROR - lsmSerialNum : " + lsmSerialNum.SerialNum.Value + " lsmTimelineNum : " + lsmTimelineNum + " returnCode : " + returnCode + " errorCode : " + errorCode);

                                    // Matched on the model's storage serial, not on the sequence's
                                    // own serial field.
                                    if (model.TimeLine != null && model.TimeLine.LsmTimeLineNum.Value == lsmTimelineNum && model.LsmSerialNumber == lsmSerialNum.SerialNum.Value)
                                    {
                                        // processError is given the ticket and the error code; the
                                        // return code is not passed.
                                        processErrorDelegate pfed = new processErrorDelegate(processError);
                                        RenlaNix.StaticMatrixFunction.DoInvoke(pfed, ticket, errorCode);
                                    }

                                    else if (m_ticketTLCreated == ticket)
                                    {
                                        // The message text for a failed sequence creation is
                                        // looked up and shown to the user.
                                        SetError(ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode(returnCode));
                                    }
                                    // Any error ends replace mode and gives back the channel
                                    // menus.
                                    if (((TimeLine_Engine.TleController)m_TLEController).IsReplaceMode())
                                    {
                                        ((TimeLine_Engine.TleController)m_TLEController).PerformSetReplaceState(false, false, false);
                                        enableChannelsMenu(true);
                                        ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode(errorCode);
                                        // The display goes back to normal after the channel menus
                                        // are enabled.
                                        OSDChangeMode(TimeLineConstants.OSDDisplayMode.OSD_NORMAL_MODE);
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 13)
                                {
                                    #region
                                    // Operation failed for a user; only the user who made it
                                    // reacts. typeop chooses the handling; 66 is ignored and
                                    // unlisted values go to processError.
                                    byte typeop = (byte)((Object[])((Object[])data.objParameters)[1])[2];
                                    // Slots 0 and 1 are not read; typeop, user id, ticket and
                                    // error code come from slots 2 to 5.
                                    Int32 userID = (Int32)((Object[])((Object[])data.objParameters)[1])[3];
                                    UInt32 ticket = (UInt32)((Object[])((Object[])data.objParameters)[1])[4];
                                    UInt16 errorCode = (UInt16)((Object[])((Object[])data.objParameters)[1])[5];

                                    // Failures of other users' operations are dropped without any
                                    // logging.
                                    if (userID == CUserManager.UserManager.UserID)
                                    {
                                        // Logged as an error with typeop before a branch is
                                        // chosen.
                                        CLog.Log.AddError(m_LogType, "received CMD_TL_OPERATION_FAILED - typeop = " + typeop);                                        
                                        // For typeop 37 the cursor and mouse are released, the
                                        // replace ticket is cleared, replace state is set with
                                        // (false, true, true) and the channel menus are enabled.
                                        if (typeop == 37)
                                        {
                                            view.setMouseCursor(Cursors.Default);
                                            (m_TLEController as TimeLine_Engine.TleController).setLockMouse(false);
                                            // Ticket 0 marks no replace in progress.
                                            this.m_ticketReplace = 0;
                                            ((TimeLine_Engine.TleController)m_TLEController).PerformSetReplaceState(false, true, true);
                                            enableChannelsMenu(true);
                                        }
                                        else if (typeop == 67)
                                        {
                                            // typeop 67 only releases the cursor and mouse.
                                            view.setMouseCursor(Cursors.Default);
                                            (m_TLEController as TimeLine_Engine.TleController).setLockMouse(false);
                                        }
                                        else if (typeop == 70)
                                        {
                                            // typeop 70 releases input, shows the message for
                                            // errorCode and broadcasts the failure with the master
                                            // storage serial and the same code.
                                            view.setMouseCursor(Cursors.Default);
                                            (m_TLEController as TimeLine_Engine.TleController).setLockMouse(false);
                                            SetError(ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode(errorCode));
                                            // Tells other clients that slave sync failed on the
                                            // master storage.
                                            m_ipdconnectionAVSP.pAVSP.IpClientTimeLineNotify.BroadcastE2ASyncSlaveFailed(model.MasterStorage.SerialNumber.Value,errorCode);
                                        }
                                        else if (typeop == 53)
                                        {
                                            // typeop 53 shows a message looked up by key instead
                                            // of one derived from errorCode.
                                            view.setMouseCursor(Cursors.Default);
                                            (m_TLEController as TimeLine_Engine.TleController).setLockMouse(false);
                                            SetError(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COPY_IN_PROGRESS"));
                                        }
                                        else if (typeop != 66)
                                        {                                            
                                            // The command found here is not used afterwards;
                                            // processError gets the ticket itself.
                                            TimeLineCommand cmd = (TimeLineCommand)m_undoManager.getCommandBasedOnTicket(ticket);
                                            if (cmd == null)
                                            {
                                                int indexInCmdNotInUndo = 0;
                                                cmd = getCommandFromTicket(m_CmdWaitingProcess, ticket, out indexInCmdNotInUndo);
                                            }
                                            // Input is released before processError is queued.
                                            view.setMouseCursor(Cursors.Default);
                                            (m_TLEController as TimeLine_Engine.TleController).setLockMouse(false);

                                            processErrorDelegate pfed = new processErrorDelegate(processError);
                                            // Same processError call as for a sequence error, with
                                            // this notification's ticket and error code.
                                            RenlaNix.StaticMatrixFunction.DoInvoke(pfed, ticket, errorCode);

                                        }
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 10)
                                {
                                    #region
                                    // End of replace: the server assigns the new clip id, and
                                    // replace mode ends.
                                    IpdDataObject.LsmSerialNum lsmSerialNum = (IpdDataObject.LsmSerialNum)((Object[])((Object[])data.objParameters)[1])[0];
                                    // Slot 2 is the new clip id as a string; the ticket is slot 3.
                                    UInt16 lsmTimelineNum = (UInt16)((Object[])((Object[])data.objParameters)[1])[1];
                                    string newlouthID = (string)((Object[])((Object[])data.objParameters)[1])[2];
                                    UInt32 ticket = (UInt32)((Object[])((Object[])data.objParameters)[1])[3];
                                    
                                    // Only the loaded sequence reacts; for other sequences the
                                    // cancel flag and the replace ticket keep their values.
                                    if (model.TimeLine != null && (short)model.TimeLine.LsmTimeLineNum == lsmTimelineNum && model.TimeLine.LsmSerialNum.Value == lsmSerialNum.SerialNum.Value)
                                    {
                                        //For debug only
                                        populateNotificationsList("Received Event_TimeLineNotify - CMD_TIMELINE_IP_END_REPLACE - lsmSerialNum : " + lsmSerialNum.SerialNum.Value + " lsmTimelineNum : " + lsmTimelineNum);                                       

                                        // Looked up in undo history only; tl is a command here,
                                        // not a sequence.
                                        TimeLineCommand tl = (TimeLineCommand)m_undoManager.getCommandBasedOnTicket(ticket);
                                        bool restore = false;
                                        // The overwritten state is restored only for an overwrite
                                        // replace the user did not cancel.
                                        if (tl is ReplaceCommand && ((ReplaceCommand)tl).UseOverwrite && !m_CancelReplaceAsked)
                                        {
                                            restore = true;
                                        }

                                        ((TimeLine_Engine.TleController)m_TLEController).PerformSetReplaceState(false, true, restore);
                                        // The cancel flag was read above, before it is cleared
                                        // here.
                                        m_CancelReplaceAsked = false;
                                        this.m_ticketReplace = 0;
                                        enableChannelsMenu(true);                                       
                                        // Elements without GUID are loaded for the notified
                                        // sequence number and serial.
                                        List<IpdDataObject.TimelineElem> elems = TimeLineDBManager.TimeLineDBMgr.getElemsWithNoGUID((int)lsmTimelineNum, lsmSerialNum.SerialNum.Value);
                                                
                                        if (elems != null && elems.Count > 0)
                                        {
                                            //on écrase le GUID avec celui du server
                                            foreach (IpdDataObject.TimelineElem elem in elems)
                                            {
                                                // The element at the replace's mark-in is given the
                                                // sequence name, both in the database and locally.
                                                if (tl != null && tl is ReplaceCommand && elem.IRQIn.Value == ((ReplaceCommand)tl).MarkInInTimeline)
                                                {
                                                    // Half-second pause before the asset name is
                                                    // written; only the element at the replace's
                                                    // MarkInInTimeline is renamed.
                                                    System.Threading.Thread.Sleep(500);
                                                    TimeLineDBManager.TimeLineDBMgr.updateAssetItemName(elem.ClipLouthID.Value, this.model.TimeLine.Name.Value);
                                                    elem.ClipName.Value = this.model.TimeLine.Name.Value;
                                                    // Both ClipName and ElemLabel take the sequence
                                                    // name, locally only.
                                                    elem.ElemLabel.Value = this.model.TimeLine.Name.Value;

                                                }

                                                // Each element is rendered as soon as it goes into
                                                // the engine.
                                                elem.ClipLouthID.WasChanged = false;
                                                ((TimeLine_Engine.TleController)m_TLEController).PerformSetElemFromIRQ(elem, (int)elem.IRQIn.Value, (int)elem.Track.TrackNumber.Value);
                                                ((TimeLine_Engine.TleController)m_TLEController).PerformRender();
                                            }
                                            // Same GUID write-back as for a confirmed update, run
                                            // after the per-element renders.
                                            List<IpdDataObject.TimelineElem>[] elements = ((TimeLine_Engine.TleController)m_TLEController).GetAllElemsBourrin();
                                            if (elements != null && elements.Length > 0)
                                            {
                                                foreach (List<IpdDataObject.TimelineElem> liste in elements)
                                                {
                                                    if (liste != null && liste.Count > 0)
                                                    {
                                                        foreach (IpdDataObject.TimelineElem element in liste)
                                                        {
                                                            if (element != null)
                                                            {
                                                                // Unlike the other GUID passes this one includes
                                                                // black fillers.
                                                                TimeLineDBManager.TimeLineDBMgr.updateElemGUID(element, element.SynchronizeGUID.Value, m_ipdconnectionAVSP.pIpRemoteDb);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Locators are restored with the extra flag only when
                                            // elements were taken in; otherwise this step is
                                            // skipped.
                                            restoreAllLocators((m_TLEController as TimeLine_Engine.TleController).getTimeline(), true);
                                        }

                                        // Input is released whether or not elements were found.
                                        view.setMouseCursor(Cursors.Default);
                                        (m_TLEController as TimeLine_Engine.TleController).setLockMouse(false);
                                        // A null command leaves no snapshot to update and no clip
                                        // to create.
                                        if (tl != null)
                                        {
                                            // Redo snapshot taken after the server's changes so
                                            // redo brings back the confirmed state.
                                            tl.RedoTimeline = ((TimeLine_Engine.TleController)m_TLEController).PerformTimeLineBackupForRedo();

                                            if (tl is ReplaceCommand)
                                            {
                                                // Clip creation asked for with the replace: the
                                                // asset item found by the new clip id gets the
                                                // requested name, id and protection, and the current
                                                // user becomes owner.
                                                TleMakeClipInfo clipToCreate = ((ReplaceCommand)tl).MakeClipInfo;
                                                // A null MakeClipInfo means no clip creation was
                                                // asked for with this replace.
                                                if (clipToCreate != null)
                                                {
                                                    //récupérer l'item dans la db.
                                                    AssetItem item = new AssetItem();
                                                    // The asset item is searched by the new clip id from
                                                    // the notification, not by any id held in the
                                                    // request.
                                                    item.ClipLouthID.Value = newlouthID;
                                                    // SelectFromDB is called with false and returns the
                                                    // matches as a list, and the first match is used.
                                                    System.Collections.Generic.List<AssetItem> items = item.SelectFromDB<AssetItem>(false);
                                                    // If no item has the new clip id, none of the
                                                    // follow-up work is done.
                                                    if (items.Count > 0)
                                                    {
                                                        item = items[0];
                                                        // An empty string in a requested field keeps what
                                                        // the database already holds.
                                                        if (clipToCreate.ClipToCreate.IPClipName.Value != string.Empty)
                                                            item.Name.Value = clipToCreate.ClipToCreate.IPClipName.Value;
                                                        // VarID is used only when it is not null and not
                                                        // empty.
                                                        if (!clipToCreate.ClipToCreate.VarID.IsNull && clipToCreate.ClipToCreate.VarID.Value != string.Empty)
                                                            item.VarID.Value = clipToCreate.ClipToCreate.VarID.Value;
                                                        if (clipToCreate.ClipToCreate.ClipLouthID.Value != string.Empty)
                                                            item.ClipLouthID.Value = clipToCreate.ClipToCreate.ClipLouthID.Value;
                                                        // The new row's id comes back through idForParam and
                                                        // is not read.
                                                        int idForParam=0 ;
                                                         m_ipdconnection.pIpRemoteDb.Insert(out idForParam, "insert into assetitemaccess(UserId, AssetItemID, IsProprio) values (@1, @2, @3)", new Object[] { CUserManager.UserManager.UserID, item.ID.Value, 1 });
                                                        // The protection status is copied with no empty
                                                        // check, before the item is written back.
                                                        item.ProtectedStatus.Value = clipToCreate.ClipToCreate.ProtectedStatus.Value;
                                                        item.UpdateInDB();
                                                        // The parent asset is loaded by the item's AssetID
                                                        // so that its name, tape id and interest level can
                                                        // be set.
                                                        IpdDataObject.Asset assetToLink = new IpdDataObject.Asset();
                                                        assetToLink.ID.Value = item.AssetID.Value;
                                                        assetToLink.LoadFromDB();
                                                        if(clipToCreate.ClipToCreate.IPClipName.Value != string.Empty)
                                                            assetToLink.Name.Value = clipToCreate.ClipToCreate.IPClipName.Value;
                                                        if (clipToCreate.TapeID != string.Empty)
                                                            assetToLink.TapeID.Value = clipToCreate.TapeID;
                                                        // An interest level of 0 keeps the stored value.
                                                        if(clipToCreate.ClipToCreate.InterestLevel.Value != 0)
                                                            assetToLink.InterestLevel.Value = clipToCreate.ClipToCreate.InterestLevel.Value;
                                                        assetToLink.UpdateInDB();

                                                        // The requested clip object is given the ids of the
                                                        // item and the asset, and the later archive and copy
                                                        // calls use its IPClipID.
                                                        IpdDataObject.Clip clip = clipToCreate.ClipToCreate;
                                                        clip.AssetID.Value = assetToLink.ID.Value;
                                                        clip.IPClipID.Value = item.ID.Value;
                                                        clip.LsmID.Value = item.LsmID.Value;
                                                        clip.Camera.Value = item.Camera.Value;

                                                        CIPClipManager ipclipmanager=null ;
                                                        // The clip manager is always disposed, even when the
                                                        // update fails, which is logged and not raised.
                                                        try
                                                        {
                                                            // Created with the view and two empty strings for
                                                            // the single updateAssetItem call.
                                                            ipclipmanager = new CIPClipManager(view, "", "");
                                                            ipclipmanager.updateAssetItem(clip);
                                                        }
                                                        catch (Exception e)
                                                        {
                                                            // The failure is only logged; the access rows, bins,
                                                            // archives and copies below still run.
                                                            CLog.Log.AddException(m_LogType, e);
                                                        }
                                                        finally
                                                        {
                                                            if (ipclipmanager!= null)
                                                            {
                                                                ipclipmanager.Dispose();
                                                                ipclipmanager = null;
                                                            }
                                                        }
                                                        // Each published group gets read access without
                                                        // ownership.
                                                        if (clipToCreate.GroupsPublished != null && clipToCreate.GroupsPublished.Length > 0)
                                                        {
                                                            // Parameters are bound by position: @1 item id, @2
                                                            // group id, @3 false, matching the column list
                                                            // written here.
                                                            string insert = "INSERT INTO AssetItemAccess(AssetItemID, UserID, IsProprio) " +
                                                                            "VALUES(@1,@2,@3)";
                                                            Int32 idForParam2 = 0;
                                                            
                                                            for(int i=0 ; i< clipToCreate.GroupsPublished.Length ; i++)
                                                            {
                                                                m_ipdconnection.pIpRemoteDb.Insert(out idForParam2, insert, new Object[] { item.ID.Value, clipToCreate.GroupsPublished[i], false });

                                                            }
                                                        }
                                                        // Each bin gets the asset id, not the item id, as an
                                                        // IPCLIP element.
                                                        if (clipToCreate.SendToBinIds != null)
                                                        {
                                                            for (int i = 0; i < clipToCreate.SendToBinIds.Length; i++)
                                                            {
                                                                int binId = clipToCreate.SendToBinIds[i];
                                                                
                                                                // The added flag is passed only when no user is
                                                                // signed in.
                                                                if (CUserManager.UserManager.IsUserAuthentified)
                                                                {
                                                                    BinManager.BinManager.Instance.InsertElemInBin(binId, assetToLink.ID.Value, RenlaNix.CIPRemoteConstants.BinElemType.IPCLIP);  
                                                                }
                                                                else
                                                                {
                                                                    BinManager.BinManager.Instance.InsertElemInBin(binId, assetToLink.ID.Value, CIPRemoteConstants.BinElemType.IPCLIP,true);  
                                                                }
                                                            }
                                                        }
                                                        // The user id is read once before the loop and
                                                        // passed to every archive call.
                                                        if (clipToCreate.SendToTargetIds != null)
                                                        {
                                                            int _userID = CUserManager.UserManager.UserID;
                                                            for (int i = 0; i < clipToCreate.SendToTargetIds.Length; i++)
                                                            {
                                                                // -1 means the default archive; other ids archive
                                                                // through the UI thread when the main form exists,
                                                                // otherwise directly.
                                                                if (clipToCreate.SendToTargetIds[i] == -1)
                                                                {
                                                                    //archive to XTAPI default
                                                                    XFileManager.CXFileManager.XFileManager.ArchiveDefault(false, clip.IPClipID.Value);
                                                                }
                                                                else
                                                                {
                                                                    // The delegate wraps ArchiveAssetItem so that
                                                                    // DoInvoke can run it with the target id, user id,
                                                                    // main form, two true flags and a one-element id
                                                                    // array.
                                                                    delegateArchiveAsset d = new delegateArchiveAsset(XFileManager.CXFileManager.XFileManager.ArchiveAssetItem);
                                                                    if (RenlaNix.StaticMatrixFunction.FormMatrix != null)
                                                                        RenlaNix.StaticMatrixFunction.DoInvoke(d, clipToCreate.SendToTargetIds[i], _userID, RenlaNix.StaticMatrixFunction.FormMatrix, true, true, new int[]{clip.IPClipID.Value});
                                                                    else
                                                                        XFileManager.CXFileManager.XFileManager.ArchiveAssetItem(clipToCreate.SendToTargetIds[i], _userID, RenlaNix.StaticMatrixFunction.FormMatrix, true, true, clip.IPClipID.Value);
                                                                }
                                                            }

                                                        }
                                                        // A null list means no nearline copies.
                                                        if (clipToCreate.SendToNearlineIds != null)
                                                        {
                                                            for (int i = 0; i < clipToCreate.SendToNearlineIds.Length; i++)
                                                            {
                                                                int nearlineID = clipToCreate.SendToNearlineIds[i];


                                                                // -1 entries are skipped.
                                                                if (nearlineID != -1)
                                                                    XFileManager.CXFileManager.XFileManager.CopyAssetItemToDirectory(nearlineID,RenlaNix.StaticMatrixFunction.FormMatrix, true, clip.IPClipID.Value);
                                                            } 
                                                        } 
                                                        // Each gigabit destination gives a storage serial, a
                                                        // page and a bank; the last two are narrowed to
                                                        // byte.
                                                        if (clipToCreate.GigabitCopy != null)
                                                        {
                                                            for (int i = 0; i < clipToCreate.GigabitCopy.Length; i++)
                                                            {
                                                                IPClipManager.SendToList.XtDestination dest = clipToCreate.GigabitCopy[i];
                                                                XFileManager.CXFileManager.XFileManager.CopyAssetItemToGigabit(dest.LsmSerialNum, (byte)dest.Page, (byte)dest.Bank, clip.IPClipID.Value);
                                                            }
                                                        } 

                                                    }
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 11)
                                {
                                    #region IP_INFO_COPY
                                    // Copy progress. infoType: 1 started, 2 clip copied, 3
                                    // finished, 4 error, 5 clip percentage, 6 interrupted.
                                    IpdDataObject.LsmSerialNum lsmSerialNum = (IpdDataObject.LsmSerialNum)((Object[])((Object[])data.objParameters)[1])[0];
                                    // Payload: serial wrapper, info type byte, copy info object,
                                    // and the ticket in slot 4; slot 3 is not read.
                                    byte infoType = (byte)((Object[])((Object[])data.objParameters)[1])[1];
                                    IpdDataObject.TimelineInfoCopy infoCopy = (IpdDataObject.TimelineInfoCopy)((Object[])((Object[])data.objParameters)[1])[2];
                                    UInt32 ticket = (UInt32)((Object[])((Object[])data.objParameters)[1])[4];

                                    // A null copy info ends handling of this notification.
                                    if (infoCopy != null)
                                    {
                                        // Copy of the current sequence started by this client:
                                        // with refresh, the editor moves to the destination
                                        // sequence at once and locks input until done.
                                        if (ticket == TimeLineDBManager.s_TicketCopyTimeline && infoType == 1 && model.TimeLine != null && model.TimeLine.LsmTimeLineNum.Value == infoCopy.NumTLSource.Value)
                                        {
                                            // With refresh on, the model is pointed at the
                                            // destination at once, so later copy notifications
                                            // match it as the loaded sequence.
                                            if (m_CopyTimelineWithRefresh)
                                            {
                                                m_ReloadTimeLineAfterCopy = true;
                                                // Both reload flags are set, and
                                                // m_FirstInfoCopyReceived is cleared so that the
                                                // first clip-copied notification runs its one-time
                                                // step again.
                                                m_ReloadTimeLineAfterCopyFinished = true;
                                                view.setMouseCursor(Cursors.WaitCursor);
                                                (m_TLEController as TimeLine_Engine.TleController).setLockMouse(true);
                                                m_FirstInfoCopyReceived = false;
                                                m_TimeLineNumAfterCopy = infoCopy.NumTLDest.Value;
                                                // When a display number exists, its first two
                                                // characters are replaced by the destination number;
                                                // for example destination 37 and "05xy" give "37xy".
                                                if (model.TimeLine.DisplayLsmTlNum.Value != null)
                                                {
                                                    (m_TLEController as TimeLine_Engine.TleController).PerformSetLsmId(infoCopy.NumTLDest.Value + model.TimeLine.DisplayLsmTlNum.Value.Substring(2));
                                                }
                                                // The loaded sequence's number and serial now name
                                                // the destination.
                                                model.TimeLine.LsmTimeLineNum.Value = infoCopy.NumTLDest.Value;
                                                model.TimeLine.LsmSerialNum.Value = lsmSerialNum.SerialNum.Value;
                                            }
                                            else
                                            {
                                                // Without refresh only the destination number is
                                                // recorded; the model keeps the source.
                                                m_TimeLineNumAfterCopy = infoCopy.NumTLDest.Value;
                                            }
                                        }

                                        // Only the last two digits of the destination number are
                                        // compared, e.g. 2037 gives 37; other storages and other
                                        // sequences are skipped unless they are the diff sequence.
                                        short destTimelineNum = (short)(infoCopy.NumTLDest.Value % 100);
                                        // With no sequence loaded only the storage test applies,
                                        // so every copy on this storage goes on.
                                        if (lsmSerialNum.SerialNum.Value != model.LsmSerialNumber || (model.TimeLine != null && destTimelineNum != model.TimeLine.LsmTimeLineNum.Value && destTimelineNum != (short)model.TimelineDiffLsmId))
                                            continue;

                                        if (infoType == 2)
                                        {
                                            // First clip copy: after a 2 s pause, the ticket is
                                            // stored as the reload ticket when a routing is found
                                            // for this storage.
                                            if (!m_FirstInfoCopyReceived)
                                            {
                                                // The flag is set before the routing check, so the
                                                // pause and the ticket step happen once until the
                                                // flag is cleared again, even when no routing is
                                                // found.
                                                m_FirstInfoCopyReceived = true;
                                                uint routeId = 0;
                                                if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber, out routeId))
                                                {
                                                    System.Threading.Thread.Sleep(2000);
                                                    // Checked again after the pause: the ticket is kept
                                                    // only while refresh is still on and the loaded
                                                    // sequence number equals destTimelineNum.
                                                    if (model.LsmSerialNumber == lsmSerialNum.SerialNum.Value && m_CopyTimelineWithRefresh && model.TimeLine != null && model.TimeLine.LsmTimeLineNum.Value == destTimelineNum)
                                                    {
                                                        m_ticketTLReloaded = ticket;
                                                    }
                                                }
                                            }
                                            // Both clip id arrays must be non-empty for the
                                            // percentage update and the clip replace.
                                            if (infoCopy.IdClipCopyingDest != null && infoCopy.IdClipCopyingDest.Length > 0 && infoCopy.IdClipCopyingSource != null && infoCopy.IdClipCopyingSource.Length > 0)
                                            {
                                                ushort page = 0;
                                                // Page from the destination number in thousands,
                                                // e.g. 2500 gives page 2, above 4000 gives 4;
                                                // exactly 1000 gives 0.
                                                if (infoCopy.NumTLDest.Value > 4000)
                                                    page = 4;
                                                else if (infoCopy.NumTLDest.Value > 3000)
                                                    page = 3;
                                                else if (infoCopy.NumTLDest.Value > 2000)
                                                    page = 2;
                                                else if (infoCopy.NumTLDest.Value > 1000)
                                                    page = 1;
                                                else
                                                    page = 0;

                                                // The destination clip id arrives as a char array
                                                // and is turned into a string.
                                                string clipLouthIdDest = new string(infoCopy.IdClipCopyingDest);
                                                CLog.Log.AddLog(m_LogType, "###COPY_INFO - NumTLDest: " + infoCopy.NumTLDest + " IRQElem: " + infoCopy.IRQElem.Value);
                                                (m_TLEController as TimeLine_Engine.TleController).UpdateCopyClipPercentage(infoCopy.IRQElem.Value, page);
                                                // A new element holding only the destination clip id
                                                // is filled in from the database.
                                                IpdDataObject.TimelineElem copiedElem = new IpdDataObject.TimelineElem();
                                                copiedElem.ClipLouthID.Value = clipLouthIdDest;
                                                TimeLineDBManager.TimeLineDBMgr.getClipInfoForElem(copiedElem, m_ipdconnectionAVSP.pIpRemoteDb);
                                                // The copied clip replaces the source in the engine
                                                // only when its details were found.
                                                if (!copiedElem.LsmID.IsNull)
                                                {
                                                    (m_TLEController as TimeLine_Engine.TleController).ReplaceClip(infoCopy.IRQElem.Value, page, copiedElem);
                                                    // ProcessTimeLine runs after each replaced clip.
                                                    m_TLEController.ProcessTimeLine();
                                                }
                                            }
                                        }
                                        if (infoType == 3)
                                        {
                                            CLog.Log.AddLog(m_LogType, "Event_TimeLineNotifyDataReceived : CMD_TIMELINE_IP_INFO_COPY INFO_COPY_STOP: ticket :" + ticket + " source=" + infoCopy.NumTLSource.Value + " destination=" + infoCopy.NumTLDest.Value);
                                            // routeId itself is not read; only whether the lookup
                                            // succeeds matters.
                                            uint routeId = 0;
                                            // Without routing for the storage, the copy end is
                                            // logged and the copy ticket and refresh flag are
                                            // kept.
                                            if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(lsmSerialNum.SerialNum.Value, out routeId))
                                            {
                                                // With a player present on this storage: a loaded
                                                // destination clears the reload ticket, the diff
                                                // sequence is preloaded, and anything else releases
                                                // input and clears the destination number.
                                                if (m_PlayerControler != null && model.LsmSerialNumber == lsmSerialNum.SerialNum.Value)
                                                {
                                                    if (model.TimeLine != null && model.TimeLine.LsmTimeLineNum.Value == infoCopy.NumTLDest.Value)
                                                    {
                                                        m_ticketTLReloaded = 0;
                                                    }
                                                    else if (infoCopy.NumTLDest.Value == (short)model.TimelineDiffLsmId)
                                                    {
                                                        // The diff sequence is preloaded and, 250 ms later,
                                                        // the diff player set up.
                                                        PreloadE2ATimeline(0);
                                                        System.Threading.Thread.Sleep(250);
                                                        SetConfigDifff();
                                                    }
                                                    else
                                                    {
                                                        view.setMouseCursor(Cursors.Default);
                                                        (m_TLEController as TimeLine_Engine.TleController).setLockMouse(false);
                                                        m_TimeLineNumAfterCopy = 0;
                                                    }
                                                }
                                                else
                                                {
                                                    view.setMouseCursor(Cursors.Default);
                                                    (m_TLEController as TimeLine_Engine.TleController).setLockMouse(false);
                                                    m_TimeLineNumAfterCopy = 0;
                                                }
                                                // Copy ended: the copy ticket and refresh flag are
                                                // cleared.
                                                TimeLineDBManager.s_TicketCopyTimeline = 0;
                                                m_CopyTimelineWithRefresh = false;
                                            }
                                            else
                                            {
                                                CLog.Log.AddError(m_LogType, "IpClientTimeLineNotify.CMD_TIMELINE_IP_INFO_COPY - Reload - Error while GetNumRoutageSynchroDBManagingThisLsm");
                                                // continue takes the next queued item; the later
                                                // infoType checks could not match anyway, since
                                                // infoType is 3.
                                                continue;
                                            }
                                        }
                                        if (infoType == 4)
                                        {
                                            CLog.Log.AddLog(m_LogType, "Event_TimeLineNotifyDataReceived : CMD_TIMELINE_IP_INFO_COPY INFO_COPY_ERROR: ticket :" + ticket + " source=" + infoCopy.NumTLSource.Value + " destination=" + infoCopy.NumTLDest.Value);
                                            // A copy error only releases input; the copy ticket
                                            // and the refresh flag stay set.
                                            view.setMouseCursor(Cursors.Default);
                                            (m_TLEController as TimeLine_Engine.TleController).setLockMouse(false);
                                        }
                                        // Percentage updates apply only to the loaded destination
                                        // on this storage, keyed by the source clip id.
                                        if (infoType == 5 && model.TimeLine != null && model.TimeLine.LsmTimeLineNum.Value == infoCopy.NumTLDest.Value && model.LsmSerialNumber == lsmSerialNum.SerialNum.Value && infoCopy.IdClipCopyingSource != null && infoCopy.IdClipCopyingSource.Length > 0)
                                        {
                                            string clipLouthIdSource = new string(infoCopy.IdClipCopyingSource);
                                            (m_TLEController as TimeLine_Engine.TleController).UpdateCopyClipPercentage(clipLouthIdSource, infoCopy.PercentClipCopying.Value);
                                        }
                                        if (infoType == 6 && model.TimeLine != null && model.TimeLine.LsmTimeLineNum.Value == infoCopy.NumTLDest.Value && model.LsmSerialNumber == lsmSerialNum.SerialNum.Value)
                                        {
                                            (m_TLEController as TimeLine_Engine.TleController).UpdateCopyClipPercentage("", infoCopy.PercentClipCopying.Value);
                                            // After the percentage is reset with an empty clip id,
                                            // the message names the loaded sequence's number, and
                                            // ReloadFromXT follows.
                                            SetError("Copy process of timeline " + model.TimeLine.LsmTimeLineNum + " has been interrupted");
                                            ReloadFromXT();
                                        }
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 12)
                                {
                                    #region
                                    // Slot 0 is the storage serial, but it appears only in the
                                    // trace below, so clips are rechecked whatever storage sent
                                    // this.
                                    IpdDataObject.LsmSerialNum lsmSerialNum = (IpdDataObject.LsmSerialNum)((Object[])((Object[])data.objParameters)[1])[0];
                                    // Clip deleted from a source machine; clips in the engine and
                                    // the undo snapshots are checked again as offline.
                                    string NumMachineSource = (string)((Object[])((Object[])data.objParameters)[1])[1];
                                    //For debug
                                    populateNotificationsList("Received Event_TimeLineNotify - CMD_TIMELINE_IP_CLIP_DELETED - lsmSerialNum : " + lsmSerialNum.SerialNum.Value + " NumMachineSource : " + NumMachineSource + " clipLouthId : " );                                                                        
                                    
                                    (m_TLEController as TimeLine_Engine.TleController).PerformCheckClipsOnline(NumMachineSource,false);


                                    // Undo snapshots are checked for the same source machine, with
                                    // the same false flag as the engine check.
                                    CheckClipLouthIDinUndoTimelines(NumMachineSource,false);

                                    #endregion
                                }
                                else if (data.intCommande == 14)
                                {
                                    #region
                                    // The same text goes to both the general log and the edits
                                    // log.
                                    CLog.Log.AddLog(m_LogType, "CMD_TIMELINE_ELEM_UPDATED_V1");
                                    CLog.Log.AddLog(m_LogTypeEdits, "CMD_TIMELINE_ELEM_UPDATED_V1");
                                    // Element updated after a resize, roll, slip, slide or
                                    // transition change: the server's clip id is taken into the
                                    // engine and the redo snapshots.
                                    IpdDataObject.LsmSerialNum lsmSerialNum = (IpdDataObject.LsmSerialNum)((Object[])((Object[])data.objParameters)[1])[0];
                                    // Slot 1 is a notify object carrying the sequence number,
                                    // track, start and clip id.
                                    IpdDataObject.TimelineNotify tl = (IpdDataObject.TimelineNotify)((Object[])((Object[])data.objParameters)[1])[1];
                                    UInt32 ticket = (UInt32)((Object[])((Object[])data.objParameters)[1])[2];
                                    // Out value for the waiting-list lookup; it is not read.
                                    Int32 indexInCmdNotInUndoMgr = 0;
                                    // tl is used here before its null check below, so a null
                                    // payload throws at this log line.
                                    Log.CLog.Log.AddLog(m_LogType, "CMD_TIMELINE_ELEM_UPDATED_V1 - received - serialnum:" + lsmSerialNum.SerialNum.Value + " tlnum:" + tl.NumTimeline.Value + " track :" + tl.TrackNumber.Value);

                                    if (tl != null && model != null && model.TimeLine != null && model.TimeLine != null && model.LsmSerialNumber == lsmSerialNum.SerialNum.Value && model.TimeLine.LsmTimeLineNum.Value == tl.NumTimeline.Value)
                                    {
                                        // Undo history is searched first, then the waiting list;
                                        // m_CmdNotInUndoMgr is not searched in this handler.
                                        TimeLineCommand cmd = (TimeLineCommand)m_undoManager.getCommandBasedOnTicket(ticket);
                                        
                                        if (cmd == null)
                                        {                                            
                                                cmd = getCommandFromTicket(m_CmdWaitingProcess, ticket, out indexInCmdNotInUndoMgr);                                            
                                        }
                                         
                                        // The flag is set for every notification, to true only for
                                        // an out-side resize or a roll.
                                        if (cmd != null && (cmd is ResizeElemCommand && ((ResizeElemCommand)cmd).ExtendType == ResizeElemCommand.EXTEND_OUT || cmd is RollCommand))
                                        {
                                            Log.CLog.Log.AddLog(m_LogTypeEdits,"**** SET m_ResizingOutAndRedo = true *****");
                                            m_ResizingOutAndRedo = true;
                                        }
                                        else
                                        {
                                            Log.CLog.Log.AddLog(m_LogTypeEdits,"**** SET m_ResizingOutAndRedo = false *****");
                                            m_ResizingOutAndRedo = false;
                                        }
        
                                        // Commands not undone and undone commands are handled by
                                        // separate blocks below; a null command reaches neither.
                                        if (cmd != null && !cmd.Undone)
                                        {
                                            // Only these five command kinds update the engine; any
                                            // other command that is not undone only sets the flag
                                            // above.
                                            if (cmd is ResizeElemCommand || cmd is RollCommand || cmd is SlipCommand || cmd is SlideCommand || cmd is UpdateTransitionCommand)
                                            {
                                                Log.CLog.Log.AddLog(m_LogType, "command irqin: " + tl.IRQIn.Value);
                                                // isIN starts as the notified start and may be moved
                                                // back in the two cases below.
                                                uint isIN = tl.IRQIn.Value;
                                                // Inward resize in insert mode that was made longer:
                                                // the element's start moves back by the offset, e.g.
                                                // 1000 with offset -40 gives 960.
                                                if (cmd is ResizeElemCommand && ((ResizeElemCommand)cmd).ExtendType == ResizeElemCommand.EXTEND_IN && ((ResizeElemCommand)cmd).OffsetIRQ < 0 && tl.IRQIn.Value == cmd.TimeLineElement.IRQIn.Value && cmd.Mode == TimeLineConstants.Modes.Insert)
                                                {
                                                    isIN = (uint)((long)cmd.TimeLineElement.IRQIn.Value + (((ResizeElemCommand)cmd).OffsetIRQ));
                                                }
                                                else if (cmd is RollCommand && ((RollCommand)cmd).ExtendedIRQ < ((RollCommand)cmd).Element2.IRQIn.Value && isIN > ((RollCommand)cmd).ExtendedIRQ)
                                                {
                                                    // Example: ExtendedIRQ 800, second element at 900
                                                    // and notified start 850 give 800.
                                                    isIN = ((RollCommand)cmd).ExtendedIRQ;
                                                }

                                                // The notified track value is expanded to engine
                                                // tracks, and each one is handled with the same
                                                // start.
                                                List<int> tracks = TimeLineUtil.FromTracks((ushort)tl.TrackNumber.Value);
                                                TleTimeLine backup = (TleTimeLine)cmd.RedoTimeline;
                                                foreach (int trk in tracks)
                                                {
                                                    IpdDataObject.TimelineElem elem = ((TimeLine_Engine.TleController)m_TLEController).GetElemFromIRQ((int)isIN, trk);
                                                    // The old name is kept before the clip id changes,
                                                    // so it can be written back below.
                                                    string clipName = elem != null ? elem.ClipName.Value : null;
                                                    // The clip id only changes for elements that are not
                                                    // black fillers and whose clip id differs.
                                                    if (elem != null && tl.ClipLouthID.Value != "@BLKCLP!" && elem.ClipLouthID.Value != "@BLKCLP!" && elem.ClipLouthID.Value != tl.ClipLouthID.Value)
                                                    {
                                                        // Applied when the notified start equals the command
                                                        // element's start, or, for a roll or a transition
                                                        // update, when the element found starts at isIN.
                                                        if (cmd.TimeLineElement.IRQIn.Value == tl.IRQIn.Value || (cmd is RollCommand && isIN == elem.IRQIn.Value) || (cmd is UpdateTransitionCommand && isIN == elem.IRQIn.Value))
                                                        {

                                                            // Undone is checked again after each pause, since an
                                                            // undo may run meanwhile.
                                                            if (!cmd.Undone)
                                                            {
                                                                // Quarter-second pause before the server's clip id
                                                                // is applied.
                                                                System.Threading.Thread.Sleep(250);
                                                                CLog.Log.AddLog(m_LogType, "elem louthid : " + elem.ClipLouthID.Value + " notif louthiid = " + tl.ClipLouthID.Value);
                                                                elem.ClipLouthID.Value = tl.ClipLouthID.Value;
                                                                // Clip details are reloaded for the new id before
                                                                // Undone is checked again.
                                                                TimeLineDBManager.TimeLineDBMgr.getClipInfoForElem(elem, m_ipdconnectionAVSP.pIpRemoteDb);
                                                                CLog.Log.AddLog(m_LogType, "LSMID:" + elem.LsmID.Value);

                                                                if (!cmd.Undone)
                                                                {
                                                                    // The server's clip takes the old name, written back
                                                                    // to the database.
                                                                    if (clipName != elem.ClipName.Value)
                                                                    {
                                                                        // updateAssetItemName is given the new clip id
                                                                        // together with the old name.
                                                                        TimeLineDBManager.TimeLineDBMgr.updateAssetItemName(elem.ClipLouthID.Value, clipName);                                                                        
                                                                        elem.ClipName.Value = clipName;
                                                                    }                                                                    
                                                                    CLog.Log.AddLog(m_LogType, "command.Undone : " + cmd.Undone);
                                                                    ((TimeLine_Engine.TleController)m_TLEController).PerformSetElemFromIRQ(elem, (int)isIN, trk);
                                                                    // Updates the redo snapshot of the first command in
                                                                    // the undo list; if that list is empty this throws.
                                                                    updateElemInTL((TleTimeLine)((TimeLineCommand)m_undoManager.GetCommandList()[0]).RedoTimeline, elem);
                                                                    ((TimeLine_Engine.TleController)m_TLEController).PerformRender();
                                                                }
                                                            }
                                                        }
                                                    }                                                    
                                                    // The command's own redo snapshot takes the new clip
                                                    // id and limits; nothing is set when no element is
                                                    // found.
                                                    foreach (TleBlock block in backup.TrackList[trk].BlockList)
                                                    {
                                                        if (elem != null && block.IRQIn.ToIRQ() == isIN)
                                                        {
                                                            CLog.Log.AddLog(m_LogTypeEdits, "*** SET BLOCK IN REDO 1***");
                                                            block.Elem.LsmID.Value = elem.LsmID.Value;
                                                            block.Elem.ClipLouthID.Value = elem.ClipLouthID.Value;
                                                            block.Elem.ClipID.Value = elem.ClipID.Value;
                                                            block.Elem.ClipLimitIn.Value = elem.ClipLimitIn.Value;
                                                            block.Elem.ClipLimitOut.Value = elem.ClipLimitOut.Value;
                                                            // The limits are stored on the block itself as well
                                                            // as on its element.
                                                            block.ClipLimitIn = elem.ClipLimitIn.Value;
                                                            block.ClipLimitOut = elem.ClipLimitOut.Value;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        //en cas de undo / redo, il faut mettre a jour la commande avec le clip correspondant au louthid renvoyé par le server.
                                        if (cmd != null && cmd.Undone)
                                        {
                                            // For an undone command the engine is left as it is;
                                            // only the redo snapshot is updated, once per expanded
                                            // track.
                                            List<int> tracks = TimeLineUtil.FromTracks((ushort)tl.TrackNumber.Value);
                                            TleTimeLine redo = (TleTimeLine)cmd.RedoTimeline;
                                            foreach (int trk in tracks)
                                            {
                                                // A quarter-second pause on every track, taken
                                                // before the lookup.
                                                System.Threading.Thread.Sleep(250);
                                                IpdDataObject.TimelineElem elem1 = ((TimeLine_Engine.TleController)m_TLEController).GetElemFromIRQ((int)tl.IRQIn.Value, trk);
                                                // A track with no element at the notified start is
                                                // skipped.
                                                if (elem1 == null)
                                                {
                                                    continue;
                                                }

                                                // A clone is changed, so the engine's element keeps
                                                // its current clip id.
                                                IpdDataObject.TimelineElem elem = (IpdDataObject.TimelineElem)elem1.Clone();
                                                elem.ClipLouthID.Value = tl.ClipLouthID.Value;
                                                TimeLineDBManager.TimeLineDBMgr.getClipInfoForElem(elem, m_ipdconnectionAVSP.pIpRemoteDb);
                                                CLog.Log.AddLog(m_LogType, "command.Undone == true  elem louthid : " + elem.ClipLouthID.Value + " notif louthiid = " + tl.ClipLouthID.Value);
                                                foreach (TleBlock block in redo.TrackList[trk].BlockList)
                                                {
                                                    // Here blocks are matched on the notified start
                                                    // itself, with no isIN adjustment.
                                                    if (block.IRQIn.ToIRQ() == tl.IRQIn.Value)
                                                    {
                                                        CLog.Log.AddLog(m_LogTypeEdits, "*** SET BLOCK IN REDO 2***");
                                                        block.Elem.LsmID.Value = elem.LsmID.Value;
                                                        block.Elem.ClipLouthID.Value = elem.ClipLouthID.Value;
                                                        block.Elem.ClipID.Value = elem.ClipID.Value;
                                                        block.Elem.ClipLimitIn.Value = elem.ClipLimitIn.Value;
                                                        block.Elem.ClipLimitOut.Value = elem.ClipLimitOut.Value;
                                                        block.ClipLimitIn = elem.ClipLimitIn.Value;
                                                        block.ClipLimitOut = elem.ClipLimitOut.Value;
                                                    }
                                                }
                                            }
                                        }                                        
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 16)
                                {
                                    #region
                                    // Playlist converted to a sequence: only the ticket this
                                    // client stored is handled, and it is then cleared.
                                    Int16 numTimeline = (Int16)((Object[])((Object[])data.objParameters)[1])[3];
                                    // The sequence number is in slot 3 and the ticket in slot 5;
                                    // the other slots are not read.
                                    UInt32 ticket = (UInt32)((Object[])((Object[])data.objParameters)[1])[5];
                                    Int32 tlSQLID = 0;

                                    if (ticket == m_ticketConvertPlaylist)
                                    {
                                        #region
                                        // The stored ticket is cleared once matched, so a repeated
                                        // notification for it is not handled again.
                                        if (m_ticketConvertPlaylist != 0)
                                        {
                                            m_ticketConvertPlaylist = 0;
                                        }


                                        // The SQL id is looked up by this storage's serial and the
                                        // converted sequence number.
                                        tlSQLID = TimeLineDBManager.TimeLineDBMgr.getTimeLineIDFromLsmNum(model.LsmSerialNumber, (short)numTimeline);

                                        // -1 means no sequence found; the rest is skipped. The
                                        // conversion locked neither cursor nor mouse, so nothing
                                        // is released here.
                                        if (tlSQLID == -1)
                                        {
                                            CLog.Log.AddError(m_LogType, "Event_TimeLineRespondDataReceived - getTimeLineIDFromLsmNum(" + m_TimeLineNumAfterCopy + ") failed");                                            
                                            continue;
                                        }

                                        // A new sequence starts with an empty undo history; clips
                                        // online are checked for all available storages.
                                        IpdDataObject.Timeline tl = TimeLineDBManager.TimeLineDBMgr.LoadTimeLine(tlSQLID, m_ipdconnectionAVSP.pIpRemoteDb);

                                        // A null load skips the model switch, but the clip check
                                        // and the input release below still run.
                                        if (tl != null)
                                        {
                                            this.model.TimeLine = tl;
                                            setMaxTrackSelected();
                                            this.delegatePerforPerformLoadTimeline(tl);

                                            // The audio configuration is written to the player
                                            // without a prior comparison, narrowed to a byte.
                                            view.timeLinePlayer1.AudioConfiguration = (byte)tl.AudioConfiguration;
                                            performDelegateSetWindowTitle(JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_CAPTION") + " [" + tl.Name.Value + "]");

                                            //force overlay.
                                            MuteTrack(false, 0x7fff);
                                            OSDChangeMode(TimeLineConstants.OSDDisplayMode.OSD_NORMAL_MODE);
                                            OSDClearInOut();
                                            #region preload
                                            // Preloaded only while the sequence view is active.
                                            if (view.isTimeLineActive() == true)
                                            {
                                                PreloadTimeLine(0);                                                
                                            }
                                            #endregion

                                            // Here undo history is cleared after the load, while
                                            // on creation it is cleared before the insert.
                                            m_undoManager.Reset();
                                            clearUndoTable();
                                        }
                                        // The clip online check covers every storage returned by
                                        // GetAvailableSerailNums, not only this one.
                                        List<int> sqlIDs = GetAvailableSerailNums();
                                        ((TimeLine_Engine.TleController)m_TLEController).PerformCheckClipsOnline(sqlIDs);
                                        // Both the reload ticket and the clear ticket are reset
                                        // once the conversion has been handled.
                                        m_ticketTLReloaded = 0;
                                        m_ticketTLCleared = 0;
                                        view.setMouseCursor(Cursors.Default);
                                        (m_TLEController as TimeLine_Engine.TleController).setLockMouse(false);
                                        if (IsE2AMode())
                                        {
                                            ConnectE2A(false);
                                        }
                                        #endregion
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 18)
                                {
                                    #region
                                    // Append finished. On the slave in E2A mode a pending pull
                                    // gives a done message.
                                    IpdDataObject.LsmSerialNum lsmSerialNum = (IpdDataObject.LsmSerialNum)((Object[])((Object[])data.objParameters)[1])[0];
                                    // Slot 2 is the append start, used below to shift locator
                                    // positions.
                                    Int16 lsmTimelineNum = (Int16)((Object[])((Object[])data.objParameters)[1])[1];
                                    UInt32 appendIrqIn = (UInt32)((Object[])((Object[])data.objParameters)[1])[2];
                                    // m_pullDoneOnSlave is set by the pull-done handler only when
                                    // this client's storage is not the slave, so the message
                                    // appears on that side once, when the slave's append arrives.
                                    if (IsE2AMode() && lsmSerialNum.SerialNum.Value == model.SlaveStorage.SerialNumber.Value && m_pullDoneOnSlave)
                                    {
                                        view.setState("Sync on slave done", UserMessageType.appMessInfo);
                                        m_pullDoneOnSlave = false;
                                    }
                                    // The rest runs only for the loaded sequence on this storage.
                                    if (model.TimeLine != null && model.TimeLine.LsmTimeLineNum.Value == lsmTimelineNum && model.LsmSerialNumber == lsmSerialNum.SerialNum.Value)
                                    {
                                        view.setMouseCursor(Cursors.Default);
                                        (m_TLEController as TimeLine_Engine.TleController).setLockMouse(false);
                                        // Reload skipped while undoing; in E2A mode only the slave
                                        // storage reloads.
                                        if (!m_Undoing && (!IsE2AMode() || model.LsmSerialNumber == model.SlaveStorage.SerialNumber.Value))
                                        {
                                            // m_pullDone is set by the pull-done handler on the
                                            // slave, together with the master sequence and serial
                                            // it stores.
                                            if (m_pullDone)
                                            {
                                                // After a pull, elements are resynchronised from the
                                                // master sequence before the reload.
                                                TimeLineDBManager.TimeLineDBMgr.resynchronizeElem((short)model.NumTimelineMaster, model.MasterStorage.SerialNumber.Value, model.TimeLine.LsmTimeLineNum.Value, model.LsmSerialNumber);
                                                 
                                            }
                                            // Reloaded by the sequence's SQL id.
                                            LoadTimeLine(model.TimeLine.ID.Value);
                                        }
                                        // Checksums are compared only on the slave with checksum
                                        // checks on: the engine's value against the storage
                                        // checksum computed for the stored master sequence and
                                        // serial.
                                        if (m_pullDone)
                                        {
                                            // The pull flag is cleared once the pull has been
                                            // handled, so the success message is shown once.
                                            if (m_ChecksumActive && model.LsmSerialNumber == model.SlaveStorage.SerialNumber.Value)
                                            {
                                                m_pullDone = false;
                                                UInt64 checksumDB = 0;
                                                UInt64 checksumXT = 0;
                                                TimeLineDBManager.TimeLineDBMgr.performCheckSumTimeline(m_serialNumMaster, m_tlNumMaster, out checksumDB, out checksumXT);
                                                UInt64 checksumXTCurr = (m_TLEController as TimeLine_Engine.TleController).getCheckSum();
                                                if (checksumXT != checksumXTCurr)
                                                {
                                                    view.setState("E2A - checksum discordance between TLE Master and Slave" , UserMessageType.appMessError);
                                                }
                                                else
                                                {
                                                    view.setState("E2A - checksum  between TLE Master and Slave OK", UserMessageType.appMessInfo);
                                                }
                                            }
                                            // Set after the checksum message; the flag is cleared
                                            // again for the case where the checksum block did not
                                            // run.
                                            view.setState("E2A - Timeline successfully synchronised", UserMessageType.appMessInfo);
                                            m_pullDone = false;
                                        }

                                        // Records whether any locator was copied, so the reload
                                        // happens only then.
                                        bool bMultipleLocAdded = false; 
                                        // First command in the undo list; if it is an append,
                                        // locators of the appended sequence are copied to the
                                        // matching elements moved by the append offset.
                                        TimeLineCommand firstCmd = m_undoManager.GetCommandList().Count > 0 ? (TimeLineCommand)m_undoManager.GetCommandList()[0] : null;
                                        // The appended sequence is found by this storage's serial
                                        // and the sequence number held in the command.
                                        if (firstCmd is AppendCommand)
                                        {
                                            //uplaod the appended locators in the database.
                                            int tlIdAppended = TimeLineDBManager.TimeLineDBMgr.getTimeLineIDFromLsmNum(model.LsmSerialNumber, (short)((AppendCommand)firstCmd).TlToAppend);
                                            // Loaded through the AVSP connection; nothing is
                                            // copied when it cannot be loaded.
                                            IpdDataObject.Timeline tl = TimeLineDBManager.TimeLineDBMgr.LoadTimeLine(tlIdAppended, m_ipdconnectionAVSP.pIpRemoteDb);
                                            if (tl != null)
                                            {
                                                foreach (IpdDataObject.TimelineTrack track in tl.Tracks)
                                                {
                                                    foreach (IpdDataObject.TimelineElem elem in track.Elems)
                                                    {
                                                        if (elem.Locators != null && elem.Locators.Count > 0)
                                                        {
                                                            foreach (IpdDataObject.TimelineTag tag in elem.Locators)
                                                            {
                                                                // Each tag's ExtendedType is cast to Locator, and
                                                                // its values are copied onto a new locator tied to
                                                                // the engine element.
                                                                IpdDataObject.Locator oldLocator = (IpdDataObject.Locator)tag.ExtendedType;
                                                                IpdDataObject.Locator newLocator = new IpdDataObject.Locator();
                                                                
                                                                // Element found at the old position plus the append
                                                                // start; none found throws.
                                                                IpdDataObject.TimelineElem elemToInsert = ((TimeLine_Engine.TleController)m_TLEController).GetElemFromIRQ((int)(elem.IRQIn.Value + appendIrqIn), (int)track.TrackNumber.Value);
                                                                newLocator.ElementId.Value = elemToInsert.ID.Value;
                                                                // ParentId ties the copy to the loaded sequence's
                                                                // SQL id, not to the appended sequence.
                                                                newLocator.ParentId.Value = model.TimeLine.ID.Value;
                                                                newLocator.Color.Value = oldLocator.Color.Value;
                                                                newLocator.Description.Value = oldLocator.Description.Value;
                                                                newLocator.PrimaryType.Value = oldLocator.PrimaryType.Value;
                                                                newLocator.TimeCodePrimary.Value = oldLocator.TimeCodePrimary.Value;
                                                                newLocator.TimeCodeTod.Value = oldLocator.TimeCodeTod.Value;
                                                                newLocator.TimeCodeUser.Value = oldLocator.TimeCodeUser.Value;
                                                                // Only the video format of the virtual time code is
                                                                // copied.
                                                                newLocator.VirtualTimecode.VideoFormat = oldLocator.VirtualTimecode.VideoFormat;
                                                                // Added through m_LocMgr, the manager for the loaded
                                                                // sequence.
                                                                m_LocMgr.AddLocator(newLocator);
                                                                bMultipleLocAdded = true;
                                                            }
                                                        }
                                                    }
                                                }
                                                if (bMultipleLocAdded)
                                                {
                                                    LoadTimeLine(model.TimeLine.ID.Value);//refresh locator display .
                                                }
                                            }
                                        }
                                        if (firstCmd is AppendCommand)
                                        {                                            
                                            // The append's redo snapshot is taken after the
                                            // locators have been added.
                                            firstCmd.RedoTimeline = ((TimeLine_Engine.TleController)m_TLEController).PerformTimeLineBackupForRedo();
                                        }
                                        m_TLEController.ProcessTimeLine();//to build GC
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 21)
                                {
                                    #region
                                    IpdDataObject.LsmSerialNum lsmSerialNum = (IpdDataObject.LsmSerialNum)((Object[])((Object[])data.objParameters)[1])[0];
                                    // Storage garbage collection list for this storage passed to
                                    // the engine.
                                    IpdDataObject.Classes.TimelineGCNotify elemsToDel = (IpdDataObject.Classes.TimelineGCNotify)((Object[])((Object[])data.objParameters)[1])[1];
                                    // A null garbage list, or a list for another storage, is
                                    // ignored.
                                    if (lsmSerialNum.SerialNum.Value == model.LsmSerialNumber && elemsToDel!=null)
                                    {
                                        m_TLEController.ProcessGC(elemsToDel);
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 19)
                                {
                                    #region
                                    // Import finished: the sequence is loaded when the ticket is
                                    // this client's import.
                                    int lsmTimelineNum = (int)((Object[])((Object[])data.objParameters)[1])[0];
                                    // The ticket comes from slot 2, and the number in slot 0 is
                                    // passed straight to LoadTimeLine.
                                    UInt32 ticket = (UInt32)((Object[])((Object[])data.objParameters)[1])[2];
                                    // Only the import keyed by m_TicketImportTimeline is loaded.
                                    if (ticket == m_TicketImportTimeline)
                                    {
                                        LoadTimeLine(lsmTimelineNum);
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 22)
                                {
                                    #region
                                    // End of a multi-command group: the matching
                                    // EndMultipleCommand decides whether the group is checked or
                                    // rolled back.
                                    CLog.Log.AddLog(m_LogType, "++++++++++++++++++++++++++++++++++CMD_NOTIFY_END_MULTIPLE_COMMAND");
                                    // The ticket is the only payload value read.
                                    UInt32 ticket = (UInt32)((Object[])((Object[])data.objParameters)[1])[0];
                                    int index = 0;
                                    // Looked up among commands kept outside undo; an unknown
                                    // ticket, or a command of any other type, ends handling.
                                    TimeLineCommand cmdBackup = getCommandFromTicket(m_CmdNotInUndoMgr, ticket, out index);
                                    if (cmdBackup != null && cmdBackup is EndMultipleCommand)
                                    {
                                        (m_TLEController as TimeLine_Engine.TleController).getTimeline().RaiseTimeLineUpdated();
                                        #region Nouvelle approche Validate ttsup
                                        List<IpdDataObject.TimelineElem> elements = null;
                                        // With no loaded sequence no elements are taken in, but
                                        // the counting and cleanup still run.
                                        if (model.TimeLine != null)
                                        {                                            
                                            // Elements without GUID are taken in, as for a single
                                            // confirmed command.
                                            elements = TimeLineDBManager.TimeLineDBMgr.getElemsWithNoGUID((int)model.TimeLine.LsmTimeLineNum.Value, model.LsmSerialNumber);
                                        }
                                        if (elements != null && elements.Count > 0)
                                        {
                                            foreach (IpdDataObject.TimelineElem elem in elements)
                                            {
                                                elem.ClipLouthID.WasChanged = false;
                                                ((TimeLine_Engine.TleController)m_TLEController).PerformSetElemFromIRQ(elem, (int)elem.IRQIn.Value, (int)elem.Track.TrackNumber.Value);
                                                // Same block and locator refresh as for a confirmed
                                                // single update.
                                                TleBlock BlockOut = GetBlockFromIRQ((int)elem.IRQIn.Value - 1, elem.Track.TrackNumber.Value);
                                                TleBlock BlockIn = GetBlockFromIRQ((int)elem.IRQIn.Value, elem.Track.TrackNumber.Value);
                                                if (BlockOut != null && BlockOut.Elem != null)
                                                {
                                                    DeleteLocators((int)BlockOut.Elem.ID);
                                                    if (BlockOut.Elem.Locators != null)
                                                    {
                                                        foreach (IpdDataObject.TimelineTag tag in BlockOut.Elem.Locators)
                                                        {
                                                            GetBackLocator(tag, BlockOut.Elem.ID.Value);
                                                        }
                                                    }
                                                }
                                                if (BlockIn != null && BlockIn.Elem != null)
                                                {
                                                    DeleteLocators((int)BlockIn.Elem.ID);
                                                    if (BlockIn.Elem.Locators != null)
                                                    {
                                                        foreach (IpdDataObject.TimelineTag tag in BlockIn.Elem.Locators)
                                                        {
                                                            GetBackLocator(tag, BlockIn.Elem.ID.Value);
                                                        }
                                                    }
                                                }
                                            }
                                            ((TimeLine_Engine.TleController)m_TLEController).PerformRender();
                                            //on update le guid dans la database avec ceux affilés par le server
                                            List<IpdDataObject.TimelineElem>[] elementsArray = ((TimeLine_Engine.TleController)m_TLEController).GetAllElemsBourrin();
                                            // The GUID write-back skips "@BLKCLP!" elements, as it
                                            // does for a single command.
                                            if (elementsArray != null && elementsArray.Length > 0)
                                            {
                                                foreach (List<IpdDataObject.TimelineElem> liste in elementsArray)
                                                {
                                                    if (liste != null && liste.Count > 0)
                                                    {
                                                        foreach (IpdDataObject.TimelineElem element in liste)
                                                        {
                                                            if (element != null && element.ClipLouthID!="@BLKCLP!")
                                                            {
                                                                TimeLineDBManager.TimeLineDBMgr.updateElemGUID(element, element.SynchronizeGUID.Value, m_ipdconnectionAVSP.pIpRemoteDb);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        //on verifie qu'il ne reste bloc multi en attente
                                        int count = 0;
                                        // Counts the end commands still waiting; only when this is
                                        // the last one is the group finished.
                                        if (m_CmdNotInUndoMgr.Count > 0)
                                        {
                                            // The count includes this end command itself, which is
                                            // still in the list, so a count of 1 means no other
                                            // group is pending.
                                            foreach (TimeLineCommand cmd in m_CmdNotInUndoMgr)
                                            {
                                                if (cmd is EndMultipleCommand)
                                                {
                                                    count++;
                                                }
                                            }
                                        }
                                        // Last group, no error: the checksum difference is set to
                                        // 0 when the database checksum is still 0.
                                        if (count == 1 && !m_MultipleCommandInError && !((EndMultipleCommand)cmdBackup).ForceInError)
                                        {
                                            // The engine checksum is read after all group members
                                            // were taken in.
                                            UInt64 checkSum = (m_TLEController as TimeLine_Engine.TleController).getCheckSum();
                                            object[] args = null;
                                            if (m_ChecksumActive)
                                            {
                                                args = new object[4];
                                                args[0] = m_lastCheckSumDiffXT;

                                                // Example: stored 9 and engine 4 give 5; a stored 0
                                                // gives 0 whatever the engine holds.
                                                if (m_lastCheckSumDB != 0)
                                                {
                                                    args[1] = (Int64)(m_lastCheckSumDB - checkSum);
                                                }
                                                else
                                                {
                                                    args[1] = 0;
                                                }
                                                // Uses the loaded sequence's SQL id, and the storage
                                                // checksum stored by the last update notification.
                                                args[2] = model.TimeLine.ID.Value;
                                                args[3] = m_ipdconnectionAVSP.pIpRemoteDb;
                                                CheckStatusTimeLine(args);
                                            }
                                        }
                                        else if (count == 1)
                                        {
                                            // Last group with an error: the forced-error snapshot
                                            // or the failed command's undo snapshot is put back in
                                            // the engine and database, and storage is told to
                                            // undo.
                                            if (m_CommandInError != null || ((EndMultipleCommand)cmdBackup).ForceInError)
                                            {
                                                // The error flag is cleared before the rollback,
                                                // then the undo manager steps back once.
                                                m_MultipleCommandInError = false;
                                                m_undoManager.Undo();
                                                TleTimeLine backup=null ;
                                                // The end command's own snapshot is used only when
                                                // it exists and the error was forced; otherwise the
                                                // failed command is undone and its snapshot is used.
                                                if (((EndMultipleCommand)cmdBackup).UndoTimeline != null && ((EndMultipleCommand)cmdBackup).ForceInError)
                                                {
                                                    backup = (TleTimeLine)((EndMultipleCommand)cmdBackup).UndoTimeline;
                                                }
                                                else
                                                {
                                                    TimeLineCommand command = (TimeLineCommand)m_CommandInError.Undo();
                                                     backup = (TleTimeLine)command.UndoTimeline;
                                                }
                                                (m_TLEController as TimeLine_Engine.TleController).SetBackupToCurrentTimeline(backup, true);
                                                CLog.Log.AddLog(m_LogType, "Restore Timeline in DB");
                                                // The database is restored from the same snapshot,
                                                // for this sequence's serial and number.
                                                restoreTimelineInDB(backup, (int)model.TimeLine.LsmSerialNum, (short)model.TimeLine.LsmTimeLineNum.Value);
                                                // m_ffb, when set, is pointed at the restored
                                                // timeline.
                                                if (m_ffb != null && m_TLEController!=null)
                                                {
                                                    m_ffb.SetTimeLine((m_TLEController as TimeLine_Engine.TleController).getTimeline());
                                                }
                                                uint jobId = 0;
                                                LsmSerialNum lsmnum = new LsmSerialNum(model.LsmSerialNumber);
                                                // Storage is told to undo with this storage's
                                                // machine id, the value 1, true and the instance
                                                // number; the job id is not read.
                                                m_ipdconnection.pAVSP.MulticamTimeLineCommand.Undo(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)1, true, lsmnum, model.InstanceNumber, out jobId);

                                                // Redo tail dropped so the rolled-back group cannot
                                                // be redone.
                                                removeNextRedos();
                                            }
                                        }

                                        // Input is released whatever the count.
                                        view.setMouseCursor(Cursors.Default);
                                        (m_TLEController as TimeLine_Engine.TleController).setLockMouse(false);
                                        #endregion
                                        // The last group clears all commands held outside undo;
                                        // otherwise only this end command goes.
                                        if (count == 1)
                                        {
                                            // With a count of 1, every command still held outside
                                            // undo is dropped, not only this end command.
                                            m_CmdNotInUndoMgr.Clear();
                                        }
                                        else
                                        {
                                            m_CmdNotInUndoMgr.Remove(cmdBackup);
                                        }
                                        // Locators are restored after the cleanup in every case.
                                        restoreAllLocators((m_TLEController as TimeLine_Engine.TleController).getTimeline());
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 23)
                                {
                                    #region
                                    CLog.Log.AddLog(m_LogType, "++++++++++++++++++++++++++++++++++CMD_E2A_PULL_DONE");
                                    // E2A pull done: on the slave the master sequence is stored
                                    // for the sync check; on the master only a flag is set.
                                    Int16 tlNum = (Int16)((Object[])((Object[])data.objParameters)[1])[0];
                                    // Payload: sequence number, storage serial, master sequence
                                    // number, master serial; the serials here are plain Int32.
                                    Int32 lsmNum = (Int32)((Object[])((Object[])data.objParameters)[1])[1];
                                    Int16 tlNumMaster = (Int16)((Object[])((Object[])data.objParameters)[1])[2];
                                    Int32 serialNumMaster = (Int32)((Object[])((Object[])data.objParameters)[1])[3];

                                    //update slave lsm
                                    if (model.TimeLine != null && tlNum == model.TimeLine.LsmTimeLineNum.Value && lsmNum == model.LsmSerialNumber && model.SlaveStorage != null && lsmNum == model.SlaveStorage.SerialNumber.Value)
                                    {
                                        // The master values are kept for the checksum step in the
                                        // append handler.
                                        m_tlNumMaster = tlNumMaster;
                                        m_serialNumMaster = serialNumMaster;
                                        m_pullDone = true;
                                    }

                                    //update master lsm
                                    if (lsmNum != model.LsmSerialNumber && model.SlaveStorage != null && lsmNum == model.SlaveStorage.SerialNumber.Value)
                                    {
                                        // Set when the notification names the slave storage while
                                        // this client is on another storage.
                                        m_pullDoneOnSlave = true;
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 25)
                                {
                                    #region
                                    // E2A sync asked for this storage.
                                    Int32 lsmnum = (Int32)((Object[])((Object[])data.objParameters)[1])[0];
                                    // Needs a loaded sequence on this storage; sync runs only in
                                    // E2A mode.
                                    if (model.TimeLine != null && lsmnum == model.LsmSerialNumber)
                                    {
                                                                               
                                        if (IsE2AMode())
                                        {
                                            sync();
                                        }
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 24)
                                {
                                    #region
                                    // Another sequence took this storage: this one is unloaded and
                                    // both players unlinked.
                                    Int32 lsmnum = (Int32)((Object[])((Object[])data.objParameters)[1])[0];
                                    // Runs only when a different sequence number is loaded on this
                                    // storage; a notification for the loaded one is ignored.
                                    Int16 tlNum = (Int16)((Object[])((Object[])data.objParameters)[1])[1]; 
                                    if (model.TimeLine != null && lsmnum == model.LsmSerialNumber && tlNum != model.TimeLine.LsmTimeLineNum.Value)
                                    {
                                        (m_TLEController as TimeLine_Engine.TleController).PerformTimeLineUnload();
                                        // Unlike a deletion, model.TimeLine is left set here.
                                        setConfig(true);
                                        m_PlayerControler.SetBlackScreen();
                                        // The undo table is cleared, then the form is unlocked.
                                        clearUndoTable();

                                        (m_TLEController as TimeLine_Engine.TleController).PerformUnLockForm();
                                        // Both players are unlinked.
                                        m_PlayerControler.UnLink();
                                        m_PlayerControler2.UnLink();
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 26)
                                {
                                    #region
                                    // E2A error shown for this storage.
                                    int lsmnum = (Int32)((Object[])((Object[])data.objParameters)[1])[0];
                                    UInt16 errorcode = (UInt16)((Object[])((Object[])data.objParameters)[1])[1];
                                    // Shown only in E2A mode, with a sequence loaded on this
                                    // storage.
                                    if (model.TimeLine != null &&  IsE2AMode() && lsmnum == model.LsmSerialNumber )
                                    {
                                        SetError(ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode(errorcode));
                                    }
                                    #endregion
                                }
                                else if (data.intCommande == 1)
                                {
                                    #region
                                    // Storage reconnected: menus, audio type and ownership are set
                                    // up again.
                                    IpdDataObject.LsmSerialNum lsmSerialNum = (IpdDataObject.LsmSerialNum)((Object[])((Object[])data.objParameters)[1])[0];

                                    // This handler has its own try, so a failure is logged here
                                    // and the loop moves on to the next item.
                                    try
                                    {
                                        // The channel menu is rebuilt on every reconnect, whatever
                                        // the storage.
                                        view.InitChannelMenu();
                                        // The recorder area is disabled when the reconnected
                                        // storage is the recorder.
                                        if (model.RecorderSerialNumber == lsmSerialNum.SerialNum.Value)
                                        {
                                            View.DisableRecorderAssignedArea(true);
                                        }

                                        if (model.LsmSerialNumber == lsmSerialNum.SerialNum.Value)
                                        {
                                            // The audio type is reloaded from the database before
                                            // the sequence is checked against it.
                                            model.AudioType = TimeLineDBManager.TimeLineDBMgr.getStorageAudioType(model.LsmSerialNumber, m_ipdconnection.pIpRemoteDb);

                                            // Audio types other than 8 and 4 leave the sequence
                                            // loaded.
                                            bool disableSequence = false;
                                            //Al8 - reset timeline if not compatible with config
                                            if (model.TimeLine != null)
                                            {
                                                // A sequence not matching the storage's audio type
                                                // is unloaded; accepted configurations are 3, 6, 8,
                                                // 11 for type 8 and 2, 5, 9, 10 for type 4.
                                                if (model.AudioType == 8 && model.TimeLine.AudioConfiguration.Value != 3 && model.TimeLine.AudioConfiguration.Value != 6 && model.TimeLine.AudioConfiguration.Value != 8 && model.TimeLine.AudioConfiguration.Value != 11)
                                                {
                                                    disableSequence = true;
                                                }
                                                if (model.AudioType == 4 && model.TimeLine.AudioConfiguration.Value != 2 && model.TimeLine.AudioConfiguration.Value != 5 && model.TimeLine.AudioConfiguration.Value != 9 && model.TimeLine.AudioConfiguration.Value != 10)
                                                {
                                                    disableSequence = true;
                                                }
                                                if (disableSequence)
                                                {
                                                    // Example: audio type 8 with configuration 5 unloads
                                                    // the sequence; type 4 with configuration 5 keeps
                                                    // it.
                                                    model.TimeLine = null;
                                                    performDelegateSetWindowTitle(JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_CAPTION") + " []");
                                                    (m_TLEController as TimeLine_Engine.TleController).PerformTimeLineUnload();
                                                    setConfig(true);
                                                    m_PlayerControler.SetBlackScreen();
                                                    clearUndoTable();
                                                    (m_TLEController as TimeLine_Engine.TleController).PerformUnLockForm();
                                                }
                                            }
                                        }

                                        if (model.LsmSerialNumber == lsmSerialNum.SerialNum.Value)
                                        {
                                            // A replace in progress is cancelled with the cancel
                                            // flag cleared first, then replace state is turned
                                            // off.
                                            if (IsReplaceMode)
                                            {
                                                m_CancelReplaceAsked = false;
                                               cancelReplace();
                                                (m_TLEController as TimeLine_Engine.TleController).PerformSetReplaceState(false, false, false);
                                            }

                                            view.setMouseCursor(Cursors.Default);
                                            (m_TLEController as TimeLine_Engine.TleController).setLockMouse(false);

                                            // Storages reached only by SDTI keep the channel area
                                            // enabled and stop here.
                                            if (TimeLineDBManager.TimeLineDBMgr.getStorageAccessOnlyViaSdti(lsmSerialNum.SerialNum.Value) == 1)
                                            {
                                                // continue takes the next queued item, so the clip
                                                // check and ownership steps below are skipped for
                                                // this storage.
                                                View.DisableChannelAssignedArea(false);                                                
                                                continue;
                                            }
                                            View.DisableChannelAssignedArea(true);

                                            // Reloaded by SQL id only when a sequence is loaded;
                                            // with none loaded tl stays null, so the engine is
                                            // unloaded and handling ends.
                                            IpdDataObject.Timeline tl = null;
                                            if (model.TimeLine != null)
                                            {
                                                tl = TimeLineDBManager.TimeLineDBMgr.LoadTimeLine(model.TimeLine.ID.Value, m_ipdconnectionAVSP.pIpRemoteDb);
                                            }
                                            // A sequence that cannot be loaded any more is
                                            // unloaded.
                                            if (tl == null)
                                            {
                                                (m_TLEController as TimeLine_Engine.TleController).PerformTimeLineUnload();
                                                continue;
                                            }
                                        }
                                        ((TimeLine_Engine.TleController)m_TLEController).PerformCheckClipsOnline(lsmSerialNum.SerialNum.Value, true);
                                        // The clip online check above runs with this storage's
                                        // serial and true for every reconnect that reaches it.
                                        if (model.LsmSerialNumber == lsmSerialNum.SerialNum.Value)
                                        {
                                            uint jobId = 0;
                                            LsmSerialNum lsmnum = new LsmSerialNum(model.LsmSerialNumber);
                                           // Takes ownership of the storage for the current user.
                                           m_ipdconnection.pAVSP.MulticamTimeLineCommand.SetOwnership(m_ipdconnectionAVSP.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)1, false, lsmnum, model.InstanceNumber, (uint)UserManager.CUserManager.UserManager.UserID, out jobId);
                                            // The E2A link is made again when the third player is
                                            // linked to PGM but is not on the diff sequence.
                                            if (IsE2AMode() && m_PlayerControler3 != null && m_PlayerControler3.IsLinkedToPGM && m_PlayerControler3.InfoPlayer.NumPLst != model.TimelineDiffLsmId)
                                            {
                                                ConnectE2A(false);
                                            }
                                            CLog.Log.AddLog(m_LogType, "Start managing Machine " + lsmSerialNum.SerialNum.Value);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        CLog.Log.AddException(m_LogType, e);
                                    }
                                    #endregion
                                }
                            }
                        }
                    // Resets the event only when the queue is empty; items added after this check
                    // wait up to 250 ms.
                    if (m_AVSPEventQueue.Count == 0)
                    {
                        // A ManualResetEvent stays signalled until Reset, so without this step the
                        // wait at the top would return at once on every turn.
                        m_ManualResetDequeueAVSPEvent.Reset();
                    }
                }
                catch (Exception ex)
                {
                    // Logged and the loop goes on; the item being handled is lost.
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
    }
}
