/*
 * Runs asset-related queries and updates against the remote database for the Asset, AssetItem and
 * related tables, and reports each outcome as a ReturnCodeGeneric instead of throwing. Most
 * methods follow one shape: they open an IInfraRemoteDb handle from InfraFactoryDataAccess, check
 * that it is CONNECTED, run SQL, and in a finally block release the reader and the handle, logging
 * any cleanup exception on its own. Some methods map rows into IDAAsset lists by handing the SQL
 * and a positional parameter array to an asset object's SelectFromDB. Others read columns
 * directly, or run an update. LinkAssets first takes a new MSListID from a stored procedure and
 * then writes all list positions in one transaction. Exceptions are logged with m_LogType and
 * turned into NOT_OK, except in GetAssetItemIDfromFillAndKey, which has no catch.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  using System;
  using System.Collections.Generic;
  using System.Data.SqlClient;
  using System.Text;
  using TORBETOR.IPDirector.DataAccess.DAUserManager;
  using TORBETOR.IPDirector.Infrastructure;
  using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
  using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

  /// <summary>
  /// asset static
  /// </summary>
  internal partial class AssetStatic : IDAAssetStatic, IDAPrivateAssetStatic
  {
    #region IDDAAssetDao 성원

    /// <summary>
    /// Get all assets
    /// </summary>
    /// <param name="_assetItemType">assetitem item type</param>
    /// <param name="_assetItemStatus">assetitem status</param>
    /// <param name="_assetItemLouthID">asset item louth id</param>
    /// <param name="_assetItemMaterialID">asset item material id</param>
    /// <returns>list of assets</returns>
    public ReturnCodeGeneric<List<IDAAsset>> GetAll(CIPRemoteConstants.AssetItemType _assetItemType, CIPRemoteConstants.OnlineStatus _assetItemStatus, string _assetItemLouthID, string _assetItemMaterialID)
    {
      // Declared outside the try so the finally block can release the handle whether or not
      // creation or the query succeeded.
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAll", m_LogType);

        // The handle only gates on connection status here. The query itself runs through the asset
        // object's SelectFromDB, which is not given this handle. When the handle is not connected,
        // control falls through to the NOT_OK result at the end.
        if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlCommand = @"
            SELECT Asset.*
            FROM Asset
            WHERE ID IN
            (
              SELECT AssetID
              FROM AssetItem
              WHERE Type=@1
              AND Online=@2
              AND ClipLouthID=@3
              AND ClipMaterialID=@4
            )
          ";

          // The enums are cast to byte so the parameters match the small integer columns. Array
          // order gives @1 to @4: type, online status, Louth ID, material ID. An asset is returned
          // once, even if several of its items match, because the filter is an IN subquery.
          return FactoryPrivate.Instance.CreateAsset().SelectFromDB(sqlCommand, new object[] { (byte)_assetItemType, (byte)_assetItemStatus, _assetItemLouthID, _assetItemMaterialID }, false);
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
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      // Reached when the handle is not connected or an exception was logged; the caller gets
      // NOT_OK with a null list, not an empty one.
      return new ReturnCodeGeneric<List<IDAAsset>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Get all assets by assets item
    /// </summary>
    /// <param name="_sourceItemLsmSerialNum">source item lsm serial num</param>
    /// <param name="_sourceItemNum">source item num</param>
    /// <param name="_sourceItemType">source item type</param>
    /// <param name="_sourceItemNameIsNot">source item name is not</param>
    /// <returns>list of assets</returns>
    public ReturnCodeGeneric<List<IDAAsset>> GetAll(uint _sourceItemLsmSerialNum, byte _sourceItemNum, CIPRemoteConstants.SourceItemType _sourceItemType, string _sourceItemNameIsNot = null)
    {
      IInfraRemoteDb infraRemoteDb = null;

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAll", m_LogType);

        if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Finds every asset whose items are train items with LsmID 0 and belong to the same
          // source as the SourceItem identified by serial number, item number and type. The inner
          // SELECT must yield at most one SourceID. If it finds none, the comparison matches
          // nothing and the list is empty. If it finds several, SQL Server raises an error, which
          // the catch logs before returning NOT_OK.
          string sqlCommand =    @"
            SELECT Asset.*
            FROM SourceItem
            INNER JOIN MediaItem ON SourceItem.ID = MediaItem.SourceItemID
            INNER JOIN AssetItem ON MediaItem.ID = AssetItem.MediaItemID
            INNER JOIN Asset ON AssetItem.AssetID = Asset.ID
            WHERE SourceID =
              (
                SELECT SourceID
                FROM SourceItem
                WHERE LsmSerialNum = @1
                AND Num = @2
                AND Type = @3
              )
            AND AssetItem.IsTrain=1
            AND AssetItem.LsmID=0
          ";

          // The name exclusion is added only for a non-null argument. The array below always
          // carries four values, so @4 is simply unused when the filter is absent.
          if (_sourceItemNameIsNot != null)
          {
            sqlCommand += " AND SourceItem.Name != @4";
          }

          return FactoryPrivate.Instance.CreateAsset().SelectFromDB(sqlCommand, new object[] { _sourceItemLsmSerialNum, _sourceItemNum, _sourceItemType, _sourceItemNameIsNot }, false);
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
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return new ReturnCodeGeneric<List<IDAAsset>>(ReturnCode.NOT_OK, null);
    }
    #endregion

    #region IDAAssetStatic 멤버
    /// <summary>
    /// Sets ThumbnailTCRefPath on the Asset that owns the given AssetItem. No connection check is
    /// made; the Update result, including its affected-row count, is returned as is.
    /// </summary>
    public ReturnCodeGeneric<int> UpdateThumbnailTCRefPathByAssetItemId(int _assetitemId, string _ThumbnailTCRefPath)
    {
      ReturnCodeGeneric<int> rc;
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateThumbnailTCRefPathByAssetItemId", m_LogType);
        // Parameters are positional: @1 is the item ID and @2 is the path, matching the argument
        // order passed to Update below.
        string sql = "update Asset set ThumbnailTCRefPath=@2 where ID IN (Select AssetID from AssetItem where ID=@1)";
        rc = infraRemoteDb.Update(sql, _assetitemId, _ThumbnailTCRefPath);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // An exception yields NOT_OK with a row count of 0, so callers can treat the result the
        // same as an update that touched nothing.
        rc = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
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
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return rc;
    }

    /// <summary>
    /// Search by Logsheet Relevant Media
    /// </summary>
    /// <param name="_logsheetRelevantMediaID">Logsheet relevant media ID</param>
    /// <returns>assets</returns>
    public ReturnCodeGeneric<List<IDAAsset>> GetAssetFromLogsheetRelevantMedia(int _logsheetRelevantMediaID)
    {
      string sqlCommand = string.Empty;
      IDAPrivateAsset asset = null;
      // Starts as NOT_OK with a null list, so an exception in creation or selection leaves this
      // failure result in place.
      ReturnCodeGeneric<List<IDAAsset>> result = new ReturnCodeGeneric<List<IDAAsset>>(ReturnCode.NOT_OK, null);

      try
      {
        asset = FactoryPrivate.Instance.CreateAsset();
        // Only the asset ID is selected, aliased to ID so it lines up with the Asset column name
        // that SelectFromDB expects.
        sqlCommand = "SELECT AssetID as ID FROM LogsheetAsset WHERE LogsheetRelevantMediaID = @1";
        result = asset.SelectFromDB(sqlCommand, new object[] { _logsheetRelevantMediaID }, false);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          // Runs even if CreateAsset threw, so asset may be null here; any error from Destroy is
          // caught and logged by the inner try.
          FactoryPrivate.Instance.Destroy(asset);
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return result;
    }

    /// <summary>
    /// Looks up the primary timecode type of an asset through one of its items, matched by LSM
    /// serial number, LSM ID and camera.
    /// </summary>
    public ReturnCodeGeneric<CIPRemoteConstants.TC_PRIMARY?> GetPrimaryType(uint _LsmSerialNum, int _LsmID, char _Cam)
    {
      ReturnCodeGeneric<CIPRemoteConstants.TC_PRIMARY?> result = new ReturnCodeGeneric<CIPRemoteConstants.TC_PRIMARY?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb infraRemoteDb = null;

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPrimaryType", m_LogType);

        if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // The query has no ORDER BY, so when several items match, which row TOP 1 takes is not
          // fixed by the SQL.
          string sqlCommand = "Select TOP 1 Asset.PrimaryType from Asset,AssetItem where AssetItem.AssetID = Asset.ID and LsmSerialNum = @1 and LsmID = @3 and Camera = @2";
          // The array holds serial, camera, LsmID, giving @1, @2, @3; this is not the order in
          // which the placeholders appear in the SQL text. The nullable target lets the call
          // return null when no row matches.
          result = infraRemoteDb.Scalar<CIPRemoteConstants.TC_PRIMARY?>(sqlCommand, new object[] { _LsmSerialNum, _Cam, _LsmID });
        }
        else
        {
          // A distinct code tells callers that no lookup was attempted, as opposed to NOT_OK after
          // a failure.
          result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        result.ReturnCode = ReturnCode.NOT_OK;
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
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return result;
    }

    /// <summary>
    /// Reads the primary timecode type straight from the Asset row; the structure matches the
    /// overload above, including the NONE_DATABASE_CONNECTED case.
    /// </summary>
    public ReturnCodeGeneric<CIPRemoteConstants.TC_PRIMARY?> GetPrimaryType(int _assetID)
    {
      ReturnCodeGeneric<CIPRemoteConstants.TC_PRIMARY?> result = new ReturnCodeGeneric<CIPRemoteConstants.TC_PRIMARY?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb infraRemoteDb = null;

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPrimaryType", m_LogType);

        if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlCommand = "SELECT PrimaryType FROM Asset WHERE ID=@1";
          result = infraRemoteDb.Scalar<CIPRemoteConstants.TC_PRIMARY?>(sqlCommand, new object[] { _assetID });
        }
        else
        {
          result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        result.ReturnCode = ReturnCode.NOT_OK;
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
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return result;
    }



    /// <summary>
    /// Returns up to _NbClips online assets whose limit range covers the search timecode, one entry
    /// per online item, with train assets sorted before others. The list is never null: on failure
    /// or no connection it is empty and the code is NOT_OK.
    /// </summary>
    public ReturnCodeGeneric<List<IDAClipSearByCurrentTCSummary>> GetClipSearByCurrentTCSummary(IDAUserManager _UserManager,
                                int _NbClips, TimeCode _TCToSearch, TimeCode _tcTrainOut, TimeCode _limitOut)
    {		
		ReturnCodeGeneric<List<IDAClipSearByCurrentTCSummary>> result = new ReturnCodeGeneric<List<IDAClipSearByCurrentTCSummary>>(ReturnCode.NOT_OK, new List<IDAClipSearByCurrentTCSummary>());
      IInfraRemoteDb infraRemoteDb = null;
      SqlDataReader reader = null;

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipSearByCurrentTCSummary", m_LogType);
        if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // _NbClips and the user manager's AssetItemClause are concatenated into the text. The
          // clause follows AND inside the join's ON, so it must be a boolean SQL fragment. This
          // string leaves the IN subquery open; each branch below appends the closing parentheses.
          string sqlCommand = "SELECT  Asset.ID, AssetItem.ID, Asset.Name, AssetItem.DisplayLsmKey, AssetItem.LsmID, AssetItem.LsmSerialNum, AssetItem.Camera, AssetItem.ClipLouthID, Asset.VirtualDisplayLsmKey, Asset.VirtualLsmID, Asset.VirtualLsmSerialNum, Asset.VirtualCamera, AssetItem.VarID, AssetItem.SourceName, AssetItem.Type, Directory.FullPath, AssetItem.Mode FROM Asset INNER join AssetItem ON AssetItem.AssetID  = Asset.ID LEFT OUTER JOIN Directory ON AssetItem.DirectoryID = Directory.Id WHERE AssetItem.Online = 1 AND Asset.ID IN (SELECT DISTINCT TOP " + _NbClips + " Asset.ID FROM Asset INNER join AssetItem ON AssetItem.AssetID = Asset.ID AND " + _UserManager.AssetItemClause + " WHERE AssetItem.Online=1 and VirtualDisplayLsmKey is not null ";

          object[] param = null;
          TimeCode tcToSearch = (TimeCode)_TCToSearch.Clone();
          tcToSearch.SubSecond(30);
          {
              // For a search timecode with no date part, the stored limits are reduced by the same
              // division and modulo arithmetic in SQL and compared with ToIRQUnit values.
              // Otherwise the raw column values are compared with ToDB values. An asset matches
              // when LimitIn is at or before @1 and either it is a train ending at or after @2, or
              // it ends at or after @3.
              if (_TCToSearch.IsDateNull())
              {
                // The trailing ') )' closes the condition group and then the IN subquery, so the
                // ORDER BY appended next applies to the outer query.
                sqlCommand += @"AND (((Asset.LimitIn / 16) % 51788160000) <= @1 AND ((IsTrain = 1 AND (Asset.LimitOut / 16) % 51788160000 >= @2) OR ((Asset.LimitOut / 16) % 51788160000 >= @3))) )";
                param = new object[] { (long)_TCToSearch.ToIRQUnit(), (long)_tcTrainOut.ToIRQUnit(),(long)_limitOut.ToIRQUnit() };
              }
              else
              {
                // Here the final ')))' closes the inner OR group, the condition group and the IN
                // subquery.
                sqlCommand += @"AND (Asset.LimitIn  <= @1 AND ((IsTrain = 1 AND Asset.LimitOut >= @2) OR Asset.LimitOut >= @3))) ";

                param = new object[] { (long)_TCToSearch.ToDB(), (long)_tcTrainOut.ToDB(),(long)_limitOut.ToDB() };
              }
          }
          sqlCommand += " ORDER BY IsTrain Asc, SortLsmKey1";

          // On any code other than OK, the method skips reading and returns NOT_OK with the empty
          // list it started with.
          ReturnCode retCode = infraRemoteDb.Select(out reader, sqlCommand, param);
          if (retCode == ReturnCode.OK)
          {
            while (reader.Read())
            {
              IDAClipSearByCurrentTCSummary clip = FactoryPrivate.Instance.CreateIDAClipSearByCurrentTCSummary();

              // Ordinals 0 to 16 follow the SELECT list position by position; adding or reordering
              // a column in the query means renumbering these reads.
              clip.AssetID = reader.GetInt32(0);
              clip.AssetItemID = reader.GetInt32(1);
              clip.AssetName = (reader.IsDBNull(2)) ? null : reader.GetString(2).TrimEnd();
              clip.AssetItemDisplayLsmKey = (reader.IsDBNull(3)) ? null : reader.GetString(3).Trim();
              clip.AssetItemLsmID = reader.IsDBNull(4)?null:new short?(reader.GetInt16(4));
              // The signed Int32 is reinterpreted as uint in the default unchecked context, so a
              // stored -1 would arrive as 4294967295.
              clip.AssetItemLsmSerialNum = reader.IsDBNull(5)?null:new uint?((uint)reader.GetInt32(5));
              clip.AssetItemCamera = (reader.IsDBNull(6)) ? null : reader.GetString(6);
              clip.AssetItemClipLouthID = (reader.IsDBNull(7)) ? null : reader.GetString(7);
              clip.AssetVirtualDisplayLsmKey = (reader.IsDBNull(8)) ? null : reader.GetString(8).Trim();
              clip.AssetVirtualLsmID = reader.IsDBNull(9)?null:new short?(reader.GetInt16(9));
              clip.AssetVirtualLsmSerialNum = reader.IsDBNull(10)?null:new uint?((uint)reader.GetInt32(10));
              clip.AssetVirtualCamera = (reader.IsDBNull(11)) ? null : reader.GetString(11);
              clip.AssetItemVarID = (reader.IsDBNull(12)) ? null : reader.GetString(12);
              clip.AssetItemSourceName = (reader.IsDBNull(13)) ? null : reader.GetString(13);
              clip.AssetItemType = reader.IsDBNull(14)?null:new CIPRemoteConstants.AssetItemType?((CIPRemoteConstants.AssetItemType)reader.GetByte(14));
              clip.DirectoryFullPath = (reader.IsDBNull(15)) ? null : reader.GetString(15);
              // The byte column is read as a nullable byte and then widened to short?, so a NULL
              // Mode stays null rather than becoming 0.
              System.Nullable<byte> mode = (reader.IsDBNull(16)) ? null : new Nullable<byte>(reader.GetByte(16)); 
              clip.AssetItemMode = (short?)mode;

              result.ReturnValue.Add(clip);
            }
            // OK is set only after every row has been read, so an exception midway yields the
            // catch's empty NOT_OK result instead of a partial list.
            result.ReturnCode = ReturnCode.OK;
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
		result = new ReturnCodeGeneric<List<IDAClipSearByCurrentTCSummary>>(ReturnCode.NOT_OK, new List<IDAClipSearByCurrentTCSummary>(0));
      }
      finally
      {
        try
        {
          // The reader is closed before the handle is destroyed; each has its own try, so a failed
          // close still lets the handle be released.
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }

        try
        {
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return result;
    }

    /// <summary>
    /// Link a list of Assets and return the MSListID if OK
    /// </summary>
    /// <param name="_ListID">A list of AssetID to link</param>
    public ReturnCodeGeneric<int?> LinkAssets(List<int> _ListID)
    {
      // Counter that supplies MSListPos; it starts at 0 and follows the list order.
      int i = 0;
      int _MSlistID = -1;
      bool saveImpossible = false;
      StringBuilder sqlCommand = null;
      IInfraRemoteDb infraRemoteDb = null;
      ReturnCodeGeneric<int?> result = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      Guid gangGuid = Guid.Empty;

      try
      {
        // A null or empty list returns NOT_OK with a null value without touching the database.
        if (_ListID != null && _ListID.Count > 0)
        {
          infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPrimaryType", m_LogType);

          // Declares @NextValue as the procedure's return value; after the call, paramData.Value
          // holds the new MSListID.
          IInfraParameterData paramData = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LinkAssets",
                                            "@NextValue", System.Data.ParameterDirection.ReturnValue,
                                            System.Data.SqlDbType.Int, 0);

          ReturnCodeGeneric<int> returnCode = infraRemoteDb.ExecuteProcedure("TorbetorSp_GetNextClipMSListID", paramData);
          if (returnCode == ReturnCode.OK)
          {
            // One new GangGuid is shared by every asset in this call, alongside the common
            // MSListID.
            gangGuid = Guid.NewGuid();
            _MSlistID = Convert.ToInt32(paramData.Value);
            result.ReturnValue = _MSlistID;
            // Each listed asset receives the same MSListID and GangGuid plus its position. For
            // example, IDs [12, 7, 30] become positions 0, 1 and 2 respectively.
            sqlCommand = new StringBuilder("UPDATE Asset SET Asset.GangGuid=@4, Asset.MSListID = @1, Asset.MSListPos = @2 WHERE Asset.ID  = @3");
            // All updates run in one ReadCommitted transaction, so the list is written either
            // fully or not at all.
            infraRemoteDb.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            foreach (int _AssetID in _ListID)
            {

              // The first update that does not return OK stops the loop; the remaining assets are
              // not attempted.
              if (infraRemoteDb.Update(sqlCommand.ToString(), _MSlistID, i++, _AssetID, gangGuid) != ReturnCode.OK)
              {
                saveImpossible = true;
                break;
              }
            }

            if (saveImpossible)
            {
              // On failure the transaction is rolled back and the result keeps NOT_OK.
              infraRemoteDb.RollBackTransaction();
            }
            else
            {
              infraRemoteDb.CommitTransaction();
              result.ReturnCode = ReturnCode.OK;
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
          if (infraRemoteDb != null)
          {
            infraRemoteDb.RollBackTransaction();
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return result;
    }
     
    /// <summary>
    /// Search by Fill and Key ID 
    /// </summary>
    /// <param name="_fillAndKeyID">Fill and keyID</param>
    /// <param name="_fillAndKeyType">FIll and key type</param>
    /// <returns>assets</returns>
    public ReturnCodeGeneric<List<int>> GetAssetItemIDfromFillAndKey(int _fillAndKeyID, CIPRemoteConstants.FillAndKeyType _fillAndKeyType)
    {
      // The list stays null unless the Select succeeds. The method has no catch, so an exception
      // propagates to the caller after the finally block runs.
      ReturnCodeGeneric<List<int>> returnAssetItemCode = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb infraRemoteDb = null;
      System.Data.SqlClient.SqlDataReader rdr = null;

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDfromFillAndKey", m_LogType);

        if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlCommand = "SELECT AssetItem.ID FROM AssetItem INNER JOIN Asset ON AssetItem.AssetID = Asset.ID WHERE Asset.FillAndKeyID=@1 AND Asset.FillAndKeyType=@2";
          // The fill-and-key type is cast to byte for the parameter, and the Select's code becomes
          // the method's own result code.
          returnAssetItemCode.ReturnCode = infraRemoteDb.Select(out rdr, sqlCommand, new object[] { _fillAndKeyID, (byte)_fillAndKeyType});
          // Only on OK is the list created and filled with one AssetItem ID per row; an OK result
          // with no matching rows gives an empty list.
          if (returnAssetItemCode == ReturnCode.OK)
          {
            returnAssetItemCode.ReturnValue = new List<int>();
            while (rdr.Read())
            {
              returnAssetItemCode.ReturnValue.Add(rdr.GetInt32(0));
            }
          }
        }
        else
        {
          // Marks the no-connection case separately from a failed query.
          returnAssetItemCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      finally
      {
        try
        {
          // The reader and the handle share one try, so an exception while closing the reader is
          // logged, and the Destroy call after it does not run.
          if (rdr != null)
          {
            rdr.Close();
            rdr = null;
          }            
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return returnAssetItemCode;
    }   

    /// <summary>
    /// Search by mslist ID 
    /// </summary>
    /// <returns>assets</returns>
    public ReturnCodeGeneric<List<IDAAsset>> GetAssetFromMsListID(int _mslistID, CIPRemoteConstants.SQLStatus _status)
    {
      // Returns the assets in the given MSListID that have at least one item with the given
      // status; DISTINCT keeps an asset with several such items to one entry.
      ReturnCodeGeneric<List<IDAAsset>> rc = new ReturnCodeGeneric<List<IDAAsset>>(ReturnCode.NOT_OK, null);
      IDAPrivateAsset asset = null;

      try
      {
        asset = FactoryPrivate.Instance.CreateAsset();
        string sqlCommand = "SELECT distinct Asset.* FROM  Asset,AssetItem WHERE Asset.ID = AssetItem.AssetID AND Asset.MSListID = @1 and AssetItem.Status = @2";
        // The status enum is placed in the parameter array without a cast, unlike the byte casts
        // used elsewhere in this class.
        rc = asset.SelectFromDB(sqlCommand, new object[] { _mslistID, _status }, false);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // The result already holds NOT_OK and a null list, unless SelectFromDB assigned a result
        // before the exception was raised.
        rc.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (asset != null)
          {
            // The asset object is released through DAFactory, while the other methods here use
            // FactoryPrivate.
            DAFactory.Instance.Destroy(asset);
            asset = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return rc;
    }
    #endregion
  }
}
