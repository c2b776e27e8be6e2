/*
 * Works with the SynchroDBWatchDog table and a related stored procedure through two independent
 * calls. Each call opens its own remote database connection and destroys it in a finally block.
 * One call queries the routing number of a row marked as master. The other passes this machine's
 * identifier, a master-status request flag and three management modes to the procedure, then wraps
 * its three output values in an object built by FactoryPrivate. Exceptions, including any raised
 * while destroying the connection, are logged and end as NOT_OK results.
 */
using System;

using System.Data.SqlClient;
using System.Data;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class SynchroDBWatchDogStatic : IDASynchroDBWatchDogStatic
    {
        protected string m_LogType = "DADataObject";

        #region IDASynchroDBWatchDogStatic

        /// <summary>
        /// Returns whatever Scalar yields for a row whose MasterStatus equals the MASTER constant.
        /// TOP 1 has no ORDER BY, so if several rows are marked master, SQL Server may return any
        /// one of them. A disconnected database gives NONE_DATABASE_CONNECTED with a null value.
        /// </summary>
        public ReturnCodeGeneric<uint?> GetNumRoutageSynchroDBMaster()
        {
            string l_Requette = string.Empty;
            IInfraRemoteDb l_RemoteDb = null;
            ReturnCodeGeneric<uint?> lRet = new ReturnCodeGeneric<uint?>(ReturnCode.NOT_OK, null);
            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNumRoutageSynchroDBMaster", m_LogType);
                if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    l_Requette = "SELECT TOP 1 NumRoutage FROM SynchroDBWatchDog WHERE MasterStatus = @1";
                    lRet = l_RemoteDb.Scalar<uint?>(l_Requette, (byte)CIPRemoteConstants.SynchroDBMasterStatus.MASTER);
                }
                else
                    lRet.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception ex)
            {
                lRet.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return lRet;
        }

        /// <summary>
        /// Unlike the query above, every failure path ends in the single NOT_OK with null return at
        /// the bottom. That includes a disconnected database and a non-OK procedure result, so
        /// callers never receive NONE_DATABASE_CONNECTED from this method.
        /// </summary>
        public ReturnCodeGeneric<IDAWatchDogSynchroDBWithName> WatchDogSynchroDBWithName(uint _machineID, bool _requestMasterStatus, CIPRemoteConstants.RessourceShareConfig _xtManagementMode,
                                                                                            CIPRemoteConstants.RessourceShareConfig _cydaRiaManagementMode,
                                                                                            CIPRemoteConstants.RessourceShareConfig _directoryManagementMode)
        {
            IInfraRemoteDb l_RemoteDb = null;
            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IDAWatchDogSynchroDBWithName", m_LogType);
                if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The three output parameters are kept in their own variables because their
                    // values are read back from these same objects after the procedure runs. Only
                    // the name output is given a size, 128.
                    IInfraParameterData l_ParamRetStatus = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject", "@_OutStatus", ParameterDirection.Output, SqlDbType.SmallInt, 0);
                    IInfraParameterData l_ParamRetMasterId = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject", "@_OutMasterID", ParameterDirection.Output, SqlDbType.Int, 0);
                    IInfraParameterData l_ParamRetMasterName = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject", "@_OutMasterName", ParameterDirection.Output, SqlDbType.NVarChar, 128);
                    // The array lists five inputs followed by the three outputs. The uint machine
                    // ID and the three enum modes are cast to int, while the modes are declared as
                    // TinyInt.
                    IInfraParameterData[] l_ParameterArray = new IInfraParameterData[]
                    {InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject", "@_MachineID", (int)_machineID, ParameterDirection.Input, SqlDbType.Int, 0),
                     InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject", "@RequestMasterStatus", _requestMasterStatus, ParameterDirection.Input, SqlDbType.Bit, 0),
                     InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject", "@XTManagementMode", (int)_xtManagementMode, ParameterDirection.Input, SqlDbType.TinyInt, 0),
                     InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject", "@CydaRiaManagementMode", (int)_cydaRiaManagementMode, ParameterDirection.Input, SqlDbType.TinyInt, 0),
                     InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject", "@DirectoryManagementMode", (int)_directoryManagementMode, ParameterDirection.Input, SqlDbType.TinyInt, 0),
                     l_ParamRetStatus, l_ParamRetMasterId, l_ParamRetMasterName};
                    ReturnCodeGeneric<int> lRet = l_RemoteDb.ExecuteProcedure("TorbetorSp_WatchDogSynchroDB_WithName", l_ParameterArray);
                    if (lRet == ReturnCode.OK)
                    {
                        // Each output is taken only if its runtime type is the expected one, so a
                        // database NULL or any other type becomes null instead of throwing on the
                        // cast.
                        short? lStatusBackup = (l_ParamRetStatus.Value is short ? (short)l_ParamRetStatus.Value : (short?)null);
                        int? lMachineMasterID = (l_ParamRetMasterId.Value is int ? (int)l_ParamRetMasterId.Value : (int?)null);
                        string lMachineMasterName = (l_ParamRetMasterName.Value is string ? (string)l_ParamRetMasterName.Value : null);

                        // Passes the procedure's result code through and hands the master ID,
                        // master name and status to the factory in that order.
                        return new ReturnCodeGeneric<IDAWatchDogSynchroDBWithName>(lRet,
                            FactoryPrivate.Instance.CreateWatchDogSynchroDBWithName(lMachineMasterID, lMachineMasterName, lStatusBackup));
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // A failure while destroying the connection is logged but does not change the
                // result already chosen for return.
                try
                {
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return new ReturnCodeGeneric<IDAWatchDogSynchroDBWithName>(ReturnCode.NOT_OK, null);
        }



        #endregion
    }

}
