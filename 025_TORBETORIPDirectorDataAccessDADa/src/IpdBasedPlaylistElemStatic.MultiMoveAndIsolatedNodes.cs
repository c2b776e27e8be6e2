/*
 * Keeps playlist elements stored as a nested-set tree in the IpdBasedPlaylistElem table. Each row
 * has Left and Right bounds and an NParentID, and an OperationType marker flags pending work. The
 * code moves a range of nodes through a stored procedure and reloads Left and parent values into
 * in-memory elements. It also selects every element that lies between two nodes, reads
 * OperationType markers, and checks under a playlist lock whether any element has work pending.
 * Parents left with a single remaining child are found and deleted, and loop elements are built
 * with default values. Most methods run on a caller's PrivateDBTransaction, and exceptions are
 * logged and turned into NOT_OK or default results instead of being thrown.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic, IDAIpdBasedPlaylistElemStatic
    {
        #region Private Methodes
        #region Data Access Methodes
        /// <summary>
        /// Moves the nodes from IDNodeFirst to IDNodeLast under a new parent, placed after a given
        /// previous node, by calling the multi-move stored procedure on the caller's transaction.
        /// It returns OK only when the call succeeds and the procedure's return value is the int 0.
        /// A return value of -5 becomes PL_ERROR_AN_OTHER_OP_ALREADY_PENDING, and any other
        /// outcome, including an exception, stays NOT_OK.
        /// </summary>
        private ReturnCode ExecuteMultiMove(PrivateDBTransaction _operationDbTransaction, int _IpdPlaylistItemID, Guid _destParentElemGuid, Guid _destPreviousElem, int IDNodeFirst, int IDNodeLast, bool _SetOperationType)
        {
            ReturnCode returnCode = ReturnCode.NOT_OK;
            try
            {
                // ReturnValue parameter that receives the procedure's integer return code. It is
                // added last to the list and read back after execution.
                IInfraParameterData OUTPUT_RESULT = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("MoveElems", "@ReturnCode", System.Data.ParameterDirection.ReturnValue, System.Data.SqlDbType.Int, 0);
                List<IInfraParameterData> parameters = new List<IInfraParameterData>();
                parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("MoveElems", "@IpdBasedPlaylistItemID", _IpdPlaylistItemID, System.Data.ParameterDirection.Input, System.Data.SqlDbType.Int, 0));
                parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("MoveElems", "@IdNodeFirst", IDNodeFirst, System.Data.ParameterDirection.Input, System.Data.SqlDbType.Int,0));
                parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("MoveElems", "@IdNodeLast", IDNodeLast, System.Data.ParameterDirection.Input, System.Data.SqlDbType.Int, 0));
                // Guid.Empty is sent as DBNull, so the procedure receives SQL NULL for the
                // destination parent.
                if (_destParentElemGuid != Guid.Empty)
                {
                    parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("MoveElems", "@ParentGuid", _destParentElemGuid, System.Data.ParameterDirection.Input, System.Data.SqlDbType.UniqueIdentifier, 0));
                }
                else
                {
                    parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("MoveElems", "@ParentGuid", DBNull.Value, System.Data.ParameterDirection.Input, System.Data.SqlDbType.UniqueIdentifier, 0));
                }

                // The previous-node Guid is handled the same way, so Guid.Empty arrives at the
                // procedure as NULL.
                if (_destPreviousElem != Guid.Empty)
                {
                    parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("MoveElems", "@PreviousNodeGuid", _destPreviousElem, System.Data.ParameterDirection.Input, System.Data.SqlDbType.UniqueIdentifier, 0));
                }
                else
                {
                    parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("MoveElems", "@PreviousNodeGuid", DBNull.Value, System.Data.ParameterDirection.Input, System.Data.SqlDbType.UniqueIdentifier, 0));
                }


                // The flag only chooses the value of @SetOperationType: MOVE when true, NONE when
                // false.
                if (_SetOperationType)
                {
                    parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("MoveElems", "@SetOperationType", CIPRemoteConstants.PlsOperationType.MOVE, System.Data.ParameterDirection.Input, System.Data.SqlDbType.TinyInt, 0));
                }
                else
                {
                    // NONE goes through a byte cast and back to the enum, so the value sent is
                    // still NONE.
                    parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("MoveElems", "@SetOperationType", (CIPRemoteConstants.PlsOperationType)(byte)CIPRemoteConstants.PlsOperationType.NONE, System.Data.ParameterDirection.Input, System.Data.SqlDbType.TinyInt, 0));
                }

                parameters.Add(OUTPUT_RESULT);

                // Runs on the caller's IPRemoteDB, so the move shares the connection of the
                // transaction passed in.
                ReturnCodeGeneric<int> retRetriveElem = _operationDbTransaction.IPRemoteDB.ExecuteProcedure("TorbetorSp_IpdBasedPlaylist_NestedTree_MultiMove", parameters.ToArray());

                // Failure covers three cases: the call did not return OK, the return value is
                // missing or not an int, or it is non-zero. For example, a return of -5 gives the
                // pending error, and a return of 3 gives NOT_OK.
                if (retRetriveElem != ReturnCode.OK || !(OUTPUT_RESULT.Value is int) || (int)OUTPUT_RESULT.Value != 0)
                {
                    if (OUTPUT_RESULT.Value is int && (int)OUTPUT_RESULT.Value == -5)
                    {
                        returnCode = ReturnCode.PL_ERROR_AN_OTHER_OP_ALREADY_PENDING;
                    }
                    else
                    {
                        returnCode = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    returnCode = ReturnCode.OK;
                }               
            }
            catch (Exception e)
            {
                // The exception is only logged, and the method returns the NOT_OK set at the
                // start.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnCode;
        }

        /// <summary>
        /// Reloads the current Left and NParentID from the database into each element of
        /// _elemsToMove, changing the caller's objects in place and matching rows by ID. Elements
        /// with no matching row keep the values they had. The result is the Select's return code,
        /// or NOT_OK if an exception is thrown.
        /// </summary>
        private ReturnCode FillParentAndLeft(PrivateDBTransaction _operationDbTransaction, List<IDAIpdBasedPlaylistElem> _elemsToMove, int _IpdPlaylistItemID)
        {
            ReturnCode returnCode = ReturnCode.NOT_OK;
            Dictionary<int, IDAIpdBasedPlaylistElem> dicInfoForNodes = new Dictionary<int, IDAIpdBasedPlaylistElem>();
            SqlDataReader reader = null;
            try
            {
                IDAIpdBasedPlaylistElem elemToMoveSearch = null;
                // The playlist item ID is bound as @1, while the element IDs are written into the
                // IN list as text. For example, IDs 4 and 9 give "ID in(4,9)".
                string select = "Select [Left],NParentID,ID from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and  ID in(";
                foreach (IDAIpdBasedPlaylistElem elemToMove in _elemsToMove)
                {
                    select += elemToMove.ID.Value + ",";
                }
                // Drops the comma that the loop appended after the last ID, before the list is
                // closed.
                select = select.Remove(select.Length - 1, 1);
                select += ")";
                ReturnCode retRead = ReturnCode.NOT_OK;

                retRead = _operationDbTransaction.IPRemoteDB.Select(ref reader, select, _IpdPlaylistItemID);                
                if (retRead == ReturnCode.OK)
                {
                    while (reader.Read())
                    {
                        // A temporary element is built for each row. Left and NParentID are set
                        // only when the column is not NULL, and the ID column is read without a
                        // NULL check.
                        elemToMoveSearch = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                        if (!reader.IsDBNull(0))
                        {
                            elemToMoveSearch.Left.Value = reader.GetInt32(0);
                        }
                        if (!reader.IsDBNull(1))
                        {
                            elemToMoveSearch.NParentID.Value = reader.GetInt32(1);
                        }
                        elemToMoveSearch.ID.Value = reader.GetInt32(2);
                        // Rows are keyed by ID so the following loop can match them to the
                        // caller's elements whatever order the rows arrive in.
                        dicInfoForNodes.Add(reader.GetInt32(2), elemToMoveSearch);
                    }
                    // Second pass copies the values into the caller's list. An element whose ID
                    // came back in no row is skipped.
                    for (int i = 0; i < _elemsToMove.Count; i++)
                    {
                        if (dicInfoForNodes.TryGetValue(_elemsToMove[i].ID.Value, out elemToMoveSearch))
                        {
                            _elemsToMove[i].Left.Value = elemToMoveSearch.Left.Value;
                            _elemsToMove[i].NParentID.Value = elemToMoveSearch.NParentID.Value;
                        }
                    }
                }
                // The result is the Select's code, so OK is returned even when fewer rows came
                // back than IDs were asked for.
                returnCode = retRead;
                // The reader is closed here on the normal path and set to null, so the close in
                // finally is skipped. If an exception is thrown, the finally block closes it
                // instead.
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            
            return returnCode;
        }

        #endregion Data Access Methodes
        #endregion Private Methodes

        #region Public Methodes

        /// <summary>
        /// Returns, on the caller's transaction, the elements of playlist _plId that fall inside
        /// the nested-set range running from the Left of node _firstId to the Right of node
        /// _lastId, ordered by Left. For example, if the first node's Left is 3 and the last node's
        /// Right is 10, it returns rows with Left &gt;= 3 and Right &lt;= 10. Rows whose
        /// OperationType is DELETE are left out.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetElemListBetween2Elem(PrivateDBTransaction _dbTransaction, int _firstId, int _lastId, int _plId)
        {
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> returnValue = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(ReturnCode.NOT_OK, null);
            try
            {
                 IDAPrivateIpdBasedPlaylistElem ipdBasedPlaylistElemSelection = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                 // The object array binds positionally: @1 is the playlist ID, @2 the first ID, @3
                 // the last ID and @4 DELETE. In SQL, a comparison with != is not true for NULL,
                 // so the explicit "is NULL" keeps rows that have no marker.
                 string query = "Select * from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and (OperationType is NULL OR OperationType != @4) and [Left] >= (select [Left] from IpdBasedPlaylistElem where ID = @2) and [Right] <= (Select [Right] from IpdBasedPlaylistElem where ID =@3) order by [Left]";
                // The final false argument is passed to SelectFromDB as given; its effect is not
                // decided in this method.
                returnValue = ipdBasedPlaylistElemSelection.SelectFromDB(_dbTransaction, query, new object[] { _plId, _firstId, _lastId, CIPRemoteConstants.PlsOperationType.DELETE }, false);                         
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }



        /// <summary>
        /// Same Left/Right range selection, but the bounding nodes are found by their ElemGuid
        /// column. Both subqueries are limited to the same playlist item. The query has no ORDER BY
        /// and no DELETE filter, and it goes through the SelectFromDB overload that takes no
        /// transaction.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetElemListBetween2ElemGuid(Guid _firstGuid, Guid _lastGuid, int _plId)
        {
            IInfraRemoteDb dbTransactionInternal = null;
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> returnValue = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(ReturnCode.NOT_OK, null);
            try
            {
                // This remote DB object is not passed to the query below. It is only created here
                // and destroyed in finally.
                dbTransactionInternal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetElemListBetween2ElemGuid", m_LogType);

                IDAPrivateIpdBasedPlaylistElem ipdBasedPlaylistElemSelection = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                string query = "Select * from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and [Left] >= (select [Left] from IpdBasedPlaylistElem where ElemGuid = @2 and IpdBasedPlaylistItemID = @1) and [Right] <= (Select [Right] from IpdBasedPlaylistElem where ElemGuid =@3 and IpdBasedPlaylistItemID = @1)";
                returnValue = ipdBasedPlaylistElemSelection.SelectFromDB(query, new object[] { _plId, _firstGuid, _lastGuid }, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dbTransactionInternal != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbTransactionInternal);
                        dbTransactionInternal = null;
                    }
                    
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }


            return returnValue;
        }

        /// <summary>
        /// Identical to GetElemListBetween2ElemGuid except that the bounding nodes are matched on
        /// the Guid column instead of ElemGuid.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetElemListBetween2ElemGuidAPI(Guid _firstGuid, Guid _lastGuid, int _plId)
        {
            IInfraRemoteDb dbTransactionInternal = null;
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> returnValue = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(ReturnCode.NOT_OK, null);
            try
            {
                dbTransactionInternal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetElemListBetween2ElemGuid", m_LogType);

                IDAPrivateIpdBasedPlaylistElem ipdBasedPlaylistElemSelection = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                string query = "Select * from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and [Left] >= (select [Left] from IpdBasedPlaylistElem where Guid = @2 and IpdBasedPlaylistItemID = @1) and [Right] <= (Select [Right] from IpdBasedPlaylistElem where Guid =@3 and IpdBasedPlaylistItemID = @1)";
                returnValue = ipdBasedPlaylistElemSelection.SelectFromDB(query, new object[] { _plId, _firstGuid, _lastGuid }, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dbTransactionInternal != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbTransactionInternal);
                        dbTransactionInternal = null;
                    }

                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }


            return returnValue;
        }
        
        /// <summary>
        /// Reads the OperationType byte of one element by ID, using the caller's transaction. It
        /// returns NONE when the select fails, when no row is found, when the column is NULL, or
        /// when an exception is thrown.
        /// </summary>
        private byte GetOperationType(PrivateDBTransaction _dbTransaction, int _nodeId)
        {
            string select = string.Empty;
            ReturnCode rc = ReturnCode.NOT_OK;
            SqlDataReader reader = null;
            byte returnValue = (byte)CIPRemoteConstants.PlsOperationType.NONE;
            try
            {
                select = "Select OperationType from IpdBasedPlaylistElem where ID = @1";
                rc = _dbTransaction.IPRemoteDB.Select(ref reader, select, _nodeId);
                // The ReturnCode is tested directly as a bool here, just as it is in the other
                // readers in this class.
                if (rc)
                {
                    if (reader != null && reader.Read() && !reader.IsDBNull(0))
                    {
                        returnValue = reader.GetByte(0);
                    }
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Reads the OperationType byte of a playlist item rather than an element. It opens its own
        /// transaction for the read and destroys it in finally. Any failure, missing row or NULL
        /// value gives NONE.
        /// </summary>
        public byte GetPLOperationType(int _PlaylistItemId)
        {
            string select = string.Empty;
            ReturnCode rc = ReturnCode.NOT_OK;
            SqlDataReader reader = null;
            byte returnValue = (byte)CIPRemoteConstants.PlsOperationType.NONE;
            PrivateDBTransaction operationDbTransactionPrivate = null;
            try
            {
                // The transaction is created under the name "GetPLOperationType" and used only for
                // this one select.
                operationDbTransactionPrivate = DAFactory.Instance.CreateIDADBTransaction("GetPLOperationType") as PrivateDBTransaction;
                select = "Select OperationType from IpdBasedPlaylistItem where ID = @1";
                rc = operationDbTransactionPrivate.IPRemoteDB.Select(ref reader, select, _PlaylistItemId);
                if (rc)
                {
                    if (reader != null && reader.Read() && !reader.IsDBNull(0))
                    {
                        returnValue = reader.GetByte(0);
                    }
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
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
                    // The transaction is destroyed before any reader still open is closed. Both
                    // steps are guarded by null checks and wrapped in a catch that only logs.
                    if (operationDbTransactionPrivate != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(operationDbTransactionPrivate);
                        operationDbTransactionPrivate = null;
                    }
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Takes the playlist lock and counts the elements whose Guid is in _ElemsToCheck and whose
        /// OperationType is not NONE. A count above zero returns
        /// PL_ERROR_AN_OTHER_OP_ALREADY_PENDING. A query error returns the Scalar's failure code,
        /// and a clean check returns OK.
        /// </summary>
        public ReturnCode CheckOpPendingForTheseElems(int _IpdPlaylistItemID, List<Guid> _ElemsToCheck)
        {
            ReturnCode returnValuePlaylistLock = ReturnCode.NOT_OK;
            IDAPrivateIpdBasedPlaylistLock lockPL = null;
            List<object> parameters = new List<object>();
            int param = 0;
            object objCount = null;
            try
            {
                lockPL = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("DeleteElems", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
                // An empty list, or a lock that is not CONNECTED or cannot be taken, leaves the result
                // at NOT_OK without running a query.
                if (lockPL != null && lockPL.Status == InfraEnumStatus.CONNECTED && _ElemsToCheck.Count > 0)
                {
                    if (lockPL.Lock())
                    {
                        // One numbered parameter is added for each Guid. For example, two Guids
                        // give "Guid in (@1,@2)", and the counter then moves on to @3 for the
                        // operation type.
                        string playlistItemFilter = " Guid in (";
                        for (int i = 0; i < _ElemsToCheck.Count;i++ )
                        {
                            if (i > 0)
                            {
                                playlistItemFilter+=",";
                            }
                            playlistItemFilter += "@" + ++param;
                            parameters.Add(_ElemsToCheck[i]);
                        }
                        playlistItemFilter += ") ";
                        // The ++param here runs after the loop, so the OperationType placeholder
                        // always takes the index just after the last Guid. The NONE value must be
                        // added to parameters after the Guids to line up with it.
                        string select = "Select Count(0) from IpdBasedPlaylistElem where OperationType != @" + ++param + " and " + playlistItemFilter + ";";

                        parameters.Add((byte)CIPRemoteConstants.PlsOperationType.NONE);



                        // The count runs on the lock's own private transaction, while the lock is
                        // held.
                        returnValuePlaylistLock = lockPL.OperationDbTransactionPrivate.IPRemoteDB.Scalar(ref objCount, select, parameters.ToArray());

                        // Rows whose OperationType is NULL fail the != test in SQL and so are not
                        // counted as pending.
                        if (returnValuePlaylistLock && objCount != null && objCount is int && (int)objCount > 0)
                        {
                            returnValuePlaylistLock = ReturnCode.PL_ERROR_AN_OTHER_OP_ALREADY_PENDING;
                        }
                        // UnLock receives true only when the check ran without error and found
                        // nothing pending. In every other case it receives false.
                        if (returnValuePlaylistLock != ReturnCode.OK)
                        {
                            lockPL.UnLock(false);
                        }
                        else
                        {
                            lockPL.UnLock(true);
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
                    // The lock is disposed in every path that created it, including after an
                    // exception. This also covers the case where Lock() returned false.
                    if (lockPL != null)
                    {
                        ((IDisposable)lockPL).Dispose();
                        lockPL = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return returnValuePlaylistLock;
        }  

        /// <summary>
        /// Returns the parent ID of _nodeId when that parent would be left with a single relevant
        /// child, and -1 otherwise. Children with ElemType 1 that are not in _elemsTreated are
        /// counted separately. If the count is one child, or one child once those are taken away,
        /// the parent qualifies. For example, 3 children with 2 untreated type-1 children give 3 -
        /// 2 = 1, so the parent qualifies.
        /// </summary>
        private int CheckIsolatedParentNode(PrivateDBTransaction _dbTransaction, int _nodeId, List<IDAIpdBasedPlaylistElem> _elemsTreated, int _IpdPlaylistItemID)
        {
            string select = string.Empty;
            ReturnCode rc = ReturnCode.NOT_OK;
            SqlDataReader reader = null;
            int returnValue = -1;
            try
            {
                select = "Select NParentID from IpdBasedPlaylistElem where ID = @1 ";
                rc = _dbTransaction.IPRemoteDB.Select(ref reader, select, _nodeId);
                if (rc)
                {
                    int parentId = -1;
                    if (reader != null && reader.Read() && !reader.IsDBNull(0))
                    {
                        parentId = reader.GetInt32(0);
                    }
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }


                    // parentId stays -1 when the node has no row or its NParentID is NULL, so
                    // nothing further is checked.
                    if (parentId > 0)
                    {
                        select = "SELECT ElemType,ID FROM IpdBasedPlaylistElem WHERE NParentID =@1 ";
                        int countChild = 0;
                        int countGroupInChild = 0;
                        rc = _dbTransaction.IPRemoteDB.Select(ref reader, select, parentId);
                        if (rc)
                        {
                            if (reader != null)
                            {
                                while (reader.Read())
                                {
                                    // Children whose ElemType is NULL are skipped and do not count
                                    // in either total.
                                    if (!reader.IsDBNull(0))
                                    {
                                        if (reader.GetByte(0) == 1)
                                        {
                                            bool childExists = false;
                                            // When _elemsTreated is null, as it is when called
                                            // from DeleteIsolatedParentNode, every type-1 child
                                            // counts as untreated.
                                            if (_elemsTreated != null && _elemsTreated.Count > 0)
                                            {
                                                foreach (IDAIpdBasedPlaylistElem elem in _elemsTreated)
                                                {
                                                    if (elem.ID.Value == reader.GetInt32(1))
                                                    {
                                                        childExists = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (!childExists)
                                            {
                                                countGroupInChild++;
                                            }
                                        }
                                        countChild++;
                                    }
                                }
                            }
                            if (reader != null)
                            {
                                reader.Close();
                                reader = null;
                            }
                            // With countChild == 1, a parent holding only one child always
                            // qualifies, whatever that child's type.
                            if (countChild == 1 || (countChild - countGroupInChild) == 1)
                            {
                                // When untreated type-1 children remain and a treated list was
                                // given, the parent's children are first passed to DoMoveElems.
                                // The destination comes from GetParentGuid and GetPreviousElemGuid
                                // for the parent, and the parent ID is returned only if that move
                                // reports OK.
                                if (countGroupInChild > 0 && _elemsTreated != null && _elemsTreated.Count > 0)
                                {
                                    List<IDAIpdBasedPlaylistElem> elems = GetChildElem(_dbTransaction,parentId, true).ReturnValue;                                    
                                    rc = DoMoveElems(_dbTransaction, _IpdPlaylistItemID, elems, GetParentGuid(_dbTransaction, parentId), GetPreviousElemGuid(_dbTransaction, parentId, _IpdPlaylistItemID, false, false));
                                    if(rc == ReturnCode.OK)
                                    {
                                        returnValue = parentId;
                                    }

                                }
                                else
                                {
                                    // With no treated list, or no untreated type-1 child, the
                                    // parent ID is returned without moving anything.
                                    returnValue = parentId;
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Deletes _nodeId and, going upward, each parent that CheckIsolatedParentNode flags,
        /// recursing on the parent before handling the node itself. For example, node 7 is the only
        /// child of 5, whose parent has other children. The recursion flags 5, deletes 5 first, and
        /// then deletes 7. The results of the recursive calls are not checked. A _nodeId of 0 or
        /// less returns OK without changing anything.
        /// </summary>
        private ReturnCode DeleteIsolatedParentNode(PrivateDBTransaction _dbTransaction, int _nodeId, int _plId, bool _DeleteIsolatedParentNode = false)
        {
            ReturnCode returnValue = ReturnCode.NOT_OK;
            try
            {
                int isParentNodeToBeDeleted = -1;
                // A null treated list is passed, so the check never calls DoMoveElems from here.
                isParentNodeToBeDeleted = CheckIsolatedParentNode(_dbTransaction,_nodeId, null,_plId);
                if (isParentNodeToBeDeleted > 0)
                {
                    DeleteIsolatedParentNode(_dbTransaction, isParentNodeToBeDeleted, _plId, _DeleteIsolatedParentNode);
                }                
                if (_nodeId > 0)
                {
                    if (!_DeleteIsolatedParentNode)
                    {
                        // Soft delete: only the OperationType is set to DELETE, and the row stays
                        // in the table.
                        string update = "Update IpdBasedPlaylistElem SET OperationType = @1 where ID = @2";
                        returnValue = _dbTransaction.IPRemoteDB.Update(update, CIPRemoteConstants.PlsOperationType.DELETE, _nodeId);
                    }
                    else
                    {
                        // Hard delete through the nested-tree delete procedure. The procedure
                        // receives the node ID, the table name, a filter text that limits the work
                        // to this playlist item, and UseTransaction set to false.
                        IInfraParameterData OUTPUT_RESULT = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DeleteElem", "@ReturnCode", System.Data.ParameterDirection.ReturnValue, System.Data.SqlDbType.Int, 0);
                        List<IInfraParameterData> parameters = new List<IInfraParameterData>();
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DeleteElem", "@IdNode", _nodeId, System.Data.ParameterDirection.Input, System.Data.SqlDbType.Int, 0));
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DeleteElem", "@TableName", "IpdBasedPlaylistElem", System.Data.ParameterDirection.Input, System.Data.SqlDbType.VarChar, 255));
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DeleteElem", "@SQLFilterQuery", " AND IpdBasedPlaylistElem.IpdBasedPlaylistItemID=" + _plId, System.Data.ParameterDirection.Input, System.Data.SqlDbType.VarChar, 255));
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DeleteElem", "@UseTransaction", false, System.Data.ParameterDirection.Input, System.Data.SqlDbType.Bit, 0));
                        parameters.Add(OUTPUT_RESULT);

                        ReturnCodeGeneric<int> retRetriveElem = _dbTransaction.IPRemoteDB.ExecuteProcedure("TorbetorSp_NestedTree_Delete", parameters.ToArray());

                        // Any failure of the procedure returns NOT_OK at once, skipping the
                        // operation type check below.
                        if (retRetriveElem != ReturnCode.OK || !(OUTPUT_RESULT.Value is int) || (int)OUTPUT_RESULT.Value != 0)
                        {
                            return ReturnCode.NOT_OK;
                        }
                        else
                        {
                            // Once the delete succeeds, the node's OperationType is read back.
                            // NONE, which is also the result when the row no longer exists, gives
                            // OK. Any other value gives PL_ERROR_AN_OTHER_OP_ALREADY_PENDING.
                            if(GetOperationType(_dbTransaction,_nodeId) == (byte)CIPRemoteConstants.PlsOperationType.NONE)
                            returnValue = ReturnCode.OK;
                            else
                            {
                                return ReturnCode.PL_ERROR_AN_OTHER_OP_ALREADY_PENDING;
                            }
                        }
                    }
                }
                else
                {
                    returnValue = ReturnCode.OK;
                } 
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }


        
        #endregion Public Methodes

        /// <summary>
        /// Overload that gives the new loop element a freshly generated Guid alongside the given
        /// ElemGuid.
        /// </summary>
        public IDAIpdBasedPlaylistElem CreateLoopElem(ushort _nbRunLoop, Guid _ElemGuid)
        {
            return CreateLoopElem(_nbRunLoop, _ElemGuid, Guid.NewGuid());
        }


        /// <summary>
        /// Builds a loop element in memory with fixed defaults. It sets the name "Loop", zero video
        /// and audio in and out points, mark-type bounds, zero speed, effect types of 1 with zero
        /// durations, PlaylistElemNum 0, ElemType LOOP, and the given run count and Guids. Nothing
        /// is written to the database here.
        /// </summary>
        public IDAIpdBasedPlaylistElem CreateLoopElem(ushort _nbRunLoop, Guid _ElemGuid, Guid _Guid)
        {
            IDAIpdBasedPlaylistElem returnValue = DAFactory.Instance.CreateIDAIpdBasedPlaylistElem("AddLoop");
            try
            {
                returnValue.NameVirtual.Value = "Loop";
                returnValue.VideoBorneIn.Value = 0;
                returnValue.AudioBorneIn.Value = 0;
                returnValue.TypeBorneIn.Value = CIPRemoteConstants.ElemPlsTypeBorneIn.BORNE_IN_MARK;
                returnValue.TypeBorneOut.Value = CIPRemoteConstants.ElemPlsTypeBorneOut.BORNE_OUT_MARK;
                returnValue.VideoBorneOut.Value = 0;
                returnValue.AudioBorneOut.Value = 0;
                returnValue.SpeedN.Value = 0;
                returnValue.SpeedD.Value = 0;
                returnValue.VideoEffectType.Value = 1;
                returnValue.VideoEffectDuration.Value = 0;
                returnValue.AudioEffectType.Value = 1;
                returnValue.AudioEffectDuration.Value = 0;
                // The element is flagged Modified in SQLStatus.
                returnValue.SQLStatus.Value = CIPRemoteConstants.SQLStatus.Modified;
                returnValue.ElemType.Value = CIPRemoteConstants.ElemPlsType.LOOP;
                returnValue.NbRunLoop.Value = _nbRunLoop;
                returnValue.ElemGuid.Value = _ElemGuid;
                returnValue.PlaylistElemNum.Value = 0;
                returnValue.Guid.Value = _Guid;
            }
            catch (Exception e)
            {
                // If an assignment throws, the exception is logged and the partly filled element
                // is still returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }
    }
}
