/*
 * Answers questions about the Log table and its link tables (Logsheet, LogAsset, LogsheetAsset,
 * LogKeyword, Keyword, MediaItem, AssetItem) and makes a few targeted updates to it, behind the
 * IDALogStatic interface. Most methods follow one shape: obtain a remote database handle from
 * InfraFactoryDataAccess, usually check that it is CONNECTED, run one scalar, select, update or
 * delete, copy the outcome into a ReturnCodeGeneric, and destroy the handle in a finally block.
 * Exceptions are logged under m_LogType and turned into a non-OK code or a default value rather
 * than rethrown. Queries over several ids either join integers into an IN list or pass single
 * values as numbered @1, @2 parameters. Methods that return whole logs or keywords hand the SQL to
 * an IDAPrivateLog or IDAPrivateKeyword instance and let its SelectFromDB map the rows. The two
 * SaveKeywords overloads share an IDADBTransaction, so the link-row delete and the re-inserts for
 * one log go through that transaction's IPRemoteDB.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Linq;
using InfraStatic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Class to use static services on Log
  /// </summary>
  class LogStatic : IDALogStatic
  {
    #region Public methods

    /// <summary>
    /// Method to get how many logs are in the list for activated logsheets
    /// </summary>
    /// <param name="_logIds">List of log ids to know if they are in an activated logsheet</param>
    /// <returns>Return code with logs count</returns>
    public ReturnCodeGeneric<int> GetLogsCountFromLogsheetActivatedFromLogIDList(List<int> _logIds)
    {
      // Starts as NOT_OK with a count of 0, so a null or empty list, a failed query or an
      // exception all leave the caller with 0 and a non-OK code.
      ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK,0);
      if (_logIds == null || _logIds.Count == 0)
      {
        // Leaving before any handle is created means an empty IN () list is never sent to the
        // server.
        return returnValue;
      }
      StringBuilder query = new StringBuilder();
      IInfraRemoteDb infraRemoteDb = null;
      ReturnCode returnCode = ReturnCode.NOT_OK;
      object resultQry = null;
      try
      {
        if (_logIds != null && _logIds.Count > 0)
        {
          // The handle is created inside the try so that the finally block can release it on every
          // path, including a failure while connecting.
          infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogsCountFromLogsheetActivatedFromLogIDList", m_LogType);
          if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
          {
            // The join keeps only logs whose logsheet has Deactivated = 0; ids that do not exist
            // or sit in a deactivated logsheet are simply not counted. Example: ids [4, 9, 12]
            // give "Log.ID IN (4, 9, 12)", and if only log 9 is in an active logsheet the result
            // is 1.
            query.Append("SELECT Count(Log.ID) FROM Log, Logsheet WHERE Logsheet.ID = Log.LogsheetID AND Logsheet.Deactivated = 0 AND Log.ID IN (");
            query.Append(string.Join(", ", _logIds));
            query.Append(")");
            // Scalar fills resultQry through the ref argument. Its code is copied before the value
            // is checked, so a failed query reports its own code with the count still 0.
            returnCode = infraRemoteDb.Scalar(ref resultQry, query.ToString());
            returnValue.ReturnCode = returnCode;
            if (returnCode == ReturnCode.OK && resultQry != null && resultQry != DBNull.Value)
            {
              // COUNT yields an int in SQL Server, so the boxed result unboxes directly to int.
              returnValue.ReturnValue = (int)resultQry;
            }
          }
          else
          {
            // Kept apart from NOT_OK so callers can tell a missing connection from a failed query.
            returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
      }
      catch (Exception ex)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          if (infraRemoteDb != null)
          {
            // Releasing the handle has its own try/catch, so a failure during cleanup is logged
            // and does not replace the value already computed.
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception ex)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, ex);
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Method to get time code limits from logs
    /// </summary>
    /// <param name="_logIds">List of log ds to get limits</param>
    /// <returns>Time codes limits</returns>
    /// <see cref="IDATimeCodeLimits"/>
    public ReturnCodeGeneric<IDATimeCodeLimits> GetTimeCodeLimits(List<int> _logIds)
    {
      IInfraRemoteDb oIInfraRemoteDb = null;
      SqlDataReader oSqlDataReader = null;
      // A null ReturnValue with NOT_OK is what callers see for empty input, no connection, a
      // failed select or an exception.
      ReturnCodeGeneric<IDATimeCodeLimits> returnValue = new ReturnCodeGeneric<IDATimeCodeLimits>(ReturnCode.NOT_OK, null);
      if (_logIds == null || _logIds.Count == 0)
      {
        return returnValue;
      }
      try
      {
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTimeCodeLimits", m_LogType);
        if (oIInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // One row with six aggregates: the minimum and maximum of each of the three time code
          // columns across the listed logs. If none of the ids exist, the aggregates still return
          // one row, all NULL, so an IDATimeCodeLimits object comes back with every bound left
          // unset.
          string lsRequest =
              "SELECT" +
              " Min(TimeCodePrimary), Max(TimeCodePrimary), Min(TimeCodeTod), Max(TimeCodeTod), Min(TimeCodeUser), Max(TimeCodeUser)" +
              " FROM Log" +
              " WHERE ID in (" + string.Join(", ", _logIds) + ")";

          // The Select code is stored first, so it is what the caller sees even when no row can be
          // read.
          returnValue.ReturnCode = oIInfraRemoteDb.Select(ref oSqlDataReader, lsRequest);
          if (returnValue == ReturnCode.OK && oSqlDataReader.Read())
          {
            // The limits object is created only once a row has been read; on failure ReturnValue
            // stays null.
            IDATimeCodeLimits oDATimeCodeLimits = DAFactory.Instance.CreateInstance<IDATimeCodeLimits>("GetTimeCodeLimits");
            // Each Min column becomes an In bound and each Max column an Out bound. Values are
            // read as signed 64-bit and reinterpreted as UInt64 for TimeCode.FromDB. A NULL column
            // leaves that property null rather than holding a zero time code.
            if (!oSqlDataReader.IsDBNull(0))
            {
              oDATimeCodeLimits.TimeCodePrimaryIn = new TimeCode();
              oDATimeCodeLimits.TimeCodePrimaryIn.FromDB((UInt64)oSqlDataReader.GetInt64(0));
            }
            if (!oSqlDataReader.IsDBNull(1))
            {
              oDATimeCodeLimits.TimeCodePrimaryOut = new TimeCode();
              oDATimeCodeLimits.TimeCodePrimaryOut.FromDB((UInt64)oSqlDataReader.GetInt64(1));
            }
            if (!oSqlDataReader.IsDBNull(2))
            {
              oDATimeCodeLimits.TimeCodeTodIn = new TimeCode();
              oDATimeCodeLimits.TimeCodeTodIn.FromDB((UInt64)oSqlDataReader.GetInt64(2));
            }
            if (!oSqlDataReader.IsDBNull(3))
            {
              oDATimeCodeLimits.TimeCodeTodOut = new TimeCode();
              oDATimeCodeLimits.TimeCodeTodOut.FromDB((UInt64)oSqlDataReader.GetInt64(3));
            }
            if (!oSqlDataReader.IsDBNull(4))
            {
              oDATimeCodeLimits.TimeCodeUserIn = new TimeCode();
              oDATimeCodeLimits.TimeCodeUserIn.FromDB((UInt64)oSqlDataReader.GetInt64(4));
            }
            if (!oSqlDataReader.IsDBNull(5))
            {
              oDATimeCodeLimits.TimeCodeUserOut = new TimeCode();
              oDATimeCodeLimits.TimeCodeUserOut.FromDB((UInt64)oSqlDataReader.GetInt64(5));
            }
            returnValue.ReturnValue = oDATimeCodeLimits;
          }
        }
        else
        {
          returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception e)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, e);
        // Any exception, including one thrown while reading a column, ends as NOT_OK; a limits
        // object built before the failure is not assigned.
        returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          // The reader is closed before the handle is destroyed, each in its own try, so a failure
          // closing the reader does not skip releasing the handle.
          if (oSqlDataReader != null)
          {
            oSqlDataReader.Close();
            oSqlDataReader = null;
          }
        }
        catch (Exception e)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, e);
        }
        try
        {
          if (oIInfraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
            oIInfraRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Method to get log linked logsheet IDs based on a list of log ids
    /// </summary>
    /// <param name="_logIds">List of log IDs</param>
    /// <returns>List of IDALogLogsheetId, null if the request has failed</returns>
    public ReturnCodeGeneric<List<IDAIdLogLogsheet>> GetLogsheetIds(List<int> _logIds)
    {
      IInfraRemoteDb oIInfraRemoteDb = null;
      SqlDataReader oSqlDataReader = null;
      // On every failure path ReturnValue stays null, which the method's contract uses to signal
      // that the request failed.
      ReturnCodeGeneric<List<IDAIdLogLogsheet>> returnValue = new ReturnCodeGeneric<List<IDAIdLogLogsheet>>(ReturnCode.NOT_OK, null);
      if(_logIds == null || _logIds.Count == 0)
      {
        return returnValue;
      }
      try
      {
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogsheetIds", m_LogType);
        if (oIInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // One row per id that exists in Log. Ids missing from the table produce no element, so
          // the result can be shorter than the input, and its order is whatever the server
          // returns.
          string lsRequest = "SELECT Log.ID, Log.LogsheetID FROM Log" +
                             " WHERE Log.ID IN (" + string.Join(", ", _logIds) + ")";

          returnValue.ReturnCode = oIInfraRemoteDb.Select(ref oSqlDataReader, lsRequest);

          // The list is created only on OK. A successful query that matches nothing yields an
          // empty list, not null.
          if (returnValue == ReturnCode.OK)
          {
            List<IDAIdLogLogsheet> loIdLogLogsheetIds = new List<IDAIdLogLogsheet>();
            while (oSqlDataReader.Read())
            {
              IDAIdLogLogsheet loIdLogLogsheetId = DAFactory.Instance.CreateInstance<IDAIdLogLogsheet>("GetLogsheetIds");
              // NULL columns leave the object's LogId or LogsheetId as the factory created it; the
              // element is still added.
              if (!oSqlDataReader.IsDBNull(0))
              {
                loIdLogLogsheetId.LogId = oSqlDataReader.GetInt32(0);
              }
              if (!oSqlDataReader.IsDBNull(1))
              {
                loIdLogLogsheetId.LogsheetId = oSqlDataReader.GetInt32(1);
              }
              loIdLogLogsheetIds.Add(loIdLogLogsheetId);
            }
            returnValue.ReturnValue = loIdLogLogsheetIds;
          }
        }
        else
        {
          returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception e)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, e);
        returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (oSqlDataReader != null)
          {
            oSqlDataReader.Close();
            oSqlDataReader = null;
          }
        }
        catch (Exception e)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, e);
        }
        try
        {
          if (oIInfraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
            oIInfraRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Retrieve ids of log without a thumnnail
    /// </summary>
    /// <param name="_count">The maximum count of ids to retrieve</param>
    /// <returns>log identifiers</returns>
    public ReturnCodeGeneric<List<int>> GetLogIDFromThumbnail(int _count)
    {
      // A _count of zero or less skips the query entirely and returns NOT_OK with a null list.
      ReturnCodeGeneric<List<int>> loReturnValue = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
      String lsRequest = String.Empty;
      IInfraRemoteDb loIpRemoteDB = null;
      SqlDataReader loSqlReader = null;

      try
      {
        if (_count > 0)
        {
          // The handle is created only once _count has been accepted, so nothing is opened for a
          // rejected count.
          loIpRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogIDFromThumbnail", m_LogType);
          if (loIpRemoteDB.Status == InfraEnumStatus.CONNECTED)
          {
            /*
              Request :
                1 - Search the log without thumbnail : ThumbnailTCRefPath IS NULL
                2 - Search the log which are not queried or with datediff above 30 min : ThumbnailLastQuery IS NULL OR datediff(minute, ThumbnailLastQuery, GetDate()) > 30
                3 - Search the log wih request activated by user : AskForThumbnail=1
                4 : Delete all duplicatate Distinct
                5 : Take the top N element : TOP _count
             */

            lsRequest = "SELECT DISTINCT TOP " + _count +
                        " ID FROM Log" +
                        " WHERE ThumbnailTCRefPath IS NULL" +
                        " AND (ThumbnailLastQuery IS NULL OR datediff(minute, ThumbnailLastQuery, GetDate()) > 30) AND AskForThumbnail=1";

            // _count is concatenated as an integer, so 5 gives "SELECT DISTINCT TOP 5 ID" and at
            // most five ids. The 30-minute window works with UpdateThumbnailLastQuery and
            // UpdateThumbnailTCRefPathByLogID, which stamp ThumbnailLastQuery with GetDate(),
            // keeping a just-queried log out of the next batch.
            loReturnValue.ReturnCode = loIpRemoteDB.Select(ref loSqlReader, lsRequest);

            if (loReturnValue == ReturnCode.OK)
            {
              List<int> loLogsIds = new List<int>();

              while (loSqlReader.Read())
              {
                // Ids are read without a NULL check, relying on ID holding an integer in every
                // row.
                loLogsIds.Add(loSqlReader.GetInt32(0));
              }
              loReturnValue.ReturnValue = loLogsIds;
            }
            // The reader is closed here as soon as it has been consumed; setting it to null keeps
            // the finally block from closing it a second time.
            if(loSqlReader != null)
            {
              loSqlReader.Close();
              loSqlReader = null;
            }
          }
          else
          {
            loReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
      }
      catch (Exception e)
      {
        loReturnValue.ReturnCode = ReturnCode.NOT_OK;
        InfraStatic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (loSqlReader != null)
          {
            loSqlReader.Close();
            loSqlReader = null;
          }
          if (loIpRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(loIpRemoteDB);
            loIpRemoteDB = null;
          }
        }
        catch (Exception e)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return loReturnValue;
    }

    /// <summary>
    /// Method to update path of the thumbnail
    /// </summary>
    /// <param name="_logId">Id of log</param>
    /// <param name="_ThumbnailTCRefPath">THe new thumbnail path</param>
    /// <returns>Count of lines affected in database</returns>
    public ReturnCodeGeneric<int> UpdateThumbnailTCRefPathByLogID(int _logId, string _ThumbnailTCRefPath)
    {
      ReturnCodeGeneric<int> oReturnValue;
      IInfraRemoteDb oIpRemoteDB = null;

      try
      {
        oIpRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateThumbnailTCRefPathByLogID", m_LogType);
        // Parameters are matched by number, not by their order in the text: @1 takes _logId and @2
        // takes the path, following the argument order of Update. Stamping ThumbnailLastQuery also
        // refreshes the 30-minute window used by GetLogIDFromThumbnail, and once the path is
        // non-null the log no longer qualifies there at all.
        String lsRequest = "UPDATE Log SET ThumbnailTCRefPath=@2,ThumbnailLastQuery=GetDate() WHERE ID=@1";
        // Update's code and affected-row count are passed back unchanged; no connection status
        // check comes first here.
        oReturnValue = oIpRemoteDB.Update(lsRequest,
                                          _logId,
                                          _ThumbnailTCRefPath);
      }
      catch (Exception e)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, e);
        // Only an exception replaces the result with NOT_OK and a count of 0.
        oReturnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      }
      finally
      {
        try
        {
          if (oIpRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIpRemoteDB);
            oIpRemoteDB = null;
          }
        }
        catch (Exception e)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return oReturnValue;
    }

    /// <summary>
    /// Check if logs are associated at same profile
    /// </summary>
    /// <param name="_logIds">Logs to check</param>
    /// <returns>Profile Id value if all logs are the same profile else return null</returns>
    public ReturnCodeGeneric<int?> CheckLogsAsSameProfile(List<int> _logIds)
    {
      IInfraRemoteDb oIInfraRemoteDb = null;
      SqlDataReader oSqlDataReader = null;
      // Null ReturnValue carries two meanings: the logs span several profiles or none, or the call
      // failed, which only the code tells apart.
      ReturnCodeGeneric<int?> returnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      if (_logIds == null || _logIds.Count == 0)
      {
        return returnValue;
      }
      try
      {
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckLogsAsSameProfile", m_LogType);
        if (oIInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Distinct profiles of the listed logs; exactly one row means they all share a profile.
          string lsRequest =
              "select distinct profileID from log where ID IN (" + string.Join(", ", _logIds) + ")";

          returnValue.ReturnCode = oIInfraRemoteDb.Select(ref oSqlDataReader, lsRequest);
          // The first row must be non-NULL to yield a profile. A second row means at least two
          // distinct values, so the value is reset to null. Example: profiles {3, 3} give 3; {3,
          // 5} give null; {3, NULL} give null whichever row comes first. When no id matches, the
          // code is OK and the value null.
          if (returnValue == ReturnCode.OK && oSqlDataReader.Read() && !oSqlDataReader.IsDBNull(0))
          {
            returnValue.ReturnValue = oSqlDataReader.GetInt32(0);
            if (oSqlDataReader.Read())
              returnValue.ReturnValue = null;
          }
        }
        else
        {
          returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception e)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, e);
        returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (oSqlDataReader != null)
          {
            oSqlDataReader.Close();
            oSqlDataReader = null;
          }
        }
        catch (Exception e)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, e);
        }
        try
        {
          if (oIInfraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
            oIInfraRemoteDb = null;
          }
        }
        catch (Exception e)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, e);
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Check if a log is deactivated or not
    /// </summary>
    /// <param name="_logId">Log's id to know if it is deactivated or not</param>
    /// <returns>Is the log deactivated</returns>
    public ReturnCodeGeneric<bool?> IsLogDeactivated(int _logId)
    {
      IInfraRemoteDb oIpRemoteDb = null;
      // The nullable result lets the method report a log that is missing or has a NULL Deactivated
      // as null rather than false.
      ReturnCodeGeneric<bool?> returnValue = new ReturnCodeGeneric<bool?>(ReturnCode.NOT_OK, null);
      try
      {
        oIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsLogDeactivated", m_LogType);
        if (oIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          string lsRequest =
            @"SELECT Deactivated FROM Log WHERE ID = @1";
          object loResult = null;
          // @1 is bound to _logId; Scalar places the first column of the result in loResult.
          ReturnCode lReturnCode = oIpRemoteDb.Scalar(ref loResult, lsRequest, _logId);
          if (lReturnCode != null)
          {
            returnValue.ReturnCode = lReturnCode;
          }

          // Control Return
          if (loResult == null || loResult == DBNull.Value)
          {
            // A missing row or a NULL Deactivated leaves the value null while keeping Scalar's
            // code, so callers must check HasValue even when the code is OK.
            returnValue.ReturnValue = null;
          }
          else
          {
            if (returnValue == ReturnCode.OK)
            {
              // Deactivated is unboxed as bool, which matches a SQL bit column read through
              // ADO.NET.
              returnValue.ReturnValue = (bool)loResult;
            }
            else
            {
              // A value that came back with a non-OK code is discarded and the code normalised to
              // NOT_OK.
              returnValue.ReturnCode = ReturnCode.NOT_OK;
              returnValue.ReturnValue = null;
            }
          }
        }
        else
        {
          returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
        returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        // Cleanup here has no inner try, so an exception from Destroy propagates to the caller.
        if (oIpRemoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(oIpRemoteDb);
          oIpRemoteDb = null;
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Check if at lease one log in passed in parameter is deactivated or not
    /// </summary>
    /// <param name="_logIds">Logs's id to know if at least one is deactivated or not</param>
    /// <returns>Is one log deactivated</returns>
    public ReturnCodeGeneric<bool> IsOneLogDeactivated(List<int> _logIds)
    {
      IInfraRemoteDb oIpRemoteDb = null;
      // Starts as NOT_OK and false; false is also the answer when the query succeeds and no listed
      // log is deactivated.
      ReturnCodeGeneric<bool> returnValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
      try
      {
        oIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsOneLogDeactivated", m_LogType);
        if (oIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // TOP 1 0 selects a constant, so the presence of any row is the signal and the 0 itself
          // is never read. Example: ids [2, 6] where only log 6 has Deactivated = 1 yield one row,
          // hence true.
          string lsRequest =
            @"select top 1 0 from log where Deactivated = 1 and id in (" + string.Join(", ", _logIds) + ")";
          object loResult = null;
          ReturnCode lReturnCode = oIpRemoteDb.Scalar(ref loResult, lsRequest);
          if (lReturnCode != null)
          {
            // The code from Scalar is copied before the result is interpreted.
            returnValue.ReturnCode = lReturnCode;
          }

          // Control Return
          if (returnValue == ReturnCode.OK)
            returnValue.ReturnValue = loResult != DBNull.Value && loResult != null;
          else
          {
            // Any non-OK code from Scalar is normalised to NOT_OK with false, so a failure reads
            // the same as a failed check rather than a deactivated log.
            returnValue.ReturnCode = ReturnCode.NOT_OK;
            returnValue.ReturnValue = false;
          }
        }
        else
        {
          returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
        returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        if (oIpRemoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(oIpRemoteDb);
          oIpRemoteDb = null;
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Get the log id identified by its thirdNaprtyId in database
    /// </summary>
    /// <param name="_thirdPartyId">The third Party id of the log</param>
    /// <returns>return the log's id, <see cref="int="/>. Or null if nasty things happened</returns>
    public ReturnCodeGeneric<int?> GetIdByThirdPartyId(string _thirdPartyId)
    {
      IInfraRemoteDb oIInfraRemoteDb = null;
      try
      {
        // TOP 1 without ORDER BY means that if several logs share a ThirdParty_ID, one of them is
        // returned with no defined choice.
        string lsRequest = @"SELECT TOP 1 ID FROM Log WHERE ThirdParty_ID = @1";
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdByThirdPartyId", m_LogType);

        if (oIInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // The generic Scalar builds the ReturnCodeGeneric itself; the finally block still runs
          // after this return and destroys the handle.
          return oIInfraRemoteDb.Scalar<int?>(lsRequest.ToString(), _thirdPartyId);
        }
        // Returned only when the handle is not connected; no query is sent.
        return new ReturnCodeGeneric<int?>(ReturnCode.NONE_DATABASE_CONNECTED, null);
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
        // The exception path returns NOT_OK with null, the same value as a lookup that found
        // nothing but with a different code.
        return new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      }
      finally
      {
        if (oIInfraRemoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
          oIInfraRemoteDb = null;
        }
      }
    }

    /// <summary>
    /// Get the log id identified by its Guid in database
    /// </summary>
    /// <param name="_logGuid">The guid of the log</param>
    /// <returns>return the log id, returns null if log was not found</returns>
    public ReturnCodeGeneric<int?> GetIdByGuid(string _logGuid)
    {
      IInfraRemoteDb oIInfraRemoteDb = null;
      try
      {
        // LIKE treats % and _ inside _logGuid as wildcards; a plain GUID string contains neither,
        // so for it the test behaves like equality. No connection status check precedes the call.
        string lsRequest = @"SELECT TOP 1 ID FROM Log WHERE Guid LIKE @1";
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdByGuid", m_LogType);
        return oIInfraRemoteDb.Scalar<int?>(lsRequest, _logGuid);
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        if (oIInfraRemoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
          oIInfraRemoteDb = null;
        }
      }
      // Reached only after an exception, since every other path returns from inside the try.
      return new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Check that the logsheet is used in the log table
    /// </summary>
    /// <param name="_logSheetId">Id of the logsheet to check</param>
    /// <returns>1 if at least one log belongs to the logsheet, null otherwise</returns>
    public ReturnCodeGeneric<int?> IsALogForLogsheet(int _logSheetId)
    {
      IInfraRemoteDb oIInfraRemoteDb = null;
      try
      {
        // Returns the constant 1 when at least one log belongs to the logsheet, and no row
        // otherwise, which Scalar<int?> turns into null; a null value with code OK therefore means
        // the logsheet has no logs.
        string lsRequest = @"SELECT TOP 1 1 FROM Log WHERE LogSheetID = @1";
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsALogForLogsheet", m_LogType);
        return oIInfraRemoteDb.Scalar<int?>(lsRequest.ToString(), _logSheetId);
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        if (oIInfraRemoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
          oIInfraRemoteDb = null;
        }
      }
      // Reached only after an exception.
      return new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Check the count of Log from Logsheet
    /// </summary>
    /// <param name="_logSheetId">Id of the logsheet to check</param>
    /// <returns>Return the count of log, 0 in other case</returns>
    public ReturnCodeGeneric<int> CountLogFromLogsheet(int _logSheetId)
    {
      IInfraRemoteDb oIInfraRemoteDb = null;
      try
      {
        // COUNT returns one row even when nothing matches, so an unknown or empty logsheet gives
        // OK with 0 rather than a missing value.
        string lsRequest = @"SELECT COUNT(ID) FROM Log WHERE LogSheetID = @1";
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CountLogFromLogsheet", m_LogType);
        return oIInfraRemoteDb.Scalar<int>(lsRequest.ToString(), _logSheetId);
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        if (oIInfraRemoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
          oIInfraRemoteDb = null;
        }
      }
      // Reached only after an exception; the 0 here is the same value a logsheet without logs
      // returns, so callers must check the code.
      return new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
    }

    /// <summary>
    /// Check if log id is in database
    /// </summary>
    /// <param name="_logId">Id of log to check</param>
    /// <returns>log is in database</returns>
    public ReturnCodeGeneric<bool> IsLogIdInDb(int _logId)
    {
      IInfraRemoteDb oIInfraRemoteDb = null;
      ReturnCodeGeneric<bool> returnValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
      try
      {
        // Existence is judged by whether an ID comes back: no row leaves loResult null, which maps
        // to false.
        string lsRequest = @"SELECT ID FROM Log WHERE ID=@1";
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsLogIdInDb", m_LogType);
        if (oIInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          object loResult = null;
          ReturnCode lReturnCode = oIInfraRemoteDb.Scalar(ref loResult, lsRequest.ToString(), _logId);
          if (lReturnCode != null)
          {
            returnValue.ReturnCode = lReturnCode;
          }

          // Control Return
          if (returnValue == ReturnCode.OK)
            returnValue.ReturnValue = loResult != null && loResult != DBNull.Value;
          else
          {
            // A non-OK Scalar code is normalised to NOT_OK with false, so a query failure is never
            // reported as an existing log.
            returnValue.ReturnCode = ReturnCode.NOT_OK;
            returnValue.ReturnValue = false;
          }
        }
        else
        {
          returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
        returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        if (oIInfraRemoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
          oIInfraRemoteDb = null;
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Delete logs by logsheets
    /// </summary>
    /// <param name="_logsheetId">The id of the logsheet to deleted</param>
    /// <returns>nb of deleted logs status</returns>
    public ReturnCodeGeneric<int> DeleteByLogsheetId(int _logsheetId)
    {
      IInfraRemoteDb oIInfraRemoteDb = null;
      // Starts as NOT_OK with 0 deleted; the value reported for a missing connection or an
      // exception.
      ReturnCodeGeneric<int> oReturnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      try
      {
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteByLogIds", m_LogType);
        if (oIInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          string lsRequest = "DELETE FROM Log WHERE LogsheetID = @1";
          // @1 is bound to _logsheetId; Delete returns the affected-row count, which becomes the
          // method's result when a result object comes back.
          ReturnCodeGeneric<int> lReturnCode = oIInfraRemoteDb.Delete(lsRequest, _logsheetId);
          if (lReturnCode != null)
          {
            oReturnValue = lReturnCode;
          }

          // Any non-OK outcome forces the count to 0, so a failing code is never paired with a
          // nonzero count.
          if (oReturnValue != ReturnCode.OK)
            oReturnValue.ReturnValue = 0;
        }
        else
        {
          oReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
        oReturnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        if (oIInfraRemoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
          oIInfraRemoteDb = null;
        }
      }
      return oReturnValue;
    }

    /// <summary>
    /// Check that all these id belong to the same profile
    /// </summary>
    /// <param name="_logIds">List of log ID</param>
    /// <returns>ReturnCodeGeneric (OK and the profileId) OR (NOT_OK and null)</returns>
    public ReturnCodeGeneric<int?> CheckLogsAreSameProfile(List<int> _logIds)
    {
      // An empty list is treated as a success with no profile, whereas CheckLogsAsSameProfile
      // returns NOT_OK for empty input.
      if (_logIds.Count < 1)
        return new ReturnCodeGeneric<int?>(ReturnCode.OK, null);

      IInfraRemoteDb oIInfraRemoteDb = null;
      SqlDataReader oSqlDataReader = null;

      try
      {
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CountLogFromLogsheet", m_LogType);

        // One aggregate row: COUNT(DISTINCT ProfileID) ignores NULLs and MAX gives the sole
        // profile when that count is 1. Example: profiles {7, 7, NULL} give count 1 and max 7, so
        // 7 is returned; {7, 9} give count 2 and null. Ids are joined without spaces, e.g. "ID in
        // (3,4)".
        string lsRequest = "select count(distinct ProfileID), max(ProfileID) from log where ID in (" + string.Join(",", _logIds) + ")";

        ReturnCode lCode = oIInfraRemoteDb.Select(ref oSqlDataReader, lsRequest);
        // The Select code is carried into the result whatever the row contains, so OK with null
        // means the logs do not share exactly one profile.
        ReturnCodeGeneric<int?> loReturn = new ReturnCodeGeneric<int?>(lCode, null);

        if (oSqlDataReader.Read())
        {
          // GetSqlInt32 is used for the max so a NULL is visible through IsNull instead of
          // throwing, which happens when every listed log has no profile or none exist.
          int liCount = oSqlDataReader.GetInt32(0);
          SqlInt32 loSqlInt32 = oSqlDataReader.GetSqlInt32(1);
          if ((liCount == 1) && !(loSqlInt32.IsNull))
            loReturn.ReturnValue = loSqlInt32.Value;
        }

        return loReturn;

      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        try
        {
          if (oSqlDataReader != null)
          {
            oSqlDataReader.Close();
            oSqlDataReader = null;
          }
        }
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
        try
        {
          if (oIInfraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
            oIInfraRemoteDb = null;
          }
        }
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
      }
      // Reached only after an exception, since the try returns its own result.
      return new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Determine if an Asset is associated to a Log
    /// </summary>
    /// <param name="_logId">log Id</param>
    /// <param name="_assetId">asset Id</param>
    /// <returns>True if the asset is associated to the log, false otherwise</returns>
    public ReturnCodeGeneric<bool> IsAssetAssociated(int _logId, int _assetId)
    {
      IInfraRemoteDb oIInfraRemoteDb = null;
      ReturnCodeGeneric<bool> returnValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
      try
      {
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToSomething", m_LogType);

        if (oIInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Existence test through the LogAsset link table: one constant row when the log is
          // linked to the asset, nothing otherwise.
          string lsRequest =
            "SELECT TOP 1 1 FROM Log JOIN LogAsset" +
            " ON Log.ID = LogAsset.LogID" +
            " WHERE Log.ID = @1" +
            " AND LogAsset.AssetID = @2";
          ReturnCodeGeneric<int?> loResult = oIInfraRemoteDb.Scalar<int?>(lsRequest, _logId, _assetId);
          // The Scalar code is copied in, and on OK the answer is true exactly when a row came
          // back; otherwise the value stays false.
          returnValue.ReturnCode = loResult;
          if (loResult == ReturnCode.OK)
          {
            returnValue.ReturnValue = loResult.ReturnValue != null;
          }
        }
        else
        {
          returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
        returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (oIInfraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
            oIInfraRemoteDb = null;
          }
        }
        catch (Exception oException)
        {
          oException.ToString();
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Determine if a mediaItem is associated to a Log
    /// </summary>
    /// <param name="_logId">Log Id</param>
    /// <param name="_mediaItemId">Media item Id</param>
    /// <returns>True if the media item is associated to the log, false otherwise</returns>
    public ReturnCodeGeneric<bool> IsMediaItemAssociated(int _logId, int _mediaItemId)
    {
      IInfraRemoteDb oIInfraRemoteDb = null;
      ReturnCodeGeneric<bool> returnValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
      try
      {
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToSomething", m_LogType);

        if (oIInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // A media item counts as associated when its media is listed as relevant for the log's
          // logsheet, so every log in that logsheet shares the same media associations; the link
          // goes through the logsheet, not through a per-log table.
          string lsRequest =
            "SELECT Top 1 1 FROM Log JOIN LogsheetRelevantMedia ON Log.LogsheetID = LogsheetRelevantMedia.LogsheetID " +
            " JOIN MediaItem ON MediaItem.MediaID = LogsheetRelevantMedia.MediaID " +
            " WHERE Log.ID = @1 AND MediaItem.ID = @2";

          ReturnCodeGeneric<int?> loResult = oIInfraRemoteDb.Scalar<int?>(lsRequest, _logId, _mediaItemId);

          returnValue.ReturnCode = loResult;
          if (loResult == ReturnCode.OK)
          {
            // A null scalar means no joined row, so the answer is false with code OK.
            returnValue.ReturnValue = loResult.ReturnValue != null;
          }
        }
        else
        {
          returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
        returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (oIInfraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
            oIInfraRemoteDb = null;
          }
        }
        catch (Exception oException)
        {
          oException.ToString();
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Increment the version of all log needed
    /// </summary>
    /// <param name="_logIds">List of id in log</param>
    /// <returns>loReturnCode : Count of line affected in Log table</returns>
    public ReturnCodeGeneric<int> IncrementLogsVersion(List<int> _logIds)
    {
      IInfraRemoteDb oIInfraRemoteDb = null;
      // Starts as NOT_OK with 0 rows affected; replaced wholesale by Update's result when
      // connected.
      ReturnCodeGeneric<int> loReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UnlockAllFromUser", m_LogType);
        if (oIInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // One statement bumps Version for every listed id. Example: ids [2, 5] give "ID in
          // (2,5)", and the returned count is the number of rows touched, which is smaller than
          // the list when some ids are missing. UpdateMultiLog bumps Version the same way as part
          // of its update.
          string lsRequest = "UPDATE Log SET Version= Version+1 WHERE ID in (" + string.Join(",", _logIds) + ")";

          loReturnCode = oIInfraRemoteDb.Update(lsRequest);
        }
        else
        {
          loReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
        loReturnCode.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (oIInfraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
            oIInfraRemoteDb = null;
          }
        }
        catch (Exception oException)
        {
          oException.ToString();
        }
      }
      return loReturnCode;
    }

    /// <summary>
    /// <code>NO LOCK IN DB</code>Update some properties for a list of logs
    /// Used only for log validation
    /// </summary>
    /// <param name="_log">(<code>IDALog</code>) Object that contain properties to update</param>
    /// <param name="_logIds">(<code>List(Of Integer)</code>) List of Logs</param>
    /// <returns>Return code with number of update lines</returns>
    /// <seealso cref="IDALog"/>
    /// <seealso cref="ReturnCode"/>
    /// <seealso cref="ReturnCodeGeneric(Of Integer)"/>
    public ReturnCodeGeneric<int> UpdateMultiLog(IDALog _log, List<int> _logIds)
    {
      // Starts as NOT_OK with 0; an exception before Update assigns a result leaves it so.
      ReturnCodeGeneric<int> loReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      IInfraRemoteDb oIpRemoteDb = null;
      try
      {
        StringBuilder lUpdateQry = new StringBuilder();
        List<object> loParams = new List<object>();

        // The SET clause lists only fields whose WasChanged flag is set. Each placeholder number
        // is taken from the current parameter count, so the numbers stay consecutive whatever
        // subset changed. Example: only FlagComment and InterestLevel changed gives "SET
        // FlagComment = @1, InterestLevel = @2, Version=Version+1" with two parameters.
        lUpdateQry.Append("UPDATE Log SET ");

        if (_log.Description.WasChanged)
        {
          // A comma is written only before the second and later assignments, since the parameter
          // count equals the number already written.
          if (loParams.Count > 0)
          {
            lUpdateQry.Append(",");
          }
          lUpdateQry.Append(" Description = @").Append(loParams.Count + 1);
          // The value is added right after its placeholder is written, so its position in loParams
          // matches the @ number.
          loParams.Add(_log.Description.Value);
        }
        if (_log.TapeID.WasChanged)
        {
          if (loParams.Count > 0)
          {
            lUpdateQry.Append(",");
          }
          lUpdateQry.Append(" TapeID = @").Append(loParams.Count + 1);
          loParams.Add(_log.TapeID.Value);
        }
        if (_log.FlagComment.WasChanged)
        {
          if (loParams.Count > 0)
          {
            lUpdateQry.Append(",");
          }
          lUpdateQry.Append(" FlagComment = @").Append(loParams.Count + 1);
          loParams.Add(_log.FlagComment.Value);
        }
        if (_log.HighlightColor.WasChanged)
        {
          if (loParams.Count > 0)
          {
            lUpdateQry.Append(",");
          }
          lUpdateQry.Append(" HighlightColor = @").Append(loParams.Count + 1);
          loParams.Add(_log.HighlightColor.Value);
        }
        if (_log.InterestLevel.WasChanged)
        {
          if (loParams.Count > 0)
          {
            lUpdateQry.Append(",");
          }
          lUpdateQry.Append(" InterestLevel = @").Append(loParams.Count + 1);
          loParams.Add(_log.InterestLevel.Value);
        }
        // When no field changed, no handle is created, the Version is not incremented, and OK with
        // 0 rows is returned.
        if (loParams.Count > 0)
        {
          // Ids go into the statement text while field values travel as parameters; the Version
          // increment is appended to every real update so other readers can notice the change.
          lUpdateQry.AppendFormat(", Version=Version+1 WHERE ID IN ({0})", string.Join(",", _logIds));
          oIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsALogForLogsheet", m_LogType);
          // The parameter array is passed in list order, which is the @1, @2 numbering built
          // above.
          loReturnCode = oIpRemoteDb.Update(lUpdateQry.ToString(), loParams.ToArray());
        }
        else
        {
          loReturnCode.ReturnCode = ReturnCode.OK;
          loReturnCode.ReturnValue = 0;
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        if (oIpRemoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(oIpRemoteDb);
          oIpRemoteDb = null;
        }
      }
      return loReturnCode;
    }

    #endregion Public Methods

    #region Static Public methods

    /// <summary>
    /// Retrieve all logs associated to an asset, directly or through their logsheet
    /// </summary>
    /// <param name="_AssetID">Id of the associated asset</param>
    /// <returns>the list of logs</returns>
    public ReturnCodeGeneric<List<IDALog>> GetLogsForAssetID(int _AssetID)
    {
      ReturnCodeGeneric<List<IDALog>> returnValue = new ReturnCodeGeneric<List<IDALog>>(ReturnCode.NOT_OK, null);

      IDAPrivateLog loIDALogs = null;

      try
      {
        // Two routes to a log: linked directly through LogAsset, or belonging to a logsheet linked
        // through LogsheetAsset. UNION removes a log reached by both routes, and ORDER BY
        // LogsheetID groups the result by logsheet. The IF EXISTS guard skips the union when the
        // asset has neither kind of link.
        string lsRequest =
        @"IF Exists ((SELECT TOP 1 1 FROM LogAsset WHERE AssetID = @1) UNION ALL (SELECT TOP 1 1 FROM lOGSHEETAsset where AssetId = @1))
BEGIN
SELECT Log.* FROM Log, logasset where  Log.ID=LogAsset.LogID and LogAsset.AssetID = @1
UNION
SELECT Log.* FROM Log, lOGSHEETAsset where  Log.LogsheetID=lOGSHEETAsset.LogsheetID and lOGSHEETAsset.AssetID = @1
ORDER BY LogsheetID ASC
END";
        // The log instance serves only as a query runner and row mapper; it is destroyed through
        // DAFactory in the finally block.
        loIDALogs = FactoryPrivate.Instance.CreateLog();
        // @1 is bound to _AssetID for all four occurrences in the batch.
        returnValue = loIDALogs.SelectFromDB(lsRequest, new object[] { _AssetID }, false);
      }

      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
        returnValue.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (loIDALogs != null)
          {
            DAFactory.Instance.Destroy(loIDALogs);
            loIDALogs = null;
          }
        }
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Retrieve every log where the clip is a log clip
    /// </summary>
    /// <param name="_assetItemID"> id of the clip's item </param>
    /// <returns>List of logs</returns>
    public ReturnCodeGeneric<List<IDALog>> GetLogsFromAssetItemID(int _assetItemID)
    {
      ReturnCodeGeneric<List<IDALog>> oReturnCode = new ReturnCodeGeneric<List<IDALog>>(ReturnCode.NOT_OK, null);

      string lsRequest; //request

      IDAPrivateLog loIDALogs = null;
      try
      {
        // Resolves the asset item to its asset, then returns logs linked to that asset through
        // LogAsset. Unlike GetLogsForAssetID, logsheet-level links are not followed, and EXISTS
        // keeps each log once even if several link rows match.
        lsRequest =
          "SELECT * FROM Log" +
          " WHERE EXISTS (SELECT 1 FROM LogAsset" +
          " INNER JOIN AssetItem ON LogAsset.AssetID=AssetItem.AssetID" +
          " WHERE AssetItem.ID=@1" +
          " AND Log.ID=LogAsset.LogID)" +
          " ORDER BY LogsheetID ASC";
        loIDALogs = FactoryPrivate.Instance.CreateLog();
        oReturnCode = loIDALogs.SelectFromDB(lsRequest, new object[] { _assetItemID }, false);
      }
      catch (Exception oException)
      {
        oReturnCode.ReturnCode = ReturnCode.NOT_OK;
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        try
        {
          if (loIDALogs != null)
          {
            DAFactory.Instance.Destroy(loIDALogs);
            loIDALogs = null;
          }
        }
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
      }
      return oReturnCode;
    }

    /// <summary>
    /// Retrieve the VideoId associated to the log's media
    /// </summary>
    /// <param name="_logID"> id of log </param>
    /// <param name="_userManager">Instance of the user manager</param>
    /// <returns> the clip </returns>
    public string GetClipForALog(int _logID, IDAUserManager _userManager)
    {
      IInfraRemoteDb oIpRemoteDB = null;
      SqlDataReader oSqlReader = null;
      string lsReturn = String.Empty;
      try
      {
        oIpRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipForALog", m_LogType);
        // Returns DisplayLsmKey of online asset items that come from a media item relevant to the
        // log's logsheet (matched on LouthID), whose asset is linked to the log with no
        // ProtectedMediaID, and that pass the user manager's AssetItemClause, which is spliced in
        // as SQL text. Previews come first, then longer LimitDuration.
        string lsRequest =
          "SELECT AssetItem.DisplayLsmKey FROM LogsheetRelevantMedia, MediaItem, AssetItem, Asset "
          + " WHERE AssetItem.AssetID = Asset.ID AND LogsheetRelevantMedia.MediaID= MediaItem.MediaID"
          + " AND AssetItem.SourceLouthID=MediaItem.LouthID "
          + "\tAND AssetItem.Online=@2"
          + "\tAND LogsheetRelevantMedia.LogsheetID=(SELECT LogSheetID FROM Log WHERE Log.ID=@1) "
          + "\tAND EXISTS (SELECT 0 FROM LogAsset WHERE LogID=@1 AND LogAsset.AssetID=AssetItem.AssetID AND ProtectedMediaID is NULL) "
          + " AND " + _userManager.AssetItemClause + " ORDER BY IsPreview DESC, LimitDuration DESC";

        // @1 is bound to _logID and @2 to 1 passed as a byte for the Online test. Failure leaves
        // the empty string, the same value as finding no clip.
        if (oIpRemoteDB.Select(ref oSqlReader, lsRequest, _logID, (byte)1) == ReturnCode.OK && oSqlReader != null)
        {
          // Keys are joined with commas. Example: rows "A1", NULL, "B2" give "A1,B2,", and the
          // trailing comma is then cut to "A1,B2".
          while (oSqlReader.Read())
          {
            if (!oSqlReader.IsDBNull(0))
              lsReturn += oSqlReader.GetString(0) + ",";
          }
          if (lsReturn.Length > 0)
            lsReturn = lsReturn.Substring(0, lsReturn.Length - 1);
        }
      }
      catch (Exception e)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (oSqlReader != null)
          {
            oSqlReader.Close();
            oSqlReader = null;
          }
          if (oIpRemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIpRemoteDB);
            oIpRemoteDB = null;
          }
        }
        catch (Exception eFinally)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, eFinally);
        }
      }
      return lsReturn;
    }

    /// <summary>
    /// Retrieve all keyword behind the Log in the same LogSheet and before it 
    /// </summary>
    /// <param name="_tc">the Time Code to get the LogsKeyword</param>
    /// <param name="_logsheetId">the LogsheetId</param>
    /// <returns>the list of keywords</returns>    
    public ReturnCodeGeneric<List<IDAKeyword>> GetNearestLogKeyword(TimeCode _tc, int _logsheetId)
    {
      string lsRequest = string.Empty;
      // Starts null, so an exception returns null rather than a non-OK ReturnCodeGeneric; callers
      // must check for null.
      ReturnCodeGeneric<List<IDAKeyword>> oReturnCode = null;
      try
      {
        IDAPrivateKeyword oIDAPrivateKeyword = FactoryPrivate.Instance.CreateKeyword();
        // The inner query keeps logs of the logsheet strictly before the time code and takes the
        // one with the smallest absolute difference, which is the closest earlier log; its
        // keywords are then returned. Example: logs at 100, 250 and 400 with _tc 300 give
        // differences 200 and 50, so the log at 250; a log exactly at 300 is excluded by the
        // strict comparison.
        lsRequest =
          @"SELECT * from Keyword where ID in (SELECT KWID "
           + " FROM   LogKeyWord, "
           + " (SELECT TOP 1 Abs(DoNotUseTimeCodePrimaryWithoutTypeForOptimization  - @1) AS  Diff, "
           + " ID  FROM   Log  WHERE  LogsheetID = @2  AND DoNotUseTimeCodePrimaryWithoutTypeForOptimization <  @1  ORDER  BY Diff ASC) NearestLog "
           + " WHERE  LogKeyWord.logid = NearestLog.id) ";
        // The time code is converted with ToDB and cast to Int64 so it compares against the stored
        // integer column; @1 is used twice and @2 is the logsheet.
        oReturnCode = oIDAPrivateKeyword.SelectFromDB(lsRequest, new object[] { (Int64)_tc.ToDB(), _logsheetId }, false);
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      return oReturnCode;
    }

    /// <summary>
    /// Retrieve Log's keywords
    /// </summary>
    /// <param name="_logId">Id of the log to retrieve keywords from</param>
    /// <returns>List of keywords of the log</returns>
    public ReturnCodeGeneric<List<IDAKeyword>> RetrieveKeywordsFromDB(int _logId)
    {
      ReturnCodeGeneric<List<IDAKeyword>> oReturnCode = new ReturnCodeGeneric<List<IDAKeyword>>(ReturnCode.NOT_OK, null);
      try
      {
        // Passing a null transaction makes the other overload read through SelectFromDB's own
        // connection.
        oReturnCode = RetrieveKeywordsFromDB(null, _logId);
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      return oReturnCode;
    }

    /// <summary>
    /// Retrieve Log's keywords
    /// </summary>
    /// <param name="_IpRemoteDB">Transaction where to read the log's keywords</param>
    /// <param name="_logId">Id of the log to retrieve keywords from</param>
    /// <returns>List of keywords of the log</returns>
    public ReturnCodeGeneric<List<IDAKeyword>> RetrieveKeywordsFromDB(IDADBTransaction _IpRemoteDB, int _logId)
    {
      string lsRequest = string.Empty;
      // Starts null, so an exception returns null rather than a non-OK result.
      ReturnCodeGeneric<List<IDAKeyword>> oReturnCode = null;
      try
      {
        IDAPrivateKeyword oIDAPrivateKeyword = FactoryPrivate.Instance.CreateKeyword();
        // Ordered by Num, the position written by SaveKeywords, so keywords return in the order
        // they were saved.
        lsRequest = "SELECT Keyword.* FROM LogKeyword JOIN Keyword ON KWID = Keyword.ID "
                  + " where LogID = @1 ORDER BY NUm ASC";
        // With a transaction the read goes through it, so it can be used within the same
        // transaction that SaveKeywords wrote through.
        if (_IpRemoteDB != null)
          oReturnCode = oIDAPrivateKeyword.SelectFromDB(_IpRemoteDB, lsRequest, new object[] { _logId }, false);
        else
          oReturnCode = oIDAPrivateKeyword.SelectFromDB(lsRequest, new object[] { _logId }, false);
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      return oReturnCode;
    }

    /// <summary>
    /// Retrieve keywords by asset id
    /// </summary>
    /// <param name="_assetId">Id of the asset</param>
    /// <returns>Dictionary of keywords by log id</returns>
    public ReturnCodeGeneric<Dictionary<int, List<IDAKeyword>>> RetrieveKeywordsByAssetId(int _assetId)
    {
      ReturnCodeGeneric<Dictionary<int, List<IDAKeyword>>> oReturnValue = new ReturnCodeGeneric<Dictionary<int, List<IDAKeyword>>>(null);
      IInfraRemoteDb oIpRemoteDb = null;
      SqlDataReader oSqlReader = null;
      // Pairs of log id and keyword are collected first and grouped after the reader is exhausted.
      var liList = new List<Tuple<int, IDAKeyword>>();
      try
      {
        // Same two-route shape as GetLogsForAssetID, projecting Log.ID ahead of the keyword
        // columns; UNION drops a pair reached both directly and through the logsheet. Logs with no
        // keywords produce no row.
        string lsRequest =
          @"
          IF exists ((SELECT TOP 1 1 FROM LogAsset WHERE AssetID = @1) UNION ALL (SELECT TOP 1 1 FROM LogsheetAsset where AssetId = @1))
          BEGIN
            SELECT Log.ID, Keyword.* FROM Log, LogAsset, LogKeyword, Keyword WHERE Log.ID = LogAsset.LogID AND LogAsset.AssetID = @1 AND KWID = Keyword.ID AND LogKeyword.LogID = Log.ID
            UNION
            SELECT Log.ID, Keyword.* FROM Log, LogsheetAsset, LogKeyword, Keyword WHERE Log.LogsheetID = LogsheetAsset.LogsheetID AND LogsheetAsset.AssetID = @1 AND KWID = Keyword.ID AND LogKeyword.LogID = Log.ID
          END
        ";

        oIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("RetrieveKeywordsByAssetId", m_LogType);

        // Success of Select is tested directly; on failure the dictionary stays null with the
        // initial code.
        if (oIpRemoteDb.Select(ref oSqlReader, lsRequest, _assetId))
        {
          while (oSqlReader.Read())
          {
            // SetFieldValue maps the keyword columns of the current row; column 0, the log id, is
            // read separately.
            IDAKeyword keyword = DAFactory.Instance.CreateIDAKeyword(m_LogType);
            ((IDAPrivateKeyword)keyword).SetFieldValue(oSqlReader, false);
            liList.Add(Tuple.Create(oSqlReader.GetInt32(0), keyword));
          }
          // Grouping by log id, e.g. rows (10, kwA), (10, kwB), (12, kwA) give {10: [kwA, kwB],
          // 12: [kwA]}. Keyword order within a log is not defined since the query has no ORDER BY.
          oReturnValue.ReturnValue =
            liList.GroupBy(t => t.Item1)
            .ToDictionary(g => g.Key, g => g.Select(t => t.Item2).ToList());
          oReturnValue.ReturnCode = ReturnCode.OK;
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        try
        {
          if (oSqlReader != null)
          {
            oSqlReader.Close();
            oSqlReader = null;
          }
          if (oIpRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIpRemoteDb);
            oIpRemoteDb = null;
          }
        }
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
      }
      return oReturnValue;
    }

    /// <summary>
    /// Save Log's keywords in a new database transaction
    /// </summary>
    /// <param name="_Keywords">Keywords to save for the log</param>
    /// <param name="_logId">Id of the log</param>
    public bool SaveKeywords(List<IDAKeyword> _Keywords, int _logId)
    {
      bool lbReturn = false;
      IDADBTransaction oDbTransaction = null;
      try
      {
        // Creates its own transaction for the overload and destroys it in finally, so the caller
        // does not manage one.
        oDbTransaction = DAFactory.Instance.CreateIDADBTransaction("Logsheet");
        lbReturn = SaveKeywords(oDbTransaction, _Keywords, _logId);
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        if (oDbTransaction != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(oDbTransaction);
          oDbTransaction = null;
        }
      }
      return lbReturn;
    }

    /// <summary>
    /// Save Log's keywords in the given database transaction
    /// </summary>
    /// <param name="_DbTransaction">Transaction where to save the log's keywords</param>
    /// <param name="_Keywords">Keywords to save for the log</param>
    /// <param name="_logId">Id of the log</param>
    /// <returns>Operation successful</returns>
    public bool SaveKeywords(IDADBTransaction _DbTransaction, List<IDAKeyword> _Keywords, int _logId)
    {
      bool lbReturn = false;
      int liKeywordIdByName = 0;
      try
      {
        // A null list changes nothing and returns false; an empty list removes every keyword link
        // of the log and returns true.
        if (_Keywords != null)
        {
          // The log's link set is replaced whole: every existing LogKeyword row for the log is
          // deleted first, then one row per keyword is inserted.
          ReturnCodeGeneric<int> loRC = ((PrivateDBTransaction)_DbTransaction).IPRemoteDB.Delete("DELETE FROM LogKeyword WHERE LogID = @1", _logId);
          if (loRC == ReturnCode.OK)
          {
            // The loop stops at the first failed link insert because loRC is turned to NOT_OK;
            // rows inserted before that point remain in the transaction.
            for (int liIterator = 0; liIterator < _Keywords.Count && loRC == ReturnCode.OK; liIterator++)
            {
              // Reset on each pass so an id found for an earlier keyword is never applied to this
              // one.
              liKeywordIdByName = 0;
              try
              {
                // The name is trimmed and lowercased before the lookup, so " Goal" and "goal"
                // resolve to the same stored keyword; a lookup failure is logged and treated as
                // not found.
                ReturnCodeGeneric<int?> liResult = DAStatic.Instance.KeywordStatic.IsKeywordCaseInsensistiveNameExist(_DbTransaction, _Keywords[liIterator].Value.Value.Trim().ToLower());
                if (liResult == ReturnCode.OK)
                {
                  if (liResult.ReturnValue.HasValue)
                  {
                    liKeywordIdByName = liResult.ReturnValue.Value;
                  }
                }
              }
              catch (Exception oException)
              {
                InfraStatic.Instance.Log.AddException(m_LogType, oException);
              }
              // An id found by name is adopted only when the keyword has none or a non-positive
              // one; an id already set by the caller is kept.
              if (liKeywordIdByName > 0)
              {
                if (_Keywords[liIterator].ID.IsNull || _Keywords[liIterator].ID.Value <= 0)
                {
                  _Keywords[liIterator].ID.Value = liKeywordIdByName;
                  ((IDADataObjectBase<IDAKeyword>)_Keywords[liIterator]).LoadFromDB(false);    // Update keyword ID
                }
              }
              // Keyword not saved before
              if (_Keywords[liIterator].ID.IsNull)
              {
                // Set it as Note Event by default
                if (_Keywords[liIterator].Type.IsNull)
                  _Keywords[liIterator].Type.Value = CIPRemoteConstants.KeywordType.NOTE_EVENT;

                // First try to load keyword with same in DB ...
                if (((IDADataObjectBase<IDAKeyword>)_Keywords[liIterator]).LoadFromDB(false) != ReturnCode.OK)
                {
                  // ... No keyword with same caracteristics none, so save the keyword ...
                  if (((IDADataObjectBase<IDAKeyword>)_Keywords[liIterator]).InsertInDB(false) != ReturnCode.OK)
                  {
                    // A failed keyword insert is only logged; if its ID is still null afterward,
                    // the keyword is skipped below without failing the save.
                    InfraStatic.Instance.Log.AddError(m_LogType, " Save Log : error saving keywords in database!!!");
                  }
                }
              }
              if (!_Keywords[liIterator].ID.IsNull)
              {
                // Num stores the list index, e.g. the third keyword gets 2, and
                // RetrieveKeywordsFromDB orders by it; skipped keywords leave gaps in the
                // numbering.
                if (((PrivateDBTransaction)_DbTransaction).IPRemoteDB.Insert("INSERT INTO LogKeyword(LogID,KWID, Num) VALUES (@1,@2,@3)",
                                                                _logId, _Keywords[liIterator].ID.Value, liIterator) != ReturnCode.OK)
                {
                  loRC.ReturnCode = ReturnCode.NOT_OK;
                }
              }
            }
            // True only if the delete and every link insert succeeded.
            if (loRC == ReturnCode.OK)
              lbReturn = true;
          }
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      return lbReturn;
    }
    #endregion

    #region Locking Part

    /// <summary>
    /// Retrieve the distinct profile ids of the logs
    /// </summary>
    /// <param name="_logIds">List of the log ids</param>
    /// <returns>The list of profile ids</returns>
    public ReturnCodeGeneric<List<int>> GetLogsProfileId(string _logIds)
    {
      IInfraRemoteDb oIInfraRemoteDb = null;
      ReturnCodeGeneric<List<int>> returnValue = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
      SqlDataReader oSqlDataReader = null;
      // Collects distinct profile ids in first-seen order; assigned to the result even when Select
      // fails.
      List<int> liListKeys = new List<int>();

      try
      {
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteUFLog", m_LogType);

        // The comma-separated string is rebuilt through ToIdList, so only parsed integers are
        // written into the statement.
        string lsRequest = "Select ProfileID from Log where ID in(" + ToIdList(_logIds) + ")";

        if (oIInfraRemoteDb.Select(ref oSqlDataReader, lsRequest) == ReturnCode.OK)
        {
          while (oSqlDataReader.Read())
          {
            // NULL profiles and repeats are dropped in memory, since the query itself does not use
            // DISTINCT.
            if (!oSqlDataReader.IsDBNull(0) && !liListKeys.Contains(oSqlDataReader.GetInt32(0)))
            {
              liListKeys.Add(oSqlDataReader.GetInt32(0));
            }
          }
          returnValue.ReturnCode = ReturnCode.OK;
        }

        // Set even when Select failed, so a NOT_OK result carries an empty list rather than null;
        // after an exception it stays null.
        returnValue.ReturnValue = liListKeys;
      }
      catch (Exception e)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, e);
      }
      finally
      {
        if (oSqlDataReader != null)
        {
          oSqlDataReader.Close();
          oSqlDataReader = null;
        }
        if (oIInfraRemoteDb != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
          oIInfraRemoteDb = null;
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Rebuild a comma separated list of log ids from its integer values
    /// </summary>
    /// <param name="_logIds">Comma separated list of log ids</param>
    /// <returns>The list of ids as integers joined by commas</returns>
    private static string ToIdList(string _logIds)
    {
      // Null input yields an empty string.
      if (_logIds == null)
      {
        return string.Empty;
      }
      // Splits on commas, drops blank pieces and parses each with the invariant culture;
      // NumberStyles.Integer allows surrounding whitespace and a sign. Example: " 4, 7,,12" gives
      // "4,7,12". A piece that is not an integer throws FormatException, which GetLogsProfileId
      // catches and logs.
      return string.Join(",", _logIds.Split(',')
                                     .Where(s => s.Trim().Length > 0)
                                     .Select(s => int.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture)));
    }

    /// <summary>
    /// Return all logs Ids associated to a LogsheetId
    /// </summary>
    /// <param name="_logsheetID">The logsheetId</param>
    /// <returns> List of logsId</returns>
    public ReturnCodeGeneric<List<int>> GetID(int _logsheetID)
    {
      IInfraRemoteDb oIInfraRemoteDb = null;
      SqlDataReader oSqlDataReader = null;
      try
      {
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetID", m_LogType);
        if (oIInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Ids of every log in the logsheet; an unknown or empty logsheet gives OK with an empty
          // list.
          string lsRequest = "SELECT ID FROM Log WHERE LogsheetID = @1";

          ReturnCode lReturnCode = oIInfraRemoteDb.Select(ref oSqlDataReader, lsRequest, _logsheetID);

          if (lReturnCode == ReturnCode.OK)
          {
            List<int> loReturnValue = new List<int>();
            while (oSqlDataReader.Read())
            {
              loReturnValue.Add(oSqlDataReader.GetInt32(0));
            }
            return new ReturnCodeGeneric<List<int>>(ReturnCode.OK, loReturnValue);
          }
        }
        // Both a missing connection and a failed select end here as NOT_OK with null, without the
        // NONE_DATABASE_CONNECTED code other methods use.
        return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        try
        {
          if (oSqlDataReader != null)
          {
            oSqlDataReader.Close();
            oSqlDataReader = null;
          }
          if (oIInfraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
            oIInfraRemoteDb = null;
          }
        }
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
      }
      // Reached only after an exception, since the try returns on every other path.
      return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Method to update the field ThumbnailLastQuery 
    /// </summary>
    /// <param name="_inLogIds">Condition on the log ids to update</param>
    /// <returns>Count of lines aberrated in database</returns>
    public ReturnCodeGeneric<int> UpdateThumbnailLastQuery(String _inLogIds)
    {
      IInfraRemoteDb oIInfraRemoteDb = null;
      ReturnCodeGeneric<int> loRC = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      try
      {
        oIInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateThumbnailLastQuery", m_LogType);
        // _inLogIds is appended right after "WHERE ID ", so the caller supplies the whole
        // condition, e.g. "IN (3,8)" or "= 5". The stamp keeps those logs out of
        // GetLogIDFromThumbnail for 30 minutes.
        String lsRequest = "UPDATE Log SET ThumbnailLastQuery = GetDate() WHERE ID " + _inLogIds;
        loRC = oIInfraRemoteDb.Update(lsRequest);
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        try
        {
          if (oIInfraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIInfraRemoteDb);
            oIInfraRemoteDb = null;
          }
        }
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
      }
      return loRC;
    }
    #endregion

    #region Toolbox Part
    /// <summary>
    /// Method to retrieve id by Guid. 
    /// </summary>
    /// <param name="_Guid">Guid as input value.</param>
    /// <returns>int as return value</returns>
    public ReturnCodeGeneric<int> GetIDByGuid(Guid _Guid)
    {
      object resultQry = null;
      // The single-argument constructor sets int.MinValue as the not-found value; the code becomes
      // OK only on a hit.
      ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(int.MinValue);
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        // Guid.Empty skips the query and returns the initial result.
        if (_Guid != Guid.Empty)
        {
          infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);
          // The Guid is passed as @1 and compared with equality; the Scalar outcome is tested
          // directly as a condition.
          if (infraRemoteDb.Scalar(ref resultQry, @"SELECT ID FROM [Log] WHERE Guid = @1", _Guid))
          {
            if (resultQry != null && resultQry != DBNull.Value)
            {
              // The value is converted through its string form into an int.
              returnValue.ReturnValue = Convert.ToInt32(resultQry.ToString());
              returnValue.ReturnCode = ReturnCode.OK;
            }
          }
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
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
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Method to retrieve ids by Guids. 
    /// </summary>
    /// <param name="_Guid">List of Guids as input value.</param>
    /// <returns>List of int as return value</returns>
    public ReturnCodeGeneric<List<int>> GetIDsByGuids(List<Guid> _Guid)
    {
      ReturnCodeGeneric<List<int>> returnValue = new ReturnCodeGeneric<List<int>>(null);
      String lsGuids = String.Empty;
      IInfraRemoteDb infraRemoteDb = null;
      SqlDataReader sqlReader = null;
      try
      {
        if (_Guid != null && _Guid.Count > 0)
        {
          // Each Guid is written in its default string form between quotes and followed by a
          // comma. Example: two guids give "IN ('g1','g2',", and TrimEnd removes the last comma
          // before the closing parenthesis is added.
          lsGuids = "SELECT ID FROM [Log] WHERE Guid IN (";
          for (int liIterator = 0; liIterator < _Guid.Count; liIterator++)
          {
            lsGuids = lsGuids + "'" + _Guid[liIterator] + "',";
          }
          lsGuids = lsGuids.TrimEnd(new char[] { ',' }) + ")";

          infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDsByGuids", m_LogType);
          if (infraRemoteDb.Select(ref sqlReader, lsGuids))
          {
            // The list is created only on success. Guids with no matching log are omitted, so the
            // result can be shorter than the input and positions do not correspond to it.
            returnValue.ReturnValue = new List<int>();
            while (sqlReader.Read())
            {
              returnValue.ReturnValue.Add(sqlReader.GetInt32(0));
            }
            returnValue.ReturnCode = ReturnCode.OK;
          }
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        try
        {
          if (sqlReader != null)
          {
            sqlReader.Close();
            sqlReader = null;
          }
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Get the Guid of all logs having a specified asset guid.
    /// </summary>
    /// <param name="_assetGuid">The asset guid.</param>
    /// <returns>The log guid list.</returns>
    public ReturnCodeGeneric<List<Guid>> GetGuidsByAssetGuid(Guid _assetGuid)
    {
      IInfraRemoteDb oIpRemoteDb = null;
      ReturnCodeGeneric<List<Guid>> returnValue = new ReturnCodeGeneric<List<Guid>>(null);
      SqlDataReader oSqlReader = null;
      try
      {
        oIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidsByAssetGuid", m_LogType);

        if (oIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Logs linked directly through LogAsset to the asset with that Guid, ordered by
          // TimeCodePrimary.
          string lsRequest = @"
            SELECT l.[Guid]
            FROM [Log] l
            INNER JOIN LogAsset la ON l.[ID] = la.LogID
            INNER JOIN Asset a ON a.[ID] = la.AssetID
            WHERE a.[Guid] = @1
            ORDER BY l.TimeCodePrimary
          ";
          ReturnCode rCode = oIpRemoteDb.Select(ref oSqlReader, lsRequest, _assetGuid);

          // Any select failure, or a missing connection, leaves ReturnValue null with the initial
          // code.
          if (rCode == ReturnCode.OK)
          {
            returnValue.ReturnValue = new List<Guid>();
            while (oSqlReader.Read())
            {
              if (!oSqlReader.IsDBNull(0))
              {
                Guid guid;
                // A log reached through several link rows is kept once, at its first and so
                // earliest position in time code order.
                if (!returnValue.ReturnValue.Contains(guid = oSqlReader.GetGuid(0)))
                  returnValue.ReturnValue.Add(guid);
              }
            }
            returnValue.ReturnCode = ReturnCode.OK;
          }
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        try
        {
          if (oSqlReader != null)
          {
            oSqlReader.Close();
            oSqlReader = null;
          }
          if (oIpRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIpRemoteDb);
            oIpRemoteDb = null;
          }
        }
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Method to retrieve logs having id belonging to a given list.
    /// </summary>
    /// <param name="_IDs">List of ids as input value.</param>
    /// <returns>List of logs as return value</returns>
    public ReturnCodeGeneric<List<IDALog>> GetLogsByIDs(List<int> _IDs)
    {
      ReturnCodeGeneric<List<IDALog>> returnValue = new ReturnCodeGeneric<List<IDALog>>(null);
      String lsGuids = String.Empty;
      IInfraRemoteDb infraRemoteDb = null;
      SqlDataReader sqlReader = null;
      IDAPrivateLog log = null;
      try
      {
        if (_IDs != null && _IDs.Count > 0)
        {
          log = FactoryPrivate.Instance.CreateLog();

          // Integer ids are concatenated, e.g. [3, 8] give "ID IN (3,8)". Because everything is in
          // the text, SelectFromDB gets an empty parameter array. A null or empty list returns the
          // initial result with a null list.
          lsGuids = "SELECT * FROM [Log] WHERE ID IN (";
          for (int liIterator = 0; liIterator < _IDs.Count; liIterator++)
          {
            lsGuids = lsGuids + _IDs[liIterator] + ",";
          }
          lsGuids = lsGuids.TrimEnd(new char[] { ',' }) + ")";

          infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogsByIDs", m_LogType);
          returnValue = log.SelectFromDB(lsGuids, new object[0], false);
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        try
        {
          if (sqlReader != null)
          {
            sqlReader.Close();
            sqlReader = null;
          }
          if (infraRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
            infraRemoteDb = null;
          }
        }
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Method to retrieve the Guid of a log by its id. 
    /// </summary>
    /// <param name="_ID">Id as input value.</param>
    /// <returns>Guid as return value</returns>
    public ReturnCodeGeneric<Guid> GetGuidByID(int _ID)
    {
      object resultQry = null;
      ReturnCodeGeneric<Guid> returnValue = new ReturnCodeGeneric<Guid>(Guid.Empty);
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        // Non-positive ids skip the query and return Guid.Empty with the initial code.
        if (_ID > 0)
        {
          infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
          if (infraRemoteDb.Scalar(ref resultQry, @"SELECT Guid FROM [Log] WHERE ID = @1", _ID))
          {
            if (resultQry != null && resultQry != DBNull.Value)
            {
              // The Guid is rebuilt from the scalar's string form.
              returnValue.ReturnValue = new Guid(resultQry.ToString());
              returnValue.ReturnCode = ReturnCode.OK;
            }
          }
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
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
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Get the log id identified by its 3rdPartyID
    /// </summary>
    /// <param name="_ThirdPartyID"></param>
    /// <returns>return the log id, or int.MinValue if not found</returns>
    public ReturnCodeGeneric<int> GetIDByThirdPartyID(string _ThirdPartyID)
    {
      object resultQry = null;
      ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(int.MinValue);
      IInfraRemoteDb infraRemoteDb = null;
      try
      {
        // Only the exact empty string is skipped; whitespace or any other text is queried.
        if (_ThirdPartyID != string.Empty)
        {
          infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByThirdPartyID", m_LogType);
          // Unlike GetIdByThirdPartyId there is no TOP 1, and not found is signalled by
          // int.MinValue rather than a null value.
          if (infraRemoteDb.Scalar(ref resultQry, @"SELECT ID FROM [Log] WHERE ThirdParty_ID = @1", _ThirdPartyID))
          {
            if (resultQry != null && resultQry != DBNull.Value)
            {
              // Converted through the string form into an int; the code becomes OK only here.
              returnValue.ReturnValue = Convert.ToInt32(resultQry.ToString());
              returnValue.ReturnCode = ReturnCode.OK;
            }
          }
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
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
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Get the log indentify by its a Guid
    /// </summary>
    /// <param name="_guid"></param>
    /// <returns>return the log , or null if not found</returns>
    public IDALog GetLogByGuid(Guid _guid)
    {
      IDAPrivateLog log = null;
      IDALog returnValue = null;

      try
      {
        log = FactoryPrivate.Instance.CreateLog();
        // The Guid is set on a fresh log object before SelectFromDB is called on it.
        log.Guid.Value = _guid;

        ReturnCodeGeneric<List<IDALog>> loRCList = log.SelectFromDB(false);
        // A log is returned only when exactly one comes back; zero or several give null.
        if (loRCList && loRCList.ReturnValue != null && loRCList.ReturnValue.Count == 1)
        {
          returnValue = loRCList.ReturnValue[0];
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        try
        {
          if (log != null)
          {
            DAFactory.Instance.Destroy(log);
            log = null;
          }
        }
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Retrieve logs associated to an asset guid.
    /// </summary>
    /// <param name="_guid">The asset guid.</param>
    /// <returns> The list of IDALog.</returns>
    public ReturnCodeGeneric<List<IDALog>> GetLogsByAssetGuid(Guid _guid)
    {
      IInfraRemoteDb oIpRemoteDb = null;
      ReturnCodeGeneric<List<IDALog>> returnValue = new ReturnCodeGeneric<List<IDALog>>(null);
      SqlDataReader oSqlReader = null;
      try
      {
        // Only direct LogAsset links are followed, ordered by TimeCodePrimary; unlike
        // GetGuidsByAssetGuid, a log linked through several rows is not deduplicated here.
        string lsRequest = @"
          SELECT l.*
          FROM [Log] l
          INNER JOIN LogAsset la ON l.[ID] = la.LogID
          INNER JOIN Asset a ON a.[ID] = la.AssetID
          WHERE a.[Guid] = @1
          ORDER BY l.TimeCodePrimary
        ";
        oIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogsByAssetGuid", m_LogType);
        // The asset Guid is bound to @1 through the parameter array.
        returnValue = ((IDAPrivateLog)FactoryPrivate.Instance.CreateLog()).SelectFromDB(lsRequest, new object[] { _guid }, false);
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        try
        {
          if (oSqlReader != null)
          {
            oSqlReader.Close();
            oSqlReader = null;
          }
          if (oIpRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIpRemoteDb);
            oIpRemoteDb = null;
          }
        }
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Method to get all the autocomplete values
    /// </summary>
    /// <returns>Return the value</returns>
    public ReturnCodeGeneric<List<IDAAutoCompleteLog>> GetAutoCompleteValues()
    {
      IInfraRemoteDb oIpRemoteDb = null;
      ReturnCodeGeneric<List<IDAAutoCompleteLog>> returnValue = new ReturnCodeGeneric<List<IDAAutoCompleteLog>>(null);
      SqlDataReader oSqlReader = null;
      try
      {
        oIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAutoCompleteValues", m_LogType);

        if (oIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
        {
          // Reads every log in the table with no filter, so the result grows with the Log table.
          string lsRequest = @"SELECT ID, Description, TapeID FROM Log";
          ReturnCode rCode = oIpRemoteDb.Select(ref oSqlReader, lsRequest);

          if (rCode == ReturnCode.OK)
          {
            List<IDAAutoCompleteLog> lsoReturnValue = new List<IDAAutoCompleteLog>();
            while (oSqlReader.Read())
            {
              IDAAutoCompleteLog loIDAAutoCompleteLog = FactoryPrivate.Instance.CreateIDAAutoCompleteLog();
              // ID is read without a NULL check; NULL Description or TapeID leave those properties
              // as the factory created them.
              loIDAAutoCompleteLog.ID = oSqlReader.GetInt32(0);
              if (!oSqlReader.IsDBNull(1))
              {
                loIDAAutoCompleteLog.Description = oSqlReader.GetString(1);
              }
              if (!oSqlReader.IsDBNull(2))
              {
                loIDAAutoCompleteLog.TapeID = oSqlReader.GetString(2);
              }
              lsoReturnValue.Add(loIDAAutoCompleteLog);
            }
            returnValue.ReturnValue = lsoReturnValue;

            // The code becomes OK only after every row has been read; a failure partway through
            // leaves ReturnValue null.
            returnValue.ReturnCode = ReturnCode.OK;
          }
        }
      }
      catch (Exception oException)
      {
        InfraStatic.Instance.Log.AddException(m_LogType, oException);
      }
      finally
      {
        try
        {
          if (oSqlReader != null)
          {
            oSqlReader.Close();
            oSqlReader = null;
          }
          if (oIpRemoteDb != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(oIpRemoteDb);
            oIpRemoteDb = null;
          }
        }
        catch (Exception oException)
        {
          InfraStatic.Instance.Log.AddException(m_LogType, oException);
        }
      }
      return returnValue;
    }
    #endregion
    // Error or trace module
    protected string m_LogType = "DADataObject";
  }
}
