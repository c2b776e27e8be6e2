/*
 * Reads and updates Source rows and their links to SourceItem, Storage, MediaItem and Asset rows.
 * Most methods get a remote database handle from InfraFactoryDataAccess, run one SQL statement
 * with positional @1..@n parameters, and wrap the outcome in a ReturnCodeGeneric whose ReturnCode
 * marks success. The update methods can instead borrow the handle inside a caller's transaction.
 * Readers are closed and owned handles destroyed in finally blocks. Most methods catch and log
 * exceptions under m_LogType, so callers usually get NOT_OK or a default value rather than an
 * exception. Read methods build IDASource objects either column by column or from an ID followed
 * by LoadFromDB.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms; 
using System.Data;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject 
{
  /// <summary> 
  /// This interface define the static methods on a Source
  /// </summary>
  internal class SourceStatic : IDASourceStatic 
  {
    // log type
    protected string m_LogType = "DADataObject";

    #region SourceItem Methods
    /// <summary>
    /// Get all Sources with list SourceItems
    /// </summary>
    /// <returns>Return list of Source</returns>
    public ReturnCodeGeneric<List<IDASource>> GetAllSourcesWithList()
    {
      // The result starts as a null list with whatever code the one-argument constructor sets.
      // Only the success path further down sets OK, so an exception leaves that initial code and a
      // null list.
      ReturnCodeGeneric<List<IDASource>> returnValue = new ReturnCodeGeneric<List<IDASource>>(null);

      // The steps are: load sources, load the source items the current rights allow, sort both
      // lists, attach to each source the items whose SourceID equals its ID, then drop sources
      // that got none.
      try
      {
        // This factory-made source is only the object through which SelectFromDB(false) loads the
        // source list below.
        IDASource source = DAFactory.Instance.CreateIDASource(m_LogType);
        IDASourceItem sourceItem = DAFactory.Instance.CreateIDASourceItem(m_LogType);

        // retrieve all source
        List<IDASource> sourceList = source.SelectFromDB(false).ReturnValue;

        // Find source items
        List<IDASourceItem> sourceItemList = DAStatic.Instance.SourceItemStatic.GetSourceItemsWithRights().ReturnValue;

        // process the sourceItems asociated to all sources
        if (sourceList != null && sourceItemList != null)
        {
          // Sort sources by names
          sourceList.Sort((s1, s2) => s1.Name.Value.CompareTo(s2.Name.Value));

          // Sort SourceItems by type
          sourceItemList.Sort((s1, s2) => s1.Type.Value.CompareTo(s2.Type.Value));

          // First process all sources
          foreach (IDASource item in sourceList)
          {
            // Get source items
            item.SourceItems = sourceItemList.FindAll(si => si.SourceID == item.ID);
          }
        }

        // get all real source, ie with sourceItems
        List<IDASource> ret = sourceList.FindAll(s => s.SourceItems.Count > 0);
        // Return Value
        returnValue.ReturnValue = ret;
        // List.FindAll keeps the sorted order, so sources come back ordered by name and each
        // SourceItems list is ordered by type. For example, a source named "B" with items of types
        // 2 and 0 gets them as 0, 2. If the source list came back null, the FindAll above throws,
        // the catch logs it, and the method returns the initial null result.
        returnValue.ReturnCode = ReturnCode.OK;

      }

      catch (Exception e)
      {
        // Exceptions from loading, sorting or matching are only logged; the caller gets the
        // initial result.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }

      return returnValue;
    }

    /// <summary>
    /// Return channel infos with LSM Serial number and source item name, based on the channel number and machine ID
    /// </summary>
    /// <param name="_machineID">LSM serial number in DB</param>
    /// <param name="_num">Channel number</param>
    public ReturnCodeGeneric<IDALsmSerialNumSourceItemNameMSList> GetChannelInfo(uint _machineID, byte _num)
    {
      // The handle and the reader are both released in the finally, whichever of the two returns
      // is taken.
      IInfraRemoteDb thisNodeDB = null;
      SqlDataReader dataReader = null;

      try
      {

        thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetChannelInfo", m_LogType);

        // When the handle is not connected, no query runs and control falls through to the NOT_OK
        // result at the end.
        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // TOP 1 limits the result to a single row even when several joined source items match
          // the channel number and serial. With no ORDER BY, the query does not fix which of those
          // rows is returned.
          string sql =
            @"
            SELECT TOP 1 LsmSerialNum, SourceItem.Name, MSListID, MSListPos, MSListType, MSUnsync, FillKeyID, FillKeyType, FIllKeyPos
            FROM Source
            INNER JOIN SourceItem ON SourceItem.SourceID = Source.ID
            WHERE Num = @1
            AND LsmSerialNum = @2
          ";

          ReturnCode rc = thisNodeDB.Select(ref dataReader, sql, _num, (int)_machineID);

          // A failed select and an empty result both end at the NOT_OK return after the finally.
          if ((rc == ReturnCode.OK) && dataReader.Read())
          {
            // besoin de prendre des valeurs nullable car les valeurs feront partie des paramètre DB et peuvent êtres
            // nulles si pas encore initialisées - TestTool/Xflash
            uint? LsmSerialNum = null;
            // Every selected column has its own nullable local, left null when that column is
            // DBNull. Indexes 0 to 8 follow the SELECT list order.
            string Name = null;
            int? MSListID = null;
            byte? MSListPos = null;
            byte? MSListType = null;
            byte? MSUnsync = null;
            int? FillKeyID = null;
            byte? FillKeyType = null;
            byte? FIllKeyPos = null;

            // The serial comes back as Int32 and is cast to uint, mirroring the int cast applied
            // to the parameter.
            if (!dataReader.IsDBNull(0))
              LsmSerialNum = (uint)dataReader.GetInt32(0);

            if (!dataReader.IsDBNull(1))
              Name = dataReader.GetString(1);

            if (!dataReader.IsDBNull(2))
              MSListID = dataReader.GetInt32(2);

            // GetByte needs a tinyint column; any other column type raises InvalidCastException,
            // which the catch logs before the method returns NOT_OK.
            if (!dataReader.IsDBNull(3))
              MSListPos = dataReader.GetByte(3);

            if (!dataReader.IsDBNull(4))
              MSListType = dataReader.GetByte(4);

            if (!dataReader.IsDBNull(5))
              MSUnsync = dataReader.GetByte(5);

            if (!dataReader.IsDBNull(6))
              FillKeyID = dataReader.GetInt32(6);

            if (!dataReader.IsDBNull(7))
              FillKeyType = dataReader.GetByte(7);

            if (!dataReader.IsDBNull(8))
              FIllKeyPos = dataReader.GetByte(8);

            // The factory takes its arguments in a different order from the SELECT: Name comes
            // after MSUnsync, and FIllKeyPos comes before FillKeyType. Changing either list means
            // matching the factory's parameter order by hand.
            IDALsmSerialNumSourceItemNameMSList returnValue = FactoryPrivate.Instance.CreateIDALsmSerialNumSourceItemNameMSList(LsmSerialNum, MSListID, MSListPos, MSListType, MSUnsync, Name, FillKeyID, FIllKeyPos, FillKeyType);
            // Returning from inside the try still runs the finally, so the reader and handle are
            // released before the caller receives the result.
            return new ReturnCodeGeneric<IDALsmSerialNumSourceItemNameMSList>(ReturnCode.OK, returnValue);
          }
        }
      }

      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }

      finally
      {
        // Cleanup runs in its own try, so an error while closing is logged instead of replacing
        // the value being returned.
        try
        {
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
          }

          if (thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
          }
        }

        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      // Return Value
      return new ReturnCodeGeneric<IDALsmSerialNumSourceItemNameMSList>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Selects sources that have source items of the given type and mode on storage of the given
    /// type. Because Source.* is selected over the joins without grouping, the SQL yields one row
    /// per matching source item, so a source with two matching items appears in two rows.
    /// </summary>
    public ReturnCodeGeneric<List<IDASource>> GetAllIngest(CIPRemoteConstants.StorageType _storageType, CIPRemoteConstants.SourceItemType _sourceItemType, CIPRemoteConstants.Mode _sourceItemMode, IDAUserManager _userManager)
    {
      // The result starts as NOT_OK with a null list, so a failure before SelectFromDB returns
      // that.
      ReturnCodeGeneric<List<IDASource>> ret = new ReturnCodeGeneric<List<IDASource>>(ReturnCode.NOT_OK, null);
      IDAPrivateSource source = null;

      try
      {
        // This private source object only executes the query; it is destroyed in the finally.
        source = FactoryPrivate.Instance.CreateSource();
        string condition = @"
          SELECT Source.*
          FROM Source
          INNER JOIN SourceItem ON SourceItem.SourceID = Source.ID
          INNER JOIN Storage ON Storage.SerialNumber = SourceItem.LsmSerialNum
          WHERE Storage.Type = @1
            AND SourceItem.Type = @2
            AND SourceItem.Mode = @3
        ";

        // With a user manager, its IngestSourceItemClause text is appended to the WHERE part as
        // is. A null manager adds no rights filter.
        if (_userManager != null)
        {
          condition += " AND " + _userManager.IngestSourceItemClause;
        }

        // Rows are ordered by storage user number, storage name, serial number, then channel
        // number, so sources come out grouped by storage.
        condition += " ORDER BY Storage.NumUser, Storage.Name, Storage.SerialNumber, SourceItem.Num";

        // The three enum values are cast to byte and fill @1, @2 and @3 in that order.
        object[] oParams = new object[] { (byte)_storageType, (byte)_sourceItemType, (byte)_sourceItemMode };
        // ret is replaced by SelectFromDB's own result, including its return code.
        ret = source.SelectFromDB(condition, oParams, true);
      }
      catch (Exception e)
      {
        // Return Value
        ret.ReturnCode = ReturnCode.NOT_OK;
        // The catch forces NOT_OK; the list in ret is whatever it held when the exception
        // occurred.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (source != null)
          {
            // The private source created above is handed back to the factory for destruction even
            // when the query threw.
            InfraFactoryDataAccess.Instance.Destroy(source);
            source = null;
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
    /// Retrieve source according to eSourceItemType
    /// </summary>
    public ReturnCodeGeneric<List<IDASource>> GetAll(CIPRemoteConstants.StorageType _storageType, CIPRemoteConstants.SourceItemType _sourceItemType, IDAUserManager _userManager, CIPRemoteConstants.OnlineStatus? _sourceItemOnline, CIPRemoteConstants.StorageState? _storageState)
    {
      // The result starts as NOT_OK with a null list; the SelectFromDB call further down replaces
      // it.
      ReturnCodeGeneric<List<IDASource>> ret = new ReturnCodeGeneric<List<IDASource>>(ReturnCode.NOT_OK, null);
      IDAPrivateSource source = null;

      try
      {
        source = FactoryPrivate.Instance.CreateSource();
        // Grouping on every selected Source column collapses the per-item rows to one row per
        // source. The MIN aggregates give each source a sort key taken from its lowest storage
        // user number, storage name, serial and channel. For example, a source with items on
        // storages with user numbers 2 and 5 sorts as 2. Name1 keeps the storage name apart from
        // Source.Name.
        String condition =
          @"
          SELECT Source.ID, Source.Name, Source.Description, Source.MSListID, Source.MSListPos, Source.MSListType, Source.MSUnsync, Source.FillKeyID, Source.FillKeyType, 
                      Source.FillKeyPos, MIN(Storage.NumUser) as NumUser, MIN(Storage.Name) as Name1, MIN(Storage.SerialNumber) as SerialNumber, MIN(SourceItem.Num) as Num
          FROM Source
          INNER JOIN SourceItem ON SourceItem.SourceID = Source.ID
          INNER JOIN Storage ON Storage.SerialNumber = SourceItem.LsmSerialNum
          WHERE Storage.Type = @1
            AND SourceItem.Type = @2            
        ";

        // The @3 and @4 filters are added only when their nullable argument has a value. The
        // parameter array always holds four entries, so the positions stay fixed whether or not a
        // placeholder appears in the SQL.
        if (_sourceItemOnline.HasValue)
        {
          condition += " AND SourceItem.Online = @3";
        }

        if (_storageState.HasValue)
        {
          condition += " AND Storage.State = @4";
        }

        if (_userManager != null)
        {
          // The user manager's SourceItemClause text is appended unchanged; a null manager leaves
          // rights unfiltered.
          condition += " AND " + _userManager.SourceItemClause;
        }

        condition += " GROUP BY  Source.ID, Source.Name, Source.Description, Source.MSListID, Source.MSListPos, Source.MSListType, Source.MSUnsync, Source.FillKeyID, Source.FillKeyType, Source.FillKeyPos";

        // ORDER BY uses the SELECT aliases, which SQL Server allows after GROUP BY.
        condition += " ORDER BY NumUser, Name1, SerialNumber, Num";
        // An absent filter gets 0 in its slot. For example, with no online filter but a storage
        // state given, @3 is 0 and absent from the SQL, while @4 carries the state.
        object[] oParams = new object[] { (byte)_storageType, (byte)_sourceItemType, (_sourceItemOnline.HasValue ? (byte)_sourceItemOnline.Value : (byte)0), (byte)(_storageState.HasValue ? (byte)_storageState.Value : (byte)0) };
        // SelectFromDB's result, including its code, becomes the method's result.
        ret = source.SelectFromDB(condition, oParams, true);
      }
      catch (Exception e)
      {
        // Return Value
        ret.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (source != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(source);
            source = null;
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

    /// <summary>
    /// Unlike most methods here, there is no catch: an exception from the query propagates to the
    /// caller after the finally has destroyed the handle.
    /// </summary>
    public ReturnCodeGeneric<byte?> GetMslListPos(int _mediaItemID)
    {
      //Return Value
      ReturnCodeGeneric<byte?> ret = new ReturnCodeGeneric<byte?>(ReturnCode.NOT_OK, null);

      IInfraRemoteDb thisNodeDB = null;

      try
      {
        thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMslListPos", m_LogType);

        if (thisNodeDB.Status == InfraEnumStatus.CONNECTED)
        {
          // The nested subqueries walk from MediaItem to SourceItem to Source. An unknown media
          // item makes the inner lookups NULL, so no Source row matches. A subquery returning more
          // than one row makes SQL Server raise an error.
          string requete = "SELECT MSListPos FROM Source WHERE ID=(SELECT SourceID FROM SourceItem WHERE ID =(SELECT SourceItemID FROM MediaItem where ID=@1))";
          object oParams = _mediaItemID;
          // ret is replaced by Scalar's own result, so its code and nullable byte come straight
          // from the handle.
          ret = thisNodeDB.Scalar<byte?>(requete, oParams);
        }
        else
        {
          // A missing connection is reported with its own code, separate from the plain NOT_OK of
          // a failed query.
          ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }

      finally
      {
        try
        {
          if (thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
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
    /// Return source according source item id
    /// </summary>
    /// <param name="_sourceItemId">Source item id</param>
    /// <returns>Source, null if not found</returns>
    public ReturnCodeGeneric<IDASource> GetSource(int _sourceItemId)
    {
      string strSQL = string.Empty;
      IInfraRemoteDb thisNodeDB = null;
      ReturnCode rc = ReturnCode.NOT_OK;
      SqlDataReader dataReader = null;

      // Return Value
      ReturnCodeGeneric<IDASource> ret = new ReturnCodeGeneric<IDASource>(ReturnCode.NOT_OK, null);
      try
      {
        // The handle name passed here only labels the caller; the handle is destroyed in the
        // finally.
        thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSource", m_LogType);

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The comma join with SourceItem.SourceID = Source.ID behaves as an inner join, so
          // SourceID at index 0 always equals a real Source.ID.
          strSQL = @"
                SELECT SourceID,Source.Name, Source.MSListID, Source.MSListPos,MSListType,MSUnsync 
                FROM Source, SourceItem
                WHERE SourceItem.ID = @1 
                  AND SourceItem.SourceID = Source.ID";
          rc = thisNodeDB.Select(ref dataReader, strSQL, _sourceItemId);

          if (rc == ReturnCode.OK)
          {
            // OK is set before any row is read, so a successful query that finds no row gives OK
            // with a null source; callers must check the value as well as the code.
            ret.ReturnCode = ReturnCode.OK;
            // Each row replaces ret.ReturnValue, so if several rows came back the last one is
            // returned.
            while (dataReader.Read())
            {
              IDASource source = DAFactory.Instance.CreateIDASource("GetSource");

              // ID is read without a null check, because the equality join cannot match a NULL
              // SourceID.
              source.ID.Value = dataReader.GetInt32(0);
              if (!dataReader.IsDBNull(1))
                source.Name.Value = dataReader.GetString(1);
              if (!dataReader.IsDBNull(2))
                source.MSListID.Value = dataReader.GetInt32(2);
              if (!dataReader.IsDBNull(3))
                source.MSListPos.Value = dataReader.GetByte(3);
              if (!dataReader.IsDBNull(4))
                source.MSListType.Value = dataReader.GetByte(4);
              if (!dataReader.IsDBNull(5))
                source.MSUnsync.Value = dataReader.GetByte(5);
              
              // Return Value
              ret.ReturnValue = source;
            }
          }

          // The reader is closed and nulled here, so the same check in the finally does nothing on
          // this path.
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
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
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
          }

          if (thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
          }
        }

        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return ret;
    }

    public ReturnCodeGeneric<int> GetSourceIDFromAssetID(int _AssetID)
    {
      // The one-argument constructor sets the value to 0. When the handle is not connected or an
      // exception is logged, the caller receives 0 with that constructor's default code.
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(0);
      string requete = string.Empty;
      IInfraRemoteDb thisNodeDB = null;

      try
      {
        thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("functionName", m_LogType);

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The join runs from AssetItem through MediaItem to SourceItem to find the source of the
          // asset's media.
          requete = "SELECT SourceItem.SourceID FROM SourceItem,MediaItem,AssetItem WHERE SourceItem.ID = MediaItem.SourceItemID AND MediaItem.ID = AssetItem.MediaItemID AND AssetItem.AssetID = @1";

         // ret is replaced by the handle's Scalar result, carrying its code and value.
         ret = thisNodeDB.Scalar<int>(requete, _AssetID);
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
          if (thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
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
    /// Same mapping as GetSource(int), but the source is found by storage serial and channel number
    /// instead of source item ID.
    /// </summary>
    public ReturnCodeGeneric<IDASource> GetSource(uint _LsmSerialNum, byte _ChannelNum)
    {
      string strSQL = string.Empty;
      IInfraRemoteDb thisNodeDB = null;
      ReturnCode rc = ReturnCode.NOT_OK;
      SqlDataReader dataReader = null;

      // Return Value
      ReturnCodeGeneric<IDASource> ret = new ReturnCodeGeneric<IDASource>(ReturnCode.NOT_OK, null);
      try
      {
        thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSource", m_LogType);

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          strSQL = @"
                SELECT SourceID,Source.Name, Source.MSListID, Source.MSListPos,MSListType,MSUnsync 
                FROM Source, SourceItem
                WHERE SourceItem.LsmSerialNum = @1 AND SourceItem.Num = @2 
                  AND SourceItem.SourceID = Source.ID";
          // The serial is cast to int with the same unchecked mapping used by GetChannelInfo, and
          // the channel binds to @2.
          rc = thisNodeDB.Select(ref dataReader, strSQL, (int)_LsmSerialNum, _ChannelNum);

          if (rc == ReturnCode.OK)
          {
            // As in the other GetSource, OK with a null value means the query ran but no source
            // item sits on that serial and channel.
            ret.ReturnCode = ReturnCode.OK;
            while (dataReader.Read())
            {
              IDASource source = DAFactory.Instance.CreateIDASource("GetSource");

              source.ID.Value = dataReader.GetInt32(0);
              if (!dataReader.IsDBNull(1)) 
                source.Name.Value = dataReader.GetString(1);
              if (!dataReader.IsDBNull(2)) 
                source.MSListID.Value = dataReader.GetInt32(2);
              if (!dataReader.IsDBNull(3)) 
                source.MSListPos.Value = dataReader.GetByte(3);
              if (!dataReader.IsDBNull(4)) 
                source.MSListType.Value = dataReader.GetByte(4);
              if (!dataReader.IsDBNull(5)) 
                source.MSUnsync.Value = dataReader.GetByte(5);

              // Return Value
              ret.ReturnValue = source;
            }
          }

          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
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
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
          }

          if (thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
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
    /// Get all FillKey sources
    /// </summary>
    /// <param name="_fillKeyId">FillKeyID</param>
    public ReturnCodeGeneric<List<IDASource>> GetFillKeySources(int _fillKeyId)
    {
      string strSQL = string.Empty;
      IInfraRemoteDb thisNodeDB = null;
      ReturnCode rc = ReturnCode.NOT_OK;
      SqlDataReader dataReader = null;

      // Return Value
      ReturnCodeGeneric<List<IDASource>> ret = new ReturnCodeGeneric<List<IDASource>>(ReturnCode.NOT_OK, new List<IDASource>());
      // The list is created up front, so callers always get a non-null list, empty when the handle
      // was not connected or the query failed.
      try
      {
        thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFillKeySources", m_LogType);

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Only IDs are read here; the rest of each source is filled in by LoadFromDB.
          strSQL = @"Select ID FROM Source WHERE FillKeyID = @1";
          rc = thisNodeDB.Select(ref dataReader, strSQL, _fillKeyId);

          if (rc == ReturnCode.OK)
          {
            ret.ReturnCode = ReturnCode.OK;
            while (dataReader.Read())
            {
              IDASource source = DAFactory.Instance.CreateIDASource("GetFillKeySources");

              source.ID.Value = dataReader.GetInt32(0);
              // LoadFromDB runs once per returned row while this reader is still open, so a list
              // of N sources costs N extra loads.
              source.LoadFromDB(false);

              // Return Value
              ret.ReturnValue.Add(source);
            }
          }

          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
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
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
          }

          if (thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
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
    /// Get all gang sources
    /// </summary>
    /// <param name="_msListId">MSListID</param>
    public ReturnCodeGeneric<List<IDASource>> GetGangSources(int _msListId, byte _msListType)
    {
      string strSQL = string.Empty;
      IInfraRemoteDb thisNodeDB = null;
      ReturnCode rc = ReturnCode.NOT_OK;
      SqlDataReader dataReader = null;

      // Return Value
      ReturnCodeGeneric<List<IDASource>> ret = new ReturnCodeGeneric<List<IDASource>>(ReturnCode.NOT_OK, new List<IDASource>());
      try
      {
        thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGangSources", m_LogType);

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // A source is returned only when both its list ID and its list type match.
          strSQL = @"Select ID from Source where MSListID = @1 and MSListType = @2";
          rc = thisNodeDB.Select(ref dataReader, strSQL, _msListId, _msListType);

          if (rc == ReturnCode.OK)
          {
            ret.ReturnCode = ReturnCode.OK;
            while (dataReader.Read())
            {
              IDASource source = DAFactory.Instance.CreateIDASource("GetGangSources");

              source.ID.Value = dataReader.GetInt32(0);
              // Each source is completed by its own LoadFromDB call, as in GetFillKeySources.
              source.LoadFromDB(false);

              // Return Value
              ret.ReturnValue.Add(source);
            }
          }

          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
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
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
          }

          if (thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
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
    /// Retrieve sources of a storage
    /// </summary>
    /// <param name="_serialNum"></param>
    /// <param name="_sourceItemClause"></param>
    public ReturnCodeGeneric<List<IDASource>> GetLoResSourcesOfStorage(int _serialNum, string _sourceItemClause)
    {
      string strSQL = string.Empty;
      IInfraRemoteDb thisNodeDB = null;
      ReturnCode rc = ReturnCode.NOT_OK;
      // The list is non-null from the start; the code stays NOT_OK until the select succeeds.
      ReturnCodeGeneric<List<IDASource>> ret = new ReturnCodeGeneric<List<IDASource>>(rc, new List<IDASource>());
      SqlDataReader dataReader = null;
      // Holds the ID of the last source added, so rows for that same source that follow directly
      // are skipped. Only adjacent repeats are skipped: rows with SourceID 7, 7, 9 give sources 7
      // and 9, but 7, 9, 7 gives 7, 9, 7.
      int iSourceID = 0;
      try
      {
        thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLoResSourcesOfStorage", m_LogType);

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {       
          // The fixed filters are the given serial, LSM storage type, storage not disconnected,
          // item online, play mode and video type. The _sourceItemClause text is spliced in
          // unchanged, so it must be a valid boolean SQL expression.
          strSQL = @"
            SELECT SourceID, 
              SourceItem.Type, 
              LsmSerialNum 
            FROM SourceItem, Storage
            WHERE SourceItem.LsmSerialNum = @1 
              AND Storage.SerialNumber = SourceItem.LsmSerialNum 
              AND Storage.Type = @2
              AND Storage.State != @3 
              AND SourceItem.Online = @4 
              AND SourceItem.Mode = @5 
              AND SourceItem.Type = @6
              AND " + _sourceItemClause + @"
            ORDER BY Storage.NumUser,Storage.Name,Storage.SerialNumber,SourceItem.Num";

          // The six values fill @1 to @6 in order: serial, storage type, the excluded storage
          // state, online status, mode and item type.
          rc = thisNodeDB.Select(ref dataReader, strSQL, _serialNum, (byte)CIPRemoteConstants.StorageType.eLSM, (byte)CIPRemoteConstants.StorageState.SYNCSTATE_DISCONNECTED, (byte)CIPRemoteConstants.OnlineStatus.STATUS_ON, (byte)CIPRemoteConstants.Mode.ePLAY, (byte)CIPRemoteConstants.SourceItemType.VIDEO);
          if (rc == ReturnCode.OK)
          {
            ret.ReturnCode = rc;
            while (dataReader.Read())
            {
              if (iSourceID != dataReader.GetInt32(0))
              {
                IDASource source = DAFactory.Instance.CreateIDASource("GetLoResSourcesOfStorage");
                source.ID.Value = dataReader.GetInt32(0);

                // With the SQL limited to VIDEO items, every row reaches the user manager's view
                // check. That check receives the storage serial as uint.
                if (dataReader.GetByte(1) != (byte)CIPRemoteConstants.SourceItemType.VIDEO ||

                DAStatic.Instance.UserManager.QueryDBCanViewOnePlayerOrRecorderFromXT((uint)dataReader.GetInt32(2), false, true))
                {
                  source.LoadFromDB(false);
                  ret.ReturnValue.Add(source);

                  // iSourceID changes only when a source is added, so a rejected row leaves the
                  // previous ID and the next row for the rejected source is checked again.
                  iSourceID = source.ID.Value;
                }
              }
            }
          }
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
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
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
          }

          if (thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
          }
        }

        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return ret;
    }

    public ReturnCodeGeneric<int> GetMaxPosition(int _listId)
    {
      string strSQL = string.Empty;
      IInfraRemoteDb thisNodeDB = null;
      ReturnCode rc = ReturnCode.NOT_OK;
      object val = null;

      // Return Value
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(rc, 1);
      try
      {
        thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMaxPosition", m_LogType);

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          strSQL = "SELECT MAX(MSListPos) AS EXPR1 FROM Source WHERE MSListID = @1";
          // The ref overload of Scalar puts the raw column value into val.
          rc = thisNodeDB.Scalar(ref val, strSQL, _listId);

          if (rc == ReturnCode.OK)
          {
            ret.ReturnCode = ReturnCode.OK;
            // The next free position is the maximum plus one: a maximum of 4 gives 5. A NULL
            // maximum (no rows), a maximum of 0, or a value that is not a byte leaves the default
            // 1. The byte check depends on MSListPos being a tinyint column.
            if ((val != null) && (val is byte) && ((byte)val > 0))
            {
              ret.ReturnValue = Convert.ToInt32(val) + 1;
            }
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
          if (thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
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
    /// Sets list ID, position and list type for one source, identified by its ID.
    /// </summary>
    public ReturnCodeGeneric<int> UpdateMSListInfoBySourceId(int _msListID, int _msListPos, CIPRemoteConstants.SyncType _sync, int _sourceId, IDADBTransaction _transaction = null)
    {
      string strSQL = string.Empty;
      IInfraRemoteDb thisNodeDB = null;
      // Return Value
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        // With a transaction, its handle is borrowed and the finally skips destroying it, so
        // commit, rollback and disposal stay with the transaction's owner. Casting to
        // PrivateDBTransaction throws InvalidCastException for any other implementation, and the
        // catch logs it.
        if (_transaction != null)
        {
          thisNodeDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }

        else
        {
          thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListInfoBySourceId", m_LogType);
        }

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Placeholders map in argument order: list ID, position, sync type as byte, then source
          // ID.
          strSQL = "UPDATE Source SET MSListID = @1, MSListPos = @2, MSListType = @3 WHERE Source.ID = @4";
          // Convert.ToByte on the enum throws OverflowException if its value exceeds 255. ret
          // becomes whatever Update returns.
          ret = thisNodeDB.Update(strSQL, _msListID, _msListPos, Convert.ToByte(_sync), _sourceId);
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
          // The handle is destroyed only when this method created it.
          if (_transaction == null && thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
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
    /// Every source whose MSListID equals _currentMsListId gets the same new ID, position and type
    /// in a single statement, so this rewrites the whole list at once.
    /// </summary>
    public ReturnCodeGeneric<int> UpdateMSListInfo(int? _newMsListID, int? _newMsListPos, byte _newMsListType, int _currentMsListId, IDADBTransaction _transaction = null)
    {
      string strSQL = string.Empty;
      IInfraRemoteDb thisNodeDB = null;
      // Return Value
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        if (_transaction != null)
        {
          thisNodeDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }

        else
        {
          thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListInfoBySourceId", m_LogType);
        }

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          strSQL = "UPDATE Source SET MSListID = @1, MSListPos = @2, MSListType = @3 WHERE MSListID = @4";
          // The nullable values are handed to Update unchanged; how null is written is up to that
          // call.
          ret = thisNodeDB.Update(strSQL, _newMsListID, _newMsListPos, _newMsListType, _currentMsListId);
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
          if (_transaction == null && thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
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
    /// Changes only the source at exactly (_currentMsListId, _currentMsListPos). For example,
    /// moving list 12 from position 3 to 4 leaves any source already at 4 untouched, so two sources
    /// can share a position until the other one is moved too.
    /// </summary>
    public ReturnCodeGeneric<int> UpdateMSListPos(byte _newMsListPos, int _currentMsListId, byte _currentMsListPos , IDADBTransaction _transaction=null)
    {
      string strSQL = string.Empty;
      IInfraRemoteDb thisNodeDB = null;
      // Return Value
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        if (_transaction != null)
        {
          thisNodeDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }

        else
        {
          thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListPos", m_LogType);
        }

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          strSQL = "UPDATE Source SET MSListPos = @1 WHERE MSListID = @2 and MSListPos = @3";
          ret = thisNodeDB.Update(strSQL, _newMsListPos, _currentMsListId, _currentMsListPos);         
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
          if (_transaction == null && thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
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
    /// Like UpdateMSListInfo, but narrowed to the single slot at _msListID and _msListPos, so one
    /// source can be moved to another list or slot.
    /// </summary>
    public ReturnCodeGeneric<int> UpdateMSListInfoByListIdPos(int? _newMSListID, int? _newMSListPos, byte _newMSListType, int _msListID, int _msListPos, IDADBTransaction _transaction = null)
    {
      string strSQL = string.Empty;
      IInfraRemoteDb thisNodeDB = null;
      // Return Value
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        if (_transaction != null)
        {
          thisNodeDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }

        else
        {
          thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListPos", m_LogType);
        }

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          strSQL = "UPDATE Source SET MSListID = @1, MSListPos = @2, MSListType = @3 WHERE MSListID = @4 and MSListPos = @5";
          // Five values bind in order: new ID, new position, new type, then the current ID and
          // position used for matching.
          ret = thisNodeDB.Update(strSQL, _newMSListID, _newMSListPos, _newMSListType, _msListID, _msListPos);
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
          if (_transaction == null && thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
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
    /// Returns the positions used in one list in ascending order. SQL Server sorts NULLs first in
    /// ascending order, so any null entries lead the list.
    /// </summary>
    public ReturnCodeGeneric<List<byte?>> GetMsListPos(int _msListId)
    {
      string strSQL = string.Empty;
      IInfraRemoteDb thisNodeDB = null;
      ReturnCode rc = ReturnCode.NOT_OK;
      SqlDataReader dataReader = null;

      // Return Value
      ReturnCodeGeneric<List<byte?>> ret = new ReturnCodeGeneric<List<byte?>>(rc, new List<byte?>());

      try
      {
        thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMsListPos", m_LogType);

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          strSQL = @"SELECT MSListPos FROM Source WHERE MSListID= @1 ORDER BY MSListPos asc";
          rc = thisNodeDB.Select(ref dataReader, strSQL, _msListId);

          if (rc == ReturnCode.OK)
          {
            ret.ReturnCode = rc;
            while (dataReader.Read())
            {
              // A NULL position is added to the list as null.
              ret.ReturnValue.Add(dataReader.IsDBNull(0) ? (byte?)null : dataReader.GetByte(0));
            }
          }
        }

        // This close sits outside the connection check, but the reader is only non-null after a
        // select has run.
        if (dataReader != null)
        {
          dataReader.Close();
          dataReader = null;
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
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
          }

          if (thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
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
    /// Sets the fill/key ID, position and type for the source with the given ID. The overloads that
    /// follow match rows by fill/key values instead.
    /// </summary>
    public ReturnCodeGeneric<int> UpdateFillKeyInfo(int _sourceId, int? _newFillKeyid, int? _newFillKeyPos, byte _newFillKeyType, IDADBTransaction _transaction = null)
    {
      string strSQL = string.Empty;
      IInfraRemoteDb thisNodeDB = null;

      // Return Value
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        if (_transaction != null)
        {
          thisNodeDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }

        else
        {
          thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListPos", m_LogType);
        }

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          strSQL = "UPDATE Source SET FillKeyID = @1, FillKeyPos = @2, FillKeyType = @3 WHERE ID = @4";
          // Binds the new ID, position and type, then the source ID.
          ret = thisNodeDB.Update(strSQL, _newFillKeyid, _newFillKeyPos, _newFillKeyType, _sourceId);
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
          if (_transaction == null && thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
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
    /// Rewrites every source whose FillKeyID and FillKeyType both match the current values.
    /// </summary>
    public ReturnCodeGeneric<int> UpdateFillKeyInfo(int? _newFillKeyid, int? _newFillKeyPos, byte _newFillKeyType, int _fillKeyID, byte _fillKeyType, IDADBTransaction _transaction = null)
    {
      string strSQL = string.Empty;
      IInfraRemoteDb thisNodeDB = null;

      // Return Value
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        if (_transaction != null)
        {
          thisNodeDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }

        else
        {
          thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListPos", m_LogType);
        }

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          strSQL = "UPDATE Source SET FillKeyID = @1, FillKeyPos = @2, FillKeyType = @3 WHERE FillKeyID = @4 and FillKeyType = @5";
          ret = thisNodeDB.Update(strSQL, _newFillKeyid, _newFillKeyPos, _newFillKeyType, _fillKeyID, _fillKeyType);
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
          if (_transaction == null && thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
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
    /// Rewrites every source with the given FillKeyID whatever its type. The position is a nullable
    /// byte here rather than an int.
    /// </summary>
    public ReturnCodeGeneric<int> UpdateFillKeyInfo(int? _newFillKeyid, byte? _newFillKeyPos, byte _newFillKeyType, int _currentFillKeyID, IDADBTransaction _transaction = null)
    {
      string strSQL = string.Empty;
      IInfraRemoteDb thisNodeDB = null;

      // Return Value
      ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        if (_transaction != null)
        {
          thisNodeDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;
        }

        else
        {
          thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateFillKeyInfo", m_LogType);
        }

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          strSQL = "UPDATE Source SET FillKeyID = @1, FillKeyPos = @2, FillKeyType = @3 WHERE FillKeyID = @4";
          ret = thisNodeDB.Update(strSQL, _newFillKeyid, _newFillKeyPos, _newFillKeyType, _currentFillKeyID);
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
          if (_transaction == null && thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
          }
        }

        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return ret;
    }

    #region Configuration
    /// <summary>
    /// Lists (source ID, item type, storage serial) for video items on LSM storage that pass
    /// _sourceItemClause. When _onlyOnline is set, items on disconnected storage or offline items
    /// are left out.
    /// </summary>
    public ReturnCodeGeneric<List<IDASourceItemIDTypeSerial>> GetSources(bool _onlyOnline, string _sourceItemClause)
    {
      string strSQL = string.Empty;
      IInfraRemoteDb thisNodeDB = null;
      ReturnCode rc = ReturnCode.NOT_OK;
      SqlDataReader dataReader = null;

      // Return Value
      ReturnCodeGeneric<List<IDASourceItemIDTypeSerial>> ret = new ReturnCodeGeneric<List<IDASourceItemIDTypeSerial>>(rc, new List<IDASourceItemIDTypeSerial>());

      try
      {
        thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSources", m_LogType);

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The storage type and item type are inlined as numbers from the enum casts rather than
          // bound as parameters; _sourceItemClause is appended as raw SQL.
          strSQL = @"
            SELECT SourceID, SourceItem.Type, LsmSerialNum
            FROM SourceItem, Storage
            WHERE Storage.SerialNumber = SourceItem.LsmSerialNum 
              AND Storage.Type = " + (byte)CIPRemoteConstants.StorageType.eLSM + @" 
              AND SourceItem.Type = " + (byte)CIPRemoteConstants.SourceItemType.VIDEO + @"
              AND " + _sourceItemClause;

          if (_onlyOnline)
          {
            // The online filter is also inlined numerically, with the same state and status values
            // that GetLoResSourcesOfStorage binds as parameters.
            strSQL += " AND Storage.State != " + (byte)CIPRemoteConstants.StorageState.SYNCSTATE_DISCONNECTED + " AND SourceItem.Online = " + (byte)CIPRemoteConstants.OnlineStatus.STATUS_ON;
          }

          strSQL += " ORDER BY Storage.NumUser,Storage.Name,Storage.SerialNumber,SourceItem.Num";

          // The SQL text has no placeholders; the two zero arguments are passed to Select as they
          // stand.
          rc = thisNodeDB.Select(ref dataReader, strSQL, 0, 0);

          if (rc == ReturnCode.OK)
          {
            ret.ReturnCode = rc;
            while (dataReader.Read())
            {
              // One entry per source item row, so a source with several matching items appears
              // once for each. The Int32 serial is cast to uint.
              ret.ReturnValue.Add(FactoryPrivate.Instance.CreateIDASourceItemIDTypeSerial(dataReader.GetInt32(0), (CIPRemoteConstants.SourceItemType)dataReader.GetByte(1), (uint)dataReader.GetInt32(2)));
            }
          }

          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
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
          if (dataReader != null)
          {
            dataReader.Close();
            dataReader = null;
          }

          if (thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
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

    #region Convert

    /// <summary>
    /// Count sources according to MSListID parameter
    /// </summary>
    /// <param name="_msListId">MSListID to specify source</param>
    public ReturnCodeGeneric<int> CountSourceByMSListID(int _msListId)
    {
      // When not connected or on an exception, the method ends with NOT_OK and 0.
      IInfraRemoteDb thisNodeDB = null;
      try
      {
        thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CountSourceByFillKeyID", m_LogType);

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Scalar's result is returned directly; the finally still runs first and destroys the
          // handle.
          return thisNodeDB.Scalar<int>(
            "SELECT COUNT(*) FROM Source WHERE MSListID = @1",
            _msListId
          );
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
          if (thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
          }
        }

        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      // Return Value
      return new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
    }

    /// <summary>
    /// Count sources according to fillkeyID parameter
    /// </summary>
    /// <param name="_fillkeyId">fillkeyID to specify source</param>
    public ReturnCodeGeneric<int> CountSourceByFillKeyID(int _fillkeyId)
    {
      IInfraRemoteDb thisNodeDB = null;

      try
      {
        thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CountSourceByFillKeyID", m_LogType);

        if (thisNodeDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // COUNT(*) returns 0 for an unused fill/key ID, so 0 with OK means no source refers to
          // it.
          return thisNodeDB.Scalar<int>(
            "SELECT COUNT(*) FROM Source WHERE FillKeyID = @1",
            _fillkeyId
          );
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
          if (thisNodeDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(thisNodeDB);
            thisNodeDB = null;
          }
        }

        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      // Return Value
      return new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
    }

    #endregion

    #region Train

    /// <summary>
    /// Finds an asset that has an online train item whose media was recorded from any item of the
    /// given source. Unlike the other methods, no database handle is opened here; the query runs
    /// through an asset object's SelectFromDB.
    /// </summary>
    public ReturnCodeGeneric<IDAAsset> GetAssetTrainFromSource(int _sourceID)
    {
      IDAPrivateAsset Asset = null;

      string sql = string.Empty;
      // The initial result has a null asset and the one-argument constructor's code. A successful
      // query with no rows leaves that code unchanged.
      ReturnCodeGeneric<IDAAsset> ret = new ReturnCodeGeneric<IDAAsset>(null);

      try
      {
        // DISTINCT removes the duplicate asset rows that come from several matching asset items.
        sql = @"SELECT DISTINCT Asset.* FROM Asset, AssetItem, MediaItem, SourceItem WHERE Asset.ID = AssetItem.AssetID AND AssetItem.IsTrain = 1 AND AssetItem.Online = 1 AND AssetItem.MediaItemID = MediaItem.ID AND MediaItem.SourceItemID = SourceItem.ID AND SourceItem.SourceID = @1 ";

        {
          Asset = FactoryPrivate.Instance.CreateAsset();

          if (Asset != null)
          {
            ReturnCodeGeneric<List<IDAAsset>> tmp = Asset.SelectFromDB(sql, new object[] { _sourceID }, false);

            if (tmp != null)
            {
              // The test relies on ReturnCodeGeneric converting to bool to mean the query
              // succeeded; on failure its code is passed on to the caller.
              if (tmp)
              {
                if (tmp.ReturnValue != null && tmp.ReturnValue.Count > 0)
                {
                  ret.ReturnCode = ReturnCode.OK;
                  // Only the first asset is returned. With no ORDER BY, the query does not fix
                  // which one comes first when several match.
                  ret.ReturnValue = tmp.ReturnValue[0];
                }
              }

              else
                ret.ReturnCode = tmp.ReturnCode;
            }
          }
        }
      }

      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }

      return ret;

    }

    /// <summary>
    /// Mapping AssetItem ID with the source ID of its source item
    /// </summary>
    /// <param name="_assetItemId">Asset item ID</param>
    /// <returns>int : if sucessfull it returns the sourceID. return 0 if not sucessfull</returns>
    public int GetSourceIDByAssetItemId(int _assetItemId)
    {
      IInfraRemoteDb thisNodeDB = null;
      String sql = "";
      Object o = null;
      try
      {
        // Go to the Data Base
        thisNodeDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSourceIDByAssetItemId", m_LogType);
        sql = "SELECT SourceID FROM SourceItem, MediaItem, AssetItem WHERE SourceItem.ID = MediaItem.SourceItemID AND MediaItem.ID = AssetItem.MediaItemID AND AssetItem.ID = @1";
        // IF row found
        if (thisNodeDB.Scalar(ref o, sql, _assetItemId) == ReturnCode.OK)
        {
          // The value must be non-null, not DBNull and boxed as int before it is unboxed, so an
          // unexpected column type gives 0 instead of throwing.
          if (o != null && o != System.DBNull.Value && o is int)
            return (int)o;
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
          if (thisNodeDB != null)
          {
            // Unlike the other methods, the handle is released with Dispose rather than through
            // the factory's Destroy.
            thisNodeDB.Dispose();
            thisNodeDB = null;
          }
        }

        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return 0;
    }
    #endregion
  }
}
