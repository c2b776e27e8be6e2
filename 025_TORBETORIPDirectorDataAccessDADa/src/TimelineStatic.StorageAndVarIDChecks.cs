using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    //Timeline DataAcces class
    internal partial class TimelineStatic : IDATimelineStatic
    {
        //#################################################
        public ReturnCodeGeneric<IDARcTLGetSerialNumFromNumUser> GetLsmSerialNumFromNumUser(UInt32 _LsmSerialNum, Byte _NumUser)
        {
            //Objet for the database
            IInfraRemoteDb objInfraRemoteDb = null;
            // Finds the serial number of a storage unit that carries the given NumUser. The unit
            // can be the one with the given serial number, or any unit that shares its
            // SdtiNetworkId. Rows are sorted by State descending, so when several units in that
            // network carry the same NumUser, the first row read has the highest State.
            SqlDataReader myReader = null;
            //Object return result
            ReturnCodeGeneric<IDARcTLGetSerialNumFromNumUser> objReturnResult;
            // The result stays NOT_OK with a null value until the query and read have completed,
            // so every early exit hands back a null ReturnValue.
            objReturnResult = new ReturnCodeGeneric<IDARcTLGetSerialNumFromNumUser>(ReturnCode.NOT_OK, null);

            //**********************
            //Treatment
            //**********************

            //Create an object of infra db connection access
            try
            {
                //Create an object for the database
                objInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNumUserFromLsmSerialNum", m_LogType);

                //If the database is connected
                if (objInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    //Create the request string to get the lsm serial number follow the num user
                    String requestString =
                        "SELECT L1.SerialNumber " +
                        "FROM dbo.Storage AS L1 " +
                        "WHERE L1.NumUser = @2 " +
                        " AND (L1.SerialNumber = @1 OR EXISTS " +
                        "(SELECT L2.SerialNumber" +
                        " FROM dbo.Storage AS L2" +
                        " WHERE L2.SdtiNetworkId = L1.SdtiNetworkId" +
                        " AND L2.SerialNumber= @1)) " +
                        "ORDER by State Desc ";

                    //Request the result
                    if (objInfraRemoteDb.Select(ref myReader, requestString, new object[] { (Int32)_LsmSerialNum, _NumUser }) != ReturnCode.OK)
                    {
                        // The reader is not opened on this path, so it is left untouched here.
                        objReturnResult.ReturnCode = ReturnCode.NOT_OK;
                        //Error while requesting
                        return objReturnResult;
                    }


                    // The result object is created before rows are checked, so an OK result always
                    // carries a non-null value even when nothing matches.
                    IDARcTLGetSerialNumFromNumUser objRcTlGetSerialNumFromNumUser = DAFactory.Instance.CreateIDARcTLGetSerialNumFromNumUser("GetLsmSerialNumFromNumUser");

                    //If one or many result is found
                    if (myReader.HasRows == true)
                    {
                        // Found is set only when at least one row exists. Only the first row, with
                        // the highest State, is kept and later rows are ignored.
                        objRcTlGetSerialNumFromNumUser.Found = true;
                        if (myReader.Read())
                        {
                            // The column is read as Int32 and cast back to UInt32. This keeps the
                            // same bit pattern as the (Int32) cast on the parameter. For example,
                            // 3000000000 is sent as -1294967296 and comes back as 3000000000.
                            objRcTlGetSerialNumFromNumUser.LsmSerialNum = (UInt32)myReader.GetInt32(0);
                        }
                    }
                    //close the reader
                    myReader.Close();
                    // The reader is closed before OK is set, so the caller never receives an open
                    // reader.
                    myReader = null;
                    objReturnResult.ReturnValue = objRcTlGetSerialNumFromNumUser;
                    objReturnResult.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    //Status db is not connected
                    objReturnResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            //Exeption generated by infra
            catch (Exception ex)
            {
                // Any exception is logged and reported as NOT_OK. A value assigned before the
                // throw stays in ReturnValue.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                objReturnResult.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // Cleanup runs in its own try, so a failure in Destroy is only logged and never
                // replaces the result already built.
                try
                {
                    //If allocation was done
                    if (objInfraRemoteDb != null)
                    {
                        //Destroy the object returned from the factory
                        InfraFactoryDataAccess.Instance.Destroy(objInfraRemoteDb);
                        objInfraRemoteDb = null;
                    }

                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return objReturnResult;
        }

        //#################################################
        public ReturnCodeGeneric<Nullable<Byte>> getStorageAudioType(UInt32 _serialNumber)
        {
            //Result database
            IInfraRemoteDb objInfraRemoteDb = null;
            //Object return result
            ReturnCodeGeneric<Nullable<Byte>> objReturnResult;
            // On failure the value is 255. On success Convert.ToByte turns a null scalar into 0,
            // throws on DBNull, and throws on a value above 255. The catch turns both throws into
            // NOT_OK.
            objReturnResult = new ReturnCodeGeneric<Nullable<Byte>>(ReturnCode.NOT_OK, (Byte)255);

            //**********************
            //Treatment
            //**********************

            //Create an object of infra db connection access
            try
            {
                //Create an object for the database
                objInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getStorageAudioType", m_LogType);

                //If the database is connected
                if (objInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    //Create the request string to get the audio type value
                    String requestString = " SELECT AudioType " +
                                           " FROM Storage " +
                                           " WHERE SerialNumber = @1";

                    //Request the result
                    object objResult = null;
                    // If Scalar does not return OK, the code stays NOT_OK and the value stays 255.
                    if (objInfraRemoteDb.Scalar(ref objResult, requestString, new object[] { (Int32)_serialNumber }) == ReturnCode.OK)
                    {
                        objReturnResult.ReturnCode = ReturnCode.OK;
                        objReturnResult.ReturnValue = Convert.ToByte(objResult);
                    }
                    

                }
                else
                {
                    //Status db is not connected
                    objReturnResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            //Exeption generated by infra
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                objReturnResult.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    //If allocation was done
                    if (objInfraRemoteDb != null)
                    {
                        //Destroy the object returned from the factory
                        InfraFactoryDataAccess.Instance.Destroy(objInfraRemoteDb);
                        objInfraRemoteDb = null;
                    }

                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return objReturnResult;
        }

        //#################################################
        public ReturnCodeGeneric<Nullable<Byte>> getStorageAudioType(Byte _numUser, CIPRemoteConstants.StorageState _state)
        {
            //Result database
            IInfraRemoteDb objInfraRemoteDb = null;
            //Object return result
            ReturnCodeGeneric<Nullable<Byte>> objReturnResult;
            // Looks up the unit by NumUser and State instead of serial number. Failure values and
            // the conversion rules are the same as in the serial-number overload: 255 on failure,
            // 0 for a null scalar, NOT_OK for DBNull or out-of-range values.
            objReturnResult = new ReturnCodeGeneric<Nullable<Byte>>(ReturnCode.NOT_OK, (Byte)255);

            //**********************
            //Treatment
            //**********************

            //Create an object of infra db connection access
            try
            {
                //Create an object for the database
                objInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getStorageAudioType", m_LogType);

                //If the database is connected
                if (objInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    //Create the request string to get the audio type value
                    String requestString = "Select AudioType from Storage where NumUser = @1 and State = @2";

                    //Request the result
                    object objResult = null;
                    if (objInfraRemoteDb.Scalar(ref objResult, requestString, new object[] { _numUser, _state}) == ReturnCode.OK)
                    {
                        objReturnResult.ReturnCode = ReturnCode.OK;
                        objReturnResult.ReturnValue = Convert.ToByte(objResult);
                    }
                }
                else
                {
                    //Status db is not connected
                    objReturnResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            //Exeption generated by infra
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                objReturnResult.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    //If allocation was done
                    if (objInfraRemoteDb != null)
                    {
                        //Destroy the object returned from the factory
                        InfraFactoryDataAccess.Instance.Destroy(objInfraRemoteDb);
                        objInfraRemoteDb = null;
                    }

                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return objReturnResult;
        }

        //#################################################
        public ReturnCodeGeneric<String> getStorageName(UInt32 _serialNumber)
        {
            //Result database
            IInfraRemoteDb objInfraRemoteDb = null;
            //Object return result
            ReturnCodeGeneric<String> objReturnResult;
            // Convert.ToString gives an empty string for both null and DBNull. An OK result can
            // therefore carry "" when the Name is missing.
            objReturnResult = new ReturnCodeGeneric<String>(ReturnCode.NOT_OK, "");
            //**********************
            //Treatment
            //**********************

            //Create an object of infra db connection access
            try
            {
                //Create an object for the database
                objInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getStorageName", m_LogType);

                //If the database is connected
                if (objInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    //Create the request string to get the storage name

                    String requestString = " SELECT Name " +
                                           " FROM Storage " +
                                           " WHERE SerialNumber = @1";

                    //Request the result
                    object objResult = null;
                    if (objInfraRemoteDb.Scalar(ref objResult, requestString, new object[] { (Int32)_serialNumber }) == ReturnCode.OK)
                    {
                        objReturnResult.ReturnCode = ReturnCode.OK;
                        objReturnResult.ReturnValue = Convert.ToString(objResult);
                    }
                    
                }
                else
                {
                    //Status db is not connected
                    objReturnResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            //Exeption generated by infra
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                objReturnResult.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    //If allocation was done
                    if (objInfraRemoteDb != null)
                    {
                        //Destroy the object returned from the factory
                        InfraFactoryDataAccess.Instance.Destroy(objInfraRemoteDb);
                        objInfraRemoteDb = null;
                    }

                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return objReturnResult;
        }

        //#################################################
        private ReturnCodeGeneric<String> GetXTName(UInt32 _lsmSerailNum)
        {
            //Objet for the database
            IInfraRemoteDb objInfraRemoteDb = null;
            // Builds the display name of the unit. When NumUser is non-zero it is prefixed as two
            // digits and an underscore; for example, NumUser 3 and Name "XT" give "03_XT".
            SqlDataReader myReader = null;
            //Object return result
            ReturnCodeGeneric<String> objReturnResult;
            objReturnResult = new ReturnCodeGeneric<String>(ReturnCode.NOT_OK, "");
            // When no row matches, the method still returns OK with this empty string.
            String xtName = "";
            //**********************
            //Treatment
            //**********************

            //Create an object of infra db connection access
            try
            {
                //Create an object for the database
                objInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetXTName", m_LogType);

                //If the database is connected
                if (objInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    //Create the request string to get the xt name follow the serial num of the lsm
                    String requestString = "Select Name, NumUser from Storage where SerialNumber = @1";

                    //Request the result
                    if (objInfraRemoteDb.Select(ref myReader, requestString, new object[] { (Int32)_lsmSerailNum }) == ReturnCode.OK)
                    {
                        while (myReader.Read())
                        {
                            // Reset for each row, so a NULL NumUser in that row means no prefix is
                            // added.
                            byte numUser = 0;
                            if (!myReader.IsDBNull(0))
                            {
                                xtName = myReader.GetString(0);
                            }
                            if (!myReader.IsDBNull(1))
                            {
                                numUser = myReader.GetByte(1);
                            }
                            //add the numUser to the beginning if existe
                            if (numUser != 0)
                            {
                                // The "00" format pads to at least two digits: 7 gives "07", while
                                // 123 stays "123".
                                xtName = numUser.ToString("00") + "_" + xtName;
                            }
                        }

                        objReturnResult.ReturnCode = ReturnCode.OK;
                        //Return Xt Name
                        objReturnResult.ReturnValue = xtName;
                    }
                }
                else
                {
                    //Status db is not connected
                    objReturnResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            //Exeption generated by infra
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                objReturnResult.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // The reader is closed here so that it is released on every path, including
                    // after an exception.
                    if (myReader != null)
                    {
                        myReader.Close();
                        myReader = null;
                    }
                    //If allocation was done
                    if (objInfraRemoteDb != null)
                    {
                        //Destroy the object returned from the factory
                        InfraFactoryDataAccess.Instance.Destroy(objInfraRemoteDb);
                        objInfraRemoteDb = null;
                    }

                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return objReturnResult;
        }

        //#################################################
        private ReturnCodeGeneric<Nullable<Int32>> GetLsmSerialNum(Byte _numUser)
        {
            //Objet for the database
            IInfraRemoteDb objInfraRemoteDb = null;
            // Returns the serial number of a unit carrying the given NumUser. When several rows
            // match, the last non-NULL value read wins.
            SqlDataReader myReader = null;
            //Object return result
            ReturnCodeGeneric<Nullable<Int32>> objReturnResult;
            // When no row matches, or only NULLs are found, the result is OK with a null value.
            objReturnResult = new ReturnCodeGeneric<Nullable<Int32>>(ReturnCode.NOT_OK, null);

            //**********************
            //Treatment
            //**********************

            //Create an object of infra db connection access
            try
            {
                //Create an object for the database
                objInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLsmSerialNum", m_LogType);

                //Create the request string to get the lsm serial number follow the num user of the xt/storage
                String requestString = "select Storage.SerialNumber from Storage where NumUser = @1";

                //If the database is connected
                if (objInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    if (objInfraRemoteDb.Select(ref myReader, requestString, new object[] { _numUser }) == ReturnCode.OK)
                    {
                        if (myReader != null)
                        {
                            while (myReader.Read())
                            {
                                if (!myReader.IsDBNull(0))
                                {
                                    //Return lsm serial number
                                    objReturnResult.ReturnValue = myReader.GetInt32(0);
                                }
                            }
                        }
                        objReturnResult.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        // When the select fails, the failure is logged and the code stays NOT_OK.
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetLsmSerialNum - error in select");
                    }
                }
                else
                {
                    //Status db is not connected
                    objReturnResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            //Exeption generated by infra
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                objReturnResult.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (myReader != null)
                    {
                        myReader.Close();
                        myReader = null;
                    }
                    //If allocation was done
                    if (objInfraRemoteDb != null)
                    {
                        //Destroy the object returned from the factory
                        InfraFactoryDataAccess.Instance.Destroy(objInfraRemoteDb);
                        objInfraRemoteDb = null;
                    }

                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return objReturnResult;
        }

        //#################################################
        public ReturnCodeGeneric<CIPRemoteConstants.Mode> getStorageHighLowMode(UInt32 _serialNumber)
        {
            //Result database
            IInfraRemoteDb objInfraRemoteDb = null;
            //Object return result
            ReturnCodeGeneric<CIPRemoteConstants.Mode> objReturnResult;
            // MODE_NONE is the value returned on every failure path.
            objReturnResult = new ReturnCodeGeneric<CIPRemoteConstants.Mode>(ReturnCode.NOT_OK, CIPRemoteConstants.Mode.MODE_NONE);
            //**********************
            //Treatment
            //**********************

            //Create an object of infra db connection access
            try
            {
                //Create an object for the database
                objInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getStorageHighLowMode", m_LogType);

                //If the database is connected
                if (objInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    //Create the request string to get the High low mode value
                    String requestString = " SELECT Mode " +
                                           " FROM Storage " +
                                           " WHERE SerialNumber = @1";

                    //Request the result
                    object objResult = null;
                    if (objInfraRemoteDb.Scalar(ref objResult, requestString, new object[] { (Int32)_serialNumber}) == ReturnCode.OK)
                    {
                        objReturnResult.ReturnCode = ReturnCode.OK;
                        // Unboxing to the enum only works when the boxed value has the enum's
                        // underlying type. Any other type throws InvalidCastException, which the
                        // catch below turns into a NOT_OK result.
                        objReturnResult.ReturnValue = (CIPRemoteConstants.Mode)(objResult);
                    }
                    else
                    {
                        // The early return still runs the finally block, so the database object is
                        // always destroyed.
                        return objReturnResult;
                    }
                    
                }
                else
                {
                    //Status db is not connected
                    objReturnResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            //Exeption generated by infra
            catch (Exception ex)
            {
                // Any exception is logged and reported as NOT_OK, even when OK was already set.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                objReturnResult.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    //If allocation was done
                    if (objInfraRemoteDb != null)
                    {
                        //Destroy the object returned from the factory
                        InfraFactoryDataAccess.Instance.Destroy(objInfraRemoteDb);
                        objInfraRemoteDb = null;
                    }

                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return objReturnResult;
        }

        //#################################################
        public ReturnCodeGeneric<Nullable<Int16>> getStorageSDTINetworkID(UInt32 _serialNumber)
        {
            //Result database
            IInfraRemoteDb objInfraRemoteDb = null;
            //Object return result
            ReturnCodeGeneric<Nullable<Int16>> objReturnResult;
            // Convert.ToInt16 gives 0 for a null scalar. It throws for DBNull or for values
            // outside -32768..32767, and the catch reports those as NOT_OK.
            objReturnResult = new ReturnCodeGeneric<Nullable<Int16>>(ReturnCode.NOT_OK, 0);
            //**********************
            //Treatment
            //**********************

            //Create an object of infra db connection access
            try
            {
                //Create an object for the database
                objInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getStorageSDTINetworkID", m_LogType);

                //If the database is connected
                if (objInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    //Create the request string to get the SDTI network id value
                    String requestString = " SELECT SdtiNetworkId " +
                                           " FROM Storage " +
                                           " WHERE SerialNumber = @1";

                    //Request the result
                    object objResult = null;
                    if (objInfraRemoteDb.Scalar(ref objResult, requestString, new object[] { (Int32)_serialNumber}) == ReturnCode.OK)
                    {
                        objReturnResult.ReturnCode = ReturnCode.OK;
                        objReturnResult.ReturnValue = Convert.ToInt16(objResult);
                    }

                }
                else
                {
                    //Status db is not connected
                    objReturnResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            //Exeption generated by infra
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                objReturnResult.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    //If allocation was done
                    if (objInfraRemoteDb != null)
                    {
                        //Destroy the object returned from the factory
                        InfraFactoryDataAccess.Instance.Destroy(objInfraRemoteDb);
                        objInfraRemoteDb = null;
                    }

                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return objReturnResult;
        }

        //#################################################
        public ReturnCodeGeneric<Nullable<Boolean>> CheckIfVarIDAlreadyUsed(String _varID, UInt32 _serialNum)
        {
            // A timeline ID of 0 means a new insertion, so any timeline already holding this VarID
            // counts as used.
            return CheckIfVarIDAlreadyUsed(_varID, _serialNum, 0);

        }

        //#################################################
        public ReturnCodeGeneric<Nullable<Boolean>> CheckIfVarIDAlreadyUsed(String _varID, UInt32 _serialNum, Int32 _timelineID)
        {
            //Objet for the database
            IInfraRemoteDb objInfraRemoteDb = null;
            //Object return result
            ReturnCodeGeneric<Nullable<Boolean>> objReturnResult;
            // The result starts as OK with a null value. A failed query below returns false with
            // the code still OK.
            objReturnResult = new ReturnCodeGeneric<Nullable<Boolean>>(ReturnCode.OK, null);

            //**********************
            //Treatment
            //**********************

            //Create an object of infra db connection access
            try
            {
                //Create an object for the database
                objInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckIfVarIDAlreadyUsed", m_LogType);

                //If the database is connected
                if (objInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    //Create the request string to check if the name is used in the playlistitem table
                    String requestString = "Select ID From IpdBasedPlaylistItem where VarID = @1 and LsmSerialNum = @2";

                    // This variable is reused by the timeline query once the playlist result has
                    // been tested.
                    object scalar = null;

                    //Request the result
                    if (objInfraRemoteDb.Scalar(ref scalar, requestString, new object[] { _varID, (Int32)_serialNum }) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - CheckIfVarIDAlreadyUsed - error ");
                        objReturnResult.ReturnValue = false;
                        return objReturnResult;
                    }
                    if (scalar != null)
                    {
                        //the name is already used by a playlist item
                        objReturnResult.ReturnValue = true;
                        return objReturnResult;
                    }

                    //Create the request string to check if the name is used in the timeline table
                    //needs to exclude 0 because assetmgr creates a event while the timeline is selected
                    requestString = "Select ID From TimeLine where VarID = @1 and LsmSerialNum = @2 and LsmTimeLineNum != 0";

                    //Request the result
                    if (objInfraRemoteDb.Scalar(ref scalar, requestString, new object[] { _varID, (Int32)_serialNum }) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - CheckIfVarIDAlreadyUsed - error ");
                        objReturnResult.ReturnValue = false;
                        return objReturnResult;
                    }
                    // The scalar holds the ID of one matching timeline only. For example, if
                    // timeline 12 already uses the VarID, checking with ID 12 gives false and
                    // checking with ID 15 gives true.
                    if (scalar != null)
                    {
                        //if True : it's a new insertion so the name is already used
                        if (_timelineID == 0)
                        {
                            objReturnResult.ReturnValue = true;
                        }
                        //if the timelineID is not the same thus the name is already used
                        else
                        {
                            // If the match is the same timeline being edited, it keeps its own
                            // name and the name does not count as used.
                            if (Convert.ToInt32(scalar) != _timelineID)
                            {
                                objReturnResult.ReturnValue = true;
                            }
                            else
                            {
                                objReturnResult.ReturnValue = false;
                            }
                        }
                        return objReturnResult;
                    }
                    else
                    {
                        //not used
                        objReturnResult.ReturnValue = false;
                        return objReturnResult;
                    }
                }

                else
                {
                    objReturnResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    objReturnResult.ReturnCode = ReturnCode.NOT_OK;

                }

            }
            //Exeption generated by infra
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                objReturnResult.ReturnCode = ReturnCode.NOT_OK;

            }
            finally
            {
                try
                {
                    //If allocation was done
                    if (objInfraRemoteDb != null)
                    {
                        //Destroy the object returned from the factory
                        InfraFactoryDataAccess.Instance.Destroy(objInfraRemoteDb);
                        objInfraRemoteDb = null;
                    }

                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return objReturnResult;
        }

        //#################################################
        public ReturnCodeGeneric<bool> CheckIfVarIDAlreadyUsedForClip(String _varID, UInt32 _serialNum)
        {
            //Objet for the database
            IInfraRemoteDb objInfraRemoteDb = null;
            //Object return result
            ReturnCodeGeneric<bool> objReturnResult;
            // The result starts as OK with false. A query failure returns false with the code
            // still OK.
            objReturnResult = new ReturnCodeGeneric<bool>(ReturnCode.OK, false);

            //**********************
            //Treatment
            //**********************

            //Create an object of infra db connection access
            try
            {
                //Create an object for the database
                objInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckIfVarIDAlreadyUsed", m_LogType);

                //If the database is connected
                if (objInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    //Create the request string to check if the name is used in the asset item table
                    String requestString = "Select ID From AssetItem where VarID = @1 and LsmSerialNum = @2";

                    object scalar = null;

                    //Request the result
                    if (objInfraRemoteDb.Scalar(ref scalar, requestString, new object[] { _varID, (Int32)_serialNum }) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - CheckIfVarIDAlreadyUsedForClip - error ");
                        objReturnResult.ReturnValue = false;
                        return objReturnResult;
                    }
                    // Any AssetItem row with this VarID on this unit marks the name as used.
                    if (scalar != null)
                    {
                        //the name is already used
                        objReturnResult.ReturnValue = true;
                        return objReturnResult;
                    }
                    else
                    {
                        //not used
                        objReturnResult.ReturnValue = false;
                        return objReturnResult;
                    }
                }

                else
                {
                    objReturnResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    objReturnResult.ReturnCode = ReturnCode.NOT_OK;
                }

            }
            //Exeption generated by infra
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                objReturnResult.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    //If allocation was done
                    if (objInfraRemoteDb != null)
                    {
                        //Destroy the object returned from the factory
                        InfraFactoryDataAccess.Instance.Destroy(objInfraRemoteDb);
                        objInfraRemoteDb = null;
                    }

                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return objReturnResult;
        }

        //#################################################
        public ReturnCodeGeneric<Nullable<Boolean>> CheckIfEmplacementFree(UInt32 _serialNum, Int16 _num)
        {
            //Objet for the database
            IInfraRemoteDb objInfraRemoteDb = null;
            //Object return result
            ReturnCodeGeneric<Nullable<Boolean>> objReturnResult;
            // Reports whether slot number _num is unused on the unit, counting both timelines and
            // playlist items. On failure the result is NOT_OK with a null value, or false when the
            // query itself fails.
            objReturnResult = new ReturnCodeGeneric<Nullable<Boolean>>(ReturnCode.NOT_OK, null);

            //**********************
            //Treatment
            //**********************

            //Create an object of infra db connection access
            try
            {
                //Create an object for the database
                objInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckIfEmplacementFree", m_LogType);

                //If the database is connected
                if (objInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    //Create the request string to check if the number is used in the timeline or playlistitem table
                    String requestString = "SELECT " +
                                           "(SELECT COUNT(0) FROM TimeLine " +
                                           "WHERE TimeLine.LsmTimeLineNum = @1 AND TimeLine.LsmSerialNum = @2) + " +
                                           "(SELECT COUNT(0) FROM IpdBasedPlaylistItem " +
                                           "WHERE IpdBasedPlaylistItem.LsmPlaylistNum = @1 AND IpdBasedPlaylistItem.LsmSerialNum = @2) ";

                    object scalar = null;

                    //Request the result
                    if (objInfraRemoteDb.Scalar(ref scalar, requestString, new object[] { _num, (Int32)_serialNum }) != ReturnCode.OK)
                    {
                        objReturnResult.ReturnValue = false;
                        return objReturnResult;
                    }


                    // OK is set before the count is compared, so both answers below go out with an
                    // OK code.
                    objReturnResult.ReturnCode = ReturnCode.OK;
                    // The two counts are added together. For example, 1 timeline plus 0 playlist
                    // items gives 1, which means the slot is not free. A total of 0 means it is
                    // free.
                    if (Convert.ToInt32(scalar) > 0)
                    {
                        objReturnResult.ReturnValue = false;
                        return objReturnResult;
                    }
                    else
                    {
                        objReturnResult.ReturnValue = true;
                        return objReturnResult;
                    }
                }
                else
                {
                    //Status db is not connected
                    objReturnResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            //Exeption generated by infra
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                objReturnResult.ReturnCode = ReturnCode.NOT_OK;

            }
            finally
            {
                try
                {
                    //If allocation was done
                    if (objInfraRemoteDb != null)
                    {
                        //Destroy the object returned from the factory
                        InfraFactoryDataAccess.Instance.Destroy(objInfraRemoteDb);
                        objInfraRemoteDb = null;
                    }

                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return objReturnResult;
        }
    }
}
