/*
 * Gathers the database operations for resource management. Two lookups return a nullable unsigned
 * number, one for an LSM serial number and one for a resource ID and type. The two update calls
 * take a machine ID with a list of LSM IDs or directory names plus resource and storage types. The
 * remaining calls reset, unmanage, create, refresh a live bit, monitor, verify, count and read a
 * storage's managing status. Each call returns a ReturnCode or a ReturnCodeGeneric that wraps its
 * value.
 */
#region USING

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARessourceManagementStatic
    {
        ReturnCodeGeneric<Nullable<System.UInt32>> GetNumRoutageSynchroDBManagingThisLsm(uint _lsmSerialNum);
        ReturnCodeGeneric<Nullable<System.UInt32>> GetNumRoutageSynchroDBManagingThisRessource(int _ressourceID,
            CIPRemoteConstants.RessourceType _ressourceType);
        ReturnCode ResetLSMManaging();
        ReturnCode SetToUnmanaged(int _synchroManaging);
        ReturnCode CreateNew();
        ReturnCode UpdateSynchroManagingForLsm(List<int> _shareLsmToManage, uint _machineId, CIPRemoteConstants.RessourceType _ressourceType, CIPRemoteConstants.StorageType _storageType);
        ReturnCode UpdateSynchroManagingForDirectory(List<string> _shareDirectoryToManage, uint _machineId, CIPRemoteConstants.RessourceType _ressourceType, CIPRemoteConstants.StorageType _storageType);
        ReturnCodeGeneric<int> UpdateLiveBit(uint _machineId);
        ReturnCodeGeneric<List<IDARessourceManagementMonitoring>> GetMonitoring();
        /// <summary>
        /// The two verify calls each take a synchro number and a percentage, the first for LSMs and
        /// the second for directories.
        /// </summary>
        ReturnCode VerifyLsmManagingNetwork(uint _numSynchro, int _percentXTToManaged);
        ReturnCode VerifyDirectoryManagingNetwork(uint _numSynchro, int _percentDirectoryToManaged);
        ReturnCodeGeneric<int> CountManaged(CIPRemoteConstants.RessourceType _type, TimeSpan _delay, uint _seriaNum);
        ReturnCodeGeneric<IDASynchroManagingName> GetStorageManagingStatus(int _storageID);
    }
}
