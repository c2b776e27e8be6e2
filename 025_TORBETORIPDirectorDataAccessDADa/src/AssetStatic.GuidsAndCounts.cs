/*
 * Each method opens its own remote database handle from InfraFactoryDataAccess, runs SQL against
 * the Asset and AssetItem tables, and turns the outcome into a ReturnCode, a ReturnCodeGeneric or
 * a Guid. The handle, and any data reader it produced, is released in a finally block, so nothing
 * stays open between calls. Exceptions are logged under m_LogType and not rethrown, so callers
 * learn of a failure only through a NOT_OK code, a null or empty result, a zero count or
 * Guid.Empty. The methods share only m_LogType and need no particular call order. Most list-based
 * methods write the integer IDs straight into an IN clause rather than passing them as parameters.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal partial class AssetStatic : IDAAssetStatic, IDAPrivateAssetStatic
  {
    #region Methods

    /// <summary>
    /// update resume to asset for storage
    /// </summary>
    public InfraLibrary.ReturnCode UpdateAssetItemResumeForStorageID(int _storageID)
    {
      // Recomputes AssetItemResume for every asset that has at least one AssetItem on the given
      // storage, calling the database function TorbetorFct_GetResumeAssetItem on each matching
      // asset ID. The result is the code from Update, NONE_DATABASE_CONNECTED when the handle is
      // not CONNECTED, or NOT_OK after a logged exception.
      TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;
      // Starts as NOT_OK so that a path that neither runs the update nor records the connection
      // state still reports failure.
      TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode retCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
      string query = null;
      try
      {
        remoteDB = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateAssetItemResumeForStorageID", m_LogType);
        if (remoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The EXISTS subquery limits the update to assets with an item on storage @1, which is
          // filled from _storageID; assets with no item on that storage keep their current resume.
          query = "update asset set AssetItemResume = dbo.TorbetorFct_GetResumeAssetItem(ID) WHERE EXISTS (SELECT 0 FROM AssetItem WHERE Asset.ID=AssetID AND StorageID=@1)";
          retCode = remoteDB.Update(query, _storageID);
        }
        else
        {
          retCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (System.Exception e)
      {
        // Resetting the code here ensures a failure from CreateIInfraRemoteDb or Update is
        // reported as NOT_OK rather than as any earlier value.
        retCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          // Destroying the handle in finally releases it on success, failure or exception alike;
          // the nested try logs an error from Destroy so it cannot escape and replace the return
          // value.
          if (remoteDB != null) { TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
        }
        catch (System.Exception e)
        {
          TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return retCode;
    }

    /// <summary>
    /// Get Asset's Guid
    /// </summary>
    public System.Guid GetGuidByID(int _ID)
    {
      // Returns Guid.Empty when _ID is zero or negative, when Scalar does not return OK, when no
      // row or a NULL Guid comes back, or when an exception is logged, so Empty means "no Guid
      // found" to callers.
      object returnValue = null;
      System.Guid retVal = System.Guid.Empty;
      TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;
      try
      {
        // Non-positive IDs skip the database completely: no handle is created and the finally
        // block has nothing to destroy.
        if (_ID > 0)
        {
          remoteDB = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
          // Unlike the other methods there is no Status check; any non-OK code from Scalar simply
          // leaves retVal at Guid.Empty.
          if (remoteDB.Scalar(ref returnValue, "SELECT Guid FROM Asset WHERE ID = @1", _ID) == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK
                && returnValue != null && returnValue != System.DBNull.Value)
          {
            // The scalar goes through its string form into the Guid constructor; text that is not
            // a valid GUID throws, is logged, and leaves Guid.Empty.
            retVal = new System.Guid(returnValue.ToString());
          }
        }
      }
      catch (System.Exception e)
      {
        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (remoteDB != null) { TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
        }
        catch (System.Exception e)
        {
          TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return retVal;
    }

    /// <summary>
    /// Get Asset's guid from assetitem ID
    /// </summary>
    public System.Guid GetGuidByAssetItemID(int _assetItemID)
    {
      // Same contract as GetGuidByID but starts from an AssetItem: the join maps the item ID to
      // its parent asset, so an item whose AssetID matches no Asset row also gives Guid.Empty.
      object returnValue = null;
      System.Guid retVal = System.Guid.Empty;
      TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;
      try
      {
        // Non-positive item IDs return Guid.Empty without opening a handle.
        if (_assetItemID > 0)
        {
          remoteDB = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByAssetItemID", m_LogType);
          if (remoteDB.Scalar(ref returnValue, @"
              SELECT a.Guid
              FROM Asset a
              INNER JOIN AssetItem ai ON ai.AssetID = a.ID
              WHERE ai.ID = @1
            ", _assetItemID) == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK
                && returnValue != null && returnValue != System.DBNull.Value)
          {
            retVal = new System.Guid(returnValue.ToString());
          }
        }
      }
      catch (System.Exception e)
      {
        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (remoteDB != null) { TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
        }
        catch (System.Exception e)
        {
          TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return retVal;
    }

    public InfraLibrary.ReturnCodeGeneric<List<IDAAsset>> getAssetByAssetIDs(List<int> _AssetIDs)
    {
      // This initial object is what callers get for a null or empty list, a handle that is not
      // CONNECTED, or a logged exception.
      InfraLibrary.ReturnCodeGeneric<List<IDAAsset>> assetByAssetIDs = new InfraLibrary.ReturnCodeGeneric<List<IDAAsset>>(null);
      TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;

      try
      {
        if (_AssetIDs != null && _AssetIDs.Count > 0)
        {
          // The handle here is only checked for CONNECTED; the rows themselves are read by the
          // object from CreateAsset through SelectFromDB.
          remoteDB = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getAssetByAssetIDs", m_LogType);
          if (remoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {
            // The first ID is written before the loop so every later ID can be prefixed with a
            // separator and nothing needs trimming; for example [5, 9, 12] gives "SELECT Asset.*
            // FROM Asset WHERE ID IN (5 ,9 ,12 ) ".
            string query = "SELECT Asset.* FROM Asset WHERE ID IN (" + _AssetIDs[0];
            for (int i = 1; i < _AssetIDs.Count; i++)
            {
              query += " ," + _AssetIDs[i];
            }
            query += " ) ";
            // The parameter array is empty because the IDs are already part of the query text.
            assetByAssetIDs = FactoryPrivate.Instance.CreateAsset().SelectFromDB(query, new object[] { }, false);
          }
        }
      }
      catch (System.Exception e)
      {
        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (remoteDB != null) { TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
        }
        catch (System.Exception e)
        {
          TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return assetByAssetIDs;
    }

    /// <summary>
    /// Get asset and assets synchronised.
    /// </summary>
    public InfraLibrary.ReturnCodeGeneric<List<int>> GetAssetByAssetId(int _assetID, bool _withGang)
    {
      // Collects distinct AssetIDs from AssetItem rows whose Type is not SHOT, for the given asset
      // and, when _withGang is true, for the other assets that share its MSListID. Returns OK with
      // the list on success, or NOT_OK with null when the handle is not CONNECTED, Select fails,
      // or an exception is logged.
      TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;
      SqlDataReader dataReader = null;
      try
      {
        remoteDB = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetByAssetId", m_LogType);
        if (remoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // @1 is the asset ID and @2 the SHOT type; the parenthesis opened here is closed below
          // so the optional OR stays inside the Type filter.
          string query = "Select distinct AssetID from AssetItem where Type <> @2 AND (AssetID = @1";
          
          if (_withGang)
          {
            // Other assets qualify only through an equal, non-null MSListID; if the given asset's
            // MSListID is NULL the comparison matches nothing and only the asset itself can
            // appear.
            query += " OR AssetID IN (SELECT ID FROM Asset WHERE MSListID = (Select MSListID from Asset where ID = @1) AND ID != @1 AND MSListID IS NOT NULL)";
          }
          query += ")";
          if (remoteDB.Select(ref dataReader, query, _assetID, InfraLibrary.CIPRemoteConstants.AssetItemType.SHOT) == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK)
          {
            List<int> assetIDs = new List<int>();
            // An asset with only SHOT items contributes no row, so the list can be empty, or lack
            // the requested asset, while the code is still OK.
            while (dataReader.Read())
            {
              assetIDs.Add(dataReader.GetInt32(0));
            }
            // Returning from inside try still runs finally, so the reader is closed and the handle
            // destroyed before the caller receives the list.
            return new InfraLibrary.ReturnCodeGeneric<List<int>>(InfraLibrary.ReturnCode.OK, assetIDs);
          }
        }
      }
      catch (System.Exception e)
      {
        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          // The reader is closed first, while the handle that produced it still exists, and both
          // are nulled so they are released only once.
          if (dataReader != null) { dataReader.Close(); dataReader = null; }
          if (remoteDB != null) { TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
        }
        catch (System.Exception e)
        {
          TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      // Reached for every case that did not return from the success branch, including a Select
      // that returned something other than OK.
      return new InfraLibrary.ReturnCodeGeneric<List<int>>(InfraLibrary.ReturnCode.NOT_OK, null);
    }

    public InfraLibrary.ReturnCodeGeneric<List<IDAAssetIDThumbnailTCRefPath>> GetIDThumbnailTCRefPathWithNoAssetItem(System.TimeSpan _insertedForMoreThan, int _maxResultsCount)
    {
      // Finds assets with no AssetItem rows that were inserted more than _insertedForMoreThan ago,
      // returning at most _maxResultsCount pairs of asset ID and ThumbnailTCRefPath.
      TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;
      // Stays NOT_OK with a null list unless the whole result set has been read.
      InfraLibrary.ReturnCodeGeneric<List<IDAAssetIDThumbnailTCRefPath>> retVal = new InfraLibrary.ReturnCodeGeneric<List<IDAAssetIDThumbnailTCRefPath>>(InfraLibrary.ReturnCode.NOT_OK, null);
      SqlDataReader dataReader = null;
      try
      {
        remoteDB = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDThumbnailTCRefPathWithNoAssetItem", m_LogType);
        if (remoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The row limit is formatted into the text because TOP takes it directly, while the age
          // goes in as @1 in seconds: for _maxResultsCount 50 and a two-hour span the query reads
          // "SELECT TOP 50" and keeps rows whose DateDiff in seconds exceeds 7200.
          string query = string.Format
          (@"
            SELECT TOP {0} Asset.ID, Asset.ThumbnailTCRefPath
            FROM Asset
            WHERE NOT EXISTS((SELECT 1 FROM AssetItem WHERE AssetItem.AssetID = Asset.ID))
              AND DateDiff(second, InsertedDate, GetDate()) > @1;
          ", _maxResultsCount);
          // TotalSeconds is a double, so a fractional span such as 1.5 seconds is passed
          // unrounded.
          if (remoteDB.Select(ref dataReader, query, _insertedForMoreThan.TotalSeconds ) == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK)
          {
            List<IDAAssetIDThumbnailTCRefPath> lstIDThumbnailTCRefPath = new List<IDAAssetIDThumbnailTCRefPath>();
            while (dataReader.Read())
            {
              IDAAssetIDThumbnailTCRefPath item = FactoryPrivate.Instance.CreateIDAAssetIDThumbnailTCRefPath();
              item.ID = dataReader.GetInt32(0);
              // A NULL thumbnail path leaves ThumbnailTCRefPath at whatever value the
              // factory-created item already holds.
              if (!dataReader.IsDBNull(1)) item.ThumbnailTCRefPath = dataReader.GetString(1);
              lstIDThumbnailTCRefPath.Add(item);
            }
            // The result is replaced only after the read loop completes; an exception while
            // reading leaves NOT_OK with null.
            retVal = new InfraLibrary.ReturnCodeGeneric<List<IDAAssetIDThumbnailTCRefPath>>(InfraLibrary.ReturnCode.OK, lstIDThumbnailTCRefPath);
          }
        }
      }
      catch (System.Exception e)
      {
        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (dataReader != null) { dataReader.Close(); dataReader = null; }
          if (remoteDB != null) { TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
        }
        catch (System.Exception e)
        {
          TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return retVal;
    }

    /// <summary>
    /// Check AssetIDList contains a group or a fill key
    /// </summary>
    public InfraLibrary.ReturnCodeGeneric<int> GetFillKeyCountFromAssetIDList(List<int> _AssetIDList)
    {
      // Counts the distinct (MSListID, FillAndKeyID) pairs among the listed assets where at least
      // one of the two is positive. For example, assets 1 and 2 with MSListID 7 and FillAndKeyID 0
      // and asset 3 with MSListID 0 and FillAndKeyID 4 give the pairs (7,0) and (0,4), so the
      // count is 2.
      InfraLibrary.ReturnCodeGeneric<int> res = new InfraLibrary.ReturnCodeGeneric<int>(InfraLibrary.ReturnCode.NOT_OK, 0);
      string select = string.Empty;
      TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDb = null;
      InfraLibrary.ReturnCode retCode = InfraLibrary.ReturnCode.NOT_OK;
      SqlDataReader SqlDataReader = null;
      int rowCount = 0;
      try
      {
        // A null or empty list returns NOT_OK with 0 and opens no handle.
        if ((_AssetIDList != null) && (_AssetIDList.Count > 0))
        {
          remoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFillKeyCountFromAssetIDList", m_LogType);
          if (remoteDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {
            select = "select distinct MSListID, FillAndKeyID from Asset where (MSListID > 0 or FillAndKeyID > 0) and Id in (";
            foreach (int item in _AssetIDList)
            {
              // Each ID is followed by ", " and the last two characters are cut afterwards; [3, 8]
              // becomes "Id in (3, 8, " and then "Id in (3, 8)". The guard above ensures there is
              // always a trailing separator to cut.
              select += item + ", ";
            }
            select = select.Substring(0, select.Length - 2) + ")";

            retCode = remoteDb.Select(ref SqlDataReader, select);
            // The code from Select is stored as is, so a failed Select reports its own code with a
            // count of 0.
            res.ReturnCode = retCode;

            if (retCode == InfraLibrary.ReturnCode.OK)
            {
              // The query returns the distinct pairs rather than a COUNT, so rows are counted by
              // reading them all.
              while (SqlDataReader.Read())
              {
                rowCount++;
              }
              res.ReturnValue = rowCount;

              // Closing and nulling the reader here means the finally block finds nothing left to
              // close.
              if (SqlDataReader != null)
              {
                SqlDataReader.Close();
                SqlDataReader = null;
              }
            }
          }
          else
          {
            // A null or empty list never reaches this branch and keeps NOT_OK instead.
            res.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
      }
      catch (System.Exception e)
      {
        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (SqlDataReader != null) { SqlDataReader.Close(); SqlDataReader = null; }
          if (remoteDb != null) { TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (System.Exception e)
        {
          TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return res;
    }

    /// <summary>
    /// Check AssetIDList contains a group or a fill key
    /// </summary>
    public InfraLibrary.ReturnCodeGeneric<List<IDAAsset>> GetAssetInGroupOrFillKeyFromAssetIDList(List<int> _AssetIDList)
    {
      // Runs the same distinct-pair query as GetFillKeyCountFromAssetIDList but returns one
      // IDAAsset per pair instead of a count. The list starts empty rather than null, so callers
      // can iterate it even when the code is NOT_OK.
      InfraLibrary.ReturnCodeGeneric<List<IDAAsset>> res = new InfraLibrary.ReturnCodeGeneric<List<IDAAsset>>(InfraLibrary.ReturnCode.NOT_OK, new List<IDAAsset>());
      string select = string.Empty;
      TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDb = null;
      SqlDataReader SqlDataReader = null;
      try
      {
        if ((_AssetIDList != null) && (_AssetIDList.Count > 0))
        {
          remoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetInGroupOrFillKeyFromAssetIDList", m_LogType);
          if (remoteDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {
            select = "select distinct MSListID, FillAndKeyID from Asset where (MSListID > 0 or FillAndKeyID > 0) and Id in (";
            foreach (int item in _AssetIDList)
            {
              select += item + ", ";
            }
            select = select.Substring(0, select.Length - 2) + ")";

            InfraLibrary.ReturnCode retCode = InfraLibrary.ReturnCode.NOT_OK;
            retCode = remoteDb.Select(ref SqlDataReader, select);
            res.ReturnCode = retCode;

            if (retCode == InfraLibrary.ReturnCode.OK)
            {
              int iMsListID = 0;
              int iFillKeyID = 0;
              IDAAsset loAsset = null;

              while (SqlDataReader.Read())
              {
                // A new asset object from DAFactory is created for every row and tagged with this
                // method's name.
                loAsset = DataAccess.DAFactory.Instance.CreateIDAAsset("GetAssetInGroupOrFillKeyFromAssetIDList");
                if ((iMsListID == 0) && (SqlDataReader.IsDBNull(0) == false))
                {
                  // Column 0 is MSListID; a NULL value leaves the property at its default.
                  loAsset.MSListID.Value = SqlDataReader.GetInt32(0);
                }
                if ((iFillKeyID == 0) && (SqlDataReader.IsDBNull(1) == false))
                {
                  // Column 1 is FillAndKeyID and is stored in the FillKeyID property.
                  loAsset.FillKeyID.Value = SqlDataReader.GetInt32(1);
                }
                // The WHERE clause requires one of the two columns to be positive, so every added
                // object has at least one of the two values set.
                res.ReturnValue.Add(loAsset);
              }

              if (SqlDataReader != null)
              {
                SqlDataReader.Close();
                SqlDataReader = null;
              }
            }
          }
          else
          {
            // A null or empty list never reaches this branch and returns NOT_OK with the empty
            // list.
            res.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
      }
      catch (System.Exception e)
      {
        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (SqlDataReader != null) { SqlDataReader.Close(); SqlDataReader = null; }
          if (remoteDb != null) { TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (System.Exception e)
        {
          TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return res;
    }

    /// <summary>
    /// Check AssetIDList doesn't contains an asset linked (group or fill key) and with an available asset item.
    /// </summary>
    public InfraLibrary.ReturnCodeGeneric<int> GetCountAssetsNotLinkedFromAssetIDList(List<int> _AssetIDList)
    {
      // Counts the listed assets that have no MSListID and no AssetItem that is at once MONLINE,
      // AVAILABLE and IsTrain = 1. The enum values are written into the text as integers.
      InfraLibrary.ReturnCodeGeneric<int> res = new InfraLibrary.ReturnCodeGeneric<int>(InfraLibrary.ReturnCode.NOT_OK, 0);
      string select = string.Empty;
      TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDb = null;
      try
      {
        if ((_AssetIDList != null) && (_AssetIDList.Count > 0))
        {
          remoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountAssetsNotLinkedFromAssetIDList", m_LogType);
          if (remoteDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {
            // The subquery counts the matching items for each asset; comparing it to 0 keeps only
            // assets with none.
            select = "SELECT COUNT(Asset.ID) "
              + "FROM Asset "
              + "WHERE Asset.MSListID IS NULL AND "
              + "( SELECT Count(AssetItem.ID) FROM AssetItem WHERE AssetItem.AssetID = Asset.ID AND "
              + "Online = " + (int)InfraLibrary.CIPRemoteConstants.AssetItemOline.MONLINE + " AND " + "Status = " + (int)InfraLibrary.CIPRemoteConstants.AssetItemStatus.AVAILABLE + " AND IsTrain = 1) = 0 "
              + "AND ID IN (";
            foreach (int item in _AssetIDList)
            {
              select += item + ", ";
            }
            // Same separator trim as the other list methods: [3, 8] ends as "ID IN (3, 8)".
            select = select.Substring(0, select.Length - 2) + ")";

            InfraLibrary.ReturnCode retCode = InfraLibrary.ReturnCode.NOT_OK;
            object returnedValue = 0;
            retCode = remoteDb.Scalar(ref returnedValue, select);
            res.ReturnCode = retCode;

            // The value is taken only when it arrives as a boxed int, which is what SQL Server
            // returns for COUNT; otherwise the code may be OK while the count stays 0.
            if ((retCode == InfraLibrary.ReturnCode.OK) && (returnedValue != null) && (returnedValue != System.DBNull.Value) && (returnedValue is int))
            {
              res.ReturnValue = (int)returnedValue;
            }
          }
          else
          {
            res.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
      }
      catch (System.Exception e)
      {
        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (System.Exception e)
        {
          TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return res;
    }

    /// <summary>
    /// Check AssetIDList exists in group or fillkey and with av asset item
    /// </summary>
    public InfraLibrary.ReturnCodeGeneric<int> GetCountAssetsLinkedFromAssetIDList(List<int> _AssetIDList)
    {
      // Unlike the other counters, this runs one COUNT per ID on the same handle and adds the
      // results. An asset counts when it has an MSListID or a FillAndKeyID and no AssetItem that
      // is at once MONLINE, AVAILABLE, with LsmID 0 and Type 1.
      InfraLibrary.ReturnCodeGeneric<int> res = new InfraLibrary.ReturnCodeGeneric<int>(InfraLibrary.ReturnCode.NOT_OK, 0);
      string select = string.Empty;
      TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDb = null;
      try
      {
        if ((_AssetIDList != null) && (_AssetIDList.Count > 0))
        {
          remoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountAssetsLinkedFromAssetIDList", m_LogType);
          if (remoteDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {
            foreach (int item in _AssetIDList)
            {
              // The query text is rebuilt from empty for each ID, so only the current ID appears
              // in each statement.
              select = string.Empty;
              select += " SELECT COUNT(Asset.ID) "
                + "FROM Asset "
                + "WHERE (Asset.MSListID IS NOT NULL OR Asset.FillAndKeyID IS NOT NULL) AND "
                + "( SELECT Count(AssetItem.ID) FROM AssetItem WHERE AssetItem.AssetID = Asset.ID AND "
                + "Online = " + (int)InfraLibrary.CIPRemoteConstants.AssetItemOline.MONLINE + " AND " + "Status = " + (int)InfraLibrary.CIPRemoteConstants.AssetItemStatus.AVAILABLE + " AND (LsmID = 0 AND Type = 1)) = 0 "
                + "AND ID = " + item;

              InfraLibrary.ReturnCode retCode = InfraLibrary.ReturnCode.NOT_OK;
              object returnedValue = 0;
              retCode = remoteDb.Scalar(ref returnedValue, select);
              // The code is overwritten on each pass, so the final code is that of the last ID;
              // for IDs [4, 5, 6], if the query for 5 fails and those for 4 and 6 return 1 each,
              // the result is OK with 2.
              res.ReturnCode = retCode;

              if ((retCode == InfraLibrary.ReturnCode.OK) && (returnedValue != null) && (returnedValue != System.DBNull.Value) && (returnedValue is int))
              {
                // Because each ID is queried separately, an ID that appears twice in the list is
                // counted twice, unlike the IN-based methods.
                res.ReturnValue += (int)returnedValue;
              }
            }
          }
          else
          {
            res.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
      }
      catch (System.Exception e)
      {
        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (System.Exception e)
        {
          TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return res;
    }

    /// <summary>
    /// Check AssetIDList contains asset can be copied.
    /// </summary>
    public InfraLibrary.ReturnCodeGeneric<int> GetCountCanCopyAssetsFromAssetIDList(List<int> _AssetIDList)
    {
      // Counts the listed assets that have no MSListID and no AssetItem that is at once MONLINE,
      // AVAILABLE and with LsmID 0. With an IN clause, an ID repeated in the list is counted once.
      InfraLibrary.ReturnCodeGeneric<int> res = new InfraLibrary.ReturnCodeGeneric<int>(InfraLibrary.ReturnCode.NOT_OK, 0);
      string select = string.Empty;
      TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDb = null;
      try
      {
        if ((_AssetIDList != null) && (_AssetIDList.Count > 0))
        {
          remoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountCanCopyAssetsFromAssetIDList", m_LogType);
          if (remoteDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {
            select = "SELECT COUNT(Asset.ID) "
              + "FROM Asset "
              + "WHERE Asset.MSListID IS NULL AND "
              + "( SELECT Count(AssetItem.ID) FROM AssetItem WHERE AssetItem.AssetID = Asset.ID AND "
              + "Online = " + (int)InfraLibrary.CIPRemoteConstants.AssetItemOline.MONLINE + " AND " + "Status = " + (int)InfraLibrary.CIPRemoteConstants.AssetItemStatus.AVAILABLE + " AND LsmID  = 0) = 0 AND ID IN (";
            foreach (int item in _AssetIDList)
            {
              select += item + ", ";
            }
            select = select.Substring(0, select.Length - 2) + ")";

            InfraLibrary.ReturnCode retCode = InfraLibrary.ReturnCode.NOT_OK;
            object returnedValue = 0;
            retCode = remoteDb.Scalar(ref returnedValue, select);
            res.ReturnCode = retCode;

            // A non-int or NULL scalar leaves the count at 0 even when the code is OK.
            if ((retCode == InfraLibrary.ReturnCode.OK) && (returnedValue != null) && (returnedValue != System.DBNull.Value) && (returnedValue is int))
            {
              res.ReturnValue = (int)returnedValue;
            }
          }
          else
          {
            res.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
      }
      catch (System.Exception e)
      {
        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (System.Exception e)
        {
          TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return res;
    }

    /// <summary>
    /// Check AssetIDList contains clip selected.
    /// </summary>
    public InfraLibrary.ReturnCodeGeneric<int> GetCountClipSelectedFromAssetIDList(List<int> _AssetIDList)
    {
      // Counts the listed assets that have no AssetItem that is at once MONLINE, AVAILABLE and
      // IsTrain = 1. It uses the same item filter as GetCountAssetsNotLinkedFromAssetIDList
      // without the MSListID condition, so for the same list its count is never smaller.
      InfraLibrary.ReturnCodeGeneric<int> res = new InfraLibrary.ReturnCodeGeneric<int>(InfraLibrary.ReturnCode.NOT_OK, 0);
      string select = string.Empty;
      TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDb = null;
      try
      {
        if ((_AssetIDList != null) && (_AssetIDList.Count > 0))
        {
          remoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountClipSelectedFromAssetIDList", m_LogType);
          if (remoteDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {
            select = "SELECT COUNT(Asset.ID) "
              + "FROM Asset "
              + "WHERE ( SELECT Count(AssetItem.ID) FROM AssetItem WHERE "
              + " AssetItem.AssetID = Asset.ID AND "
              + "Online = " + (int)InfraLibrary.CIPRemoteConstants.AssetItemOline.MONLINE + " AND " + "Status = " + (int)InfraLibrary.CIPRemoteConstants.AssetItemStatus.AVAILABLE + " AND IsTrain = 1) = 0 "
              + "AND ID IN (";

            foreach (int item in _AssetIDList)
            {
              select += item + ", ";
            }
            // The guard above ensures at least one ID, so cutting the last two characters removes
            // only the final ", ".
            select = select.Substring(0, select.Length - 2) + ")";

            InfraLibrary.ReturnCode retCode = InfraLibrary.ReturnCode.NOT_OK;
            object returnedValue = 0;
            retCode = remoteDb.Scalar(ref returnedValue, select);
            res.ReturnCode = retCode;

            // The count is kept only when the scalar is a boxed int; any other value leaves 0 with
            // the returned code.
            if ((retCode == InfraLibrary.ReturnCode.OK) && (returnedValue != null) && (returnedValue != System.DBNull.Value) && (returnedValue is int))
            {
              res.ReturnValue = (int)returnedValue;
            }
          }
          else
          {
            res.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
      }
      catch (System.Exception e)
      {
        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (remoteDb != null) { TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(remoteDb); remoteDb = null; }
        }
        catch (System.Exception e)
        {
          TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return res;
    }
    #endregion Methods
  }
}
