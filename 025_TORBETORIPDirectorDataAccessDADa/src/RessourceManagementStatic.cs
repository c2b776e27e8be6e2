/*
 * Tracks which synchro machine manages each storage resource (LSM, directory or FTP) through rows
 * of the RessourceManagement table, which are tied to Storage rows by RessourceID. Every method
 * follows the same pattern: it creates an IInfraRemoteDb handle from the factory, runs one SQL
 * statement or stored procedure only if the handle reports CONNECTED, and releases the handle in a
 * finally block. In these rows, -1 in SynchroManaging or SynchroRequestManaging means no machine
 * holds that role. A machine claims a resource in two calls: the first call records it as
 * requester, and a later call confirms it as manager. It keeps its claim alive by refreshing
 * WatchDogManaging, and CountManaged uses that timestamp to count only recently refreshed rows.
 * The class keeps no state between calls except the log category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Class used to access all RessourceManagementStatic data
  /// </summary>
  class RessourceManagementStatic : IDARessourceManagementStatic
  {
    /// <summary>
    /// Log category string. It is passed to every exception log entry and to the factory whenever a
    /// database handle is created.
    /// </summary>
    protected string m_LogType = "DADataObject";

    /// <summary>
    /// Gets the NumRoutageSynchroDbLsm managing this LSM
    /// </summary>
    /// <param name="_lsmSerialNum">The LSM serial num</param>
    /// <returns>The NumRoutageSynchroDbLsm managing this LSM</returns>
    public ReturnCodeGeneric<uint?> GetNumRoutageSynchroDBManagingThisLsm(uint _lsmSerialNum)
    {
      string sqlRequest = string.Empty;
      IInfraRemoteDb infraRemoteDb = null;
      // Starts as NOT_OK with a null value. If an exception is thrown before Scalar returns, the
      // catch block leaves this value unchanged.
      ReturnCodeGeneric<uint?> returnCode = new ReturnCodeGeneric<uint?>(ReturnCode.NOT_OK, null);

      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNumRoutageSynchroDBManagingThisLsm", m_LogType);
        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The subquery turns the LSM serial number into a Storage ID. TOP 1 has no ORDER BY, so
          // if several managed rows match, any one of them may be returned.
          sqlRequest = "SELECT TOP 1 SynchroManaging " +
                       "FROM RessourceManagement " +
                       "WHERE RessourceID=(SELECT ID FROM  Storage WHERE SerialNumber = @1) " +
                       "AND RessourceType=@2 " +
                       "AND SynchroManaging!=-1";
          returnCode = infraRemoteDb.Scalar<uint?>(sqlRequest, _lsmSerialNum, (int)CIPRemoteConstants.RessourceType.LSM);
        }
        else
        {
          // When there is no connection, the null value is kept and the code changes, so callers
          // can tell this case apart from a failed query.
          returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception e)
      {
        returnCode.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        // Cleanup runs on every path, including the early return from inside the try. An exception
        // thrown by Destroy is only logged, so it cannot replace the result that was already
        // chosen.
        try
        {
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return returnCode;
    }

    /// <summary>
    /// Runs the reset stored procedure with no arguments and returns its result code. It returns
    /// NOT_OK when the handle is not connected or when an exception is thrown.
    /// </summary>
    public ReturnCode ResetLSMManaging()
    {
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
          "ResetLSMManaging", m_LogType);
        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The procedure takes no parameters, so an empty array is passed instead of null.
          return infraRemoteDb.ExecuteProcedure("TorbetorSP_ResetLSMManaging", new IInfraParameterData[0]);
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
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      // Reached only when the handle was not connected or an exception was caught, because the
      // success path returns from inside the try.
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    /// Releases every resource currently managed by the given machine, setting both the manager and
    /// the requester to -1 and Mode to 0.
    /// </summary>
    public ReturnCode SetToUnmanaged(int _synchroManaging)
    {
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
          "SetToUnmanaged", m_LogType);
        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Only rows where this machine is the confirmed manager are matched. A row where the
          // machine is only the requester keeps its SynchroRequestManaging value.
          string sqlRequest = "UPDATE RessourceManagement " +
                              "SET SynchroRequestManaging=-1, SynchroManaging=-1, Mode=0 " +
                              "WHERE SynchroManaging=@1";

          return infraRemoteDb.Update(sqlRequest, _synchroManaging);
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
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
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
    /// Adds an unmanaged row (requester -1, manager -1, Mode 0, watchdog set to the current time)
    /// for each Storage entry of the three storage types that does not yet have a row of the
    /// matching resource type.
    /// </summary>
    public ReturnCode CreateNew()
    {
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
          "CreateNew", m_LogType);
        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // NOT EXISTS makes the insert repeatable: a second call adds rows only for storages
          // created since the first call. UNION combines the three selects, and each select pairs
          // one storage type with one resource type.
          string sqlRequest = @"
            INSERT INTO RessourceManagement(RessourceID, RessourceType, SynchroRequestManaging, SynchroManaging, WatchDogManaging, Mode)
            (
              (
                SELECT ID, @1, -1, -1, GetDate(), 0  FROM Storage WITH (NOLOCK) WHERE Type=@2 AND NOT EXISTS(SELECT 0 FROM RessourceManagement WITH (NOLOCK) WHERE RessourceID=Storage.ID AND RessourceType=@1)
              )
              UNION
              (
                SELECT ID, @3, -1, -1, GetDate(), 0 FROM Storage WITH (NOLOCK) WHERE Type=@4 AND NOT EXISTS(SELECT 0 FROM RessourceManagement WITH (NOLOCK) WHERE RessourceID=Storage.ID AND RessourceType=@3)
              )
              UNION
              (
                SELECT ID, @5, -1, -1, GetDate(), 0 FROM Storage WITH (NOLOCK) WHERE Type=@6 AND NOT EXISTS(SELECT 0 FROM RessourceManagement WITH (NOLOCK) WHERE RessourceID=Storage.ID AND RessourceType=@5)
              )
            )
          ";

          // Arguments are bound in pairs: @1/@2 pair resource type LSM with storage type
          // Directory, @3/@4 pair resource type Directory with storage type Database, and @5/@6
          // pair FTP with FTP.
          return infraRemoteDb.Insert(sqlRequest, (byte)CIPRemoteConstants.RessourceType.LSM, (byte)CIPRemoteConstants.StorageType.Directory, (byte)CIPRemoteConstants.RessourceType.Directory, (byte)CIPRemoteConstants.StorageType.Database, (byte)CIPRemoteConstants.RessourceType.FTP, (byte)CIPRemoteConstants.StorageType.FTP);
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
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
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
    /// Claims the listed LSMs for _machineId. For example, take machine 7 and a row with requester
    /// -1 and manager 5. The first statement does not match, because neither column equals 7. The
    /// second statement sets requester 7 and manager -1. On the next call, the first statement
    /// matches requester 7 and sets manager 7 and requester -1; the second statement then skips the
    /// row because its manager now equals 7.
    /// </summary>
    public ReturnCode UpdateSynchroManagingForLsm(List<int> _shareLsmToManage, uint _machineId, CIPRemoteConstants.RessourceType _ressourceType, CIPRemoteConstants.StorageType _storageType)
    {
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
          "UpdateSynchroManaging", m_LogType);
        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The serial numbers are written into the SQL text as a comma-separated list, so [101,
          // 102] becomes "101, 102" inside both IN clauses. The two statements run in this order,
          // so the confirmation step comes first and the second statement skips rows that the
          // first one has just confirmed.
          string sqlRequest = String.Format(@"
            UPDATE RessourceManagement
            SET
              RessourceManagement.SynchroRequestManaging = -1,
              RessourceManagement.SynchroManaging = @1,
              RessourceManagement.Mode = 2,
              WatchDogManaging = GetDate()
            WHERE (RessourceManagement.SynchroRequestManaging = @1 OR RessourceManagement.SynchroManaging = @1)
            AND RessourceType = @2
            AND RessourceID IN (SELECT Storage.ID FROM Storage WITH (NOLOCK) WHERE Type = @3 AND Storage.SerialNumber IN ({0}));

            UPDATE RessourceManagement
            SET
              RessourceManagement.SynchroRequestManaging = @1,
              RessourceManagement.SynchroManaging = -1,
              RessourceManagement.Mode = 2,
              WatchDogManaging = GetDate()
            WHERE RessourceManagement.SynchroManaging <> @1
            AND RessourceType = @2
            AND RessourceID IN (SELECT Storage.ID FROM Storage WITH (NOLOCK) WHERE Type = @3 AND Storage.SerialNumber IN ({0}))
          ", string.Join(", ", _shareLsmToManage));

          // The uint machine id is bound as int, the same type as the -1 values that
          // SynchroManaging and SynchroRequestManaging are compared with.
          return infraRemoteDb.Update(sqlRequest, (int)_machineId, _ressourceType, _storageType);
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
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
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
    /// Does the same two-step claim as UpdateSynchroManagingForLsm, but selects storages by UncPath
    /// instead of serial number. It also runs a third statement that clears MaxManagedNLReached on
    /// the selected storages.
    /// </summary>
    public ReturnCode UpdateSynchroManagingForDirectory(List<string> _shareDirectoryToManage, uint _machineId, CIPRemoteConstants.RessourceType _ressourceType, CIPRemoteConstants.StorageType _storageType)
    {
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
          "UpdateSynchroManagingForDirectory", m_LogType);
        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Each path is given a trailing backslash and has every single quote doubled, then is
          // wrapped in quotes to form a SQL string literal. For example, \\srv\it's becomes
          // '\\srv\it''s\'. The match against UncPath therefore assumes the stored paths end with
          // a backslash.
          string paths = string.Join(", ", _shareDirectoryToManage.Select((dir) => dir.EndsWith("\\") ? dir : dir + "\\")
                                                                  .Select((dir) => "'" + dir.Replace("'", "''") + "'"));

          // The third statement clears MaxManagedNLReached for every listed storage of type @3,
          // whichever machine manages it.
          string sqlRequest = String.Format(@"
            UPDATE RessourceManagement
            SET
              RessourceManagement.SynchroRequestManaging = -1,
              RessourceManagement.SynchroManaging = @1,
              RessourceManagement.Mode = 2,
              WatchDogManaging = GetDate()
            WHERE (RessourceManagement.SynchroRequestManaging = @1 OR RessourceManagement.SynchroManaging = @1)
            AND RessourceType = @2
            AND RessourceID IN (SELECT ID FROM Storage WITH (NOLOCK) WHERE Type = @3 AND UncPath IN ({0}));

            UPDATE RessourceManagement
            SET
              RessourceManagement.SynchroRequestManaging = @1,
              RessourceManagement.SynchroManaging = -1,
              RessourceManagement.Mode = 2,
              WatchDogManaging = GetDate()
            WHERE RessourceManagement.SynchroManaging <> @1
            AND RessourceType = @2
            AND RessourceID IN (SELECT ID FROM Storage WITH (NOLOCK) WHERE Type = @3 AND UncPath IN ({0}));
            UPDATE Storage SET MaxManagedNLReached=0 WHERE ID IN (SELECT ID FROM Storage WITH (NOLOCK) WHERE Type = @3 AND UncPath IN ({0}));
          ", paths);

          // The resource type and storage type enums are cast to int before they are bound to @2
          // and @3.
          return infraRemoteDb.Update(sqlRequest, (int)_machineId, (int)_ressourceType, (int)_storageType);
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
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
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
    /// Updates the live bit.
    /// </summary>
    /// <param name="_machineId">The machine id.</param>
    /// <returns>ReturnCodeGeneric{System.Int32}.</returns>
    public ReturnCodeGeneric<int> UpdateLiveBit(uint _machineId)
    {
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
          "UpdateLiveBit", m_LogType);
        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Refreshes the watchdog time on every row this machine manages or has requested.
          // CountManaged compares WatchDogManaging with the current time, so a row that is not
          // refreshed within the caller's delay stops being counted.
          string sqlRequest = @"
            UPDATE RessourceManagement
            SET RessourceManagement.WatchDogManaging = GetDate()
            WHERE RessourceManagement.SynchroManaging = @1
            OR RessourceManagement.SynchroRequestManaging = @1
          ";

          return infraRemoteDb.Update(sqlRequest, (int)_machineId);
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
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      // Returns -1 with NOT_OK when there is no connection or an exception was thrown.
      return new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
    }

    /// <summary>
    /// Returns one monitoring object for each RessourceManagement row that is joined to a storage
    /// of type Directory, Database or FTP. It returns OK with an empty list when no rows match, and
    /// NOT_OK with null when the select fails, the handle is not connected or an exception is
    /// thrown.
    /// </summary>
    public ReturnCodeGeneric<List<IDARessourceManagementMonitoring>> GetMonitoring()
    {
      IInfraRemoteDb infraRemoteDb = null;
      SqlDataReader sqlDataReader = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
          "GetMonitoring", m_LogType);
        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The three selects differ only in the storage type and return the same column order.
          // The reader below reads the columns by position, so reordering the select list would
          // break it.
          string sqlRequest = @"
            (
              SELECT ID, RessourceType, Name, SynchroRequestManaging, SynchroManaging, WatchDogManaging, RessourceManagement.Mode, Accessible, SerialNumber, MaxManagedNLReached
              FROM Storage, RessourceManagement
              WHERE Storage.ID = RessourceManagement.RessourceID AND Type = @1
            )
            UNION
            (
              SELECT ID, RessourceType, Name, SynchroRequestManaging, SynchroManaging, WatchDogManaging, RessourceManagement.Mode, Accessible, SerialNumber, MaxManagedNLReached
              FROM Storage, RessourceManagement
              WHERE Storage.ID = RessourceManagement.RessourceID AND Type = @2
            )
            UNION
            (
              SELECT ID, RessourceType, Name, SynchroRequestManaging, SynchroManaging, WatchDogManaging, RessourceManagement.Mode, Accessible, SerialNumber, MaxManagedNLReached
              FROM Storage, RessourceManagement
              WHERE Storage.ID = RessourceManagement.RessourceID AND Type = @3
            )
          ";

          // @1, @2 and @3 are bound to the storage types Directory, Database and FTP, each cast to
          // byte.
          ReturnCode returnCode = infraRemoteDb.Select(
            ref sqlDataReader, sqlRequest, (byte)CIPRemoteConstants.StorageType.Directory,
                                           (byte)CIPRemoteConstants.StorageType.Database,
                                           (byte)CIPRemoteConstants.StorageType.FTP);
          if (returnCode == ReturnCode.OK)
          {
            List<IDARessourceManagementMonitoring> ressourceManagementMonitoringList = new List<IDARessourceManagementMonitoring>();
            // Columns are read by position. Name may be null. Accessible and MaxManagedNLReached
            // are bit columns read as booleans and turned into 1, 0 or null. SerialNumber is read
            // as an int, cast to uint, and may be null.
            while (sqlDataReader.Read())
            {
              ressourceManagementMonitoringList.Add(
                FactoryPrivate.Instance.CreateRessourceManagementMonitoring(
                  sqlDataReader.GetInt32(0), (CIPRemoteConstants.RessourceType)sqlDataReader.GetByte(1),
                  sqlDataReader.IsDBNull(2) ? null : sqlDataReader.GetString(2),
                  sqlDataReader.GetInt32(3), sqlDataReader.GetInt32(4),
                  sqlDataReader.GetDateTime(5), sqlDataReader.GetInt32(6),
                  (sqlDataReader.IsDBNull(7) ? (int?)null : (sqlDataReader.GetBoolean(7) ? 1 : 0)), 
                  (sqlDataReader.IsDBNull(8) ? (uint?)null : (uint)sqlDataReader.GetInt32(8)),
                  (sqlDataReader.IsDBNull(9) ? (int?)null : (sqlDataReader.GetBoolean(9) ? 1 : 0))));
            }

            // If Select did not return OK, execution skips this return and reaches the NOT_OK
            // result at the end of the method.
            return new ReturnCodeGeneric<List<IDARessourceManagementMonitoring>>(ReturnCode.OK, ressourceManagementMonitoringList);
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
          // The reader is closed before the handle that produced it is destroyed.
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return new ReturnCodeGeneric<List<IDARessourceManagementMonitoring>>(ReturnCode.NOT_OK, null);
    }


    /// <summary>
    /// Reads the UNC path and the manager of a single storage. It returns OK with an object when a
    /// row exists, OK with null when no row exists, and NOT_OK with null on failure.
    /// </summary>
    public ReturnCodeGeneric<IDASynchroManagingName> GetStorageManagingStatus(int _storageID)
    {
      IInfraRemoteDb infraRemoteDb = null;
      SqlDataReader sqlDataReader = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
          "GetStorageManagingStatus", m_LogType);
        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // INNER JOIN means that a storage with no RessourceManagement row returns no row, and so
          // produces OK with null.
          string sqlRequest = @"SELECT UncPath, SynchroManaging
                             FROM Storage INNER JOIN RessourceManagement ON Storage.ID = RessourceManagement.RessourceID
                             WHERE Storage.ID = @1";
          ReturnCode returnCode = infraRemoteDb.Select(
            ref sqlDataReader, sqlRequest, _storageID);
          if (returnCode == ReturnCode.OK)
          {
            // Only the first row is read. Any further rows for the same storage are ignored.
            if (sqlDataReader.Read())
            {
              IDASynchroManagingName dasynchroManagingName = FactoryPrivate.Instance.CreateIDASynchroManagingName();
              if (!sqlDataReader.IsDBNull(0))
              {
                dasynchroManagingName.Name = sqlDataReader.GetString(0);
              }
              int synchroManaging = sqlDataReader.GetInt32(1);
              // The -1 "no manager" value leaves SynchroManaging unset on the returned object,
              // instead of storing it as a large uint.
              if (synchroManaging != -1)
              {
                dasynchroManagingName.SynchroManaging = (uint)synchroManaging;
              }
              return (new ReturnCodeGeneric<IDASynchroManagingName>(ReturnCode.OK, dasynchroManagingName));
            }
            // OK with a null value means the query succeeded but found no matching row.
            return new ReturnCodeGeneric<IDASynchroManagingName>(ReturnCode.OK, null);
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
          if (sqlDataReader != null)
          {
            sqlDataReader.Close();
            sqlDataReader = null;
          }
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return new ReturnCodeGeneric<IDASynchroManagingName>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Verifies the LSM managing network.
    /// </summary>
    /// <param name="_numSynchro">The num synchro.</param>
    /// <param name="_percentXTToManaged">The percent to manage.</param>
    /// <returns>ReturnCode.</returns>
    public ReturnCode VerifyLsmManagingNetwork(uint _numSynchro, int _percentXTToManaged)
    {
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
          "VerifyLsmManagingNetwork", m_LogType);
        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // All three values are input parameters. The LSM resource type is sent as TinyInt, and
          // the machine number is cast from uint to int.
          IInfraParameterData[] data = new IInfraParameterData[] {
            InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject", "@NumSynchro", (int)_numSynchro, ParameterDirection.Input, SqlDbType.Int, 0),
            InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject", "@PercentXTToManaged", _percentXTToManaged, ParameterDirection.Input, SqlDbType.Int, 0),
            InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject", "@RessourceType", (byte)CIPRemoteConstants.RessourceType.LSM, ParameterDirection.Input, SqlDbType.TinyInt, 0)
          };

          return infraRemoteDb.ExecuteProcedure("TorbetorSp_VerifyLSMManaging_Network", data);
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
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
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
    /// Verifies the directory managing network.
    /// </summary>
    /// <param name="_numSynchro">The _num synchro.</param>
    /// <param name="_percentDirectoryToManaged">The percent directory to managed.</param>
    /// <returns>ReturnCode.</returns>
    public ReturnCode VerifyDirectoryManagingNetwork(uint _numSynchro, int _percentDirectoryToManaged)
    {
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
          "VerifyDirectoryManagingNetwork", m_LogType);
        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Same parameters as VerifyLsmManagingNetwork, except that the percentage parameter has
          // a directory-specific name and the resource type is Directory.
          IInfraParameterData[] data = new IInfraParameterData[] {
            InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject", "@NumSynchro", (int)_numSynchro, ParameterDirection.Input, SqlDbType.Int, 0),
            InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject", "@PercentDirectoryToManaged", _percentDirectoryToManaged, ParameterDirection.Input, SqlDbType.Int, 0),
            InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject", "@RessourceType", (byte)CIPRemoteConstants.RessourceType.Directory, ParameterDirection.Input, SqlDbType.TinyInt, 0)
          };
          return infraRemoteDb.ExecuteProcedure("TorbetorSp_VerifyDirectoryManaging_Network", data);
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
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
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
    /// Gets the NumRoutage Db Synchro managing this ressource
    /// </summary>
    /// <param name="_ressourceID">The ressource ID</param>
    /// <param name="_ressourceType">The ressource type</param>
    /// <returns>The NumRoutage Synchro managing this ressource</returns>
    public ReturnCodeGeneric<uint?> GetNumRoutageSynchroDBManagingThisRessource(int _ressourceID, CIPRemoteConstants.RessourceType _ressourceType)
    {
      // Starts as NOT_OK with null. Unlike the LSM lookup above, this method has no catch block,
      // so an exception from the query reaches the caller after the handle has been released.
      ReturnCodeGeneric<uint?> returnCode = new ReturnCodeGeneric<uint?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
          "GetNumRoutageSynchroDBManagingThisRessource", m_LogType);
        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Like the LSM lookup, this query excludes SynchroManaging = -1.
          string sqlRequest = "SELECT TOP 1 SynchroManaging " +
                              "FROM RessourceManagement " +
                              "WHERE RessourceType=@1 " +
                              "AND RessourceID=@2 " +
                              "AND SynchroManaging!=-1";

          // Parameters are bound by position: @1 is the resource type and @2 is the resource ID.
          returnCode = infraRemoteDb.Scalar<uint?>(sqlRequest, _ressourceType, _ressourceID);
        }
        else
        {
          returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      finally
      {
        try
        {
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return returnCode;
    }

    /// <summary>
    /// Counts enabled storages with serial number _seriaNum that have a manager whose watchdog is
    /// younger than _delay. It returns -1 with NOT_OK or NONE_DATABASE_CONNECTED when the count is
    /// not obtained. Like the ressource lookup above, it has no catch block, so exceptions reach
    /// the caller after cleanup.
    /// </summary>
    public ReturnCodeGeneric<int> CountManaged(CIPRemoteConstants.RessourceType _type, TimeSpan _delay, uint _seriaNum)
    {
      ReturnCodeGeneric<int> returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
          "CountManaged", m_LogType);
        if (infraRemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // DateDiff counts whole seconds and the comparison is strict. With a 30-second delay, a
          // watchdog refreshed 20 seconds ago is counted, and one refreshed 30 seconds ago is not.
          string sqlRequest = @"
            SELECT count(0)
            FROM RessourceManagement
            INNER JOIN Storage ON RessourceID=Storage.ID
            WHERE Type = @1
            AND SynchroManaging <> -1
            AND DateDiff(s, WatchDogManaging, GetDate()) < @2
            AND SerialNumber = @3
            AND State = @4
          ";

          // @2 receives TotalSeconds of the TimeSpan, so TimeSpan.FromMinutes(1) is compared as
          // 60. @4 restricts the count to storages in the Enabled state.
          returnCode = infraRemoteDb.Scalar<int>(sqlRequest, (int)_type, _delay.TotalSeconds, (int)_seriaNum, (int)CIPRemoteConstants.StorageState.Enabled);
        }
        else
        {
          returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      finally
      {
        try
        {
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return returnCode;
    }
  }
}
