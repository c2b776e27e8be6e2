/*
 * Declares the lookups and updates on storage records, found by serial number, storage ID, IP
 * address, machine ID or user number. Most members wrap their result in ReturnCodeGeneric, which
 * carries a status together with a value. Many of those values are nullable (uint?, int?, byte?,
 * enum?), so an empty value can be reported apart from the status. Some members return plain bool,
 * byte, string, int, enum, IDAUserNamePwd or nothing, and how they report failure depends on the
 * implementing class. One update takes a caller's IDADBTransaction, and two queries take an
 * IDAUserManager.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAStorageStatic
    {
        /// <summary>
        /// Returns a bare bool with no status wrapper, unlike GetIsLsmManaged, which returns its
        /// bool inside ReturnCodeGeneric.
        /// </summary>
        bool IsXtManaged(uint _SerialNum);

        /// <summary>
        /// The bool flag selects between result sets. The element type IDAStorage is the same one
        /// used by GetLsmRecords, GetXFiles and GetStorageByLsmSerialNum.
        /// </summary>
        ReturnCodeGeneric<List<IDAStorage>> GetXTManagedStorages(bool _onlyWithSerialLink);

        ReturnCodeGeneric<List<IDAStorage>> GetDefaultDirectoryStorages(IDAUserManager _userManager);

        /// <summary>
        /// Returns a raw byte, so the signature has no null to mark absence, unlike GetLsmNumUser's
        /// byte?.
        /// </summary>
        byte GetNumUserFromSerialNum(uint _serialNumber);

        /// <summary>
        /// Returns void, so a caller gets no status back from this call.
        /// </summary>
        void RemoveXTFromCache(uint _serialNumber);

        string GetSanNearlinePostfix(int _storageID);

        /// <summary>
        /// The value is a non-nullable uint, unlike the GetSerialNumber overloads, whose uint? can
        /// carry an empty result.
        /// </summary>
        ReturnCodeGeneric<uint> GetDefaultXTSerialNum();

        ReturnCodeGeneric<int> GetDefaultStorageDirectoryCount(IDAUserManager _userManager);

        /// <summary>
        /// These four members share the same signature and result type, a Dictionary from int to
        /// string, and differ only by name.
        /// </summary>
        ReturnCodeGeneric<Dictionary<int, string>> GetAllNetworkXT();
        ReturnCodeGeneric<Dictionary<int, string>> GetAllNetworkXTWithoutModeFilter();
        ReturnCodeGeneric<Dictionary<int, string>> GetAllNetworkXTWithIP();
        ReturnCodeGeneric<Dictionary<int, string>> GetAllNetworkXTGigabit();

        /// <summary>
        /// The serial number is an int here, while most members take uint. Casting a large uint in
        /// an unchecked context wraps: (int)3000000000u gives -1294967296.
        /// </summary>
        ReturnCodeGeneric<int> RecreateAllThumbnails(int SerialNumber);

        ReturnCodeGeneric<List<uint>> GetXTSerialNumHavingAGbEhtInterface();

        ReturnCodeGeneric<List<uint>> GetXMLUnitTypeIPIsXTWithGbEth(uint _lsmSerialNum);

        /// <summary>
        /// This overload takes only the serial number. The next overload adds two nullable filters
        /// that may be passed as null.
        /// </summary>
        ReturnCodeGeneric<byte?> GetLsmNumUser(uint _lsmSerialNumber);

        ReturnCodeGeneric<byte?> GetLsmNumUser(uint _lsmSerialNumber,
                                               CIPRemoteConstants.StorageType? _storageType,
                                               CIPRemoteConstants.StorageState? _storageState);

        ReturnCodeGeneric<bool> IsSerialNumberPresent(uint _lsmSerialNumber);

        ReturnCodeGeneric<int?> GetXMLUnitID(int _StorageID);

        ReturnCodeGeneric<string> GetNameById(int _storageID);

        /// <summary>
        /// _type defaults to null, so callers may omit it.
        /// </summary>
        ReturnCodeGeneric<string> GetNameByLsmSerialNumber(uint _lsmSerialNumber, CIPRemoteConstants.StorageType? _type = null);

        ReturnCodeGeneric<string> GetIpAddressByLsmSerialNumber(uint _lsmSerialNumber);

        /// <summary>
        /// All three enum filters are required and non-nullable.
        /// </summary>
        ReturnCodeGeneric<List<uint>> GetRoutageMachineNumList(CIPRemoteConstants.StorageState _state,
                                                               CIPRemoteConstants.StorageType _storageType,
                                                               CIPRemoteConstants.TypeMachine _typeMachine);

        ReturnCodeGeneric<uint?> GetSerialNumberbyIpAdressAndType(string _ipAdresse, CIPRemoteConstants.StorageState _state);

        ReturnCodeGeneric<int> InvalidateAllDrive(string _ip, string _machineName);

        /// <summary>
        /// Takes the caller's transaction as its first argument, so this update can be grouped with
        /// other writes under that transaction.
        /// </summary>
        ReturnCodeGeneric<int> SetOldStorageOffline(IDADBTransaction dbTransaction, string _uncPath, int _storageId);

        ReturnCodeGeneric<uint?> GetLsmSerialNumber(int _lsmNumUser);

        /// <summary>
        /// Returns IDADirectoryStorage items, the same element type that
        /// ResetMaxManagedNLReachedFlag accepts.
        /// </summary>
        ReturnCodeGeneric<List<IDADirectoryStorage>> GetDirectoryListToManage(uint _machineID);

        /// <summary>
        /// Both GetSerialNumbers overloads end with a RessourceType argument and differ in the
        /// filters placed before it.
        /// </summary>
        ReturnCodeGeneric<List<uint>> GetSerialNumbers(int _synchroManagingMachineID, CIPRemoteConstants.RessourceType _resourceType);

        ReturnCodeGeneric<List<uint>> GetSerialNumbers(CIPRemoteConstants.StorageType _type,
                                                       CIPRemoteConstants.StorageState _state,
                                                       CIPRemoteConstants.RessourceType _resourceType);

        ReturnCodeGeneric<int> SetOtherXtToNotAccessible(List<uint> _xtSerialNumbers);

        ReturnCodeGeneric<int> DeleteDuplicatedXT();

        ReturnCodeGeneric<CIPRemoteConstants.Mode?> GetMode(uint _lsmSerialNum);

        ReturnCodeGeneric<int?> GetID(uint _lsmSerialNum);

        /// <summary>
        /// Because the serial numbers are a params array, Count(state) with none is legal and
        /// passes an empty array. What an empty array means is left to the implementing class.
        /// </summary>
        ReturnCodeGeneric<int?> Count(CIPRemoteConstants.StorageState _state, params uint[] _lsmSerialNumber);

        /// <summary>
        /// The bool sits before the params array, so Count(state, true, 5u) binds here and
        /// Count(state, 5u) binds to the overload above.
        /// </summary>
        ReturnCodeGeneric<int?> Count(CIPRemoteConstants.StorageState _state, bool AccessOnlyViaSDTI, params uint[] _lsmSerialNumber);

        ReturnCodeGeneric<List<IDADefaultXTInfo>> GetDefaultXT(CIPRemoteConstants.Mode? _mode);

        /// <summary>
        /// Returns a plain ReturnCode with no value. _numUser is passed alongside a separate
        /// _withNumUser flag.
        /// </summary>
        ReturnCode SetLsmStatus(uint _lsmSerialNum,
                                                   CIPRemoteConstants.StorageState _newStatus,
                                                   uint _synchroDBRoutageMachineNum,
                                                   uint _routageMachineLsmNum,
                                                   bool _lsmOnlyReachableViaSDTI,
                                                   byte _numUser, bool _withNumUser,
                                                   uint _machineID);
        ReturnCodeGeneric<List<IDAStorage>> GetStorageFromIPAddress(string _ipAddress1, string _ipAddress2);
        /// <summary>
        /// This function return the storage nearline manage mode from the storage id
        /// </summary>
        /// <param name="_storageID">storage id</param>
        /// <returns>Nearline managed mode.</returns>
        ReturnCodeGeneric<CIPRemoteConstants.NearlineManagingMode?> GetNearlineManagingModeByStorageID(int _storageID);

        ReturnCodeGeneric<Dictionary<uint, string>> GetNamesBySerialNumberAndType(List<uint> _serialNums, CIPRemoteConstants.StorageType _Type);

        /// <summary>
        /// In these four overloads the parameter types pick the target. A StorageState second
        /// argument selects this overload; a Mode selects the byte overload below. The
        /// single-argument uint form is separate.
        /// </summary>
        ReturnCodeGeneric<uint?> GetSerialNumber(uint _MachineID, CIPRemoteConstants.StorageState _StorageState);

        /// <summary>
        /// This overload takes int _numUser, while the Mode-only overload below takes byte.
        /// </summary>
        ReturnCodeGeneric<uint?> GetSerialNumber(CIPRemoteConstants.StorageState _NOTStorageState, int _numUser, CIPRemoteConstants.Mode _Mode);

        ReturnCodeGeneric<uint?> GetSerialNumber(uint _SerialNumber);

        ReturnCodeGeneric<uint?> GetSerialNumber(byte _numUser, CIPRemoteConstants.Mode _Mode);

        ReturnCodeGeneric<CIPRemoteConstants.StorageState?> GetState(uint _SerialNumber);

        /// <summary>
        /// GetSlaveID, GetMasterID, GetE2aSlaveServerSN and GetStorageID share one parameter list,
        /// with an int serial number and two enum filters, and each returns int?.
        /// </summary>
        ReturnCodeGeneric<int?> GetSlaveID(int _serialNum, CIPRemoteConstants.StorageType _storageType, CIPRemoteConstants.TypeMachine _typeMachine);

        ReturnCodeGeneric<int?> GetMasterID(int _serialNum, CIPRemoteConstants.StorageType _storageType, CIPRemoteConstants.TypeMachine _typeMachine);
        ReturnCodeGeneric<int?> GetE2aSlaveServerSN(int _serialNum, CIPRemoteConstants.StorageType _storageType, CIPRemoteConstants.TypeMachine _typeMachine);
        ReturnCodeGeneric<int?> GetStorageID(int _serialNum, CIPRemoteConstants.StorageType _storageType, CIPRemoteConstants.TypeMachine _typeMachine);

        ReturnCodeGeneric<bool> GetIsLsmManaged(uint _serialNumber);

        // This function return the storages.
        // The serial number is optional, 
        // if the serial number is specified 
        // it return the record information. 
        ReturnCodeGeneric<List<IDAStorage>> GetLsmRecords(uint? _serialNum);

        ReturnCodeGeneric<List<IDAStorage>> GetAllLsmRecordsWithoutUserRights();

        /// <summary>
        /// This returns all lsm records in directory but not visible by the Logical network.
        /// </summary>
        ReturnCodeGeneric<List<IDAStorage>> GetLsmRecordsOutOfLogicalNetwork();

        ReturnCodeGeneric<byte?> GetStorageAccessSDTI(uint _serialNum);

        ReturnCodeGeneric<CIPRemoteConstants.TypeMachine?> GetTypeMachine(uint _serialNum);

        ReturnCodeGeneric<string> GetDefaultName(uint _serialNum, byte _num);
        ReturnCodeGeneric<List<IDAStorage>> GetXFiles();

        ReturnCodeGeneric<List<IDASynchroManagingName>> GetSynchroManagingName(uint _serialNum);

        ReturnCodeGeneric<List<IDADirectoryManaging>> GetDirectoryManaging();
        ReturnCodeGeneric<bool> IsDetectedByIpdDrive(int _StorageID);

        ReturnCodeGeneric<Guid> GetGuidFromLsmSerialNumber(int _LsmSerialNumber, CIPRemoteConstants.StorageType _Type);

        /// <summary>
        /// Accepts a list of IDADirectoryStorage, the element type GetDirectoryListToManage
        /// returns, so that list can be passed straight in.
        /// </summary>
        ReturnCodeGeneric<int> ResetMaxManagedNLReachedFlag(List<IDADirectoryStorage> _directoryStorageWhoShouldBeManaged);
        ReturnCodeGeneric<int> SetMaxManagedNLReached(int _valueMaxNLReached, int _storageId);
        ReturnCodeGeneric<List<IDAStorage>> GetStorageWithCydaRia();

        ReturnCodeGeneric<List<IDAStorage>> GetStorageByLsmSerialNum(uint _SN);

        /// <summary>
        /// Returns a plain string rather than a ReturnCodeGeneric.
        /// </summary>
        string GetDisplayLsmSerialNum(uint _lsmSerialNum);

        ReturnCodeGeneric<uint> GetSynchroManagingNearline(int _StorageID);
        /// <summary>
        /// These two members return their values directly, with no status wrapper.
        /// </summary>
        CIPRemoteConstants.AuthenticationMethod GetAuthentificationMethod(int _id);
        IDAUserNamePwd GetUserNameAndPassword(int _id);

        /// <summary>
        /// Takes the LSM ID as a string plus an int source serial number, and returns a plain int.
        /// </summary>
        int GetSerialNumberFromLsmID(string _LsmID, int SourceLsmSerialNum);

        /// <summary>
        /// The timeout argument is given in seconds.
        /// </summary>
        ReturnCodeGeneric<List<IDAStorage>> GetAllOfflineIpdDriveStorage(int _timeoutInSec);
    }
}
