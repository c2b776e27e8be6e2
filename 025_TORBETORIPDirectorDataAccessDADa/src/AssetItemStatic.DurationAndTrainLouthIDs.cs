/*
 * Reads and updates AssetItem rows through a remote database connection that most methods obtain
 * from InfraFactoryDataAccess. Each such method builds one SQL command, runs it, and maps the
 * reader or scalar result into a return value. A finally block then closes the reader before
 * releasing the connection. Errors are logged with the class's m_LogType and not rethrown, so
 * callers learn of them only through the return code or through an empty, null or default value.
 * Apart from m_LogType, the methods share no state and need no particular call order.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Store of AssetItem member
  /// </summary>
  internal partial class AssetItemStatic : IDAAssetItemStatic
  {
    #region IDAAssetItemStatic Membres
    /// <summary>
    /// Get IDs, CAM and train number from an _AssetItemID
    /// </summary>
    /// <param name="_AssetItemID">ID to search for</param>
    /// <param name="_cam">Found Cam</param>
    /// <param name="_sn">Found SN</param>
    /// <returns>TRUE if found, FALSE otherwise</returns>
    public ReturnCodeGeneric<bool?> getCamAndTrainLouthIDFromAssetItemID(int _AssetItemID, out char _cam, out uint _sn)
    {
      /**** DEFINE OBJECTS TO FIND DATA ****/
      IInfraRemoteDb objRemoteDB = null;
      // Declared outside the try so the finally block can close the reader even when an exception
      // interrupts reading.
      SqlDataReader objReader    = null;
      // Out parameters must be set before any exit; '\0' and 0 are what the caller gets when the
      // row is missing or a column is null.
      _cam = '\0';
      _sn  = 0;

      // The value stays null unless a row is read, so a missing ID gives null rather than false.
      ReturnCodeGeneric<bool?> returnValue = new ReturnCodeGeneric<bool?>(null);
      try
      {
        /**** CREATE OBJECTS FROM FACTORIES ****/
        objRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidsByGangGuid", m_LogType);

        // Placeholders follow the order of the arguments passed to Select after the command, so @1
        // takes _AssetItemID.
        String strCommand = "select Camera, LsmSerialNum from AssetItem where ID = @1";

        // When Select does not return OK, nothing is read and returnValue keeps its initial state.
        if (objRemoteDB.Select(out objReader, strCommand, _AssetItemID) == ReturnCode.OK)
        {
          if (objReader.Read())
          {
            // Camera
            if (!objReader.IsDBNull(0))
              _cam = objReader.GetString(0).ToCharArray()[0];

            // Lsm serial
            if (!objReader.IsDBNull(1))
              _sn  = (uint)objReader.GetInt32(1);

            // These two assignments happen only after a row is read, even when both columns were
            // null.
            returnValue.ReturnCode = ReturnCode.OK;
            returnValue.ReturnValue = true;
          }
        }
      }
      catch (Exception e)
      {
        // The exception is logged and swallowed; the caller receives whatever returnValue held
        // when it was thrown.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          // Close Reader before releasing connection
          if (objReader != null)
          {
            // The reader is closed first so the connection is handed back without an open reader
            // on it.
            objReader.Close();
            objReader = null;
          }

          if (objRemoteDB != null)
          {
            // The connection is released through the factory that created it.
            InfraFactoryDataAccess.Instance.Destroy(objRemoteDB);
            objRemoteDB = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return returnValue;
    }


    /// <summary>
    /// Returns BorneOut minus BorneIn for one AssetItem; for example BorneIn 1000 and BorneOut 1750
    /// give 750.
    /// </summary>
    public ReturnCodeGeneric<uint> GetAssetItemDuration(int _AssetItemID)
    {
      //Variables
      IInfraRemoteDb objRemoteDB = null;
      // UInt32.MaxValue is the value left when there is no connection, no row, or a null bound.
      ReturnCodeGeneric<uint> objReturn = new ReturnCodeGeneric<uint>(UInt32.MaxValue);
      SqlDataReader objReader = null;

      try
      {
        //Create the remoteDB
        objRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemDuration", m_LogType);

        // Without a connection no query runs and the return code stays as constructed.
        if (objRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          String strCommand = "SELECT BorneIn, BorneOut FROM AssetItem  where ID =@1 ";
          // Select's code is stored first so a failed query is what the caller sees.
          objReturn.ReturnCode = objRemoteDB.Select(out objReader, strCommand, _AssetItemID);
          // Short-circuit order matters: Read is called only after an OK select, and the integers
          // are read only once both columns are known to be non-null.
          if (objReturn == ReturnCode.OK && objReader.Read() && !objReader.IsDBNull(0) && !objReader.IsDBNull(1))
          {
            objReturn.ReturnCode = ReturnCode.OK;
            // The subtraction is done on Int32 values and only then cast to UInt32.
            objReturn.ReturnValue = (UInt32)(objReader.GetInt32(1) - objReader.GetInt32(0));
          }
        }
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        // Unlike getCamAndTrainLouthIDFromAssetItemID, an exception here also forces the code to
        // NOT_OK.
        objReturn.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          // Close Reader before releasing connection
          if (objReader != null)
          {
            objReader.Close();
            objReader = null;
          }

          if (objRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(objRemoteDB);
            objRemoteDB = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return objReturn;
    }

    /// <summary>
    /// Batch form of GetAssetItemDuration that returns a dictionary from AssetItem ID to its
    /// BorneOut minus BorneIn.
    /// </summary>
    public ReturnCodeGeneric<Dictionary<int, uint>> GetAssetItemsDuration(List<int> _AssetItemIDs)
    {
      //Variables
      IInfraRemoteDb objRemoteDB = null;
      // The dictionary exists from the start, so the caller never gets a null value, even after a
      // failure.
      ReturnCodeGeneric<Dictionary<int, uint>> objReturn = new ReturnCodeGeneric<Dictionary<int, uint>>(new Dictionary<int, uint>());
      SqlDataReader objReader = null;

      try
      {
        //Create the remoteDB
        objRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemDuration", m_LogType);

        if (objRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // The IDs are written straight into the IN list; for example [4, 9, 12] becomes "ID IN
          // (4,9,12)".
          string strCommand = "SELECT BorneIn, BorneOut,ID FROM AssetItem  where ID IN (" + string.Join(",", _AssetItemIDs) + ")  ";
          // No parameters are passed because the values are already in the command text.
          objReturn.ReturnCode = objRemoteDB.Select(out objReader, strCommand);
          if (objReturn == ReturnCode.OK)
          {
            while (objReader.Read())
            {
              // Rows with a null bound are skipped, so their IDs are absent from the dictionary
              // rather than mapped to a marker value.
              if (!objReader.IsDBNull(0) && !objReader.IsDBNull(1))
              {
                objReturn.ReturnCode = ReturnCode.OK;
                // ContainsKey keeps a repeated ID row from making Add throw on a duplicate key;
                // the first row read wins.
                if (!objReturn.ReturnValue.ContainsKey(objReader.GetInt32(2)))
                    objReturn.ReturnValue.Add(objReader.GetInt32(2), (UInt32)(objReader.GetInt32(1) - objReader.GetInt32(0)));
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        objReturn.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          // Close Reader before releasing connection
          if (objReader != null)
          {
            objReader.Close();
            objReader = null;
          }

          if (objRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(objRemoteDB);
            objRemoteDB = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return objReturn;
    }

    /// <summary>
    /// Collects ClipLouthID from every AssetItem flagged as a train and leaves out null values.
    /// </summary>
    public ReturnCodeGeneric<List<string>> GetClipLouthIDOfAllTrains()
    {
      //Variables
      IInfraRemoteDb objRemoteDB = null;
      // A null value means the query did not succeed, while an empty list means it ran and no
      // train has a ClipLouthID.
      ReturnCodeGeneric<List<string>> objReturn = new ReturnCodeGeneric<List<string>>(null);
      SqlDataReader objReader = null;
      string commandSql;

      try
      {
        //Create the remoteDB
        objRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipLouthIDOfAllTrains", m_LogType);

        if (objRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          commandSql = "SELECT ClipLouthID from AssetItem where isTrain = 1";
          objReturn.ReturnCode = objRemoteDB.Select(out objReader, commandSql);

          // The list is created only when the select's return code passes this test, so readers of
          // the result can rely on that difference.
          if ((ReturnCode)objReturn)
          {
            objReturn.ReturnValue = new List<string>();
            while (objReader.Read())
            {
              if (!objReader.IsDBNull(0))
              {
                objReturn.ReturnValue.Add(objReader.GetString(0));
              }
            }
          }
          // Closing here and setting null lets the finally block skip a second Close.
          if (objReader != null)
          {
            objReader.Close();
            objReader = null;
          }
        }
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        objReturn.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          // Close Reader before releasing connection
          if (objReader != null)
          {
            objReader.Close();
            objReader = null;
          }

          if (objRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(objRemoteDB);
            objRemoteDB = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return objReturn;
    }

    /// <summary>
    /// Keeps the given IDs that exist in AssetItem with IsTrain false, in input order.
    /// </summary>
    public ReturnCodeGeneric<List<int>> GetAssetItemIDWithoutRecFromAssetItemIDs(List<int> _assetItemIDs)
    {
      //Variables
      IInfraRemoteDb objRemoteDB         = null;
      // The value stays null only when there is no connection or an exception occurs before the
      // final list is built.
      ReturnCodeGeneric<List<int>> objReturn  = new ReturnCodeGeneric<List<int>>(null);

      //List of ids found in table
      SqlDataReader objReader = null;
      // Holds the IDs the query returned and serves only for the membership test below.
      List<int> foundIDs = new List<int>();

      try
      {
        //Create the remoteDB
        objRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTcInByGuid", m_LogType);

        if (objRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {

          //Get ids in table which are not trains
          string commandSql = "SELECT AssetItem.Id FROM AssetItem WHERE AssetItem.Id IN ("+string.Join(",", _assetItemIDs) +") AND AssetItem.IsTrain = 'false'";
          objReturn.ReturnCode = objRemoteDB.Select(out objReader, commandSql);

          // On a failed select foundIDs stays empty, and the method still returns an empty list
          // with the failing code.
          if (objReturn == ReturnCode.OK)
          {
            while (objReader.Read())
            {
              foundIDs.Add(objReader.GetInt32(0));
            }
          }

          //Return ids, which are in the given list
          objReturn.ReturnValue = new List<int>();
          // Looping over the input keeps the caller's order and repeats; for example input [7, 3,
          // 7] with 3 and 7 found returns [7, 3, 7].
          foreach (int id in _assetItemIDs)
          {
            // List.Contains scans linearly, so the cost grows with input size times found count.
            if (foundIDs.Contains(id))
            {
              objReturn.ReturnValue.Add(id);
            }
          }

        }
      }
      catch (Exception e)
      {
        // The return code is not changed here and keeps whatever Select had set.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (objReader != null)
          {
            objReader.Close();
            objReader = null;
          }

          if (objRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(objRemoteDB);
            objRemoteDB = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return objReturn;
    }

    /// <summary>
    /// Get File AssetItem depending on gang sources and limit in tc
    /// </summary>
    /// <param name="_sourceLouthID">Gang source</param>
    /// <param name="_tcType">Primary TC type</param>
    /// <param name="_limitIn">Limit in TC</param>
    /// <param name="_limitOut">Limit out TC</param>
    /// <returns>Associated File AssetItem, NULL if none found</returns>
    public ReturnCodeGeneric<List<IDAAssetItem>> GetFileAssetItemContainingImages(List<string> _sourceLouthID, CIPRemoteConstants.TC_PRIMARY _tcType,
      TimeCode _limitIn, TimeCode _limitOut)
    {
      // Starts as NOT_OK with a null list; an exception before SelectFromDB leaves it that way.
      ReturnCodeGeneric<List<IDAAssetItem>> returnValue = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);
      //Command
      string commandSql = "";

      try
      {
        // The private AssetItem object runs the query and builds the result items through
        // SelectFromDB.
        IDAPrivateAssetItem objItem = FactoryPrivate.Instance.CreateAssetItem();

        // The outer query returns every AssetItem of the single asset chosen by the TOP 1
        // subquery; a Type filter is added again at the end.
        commandSql = "SELECT * FROM AssetItem WHERE AssetID=(SELECT TOP 1 Asset.ID FROM AssetItem, Asset\r\n" +
        "            WHERE AssetID = Asset.ID\r\n" +
        "                  AND Type=@1 AND IsMaster=@4 ";

        List<object> parameters = new List<object>();

        //Source louth id
        commandSql += " AND (";
        // Source placeholders start at @5 because @1 to @4 are fixed; for example two sources give
        // "(SourceLouthID=@5 OR SourceLouthID=@6)".
        for (int i = 0; i < _sourceLouthID.Count; i++)
        {
          if (i > 0)
          {
            commandSql += " OR ";
          }
          commandSql += "SourceLouthID=@" + (i + 5);
          parameters.Add(_sourceLouthID[i]);
        }
        commandSql += ")";

        // TOD selects the time-of-day limit columns and any other type selects the user limits; a
        // match starts at or before _limitIn and either ends after _limitOut or has no end.
        if (_tcType == CIPRemoteConstants.TC_PRIMARY.TOD)
        {
          commandSql += " AND AssetItemTodLimitIn<=@2 AND (AssetItemTodLimitOut IS NULL OR AssetItemTodLimitOut>@3)";
        }
        else
        {
          commandSql += " AND AssetItemUserLimitIn<=@2 AND (AssetItemUserLimitOut IS NULL OR AssetItemUserLimitOut>@3)";
        }

        // Within the subquery, TOP 1 with this ordering picks the asset with the lowest Online and
        // then the shortest LimitDuration; the parenthesis closes the subquery.
        commandSql += " ORDER BY Online, Asset.LimitDuration) AND Type=@1";

        // Inserting at index 0 puts the four fixed values ahead of the source IDs, so list
        // positions line up with @1 to @4 and the sources with @5 onward.
        parameters.InsertRange(0, new object[] {
          (byte)CIPRemoteConstants.AssetItem_Type.FILE, (Int64)_limitIn.ToDB(), (Int64)_limitOut.ToDB(),
          (byte)CIPRemoteConstants.AssetItem_Type.FILE });

        returnValue = objItem.SelectFromDB(commandSql, parameters.ToArray(), false);
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }

      return returnValue;
    }

    /// <summary>
    /// Retrieve the file AssetItems related to these assets
    /// </summary>
    /// <param name="_AssetIDList">Assets to look for</param>
    /// <param name="_ProductionID">Production to look in</param>
    /// <returns></returns>
    public ReturnCodeGeneric<List<int>> GetAssetItemFileIDFromAssetIDList(List<int> _AssetIDList, int _ProductionID)
    {
      // Null or empty input returns NOT_OK with an empty list without opening a connection.
      ReturnCodeGeneric<List<int>> returnValue = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, new List<int>());
      string                       commandSql  = String.Empty;
      IInfraRemoteDb               objRemoteDB = null;
      ReturnCode                   objReturn = ReturnCode.NOT_OK;
      SqlDataReader                objReader = null;

      try
      {
        if ((_AssetIDList != null) && (_AssetIDList.Count > 0))
        {
          //Create the remoteDB
          objRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDFromAssetIDList", m_LogType);
          if (objRemoteDB.Status == InfraEnumStatus.CONNECTED)
          {
            // Joins AssetItem to its MediaItem and SourceItem, keeps sources of Type 5, and
            // matches them to the production's video assignments through DCSettingsID and
            // SourceID.
            commandSql = "SELECT DISTINCT AssetItem.ID ,DC_VideoAssigment.[Index] FROM AssetItem, MediaItem, SourceItem ,DC_VideoAssigment,DC_Production WHERE AssetItem.MediaItemID = MediaItem.ID " +
              "AND MediaItem.SourceItemID = SourceItem.ID AND SourceItem.[Type] = 5 AND DC_Production.ID = @1 AND DC_Production.DCSettingsID = DC_VideoAssigment.DCSettingsID AND DC_VideoAssigment.SourceID = SourceItem.SourceID AND AssetItem.AssetID IN (";

            // Produces text such as "3, 8, " for the IDs 3 and 8.
            foreach (int assetId in _AssetIDList)
            {
              commandSql += assetId + ", ";
            }
            // Removing the trailing ", " gives "(3, 8)"; the earlier count check guarantees there
            // is at least one ID to trim after.
            commandSql = commandSql.Substring(0, commandSql.Length - 2) + ")";
            //Ordena los elementos por index del dc_Videoassigment
            commandSql += " ORDER BY DC_VideoAssigment.[Index]";

                        // _ProductionID binds to @1; the asset IDs are already in the text.
                        objReturn = objRemoteDB.Select(out objReader, commandSql, _ProductionID);
            returnValue.ReturnCode = objReturn;
            // Only the ID column is read; Index serves DISTINCT and the ordering, so one ID can
            // appear twice when it matches two assignment indexes.
            if (objReturn == ReturnCode.OK)
            {
              while (objReader.Read())
              {
                //Int32
                returnValue.ReturnValue.Add(objReader.GetInt32(0));
              }
              if (objReader != null)
              {
                objReader.Close();
                objReader = null;
              }      
            }
          }
          else // no connection available
          {
            // Distinguishes a missing connection from a failed query.
            returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }

      }
      catch (Exception e)
      {
        // After an exception the return code keeps its last value, which may already be OK.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          //Release reader
          if (objReader != null)
          {
            objReader.Close();
            objReader = null;
          }

          if (objRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(objRemoteDB);
            objRemoteDB = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return returnValue;
    }

    /// <summary>
    /// Set the x_FillAndKeyLouthID on assetItem for the selected clipLouthID.
    /// </summary>
    /// <param name="_FKGuid">Louth FillAndKeyGuid.</param>
    /// <param name="_clipLouthID">Louth clipLouthID.</param>
    /// <returns>ReturnCode.OK if success.</returns>
    public ReturnCode SetFillAndKeyLouthID(Guid _FKGuid, string _clipLouthID)
    {
      //Variables
      string commandSql = String.Empty;
      // Sets FillAndKeyLouthID on every AssetItem whose Asset has the given FillAndKeyGuid and the
      // FILL key type.
      IInfraRemoteDb objRemoteDB = null;
      ReturnCode returnValue = ReturnCode.NOT_OK;

      try
      {
        //Create the remoteDB
        objRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetFillAndKeyLouthID", m_LogType);

        if (objRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          commandSql = "Update AssetItem SET FillAndKeyLouthiD = @1 where ID in (select AssetItem.ID from Asset, AssetItem where Asset.FillAndKeyGuid=@2 and AssetItem.AssetID=Asset.ID and FillAndKeyType=@3) ;";
          // Arguments bind in order: _clipLouthID to @1, _FKGuid to @2, the FILL byte to @3; the
          // update's code is returned unchanged.
          returnValue = objRemoteDB.Update(commandSql, _clipLouthID, _FKGuid, (byte)CIPRemoteConstants.AssetType.FILL);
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
          if (objRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(objRemoteDB);
            objRemoteDB = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return returnValue;
    }

    public ReturnCodeGeneric<CIPRemoteConstants.AssetItemSLSMType> GetAssetItemSLSMType(int _assetItemID)
    {
      // SL is the value returned when there is no connection, no row, or an exception.
      ReturnCodeGeneric<CIPRemoteConstants.AssetItemSLSMType> returnValue = new ReturnCodeGeneric<CIPRemoteConstants.AssetItemSLSMType>(CIPRemoteConstants.AssetItemSLSMType.SL);
      string commandSql = String.Empty;
      IInfraRemoteDb objRemoteDB = null;
      SqlDataReader objReader = null;

      try
      {
        //Create the remoteDB
        objRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsSLSMClip", m_LogType);

        if (objRemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          commandSql = "SELECT NbChannelAV FROM AssetItem WHERE ID = @1";

          ReturnCode ret = objRemoteDB.Select(out objReader, commandSql, _assetItemID);

          if ((ret == ReturnCode.OK) && objReader.Read())
          {
            // The NbChannelAV byte is cast directly to the enum, so the stored number is read as
            // the enum value; a null column makes GetByte throw, and the catch logs it.
            CIPRemoteConstants.AssetItemSLSMType NbChannelAV = (CIPRemoteConstants.AssetItemSLSMType)objReader.GetByte(0);
            
            // The default object is replaced only after a successful read.
            returnValue = new ReturnCodeGeneric<CIPRemoteConstants.AssetItemSLSMType>(ReturnCode.OK, NbChannelAV);
          }
          if (objReader != null)
          {

            // Close Reader 
            objReader.Close();
            objReader = null;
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
          // Close Reader before releasing connection
          if (objReader != null)
          {
            objReader.Close();
            objReader = null;
          }

          if (objRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(objRemoteDB);
            objRemoteDB = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Returns a plain list of AssetItem IDs with no return code, so a failure shows only as an
    /// empty or partial list.
    /// </summary>
    public List<int> GetAssetItemByAssetId(int _assetId, bool _addGanged)
    {
      IInfraRemoteDb objRemoteDB = null;
      SqlDataReader objReader = null;
      List<int> _idList = new List<int>();
      string commandSql = "";

      try
      {
        objRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemByAssetId", m_LogType);

        // Excludes FILE items and DELETED items; the type binds to @2 and the status to @3.
        commandSql = "Select ID from AssetItem where Type <> @2 AND Status != @3 AND (";
        
        string assetIDCommand = "AssetID = @1";
        if (_addGanged)
        {
          // When ganged assets are wanted, this also matches the other assets that share this
          // asset's non-null MSListID.
          assetIDCommand += " OR AssetID IN (SELECT ID FROM Asset WHERE MSListID = (Select MSListID from Asset where ID = @1) AND ID != @1 AND MSListID IS NOT NULL)";
        }
        commandSql += assetIDCommand + ")";

        // Select's return code is ignored; the null check on the reader decides whether rows are
        // read.
        objRemoteDB.Select(out objReader, commandSql, _assetId, (byte)CIPRemoteConstants.AssetItem_Type.FILE, (byte)CIPRemoteConstants.AssetItemStatus.DELETED);
        if (objReader != null)
        {
          while (objReader.Read())
          {
            if (!objReader.IsDBNull(0))
            {
              _idList.Add(objReader.GetInt32(0));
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
          // Close Reader before releasing connection
          if (objReader != null)
          {
            objReader.Close();
            objReader = null;
          }

          if (objRemoteDB != null)
          {
            // This method releases the connection with Dispose rather than through the factory's
            // Destroy.
            objRemoteDB.Dispose();
            objRemoteDB = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return _idList;
    }
    /// <summary>
    /// Same query as GetAssetItemByAssetId but returns AssetID, once per matching item, so an asset
    /// with several items appears several times.
    /// </summary>
    public List<int> GetAssetByAssetId(int _assetId, bool _addGanged)
    {
      IInfraRemoteDb objRemoteDB = null;
      SqlDataReader objReader = null;
      List<int> _idList = new List<int>();
      string commandSql = "";

      try
      {
        objRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetByAssetId", m_LogType);

        // Filters match GetAssetItemByAssetId, so both methods cover the same set of items.
        commandSql = "Select AssetID from AssetItem where Type <> @2 AND Status != @3 AND (";

        string assetIDCommand = "AssetID = @1";
        if (_addGanged)
        {
          assetIDCommand += " OR AssetID IN (SELECT ID FROM Asset WHERE MSListID = (Select MSListID from Asset where ID = @1) AND ID != @1 AND MSListID IS NOT NULL)";
        }
        commandSql += assetIDCommand + ")";

        objRemoteDB.Select(out objReader, commandSql, _assetId, (byte)CIPRemoteConstants.AssetItem_Type.FILE, (byte)CIPRemoteConstants.AssetItemStatus.DELETED);
        if (objReader != null)
        {
          while (objReader.Read())
          {
            if (!objReader.IsDBNull(0))
            {
              _idList.Add(objReader.GetInt32(0));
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
          // Close Reader before releasing connection
          if (objReader != null)
          {
            objReader.Close();
            objReader = null;
          }

          if (objRemoteDB != null)
          {
            objRemoteDB.Dispose();
            objRemoteDB = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }

      return _idList;
    }

    /// <summary>
    /// True only when both IDs exist and share the same MediaItemID.
    /// </summary>
    public bool ExistAssetItemWithSameMediaItem(int _assetItemId1, int _assetItemId2)
    {
      string commandSql = String.Empty;
      IInfraRemoteDb objRemoteDB = null;
      object objRecordCountNumber = null;

      // Stays false after a failure, so an error looks the same as no match.
      bool ret = false;

      try
      {
        //Create the remoteDB
        objRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ExistAssetItemWithSameMediaItem", m_LogType);

        // A null MediaItemID never equals another value in SQL, so items without one give a count
        // of 0; the same ID passed twice gives true only if it has a MediaItemID.
        commandSql = "SELECT COUNT(0) FROM AssetItem as A1, AssetItem as A2 WHERE A1.MediaItemID = A2.MediaItemID AND A1.Id = @1 AND A2.Id = @2";
        // COUNT returns an Int32 in SQL Server; a failed Scalar, a null or non-integer result, or
        // a zero count leaves ret false.
        if ((objRemoteDB.Scalar(out objRecordCountNumber, commandSql, _assetItemId1, _assetItemId2) == ReturnCode.OK)
            && (objRecordCountNumber != null) && (objRecordCountNumber != DBNull.Value) && (objRecordCountNumber is Int32) && (((Int32)objRecordCountNumber) != 0))
        {
            ret = true;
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
          if (objRemoteDB != null)
          {
            // Destroy object
            InfraFactoryDataAccess.Instance.Destroy(objRemoteDB);
            objRemoteDB = null;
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
  }
}
