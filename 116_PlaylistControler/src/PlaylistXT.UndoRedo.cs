/*
 * Implements undo and redo for the playlist, previews of what each would run, live-train insertion
 * and a few lookups. Undo walks the undo manager's command list upward from CurrentPosition and
 * Redo walks it downward; each collects the run of neighbouring commands that share the first
 * one's m_OperationGroupGuid and flips their Undone flags. Each collected command yields an
 * inverse command plus its AdditionalCommands, and these run in passes: some are queued with
 * AddPendingOperation, some are executed at once, and the rest are executed one by one while the
 * pending ticket count is polled. A dummy ticket keyed UInt32.MaxValue is opened before the work
 * and closed in finally, and queued operations run only after that. The InsertLive overloads
 * narrow camera/serial/timecode input down to a recorder Louth ID and field numbers, build a train
 * element, and record the insert in the undo manager only when it executes.
 */
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Command = UndoManager.Command;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Data.SqlClient;

using CLog = Log.CLog;
using RenlaNix;

using IpdDataObject;

using PlaylistControler;

using CIpRemoteDb;




using UndoManager;
using static RenlaNix.CIPRemoteConstants;

namespace PlaylistControler
{
    public partial class PlaylistXT
    {
        #region private fields

        /// <summary>
        /// Delegate that ForceResendEvents posts, with m_PlaylistItem as its argument, through
        /// CPlaylistControler.doBeginInvoke.
        /// </summary>
        NewPlaylistLinkedHandler m_NewPlaylistLinkedHandler;

        #endregion



        /// <summary>
        /// Finds the counterpart of an IP clip: reads AssetID and Mode of the online AssetItem
        /// (LsmID 0) with this serial number, then returns the LsmSerialNum of another online row
        /// with the same AssetID but a different Mode. Example: serial 12 maps to asset 7 in mode
        /// A, and a mode B row of asset 7 has serial 13, so 13 is returned. Returns 0 when
        /// _serialNum is not positive, when no row matches or when an exception is logged.
        /// </summary>
        private int GetLsmSerialNumForCorrespondingHiLoPlaylist(int _serialNum)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader reader = null;
            int lsomSerialNumReturned = 0;

