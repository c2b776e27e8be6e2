/*
 * Reads and changes rows of IpdBasedPlaylistElem, the elements of a playlist item, and looks up a
 * display name for a recorded clip. Most write methods come in pairs. One overload creates its own
 * IDAPrivateIpdBasedPlaylistLock for the playlist item, locks it, does the work through the lock's
 * OperationDbTransactionPrivate and unlocks with true on OK or false otherwise, then disposes the
 * lock in finally. The other overload takes a lock the caller already holds and leaves unlocking
 * to the caller. Every method catches and logs exceptions through m_LogType and reports failure as
 * ReturnCode.NOT_OK, or an empty string for GetTrainName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic, IDAIpdBasedPlaylistElemStatic
  {
    #region public method

    /// <summary>
    /// Joins AssetItem to Storage on the LSM serial number and returns a name for the first row
    /// matching the clip's Louth ID. If no row matches or an exception occurs, it returns
    /// string.Empty.
    /// </summary>
    public string GetTrainName(string _recLouthID)
    {
      IInfraRemoteDb remoteDb = null;
      SqlDataReader dataReader = null;
      try
      {
        // Gets a standalone connection rather than a playlist transaction, so this lookup takes no
        // playlist lock; it is destroyed in finally.
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getTrainName", m_LogType);
        string sSql = "Select AssetItem.Camera,AssetItem.Name,Storage.NumUser,Storage.Name ";
        sSql += "from AssetItem,Storage ";
        sSql += "where AssetItem.LsmSerialNum = Storage.SerialNumber and AssetItem.ClipLouthID = @1";

        if (remoteDb.Select(ref dataReader, sSql, _recLouthID) == ReturnCode.OK)
        {
          // Only the first row is used, because the loop returns on its first pass; the finally
          // block still closes the reader in that case.
          while (dataReader.Read())
          {
            string trainName;
            // When AssetItem.Name is blank, a name is built from the storage row. For example,
            // NumUser 3 and Storage.Name "LSM " give "03_LSM_REC" followed by the camera ID taken
            // from the first character of AssetItem.Camera. The "00" format pads single digits
            // only, so 123 stays "123".
            if(string.IsNullOrEmpty( dataReader.GetString(1).Trim()))
              trainName = dataReader.GetByte(2).ToString("00") + "_" + dataReader.GetString(3).Trim() + "_REC" + MulticamUtilities.GetCameraID(dataReader.GetString(0)[0]);
            else
              trainName = dataReader.GetString(1).Trim(); 
            return trainName;
          }
          dataReader.Close();
          dataReader = null;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // Cleanup has its own try so that a failure while closing the reader or destroying the
        // connection is logged and does not escape the method.
        try
        {
          if (dataReader != null)
          { dataReader.Close(); dataReader = null; }

          if (remoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDb);
            remoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return string.Empty;
    }
    #endregion

    #region IDAIpdBasedPlaylistElemStatic Members

    /// <summary>
    /// Sets the operation type inside the caller's locked transaction, so the update commits or is
    /// discarded together with the caller's other changes. If the lock is not currently held,
    /// nothing is written and NOT_OK is returned.
    /// </summary>
    public ReturnCode SetOperation(IDAIpdBasedPlaylistLock playlistLock, List<int> _elemIds, CIPRemoteConstants.PlsOperationType _opType)
    {
      ReturnCode retVal = ReturnCode.NOT_OK; ;
      try
      {
        if (playlistLock.IsLocked)
        {
          // The cast assumes every lock handed in also implements the private interface. If it
          // does not, the resulting InvalidCastException is caught and logged, and NOT_OK is
          // returned.
          retVal = SetOperation(((IDAPrivateIpdBasedPlaylistLock)playlistLock).OperationDbTransactionPrivate.IPRemoteDB, _elemIds, _opType);
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      { }

      return retVal;
    }

    /// <summary>
    /// Sets the operation type for several elements on a connection of its own, outside any
    /// playlist lock. The connection is destroyed in finally whether or not the update succeeded.
    /// </summary>
    public ReturnCode SetOperation(List<int> _elemIds, CIPRemoteConstants.PlsOperationType _opType)
    {
      IInfraRemoteDb remoteDb = null;
      ReturnCode retVal = ReturnCode.NOT_OK; ;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetOperation", m_LogType);
        retVal = SetOperation(remoteDb, _elemIds, _opType);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (remoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDb);
            remoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return retVal;
    }


    /// <summary>
    /// Shared worker for both list overloads. It does nothing and returns NOT_OK when the
    /// connection is not CONNECTED or the ID list is empty, which also avoids building an invalid
    /// "IN ()" clause.
    /// </summary>
    private ReturnCode SetOperation(IInfraRemoteDb ipRemoteDb, List<int> _elemIds, CIPRemoteConstants.PlsOperationType _opType)
    {
      string sSql = string.Empty;
      ReturnCode retVal = ReturnCode.NOT_OK; ;
      try
      {
        if (ipRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED && _elemIds.Count > 0)
        {

          // The IDs are ints, so they are written directly into the IN list. For example, [4, 7,
          // 9] gives "where ID IN (4, 7, 9)". Only the operation type goes through the @1
          // parameter.
          sSql = "Update IpdBasedPlaylistElem SET OperationType = @1 where ID IN (" + string.Join(", ", _elemIds) + ")";
          retVal = ipRemoteDb.Update(sSql, _opType);
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      { }

      return retVal;
    }

    public ReturnCode SetOperation(int _elemId, CIPRemoteConstants.PlsOperationType _opType)
    {
      string sSql = string.Empty;
      IInfraRemoteDb remoteDb = null;
      ReturnCode retVal = ReturnCode.NOT_OK; ;
      try
      {
        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetOperation", m_LogType);
        if (remoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {

          sSql = "Update IpdBasedPlaylistElem SET OperationType = @1 where ID = @2";
          retVal = remoteDb.Update(sSql, _opType, _elemId);
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (remoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDb);
            remoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return retVal;
    }

    /// <summary>
    /// Inserts elements under a parent and after a previous sibling, identified by GUIDs, while
    /// holding a lock it creates for the playlist item. If the lock cannot be created, is not
    /// connected or cannot be taken, it returns NOT_OK without calling DoInsertElems.
    /// </summary>
    public ReturnCode InsertElems(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _ElemsToInsert, System.Guid _ParentElemPlaylistGuid, System.Guid _PreviousElemPlaylistGuid)
    {
      IDAPrivateIpdBasedPlaylistLock playlistLock = null; ;
      ReturnCode retVal = ReturnCode.NOT_OK; ;
      try
      {
        playlistLock = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("InsertElems", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
        if (playlistLock != null && playlistLock.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          if (playlistLock.Lock())
          {

            retVal = DoInsertElems(playlistLock.OperationDbTransactionPrivate, _IpdPlaylistItemID, _ElemsToInsert, _ParentElemPlaylistGuid, _PreviousElemPlaylistGuid);
            // The unlock flag reports whether DoInsertElems succeeded, so the work done in the
            // lock's transaction is kept only on OK.
            if (retVal != ReturnCode.OK)
              playlistLock.UnLock(false);
            else
              playlistLock.UnLock(true);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (playlistLock != null)
          {
            // Dispose runs on every path, including after an exception or a failed Lock, so the
            // lock object never outlives this call.
            playlistLock.Dispose();
            playlistLock = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return retVal;
    }

    /// <summary>
    /// Caller-locked variant. It neither locks nor unlocks and only checks that the lock is
    /// connected. The caller decides how the transaction ends from the returned code.
    /// </summary>
    public ReturnCode InsertElems(IDAIpdBasedPlaylistLock _playlistLock,
                                  int _IpdPlaylistItemID,
                                  List<IDAIpdBasedPlaylistElem> _ElemsToInsert,
                                  System.Guid _ParentElemPlaylistGuid, System.Guid _PreviousElemPlaylistGuid)
    {
      ReturnCode retVal = ReturnCode.NOT_OK; ;
      IDAPrivateIpdBasedPlaylistLock playlistLock = _playlistLock as IDAPrivateIpdBasedPlaylistLock;
      try
      {
        if (playlistLock != null && playlistLock.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          retVal = DoInsertElems(playlistLock.OperationDbTransactionPrivate, _IpdPlaylistItemID, _ElemsToInsert, _ParentElemPlaylistGuid, _PreviousElemPlaylistGuid);

        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      { }
      return retVal;
    }

    /// <summary>
    /// Marks the elements identified by GUID as DELETING instead of removing rows. It fails with
    /// PL_ERROR_AN_OTHER_OP_ALREADY_PENDING when any of them already carries an operation. An empty
    /// list returns NOT_OK before the lock is taken.
    /// </summary>
    public ReturnCode DeleteElems(int _IpdPlaylistItemID, List<System.Guid> _ElemsToDelete)
    {
      ReturnCode retVal = ReturnCode.NOT_OK;
      IDAPrivateIpdBasedPlaylistLock playlistLock = null;
      try
      {
        playlistLock = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("DeleteElems", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
        if (playlistLock != null && playlistLock.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          if (_ElemsToDelete.Count > 0)
          {

            if (playlistLock.Lock())
            {
              // The helper calls Lock again on this same lock object. If that second call returns
              // false, the helper returns NOT_OK and the lock is released with false.
              retVal = CheckOperationTypeAndUpateIfNotPending(playlistLock, _ElemsToDelete, CIPRemoteConstants.PlsOperationType.DELETING);
              if (retVal != ReturnCode.OK)
                playlistLock.UnLock(false);
              else
                playlistLock.UnLock(true);
            }
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return retVal;
    }


    private ReturnCode CheckOperationTypeAndUpateIfNotPending(IDAPrivateIpdBasedPlaylistLock playlistLock, List<System.Guid> _ElemsToCheck, CIPRemoteConstants.PlsOperationType _OperationToDo)
    {
      ReturnCode retVal = ReturnCode.NOT_OK;
      List<Object> arParams = new List<object>();
      int iParamCount = 0;
      string sSql = string.Empty;
      SqlDataReader dataReader = null;
      try
      {
        if (playlistLock != null && playlistLock.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          if (_ElemsToCheck.Count > 0)
          {

            if (playlistLock.Lock())
            {

              // Builds one numbered placeholder per GUID and adds the GUID values in the same
              // order, so @k always matches arParams[k-1]. For example, two GUIDs give " Guid in
              // (@1,@2) ".
              string sCheckInParam = " Guid in (";
              for (int iElem = 0; iElem < _ElemsToCheck.Count; ++iElem)
              {
                if (iElem > 0)
                  sCheckInParam += ",";
                sCheckInParam += "@" + (++iParamCount);
                arParams.Add(_ElemsToCheck[iElem]);
              }
              sCheckInParam += ") ";

              // Placeholder numbers continue after the GUIDs. With two GUIDs, the count filter
              // uses @3, the SET uses @4 and the update's OperationType filter uses @5. The IN
              // text is reused in both statements, so @1 and @2 appear twice but are supplied
              // once.
              sSql = @"DECLARE @nbElems int;" +
                     @"Select @nbElems=Count(0) from IpdBasedPlaylistElem where OperationType != @" + ++iParamCount + " and " + sCheckInParam +
                  @";IF @nbElems=0 " +
                  @"BEGIN " +
                  @"Update IpdBasedPlaylistElem SET OperationType = @" + ++iParamCount + " where  OperationType = @" + ++iParamCount + " and " + sCheckInParam +
                  @";END select @@rowcount;";

              // The three values are added in placeholder order: 0 for the count filter, the new
              // operation for the SET, and 0 for the update filter. Each is cast to Byte to match
              // the column's type as the query binds it.
              arParams.Add((Byte)0);
              arParams.Add((Byte)_OperationToDo);
              arParams.Add((Byte)0);
              retVal = playlistLock.OperationDbTransactionPrivate.IPRemoteDB.Select(ref dataReader, sSql, arParams.ToArray());
              // ReturnCode is used directly as a condition here, so a successful Select is what
              // lets the row count be read.
              if(retVal)
              {
                if (dataReader.Read())
                {
                  // A row count of 0 means nothing was updated. That happens when another
                  // operation is pending, and also when none of the GUIDs match a row. Both cases
                  // are reported as PL_ERROR_AN_OTHER_OP_ALREADY_PENDING.
                  if (dataReader.GetInt32(0) == 0)
                    retVal = ReturnCode.PL_ERROR_AN_OTHER_OP_ALREADY_PENDING;
                }
                if (dataReader != null)
                { dataReader.Close(); dataReader = null; }
              }

            }
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        if (dataReader != null)
        { dataReader.Close(); dataReader = null; }
      }

      return retVal;
    }


    public ReturnCode DeleteElems(IDAIpdBasedPlaylistLock _playlistLock, int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _ElemsToDelete)
    {
      ReturnCode retVal = ReturnCode.NOT_OK;
      IDAPrivateIpdBasedPlaylistLock playlistLock = _playlistLock as IDAPrivateIpdBasedPlaylistLock;
      try
      {
        if (playlistLock != null && playlistLock.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          if (playlistLock.Lock())
          {
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
      }
      return retVal;
    }

    /// <summary>
    /// Physically deletes each element inside a lock for the playlist item. For each element it
    /// removes the element's IdentifiantPlaylistElem and IpdBasedPlaylistTag rows, then the tree
    /// node, then a parent left isolated by the deletion. A null or empty list leaves retVal at
    /// NOT_OK.
    /// </summary>
    public ReturnCode DeleteElems(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _ElemsToDelete)
    {
      string sSql = string.Empty;
      IDAPrivateIpdBasedPlaylistLock playlistLock = null;
      ReturnCode retVal = ReturnCode.NOT_OK;
      try
      {
        playlistLock = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("DeleteElems", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
        if (playlistLock != null && playlistLock.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          if (playlistLock.Lock())
          {
            if (_ElemsToDelete != null && _ElemsToDelete.Count > 0)
            {
              foreach (IDAIpdBasedPlaylistElem elem in _ElemsToDelete)
              {
                // An element can only be deleted when its operation type is 0. The first element
                // with a pending operation stops the whole loop, releases the lock with false and
                // returns PL_ERROR_AN_OTHER_OP_ALREADY_PENDING.
                if (GetOperationType(playlistLock.OperationDbTransactionPrivate, elem.ID.Value) == 0)
                {
                  // The isolated parent is looked up before anything is deleted, and the whole
                  // deletion list is passed in. A value above 0 is the ID of a parent node to
                  // remove after this element.
                  int iParentIdIsolated = CheckIsolatedParentNode(playlistLock.OperationDbTransactionPrivate, elem.ID.Value, _ElemsToDelete, _IpdPlaylistItemID);

                  // Rows that reference the element are removed first, before the nested-tree
                  // procedure deletes the element's own node.
                  sSql = @"DELETE IdentifiantPlaylistElem WHERE PlaylistElemID = @1";
                  retVal = playlistLock.OperationDbTransactionPrivate.IPRemoteDB.Delete(sSql, elem.ID.Value);
                  if (retVal != ReturnCode.OK)
                  {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "DeleteElems - Error while deleting IdentifiantPlaylistElem - id=" + elem.ID.Value);
                    return retVal;
                  }

                  sSql = @"DELETE IpdBasedPlaylistTag WHERE IpdBasedPlaylistElemID = @1";
                  retVal = playlistLock.OperationDbTransactionPrivate.IPRemoteDB.Delete(sSql, elem.ID.Value);
                  if (retVal != ReturnCode.OK)
                  {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteOfflinePlaylist - Error while deleting IpdBasedPlaylistTag - id=" + elem.ID.Value);
                    return retVal;
                  }

                  // The procedure's RETURN value is captured in this parameter. Only an Int32
                  // equal to 0 is treated as success.
                  IInfraParameterData returnParam = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                                                "DeleteElems", "@ReturnCode",
                                                                ParameterDirection.ReturnValue, SqlDbType.Int, 0);

                  List<IInfraParameterData> parameters = new List<IInfraParameterData>();
                  // Limits the procedure to nodes of this playlist item. For example, item 12
                  // gives " AND IpdBasedPlaylistElem.IpdBasedPlaylistItemID=12". The ID is an int,
                  // so only digits are added to the filter.
                  string sSqlFilter = " AND IpdBasedPlaylistElem.IpdBasedPlaylistItemID=" + _IpdPlaylistItemID.ToString();
                  parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                                "DeleteElems", "@IdNode", elem.ID.Value,
                                                ParameterDirection.Input, SqlDbType.Int, 0));
                  parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                                "DeleteElems", "@TableName", "IpdBasedPlaylistElem",
                                                ParameterDirection.Input, SqlDbType.VarChar, 255));
                  parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                                "DeleteElems", "@SQLFilterQuery", sSqlFilter,
                                                ParameterDirection.Input, SqlDbType.VarChar, 255));

                  parameters.Add(returnParam);

                  retVal = playlistLock.OperationDbTransactionPrivate.IPRemoteDB.ExecuteProcedure(
                                                                "[TorbetorSp_NestedTree_Delete]",
                                                                parameters.ToArray());

                  // A failed call, a missing or non-integer return value, or a nonzero return all
                  // release the lock with false. The method then returns a plain NOT_OK rather
                  // than the procedure's code.
                  if ((retVal != ReturnCode.OK) ||
                      !(returnParam.Value is Int32) || (Int32)(returnParam.Value) != (Int32)0)
                  {
                    playlistLock.UnLock(false);
                    return ReturnCode.NOT_OK;
                  }

                  if (iParentIdIsolated > 0)
                  {
                    // The false argument is passed through to DeleteIsolatedParentNode unchanged.
                    // Any failure here releases the lock with false and returns that method's
                    // code.
                    retVal = DeleteIsolatedParentNode(playlistLock.OperationDbTransactionPrivate, iParentIdIsolated, _IpdPlaylistItemID, false);
                    if (retVal != ReturnCode.OK)
                    {
                      playlistLock.UnLock(false);
                      return retVal;
                    }
                  }

                }
                else
                {
                  playlistLock.UnLock(false);
                  return ReturnCode.PL_ERROR_AN_OTHER_OP_ALREADY_PENDING;
                }
              }
              // Reached only after every element has been deleted, so all the deletions are
              // released together with true.
              playlistLock.UnLock(true);
            }
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return retVal;
    }

    /// <summary>
    /// Caller-locked variant of MoveElems. It calls Lock on the given lock and runs DoMoveElems in
    /// its transaction, but never calls UnLock. Ending the transaction stays with the caller.
    /// </summary>
    public ReturnCode MoveElems(IDAIpdBasedPlaylistLock _playlistLock, int _IpdPlaylistItemID,
                                 List<IDAIpdBasedPlaylistElem> _elemsToMove, Guid _destParentElemGuid, Guid _destPreviousElem)
    {
      ReturnCode retVal = ReturnCode.NOT_OK; ;
      IDAPrivateIpdBasedPlaylistLock playlistLock = _playlistLock as IDAPrivateIpdBasedPlaylistLock;
      try
      {

        if (playlistLock != null && playlistLock.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          if (playlistLock.Lock())
          {
            retVal = DoMoveElems(playlistLock.OperationDbTransactionPrivate, _IpdPlaylistItemID, _elemsToMove, _destParentElemGuid, _destPreviousElem);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      { }
      return retVal;
    }

    /// <summary>
    /// Moves elements under a destination parent after a destination previous element, both given
    /// by GUID, using a lock it creates and disposes itself. The lock is released with true only
    /// when DoMoveElems returns OK.
    /// </summary>
    public ReturnCode MoveElems(int _IpdPlaylistItemID,
                                List<IDAIpdBasedPlaylistElem> _elemsToMove, Guid _destParentElemGuid, Guid _destPreviousElem)
    {
      IDAPrivateIpdBasedPlaylistLock playlistLock = null;

      ReturnCode retVal = ReturnCode.NOT_OK; ;
      try
      {
        playlistLock = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("MoveElems", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
        if (playlistLock != null && playlistLock.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          if (playlistLock.Lock())
          {
            retVal = DoMoveElems(playlistLock.OperationDbTransactionPrivate, _IpdPlaylistItemID, _elemsToMove, _destParentElemGuid, _destPreviousElem);
            if (retVal != ReturnCode.OK)
              playlistLock.UnLock(false);
            else
              playlistLock.UnLock(true);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return retVal;
    }



    /// <summary>
    /// Convenience overload that always sets the operation type while updating.
    /// </summary>
    public ReturnCode UpdateElems(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _ElemsToUpdate)
    {
      return UpdateElems(_IpdPlaylistItemID, _ElemsToUpdate, true);
    }

    /// <summary>
    /// Updates each element in one locked transaction and stops at the first element that fails. An
    /// empty list leaves retVal at NOT_OK, so the lock is then released with false.
    /// </summary>
    public ReturnCode UpdateElems(int _IpdPlaylistItemID,  List<IDAIpdBasedPlaylistElem> _ElemsToUpdate, bool _setOperationType)
    {
      IDAPrivateIpdBasedPlaylistLock playlistLock = null;
      ReturnCode retVal = ReturnCode.NOT_OK;
      try
      {
        playlistLock = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("UpdateElems", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
        if (playlistLock != null && playlistLock.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          if (playlistLock.Lock())
          {
            foreach (IDAIpdBasedPlaylistElem Elem in _ElemsToUpdate)
            {
              // The final true is passed for the check-operation flag of the per-element update.
              // _setOperationType is forwarded unchanged.
              retVal = UpdateElem(_IpdPlaylistItemID, Elem, playlistLock, _setOperationType, true);
              if (retVal != ReturnCode.OK)
                break;
            }

            if (retVal != ReturnCode.OK)
              playlistLock.UnLock(false);
            else
              playlistLock.UnLock(true);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return retVal;
    }


    /// <summary>
    /// Updates one element inside a lock created for the playlist item, with both the set-operation
    /// and check-operation flags true. The lock is released with true only when the update reports
    /// success.
    /// </summary>
    public ReturnCode  UpdateElem(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elem)
    {
      ReturnCode retVal = ReturnCode.NOT_OK ;
      IDAPrivateIpdBasedPlaylistLock  playlistLock = null;
      try
      {

        playlistLock = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("UpdateElem", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
        if (playlistLock.Lock())
        {
          retVal = UpdateElem(_IpdPlaylistItemID, _elem, playlistLock, true, true);
          // ReturnCode is tested directly as a condition, in the same way as in the GUID-based
          // check above.
          if (retVal)
            playlistLock.UnLock(true);
          else
            playlistLock.UnLock(false);
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return retVal;
    }

    /// <summary>
    /// Forwards to the five-argument update with both flags true. The as cast turns a lock that
    /// lacks the private interface into null rather than throwing.
    /// </summary>
    public ReturnCode UpdateElem(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elem, IDAIpdBasedPlaylistLock playlistLock)
    {
      return UpdateElem(_IpdPlaylistItemID, _elem, playlistLock as IDAPrivateIpdBasedPlaylistLock, true, true);
    }



    /// <summary>
    /// Like the overload above, but the caller chooses whether the operation type is set. The
    /// operation check stays on.
    /// </summary>
    public ReturnCode UpdateElem(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elem, IDAIpdBasedPlaylistLock playlistLock, bool _setOperation = true)
    { 
        return UpdateElem(_IpdPlaylistItemID, _elem, playlistLock as IDAPrivateIpdBasedPlaylistLock, _setOperation, true);
    }


    /// <summary>
    /// Exposes both flags and forwards them unchanged, casting the lock with as in the same way as
    /// the other overloads.
    /// </summary>
    public ReturnCode UpdateElem(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elem, IDAIpdBasedPlaylistLock playlistLock, bool _setOperation = true, bool _CheckOperation = true)
    {
        return UpdateElem(_IpdPlaylistItemID, _elem, playlistLock as IDAPrivateIpdBasedPlaylistLock, _setOperation, _CheckOperation);
    }

    #endregion
  }
}
