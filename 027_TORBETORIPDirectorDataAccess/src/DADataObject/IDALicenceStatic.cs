/*
 * Operations on floating licences keyed by machine id, application and module: take, release, keep
 * alive, clean up, read the maximum, and add to, remove from or count the licence pool.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALicenceStatic
    {
        ReturnCodeGeneric<IDATakeFloatingLicenceInfo> TakeFloatingLicence(uint _machineID, string _machineName, int _application, int _module);
        /// <summary>
        /// Same as the previous overload, but the take runs inside the IDADBTransaction the caller
        /// passes, alongside the caller's other work.
        /// </summary>
        ReturnCodeGeneric<IDATakeFloatingLicenceInfo> TakeFloatingLicence(IDADBTransaction _transaction, uint _machineID, string _machineName, int _application, int _module);
        ReturnCodeGeneric<int> ReleaseFloatingLicence(uint _machineID, int _application, int _module);
        ReturnCodeGeneric<int> KeepAliveFloatingLicence(uint _machineID, int _application, int _module);
        ReturnCode CleanUpFloatingLicence();
        ReturnCodeGeneric<uint> GetMaxFloatingLicence(int _application, int _module, int _extradataMask);
        ReturnCodeGeneric<uint> IsExpectedDLL(int _dllVersion);
        /// <summary>
        /// Adding, deleting and counting licences in the database each require an explicit
        /// transaction, and no overload without one is declared.
        /// </summary>
        ReturnCode AddFloatingLicence(IDADBTransaction _transaction, int _application, int _module, int _nbToAdd);
        ReturnCode DeleteFloatingLicence(IDADBTransaction _transaction, int _application, int _module, int _nbToDelete);
        ReturnCodeGeneric<int> GetFloatingLicenceInDB(IDADBTransaction _transaction, int _application, int _module);
        ReturnCodeGeneric<List<IDAFloatingLicence>> GetFloatingLicenceInfo();
        bool IsIPEngineValid();
    }
}
