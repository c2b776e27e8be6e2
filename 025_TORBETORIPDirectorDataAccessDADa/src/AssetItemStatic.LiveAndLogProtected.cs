/*
 * These methods read asset item rows from the remote database for live, name, ID and log-protected
 * lookups. Each one obtains a helper, either an IInfraRemoteDb from InfraFactoryDataAccess or an
 * IDAPrivateAssetItem from FactoryPrivate. It runs SQL whose @1..@n placeholders are bound in
 * order from an object array, and it hands every helper it created back to the matching Destroy
 * call in a finally block. Exceptions are logged with m_LogType and reported as ReturnCode.NOT_OK
 * rather than thrown. Several queries splice the user manager's AssetItemClause text directly into
 * the SQL, so that clause must be a valid boolean SQL expression over AssetItem columns.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal partial class AssetItemStatic : IDAAssetItemStatic
  {

    /// <summary>
    /// Get list of online asset items that are stored in a Lsm in
    /// UPLOADED state
    /// </summary>
    /// <param name="_CurrentUserManager">current user managet to take care of the sql where clause</param>
    /// <returns>List of IDAAssetItem with return code</returns>
    /// Ported 2008-04-21
    public ReturnCodeGeneric<List<IDAAssetItem>> GetLive(IDAUserManager _CurrentUserManager)
    {
      // Assigned on both the success path and the catch path, so it is always set when the method
      // returns.
      ReturnCodeGeneric<List<IDAAssetItem>> returnCodeGeneric;
      try
      {
        // The EXISTS subquery ties each AssetItem to the Storage row whose SerialNumber equals its
        // LsmSerialNum, keeping only storages in state @1 that have an IP address. LsmID=0 and the
        // type and online filters narrow the rows further, and the rights clause is appended as
        // raw text. Results come out with the highest Mode first, then in LsmNum order.
        string sql = "SELECT * FROM AssetItem WHERE Exists(" +
                           "SELECT 0 FROM Storage " +
                           "WHERE SerialNumber=LsmSerialNum AND State = @1 AND IpAddress Is Not Null) " +
                           " AND LsmID=0 AND Type= @2 AND Online= @3 AND " + _CurrentUserManager.AssetItemClause +
                           " ORDER BY Mode DESC, LsmNum";

        // The helper is released in the inner finally, so it is destroyed even when SelectFromDB
        // throws and the outer catch logs the exception.
        IDAPrivateAssetItem privateAssetItem = FactoryPrivate.Instance.CreateAssetItem();
        try
        {
          // Binds @1 to UPLOADED, @2 to VIDEO and @3 to 1 for Online, each cast to byte before it
          // is passed.
          returnCodeGeneric = privateAssetItem.SelectFromDB(sql, new object[] { (byte)CIPRemoteConstants.LsmStateEnum.UPLOADED, (byte)CIPRemoteConstants.AssetItemType.VIDEO, (byte)1 });
        }
        finally
        {
          FactoryPrivate.Instance.Destroy(privateAssetItem);
        }
      }
      catch (System.Exception except)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
        // On an exception the result is NOT_OK with an empty list rather than null, so callers can
        // iterate it without a null check.
        returnCodeGeneric = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, new List<IDAAssetItem>(0));
      }
      return returnCodeGeneric;
    }


    //-----------------------------------------------------------------------
    /// <summary>
    /// Get Name from LsmSerialNum, LsmID and Camera
    /// </summary>
    /// <param name="_LsmSerialNum">LsmSerialNum</param>
    /// <param name="_LsmID">LsmID</param>
    /// <param name="_Camera">Camera</param>
    /// <returns>the name and the retun code as ReturnCodeGeneric<string></returns>
    /// Ported 2008-04-21
    public ReturnCodeGeneric<string> GetName(uint _LsmSerialNum, short _LsmID, char _Camera)
    {
      // Starts as NOT_OK; it is replaced by the Scalar result only when the connection is up.
      ReturnCodeGeneric<string> ret = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK);
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        // The method name and m_LogType are passed to the factory together with the request for a
        // connection.
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetName", m_LogType);
        // Queries only on a CONNECTED status; otherwise the result carries NONE_DATABASE_CONNECTED
        // and no name.
        if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // TOP 1 without ORDER BY means that, when several rows share the same serial, ID and
          // camera, which row's name comes back is not fixed.
          string sql = "SELECT TOP 1 Name FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3";
          // In an unchecked context the uint-to-int cast wraps, so a serial of 3000000000 is sent
          // as -1294967296.
          ret = infraRemoteDb.Scalar<string>(sql, new object[] { (int)_LsmSerialNum, _LsmID, _Camera });
        }
        else
        {
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (System.Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        // Overwrites only the code; any value already placed in ret by Scalar stays in it.
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        // Releasing the connection has its own try, so a failure in Destroy is logged and does not
        // replace the result already held in ret.
        try
        {
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (System.Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }
      return ret;
    }

    //-----------------------------------------------------------------------
    /// <summary>
    /// Get the name of an asset item
    /// </summary>
    /// <param name="_LsmSerialNum">LsmSerialNum</param>
    /// <param name="_LsmID">LsmID</param>
    /// <param name="_Camera">Camera</param>
    /// <param name="_status">status of the asset item to get</param>
    /// <returns>the name and the retun code as ReturnCodeGeneric<string></returns>
    /// Ported 2008-04-21
    public ReturnCodeGeneric<string> GetName(uint _LsmSerialNum, short _LsmID, char _Camera, CIPRemoteConstants.OnlineStatus _status)
    {
      ReturnCodeGeneric<string> ret = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK);
      IInfraRemoteDb InfraRemoteDB = null;
      try
      {
        InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetName", m_LogType);
        if (InfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // Unlike the first overload there is no TOP 1; the lookup also filters on the Status
          // column, using the given status cast to byte.
          string sql = "SELECT Name FROM AssetItem WHERE LsmSerialNum=@1 and LsmID=@2 and Camera=@3 And Status = @4";
          ret = InfraRemoteDB.Scalar<string>(sql, new object[] { (int)_LsmSerialNum, _LsmID, _Camera, (byte)_status });
        }
        else
        {
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (System.Exception exception)
      {
        // Same error handling as the other overloads: the exception is logged and the code is
        // forced to NOT_OK.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (InfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(InfraRemoteDB);
            InfraRemoteDB = null;
          }
        }
        catch (System.Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }
      return ret;
    }

    //-----------------------------------------------------------------------
    /// <summary>
    /// Get the name of an asset item
    /// </summary>
    /// <param name="_LsmSerialNum">LsmSerialNum</param>
    /// <param name="_LsmID">LsmID</param>
    /// <param name="_Camera">Camera</param>
    /// <param name="_AssetItemType">_AssetItemType</param>
    /// <returns>the name and the retun code as ReturnCodeGeneric<string></returns>
    /// Ported 2008-04-21
    public ReturnCodeGeneric<string> GetName(uint _LsmSerialNum, short _LsmID, char _Camera,
      CIPRemoteConstants.AssetItemType _AssetItemType)
    {
      ReturnCodeGeneric<string> ret = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK);
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetName", m_LogType);
        if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // 22-08-2007: GUI Retrieving Name Value of AssetItem in PrepareTrimMessage
          string sql =
            "select Asset.Name from AssetItem, Asset " +
            "where Asset.ID=AssetID AND LsmSerialNum=@1 and LsmID=@2 and Camera=@3 And Type = @4";
          // The item type is cast to byte to fill @4.
          ret = infraRemoteDb.Scalar<string>(sql,
              new object[] { (int)_LsmSerialNum, _LsmID, _Camera, (byte)_AssetItemType });
        }
        else
        {
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (System.Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (System.Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }
      return ret;
    }

    //-----------------------------------------------------------------------
    /// <summary>
    /// Get the Name, the Assetid and the Filleandkeyid of an AssetItem DB
    /// </summary>
    /// <param name="_assetItemId">The id of the AssetItem</param>
    /// <returns>the container or null</returns>
    /// PORTED 2008-04-21
    public ReturnCodeGeneric<IDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut> GetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut
        (int _assetItemId)
    {
      // Both the connection and the reader are owned by this method, and the finally block closes
      // the reader before it destroys the connection.
      IInfraRemoteDb infraRemoteDb = null;
      SqlDataReader reader = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
            "GetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut", m_LogType);
        if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // The code below reads the 13 columns by ordinal, from 0 for AssetID to 12 for
          // ClipLouthID, so any change to this column list must be matched in the index numbers.
          string sql = @"
            SELECT TOP 1
              AssetID,
              VarID,
              FillAndKeyID,
              FillAndKeyType,
              FillAndKeyPos,
              AssetItemTodTCIn,
              AssetItemUserTCIn,
              AssetItem.ProtectOut,
              AssetItem.BorneIn,
              AssetItem.BorneOut,
              Asset.LimitIn,
              AssetItem.Name,
              AssetItem.ClipLouthID 
            FROM AssetItem, Asset
            WHERE AssetItem.AssetID = Asset.ID
            AND AssetItem.ID = @1
          ";

          // Select fills the reader through the ref parameter and reports success through the
          // returned code.
          ReturnCode retCode = infraRemoteDb.Select(ref reader, sql, new object[] { _assetItemId });
          // A code other than OK falls through to the NOT_OK result at the end of the method.
          if (retCode == ReturnCode.OK)
          {
            // Stays null when no row matches, so the caller gets OK with a null value for "not
            // found", which is distinct from NOT_OK.
            IDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut returnValue = null;
            if (reader.Read())
            {
              TimeCode tcIn = null;
              // Columns 5, 6 and 10 hold bigint timecodes, converted through ulong by
              // TimeCode.FromDB; a NULL column leaves that TimeCode null.
              if (!reader.IsDBNull(5))
              {
                tcIn = new TimeCode();
                tcIn.FromDB((ulong)reader.GetInt64(5));
              }
              TimeCode tcOut = null;
              if (!reader.IsDBNull(6))
              {
                tcOut = new TimeCode();
                tcOut.FromDB((ulong)reader.GetInt64(6));
              }
              TimeCode userTcLimIn = null;
              if (!reader.IsDBNull(10))
              {
                userTcLimIn = new TimeCode();
                userTcLimIn.FromDB((ulong)reader.GetInt64(10));
              }
              // Each remaining column maps to null when it is DBNull. The arguments follow
              // ordinals 0 to 4, then the two timecodes, then 7 to 9, the LimitIn timecode, and
              // finally 11 and 12.
              returnValue = FactoryPrivate.Instance.CreateIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut(
                  (reader.IsDBNull(0) ? null : (int?)reader.GetInt32(0)),
                  (reader.IsDBNull(1) ? null : reader.GetString(1)),
                  (reader.IsDBNull(2) ? null : (int?)reader.GetInt32(2)),
                  (reader.IsDBNull(3) ? null : (CIPRemoteConstants.FillAndKeyType?)reader.GetByte(3)),
                  (reader.IsDBNull(4) ? null : (byte?)reader.GetByte(4)),
                  tcIn,
                  tcOut,
                  (reader.IsDBNull(7) ? null : (int?)reader.GetInt32(7)),
                  (reader.IsDBNull(8) ? null : (int?)reader.GetInt32(8)),
                  (reader.IsDBNull(9) ? null : (int?)reader.GetInt32(9)),
                  userTcLimIn,
                  (reader.IsDBNull(11) ? null : reader.GetString(11)),
                  (reader.IsDBNull(12) ? null : reader.GetString(12)));
            }
            // Returning from inside the try still runs the finally block, which closes the reader
            // and destroys the connection.
            return new ReturnCodeGeneric<IDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut>(ReturnCode.OK, returnValue);
          }
        }
      }
      catch (System.Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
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
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (System.Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }
      // Reached when the database is not connected, when Select fails, or after a logged
      // exception.
      return new ReturnCodeGeneric<IDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut>(ReturnCode.NOT_OK, null);
    }

    //-----------------------------------------------------------------------
    /// <summary>
    /// Get the ID of an AssetItem from its source LouthID
    /// </summary>
    /// <param name="_SourceLouthID">Souce LouthID</param>
    /// <param name="_OnlineStatus">OnlineStatus</param>
    /// <param name="_AssetItemType">AssetItemType</param>
    /// <returns>the ID or null with the return code</returns>
    /// PORTED 2008-04-21
    public ReturnCodeGeneric<int?> GetId(string _SourceLouthID, CIPRemoteConstants.OnlineStatus _OnlineStatus,
        CIPRemoteConstants.AssetItemType _AssetItemType)
    {
      ReturnCodeGeneric<int?> ret = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK);
      IInfraRemoteDb InfraRemoteDB = null;
      try
      {
        //Connect to the DB & Creates the Command
        InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetId",
            m_LogType);
        if (InfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // TOP 1 returns a single ID even if several items share the ClipLouthID, online state
          // and type.
          string sql = "SELECT TOP 1 ID FROM AssetItem WHERE ClipLouthID=@1 AND Online=@2 AND Type=@3";
          ret = InfraRemoteDB.Scalar<int?>(sql, new object[] { _SourceLouthID, _OnlineStatus, _AssetItemType });
        }
        else
        {
          // Disconnected is reported separately from a query failure so callers can tell the two
          // apart.
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (System.Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (InfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(InfraRemoteDB);
            InfraRemoteDB = null;
          }
        }
        catch (System.Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }
      return ret;
    }

    //-----------------------------------------------------------------------
    /// <summary>
    /// Get the list of AssetItem IDs
    /// </summary>
    /// <param name="_type">AssetItem Type</param>
    /// <param name="_lsmIDIsNot">LsmID Is Not This value</param>
    /// <param name="_online">is it online</param>
    /// <param name="_fillAndKeyLouthID">FillAndKeyLouthID</param>
    /// <returns>The list of AssetItem IDs with the return code</returns>
    /// PORTED 2008-04-21
    public ReturnCodeGeneric<List<int>> GetID(CIPRemoteConstants.AssetItemType _type, short _lsmIDIsNot,
        CIPRemoteConstants.OnlineStatus _online, string _fillAndKeyLouthID)
    {
      IInfraRemoteDb infraRemoteDb = null;
      SqlDataReader reader = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetID", m_LogType);
        if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Returns every matching ID. LsmID!=@2 excludes the items of one LSM, and the type and
          // online values are cast to byte.
          string sql = "SELECT ID FROM AssetItem WHERE Type=@1 AND LsmID!=@2 AND Online=@3 AND FillAndKeyLouthID=@4";
          ReturnCode retCode = infraRemoteDb.Select(ref reader, sql,
              new object[] { (byte)_type, _lsmIDIsNot, (byte)_online, _fillAndKeyLouthID });
          if (retCode == ReturnCode.OK)
          {
            List<int> idArray = new List<int>();
            while (reader.Read())
            {
              idArray.Add(reader.GetInt32(0));
            }
            // When nothing matches, the result is OK with an empty list.
            return new ReturnCodeGeneric<List<int>>(ReturnCode.OK, idArray);
          }
        }
      }
      catch (System.Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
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
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (System.Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }
      // Failure yields a null list here, unlike GetLive's empty list, so callers must check the
      // code before using the value.
      return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
    }
    //----------------------------------------------------------------------- 
    public ReturnCodeGeneric<List<IDAAssetItem>> GetAllLogProtectedAssetItem(int _logID, bool _UseRightClause, IDAUserManager _CurrentUserManager)
    {
      IInfraRemoteDb infraRemoteDb = null;
      SqlDataReader reader = null;
      // Stays NOT_OK with a null list if an exception is thrown before SelectFromDB returns.
      ReturnCodeGeneric<List<IDAAssetItem>> ret = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllLogProtectedAssetItem", m_LogType);

        // The outer select adds ProtectedMedia, IsPreview and a Duration computed as LimitOut
        // minus LimitIn. The LEFT joins keep an item even when it has no logsheet or
        // relevant-media row, in which case those columns are NULL.
        string sql = " SELECT LogSheetAsset.ProtectedMedia, LogsheetRelevantMedia.IsPreview ,(AssetItem.AssetItemTodLimitOut - AssetItem.AssetItemTodLimitIn) as Duration, AssetItem.* FROM AssetItem ";
        sql += " LEFT JOIN MediaItem ON MediaItem.LouthID = AssetItem.SourceLouthID ";
        sql += " LEFT OUTER JOIN LogSheetAsset ON AssetItem.AssetID = LogSheetAsset.AssetID ";
        sql += " LEFT OUTER JOIN LogsheetRelevantMedia ON (LogsheetRelevantMedia.MediaID = MediaItem.MediaID ";
        // The inner subquery looks up the log's LogSheetID from @1, so the relevant-media join
        // only matches rows of this log's sheet.
        sql += " AND LogsheetRelevantMedia.LogSheetID = (SELECT LogSheetID FROM LOG WHERE Log.ID = @1)) ";
        sql += " WHERE ";
        // The ID set is a UNION of two groups: items whose asset is linked to both the log's sheet
        // and the log itself, and training items whose source media is listed as relevant for the
        // log's sheet. Both groups are restricted to online, fully created items in mode @2.
        sql += " AssetItem.ID IN ";
        sql += " ( ";
        sql += "   SELECT AssetItem.ID ";
        sql += "   FROM AssetItem, LogSheetAsset, LogAsset, Log ";
        sql += "   WHERE  Log.ID = @1 ";
        sql += "   AND LogAsset.LogID = Log.ID ";
        sql += "   AND LogSheetAsset.LogsheetID = Log.LogSheetID ";
        sql += "   AND LogSheetAsset.AssetID = AssetItem.AssetID ";
        sql += "   AND LogAsset.AssetID = AssetItem.AssetID ";
        sql += "   AND AssetItem.OnLine = 1 ";	                 //Added because AssetItem is on ASSET_ITEM_ONLINE
        sql += "   AND AssetItem.Status = 1 ";                   // and AssetItem is Fully Created
        sql += "   AND AssetItem.Mode = @2 ";        // Added to filter on the mode
        // When _UseRightClause is true the rights clause is added to each branch of the UNION, and
        // _CurrentUserManager is read only in that case.
        if (_UseRightClause) sql += " AND " + _CurrentUserManager.AssetItemClause;
        sql += "   UNION ";
        sql += "   SELECT AssetItem.ID ";
        sql += "   FROM AssetItem, Log, Media, MediaItem, LogsheetRelevantMedia ";
        sql += "   WHERE Log.ID = @1 ";
        sql += "   AND LogsheetRelevantMedia.LogsheetID = Log.LogsheetID ";
        sql += "   AND Media.ID = LogsheetRelevantMedia.MediaID ";
        sql += "   AND MediaItem.MediaID = Media.ID ";
        sql += "   AND MediaItem.LouthID = AssetItem.SourceLouthID ";
        sql += "   AND AssetItem.IsTrain = 1 ";
        sql += "   AND AssetItem.OnLine = 1 ";	 
        sql += "   AND AssetItem.Status = 1 ";
        sql += "   AND AssetItem.Mode = @2 ";        // Added to filter on the mode
        if (_UseRightClause) sql += " AND " + _CurrentUserManager.AssetItemClause;
        sql += " ) ";
        // Protected media sort first, then previews, then the longest durations. SQL Server places
        // NULLs lowest, so in descending order they sort last.
        sql += " ORDER BY LogSheetAsset.ProtectedMedia DESC, LogsheetRelevantMedia.IsPreview DESC, Duration DESC ";
        IDAPrivateAssetItem privateAssetItem = FactoryPrivate.Instance.CreateAssetItem();
        try
        {
          // @1 is bound to _logID and used in three places in the query; @2 is bound to Mode.LIVE.
          ret = privateAssetItem.SelectFromDB(sql, new object[] { _logID, CIPRemoteConstants.Mode.LIVE});
        }
        finally
        {
          FactoryPrivate.Instance.Destroy(privateAssetItem);
        }
        // The failure is only logged as an error; the failed result is still returned to the
        // caller.
        if (ret != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetAllLogProtectedAssetItem : Query failed ");
        }
      }
      catch (System.Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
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
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (System.Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }
      return ret;
    }

    //--------------------------------------------------
    /// <summary>
    /// Get a Proctected AssetItem from the MediaID, the LogID and UserRights
    /// </summary>
    /// <param name="_logID">LofID</param>
    /// <param name="_mediaID">MediaID</param>
    /// <param name="_UseRights">Should we Use the clause or not for LiveAssetItem</param>
    /// <param name="_CurrentUserManager">_CurrentUserManager object managing rights</param>
    /// <returns>The Dataobject</returns>
    /// PORTED 2008-04-21
    public IDAAssetItem GetLogProtectedAssetItem(int _logID, int _mediaID, bool _UseRights, IDAUserManager _CurrentUserManager)
    {
      // Defaults to a newly created item from DAFactory, which is returned unchanged when no query
      // matches or an error is logged.
      IDAAssetItem returnValue = DAFactory.Instance.CreateIDAAssetItem("GetLogProtectedAssetItem");
      
      IDAPrivateAssetItem privateAssetItem = null;
      ReturnCodeGeneric<List<IDAAssetItem>> ret = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);
      try
      {
        // Selects items of assets whose limits bracket the log's primary timecode for the given
        // media. For example, LimitIn 100 and LimitOut 200 match a TimeCodePrimary of 150 but not
        // one of 250.
        string sql = "SELECT AssetItem.* FROM " +
                     " AssetItem JOIN LogsheetAsset ON LogsheetAsset.AssetID = AssetItem.AssetID " +
                     " JOIN Asset ON AssetItem.AssetID = Asset.ID " +
                     " JOIN LogsheetRelevantMedia ON LogsheetAsset.LogsheetRelevantMediaID = LogsheetRelevantMedia.ID " +
                     " JOIN Log  ON LogsheetRelevantMedia.LogsheetID = Log.LogsheetID " +
                     " AND Asset.LimitIn <= Log.TimeCodePrimary AND Asset.LimitOut >= Log.TimeCodePrimary " +
                     " WHERE Log.ID = @1 AND LogsheetRelevantMedia.MediaID = @2 AND AssetItem.Online = @3 ";
        if (_UseRights)
          sql += " AND " + _CurrentUserManager.AssetItemClause;
        // Ordered by Mode ascending; only the first row is used below.
        sql += " ORDER BY AssetItem.Mode";
        List<IDAAssetItem> assetItemList = new List<IDAAssetItem>();

        // privateAssetItem is passed to FactoryPrivate.Instance.Destroy in the finally block.
        privateAssetItem = FactoryPrivate.Instance.CreateAssetItem();

        ret = privateAssetItem.SelectFromDB(sql, new object[] { _logID, _mediaID, CIPRemoteConstants.OnlineStatus.ON});
        // We want to get back from the request before releasing the DB connection
        if (ret == ReturnCode.OK)
        {
          assetItemList = ret.ReturnValue;
          if (assetItemList.Count > 0)
          {
            returnValue = assetItemList[0];
          } else  //No result query, try on ingesting asset in order to give the status
          {
            // The fallback looks for training items not yet on an LSM (LsmID 0), linked through
            // MediaItem for the same log and media. It has no timecode bracket and no rights
            // clause.
            sql = "SELECT AssetItem.* FROM " +
                  "LogsheetRelevantMedia "+
                  "JOIN MediaItem ON MediaItem.MediaID = LogsheetRelevantMedia.MediaID "+
                  "JOIN AssetItem ON AssetItem.MediaItemID = MediaItem.ID " +
                  "AND AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0 "+
                  "JOIN Log ON LogsheetRelevantMedia.LogsheetID = Log.LogsheetID " +
                  "WHERE Log.ID = @1 AND LogsheetRelevantMedia.MediaID = @2 AND AssetItem.Online = @3 " +
                  "ORDER BY AssetItem.Mode";
            // Reuses the same helper, so one helper serves both queries and is destroyed only
            // once.
            ret = privateAssetItem.SelectFromDB(sql, new object[] { _logID, _mediaID, CIPRemoteConstants.OnlineStatus.ON});
            // We want to get back from the request before releasing the DB connection
            if (ret == ReturnCode.OK)
            {
              assetItemList = ret.ReturnValue;
              if (assetItemList.Count > 0)
              {
                returnValue = assetItemList[0];
              }
            }
          }
        }
      }
      catch (System.Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
      }
      finally
      {
        // Null when the exception came before the helper was created; otherwise it is released
        // after both queries have finished.
        if (privateAssetItem != null)
        {
          FactoryPrivate.Instance.Destroy(privateAssetItem);
          privateAssetItem = null;
        }
      }
      return returnValue;
    }
  }
}
