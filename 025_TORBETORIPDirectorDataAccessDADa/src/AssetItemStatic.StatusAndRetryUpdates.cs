/*
 * Reads and updates rows of the AssetItem table through a remote-database object that each method
 * creates for itself from InfraFactoryDataAccess and destroys in its finally block. Each method
 * acts only when that object's Status is CONNECTED, then runs a parameterized select, an update or
 * a stored procedure. Exceptions are logged through InfraStaticPublic and end as ReturnCode.NOT_OK
 * instead of propagating. Select results are mapped by column index into objects from
 * FactoryPrivate or into TimeCode values. Unsigned serial numbers cross the database as signed
 * ints through unchecked casts, so the bit pattern survives in both directions.
 */
#region usings
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;


using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
#endregion



namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  
  internal partial class AssetItemStatic : IDAAssetItemStatic
  {
    #region Methods
    #region GetLsmSerialNumLsmIDCamera
    /// <summary>
    /// Lists the serial number, LSM id and camera of rows that match the given LSM id, camera,
    /// online state, serial number and type, skipping rows in any of five SQL statuses. A null
    /// _maxResultsCount returns every match.
    /// </summary>
    public ReturnCodeGeneric<List<IDALsmSerialNumLsmIDCamera>> GetLsmSerialNumLsmIDCamera(short _lsmID, char _camera, CIPRemoteConstants.OnlineStatus _online, uint _lsmSerialNum, CIPRemoteConstants.AssetItemType _type, int? _maxResultsCount = null)
    {

      // Call the data access code

      IInfraRemoteDb remoteDatabase = null;
      // Declared outside the try so the finally block can close the reader whatever path was
      // taken.
      SqlDataReader sqlReader =  null;
      try
      {
        // If creation succeeds but Status is not CONNECTED, nothing is queried. The finally block still
        // destroys the instance, and the method returns NOT_OK.
        remoteDatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDALsmSerialNumLsmIDCamera", m_LogType);
        if (remoteDatabase.Status == InfraEnumStatus.CONNECTED)
        {
          // The count is an int, so only its digits go into the SQL text: 5 gives "SELECT TOP 5
          // LsmSerialNum, ...", and null gives "SELECT  LsmSerialNum, ...", which has no row
          // limit.
          string topClause = _maxResultsCount == null ? string.Empty : "TOP " + _maxResultsCount;
          string sqlQuery = string.Format(@"
            SELECT {0} LsmSerialNum, LsmID, Camera
            FROM AssetItem
            WHERE LsmID= @1
              AND Camera= @2
              AND Status NOT IN (@3, @4, @5, @6, @7)
              AND Online= @8
              AND LsmSerialNum = @9
              AND Type = @10
          ", topClause);
          // Arguments follow the placeholders @1 to @10 in order. The camera char goes as a
          // one-character string, the enums as bytes, and the serial number is reinterpreted as a
          // signed int, so 4294967295 is sent as -1.
          ReturnCode returnCode = remoteDatabase.Select(out sqlReader, sqlQuery, _lsmID, _camera.ToString(), (byte)CIPRemoteConstants.SQLStatus.ToDelete, (byte)CIPRemoteConstants.SQLStatus.ToCreate, (byte)CIPRemoteConstants.SQLStatus.Duplicated, (byte)CIPRemoteConstants.SQLStatus.Deleted, (byte)CIPRemoteConstants.SQLStatus.Cancelled, (byte)_online, unchecked((int)_lsmSerialNum), (byte)_type);
          // Any result other than OK skips the list, and the method falls through to the NOT_OK
          // return at the end.
          if (returnCode == ReturnCode.OK)
          {
            List<IDALsmSerialNumLsmIDCamera> list = new List<IDALsmSerialNumLsmIDCamera>();
            while (sqlReader.Read())
            {
              // Column 0 is LsmSerialNum, 1 is LsmID and 2 is Camera, the SELECT order. Only the
              // first character of Camera is kept. An empty Camera string or a NULL in any of the
              // three columns throws, which is caught, and the whole call returns NOT_OK.
              list.Add(FactoryPrivate.Instance.CreateLsmSerialNumLsmIDCamera(sqlReader.GetString(2)[0], sqlReader.GetInt16(1), unchecked((uint)sqlReader.GetInt32(0))));
            }
            // No matching rows gives OK with an empty list, not null. The finally block still runs
            // before the caller receives the result, so the reader is closed and the database
            // instance destroyed.
            return new ReturnCodeGeneric<List<IDALsmSerialNumLsmIDCamera>>(ReturnCode.OK, list);
          }
        }
      }
      catch (Exception exception)
      {
        // The exception is logged and swallowed, and control falls through to the NOT_OK return.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
      }
      finally
      {
        // Destroy the DB instance
        try
        {
          // The reader is closed before the database instance that produced it is destroyed.
          if (sqlReader != null)
          {
            sqlReader.Close();
            sqlReader = null;
          }
          if (remoteDatabase != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDatabase);
            remoteDatabase = null;
          }
        }
        catch (Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }

      // Reached after an exception, a status other than CONNECTED, or a Select that did not return
      // OK.
      return new ReturnCodeGeneric<List<IDALsmSerialNumLsmIDCamera>>(ReturnCode.NOT_OK, null);
    }


    /// <summary>
    /// Looks up one row by its primary ID. Unlike GetLsmIDCamera, a missing row returns NOT_OK,
    /// because the result starts as NOT_OK and changes only when a row is read.
    /// </summary>
    public ReturnCodeGeneric<IDALsmSerialNumLsmIDCamera> GetLsmSerialNumLsmIDCamera(int _assetItemId)
    {

      IInfraRemoteDb remoteDatabase = null;
      SqlDataReader sqlReader = null;
      // The pessimistic default means every path that does not reach the assignments below returns
      // NOT_OK with a null value.
      ReturnCodeGeneric<IDALsmSerialNumLsmIDCamera> returnvalue = new ReturnCodeGeneric<IDALsmSerialNumLsmIDCamera>(ReturnCode.NOT_OK, null);
      try
      {
        remoteDatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDALsmSerialNumLsmIDCamera", m_LogType);
        if (remoteDatabase.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlQuery = @"SELECT TOP 1 LsmSerialNum,LsmID,Camera from AssetItem where ID=@1";
          ReturnCode returnCode = remoteDatabase.Select(out sqlReader, sqlQuery, _assetItemId);

          // Read is called only after an OK Select, and short-circuit evaluation keeps it from
          // running on a reader that was never assigned.
          if (returnCode == ReturnCode.OK && sqlReader.Read())
          {
            // Uses the same column order and first-character rule for Camera as the list overload
            // above.
            IDALsmSerialNumLsmIDCamera item = FactoryPrivate.Instance.CreateLsmSerialNumLsmIDCamera(sqlReader.GetString(2)[0], sqlReader.GetInt16(1), unchecked((uint)sqlReader.GetInt32(0)));
            returnvalue.ReturnValue = item;
            returnvalue.ReturnCode = returnCode;
          }
        }

      }
      catch (Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        // Replaces whatever had been set before the exception so the caller gets a plain NOT_OK.
        returnvalue = new ReturnCodeGeneric<IDALsmSerialNumLsmIDCamera>(ReturnCode.NOT_OK, null);
      }
      finally
      {
        // Destroy the DB instance
        try
        {
          if (sqlReader != null)
          {
            sqlReader.Close();
            sqlReader = null;
          }
        }
        catch (Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
        // A separate try from the reader cleanup, so a failure while closing the reader still lets
        // the database instance be destroyed.
        try
        {
          if (remoteDatabase != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDatabase);
            remoteDatabase = null;
          }
        }
        catch (Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }
      return returnvalue;
    }


    #endregion
    #region GetTodLimitIn
    /// <summary>
    /// Returns one TimeCode per row whose ClipLouthID matches, built from that row's
    /// AssetItemTodLimitIn value and VideoFormat. _maxResultsCount works as in
    /// GetLsmSerialNumLsmIDCamera.
    /// </summary>
    public ReturnCodeGeneric<List<TimeCode>> GetTodLimitIn(string _clipLouthID, int? _maxResultsCount = null)
    {
      // Call the data access code
      IInfraRemoteDb remoteDatabase = null;
      SqlDataReader sqlReader = null;
      try
      {
        remoteDatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTodLimitInVideoFormat", m_LogType);
        if (remoteDatabase.Status == InfraEnumStatus.CONNECTED)
        {
          string topClause = _maxResultsCount == null ? string.Empty : "TOP " + _maxResultsCount;
          string sqlQuery = string.Format("Select {0} AssetItemTodLimitIn, VideoFormat from AssetItem where ClipLouthID = @1", topClause);
          ReturnCode returnCode = remoteDatabase.Select(out sqlReader, sqlQuery, _clipLouthID);
          if (returnCode == ReturnCode.OK)
          {
            List<TimeCode> list = new List<TimeCode>();
                
            while (sqlReader.Read())
            {
              TimeCode item;
              // VideoFormat (column 1) is nullable. When present, its byte value is passed to the
              // TimeCode constructor before the limit is loaded, and when NULL the parameterless
              // constructor is used.
              if (!sqlReader.IsDBNull(1))
              {
                  item = new TimeCode(sqlReader.GetByte(1));
              }
              else
              {
                  item = new TimeCode();
              }
              // The limit column is read as a signed 64-bit value and reinterpreted bit for bit,
              // so -1 becomes 18446744073709551615. A NULL limit makes GetInt64 throw, and the
              // whole call returns NOT_OK.
              item.FromDB(unchecked((ulong)sqlReader.GetInt64(0)));
              list.Add(item);
            }
            // No matching clip gives OK with an empty list.
            return new ReturnCodeGeneric<List<TimeCode>>(ReturnCode.OK, list);
          }
        }
      }
      catch (Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
      }
      finally
      {
        // Destroy the DB instance
        try
        {
          if (sqlReader != null)
          {
            sqlReader.Close();
            sqlReader = null;
          }
          if (remoteDatabase != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDatabase);
            remoteDatabase = null;
          }
        }
        catch (Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }

      return new ReturnCodeGeneric<List<TimeCode>>(ReturnCode.NOT_OK, null);
    }

    #endregion
    #region GetUsrLimitIn
    /// <summary>
    /// Same flow as GetTodLimitIn, but the TimeCode values come from AssetItemUserLimitIn. It also
    /// passes the same label to CreateIInfraRemoteDb.
    /// </summary>
    public ReturnCodeGeneric<List<TimeCode>> GetUsrLimitIn(string _clipLouthID, int? _maxResultsCount = null)
    {

      // Call the data access code


      IInfraRemoteDb remoteDatabase = null;
      SqlDataReader sqlReader = null;
      try
      {
        remoteDatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTodLimitInVideoFormat", m_LogType);
        if (remoteDatabase.Status == InfraEnumStatus.CONNECTED)
        {
          string topClause = _maxResultsCount == null ? string.Empty : "TOP " + _maxResultsCount;
          string sqlQuery = string.Format("Select {0} AssetItemUserLimitIn, VideoFormat from AssetItem where ClipLouthID = @1", topClause);
          ReturnCode returnCode = remoteDatabase.Select(out sqlReader, sqlQuery, _clipLouthID);
          if (returnCode == ReturnCode.OK)
          {
            List<TimeCode> list = new List<TimeCode>();

            while (sqlReader.Read())
            {
              TimeCode item;
              // NULL VideoFormat falls back to the parameterless TimeCode constructor, exactly as
              // in GetTodLimitIn.
              if (!sqlReader.IsDBNull(1))
              {
                  item = new TimeCode(sqlReader.GetByte(1));
              }
              else
              {
                  item = new TimeCode();
              }
              item.FromDB(unchecked((ulong)sqlReader.GetInt64(0)));
              list.Add(item);
            }
            return new ReturnCodeGeneric<List<TimeCode>>(ReturnCode.OK, list);
          }
        }
      }
      catch (Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
      }
      finally
      {
        // Destroy the DB instance
        try
        {
          if (sqlReader != null)
          {
            sqlReader.Close();
            sqlReader = null;
          }
          if (remoteDatabase != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDatabase);
            remoteDatabase = null;
          }
        }
        catch (Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }

      return new ReturnCodeGeneric<List<TimeCode>>(ReturnCode.NOT_OK, null);

    }

    #endregion
    #region UpdateProtectedStatus
    /// <summary>
    /// Changes the ProtectedStatus bits of rows picked by online state, type, serial number and
    /// page mask. Only the two protected flags decide whether bits are set or cleared.
    /// </summary>
    public ReturnCode UpdateProtectedStatus(bool _oldLsmProtected, bool _newLsmProtected, CIPRemoteConstants.LsmClipProtectedStatus _oldProtectedStatus, CIPRemoteConstants.LsmClipProtectedStatus _newProtectedStatus, uint _lsmSerialNum, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.AssetItemType _type, ushort _pageMask)
    {

      // Call the data access code
      IInfraRemoteDb remoteDatabase = null;
      try
      {
        remoteDatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateProtectedStatus", m_LogType);
        if (remoteDatabase.Status == InfraEnumStatus.CONNECTED)
        {
          // The statement starts as "SET ProtectedStatus = ProtectedStatus ", and one branch below
          // appends a bitwise operator, so the update changes bits instead of overwriting the
          // column.
          StringBuilder sqlQuery = new StringBuilder("UPDATE AssetItem SET ProtectedStatus = ProtectedStatus ");

          // Only the false-to-true transition ORs in the new status. The other three flag
          // combinations, including true to true, clear the old status bits.
          if (!_oldLsmProtected && _newLsmProtected)
          {
            sqlQuery.AppendFormat("| {0}", (short)_newProtectedStatus);
          }
          else
          {
            // Worked example: an old status of 4 appends "& -5", since ~4 is -5. That clears bit 2
            // and keeps every other bit. On the other branch, a new status of 2 appends "| 2".
            sqlQuery.AppendFormat("& {0}", ~(int)_oldProtectedStatus);
          }



          // The text returned by GenerateSqlPageClause is placed inside AND (...) in the subquery,
          // so it must be a complete boolean SQL expression. The outer statement then updates
          // every ID the subquery returns.
          sqlQuery.AppendFormat(@"
            WHERE
            (
              ID IN
              (
                SELECT ID
                FROM AssetItem
                WHERE Online = @1
                  AND Type = @2
                  AND LsmSerialNum = @3
                  AND ({0})
              )
            )
          ", GenerateSqlPageClause(_pageMask));

          // Update's return code goes straight back to the caller. The serial number is
          // reinterpreted as a signed int, as in the select methods.
          return remoteDatabase.Update(sqlQuery.ToString(), (byte)_online, (byte)_type, unchecked((int)_lsmSerialNum));
        }
      }
      catch (Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
      }
      finally
      {
        // Destroy the DB instance
        try
        {
          if (remoteDatabase != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDatabase);
            remoteDatabase = null;
          }
        }
        catch (Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }

      return ReturnCode.NOT_OK;
    }

    #endregion
    #region GetLsmIDCamera

    /// <summary>
    /// Returns the LSM id and camera of the first row matching clip id, status, online state,
    /// serial number and type. OK with a null value means no row matched, and NOT_OK means the
    /// query itself failed.
    /// </summary>
    public ReturnCodeGeneric<IDALsmIDCamera> GetLsmIDCamera(string _clipLouthID, CIPRemoteConstants.SQLStatus _status, CIPRemoteConstants.OnlineStatus _online, uint _lsmSerialNum, CIPRemoteConstants.AssetItemType _type)
    {
      IInfraRemoteDb remoteDatabase = null;
      SqlDataReader sqlReader = null;
      try
      {
        remoteDatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLsmIDCamera", m_LogType);
        if (remoteDatabase.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlQuery = @"
            SELECT TOP 1 LsmID, Camera
            FROM AssetItem
            WHERE ClipLouthID = @1
              AND Status = @2
              AND Online = @3
              AND LsmSerialNum = @4
              AND Type = @5
          ";

          // Arguments map to @1 to @5 in order, with the enums sent as bytes and the serial number
          // reinterpreted as a signed int.
          ReturnCode returnCode = remoteDatabase.Select(out sqlReader, sqlQuery, _clipLouthID, (byte)_status, (byte)_online, unchecked((int)_lsmSerialNum), (byte)_type);

          if (returnCode == ReturnCode.OK)
          {
            if (sqlReader.Read())
            {
              // This query selects LsmID first and Camera second, the reverse of the other
              // selects. So Camera is column 1 and LsmID column 0 here, and only Camera's first
              // character is kept.
              return new ReturnCodeGeneric<IDALsmIDCamera>(ReturnCode.OK, FactoryPrivate.Instance.CreateLsmIDCamera(sqlReader.GetString(1)[0], sqlReader.GetInt16(0)));
            }
            // A successful query with no rows is reported as OK with a null value, not as NOT_OK.
            return new ReturnCodeGeneric<IDALsmIDCamera>(ReturnCode.OK, null);
          }
        }
      }
      catch (Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
      }
      finally
      {
        // Destroy the DB instance
        try
        {
          if (sqlReader != null)
          {
            sqlReader.Close();
            sqlReader = null;
          }
          if (remoteDatabase != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDatabase);
            remoteDatabase = null;
          }
        }
        catch (Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }

      return new ReturnCodeGeneric<IDALsmIDCamera>(ReturnCode.NOT_OK, null);

    }

    #endregion
    #region UpdateStatus
    /// <summary>
    /// Bulk transition: every row of the given type that has the old status and the given
    /// OperationAskedFrom value moves to the new status in one statement.
    /// </summary>
    public ReturnCode UpdateStatus(CIPRemoteConstants.SQLStatus _newStatus, CIPRemoteConstants.AssetItemType _type, CIPRemoteConstants.SQLStatus _oldStatus, CIPRemoteConstants.OperationAskedFrom _operationAskedFrom)
    {
      IInfraRemoteDb remoteDatabase = null;
      try
      {
        remoteDatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateStatus", m_LogType);
        if (remoteDatabase.Status == InfraEnumStatus.CONNECTED)
        {
          return remoteDatabase.Update("update AssetItem SET Status=@1 " +
                          "WHERE Type=@2 AND Status=@3 AND OperationAskedFrom=@4", (byte)_newStatus, (byte)_type, (byte)_oldStatus, (byte)_operationAskedFrom);
        }
      }
      catch (Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
      }
      finally
      {
        // Destroy the DB instance
        try
        {
          if (remoteDatabase != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDatabase);
            remoteDatabase = null;
          }
        }
        catch (Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }

      return ReturnCode.NOT_OK;
    }

    /// <summary>
    /// Sets the status of one row by ID. On request it also sets RetryCounter and stamps
    /// LastCreationRequest.
    /// </summary>
    public ReturnCode UpdateStatus(int _id, CIPRemoteConstants.SQLStatus _status, byte? _retryCounter = null, bool _setLastCreationRequestToNow = false)
    {
      IInfraRemoteDb remoteDatabase = null;
      try
      {
        remoteDatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateStatus", m_LogType);
        if (remoteDatabase.Status == InfraEnumStatus.CONNECTED)
        {
          StringBuilder sqlQuery = new StringBuilder("UPDATE AssetItem SET Status = @1");
          // RetryCounter is written only when a value is supplied. With null, the column keeps its
          // current value rather than being cleared.
          if (_retryCounter != null)
          {
            sqlQuery.Append(", RetryCounter=@2");
          }
          if (_setLastCreationRequestToNow)
          {
            // GetDate() is evaluated on the database server, so the stamp uses the server clock.
            sqlQuery.Append(", LastCreationRequest=GetDate()");
          }
          // The ID placeholder is @3 even when @2 is absent from the text. The argument list below
          // always supplies three values in the same positions.
          sqlQuery.Append(" WHERE ID=@3");
          // When _retryCounter is null, 0 fills the second position so _id stays the third
          // argument. That 0 is never written, because @2 is then not in the statement.
          return remoteDatabase.Update(sqlQuery.ToString(), (byte)_status, _retryCounter ?? 0, _id);
        }
      }
      catch (Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
      }
      finally
      {
        try
        {
          if (remoteDatabase != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDatabase);
            remoteDatabase = null;
          }
        }
        catch (Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }
      return ReturnCode.NOT_OK;
    }
    #endregion

    #region UpdateRetryCounter
    /// <summary>
    /// Overwrites RetryCounter for one row by ID with the given byte value, leaving Status and
    /// every other column unchanged.
    /// </summary>
    public ReturnCode UpdateRetryCounter(int _id, byte _retryCounter)
    {
      IInfraRemoteDb remoteDatabase = null;
      try
      {
        remoteDatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateRetryCounter", m_LogType);
        if (remoteDatabase.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlQuery = "UPDATE AssetItem SET RetryCounter = @1 WHERE ID = @2";
          return remoteDatabase.Update(sqlQuery, _retryCounter, _id);          
        }
      }
      catch (Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
      }
      finally
      {
        try
        {
          if (remoteDatabase != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDatabase);
            remoteDatabase = null;
          }
        }
        catch (Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }
      return ReturnCode.NOT_OK;
    }
    #endregion

    #region ResetRetryCounterAndLastCreationRequest
    /// <summary>
    /// Sets both RetryCounter and LastCreationRequest of one row to SQL NULL in a single statement.
    /// </summary>
    public ReturnCode ResetRetryCounterAndLastCreationRequest(int _id)
    {
      IInfraRemoteDb remoteDatabase = null;
      try
      {
        remoteDatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateRetryCounter", m_LogType);
        if (remoteDatabase.Status == InfraEnumStatus.CONNECTED)
        {
          string sqlQuery = "UPDATE AssetItem SET RetryCounter = null, LastCreationRequest = null WHERE ID = @1";
          return remoteDatabase.Update(sqlQuery, _id);
        }
      }
      catch (Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
      }
      finally
      {
        try
        {
          if (remoteDatabase != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDatabase);
            remoteDatabase = null;
          }
        }
        catch (Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }
      return ReturnCode.NOT_OK;
    }
    #endregion

    #region SetStatusToToCreate
    /// <summary>
    /// In one statement, moves one row back to ToCreate, marks it as NoError and clears
    /// RetryCounter. LastCreationRequest is left unchanged, unlike
    /// ResetRetryCounterAndLastCreationRequest.
    /// </summary>
    public ReturnCode SetStatusToToCreate(int _id)
    {
      IInfraRemoteDb remoteDatabase = null;
      try
      {
        remoteDatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateStatus", m_LogType);
        if (remoteDatabase.Status == InfraEnumStatus.CONNECTED)
        {
          return remoteDatabase.Update("UPDATE AssetItem SET RetryCounter = null, Status=@1, HasError = @2 WHERE ID = @3"
                        , (byte)CIPRemoteConstants.SQLStatus.ToCreate, (byte)CIPRemoteConstants.HasError.NoError, _id);
        }
      }
      catch (Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
      }
      finally
      {
        // Destroy the DB instance
        try
        {
          if (remoteDatabase != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDatabase);
            remoteDatabase = null;
          }
        }
        catch (Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }
      return ReturnCode.NOT_OK;
    }
    #endregion
    #region PhysicalDeleteAll
    /// <summary>
    /// Runs the stored procedure TorbetorSp_PhysicalDeleteAllAssetItem. A null serial number is
    /// sent to the procedure as SQL NULL.
    /// </summary>
    public ReturnCode PhysicalDeleteAll(uint? _serialNum)
    {
      IInfraRemoteDb remoteDatabase = null;
      try
      {
        remoteDatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PhysicalDeleteAll", m_LogType);
        if (remoteDatabase.Status == InfraEnumStatus.CONNECTED)
        {
          // DBNull.Value is what ADO.NET uses for a SQL NULL parameter, so it stays in place when
          // no serial number is given.
          object serialNumParam = DBNull.Value;

          if (_serialNum != null)
          {
            // Reinterpreted as a signed int like the other serial numbers, so 4294967295 is passed
            // as -1.
            serialNumParam = unchecked((int)_serialNum.Value);
          }
          // A ReturnValue-direction parameter. Its Value is read after the procedure runs to get
          // the procedure's integer return.
          IInfraParameterData retVal = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
            "LogicXT", "@RetVal", System.Data.ParameterDirection.ReturnValue, System.Data.SqlDbType.Int, 0);
          IInfraParameterData[] parameters = 
          {
            InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@SerialNum", serialNumParam, System.Data.ParameterDirection.Input, System.Data.SqlDbType.Int, 0),
            retVal
          };

          ReturnCodeGeneric<int> returncode = remoteDatabase.ExecuteProcedure("TorbetorSp_PhysicalDeleteAllAssetItem", parameters);
          // -1 stands in when Value is not a boxed int, for example when nothing was written back.
          // The check below then treats it as a failure.
          int retValA = -1;
          if (retVal.Value is int)
          {
            retValA = (int)retVal.Value;
          }
          // The call can succeed while the procedure reports a nonzero return. That case becomes
          // NOT_OK carrying the procedure's value, for example 3 gives NOT_OK with 3.
          if ((ReturnCode)returncode == ReturnCode.OK && retValA != 0)
          {
            return new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, retValA);
          }
          else
          {
            // Reached when execution did not report OK, or when it did and the procedure returned
            // 0. The execution result is passed back in both cases.
            return returncode;
          }
        }
      }
      catch (Exception exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
      }
      finally
      {
        // Destroy the DB instance
        try
        {
          if (remoteDatabase != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(remoteDatabase);
            remoteDatabase = null;
          }
        }
        catch (Exception exception)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
        }
      }
      return ReturnCode.NOT_OK;
    }
    #endregion
    #endregion
  }
}
