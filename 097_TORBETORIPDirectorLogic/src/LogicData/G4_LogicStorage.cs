/*
 * Declares the contract for a storage record that other logic code reads through getters only.
 * Each value is wrapped in DataPrimitif, or in DataEnum, which pairs a CIPRemoteConstants enum
 * with its byte storage type. ILogicStorage can be cloned and compared with another ILogicStorage.
 * Set is its only member that takes input. ILogicStorageExtend builds on it with settable Page and
 * Bank and a list of child records, so storages can be nested as a tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    //G4_LOGIC_STORAGE - 1006
    [LogicDataInfo("G4_LOGIC_STORAGE", "V1.0.0.12", 1006)]
    internal interface ILogicStorage : System.ICloneable, System.IEquatable<ILogicStorage>
    {
        #region Member

        //ID of all the table from the DB
        DataPrimitif<int> ID { get; }
        /// <summary>
        /// Guid is separate from the integer ID above, so a record can be matched by either key.
        /// </summary>
        DataPrimitif<System.Guid> Guid { get; }
        /// <summary>
        /// Like every DataEnum member here, the enum value is carried as a byte.
        /// </summary>
        DataEnum<CIPRemoteConstants.StorageType, byte> Type { get; }
        DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<uint> SerialNumber { get; }
        DataPrimitif<short> LsmNetNum { get; }
        DataPrimitif<byte> NumUser { get; }
        DataPrimitif<byte> NumUserXFile { get; }
        DataPrimitif<uint> RoutageMachineNum { get; }
        DataPrimitif<byte> NumMachineSDTI { get; }
        /// <summary>
        /// State shares the same enum-over-byte wrapping as Type and Mode.
        /// </summary>
        DataEnum<CIPRemoteConstants.StorageState, byte>  State { get; }
        DataPrimitif<System.DateTime> DateLastUpdate { get; }
        DataEnum<CIPRemoteConstants.TypeMachine, byte> TypeMachine { get; }
        DataPrimitif<short> SpeedSDTI { get; }
        DataPrimitif<byte> TypeSDTI { get; }
        DataPrimitif<string> SDTIVersion { get; }
        DataPrimitif<byte> CurrentServerSDTI { get; }
        DataPrimitif<byte> ConnectionSDTIState { get; }
        DataPrimitif<byte> ConnectionSDTIError { get; }
        DataPrimitif<byte> EditByNetwork { get; }
        DataPrimitif<byte> PhysicalSDTIState { get; }
        DataPrimitif<byte> AccessOnlyViaSDTI { get; }
        DataPrimitif<int> LastOpDBNum { get; }
        DataPrimitif<int> SdtiGateway { get; }

        /// <summary>
        /// UncPath, UncUser and UncPassword form one group, and IpAddress/Port with
        /// IpAddress2/Port2 form a second address pair.
        /// </summary>
        DataPrimitif<string> UncPath { get; }
        DataPrimitif<int> DirectoryID { get; }
        DataPrimitif<string> IpAddress { get; }
        DataPrimitif<string> UncUser { get; }
        DataPrimitif<string> UncPassword { get; }
        DataPrimitif<string> IpAddress2 { get; }
        DataPrimitif<int> Port { get; }
        DataPrimitif<int> Port2 { get; }
        DataPrimitif<string> User { get; }
        DataPrimitif<string> Pass { get; }
        DataPrimitif<DateTime> CreationDate { get; }
        DataPrimitif<bool> Accessible { get; }
        DataPrimitif<uint> NetworkID { get; }
        DataPrimitif<bool> AutoScan { get; }
        DataPrimitif<bool> Default { get; }
        DataPrimitif<int> CdmProfileID { get; }
        /// <summary>
        /// WrappingFormat uses the same XFileWrappingFormat enum as ILogicTarget.WrappingFormat.
        /// </summary>
        DataEnum<CIPRemoteConstants.XFileWrappingFormat, byte> WrappingFormat { get; }        
        DataPrimitif<short> SdtiNetworkId { get; }
        DataPrimitif<byte> AudioType { get; }
        DataPrimitif<string> VolumeSerialNumber { get; }
        DataPrimitif<string> PNPDeviceID { get; }
        DataPrimitif<bool> DetectedByIpdDrive { get; }
        DataPrimitif<int> XMLUnitID { get; }
        DataEnum<CIPRemoteConstants.StorageSystem, byte> StorageSystem { get; }
        DataPrimitif<bool> ScanInProgress { get; }
        DataPrimitif<bool> FullScanDone { get; }
        DataEnum<CIPRemoteConstants.AuthenticationMethod, byte> AuthenticationMethod { get; }
        DataPrimitif<int> GroupVarID { get; }
        DataEnum<CIPRemoteConstants.NearlineManagingMode, byte> ManagingMode { get; }
        DataPrimitif<uint> E2aSlaveServerSN { get; }
        DataPrimitif<bool> E2aSlaveRec1 { get; }
        DataPrimitif<bool> E2aSlaveRec2 { get; }
        DataEnum<CIPRemoteConstants.PlExportType, byte> PLExportType { get; }
        DataPrimitif<bool> HasAlreadyBeenOnline { get; }
        DataPrimitif<string> SanNearlinePostfix { get; }
        DataPrimitif<bool> MaxManagedNLReached { get; }
        DataPrimitif<string> MtpcIPAddress { get; }


        #endregion

        /// <summary>
        /// None of the getters above has a setter, so this method, which receives another
        /// ILogicStorage, is the only way the contract lets a record take on new values.
        /// </summary>
        void Set(ILogicStorage _Storage);
    }

    /// <summary>
    /// The extended variant carries its own LogicDataInfo name and numeric code, distinct from the
    /// base record's.
    /// </summary>
    [LogicDataInfo("G4_LOGIC_STORAGE_EXTEND", "V1.0.0.12", 1007)]
    internal interface ILogicStorageExtend:ILogicStorage
    {
        /// <summary>
        /// Page and Bank are settable, unlike every member inherited from ILogicStorage.
        /// </summary>
        DataPrimitif<int> Page { get; set; }
        DataPrimitif<int> Bank { get; set; }
        /// <summary>
        /// Children are themselves ILogicStorageExtend, so nesting can repeat to any depth, and the
        /// setter lets the whole list be replaced, including with null.
        /// </summary>
        List<ILogicStorageExtend> Childs { get; set; }        
    }
}
