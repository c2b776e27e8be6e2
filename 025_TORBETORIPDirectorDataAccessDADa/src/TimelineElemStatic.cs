using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  ///   public static TimelineElem object, allow to query TimelineElem in the database
  /// </summary>
  internal class TimelineElemStatic : IDATimelineElemStatic
  {
    #region Operation

    /// <summary>
    ///   Update all the TimelineElem where LsmTimelineNum,Status,LsmSerialNum and ClipLouthID are egual at ($LsmSerialNum,$LsmTimelineNum,1,$LouthID)
    /// </summary>
    /// <param name="_serialNum"></param>
    /// <param name="_numTimeline"></param>
    /// <param name="_louthID"></param>
    /// <param name="_status"></param>
    /// <returns>ReturnCode</returns>
    public ReturnCode UpdateStatus(uint _serialNum, short _numTimeline, string _louthID, byte _status)
    {
      // Returns OK only when the update call reports OK; a thrown exception or a non-OK call
      // yields NOT_OK, and an update that matches no row is not treated as a failure here.
      IInfraRemoteDb    infraRemote = null;
      ReturnCode        resource    = ReturnCode.NOT_OK;

      // Create infra query
      try
      {
        infraRemote   = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateStatus", this.m_LogType);

        // Request
        string query = @"Update TimeLineElem set Status = @1 where LsmSerialNum = @2 and SQLStatus = @4 and Status = @5 and ClipLouthID = @6 " +
                       @" and TrackID IN (Select TimeLineTrack.ID from TimeLine,TimeLineTrack where TimeLine.LsmTimeLineNum = @3 and "+
                       @" TimeLineTrack.TimeLineID = TimeLine.ID and TimeLine.SQLStatus = @4 and TimeLineTrack.SQLStatus = @4)";
        // The order here must match @1..@6 above: new status, serial, timeline number, VALID, the
        // required current status 1, and the clip ID.
        resource = infraRemote.Update(query, _status, (int)_serialNum, _numTimeline, CIPRemoteConstants.SQLStatus.VALID,(byte)1, _louthID);
        if (resource != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(this.m_LogType, "updateTimelineElemStatus - Error while updating timelineelem: ");
        }
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        resource = ReturnCode.NOT_OK;
      }
      finally
      {
        // Free resource
        try
        {
          // A failure while releasing the connection is only logged and never changes the code
          // already chosen for return.
          if (null != infraRemote)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemote);
            infraRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
        }
      }
      return resource;
    }

    #endregion

    #region Delete Timeline

    /// <summary>
    ///   Delete all the TimelineElem where @TimelineNum and @SerialNum  are egual.
    ///   If some optional parameter (IrqIn, IrqOut, TrackFlags) are not null they will be add to the request.
    /// </summary>
    /// <param name = "_timelineNum">ushort</param>
    /// <param name = "_serialNum">uint</param>
    /// <param name = "_irqIn">uint?</param>
    /// <param name = "_irqOut">uint?</param>
    /// <param name = "_trackFlags">short? TrackFlags, See Architecture_TrackFlags</param>
    /// <param name="_status"></param>
    public ReturnCode Delete(UInt16 _timelineNum, UInt32 _serialNum, UInt32? _irqIn = null, UInt32? _irqOut = null, Int16? _trackFlags = null, CIPRemoteConstants.SQLStatus? _status = null)
    {
      IInfraRemoteDb infraRemote = null;

      try
      {
        infraRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Delete", m_LogType);
        // This subquery stays open on purpose. The track flag clause must go inside it so that it
        // filters tracks. The bracket added below closes it before the element filters are
        // appended.
        string query = @"
          DELETE FROM TimeLineElem
          WHERE TrackID IN
            (
              SELECT TimeLineTrack.ID
              FROM TimeLineTrack, TimeLine
              WHERE TimeLineTrack.TimeLineID = TimeLine.ID
              AND TimeLine.LsmTimeLineNum = @1
              AND TimeLine.LsmSerialNum = @2
        ";
        // With no flags, or when GetSQLSelection returns an empty string, elements on every track
        // of the timeline are deleted.
        if (_trackFlags != null)
        {
          // Add restriction for TrackFlags
          string sql_selection = TimelineTrackStatic.GetSQLSelection((short)_trackFlags);
          if (sql_selection.Length > 0) query += " AND (" + sql_selection + ") ";
        }

        // Everything appended after this bracket filters TimeLineElem rows, not tracks or
        // timelines.
        query = query + " )";
        // Optional restriction if irqIn is not null
        if (_irqIn != null) query += " AND IRQIn >= @3";

        // Optional restriction if irqOut is not null
        if (_irqOut != null) query += " AND IRQIn <= @4";

        // Optional restriction if status is not null
        if (_status != null) query += " AND SQLStatus = @5";

        // All five values are always passed, even when the matching clause was not appended, so
        // @3..@5 keep fixed positions. 0 and ALL are placeholders that no appended clause uses in
        // that case.
        var result = infraRemote.Delete(query, _timelineNum, (int)_serialNum, (uint)(_irqIn != null ? (int)_irqIn : 0), (uint)(_irqOut != null ? (int)_irqOut : 0), (_status != null ? _status : CIPRemoteConstants.SQLStatus.ALL));
        if (result != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(this.m_LogType, "deleteTimeline - Error while deleting TLElem TLnum:" + _timelineNum + " lsmserialnum:" + _serialNum);
          return ReturnCode.NOT_OK;
        }
        else
        {
          return ReturnCode.OK;
        }
      }

      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        return ReturnCode.NOT_OK;
      }
      finally
      {
        // Free resource
        try
        {
          if (null != infraRemote)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemote);
            infraRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
        }
      }
    }

    /// <summary>
    ///   Delete all the TimelineElem where @TimelineNum and @SerialNum  are egual.
    ///   If some optional parameter (IrqIn, IrqOut, TrackFlags) are not null they will be add to the request.
    /// Difference with Delete : > $irqIn
    /// </summary>
    /// <param name = "_timelineNum">ushort</param>
    /// <param name = "_serialNum">uint</param>
    /// <param name = "_irqIn">uint?</param>
    /// <param name = "_irqOut">uint?</param>
    /// <param name = "_trackFlags">short? TrackFlags, See Architecture_TrackFlags</param>
    /// <param name="_status"></param>
    public ReturnCode DeleteForMergeBlack(UInt16 _timelineNum, UInt32 _serialNum, UInt32? _irqIn = null, UInt32? _irqOut = null, Int16? _trackFlags = null, CIPRemoteConstants.SQLStatus? _status = null)
    {
      IInfraRemoteDb infraRemote = null;

      try
      {
        infraRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Delete", m_LogType);
        string query = @"
          DELETE FROM TimeLineElem
          WHERE TrackID IN
            (
              SELECT TimeLineTrack.ID
              FROM TimeLineTrack, TimeLine
              WHERE TimeLineTrack.TimeLineID = TimeLine.ID
              AND TimeLine.LsmTimeLineNum = @1
              AND TimeLine.LsmSerialNum = @2
        ";
        if (_trackFlags != null)
        {
          // Add restriction for TrackFlags
          string sql_selection = TimelineTrackStatic.GetSQLSelection((short)_trackFlags);
          if (sql_selection.Length > 0) query += " AND (" + sql_selection + ") ";
        }

        query = query + " )";
        // Optional restriction if irqIn is not null
        if (_irqIn != null) query += " AND IRQIn > @3";

        // Optional restriction if irqOut is not null
        if (_irqOut != null) query += " AND IRQIn <= @4";

        // Optional restriction if status is not null
        if (_status != null) query += " AND SQLStatus = @5";

        var result = infraRemote.Delete(query, _timelineNum, (int)_serialNum, (uint)(_irqIn != null ? (int)_irqIn : 0), (uint)(_irqOut != null ? (int)_irqOut : 0), (_status != null ? _status : CIPRemoteConstants.SQLStatus.ALL));
        if (result != ReturnCode.OK)
        {
          InfraStaticPublic.Instance.Log.AddError(this.m_LogType, "deleteTimeline - Error while deleting TLElem TLnum:" + _timelineNum + " lsmserialnum:" + _serialNum);
          return ReturnCode.NOT_OK;
        }
        else
        {
          return ReturnCode.OK;
        }
      }

      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        return ReturnCode.NOT_OK;
      }
      finally
      {
        // Free resource
        try
        {
          if (null != infraRemote)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemote);
            infraRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
        }
      }
    }

    #endregion

    #region Offset

    /// <summary>
    ///   Update all the TimelineElem IrqIn with IrqIn + @offeset where IrqIn >= $irqIn.
    ///   If a trackflags is precised, the given timeline_track
    ///   will be add to the request with a AND condition.
    /// </summary>
    /// <param name = "_irqIn">uint</param>
    /// <param name = "_irqOut">uint</param>
    /// <param name = "_serialNum">uint</param>
    /// <param name = "_numTimeline">short</param>
    /// <param name = "_trackFlags">short</param>
    /// <param name = "_offset">int</param>
    public ReturnCode Offset(UInt32 _irqIn, UInt32? _irqOut, UInt32 _serialNum, Int16 _numTimeline, Int16 _trackFlags, Int32 _offset)
    {
      IInfraRemoteDb infraRemote = null;

      try
      {
        infraRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Offset", m_LogType);
        // When the connection is not CONNECTED, nothing runs and NOT_OK is returned from the end
        // of the method.
        if (infraRemote.Status == InfraEnumStatus.CONNECTED)
        {
          // The VALID filter applies to the TimeLine row only. The elements themselves are shifted
          // whatever their own SQLStatus is.
          string query = @"
            UPDATE TimeLineElem
            SET IRQIn = IRQIn + @1
            WHERE IRQIn >= @2
            AND 
            (
              TrackID IN 
                (
                  SELECT TimeLineTrack.ID
                  FROM TimeLineTrack
                  INNER JOIN TimeLine ON TimeLineTrack.TimeLineID = TimeLine.ID
                  WHERE TimeLine.LsmSerialNum = @3
                  AND TimeLine.LsmTimeLineNum = @4
                  AND TimeLine.SQLStatus = @5
          ";
          // Add restriction for TrackFlags
          string sql_selection = TimelineTrackStatic.GetSQLSelection(_trackFlags);
          if (sql_selection.Length > 0) query += " AND (" + sql_selection + ") ";

          // Two brackets close both the subquery and the outer group, so the irqOut clause below
          // applies to elements.
          query = query + " ))";
          // Optional restriction if irqOut is not null
          if (_irqOut != null) query += " AND IRQIn <= @6";

          // @6 is always bound. When irqOut is null, 0 is passed but not referenced.
          return infraRemote.Update(query, (int)_offset, (uint)_irqIn, (int)_serialNum, _numTimeline, CIPRemoteConstants.SQLStatus.VALID, (uint)(_irqOut != null ? (int)_irqOut : 0));
        }
      }

      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        // Free resource
        try
        {
          if (null != infraRemote)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemote);
            infraRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    ///   Update all the TimelineElem IrqIn with IrqIn - @offeset where IrqIn >= $irqIn.
    ///   If a trackflags is precised, the given timeline_track
    ///   will be add to the request with a AND condition.
    /// </summary>
    /// <param name = "_irqIn">uint</param>
    /// <param name = "_irqOut">uint</param>
    /// <param name = "_serialNum">uint</param>
    /// <param name = "_numTimeline">short</param>
    /// <param name = "_trackFlags">short</param>
    /// <param name = "_offset">int</param>
    public ReturnCode OffsetForMove(UInt32 _irqIn, UInt32? _irqOut, UInt32 _serialNum, Int16 _numTimeline, Int16 _trackFlags, Int16? _toMove, Int32 _offset)
    {
      IInfraRemoteDb infraRemote = null;

      try
      {
        infraRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Offset", m_LogType);
        if (infraRemote.Status == InfraEnumStatus.CONNECTED)
        {
          string query = @"
            UPDATE TimeLineElem
            SET IRQIn = IRQIn - @1
            WHERE IRQIn >= @2
            AND 
            (
              TrackID IN 
                (
                  SELECT TimeLineTrack.ID
                  FROM TimeLineTrack
                  INNER JOIN TimeLine ON TimeLineTrack.TimeLineID = TimeLine.ID
                  WHERE TimeLine.LsmSerialNum = @3
                  AND TimeLine.LsmTimeLineNum = @4
                  AND TimeLine.SQLStatus = @5
          ";
          // Add restriction for TrackFlags
          string sql_selection = TimelineTrackStatic.GetSQLSelection(_trackFlags);
          if (sql_selection.Length > 0)
            query += " AND (" + sql_selection + ") ";

          query = query + " ))";
          // Optional restriction if irqOut is not null
          if (_irqOut != null) query += " AND IRQIn < @6";

          // Optional toMove
          if (_toMove != null) query += " AND ToMove = @7";

          // -1 fills @7 when toMove is null. The clause that uses @7 is then absent, so -1 never
          // filters anything.
          return infraRemote.Update(query, (int)_offset, (uint)_irqIn, (int)_serialNum, _numTimeline, CIPRemoteConstants.SQLStatus.VALID, (uint)(_irqOut != null ? (int)_irqOut : 0), (_toMove != null ? (int)_toMove : -1));
        }
      }

      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        // Free resource
        try
        {
          if (null != infraRemote)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemote);
            infraRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    ///   Update all the TimelineElem IrqIn with IrqIn + @offset where IrqIn >= $irqIn and IrqIn < $irqOut.
    ///   Update TrackID with $newTrackID.
    ///   If a trackflags is precised, the given timeline_track
    ///   will be add to the request with a AND condition.
    /// </summary>
    /// <param name = "_irqIn">uint</param>
    /// <param name = "_irqOut">uint</param>
    /// <param name = "_lsmSerialNum">uint</param>
    /// <param name = "_numTimeline">short</param>
    /// <param name = "_trackFlags">short</param>
    /// <param name = "_newTrackID">int</param>
    /// <param name = "_offset">int</param>
    public ReturnCode OffsetAndUpdateTrackID(uint _irqIn, uint _irqOut, uint _lsmSerialNum, Int16 _numTimeline, Int16 _trackFlags, int _newTrackID, int _offset)
    {
      IInfraRemoteDb infraRemote = null;

      try
      {
        infraRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("OffsetAndUpdateTrackID", m_LogType);
        if (infraRemote.Status == InfraEnumStatus.CONNECTED)
        {
          // The WHERE clause, including the TrackID subquery, is tested against the current
          // TrackID before the new one is written, so elements are selected from their old tracks.
          string query = @"
            UPDATE TimeLineElem
            SET
              TrackID = @1,
              IRQIn = IRQIn + @2
            WHERE IRQIn >= @3 AND IRQIn < @4
            AND
            (
              TrackID IN
                (
                  SELECT TimeLineTrack.ID
                  FROM TimeLineTrack
                  INNER JOIN TimeLine ON TimeLineTrack.TimeLineID = TimeLine.ID
                  WHERE TimeLine.LsmSerialNum = @5
                  AND TimeLine.LsmTimeLineNum = @6
                  AND TimeLine.SQLStatus = @7
          ";
          // Add restriction for TrackFlags
          string sql_selection = TimelineTrackStatic.GetSQLSelection(_trackFlags);
          if (sql_selection.Length > 0) query += " AND (" + sql_selection + ") ";

          query = query + " ))";
          // The order follows @1..@7: new track ID, offset, range, serial, timeline number, VALID.
          return infraRemote.Update(query, _newTrackID, _offset, (uint)_irqIn, (uint)_irqOut, (int)_lsmSerialNum, _numTimeline, CIPRemoteConstants.SQLStatus.VALID);
        }
      }

      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        // Free resource
        try
        {
          if (null != infraRemote)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemote);
            infraRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    ///   Update all the TimelineElem TCIn and TCOut with their value plus _offset where ClipLouthID = _clipLouthID anf TcTypeTransmitted
    /// </summary>
    /// <param name="_offset"></param>
    /// <param name="_clipLouthID"></param>
    /// <param name="_tcType"></param>
    /// <returns></returns>
    public ReturnCode OffsetTCs(ulong _offset, string _clipLouthID, CIPRemoteConstants.TC_PRIMARY _tcType)
    {
      IInfraRemoteDb infraRemote = null;

      try
      {
        infraRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("OffsetTCs", m_LogType);
        if (infraRemote.Status == InfraEnumStatus.CONNECTED)
        {
          // The same @1 is bound once and used in both SET terms.
          string query = @"UPDATE TimeLineElem SET TCIn = TCIn + @1, TCOut = TCOut + @1 WHERE ClipLouthID = @2 AND TcTypeTransmitted = @3";
          return infraRemote.Update(query, _offset, _clipLouthID, _tcType);
        }
      }

      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        // Free resource
        try
        {
          if (null != infraRemote)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemote);
            infraRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return ReturnCode.NOT_OK;
    }

    #endregion

    #region Other Request

    /// <summary>
    ///   Return all the IRQIn of the TimelineElem at least 
    ///   equal to the given IrqIn. If a trackflags is precised, 
    ///   the given TimelineTrack will be add to the request with a AND condition.
    /// </summary>
    /// <param name = "_irqIn">uint</param>
    /// <param name = "_irqOut">uint</param>
    /// <param name = "_serialNum">uint</param>
    /// <param name = "_numTimeline">short</param>
    /// <param name = "_trackFlags">short</param>
    /// <returns>ReturnCodeGeneric.Data: List of IrqIn uint</returns>
    public ReturnCodeGeneric<List<uint>> GetIrqIns(uint _irqIn, UInt32 _irqOut, UInt32 _serialNum, Int16 _numTimeline, Int16 _trackFlags)
    {
      IInfraRemoteDb infraRemote = null;
      SqlDataReader reader = null;

      try
      {
        infraRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIrqIns", m_LogType);
        if (infraRemote.Status == InfraEnumStatus.CONNECTED)
        {
          // The range is half-open, [irqIn, irqOut), and only VALID elements are returned. The
          // rows are not ordered, so callers should not rely on the order of the list.
          string query = @"
            SELECT IrqIn
            FROM TimeLineElem
            WHERE IRQIn >= @1
            AND IRQIn < @2
            AND SQLStatus = @3
            AND
              (
                TrackID IN
                (
                  SELECT TimeLineTrack.ID
                  FROM TimeLineTrack
                  INNER JOIN TimeLine ON TimeLineTrack.TimeLineID = TimeLine.ID
                  WHERE TimeLine.LsmSerialNum = @4
                  AND TimeLine.LsmTimeLineNum = @5
          ";
          // Add restriction for TrackFlags
          string sql_selection = TimelineTrackStatic.GetSQLSelection(_trackFlags);
          if (sql_selection.Length > 0) query += " AND (" + sql_selection + ") ";
          query += " ))";

          ReturnCode result = infraRemote.Select(ref reader, query, (uint)_irqIn, (uint)_irqOut, CIPRemoteConstants.SQLStatus.VALID, (int)_serialNum, _numTimeline);
          if (result == ReturnCode.OK)
          {
            List<uint> list = new List<uint>();
            while (reader.Read())
            {
              // The column is read as Int32 and cast to uint.
              list.Add((uint)reader.GetInt32(0));
            }
            return new ReturnCodeGeneric<List<uint>>(ReturnCode.OK, list);
          }
        }
      }

      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        // Free resource
        try
        {
          // The reader is closed before the connection object is destroyed.
          if (null != reader)
          {
            reader.Close();
            reader = null;
          }
          if (null != infraRemote)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemote);
            infraRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return new ReturnCodeGeneric<List<uint>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    ///   Update ToMove of TimelineElem where IrqIn >= $irqIn and IrqIn < $irqOut
    /// If a trackflags is precised, the given TimelineTrack will be add to the request with a AND condition
    /// </summary>
    /// <param name = "_irqIn">uint?</param>
    /// <param name = "_irqOut">uint?</param>
    /// <param name = "_serialNum">uint</param>
    /// <param name = "_numTimeline">short</param>
    /// <param name = "_trackFlags">short</param>
    /// <param name = "_toMove">short</param>
    /// <returns>ReturnCode</returns>
    public ReturnCode UpdateToMove(uint? _irqIn, uint? _irqOut, UInt32 _serialNum, Int16 _numTimeline, Int16 _trackFlags, Int16 _toMove)
    {
      IInfraRemoteDb infraRemote = null;

      try
      {
        infraRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateToMove", m_LogType);
        if (infraRemote.Status == InfraEnumStatus.CONNECTED)
        {
          // Placeholders are numbered out of text order. The values are still bound by number: @1
          // toMove, @2 irqIn, @3 irqOut, @4 serial, @5 timeline, @6 status.
          string query = @"
            Update TimeLineElem
            Set ToMove = @1
            where
              (
                TrackID IN
                  (
                    SELECT TimeLineTrack.ID
                    FROM TimeLineTrack
                    INNER JOIN TimeLine ON TimeLineTrack.TimeLineID = TimeLine.ID
                    WHERE TimeLine.LsmSerialNum = @4 AND TimeLine.LsmTimeLineNum = @5 
          ";
          // Add restriction for TrackFlags
          string sql_selection = TimelineTrackStatic.GetSQLSelection(_trackFlags);
          if (sql_selection.Length > 0) query += " AND (" + sql_selection + ") ";
          query += " ))";

          // Optional restriction if irqIn is not null
          if (_irqIn != null) query += " AND IRQIn >= @2";

          // Optional restriction if irqOut is not null
          if (_irqOut != null) query += " AND IRQIn < @3";

          // Restriction on SQLStatus
          query += " AND SQLStatus = @6";

          return infraRemote.Update(query, _toMove, _irqIn, _irqOut, (int)_serialNum, _numTimeline, CIPRemoteConstants.SQLStatus.VALID);
        }
      }

      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        // Free resource
        try
        {
          if (null != infraRemote)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemote);
            infraRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    ///   Update the TimelineElem with the given parameter if it matches with the given IrqIn, status, LsmSerialNum and LsmTimelineNum.
    ///   If some optional parameter (TrackFlags) are not null they will be add to the query.
    /// </summary>
    /// <param name = "_lsmElemNum">UInt16</param>
    /// <param name = "_tcIn">TimeCode</param>
    /// <param name = "_tcOut">TimeCode</param>
    /// <param name = "_speedN">short</param>
    /// <param name = "_speedD">short</param>
    /// <param name = "_effectType">byte</param>
    /// <param name = "_effectDuration">ushort</param>
    /// <param name = "_effectPos">ushort</param>
    /// <param name = "_clipLouthID">string</param>
    /// <param name = "_fieldShortIn">uint</param>
    /// <param name = "_fieldShortOut">uint</param>
    /// <param name = "_tcTypeTransmitted">byte</param>
    /// <param name = "_irqIn">uint</param>
    /// <param name = "_status">CIPRemoteConstants.SQLStatus</param>
    /// <param name = "_LsmSerialNum">uint</param>
    /// <param name = "_lsmTimeLineNum">short</param>
    /// <param name = "_trackFlags">Int16</param>
    public ReturnCode Update(ushort _lsmElemNum, TimeCode _tcIn, TimeCode _tcOut, short _speedN, short _speedD, byte _effectType, 
                              ushort _effectDuration, ushort _effectPos, string _clipLouthID, uint _fieldShortIn, uint _fieldShortOut,
                              byte _tcTypeTransmitted, uint _irqIn, CIPRemoteConstants.SQLStatus _status, uint _LsmSerialNum, short _lsmTimeLineNum, Int16 _trackFlags)
    {
      IInfraRemoteDb infraRemote = null;

      try
      {
        infraRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Update", m_LogType);
        if (infraRemote.Status == InfraEnumStatus.CONNECTED)
        {
          // Here the status filter is on the element itself, unlike UpdateTCs, where the given
          // status is checked on the TimeLine row.
          string query = @"
            UPDATE TimeLineElem
            SET
              LsmElemNum = @1,
              TCIn = @2,
              TCOut = @3,
              SpeedN = @4,
              SpeedD = @5,
              EffectType = @6,
              EffectDuration = @7,
              EffectPos = @8,
              ClipLouthID = @9,
              FieldShortIn = @10,
              FieldShortOut = @11,
              TcTypeTransmitted = @12
            WHERE IRQIn = @13
            AND SQLStatus = @14
            AND
              (
                TrackID IN
                  (
                    SELECT TimeLineTrack.ID
                    FROM TimeLineTrack
                    INNER JOIN TimeLine ON TimeLineTrack.TimeLineID = TimeLine.ID
                    WHERE TimeLine.LsmSerialNum = @15
                    AND TimeLine.LsmTimeLineNum = @16
          ";
          // Add restriction for TrackFlags
          string sql_selection = TimelineTrackStatic.GetSQLSelection(_trackFlags);
          if (sql_selection.Length > 0) query += " AND (" + sql_selection + ") ";

          query = query + " ))";
          // TimeCodes are stored as 64-bit values from ToDB. The argument order must follow
          // @1..@16.
          return infraRemote.Update(query, _lsmElemNum, (Int64)_tcIn.ToDB(), (Int64)_tcOut.ToDB(), _speedN, _speedD, _effectType, _effectDuration, _effectPos,
                    _clipLouthID, _fieldShortIn, _fieldShortOut, _tcTypeTransmitted,  _irqIn, _status, (int)_LsmSerialNum, _lsmTimeLineNum);
        }
      }

      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        // Free resource
        try
        {
          if (null != infraRemote)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemote);
            infraRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    ///   Update the TCIn and TCOut of the TimelineElem if it matches with the given IrqIn, status, LsmSerialNum and LsmTimelineNum.
    ///   If some optional parameter (TrackFlags) are not null they will be add to the query.
    /// </summary>
    /// <param name = "_tcIn">TimeCode</param>
    /// <param name = "_tcOut">TimeCode</param>
    /// <param name = "_irqIn">uint</param>
    /// <param name = "_status">CIPRemoteConstants.SQLStatus</param>
    /// <param name = "_lsmSerialNum">uint</param>
    /// <param name = "_lsmTimeLineNum">short</param>
    /// <param name = "_trackFlags">Int16</param>
    public ReturnCode UpdateTCs(TimeCode _tcIn, TimeCode _tcOut, uint _irqIn, uint _lsmSerialNum, short _lsmTimeLineNum, Int16 _trackFlags, 
                                CIPRemoteConstants.SQLStatus _status)
    {
      IInfraRemoteDb infraRemote = null;

      try
      {
        infraRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Update", m_LogType);
        if (infraRemote.Status == InfraEnumStatus.CONNECTED)
        {
          string query = @"
            UPDATE TimeLineElem
            SET TCIn = @1, TCOut = @2
            WHERE IRQIn = @3 
            AND
            (
              TrackID IN
                (
                  SELECT TimeLineTrack.ID
                  FROM TimeLineTrack
                  INNER JOIN TimeLine ON TimeLineTrack.TimeLineID = TimeLine.ID 
                  WHERE TimeLine.LsmSerialNum = @4
                  AND TimeLine.LsmTimeLineNum = @5
                  AND TimeLine.SQLStatus = @6
          ";
          // Add restriction for TrackFlags
          string sql_selection = TimelineTrackStatic.GetSQLSelection(_trackFlags);
          if (sql_selection.Length > 0) query += " AND (" + sql_selection + ") ";

          query = query + " ))";
          // @6 receives the status that is passed in. The order of parameters in the method
          // signature differs from the placeholder order.
          return infraRemote.Update(query, (Int64)_tcIn.ToDB(), (Int64)_tcOut.ToDB(), _irqIn, (int)_lsmSerialNum, _lsmTimeLineNum, _status);
        }
      }

      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        // Free resource
        try
        {
          if (null != infraRemote)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemote);
            infraRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    ///   Update the TimelineElem's label for a given TimelineElem id
    /// </summary>
    /// <param name = "_id">id</param>
    /// <param name = "_label">label</param>
    public ReturnCode UpdateLabel(int _id, string _label)
    {
      IInfraRemoteDb infraRemote = null;

      try
      {
        infraRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateLabel", m_LogType);
        if (infraRemote.Status == InfraEnumStatus.CONNECTED)
        {
        string query = @"Update TimelineElem set Label = @1 where ID = @2";
          return infraRemote.Update(query, _label, _id);
        }
      }

      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        // Free resource
        try
        {
          if (null != infraRemote)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemote);
            infraRemote = null;
          }
        }
        catch (Exception e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return ReturnCode.NOT_OK;
    }

    #endregion

    /// <summary>
    ///   A string containing the classname for the log
    /// </summary>
    protected string m_LogType = "DADataObject";

  }
}
