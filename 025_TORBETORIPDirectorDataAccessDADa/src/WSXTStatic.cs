/*
 * Builds the list of online XTREAM storages, one IDAWSXT per Storage row, each carrying the name
 * of its network. For each row, GetFullXTList creates the object through DAFactory and copies
 * columns into it by name with LoadFromDataReader. LoadComplementForXT then opens its own remote
 * DB instance and runs three queries keyed by the serial number: player count, recorder count and
 * video settings. Exceptions are logged under m_LogType and swallowed at each level. Each method
 * therefore reports failure only through its return code, and every reader and remote DB instance
 * is released in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class WSXTStatic : IDAWSXTStatic
    {
        #region const 

        /// <summary>
        /// Log category passed with every exception log, and as the second argument whenever a
        /// remote DB instance is created.
        /// </summary>
        protected string m_LogType = "DADataObject";

        #endregion

        #region WebService Methods

        /// <summary>
        /// Public Method : Get the List of XT
        /// </summary>
        /// <returns>ReturnCodeGeneric</returns>
        public ReturnCodeGeneric<List<IDAWSXT>> GetFullXTList()
        {
            // Created with a null value. ReturnValue and ReturnCode are assigned only when the try
            // body completes, so after an exception the caller gets the object as constructed.
            ReturnCodeGeneric<List<IDAWSXT>> RCode = new ReturnCodeGeneric<List<IDAWSXT>>(null);

            IInfraRemoteDb RemoteDb = null;

            SqlDataReader Reader = null;
            List<IDAWSXT> _List = null;

            string QueryString = string.Empty;

            try
            {
                // Create the remote DB instance
                RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFullXTList", m_LogType);

                // Check the status of the instance 
                if (RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Set the query (Select) 
                    QueryString = "SELECT Storage.*, NetworkStorage.Name AS NetworkName FROM Storage LEFT JOIN NetworkStorage ON Storage.NetworkID = NetworkStorage.ID WHERE Type = @1 AND Storage.State = @2;";

                    // Selects Storage rows whose Type is XTREAM and whose State is ONLINE, with
                    // the two values after the query text filling @1 and @2. The left join keeps
                    // storages that have no network and gives them a NULL NetworkName.
                    if (RemoteDb.Select(ref Reader, QueryString, CIPRemoteConstants.StorageType.XTREAM, CIPRemoteConstants.StorageState.ONLINE))
                    {
                        // Check if the reader is not null 
                        if (Reader != null)
                        {
                            // The list is created only here. It stays null, not empty, when the
                            // status isn't CONNECTED, the select returns false or the reader is
                            // null.
                            _List = new List<IDAWSXT>();

                            IDAWSXT XT = null;

                            while (Reader.Read())
                            {
                                // Create the instance for the data object 
                                XT = DAFactory.Instance.CreateIDAWSXT("GetFullXTList");

                                // Must run before LoadComplementForXT, because SerialNumber is set
                                // here and the complement queries are skipped unless it is
                                // positive. Both calls log their own exceptions, and their return
                                // codes are ignored, so a partly loaded item is still added.
                                LoadFromDataReader(Reader, XT);
                                // Creates and destroys a further remote DB instance while this
                                // reader is still open. Each row therefore costs one instance and
                                // up to three queries.
                                LoadComplementForXT(XT);
                                
                                _List.Add(XT);
                            }
                        }
                    }
                }
                // Reached whenever no exception was thrown, so OK can come back with a null list,
                // as described where _List is created.
                RCode.ReturnValue = _List;
                RCode.ReturnCode = ReturnCode.OK;
            }
            catch (Exception _Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Ex);
            }
            finally
            {
                // Cleanup has its own try so that a failure while closing is logged rather than
                // thrown from finally. The reader is closed before its DB instance is destroyed.
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }

                    if (RemoteDb != null)
                    {
                        // Destroy the instance
                        InfraFactoryDataAccess.Instance.Destroy(RemoteDb);
                        RemoteDb = null;
                    }
                }
                catch (Exception _Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _Ex);
                }

            }
            return RCode;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Private Method : Load data contatained in the DataReader and affect it to the corresponding Object 
        /// </summary>
        /// <param name="_Reader">SqlDataReader</param>
        /// <param name="_XT">IdAWSXT</param>
        private ReturnCode LoadFromDataReader(SqlDataReader _Reader, IDAWSXT _XT)
        {
            // NOT_OK is returned only when a getter or assignment throws, for example when a
            // column's SQL type doesn't match the typed getter used for its name. Columns handled
            // before the failing one keep the values already written.
            ReturnCode RetCode = ReturnCode.NOT_OK;

            try
            {
                // Matches columns by name rather than by position, so the order of the Storage.*
                // columns doesn't matter. NULL columns are skipped, leaving the property at its
                // initial sentinel.
                for (int i = 0; i < _Reader.FieldCount; ++i)
                {
                    if (!_Reader.IsDBNull(i))
                    {
                        // The switch compares names case-sensitively. A column not listed here,
                        // such as Storage.NetworkID or Type, falls to default and is ignored.
                        switch (_Reader.GetName(i))
                        {
                            case "ID":
                                _XT.ID = _Reader.GetInt32(i);
                                break;
                            case "Guid":
                                _XT.Guid = _Reader.GetGuid(i);
                                break;
                            case "SerialNumber":
                                _XT.SerialNumber = _Reader.GetInt32(i);
                                break;
                            case "Name":
                                _XT.Name = _Reader.GetString(i);
                                break;
                            case "Mode":
                                // The byte is cast straight to the enum without a range check, and
                                // the same holds for the other enum casts below.
                                _XT.Mode = (CIPRemoteConstants.Mode)_Reader.GetByte(i);
                                break;
                            case "NumUser":
                                _XT.NumUser = _Reader.GetByte(i);
                                break;
                            case "RoutageMachineNum":
                                _XT.RoutageMachine = _Reader.GetInt32(i);
                                break;
                            case "TypeMachine":
                                _XT.TypeMachine = (CIPRemoteConstants.TypeMachine)_Reader.GetByte(i);
                                break;
                            case "IpAddress":
                                _XT.IPAddress = _Reader.GetString(i);
                                break;
                            case "Port":
                                _XT.Port = _Reader.GetInt32(i);
                                break;
                            case "IpAddress2":
                                _XT.IPAddress2 = _Reader.GetString(i);
                                break;
                            case "Port2":
                                _XT.Port2 = _Reader.GetInt32(i);
                                break;
                            case "User":
                                _XT.User = _Reader.GetString(i);
                                break;
                            case "Pass":
                                _XT.Password = _Reader.GetString(i);
                                break;
                            case "DateLastUpdate":
                                _XT.DateLastUpdate = _Reader.GetDateTime(i); 
                                break;
                            case "CreationDate":
                                _XT.CreationDate = _Reader.GetDateTime(i);
                                break;
                            case "Default":
                                _XT.Default = _Reader.GetBoolean(i);
                                break;
                            case "NetworkName":
                                _XT.NetworkName = _Reader.GetString(i);
                                break;
                            case "TypeSDTI":
                                _XT.TypeSDTI = (CIPRemoteConstants.TypeSDTI)_Reader.GetByte(i);
                                break;
                            case "SpeedSDTI":
                                _XT.SpeedSDTI = (CIPRemoteConstants.SpeedSDTI)_Reader.GetInt16(i);
                                break;
                            case "AccessOnlyViaSDTI":
                                // Example: a stored byte of 1 sets true, while 0 or 2 sets false.
                                int Value = int.MinValue;
                                Value = _Reader.GetByte(i);
                                if (Value == 1)
                                    _XT.AccessOnlyViaSDTI = true;
                                else
                                    _XT.AccessOnlyViaSDTI = false;
                                break;
                            case "NumMachineSDTI":
                                _XT.NumMachineSDTI = _Reader.GetByte(i);
                                break;
                            case "SdtiNetworkId":
                                _XT.SDTINetworkID = _Reader.GetInt16(i);
                                break;
                            case "AudioType":
                                _XT.AudioType = (DACodecManager.DAIpDirectorAudioType)_Reader.GetByte(i);
                                break;
                            default:
                                break;
                        }
                    }
                }

                RetCode = ReturnCode.OK;
            }
            catch (Exception _Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Ex);
            }
            return RetCode;
        }

        /// <summary>
        /// Load All information of status, totalspace and complete information
        /// </summary>
        /// <param name="_XT"></param>
        /// <returns></returns>
        private ReturnCode LoadComplementForXT(IDAWSXT _XT)
        {
            // Returns OK without doing anything when _XT is null or SerialNumber isn't positive.
            // NOT_OK comes only after an exception, which can leave PlayerNumber, RecNumber or the
            // video fields already set.
            ReturnCode RetVal = ReturnCode.NOT_OK;
            IInfraRemoteDb RDB = null;
            SqlDataReader Reader = null;

            string QueryForVideoStorage = string.Empty;
            string QueryForRecStorage = string.Empty;
            string QueryForVideoInfos = string.Empty;

            int _SerialNumber = int.MinValue;

            try
            {
                if (_XT != null)
                {
                    // All three queries filter on LsmSerialNum. A zero, negative or unset
                    // (int.MinValue) serial number skips them, leaving both counts at 0 and the
                    // video fields at their defaults.
                    if (_XT.SerialNumber > 0)
                    {
                        _SerialNumber = _XT.SerialNumber;

                        if (_SerialNumber != int.MinValue)
                        {
                            // count(*) returns exactly one row, so on success Reader[0] holds the
                            // count of online PlayerItem rows.
                            QueryForVideoStorage = "SELECT count(*) FROM PlayerItem WHERE ONLINE = 1 and LsmSerialNum = @1";
                            // Counts SourceItem rows that are online, have Status 1 and are of
                            // type VIDEO, the type passed for @2.
                            QueryForRecStorage = "SELECT count(*) FROM SourceItem WHERE ONLINE = 1 AND Status = 1 and LsmSerialNum = @1 AND [Type] = @2";
                            // Reads every column of the matching assetItem rows, but only three of
                            // those columns are used below.
                            QueryForVideoInfos = "SELECT * FROM assetItem WHERE LsmSerialNum  = @1 AND Online = 1 AND istrain=1";

                            // An instance separate from the caller's, destroyed in finally whether
                            // or not the queries succeed.
                            RDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadComplementForXT", m_LogType);

                            // Get PlayerNumber
                            if (Reader != null)
                            {
                                Reader.Close();
                                Reader.Dispose();
                                Reader = null;
                            }

                            // PlayerNumber changes only when the select returns true.
                            // Convert.ToInt32 turns the count value into an int.
                            if (RDB.Select(ref Reader, QueryForVideoStorage, _SerialNumber))
                            {
                                if (Reader.HasRows)
                                {
                                    Reader.Read();
                                    _XT.PlayerNumber = Convert.ToInt32(Reader[0]);
                                }
                            }

                            // Get Rec Number

                            if (Reader != null)
                            {
                                // The same Reader variable is passed by ref to each select, so the
                                // previous reader is closed and cleared first.
                                Reader.Close();
                                Reader.Dispose();
                                Reader = null;
                            }

                            // RecNumber changes only when this select returns true. Otherwise it
                            // keeps 0.
                            if (RDB.Select(ref Reader, QueryForRecStorage, _SerialNumber, CIPRemoteConstants.SourceItemType.VIDEO))
                            {
                                if (Reader.HasRows)
                                {
                                    Reader.Read();
                                    _XT.RecNumber = Convert.ToInt32(Reader[0]);
                                }
                            }

                            if (Reader != null)
                            {
                                Reader.Close();
                                Reader.Dispose();
                                Reader = null;
                            }

                            if (RDB.Select(ref Reader, QueryForVideoInfos, _SerialNumber))
                            {
                                if (Reader.HasRows)
                                {
                                    // Every matching row overwrites the three video fields, so the
                                    // last row read wins, and with no rows they keep their
                                    // defaults. Example: rows with rates 0 then 25 leave
                                    // VideoBitrate as 25, a space and the localized unit text.
                                    while (Reader.Read())
                                    {
                                        for (int i = 0; i < Reader.FieldCount; ++i)
                                        {
                                            if (!Reader.IsDBNull(i))
                                            {
                                                switch (Reader.GetName(i))
                                                {
                                                    case "VideoCompressionRate":
                                                        // The rate is read as a 16-bit integer. A column of
                                                        // another SQL type throws, which is logged and gives
                                                        // NOT_OK.
                                                        Int16 Rate = Reader.GetInt16(i);

                                                        // A rate of 0 shows the localized not-available text
                                                        // instead of 0 with a unit.
                                                        if (Rate == 0)
                                                            _XT.VideoBitrate = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                                        else
                                                            _XT.VideoBitrate = Rate.ToString() + " " + InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_MB_SEC");
                                                        break;

                                                    case "VideoCompressionType":
                                                        _XT.VideoCodec = (DACodecManager.DAIpDirectorVideoCodec)Reader.GetByte(i);
                                                        break;

                                                    case "IpdVideoFormat":
                                                        // The format is read as a 32-bit integer, while the
                                                        // codec above is read as a byte.
                                                        _XT.VideoFormat = (DACodecManager.DAIpDirectorVideoFormat)Reader.GetInt32(i);
                                                        break;

                                                    default:
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                RetVal = ReturnCode.OK;
            }
            catch (Exception _Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Ex);
            }
            finally
            {
                // As in GetFullXTList, the reader is closed before the DB instance is destroyed,
                // and failures here are logged instead of escaping finally.
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader.Dispose();
                        Reader = null;
                    }

                    if (RDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(RDB);
                        RDB = null;
                    }
                }
                catch (Exception _Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _Ex);
                }
            }
            return RetVal;
        }

        #endregion

    }
}
