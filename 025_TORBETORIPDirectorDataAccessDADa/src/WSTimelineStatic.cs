/*
 * Reads timeline records from the SQL database through an IInfraRemoteDb handle and turns them
 * into IDAWSTimeline or IDAWSTimelineInBin objects. Each public lookup follows the same path:
 * build a SQL string with one of the private request builders, run it with Select, map each row
 * with LoadFromDataReader, and for single and full lookups add bins and keywords with
 * LoadComplementForFullTimeline. The reader and handle are then released in a finally block. Every
 * query keeps only timelines whose SQLStatus equals VALID and whose LsmSerialNum matches a Storage
 * row whose State passes a threshold. Errors are logged under m_LogType instead of being thrown,
 * so callers must check both the returned code and the returned value.
 */
using System;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIP = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using System.Data;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Each call creates and destroys its own remote database handle, so no connection is held
    /// between calls.
    /// </summary>
    internal class WSTimelineStatic : IDAWSTimelineStatic
    {
        /// <summary>
        /// Log category passed to every exception and error log call and to the factory that
        /// creates the remote database handle.
        /// </summary>
        protected string m_LogType = "DADataObject";
        private int profileId = Int32.MinValue;



        #region IDAWSTimelineStatic Members

        /// <summary>
        /// Get the small timelines visible for the user.
        /// </summary>
        /// <param name="_UserClause">Clause for the user view</param>
        public ReturnCodeGeneric<List<IDAWSTimeline>> GetSmallTimelineList(string _UserClause)
        {
            // Starts as a null result, and ReturnCode is set to OK only when the try block runs to
            // its end. A caught exception leaves the code as the constructor set it.
            ReturnCodeGeneric<List<IDAWSTimeline>> ret = new ReturnCodeGeneric<List<IDAWSTimeline>>(null);
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;
            List<IDAWSTimeline> timelines = null;

            try
            {
                // The first argument names the calling operation for the factory. The handle must
                // always go back through Destroy, which the finally block does.
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSmallTimelineList", m_LogType);
                // Select runs only on a connected handle, because && short-circuits. Guid.Empty,
                // ID 0 and an empty VarID make GetClauseFromTimelineParam add no filters of its
                // own, so only the user clause narrows the visible timelines.
                if ((remoteDB.Status == InfraEnumStatus.CONNECTED)
                    && (remoteDB.Select(ref reader, GetSmallRequest(Guid.Empty, 0, String.Empty, _UserClause))))
                {
                    // This gives two outcomes. A null list means the query did not run or gave no
                    // reader. An empty list means it ran and matched no rows.
                    if (reader != null)
                    {                       
                        timelines = new List<IDAWSTimeline>();
                        IDAWSTimeline timeline = null;
                        // A fresh timeline object is created for every row, so entries in the list
                        // never share state.
                        while (reader.Read())
                        {
                            timeline = DAFactory.Instance.CreateIDAWSTimeline("GetSmallTimelineList");
                            // The small request selects only ID, Guid, LsmSerialNum,
                            // LsmTimeLineNum, Name and VarID, so only those properties are filled.
                            // The timeline is added whatever code the load returns.
                            LoadFromDataReader(reader, timeline);

                            timelines.Add(timeline);
                        }
                    }
                }
                // Reached both after reading rows and when the connection or the select failed, so
                // OK with a null value is a possible result.
                ret.ReturnValue = timelines;
                ret.ReturnCode = ReturnCode.OK;
                
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try so that a failure while closing is logged rather than
                // escaping the finally block and discarding the result already built.
                try
                {
                    if (reader != null)
                    {
                        // The reader is closed before the handle is destroyed, since an open
                        // SqlDataReader still reads through its connection.
                        reader.Close();
                        reader = null;
                    }


                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }

                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Get the small timelines contained in a bin.
        /// </summary>
        /// <param name="_BinGuid">Guid of the bin</param>
        /// <param name="_UserClause">Clause for the user view</param>
        public ReturnCodeGeneric<List<IDAWSTimeline>> GetSmallTimelineListInBin(Guid _BinGuid, string _UserClause)
        {
            // Same result handling as GetSmallTimelineList: null list when no query ran, empty
            // list when the bin holds no visible timelines.
            ReturnCodeGeneric<List<IDAWSTimeline>> ret = new ReturnCodeGeneric<List<IDAWSTimeline>>(null);
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;
            List<IDAWSTimeline> timelines = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSmallTimelineListInBin", m_LogType);
                if ((remoteDB.Status == InfraEnumStatus.CONNECTED)
                    && (remoteDB.Select(ref reader, GetSmallRequestForTimelineInBin(_BinGuid, _UserClause))))
                {
                    if (reader != null)
                    {
                        timelines = new List<IDAWSTimeline>();
                        IDAWSTimeline timeline = null;
                        while (reader.Read())
                        {
                            timeline = DAFactory.Instance.CreateIDAWSTimeline("GetSmallTimelineListInBin");
                            // The bin request has no ID column, so ID is not set from this query.
                            // UserOrder is not one of the column names the loader maps, so it is
                            // dropped here.
                            LoadFromDataReader(reader, timeline);
                            timelines.Add(timeline);
                        }
                    }
                }
                // The null-versus-empty rule and the OK code work exactly as in
                // GetSmallTimelineList.
                ret.ReturnValue = timelines;
                ret.ReturnCode = ReturnCode.OK;

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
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


                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }

                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Get the timelines contained in a bin, with their order in the bin.
        /// </summary>
        /// <param name="_BinGuid">Guid of the bin</param>
        /// <param name="_UserManager">User manager providing the timeline clause</param>
        public ReturnCodeGeneric<List<IDAWSTimelineInBin>> GetSmallTimelineListInBin(Guid _BinGuid, IDAUserManager _UserManager)
        {
            // Builds its result objects directly rather than through LoadFromDataReader, and
            // returns from inside the try. The finally block still runs before the value reaches
            // the caller.
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSmallTimelineListInBin", m_LogType);
                if ((remoteDB.Status == InfraEnumStatus.CONNECTED)
                    && (remoteDB.Select(ref reader, GetSmallRequestForTimelineInBin(_BinGuid, _UserManager.TimelineClause))))
                {
                    if (reader != null)
                    {
                        var ret =  new List<IDAWSTimelineInBin>();                        
                        while (reader.Read())
                        {
                            // Columns are read by name with casts, so Guid must be a
                            // uniqueidentifier and LsmSerialNum an int. Otherwise the cast throws,
                            // the partial list is dropped and the null result is returned. A NULL
                            // UserOrder becomes 0. Name, VarID and LsmTimeLineNum go through
                            // ToString, so a NULL among them becomes an empty string.
                            IDAWSTimelineInBin timelineInBin = new WSTimeLineInBin
                                                                   {
                                                                           ID = (Guid) reader["Guid"],
                                                                           LsmSerialNum = (int) reader["LsmSerialNum"],
                                                                           LsmTimelineNum = reader["LsmTimeLineNum"].ToString(),
                                                                           Name = reader["Name"].ToString(),
                                                                           UserOrder = reader["UserOrder"] == DBNull.Value ? 0 : (int) reader["UserOrder"],
                                                                           VarID = reader["VarID"].ToString()
                                                                   };
                            ret.Add(timelineInBin);
                        }
                        // OK is returned only on this path. An empty bin gives OK with an empty
                        // list.
                        return new  ReturnCodeGeneric<List<IDAWSTimelineInBin>>(ReturnCode.OK, ret);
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
                    if (reader != null)
                    {
                        // Dispose is used here where the other lookups call Close; for a
                        // SqlDataReader both close it.
                        reader.Dispose();                  
                        reader = null;
                    }


                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }

                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            // Reached when the handle is not connected, Select fails, the reader is null, or an
            // exception was logged. The caller gets a null value with the code the constructor
            // assigns.
            return new ReturnCodeGeneric<List<IDAWSTimelineInBin>>(null);
        }

        /// <summary>
        /// Get the full timeline by its Guid.
        /// </summary>
        /// <param name="_Guid">Guid of the timeline</param>
        public ReturnCodeGeneric<IDAWSTimeline> GetFullTimelineByGuid(Guid _Guid)
        {
            ReturnCodeGeneric<IDAWSTimeline> ret = new ReturnCodeGeneric<IDAWSTimeline>(null);
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;
            IDAWSTimeline timeline = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFullTimelineByGuid", m_LogType);
                if ((remoteDB.Status == InfraEnumStatus.CONNECTED)
                    && (remoteDB.Select(ref reader, GetFullRequest(_Guid, 0, String.Empty, String.Empty))))
                {
                    // Only the first row is read; any further rows matching the Guid are ignored.
                    if (reader != null && reader.Read())
                    {
                        timeline = DAFactory.Instance.CreateIDAWSTimeline("GetFullTimelineByGuid");
                        LoadFromDataReader(reader, timeline);
                        // Bins and keywords are fetched through DAStatic while this reader is
                        // still open.
                        LoadComplementForFullTimeline(timeline, true, true);                      
                    }
                }
                ret.ReturnValue = timeline;
                ret.ReturnCode = ReturnCode.OK;
                // A missing timeline is logged as an error but still returned with OK, so callers
                // must test the value for null.
                if (ret.ReturnValue == null)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetFullTimelineByGuid - no timeline found for Guid:" + _Guid.ToString());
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }


                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }

                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Get the small timeline by its ID.
        /// </summary>
        /// <param name="_ID">ID of the timeline</param>
        public ReturnCodeGeneric<IDAWSTimeline> GetSmallTimelineByID(int _ID)
        {
            ReturnCodeGeneric<IDAWSTimeline> ret = new ReturnCodeGeneric<IDAWSTimeline>(null);
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;
            IDAWSTimeline timeline = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSmallTimelineByID", m_LogType);
                if ((remoteDB.Status == InfraEnumStatus.CONNECTED)
                    && (remoteDB.Select(ref reader, GetSmallRequest(Guid.Empty, _ID, String.Empty, String.Empty))))
                {
                    if (reader != null && reader.Read())
                    {
                        timeline = DAFactory.Instance.CreateIDAWSTimeline("GetSmallTimelineByID");
                        LoadFromDataReader(reader, timeline);
                        // Only the small column set was loaded, yet bins and keywords are still
                        // added, keyed by the ID read from the row.
                        LoadComplementForFullTimeline(timeline, true, true);                 
                    }
                }
                // As in the Guid lookup, not finding the row still gives OK, with a logged error
                // and a null value.
                ret.ReturnValue = timeline;
                ret.ReturnCode = ReturnCode.OK;
                if (ret.ReturnValue == null)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetSmallTimelineByID - no timeline found for ID:" + _ID.ToString());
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }


                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }

                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Get the small timeline by its Guid.
        /// </summary>
        /// <param name="_Guid">Guid of the timeline</param>
        public ReturnCodeGeneric<IDAWSTimeline> GetSmallTimelineByGuid(Guid _Guid)
        {
            ReturnCodeGeneric<IDAWSTimeline> ret = new ReturnCodeGeneric<IDAWSTimeline>(null);
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;
            IDAWSTimeline timeline = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSmallTimelineByGuid", m_LogType);
                if ((remoteDB.Status == InfraEnumStatus.CONNECTED)
                    && (remoteDB.Select(ref reader, GetSmallRequest(_Guid, 0, String.Empty, String.Empty))))
                {
                    if (reader != null && reader.Read())
                    {
                        timeline = DAFactory.Instance.CreateIDAWSTimeline("GetSmallTimelineByGuid");
                        LoadFromDataReader(reader, timeline);
                        LoadComplementForFullTimeline(timeline, true, true);                      
                    }
                }
                ret.ReturnValue = timeline;
                ret.ReturnCode = ReturnCode.OK;
                if (ret.ReturnValue == null)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetSmallTimelineByGuid - no timeline found for Guid:" + _Guid.ToString());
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }


                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }

                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Get the small timeline by its LSM serial number and timeline number.
        /// </summary>
        /// <param name="_LsmSerialNum">SerialNumber of the LSM of the timeline</param>
        /// <param name="_TimelineNum">Num of the timeline on the LSM</param>
        public ReturnCodeGeneric<IDAWSTimeline> GetSmallTimelineByNumAndLsmNum(int _LsmSerialNum, int _TimelineNum)
        {
            ReturnCodeGeneric<IDAWSTimeline> ret = new ReturnCodeGeneric<IDAWSTimeline>(null);
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;
            IDAWSTimeline timeline = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSmallTimelineByNumAndLsmNum", m_LogType);
                if ((remoteDB.Status == InfraEnumStatus.CONNECTED)
                    && (remoteDB.Select(ref reader, GetSmallRequest(_LsmSerialNum, _TimelineNum))))
                {
                    if (reader != null && reader.Read())
                    {
                        timeline = DAFactory.Instance.CreateIDAWSTimeline("GetSmallTimelineByNumAndLsmNum");
                        LoadFromDataReader(reader, timeline);
                        LoadComplementForFullTimeline(timeline, true, true);
                    }
                }
                // A missing timeline is not logged here, unlike in the Guid and ID lookups; the
                // caller simply gets OK with a null value.
                ret.ReturnValue = timeline;
                ret.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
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


                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }

                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Get the full timelines having the given VarID.
        /// </summary>
        /// <param name="_VarID">VarID of the timelines</param>
        /// <param name="_UserClause">User clause</param>
        public ReturnCodeGeneric<List<IDAWSTimeline>> GetFullTimelineListByVarID(string _VarID, string _UserClause)
        {
            ReturnCodeGeneric<List<IDAWSTimeline>> ret = new ReturnCodeGeneric<List<IDAWSTimeline>>(null);
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;
            List<IDAWSTimeline> timelines = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFullTimelineListByVarID", m_LogType);
                if ((remoteDB.Status == InfraEnumStatus.CONNECTED)
                    && (remoteDB.Select(ref reader, GetFullRequest(Guid.Empty, 0, _VarID, _UserClause))))
                {
                    if (reader != null)
                    {
                        timelines = new List<IDAWSTimeline>();
                        IDAWSTimeline timeline = null;
                        while (reader.Read())
                        {
                            timeline = DAFactory.Instance.CreateIDAWSTimeline("GetFullTimelineListByVarID");
                            LoadFromDataReader(reader, timeline);
                            // Every row triggers its own bin and keyword lookups, so the work
                            // grows with the number of matching timelines.
                            LoadComplementForFullTimeline(timeline, true, true);
                            
                            timelines.Add(timeline);
                        }
                    }
                }
                // Null list when no query ran, empty list when no timeline has this VarID.
                ret.ReturnValue = timelines;
                ret.ReturnCode = ReturnCode.OK;

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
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


                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }

                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        #endregion

        #region private functions

        /// <summary>
        /// Load the timeline from the current row of the reader
        /// </summary>
        /// <param name="_Reader">Reader positioned on the row</param>
        /// <param name="_Timeline">Timeline to fill</param>
        private ReturnCode LoadFromDataReader(SqlDataReader _Reader, IDAWSTimeline _Timeline)
        {
            // Returns NOT_OK if reading any column throws. Columns handled before the failing one
            // keep their values, and later columns are skipped because the exception leaves the
            // loop.
            ReturnCode ret = ReturnCode.NOT_OK;
            byte videoFormat = 0;
            string dummy = string.Empty;

            try
            {
                // The first pass finds VideoFormat before the mapping loop, so timecode columns
                // that come earlier in the row are still converted with the right format. If there
                // is no VideoFormat column, as in every small request, or if it is NULL, or on any
                // error, the value stays 0x01.
                try
                {
                    videoFormat = (byte)0x01;
                    for (int i = 0; i < _Reader.FieldCount; i++)
                    {
                        if (_Reader.GetName(i) == "VideoFormat")
                        {
                            if (!_Reader.IsDBNull(i))
                            {
                                // Keeps only the low three bits. For example, a stored 9 becomes 9
                                // & 7 = 1, and 12 becomes 4.
                                videoFormat = (byte)(Convert.ToByte(_Reader["VideoFormat"]) & (byte)0x07);
                            }
                            else
                            {
                                videoFormat = (byte)0x01;
                            }
                        }
                    }
                }
                catch
                {
                    videoFormat = (byte)0x01;
                }

                // The second pass maps columns by exact, case-sensitive name. NULL columns are
                // skipped, so their properties keep whatever the factory set. Unlisted columns,
                // VideoFormat included, are ignored.
                for (int i = 0; i < _Reader.FieldCount; i++)
                {
                    if (!_Reader.IsDBNull(i))
                    {
                        switch (_Reader.GetName(i))
                        {
                            case "Guid":
                                _Timeline.Guid = _Reader.GetGuid(i);
                                break;
                            case "ID":
                                _Timeline.ID = _Reader.GetInt32(i);
                                break;
                            case "LsmSerialNum":
                                _Timeline.LsmSerialNum = _Reader.GetInt32(i);
                                break;
                            case "LsmTimeLineNum":
                                // GetInt16 needs a smallint column; any other type throws and ends
                                // the load with NOT_OK. The number is stored as text.
                                _Timeline.LsmTimelineNum = _Reader.GetInt16(i).ToString();
                                break;
                            case "Name":
                                _Timeline.Name = _Reader.GetString(i);
                                break;
                            case "VarID":
                                _Timeline.VarID = _Reader.GetString(i);
                                break;
                            case "Description":
                                _Timeline.Description = _Reader.GetString(i);
                                break;
                            case "NumberOfTracks":
                                // Also read with GetInt16, so NumberOfTracks must be a smallint
                                // column as well.
                                _Timeline.NumberOfTracks = (_Reader.GetInt16(i));
                                break;
                            case "CreationDate":
                                _Timeline.CreationDate = _Reader.GetDateTime(i);
                                break;
                            case "Owner":
                                _Timeline.Owner = _Reader.GetString(i);
                                break;
                            case "AudioConfiguration":
                                // GetByte requires a tinyint column; a wider type throws.
                                _Timeline.AudioConfiguration = _Reader.GetByte(i);
                                break;
                            case "ProfileID":
                                _Timeline.ProfileID = _Reader.GetInt32(i);
                                break;
                            // The raw value is turned into a string, then into a UInt32, and
                            // formatted as a timecode in the video format found by the first pass.
                            // A negative, non-numeric or too large value throws. In that case the
                            // localized DBCLIENT_N_A string is stored instead and the exception is
                            // logged, while the load goes on.
                            case "EffectiveDuration":
                                try
                                {
                                    dummy = string.Empty;
                                    dummy = _Reader["EffectiveDuration"].ToString();
                                    // A new TimeCode is built per column so the format applies
                                    // only to this conversion.
                                    TimeCode tc = new TimeCode(videoFormat);
                                    tc.SetIRQ(Convert.ToUInt32(dummy));
                                    dummy = tc.ToString();
                                }
                                catch (Exception exc)
                                {
                                    dummy = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                                }
                                _Timeline.Duration = dummy;
                                break;
                            // Same conversion and fallback as EffectiveDuration, stored in
                            // InitialTC.
                            case "InitialTC":
                                try
                                {
                                    dummy = string.Empty;
                                    dummy = _Reader["InitialTC"].ToString();
                                    TimeCode tc = new TimeCode(videoFormat);
                                    tc.SetIRQ(Convert.ToUInt32(dummy));
                                    dummy = tc.ToString();
                                }
                                catch (Exception exc)
                                {
                                    dummy = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                                }
                                _Timeline.InitialTC = dummy;
                                break;
                        }
                    }
                }

                ret = ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>
        /// Load the complementary data (bins and keywords) of a full timeline
        /// </summary>
        /// <param name="_Timeline">Timeline to complete</param>
        /// <param name="_LoadKW">Load the keywords</param>
        /// <param name="_LoadBin">Load the bins</param>
        private ReturnCode LoadComplementForFullTimeline(IDAWSTimeline _Timeline, bool _LoadKW, bool _LoadBin)
        {
            // Bins are loaded before keywords. If the bin lookup throws, keywords are not loaded
            // and NOT_OK is returned.
            ReturnCode ret = ReturnCode.NOT_OK;

            List<IDAWSKeyword> listKw = null;
            try
            {
                // Bin membership is looked up by element type TIMELINE and the timeline's numeric
                // ID. InBins takes the result value as it is, including null.
                if (_LoadBin)
                {
                    //Bin
                    _Timeline.InBins = (DAStatic.Instance.WSBinStatic.GetFullBinForElement(CIP.BinElemType.TIMELINE, _Timeline.ID)).ReturnValue;
                }
                if (_LoadKW)
                {
                    // A null keyword list leaves the KW slots untouched.
                    listKw = (DAStatic.Instance.WSKeywordStatic.GetFullKeywordForTimeline(_Timeline.ID)).ReturnValue;
         
                    if (listKw != null)
                    {
                        foreach (IDAWSKeyword kw in listKw)
                        {
                            // Keyword Position 1 to 5 goes to KW slot 0 to 4; for example,
                            // position 3 goes to KW[2]. Other positions are ignored. A later
                            // keyword with the same position overwrites the earlier one.
                            switch (kw.Position)
                            {
                                case 1:
                                    _Timeline.KW[0] = kw;
                                    break;
                                case 2:
                                    _Timeline.KW[1] = kw;
                                    break;
                                case 3:
                                    _Timeline.KW[2] = kw;
                                    break;
                                case 4:
                                    _Timeline.KW[3] = kw;
                                    break;
                                case 5:
                                    _Timeline.KW[4] = kw;
                                    break;
                            }
                        }
                    }
                }
                ret = ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>
        /// Internal function to retrieve the request to retrieve the small timelines matching the given parameters
        /// </summary>
        /// <param name="_Guid">Guid of the timeline to retrieve</param>
        /// <param name="_ID">ID of the timeline to retrieve</param>
        /// <param name="_VarID">VarId of the timeline to retrieve</param>
        /// <param name="_UserClause">Clause for the user view</param>
        private string GetSmallRequest(Guid _Guid, int _ID, string _VarID, string _UserClause)
        {
            // Returns an empty string if building the clause or the text throws.
            string ret = string.Empty;
            string clause = string.Empty;


            try
            {
                // The null list means no IN filter. For example, Guid.Empty, ID 42, an empty VarID
                // and an empty user clause give "AND Timeline.ID = 42 ".
                clause = GetClauseFromTimelineParam(_Guid, null, _ID, _VarID, _UserClause);
                // Storage.State must be greater than the FAILED value and SQLStatus must equal
                // VALID. The clause starts with AND and ends with a space, so it fits between
                // these conditions and ORDER BY. The enums are cast to byte so their numbers, not
                // their names, go into the SQL text.
                ret = "SELECT Timeline.ID,Timeline.Guid, Timeline.LsmSerialNum, Timeline.LsmTimeLineNum, Timeline.[Name], Timeline.VarID " +
                        "FROM Timeline, Storage WHERE Timeline.LsmSerialNum = Storage.SerialNumber " +
                        "AND Storage.State > " + (byte)CIP.StorageState.FAILED + " " +
                        "AND Timeline.SQLStatus = " + (byte)CIP.SQLStatus.VALID + " " +
                        clause +
                        " ORDER BY Timeline.LsmSerialNum";
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return ret;
        }

        /// <summary>
        /// Internal function to retrieve the request to retrieve the small timeline by LSM serial number and timeline number
        /// </summary>
        /// <param name="_LsmSerialNum">SerialNumber of the LSM the timeline</param>
        /// <param name="_TimelineNum">Num of the timeline on the LSM</param>
        private string GetSmallRequest(int _LsmSerialNum, int _TimelineNum)
        {
            string ret = string.Empty;
            try
            {
                // Both numbers are written into the text as plain integers, so they need no
                // quoting.
                ret = "SELECT Timeline.ID,Timeline.Guid, Timeline.LsmSerialNum, Timeline.LsmTimeLineNum, Timeline.[Name], Timeline.VarID " +
                        "FROM Timeline, Storage WHERE Timeline.LsmSerialNum = Storage.SerialNumber " +
                        "AND Storage.State > " + (byte)CIP.StorageState.FAILED + " " +
                        "AND Timeline.SQLStatus = " + (byte)CIP.SQLStatus.VALID + " " +
                        "AND Timeline.LsmSerialNum =  " + _LsmSerialNum + " " + 
                        "AND Timeline.LsmTimeLineNum = " + _TimelineNum + " " +     
                        "ORDER BY Timeline.LsmSerialNum";
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return ret;
        }

        /// <summary>
        /// Internal function to retrieve the request to retrieve the timeline by Id with all data
        /// </summary>
        /// <param name="_Guid">Guid of the timeline to retrieve</param>
        /// <param name="_ID">ID of the timeline to retrieve</param>
        /// <param name="_VarID">VarId of the timeline to retrieve</param>
        /// <param name="_UserClause">Clause for the user view</param>
        private string GetFullRequest(Guid _Guid, int _ID, string _VarID,  string _UserClause)
        {
            // Returns an empty string if building the clause or the text throws.
            string ret = string.Empty;
            string clause = string.Empty;

            try
            {
                clause = GetClauseFromTimelineParam(_Guid, null, _ID, _VarID, _UserClause);
                // Timeline.* returns the table's own column names, which lets LoadFromDataReader
                // find VideoFormat, EffectiveDuration and InitialTC.
                ret = "SELECT Timeline.* FROM Timeline, Storage WHERE Timeline.LsmSerialNum = Storage.SerialNumber " +
                        "AND Storage.State > " + (byte)CIP.StorageState.FAILED + " " +
                        "AND Timeline.SQLStatus = " + (byte)CIP.SQLStatus.VALID + " " +
                        clause +  
                        " ORDER BY Timeline.LsmSerialNum";
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return ret;
        }


        /// <summary>
        /// Function to get the clause to use in query from a list of parameter
        /// </summary>
        /// <param name="_Guid">Guid of the timeline</param>
        /// <param name="_ListGuid">List of timeline Guids</param>
        /// <param name="_ID">ID of the timeline</param>
        /// <param name="_VarID">VarID of the timeline</param>
        /// <param name="_UserClause">Clause for the user view</param>
        private string GetClauseFromTimelineParam(Guid _Guid, List<Guid> _ListGuid, int _ID, string _VarID, string _UserClause)
        {
            // Each filter is a separate AND fragment with a trailing space. They are joined in a
            // fixed order: user clause, Guid, VarID, ID, Guid list. An empty or default argument
            // adds nothing, so all-default arguments give an empty string.
            string ret = string.Empty;
            string clause = string.Empty;
            string guid = string.Empty;
            string id = string.Empty;
            string varId = string.Empty;
            string listGuid = string.Empty;

            try
            {
                if (_UserClause != string.Empty)
                {
                    // The user clause goes in after AND exactly as given. It must therefore be a
                    // complete SQL condition using the Timeline and Storage names the queries use.
                    clause = "AND " + _UserClause + " ";
                }

                if (_Guid != Guid.Empty)
                {
                    // Guid.ToString gives the hyphenated form, compared as an N-prefixed Unicode
                    // literal.
                    guid = "AND Timeline.Guid = N'" + _Guid.ToString() +"' ";
                }

                if(_VarID != string.Empty)
                {
                    // Single quotes are doubled before the value is quoted. For example, a'b
                    // becomes N'a''b'.
                    varId = "AND Timeline.VarID = N'" + _VarID.Replace("'", "''") + "' ";
                }
                // Only positive IDs filter; callers pass 0 to mean no ID.
                if (_ID > 0)
                {
                    id = "AND Timeline.ID = " + _ID.ToString() + " ";
                }
                if (_ListGuid != null && _ListGuid.Count > 0)
                {
                    // The first Guid is written before the loop so that commas fall only between
                    // items. For two Guids g1 and g2 the result is "AND Timeline.Guid IN
                    // (N'g1',N'g2' ) ".
                    listGuid = "AND Timeline.Guid IN (N'" + _ListGuid[0].ToString() + "'";
                    for (int i = 1; i < _ListGuid.Count; i++)
                    {
                        listGuid += ",N'" + _ListGuid[i].ToString() + "'";
                    }
                    listGuid += " ) ";
                }
                // Example: user clause X and a non-empty Guid g give "AND X AND Timeline.Guid =
                // N'g' ".
                ret = clause + guid + varId + id + listGuid;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return ret;
        }

        /// <summary>
        /// Internal function to retrieve the request to retrieve the small timelines in a Bin
        /// </summary>
        /// <param name="_BinGuid">Guid of the bin</param>
        /// <param name="_UserClause">Clause for the user view</param>
        private string GetSmallRequestForTimelineInBin(Guid _BinGuid, string _UserClause)
        {
            string ret = string.Empty;

            try
            {
                // Joins BinElem to Bin through BinID and to Timeline through ElemID. Only elements
                // of type TIMELINE in the bin with the given Guid are kept. Rows are sorted by
                // UserOrder, so they return in the bin's own order, with NULL UserOrder rows first
                // as SQL Server sorts NULL lowest. There is no ID column, which the first in-bin
                // overload relies on not reading.
                ret = "Select " +
                      "[Timeline].Guid, " +
                      "[Timeline].LsmSerialNum, " +
                      "[Timeline].LsmTimeLineNum, " +
                      "[Timeline].Name, " +
                      "[Timeline].VarID, " +
                      "[BinElem].[UserOrder] "+
                         "FROM [BinElem],[Bin],[Timeline],[Storage] " +
                      "WHERE [Bin].[ID] = [BinElem].[BinID] " +
                      "AND [Timeline].[ID] = [BinElem].[ElemID] " +
                      "AND [Bin].[Guid] = N'" + _BinGuid + "' " +
                      "AND [BinElem].[ElemType] = " + (byte)CIP.BinElemType.TIMELINE + " " +
                      "AND [Timeline].[LsmSerialNum] = [Storage].[SerialNumber] " +
                      "AND [Storage].[State] > 0 " +
                      "AND [Timeline].[SQLStatus] = " + (byte)CIP.SQLStatus.VALID + " " +
                      (_UserClause != string.Empty ? "AND " + _UserClause + " " : string.Empty) +
                      "ORDER BY [BinElem].[UserOrder]";
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            // Returns an empty string if building the text throws.
            return ret;
        }


        #endregion
    }
}
