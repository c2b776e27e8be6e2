/*
 * Runs single-statement queries, updates and one stored procedure against the AssetItem table and
 * its related MediaItem, Directory, Asset and AssetItemAccess tables. Most methods follow the same
 * path: get a remote database handle from the factory, check that it is connected, run one SQL
 * command, turn the result into a ReturnCode or ReturnCodeGeneric, log any exception instead of
 * rethrowing it, and destroy the handle in a finally block. SetOfflineAssetItemOnline instead runs
 * on the caller's transaction and never creates or destroys a handle.
 * GetAssetItemByLouthIDIsTrainType goes through a private asset item data object. The methods
 * share only m_LogType, and the code needs no particular order of calls between them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal partial class AssetItemStatic : IDAAssetItemStatic
  {
    #region IDAAssetItemStatic Members

    /// <summary>
    /// Runs the stored procedure with a storage ID and four byte flags, and returns its return
    /// value in ReturnValue. Exceptions are logged and swallowed, so a failed call reaches the
    /// caller as NOT_OK with -1 rather than as a thrown error.
    /// </summary>
    public ReturnCodeGeneric<int> UpdateVirtualLsmIDAfterStorageManagementChanged(int _storageID, byte _modeHiRes, byte _assetItemTypeXT, byte _online, byte _sqlStatusValid)
    {
      // Starts as NOT_OK with -1 so that every early exit reports failure without needing its own
      // assignment.
      ReturnCodeGeneric<int> retCode   = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
      IInfraRemoteDb dbRemote  = null;

      try
      {
        dbRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(MethodBase.GetCurrentMethod().Name, this.m_LogType);

        // Holds five input parameters followed by the return-value parameter in slot 5.
        IInfraParameterData[] parameters = new IInfraParameterData[6];

        // Kept in its own variable so that its Value can be read back once the procedure has run.
        IInfraParameterData paramReturnValue    = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(MethodBase.GetCurrentMethod().Name, "@RetVal", ParameterDirection.ReturnValue, SqlDbType.Int, 0);                                                                                                                          
        parameters[0] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(MethodBase.GetCurrentMethod().Name, "@StorageID"      , (object)_storageID      , ParameterDirection.Input     , SqlDbType.Int     , 0);
        parameters[1] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(MethodBase.GetCurrentMethod().Name, "@ModeHiRes"      , (object)_modeHiRes      , ParameterDirection.Input     , SqlDbType.TinyInt , 0); 
        parameters[2] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(MethodBase.GetCurrentMethod().Name, "@AssetItemTypeXT", (object)_assetItemTypeXT, ParameterDirection.Input     , SqlDbType.TinyInt , 0); 
        parameters[3] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(MethodBase.GetCurrentMethod().Name, "@Online"         , (object)_online         , ParameterDirection.Input     , SqlDbType.TinyInt , 0); 
        parameters[4] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(MethodBase.GetCurrentMethod().Name, "@SQLStatusValid" , (object)_sqlStatusValid , ParameterDirection.Input     , SqlDbType.TinyInt , 0);
        parameters[5] = paramReturnValue;

        ReturnCodeGeneric<int>  sqlReturnCode =  dbRemote.ExecuteProcedure("[TorbetorSp_UpdateVirtualLsmIDAfterStorageManagementChanged]", parameters);
        // Converts the generic result of ExecuteProcedure to its plain ReturnCode through the
        // conversion that ReturnCodeGeneric defines.
        retCode.ReturnCode = (ReturnCode)sqlReturnCode;

        if (retCode == ReturnCode.OK)
        {
          // The value is copied only when it is a boxed int. A null, DBNull or other type leaves
          // -1 even though ReturnCode is OK, so callers must check both.
          if (paramReturnValue.Value != null &&
              paramReturnValue.Value != DBNull.Value &&
              paramReturnValue.Value is int)
            retCode.ReturnValue = (int)paramReturnValue.Value;
        }
      }

      catch (Exception e)
      {
        // Logged only. The ReturnCode keeps whatever state it had reached before the exception.
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e); 
      }
      finally
      {
        // Release runs in its own try so that a failure while destroying the handle is logged and
        // does not replace the result already computed.
        try
        {
          if (dbRemote != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(dbRemote);
            dbRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e); 
        }
      }

      return retCode;        
    }

    /// <summary>
    /// Returns identifiers and LSM attributes for two kinds of asset items. The first kind is each
    /// asset item of the media item that has the given online status. The second kind is each item
    /// of the given type and clip status that shares both its asset and its Mode with one of those
    /// first items. The list is empty when nothing matches, and null when the database is not
    /// connected or the query fails.
    /// </summary>
    public ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>> GetDeleteFileInDBInfo(CIPRemoteConstants.OnlineStatus _online, int _mediaItemID, CIPRemoteConstants.AssetItemType _assetItemType, CIPRemoteConstants.LsmClipStatus _clipStatus)
    {
      string sqlSelect = string.Empty;
      IInfraRemoteDb dbRemote = null;
      ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>> retCode = new ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>>(ReturnCode.NOT_OK, null);
      SqlDataReader reader = null;

      try
      {
        dbRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(MethodBase.GetCurrentMethod().Name, this.m_LogType);
        if (dbRemote.Status == InfraEnumStatus.CONNECTED)
        {
          //Select AssetItem clips that are Offline => AssetItem are going to be deleted
          //if there is a stream block.
          //Select AssetItem Clips that are Online => Stream blocks mus be deleted
          sqlSelect = " SELECT AssetItem.ID, AssetItem.AssetID, AssetItem.Guid, Asset.Guid " +
                        " , AssetItem.Name, AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.ClipLouthID " +
                        " , AssetItem.VarID, AssetItem.ClipMaterialID, AssetItem.[Type]" +
                        " FROM AssetItem" +
                        " JOIN Asset ON Asset.ID = AssetItem.AssetID " +
                        " WHERE AssetItem.Online=@1 " +//@1 online status
                        " AND AssetItem.MediaItemID=@2 " +//@2 media ID
                        " UNION " +
                        " SELECT aiStreamBlock.ID, aiStreamBlock.AssetID, aiStreamBlock.Guid, Asset.Guid " +
                        " , aiStreamBlock.Name, aiStreamBlock.LsmSerialNum, aiStreamBlock.LsmID, aiStreamBlock.ClipLouthID " +
                        " , aiStreamBlock.VarID, aiStreamBlock.ClipMaterialID, aiStreamBlock.[Type]" +
                        " FROM AssetItem aiStreamBlock" +
                        " JOIN Asset ON Asset.ID = aiStreamBlock.AssetID " +
                        " WHERE aiStreamBlock.Type=@3 " +//@3 AssetItem type
                        " AND aiStreamBlock.diffstatus=@4 " +//@4 lsm clip status
                        " AND EXISTS( " +//if exists an asset item from media of not delete , then we can delete stream blocks
                        "   SELECT 0 " +
                        "   FROM AssetItem aiFromFile " +
                        "   WHERE aiFromFile.Online=@1 " +
                        "   AND aiFromFile.MediaItemID=@2 " +
                        "   AND aiStreamBlock.AssetID=aiFromFile.AssetID " +
                        "   AND aiStreamBlock.Mode=aiFromFile.Mode)";

          // Arguments bind by position to @1..@4: online status, media item ID, asset item type,
          // clip status.
          retCode.ReturnCode = dbRemote.Select(out reader, sqlSelect, _online, _mediaItemID, _assetItemType, _clipStatus);

          if (retCode == ReturnCode.OK)
          {
            List<IDAAssetItemIDGuidAssetIDGuid> assetItemList = new List<IDAAssetItemIDGuidAssetIDGuid>();
            // Columns 0 to 3 are read without null checks. A NULL in any of them throws, and the
            // whole call then ends NOT_OK with no list.
            while (reader.Read())
            {
              IDAAssetItemIDGuidAssetIDGuid assetItem;

              // A new object comes from the factory for each row, so the list never shares
              // instances between rows.
              assetItem = FactoryPrivate.Instance.CreateIDAAssetItemIDGuidAssetIDGuid();
              assetItem.AssetItemID = reader.GetInt32(0);
              assetItem.AssetID = reader.GetInt32(1);
              assetItem.AssetItemGuid = reader.GetGuid(2);
              assetItem.AssetGuid = reader.GetGuid(3);

              if (!reader.IsDBNull(4))
                assetItem.AssetName = reader.GetString(4);
              else
                assetItem.AssetName = string.Empty;

              // The column is read as a signed int and cast to uint. In the default unchecked
              // context -1 becomes 4294967295.
              if (!reader.IsDBNull(5))
                assetItem.LsmSerialNum = (uint)reader.GetInt32(5);
              else
                assetItem.LsmSerialNum = 0;

              // GetInt16 only succeeds when the column is smallint. A NULL becomes 0.
              if (!reader.IsDBNull(6))
                assetItem.LsmID = reader.GetInt16(6);
              else
                assetItem.LsmID = (short)0;

              if (!reader.IsDBNull(7))
                assetItem.ClipLouthID = reader.GetString(7);
              else
                assetItem.ClipLouthID = string.Empty;

              if (!reader.IsDBNull(8))
                assetItem.VarID = reader.GetString(8);
              else
                assetItem.VarID = string.Empty;

              if (!reader.IsDBNull(9))
                assetItem.ClipMaterialID = reader.GetString(9);
              else
                assetItem.ClipMaterialID = string.Empty;

              // GetByte expects a tinyint column. The byte is cast straight to the enum with no
              // range check, and a NULL defaults to AssetItemType.DB.
              if (!reader.IsDBNull(10))
                assetItem.Type = (CIPRemoteConstants.AssetItemType)reader.GetByte(10);
              else
                assetItem.Type = CIPRemoteConstants.AssetItemType.DB;
              assetItemList.Add(assetItem);
            }
            // The list is attached only after every row has been read, so an exception partway
            // through the rows leaves ReturnValue null.
            retCode.ReturnValue = assetItemList;
          }
          // Closed here on the normal path. The finally block closes the reader again only if it
          // is still non-null.
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }
        }
        else
          retCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception e)
      {
        // Any exception, including one raised while reading a row, resets the code to NOT_OK.
        retCode.ReturnCode = ReturnCode.NOT_OK;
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

        try
        {
          if (dbRemote != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(dbRemote);
            dbRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return retCode;
    } //GetDeleteFileInDBInfo

    /// <summary>
    /// Marks one asset item TO_BE_DELETED in both Status and Online, and gives it a freshly
    /// generated Guid, so a lookup by its old Guid no longer finds the row. Returns the Update
    /// result, NONE_DATABASE_CONNECTED when not connected, or NOT_OK on exception.
    /// </summary>
    public ReturnCode SetToBeDeleted(int _assetItemID)
    {
      string sqlUpdate = string.Empty;
      IInfraRemoteDb dbRemote = null;
      ReturnCode retCode = ReturnCode.NOT_OK;

      try
      {
        dbRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(MethodBase.GetCurrentMethod().Name, this.m_LogType);

        if (dbRemote.Status == InfraEnumStatus.CONNECTED)
        {
          sqlUpdate = "UPDATE AssetItem SET Status=@1, Online=@2, Guid=(newid()) WHERE ID=@3";

          // Both enum values are cast to int before binding, and the ID binds to @3.
          retCode = dbRemote.Update(sqlUpdate, (int)CIPRemoteConstants.SQLStatus.TO_BE_DELETED, (int)CIPRemoteConstants.OnlineStatus.TOBEDELETED, _assetItemID);
        }
        else
          retCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception e)
      {
        retCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (dbRemote != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(dbRemote);
            dbRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return retCode;
    }//SetToBeDeleted

    /// <summary>
    /// Applies the same TO_BE_DELETED status and Online value to every asset item whose media item
    /// lies in the given directory. Unlike SetToBeDeleted, it leaves each item's Guid unchanged.
    /// </summary>
    public ReturnCode SetToBeDeletedByDirectoryID(int _directoryID)
    {
      string sqlUpdate = string.Empty;
      IInfraRemoteDb dbRemote = null;
      ReturnCode retCode = ReturnCode.NOT_OK;

      try
      {
        dbRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetToBeDeleted", this.m_LogType);

        if (dbRemote.Status == InfraEnumStatus.CONNECTED)
        {
          // Media items are found through their DirectoryID. Asset items of media in other
          // directories are untouched.
          sqlUpdate = "UPDATE AssetItem SET Status=@1, Online=@2 WHERE MediaItemID IN " +
                    "(SELECT MediaItem.ID FROM MediaItem WHERE MediaItem.DirectoryID = @3)";

          retCode = dbRemote.Update(sqlUpdate, (int)CIPRemoteConstants.SQLStatus.TO_BE_DELETED, (int)CIPRemoteConstants.OnlineStatus.TOBEDELETED, _directoryID);
        }
        else
          retCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception e)
      {
        retCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (dbRemote != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(dbRemote);
            dbRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return retCode;
    }//SetToBeDeletedByDirectoryID

    /// <summary>
    /// Set the Offline AssetItem online lied on a storage.
    /// </summary>
    public ReturnCodeGeneric<int> SetOfflineAssetItemOnline(IDADBTransaction dbTransaction, int _storageId)
    {
      // Works inside the caller's transaction and creates or destroys no handle, so commit,
      // rollback and release stay with the caller. dbTransaction must be a PrivateDBTransaction;
      // any other type makes the cast throw, which is logged and returned as NOT_OK.
      ReturnCodeGeneric<int> retCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      try
      {
        // Switches asset items on the storage from OFFLINE_YES to YES, going storage to Directory
        // to MediaItem to AssetItem. Items whose Status is at or above TO_BE_DELETED are skipped.
        // The arguments below bind in @1..@4 order, which differs from the order in which the
        // placeholders appear in the text.
        string sqlSelect = "UPDATE AssetItem SET Online=@2" +
                  " WHERE MediaItemID IN (SELECT ID FROM MediaItem WHERE DirectoryID IN (" +
                  "SELECT ID FROM Directory WHERE StorageID = @1))" +
                  " AND Online=@3 AND Status<@4";

        // The enum values are passed without an int cast here, unlike the other updates in this
        // class.
        ReturnCodeGeneric<int> returnUpdate =
            ((PrivateDBTransaction)dbTransaction).IPRemoteDB.Update(sqlSelect,
                                                                    _storageId,
                                                                    CIPRemoteConstants.OnlineStatus.YES,
                                                                    CIPRemoteConstants.OnlineStatus.OFFLINE_YES,
                                                                    CIPRemoteConstants.SQLStatus.TO_BE_DELETED);

        // A null result keeps the initial NOT_OK with 0.
        if (returnUpdate != null)
        {
          retCode = returnUpdate;
        }

        // Any non-OK result forces the value to 0, so a failed update never carries a nonzero
        // value.
        if (retCode != ReturnCode.OK)
        {
          retCode.ReturnValue = 0;
        }
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        retCode.ReturnCode = ReturnCode.NOT_OK;
      }

      return retCode;
    }

    /// <summary>
    /// Copies every AssetItemAccess row (UserID, IsProprio) of one asset item belonging to _assetID
    /// onto _assetItemID. When the asset has no items, the subquery is NULL, no source rows match,
    /// and nothing is inserted.
    /// </summary>
    public ReturnCode CopyAssetItemAccessFromAsset(int _assetItemID, int _assetID)
    {
      IInfraRemoteDb dbRemote = null;
      ReturnCode retCode = ReturnCode.NOT_OK;
      try
      {
        dbRemote = dbRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateClipsOwner", this.m_LogType);
        if (dbRemote.Status == InfraEnumStatus.CONNECTED)
        {
          // In INSERT ... SELECT, @1 is selected as a constant, so each copied row gets the target
          // item's ID with the source's user and owner flag. TOP 1 has no ORDER BY, so SQL Server
          // chooses which item of the asset serves as the source.
          string sqlSelect =
            "INSERT INTO AssetItemAccess(AssetItemID, UserID, IsProprio) " +

            " SELECT @1, UserID, IsProprio FROM AssetItemAccess WHERE AssetItemID = " +
            "(SELECT TOP 1 ID FROM AssetItem WHERE AssetID=@2)";

          retCode = dbRemote.Insert(sqlSelect, _assetItemID, _assetID);
        }
        else
          retCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception e)
      {
        // Exceptions become NOT_OK, and the handle is still destroyed in finally.
        retCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
      }
      finally
      {
        try
        {
          if (dbRemote != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(dbRemote);
            dbRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
        }
      }

      return retCode;
    }

    /// <summary>
    /// Finds the first asset item that matches LSM serial, LSM ID, camera, status and type, and
    /// returns the UserID of its access row flagged IsProprio = 1. When not connected, or when an
    /// exception occurs, control falls through to a NOT_OK result with a null value.
    /// </summary>
    public ReturnCodeGeneric<int?> GetProprioID(uint _lsmSerialNum, short _lsmID, char _camera, CIPRemoteConstants.SQLStatus _status, CIPRemoteConstants.AssetItemType _type)
    {
      IInfraRemoteDb dbRemote = null;
      SqlDataReader reader = null;
      try
      {
        dbRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(MethodBase.GetCurrentMethod().Name, this.m_LogType);
        if (dbRemote.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlSelect =
            @"
            SELECT TOP 1 UserID
            FROM AssetItemAccess
            WHERE AssetItemID =
            (
              SELECT TOP 1 ID
              FROM AssetItem
              WHERE LsmSerialNum = @1
              AND LsmID = @2
              AND Camera = @3
              AND Status = @4
              AND Type = @5
            )
            AND IsProprio = 1
          ";

          // The serial is cast from uint to int, the camera char is sent as a string, and status
          // and type are sent as bytes. Returning from inside try still runs the finally block, so
          // the handle is destroyed after the scalar has been read.
          return dbRemote.Scalar<int?>(sqlSelect, (int)_lsmSerialNum, _lsmID, _camera.ToString(), (byte)_status, (byte)_type);
        }
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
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
          InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
        }

        try
        {
          if (dbRemote != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(dbRemote);
            dbRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
        }
      }
      // Reached only when the handle was not connected or the query threw.
      return new ReturnCodeGeneric<Nullable<int>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Get clips marked with IsTrain. 
    /// Don't use this function to count the clips.
    /// </summary>
    public ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemByLouthIDIsTrainType(string _louthID)
    {
      // Binds @1 to the LouthID, @2 to true and @3 to the DB type byte, and hands the query to the
      // data object's SelectFromDB.
      string sqlSelect = string.Empty;
      ReturnCodeGeneric<List<IDAAssetItem>> retCode = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);
      IDAPrivateAssetItem dbAssetItem = null;

      try
      {
        dbAssetItem = FactoryPrivate.Instance.CreateAssetItem();

        //Not need to connect to the database because the query use dependency cache
        sqlSelect = "SELECT * FROM AssetItem WHERE ClipLouthID=@1 AND IsTrain=@2 AND Type=@3";

        // The whole result object, both code and list, is replaced by the one SelectFromDB
        // returns.
        retCode = ((IDAPrivateDataObject<IDAAssetItem>)dbAssetItem).SelectFromDB(sqlSelect, 
                                                                                  new object[] { _louthID, 
                                                                                                 true, 
                                                                                                 (byte)CIPRemoteConstants.AssetItemType.DB },
                                                                                  false);
      }
      catch (Exception e)
      {
        // On exception, the code is forced to NOT_OK on whichever result object retCode holds at
        // that point.
        retCode.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }

      return retCode;
    }//GetAssetItemByLouthIDIsTrainType

    /// <summary>
    /// Counts asset items whose VarID equals the argument. COUNT(0) counts rows, not values, so a
    /// match is counted even when its other columns are NULL. Returns 0 with
    /// NONE_DATABASE_CONNECTED when not connected.
    /// </summary>
    public ReturnCodeGeneric<int> CountForVarId(string _vardId)
    {
      IInfraRemoteDb dbRemote = null;
      ReturnCodeGeneric<int> retCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        dbRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdFromRecorder", this.m_LogType);

        if (dbRemote.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlSelect = "SELECT COUNT(0) FROM AssetItem WHERE VarID=@1";

          // The Scalar result replaces the initial object, so its code and count reach the caller
          // unchanged.
          retCode = dbRemote.Scalar<int>(sqlSelect, _vardId);
        }
        else
          retCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception e)
      {
        retCode.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (dbRemote != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(dbRemote);
            dbRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return retCode;
    }//CountForVarId()

    /// <summary>
    /// Same counting pattern as CountForVarId, but the match is on ClipLouthID.
    /// </summary>
    public ReturnCodeGeneric<int> CountForClipLouthId(string _umID)
    {
      IInfraRemoteDb dbRemote = null;
      ReturnCodeGeneric<int> retCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        dbRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdFromRecorder", this.m_LogType);

        if (dbRemote.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlSelect = "SELECT COUNT(0) FROM AssetItem WHERE ClipLouthID=@1";

          // The count is 0 with OK when no row has this ClipLouthID.
          retCode = dbRemote.Scalar<int>(sqlSelect, _umID);
        }
        else
          retCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception e)
      {
        retCode.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (dbRemote != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(dbRemote);
            dbRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return retCode;
    }//CountForClipLouthId()

    /// <summary>
    /// Looks up an online media item with LsmID 0 and the given serial and camera, joined to its
    /// IsTrain asset item. Returns that media item's MediaID in ID, together with the asset item's
    /// PrimaryTypeTCSource. Only the first row is used. ReturnValue is null when no row matches,
    /// and the code is whatever Select returned.
    /// </summary>
    public ReturnCodeGeneric<IDAAssetItemIDPrimaryTypeTCSource> GetAssetItemIDPrimaryTypeTCSourceForDoDropRecorder(uint _mediaItemLsmSerialNum, char _camera)
    {
      IInfraRemoteDb dbRemote = null;
      SqlDataReader reader = null;
      try
      {
        dbRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(MethodBase.GetCurrentMethod().Name, this.m_LogType);
       
          string sqlSelect = " SELECT MediaItem.MediaID, AssetItem.PrimaryTypeTCSource FROM " +
                              "MediaItem JOIN AssetItem ON MediaItem.ID = AssetItem.MediaItemID" +
                             " WHERE MediaItem.Online = 1" +
                              " AND AssetItem.IsTrain = 1 " +
                              " AND MediaITem.LsmID = 0" +
                              " AND MediaItem.LsmSerialNum = @1 " +
                              " AND MediaItem.Camera = @2";

          // The serial is cast from uint to int for binding, and the camera is passed as a char.
          ReturnCode retCode = dbRemote.Select(out reader,
                                                        sqlSelect,
                                                        (int)_mediaItemLsmSerialNum,
                                                        _camera);

          ReturnCodeGeneric<IDAAssetItemIDPrimaryTypeTCSource> retCodeGeneric = new ReturnCodeGeneric<IDAAssetItemIDPrimaryTypeTCSource>(retCode, null);
          if (reader.Read())
          {
            IDAAssetItemIDPrimaryTypeTCSource assetItems = new AssetItemIDPrimaryTypeTCSource();
            assetItems.ID = reader.GetInt32(0);
            // GetByte expects a tinyint column, and the byte is cast to TC_PRIMARY with no range
            // check.
            assetItems.PrimaryTypeTCSource = (CIPRemoteConstants.TC_PRIMARY)reader.GetByte(1);
            retCodeGeneric.ReturnValue = assetItems;
          }
          // Closed before returning, so on the normal path the finally block only has to release
          // the handle.
          reader.Close();
          reader = null;
          return retCodeGeneric;
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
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
          InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
        }

        try
        {
          if (dbRemote != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(dbRemote);
            dbRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
        }
      }
      // Reached only after an exception has been logged.
      return new ReturnCodeGeneric<IDAAssetItemIDPrimaryTypeTCSource>(ReturnCode.NOT_OK, null);
    }//GetAssetItemIDPrimaryTypeTCSourceForDoDropRecorder

    #endregion
  }
}
