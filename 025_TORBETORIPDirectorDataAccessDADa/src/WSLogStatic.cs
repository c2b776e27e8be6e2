/*
 * Reads accepted log entries from the remote SQL database and maps each row onto an IDAWSLog made
 * by DAFactory. Each public query method opens its own IInfraRemoteDb, builds a SQL string with
 * one of the private query builders, and loops over the reader calling LoadLogFromReader. The
 * "full" methods also load keywords per log through LoadComplementForFullLogsheet. Errors are
 * logged under m_LogType and never rethrown, so callers see failure only through ReturnCode, a
 * null value or a null return. The reader is closed before the connection is given back to the
 * factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    class WSLogStatic: IDAWSLogStatic 
    {
        /// <summary>
        /// Category string passed to every log call in this class and to CreateIInfraRemoteDb, so
        /// messages from here are grouped under one name.
        /// </summary>
        protected string m_LogType = "DADataObject";

        #region Public Method
        /// <summary>
        /// Lists accepted logs with the short column set. A null list with no OK code means the
        /// query failed or threw, while an empty list with OK means no rows matched.
        /// </summary>
        public ReturnCodeGeneric<List<IDAWSLog>> GetSmallLogList(string _UserManagerClause)
        {
            // RC starts with a null value, and its ReturnCode is set to OK only after Select
            // succeeds and every row has been read.
            ReturnCodeGeneric<List<IDAWSLog>> RC = new ReturnCodeGeneric<List<IDAWSLog>>(null); 
            string query = string.Empty;
            IInfraRemoteDb wiInfraRemoteDb = null;
            System.Data.SqlClient.SqlDataReader sqlReader = null;

            try
            {
                // A new connection is made for each call and handed back to the factory in the
                // finally block.
                wiInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllLogForAPISmall", m_LogType);
                // Passing -1 makes the builder skip the [Log].ID filter, because only positive IDs
                // add one.
                query = GetQueryForGettingAllSmallLogForAPI(_UserManagerClause, -1 /*no specific ID*/);
                if (wiInfraRemoteDb.Select(ref sqlReader, query) == true)
                {
                    // The list is created only after Select reports success, which keeps a failed
                    // query (null) apart from an empty result.
                    RC.ReturnValue = new List<IDAWSLog>();
                    while (sqlReader.Read())
                    {                       
                        IDAWSLog Log = DAFactory.Instance.CreateIDAWSLog("GetAllLogForAPISmall");
                        LoadLogFromReader(ref Log, sqlReader);
                        RC.ReturnValue.Add(Log);                            
                    }

                    RC.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                // If a row throws partway through, RC keeps the rows added so far, but ReturnCode
                // is never set to OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup sits in its own try, so a failure while closing is logged rather than
                // thrown over the value being returned.
                try
                {
                    // The reader is closed before the connection is destroyed, since it is still
                    // reading over that connection.
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (wiInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(wiInfraRemoteDb);
                        wiInfraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return RC;
        }

        /// <summary>
        /// Returns one accepted log by its integer ID, using the same short column set as
        /// GetSmallLogList.
        /// </summary>
        public ReturnCodeGeneric<IDAWSLog> GetSmallLogByID(int _ID)
        {
            ReturnCodeGeneric<IDAWSLog> RC = new ReturnCodeGeneric<IDAWSLog>(null); 
            string query = string.Empty;
            IInfraRemoteDb wiInfraRemoteDb = null;
            System.Data.SqlClient.SqlDataReader sqlReader = null;

            try
            {
                wiInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllLogForAPISmall", m_LogType);
                // No user-manager clause is added here. An _ID of zero or below would drop the ID
                // filter, so the query would match all accepted logs.
                query = GetQueryForGettingAllSmallLogForAPI(null /*no specific user manager*/, _ID);
                if (wiInfraRemoteDb.Select(ref sqlReader, query) == true)
                {
                    // Each row overwrites ReturnValue, so if several rows come back, the last one
                    // read is kept.
                    while (sqlReader.Read())
                    {
                        IDAWSLog Log = DAFactory.Instance.CreateIDAWSLog("GetAllLogForAPISmall");
                        LoadLogFromReader(ref Log, sqlReader);
                        RC.ReturnValue = Log;
                    }

                    // OK is set whenever Select succeeds, even with no rows, so a missing ID gives
                    // OK with a null value plus the error logged below.
                    RC.ReturnCode = ReturnCode.OK;
                }

                if (RC.ReturnValue == null)
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetSmallLogByID - no log found for ID:" + _ID.ToString());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
                    if (wiInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(wiInfraRemoteDb);
                        wiInfraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return RC;
        }

        /// <summary>
        /// Returns accepted logs with full columns and keywords, filtered by any mix of Guid,
        /// third-party ID and integer ID. Filters left empty are ignored, so with all of them empty
        /// every accepted log is returned.
        /// </summary>
        public ReturnCodeGeneric<List<IDAWSLog>> GetFullLogListByMultiID(string _UserManagerClause, Guid _ID, string _ThirdPartyID, int _IID)
        {
            ReturnCodeGeneric<List<IDAWSLog>> RC = new ReturnCodeGeneric<List<IDAWSLog>>(null);
            string query = string.Empty;
            IInfraRemoteDb wiInfraRemoteDb = null;
            System.Data.SqlClient.SqlDataReader sqlReader = null;

            try
            {
                wiInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogByIDForAPI", m_LogType);
                query = GetQueryForGettingLogByIDForAPI(_UserManagerClause, _ID, _ThirdPartyID, _IID);
                if (wiInfraRemoteDb.Select(ref sqlReader, query) == true)
                {
                    RC.ReturnValue = new List<IDAWSLog>();
                    while (sqlReader.Read())
                    {
                        IDAWSLog Log = DAFactory.Instance.CreateIDAWSLog("GetLogByIDForAPI");
                        LoadLogFromReader(ref Log, sqlReader);
                        // The keyword lookup runs once for each row while this reader is still
                        // open. A keyword failure is logged inside that helper and the log is
                        // still added.
                        LoadComplementForFullLogsheet(Log, true/*load KW*/);

                        RC.ReturnValue.Add(Log);
                    }

                    RC.ReturnCode = ReturnCode.OK;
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
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (wiInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(wiInfraRemoteDb);
                        wiInfraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return RC;
        }

        /// <summary>
        /// Returns every accepted log of one logsheet, with full columns and keywords. The logsheet
        /// is matched by its Guid.
        /// </summary>
        public ReturnCodeGeneric<List<IDAWSLog>> GetFullLogListByLogsheetID(string _UserManagerClause, Guid _LogSheetID)
        {
            ReturnCodeGeneric<List<IDAWSLog>> RC = new ReturnCodeGeneric<List<IDAWSLog>>(null);
            string query = string.Empty;
            IInfraRemoteDb wiInfraRemoteDb = null;
            System.Data.SqlClient.SqlDataReader sqlReader = null;

            try
            {
                wiInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogByIDForAPI", m_LogType);
                // The logsheet Guid filter is always added, so Guid.Empty matches only a logsheet
                // stored with that Guid.
                query = GetQueryForGettingLogByLogSheetIDForAPI(_UserManagerClause, _LogSheetID);
                if (wiInfraRemoteDb.Select(ref sqlReader, query) == true)
                {
                    RC.ReturnValue = new List<IDAWSLog>();
                    while (sqlReader.Read())
                    {
                        IDAWSLog Log = DAFactory.Instance.CreateIDAWSLog("GetLogByIDForAPI");
                        LoadLogFromReader(ref Log, sqlReader);
                        LoadComplementForFullLogsheet(Log, true/*load KW*/);

                        RC.ReturnValue.Add(Log);
                    }

                    RC.ReturnCode = ReturnCode.OK;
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
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (wiInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(wiInfraRemoteDb);
                        wiInfraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return RC;
        }

        /// <summary>
        /// Maps a record from any caller onto a new log. Only columns whose names LoadLogFromReader
        /// knows are read, and the rest are ignored.
        /// </summary>
        public IDAWSLog InitLogFromRecord(System.Data.IDataRecord _record)
        {
            IDAWSLog Log = DAFactory.Instance.CreateIDAWSLog("InitLogFromRecord");
            LoadLogFromReader(ref Log, _record);
            return Log;
        }

       #endregion


       #region Private method

        /// <summary>
        /// Builds the short query over [Log] and [Logsheet] joined by LogsheetID. For example, a
        /// null clause with _ID = 42 gives the base text followed by "AND [Log].ID = 42 ".
        /// </summary>
        string GetQueryForGettingAllSmallLogForAPI(string _UserManagerClause, int _ID)
        {
            string query = string.Empty;
            try
            {
                // The ACCEPTED status is cast to byte, so it goes into the SQL text as a number.
                // The trailing space lets each later "AND" clause be appended directly.
                query = "SELECT [Log].ID,[Log].Guid,[Log].ThirdParty_ID,[Log].TimeCodePrimary,[Log].PrimaryType,[Logsheet].Guid AS LogsheetGuid " 
                        + "FROM [Log],[Logsheet] "
                        + "WHERE [Log].Status = " + (byte)CIPRemoteConstants.LogStatus.ACCEPTED + " AND [Log].LogsheetID = [Logsheet].ID "; 
                // The clause is inserted as raw SQL, so it must be a full boolean condition that
                // is valid against the unaliased [Log] and [Logsheet] tables.
                if (_UserManagerClause != null && _UserManagerClause != string.Empty)
                {
                    query = query + "AND " + _UserManagerClause + " ";
                }
                // Zero and negative IDs add no filter. This is how the -1 from GetSmallLogList
                // selects all rows.
                if (_ID > 0)
                {
                    query = query + "AND [Log].ID = " + _ID.ToString() + " ";
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return query;
        }

        /// <summary>
        /// As in the short query, a null or empty clause is skipped, so "AND" is never left
        /// without a condition.
        /// </summary>
        string GetQueryForGettingLogByIDForAPI(string _UserManagerClause, Guid _ID, string _ThirdPartyID,int _IID)
        {
            string query = string.Empty;
            try
            {
                query = BaseQueryForGettingLogForAPI;
                if (!string.IsNullOrEmpty(_UserManagerClause))
                {
                    query = query + "AND " + _UserManagerClause + " ";
                }
                // Guid.Empty means "no Guid filter" here and is never matched literally.
                if (_ID != Guid.Empty)
                {
                    query = query + "AND [Log].Guid = '" + _ID.ToString() + "' ";
                }

                if(!string.IsNullOrEmpty(_ThirdPartyID))
                {
                    // Single quotes are doubled inside the N'...' Unicode literal, so "a'b"
                    // becomes N'a''b'.
                    query = query + "AND [Log].ThirdParty_ID = N'" + _ThirdPartyID.Replace("'", "''") + "' ";
                }

                // Only positive IDs filter. Several given filters combine with AND, so a Guid and
                // a mismatching ID together return no rows.
                if (_IID > 0)
                {
                    query = query + "AND [Log].ID = " + _IID + " ";
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return query;
        }

        /// <summary>
        /// Shared head of the full-log queries. It ends with the ACCEPTED status test and a
        /// trailing space, so callers append "AND ..." clauses.
        /// </summary>
        string BaseQueryForGettingLogForAPI
        {
            get
            {
                // The LEFT JOINs keep logs that have no owner row in logAccess (Isproprio=1).
                // COALESCE turns a missing user login into '', so Login is never DBNull.
                return "SELECT [Log].ID,[Log].Guid,[Log].ThirdParty_ID,[Log].TimeCodePrimary,[Log].PrimaryType,[Logsheet].Guid AS LogsheetGuid, "
                   + "[Log].TimeCodeTod, [Log].TimeCodeUser, [Log].Description, [Log].ThumbnailTCRefPath, [Log].ThumbnailLastQuery, [Log].InterestLevel, [Log].TapeID, [Log].HighLightColor, [Log].ProfileID, COALESCE(u.Login,'') as Login "
                   + "FROM [Log] INNER JOIN [Logsheet] ON [Log].LogsheetID = [Logsheet].ID "
                   + "LEFT JOIN logAccess la ON ([Log].id = la.logId and la.Isproprio=1) "
                   + "LEFT JOIN [users] u ON la.userid = u.id "
                   + "WHERE [Log].Status = " + (byte)CIPRemoteConstants.LogStatus.ACCEPTED + " ";   
            }
                    
        }

        /// <summary>
        /// Builds the full query for one logsheet. The Guid test is appended last, with no trailing
        /// space.
        /// </summary>
        string GetQueryForGettingLogByLogSheetIDForAPI(string _UserManagerClause, Guid _LogSheetID)
        {
            string query = string.Empty;
            try
            {
                // For example, a clause of "X" and logsheet Guid g gives base + "AND X " + "AND
                // [Logsheet].Guid = 'g'".
                query = BaseQueryForGettingLogForAPI
                 + (string.IsNullOrEmpty(_UserManagerClause) ? string.Empty : "AND " + _UserManagerClause + " ")
                 + "AND [Logsheet].Guid = '" + _LogSheetID.ToString() + "'";
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return query;
        }

        /// <summary>
        /// Fills the log by column name rather than by position, so each query's column order and
        /// column set may differ. Columns that are absent or NULL leave the object's existing
        /// values unchanged.
        /// </summary>
        protected void LoadLogFromReader(ref IDAWSLog _Log, System.Data.IDataRecord _Reader)
        {
            CIPRemoteConstants.LSM_Video LogProfileVideoType = CIPRemoteConstants.LSM_Video.PAL; //Default value, not used to get this data 
            try
            {
                for (int i = 0; i < _Reader.FieldCount; i++)
                {
                    try
                    {
                        // NULL columns are skipped, so fields such as Description keep whatever
                        // value the factory-made object already had.
                        if (!_Reader.IsDBNull(i))
                        {
                            // Column names not listed here fall through the switch without effect.
                            switch (_Reader.GetName(i))
                            {
                                case "Guid": _Log.Guid = _Reader.GetGuid(i);
                                    break;
                                case "LogsheetGuid": _Log.LogSheetGuid = _Reader.GetGuid(i);
                                    break;
                                case "ID": _Log.ID = _Reader.GetInt32(i);
                                    break;
                                case "ThirdParty_ID": _Log.ThirdPartyID = _Reader.GetString(i);
                                    break;
                                case "Description": _Log.Description = _Reader.GetString(i);
                                    break;
                                case "ProfileID": _Log.ProfileID = _Reader.GetInt32(i);
                                    break;
                                case "PrimaryType": _Log.PrimaryTCType = (CIPRemoteConstants.TC_PRIMARY)_Reader.GetByte(i);
                                    break;

                                // The stored value is read as text and converted to UInt64 before
                                // TimeCode decodes it with the fixed PAL profile. A value that
                                // isn't numeric throws, and only this column is lost.
                                case "TimeCodePrimary":
                                    string tc = _Reader.GetValue(i).ToString();
                                    TimeCode LogPrimaryTC = new TimeCode(LogProfileVideoType);
                                    LogPrimaryTC.FromDB(Convert.ToUInt64(tc));       
                                    _Log.PrimaryTC = LogPrimaryTC.ToString();
                                    // Only the year, month and day are kept in the date field. The
                                    // time of day lives only in the PrimaryTC string.
                                    _Log.PrimaryTCDate = new DateTime(LogPrimaryTC.Year, LogPrimaryTC.Month, LogPrimaryTC.Day);
                                    break;

                                case "TimeCodeTod":
                                    string todTc = _Reader.GetValue(i).ToString();
                                    TimeCode LogTodTC = new TimeCode(LogProfileVideoType);
                                    LogTodTC.FromDB(Convert.ToUInt64(todTc));
                                    _Log.TCTOD = LogTodTC.ToString();
                                    _Log.TCTODDate = new DateTime(LogTodTC.Year, LogTodTC.Month, LogTodTC.Day);                                   
                                    break;

                                case "TimeCodeUser":
                                    string userTc = _Reader.GetValue(i).ToString();
                                    TimeCode LogUserTC = new TimeCode(LogProfileVideoType);
                                    LogUserTC.FromDB(Convert.ToUInt64(userTc));                                 
                                    _Log.TCUser = LogUserTC.ToString();
                                    _Log.TCUserDate = new DateTime(LogUserTC.Year, LogUserTC.Month, LogUserTC.Day);
                                    break;

                                case "ThumbnailTCRefPath": _Log.ThumbnailTCRefPath = _Reader.GetString(i);
                                    break;
                                case "ThumbnailLastQuery": _Log.ThumbnailLastQuery = _Reader.GetDateTime(i);
                                    break;
                                case "InterestLevel": _Log.Level = _Reader.GetByte(i);
                                    break;
                                case "TapeID": _Log.TapeID = _Reader.GetString(i);
                                    break;
                                case "HighLightColor": _Log.Color = (CIPRemoteConstants.LogColor)_Reader.GetByte(i);
                                    break;
                                // Thanks to COALESCE in the base query, a log with no owner gets
                                // an empty Owner string rather than keeping its default.
                                case "Login": _Log.Owner = _Reader.GetString(i);
                                    break;
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        // The per-column catch lets the remaining columns still load. Every query
                        // here selects ID first, so the message carries the real log ID.
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex, String.Format("Unable to read from db log:{0}", _Log.ID));
                    }
                    
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Adds data not held in the log row. Only keywords are handled, looked up by the log's
        /// Guid, and OK is returned unless that lookup throws.
        /// </summary>
        ReturnCode LoadComplementForFullLogsheet(IDAWSLog _Log, bool _LoadKW)
        {
            ReturnCode RC = ReturnCode.NOT_OK;

            try
            {
                if (_LoadKW)
                {
                    // The Guid must already be loaded from the row, which is why every caller runs
                    // LoadLogFromReader first.
                    _Log.KW = DAStatic.Instance.KeywordStatic.GetKeywordByLogID(_Log.Guid).ReturnValue;      
                }
                RC = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return RC;
        }

        #endregion

        /// <summary>
        /// Returns one accepted log with full columns and keywords, or null when there is no match,
        /// when Select fails or when an exception is thrown.
        /// </summary>
        public IDAWSLog GetLogByGuid(Guid _guid)
        {
            IInfraRemoteDb wiInfraRemoteDb = null;
            System.Data.SqlClient.SqlDataReader sqlReader = null;

            try
            {
                wiInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogByGuid", m_LogType);
                // The Guid is sent as the @1 parameter passed to Select rather than pasted into
                // the text. The base query's trailing space keeps the extra space harmless.
                var query = string.Format("{0} AND [Log].Guid=@1",BaseQueryForGettingLogForAPI);
                // Only the first row is read. Short-circuit evaluation means Read is never called
                // when Select fails.
                if (wiInfraRemoteDb.Select(ref sqlReader, query,_guid) == true && sqlReader.Read())
                {
                    IDAWSLog Log = DAFactory.Instance.CreateIDAWSLog("GetLogByIDForAPI");
                    LoadLogFromReader(ref Log, sqlReader);
                    LoadComplementForFullLogsheet(Log, true/*load KW*/);
                    return Log;
                }
                // This line is reached both when no row matches and when Select fails, so the
                // message does not tell the two apart.
                InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetLogByGuid - no log found for Guid:" + _guid.ToString());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
                    if (wiInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(wiInfraRemoteDb);
                        wiInfraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return null;
        }

        /// <summary>
        /// Looks up only the integer ID through the entity context, with no status filter, so
        /// unlike GetLogByGuid it also finds logs that are not accepted.
        /// </summary>
        public int? GetLogIdByGuid(Guid _guid)
        {
            try
            {
                // The using block disposes the context on every path, including the early return.
                using (var ctx = DataAccess.DAExpression.IPDEntityRepository.GetContext())
                {
                    // If several logs share a Guid, the first one the provider returns is used.
                    var log = ctx.Log.FirstOrDefault(x=>x.Guid == _guid);
                    if (log != null)
                    {
                        return log.ID;
                    }
                }
                InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetLogIdByGuid - no log found for Guid:" + _guid.ToString());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Null covers both "not found" and "exception". The two are told apart only in the
            // log.
            return null;
        }
    }
}
