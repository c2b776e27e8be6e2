using System;
using System.Net;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region IDAStorage interface
    ///<summary>IDAStorage interface</summary>
    internal interface IDAStorage : IDADataObjectBase<IDAStorage>
    {
        /// <summary>
        /// Get member Accessible : primitif data type
        /// </summary>
        DataPrimitif<Boolean> Accessible
        {
            // Whether the storage can be reached at present.
            get;
        }
        /// <summary>
        /// Get member AccessOnlyViaSDTI : primitif data type
        /// </summary>
        DataPrimitif<Byte> AccessOnlyViaSDTI
        {
            get;
        }
        /// <summary>
        /// Get member AudioType : primitif data type
        /// </summary>
        DataPrimitif<Byte> AudioType
        {
            get;
        }
        /// <summary>
        /// Get member AuthenticationMethod : enum data type
        /// </summary>
        DataEnum<CIPRemoteConstants.AuthenticationMethod, Byte> AuthenticationMethod
        {
            // Enum members are stored as bytes in the data store, so values must fit in 0 to 255.
            get;
        }
        /// <summary>
        /// Get member Autoscan : primitif data type
        /// </summary>
        DataPrimitif<Boolean> Autoscan
        {
            get;
        }
        /// <summary>
        /// Get member CdmProfileID : primitif data type
        /// </summary>
        DataPrimitif<Int32> CdmProfileID
        {
            get;
        }
        /// <summary>
        /// Get member ConnectionSDTIError : primitif data type
        /// </summary>
        DataPrimitif<Byte> ConnectionSDTIError
        {
            get;
        }
        /// <summary>
        /// Get member ConnectionSDTIState : primitif data type
        /// </summary>
        DataPrimitif<Byte> ConnectionSDTIState
        {
            get;
        }
        /// <summary>
        /// Get member CreationDate : primitif data type
        /// </summary>
        DataPrimitif<DateTime> CreationDate
        {
            get;
        }
        /// <summary>
        /// Get member CurrentServerSDTI : primitif data type
        /// </summary>
        DataPrimitif<Byte> CurrentServerSDTI
        {
            get;
        }
        /// <summary>
        /// Get member DateLastUpdate : primitif data type
        /// </summary>
        DataPrimitif<DateTime> DateLastUpdate
        {
            get;
        }
        /// <summary>
        /// Get member Default : primitif data type
        /// </summary>
        DataPrimitif<Boolean> Default
        {
            get;
        }
        /// <summary>
        /// Get member DetectedByIpdDrive : primitif data type
        /// </summary>
        DataPrimitif<Boolean> DetectedByIpdDrive
        {
            get;
        }
        /// <summary>
        /// Get member DirectoryID : primitif data type
        /// </summary>
        DataPrimitif<Int32> DirectoryID
        {
            // Links the storage to its root directory row.
            get;
        }
        /// <summary>
        /// Get member E2aSlaveRec1 : primitif data type
        /// </summary>
        DataPrimitif<Boolean> E2aSlaveRec1
        {
            get;
        }
        /// <summary>
        /// Get member E2aSlaveRec2 : primitif data type
        /// </summary>
        DataPrimitif<Boolean> E2aSlaveRec2
        {
            get;
        }
        /// <summary>
        /// Get member E2aSlaveServerSN : primitif data type
        /// </summary>
        DataPrimitif<UInt32> E2aSlaveServerSN
        {
            // Serial number of the slave server; unsigned to match other machine serial numbers.
            get;
        }
        /// <summary>
        /// Get member EditByNetwork : primitif data type
        /// </summary>
        DataPrimitif<Byte> EditByNetwork
        {
            get;
        }
        /// <summary>
        /// Get member FullScanDone : primitif data type
        /// </summary>
        DataPrimitif<Boolean> FullScanDone
        {
            get;
        }
        /// <summary>
        /// Get member GroupVarID : primitif data type
        /// </summary>
        DataPrimitif<Int32> GroupVarID
        {
            get;
        }
        /// <summary>
        /// Get member Guid : primitif data type
        /// </summary>
        DataPrimitif<Guid> Guid
        {
            get;
        }
        /// <summary>
        /// Get member HasAlreadyBeenOnline : primitif data type
        /// </summary>
        DataPrimitif<Boolean> HasAlreadyBeenOnline
        {
            get;
        }
        /// <summary>
        /// Get member ID : primitif data type
        /// </summary>
        DataPrimitif<Int32> ID
        {
            // Primary key of the storage row.
            get;
        }
        /// <summary>
        /// Get member IpAddress : primitif data type
        /// </summary>
        DataPrimitif<String> IpAddress
        {
            // The second address and port pair is held separately from the first.
            get;
        }
        /// <summary>
        /// Get member IpAddress2 : primitif data type
        /// </summary>
        DataPrimitif<String> IpAddress2
        {
            get;
        }
        /// <summary>
        /// Get member LastOpDBNum : primitif data type
        /// </summary>
        DataPrimitif<Int32> LastOpDBNum
        {
            get;
        }
        /// <summary>
        /// Get member LsmNetNum : primitif data type
        /// </summary>
        DataPrimitif<Int16> LsmNetNum
        {
            get;
        }
        /// <summary>
        /// Get member ManagingMode : enum data type
        /// </summary>
        DataEnum<CIPRemoteConstants.NearlineManagingMode, Byte> ManagingMode
        {
            get;
        }
        /// <summary>
        /// Get member Mode : enum data type
        /// </summary>
        DataEnum<CIPRemoteConstants.Mode, Byte> Mode
        {
            get;
        }
        /// <summary>
        /// Get member Name : primitif data type
        /// </summary>
        DataPrimitif<String> Name
        {
            get;
        }
        /// <summary>
        /// Get member NetworkID : primitif data type
        /// </summary>
        DataPrimitif<UInt32> NetworkID
        {
            get;
        }
        /// <summary>
        /// Get member NumMachineSDTI : primitif data type
        /// </summary>
        DataPrimitif<Byte> NumMachineSDTI
        {
            get;
        }
        /// <summary>
        /// Get member NumUser : primitif data type
        /// </summary>
        DataPrimitif<Byte> NumUser
        {
            get;
        }
        /// <summary>
        /// Get member NumUserXFile : primitif data type
        /// </summary>
        DataPrimitif<Byte> NumUserXFile
        {
            get;
        }
        /// <summary>
        /// Get member Pass : primitif data type
        /// </summary>
        DataPrimitif<String> Pass
        {
            // Stored as a string with the other login fields; its use depends on
            // AuthenticationMethod.
            get;
        }
        /// <summary>
        /// Get member PhysicalSDTIState : primitif data type
        /// </summary>
        DataPrimitif<Byte> PhysicalSDTIState
        {
            get;
        }
        /// <summary>
        /// Get member PLExportType : enum data type
        /// </summary>
        DataEnum<CIPRemoteConstants.PlExportType, Byte> PLExportType
        {
            get;
        }
        /// <summary>
        /// Get member PNPDeviceID : primitif data type
        /// </summary>
        DataPrimitif<String> PNPDeviceID
        {
            get;
        }
        /// <summary>
        /// Get member Port : primitif data type
        /// </summary>
        DataPrimitif<Int32> Port
        {
            get;
        }
        /// <summary>
        /// Get member Port2 : primitif data type
        /// </summary>
        DataPrimitif<Int32> Port2
        {
            get;
        }
        /// <summary>
        /// Get member RoutageMachineNum : primitif data type
        /// </summary>
        DataPrimitif<UInt32> RoutageMachineNum
        {
            get;
        }
        /// <summary>
        /// Get member SanNearlinePostfix : primitif data type
        /// </summary>
        DataPrimitif<String> SanNearlinePostfix
        {
            get;
        }
        /// <summary>
        /// Get member ScanInProgress : primitif data type
        /// </summary>
        DataPrimitif<Boolean> ScanInProgress
        {
            get;
        }
        /// <summary>
        /// Get member SdtiGateway : primitif data type
        /// </summary>
        DataPrimitif<Int32> SdtiGateway
        {
            get;
        }
        /// <summary>
        /// Get member SdtiNetworkId : primitif data type
        /// </summary>
        DataPrimitif<Int16> SdtiNetworkId
        {
            get;
        }
        /// <summary>
        /// Get member SDTIVersion : primitif data type
        /// </summary>
        DataPrimitif<String> SDTIVersion
        {
            get;
        }
        /// <summary>
        /// Get member SerialNumber : primitif data type
        /// </summary>
        DataPrimitif<UInt32> SerialNumber
        {
            // Unsigned serial number, the same type LoadFromXTSerial takes.
            get;
        }
        /// <summary>
        /// Get member SpeedSDTI : primitif data type
        /// </summary>
        DataPrimitif<Int16> SpeedSDTI
        {
            get;
        }
        /// <summary>
        /// Get member State : enum data type
        /// </summary>
        DataEnum<CIPRemoteConstants.StorageState, Byte> State
        {
            // Current state; UpdateStorageState writes this value.
            get;
        }
        /// <summary>
        /// Get member StorageSystem : enum data type
        /// </summary>
        DataEnum<CIPRemoteConstants.StorageSystem, Byte> StorageSystem
        {
            get;
        }
        /// <summary>
        /// Get member Type : enum data type
        /// </summary>
        DataEnum<CIPRemoteConstants.StorageType, Byte> Type
        {
            get;
        }
        /// <summary>
        /// Get member TypeMachine : enum data type
        /// </summary>
        DataEnum<CIPRemoteConstants.TypeMachine, Byte> TypeMachine
        {
            get;
        }
        /// <summary>
        /// Get member TypeSDTI : primitif data type
        /// </summary>
        DataPrimitif<Byte> TypeSDTI
        {
            get;
        }
        /// <summary>
        /// Get member UncPassword : primitif data type
        /// </summary>
        DataPrimitif<String> UncPassword
        {
            // Credentials used with UncPath, kept apart from User and Pass.
            get;
        }
        /// <summary>
        /// Get member UncPath : primitif data type
        /// </summary>
        DataPrimitif<String> UncPath
        {
            get;
        }
        /// <summary>
        /// Get member UncUser : primitif data type
        /// </summary>
        DataPrimitif<String> UncUser
        {
            get;
        }
        /// <summary>
        /// Get member User : primitif data type
        /// </summary>
        DataPrimitif<String> User
        {
            get;
        }
        /// <summary>
        /// Get member VolumeSerialNumber : primitif data type
        /// </summary>
        DataPrimitif<String> VolumeSerialNumber
        {
            get;
        }
        /// <summary>
        /// Get member WrappingFormat : enum data type
        /// </summary>
        DataEnum<CIPRemoteConstants.XFileWrappingFormat, Byte> WrappingFormat
        {
            get;
        }
        /// <summary>
        /// Get member XMLUnitID : primitif data type
        /// </summary>
        DataPrimitif<Int32> XMLUnitID
        {
            get;
        }
        /// <summary>
        /// List Of Assosiated Source Items.
        /// </summary>
        List<IDASourceItem> SourceItemList { get; set; }

        /// <summary>
        /// No accessor comment exists for this and the next member; both are read only.
        /// </summary>
        DataPrimitif<String> MtpcIPAddress { get; }
        DataPrimitif<String> AVExtension { get; }

        #region Functions

        /// <summary>
        /// Each Load method fills this object from a different key and returns false when nothing
        /// is loaded.
        /// </summary>
        bool LoadFromDirectoryID(int _directoryID);
        bool LoadFromMediaItemID(int _mediaItemID);
        bool LoadFromXTSerial(uint _XTSerialNum);


        /// <summary>
        /// Returns one address per cluster node as parsed IP addresses.
        /// </summary>
        List<IPAddress> GetStorageClusterIPAddress();

        /// <summary>
        /// Returns false when the state could not be written.
        /// </summary>
        bool UpdateStorageState(CIPRemoteConstants.StorageState _StorageState);

        #endregion

    }
    #endregion
}
