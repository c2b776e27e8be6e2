/*
 * Reads asset-item rows from the SQL database for the asset-item data access class and turns each
 * row into a factory-made result object. Most methods follow the same path: they get a remote
 * database object from the infrastructure factory, run a parameterised select only when its status
 * is CONNECTED, and copy each reader row into a new object. A finally block then closes the reader
 * and hands the database object back to the factory. Results come back in a ReturnCodeGeneric that
 * is OK only once every row has been read, while exceptions are logged under m_LogType and give
 * NOT_OK. Most queries also AND in the user manager's AssetItemClause and sort by MSListPos.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal partial class AssetItemStatic : IDAAssetItemStatic
  {
    #region IAssetItemStatic Members

    /// <summary>
    /// Returns one entry for every asset item that belongs to the same asset as _assetItemID,
    /// including that item itself. Each entry pairs the item's IDs and ClipLouthID with the ID of a
    /// master asset item, resolved in SQL. Unlike the other methods here, every failure path
    /// returns NOT_OK with a null list rather than an empty one.
    /// </summary>
    public ReturnCodeGeneric<List<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID>>
      GetStreamMediaItemCacheItems(int _assetItemID)
    {
      // Both resources start as null so the finally block can tell which ones were actually
      // obtained before a failure.
      IInfraRemoteDb sqlRemoteDb =  null;
      SqlDataReader sqlDataReader =  null;

      try
      {
        sqlRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("methodName", m_LogType);

        // When the database object is not CONNECTED, no query runs and control falls through to
        // the NOT_OK return at the end of the method.
        if (sqlRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // The CASE picks the master item by the type of AI1. When AI1.Type equals @3, the master
          // is AI2, an item of the same MediaItem whose IsMaster equals @1 and whose Type equals
          // @3. When AI1.Type equals @4, the master is AI3, the item named by
          // AI1.SourceAssetItemID, and only when AI1.IsLight=1. Any other type gives null. The
          // LEFT OUTER JOINs keep AI1 rows that have no match. If several AI2 rows match, that AI1
          // row appears once per match. An unknown ID makes the subquery NULL, which gives zero
          // rows and an OK empty list.
          string query = "SELECT AI1.AssetID, AI1.MediaItemID, AI1.StorageID, AI1.ID, AI1.ClipLouthID, "
                       + "(CASE AI1.Type WHEN @3 THEN AI2.ID WHEN @4 THEN AI3.ID ELSE null END) As MasterAssetItem "
                       + "FROM AssetItem AI1 LEFT OUTER JOIN AssetItem AI2 ON AI1.MediaItemID=AI2.MediaItemID AND AI2.IsMaster=@1 AND AI2.Type=@3 "
                       + "LEFT OUTER JOIN AssetItem AI3 ON AI1.SourceAssetItemID=AI3.ID AND AI1.IsLight=1 AND AI3.Type=@4 "
                       + "WHERE AI1.AssetID=(SELECT AssetID FROM AssetItem WHERE ID=@5)";

          // The values after the query fill @1, @2, @3 and onward in order, so @5 receives
          // _assetItemID. The byte casts match the parameter types to the compared columns.
          ReturnCode returnCode = sqlRemoteDb.Select(out sqlDataReader, query, (byte)2, (byte)1,
            (byte)2, (byte)1, _assetItemID);

          if (returnCode == ReturnCode.OK)
          {
            List<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID> assetIDMediaItemIDStorageIDAssetItemIDList
              = new List<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID>();

            // Columns 0, 1 and 3 are read without a null check, so a NULL there throws. The catch
            // then logs it and the method returns NOT_OK with null. StorageID, ClipLouthID and the
            // master ID become null when NULL.
            while (sqlDataReader.Read())
            {
              assetIDMediaItemIDStorageIDAssetItemIDList.Add(FactoryPrivate.Instance.CreateIDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID(
                sqlDataReader.GetInt32(0),
                sqlDataReader.GetInt32(1),
                sqlDataReader.IsDBNull(2) == true ? null : (int?)sqlDataReader.GetInt32(2),
                sqlDataReader.GetInt32(3),
                sqlDataReader.IsDBNull(4) == true ? null : sqlDataReader.GetString(4),
                sqlDataReader.IsDBNull(5) == true ? null : (int?)sqlDataReader.GetInt32(5)));
            }

            // Returning here still runs the finally block, so the reader and database object are
            // released before the caller sees the list.
            return new ReturnCodeGeneric<List<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID>>(
              ReturnCode.OK, assetIDMediaItemIDStorageIDAssetItemIDList);
          }
        }
      }
      catch (Exception ex)
      {
				// The exception is only logged, and execution continues to the NOT_OK return after
				// the finally block.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          // The reader is closed before the database object is destroyed, because it reads through
          // that object's connection. Both steps share one try block, so an exception from Close
          // skips Destroy.
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }

          if (sqlRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(sqlRemoteDb);
            sqlRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      }

      // This is reached when the connection is not CONNECTED, when Select does not return OK, or
      // after a logged exception.
      return new ReturnCodeGeneric<List<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID>>(
        ReturnCode.NOT_OK, null);
    }
    /// <summary>
    /// Convenience overload that leaves out the row whose AssetItem.ID equals _AssetItemID by
    /// passing false for _includeSourceClipInResult.
    /// </summary>
    public ReturnCodeGeneric<List<IDALinkedClipInfo>> GetLinkedClipClipInfo(IDAUserManager _userManager, int _AssetItemID, int _clipMSListID, Guid _clipFillAndKeyGuid)
    {
      return GetLinkedClipClipInfo(_userManager, _AssetItemID, _clipMSListID, _clipFillAndKeyGuid, false);
    }

    /// <summary>
    /// Lists the asset items linked to a clip, either through the asset's FillAndKeyGuid or through
    /// its MSListID. A non-empty _clipFillAndKeyGuid selects the FillAndKeyGuid match and
    /// Guid.Empty falls back to the MSListID match. _includeSourceClipInResult decides whether the
    /// row for _AssetItemID itself is kept.
    /// </summary>
    public ReturnCodeGeneric<List<IDALinkedClipInfo>> GetLinkedClipClipInfo(IDAUserManager _userManager, int _AssetItemID, int _clipMSListID, Guid _clipFillAndKeyGuid, bool _includeSourceClipInResult)
    {
      // The result starts as NOT_OK with an empty list, so a disconnected database or a failed
      // Select returns NOT_OK with no rows rather than null.
      ReturnCodeGeneric<List<IDALinkedClipInfo>> returnCodeGeneric = new ReturnCodeGeneric<List<IDALinkedClipInfo>>(ReturnCode.NOT_OK, new List<IDALinkedClipInfo>());

      IInfraRemoteDb sqlRemoteDb = null;
      SqlDataReader sqlDataReader = null;
      try
      {
        sqlRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastestCreatedClipInfo", m_LogType);


        if (sqlRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlQuery;
          // Guid.Empty means no fill-and-key group is given. For example, Guid.Empty with
          // _clipMSListID 7 lists every permitted item whose asset has MSListID 7.
          if (_clipFillAndKeyGuid != Guid.Empty)
          {
            // The two queries in each branch differ only in the AssetItem.ID != @1 condition that
            // drops the source clip.
            if (_includeSourceClipInResult)
            {
              sqlQuery = "SELECT AssetItem.ID, AssetItem.Name, Asset.TCDuration, AssetItem.VideoFormat, AssetItem.DisplayLsmKey," +
                         " Asset.ThumbnailTCRefPath, AssetItem.LsmSerialNum, AssetItem.Camera, AssetItem.LsmID, Asset.VirtualDisplayLsmKey, " +
                         " Asset.VirtualLsmSerialNum, Asset.VirtualCamera, Asset.VirtualLsmID" +
                         " FROM AssetItem, Asset" +
                         " WHERE AssetItem.AssetID = Asset.ID" +
                         " AND (((Asset.FillAndKeyGuid = @3 AND Asset.FillAndKeyGuid is not null)) )" +
                         " AND " + _userManager.AssetItemClause +
                         " ORDER BY MSListPos ";
            }
            else
            {
              sqlQuery = "SELECT AssetItem.ID, AssetItem.Name, Asset.TCDuration, AssetItem.VideoFormat, AssetItem.DisplayLsmKey," +
                         " Asset.ThumbnailTCRefPath, AssetItem.LsmSerialNum, AssetItem.Camera, AssetItem.LsmID, Asset.VirtualDisplayLsmKey, " +
                         " Asset.VirtualLsmSerialNum, Asset.VirtualCamera, Asset.VirtualLsmID" +
                         " FROM AssetItem, Asset" +
                         " WHERE AssetItem.AssetID = Asset.ID" +
                         " AND (AssetItem.ID != @1 AND ((Asset.FillAndKeyGuid = @3 AND Asset.FillAndKeyGuid is not null)) )" +
                         " AND " + _userManager.AssetItemClause +
                         " ORDER BY MSListPos ";
            }
          }
          else
          {
            if (_includeSourceClipInResult)
            {
              sqlQuery = "SELECT AssetItem.ID, AssetItem.Name, Asset.TCDuration, AssetItem.VideoFormat, AssetItem.DisplayLsmKey," +
                         " Asset.ThumbnailTCRefPath, AssetItem.LsmSerialNum, AssetItem.Camera, AssetItem.LsmID, Asset.VirtualDisplayLsmKey, " +
                         " Asset.VirtualLsmSerialNum, Asset.VirtualCamera, Asset.VirtualLsmID" +
                         " FROM AssetItem, Asset" +
                         " WHERE AssetItem.AssetID = Asset.ID" +
                         " AND ((Asset.MSListID = @2) )" +
                         " AND " + _userManager.AssetItemClause +
                         " ORDER BY MSListPos ";
            }
            else
            {
              sqlQuery = "SELECT AssetItem.ID, AssetItem.Name, Asset.TCDuration, AssetItem.VideoFormat, AssetItem.DisplayLsmKey," +
                         " Asset.ThumbnailTCRefPath, AssetItem.LsmSerialNum, AssetItem.Camera, AssetItem.LsmID, Asset.VirtualDisplayLsmKey, " +
                         " Asset.VirtualLsmSerialNum, Asset.VirtualCamera, Asset.VirtualLsmID" +
                         " FROM AssetItem, Asset" +
                         " WHERE AssetItem.AssetID = Asset.ID" +
                         " AND (AssetItem.ID != @1 AND (Asset.MSListID = @2) )" +
                         " AND " + _userManager.AssetItemClause +
                         " ORDER BY MSListPos ";
            }
          }

          // All three values are always passed, so @1, @2 and @3 keep fixed meanings. Each query
          // refers only to the ones it needs. A null _userManager has already thrown while the
          // query was built, and the catch turns that into NOT_OK.
          ReturnCode returnCode = sqlRemoteDb.Select(out sqlDataReader, sqlQuery, _AssetItemID, _clipMSListID, _clipFillAndKeyGuid);

          if (returnCode == ReturnCode.OK)
          {
            // Rows are appended in MSListPos order as the reader returns them. The typed getters
            // require matching column types: GetByte needs a tinyint and GetInt16 a smallint, and
            // any other type throws InvalidCastException.
            while (sqlDataReader.Read())
            {
              IDALinkedClipInfo linkedClipInfo = FactoryPrivate.Instance.CreateIDALinkedClipInfo();
              linkedClipInfo.AssetItemID = sqlDataReader.GetInt32(0);
              linkedClipInfo.AssetItemName = sqlDataReader.IsDBNull(1) == true ? null : sqlDataReader.GetString(1);
              // TCDuration and VideoFormat are read without a null check, so a NULL in either
              // throws and the whole call ends as NOT_OK.
              linkedClipInfo.AssetTCDuration = sqlDataReader.GetInt32(2);
              linkedClipInfo.AssetItemVideoFormat = sqlDataReader.GetByte(3);
              linkedClipInfo.AssetItemDisplayLsmKey = sqlDataReader.IsDBNull(4) == true ? null : sqlDataReader.GetString(4);
              linkedClipInfo.AssetThumbnailTCRefPath = sqlDataReader.IsDBNull(5) == true ? null : sqlDataReader.GetString(5);
              // The serial number is read as an Int32 and cast to a nullable uint, and NULL
              // becomes null.
              linkedClipInfo.AssetItemLsmSerialNum = sqlDataReader.IsDBNull(6) == true ? null : (uint?)sqlDataReader.GetInt32(6);
              linkedClipInfo.AssetItemCamera = sqlDataReader.IsDBNull(7) == true ? null : sqlDataReader.GetString(7);
              linkedClipInfo.AssetItemLsmID = sqlDataReader.IsDBNull(8) == true ? null : (Int16?)sqlDataReader.GetInt16(8);
              linkedClipInfo.AssetVirtualDisplayLsmKey = sqlDataReader.IsDBNull(9) == true ? null : sqlDataReader.GetString(9);
              linkedClipInfo.AssetVirtualLsmSerialNum = sqlDataReader.IsDBNull(10) == true ? null : (uint?)sqlDataReader.GetInt32(10);
              linkedClipInfo.AssetVirtualCamera = sqlDataReader.IsDBNull(11) == true ? null : sqlDataReader.GetString(11);
              linkedClipInfo.AssetVirtualLsmID = sqlDataReader.IsDBNull(12) == true ? null : (Int16?)sqlDataReader.GetInt16(12);
              returnCodeGeneric.ReturnValue.Add(linkedClipInfo);
            }
            // OK is set only after the reader is exhausted, so a partly read list is never
            // reported as successful.
            returnCodeGeneric.ReturnCode = ReturnCode.OK;
          }
        }
      }
      catch (Exception ex)
      {
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // Any rows added before the exception are discarded by replacing the list with a new empty
        // one.
        returnCodeGeneric = new ReturnCodeGeneric<List<IDALinkedClipInfo>>(ReturnCode.NOT_OK, new List<IDALinkedClipInfo>(0));
      }
      finally
      {
        try
        {
          // The reader and the database object are released in separate try blocks, so an
          // exception from Close still lets Destroy run. The reader goes first because it depends
          // on the connection.
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
        }
        catch (Exception ex)
        {
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

        try
        {
          if (sqlRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(sqlRemoteDb);
            sqlRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      }

      return returnCodeGeneric;
    }

    /// <summary>
    /// Lists permitted asset items that are in MSList _MSListID and have mode _Mode but belong to
    /// an asset other than _AssetID. Each item also carries its MediaItem's LouthID and the asset's
    /// PrimaryType.
    /// </summary>
    public ReturnCodeGeneric<List<IDALinkedClipInfo2>> GetLinkedClipInfo2(IDAUserManager _userManager,
    int _AssetID, int _MSListID, CIPRemoteConstants.Mode _Mode)
    {
      ReturnCodeGeneric<List<IDALinkedClipInfo2>> returnCodeGeneric
        = new ReturnCodeGeneric<List<IDALinkedClipInfo2>>(ReturnCode.NOT_OK, new List<IDALinkedClipInfo2>());

      IInfraRemoteDb sqlRemoteDb = null;
      SqlDataReader sqlDataReader = null;

      try
      {
        sqlRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastestCreatedClipInfo", m_LogType);

        if (sqlRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // The inner join on MediaItem leaves out asset items whose MediaItemID has no MediaItem
          // row. AssetID!=@1 removes every item of the given asset, not only one item.
          string sqlQuery = "SELECT AssetItem.ID, AssetItem.Name, Asset.TCDuration, AssetItem.VideoFormat, AssetItem.DisplayLsmKey," +
                            " AssetItem.LsmSerialNum, AssetItem.Camera, AssetItem.LsmID, MediaItem.LouthID, Asset.PrimaryType" +
                            " FROM AssetItem, Asset, MediaItem" +
                            " WHERE AssetItem.AssetId = Asset.ID" +
                            " AND AssetItem.MediaItemID = MediaItem.ID" +
                            " AND AssetItem.AssetID!=@1" +
                            " AND Asset.MSListID = @2" +
                            " AND AssetItem.Mode=@3" +
                            " AND " + _userManager.AssetItemClause +
                            " ORDER BY MSListPos";

          // The mode is cast to byte to match the Mode column. Values fill @1 to @3 in order.
          ReturnCode returnCode = sqlRemoteDb.Select(out sqlDataReader, sqlQuery, _AssetID, _MSListID, (byte)_Mode);

          if (returnCode == ReturnCode.OK)
          {
            while (sqlDataReader.Read())
            {
              IDALinkedClipInfo2 linkedClipInfo = FactoryPrivate.Instance.CreateIDALinkedClipInfo2();
              linkedClipInfo.AssetItemID = sqlDataReader.GetInt32(0);
              // Name loses only trailing spaces, so "Clip   " becomes "Clip", while DisplayLsmKey
              // is trimmed on both ends, so " K1 " becomes "K1".
              linkedClipInfo.AssetItemName = sqlDataReader.IsDBNull(1) == true ? null : sqlDataReader.GetString(1).TrimEnd();
              linkedClipInfo.AssetTCDuration = sqlDataReader.GetInt32(2);
              linkedClipInfo.AssetItemVideoFormat = sqlDataReader.GetByte(3);
              linkedClipInfo.AssetItemDisplayLsmKey = sqlDataReader.IsDBNull(4) == true ? null : sqlDataReader.GetString(4).Trim();
              linkedClipInfo.AssetItemLsmSerialNum = sqlDataReader.IsDBNull(5) == true ? null : (uint?)sqlDataReader.GetInt32(5);
              linkedClipInfo.AssetItemCamera = sqlDataReader.IsDBNull(6) == true ? null : sqlDataReader.GetString(6);
              linkedClipInfo.AssetItemLsmID = sqlDataReader.IsDBNull(7) == true ? null : (Int16?)sqlDataReader.GetInt16(7);
              linkedClipInfo.MediaItemLouthID = sqlDataReader.IsDBNull(8) == true ? null : sqlDataReader.GetString(8);
              // PrimaryType is read as a tinyint and cast straight to the TC_PRIMARY enum, and
              // NULL becomes null.
              linkedClipInfo.AssetPrimaryType = sqlDataReader.IsDBNull(9) == true ? null : (CIPRemoteConstants.TC_PRIMARY?)sqlDataReader.GetByte(9);
              returnCodeGeneric.ReturnValue.Add(linkedClipInfo);
            }
            returnCodeGeneric.ReturnCode = ReturnCode.OK;
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // A new empty list replaces any rows already read, so a failure never returns partial
        // results.
        returnCodeGeneric = new ReturnCodeGeneric<List<IDALinkedClipInfo2>>(ReturnCode.NOT_OK, new List<IDALinkedClipInfo2>(0));
      }
      finally
      {
        try
        {
          // As in the other methods, the reader is closed before the database object is destroyed,
          // and each step has its own try block so one failing does not block the other.
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }

        try
        {
          if (sqlRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(sqlRemoteDb);
            sqlRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return returnCodeGeneric;
    }

    /// <summary>
    /// Finds permitted asset items paired with one asset item through Louth IDs. The value passed
    /// as _AssetID is compared with AssetItem.ID in both subqueries, not with an asset ID.
    /// </summary>
    public ReturnCodeGeneric<List<IDALinkedClipInfo2>> GetLinkedClipInfo2(IDAUserManager _userManager,
    int _AssetID)
    {
      ReturnCodeGeneric<List<IDALinkedClipInfo2>> returnCodeGeneric
        = new ReturnCodeGeneric<List<IDALinkedClipInfo2>>(ReturnCode.NOT_OK, new List<IDALinkedClipInfo2>());

      IInfraRemoteDb sqlRemoteDb = null;
      SqlDataReader sqlDataReader = null;

      try
      {
        sqlRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastestCreatedClipInfo", m_LogType);

        if (sqlRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // A row matches when its ClipLouthID equals the given item's FillAndKeyLouthID, or when
          // its FillAndKeyLouthID equals the given item's ClipLouthID. If the given item's value
          // on one side is NULL, that comparison is never true, so only the other side can match.
          // An unknown ID matches nothing and gives an OK empty list.
          string sqlQuery = "SELECT AssetItem.ID, AssetItem.Name, Asset.TCDuration, AssetItem.VideoFormat, AssetItem.DisplayLsmKey," +
                            " AssetItem.LsmSerialNum, AssetItem.Camera, AssetItem.LsmID, MediaItem.LouthID, Asset.PrimaryType" +
                            " FROM AssetItem, Asset, MediaItem" +
                            " WHERE AssetItem.AssetID = Asset.ID" +
                            " AND AssetItem.MediaItemID = MediaItem.ID" +
                            " AND ((AssetItem.ClipLouthID=(SELECT FillAndKeyLouthID FROM AssetItem WHERE ID=@1)) " +
                            " OR (FillAndKeyLouthID=(SELECT ClipLouthID FROM AssetItem WHERE ID=@1)))" +
                            " AND " + _userManager.AssetItemClause +
                            " ORDER BY MSListPos ";

          // The same value is used for both @1 references, so only one argument is passed.
          ReturnCode returnCode = sqlRemoteDb.Select(out sqlDataReader, sqlQuery, _AssetID);

          if (returnCode == ReturnCode.OK)
          {
            while (sqlDataReader.Read())
            {
              IDALinkedClipInfo2 linkedClipInfo = FactoryPrivate.Instance.CreateIDALinkedClipInfo2();
              linkedClipInfo.AssetItemID = sqlDataReader.GetInt32(0);
              // The mapping is the same as in the other GetLinkedClipInfo2 overload, including the
              // trailing-only trim of Name and the full trim of DisplayLsmKey.
              linkedClipInfo.AssetItemName = sqlDataReader.IsDBNull(1) == true ? null : sqlDataReader.GetString(1).TrimEnd();
              linkedClipInfo.AssetTCDuration = sqlDataReader.GetInt32(2);
              linkedClipInfo.AssetItemVideoFormat = sqlDataReader.GetByte(3);
              linkedClipInfo.AssetItemDisplayLsmKey = sqlDataReader.IsDBNull(4) == true ? null : sqlDataReader.GetString(4).Trim();
              linkedClipInfo.AssetItemLsmSerialNum = sqlDataReader.IsDBNull(5) == true ? null : (uint?)sqlDataReader.GetInt32(5);
              linkedClipInfo.AssetItemCamera = sqlDataReader.IsDBNull(6) == true ? null : sqlDataReader.GetString(6);
              linkedClipInfo.AssetItemLsmID = sqlDataReader.IsDBNull(7) == true ? null : (Int16?)sqlDataReader.GetInt16(7);
              linkedClipInfo.MediaItemLouthID = sqlDataReader.IsDBNull(8) == true ? null : sqlDataReader.GetString(8);
              linkedClipInfo.AssetPrimaryType = sqlDataReader.IsDBNull(9) == true ? null : (CIPRemoteConstants.TC_PRIMARY?)sqlDataReader.GetByte(9);
              returnCodeGeneric.ReturnValue.Add(linkedClipInfo);
            }
            // OK is set only after all rows have been read. Any exception before this point leaves
            // NOT_OK.
            returnCodeGeneric.ReturnCode = ReturnCode.OK;
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // The list is replaced with a new empty one so rows read before the exception are not
        // returned.
        returnCodeGeneric = new ReturnCodeGeneric<List<IDALinkedClipInfo2>>(ReturnCode.NOT_OK, new List<IDALinkedClipInfo2>(0));
      }
      finally
      {
        try
        {
          // Closing the reader before destroying the database object keeps the release order the
          // reader needs. Separate try blocks keep Destroy running even if Close throws.
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }

        try
        {
          if (sqlRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(sqlRemoteDb);
            sqlRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return returnCodeGeneric;
    }

    /// <summary>
    /// Lists every permitted asset item in MSList _MSListID whose Online column equals
    /// _OnlineStatus. It returns the asset and item names, SourceName, Type, Mode and the owning
    /// Asset.ID.
    /// </summary>
    public ReturnCodeGeneric<List<IDARelatedClipWithMeInfo>> GetRelatedClipWithMeInfo(IDAUserManager _userManager, int _MSListID, CIPRemoteConstants.OnlineStatus _OnlineStatus)
    {
      ReturnCodeGeneric<List<IDARelatedClipWithMeInfo>> returnCodeGeneric
        = new ReturnCodeGeneric<List<IDARelatedClipWithMeInfo>>(ReturnCode.NOT_OK, new List<IDARelatedClipWithMeInfo>());

      IInfraRemoteDb sqlRemoteDb = null;
      SqlDataReader sqlDataReader = null;

      try
      {
        sqlRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastestCreatedClipInfo", m_LogType);

        if (sqlRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Unlike the linked-clip queries, this one selects Asset.Name first, so the column
          // indexes in the mapping below start with the asset name.
          string sqlQuery = "SELECT Asset.Name, AssetItem.Name, AssetItem.SourceName, AssetItem.Type, AssetItem.Mode, Asset.ID" +
                            " FROM AssetItem, Asset" +
                            " WHERE AssetItem.AssetID = Asset.ID" +
                            " AND Asset.MSListID = @1" +
                            " AND AssetItem.Online = @2" +
                            " AND " + _userManager.AssetItemClause +
                            " ORDER BY MSListPos";

          // _OnlineStatus fills @2 and _MSListID fills @1.
          ReturnCode returnCode = sqlRemoteDb.Select(out sqlDataReader, sqlQuery, _MSListID, _OnlineStatus);

          if (returnCode == ReturnCode.OK)
          {
            while (sqlDataReader.Read())
            {
              IDARelatedClipWithMeInfo relatedClipWithMeInfo = FactoryPrivate.Instance.CreateIDARelatedClipWithMeInfo();

              // The three names lose trailing spaces only, and NULL becomes null.
              relatedClipWithMeInfo.AssetName = sqlDataReader.IsDBNull(0) == true ? null : sqlDataReader.GetString(0).TrimEnd();
              relatedClipWithMeInfo.AssetItemName = sqlDataReader.IsDBNull(1) == true ? null : sqlDataReader.GetString(1).TrimEnd();
              relatedClipWithMeInfo.AssetItemSourceName = sqlDataReader.IsDBNull(2) == true ? null : sqlDataReader.GetString(2).TrimEnd();
              // Type and Mode must be non-null tinyint columns. A NULL or another type throws, and
              // the call ends as NOT_OK.
              relatedClipWithMeInfo.AssetItemType = sqlDataReader.GetByte(3);
              relatedClipWithMeInfo.AssetItemMode = sqlDataReader.GetByte(4);
              relatedClipWithMeInfo.AssetID = sqlDataReader.GetInt32(5);

              returnCodeGeneric.ReturnValue.Add(relatedClipWithMeInfo);
            }
            // OK is set once the reader has no more rows. Zero matching rows still give OK with an
            // empty list.
            returnCodeGeneric.ReturnCode = ReturnCode.OK;
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // Any rows collected before the exception are dropped by returning a new empty list.
        returnCodeGeneric = new ReturnCodeGeneric<List<IDARelatedClipWithMeInfo>>(ReturnCode.NOT_OK, new List<IDARelatedClipWithMeInfo>(0));
      }
      finally
      {
        try
        {
          // The reader is closed before the database object is destroyed, in separate try blocks
          // so both releases are attempted.
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }

        try
        {
          if (sqlRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(sqlRemoteDb);
            sqlRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return returnCodeGeneric;
    }

    /// <summary>
    /// Returns full AssetItem rows whose AssetID equals _AssetItemId and whose Online and Type
    /// columns match the given values, sorted by Mode. Connection handling and row mapping are left
    /// to the private AssetItem table object's SelectFromDB.
    /// </summary>
    public ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItems(int _AssetItemId, CIPRemoteConstants.OnlineStatus _OnlineStatus, CIPRemoteConstants.AssetItemType _AssetItemType, IDAUserManager _userManager = null)
    {
      try
      {
        IDAPrivateAssetItem tableAssetItem = FactoryPrivate.Instance.CreateAssetItem();

        // When _userManager is null, "1=1" takes the place of AssetItemClause, so the AND stays
        // valid SQL and no user filter is applied.
        string query = "SELECT * FROM AssetItem " +
                       "WHERE AssetID=@1 AND Online=@2" +
                       " AND AssetItem.Type=@3 AND " + (_userManager != null ? _userManager.AssetItemClause : "1=1") +
                       " ORDER BY Mode";

        // The enums are cast to byte so the values bound to @2 and @3 match the Online and Type
        // columns. The array order gives @1, @2 and @3.
        return tableAssetItem.SelectFromDB(query, new object[] { _AssetItemId, (byte)_OnlineStatus, (byte)_AssetItemType }, false);
      }
      catch (Exception ex)
      {
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // An exception while building or running the query is logged, and the method returns
        // NOT_OK with an empty list.
        return new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, new List<IDAAssetItem>(0));
      }
    }

    #endregion
  }
}
