/*
 * Lists each stored attribute of a storage unit as a get-only wrapper. These cover identity and
 * type, network and serial numbers, SDTI link state, UNC and IP access details with two address
 * and port pairs, scan status, nearline and slave-server settings, and export format. No property
 * has a setter here, so whole-object updates go through From, which reads a data-access storage,
 * or Set, which takes another logic storage. To produces the data-access form, and Clone and a
 * typed Equals complete the set.
 */
using System.Data.Common;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What Storage offers through this interface.
    /// </summary>
    internal interface ILogicInternalStorage : ILogicStorage
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<Guid> Guid { get; }
        DataEnum<CIPRemoteConstants.StorageType, byte> Type { get; }
        DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; }
        DataPrimitif<string> Name { get; }
        /// <summary>
        /// SerialNumber and the other uint fields can reach 4294967295 but never hold a negative
        /// value.
        /// </summary>
        DataPrimitif<uint> SerialNumber { get; }
        /// <summary>
        /// A short, so values range from -32768 to 32767.
        /// </summary>
        DataPrimitif<short> LsmNetNum { get; }
        DataPrimitif<byte> NumUser { get; }
        DataPrimitif<byte> NumUserXFile { get; }
        DataPrimitif<uint> RoutageMachineNum { get; }
        DataPrimitif<byte> NumMachineSDTI { get; }
        DataEnum<CIPRemoteConstants.StorageState, byte> State { get; }
        DataPrimitif<DateTime> DateLastUpdate { get; }
        DataEnum<CIPRemoteConstants.TypeMachine, byte> TypeMachine { get; }
        DataPrimitif<short> SpeedSDTI { get; }
        DataPrimitif<byte> TypeSDTI { get; }
        DataPrimitif<string> SDTIVersion { get; }
        DataPrimitif<byte> CurrentServerSDTI { get; }
        DataPrimitif<byte> ConnectionSDTIState { get; }
        DataPrimitif<byte> ConnectionSDTIError { get; }
        DataPrimitif<byte> EditByNetwork { get; }
        DataPrimitif<byte> PhysicalSDTIState { get; }
        /// <summary>
        /// Several link flags such as this one are bytes rather than bools, so they can carry more
        /// than two values.
        /// </summary>
        DataPrimitif<byte> AccessOnlyViaSDTI { get; }
        DataPrimitif<int> LastOpDBNum { get; }
        DataPrimitif<int> SdtiGateway { get; }
        DataPrimitif<string> UncPath { get; }
        DataPrimitif<int> DirectoryID { get; }
        DataPrimitif<string> IpAddress { get; }
        DataPrimitif<string> UncUser { get; }
        DataPrimitif<string> UncPassword { get; }
        DataPrimitif<string> IpAddress2 { get; }
        /// <summary>
        /// Port and Port2 are plain ints; their type does not limit them to the 0 to 65535 range a
        /// TCP or UDP port uses.
        /// </summary>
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
        DataEnum<CIPRemoteConstants.XFileWrappingFormat, byte> WrappingFormat { get; }
        /// <summary>
        /// SdtiNetworkId is a short, while NetworkID is a uint, so the two cannot be copied into
        /// each other without a range check.
        /// </summary>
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
        void From(IDAStorage _daObject);
        IDAStorage To();
        object Clone();
        /// <summary>
        /// Unlike From, Set takes a whole logic storage rather than a data-access one.
        /// </summary>
        void Set(ILogicStorage _Storage);
        bool Equals(ILogicStorage other);
    }
}
