/*
 * Reads asset item rows from the AssetItem table, alone or joined with DC_SourceByTake,
 * DC_SourceByTakeAsset, MediaItem, SourceItem and Asset, and maps them by column position into
 * data-access objects. Every method follows the same sequence: create an IInfraRemoteDb tagged
 * with a call name, go on only if its Status is CONNECTED, run a Select whose @1..@n placeholders
 * are bound in the order the values are passed, and read the rows. In finally, each method closes
 * the reader first and then gives the database object back to InfraFactoryDataAccess.Destroy.
 * Exceptions are logged against m_LogType and never rethrown, so callers learn of failures only
 * through the returned ReturnCode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal partial class AssetItemStatic : IDAAssetItemStatic
  {
    /// <summary>
    /// The Log type of this class.
    /// </summary>

    /// <summary>
    /// Get the file asset item of the given asset
    /// </summary>
    /// <param name="_assetID"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemFileFromAssetID(Int32 _assetID)
    {
      // Starts as null so finally can tell whether a database object was ever created and needs to
      // be destroyed.
      IInfraRemoteDb l_Database = null;
      // Preset to NOT_OK with no list, which is what is returned for a non-positive id or when an
      // exception is thrown before the select completes.
      ReturnCodeGeneric<List<IDAAssetItem>> l_ReturnCodeGeneric = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);
      try
      {
        // Ids of zero or below skip the database completely, so no connection is opened for them.
        if (_assetID > 0)
        {
          // Create the instance of the stdDB interface.
          l_Database = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemFileFromAssetID", m_LogType);
          //we test the status of the database
          if (l_Database.Status == InfraEnumStatus.CONNECTED)
          {
            //then we build the query
            String l_query = "select top 1 * FROM AssetItem WHERE AssetID=@1 AND Type=@2";

            // The item type is cast to Byte before binding, as the Type column holds the enum as a
            // byte. The query uses top 1, so the list holds at most one file item, and the
            // SelectFromDB result replaces the preset value as a whole.
            l_ReturnCodeGeneric = FactoryPrivate.Instance.CreateAssetItem().SelectFromDB(l_query, new object[]{_assetID,(Byte)CIPRemoteConstants.AssetItemType.FILE} , false);
          }
          else
          {
            // Leaves the list null and sets a specific code so callers can tell a missing
            // connection apart from a plain failure.
            l_ReturnCodeGeneric.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
      }
      catch (Exception e)
      {
        // The exception is not rethrown, so the caller gets whatever l_ReturnCodeGeneric held when
        // the throw happened.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        // Destroy runs in its own try so an error while freeing the database is only logged and
        // cannot replace the result being returned.
        try
        {
          //we call something in order to free all objects allocated.
          if (l_Database!=null)
          {
            // Hands the database object back to the factory that created it; it is not disposed
            // directly.
            InfraFactoryDataAccess.Instance.Destroy(l_Database);
            l_Database = null;
          }
        }
        catch (Exception ee)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ee);
        }
      }
      // The result can be OK with one item, whatever SelectFromDB returned,
      // NONE_DATABASE_CONNECTED, or NOT_OK with a null list.
      return l_ReturnCodeGeneric;
    }

    /// <summary>
    /// This method will query the database table [DC_SourceByTake], [AssetItem] and [DC_SourceByTakeAsset] and fill the bloc data list of each SourceByTake.
    /// </summary>
    /// <param name="_DicoSBTBloc">A dictionnary of (SourceByTake IDSourceByTake, SourceByTake bloc data)</param>
    /// <returns>ReturnCode.OK or ReturnCode.NOT_OK</returns>
    public ReturnCode GetAssetItemBlocDCDataFromSBT(Dictionary<Int32, IDADCSourceByTakeBlocData> _DicoSBTBloc)
    {
      // allocate the return value, in case of fail
      ReturnCode l_returnCode = ReturnCode.NOT_OK;
      // Both the database and the reader start as null so the finally block frees only what was
      // actually created.
      IInfraRemoteDb l_infraRemoteDb = null;
      SqlDataReader l_reader = null;
      // A new instance is created for each matching row, and that instance is the one stored in
      // the dictionary entry's list.
      IDAAssetItemBlocDCData l_AssetItemBlocDCData = null;

      // The database object is created before the dictionary is checked, so a null or empty
      // dictionary still opens and frees one connection before returning NOT_OK.
      try
      {
        // Create the instance of the stdDB interface.
        l_infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemBlocDCDataFromSBT", m_LogType);
        // All three conditions must hold; otherwise nothing is queried and the method returns
        // NOT_OK.
        if ((l_infraRemoteDb.Status == InfraEnumStatus.CONNECTED) && (_DicoSBTBloc != null) && (_DicoSBTBloc.Count > 0))
        {
          // Column 0 is DC_SourceByTake.ID, and it is used as the key into the dictionary. Columns
          // 1 to 10 fill the bloc data. Only MATERIAL and ISI items are kept.
          String l_selectText = "SELECT "
            + "DC_SourceByTake.ID, "
            + "AssetItem.ID, "
            + "AssetItem.LsmSerialNum, "
            + "AssetItem.Status, "
            + "AssetItem.DiffStatus, "
            + "AssetItem.Mode, "
            + "AssetItem.Type, "
            + "AssetItem.HasError, "
            + "AssetItem.AssetItemTodLimitIn, "
            + "AssetItem.AssetItemTodLimitOut,"
            + "AssetItem.AssetID "
            + "FROM "
            + "AssetItem,DC_SourceByTake,DC_SourceByTakeAsset "
            + "WHERE (AssetItem.AssetID = DC_SourceByTakeAsset.AssetID) "
            + "AND (DC_SourceByTake.ID = DC_SourceByTakeAsset.SourceByTakeID) "
            + "AND ( AssetItem.Type = @1 OR AssetItem.Type = @2 )"
            + "AND DC_SourceByTake.ID IN ( ";
          // The dictionary keys are written straight into the IN list as literal integers; they
          // are not bound as parameters.
          foreach (KeyValuePair<Int32, IDADCSourceByTakeBlocData> l_Pair in _DicoSBTBloc)
          {
            l_selectText += l_Pair.Key + ",";
          }
          // Drops the trailing comma left by the loop. For keys 12 and 40 the text becomes "IN (
          // 12,40" and then "IN ( 12,40 )" on the next line.
          l_selectText = l_selectText.TrimEnd(',');
          l_selectText += " )";

          // The two item types fill @1 and @2. The code this call returns is the method's result,
          // so a failure while reading rows later is logged but leaves that code unchanged.
          l_returnCode = l_infraRemoteDb.Select(ref l_reader,l_selectText, CIPRemoteConstants.AssetItemType.MATERIAL, CIPRemoteConstants.AssetItemType.ISI);
          if (l_returnCode == ReturnCode.OK)
          {
            while (l_reader.Read())
            {
              // A NULL or non-positive SourceByTake id leaves this at 0, and the row is skipped.
              Int32 l_assetID = 0;
              if (!l_reader.IsDBNull(0))
              {
                l_assetID =  l_reader.GetInt32(0);
              }
              if (l_assetID > 0)
              {
                l_AssetItemBlocDCData = FactoryPrivate.Instance.CreateIDAAssetItemBlocDCData();
                if (!l_reader.IsDBNull(1))
                {
                  l_AssetItemBlocDCData.ID = l_reader.GetInt32(1);
                }
                if (!l_reader.IsDBNull(2))
                {
                  // The serial number is stored as a signed int and reinterpreted as UInt32, so
                  // negative stored values become large unsigned numbers.
                  l_AssetItemBlocDCData.LsmSerialNum = (UInt32)l_reader.GetInt32(2);
                }
                if (!l_reader.IsDBNull(3))
                {
                  // Status, DiffStatus, Mode, Type and HasError are all byte columns cast directly
                  // to their enums. A NULL column leaves that property as the factory set it.
                  l_AssetItemBlocDCData.Status = (CIPRemoteConstants.SQLStatus)l_reader.GetByte(3);
                }
                if (!l_reader.IsDBNull(4))
                {
                  l_AssetItemBlocDCData.DiffStatus = (CIPRemoteConstants.LsmClipStatus)l_reader.GetByte(4);
                }
                if (!l_reader.IsDBNull(5))
                {
                  l_AssetItemBlocDCData.Mode = (CIPRemoteConstants.Mode)l_reader.GetByte(5);
                }
                if (!l_reader.IsDBNull(6))
                {
                  l_AssetItemBlocDCData.Type = (CIPRemoteConstants.AssetItemType)l_reader.GetByte(6);
                }
                if (!l_reader.IsDBNull(7))
                {
                  l_AssetItemBlocDCData.HasError = (CIPRemoteConstants.AssetItemError)l_reader.GetByte(7);
                }
                if (!l_reader.IsDBNull(8))
                {
                  // A TimeCode is created only when the column is non-NULL, so LimitIn stays as
                  // created by the factory for rows without a limit.
                  l_AssetItemBlocDCData.LimitIn = new TimeCode();
                  l_AssetItemBlocDCData.LimitIn.FromDB((UInt64)l_reader.GetInt64(8));
                }
                if (!l_reader.IsDBNull(9))
                {
                  l_AssetItemBlocDCData.LimitOut = new TimeCode();
                  l_AssetItemBlocDCData.LimitOut.FromDB((UInt64)l_reader.GetInt64(9));
                }
                if (!l_reader.IsDBNull(10))
                {
                  l_AssetItemBlocDCData.AssetID = l_reader.GetInt32(10);
                }

                IDADCSourceByTakeBlocData l_DADataDC = null;
                // A row is attached only when its SourceByTake id is a key with a non-null entry
                // that has a SourceByTake. Rows for other keys are read and then discarded.
                if ((_DicoSBTBloc.TryGetValue(l_assetID, out l_DADataDC) == true) && (l_DADataDC != null) && (l_DADataDC.SourceByTake != null) )
                {
                    // add the dc data
                    if ( l_DADataDC.BlocDataList == null )
                    {
                      // The list is created lazily on the first matching row, so entries that get
                      // no rows keep whatever BlocDataList they already had.
                      l_DADataDC.BlocDataList = new List<IDAAssetItemBlocDCData>();
                    }
                    else
                    {
                      // remove the asset item if already exists
                      for (int i = 0; i < l_DADataDC.BlocDataList.Count; i++)
                      {
                        // Matches on the asset item ID, so running the method again over the same
                        // dictionary replaces earlier data instead of duplicating it.
                        if (l_DADataDC.BlocDataList[i].ID == l_AssetItemBlocDCData.ID)
                        {
                          // Only the first match is removed, and the new item is appended at the
                          // end. For a list [ID 5, ID 7], a new row with ID 5 gives [7, 5].
                          l_DADataDC.BlocDataList.Remove(l_DADataDC.BlocDataList[i]);
                          break;
                        }
                      }
                    }

                    l_DADataDC.BlocDataList.Add(l_AssetItemBlocDCData);
                }
              }
            }
          }
        }
      }

      catch (Exception e)
      {
        // The dictionary entries keep any changes already made before the exception.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }

      // in all cases, destroy the reader
      finally
      {
        // The reader is closed before the database object is destroyed; both steps share one try,
        // so if Close throws, Destroy is skipped.
        try
        {
          // Close the reader if necessary
          if (l_reader != null)
          {
            l_reader.Close();
            l_reader = null;
          }
          // Free the db object
          if (l_infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_infraRemoteDb);
            l_infraRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      // OK means the select succeeded, even if no row matched a dictionary entry.
      return l_returnCode;
    }

    /// <summary>
    /// This method is used to retrieve a little amout of data for late recording const
    /// </summary>
    /// <returns></returns>
    public ReturnCodeGeneric<List<IDAAssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID>> LittleQuery(TimeCode _todLimitInSmallerThan)
    {
      // Unlike the first lookup, this method does not hold a result variable; it returns directly
      // from inside try, and finally still runs before that return.
      IInfraRemoteDb l_Database = null;
      SqlDataReader l_datareader = null;

      try
      {
        // Create the instance of the stdDB interface.
        l_Database = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LittleQuery", m_LogType);
        if (l_Database.Status == InfraEnumStatus.CONNECTED)
        {
          // Selects late-recording candidates: status is one of four pending or error states, the
          // TOD limit-in is before the given timecode, and the retry count is NULL or below the
          // limit with the last creation request older than the retry time in seconds. The type
          // must be MATERIAL or ISI, and the source item must be online.
          String l_query = @"
            SELECT
              AssetItem.ID,
              AssetItem.LsmSerialNum,
              AssetItem.RetryCounter,
              MediaItem.SourceItemID,
              AssetItem.Status,
              AssetItem.Type
            FROM AssetItem
            INNER JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID
            WHERE AssetItem.Status IN (@1, @2, @3, @4)
              AND AssetItem.AssetItemTODLimitIn < @5
              AND (RetryCounter IS NULL OR (RetryCounter < @6 AND DateDiff(s, LastCreationRequest, GetDate()) > @7))
              AND AssetItem.Type IN (@8, @9)
              AND EXISTS (SELECT 0 FROM SourceItem WHERE SourceItem.ID = SourceItemID AND Online = @10)
          ";
          // The parameters are bound by position to @1..@10. The retry count and retry time come
          // from two message-parameter keys, and Int32.Parse throws if either is not numeric,
          // which ends in the NOT_OK return.
          Object[] param = {
                            (Byte)CIPRemoteConstants.SQLStatus.ERR_NO_FILE,
                            (Byte)CIPRemoteConstants.SQLStatus.MAX_RETRIES,
                            (Byte)CIPRemoteConstants.SQLStatus.PEND_REC,
                            (Byte)CIPRemoteConstants.SQLStatus.PEND_REC_NOW,
                            (Int64)_todLimitInSmallerThan.ToDB(),
                            Int32.Parse( FactoryPrivate.Instance.CreateDASOMessageParameter().GetValueFromKey(CIPRemoteConstants.SOM_LATE_RECORDING_RETRY_COUNT)),
                            Int32.Parse( FactoryPrivate.Instance.CreateDASOMessageParameter().GetValueFromKey(CIPRemoteConstants.SOM_LATE_RECORDING_RETRY_TIME))
                            ,CIPRemoteConstants.AssetItemType.MATERIAL,CIPRemoteConstants.AssetItemType.ISI,CIPRemoteConstants.OnlineStatus.ONLINE
          };
          // The same array fills every placeholder, so its order must follow @1..@10 in the query
          // text.
          ReturnCode l_returnCode =  l_Database.Select(ref l_datareader,l_query, param);
          if (l_returnCode == ReturnCode.OK)
          {
            // The list is created only after a successful select, so OK always comes with a list,
            // which may be empty.
            List<IDAAssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID> l_returnValue = new List<IDAAssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID>();
            while (l_datareader.Read())
            {
              // ID and Type are read without NULL checks. LsmSerialNum, RetryCounter, SourceItemID
              // and Status become null when their column is NULL.
              l_returnValue.Add(FactoryPrivate.Instance.CreateIDAAssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID(
                l_datareader.GetInt32(0),
                l_datareader.IsDBNull(1) ? (UInt32?)null : (UInt32)l_datareader.GetInt32(1),
                l_datareader.IsDBNull(2) ? (Byte?)null : l_datareader.GetByte(2),
                l_datareader.IsDBNull(3) ? (Int32?)null : l_datareader.GetInt32(3),
                l_datareader.IsDBNull(4) ? (CIPRemoteConstants.SQLStatus?)null : (CIPRemoteConstants.SQLStatus)l_datareader.GetByte(4),
                (CIPRemoteConstants.AssetItemType)l_datareader.GetByte(5)
                )
              );
            }
            // Returning here still runs finally, so the reader is closed and the database
            // destroyed before the caller gets the list.
            return new ReturnCodeGeneric<List<IDAAssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID>>(ReturnCode.OK, l_returnValue);
          }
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
          // Close the reader if necessary
          if (l_datareader != null)
          {
            l_datareader.Close();
            l_datareader = null;
          }
          // Free the db object
          if (l_Database != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_Database);
            l_Database = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      // Reached when the database is not connected, the select fails or an exception is thrown;
      // the list is always null in these cases.
      return new ReturnCodeGeneric<List<IDAAssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    ///  use to retrieva : list of asset_ID , a list of lsmid , a list of lsmserialnumber , and a caemra.
    /// </summary>
    /// <param name="_louthID">the louth id of the clip</param>
    /// <param name="_materialID">the material id of the clip</param>
    /// <param name="_type">the asset item type</param>
    /// <param name="_mode">the asset item mode</param>
    /// <returns>the query result</returns>
    public ReturnCodeGeneric<List<IDAAssetItemAssetLsmIDLsmSerialNumCamera>> GetIDAssetIDLsmIDLsmSerialNumCamera(String _louthID, String _materialID, 
      CIPRemoteConstants.AssetItemType _type, CIPRemoteConstants.Mode _mode)
    {
      //get an object to interact with the database if possible
      IInfraRemoteDb l_Database = null;
      // Matches on clip louth id, material id, type and mode, so one clip can yield several rows,
      // one for each camera.
      SqlDataReader l_datareader = null;

      try
      {
        // Create the instance of the stdDB interface.
        l_Database = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDAssetIDLsmIDLsmSerialNumCamera", m_LogType);
        if (l_Database.Status == InfraEnumStatus.CONNECTED)
        {
          // The filter Camera Is Not Null means GetString(4) never sees a NULL camera in this
          // overload.
          String l_query = "SELECT ID, AssetID, LsmID, LsmSerialNum, Camera FROM AssetItem WHERE ClipLouthID = @1 AND ClipMaterialID = @2 AND Type = @3 AND Camera Is Not Null AND Mode=@4";
          // Type and mode are cast to Byte to match how those columns are stored.
          ReturnCode l_returnCode = l_Database.Select(ref l_datareader, l_query, _louthID, _materialID, (Byte)_type, (Byte)_mode);
          if(l_returnCode == ReturnCode.OK)
          {
            List<IDAAssetItemAssetLsmIDLsmSerialNumCamera> l_returnValue = new List<IDAAssetItemAssetLsmIDLsmSerialNumCamera>();
            while (l_datareader.Read())
            {
              // The factory takes ID, AssetID, camera, LsmID and serial number in that order,
              // unlike the column order of the select. Only the first character of Camera is kept,
              // and an empty string throws and ends in NOT_OK.
              l_returnValue.Add(FactoryPrivate.Instance.CreateAssetItemAssetLsmIDLsmSerialNumCamera(
                                                                                                    l_datareader.GetInt32(0),
                                                                                                    l_datareader.GetInt32(1),
                                                                                                    l_datareader.GetString(4)[0],
                                                                                                    l_datareader.GetInt16(2),
                                                                                                    (UInt32)l_datareader.GetInt32(3))
                               );
            }
            return new ReturnCodeGeneric<List<IDAAssetItemAssetLsmIDLsmSerialNumCamera>>(ReturnCode.OK, l_returnValue);
          }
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
          // Close the reader if necessary
          if (l_datareader != null)
          {
            l_datareader.Close();
            l_datareader = null;
          }
          // Free the db object
          if (l_Database != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_Database);
            l_Database = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      // A failed select, a missing connection or a read error all return NOT_OK with a null list,
      // never a partial list.
      return new ReturnCodeGeneric<List<IDAAssetItemAssetLsmIDLsmSerialNumCamera>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    ///  use to retrieva : list of asset_ID , a list of lsmid , a list of lsmserialnumber , and a caemra.
    /// </summary>
    /// <param name="_assetID"></param>
    /// <returns>the query result</returns>
    public ReturnCodeGeneric<List<IDAAssetItemAssetLsmIDLsmSerialNumCamera>> GetIDAssetIDLsmIDLsmSerialNumCamera(Int32 _assetID)
    {
      //get an object to interact with the database if possible
      IInfraRemoteDb l_Database = null;
      // This overload filters on AssetID only, so it returns every item of the asset whatever its
      // type or mode.
      SqlDataReader l_datareader = null;

      try
      {
        // Create the instance of the stdDB interface.
        l_Database = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDAssetIDLsmIDLsmSerialNumCamera", m_LogType);
        if (l_Database.Status == InfraEnumStatus.CONNECTED)
        {
          // There is no NULL filter on Camera here, so a row with a NULL camera throws in
          // GetString and the whole call returns NOT_OK.
          String l_query = "SELECT ID, AssetID, LsmID, LsmSerialNum, Camera FROM AssetItem WHERE AssetID = @1";
          ReturnCode l_returnCode = l_Database.Select(ref l_datareader, l_query, _assetID);
          if (l_returnCode == ReturnCode.OK)
          {
            List<IDAAssetItemAssetLsmIDLsmSerialNumCamera> l_returnValue = new List<IDAAssetItemAssetLsmIDLsmSerialNumCamera>();
            while (l_datareader.Read())
            {
              // The caller's _assetID is passed in place of column 1, which holds the same value
              // under the WHERE clause. Camera is trimmed before its first character is taken, so
              // a leading space is skipped.
              l_returnValue.Add(FactoryPrivate.Instance.CreateAssetItemAssetLsmIDLsmSerialNumCamera(l_datareader.GetInt32(0),
                                                                                                    _assetID,
                                                                                                    l_datareader.GetString(4).Trim()[0],
                                                                                                    l_datareader.GetInt16(2),
                                                                                                    (UInt32)l_datareader.GetInt32(3))
                               );
            }
            return new ReturnCodeGeneric<List<IDAAssetItemAssetLsmIDLsmSerialNumCamera>>(ReturnCode.OK, l_returnValue);
          }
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
          // Close the reader if necessary
          if (l_datareader != null)
          {
            l_datareader.Close();
            l_datareader = null;
          }
          // Free the db object
          if (l_Database != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_Database);
            l_Database = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return new ReturnCodeGeneric<List<IDAAssetItemAssetLsmIDLsmSerialNumCamera>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Get the IDAIDLSMEx with the Id of the asset item
    /// </summary>
    /// <param name="_AssetItemId">the Id of the asset item</param>
    /// <returns>the query result</returns>
    public ReturnCodeGeneric<IDAIDLSMEx> GetIDLSMExById(Int32 _AssetItemId)
    {
      // The result object is created up front, and its ReturnCode is overwritten by the select
      // result below.
      SqlDataReader l_datareader = null;
      ReturnCodeGeneric<IDAIDLSMEx> l_returnValue = new ReturnCodeGeneric<IDAIDLSMEx>(ReturnCode.NOT_OK, null);

      //get an object to interact with the database if possible
      IInfraRemoteDb l_Database = null;
      try
      {
        // Create the instance of the stdDB interface.
        l_Database = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
        if (l_Database.Status == InfraEnumStatus.CONNECTED)
        {
          // TOP 1 on the primary id returns at most one row, and all three columns are read
          // without NULL checks.
          String l_query = "SELECT TOP 1 LsmID, Camera, LsmSerialNum FROM AssetItem WHERE ID=@1";
          // When the select succeeds but no row exists, the code stays OK while ReturnValue stays
          // null, so callers have to check both.
          l_returnValue.ReturnCode = l_Database.Select(ref l_datareader, l_query, _AssetItemId);
          if (((ReturnCode)l_returnValue == ReturnCode.OK) && l_datareader.Read())
          {
            // LsmID, Camera and LsmSerialNum are wrapped values; each is filled through its Value
            // property.
            IDAIDLSMEx l_data = DataAccess.DAFactory.Instance.CreateIDAIDLSMEx("GetIDLSMEx");
            l_data.LsmID.Value = l_datareader.GetInt16(0);
            l_data.Camera.Value = l_datareader.GetString(1)[0];
            l_data.LsmSerialNum.Value = (UInt32)l_datareader.GetInt32(2);
            l_returnValue.ReturnValue = l_data;
          }
        }
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        // The result is replaced as a whole, so no half-filled object or OK code survives an
        // exception.
        l_returnValue = new ReturnCodeGeneric<IDAIDLSMEx>(ReturnCode.NOT_OK, null);
      }
      finally
      {
        // The reader and the database are freed in separate try blocks, so a failure closing the
        // reader still lets Destroy run.
        try
        {
          // Close the reader if necessary
          if (l_datareader != null)
          {
            l_datareader.Close();
            l_datareader = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }

        try
        {
          // Free the db object
          if (l_Database != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_Database);
            l_Database = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return l_returnValue;
    }

    /// <summary>
    /// Get the IDAIDLSMEx with the AssetId
    /// </summary>
    /// <param name="_AssetId"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<IDAIDLSMEx> GetIDLSMExByAssetId(Int32 _AssetId)
    {
      SqlDataReader l_datareader = null;
      ReturnCodeGeneric<IDAIDLSMEx> l_returnValue = new ReturnCodeGeneric<IDAIDLSMEx>(ReturnCode.NOT_OK, null);

      //get an object to interact with the database if possible
      IInfraRemoteDb l_Database = null;
      try
      {
        // Create the instance of the stdDB interface.
        l_Database = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
        if (l_Database.Status == InfraEnumStatus.CONNECTED)
        {
          // An asset can have several items, and ordering by Mode descending picks the one with
          // the highest Mode value.
          String l_query = "Select TOP 1 Camera, LsmID, LsmSerialNum from AssetItem where AssetID = @1 order by Mode desc";
          l_returnValue.ReturnCode = l_Database.Select(ref l_datareader, l_query, _AssetId);
          // No row keeps the code from Select, which may be OK, with a null ReturnValue.
          if (((ReturnCode)l_returnValue == ReturnCode.OK) && l_datareader.Read())
          {
            IDAIDLSMEx l_data = DataAccess.DAFactory.Instance.CreateIDAIDLSMEx("GetIDLSMExByAssetId");
            // Each column is checked for NULL, so a missing value leaves that field as the factory
            // created it instead of throwing.
            if (!l_datareader.IsDBNull(0))
              l_data.Camera.Value = l_datareader.GetString(0)[0];
            if (!l_datareader.IsDBNull(1))
              l_data.LsmID.Value = l_datareader.GetInt16(1);
            if (!l_datareader.IsDBNull(2))
              l_data.LsmSerialNum.Value = (UInt32)l_datareader.GetInt32(2);
            l_returnValue.ReturnValue = l_data;
          }
        }
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        l_returnValue = new ReturnCodeGeneric<IDAIDLSMEx>(ReturnCode.NOT_OK, null);
      }
      finally
      {
        try
        {
          // Close the reader if necessary
          if (l_datareader != null)
          {
            l_datareader.Close();
            l_datareader = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }

        try
        {
          // Free the db object
          if (l_Database != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_Database);
            l_Database = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return l_returnValue;
    }

    /// <summary>
    /// Get the Id LSMEx from the Id LSMEx passed in parameter, get all id lsmex of other assetitem corresponding to the items from the source item referenced by a same position in program source
    /// </summary>
    /// <param name="_IdLsmEx"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<List<IDAIDLSMEx>> GetFillNextIdLSMExToPreload(IDAIDLSMEx _IdLsmEx)
    {
      SqlDataReader l_datareader = null;
      // Starts with an empty list, not null, so callers can enumerate the result even on failure;
      // the catch block keeps the same shape.
      ReturnCodeGeneric<List<IDAIDLSMEx>> l_returnValue = new ReturnCodeGeneric<List<IDAIDLSMEx>>(ReturnCode.NOT_OK, new List<IDAIDLSMEx>(0));

      //get an object to interact with the database if possible
      IInfraRemoteDb l_Database = null;
      try
      {
        // Create the instance of the stdDB interface.
        l_Database = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
        if (l_Database.Status == InfraEnumStatus.CONNECTED)
        {
          // Each of the three subqueries finds the item with the given LsmID, Camera and serial
          // number and takes its MSListID, Type and Role. The outer query returns every item
          // sharing all three, ordered by MSListPos, and the given item itself is included.
          String l_query = "SELECT LsmID, Camera, LsmSerialNum "
            + "FROM AssetItem, Asset "
            + "WHERE AssetItem.AssetID = Asset.ID AND Asset.MSListID "
            + "= (SELECT MSListID FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID AND LsmID = @1 AND Camera Like @2 AND LsmSerialNum = @3) "
            + "AND AssetItem.Type = (SELECT Type FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID AND LsmID = @1 AND Camera Like @2 AND LsmSerialNum = @3) "
            + "AND AssetItem.Role = (SELECT Role FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID AND LsmID = @1 AND Camera Like @2 AND LsmSerialNum = @3) ORDER BY MSListPos";
          // The same three values fill @1..@3 in all three subqueries. If no item matches, the
          // comparisons are against NULL and the list stays empty with OK. If several items match,
          // the subquery error is caught and NOT_OK is returned.
          l_returnValue.ReturnCode = l_Database.Select(ref l_datareader, l_query, _IdLsmEx.LsmID.Value, _IdLsmEx.Camera.Value, _IdLsmEx.LsmSerialNum.Value);
          // The return code is checked on each pass, so a failed select never reaches Read on the
          // reader.
          while (((ReturnCode)l_returnValue == ReturnCode.OK) && l_datareader.Read())
          {
            IDAIDLSMEx l_data = DataAccess.DAFactory.Instance.CreateIDAIDLSMEx("GetIDLSMExByAssetId");
            // LsmID is read with GetInt16, as the other lookups read the same column.
            l_data.LsmID.Value = l_datareader.GetInt16(0);
            // Only the first character of Camera is kept, and Camera and LsmSerialNum are read
            // without NULL checks, so a NULL in either throws and the result is reset to NOT_OK.
            l_data.Camera.Value = l_datareader.GetString(1)[0];
            l_data.LsmSerialNum.Value = (UInt32)l_datareader.GetInt32(2);
            l_returnValue.ReturnValue.Add(l_data);
          }
        }
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        l_returnValue = new ReturnCodeGeneric<List<IDAIDLSMEx>>(ReturnCode.NOT_OK, new List<IDAIDLSMEx>(0));
      }
      finally
      {
        try
        {
          // Close the reader if necessary
          if (l_datareader != null)
          {
            l_datareader.Close();
            l_datareader = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }

        try
        {
          // Free the db object
          if (l_Database != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_Database);
            l_Database = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      // On success the list follows MSListPos order; on any failure it is the empty list, never
      // null.
      return l_returnValue;
    }

  }
}
