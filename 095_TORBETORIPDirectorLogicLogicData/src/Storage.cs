/*
 * Holds one storage record in the logic layer as a set of wrapper properties, one DataPrimitif or
 * DataEnum per column, and moves that record between the data-access type IDAStorage and the logic
 * interfaces. The parameterless constructor creates the wrappers, and no other method replaces
 * one; From, To, Clone and Set only move values between wrappers through CopyFrom. From fills this
 * object from an IDAStorage, To builds a new IDAStorage through DAFactory, Clone builds a new
 * logic object through LogicFactoryInternal, and Set copies from another ILogicStorage. Equality
 * is decided by the ID value, and ToString shows the Name. Most methods wrap their work in a try
 * block that logs any exception under m_LogType and does not rethrow it.
 */
using System;
using System.Data.Common;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Implements ILogicInternalStorage and IConvertible&lt;IDAStorage&gt;, so it is both a logic
    /// object and a converter to and from the data-access object. The copy methods below name the
    /// properties one by one in the same order, so a property added here must be added to the
    /// constructor and to each copy method that should carry it.
    /// </summary>
    internal class Storage : ILogicInternalStorage,IConvertible<IDAStorage>
    {
        #region ILogicStorage Members

        /// <summary>
        /// Each property has a private setter that only the parameterless constructor uses. Callers
        /// cannot swap in another wrapper; they change the value inside it, which is how every copy
        /// method in this class works.
        /// </summary>
        public DataPrimitif<int> ID { get; private set; }
        public DataPrimitif<Guid> Guid { get; private set; }
        /// <summary>
        /// The DataEnum properties take byte as their second type argument, where the DataPrimitif
        /// properties take only the value type.
        /// </summary>
        public DataEnum<CIPRemoteConstants.StorageType, byte> Type { get; private set; }
        public DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; private set; }
        public DataPrimitif<string> Name { get; private set; }
        public DataPrimitif<uint> SerialNumber { get; private set; }
        public DataPrimitif<short> LsmNetNum { get; private set; }
        public DataPrimitif<byte> NumUser { get; private set; }
        public DataPrimitif<byte> NumUserXFile { get; private set; }
        public DataPrimitif<uint> RoutageMachineNum { get; private set; }
        public DataPrimitif<byte> NumMachineSDTI { get; private set; }
        public DataEnum<CIPRemoteConstants.StorageState, byte> State { get; private set; }
        public DataPrimitif<DateTime> DateLastUpdate { get; private set; }
        public DataEnum<CIPRemoteConstants.TypeMachine, byte> TypeMachine { get; private set; }
        public DataPrimitif<short> SpeedSDTI { get; private set; }
        public DataPrimitif<byte> TypeSDTI { get; private set; }
        public DataPrimitif<string> SDTIVersion { get; private set; }
        public DataPrimitif<byte> CurrentServerSDTI { get; private set; }
        public DataPrimitif<byte> ConnectionSDTIState { get; private set; }
        public DataPrimitif<byte> ConnectionSDTIError { get; private set; }
        public DataPrimitif<byte> EditByNetwork { get; private set; }
        public DataPrimitif<byte> PhysicalSDTIState { get; private set; }
        public DataPrimitif<byte> AccessOnlyViaSDTI { get; private set; }
        public DataPrimitif<int> LastOpDBNum { get; private set; }
        public DataPrimitif<int> SdtiGateway { get; private set; }
        public DataPrimitif<string> UncPath { get; private set; }
        public DataPrimitif<int> DirectoryID { get; private set; }
        public DataPrimitif<string> IpAddress { get; private set; }
        public DataPrimitif<string> UncUser { get; private set; }
        public DataPrimitif<string> UncPassword { get; private set; }
        public DataPrimitif<string> IpAddress2 { get; private set; }
        public DataPrimitif<int> Port { get; private set; }
        public DataPrimitif<int> Port2 { get; private set; }
        public DataPrimitif<string> User { get; private set; }
        public DataPrimitif<string> Pass { get; private set; }
        public DataPrimitif<DateTime> CreationDate { get; private set; }
        public DataPrimitif<bool> Accessible { get; private set; }
        public DataPrimitif<uint> NetworkID { get; private set; }
        public DataPrimitif<bool> AutoScan { get; private set; }
        public DataPrimitif<bool> Default { get; private set; }
        public DataPrimitif<int> CdmProfileID { get; private set; }

        /// <summary>
        /// WrappingFormat is a DataEnum like Type and Mode; the copy methods pass it to CopyFrom
        /// the same way as the DataPrimitif properties.
        /// </summary>
        public DataEnum<CIPRemoteConstants.XFileWrappingFormat, byte> WrappingFormat { get; private set; }

        public DataPrimitif<short> SdtiNetworkId { get; private set; }
        public DataPrimitif<byte> AudioType { get; private set; }
        public DataPrimitif<string> VolumeSerialNumber { get; private set; }
        public DataPrimitif<string> PNPDeviceID { get; private set; }
        public DataPrimitif<bool> DetectedByIpdDrive { get; private set; }
        public DataPrimitif<int> XMLUnitID { get; private set; }
        public DataEnum<CIPRemoteConstants.StorageSystem, byte> StorageSystem { get; private set; }
        public DataPrimitif<bool> ScanInProgress { get; private set; }
        public DataPrimitif<bool> FullScanDone { get; private set; }
        public DataEnum<CIPRemoteConstants.AuthenticationMethod, byte> AuthenticationMethod { get; private set; }
        public DataPrimitif<int> GroupVarID { get; private set; }
        public DataEnum<CIPRemoteConstants.NearlineManagingMode, byte> ManagingMode { get; private set; }
        public DataPrimitif<uint> E2aSlaveServerSN { get; private set; }
        public DataPrimitif<bool> E2aSlaveRec1 { get; private set; }
        public DataPrimitif<bool> E2aSlaveRec2 { get; private set; }
        public DataEnum<CIPRemoteConstants.PlExportType, byte> PLExportType { get; private set; }
        public DataPrimitif<bool> HasAlreadyBeenOnline { get; private set; }
        public DataPrimitif<string> SanNearlinePostfix { get; private set; }
        public DataPrimitif<bool> MaxManagedNLReached { get; private set; }
        public DataPrimitif<string> MtpcIPAddress { get; private set; }

        #endregion ILogicStorage Members

        /// <summary>
        /// This is the category string passed to Log.AddException by each catch block in this
        /// class, so every logged failure from a Storage carries the same tag.
        /// </summary>
        public string m_LogType = "Storage";

        /// <summary>
        /// Creates an empty wrapper for every property so that later CopyFrom calls have a target.
        /// Both the other constructor, through this(), and the copy methods depend on these
        /// wrappers existing.
        /// </summary>
        public Storage()
        {
            // The assignments run in order inside one try block. If a wrapper constructor throws,
            // the exception is logged, the object is still returned, and the properties after the
            // failing one keep their default value of null.
            try
            {
                ID = new DataPrimitif<int>();
                Guid = new DataPrimitif<Guid>();
                Type = new DataEnum<CIPRemoteConstants.StorageType, byte>();
                Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();
                Name = new DataPrimitif<string>();
                SerialNumber = new DataPrimitif<uint>();
                LsmNetNum = new DataPrimitif<short>();
                NumUser = new DataPrimitif<byte>();
                NumUserXFile = new DataPrimitif<byte>();
                RoutageMachineNum = new DataPrimitif<uint>();
                NumMachineSDTI = new DataPrimitif<byte>();
                State = new DataEnum<CIPRemoteConstants.StorageState, byte>();
                DateLastUpdate = new DataPrimitif<DateTime>();
                TypeMachine = new DataEnum<CIPRemoteConstants.TypeMachine, byte>();
                SpeedSDTI = new DataPrimitif<short>();
                TypeSDTI = new DataPrimitif<byte>();
                SDTIVersion = new DataPrimitif<string>();
                CurrentServerSDTI = new DataPrimitif<byte>();
                ConnectionSDTIState = new DataPrimitif<byte>();
                ConnectionSDTIError = new DataPrimitif<byte>();
                EditByNetwork = new DataPrimitif<byte>();
                PhysicalSDTIState = new DataPrimitif<byte>();
                AccessOnlyViaSDTI = new DataPrimitif<byte>();
                LastOpDBNum = new DataPrimitif<int>();
                SdtiGateway = new DataPrimitif<int>();
                UncPath = new DataPrimitif<string>();
                DirectoryID = new DataPrimitif<int>();
                IpAddress = new DataPrimitif<string>();
                UncUser = new DataPrimitif<string>();
                UncPassword = new DataPrimitif<string>();
                IpAddress2 = new DataPrimitif<string>();
                Port = new DataPrimitif<int>();
                Port2 = new DataPrimitif<int>();
                User = new DataPrimitif<string>();
                Pass = new DataPrimitif<string>();
                CreationDate = new DataPrimitif<DateTime>();
                Accessible = new DataPrimitif<bool>();
                NetworkID = new DataPrimitif<uint>();
                AutoScan = new DataPrimitif<bool>();

                Default = new DataPrimitif<bool>();
                CdmProfileID = new DataPrimitif<int>();
                WrappingFormat = new DataEnum<CIPRemoteConstants.XFileWrappingFormat, byte>();
                SdtiNetworkId = new DataPrimitif<short>();
                AudioType = new DataPrimitif<byte>();
                VolumeSerialNumber = new DataPrimitif<string>();
                PNPDeviceID = new DataPrimitif<string>();
                DetectedByIpdDrive = new DataPrimitif<bool>();
                XMLUnitID = new DataPrimitif<int>();
                StorageSystem = new DataEnum<CIPRemoteConstants.StorageSystem, byte>();
                ScanInProgress = new DataPrimitif<bool>();
                FullScanDone = new DataPrimitif<bool>();
                AuthenticationMethod = new DataEnum<CIPRemoteConstants.AuthenticationMethod, byte>();
                GroupVarID = new DataPrimitif<int>();
                ManagingMode = new DataEnum<CIPRemoteConstants.NearlineManagingMode, byte>();
                E2aSlaveServerSN = new DataPrimitif<uint>();
                E2aSlaveRec1 = new DataPrimitif<bool>();
                E2aSlaveRec2 = new DataPrimitif<bool>();
                PLExportType = new DataEnum<CIPRemoteConstants.PlExportType, byte>();
                HasAlreadyBeenOnline = new DataPrimitif<bool>();
                SanNearlinePostfix = new DataPrimitif<string>();
                MaxManagedNLReached = new DataPrimitif<bool>();
                MtpcIPAddress = new DataPrimitif<string>();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so a caller of new Storage() gets no
                // signal that construction failed part-way.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds a Storage and fills it straight away from a data-access object. The : this()
        /// chain runs the parameterless constructor first, which must happen because From calls
        /// CopyFrom on the wrappers and would meet null properties without it.
        /// </summary>
        public Storage(IDAStorage _daObject)
            : this()
        {
            try
            {
                // From has its own try block that logs its exceptions, so a failure while copying
                // is logged there and this constructor still finishes normally.
                From(_daObject);
            }
            catch (Exception ex)
            {
                // Logs with the same m_LogType tag as the other handlers; the object is still
                // returned to the caller.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Copies values from a data-access object into the wrappers already held by this object.
        /// This object keeps its wrapper instances; only their contents change. A later call
        /// overwrites the values written by an earlier one.
        /// </summary>
        public void From(IDAStorage _daObject)
        {
            try
            {
                // A null argument is not an error here: nothing is copied and the wrappers keep
                // whatever they held before, which after construction means their default
                // contents.
                if (_daObject != null)
                {
                    // The copies run in sequence inside one try block. If one CopyFrom throws, the
                    // exception is logged, the properties already copied keep their new values and
                    // the properties after it keep their old ones, so the object can be left with
                    // a mix of source data and earlier data.
                    ID.CopyFrom(_daObject.ID);
                    Guid.CopyFrom(_daObject.Guid);
                    Type.CopyFrom(_daObject.Type);
                    Mode.CopyFrom(_daObject.Mode);
                    Name.CopyFrom(_daObject.Name);
                    SerialNumber.CopyFrom(_daObject.SerialNumber);
                    LsmNetNum.CopyFrom(_daObject.LsmNetNum);
                    NumUser.CopyFrom(_daObject.NumUser);
                    NumUserXFile.CopyFrom(_daObject.NumUserXFile);
                    RoutageMachineNum.CopyFrom(_daObject.RoutageMachineNum);
                    NumMachineSDTI.CopyFrom(_daObject.NumMachineSDTI);
                    State.CopyFrom(_daObject.State);
                    DateLastUpdate.CopyFrom(_daObject.DateLastUpdate);
                    TypeMachine.CopyFrom(_daObject.TypeMachine);
                    SpeedSDTI.CopyFrom(_daObject.SpeedSDTI);
                    TypeSDTI.CopyFrom(_daObject.TypeSDTI);
                    SDTIVersion.CopyFrom(_daObject.SDTIVersion);
                    CurrentServerSDTI.CopyFrom(_daObject.CurrentServerSDTI);
                    ConnectionSDTIState.CopyFrom(_daObject.ConnectionSDTIState);
                    ConnectionSDTIError.CopyFrom(_daObject.ConnectionSDTIError);
                    EditByNetwork.CopyFrom(_daObject.EditByNetwork);
                    PhysicalSDTIState.CopyFrom(_daObject.PhysicalSDTIState);
                    AccessOnlyViaSDTI.CopyFrom(_daObject.AccessOnlyViaSDTI);
                    LastOpDBNum.CopyFrom(_daObject.LastOpDBNum);
                    SdtiGateway.CopyFrom(_daObject.SdtiGateway);
                    UncPath.CopyFrom(_daObject.UncPath);
                    DirectoryID.CopyFrom(_daObject.DirectoryID);
                    IpAddress.CopyFrom(_daObject.IpAddress);
                    UncUser.CopyFrom(_daObject.UncUser);
                    UncPassword.CopyFrom(_daObject.UncPassword);
                    IpAddress2.CopyFrom(_daObject.IpAddress2);
                    Port.CopyFrom(_daObject.Port);
                    Port2.CopyFrom(_daObject.Port2);
                    User.CopyFrom(_daObject.User);
                    Pass.CopyFrom(_daObject.Pass);
                    CreationDate.CopyFrom(_daObject.CreationDate);
                    Accessible.CopyFrom(_daObject.Accessible);
                    NetworkID.CopyFrom(_daObject.NetworkID);
                    // The data-access interface spells this member Autoscan, while this class uses
                    // AutoScan; the two names refer to the same value in every copy between the
                    // layers.
                    AutoScan.CopyFrom(_daObject.Autoscan);
                    Default.CopyFrom(_daObject.Default);
                    CdmProfileID.CopyFrom(_daObject.CdmProfileID);
                    WrappingFormat.CopyFrom(_daObject.WrappingFormat);
                    SdtiNetworkId.CopyFrom(_daObject.SdtiNetworkId);
                    AudioType.CopyFrom(_daObject.AudioType);
                    VolumeSerialNumber.CopyFrom(_daObject.VolumeSerialNumber);
                    PNPDeviceID.CopyFrom(_daObject.PNPDeviceID);
                    DetectedByIpdDrive.CopyFrom(_daObject.DetectedByIpdDrive);
                    XMLUnitID.CopyFrom(_daObject.XMLUnitID);
                    StorageSystem.CopyFrom(_daObject.StorageSystem);
                    ScanInProgress.CopyFrom(_daObject.ScanInProgress);
                    FullScanDone.CopyFrom(_daObject.FullScanDone);
                    AuthenticationMethod.CopyFrom(_daObject.AuthenticationMethod);
                    GroupVarID.CopyFrom(_daObject.GroupVarID);
                    ManagingMode.CopyFrom(_daObject.ManagingMode);
                    E2aSlaveServerSN.CopyFrom(_daObject.E2aSlaveServerSN);
                    E2aSlaveRec1.CopyFrom(_daObject.E2aSlaveRec1);
                    E2aSlaveRec2.CopyFrom(_daObject.E2aSlaveRec2);
                    PLExportType.CopyFrom(_daObject.PLExportType);
                    HasAlreadyBeenOnline.CopyFrom(_daObject.HasAlreadyBeenOnline);
                    SanNearlinePostfix.CopyFrom(_daObject.SanNearlinePostfix);
                    MtpcIPAddress.CopyFrom(_daObject.MtpcIPAddress);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds a new data-access object from this one's current values. The data flow is the
        /// reverse of From: here the new object's wrappers are the targets and this object's
        /// wrappers are the sources.
        /// </summary>
        public IDAStorage To()
        {
            // The factory call sits before the try block, so an exception thrown by DAFactory is
            // not caught here and reaches the caller. The string argument is passed to the factory
            // exactly as written.
            IDAStorage result = DAFactory.Instance.CreateIDAStorage("To");

            try
            {
                // Copies run in order inside the try block. A failure part-way is logged and the
                // method still returns the partly filled result, with the properties after the
                // failing one left as the factory created them.
                result.ID.CopyFrom(ID);
                result.Guid.CopyFrom(Guid);
                result.Type.CopyFrom(Type);
                result.Mode.CopyFrom(Mode);
                result.Name.CopyFrom(Name);
                result.SerialNumber.CopyFrom(SerialNumber);
                result.LsmNetNum.CopyFrom(LsmNetNum);
                result.NumUser.CopyFrom(NumUser);
                result.NumUserXFile.CopyFrom(NumUserXFile);
                result.RoutageMachineNum.CopyFrom(RoutageMachineNum);
                result.NumMachineSDTI.CopyFrom(NumMachineSDTI);
                result.State.CopyFrom(State);
                result.DateLastUpdate.CopyFrom(DateLastUpdate);
                result.TypeMachine.CopyFrom(TypeMachine);
                result.SpeedSDTI.CopyFrom(SpeedSDTI);
                result.TypeSDTI.CopyFrom(TypeSDTI);
                result.SDTIVersion.CopyFrom(SDTIVersion);
                result.CurrentServerSDTI.CopyFrom(CurrentServerSDTI);
                result.ConnectionSDTIState.CopyFrom(ConnectionSDTIState);
                result.ConnectionSDTIError.CopyFrom(ConnectionSDTIError);
                result.EditByNetwork.CopyFrom(EditByNetwork);
                result.PhysicalSDTIState.CopyFrom(PhysicalSDTIState);
                result.AccessOnlyViaSDTI.CopyFrom(AccessOnlyViaSDTI);
                result.LastOpDBNum.CopyFrom(LastOpDBNum);
                result.SdtiGateway.CopyFrom(SdtiGateway);
                result.UncPath.CopyFrom(UncPath);
                result.DirectoryID.CopyFrom(DirectoryID);
                result.IpAddress.CopyFrom(IpAddress);
                result.UncUser.CopyFrom(UncUser);
                result.UncPassword.CopyFrom(UncPassword);
                result.IpAddress2.CopyFrom(IpAddress2);
                result.Port.CopyFrom(Port);
                result.Port2.CopyFrom(Port2);
                result.User.CopyFrom(User);
                result.Pass.CopyFrom(Pass);
                result.CreationDate.CopyFrom(CreationDate);
                result.Accessible.CopyFrom(Accessible);
                result.NetworkID.CopyFrom(NetworkID);
                // Same naming split as in From: the target is the data-access Autoscan wrapper and
                // the source is this object's AutoScan.
                result.Autoscan.CopyFrom(AutoScan);
                result.Default.CopyFrom(Default);
                result.CdmProfileID.CopyFrom(CdmProfileID);
                result.WrappingFormat.CopyFrom(WrappingFormat);
                result.SdtiNetworkId.CopyFrom(SdtiNetworkId);
                result.AudioType.CopyFrom(AudioType);
                result.VolumeSerialNumber.CopyFrom(VolumeSerialNumber);
                result.PNPDeviceID.CopyFrom(PNPDeviceID);
                result.DetectedByIpdDrive.CopyFrom(DetectedByIpdDrive);
                result.XMLUnitID.CopyFrom(XMLUnitID);
                result.StorageSystem.CopyFrom(StorageSystem);
                result.ScanInProgress.CopyFrom(ScanInProgress);
                result.FullScanDone.CopyFrom(FullScanDone);
                result.AuthenticationMethod.CopyFrom(AuthenticationMethod);
                result.GroupVarID.CopyFrom(GroupVarID);
                result.ManagingMode.CopyFrom(ManagingMode);
                result.E2aSlaveServerSN.CopyFrom(E2aSlaveServerSN);
                result.E2aSlaveRec1.CopyFrom(E2aSlaveRec1);
                result.E2aSlaveRec2.CopyFrom(E2aSlaveRec2);
                result.PLExportType.CopyFrom(PLExportType);
                result.HasAlreadyBeenOnline.CopyFrom(HasAlreadyBeenOnline);
                result.SanNearlinePostfix.CopyFrom(SanNearlinePostfix);
                result.MtpcIPAddress.CopyFrom(MtpcIPAddress);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // The result is returned whether or not the copy finished, so a caller cannot tell a
            // full copy from a partial one by the return value alone.
            return result;
        }

        #region ICloneable Members

        /// <summary>
        /// Makes a new logic object holding the same values as this one. The new object has its own
        /// wrappers, created through the factory, and values are copied into them through CopyFrom
        /// instead of sharing this object's wrapper instances.
        /// </summary>
        public object Clone()
        {
            // The (IDAStorage)null cast makes the compiler choose the factory overload that takes
            // an IDAStorage when the argument is a null literal. The as cast yields null if the
            // factory's object does not implement ILogicInternalStorage. The factory call is
            // outside the try block, so its own exceptions reach the caller.
            ILogicInternalStorage result = LogicFactoryInternal.Instance.CreateILogicStorage("Storage - Clone", (IDAStorage)null) as ILogicInternalStorage;

            try
            {
                // If result is null, this first CopyFrom throws a NullReferenceException. The
                // catch block logs it and Clone then returns null. A failure later in the list
                // leaves a partly filled clone, as in To.
                result.ID.CopyFrom(ID);
                result.Guid.CopyFrom(Guid);
                result.Type.CopyFrom(Type);
                result.Mode.CopyFrom(Mode);
                result.Name.CopyFrom(Name);
                result.SerialNumber.CopyFrom(SerialNumber);
                result.LsmNetNum.CopyFrom(LsmNetNum);
                result.NumUser.CopyFrom(NumUser);
                result.NumUserXFile.CopyFrom(NumUserXFile);
                result.RoutageMachineNum.CopyFrom(RoutageMachineNum);
                result.NumMachineSDTI.CopyFrom(NumMachineSDTI);
                result.State.CopyFrom(State);
                result.DateLastUpdate.CopyFrom(DateLastUpdate);
                result.TypeMachine.CopyFrom(TypeMachine);
                result.SpeedSDTI.CopyFrom(SpeedSDTI);
                result.TypeSDTI.CopyFrom(TypeSDTI);
                result.SDTIVersion.CopyFrom(SDTIVersion);
                result.CurrentServerSDTI.CopyFrom(CurrentServerSDTI);
                result.ConnectionSDTIState.CopyFrom(ConnectionSDTIState);
                result.ConnectionSDTIError.CopyFrom(ConnectionSDTIError);
                result.EditByNetwork.CopyFrom(EditByNetwork);
                result.PhysicalSDTIState.CopyFrom(PhysicalSDTIState);
                result.AccessOnlyViaSDTI.CopyFrom(AccessOnlyViaSDTI);
                result.LastOpDBNum.CopyFrom(LastOpDBNum);
                result.SdtiGateway.CopyFrom(SdtiGateway);
                result.UncPath.CopyFrom(UncPath);
                result.DirectoryID.CopyFrom(DirectoryID);
                result.IpAddress.CopyFrom(IpAddress);
                result.UncUser.CopyFrom(UncUser);
                result.UncPassword.CopyFrom(UncPassword);
                result.IpAddress2.CopyFrom(IpAddress2);
                result.Port.CopyFrom(Port);
                result.Port2.CopyFrom(Port2);
                result.User.CopyFrom(User);
                result.Pass.CopyFrom(Pass);
                result.CreationDate.CopyFrom(CreationDate);
                result.Accessible.CopyFrom(Accessible);
                result.NetworkID.CopyFrom(NetworkID);
                result.AutoScan.CopyFrom(AutoScan);
                result.Default.CopyFrom(Default);
                result.CdmProfileID.CopyFrom(CdmProfileID);
                result.WrappingFormat.CopyFrom(WrappingFormat);
                result.SdtiNetworkId.CopyFrom(SdtiNetworkId);
                result.AudioType.CopyFrom(AudioType);
                result.VolumeSerialNumber.CopyFrom(VolumeSerialNumber);
                result.PNPDeviceID.CopyFrom(PNPDeviceID);
                result.DetectedByIpdDrive.CopyFrom(DetectedByIpdDrive);
                result.XMLUnitID.CopyFrom(XMLUnitID);
                result.StorageSystem.CopyFrom(StorageSystem);
                result.ScanInProgress.CopyFrom(ScanInProgress);
                result.FullScanDone.CopyFrom(FullScanDone);
                result.AuthenticationMethod.CopyFrom(AuthenticationMethod);
                result.GroupVarID.CopyFrom(GroupVarID);
                result.ManagingMode.CopyFrom(ManagingMode);
                result.E2aSlaveServerSN.CopyFrom(E2aSlaveServerSN);
                result.E2aSlaveRec1.CopyFrom(E2aSlaveRec1);
                result.E2aSlaveRec2.CopyFrom(E2aSlaveRec2);
                result.PLExportType.CopyFrom(PLExportType);
                result.HasAlreadyBeenOnline.CopyFrom(HasAlreadyBeenOnline);
                result.SanNearlinePostfix.CopyFrom(SanNearlinePostfix);
                result.MtpcIPAddress.CopyFrom(MtpcIPAddress);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // Returned as object, so callers cast it back to the interface they need.
            return result;
        }

        #endregion ICloneable Members

        /// <summary>
        /// Overwrites this object's values with those of another logic storage. The source is typed
        /// as the public ILogicStorage interface, so it can be any implementation, including
        /// another Storage or a clone of this one.
        /// </summary>
        public void Set(ILogicStorage _Storage)
        {
            try
            {
                // A null source is ignored and this object keeps its current values; no exception
                // is raised or logged.
                if (_Storage != null)
                {
                    // Same order and same partial-copy behaviour as From. If one CopyFrom throws,
                    // the properties already copied keep the new values and the rest keep the old
                    // ones. Passing this object as its own source copies each wrapper onto itself.
                    ID.CopyFrom(_Storage.ID);
                    Guid.CopyFrom(_Storage.Guid);
                    Type.CopyFrom(_Storage.Type);
                    Mode.CopyFrom(_Storage.Mode);
                    Name.CopyFrom(_Storage.Name);
                    SerialNumber.CopyFrom(_Storage.SerialNumber);
                    LsmNetNum.CopyFrom(_Storage.LsmNetNum);
                    NumUser.CopyFrom(_Storage.NumUser);
                    NumUserXFile.CopyFrom(_Storage.NumUserXFile);
                    RoutageMachineNum.CopyFrom(_Storage.RoutageMachineNum);
                    NumMachineSDTI.CopyFrom(_Storage.NumMachineSDTI);
                    State.CopyFrom(_Storage.State);
                    DateLastUpdate.CopyFrom(_Storage.DateLastUpdate);
                    TypeMachine.CopyFrom(_Storage.TypeMachine);
                    SpeedSDTI.CopyFrom(_Storage.SpeedSDTI);
                    TypeSDTI.CopyFrom(_Storage.TypeSDTI);
                    SDTIVersion.CopyFrom(_Storage.SDTIVersion);
                    CurrentServerSDTI.CopyFrom(_Storage.CurrentServerSDTI);
                    ConnectionSDTIState.CopyFrom(_Storage.ConnectionSDTIState);
                    ConnectionSDTIError.CopyFrom(_Storage.ConnectionSDTIError);
                    EditByNetwork.CopyFrom(_Storage.EditByNetwork);
                    PhysicalSDTIState.CopyFrom(_Storage.PhysicalSDTIState);
                    AccessOnlyViaSDTI.CopyFrom(_Storage.AccessOnlyViaSDTI);
                    LastOpDBNum.CopyFrom(_Storage.LastOpDBNum);
                    SdtiGateway.CopyFrom(_Storage.SdtiGateway);
                    UncPath.CopyFrom(_Storage.UncPath);
                    DirectoryID.CopyFrom(_Storage.DirectoryID);
                    IpAddress.CopyFrom(_Storage.IpAddress);
                    UncUser.CopyFrom(_Storage.UncUser);
                    UncPassword.CopyFrom(_Storage.UncPassword);
                    IpAddress2.CopyFrom(_Storage.IpAddress2);
                    Port.CopyFrom(_Storage.Port);
                    Port2.CopyFrom(_Storage.Port2);
                    User.CopyFrom(_Storage.User);
                    Pass.CopyFrom(_Storage.Pass);
                    CreationDate.CopyFrom(_Storage.CreationDate);
                    Accessible.CopyFrom(_Storage.Accessible);
                    NetworkID.CopyFrom(_Storage.NetworkID);
                    AutoScan.CopyFrom(_Storage.AutoScan);
                    Default.CopyFrom(_Storage.Default);
                    CdmProfileID.CopyFrom(_Storage.CdmProfileID);
                    WrappingFormat.CopyFrom(_Storage.WrappingFormat);
                    SdtiNetworkId.CopyFrom(_Storage.SdtiNetworkId);
                    AudioType.CopyFrom(_Storage.AudioType);
                    VolumeSerialNumber.CopyFrom(_Storage.VolumeSerialNumber);
                    PNPDeviceID.CopyFrom(_Storage.PNPDeviceID);
                    DetectedByIpdDrive.CopyFrom(_Storage.DetectedByIpdDrive);
                    XMLUnitID.CopyFrom(_Storage.XMLUnitID);
                    StorageSystem.CopyFrom(_Storage.StorageSystem);
                    ScanInProgress.CopyFrom(_Storage.ScanInProgress);
                    FullScanDone.CopyFrom(_Storage.FullScanDone);
                    AuthenticationMethod.CopyFrom(_Storage.AuthenticationMethod);
                    GroupVarID.CopyFrom(_Storage.GroupVarID);
                    ManagingMode.CopyFrom(_Storage.ManagingMode);
                    E2aSlaveServerSN.CopyFrom(_Storage.E2aSlaveServerSN);
                    E2aSlaveRec1.CopyFrom(_Storage.E2aSlaveRec1);
                    E2aSlaveRec2.CopyFrom(_Storage.E2aSlaveRec2);
                    PLExportType.CopyFrom(_Storage.PLExportType);
                    HasAlreadyBeenOnline.CopyFrom(_Storage.HasAlreadyBeenOnline);
                    SanNearlinePostfix.CopyFrom(_Storage.SanNearlinePostfix);
                    MtpcIPAddress.CopyFrom(_Storage.MtpcIPAddress);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #region IEquatable<ILogicStorage> Members

        /// <summary>
        /// Two storages are equal when they carry the same ID. When both IDs are 0 the IDs cannot
        /// tell them apart, so the test falls back to object identity.
        /// </summary>
        public bool Equals(ILogicStorage other)
        {
            // Stays false for a null argument and for any exception, so errors in the comparison
            // read as not equal.
            bool result = false;

            try
            {
                // A null other skips the comparison and the method returns false.
                if (other != null)
                {
                    // Both IDs must be 0 to take this branch. If only one ID is 0, the else branch
                    // compares the two values and returns false, since 0 differs from any other
                    // ID.
                    if (other.ID.Value == 0
                        && ID.Value == 0)
                    {
                        // Storage derives only from object and interfaces, so base.Equals is
                        // object.Equals, which here means the same instance. Two distinct Storage
                        // objects that both have ID 0 are therefore unequal even when every other
                        // value matches.
                        result = base.Equals(other);
                    }
                    else
                    {
                        // Worked cases: IDs 5 and 5 give true even when the other values differ;
                        // IDs 5 and 7 give false; IDs 0 and 7 also arrive here and give false.
                        result = other.ID.Value == ID.Value;
                    }
                }
            } // end of try
            catch (Exception ex)
            {
                // An exception here, such as a null ID wrapper on other, is logged, and the method
                // returns false.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            } // end of catch

            return result;
        }
 
        #endregion IEquatable<ILogicStorage> Members

        /// <summary>
        /// Gives the storage's name as its display text when a name is set. This is the one method
        /// in the class without a try block, so an exception while reading Name reaches the caller.
        /// </summary>
        public override string ToString()
        {
            // Both checks are needed: the wrapper itself may be null, for example after a failed
            // constructor, and a present wrapper may report IsNull. The null test runs first so
            // that IsNull is never read through a null reference.
            if(Name != null && !Name.IsNull)
            {
                return Name.Value;
            }
            else
            {
                // object.ToString returns the full type name, so a storage without a name shows
                // its class name instead of an empty string.
                return base.ToString();
            }
        }
    }
}
