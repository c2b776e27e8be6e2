/*
 * Data-access routines for timeline rows in the remote database: cascading deletes, marking rows
 * unavailable, updating timeline fields, and lookups by ID, asset item or Guid. Each method opens
 * its own connection from InfraFactoryDataAccess, runs one or more parameterised statements with
 * @n placeholders bound positionally, and always hands the connection back to the factory's
 * Destroy in a finally block. Deletes and status updates walk the same hierarchy: TimeLineAccess
 * and TimeLineElem rows, then TimeLineTrack rows, then the TimeLine row, with TimeLineTag rows
 * handled last. Failures are logged through InfraStaticPublic and reported as a ReturnCode instead
 * of being thrown, except in GetCheckClipInTimeline.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  using System.Data.SqlClient;

  internal partial class TimelineStatic : IDATimelineStatic
  {
    #region Overriden DataAccess Methods 

    /// <summary>
    /// Removes every timeline of one LSM serial number whose SQLStatus is UNAVAILABLE, together
    /// with its access rows, elements and tracks. It returns OK only when all four deletes report
    /// OK. At the first failing step it logs and returns NOT_OK, and the later steps do not run.
    /// </summary>
    public ReturnCode DeleteAllUnavailable(uint _serialNum)
    {
      IInfraRemoteDb db = null;
      try
      {
        db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNumberOfTracks", m_LogType);
        // Access and element rows are found through subqueries on TimeLine, so they must be
        // deleted while the parent TimeLine rows still exist. Otherwise the subqueries would match
        // nothing.
        string req = "Delete from TimeLineAccess where  TimeLineID IN (Select ID From TimeLine where TimeLine.LsmSerialNum = @1 AND TimeLine.SQLStatus = @2)";

        // The serial number is bound as int, which is how it is read back elsewhere. A uint above
        // int.MaxValue becomes negative under the default unchecked cast, for example 3000000000
        // becomes -1294967296.
        if (db.Delete(req, (int)_serialNum, CIPRemoteConstants.SQLStatus.UNAVAILABLE) != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteTimeline - Error while deleting TimeLineAccess lsmserialnum:" + _serialNum);
          return ReturnCode.NOT_OK;
        }

        // Elements link to a timeline only through their track, so the subquery joins
        // TimeLineTrack to TimeLine. This is why elements have to go before tracks.
        req = "Delete from TimeLineElem where TrackID IN (Select TimeLineTrack.ID from TimeLineTrack, TimeLine where TimeLineTrack.TimeLineID = TimeLine.ID AND TimeLine.LsmSerialNum = @1 AND TimeLine.SQLStatus = @2)";
        if (db.Delete(req, (int)_serialNum, CIPRemoteConstants.SQLStatus.UNAVAILABLE) != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteTimeline - Error while deleting TLElem lsmserialnum:" + _serialNum);
          return ReturnCode.NOT_OK;
        }

        req = "Delete from TimeLineTrack where TimeLineID IN (Select ID from TimeLine where TimeLine.LsmSerialNum = @1 AND TimeLine.SQLStatus = @2)";
        if (db.Delete(req, (int)_serialNum, CIPRemoteConstants.SQLStatus.UNAVAILABLE) != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteTimeline - Error while deleting TLTracks lsmserialnum:" + _serialNum);
          return ReturnCode.NOT_OK;
        }

        // The parent rows go last, once nothing selected above still refers to them.
        req = "Delete from Timeline where TimeLine.LsmSerialNum = @1 AND TimeLine.SQLStatus = @2";
        if (db.Delete(req, (int)_serialNum, CIPRemoteConstants.SQLStatus.UNAVAILABLE) != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteTimeline - Error while deleting lsmserialnum:" + _serialNum);
          return ReturnCode.NOT_OK;
        }

        return ReturnCode.OK;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        return ReturnCode.NOT_OK;
      }
      finally
      {
        // Cleanup has its own try, so an error while destroying the connection is only logged and
        // does not replace the result already returned.
        try
        {
          if (db != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(db);
            db = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
    }

    /// <summary>
    /// Deletes one timeline and everything under it. Access rows are matched by the database row ID
    /// _id, while elements, tracks and the timeline are matched by LSM timeline number plus serial
    /// number, so the caller must pass values that name the same timeline. It returns NOT_OK if the
    /// connection is not CONNECTED, if any step fails, or if an exception is thrown.
    /// </summary>
    public ReturnCode Delete(ushort _timelineNum, uint _serialNum, int _id)
    {
      IInfraRemoteDb db = null;
      try
      {
        db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Delete", m_LogType);
        // When the connection is not CONNECTED, this block is skipped and control falls through to
        // the NOT_OK at the end of the method.
        if (db.Status == InfraEnumStatus.CONNECTED)
        {
          string req = "Delete from TimeLineAccess where TimeLineID = @1";
          if (db.Delete(req, _id) != ReturnCode.OK)
          {
            InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteTimeline - Error while deleting TimeLineAccess TLnum:" + _timelineNum + " lsmserialnum:" + _serialNum);
            return ReturnCode.NOT_OK;
          }
          // The timeline number and serial number are bound to @1 and @2 here, in the same order
          // as in the next two statements.
          req = "Delete from TimeLineElem where TrackID IN (Select TimeLineTrack.ID from TimeLineTrack, TimeLine where TimeLineTrack.TimeLineID = TimeLine.ID AND TimeLine.LsmTimeLineNum = @1 AND TimeLine.LsmSerialNum = @2)";
          if (db.Delete(req, _timelineNum, (int)_serialNum) != ReturnCode.OK)
          {
            InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteTimeline - Error while deleting TLElem TLnum:" + _timelineNum + " lsmserialnum:" + _serialNum);
            return ReturnCode.NOT_OK;
          }
          req = "Delete from TimeLineTrack where TimeLineID IN (Select ID from TimeLine where TimeLine.LsmTimeLineNum = @1 AND TimeLine.LsmSerialNum = @2)";
          if (db.Delete(req, _timelineNum, (int)_serialNum) != ReturnCode.OK)
          {
            InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteTimeline - Error while deleting TLTracks TLnum:" + _timelineNum + " lsmserialnum:" + _serialNum);
            return ReturnCode.NOT_OK;
          }
          req = "Delete from Timeline where LsmTimeLineNum = @1 and LsmSerialNum = @2";
          if (db.Delete(req, _timelineNum, (int)_serialNum) != ReturnCode.OK)
          {
            InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteTimeline - Error while deleting TL num:" + _timelineNum + " lsmserialnum:" + _serialNum);
            return ReturnCode.NOT_OK;
          }
          // Tags are removed through TimelineTagStatic after the rows are gone. Its return value
          // is ignored, so the method reports OK even if removing the tags fails.
          DAStatic.Instance.TimelineTagStatic.Delete(_timelineNum, _serialNum);
          return ReturnCode.OK;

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
          if (db != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(db);
            db = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      // Reached after a caught exception or when the connection was not CONNECTED.
      return ReturnCode.NOT_OK;

    }

    /// <summary>
    /// Marks elements, tracks and timelines of one LSM as UNAVAILABLE instead of deleting them,
    /// then deletes their tags. A _timeLineNum of -1 means every timeline of the serial number. Any
    /// other value limits all four statements to that one timeline. The rows marked here are the
    /// ones DeleteAllUnavailable later removes.
    /// </summary>
    public ReturnCode SetToUnavailable(uint _serialNumLsm, int _timeLineNum)
    {
      IInfraRemoteDb db = null;
      try
      {
        db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNumberOfTracks", m_LogType);

        //TimeLineElem
        string req = "Update TimeLineElem set SQLStatus = @1 where TrackID IN (Select TimeLineTrack.ID from TimeLineTrack,TimeLine where TimeLineTrack.TimeLineID = TimeLine.ID and TimeLine.LsmSerialNum = @2";
        // For example, with _timeLineNum = 3 the subquery gains "and TimeLine.LsmTimeLineNum =
        // @3". With -1 the filter is left out and the whole LSM is affected.
        if (_timeLineNum != -1)
        {
          req += " and TimeLine.LsmTimeLineNum = @3";
        }
        req += ")";


        // All three values are always passed. When the timeline filter is absent, @3 is bound but
        // not referenced in the SQL.
        if (db.Update(req, CIPRemoteConstants.SQLStatus.UNAVAILABLE, (int)_serialNumLsm, _timeLineNum) != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetAllTimelinesOfAnLsmToUnavailable - error in update");
          return ReturnCode.NOT_OK;
        }

        //TimeLineTrack
        req = "Update TimeLineTrack set SQLStatus = @1 where TimeLineID IN (Select ID from TimeLine where LsmSerialNum = @2";
        if (_timeLineNum != -1)
        {
          req += " and TimeLine.LsmTimeLineNum = @3";
        }
        req += ")";
        if (db.Update(req, CIPRemoteConstants.SQLStatus.UNAVAILABLE, (int)_serialNumLsm, _timeLineNum) != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetAllTimelinesOfAnLsmToUnavailable - error in update");
          return ReturnCode.NOT_OK;
        }
        //TimeLine
        req = "Update TimeLine set SQLStatus = @1 where LsmSerialNum = @2 ";
        // Unlike the two subqueries above, this statement needs no closing parenthesis, so only
        // the filter is appended.
        if (_timeLineNum != -1)
        {
          req += " and TimeLine.LsmTimeLineNum = @3";
        }
        if (db.Update(req, CIPRemoteConstants.SQLStatus.UNAVAILABLE, (int)_serialNumLsm, _timeLineNum) != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetAllTimelinesOfAnLsmToUnavailable - error in update");
          return ReturnCode.NOT_OK;
        }

        req = "Delete from TimeLineTag where SerialNum = @1 ";
        // Tags are deleted outright rather than marked. In this statement the timeline number is
        // bound to @2, not @3.
        if (_timeLineNum != -1)
        {
          req += " and TimeLineNum = @2";
        }
        // The serial number is bound first here, matching @1 in the TimeLineTag statement.
        if (db.Delete(req, (int)_serialNumLsm, _timeLineNum) != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetAllTimelinesOfAnLsmToUnavailable - error in remove tags");
          return ReturnCode.NOT_OK;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        return ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (db != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(db);
            db = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      // Reached only when all four statements succeeded, because every failure path returns NOT_OK
      // earlier.
      return ReturnCode.OK;
    }

    #endregion Overriden DataAccess Methods 

    #region Specific Methods 

    /// <summary>
    /// Overwrites the editable fields of the timeline identified by LSM serial number and LSM
    /// timeline number. The Name column is changed only when _updateName is true. It returns the
    /// result of the update, or NOT_OK when the connection is not CONNECTED or an exception is
    /// thrown.
    /// </summary>
    public ReturnCode UpdateTimeline(DateTime _lastUpdateDate, byte _readOnly, ulong _initialTC, string _varID, byte _audioConfiguration, ushort _numberOfTracks, byte _defaultEffect, ushort _defaultEffectDuration, uint _effectiveDuration, uint _lsmSerialNum, ushort _lsmTimeLineNum, bool _updateName, string _name)
    {
      IInfraRemoteDb db = null;
      try
      {
        db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateTimeline", m_LogType);
        if (db.Status == InfraEnumStatus.CONNECTED)
        {
          string query = "UPDATE TimeLine SET ";

          // When _updateName is false, @1 is left out of the SQL, but _name is still passed as the
          // first argument. This keeps @2 to @12 lined up with the arguments that follow.
          if (_updateName)
          {
            query += "Name=@1, ";
          }
          query += @"
              LastUpdateDate=@2,
              ReadOnly=@3,
              InitialTC=@4,
              VarID=@5,
              AudioConfiguration=@6,
              NumberOfTracks=@7, 
              DefaultEffect= @8,
              DefaultEffectDuration=@9,
              EffectiveDuration=@10
            WHERE LsmSerialNum = @11
            AND LsmTimeLineNum=@12
          ";

          // Arguments are positional: _name fills @1, _lastUpdateDate fills @2, and so on, up to
          // _lsmTimeLineNum in @12.
          return db.Update(query, _name, _lastUpdateDate, _readOnly, _initialTC, _varID, _audioConfiguration, _numberOfTracks, _defaultEffect, _defaultEffectDuration, _effectiveDuration, (int)_lsmSerialNum, _lsmTimeLineNum);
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
          if (db != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(db);
            db = null;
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
    /// Returns the LSM serial number of the timeline with database ID _TLID, read as a nullable
    /// int. The result starts as NOT_OK with a null value and is replaced by whatever Scalar
    /// returns. If the database is not connected, the code is set to NONE_DATABASE_CONNECTED.
    /// </summary>
    public ReturnCodeGeneric<int?> GetLsmSerialNum(int _TLID)
    {
      ReturnCodeGeneric<int?> result = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb db = null;
      try
      {
        db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstIdByPlayListIdLsmSerialNum", m_LogType);
        if (db.Status == InfraEnumStatus.CONNECTED)
        {
          string query = "SELECT TOP 1 LsmSerialNum FROM TimeLine WHERE ID = @1";
          // Scalar supplies both the return code and the value, so whether a missing row or a NULL
          // column counts as success depends on Scalar.
          result = db.Scalar<int?>(query, _TLID);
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
        try
        {
          if (db != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(db);
            db = null;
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
    /// Reads the serial number and timeline number of the timeline with database ID _TLID. OK is
    /// set only when the select succeeds and returns a row. With no row, or with a connection that
    /// is not CONNECTED, the result stays NOT_OK with a null value.
    /// </summary>
    public ReturnCodeGeneric<IDALsmSerialNumLsmTimeLineNum> GetLsmSerialNumLsmTimeLineNum(int _TLID)
    {
      ReturnCodeGeneric<IDALsmSerialNumLsmTimeLineNum> result = new ReturnCodeGeneric<IDALsmSerialNumLsmTimeLineNum>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb db = null;
      SqlDataReader sqlDataReader = null;
      try
      {
        db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLsmSerialNumLsmTimeLineNum", m_LogType);
        if (db.Status == InfraEnumStatus.CONNECTED)
        {
          string query = "SELECT LsmSerialNum, LsmTimeLineNum FROM TimeLine WHERE ID = @1";
          ReturnCode ret = db.Select(ref sqlDataReader, query, _TLID);
          // Only the first row is read, since ID identifies a single timeline.
          if (ret == ReturnCode.OK && sqlDataReader.Read())
          {
            IDALsmSerialNumLsmTimeLineNum data = FactoryPrivate.Instance.CreateIDALsmSerialNumLsmTimeLineNum();

            if (!sqlDataReader.IsDBNull(0))
            {
              // The column is stored as int, so the cast undoes the cast made when writing. For
              // example, -1294967296 is read back as 3000000000. A NULL column leaves the property
              // at whatever the factory object holds by default.
              data.LsmSerialNum = (uint)sqlDataReader.GetInt32(0);
            }
            if (!sqlDataReader.IsDBNull(1))
            {
              // The timeline number is read as a 16-bit value, so the column must be smallint or
              // GetInt16 throws.
              data.LsmTimeLineNum = sqlDataReader.GetInt16(1);
            }
            result.ReturnValue = data;
            result.ReturnCode = ReturnCode.OK;
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        result = new ReturnCodeGeneric<IDALsmSerialNumLsmTimeLineNum>(ReturnCode.NOT_OK, null);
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
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }

        try
        {
          if (db != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(db);
            db = null;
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
    /// Finds a timeline that uses the asset item _assetItemID. Element, track, timeline and asset
    /// item must all have status 1, and the item type must be 1. This method has no catch, so
    /// exceptions reach the caller after the finally block has closed the reader and destroyed the
    /// connection.
    /// </summary>
    public ReturnCodeGeneric<IDACheckClipInTimelineInfo> GetCheckClipInTimeline(int _assetItemID)
    {
      ReturnCodeGeneric<IDACheckClipInTimelineInfo> result = new ReturnCodeGeneric<IDACheckClipInTimelineInfo>(ReturnCode.NOT_OK, null);
      IInfraRemoteDb db = null;
      SqlDataReader sqlDataReader = null;
      try
      {
        db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCheckClipInTimeline", m_LogType);
        if (db.Status == InfraEnumStatus.CONNECTED)
        {
          // Elements are matched to the asset item through ClipLouthID, and the timeline's LSM
          // serial number is matched to the storage's SerialNumber. GROUP BY collapses the many
          // element rows of one timeline into a single row.
          string query = @"SELECT 
            TimeLine.ID as TimelineID,
            TimeLine.Name as TimelineName, 
            TimeLine.LsmTimeLineNum as TimeLineLsmTimeLineNum, 
            Storage.Name as StorageName, 
            AssetItem.Name as AssetItemName, 
            AssetItem.DisplayLsmKey as AssetItemDisplayLsmKey,
            Asset.VirtualDisplayLsmKey as AssetVirtualDisplayLsmKey, 
            Storage.NumUser as StorageNumUser
            
            FROM TimeLine 
            INNER JOIN TimeLineTrack ON TimeLine.ID = TimeLineTrack.TimeLineID 
            INNER JOIN 
              AssetItem INNER JOIN TimeLineElem ON AssetItem.ClipLouthID = TimeLineElem.ClipLouthID 
              ON TimeLineTrack.ID = TimeLineElem.TrackID 
            INNER JOIN 
              Storage ON TimeLine.LsmSerialNum = Storage.SerialNumber 
            INNER JOIN Asset ON AssetItem.AssetID = Asset.ID
            WHERE
              (TimeLineElem.SQLStatus = @1) 
              AND 
              (TimeLineTrack.SQLStatus = @1) 
              AND 
              (TimeLine.SQLStatus = @1) 
              AND 
              (AssetItem.ID = @2) 
              AND 
              (AssetItem.Type = @3) 
              AND 
              (AssetItem.Status = @1) 
            GROUP BY 
              TimeLine.ID, TimeLine.Name, TimeLine.LsmTimeLineNum, Storage.Name, 
              AssetItem.Name, AssetItem.DisplayLsmKey, Asset.VirtualDisplayLsmKey, Storage.NumUser";

          // @1 is bound to 1 and is reused for the four status checks, @2 is the asset item ID,
          // and @3 is a byte 1 for the item type.
          result.ReturnCode = db.Select(ref sqlDataReader, query, 1, _assetItemID, (byte)1);

          // Only the first grouped row becomes the result. When several timelines use the clip,
          // the rest are not read. When none do, the code stays as returned by Select and the
          // value stays null.
          if (result == ReturnCode.OK && sqlDataReader.Read())
          {
            result.ReturnValue = (FactoryPrivate.Instance.CreateIDACheckClipInTimelineInfo(sqlDataReader));
          }
        }
        else
        {
          result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; 
        } 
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
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }

        try
        {
          if (db != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(db);
            db = null;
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
    /// Looks up a timeline by its Guid through a private timeline object that runs the select and
    /// builds the results. The object is always released in finally.
    /// </summary>
    public ReturnCodeGeneric<IDATimeline> GetTimelineByGuid(Guid _guid)
    {
      IDAPrivateTimeline dAtl = FactoryPrivate.Instance.CreateIDAPrivateTimeline();
      ReturnCodeGeneric<IDATimeline> result = new ReturnCodeGeneric<IDATimeline>(ReturnCode.NOT_OK, null);     

      try
      {
        string BaseRequest = "SELECT * FROM Timeline WHERE Guid=@1";

        // The last argument of SelectFromDB is passed as false here.
        ReturnCodeGeneric<List<IDATimeline>> returnCode = dAtl.SelectFromDB(BaseRequest, new object[] { (Guid)_guid }, false);

        // The code comes from the select even when it finds zero or several rows. In those cases
        // ReturnValue stays null, so a caller should check both the code and the value.
        result.ReturnCode = (ReturnCode)returnCode;

        //Any exception met will already be loggued..
        if (returnCode && returnCode.ReturnValue.Count == 1)
        {
          result.ReturnValue = (IDATimeline)returnCode.ReturnValue[0];
        }
      }
      catch (Exception e)
      {
        result.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        FactoryPrivate.Instance.Destroy(dAtl);        
      }

      return result;
    }

    /// <summary>
    /// Returns ID, Name, VarID and Description for timelines, filtered by any mix of database ID,
    /// LSM serial number and LSM timeline number. A null argument drops its filter, and passing no
    /// arguments returns every timeline.
    /// </summary>
    public ReturnCodeGeneric<List<IDAAutoCompleteTimeline>> GetAutoCompleteValues(int? _id = null, uint? _serialNum = null, short? _lsmNum = null)
    {
      IInfraRemoteDb db = null;
      ReturnCodeGeneric<List<IDAAutoCompleteTimeline>> result = new ReturnCodeGeneric<List<IDAAutoCompleteTimeline>>(null);
      SqlDataReader dr = null;
      try
      {
        db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAutoCompleteValues", m_LogType);
        if (db.Status == InfraEnumStatus.CONNECTED)
        {
          // "WHERE 1=1" lets each optional filter be added with a leading AND, whichever of them
          // are present.
          string query = "SELECT ID, Name, VarID, Description FROM TimeLine WHERE 1=1";

          if (_id != null)
          {
            query += " AND ID = @1";
          }
          if (_serialNum != null)
          {
            query += " AND LsmSerialNum = @2";
          }
          if (_lsmNum != null)
          {
            query += " AND LsmTimeLineNum = @3";
          }

          // All three parameters are always bound, with 0 for a null argument, so the @n numbers
          // stay fixed. For example, _id = 5 with the others null gives "WHERE 1=1 AND ID = @1"
          // bound to 5, 0 and 0, and the two zeros are not referenced.
          ReturnCode ret = db.Select(ref dr,
            query,
            _id != null ? (int)_id : 0,
            _serialNum != null ? (uint)_serialNum : 0,
            _lsmNum != null ? (int)_lsmNum : 0
            );
          if (ret == ReturnCode.OK)
          {
            List<IDAAutoCompleteTimeline> retObjListTimelines = new List<IDAAutoCompleteTimeline>();
            while (dr.Read())
            {
              IDAAutoCompleteTimeline dAuto = FactoryPrivate.Instance.CreateIDAAutoCompleteTimeline();

              // ID is read without a null check, while the other three columns are checked and
              // left unset when NULL.
              dAuto.ID = dr.GetInt32(0);

              if (!dr.IsDBNull(1))
              {
                dAuto.Name = dr.GetString(1);
              }

              if (!dr.IsDBNull(2))
              {
                dAuto.VarID = dr.GetString(2);
              }

              if (!dr.IsDBNull(3))
              {
                dAuto.Description = dr.GetString(3);
              }

              retObjListTimelines.Add(dAuto);
            }
            // The list is assigned and OK is set only after every row has been read. A select with
            // no rows yields OK with an empty list.
            result.ReturnValue = retObjListTimelines;
            result.ReturnCode = ReturnCode.OK;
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
          if (dr != null)
          {
            dr.Close();
            dr = null;
          }
          if (db != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(db);
            db = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return result;
    }

    #endregion Specific Methods

  }
}
