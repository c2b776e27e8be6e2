/*
 * Reads asset items and related clip, storage and identifier data from the remote database. Each
 * getter opens its own remote connection through InfraFactoryDataAccess, builds SQL whose @1, @2…
 * placeholders are filled in order from an object array, and then either hands the SQL to a
 * private asset-item object for row mapping or reads a scalar or data reader directly. Failures
 * are logged under m_LogType and reported as NOT_OK rather than thrown. A finally block always
 * releases the connection, or the asset-item object, in its own try, so an error during teardown
 * is logged without disturbing the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;


using TORBETOR.IPDirector.DataAccess.DAUserManager;


using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal partial class AssetItemStatic : IDAAssetItemStatic
  {
    #region Getter methods

    /// <summary>
    /// Returns matching asset items for one asset, with optional filters on online status, mode and
    /// type, and an optional row limit.
    /// </summary>
    public ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemFromFromAssetID(int _assetID, CIPRemoteConstants.Mode? _mode = null, CIPRemoteConstants.AssetItemType? _aiType = null, CIPRemoteConstants.OnlineStatus? _onlineStatus = null, int? _maxResultsCount = null)
    {
        IInfraRemoteDb db = null;
        // The result starts as NOT_OK with a null list, so an _assetID of zero or below returns
        // this without opening a connection.
        ReturnCodeGeneric<List<IDAAssetItem>> returnValue = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);

        try
        {
            if (_assetID > 0)
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemFromFromAssetID", m_LogType);
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    StringBuilder cmd = new StringBuilder("SELECT");

                    // Example: _maxResultsCount = 5 with only _onlineStatus set gives "SELECT TOP
                    // 5 * FROM AssetItem WHERE AssetID = @1 AND Online = @2 ORDER BY Type DESC".
                    if (_maxResultsCount.HasValue) { cmd.AppendFormat(" TOP {0}", _maxResultsCount.Value); }

                    cmd.Append(" * FROM AssetItem WHERE AssetID = @1");

                    if (_onlineStatus.HasValue) { cmd.Append(" AND Online = @2"); }

                    if (_mode.HasValue) { cmd.Append(" AND Mode = @3"); }

                    if (_aiType.HasValue) { cmd.Append(" AND Type = @4"); }

                    // The ordering puts higher Type values first, and when TOP is used it decides
                    // which rows survive the limit.
                    cmd.Append(" ORDER BY Type DESC");
                    
                    IDAPrivateAssetItem assetItemObject = FactoryPrivate.Instance.CreateAssetItem();
                    // The array always holds four values in @1..@4 order; a filter that was not
                    // given is sent as 0, and its placeholder simply does not appear in the SQL.
                    returnValue = assetItemObject.SelectFromDB(cmd.ToString(), new object[] { _assetID, _onlineStatus.HasValue ? (byte)_onlineStatus.Value : (byte)0, _mode.HasValue ? (byte)_mode.Value : (byte)0, _aiType.HasValue ? (byte)_aiType.Value : (byte)0 } );
                }
                else
                {
                    // The list stays null and only the code changes, so callers can tell a missing
                    // connection from an empty result.
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
        }
        catch (Exception ex)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            // Any partial result is replaced, so an exception always yields NOT_OK with a null
            // list.
            returnValue = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);
        }
        finally 
        {
          // The connection is destroyed on every path, including early failure.
          try { if (db != null) { InfraFactoryDataAccess.Instance.Destroy(db); db = null; } }
          catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
        }
        return returnValue;
    }

    /// <summary>
    /// Fetches asset items by ID, optionally widened to every item that shares a GroupGuid with any
    /// requested ID.
    /// </summary>
    public ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItem(List<int> _ids, bool _takeWholeGroups)
    {
      IInfraRemoteDb db      = null;
      ReturnCodeGeneric<List<IDAAssetItem>> returnValue = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);

      try
      {
        // A null or empty ID list returns the initial NOT_OK result with no query.
        if (_ids != null &&_ids.Count > 0)
        {
          db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItem", m_LogType);

          if (db.Status == InfraEnumStatus.CONNECTED)
          {
            // The IDs are integers joined into the SQL text rather than bound as parameters; for
            // example {3, 7} gives "ID IN (3, 7)".
            string cmd = "SELECT DISTINCT * From AssetItem WHERE ID IN (" + string.Join(", ", _ids) + ")";
            if (_takeWholeGroups)
            {
              // Example: if item 3 has GroupGuid G, every item with GroupGuid G is also returned;
              // DISTINCT keeps rows matched by both conditions from appearing twice.
              cmd += " OR GroupGuid IN (SELECT GroupGuid From AssetItem WHERE ID IN (" + string.Join(", ", _ids) + "))";
            }

            IDAPrivateAssetItem assetItemObject = FactoryPrivate.Instance.CreateAssetItem();
            returnValue = assetItemObject.SelectFromDB(cmd);
          }
          else
          {
            returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        returnValue = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);
      }
      finally 
      {
        try { if (db != null) { InfraFactoryDataAccess.Instance.Destroy(db); db = null; } }
        catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }
      return returnValue;
    }
    
    /// <summary>
    /// Returns an asset's items whose Type differs from _typeIsnt and, when _statusIsnt is given,
    /// whose Status also differs from it.
    /// </summary>
    public ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItem(int _assetID, CIPRemoteConstants.AssetItemType _typeIsnt, CIPRemoteConstants.SQLStatus? _statusIsnt = null)
    {
      IInfraRemoteDb db      = null;
      ReturnCodeGeneric<List<IDAAssetItem>> returnValue = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);

      try
      {
        if (_assetID > 0)
        {
          db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItem", m_LogType);

          if (db.Status == InfraEnumStatus.CONNECTED)
          {
            string cmd = "SELECT * FROM AssetItem WHERE AssetID = @1 AND Type <> @2";
            if (_statusIsnt != null) cmd += " AND Status <> @3";

            IDAPrivateAssetItem assetItemObject = FactoryPrivate.Instance.CreateAssetItem();
            // The third value is always supplied, as 0 when no status is given, but it is only
            // used when " AND Status <> @3" was appended.
            returnValue = assetItemObject.SelectFromDB (cmd, new object[] { _assetID, (byte)_typeIsnt, _statusIsnt != null ? (byte)_statusIsnt : (byte)0 });
          }
          else
          {
            returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        returnValue = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);
      }
      finally 
      {
        try { if (db != null) { InfraFactoryDataAccess.Instance.Destroy(db); db = null; } }
        catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }
      return returnValue;
    }

    /// <summary>
    /// Returns at most one asset item for an asset, matching an exact online status and type, and
    /// restricted to what the user may see when the user is authenticated.
    /// </summary>
    public ReturnCodeGeneric<IDAAssetItem> GetAssetItemFromFromAssetID(IDAUserManager _userManager, int _assetID, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.AssetItemType _type)
    {
      IDAPrivateAssetItem assetItemObject = null;
      ReturnCodeGeneric<IDAAssetItem> returnValue = new ReturnCodeGeneric<IDAAssetItem>(ReturnCode.NOT_OK, null);

      try
      {
        if (_assetID > 0)
        {
          string cmd = "SELECT TOP 1 * FROM dbo.AssetItem WHERE AssetItem.AssetID=@1 AND AssetItem.Online=@2 AND AssetItem.Type=@3";
          // For an authenticated user, the user manager's AssetItemClause is appended as an extra
          // condition; otherwise no user filter applies.
          if (_userManager.IsUserAuthentified)
          {
            cmd += " AND " + _userManager.AssetItemClause;
          }

          assetItemObject = FactoryPrivate.Instance.CreateAssetItem();
          // This overload opens no connection itself; the query runs entirely inside the private
          // asset-item object's SelectFromDB.
          ReturnCodeGeneric<List<IDAAssetItem>> tempReturnCode = assetItemObject.SelectFromDB(cmd, new object[] { _assetID, _online, _type });
          // The list query's status is copied across even when no row is found, so an empty match
          // yields OK with a null item.
          returnValue.ReturnCode = tempReturnCode;
          if (tempReturnCode == ReturnCode.OK && tempReturnCode.ReturnValue != null && tempReturnCode.ReturnValue.Count > 0)
          {
            // Only the first row is kept, which matches the TOP 1 in the SQL.
            returnValue.ReturnValue = tempReturnCode.ReturnValue[0];
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally 
      {
        // Here the asset-item object, not a connection, is handed to Destroy.
        try { if (assetItemObject != null) { InfraFactoryDataAccess.Instance.Destroy(assetItemObject); assetItemObject = null; } }
        catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }
      return returnValue;
    }

    /// <summary>
    /// Reads the VirtualSourceName of the asset that owns the given asset item, joining AssetItem
    /// to Asset on AssetId.
    /// </summary>
    public ReturnCodeGeneric<string> GetVirtualSourceName(int _assetItemId)
    {
      IInfraRemoteDb m_remoteDb = null;
      ReturnCodeGeneric<string> returnValue;
      try
      {
        m_remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);     
        string cmd = "select TOP 1 VirtualSourceName from AssetItem, Asset WHERE AssetItem.ID=@1 and Asset.Id = AssetId";
        // Unlike the getters that check Status, this one runs the query directly, and whatever
        // Scalar returns, including a failure code, is passed to the caller.
        returnValue = m_remoteDb.Scalar<string>(cmd, new object[] { _assetItemId });
      }
      catch (Exception ex)
      {
          returnValue = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
          try { if (m_remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(m_remoteDb); m_remoteDb = null; } }
          catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }
      return returnValue;
    }

    /// <summary>
    /// Reads the Name of the storage referenced by the asset item's StorageID through a subquery.
    /// </summary>
    public ReturnCodeGeneric<string> GetStorageName(int _assetItemId)
    {
      IInfraRemoteDb m_remoteDb = null;
      ReturnCodeGeneric<string> returnValue;
      try
      {
        m_remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetStorageName", m_LogType);
        string cmd = "SELECT TOP 1 Name From Storage WHERE ID = (SELECT StorageID FROM AssetItem WHERE ID=@1)";
        returnValue = m_remoteDb.Scalar<string>(cmd, new object[] { _assetItemId });
      }
      catch (Exception ex)
      {
          returnValue = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
          try { if (m_remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(m_remoteDb); m_remoteDb = null; } }
          catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }
      return returnValue;
    }

    /// <summary>
    /// Returns the ID of an asset item with the given ClipLouthID whose LsmSerialNum matches the
    /// SerialNumber of some Storage row.
    /// </summary>
    public ReturnCodeGeneric<int?> CheckStorageGetId(string _SourceLouthID)
    {
      ReturnCodeGeneric<int?> returnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb m_remoteDb = null;
        
      try
      {
        m_remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckStorageGetId", m_LogType);

        if (m_remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // The join to Storage only serves as an existence filter: an item whose LsmSerialNum
          // matches no storage serial is not found.
          string cmd = "SELECT TOP 1 AssetItem.ID FROM AssetItem,Storage WHERE ClipLouthID=@1 AND Storage.SerialNumber=AssetItem.LsmSerialNum";
          returnValue = m_remoteDb.Scalar<int?>(cmd, new object[] { _SourceLouthID });
        }
        else
        {
          returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }  
      }
      catch (Exception ex)
      {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
          returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
          try { if (m_remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(m_remoteDb); m_remoteDb = null; } }
          catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }
      return returnValue;
    }
   
    /// <summary>
    /// Builds a clip-info object for one asset item from joined AssetItem, Asset and MediaItem
    /// columns, plus the clip that names _ClipLouthID as its fill-and-key partner.
    /// </summary>
    public ReturnCodeGeneric<IDAClipInfo> GetClipInfo(int _assetItemId, string _ClipLouthID)
    {
      ReturnCodeGeneric<IDAClipInfo> returnValue = new ReturnCodeGeneric<IDAClipInfo>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb m_remoteDb = null;
      SqlDataReader m_reader = null;
      
      try
      {       
        m_remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipInfo", m_LogType);

        if (m_remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // The reader below reads columns by position (0 ThumbnailTCRefPath through 10
          // FillAndKeyGuid), so adding or reordering columns here requires updating every index.
          // EXPR1 (index 7) is the ClipLouthID of an item whose FillAndKeyLouthID equals @2.
          string cmd = @"
          SELECT 
            TOP 1
	          Asset.ThumbnailTCRefPath, 
	          MediaItem.LouthID, 
	          AssetItem.MaterialCreationDate, 
	          Asset.FillAndKeyType, 
	          Asset.InterestLevel, 
	          Asset.MSListID, 
	          AssetItem.FillAndKeyLouthID, 
	          (SELECT TOP 1 ClipLouthID FROM AssetItem WHERE FillAndKeyLouthID = @2) AS EXPR1, 
	          AssetItem.ProtectedStatus, 
	          AssetItem.IsTrain, 
	          Asset.FillAndKeyGuid 
          FROM 
	          AssetItem,
	          Asset,
	          MediaItem 
          WHERE 
	          AssetItem.ID = @1 AND 
	          AssetItem.AssetID = Asset.ID and 
	          AssetItem.MediaItemID = MediaItem.ID";

          ReturnCode retValDB = m_remoteDb.Select(ref m_reader, cmd, new object[] { _assetItemId, _ClipLouthID });
          // When the query fails or finds no row, the result stays NOT_OK with a null value.
          if (retValDB == ReturnCode.OK && m_reader.Read())
          {
              IDAClipInfo clipInfo = FactoryPrivate.Instance.CreateIDAClipInfo();

              if (!m_reader.IsDBNull(0)) { clipInfo.ThumbnailTCRefPath = m_reader.GetString(0); }

              if (!m_reader.IsDBNull(1)) { clipInfo.LouthID = m_reader.GetString(1); }

              // Columns 2, 3 and 4 are read without a null check, so a NULL there throws; the
              // exception is caught and logged, and the initial NOT_OK result is returned.
              clipInfo.MaterialCreationDate = m_reader.GetDateTime(2);
              clipInfo.FillAndKeyType = (CIPRemoteConstants.FillAndKeyType)m_reader.GetByte(3);

              // Both Louth IDs are trimmed of surrounding white space before they are stored.
              if (!m_reader.IsDBNull(6)) { clipInfo.FillAndKeyLouthID = m_reader.GetString(6).Trim(); }

              if (!m_reader.IsDBNull(7)) { clipInfo.ClipLouthID = m_reader.GetString(7).Trim(); }

              clipInfo.InterestLevel = m_reader.GetByte(4);

              if (!m_reader.IsDBNull(5)) { clipInfo.MSListID = m_reader.GetInt32(5); }

              if (!m_reader.IsDBNull(8)) { clipInfo.ProtectedStatus = m_reader.GetInt16(8); }

              if (!m_reader.IsDBNull(9)) { clipInfo.IsTrain = m_reader.GetBoolean(9); }

              if (!m_reader.IsDBNull(10)) { clipInfo.FillAndKeyGuid = m_reader.GetGuid(10); }

              // OK is set only after every column has been read, so an exception while reading
              // cannot leave a half-filled result marked OK.
              returnValue.ReturnCode = ReturnCode.OK;
              returnValue.ReturnValue = clipInfo;
          }
        }
      }
      catch (Exception ex)
      {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // The reader is closed before the connection is destroyed. A failure while closing turns
        // even a successful read into NOT_OK with a null value.
        try { if (m_reader != null) { m_reader.Close(); m_reader = null; } }
        catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); returnValue = new ReturnCodeGeneric<IDAClipInfo>(ReturnCode.NOT_OK, null); }

        try { if (m_remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(m_remoteDb); m_remoteDb = null; } }
        catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }
      return returnValue;
    }
    
    /// <summary>
    /// Reads the LSM serial number, camera and optional ToD in-limit of the first asset item
    /// matching a ClipLouthID, online status and type.
    /// </summary>
    public ReturnCodeGeneric<IDALsmSerialNumCameraTodLimitIn> GetLsmSerialNumCameraTodLimitIn(string _ClipLouthID, CIPRemoteConstants.OnlineStatus _OnlineStatus,CIPRemoteConstants.AssetItemType _AssetItemType)
    {
      ReturnCodeGeneric<IDALsmSerialNumCameraTodLimitIn> returnValue = new ReturnCodeGeneric<IDALsmSerialNumCameraTodLimitIn>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb m_remoteDb = null;
      SqlDataReader m_reader = null;
      
      try
      {       
        m_remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipInfo", m_LogType);
        if (m_remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // There is no TOP or ORDER BY, so when several rows match, the one returned is whichever
          // the reader delivers first.
          string cmd = "SELECT LsmSerialNum, Camera, AssetItemTodLimitIn FROM AssetItem WHERE ClipLouthID=@1 AND Online=@2 and Type=@3";
          ReturnCode retValDB = m_remoteDb.Select(ref m_reader, cmd, new object[] { _ClipLouthID, (byte)_OnlineStatus, (byte)_AssetItemType });          
          if (retValDB == ReturnCode.OK && m_reader.Read())
          {
              IDALsmSerialNumCameraTodLimitIn ret = FactoryPrivate.Instance.CreateIDALsmSerialNumCameraTodLimitIn();

              // The column is read as a signed int and cast to uint; in the default unchecked
              // context, for example, -1294967296 becomes 3000000000. GetId and GetID apply the
              // reverse cast when they query.
              ret.LsmSerialNum    = (uint)m_reader.GetInt32(0);
              // Only the first character of Camera is kept; an empty or NULL value throws, which
              // the catch turns into a NOT_OK result.
              ret.Camera          = m_reader.GetString(1)[0];
              if (!m_reader.IsDBNull(2))
              {
                  // TodLimitIn is left unset when the column is NULL; otherwise the stored 64-bit
                  // value is decoded by TimeCode.FromDB.
                  ret.TodLimitIn = new TimeCode();
                  ret.TodLimitIn.FromDB((UInt64)m_reader.GetInt64(2));
              }

              returnValue.ReturnValue = ret;
              returnValue.ReturnCode = ReturnCode.OK;
          }
        }
      }
      catch (Exception ex)
      {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
          try { if (m_reader != null) { m_reader.Close(); m_reader = null; } }
          catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); returnValue = new ReturnCodeGeneric<IDALsmSerialNumCameraTodLimitIn>(ReturnCode.NOT_OK, null); }

          try { if (m_remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(m_remoteDb); m_remoteDb = null; } }
          catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }
      return returnValue;
    }

    /// <summary>
    /// Looks up the ID of the first asset item matching an LSM serial number, LSM ID, camera,
    /// online status and type.
    /// </summary>
    public ReturnCodeGeneric<int?> GetId(uint _LsmSerialNum, Int16 _LsmID, string camera, CIPRemoteConstants.OnlineStatus _OnlineStatus,CIPRemoteConstants.AssetItemType _AssetItemType)
    {
      ReturnCodeGeneric<int?> returnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb m_remoteDb = null;

      try
      {
        m_remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckStorageGetId", m_LogType);

        if (m_remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          string cmd = "SELECT TOP 1 ID FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3 AND Online = @4 AND TYPE = @5";
          // The uint serial is cast to int to match how the column is stored, for example
          // 3000000000 becomes -1294967296; the Int16 LSM ID is widened to int.
          returnValue = m_remoteDb.Scalar<int?>(cmd, new object[] { (int)_LsmSerialNum, (int)_LsmID, camera, (byte)_OnlineStatus, (byte)_AssetItemType });
        }
        else
        {
          returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
          returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
          try { if (m_remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(m_remoteDb); m_remoteDb = null; } }
          catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }
      return returnValue;
    }

    /// <summary>
    /// Looks up an asset item ID from an LSM identifier object's serial number, LSM ID and camera
    /// together with a SQL status, with no online or type filter.
    /// </summary>
    public ReturnCodeGeneric<int?> GetID(IDAIDLSMEx _lsm, CIPRemoteConstants.SQLStatus _status)
    {
      ReturnCodeGeneric<int?> returnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb m_remoteDb = null;

      try
      {
        m_remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckStorageGetId", m_LogType);

        if (m_remoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          string cmd = "SELECT TOP 1 ID FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3 AND Status = @4";
          // Each identifier part is read with .Value, so a missing part throws
          // InvalidOperationException, which the catch below reports as NOT_OK.
          returnValue = m_remoteDb.Scalar<int?>(cmd, new object[] { (int)_lsm.LsmSerialNum.Value
                                                                  , _lsm.LsmID.Value
                                                                  , _lsm.Camera.Value
                                                                  , (byte)_status });
        }
        else
        {
          returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
          returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
          try { if (m_remoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(m_remoteDb); m_remoteDb = null; } }
          catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
      }
      return returnValue;
    }

    #endregion
  }
}
