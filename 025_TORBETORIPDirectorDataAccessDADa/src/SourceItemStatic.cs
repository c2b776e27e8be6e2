/*
 * Queries and updates the SourceItem table, joined where needed with Storage, Source, MediaItem,
 * AssetItem, Target and XMLUnit, and returns each result inside a ReturnCodeGeneric or as a plain
 * int or list, so callers check a code instead of catching exceptions. Queries for whole items go
 * through a SourceItem or SourceCtrlSourceItem object from FactoryPrivate, whose SelectFromDB runs
 * the given SQL and maps each row. Targeted lookups open an IInfraRemoteDb from
 * InfraFactoryDataAccess and read a SqlDataReader or a scalar column by column. Values bind to the
 * numbered markers @1, @2 and so on by their position after the SQL text. Each method opens and
 * releases its own database objects, so the only state shared between calls is the log category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using System.Text;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Implements IDASourceItemStatic with methods that do not depend on each other and need no call
  /// order. Nearly every method keeps the same shape: start from a failure result, open a
  /// connection or a query object, check for CONNECTED where the method tests it, run one
  /// statement, map the rows, then close the reader and destroy the connection in a finally block.
  /// That finally block runs even when the try block returns early.
  /// </summary>
  class SourceItemStatic : IDASourceItemStatic
  {
    /// <summary>
    /// Log category given to every AddError and AddException call, and passed as the second
    /// argument of each CreateIInfraRemoteDb call.
    /// </summary>
    protected string m_LogType = "DADataObject";

    /// <summary>
    /// Returns the online RECORDER rows of one serial number that have no STREAM row with the same
    /// serial number and Num. For example, with online recorders Num 1, 2 and 3 and streams Num 1
    /// and 3, only recorder 2 comes back.
    /// </summary>
    public ReturnCodeGeneric<List<IDASourceItem>> GetOnlineSourceItemsWithoutAStream(UInt32 _lsmSerialNum)
    {
      // The NOT_OK wrapper is what callers receive if an exception is thrown before SelectFromDB
      // returns.
      var lstSourceItem = new ReturnCodeGeneric<List<IDASourceItem>>(ReturnCode.NOT_OK);
      string whereClause;
      string strlsmSerialNum = string.Empty;

      try
      {
        // The created object is used only to run SelectFromDB, which maps each returned row to an
        // IDASourceItem.
        IDAPrivateSourceItem lsmNew = FactoryPrivate.Instance.CreateSourceItem();

        // The NOT EXISTS subquery matches SI1 against SI2 on Num and on the shared @2 serial
        // number, so a stream on another serial number with the same Num does not exclude a
        // recorder.
        whereClause = "SELECT * FROM SourceItem SI1 WHERE Type=@1 AND LsmSerialNum=@2 AND Online=@4 AND NOT EXISTS (SELECT 0 FROM SourceItem SI2 WHERE Type=@3 AND LsmSerialNum=@2 AND SI1.Num = SI2.Num)";

        // The order of the array sets the markers: RECORDER is @1, the serial number @2, STREAM @3
        // and ONLINE @4, even though @4 appears before @3 in the SQL text. Each enum is cast to
        // byte before it is bound.
        lstSourceItem = lsmNew.SelectFromDB(whereClause, new object[] { (byte)CIPRemoteConstants.SourceItemType.RECORDER, _lsmSerialNum, (byte)CIPRemoteConstants.SourceItemType.STREAM, (byte)CIPRemoteConstants.OnlineStatus.ONLINE }, false);
        // A failed query is logged, but the wrapper returned by SelectFromDB is still handed back,
        // so the caller sees the code that came from the database layer.
        if (lstSourceItem != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("Unable to fetch SourceItems for LSMSerialNum:{0}", strlsmSerialNum));
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return lstSourceItem;
    }

    /// <summary>
    /// Returns the online STREAM rows of one serial number that no MediaItem row references. For
    /// example, if streams with IDs 40 and 41 are online and only 40 has a MediaItem whose
    /// SourceItemID is 40, the result holds stream 41.
    /// </summary>
    public ReturnCodeGeneric<List<IDASourceItem>> GetSourceItemsWithoutMediaItem(UInt32 _lsmSerialNum)
    {
      var lstSourceItem = new ReturnCodeGeneric<List<IDASourceItem>>(ReturnCode.NOT_OK);

      try
      {
        string whereClause;
        IDAPrivateSourceItem lsmNew = FactoryPrivate.Instance.CreateSourceItem();
      
        // Despite its alias, SI2 is the MediaItem table. Its SourceItemID is compared with the
        // outer SourceItem ID, so one referencing media row of any status is enough to exclude the
        // stream.
        whereClause = "SELECT * FROM SourceItem SI1 WHERE Type=@1 AND LsmSerialNum=@2 AND Online=@3 AND NOT EXISTS (SELECT 0 FROM MediaItem SI2 WHERE SI1.ID = SourceItemID)";

        // Markers in array order: STREAM is @1, the serial number @2 and ONLINE @3.
        lstSourceItem = lsmNew.SelectFromDB(whereClause, new object[] { (byte)CIPRemoteConstants.SourceItemType.STREAM, _lsmSerialNum, (byte)CIPRemoteConstants.OnlineStatus.ONLINE }, false);
      
        // Returns the query object to the factory once the rows are mapped.
        FactoryPrivate.Instance.Destroy(lsmNew);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return lstSourceItem;
    }

    
    /// <summary>
    /// Returns every SourceItem row that the shared user manager's SourceItemControlClause accepts.
    /// The whole filter comes from that clause, so an empty argument array is passed.
    /// </summary>
    public ReturnCodeGeneric<List<IDASourceItem>> GetSourceItemsWithRights()
    { 
      var lstSourceItem = new ReturnCodeGeneric<List<IDASourceItem>>(ReturnCode.NOT_OK);

      try
      {
        string whereClause;
        IDAPrivateSourceItem lsmNew = FactoryPrivate.Instance.CreateSourceItem();
        whereClause = "SELECT * FROM SourceItem WHERE ";
        // The clause is raw SQL text appended right after WHERE, so it must be a complete
        // predicate that needs no bound parameters.
        whereClause += (DAStatic.Instance.UserManager.SourceItemControlClause);

        lstSourceItem = lsmNew.SelectFromDB(whereClause, new Object[] { }, false);
        if (lstSourceItem != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("Unable to get SourceItemsWithRights"));
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return lstSourceItem;
    }

    /// <summary>
    /// Returns the online STREAM rows whose serial number is in the given list. For example, [101,
    /// 202] becomes the text "101,202," and then "101,202", giving LsmSerialNum IN (101,202). An
    /// empty list leaves an empty string, Substring(0, -1) throws ArgumentOutOfRangeException, and
    /// the catch logs it and returns the NOT_OK wrapper. A null list throws in the foreach and ends
    /// the same way.
    /// </summary>
    public ReturnCodeGeneric<List<IDASourceItem>> GetOnlineSourceItems(List<UInt32> _XtSnList)
    {
      var lstSourceItem = new ReturnCodeGeneric<List<IDASourceItem>>(ReturnCode.NOT_OK);
      string whereClause;
      string strlsmSerialNum = string.Empty;

      try
      {
        foreach (UInt32 xt in _XtSnList)
        {
          strlsmSerialNum += xt.ToString() + ",";
        }
        // Removes the trailing comma that the loop leaves after the last serial number.
        strlsmSerialNum = strlsmSerialNum.Substring(0, strlsmSerialNum.Length - 1);

        IDAPrivateSourceItem lsmNew = FactoryPrivate.Instance.CreateSourceItem();
      
        // The serial numbers are written into the SQL text instead of bound. Each comes from
        // UInt32.ToString, so the IN list holds only digits and commas.
        whereClause = "SELECT * FROM SourceItem SI1 WHERE Type=@1 AND LsmSerialNum IN (" + strlsmSerialNum + ") AND Online=@2 ";

        // STREAM fills @1 and ONLINE fills @2. Unlike the earlier methods, these enums are passed
        // without a byte cast.
        lstSourceItem = lsmNew.SelectFromDB(whereClause, new object[] { CIPRemoteConstants.SourceItemType.STREAM, CIPRemoteConstants.OnlineStatus.ONLINE }, false);
        if (lstSourceItem != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("Unable to fetch SourceItems for LSMSerialNum:{0}", strlsmSerialNum));
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return lstSourceItem;
    }

    /// <summary>
    /// Finds where the source item behind an asset item sends its stream. The asset item's
    /// MediaItemID leads to a MediaItem, that row's SourceItemID leads to a SourceItem, and that
    /// SourceItem's TargetID or DirectoryID picks the destination. A non-null TargetID wins over
    /// DirectoryID. With TargetID 7 and DirectoryID 3 the result is TARGET/7. With TargetID NULL
    /// and DirectoryID 3 it is DIRECTORY/3.
    /// </summary>
    public ReturnCodeGeneric<IDAStreamDestination> GetSourceItemTargetID(IDAAssetItem _assetItem)
    {
      ReturnCodeGeneric<IDAStreamDestination> oResult = new ReturnCodeGeneric<IDAStreamDestination>(ReturnCode.NOT_OK);
      String sRequest = String.Empty;
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      System.Data.SqlClient.SqlDataReader oReader = null;
      // These defaults survive when no row is found or both columns are NULL, so the destination
      // is then built as DIRECTORY with ID -1.
      CIPRemoteConstants.DefaultTargetType iType = CIPRemoteConstants.DefaultTargetType.DIRECTORY;
      int iTypeID = -1;

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSourceItemTargetID", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sRequest = "SELECT TargetID, DirectoryID FROM SourceItem WHERE ID IN (SELECT SourceItemID FROM MediaItem WHERE ID = @1)";

          // The single bound value is the asset item's MediaItemID, which fills @1 inside the
          // subquery.
          oResult.ReturnCode = oIInfraRemoteDB.Select(ref oReader, sRequest, _assetItem.MediaItemID.Value);//To now the sourceItemId of an assetItem, it's the way to get with MediaItemId wit Zsys
          if (oResult.ReturnCode == ReturnCode.OK)
          {
            // Only the first row is read. If the IN subquery matches more than one SourceItem, the
            // rest are ignored.
            if (oReader.Read())
            {
              if (!(oReader.IsDBNull(0)))
              {
                iType = CIPRemoteConstants.DefaultTargetType.TARGET;
                iTypeID = oReader.GetInt32(0);
              }
              else
              {
                if (!(oReader.IsDBNull(1)))
                {
                  iType = CIPRemoteConstants.DefaultTargetType.DIRECTORY;
                  iTypeID = oReader.GetInt32(1);
                }
              }
            }

            // Built whenever Select succeeds, including the no-row case, so OK with DIRECTORY/-1
            // means no usable target or directory was found.
            oResult.ReturnValue = FactoryPrivate.Instance.CreateStreamDestination(iType, iTypeID);
          }

          // The reader is closed and set to null on the normal path, so the close in the finally
          // block only acts when an exception skipped this step.
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
        }
        else
        {
          // Lets callers tell an unreachable database apart from a failed query.
          oResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        // The return code keeps whatever was last assigned before the exception. This is NOT_OK
        // unless Select had already set it.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);     
      }
      finally
      {
        // Cleanup has its own try so that a failure while closing or destroying is logged and does
        // not replace the result being returned.
        try
        {
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }

          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);     
        }
      }
      return oResult;
    }

    /// <summary>
    /// Get the VideoStreamSourceItem's ID from a VideoSourceItemID (secondary SourceItem)
    /// </summary>
    /// <param name="_sourceItemID">The SourceItemID of the SourceItem we are searching for the stream</param>
    /// <returns>Return the stream's ID</returns>
    public ReturnCodeGeneric<int> GetStreamSourceItemIDFromSourceItemID( Int32 _sourceItemID )
    {
      // Starts as NOT_OK with value 0. A non-positive ID or a missing connection returns without a
      // stream ID.
      ReturnCodeGeneric<int> _ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      String sRequest = String.Empty;
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      ReturnCode code = ReturnCode.NOT_OK;
      System.Data.SqlClient.SqlDataReader oReader = null;

      try
      {
        // IDs of zero or less are treated as absent, and no connection is opened for them.
        if( _sourceItemID > 0 )
        {
          oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetStreamSourceItemIDFromSourceItemID", m_LogType);
          if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {
            // The requests make in short that :
            //  we search the stream (secondary source which has the SourceItemType.STREAM type) linked to a primary SourceItem.
            sRequest = "SELECT s2.ID FROM SourceItem s1, sourceItem s2 WHERE s1.LsmSerialNum=s2.LsmSerialNum AND s1.Num=s2.Num AND s2.Type=@2 AND s1.ID=@1 ";

            // The source ID is bound first and STREAM second, so @1 is the ID and @2 the type, in
            // that order. For example, if ID 40 is a recorder with serial number 7 and Num 2, the
            // self-join finds the STREAM row with serial number 7 and Num 2, say ID 41, and
            // returns 41.
            code = oIInfraRemoteDB.Select(ref oReader, sRequest, _sourceItemID, (Byte)CIPRemoteConstants.SourceItemType.STREAM);
            // The code is copied before reading, so OK with value 0 means the query ran but found
            // no linked stream.
            _ret.ReturnCode = code;

            if (code == ReturnCode.OK && oReader != null)
            {
              if (oReader.Read())
              {
                if (!(oReader.IsDBNull(0)))
                {
                  _ret.ReturnValue = oReader.GetInt32(0);          
                }
              }

              // Closing here leaves the finally block with nothing to close on the normal path.
              if (oReader != null)
              {
                oReader.Close();
                oReader = null;
              }
            }
          }
          else
          {
            _ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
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
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }

          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return _ret;
    }

    /// <summary>
    /// Get the Camera's name
    /// </summary>
    /// <param name="_lsmSerialNumber">The LSM's serial number</param>
    /// <param name="_cameraNumber">The number of the wanted Camera</param>
    /// <returns>Returns the camera's name, if any</returns>
    public ReturnCodeGeneric<string> GetCameraName(UInt32 _lsmSerialNumber, Byte _cameraNumber)
    {
      // Returns the Name of the online RECORDER row for one serial number and camera number, or OK
      // with a null value when no row or a NULL name is found.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      System.Data.SqlClient.SqlDataReader oDbReader = null;

      ReturnCodeGeneric<string> _ret = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToAsset", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          String requete = "SELECT Name FROM SourceItem WHERE LsmSerialNum = @1 AND Num = @2 and Type = @3 and Online = @4";
          // The serial number is cast to int before binding. The camera byte is compared with Num,
          // the type is fixed to RECORDER and the status to ONLINE.
          Object[] reqArgs = new Object[] { (int)_lsmSerialNumber, _cameraNumber, CIPRemoteConstants.SourceItemType.RECORDER, CIPRemoteConstants.OnlineStatus.ONLINE };

          _ret.ReturnCode = oIInfraRemoteDB.Select(ref oDbReader, requete, reqArgs);
          // The code is tested together with a non-null reader before any row is read. Only the
          // first matching row supplies the name.
          if (_ret == ReturnCode.OK && oDbReader != null)
          {
            if (oDbReader.Read())
            {
              if (!(oDbReader.IsDBNull(0)))
              {
                _ret.ReturnValue = oDbReader.GetString(0);
              }
            }
          }
        }
        else
        {
          _ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        // A caught exception forces NOT_OK, even if Select had already reported OK.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        _ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        // Closing the reader and destroying the connection sit in separate try blocks, so a
        // failure in the first still lets the second run. Errors in either are dropped without
        // logging.
        try
        {
          if (oDbReader != null)
          {
            oDbReader.Close();
            oDbReader = null;
          }
        }
        catch (Exception)
        {
        }

        try
        {
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception)
        {
        }
      }

      return _ret;
    }

    /// <summary>
    /// Get the Camera's train state - trained / not trained
    /// </summary>
    /// <param name="_lsmSerialNumber">The LSM's serial number</param>
    /// <param name="_cameraNumber">The number of the wanted Camera</param>
    /// <returns>Returns the camera's train state (null if not found)</returns>
    public ReturnCodeGeneric<char?> GetCamera(UInt32 _lsmSerialNumber, Byte _cameraNumber)
    {
      // Reads the PlayerLiveTrainCamera column of the online RECORDER row for one serial number
      // and camera number as a single character. The value is null when nothing is found.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      System.Data.SqlClient.SqlDataReader oDbReader = null;



      ReturnCodeGeneric<char?> _ret = new ReturnCodeGeneric<char?>(ReturnCode.NOT_OK, null);

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToAsset", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          Object resultat = null;
          String requete = "SELECT PlayerLiveTrainCamera FROM SourceItem WHERE LsmSerialNum = @1 AND Num = @2 AND Type = @3 AND Online = @4";
          Object[] reqArgs = new Object[] { _lsmSerialNumber, _cameraNumber, CIPRemoteConstants.SourceItemType.RECORDER, CIPRemoteConstants.OnlineStatus.ONLINE };

          // Scalar writes the first column of the first row into resultat and returns the query's
          // code.
          var result = oIInfraRemoteDB.Scalar(ref resultat, requete, reqArgs);
          if( result != null )
          {  
            _ret.ReturnCode = result;
          }

          // A missing row leaves resultat null, and a NULL column arrives as DBNull.Value. Both
          // leave the value null. Convert.ToChar on a string accepts exactly one character, so a
          // longer or empty string throws FormatException, which the catch turns into NOT_OK.
          if (_ret == ReturnCode.OK && resultat != null && DBNull.Value != resultat)
          { 
            _ret.ReturnValue = System.Convert.ToChar(resultat);
          }
        }
        else
        {
          _ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        _ret.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        // The reader close and the connection destroy run in separate try blocks, so a failure in
        // the first does not skip the second.
        try
        {
          if (oDbReader != null)
          {
            oDbReader.Close();
            oDbReader = null;
          }
        }
        catch (Exception)
        {
        }

        try
        {
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception)
        {
        }
      }

      return _ret;
    }

    /// <summary>
    /// Get the id in the sourceItem table with the serialnum and the num of recorder
    /// </summary>
    /// <param name="_serialNum">LSM serial number</param>
    /// <param name="_num">Recorder's number</param>
    /// <returns>Sourceitem id</returns>
    public ReturnCodeGeneric<int?> GetRecorderId(UInt32 _serialNum, int _num)
    {
      // Looks up the ID of the RECORDER row with the given serial number and Num, whatever its
      // online status.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      var code = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      System.Data.SqlClient.SqlDataReader reader = null;
      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetRecorderId", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          string request = "SELECT ID FROM SourceItem WHERE LsmSerialNum = @1 and Type = @2 and Num = @3";
          // The serial number and the RECORDER type are both bound as int, followed by the Num. If
          // Select fails, the early return below still runs the finally block, so the connection
          // is destroyed.
          if (oIInfraRemoteDB.Select(ref reader, request, (int)_serialNum, (int)CIPRemoteConstants.SourceItemType.RECORDER, _num) == ReturnCode.OK)
          {
            // With no matching row the value stays null while the code becomes OK. Callers must
            // check the value to tell "not found" from "found".
            if (reader.Read())
            {
              code.ReturnValue = reader.GetInt32(0);
            }
            code.ReturnCode = ReturnCode.OK;
          }
          else
          {
            return code;
          }
        }
        else
        {
          // Only reached when the connection could not be opened, and distinguishes that case from
          // a failed query, which leaves NOT_OK.
          code.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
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
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }

          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return code;
    }

    /// <summary>
    /// Get a list of offline stream SourceItems whose recorder is online.
    /// </summary>
    /// <param name="_lsmSerialNum">The LsmSerialnum</param>
    /// <returns>The list od SourceItem</returns>
    public ReturnCodeGeneric<List<IDASourceItem>> GetOfflineStreamsWithRecorderOnline(UInt32 _lsmSerialNum)
    {
      // Lists STREAM rows that are OFFLINE while the RECORDER with the same serial number and Num
      // is ONLINE. For example, with recorder Num 2 online and stream Num 2 offline, that stream
      // is returned. A stream whose recorder is also offline is not.
      string whereClause = string.Empty;

      ReturnCodeGeneric<List<IDASourceItem>> lstSourceItem = new ReturnCodeGeneric<List<IDASourceItem>>(ReturnCode.NOT_OK, null);
      IDAPrivateSourceItem pob = null;

      try
      {
        // @3 appears twice but is bound once, so both the outer query and the subquery filter on
        // the same serial number.
        whereClause = "SELECT * FROM SourceItem WHERE Online=@1 AND Type=@2 AND LSMSerialNum=@3 AND " +
          "Num IN(SELECT Num FROM SourceItem WHERE Type=@4 AND LsmSerialNum=@3 AND Online=@5)";

        pob = FactoryPrivate.Instance.CreateSourceItem();
        // Order fixes the markers: OFFLINE @1, STREAM @2, serial number @3, RECORDER @4, ONLINE
        // @5.
        lstSourceItem = pob.SelectFromDB(whereClause, new Object[] { CIPRemoteConstants.OnlineStatus.OFFLINE,
          CIPRemoteConstants.SourceItemType.STREAM, _lsmSerialNum, CIPRemoteConstants.SourceItemType.RECORDER,
          CIPRemoteConstants.OnlineStatus.ONLINE }, false);
      }
      catch (Exception ex)
      {
        // On an exception the code is forced to NOT_OK on whichever wrapper the variable holds at
        // that moment.
        lstSourceItem.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          // The query object is destroyed in the finally block, so it is released on both the
          // success path and the exception path.
          if (pob != null)
          {
            FactoryPrivate.Instance.Destroy(pob);
            pob = null;
          }
        }
        catch (Exception exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
        }
      }

      return lstSourceItem;
    }

    /// <summary>
    /// Get a list of online stream SourceItems whose recorder is offline.
    /// </summary>
    /// <param name="_lsmSerialNum">The LsmSerialnum</param>
    /// <returns>The list od SourceItem</returns>
    public ReturnCodeGeneric<List<IDASourceItem>> GetOnlineStreamsWithRecorderOffline(UInt32 _lsmSerialNum)
    {
      // Lists STREAM rows that are ONLINE while the RECORDER with the same serial number and Num
      // is OFFLINE. It uses the same SQL text as GetOfflineStreamsWithRecorderOnline, and only the
      // bound statuses differ.
      string whereClause = string.Empty;
      ReturnCodeGeneric<List<IDASourceItem>> lstSourceItem = new ReturnCodeGeneric<List<IDASourceItem>>(ReturnCode.NOT_OK, null);
      IDAPrivateSourceItem pob = null;

      try
      {
        whereClause = "SELECT * FROM SourceItem WHERE Online=@1 AND Type=@2 AND LSMSerialNum=@3 AND " +
        "Num IN(SELECT Num FROM SourceItem WHERE Type=@4 AND LsmSerialNum=@3 AND Online=@5)";

        pob = FactoryPrivate.Instance.CreateSourceItem();
        // Compared with the method above, @1 is now ONLINE and @5 is OFFLINE, which reverses which
        // side of the pair must be live.
        lstSourceItem = pob.SelectFromDB(whereClause, new Object[] { CIPRemoteConstants.OnlineStatus.ONLINE,
        CIPRemoteConstants.SourceItemType.STREAM, _lsmSerialNum, CIPRemoteConstants.SourceItemType.RECORDER,
        CIPRemoteConstants.OnlineStatus.OFFLINE }, false);
      }
      catch (Exception ex)
      {
        lstSourceItem.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (pob != null)
          {
            FactoryPrivate.Instance.Destroy(pob);
            pob = null;
          }
        }
        catch (Exception exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
        }
      }

      return lstSourceItem;
    }

    /// <summary>
    /// Get a list of online stream SourceItems of a LSM.
    /// </summary>
    /// <param name="_lsmSerialNum">The LsmSerialnum</param>
    /// <returns>The list od SourceItem</returns>
    public ReturnCodeGeneric<List<IDASourceItem>> GetOnlineStreams(UInt32 _lsmSerialNum)
    {
      // Lists every ONLINE STREAM row of one serial number, with no condition on any recorder.
      string whereClause = string.Empty;
      var lstSourceItem = new ReturnCodeGeneric<List<IDASourceItem>>(ReturnCode.NOT_OK, null);
      IDAPrivateSourceItem pob = null;

      try
      {
        // Online status is @1, STREAM is @2 and the serial number is @3, matching the order of the
        // array below.
        whereClause = "SELECT * FROM SourceItem WHERE Online=@1 AND Type=@2 AND LSMSerialNum=@3";

        pob = FactoryPrivate.Instance.CreateSourceItem();
        lstSourceItem = pob.SelectFromDB(whereClause, new Object[]{CIPRemoteConstants.OnlineStatus.ONLINE,
          CIPRemoteConstants.SourceItemType.STREAM, _lsmSerialNum}, false);
      }
      catch (Exception ex)
      {
        lstSourceItem.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (pob != null)
          {
            FactoryPrivate.Instance.Destroy(pob);
            pob = null;
          }
        }
        catch (Exception exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
        }
      }

      return lstSourceItem;
    }

    /// <summary>
    /// Get all online SourceItems of a LSM.
    /// </summary>
    /// <param name="_lsmSerialNum">The LsmSerialnum</param>
    /// <returns>The list od SourceItem</returns>
    public ReturnCodeGeneric<List<IDASourceItem>> GetAllSourceItemsOfXT(UInt32 _lsmSerialNum)
    {
      // Lists every ONLINE row of one serial number, whatever its type.
      string whereClause = string.Empty;
      ReturnCodeGeneric<List<IDASourceItem>> lstSourceItem = new ReturnCodeGeneric<List<IDASourceItem>>(ReturnCode.NOT_OK, null);
      IDAPrivateSourceItem pob = null;

      try
      {
        whereClause = "Select * from SourceItem where Online = @1 and LsmSerialNum = @2";

        pob = FactoryPrivate.Instance.CreateSourceItem();
        // The status is bound as a byte and the serial number as an int, in the order of the @1
        // and @2 markers.
        lstSourceItem = pob.SelectFromDB(whereClause, new Object[] { (byte)(CIPRemoteConstants.OnlineStatus.ONLINE), (int)(_lsmSerialNum) }, false);
      }
      catch (Exception ex)
      {
        lstSourceItem.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (pob != null)
          {
            FactoryPrivate.Instance.Destroy(pob);
            pob = null;
          }
        }
        catch (Exception exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
        }
      }

      return lstSourceItem;
    }


    /// <summary>
    /// Get sourceId and and id column 
    /// </summary>
    /// <param name="_maxResultsCount">Max number of results or null if no need to limit</param>
    /// <param name="_type">SourceItem type (recorder, stream, vtr, bridge, etc.)</param>
    /// <param name="_lsmSerialNum">The LSM</param>
    /// <param name="_num">The cam number (can be 0)</param>
    /// <param name="_online">The status (optional)</param>
    /// <returns>The list of results</returns>
    public ReturnCodeGeneric<List<IDASourceItemIdSourceId>> GetSourceItemIdSourceId(int? _maxResultsCount,
      CIPRemoteConstants.SourceItemType _type, UInt32 _lsmSerialNum, byte? _num = null, CIPRemoteConstants.OnlineStatus? _online = null)
    {
      // Returns ID and SourceID pairs for one type and serial number, with optional row limit, Num
      // filter and status filter. A failed query passes its code through with no list. A
      // successful query that matches nothing gives OK with an empty list.
      ReturnCodeGeneric<List<IDASourceItemIdSourceId>> result = new ReturnCodeGeneric<List<IDASourceItemIdSourceId>>(ReturnCode.NOT_OK);
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      System.Data.SqlClient.SqlDataReader oReader = null;
      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSourceItemIdSourceId", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Builds the SQL piece by piece. With _maxResultsCount 5, _num null and _online ONLINE,
          // it becomes "SELECT TOP 5 ID, SourceID FROM SourceItem WHERE Type = @1 AND
          // LsmSerialNum=@2 AND Online=@4".
          StringBuilder myRequest = new StringBuilder("SELECT");
          if (_maxResultsCount.HasValue)
          {
            // The limit is formatted into the text instead of being bound, because the TOP count
            // here is written as a literal.
            myRequest.AppendFormat(" TOP {0}", _maxResultsCount.Value);
          }
          myRequest.Append(" ID, SourceID FROM SourceItem WHERE Type = @1 AND LsmSerialNum=@2");
          if (_num.HasValue)
          {
            myRequest.Append(" AND Num=@3");
          }
          if (_online.HasValue)
          {
            myRequest.Append(" AND Online=@4");
          }

          // All four values are passed every time so that @3 and @4 keep their positions. The 0
          // and OFFLINE placeholders are bound but not referenced when their clause was left out.
          ReturnCode requestResult =  oIInfraRemoteDB.Select(ref oReader, myRequest.ToString(),
            _type, _lsmSerialNum, _num.HasValue ? _num.Value : 0, 
            _online.HasValue ? _online.Value : CIPRemoteConstants.OnlineStatus.OFFLINE);

          if (requestResult != ReturnCode.OK)
          {
            result.ReturnCode = requestResult;
          }
          else
          {
            List<IDASourceItemIdSourceId> myResults = new List<IDASourceItemIdSourceId>();
            // Each row becomes one object. A NULL column leaves the matching property at whatever
            // the factory set.
            while (oReader.Read())
            {
              IDASourceItemIdSourceId sourceIdSourceId = DAFactory.Instance.CreateIDASourceItemIdSourceId("GetSoourceItemIdSourceId");
              if (!(oReader.IsDBNull(0)))
              {
                sourceIdSourceId.Id = oReader.GetInt32(0);
              }

              if (!(oReader.IsDBNull(1)))
              {
                sourceIdSourceId.SourceId = oReader.GetInt32(1);
              }
              myResults.Add(sourceIdSourceId);
            }
            result.ReturnCode = ReturnCode.OK;
            result.ReturnValue = myResults;
          }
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
        // The reader close and the connection destroy each have their own try, and errors in
        // either are dropped without logging.
        try
        {
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
        }
        catch (Exception)
        {
        }

        try
        {
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception)
        {
        }
      }
      return result;
    }

    /// <summary>
    /// Update the SourceItem for a VTR
    /// </summary>
    /// <param name="_whereNum">The num we want to update</param>
    /// <param name="_whereVtrRoutageMachineNum">The VTR MachineNum</param>
    /// <param name="_newName">The new VTR name</param>
    /// <param name="_newOnlineStatus">The new online status</param>
    /// <returns>The DB error code, -1 if error</returns>
    public ReturnCodeGeneric<int> UpdateVtrNameAndOnline(Byte _whereNum, UInt32 _whereVtrRoutageMachineNum, String _newName, CIPRemoteConstants.OnlineStatus _newOnlineStatus)
    {
      // Rewrites Name and Online of the VTR rows that match a machine number and a Num. Num is set
      // to the value it is already matched on, so it stays the same.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      ReturnCodeGeneric<int> oResult = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "UpdateJobItem", m_LogType);
        // @1 is used both in SET and in WHERE, which is why Num is unchanged. The machine number
        // is @4 and the VTR type is @5.
        String oSqlCmd = "UPDATE SourceItem SET Num=@1, Name=@2, Online=@3 WHERE VtrRoutageMachineNum=@4 and Num=@1 AND Type=@5";

        Object[] oArgs = new Object[] { _whereNum, _newName, _newOnlineStatus, _whereVtrRoutageMachineNum, CIPRemoteConstants.SourceItemType.VTR };
        // The wrapper from Update replaces the initial NOT_OK result entirely. No
        // connection-status check is made before the statement runs.
        oResult = oIInfraRemoteDB.Update(oSqlCmd, oArgs);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        oResult.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        //
        // Clean the target Values. => mandatory
        //
        try
        {
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
        }
      }

      return oResult;
    }

    /// <summary>
    /// Insert new SourceItem of VTR
    /// </summary>
    /// <param name="_vtrRoutageMachineNum">The VTR machine num who create the SourceItem</param>
    /// <param name="_num">The SourceItem's Num</param>
    /// <param name="_name">The SourceItem's name</param>
    /// <param name="_onlineStatus">The SourceItem's status</param>
    /// <param name="_recorderSerialNum">The SourceItem's recorder serial number</param>
    /// <param name="_recorderNum">The SourceItem's recorder Num</param>
    /// <returns>!=-1 if ok</returns>
    public ReturnCodeGeneric<int> InsertVtr(UInt32 _vtrRoutageMachineNum, Byte _num, string _name, CIPRemoteConstants.OnlineStatus _onlineStatus, UInt32 _recorderSerialNum, Byte _recorderNum)
    {
      // Adds one VTR row to SourceItem. Type is fixed to VTR, and the other columns come straight
      // from the arguments.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      ReturnCodeGeneric<int> oResult = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "InsertVtr", m_LogType);
        String oSqlCmd = "INSERT INTO SourceItem (VtrRoutageMachineNum,Num,Name,Online,RecorderSerialNum,RecorderNum, Type) VALUES (@1,@2,@3,@4,@5,@6,@7)";

        // Values follow the column list in order. The recorder Num is widened to int and the VTR
        // type is cast to byte.
        Object[] oArgs = new Object[] { _vtrRoutageMachineNum, _num, _name, _onlineStatus, _recorderSerialNum, (int)_recorderNum, (byte)CIPRemoteConstants.SourceItemType.VTR };
        // The wrapper returned by Insert becomes the method's result as a whole.
        oResult = oIInfraRemoteDB.Insert(oSqlCmd, oArgs);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        oResult.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        //
        // Clean the target Values. => mandatory
        //
        try
        {
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return oResult;
    }

    /// <summary>
    /// Change the onlineStatus of SourceItem
    /// </summary>
    /// <param name="_lsmSN">The SourceItem's lsmSerialId</param>
    /// <param name="_status">The new onlineStatus</param>
    /// <returns>The status result</returns>
    public ReturnCode ChangeOnlineStatus(UInt32 _lsmSN, CIPRemoteConstants.OnlineStatus _status)
    {
      // Sets Online on every SourceItem row of one serial number, whatever its type. It returns
      // the code from Update, or NOT_OK when the connection is not CONNECTED or an exception
      // occurs.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "ChangeOnlineStatus", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          string sRequest = "UPDATE SourceItem SET Online=@1 WHERE LsmSerialNum=@2";
          // Returning from inside the try still runs the finally block, so the connection is
          // destroyed before the caller gets the code. Status and serial number are both bound as
          // int.
          return oIInfraRemoteDB.Update(sRequest, (int)_status, (int)_lsmSN);
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // Database close
        try
        {
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return ReturnCode.NOT_OK;
    }


    /// <summary>
    /// Get the online-source-item's mode.
    /// </summary>
    /// <param name="_serialNum"></param>
    /// <param name="_camera"></param>
    /// <returns></returns>
     public ReturnCodeGeneric<CIPRemoteConstants.Mode?> GetMode(UInt32 _serialNum, Char _camera)
    {
      // Reads the Mode of the online RECORDER row for a serial number and a camera letter. It
      // returns NOT_OK when nothing is found, the value is NULL, or an error occurs.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetMode", m_LogType );
        string sRequest = "SELECT TOP 1 Mode FROM SourceItem WHERE Online=@1 AND Type=@2 AND LsmSerialNum=@3 AND Num=@4";
        // The camera letter becomes a Num counted from A: 'A' gives 65 - 65 + 1 = 1, and 'C' gives
        // 67 - 65 + 1 = 3. The (Byte) cast keeps only the low 8 bits of the character before the
        // subtraction.
        ReturnCodeGeneric<Byte?> result = oIInfraRemoteDB.Scalar<Byte?>(sRequest, (Byte)CIPRemoteConstants.OnlineStatus.ONLINE, (Byte)CIPRemoteConstants.SourceItemType.RECORDER, _serialNum, ((Byte)_camera - 'A' + 1));
        // Both a missing row and a NULL Mode arrive as a null value. These fall through to the
        // NOT_OK return at the end.
        if (result == ReturnCode.OK && result.ReturnValue != null)
        {
          // The new wrapper takes its code from the query result, and the stored byte is cast
          // straight to the Mode enum.
          return new ReturnCodeGeneric<CIPRemoteConstants.Mode?>(result, (CIPRemoteConstants.Mode)result.ReturnValue.Value);
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // Database close
        try
        {
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return new ReturnCodeGeneric<CIPRemoteConstants.Mode?>(ReturnCode.NOT_OK);
    }


     /// <summary>
     /// Get a list of Lsm serial num + recorder num from a machine_id and a sourceItem Num.
     /// </summary>
     /// <param name="_StorageType">RECORDER_LD</param>
     /// <param name="_MachineId">The</param>
     /// <param name="_Num">The sourceItem Num</param>
     /// <param name="_SourceItemType">STREAM </param>
     /// <param name="_OnlineStatus">ONLINE</param>
     /// <returns></returns>
     public ReturnCodeGeneric<List<IDALsmSerialNumNum>> GetLinkedChannelInfo(CIPRemoteConstants.StorageType _StorageType, UInt32 _MachineId, Byte _Num, CIPRemoteConstants.SourceItemType _SourceItemType, CIPRemoteConstants.OnlineStatus _OnlineStatus)
     {
       // Starting from one channel, identified by storage type, storage serial number and Num,
       // returns the serial number and Num of every SourceItem whose Source carries one of the
       // same MSListIDs, filtered by type and online status.
       InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
       System.Data.SqlClient.SqlDataReader oReader = null;
       // Starts with an empty list instead of null, so callers can iterate the value even on
       // failure.
       ReturnCodeGeneric<List<IDALsmSerialNumNum>> o_tResult = new ReturnCodeGeneric<List<IDALsmSerialNumNum>>(ReturnCode.NOT_OK, new List<IDALsmSerialNumNum>(0));

       try
       {
         oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetLinkedChannelInfo", m_LogType);

         // The inner query collects the MSListIDs of the given channel. The outer query returns
         // every matching SourceItem of type @4 and status @5 whose Source has one of those
         // MSListIDs.
         String sRequest = "SELECT LsmSerialNum, Num " +
                                  "FROM SourceItem, Source " +
                                  "WHERE SourceID=Source.ID " +
                                     "AND MSListID IN " +
                                          "(SELECT MSListID " +
                                           "FROM SourceItem,Source, Storage " +
                                           "WHERE SourceID=Source.ID " +
                                              "AND SourceItem.LsmSerialNum=Storage.SerialNumber " +
                                              "AND Storage.Type=@1 " +
                                              "AND SerialNumber=@2 " +
                                              "AND SourceItem.Num=@3 ) " +
                                      "AND SourceItem.Type=@4 AND Online=@5";
         // Values in marker order: storage type @1, storage serial number @2, Num @3, SourceItem
         // type @4, status @5. The enums are cast to byte.
         o_tResult.ReturnCode = oIInfraRemoteDB.Select(ref oReader, sRequest, (byte)_StorageType, _MachineId, _Num, (byte)_SourceItemType, (byte)_OnlineStatus);
         if (o_tResult == ReturnCode.OK)
         {
           while (oReader.Read())
           {
             IDALsmSerialNumNum oLsmSerialNumNumItem = FactoryPrivate.Instance.CreateIDALsmSerialNumNum();
             // The serial number is read as Int32 and reinterpreted as uint. Num must come back as
             // a byte, and anything else makes GetByte throw.
             oLsmSerialNumNumItem.LsmSerialNum = (uint)oReader.GetInt32(0);
             oLsmSerialNumNumItem.Num = oReader.GetByte(1);
             o_tResult.ReturnValue.Add(oLsmSerialNumNumItem);
           }
         }
       }
       catch (Exception ex)
       {
         InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
         // A fresh empty NOT_OK result replaces the old one, so rows added before the exception
         // are discarded.
         o_tResult = new ReturnCodeGeneric<List<IDALsmSerialNumNum>>(ReturnCode.NOT_OK, new List<IDALsmSerialNumNum>(0));
       }
       finally
       {
         // Free the reader.
         try
         {
           if (oReader != null)
           {
             oReader.Close();
             oReader = null;
           }
         }
         catch (Exception exc)
         {
           InfraStaticPublic.Instance.Log.AddException(m_LogType, exc); 
         }


          try
          {
            // Clean the target Values. => mandatory
            if (oIInfraRemoteDB != null)
            {
              InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
              oIInfraRemoteDB = null;
            }
          }
          catch (Exception ex)
          {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
          }
       }
      return o_tResult;
    }

     /// <summary>
     /// Get the Lsm serial num, num and gateway machine ID of the recorders sharing the source of a given recorder.
     /// </summary>
     /// <param name="_SourceItemType">SourceItem type</param>
     /// <param name="_LsmSerialNum">The Lsm serial num</param>
     /// <param name="_cameraId">The sourceItem Num</param>
     /// <param name="_userManager">The user manager used to filter (optional)</param>
     /// <returns></returns>
     public ReturnCodeGeneric<List<IDALsmSerialNumNumPasserelle>> GetHiLoRecToChangeTCType(CIPRemoteConstants.SourceItemType _SourceItemType, UInt32 _LsmSerialNum, Byte _cameraId, DAUserManager.IDAUserManager _userManager = null)
     {
       // For a given type, serial number and Num, finds every SourceItem of the same type that
       // shares that item's SourceID. Each result carries the RoutageMachineNum of the Storage
       // with the matching serial number. When _userManager is supplied, its control clause
       // filters the list further.
       InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
       System.Data.SqlClient.SqlDataReader oReader = null;
       ReturnCodeGeneric<List<IDALsmSerialNumNumPasserelle>> o_tResult = new ReturnCodeGeneric<List<IDALsmSerialNumNumPasserelle>>(ReturnCode.NOT_OK, new List<IDALsmSerialNumNumPasserelle>());

       try
       {
         oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetLinkedChannelInfo", m_LogType);

         // @1 is used in both the subquery and the outer filter. The SourceID subquery must return
         // a single row, because SQL Server raises an error when a subquery used with = yields
         // more than one value.
         String sRequest = "SELECT LsmSerialNum, Num, (Select RoutageMachineNum FROM Storage WHERE SerialNumber = LsmSerialNum) as PasserelleMachineID FROM SourceItem WHERE " +
                            "SourceID=(SELECT SourceID FROM SourceItem WHERE Type=@1 AND LsmSerialNum=@2 AND Num=@3) AND Type=@1 ";
         if (_userManager != null)
         {
           // The clause is raw SQL appended with AND, so it needs no parameters of its own.
           sRequest += " AND " + _userManager.SourceItemControlClause;
         }

         // The serial number is bound as Int32 and the type without a cast, in the order of @1, @2
         // and @3.
         o_tResult.ReturnCode = oIInfraRemoteDB.Select(ref oReader, sRequest, _SourceItemType, (Int32)_LsmSerialNum, _cameraId);
         if (o_tResult == ReturnCode.OK)
         {
           while (oReader.Read())
           {
             IDALsmSerialNumNumPasserelle oLsmSerialNumNumItem = FactoryPrivate.Instance.CreateIDALsmSerialNumNumPasserelle();
             oLsmSerialNumNumItem.LsmSerialNum = (uint)oReader.GetInt32(0);
             oLsmSerialNumNumItem.Num = oReader.GetByte(1);
             // GetInt32 on a NULL column throws, so a SourceItem with no matching Storage row
             // aborts the loop. The catch then returns an empty NOT_OK list.
             oLsmSerialNumNumItem.PasserelleMachineID = (uint)oReader.GetInt32(2);
             o_tResult.ReturnValue.Add(oLsmSerialNumNumItem);
           }
         }
       }
       catch (Exception ex)
       {
         InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
         // A fresh empty NOT_OK result replaces the one under construction, so a partial list is
         // not returned.
         o_tResult = new ReturnCodeGeneric<List<IDALsmSerialNumNumPasserelle>>(ReturnCode.NOT_OK, new List<IDALsmSerialNumNumPasserelle>(0));
       }
       finally
       {
         // Free the reader.
         try
         {
           if (oReader != null)
           {
             oReader.Close();
             oReader = null;
           }
         }
         catch (Exception exc)
         {
           InfraStaticPublic.Instance.Log.AddException(m_LogType, exc); 
         }


          try
          {
            // Clean the target Values. => mandatory
            if (oIInfraRemoteDB != null)
            {
              InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
              oIInfraRemoteDB = null;
            }
          }
          catch (Exception ex)
          {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
          }
       }
       return o_tResult;
    }

    /// <summary>
    ///  Get a list of recorder channels for virtual library.
    /// </summary>
    /// <param name="_OnlyWithIpAddress">Only storages having an IP address</param>
    /// <param name="_RequestedMode">The mode of the returned recorders</param>
    /// <param name="_usermanager">The user manager used to filter</param>
    /// <param name="_OnlineStatus">The status of the linked SourceItems</param>
    /// <param name="_SourceItemType">The type of the linked SourceItems</param>
    /// <param name="_Mode">The mode of the linked SourceItems</param>
    /// <returns></returns>
     public ReturnCodeGeneric<List<IDARecorderChannel>> GetRecorderChannels(bool _OnlyWithIpAddress, CIPRemoteConstants.Mode _RequestedMode, DAUserManager.IDAUserManager _usermanager, CIPRemoteConstants.OnlineStatus _OnlineStatus, CIPRemoteConstants.SourceItemType _SourceItemType, CIPRemoteConstants.Mode _Mode)
    {
      // Lists recorder channels that have a whole program asset item and belong to sources that
      // also have a SourceItem with the given status, type and mode and pass the user manager's
      // clause. The list is empty, never null, when the query fails.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      System.Data.SqlClient.SqlDataReader oReader = null;

      ReturnCodeGeneric<List<IDARecorderChannel>> oResult = new ReturnCodeGeneric<List<IDARecorderChannel>>(ReturnCode.NOT_OK, new List<IDARecorderChannel>());
      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetRecorderChannels", m_LogType);

        // Markers bind in the order of the Select call below: status @1, type @2 and mode @3 for
        // the subquery, requested mode @4, ONLINE @5 and the offline storage state @6.
        // _usermanager is dereferenced while the string is built, so a null value throws and ends
        // in the catch.
        string sRequest = @"select distinct SourceItem.LsmSerialNum, Storage.Name, SourceItem.Num, SourceItem.Name, Storage.SerialNumber, Source.MSListID, Storage.NumUser, AssetItem.AssetID, SourceItem.Mode from SourceItem join Source on SourceItem.SourceId = Source.Id join MediaItem ON MediaItem.SourceItemId = SourceItem.Id join Storage ON MediaItem.StorageId = Storage.Id join AssetItem ON MediaItem.ID = AssetItem.MediaItemID WHERE Storage.State <> @6 AND AssetItem.Online=@5 AND AssetItem.LsmID=0 AND AssetItem.Type=1 AND SourceItem.Mode = @4 and SourceItem.Online = @5 " +
       " and SourceItem.SourceId in (select SourceItem.SourceId from SourceItem where SourceItem.Online = @1 and " +
       "SourceItem.Type=@2 and SourceItem.Mode = @3 and " + _usermanager.SourceItemClause + ") ";

        if (_OnlyWithIpAddress)
        {
          // Keeps only storages whose IpAddress is neither empty nor NULL.
          sRequest += " AND Storage.IpAddress != '' AND Storage.IpAddress is not NULL";
        }

        // Rows come back grouped by storage NumUser, then storage name, then serial number.
        sRequest += " ORDER BY Storage.NumUser, Storage.Name, Storage.SerialNumber; ";

        // ONLINE is bound as int, while the storage state is cast to byte for the Storage.State
        // comparison.
        oResult.ReturnCode = oIInfraRemoteDB.Select(ref oReader, sRequest, _OnlineStatus, _SourceItemType, _Mode, _RequestedMode, (int)CIPRemoteConstants.OnlineStatus.ONLINE, (byte) CIPRemoteConstants.StorageState.StorageStateOffline );

        if (oResult.ReturnCode == ReturnCode.OK)
        {
          while (oReader.Read())
          {
            UInt32? SerialNum = null;
            String SerialNumName = null;
            Byte? CamNum = null;
            String RecorderName = null;
            UInt32? StorageSerialNum = null;
            Int32? StorageMSListID = null;
            Byte? StorageUserNum = null;

            if (!oReader.IsDBNull(0)) { SerialNum = (UInt32)oReader.GetInt32(0); }
            if (!oReader.IsDBNull(1)) { SerialNumName = oReader.GetString(1); }
            if (!oReader.IsDBNull(2)) { CamNum = oReader.GetByte(2); }
            if (!oReader.IsDBNull(3)) { RecorderName = oReader.GetString(3); }
            if (!oReader.IsDBNull(4)) { StorageSerialNum = (uint)oReader.GetInt32(4); }
            if (!oReader.IsDBNull(5)) { StorageMSListID = oReader.GetInt32(5); }
            if (!oReader.IsDBNull(6)) { StorageUserNum = oReader.GetByte(6); }

            // The first argument is empty here, while the other overload fills that position with
            // MediaItem.LouthID.
            IDARecorderChannel RecorderChannel = FactoryPrivate.Instance.CreateIDARecorderChannel(string.Empty, SerialNum, RecorderName, CamNum, StorageMSListID, SerialNumName, StorageUserNum, StorageSerialNum);
            if ( !oReader.IsDBNull(7) )
            {
              RecorderChannel.AssetItemAssetID = oReader.GetInt32(7);
            }

            if (!(oReader.IsDBNull(8)))
            {
              // Mode is set only when the column is not NULL. Otherwise the channel keeps the mode
              // set by CreateIDARecorderChannel.
              RecorderChannel.Mode = (CIPRemoteConstants.Mode)oReader.GetByte(8);
            }

            oResult.ReturnValue.Add(RecorderChannel);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // A fresh empty NOT_OK result replaces the partial list.
        oResult = new ReturnCodeGeneric<List<IDARecorderChannel>>(ReturnCode.NOT_OK, new List<IDARecorderChannel>(0));
      }
      finally
      {
        // Free the reader.
        try
        {
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
        }
        catch (Exception exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
        }

 
        try
        { 
          // Clean the target Values. => mandatory
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return oResult;
    }

     /// <summary>
     ///  Get a list of RecorderChannels 
     /// </summary>
     /// <param name="_status">Online is only one interresting, directory and target are not relevant</param>
     /// <param name="_sourceItemType">STREAM</param>
     /// <param name="_storageStateIsnt">StorageStateOffline</param>
     public ReturnCodeGeneric<List<IDARecorderChannel>> GetRecorderChannels(CIPRemoteConstants.OnlineStatus _status, CIPRemoteConstants.SourceItemType _sourceItemType, CIPRemoteConstants.StorageState _storageStateIsnt, DAUserManager.IDAUserManager _userManager, bool _onlyHiRec)
    {
      // Lists recorder channels of storages not in the given state, whose SourceItem and MediaItem
      // both have the given status, with an optional user-manager filter and an optional mode
      // filter. It returns OK with a list, or NOT_OK with a null list.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      System.Data.SqlClient.SqlDataReader oReader = null;

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetRecorderChannels", m_LogType);
        if (oIInfraRemoteDB.Status== InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // @1 filters both SourceItem.Online and MediaItem.Online. Each SourceItem can appear
          // once for each of its matching MediaItems.
          string sRequest = @"
            SELECT
              SourceItem.LsmSerialNum,
              Storage.Name,
              SourceItem.Num,
              SourceItem.Name,
              Storage.SerialNumber,
              Source.MSListID,
              MediaItem.LouthID,
              Storage.NumUser,
              SourceItem.Mode
            FROM Storage
            INNER JOIN SourceItem ON Storage.SerialNumber=SourceItem.LsmSerialNum
            INNER JOIN Source ON SourceID=Source.ID
            INNER JOIN MediaItem ON MediaItem.SourceItemID = SourceItem.ID
            WHERE SourceItem.Online = @1
              AND MediaItem.Online = @1
              AND SourceItem.Type = @2
              AND Storage.State != @3
          ";

          if (_userManager != null)
          {
            sRequest += " AND " + _userManager.SourceItemClause;
          }
          if (_onlyHiRec)
          {
            // @4 is bound to 0 in every call, so this clause keeps rows whose Mode equals 0.
            sRequest += " AND SourceItem.Mode = @4";
          }
          // Ordered by storage NumUser, name and serial number, then by Num within each storage.
          sRequest += " ORDER BY Storage.NumUser, Storage.Name, Storage.SerialNumber, Num";

          // The fourth value is passed even when _onlyHiRec is false, so the markers stay aligned
          // whether or not @4 appears in the text.
          ReturnCode val = oIInfraRemoteDB.Select(ref oReader, sRequest, (int)_status, (byte)_sourceItemType, (byte)_storageStateIsnt, (byte)0);
          if (val == ReturnCode.OK)
          {
            var result = new List<IDARecorderChannel>();
            while (oReader.Read())
            {
              UInt32? lsmSerialNumber = null;
              String lsmName = null;
              Byte? camNum = null;
              String name = null;
              UInt32? orderNumber = null;
              Int32? laserNumber = null;
              String louthID = null;
              Byte? userNumber = null;

              if (!oReader.IsDBNull(0)) { lsmSerialNumber = (UInt32)oReader.GetInt32(0); }
              if (!oReader.IsDBNull(1)) { lsmName = oReader.GetString(1); }
              if (!oReader.IsDBNull(2)) { camNum = oReader.GetByte(2); }
              if (!oReader.IsDBNull(3)) { name = oReader.GetString(3); }
              if (!oReader.IsDBNull(4)) { orderNumber = (uint)oReader.GetInt32(4); }
              if (!oReader.IsDBNull(5)) { laserNumber = oReader.GetInt32(5); }
              if (!oReader.IsDBNull(6)) { louthID = oReader.GetString(6); }
              if (!oReader.IsDBNull(7)) { userNumber = oReader.GetByte(7); }

              IDARecorderChannel RecorderChannel = FactoryPrivate.Instance.CreateIDARecorderChannel(louthID, lsmSerialNumber, name, camNum, laserNumber, lsmName, userNumber, orderNumber);
              if (!(oReader.IsDBNull(8)))
              {
                RecorderChannel.Mode = (CIPRemoteConstants.Mode)oReader.GetByte(8);
              }
              result.Add(RecorderChannel);
            }
            // The finally block runs before this return reaches the caller, closing the reader and
            // destroying the connection.
            return new ReturnCodeGeneric<List<IDARecorderChannel>>(ReturnCode.OK, result);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // Free the reader.
        try
        {
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      // Failure, no connection or an exception all end here with a null list, unlike the other
      // overload, which returns an empty one.
      return new ReturnCodeGeneric<List<IDARecorderChannel>>(ReturnCode.NOT_OK, null);
    }

     /// <summary>
     /// Get the Seial num and the num for the linked channels if the storage is online
     /// </summary>
     /// <param name="_recorderChannelNumber">Recorder channel number</param>
     /// <param name="_recorderMachineID">Recorder machine ID</param>
     /// <param name="_storageState">StorageState</param>
     /// <param name="_storageType">Storage type</param>
     /// <param name="_sourceItemType">SourceItem type</param>
     /// <param name="_status">SourceItem status</param>
     /// <returns>SourceItem</returns>
    public ReturnCodeGeneric<List<IDALsmSerialNumNum>> GetLinkedChannels(Byte _recorderChannelNumber, UInt32 _recorderMachineID, CIPRemoteConstants.StorageState _storageState, CIPRemoteConstants.StorageType _storageType, CIPRemoteConstants.SourceItemType _sourceItemType, CIPRemoteConstants.OnlineStatus _status)
    {
      // Given a channel number and a recorder machine serial number, finds the channels on
      // storages of the given type that share that channel's source MSListID. The rows come back
      // ordered by storage serial number.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      System.Data.SqlClient.SqlDataReader oReader = null;
      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetLinkedChannels", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The subquery takes the first MSListID of the channel with Num @1, type @5 and status
          // @6 on storage @2, and only when that storage is in state @3 and of type @4. The outer
          // query skips sources with a NULL MSListID or with MSUnsync set to something other than
          // 0.
          String sRequest = @"
            SELECT SourceItem.Num, Storage.SerialNumber
            FROM Source
            INNER JOIN SourceItem ON SourceItem.SourceID = Source.ID
            INNER JOIN Storage ON SourceItem.LsmSerialNum = Storage.SerialNumber
            WHERE Source.MSListID =
            (
              SELECT TOP 1 MSListID
              FROM Source
              INNER JOIN SourceItem ON SourceItem.SourceID = Source.ID
              WHERE SourceItem.Type = @5
              AND SourceItem.Online = @6
              AND Num = @1
              AND LsmSerialNum IN
              (
                SELECT SerialNumber
                FROM Storage
                WHERE SerialNumber = @2
                AND State = @3
                AND Type = @4
              )
            )
            AND Source.MSListID IS NOT NULL
            AND (Source.MSUnsync IS NULL OR Source.MSUnsync = 0)
            AND Storage.Type = @4
            ORDER BY Storage.SerialNumber
          ";
          // Values in marker order: channel number, machine serial number as Int32, storage state,
          // storage type, SourceItem type and status. The enums are cast to byte.
          ReturnCode val = oIInfraRemoteDB.Select(ref oReader, sRequest, _recorderChannelNumber, (Int32)_recorderMachineID, (byte)_storageState, (byte)_storageType, (byte)_sourceItemType, (byte)_status);
          if (val == ReturnCode.OK)
          {
            var result = new List<IDALsmSerialNumNum>();
            while (oReader.Read())
            {
              // Rows with a NULL Num or serial number are skipped instead of being added with
              // missing fields.
              if (!(oReader.IsDBNull(0)) && !(oReader.IsDBNull(1)))
              {
                IDALsmSerialNumNum linkedChannel = FactoryPrivate.Instance.CreateIDALsmSerialNumNum();
                linkedChannel.Num = oReader.GetByte(0);
                linkedChannel.LsmSerialNum = (uint)oReader.GetInt32(1);
                result.Add(linkedChannel);
              }
            }
            return new ReturnCodeGeneric<List<IDALsmSerialNumNum>>(ReturnCode.OK, result);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // Free the reader.
        try
        {
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return new ReturnCodeGeneric<List<IDALsmSerialNumNum>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Loads every SourceItem row of one SourceID, ordered by Mode and then Type, as
    /// IDASourceCtrlSourceItem objects. It returns NOT_OK with no list on failure.
    /// </summary>
    public ReturnCodeGeneric<List<IDASourceCtrlSourceItem>> GetAll(Int32 _sourceID)
    {
      IDAPrivateSourceCtrlSourceItem itmSource = null;
      try
      {
        string whereClause = "SELECT * FROM SourceItem WHERE SourceID = @1 ORDER BY Mode, Type";
        itmSource = FactoryPrivate.Instance.CreateSourceCtrlSourceItem();
        // The private query object maps rows to IDAPrivateSourceCtrlSourceItem. The single bound
        // value is the SourceID.
        ReturnCodeGeneric<List<IDAPrivateSourceCtrlSourceItem>> myResults = itmSource.SelectFromDB(whereClause, new Object[] { _sourceID }, false);
        if (myResults == ReturnCode.OK && myResults.ReturnValue != null)
        {
          // OfType converts the private items to the public interface and drops any element that
          // does not implement it.
          return new ReturnCodeGeneric<List<IDASourceCtrlSourceItem>>(ReturnCode.OK, myResults.ReturnValue.OfType<IDASourceCtrlSourceItem>().ToList());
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
          if (itmSource != null)
          {
            FactoryPrivate.Instance.Destroy(itmSource);
            itmSource = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return new ReturnCodeGeneric<List<IDASourceCtrlSourceItem>>(ReturnCode.NOT_OK);
    }

    /// <summary>
    /// Loads every row for a serial number and Num, all types and statuses, ordered by Mode and
    /// then Type.
    /// </summary>
    public ReturnCodeGeneric<List<IDASourceCtrlSourceItem>> GetAll(UInt32 _lsmSerialNum, byte _camNum)
    {
      IDAPrivateSourceCtrlSourceItem itmSource = null;
      try
      {
        String whereClause = "SELECT * FROM SourceItem WHERE LsmSerialNum = @1 AND Num=@2 ORDER BY Mode, Type";
        itmSource = FactoryPrivate.Instance.CreateSourceCtrlSourceItem();
        // The serial number is bound as int and the camera number as a byte.
        ReturnCodeGeneric<List<IDAPrivateSourceCtrlSourceItem>> myResults = itmSource.SelectFromDB(whereClause, new Object[] { (int)_lsmSerialNum, _camNum }, false);
        if (myResults == ReturnCode.OK && myResults.ReturnValue != null)
        {
          return new ReturnCodeGeneric<List<IDASourceCtrlSourceItem>>(ReturnCode.OK, myResults.ReturnValue.OfType<IDASourceCtrlSourceItem>().ToList());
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
          if (itmSource != null)
          {
            FactoryPrivate.Instance.Destroy(itmSource);
            itmSource = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return new ReturnCodeGeneric<List<IDASourceCtrlSourceItem>>(ReturnCode.NOT_OK);
    }

    /// <summary>
    /// Get the duration of scheduled asset in recorder queue
    /// </summary>
    /// _id the sourceItem id
    /// <returns></returns>
    public ReturnCodeGeneric<long> GetScheduledDurationInIRQ(Int32 _id)
    {
      // Sums LimitDuration over the assets of one source item whose asset items are SCHEDULED or
      // PREPARING and have a limit-out time. This method has no catch, so an exception reaches the
      // caller after the finally block destroys the connection.
      ReturnCodeGeneric<long> toReturn = new ReturnCodeGeneric<long>(ReturnCode.NOT_OK, 0);
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetScheduledDurationInIRQ", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // GROUP BY SourceItemID produces no row at all when nothing matches, instead of a NULL
          // sum. What comes back then depends on how Scalar handles an empty result.
          string sRequest = @"
            SELECT sum(LimitDuration)
            FROM Asset
            INNER JOIN AssetItem ON Asset.ID = AssetID
            INNER JOIN MediaItem ON MediaItem.ID = MediaItemID
            WHERE SourceItemID = @1
              AND AssetItem.Status IN (@2, @3)
              AND AssetItem.AssetItemTodLimitOut IS NOT null
            GROUP BY SourceItemID
          ";
          // The sum is read as Int32 and widened to long when stored in the result.
          var result = oIInfraRemoteDB.Scalar<Int32>(sRequest, _id, (byte)CIPRemoteConstants.SQLStatus.SCHEDULED, (byte)CIPRemoteConstants.SQLStatus.PREPARING);
          // The cast takes the code out of the Scalar wrapper.
          toReturn.ReturnCode = (ReturnCode)result;
          toReturn.ReturnValue = result.ReturnValue;
        }
        else
        {
          toReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      finally
      {
        try
        {
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return toReturn;
    }

    /// <summary>
    /// Get the duration of scheduled asset in recorder queue per midnight trains.
    /// </summary>
    /// _id the sourceItem id
    /// <returns></returns>
    public ReturnCodeGeneric<long> GetScheduledDurationOnTrainsInSeconds(Int32 _id, TimeCode _ltc)
    {
      // Sums how far each unconfirmed asset item's limit-out time lies beyond the given time code,
      // for one source item. The units of the result come from the constants in the SQL.
      ReturnCodeGeneric<long> toReturn = new ReturnCodeGeneric<long>(ReturnCode.NOT_OK, 0);
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetScheduledDurationOnTrainsInSeconds", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Each time value is divided by 16 first, the difference is divided by 599400, and each
          // row is truncated before the sum. For example, with @3 at 0 and a limit-out of 16 ×
          // 899,100, a row gives 899,100 / 599,400 = 1. Two such rows sum to 2, not 3.
          string sRequest = @"
            SELECT sum((convert(bigint, AssetItem.AssetItemTodLimitOut / 16) - convert(bigint, @3 / 16)) / 599400)
            FROM Asset
            INNER JOIN AssetItem ON Asset.ID = AssetID
            INNER JOIN MediaItem ON MediaItem.ID = MediaItemID
            WHERE SourceItemID=@1
              AND AssetItem.DiffStatus <> @2
              AND AssetItem.AssetItemTodLimitOut IS NOT null
              AND AssetItem.AssetItemTodLimitOut > @3
            GROUP by SourceItemID
          ";
          // @1 is the source item ID, @2 the DIFFUSION_OK status that is excluded, and @3 the time
          // code from ToDB bound as long. @3 is used both in the arithmetic and in the filter.
          var result = oIInfraRemoteDB.Scalar<Int32>(sRequest, _id, (byte)CIPRemoteConstants.DiffStatus.DIFFUSION_OK, (long)_ltc.ToDB() );
          toReturn.ReturnCode = (ReturnCode)result;
          toReturn.ReturnValue = result.ReturnValue;
        }
        else
        {
          toReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      finally
      {
        try
        {
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return toReturn;
    }
    /// <summary>
    /// From a SourceID get a list of SourceItem's targetID and DirectoryID
    /// </summary>
    /// <param name="_sourceID">The SourceID to search</param>
    /// <param name="_type">The type of SourceItem to filter</param>
    /// <returns>The result of the search</returns>
    public ReturnCodeGeneric<List<IDAIDTargetIDDirectoryID>> GetIDTargetIDDirectoryID(int _sourceID, CIPRemoteConstants.SourceItemType _type)
    {
      // Returns the ID, TargetID and DirectoryID of each SourceItem with the given SourceID and
      // type, with NULL columns kept as empty nullables.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      System.Data.SqlClient.SqlDataReader oReader = null;

      String sRequest;
      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDTargetIDDirectoryID", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sRequest = "SELECT ID, TargetID, DirectoryID FROM SourceItem WHERE SourceID = @1 AND Type = @2";
          // The type enum is passed without a cast, after the SourceID.
          ReturnCode requestResult = oIInfraRemoteDB.Select(ref oReader, sRequest, _sourceID, _type);
          if (requestResult == ReturnCode.OK)
          {
            List<IDAIDTargetIDDirectoryID> result = new List<IDAIDTargetIDDirectoryID>();

            while (oReader.Read())
            {
              // ID is read without a null check, while TargetID and DirectoryID become an empty
              // Int32? when NULL.
              IDAIDTargetIDDirectoryID oTargetThumnails = FactoryPrivate.Instance.CreateIDAIDTargetIDDirectoryID(oReader.GetInt32(0),
                !oReader.IsDBNull(1) ? new Int32?(oReader.GetInt32(1)) : new Int32?(),
                !oReader.IsDBNull(2) ? new Int32?(oReader.GetInt32(2)) : new Int32?());

              result.Add(oTargetThumnails);
            }
            return new ReturnCodeGeneric<List<IDAIDTargetIDDirectoryID>>(ReturnCode.OK, result);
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
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return new ReturnCodeGeneric<List<IDAIDTargetIDDirectoryID>>(ReturnCode.NOT_OK); ;
    }


     /// <summary>
     /// Return the SourceItem's IDs.
     /// </summary>
     /// <param name="_status">SourceItem status (ONLINE or OFFLINE)</param>
     /// <param name="_stateIsnt">Storage status (few choices)</param>
     /// <returns>SourceItem ids</returns>
    public ReturnCodeGeneric<List<Int32>> GetIDs(CIPRemoteConstants.OnlineStatus _status,  CIPRemoteConstants.StorageState _stateIsnt)
    {
      // Returns the IDs of SourceItems with the given status whose storage is not in the given
      // state, in display order.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      System.Data.SqlClient.SqlDataReader oReader = null;
      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetIDs", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The inner join drops SourceItems that have no Storage row with a matching serial
          // number.
          string sRequest = @"
            SELECT SourceItem.ID
            FROM SourceItem
            INNER JOIN Storage ON Storage.SerialNumber=SourceItem.LsmSerialNum
            WHERE SourceItem.Online = @1 AND Storage.State != @2
            ORDER BY Storage.NumUser, Storage.Name, Storage.SerialNumber, Num
          ";
          ReturnCode val = oIInfraRemoteDB.Select(ref oReader, sRequest, (byte)_status, (byte)_stateIsnt);
          if (val == ReturnCode.OK)
          {
            var result = new List<Int32>();
            while (oReader.Read())
            {
              result.Add(oReader.GetInt32(0));
            }
            return new ReturnCodeGeneric<List<Int32>>(ReturnCode.OK, result);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // Free the reader.
        try
        {
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return new ReturnCodeGeneric<List<Int32>>(ReturnCode.NOT_OK);
    }

    /// <summary>
    /// Get the SourceItem type for a given Recorder
    /// </summary>
    /// <param name="_lsmSerialNum">Lsm serial num of the SourceItem</param>
    /// <returns></returns>
    public ReturnCodeGeneric<List<IDASourceItemIDType>> GetIDType(UInt32 _lsmSerialNum, CIPRemoteConstants.StorageType _storageType, CIPRemoteConstants.OnlineStatus? _status = null)
    {
      // Returns the ID and type of each SourceItem of one serial number on a storage of the given
      // type, optionally filtered by status, ordered by Num.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      System.Data.SqlClient.SqlDataReader oReader = null;

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDType", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          string sRequest = @"
            SELECT SourceItem.ID, SourceItem.Type
            FROM SourceItem
            INNER JOIN Storage ON Storage.SerialNumber = SourceItem.LsmSerialNum
            WHERE SourceItem.LsmSerialNum = @1
              AND Storage.Type = @2
          ";
          if (_status.HasValue)
          {
            sRequest += " AND SourceItem.Online = @3";
          }
          sRequest += " ORDER BY SourceItem.Num";

          // The third value is 0 when no status was given. It is bound but not referenced, because
          // the Online clause was not added.
          ReturnCode val = oIInfraRemoteDB.Select(ref oReader, sRequest, (int) _lsmSerialNum, (byte) _storageType, _status.HasValue ? (byte) _status.Value : (byte) 0);
          if (val == ReturnCode.OK)
          {
            var result = new List<IDASourceItemIDType>();
            while (oReader.Read())
            {
              // The Type column is read as a byte and cast straight to SourceItemType.
              result.Add(FactoryPrivate.Instance.CreateIDASourceItemIDType( oReader.GetInt32(0), (CIPRemoteConstants.SourceItemType) oReader.GetByte(1)));
            }
            return new ReturnCodeGeneric<List<IDASourceItemIDType>>(ReturnCode.OK, result);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // Free the reader.
        try
        {
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return new ReturnCodeGeneric<List<IDASourceItemIDType>>(ReturnCode.NOT_OK);
    }


    /// <summary>
    /// Get the corresponding mediaID
    /// </summary>
    /// <param name="_id">the sourceID</param>
    /// <returns>The list of film IDs</returns>
    public int GetCorrespondingMediaID(Int32 _id)
    {
      // Returns the MediaID of an online WHOLE media item of one source item, provided that media
      // item has an online PROGRAM_ASSET asset item with LsmID 0. It returns -1 when no such value
      // is found or on error.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      System.Data.SqlClient.SqlDataReader oReader = null;


      int oResult = -1;
      object theResult = null; ;
      string request = string.Empty;

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetCorrespondingMediaID", m_LogType);

        // Markers follow argument order, so @1 is ONLINE and is used twice, @2 is WHOLE, @3 is
        // PROGRAM_ASSET and @4 is the source item ID, which is passed last.
        request = "SELECT MediaID FROM MediaItem WHERE SourceItemID=@4 AND Online=@1 AND Type=@2 AND EXISTS(SELECT 0 FROM AssetItem WHERE LsmID=0 AND Type=@3 AND Online=@1 AND MediaItemID=MediaItem.ID)";
        if (oIInfraRemoteDB.Scalar(ref theResult, request, (byte)CIPRemoteConstants.OnlineStatus.ONLINE,
          (byte)CIPRemoteConstants.MediaType.WHOLE, (byte)CIPRemoteConstants.AssetType.PROGRAM_ASSET,
          _id) == ReturnCode.OK)
        {

          // The value is kept only when it is boxed as Int32. A NULL, a missing row or a value of
          // another type leaves -1.
          if (theResult != null && theResult != DBNull.Value && theResult is Int32)
          {
            oResult = (Int32)theResult;
          }
        }


      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // Free the reader.
        try
        {
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
        }
        catch (Exception exc)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
        }

        try
        {

          // Clean the target Values. => mandatory
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return oResult;

    }


    /// <summary>
    /// Get the corresponding mediaItem's ID
    /// </summary>
    /// <param name="_id">the sourceID</param>
    /// <returns>The list of film IDs</returns>
    public int GetCorrespondingMediaItemID(Int32 _id)
    {
      // Returns the newest online MediaItem ID of a source item, falling back to the newest
      // MediaItem of any status, or -1 when none exists. For example, with media items 10 offline,
      // 12 online and 15 offline, the first query returns 12. If none were online, the second
      // would return 15.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      int oResult = -1;

      object tmpscalar = null;

      string request = string.Empty;

      bool foundOnline = false;

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCorrespondingMediaID", m_LogType);

        // Ordering by ID descending makes TOP 1 pick the highest, and so newest, ID among the
        // online rows.
        request = "SELECT Top 1 ID FROM MediaItem WHERE SourceItemID=@1 AND Online=@2 order by id desc";
        if (oIInfraRemoteDB.Scalar(ref tmpscalar, request, _id, (byte)CIPRemoteConstants.OnlineStatus.ONLINE) == ReturnCode.OK)
        {
          if (tmpscalar!=null && tmpscalar != DBNull.Value && tmpscalar is Int32)
          {
            oResult = (Int32)tmpscalar;
            foundOnline = true;
          }
        }


        // The second query runs only when the first found no Int32 value, and it drops the online
        // condition.
        if (!foundOnline)
        {
          request = "SELECT Top 1 ID FROM MediaItem WHERE SourceItemID=@1 order by id desc";
          if (oIInfraRemoteDB.Scalar(ref tmpscalar, request, _id) == ReturnCode.OK)
          {
            if (tmpscalar != null && tmpscalar != DBNull.Value && tmpscalar is Int32)
            {
              oResult = (Int32)tmpscalar;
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

          // Clean the target Values. => mandatory
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return oResult;

    }




    /// <summary>
    /// Find if a recorder have a schedule for MOS / JOB
    /// </summary>
    /// <param name="_ltc">The time code of the media duration</param>
    /// <param name="_tcInOneMinute">The time code which correspond to TC + 1min</param>
    /// <param name="_tcInOneHour">The time code which correspond to TC + 1hour</param>
    /// <returns>The list of results</returns>
    public ReturnCodeGeneric<List<IDAHasScheduledRecordings>> HasScheduledRecordings(TimeCode _ltc, TimeCode _tcInOneMinute, TimeCode _tcInOneHour)
    {
      // For every RECORDER SourceItem, reports its source, ID and status, and whether it has a
      // scheduled program asset item starting within the next minute and within the next hour.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      System.Data.SqlClient.SqlDataReader oReader = null;
      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "HasScheduledRecordings", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Both subqueries need status @1, asset type @2, a RetryCounter that is NULL or equal to
          // @3, and a limit-in strictly after @4. The first also needs it before @5, the second
          // before @6. For example, an item starting 10 minutes after _ltc sets only the hour
          // flag.
          string sRequest = @"
            SELECT
              SourceID,
              SourceItem.ID,
              SourceItem.Online,
              (
                SELECT Top 1 0
                FROM AssetItem
                INNER JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID
                WHERE AssetItem.Status = @1
                AND MediaItem.SourceItemID = SourceItem.ID
                AND AssetItem.Type = @2
                AND (RetryCounter IS NULL OR RetryCounter = @3)
                AND AssetItem.AssetItemTodLimitIn > @4
                AND AssetItem.AssetItemTodLimitIn < @5
              ) AS assetInTheMinute,
              (
                SELECT Top 1 0
                FROM AssetItem
                INNER JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID
                WHERE AssetItem.Status = @1
                AND MediaItem.SourceItemID = SourceItem.ID
                AND AssetItem.Type = @2
                AND (RetryCounter IS NULL OR RetryCounter = @3)
                AND AssetItem.AssetItemTodLimitIn > @4
                AND AssetItem.AssetItemTodLimitIn < @6
              ) AS assetInTheHour
            FROM SourceItem
            WHERE Type = @7
          ";
          // The values fill @1 to @7 in order. The literal 3 is the RetryCounter value compared in
          // both subqueries.
          ReturnCode val = oIInfraRemoteDB.Select(ref oReader, sRequest,
            (byte)CIPRemoteConstants.SQLStatus.SCHEDULED, (byte)CIPRemoteConstants.AssetType.PROGRAM_ASSET, 3, (long)_ltc.ToDB(), (long)_tcInOneMinute.ToDB(), (long)_tcInOneHour.ToDB(),
            (byte)CIPRemoteConstants.SourceItemType.RECORDER);

          if (val == ReturnCode.OK)
          {
            var result = new List<IDAHasScheduledRecordings>();
            while (oReader.Read())
            {
              IDAHasScheduledRecordings oRecording = FactoryPrivate.Instance.CreateIDAHasScheduledRecordings();
              if (!(oReader.IsDBNull(0)))
              {
                oRecording.SourceId = oReader.GetInt32(0);
              }

              // ID and Online are read without null checks, and Online is cast from its byte to
              // OnlineStatus.
              oRecording.Id = oReader.GetInt32(1);
              oRecording.Status = (CIPRemoteConstants.OnlineStatus)oReader.GetByte(2);
              // Each subquery returns 0 when a match exists and NULL otherwise, so a non-NULL
              // column alone marks the presence of an asset.
              oRecording.AssetInTheMinute = !(oReader.IsDBNull(3));
              oRecording.AssetInTheHour = !(oReader.IsDBNull(4));

              result.Add(oRecording);
            }

            return new ReturnCodeGeneric<List<IDAHasScheduledRecordings>>(ReturnCode.OK, result);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // Free the reader.
        try
        {
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return new ReturnCodeGeneric<List<IDAHasScheduledRecordings>>(ReturnCode.NOT_OK); ;
    }

    /// <summary>
    /// Get stream alive status for directory and target
    /// </summary>
    /// <param name="_type">The SourceItem type</param>
    /// <returns>List of StreamAlives</returns>
    public ReturnCodeGeneric<List<IDAStreamAliveState>> GetStreamAliveState(CIPRemoteConstants.SourceItemType _type)
    {
      // For every SourceItem of the given type, reads the XFileAlive flags of the XML units
      // reachable from its target and directory.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      System.Data.SqlClient.SqlDataReader oReader = null;
      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("methodName", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The columns are: the target's hi and lo units, the fallback unit of each of those, the
          // unit of the directory's storage, and the unit marked [Default]=1. The last is found
          // only when the directory's storage row exists. Any broken link in a chain yields NULL.
          string sRequest = @"
            SELECT
              ID,
              (SELECT XFileAlive FROM XMLUnit WHERE ID = (SELECT XMLUnitID FROM Target WHERE ID=TargetID)) As TargetHiUnitAlive,
              (SELECT XFileAlive FROM XMLUnit WHERE ID = (SELECT XMLUnitLoResID FROM Target WHERE ID=TargetID)) As TargetLoUnitAlive,
              (SELECT XFileAlive FROM XMLUnit WHERE ID = (SELECT FallbackXFile FROM XMLUnit WHERE ID = (SELECT XMLUnitID FROM Target WHERE ID=TargetID))) As TargetHiUnitFallBackAlive,
              (SELECT XFileAlive FROM XMLUnit WHERE ID = (SELECT FallbackXFile FROM XMLUnit WHERE ID = (SELECT XMLUnitLoResID FROM Target WHERE ID=TargetID))) As TargetLoFallBackUnitAlive,
              (SELECT XFileAlive FROM XMLUnit WHERE ID = (SELECT XMLUnitID FROM Storage where ID=(SELECT StorageID FROM Directory WHERE ID=SourceItem.DirectoryID))) As DirectoryUnitAlive,
              (SELECT XFileAlive FROM XMLUnit WHERE ID = (SELECT TOP 1 (SELECT ID FROM XmlUnit WHERE [Default]=1) FROM Storage where ID=(SELECT StorageID FROM Directory WHERE ID=SourceItem.DirectoryID))) As DirectoryDefaultUnitAlive
            FROM SourceItem
            WHERE Type = @1
          ";

          ReturnCode val = oIInfraRemoteDB.Select(ref oReader, sRequest, (byte)_type);
          if (val == ReturnCode.OK)
          {
            var result = new List<IDAStreamAliveState>();
            while (oReader.Read())
            {
              IDAStreamAliveState oAlive = FactoryPrivate.Instance.CreateIDAStreamAliveState();
              oAlive.ID = oReader.GetInt32(0);

              if (!(oReader.IsDBNull(1)))
              {
                // A NULL flag leaves the property at its initial value. GetBoolean expects a bit
                // column.
                oAlive.TargetHiUnitAlive = oReader.GetBoolean(1);
              }

              if (!(oReader.IsDBNull(2)))
              {
                oAlive.TargetLoUnitAlive = oReader.GetBoolean(2);
              }

              if (!(oReader.IsDBNull(3)))
              {
                oAlive.TargetHiUnitFallBackAlive = oReader.GetBoolean(3);
              }

              if (!(oReader.IsDBNull(4)))
              {
                oAlive.TargetLoFallBackUnitAlive = oReader.GetBoolean(4);
              }

              if (!(oReader.IsDBNull(5)))
              {
                oAlive.DirectoryUnitAlive = oReader.GetBoolean(5);
              }

              if (!(oReader.IsDBNull(6)))
              {
                oAlive.DirectoryDefaultUnitAlive = oReader.GetBoolean(6);
              }

              result.Add(oAlive);
            }

            return new ReturnCodeGeneric<List<IDAStreamAliveState>>(ReturnCode.OK, result);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // Free the reader.
        try
        {
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return new ReturnCodeGeneric<List<IDAStreamAliveState>>(ReturnCode.NOT_OK); ;
    }

    /// <summary>
    /// Return the n first entries of the SourceSerialNum list of Direclty online recorder and Matching online history storages (for dynamic login)
    /// </summary>
    /// <param name="_Top">the number of entries in the list</param>
    /// <returns>the list of past online SourceSerialNum</returns>
    public ReturnCodeGeneric<List<KeyValuePair<int, int>>> GetTopListOfSourceSerialNumAndNum(int _Top)
    {
      // Returns up to _Top pairs of storage serial number and Num for online RECORDER items on
      // online LSM recorder storages of type RECORDER_LD.
      String sRequest = String.Empty;
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      ReturnCode oDBResult = ReturnCode.NOT_OK;
      System.Data.SqlClient.SqlDataReader oReader = null;

      // The code and the list are set only after a successful query, so any other outcome returns
      // this initial wrapper.
      ReturnCodeGeneric<List<KeyValuePair<int, int>>> result = new ReturnCodeGeneric<List<KeyValuePair<int, int>>>(null);

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTopListOfSourceSerialNumAndNum", m_LogType);

        if (oIInfraRemoteDB != null)
        {
          if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {
            // _Top is written into the text as a number. With no ORDER BY, SQL Server chooses
            // which matching rows fill the TOP count.
            sRequest = "SELECT TOP " + _Top + " Storage.SerialNumber, SourceItem.Num FROM SourceItem, Storage" +
                 " WHERE Storage.SerialNumber = SourceItem.LsmSerialNum AND Storage.Type = @1 AND Storage.State = @2 AND Storage.TypeMachine = @3 AND SourceItem.Online = @4 AND SourceItem.Type = @5;";
            oDBResult = oIInfraRemoteDB.Select(ref oReader, sRequest, (byte)CIPRemoteConstants.StorageType.RECORDER_LD, (byte)CIPRemoteConstants.StorageState.StorageStateOnline,
                (byte)CIPRemoteConstants.StorageTypeMachine.StorageTypeMachine_Lsm, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, (byte)CIPRemoteConstants.SourceItemType.RECORDER);

            if (oDBResult == ReturnCode.OK)
            {
              result.ReturnCode = oDBResult;
              result.ReturnValue = new List<KeyValuePair<int, int>>();

              while (oReader.Read())
              {
                // The key is the storage serial number and the value is the Num, widened from byte
                // to int.
                result.ReturnValue.Add(new KeyValuePair<int, int>(oReader.GetInt32(0), oReader.GetByte(1)));
              }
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
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }

          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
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
    /// Same as the overload above, but restricted to a single storage serial number. There is no
    /// SourceItem.Type filter, so items of every type appear.
    /// </summary>
    public ReturnCodeGeneric<List<KeyValuePair<int, int>>> GetTopListOfSourceSerialNumAndNum(int _Top, int _LsmSerialNum)
    {
      ReturnCode oResult = ReturnCode.NOT_OK;
      string sRequest = string.Empty;
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      System.Data.SqlClient.SqlDataReader oReader = null;

      ReturnCodeGeneric<List<KeyValuePair<int, int>>> result = new ReturnCodeGeneric<List<KeyValuePair<int, int>>>(null);

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTopListOfSourceSerialNumAndNum", m_LogType);

        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sRequest = "SELECT TOP " + _Top + " Storage.SerialNumber, SourceItem.Num " +
                        "FROM SourceItem, Storage WHERE Storage.SerialNumber = SourceItem.LsmSerialNum " +
                        "AND Storage.Type = @1 " +
                        "AND Storage.State = @2 " +
                        "AND Storage.TypeMachine = @3 " +
                        "AND SourceItem.Online = @4 " +
                        "AND Storage.SerialNumber = @5 ";


          // The serial number is bound last and fills @5.
          oResult = oIInfraRemoteDB.Select(ref oReader, sRequest, (byte)CIPRemoteConstants.StorageType.RECORDER_LD, 
                                                                  (byte)CIPRemoteConstants.StorageState.StorageStateOnline,
                                                                  (byte)CIPRemoteConstants.StorageTypeMachine.StorageTypeMachine_Lsm,
                                                                  (byte)CIPRemoteConstants.OnlineStatus.ONLINE, _LsmSerialNum);
          if (oResult == ReturnCode.OK)
          {
            List<KeyValuePair<int, int>> oTmpKeyValuePair = new List<KeyValuePair<int, int>>();
            while (oReader.Read())
            {
              oTmpKeyValuePair.Add(new KeyValuePair<int, int>(oReader.GetInt32(0), oReader.GetByte(1)));
            }
            result.ReturnValue = oTmpKeyValuePair;
            result.ReturnCode = oResult;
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
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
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
    /// Returns one IDARecorder for each SourceItem row of a serial number with the given type and
    /// status, holding the serial number, the trimmed name and a camera ID.
    /// </summary>
    public ReturnCodeGeneric<List<IDARecorder>> GetRecorderInfo(UInt32 _lsmSerialNum, CIPRemoteConstants.SourceItemType _type, CIPRemoteConstants.OnlineStatus _onlineStatus)
    {
      ReturnCodeGeneric<List<IDARecorder>> result = new ReturnCodeGeneric<List<IDARecorder>>(ReturnCode.NOT_OK, null);

      string sRequest = string.Empty;
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      ReturnCode oDBResult = ReturnCode.NOT_OK;
      System.Data.SqlClient.SqlDataReader oReader = null;

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetRecorderInfo", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The serial number, type and status are bound uncast in marker order.
          sRequest = "SELECT PlayerLiveTrainCamera, Name FROM SourceItem WHERE LsmSerialNum = @1 and Type = @2 and online = @3";

          oDBResult = oIInfraRemoteDB.Select(ref oReader, sRequest, _lsmSerialNum, _type, _onlineStatus);
          if (oDBResult == ReturnCode.OK)
          {
            result.ReturnCode = oDBResult;
            result.ReturnValue = new List<IDARecorder>();
            while (oReader.Read())
            {
              IDARecorder oTmpResult = DAFactory.Instance.CreateIDARecorder("GetRecorderInfo");
              // A NULL name becomes an empty string. A present name is trimmed of surrounding
              // whitespace.
              string theName = "";
              if (!oReader.IsDBNull(1))
              {
                theName = oReader.GetString(1);
                theName = theName.Trim();
              }
              // The serial number comes from the argument, not from the row, so every item in the
              // list carries the same value.
              oTmpResult.LsmSerialNum.Value = (int)_lsmSerialNum;//int so int conv
              oTmpResult.UserName.Value = theName;              
              // Only the first character of PlayerLiveTrainCamera goes to GetCameraID. A NULL or
              // empty column throws here, and the catch logs it. The list built so far is returned
              // with the OK code that was already set.
              oTmpResult.Num.Value = MulticamUtilities.GetCameraID(oReader.GetString(0)[0]);//int so int conv
              result.ReturnValue.Add(oTmpResult);
            }
          }

          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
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
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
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
    /// Loads the SourceItems of one type, restricted to a SourceID when it is positive. Each result
    /// has CorrespondingSourceID set to the passed value.
    /// </summary>
    public ReturnCodeGeneric<List<IDASourceCtrlSourceItem>> GetSourceItemByTypeAndSourceID(int _sourceID, CIPRemoteConstants.SourceItemType _type)
    {
      IDAPrivateSourceCtrlSourceItem itmSource = null;
      List<IDASourceCtrlSourceItem> oSourceItem = new List<IDASourceCtrlSourceItem>();
      try
      {
        string whereClause = "SELECT * FROM SourceItem WHERE Type = @1";

        // A positive SourceID is appended as literal text. Otherwise every row of the type is
        // returned, ordered by name.
        if (_sourceID > 0)
        {
          whereClause += (" AND SourceID = " + _sourceID);
        }
        else
        {
          whereClause += " ORDER BY Name asc";
        }

        itmSource = FactoryPrivate.Instance.CreateSourceCtrlSourceItem();
        ReturnCodeGeneric<List<IDAPrivateSourceCtrlSourceItem>> myResults = itmSource.SelectFromDB(whereClause, new Object[] { _type }, false);
        if (myResults == ReturnCode.OK && myResults.ReturnValue != null)
        {
          foreach (IDASourceCtrlSourceItem oSource in myResults.ReturnValue.OfType<IDASourceCtrlSourceItem>().ToList())
          {
            IDASourceCtrlSourceItem oTmpSourceCtrlItem = DAFactory.Instance.CreateIDASourceCtrlSourceItem(m_LogType);
            oTmpSourceCtrlItem = oSource;
            // Set to _sourceID even when the value was not positive, in which case every item
            // receives that value.
            oTmpSourceCtrlItem.CorrespondingSourceID.Value = _sourceID;
            oSourceItem.Add(oTmpSourceCtrlItem);
          }

          return new ReturnCodeGeneric<List<IDASourceCtrlSourceItem>>(ReturnCode.OK, oSourceItem);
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
          if (itmSource != null)
          {
            FactoryPrivate.Instance.Destroy(itmSource);
            itmSource = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return new ReturnCodeGeneric<List<IDASourceCtrlSourceItem>>(ReturnCode.NOT_OK);
    }

    /// <summary>
    /// Loads the SourceItems of one type, restricted to a single ID when the ID is positive.
    /// Otherwise all rows of the type are returned, ordered by name.
    /// </summary>
    public ReturnCodeGeneric<List<IDASourceCtrlSourceItem>> GetSourceItemByType(int _id, CIPRemoteConstants.SourceItemType _type)
    {
      IDAPrivateSourceCtrlSourceItem itmSource = null;

      try
      {
        string whereClause = "SELECT * FROM SourceItem WHERE Type = @1";

        if (_id > 0)
        {
          // The positive ID is added as literal text. The type remains bound as @1.
          whereClause += (" AND ID = " + _id);
        }
        else
        {
          whereClause += " ORDER BY Name asc";
        }
        itmSource = FactoryPrivate.Instance.CreateSourceCtrlSourceItem();
        ReturnCodeGeneric<List<IDAPrivateSourceCtrlSourceItem>> myResults = itmSource.SelectFromDB(whereClause, new Object[] { _type }, false);
        if (myResults == ReturnCode.OK && myResults.ReturnValue != null)
        {
          return new ReturnCodeGeneric<List<IDASourceCtrlSourceItem>>(ReturnCode.OK, myResults.ReturnValue.OfType<IDASourceCtrlSourceItem>().ToList());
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
          if (itmSource != null)
          {
            FactoryPrivate.Instance.Destroy(itmSource);
            itmSource = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return new ReturnCodeGeneric<List<IDASourceCtrlSourceItem>>(ReturnCode.NOT_OK);
    }

    /// <summary>
    /// Find all vtr's num linked to a machine
    /// </summary>
    /// <param name="_vtrRoutageMachineNum">The VTR mash. num in SourceItem table</param>
    /// <returns></returns>
    public ReturnCodeGeneric<List<Byte>> GetAllVtrNums(UInt32 _vtrRoutageMachineNum)
    {
      // Returns the Num of every VTR row that has the given machine number, in ascending order.
      ReturnCodeGeneric<List<Byte>> result = new ReturnCodeGeneric<List<byte>>(null);

      string sRequest = string.Empty;
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      ReturnCode oDBResult = ReturnCode.NOT_OK;
      System.Data.SqlClient.SqlDataReader oReader = null;

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllVtrNums", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sRequest = "SELECT Num ";
          sRequest += "FROM SourceItem ";
          sRequest += "WHERE Type = @1 AND VtrRoutageMachineNum = @2 ORDER BY Num asc";

          // VTR is cast to byte and fills @1. The machine number fills @2.
          oDBResult = oIInfraRemoteDB.Select(ref oReader, sRequest, (byte)CIPRemoteConstants.SourceItemType.VTR, _vtrRoutageMachineNum);
          if (oDBResult == ReturnCode.OK)
          {
            List<Byte> theresult = new List<Byte>();

            while (oReader.Read())
            {
              theresult.Add(oReader.GetByte(0));
            }

            result.ReturnValue = theresult;
            result.ReturnCode = oDBResult;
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
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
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
    /// Counts the number of recorders of a particular XT
    /// </summary>
    /// <param name="_serialNum">LSM serial number of the XT</param>
    /// <returns>The number of online recorders</returns>
    public ReturnCodeGeneric<int> CountRecorders(UInt32 _serialNum)
    {
      // Counts the online RECORDER rows of one serial number.
      string sRequest = string.Empty;

      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      ReturnCode oDBResult = ReturnCode.NOT_OK;
      System.Data.SqlClient.SqlDataReader oReader = null;
      ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(0);

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CountRecorders", m_LogType);

        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sRequest = @"
                    SELECT count (Num) 
                    FROM SourceItem 
                    WHERE LsmSerialNum=@1 
                      AND Type=@2 
                      AND Online=@3";
          // COUNT yields exactly one row even when nothing matches, so a successful query reads 0
          // instead of finding no row.
          oDBResult = oIInfraRemoteDB.Select(ref oReader, sRequest, _serialNum, (int)CIPRemoteConstants.SourceItemType.RECORDER, (byte)CIPRemoteConstants.OnlineStatus.ONLINE);
          if (oDBResult == ReturnCode.OK)
          {
            result.ReturnCode = ReturnCode.OK;
            if (oReader.Read())
            {
              result.ReturnValue = oReader.GetInt32(0);
            }
          }

          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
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
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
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
    /// Lists every online VTR row by name, selecting only the ID, machine, Num, name, description,
    /// status and recorder columns.
    /// </summary>
    public ReturnCodeGeneric<List<IDASourceItem>> GetSourceItemsVtr()
    {
      ReturnCodeGeneric<List<IDASourceItem>> lstSourceItem = new ReturnCodeGeneric<List<IDASourceItem>>(ReturnCode.NOT_OK, null);

      try
      {
        string whereClause;
        IDAPrivateSourceItem lsmNew = FactoryPrivate.Instance.CreateSourceItem();
        whereClause = "SELECT ID, VtrRoutageMachineNum, Num, Name, Description, ";
        whereClause += "Online, RecorderSerialNum, RecorderNum from SourceItem WHERE Online=@1 AND Type=@2 ";
        whereClause += "ORDER BY Name asc";


        // The status is cast to a byte before binding, as is the VTR type beside it.
        byte status = (Byte)CIPRemoteConstants.OnlineStatus.ONLINE;

        lstSourceItem = lsmNew.SelectFromDB(whereClause, new Object[] { status, (byte)CIPRemoteConstants.SourceItemType.VTR }, false);

        if (lstSourceItem != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("Unable to fetch SourceItems for GetSourceItemsVtr"));
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return lstSourceItem;
    }


    /// <summary>
    /// Get Id of sourcItem which source id is linked to a Msid of a database or play server
    /// </summary>
    /// <param name="_msListId">Msid of the Database or PlayServer</param>
    /// <param name="_msListType">Source type in enumCIPRemoteConstants</param>
    /// <returns>Id of the source item</returns>
    public ReturnCodeGeneric<List<Int32>> GetIdBySourceIdGanged(Int32 _msListId, Byte _msListType)
    {
      // Returns the IDs of the SourceItems whose Source has the given MSListID and MSListType.
      string sRequest = string.Empty;
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      ReturnCode oDBResult = ReturnCode.NOT_OK;
      System.Data.SqlClient.SqlDataReader oReader = null;
      // Starts with an empty list so that a failure returns an empty collection instead of null.
      ReturnCodeGeneric<List<Int32>> result = new ReturnCodeGeneric<List<Int32>>(ReturnCode.NOT_OK, new List<Int32>());

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdBySourceIdGanged", m_LogType);
        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sRequest = @"
                  SELECT SourceItem.ID 
                  FROM SourceItem, Source 
                  WHERE MSListID = @1 
                    AND MSListType = @2 
                    AND Source.ID = SourceItem.SourceID";
          
          oDBResult = oIInfraRemoteDB.Select(ref oReader, sRequest, _msListId, _msListType);
          if (oDBResult == ReturnCode.OK)
          {
            result.ReturnCode = ReturnCode.OK;
            while (oReader.Read())
            {
              result.ReturnValue.Add(oReader.GetInt32(0));
            }
          }

          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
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
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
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
    /// Get Id of sourcItem that has a role or a mode with a specific source id
    /// </summary>
    /// <param name="_searchRole">Role of sourceItem to look for</param>
    /// <param name="_searchMode">Mode of source item to find</param>
    /// <param name="_sourceItemSourceId">source item id to look for</param>
    /// <returns> returns the id of souce item</returns>
    public ReturnCodeGeneric<List<Int32>> GetIdBySourceId(Byte _searchRole, Byte _searchMode, Int32 _sourceItemSourceId)
    {
      // Returns the IDs of the SourceItems of one SourceID whose Role equals the first value or
      // whose Mode equals the second. A row matching either is enough.
      string sRequest = string.Empty;

      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      ReturnCode oDBResult = ReturnCode.NOT_OK;
      System.Data.SqlClient.SqlDataReader oReader = null;
      ReturnCodeGeneric<List<Int32>> result = new ReturnCodeGeneric<List<Int32>>(ReturnCode.NOT_OK, new List<Int32>());

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdBySourceId", m_LogType);

        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sRequest = @"
                    SELECT SourceItem.ID 
                    FROM SourceItem 
                    WHERE (Role = @1 OR Mode = @2) 
                      AND SourceItem.SourceID = @3";

          oDBResult = oIInfraRemoteDB.Select(ref oReader, sRequest, _searchRole, _searchMode, _sourceItemSourceId);
          if (oDBResult == ReturnCode.OK)
          {
            result.ReturnCode = ReturnCode.OK;
            while (oReader.Read())
            {
              result.ReturnValue.Add(oReader.GetInt32(0));
            }
          }

          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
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
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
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
    /// Is recorder Hi link to a Source
    /// </summary>
    /// <param name="_sourceId">Source Id</param>
    /// <returns> bool</returns>
    public ReturnCodeGeneric<bool> GetIsRecHiAssociated(Int32 _sourceId)
    {
      // Reports whether a source has a high-resolution RECORDER SourceItem. The result is OK with
      // false when none exists.
      String sRequest = String.Empty;
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      ReturnCode oDBResult = ReturnCode.NOT_OK;
      ReturnCodeGeneric<bool> oResult = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIsRecHiAssociated", m_LogType);

        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sRequest = @"
                SELECT ID 
                FROM SourceItem 
                WHERE SourceID = @1 
                  AND Mode = @2 
                  AND Type = @3";
          object scalar = null;
          // Scalar reads the ID of the first matching row only, which is enough to answer yes or
          // no.
          oDBResult = oIInfraRemoteDB.Scalar(ref scalar, sRequest, _sourceId, (byte)CIPRemoteConstants.Mode.HI_RESOLUTION, (byte)CIPRemoteConstants.SourceItemType.RECORDER);
          if (oDBResult == ReturnCode.OK)
          {
            oResult.ReturnCode = ReturnCode.OK;
            // A missing row or a NULL ID fails the Int32 test, so the value stays false.
            if (scalar != DBNull.Value && scalar is Int32)
            {
              oResult.ReturnValue = true;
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
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return oResult;
    }

    /// <summary>
    /// Find whether the online recorders and players use more than one mode.
    /// </summary>
    /// <returns>True if more than one mode is found</returns>
    public ReturnCodeGeneric<bool> GetIsSomeLsmHiAndOtherLo()
    {
      // Reports whether the online recorders and players, on online storages and filtered by the
      // user manager's clauses, use more than one Mode.
      String sRequest = String.Empty;
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      ReturnCode oDBResult = ReturnCode.NOT_OK;
      System.Data.SqlClient.SqlDataReader oReader = null;
      ReturnCodeGeneric<bool> oResult = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIsSomeLsmHiAndOtherLo", m_LogType);

        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // UNION removes duplicates across both halves, so the row count equals the number of
          // distinct modes. For example, recorders in mode HI and players in mode HI give one row
          // and false. Adding a player in another mode gives two rows and true.
          sRequest = @"
                SELECT SourceItem.Mode 
                FROM SourceItem, Storage 
                WHERE SourceItem.LsmSerialNum=Storage.SerialNumber 
                  AND State=@2 
                  AND Online=@1 AND SourceItem.Type =@3 
                  AND " + DAStatic.Instance.UserManager.SourceItemClause + @"
                UNION SELECT PlayerItem.Mode 
                FROM PlayerItem, Storage 
                WHERE PlayerItem.LsmSerialNum=Storage.SerialNumber 
                  AND State=@2 
                  AND Online=@1 
                  AND " + DAStatic.Instance.UserManager.PlayerClause;

          // Markers follow argument order: ONLINE is @1, the online storage state @2 and RECORDER
          // @3.
          oDBResult = oIInfraRemoteDB.Select(ref oReader, sRequest, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, (byte)CIPRemoteConstants.StorageState.StorageStateOnline, (byte)CIPRemoteConstants.SourceItemType.RECORDER);
          if (oDBResult == ReturnCode.OK)
          {
            int count = 0;
            oResult.ReturnCode = ReturnCode.OK;
            while (oReader.Read())
            {
              count++;
            }
            if (count > 1)
            {
              oResult.ReturnValue = true;
            }
          }

          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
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
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return oResult;
    }


    /// <summary>
    /// Get all souceItems linked to a fillKey
    /// </summary>
    /// <param name="_fillkeyId">Fillkey Id</param>
    /// <returns> List of sourceItems</returns>
    public ReturnCodeGeneric<List<IDASourceCtrlSourceItem>> GetFillKeySourceItem(int _fillkeyId)
    {
      // Returns the SourceItems whose Source has the given FillKeyID, loading each item in full by
      // its ID.
      String sRequest = String.Empty;
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      ReturnCode oDBResult = ReturnCode.NOT_OK;
      System.Data.SqlClient.SqlDataReader oReader = null;
      ReturnCodeGeneric<List<IDASourceCtrlSourceItem>> oResult = new ReturnCodeGeneric<List<IDASourceCtrlSourceItem>>(ReturnCode.NOT_OK, new List<IDASourceCtrlSourceItem>());

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFillKeySourceItem", m_LogType);

        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sRequest = @"SELECT SourceItem.ID 
                      FROM SourceItem, Source 
                      WHERE FillKeyID = @1 
                        AND Source.ID = SourceItem.SourceID";
          oDBResult = oIInfraRemoteDB.Select(ref oReader, sRequest, _fillkeyId);
          if (oDBResult == ReturnCode.OK)
          {
            oResult.ReturnCode = ReturnCode.OK;
            while (oReader.Read())
            {
              IDASourceCtrlSourceItem oTmpResult = DAFactory.Instance.CreateIDASourceCtrlSourceItem("GetFillKeySourceItem");
              oTmpResult.ID.Value = oReader.GetInt32(0);
              // Each item loads its remaining columns through LoadFromDB(false) while the outer
              // reader is still open. The result of that call is not checked.
              oTmpResult.LoadFromDB(false);
              oResult.ReturnValue.Add(oTmpResult);
            }
          }

          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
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
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return oResult;
    }

    /// <summary>
    /// Get all linked sourceItem to a specific storage
    /// </summary>
    /// <param name="_serialNum">Sourceitem serial number</param>
    /// <param name="_sourceItemClause">Clause filtering the SourceItems</param>
    /// <returns>List of SourceItems</returns>
    public ReturnCodeGeneric<List<IDASourceItem>> GetSourcesItemsOfStorage(Int32 _serialNum, string _sourceItemClause)
    {
      // Returns the ID, type and serial number of the online SourceItems of one serial number on a
      // RECORDER_LD storage, filtered further by a caller-supplied clause.
      string sRequest = string.Empty;

      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      ReturnCode oDBResult = ReturnCode.NOT_OK;
      System.Data.SqlClient.SqlDataReader oReader = null;
      ReturnCodeGeneric<List<IDASourceItem>> oResult = new ReturnCodeGeneric<List<IDASourceItem>>(oDBResult, new List<IDASourceItem>());

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetSourcesItemsOfStorage", m_LogType);

        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // _sourceItemClause is inserted as raw SQL after AND, so it must be a complete
          // predicate. Rows are ordered by storage NumUser, name and serial number, then by Num.
          sRequest = @"
            SELECT 
              SourceItem.ID, 
              SourceItem.Type, 
              LsmSerialNum 
            FROM SourceItem, Storage
            WHERE SourceItem.LsmSerialNum = @1 
              AND Storage.SerialNumber = SourceItem.LsmSerialNum 
              AND Storage.Type = @2 
              AND SourceItem.Online = @3  
              AND " + _sourceItemClause+ @"
            ORDER BY Storage.NumUser,Storage.Name,Storage.SerialNumber,SourceItem.Num";

          oDBResult = oIInfraRemoteDB.Select(ref oReader, sRequest, _serialNum,(byte) CIPRemoteConstants.StorageType.RECORDER_LD, (byte)CIPRemoteConstants.OnlineStatus.ONLINE);
          if (oDBResult == ReturnCode.OK)
          {
            oResult.ReturnCode = oDBResult;
            while (oReader.Read())
            {
              IDASourceItem oTmpResult = DAFactory.Instance.CreateIDASourceItem("GetSourcesItemsOfStorage");
              oTmpResult.ID.Value = oReader.GetInt32(0);
              // The Type byte is cast straight to SourceItemType, and the serial number is read as
              // Int32 and reinterpreted as uint.
              oTmpResult.Type.Value = (CIPRemoteConstants.SourceItemType)oReader.GetByte(1);
              oTmpResult.LsmSerialNum.Value = (uint)oReader.GetInt32(2);
              oResult.ReturnValue.Add(oTmpResult);
            }
          }

          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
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
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return oResult;
    }


    /// <summary>
    /// Get id by guid for high res recorder (JOB)
    /// </summary>
    /// <param name="_Guid">Guid to look for</param>
    /// <returns>ReturnCodeGeneric<int></returns>
    public ReturnCodeGeneric<int> GetIDByGuidForHiRec( Guid _Guid)
    {
      // Returns the ID of the online high-resolution RECORDER row with the given Guid. An empty
      // Guid skips the query, and the code is set to OK only when an ID is read.
      object oResult = null;
      ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(int.MinValue);
      InfraRemoteDB.IInfraRemoteDb oInfraRemoteDB = null;
      
      try
      {
        if (_Guid != Guid.Empty)
        {
          oInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetIDByGuidForHiRec", m_LogType );
          // The wrapper from Scalar is used directly as the condition. The type, mode and status
          // enums are passed without casts.
          if (oInfraRemoteDB.Scalar(ref oResult, "SELECT ID FROM [SourceItem] WHERE Guid = @1 AND [SourceItem].Type = @2 AND [SourceItem].Mode = @3 AND [SourceItem].Online = @4", _Guid, CIPRemoteConstants.SourceItemType.RECORDER, CIPRemoteConstants.Mode.HI_RESOLUTION, CIPRemoteConstants.OnlineStatus.ONLINE))
          {
            if (oResult != null && oResult != DBNull.Value)
            {
              // The value is converted through its string form, so any numeric column type parses
              // into an int.
              result.ReturnValue = System.Convert.ToInt32(oResult.ToString());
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
          if (oInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDB);
            oInfraRemoteDB = null;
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
    /// Get number of online source items from a specific space
    /// </summary>
    /// <param name="_StorageID">Storage ID</param>
    /// <returns></returns>
    public ReturnCodeGeneric<int> GetNbOfOnlineSourceItemFromStorage(Int32 _StorageID, CIPRemoteConstants.SourceItemType _SourceItemType)
    {
      // Counts the online SourceItems of one type on a storage identified by StorageID. A
      // non-positive StorageID skips the query.
      object oResult = null;
      ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(int.MinValue);
      InfraRemoteDB.IInfraRemoteDb oInfraRemoteDB = null;

      try
      {
        if (_StorageID > 0)
        {
          oInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNbOfOnlineSourceItemFromStorage", m_LogType);
          // COUNT returns one row even when nothing matches, so a successful query yields OK with
          // 0.
          if (oInfraRemoteDB.Scalar(ref oResult, "SELECT COUNT(ID) FROM SourceItem WHERE StorageID=@1 AND Online=@2 AND [Type]=@3", _StorageID, CIPRemoteConstants.OnlineStatus.ONLINE, _SourceItemType))
          {
            if (oResult != null && oResult != DBNull.Value)
            {
              result.ReturnValue = System.Convert.ToInt32(oResult.ToString());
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
          if (oInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDB);
            oInfraRemoteDB = null;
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
    /// Get id by id on table SourceItem
    /// </summary>
    /// <param name="_SourceID">SourceID to look for</param>
    /// <returns>ReturnCodeGeneric<int></returns>
    public ReturnCodeGeneric<int> GetIDBySourceID(int _SourceID)
    {
      // Returns the ID of the first SourceItem row with the given SourceID. A non-positive
      // SourceID skips the query and sets the value to 0.
      object oResult = null;
      ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(int.MinValue);
      InfraRemoteDB.IInfraRemoteDb oInfraRemoteDB = null;

      try
      {
        if (_SourceID > 0)
        {
          oInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetIDBySourceID", m_LogType);
          if (oInfraRemoteDB.Scalar(ref oResult, "SELECT ID FROM SourceItem WHERE SourceID = @1", _SourceID))
          {
            if (oResult != null && oResult != DBNull.Value)
            {
              result.ReturnValue = System.Convert.ToInt32(oResult.ToString());
              result.ReturnCode = ReturnCode.OK;
            }
          }
        }
        else
        {
          result.ReturnValue = 0;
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
          if (oInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDB);
            oInfraRemoteDB = null;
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
    /// Get the Num of first sourceitem in the db from a specific sourceid
    /// </summary>
    /// <param name="_SourceID">sourceid for the request</param>
    /// <returns> Num of the sourceitem</returns>
    public ReturnCodeGeneric<int> GetNumBySourceIDForFirstItem(int _SourceID)
    {
      // Returns the Num of the first SourceItem row of a SourceID. TOP 1 has no ORDER BY, so SQL
      // Server decides which row counts as first.
      object oResult = null;
      ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(int.MinValue);
      InfraRemoteDB.IInfraRemoteDb oInfraRemoteDB = null;

      try
      {
        if (_SourceID > 0)
        {
          oInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNumBySourceIDForFirstItem", m_LogType);
          if (oInfraRemoteDB.Scalar(ref oResult, "SELECT TOP 1 Num FROM SourceItem WHERE SourceID = @1", _SourceID))
          {
            // The value is accepted only when it arrives as a Byte, so a Num column of another
            // type leaves the initial result.
            if (oResult != null && oResult != DBNull.Value && oResult is Byte)
            {
              result.ReturnValue = Convert.ToInt32((byte)oResult);
              result.ReturnCode = ReturnCode.OK;
            }
          }
        }
        else
        {
          result.ReturnValue = 0;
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
          if (oInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDB);
            oInfraRemoteDB = null;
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
    /// Get the target directory from id of sourceItem
    /// </summary>
    /// <param name="_ID">SourceItem id</param>
    /// <returns>ReturnCodeGeneric<string></returns>
    public ReturnCodeGeneric<string> getFullFileTargetPathFromID(int _ID)
    {
      // Returns the Target.Directory of the target linked to a SourceItem. A non-positive ID gives
      // an empty string without a query.
      ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(string.Empty);
      String request = string.Empty;
      InfraRemoteDB.IInfraRemoteDb oInfraRemoteDB = null;
      object oResult = null;

      try
      {
        if (_ID > 0)
        {
          oInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getFullFileTargetPathFromID", m_LogType);
          // The join drops SourceItems that have no TargetID or whose TargetID matches no Target
          // row.
          request = "SELECT Target.Directory FROM Target,SourceItem WHERE Target.ID = SourceItem.TargetID AND SourceItem.ID = @1";
          if (oInfraRemoteDB.Scalar(ref oResult, request, _ID))
          {
            if (oResult != null && oResult != DBNull.Value && oResult is string)
            {
              result.ReturnValue = (string)oResult;
              result.ReturnCode = ReturnCode.OK;
            }
          }
        }
        else
        {
          result.ReturnValue = string.Empty;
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
          if (oInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDB);
            oInfraRemoteDB = null;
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
    /// Get guid by id on table SourceItem
    /// </summary>
    /// <param name="_ID">ID to look for</param>
    /// <returns>ReturnCodeGeneric<Guid></returns>
    public ReturnCodeGeneric<Guid> GetGuidByID(int _ID)
    {
      // Returns the Guid of the SourceItem with the given ID. The result of Scalar replaces the
      // initial wrapper entirely, and a non-positive ID skips the query.
      ReturnCodeGeneric<Guid> result = new ReturnCodeGeneric<Guid>(Guid.Empty);
      InfraRemoteDB.IInfraRemoteDb oInfraRemoteDB = null;
      try
      {
        if (_ID > 0)
        {
          oInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
          result = oInfraRemoteDB.Scalar<Guid>("SELECT Guid FROM SourceItem WHERE ID = @1", _ID);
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
          if (oInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDB);
            oInfraRemoteDB = null;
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
    /// Get guid by serial num, num and type on table SourceItem
    /// </summary>
    /// <param name="_lsmSerialNum">Serial num to look for</param>
    /// <param name="_camNum">Cam num to look for</param>
    /// <param name="_SourceItemType">Type to look for</param>
    /// <param name="_onlineStatus">Online status to look for</param>
    /// <returns>ReturnCodeGeneric<Guid></returns>
    public ReturnCodeGeneric<Guid> GetGuidByID(uint _lsmSerialNum, byte _camNum, CIPRemoteConstants.SourceItemType _SourceItemType, CIPRemoteConstants.OnlineStatus _onlineStatus)
    {
      // Returns the Guid of the SourceItem matching a serial number, Num, type and status. The
      // serial number is cast to int and the enums to byte before binding.
      ReturnCodeGeneric<Guid> result = new ReturnCodeGeneric<Guid>(Guid.Empty);
      InfraRemoteDB.IInfraRemoteDb oInfraRemoteDB = null;
      try
      {
        oInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
        result = oInfraRemoteDB.Scalar<Guid>("Select Guid from SourceItem where LsmSerialNum = @1 and Num = @2 and Type = @3 and Online = @4", (int)_lsmSerialNum, _camNum, (byte)_SourceItemType, (byte)_onlineStatus);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (oInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oInfraRemoteDB);
            oInfraRemoteDB = null;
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
    /// Returns the SourceItem with the given Guid. The query object is created before the try block
    /// and destroyed in the finally block.
    /// </summary>
    public ReturnCodeGeneric<IDASourceItem> GetSourceItemByGuid(Guid _guid)
    {
      IDAPrivateSourceItem lsmNew = FactoryPrivate.Instance.CreateSourceItem();
      ReturnCodeGeneric<IDASourceItem> res = new ReturnCodeGeneric<IDASourceItem>(ReturnCode.NOT_OK, null);
      try
      {
        string whereClause = @"SELECT * FROM SourceItem WHERE Guid=@1";
        ReturnCodeGeneric<List<IDASourceItem>> rc = lsmNew.SelectFromDB(whereClause, new Object[] { _guid }, false);
        res.ReturnCode = rc;

        // The item is kept only when exactly one row matches. Zero or several rows leave the value
        // null with the code from the query.
        if (rc && rc.ReturnValue.Count == 1)
        {
          res.ReturnValue = rc.ReturnValue[0];
        }
      }
      catch (Exception exc)
      {
        res.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
      }
      finally
      {
        FactoryPrivate.Instance.Destroy(lsmNew);
      }
      return res;
    }

    /// <summary>
    /// Get SourceItem specified by its assetItem ID
    /// </summary>
    /// <param name="_assetItemId">AssetItem ID</param>
    /// <returns></returns>
    public int GetSourceItemIDByAssetItemId(int _assetItemId)
    {
      // Returns the SourceItemID of the MediaItem behind an asset item, or 0 when nothing is
      // found, the value is not an int, or an error occurs.
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
       
      String queryText = "";

      Object theResult = null;

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetSourceItemIDByAssetItemId", m_LogType);

        queryText = "SELECT SourceItemID FROM MediaItem JOIN AssetItem ON MediaItem.ID = AssetItem.MediaItemID WHERE AssetItem.ID = @1";

        if (oIInfraRemoteDB.Scalar(ref theResult, queryText, _assetItemId) == ReturnCode.OK)
        {
          if (theResult != null && theResult != DBNull.Value && theResult is int)
          {
            return (Int32)theResult;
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
          if (oIInfraRemoteDB != null)
          {
            // In this method the connection is released with Dispose.
            oIInfraRemoteDB.Dispose();
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return 0;
    }

    /// <summary>
    /// Returns ID and SourceID pairs for STREAM rows whose source has at least one item that passes
    /// the user manager's ingest clause. The list is empty, never null, when nothing matches or the
    /// query fails.
    /// </summary>
    public List<IDASourceItemIdSourceId> GetStreamSourceItem(bool _forceAll)
    {
      String sRequest = String.Empty;
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      ReturnCode oDBResult = ReturnCode.NOT_OK;
      System.Data.SqlClient.SqlDataReader oReader = null;
      List<IDASourceItemIdSourceId> result = new List<IDASourceItemIdSourceId>();

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetStreamSourceItem", m_LogType);

        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          sRequest = "SELECT [ID], [SourceID] FROM SourceItem si1 WHERE [Type] = @1";
          if (_forceAll)
          {
            // When _forceAll is true, only streams with neither a TargetID nor a DirectoryID are
            // kept, so the flag narrows the result.
            sRequest += " AND [TargetID] IS null AND [DirectoryID] IS null";
          }
          sRequest += " AND SourceID IN (SELECT Distinct SourceID FROM SourceItem WHERE " + DAStatic.Instance.UserManager.IngestSourceItemClause + " )";

          oDBResult = oIInfraRemoteDB.Select(ref oReader, sRequest, CIPRemoteConstants.SourceItemType.STREAM);
          if (oDBResult == ReturnCode.OK)
          {
            while (oReader.Read())
            {
              // Columns are read by name and type-checked, and a row is skipped when either value
              // is NULL or not an Int32.
              Object id = oReader["ID"];
              Object sourceid = oReader["SourceID"];
              if (id != null & id != DBNull.Value && id is Int32 && sourceid != null && sourceid != DBNull.Value && sourceid is int)
              {
                IDASourceItemIdSourceId stream = DAFactory.Instance.CreateIDASourceItemIdSourceId("GetSoourceItemIdSourceId");
                stream.Id = (Int32)id;
                stream.SourceId = (Int32)sourceid;
                result.Add(stream);
              }
            }
          }

          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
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
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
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
    /// Returns every RECORDER on a RECORDER_LD storage that has been online at least once, ordered
    /// by mode, storage NumUser and Num. The list is null when the connection or the query fails.
    /// </summary>
    public List<IDARecorderInfos> GetRecorderSI()
    {
      String sRequest = string.Empty;
      InfraRemoteDB.IInfraRemoteDb oIInfraRemoteDB = null;
      ReturnCode oDBResult = ReturnCode.NOT_OK;
      System.Data.SqlClient.SqlDataReader oReader = null;

      List<IDARecorderInfos> oResult = null;

      try
      {
        oIInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb( "GetRecorderSI", m_LogType);

        if (oIInfraRemoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The join on LsmSerialNum=SerialNumber pairs each SourceItem with its storage. NumUser
          // appears twice in the column list, first unqualified and then as Storage.NumUser.
          sRequest = "SELECT LsmSerialNum, SourceItem.Type, Num, SourceItem.Name, AccessOnlyViaSDTI, NumUser, Storage.Name, SourceItem.ID, Storage.NumUser, SourceItem.Mode, SourceItem.SourceID FROM SourceItem, Storage WHERE LsmSerialNum=SerialNumber AND SourceItem.HasAlreadyBeenOnline = 1 AND Storage.Type=@1 AND SourceItem.Type=@2 ORDER BY SourceItem.Mode, Storage.NumUser, SourceItem.Num";
          oDBResult = oIInfraRemoteDB.Select(ref oReader, sRequest, (byte)CIPRemoteConstants.StorageType.RECORDER_LD, (byte)CIPRemoteConstants.SourceItemType.RECORDER);
          if (oDBResult == ReturnCode.OK)
          {
            oResult = new List<IDARecorderInfos>();

            while (oReader.Read())
            {
              IDARecorderInfos oItem = FactoryPrivate.Instance.CreateIDARecorderInfos();
              oItem.LsmSerialNum = (uint)oReader.GetInt32(0);//int so int conv
              oItem.SourceItemType = oReader.GetByte(1);
              oItem.Num = oReader.GetByte(2);
              // Columns 3 to 10 are read without null checks. A NULL there throws, the catch logs
              // it, and the list built up to that row is returned.
              oItem.Name = oReader.GetString(3);
              oItem.AccessOnlyViaSDTI = oReader.GetBoolean(4);
              oItem.NumUser = oReader.GetByte(5);
              oItem.StorageName = oReader.GetString(6);
              oItem.SourceItemID = oReader.GetInt32(7);
              oItem.StorageNumUser = oReader.GetByte(8);
              oItem.Mode = oReader.GetByte(9);
              oItem.SourceID = oReader.GetInt32(10);//int so int conv

              oResult.Add(oItem);
            }
          }

          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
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
          if (oReader != null)
          {
            oReader.Close();
            oReader = null;
          }
          if (oIInfraRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDB);
            oIInfraRemoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return oResult;
    }

  }
}
