/*
 * Applies edits to playlist elements and their tags. Each edit either goes straight to the local
 * database or is sent as a request to a remote synchro DB. The internal methods UpdateAllElem,
 * InsertTag, RemoveTag, ModifyTag and ModifyAudioLEvel wrap the edit in a command object and add
 * it to the undo manager only when its Execute returns true. The public Command_* methods choose
 * the route from m_PlaylistItem.LsmSerialNum. A value above zero goes to an *Online method, which
 * sends one request and hands back a _ticket. Otherwise an *Offline method runs SQL through a
 * short-lived CIpRemoteDb, calls UpdateCurrentPLaylist and broadcasts the change. Exceptions are
 * logged through CLog with m_LogType instead of being thrown to callers.
 */
using CLog = Log.CLog;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using CAVSP;
using Log.CLog;
using TorvoLinReturnCode;
using IpdDataObject;
using CIpRemoteDb;
using CIpRemoteCom;
using RenlaNix;
using MacroCommandes;
using System.Collections.Concurrent;

namespace PlaylistControler
{
	public partial class PlaylistXT
	{

        #region All Elem

        #region TransferData
        /// <summary>
        /// update all Parameter for all Elements on the Pl 
        /// </summary> 
        /// <param name="_playlistCtrlPlaylistElem"></param>
        /// <param name="_oldPlaylistElem"></param>
        /// <param name="_OperationGroupGuid"></param>
        /// <returns></returns>
        internal bool UpdateAllElem(PlaylistCtrlPlaylistElem _playlistCtrlPlaylistElem, PlaylistCtrlPlaylistElem _oldPlaylistElem
            , System.Guid _OperationGroupGuid)
        {
            bool ret = false;
            try
            {
                // The command is given both the edited element and _oldPlaylistElem, plus the
                // _OperationGroupGuid unchanged, and that same command object is what ends up in
                // the undo manager.
                UpdateAllElemCommand updateElemCommand = new UpdateAllElemCommand(this, _playlistCtrlPlaylistElem, _oldPlaylistElem, _OperationGroupGuid);

                // Only a command whose Execute reports true is recorded, so an update that fails
                // leaves no entry in the undo manager.
                if (updateElemCommand.Execute())
                {
                    AddCommandToUndoManager(updateElemCommand);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>
        /// Command_UpdateAllElem :  update all Parameter for all Elements on the Pl 
        /// </summary> 
        /// <param name="_playlistCtrlPlaylistElem"></param>
        /// <param name="_ticket"></param>
        /// <returns></returns>
        public bool Command_UpdateAllElem(PlaylistCtrlPlaylistElem _playlistCtrlPlaylistElem, out uint _ticket)
        {
            bool ret = false;
            // _ticket stays 0 unless the online path assigns it; the offline path never touches
            // it.
            _ticket = 0;
            try
            {
                // A positive LsmSerialNum sends the change as a remote request. Zero or below
                // writes only the local database and returns no ticket.
                if (m_PlaylistItem.LsmSerialNum.Value > 0)
                {
                    ret = UpdateAllElemInPLOnline(_playlistCtrlPlaylistElem, out _ticket);
                }
                else
                {
                    ret = UpdateAllElemInPLOffline(_playlistCtrlPlaylistElem);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }
        /// <summary>
        /// update all elem of Pl offline
        /// </summary>
        /// <param name="_playlistCtrlPlaylistElem"></param>
        /// <returns></returns>
        private bool UpdateAllElemInPLOffline(PlaylistCtrlPlaylistElem _playlistCtrlPlaylistElem)
        {
            CIpRemoteDb.CIpRemoteDb myCIpRemoteDb = null;
            SqlDataReader reader = null;
            // retMethod only becomes true after the UPDATE has returned OK.
            bool retMethod = false;
            // hasParamToChange does two jobs: it decides whether an UPDATE is sent at all, and
            // whether the next column needs a leading comma.
            bool hasParamToChange = false;
            
            try

            {
                // IDs of every element of the current playlist. The single UPDATE below writes the
                // same values into all of them, which is what makes this an all-element update.
                List<int> lPlElemID = CPlaylistControler.GetAllPlayListElemSQLIDFromPlayListID(m_PlaylistItem.ID.Value);
                // A fresh CIpRemoteDb is created for this call and released in the finally block,
                // whatever the outcome.
                myCIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("UpdateElemInPLOffline", m_LogType);

                string sqlUpdate = "";

                // Speed takes precedence. If either SpeedN or SpeedD changed, both speed columns
                // are written and any changed effect fields on the same element are ignored by
                // this call. Example: SpeedN 2 and SpeedD 1 give "Update PlaylistElem set SpeedD =
                // 1, SpeedN = 2".
                if (_playlistCtrlPlaylistElem.SpeedN.WasChanged
                    || _playlistCtrlPlaylistElem.SpeedD.WasChanged) 
                {
                    hasParamToChange = true;
                    sqlUpdate = "Update PlaylistElem set " +
                        "SpeedD = " + _playlistCtrlPlaylistElem.SpeedD.Value
                        + ", SpeedN = " + _playlistCtrlPlaylistElem.SpeedN.Value;
                    

                }
                else 
                {
                     // Without a speed change, each changed effect field is appended in a fixed
                     // order: VideoEffectType, VideoEffectDuration, AudioEffectDuration,
                     // AudioEffectType.
                     sqlUpdate = "Update PlaylistElem set ";
                    if (_playlistCtrlPlaylistElem.VideoEffectType.WasChanged)
                    {
                        hasParamToChange = true;
                        sqlUpdate = sqlUpdate + "VideoEffectType = " + _playlistCtrlPlaylistElem.VideoEffectType.Value;
 
                    }
                    // The first appended field sets hasParamToChange, and each later one is
                    // preceded by ", ". Example: only VideoEffectDuration 40 and AudioEffectType 3
                    // changed gives "Update PlaylistElem set VideoEffectDuration = 40,
                    // AudioEffectType = 3".
                    if (_playlistCtrlPlaylistElem.VideoEffectDuration.WasChanged)
                    {
                        if (hasParamToChange)
                        {
                            sqlUpdate = sqlUpdate + ", ";
                        }
                        else
                        {
                            hasParamToChange = true;
                        }
                        sqlUpdate = sqlUpdate + "VideoEffectDuration = " + _playlistCtrlPlaylistElem.VideoEffectDuration.Value;
                    }
                    if (_playlistCtrlPlaylistElem.AudioEffectDuration.WasChanged)
                    {
                        if (hasParamToChange)
                        {
                            sqlUpdate = sqlUpdate + ", ";
                        }
                        else
                        {
                            hasParamToChange = true;
                        }
                        sqlUpdate = sqlUpdate + "AudioEffectDuration = " + _playlistCtrlPlaylistElem.AudioEffectDuration.Value;
                    }
                    if (_playlistCtrlPlaylistElem.AudioEffectType.WasChanged)
                    {
                        if (hasParamToChange)
                        {
                            sqlUpdate = sqlUpdate + ", ";
                        }
                        else
                        {
                            hasParamToChange = true;
                        }
                        sqlUpdate = sqlUpdate + "AudioEffectType = " + _playlistCtrlPlaylistElem.AudioEffectType.Value;
                    }
                }


                // When no field was changed, no SQL is sent, nothing is refreshed or broadcast,
                // and the method returns false.
                if (hasParamToChange)
                {
                    // Every ID is written with a trailing comma, and the last character is then
                    // dropped before closing the list. Example: IDs 12, 13, 14 build " where ID IN
                    // ( 12,13,14," which becomes " where ID IN ( 12,13,14)".
                    sqlUpdate = sqlUpdate + " where ID IN ( ";
                        for (int i = 0; i < lPlElemID.Count; i++)
                        {
                            sqlUpdate = sqlUpdate + lPlElemID[i] + ",";
                        }
                        sqlUpdate= sqlUpdate.Remove(sqlUpdate.Length-1, 1) + ")";

                    int nbRow = 0;
                    // The outcome is judged from the return code alone; nbRow is not examined.
                    if(myCIpRemoteDb.Update(out nbRow, sqlUpdate) != TorvoLinReturnCode.General.Default.OK)
                    {
                        // The logged ID is that of the element passed in, which supplied the
                        // values, not of the rows that were updated.
                        CLog.Log.AddError(	m_LogType, "Error while updating offline ElemPls id=" + _playlistCtrlPlaylistElem.ID.Value );
                    }
                    else
                    {
                        // The current playlist is refreshed before any notification goes out.
                        // retMethod is set before the train or broadcast step, so an exception
                        // there is logged and the method still returns true.
                        UpdateCurrentPLaylist();

                        retMethod = true;

                        // A train element calls UpdateTrainTC with false plus the playlist's ID
                        // and LsmSerialNum, in place of the offline broadcast. Any other element
                        // triggers BroadcastPLOfflineUpdated for the playlist.
                        if ((bool)_playlistCtrlPlaylistElem.isTrain) 
                        {
                            UpdateTrainTC(_playlistCtrlPlaylistElem, _playlistCtrlPlaylistElem.ID.Value, false, m_PlaylistItem.ID.Value, m_PlaylistItem.LsmSerialNum.Value);
                        }
                        else
                        {
                            m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(m_PlaylistItem.ID.Value);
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
                // Cleanup has its own try, so an error while closing or destroying is logged
                // without changing the result already computed.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (myCIpRemoteDb != null)
                    {
                        // Destroy releases the per-call database object; it is then nulled so the
                        // release cannot happen twice.
                        myCIpRemoteDb.Destroy();
                        myCIpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return retMethod;
        }

        /// <summary>
        /// update all elem online
        /// </summary>
        /// <param name="_playlistCtrlPlaylistElem"></param>
        /// <param name="_ticket"></param>
        /// <returns></returns>
        private bool UpdateAllElemInPLOnline(PlaylistCtrlPlaylistElem _playlistCtrlPlaylistElem, out uint _ticket)
        {
            // Starts as NOT_OK, so ret stays false unless the remote call itself reports OK.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode cevscodeReturned = TorvoLinReturnCode.General.Default.NOT_OK;

            bool ret = false;
            _ticket = 0;

            try
            {
                // MaxValue is only a starting value. GetNumRoutageSynchroDBManagingThisLsm fills
                // it through its out parameter, and the request is sent only when that call
                // returns true.
                UInt32 idOfSynchroDB = UInt32.MaxValue;

                if (CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(m_PlaylistItem.LsmSerialNum.Value, out idOfSynchroDB))
                {
                    if (idOfSynchroDB >= 0)
                    {
                        // With IDLoop 0, the changed flags of IDLoop and NbRunLoop are cleared on
                        // the caller's own element object. The loop fields then no longer count as
                        // changed when the element is passed on, and they stay cleared after
                        // return.
                        if (_playlistCtrlPlaylistElem.IDLoop.Value == 0) 
                        {
                            _playlistCtrlPlaylistElem.IDLoop.WasChanged = false;
                            _playlistCtrlPlaylistElem.NbRunLoop.WasChanged = false;
                        }

                        // The element is stored in the _tempElem field before the request, and
                        // that same reference, with any cleared flags, remains there after this
                        // method returns.
                        _tempElem = _playlistCtrlPlaylistElem;
                        
                        // One request carries the whole element, the playlist ID and the Playlist
                        // field code, and _ticket receives the value the call returns. Unlike the
                        // tag insert and modify paths, no pending operation is registered here.
                        cevscodeReturned = m_AVSP.IpClientPlaylistCommand.modifyAllElemPlaylist(idOfSynchroDB, (byte)RenlaNix.CIPRemoteConstants.Fields.Playlist
                          , (uint)m_PlaylistItem.ID.Value, _playlistCtrlPlaylistElem, out _ticket);

                        if (cevscodeReturned == TorvoLinReturnCode.General.Default.OK)
                        {
                            ret = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return ret;
        }
        #endregion

        #region Tags
        /// <summary>
        /// Insert a new Tag, need to check Already done in Punchlist and Die. Call Command if sucessfull.
        /// must add in Undo manager
        /// </summary>
        /// <param name="_elemGuid"></param>
        /// <param name="_newTag"></param>
        /// <param name="_OperationGroupGuid"></param>
        /// <returns></returns>
        internal bool InsertTag(System.Guid _elemGuid, DataObject<PlaylistTag> _newTag, System.Guid _OperationGroupGuid)
        {
            // This overload always passes true for _mustAddInUndoManager, so an insert made
            // through it is recorded for undo.
            return InsertTag(_elemGuid, _newTag, true, _OperationGroupGuid);
        }

        /// <summary>
        /// Internal Method For  "Insert Tag" , update in server, update current pl and call Broadcast
        /// </summary>
        /// <param name="_elemGuid"></param>
        /// <param name="_newTag"></param>
        /// <param name="_mustAddInUndoManager"></param>
        /// <param name="_OperationGroupGuid"></param>
        /// <returns></returns>
        internal bool InsertTag(System.Guid _elemGuid, DataObject<PlaylistTag> _newTag, bool _mustAddInUndoManager, System.Guid _OperationGroupGuid)
        {
            bool ret = false;
            try
            {

                // The command is built the same way whether or not it will be recorded;
                // _OperationGroupGuid is passed through unchanged.
                InsertTagCommand insertTagCommand = new InsertTagCommand(this, _elemGuid, _newTag, _OperationGroupGuid);

                if (insertTagCommand.Execute())
                {
                    // With _mustAddInUndoManager false, the insert still runs but is not recorded,
                    // so the undo manager cannot revert it.
                    if (_mustAddInUndoManager)
                    {
                        AddCommandToUndoManager(insertTagCommand);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>
        /// Command_InsertTag :  if the pl is not onLine , update only local
        /// insert tag if there are fewer than 6 Tags , 
        /// if it is not the case  , do nothing
        /// </summary>
        /// <param name="_elemID">element ID on server</param>
        /// <param name="_newTag">New Tag object to insert</param>
        /// <param name="_ticket">ticket for remote</param>
        /// <returns></returns>
        public bool Command_InsertTag(int _elemID, DataObject<PlaylistTag> _newTag, out uint _ticket)
        {
            bool ret = false;
            _ticket = 0;
            try
            {
                // The tag count is read from the database before routing, for both online and
                // offline playlists.
                int nbTag = getNbTagForThisElem(_elemID);

                // At most six counted tags per element. With 5 existing the insert proceeds; with
                // 6 or more, ret stays false, _ticket stays 0 and no request or write is made.
                if (nbTag < 6)
                {
                    // Same routing rule as the other Command_* methods: a positive LsmSerialNum
                    // goes to the remote request, otherwise the local insert.
                    if (m_PlaylistItem.LsmSerialNum.Value > 0)
                    {
                        ret = InsertTagInPLOnline(_elemID, _newTag, out _ticket);
                    }
                    else
                    {
                        ret = InsertTagInPLOffline(_elemID, _newTag);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>
        /// getNbTagForThisElem : number of tag for this element.
        /// </summary>
        /// <param name="_elemID">ElemID</param>
        /// <returns></returns>
        private int getNbTagForThisElem(int _elemID)
        {
            CIpRemoteDb.CIpRemoteDb myCIpRemoteDb = null;
            object returnObject = null;

            // Stays 0 when the query fails or returns anything other than an int.
            // Command_InsertTag then treats the element as having no tags and lets the insert go
            // ahead.
            int ret = 0;
            try
            {
                myCIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("getNbTagForThisElem", m_LogType);

                // Counts the element's tags whose Command is none of PrerollBegin, CollectSegPref
                // or CollectionSegment. Those three are passed as byte values for @2 to @4 and
                // never count toward the six-tag limit.
                string nbTagSql = "Select count(0) from PlaylistTag where PlaylistElemID = @1 and Command <> @2 and Command <> @3 and Command <> @4";

                if (myCIpRemoteDb.Scalar(ref returnObject, nbTagSql, _elemID, (byte)PlaylistTag.TypeTag.PrerollBegin, (byte)PlaylistTag.TypeTag.CollectSegPref, (byte)PlaylistTag.TypeTag.CollectionSegment) == TorvoLinReturnCode.General.Default.OK)
                {
                    // The scalar is taken only when it is a boxed int. SQL Server's COUNT returns
                    // int, so a normal result passes this check.
                    if (returnObject != null && returnObject != DBNull.Value && returnObject is int)
                    {
                        ret = (int)returnObject;
                    }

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
                    // The database object is released in a nested try, so a failing Destroy is
                    // logged and the count already read is still returned.
                    if (myCIpRemoteDb != null)
                    {
                        myCIpRemoteDb.Destroy();
                        myCIpRemoteDb = null;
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
        ///  InsertTagInPLOffline : for offline pl, just insert tag directly in local DB.
        /// </summary>
        /// <param name="_elemID"></param>
        /// <param name="_newTag"></param>
        /// <returns></returns>
        private bool InsertTagInPLOffline(int _elemID, DataObject<PlaylistTag> _newTag)
        {
            CIpRemoteDb.CIpRemoteDb myCIpRemoteDb = null;
            SqlDataReader reader = null;
            bool retMethod = false;
            try
            {

                myCIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("InsertTagInPLOffline", m_LogType);



                // The eleven values below are supplied in the order @1 to @11: element ID,
                // LsmTagNum written as 0, Command, TcField, Param as text, SQLStatus written as 1,
                // then LinkTo, AdvanceDelay, AdvanceDelayDuration, Comment and TagGuid.
                string sqlInsert = "INSERT INTO PlaylistTag (PlaylistElemID, LsmTagNum,Command,TcField,Param,SQLStatus,LinkTo,AdvanceDelay,AdvanceDelayDuration,Comment,TagGuid) " +
                                    "VALUES (@1,@2,@3,@4,@5,@6,@7,@8,@9,@10,@11)";

                // Receives the ID of the new row from Insert and is copied into the tag object on
                // success.
                int lastIdInserted = 0;

                if (myCIpRemoteDb.Insert(out lastIdInserted, sqlInsert, _elemID,0
                    , _newTag.Value.Command.Value , _newTag.Value.TcField.Value, _newTag.Value.Param.Value.ToString(), 1
                    , _newTag.Value.LinkTo.Value,_newTag.Value.AdvanceDelay.Value, _newTag.Value.AdvanceDelayDuration.Value, _newTag.Value.Comment.Value
                    , _newTag.Value.TagGuid.Value) != TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "Error while inserting tag offline");
                    retMethod = false;
                }
                else
                {
                    // The playlist is refreshed before the new ID is stored and before clients are
                    // notified.
                    UpdateCurrentPLaylist();

                    // The new row ID is written back into the caller's tag object. A later
                    // ID-based operation, such as the DELETE in RemoveTagInPLOffline, can then
                    // find this row.
                    _newTag.Value.ID.Value = lastIdInserted;

                    // Two broadcasts follow: one for the whole offline playlist and one for the
                    // element, the latter with a new IpNumOpDB and 0.
                    m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(m_PlaylistItem.ID.Value);
                    m_AVSP.IpClientPlaylistNotify.BroadcastPLElemUpdated(_elemID, new IpNumOpDB(), 0);
                    retMethod = true;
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (myCIpRemoteDb != null)
                    {
                        myCIpRemoteDb.Destroy();
                        myCIpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return retMethod;
        }

        /// <summary>
        /// InsertTagInPLOnline : insert tag with remote. Delegate the local update in call back.
        /// </summary>
        /// <param name="_elemID"></param>
        /// <param name="_newTag"></param>
        /// <param name="_ticket"></param>
        /// <returns></returns>
        private bool InsertTagInPLOnline(int _elemID, DataObject<PlaylistTag> _newTag, out UInt32 _ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode cevscodeReturned = TorvoLinReturnCode.General.Default.NOT_OK;

            bool ret = false;
            _ticket = 0;

            try
            {
                UInt32 idOfSynchroDB = UInt32.MaxValue;

                // The synchro DB route for this playlist's LSM serial is looked up each time;
                // without a route nothing is sent and false is returned.
                if (CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(m_PlaylistItem.LsmSerialNum.Value, out idOfSynchroDB))
                {
                    if (idOfSynchroDB >= 0)
                    {

                        // The DataObject wrapper of the tag is sent as is, with the element ID and
                        // the Playlist field code. The local database is not written on this path.
                        cevscodeReturned = m_AVSP.IpClientPlaylistCommand.insertTagElem(idOfSynchroDB, (byte)RenlaNix.CIPRemoteConstants.Fields.Playlist
                          , _elemID, _newTag, out _ticket);

                        if (cevscodeReturned == TorvoLinReturnCode.General.Default.OK)
                        {
                            // On OK, the returned _ticket is registered as pending under the label
                            // "InsertTagInPLOnline" before true is returned.
                            AddTicketOpPending(_ticket, "InsertTagInPLOnline");
                            ret = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return ret;
        }

        /// <summary>
        ///  RemoveTag : First in local DB , next in remote DB
        ///  Add Command in UndoManager
        /// </summary>
        /// <param name="_elemGuid"></param>
        /// <param name="_newTag"></param>
        /// <param name="_OperationGroupGuid"></param>
        /// <returns></returns>
        internal bool RemoveTag(System.Guid _elemGuid, DataObject<PlaylistTag> _newTag, System.Guid _OperationGroupGuid)
        {
            bool ret = false;
            try
            {

                // The tag object is passed to the command as given; this method does not check
                // whether it exists locally.
                RemoveTagCommand removeTagCommand = new RemoveTagCommand(this, _elemGuid, _newTag, _OperationGroupGuid);

                // The command goes to the undo manager only when Execute reports true. Unlike
                // InsertTag, this path has no way to skip recording.
                if (removeTagCommand.Execute())
                {
                    AddCommandToUndoManager(removeTagCommand);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>
        /// Command_RemoveTag : if the pl is not onLine , just remove tag in local db
        /// Else , if the pl is synchro by a LSM, send commande to this LSM
        /// </summary>
        /// <param name="_elemID">ID of the elem in server DB</param>
        /// <param name="_TagToRemove">Tag to remove</param>
        /// <param name="_ticket">ticket of the tag</param>
        /// <returns></returns>
        public bool Command_RemoveTag(int _elemID, DataObject<PlaylistTag> _TagToRemove, out uint _ticket)
        {
            bool ret = false;
            _ticket = 0;

            try
            {
                // A positive LsmSerialNum routes to the remote removal; otherwise the row is
                // deleted locally and _ticket stays 0.
                if (m_PlaylistItem.LsmSerialNum.Value > 0)
                {
                    ret = RemoveTagInPLOnline(_elemID, _TagToRemove, out _ticket);
                }
                else
                {
                    ret = RemoveTagInPLOffline(_elemID, _TagToRemove);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }


        /// <summary>
        ///  RemoveTagInPLOffline : Remove a Tag in local DB
        /// </summary>
        /// <param name="_elemID"></param>
        /// <param name="_TagToRemove"></param>
        /// <returns></returns>
        private bool RemoveTagInPLOffline(int _elemID, DataObject<PlaylistTag> _TagToRemove)
        {
            CIpRemoteDb.CIpRemoteDb myCIpRemoteDb = null;
            SqlDataReader reader = null;
            bool retMethod = false;
            try
            {

                myCIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("RemoveTagInPLOffline", m_LogType);



                // The row is deleted by the tag's own ID alone; _elemID serves only the element
                // broadcast after the delete.
                string sqlInsert = "DELETE FROM PlaylistTag WHERE ID = @1";
             

                int nbRow = 0;
                // Success rests on the return code; nbRow is not examined.
                if (myCIpRemoteDb.Delete(out nbRow, sqlInsert, _TagToRemove.Value.ID.Value) != TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "Error while Removing tag offline");
                    retMethod = false;
                }
                else
                {
                    // Refresh and then the same two broadcasts as the offline insert, for the
                    // playlist and for _elemID.
                    UpdateCurrentPLaylist();

                    m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(m_PlaylistItem.ID.Value);
                    m_AVSP.IpClientPlaylistNotify.BroadcastPLElemUpdated(_elemID, new IpNumOpDB(), 0);
                    retMethod = true;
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (myCIpRemoteDb != null)
                    {
                        myCIpRemoteDb.Destroy();
                        myCIpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return retMethod;
        }

        /// <summary>
        /// RemoveTagInPLOnline : Send a remove request to the DB LSM
        /// </summary>
        /// <param name="_elemID"></param>
        /// <param name="_TagToRemove"></param>
        /// <param name="_ticket"></param>
        /// <returns></returns>
        private bool RemoveTagInPLOnline(int _elemID, DataObject<PlaylistTag> _TagToRemove, out uint _ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode cevscodeReturned = TorvoLinReturnCode.General.Default.NOT_OK;

            bool ret = false;
            _ticket = 0;

            try
            {
                UInt32 idOfSynchroDB = UInt32.MaxValue;

                // Same route lookup as the other online paths; without a route, nothing is sent.
                if (CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(m_PlaylistItem.LsmSerialNum.Value, out idOfSynchroDB))
                {
                    if (idOfSynchroDB >= 0)
                    {

                        // removeTagElem receives the unwrapped tag (_TagToRemove.Value), whereas
                        // the insert and modify requests send the DataObject wrapper.
                        cevscodeReturned = m_AVSP.IpClientPlaylistCommand.removeTagElem(idOfSynchroDB, (byte)RenlaNix.CIPRemoteConstants.Fields.Playlist
                          , _elemID, _TagToRemove.Value, out _ticket);


                        if (cevscodeReturned == TorvoLinReturnCode.General.Default.OK)
                        {
                            // On OK, the ticket goes to SaveTicketOperationForAPI, not to
                            // AddTicketOpPending as in the insert and modify paths.
                            SaveTicketOperationForAPI(_ticket);
                            ret = true;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return ret;
        }

        /// <summary>
        /// ModifyTag : First in local DB , next in remote DB
        ///  Add Command in UndoManager
        /// </summary>
        /// <param name="_elemPl"></param>
        /// <param name="_TagToModify"></param>
        /// <param name="_OperationGroupGuid"></param>
        /// <returns></returns>
        internal bool ModifyTag(PlaylistCtrlPlaylistElem _elemPl, DataObject<PlaylistTag> _TagToModify, System.Guid _OperationGroupGuid)
        {
            bool ret = false;
            try
            {

                // The command receives the whole element object rather than an element ID, along
                // with the tag and the group Guid.
                ModifyTagCommand modifyTagCommand = new ModifyTagCommand(this, _elemPl, _TagToModify, _OperationGroupGuid);

                // Recorded for undo only when Execute reports true.
                if (modifyTagCommand.Execute())
                {
                    AddCommandToUndoManager(modifyTagCommand);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>
        /// Command_ModifyTag : if the pl is not onLine , just modify tag in local db
        /// Else , if the pl is synchro by a LSM, send commande to this LSM
        /// </summary>
        /// <param name="_elemPl">element ID in server DB</param>
        /// <param name="_TagToModify">data to modify</param>
        /// <param name="_ticket">ticket of the tag</param>
        /// <returns></returns>
        public bool Command_ModifyTag(PlaylistCtrlPlaylistElem _elemPl, DataObject<PlaylistTag> _TagToModify, out uint _ticket)
        {
            bool ret = false;
            _ticket = 0;

            try
            {
                // Routing follows LsmSerialNum as in the other Command_* methods; the offline path
                // leaves _ticket at 0.
                if (m_PlaylistItem.LsmSerialNum.Value > 0)
                {
                    ret = ModifyTagInPLOnline(_elemPl, _TagToModify, out _ticket);
                }
                else
                {
                    ret = ModifyTagInPLOffline(_elemPl, _TagToModify);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>
        /// ModifyTagInPLOffline : Modify tag in local DB
        /// </summary>
        /// <param name="_elemPl"></param>
        /// <param name="_TagToModify"></param>
        /// <returns></returns>
        private bool ModifyTagInPLOffline(PlaylistCtrlPlaylistElem _elemPl, DataObject<PlaylistTag> _TagToModify)
        {
            CIpRemoteDb.CIpRemoteDb myCIpRemoteDb = null;
            SqlDataReader reader = null;
            bool retMethod = false;
            try
            {

                myCIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("RemoveTagInPLOffline", m_LogType);



                // Values are supplied in argument order to @1 through @10. @7, the tag ID used in
                // WHERE, is therefore the seventh argument even though it comes last in the text.
                // Comment and TagGuid are not updated, and LsmTagNum and SQLStatus are written as
                // 0 and 1, as on insert.
                string sqlInsert = "UPDATE PlaylistTag Set PlaylistElemID = @1, LsmTagNum = @2,Command = @3," +
                                   " TcField = @4,Param = @5, SQLStatus = @6 , LinkTo = @8, AdvanceDelay = @9,AdvanceDelayDuration = @10 WHERE ID = @7";

                int nbRow;

                // PlaylistElemID is set from _elemPl, so this UPDATE also links the tag to that
                // element, whichever element it belonged to before.
                if (myCIpRemoteDb.Update(out nbRow, sqlInsert,
                    _elemPl.ID.Value, 0
                    , _TagToModify.Value.Command.Value, _TagToModify.Value.TcField.Value
                    , _TagToModify.Value.Param.Value.ToString(), 1, _TagToModify.Value.ID.Value
                    , _TagToModify.Value.LinkTo.Value, _TagToModify.Value.AdvanceDelay.Value, _TagToModify.Value.AdvanceDelayDuration.Value) != TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "Error while Modifying tag offline");
                    retMethod = false;
                }
                else
                {
                    // After a successful write, the playlist is refreshed and then the playlist
                    // and the element given by _elemPl.ID are broadcast.
                    UpdateCurrentPLaylist();

                    m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(m_PlaylistItem.ID.Value);
                    m_AVSP.IpClientPlaylistNotify.BroadcastPLElemUpdated(_elemPl.ID.Value, new IpNumOpDB(), 0);
                    retMethod = true;
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup is isolated in its own try so that an error while releasing does not
                // change retMethod.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (myCIpRemoteDb != null)
                    {
                        myCIpRemoteDb.Destroy();
                        myCIpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return retMethod;
        }

        /// <summary>
        /// ModifyTagInPLOnline : Send a modify request to the DB LSM
        /// </summary>
        /// <param name="_elemPl"></param>
        /// <param name="_TagToModify"></param>
        /// <param name="_ticket"></param>
        /// <returns></returns>
        private bool ModifyTagInPLOnline(PlaylistCtrlPlaylistElem _elemPl, DataObject<PlaylistTag> _TagToModify, out UInt32 _ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode cevscodeReturned = TorvoLinReturnCode.General.Default.NOT_OK;

            bool ret = false;
            _ticket = 0;

            try
            {
                UInt32 idOfSynchroDB = UInt32.MaxValue;

                // Same route lookup as the insert and remove online paths.
                if (CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(m_PlaylistItem.LsmSerialNum.Value, out idOfSynchroDB))
                {
                    if (idOfSynchroDB >= 0)
                    {

                        // Only the element's ID is sent with the wrapped tag; the element object
                        // itself is not part of the request.
                        cevscodeReturned = m_AVSP.IpClientPlaylistCommand.modifyTagElem(idOfSynchroDB, (byte)RenlaNix.CIPRemoteConstants.Fields.Playlist
                          , _elemPl.ID.Value, _TagToModify, out _ticket);


                        if (cevscodeReturned == TorvoLinReturnCode.General.Default.OK)
                        {
                            // On OK, the ticket is registered as pending under
                            // "ModifyTagInPLOnline", as the insert path does with its own label.
                            AddTicketOpPending(_ticket, "ModifyTagInPLOnline");
                            ret = true;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return ret;
        }

        /// <summary>
        /// ModifyAudioLEvel : Modify the audioLevelT(Tag) for an AudioLevelI (element depend) with incrementation or decrementation.
        /// Incrementaion step is 0,5 dB -> "_increment" value
        /// AudioLevelT = value of audio Level of the element
        /// AudioLevelI = incrementation of the audio Level AudioLevelI = AudioLevelT + X*(0.5db) - X : number of seletect clips with key : Alt + '+' or '-'
        /// </summary>
        /// <param name="_elemPl">the element</param>
        /// <param name="_TagToModify">the Tage audioLevel to modify</param>
        /// <param name="_increment">"1" for incrementation Alt+'+' and '-1' for decrementation Alt+'-'</param>
        /// <param name="_OperationGroupGuid">Operation Guid Group</param>
        /// <returns>true if successfull and false if failed</returns>
        internal bool ModifyAudioLEvel(PlaylistCtrlPlaylistElem _elemPl, DataObject<PlaylistTag> _TagToModify,Int16 _increment, System.Guid _OperationGroupGuid)
        {
            bool ret = false;
            try
            {

                // _increment is passed to AudioLevelCommand exactly as received; no range or sign
                // check is made in this method.
                AudioLevelCommand audioLevelCommand = new AudioLevelCommand(this, _elemPl, _TagToModify,_increment, _OperationGroupGuid);

                // As with the other wrappers, the audio level change is added to the undo manager
                // only when Execute reports true.
                if (audioLevelCommand.Execute())
                {
                    AddCommandToUndoManager(audioLevelCommand);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        #endregion
        #endregion
    }

}
