/*
 * Declares the floating-licence operations of the data layer, which LicenceStatic implements:
 * taking, keeping alive, releasing and cleaning up licences, checking licence and DLL information,
 * adjusting and counting licence rows, and reporting whether the shared connection is up.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    public interface IDALicenceStatic
    {
        ReturnCode              CleanUpFloatingLicence();
        ReturnCodeGeneric<int>  KeepAliveFloatingLicence(uint _machineID, int _application, int _module);
        ReturnCodeGeneric<int>  ReleaseFloatingLicence(uint _machineID, int _application, int _module);

        ReturnCodeGeneric<IDATakeFloatingLicenceInfo> TakeFloatingLicence(uint _machineID, string _machineName, int _application, int _module);
        /// <summary>
        /// With a non-null transaction the work runs on that transaction's connection and leaves it
        /// open. The overload above passes null and uses a connection of its own.
        /// AddFloatingLicence, DeleteFloatingLicence and GetFloatingLicenceInDB follow the same
        /// rule.
        /// </summary>
        ReturnCodeGeneric<IDATakeFloatingLicenceInfo> TakeFloatingLicence(IDADBTransaction _transaction, uint _machineID, string _machineName, int _application, int _module);

        ReturnCodeGeneric<uint> GetMaxFloatingLicence(int _application, int _module, int _extradataMask);

        ReturnCodeGeneric<uint> IsExpectedDLL(int _version);

        ReturnCode AddFloatingLicence(IDADBTransaction _transaction, int _application, int _module, int _nbToAdd);
        ReturnCode DeleteFloatingLicence(IDADBTransaction _transaction, int _application, int _module, int _nbToDelete);
        ReturnCodeGeneric<int> GetFloatingLicenceInDB(IDADBTransaction _transaction, int _application, int _module);

        ReturnCodeGeneric<System.Collections.Generic.List<IDAFloatingLicence>> GetFloatingLicenceInfo();
        bool                                                IsIPEngineValid();
    }
}