            try
            {
                // A database object is created per call and always released by Destroy in finally.
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("AddCorrespondingPlaylist", m_LogType);
                if (_serialNum > 0)    // if it's an IP clip
                {
                    // If the first query finds no row, assetId stays -1 and the default Mode is
                    // used, so the second query runs but can only match a row with AssetID -1.
                    int assetId = -1;
                    CIPRemoteConstants.Mode playlistMode = new CIPRemoteConstants.Mode();
                    string Sql = "Select AssetID,Mode from AssetItem where LsmSerialNum = @1 and LsmID =0 and Online = 1";
                    if (IpRemoteDb.Select(ref reader, Sql, new object[] { _serialNum }) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (reader.Read())
                        {
                            assetId = reader.GetInt32(0);
                            // Mode is stored as a byte column and cast to the enum.
                            playlistMode = (CIPRemoteConstants.Mode)reader.GetByte(1);
                        }
                        // The reader must be closed before the same variable is reused for the
                        // second query.
                        reader.Close(); reader = null;
                        Sql = "Select LsmSerialNum from AssetItem where AssetID = @1 and LsmID =0 and Mode != @2 and Online = 1";
                        if (IpRemoteDb.Select(ref reader, Sql, new object[] { assetId, playlistMode }) == TorvoLinReturnCode.General.Default.OK)
                        {
                            if (reader.Read())
                            {
                                // Only the first matching row is used; any further counterparts
                                // are ignored.
                                lsomSerialNumReturned = reader.GetInt32(0);
                            }
                            reader.Close(); reader = null;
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
                // Closes a reader left open when an exception hit between Select and Close;
                // failures here are logged, never thrown.
                try
                {
                    if (reader != null)
                    {
                        reader.Close(); reader = null;
                    }
                    if (IpRemoteDb != null)
                    {
                        IpRemoteDb.Destroy(); IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return lsomSerialNumReturned;
        }


        // enqueue events
        internal void ForceResendEvents()
        {
            try
            {
                // Events are posted asynchronously and only when the playlist has an ID.
                if (!m_PlaylistItem.PlaylistID.IsNull)
                {
                    CPlaylistControler.doBeginInvoke(m_NewPlaylistLinkedHandler, new object[] { m_PlaylistItem });
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Undoes the most recent operation group. Exceptions are logged, not thrown, and the
        /// finally block still closes the dummy ticket and runs queued operations.
        /// </summary>
        public void Undo()
        {
            // Stays true while the inverse commands run and is reset in finally even on exception.
            m_NextCommandIsUndoRedo = true;

            try
            {
                AddTicketOpPending(UInt32.MaxValue, "Undo");  // we put a dummy ticket to stop threads waiting for the end thanks to Execute

                List<Command> m_ListForSavedCommand = m_undoManager.GetCommandList();
                List<Command> m_ListCommandtoDo = new List<Command>();

                Command cmnd;
                // -1 or a position past the end means there is nothing to undo; the lists stay
                // empty and only the finally block has an effect.
                if (m_undoManager.CurrentPosition != -1 && m_undoManager.CurrentPosition < m_ListForSavedCommand.Count)
                {
                    cmnd = m_ListForSavedCommand[m_undoManager.CurrentPosition];
                    if (cmnd != null && !cmnd.Undone)
                    {
                        m_ListCommandtoDo.Add(cmnd);
                        cmnd.Undone = true;
                        m_undoManager.CurrentPosition += 1;

                        // Example: entries 3, 4 and 5 carry guid G and entry 6 carries H; starting
                        // at 3 the group collects 3, 4 and 5, marks them undone, and leaves
                        // CurrentPosition at 6.
                        while (m_undoManager.CurrentPosition < m_ListForSavedCommand.Count && ((PlaylistCommand)cmnd).m_OperationGroupGuid == ((PlaylistCommand)m_ListForSavedCommand[m_undoManager.CurrentPosition]).m_OperationGroupGuid)
                        {
                            m_ListCommandtoDo.Add(m_ListForSavedCommand[m_undoManager.CurrentPosition]);
                            m_ListForSavedCommand[m_undoManager.CurrentPosition].Undone = true;
                            m_undoManager.CurrentPosition += 1;
                        }
                    }
                }

                Command cmoUndo;
                List<Command> ListToDo = new List<Command>();
                // do the does the calculate of events
                for (int i = 0; i < m_ListCommandtoDo.Count; i++)
                {
                    // Undo() returns the inverse command; its AdditionalCommands go right after
                    // it, so ListToDo keeps the order inverse, its extras, next inverse.
                    cmoUndo = m_ListCommandtoDo[i].Undo();
                    ListToDo.Add(cmoUndo);
                    if (cmoUndo.AdditionalCommands != null && cmoUndo.AdditionalCommands.Count > 0)
                    {
                        ListToDo.AddRange(cmoUndo.AdditionalCommands);
                    }
                }

                for (int i = 0; i < ListToDo.Count; i++)
                {
                    cmoUndo = ListToDo[i];
                    // First pass: comment inserts, groups, loop additions and comment-only moves
                    // are only queued and run later by ExecutePendingOperations in finally.
                    if (cmoUndo is InsertCommentCommand ||
                        cmoUndo is GroupCommand ||
                        cmoUndo is AddLoopCommand ||
                        (cmoUndo is MoveElemsCommand && ((MoveElemsCommand)cmoUndo).IsUndoMoveCommentOnly))
                    {
                        AddPendingOperation((PlaylistCommand)cmoUndo);
                    }
                }
                for (int i = 0; i < ListToDo.Count; i++)
                {
                    cmoUndo = ListToDo[i];
                    // Second pass: comment removals and ungroups run before any other command of
                    // the group.
                    if (cmoUndo is RemoveCommentCommand ||
                        cmoUndo is UnGroupCommand)
                    {
                        // we execute immediatly them because the UnGroup has already ben send when the ungroup
                        ((PlaylistCommand)cmoUndo).Execute();
                    }
                }

                int NbThreadCreated = 0;

                for (int i = 0; i < ListToDo.Count; i++)
                {
                    cmoUndo = ListToDo[i];
                    if (cmoUndo is InsertCommentCommand ||
                        cmoUndo is GroupCommand ||
                        cmoUndo is RemoveCommentCommand ||
                        cmoUndo is UnGroupCommand ||
                        cmoUndo is AddLoopCommand ||
                        (cmoUndo is MoveElemsCommand && ((MoveElemsCommand)cmoUndo).IsUndoMoveCommentOnly))
                    {
                        // alreay done before
                    }
                    else
                    {
                        // Counts tickets before Execute, then polls every 100 ms while the count
                        // stays above it, for at most 20 polls (about 2 seconds), so each command
                        // is waited on before the next starts.
                        int nCount = m_OperationPendingTickets.Count;
                        NbThreadCreated = 0;

                        ((PlaylistCommand)cmoUndo).Execute();
                        while (m_OperationPendingTickets.Count > nCount && NbThreadCreated < 20)
                        {
                            NbThreadCreated++;
                            Thread.Sleep(100);
                        }

                        // After the limit the error is logged and the loop moves on to the next
                        // command regardless.
                        if (NbThreadCreated >= 20)
                        {
                            CLog.Log.AddError(m_LogType, "Already no Respond after 500 ms");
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
                    // Order matters: the flag is cleared and the dummy ticket is closed before the
                    // queued operations are run.
                    m_NextCommandIsUndoRedo = false;
                    // the undo is done
                    TreatOperationSucceed(UInt32.MaxValue);
                    ExecutePendingOperations();
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }


        /// <summary>
        /// Redoes the most recently undone group by walking the command list downward; errors are
        /// handled as in Undo.
        /// </summary>
        public void Redo()
        {
            m_NextCommandIsUndoRedo = true;

            try
            {
                AddTicketOpPending(UInt32.MaxValue, "Redo");  // we put a dummy ticket to stop threads waiting for the end thanks to Execute

                List<Command> m_ListForTheCommand = m_undoManager.GetCommandList();
                List<Command> m_ListCommandtoDo = new List<Command>();

                Command cmnd;
                // A position of 0 means nothing lies below it, so there is nothing to redo.
                if (m_undoManager.CurrentPosition > 0)
                {
                    // Get the current command

                    if (m_undoManager.CurrentPosition != -1)
                    {
                        m_undoManager.CurrentPosition -= 1;
                    }
                    if (m_undoManager.CurrentPosition != -1)
                    {
                        // The candidate is the entry just below the old CurrentPosition.
                        cmnd = m_ListForTheCommand[m_undoManager.CurrentPosition];

                        if (cmnd.Undone)
                        {
                            m_ListCommandtoDo.Add(cmnd);
                            cmnd.Undone = false;
                            m_undoManager.CurrentPosition -= 1;


                            // Example: position 6 with entries 3 to 5 undone under guid G:
                            // position goes to 5, collects 5, 4 and 3, stops at 2 (another guid)
                            // or at -1, and the +1 below leaves CurrentPosition at 3.
                            while (m_undoManager.CurrentPosition >= 0 && ((PlaylistCommand)cmnd).m_OperationGroupGuid == ((PlaylistCommand)m_ListForTheCommand[m_undoManager.CurrentPosition]).m_OperationGroupGuid)
                            {
                                m_ListCommandtoDo.Add(m_ListForTheCommand[m_undoManager.CurrentPosition]);
                                m_ListForTheCommand[m_undoManager.CurrentPosition].Undone = false;
                                m_undoManager.CurrentPosition -= 1;
                            }

                            // Leaves CurrentPosition on the lowest redone entry, where the next
                            // Undo starts.
                            m_undoManager.CurrentPosition += 1;
                        }
                    }
                }

                // jump moveLoop command if a moveElems in the list
                for (int i = 0; i < m_ListCommandtoDo.Count; i++)
                {
                    // If the group holds any MoveElemsCommand, every RemoveLoopCommand is dropped
                    // before Redo() is called; j-- keeps the scan correct after RemoveAt, and one
                    // pass is enough so the outer loop breaks.
                    if (m_ListCommandtoDo[i] is MoveElemsCommand)
                    {
                        for (int j = 0; j < m_ListCommandtoDo.Count; j++)
                        {
                            if (m_ListCommandtoDo[j] is RemoveLoopCommand)
                            {
                                m_ListCommandtoDo.RemoveAt(j);
                                j--;
                            }
                        }
                        break;
                    }
                }


                Command cmoRedo;
                List<Command> ListToDo = new List<Command>();
                // do the does the calculate of events
                for (int i = 0; i < m_ListCommandtoDo.Count; i++)
                {
                    // Same expansion as in Undo: each redone command followed by its
                    // AdditionalCommands.
                    cmoRedo = m_ListCommandtoDo[i].Redo();
                    ListToDo.Add(cmoRedo);
                    if (cmoRedo.AdditionalCommands != null && cmoRedo.AdditionalCommands.Count > 0)
                    {
                        ListToDo.AddRange(cmoRedo.AdditionalCommands);
                    }
                }

                for (int i = 0; i < ListToDo.Count; i++)
                {
                    cmoRedo = ListToDo[i];
                    // Unlike Undo, a single loop handles both groups of kinds, so queued and
                    // immediately executed commands keep their relative list order; loop additions
                    // and comment-only moves are not special-cased here.
                    if (cmoRedo is InsertCommentCommand ||
                        cmoRedo is GroupCommand)
                    {
                        AddPendingOperation((PlaylistCommand)cmoRedo);
                    }
                    else if (
                        cmoRedo is RemoveCommentCommand ||
                        cmoRedo is UnGroupCommand)
                    {
                        // we execute immediatly them because the UnGroup has already ben send when the ungroup
                        ((PlaylistCommand)cmoRedo).Execute();
                    }
                }

                int NbThreadCreated = 0;

                for (int i = 0; i < ListToDo.Count; i++)
                {
                    cmoRedo = ListToDo[i];
                    if (cmoRedo is InsertCommentCommand ||
                        cmoRedo is GroupCommand ||
                        cmoRedo is RemoveCommentCommand ||
                        cmoRedo is UnGroupCommand)
                    {
                        // alreay done before
                    }
                    else
                    {
                        // Commands flagged MustBeEnqueued and loop additions are queued for after
                        // the dummy ticket closes; the rest run with the same 20 × 100 ms ticket
                        // wait as in Undo.
                        if (((PlaylistCommand)cmoRedo).MustBeEnqueued || cmoRedo is AddLoopCommand)
                        {
                            AddPendingOperation((PlaylistCommand)cmoRedo);
                        }
                        else
                        {

                            int nCount = m_OperationPendingTickets.Count;
                            NbThreadCreated = 0;

                            ((PlaylistCommand)cmoRedo).Execute();
                            while (m_OperationPendingTickets.Count > nCount && NbThreadCreated < 20)
                            {
                                NbThreadCreated++;
                                Thread.Sleep(100);
                            }

                            if (NbThreadCreated >= 20)
                            {
                                CLog.Log.AddError(m_LogType, "Already no Respond after 500 ms");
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
                    // Same closing sequence as Undo: clear the flag, close the dummy ticket, run
                    // queued operations.
                    m_NextCommandIsUndoRedo = false;
                    // the undo is done
                    TreatOperationSucceed(UInt32.MaxValue);
                    ExecutePendingOperations();
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Preview of Undo: collects the same group using a local index, so CurrentPosition and the
        /// Undone flags are left unchanged, and returns the inverse commands with their
        /// AdditionalCommands. Returns an empty list when nothing can be undone and null if an
        /// exception is logged before the list is created.
        /// </summary>
        public List<Command> GetCommandUndoToDo()
        {
            List<Command> ListToDoNow = null;

            try
            {
                List<Command> m_ListForSavedCommand = m_undoManager.GetCommandList();
                List<Command> m_ListCommandtoDo = new List<Command>();

                if (m_undoManager.CurrentPosition != -1 &&
                    m_undoManager.CurrentPosition < m_ListForSavedCommand.Count)
                {
                    int index = m_undoManager.CurrentPosition;
                    Command cmnd = m_ListForSavedCommand[index];

                    if (!cmnd.Undone)
                    {
                        m_ListCommandtoDo.Add(cmnd);
                        index++;

                        // The group extends while the next entry shares the first command's
                        // m_OperationGroupGuid, as in Undo.
                        while (index < m_ListForSavedCommand.Count && ((PlaylistCommand)cmnd).m_OperationGroupGuid == ((PlaylistCommand)m_ListForSavedCommand[index]).m_OperationGroupGuid)
                        {
                            m_ListCommandtoDo.Add(m_ListForSavedCommand[index]);
                            index++;
                        }
                    }
                }

                ListToDoNow = new List<Command>();
                // do the does the calculate of events
                for (int i = 0; i < m_ListCommandtoDo.Count; i++)
                {
                    // Undo() is still called on each command to build the inverse, so any effect
                    // it has also happens here.
                    Command cmoUndo = m_ListCommandtoDo[i].Undo();
                    ListToDoNow.Add(cmoUndo);
                    if (cmoUndo.AdditionalCommands != null && cmoUndo.AdditionalCommands.Count > 0)
                    {
                        ListToDoNow.AddRange(cmoUndo.AdditionalCommands);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return ListToDoNow;
        }


        /// <summary>
        /// Preview of Redo: the same downward group walk and MoveElems/RemoveLoop filtering, on a
        /// local index, returning the redone commands followed by their AdditionalCommands; the
        /// returned list is empty when nothing is undone just below CurrentPosition.
        /// </summary>
        public List<Command> GetCommandRedoToDo()
        {
            List<Command> ListToDoNow = null;

            try
            {
                List<Command> m_ListForTheCommand = m_undoManager.GetCommandList();
                List<Command> m_ListCommandtoDo = new List<Command>();

                if (m_undoManager.CurrentPosition > 0)
                {
                    // Get the current command
                    int index = m_undoManager.CurrentPosition;
                    if (m_undoManager.CurrentPosition != -1)
                    {
                        index -= 1;
                    }
                    if (index != -1)
                    {
                        Command cmnd = m_ListForTheCommand[index];

                        if (cmnd.Undone)
                        {
                            m_ListCommandtoDo.Add(cmnd);
                            index -= 1;


                            // Walks down while entries share the guid, mirroring Redo's collection
                            // loop.
                            while (index >= 0 && ((PlaylistCommand)cmnd).m_OperationGroupGuid == ((PlaylistCommand)m_ListForTheCommand[index]).m_OperationGroupGuid)
                            {
                                m_ListCommandtoDo.Add(m_ListForTheCommand[index]);
                                index -= 1;
                            }

                            index += 1;
                        }
                    }
                }

                ListToDoNow = new List<Command>();
                // jump moveLoop command if a moveElems in the list
                for (int i = 0; i < m_ListCommandtoDo.Count; i++)
                {
                    // Same filter as Redo so the preview matches what Redo would run.
                    if (m_ListCommandtoDo[i] is MoveElemsCommand)
                    {
                        for (int j = 0; j < m_ListCommandtoDo.Count; j++)
                        {
                            if (m_ListCommandtoDo[j] is RemoveLoopCommand)
                            {
                                m_ListCommandtoDo.RemoveAt(j);
                                j--;
                            }
                        }
                        break;
                    }
                }


                // do the doesn't the calculate of events
                for (int i = 0; i < m_ListCommandtoDo.Count; i++)
                {
                    Command cmoRedo = m_ListCommandtoDo[i].Redo();
                    ListToDoNow.Add(cmoRedo);
                    if (cmoRedo.AdditionalCommands != null && cmoRedo.AdditionalCommands.Count > 0)
                    {
                        ListToDoNow.AddRange(cmoRedo.AdditionalCommands);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return ListToDoNow;
        }


        public void LastElemInserted()
        {
        }
        /// <summary>
        /// Reloads the whole playlist when m_NeedToUPdate is set; otherwise it signals
        /// m_ManualResetEventPlaylistUpdate so threads waiting on it can proceed.
        /// </summary>
        private void UpdateCurrentPLaylist()
        {
            try
            {
                if (m_NeedToUPdate)
                {
                    LoadPlaylist(-1, -1, false);
                }
                else
                {
                    m_ManualResetEventPlaylistUpdate.Set();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Converts TC IN and TC OUT to field numbers for this camera and serial number using the
        /// primary timecode, then forwards; note the next overload takes the serial before the
        /// camera. Returns false if an exception is logged.
        /// </summary>
        public bool InsertLive(char _Cam, int _LsmSerialNum, TimeCode _Delay, TimeCode _DelayDuration, TimeCode _TCIN, TimeCode _TCOUT, Guid _ElemGuidDest, Guid _NewElemGuid, bool _LicencedPlaylistActivated, int _AppendGroupID, uint _AppendLoopID, Guid _OperationGroupGuid)
        {

            bool InsertCommandExecuted = false;
            try
            {
                uint fieldIN = CPlaylistControler.ConvertTCToField(_Cam, _LsmSerialNum, _TCIN, CIPRemoteConstants.TC_PRIMARY.Default);
                uint fieldOUT = CPlaylistControler.ConvertTCToField(_Cam, _LsmSerialNum, _TCOUT, CIPRemoteConstants.TC_PRIMARY.Default);

                InsertCommandExecuted = InsertLive(_LsmSerialNum, _Cam, _Delay, _DelayDuration, fieldIN, fieldOUT, _ElemGuidDest, _NewElemGuid, _LicencedPlaylistActivated, _AppendGroupID, _AppendLoopID, _OperationGroupGuid);

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return InsertCommandExecuted;
        }

        /// <summary>
        /// Builds the recorder Louth ID from serial number, 0 and camera, then forwards to the
        /// string-based overload.
        /// </summary>
        public bool InsertLive(int _LsmSerialNum, char _Camera, TimeCode _Delay, TimeCode _DelayDuration, uint _fieldIN, uint _fieldOUT, Guid _ElemGuidDest, Guid _NewElemGuid, bool _LicencedPlaylistActivated, int _AppendGroupID, uint _AppendLoopID, Guid _OperationGroupGuid)
        {

            bool InsertCommandExecuted = false;
            try
            {
                string LouthID = CPlaylistControler.GetTrainLouthID(_LsmSerialNum, 0, _Camera);
                uint _LoopID = _AppendLoopID;
                Guid _PlaylistElemGuid = _NewElemGuid;
                InsertCommandExecuted = InsertLive(LouthID, _Delay, _DelayDuration, _fieldIN, _fieldOUT, _ElemGuidDest, _PlaylistElemGuid, _LicencedPlaylistActivated, _AppendGroupID, _LoopID, _OperationGroupGuid);

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return InsertCommandExecuted;
        }

        /// <summary>
        /// Forwards with String.Empty for the third-party ID and all six custom fields.
        /// </summary>
        public bool InsertLive(string _RecorderLouthID, TimeCode _Delay, TimeCode _DelayDuration, uint _fieldIN, uint _fieldOUT, Guid _ElemGuidDest, Guid _NewElemGuid, bool _LicencedPlaylistActivated, int _AppendGroupID, uint _AppendLoopID, Guid _OperationGroupGuid)
        {
            return InsertLive(_RecorderLouthID, _Delay, _DelayDuration, _fieldIN, _fieldOUT, _ElemGuidDest, _NewElemGuid, _LicencedPlaylistActivated, _AppendGroupID, _AppendLoopID, _OperationGroupGuid, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty);
        }

        /// <summary>
        /// Builds a train element from the recorder Louth ID and bounds, inserts it with
        /// InsertAssetItemCommand, and returns whether the insert executed.
        /// </summary>
        public bool InsertLive(string _RecorderLouthID, TimeCode _Delay, TimeCode _DelayDuration, uint _fieldIN, uint _fieldOUT, Guid _ElemGuidDest, Guid _NewElemGuid, bool _LicencedPlaylistActivated, int _AppendGroupID, uint _AppendLoopID, Guid _OperationGroupGuid,
            string _ThirdPartyID, string _CustomField1, string _CustomField2, string _CustomField3, string _CustomField4, string _CustomField5, string _CustomField6)
        {
            bool InsertCommandExecuted = false;

            try
            {
                // The clip ID is derived from the Louth ID before the element is built; the Louth
                // ID and isTrain are then set on the element.
                PlaylistCtrlPlaylistElem ElemPL = BuildNewElemPL(CPlaylistControler.getClipIDFromTrainLouthID(_RecorderLouthID), null, _LicencedPlaylistActivated);

                ElemPL.ClipLouthID.Value = _RecorderLouthID;
                ElemPL.isTrain.Value = true;

                // With a delay, the in-point is computed from the delay (C_TBIN_CALC_MODTRAIN) and
                // _fieldIN is ignored; without one, the in-point is _fieldIN as a normal bound.
                // Video and audio bounds are always set to the same value.
                if (!_Delay.IsNull)
                {
                    ElemPL.TrainDelay.Value = _Delay.ToIRQ();

                    // Out-point priority: a delay duration gives a computed out; otherwise a
                    // _fieldOUT other than UInt32.MaxValue gives a normal out; otherwise the out
                    // is undefined with 0.
                    if (!_DelayDuration.IsNull)
                    {
                        ElemPL.TrainDelayDuration.Value = _DelayDuration.ToIRQ();
                        ElemPL.TypeBorneOut.Value = ElemPlsTypeBorneOut.C_TBOUT_CALC_MODTRAIN;
                        ElemPL.VideoBorneOut.Value = _DelayDuration.ToIRQ();
                        ElemPL.AudioBorneOut.Value = _DelayDuration.ToIRQ();
                    }
                    else if (_fieldOUT != UInt32.MaxValue)
                    {
                        ElemPL.TypeBorneOut.Value = ElemPlsTypeBorneOut.C_TBOUT_NORMAL;
                        ElemPL.VideoBorneOut.Value = _fieldOUT;
                        ElemPL.AudioBorneOut.Value = _fieldOUT;
                    }
                    else
                    {
                        ElemPL.TypeBorneOut.Value = ElemPlsTypeBorneOut.C_TBOUT_UNDEFINED;
                        ElemPL.VideoBorneOut.Value = 0;
                        ElemPL.AudioBorneOut.Value = 0;
                    }

                    ElemPL.TypeBorneIn.Value = ElemPlsTypeBorneIn.C_TBIN_CALC_MODTRAIN;
                    ElemPL.VideoBorneIn.Value = _Delay.ToIRQ();
                    ElemPL.AudioBorneIn.Value = _Delay.ToIRQ();
                }
                else
                {
                    // Example: no delay, no duration, _fieldIN 1000, _fieldOUT UInt32.MaxValue
                    // gives a normal in-point at 1000 and an undefined out-point at 0.
                    if (!_DelayDuration.IsNull)
                    {
                        ElemPL.TrainDelayDuration.Value = _DelayDuration.ToIRQ();
                        ElemPL.TypeBorneOut.Value = ElemPlsTypeBorneOut.C_TBOUT_CALC_MODTRAIN;
                        ElemPL.VideoBorneOut.Value = _DelayDuration.ToIRQ();
                        ElemPL.AudioBorneOut.Value = _DelayDuration.ToIRQ();
                    }
                    else if (_fieldOUT != UInt32.MaxValue)
                    {
                        ElemPL.TypeBorneOut.Value = ElemPlsTypeBorneOut.C_TBOUT_NORMAL;
                        ElemPL.VideoBorneOut.Value = _fieldOUT;
                        ElemPL.AudioBorneOut.Value = _fieldOUT;
                    }
                    else
                    {
                        ElemPL.TypeBorneOut.Value = ElemPlsTypeBorneOut.C_TBOUT_UNDEFINED;
                        ElemPL.VideoBorneOut.Value = 0;
                        ElemPL.AudioBorneOut.Value = 0;
                    }

                    ElemPL.TypeBorneIn.Value = ElemPlsTypeBorneIn.C_TBIN_NORMAL;
                    ElemPL.VideoBorneIn.Value = _fieldIN;
                    ElemPL.AudioBorneIn.Value = _fieldIN;
                }

                ElemPL.ElemGuid.Value = _NewElemGuid;
                ElemPL.IDLoop.Value = _AppendLoopID;
                ElemPL.ThirdPartyID.Value = _ThirdPartyID;
                ElemPL.CustomField1.Value = _CustomField1;
                ElemPL.CustomField2.Value = _CustomField2;
                ElemPL.CustomField3.Value = _CustomField3;
                ElemPL.CustomField4.Value = _CustomField4;
                ElemPL.CustomField5.Value = _CustomField5;
                ElemPL.CustomField6.Value = _CustomField6;

                // The command is recorded in the undo manager only when Execute returns true, so a
                // failed insert leaves no undo entry.
                InsertAssetItemCommand cmd = new InsertAssetItemCommand(this, ElemPL, _ElemGuidDest, _AppendGroupID,
                    _OperationGroupGuid, CIPRemoteConstants.ActionRestoreForElemPlaylist.AaitKeyAndOrgArtAndContentType);
                if (cmd.Execute())
                {
                    m_undoManager.AddCommand(cmd);
                    InsertCommandExecuted = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return InsertCommandExecuted;
        }

        /// <summary>
        /// Linear scan for the subgroup element whose ElemGuid matches; returns the first match's
        /// ID, or 0 when none matches or an exception is logged.
        /// </summary>
        internal int GetGroupIDFromGroupGuid(Guid _GroupGuid)
        {
            int GroupID = 0;
            try
            {
                for (int i = 0; i < m_PlaylistItem.PlaylistElems.Count; i++)
                {
                    if (m_PlaylistItem.PlaylistElems[i].Value.ElemType.Value == ElemPlsType.C_SUBGROUP
                        && m_PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == _GroupGuid)
                    {
                        GroupID = m_PlaylistItem.PlaylistElems[i].Value.ID.Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return GroupID;
        }


        /// <summary>
        /// Adds an externally built command to the undo history; exceptions are logged, not thrown.
        /// </summary>
        public void AddCommandToUndoManager(Command _Command)
        {
            try
            {
                m_undoManager.AddCommand(_Command);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Forwards every argument to the InsertElemPlaylist overload that takes one more boolean,
        /// passing true for it.
        /// </summary>
        public bool InsertElemPlaylist(PlaylistCtrlPlaylistElem _ElemPl, Guid _ElemGuidDest, bool _licencePLIsActivated, int _AppendGroupID, uint _AppendLoopID, bool _IsANewElemPlaylistButKeepCurrentInfo, Guid _OperationGroupGuid, ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
        {
            return InsertElemPlaylist(_ElemPl, _ElemGuidDest, _licencePLIsActivated, _AppendGroupID, _AppendLoopID, _IsANewElemPlaylistButKeepCurrentInfo, _OperationGroupGuid, _ActionRestoreForElemPlaylist, true);
        }
    }

}
