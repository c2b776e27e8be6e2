/*
 * Reads and writes a few settings and lookups in a remote database behind IDASDTIParamsStatic: the
 * SDTI date, the stored video format, the server clock, whether a train item covers a timecode,
 * machine names by serial number, the stored date offset, and per-machine play and record masks.
 * Every method follows one shape: it gets a fresh IInfraRemoteDb from InfraFactoryDataAccess,
 * checks that it is CONNECTED, runs one query, maps the outcome into a ReturnCode or
 * ReturnCodeGeneric, and destroys the connection in finally. Errors are logged and turned into
 * return codes, and exceptions are caught rather than passed to the caller. UpdateOffsetInDB
 * writes the SDTIParams row whose VideoFormat GetVideoFormatFromSDTIParams reads back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using static RenlaNix.CIPRemoteConstants;
using static RenlaNix.CIPRemoteConstants;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Holds no connection between calls: each method opens and destroys its own IInfraRemoteDb, so
    /// calls do not depend on one another except through the data they read and write.
    /// </summary>
    internal class SDTIParamsStatic : IDASDTIParamsStatic
    {
        /// <summary>
        /// Log category passed to the connection factory and to every AddError and AddException
        /// call, so all entries from these methods are grouped under one type.
        /// </summary>
        protected string m_LogType = "DADataObject";

        #region IDASDTIParamsStatic Members

        /// <summary>
        /// Returns the scalar from the database function dbo.GetSDTIDate. The value is null when
        /// that function yields NULL. Only the return code shows whether the query ran.
        /// </summary>
        public ReturnCodeGeneric<DateTime?> GetSDTIDate()
        {

            IInfraRemoteDb _InfraRemoteDB = null;
            // Starts as NOT_OK with a null date, so any path that does not reach the OK assignment
            // reports failure without a value.
            ReturnCodeGeneric<DateTime?> result = new ReturnCodeGeneric<DateTime?>(ReturnCode.NOT_OK, null);
            object _SDTIDate = null;

            try
            {
                _InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSDTIDate", m_LogType);
                // When the factory's connection is not CONNECTED, no query runs and the caller
                // gets NONE_DATABASE_CONNECTED. The connection is still destroyed in finally.
                if (_InfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {

                    string _query = String.Format(" SELECT dbo.GetSDTIDate()");


                    if (_InfraRemoteDB.Scalar(ref _SDTIDate, _query) == ReturnCode.OK)
                    {

                        // A SQL NULL arrives as DBNull.Value, not as a C# null, so both are
                        // checked. In either case ReturnValue stays null while ReturnCode still
                        // becomes OK.
                        if (_SDTIDate != null && _SDTIDate != DBNull.Value)
                        {
                            result.ReturnValue = Convert.ToDateTime(_SDTIDate);
                        }

                        result.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetSDTIDate - Error while getting sdtiDate()");
                        result.ReturnCode = ReturnCode.NOT_OK;
                        // Returning from inside try still runs the finally block, so the
                        // connection is destroyed on this path too.
                        return result;
                    }
                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                // Exceptions from the factory, the query or Convert.ToDateTime end here and are
                // reported as NOT_OK instead of being rethrown.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                result.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The nested try keeps a failure in Destroy from replacing the result already set:
                // it is logged and the result computed above is still returned.
                try
                {
                    if (_InfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_InfraRemoteDB);
                        _InfraRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads VideoFormat from the first row of SDTIParams and returns it as an LSM_Video. When
        /// the table is empty, the column is NULL, or the read fails, the value stays
        /// LSM_Video.STD, and only the return code tells these cases apart.
        /// </summary>
        public ReturnCodeGeneric<LSM_Video> GetVideoFormatFromSDTIParams()
        {
            IInfraRemoteDb _InfraRemoteDB = null;
            ReturnCodeGeneric<LSM_Video> result = new ReturnCodeGeneric<LSM_Video>(ReturnCode.NOT_OK, LSM_Video.STD);
            object _Video = null;

            try
            {
                _InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetVideoFormatFromSDTIParams", m_LogType);
                if (_InfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {

                    // TOP 1 with no ORDER BY takes whichever row the server returns first.
                    // UpdateOffsetInDB updates every row, so after it runs all rows hold the same
                    // VideoFormat.
                    string _query = String.Format(" SELECT Top 1 VideoFormat FROM SDTIParams");


                    if (_InfraRemoteDB.Scalar(ref _Video, _query) == ReturnCode.OK)
                    {

                        if (_Video != null && _Video != DBNull.Value)
                        {
                            // Unboxing to the enum works only when the boxed value has the enum's
                            // underlying type. Any other type throws InvalidCastException, which
                            // the catch below turns into NOT_OK.
                            result.ReturnValue = (LSM_Video)_Video;
                        }

                        result.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetVideoFormatFromSDTIParams - Error while getting VideoFormat FROM SDTIParams");
                        result.ReturnCode = ReturnCode.NOT_OK;
                        return result;
                    }
                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                result.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (_InfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_InfraRemoteDB);
                        _InfraRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return result;
        }

        /// <summary>
        /// Same flow as GetSDTIDate, but it returns the database server's own clock from GETDATE(),
        /// not the local machine time.
        /// </summary>
        public ReturnCodeGeneric<DateTime?> GetDate()
        {
            IInfraRemoteDb _InfraRemoteDB = null;
            ReturnCodeGeneric<DateTime?> result = new ReturnCodeGeneric<DateTime?>(ReturnCode.NOT_OK, null);
            object _SDTIDate = null;
            try
            {
                _InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDate", m_LogType);
                if (_InfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string _query = String.Format(" SELECT GETDATE()");

                    if (_InfraRemoteDB.Scalar(ref _SDTIDate, _query) == ReturnCode.OK)
                    {
                        if (_SDTIDate != null && _SDTIDate != DBNull.Value)
                        {
                            result.ReturnValue = Convert.ToDateTime(_SDTIDate);
                        }
                        result.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetSDTIDate - Error while getting GetDate()");
                        result.ReturnCode = ReturnCode.NOT_OK;
                        return result;
                    }
                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                result.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (_InfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_InfraRemoteDB);
                        _InfraRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return result;
        }


        /// <summary>
        /// Reports whether a TRAIN asset item exists for the given serial number and camera that is
        /// online, has LSMID 0, and has AssetItemTodLimitIn at or before the timecode. ReturnValue
        /// is meaningful only when ReturnCode is OK, and it is false otherwise.
        /// </summary>
        public ReturnCodeGeneric<bool> TcExistInTrain(IDAIDLSMEx _IdLsmEx, TimeCode _Tc)
        {
            IInfraRemoteDb _InfraRemoteDB = null;
            ReturnCodeGeneric<bool> result = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            object _id = null;
            try
            {
                _InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("TcExistInTrain", m_LogType);
                if (_InfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string _query = String.Format(" SELECT ID FROM AssetItem WHERE Type=@1 AND LsmSerialNum=@2 AND Camera=@3 AND AssetItemTodLimitIn<=@4 AND LSMID = 0 AND Online=@5");
                    // The trailing arguments fill the placeholders in order: @1 item type TRAIN as
                    // a byte, @2 serial number, @3 camera as a string, @4 the timecode's ToDB
                    // value as a long, @5 online flag 1.
                    if (_InfraRemoteDB.Scalar(ref _id, _query, (byte)TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.ItemType.TRAIN, _IdLsmEx.LsmSerialNum.Value, _IdLsmEx.Camera.Value.ToString(), (long)_Tc.ToDB(), (byte)1) == ReturnCode.OK)
                    {
                        // An empty result gives a null or DBNull scalar. Any returned ID, whatever
                        // its value, counts as a match.
                        if (_id == null || _id == DBNull.Value)
                        {
                            result.ReturnValue = false;
                        }
                        else
                        {
                            result.ReturnValue = true;
                        }
                        result.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "TcExistInTrain - Error while getting AssetItem ID");
                        result.ReturnCode = ReturnCode.NOT_OK;
                        return result;
                    }
                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                result.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (_InfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_InfraRemoteDB);
                        _InfraRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return result;
        }

        //********************************************************************
        //
        // return a dictionary indexed by serialnumber. 
        // the dictionary contains names of every machines
        //
        public ReturnCodeGeneric<Dictionary<UInt32, String>> GetNetworkFromXTSerialNums(String _query, StorageType _storageType)
        { 
            // The SQL text comes from the caller, and it must return an integer serial number in
            // column 0 and a name, possibly NULL, in column 1.
            IInfraRemoteDb _InfraRemoteDB = null;
            SqlDataReader sqlDataReader = null;
            // Stays NOT_OK with a null dictionary unless every row is read. An exception during
            // reading leaves the code NOT_OK, and the partly filled dictionary is not returned.
            ReturnCodeGeneric<Dictionary<UInt32, String>> result = new ReturnCodeGeneric<Dictionary<uint, string>>(ReturnCode.NOT_OK, null);
            Dictionary<UInt32, String> _machines = new Dictionary<UInt32, String>();

            try
            {
                _InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNetworkFromXTSerialNums", m_LogType);
                if (_InfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    if (_InfraRemoteDB.Select(ref sqlDataReader, _query, 1, _storageType) == ReturnCode.OK)
                    {
                        while (sqlDataReader.Read())
                        {
                            // When a serial number appears more than once, only the first row's
                            // name is kept and later rows are skipped, so Add never throws for a
                            // duplicate key.
                            if (!_machines.ContainsKey((UInt32)sqlDataReader.GetInt32(0)))
                            {
                                // A NULL name is stored as an empty string and other names are
                                // trimmed, so with rows (12, ' CAM1 ') and (12, 'X') the entry is
                                // 12 -> 'CAM1'.
                                if (!sqlDataReader.IsDBNull(1))
                                    _machines.Add((UInt32)sqlDataReader.GetInt32(0), sqlDataReader.GetString(1).Trim());
                                else
                                    _machines.Add((UInt32)sqlDataReader.GetInt32(0), "");
                            }
                        }
                        result.ReturnCode = ReturnCode.OK;
                        result.ReturnValue = _machines;
                        // The reader is closed before the connection is destroyed in finally.
                        // Setting it to null keeps finally from closing it a second time.
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetNetworkFromXTSerialNums - Error while getting NetworkFromXTSerialNums");
                        // The return code is left at its initial NOT_OK here; only a
                        // NONE_DATABASE_CONNECTED or an OK is ever written over it.
                        return result;
                    }
                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                    if (_InfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_InfraRemoteDB);
                        _InfraRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return result;
        }

        /// <summary>
        /// Stores the server clock minus the timecode's date-time as SDTI_Date_Offset, together
        /// with the timecode's video format, in SDTIParams. It returns OK, NOT_OK, or
        /// NONE_DATABASE_CONNECTED.
        /// </summary>
        public ReturnCode UpdateOffsetInDB(TimeCode _TimeCode)
        {
            IInfraRemoteDb _InfraRemoteDB = null;
            string _sqlQuery = string.Empty;
            ReturnCode result = ReturnCode.NOT_OK;
            try
            {
                _InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateOffsetInDB", m_LogType);
                if (_InfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The UPDATE has no WHERE clause, so it rewrites every row. The INSERT runs
                    // only when @@rowcount is 0, which means the table had no rows, so the table
                    // ends with at least one row.
                    _sqlQuery = "UPDATE SDTIParams SET SDTI_Date_Offset= (GetDate() - @1), VideoFormat=@2; IF @@rowcount=0"
                              + " BEGIN INSERT INTO SDTIParams(SDTI_Date_Offset, VideoFormat) VALUES(GetDate() - @1, @2) END";
                    // The subtraction GetDate() - @1 runs on the server, so the offset uses the
                    // database clock, not the local one. @2 is the video format as a byte.
                    result = _InfraRemoteDB.Update(_sqlQuery, _TimeCode.ToDateTime(), (byte)_TimeCode.VideoFormat);
                    if (result != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "UpdateOffsetInDB update in error");
                        // Any code other than OK from Update, including a more specific one, is
                        // reported to the caller as plain NOT_OK.
                        result = ReturnCode.NOT_OK;
                        return result;
                    }

                    result = ReturnCode.OK;
                }
                else
                {
                    result = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    if (_InfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_InfraRemoteDB);
                        _InfraRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads one operational Storage row for the serial number and builds play and record masks
        /// from the numbers of online players and online sources on that machine. When no row
        /// matches, it still returns OK with the parameters object just as the factory created it.
        /// </summary>
        public ReturnCodeGeneric<IDARcGetMachineParameters> GetMachineParameters(UInt32 _MachineID)
        {
            IInfraRemoteDb _InfraRemoteDB = null;
            SqlDataReader sqlDataReader = null;
            ReturnCodeGeneric<IDARcGetMachineParameters> result = new ReturnCodeGeneric<IDARcGetMachineParameters>(ReturnCode.NOT_OK, null);
            try
            {
                _InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMachineParameters", m_LogType);
                if (_InfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Each subquery counts online items for the same serial number @1, so one row
                    // returns the routing machine number and both counts.
                    string _query = "SELECT RoutageMachineNum, (SELECT Count(0) FROM PlayerItem WHERE LsmSerialNum=@1 AND Online=@2), "
                                    + " (SELECT Count(0) FROM SourceItem WHERE LsmSerialNum=@1 AND Online=@2 AND Type=@3) "
                                    + "FROM Storage WHERE SerialNumber=@1 AND State=@4";

                    // Parameters in order are serial number, ONLINE, SOURCE and OPERATIONNAL, each
                    // enum sent as a byte.
                    if (_InfraRemoteDB.Select(ref sqlDataReader, _query, _MachineID, (byte)OnlineStatus.ONLINE, (byte)ItemType.SOURCE, (byte)StorageState.OPERATIONNAL) != ReturnCode.OK)
                    {
                        result.ReturnCode = ReturnCode.NOT_OK;
                        return result;
                    }

                    // Created before reading, so it is returned even when Read finds no row; in
                    // that case none of its fields are set here.
                    IDARcGetMachineParameters _MachineParameters = DAFactory.Instance.CreateIDARcGetMachineParameters("GetNumUserFromLsmSerialNum");

                    int player_count, source_count;
                    if (sqlDataReader.Read())
                    {
                        _MachineParameters.PasserelleMachineID = (UInt32)sqlDataReader.GetInt32(0);
                        player_count = sqlDataReader.GetInt32(1);
                        if (player_count > 0)
                        {
                            // Sets the lowest player_count bits. For example, 3 players give 2^3 -
                            // 1 = 7, binary 00000111. A count of 0 leaves MaskPlay at its factory
                            // value.
                            _MachineParameters.MaskPlay = (Byte)(Math.Pow(2, player_count) - 1);
                        }
                        source_count = sqlDataReader.GetInt32(2);
                        if (source_count > 0)
                        {
                            // Same rule for sources. For example, 2 online sources give 2^2 - 1 =
                            // 3, binary 00000011.
                            _MachineParameters.MaskRec = (Byte)(Math.Pow(2, source_count) - 1);
                        }

                    }

                    result.ReturnValue = _MachineParameters;
                    result.ReturnCode = ReturnCode.OK;
                    // The reader is closed only on success here. The finally block below closes
                    // it when a throw during Read leaves it open.
                    sqlDataReader.Close();
                    sqlDataReader = null;

                    result.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                // A failure in Read, GetInt32 or the casts ends here. Any partly filled parameters
                // object is dropped from the result only if ReturnValue was not yet assigned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                result.ReturnCode = ReturnCode.NOT_OK;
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
                    if (_InfraRemoteDB != null)
                    {
                        // Destroy runs on every path, including the early return after a failed
                        // Select, because it sits in finally.
                        InfraFactoryDataAccess.Instance.Destroy(_InfraRemoteDB);
                        _InfraRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return result;
        }


        #endregion
    }
}
