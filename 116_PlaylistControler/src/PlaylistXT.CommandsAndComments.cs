using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Reflection;
using IpdDataObject;
using CLog = Log.CLog;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;

namespace PlaylistControler
{
    /// <summary>
    /// The edits of one playlist that go through its undo manager: removing elements, comments and
    /// loops. Each edit is a PlaylistCommand; its Command_ method sends it to the synchro DB server
    /// managing the playlist's server when the playlist is online (LsmSerialNum > 0), and writes
    /// the playlist rows itself when it is offline.
    /// </summary>
    public partial class PlaylistXT
    {
        #region undo manager
        /// <summary>Runs the command and, when it succeeded, keeps it for undo.</summary>
        private bool ExecuteAndKeep(PlaylistCommand _command)
        {
            bool ret = false;
            try
            {
                ret = _command != null && _command.Execute();
                if (ret)
                    AddCommandToUndoManager(_command);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>Forgets every command to undo or redo.</summary>
        public void ClearUndoRedoCommandes()
        {
            m_undoManager.Reset();
        }

        /// <summary>
        /// The ticket of the last command sent for a playlist driven through the API, so that a
        /// rejection of it is reported to the API (ePlaylistNACK).
        /// </summary>
        private void SaveTicketOperationForAPI(uint _ticket)
        {
            m_lastTicketForApi = _ticket;
        }

        /// <summary>True when the playlist _PlaylistItemID is one of the playlists ganged with this one.</summary>
        private bool IsPlaylistGangedToMe(int _PlaylistItemID)
        {
            return new MagicManager.GangedPlaylistManager(m_PlaylistItem.ID.Value)
                .GetAllLinkedPlaylistss(MagicManager.GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.NONE)
                .Exists(_playlist => _playlist.ID.Value == _PlaylistItemID);
        }

        /// <summary>Number of the synchro DB server managing this playlist's server, or false when there is none.</summary>
        private bool GetSynchroDB(out uint _NumRoutage)
        {
            return CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(m_PlaylistItem.LsmSerialNum.Value, out _NumRoutage);
        }

        /// <summary>A command the synchro DB server accepted is pending until its answer.</summary>
        private bool SentOnline(TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _code, uint _ticket, string _description)
        {
            if (_code != TorvoLinReturnCode.General.Default.OK)
                return false;
            AddTicketOpPending(_ticket, _description);
            SaveTicketOperationForAPI(_ticket);
            return true;
        }
        #endregion

        #region remove elements
        internal RemoveAssetItemCommand BuildRemoveAssetItemCommand(Guid _ElemGuidFirst, Guid _ElemGuidLast, Guid _OperationGroupGuid)
        {
            return new RemoveAssetItemCommand(this, _ElemGuidFirst, _ElemGuidLast, _OperationGroupGuid);
        }

        /// <summary>Removes the elements from _ElemGuidFirst to _ElemGuidLast, both included.</summary>
        internal bool RemoveAssetItem(Guid _ElemGuidFirst, Guid _ElemGuidLast, Guid _OperationGroupGuid)
        {
            return ExecuteAndKeep(BuildRemoveAssetItemCommand(_ElemGuidFirst, _ElemGuidLast, _OperationGroupGuid));
        }

        /// <summary>
        /// Removes the elements of database IDs _ElemIDFirst to _ElemIDLast. Comments alone
        /// (_forceOffline) exist only in the database, so they are removed there even online.
        /// </summary>
        public bool Command_RemoveAssetItem(int _ElemIDFirst, int _ElemIDLast, bool _forceOffline, out uint _ticket)
        {
            _ticket = 0;
            try
            {
                if (m_PlaylistItem.LsmSerialNum.Value > 0 && !_forceOffline)
                {
                    uint synchroDB;
                    return GetSynchroDB(out synchroDB)
                        && SentOnline(m_AVSP.IpClientPlaylistCommand.RemoveElemPlaylist(synchroDB, (byte)CIPRemoteConstants.Fields.Playlist, (uint)m_PlaylistItem.ID.Value, (uint)_ElemIDFirst, (uint)_ElemIDLast, out _ticket), _ticket, "RemoveAssetItemInPLOnline");
                }
                return RemoveAssetItemInPLOffline(_ElemIDFirst, _ElemIDLast);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }
        #endregion

        #region insert offline
        /// <summary>
        /// Offline insertion of _plelem before the element of database ID _IDSqlDest (at the end of
        /// the playlist when there is none): the elements from that position on move one down, the
        /// row and its tags are written, and the playlist is reloaded. The insertion is announced
        /// element by element only when _BroadcastInsert (a playlist inserted whole is announced
        /// once, as updated).
        /// </summary>
        private bool InsertAssetItemInPLOffline(PlaylistCtrlPlaylistElem _plelem, int _IDSqlDest, bool _BroadcastInsert, int _AppendGroupID, Guid _OperationGroupGuid)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("InsertAssetItemInPLOffline", m_LogType);
                short position = 0;
                bool destFound = false;
                foreach (var elem in m_PlaylistItem.PlaylistElems)
                {
                    if (elem.Value.ID.Value == _IDSqlDest && _IDSqlDest > 0)
                    {
                        position = elem.Value.IpdPosition.Value;
                        destFound = true;
                        break;
                    }
                    position = (short)Math.Max(position, elem.Value.IpdPosition.Value + 1);
                }
                int nbRow;
                if (destFound && db.Update(out nbRow, "UPDATE PlaylistElem SET IpdPosition = IpdPosition + 1 WHERE PlaylistItemID = @1 AND IpdPosition >= @2", m_PlaylistItem.ID.Value, position) != TorvoLinReturnCode.General.Default.OK)
                    return false;

                _plelem.ID.SetToNull();
                _plelem.PlaylistItemID.Value = m_PlaylistItem.ID.Value;
                _plelem.IpdPosition.Value = position;
                if (_AppendGroupID > 0)
                    _plelem.IsInGroupID.Value = _AppendGroupID;
                if (_plelem.ElemGuid.IsNull || _plelem.ElemGuid.Value == Guid.Empty)
                    _plelem.ElemGuid.Value = Guid.NewGuid();
                PlaylistElem row = ToRow(_plelem);
                if (!row.InsertInDB(db, true))
                {
                    CLog.Log.AddError(m_LogType, "Error while inserting elem offline");
                    return false;
                }
                _plelem.ID.Value = row.ID.Value;
                for (int i = 0; i < _plelem.tags.Count; i++)
                {
                    _plelem.tags[i].Value.ID.SetToNull();
                    _plelem.tags[i].Value.PlaylistElemID.Value = _plelem.ID.Value;
                    _plelem.tags[i].Value.InsertInDB(db, true);
                }

                // reloaded at once: the next edit (an import's queued comments run one after another) finds this row
                if (!m_NeedToUPdate)
                    LoadPlaylist(-1, -1, false);
                UpdateCurrentPLaylist();
                m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(m_PlaylistItem.ID.Value);
                if (_BroadcastInsert)
                    m_AVSP.IpClientPlaylistNotify.BroadcastPLElemInserted(m_PlaylistItem.ID.Value, new IpNumOpDB(), 0, _plelem.ID.Value);
                return true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (db != null)
                    db.Destroy();
            }
            return false;
        }
        #endregion

        /// <summary>
        /// The PlaylistElem row of _Elem, a live row (SQLStatus Available): its own columns without the clip
        /// information the controller's element carries, the ones it leaves unset at zero.
        /// </summary>
        private static PlaylistElem ToRow(PlaylistCtrlPlaylistElem _Elem)
        {
            PlaylistElem row = new PlaylistElem();
            foreach (PropertyInfo property in typeof(PlaylistElem).GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                FieldDBNameAttribute[] column = (FieldDBNameAttribute[])property.GetCustomAttributes(typeof(FieldDBNameAttribute), true);
                IData from = property.GetValue(_Elem, null) as IData, to = property.GetValue(row, null) as IData;
                if (column.Length == 0 || !column[0].ExistInDB || from == null || to == null)
                    continue;
                object value = from.ValueObject;
                if (!from.IsNull)
                    to.ValueObject = value is IDataEnumWrapper ? ((IDataEnumWrapper)value).ValueObject : value;
                else if (!column[0].IsNullable && !column[0].IsIdentity && (to is IDataEnum || to.Type.IsValueType))
                    to.ValueObject = to is IDataEnum ? (object)0 : Activator.CreateInstance(to.Type);
            }
            row.SQLStatus.Value = CIPRemoteConstants.SQLStatus.Available;
            return row;
        }

        #region comments
        internal InsertCommentCommand BuildInsertCommentCommand(PlaylistCtrlPlaylistElem _Comment, Guid _RelativeElemGuid, bool _AddIntoGroup, bool _AddIntoLoop, Guid _OperationGroupGuid)
        {
            return new InsertCommentCommand(this, _Comment, _RelativeElemGuid, _AddIntoGroup, _AddIntoLoop, _OperationGroupGuid);
        }

        /// <summary>Inserts the comment before the element _RelativeElemGuid (at the end when it is empty).</summary>
        internal bool InsertComment(PlaylistCtrlPlaylistElem _Comment, Guid _RelativeElemGuid, bool _AddIntoGroup, bool _AddIntoLoop, Guid _OperationGroupGuid)
        {
            return ExecuteAndKeep(BuildInsertCommentCommand(_Comment, _RelativeElemGuid, _AddIntoGroup, _AddIntoLoop, _OperationGroupGuid));
        }

        /// <summary>
        /// Inserts the comment element before _RelativeElemGuid; in the group or the loop of that
        /// element only when asked.
        /// </summary>
        public bool Command_InsertComment(PlaylistCtrlPlaylistElem _Comment, Guid _RelativeElemGuid, bool _AddIntoGroup, bool _AddIntoLoop)
        {
            try
            {
                int idSqlDest = 0;
                int appendGroupID = 0;
                foreach (var elem in m_PlaylistItem.PlaylistElems)
                {
                    if (elem.Value.ElemGuid.Value == _RelativeElemGuid)
                    {
                        idSqlDest = elem.Value.ID.Value;
                        if (_AddIntoGroup)
                            appendGroupID = elem.Value.IsInGroupID.Value;
                        break;
                    }
                }
                if (!_AddIntoLoop)
                {
                    _Comment.IDLoop.Value = 0;
                    _Comment.NbRunLoop.Value = 0;
                }
                _Comment.IsInGroupID.Value = appendGroupID;
                uint ticket;
                return Command_InsertAssetItem(_Comment, idSqlDest, out ticket, true, appendGroupID, Guid.Empty, CIPRemoteConstants.ActionRestoreForElemPlaylist.eActionRestoreForElemPlaylistInsert);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>Removes the comment element (only one element: the comment itself).</summary>
        internal bool RemoveComment(PlaylistCtrlPlaylistElem _Comment, Guid _OperationGroupGuid)
        {
            return ExecuteAndKeep(new RemoveCommentCommand(this, _Comment, _OperationGroupGuid));
        }

        /// <summary>Replaces the text (and colours) of a comment, keeping the old one for undo.</summary>
        internal bool UpdateComment(PlaylistCtrlPlaylistElem _NewComment, PlaylistCtrlPlaylistElem _OldComment, Guid _OperationGroupGuid)
        {
            return ExecuteAndKeep(new UpdateCommentCommand(this, _NewComment, _OldComment, _OperationGroupGuid));
        }

        public bool Command_UpdateComment(PlaylistCtrlPlaylistElem _Comment)
        {
            uint ticket;
            return m_PlaylistItem.LsmSerialNum.Value > 0 ? UpdateElemInPLOnline(_Comment, out ticket) : UpdateElemInPLOffline(_Comment) && SetCommentOffline(_Comment);
        }

        /// <summary>Offline: the comment's text and colours, which UpdateElemInPLOffline leaves.</summary>
        private bool SetCommentOffline(PlaylistCtrlPlaylistElem _Comment)
        {
            int rows;
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("SetCommentOffline", m_LogType);
            try
            {
                return db.Update(out rows, "UPDATE PlaylistElem SET Comment = @1, ForeColor_R = @2, ForeColor_G = @3, ForeColor_B = @4, BackColor_R = @5, BackColor_G = @6, BackColor_B = @7 WHERE ID = @8",
                    _Comment.Comment.Value, _Comment.ForeColor_R.Value, _Comment.ForeColor_G.Value, _Comment.ForeColor_B.Value,
                    _Comment.BackColor_R.Value, _Comment.BackColor_G.Value, _Comment.BackColor_B.Value, _Comment.ID.Value) == TorvoLinReturnCode.General.Default.OK;
            }
            finally
            {
                db.Destroy();
            }
        }
        #endregion

        #region loops
        internal AddLoopCommand BuildAddLoopCommand(PlaylistCtrlPlaylistElem _FirstElem, PlaylistCtrlPlaylistElem _LastElem, ushort _nbRunLoop, Guid _OperationGroupGuid, bool _ExecuteForAllGang)
        {
            return new AddLoopCommand(this, _FirstElem, _LastElem, _nbRunLoop, _OperationGroupGuid, _ExecuteForAllGang);
        }

        /// <summary>Loops the elements from _FirstElem to _LastElem _nbRunLoop times (ushort.MaxValue: for ever).</summary>
        internal bool AddLoop(PlaylistCtrlPlaylistElem _FirstElem, PlaylistCtrlPlaylistElem _LastElem, ushort _nbRunLoop, Guid _OperationGroupGuid)
        {
            return ExecuteAndKeep(BuildAddLoopCommand(_FirstElem, _LastElem, _nbRunLoop, _OperationGroupGuid, false));
        }

        /// <summary>
        /// Online the server numbers the loop; offline the loop takes the next loop ID of the
        /// playlist and every element of the range gets it.
        /// </summary>
        public bool Command_AddLoop(PlaylistCtrlPlaylistElem _FirstElem, PlaylistCtrlPlaylistElem _LastElem, ushort _nbRunLoop, out uint _ticket)
        {
            _ticket = 0;
            try
            {
                if (m_PlaylistItem.LsmSerialNum.Value > 0)
                {
                    uint synchroDB;
                    return GetSynchroDB(out synchroDB)
                        && SentOnline(m_AVSP.IpClientPlaylistCommand.AddLoop(synchroDB, (byte)CIPRemoteConstants.Fields.Playlist, (uint)m_PlaylistItem.ID.Value, (uint)_FirstElem.ID.Value, (uint)_LastElem.ID.Value, _nbRunLoop, out _ticket), _ticket, "AddLoopInPLOnline");
                }
                uint newLoopID = 1;
                foreach (var elem in m_PlaylistItem.PlaylistElems)
                    newLoopID = Math.Max(newLoopID, elem.Value.IDLoop.Value + 1);
                return SetLoopOffline(ElemsBetween(_FirstElem.ElemGuid.Value, _LastElem.ElemGuid.Value), newLoopID, _nbRunLoop);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        internal RemoveLoopCommand BuildRemoveLoopCommand(PlaylistCtrlPlaylistElem _FirstElem, PlaylistCtrlPlaylistElem _LastElem, Guid _OperationGroupGuid)
        {
            return new RemoveLoopCommand(this, _FirstElem, _LastElem, (int)_FirstElem.IDLoop.Value, _OperationGroupGuid);
        }

        /// <summary>Removes the loop of the element _ElemGuid.</summary>
        internal bool RemoveLoop(Guid _ElemGuid, Guid _OperationGroupGuid)
        {
            PlaylistCtrlPlaylistElem elem = ElemOf(_ElemGuid);
            return elem != null && RemoveLoop((int)elem.IDLoop.Value, _OperationGroupGuid);
        }

        /// <summary>Removes the loop _IDLoop.</summary>
        internal bool RemoveLoop(int _IDLoop, Guid _OperationGroupGuid)
        {
            List<PlaylistCtrlPlaylistElem> loop = LoopElems(_IDLoop);
            if (loop.Count == 0)
                return false;
            return ExecuteAndKeep(new RemoveLoopCommand(this, loop[0], loop[loop.Count - 1], _IDLoop, _OperationGroupGuid));
        }

        public bool Command_RemoveLoop(int _IDLoop, out uint _ticket)
        {
            _ticket = 0;
            try
            {
                if (m_PlaylistItem.LsmSerialNum.Value > 0)
                {
                    uint synchroDB;
                    return GetSynchroDB(out synchroDB)
                        && SentOnline(m_AVSP.IpClientPlaylistCommand.RemoveLoop(synchroDB, (byte)CIPRemoteConstants.Fields.Playlist, new LsmSerialNum(m_PlaylistItem.LsmSerialNum.Value), (uint)m_PlaylistItem.ID.Value, (uint)_IDLoop, out _ticket), _ticket, "RemoveLoopInPLOnline");
                }
                return SetLoopOffline(LoopElems(_IDLoop), 0, 0);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>Changes how many times the loop of the element _ElemGuid runs.</summary>
        internal bool UpdateLoop(Guid _ElemGuid, int _NewRunLoop, Guid _OperationGroupGuid)
        {
            PlaylistCtrlPlaylistElem elem = ElemOf(_ElemGuid);
            return elem != null && UpdateLoop((int)elem.IDLoop.Value, _NewRunLoop, _ElemGuid, _OperationGroupGuid);
        }

        internal bool UpdateLoop(int _IDLoop, int _NewRunLoop, Guid _ElemGuid, Guid _OperationGroupGuid)
        {
            List<PlaylistCtrlPlaylistElem> loop = LoopElems(_IDLoop);
            if (loop.Count == 0)
                return false;
            return ExecuteAndKeep(new UpdateLoopCommand(this, _IDLoop, _NewRunLoop, loop[0].NbRunLoop.Value, _ElemGuid, _OperationGroupGuid));
        }

        public bool Command_UpdateLoop(int _IDLoop, int _NewRunLoop, out uint _ticket)
        {
            _ticket = 0;
            try
            {
                if (m_PlaylistItem.LsmSerialNum.Value > 0)
                {
                    uint synchroDB;
                    return GetSynchroDB(out synchroDB)
                        && SentOnline(m_AVSP.IpClientPlaylistCommand.UpdateLoop(synchroDB, (byte)CIPRemoteConstants.Fields.Playlist, new LsmSerialNum(m_PlaylistItem.LsmSerialNum.Value), (uint)m_PlaylistItem.ID.Value, (uint)_IDLoop, (ushort)_NewRunLoop, out _ticket), _ticket, "UpdateLoopInPLOnline");
                }
                return SetLoopOffline(LoopElems(_IDLoop), (uint)_IDLoop, (ushort)_NewRunLoop);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        private PlaylistCtrlPlaylistElem ElemOf(Guid _ElemGuid)
        {
            foreach (var elem in m_PlaylistItem.PlaylistElems)
                if (elem.Value.ElemGuid.Value == _ElemGuid)
                    return elem.Value;
            return null;
        }

        /// <summary>The elements from _FirstGuid to _LastGuid, both included, in playlist order.</summary>
        private List<PlaylistCtrlPlaylistElem> ElemsBetween(Guid _FirstGuid, Guid _LastGuid)
        {
            List<PlaylistCtrlPlaylistElem> elems = new List<PlaylistCtrlPlaylistElem>();
            foreach (var elem in m_PlaylistItem.PlaylistElems)
            {
                if (elems.Count > 0 || elem.Value.ElemGuid.Value == _FirstGuid)
                    elems.Add(elem.Value);
                if (elems.Count > 0 && elem.Value.ElemGuid.Value == _LastGuid)
                    break;
            }
            return elems;
        }

        private List<PlaylistCtrlPlaylistElem> LoopElems(int _IDLoop)
        {
            List<PlaylistCtrlPlaylistElem> elems = new List<PlaylistCtrlPlaylistElem>();
            if (_IDLoop > 0)
                foreach (var elem in m_PlaylistItem.PlaylistElems)
                    if (elem.Value.IDLoop.Value == (uint)_IDLoop)
                        elems.Add(elem.Value);
            return elems;
        }

        /// <summary>Offline: the elements get the loop ID and run count (0 and 0 take them out of any loop).</summary>
        private bool SetLoopOffline(List<PlaylistCtrlPlaylistElem> _elems, uint _IDLoop, ushort _nbRunLoop)
        {
            if (_elems.Count == 0)
                return false;
            bool ret = true;
            foreach (PlaylistCtrlPlaylistElem elem in _elems)
            {
                elem.IDLoop.Value = _IDLoop;
                elem.NbRunLoop.Value = _nbRunLoop;
                ret &= UpdateElemInPLOffline(elem) && SetGroupAndLoopOffline(elem);
            }
            return ret;
        }
        #endregion

        #region post process
        /// <summary>
        /// After an edit the times of the playlist are computed again from the element at
        /// _IpdPosition on: the playlist is reloaded and its group times recalculated.
        /// </summary>
        public bool Command_SendPostProcessCommand(Guid _ElemGuid, int _IpdPosition)
        {
            try
            {
                UpdateCurrentPLaylist();
                CalculGroupTimes();
                return true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }
        #endregion
    }
}

namespace PlaylistControler
{
    public partial class PlaylistXT
    {
        private readonly System.Threading.AutoResetEvent m_EventUpdateTrain = new System.Threading.AutoResetEvent(false);

        /// <summary>
        /// The times of a train element changed: the update is queued for the train update thread,
        /// which sends it to the synchro DB server (online) or announces it (offline).
        /// </summary>
        private void UpdateTrainTC(PlaylistCtrlPlaylistElem _Elem, int _ElemID, bool _Online, int _PlaylistID, int _LsmSerialNum)
        {
            lock (m_QueueUpdateTrain)
            {
                m_QueueUpdateTrain.Enqueue(new UpdateTrainThreadParameters { m_Elem = _Elem, m_ElemID = _ElemID, m_Online = _Online, m_PlaylistID = _PlaylistID, m_LsmSerialNum = _LsmSerialNum });
            }
            m_EventUpdateTrain.Set();
        }

        /// <summary>The train update thread: runs the queued updates in order until the playlist is destroyed.</summary>
        private void doUpdateTrain()
        {
            try
            {
                while (true)
                {
                    m_EventUpdateTrain.WaitOne();
                    while (true)
                    {
                        UpdateTrainThreadParameters p;
                        lock (m_QueueUpdateTrain)
                        {
                            if (m_QueueUpdateTrain.Count == 0)
                                break;
                            p = m_QueueUpdateTrain.Dequeue();
                        }
                        try
                        {
                            uint synchroDB, ticket;
                            if (!p.m_Online)
                            {
                                m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(p.m_PlaylistID);
                                m_AVSP.IpClientPlaylistNotify.BroadcastPLElemUpdated(p.m_ElemID, new IpNumOpDB(), 0);
                            }
                            else if (CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(p.m_LsmSerialNum, out synchroDB))
                            {
                                SentOnline(m_AVSP.IpClientPlaylistCommand.ModifyElemPlaylist(synchroDB, (byte)CIPRemoteConstants.Fields.Playlist, (uint)p.m_PlaylistID, p.m_Elem, out ticket), ticket, "UpdateTrainTC");
                            }
                        }
                        catch (Exception e)
                        {
                            CLog.Log.AddException(m_LogType, e);
                        }
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (System.Threading.ThreadInterruptedException)
            {
            }
        }
    }
}

namespace PlaylistControler
{
    public partial class PlaylistXT
    {
        /// <summary>This playlist becomes the user's default playlist.</summary>
        public void SetAsDefaultPL()
        {
            global::UserManager.CUserManager.UserManager.DefaultPlayList = m_PlaylistItem;
        }

        /// <summary>This playlist is put in the user's default bin.</summary>
        public void SendToDefaultBin()
        {
            IpdDataObject.Bin bin = global::UserManager.CUserManager.UserManager.DefaultBin;
            if (bin != null)
                global::BinManager.BinManager.Instance.InsertElemInBin(bin.ID.Value, m_PlaylistItem.ID.Value, CIPRemoteConstants.BinElemType.PLAYLIST);
        }

        /// <summary>The other clients are told that this playlist was created (online or offline).</summary>
        public void NotifyPlaylistCreated()
        {
            if (m_PlaylistItem.LsmSerialNum.Value > 0)
                m_AVSP.IpClientPlaylistNotify.BroadcastPLCreated(m_PlaylistItem.ID.Value, new IpNumOpDB());
            else
                m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineCreated(m_PlaylistItem.ID.Value);
        }
    }
}
