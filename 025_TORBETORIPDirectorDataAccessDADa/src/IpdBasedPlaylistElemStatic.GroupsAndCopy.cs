/*
 * Groups and ungroups playlist elements, copies a playlist's rows into a new playlist, and answers
 * queries about where an element sits and whether a playlist holds files. Elements are stored as a
 * nested tree whose rows carry Left, Right, Level and NParentID. Grouping inserts a GroupStart row
 * and has a stored procedure move a range of elements under it. Ungrouping and moving are done by
 * stored procedures that report status through an integer return value. Methods that take a lock
 * work inside that lock's transaction and leave commit or rollback to the caller, while
 * RemoveGroup without a lock and CopyElemsToNewPlaylis take, finish and dispose their own locks.
 * Every failure is logged under m_LogType and reported as a ReturnCode or false rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic, IDAIpdBasedPlaylistElemStatic
    {
        #region IDAIpdBasedPlaylistElemStatic members
        /// <summary>
        /// Runs inside the caller's lock transaction and never commits. It returns NOT_OK with a
        /// null value unless the lock is a connected private lock, the new group row is inserted,
        /// and the move procedure returns 0. When the move fails, the inserted GroupStart row stays
        /// in that transaction, so whoever commits or rolls back the lock decides its fate. A null
        /// _firstElem or _lastElem throws, is caught, and gives NOT_OK.
        /// </summary>
        public ReturnCodeGeneric<IDAIpdBasedPlaylistElem> AddGroup(IDAIpdBasedPlaylistLock _playlistLock, int _IpdPlaylistItemID,
            IDAIpdBasedPlaylistElem _firstElem, IDAIpdBasedPlaylistElem _lastElem, string _description, Byte _foreColor_R, Byte _foreColor_G,
            Byte _foreColor_B, Byte _BackColor_R, Byte _BackColor_G, Byte _BackColor_B, Guid _elemGuid, Guid _Guid, bool _SetOperationType, bool _VerifyElemToMoveOperationType = true)
        {
            // The as-cast gives null for any lock that is not the private type, and the check
            // below then leaves the NOT_OK result untouched.
            IDAPrivateIpdBasedPlaylistLock playlistLock = _playlistLock as IDAPrivateIpdBasedPlaylistLock;
            ReturnCodeGeneric<IDAIpdBasedPlaylistElem> result = new ReturnCodeGeneric<IDAIpdBasedPlaylistElem>(ReturnCode.NOT_OK, null);
            try
            {
                if (playlistLock != null && playlistLock.Status == InfraEnumStatus.CONNECTED)
                {
                    IDAIpdBasedPlaylistElem groupStart = CreateGroupElem(_description, _foreColor_R, _foreColor_G, _foreColor_B, _BackColor_R, _BackColor_G,
                        _BackColor_B, _elemGuid, _Guid);
                    // The row is given zeroed Left, Right and Level and no parent before insert;
                    // this method assigns it no tree position of its own.
                    groupStart.Left.Value = 0;
                    groupStart.Right.Value = 0;
                    groupStart.Level.Value = 0;
                    groupStart.NParentID.SetToNull();
                    groupStart.IpdBasedPlaylistItemID.Value = _IpdPlaylistItemID;

                    // Only when the flag is set is the row marked as an Add operation; otherwise
                    // it keeps the OperationType that CreateGroupElem gave it.
                    if (_SetOperationType)
                    {
                        groupStart.OperationType.Value = CIPRemoteConstants.PlsOperationType.Add;
                    }

                    // If the insert fails, nothing else runs and the initial NOT_OK with a null
                    // value is returned.
                    if (groupStart.InsertInDB(playlistLock.OperationDbTransactionPrivate, false))
                    {
                        // The new group's ID is passed as the destination parent, so the range
                        // from the first to the last element ends up under this GroupStart row.
                        result.ReturnCode = AddElemInGroup(playlistLock.OperationDbTransactionPrivate, _IpdPlaylistItemID,
                            _firstElem.ID.Value, _lastElem.ID.Value, groupStart.ID.Value, _VerifyElemToMoveOperationType);
                        // Returns early with ReturnValue still null, passing on the procedure's
                        // code, which may be PL_ERROR_AN_OTHER_OP_ALREADY_PENDING instead of
                        // NOT_OK.
                        if (result.ReturnCode != ReturnCode.OK)
                        {
                            return result;
                        }

                        result.ReturnValue = groupStart;
                        result.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                result.ReturnCode = ReturnCode.NOT_OK;
            }

            return result;
        }

        /// <summary>
        /// Walks the playlist's elements whose Left is smaller than the target's, nearest first,
        /// setting retGuid from each row read. The scan stops at the first GroupStart or GroupEnd,
        /// so the result is that row's ElemGuid, or the ElemGuid of the row with the smallest Left
        /// when no group row precedes. It is Guid.Empty when nothing precedes. A group row found
        /// also replaces parentGuid with GetParentGuid of that row; exceptions are logged and the
        /// guid read so far is returned.
        /// </summary>
        private Guid GetPreviousElemAndCheckIsParent(PrivateDBTransaction _dbTransaction, int _elemId, int _plId, ref Guid parentGuid)
        {
            Guid retGuid = Guid.Empty;
            SqlDataReader reader = null;

            try
            {
                List<Guid> parentList = new List<Guid>();
                string query = String.Empty;

                //Find the previous and parent elems
                query = "select ElemGuid, ElemType, ID " +
                    "from IpdBasedPlaylistElem where ([Left] < (Select [Left] from IpdBasedPlaylistElem where ID = @1) and IpdBasedPlaylistItemID = @2 ) order by [Left] desc";

                // parentGuid is set before the query runs, so it holds the target's own parent
                // result even when the select fails or finds no group row.
                parentGuid = GetParentGuid(_dbTransaction, _elemId);
                int directParentId = 0;

                if (_dbTransaction.IPRemoteDB.Select(ref reader, query, _elemId, _plId))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            // A null ElemType stays 0 and so never matches a group type; a row
                            // with a null ElemGuid leaves retGuid at the previous row's value.
                            CIPRemoteConstants.ElemPlsType elemType = 0;

                            if (!reader.IsDBNull(0))
                            {
                                retGuid = reader.GetGuid(0);
                            }

                            if (!reader.IsDBNull(1))
                            {
                                elemType = (CIPRemoteConstants.ElemPlsType)reader.GetByte(1);
                            }

                            if (elemType == CIPRemoteConstants.ElemPlsType.GroupStart ||
                                elemType == CIPRemoteConstants.ElemPlsType.GroupEnd)
                            {
                                // The group row's ID is kept and the loop breaks, so retGuid keeps
                                // this row's ElemGuid rather than moving on to rows further back.
                                directParentId = reader.GetInt32(2);
                                break;
                            }
                        }
                    }

                    // The reader is closed here, before the second GetParentGuid query on the same
                    // transaction, and not only in the finally block.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    // directParentId stays 0 when no group row was found, so parentGuid keeps the
                    // value read for the target element.
                    if (directParentId > 0)
                    {
                        parentGuid = GetParentGuid(_dbTransaction, directParentId);
                    }
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }

            return retGuid;
        }

        private ReturnCode AddElemInGroup(PrivateDBTransaction _operationDbTransaction, int _IpdPlaylistItemID, int _firstElemID,
            int _lastElemID, int _destParentElemID, bool _VerifyElemToMoveOperationType)
        {
            ReturnCode retValue = ReturnCode.NOT_OK;

            try
            {
                IInfraParameterData retCode = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInGroup", "@ReturnCode", ParameterDirection.ReturnValue,
                    SqlDbType.Int);

                List<IInfraParameterData> parameter = new List<IInfraParameterData>();
                parameter.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInGroup", "@IpdBasedPlaylistItemID", _IpdPlaylistItemID, ParameterDirection.Input, SqlDbType.Int));
                parameter.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInGroup", "@FirstIdNode", _firstElemID, ParameterDirection.Input, SqlDbType.Int));
                parameter.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInGroup", "@LastIdNode", _lastElemID, ParameterDirection.Input, SqlDbType.Int));
                // The flag is sent as the bit 1 or 0.
                if (_VerifyElemToMoveOperationType)
                {
                    parameter.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInGroup", "@VerifyElemToMoveOperationType", 1, ParameterDirection.Input, SqlDbType.Bit));
                }
                else
                {
                    parameter.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInGroup", "@VerifyElemToMoveOperationType", 0, ParameterDirection.Input, SqlDbType.Bit));
                }

                // An ID of 0 or below is sent as DBNull, so the procedure receives no new parent.
                if (_destParentElemID > 0)
                {
                    parameter.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInGroup", "@NewParentID", _destParentElemID, ParameterDirection.Input, SqlDbType.Int));
                }
                else
                {
                    parameter.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInGroup", "@NewParentID", DBNull.Value, ParameterDirection.Input, SqlDbType.Int));
                }

                // The procedure is also told to tag moved rows as Move and is handed GroupStart as
                // the refused element type.
                parameter.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInGroup", "@OperationType", CIPRemoteConstants.PlsOperationType.Move, ParameterDirection.Input, SqlDbType.TinyInt));
                parameter.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInGroup", "@ElemTypeRefused", CIPRemoteConstants.ElemPlsType.GroupStart, ParameterDirection.Input, SqlDbType.TinyInt));
                parameter.Add(retCode);

                ReturnCodeGeneric<int> retCodeLvl1 = _operationDbTransaction.IPRemoteDB.ExecuteProcedure("TorbetorSp_IpdBasedPlaylist_NestedTree_AddElemInGroup",
                    parameter.ToArray());

                // For example, a procedure that returns -5 yields the pending-operation code, and
                // one that returns 0 while the call itself reports failure still yields NOT_OK.
                if (retCodeLvl1 != ReturnCode.OK || retCode.Value is int == false || (int)retCode.Value != 0)
                {
                    if (retCode.Value is int && (int)retCode.Value == -5)
                    {
                        return ReturnCode.PL_ERROR_AN_OTHER_OP_ALREADY_PENDING;
                    }

                    return ReturnCode.NOT_OK;
                }

                retValue = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return retValue;
        }

        /// <summary>
        /// Takes its own lock on the playlist and does nothing unless the lock is connected and
        /// Lock() succeeds. It then removes the group through the overload that takes a lock. It
        /// commits when that returns OK and rolls back otherwise. The lock is disposed in every
        /// case, and errors while disposing are logged, not rethrown.
        /// </summary>
        public ReturnCode RemoveGroup(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elemGroup)
        {
            IDAPrivateIpdBasedPlaylistLock playlistLock = null;
            ReturnCode result = ReturnCode.NOT_OK;

            try
            {
                playlistLock = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("RemoveGroup", _IpdPlaylistItemID) as
                    IDAPrivateIpdBasedPlaylistLock;
                if (playlistLock != null && playlistLock.Status == InfraEnumStatus.CONNECTED && playlistLock.Lock())
                {
                    // Delegates to the three-argument overload with the lock just taken, so the
                    // procedure runs in this lock's transaction.
                    result = ((IDAIpdBasedPlaylistElemStatic)this).RemoveGroup(_IpdPlaylistItemID, _elemGroup, playlistLock);
                    if (result)
                    {
                        playlistLock.Commit();
                    }
                    else
                    {
                        playlistLock.RollBack();
                    }
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // An exception here skips both Commit and RollBack; only the Dispose in the
                // finally block then runs on the lock.
                result = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (playlistLock != null)
                    {
                        playlistLock.Dispose();
                        playlistLock = null;
                    }
                }
                catch (Exception ex)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return result;
        }

        public ReturnCode RemoveGroup(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elemGroup,
            IDAIpdBasedPlaylistLock _playlistLock)
        {
            IDAPrivateIpdBasedPlaylistLock playlistLock = _playlistLock as IDAPrivateIpdBasedPlaylistLock;
            ReturnCode result = ReturnCode.NOT_OK;
            try
            {
                if (playlistLock != null && playlistLock.Status == InfraEnumStatus.CONNECTED)
                {

                    IInfraParameterData retCode = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("RemoveGroup", "@ReturnCode", ParameterDirection.ReturnValue,
                        SqlDbType.Int);

                    List<IInfraParameterData> parameter = new List<IInfraParameterData>();
                    parameter.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("RemoveGroup", "@IpdBasedPlaylistItemID", _IpdPlaylistItemID,
                        ParameterDirection.Input, SqlDbType.Int));
                    parameter.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("RemoveGroup", "@GroupIdNode", _elemGroup.ID.Value, ParameterDirection.Input,
                        SqlDbType.Int));
                    // Both the Move and the Delete operation types are handed to the procedure.
                    parameter.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("RemoveGroup", "@OperationType", CIPRemoteConstants.PlsOperationType.Move, ParameterDirection.Input,
                        SqlDbType.TinyInt));
                    parameter.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("RemoveGroup", "@OperationTypeDelete", CIPRemoteConstants.PlsOperationType.Delete, ParameterDirection.Input,
                        SqlDbType.TinyInt));
                    parameter.Add(retCode);

                    ReturnCodeGeneric<int> retCodeLvl1 = playlistLock.OperationDbTransactionPrivate.IPRemoteDB.ExecuteProcedure("TorbetorSp_IpdBasedPlaylist_NestedTree_RemoveGroup",
                        parameter.ToArray());

                    if (retCodeLvl1 != ReturnCode.OK || retCode.Value is int == false || (int)retCode.Value != 0)
                    {
                        if (retCode.Value is int && (int)retCode.Value == -5)
                        {
                            return ReturnCode.PL_ERROR_AN_OTHER_OP_ALREADY_PENDING;
                        }

                        return ReturnCode.NOT_OK;
                    }
                    result = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                result = ReturnCode.NOT_OK;
            }

            return result;
        }

        /// <summary>
        /// Copies every element, tag and identifier row of the source playlist into the new
        /// playlist in one destination transaction. Both locks must be connected and both Lock()
        /// calls must succeed, destination first; a failed destination lock skips the source lock.
        /// All inserts run on the destination's transaction, and only that lock is committed or
        /// rolled back, while the source lock is only disposed.
        /// </summary>
        public ReturnCode CopyElemsToNewPlaylis(int _NewIpdPlaylistItemID, int _SourceIpdPlaylistItemID)
        {
            IDAPrivateIpdBasedPlaylistLock playlistLockDest = null;
            IDAPrivateIpdBasedPlaylistLock playlistLockSrc = null;
            ReturnCode result = ReturnCode.NOT_OK;

            try
            {
                playlistLockDest = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("CopyElemsToNewPlaylis",
                    _NewIpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
                playlistLockSrc = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("CopyElemsToNewPlaylis",
                    _SourceIpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
                if (playlistLockDest != null &&
                    playlistLockDest.Status == InfraEnumStatus.CONNECTED &&
                    playlistLockSrc != null &&
                    playlistLockSrc.Status == InfraEnumStatus.CONNECTED &&
                    playlistLockDest.Lock() &&
                    playlistLockSrc.Lock())
                {
                    // Get the fields of the IpdBasedPlaylistElem table.
                    IDAPrivateIpdBasedPlaylistElem idaElem = DAFactory.Instance.CreateIDAIpdBasedPlaylistElem(m_LogType) as IDAPrivateIpdBasedPlaylistElem;
                    // The true argument is passed through to GetDbFieldForQuery, which supplies
                    // the column list used by both the INSERT and the SELECT below.
                    ReturnCodeGeneric<String> dbField = idaElem.GetDbFieldForQuery(true);

                    if (dbField)
                    {
                        // Dropping these columns from the list keeps the copies from reusing the
                        // source's playlist ID, operation type, number and Guid. The playlist ID
                        // and operation type are added back explicitly with new values. Each
                        // pattern includes the leading comma, so a column first in the list would
                        // not be removed; for example "[A], [Guid], [B]" becomes "[A], [B]".
                        String fieldsIpdBasedPlaylistElem = dbField.ReturnValue.Replace(", [PlaylistElemNum]", "").Replace(", [Guid]", "").Replace(", [IpdBasedPlaylistItemID]", "").Replace(", [OperationType]", "");

                        // Create the elems from another playlist
                        String query = "INSERT INTO [IpdBasedPlaylistElem] "
                            + " (" + fieldsIpdBasedPlaylistElem + ", [IpdBasedPlaylistItemID], [OperationType]) " +
                            "SELECT " + fieldsIpdBasedPlaylistElem + ", @1,@3 " +
                            "FROM [IpdBasedPlaylistElem] " +
                            "WHERE [IpdBasedPlaylistItemID] = @2; " +
                            " UPDATE [IpdBasedPlaylistElem] SET NParentID=(SELECT TOP 1 el2.ID FROM IpdBasedPlaylistElem el2 WHERE el2.[IpdBasedPlaylistItemID] = @1 AND el2.[Left]< [IpdBasedPlaylistElem].[Left] "
                            + " AND el2.[Level]=[IpdBasedPlaylistElem].[Level] - 1 "
                            + " ORDER BY el2.[Left] DESC)"
                            + "   WHERE [IpdBasedPlaylistItemID] = @1 AND [Level]>1";

                        // Positional parameters bind @1 to the new playlist, @2 to the source and
                        // @3 to the Add operation type as a byte. The UPDATE then sets each copied
                        // row above Level 1 to point at the nearest row before it by Left with
                        // Level one lower. For rows at Left 1 Level 1, Left 2 Level 2 and Left 5
                        // Level 2, both Level 2 rows get the ID of the Left 1 row.
                        result = playlistLockDest.OperationDbTransactionPrivate.IPRemoteDB.Insert(query, _NewIpdPlaylistItemID, _SourceIpdPlaylistItemID, (byte)CIPRemoteConstants.PlsOperationType.Add);

                        if (result)
                        {
                            IDAPrivateIpdBasedPlaylistTag idaTag = DAFactory.Instance.CreateIDAIpdBasedPlaylistTag(m_LogType) as IDAPrivateIpdBasedPlaylistTag;
                            dbField = idaTag.GetDbFieldForQuery(true);
                            if (dbField)
                            {
                                // The element ID column is removed with its trailing comma, so it
                                // must not be last in the list. Prefixing each column with the
                                // table name keeps the names unambiguous once the query joins
                                // IpdBasedPlaylistElem.
                                String fieldsIpdBasedPlaylistTag = dbField.ReturnValue.Replace("[IpdBasedPlaylistElemID],", "").Replace(", [LsmTagNum]", "").Replace(", [TagGuid]", "")
                                    .Replace(", [Guid]", "").Replace(", [OperationType]", "").Replace("[", "[IpdBasedPlaylistTag].[");

                                // Each tag is attached to the copied element that has the same
                                // [Right] as its source element. The scalar subquery must find
                                // exactly one such row, so [Right] has to be unique within the new
                                // playlist.
                                query = "INSERT INTO [IpdBasedPlaylistTag] "
                                     + " (" + fieldsIpdBasedPlaylistTag + ", [IpdBasedPlaylistElemID], [OperationType]) " +
                                    "SELECT " + fieldsIpdBasedPlaylistTag + ", (SELECT el2.ID FROM IpdBasedPlaylistElem el2 WHERE el2.[IpdBasedPlaylistItemID] = @1 AND el2.[Right]=el1.[Right]),@3 " +
                                    "FROM [IpdBasedPlaylistTag], IpdBasedPlaylistElem el1 " +
                                    "WHERE IpdBasedPlaylistTag.IpdBasedPlaylistElemID = el1.ID AND el1.[IpdBasedPlaylistItemID] = @2 ";

                                // The identifier copy below runs only when this insert succeeds,
                                // so a failed tag insert reaches the commit decision.
                                result = playlistLockDest.OperationDbTransactionPrivate.IPRemoteDB.Insert(query, _NewIpdPlaylistItemID, _SourceIpdPlaylistItemID, (byte)CIPRemoteConstants.PlsOperationType.Add);

                                // The identifier field list is read even when the tag insert
                                // failed; only the insert itself is guarded by result.
                                IDAPrivateIdentifiantPlaylistElem idaIline = DAFactory.Instance.CreateIDAIdentifiantPlaylistElem(m_LogType) as IDAPrivateIdentifiantPlaylistElem;
                                dbField = idaIline.GetDbFieldForQuery(true);
                                if (dbField)
                                {
                                    // Like the tag list, the element ID column is removed with its
                                    // trailing comma and every column is qualified with its table
                                    // name.
                                    String fieldsIline = dbField.ReturnValue.Replace("[PlaylistElemID],", "")
                                        .Replace("[", "[IdentifiantPlaylistElem].[");

                                    query = "INSERT INTO [IdentifiantPlaylistElem] "
                                     + " (" + fieldsIline + ", [PlaylistElemID]) " +
                                    "SELECT " + fieldsIline + ", (SELECT el2.ID FROM IpdBasedPlaylistElem el2 WHERE el2.[IpdBasedPlaylistItemID] = @1 AND el2.[Right]=el1.[Right]) " +
                                    "FROM [IdentifiantPlaylistElem], IpdBasedPlaylistElem el1 " +
                                    "WHERE IdentifiantPlaylistElem.PlaylistElemID = el1.ID AND el1.[IpdBasedPlaylistItemID] = @2 ";

                                    if (result)
                                    {
                                        result = playlistLockDest.OperationDbTransactionPrivate.IPRemoteDB.Insert(query, _NewIpdPlaylistItemID, _SourceIpdPlaylistItemID);
                                    }
                                }
                            }
                        }
                    }

                    // When the tag or identifier field list cannot be read, result keeps the
                    // earlier OK, so the copied elements are committed without those rows. When
                    // the element field list cannot be read, result stays NOT_OK and the
                    // transaction is rolled back.
                    if (result)
                    {
                        playlistLockDest.Commit();
                    }
                    else
                    {
                        playlistLockDest.RollBack();
                    }
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                result = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (playlistLockDest != null)
                    {
                        playlistLockDest.Dispose();
                        playlistLockDest = null;
                    }

                    if (playlistLockSrc != null)
                    {
                        playlistLockSrc.Dispose();
                        playlistLockSrc = null;
                    }
                }
                catch (Exception ex)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Uses its own connection, outside any lock, and sets at most one flag. The first query
        /// looks for a clip with an asset and high-resolution files, ignoring the virtual clip's
        /// ID. The second query runs only when no such clip is found and looks for any element with
        /// an asset that is OfflineCopied, Restoring or has both file counts at zero. The returned
        /// code is that of the last query run, or NOT_OK when the connection is not connected.
        /// </summary>
        public ReturnCode PlaylistContainsFiles(int _PlaylistItemID, ref bool fileOnlineFound, ref bool fileOfflineFound)
        {
            String query = String.Empty;
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCode result = ReturnCode.NOT_OK;

            // Both flags are cleared first, so a caller sees false for any check that fails or
            // never runs.
            fileOnlineFound = false;
            fileOfflineFound = false;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PlaylistContainsFiles", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {

                    object outId = null;

                    // Test if there is an element with files Online
                    query = "SELECT Top 1 ID from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and ElemType = @2 and (ClipLouthID IS NULL OR ClipLouthID <> @3) ";
                    query += "and AssetItemID > 0 and  (NbFileHI > 0 OR NbXTHI > 0)";

                    // The virtual clip's ID is sent as its string form for comparison with
                    // ClipLouthID, and rows with a null ClipLouthID are kept.
                    result = infraRemoteDB.Scalar(ref outId, query, _PlaylistItemID, (byte)CIPRemoteConstants.ElemPlsType.Clip, MulticamUtilities.VirtualClipLouthID.ToString());

                    // A found row gives a boxed int, while no row gives null or DBNull, and both
                    // leave the flag false.
                    if (result == ReturnCode.OK && outId != DBNull.Value && outId != null && outId is int)
                    {
                        fileOnlineFound = true;
                    }

                    // Test if there is an element with files Offline
                    if (!fileOnlineFound)
                    {
                        query = "SELECT Top 1 ID from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and AssetItemID > 0 and (Status = @2 OR Status = @3 ";
                        query += "OR (NbFileHI = 0 AND NbXTHI = 0))";

                        result = infraRemoteDB.Scalar(ref outId, query, _PlaylistItemID, (byte)CIPRemoteConstants.ElemPlsStatus.OfflineCopied, (byte)CIPRemoteConstants.ElemPlsStatus.Restoring);

                        if (result == ReturnCode.OK && outId != DBNull.Value && outId != null && outId is int)
                        {
                            fileOfflineFound = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        // The connection is released through the factory that created it; a
                        // failure there is only logged.
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception ex2)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the ElemType of the element's NParentID parent and returns true only when it is
        /// Loop. An element with no parent, a parent with a null type, a failed select or an
        /// exception all give false. The reader is closed in a second try block after the catch, so
        /// it is closed even after an exception.
        /// </summary>
        public bool IsInLoop(PrivateDBTransaction _dbTransaction, int _elemID)
        {
            bool retValue = false;
            SqlDataReader reader = null;
            try
            {
                Byte elemType = 0;
                String query = "Select elemType from IpdBasedPlaylistElem where ID in (select NParentID from IpdBasedPlaylistElem where ID = @1)";

                if (_dbTransaction.IPRemoteDB.Select(ref reader, query, _elemID))
                {
                    if (reader != null)
                    {
                        if (reader.Read() && !reader.IsDBNull(0))
                        {
                            elemType = reader.GetByte(0);
                        }

                        reader.Close();
                        reader = null;
                    }
                }

                // elemType stays 0 unless a type was read, so a missing parent cannot match Loop.
                if (elemType == (Byte)CIPRemoteConstants.ElemPlsType.Loop)
                {
                    retValue = true;
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            try
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
            catch (Exception ex2)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
            }
            return retValue;
        }

        /// <summary>
        /// Uses the same parent lookup as IsInLoop but returns true only when the parent is a
        /// GroupStart; all failure and no-parent cases give false.
        /// </summary>
        public bool IsInGroup(PrivateDBTransaction _dbTransaction, int _elemID)
        {
            bool retValue = false;
            SqlDataReader reader = null;
            try
            {
                Byte elemType = 0;
                String query = "Select elemType from IpdBasedPlaylistElem where ID in (select NParentID from IpdBasedPlaylistElem where ID = @1)";

                if (_dbTransaction.IPRemoteDB.Select(ref reader, query, _elemID))
                {
                    if (reader != null)
                    {
                        if (reader.Read() && !reader.IsDBNull(0))
                        {
                            elemType = reader.GetByte(0);
                        }

                        reader.Close();
                        reader = null;
                    }
                }

                // A parent that is a GroupEnd or any other type gives false.
                if (elemType == (Byte)CIPRemoteConstants.ElemPlsType.GroupStart)
                {
                    retValue = true;
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            try
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
            catch (Exception ex2)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
            }
            return retValue;
        }

        /// <summary>
        /// Works only when the lock reports IsLocked; otherwise it returns NOT_OK. The lock is cast
        /// to the private type to reach its transaction, and an invalid cast or a null lock throws,
        /// is caught and gives NOT_OK. The call is forwarded with a final argument of true.
        /// </summary>
        public ReturnCode DoInsertElems(IDAIpdBasedPlaylistLock _lock, int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _ElemsToInsert,
            Guid _ParentElemPlaylistGuid, Guid _PreviousElemPlaylistGuid)
        {
            ReturnCode retValue = ReturnCode.NOT_OK;
            try
            {
                if (_lock.IsLocked)
                {
                        return DoInsertElems(((IDAPrivateIpdBasedPlaylistLock)_lock).OperationDbTransactionPrivate, _IpdPlaylistItemID, _ElemsToInsert,
                            _ParentElemPlaylistGuid, _PreviousElemPlaylistGuid, true);
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return retValue;
        }

        /// <summary>
        /// Lets callers that already hold a transaction make the same call, passing the same final
        /// true argument as the public overload.
        /// </summary>
        private ReturnCode DoInsertElems(PrivateDBTransaction _operationDbTransaction, int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _ElemsToInsert,
            Guid _ParentElemPlaylistGuid, Guid _PreviousElemPlaylistGuid)
        {
            return DoInsertElems(_operationDbTransaction, _IpdPlaylistItemID, _ElemsToInsert, _ParentElemPlaylistGuid, _PreviousElemPlaylistGuid, true);
        }

        #endregion
    }
}
