using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess.DACodecManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Playlist item management
    /// </summary>
    internal class IpdBasedPlaylistItemStatic : IDAIpdBasedPlaylistItemStatic
    {
        #region variables
        /// <summary>
        /// Passed as the second argument of every CreateIInfraRemoteDb call and as the category of
        /// every AddException, AddError and AddLog call in this class, so all of this class's log
        /// entries share this label.
        /// </summary>
        protected string m_LogType = "DADataObject";

        #endregion

        #region IDAPlaylistItemStatic Members

        /// <summary>
        /// Asks a scalar database function for the playlist item's total duration and returns it as
        /// the int value. The code becomes OK as soon as the select succeeds; if the function
        /// yields no row, the value is 0. A missing connection gives NONE_DATABASE_CONNECTED and
        /// any exception gives NOT_OK, and both keep the value at -1. No unit conversion happens
        /// here, so the value is in whatever unit the function returns.
        /// </summary>
        public ReturnCodeGeneric<int> GetPlaylistDuration(int _playlistItemID)
        {
            // Preset to NOT_OK with -1, so each failure path only has to change the code, and a
            // failed call can be told from a real zero duration by its value as well as its code.
            ReturnCodeGeneric<int> rcReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            SqlDataReader sqldrReturnReader = null;
            IInfraRemoteDb infraRemoteDB = null;
            // Stays 0 when the reader has no row, so an empty result reports a zero duration with
            // code OK.
            int intTotalDuration = 0;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistDuration", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The item ID is formatted into the statement as decimal text. The other two
                    // function arguments are the fixed constants 1 and 1 on every call.
                    string query = "SELECT [dbo].[TorbetorFct_GetPlaylistTotalVideoDuration](" + _playlistItemID.ToString() + ",1,1)";
                    // Select hands back an open reader through the out parameter. That reader has
                    // to be closed on every path, which is why finally checks it again.
                    rcReturnCode.ReturnCode = infraRemoteDB.Select(out sqldrReturnReader, query);

                    if (rcReturnCode == ReturnCode.OK)
                    {
                        if (sqldrReturnReader.Read())
                        {                            
                            // GetInt32 throws when the function returns NULL; that exception lands
                            // in the catch and gives NOT_OK with the value still -1.
                            intTotalDuration = sqldrReturnReader.GetInt32(0);
                        }

                        rcReturnCode.ReturnCode = ReturnCode.OK;
                        rcReturnCode.ReturnValue = intTotalDuration;
                        // Closing and nulling the reader here stops finally from closing it a
                        // second time; the finally copy only runs when an exception skipped this
                        // point.
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                }
                else
                {
                    rcReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rcReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // Cleanup has its own try, so a failure while closing or destroying is logged and
                // cannot replace the result already computed.
                try
                {
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }

                    if (infraRemoteDB != null)
                    {
                        // The connection is passed to InfraFactoryDataAccess.Destroy. Each
                        // CreateIInfraRemoteDb call in this class has a matching Destroy call in a
                        // finally block.
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturnCode;
        }

        /// <summary>
        /// Inserts an access right on a playlist item for a user
        /// </summary>
        /// <param name="_playlistItemID"></param>
        /// <param name="_userID"></param>
        /// <param name="_isProprio"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> InsertPlaylistAccess(int _playlistItemID, int _userID, bool _isProprio)
        {
            // Adds one IpdBasedPlayListAccess row that links a user to a playlist item, with
            // _isProprio stored in IsProprio. DeletePlaylistAccess and GetPublishedGroupsIds only
            // touch rows where that flag is 0, so a row written with true survives them. The whole
            // ReturnCodeGeneric from Insert is passed back, and its int value replaces the initial
            // 0.
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCodeGeneric<int> rcReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertPlaylistAccess", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strQuery = "INSERT INTO IpdBasedPlayListAccess (UserID, IpdBasedPlayListItemID, IsProprio) VALUES (@1, @2,@3)";
                    // Values bind by number: @1 user, @2 item, @3 owner flag, in the same order as
                    // the column list.
                    rcReturnCode = infraRemoteDB.Insert(strQuery, _userID, _playlistItemID, _isProprio);
                }
                else
                {
                    rcReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // An exception from the factory or from Insert leaves the value at 0 and sets the
                // code to NOT_OK.
                rcReturnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }              
            }
            return rcReturnCode;
        }

        /// <summary>
        /// Deletes the non-owner access rights of a playlist item
        /// </summary>
        /// <param name="_playlistItemID"></param>
        /// <returns></returns>
        public ReturnCode DeletePlaylistAccess(int _playlistItemID)
        {
            // Removes every non-owner access row (IsProprio = 0) of a playlist item and keeps the
            // owner row. These are the same rows GetPublishedGroupsIds lists as group IDs. The int
            // carried by Delete's result is dropped when it converts to the returned ReturnCode.
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCodeGeneric<int> rcReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeletePlaylistAccess", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // An item with no published groups is not handled separately; whatever code
                    // Delete returns for zero matching rows is passed on.
                    strQuery = "DELETE FROM IpdBasedPlaylistAccess WHERE IpdBasedPlayListItemID=@1 AND IsProprio=0";
                    rcReturnCode = infraRemoteDB.Delete(strQuery, _playlistItemID);
                }
                else
                {
                    rcReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                rcReturnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturnCode;
        }

        ///<summary>
        ///Returns a list containing the identifiers of all the items in the playlist 
        ///</summary>
        ///<param name="_plId">playlist id</param>
        public ReturnCodeGeneric<List<int>> GetAssetItemIdsFromPL(int _plId)
        {
            // Lists the distinct AssetItem IDs used by the item's elements. Only asset items whose
            // Status is 1 or 2 and elements whose SQLStatus is 1 are kept. On success the value is
            // a list, empty when nothing matches. When the connection is not CONNECTED or the
            // select fails, the result stays NOT_OK with a null value, so a caller has to test the
            // code before using the list.
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;

            // A null value marks failure here; the list built below is attached only after every
            // row has been read.
            ReturnCodeGeneric<List<int>> rcReturnCode = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
            SqlDataReader sqldrReader = null;
            List<int> lsAssetItemIds = new List<int>();

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIdsFromPL", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // DISTINCT collapses repeats when several elements point at the same asset
                    // item, so each ID appears once. The Status constants are literal in the text,
                    // while SQLStatus gets its 1 through @2.
                    strQuery = "SELECT DISTINCT ID FROM AssetItem where ((Status = 1 or Status = 2) and (ID in (select AssetItemID from IpdBasedPlaylistElem where ipdbasedPlaylistItemID = @1 and SQLStatus=@2)))";
                    
                    // @1 is the playlist item ID and @2 the constant 1 compared with SQLStatus.
                    if (infraRemoteDB.Select(out sqldrReader, strQuery, _plId, 1) == ReturnCode.OK)
                    {
                        while (sqldrReader.Read())
                        {
                            lsAssetItemIds.Add(sqldrReader.GetInt32(0));
                        }

                        rcReturnCode.ReturnCode = ReturnCode.OK;
                        rcReturnCode.ReturnValue = lsAssetItemIds;
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                    
                    // Reached when the select did not return OK but still produced a reader; the
                    // reader is closed before the connection is destroyed.
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are only logged. The code stays NOT_OK and the value stays null,
                // because OK is assigned only after the read loop completes.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }

                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturnCode;
        }

        /// <summary>
        /// Convenience overload that creates a transaction object through DAFactory, runs the
        /// transactional overload with it, and destroys it in finally. No commit or rollback call
        /// appears in this method; the transaction is only created, used and destroyed.
        /// </summary>
        public ReturnCode PhysicalDeletePlaylist(int _plID)
        {
            IDADBTransaction DBTransaction = null;
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;

            try
            {
                DBTransaction = DAFactory.Instance.CreateIDADBTransaction("PhysicalDeletePlaylist");
                // If an exception is thrown before this call returns, the result stays NOT_OK.
                rcReturnCode = PhysicalDeletePlaylist(DBTransaction, _plID);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (DBTransaction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(DBTransaction);
                        DBTransaction = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcReturnCode;
        }

        /// <summary>
        /// Deletes one playlist item and the rows that hang off it, using the connection held by
        /// _DBTransaction so the statements share it. The order is: access rows, bin elements,
        /// element identifiers, element tags, the elements, the lock row, then the item and finally
        /// its parent IpdBasedPlaylist row. The method stops at the first failing step and returns
        /// that step's code after logging the item ID. Rows removed by earlier steps are not
        /// restored here.
        /// </summary>
        public ReturnCode PhysicalDeletePlaylist(IDADBTransaction _DBTransaction, int _plID)
        {
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;
            try
            {
                // The as-cast yields null for a transaction of any other type. The Status access
                // then throws, and the catch logs it and leaves NOT_OK.
                infraRemoteDB = (_DBTransaction as PrivateDBTransaction).IPRemoteDB;
                    
                    
                // Without a connection nothing is deleted and NOT_OK is returned.
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Delete from IpdBasedPlayListAccess
                    strQuery = "Delete from IpdBasedPlayListAccess where IpdBasedPlayListItemID = @1";
                    // Access rows go first, and every owner and group row of the item is removed,
                    // not only the IsProprio = 0 rows that DeletePlaylistAccess targets.
                    rcReturnCode = infraRemoteDB.Delete(strQuery, _plID);
                    if (rcReturnCode != ReturnCode.OK)
                    {
                        // delete failed
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteOfflinePlaylist - Error while deleting IpdBasedPlayListAccess - id=" + _plID);
                        return (rcReturnCode);
                    }
                    // Delete the ElemBinPls
                    List<int> plIds = new List<int>();
                    plIds.Add(_plID);
                    // The bin elements are removed through DAStatic with a one-element ID list.
                    // The transaction is not passed to that call, so it runs on whatever
                    // connection DeleteBinElems uses.
                    if (DAStatic.Instance.BinElemStatic.DeleteBinElems(plIds, CIPRemoteConstants.BinElemType.PlaylistType) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteOfflinePlaylist - Error while deleting ElemBinPls - id=" + _plID);
                        return (ReturnCode.NOT_OK);
                    }


                    // Delete from IdentifiantPlaylistElem
                    strQuery = "DELETE IdentifiantPlaylistElem WHERE PlaylistElemID IN (SELECT ID FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID  = @1)";
                    // This delete and the tag delete below find their rows through a subquery on
                    // the item's IpdBasedPlaylistElem rows. They must therefore run before the
                    // elements are deleted; after that, the subquery would match nothing and these
                    // rows would remain.
                    rcReturnCode = infraRemoteDB.Delete(strQuery, _plID);

                    if (rcReturnCode != ReturnCode.OK)
                    {
                        // delete failed
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteOfflinePlaylist - Error while deleting Playlist - id=" + _plID);
                        return (rcReturnCode);
                    }

                    // Delete Tags
                    strQuery = "DELETE IpdBasedPlaylistTag WHERE IpdBasedPlaylistElemID IN (SELECT ID FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID  = @1)";
                    rcReturnCode = infraRemoteDB.Delete(strQuery, _plID);

                    if (rcReturnCode != ReturnCode.OK)
                    {
                        // delete failed
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteOfflinePlaylist - Error while deleting Playlist - id=" + _plID);
                        return (rcReturnCode);
                    }

                    // Delete from IpdBasedPlaylistElem
                    strQuery = "Delete from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1";
                    // The elements are deleted only now, after every table that refers to them by
                    // element ID.
                    rcReturnCode = infraRemoteDB.Delete(strQuery, _plID);

                    if (rcReturnCode != ReturnCode.OK)
                    {
                        // delete failed
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteOfflinePlaylist - Error while deleting PlayListElem - id=" + _plID);
                        return (rcReturnCode);
                    }
                                        
                    // Delete lock

                    strQuery = "DELETE FROM IpdBasedPlaylistItem_Lock WHERE IpdBasedPlaylistItemID = @1";
                    // The lock row names the item by ID, so it is removed before the item row
                    // itself.
                    rcReturnCode = infraRemoteDB.Delete(strQuery, _plID);

                    if (rcReturnCode != ReturnCode.OK)
                    {
                        // delete failed
                        // This error condition should never happen because the lock operation is deleted when the playlist is unloaded
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteOfflinePlaylist - Error while deleting IpdBasedPlaylistItem_Lock - id=" + _plID);
                        return (rcReturnCode);
                    }

                    int playlistId = -1;

                    // The parent playlist ID has to be read before the item row is deleted,
                    // because afterwards this lookup finds nothing. Example: item 42 with
                    // IpdBasedPlaylistID 7 leads to the final delete of IpdBasedPlaylist row 7.
                    strQuery = "Select IpdBasedPlaylistID from IpdBasedPlaylistItem where ID = @1";
                    object tampon = null;

                    rcReturnCode = infraRemoteDB.Scalar(out tampon, strQuery, _plID);
                    if (rcReturnCode == ReturnCode.OK && tampon != null && tampon != DBNull.Value)
                    {
                        // The unboxing cast requires the column to come back as an Int32; any
                        // other type throws into the catch.
                        playlistId = (int)tampon;
                    }

                    // -1 means the scalar failed, returned nothing, or returned NULL. The method
                    // stops before touching the item or playlist rows.
                    if (playlistId == -1)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteOfflinePlaylist - Bad playlistID for playlistItem - id=" + _plID);
                        return (ReturnCode.NOT_OK);
                    }

                    // delete the PlaylistItem (linked to Playlist) in IpdBasedPlayListItem
                    strQuery = "Delete from IpdBasedPlayListItem where ID = @1";
                    rcReturnCode = infraRemoteDB.Delete(strQuery, _plID);

                    if (rcReturnCode != ReturnCode.OK)
                    {
                        // delete failed
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteOfflinePlaylist - Error while deleting PlayListItem - id=" + _plID);
                        return (rcReturnCode);
                    }

                    // delete from IpdBasedPlaylist
                    strQuery = "DELETE FROM IpdBasedPlaylist WHERE ID = @1";
                    // This delete is keyed by the parent ID read earlier, not by _plID.
                    rcReturnCode = infraRemoteDB.Delete(strQuery, playlistId);

                    if (rcReturnCode != ReturnCode.OK)
                    {
                        // delete failed
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteOfflinePlaylist - Error while deleting PlayList - id=" + playlistId);
                        return (rcReturnCode);
                    }


                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            // After a complete run, rcReturnCode holds the OK from the last delete. After an
            // exception, it keeps the code of the last step that finished.
            return rcReturnCode;
        }

        /// <summary>
        /// Clears the position data of a playlist item. First every element loses its
        /// PlaylistElemNum; then the item's LsmSerialNum, LsmPlaylistNum, display and sort numbers
        /// and UmID are set to NULL. The second update runs only when the first returned OK, and
        /// the result is that of the last update that ran. Afterwards IsOnlinePlaylist reports
        /// NOT_OK for the item, because its LsmSerialNum is NULL.
        /// </summary>
        public ReturnCode SetPlaylistAsOffline(int _ipdBasedPlaylistItemID)
        {
            // The single constructor argument sets only the value -1. The code keeps the
            // constructor's default, and that is what a call without a connection returns.
            ReturnCodeGeneric<int> rcReturnCode = new ReturnCodeGeneric<int>(-1);
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetPlaylistAsOffline", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Update all position to 0
                    //First update the Pl for the playlistClip list
                    strQuery = "UPDATE IpdBasedPlaylistElem SET PlaylistElemNum = null WHERE IpdBasedPlaylistItemID = @1";
                    // Elements are cleared before the item row. If this first update fails, the
                    // item keeps its LSM fields.
                    rcReturnCode = infraRemoteDB.Update(strQuery, _ipdBasedPlaylistItemID);
                    if (rcReturnCode == ReturnCode.OK)
                    {
                        //Second update the PL for the playlist
                        strQuery = "Update IpdBasedPlaylistItem set LsmSerialNum = null, LsmPlaylistNum = null, DisplayLsmPlaylistNum = null, SortLsmPlaylistNum = null, UmID = null where ID = @1";
                        rcReturnCode = infraRemoteDB.Update(strQuery, _ipdBasedPlaylistItemID);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcReturnCode;
        }

        /// <summary>
        /// Remove the AuxClip of this playlist
        /// </summary>
        ///<param name="_plId">playlist identifier</param>
        public ReturnCode RemoveAuxClip(int _plId)
        {
            // Clears the aux clip by calling SetAuxClip with an empty string. AuxTrackID therefore
            // becomes '' rather than NULL, and the SET_BG_CLIP operation is still recorded.
            // CheckClipInPlaylistAuxClip only searches with a non-empty ClipLouthID, so an item
            // cleared this way no longer shows up there.
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;
            try
            {
                rcReturnCode = SetAuxClip("", _plId);
            }

            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return rcReturnCode;
        }

        /// <summary>
        /// Set the Aux Clip of this playlist
        /// </summary>
        /// <param name="_clipLouthId">clip louth to add</param>
        /// <param name="_plId">playlist identifier</param>
        public ReturnCode SetAuxClip(string _clipLouthId, int _plId)
        {
            // Writes _clipLouthId into the item's AuxTrackID. Only if that update returns OK is
            // the item marked with PlsOperationType.SET_BG_CLIP through SetOperation. SetOperation
            // opens its own connection and its result is not looked at, so a failed marking still
            // returns OK here. Unlike most methods in this class, no Status check precedes the
            // update.
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;
            IInfraRemoteDb infraRemoteDB = null;
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("RemoveAuxClip", m_LogType);


                // @1 is the louth ID string, stored exactly as given, and @2 is the item ID.
                string strQuery = "Update IpdBasedPlaylistItem Set AuxTrackID = @1 Where ID=@2";
                rcReturnCode = infraRemoteDB.Update(strQuery, _clipLouthId, _plId);

                if (rcReturnCode == ReturnCode.OK)
                {
                    SetOperation(_plId, CIPRemoteConstants.PlsOperationType.SET_BG_CLIP);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcReturnCode;
        }

        /// <summary>
        /// Set the clear mode at the end of the clip of this playlist
        /// </summary>
        /// <param name="_regenMode">well the clear mode</param>
        /// <param name="_tcIn">timecode point of clear</param>
        /// <param name="_plID">playlist identifier</param>
        public ReturnCode SetContinuousTrack(byte _regenMode, TimeCode _tcIn, int _plID)
        {
            // Stores the clear mode byte in RegenMode and the number returned by _tcIn.ToIRQ() in
            // RegenTC. On success the item is marked SET_CLEAR_MODE through SetOperation, whose
            // own result is not looked at. Without a connection the method returns NOT_OK and
            // writes nothing.
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetContinuousTrack", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strQuery = "Update IpdBasedPlaylistItem SET RegenMode = @1, RegenTC = @2 where ID = @3";
                    // RegenTC receives the ToIRQ number widened to Int64, not a formatted
                    // timecode.
                    rcReturnCode = infraRemoteDB.Update(strQuery, _regenMode, (Int64)_tcIn.ToIRQ(), _plID);
                    if (rcReturnCode == ReturnCode.OK)
                    {
                        SetOperation(_plID, CIPRemoteConstants.PlsOperationType.SET_CLEAR_MODE);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturnCode;
        }

        ///<summary>
        ///Returns true if non-empty playlist exists with specified parameters in server otherwise returns false
        ///</summary>
        ///<param name="_name"></param> playlist name
        ///<param name="_caseSensitive"></param> playlist name case sensitive
        ///<param name="_lsmSerialNum"></param> serial number of xt
        ///<param name="_varID"></param> playlist tape id
        ///<param name="_fillKeyType"></param> fill key type
        ///<param name="_localLsmSerialNum">id of the xt</param>
        public bool ExistPlaylist(string _name, bool _caseSensitive, UInt32 _lsmSerialNum, string _varID, CIPRemoteConstants.FillAndKeyType _fillKeyType, UInt32 _localLsmSerialNum)
        {
            // Tells whether at least one SQL_OFFLINE item matches the var ID, or, when _varID is
            // null, the name, using the query builder that OpenPlaylist also uses. Passing -1 as
            // the LSM number means the builder's LSM branch is never taken from here. Only HasRows
            // is checked and no row is read. If both _varID and _name are null, the builder
            // returns an empty string as the query.
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            bool blPlExist = false;

            ReturnCode rcReturnCode = ReturnCode.NOT_OK;

            SqlDataReader sqldrReturnReader = null;
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("OpenPlaylist", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strQuery = BuildLoadPlaylistQuery(-1, _name, _caseSensitive, _lsmSerialNum, _varID, _fillKeyType );
                    
                    rcReturnCode = infraRemoteDB.Select(out sqldrReturnReader, strQuery);

                    // The builder already appends UserManager.PlayListClause for the var-ID and
                    // name branches, so rows filtered out by that clause count as absent.
                    if (rcReturnCode == ReturnCode.OK && sqldrReturnReader.HasRows)
                    {
                        blPlExist = true;
                    }
                    // we don't want to keep the Plilst Opened!
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return blPlExist;
        }

        ///<summary>
        ///Returns return code, if return code is okay then clips id of the playlist else returns null 
        ///</summary>
        ///<param name="_name"></param> playlist name
        ///<param name="_caseSensitive"></param> playlist name case sensitive
        ///<param name="_lsmSerialNum"></param> serial number of xt
        ///<param name="_varID"></param> playlist tape id
        ///<param name="_fillKeyType"></param> fill key type
        ///<param name="_localLsmSerialNum">id of the xt</param>
        public ReturnCodeGeneric<IDAIpdBasedPlaylistItem> OpenPlaylist(string _name, bool _caseSensitive, UInt32 _lsmSerialNum, string _varID, CIPRemoteConstants.FillAndKeyType _fillKeyType, UInt32 _localLsmSerialNum, int _plLsmID)
        {
            // Chooses the item to open from the candidate rows (ID, IsTimeLine, LsmSerialNum) that
            // the builder returns, newest LastUseDate first, and then loads it fully. The loop
            // prefers the first row whose LsmSerialNum equals _localLsmSerialNum and otherwise
            // falls back to the first row. A timeline gives OK with a null value, and so does a
            // row that fails LoadFromDB. When the select succeeds with no rows, plId stays -1 and
            // loading is still attempted with that ID.
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCodeGeneric<IDAIpdBasedPlaylistItem> rcReturnPlItem = new ReturnCodeGeneric<IDAIpdBasedPlaylistItem>(ReturnCode.NOT_OK, null);

            SqlDataReader sqldrReturnReader = null;
            int plId = -1;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("OpenPlaylist", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strQuery = BuildLoadPlaylistQuery(_plLsmID, _name, _caseSensitive, _lsmSerialNum, _varID, _fillKeyType );
                    
                    rcReturnPlItem.ReturnCode = infraRemoteDB.Select(out sqldrReturnReader, strQuery);

                    if (rcReturnPlItem.ReturnCode == ReturnCode.OK)
                    {
                        // i records whether a fallback was kept. After the first row, i is 1, so
                        // later non-matching rows are skipped while the loop keeps looking for a
                        // serial match.
                        int i = 0;
                        Boolean isTimeLine = false;
                        while (sqldrReturnReader.Read())
                        {
                            // Example: rows (10, serial 5) then (11, serial 9) with
                            // _localLsmSerialNum 9: row 10 is kept as the fallback, then row 11
                            // matches and replaces it, giving plId 11. With _localLsmSerialNum 0,
                            // row 10 is taken and the loop stops at once.
                            if (!sqldrReturnReader.IsDBNull(2) && sqldrReturnReader.GetInt32(2) == _localLsmSerialNum)
                            {
                                plId = sqldrReturnReader.GetInt32(0);
                                if (sqldrReturnReader.IsDBNull(1))
                                {
                                    break; // should never happen, but if it happens, we don't want to discard the loaded playlist
                                }
                                isTimeLine = sqldrReturnReader.GetBoolean(1);
                                break;
                            }
                            else if (i == 0) // keep the first one
                            {
                                plId = sqldrReturnReader.GetInt32(0);
                                if (!sqldrReturnReader.IsDBNull(1))
                                {
                                    isTimeLine = sqldrReturnReader.GetBoolean(1);
                                }
                                // A uint cannot be negative, so this holds only for 0. With no
                                // local serial there is no better row to look for.
                                if (_localLsmSerialNum <= 0)
                                {
                                    break;
                                }
                                i++;
                            }
                        }

                        // we don't want to keep the Plilst Opened!
                        if (sqldrReturnReader != null)
                        {
                            sqldrReturnReader.Close();
                            sqldrReturnReader = null;
                        }


                        // A matching row with a NULL IsTimeLine breaks out before reading the
                        // flag, so isTimeLine keeps the value read from an earlier fallback row,
                        // or false if there was none.
                        if (!isTimeLine) // it's not a timeline!
                        {
                            // A new item object is created and filled by LoadFromDB from plId. Its
                            // bool result decides only whether the object is returned; the code
                            // stays OK either way.
                            IDAIpdBasedPlaylistItem plItem = DAFactory.Instance.CreateIDAIpdBasedPlaylistItem("OPenPlaylist");
                            plItem.ID.Value = plId;
                            if (plItem.LoadFromDB())
                            {
                                rcReturnPlItem.ReturnValue = plItem;
                            }
                        }
                    }
                    // Covers the path where the select did not return OK but still produced a
                    // reader.
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturnPlItem;
        }

        ///<summary>
        /// set ad an identifier the varId, and remove the original guid of the playlist
        ///</summary>
        ///<param name="_varId">playlist varId</param>
        ///<param name="_plId">playlist identifier</param>
        public ReturnCode SetVarID(string _varId, int _plId)
        {
            // Replaces the item's VarID and sets OriginalPlGuid to NULL in the same update, so
            // GetOriginalGuidForPlaylistItemID returns Guid.Empty for this item afterwards. On
            // success the item is marked SET_VAR_ID through SetOperation, whose result is not
            // looked at. No Status check precedes the update.
            ReturnCode rcResult = ReturnCode.NOT_OK;
            IInfraRemoteDb infraRemoteDB = null;
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("RemoveAuxClip", m_LogType);


                string strQuery = "Update IpdBasedPlaylistItem Set VarID = @1, OriginalPlGuid = NULL Where ID=@2";
                rcResult = infraRemoteDB.Update(strQuery, _varId, _plId);

                if (rcResult == ReturnCode.OK)
                {
                    SetOperation(_plId, CIPRemoteConstants.PlsOperationType.SET_VAR_ID);
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcResult;
        }

        ///<summary>
        /// Update playlist of keyword
        ///</summary>
        ///<param name="_playlistItemIDs">id of the list of playlist</param>
        ///<param name="_keywords">list of keyword</param>
        public ReturnCode UpdateKeyword(List<int> _playlistItemIDs, List<int> _keywords)
        {
            // Writes up to five keyword IDs into KWID1..KWID5 of the IpdBasedPlaylist rows that
            // own the given items. Missing slots are set to NULL, and keywords after the fifth are
            // ignored. Keyword and item IDs are written into the statement as decimal text. On
            // success the listed items get an OperationType stamp through the list overload of
            // SetOperation.
            ReturnCode rcResult = ReturnCode.NOT_OK;
            IInfraRemoteDb infraRemoteDB = null;
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("RemoveAuxClip", m_LogType);


                // Example: _keywords [4, 9] with items [20, 21] give 'Update IpdBasedPlaylist Set
                // KWID1 = 4, KWID2 = 9, KWID3 = null, KWID4 = null, KWID5 = null Where ID
                // in(select IpdBasedPlaylistID from IpdBasedPlaylistItem where ID IN(20,21))'.
                string strQuery = "Update IpdBasedPlaylist Set";
                if (_keywords.Count >= 1)
                    strQuery += " KWID1 = " + _keywords[0] + ",";
                else
                    strQuery += " KWID1 = null,";
                if (_keywords.Count >= 2)
                    strQuery += " KWID2 = " + _keywords[1] + ",";
                else
                    strQuery += " KWID2 = null,";
                if (_keywords.Count >= 3)
                    strQuery += " KWID3 = " + _keywords[2] + ",";
                else
                    strQuery += " KWID3 = null,";
                if (_keywords.Count >= 4)
                    strQuery += " KWID4 = " + _keywords[3] + ",";
                else
                    strQuery += " KWID4 = null,";
                // The fifth slot has no trailing comma because the WHERE clause follows it
                // directly.
                if (_keywords.Count >= 5)
                    strQuery += " KWID5 = " + _keywords[4];
                else
                    strQuery += " KWID5 = null";

                // Several items of one playlist update that playlist once. The keyword set belongs
                // to whole playlists, not to single items.
                strQuery += " Where ID in(select IpdBasedPlaylistID from IpdBasedPlaylistItem where ID IN(" + String.Join(",", _playlistItemIDs) + "))";

                rcResult = infraRemoteDB.Update(strQuery);

                if (rcResult == ReturnCode.OK)
                {
                    SetOperation(_playlistItemIDs, CIPRemoteConstants.PlsOperationType.SET_VAR_ID);
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcResult;
        }

        #endregion

        #region private methods

        //Builds SQL code for the loading a playlist (only)

        private string BuildLoadPlaylistQuery(int _plLsmID, string _plName, bool _CaseSensitive, UInt32 _lsmSN,string _VarID, CIPRemoteConstants.FillAndKeyType _fillKeyType)
        {
            // Builds the lookup text used by ExistPlaylist and OpenPlaylist. Only one criterion is
            // used, chosen in this order: a positive _plLsmID (matched together with _lsmSN), else
            // a non-null _VarID, else a non-null _plName. If none applies, the result is an empty
            // string. Every branch keeps only SQL_OFFLINE rows and sorts by LastUseDate
            // descending; the var-ID and name branches also add UserManager.PlayListClause. Values
            // are embedded as literals, with single quotes doubled in text values.
            string sqlQuery = "";

            try
            {
                // This branch returns at most one row (TOP 1) and applies neither PlayListClause
                // nor the case option.
                if (_plLsmID > 0)
                {
                    sqlQuery = "select TOP 1 ID, IsTimeLine, LsmSerialNum";
                    sqlQuery += " from IpdBasedPlaylistItem";
                    sqlQuery += " where SQLStatus=" + ((int)CIPRemoteConstants.SQLStatus.SQL_OFFLINE).ToString();
                    sqlQuery += " and (LsmPlaylistNum = " + _plLsmID + ")";
                    // _lsmSN is cast to int before formatting, so a serial above Int32.MaxValue is
                    // written as a negative number.
                    sqlQuery += " and LsmSerialNum = " + (int)_lsmSN;
                    sqlQuery += " ORDER BY LastUseDate DESC";
                }
                else if (_VarID != null)
                {
                    // Example: var ID " ab'c " becomes ab''c after Trim and quote doubling. In
                    // case-insensitive mode the clause is UPPER(VarID) = 'AB''C'.
                    string varId = _VarID.Trim().Replace("'", "''");

                    sqlQuery = " SELECT TOP 1 ID, IsTimeLine, LsmSerialNum";
                    sqlQuery += " FROM IpdBasedPlaylistItem ";
                    sqlQuery = sqlQuery + " where SQLStatus=" + ((int)CIPRemoteConstants.SQLStatus.SQL_OFFLINE).ToString();

                    // In case-sensitive mode VarID is compared directly, so the comparison follows
                    // the column's collation.
                    if (_CaseSensitive == true)
                        sqlQuery = sqlQuery + " and VarID = '" + varId + "'";
                    else
                        sqlQuery = sqlQuery + " and UPPER(VarID) = '" + varId.ToUpper() + "'";

                    sqlQuery = sqlQuery + " AND " + DAStatic.Instance.UserManager.PlayListClause; // block right to play and record a playlist
                    sqlQuery += " ORDER BY LastUseDate DESC";
                }
                else if (_plName != null)
                {
                    // replace "'" in PL name by "''" so that names containing a quote still match
                    string name = _plName.Trim().Replace("'", "''");

                    // Example: the name "  Rock'n Roll " in case-insensitive mode produces
                    // UPPER(IpdBasedPlaylistItem.Name) = N'ROCK''N ROLL'; the N prefix keeps the
                    // literal Unicode.
                    sqlQuery = " SELECT IpdBasedPlaylistItem.ID, IpdBasedPlaylistItem.IsTimeLine, IpdBasedPlaylistItem.LsmSerialNum";
                    sqlQuery += " FROM IpdBasedPlaylistItem,IpdBasedPlaylist ";
                    sqlQuery = sqlQuery + " where SQLStatus=" + ((int)CIPRemoteConstants.SQLStatus.SQL_OFFLINE).ToString();
                    if (_CaseSensitive)
                        sqlQuery = sqlQuery + " and IpdBasedPlaylistItem.Name = N'" + name + "'"; // Unicode compliant query!
                    else
                        sqlQuery = sqlQuery + " and UPPER(IpdBasedPlaylistItem.Name) = N'" + name.ToUpper() + "'";// Unicode compliant query!

                    // The join condition and the FillKeyType filter are added together, and only
                    // for non-Simple types; the value written is the enum cast to Byte.
                    if (_fillKeyType != CIPRemoteConstants.FillAndKeyType.Simple)
                        sqlQuery += " and IpdBasedPlaylistItem.IpdBasedPlaylistID = IpdBasedPlaylist.ID and IpdBasedPlaylist.FillKeyType = "
                                + (Byte)_fillKeyType;

                    sqlQuery = sqlQuery + " AND " + DAStatic.Instance.UserManager.PlayListClause; // block right to play and record a playlist
                    sqlQuery += " ORDER BY LastUseDate DESC";
                }
            

            }
            catch (Exception e)
            {
                // On an exception, the partly built string is returned as it stands.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (sqlQuery);
           

        }

        /// <summary>
        /// Stamps one item's OperationType with _opType through a connection of its own, so a
        /// caller that calls it after its own update gets two independent statements. No
        /// connection, or an exception, leaves NOT_OK.
        /// </summary>
        public ReturnCode SetOperation(int _plId, CIPRemoteConstants.PlsOperationType _opType)
        {

            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetOperation", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strQuery = "Update IpdBasedPlaylistItem SET OperationType = @1 where ID = @2";
                    rcReturnCode = infraRemoteDB.Update(strQuery, _opType, _plId);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcReturnCode;
        }

        public ReturnCode SetOperation(List<int> _plId, CIPRemoteConstants.PlsOperationType _opType)
        {

            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetOperation", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strQuery = "Update IpdBasedPlaylistItem SET OperationType = @1 where ID IN(" + String.Join(",", _plId) + ")";
                    rcReturnCode = infraRemoteDB.Update(strQuery, _opType);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcReturnCode;
        }
        #endregion

        #region IDAIpdBasedPlaylistItemStatic members
        /// <summary>
        /// update the Last Use Date according
        /// </summary>
        /// <param name="_PlaylistItemID">IpdBasedPlaylistItem's ID</param>
        /// <param name="_Date">New date</param>
        /// <returns>ReturnCodeGeneric<int></returns>
        public ReturnCodeGeneric<int> UpdateLastUseDateOfPlaylist(int _PlaylistItemID, DateTime _Date)
        {
            // Sets LastUseDate for one item. That column decides which candidate
            // BuildLoadPlaylistQuery returns first (newest first) and whether GetUnusedPlaylist
            // lists the item (on or before the cut-off date). The Update result is returned whole;
            // NONE_DATABASE_CONNECTED and NOT_OK keep the value -1.
            ReturnCodeGeneric<int> rcReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            IInfraRemoteDb infraRemoteDB = null;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateLastUseDateOfPlaylist", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlQuery = "Update IpdBasedPlaylistItem set LastUseDate = @1 where ID = @2";
                    rcReturnCode = infraRemoteDB.Update(sqlQuery, _Date, _PlaylistItemID);
                }
                else
                {
                    rcReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rcReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcReturnCode;
        }

        /// <summary>
        /// Get the list of VarID for each Clip of a playlist (by PlaylistElemNums)
        /// </summary>
        /// <param name="_PlaylistElemNumList">The list of the IpdBasedPlaylistElem.PlaylistElemNum</param>
        /// <returns>ReturnCodeGeneric<string> : VarID1, VarID2, ...</returns>
        public ReturnCodeGeneric<string> GetVarIDOfElemPlaylistNumList(List<int> _PlaylistElemNumList)
        {
            // Builds a display string from the VarIDs of elements whose PlaylistElemNum is in the
            // list. Nothing else filters the rows, so elements of every playlist item are
            // included, in reader order, which the query does not fix. NULL and empty VarIDs are
            // skipped; the others are trimmed, joined with ', ', and one trailing space is added.
            // Example: rows 'A  ', NULL, 'B' give 'A, B '. With no usable rows the value is an
            // empty string and the code is OK.
            ReturnCodeGeneric<string> rcReturnCode = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb infraRemoteDB = null;
            string strGetVarIDList = "";
            SqlDataReader sqldrReturnReader = null;                 //For the select query replies

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateLastUseDateOfPlaylist", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlQuery = "Select VarID from IpdBasedPlaylistElem where PlaylistElemNum in(";
                    // Example: [3, 5] gives 'in(3,5,'; the trailing comma is then cut and ')' is
                    // added.
                    for (int i = 0; i < _PlaylistElemNumList.Count; i++)
                    {
                        sqlQuery += _PlaylistElemNumList[i] + ",";
                    }
                    sqlQuery = sqlQuery.Remove(sqlQuery.Length - 1, 1); // remove the last ","
                    sqlQuery += ")";
                    rcReturnCode.ReturnCode = infraRemoteDB.Select(out sqldrReturnReader, sqlQuery);

                    if (rcReturnCode == ReturnCode.OK)
                    {
                        while (sqldrReturnReader.Read())
                        {
                            // The empty-string test runs before Trim, so a VarID of spaces only
                            // still adds an empty piece: rows '  ' and 'B' give ', B '.
                            if (!sqldrReturnReader.IsDBNull(0) && sqldrReturnReader.GetString(0) != "")
                            {
                                strGetVarIDList = strGetVarIDList + sqldrReturnReader.GetString(0).Trim() + ", ";
                            }
                        }
                        if (strGetVarIDList.Length > 0)
                        {
                            strGetVarIDList = strGetVarIDList.Substring(0, strGetVarIDList.Length - 2); // remove the last ", "
                            strGetVarIDList += " ";
                        }

                        rcReturnCode.ReturnCode = ReturnCode.OK;
                        rcReturnCode.ReturnValue = strGetVarIDList;
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }

                }
                else
                {
                    rcReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rcReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (sqldrReturnReader != null)
                    {
                        // Dispose is used here where other methods call Close; for a
                        // SqlDataReader, Dispose also closes it.
                        sqldrReturnReader.Dispose();
                        sqldrReturnReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcReturnCode;
        }

        /// <summary>
        /// Get the PlaylistItemId by the serial number and the playlist number
        /// </summary>
        /// <param name="_LsmSerialNum">XT Serial Number</param>
        /// <param name="_NumPls">Playlist Number on this XT</param>
        /// <returns>The playlist identifier</returns>
        public ReturnCodeGeneric<int?> GetDatabaseId(UInt32 _LsmSerialNum, int _NumPls)
        {
            // Looks up the item ID for an LSM serial number and playlist number among SQL_OFFLINE
            // rows. With several matches, the first row the database returns is used, since TOP 1
            // has no ORDER BY. The value comes straight from Scalar<int?>, so that call decides
            // what a missing row yields.
            ReturnCodeGeneric<int?> rcReturnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null); ;
            IInfraRemoteDb infraRemoteDB = null;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDatabaseId", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlQuery = "Select TOP 1 ID from IpdBasedPlaylistItem where LsmSerialNum = @1 and LsmPlaylistNum = @2 AND IpdBasedPlaylistItem.SQLStatus = @3";
                    rcReturnCode = infraRemoteDB.Scalar<int?>(sqlQuery, _LsmSerialNum, _NumPls, (Byte)CIPRemoteConstants.SQLStatus.SQL_OFFLINE);
                }
                else
                {
                    rcReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rcReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcReturnCode;
        }

        /// <summary>
        /// Get the nb clip in plalist et the SerialNum of a playlist
        /// </summary>
        /// <param name="_PlaylistID">Playlist identifier</param>
        /// <returns>IDALsmSerialNumClipCount, set with the cliCount and LsmSeralNum values</returns>
        public ReturnCodeGeneric<IDALsmSerialNumClipCount> GetLsmSerialNumClipCount(int _PlaylistID)
        {
            // Reads LsmSerialNum and clipCount of one item into an IDALsmSerialNumClipCount
            // object; NULL columns leave the object's defaults. If the item does not exist, the
            // select still returns OK, so the result is OK with a null value.
            SqlDataReader sqldrReturnReader = null;
            ReturnCodeGeneric<IDALsmSerialNumClipCount> rcReturnCode = new ReturnCodeGeneric<IDALsmSerialNumClipCount>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb infraRemoteDB = null;
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistItemInformation", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlQuery = "SELECT LsmSerialNum, clipCount FROM ipdBasedPlaylistItem WHERE ID = @1";
                    rcReturnCode.ReturnCode = infraRemoteDB.Select(out sqldrReturnReader, sqlQuery, _PlaylistID);

                    if (rcReturnCode == ReturnCode.OK)
                    {
                        if (sqldrReturnReader.Read())
                        {
                            IDALsmSerialNumClipCount rcReturnValue = FactoryPrivate.Instance.CreateIDALsmSerialNumClipCount();
                            if (!sqldrReturnReader.IsDBNull(0))
                            {
                                // In the default unchecked context this int-to-UInt32 cast keeps
                                // the bit pattern, so a stored -1 would read as 4294967295.
                                // clipCount below is read as a 16-bit value.
                                rcReturnValue.LsmSerialNum = (UInt32)sqldrReturnReader.GetInt32(0);
                            }
                            if (!sqldrReturnReader.IsDBNull(1))
                            {
                                rcReturnValue.ClipCount = sqldrReturnReader.GetInt16(1);
                            }
                            rcReturnCode.ReturnCode = ReturnCode.OK;
                            rcReturnCode.ReturnValue = rcReturnValue;
                        }

                    }
                }
                else
                {
                    rcReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // The whole result is replaced, so a value built before the exception is dropped
                // as well.
                rcReturnCode = new ReturnCodeGeneric<IDALsmSerialNumClipCount>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                // The reader and the connection are cleaned up in separate try blocks, so a
                // failure while closing the reader still lets the connection be destroyed.
                try
                {
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }

            }
            return rcReturnCode;
        }

        /// <summary>
        /// Get the PlaylistItemId and LsmNum and PlaylistElemId from AssetId
        /// </summary>
        /// <param name="_assetID">AssetId in table AssetItem</param>
        /// <returns>List of : IDAPlaylistItemIDLsmNumPlaylistElemID</returns>
        public ReturnCodeGeneric<List<IDAPlaylistItemIDLsmNumPlaylistElemID>> GetPlaylistItemIDLsmNumPlaylistElemIDbyAssetItem(int _assetID)
        {
            // Returns one entry for each playlist element that uses the asset, joined to its item
            // to get the item ID and LsmSerialNum. No SQLStatus filter is applied, so elements and
            // items in any status are listed. The list is empty, not null, when the select
            // succeeds without rows; NULL columns leave the factory defaults in an entry.
            ReturnCodeGeneric<List<IDAPlaylistItemIDLsmNumPlaylistElemID>> rcReturnCode = new ReturnCodeGeneric<List<IDAPlaylistItemIDLsmNumPlaylistElemID>>(ReturnCode.NOT_OK, null);
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqldrReturnReader = null;

            try
            {

                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistItemIDLsmNumPlaylistElemIDbyAssetItem", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {

                    // The unqualified AssetID in WHERE matches the element's AssetID read in
                    // column 3. The column order is elem ID, serial, item ID, AssetID,
                    // AssetItemID.
                    strQuery = "SELECT IpdBasedPlaylistElem.ID,IpdBasedPlaylistItem.LsmSerialNum, IpdBasedPlaylistItem.ID, IpdBasedPlaylistElem.AssetID, IpdBasedPlaylistElem.AssetItemID " +
                    "FROM IpdBasedPlaylistElem,IpdBasedPlaylistItem " +
                    "WHERE AssetID = @1 " +
                    "AND IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID";

                    rcReturnCode.ReturnCode = infraRemoteDB.Select(out sqldrReturnReader, strQuery, _assetID);

                    if (rcReturnCode == ReturnCode.OK)
                    {
                        List<IDAPlaylistItemIDLsmNumPlaylistElemID> rcReturnValue = new List<IDAPlaylistItemIDLsmNumPlaylistElemID>();
                        while (sqldrReturnReader.Read())
                        {
                            IDAPlaylistItemIDLsmNumPlaylistElemID idPlaylistItemIDLsmNumPlaylistElemID = FactoryPrivate.Instance.CreateIDAPlaylistItemIDLsmNumPlaylistElemID();
                            if (!sqldrReturnReader.IsDBNull(0))
                            {
                                idPlaylistItemIDLsmNumPlaylistElemID.PlaylistElemID = sqldrReturnReader.GetInt32(0);
                            }
                            if (!sqldrReturnReader.IsDBNull(1))
                            {
                                idPlaylistItemIDLsmNumPlaylistElemID.LsmSerialNum = (UInt32)sqldrReturnReader.GetInt32(1);
                            }
                            if (!sqldrReturnReader.IsDBNull(2))
                            {
                                idPlaylistItemIDLsmNumPlaylistElemID.PlaylistItemID = sqldrReturnReader.GetInt32(2);
                            }
                            if (!sqldrReturnReader.IsDBNull(3))
                            {
                                idPlaylistItemIDLsmNumPlaylistElemID.AssetID = sqldrReturnReader.GetInt32(3);
                            }
                            if (!sqldrReturnReader.IsDBNull(4))
                            {
                                idPlaylistItemIDLsmNumPlaylistElemID.AssetItemID = sqldrReturnReader.GetInt32(4);
                            }
                            rcReturnValue.Add(idPlaylistItemIDLsmNumPlaylistElemID);
                        }

                        rcReturnCode.ReturnValue = rcReturnValue;
                        rcReturnCode.ReturnCode = ReturnCode.OK;

                    }
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                }
                else
                {
                    rcReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                rcReturnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }


            }

            return rcReturnCode;
        }


        /// <summary>
        /// Returns the ID of the SQL_OFFLINE item with this Guid, or Int32.MinValue when the Guid
        /// is empty, nothing matches, the column is NULL, or an error occurs. Guid.Empty skips the
        /// database entirely. The scalar is converted through its string form, so any numeric type
        /// the driver returns is accepted.
        /// </summary>
        public int GetIDByGuid(Guid _Guid)
        {
            IInfraRemoteDb infraRemoteDB = null;
            Object tampon = null;
            int ID = Int32.MinValue;
            try
            {
                if (_Guid != Guid.Empty)
                {
                    infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);
                    // The ReturnCode from Scalar is compared with true through its bool
                    // conversion; @1 is the Guid and @2 the offline status.
                    if (infraRemoteDB.Scalar(out tampon, "SELECT ID FROM IpdBasedPlaylistItem WHERE Guid = @1 AND SQLStatus = @2", _Guid, (Byte)CIPRemoteConstants.SQLStatus.SQL_OFFLINE) == true)
                    {
                        if (tampon != null && tampon != DBNull.Value)
                        {
                            ID = Convert.ToInt32(tampon.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return ID;
        }

        /// <summary>
        /// Returns the IDs of SQL_OFFLINE items whose Guid is in the list. A null or empty list
        /// returns null without touching the database, and so does a select that does not return
        /// OK. A successful select with no match returns an empty list.
        /// </summary>
        public List<int> GetIDsByGuids(List<Guid> _Guid)
        {
            IInfraRemoteDb infraRemoteDB = null;
            List<int> lsPlItemIDs = null;
            String sqlQuery = String.Empty;
            SqlDataReader sqldrReader = null;

            try
            {
                if ((_Guid != null) && (_Guid.Count > 0))
                {
                    sqlQuery = "SELECT ID FROM ipdBasedPlaylistItem WHERE SQLStatus = @1 AND Guid IN (";

                    for (int i = 0; i < _Guid.Count; i++)
                    {
                        // Example: two Guids g1 and g2 give "Guid IN ('g1','g2'," and TrimEnd then
                        // turns the end into "'g2');".
                        sqlQuery += "'" + _Guid[i].ToString() + "',";
                    }

                    sqlQuery = sqlQuery.TrimEnd(',') + ");";

                    infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDsByGuids", m_LogType);
                    // Only the status is bound, as @1; the Guids are literals in the text.
                    if (infraRemoteDB.Select(out sqldrReader, sqlQuery, (Byte)CIPRemoteConstants.SQLStatus.SQL_OFFLINE) == true)
                    {
                        lsPlItemIDs = new List<int>();

                        while (sqldrReader.Read())
                        {
                            lsPlItemIDs.Add(sqldrReader.GetInt32(0));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }

                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return lsPlItemIDs;
        }

        /// <summary>
        /// Returns the Guid of the SQL_OFFLINE item with this ID, or Guid.Empty when _ID is 0 or
        /// negative, nothing matches, the column is NULL, or an error occurs. The value is parsed
        /// from the scalar's string form with new Guid(string).
        /// </summary>
        public Guid GetGuidByID(int _ID)
        {
            IInfraRemoteDb infraRemoteDB = null;
            Object tampon = null;
            Guid Guid = Guid.Empty;
            try
            {
                if (_ID > 0)
                {
                    infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
                    if (infraRemoteDB.Scalar(out tampon, "SELECT Guid FROM IpdBasedPlaylistItem WHERE ID = @1 AND SQLStatus = @2", _ID, (Byte)CIPRemoteConstants.SQLStatus.SQL_OFFLINE) == true)
                    {
                        if (tampon != null && tampon != DBNull.Value)
                        {
                            Guid = new Guid(tampon.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return Guid;
        }

        /// <summary>
        /// The same lookup keyed by LSM playlist number and serial number, accepting rows in
        /// SQL_OFFLINE or SQL_MOVING status. The two ints are a playlist number and a serial, not
        /// an item ID. A serial of 0 or less, or a negative playlist number, returns Guid.Empty
        /// without a query; playlist number 0 is allowed.
        /// </summary>
        public Guid GetGuidByID(int _PlaylistNum, int _SerialNum)
        {
            IInfraRemoteDb infraRemoteDB = null;
            Object tampon = null;
            Guid Guid = Guid.Empty;
            try
            {
                if ((_PlaylistNum >= 0) && (_SerialNum > 0))
                {
                    infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
                    // @1 binds to _SerialNum and @2 to _PlaylistNum, the reverse of the method's
                    // parameter order.
                    if (infraRemoteDB.Scalar(out tampon, "SELECT Guid FROM IpdBasedPlaylistItem WHERE LsmSerialNum = @1 AND LsmPLaylistNum = @2 AND (SQLStatus = @3 OR SQLStatus = @4) ",
                                _SerialNum, _PlaylistNum, (Byte)CIPRemoteConstants.SQLStatus.SQL_OFFLINE, (Byte)CIPRemoteConstants.SQLStatus.SQL_MOVING) == true)
                    {
                        if (tampon != null && tampon != DBNull.Value)
                        {
                            Guid = new Guid(tampon.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return Guid;
        }

        /// <summary>
        /// Lists the IDs of SQL_OFFLINE items whose VarID equals the bound parameter, so no
        /// trimming or case folding happens here. Returns an empty list when nothing matches or the
        /// select fails. It returns null only if the connection factory throws before the list is
        /// created. No Status check is made.
        /// </summary>
        public List<int> GetIDByVarID(string _VarID)
        {
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqldrReader = null;
            List<int> lsPlId = null;
            string sqlQuery = string.Empty;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByVarID", m_LogType);

                lsPlId = new List<int>();
                sqlQuery = "SELECT ID FROM IpdBasedPlaylistItem WHERE VarID = @1 AND SQLStatus = @2";

                if (infraRemoteDB.Select(out sqldrReader, sqlQuery, _VarID, (Byte)CIPRemoteConstants.SQLStatus.SQL_OFFLINE) == true)
                {
                    while (sqldrReader.Read())
                    {
                        if (!sqldrReader.IsDBNull(0))
                        {
                            lsPlId.Add((int)sqldrReader[0]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }

                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return (lsPlId);
        }

        /// <summary>
        /// Returns the item's VarID as stored, untrimmed, for a SQL_OFFLINE item. An empty string
        /// comes back when _ID is not positive, nothing matches, the column is NULL or an error
        /// occurs, and callers cannot tell those cases apart.
        /// </summary>
        public string GetVarIDByID(int _ID)
        {
            IInfraRemoteDb infraRemoteDB = null;
            Object tampon = null;
            string strVarID = string.Empty;
            try
            {
                if (_ID > 0)
                {
                    infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetVarIDByID", m_LogType);
                    if (infraRemoteDB.Scalar(out tampon, "SELECT VarID FROM IpdBasedPlaylistItem WHERE ID = @1 AND SQLStatus = @2", _ID, (Byte)CIPRemoteConstants.SQLStatus.SQL_OFFLINE) == true)
                    {
                        if (tampon != null && tampon != DBNull.Value)
                        {
                            strVarID = tampon.ToString();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return strVarID;
        }

        /// <summary>
        /// Returns OK only when the item's LsmSerialNum is a positive int. NULL, 0, a missing item
        /// or a non-positive ID all give NOT_OK. Unlike most lookups in this class, it does not
        /// filter on SQLStatus.
        /// </summary>
        public ReturnCode IsOnlinePlaylist(int _PlaylistID)
        {
            IInfraRemoteDb infraRemoteDB = null;
            Object tampon = null;
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;
            try
            {
                if (_PlaylistID > 0)
                {
                    infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetVarIDByID", m_LogType);
                    if (infraRemoteDB.Scalar(out tampon, "Select LsmSerialNum from IpdBasedPlaylistItem where ID = @1", _PlaylistID) == true)
                    {
                        // The 'is int' test also turns away values the driver returns as another
                        // numeric type; those count as not online.
                        if (tampon != null && tampon != DBNull.Value && tampon is int && (int)tampon > 0)
                        {
                            rcReturnCode = ReturnCode.OK;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcReturnCode;
        }

        /// <summary>
        /// Decides whether a link and an unlink are allowed, from the gang (MSListID) and fill-key
        /// (FillKeyID) values of the playlists that own the given items. Link is allowed when none
        /// of their non-null values is above 0. Unlink is allowed when every non-null, non-zero
        /// MSListID agrees, every non-null FillKeyID agrees, and at least one such value exists.
        /// Both outs stay false unless the connection is up, the list is non-empty and the select
        /// returns OK.
        /// </summary>
        public ReturnCode CanILink_UnlinkPlaylists(List<int> _PlaylistIDs, out bool _CanILink, out bool _CanIUnlink)
        {
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;
            string sqlQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqldrReader = null;
            List<int[]> lsIdList = null;    // each item contains 2 values: MSListID 1st and FillKeyID 2nd (-2 stands for null value).
            int iMSList1stNb = -1;
            int iFKList1stNb = -1;

            _CanILink = false;
            _CanIUnlink = false;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CanILink_UnlinkPlaylists", m_LogType);

                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED && _PlaylistIDs != null && _PlaylistIDs.Count > 0)
                {
                    string strArgument = string.Empty;

                    // Example: items [4, 7, 9] give the argument text '4, 7, 9'.
                    strArgument = _PlaylistIDs[0].ToString();

                    for (int i = 1; i < _PlaylistIDs.Count; i++)
                    {
                        strArgument += ", " + _PlaylistIDs[i].ToString();
                    }

                    // Playlists whose two columns are both NULL or negative are filtered out by
                    // the query, so they add no row. An empty row set allows linking and forbids
                    // unlinking.
                    sqlQuery = "Select MSListID, FillKeyID " +
                    "from IpdBasedPlaylist " +
                    "where ID in (select IpdBasedPLaylistID from IpdBasedPlaylistItem where ID IN (" + strArgument + ")) " +
                    "AND (MSListID >= 0 OR FillKeyID >= 0)";

                    ReturnCode rcSelectResult = infraRemoteDB.Select(out sqldrReader, sqlQuery);

                    if (rcSelectResult == ReturnCode.OK)
                    {
                        lsIdList = new List<int[]>();

                        int[] aiIdTable;

                         while (sqldrReader.Read())
                        {
                            aiIdTable = new int[]{ -2, -2 };

                            if (!sqldrReader.IsDBNull(0))
                            {
                                aiIdTable[0] = sqldrReader.GetInt32(0);
                            }
                            if (!sqldrReader.IsDBNull(1))
                            {
                                aiIdTable[1] = sqldrReader.GetInt32(1);
                            }

                            lsIdList.Add(aiIdTable);
                        }

                        /*If Link on already linked items*/
                        _CanILink = true;

                        // Link example: rows [0, -2] and [-2, 0] keep _CanILink true; any row such
                        // as [5, -2] or [-2, 3] turns it false.
                        foreach (int[] aiIdValues in lsIdList)
                        {
                            if (aiIdValues[0] != -2)
                            {
                                if (aiIdValues[0] > 0)
                                {
                                    _CanILink = false;
                                    break;
                                }
                                iMSList1stNb = aiIdValues[0];
                            }

                            if (aiIdValues[1] != -2)
                            {
                                if (aiIdValues[1] > 0)
                                {
                                    _CanILink = false;
                                    break;
                                }
                                iFKList1stNb = aiIdValues[1];
                            }
                        }

                        /*If Unlink on an already unlinked items*/
                        iMSList1stNb = -1;
                        // Both trackers restart at -1, so the unlink pass only compares values it
                        // reads itself.
                        iFKList1stNb = -1;
                        _CanIUnlink = true;
                        // Unlink example: rows [5, -2] and [5, -2] allow it; [5, -2] and [6, -2]
                        // forbid it. A single row [0, -2] ends with both trackers at -1, which
                        // forbids it. An MSListID of 0 is skipped, while a FillKeyID of 0 is
                        // compared like any other value.
                        foreach (int[] aiIdValues in lsIdList)
                        {
                            if (aiIdValues[0] != -2 && aiIdValues[0] != 0)
                            {
                                if(iMSList1stNb != -1 && aiIdValues[0] != iMSList1stNb)
                                {
                                    _CanIUnlink = false;
                                    break;
                                }
                                iMSList1stNb = aiIdValues[0];
                            }
                            if (aiIdValues[1] != -2)
                            {
                                if (iFKList1stNb != -1 && aiIdValues[1] != iFKList1stNb)
                                {
                                    _CanIUnlink = false;
                                    break;
                                }
                                iFKList1stNb = aiIdValues[1];
                            }
                        }
                        // No group value was found, so there is nothing to unlink.
                        if (iFKList1stNb == -1 && iMSList1stNb == -1)
                        {
                            _CanIUnlink = false;
                        }
                        rcReturnCode = ReturnCode.OK;
                    }
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturnCode;
        }

        /// <summary>
        /// get information on a playlist (XT serial number, playlist number and var id)
        /// </summary>
        /// <param name="_lsmSN">XT serial number</param>
        /// <param name="_numPLst">playlist number on the XT</param>
        /// <param name="_plPos">position of the element in the playlist (0 for none)</param>
        /// <returns>the informations</returns>
        public ReturnCodeGeneric<IDARcGetPlaylistItemInformation> GetPlaylistItemInformation(UInt32 _lsmSN, byte _numPLst, UInt32 _plPos)
        {
            // Reads the UmID, VarID, name, element position, clip louth ID and IPD position of a
            // SQL_OFFLINE item, identified by LSM serial number and playlist number. With _plPos
            // above 0, only the element whose PlaylistElemNum equals it qualifies. With 0, the
            // first joined row is used, whichever element the database returns first. A successful
            // select with no row returns OK with an object whose fields were not filled here.
            SqlDataReader sqldrReturnReader = null;

            // The result object is created before the query, so the no-row case still returns it,
            // unfilled.
            IDARcGetPlaylistItemInformation retValue = DAFactory.Instance.CreateIDARcGetPlaylistItemInformation("GetPlaylistItemInformation");
            ReturnCodeGeneric<IDARcGetPlaylistItemInformation> rcReturnValue = new ReturnCodeGeneric<IDARcGetPlaylistItemInformation>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb infraRemoteDB = null;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistItemInformation", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlQuery = "SELECT IpdBasedPlaylistItem.UmID, IpdBasedPlaylistItem.VarID, IpdBasedPlaylistItem.Name, IpdBasedPlaylistElem.[Position], IpdBasedPlaylistElem.ClipLouthID,IpdBasedPlaylistElem.[IpdPosition] ";
                    sqlQuery += "FROM IpdBasedPlaylistItem INNER JOIN IpdBasedPlaylistElem ON IpdBasedPlaylistItem.ID = IpdBasedPlaylistElem.IpdBasedPlaylistItemID ";
                    sqlQuery += "WHERE (IpdBasedPlaylistItem.LsmSerialNum = @1) AND ";

                    // _plPos is converted to int and written into the text. Convert.ToInt32 throws
                    // OverflowException for values above Int32.MaxValue, which the catch turns
                    // into NOT_OK.
                    if (_plPos > 0)
                    {
                        sqlQuery += "(IpdBasedPlaylistElem.PlaylistElemNum = " + Convert.ToInt32(_plPos) + " ) AND ";
                    }
                    // @1 is the serial converted to int (same overflow rule), @2 the playlist
                    // number byte, and @3 the offline status as int.
                    sqlQuery += "(IpdBasedPlaylistItem.LsmPlaylistNum = @2) AND (IpdBasedPlaylistItem.SQLStatus = @3)";


                    // do the search
                    rcReturnValue.ReturnCode = infraRemoteDB.Select(out sqldrReturnReader, sqlQuery, Convert.ToInt32(_lsmSN), _numPLst, (int)CIPRemoteConstants.SQLStatus.SQL_OFFLINE);


                    if (rcReturnValue.ReturnCode == ReturnCode.OK)
                    {
                        if (sqldrReturnReader.Read())
                        {
                            retValue.ReturnValue = true;

                            retValue.PlUMID = sqldrReturnReader.GetString(0).Trim(); // important! If DBNULL it should throw an error!!!
                            if (!sqldrReturnReader.IsDBNull(1))
                            {
                                retValue.PlVarID = sqldrReturnReader.GetString(1).Trim();
                            }

                            if (!sqldrReturnReader.IsDBNull(2))
                            {
                                retValue.PlName = sqldrReturnReader.GetString(2).Trim();
                            }

                            if (!sqldrReturnReader.IsDBNull(3))
                            {
                                // Both stored positions are shifted by one on the way out: a
                                // stored Position of 0 is returned as ItPos 1, and IpdPosition is
                                // handled the same way.
                                retValue.ItPos = sqldrReturnReader.GetInt16(3);
                                retValue.ItPos += 1;
                            }

                            if (!sqldrReturnReader.IsDBNull(4))
                            {
                                retValue.ClipLouthID = sqldrReturnReader.GetString(4).Trim();
                            }

                            if (!sqldrReturnReader.IsDBNull(5))
                            {
                                retValue.IpdPos = sqldrReturnReader.GetInt16(5);
                                retValue.IpdPos += 1;
                            }
                        }

                        rcReturnValue.ReturnCode = ReturnCode.OK;
                        rcReturnValue.ReturnValue = retValue;
                    }
                    else
                    {
                        rcReturnValue.ReturnCode = ReturnCode.NOT_OK;
                        // This return is inside try, so finally still closes the reader and
                        // destroys the connection.
                        return rcReturnValue;
                    }
                    sqldrReturnReader.Close();
                    sqldrReturnReader = null;
                }
                else
                {
                    rcReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rcReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return ( rcReturnValue );
        }

        /// <summary>
        /// Get the id from the first playlist item of a playlist from their id [for master/slave gang operations]
        /// </summary>
        /// <param name="_playListId">playlist item ident</param>
        /// <param name="_lsmSerialNum">serial number of the xt</param>
        public ReturnCodeGeneric<int> GetFirstIdByPlayListIdLsmSerialNum(int _playListId, UInt32 _lsmSerialNum)
        {
            // Given an item ID, finds a SQL_OFFLINE item on the given LSM serial that shares its
            // Guid; the source item qualifies too if it sits on that serial. Returns OK with the
            // found ID, NO_DATA when the select works but nothing matches, NOT_OK when the select
            // fails or throws, and NONE_DATABASE_CONNECTED without a connection. With several
            // matches the first row returned wins, since TOP 1 has no ORDER BY.
            SqlDataReader sqldrReturnReader = null;
            ReturnCodeGeneric<int> rcReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            IInfraRemoteDb infraRemoteDB = null;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    String sqlQuery = "select top 1 ID from IpdBasedPlaylistItem where LsmSerialNum = @1 and SQlStatus = @3 and Guid in (select Guid from IpdBasedPlaylistItem where ID = @2)";

                    // The arguments are serial, item ID, status, and they bind to @1, @2, @3 by
                    // number even though @3 appears before @2 in the text.
                    if (infraRemoteDB.Select(out sqldrReturnReader, sqlQuery, _lsmSerialNum, _playListId, (Byte)CIPRemoteConstants.SQLStatus.SQL_OFFLINE) == ReturnCode.OK)
                    {
                        if (sqldrReturnReader.Read())
                        {
                            rcReturnCode.ReturnCode = ReturnCode.OK;
                            rcReturnCode.ReturnValue = sqldrReturnReader.GetInt32(0);
                        }
                        else
                        {
                            rcReturnCode.ReturnCode = ReturnCode.NO_DATA;
                        }
                    }
                    else
                    {
                        rcReturnCode.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    rcReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rcReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturnCode;
        }

        /// <summary>
        /// Returns the Position of the element with the given PlaylistElemNum in the SQL_OFFLINE
        /// item identified by LSM playlist number and serial. TOP 1 without ORDER BY means the
        /// first matching row returned. Unlike GetPlaylistItemInformation, the stored Position is
        /// returned as is, without adding 1.
        /// </summary>
        public ReturnCodeGeneric<int?> GetElemPlaylistPosFromID(UInt32 _LsmSerialNum, int _LsmPlaylistNum, int _PlaylistElemNum)
        {
            ReturnCodeGeneric<int?> rcReturnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb infraRemoteDB = null;
            try
            {

                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlQuery = "Select TOP 1 Position from IpdBasedPlaylistItem, IpdBasedPlaylistElem where IpdBasedPlaylistItem.ID=IpdBasedPlaylistElem.IpdBasedPlaylistItemID AND IpdBasedPlaylistItem.LsmPlaylistNum = @1 and IpdBasedPlaylistItem.LsmSerialNum = @2 AND PlaylistElemNum = @3 AND IpdBasedPlaylistItem.SQLStatus = @4";
                    // @1 is the playlist number and @2 the serial, the reverse of the method's
                    // parameter order; @3 is the element number and @4 the status.
                    rcReturnCode = infraRemoteDB.Scalar<int?>(sqlQuery, _LsmPlaylistNum, _LsmSerialNum, _PlaylistElemNum, (Byte)CIPRemoteConstants.SQLStatus.SQL_OFFLINE);
                }
                else
                {
                    rcReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rcReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcReturnCode;
        }

        /// <summary>
        /// Loads a full item by ID through the private item object's own LoadFromDB. The connection
        /// opened here is only used to check Status; the load itself goes through the item. The
        /// code is OK only when LoadFromDB returns OK; otherwise it stays NOT_OK with a null value.
        /// </summary>
        public ReturnCodeGeneric<IDAIpdBasedPlaylistItem> GetPlaylistInfo(int _plID)
        {
            ReturnCodeGeneric<IDAIpdBasedPlaylistItem> rcReturnCode = new ReturnCodeGeneric<IDAIpdBasedPlaylistItem>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb infraRemoteDB = null;
            IDAPrivateIpdBasedPlaylistItem playlistItems = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistItem();

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistInfo", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    playlistItems.ID.Value = _plID;
                    if (playlistItems.LoadFromDB() == ReturnCode.OK)
                    {
                        rcReturnCode.ReturnCode = ReturnCode.OK;
                        rcReturnCode.ReturnValue = playlistItems;
                    }
                }
                else
                {
                    rcReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rcReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturnCode;
        }

        /// <summary>
        /// Lists candidates for deleting unused playlists: items with SQLStatus 1 that are not
        /// timelines, whose OperationType is not ATOMIC_OP, and whose LastUseDate is on or before
        /// _date. The first half keeps items whose LsmSerialNum matches a Storage row in the
        /// XT_BACKUP_DISCONNECTED state with AccessOnlyViaSDTI equal to 0. The second half keeps
        /// items with no serial. Rows come oldest first, and each becomes an
        /// IDAPlaylistInfoForDeleteUnused carrying a localized ONLINE or OFFLINE label.
        /// </summary>
        public ReturnCodeGeneric<List<IDAPlaylistInfoForDeleteUnused>> GetUnusedPlaylist(DateTime _date)
        {
            ReturnCodeGeneric<List<IDAPlaylistInfoForDeleteUnused>> rcReturnCode = new ReturnCodeGeneric<List<IDAPlaylistInfoForDeleteUnused>>(ReturnCode.NOT_OK, null);
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqldrReturnReader = null;
            List<IDAPlaylistInfoForDeleteUnused> rcReturnValue = new List<IDAPlaylistInfoForDeleteUnused>();

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUnusedPlaylist", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    /*Get the playlist not used, and where the clips are not used in others playlists*/
                    //********Query Explanation********//
                    //Need to have 2 queries because : 
                    //If the XT where is the playlist is inserted is not online, we take the information in the DB
                    //that is not updated ==> The taking old information can provoques errors, because the XT
                    //can be right serialnumber but not good storage state
                    // We have 2 queries to ensure to do not take unused playlist if their online

                    //The Options are not really a playlist, so they are not taken. If they are taken, the playlist
                    //dependent of the option can have a side effect: he has not a variable description, and the client
                    //can to send the option

                    //1st Query
                    strQuery = "Select IpdBasedPlaylistItem.ID, IpdBasedPlaylistItem.LsmSerialNUm, IpdBasedPlaylistItem.DisplayLsmPlaylistNum,IpdBasedPlaylistItem.Name,IpdBasedPlaylistItem.LastUseDate,IpdBasedPlaylistItem.clipCount " +
                                " From Storage, IpdBasedPlaylistItem where Storage.SerialNumber = IpdBasedPlaylistItem.LsmSerialNum " +
                                " and Storage.State = @1 and Storage.AccessOnlyViaSDTI = 0 and  LastUseDate <= @2 and (IsTimeLine is null or IsTimeLine = 0) and IpdBasedPlaylistItem.OperationType != @3 and SQLStatus = 1 " +

                                // 2nd Query
                                " UNION " +
                                "select IpdBasedPlaylistItem.ID, IpdBasedPlaylistItem.LsmSerialNUm, IpdBasedPlaylistItem.DisplayLsmPlaylistNum,IpdBasedPlaylistItem.Name,IpdBasedPlaylistItem.LastUseDate,IpdBasedPlaylistItem.clipCount " +
                                " From IpdBasedPlaylistItem where IpdBasedPlaylistItem.LsmSerialNum IS NULL and (IsTimeLine is null or IsTimeLine = 0) and IpdBasedPlaylistItem.OperationType != @3 and SQLStatus = 1 and LastUseDate <= @2 " +

                                " order by LastUseDate ASC";


                    // @1 is the storage state as a byte, @2 the cut-off date used by both halves,
                    // and @3 the excluded operation type used by both halves.
                    if (infraRemoteDB.Select(out sqldrReturnReader, strQuery, (byte)CIPRemoteConstants.XTBackupStatus.XT_BACKUP_DISCONNECTED, _date, (Byte)CIPRemoteConstants.PlsOperationType.ATOMIC_OP) == ReturnCode.OK)
                    {
                        int iId = -1;
                        string strStatus = InfraStaticPublic.Instance.RessourceStringManagement.GetString("OFFLINE");
                        string strUserName = string.Empty;
                        DateTime dtLastUseDate = DateTime.MinValue;
                        int iClipCount = 0;
                        int iSerialNum = 0;
                        string strPlaylistNumberOnXT = "-";
                        while (sqldrReturnReader.Read())
                        {
                            // Every field is reset for each row, so a NULL column falls back to
                            // its default instead of keeping the previous row's value.
                            iId = -1;
                            strStatus = InfraStaticPublic.Instance.RessourceStringManagement.GetString("OFFLINE");
                            strUserName = string.Empty;
                            dtLastUseDate = DateTime.MinValue;
                            iClipCount = 0;
                            iSerialNum = 0;
                            strPlaylistNumberOnXT = "-";

                            if (!sqldrReturnReader.IsDBNull(0))
                            {
                                iId = sqldrReturnReader.GetInt32(0);
                            }
                            if (!sqldrReturnReader.IsDBNull(1))
                            {
                                iSerialNum = sqldrReturnReader.GetInt32(1);
                            }
                            if (!sqldrReturnReader.IsDBNull(2))
                            {
                                strPlaylistNumberOnXT = sqldrReturnReader.GetString(2);
                            }
                            if (!sqldrReturnReader.IsDBNull(3))
                            {
                                strUserName = sqldrReturnReader.GetString(3);
                            }
                            if (!sqldrReturnReader.IsDBNull(4))
                            {
                                dtLastUseDate = sqldrReturnReader.GetDateTime(4);
                            }
                            if (!sqldrReturnReader.IsDBNull(5))
                            {
                                iClipCount = sqldrReturnReader.GetInt16(5);
                            }


                            // Label example: serial 1234 gives the ONLINE string, while a NULL
                            // serial from the second half leaves OFFLINE. Both strings come from
                            // the resource manager, so their text depends on its translation.
                            if (iSerialNum > 0)
                            {
                                strStatus = InfraStaticPublic.Instance.RessourceStringManagement.GetString("ONLINE");
                            }
                            // An empty display number is shown as '-', the same as a NULL one.
                            if (strPlaylistNumberOnXT == null || strPlaylistNumberOnXT == string.Empty)
                            {
                                strPlaylistNumberOnXT = "-";
                            }


                            // Column 3 is the item Name, held in strUserName and passed as the
                            // second factory argument.
                            IDAPlaylistInfoForDeleteUnused playlistInfoForDeleteUnused = FactoryPrivate.Instance.CreateIDAPlaylistInfoForDeleteUnused(iId, strUserName, strStatus, strPlaylistNumberOnXT, dtLastUseDate, iClipCount);

                            rcReturnValue.Add(playlistInfoForDeleteUnused);
                        }

                        rcReturnCode.ReturnCode = ReturnCode.OK;
                        rcReturnCode.ReturnValue = rcReturnValue;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Dispose();
                        sqldrReturnReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturnCode;
        }

        /// <summary>
        /// Lookup without a rights filter; delegates to the two-argument overload with no user
        /// manager.
        /// </summary>
        public ReturnCodeGeneric<IDAIpdBasedPlaylistItem> GetPlaylistItemByGuid(Guid _guid)
        {
            return GetPlaylistItemByGuid(_guid, null);
        }

        /// <summary>
        /// Selects items with this Guid through the private item's SelectFromDB, in any SQLStatus,
        /// optionally restricted by the user manager's PlayListClause. A value is returned only
        /// when exactly one row matches; zero or several rows give the query's code with a null
        /// value. The template item is destroyed in finally.
        /// </summary>
        public ReturnCodeGeneric<IDAIpdBasedPlaylistItem> GetPlaylistItemByGuid(Guid _guid, IDAUserManager _userManager)
        {
            var playlistItems = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistItem();
            ReturnCodeGeneric<IDAIpdBasedPlaylistItem> rcReturnValue = new ReturnCodeGeneric<IDAIpdBasedPlaylistItem>(ReturnCode.NOT_OK, null);

            try
            {
                // Example: with a user manager the text becomes 'SELECT * FROM
                // IpdBasedPlaylistItem WHERE Guid=@1 AND ' followed by its clause; without one it
                // ends at @1.
                var sqlQuery = string.Format("SELECT * FROM IpdBasedPlaylistItem WHERE Guid=@1{0}",
                    (_userManager == null ? string.Empty : string.Format(" AND {0}", _userManager.PlayListClause)));
                var rcQueryResult = playlistItems.SelectFromDB(sqlQuery, new object[] { _guid }, false);

                // not an error if the playlist item was not found
                rcReturnValue.ReturnCode = (ReturnCode)rcQueryResult;
                // rcQueryResult is tested through its bool conversion. A duplicated Guid leaves
                // the value null even when the code is OK.
                if (rcQueryResult && rcQueryResult.ReturnValue.Count == 1)
                {
                    rcReturnValue.ReturnValue = rcQueryResult.ReturnValue[0];
                }
            }
            catch (Exception e)
            {
                rcReturnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                FactoryPrivate.Instance.Destroy(playlistItems);
            }

            return rcReturnValue;
        }

        /// <summary>
        ///Check on servers if a playlist contain clips in the SqlBase
        /// </summary>
        /// <param name="_plId">playlist identifier</param>
        /// <returns>  true if it is empty</returns>
        public bool IsPlaylistEmpty(int _plId)
        {
            // Counts the item's element rows, whatever their SQLStatus, and returns false once at
            // least one exists. The flag starts at true, so no connection, a failed count or an
            // exception also report the playlist as empty.
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;
            Object tampon = null;
            bool blResult = true;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsPlaylistEmpty", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strQuery = "Select count(*) from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1";

                    rcReturnCode = infraRemoteDB.Scalar(out tampon, strQuery, _plId);

                    if (rcReturnCode == ReturnCode.OK)
                    {
                        // count(*) comes back as an int; any other type leaves the empty answer.
                        if (tampon != DBNull.Value && tampon is int)
                        {
                            if ((int)tampon > 0)
                            {
                                // at least one clip in the playlist
                                blResult = false;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return blResult;
        }

        /// <summary>
        /// Get the group number to which the playlist was published 
        /// To be coherent with IpdBasedPlaylistAccess.GetPublishedGroups(int _IpdBasedPlayListItemID). Use this function only in DA context.
        /// </summary>
        /// <param name="_plID">IpdBasedPlaylistItem.ID</param>
        /// <returns>List of group numbers</returns>
        public ReturnCodeGeneric<List<int>> GetPublishedGroupsIds(int _plID)
        {
            // Returns the UserIDs of the item's non-owner access rows (IsProprio = 0): the rows
            // InsertPlaylistAccess writes with false and DeletePlaylistAccess removes. The list is
            // empty, with OK, when nothing is published. Any failure returns NOT_OK with null.
            ReturnCodeGeneric<List<int>> rcResult = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
            List<int> lsGroupsIds;
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqldrReader = null;
            string sqlQuery;
            ReturnCode rcReturnCode;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPublishedGroupsIds", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlQuery = "Select UserID From IpdBasedPlaylistAccess where IpdBasedPlayListItemID = @1 and IsProprio = 0";
                    rcReturnCode = infraRemoteDB.Select(out sqldrReader, sqlQuery, _plID);
                    if (rcReturnCode == ReturnCode.OK)
                    {
                        lsGroupsIds = new List<int>();
                        while (sqldrReader.Read())
                        {
                            if (!sqldrReader.IsDBNull(0))
                            {
                                lsGroupsIds.Add(sqldrReader.GetInt32(0));
                            }
                        }
                        // Returning from inside try still runs finally, so the reader and
                        // connection are cleaned up on this path too.
                        return new ReturnCodeGeneric<List<int>>(ReturnCode.OK, lsGroupsIds);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
        }

        /// <summary>
        /// returns a list of all the server's loaded playlists, with all the required fields for autocomplete
        /// </summary>
        /// <param name="_id">id to search; if null, returns all playlists</param>
        public ReturnCodeGeneric<List<IDAAutoCompletePlaylist>> GetAutoCompleteValues(int? _id = null)
        {
            // Returns ID, Name, VarID and TapeID for every item joined to its playlist, or only
            // for item _id when one is given. No SQLStatus or rights filter is applied, and items
            // without a playlist row drop out of the inner join. On failure the value stays null
            // and the code keeps the constructor's default.
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCodeGeneric<List<IDAAutoCompletePlaylist>> rcuResult = new ReturnCodeGeneric<List<IDAAutoCompletePlaylist>>(null);
            SqlDataReader sqldrReader = null;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAutoCompleteValues", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlQuery = @"
            SELECT pli.ID, pli.Name, pli.VarID, pl.TapeID
            FROM IpdBasedPlaylistItem pli
            INNER JOIN IpdBasedPlaylist pl ON pl.ID = pli.IpdBasedPlaylistID
          ";
                    if (_id.HasValue)
                    {
                        sqlQuery += " WHERE pli.ID = @1";
                    }
                    // A value is bound as @1 in both cases; 0 is passed when there is no WHERE
                    // clause to use it.
                    ReturnCode rcRequestResult = infraRemoteDB.Select(out sqldrReader, sqlQuery, _id.HasValue ? _id.Value : 0);
                    if (rcRequestResult == ReturnCode.OK)
                    {
                        List<IDAAutoCompletePlaylist> playList = new List<IDAAutoCompletePlaylist>();
                        IDAAutoCompletePlaylist pl;
                        while (sqldrReader.Read())
                        {
                            pl = FactoryPrivate.Instance.CreateIDAAutoCompletePlaylist();
                            pl.ID = sqldrReader.GetInt32(0);
                            if (!sqldrReader.IsDBNull(1))
                            {
                                pl.Name = sqldrReader.GetString(1);
                            }
                            if (!sqldrReader.IsDBNull(2))
                            {
                                pl.VarID = sqldrReader.GetString(2);
                            }
                            if (!sqldrReader.IsDBNull(3))
                            {
                                pl.TapeID = sqldrReader.GetString(3);
                            }
                            playList.Add(pl);
                        }
                        rcuResult.ReturnValue = playList;
                        rcuResult.ReturnCode = ReturnCode.OK;
                    }
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcuResult;
        }

        /// <summary>
        /// Returns the TELECINE element with the smallest [Left] among the item's SQL_OFFLINE
        /// elements, or a null value when there is none. The value is set only when exactly one row
        /// comes back, which TOP 1 ensures on any non-empty result.
        /// </summary>
        public ReturnCodeGeneric<IDAIpdBasedPlaylistElem> GetFirstLoadablePlaylistElem(int _playListItemId)
        {
            IDAPrivateIpdBasedPlaylistElem _RefClip = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
            ReturnCodeGeneric<IDAIpdBasedPlaylistElem> rcVLCResult = new ReturnCodeGeneric<IDAIpdBasedPlaylistElem>(ReturnCode.NOT_OK, null);

            try
            {
                string sqlQuery = "SELECT TOP 1 * FROM IpdBasedPlaylistElem WHERE ElemType=@1 AND IpdBasedPlaylistItemID=@2 AND SQLStatus=@3 order by [Left]";
                var dialResult = _RefClip.SelectFromDB(sqlQuery, new object[] { (Byte)CIPRemoteConstants.ElemPlsType.TELECINE, _playListItemId, (Byte)CIPRemoteConstants.SQLStatus.SQL_OFFLINE }, false);
                rcVLCResult.ReturnCode = (ReturnCode)dialResult;
                if ((bool)dialResult && dialResult.ReturnValue.Count == 1)
                {
                    rcVLCResult.ReturnValue = dialResult.ReturnValue[0];
                }
            }
            catch (Exception e)
            {
                rcVLCResult.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                FactoryPrivate.Instance.Destroy(_RefClip);
            }

            return rcVLCResult;
        }

        /// <summary>
        /// The same search with the item found by LSM serial number and playlist number. If several
        /// items share that pair, their elements are pooled before TOP 1 picks the lowest [Left].
        /// </summary>
        public ReturnCodeGeneric<IDAIpdBasedPlaylistElem> GetFirstLoadablePlaylistElem(byte _numpls, UInt32 _LsmSerialNum)
        {
            IDAPrivateIpdBasedPlaylistElem _RefClip = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
            ReturnCodeGeneric<IDAIpdBasedPlaylistElem> rcVLCResult = new ReturnCodeGeneric<IDAIpdBasedPlaylistElem>(ReturnCode.NOT_OK, null);

            try
            {
                string sqlQuery = "SELECT TOP 1 IpdBasedPlaylistElem.* FROM IpdBasedPlaylistElem, IpdBasedPlaylistItem WHERE IpdBasedPlaylistElem.ElemType=@1 AND IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID and IpdBasedPlaylistItem.LsmSerialNum = @2 and IpdBasedPlaylistItem.LsmPlaylistNum = @3 AND IpdBasedPlaylistElem.SQLStatus=@4 order by IpdBasedPlaylistElem.[Left]";
                var dialResult = _RefClip.SelectFromDB(sqlQuery, new object[] { (Byte)CIPRemoteConstants.ElemPlsType.TELECINE, _LsmSerialNum, _numpls, (Byte)CIPRemoteConstants.SQLStatus.SQL_OFFLINE }, false);
                rcVLCResult.ReturnCode = (ReturnCode)dialResult;
                if ((bool)dialResult && dialResult.ReturnValue.Count == 1)
                {
                    rcVLCResult.ReturnValue = dialResult.ReturnValue[0];
                }
            }
            catch (Exception e)
            {
                rcVLCResult.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                FactoryPrivate.Instance.Destroy(_RefClip);
            }

            return rcVLCResult;
        }

        /// <summary>
        /// Tells whether any SQL_OFFLINE item on the given serial has exactly this VarID. A failed
        /// count, a non-int count, or no connection all give false.
        /// </summary>
        public Boolean ExistVarIdInThisXT(string _varID, UInt32 _XtSerialNum)
        {
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;
            Object tampon = null;
            bool blResult = false;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ExistVarIdInThisXT", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strQuery = "Select count(*) from IpdBasedPlaylistItem where VarID = @1 and SQLStatus = @2 and LsmSerialNum = @3 ";

                    rcReturnCode = infraRemoteDB.Scalar(out tampon, strQuery, _varID, CIPRemoteConstants.SQLStatus.SQL_OFFLINE, _XtSerialNum);

                    if (rcReturnCode == ReturnCode.OK)
                    {
                        if (tampon != DBNull.Value && tampon is int)
                        {
                            if ((int)tampon > 0)
                            {
                                blResult = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return blResult;
        }

        /// <summary>
        /// Checks whether any element outside the listed items uses an asset item of the asset and
        /// is not SQL_DELETED. _plInserted collects 'Name (DisplayLsmPlaylistNum)' for each
        /// distinct match, joined by commas, and the value is true when any row carries an item ID.
        /// The code is OK once the select succeeds, and a true result is also written to the log
        /// with the asset ID and the list.
        /// </summary>
        public ReturnCodeGeneric<bool> IsAssetInOtherPl(int _assetId, List<int> _plIds, out string _plInserted)
        {
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqldrReader = null;
            _plInserted = "";
            string plName = "";
            string displayLsmNumber = "";
            ReturnCodeGeneric<bool> result = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsAssetInOtherPl", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string plList = "";
                    foreach (Int32 playlistID in _plIds)
                    {
                        plList += playlistID + ",";
                    }
                    // Example: items [12, 15] give '12,15' once the trailing comma is cut. An
                    // empty list makes Substring get length -1 and throw; the catch logs it and
                    // the result stays NOT_OK and false.
                    plList = plList.Substring(0, (plList.Length - 1));
                    string sqlQuery = "Select distinct IpdBasedPlaylistItem.Name, IpdBasedPlaylistItem.DisplayLsmPlaylistNum, IpdBasedPlaylistItem.ID " +
                                      "from IpdBasedPlaylistElem, AssetItem, IpdBasedPlaylistItem " +
                                      "where IpdBasedPlaylistElem.AssetItemID = AssetItem.ID " +
                                      "and IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID " +
                                      "and IpdBasedPlaylistElem.IpdBasedPlaylistItemID not in (" + plList + ") " +
                                      "and AssetItem.AssetID = @1 " +
                                      "and IpdBasedPlaylistElem.SqlStatus <> @2";
                    if (infraRemoteDB.Select(out sqldrReader, sqlQuery, _assetId, CIPRemoteConstants.SQLStatus.SQL_DELETED) == ReturnCode.OK)
                    {
                        result.ReturnCode = ReturnCode.OK;

                        if (sqldrReader != null)
                        {
                            while (sqldrReader.Read())
                            {
                                plName = "";
                                displayLsmNumber = "";
                                if (!sqldrReader.IsDBNull(0))
                                {
                                    plName = sqldrReader.GetString(0);
                                }
                                if (!sqldrReader.IsDBNull(1))
                                {
                                    displayLsmNumber = sqldrReader.GetString(1);
                                }
                                if (!sqldrReader.IsDBNull(2))
                                {
                                    result.ReturnValue = true;
                                }
                                // Example: rows ('Match ', '3') and ('Replay', NULL) give 'Match
                                // (3),Replay ()' once the last comma is removed.
                                _plInserted = _plInserted + plName.Trim() + " (" + displayLsmNumber.Trim() + "),";
                            }

                            if (_plInserted != "")
                            {
                                _plInserted = _plInserted.Substring(0, (_plInserted.Length - 1));
                            }
                        }


                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            if (result.ReturnValue)
            {
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Delete Asset Id " + _assetId + " Failed: Clip present in ohter playlist: " + _plInserted);
            }
            return result;
        }

        /// <summary>
        /// Covers elements of the listed items that use non-train asset items with a positive
        /// AssetItemID. Each asset is recorded once in _assetToDelete, mapped to the first item ID
        /// seen. Each online asset item of that asset matching _queryFilter is recorded in
        /// _assetItemToDelete, mapped to that item ID, with UInt32.MaxValue in
        /// _ticketDeleteAssetItem. Existing dictionary entries are kept, so entries from earlier
        /// calls win. The code turns OK only when at least one row has an item ID.
        /// </summary>
        public ReturnCode GetAssetItemInPlaylistList(List<int> _plIds, string _queryFilter, ref System.Collections.Generic.Dictionary<int, int> _assetToDelete, ref System.Collections.Generic.Dictionary<int, int> _assetItemToDelete, ref System.Collections.Generic.Dictionary<int, UInt32> _ticketDeleteAssetItem)
        {
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqldrReader = null;

            ReturnCode rcReturnCode = ReturnCode.NOT_OK;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemInPlaylistList", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string plList = "";
                    foreach (Int32 playlistID in _plIds)
                    {
                        plList += playlistID + ",";
                    }
                    plList = plList.Substring(0, (plList.Length - 1));
                    string sqlQuery = "Select IpdBasedPlaylistItemID, AssetItem.AssetID from AssetItem, IpdBasedPlaylistElem ";
                    sqlQuery += "where IpdBasedPlaylistElem.IpdBasedPlaylistItemId in ( " + plList + ") and IpdBasedPlaylistElem.AssetItemID = AssetItem.ID ";
                    sqlQuery += "and AssetItem.IsTrain = 'false' and IpdBasedPlaylistElem.AssetItemID > 0";
                    if (infraRemoteDB.Select(out sqldrReader, sqlQuery) == ReturnCode.OK && sqldrReader != null)
                    {
                        while (sqldrReader.Read())
                        {
                            if (!sqldrReader.IsDBNull(0))
                            {
                                rcReturnCode = ReturnCode.OK;
                                int iPlId = sqldrReader.GetInt32(0);
                                if (!sqldrReader.IsDBNull(1))
                                {
                                    // An asset already in _assetToDelete is skipped together with
                                    // its asset-item lookup, so each asset costs at most one extra
                                    // query per call.
                                    if (!_assetToDelete.ContainsKey(sqldrReader.GetInt32(1)))
                                    {
                                        _assetToDelete.Add(sqldrReader.GetInt32(1), iPlId);

                                        // The helper opens its own connection while this reader is
                                        // still open on the first one.
                                        List<int> aiAssetItemToDelete = GetAssetItemIDFromUserChoice(sqldrReader.GetInt32(1), _queryFilter);
                                        if (aiAssetItemToDelete != null && aiAssetItemToDelete.Count > 0)
                                        {
                                            foreach (int iAssetItemId in aiAssetItemToDelete)
                                            {
                                                if (_assetItemToDelete.ContainsKey(iAssetItemId) == false)
                                                {
                                                    _assetItemToDelete.Add(iAssetItemId, iPlId);
                                                    // UInt32.MaxValue is the ticket stored with each
                                                    // newly recorded asset item.
                                                    _ticketDeleteAssetItem.Add(iAssetItemId, UInt32.MaxValue);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturnCode;
        }

        /// <summary>
        /// Returns the distinct IDs of the asset's asset items with online = 1, further narrowed by
        /// queryfilter. The filter is appended to the text verbatim, so it must be empty or start
        /// with its own space and connector, for example ' AND ...'. The Select result itself is
        /// not tested; a null reader gives an empty list.
        /// </summary>
        private List<int> GetAssetItemIDFromUserChoice(int _AssetID, string queryfilter)
        {
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqldrReader = null;

            List<int> lsAssetItemIds = new List<int>();
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDFromUserChoice", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlQuery = "select ID from AssetItem where AssetID = @1 and online = @2";
                    sqlQuery += queryfilter;
                    // @1 is the asset ID and @2 the constant 1 compared with online.
                    infraRemoteDB.Select(out sqldrReader, sqlQuery, _AssetID, 1);
                    if (sqldrReader != null)
                    {
                        while (sqldrReader.Read())
                        {
                            if (!sqldrReader.IsDBNull(0))
                            {
                                if (!lsAssetItemIds.Contains(sqldrReader.GetInt32(0)))
                                {
                                    lsAssetItemIds.Add(sqldrReader.GetInt32(0));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return lsAssetItemIds;
        }

        /// <summary>
        /// Sets _playlistItemKey properties as the key of the playlists of _playlistItemFillList. All of them have to be loaded.
        /// </summary>
        /// <param name="_playlistItemKey"></param> IpdBasedPlaylistItem (must be loaded from DB)
        /// <param name="_playlistItemFillList"></param> list of IpdBasedPlaylistItem (must be loaded from DB)
        public ReturnCode SetFillKeyPlaylist(IDAIpdBasedPlaylistItem _playlistItemKey, List<IDAIpdBasedPlaylistItem> _playlistItemFillList)
        {
            // Joins the fill playlists to the key's fill-key group. If the key's playlist already
            // has a FillKeyID above 0, its ID, Guid and next position are reused. Otherwise a new
            // ID comes from GetNextPlaylistFillKeyID, a new Guid is made, and positions start at
            // 1. For each fill, the pair of FillKeyType values is resolved, positions are
            // assigned, and both playlists are written with UpdateInDB. The code becomes OK after
            // the first fill, so an exception on a later fill still returns OK, while an empty
            // list leaves NOT_OK.
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqldrReader = null;

            ReturnCode rcReturnCode = ReturnCode.NOT_OK;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetFillKeyPlaylist", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    int fillKeyId = 0;
                    Guid fillKeyGuid = Guid.Empty;
                    Byte fillKeyPos = 1;
                    IDAIpdBasedPlaylist plKey = DAFactory.Instance.CreateIDAIpdBasedPlaylist("SetFillKeyPlaylist");

                    // Load Ipd Based PlaylistItem with the properties of the key
                    plKey.ID.Value = _playlistItemKey.IpdBasedPlaylistID.Value;
                    // The key side is the IpdBasedPlaylist row that owns _playlistItemKey, not the
                    // item row itself.
                    plKey.LoadFromDB();
                    // Check if the key has already a FillKeyId
                    if (plKey.FillKeyID.Value > 0)
                    {
                        // Retrieve FillKeyId and FillKeyGuid of the key
                        fillKeyId = plKey.FillKeyID.Value;
                        fillKeyGuid = plKey.FillKeyGuid.Value;

                        // GetNextPosForFillKeyID supplies the group's next position. The cast to
                        // Byte wraps above 255, so 256 would become 0.
                        fillKeyPos = (Byte)DAStatic.Instance.IpdBasedPlaylistStatic.GetNextPosForFillKeyID(fillKeyId).ReturnValue;
                    }
                    else
                    {
                        // Getting new IpdBasedPlaylist FillKeyId for ipdBasedPlaylists
                        fillKeyId = DAStatic.Instance.IpdBasedPlaylistStatic.GetNextPlaylistFillKeyID().ReturnValue;

                        // new FillKeyGuid
                        fillKeyGuid = Guid.NewGuid();
                    }



                    // Load Ipd Based PlaylistItem with the properties of the fill
                    // Each IdBasedPlaylistItem has to be a fill
                    foreach (IDAIpdBasedPlaylistItem plFill in _playlistItemFillList)
                    {

                        // Update FillKeyType, FillKeyId and FillKeyGuid of the fill
                        IDAIpdBasedPlaylist plFillToValidate = DAFactory.Instance.CreateIDAIpdBasedPlaylist("SetFillKeyPlaylist");
                        plFillToValidate.ID.Value = plFill.IpdBasedPlaylistID.Value;
                        plFillToValidate.LoadFromDB();

                        // Type resolution, one fill at a time. A Simple key with a Fill fill makes
                        // the key Key; a Simple key with a Key fill makes the key Fill; both
                        // Simple makes the fill Fill and the key Key. A Key key turns a Simple
                        // fill into Fill, and a Fill key turns a Simple fill into Key. All other
                        // pairs are left unchanged.
                        if (plKey.FillKeyType.Value == (Byte)CIPRemoteConstants.FillAndKeyType.Simple)
                        {
                            if (plFillToValidate.FillKeyType.Value == (Byte)CIPRemoteConstants.FillAndKeyType.Fill)
                            {
                                plKey.FillKeyType.Value = (Byte)CIPRemoteConstants.FillAndKeyType.Key;
                            }
                            else if (plFillToValidate.FillKeyType.Value == (Byte)CIPRemoteConstants.FillAndKeyType.Key)
                            {
                                plKey.FillKeyType.Value = (Byte)CIPRemoteConstants.FillAndKeyType.Fill;
                            }
                            else
                            {
                                plFillToValidate.FillKeyType.Value = (Byte)CIPRemoteConstants.FillAndKeyType.Fill;
                                plKey.FillKeyType.Value = (Byte)CIPRemoteConstants.FillAndKeyType.Key;
                            }
                        }
                        else if (plKey.FillKeyType.Value == (Byte)CIPRemoteConstants.FillAndKeyType.Key)
                        {
                            if (plFillToValidate.FillKeyType.Value == (Byte)CIPRemoteConstants.FillAndKeyType.Fill)
                            {
                                plKey.FillKeyType.Value = (Byte)CIPRemoteConstants.FillAndKeyType.Key;
                            }
                            else if (plFillToValidate.FillKeyType.Value == (Byte)CIPRemoteConstants.FillAndKeyType.Simple)
                            {
                                plFillToValidate.FillKeyType.Value = (Byte)CIPRemoteConstants.FillAndKeyType.Fill;
                            }
                        }
                        else if (plKey.FillKeyType.Value == (Byte)CIPRemoteConstants.FillAndKeyType.Fill)
                        {
                            if (plFillToValidate.FillKeyType.Value == (Byte)CIPRemoteConstants.FillAndKeyType.Simple)
                            {
                                plFillToValidate.FillKeyType.Value = (Byte)CIPRemoteConstants.FillAndKeyType.Key;
                            }
                        }
                        plKey.FillKeyID.Value = fillKeyId;
                        plKey.FillKeyGuid.Value = fillKeyGuid;
                        // Example: a Simple key with two Simple fills in a new group. The first
                        // fill makes the key Key at position 0 and the fill Fill at position 1;
                        // the second fill becomes Fill at position 2. If the key ends up Fill
                        // instead, its position is overwritten with the running position on each
                        // pass and every fill gets 0.
                        if (plKey.FillKeyType.Value == (Byte)CIPRemoteConstants.FillAndKeyType.Key)
                        {
                            plKey.FillKeyPos.Value = 0;
                            plFillToValidate.FillKeyPos.Value = fillKeyPos;
                        }
                        else
                        {
                            plKey.FillKeyPos.Value = fillKeyPos;
                            plFillToValidate.FillKeyPos.Value = 0;
                        }
                        fillKeyPos++;

                        plFillToValidate.FillKeyID.Value = fillKeyId;
                        plFillToValidate.FillKeyGuid.Value = fillKeyGuid;

                        // The key row is written once per fill, so its stored state is the one
                        // from the last fill.
                        plKey.UpdateInDB();
                        plFillToValidate.UpdateInDB();

                        rcReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturnCode;
        }

        /// <summary>
        /// Sets all playlists in playlistItemList as MS
        /// </summary>
        /// <remarks>
        /// Called just after a DB join
        /// Calls all playlists Ms master and slaves
        /// </remarks>
        /// <param name="playlistItemList"></param> list of playlist (must be loaded from DB)
        public ReturnCode SetGangPlaylist(List<IDAIpdBasedPlaylistItem> playlistItemList)
        {
            // Puts the listed playlists into one gang (MSListID) with consecutive MSListPos values
            // and a shared GangGuid, setting MSListType to MS_MASTER on each. If one of them
            // already belongs to a gang, that gang's ID and Guid are reused, its item is removed
            // from the caller's list, and the others are appended after the gang's highest
            // position. Otherwise a new ID from GetNextPlaylistMSListID is used and positions run
            // from 0. Updates stop at the first failure with NOT_OK, and rows already written
            // stay.
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqldrReader = null;
            Object tampon = null;
            bool isMaster = false;
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;
                    
            try
            {


                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetGangPlaylist", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The query is common, so it's just written once, and we use always the reference to the string
                    // Update MSListId, Order, master and guid
                    string updateQuery = "Update IpdBasedPlaylist set MSListType = @1, MSListID = @2,MSListPos = @3, GangGuid = @5 where ID = @4";

                    
                    // A new gang ID is requested before the search below; if an existing gang is
                    // found, that gang's ID replaces it.
                    int MSListID =	DAStatic.Instance.IpdBasedPlaylistStatic.GetNextPlaylistMSListID().ReturnValue;
                    
                    // Order of the playlist
                    int MSListPos = playlistItemList.Count - 1;
                    Guid GangGuid = Guid.NewGuid();

                    // Get the first linked playlist	(normaly, the master);
                    string selectquery = "Select MSListID, GangGuid from IpdBasedPlaylist where ID = @1";
                    string selectMaxMSListPosquery = "Select MAX(MSListPos) from IpdBasedPlaylist where MSListID= @1";
                    for (int i = 0; i < playlistItemList.Count; i++)
                    {
                        
                        // Only the first playlist found with an MSListID above 0 is adopted, and
                        // the loop stops there. Listed playlists after it that belong to another
                        // gang are rewritten into this one by the update loop.
                        if ( infraRemoteDB.Select(out sqldrReader, selectquery, playlistItemList[i].IpdBasedPlaylistID.Value ) == ReturnCode.OK )
                        {
                            if (  sqldrReader != null && sqldrReader.Read() &&   !sqldrReader.IsDBNull(0) && sqldrReader.GetInt32(0) > 0 )
                            {// There is an already linked playlist
                                MSListID = sqldrReader.GetInt32(0);

                                // Get the guid of the already linked playlist, in order to have the same
                                if (!sqldrReader.IsDBNull(1))
                                {
                                    GangGuid = sqldrReader.GetGuid(1);
                                }


                                // Example: an existing gang whose highest MSListPos is 3; the
                                // found item leaves the list, and the others get 4, 5 and so on.
                                // MAX is used only when it comes back as a Byte; otherwise
                                // MSListPos keeps its initial count - 1 and still counts upward.
                                // If Scalar fails, the adopted ID and Guid stay, isMaster stays
                                // false, and the search moves on.
                                if (infraRemoteDB.Scalar(out tampon, selectMaxMSListPosquery, MSListID) == ReturnCode.OK)
                                {
                                    if (tampon != DBNull.Value && tampon is Byte)
                                    {
                                        MSListPos = ((Byte)tampon + 1); // One is the relative position,MSListPos+x	where X is the calculation before this statement
                                    }
                                    isMaster = true;
                                    // The loop breaks right after, so the index shift does not
                                    // matter here; the caller's list loses this item.
                                    playlistItemList.Remove(playlistItemList[i]); // Remove the master from the list
                                    break; // exit loop 'for'
                                }
                            }
    
                            if (sqldrReader != null)
                            {
                                sqldrReader.Close();
                                sqldrReader = null;
                            }
                        }

                    }
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }

                    // Do the query for each playlist
                    ReturnCodeGeneric<int> rcUpdateResult = null;
                    // Items are written from last to first. For a new gang of 3, positions start
                    // at 2 and go down, so index 2 gets 2 and index 0 gets 0. When joining a gang,
                    // positions start at max + 1 and go up, so the last item gets the lowest new
                    // position.
                    for (int i = playlistItemList.Count - 1; i >= 0; i--)
                    {

                        // The arguments bind by number: type, gang ID, position, playlist ID as
                        // @4, then GangGuid as @5, even though @5 appears first in the text.
                        rcUpdateResult = infraRemoteDB.Update(updateQuery, CIPRemoteConstants.SyncType.MS_MASTER, MSListID, MSListPos, playlistItemList[i].IpdBasedPlaylistID.Value, GangGuid);

                        if (rcUpdateResult != ReturnCode.OK)
                        {
                            rcReturnCode = ReturnCode.NOT_OK;
                            break;
                        }
                        else
                        {
                            rcReturnCode = ReturnCode.OK;
                        }
                        if (isMaster == false)
                        {
                            MSListPos--;
                        }
                        else
                        {
                            MSListPos++;
                        }

                    }    
                }
            
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturnCode;
        }

        /// <summary>
        /// Unlink playlistItemList [returns a guid list for Unlinked PL]
        /// </summary>
        /// <remarks>
        /// Set ms/slave status to false
        /// Modify ordering of unaffacted ones (changeOrder = true)
        /// Set all playlist of the MSGroup to independant (changeOrder = false)
        /// </remarks>
        /// <param name="playlistItemList"></param> list of playlist (must be loaded from DB)
        public ReturnCodeGeneric<List<Guid>> UnLinkPlaylist(List<IDAIpdBasedPlaylistItem> playlistItemList, Boolean _ChangePos = true)
        {
            // Removes each listed playlist from its gang and fill-key group. It reads the old
            // MSListPos, MSListID, FillKeyPos, FillKeyID and FillKeyType, clears all those
            // columns, then renumbers or dissolves what remains of the old group. The returned
            // list holds the Guids of items still in the affected groups, repeated when several
            // unlinked playlists shared a group. A failing clearing update stops the loop and sets
            // NOT_OK; failures of the renumbering updates do not change the code.
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqldrReader = null;
            List<Guid> lsGuid = new List<Guid>();
            bool blUpdateFailed = false;

            ReturnCodeGeneric<List<Guid>> rcReturnCode = new ReturnCodeGeneric<List<Guid>>(new List<Guid>() );
            
            try
            {

                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetGangPlaylist", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Get the first linked playlist
                    string selectquery = "Select MSListPos, MSListID, FillKeyPos, FillKeyID, FillKeyType from IpdBasedPlaylist where ID = @1";

                    // The query is common, so it's just written once, and we use always the reference to the string
                    // Update MSListId, Order, master and guid
                    string updateQuery = "Update IpdBasedPlaylist set MSListType =0, MSListID = NULL,MSListPos = NULL, GangGuid = NULL, FillKeyPos = NULL, FillKeyID=NULL, FillKeyGuid = NULL where ID = @1";

           
                    int MSListId = -1;
                    int lastPos = -1;
                    int FillKeyId = -1;
                    int ilastFillPos = -1;
                    Byte iFKType = 0;

                    // Do the query for each playlist

                    for (int i = 0; i < playlistItemList.Count; i++)
                    {

                        MSListId = -1;
                        lastPos = -1;
                        FillKeyId = -1;
                        ilastFillPos = -1;
                        iFKType = 0;

                        // The old values have to be read before clearing, because once the update
                        // runs the old group and position are gone.
                        if (infraRemoteDB.Select(out sqldrReader, selectquery, playlistItemList[i].IpdBasedPlaylistID.Value) == ReturnCode.OK)
                        {
                            if (sqldrReader != null && sqldrReader.Read())
                            {
                                
                                // Old Order num
                                if (!sqldrReader.IsDBNull(0))
                                {
                                    // Positions are stored as bytes in this table, while group IDs
                                    // are ints.
                                    lastPos = sqldrReader.GetByte(0);
                                }

                                // Old MS Group
                                if (!sqldrReader.IsDBNull(1))
                                {
                                    MSListId = sqldrReader.GetInt32(1);
                                }

                                // Old Order in Fill
                                if (!sqldrReader.IsDBNull(2))
                                {
                                    ilastFillPos = sqldrReader.GetByte(2);
                                }

                                // Old Fill
                                if (!sqldrReader.IsDBNull(3))
                                {
                                    FillKeyId = sqldrReader.GetInt32(3);
                                }

                                // FillKeyType
                                if (!sqldrReader.IsDBNull(4))
                                {
                                    iFKType = sqldrReader.GetByte(4);
                                }

                            }
                            sqldrReader.Close();
                            sqldrReader = null;
                        }
                        // Update after getting the values

                        ReturnCodeGeneric<int> rcUpdateResult = null;
                        rcUpdateResult = infraRemoteDB.Update(updateQuery, playlistItemList[i].IpdBasedPlaylistID.Value);

                        if (rcUpdateResult != ReturnCode.OK)
                        {
                            // Update fail, break loop
                            blUpdateFailed = true;
                            break;
                        }

                        // Gang renumbering happens only with _ChangePos true. With false, this row
                        // is cleared and the remaining members keep their positions.
                        if (_ChangePos && lastPos != -1 && MSListId > 0)
                        {
                            // Update succeed, change position
                            string sqlSelectMSList = "Select IpdBasedPlaylistItem.Guid, IpdBasedPlaylist.ID from IpdBasedPlaylist,IpdBasedPlaylistItem where IpdBasedPlaylistItem.IpdBasedPlaylistID = IpdBasedPlaylist.ID and MSListID = @1";
                            List<int> lsMSListId = new List<int>();
                            // Example: gang 7 with positions 0..3, unlinking position 1. Members
                            // at 0, 2 and 3 remain, and 2 and 3 drop to 1 and 2. When only one
                            // member remains, the gang is dissolved for it too.
                            if (infraRemoteDB.Select(out sqldrReader, sqlSelectMSList, MSListId) == ReturnCode.OK)
                            {
                                while (sqldrReader.Read())
                                {
                                    lsGuid.Add(sqldrReader.GetGuid(0));
                                    lsMSListId.Add(sqldrReader.GetInt32(1));
                                }
                                // lsMSListId holds the IpdBasedPlaylist IDs of remaining members,
                                // one entry for each item row in the join, so a playlist with two
                                // items counts twice here.
                                if (lsMSListId.Count == 1)
                                {
                                    rcUpdateResult = infraRemoteDB.Update("Update IpdBasedPlaylist set MSListType = 0, MSListID = NULL,MSListPos = NULL, GangGuid = NULL where MSListID = @1", MSListId);
                                }
                                else
                                {
                                    for (int j = 0; j < lsMSListId.Count; j++)
                                    {
                                        rcUpdateResult = infraRemoteDB.Update("Update IpdBasedPlaylist set MSListPos = MSListPos - 1 where ID = @1 and MSListPos > @2", lsMSListId[j], lastPos);
                                    }
                                }
                                if (sqldrReader != null)
                                {
                                    sqldrReader.Close();
                                    sqldrReader = null;
                                }
                            }

                        }
                        // Update succeed for FillKey, change position
                        else if (FillKeyId > 0 && ilastFillPos != -1)
                        {
                            // The fill-key branch runs only when the gang branch above did not,
                            // and it does not depend on _ChangePos. Remaining members are items
                            // with that FillKeyID in SQL_OFFLINE status.
                            string sqlSelectMSList = "Select IpdBasedPlaylistItem.Guid, IpdBasedPlaylistItem.ID, IpdBasedPlaylist.ID from IpdBasedPlaylist,IpdBasedPlaylistItem where IpdBasedPlaylistItem.IpdBasedPlaylistID = IpdBasedPlaylist.ID and FillKeyID = @1 and IpdBasedPlaylistItem.SQLStatus = @2";
                            List<int> lsPlaylistId = new List<int>();
                            if (infraRemoteDB.Select(out sqldrReader, sqlSelectMSList, FillKeyId, (Byte)CIPRemoteConstants.SQLStatus.SQL_OFFLINE) == ReturnCode.OK)
                            {
                                while (sqldrReader.Read())
                                {
                                    lsGuid.Add(sqldrReader.GetGuid(0));
                                    lsPlaylistId.Add(sqldrReader.GetInt32(1));
                                }
                                // When the unlinked playlist was the Key, or only one member
                                // remains, every row with that FillKeyID is cleared. Otherwise a
                                // decrement of FillKeyPos above the old position is run for each
                                // ID read from column 1.
                                if (lsPlaylistId.Count == 1 || iFKType == (Byte)CIPRemoteConstants.FillAndKeyType.Key)
                                {
                                    rcUpdateResult = infraRemoteDB.Update("Update IpdBasedPlaylist set FillKeyID = NULL,FillKeyPos = NULL, FillKeyGuid = NULL where FillKeyID = @1", FillKeyId);
                                }
                                else
                                {
                                    for (int j = 0; j < lsPlaylistId.Count; j++)
                                    {
                                        rcUpdateResult = infraRemoteDB.Update("Update IpdBasedPlaylist set FillKeyPos = FillKeyPos - 1 where ID = @1 and FillKeyPos > @2", lsPlaylistId[j], ilastFillPos);
                                    }
                                }
                                if (sqldrReader != null)
                                {
                                    sqldrReader.Close();
                                    sqldrReader = null;
                                }
                            }
                        }

                    }
                    
                }

                // When no clearing ran, because there was no connection or the list was empty, the
                // result is still OK with an empty list.
                rcReturnCode.ReturnCode = blUpdateFailed ? ReturnCode.NOT_OK : ReturnCode.OK;

                rcReturnCode.ReturnValue = lsGuid;
            }
            
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturnCode;
            

        }


        /// <summary>
        /// Returns the IDs of SQL_OFFLINE items with this VarID, ordered by the caller's serial
        /// list: first the items on _XtSerialNums[0], then those on [1], and so on, then every item
        /// whose serial is not in the list. Example: rows (1, serial 5), (2, serial 9), (3, NULL)
        /// with the list [9, 5] give [2, 1, 3]. A NULL serial counts as 0, and a serial listed
        /// twice repeats its items.
        /// </summary>
        public List<int> GetPlaylistWithThisVarID(string _varID, List<UInt32> _XtSerialNums)
        {
            List<int> lsPlId = new List<int>();
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqldrReader = null;
            List<PlaylistIdAndSerialNum> lsIdSN = new List<PlaylistIdAndSerialNum>();
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ExistVarIdInThisXT", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlQuery = "Select ID, LsmSerialNum from IpdBasedPlaylistItem where VarID = @1 and SQLStatus = @2";
                    if (infraRemoteDB.Select(out sqldrReader, sqlQuery, _varID, CIPRemoteConstants.SQLStatus.SQL_OFFLINE) == ReturnCode.OK)
                    {
                        while (sqldrReader.Read())
                        {
                            if (!sqldrReader.IsDBNull(0))
                            {
                                if (sqldrReader.IsDBNull(1))
                                {
                                    // Rows with a NULL serial use the one-argument constructor,
                                    // which stores 0.
                                    lsIdSN.Add(new PlaylistIdAndSerialNum(sqldrReader.GetInt32(0)));
                                }
                                else
                                {
                                    lsIdSN.Add(new PlaylistIdAndSerialNum(sqldrReader.GetInt32(0), (UInt32)sqldrReader.GetInt32(1)));
                                }
                            }
                        }

                        // sorting
                        for (int i = 0; i < _XtSerialNums.Count; i++)
                        {
                            for (int j = 0; j < lsIdSN.Count; j++)
                            {
                                if (lsIdSN[j].SerialNum == _XtSerialNums[i])
                                {
                                    lsPlId.Add(lsIdSN[j].ID);
                                }
                            }
                        }
                        for (int i = 0; i < lsIdSN.Count; i++)
                        {
                            if (!(_XtSerialNums.Contains(lsIdSN[i].SerialNum)))
                            {
                                lsPlId.Add(lsIdSN[i].ID);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return lsPlId;
        }

        /// <summary>
        /// Get keywords of PlaylistItem
        /// </summary>
        /// <param name="_PlaylistItemID">PlaylistItemID</param>
        /// <returns>List<IDAKeyword></returns>
        public ReturnCodeGeneric<List<IDAKeyword>> GetKeywordFromPlaylist(int _PlaylistItemID)
        {
            // Reads KWID1..KWID5 from the playlist that owns the item and resolves each non-null
            // ID with KeywordStatic.GetKeywordBySQLID, keeping slot order and skipping IDs that do
            // not resolve. The code becomes OK whenever a positive item ID reaches the query over
            // a connection, even if the select did not return OK. The value stays null when no
            // keyword is found, and a non-positive ID leaves the initial result untouched.
            ReturnCodeGeneric<List<IDAKeyword>> rcReturnCode = new ReturnCodeGeneric<List<IDAKeyword>>(null);
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqldrReturnReader = null;
            List<int> idkeyList = null;


            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("functionName", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    if (_PlaylistItemID > 0)
                    {
                        strQuery = "SELECT KWID1,KWID2,KWID3,KWID4,KWID5 FROM IpdBasedPlaylist,IpdBasedPlaylistItem " +
                        														" WHERE IpdBasedPlaylist.ID = IpdBasedPlaylistItem.IpdBasedPlaylistID" +
                        														" AND IpdBasedPlaylistItem.ID = @1;";

                        ReturnCode rc = infraRemoteDB.Select(out sqldrReturnReader, strQuery, _PlaylistItemID);

                        if (rc == ReturnCode.OK && sqldrReturnReader.HasRows)
                        {
                            idkeyList = new List<int>();
	                        while(sqldrReturnReader.Read())
	                        {
	                            if (!sqldrReturnReader.IsDBNull(0))
	                            {
	                                idkeyList.Add(sqldrReturnReader.GetInt32(0));
	                            }
	                            if (!sqldrReturnReader.IsDBNull(1))
	                            {
	                                idkeyList.Add(sqldrReturnReader.GetInt32(1));
	                            }
	                            if (!sqldrReturnReader.IsDBNull(2))
	                            {
	                                idkeyList.Add(sqldrReturnReader.GetInt32(2));
	                            }
	                            if (!sqldrReturnReader.IsDBNull(3))
	                            {
	                                idkeyList.Add(sqldrReturnReader.GetInt32(3));
	                            }
	                            if (!sqldrReturnReader.IsDBNull(4))
	                            {
	                                idkeyList.Add(sqldrReturnReader.GetInt32(4));
	                            }
	                        }
                        }

                        // The reader is closed before the keyword lookups run.
                        if (sqldrReturnReader != null)
                        {
                            sqldrReturnReader.Close();
                            sqldrReturnReader = null;
                        }

                        if (idkeyList != null && idkeyList.Count > 0)
                        {
                            rcReturnCode.ReturnValue = new List<IDAKeyword>();

                            foreach (int iKeyId in idkeyList)
                            {
                                ReturnCodeGeneric<IDAKeyword> rcDAResult = DAStatic.Instance.KeywordStatic.GetKeywordBySQLID(iKeyId);
                                if (rcDAResult && rcDAResult.ReturnValue != null)
                                {
                                    rcReturnCode.ReturnValue.Add(rcDAResult.ReturnValue);
                                }
                            }
                        }
                        rcReturnCode.ReturnCode = ReturnCode.OK;
                    }

                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturnCode;
        }



        /// <summary>
        /// This function is called to retrieve a list Of playlists concerned By the restore of an asset
        /// </summary>
        ///<param name="_assetItemID">The asset identifier</param>
        ///<param name="modeId">The modeID</param>
        /// <return>A list of poaylist</return>
        public List<IDAPlaylistConcernedByRestore> GetPlaylistConcernedByRestoreAsset(int _assetItemID, DAModeID modeId)
        {
            // Finds playlist elements whose asset items share a VarID with the restored asset item
            // (through IdentifiantPlaylistElem) and whose bounds fall outside that asset item's
            // limits. Only elements with a non-zero BoundariesMode are checked. Source-clip timing
            // compares the element's duration with LimitDuration; time-of-day and user timing
            // compare the element's points with the asset item's limits. Each hit adds the
            // playlist's mode column, its display number, the clip name and its display key.
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;
            SqlDataReader sqldrReader = null;
            List<IDAPlaylistConcernedByRestore> lsReturnPL = new List<IDAPlaylistConcernedByRestore>();

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistConcernedByRestoreAsset", m_LogType);
                String QueryisTrain = "";
                {
                    // The first selected column depends on the mode: UmID for LSM, VarID for
                    // LOUTH, Name for MIX. Any other mode adds no column, which shifts every index
                    // the loop reads.
                    if (modeId == DAModeID.LSM)
                    {
                        QueryisTrain += "IpdBasedPlaylistItem.UmID, ";
                    }
                    else if (modeId == DAModeID.LOUTH)
                    {
                        QueryisTrain += "IpdBasedPlaylistItem.VarID, ";
                    }
                    else if (modeId == DAModeID.MIX)
                    {
                        QueryisTrain += "IpdBasedPlaylistItem.Name, ";
                    }
                }


                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // With the mode column present, the indexes are: 0 mode column, 1
                    // DisplayLsmPlaylistNum, 2 PrimaryType, 3 LimitDuration, 4-5 time-of-day
                    // limits, 6-7 user limits, 8 INVirtual, 9 OUTVirtual, 10 BoundariesMode, 11
                    // asset item name, 12 DisplayLsmKey, 13 VideoFormat. Elements need ClipStatus
                    // 1 and SQLStatus 1, and must either use the virtual clip louth ID or sit on a
                    // serial different from the asset item's.
                    string Strquery = "Select distinct " + QueryisTrain + " IpdBasedPlaylistItem.DisplayLsmPlaylistNum,Asset.PrimaryType,Asset.LimitDuration, AssetItem.AssetItemTodLimitIn, AssetItem.AssetItemTodLimitOut, AssetItem.AssetItemUserLimitIn, AssetItem.AssetItemUserLimitOut,IpdBasedPlaylistElem.INVirtual,IpdBasedPlaylistElem.OUTVirtual,IpdBasedPlaylistElem.BoundariesMode, AssetItem.Name, AssetItem.DisplayLsmKey, AssetItem.VideoFormat from AssetItem,IpdBasedPlaylistItem,IpdBasedPlaylistElem, Asset where AssetItem.ID in (select distinct IpdBasedPlaylistElem.AssetItemID from IpdBasedPlaylistElem, IdentifiantPlaylistElem,IpdBasedPlaylistItem where IpdBasedPlaylistElem.ID = IdentifiantPlaylistElem.PlaylistElemID and IpdBasedPlaylistElem.SQLStatus = @3 and IpdBasedPlaylistElem.ClipStatus = @2  and IdentifiantPlaylistElem.VarID IN (Select VarID from AssetItem where AssetItem.ID = @1)) and IpdBasedPlaylistElem.AssetItemID = AssetItem.ID and IpdBasedPlaylistItem.ID = IpdBasedPlaylistElem.IpdBasedPlaylistItemID and (IpdBasedPlaylistElem.ClipLouthID = @4 OR IpdBasedPlaylistItem.LsmSerialNum != AssetItem.LsmSerialNum) and AssetItem.AssetID = Asset.ID";

                    if (infraRemoteDB.Select(out sqldrReader, Strquery, _assetItemID, (byte)1, (byte)1, MulticamUtilities.VirtualClipLouthID) == ReturnCode.OK)
                    {
                        while (sqldrReader.Read())
                        {
                            if (sqldrReader.GetByte(10) != 0)
                            {
                                // inPoint is read from column 9 with no NULL check. outPoint is
                                // read from column 8 and keeps the TimeCode default when that
                                // column is NULL.
                                TimeCode inPoint = new TimeCode();
                                inPoint.FromDB((ulong)sqldrReader.GetInt64(9));
                                TimeCode outPoint = new TimeCode();
                                if (!sqldrReader.IsDBNull(8))
                                {
                                    outPoint.FromDB((ulong)sqldrReader.GetInt64(8));
                                }

                                if (sqldrReader.GetByte(10) == (byte)CIPRemoteConstants.AAFTiming.AAF_SRC_CLIP)
                                {
                                    // The video standard is the low three bits of VideoFormat, so
                                    // a stored 10 (binary 1010) gives 2. LimitDuration is loaded
                                    // into that timecode with SetIRQ.
                                    TimeCode tcSrcTotalDuration = new TimeCode((CIPRemoteConstants.LSM_Video)(sqldrReader.GetByte(13) & 7));
                                    tcSrcTotalDuration.SetIRQ((UInt32)sqldrReader.GetInt32(3));
                                    TimeCode tcSrcDuration = TimeCode.GetDuration(inPoint, outPoint);

                                    // A LimitDuration shorter than the element's in-to-out
                                    // duration means the element spans more than the limit, so the
                                    // playlist is listed.
                                    if (tcSrcTotalDuration < tcSrcDuration)
                                    {
                                        if (!sqldrReader.IsDBNull(0) && !sqldrReader.IsDBNull(1)) // can't use GetString on Null values : Exception raised
                                        {
                                            IDAPlaylistConcernedByRestore selectedplaylist = DAFactory.Instance.CreateIDAPlaylistConcernedByRestore("GetplConcernedByRestore");
                                            selectedplaylist.PlaylistName = sqldrReader.GetString(0).Trim();
                                            selectedplaylist.LsmIDPlaylist = sqldrReader.GetString(1);
                                            selectedplaylist.ClipName = sqldrReader.GetString(11);
                                            selectedplaylist.LsmIDClip = sqldrReader.GetString(12);
                                            lsReturnPL.Add(selectedplaylist);
                                        }
                                    }
                                }
                                else if (sqldrReader.GetByte(2) == (byte)CIPRemoteConstants.AAFTiming.AAF_TOD_ONLY)
                                {
                                    // The time-of-day and user branches test column 2
                                    // (PrimaryType) against the AAF timing values, while the first
                                    // branch tests column 10.
                                    TimeCode todLimitIn = new TimeCode();
                                    todLimitIn.FromDB((ulong)sqldrReader.GetInt64(4));
                                    TimeCode todLimitOut = new TimeCode();
                                    todLimitOut.FromDB((ulong)sqldrReader.GetInt64(5));

                                    // When outPoint carries no date (its Year equals that of
                                    // TimeCode.Empty), outPoint takes the date of todLimitIn and
                                    // inPoint the date of todLimitOut before the comparison.
                                    if (outPoint.Year == TimeCode.Empty.Year)
                                    {
                                        outPoint.SetDate(todLimitIn.ToDateTime());
                                        inPoint.SetDate(todLimitOut.ToDateTime());
                                    }

                                    // The element is listed when it ends before the limit window
                                    // starts or starts after the window ends.
                                    if (outPoint < todLimitIn || inPoint > todLimitOut)
                                    {
                                        if (!sqldrReader.IsDBNull(0) && !sqldrReader.IsDBNull(1)) // can't use GetString on Null values : Exception raised
                                        {
                                            IDAPlaylistConcernedByRestore selectedplaylist = DAFactory.Instance.CreateIDAPlaylistConcernedByRestore("GetplConcernedByRestore");
                                            selectedplaylist.PlaylistName = sqldrReader.GetString(0).Trim();
                                            selectedplaylist.LsmIDPlaylist = sqldrReader.GetString(1);
                                            selectedplaylist.ClipName = sqldrReader.GetString(11);
                                            selectedplaylist.LsmIDClip = sqldrReader.GetString(12);
                                            lsReturnPL.Add(selectedplaylist);
                                        }
                                    }
                                }
                                else if (sqldrReader.GetByte(2) == (byte)CIPRemoteConstants.AAFTiming.AAF_USER_ONLY)
                                {
                                    TimeCode usrLimitIn = new TimeCode();
                                    usrLimitIn.FromDB((ulong)sqldrReader.GetInt64(6));
                                    TimeCode usrLimitOut = new TimeCode();
                                    usrLimitOut.FromDB((ulong)sqldrReader.GetInt64(7));


                                    if (outPoint < usrLimitIn || inPoint > usrLimitOut)
                                    {
                                        if (!sqldrReader.IsDBNull(0) && !sqldrReader.IsDBNull(1)) // can't use GetString on Null values : Exception raised
                                        {
                                            IDAPlaylistConcernedByRestore selectedplaylist = DAFactory.Instance.CreateIDAPlaylistConcernedByRestore("GetplConcernedByRestore");
                                            selectedplaylist.PlaylistName = sqldrReader.GetString(0).Trim();
                                            selectedplaylist.LsmIDPlaylist = sqldrReader.GetString(1);
                                            selectedplaylist.ClipName = sqldrReader.GetString(11);
                                            selectedplaylist.LsmIDClip = sqldrReader.GetString(12);
                                            lsReturnPL.Add(selectedplaylist);
                                        }
                                    }
                                }

                            }

                        }
                        if (sqldrReader != null)
                        {
                            sqldrReader.Close();
                            sqldrReader = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return lsReturnPL;
        }

        /// <summary>
        /// Returns the first item SelectFromDB yields for an LSM serial and playlist number in any
        /// SQLStatus, or a null value together with the query's code. _SetWasChanged is passed
        /// through to SelectFromDB unchanged, and the template object is destroyed with
        /// DAFactory.Destroy in finally.
        /// </summary>
        public ReturnCodeGeneric<IDAIpdBasedPlaylistItem> GetPlaylistFromLsmAndNum(int LsmSerialNum, int PlaylistLsmNum, Boolean _SetWasChanged)
        {

            IDAPrivateIpdBasedPlaylistItem _RefPlItem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistItem();
            ReturnCodeGeneric<IDAIpdBasedPlaylistItem> rcResult = new ReturnCodeGeneric<IDAIpdBasedPlaylistItem>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb infraRemoteDB = null;
            string sqlQuery = string.Empty;
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistFromLsmAndNum", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlQuery = "SELECT * FROM IpdBasedPlaylistItem WHERE LsmSerialNum = @1 AND LsmPlaylistNum = @2";
                    ReturnCodeGeneric<List<IDAIpdBasedPlaylistItem>> rcTableResult = _RefPlItem.SelectFromDB(sqlQuery, new object[] { LsmSerialNum, PlaylistLsmNum }, _SetWasChanged);

                    rcResult.ReturnCode = (ReturnCode)rcTableResult;
                    if ((ReturnCode)rcTableResult == ReturnCode.OK && rcTableResult.ReturnValue != null && rcTableResult.ReturnValue.Count > 0)
                    {
                        rcResult.ReturnValue = rcTableResult.ReturnValue.First();
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rcResult.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (_RefPlItem != null)
                    {
                        DAFactory.Instance.Destroy(_RefPlItem);
                        _RefPlItem = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcResult;
        }

        /// <summary>
        /// The same lookup restricted to SQL_MOVING rows, a status that GetGuidByID(int, int) also
        /// accepts.
        /// </summary>
        public ReturnCodeGeneric<IDAIpdBasedPlaylistItem> GetPlaylistFromLsmAndNumAndMovingSqlStatus(int LsmSerialNum, int PlaylistLsmNum, Boolean _SetWasChanged)
        {

            IDAPrivateIpdBasedPlaylistItem _RefPlItem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistItem();
            ReturnCodeGeneric<IDAIpdBasedPlaylistItem> rcResult = new ReturnCodeGeneric<IDAIpdBasedPlaylistItem>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb infraRemoteDB = null;
            string sqlQuery = string.Empty;
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistFromLsmAndNum", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlQuery = "SELECT * FROM IpdBasedPlaylistItem WHERE LsmSerialNum = @1 AND LsmPlaylistNum = @2 AND SQLStatus = @3";
                    ReturnCodeGeneric<List<IDAIpdBasedPlaylistItem>> rcTableResult = _RefPlItem.SelectFromDB(sqlQuery, new object[] { LsmSerialNum, PlaylistLsmNum, CIPRemoteConstants.SQLStatus.SQL_MOVING }, _SetWasChanged);

                    rcResult.ReturnCode = (ReturnCode)rcTableResult;
                    if ((ReturnCode)rcTableResult == ReturnCode.OK && rcTableResult.ReturnValue != null && rcTableResult.ReturnValue.Count > 0)
                    {
                        rcResult.ReturnValue = rcTableResult.ReturnValue.First();
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rcResult.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (_RefPlItem != null)
                    {
                        DAFactory.Instance.Destroy(_RefPlItem);
                        _RefPlItem = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcResult;
        }

        /// <summary>
        /// CheckPlaylistGuid : Check if playlist exist with same Guid
        /// ReturnCode = -1 : no matching playlist found
        /// Returncode subID : ID of dest playlist
        /// </summary>
        /// <param name="playListId"></param>
        /// <param name="_lsmSerialNum"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> CheckPlaylistGuid(int playListId, int _lsmSerialNum)
        {
            // Looks for another SQL_OFFLINE item on the given serial with the same PlaylistGuid as
            // item playListId and returns its ID, or -1. A match is rejected when it is the item
            // itself, or when any pair of elements at the same [Left] and [Right] differs in
            // VideoBorneIn, AudioBorneIn, TypeBorneIn or TypeBorneOut. The code is OK whenever the
            // connection is CONNECTED, including the -1 case.
            IInfraRemoteDb infraRemoteDB = null;
            int destId = -1;
            SqlDataReader sqldrReader = null;

            ReturnCodeGeneric<int> rcReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckPlaylistGuid", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {   // Check if exist Guid with lsmSerialNum
                    string sqlCommand = " select top(1) ID from IpdBasedPlaylistItem where LsmSerialNum = @1 and SQlStatus = @3 and PlaylistGuid in (select PlaylistGuid from IpdBasedPlaylistItem where ID = @2)";

                    if (infraRemoteDB.Select(out sqldrReader, sqlCommand, _lsmSerialNum, playListId, (Byte)CIPRemoteConstants.SQLStatus.SQL_OFFLINE) == ReturnCode.OK)
                    {
                        if (sqldrReader.Read())
                        {
                            destId = sqldrReader.GetInt32(0);
                        }
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                    // TOP 1 can return the source item itself when it sits on that serial; that
                    // case counts as no match.
                    if (destId == playListId)
                    {
                        destId = -1;
                    }

                    if (destId > 0)
                    {
                        Object tampon = null;

                        // Check identical order position
                        sqlCommand = "select count(*) from IpdBasedPlaylistElem pl1 , IpdBasedPlaylistElem pl2 where pl1.[Left] = pl2.[Left] and pl1.[Right] = pl2.[Right] and ";
                        sqlCommand += "pl1.IpdBasedPlaylistItemID = @1 and pl2.IpdBasedPlaylistItemID = @2 and (pl1.VideoBorneIn != pl2.VideoBorneIn or pl1.AudioBorneIn != pl2.AudioBorneIn";
                        sqlCommand += " or pl1.TypeBorneIn != pl2.TypeBorneIn or pl1.TypeBorneOut != pl2.TypeBorneOut)";

                        // Example: elements at [Left] 0, [Right] 1 in both items, one with
                        // TypeBorneIn 2 and the other 3, give a count of 1 and reject the match.
                        // Elements at differing positions are not compared at all.
                        if (infraRemoteDB.Scalar(out tampon, sqlCommand, playListId, destId) == ReturnCode.OK)
                        {
                            // different order	of clip
                            if (tampon != null && tampon != DBNull.Value && ((int)tampon > 0))
                            {
                                destId = -1;
                            }
                        }
                    }

                    
                    rcReturnCode.ReturnValue = destId;
                    rcReturnCode.ReturnCode = ReturnCode.OK;
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcReturnCode;
        }

        /// <summary>
        /// Copies the PlaylistGuid of the item whose Guid is _playlistSourceGuid into item
        /// _ipdBasedPlaylistItemID. If no item has that Guid, the subquery yields NULL and
        /// PlaylistGuid is set to NULL; if several do, the scalar subquery makes the statement
        /// fail. The update result is not returned to the caller.
        /// </summary>
        public void UpdateSourcePlaylistGuid(int _ipdBasedPlaylistItemID, Guid _playlistSourceGuid)
        {
            ReturnCodeGeneric<int> rcReturnCode = new ReturnCodeGeneric<int>(-1);
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateSourcePlaylistGuid", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strQuery = "Update IpdBasedPlaylistItem set PlaylistGuid =(select PlaylistGuid from IpdBasedPlaylistItem where Guid = @1) where ID = @2";
                    rcReturnCode = infraRemoteDB.Update(strQuery, _playlistSourceGuid, _ipdBasedPlaylistItemID);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return;
        }

        /// <summary>
        /// Reports whether an online CLIP asset item is used as an aux track. It reads the clip's
        /// ClipLouthID and then searches SQL_OFFLINE items whose AuxTrackID equals it: first items
        /// with no serial or serial 0, then items joined to a Storage by serial. The first hit adds
        /// one message key with its arguments and sets OK. No hit, or no ClipLouthID, leaves an
        /// empty list with the constructor's default code.
        /// </summary>
        public ReturnCodeGeneric<List<Tuple<String, Object[]>>> CheckClipInPlaylistAuxClip(int _AssetItemID, Boolean _CheckInPlaylistOffline)
        {
            bool bFindClipInPlaylist = false;
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqldrReturnReader = null;
            ReturnCodeGeneric<List<Tuple<String, Object[]>>> rcReturncode = new ReturnCodeGeneric<List<Tuple<string, object[]>>>(new List<Tuple<string, Object[]>>());

            try
            {
                string plName = "";
                short plNum = 0;
                byte driveNum = 0;
                string sqlQuery = "";
                string clipLouthId = "";
                string clipName = "";
                string displayLsmKey = "";
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckClipInPlaylistAuxClip", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlCommand = "select ClipLouthID, Name, DisplayLsmKey from AssetItem where AssetItem.ID = @1 AND AssetItem.Type=@2 AND AssetItem.Status=@3";

                    if (infraRemoteDB.Select(out sqldrReturnReader, sqlCommand, _AssetItemID, (Byte)CIPRemoteConstants.AssetItemType.CLIP, (int)CIPRemoteConstants.Enum_AssetItemStatus.Online) == ReturnCode.OK)
                    {
                        if (sqldrReturnReader.Read())
                        {
                            if (!sqldrReturnReader.IsDBNull(0))
                            {
                                clipLouthId = sqldrReturnReader.GetString(0);
                            }
                            if (!sqldrReturnReader.IsDBNull(1))
                            {
                                clipName = sqldrReturnReader.GetString(1);
                            }
                            if (!sqldrReturnReader.IsDBNull(2))
                            {
                                displayLsmKey = sqldrReturnReader.GetString(2);
                            }
                        }
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;

                    }
                    // An asset item without a ClipLouthID skips both searches, so items whose
                    // AuxTrackID is '' after RemoveAuxClip are never matched.
                    if (clipLouthId != "")
                    {
                        sqlQuery = "SELECT IpdBasedPlaylistItem.ID, IpdBasedPlaylistItem.Name, LsmPlaylistNum FROM IpdBasedPlaylistItem "
                            + "where (IpdBasedPlaylistItem.LsmSerialNum IS NULL OR IpdBasedPlaylistItem.LsmSerialNum =0) and "
                            + "IpdBasedPlaylistItem.AuxTrackID = @1 and IpdBasedPlaylistItem.SQLStatus = @2";


                        if (infraRemoteDB.Select(out sqldrReturnReader, sqlQuery, clipLouthId, (int)CIPRemoteConstants.SQLStatus.SQL_OFFLINE) == ReturnCode.OK)
                        {
                            if (sqldrReturnReader.Read())
                            {
                                rcReturncode.ReturnCode = ReturnCode.OK;
                                bFindClipInPlaylist = true;
                                sqldrReturnReader.GetInt32(0);
                                // GetString on a NULL Name would throw and end the method through
                                // the catch.
                                plName = sqldrReturnReader.GetString(1);
                                if (!sqldrReturnReader.IsDBNull(2))
                                {
                                    plNum = sqldrReturnReader.GetInt16(2);
                                }
                                rcReturncode.ReturnValue.Add(new Tuple<string, Object[]>("IPCLIPMANAGER_ERROR_CLIPINSERTEDINPLOFFLINE", new Object[] { clipName.Trim(), displayLsmKey, plName }));
                            }
                            sqldrReturnReader.Close();
                            sqldrReturnReader = null;
                        }
                        // The storage search runs only when the no-serial search found nothing, so
                        // at most one message is added.
                        if (bFindClipInPlaylist == false)
                        {

                            sqlQuery = "SELECT IpdBasedPlaylistItem.ID, IpdBasedPlaylistItem.Name, LsmPlaylistNum, Storage.NumUser FROM IpdBasedPlaylistItem, Storage "
                                + "where Storage.SerialNumber = IpdBasedPlaylistItem.LsmSerialNum AND IpdBasedPlaylistItem.AuxTrackID = @1 and IpdBasedPlaylistItem.SQLStatus = @2";

                            if (infraRemoteDB.Select(out sqldrReturnReader, sqlQuery, clipLouthId, (int)CIPRemoteConstants.SQLStatus.SQL_OFFLINE) == ReturnCode.OK)
                            {
                                if (sqldrReturnReader.Read())
                                {
                                    rcReturncode.ReturnCode = ReturnCode.OK;
                                    bFindClipInPlaylist = true;
                                    sqldrReturnReader.GetInt32(0);
                                    plName = sqldrReturnReader.GetString(1);
                                    if (!sqldrReturnReader.IsDBNull(2))
                                    {
                                        plNum = sqldrReturnReader.GetInt16(2);
                                    }
                                    driveNum = sqldrReturnReader.GetByte(3);
                                    // Example: LsmPlaylistNum 12 on a storage with NumUser 3 gives
                                    // the location '12/03'.
                                    rcReturncode.ReturnValue.Add(new Tuple<string, Object[]>("IPCLIPMANAGER_ERROR_CLIPINSERTEDINPL", new Object[] { clipName.Trim(), displayLsmKey, string.Format("{0}/{1:D2}", plNum, driveNum) }));
                                }
                                sqldrReturnReader.Close();
                                sqldrReturnReader = null;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturncode;
        }

        /// <summary>
        /// Reports whether an online asset item of type _CheckXTType, or any light copy of it
        /// (SourceAssetItemID pointing at it with IsLight true), is used by a playlist item that is
        /// not SQL_DELETED. With _CheckInPlaylistOffline, items with no serial or serial 0 are
        /// searched; otherwise items joined to a Storage by serial. Only the first row becomes a
        /// message, and no row gives OK with an empty list.
        /// </summary>
        public ReturnCodeGeneric<List<Tuple<String, Object[]>>> CheckClipInPlaylist(int _AssetItemID, Boolean _CheckInPlaylistOffline, string _displayLsmKey, string _virtualDisplayLsmKey, CIPRemoteConstants.AssetItemType _CheckXTType, DALsmIDMode _lsmIDMODE)
        {
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqldrReturnReader = null;
            ReturnCodeGeneric<List<Tuple<String, Object[]>>> rcReturncode = new ReturnCodeGeneric<List<Tuple<string, object[]>>>(new List<Tuple<string, Object[]>>());

            try
            {
                string plName = "";
                short plNum = 0;
                byte driveNum = 0;
                string sqlQuery = "";
                string clipName = "";
                string displayLsmKey = string.Empty;
                string plTapeName = string.Empty;
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckClipInPlaylist", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    if (_CheckInPlaylistOffline)
                    {
                        // GROUP BY over every selected column collapses repeats that come from
                        // several elements of the same item using the clip.
                        sqlQuery = "SELECT IpdBasedPlaylistItem.ID, IpdBasedPlaylistItem.Name, LsmPlaylistNum, Storage.Name, AssetItem.DisplayLsmKey, Asset.VirtualDisplayLsmKey, AssetItem.Name, Storage.NumUser"
                        + " FROM AssetItem, IpdBasedPlaylistElem, IpdBasedPlaylistItem, Storage, Asset"
                        + " WHERE AssetItem.ID = IpdBasedPlaylistElem.AssetItemID AND IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID"
                        + " AND IpdBasedPlaylistItem.SQLStatus != @4 "
                        + " AND(IpdBasedPlaylistItem.LsmSerialNum IS NULL OR IpdBasedPlaylistItem.LsmSerialNum=0)"
                        + " AND (AssetItem.ID=@1 OR AssetItem.ID IN (SELECT ID FROM AssetItem ai2 WHERE ai2.SourceAssetItemID = @1 AND ai2.IsLight = 'True'))"
                        + " AND AssetItem.Type= @2 "
                        + " AND AssetItem.Status=@3 AND AssetItem.AssetID=Asset.ID"
                        + " GROUP BY IpdBasedPlaylistItem.ID, IpdBasedPlaylistItem.Name, LsmPlaylistNum, Storage.Name, AssetItem.DisplayLsmKey, Asset.VirtualDisplayLsmKey, AssetItem.Name, Storage.NumUser";
                               

                    }
                    else
                    {
                        sqlQuery = "SELECT IpdBasedPlaylistItem.ID, IpdBasedPlaylistItem.Name, LsmPlaylistNum, Storage.Name, AssetItem.DisplayLsmKey, Asset.VirtualDisplayLsmKey, AssetItem.Name, Storage.NumUser"
                            + " FROM AssetItem, IpdBasedPlaylistElem, IpdBasedPlaylistItem, Storage, Asset"
                            + " WHERE AssetItem.ID = IpdBasedPlaylistElem.AssetItemID AND IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID "
                            + " AND IpdBasedPlaylistItem.SQLStatus != @4"
                            + " AND Storage.SerialNumber = IpdBasedPlaylistItem.LsmSerialNum"
                            + " AND (AssetItem.ID=@1 OR AssetItem.ID IN (SELECT ID FROM AssetItem ai2 WHERE ai2.SourceAssetItemID = @1 AND ai2.IsLight = 'True'))"
                            + " AND AssetItem.Type= @2"
                            + " AND AssetItem.Status=@3 AND AssetItem.AssetID=Asset.ID"
                            + " GROUP BY IpdBasedPlaylistItem.ID, IpdBasedPlaylistItem.Name, LsmPlaylistNum,Storage.Name, AssetItem.DisplayLsmKey, Asset.VirtualDisplayLsmKey, AssetItem.Name, Storage.NumUser";
                    }

                    // @1 is the asset item ID (used twice in the text), @2 the type as a byte, @3
                    // the online status, and @4 the excluded deleted status.
                    if (infraRemoteDB.Select(out sqldrReturnReader, sqlQuery, _AssetItemID, (Byte)_CheckXTType, (int)CIPRemoteConstants.Enum_AssetItemStatus.Online, (int)CIPRemoteConstants.SQLStatus.SQL_DELETED) == ReturnCode.OK)
                    {
                        if (sqldrReturnReader.Read())
                        {
                            rcReturncode.ReturnCode = ReturnCode.OK;
                            sqldrReturnReader.GetInt32(0);
                            plName = sqldrReturnReader.GetString(1);
                            if (!sqldrReturnReader.IsDBNull(2))
                            {
                                plNum = sqldrReturnReader.GetInt16(2);
                            }
                            // Storage.Name is read with GetString and no NULL check, so a NULL
                            // would throw into the catch.
                            plTapeName = sqldrReturnReader.GetString(3);

                            // Display key choice: if either caller key is missing, the row
                            // supplies it, VirtualDisplayLsmKey (column 5) in LSM mode and
                            // DisplayLsmKey (column 4) otherwise. If both are given, the caller's
                            // virtual key is used in LSM mode and the plain key otherwise.
                            if (string.IsNullOrEmpty(_displayLsmKey) || string.IsNullOrEmpty(_virtualDisplayLsmKey))
                            {
                                if (_lsmIDMODE == DALsmIDMode.LSM)
                                {
                                    if (!sqldrReturnReader.IsDBNull(5))
                                    {
                                        displayLsmKey = sqldrReturnReader.GetString(5);
                                    }
                                }
                                else
                                {
                                    if (!sqldrReturnReader.IsDBNull(4))
                                    {
                                        displayLsmKey = sqldrReturnReader.GetString(4);
                                    }
                                }
                            }
                            else
                            {
                                if (_lsmIDMODE == DALsmIDMode.LSM)
                                {
                                    displayLsmKey = _virtualDisplayLsmKey;
                                }
                                else
                                {
                                    displayLsmKey = _displayLsmKey;
                                }
                            }

                            if (!sqldrReturnReader.IsDBNull(6))
                            {
                                clipName = sqldrReturnReader.GetString(6);
                            }
                            if (!sqldrReturnReader.IsDBNull(7))
                            {
                                driveNum = sqldrReturnReader.GetByte(7);
                            }

                            // Message keys: the online search gives
                            // IPCLIPMANAGER_ERROR_CLIPINSERTEDINPL for clips and
                            // IPCLIPMANAGER_ERROR_FILEINSERTEDINPL for other types, with a
                            // 'number/drive' location such as '7/02'. The offline search gives
                            // IPCLIPMANAGER_ERROR_CLIPINSERTEDINPLOFFLINE with the playlist name.
                            if (!_CheckInPlaylistOffline)
                            {
                                if (_CheckXTType == CIPRemoteConstants.AssetItemType.CLIP)
                                {
                                    rcReturncode.ReturnValue.Add(new Tuple<string, Object[]>("IPCLIPMANAGER_ERROR_CLIPINSERTEDINPL", new Object[] { clipName.Trim(), displayLsmKey, string.Format("{0}/{1:D2}", plNum, driveNum) }));
                                }
                                else
                                {
                                    rcReturncode.ReturnValue.Add(new Tuple<string, Object[]>("IPCLIPMANAGER_ERROR_FILEINSERTEDINPL", new Object[] { clipName.Trim(), displayLsmKey, string.Format("{0}/{1:D2}", plNum, driveNum) }));
                                }
                            }
                            else
                            {
                                rcReturncode.ReturnValue.Add(new Tuple<string, Object[]>("IPCLIPMANAGER_ERROR_CLIPINSERTEDINPLOFFLINE", new Object[] { clipName.Trim(), displayLsmKey, plName }));
                            }

                        }
                        else
                        {
                            rcReturncode.ReturnCode = ReturnCode.OK;
                        }
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturncode;

        }

        /// <summary>
        /// Writes the item's NbOutputAudio, the column GetNbAudioOutput reads back. The Update
        /// result is returned whole; no connection or an exception keeps the value -1.
        /// </summary>
        public ReturnCodeGeneric<int> SetNbAudioOutput(int _PlaylistItemID, short _NbAudioOutput)
        {
            ReturnCodeGeneric<int> rcReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            IInfraRemoteDb infraRemoteDB = null;
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetNbAudioOutput", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlQuery = "Update IpdBasedPlaylistItem set NbOutputAudio = @1 where ID = @2";
                    rcReturnCode = infraRemoteDB.Update(sqlQuery, _NbAudioOutput, _PlaylistItemID);
                }
                else
                {
                    rcReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rcReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcReturnCode;
        }

        /// <summary>
        /// Reads NbOutputAudio through Scalar&lt;short&gt;. Without a connection, the value stays 0
        /// with the constructor's default code.
        /// </summary>
        public ReturnCodeGeneric<short> GetNbAudioOutput(int _PlaylistItemID)
        {
            ReturnCodeGeneric<short> rcReturnCode = new ReturnCodeGeneric<short>((short)0);
            IInfraRemoteDb infraRemoteDB = null;
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNbAudioOutput", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlQuery = "SELECT NbOutputAudio FROM IpdBasedPlaylistItem WHERE ID = @1";
                    rcReturnCode = infraRemoteDB.Scalar<short>(sqlQuery, _PlaylistItemID);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcReturnCode;
        }

        /// <summary>
        /// Physicaly delete all the playlist whit the specified XT serialNumber, except the listed playlist numbers
        /// </summary>
        /// <param name="_serialNumber">xt serial number</param>
        /// <param name="_exeptPlaylists">list of playlist that will not be deleted</param>
        public ReturnCode PhysicalDeleteAllPlaylist(UInt32 _serialNumber, List<ushort> _exeptPlaylists)
        {
            // Deletes every item on an LSM serial except those whose LsmPlaylistNum is listed,
            // using one transaction for the ID query and for each PhysicalDeletePlaylist call.
            // Items with a NULL LsmPlaylistNum are deleted too. A failing item does not stop the
            // loop: the remaining items are still attempted and the last failing code becomes the
            // result. If the ID query fails, nothing is deleted and its code is returned.
            string strQuery = string.Empty;
            SqlDataReader sqldrReader = null;

            PrivateDBTransaction DBTransaction = null;

            ReturnCode rcReturnCode = ReturnCode.NOT_OK;
            List<int> lsPlaylistItemID = new List<int>();

            try
            {
                DBTransaction = DAFactory.Instance.CreateIDADBTransaction("PhysicalDeletePlaylist") as PrivateDBTransaction;

            
                if (_exeptPlaylists.Count == 0)
                {
                  strQuery = "SELECT ID FROM IpdBasedPlaylistItem WHERE LsmSerialnum=@1";
                }
                else
                {
                  // Example: exceptions [3, 7] give 'LsmPlaylistNum Not IN(3, 7)'. The IS NULL
                  // test is needed because NOT IN never matches a NULL.
                  strQuery = "SELECT ID FROM IpdBasedPlaylistItem WHERE LsmSerialnum=@1 AND ( LsmPlaylistNum IS NULL OR LsmPlaylistNum Not IN(" + String.Join(", ", _exeptPlaylists) + "))";
                }
                rcReturnCode = (DBTransaction as PrivateDBTransaction).IPRemoteDB.Select(out sqldrReader, strQuery, _serialNumber);
 
                if (rcReturnCode == ReturnCode.OK)
                {
                    while (sqldrReader.Read())
                    {
                        lsPlaylistItemID.Add(sqldrReader.GetInt32(0));
                    }
                }
                // The reader is closed before the deletes, which run on the same IPRemoteDB
                // object.
                if(sqldrReader != null)
				{
					sqldrReader.Close();
					sqldrReader = null;
				}

                // delete playlists AND datas linked
                if (rcReturnCode)
                {
                    // Reset to OK, so a serial with no items, or a run without failures, returns
                    // OK.
                    rcReturnCode = ReturnCode.OK;
                    for (int i = 0; i < lsPlaylistItemID.Count; i++)
                    {
                        ReturnCode rcQueryResult = PhysicalDeletePlaylist(DBTransaction, lsPlaylistItemID[i]);

                        if (rcQueryResult == false)
                        {
                            rcReturnCode = rcQueryResult;
                        }
                    }
                    
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }
                    
                    if (DBTransaction != null)
                    {
                        DBTransaction.Dispose();
                        DBTransaction = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rcReturnCode;
        }

        /// <summary>
        /// Returns the highest AudioType below AUDIOTYPE_CORRUPTED among all asset items of the
        /// assets used by the item's elements. When no such asset item exists, MAX returns NULL and
        /// the result is OK with the value still AUDIOTYPE_CORRUPTED, the same value used on
        /// failure, so only the code tells them apart. The value is taken only when it comes back
        /// as a byte.
        /// </summary>
        public ReturnCodeGeneric<DAIpDirectorAudioType> GetPlaylistMaxAudioType(int _playlistItemID)
        {
            ReturnCodeGeneric<DAIpDirectorAudioType> rcReturnCode = new ReturnCodeGeneric<DAIpDirectorAudioType>(ReturnCode.NOT_OK, DAIpDirectorAudioType.AUDIOTYPE_CORRUPTED);
            string sqlCommand = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            Object result = null;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistMaxAudioType", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The corrupted type's number is written into the text, so every type with a
                    // higher number is excluded as well.
                    sqlCommand = "SELECT Max(AudioType) FROM assetitem WHERE assetid IN(SELECT AssetId FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID=@1) AND AudioType<" + (int)DAIpDirectorAudioType.AUDIOTYPE_CORRUPTED;

                    if (infraRemoteDB.Scalar(out result, sqlCommand.ToString(), _playlistItemID))
                    {
                        if (result != null && result != DBNull.Value && result is Byte)
                        {
                            rcReturnCode.ReturnValue = (DAIpDirectorAudioType)((byte)result);
                        }
                        rcReturnCode.ReturnCode = ReturnCode.OK;
                    }
                }
                else
                {
                    rcReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rcReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rcReturnCode;
        }

        /// <summary>
        /// Check on the base if a playlist exist with this id and this xt serialNumber
        /// </summary>
        /// <param name="_playlistNum">the playlist ID</param>
        /// <param name="_lsmNum">the xt seriaNumber</param>
        /// <returns>true if exist</returns>
        public bool ExistPlaylistNum(int _playlistNum, uint _lsmNum)
        {
            // Tells whether the playlist number is taken on the serial, either by a SQL_OFFLINE
            // playlist item or, failing that, by a SQL_OFFLINE TimeLine row with that
            // LsmTimeLineNum. Items and timelines therefore share one number space here. Number 0
            // is answered false without a query.
            bool blResult = false;
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;
            Object tampon = null;

            try
            {
                if (_playlistNum != 0)
                {
                    infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ExistPLaylistNum", m_LogType);
                    if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        strQuery = "Select count(0) from ipdBasedPlaylistItem where LsmSerialNum = @1 AND LsmPlaylistNum = @2 and SQLStatus = @3";

                        rcReturnCode = infraRemoteDB.Scalar(out tampon, strQuery, _lsmNum, _playlistNum, (Byte)CIPRemoteConstants.SQLStatus.SQL_OFFLINE);

                        if (rcReturnCode == ReturnCode.OK)
                        {
                            if (tampon != DBNull.Value && tampon != null && tampon is int)
                            {
                                if ((int)tampon > 0)
                                {
                                    blResult = true;
                                }
                            }
                        }
                        if (blResult == false)
                        {
                            strQuery = "Select count(0) from TimeLine where LsmSerialNum = @1 AND LsmTimeLineNum = @2 and SQLStatus = @3";
                            rcReturnCode = infraRemoteDB.Scalar(out tampon, strQuery, _lsmNum, _playlistNum, (Byte)CIPRemoteConstants.SQLStatus.SQL_OFFLINE);

                            if (rcReturnCode == ReturnCode.OK)
                            {
                                if (tampon != DBNull.Value && tampon != null && tampon is int)
                                {
                                    if ((int)tampon > 0)
                                    {
                                        blResult = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return blResult;
        }

        /// <summary>
        /// Get the original guid of playlisst
        /// </summary>
        /// <param name="_playlistItemID">playlist item identifier</param>
        /// <returns></returns>
        public Guid GetOriginalGuidForPlaylistItemID(int _playlistItemID)
        {
            // Returns the item's OriginalPlGuid, or Guid.Empty when the column is NULL (SetVarID
            // sets it so), the item is missing, or anything fails. The loop keeps the last
            // non-null value read.
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;
            SqlDataReader sqldrReturnReader = null;
            Guid currentPlaylistGuid = Guid.Empty;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetOriginalGuidForPlaylistItemID", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strQuery = "SELECT OriginalPlGuid From IpdBasedPLaylistItem where ID=@1";

                    rcReturnCode = infraRemoteDB.Select(out sqldrReturnReader, strQuery, _playlistItemID);

                    if (rcReturnCode == ReturnCode.OK)
                    {
                        while (sqldrReturnReader.Read())
                        {
                            if (!sqldrReturnReader.IsDBNull(0))
                            {
                                currentPlaylistGuid = sqldrReturnReader.GetGuid(0);
                            }
                        }

                        if (sqldrReturnReader != null)
                        {
                            sqldrReturnReader.Close();
                            sqldrReturnReader = null;
                        }

                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return currentPlaylistGuid;
        }

        /// <summary>
        /// Get FillKey Type of the playlist item
        /// </summary>
        /// <param name="_plItemID">Playlist Item ID</param>
        /// <returns>CIPRemoteConstants.FillAndKeyType</returns>
        public CIPRemoteConstants.FillAndKeyType GetPlFKType(int _plItemID)
        {
            // Returns the FillKeyType of the playlist that owns the item, cast from its stored
            // byte. Simple is the answer for a NULL type, a missing item, no connection or an
            // error.
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;
            SqlDataReader sqldrReturnReader = null;
            CIPRemoteConstants.FillAndKeyType plType = CIPRemoteConstants.FillAndKeyType.Simple;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlFKType", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strQuery = "SELECT FillKeyType from IpdBasedPlaylist where ID in (select IPdBasedPlaylistID from IpdBasedPLaylistItem where ID = @1)";

                    rcReturnCode = infraRemoteDB.Select(out sqldrReturnReader, strQuery, _plItemID);

                    if (rcReturnCode == ReturnCode.OK)
                    {
                        while (sqldrReturnReader.Read())
                        {
                            if (!sqldrReturnReader.IsDBNull(0))
                            {
                                plType = (CIPRemoteConstants.FillAndKeyType)sqldrReturnReader.GetByte(0);
                            }
                        }

                        if (sqldrReturnReader != null)
                        {
                            sqldrReturnReader.Close();
                            sqldrReturnReader = null;
                        }

                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReturnReader != null)
                    {
                        sqldrReturnReader.Close();
                        sqldrReturnReader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return plType;
        }

        /// <summary>
        /// Maps each listed item's Guid to its LsmSerialNum, using 0 for a NULL serial. Rows with a
        /// NULL Guid are skipped, and when items share a Guid the first row read keeps its serial.
        /// An empty list returns an empty map without a query; the IDs are embedded as comma-joined
        /// text.
        /// </summary>
        public Dictionary<Guid, UInt32> GetSNAndGuidOfPlList(List<int> _plItemsIds)
        {
            string query = string.Empty;
            IInfraRemoteDb infraRemoteDb = null;
            SqlDataReader sqldrReader = null;

            Dictionary<Guid, UInt32> dic_serialNumToGuid = new Dictionary<Guid,uint>();
            try
            {
                if (_plItemsIds.Count > 0)
                {
                    query = "SELECT LsmSerialNum,Guid FROM IpdBasedPlaylistItem WHERE ID IN (" + String.Join(",", _plItemsIds) + ")";
                    infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSNAndGuidOfPlList", m_LogType);
                    if (infraRemoteDb.Select(out sqldrReader, query) == true)
                    {
                        List<int> lsSerialNumbers = new List<int>();
                       
                        while (sqldrReader.Read())
                        {
                          
                            // The keys of dic_serialNumToGuid are Guids and its values are serial
                            // numbers.
                            if (!sqldrReader.IsDBNull(1) && !dic_serialNumToGuid.ContainsKey(sqldrReader.GetGuid(1)) )
                            { 
                                UInt32 sn = 0;
                                if (!sqldrReader.IsDBNull(0))
                                {
                                    sn = (UInt32)sqldrReader.GetInt32(0);
                                }
                                dic_serialNumToGuid.Add(sqldrReader.GetGuid(1), sn);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqldrReader != null)
                    {
                        sqldrReader.Close();
                        sqldrReader = null;
                    }

                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return dic_serialNumToGuid;
        }

        /// <summary>
        /// Returns the other items whose playlist carries this FillKeyGuid, excluding _curPLItemID,
        /// in any SQLStatus. No match gives the query's code with a null value rather than an empty
        /// list.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistItem>> GetPlaylistItemByFillAndKeyGuid(Guid _FillKeyGuid, int _curPLItemID)
        {
            IDAPrivateIpdBasedPlaylistItem _RefPlItem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistItem();
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistItem>> rcResult = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistItem>>(ReturnCode.NOT_OK, null);
            
            try
            {
                string sqlQuery = "SELECT * FROM IpdBasedPlaylistItem WHERE ID <> @2 and (ipdBasedPlaylistID in (select ID from IpdBasedPlaylist where FillKeyGuid=@1))";
                ReturnCodeGeneric<List<IDAIpdBasedPlaylistItem>> rcTableResult = _RefPlItem.SelectFromDB(sqlQuery, new object[] { _FillKeyGuid, _curPLItemID }, false);

                rcResult.ReturnCode = ( ReturnCode ) rcTableResult;
                if ((bool)rcTableResult == true && rcTableResult.ReturnValue.Count > 0)
                {
                    rcResult.ReturnValue = rcTableResult.ReturnValue;
                }
            }
            catch (Exception e)
            {
                rcResult.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                FactoryPrivate.Instance.Destroy(_RefPlItem);
            }
            return rcResult;
        }
        /// <summary>
        /// Returns true if the playlist contains a train
        /// </summary>
        /// <param name="_plId"></param>
        /// <returns></returns>
        public bool ContainsTrain(int _plId)
        {
            // Counts the item's elements with IsTrain = 1 whose TypeBorneIn is ATOMIC_LOCAL_IN or
            // whose TypeBorneOut is ATOMIC_LOCAL_OUT, and answers true for a count above 0. Train
            // elements with other borne types are not counted, and any failure answers false.
            string strQuery = string.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCode rcReturnCode = ReturnCode.NOT_OK;
            Object tampon = null;
            bool blResult = false;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("functionName", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strQuery = "SELECT count(*) from IpdBasedPLaylistElem where IsTrain=1 and (TypeBorneIn = @2 or TypeBorneOut = @3) and IpdBasedPlaylistItemID=@1";

                    rcReturnCode = infraRemoteDB.Scalar(out tampon, strQuery, _plId, CIPRemoteConstants.ElemPlsTypeBorneIn.ATOMIC_LOCAL_IN, CIPRemoteConstants.ElemPlsTypeBorneOut.ATOMIC_LOCAL_OUT);

                    if (rcReturnCode == ReturnCode.OK)
                    {
                        if (tampon != null && tampon is int)
                        {
                            blResult = ((int)tampon > 0);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return blResult;
        }
        
        #endregion

        #region ... struct
        /// <summary>
        /// Pair used by GetPlaylistWithThisVarID to hold an item ID with its serial while sorting
        /// by the caller's serial list.
        /// </summary>
        private struct PlaylistIdAndSerialNum
        {
            public int ID;
            public UInt32 SerialNum;

            /// <summary>
            /// Rows with a NULL serial get 0 through this constructor, so a 0 in the caller's
            /// serial list places them in the first pass.
            /// </summary>
            public PlaylistIdAndSerialNum(int _ID)
                : this(_ID, 0)
            {
                
            }

            public PlaylistIdAndSerialNum(int _ID, UInt32 _SerialNum)
            {
                ID = _ID;
                SerialNum = _SerialNum;
            }
        }


#endregion
    }
}
