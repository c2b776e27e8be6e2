/*
 * Declares two lookups: one returns a nullable uint, and the other takes a machine ID, a bool and
 * three RessourceShareConfig values and returns an IDAWatchDogSynchroDBWithName.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASynchroDBWatchDogStatic
    {
        ReturnCodeGeneric<uint?> GetNumRoutageSynchroDBMaster();
        /// <summary>
        /// The three RessourceShareConfig arguments match by name the short XTManagementMode,
        /// CydaRiaManagementMode and DirectoryManagementMode fields of IDASynchroDBWatchDog.
        /// </summary>
        ReturnCodeGeneric<IDAWatchDogSynchroDBWithName> WatchDogSynchroDBWithName(uint _machineID,
        bool _requestMasterStatus,
        CIPRemoteConstants.RessourceShareConfig _xtManagementMode,
        CIPRemoteConstants.RessourceShareConfig _cydaRiaManagementMode,
        CIPRemoteConstants.RessourceShareConfig _directoryManagementMode);
    }
}
