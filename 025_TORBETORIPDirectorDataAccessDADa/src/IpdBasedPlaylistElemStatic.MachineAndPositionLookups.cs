/*
 * Reads playlist element data from the database: video in/out values, element ids and Guids, asset
 * item ids and Guids, element numbers, and the element found at a given position in a playlist.
 * Every method follows the same pattern. It obtains an IInfraRemoteDb from InfraFactoryDataAccess,
 * runs one parameterized query only when Status is CONNECTED, and wraps the value in a
 * ReturnCodeGeneric that stays NOT_OK until the query succeeds. Exceptions are logged through
 * m_LogType and turned into a NOT_OK result rather than rethrown. Each call opens and destroys its
 * own connection and closes any reader first, so no connection is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic, IDAIpdBasedPlaylistElemStatic // internal class
    {
        #region Public methods

        /// <summary>
        /// Retrieve the borne in and borne out from an element Id
        /// </summary>
        /// <param name="_Guid"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<uint?>> GetVideoBornes(Guid _Guid)
        {
            // Declared outside the try so the finally block can close it whether Select succeeded,
            // failed or threw.
            SqlDataReader dataReader = null;
            // The list holds the in value then the out value. A NULL in value is kept as a null
            // item when the out value is set; otherwise a NULL column is skipped. An empty list
            // with OK means no row matched the Guid.
            ReturnCodeGeneric<List<uint?>> retUint = new ReturnCodeGeneric<List<uint?>>(ReturnCode.NOT_OK, new List<uint?>(1));
            IInfraRemoteDb remoteDB = null;
            try
            {
                // The connection is created per call; when it is not CONNECTED the method falls
                // through and returns NOT_OK with an empty list.
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Guid is bound to @1; TOP 1 means at most one row is read below.
                    String strSQL = "SELECT TOP 1 VideoBorneIn, VideoBorneOut FROM IpdBasedPlaylistElem where Guid = @1";

                    // Select's return code is copied into the result, so a failed query leaves its
                    // code with no values and the reader is never read.
                    retUint.ReturnCode = remoteDB.Select(out dataReader, strSQL, _Guid);
                    // Tests the code copied into the wrapper on the line above.
                    if (retUint == ReturnCode.OK)
                    {
                        if (dataReader.Read())
                        {
                            // Worked cases: in = 100, out = 250 gives [100, 250]; in NULL, out =
                            // 250 gives [null, 250]; in = 100, out NULL gives [100]; both NULL
                            // gives [] with OK.
                            if (!dataReader.IsDBNull(0))
                            {
                                // The column is read as a signed Int32 and cast to uint before it
                                // is stored.
                                retUint.ReturnValue.Add((UInt32)dataReader.GetInt32(0));
                            }
                            else if (!dataReader.IsDBNull(1))
                            {
                                retUint.ReturnValue.Add(null);
                            }

                            if (!dataReader.IsDBNull(1))
                            {
                                retUint.ReturnValue.Add((UInt32)dataReader.GetInt32(1));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // A new result replaces the partly filled one, so a caller never sees values
                // collected before the exception.
                retUint = new ReturnCodeGeneric<List<uint?>>(ReturnCode.NOT_OK, new List<uint?>(0));

            }
            finally
            {
                // Closing the reader and destroying the connection sit in separate try blocks, so
                // a failure while closing the reader still lets the connection be destroyed; both
                // failures are only logged.
                try
                {
                    if (dataReader != null)
                    {
                        // The reader is closed before the connection that produced it is
                        // destroyed.
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }

                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            // Not connected or an exception gives NOT_OK with an empty list; a failed Select gives
            // its own code with an empty list; otherwise OK with zero to two items.
            return retUint;
        }

        /// <summary>
        /// Retrieve the Element ID corresponding to the PlaylistElemNum and to the playermachine ID specified
        /// </summary>
        /// <param name="_playerMachineID"></param>
        /// <param name="_playlistElemNum"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<Int32?> GetPlayListElemId(uint _playerMachineID, uint _playlistElemNum)
        {
            // NOT_OK with a null value is what comes back when the connection is not CONNECTED.
            ReturnCodeGeneric<Int32?> retInt32 = new ReturnCodeGeneric<Int32?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb remoteDB = null;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The inner query selects playlist items whose LsmSerialNum equals the player
                    // machine id; the outer one takes the id of one element with the given
                    // PlaylistElemNum among them. TOP 1 without ORDER BY returns just one of the
                    // matching rows.
                    String strSQL = "select TOP 1 id from IpdBasedPlaylistElem where PlaylistElemNum = @1 and IpdBasedPlaylistItemId in (select id from dbo.IpdBasedPlaylistItem where LsmSerialNum = @2)";

                    // Arguments bind in order, so _playlistElemNum goes to @1 and _playerMachineID
                    // to @2, the reverse of the parameter list. Scalar's code and value both
                    // replace the default.
                    retInt32 = remoteDB.Scalar<Int32?>(strSQL, _playlistElemNum, _playerMachineID);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retInt32 = new ReturnCodeGeneric<Int32?>(ReturnCode.NOT_OK, null);

            }
            finally
            {
                // Only the connection needs releasing here, because Scalar hands back no reader.
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retInt32;
        }


        /// <summary>
        /// Retrieve the Element GUID corresponding to the PlaylistElemNum and to the playermachine ID specified
        /// </summary>
        /// <param name="_playerMachineID"></param>
        /// <param name="_playlistElemNum"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<Guid?> GetPlayListElemGuid(uint _playerMachineID, uint _playlistElemNum)
        {
            // The failure value here is Guid.Empty rather than null, so callers should test the
            // return code before the value.
            ReturnCodeGeneric<Guid?> retGuid = new ReturnCodeGeneric<Guid?>(ReturnCode.NOT_OK, Guid.Empty);
            IInfraRemoteDb remoteDB = null;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    String strSQL = "select TOP 1 Guid from IpdBasedPlaylistElem where PlaylistElemNum = @1 and IpdBasedPlaylistItemId in (select id from dbo.IpdBasedPlaylistItem where LsmSerialNum = @2)";

                    // Same binding as GetPlayListElemId: _playlistElemNum to @1 and
                    // _playerMachineID to @2.
                    retGuid = remoteDB.Scalar<Guid?>(strSQL, _playlistElemNum, _playerMachineID);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retGuid = new ReturnCodeGeneric<Guid?>(ReturnCode.NOT_OK, Guid.Empty);

            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retGuid;
        }


        /// <summary>
        /// Retrieve the AssetItem ID corresponding to the PlaylistElemNum and to the playermachine ID specified
        /// </summary>
        /// <param name="_playerMachineID"></param>
        /// <param name="_playlistElemNum"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<Int32?> GetAssetItemIDByPlaylistElemNum(uint _playerMachineID, uint _playlistElemNum)
        {
            // The failure value is -1. It remains when the connection is not CONNECTED and is set
            // again after an exception; a completed Scalar replaces it.
            ReturnCodeGeneric<Int32?> retInt32 = new ReturnCodeGeneric<Int32?>(ReturnCode.NOT_OK, -1);
            IInfraRemoteDb remoteDB = null;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Same element filter as GetPlayListElemId, but reads the AssetItemID column.
                    String strSQL = "select TOP 1 AssetItemID from IpdBasedPlaylistElem where PlaylistElemNum = @1 and IpdBasedPlaylistItemId in (select id from dbo.IpdBasedPlaylistItem where LsmSerialNum = @2)";

                    retInt32 = remoteDB.Scalar<Int32?>(strSQL, _playlistElemNum, _playerMachineID);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retInt32 = new ReturnCodeGeneric<Int32?>(ReturnCode.NOT_OK, -1);

            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return retInt32;
        }

        /// <summary>
        /// Retrieve the plstElem Guid corresponding a the pos expressed and playlist specified. 
        /// First element of the returned value is the cliked element, the second one is the parent of this element
        /// </summary>
        /// <param name="_pos"></param>
        /// <param name="_playlistID"></param>
        /// <param name="IsOutOfBound"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<Tuple<Guid?, Guid>> GetPlaylistElemUniqueGuidByPos(int _pos, Guid _playlistID, ref bool IsOutOfBound, Boolean _isForComment)
        {
            // Receives column 2 of the query, IpdBasedPlaylistElem.IpdBasedPlaylistItemID, which
            // is then passed as the second argument of GetPreviousElemGuid.
            int assetItemID = 0;
            // ID of the row the scan stops on, passed as the first argument of
            // GetPreviousElemGuid.
            int id = 0;
            // Rows consumed. After the loop it is _pos + 1 when the row at index _pos was reached;
            // otherwise it equals the total row count.
            int cpt = 0;
            // Reset first, so the ref flag is false on every path that does not detect overflow,
            // including a negative position and exceptions.
            IsOutOfBound = false;

            // First element is the cliked element, second element is the parent Guid of this element
            Tuple<Guid?, Guid> TupleGuidToRet = null;
            SqlDataReader dataReader = null;
            IInfraRemoteDb remoteDB = null;
            ReturnCodeGeneric<Tuple<Guid?, Guid>> retTuple = new ReturnCodeGeneric<Tuple<Guid?, Guid>>(ReturnCode.NOT_OK, new Tuple<Guid?, Guid>(Guid.Empty, Guid.Empty));
            try
            {

                // A negative position means the root of the playlist: OK with two empty Guids, and
                // no connection is opened.
                if (_pos < 0)
                {
                    retTuple = new ReturnCodeGeneric<Tuple<Guid?, Guid>>(ReturnCode.OK, new Tuple<Guid?, Guid>(Guid.Empty, Guid.Empty));
                }
                else		// Not in the root of the playlist
                {
                    remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistElemGuidByPos", m_LogType);
                    if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        // Lists every element of the playlist except root folders, in [Left]
                        // order. NParentID subqueries fetch each row's parent ElemGuid and parent
                        // ElemType, and both come back NULL when no parent row exists.
                        String strSQL = "SELECT IpdBasedPlaylistElem.ElemGuid, (SELECT plElem2.ElemGuid FROM IpdBasedPlaylistElem plElem2 WHERE plElem2.ID = IpdBasedPlaylistElem.NParentID), IpdBasedPlaylistElem.IpdBasedPlaylistItemID, IpdBasedPlaylistElem.ID, IpdBasedPlaylistElem.ElemType, (SELECT plElem3.ElemType FROM IpdBasedPlaylistElem plElem3 WHERE plElem3.ID = IpdBasedPlaylistElem.NParentID) FROM IpdBasedPlaylistItem, IpdBasedPlaylistElem WHERE IpdBasedPlaylistItem.Guid = @1 AND IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID AND IpdBasedPlaylistElem.ElemType <> @2 ORDER BY IpdBasedPlaylistElem.[Left]";

                        // Holds the previous row's ElemGuid once the loop moves on.
                        Guid tempGuid = Guid.Empty;
                        Guid elemGuidToReturn = Guid.Empty;
                        Guid parentElemGuid = Guid.Empty;
                        Guid tempParentGuid = Guid.Empty;
                        // Holds the parent Guid of the previous row read; it is Guid.Empty until
                        // the second row.
                        Guid parentParentElemGuid = Guid.Empty;
                        CIPRemoteConstants.ElemPlsType ParentElemType = CIPRemoteConstants.ElemPlsType.ROOT_FOLDER;

                        // ROOT_FOLDER is bound to @2 as a byte, so root folders are left out and
                        // never count as positions.
                        if (remoteDB.Select(out dataReader, strSQL, _playlistID, (byte)(CIPRemoteConstants.ElemPlsType.ROOT_FOLDER)) == ReturnCode.OK)
                        {
                            while (dataReader.Read())
                            {
                                // The previous row's element and parent Guids are kept before the
                                // current row overwrites them; the comment-mode checks below
                                // compare against them.
                                tempGuid = elemGuidToReturn;
                                elemGuidToReturn = dataReader.GetGuid(0);
                                parentParentElemGuid = parentElemGuid;
                                parentElemGuid = !dataReader.IsDBNull(1) ? dataReader.GetGuid(1) : Guid.Empty;
                                assetItemID = dataReader.GetInt32(2);
                                id = dataReader.GetInt32(3);
                                // The element type is read and discarded.
                                dataReader.GetByte(4);
                                // A NULL parent type becomes enum value 0.
                                ParentElemType = !dataReader.IsDBNull(5) ? (CIPRemoteConstants.ElemPlsType)(dataReader.GetByte(5)) : (CIPRemoteConstants.ElemPlsType)(0);

                                // cpt is compared before it is incremented, so the loop stops on
                                // the row at index _pos. Example: _pos = 2 reads rows 0, 1 and 2
                                // and leaves cpt = 3.
                                if (cpt++ >= _pos)
                                {
                                    break;
                                }
                            }
                            // Read is the left operand, so it always runs and consumes one more
                            // row. Overflow is flagged only when rows ran out first. With 3 rows
                            // and _pos = 5, cpt ends at 3 and 3 <= 5, so IsOutOfBound is set and
                            // the last row's Guid and parent are returned. With no rows, cpt is 0
                            // and any _pos >= 0 is out of bound, which returns two empty Guids.
                            if (!dataReader.Read() && cpt <= _pos)
                            {
                                IsOutOfBound = true;
                            }
                            else
                            {
                                // Receives the stop row's ID and the value read from column 2,
                                // with both flags false; its result decides which Guid is
                                // reported.
                                Guid ParentGuidForMove = DAStatic.Instance.IpdBasedPlaylistElemStatic.GetPreviousElemGuid(id, assetItemID,false,false);
                                // The Guid from GetPreviousElemGuid is reported in three cases: it
                                // differs from the row's parent, the row has no parent, or, in
                                // comment mode, the previous row had no parent but this one does.
                                // Otherwise the element Guid is cleared.
                                if((ParentGuidForMove != parentElemGuid) || (parentElemGuid == Guid.Empty) || (_isForComment && (parentParentElemGuid == Guid.Empty) && (parentElemGuid != Guid.Empty)))
                                {
                                    elemGuidToReturn = ParentGuidForMove;
                                    if ((tempParentGuid != parentElemGuid) && (parentElemGuid == Guid.Empty) && (_isForComment == false))
                                    {
                                        parentElemGuid = tempParentGuid;
                                    }
                                    // In comment mode, a row that follows a parentless row and
                                    // whose parent is not a COMMENT_ELEM reports the previous
                                    // row's Guid with an empty parent, overriding the assignment
                                    // above.
                                    if (_isForComment && parentParentElemGuid == Guid.Empty && parentElemGuid != Guid.Empty && ParentElemType != CIPRemoteConstants.ElemPlsType.COMMENT_ELEM)
                                    {
                                        elemGuidToReturn = tempGuid;
                                        parentElemGuid = Guid.Empty;
                                    }
                                }
                                else
                                {
                                    // Reached when GetPreviousElemGuid returns the row's own
                                    // non-empty parent outside the comment case. Only the parent
                                    // Guid is then reported.
                                    elemGuidToReturn = Guid.Empty;
                                }
                            }
                            // OK is set whether or not the position was out of bound; only the ref
                            // flag tells the two apart. A failed Select skips this line and leaves
                            // NOT_OK with two empty Guids.
                            retTuple = new ReturnCodeGeneric<Tuple<Guid?, Guid>>(ReturnCode.OK, new Tuple<Guid?, Guid>(elemGuidToReturn, parentElemGuid));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retTuple = new ReturnCodeGeneric<Tuple<Guid?, Guid>>(ReturnCode.NOT_OK, new Tuple<Guid?, Guid>(Guid.Empty, Guid.Empty));

            }
            finally
            {
                try
                {
                    // The reader is closed before the connection that produced it is destroyed.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retTuple;
        }

        /// <summary>
        /// Retrieve the plstElem Guid corresponding a the pos expressed and playlist specified
        /// </summary>
        /// <param name="_pos"></param>
        /// <param name="_playlistID"></param>
        /// <param name="IsOutOfBound"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<Guid> GetPlaylistElemUniqueGuidByPosForMove(int _pos, Guid _playlistID, Guid _playlistElemToMove, ref bool IsOutOfBound)
        {
            int cpt = 0;
            IsOutOfBound = false;
            SqlDataReader dataReader = null;
            IInfraRemoteDb remoteDB = null;
            ReturnCodeGeneric<Guid> retGuid = new ReturnCodeGeneric<Guid>(ReturnCode.NOT_OK, Guid.Empty);
            try
            {
                // A negative position again means the root: OK with Guid.Empty and no query.
                if (_pos < 0)
                {
                    retGuid = new ReturnCodeGeneric<Guid>(ReturnCode.OK, Guid.Empty);
                }
                else if (_pos >= 0)			// Not in the root of the playlist
                {
                    remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistElemGuidByPos", m_LogType);
                    if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        // In fact we have to take only the leaves, and not the folnder between root folder and elements, else the
                        // ordering occurs as soon as you try a move of an element inside a folder
                        String strSQL =
                              " SELECT IpdBasedPlaylistElem.ElemGuid "
                            + " FROM IpdBasedPlaylistItem, IpdBasedPlaylistElem "
                            + " WHERE IpdBasedPlaylistItem.Guid = @1 "
                            + " AND IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID "
                            + " AND IpdBasedPlaylistElem.Guid != @3 "
                            + " AND ElemType <> @2 "
                            + " ORDER BY IpdBasedPlaylistElem.[Left] ";
                        // Arguments bind in order: the playlist Guid to @1, the ROOT_FOLDER type
                        // to @2 and the element being moved to @3. The moved element is matched on
                        // the Guid column and left out, so positions after it shift down by one.
                        // The result column read is ElemGuid.
                        if (remoteDB.Select(out dataReader, strSQL, _playlistID, (byte)CIPRemoteConstants.ElemPlsType.ROOT_FOLDER, _playlistElemToMove) == ReturnCode.OK)
                        {
                            Guid elemGuidToReturn = Guid.Empty;
                            while (dataReader.Read())
                            {
                                elemGuidToReturn = dataReader.GetGuid(0);
                                // Stops on the row at index _pos, because cpt is compared before
                                // it is incremented. Example: _pos = 2 reads rows 0 to 2 and
                                // leaves cpt = 3.
                                if (cpt++ == _pos)
                                {
                                    break;
                                }
                            }
                            // This test uses cpt < _pos, not <= as in
                            // GetPlaylistElemUniqueGuidByPos. With 3 rows, _pos = 3 ends with cpt
                            // = 3, is not flagged and returns the last row's Guid, while _pos = 5
                            // is flagged. An empty list with _pos = 0 returns Guid.Empty without
                            // the flag.
                            if (!dataReader.Read() && cpt < _pos)
                            {
                                IsOutOfBound = true;
                            }

                            // OK even when out of bound, carrying the last Guid read, or
                            // Guid.Empty if there were no rows.
                            retGuid = new ReturnCodeGeneric<Guid>(ReturnCode.OK, elemGuidToReturn);
                        }
                    }
                }
                else
                {
                    retGuid = new ReturnCodeGeneric<Guid>(ReturnCode.OK, Guid.Empty);
                    IsOutOfBound = true;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retGuid = new ReturnCodeGeneric<Guid>(ReturnCode.NOT_OK, Guid.Empty);

            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return retGuid;
        }
        #endregion

        /// <summary>
        /// Returns the ID of one element chosen by element number, playlist number and serial
        /// number, restricted to playlist items whose SQLStatus is BROWSABLE. Gives NOT_OK with
        /// null when not connected or after an exception.
        /// </summary>
        public ReturnCodeGeneric<Int32?> GetPlayListId(int _LsmElemPlsNum, byte _PlstNum, uint _LsmSerialNumber)
        {
            ReturnCodeGeneric<Int32?> retInt32 = new ReturnCodeGeneric<Int32?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb remoteDB = null;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The join ties each element to its playlist item, so the playlist number,
                    // serial number and status filters apply to the item row.
                    String strSQL = "Select TOP 1 IpdBasedPlaylistElem.ID from IpdBasedPlaylistElem, IpdBasedPlaylistItem " +
                                    "where IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID " +
                                    " and IpdBasedPlaylistElem.PlaylistElemNum = @1 " +
                                    "AND IpdBasedPlaylistItem.LsmPlaylistNum = @2 and IpdBasedPlaylistItem.LsmSerialNum = @3 " +
                                    "AND IpdBasedPlaylistItem.SQLStatus = @4";

                    // Arguments bind in order to @1 to @4; the status is passed as a byte.
                    retInt32 = remoteDB.Scalar<Int32?>(strSQL, _LsmElemPlsNum, _PlstNum, _LsmSerialNumber, (byte)CIPRemoteConstants.SQLStatus.BROWSABLE);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retInt32 = new ReturnCodeGeneric<Int32?>(ReturnCode.NOT_OK, null);

            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return retInt32;
        }

        /// <summary>
        /// Reads the AssetItemID of the element whose ID matches; code and value come straight from
        /// Scalar when connected.
        /// </summary>
        public ReturnCodeGeneric<Int32?> GetAssetItemIdById(Int32 _PlaylistElemID)
        {
            ReturnCodeGeneric<Int32?> retInt32 = new ReturnCodeGeneric<Int32?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb remoteDB = null;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    String strSQL = "Select TOP 1 AssetItemID from IpdBasedPlaylistElem where ID = @1";

                    retInt32 = remoteDB.Scalar<Int32?>(strSQL, _PlaylistElemID);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retInt32 = new ReturnCodeGeneric<Int32?>(ReturnCode.NOT_OK, null);

            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return retInt32;
        }

        /// <summary>
        /// Reads the Guid of an AssetItem row by its ID.
        /// </summary>
        public ReturnCodeGeneric<Guid?> GetAssetItemGuidById(Int32 _AssetItemID)
        {
            // The value is null when not connected but Guid.Empty after an exception, so only the
            // return code signals failure consistently.
            ReturnCodeGeneric<Guid?> retGuid = new ReturnCodeGeneric<Guid?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb remoteDB = null;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemGuidById", m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    String strSQL = "SELECT Guid FROM AssetItem WHERE ID = @1";

                    retGuid = remoteDB.Scalar<Guid?>(strSQL, _AssetItemID);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retGuid = new ReturnCodeGeneric<Guid?>(ReturnCode.NOT_OK, Guid.Empty);

            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return retGuid;
        }

        /// <summary>
        /// Matches the element's Guid column, whereas GetPlaylistElemNumByElemGuid below matches
        /// ElemGuid.
        /// </summary>
        public ReturnCodeGeneric<Int32?> GetAssetItemIdByGuid(Guid _PlaylistElemGuid)
        {
            ReturnCodeGeneric<Int32?> retInt32 = new ReturnCodeGeneric<Int32?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb remoteDB = null;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    String strSQL = "Select TOP 1 AssetItemID from IpdBasedPlaylistElem where Guid = @1";

                    retInt32 = remoteDB.Scalar<Int32?>(strSQL, _PlaylistElemGuid);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retInt32 = new ReturnCodeGeneric<Int32?>(ReturnCode.NOT_OK, null);

            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return retInt32;
        }

        /// <summary>
        /// Returns the PlaylistElemNum of the element whose ElemGuid matches. The search is
        /// restricted to a BROWSABLE playlist item with the given playlist number and serial
        /// number.
        /// </summary>
        public ReturnCodeGeneric<Int32?> GetPlaylistElemNumByElemGuid(Guid _Guid, byte _numpls, uint _LsmSerialNum)
        {
            ReturnCodeGeneric<Int32?> retPlstElemNum = new ReturnCodeGeneric<Int32?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb remoteDB = null;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // @1 is compared with ElemGuid, not the Guid column used by GetVideoBornes and
                    // GetAssetItemIdByGuid; the join condition comes last in the WHERE clause.
                    String strSQL = "Select TOP 1 IpdBasedPlaylistElem.PlaylistElemNum from IpdBasedPlaylistElem, IpdBasedPlaylistItem where (ElemGuid =@1) and IpdBasedPlaylistItem.LsmPlaylistNum = @2 and IpdBasedPlaylistItem.LsmSerialNum = @3 AND IpdBasedPlaylistItem.SQLStatus = @4 and IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID";

                    // Arguments bind in order: _Guid, _numpls, _LsmSerialNum, then BROWSABLE as a
                    // byte.
                    retPlstElemNum = remoteDB.Scalar<Int32?>(strSQL, _Guid, _numpls, _LsmSerialNum, (byte)CIPRemoteConstants.SQLStatus.BROWSABLE);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retPlstElemNum = new ReturnCodeGeneric<Int32?>(ReturnCode.NOT_OK, null);

            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return retPlstElemNum;
        }
    }
}
