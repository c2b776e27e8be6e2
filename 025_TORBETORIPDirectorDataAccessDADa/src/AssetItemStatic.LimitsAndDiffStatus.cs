/*
 * Reads and updates single AssetItem columns in the remote database: diff status, in and out
 * limits, protect points, and IDs found by asset, by Lsm serial, ID and camera, or by MS list.
 * Each method opens its own IInfraRemoteDb handle through InfraFactoryDataAccess, runs one scalar,
 * select or update only when the handle reports CONNECTED, and destroys the handle in a finally
 * block, so no connection outlives a call. Results come back in a ReturnCodeGeneric that starts as
 * NOT_OK with an empty value and is overwritten by the database result. A handle that is not
 * connected yields NONE_DATABASE_CONNECTED. The methods share only m_LogType, which tags every log
 * entry.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  using System;
  using System.Collections.Generic;
  using System.Data.SqlClient;

  using TORBETOR.IPDirector.Infrastructure;
  using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
  using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

  partial class AssetItemStatic : IDAAssetItemStatic
  {
    #region Public Methods

    /// <summary>
    /// Returns the DiffStatus of one AssetItem row as a nullable LsmClipStatus, or null when the
    /// row is missing or the column holds NULL. There is no catch block, so an exception reaches
    /// the caller after the finally block has destroyed the handle.
    /// </summary>
    public ReturnCodeGeneric<CIPRemoteConstants.LsmClipStatus?> GetDiffStatus(int _id)
    {
      ReturnCodeGeneric<CIPRemoteConstants.LsmClipStatus?> ret = new ReturnCodeGeneric<CIPRemoteConstants.LsmClipStatus?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb iIpRemoteDb = null;

      try
      {
        iIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDiffStatus", m_LogType);
        if (iIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          const string sqlReq = "SELECT TOP 1 DiffStatus FROM AssetItem WHERE ID = @1";
          // DiffStatus is read as a nullable byte and converted to the enum afterwards, so a
          // stored value such as 3 becomes (LsmClipStatus)3.
          ReturnCodeGeneric<byte?> res = iIpRemoteDb.Scalar<byte?>(sqlReq, _id);
          if (res == ReturnCode.OK)
          {
            // The OK code is copied before the null check, so a missing row or a NULL column gives
            // OK with a null value rather than NOT_OK.
            ret.ReturnCode = res;
            byte? val = res.ReturnValue;
            if (val != null)
              ret.ReturnValue = (CIPRemoteConstants.LsmClipStatus)res.ReturnValue.Value;
          }
        }
        else
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      finally
      {
        try
        {
          // The null check covers a factory call that threw before the handle was assigned, and
          // the inner catch stops a failing Destroy from hiding the original exception or result.
          if (iIpRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIpRemoteDb);
            iIpRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return ret;
    }

    /// <summary>
    /// Finds the LimitIn of the Asset that owns the AssetItem matching serial number, Lsm ID and
    /// camera. The whole scalar result, including its return code, replaces the default.
    /// </summary>
    public ReturnCodeGeneric<int?> GetLimitInFromClip(uint _SerialNum, short _LsmID, string _Camera)
    {
      ReturnCodeGeneric<int?> retLimitInInDB = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb iIpRemoteDb = null;

      try
      {
        iIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLimitInFromClip", m_LogType);
        if (iIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // TOP 1 has no ORDER BY, so when several items match, SQL Server decides which row
          // supplies LimitIn.
          const string sqlReq = "SELECT TOP 1 LimitIn FROM AssetItem JOIN Asset ON AssetItem.AssetID = Asset.ID WHERE AssetItem.LsmSerialNum = @1 AND AssetItem.LsmID = @2 AND AssetItem.Camera = @3";
          retLimitInInDB = iIpRemoteDb.Scalar<int?>(sqlReq, _SerialNum, _LsmID, _Camera);
        }
        else
          retLimitInInDB.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        // An exception resets the code to NOT_OK even if the scalar had already returned, so
        // callers never see a stale OK.
        retLimitInInDB.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (iIpRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIpRemoteDb);
            iIpRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return retLimitInInDB;
    }

    /// <summary>
    /// Reads the Asset LimitIn for an online AssetItem ID and converts it into a TimeCode. If no
    /// row matches, the code stays OK while the value stays TimeCode.Empty, and only the error log
    /// records the miss.
    /// </summary>
    public ReturnCodeGeneric<TimeCode> GetLimitInFromClipID(int _clipID)
    {
      ReturnCodeGeneric<TimeCode> ret = new ReturnCodeGeneric<TimeCode>(ReturnCode.NOT_OK, TimeCode.Empty);
      IInfraRemoteDb iIpRemoteDb = null;
      SqlDataReader iReaderMedia = null;

      try
      {
        iIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLimitInFromAssetID", m_LogType);

        // The online status is written into the SQL text as its integer value, while the clip ID
        // travels as parameter @1.
        string sqlRequest = "select distinct LimitIn" +
                            " from"    +
                              " Asset,AssetItem "     +
                            " where AssetItem.Online="+((Int32)CIPRemoteConstants.OnlineStatus.isOnline)+
                            " and (AssetItem.ID=@1)" +
                             " and (AssetItem.AssetID=Asset.ID)";
        if (iIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          ret.ReturnCode = iIpRemoteDb.Select(ref iReaderMedia, sqlRequest, _clipID);
          if (ret == ReturnCode.OK)
          {
            // Only the first row is read. DISTINCT together with the ID filter normally leaves at
            // most one LimitIn.
            if (iReaderMedia.Read())
            {
              ret.ReturnValue = new TimeCode();
              // The column is read as a signed 64-bit value and reinterpreted as UInt64 before
              // TimeCode.FromDB decodes it.
              ret.ReturnValue.FromDB((UInt64)iReaderMedia.GetInt64(0));
            }
            else
              InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadClipInfoInElemPls - Cannot load the Clip - No clip found with IPClipID=" + _clipID.ToString());

            // The reader is closed and nulled on the success path so the finally block does not
            // close it a second time. The finally block handles readers left open by an exception.
            iReaderMedia.Close();
            iReaderMedia = null;
          }
          else
            InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadClipInfoInElemPls - Error in aIpRemoteDb.FreeSelect(" + sqlRequest + ") -Error : " + ret.ReturnCode.Description);
        }
        else
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          // The reader is closed before the handle is destroyed, in case the reader depends on the
          // connection that the handle owns.
          if (iReaderMedia != null)
          {
            iReaderMedia.Close();
            iReaderMedia = null;
          }
          if (iIpRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIpRemoteDb);
            iIpRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return ret;
    }

    /// <summary>
    /// Same flow as GetLimitInFromClipID but reads the Asset LimitOut column, with the same
    /// OK-with-Empty result when no online row matches.
    /// </summary>
    public ReturnCodeGeneric<TimeCode> GetLimitOutFromClipID(int _clipID)
    {
      ReturnCodeGeneric<TimeCode> ret = new ReturnCodeGeneric<TimeCode>(ReturnCode.NOT_OK, TimeCode.Empty);
      IInfraRemoteDb iIpRemoteDb = null;
      SqlDataReader iReaderMedia = null;

      try
      {
        iIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLimitInFromAssetID", m_LogType);

        string sqlRequest = "select distinct LimitOut" +
                            " from" +
                              " Asset,AssetItem " +
                            " where AssetItem.Online=" + ((Int32)CIPRemoteConstants.OnlineStatus.isOnline) +
                            " and (AssetItem.ID=@1)" +
                             " and (AssetItem.AssetID=Asset.ID)";
        if (iIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          ret.ReturnCode = iIpRemoteDb.Select(ref iReaderMedia, sqlRequest, _clipID);
          if (ret == ReturnCode.OK)
          {
            if (iReaderMedia.Read())
            {
              ret.ReturnValue = new TimeCode();
              // As with LimitIn, the Int64 column value is cast to UInt64 before TimeCode.FromDB
              // decodes it.
              ret.ReturnValue.FromDB((UInt64)iReaderMedia.GetInt64(0));
            }
            else
              InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadClipInfoInElemPls - Cannot load the Clip - No clip found with IPClipID=" + _clipID.ToString());

            iReaderMedia.Close();
            iReaderMedia = null;
          }
          else
            InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadClipInfoInElemPls - Error in aIpRemoteDb.FreeSelect(" + sqlRequest + ") -Error : " + ret.ReturnCode.Description);
        }
        else
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (iReaderMedia != null)
          {
            iReaderMedia.Close();
            iReaderMedia = null;
          }
          if (iIpRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIpRemoteDb);
            iIpRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return ret;
    }

    /// <summary>
    /// Returns the ProtectIn of an online AssetItem as a UInt32. When the item is not found, the
    /// result is OK with 0, because the default value is kept.
    /// </summary>
    public ReturnCodeGeneric<UInt32> GetProtectIn(int _clipID)
    {
      ReturnCodeGeneric<UInt32> ret = new ReturnCodeGeneric<UInt32>(ReturnCode.NOT_OK, 0);
      IInfraRemoteDb iIpRemoteDb = null;
      SqlDataReader iReaderMedia = null;

      try
      {
        iIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetProtectIn", m_LogType);

        string sqlRequest = "select distinct ProtectIn" +
                            " from" +
                              " AssetItem " +
                            " where AssetItem.Online=" + ((Int32)CIPRemoteConstants.OnlineStatus.isOnline) +
                            " and (AssetItem.ID=@1)";
        if (iIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          ret.ReturnCode = iIpRemoteDb.Select(ref iReaderMedia, sqlRequest, _clipID);
          if (ret == ReturnCode.OK)
          {
            // The Int32 column is cast to UInt32. In the default unchecked context a stored -1
            // becomes 4294967295.
            if (iReaderMedia.Read())
              ret.ReturnValue = (UInt32)iReaderMedia.GetInt32(0);
            else
              InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadClipInfoInElemPls - Cannot load the Clip - No clip found with IPClipID=" + _clipID.ToString());

            iReaderMedia.Close();
            iReaderMedia = null;
          }
          else
            InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadClipInfoInElemPls - Error in aIpRemoteDb.FreeSelect(" + sqlRequest + ") -Error : " + ret.ReturnCode.Description);
        }
        else
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (iReaderMedia != null)
          {
            iReaderMedia.Close();
            iReaderMedia = null;
          }
          if (iIpRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIpRemoteDb);
            iIpRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return ret;
    }

    /// <summary>
    /// Mirror of GetProtectIn for the ProtectOut column. It has the same 0 default, the same
    /// signed-to-unsigned cast and the same error logging when no row is found.
    /// </summary>
    public ReturnCodeGeneric<UInt32> GetProtectOut(int _clipID)
    {
      ReturnCodeGeneric<UInt32> ret = new ReturnCodeGeneric<UInt32>(ReturnCode.NOT_OK, 0);
      IInfraRemoteDb iIpRemoteDb = null;
      SqlDataReader iReaderMedia = null;

      try
      {
        iIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetProtectOut", m_LogType);

        string sqlRequest = "select distinct ProtectOut" +
                            " from" +
                              " AssetItem " +
                            " where AssetItem.Online=" + ((Int32)CIPRemoteConstants.OnlineStatus.isOnline) +
                            " and (AssetItem.ID=@1)";
        if (iIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          ret.ReturnCode = iIpRemoteDb.Select(ref iReaderMedia, sqlRequest, _clipID);
          if (ret == ReturnCode.OK)
          {
            if (iReaderMedia.Read())
              ret.ReturnValue = (UInt32)iReaderMedia.GetInt32(0);
            else
              InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadClipInfoInElemPls - Cannot load the Clip - No clip found with IPClipID=" + _clipID.ToString());

            iReaderMedia.Close();
            iReaderMedia = null;
          }
          else
            InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadClipInfoInElemPls - Error in aIpRemoteDb.FreeSelect(" + sqlRequest + ") -Error : " + ret.ReturnCode.Description);
        }
        else
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (iReaderMedia != null)
          {
            iReaderMedia.Close();
            iReaderMedia = null;
          }
          if (iIpRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIpRemoteDb);
            iIpRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return ret;
    }

    /// <summary>
    /// The argument is an AssetItem ID, not an asset ID. The subquery looks up that item's AssetID,
    /// and the outer query picks the sibling with the requested online status.
    /// </summary>
    public ReturnCodeGeneric<int?> GetMainAssetItemFromAssetID(int _assetItemID, CIPRemoteConstants.OnlineStatus _online)
    {
      ReturnCodeGeneric<int?> ret = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb iIpRemoteDb = null;

      try
      {
        iIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetRelatedClip", m_LogType);
        if (iIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // ORDER BY Mode, Type makes TOP 1 return the item with the lowest Mode, with ties broken
          // by the lowest Type. The result is null when no sibling has that online status.
          const string sqlReq = "SELECT TOP 1 ID FROM AssetItem where AssetID=(SELECT AssetID FROM AssetItem WHERE ID=@1) AND Online=@2 ORDER BY Mode, Type";
          ret = iIpRemoteDb.Scalar<int?>(sqlReq, _assetItemID, _online);
        }
        else
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
        
          if (iIpRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIpRemoteDb);
            iIpRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return ret;
    }


    /// <summary>
    /// Loads every AssetItem whose parent Asset belongs to the given MS list, using the private
    /// AssetItem data object's SelectFromDB instead of a raw handle.
    /// </summary>
    public ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemsFromMsListID(int _msListID)
    {
      ReturnCodeGeneric<List<IDAAssetItem>> ret = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);
      string sqlReq = String.Empty;
      IDAPrivateAssetItem iAssetItemFactory = null;

      try
      {
        sqlReq = "SELECT AssetItem.* FROM AssetItem, Asset WHERE Asset.ID = AssetItem.AssetID AND Asset.MSListID = @1";
        iAssetItemFactory = FactoryPrivate.Instance.CreateAssetItem();
        // The factory object is cast to its generic data-object interface to reach SelectFromDB.
        // Whatever that call returns, including its code, becomes the result.
        ret = ((IDAPrivateDataObject<IDAAssetItem>)iAssetItemFactory).SelectFromDB(sqlReq, new object[] { _msListID }, false);
      }
      catch (Exception e)
      {
        // This catch does not change ret, so an exception thrown before the assignment leaves the
        // initial NOT_OK with a null list.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (iAssetItemFactory != null)
          {
            // The object created by FactoryPrivate is released through
            // InfraFactoryDataAccess.Destroy, the same call used for the database handles.
            InfraFactoryDataAccess.Instance.Destroy(iAssetItemFactory);
            iAssetItemFactory = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return ret;
    }

    /// <summary>
    /// Finds the ID of the MAIN_CLIP AssetItem that matches an Lsm serial number, Lsm ID, camera
    /// letter and online status. The result is null when nothing matches.
    /// </summary>
    public ReturnCodeGeneric<int?> GetAssetItemIDFromIDLsmEx(UInt32 _LsmSerialNum, Int16 _LsmID, char _Camera, CIPRemoteConstants.OnlineStatus _online)
    {
      ReturnCodeGeneric<int?> ret = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb iIpRemoteDb = null;

      try
      {
        iIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetRelatedClip", m_LogType);
        if (iIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          const string sqlReq = "SELECT TOP 1 ID FROM AssetItem WHERE LsmSerialNum=@1 AND LsmID=@2 AND Camera=@3 and Online=@4 AND Type=@5";
          // The serial is cast to int for the query, so in an unchecked context values above
          // int.MaxValue wrap, for example 3000000000 becomes -1294967296. The camera char is sent
          // as a one-character string.
          ret = iIpRemoteDb.Scalar<int?>(sqlReq, (int)_LsmSerialNum, _LsmID, _Camera.ToString(), (byte)_online, (byte)CIPRemoteConstants.AssetItemType.MAIN_CLIP);
        }
        else
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {


          if (iIpRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIpRemoteDb);
            iIpRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return ret;
    }
    #endregion

    #region Update function
    /// <summary>
    /// Updates the out timecode, the out limit, the retry counter, the status and the creation time
    /// of one AssetItem, and also sets DiffStatus when one is given. It returns the Update result
    /// when connected, otherwise NOT_OK with -1.
    /// </summary>
    public ReturnCodeGeneric<int> UpdateAndSetTodLimitOutOld(int _id,
      CIPRemoteConstants.SQLStatus _status, TimeCode _newTodTCOut, TimeCode _newTodLimitOut, int _newRetryCounter, CIPRemoteConstants.SQLStatus _newStatus, DateTime _newLastCreationRequest, CIPRemoteConstants.LsmClipStatus? _newDiffStatus)
    {
      IInfraRemoteDb iIpRemoteDb = null;
      try
      {
        iIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateAndSetTodLimitOutOld", m_LogType);
        if (iIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // SQL Server evaluates every right-hand side of SET against the row as it was before the
          // update, so AssetItemTodLimitOutOld receives the previous AssetItemTodLimitOut, not the
          // new value @2.
          string sqlReq = @"
            UPDATE AssetItem
            SET
              AssetItemTodTCOut = @1,
              AssetItemTodLimitOut = @2,
              RetryCounter = @3,
              Status = @4,
              AssetItemTodLimitOutOld = AssetItemTodLimitOut,
              LastCreationRequest = @5
          ";
          // The DiffStatus clause is added only for a non-null status. The query then has a
          // leading comma before DiffStatus, which is valid because the main SET list has already
          // ended.
          if (_newDiffStatus != null)
            sqlReq += " , DiffStatus = @8 ";
          // Status != @7 skips the row when it already holds the status passed in _status. Update
          // then reports its result for zero affected rows.
          sqlReq += " WHERE ID = @6 AND Status != @7";
          // Parameters are passed by position, so their order must match @1 through @8. The eighth
          // value is always sent, as 0 when _newDiffStatus is null, even when the SQL does not
          // reference @8.
          return iIpRemoteDb.Update(sqlReq, (Int64)_newTodTCOut.ToDB(), (Int64)_newTodLimitOut.ToDB(), _newRetryCounter, (byte)_newStatus, _newLastCreationRequest, _id,  (byte)_status, (byte)((_newDiffStatus == null) ? (byte)0 : (byte)_newDiffStatus));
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
          if (iIpRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIpRemoteDb);
            iIpRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      // This return is reached only when the handle was not connected or an exception was logged.
      // A successful call returns from inside the try block.
      return new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
    }
    #endregion
    #region Old Streams
    /// <summary>
    /// Returns the DiffStatus of the first AssetItem of the given type under an asset. Scalar
    /// converts directly to the nullable enum, and exceptions propagate because there is no catch.
    /// </summary>
    public ReturnCodeGeneric<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.LsmClipStatus?> GetDiffStatusFromAssetID(int _assetID, CIPRemoteConstants.AssetItemType _type)
    {
      ReturnCodeGeneric<CIPRemoteConstants.LsmClipStatus?> ret = new ReturnCodeGeneric<CIPRemoteConstants.LsmClipStatus?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb iIpRemoteDb = null;

      try
      {
        iIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetStreamStatus", m_LogType);
        if (iIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // TOP 1 without ORDER BY means SQL Server chooses the row when an asset has several
          // items of the same type.
          const string sqlReq = "SELECT TOP 1 DiffStatus FROM AssetItem WHERE AssetID=@1 AND Type=@2";
          ret = iIpRemoteDb.Scalar<CIPRemoteConstants.LsmClipStatus?>(sqlReq, _assetID, (byte)_type);
        }
        else
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      finally
      {
        try
        {
          if (iIpRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iIpRemoteDb);
            iIpRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return ret;
    }

    #endregion
  }
}
