/*
 * Reads and updates MediaItem rows, and the AssetItem, SourceItem, Storage, Directory and history
 * rows tied to them, as one stateless service behind IDAMediaItemStatic. Most methods follow the
 * same cycle. They ask InfraFactoryDataAccess for a remote database connection, check that it
 * reports CONNECTED, and run one statement whose @n placeholders are bound to the extra arguments
 * by position. They then copy the reader or scalar into a ReturnCodeGeneric and destroy the
 * connection in a finally block. Methods that take an IDADBTransaction borrow that transaction's
 * connection and leave its lifetime to the caller, and several lookups hand their SQL to an
 * IDAPrivateMediaItem helper instead. The XML update writers set or clear the XMLUpdateRetryLeft
 * and XMLUpdateLastTry columns that the two XML queue readers filter and sort on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DACodecManager;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Holds no state beyond the log category, so each call stands alone. Connections are created per
  /// call and released in that call's finally block, except in the methods that take an
  /// IDADBTransaction, which use the transaction's connection, and the lookups that run through
  /// IDAPrivateMediaItem.SelectFromDB, which open none here.
  /// </summary>
  internal class MediaItemStatic : IDAMediaItemStatic
  {
    #region NearlineNetworkPath

    /// <summary>
    /// Returns the _fullPath with the postfix appended to its second path component.
    /// </summary>
    /// <param name="_fullPath">The full path e.g. "\\NEARLINE\Data\Folder\EVENT1.dat"</param>
    /// <param name="_postfix">The postfix e.g. "XYZ"</param>
    /// <returns>The link path e.g. "\\NEARLINE\DataXYZ\Folder\EVENT1.dat"</returns>
    public string GetSanNearlinePath(string _fullPath, string _postfix)
    {
        // Seeding the result with the postfix means a failed Replace returns the bare postfix
        // rather than the input path. A null _fullPath makes Regex.Replace throw
        // ArgumentNullException, which is logged below, and the caller then receives only the
        // postfix string.
        string linkPath = _postfix;

        try
        {
            // The prefix group is two leading backslashes, a server segment and a share segment,
            // neither containing a backslash. The suffix group is the next backslash and
            // everything after it, and the postfix is spliced between them:
            // "\\srv\vol\clips\a.mxf" with "_2" becomes "\\srv\vol_2\clips\a.mxf". A path with no
            // third segment, such as "\\srv\vol", or one not starting with two backslashes does
            // not match, and Replace returns it unchanged.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"(?<prefix>^\\{2}[^\\]+\\[^\\]+)(?<suffix>\\.+$)");
            linkPath = regex.Replace(_fullPath, @"${prefix}" + _postfix + @"${suffix}");
        }
        catch (System.Exception e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }

        return linkPath;
    }

    #endregion

    #region Class Methods
    
    /// <summary>
    /// Looks up the MetadataSource column of one media item. It falls back to AUTRE when the row is
    /// missing, the column is NULL, the query fails or the value is not a byte, so a missing item
    /// and one stored as AUTRE look the same to the caller. Unlike most methods here it runs the
    /// query without first checking the connection status.
    /// </summary>
    public CIPRemoteConstants.MediaMetadataSource GetMetadataSource(int _MediaItemID)
    {
      IInfraRemoteDb IPRemoteDB = null;
      object objectScalar = null;
      CIPRemoteConstants.MediaMetadataSource returnMetadataSource = CIPRemoteConstants.MediaMetadataSource.AUTRE;

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMetadataSource", m_LogType);

        // The Byte test lets only a one-byte value reach the unboxing cast below. That cast still
        // needs the enum's underlying type to match a boxed byte; if it does not, the cast throws,
        // the catch logs it and AUTRE is kept.
        if (IPRemoteDB.Scalar(ref objectScalar, "SELECT MetadataSource FROM MediaItem WHERE ID=@1", _MediaItemID) == ReturnCode.OK && objectScalar != null && objectScalar != DBNull.Value && objectScalar is Byte)
        {
          returnMetadataSource = (CIPRemoteConstants.MediaMetadataSource)objectScalar;
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          // Destroy runs inside its own try, so a failure while releasing the connection is logged
          // and does not replace the value already chosen.
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return returnMetadataSource;
    }

    /// <summary>
    /// Finds the SourceItemID of a media item carrying the given LouthID. The result starts as OK
    /// with -1, so a missing row, a NULL column or an exception caught below all end as OK with -1.
    /// Only a disconnected database changes the code, to NONE_DATABASE_CONNECTED, so callers should
    /// test the value for -1 as well as the code.
    /// </summary>
    public ReturnCodeGeneric<int> GetSourceItemID(string _louthID)
    {
      ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(ReturnCode.OK, -1);
      string query = string.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      ReturnCode ofReturnCode = ReturnCode.NOT_OK;
      object objectScalar = null;

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSourceItemID", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // TOP 1 has no ORDER BY, so when several media items share the LouthID the server
          // decides whose SourceItemID comes back.
          query = "SELECT TOP 1 SourceItemID FROM MediaItem WHERE LouthID=@1";
          ofReturnCode = IPRemoteDB.Scalar(ref objectScalar, query, _louthID);
          if (ofReturnCode == ReturnCode.OK && objectScalar != null && objectScalar != DBNull.Value && objectScalar is int)
          {
            rc.ReturnValue = (int)objectScalar;
            rc.ReturnCode = ReturnCode.OK;
          }
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Counts AssetItem rows pointing at any of the listed media items. A null or empty list
    /// returns NOT_OK with a null count without opening a connection. A disconnected database also
    /// leaves NOT_OK, because this overload sets no NONE_DATABASE_CONNECTED code.
    /// </summary>
    public ReturnCodeGeneric<int?> GetCountAssetItem(List<int> _mediaItemIDs)
    {
      ReturnCodeGeneric<int?> rc = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      string query = string.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      object objectScalar = null;

      try
      {
        if (_mediaItemIDs != null && _mediaItemIDs.Count > 0)
        {
          IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountAssetItem", m_LogType);

          if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
          {
            // The IDs are written into the SQL as integers: [4, 7, 9] gives "... IN (4,7,9)".
            // Because IN tests membership, an asset item is counted once even if its media item ID
            // is listed twice.
            query = "SELECT Count(0) FROM AssetItem WHERE MediaItemID IN (" + string.Join(",", _mediaItemIDs) + ")";

            // The code from Scalar is stored before the value is read, so a failed query returns
            // its own code with a null count.
            rc.ReturnCode = IPRemoteDB.Scalar(ref objectScalar, query);
            if (rc == ReturnCode.OK && objectScalar != null && objectScalar != DBNull.Value && objectScalar is int)//we can't have count not int
            {
              rc.ReturnValue = (int)objectScalar;
            }
          }
        }
      }
      catch (Exception err)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    public ReturnCodeGeneric<int?> GetCountAssetItem(int _mediaItemIDs, CIPRemoteConstants.LsmClipProtectedStatus? _ProtectedStatus = null)
    {
      ReturnCodeGeneric<int?> rc = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb IPRemoteDB = null;

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountAssetItem", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          string query = "SELECT Count(0) FROM AssetItem WHERE MediaItemID=@1";

          if (_ProtectedStatus.HasValue)
          {
            query += " AND protectedStatus=@2";
            rc = IPRemoteDB.Scalar<int?>(query, _mediaItemIDs, (byte)_ProtectedStatus.Value);
          }
          else
          {
            rc = IPRemoteDB.Scalar<int?>(query, _mediaItemIDs);
          }
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }

      }
      catch (Exception err)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return rc;
    }

    /// <summary>
    /// Returns storage ID, full path and file name for each listed media item that has a storage.
    /// IDs that do not exist or have a NULL StorageID are absent, so the list can be shorter than
    /// the input, and its order is whatever the server returns. Null or empty input returns NOT_OK
    /// with null without touching the database.
    /// </summary>
    public ReturnCodeGeneric<List<IDAMediaItemStorageInfo>> GetMediaItemStorageInfo(List<int> _mediaItemIDs)
    {
      ReturnCodeGeneric<List<IDAMediaItemStorageInfo>> rc = new ReturnCodeGeneric<List<IDAMediaItemStorageInfo>>(ReturnCode.NOT_OK, null);
      string query = string.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      SqlDataReader reader = null;

      try
      {
        if (_mediaItemIDs != null && _mediaItemIDs.Count > 0)
        {
          IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemStorageInfo", m_LogType);

          if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
          {
            string stringListOfmediaItemIDs = String.Join(",", _mediaItemIDs);

            // Rows with a NULL StorageID are filtered out in the SQL, so column 0 is expected to
            // hold a value below. The IDs are inlined the same way as in GetCountAssetItem.
            query = "SELECT StorageID, FullPath, FileName FROM MediaItem WHERE (StorageID IS NOT NULL) AND ID IN (" + stringListOfmediaItemIDs + ")";

            rc.ReturnCode = IPRemoteDB.Select(ref reader, query);

            if (rc == ReturnCode.OK)
            {
              IDAMediaItemStorageInfo iDAMediaItemStorageInfo;
              List<IDAMediaItemStorageInfo> listOfIDAMediaItemStorageInfo = new List<IDAMediaItemStorageInfo>();

              while (reader.Read())
              {
                iDAMediaItemStorageInfo = FactoryPrivate.Instance.CreateMediaItemStorageInfo();

                if (!reader.IsDBNull(0)) { iDAMediaItemStorageInfo.StorageID = reader.GetInt32(0); }
                // A NULL FullPath or FileName becomes an empty string, so consumers can
                // concatenate or compare without null checks. StorageID keeps whatever value the
                // factory object starts with when it is skipped.
                if (!reader.IsDBNull(1)) { iDAMediaItemStorageInfo.FullPath = reader.GetString(1); } else { iDAMediaItemStorageInfo.FullPath = string.Empty; }
                if (!reader.IsDBNull(2)) { iDAMediaItemStorageInfo.FileName = reader.GetString(2); } else { iDAMediaItemStorageInfo.FileName = string.Empty; }

                listOfIDAMediaItemStorageInfo.Add(iDAMediaItemStorageInfo);
              }
              rc.ReturnValue = listOfIDAMediaItemStorageInfo;
            }

            // Closing here and nulling the variable lets the finally block skip a second Close on
            // the same reader. If an exception is thrown before this point, the finally block does
            // the closing instead.
            if (reader != null)
            {
              reader.Close(); reader = null;
            }
          }
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Reports whether any CLIP media item of the given media has a source item. SELECT TOP 1 1
    /// yields either a single 1 or no row, so ReturnValue is simply whether the scalar came back
    /// with a value. The return code is copied from the query.
    /// </summary>
    public ReturnCodeGeneric<bool> IsTrainMediaItemFromMediaHavingSourceItem(List<int> _mediaIds)
    {
      IInfraRemoteDb rmtDB = null;
      ReturnCodeGeneric<bool> returnedValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

      try
      {
        rmtDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsTrainMediaItemHavingSourceItem", m_LogType);

        if (rmtDB.Status == InfraEnumStatus.CONNECTED)
        {
          // Media IDs are inlined: [10, 11] yields "MediaID in (10,11)", while the media item type
          // is bound as @1.
          string iTrainQuery = "SELECT TOP 1 1 FROM MediaItem WHERE MediaID in (" + string.Join(",", _mediaIds) + ") AND Type=@1 AND SourceItemID IS NOT NULL";

          ReturnCodeGeneric<int?> resultQuery = rmtDB.Scalar<int?>(iTrainQuery, CIPRemoteConstants.MediaItemType.CLIP);
          returnedValue.ReturnCode = resultQuery;
          returnedValue.ReturnValue = resultQuery.ReturnValue.HasValue;
        }
        else
        {
          returnedValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        returnedValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (rmtDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(rmtDB);
            rmtDB = null;
          }
        }
        catch (Exception)
        {
        }
      }

      return returnedValue;
    }

    /// <summary>
    /// Given an asset item ID, returns the ID, type and metadata source of the media item it points
    /// to. When no asset item matches there is no row, so the code stays OK from the select and
    /// ReturnValue stays null.
    /// </summary>
    public ReturnCodeGeneric<IDAMediaItemIdTypeMetadataSource> GetMediaItemIdTypeMetadataSourceByAssetItem(int _assetItemId)
    {
      IInfraRemoteDb rmtDB = null;
      SqlDataReader reader = null;
      ReturnCodeGeneric<IDAMediaItemIdTypeMetadataSource> returnValue = new ReturnCodeGeneric<IDAMediaItemIdTypeMetadataSource>(ReturnCode.NOT_OK, null);

      try
      {
        rmtDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTimeCodeLimits", m_LogType);

        if (rmtDB.Status == InfraEnumStatus.CONNECTED)
        {
          // The = comparison expects the inner query to return at most one MediaItemID. More than
          // one would make the server reject the statement.
          string query = "SELECT ID, Type, MetadataSource FROM MediaItem WHERE ID=(SELECT MediaItemID FROM AssetItem WHERE ID=@1)";

          returnValue.ReturnCode = rmtDB.Select(ref reader, query, _assetItemId);

          // Because of the && short-circuit, Read() is only called on a reader from a successful
          // select.
          if (returnValue.ReturnCode == ReturnCode.OK && reader.Read())
          {
            IDAMediaItemIdTypeMetadataSource rValue = DAFactory.Instance.CreateInstance<IDAMediaItemIdTypeMetadataSource>("GetMediaItemIdTypeMetadataSourceByAssetItem");
            rValue.MediaItemId = reader.GetInt32(0);

            // Enum.IsDefined keeps codes the enum does not know out of the object. A stored value
            // with no matching member leaves MediaItemType at its default rather than holding an
            // unnamed number; MetadataSource below is handled the same way.
            if (!reader.IsDBNull(1) && Enum.IsDefined(typeof(CIPRemoteConstants.MediaItemType), reader.GetValue(1)))
            {
              rValue.MediaItemType = (CIPRemoteConstants.MediaItemType)reader.GetValue(1);
            }

            if (!reader.IsDBNull(2) && Enum.IsDefined(typeof(CIPRemoteConstants.MediaMetadataSource), reader.GetValue(2)))
            {
              rValue.MetadataSource = (CIPRemoteConstants.MediaMetadataSource)reader.GetValue(2);
            }

            returnValue.ReturnValue = rValue;
          }
        }
        else
        {
          returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        // The reader and the connection are released in separate try blocks, so a failure while
        // closing the reader still lets the connection be destroyed.
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
        try
        {
          if (rmtDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(rmtDB);
            rmtDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return returnValue;
    }

    /// <summary>
    /// Collects the media item IDs behind the Clip-type asset items of the given assets. The result
    /// starts with a null list and whatever code the one-argument constructor sets. A null list, a
    /// disconnected database, a failed select or an exception keep that initial state; only a
    /// successful select sets OK, with a list that may be empty. One ID is added per matching asset
    /// item row, so a media item used by two clip items of the listed assets appears twice.
    /// </summary>
    public ReturnCodeGeneric<List<int>> GetMediaItemIDsFromAssetIDs(List<int> _AssetIDs)
    {
      ReturnCodeGeneric<List<int>> rc = new ReturnCodeGeneric<List<int>>(null);
      List<int> returnedValue = null;
      string query = string.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      SqlDataReader reader = null;
      string strAssetId = String.Empty;
      int indexer = 0;

      try
      {
        if (_AssetIDs != null)
        {
          IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemIDsFromAssetIDs", m_LogType);

          if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
          {
            // Builds the comma list by hand: the first item gets no leading comma, so [3, 8, 15]
            // becomes "3,8,15".
            foreach (int item in _AssetIDs)
            {
              strAssetId += (indexer == 0 ? "" : ",") + item.ToString();
              indexer++;
            }
            query = "SELECT AssetItem.MediaItemID FROM Asset INNER JOIN AssetItem ON Asset.ID = AssetItem.AssetID WHERE Asset.ID IN (" + strAssetId + ") AND AssetItem.Type=@1";
            ReturnCode ofReturnCode = IPRemoteDB.Select(ref reader, query, (byte)CIPRemoteConstants.AssetItemType.Clip);//as it is used by number (not ENUM)
            if (ofReturnCode == ReturnCode.OK)
            {
              returnedValue = new List<int>();

              while (reader.Read())
              {
                returnedValue.Add(reader.GetInt32(0));
              }

              rc.ReturnCode = ReturnCode.OK;
              rc.ReturnValue = returnedValue;
            }

            if (reader != null)
            {
              reader.Close(); reader = null;
            }
          }
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Works like GetMediaItemIDsFromAssetIDs, but the IDs are asset item IDs matched directly on
    /// AssetItem.ID without joining Asset. An asset item that is not of Clip type contributes
    /// nothing, and the initial state is kept on the same paths.
    /// </summary>
    public ReturnCodeGeneric<List<int>> GetMediaItemIDsFromAssetItemIDs(List<int> _AssetItemIDs)
    {
      ReturnCodeGeneric<List<int>> rc = new ReturnCodeGeneric<List<int>>(null);
      List<int> returnedValue = null;
      string query = string.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      SqlDataReader reader = null;
      string strAssetIds = String.Empty;
      int indexer = 0;

      try
      {
        if (_AssetItemIDs != null)
        {
          IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemIDsFromAssetItemIDs", m_LogType);

          if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
          {
            // Same hand-built list: [21] gives "21" and [21, 22] gives "21,22".
            foreach (int item in _AssetItemIDs)
            {
              strAssetIds += (indexer == 0 ? "" : ",") + item.ToString();
              indexer++;
            }
            query = "SELECT MediaItemID FROM AssetItem WHERE ID IN (" + strAssetIds + ") AND Type=@1";
            ReturnCode ofReturnCode = IPRemoteDB.Select(ref reader, query, (byte)CIPRemoteConstants.AssetItemType.Clip);//as it used by number (not ENUM)
            if (ofReturnCode == ReturnCode.OK)
            {
              returnedValue = new List<int>();

              while (reader.Read())
              {
                returnedValue.Add(reader.GetInt32(0));
              }

              rc.ReturnCode = ReturnCode.OK;
              rc.ReturnValue = returnedValue;
            }

            if (reader != null)
            {
              reader.Close(); reader = null;
            }
          }
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// List form of GetMediaItemIdTypeMetadataSourceByAssetItem for a whole asset. The media items
    /// are filtered with IN on a subquery rather than joined, so each media item appears once even
    /// when several asset items of the asset point at it. An asset with no items gives OK with an
    /// empty list.
    /// </summary>
    public ReturnCodeGeneric<List<IDAMediaItemIdTypeMetadataSource>> GetMediaItemIdTypeMetadataSourceByAsset(int _assetId)
    {
      IInfraRemoteDb rmtDB = null;
      SqlDataReader reader = null;
      ReturnCodeGeneric<List<IDAMediaItemIdTypeMetadataSource>> returnValue = new ReturnCodeGeneric<List<IDAMediaItemIdTypeMetadataSource>>(ReturnCode.NOT_OK, null);

      try
      {
        rmtDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemIdTypeMetadataSourceByAsset", m_LogType);

        if (rmtDB.Status == InfraEnumStatus.CONNECTED)
        {
          string query = "SELECT ID, Type, MetadataSource FROM MediaItem WHERE ID in (SELECT MediaItemID FROM AssetItem WHERE AssetID=@1)";

          returnValue.ReturnCode = rmtDB.Select(ref reader, query, _assetId);

          if (returnValue.ReturnCode == ReturnCode.OK)
          {
            List<IDAMediaItemIdTypeMetadataSource> rValue = new List<IDAMediaItemIdTypeMetadataSource>();
            while (reader.Read())
            {
              // Each row gets its own instance from DAFactory. The same Enum.IsDefined guards as
              // the single-item version apply per row, so one unknown code only leaves that row's
              // property at its default.
              IDAMediaItemIdTypeMetadataSource value = DAFactory.Instance.CreateInstance<IDAMediaItemIdTypeMetadataSource>("GetMediaItemIdTypeMetadataSourceByAssetItem");
              value.MediaItemId = reader.GetInt32(0);

              if (!reader.IsDBNull(1) && Enum.IsDefined(typeof(CIPRemoteConstants.MediaItemType), reader.GetValue(1)))
              {
                value.MediaItemType = (CIPRemoteConstants.MediaItemType)reader.GetValue(1);
              }

              if (!reader.IsDBNull(2) && Enum.IsDefined(typeof(CIPRemoteConstants.MediaMetadataSource), reader.GetValue(2)))
              {
                value.MetadataSource = (CIPRemoteConstants.MediaMetadataSource)reader.GetValue(2);
              }
              rValue.Add(value);
            }

            returnValue.ReturnValue = rValue;
          }
        }
        else
        {
          returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
        try
        {
          if (rmtDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(rmtDB);
            rmtDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return returnValue;
    }
    
    /// <summary>
    /// Lists ID and FullPath of clip masters that have no source item, are used by at least one
    /// Clip asset item and are not used as master by any asset item. The query runs through
    /// IDAPrivateMediaItem.SelectFromDB, so no remote database is created here. The result starts
    /// as NOT_OK with an empty list, which is returned if the factory gives null or an exception
    /// occurs before SelectFromDB returns.
    /// </summary>
    public ReturnCodeGeneric<List<IDAMediaItem>> GetCheckFileClipMaster()
    {
      string query = String.Empty;
      IDAPrivateMediaItem myMI = null;
      ReturnCodeGeneric<List<IDAMediaItem>> rValue = new ReturnCodeGeneric<List<IDAMediaItem>>(ReturnCode.NOT_OK, new List<IDAMediaItem>());

      try
      {
        query = "SELECT ID, FullPath FROM MediaItem WHERE " +
                            "MediaItem.Type=3 " + //type ClipMaster
                            "AND SourceItemID is null " +
                            "AND EXISTS (SELECT 0  FROM AssetItem " +
                            " WHERE AssetItem.MediaItemID=MediaItem.ID " +
                            " AND Type=2) " + //Asset type Clip
                            "AND NOT EXISTS (SELECT 0 FROM AssetItem " +
                            " WHERE AssetItem.MediaItemID=MediaItem.ID " +
                            " AND IsMaster=2)"; //IsMaster true

        myMI = FactoryPrivate.Instance.CreateMediaItem();
        if (myMI != null)
        {
          // Every filter is a literal in the SQL, so the argument array is empty.
          rValue = myMI.SelectFromDB(query, new object[0], false);
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        // The helper is destroyed in finally, so it is released even when SelectFromDB throws.
        if (myMI != null)
        {
          DAFactory.Instance.Destroy(myMI);
        }
      }

      return rValue;
    }

    /// <summary>
    /// Shortcut for matching the given source item itself rather than every source item of its
    /// source.
    /// </summary>
    public ReturnCodeGeneric<int?> GetOnlineMediaIDFromSourceItemID(IDADBTransaction _transaction, int _sourceItemID)
    {
      return this.GetOnlineMediaIDFromSourceItemID(_transaction, _sourceItemID, false);
    }

    /// <summary>
    /// Returns the MediaID of an online media item with LsmID 0 tied to the given source item,
    /// inside the caller's transaction. The connection belongs to the transaction, so it is neither
    /// created nor destroyed here. The transaction must be a PrivateDBTransaction, otherwise the
    /// cast throws InvalidCastException, which the catch turns into NOT_OK.
    /// </summary>
    public ReturnCodeGeneric<int?> GetOnlineMediaIDFromSourceItemID(IDADBTransaction _transaction, int _sourceItemID, bool _goThroughSourceID)
    {
      string query = String.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      ReturnCodeGeneric<int?> rc = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      object objectScalar = null;

      try
      {
        IPRemoteDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          query = "SELECT TOP 1 MediaID FROM MediaItem WHERE Online = @1 AND LsmID = 0 ";
          if (_goThroughSourceID)
          {
            // Widening through SourceID: if source item 12 has SourceID 5 and items 12, 13 and 14
            // all carry SourceID 5, media items linked to any of the three match, and TOP 1 takes
            // one of them.
            query += "AND SourceItemID IN (SELECT ID FROM SourceItem SI1 WHERE SourceID=(SELECT SourceID FROM SourceItem WHERE ID=@2))";
          }
          else
          {
            query += "AND SourceItemID=@2";
          }
          rc.ReturnCode = IPRemoteDB.Scalar(ref objectScalar, query, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, _sourceItemID);
          // A missing row leaves the code from Scalar with a null value, so OK with null means no
          // online media was found.
          if (rc == ReturnCode.OK && objectScalar != null && objectScalar != DBNull.Value && objectScalar is int)
          {
            rc.ReturnValue = (int)objectScalar;
          }
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }

      return rc;
    }

    /// <summary>
    /// Re-points the MediaID of every media item fed by the TREAT_STREAM source item with this LSM
    /// serial number and camera index. The new MediaID is that of the online CLIP media item on the
    /// same serial number and camera, and the camera letter comes from the source item's Num
    /// through MulticamUtilities.GetCameraName. LsmSerialNum and Num must both have values: .Value
    /// on an empty nullable throws InvalidOperationException, which ends as NOT_OK.
    /// </summary>
    public ReturnCode UpdateStreamStatus(IDASourceItem _SourceItem, bool _Online, CIPRemoteConstants.SourceItemWarning _Warning)
    {
      string query = String.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      ReturnCode ofReturnCode = ReturnCode.NOT_OK;

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateStreamStatus", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {

          // The inner SELECT in SET must return at most one row, otherwise the server rejects the
          // statement. If it returns none, MediaID is set to NULL on every matched row.
          query = "UPDATE MediaItem set MediaID=(SELECT MediaID FROM MediaItem WHERE Online=@1 AND Type=@2 AND LsmSerialNum=@3 AND Camera=@4) WHERE SourceItemID IN (SELECT ID FROM SourceItem WHERE Type=@5 AND LsmSerialNum=@6 AND Num=@7)";

          ofReturnCode = IPRemoteDB.Update(query,
            CIPRemoteConstants.OnlineStatus.ONLINE,
            CIPRemoteConstants.MediaItemType.CLIP,
            _SourceItem.LsmSerialNum.Value,
            MulticamUtilities.GetCameraName(_SourceItem.Num.Value).ToString(),
            CIPRemoteConstants.SourceItemType.TREAT_STREAM,
            _SourceItem.LsmSerialNum.Value,
            _SourceItem.Num.Value
              );
        }
        else
        {
          ofReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        ofReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return ofReturnCode;
    }

    /// <summary>
    /// Sets the online status of every media item whose directory belongs to the given storage. The
    /// storage is found through Directory rather than MediaItem.StorageID, so items with a NULL
    /// DirectoryID are not touched.
    /// </summary>
    public ReturnCode SetOnlineStatusByStorageID(int _storageID, CIPRemoteConstants.OnlineStatus _online)
    {
      string query = String.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      ReturnCode ofReturnCode = ReturnCode.NOT_OK;

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetOnlineStatusByStorageID", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // Placeholders are bound by argument position, not by where they appear in the SQL: @1
          // is the storage ID and @2 the status, matching the order in the Update call.
          query = "UPDATE MediaItem SET Online=@2 WHERE DirectoryID IN (SELECT ID FROM Directory WHERE StorageID = @1)";
          ofReturnCode = IPRemoteDB.Update(query, _storageID, (byte)_online);
        }
        else
        {
          ofReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        ofReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return ofReturnCode;
    }

    /// <summary>
    /// Compare-and-set on online status: only rows of the given serial number, LSM ID, camera and
    /// type whose status is currently _oldOnline move to _newOnline. A second identical call
    /// therefore changes nothing. A disconnected database or an exception falls through to NOT_OK.
    /// </summary>
    public ReturnCode SetOnlineStatus(uint _lsmSerialNum, short _lsmID, char _camera, CIPRemoteConstants.OnlineStatus _oldOnline, CIPRemoteConstants.MediaItemType _type, CIPRemoteConstants.OnlineStatus _newOnline)
    {
      IInfraRemoteDb IPRemoteDB = null;
      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetOnlineStatus", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // @5 appears first in the SQL but is bound to the fifth argument, _newOnline, while @4
          // and @6 come from the fourth and sixth arguments. Keep the argument list in this order
          // when editing the text.
          string query = "UPDATE MediaItem SET Online=@5 WHERE LsmSerialNum=@1 AND LsmID=@2 AND Camera=@3 AND Online=@4 AND Type=@6";
          // Returning from inside try still runs the finally block, so the connection is destroyed
          // after Update has completed.
          return IPRemoteDB.Update(query,
            _lsmSerialNum,
            _lsmID,
            _camera.ToString(),
            _oldOnline,
            _newOnline,
            _type
            );
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    /// Sets the online status of the media items of one type linked to a source item. A source item
    /// ID of zero or less is rejected before any connection is made and returns NOT_OK. The generic
    /// result from Update is held in rc and converted to a plain ReturnCode on return, so its value
    /// is dropped.
    /// </summary>
    public ReturnCode UpdateMediaItemOnlineStatusFromSourceItemID(
      int _SourceItemID, CIPRemoteConstants.OnlineStatus _OnlineStatus, CIPRemoteConstants.MediaItemType _Type)
    {
      ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      IInfraRemoteDb IPRemoteDB = null;
      string query = string.Empty;

      try
      {
        if (_SourceItemID > 0)
        {
          IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMediaItemStatusFromSourceItemID", m_LogType);

          if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
          {
            // Type is bracketed in the SQL text, and the two enums are passed without a byte cast.
            query = "UPDATE MediaItem SET Online = @1 WHERE [Type] = @2 AND SourceItemID = @3";

            rc = IPRemoteDB.Update(query, _OnlineStatus, _Type, _SourceItemID);
          }
          else
          {
            rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
      }
      catch (Exception err)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Marks one media item as deleted and file-not-found and writes NULL into its DirectoryID and
    /// StorageID. Queries here that select by directory or storage no longer reach it. The row
    /// itself stays until Delete() purges it, and Delete only purges rows that no asset item points
    /// at.
    /// </summary>
    public ReturnCodeGeneric<int> SetToBeDeleted(int _mediaItemID)
    {
      string query = String.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetOnlineStatusByStorageID", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // The two nulls are bound to @3 and @4. The status values are sent as int.
          query = "UPDATE MediaItem SET Status=@1, Online=@2, DirectoryID=@3, StorageID=@4 WHERE ID=@5";
          rc = IPRemoteDB.Update(query,
            (int)CIPRemoteConstants.SQLStatus.DELETE,
            (int)CIPRemoteConstants.OnlineStatus.FILE_NOT_FOUND,
            null, null, _mediaItemID);
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Batch form for one directory: every media item in it is marked deleted and file-not-found
    /// and loses its DirectoryID, but unlike SetToBeDeleted it keeps its StorageID.
    /// </summary>
    public ReturnCode SetToBeDeletedByDirectoryID(int _directoryID)
    {
      string query = String.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      ReturnCode ofReturnCode = ReturnCode.NOT_OK;

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetToBeDeleted", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          query = "Update MediaItem set Online = @1, Status = @2, DirectoryID = NULL where DirectoryID = @3";
          ofReturnCode = IPRemoteDB.Update(query, (int)CIPRemoteConstants.OnlineStatus.FILE_NOT_FOUND, (int)CIPRemoteConstants.SQLStatus.DELETE, _directoryID);
        }
        else
        {
          ofReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        ofReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return ofReturnCode;
    }

    /// <summary>
    /// Purges media items already marked deleted, and the order of the four statements matters.
    /// First the Clip asset items of such media items are marked deleted, then the TargetHistoryJob
    /// and MediaItemHistory rows of purgeable media items are removed, and only then the MediaItem
    /// rows. Because all three removals share one filter, no history row is left for a removed
    /// item. A media item is purgeable only when no AssetItem row references it, whatever that
    /// asset item's status, so marking asset items in the first step does not by itself make their
    /// media items purgeable.
    /// </summary>
    public ReturnCode Delete()
    {
      IInfraRemoteDb IPRemoteDB = null;

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Delete", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // Status>=@1 treats DELETE and any higher status value as deleted. Only the last
          // statement's return code reaches the caller.
          IPRemoteDB.Update("update AssetItem SET Status=@1 WHERE Type=@2 AND MediaItemID in (select ID FROM MediaItem WHERE Status>=@1)", (byte)CIPRemoteConstants.SQLStatus.DELETE, (byte)CIPRemoteConstants.AssetItemType.Clip);
          // ElementType=@2 limits the removal to jobs whose element is a media item; @2 is the
          // second argument.
          IPRemoteDB.Delete("DELETE FROM TargetHistoryJob WHERE ElementType=@2 AND ElementID IN (SELECT ID FROM MediaItem WHERE Status>=@1 AND NOT EXISTS(SELECT 0 FROM AssetItem WHERE MediaItemID=MediaItem.ID))", (byte)CIPRemoteConstants.SQLStatus.DELETE, (byte)CIPRemoteConstants.RemoteType.DB__MEDIA_ITEM_);
          IPRemoteDB.Delete("DELETE FROM MediaItemHistory WHERE MediaItemID IN (SELECT ID FROM MediaItem WHERE Status>=@1 AND NOT EXISTS(SELECT 0 FROM AssetItem WHERE MediaItemID=MediaItem.ID))", (byte)CIPRemoteConstants.SQLStatus.DELETE);
          return IPRemoteDB.Delete("DELETE FROM MediaItem WHERE Status>=@1 AND NOT EXISTS(SELECT 0 FROM AssetItem WHERE MediaItemID=MediaItem.ID)", (byte)CIPRemoteConstants.SQLStatus.DELETE);
        }
        else
        {
          return ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        return ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
    }

    /// <summary>
    /// Builds the queue of media items on one storage whose XML file needs updating after new data
    /// or metadata. A candidate needs a MediaItemHistory row with status Cicm_NEW_DATA or
    /// NEW_METADATA older than ten seconds. Its media item must be online, not deleted, on this
    /// storage and have retries left or never have been tried. It must also have no Cicm_ADD
    /// history row in those statuses, which is exactly the set GetReadXmlFileOnDiskInfo takes. At
    /// most 50 items are chosen, by oldest pending history.
    /// </summary>
    public ReturnCodeGeneric<List<IDAUpdateXmlFileInfo>> GetUpdateXmlFileInfo(int _storageID)
    {
      ReturnCodeGeneric<List<IDAUpdateXmlFileInfo>> rc = new ReturnCodeGeneric<List<IDAUpdateXmlFileInfo>>(ReturnCode.NOT_OK, null);
      string query = String.Empty;
      IInfraRemoteDb rmtDB = null;
      SqlDataReader reader = null;

      try
      {
        rmtDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUpdateXmlFileInfo", m_LogType);

        if (rmtDB.Status == InfraEnumStatus.CONNECTED)
        {
          // DateDiff counts seconds, so a history row written 8 seconds ago is skipped and one
          // written 11 seconds ago qualifies. The retry test reads columns the
          // UpdateXmlUpdateStatus overloads write: RetryLeft 2 with a last try qualifies,
          // RetryLeft 0 with a last try does not, and a NULL last try always qualifies.
          query = "SELECT ID, XMLUpdateRetryLeft, XMLUpdateLastTry FROM MediaItem WHERE ID IN ( "
            + "SELECT top(50) mih1.MediaItemID from MediaItemHistory mih1 "
            + "WHERE (mih1.Status=@1 OR mih1.Status=@2) "
            + "AND DateDiff(ss, mih1.OperationDate, GetDate()) > 10  "
            + "AND EXISTS( "
              + "SELECT 0 FROM MediaItem, Storage WHERE "
              + " mih1.MediaItemID=MediaItem.ID "
              + " AND StorageID=Storage.ID "
              + "AND Online=@6 "
              + "AND Status < @5 "
              + "AND StorageID=@4 "
              + "AND (XMLUpdateRetryLeft>0 OR XMLUpdateLastTry IS NULL) "
             + " ) "
             + "AND NOT EXISTS(SELECT 0 FROM MediaItemHistory mih2 WHERE mih2.MediaItemID=mih1.MediaItemID AND operation=@3 AND (mih2.status=@1 OR mih2.status=@2) ) "
            + " Group by mih1.MediaItemID order by Min (mih1.OperationDate)) ";

          // Placeholder map by position: @1 and @2 are the two clip statuses, @3 the Cicm_ADD
          // operation, @4 the storage, @5 the DELETE status used in Status < @5, and @6 ONLINE.
          rc.ReturnCode = rmtDB.Select(ref reader, query,
            (byte)CIPRemoteConstants.LsmClipStatus.Cicm_NEW_DATA,
            (byte)CIPRemoteConstants.LsmClipStatus.NEW_METADATA,
            (byte)CIPRemoteConstants.LsmClipOperation.Cicm_ADD,
            _storageID,
            (byte)CIPRemoteConstants.SQLStatus.DELETE,
            (byte)CIPRemoteConstants.OnlineStatus.ONLINE);

          if (rc == ReturnCode.OK)
          {
            IDAUpdateXmlFileInfo iDAUpdateXmlFileInfo;
            List<IDAUpdateXmlFileInfo> listOfFileInfo = new List<IDAUpdateXmlFileInfo>();

            while (reader.Read())
            {
              iDAUpdateXmlFileInfo = FactoryPrivate.Instance.CreateIDAUpdateXmlFileInfo();

              if (!reader.IsDBNull(0)) { iDAUpdateXmlFileInfo.MediaItemID = reader.GetInt32(0); }
              // XMLUpdateRetryLeft is read with GetByte, so the column must hold a one-byte
              // integer or the call throws and the catch returns NOT_OK.
              if (!reader.IsDBNull(1)) { iDAUpdateXmlFileInfo.RetryLeft = reader.GetByte(1); }
              if (!reader.IsDBNull(2)) { iDAUpdateXmlFileInfo.LastTry = reader.GetDateTime(2); }

              listOfFileInfo.Add(iDAUpdateXmlFileInfo);
            }
            rc.ReturnValue = listOfFileInfo;
          }

          if (reader != null)
          {
            reader.Close(); reader = null;
          }
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
          if (rmtDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(rmtDB);
            rmtDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Records an XML import outcome without an error code. It clears all XMLUpdate tracking
    /// columns, marks the metadata as coming from SEAMLESS_SAN_FILE and stores the remaining import
    /// retries. With XMLUpdateLastTry and XMLUpdateRetryLeft back to NULL, GetUpdateXmlFileInfo
    /// treats the item as never tried.
    /// </summary>
    public ReturnCodeGeneric<int> UpdateXmlImportStatus(int _mediaItemID, int _retryLeft)
    {
      string query = String.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateStreamStatus", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          query = "UPDATE MediaItem SET XMLUpdateErrorCode=NULL, XMLUpdateErrorCodeArg=NULL, XMLUpdateRetryLeft=NULL, XMLUpdateLastTry=NULL, MetadataSource=@2, XMLImportRetryLeft=@3 WHERE ID=@1";

          rc = IPRemoteDB.Update(query, _mediaItemID, (byte)CIPRemoteConstants.MediaMetadataSource.SEAMLESS_SAN_FILE, _retryLeft);
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    public ReturnCodeGeneric<int> UpdateXmlImportStatus(int _mediaItemID, int _errorCode, int _retryLeft)
    {
      string query = String.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateStreamStatus", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          query = "UPDATE MediaItem SET ErrorCode=@2, XMLUpdateErrorCode=NULL, XMLUpdateErrorCodeArg=NULL, XMLUpdateRetryLeft=NULL, XMLUpdateLastTry=NULL, ImportStatus=@3, MetadataSource=@4, XMLImportRetryLeft=@5 WHERE ID=@1";

          rc = IPRemoteDB.Update(query, _mediaItemID, _errorCode, (byte)CIPRemoteConstants.LsmClipStatus.NONE, (byte)CIPRemoteConstants.MediaMetadataSource.SEAMLESS_SAN_FILE, _retryLeft);
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Records a failed XML update attempt: stores the error code and its argument, stamps
    /// XMLUpdateLastTry and sets how many retries remain. These two columns drive the queue
    /// readers. Storing 0 with a last-try time drops the item from GetUpdateXmlFileInfo, and a
    /// non-NULL last try moves it ahead of never-tried items in GetReadXmlFileOnDiskInfo.
    /// </summary>
    public ReturnCodeGeneric<int> UpdateXmlUpdateStatus(int _mediaItemID, int _errorCode, string _errorCodeArg, int XMLUpdateRetryLeft)
    {
      string query = String.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateStreamStatus", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // GetDate() stamps the time from the database server's clock, not the caller's.
          query = "UPDATE MediaItem SET XMLUpdateErrorCode=@2, XMLUpdateErrorCodeArg=@3, XMLUpdateLastTry=GetDate(), XMLUpdateRetryLeft=@4 WHERE ID=@1";

          rc = IPRemoteDB.Update(query, _mediaItemID, _errorCode, _errorCodeArg, XMLUpdateRetryLeft);
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Records a finished XML update. It stores the error code and argument, clears both retry
    /// columns and stamps XMLLastUpdate. It also sets MetadataSource to SEAMLESS_SAN_FILE and
    /// ImportStatus to Cicm_DATA. With the retry columns back to NULL, the XML queue filters read
    /// the item as never tried.
    /// </summary>
    public ReturnCodeGeneric<int> UpdateXmlUpdateStatus(int _mediaItemID, int _errorCode, string _errorCodeArg)
    {
      string query = String.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateStreamStatus", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          query = "UPDATE MediaItem SET XMLUpdateErrorCode=@2, XMLUpdateErrorCodeArg=@3, XMLUpdateRetryLeft=NULL, XMLUpdateLastTry=NULL, XMLLastUpdate=GetDate(), MetadataSource=@4, ImportStatus=@5 WHERE ID=@1";
          rc = IPRemoteDB.Update(query, _mediaItemID, _errorCode, _errorCodeArg, (byte)CIPRemoteConstants.MediaMetadataSource.SEAMLESS_SAN_FILE, (byte)CIPRemoteConstants.LsmClipStatus.Cicm_DATA);
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    public ReturnCodeGeneric<int> UpdateXmlUpdateStatus(int _mediaItemID, bool _doNotModifyErrorCode)
    {
      string query = String.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateStreamStatus", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          if (_doNotModifyErrorCode)
          {
            query = "UPDATE MediaItem SET XMLUpdateErrorCode=NULL, XMLUpdateErrorCodeArg=NULL, XMLUpdateRetryLeft=NULL, XMLUpdateLastTry=NULL, XMLLastUpdate=GetDate(), XMLImportRetryLeft=NULL WHERE ID=@1";
          }
          else
          {
            query = "UPDATE MediaItem SET ErrorCode=NULL, XMLUpdateErrorCode=NULL, XMLUpdateErrorCodeArg=NULL, XMLUpdateRetryLeft=NULL, XMLUpdateLastTry=NULL, XMLLastUpdate=GetDate(), XMLImportRetryLeft=NULL WHERE ID=@1";
          }
          rc = IPRemoteDB.Update(query, _mediaItemID);
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Returns the FullPath of a media item with this name, directory and metadata source. No
    /// match, a NULL path or a non-string value all leave OK with a null path, so callers must
    /// check the value as well as the code.
    /// </summary>
    public ReturnCodeGeneric<string> GetFullPathFromFile(string _nameWithoutExtention, int _directoryID, CIPRemoteConstants.MediaMetadataSource _metadatasource)
    {
      string query = String.Empty;
      IInfraRemoteDb rmtDB = null;
      ReturnCodeGeneric<string> rc = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
      object objectScalar = null;

      try
      {
        rmtDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFullPathFromFile", m_LogType);

        if (rmtDB.Status == InfraEnumStatus.CONNECTED)
        {
          string selectQuery = "SELECT TOP 1 FullPath FROM MediaItem WHERE Name = @1 AND DirectoryID = @2 AND MetadataSource = @3";

          rc.ReturnCode = rmtDB.Scalar(ref objectScalar, selectQuery, _nameWithoutExtention, _directoryID, _metadatasource);

          if (rc == ReturnCode.OK &&
            objectScalar != null && objectScalar != DBNull.Value && objectScalar is string)
          {
            rc.ReturnValue = (string)objectScalar;
          }
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (rmtDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(rmtDB);
            rmtDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Finds online media items at a path on one storage whose recorded creation time is unknown or
    /// equals either of the two given times. Passing the time in both UTC and local form lets a row
    /// match whichever form it was stored in.
    /// </summary>
    public ReturnCodeGeneric<List<IDAMediaItem>> GetMediaItemFromPathStorageAndCreateTime(string _fullPath, int _storageID, CIPRemoteConstants.OnlineStatus _online, DateTime _dateTimUtc, DateTime _dateTime)
    {
      ReturnCodeGeneric<List<IDAMediaItem>> rc = new ReturnCodeGeneric<List<IDAMediaItem>>(ReturnCode.NOT_OK, null);
      string query = String.Empty;
      IDAPrivateMediaItem myMI = null;

      try
      {
        myMI = FactoryPrivate.Instance.CreateMediaItem();

        // No connection is created here; the query and its arguments go to the media item helper's
        // SelectFromDB, whose result replaces rc whole.
        query = "SELECT * FROM MediaItem WHERE FullPath=@1 AND StorageID=@2 AND Online=@3 AND (FileCreationDate IS NULL OR FileCreationDate=@4 OR FileCreationDate=@5)";

        rc = myMI.SelectFromDB(query, new object[] { _fullPath, _storageID, (byte)_online, _dateTimUtc, _dateTime }, false);
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (myMI != null)
            InfraFactoryDataAccess.Instance.Destroy(myMI);
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return rc;
    }

    /// <summary>
    /// Exact-match lookup by path, storage, online status, SQL status and type, with the enums cast
    /// to byte before binding. The result starts as NOT_OK with null and is replaced whole by
    /// SelectFromDB.
    /// </summary>
    public ReturnCodeGeneric<List<IDAMediaItem>> GetMediaItemFromPathStorageStatus(string _fullPath, int _storageID, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SQLStatus _status, CIPRemoteConstants.MediaItemType _type)
    {
      ReturnCodeGeneric<List<IDAMediaItem>> rc = new ReturnCodeGeneric<List<IDAMediaItem>>(ReturnCode.NOT_OK, null);
      string query = String.Empty;
      IDAPrivateMediaItem myMI = null;

      try
      {
        myMI = FactoryPrivate.Instance.CreateMediaItem();

        query = "SELECT * FROM MediaItem WHERE FullPath=@1 AND StorageID=@2 AND Online=@3 AND Status=@4 AND Type=@5";
        rc = myMI.SelectFromDB(query, new object[] { _fullPath, _storageID, (byte)_online, (byte)_status, (byte)_type }, false);
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (myMI != null)
            InfraFactoryDataAccess.Instance.Destroy(myMI);
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return rc;
    }

    /// <summary>
    /// Replaces _oldPath with _newPath in the stored paths of media items whose directory's Left
    /// and Right both lie within the given range. With a range of 2 to 11, a directory numbered 4
    /// to 9 is included and one numbered 10 to 12 is not.
    /// </summary>
    public ReturnCode UpdatePath(string _oldPath, string _newPath, int _left, int _right)
    {
      string query = String.Empty;
      IInfraRemoteDb rmtDB = null;
      ReturnCode rc = ReturnCode.NOT_OK;

      try
      {
        rmtDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdatePath", m_LogType);

        if (rmtDB.Status == InfraEnumStatus.CONNECTED)
        {
          // REPLACE substitutes every occurrence of @1 in FullPath, not only a leading one:
          // replacing "\clips" with "\old" turns "\\s\v\clips\a\clips\b.mxf" into
          // "\\s\v\old\a\old\b.mxf".
          query = "UPDATE MediaItem SET FullPath=REPLACE(FullPath, @1, @2) WHERE DirectoryID IN(SELECT ID FROM Directory WHERE  [Left]>=@3 AND [Right]<=@4)";
          rc = rmtDB.Update(query, _oldPath, _newPath, _left, _right);
        }
        else
        {
          rc = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        rc = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (rmtDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(rmtDB);
            rmtDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Looks up media items by online status, SQL status and full path. The helper is created
    /// before the guard, so it is destroyed in finally even when no query runs.
    /// </summary>
    public ReturnCodeGeneric<List<IDAMediaItem>> GetMediaItemFromPathOnlineStatus(CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SQLStatus _status, params string[] _fullPaths)
    {
      ReturnCodeGeneric<List<IDAMediaItem>> rc = new ReturnCodeGeneric<List<IDAMediaItem>>(ReturnCode.NOT_OK, null);
      string query = String.Empty;
      IDAPrivateMediaItem myMI = null;

      try
      {
        myMI = FactoryPrivate.Instance.CreateMediaItem();

        // A null or empty path array returns NOT_OK with null without running a query.
        if (_fullPaths != null && _fullPaths.Length > 0)
        {
          query = "SELECT * FROM MediaItem WHERE Online=@1 AND Status=@2 AND FullPath IN (@3)";

          rc = myMI.SelectFromDB(query, new object[] { (byte)_online, (byte)_status, string.Join(",", _fullPaths) }, false);
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (myMI != null)
            InfraFactoryDataAccess.Instance.Destroy(myMI);
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Applies the same creation-time rule as GetMediaItemFromPathStorageAndCreateTime, but across
    /// all storages and with status and type filters instead of a storage ID.
    /// </summary>
    public ReturnCodeGeneric<List<IDAMediaItem>> GetMediaItemFromPathOnlineStatusTypeCreateTime(
      string _fullPath, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SQLStatus _status, CIPRemoteConstants.MediaItemType _type,
      DateTime _dateTimUtc, DateTime _dateTime)
    {
      ReturnCodeGeneric<List<IDAMediaItem>> rc = new ReturnCodeGeneric<List<IDAMediaItem>>(ReturnCode.NOT_OK, null);
      string query = String.Empty;
      IDAPrivateMediaItem myMI = null;

      try
      {
        myMI = FactoryPrivate.Instance.CreateMediaItem();

        query = "SELECT * FROM MediaItem WHERE FullPath=@1 AND Online=@2 AND Status=@3 AND Type=@4 AND (FileCreationDate IS NULL OR FileCreationDate=@5 OR FileCreationDate=@6 )";

        rc = myMI.SelectFromDB(query, new object[] { _fullPath, (byte)_online, (byte)_status, (byte)_type, _dateTimUtc, _dateTime }, false);
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (myMI != null)
            InfraFactoryDataAccess.Instance.Destroy(myMI);
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    public ReturnCodeGeneric<List<IDAMediaItem>> GetMediaItemFromDifferentPathOnlineStatusType(
      string _name, int _directoryID, string _fullPath, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SQLStatus _status, CIPRemoteConstants.MediaItemType _type)
    {
      ReturnCodeGeneric<List<IDAMediaItem>> rc = new ReturnCodeGeneric<List<IDAMediaItem>>(ReturnCode.NOT_OK, null);
      string query = String.Empty;
      IDAPrivateMediaItem myMI = null;

      try
      {
        myMI = FactoryPrivate.Instance.CreateMediaItem();

        query = "SELECT * FROM MediaItem WHERE Name=@1 AND DirectoryID=@2 AND FullPath<>@3 AND Online=@4 AND Status=@5 AND Type=@6";

        rc = myMI.SelectFromDB(query, new object[] { _name, _directoryID, _fullPath, (byte)_online, (byte)_status, (byte)_type }, false);
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (myMI != null)
            InfraFactoryDataAccess.Instance.Destroy(myMI);
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Marks every media item in the storage's directories ONLINE inside the caller's transaction,
    /// so commit or rollback stays with the caller. The transaction must be a PrivateDBTransaction
    /// for the cast to succeed.
    /// </summary>
    public ReturnCodeGeneric<int> SetAllMediaItemOnline(IDADBTransaction dbTransaction, int _storageId)
    {
      ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        string query = "UPDATE MediaItem SET Online=@2 WHERE DirectoryID IN (SELECT ID FROM Directory WHERE StorageID = @1)";
        ReturnCodeGeneric<int> result = ((PrivateDBTransaction)dbTransaction).IPRemoteDB.Update(query, _storageId, CIPRemoteConstants.OnlineStatus.ONLINE);

        // A null result from Update keeps the initial NOT_OK with 0.
        if (result != null)
        {
          rc = result;
        }

        // Any non-OK result has its value forced to 0, so a failed update never reports a row
        // count.
        if (rc != ReturnCode.OK)
        {
          rc.ReturnValue = 0;
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        rc.ReturnCode = ReturnCode.NOT_OK;
      }

      return rc;
    }

    public ReturnCodeGeneric<int> UpdatePath(IDADBTransaction dbTransaction, string _oldPath, string _newPath, int _StorageID)
    {
      ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        string query = "UPDATE MediaItem SET FullPath = REPLACE(FullPath,@2,@3) WHERE DirectoryID IN (SELECT ID FROM Directory WHERE StorageID = @1)";
        ReturnCodeGeneric<int> result = ((PrivateDBTransaction)dbTransaction).IPRemoteDB.Update(query, _StorageID, _oldPath, _newPath);

        if (result != null)
        {
          rc = result;
        }

        if (rc != ReturnCode.OK)
        {
          rc.ReturnValue = 0;
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        rc.ReturnCode = ReturnCode.NOT_OK;
      }

      return rc;
    }

    /// <summary>
    /// Picks up to 10 media items on one storage that have a Cicm_ADD history row in status
    /// Cicm_NEW_DATA or NEW_METADATA, the set GetUpdateXmlFileInfo leaves out. There is no online,
    /// status, retry or delay filter here, so an item with no retries left is still returned with
    /// its RetryLeft.
    /// </summary>
    public ReturnCodeGeneric<List<IDAReadXmlFileOnDiskInfo>> GetReadXmlFileOnDiskInfo(int _storageID)
    {
      ReturnCodeGeneric<List<IDAReadXmlFileOnDiskInfo>> rc = new ReturnCodeGeneric<List<IDAReadXmlFileOnDiskInfo>>(ReturnCode.NOT_OK, null);
      string query = String.Empty;
      IInfraRemoteDb rmtDB = null;
      SqlDataReader reader = null;

      try
      {
        rmtDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUpdateXmlFileInfo", m_LogType);

        if (rmtDB.Status == InfraEnumStatus.CONNECTED)
        {
          // The CASE ranks tried items (1) before never-tried ones (2), then sorts by oldest
          // attempt. A tried earlier, B tried later and C never tried come back as A, B, C. Under
          // TOP 10, never-tried items are only reached once fewer than ten tried items qualify.
          query =
            "SELECT TOP 10 ID, FullPath, XMLUpdateRetryLeft, XMLUpdateLastTry FROM MediaItem mi WHERE EXISTS (" +
              "SELECT 1 FROM mediaItemHistory mih1 WHERE mih1.status IN (@1,@2) AND mih1.operation=@3 AND mih1.MediaItemID=mi.ID) " +
            "AND StorageID=@4 " +
            "ORDER BY (CASE WHEN XMLUpdateLastTry IS NULL THEN 2 ELSE 1 END), XMLUpdateLastTry ASC ";

          rc.ReturnCode = rmtDB.Select(ref reader, query,
            (byte)CIPRemoteConstants.LsmClipStatus.Cicm_NEW_DATA,
            (byte)CIPRemoteConstants.LsmClipStatus.NEW_METADATA,
            (byte)CIPRemoteConstants.LsmClipOperation.Cicm_ADD,
            _storageID);

          if (rc == ReturnCode.OK)
          {
            List<IDAReadXmlFileOnDiskInfo> listOfFileInfo = new List<IDAReadXmlFileOnDiskInfo>();

            while (reader.Read())
            {
              IDAReadXmlFileOnDiskInfo value = DAFactory.Instance.CreateInstance<IDAReadXmlFileOnDiskInfo>("GetReadXmlFileOnDiskInfo");

              if (!reader.IsDBNull(0)) { value.MediaItemID = reader.GetInt32(0); }
              if (!reader.IsDBNull(1)) { value.FullPath = reader.GetString(1); }
              // The one-byte column is widened to int for the RetryLeft property.
              if (!reader.IsDBNull(2)) { value.RetryLeft = Convert.ToInt32(reader.GetByte(2)); }
              if (!reader.IsDBNull(3)) { value.LastTry = reader.GetDateTime(3); }

              listOfFileInfo.Add(value);
            }
            rc.ReturnValue = listOfFileInfo;
          }
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
          if (rmtDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(rmtDB);
            rmtDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Lists the IDs of media items of one type that share a LouthID, leaving out _excludeID. When
    /// the select does not return OK the list stays empty and the method still reports OK. Only a
    /// disconnected database or an exception yields NOT_OK with null.
    /// </summary>
    public ReturnCodeGeneric<List<int>> GetIds(CIPRemoteConstants.MediaItemType _type, string _louthID, int _excludeID)
    {
      IInfraRemoteDb IPRemoteDB = null;
      SqlDataReader reader = null;

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIds", m_LogType);
        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          List<int> returnedValue = new List<int>();
          ReturnCode rc = IPRemoteDB.Select(ref reader, "SELECT ID FROM MediaItem WHERE ID <> @1 AND Type = @2 AND LouthID = @3", _excludeID, (byte)_type, _louthID);
          if (rc == ReturnCode.OK)
          {
            while (reader.Read())
            {
              returnedValue.Add(reader.GetInt32(0));
            }
          }
          // Returning inside try still runs the finally block, which closes the reader before
          // destroying the connection.
          return new ReturnCodeGeneric<List<int>>(ReturnCode.OK, returnedValue);
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// For one media item ID, lists every online media item of the same media with its source
    /// item's mode and LSM serial number. The inner join drops media items that have no source
    /// item. An unknown ID gives OK with an empty list, while a failed select or a disconnected
    /// database gives NOT_OK with null.
    /// </summary>
    public ReturnCodeGeneric<List<IDAMediaItemIdSourceItemModeSourceItemLsmSerialNum>> GetIDSourceItemModeSourceItemLsmSerialNum(int _id)
    {
      IInfraRemoteDb IPRemoteDB = null;
      SqlDataReader reader = null;

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDSourceItemModeSourceItemLsmSerialNum", m_LogType);
        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          string query = @"
            SELECT MediaItem.ID, SourceItem.Mode, SourceItem.LsmSerialNum
            FROM MediaItem
            INNER JOIN SourceItem ON SourceItemID = SourceItem.ID
            WHERE MediaItem.Online = @1
              AND MediaID IN (SELECT MediaID FROM MediaItem WHERE ID = @2)
          ";

          ReturnCode rc = IPRemoteDB.Select(ref reader, query, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, _id);
          if (rc == ReturnCode.OK)
          {
            List<IDAMediaItemIdSourceItemModeSourceItemLsmSerialNum> returnedValue = new List<IDAMediaItemIdSourceItemModeSourceItemLsmSerialNum>();
            while (reader.Read())
            {
              // The factory takes ID, serial number and then mode, so column 2 is read before
              // column 1. Mode is a one-byte column cast to the enum.
              returnedValue.Add(FactoryPrivate.Instance.CreateMediaItemIdSourceItemModeSourceItemLsmSerialNum(reader.GetInt32(0), reader.GetInt32(2), (CIPRemoteConstants.Mode)reader.GetByte(1)));
            }
            return new ReturnCodeGeneric<List<IDAMediaItemIdSourceItemModeSourceItemLsmSerialNum>>(ReturnCode.OK, returnedValue);
          }
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return new ReturnCodeGeneric<List<IDAMediaItemIdSourceItemModeSourceItemLsmSerialNum>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// The argument is matched against AssetItem.ID. The method returns the MediaID of the media
    /// item that this asset item points to, or OK with null when there is none.
    /// </summary>
    public ReturnCodeGeneric<int?> GetMediaIdAssociatedByMediaItemId(int _assetItemID)
    {
      IInfraRemoteDb IPRemoteDB = null;

      try
      {
        StringBuilder query = new StringBuilder("SELECT TOP 1 MediaID ");
        query.Append("FROM MediaItem ");
        query.Append("JOIN AssetItem ON MediaItem.ID = AssetItem.MediaItemID ");
        query.Append("WHERE AssetItem.ID = @1");

        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaIdAssociatedByMediaItemId", m_LogType);

        // The finally block below destroys the connection without a try of its own, so a failure
        // there propagates to the caller.
        return IPRemoteDB.Scalar<int?>(query.ToString(), _assetItemID);
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        if (IPRemoteDB != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
          IPRemoteDB = null;
        }
      }
      return new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Follows the asset item's SourceLouthID to media items with the same LouthID instead of
    /// following AssetItem.MediaItemID, and returns one of their MediaIDs.
    /// </summary>
    public ReturnCodeGeneric<int?> GetMediaIdAssociatedBySourceLouthID(int _assetItemID)
    {
      IInfraRemoteDb IPRemoteDB = null;

      try
      {
        StringBuilder query = new StringBuilder();
        query.Append("SELECT TOP 1 MediaID ");
        query.Append("FROM MediaItem ");
        query.Append("JOIN AssetItem ON MediaItem.LouthID = AssetItem.SourceLouthID ");
        query.Append("WHERE AssetItem.ID = @1");

        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaIdAssociatedBySourceLouthID", m_LogType);

        return IPRemoteDB.Scalar<int?>(query.ToString(), _assetItemID);
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        if (IPRemoteDB != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
          IPRemoteDB = null;
        }
      }
      return new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Lists the storage serial number and source item number of the media items of one media.
    /// Optional filters cover online status, LSM ID and the user manager's source item clause. Rows
    /// where either value is NULL are skipped, so the list can be shorter than the number of media
    /// items.
    /// </summary>
    public ReturnCodeGeneric<List<IDALsmSerialNumNum>> GetLsmSerialNumNum(int _mediaID, DAUserManager.IDAUserManager _userManager = null, CIPRemoteConstants.OnlineStatus? _status = null, short? _lsmID = null)
    {
      IInfraRemoteDb IPRemoteDB = null;
      SqlDataReader reader = null;
      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDALsmSerialNumNum", m_LogType);
        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // query string
          string query =
            "SELECT Storage.SerialNumber, SourceItem.Num " +
            "FROM MediaItem " +
            "INNER JOIN SourceItem ON SourceItem.ID = MediaItem.SourceItemID " +
            "INNER JOIN Storage ON Storage.ID = MediaItem.StorageID " +
            "WHERE MediaItem.MediaID = @1";
          // query clause 
          if (_status.HasValue)
          {
            // Each optional filter adds its own placeholder, but the select below always binds
            // three values and sends 0 for any filter left out, so @2 and @3 keep their positions
            // whatever is appended.
            query += " AND MediaItem.Online = @2";
          }
          if (_lsmID.HasValue)
          {
            query += " AND MediaItem.LsmID = @3";
          }
          if (_userManager != null)
          {
            // The user manager's clause is appended as SQL text after the optional filters.
            query += " AND " + _userManager.SourceItemClause;
          }

          // do query
          ReturnCode rc = IPRemoteDB.Select(ref reader, query, _mediaID, _status.HasValue ? (byte)_status.Value : (byte)0, _lsmID.HasValue ? _lsmID.Value : (short)0);
          if (rc == ReturnCode.OK)
          {
            List<IDALsmSerialNumNum> returnedValue = new List<IDALsmSerialNumNum>();
            while (reader.Read())
            {
              uint? storageSerialNumber = null;
              if (!reader.IsDBNull(0))
              {
                // The serial number is read as a signed 32-bit value and converted to the uint the
                // interface exposes.
                storageSerialNumber = (uint)reader.GetInt32(0);
              }

              byte? num = null;
              if (!reader.IsDBNull(1))
              {
                // Num is read with GetByte, which throws on any other column type.
                num = reader.GetByte(1);
              }
              // Only rows with both values become entries, so a media item whose storage has no
              // serial number is silently left out.
              if (storageSerialNumber != null && num != null)
              {
                IDALsmSerialNumNum val = FactoryPrivate.Instance.CreateIDALsmSerialNumNum();
                val.LsmSerialNum = storageSerialNumber.Value;
                val.Num = num.Value;

                returnedValue.Add(val);
              }
            }
            return new ReturnCodeGeneric<List<IDALsmSerialNumNum>>(ReturnCode.OK, returnedValue);
          }
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return new ReturnCodeGeneric<List<IDALsmSerialNumNum>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Returns the MediaID of the matching media item with the highest ID. The item must be on this
    /// LSM serial number with LSM ID 0, match the camera and online status, and optionally be of
    /// one type. The result starts as OK with -1, so no match and a caught exception both return OK
    /// with -1. Only a disconnected database changes the code.
    /// </summary>
    public ReturnCodeGeneric<int> GetMediaID(uint _LsmSerialNum, byte? _mediaItemType, char _camera, byte _onlineStatus)
    {
      ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(ReturnCode.OK, -1);
      string query = string.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      ReturnCode ofReturnCode = ReturnCode.NOT_OK;
      object objectScalar = null;

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("MediaItemStatic.GetMediaID", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          query = "SELECT TOP 1 MediaID FROM MediaItem  WHERE LsmSerialNum=@1 AND LsmID=0 ";
          // The Type clause is added only when a type is given, but a value is bound in the second
          // position either way (0 when absent), so @3 and @4 keep their positions.
          if (_mediaItemType.HasValue)
            query += "AND Type=@2 ";
          // LIKE with a single camera character acts as equality unless the character is a
          // wildcard such as % or _.
          query += "AND Camera LIKE @3 AND online = @4 ORDER BY ID DESC";
          ofReturnCode = IPRemoteDB.Scalar(ref objectScalar, query, _LsmSerialNum, _mediaItemType.HasValue ? _mediaItemType.Value : 0, _camera, _onlineStatus);
          if (ofReturnCode == ReturnCode.OK && objectScalar != null && objectScalar != DBNull.Value && objectScalar is int)
          {
            rc.ReturnValue = (int)objectScalar;
            rc.ReturnCode = ReturnCode.OK;
          }
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Starting from one media item ID, lists the LouthIDs of media items of the same media with
    /// the given mode, type and online status, highest ID first. NULL LouthIDs are skipped, so with
    /// a limit of 3 the list can hold fewer than three entries.
    /// </summary>
    public ReturnCodeGeneric<List<string>> GetCorrespondingLouthID(int _id, CIPRemoteConstants.Mode _mode, CIPRemoteConstants.MediaItemType _type, CIPRemoteConstants.OnlineStatus _status, int? _maxResultsCount = null)
    {
      IInfraRemoteDb IPRemoteDB = null;
      SqlDataReader reader = null;
      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCorrespondingLouthID", m_LogType);
        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // string.Format places the optional row limit into the SQL text: 3 gives "SELECT TOP 3
          // LouthID", and no limit leaves the slot empty so every match is returned.
          string query = string.Format(@"
            SELECT {0} LouthID
            FROM MediaItem
            WHERE Mode = @1
              AND Type = @2
              AND MediaID = (SELECT MediaID FROM MediaItem WHERE ID = @3)
              AND Online = @4
            ORDER BY ID DESC
          ", _maxResultsCount.HasValue ? "TOP " + _maxResultsCount.Value : string.Empty);

          ReturnCode rc = IPRemoteDB.Select(ref reader, query, (byte)_mode, (byte)_type, _id, (byte)_status);
          if (rc == ReturnCode.OK)
          {
            List<string> returnedValue = new List<string>();
            while (reader.Read())
            {
              // A NULL LouthID row is dropped instead of adding a null entry to the list.
              if (!reader.IsDBNull(0))
              {
                returnedValue.Add(reader.GetString(0));
              }
            }
            return new ReturnCodeGeneric<List<string>>(ReturnCode.OK, returnedValue);
          }
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return new ReturnCodeGeneric<List<string>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Returns the MediaID for a LouthID. When several media items share it, the highest Type value
    /// wins, then the lowest Online value, then the highest ID. The result starts as OK with -1, so
    /// no match gives OK with -1.
    /// </summary>
    public ReturnCodeGeneric<int> GetMediaIDFromUmID(string _louthId)
    {
      ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(ReturnCode.OK, -1);
      string query = string.Empty;
      IInfraRemoteDb IPRemoteDB = null;
      ReturnCode ofReturnCode = ReturnCode.NOT_OK;
      object objectScalar = null;

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("MediaItemStatic.GetMediaIDFromUmId", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          query = "SELECT TOP 1 MediaID FROM MediaItem  WHERE LouthID=@1 ORDER BY Type DESC, ONLINE ASC, ID DESC";
          ofReturnCode = IPRemoteDB.Scalar(ref objectScalar, query, _louthId);
          if (ofReturnCode == ReturnCode.OK && objectScalar != null && objectScalar != DBNull.Value && objectScalar is int)
          {
            rc.ReturnValue = (int)objectScalar;
            rc.ReturnCode = ReturnCode.OK;
          }
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Lists the IDs of all media items in the given directories, inlining the IDs as
    /// GetMediaItemStorageInfo does. Null or empty input or a disconnected database returns NOT_OK
    /// with null. A failed select returns its own code with null, and success returns OK with a
    /// list that may be empty.
    /// </summary>
    public ReturnCodeGeneric<List<int>> GetMediaItemIDFromDirectories(List<int> _directoryIDs)
    {
      ReturnCodeGeneric<List<int>> rc = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
      string query = string.Empty;
      IInfraRemoteDb rmtDB = null;
      SqlDataReader reader = null;

      try
      {
        if (_directoryIDs != null && _directoryIDs.Count > 0)
        {
          rmtDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemIDFromDirectories", m_LogType);

          if (rmtDB.Status == InfraEnumStatus.CONNECTED)
          {
            string stringListOfDirectoryIDs = String.Join(",", _directoryIDs);

            query = "SELECT ID FROM MediaItem WHERE DirectoryID IN (" + stringListOfDirectoryIDs + ")";

            rc.ReturnCode = rmtDB.Select(ref reader, query);

            if (rc == ReturnCode.OK)
            {
              rc.ReturnValue = new List<int>();

              while (reader.Read())
              {
                rc.ReturnValue.Add(reader.GetInt32(0));
              }
            }
            if (reader != null)
            {
              reader.Close(); reader = null;
            }
          }
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
          if (rmtDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(rmtDB);
            rmtDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Returns the file name and storage name for one media item. The ID test sits in the join
    /// condition, which for an inner join filters the same as a WHERE clause. An item without a
    /// storage or an unknown ID gives OK with null, while a disconnected database leaves NOT_OK
    /// because no NONE_DATABASE_CONNECTED is set here.
    /// </summary>
    public ReturnCodeGeneric<IDAFileNameStorageName> GetFileNameStorageName(int _mediaItemID)
    {
      ReturnCodeGeneric<IDAFileNameStorageName> rc = new ReturnCodeGeneric<IDAFileNameStorageName>(ReturnCode.NOT_OK, null);
      string query = string.Empty;
      IInfraRemoteDb rmtDB = null;
      SqlDataReader reader = null;

      try
      {
        rmtDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFileNameStorageName", m_LogType);

        if (rmtDB.Status == InfraEnumStatus.CONNECTED)
        {
          query = "SELECT MediaItem.FileName, Storage.Name FROM MediaItem Inner Join Storage on MediaItem.StorageID = Storage.ID AND MediaItem.ID = @1";

          rc.ReturnCode = rmtDB.Select(ref reader, query, _mediaItemID);

          if (rc == ReturnCode.OK)
          {
            if (reader.Read())
            {
              IDAFileNameStorageName rValue = FactoryPrivate.Instance.CreateFileNameStorageName();

              if (!reader.IsDBNull(0)) { rValue.Filename = reader.GetString(0); }
              if (!reader.IsDBNull(1)) { rValue.StorageName = reader.GetString(1); }

              rc.ReturnValue = rValue;
            }
          }

          if (reader != null)
          {
            reader.Close(); reader = null;
          }
        }
      }
      catch (Exception err)
      {
        rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
          if (rmtDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(rmtDB);
            rmtDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Creates a Media row and one CLIP media item for it, named after the asset item and carrying
    /// its source LouthID, marked NEW and FILE_NOT_FOUND. Both inserts use one transaction: when
    /// the media item insert fails, the rollback takes the media row with it. _media is assigned
    /// before anything else, so the out argument holds the new media object even when false is
    /// returned.
    /// </summary>
    public bool CreateMediaItemFromAssetItem(string _aiName, string _aiSourceLouthId, out IDAMedia _media)
    {
      bool isBuildFromAsset = true;

      _media = DAFactory.Instance.CreateIDAMedia("MediaItemStatic");
      IDADBTransaction dbTrans = DAFactory.Instance.CreateIDADBTransaction("LoadAssetData");
      try
      {
        dbTrans.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
        IDAMediaItem mi = DAFactory.Instance.CreateIDAMediaItem("LoadAssetData");

        _media.Name.Value = _aiName;
        _media.Description.Value = "";
        if (_media.InsertInDB(dbTrans) == ReturnCode.OK)
        {
          // The media item is linked through _media.ID, which must have been filled by InsertInDB
          // for the link to hold.
          mi.MediaID.Value = _media.ID.Value;
          mi.Name.Value = _aiName;
          mi.Online.Value = CIPRemoteConstants.OnlineStatus.FILE_NOT_FOUND;
          mi.Status.Value = CIPRemoteConstants.SQLStatus.NEW;
          mi.Type.Value = CIPRemoteConstants.MediaItemType.CLIP;
          mi.LouthID.Value = _aiSourceLouthId;

          if (mi.InsertInDB(dbTrans) == ReturnCode.OK)
          {
            dbTrans.CommitTransaction();
          }
          else
          {
            dbTrans.RollBackTransaction();
            InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadAssetData - can't select media for asset ");
            isBuildFromAsset = false;
          }
        }
        else
        {
          dbTrans.RollBackTransaction();
          InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadAssetData - can't select media for asset ");
          isBuildFromAsset = false;
        }
      }
      catch (Exception err)
      {
        isBuildFromAsset = false;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        // Destroying the transaction in finally releases it on every path, after a commit, a
        // rollback or an exception.
        DAFactory.Instance.Destroy(dbTrans);
      }

      return isBuildFromAsset;
    }

    /// <summary>
    /// Returns the ID, name and camera of the newest media item of one type with this LouthID. No
    /// match gives OK with a null value, and a disconnected database or failed select gives NOT_OK.
    /// </summary>
    public ReturnCodeGeneric<IDAIDName> GetIDName(string _louthID, CIPRemoteConstants.MediaItemType _type)
    {
      IInfraRemoteDb rmtDB = null;
      SqlDataReader reader = null;

      try
      {
        rmtDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDName", m_LogType);
        if (rmtDB.Status == InfraEnumStatus.CONNECTED)
        {
          string query = "SELECT TOP 1 ID, Name, Camera FROM MediaItem WHERE Type=@1 AND LouthID=@2 ORDER BY ID desc";

          ReturnCode rc = rmtDB.Select(ref reader, query, (byte)_type, _louthID);
          if (rc == ReturnCode.OK)
          {
            IDAIDName returnedValue = null;
            char camera = ' ';
            if (reader.Read())
            {
              if (!reader.IsDBNull(2))
              {
                // Only the first character of Camera is kept, and a space stands for NULL. An
                // empty string would make the index throw IndexOutOfRangeException, which the
                // catch turns into NOT_OK.
                camera = reader.GetString(2)[0];
              }
              returnedValue = FactoryPrivate.Instance.CreateIDName(reader.GetInt32(0), reader.IsDBNull(1) ? null : reader.GetString(1), camera);
            }
            return new ReturnCodeGeneric<IDAIDName>(ReturnCode.OK, returnedValue);
          }
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
          if (rmtDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(rmtDB);
            rmtDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return new ReturnCodeGeneric<IDAIDName>(ReturnCode.NOT_OK, null);
    }
    
    /// <summary>
    /// Works like the LouthID and type lookup, but the media item must also come from a source item
    /// with the given LSM serial number, source item type and camera index, matched against
    /// SourceItem.Num. Camera is not read here, and with no ORDER BY the server decides which match
    /// TOP 1 returns.
    /// </summary>
    public ReturnCodeGeneric<IDAIDName> GetIDName(string _louthID, CIPRemoteConstants.MediaItemType _type, uint _lsmSerialNum, CIPRemoteConstants.SourceItemType _siType, byte _cameraIndex)
    {
      IInfraRemoteDb rmtDB = null;
      SqlDataReader reader = null;

      try
      {
        rmtDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDName", m_LogType);
        if (rmtDB.Status == InfraEnumStatus.CONNECTED)
        {
          string query = @"
            SELECT TOP 1 ID, Name
            FROM MediaItem
            WHERE Type=@1
            AND LouthID=@2
            AND SourceItemID IN
            (
              SELECT ID
              FROM SourceItem
              WHERE LsmSerialNum=@3
              AND Type=@4
              AND Num=@5
            )
          ";

          ReturnCode rc = rmtDB.Select(ref reader, query, (byte)_type, _louthID, _lsmSerialNum, (byte)_siType, _cameraIndex);
          if (rc == ReturnCode.OK)
          {
            IDAIDName returnedValue = null;
            if (reader.Read())
            {
              returnedValue = FactoryPrivate.Instance.CreateIDName(reader.GetInt32(0), reader.IsDBNull(1) ? null : reader.GetString(1));
            }
            return new ReturnCodeGeneric<IDAIDName>(ReturnCode.OK, returnedValue);
          }
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
          if (rmtDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(rmtDB);
            rmtDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return new ReturnCodeGeneric<IDAIDName>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Returns the name of the media item behind the asset item with this serial number, LSM ID and
    /// camera. The = subquery allows at most one matching asset item, and more makes the server
    /// reject the statement. The query runs without a prior status check.
    /// </summary>
    public ReturnCodeGeneric<string> GetName(uint _LsmSerialNum, short _LsmID, char _Camera)
    {
      ReturnCodeGeneric<string> returnedValue = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb iPRemoteDB = null;

      try
      {
        iPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);

        string query = "SELECT TOP 1 Name FROM MediaItem WHERE ID = (SELECT MediaItemID FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3)";

        // The camera char is sent as a one-character string.
        returnedValue = iPRemoteDB.Scalar<string>(query, _LsmSerialNum, _LsmID, _Camera.ToString());

      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        returnedValue = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
      }
      finally
      {
        try
        {
          if (iPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iPRemoteDB);
            iPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return returnedValue;
    }

    /// <summary>
    /// Returns the name of a media item of the given media that is used by a train asset item with
    /// LSM ID 0, preferring the asset item with the lowest Mode. A null user manager adds no extra
    /// filter.
    /// </summary>
    public ReturnCodeGeneric<string> GetName(int _mediaID, DAUserManager.IDAUserManager _userManager)
    {
      ReturnCodeGeneric<string> returnedValue = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb iPRemoteDB = null;

      try
      {
        iPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetName", m_LogType);

        string query = @"
          SELECT TOP 1 MediaItem.Name
          FROM Asset
          JOIN AssetItem ON Asset.ID = AssetItem.AssetID
          JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID AND AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0 
          WHERE MediaItem.MediaID = @1
        ";

        if (_userManager != null)
        {
          // The user clause is appended before ORDER BY because a WHERE condition cannot follow
          // it.
          query = query + " AND " + _userManager.AssetItemClause;
        }

        query = query + " ORDER BY AssetItem.Mode ASC";

        returnedValue = iPRemoteDB.Scalar<string>(query, _mediaID);

      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        returnedValue = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
      }
      finally
      {
        try
        {
          if (iPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iPRemoteDB);
            iPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return returnedValue;
    }

    /// <summary>
    /// The returned pair mixes tables: the ID is AssetItem.ID from column 1 and the name is
    /// MediaItem.Name from column 0. No match gives OK with a null value, and a disconnected
    /// database gives NOT_OK with null.
    /// </summary>
    public ReturnCodeGeneric<IDAIDName> GetIDName(uint _LsmSerialNum, short _LsmID, char _Camera)
    {
      IInfraRemoteDb iPRemoteDB = null;
      SqlDataReader reader = null;
      ReturnCodeGeneric<IDAIDName> returnedValue = new ReturnCodeGeneric<IDAIDName>(ReturnCode.NOT_OK, null);

      try
      {
        iPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDName", m_LogType);

        if (iPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          string query = "SELECT TOP 1 MediaItem.Name, AssetItem.ID FROM MediaItem INNER JOIN AssetItem ON MediaItem.ID = AssetItem.MediaItemID WHERE AssetItem.LsmSerialNum = @1 AND AssetItem.LsmID = @2 AND AssetItem.Camera = @3";

          ReturnCode rc = iPRemoteDB.Select(ref reader, query, _LsmSerialNum, _LsmID, _Camera.ToString());
          if (rc == ReturnCode.OK)
          {
            IDAIDName iDAIDName = null;

            if (reader.Read())
            {
              iDAIDName = FactoryPrivate.Instance.CreateIDName(reader.GetInt32(1), reader.IsDBNull(0) ? null : reader.GetString(0));
            }
            returnedValue.ReturnValue = iDAIDName;
            returnedValue.ReturnCode = rc;
          }
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }

        try
        {
          if (iPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iPRemoteDB);
            iPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return returnedValue;
    }

    /// <summary>
    /// Returns the Media.Name, not the media item name, for media with a media item of the given
    /// type and online status. That item must be used by an asset item with this serial number,
    /// this camera and LSM ID 0. The three tables are joined through the WHERE clause.
    /// </summary>
    public ReturnCodeGeneric<string> GetName(CIPRemoteConstants.MediaItemType _MediaItemType, CIPRemoteConstants.OnlineStatus _OnlineStatus, uint LsmSerialNum, char _Camera)
    {
      ReturnCodeGeneric<string> returnedValue = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb iPRemoteDB = null;

      try
      {
        iPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);

        string query = "SELECT TOP 1 Media.Name FROM Media,MediaItem, AssetItem WHERE AssetItem.MediaItemID = MediaItem.ID AND Media.ID=MediaItem.MediaID ";
        query = query + "AND MediaItem.Type=@1 AND MediaItem.Online=@2 AND AssetItem.LsmSerialNum=@3  AND AssetItem.Camera=@4 AND AssetItem.LsmID=0";

        returnedValue = iPRemoteDB.Scalar<string>(query, _MediaItemType, _OnlineStatus, LsmSerialNum, _Camera.ToString());
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        returnedValue = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
      }
      finally
      {
        try
        {
          if (iPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(iPRemoteDB);
            iPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return returnedValue;
    }

    /// <summary>
    /// Returns the SourceItemID of one media item, or OK with null when the row is missing or the
    /// column is NULL. There is no catch block, so an exception from creating the connection or
    /// from Scalar reaches the caller after the finally block has destroyed the connection.
    /// </summary>
    public ReturnCodeGeneric<int?> GetSourceItemID(int _mediaItemID)
    {
      ReturnCodeGeneric<int?> returnedValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb IPRemoteDB = null;

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSourceItemID", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          string query = "SELECT SourceItemID FROM MediaItem where ID=@1";

          returnedValue = IPRemoteDB.Scalar<int?>(query, _mediaItemID);
        }
        else
        {
          returnedValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      finally
      {
        try
        {
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return returnedValue;
    }

    /// <summary>
    /// Returns the full path, storage ID and file wrapper of a CLIP_MASTER media item. Other types
    /// and unknown IDs give OK with null.
    /// </summary>
    public ReturnCodeGeneric<IDAFullPathStorageIDFileWrapper> GetFilesFromMediaItem(int _mediaItemID)
    {
      IInfraRemoteDb rmtDB = null;
      SqlDataReader reader = null;
      ReturnCodeGeneric<IDAFullPathStorageIDFileWrapper> rc = new ReturnCodeGeneric<IDAFullPathStorageIDFileWrapper>(ReturnCode.NOT_OK, null);

      try
      {
        rmtDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFilesFromMediaItem", m_LogType);
        if (rmtDB.Status == InfraEnumStatus.CONNECTED)
        {
          string query = "SELECT FullPath, StorageID, FileWrapper FROM MediaItem WHERE Type=@1 AND ID=@2";

          ReturnCode rcResultOfQuery = rmtDB.Select(ref reader, query, (byte)CIPRemoteConstants.MediaItemType.CLIP_MASTER, _mediaItemID);
          if (rcResultOfQuery == ReturnCode.OK)
          {
            IDAFullPathStorageIDFileWrapper fileWrapperInformation = null;

            if (reader.Read())
            {
              string fullPath = string.Empty;
              int storageID = 0;
              // The wrapper starts as the enum value -1 and only changes to a stored code that the
              // enum defines, so callers can test for -1.
              DAIpDirectorVideoWrapper wrapper = (DAIpDirectorVideoWrapper)(-1);

              // StorageID and FileWrapper are read only when FullPath is present; with a NULL path
              // the object gets an empty path and storage 0. StorageID is read with GetInt32
              // without a NULL test, so a NULL there throws and the catch leaves NOT_OK.
              if (!reader.IsDBNull(0))
              {
                fullPath = reader.GetString(0);
                storageID = reader.GetInt32(1);
                if (!reader.IsDBNull(2))
                {
                  int wrapperAsInt = reader.GetInt32(2);
                  if (Enum.IsDefined(typeof(DAIpDirectorVideoWrapper), wrapperAsInt))
                  {
                    wrapper = (DAIpDirectorVideoWrapper)wrapperAsInt;
                  }
                }
              }
              fileWrapperInformation = FactoryPrivate.Instance.CreateIDAFullPathStorageIDFileWrapper(fullPath, storageID, wrapper);
            }

            rc.ReturnValue = fileWrapperInformation;
            rc.ReturnCode = rcResultOfQuery;
          }
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
        try
        {
          if (rmtDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(rmtDB);
            rmtDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return rc;
    }

    /// <summary>
    /// Returns the media item that the asset item with this Guid points to, reading the full column
    /// list through the helper's SelectFromDB. The connection created here only serves the status
    /// check. An unknown Guid keeps the one-argument constructor's code with a null value; only a
    /// found item sets OK.
    /// </summary>
    public ReturnCodeGeneric<IDAMediaItem> GetByAssetItemGuid(Guid _guid)
    {
      IInfraRemoteDb IPRemoteDB = null;
      ReturnCodeGeneric<IDAMediaItem> returnedValue = new ReturnCodeGeneric<IDAMediaItem>(null);
      SqlDataReader reader = null;

      try
      {
        IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetByAssetItemGuid", m_LogType);

        if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          string query = @"
            SELECT mi.*
            FROM AssetItem ai
            INNER JOIN MediaItem mi ON ai.MediaItemID = mi.ID
            WHERE ai.Guid = @1
          ";
          IDAPrivateMediaItem iDAPrivateMediaItem = DAFactory.Instance.CreateIDAMediaItem("DADataObject") as IDAPrivateMediaItem;

          ReturnCodeGeneric<List<IDAMediaItem>> myValue = iDAPrivateMediaItem.SelectFromDB(query, new object[] { _guid }, false);
          if (myValue == ReturnCode.OK && myValue.ReturnValue != null)
          {
            // Only the first returned media item is used, so any further matches are dropped.
            IDAMediaItem myMI = myValue.ReturnValue.FirstOrDefault();
            if (myMI != null)
            {
              returnedValue.ReturnValue = myMI;
              returnedValue.ReturnCode = ReturnCode.OK;
            }
          }
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
      }
      finally
      {
        try
        {
          if (reader != null)
          {
            reader.Close(); reader = null;
          }
          if (IPRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
            IPRemoteDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }

      return returnedValue;
    }

    /// <summary>
    /// Lists online media items used by a train asset item with LSM ID 0 on available storages,
    /// choosing the storage side by the user manager's clip mode. PLAYER mode returns items on
    /// player storages whose media has an online player item. RECORDER mode returns player-storage
    /// items whose media also has an online recorder clip, plus recorder-storage items whose media
    /// has no online player item but an online recorder clip. Any other mode returns the player set
    /// plus recorder-storage items whose media has no online player item but an online recorder
    /// item. Each part appends the user manager's asset item clause.
    /// </summary>
    public ReturnCodeGeneric<List<IDAMediaItem>> GetOnlineMediaItems(DAUserManager.IDAUserManager _userManager)
    {
      ReturnCodeGeneric<List<IDAMediaItem>> returnedValue = new ReturnCodeGeneric<List<IDAMediaItem>>(new List<IDAMediaItem>());
      IDAPrivateMediaItem myMI = null;

      try
      {
        myMI = DAFactory.Instance.CreateIDAMediaItem("GetOnlineMediaItems") as IDAPrivateMediaItem;

        string query;
        // _userManager must not be null: reading ClipMode on null throws NullReferenceException,
        // which the catch turns into NOT_OK with the initial empty list.
        switch (_userManager.ClipMode)
        {
          case CIPRemoteConstants.Mode.MODE_PLAYER:
            query =
              // TRAIN (COMMON) with PLAYER TRAIN, if there is no LIVE or CLIP TRAIN
              "( " +
                "SELECT DISTINCT miSource.*, miSource.Name, Storage.Type, Storage.Name, Media.Name, Storage.NumUser " +
                "FROM MediaItem AS miSource " +
                "JOIN Storage ON StorageID = Storage.ID " +
                "JOIN AssetItem ON AssetItem.MediaItemID = miSource.ID and AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0 " +
                "JOIN Media ON miSource.MediaID = Media.ID " +

                "WHERE " +

                "(miSource.Online = @1) AND (Storage.State != @2) " + // Available (not REFERENCE) and Online
                "AND (Storage.Mode = @3) " + // PLAYER Train
                "AND EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @3 AND Online = @1 AND MediaID = miSource.MediaID ) " + // Media is recordable (with Live as MediaItem)
                "AND " + _userManager.AssetItemClause +
              " ) " +
              // Common (common for RECORDER and PLAYER)
              "ORDER BY Storage.Type,Storage.NumUser, Storage.Name, miSource.Camera ";

            // In this branch the third argument is MODE_PLAYER, so @3 means player here, while the
            // other two branches bind @3 to MODE_RECORDER and @4 to MODE_PLAYER. Keep each
            // branch's SQL and argument list together when editing.
            returnedValue = myMI.SelectFromDB(query, new object[] { CIPRemoteConstants.OnlineStatus.ONLINE, (byte)CIPRemoteConstants.SQLStatus.EXISTING, (byte)CIPRemoteConstants.Mode.MODE_PLAYER }, false);
            break;
          case CIPRemoteConstants.Mode.MODE_RECORDER:
            query =
              // MetaData (common for CLIP and LIVE)
              "( " +
                "SELECT DISTINCT miSource.*, miSource.Name, Storage.Type, Storage.Name, Media.Name, Storage.NumUser " +
                "FROM MediaItem AS miSource " +
                "JOIN Storage ON StorageID = Storage.ID " +
                "JOIN AssetItem ON AssetItem.MediaItemID = miSource.ID and AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0 " +
                "JOIN Media ON miSource.MediaID = Media.ID " +

                "WHERE " +

                "(miSource.Online = @1) AND (Storage.State != @2) " + // Available (not REFERENCE) and Online
                "AND (Storage.Mode = @4) " + // PLAYER Train
                "AND EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @4 AND Online = @1 AND MediaID = miSource.MediaID ) " + // Media in PLAYER is online
                "AND EXISTS(SELECT 0 FROM MediaItem, AssetItem " +
                  "WHERE AssetItem.MediaItemID = MediaItem.ID " +
                  "AND AssetItem.LsmID = 0 " + // Media NOT in remote!
                  "AND AssetItem.Type = @5 " +
                  "AND MediaItem.Mode = @3 " + // RECORDER Clip
                  "AND MediaItem.Online = @1 " + // RECORDER Clip
                  "AND " +
                    "MediaID = miSource.MediaID AND " + _userManager.AssetItemClause +
                ") " +  // Media in RECORDER is online (As Time Code with Source NOT NULL !!!)
              ") UNION " +

              // TRAIN (RECORDER)
              "( " +
                "SELECT DISTINCT miSource.*, miSource.Name, Storage.Type, Storage.Name, Media.Name, Storage.NumUser " +
                "FROM MediaItem AS miSource " +
                "JOIN Storage ON StorageID = Storage.ID " +
                "JOIN AssetItem ON AssetItem.MediaItemID = miSource.ID and AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0 " +
                "JOIN Media ON miSource.MediaID = Media.ID " +

                "WHERE " +

                "(miSource.Online = @1) AND (Storage.State != @2) " + // Available (not REFERENCE) and Online
                "AND (Storage.Mode = @3) " + // RECORDER Train
                "AND NOT EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @4 AND Online = @1 AND MediaID = miSource.MediaID ) " + // Media is NOT recordable (without Live as MediaItem)
                "AND EXISTS(SELECT 0 FROM MediaItem, AssetItem " +
                  "WHERE AssetItem.MediaItemID = MediaItem.ID " +
                  "AND AssetItem.LsmID = 0 " + // Media NOT in remote!
                  "AND AssetItem.Type = @5 " +
                  "AND MediaItem.Mode = @3 " + // RECORDER Clip
                  "AND MediaItem.Online = @1 " + // RECORDER Clip
                  "AND " +
                    "MediaID = miSource.MediaID AND " + _userManager.AssetItemClause +
                ") " + // Media in RECORDER is online (As Time Code with Source NOT NULL !!!)
                "AND " + _userManager.AssetItemClause +
              ") " +
              // Common (common for RECORDER and PLAYER)
              "ORDER BY Storage.Type,Storage.NumUser, Storage.Name, miSource.Camera ";

            // @5 binds LsmClipType.LGXNormal for the AssetItem.Type tests in both halves, and
            // UNION drops rows that both halves return.
            returnedValue = myMI.SelectFromDB(query, new object[] { CIPRemoteConstants.OnlineStatus.ONLINE, (byte)CIPRemoteConstants.SQLStatus.EXISTING, (byte)CIPRemoteConstants.Mode.MODE_RECORDER, (byte)CIPRemoteConstants.Mode.MODE_PLAYER, (byte)CIPRemoteConstants.LsmClipType.LGXNormal }, false);
            break;
          default:
            query =
              // TRAIN (COMMON) with PLAYER TRAIN, if there is no LIVE or CLIP TRAIN
              "( " +
                "SELECT DISTINCT miSource.*, miSource.Name, Storage.Type, Storage.Name, Media.Name, Storage.NumUser " +
                "FROM MediaItem AS miSource " +
                "JOIN Storage ON StorageID = Storage.ID " +
                "JOIN AssetItem ON AssetItem.MediaItemID = miSource.ID and AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0 " +
                "JOIN Media ON miSource.MediaID = Media.ID " +

                "WHERE " +

                "(miSource.Online = @1) AND (Storage.State != @2) " + // Available (not REFERENCE) and Online
                "AND (Storage.Mode = @4) " + // PLAYER Train
                "AND EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @4 AND Online = @1 AND MediaID = miSource.MediaID ) " + // Media is recordable (with Live as MediaItem)
                "AND " + _userManager.AssetItemClause +
              " ) " +
              // TRAIN (COMMON) with RECORDER TRAIN, if there is no LIVE or CLIP TRAIN but there is a RECORDER TRAIN
              " UNION " +
              "( " +
                "SELECT DISTINCT miSource.*, miSource.Name, Storage.Type, Storage.Name, Media.Name, Storage.NumUser " +
                "FROM MediaItem AS miSource " +
                "JOIN Storage ON StorageID = Storage.ID " +
                "JOIN AssetItem ON AssetItem.MediaItemID = miSource.ID and AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0 " +
                "JOIN Media ON miSource.MediaID = Media.ID " +

                "WHERE " +

                "(miSource.Online = @1) AND (Storage.State != @2) " + // Available (not REFERENCE) and Online
                "AND (Storage.Mode = @3) " + // RECORDER Train
                "AND NOT EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @4 AND Online = @1 AND MediaID = miSource.MediaID ) " + // Media is NOT recordable (without Live as MediaItem)
                "AND EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @3 AND Online = @1 AND MediaID = miSource.MediaID ) " + // Media in RECORDER is online (As Time Code with Source NOT NULL !!!)
                "AND " + _userManager.AssetItemClause +
              " ) " +
              // Common (common for RECORDER and PLAYER)
              "ORDER BY Storage.Type,Storage.NumUser, Storage.Name, miSource.Camera ";

            // Only four arguments are bound, because this query has no @5.
            returnedValue = myMI.SelectFromDB(query, new object[] { CIPRemoteConstants.OnlineStatus.ONLINE, (byte)CIPRemoteConstants.SQLStatus.EXISTING, (byte)CIPRemoteConstants.Mode.MODE_RECORDER, (byte)CIPRemoteConstants.Mode.MODE_PLAYER }, false);
            break;
        }
      }
      catch (Exception err)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        returnedValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        // The helper is destroyed even when the query throws.
        if (myMI != null)
        {
          DAFactory.Instance.Destroy(myMI);
        }
      }

      return returnedValue;
    }

    /// <summary>
    /// Returns the media item's DirectoryID as its nearline ID. A disconnected database gives
    /// NONE_DATABASE_CONNECTED with -1; otherwise Scalar&lt;int&gt; replaces the result whole.
    /// There is no catch block, so exceptions reach the caller after the connection is destroyed.
    /// </summary>
    public ReturnCodeGeneric<int> GetMediaItemNearlineId(int _mediaItemId)
    {
      ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
      IInfraRemoteDb rmtDB = null;

      try
      {
        rmtDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemNearlineId", m_LogType);
        if (rmtDB.Status == InfraEnumStatus.CONNECTED)
        {
          string selectQuery = "SELECT DirectoryID FROM MediaItem WHERE ID = @1";

          rc = rmtDB.Scalar<int>(selectQuery, _mediaItemId);
        }
        else
        {
          rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      finally
      {
        try
        {
          if (rmtDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(rmtDB);
            rmtDB = null;
          }
        }
        catch (Exception err)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
        }
      }
      return rc;
    }
    #endregion

    #region Class private members
    /// <summary>
    /// Category passed to every connection factory call and every log entry in this class.
    /// </summary>
    protected string m_LogType = "DADataObject";
    #endregion
  }
}
