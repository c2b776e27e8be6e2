/*
 * Reads, counts, soft-deletes and physically deletes TargetHistoryJob rows for callers of
 * IDATargetHistoryJobStatic. The methods take one of two paths to the database. Some build a fresh
 * job data object from FactoryPrivate or DAFactory and call its SelectFromDB with an order-by or a
 * raw SQL string. The others open an IInfraRemoteDb handle from InfraFactoryDataAccess, check that
 * it is CONNECTED, run a parameterised query, and destroy the handle in a finally block. Most
 * methods catch exceptions, log them under m_LogType and return a NOT_OK or default result instead
 * of throwing. GetLastJobProgressTCForAssetItemID is the one method that chains into another,
 * calling GetLastJobForAssetItem once it has resolved the primary asset item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Keeps no per-call state in fields: every method creates and releases its own database handle
  /// or data object, so one instance can serve any number of calls.
  /// </summary>
  internal class TargetHistoryJobStatic : IDATargetHistoryJobStatic
  {
    #region Attributes
    /// <summary>
    /// Log category passed to every Log.AddException and Log.AddError call in this class.
    /// </summary>
    protected String m_LogType ="DADataObject";
    #endregion

    #region Architecture
    /// <summary>
    /// Nothing to set up, because each method acquires its database resources itself.
    /// </summary>
    public TargetHistoryJobStatic()
    {
    }
    #endregion

    #region IDATargetHistoryJobStatic Members

    /// <summary>
    /// Sets the element ID and type on a fresh template job object as the match criteria and sorts
    /// by ID descending, so the first row is the job with the highest ID. For example, if a
    /// matching element has jobs 12, 40 and 37, the result holds job 40. When there are no rows,
    /// when the query fails or when an exception is thrown, the result keeps NOT_OK with a null
    /// value.
    /// </summary>
    public ReturnCodeGeneric<IDATargetHistoryJob> GetLastJobForAssetItem(int _elementID, CIPRemoteConstants.DragDropItemType _elemType)
    {
      ReturnCodeGeneric<IDATargetHistoryJob> l_rc = new ReturnCodeGeneric<IDATargetHistoryJob>(ReturnCode.NOT_OK, null);
      try
      {
        ReturnCodeGeneric<List<IDATargetHistoryJob>> l_rcDao;
        IDAPrivateTargetHistoryJob l_theDAPrivateTargetHistoryJob = FactoryPrivate.Instance.CreateTargetHistoryJob();
        l_theDAPrivateTargetHistoryJob.ElementID.Value = _elementID;
        l_theDAPrivateTargetHistoryJob.ElementType.Value = _elemType;

        // The order-by is built around the same template object, so its ID column is the sort key
        // of that object's select.
        IDAOrderBy<IDATargetHistoryJob> l_orderedBy = DataAccess.DAFactory.Instance.CreateIDAOrderBy<IDATargetHistoryJob>("GetLastJobForAssetItem");

        l_orderedBy.Add(l_theDAPrivateTargetHistoryJob, l_theDAPrivateTargetHistoryJob.ID, DAOrderType.desc);

        // The cast selects the SelectFromDB overload that accepts an order-by rather than a raw
        // SQL string.
        l_rcDao = ((IDADataObjectBase<IDATargetHistoryJob>)l_theDAPrivateTargetHistoryJob).SelectFromDB(false, l_orderedBy);

        // Only a non-empty list turns the result into OK, so an element with no jobs gives the
        // same NOT_OK and null as a failure.
        if (l_rcDao == ReturnCode.OK && l_rcDao.ReturnValue != null && l_rcDao.ReturnValue.Count > 0)
        {
          l_rc = new ReturnCodeGeneric<IDATargetHistoryJob>(ReturnCode.OK,
              l_rcDao.ReturnValue[0]);
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return l_rc;
    }

    /// <summary>
    /// Same newest-by-ID lookup as the overload above, but it matches on element name and
    /// destination name instead of element ID and type.
    /// </summary>
    public ReturnCodeGeneric<IDATargetHistoryJob> GetLastJobForAssetItem(String _elementName, String _destinationName)
    {
      ReturnCodeGeneric<IDATargetHistoryJob> l_rc = new ReturnCodeGeneric<IDATargetHistoryJob>(ReturnCode.NOT_OK, null);
      try
      {
        ReturnCodeGeneric<List<IDATargetHistoryJob>> l_rcDao;
        IDAPrivateTargetHistoryJob l_theDAPrivateTargetHistoryJob = FactoryPrivate.Instance.CreateTargetHistoryJob();
        l_theDAPrivateTargetHistoryJob.ElementName.Value = _elementName;
        l_theDAPrivateTargetHistoryJob.Destination.Value = _destinationName;

        IDAOrderBy<IDATargetHistoryJob> l_orderedBy = DataAccess.DAFactory.Instance.CreateIDAOrderBy<IDATargetHistoryJob>("GetLastJobForAssetItem");

        l_orderedBy.Add(l_theDAPrivateTargetHistoryJob, l_theDAPrivateTargetHistoryJob.ID, DAOrderType.desc);

        l_rcDao = ((IDADataObjectBase<IDATargetHistoryJob>)l_theDAPrivateTargetHistoryJob).SelectFromDB(false, l_orderedBy);

        if (l_rcDao == ReturnCode.OK && l_rcDao.ReturnValue != null && l_rcDao.ReturnValue.Count > 0)
        {
          l_rc = new ReturnCodeGeneric<IDATargetHistoryJob>(ReturnCode.OK,
              l_rcDao.ReturnValue[0]);
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return l_rc;
    }

    /// <summary>
    /// Resolves the PRIMARY asset item that shares an asset with the given item, preferring one
    /// with the same Mode. It then reads the newest job of that primary item and turns the job's
    /// stored progress into a TimeCode. If no primary item is found, or the database is not
    /// connected, the result keeps its initial null time code.
    /// </summary>
    public ReturnCodeGeneric<TimeCode> GetLastJobProgressTCForAssetItemID(int _assetItemID)
    {
      ReturnCodeGeneric<TimeCode> l_rc = new ReturnCodeGeneric<TimeCode>(null);

      string l_query = string.Empty;
      IInfraRemoteDb l_infraDB = null;
      ReturnCode l_returnCode = ReturnCode.NOT_OK;
      SqlDataReader l_reader = null;
      // -1 marks "no primary item found yet"; the fallback query below runs only while it is still
      // -1.
      int l_assetID = -1;

      try
      {
        l_infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastJobProgressTCForAssetItemID", m_LogType);

        if (l_infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The derived table t holds the AssetID and Mode of the given item. The outer query
          // keeps items of that same asset whose Type is the second parameter (PRIMARY) and whose
          // Mode is equal. For example, if item 55 belongs to asset 9 with Mode 1, this returns
          // the PRIMARY item of asset 9 that also has Mode 1.
          l_query = "SELECT ID FROM AssetItem,(SELECT AssetID, Mode FROM AssetItem WHERE ID = @1)t " +
                "WHERE AssetItem.AssetID = t.AssetID AND Type = @2 AND (AssetItem.Mode = t.Mode);";
          l_returnCode = l_infraDB.Select(ref l_reader, l_query, _assetItemID, CIPRemoteConstants.AssetItemType.PRIMARY);
          // Only the first returned row is used; any further matches are ignored.
          if (l_returnCode == ReturnCode.OK && l_reader.Read())
          {
            l_assetID = l_reader.GetInt32(0);
          }
          // The reader is closed and cleared here because the same variable is passed by ref to
          // the second Select below.
          if (l_reader != null)
          {
            l_reader.Close();
            l_reader = null;
          }

          if (l_assetID == -1)
          {
            // Fallback when no primary item shares the Mode: the Mode equality is dropped and TOP
            // 1 takes a single PRIMARY item of the same asset.
            l_query = "SELECT TOP 1 ID FROM AssetItem,(SELECT AssetID, Mode FROM AssetItem WHERE ID = @1)t " +
            "WHERE AssetItem.AssetID = t.AssetID AND AssetItem.Type = @2 ORDER BY t.Mode Desc;";
            l_returnCode = l_infraDB.Select(ref l_reader, l_query, _assetItemID, CIPRemoteConstants.AssetItemType.PRIMARY);
            if (l_returnCode == ReturnCode.OK && l_reader.Read())
            {
              l_assetID = l_reader.GetInt32(0);
            }
            if (l_reader != null)
            {
              l_reader.Close();
              l_reader = null;
            }

          }

          // Requiring a value above zero rejects the -1 sentinel as well as an ID of 0.
          if (l_assetID > 0)
          {
            // Asset items are looked up with DragDropItemType.NONE, the same element type that
            // GetTotalTransferDurationRunning uses for jobs on asset items. The job's
            // ProgressTCFormat picks the TimeCode format, and ProgressTC is loaded into it as the
            // raw count through SetIRQ.
            IDATargetHistoryJob l_job = GetLastJobForAssetItem(l_assetID, CIPRemoteConstants.DragDropItemType.NONE).ReturnValue;
            TimeCode tc = new TimeCode((byte)l_job.ProgressTCFormat);
            tc.SetIRQ((uint)(long)l_job.ProgressTC.Value);

            l_rc = new ReturnCodeGeneric<TimeCode>(ReturnCode.OK, tc);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        // Closes a reader left open by an exception before the handle is handed back to the
        // factory; cleanup errors are only logged.
        try
        {
          if (l_reader != null)
          {
            l_reader.Close();
            l_reader = null;
          }
          if (l_infraDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_infraDB);
            l_infraDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return l_rc;
    }

    /// <summary>
    /// Returns jobs that are WAITING, RUNNING or PENDING and have not been soft-deleted (Deleted is
    /// 0). An exception leaves NOT_OK with a null list.
    /// </summary>
    public ReturnCodeGeneric<List<IDATargetHistoryJob>> GetRunningJobs()
    {
      ReturnCodeGeneric<List<IDATargetHistoryJob>> l_rc = new ReturnCodeGeneric<List<IDATargetHistoryJob>>(ReturnCode.NOT_OK, null);
      try
      {
        IDAPrivateTargetHistoryJob l_theDAPrivateTargetHistoryJob = FactoryPrivate.Instance.CreateTargetHistoryJob();
        l_rc = ((IDAPrivateDataObject<IDATargetHistoryJob>)l_theDAPrivateTargetHistoryJob).SelectFromDB(
          "SELECT * FROM TargetHistoryJob WHERE (Status=@1 OR Status=@2 OR Status=@3) AND Deleted=@4",
          new object[] { CIPRemoteConstants.TargetJobHistoryStatus.WAITING,
                         CIPRemoteConstants.TargetJobHistoryStatus.RUNNING,
                         CIPRemoteConstants.TargetJobHistoryStatus.PENDING,
                         0 },
          false);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return l_rc;
    }

    public ReturnCodeGeneric<List<IDATargetHistoryJob>> GetExistingJobsOnSameXT(int _assetItemID, int _assetID, UInt32 _lsmSerialNum)
    {
      ReturnCodeGeneric<List<IDATargetHistoryJob>> l_rc = new ReturnCodeGeneric<List<IDATargetHistoryJob>>(ReturnCode.NOT_OK, null);
      try
      {
        string l_query = "SELECT * FROM TargetHistoryJob " +
         "WHERE ElementID=@1 " +
         "AND TargetType=@2 " +
         "AND TransfertType=@3 " +
         "AND DestinationSerialNum=@4 " +
         "AND ( Status IN (@5,@6,@7) )";

        IDAPrivateTargetHistoryJob l_dAPrivateTargetHistoryJob = FactoryPrivate.Instance.CreateTargetHistoryJob();
        l_rc = ((IDAPrivateDataObject<IDATargetHistoryJob>)l_dAPrivateTargetHistoryJob).SelectFromDB(
          l_query,
          new object[] {
            _assetItemID,
            CIPRemoteConstants.XFileBackupType.EXTRACT,
            CIPRemoteConstants.TargetJobHistoryType.XTVIAMPEGFILE,
            _lsmSerialNum,
            CIPRemoteConstants.TargetJobHistoryStatus.WAITING,
            CIPRemoteConstants.TargetJobHistoryStatus.PENDING,
            CIPRemoteConstants.TargetJobHistoryStatus.RUNNING,
            CIPRemoteConstants.TargetJobHistoryStatus.STOP,
            _assetID,
            CIPRemoteConstants.AssetItemType.VERSION,
            CIPRemoteConstants.SQLStatus.PENDING_DELETION
          },
          false);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return l_rc;
    }

    /// <summary>
    /// Reads the UserID column of a single job. The result is NONE_DATABASE_CONNECTED when there is
    /// no connection and NOT_OK after an exception; otherwise it carries the scalar call's code.
    /// </summary>
    public ReturnCodeGeneric<int?> GetUserID(Int32 _targetHistoryJobID)
    {
      string l_query = string.Empty;

      IInfraRemoteDb l_infraDB = null;
      ReturnCodeGeneric<int?> l_rc = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      object l_valueObj = null;

      try
      {
        l_infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserID", m_LogType);

        if (l_infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          l_query = "SELECT UserID FROM TargetHistoryJob WHERE ID=@1";

          l_rc.ReturnCode = l_infraDB.Scalar(ref l_valueObj, l_query, _targetHistoryJobID);
          // The value is set only for a boxed Int32. A missing row, a NULL column or any other
          // type leaves the value null even when the code is OK.
          if (l_rc == ReturnCode.OK && l_valueObj != null && l_valueObj != DBNull.Value && l_valueObj is int)
          {
            l_rc.ReturnValue = (int)l_valueObj;
          }
        }
        else
        {
          l_rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        l_rc.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (l_infraDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_infraDB);
            l_infraDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return l_rc;
    }

    /// <summary>
    /// Counts how many of the given job IDs are still active (WAITING, PENDING or RUNNING) and
    /// either have an XMLUnitID or use one of three transfer types.
    /// </summary>
    public ReturnCodeGeneric<int> GetCancellableJobCountInList(IList<int> _jobIds)
    {
      string l_query;
      IInfraRemoteDb l_infraDB = null;
      ReturnCodeGeneric<int> l_rc;
      try
      {
        l_infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetID", m_LogType);

        // An empty list returns OK with 0 without running any query; the handle is still created
        // above and destroyed in finally.
        if (_jobIds.Count > 0)
        {
          // The IDs are integers joined straight into the SQL text. For example, [4, 9] becomes
          // "ID IN (4, 9)". Status and transfer type are bound as parameters.
          l_query = "SELECT COUNT(0) FROM TargetHistoryJob WHERE (XMLUnitID IS NOT NULL OR TransfertType IN (@4,@5,@6)) "
            + "AND Status IN (@1,@2,@3) AND ID IN (" + string.Join(", ", _jobIds) + ")";
          // Every constant is cast to byte before binding. Status values fill @1 to @3 and the
          // three transfer-type values fill @4 to @6, matching the order of the placeholders.
          l_rc = l_infraDB.Scalar<int>(l_query, (byte)CIPRemoteConstants.TargetJobHistoryStatus.WAITING,
            (byte)CIPRemoteConstants.TargetJobHistoryStatus.PENDING, (byte)CIPRemoteConstants.TargetJobHistoryStatus.RUNNING,
            (byte)CIPRemoteConstants.XFileBackupType.DEMAIN, (byte)CIPRemoteConstants.TargetJobHistoryType.DEMAIN,
            (byte)CIPRemoteConstants.TargetJobHistoryType.EXTRACT);
        }
        else
        {
          l_rc = new ReturnCodeGeneric<int>(ReturnCode.OK, 0);
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // After an exception the result is rebuilt with a 0 value, replacing anything the scalar
        // call returned.
        l_rc = new ReturnCodeGeneric<int>(0);
      }
      finally
      {
        try
        {
          if (l_infraDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_infraDB);
            l_infraDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return l_rc;
    }

    /// <summary>
    /// Returns the ID of one RUNNING or PENDING job for the element, or null if there is none.
    /// Because TOP 1 has no ORDER BY, the server decides which ID comes back when several jobs
    /// match.
    /// </summary>
    public ReturnCodeGeneric<int?> GetIDForRunningOrScheduled(int _elementId, CIPRemoteConstants.DragDropItemType _elementType)
    {
      IInfraRemoteDb l_infraDB = null;

      try
      {
        l_infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetID", m_LogType);

        if (l_infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          string l_query = "SELECT TOP 1 ID FROM TargetHistoryJob WHERE ElementID = @1 AND ElementType = @2 AND Status IN (@3, @4)";
          // Returning from inside try still runs finally, so the handle is destroyed after the
          // scalar query has finished. A missing connection or an exception falls through to the
          // NOT_OK result at the end.
          return l_infraDB.Scalar<int?>(l_query, _elementId, _elementType,
            CIPRemoteConstants.TargetJobHistoryStatus.RUNNING, CIPRemoteConstants.TargetJobHistoryStatus.PENDING);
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
          if (l_infraDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_infraDB);
            l_infraDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Reads the status of the newest job (highest ID) for an element, element type and source
    /// type, converting the stored byte to the status enum through int.
    /// </summary>
    public ReturnCodeGeneric<CIPRemoteConstants.TargetJobHistoryStatus?> GetStatus(
      int _elementID,
      CIPRemoteConstants.DragDropItemType _elementType,
      CIPRemoteConstants.TargetSourceType _sourceType)
    {
      ReturnCodeGeneric<CIPRemoteConstants.TargetJobHistoryStatus?> l_rc
        = new ReturnCodeGeneric<CIPRemoteConstants.TargetJobHistoryStatus?>(ReturnCode.NOT_OK, null);

      IInfraRemoteDb l_infraDB = null;
      try
      {
        l_infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetStatus", m_LogType);

        if (l_infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          string l_query = @"
            SELECT TOP 1 Status
            FROM TargetHistoryJob
            WHERE ElementID=@1
              AND ElementType=@2
              AND SourceType=@3
            ORDER BY ID DESC
          ";
          ReturnCodeGeneric<byte?> l_scalarRC = l_infraDB.Scalar<byte?>(l_query, _elementID, (byte)_elementType, (byte)_sourceType);
          // The result is updated only when the query succeeds and the column is non-null. With no
          // row or a NULL status it stays NOT_OK and null.
          if (l_scalarRC == ReturnCode.OK){
            if (l_scalarRC.ReturnValue.HasValue) {
              l_rc.ReturnCode = l_scalarRC;
              l_rc.ReturnValue = (CIPRemoteConstants.TargetJobHistoryStatus)(int)l_scalarRC.ReturnValue.Value;
            }
          }
        }
        else
        {
          l_rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      finally
      {
        try
        {
          if (l_infraDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_infraDB);
            l_infraDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return l_rc;
    }

    /// <summary>
    /// Moves every RUNNING job on the given destination serial number to STOP, clears ProgressPCT
    /// and stamps EndTime with the server's current time. The LSM ID and camera filters are added
    /// only when they are supplied.
    /// </summary>
    public ReturnCode SetToFinished(UInt32 _lsmSerialNum, short? _lsmID = null, char? _camera = null)
    {
      IInfraRemoteDb l_infraDB = null;
      try
      {
        l_infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetToFinished", m_LogType);

        if (l_infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          StringBuilder l_queryBuilder
            = new StringBuilder(@"
            UPDATE TargetHistoryJob
            SET
              Status = @1,
              ProgressPCT = null,
              EndTime = GetDate()
            WHERE Status = @2
              AND DestinationSerialNum = @3
          ");
          if (_lsmID != null)
          {
            // Each optional clause is appended with its own leading space, so it follows the
            // preceding WHERE condition correctly.
            l_queryBuilder.Append(" AND DestinationLsmID = @4");
          }
          if (_camera != null)
          {
            l_queryBuilder.Append(" AND DestinationCamera = @5");
          }

          // All five values are always bound. When a filter is absent, -1 or a single space fills
          // its slot, but that placeholder does not appear in the SQL. The serial number is cast
          // from uint to int, so in the default unchecked context a value above int.MaxValue comes
          // out negative. The Update return code is passed straight back; a missing connection or
          // an exception gives NOT_OK.
          return l_infraDB.Update(
            l_queryBuilder.ToString(),
            (byte)CIPRemoteConstants.TargetJobHistoryStatus.STOP,
            (byte)CIPRemoteConstants.TargetJobHistoryStatus.RUNNING,
            (int)_lsmSerialNum,
            _lsmID != null ? _lsmID.Value : -1,
            (_camera != null ? _camera.Value : ' ').ToString());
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
          if (l_infraDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_infraDB);
            l_infraDB = null;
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
    /// Get the transfert job info created by the given user for the given element.
    /// </summary>
    public ReturnCodeGeneric<List<IDATargetHistoryJobTransfertInfo>> GetTargetHistoryJobTransfertInfo(int _CurrentAssetItem, int _UserID, CIPRemoteConstants.DragDropItemType _ItemType)
    {
      // Starts as NOT_OK with an empty, non-null list, so callers can enumerate the value even
      // when the connection is missing or the query fails.
      var l_rc = new ReturnCodeGeneric<List<IDATargetHistoryJobTransfertInfo>>(ReturnCode.NOT_OK, new List<IDATargetHistoryJobTransfertInfo>());
      string l_query = string.Empty;
      IInfraRemoteDb l_infraDB = null;
      ReturnCode l_returnCode = ReturnCode.NOT_OK;
      SqlDataReader l_reader = null;

      try
      {
        l_infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastestCreatedClipInfo", m_LogType);

        if (l_infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // The left outer join keeps jobs that have no matching Target row; for those jobs
          // TargetType and TargetName are read as null.
          l_query = "SELECT TargetHistoryJob.ID, Status, ErrorMsg, Target.[Type], Target.[Name], CreationDate, LastUpdate " +
                    "FROM TargetHistoryJob left outer Join Target on TargetID=Target.ID " +
                    "WHERE ElementID=@1 AND UserID=@2 AND TargetHistoryJob.ElementType=@3";
          l_returnCode = l_infraDB.Select(ref l_reader, l_query, _CurrentAssetItem, _UserID, _ItemType);
          if (l_returnCode == ReturnCode.OK)
          {
            // Each row becomes one info object. Status and CreationDate are read without a null
            // check, so a NULL in either throws and lands in the catch below. The other nullable
            // columns map to null, and strings are trimmed.
            while (l_reader.Read())
            {
              var object2Add = FactoryPrivate.Instance.CreateIDATargetHistoryJobTransfertInfo();
              object2Add.TargetHistoryJobID = l_reader.GetInt32(0);
              object2Add.Status = (CIPRemoteConstants.TargetJobHistoryStatus)l_reader.GetByte(1);
              object2Add.ErrorMsg = l_reader.IsDBNull(2) ? null : l_reader.GetString(2).Trim();
              object2Add.TargetType = l_reader.IsDBNull(3) ? (CIPRemoteConstants.XFileBackupType?)null : (CIPRemoteConstants.XFileBackupType)l_reader.GetByte(3);
              object2Add.TargetName = l_reader.IsDBNull(4) ? null : l_reader.GetString(4).Trim();
              object2Add.CreationDate = l_reader.GetDateTime(5);
              object2Add.LastUpdate = l_reader.IsDBNull(6) ? (DateTime?)null : l_reader.GetDateTime(6);
              l_rc.ReturnValue.Add(object2Add);
            }
            // OK is set only after the whole reader has been consumed. With zero rows the result
            // is OK with an empty list.
            l_rc.ReturnCode = ReturnCode.OK;
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // An exception replaces any partly filled list with a new empty one, so callers never
        // receive a partial set of rows.
        l_rc = new ReturnCodeGeneric<List<IDATargetHistoryJobTransfertInfo>>(ReturnCode.NOT_OK, new List<IDATargetHistoryJobTransfertInfo>(0));
      }
      finally
      {
        // The reader and the handle are released in separate try blocks, so a failing Close still
        // lets the handle be destroyed.
        try
        {
          if (l_reader != null)
          {
            l_reader.Close();
            l_reader = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
        try
        {
          if (l_infraDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_infraDB);
            l_infraDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return l_rc;
    }

	/// <summary>
	/// Returns jobs of the given element type that belong to the operation GUID, passing the
	/// SelectFromDB result through unchanged. An exception returns the initial result with a null
	/// list.
	/// </summary>
	public ReturnCodeGeneric<List<IDATargetHistoryJob>> GetTargetHistoryJobListForOperation(string _OperationGuid, CIPRemoteConstants.DragDropItemType _ElementType)
    {
      ReturnCodeGeneric<List<IDATargetHistoryJob>> l_returnObject = new ReturnCodeGeneric<List<IDATargetHistoryJob>>(null);
      IDAPrivateTargetHistoryJob l_targetHistoryJob = null;
      string l_SQLRequest = String.Empty;

      try
      {
        l_SQLRequest = "SELECT * FROM TargetHistoryJob WHERE ElementType = @1 AND OperationID = @2 ";
        l_targetHistoryJob = FactoryPrivate.Instance.CreateTargetHistoryJob();

        ReturnCodeGeneric<List<IDATargetHistoryJob>> l_rc = l_targetHistoryJob.SelectFromDB(l_SQLRequest, new object[] { _ElementType, _OperationGuid }, false);

        l_returnObject = l_rc;
      }
      catch(Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

      return l_returnObject;
    }

    /// <summary>
    /// Sums the whole-second durations of active jobs (WAITING, PENDING or RUNNING) on asset items,
    /// optionally only for one user. Each asset's LimitDuration is decoded as a time code in the
    /// asset item's video format, and the frame part is dropped. For example, two jobs whose limits
    /// decode to 00:01:30 plus some frames add up to 180. The inner join on Target leaves out jobs
    /// whose target row is missing.
    /// </summary>
    public ReturnCodeGeneric<UInt32> GetTotalTransferDurationRunning(Boolean _OnlyForCurrentUser, Int32 _UserID)
    {
      TimeCode l_tc = null;
      ReturnCodeGeneric<UInt32> l_returnCode = new ReturnCodeGeneric<UInt32>(ReturnCode.NOT_OK, 0);
      UInt32 l_Secs = 0;
      UInt32 l_irq;
      Byte l_format;
      string l_query = string.Empty;
      IInfraRemoteDb l_infraDB = null;
      ReturnCode l_rc = ReturnCode.NOT_OK;
      SqlDataReader l_reader = null;

      try
      {
        l_infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTotalTransferDurationRunning", m_LogType);
        if (l_infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          l_query = "SELECT Asset.LimitDuration, AssetItem.VideoFormat FROM Asset,AssetItem,TargetHistoryJob,Target " +
                    "WHERE TargetHistoryJob.Status IN (@1,@2,@3) AND AssetItem.ID = TargetHistoryJob.ElementID " +
                    "AND Asset.ID=AssetItem.AssetID AND Target.ID = TargetHistoryJob.TargetID AND TargetHistoryJob.ElementType=@4";
          if (_OnlyForCurrentUser)
          {
            // @5 is appended only for the per-user case, but _UserID is bound either way; without
            // the clause the value is unused.
            l_query += " AND TargetHistoryJob.UserID = @5";
          }

          if ( l_infraDB.Select(ref l_reader, l_query, CIPRemoteConstants.TargetJobHistoryStatus.WAITING,
                                                      CIPRemoteConstants.TargetJobHistoryStatus.PENDING,
                                                      CIPRemoteConstants.TargetJobHistoryStatus.RUNNING,
                                                      CIPRemoteConstants.DragDropItemType.NONE,
                                                      _UserID) == ReturnCode.OK)
          {
            // A single TimeCode instance is reused for every row, so each row must set its own
            // format and count before the fields are read.
            l_tc = new TimeCode();
            while (l_reader.Read())
            {
              // Rows with a NULL LimitDuration or VideoFormat add nothing to the total.
              if (!l_reader.IsDBNull(0) && !l_reader.IsDBNull(1))
              {
                l_irq = (UInt32)l_reader.GetInt32(0);
                l_format = l_reader.GetByte(1);
                // The row's video format is set before its count, so the count is applied under
                // that row's format.
                l_tc.SetVideoFormat(l_format);
                l_tc.SetIRQ(l_irq);
                // Frames are discarded: 01:02:03 plus frames adds 1*3600 + 2*60 + 3 = 3723
                // seconds.
                l_Secs += (UInt32)(l_tc.Hour * 3600 + l_tc.Minute * 60 + l_tc.Second);
              }
            }
            l_returnCode.ReturnValue = l_Secs;
            l_returnCode.ReturnCode = ReturnCode.OK;
            if (l_reader != null)
            {
              l_reader.Close();
              l_reader = null;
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
          if (l_reader != null)
          {
            l_reader.Close();
            l_reader = null;
          }
          if (l_infraDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_infraDB);
            l_infraDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return l_returnCode;
    }

    /// <summary>
    /// Soft-deletes finished history by setting Deleted to 1 on jobs in FINISHED, ERROR, STOP, NONE
    /// or WAITING, optionally for one user only. RUNNING and PENDING jobs are left untouched.
    /// </summary>
    public ReturnCode DeleteHistory(Boolean _OnlyForCurrentUser, Int32 _UserID)
    {
      ReturnCode l_returnCode = ReturnCode.NOT_OK;
      string l_query = string.Empty;
      IInfraRemoteDb l_infraDB = null;
      ReturnCode l_rc = ReturnCode.NOT_OK;
      SqlDataReader l_reader = null;

      try
      {
        l_infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteHistory", m_LogType);
        if (l_infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          //Mark the record as to be deleted.
          l_query = "UPDATE TargetHistoryJob SET Deleted=1 WHERE STATUS IN (@1,@2,@3,@4,@5) ";
          if (_OnlyForCurrentUser)
          {
            l_query += " AND UserID=@6 ";
          }
          // The UPDATE is executed through the handle's Delete call. If it fails, an error naming
          // the user, or all users, is logged and the result stays NOT_OK.
          if (l_infraDB.Delete(l_query, CIPRemoteConstants.TargetJobHistoryStatus.FINISHED,
                                        CIPRemoteConstants.TargetJobHistoryStatus.ERROR,
                                        CIPRemoteConstants.TargetJobHistoryStatus.STOP,
                                        CIPRemoteConstants.TargetJobHistoryStatus.NONE,
                                        CIPRemoteConstants.TargetJobHistoryStatus.WAITING,
                                        _UserID) != ReturnCode.OK)
          {
            if (_OnlyForCurrentUser)
            {
              InfraStaticPublic.Instance.Log.AddError(m_LogType, "Unable to delete old target job history for user:" + _UserID.ToString());
            }
            else
            {
              InfraStaticPublic.Instance.Log.AddError(m_LogType, "Unable to delete old target job history for every user");
            }
          }
          else
          {
            l_returnCode = ReturnCode.OK;
          }

          if (l_reader != null)
          {
            l_reader.Close();
            l_reader = null;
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
          if (l_reader != null)
          {
            l_reader.Close();
            l_reader = null;
          }
          if (l_infraDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_infraDB);
            l_infraDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }

      }

      return l_returnCode;
    }

    /// <summary>
    /// Physically removes rows without looking at their status: every row in the table when
    /// _OnlyForCurrentUser is false, otherwise only the rows with that UserID.
    /// </summary>
    public ReturnCode DeleteAll(Boolean _OnlyForCurrentUser, int _userID)
    {
      string l_query = string.Empty;
      IInfraRemoteDb l_infraDB = null;
      ReturnCode l_returnCode = ReturnCode.NOT_OK;
      SqlDataReader l_reader = null;

      try
      {
        l_infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteAll", m_LogType);
        if (l_infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED )
        {
          l_query = "DELETE FROM TargetHistoryJob ";
          if (_OnlyForCurrentUser)
          {
            l_query += "WHERE UserID=@1";
          }
          // _userID is bound in both cases; without the WHERE clause the statement has no
          // placeholder to use it.
          if (l_infraDB.Delete(l_query, _userID) != ReturnCode.OK)
          {
            if (_OnlyForCurrentUser)
            {
              InfraStaticPublic.Instance.Log.AddError(m_LogType, "Unable to delete old target job history for user:" + _userID.ToString());
            }
            else
            {
              InfraStaticPublic.Instance.Log.AddError(m_LogType, "Unable to delete old target job history for every user");
            }
          }
          else
          {
            l_returnCode = ReturnCode.OK;
          }

          if (l_reader != null)
          {
            l_reader.Close();
            l_reader = null;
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
          if (l_reader != null)
          {
            l_reader.Close();
            l_reader = null;
          }
          if (l_infraDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_infraDB);
            l_infraDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return l_returnCode;
    }

    /// <summary>
    /// Soft-deletes the listed job IDs, optionally only those owned by one user. Unless
    /// _forceDeleteNotFinished is set, only jobs in FINISHED, ERROR, STOP or NONE are marked, so
    /// active jobs survive.
    /// </summary>
    public ReturnCode DeleteSelected(Boolean _OnlyForCurrentUser, List<int> _jobIDs, int _userID, Boolean _forceDeleteNotFinished)
    {
      string l_query = string.Empty;
      IInfraRemoteDb l_infraDB = null;
      ReturnCode l_returnCode = ReturnCode.NOT_OK;
      SqlDataReader l_reader = null;

      try
      {
        l_infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteSelected", m_LogType);
        if (l_infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          //Mark the record as to be deleted.
          StringBuilder updateQuery;
          // The "(0 = 1" seed lets every ID be appended as " OR ID = n" and makes an empty ID list
          // match no rows. For example, [3, 8] without force gives "STATUS IN (@1,@2,@3,@4) AND (0
          // = 1 OR ID = 3 OR ID = 8) ".
          if (_forceDeleteNotFinished) {
            updateQuery = new StringBuilder("UPDATE TargetHistoryJob SET Deleted=1 WHERE (0 = 1");
          } else {
            updateQuery = new StringBuilder("UPDATE TargetHistoryJob SET Deleted=1 WHERE STATUS IN (@1,@2,@3,@4) AND (0 = 1");
          }

          foreach (int id in _jobIDs)
          {
            updateQuery.AppendFormat(" OR ID = {0}", id);
          }
          updateQuery.Append(") ");
          if (_OnlyForCurrentUser)
          {
            // The user filter comes after the closing parenthesis, so it applies to the whole OR
            // group.
            updateQuery.Append("AND UserID=@5");
          }

          // The four status values and _userID are always bound, filling @1 to @5 in order. In the
          // forced form the status values have no placeholder and are unused.
          var rc = l_infraDB.Update(updateQuery.ToString(), CIPRemoteConstants.TargetJobHistoryStatus.FINISHED,
                                  CIPRemoteConstants.TargetJobHistoryStatus.ERROR,
                                  CIPRemoteConstants.TargetJobHistoryStatus.STOP,
                                  CIPRemoteConstants.TargetJobHistoryStatus.NONE,
                                  _userID);
          if (rc != ReturnCode.OK)
          {
            if (_OnlyForCurrentUser)
            {
              InfraStaticPublic.Instance.Log.AddError(m_LogType, "Unable to delete old target job history for user:" + _userID);
            }
            else
            {
              InfraStaticPublic.Instance.Log.AddError(m_LogType, "Unable to delete old target job history for every user");
            }
          }
          else
          {
            l_returnCode = ReturnCode.OK;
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
          if (l_reader != null)
          {
            l_reader.Close();
            l_reader = null;
          }
          if (l_infraDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_infraDB);
            l_infraDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return l_returnCode;
    }

    /// <summary>
    /// Delete theses targethistory permanently
    /// </summary>
    public ReturnCode PhysicalyDelete(List<int> _primaryKeys)
    {
      // A null list returns NOT_OK, and an empty list returns OK without opening a handle.
      // Otherwise a single DELETE removes every listed ID. For example, [5, 6] gives "DELETE
      // TargetHistoryJob WHERE id in(5,6)".
      try
      {
        if (_primaryKeys != null)
        {
          if (_primaryKeys.Count == 0)
          {
            return ReturnCode.OK;
          }
          // Unlike the other methods, this handle is released by the using block's Dispose and not
          // by the factory's Destroy. It is not checked for CONNECTED before the delete runs.
          using (IInfraRemoteDb l_infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PhysicalyDelete", m_LogType))
          {
            var whereClause = string.Format("DELETE TargetHistoryJob WHERE id in({0})", string.Join(",", (from x in _primaryKeys select x.ToString()).ToArray()));
            return l_infraDB.Delete(whereClause);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    /// Returns the jobs of the user held by the user manager whose OperationId matches the given
    /// value with SQL LIKE, so wildcards in _operationId are applied by the server. A null user
    /// manager throws inside try and is logged, leaving the null result.
    /// </summary>
    public ReturnCodeGeneric<List<IDATargetHistoryJob>> GetByOperationId(String _operationId, DAUserManager.IDAUserManager _userManager)
    {
      var l_rc = new ReturnCodeGeneric<List<IDATargetHistoryJob>>(null);
      IDAPrivateTargetHistoryJob l_based = null;
      l_based = DataAccess.DAFactory.Instance.CreateIDATargetHistoryJob("GetByOperationId") as IDAPrivateTargetHistoryJob;
      if (l_based != null)
      {
        try
        {
          StringBuilder l_sb = new StringBuilder("SELECT TargetHistoryJob.* FROM TargetHistoryJob WHERE UserId = @1 AND OperationId LIKE @2");
          ReturnCodeGeneric<List<IDATargetHistoryJob>> rc = l_based.SelectFromDB(l_sb.ToString(), new object[]{
                _userManager.UserID,_operationId}, false);
          // The result is tested through its boolean conversion. On failure only the code is
          // copied and the value stays null.
          if (rc)
          {
            l_rc = new ReturnCodeGeneric<List<IDATargetHistoryJob>>(ReturnCode.OK, rc.ReturnValue);
          }
          else
          {
            l_rc.ReturnCode = rc;
          }

          // The object is destroyed and cleared on the normal path, so the finally block destroys
          // it only when an exception skipped this step.
          DataAccess.DAFactory.Instance.Destroy(l_based);
          l_based = null;
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
        finally
        {
          if (l_based != null)
          {
            DataAccess.DAFactory.Instance.Destroy(l_based);
            l_based = null;
          }
        }
      }
      return l_rc;
    }

    /// <summary>
    /// Returns the non-deleted jobs of the user manager's user, optionally only those that are
    /// WAITING, RUNNING or PENDING. A null user manager returns the initial null result without
    /// querying.
    /// </summary>
    public ReturnCodeGeneric<List<IDATargetHistoryJob>> GetCurrentJobs(DAUserManager.IDAUserManager _userManager, bool _onlyCurrentTransfersOn)
    {
      var l_rc = new ReturnCodeGeneric<List<IDATargetHistoryJob>>(null);
      if (_userManager != null)
      {
        IDAPrivateTargetHistoryJob l_based = null;

        l_based = DataAccess.DAFactory.Instance.CreateIDATargetHistoryJob("GetCurrentJobs") as IDAPrivateTargetHistoryJob;
        if (l_based != null)
        {
          try
          {
            // The parameter list is built alongside the SQL: UserID fills @1, and the three
            // statuses are added only when their placeholders @2 to @4 are appended.
            var l_query = new List<object> { _userManager.UserID };
            StringBuilder l_sb = new StringBuilder("SELECT TargetHistoryJob.* FROM TargetHistoryJob WHERE UserId = @1 AND deleted=0");
            if (_onlyCurrentTransfersOn)
            {
              l_sb.Append("AND (Status=@2 OR Status=@3 OR Status=@4)");
              l_query.Add( CIPRemoteConstants.TargetJobHistoryStatus.WAITING);
              l_query.Add( CIPRemoteConstants.TargetJobHistoryStatus.RUNNING);
              l_query.Add( CIPRemoteConstants.TargetJobHistoryStatus.PENDING);
            }

            ReturnCodeGeneric<List<IDATargetHistoryJob>> rc = l_based.SelectFromDB(l_sb.ToString(), l_query.ToArray(), false);
            if (rc)
            {
              l_rc = new ReturnCodeGeneric<List<IDATargetHistoryJob>>(ReturnCode.OK, rc.ReturnValue);
            }
            else
            {
              l_rc.ReturnCode = rc;
            }

            DataAccess.DAFactory.Instance.Destroy(l_based);
            l_based = null;
          }
          catch (Exception ex)
          {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
          }
          finally
          {
            if (l_based != null)
            {
              DataAccess.DAFactory.Instance.Destroy(l_based);
              l_based = null;
            }
          }
        }
      }

      return l_rc;
    }

	/// <summary>
	/// Loads one job by its primary key and returns the first row of the select when the select
	/// succeeds. A failure code is copied into the result, and the data object is destroyed in
	/// finally on every path.
	/// </summary>
	public ReturnCodeGeneric<IDATargetHistoryJob> Get(int _id)
	{
	  var l_rc = new ReturnCodeGeneric<IDATargetHistoryJob>(null);
	  IDAPrivateTargetHistoryJob l_based =null;

	  try
	  {
		l_based = DataAccess.DAFactory.Instance.CreateIDATargetHistoryJob("Get") as IDAPrivateTargetHistoryJob;
		const string l_query = "SELECT * FROM TargetHistoryJob WHERE TargetHistoryJob.id = @1";
		var result = l_based.SelectFromDB(l_query,new object[]{_id},false);
		if(result)
		{
		  return new ReturnCodeGeneric<IDATargetHistoryJob>(ReturnCode.OK, result.ReturnValue[0]);
		}
		else
		{
		  l_rc.ReturnCode = result;
		}
	  }
	  catch (Exception ex)
	  {
		InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
	  }
	  finally
	  {
		if (l_based != null)
		{
		  DataAccess.DAFactory.Instance.Destroy(l_based);
		}
		l_based = null;
	  }
	  return l_rc;
	}

    #endregion
  }
}
