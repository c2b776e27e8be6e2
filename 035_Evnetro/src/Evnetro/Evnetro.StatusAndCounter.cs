/*
 * Database and task-bar helpers for the Evnetro control: reading a playlist duration, a device's
 * user count, a channel name and job characteristics, driving a per-tag counter, and turning
 * numeric status codes into grid text. Most queries run through the shared
 * m_IpdConnection.pIpRemoteDb. GetChannelName instead opens and destroys its own CIpRemoteDb.
 * Failures are logged through Log.CLog and turned into a fallback return value rather than
 * rethrown, and readers are closed in finally blocks. StartCounter, StopCounter and
 * GetCounterValue share the Counter column of EvnetroMetaDataProd. StopCounter writes a marker
 * date that GetCounterValue recognises by its year. AttachStatusAndDisplay stores a status on the
 * row's Tag and then shows its text in column 6.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;
using System.Text;

using IpdInterfaces;

using LorviDor;


namespace Evnetro
{
    public partial class Evnetro : System.Windows.Forms.UserControl, IpdInterfaces.IChildForm
    {
        #region Data base

        #region Playlist
        /// <summary>
        /// Return Playlist Duration
        /// </summary>
        /// <param name="pK">Playlist Primary Key</param>
        /// <returns>Playlist Duration in HH:MM:SS:FF</returns>
        private String GetPlayListDuration(int pK)
        {
            // The reader starts null so the finally block can tell whether Select ever assigned
            // it; irq stays 0 when no row or a null value comes back.
            SqlDataReader sqlDataReader = null;
            int irq = 0;
            // Keys below 1 and a missing connection both return the localized error text instead
            // of a duration, so callers get a displayable string either way.
            if (pK < 1) return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAERROR");
            //test if not Connected
            if (IsConnected == false) return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAERROR");
            try
            {
                // The stored function receives the playlist key as @1; its two other arguments are
                // fixed in the query text. Its single scalar value is read below.
                String query = "select dbo.TorbetorFct_GetPlaylistTotalVideoDuration (@1, 1, 1)";
                //the SqlQuery can only be done if IRemoteDb is connected to the database.
                //That's the only thing that you need to know when using IRemoteDb
                if (m_IpdConnection.pIpRemoteDb.Select(ref sqlDataReader, query, pK) !=
                    TorvoLinReturnCode.General.Default.OK)
                    throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
                // Each row overwrites irq, so with several rows the last one wins; a database NULL
                // resets it to 0, which formats as a zero duration.
                while (sqlDataReader.Read())
                {
                    if (false == sqlDataReader.IsDBNull(0))
                    {
                        // The explicit cast from the boxed SqlInt32 throws InvalidCastException if
                        // the function returns another SQL type; the catch below then yields the
                        // error text.
                        irq = (int)(System.Data.SqlTypes.SqlInt32)sqlDataReader.GetSqlValue(0);
                    }
                    else irq = 0;
                }

                // The value read from the database is loaded into a TimeCode through SetIRQ and
                // formatted by ToString(false, true); the constructor argument 9 is passed as it
                // stands.
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode timecode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(9);
                timecode.SetIRQ((UInt32)irq);
                if (sqlDataReader != null)
                {
                    // Closing here and setting the variable to null keeps the finally block from
                    // closing the same reader a second time.
                    sqlDataReader.Close();
                    sqlDataReader = null;

                }
                return timecode.ToString(false, true);
            }
            catch (Exception ex)
            {
                // A failed Select throws ApplicationException carrying QueryForDebug, so the
                // logged exception records the query that failed.
                Log.CLog.Log.AddException(m_LogType, ex);
                return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAERROR");
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                    sqlDataReader = null;
                }
            }
        }
        #endregion
        #region Player/Channel
        /// <summary>
        /// Get Number of External USer for XT with id SerialNumber
        /// </summary>
        /// <param name="serialNumber">XT id</param>
        /// <param name="numUser">Num User return code</param>
        /// <returns> false if Fail</returns>
        public Boolean GetNumUserXT(Int32 serialNumber, out byte numUser)
        {
            // The out parameter is zeroed before any early return, so callers always see 0 when
            // the method reports false.
            numUser = 0;
            SqlDataReader dataReader = null;
            numUser = 0;
            // Serial numbers below 1 are logged and rejected before any query; a missing
            // connection returns false without logging.
            if (serialNumber < 1)
            {
                Log.CLog.Log.AddError(m_LogType, string.Format("Error in GetNumUserXT() for XT serial num: {0}", serialNumber));
                return false;
            }
            if (IsConnected == false) return false;
            try
            {
                String query = "SELECT NumUser FROM Storage WHERE SerialNumber = @1";
                if (m_IpdConnection.pIpRemoteDb.Select(ref dataReader,
                    query, serialNumber) !=
                    TorvoLinReturnCode.General.Default.OK)
                    throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
                // Every row overwrites numUser, so the last non-null value is kept; a NULL leaves
                // the previous value untouched.
                while (dataReader.Read())
                {
                    if (false == dataReader.IsDBNull(0))
                    {
                        // The cast expects a tinyint column (SqlByte); any other SQL type throws
                        // and the catch returns false.
                        numUser = (byte)(System.Data.SqlTypes.SqlByte)dataReader.GetSqlValue(0);
                    }
                }
                // Zero is treated as failure, whether no row matched, the value was NULL or the
                // stored count really is 0, and each of those cases is logged.
                if (numUser == 0)
                {
                    Log.CLog.Log.AddError(m_LogType, string.Format("Error in GetNumUserXT() for XT serial num: {0}", serialNumber));
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return false;
            }
            finally
            {
                // The reader is closed only if Select assigned it.
                if (dataReader != null)
                    dataReader.Close();
                dataReader = null;
            }
        }
        /// <summary>
        /// Returns the trimmed name of the online player item for a given serial number and channel
        /// number, or "" when the connection is not up, nothing matches or an error occurs.
        /// </summary>
        public String GetChannelName(int _lsmSn, byte _channelNum)
        {
            // This method builds its own CIpRemoteDb instead of using m_IpdConnection. The object
            // must be released with Destroy in the finally block.
            CIpRemoteDb.CIpRemoteDb cIpRemoteDb = null;
            SqlDataReader dataReader = null;
            String retval = "";
            try
            {
                cIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetChannelName", m_LogType);
                if (cIpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    // Parameters bind in order: @1 online flag, @2 serial number, @3 channel
                    // number, @4 the INVALID storage state. The PlayerClause text from the user
                    // manager is appended to further restrict the rows.
                    String query = "Select PlayerItem.Name from Storage, PlayerItem WHERE Storage.SerialNumber=PlayerItem.LsmSerialNum AND PlayerItem.Online=@1 AND PlayerItem.LsmSerialNum=@2 AND PlayerItem.Num=@3 AND  Storage.State!=@4 AND " + UserManager.CUserManager.UserManager.PlayerClause;
                    // INVALID is converted to a byte so it is passed as the same type as the
                    // Online flag value. A non-OK return simply leaves retval empty, without
                    // logging.
                    if (cIpRemoteDb.Select(ref dataReader, query, (byte)1, _lsmSn, _channelNum, Convert.ToByte(RenlaNix.CIPRemoteConstants.StorageState.INVALID)) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Only the first matching row is read; GetString throws on a NULL name,
                        // which the catch logs and turns into "".
                        if (dataReader.Read())
                            retval = (dataReader.GetString(0)).Trim();
                        dataReader.Close();
                        dataReader = null;

                    }
                }

            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                // Cleanup has its own try/catch, so a failure while closing the reader or
                // destroying the connection is logged and the name already read is still returned.
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (cIpRemoteDb != null)
                    {
                        cIpRemoteDb.Destroy();
                        cIpRemoteDb = null;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            return retval;
        }

        #endregion
        #region MetaDataProd
        /// <summary>
        /// Gets name of unique ID without slash
        /// </summary>
        /// <param name="numero_Production">unique ID</param>
        /// <returns>name of unique ID without slash</returns>
        private string GetNumero_ProductionBeforeSlash(string numero_Production)
        {
            try
            {
                // Returns the text before the first slash: "AB/12/3" gives "AB", "AB" is returned
                // unchanged, "/12" gives "", and null or "" give "".
                if (numero_Production == null || numero_Production == "") return "";
                if (!numero_Production.Contains("/")) return numero_Production;
                return numero_Production.Substring(0, numero_Production.IndexOf("/"));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return numero_Production;
            }
        }
        /// <summary>
        /// Start Counter in metadata prod table with the current sql date and time
        /// </summary>
        /// <param name="tag">metadata is an element of tag</param>
        private void StartCounter(Tag tag)
        {
            try
            {
                // GetDate() is evaluated on the SQL server, so the start time uses the server
                // clock. GetCounterValue compares against that same clock.
                string query = "UPDATE EvnetroMetaDataProd SET Counter = GetDate() WHERE ID LIKE @1 AND VarID LIKE @2";
                // Both filters use LIKE with a trailing %, so every row whose ID and VarID start
                // with the given identifiers is stamped, not just an exact match. The affected
                // count is ignored.
                if (m_IpdConnection.pIpRemoteDb.Update(out int affected, query, tag.UniqueID + "%", tag.MetaDataProd.UniqueID + "%"
                    ) != TorvoLinReturnCode.General.Default.OK) throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
            }
            catch (Exception ex)
            {
                // Errors are only logged; the caller gets no indication that the counter did not
                // start.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Stop Counter in metadata prod table
        /// </summary>
        /// <param name="tag">metadata is an element of tag</param>
        private void StopCounter(Tag tag)
        {
            try
            {
                // A fixed date in 1957 marks the counter as stopped. GetCounterValue checks only
                // the year, so any 1957 value counts as stopped.
                DateTime datetime = new DateTime(1957, 03, 12);
                string query = "UPDATE EvnetroMetaDataProd SET Counter = @1 WHERE ID LIKE @2 AND VarID LIKE @3";
                // Uses the same prefix filters as StartCounter, so the same set of rows is reset.
                if (m_IpdConnection.pIpRemoteDb.Update(out int affected, query, datetime, tag.UniqueID + "%", tag.MetaDataProd.UniqueID + "%"
                    ) != TorvoLinReturnCode.General.Default.OK) throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Gets Value of Counter in metadata prod table
        /// </summary>
        /// <param name="tag">metadata is an element of tag</param>
        /// <returns>The elapsed time of the counter as days, hours, minutes and seconds, each a two-digit number</returns>
        private string GetCounterValue(Tag tag)
        {
            // Returns "" when not connected or on any error, " DD:HH:MM:SS" while running under 31
            // days, and "00:00:00:00" otherwise.
            SqlDataReader sqlDataReader = null;
            if (IsConnected == false) return "";
            try
            {
                // The current time is read from the SQL server so that it matches the GetDate()
                // stamp written by StartCounter.
                DateTime datetime = GetCurrentTimeOnSQLServer();
                // If no row matches, lastdate stays at DateTime.MinValue. The span to now is then
                // far more than 31 days, so the method returns "00:00:00:00".
                DateTime lastdate = new DateTime();
                string query = "SELECT TOP 1 Counter from EvnetroMetaDataProd WHERE ID LIKE @1 AND VarID LIKE @2";
                if (m_IpdConnection.pIpRemoteDb.Select(ref sqlDataReader, query, tag.UniqueID + "%", tag.MetaDataProd.UniqueID + "%") !=
                    TorvoLinReturnCode.General.Default.OK)
                    throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
                while (sqlDataReader.Read())
                {
                    // A NULL counter is replaced by the server time, giving a zero span and "
                    // 00:00:00:00".
                    if (false == sqlDataReader.IsDBNull(0))
                    {
                        lastdate = (DateTime)(System.Data.SqlTypes.SqlDateTime)sqlDataReader.GetSqlValue(0);
                    }
                    else lastdate = datetime;
                }
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                    sqlDataReader = null;
                }
                // The stopped marker is also replaced by now, so a stopped counter shows "
                // 00:00:00:00" rather than a span of decades.
                if (lastdate.Year == 1957)
                {
                    lastdate = datetime;
                }
                // Example: a counter started 2 days, 3 hours, 4 minutes and 5 seconds before the
                // server time gives " 02:03:04:05".
                TimeSpan timerAtWork = datetime - lastdate;
                // Spans of 31 days or more return "00:00:00:00", which, unlike the running format,
                // has no leading space.
                if (timerAtWork.Days < 31)
                {
                    return string.Format(" {0:00}:{1:00}:{2:00}:{3:00}", timerAtWork.Days, timerAtWork.Hours, timerAtWork.Minutes, timerAtWork.Seconds);
                }
                else
                {
                    return "00:00:00:00";
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return "";
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                    sqlDataReader = null;
                }
            }
        }
        #endregion

        #region JOB
       
        /// <summary>
        /// Looks up one characteristic of a job selected by studio. jobcar is written only when a
        /// row is found; on any false return it keeps the caller's value.
        /// </summary>
        private bool GetJobCaract(Int32 studioID, JobCaract caracID, ref string jobcar)
        {
            string query;
            SqlDataReader sqlDataReader = null;
            // Negative studio IDs are rejected, and so are caracID values outside 50 to 60
            // inclusive, before any database access.
            if (studioID < 0) return false;
            if ((int)caracID < 50) return false;
            if ((int)caracID > 60) return false;
            try
            {
                if (m_IpdConnection.IsConnectedToDatabase == false) { return false; }

                // The subquery picks one JobID whose characteristic 57 equals the studio ID, then
                // the outer query reads that job's value for caracID.
                query = "SELECT Value FROM JobCaract WHERE JobID IN (SELECT TOP 1 JobID FROM JobCaract WHERE CaractID = 57 AND Value = @1) AND CaractID = @2";
                if (m_IpdConnection.pIpRemoteDb.Select(ref sqlDataReader, query, studioID, caracID) != TorvoLinReturnCode.General.Default.OK)
                {
                    return false;
                }
                // Only the first row is used: the loop returns on its first pass, and no rows
                // gives false.
                while (sqlDataReader.Read())
                {
                    // GetString throws on a NULL value, and the catch turns that into false.
                    jobcar = sqlDataReader.GetString(0).Trim();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return false;
            }
            finally
            {
                if (sqlDataReader != null)
                    sqlDataReader.Close();
            }
        }
        /// <summary>
        /// Gets our studio ID
        /// </summary>
        /// <param name="studioID">our studio ID</param>
        /// <returns>true on success</returns>
        private bool GetOurStudioID(ref int studioID, IpdConnection.IpdConnection m_IpdConnection)
        {
            SqlDataReader sqlDataReader = null;

            try
            {
                // Null connection, no database connection or no pAVSP each return false without
                // touching studioID.
                if (m_IpdConnection == null) return false;
                if (m_IpdConnection.IsConnectedToDatabase == false)
                {
                    return false;
                }
                if (m_IpdConnection.pAVSP == null) return false;

                byte cMachineID = (byte)m_IpdConnection.pAVSP.MyMachineID;
                // The machine ID is formatted as three digits plus a semicolon, so machine 7 gives
                // "007;", searched as "%007;%" inside the MEMBERS value.
                string caract = string.Format("{0:000};", cMachineID);


                // The subquery keeps the highest JobID among jobs that are not INACTIVE whose
                // MEMBERS value contains the machine token; the outer query then reads that job's
                // STUDIOID characteristic.
                string query = "SELECT Value FROM JobCaract " +
                           "WHERE JobID IN (" +
                                            "SELECT TOP 1 JobID from JobCaract JOIN Job ON JobID = Job.ID WHERE CaractID = @1 AND Value LIKE @3 AND Status != 'INACTIVE' ORDER BY JobID DESC" +
                                           ") AND CaractID = @2";
                // Parameters bind as @1 MEMBERS, @2 STUDIOID and @3 the LIKE pattern, matching
                // their use in the query above.
                if (m_IpdConnection.pIpRemoteDb.Select(ref sqlDataReader, query, JobCaract.MEMBERS, JobCaract.STUDIOID, "%" + caract + "%"
                    ) != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, string.Format("Cannot get studio id. Query is: {0}", m_IpdConnection.pIpRemoteDb.QueryForDebug));
                    return false;
                }
                while (sqlDataReader.Read())
                {
                    // A non-numeric value makes Convert.ToInt32 throw, and the catch returns
                    // false. studioID is assigned and logged before its sign is checked.
                    studioID = Convert.ToInt32(sqlDataReader.GetString(0).Trim());
                    Log.CLog.Log.AddLog(m_LogType, string.Format("Studio ID for machine ID:{0} is {1}", cMachineID, studioID));
                    // A negative studio ID is still written to the ref parameter, but the method
                    // reports false.
                    if (studioID > -1)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return false;
            }
            finally
            {
                if (sqlDataReader != null)
                    sqlDataReader.Close();
            }
        }
        #endregion

        #endregion

        #region Task Bar

        #region Status
        /// <summary>
        /// Builds status text from two resource strings: a category key chosen by the code's tens,
        /// and a state key chosen by its last digit.
        /// </summary>
        private string GetStatusString(int status)
        {
            try
            {
                // Within each block of ten, 0 maps to STAREQUEST, 1 to STAPROG, 4 to STAFINISH, 8
                // to STACANCEL and 9 to STAERROR. The 40s and 50s add STASTART and STAEND, and the
                // 40s also STAPUBREQ and STAPUBCONF. For example, 121 gives STAMOVE followed by
                // STAPROG.
                switch (status)
                {
                    case 128: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAMOVE") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STACANCEL");
                    case 120: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAMOVE") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAREQUEST");
                    case 121: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAMOVE") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAPROG");
                    case 129: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAMOVE") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAERROR");
                    case 124: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAMOVE") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAFINISH");
                    case 48: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAREC") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STACANCEL");
                    case 46: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAREC") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAPUBCONF");
                    case 42: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAREC") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STASTART");
                    case 40: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAREC") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAREQUEST");
                    case 45: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAREC") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAPUBREQ");
                    case 41: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAREC") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAPROG");
                    case 49: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAREC") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAERROR");
                    case 43: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAREC") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAEND");
                    case 44: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAREC") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAFINISH");
                    case 58: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STATRAINBUP") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STACANCEL");
                    case 52: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STATRAINBUP") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STASTART");
                    case 53: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STATRAINBUP") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAEND");
                    case 50: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STATRAINBUP") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAREQUEST");
                    case 51: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STATRAINBUP") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAPROG");
                    case 59: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STATRAINBUP") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAERROR");
                    case 54: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STATRAINBUP") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAFINISH");
                    case 28: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAFAB") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STACANCEL");
                    case 20: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAFAB") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAREQUEST");
                    case 21: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAFAB") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAPROG");
                    case 29: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAFAB") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAERROR");
                    case 24: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAFAB") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAFINISH");
                    case 18: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAMAT") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STACANCEL");
                    case 10: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAMAT") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAREQUEST");
                    case 11: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAMAT") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAPROG");
                    case 19: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAMAT") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAERROR");
                    case 14: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAMAT") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAFINISH");
                    case 108: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAGRAPH") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STACANCEL");
                    case 100: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAGRAPH") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAREQUEST");
                    case 101: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAGRAPH") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAPROG");
                    case 109: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAGRAPH") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAERROR");
                    case 104: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAGRAPH") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAFINISH");
                    case 98: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAAUDIO") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STACANCEL");
                    case 90: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAAUDIO") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAREQUEST");
                    case 91: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAAUDIO") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAPROG");
                    case 99: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAAUDIO") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAERROR");
                    case 94: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAAUDIO") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAFINISH");
                    case 88: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAMIX") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STACANCEL");
                    case 80: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAMIX") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAREQUEST");
                    case 81: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAMIX") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAPROG");
                    case 89: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAMIX") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAERROR");
                    case 84: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAMIX") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAFINISH");
                    case 78: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAEDIT") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STACANCEL");
                    case 70: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAEDIT") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAREQUEST");
                    case 71: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAEDIT") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAPROG");
                    case 79: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAEDIT") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAERROR");
                    case 74: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAEDIT") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAFINISH");
                    case 118: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAPOST") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STACANCEL");
                    case 110: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAPOST") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAREQUEST");
                    case 111: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAPOST") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAPROG");
                    case 119: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAPOST") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAERROR");
                    case 114: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAPOST") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAFINISH");
                    case 68: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAPUB") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STACANCEL");
                    case 60: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAPUB") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAREQUEST");
                    case 61: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAPUB") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAPROG");
                    case 69: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAPUB") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAERROR");
                    case 64: return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAPUB") + JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAFINISH");
                }
                // Unknown codes use the key "EVNETRO_STAERROR" with one underscore, not the
                // "EVNETRO__STAERROR" key used elsewhere in this file.
                return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_STAERROR");
            }
            catch (Exception ex)
            {
                // A resource lookup failure returns the literal "Error", since the resource
                // manager itself may be what failed.
                Log.CLog.Log.AddException(m_LogType, ex);
                return "Error";
            }
        }
        #endregion

        /// <summary>
        /// Attach New current status value 
        /// </summary>
        /// <param name="status">the code status  </param>
        /// <param name="rowIndex">the row index in the datagrid view</param>
        private void AttachStatusAndDisplay(int status, int rowIndex)
        {
            // The row's Tag must be a Tag with a MetaDataProd. An invalid index, a wrong Tag type
            // or a null Tag throws, is logged, and leaves the display unchanged.
            try
            {
                ((Tag)dataGridView1.Rows[rowIndex].Tag).MetaDataProd.Status = status;
                // The status is stored on the row before display, so later reads of
                // MetaDataProd.Status match what the grid shows.
                DisplayStatus(status, rowIndex);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// displays the status in the datagrid view 
        /// </summary>
        /// <param name="status">the code status  </param>
        /// <param name="rowIndex">the row index in the datagrid view</param>
        private void DisplayStatus(int status, int rowIndex)
        {
            try
            {
                // Column 6 of the grid holds the status text; no other column is touched.
                dataGridView1.Rows[rowIndex].Cells[6].Value = GetStatusString(status);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// returns the type of AB in the table from the status code
        /// </summary>
        /// <param name="status">the status code </param>
        /// <returns>the type of AB in the table from the status code</returns>
        private string GetTypeFromStatus(int status)
        {
            try
            {
                // Codes 40 to 49 give TYPRECORD, 60 to 69 TYPPUBLISH and 50 to 59 TYPTRAINBUP. Any
                // other code, for example 70 or 120, gives TYPERROR.
                if (status > 39 && status < 50)
                {
                    return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_TYPRECORD");
                }
                if (status > 59 && status < 70)
                {
                    return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_TYPPUBLISH");
                }
                if (status > 49 && status < 60)
                {
                    return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_TYPTRAINBUP");
                }
                return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_TYPERROR");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return JallaDex.JallaDex.RsxMgr.GetString("EVNETRO__STAERROR");
            }
        }
        /// <summary>
        /// returns the selected row
        /// </summary>
        /// <param name="row">the selected row</param>
        /// <returns>the selected row or false if no row selected</returns>
        private bool GetSelectedRow(ref DataGridViewRow row)
        {
            try
            {
                // Rows are scanned in grid order and the first selected one is returned, so with
                // several rows selected only the topmost is reported.
                foreach (DataGridViewRow dgvRow in dataGridView1.Rows)
                {
                    if (dgvRow.Selected)
                    {
                        row = dgvRow;
                        return true;
                    }
                }
                // With no selection the description box is cleared and redrawn, and row keeps
                // whatever the caller passed in.
                txtDescription.Text = "";
                txtDescription.Refresh();
                return false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }
        #endregion
    }
}
