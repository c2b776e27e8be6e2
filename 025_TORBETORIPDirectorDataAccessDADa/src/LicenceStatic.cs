/*
 * Carries out the floating-licence operations against the remote database. Most methods get a
 * connection from InfraFactoryDataAccess or, in the transaction overloads, from the caller's
 * PrivateDBTransaction, check that it is CONNECTED, run a stored procedure or SQL text, and copy
 * the outcome and output parameters into a ReturnCode or ReturnCodeGeneric. No connection gives
 * NONE_DATABASE_CONNECTED, an exception is logged under m_LogType and mostly becomes NOT_OK, and a
 * connection the method created is destroyed in finally. GetMaxFloatingLicence accepts extra data
 * only after the private TestReturn checksum passes; GetFloatingLicenceInfo works through a data
 * object, and IsIPEngineValid only reads the shared RemoteDB.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

    /// <summary>
    /// Keeps no connection or result between calls; its only field is the log category. Each method
    /// obtains and releases its database handle within the call, except when a caller passes in a
    /// transaction.
    /// </summary>
    internal class LicenceStatic : IDALicenceStatic
    {
        /// <summary>
        /// Category string given to every factory call and every Log.AddException in this class, so
        /// all of these entries are grouped under one name. It is protected and not readonly, so a
        /// derived class could change it.
        /// </summary>
        protected string m_LogType = "DADataObject";

        #region Floating licence

        /// <summary>
        /// Execute the TorbetorSp_CleanUpFloatingLicence procedure.
        /// </summary>
        public ReturnCode CleanUpFloatingLicence()
        {
            // The value part starts at 0 and is never filled, because the procedure has no output
            // parameter; only the result code carries meaning here.
            var ret = new ReturnCodeGeneric<int>(0);
            IInfraRemoteDb     db = null;

            try
            {
                // The first argument labels this call for the factory. The handle belongs to this
                // method and must be handed back through Destroy, which the finally block does.
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CleanUpFloatingLicence", m_LogType);
                // When the handle is not connected, nothing is sent to the server and the caller
                // gets NONE_DATABASE_CONNECTED instead of an exception.
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // The procedure takes no parameters, hence the empty array; ret is replaced by
                    // whatever ExecuteProcedure returns.
                    ret = db.ExecuteProcedure("TorbetorSp_CleanUpFloatingLicence",
                                              new IInfraParameterData[] { });
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                // Any exception from creating the handle or running the procedure is logged and
                // turned into NOT_OK rather than rethrown, so callers only ever see a code.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // A failure while destroying the handle is only logged, so the code already stored
                // in ret still reaches the caller.
                try
                {
                    if (null != db)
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

            return ret;
        }

        /// <summary>
        /// Execute the TorbetorSp_KeepAliveFloatingLicence procedure.
        /// </summary>
        /// <param name="_machineID"></param>
        /// <param name="_application"></param>
        /// <param name="_module"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> KeepAliveFloatingLicence(uint _machineID, 
                                                               int _application, 
                                                               int _module)
        {
            // ReturnValue stays 0 unless the procedure succeeds and its @RetVal output is read
            // back.
            var ret = new ReturnCodeGeneric<int>(0);
            IInfraRemoteDb db = null;

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeepAliveFloatingLicence", m_LogType);
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // The output parameter is kept in its own variable so that its Value can be
                    // read after the call; the same object is placed last in the argument array.
                    var prm1 = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                         "@RetVal",
                                                                                         ParameterDirection.Output,
                                                                                         SqlDbType.Int,
                                                                                         0);

                    
                    // Names must match the procedure's parameter names. The (int) cast keeps the
                    // bit pattern of the uint machine ID in an unchecked context, so IDs above
                    // int.MaxValue reach the server as negative numbers.
                    var arg = new IInfraParameterData[] 
                    {
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                  "@MachineID",
                                                                                  (int)_machineID,
                                                                                  ParameterDirection.Input,
                                                                                  SqlDbType.Int,
                                                                                  0),
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                  "@ApplicationID",
                                                                                  _application,
                                                                                  ParameterDirection.Input,
                                                                                  SqlDbType.Int,
                                                                                  0),
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                  "@ModuleID",
                                                                                  _module,
                                                                                  ParameterDirection.Input,
                                                                                  SqlDbType.Int,
                                                                                  0), 
                        prm1
                    };

                    var retProc = db.ExecuteProcedure("TorbetorSp_KeepAliveFloatingLicence",
                                                      arg);

                    // The procedure's code is passed on whatever it is. @RetVal is read only on
                    // success. The (int) unboxing needs a boxed int; a DBNull there would throw
                    // InvalidCastException, which the catch turns into NOT_OK.
                    ret.ReturnCode = retProc;
                    if (retProc)
                    {
                        ret.ReturnValue = (int)prm1.Value;
                    }
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }


            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (null != db)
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

            return ret;
        }

        /// <summary>
        /// Execute the TorbetorSp_ReleaseFloatingLicence procedure.
        /// </summary>
        /// <param name="_machineID"></param>
        /// <param name="_application"></param>
        /// <param name="_module"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> ReleaseFloatingLicence(uint _machineID, 
                                                             int _application, 
                                                             int _module)
        {
            var ret = new ReturnCodeGeneric<int>(0);
            IInfraRemoteDb db = null;

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ReleaseFloatingLicence", m_LogType);
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // The @RetVal output is handled as in KeepAliveFloatingLicence: it is read
                    // back only when the procedure succeeds.
                    var prm1 = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                         "@RetVal",
                                                                                         ParameterDirection.Output,
                                                                                         SqlDbType.Int,
                                                                                         0);
                    // A module of 0 is sent as SQL NULL rather than 0. Example: _module 0 binds
                    // @ModuleID to DBNull.Value, while _module 5 binds it to 5. _application is
                    // always sent as given.
                    object nonNullModule = DBNull.Value;
                    if (_module != 0)
                    {
                        nonNullModule = _module;
                    }

                    var arg = new IInfraParameterData[] 
                    {
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                  "@MachineID",
                                                                                  (int)_machineID,
                                                                                  ParameterDirection.Input,
                                                                                  SqlDbType.Int,
                                                                                  0),
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                  "@ApplicationID",
                                                                                  _application,
                                                                                  ParameterDirection.Input,
                                                                                  SqlDbType.Int,
                                                                                  0),
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                  "@ModuleID",
                                                                                  nonNullModule,
                                                                                  ParameterDirection.Input,
                                                                                  SqlDbType.Int,
                                                                                  0), 
                        prm1
                    };

                    var retProc = db.ExecuteProcedure("TorbetorSp_ReleaseFloatingLicence",
                                                      arg);

                    // The code is copied unconditionally, and the @RetVal output is unboxed only
                    // when the call succeeded, so a failed call returns ReturnValue 0.
                    ret.ReturnCode = retProc;
                    if (retProc)
                    {
                        ret.ReturnValue = (int)prm1.Value;
                    }
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (null != db)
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

            return ret;
        }

        /// <summary>
        /// Execute the TorbetorSp_TakeFloatingLicence procedure.
        /// This procedure retrieve a floating licence for the application.
        /// </summary>
        /// <param name="_machineID">Unic value of the machine</param>
        /// <param name="_application">Application from eConst_App</param>
        /// <param name="_module">Module from eConst_Module</param>
        /// <returns></returns>
        public ReturnCodeGeneric<IDATakeFloatingLicenceInfo> 
                                     TakeFloatingLicence(uint _machineID, 
                                                         string _machineName, 
                                                         int _application, 
                                                         int _module)
        {
           // Passing a null transaction makes the full overload open its own connection and
           // destroy it before returning.
           return TakeFloatingLicence(null, _machineID, _machineName, _application, _module);
        }

        /// <summary>
        /// Execute the TorbetorSp_TakeFloatingLicence procedure.
        /// This procedure retrieve a floating licence for the application.
        /// </summary>
        /// <param name="_transaction"></param>
        /// <param name="_machineID">Unic value of the machine</param>
        /// <param name="_application">Application from eConst_App</param>
        /// <param name="_module">Module from eConst_Module</param>
        /// <returns></returns>
        public ReturnCodeGeneric<IDATakeFloatingLicenceInfo> 
                                     TakeFloatingLicence(IDADBTransaction _transaction, 
                                                         uint _machineID, 
                                                         string _machineName, 
                                                         int _application, 
                                                         int _module)
        {
            // ReturnValue starts as null and is only replaced when a licence is granted, so a null
            // value is how callers see "no licence" even when the code is OK.
            var ret = new ReturnCodeGeneric<IDATakeFloatingLicenceInfo>(null);
            IInfraRemoteDb db = null;

            try
            {
                // With a transaction, its existing connection is reused so that this call joins
                // the caller's unit of work. The cast requires a PrivateDBTransaction; any other
                // IDADBTransaction type throws InvalidCastException, which is caught, logged and
                // returned as NOT_OK.
                if (null != _transaction)
                {
                    db = ((PrivateDBTransaction)_transaction).IPRemoteDB;	
                }
                else
                {
                    db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("TakeFloatingLicence", m_LogType);
                }

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // Four output parameters (two DateTime and two Int) are kept in variables so
                    // that their values can be read after the procedure returns; they go last in
                    // the array, in this order.
                    var prm1 = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                         "@StartDate",
                                                                                         ParameterDirection.Output,
                                                                                         SqlDbType.DateTime,
                                                                                         0);
                    var prm2 = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                         "@EndDate",
                                                                                         ParameterDirection.Output,
                                                                                         SqlDbType.DateTime,
                                                                                         0);
                    var prm3 = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                         "@Status",
                                                                                         ParameterDirection.Output,
                                                                                         SqlDbType.Int,
                                                                                         0);
                    var prm4 = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                         "@RetVal",
                                                                                         ParameterDirection.Output,
                                                                                         SqlDbType.Int,
                                                                                         0);
                    // The machine name is bound as NVarChar with size 64. Application and module
                    // are sent as given; unlike ReleaseFloatingLicence, a module of 0 is sent as
                    // 0, not NULL.
                    var arg = new IInfraParameterData[] 
                    {
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                  "@MachineID",
                                                                                  (int)_machineID,
                                                                                  ParameterDirection.Input,
                                                                                  SqlDbType.Int,
                                                                                  0),
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                  "@MachineName",
                                                                                  _machineName,
                                                                                  ParameterDirection.Input,
                                                                                  SqlDbType.NVarChar,
                                                                                  64),

                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                  "@ApplicationID",
                                                                                  _application,
                                                                                  ParameterDirection.Input,
                                                                                  SqlDbType.Int,
                                                                                  0),
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                                  "@ModuleID",
                                                                                  _module,
                                                                                  ParameterDirection.Input,
                                                                                  SqlDbType.Int,
                                                                                  0), 
                        prm1,
                        prm2,
                        prm3,
                        prm4
                    };

                    // The procedure fills @StartDate, @EndDate, @Status and @RetVal. Only @RetVal
                    // decides below whether the other three are used.
                    var retProc = db.ExecuteProcedure("TorbetorSp_TakeFloatingLicence",
                                                      arg);

                    ret.ReturnCode = retProc;
                    // Both conditions are needed: the call must succeed and @RetVal must equal 1.
                    // Example: success with @RetVal 0 leaves ReturnCode OK but ReturnValue null,
                    // so callers have to test both parts of the result.
                    if ((retProc) && ((int)prm4.Value == 1))
                    {
                        // The info object combines the caller's application and module with the
                        // three outputs. The (DateTime) and (int) unboxing casts throw on DBNull;
                        // the catch then sets NOT_OK, although ReturnValue may already hold a
                        // partly filled object.
                        ret.ReturnValue = DAFactory.Instance.CreateIDATakeFloatingLicenceInfo("TakeFloatingLicence");

                        ret.ReturnValue.Application = _application;
                        ret.ReturnValue.Module = _module;
                        ret.ReturnValue.StartDate = (DateTime)prm1.Value;
                        ret.ReturnValue.EndDate = (DateTime)prm2.Value;
                        ret.ReturnValue.Status = (int)prm3.Value;
                    }
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }


            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // The handle is destroyed only when this method created it. A caller's
                    // transaction keeps its connection open for the steps that follow and for its
                    // own commit or rollback.
                    if ((null == _transaction) && (null != db))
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

            return ret;
        }

        /// <summary>
        /// SP return a bit field, each bit set or not define if application allow an upper or lower value
        /// 
        /// Bit   0 =   1 set if licence is OK (product number),  ex@TestReturn method for decypher integrity check
        /// Bit   1 =   2 not used
        /// 
        /// Bit   2 =   4 not used (IPECC Max licences)
        /// Bit   3 =   8 not used (IPECC OutNode)
        /// Bit   4 =  16 not used (IPECC OutStream)
        /// 
        /// Bit   5 =  32 Court
        /// 
        /// Bit   6 =  64 IPDirector + IPTuner (disk archive/2), IPDUO PR module
        /// 
        /// Bit   7 = 128 unused still set artwork (spec said : use NCB)
        /// 
        /// Bit   8 = 256 not used
        /// 
        /// Bit   9 = 512 ACM (Tape Software-IPCC)
        /// 
        /// Bit  10 = 1024 IPECC (edit product number)
        /// Bit  11 = 2048 IPECC TX
        /// 
        /// Bit  12 = 4096 not used (IPDUO Max licences)
        /// 
        /// Bit  13 = 8192 not used (IPDUO hub, IPECC max licences, IPGW Clip number)
        /// 
        /// Bit  14 = 16384 not used (HubManager/ECC/IPGW hub number)
        /// 
        /// Bit  15 = 32768 not used (AppMax = 80)
        /// 
        /// Bit  16 = 65536 IPTuner Drive/2
        /// 
        /// Bit  17 = 131072 not used (IPLS license)
        /// Bit  18 = 262144 IPGW (Audio=odd, Video=even, layer=0,2,4,6 channel)
        /// 
        /// Bit  19 = 524288 IPDUO
        /// 
        /// Bit  20 = 1048576 not used (IPExport)
        /// 
        /// Bit  21 = 2097152 not used (IPTuner Direct)
        /// Bit  22 = 4194304 IPLive n+0
        /// 
        /// Bit  23 = 8388608 not used (IPECC SD/HD)
        /// 
        /// Bit  24 = 16777216 not used (IPDUO RE enable)
        /// Bit  25 = 33554432 not used (IPDUO SD module)
        /// Bit  26 = 67108864 not used (IPDUO HD module)
        /// Bit  27 = 134217728 not used (IPClip NB encounter)
        ///
        /// Bit  28 = 268435456 not used (IPDUO BVW-75 output)
        /// Bit  29 = 536870912 not used (IPTuner 1)
        ///
        /// Bit  30 = 1073741824 not used (IP PlayerEncoder authorized channel)
        /// Bit  31 = 2147483648 not used (IPPlayerInterface authorized channel)
        /// 
        /// </summary>
        /// <param name="_application"></param>
        /// <param name="_module"></param>
        /// <param name="_extradataMask"></param>
        /// <returns>Extra data value from server when the check succeeds, otherwise 0</returns>
        public ReturnCodeGeneric<uint> GetMaxFloatingLicence(int _application, 
                                                             int _module, 
                                                             int _extradataMask)
        {
            var ret = new ReturnCodeGeneric<uint>(0);
            IInfraRemoteDb db = null;

            try
            {
                // Both the factory label and the procedure called below are IsUseKey2OK, which is
                // the name to look for in logs.
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsUseKey2OK", m_LogType);
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // Declared with ReturnValue direction, so after the call it holds the
                    // procedure's RETURN value, the 32-bit word that TestReturn checks.
                    var status = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                     "@RETURN_VALUE",
                                                                     ParameterDirection.ReturnValue,
                                                                     SqlDbType.Int,
                                                                     0);

                    // Order matters: the result test reads @pOK as arg[3] and @pExtradataValue as
                    // arg[4] by index, so inserting or moving entries changes which values are
                    // read. Both are InputOutput; they are sent as true and 0, and the procedure
                    // may overwrite them.
                    var arg = new IInfraParameterData[] 
                    {
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                    "@AppNB",
                                                                    _application,
                                                                    ParameterDirection.Input,
                                                                    SqlDbType.Int,
                                                                    0),
                       InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                   "@ModNB",
                                                                    _module,
                                                                    ParameterDirection.Input,
                                                                    SqlDbType.Int,
                                                                    0),
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                   "@ExtradataMask",
                                                                    _extradataMask,
                                                                    ParameterDirection.Input,
                                                                    SqlDbType.Int,
                                                                    0),
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                    "@pOK",
                                                                    true,
                                                                    ParameterDirection.InputOutput,
                                                                    SqlDbType.Bit,
                                                                    0),                                                       
                       InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                   "@pExtradataValue",
                                                                    0,
                                                                    ParameterDirection.InputOutput,
                                                                    SqlDbType.Int,
                                                                    0),       
                        status
                    };

                    var retProc = db.ExecuteProcedure("IsUseKey2OK",
                                                      arg);

                    ret.ReturnCode = retProc;
                    // Short-circuit order means TestReturn runs only after a successful call, and
                    // @pOK is read only if the checksum test passes. The (uint)(int) cast unboxes
                    // the int and reinterprets its bits. If any of the three tests fails,
                    // ReturnValue keeps its initial 0.
                    if ((retProc) && (TestReturn((uint)(int)status.Value) && (bool)arg[3].Value))
                    {
                        // The extra data is reinterpreted as unsigned in an unchecked context.
                        // Example: an int of -1 becomes 4294967295, with all 32 bits set.
                        ret.ReturnValue = (uint)(int)arg[4].Value;
                    }
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }


            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (null != db)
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

            return ret;
        }


        /// <summary>
        /// SP return a bit 1 or 0 define if MajorVersion is OK for development
        /// </summary>
        /// <param name="_version">DLL build version</param>
        /// <returns></returns>
        public ReturnCodeGeneric<uint> IsExpectedDLL(int _version)
        {
            var ret = new ReturnCodeGeneric<uint>(0);
            IInfraRemoteDb db = null;

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsExpectedDLL", m_LogType);
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // Unlike in GetMaxFloatingLicence, this @RETURN_VALUE is declared with Output
                    // direction, so it is bound as an ordinary output parameter of that name
                    // rather than as the procedure's RETURN value.
                    var status = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                     "@RETURN_VALUE",
                                                                     ParameterDirection.Output,
                                                                     SqlDbType.Int,
                                                                     0);
                    var arg = new IInfraParameterData[] 
                    {
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,
                                                                    "@DLLVersion",
                                                                    _version,
                                                                    ParameterDirection.Input,
                                                                    SqlDbType.Int,
                                                                    0),
                        status
                    };

                    var retProc = db.ExecuteProcedure("IsExpectedDLL",
                                                      arg);

                    ret.ReturnCode = retProc;
                    // On success the output is reinterpreted as uint and returned; otherwise
                    // ReturnValue stays 0, so 0 is also what a failed or disconnected call yields.
                    if (retProc)
                    {
                        ret.ReturnValue = (uint)(int)status.Value;
                    }
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }


            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (null != db)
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

            return ret;
        }

        /// <summary>
        /// Examine a 32 bits word and check qualification of value at certain bit.
        /// The upper byte holds a checksum of the three lower bytes.
        /// </summary>
        /// <param name="ultest"></param>
        /// <returns></returns>
        private bool TestReturn(uint ultest)
        {
            // The result stays false unless the checksum matches and the selected confirmation bit
            // is set.
            bool ret = false;
            try
            {
                //  check overall 4 bytes integrity
                uint ultemp = ultest >> 24;  // 8 bit check overall integrity
                // Mask for one byte, used both to extract each byte and to cut the running sum to
                // 8 bits.
                uint ulmask = 0xFF;

                // The seed is 0xB5. For the lowest, then the middle, then the third byte, (x << 3)
                // + x multiplies the sum by 9 before the byte is added. uint wraparound does no
                // harm because only the low 8 bits are kept, and these must equal the top byte.
                uint ulTemp = 0xB5;
                ulTemp = (ulTemp << 3) + ulTemp + (ultest & ulmask);
                ulTemp = (ulTemp << 3) + ulTemp + ((ultest >> 8) & ulmask);
                ulTemp = (ulTemp << 3) + ulTemp + ((ultest >> 16) & ulmask);
                // Worked example: 0x76000100 has low bytes 0x00, 0x01 and 0x00. 181*9+0=1629,
                // 1629*9+1=14662, 14662*9+0=131958, and 131958 & 0xFF is 118 (0x76), which matches
                // the top byte.
                ulTemp &= ulmask;

                // A mismatch leaves ret false, whatever the other bits say.
                if (ulTemp == ultemp)
                {
                    // The bit that must be set starts at 8 and moves up by one for each of the
                    // seven flags tested below that is set, so it is always one of bits 8 to 15.
                    // Example: with only bits 6 and 22 set, nBit becomes 10 and bit 10 must be 1.
                    byte nBit = 8;

                    if ((ultest & (1 << 22)) != 0)  // IPLive hardware
                    {
                        nBit++;
                    }
                    if ((ultest & (1 << 16)) != 0)  // IPTuner Drive/2
                    {
                        nBit++;
                    }
                    if ((ultest & (1 << 6)) != 0)   // iPDirector + IPTuner (disk archive/2), IPDUO PR module, ..
                    {
                        nBit++;
                    }
                    if ((ultest & (1 << 3)) != 0)   // IPECC OutNode
                    {
                        nBit++;
                    }
                    if ((ultest & (1 << 19)) != 0)  // IPDUO network
                    {
                        nBit++;
                    }
                    if ((ultest & (1 << 1)) != 0)
                    {
                        nBit++;
                    }
                    if ((ultest & (1 << 5)) != 0)   // Court
                    {
                        nBit++;
                    }

                    // Because nBit is at most 15, (1 << nBit) stays positive and fits in uint.
                    // Continuing the 0x76000100 example, no flags are set, nBit stays 8 and bit 8
                    // is set, so the result is true.
                    ret = ((ultest & (uint)(1 << nBit)) == 0) ? false : true;
                }
            }
            catch (Exception)
            {
                // Any exception yields false instead of propagating into GetMaxFloatingLicence.
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Insert to db 
        /// </summary>
        /// <param name="_transaction"></param>
        /// <param name="_application"></param>
        /// <param name="_module"></param>
        /// <param name="_nbToAdd"></param>
        /// <returns></returns>
        public ReturnCode AddFloatingLicence(IDADBTransaction _transaction, 
                                                     int _application, 
                                                     int _module, 
                                                     int _nbToAdd)
        {
            // Starts as NOT_OK and is changed only by an insert or by the connection check. With
            // _nbToAdd of 0 or less the loop never runs, so a connected call still returns NOT_OK.
            ReturnCode ret = ReturnCode.NOT_OK;
            IInfraRemoteDb     db = null;

            try
            {
                if (null != _transaction)
                {
                    // As in TakeFloatingLicence, a supplied transaction must be a
                    // PrivateDBTransaction, and its connection is reused and left open.
                    db = ((PrivateDBTransaction)_transaction).IPRemoteDB;
                }
                else
                {
                    db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("TakeFloatingLicence", m_LogType);
                }

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // Each iteration inserts one row: the given application and module, StartTime
                    // and EndTime both set to the server's GetDate(), and Status 0, with @1 to @3
                    // bound to the following arguments in order. ret is overwritten on every pass,
                    // so only the last insert's code is returned. Example: _nbToAdd 3 issues three
                    // inserts.
                    for (int i = 0; i < _nbToAdd; i++)
                    {
                        ret = db.Insert("INSERT INTO FloatingLicence(ApplicationID,ModuleID,StartTime,EndTime,Status) VALUES (@1, @2, GetDate(), GetDate(), @3)",
                                        _application,
                                        _module,
                                        0);
                    }
                }
                else
                {
                    ret = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                ret = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if ((null == _transaction) && (null != db))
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

            return ret;
        }

        /// <summary>
        /// Delete in db 
        /// </summary>
        /// <param name="_transaction"></param>
        /// <param name="_application"></param>
        /// <param name="_module"></param>
        /// <param name="_nbToDelete"></param>
        /// <returns></returns>
        public ReturnCode DeleteFloatingLicence(IDADBTransaction _transaction, 
                                                        int _application, 
                                                        int _module, 
                                                        int _nbToDelete)
        {
            ReturnCode ret = ReturnCode.NOT_OK;
            IInfraRemoteDb     db = null;

            try
            {
                if (null != _transaction)
                {
                    db = ((PrivateDBTransaction)_transaction).IPRemoteDB;
                }
                else
                {
                    db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("TakeFloatingLicence", m_LogType);
                }

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // The row count is placed in the text through {0} because it is the TOP value,
                    // while application and module are bound as @1 and @2. The subquery picks the
                    // rows with the smallest Watchdog values for that application and module, and
                    // those are deleted first.
                    string tmp = "DELETE FloatingLicence " +
                                 "WHERE ID IN (SELECT TOP {0} ID " + 
                                 "FROM FloatingLicence " + 
                                 "WHERE ApplicationID=@1 " + 
                                 "AND ModuleID=@2 "+ 
                                 "ORDER BY Watchdog)";

                    // Example: _nbToDelete 3 produces "SELECT TOP 3 ID ...". A value of 0 produces
                    // TOP 0, which selects no rows, so nothing is deleted.
                    string req = string.Format(tmp,
                                               _nbToDelete);

                    // The result is whatever code the delete reports; this method returns no count
                    // of rows removed.
                    ret = db.Delete(req,
                                    _application,
                                    _module);
                }
                else
                {
                    ret = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                ret = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if ((null == _transaction) && (null != db))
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

            return ret;
        }

        /// <summary>
        /// Get number of floating licence in DB for an application and module.
        /// </summary>
        /// <param name="_transaction"></param>
        /// <param name="_application"></param>
        /// <param name="_module"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> GetFloatingLicenceInDB(IDADBTransaction _transaction, 
                                                             int _application, 
                                                             int _module)
        {
            var ret = new ReturnCodeGeneric<int>(0);
            IInfraRemoteDb db = null;

            try
            {
                if (null != _transaction)
                {
                    db = ((PrivateDBTransaction)_transaction).IPRemoteDB;
                }
                else
                {
                    db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("TakeFloatingLicence", m_LogType);
                }

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // COUNT(0) counts every row that matches both application and module, giving 0
                    // when there are none.
                    string req = "SELECT COUNT(0) " +
                                  "FROM FloatingLicence " +
                                  "WHERE ApplicationID=@1 " + 
                                  "AND ModuleID=@2";

                    // ret is replaced wholesale by the scalar's result, taking both its code and
                    // the count.
                    ret = db.Scalar<int>(req,
                                         _application,
                                         _module);
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if ((null == _transaction) && (null != db))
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

            return ret;
        }

        /// <summary>
        /// Get floating licence data
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAFloatingLicence>> GetFloatingLicenceInfo()
        {
            // The value starts as a null list, and that is what the caller gets if SelectFromDB
            // never returns; in that case the failure appears only in the log, because this catch
            // does not set a code.
            var ret = new ReturnCodeGeneric<List<IDAFloatingLicence>>(null);
            IDAFloatingLicence fl = null;

            try
            {
                // A data object instance serves to describe the columns for ordering and to run
                // the select; it is released in finally.
                fl = FactoryPrivate.Instance.CreateIDAFloatingLicence();
                
                // Rows are ordered by the ID column with DAOrderType.inc.
                var order = DAFactory.Instance.CreateIDAOrderBy<IDAFloatingLicence>("GetFloatingLicenceInfo");
                order.Add(fl,
                          fl.ID,
                          DAOrderType.inc);

                // ret takes exactly what SelectFromDB returns, both its code and its list.
                ret = fl.SelectFromDB(false,
                                       order);

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The data object is destroyed whether or not the select succeeded; a failure
                    // here is logged without changing ret.
                    if (null != fl)
                    {
                        DAFactory.Instance.Destroy(fl);
                        fl = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return ret;
        }

        /// <summary>
        /// Flag service (ipengine) state (is used to check licence)
        /// </summary>
        /// <returns></returns>
        public bool IsIPEngineValid()
        {
            // No connection is opened: this reads the process-wide RemoteDB. The && short-circuit
            // stops TestConnectionStatus from being read when RemoteDB is null, in which case the
            // result is false.
            bool bValid = (null != InfraStaticDataAccess.Instance.RemoteDB) &&
                          (InfraStaticDataAccess.Instance.RemoteDB.TestConnectionStatus == InfraEnumStatus.CONNECTED);

            return bValid;
        }

        #endregion
    }
}
