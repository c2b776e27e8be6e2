/*
 * Reads and updates asset-item records for the data-access layer's static asset-item interface. It
 * answers lookups by Louth ID, asset, LSM identity and item ID with SQL against the AssetItem,
 * Asset, MediaItem, SourceItem, Storage and AssetItemAccess tables. Each method follows one
 * pattern: it creates a result with status NOT_OK, gets a database handle or a temporary asset
 * item from a factory, runs its query with positional @n parameters, and releases the reader and
 * handle in a finally block. When the handle is not connected, a method returns
 * NONE_DATABASE_CONNECTED without querying, and cleanup errors are logged without replacing the
 * status already computed. Apart from the factories and m_LogType, the methods keep no shared
 * state and need no call order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Interface object static related to a data access object.
  /// </summary>
  internal partial class AssetItemStatic : IDAAssetItemStatic
  {
    //#########################################################################
    //#                                                                       #
    //#            IDAAssetItem IDAAssetItemStatic Implementation             #
    //#                                                                       #
    //#########################################################################
    
    public ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemByLouthIDAndOnline(string _louthID, CIPRemoteConstants.OnlineStatus _online)
    {
      string SQL = string.Empty;
      // Starts as NOT_OK with a null list so that any exit without a successful select reports
      // failure.
      ReturnCodeGeneric<List<IDAAssetItem>> ReturnCode = new ReturnCodeGeneric<List<IDAAssetItem>>(InfraLibrary.ReturnCode.NOT_OK, null);
      IDAPrivateAssetItem AssetItem = null;

      try
      {
        // The fresh asset item only carries the SelectFromDB call that builds the returned list;
        // the finally block destroys it on every path.
        AssetItem = FactoryPrivate.Instance.CreateAssetItem();
        SQL = "SELECT * FROM AssetItem WHERE ClipLouthID=@1 and Online=@2";
        // Parameters bind by position: @1 takes the Louth ID and @2 the online status, cast to
        // byte before binding.
        ReturnCode = ((IDAPrivateDataObject<IDAAssetItem>)AssetItem).SelectFromDB(SQL, new object[] { _louthID, (byte)_online }, false);
      }
      catch (Exception Exc)
      {
        // Only reached before SelectFromDB has returned, so the value is still the initial null.
        ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
      }
      finally
      {
        // The inner try keeps a failing Destroy from escaping the finally block, so the status
        // computed above is still returned.
        try
        {
          if (AssetItem != null)
          {
            DAFactory.Instance.Destroy(AssetItem);
            AssetItem = null;
          }
        }
        catch (Exception Exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
        }
      }
      return ReturnCode;
    }
    
    public ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemByAssetID(int _assetID)
    {
      string SQL = string.Empty;
      ReturnCodeGeneric<List<IDAAssetItem>> ReturnCode = new ReturnCodeGeneric<List<IDAAssetItem>>(InfraLibrary.ReturnCode.NOT_OK, null);
      IDAPrivateAssetItem AssetItem = null;

      try
      {
        AssetItem = FactoryPrivate.Instance.CreateAssetItem();
        // The join on Asset returns an item only if its AssetID points at an existing Asset row.
        SQL = "SELECT AssetItem.* FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID AND Asset.ID = @1";
        ReturnCode = ((IDAPrivateDataObject<IDAAssetItem>)AssetItem).SelectFromDB(SQL, new object[] { _assetID }, false);
      }
      catch (Exception Exc)
      {
        ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
      }
      finally
      {
        try
        {
          if (AssetItem != null)
          {
            DAFactory.Instance.Destroy(AssetItem);
            AssetItem = null;
          }
        }
        catch (Exception Exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
        }
      }
      return ReturnCode;
    }
    
    public ReturnCodeGeneric<int?> GetProprioID(int _assetItemID)
    {
      ReturnCodeGeneric<int?> ReturnCode = new ReturnCodeGeneric<int?>(InfraLibrary.ReturnCode.NOT_OK, null);
      IInfraRemoteDb DB = null;

      try
      {
        DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckStorageGetId", m_LogType);
        
        // When not connected, no query runs and the caller gets NONE_DATABASE_CONNECTED with a
        // null value.
        if (DB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Looks up the UserID on the AssetItemAccess row flagged IsProprio for the item; status
          // and value come from DB.Scalar as they are.
          string SQL = "SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@1 AND IsProprio=1";
          ReturnCode = DB.Scalar<int?>(SQL, new object[] { _assetItemID });
        }
        else
          ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception Exc)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
        ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (DB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(DB);
            DB = null;
          }
        }
        catch (Exception Exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
        }
      }
      return ReturnCode;
    }
    
    public ReturnCodeGeneric<List<int>> GetHiLoRelatedClip(int _assetID, CIPRemoteConstants.Mode _mode, CIPRemoteConstants.AssetItemType _type)
    {
      ReturnCodeGeneric<List<int>> ReturnCode = new ReturnCodeGeneric<List<int>>(InfraLibrary.ReturnCode.NOT_OK, null);
      IInfraRemoteDb DB = null;
      SqlDataReader DbReader = null;

      try
      {
        DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDsOfFileOnlineFromAssetID", m_LogType);
        
        if (DB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Lists IDs of the same asset's items of the same type whose Mode differs from _mode;
          // e.g. with items in modes A and B and _mode set to A, only the B items are listed.
          string SQL = "SELECT ID FROM AssetItem WHERE AssetID=@1 AND Mode != @2 AND Type = @3";
          ReturnCode.ReturnCode = DB.Select(ref DbReader, SQL, new object[] { _assetID, (byte)_mode, (byte)_type });
          
          // The list is created only on a successful select, so a failed select leaves ReturnValue
          // null while a select with no rows gives an empty list.
          if (ReturnCode == InfraLibrary.ReturnCode.OK)
          {
            ReturnCode.ReturnValue = new List<int>();
            
            while (DbReader.Read())
            {
              ReturnCode.ReturnValue.Add(DbReader.GetInt32(0));
            }
          }

          // The reader is closed as soon as the rows are read; nulling it stops the finally block
          // from closing it a second time.
          if (DbReader != null)
          {
            DbReader.Close();
            DbReader = null;
          }
        }
        else
          ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception Exc)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
        ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          // Covers the paths where an exception came before the close above.
          if (DbReader != null)
          {
            DbReader.Close();
            DbReader = null;
          }

          if (DB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(DB);
            DB = null;
          }
        }
        catch (Exception Exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
        }
      }
      return ReturnCode;
    }
    
    public ReturnCodeGeneric<bool> IsMediaItemLsmManaged(int _id)
    {
      ReturnCodeGeneric<bool> ReturnCode = new ReturnCodeGeneric<bool>(InfraLibrary.ReturnCode.NOT_OK, false);
      IInfraRemoteDb DB = null;

      // No catch block here, so exceptions from the factory or the query reach the caller after
      // the finally block has released the handle.
      try
      {
        DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsMediaItemLsmManaged", m_LogType);

        if (DB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The innermost query takes the item's MediaItemID, the middle one that media item's
          // LsmSerialNum, and the outer one looks for a Storage row with that serial number in the
          // STORAGE_ACTIF state; it selects the constant 0 because only the row's existence
          // matters.
          string SQL = @"
            SELECT TOP 1 0
            FROM Storage
            WHERE SerialNumber =
            (
              SELECT LsmSerialNum
              FROM MediaItem
              WHERE ID =
              (
                SELECT MediaItemID
                FROM AssetItem
                WHERE ID = @1
              )
            )
            AND State = @2
          ";

          ReturnCodeGeneric<int?> IsLsmManaged = DB.Scalar<int?>(SQL, new object[] { _id, (byte)CIPRemoteConstants.StorageActif.STORAGE_ACTIF });

          // The scalar call's status is copied into this result through the conversion between the
          // two result types.
          ReturnCode.ReturnCode = IsLsmManaged;
          // True only when the scalar call succeeded with a value; e.g. a matching Storage row
          // yields 0, which is non-null and gives true, while a null value gives false.
          ReturnCode.ReturnValue = (IsLsmManaged == InfraLibrary.ReturnCode.OK && IsLsmManaged.ReturnValue != null);
        }
        else
          ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
      }
      finally
      {
        try
        {
          if (DB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(DB);
            DB = null;
          }
        }
        catch (Exception Exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
        }
      }

      return ReturnCode;
    }
    
    public ReturnCodeGeneric<int> UpdateAssetItemAssetID(List<int> _assetItems, int _assetID)
    {
      ReturnCodeGeneric<int> ReturnCode = new ReturnCodeGeneric<int>(InfraLibrary.ReturnCode.NOT_OK, 0);
      IInfraRemoteDb DB = null;

      // No catch block here either; exceptions pass to the caller once the handle is released.
      try
      {
        // A null or empty list fails with NOT_OK before any connection is opened, which also keeps
        // the IN clause from being empty.
        if (_assetItems != null && _assetItems.Count > 0)
        {
          DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateAssetItemAssetID", m_LogType);

          if (DB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {
            // The item IDs are written into the SQL text while the new asset ID is bound as @1;
            // e.g. items [3, 7, 9] give "WHERE ID IN(3,7,9)".
            string SQL = "UPDATE AssetItem SET AssetID=@1 WHERE ID IN(" + string.Join(",", _assetItems) + ")";

            ReturnCode = DB.Update(SQL, new object[] { _assetID });
          }
          else
            ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
        }
        else
          ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (DB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(DB);
            DB = null;
          }
        }
        catch (Exception Exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
        }
      }

      return ReturnCode;
    }
    
    public ReturnCodeGeneric<UInt16?> GetVideoCompressionRate(CIPRemoteConstants.AssetItemType _type, CIPRemoteConstants.SQLStatus _status, UInt32 _sourceItemLsmSerialNum, byte _sourceItemNum, CIPRemoteConstants.Mode _mode)
    {
      ReturnCodeGeneric<UInt16?> ReturnCode = new ReturnCodeGeneric<UInt16?>(InfraLibrary.ReturnCode.NOT_OK, null);
      IInfraRemoteDb DB = null;

      try
      {
        DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetVideoCompressionRate", m_LogType);

        if (DB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Follows the item to its media item and source item and returns one
          // VideoCompressionRate; TOP 1 means a single rate comes back even when several items
          // match.
          string SQL = @"
            SELECT TOP 1 AssetItem.VideoCompressionRate
            FROM AssetItem
            INNER JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID
            INNER JOIN SourceItem ON MediaItem.SourceItemID = SourceItem.ID
            WHERE AssetItem.Type = @4
              AND AssetItem.Status = @1
              AND SourceItem.LsmSerialNum = @2
              AND SourceItem.Num = @3
              AND AssetItem.Mode = @5
          ";

          // Parameters bind by array position, so @1 is the status, @2 the serial number, @3 the
          // source item number, @4 the type and @5 the mode, whatever order they appear in the
          // SQL. In the default unchecked context the unsigned serial wraps when cast to Int32,
          // e.g. 3000000000 is sent as -1294967296.
          ReturnCode = DB.Scalar<UInt16?>(SQL, new object[] { (byte)_status, (Int32)_sourceItemLsmSerialNum, _sourceItemNum, (byte)_type, (byte)_mode});
        }
        else
          ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch
      {
        // Exceptions here are not logged; only the status is set to NOT_OK.
        ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (DB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(DB);
            DB = null;
          }
        }
        catch (Exception Exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
        }
      }

      return ReturnCode;
    }

    public ReturnCodeGeneric<IDAAssetItemIDAssetIDTapeID> GetCopyClipInfo(IDAIDLSMEx _idLsmSource, CIPRemoteConstants.SQLStatus _status)
    {
      ReturnCodeGeneric<IDAAssetItemIDAssetIDTapeID> ReturnCode = new ReturnCodeGeneric<IDAAssetItemIDAssetIDTapeID>(InfraLibrary.ReturnCode.NOT_OK, null);
      IInfraRemoteDb DB = null;
      SqlDataReader DbReader = null;

      // No catch block, so exceptions reach the caller after the reader and handle are released.
      try
      {
        DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCopyClipInfo", m_LogType);

        if (DB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Finds the item with the given LSM serial number, LSM ID, camera and status, along with
          // its asset's ID and TapeID and the item's BorneOut value.
          string SQL = "SELECT AssetItem.ID as AssetItemID, Asset.TapeID as AssetTapeID, Asset.ID as  AssetID ,AssetItem.BorneOut as AssetItemBorneOut FROM dbo.AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID AND AssetItem.LsmSerialNum = @1 AND AssetItem.LsmID = @2 AND AssetItem.Camera = @3 AND AssetItem.Status = @4";

          // The serial number takes the same unchecked Int32 cast as in GetVideoCompressionRate;
          // the status is bound as an int here.
          ReturnCode.ReturnCode = DB.Select(ref DbReader, SQL, new object[] { (Int32)_idLsmSource.LsmSerialNum.Value, _idLsmSource.LsmID.Value, _idLsmSource.Camera.Value, (int)_status });

          // Only the first row is read, so further matches are ignored, and a successful select
          // with no rows returns OK with a null value.
          if (ReturnCode == InfraLibrary.ReturnCode.OK && DbReader.Read())
          {
            ReturnCode.ReturnValue = FactoryPrivate.Instance.CreateIDAAssetItemIDAssetIDTapeID(DbReader);
          }
        }
        else
          ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;        
      }
      finally
      {
        try
        {
          if (DbReader != null)
          {
            DbReader.Close();
            DbReader = null;
          }

          if (DB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(DB);
            DB = null;
          }
        }
        catch (Exception Exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
        }
      }

      return ReturnCode;
    }

    public ReturnCodeGeneric<List<IDAAssetIDTypeIsTrainLouthID>> GetAssetIDTypeIsTrainLouthIDFromAssetItemID(int _assetItemID)
    {
      ReturnCodeGeneric<List<IDAAssetIDTypeIsTrainLouthID>> ReturnCode = new ReturnCodeGeneric<List<IDAAssetIDTypeIsTrainLouthID>>(InfraLibrary.ReturnCode.NOT_OK, null);
      IInfraRemoteDb DB = null;
      SqlDataReader DbReader = null;

      try
      {
        DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDsOfFileOnlineFromAssetID", m_LogType);

        if (DB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Each row for the item ID becomes one entry built by the factory from the reader; the
          // aliases prefix each column name with AssetItem.
          string SQL = "SELECT AssetID as AssetItemAssetID, Type as AssetItemType, IsTrain as AssetItemIsTrain, MediaItemID as AssetItemMediaItemID, SourceLouthID as AssetItemSourceLouthID FROM AssetItem WHERE AssetItem.ID=@1";

          ReturnCode.ReturnCode = DB.Select(ref DbReader, SQL, new object[] { _assetItemID });

          // As above, an empty list means the item ID matched nothing and null means the select
          // failed.
          if (ReturnCode == InfraLibrary.ReturnCode.OK)
          {
            ReturnCode.ReturnValue = new List<IDAAssetIDTypeIsTrainLouthID>();

            while (DbReader.Read())
            {
              IDAAssetIDTypeIsTrainLouthID _assetitemIdAssetIDtype = FactoryPrivate.Instance.CreateIDAAssetIDTypeIsTrainLouthID(DbReader);
              ReturnCode.ReturnValue.Add(_assetitemIdAssetIDtype);
            }
          }

          if (DbReader != null)
          {
            DbReader.Close();
            DbReader = null;
          }
        }
        else
          ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception Exc)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
        ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (DbReader != null)
          {
            DbReader.Close();
            DbReader = null;
          }

          if (DB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(DB);
            DB = null;
          }
        }
        catch (Exception Exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
        }
      }
      return ReturnCode;
    }

    public ReturnCodeGeneric<List<IDAIDLsmExProtectedStatusNameCategory>> GetSetClipProtectedStatusInfo(int _assetItemID)
    {
      ReturnCodeGeneric<List<IDAIDLsmExProtectedStatusNameCategory>> ReturnCode = new ReturnCodeGeneric<List<IDAIDLsmExProtectedStatusNameCategory>>(InfraLibrary.ReturnCode.NOT_OK, null);
      IInfraRemoteDb DB = null;
      SqlDataReader DbReader = null;

      // No catch block; exceptions pass to the caller once the reader and handle are released.
      try
      {
        DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCopyClipInfo", m_LogType);

        if (DB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Fetches the item's LSM serial number, LSM ID, camera, protected status, name and
          // IsLight flag with its asset's Category; the join means an item without a matching
          // asset yields no row.
          string SQL = "SELECT AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.Camera, AssetItem.ProtectedStatus as AssetItemProtectedStatus, AssetItem.Name as AssetItemName, Asset.Category as AssetCategory, AssetItem.IsLight as AssetItemIsLight FROM AssetItem, Asset WHERE (AssetItem.ID = @1 and Asset.ID = AssetItem.AssetID)";
          
          ReturnCode.ReturnCode = DB.Select(ref DbReader, SQL, new object[] { _assetItemID });
          
          if (ReturnCode == InfraLibrary.ReturnCode.OK)
          {
            ReturnCode.ReturnValue = new List<IDAIDLsmExProtectedStatusNameCategory>();
            while (DbReader.Read())
            {
              IDAIDLsmExProtectedStatusNameCategory _clipItem = FactoryPrivate.Instance.CreateIDAIDLsmExProtectedStatusNameCategory();
              // A separate LSM ID object is filled from the same row and attached to the clip
              // entry.
              IDAPrivateIDLSMEx _idlsmEx = DAFactory.Instance.CreateIDAIDLSMEx("IDLsmExProtectedStatusNameCategory") as IDAPrivateIDLSMEx;
              ((IDAPrivateDataObject<IDAIDLSM>)_idlsmEx).SetFieldValue(DbReader, false);
              _clipItem.IDLsmEx = _idlsmEx;
              bool _isLight = false;
              // Columns are matched by name, so their order in the SELECT does not matter, and
              // columns not named in the switch are left to the LSM ID object above.
              for (int i = 0; i < DbReader.FieldCount; i++)
              {
                switch (DbReader.GetName(i))
                {
                  case "AssetItemProtectedStatus":
                    {
                      // A NULL status becomes the marker value 255, which the IsLight check after
                      // the loop looks for.
                      if (!DbReader.IsDBNull(i))
                      {
                        // GetInt16 needs the column to come back as a 16-bit integer before the
                        // cast to the enum.
                        _clipItem.ProtectedStatus = (CIPRemoteConstants.LsmClipProtectedStatus)DbReader.GetInt16(i);
                      }
                      else
                        _clipItem.ProtectedStatus = (CIPRemoteConstants.LsmClipProtectedStatus)255;
                    }
                    break;
                  case "AssetItemName":
                    // A NULL name becomes an empty string, so callers never see null here.
                    if (!DbReader.IsDBNull(i))
                      _clipItem.Name = DbReader.GetString(i);
                    else
                      _clipItem.Name = "";
                    break;
                  case "AssetCategory":
                    // A NULL category becomes -1.
                    if (!DbReader.IsDBNull(i))
                      _clipItem.Category = DbReader.GetInt32(i);
                    else
                      _clipItem.Category = -1;
                    break;
                  case "AssetItemIsLight":    //Boolean
                    // A NULL IsLight leaves the flag false.
                    if (!DbReader.IsDBNull(i))
                      _isLight = DbReader.GetBoolean(i);
                    break;
                }
              }
              // A light item whose status was NULL is reported as UNPROTECTED; e.g. NULL status
              // with IsLight 1 gives UNPROTECTED, while NULL status with IsLight 0 keeps 255.
              if (_isLight && _clipItem.ProtectedStatus == (CIPRemoteConstants.LsmClipProtectedStatus)255)
              {
                _clipItem.ProtectedStatus = CIPRemoteConstants.LsmClipProtectedStatus.UNPROTECTED;
              }

              ReturnCode.ReturnValue.Add(_clipItem);
            }
          }
        }
        else
          ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
      }
      finally
      {
        try
        {
          if (DbReader != null)
          {
            DbReader.Close();
            DbReader = null;
          }

          if (DB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(DB);
            DB = null;
          }
        }
        catch (Exception Exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
        }
      }

      return ReturnCode;
    }

    public ReturnCodeGeneric<bool?> GetIsTrain(int _Id, bool _IsAsset)
    {
      ReturnCodeGeneric<bool?> ReturnCode = new ReturnCodeGeneric<bool?>(InfraLibrary.ReturnCode.NOT_OK, null);
      IInfraRemoteDb DB = null;

      // No catch block; exceptions reach the caller after the handle is released.
      try
      {
        DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIsTrain", m_LogType);

        if (DB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          string SQL = "SELECT TOP 1 IsTrain FROM AssetItem WHERE ";
          // _IsAsset chooses the filter column: true matches any item of asset _Id, false the item
          // whose own ID is _Id, and TOP 1 returns the IsTrain of a single such row.
          if (_IsAsset)
            SQL += "AssetID = @1";
          else
            SQL += "ID = @1";

          ReturnCode = DB.Scalar<bool?>(SQL, new object[] { _Id });
        }
        else
          ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
      }
      finally
      {
        try
        {
          if (DB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(DB);
            DB = null;
          }
        }
        catch (Exception Exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
        }
      }

      return ReturnCode;
    }

    public ReturnCodeGeneric<List<IDAAssetItem>> GetLoadAssetItemsFromOneAssetInfo(int _assetID, bool _createOnSyncChannels)
    {
      ReturnCodeGeneric<List<IDAAssetItem>> ReturnCode = new ReturnCodeGeneric<List<IDAAssetItem>>(InfraLibrary.ReturnCode.NOT_OK, null);
      IDAPrivateAssetItem AssetItem = null;

      try
      {
        string SQL;
        // With _createOnSyncChannels set, the query also returns items of other assets that share
        // a non-null MSListID or FillAndKeyID with asset @2, keeping only items with Online=1 or
        // of FILE type; e.g. if assets 10 and 11 share MSListID 5, asking for 10 returns the items
        // of both, ordered by MsListPos, asset and mode.
        if (_createOnSyncChannels)
          SQL = "SELECT AssetItem.* FROM Asset a2,AssetItem WHERE a2.ID=AssetID AND (Online=1 OR Type="
            + ((int)CIPRemoteConstants.AssetItemType.FILE).ToString()
            + ") AND (AssetID=@2 OR (a2.MSListID is not null AND EXISTS (SELECT 0 FROM Asset a1 WHERE a1.MSListID is not null AND a1.MSListID=a2.MSListID AND a1.ID=@2 AND a2.ID<>@2)) "
            + "OR (a2.FillAndKeyID is not null AND EXISTS(SELECT 0  FROM Asset a1 WHERE a1.FillAndKeyID is not null AND a1.FillAndKeyID=a2.FillAndKeyID AND a1.ID=@2 AND a2.ID<>@2)))  ORDER BY a2.MsListPos, AssetID, Mode ";
        else
          SQL = "SELECT AssetItem.* FROM Asset,AssetItem WHERE Asset.ID=AssetID AND (Online=@1 OR Type=@3) AND AssetID=@2 ORDER BY AssetID, Mode";
        
        AssetItem = FactoryPrivate.Instance.CreateAssetItem();
        
        // Both queries use the same array: @1 is 1, compared with Online, @2 is the asset ID and
        // @3 the FILE type; the sync query writes the Online value and FILE type into its text and
        // uses only @2.
        ReturnCode = ((IDAPrivateDataObject<IDAAssetItem>)AssetItem).SelectFromDB(SQL, new object[] { 1, _assetID, (byte)CIPRemoteConstants.AssetItemType.FILE}, false);

        // When the call's status tests true but the list is empty, the result is reported as
        // NO_DATA, keeping the empty list.
        if ((InfraLibrary.ReturnCode)ReturnCode && (ReturnCode.ReturnValue.Count == 0))
        {
          ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NO_DATA;
        }
      }
      catch (Exception Exc)
      {
        ReturnCode.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
      }
      finally
      {
        try
        {
          if (AssetItem != null)
          {
            DAFactory.Instance.Destroy(AssetItem);
            AssetItem = null;
          }
        }
        catch (Exception Exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
        }
      }

      return ReturnCode;
    }
  }
}
