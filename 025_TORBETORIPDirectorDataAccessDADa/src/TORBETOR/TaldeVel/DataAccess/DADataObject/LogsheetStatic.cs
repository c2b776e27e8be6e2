/*
 * Reads and updates logsheet rows, their logs, keywords and linked media in a SQL database, and
 * reports failures through return-code objects and logged exceptions. Most methods follow the same
 * path: get a handle from InfraFactoryDataAccess, check that it is CONNECTED, run one SQL
 * statement, read a scalar or a SqlDataReader, then close the reader and Destroy the handle in
 * finally. The remaining methods hand the query to logsheet, log, keyword or asset objects through
 * their SelectFromDB. UpdatePMCoverageStatus and ComputeNbRelevantMedia share one CASE rule that
 * derives PMCoverageStatus from the stored NbProtected and NbRelevantMedia columns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Implements IDALogsheetStatic as a set of independent lookups keyed by logsheet id, guid,
  /// third-party id or name. The only instance field is the log category, so calls on one instance
  /// carry no state from one call to the next.
  /// </summary>
  internal class LogsheetStatic : IDALogsheetStatic
  {
    /// <summary>
    /// Category string given to CreateIInfraRemoteDb next to each method's own label, and to the
    /// AddException calls in this class, so connections and logged exceptions from this class share
    /// one tag.
    /// </summary>
    protected String m_LogType  = "DADataObject";

    #region IDALogsheetStatic Members

    /// <summary>
    /// Count the number of log into a specified logsheet
    /// </summary>
    /// <param name="_logsheetId"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<int> CountLog(int _logsheetId)
    {
        IInfraRemoteDb l_ipRemoteDb = null;
        // Starts as NOT_OK with a count of 0, so a failure before Scalar runs still hands back a
        // zero count along with an error code.
        ReturnCodeGeneric<int> l_returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
        try
        {
            // COUNT(0) counts rows whatever the constant is. An aggregate without GROUP BY returns
            // one row, so a logsheet with no logs yields 0 rather than an empty result.
            string l_query = "SELECT COUNT(0) FROM Log WHERE LogSheetID = @1";

            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CountLog", m_LogType);
            // Without a connected handle no query is sent, and the method reports
            // NONE_DATABASE_CONNECTED with the default count of 0.
            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                // The object from Scalar<int> replaces the default entirely, so its code and value
                // reach the caller unchanged.
                l_returnCode = l_ipRemoteDb.Scalar<int>(l_query.ToString(), _logsheetId);
            }
            else
            {
                l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            l_returnCode.ReturnCode = ReturnCode.NOT_OK;
        }
        finally
        {
            // The handle is released here whether the query succeeded or threw. Errors from
            // Destroy are swallowed without logging, so a failed release cannot change the count
            // already chosen for return.
            if (l_ipRemoteDb != null)
            {
                try
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
                catch (Exception)
                {
                }
            }
        }
        return l_returnCode;
    }

    /// <summary>
    /// Remove all thimbnail infos in order to update again
    /// </summary>
    /// <param name="_logsheetId"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<int> RemoveThumbnailInfos(int _logsheetId)
    {
        IInfraRemoteDb l_ipRemoteDb = null;
        // Default is NOT_OK with 0. It survives if Update gives back no object at all.
        ReturnCodeGeneric<int> l_returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
        try
        {
          l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UnlockAllFromUser", m_LogType);
          if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {
              // Both thumbnail columns are set to SQL NULL for every log of the logsheet in a
              // single UPDATE, so the logs afterwards carry neither value until something writes
              // them again.
              string l_query = "UPDATE Log SET ThumbnailLastQuery = null, ThumbnailTCRefPath = null "+
                                " WHERE LogsheetID = @1";
              ReturnCodeGeneric<int> l_codeLocal = l_ipRemoteDb.Update(l_query, _logsheetId);
              // Update's object is adopted only when its code is present. Otherwise the NOT_OK
              // default stays in place.
              if (l_codeLocal.ReturnCode !=null)
              {
                  l_returnCode = l_codeLocal;
              }
              // On any code other than OK the value is forced to 0, so a failed update reports 0
              // rather than whatever number Update carried.
              if (l_returnCode.ReturnCode != ReturnCode.OK)
              {
                  l_returnCode.ReturnValue = 0;
              }
          }
          else
          {
              l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            l_returnCode.ReturnCode = ReturnCode.NOT_OK;
        }
        finally
        {
            // Unlike CountLog, Destroy is not wrapped in its own try here, so an exception while
            // releasing the handle escapes this method.
            if (l_ipRemoteDb != null)
            {
                Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                l_ipRemoteDb = null;
            }
        }
        return l_returnCode;
    }

    public ReturnCodeGeneric<IDATimeCodeLimits> GetTimeCodeLimits(int _logsheetId)
    {
        IInfraRemoteDb l_ipRemoteDb = null;
        SqlDataReader l_reader = null;
        // Starts as NOT_OK with no limits object. The value is filled only when at least one log
        // exists.
        ReturnCodeGeneric<IDATimeCodeLimits> l_returnCode = new ReturnCodeGeneric<IDATimeCodeLimits>(ReturnCode.NOT_OK,null);
        try
        {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTimeCodeLimits", m_LogType);
            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                // Three MIN/MAX pairs over the logsheet's logs. Because the aggregates have no
                // GROUP BY, the query returns exactly one row even when no log matches, and then
                // every column is NULL. MAX(LogSheetID) can be NULL only in that case, so column 6
                // serves as the marker that at least one log was found.
                String l_strQuery = @"SELECT 
              Min(TimeCodePrimary), 
              Max(TimeCodePrimary), 
              Min(TimeCodeTod), 
              Max(TimeCodeTod), 
              Min(TimeCodeUser), 
              Max(TimeCodeUser), 
              max(LogSheetID)
            FROM 
              Log 
            WHERE 
              LogSheetID = @1";
              // Select fills the reader through the ref argument, and its code becomes the
              // method's code directly.
              l_returnCode.ReturnCode = l_ipRemoteDb.Select(ref l_reader, l_strQuery, _logsheetId);
              if (l_returnCode.ReturnCode == ReturnCode.OK)
              {
                  if (l_reader.Read() == true)
                  {
                      // Retrieve data
                      IDATimeCodeLimits l_limits = DAFactory.Instance.CreateInstance<IDATimeCodeLimits>("GetTimeCodeLimits");
                      // When column 6 is NULL the value stays null while the code stays OK, so
                      // callers must read OK with a null value as a logsheet without logs.
                      if(l_reader.IsDBNull(6) == false)
                      {
                          // Each MIN becomes an In limit and each MAX an Out limit. For example,
                          // primary timecodes 100, 250 and 400 give TimeCodePrimaryIn from 100 and
                          // TimeCodePrimaryOut from 400. MIN and MAX ignore NULLs, so a timecode
                          // column that is NULL on every log leaves that pair unset while the
                          // others are filled.
                          if(l_reader.IsDBNull(0) == false)
                          {
                              l_limits.TimeCodePrimaryIn = new TimeCode();
                              // The stored value is read as a signed 64-bit integer and cast to
                              // ulong for FromDB. Non-negative values pass through with the same
                              // number.
                              l_limits.TimeCodePrimaryIn.FromDB((ulong)l_reader.GetInt64(0));
                          }
                          if(l_reader.IsDBNull(1) == false)
                          {
                              l_limits.TimeCodePrimaryOut = new TimeCode();
                              l_limits.TimeCodePrimaryOut.FromDB((ulong)l_reader.GetInt64(1));
                          }
                          if(l_reader.IsDBNull(2) == false)
                          {
                              l_limits.TimeCodeTodIn = new TimeCode();
                              l_limits.TimeCodeTodIn.FromDB((ulong)l_reader.GetInt64(2));
                          }
                          if(l_reader.IsDBNull(3) == false)
                          {
                              l_limits.TimeCodeTodOut = new TimeCode();
                              l_limits.TimeCodeTodOut.FromDB((ulong)l_reader.GetInt64(3));
                          }
                          if(l_reader.IsDBNull(4) == false)
                          {
                              l_limits.TimeCodeUserIn = new TimeCode();
                              l_limits.TimeCodeUserIn.FromDB((ulong)l_reader.GetInt64(4));
                          }
                          if(l_reader.IsDBNull(5) == false)
                          {
                              l_limits.TimeCodeUserOut = new TimeCode();
                              l_limits.TimeCodeUserOut.FromDB((ulong)l_reader.GetInt64(5));
                          }
                          // The limits object is attached only inside the non-NULL branch. A
                          // created but unfilled object is not returned for an empty logsheet.
                          l_returnCode.ReturnValue = l_limits;
                      }
                  }
              }
          }
          else
          {
              l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            l_returnCode.ReturnCode = ReturnCode.NOT_OK;
        }
        finally
        {
            // Free ressources
            try
            { 
                // The reader is closed in its own try before the handle is destroyed. A failure
                // closing the reader is logged and still lets the handle be released.
                if (l_reader != null)
                {
                    l_reader.Close();
                    l_reader = null;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            }
            try
            {
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            }
        }
        return l_returnCode;
    }


    /// <summary>
    /// Get all log id in the logsheet
    /// </summary>
    /// <param name="_logsheetId">Logsheet id</param>
    /// <returns>
    /// null if an error occurs.
    /// Else a list of log ids.
    /// </returns>
    public ReturnCodeGeneric<List<int>> GetLogIds(int _logsheetId)
    {
        IInfraRemoteDb l_ipRemoteDb = null;
        SqlDataReader l_reader = null;
        // Starts as NOT_OK with a null list, so callers can tell a failed query from an empty
        // logsheet.
        ReturnCodeGeneric<List<Int32>> l_returnCode = new ReturnCodeGeneric<List<Int32>>(ReturnCode.NOT_OK, null);
        try
        {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTimeCodeLimits", m_LogType);
            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                // The query has no ORDER BY, so the ids come back in whatever order the database
                // returns them.
                string l_query = "SELECT ID FROM Log WHERE LogSheetID = @1";
                    //Execute query
                    l_returnCode.ReturnCode = l_ipRemoteDb.Select(ref l_reader, l_query, _logsheetId);
                    if (l_returnCode.ReturnCode == ReturnCode.OK)
                    {
                        // A fresh list is built only after a successful Select. A logsheet with no
                        // logs then yields an empty list with OK.
                        List<int> l_retour = new List<Int32>();
                        while (l_reader.Read() == true)
                        {
                            // ID is read as a 32-bit integer, matching the int elements of the
                            // result list.
                            l_retour.Add(l_reader.GetInt32(0));
                        }
                        l_returnCode.ReturnCode = ReturnCode.OK;
                        l_returnCode.ReturnValue = l_retour;
                    }
                }
                else
                {
                    l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
                l_returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
             finally
            {
                // Free ressources
                try
                {
                    // Same cleanup order as GetTimeCodeLimits: reader first, then the handle, each
                    // in its own try so both releases are attempted.
                    if (l_reader != null)
                    {
                        l_reader.Close();
                        l_reader = null;
                    }
                }
                catch (Exception l_e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
                }
                try
                {
                    if (l_ipRemoteDb != null)
                    {
                        Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                        l_ipRemoteDb = null;
                    }
                }
                catch (Exception l_e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
                }
            }
        return l_returnCode;
    }

    public ReturnCodeGeneric<Boolean> IsNParentIdUsed(int _nParentId)
    {
        IInfraRemoteDb l_ipRemoteDb = null;
        // Default is NOT_OK and false, so any path that does not reach a successful Scalar answers
        // false.
        ReturnCodeGeneric<Boolean> l_returnCode = new ReturnCodeGeneric<Boolean>(ReturnCode.NOT_OK, false);
        try
        {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsNParentIdUsed", m_LogType);
            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                // TOP 1 0 returns the constant 0 for the first logsheet whose NParentID matches,
                // and no row otherwise. Only whether a row came back matters, which is why the
                // check below is for non-null rather than for the value itself.
                string l_query = "Select top 1 0 from Logsheet where NParentID = @1";

                object l_scalarResult = null;

                // The scalar comes back through the ref argument. The ReturnCode object only says
                // whether the query ran.
                ReturnCode l_returnCode2 = l_ipRemoteDb.Scalar(ref l_scalarResult, l_query, _nParentId);

                // A null code from Scalar leaves the NOT_OK default in place.
                if (l_returnCode2 != null)
                {
                    l_returnCode.ReturnCode = l_returnCode2;
                }

                if (l_returnCode.ReturnCode == ReturnCode.OK)
                {
                    // For example, two logsheets with NParentID 7 and an argument of 7 give a
                    // scalar of 0, which is not null, so the answer is true. With no match the
                    // scalar is null and the answer is false.
                    l_returnCode.ReturnValue = l_scalarResult != null && l_scalarResult != DBNull.Value;
                }
                else
                {
                    // Any non-OK code from Scalar is collapsed into NOT_OK with false, so callers
                    // see a single failure code whatever Scalar reported.
                    l_returnCode.ReturnCode = ReturnCode.NOT_OK;
                    l_returnCode.ReturnValue = false;
                }
            }
            else
            {
                l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            l_returnCode.ReturnCode = ReturnCode.NOT_OK;
        }
        finally
        {
            // Free ressources
            if (l_ipRemoteDb != null)
            {
                Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                l_ipRemoteDb = null;
            }
        }
        return l_returnCode;
    }

    public ReturnCodeGeneric<Boolean?> IsLogsheetDeactivated(int _logsheetId)
    {
        IInfraRemoteDb l_ipRemoteDb = null;
        // A nullable Boolean gives three outcomes: true, false, or null when there is no value to
        // report.
        ReturnCodeGeneric<Boolean?> l_returnCode = new ReturnCodeGeneric<Boolean?>(ReturnCode.NOT_OK, null);
        try
        {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsLogsheetDeactivated", m_LogType);
            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                string l_query = "SELECT Deactivated FROM LogSheet WHERE ID = @1";

                object l_scalarResult = null;

                ReturnCode l_returnCode2 = l_ipRemoteDb.Scalar(ref l_scalarResult, l_query, _logsheetId);

                if (l_returnCode2 != null)
                {
                    l_returnCode.ReturnCode = l_returnCode2;
                }

                // This test comes before the code check. A missing logsheet or a NULL Deactivated
                // column yields null together with whatever code Scalar gave.
                if (l_scalarResult == null || l_scalarResult == DBNull.Value)
                {
                    l_returnCode.ReturnValue = null;
                }
                else if (l_returnCode.ReturnCode == ReturnCode.OK)
                {
                    // The cast expects the column to come back as a Boolean, as a SQL bit column
                    // does. Any other type throws InvalidCastException, which the catch below
                    // turns into NOT_OK.
                    l_returnCode.ReturnValue = (Boolean)l_scalarResult;
                }
                else
                {
                    l_returnCode.ReturnCode = ReturnCode.NOT_OK;
                    l_returnCode.ReturnValue = null;
                }
            }
            else
            {
                l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            l_returnCode.ReturnCode = ReturnCode.NOT_OK;
        }
        finally
        {
            // Free ressources
            if (l_ipRemoteDb != null)
            {
                Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                l_ipRemoteDb = null;
            }
        }
        return l_returnCode;
    }

    public ReturnCodeGeneric<Boolean> IsLogInLogsheetDeactivated(List<int> _logId)
    {
        Object l_scalarResult = null;
        IInfraRemoteDb l_ipRemoteDb = null;
        // Default is NOT_OK and false. The value changes only when the query returns a non-NULL
        // Deactivated value.
        ReturnCodeGeneric<Boolean> l_returnCode = new ReturnCodeGeneric<Boolean>(ReturnCode.NOT_OK, false);
        try
        {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsLogInLogsheetDeactivated", m_LogType);
            // The connection test and the list test share one condition, so a null or empty id
            // list also lands in the else branch and reports NONE_DATABASE_CONNECTED with false.
            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED
                && _logId != null && _logId.Count > 0)
            {
                // The ids are joined as text into the IN list. For example, [5, 7] becomes "5, 7".
                string l_logIdArray = string.Join(", ", _logId);
                // The inner query maps the given logs to their logsheets. ORDER BY Deactivated
                // DESC puts a true value first, so TOP 1 answers whether any of those logsheets is
                // deactivated. For example, log 5 in an active logsheet and log 7 in a deactivated
                // one give 1, so the result is true. Ids that match no log give no row, and the
                // value stays false.
                string l_query = "SELECT TOP 1 Deactivated FROM LogSheet WHERE ID IN (SELECT LogsheetID FROM Log WHERE ID IN (" + l_logIdArray + ")) ORDER BY Deactivated DESC";

                // Scalar is called without parameters because the ids are already written into the
                // query text.
                ReturnCode l_returnCode2 = l_ipRemoteDb.Scalar(ref l_scalarResult, l_query);

                if (l_returnCode2 != null)
                {
                    l_returnCode.ReturnCode = l_returnCode2;
                }

                // Both a usable value and an OK code are needed before the Boolean is read.
                // Otherwise the false default stays, with the code Scalar gave.
                if (l_scalarResult != null && l_scalarResult != DBNull.Value
                    && l_returnCode.ReturnCode == ReturnCode.OK)
                {
                    l_returnCode.ReturnValue = (Boolean)l_scalarResult;
                }
            }
            else
            {
                l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            l_returnCode.ReturnCode = ReturnCode.NOT_OK;
        }
        finally
        {
            // Free ressources
            if (l_ipRemoteDb != null)
            {
                Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                l_ipRemoteDb = null;
            }
        }
        return l_returnCode;
    }

    /// <summary>
    /// Get logsheet id by its 3rd Party Id
    /// </summary>
    /// <returns>
    /// null if an error occurs.
    /// Else logsheet ids.
    /// </returns>
    public ReturnCodeGeneric<int?> GetIdByThirdPartyId(string _thirdPartyId)
    {
        IInfraRemoteDb l_ipRemoteDb = null;
        // Starts as NOT_OK with a null id. A null id is also the answer when nothing matches.
        ReturnCodeGeneric<int?> l_returnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
        try
        {
            // The third-party id is matched exactly. With several matches, Scalar
            // gives one of the ids.
            string l_query = "SELECT ID FROM Logsheet WHERE ThirdParty_ID = @1";
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdByThirdPartyId", m_LogType);

            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                //Execute query
                object l_result = null;
                // ToString on a string returns the same text, so the query is sent as written
                // above, with the third-party id as @1.
                ReturnCode l_codeLocal = l_ipRemoteDb.Scalar(ref l_result, l_query.ToString(), _thirdPartyId);

                if (l_codeLocal != null)
                {
                    l_returnCode.ReturnCode = l_codeLocal;
                }

                // No matching row, or a NULL ID, gives a null id with the code Scalar reported.
                if (l_result == null || l_result == DBNull.Value)
                {
                    l_returnCode.ReturnValue = null;
                }
                else if (l_returnCode.ReturnCode == ReturnCode.OK
                    && l_result is int)
                {
                    l_returnCode.ReturnValue = (int)l_result;
                }
                else
                {
                    l_returnCode.ReturnCode = ReturnCode.NOT_OK;
                    l_returnCode.ReturnValue = null;
                }
            }
            else
            {
                l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            l_returnCode.ReturnCode = ReturnCode.NOT_OK;
        }
        finally
        {
            // Free ressources

            if (l_ipRemoteDb != null)
            {
                Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                l_ipRemoteDb = null;
            }
        }
        return l_returnCode;
    }

    /// <summary>
    /// Get logsheet id by its Guid
    /// </summary>
    /// <returns>
    /// null if an error occurs.
    /// Else logsheet ids.
    /// </returns>
    public ReturnCodeGeneric<int?> GetIdByGuid(Guid _logsheetGuid)
    {
        IInfraRemoteDb l_ipRemoteDb = null;
        ReturnCodeGeneric<int?> l_returnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
        try
        {
            // The guid is passed as parameter @1 rather than written into the text.
            string l_query = "SELECT ID FROM Logsheet WHERE Guid LIKE @1";
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdByGuid", m_LogType);

            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                //Execute query
                object l_result = null;
                ReturnCode l_codeLocal = l_ipRemoteDb.Scalar(ref l_result, l_query, _logsheetGuid);

                if (l_codeLocal != null)
                {
                    l_returnCode.ReturnCode = l_codeLocal;
                }

                // Same three outcomes as GetIdByThirdPartyId: null for no row, the id for a boxed
                // int, and NOT_OK with null for anything else.
                if (l_result == null || l_result == DBNull.Value)
                {
                    l_returnCode.ReturnValue = null;
                }
                else if (l_returnCode.ReturnCode == ReturnCode.OK
                    && l_result is int)
                {
                    l_returnCode.ReturnValue = (int)l_result;
                }
                else
                {
                    l_returnCode.ReturnCode = ReturnCode.NOT_OK;
                    l_returnCode.ReturnValue = null;
                }
            }
            else
            {
                l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            l_returnCode.ReturnCode = ReturnCode.NOT_OK;
        }
        finally
        {
            // Free ressources
            if (l_ipRemoteDb != null)
            {
                Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                l_ipRemoteDb = null;
            }
        }
        return l_returnCode;
    }

    /// <summary>
    /// Despite its name, the argument is compared with Logsheet.ID, so this checks whether a
    /// logsheet row with that id exists.
    /// </summary>
    public ReturnCodeGeneric<Boolean> IsLogsheetIdInDb(int _assetItemId)
    {
        IInfraRemoteDb l_ipRemoteDb = null;
        ReturnCodeGeneric<Boolean> l_returnCode = new ReturnCodeGeneric<Boolean>(ReturnCode.NOT_OK, false);
        try
        {
            // TOP 1 1 returns the constant 1 when the row exists and no row otherwise.
            string l_query = "SELECT TOP 1 1 FROM Logsheet WHERE ID=@1";
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsLogsheetIdInDb", m_LogType);

            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                //Execute query
                ReturnCodeGeneric<int?> l_result = l_ipRemoteDb.Scalar<int?>(l_query, _assetItemId);
                // The result object is tested directly as a condition, which relies on
                // ReturnCodeGeneric's conversion to bool. On success, a returned 1 gives HasValue
                // true. For example, an existing id 12 answers true, and a missing id answers
                // false.
                if (l_result)
                {
                    l_returnCode.ReturnCode = l_result;
                    l_returnCode.ReturnValue = l_result.ReturnValue.HasValue;
                }
                else
                {
                    // On failure only the code is copied, and the value keeps its false default.
                    l_returnCode.ReturnCode = l_result;
                }
            }
            else
            {
                l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            l_returnCode.ReturnCode = ReturnCode.NOT_OK;
        }
        finally
        {
            // Free ressources
            if (l_ipRemoteDb != null)
            {
                Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                l_ipRemoteDb = null;
            }
        }
        return l_returnCode;
    }

    /// <summary>
    /// The argument is used as the Logsheet.ID of the row whose NParentID is reset to 0. It is not
    /// used to search for rows that have this value as their parent.
    /// </summary>
    public ReturnCodeGeneric<int> ResetNParentId(int _nParentId)
    {
        string l_query = string.Empty;
        IInfraRemoteDb l_ipRemoteDb = null;
        ReturnCodeGeneric<int> l_returnCodeUpdate = null;
        ReturnCodeGeneric<int> l_returnCode = new ReturnCodeGeneric<int>(0);
        try
        {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteByLogIds", m_LogType);
            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                l_query = @"UPDATE LogSheet SET NParentID=0 WHERE ID = @1";
                l_returnCodeUpdate = l_ipRemoteDb.Update(l_query, _nParentId);
                // When Update gives back no object, the initial object built from 0 is returned as
                // it is.
                if (l_returnCodeUpdate != null)
                {
                    l_returnCode = l_returnCodeUpdate;
                    // Any code other than OK forces the value to 0, as in RemoveThumbnailInfos.
                    if (l_returnCode != ReturnCode.OK)
                    {
                        l_returnCode.ReturnValue = 0;
                    }
                }
            }
            else
            {
                l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            l_returnCode.ReturnCode = ReturnCode.NOT_OK;
        }
        finally
        {
            if (l_ipRemoteDb != null)
            {
                Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                l_ipRemoteDb = null;
            }
        }
        return l_returnCode;
    }

    /// <summary>
    /// Get logsheets by its guid.
    /// </summary>
    /// <returns>
    /// null if an error occurs.
    /// Else List of logsheets by guid.
    /// </returns>
    public ReturnCodeGeneric<List<IDALogsheet>> GetLSByGuid(Guid _guid)
    {
        IInfraRemoteDb l_ipRemoteDb = null;
        // Null until SelectFromDB runs, so a missing connection or an exception returns null
        // rather than an empty list.
        ReturnCodeGeneric<List<IDALogsheet>> l_returnCode = null;
        try
        {
            // This handle is used only for its Status. The lookup itself is SelectFromDB on the
            // logsheet object, and the handle is not passed to it.
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLSByGuid", m_LogType);
            // The logsheet template is created before the status check, so it exists even when no
            // query will run.
            IDALogsheet l_ls = DAFactory.Instance.CreateIDALogsheet("LogicLogsheet.FromXml");
            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                // Only the Guid is set on the template, and it becomes the filter for
                // SelectFromDB.
                l_ls.Guid.Value = _guid;
                l_returnCode = l_ls.SelectFromDB(true);
            }
        }
        catch (Exception e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
        finally
        {
            // Free ressources
            try
            {
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        return l_returnCode;
    }

    /// <summary>
    /// Get logsheets with the same thirdPartyId.
    /// </summary>
    /// <returns>
    /// null if an error occurs.
    /// Else List of logsheets with tthe same thirdPartyId.
    /// </returns>
    public ReturnCodeGeneric<List<IDALogsheet>> GetLSByThirdPartyID(string _thirdPartyID)
    {
        IInfraRemoteDb l_ipRemoteDb = null;
        // Null until SelectFromDB runs, as in GetLSByGuid, so a missing connection or an exception
        // returns null.
        ReturnCodeGeneric<List<IDALogsheet>> l_returnCode = null;
        try
        {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLSByThirdPartyID", m_LogType);
            IDALogsheet l_ls = DAFactory.Instance.CreateIDALogsheet("LogicLogsheet.FromXml");
            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                // Only ThirdParty_ID is set on the template, so it is the single filter for
                // SelectFromDB.
                l_ls.ThirdParty_ID.Value = _thirdPartyID;
                l_returnCode = l_ls.SelectFromDB(true);
            }
        }
        catch (Exception e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        }
        finally
        {
            // Free ressources
            try
            {
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        return l_returnCode;
    }

    /// <summary>
    /// Get all the logsheet ids of the given type.
    /// </summary>
    /// <param name="_type">The type of the database event (Bookmark, logsheets, encoders...)</param>
    /// <returns>A list containing the ids if the function finishs sucessfully.
    /// <code>null</code> otherwise
    /// </returns>
    public ReturnCodeGeneric<List<int>> GetIds(CIPRemoteConstants.EventType _type)
    {
        IInfraRemoteDb l_ipRemoteDb = null;
        SqlDataReader l_reader = null;
        try
        {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIds", m_LogType);
            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                string l_query = @"SELECT ID FROM Logsheet where Type = @1";
                // The enum is cast to byte so the value bound to @1 matches the Type column.
                ReturnCode l_returnCode = l_ipRemoteDb.Select(ref l_reader, l_query, (byte)_type);
                if (l_returnCode == ReturnCode.OK)
                {
                    List<int> l_retour = new List<Int32>();
                    while (l_reader.Read() == true)
                    {
                        l_retour.Add(l_reader.GetInt32(0));
                    }
                    // Returning from inside try still runs finally, so the reader is closed and
                    // the handle destroyed before the caller receives the list.
                    return new ReturnCodeGeneric<List<int>>(ReturnCode.OK, l_retour);
                }
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
        }
        finally
        {
            try
            {
                // Free ressources
                if (l_reader != null)
                {
                    l_reader.Close();
                    l_reader = null;
                }
                // Reader and handle are released inside one try here. If closing the reader
                // throws, Destroy is skipped and only the exception is logged.
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            }
        }
        // Reached when the handle is not connected, when Select does not report OK, or after a
        // logged exception. All three give NOT_OK with a null list.
        return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
    }

    public ReturnCodeGeneric<List<IDAKeyword>> RetrieveKeywordsFromDB(int _logsheetID)
    {
        string l_strQuery = string.Empty;
        ReturnCodeGeneric<List<IDAKeyword>> l_retour = null;
        try
        {
            //-------------------------------------------
            //Retrieve keyword values and populate the list collection.
            //-------------------------------------------

            IDAPrivateKeyword l_keyword = FactoryPrivate.Instance.CreateKeyword();
            List<IDAKeyword> l_keywordList = new List<IDAKeyword>();
            // Only Keyword columns are selected, and rows are ordered by LogsheetKeyword.Num, so
            // the list follows the numbering kept in the link table.
            l_strQuery = @"SELECT Keyword.* FROM LogsheetKeyword JOIN Keyword ON KWID = Keyword.ID "
                       + " where LogsheetID = @1 order by LogsheetKeyword.Num";
            // The one-element parameter array binds the logsheet id to @1. The keyword object runs
            // the query itself, and no handle is opened in this method.
            l_retour = l_keyword.SelectFromDB(l_strQuery, new Object[1] { _logsheetID }, false);
        }
        catch (Exception _e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        }
        // Null when an exception occurs before SelectFromDB returns. Otherwise it is whatever
        // SelectFromDB produced.
        return l_retour;
    }


    public List<IDALog> GetLogs(int _logsheetId)
    {
        List<IDALog> l_retour = new List<IDALog>();
        try
        {
            // The order object is keyed by IDALog so SelectFromDB on a log template can apply it.
            IDAOrderBy<IDALog> l_orderby = DAFactory.Instance.CreateIDAOrderBy<IDALog>("GetLogs");
            Log l_log = new Log();
            // The Log instance supplies the TimeCodePrimary field to sort on, and DAOrderType.inc
            // gives the default ascending order by primary timecode.
            l_orderby.Add(l_log, l_log.TimeCodePrimary, DAOrderType.inc);
            l_retour = GetLogs(l_orderby, _logsheetId);
        }
        catch (Exception _e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        }
        return l_retour;
    }

    public List<IDALog> GetLogs(IDAOrderBy<IDALog> _order, int _logsheetId)
    {
        List<IDALog> l_retour = new List<IDALog>();
        try
        {
            // Prépare le Where de la requête
            IDALog l_log = new Log();
            // The template's only set field, LogsheetID, acts as the WHERE filter for the select.
            l_log.LogsheetID.Value = _logsheetId;
            // ReturnValue is taken without checking the code. A select that yields no list makes
            // this method return null instead of the empty list it started with.
            l_retour = l_log.SelectFromDB(false, _order).ReturnValue;

            if (l_retour != null)
            {
                // One keyword query runs per log after the main select, so the number of database
                // calls grows with the log count. An exception partway leaves the earlier logs
                // filled and is logged by the catch.
                for (int l_cpt = 0; l_cpt < l_retour.Count; l_cpt++)
                {
                    l_retour[l_cpt].RetrieveKeywordsFromDB();
                }
            }
        }
        catch (Exception _e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        }
        return l_retour;
    }

    /// <summary>
    /// Get Logs guids.
    /// </summary>
    /// <param name="_logsheetGuid">Logsheet guid.</param>
    /// <returns>
    /// Log guids ordered by their primary timecode.
    /// </returns>
    public ReturnCodeGeneric<List<Guid>> GetLogGuids(Guid _logsheetGuid)
    {
      // This initial object, holding a null list, is what callers get back on every failure path.
      ReturnCodeGeneric<List<Guid>> l_logIds = new ReturnCodeGeneric<List<Guid>>(null);
      IInfraRemoteDb l_ipRemoteDb = null;
      SqlDataReader l_reader = null;
      try
      {
        l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogGuids", m_LogType);
        if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Logs are found through the logsheet's Guid, so callers need no numeric id. They come
          // back ordered by TimeCodePrimary. An unknown guid gives an empty list with OK.
          string l_query = @"
            SELECT l.[Guid]
            FROM Log l
            INNER JOIN Logsheet ls ON ls.ID = l.LogsheetID
            WHERE ls.[Guid] = @1
            ORDER BY TimeCodePrimary
          ";
          ReturnCode l_returnCode = l_ipRemoteDb.Select(ref l_reader, l_query, _logsheetGuid);
          if (l_returnCode == ReturnCode.OK)
          {
            List<Guid> l_retour = new List<Guid>();

            while (l_reader.Read() == true)
            {
              l_retour.Add(l_reader.GetGuid(0));
            }
            // A new object with OK replaces the initial one only after the reader is fully
            // consumed.
            l_logIds = new ReturnCodeGeneric<List<Guid>>(ReturnCode.OK, l_retour);
          }
        }
      }
      catch (Exception l_e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
      }
      finally
      {
        // Free ressources
        try
        {
          if (l_reader != null)
          {
            l_reader.Close();
            l_reader = null;
          }
          if (l_ipRemoteDb != null)
          {
            Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
            l_ipRemoteDb = null;
          }
        }
        catch (Exception l_e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
        }
      }
      return l_logIds;
    }

    /// <summary>
    /// Get logsheet ids by its name.
    /// </summary>
    /// <param name="_name">Logsheet name</param>
    /// <returns>
    /// A list of logsheet ids.
    /// </returns>
    public List<int> GetLogsheetID(String _name)
    {
        // Starts empty. An empty list is returned both when nothing matches and after a logged
        // exception.
        List<int> l_returnCode = new List<int>();
        try
        {
            IDALogsheet l_ls = DAFactory.Instance.CreateIDALogsheet("LogicLogging");
            // The name is the only filter set on the template, so several logsheets sharing a name
            // give several ids.
            l_ls.Name.Value = _name;
            // If SelectFromDB yields no list, the foreach below throws. The catch logs it and the
            // empty list is returned.
            List<IDALogsheet> l_resultList = l_ls.SelectFromDB(false).ReturnValue;
            foreach (IDALogsheet file in l_resultList)
            {
                l_returnCode.Add(file.ID.Value);
            }
        }
        catch (Exception _e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        }
        return l_returnCode;
    }

    #region LogsheetRelevantMedia

    /// <summary>
    /// GetRelevantMediaList returns a list of logsheet's relevant medias.
    /// </summary>
    /// <param name="_ipRemoteDb">transaction</param>
    /// <param name="_logsheetId">logsheet id</param>
    /// <returns>Return a list of relevant media</returns>
    public List<IDALogsheetRelevantMedia> GetRelevantMedias(IDADBTransaction _ipRemoteDb, int _logsheetId)
    {
        List<IDALogsheetRelevantMedia> l_retour = new List<IDALogsheetRelevantMedia>();
        try
        {
            // Prépare le Where de la requête
            IDALogsheetRelevantMedia l_lrm = new LogsheetRelevantMedia();
            // The logsheet id is the only filter on the relevant-media template.
            l_lrm.LogsheetID.Value = _logsheetId;
            // The caller's transaction is used and not released here, so it stays owned by the
            // caller. A null ReturnValue passes through as null.
            l_retour = l_lrm.SelectFromDB(_ipRemoteDb, false).ReturnValue;
        }
        catch (Exception _e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        }
        return l_retour;
    }

    /// <summary>
    /// GetRelevantMediaList returns a list of logsheet's relevant medias.
    /// </summary>
    /// <param name="_logsheetId">Logsheet id</param>
    /// <returns>Return a list of relevant media</returns>
    public List<IDALogsheetRelevantMedia> GetRelevantMedias(int _logsheetId)
    {
        IDADBTransaction l_ipRemoteDb = null;
        List<IDALogsheetRelevantMedia> l_retour = new List<IDALogsheetRelevantMedia>();
        try
        {
            // This overload creates its own transaction and passes it to the overload above. The
            // finally block releases it, so its use ends within this call.
            l_ipRemoteDb = DAFactory.Instance.CreateIDADBTransaction("GetRelevantMedias");
            //Get relevant media link with current Log sheet
            l_retour = GetRelevantMedias(l_ipRemoteDb, _logsheetId);
        }
        catch (Exception _e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        }
        finally
        {
            // Free ressources
            try
            {
                if (l_ipRemoteDb != null)
                {
                    // The transaction from DAFactory is released through
                    // InfraFactoryDataAccess.Destroy, the same call used for the remote handles.
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
        return l_retour;
    }
    #endregion Logsheets relevant media

    #region PMCoverageStatus

    /// <summary>
    /// The two out lists are parallel: entry i of _isPMList is the ProtectedMedia flag for entry i
    /// of _materialIDList.
    /// </summary>
    public void GetProtectMedia(int _logsheetID, out List<string> _materialIDList, out List<bool> _isPMList)
    {
        // Both lists are assigned before any database work, so callers receive empty lists rather
        // than nulls when the query fails.
        _materialIDList = new List<string>();
        _isPMList = new List<bool>();
        // Unlike most methods here, the handle's Status is not checked before Select, so a non-OK
        // code from Select alone decides whether rows are read.
        SqlDataReader l_reader = null;
        IInfraRemoteDb l_infraRemoteDb = null;
        try
        {
            l_infraRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Logsheet.GetProtectMedia", m_LogType);
            // Assets are matched to the logsheet through LogsheetAsset. Rows without a
            // ClipMaterialID are filtered out in SQL, so GetString(0) below always receives a
            // value.
            string l_query = "SELECT ClipMaterialID, LogsheetAsset.ProtectedMedia FROM AssetItem JOIN LogsheetAsset ON LogsheetAsset.AssetID = AssetItem.assetID WHERE LogsheetID=@1 AND ClipMaterialID is not null";
            if (l_infraRemoteDb.Select(ref l_reader, l_query, _logsheetID) == ReturnCode.OK)
            {
                if (l_reader.HasRows)
                {
                    while (l_reader.Read())
                    {
                        _materialIDList.Add(l_reader.GetString(0));
                        // A read failure after some rows leaves the pairs added so far in both
                        // lists, and the lists keep equal length because each pair is added
                        // together.
                        _isPMList.Add(l_reader.GetBoolean(1));
                    }
                }
                // Closing and nulling the reader here means finally finds null and does not close
                // it a second time.
                l_reader.Close();
                l_reader = null;
            }
        }
        catch (Exception _e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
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
                if (l_infraRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_infraRemoteDb);
                    l_infraRemoteDb = null;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
    }

    /// <summary>
    /// Update the number of proctected media for each logsheet's logs
    /// Update the percentage of protected media of cover.
    /// </summary>
    /// <param name="_logsheetID">logsheet ID</param>
    /// <returns>The ids of the logsheets whose coverage status changed.</returns>
    public ReturnCodeGeneric<List<int>> UpdatePMCoverageStatus(int _logsheetID)
    {
        IInfraRemoteDb l_IInfraRemoteDb = null;
        SqlDataReader l_dr = null;
        // Starts as NOT_OK with a null list. The list is set only after the whole batch runs.
        ReturnCodeGeneric<List<int>> l_retour = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
        try
        {
            l_IInfraRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdatePMCoverageStatus", m_LogType);
            if (l_IInfraRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                // The batch starts by recording the logsheet's id and its PMCoverageStatus before
                // any change. Only a logsheet with Deactivated = 0 is recorded, so for a
                // deactivated or missing id the table stays empty, the later statements change
                // nothing, and an empty list comes back.
                string l_query = " DECLARE @LogsheetModified TABLE(LogsheetID int, OldPMStatus tinyint) ;";
                l_query += " INSERT INTO @LogsheetModified(LogsheetID, OldPMStatus) ";
                l_query += " SELECT Logsheet.ID , PMCoverageStatus ";
                l_query += " FROM Logsheet ";
                l_query += " WHERE Logsheet.Deactivated = 0 AND Logsheet.ID = @1; ";

                // NbProtected for each log becomes the number of distinct ProtectedMediaID values
                // among its LogAsset rows whose AssetItem passes the Online, Status and Type test.
                // For example, qualifying rows with protected ids 4, 4 and 9 give 2. A log with no
                // qualifying row gets 0, because COUNT over no rows is 0.
                l_query += " UPDATE Log Set NbProtected =                                                                                                     ";
                l_query += " (Select Count(Distinct ProtectedMediaID ) " ;
                l_query += " From  LogAsset  JOIN AssetItem ON AssetItem.AssetID = LogAsset.AssetID 	";
                l_query += " WHERE LogAsset.LogID = Log.ID AND LogAsset.ProtectedMediaID is not null AND (AssetItem.Online = 1 OR (AssetItem.Online = 2 AND AssetItem.Status<128 And AssetItem.Type=2))  ) ";
                // The join with the table variable limits the recount to logs of the recorded
                // logsheet.
                l_query += " FROM Log JOIN @LogsheetModified LM ON Log.LogsheetID = LM.LogsheetID;                                                                     ";                                              
                l_query += " UPDATE Logsheet                                                                                                                  ";
                l_query += "  SET PMCoverageStatus =                                                                                                         ";
                // NbProtected is multiplied by 1.0 so AVG averages decimals instead of truncating
                // integers. A logsheet with no logs gives a NULL average, which COALESCE turns
                // into 0.
                l_query += " 	CASE COALESCE((SELECT AVG(NbProtected *1.0) from Log WHERE LogsheetID = Logsheet.ID),0)                                      ";
                // This simple CASE compares the average first with NbRelevantMedia, then with 0.
                // Equal to a non-zero NbRelevantMedia gives 2. An average of 0 gives 0, including
                // when NbRelevantMedia is also 0. Anything else gives 1. For example, with
                // NbRelevantMedia 2, logs at 2 and 2 give 2, logs at 1 and 2 (average 1.5) give 1,
                // and logs at 0 and 0 give 0.
                l_query += " 		WHEN NbRelevantMedia THEN (CASE NbRelevantMedia WHEN 0 THEN 0 ELSE 2 END)                                                                                             ";
                l_query += " 		WHEN 0 THEN 0                                                                                                           ";
                l_query += " 		ELSE 1                                                                                                                  ";
                l_query += "     END                                                                                                                          ";
                l_query += " WHERE Logsheet.ID                                                                                                                ";
                l_query += " IN (SELECT LogsheetID FROM @LogsheetModified) ;      ";

                // Rows whose new status equals the recorded old status are removed, so the final
                // SELECT returns only logsheets whose PMCoverageStatus actually changed.
                l_query += "DELETE  @LogsheetModified WHERE LogsheetID IN (SELECT LM.LogsheetID FROM  @LogsheetModified LM  JOIN Logsheet ON Logsheet.ID = LM.LogsheetID WHERE LM.OldPMStatus = Logsheet.PMCoverageStatus) ;";
                l_query += "SELECT LogsheetID FROM @LogsheetModified;";

                // The whole batch goes out as one command with the logsheet id as @1. The reader
                // receives the rows of the last SELECT.
                ReturnCode l_returncode = l_IInfraRemoteDb.SelectWithLock(ref l_dr, l_query, _logsheetID);
                if (l_returncode == ReturnCode.OK)
                {
                    List<int> l_logsheetIdList = new List<int>();
                    while (l_dr.Read())
                    {
                        // NULL ids are skipped, so the list holds only real logsheet ids.
                        if (!l_dr.IsDBNull(0))
                        {
                            l_logsheetIdList.Add(l_dr.GetInt32(0));
                        }
                    }
                    l_retour.ReturnCode = l_returncode;
                    l_retour.ReturnValue = l_logsheetIdList;
                }
                else
                {
                    l_retour.ReturnCode = l_returncode;
                }
            }
            else
            {
                l_retour.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            l_retour.ReturnCode = ReturnCode.NOT_OK;
        }
        finally
        {
            try
            {
                if (l_dr != null)
                {
                    l_dr.Close();
                    l_dr = null;
                }
                if (l_IInfraRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_IInfraRemoteDb);
                    l_IInfraRemoteDb = null;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            }
        }
        return l_retour;
    }

    #endregion

    #region Profile

    /// <summary>
    /// Get logsheet profile by its name.
    /// </summary>
    /// <param name="_name">Logsheet profile name</param>
    /// <returns>
    /// -1 if not found or if an error occurs.
    /// Else the id.
    /// </returns>
    public int GetLogsheetProfileId(String _name)
    {
        // -1 is the answer when the name is not found, when the value is not an int, and after an
        // exception.
        int retour = -1;
        string l_strQuery;
        object l_result = null;
        IInfraRemoteDb l_ipRemoteDb = null;
        try
        {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogsheetProfileId", m_LogType);

            // TOP 1 picks a single row, so a name shared by several profiles yields just one of
            // their ids.
            l_strQuery = @"Select Top 1 ID from LogsheetMetaProfile where Name=@1";

            // There is no Status check first. Scalar's code alone decides whether a result is
            // read.
            ReturnCode l_return = l_ipRemoteDb.Scalar(ref l_result, l_strQuery, _name);
            if (l_return == ReturnCode.OK)
            {
                // Only a boxed int is accepted. A NULL or a value of any other type keeps -1.
                if (l_result != null && l_result != DBNull.Value && l_result is int)
                {
                    retour = (int)l_result;
                }
            }
        }
        catch (Exception _e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        }
        finally
        {
            try
            {
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
        return retour;
    }

    #endregion Profile

    #region NbRelevantMedia
    /// <summary>
    /// Update nb relevant media of logsheet
    /// </summary>
    /// <param name="_logSheetId"></param>
    /// <returns></returns>
    public ReturnCode UpdateNbRelevantMedia(int _logSheetId)
    {
        IInfraRemoteDb l_ipRemoteDb = null;
        try
        {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateNbRelevantMedia", m_LogType);
            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                // The correlated subquery counts the LogsheetRelevantMedia rows linked to this
                // logsheet. For example, three link rows set NbRelevantMedia to 3, and none set it
                // to 0.
                string l_query = "UPDATE Logsheet SET NbRelevantMedia = "
                               + "(SELECT Count(0) FROM LogsheetRelevantMedia Where LogsheetID = Logsheet.ID) "
                               + "WHERE Logsheet.ID = @1";
                // The object from Update is returned as a ReturnCode. finally still releases the
                // handle before the caller receives it.
                return l_ipRemoteDb.Update(l_query, _logSheetId);
            }
        }
        catch (Exception _e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        }
        finally
        {
            try
            {
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
        // Reached only when the handle is not connected or an exception was logged.
        return ReturnCode.NOT_OK;
    }

    /// <summary>
    /// Recompute Nb relevant media of logsheet
    /// </summary>
    /// <param name="_logSheetId"></param>
    /// <returns></returns>
    public ReturnCode ComputeNbRelevantMedia(int _logSheetId)
    {
        // Despite its name, this method rewrites only PMCoverageStatus, using the NbProtected and
        // NbRelevantMedia values already stored. Neither of those columns is recalculated here.
        IInfraRemoteDb l_infraRemoteDb = null;
        try
        {
            l_infraRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateNbRelevantMedia", m_LogType);
            if (l_infraRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                // Same CASE rule as UpdatePMCoverageStatus, but with no recount of NbProtected and
                // no Deactivated filter, so a deactivated logsheet is rewritten too. It reads the
                // stored NbRelevantMedia, so the result reflects the last UpdateNbRelevantMedia
                // run.
                string l_query = " UPDATE Logsheet                                                                                                                  ";
                l_query += " SET PMCoverageStatus =                                                                                                           ";
                l_query += " 	CASE COALESCE((SELECT AVG(NbProtected *1.0) from Log WHERE LogsheetID = Logsheet.ID),0)                                      ";
                l_query += " 		WHEN NbRelevantMedia THEN (CASE NbRelevantMedia WHEN 0 THEN 0 ELSE 2 END)                                                                                             ";
                l_query += " 		WHEN 0 THEN 0                                                                                                           ";
                l_query += " 		ELSE 1                                                                                                                  ";
                l_query += "     END                                                                                                                          ";
                l_query += " WHERE Logsheet.ID  =@1                                   ";
                // As in UpdateNbRelevantMedia, the object from Update is returned as a ReturnCode,
                // and finally releases the handle first.
                return l_infraRemoteDb.Update(l_query, _logSheetId);
            }
        }
        catch (Exception _e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        }
        finally
        {
            try
            {
                if (l_infraRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_infraRemoteDb);
                    l_infraRemoteDb = null;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
        return ReturnCode.NOT_OK;
    }
    #endregion

    /// <summary>
    /// Get the time code timecode primary, user, type of the first log for the specified logsheet
    /// </summary>
    /// <returns></returns>
    public ReturnCodeGeneric<TimeCodeGlobalInfo> GetFirstLogTimecodeGlobalInfo(int _logId)
    {
        // The argument, although named as a log id, is compared with Logsheet.ID.
        IInfraRemoteDb l_ipRemoteDb = null;
        SqlDataReader l_reader = null;
        // Built from null. Its code is replaced by Select's code, NO_DATA or an error code
        // depending on the path taken.
        ReturnCodeGeneric<TimeCodeGlobalInfo> l_returnCode = new ReturnCodeGeneric<TimeCodeGlobalInfo>(null);
        try
        {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTimeCodeLimits", m_LogType);
            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                // The join is written as a comma join with its condition in WHERE. TOP 1 with
                // ORDER BY TimeCodeTod ASC picks the log with the earliest time-of-day timecode.
                String l_strQuery = @"SELECT TOP 1 Log.TimeCodeTod, Log.TimeCodeUser, Log.PrimaryType FROM Log, Logsheet where Logsheet.ID = @1 AND Log.LogsheetID=Logsheet.ID ORDER BY TimeCodeTod ASC";
                l_returnCode.ReturnCode = l_ipRemoteDb.Select(ref l_reader, l_strQuery, _logId);
                if (l_returnCode.ReturnCode == ReturnCode.OK)
                {
                    // A logsheet with no logs gives no row, which this method reports as NO_DATA
                    // with a null value.
                    if (l_reader.Read() == true)
                    {
                        // Retrieve data
                        TimeCode l_tod = new TimeCode();
                        TimeCode l_user = new TimeCode();
                        // A NULL in either timecode column makes GetInt64 throw. The catch turns
                        // that into NOT_OK.
                        l_tod.FromDB((UInt64)l_reader.GetInt64(0));
                        l_user.FromDB((UInt64)l_reader.GetInt64(1));
                        CIPRemoteConstants.TC_PRIMARY l_primary = (CIPRemoteConstants.TC_PRIMARY)l_reader.GetByte(2);

                        // The result combines both timecodes with the log's primary type, read as
                        // a byte and cast to the TC_PRIMARY enum.
                        TimeCodeGlobalInfo l_globalInfo = new TimeCodeGlobalInfo(l_tod, l_user, l_primary);
                        l_returnCode.ReturnValue = l_globalInfo;
                    }
                    else
                    {
                        l_returnCode.ReturnCode = ReturnCode.NO_DATA;
                    }
                }
            }
            else
            {
                l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            l_returnCode.ReturnCode = ReturnCode.NOT_OK;
        }
        finally
        {
            // Free ressources
            try
            {
                if (l_reader != null)
                {
                    l_reader.Close();
                    l_reader = null;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            }
            try
            {
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            }
        }
        return l_returnCode;
    }

    /// <summary>
    /// Has a logsheet log
    /// </summary>
    /// <returns></returns>
    public ReturnCodeGeneric<int> HasLogs(int _LogsheetID)
    {
        // Starts with a count of 0. Its code stays as this constructor set it unless a positive
        // count is found.
        ReturnCodeGeneric<int> l_logCount = new ReturnCodeGeneric<int>(0);
        string l_queryUpdate = string.Empty;
        IInfraRemoteDb l_ipRemoteDb = null;
        object l_scalarResult = null;
        try
        {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("HasLogs", m_LogType);
            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                // count(ID) counts non-null ids of the logsheet's logs, and SQL Server returns it
                // as an int.
                l_queryUpdate = @"Select count(ID) from LOG where LOG.LogsheetID = @1";
                ReturnCode l_returnCode = l_ipRemoteDb.Scalar(ref l_scalarResult, l_queryUpdate, _LogsheetID);
                // OK is set only for a count above 0. For example, 3 logs give value 3 with OK,
                // while 0 logs, a lost connection or a failed query keep value 0 with the initial
                // code. Callers therefore tell "no logs" apart through the code as well as the
                // value.
                if (l_returnCode == ReturnCode.OK && l_scalarResult != null && l_scalarResult != DBNull.Value && l_scalarResult is int && ((int)l_scalarResult) > 0)
                {
                    l_logCount.ReturnValue = (int)l_scalarResult;
                    l_logCount.ReturnCode = ReturnCode.OK;
                }
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
        }
        finally
        {
            try
            {
                if (l_scalarResult != null)
                {
                    l_scalarResult = null;
                }
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            }
        }
        return l_logCount;
    }

    #region API

    /// <summary>
    /// COMPLETE a partial Logsheet fill by GetLSPartialByGuidForAPISmall static
    /// </summary>
    /// <param name="_Logsheet">Partial Logshteet and will be filled by the values coming from the DB</param>
    /// <returns></returns>
    public ReturnCode CompleteLSOrLSDForAPISmall(ref IDALogsheet _Logsheet)
    {
        // Passes false, so the query accepts both LOGSHEET and LOGSHEETFORDUB rows.
        return CompleteLogsheetForAPISmall(ref _Logsheet, false);
    }

    /// <summary>
    /// COMPLETE a partial Logsheet fill by GetLSPartialByGuidForAPISmall static
    /// </summary>
    /// <param name="_Logsheet">Partial Logshteet and will be filled by the values coming from the DB</param>
    /// <returns></returns>
    public ReturnCode CompleteLogsheetForAPISmall(ref IDALogsheet _Logsheet)
    {
        // Passes true, so only LOGSHEET rows qualify. A LOGSHEETFORDUB id gives no row and NOT_OK.
        return CompleteLogsheetForAPISmall(ref _Logsheet, true);
    }

    /// <summary>
    /// COMPLETE a partial Logsheet fill by GetLSPartialByGuidForAPISmall static
    /// </summary>
    /// <param name="_Logsheet">Partial Logshteet and will be filled by the values coming from the DB</param>
    /// <returns></returns>
    protected ReturnCode CompleteLogsheetForAPISmall(ref IDALogsheet _Logsheet, bool _logsheetOnly)
    {
        ReturnCode l_retcode = ReturnCode.NOT_OK;
        string l_query = string.Empty;
        IInfraRemoteDb l_ipRemoteDb = null;
        SqlDataReader l_reader = null;
        try
        {
          // A null logsheet, an unset ID or a non-positive ID returns NOT_OK without opening a
          // handle.
          if (_Logsheet != null && !_Logsheet.ID.IsNull && _Logsheet.ID.Value > 0)
          {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CompleteLogsheetForAPISmall", m_LogType);
            // The built query returns only the Path and DirectoryID columns for the one id.
            l_query = GetQueryForGettingPartialSmallLogSheetForAPI(_Logsheet.ID.Value, _logsheetOnly);
            // Select's code is used as a bool. HasRows ensures there is a row before the single
            // Read.
            if (l_ipRemoteDb.Select(ref l_reader, l_query) && l_reader.HasRows)
            {
              l_reader.Read();
              // Only the first row is read, and it fills the caller's object in place through the
              // column-name mapping. Fields the query does not return keep their values.
              LoadLogSheetFromReader(ref _Logsheet, l_reader);

              l_retcode = ReturnCode.OK;
            }
          }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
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
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            }
        }
        return l_retcode;
    }

    /// <summary>
    /// Get the logsheet id from its guid
    /// </summary>
    /// <param name="_Guid"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<int> GetIDByGuid(Guid _Guid)
    {
        object l_result = null;
        // Int32.MinValue marks "not found". It is also what an empty guid, a failed query or an
        // exception return.
        ReturnCodeGeneric<int> l_returnCode = new ReturnCodeGeneric<int>(Int32.MinValue);
        IInfraRemoteDb l_ipRemoteDb = null;
        try
        {
            // The empty guid is rejected before any handle is opened.
            if (_Guid != Guid.Empty)
            {
                l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);
                if (l_ipRemoteDb.Scalar(ref l_result, @"SELECT ID FROM Logsheet WHERE Guid = @1", _Guid))
                {
                    if (l_result != null && l_result != DBNull.Value)
                    {
                        // The value is converted through its text, so any numeric type the scalar
                        // comes back as becomes an int.
                        l_returnCode.ReturnValue = Convert.ToInt32(l_result.ToString());
                        l_returnCode.ReturnCode = ReturnCode.OK;
                    }
                }
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
        }
        finally
        {
            try
            {
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            }
        }
        return l_returnCode;
    }

    /// <summary>
    /// Works like GetIDByGuid, but the row must also have the LOGSHEETFORDUB type. A plain
    /// logsheet's guid therefore gives Int32.MinValue.
    /// </summary>
    public ReturnCodeGeneric<int> GetParentIDByGuid(Guid _Guid)
    {
        object l_result = null;
        ReturnCodeGeneric<int> l_returnCode = new ReturnCodeGeneric<int>(Int32.MinValue);
        IInfraRemoteDb l_ipRemoteDb = null;
        try
        {
          if (_Guid != Guid.Empty)
          {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);
            // The enum's byte value is written into the SQL text as a quoted literal and compared
            // against the Type column.
            if (l_ipRemoteDb.Scalar(ref l_result, "SELECT ID FROM Logsheet WHERE Guid = @1 AND Type = '" + (Byte)CIPRemoteConstants.EventType.LOGSHEETFORDUB + "'", _Guid))
            {
              if (l_result != null && l_result != DBNull.Value)
              {
                l_returnCode.ReturnValue = Convert.ToInt32(l_result.ToString());
                l_returnCode.ReturnCode = ReturnCode.OK;
              }
            }
          }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
        }
        finally
        {
            try
            {
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            }
        }
        return l_returnCode;
    }

    /// <summary>
    /// Get all logsheets id from their guids
    /// </summary>
    /// <param name="_Guid">Guids list</param>
    /// <returns></returns>
    public ReturnCodeGeneric<List<int>> GetIDsByGuids(List<Guid> _Guid)
    {
        SqlDataReader l_reader = null;
        // The list stays null for empty or null input and for a failed query. The code is set to
        // OK only after the reader is consumed.
        ReturnCodeGeneric<List<int>> l_returnCode = new ReturnCodeGeneric<List<int>>(null);
        ReturnCode l_code = ReturnCode.NOT_OK;
        string l_query = string.Empty;
        IInfraRemoteDb l_ipRemoteDb = null;

        try
        {
            if (_Guid != null && _Guid.Count > 0)
            {
                l_query = "SELECT ID FROM Logsheet WHERE Guid IN (";

                //parse list to string
                for (int i = 0; i < _Guid.Count; i++)
                {
                    // Each guid is quoted and followed by a comma. For example, two guids build
                    // "... IN ('g1','g2'," before the trailing comma is removed and ")" closes the
                    // list.
                    l_query += "'" + _Guid[i].ToString() + "',";
                }
                //clean the end of the string (delete the last comma)
                l_query = l_query.TrimEnd(new char[] { ',' }) + ")";

                l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDsByGuids", m_LogType);
                // Select's code is used as a bool, as in CompleteLogsheetForAPISmall.
                if (l_ipRemoteDb.Select(ref l_reader, l_query))
                {
                    l_returnCode.ReturnValue = new List<Int32>();
                    //loop for all results, and update them
                    while (l_reader.Read() == true)
                    {
                        // Ids come back in database order, not input order. A guid with no row
                        // adds nothing, so the list can be shorter than the input.
                        l_returnCode.ReturnValue.Add(l_reader.GetInt32(0));
                    }
                    l_returnCode.ReturnCode = ReturnCode.OK;
                }
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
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
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            }
        }
        return l_returnCode;
    }

    /// <summary>
    /// Get the logsheet guid from its id
    /// </summary>
    /// <param name="_ID"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<Guid> GetGuidByID(Int32 _ID)
    {
        object l_result = null;
        // Guid.Empty marks "not found". It is also what a non-positive id, a failed query or an
        // exception return.
        ReturnCodeGeneric<Guid> l_returnCode = new ReturnCodeGeneric<Guid>(Guid.Empty);
        IInfraRemoteDb l_ipRemoteDb = null;
        try
        {
            if (_ID > 0)
            {
                l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
                if (l_ipRemoteDb.Scalar(ref l_result, @"SELECT Guid FROM Logsheet WHERE ID = @1", _ID))
                {
                    if (l_result != null && l_result != DBNull.Value)
                    {
                        // The scalar is turned back into a Guid by parsing its text form.
                        l_returnCode.ReturnValue = new Guid(l_result.ToString());
                        l_returnCode.ReturnCode = ReturnCode.OK;
                    }
                }
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
        }
        finally
        {
            try
            {
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            }
        }
        return l_returnCode;
    }

    /// <summary>
    /// Get the logsheet id from the ThirdPartyID
    /// </summary>
    /// <param name="_ThirdPartyID"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<int> GetIDByThirdPartyID(string _ThirdPartyID)
    {
        object l_result = null;
        // Int32.MinValue marks "not found", as in GetIDByGuid.
        ReturnCodeGeneric<int> l_returnCode = new ReturnCodeGeneric<int>(Int32.MinValue);
        IInfraRemoteDb l_ipRemoteDb = null;
        try
        {
            // Only the empty string is skipped. A null third-party id is not equal to string.Empty
            // and still reaches the query.
            if (_ThirdPartyID != string.Empty)
            {
                l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByThirdPartyID", m_LogType);
                // As in GetIdByThirdPartyId, this is an exact match with =, so % and _ have no
                // special meaning.
                if (l_ipRemoteDb.Scalar(ref l_result, @"SELECT ID FROM [Logsheet] WHERE ThirdParty_ID = @1", _ThirdPartyID))
                {
                    if (l_result != null && l_result != DBNull.Value)
                    {
                        // Converted through its text, as in GetIDByGuid, so the numeric type of
                        // the scalar does not matter.
                        l_returnCode.ReturnValue = Convert.ToInt32(l_result.ToString());
                        l_returnCode.ReturnCode = ReturnCode.OK;
                    }
                }
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
        }
        finally
        {
            try
            {
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            }
        }
        return l_returnCode;
    }

    /// <summary>
    /// Load from db a logsheet into IDALogsheet
    /// </summary>
    /// <param name="_guid"></param>
    /// <returns></returns>
    public IDALogsheet GetLogsheetByGuid(Guid _guid)
    {
        IDAPrivateLogsheet l_ls = null;
        IDALogsheet l_retour = null;
        try
        {
            // The private logsheet object serves only as a query template with its Guid set as the
            // filter.
            l_ls = FactoryPrivate.Instance.CreateLogSheet();
            l_ls.Guid.Value = _guid;
            ReturnCodeGeneric<List<IDALogsheet>> l_returnCode = l_ls.SelectFromDB(false);
            // A logsheet is returned only when exactly one row matches. Zero or several matches
            // give null.
            if (l_returnCode && l_returnCode.ReturnValue != null && l_returnCode.ReturnValue.Count == 1)
            {
                l_retour = l_returnCode.ReturnValue[0];
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
        }
        finally
        {
            try
            {
                if (l_ls != null)
                {
                    // The template is destroyed in finally. The returned logsheet is a separate
                    // element of the result list, not the template.
                    DAFactory.Instance.Destroy(l_ls);
                    l_ls = null;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            }
        }
        return l_retour;
    }

    /// <summary>
    /// Fill a Logsheet list with all existing Logsheets
    /// </summary>
    /// <returns></returns>
    public ReturnCodeGeneric<List<IDAAutoCompleteLogsheet>> GetAutoCompleteValues()
    {
        IInfraRemoteDb l_ipRemoteDb = null;
        ReturnCodeGeneric<List<IDAAutoCompleteLogsheet>> l_returnCode = new ReturnCodeGeneric<List<IDAAutoCompleteLogsheet>>(null);
        SqlDataReader l_reader = null;
        try
        {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAutoCompleteValues", m_LogType);
            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                // There is no WHERE clause, so every Logsheet row is listed, of whatever type.
                String l_strQuery = @"SELECT ID, Name, Description FROM Logsheet";
                l_returnCode.ReturnCode = l_ipRemoteDb.Select(ref l_reader, l_strQuery);
                if (l_returnCode.ReturnCode == ReturnCode.OK)
                {
                    List<IDAAutoCompleteLogsheet> l_retour = new List<IDAAutoCompleteLogsheet>();
                    while (l_reader.Read() == true)
                    {
                        IDAAutoCompleteLogsheet l_ac = FactoryPrivate.Instance.CreateIDAAutoCompleteLogsheet();
                        l_ac.ID = l_reader.GetInt32(0);
                        // A NULL Name or Description is left as the factory set it, rather than
                        // being replaced with an empty string.
                        if (!l_reader.IsDBNull(1))
                        {
                            l_ac.Name = l_reader.GetString(1);
                        }
                        if (!l_reader.IsDBNull(2))
                        {
                            l_ac.Description = l_reader.GetString(2);
                        }
                        l_retour.Add(l_ac);
                    }
                    // The list is attached and the code set to OK only after every row has been
                    // read.
                    l_returnCode.ReturnValue = l_retour;
                    l_returnCode.ReturnCode = ReturnCode.OK;
                }
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
        }
        finally
        {
            // Free ressources
            try
            {
                if (l_reader != null)
                {
                    l_reader.Close();
                    l_reader = null;
                }
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception l_e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
            }
        }
        return l_returnCode;
    }

    /// <summary>
    /// List all IDAAssetItem associated to any protected media in logsheet
    /// </summary>
    /// <param name="_logSheetID"></param>
    /// <param name="_UseRightClause"></param>
    /// <param name="_userMaager"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<List<IDAAssetItem>> GetAllLogSheetProtectedAssetItemID(int _logSheetID, bool _UseRightClause, IDAUserManager _userMaager)
    {
        IDAPrivateAssetItem l_assetitem = null;
        string l_strQuery = string.Empty;
        ReturnCodeGeneric<List<IDAAssetItem>> l_retour = new ReturnCodeGeneric<List<IDAAssetItem>>(null);
        try
        {
            // Starts from the logsheet's relevant media and pairs them with the logsheet's logs.
            // The LEFT JOIN brings in clips whose LimitIn to LimitOut range contains a log's
            // TimeCodePrimary, and the inner join to AssetItem then drops rows without such a
            // clip. For example, a clip from 100 to 200 is kept for a log at 150 and dropped if
            // the only log is at 250. DISTINCT removes the duplicates that several covering logs
            // would produce.
            l_strQuery = @"SELECT Distinct AssetItem.* FROM LogsheetRelevantMedia "
               + "  JOIN MediaItem ON MediaItem.MediaID = LogsheetRelevantMedia.MediaID "
               + "  JOIN Log  ON LogsheetRelevantMedia.LogsheetID = Log.LogsheetID  "
               + "  LEFT OUTER JOIN "
               + "  ( LogsheetAsset JOIN Asset clip ON LogsheetAsset.AssetID = Clip.ID) "
               + "ON LogsheetAsset.LogsheetRelevantMediaID = LogsheetRelevantMedia.ID "
               + "  AND Clip.LimitIn <= Log.TimeCodePrimary AND Clip.LimitOut >= Log.TimeCodePrimary "
               + "  JOIN AssetItem ON (LogsheetAsset.AssetID is not null AND "
               + "  Clip.ID = AssetItem.AssetID )"
               + "  WHERE Log.LogsheetID = @1 ";

            // The user manager's clause is added after AND only when the flag is set and a manager
            // is given. Its text is inserted as it is.
            if (_UseRightClause && _userMaager != null)
            {
                l_strQuery += " AND " + _userMaager.AssetItemClause;
            }
            l_assetitem = FactoryPrivate.Instance.CreateAssetItem();
            // The asset item object runs the query, with the logsheet id bound to @1.
            l_retour = l_assetitem.SelectFromDB(l_strQuery, new Object[1] { _logSheetID }, false);
        }
        catch (Exception _e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        }
        return l_retour;
    }

    public ReturnCode DoDeleteLogsheetRelevantMedia(IDALogsheetRelevantMedia _toDelete)
    {
        string l_strQuery = string.Empty;
        IInfraRemoteDb l_ipRemoteDb = null;
        ReturnCode l_retour = ReturnCode.NOT_OK;
        try
        {
            l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("functionName", m_LogType);
            if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
            {
                // Link rows are removed first: the LogsheetAssetMaterielID rows of this logsheet
                // whose asset is tied through LogsheetAsset to the relevant media being deleted.
                // @1 appears twice and is bound to one value.
                l_strQuery = @"DELETE FROM LogsheetAssetMaterielID "
                    + " WHERE LogsheetID=@1 AND AssetID IN "
                    + " (SELECT AssetID FROM LogsheetAsset WHERE LogsheetID=@1 "
                    + " AND LogsheetRelevantMediaID=@2)";
                l_retour = l_ipRemoteDb.Delete(l_strQuery, _toDelete.LogsheetID.Value, _toDelete.ID.Value);
                // The relevant-media row itself is deleted only when the first delete succeeded.
                // If it fails, the row is kept and that failing code is returned.
                if (l_retour)
                {
                    // A fresh object with only its ID set is used, so DeleteFromDB targets that id
                    // alone.
                    IDALogsheetRelevantMedia l_mediaBrowse = DAFactory.Instance.CreateIDALogsheetRelevantMedia("LogicLogging");
                    l_mediaBrowse.ID.Value = _toDelete.ID.Value;
                    l_retour = l_mediaBrowse.DeleteFromDB();
                }
            }
        }
        catch (Exception _e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
        }
        finally
        {
            try
            {
                if (l_ipRemoteDb != null)
                {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                    l_ipRemoteDb = null;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
        return l_retour;
    }

    #endregion API

    public ReturnCodeGeneric<List<IDALogsheet>> GetByIDs(IEnumerable<int> _ids)
    {
      // Built from null. It is replaced only when SelectFromDB runs.
      ReturnCodeGeneric<List<IDALogsheet>> l_retour = new ReturnCodeGeneric<List<IDALogsheet>>(null);
      IInfraRemoteDb l_ipRemoteDb = null;
      try
      {
        l_ipRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetByIDs", m_LogType);
        // The handle serves only as a connection check. The query runs through a new logsheet
        // object.
        if (l_ipRemoteDb.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Prépare le Where de la requête
          String l_up = "SELECT * FROM Logsheet WHERE [ID] IN (" + string.Join(", ", _ids) + ")";
          // The empty parameter array matches a query with no @ placeholders.
          l_retour = FactoryPrivate.Instance.CreateLogSheet().SelectFromDB(l_up, new object[] { }, false);
        }
      }
      catch (Exception l_e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
      }
      finally
      {
        try
        {
          if (l_ipRemoteDb != null)
          {
            Infrastructure.InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
            l_ipRemoteDb = null;
          }
        }
        catch (Exception l_e)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
        }
      }
      return l_retour;
    }

    private string GetQueryForGettingAllSmallLogSheetForAPI(String _userManagerClause)
    {
        string l_retour = string.Empty;
        try
        {
            // Returns ID, Guid, Date, ThirdParty_ID, Name, a Path computed from Left and Right,
            // and DirectoryID, which is the Guid of the row whose ID equals NParentID. These
            // aliases match the names LoadLogSheetFromReader looks for. The user-manager clause is
            // required and is appended after AND.
            l_retour = "SELECT LS1.ID,LS1.Guid,LS1.Date,LS1.ThirdParty_ID,LS1.[Name], [dbo].TorbetorFct_GetLogSheetPath([Left],[Right]) AS [Path], (SELECT Guid FROM Logsheet LS2 WHERE LS2.ID = LS1.NParentID) AS DirectoryID "
                         + "FROM Logsheet LS1 WHERE LS1.Type = '" + (Byte)CIPRemoteConstants.EventType.LOGSHEET + "'AND " + _userManagerClause + " ";
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
        }
        return l_retour;
    }

    private string GetQueryForGettingPartialSmallLogSheetForAPI(int _logsheetID, bool _logsheetOnly)
    {
        try
        {
            // LOGSHEET is always accepted. LOGSHEETFORDUB is added only when _logsheetOnly is
            // false.
            List<Byte> l_list = new List<Byte>() { (Byte)CIPRemoteConstants.EventType.LOGSHEET };
            if (!_logsheetOnly)
            {
                l_list.Add((Byte)CIPRemoteConstants.EventType.LOGSHEETFORDUB);
            }

            // The type bytes are joined with "','" inside IN ('{0}'), so two types produce 'a','b'
            // and one type produces a single quoted value. The logsheet id is written directly
            // into the text.
            String l_up = string.Format("SELECT [dbo].TorbetorFct_GetLogSheetPath([Left],[Right]) AS [Path], (SELECT Guid FROM Logsheet LS2 WHERE LS2.ID = LS1.NParentID) AS DirectoryID " 
                                        + "FROM Logsheet LS1 WHERE LS1.Type IN ('{0}')AND LS1.ID = {1} ",
                                        String.Join("','", l_list), _logsheetID);

            return l_up;
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
        }
        // An empty string comes back only after a logged exception while building the query.
        return string.Empty;
    }

    /// <summary>
    /// Get SQL query for getting logsheet.
    /// </summary>
    /// <param name="_userManagerClause">user manager clause</param>
    /// <param name="_ID">logsheet guid</param>
    /// <param name="_thirdPartyID">logsheet third party id</param>
    /// <param name="_IDD">logsheet id</param>
    /// <returns></returns>
    private string GetQueryForGettingLogSheetByIDForAPI(String _userManagerClause, Guid _ID, String _thirdPartyID, Int32 _IDD)
    {
        string l_retour = string.Empty;
        try
        {
            // Recherche statique
            l_retour = "SELECT LS1.ID,LS1.Guid,LS1.Date,LS1.ThirdParty_ID,LS1.[Name], [dbo].TorbetorFct_GetLogSheetPath([Left],[Right]) AS [Path], (SELECT Guid FROM Logsheet LS2 WHERE LS2.ID = LS1.NParentID) AS DirectoryID, LS1.Description, LS1.ProfileID, LS1.AutomaticExport, LS1.Deactivated, LS1.PMCoverageStatus, LS1.PrimaryTCType, LS1.DisplayTCType, LS1.AutoAssociateClips, LS1.MetaProfileName "
                         + "FROM Logsheet LS1 WHERE LS1.Type = '" + (Byte)CIPRemoteConstants.EventType.LOGSHEET + "'";

            // Each filter is added only when its argument carries a value: a non-null clause, a
            // non-empty guid, a non-empty third-party id and a positive id. Filters combine with
            // AND.
            if (_userManagerClause != null)
            {
                l_retour += "AND " + _userManagerClause + " ";
            }
            if (_ID != Guid.Empty)
            {
                l_retour += "AND Guid = '" + _ID.ToString() + "' ";
            }
            // A null or empty ID skips the filter. Single quotes are doubled so the value stays
            // inside its SQL literal.
            if (!string.IsNullOrEmpty(_thirdPartyID))
            {
                l_retour += "AND ThirdParty_ID = '" + _thirdPartyID.ToString().Replace("'", "''") + "' ";
            }
            if (_IDD > 0)
            {
                // For example, a positive id of 12 adds "AND ID = 12 " after any earlier filters.
                l_retour += "AND ID = " + _IDD + " ";
            }
        }
        catch (Exception l_e)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
        }
        return l_retour;
    }

    /// <summary>
    /// Copies reader columns into the logsheet by column name, so any query that returns a subset
    /// of these aliases can reuse it, as the partial query does with only Path and DirectoryID.
    /// </summary>
    private void LoadLogSheetFromReader(ref IDALogsheet _LS, SqlDataReader _reader)
    {
        try
        {
            // Retrieve data
            for (int j = 0; j < _reader.FieldCount; ++j)
            {
                // NULL columns are skipped, so the logsheet keeps its earlier value for them
                // instead of being cleared.
                if (_reader.IsDBNull(j) == false)
                {
                    // The switch matches column names exactly. A column with any other name is
                    // ignored.
                    switch (_reader.GetName(j))
                    {
                        case "Guid":
                            _LS.Guid.Value = _reader.GetGuid(j);
                            break;

                        case "ID":
                            _LS.ID.Value = _reader.GetInt32(j);
                            break;

                        case "Name":
                            _LS.Name.Value = _reader.GetString(j);
                            break;

                        case "ThirdParty_ID":
                            _LS.ThirdParty_ID.Value = _reader.GetString(j);
                            break;

                        case "Date":
                            _LS.Date.Value = _reader.GetDateTime(j);
                            break;

                        case "Path":
                            _LS.Path.Value = _reader.GetString(j);
                            break;

                        case "DirectoryID":
                            _LS.DirectoryID.Value = _reader.GetGuid(j);
                            break;

                        case "Description":
                            _LS.Description.Value = _reader.GetString(j);
                            break;

                        case "ProfileID":
                            _LS.ProfileID.Value = _reader.GetInt32(j);
                            break;

                        case "AutomaticExport":
                            _LS.AutomaticExport.Value = _reader.GetBoolean(j);
                            break;

                        case "Deactivated":
                            _LS.Deactivated.Value = _reader.GetBoolean(j);
                            break;

                        case "AutoAssociateClips":
                            _LS.AutoAssociateClips.Value = _reader.GetBoolean(j);
                            break;

                        case "PMCoverageStatus":
                            // The three settings bytes are cast straight to their enums:
                            // PMCoverage here, and TC_PRIMARY for the two timecode types below.
                            _LS.PMCoverageStatus.Value = (CIPRemoteConstants.PMCoverage)_reader.GetByte(j);
                            break;

                        case "PrimaryTCType":
                            _LS.PrimaryTCType.Value = (CIPRemoteConstants.TC_PRIMARY)_reader.GetByte(j);
                            break;

                        case "DisplayTCType":
                            _LS.DisplayTCType.Value = (CIPRemoteConstants.TC_PRIMARY)_reader.GetByte(j);
                            break;

                        case "MetaProfileName":
                            _LS.MetaProfileName.Value = _reader.GetString(j);
                            break;
                    }
                }
            }
        }
        catch (Exception l_e)
        {
            // An exception here is logged and swallowed, so columns read before the failure remain
            // set on the caller's logsheet.
            InfraStaticPublic.Instance.Log.AddException(m_LogType, l_e);
        }
    }

    #endregion


  }
}
