/*
 * Edits the loop, group and audio-level tag structure of one playlist in the database, where
 * elements carry nested-tree columns (Left, Right, Level, NParentID). Each public method that
 * takes a playlist ID creates a playlist lock through DAFactory and proceeds only if the lock is
 * CONNECTED and Lock() succeeds. It then writes through the lock's OperationDbTransactionPrivate,
 * ends with UnLock or Commit/RollBack according to the result, and disposes the lock in a finally
 * block. Overloads that take an existing lock or transaction skip locking and committing, so the
 * caller owns that step. Loop insertion and flagged loop removal call stored procedures whose
 * integer return value is mapped to a ReturnCode, and exceptions are logged under m_LogType
 * instead of being rethrown.
 */
using System;
using System.Collections.Generic;

using System.Data;

using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraStatic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraFactoryDataAccess = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess;
using DataAccess = TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Purpose          : Implementation des méthodes static des objets métier.
    /// </summary>
    internal partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic, IDAIpdBasedPlaylistElemStatic
    {

        #region IDAIpdBasedPlaylistElemStatic Members

        /// <summary>
        /// Inserts the given tags in one locked transaction and releases the lock with UnLock(true)
        /// after a successful InsertTag, or UnLock(false) otherwise. If the lock cannot be created,
        /// is not CONNECTED or cannot be taken, nothing is written and NOT_OK is returned.
        /// </summary>
        public InfraLibrary.ReturnCode InsertTagForAudioLevel(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistTag> _tagToInsert)
        {
            // Declared outside the try so the finally block can still dispose it when an exception
            // is thrown after creation.
            IDAPrivateIpdBasedPlaylistLock lockIpdPlaylist = null;
            // Starts as NOT_OK so every early exit (no lock, not connected, Lock() refused,
            // exception before InsertTag) reports failure.
            InfraLibrary.ReturnCode rc = InfraLibrary.ReturnCode.NOT_OK;

            try
            {
                lockIpdPlaylist = DataAccess.DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("InsertTagForAudioLevel", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
                // The order of these checks matters: Status is read only on a non-null lock, and
                // Lock() is attempted only once the connection is confirmed.
                if (lockIpdPlaylist != null && lockIpdPlaylist.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED && lockIpdPlaylist.Lock())
                {
                    // The insert runs inside the lock's own transaction, so the UnLock flag below
                    // decides the outcome of these writes together.
                    rc = InsertTag(_tagToInsert, lockIpdPlaylist.OperationDbTransactionPrivate);
                    if (rc)
                    {
                        lockIpdPlaylist.UnLock(true);
                    }
                    else
                    {
                        lockIpdPlaylist.UnLock(false);
                    }
                } // Fin si           
            } // try
            catch (Exception ex)
            {
                // The exception is logged and swallowed; the method still returns rc with whatever
                // value it held when the exception was thrown.
                InfraStatic.Instance.Log.AddException(m_LogType, ex);
            } // catch
            finally
            {
                // Dispose has its own try so a failure while releasing the lock is logged instead
                // of escaping the finally block and replacing the return value.
                try
                {
                    if (lockIpdPlaylist != null)
                    {
                        lockIpdPlaylist.Dispose();
                        lockIpdPlaylist = null;
                    } // Fin si
                } // try
                catch (Exception ex)
                {
                    InfraStatic.Instance.Log.AddException(m_LogType, ex);
                } // catch
            } // finally

            return rc;
        }

        /// <summary>
        /// Updates the Param value of each tag in batched UPDATE statements under the playlist
        /// lock. It first calls CheckOperationTypeAndUpateIfNotPending on _ElemsToUpdateTag with
        /// UpdateParamAudioLevel, and any result other than OK is returned unchanged after
        /// UnLock(false). With an empty tag list the check's OK result stands, no UPDATE runs and
        /// the lock is released with UnLock(true).
        /// </summary>
        public InfraLibrary.ReturnCode UpdateTagForAudioLevel(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistTag> _tagsToUpdate, List<Guid> _ElemsToUpdateTag)
        {
            IDAPrivateIpdBasedPlaylistLock lockIpdPlaylist = null;
            InfraLibrary.ReturnCode rc = InfraLibrary.ReturnCode.NOT_OK;
            // Accumulates several UPDATE statements into one command text; it is reset after each
            // flushed batch.
            string sqlStatementUpdate = string.Empty;
            List<object> updateValues = new List<object>();
            // Running placeholder counter; each tag consumes two numbers, so inside a batch the
            // tag at position k uses @(2k+1) and @(2k+2).
            int ipdPlaylistNo = 0;

            try
            {
                lockIpdPlaylist = DataAccess.DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("UpdateTagForAudioLevel", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
                if (lockIpdPlaylist != null && lockIpdPlaylist.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED && lockIpdPlaylist.Lock())
                {
                    // Any failure here, including an operation already pending, stops the method
                    // before a single tag is touched.
                    rc = CheckOperationTypeAndUpateIfNotPending(lockIpdPlaylist, _ElemsToUpdateTag, InfraLibrary.CIPRemoteConstants.PlsOperationType.UpdateParamAudioLevel);
                    if (rc != InfraLibrary.ReturnCode.OK)
                    {
                        lockIpdPlaylist.UnLock(false);
                    }
                    else
                    {
                        for (int i = 0; i < _tagsToUpdate.Count; i++)
                        {
                            // Pre-increment yields one-based names: the first tag adds " Update
                            // IpdBasedPlaylistTag set Param = @1 where ID = @2", the second @3 and
                            // @4. The leading space separates consecutive statements in the shared
                            // text.
                            sqlStatementUpdate = sqlStatementUpdate + " Update IpdBasedPlaylistTag set Param = @" + ++ipdPlaylistNo + " where ID = @" + ++ipdPlaylistNo;

                            // Values are appended in the same order as the placeholders just
                            // written, Param first and then ID, so the array lines up with the
                            // numbering.
                            updateValues.Add(_tagsToUpdate[i].Param.Value);
                            updateValues.Add(_tagsToUpdate[i].ID.Value);

                            // Flushes when i is a nonzero multiple of 50; the i > 0 guard stops a
                            // flush on the first tag, since 0 % 50 is also 0. The first batch
                            // therefore holds tags 0 to 50 (51 statements, @1 to @102) and later
                            // ones 50 each.
                            if (i > 0 && i % 50 == 0)
                            {
                                if (!string.IsNullOrEmpty(sqlStatementUpdate))
                                {
                                    // Sends the accumulated batch through the lock's transaction
                                    // with all collected values as the parameter array.
                                    rc = lockIpdPlaylist.OperationDbTransactionPrivate.IPRemoteDB.Update(sqlStatementUpdate, updateValues.ToArray());
                                }

                                // On a failed batch the loop stops; rc is then false, so the
                                // remainder flush below is skipped and the lock is released with
                                // UnLock(false).
                                if (!rc)
                                {
                                    break;
                                }

                                // Resetting the counter, text and values makes the next batch
                                // start again at @1 with an empty value array.
                                ipdPlaylistNo = 0;
                                sqlStatementUpdate = string.Empty;
                                updateValues.Clear();
                            }
                        }
                        

                        // Sends whatever is left after the last full batch. For 120 tags: flush at
                        // i = 50 (51 tags), flush at i = 100 (50 tags), and the remaining 19 tags
                        // go here.
                        if (rc && !string.IsNullOrEmpty(sqlStatementUpdate))
                        {
                            rc = lockIpdPlaylist.OperationDbTransactionPrivate.IPRemoteDB.Update(sqlStatementUpdate, updateValues.ToArray());
                        }

                        // Success of the check and of every batch leads to UnLock(true); any
                        // failing step leads to UnLock(false).
                        if (rc)
                        {
                            lockIpdPlaylist.UnLock(true);
                        }
                        else
                        {
                            lockIpdPlaylist.UnLock(false);
                        }
                    }
                } // Fin si           
            } // try
            catch (Exception ex)
            {
                InfraStatic.Instance.Log.AddException(m_LogType, ex);
            } // catch
            finally
            {
                try
                {
                    if (lockIpdPlaylist != null)
                    {
                        lockIpdPlaylist.Dispose();
                        lockIpdPlaylist = null;
                    } // Fin si
                } // try
                catch (Exception ex)
                {
                    InfraStatic.Instance.Log.AddException(m_LogType, ex);
                } // catch
            } // finally

            return rc;
        }

        /// <summary>
        /// Convenience overload: a fresh Guid for the loop element and operation-type marking
        /// turned on.
        /// </summary>
        public InfraLibrary.ReturnCode AddLoop(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem, IDAIpdBasedPlaylistElem _lastElem, ushort _nbRunLoop)
        {
            return this.AddLoop(_IpdPlaylistItemID, _firstElem, _lastElem, _nbRunLoop, Guid.NewGuid(), true);
        }

        /// <summary>
        /// Same as above but with a caller-chosen Guid for the loop element.
        /// </summary>
        public InfraLibrary.ReturnCode AddLoop(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem, IDAIpdBasedPlaylistElem _lastElem, ushort _nbRunLoop, Guid _ElemGuid)
        {
            return this.AddLoop(_IpdPlaylistItemID, _firstElem, _lastElem, _nbRunLoop, _ElemGuid, true);
        }

        /// <summary>
        /// Uses a fresh element Guid while letting the caller choose whether operation types are
        /// written.
        /// </summary>
        public InfraLibrary.ReturnCode AddLoop(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem, IDAIpdBasedPlaylistElem _lastElem, ushort _nbRunLoop, bool _SetOperationType)
        {
            return this.AddLoop(_IpdPlaylistItemID, _firstElem, _lastElem, _nbRunLoop, Guid.NewGuid(), _SetOperationType);
        }

        /// <summary>
        /// Takes the playlist lock itself, delegates to the lock-taking AddLoop, and commits on
        /// success or rolls back on failure. Unlike the tag methods, this path ends with
        /// Commit/RollBack rather than UnLock.
        /// </summary>
        public InfraLibrary.ReturnCode AddLoop(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem, IDAIpdBasedPlaylistElem _lastElem, ushort _nbRunLoop, Guid _ElemGuid, bool _SetOperationType)
        {
            IDAPrivateIpdBasedPlaylistLock lockPlaylistMgnt = null;
            InfraLibrary.ReturnCode rc = InfraLibrary.ReturnCode.NOT_OK;

            try
            {
                lockPlaylistMgnt = DataAccess.DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("AddLoop", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
                if (lockPlaylistMgnt != null && lockPlaylistMgnt.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED && lockPlaylistMgnt.Lock())
                {
                    // Binds to the overload taking a lock; only its status is kept here, the
                    // created loop element is not returned to the caller.
                    rc = AddLoop(lockPlaylistMgnt, _IpdPlaylistItemID, _firstElem, _lastElem, _nbRunLoop, _ElemGuid, _SetOperationType);
                    if (rc)
                    {
                        lockPlaylistMgnt.Commit();
                    }
                    else
                    {
                        lockPlaylistMgnt.RollBack();
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStatic.Instance.Log.AddException(m_LogType, ex);
                // Forces failure after an exception so a value set before the exception cannot be
                // returned as success.
                rc = InfraLibrary.ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (lockPlaylistMgnt != null)
                    {
                        lockPlaylistMgnt.Dispose();
                        lockPlaylistMgnt = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStatic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return rc;
        }

        /// <summary>
        /// Fills in a fresh Guid for the element's second Guid argument and 0 for the element
        /// number, which leaves the number CreateLoopElem assigns untouched.
        /// </summary>
        public InfraLibrary.ReturnCodeGeneric<IDAIpdBasedPlaylistElem> AddLoop(IDAIpdBasedPlaylistLock _playlistLock, int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem, IDAIpdBasedPlaylistElem _lastElem, ushort _nbRunLoop, Guid _ElemGuid, bool _SetOperationType)
        {
            // With nine arguments this call binds to the next overload rather than to the one with
            // the optional parameter, because C# prefers the candidate that needs no default
            // argument.
            return this.AddLoop(_playlistLock, _IpdPlaylistItemID, _firstElem, _lastElem, _nbRunLoop, _ElemGuid, _SetOperationType, Guid.NewGuid(), 0);
        }

        /// <summary>
        /// Turns on the operation-type check of the elements being moved.
        /// </summary>
        public InfraLibrary.ReturnCodeGeneric<IDAIpdBasedPlaylistElem> AddLoop(IDAIpdBasedPlaylistLock _playlistLock, int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem, IDAIpdBasedPlaylistElem _lastElem, ushort _nbRunLoop, Guid _ElemGuid, bool _SetOperationType, Guid _Guid, int _PlaylistElemNum)
        {
            return this.AddLoop(_playlistLock, _IpdPlaylistItemID, _firstElem, _lastElem, _nbRunLoop, _ElemGuid, _SetOperationType, _Guid, _PlaylistElemNum, true);
        }

        /// <summary>
        /// Works inside a lock the caller already holds: it neither calls Lock() nor commits, and
        /// only requires the lock to be CONNECTED. It inserts a new loop element, then moves the
        /// range from _firstElem to _lastElem under it through AddElemInLoop. On success the result
        /// carries the loop element; on failure ReturnValue stays null.
        /// </summary>
        public InfraLibrary.ReturnCodeGeneric<IDAIpdBasedPlaylistElem> AddLoop(IDAIpdBasedPlaylistLock _playlistLock, int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem, IDAIpdBasedPlaylistElem _lastElem, ushort _nbRunLoop, Guid _ElemGuid, bool _SetOperationType, Guid _Guid, int _PlaylistElemNum, bool _VerifyElemToMoveOperationType = true)
        {
            IDAPrivateIpdBasedPlaylistLock lockPlaylistMgnt = null;
            // ReturnValue starts as null; ReturnCode is assigned only once the loop element has
            // been inserted, so a disconnected lock or failed insert leaves the constructor's code
            // in place.
            InfraLibrary.ReturnCodeGeneric<IDAIpdBasedPlaylistElem> returnValue = new InfraLibrary.ReturnCodeGeneric<IDAIpdBasedPlaylistElem>((IDAIpdBasedPlaylistElem)null);
            InfraLibrary.ReturnCode rc = InfraLibrary.ReturnCode.NOT_OK;
            try
            {
                // A lock that is not an IDAPrivateIpdBasedPlaylistLock becomes null here and the
                // method does nothing.
                lockPlaylistMgnt = _playlistLock as IDAPrivateIpdBasedPlaylistLock;
                if (lockPlaylistMgnt != null && lockPlaylistMgnt.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    IDAIpdBasedPlaylistElem elemLoop = this.CreateLoopElem(_nbRunLoop, _ElemGuid, _Guid);
                    // Only a positive number overrides the element number set by CreateLoopElem; 0
                    // (the default from the shorter overloads) keeps it.
                    if (_PlaylistElemNum > 0)
                    {
                        elemLoop.PlaylistElemNum.Value = _PlaylistElemNum;
                    }
                    // The loop is inserted with zeroed nested-tree bounds and no parent; its
                    // position comes from the stored procedure call that follows, which receives
                    // its ID as @NewParentID.
                    elemLoop.Left.Value = 0;
                    elemLoop.Right.Value = 0;
                    elemLoop.Level.Value = 0;
                    elemLoop.NParentID.SetToNull();
                    elemLoop.IpdBasedPlaylistItemID.Value = _IpdPlaylistItemID;
                    // When false, OperationType is left as CreateLoopElem set it.
                    if (_SetOperationType)
                    {
                        elemLoop.OperationType.Value = InfraLibrary.CIPRemoteConstants.PlsOperationType.AppendLoop;
                    }
                    // Moving elements needs the loop's database ID, so the move is attempted only
                    // after this insert succeeds in the caller's transaction.
                    if (elemLoop.InsertInDB(lockPlaylistMgnt.OperationDbTransactionPrivate, false))
                    {
                        // _firstElem and _lastElem must be non-null; a null element throws here
                        // and the exception is logged with a null ReturnValue.
                        rc = this.AddElemInLoop(lockPlaylistMgnt.OperationDbTransactionPrivate, _IpdPlaylistItemID,
                            _firstElem.ID.Value, _lastElem.ID.Value, elemLoop.ID.Value, _SetOperationType, _VerifyElemToMoveOperationType);
                        if (rc)
                        {
                            returnValue.ReturnValue = elemLoop;
                        }

                        returnValue.ReturnCode = rc;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStatic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Ajout d'élément dans la loop.
        /// </summary>
        /// <param name="_operationDbTransaction">Transaction.</param>
        /// <param name="_IpdPlaylistItemID">ID de la playlist.</param>
        /// <param name="_firstElemID">Premier élément du bloc à déplacer.</param>
        /// <param name="_lastElemID">Dernier élément du bloc à déplacer.</param>
        /// <param name="_destParentElemID">ID de la destination.</param>
        /// <param name="_SetOperationType">Définir le type d'opération dans l'élément.</param>
        private InfraLibrary.ReturnCode AddElemInLoop(PrivateDBTransaction _operationDbTransaction, int _IpdPlaylistItemID, int _firstElemID, int _lastElemID, int _destParentElemID, bool _SetOperationType, bool _VerifyElemToMoveOperationType)
        {
            // Calls the AddElemInGroup stored procedure to move the range from _firstElemID to
            // _lastElemID under _destParentElemID. It succeeds only if the call returns OK and the
            // procedure's return value is the integer 0. A return value of -5 maps to
            // PL_ERROR_AN_OTHER_OP_ALREADY_PENDING, and every other outcome (other nonzero values,
            // a non-integer value, an exception) yields NOT_OK.
            InfraLibrary.ReturnCode rc = InfraLibrary.ReturnCode.NOT_OK;

            try
            {
                // ReturnValue-direction parameter that receives the procedure's integer return
                // code once ExecuteProcedure has run.
                InfraRemoteDB.IInfraParameterData returnCode = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInLoop",
                            "@ReturnCode", ParameterDirection.ReturnValue, SqlDbType.Int, 0);
                List<InfraRemoteDB.IInfraParameterData> paramFncAddElem = new List<InfraRemoteDB.IInfraParameterData>();
                paramFncAddElem.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInLoop",
                    "@IpdBasedPlaylistItemID", _IpdPlaylistItemID, ParameterDirection.Input, SqlDbType.Int, 0));
                paramFncAddElem.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInLoop",
                    "@FirstIdNode", _firstElemID, ParameterDirection.Input, SqlDbType.Int, 0));
                paramFncAddElem.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInLoop",
                    "@LastIdNode", _lastElemID, ParameterDirection.Input, SqlDbType.Int, 0));

                // The boolean is passed as a Bit of 1 or 0.
                if (_VerifyElemToMoveOperationType)
                {
                    paramFncAddElem.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInLoop",
                        "@VerifyElemToMoveOperationType", 1, ParameterDirection.Input, SqlDbType.Bit, 0));
                }
                else
                {
                    paramFncAddElem.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInLoop",
                        "@VerifyElemToMoveOperationType", 0, ParameterDirection.Input, SqlDbType.Bit, 0));
                }

                // A destination ID of 0 or less is sent as DBNull, so the procedure receives no
                // parent at all.
                if (_destParentElemID > 0)
                {
                    paramFncAddElem.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInLoop",
                        "@NewParentID", _destParentElemID, ParameterDirection.Input, SqlDbType.Int, 0));
                }
                else
                {
                    paramFncAddElem.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInLoop",
                        "@NewParentID", System.DBNull.Value, ParameterDirection.Input, SqlDbType.Int, 0));
                }

                // NeedCalcul is written to the moved elements only when operation types are being
                // set; otherwise Nothing is passed.
                if (_SetOperationType)
                {
                    paramFncAddElem.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInLoop",
                        "@OperationType", InfraLibrary.CIPRemoteConstants.PlsOperationType.NeedCalcul, ParameterDirection.Input, SqlDbType.TinyInt, 0));
                }
                else
                {
                    paramFncAddElem.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInLoop",
                        "@OperationType", InfraLibrary.CIPRemoteConstants.PlsOperationType.Nothing, ParameterDirection.Input, SqlDbType.TinyInt, 0));
                }

                // ElemPlsType.Add is passed as the element type the procedure refuses.
                paramFncAddElem.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("AddElemInLoop",
                    "@ElemTypeRefused", InfraLibrary.CIPRemoteConstants.ElemPlsType.Add, ParameterDirection.Input, SqlDbType.TinyInt, 0));
                // The return-value parameter is added last, after all input parameters.
                paramFncAddElem.Add(returnCode);

                InfraLibrary.ReturnCodeGeneric<int> rcAddElem = _operationDbTransaction.IPRemoteDB.ExecuteProcedure("TorbetorSp_IpdBasedPlaylist_NestedTree_AddElemInGroup", paramFncAddElem.ToArray());
                // A failed call, a non-integer return value and any nonzero code all count as
                // failure; the checks short-circuit so the cast runs only on an int.
                if (rcAddElem != InfraLibrary.ReturnCode.OK || !(returnCode.Value is int) || (int)returnCode.Value != 0)
                {
                    if (returnCode.Value is int && (int)returnCode.Value == -5)
                    {
                        return InfraLibrary.ReturnCode.PL_ERROR_AN_OTHER_OP_ALREADY_PENDING;
                    }
                    else
                    {
                        return InfraLibrary.ReturnCode.NOT_OK;
                    }
                }

                rc = InfraLibrary.ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStatic.Instance.Log.AddException(m_LogType, ex);
            }

            return rc;
        }

        /// <summary>
        /// Defaults to the flagged mode, which removes the loop through the RemoveGroup stored
        /// procedure.
        /// </summary>
        public InfraLibrary.ReturnCode RemoveLoop(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elemLoop)
        {
            return this.RemoveLoop(_IpdPlaylistItemID, _elemLoop, true);
        }

        /// <summary>
        /// Takes the playlist lock, delegates to the lock-taking RemoveLoop, and commits on success
        /// or rolls back otherwise.
        /// </summary>
        public InfraLibrary.ReturnCode RemoveLoop(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elemLoop, bool _SetOperationType)
        {
            IDAPrivateIpdBasedPlaylistLock lockPlaylistMgnt = null;
            InfraLibrary.ReturnCode rc = InfraLibrary.ReturnCode.NOT_OK;

            try
            {
                lockPlaylistMgnt = DataAccess.DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("RemoveLoop", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
                if (lockPlaylistMgnt != null && lockPlaylistMgnt.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED && lockPlaylistMgnt.Lock())
                {
                    // Binds to the overload taking a lock, which leaves _DeleteIsolatedParentNode
                    // at its default of false.
                    rc = RemoveLoop(lockPlaylistMgnt, _IpdPlaylistItemID, _elemLoop, _SetOperationType);
                    if (rc)
                    {
                        lockPlaylistMgnt.Commit();
                    }
                    else
                    {
                        lockPlaylistMgnt.RollBack();
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStatic.Instance.Log.AddException(m_LogType, ex);
                rc = InfraLibrary.ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (lockPlaylistMgnt != null)
                    {
                        lockPlaylistMgnt.Dispose();
                        lockPlaylistMgnt = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStatic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return rc;
        }

        /// <summary>
        /// Removes a loop inside a lock the caller already holds, in one of two ways chosen by
        /// _SetOperationType. When false, the loop's children are moved out in code and
        /// DeleteIsolatedParentNode runs. When true, the RemoveGroup stored procedure does the
        /// work, receiving NeedCalcul for the remaining elements and ToRemove for deleted ones,
        /// with the same -5 and zero return-code rules as AddElemInLoop.
        /// </summary>
        public InfraLibrary.ReturnCode RemoveLoop(IDAIpdBasedPlaylistLock _playlistLock, int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elemLoop, bool _SetOperationType, bool _DeleteIsolatedParentNode = false)
        {
            InfraLibrary.ReturnCode rc = InfraLibrary.ReturnCode.NOT_OK;

            try
            {
                IDAPrivateIpdBasedPlaylistLock lockPlaylistMgnt = _playlistLock as IDAPrivateIpdBasedPlaylistLock;
                if (lockPlaylistMgnt != null && lockPlaylistMgnt.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // This branch moves the children with DoMoveElems, passing _SetOperationType
                    // (false here) along.
                    if (!_SetOperationType)
                    {
                        // Only the element list from GetChildElem is used; its return code is not
                        // checked here.
                        List<IDAIpdBasedPlaylistElem> listCHildElems = this.GetChildElem(lockPlaylistMgnt.OperationDbTransactionPrivate, _elemLoop.ID.Value).ReturnValue;
                        // Children go to the loop's parent, placed after the element returned by
                        // GetPreviousElemGuid, so they take the loop's former place in the tree.
                        rc = this.DoMoveElems(lockPlaylistMgnt.OperationDbTransactionPrivate, _IpdPlaylistItemID, listCHildElems,
                            GetParentGuid(lockPlaylistMgnt.OperationDbTransactionPrivate, _elemLoop), GetPreviousElemGuid(lockPlaylistMgnt.OperationDbTransactionPrivate, _elemLoop, _IpdPlaylistItemID, true), _SetOperationType, true);

                        if (rc)
                        {
                            //On vérifie s'il ne faut pas supprimer aussi le groupe parent
                            rc = this.DeleteIsolatedParentNode(lockPlaylistMgnt.OperationDbTransactionPrivate, _elemLoop.ID.Value, _IpdPlaylistItemID, _DeleteIsolatedParentNode);
                        }
                        // Returns the failing code from either the move or the parent clean-up as
                        // it is, without mapping it to NOT_OK.
                        if (rc != InfraLibrary.ReturnCode.OK)
                        {
                            return rc;
                        }
                        rc = InfraLibrary.ReturnCode.OK;
                    }
                    else
                    {
                        // Same pattern as AddElemInLoop: the return-value parameter is created
                        // first and appended after the inputs.
                        InfraRemoteDB.IInfraParameterData returnCode = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("RemoveGroup",
                            "@ReturnCode", ParameterDirection.ReturnValue, SqlDbType.Int, 0);
                        List<InfraRemoteDB.IInfraParameterData> paramFncRemoveGroup = new List<InfraRemoteDB.IInfraParameterData>();
                        paramFncRemoveGroup.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("RemoveGroup",
                            "@IpdBasedPlaylistItemID", _IpdPlaylistItemID, ParameterDirection.Input, SqlDbType.Int, 0));
                        paramFncRemoveGroup.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("RemoveGroup",
                            "@GroupIdNode", _elemLoop.ID.Value, ParameterDirection.Input, SqlDbType.Int, 0));
                        // NeedCalcul is the operation type applied by the procedure.
                        paramFncRemoveGroup.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("RemoveGroup",
                            "@OperationType", InfraLibrary.CIPRemoteConstants.PlsOperationType.NeedCalcul, ParameterDirection.Input, SqlDbType.TinyInt, 0));
                        // ToRemove is the operation type the procedure uses for deletion.
                        paramFncRemoveGroup.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("RemoveGroup",
                            "@OperationTypeDelete", InfraLibrary.CIPRemoteConstants.PlsOperationType.ToRemove, ParameterDirection.Input, SqlDbType.TinyInt, 0));
                        paramFncRemoveGroup.Add(returnCode);

                        InfraLibrary.ReturnCodeGeneric<int> rcRemoveGroup = lockPlaylistMgnt.OperationDbTransactionPrivate.IPRemoteDB.ExecuteProcedure("TorbetorSp_IpdBasedPlaylist_NestedTree_RemoveGroup", paramFncRemoveGroup.ToArray());
                        // Zero means success and -5 means another operation is pending; anything
                        // else, including a non-integer return value, is NOT_OK.
                        if (rcRemoveGroup != InfraLibrary.ReturnCode.OK || !(returnCode.Value is int) || (int)returnCode.Value != 0)
                        {
                            if (returnCode.Value is int && (int)returnCode.Value == -5)
                            {
                                return InfraLibrary.ReturnCode.PL_ERROR_AN_OTHER_OP_ALREADY_PENDING;
                            }
                            else
                            {
                                return InfraLibrary.ReturnCode.NOT_OK;
                            }
                        }

                        rc = InfraLibrary.ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStatic.Instance.Log.AddException(m_LogType, ex);
                rc = InfraLibrary.ReturnCode.NOT_OK;
            }

            return rc;
        }

        /// <summary>
        /// Variant working on a bare transaction: it moves the loop's children to the loop's parent
        /// after its previous element, like the unflagged lock overload. It does not call
        /// DeleteIsolatedParentNode and does not branch on _SetOperationType, passing it straight
        /// to DoMoveElems.
        /// </summary>
        private InfraLibrary.ReturnCode RemoveLoop(PrivateDBTransaction _OperationDbTransactionPrivate, int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elemLoop, bool _SetOperationType, bool _DeleteIsolatedParentNode = false)
        {
            InfraLibrary.ReturnCode rc = InfraLibrary.ReturnCode.NOT_OK;

            try
            {
                // A transaction that is null or not CONNECTED leaves rc at NOT_OK without doing any
                // work.
                if (_OperationDbTransactionPrivate != null && _OperationDbTransactionPrivate.IPRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Only the element list from GetChildElem is used; its return code is not
                    // checked here.
                    List<IDAIpdBasedPlaylistElem> listCHildElems = this.GetChildElem(_OperationDbTransactionPrivate, _elemLoop.ID.Value).ReturnValue;
                    rc = this.DoMoveElems(_OperationDbTransactionPrivate, _IpdPlaylistItemID, listCHildElems,
                        GetParentGuid(_OperationDbTransactionPrivate, _elemLoop), GetPreviousElemGuid(_OperationDbTransactionPrivate, _elemLoop, _IpdPlaylistItemID, true), _SetOperationType, true);
                }
            }
            catch (Exception ex)
            {
                InfraStatic.Instance.Log.AddException(m_LogType, ex);
                rc = InfraLibrary.ReturnCode.NOT_OK;
            }

            return rc;
        }


        /// <summary>
        /// Sets a loop element's run count and marks it with the PushUp operation type in one
        /// UPDATE under the playlist lock identified by _plID. UnLock(true) follows a successful
        /// update and UnLock(false) a failed one; an unavailable lock returns NOT_OK with no write.
        /// </summary>
        public InfraLibrary.ReturnCode EditLoop(int _plID, int _elemID, ushort _nbRunloop)
        {
            string sqlStatement = string.Empty;
            IDAPrivateIpdBasedPlaylistLock lockIpdPlaylist = null;
            InfraLibrary.ReturnCode rc = InfraLibrary.ReturnCode.NOT_OK;

            try
            {
                // The lock is requested under the name "UpdateElems" rather than the method's own
                // name.
                lockIpdPlaylist = DataAccess.DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("UpdateElems", _plID) as IDAPrivateIpdBasedPlaylistLock;
                if (lockIpdPlaylist != null && lockIpdPlaylist.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED && lockIpdPlaylist.Lock())
                {
                    // Placeholders @1, @2 and @3 correspond in order to the three values in the
                    // array passed below.
                    sqlStatement = "Update IpdBasedPlaylistElem set NbRunLoop = @1, OperationType=@2 where ID = @3";
                    // The operation type is cast to byte before being sent.
                    rc = lockIpdPlaylist.OperationDbTransactionPrivate.IPRemoteDB.Update(sqlStatement,
                        new object[] { _nbRunloop, (byte)InfraLibrary.CIPRemoteConstants.PlsOperationType.PushUp, _elemID });
                    if (rc != InfraLibrary.ReturnCode.OK)
                    {
                        lockIpdPlaylist.UnLock(false);
                    }
                    else
                    {
                        lockIpdPlaylist.UnLock(true);
                    }
                } // Fin si           
            } // try
            catch (Exception ex)
            {
                InfraStatic.Instance.Log.AddException(m_LogType, ex);
            } // catch
            finally
            {
                try
                {
                    if (lockIpdPlaylist != null)
                    {
                        lockIpdPlaylist.Dispose();
                        lockIpdPlaylist = null;
                    } // Fin si
                } // try
                catch (Exception ex)
                {
                    InfraStatic.Instance.Log.AddException(m_LogType, ex);
                } // catch
            } // finally

            return rc;
        }

        /// <summary>
        /// Convenience overload that creates the group element with a fresh Guid.
        /// </summary>
        public InfraLibrary.ReturnCode AddGroup(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem, IDAIpdBasedPlaylistElem _lastElem, string _description,
           byte _foreColor_R, byte _foreColor_G, byte _foreColor_B, byte _BackColor_R, byte _BackColor_G, byte _BackColor_B)
        {
            return this.AddGroup(_IpdPlaylistItemID, _firstElem, _lastElem, _description,
           _foreColor_R, _foreColor_G, _foreColor_B, _BackColor_R, _BackColor_G, _BackColor_B, Guid.NewGuid());
        }

        /// <summary>
        /// Takes the playlist lock, delegates to the lock-taking AddGroup, and commits on success
        /// or rolls back on failure; lock disposal and exception handling follow the same pattern
        /// as AddLoop.
        /// </summary>
        public InfraLibrary.ReturnCode AddGroup(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _firstElem, IDAIpdBasedPlaylistElem _lastElem, string _description,
            byte _foreColor_R, byte _foreColor_G, byte _foreColor_B, byte _BackColor_R, byte _BackColor_G, byte _BackColor_B, Guid _elemGuid)
        {
            IDAPrivateIpdBasedPlaylistLock lockPlaylistMgnt = null;
            InfraLibrary.ReturnCode rc = InfraLibrary.ReturnCode.NOT_OK;

            try
            {
                lockPlaylistMgnt = DataAccess.DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("AddGroup", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
                if (lockPlaylistMgnt != null && lockPlaylistMgnt.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED && lockPlaylistMgnt.Lock())
                {
                    // Passes a further fresh Guid and two true flags to the lock-taking AddGroup
                    // overload, along with the caller's description and the foreground and
                    // background RGB components.
                    rc = AddGroup(lockPlaylistMgnt, _IpdPlaylistItemID, _firstElem, _lastElem, _description, _foreColor_R, _foreColor_G,
                       _foreColor_B, _BackColor_R, _BackColor_G, _BackColor_B, _elemGuid, Guid.NewGuid(), true, true);
                    if (rc)
                    {
                        lockPlaylistMgnt.Commit();
                    }
                    else
                    {
                        lockPlaylistMgnt.RollBack();
                    }
                }
            }
            catch(Exception ex)
            {
                InfraStatic.Instance.Log.AddException(m_LogType, ex);
                rc = InfraLibrary.ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (lockPlaylistMgnt != null)
                    {
                        lockPlaylistMgnt.Dispose();
                        lockPlaylistMgnt = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStatic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return rc;
        }
        #endregion
    }
}
