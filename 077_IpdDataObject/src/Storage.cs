/*
 * Maps a row of the Storage table onto typed field wrappers and provides the writes and lookups
 * built around that row. Three SaveIntoDBEx overloads fill the fields from different machine-info
 * sources and try an update first. When the update fails, they look the row up by serial number
 * and type, then either adopt the found ID or fill defaults and insert. The second overload then
 * writes a pair of XTNotifyClip links, and the third registers six service source items and six
 * player items. The load and query methods each open their own CIpRemoteDb connection, run a
 * parameterized query and destroy the connection in finally. A static StorageCache holds ID, name,
 * serial number and NumUser per storage, filled lazily from the database.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Collections.Generic;
using TorvoLinReturnCode.General;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using TorvoLinReturnCode.SynchroDB;
using CLog = global::Log.CLog;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using CIpRemoteDb;
using System.Net;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Element of Storage Manager
    /// =========================
    ///
    /// Type : Enum
    /// Mode : Enum
    /// Name :
    /// SerialNumber :
    /// LsmNetNum :
    /// NumUser :
    /// NumMachineSDTI :
    /// State : Enum
    /// DateLastUpdate :
    /// TypeMachine : Enum
    /// SpeedSDTI :
    /// TypeSDTI :
    /// SDTIVersion :
    /// CurrentServerSDTI :
    /// ConnectionSDTIState :
    /// ConnectionSDTIError :
    /// EditByNetwork :
    /// PhysicalSDTIState :
    /// AccessOnlyViaSDTI :
    /// LastOpDBNum :
    /// </summary>
    [Serializable]
    [TableDBName("Storage")]
    public class Storage : DataObjectBase, IComparable<Storage>
    {
        /// <summary>The Type and TypeMachine columns of a recorder row, as the timeline screen reads them.</summary>
        public enum STORAGE_TYPE : byte { RECORDER = (byte)RenlaNix.CIPRemoteConstants.StorageType.RECORDER }
        /// <summary>
        /// Holds the LSM value of the shared TypeMachine constants as a byte-backed enum of its
        /// own.
        /// </summary>
        public enum TYPE_MACHINE : byte { LSM = (byte)RenlaNix.CIPRemoteConstants.TypeMachine.LSM }

        #region static members

        /// <summary>
        /// Column binding tables are static, so every Storage instance shares one set through the
        /// overriding accessors below instead of keeping its own.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Starts empty and gets a value only through the TableName setter.
        /// </summary>
        static string s_TableName = "";

        /// <summary>
        /// One cache for the whole process, read by GetNumUserFromSerialNum and trimmed by
        /// RemoveXTFromCache.
        /// </summary>
        static StorageCache s_StorageCache = new StorageCache();

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion

        #region properties
        /// <summary>
        /// ID is copied from an existing row when an update misses it. UpdateStorageState and
        /// GetStorageClusterIPAddress both key on it.
        /// </summary>
        [FieldDBName(true, "ID",                        true,  false, true,  false, true)]      public DataPrimitif<int> ID { get { return m_ID; } }
        [FieldDBName(true, "Guid",                      false, true,  false, false, false)]     public DataPrimitif<Guid> Guid { get { return m_Guid; } }
        /// <summary>
        /// Every SaveIntoDBEx overload writes only when this is StorageType.STORAGE. CompareTo and
        /// the nearline query branch on NEARLINE.
        /// </summary>
        [FieldDBName(true, "Type",                      false, false, false, true,  true)]      public DataEnum<StorageType, byte> Type { get { return m_Type; } }
        [FieldDBName(true, "Mode",                      false, false, true,  false, false)]     public DataEnum<Mode, byte> Mode { get { return m_Mode; } }
        [FieldDBName(true, "Name",                      false, true,  false, false, false)]     public DataPrimitif<string> Name { get { return m_Name; } }
        /// <summary>
        /// Together with Type, this is the pair used to find an existing row after a failed update.
        /// </summary>
        [FieldDBName(true, "SerialNumber",              false, true,  false, true,  true)]      public DataPrimitif<int> SerialNumber { get { return m_SerialNumber; } }
        [FieldDBName(true, "LsmNetNum",                 false, true,  false, false, false)]     public DataPrimitif<short> LsmNetNum { get { return m_LsmNetNum; } }
        [FieldDBName(true, "NumUser",                   false, true,  false, false, false)]     public DataPrimitif<byte> NumUser { get { return m_NumUser; } }
        [FieldDBName(true, "NumUserXFile",              false, true,  false, false, false)]     public DataPrimitif<byte> NumUserXFile { get { return m_NumUserXFile; } }
        [FieldDBName(true, "RoutageMachineNum",         false, true,  false, false, false)]     public DataPrimitif<uint> RoutageMachineNum { get { return m_RoutageMachineNum; } }
        [FieldDBName(true, "NumMachineSDTI",            false, true,  false, false, false)]     public DataPrimitif<byte> NumMachineSDTI { get { return m_NumMachineSDTI; } }
        [FieldDBName(true, "State",                     false, true,  false, false, false)]     public DataEnum<StorageState, byte> State { get { return m_State; } }
        [FieldDBName(true, "DateLastUpdate",            false, true,  false, false, false)]     public DataPrimitif<System.DateTime> DateLastUpdate { get { return m_DateLastUpdate; } }
        [FieldDBName(true, "TypeMachine",               false, true,  false, false, false)]     public DataEnum<TypeMachine, byte> TypeMachine { get { return m_TypeMachine; } }
        [FieldDBName(true, "SpeedSDTI",                 false, true,  false, false, false)]     public DataPrimitif<short> SpeedSDTI { get { return m_SpeedSDTI; } }
        [FieldDBName(true, "TypeSDTI",                  false, true,  false, false, false)]     public DataPrimitif<byte> TypeSDTI { get { return m_TypeSDTI; } } 
        [FieldDBName(true, "SDTIVersion",               false, true,  false, false, false)]     public DataPrimitif<string> SDTIVersion { get { return m_SDTIVersion; } }
        [FieldDBName(true, "CurrentServerSDTI",         false, true,  false, false, false)]     public DataPrimitif<byte> CurrentServerSDTI { get { return m_CurrentServerSDTI; } }
        [FieldDBName(true, "ConnectionSDTIState",       false, true,  false, false, false)]     public DataPrimitif<byte> ConnectionSDTIState { get { return m_ConnectionSDTIState; } }
        [FieldDBName(true, "ConnectionSDTIError",       false, true,  false, false, false)]     public DataPrimitif<byte> ConnectionSDTIError { get { return m_ConnectionSDTIError; } }
        [FieldDBName(true, "EditByNetwork",             false, true,  false, false, false)]     public DataPrimitif<byte> EditByNetwork { get { return m_EditByNetwork; } }
        [FieldDBName(true, "PhysicalSDTIState",         false, true,  false, false, false)]     public DataPrimitif<byte> PhysicalSDTIState { get { return m_PhysicalSDTIState; } }
        [FieldDBName(true, "AccessOnlyViaSDTI",         false, true,  false, false, false)]     public DataPrimitif<byte> AccessOnlyViaSDTI { get { return m_AccessOnlyViaSDTI; } }
        [FieldDBName(true, "LastOpDBNum",               false, true,  false, false, false)]     public DataPrimitif<int> LastOpDBNum { get { return m_LastOpDBNum; } }
        [FieldDBName(true, "SdtiGateway",               false, true,  false, false, false)]     public DataPrimitif<int> SdtiGateway { get { return m_SdtiGateway; } }
        [FieldDBName(true, "UncPath",                   false, true , false, false, false)]     public DataPrimitif<string> UncPath { get { return m_UncPath; } }
        [FieldDBName(true, "DirectoryID",               false, true,  false, false, false)]     public DataPrimitif<int> DirectoryID { get { return m_DirectoryID; } }
        [FieldDBName(true, "UncUser",                   false, true,  false, false, false)]     public DataPrimitif<string> UncUser { get { return m_UncUser; } }
        [FieldDBName(true, "UncPassword",               false, true,  false, false, false)]     public DataPrimitif<string> UncPassword { get { return m_UncPassword; } }
        /// <summary>
        /// The second SaveIntoDBEx leaves this NULL rather than blank when the notification has no
        /// usable address; IpAddress2 follows the same rule.
        /// </summary>
        [FieldDBName(true, "IpAddress",                 false, true,  false, false, false)]     public DataPrimitif<string> IpAddress { get { return m_IpAddress; } }
        [FieldDBName(true, "IpAddress2",                false, true,  false, false, false)]     public DataPrimitif<string> IpAddress2 { get { return m_IpAddress2; } }
        [FieldDBName(true, "Port",                      false, true,  false, false, false)]     public DataPrimitif<int> Port { get { return m_Port; } }
        [FieldDBName(true, "Port2",                     false, true,  false, false, false)]     public DataPrimitif<int> Port2 { get { return m_Port2; } }
        [FieldDBName(true, "User",                      false, true,  false, false, false)]     public DataPrimitif<string> User { get { return m_User; } }
        [FieldDBName(true, "Pass",                      false, true,  false, false, false)]     public DataPrimitif<string> Pass { get { return m_Pass; } }
        [FieldDBName(true, "CreationDate",              false, true,  false, false, false)]     public DataPrimitif<System.DateTime> CreationDate { get { return m_CreationDate; } }
        [FieldDBName(true, "Accessible",                false, true,  false, false, false)]     public DataPrimitif<bool> Accessible { get { return m_Accessible; } }
        [FieldDBName(true, "NetworkID",                 false, true,  false, false, false)]     public DataPrimitif<uint> NetworkID { get { return m_NetworkID; } }
        [FieldDBName(true, "Autoscan",                  false, true,  false, false, false)]     public DataPrimitif<bool> Autoscan { get { return m_AutoScan; } }
        [FieldDBName(true, "Default",                   false, true,  false, false, false)]     public DataPrimitif<bool> Default { get { return m_Default; } }
        [FieldDBName(true, "CdmProfileID",              false, true,  false, false, false)]     public DataPrimitif<int> CdmProfileID { get { return m_CdmProfileID; } }
        [FieldDBName(true, "WrappingFormat",            false, true,  false, false, false)]     public DataEnum<XFileWrappingFormat, byte> WrappingFormat { get { return m_WrappingFormat; } } 
        [FieldDBName(true, "SdtiNetworkId",             false, true,  false, false, false)]     public DataPrimitif<short> SdtiNetworkId{ get { return m_SdtiNetworkId; } }
        [FieldDBName(true, "AudioType",                 false, true,  false, false, false)]     public DataPrimitif<byte> AudioType { get { return m_AudioType; } }
        [FieldDBName(true, "VolumeSerialNumber",        false, true,  false, false, false)]     public DataPrimitif<string> VolumeSerialNumber { get { return m_VolumeSerialNumber; } }
        [FieldDBName(true, "PNPDeviceID",               false, true,  false, false, false)]     public DataPrimitif<string> PNPDeviceID { get { return m_PNPDeviceID; } }
        [FieldDBName(true, "DetectedByIpdDrive",        false, true,  false, false, false)]     public DataPrimitif<bool> DetectedByIpdDrive { get { return m_DetectedByIpdDrive; } }
        [FieldDBName(true, "XMLUnitID",                 false, true,  false, false, true)]      public DataPrimitif<int> XMLUnitID { get { return m_XMLUnitID; } }
        [FieldDBName(true, "StorageSystem",             false, true,  false, false, true)]      public DataEnum<StorageSystem, byte> StorageSystem { get { return m_StorageSystem; } }
        [FieldDBName(true, "ScanInProgress",            false, true,  false, false, true)]      public DataPrimitif<bool> ScanInProgress { get { return m_ScanInProgress; } }
        [FieldDBName(true, "FullScanDone",              false, true,  false, false, true)]      public DataPrimitif<bool> FullScanDone { get { return m_FullScanDone; } }
        [FieldDBName(true, "AuthenticationMethod",      false, true,  false, false, false)]     public DataPrimitif<byte> AuthenticationMethod { get { return m_AuthenticationMethod; } }
        [FieldDBName(true, "GroupVarID",                false, true,  false, false, true)]      public DataPrimitif<int> GroupVarID { get { return m_GroupVarID; } }
        [FieldDBName(true, "ManagingMode",              false, true,  false, false, true)]      public DataEnum<NearlineManagingMode, byte> ManagingMode { get { return m_ManagingMode; } }
        [FieldDBName(true, "E2aSlaveServerSN",          false, true,  false, false, true)]      public DataPrimitif<int> E2aSlaveServerSN { get { return m_E2aSlaveServerSN; } } 
        [FieldDBName(true, "E2aSlaveRec1",              false, true,  false, false, true)]      public DataPrimitif<bool> E2aSlaveRec1 { get { return m_E2aSlaveRec1; } } 
        [FieldDBName(true, "E2aSlaveRec2",              false, true,  false, false, true)]      public DataPrimitif<bool> E2aSlaveRec2 { get { return m_E2aSlaveRec2; } } 
        [FieldDBName(true, "PLExportType",              false, true,  false, false, false)]     public DataEnum<PlExportType, byte> PLExportType { get { return m_PLExportType; } }
        [FieldDBName(true, "HasAlreadyBeenOnline",      false, true,  false, false, false)]     public DataPrimitif<bool> HasAlreadyBeenOnline { get { return m_HasAlreadyBeenOnline; } }
        [FieldDBName(true, "SanNearlinePostfix",        false, true,  false, false, false)]     public DataPrimitif<string> SanNearlinePostfix { get { return m_SanNearlinePostfix; } }
        [FieldDBName(true, "DefaultFileTarget",         false, true,  false, false, false)]     public DataPrimitif<string> DefaultFileTarget { get { return m_DefaultFileTarget; } }

        /// <summary>
        /// Carries no column name, unlike the properties above, and is filled only by
        /// GetCydaRiaStorageFromRessourceManagement.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)] public List<SourceItem> SourceItemList { get { return m_SourceItemList; } set { m_SourceItemList = value; } }

        #endregion

        #region members
        /// <summary>
        /// Each column lives in a wrapper created here, and the properties above return these
        /// objects, so callers change values through .Value or SetToNull on them.
        /// </summary>
        protected DataPrimitif<int>                                 m_ID = new DataPrimitif<int>();
        protected DataPrimitif<Guid>                                m_Guid = new DataPrimitif<Guid>();
        protected DataEnum<StorageType, byte>                       m_Type = new DataEnum<StorageType, byte>();
        protected DataEnum<Mode, byte>                              m_Mode = new DataEnum<Mode, byte>();
        protected DataPrimitif<string>                              m_Name = new DataPrimitif<string>();
        protected DataPrimitif<int>                                 m_SerialNumber = new DataPrimitif<int>();
        protected DataPrimitif<short>                               m_LsmNetNum = new DataPrimitif<short>();
        protected DataPrimitif<byte>                                m_NumUser = new DataPrimitif<byte>();
        protected DataPrimitif<byte>                                m_NumUserXFile = new DataPrimitif<byte>();
        protected DataPrimitif<uint>                                m_RoutageMachineNum = new DataPrimitif<uint>();
        protected DataPrimitif<byte>                                m_NumMachineSDTI = new DataPrimitif<byte>();
        protected DataEnum<StorageState, byte>                      m_State = new DataEnum<StorageState, byte>();
        protected DataPrimitif<System.DateTime>                     m_DateLastUpdate = new DataPrimitif<System.DateTime>();
        protected DataEnum<TypeMachine, byte>                       m_TypeMachine = new DataEnum<TypeMachine, byte>();
        protected DataPrimitif<short>                               m_SpeedSDTI = new DataPrimitif<short>();
        protected DataPrimitif<byte>                                m_TypeSDTI = new DataPrimitif<byte>();
        protected DataPrimitif<string>                              m_SDTIVersion = new DataPrimitif<string>();
        protected DataPrimitif<byte>                                m_CurrentServerSDTI = new DataPrimitif<byte>();
        protected DataPrimitif<byte>                                m_ConnectionSDTIState = new DataPrimitif<byte>();
        protected DataPrimitif<byte>                                m_ConnectionSDTIError = new DataPrimitif<byte>();
        protected DataPrimitif<byte>                                m_EditByNetwork = new DataPrimitif<byte>();
        protected DataPrimitif<byte>                                m_PhysicalSDTIState = new DataPrimitif<byte>();
        protected DataPrimitif<byte>                                m_AccessOnlyViaSDTI = new DataPrimitif<byte>();
        protected DataPrimitif<int>                                 m_LastOpDBNum = new DataPrimitif<int>();
        protected DataPrimitif<int>                                 m_SdtiGateway = new DataPrimitif<int>();
        protected DataPrimitif<string>                              m_UncPath = new DataPrimitif<string>();
        protected DataPrimitif<int>                                 m_DirectoryID = new DataPrimitif<int>();
        protected DataPrimitif<string>                              m_IpAddress = new DataPrimitif<string>();
        protected DataPrimitif<string>                              m_UncUser = new DataPrimitif<string>();
        protected DataPrimitif<string>                              m_UncPassword = new DataPrimitif<string>();
        protected DataPrimitif<string>                              m_IpAddress2 = new DataPrimitif<string>();
        protected DataPrimitif<int>                                 m_Port = new DataPrimitif<int>();
        protected DataPrimitif<int>                                 m_Port2 = new DataPrimitif<int>();
        protected DataPrimitif<string>                              m_User = new DataPrimitif<string>();
        protected DataPrimitif<string>                              m_Pass = new DataPrimitif<string>();
        protected DataPrimitif<System.DateTime>                     m_CreationDate = new DataPrimitif<System.DateTime>();
        protected DataPrimitif<bool>                                m_Accessible = new DataPrimitif<bool>();
        protected DataPrimitif<uint>                                m_NetworkID = new DataPrimitif<uint>();
        protected DataPrimitif<bool>                                m_AutoScan = new DataPrimitif<bool>();
        protected DataPrimitif<bool>                                m_Default = new DataPrimitif<bool>(); 
        protected DataPrimitif<int>                                 m_CdmProfileID = new DataPrimitif<int>();
        protected DataEnum<XFileWrappingFormat, byte>               m_WrappingFormat = new DataEnum<XFileWrappingFormat, byte>(); 
        protected DataPrimitif<short>                               m_SdtiNetworkId = new DataPrimitif< short >();
        protected DataPrimitif<byte>                                m_AudioType = new DataPrimitif< byte >();
        protected DataPrimitif<string>                              m_VolumeSerialNumber = new DataPrimitif<string>();
        protected DataPrimitif<string>                              m_PNPDeviceID = new DataPrimitif<string>();
        protected DataPrimitif<bool>                                m_DetectedByIpdDrive = new DataPrimitif<bool>();
        protected DataPrimitif<int>                                 m_XMLUnitID = new DataPrimitif<int>();
        protected DataEnum<StorageSystem, byte>                     m_StorageSystem = new DataEnum<StorageSystem, byte>();
        protected DataPrimitif<bool>                                m_ScanInProgress = new DataPrimitif<bool>();
        protected DataPrimitif<bool>                                m_FullScanDone = new DataPrimitif<bool>();
        protected DataPrimitif<byte>                                m_AuthenticationMethod = new DataPrimitif<byte>();
        /// <summary>
        /// Null until a caller or GetCydaRiaStorageFromRessourceManagement assigns a list.
        /// </summary>
        private List<SourceItem>                                    m_SourceItemList;
        private int                                                 m_OldID = Int32.MinValue;
        protected DataPrimitif<int>                                 m_GroupVarID = new DataPrimitif<int>();
        protected DataEnum<NearlineManagingMode, byte>              m_ManagingMode = new DataEnum<NearlineManagingMode, byte>();
        protected DataPrimitif<int>                                 m_E2aSlaveServerSN = new DataPrimitif<int>();
        protected DataPrimitif<bool>                                m_E2aSlaveRec1 = new DataPrimitif<bool>();
        protected DataPrimitif<bool>                                m_E2aSlaveRec2 = new DataPrimitif<bool>();
        protected DataEnum<PlExportType, byte>                      m_PLExportType = new DataEnum<PlExportType, byte>();
        protected DataPrimitif<bool>                                m_HasAlreadyBeenOnline = new DataPrimitif<bool>();
        protected DataPrimitif<string>                              m_SanNearlinePostfix = new DataPrimitif<string>();
        protected DataPrimitif<string>                              m_DefaultFileTarget = new DataPrimitif<string>();
        #endregion

        #region public methods
        /// <summary>
        /// Constructor method.
        /// </summary>
        public Storage()
            : base("Storage", 0, 0)
        { }          
        #endregion

        #region Implementation of abstract methods
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion


        /// <summary>
        /// Saves a storage row from an InfoNet status block, taking the serial number from the
        /// caller rather than from InfoNet. The SDTI connection, error and version fields are
        /// computed only on the insert path. Returns false on a failed insert or any exception. An
        /// object whose Type is not STORAGE returns true without touching the database.
        /// </summary>
        public bool SaveIntoDBEx(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, InfoNet _infoNet, int _serialNumLsm)
        {
            var ret = true;
            try
            {
                if (this.m_Type.Value == StorageType.STORAGE)
                {
                    if (ret)
                    {
                        // Serial, date, machine type STORAGE and Accessible are set before the
                        // update, so both the update and the insert paths carry them.
                        this.m_SerialNumber.Value = _serialNumLsm;
                        this.m_DateLastUpdate.Value = System.DateTime.Now;

                        this.m_TypeMachine.Value = RenlaNix.CIPRemoteConstants.TypeMachine.STORAGE;
                        this.m_Accessible.Value = true;

                        // A successful update ends the work. A failed one falls back to a lookup
                        // by serial number plus type.
                        if (!this.UpdateInDB(_IpRemoteDb, false))
                        {
                            var rdbitem = new Storage();
                            rdbitem.SerialNumber.Value = this.m_SerialNumber.Value;
                            rdbitem.Type.Value = this.m_Type.Value;
                            // A match means the update missed an existing row, so its ID is
                            // adopted and the update is retried. The retry's result does not
                            // change ret.
                            if (rdbitem.ExistInDB(_IpRemoteDb, false))
                            {
                                this.m_ID.Value = rdbitem.ID.Value;
                                this.UpdateInDB(_IpRemoteDb, false);
                                CLog.Log.AddCritical(m_LogType, "Storage would have been inserted twice");
                            }
                            else
                            {
                                CLog.Log.AddCritical(m_LogType, "Storage not exist in DB");
                                // New rows start disconnected, with an empty name and zeroed SDTI
                                // counters.
                                this.m_State.Value = StorageState.DISCONNECTED;
                                this.m_Name.Value = "";
                                this.m_NumUserXFile.Value = 0;
                                this.m_SpeedSDTI.Value = 0;
                                this.m_TypeSDTI.Value = 0;
                                this.m_EditByNetwork.Value = 0;

                                this.m_CurrentServerSDTI.Value = _infoNet.ServerMode;
                                // Maps ConnectionState to the stored code: 0x01 gives 0x00, any
                                // other value below 0x0F (0x00 included) gives 0x02, 0x0F gives
                                // 0x05 and anything above gives 0x06. For example, 0x0A stores
                                // 0x02 and 0x10 stores 0x06.
                                if (_infoNet.ConnectionState == 0x01)
                                {
                                    this.m_ConnectionSDTIState.Value = 0x00;
                                }
                                else if (_infoNet.ConnectionState < 0x0F)
                                {
                                    this.m_ConnectionSDTIState.Value = 0x02;
                                }
                                else if (_infoNet.ConnectionState == 0x0F)
                                {
                                    this.m_ConnectionSDTIState.Value = 0x05;
                                }
                                else
                                {
                                    this.m_ConnectionSDTIState.Value = 0x06;
                                }

                                // SDTI Connect error
                                if (_infoNet.SDTIConnectFatalErrorOnBadNumUser != 0x00)
                                {
                                    // The flags are checked in order, so when both the bad-user
                                    // and bad-serial flags are set, only 0x01 is stored.
                                    this.m_ConnectionSDTIError.Value = 0x01;
                                }
                                else if (_infoNet.SDTIConnectFatalErrorOnBadSerialNumber != 0x00)
                                {
                                    this.m_ConnectionSDTIError.Value = 0x02;
                                }
                                else if (_infoNet.SDTIConnectFatalErrorOnBadVersion != 0x00)
                                {
                                    this.m_ConnectionSDTIError.Value = 0x03;
                                }
                                else
                                {
                                    this.m_ConnectionSDTIError.Value = 0x00;
                                }

                                this.m_NumMachineSDTI.Value = _infoNet.NumMachineSDTI;
                                this.m_PhysicalSDTIState.Value = _infoNet.NetworkState;
                                // The version is built only from exactly three bytes. Each byte
                                // becomes two uppercase hex digits followed by a space, so bytes
                                // 1, 10 and 255 give "01 .0A .FF ". Any other length stores "???".
                                if (_infoNet.aVersionSDTI.Length == 3)
                                {
                                    this.m_SDTIVersion.Value = string.Format("{0:X2} ", (byte)_infoNet.aVersionSDTI.GetValue(0)) + "." +
                                        string.Format("{0:X2} ", (byte)_infoNet.aVersionSDTI.GetValue(1)) + "." +
                                        string.Format("{0:X2} ", (byte)_infoNet.aVersionSDTI.GetValue(2));
                                }
                                else
                                {
                                    this.m_SDTIVersion.Value = "???";
                                }
                                this.m_AccessOnlyViaSDTI.Value = 0;
                                this.m_RoutageMachineNum.Value = 0;
                                // All three overloads give a new row LastOpDBNum -1.
                                this.m_LastOpDBNum.Value = -1;
                                // On this path, only the insert's result decides ret.
                                if (!this.InsertInDB(_IpRemoteDb, false))
                                {
                                    ret = false;
                                }

                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a null argument dereferenced above, is logged
                // and turns the result into false.
                CLog.Log.AddException(m_LogType, ex);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Saves a storage row from a NetInfoMachine notification, then links it both ways to the
        /// clip-notified machine given by serial number. _error is set to each stage's code before
        /// that stage runs and is never set back to OK, so after success it holds the link-stage
        /// code. Callers should read the bool result first. A Type other than STORAGE returns true
        /// with _error left OK.
        /// </summary>
        public bool SaveIntoDBEx(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, NetInfoMachine _infoNetLsmNotifyClip, int _serialNumLsmNotifiedClip, out TorvoLinCode _error)
        {
            var ret = true;
            _error = TorvoLinReturnCode.General.Default.OK;
            try
            {
                if (this.m_Type.Value == StorageType.STORAGE)
                {
                    if (ret)
                    {
                        _error = LSM_MANAGEMENT.MANAGEMENT_ERROR_ADD_NET_LSM_INFOS;
                        // NumMulticam serves as this row's serial number and as the notify side of
                        // the clip links written below.
                        this.m_SerialNumber.Value = _infoNetLsmNotifyClip.NumMulticam.Value;

                        // A zero NumUser in the notification keeps the object's current value
                        // instead of overwriting it; NumSDTI is handled the same way further down.
                        if (_infoNetLsmNotifyClip.NumUser.Value != 0)
                        {
                            this.m_NumUser.Value = _infoNetLsmNotifyClip.NumUser.Value;
                        }
                        this.m_TypeMachine.Value = _infoNetLsmNotifyClip.TypeMachine.Value;
                        this.m_Name.Value = _infoNetLsmNotifyClip.Name.Value;
                        this.m_NumUserXFile.Value = _infoNetLsmNotifyClip.NumUserXFile.Value;
                        this.m_DateLastUpdate.Value = System.DateTime.Now;

                        this.m_TypeSDTI.Value = (byte)_infoNetLsmNotifyClip.TypeSDTI.Value;
                        this.m_EditByNetwork.Value = _infoNetLsmNotifyClip.EditClipByNetwork.Value;
                        // Stores 1 only when NumSDTI is exactly 1, else 0, so NumSDTI 2 stores 0.
                        this.m_CurrentServerSDTI.Value = (_infoNetLsmNotifyClip.NumSDTI.Value == 1) ? (byte)1 : (byte)0;
                        this.m_ConnectionSDTIState.Value = _infoNetLsmNotifyClip.EtatMachine.Value;
                        this.m_ConnectionSDTIError.Value = 0;
                        if (_infoNetLsmNotifyClip.NumSDTI.Value != 0)
                        {
                            this.m_NumMachineSDTI.Value = _infoNetLsmNotifyClip.NumSDTI.Value;
                        }
                        this.m_Accessible.Value = true;

                        if (_infoNetLsmNotifyClip.IpAddress != null &&
                            !_infoNetLsmNotifyClip.IpAddress.IsNull &&
                            _infoNetLsmNotifyClip.IpAddress.Value.Trim() != "" &&
                            _infoNetLsmNotifyClip.IpAddress.Value.Trim() != "0.0.0.0")
                        {
                            m_IpAddress.Value = _infoNetLsmNotifyClip.IpAddress.Value;
                        }
                        else
                        {
                            m_IpAddress.SetToNull();
                        }

                        // Same rule as the first address, applied independently, so one address
                        // can be NULL while the other is kept.
                        if (_infoNetLsmNotifyClip.IpAddress2 != null &&
                            !_infoNetLsmNotifyClip.IpAddress2.IsNull &&
                            _infoNetLsmNotifyClip.IpAddress2.Value.Trim() != "" &&
                            _infoNetLsmNotifyClip.IpAddress2.Value.Trim() != "0.0.0.0")
                        {
                            m_IpAddress2.Value = _infoNetLsmNotifyClip.IpAddress2.Value;
                        }
                        else
                        {
                            m_IpAddress2.SetToNull();
                        }

                        this.m_Port.Value = _infoNetLsmNotifyClip.Port.Value;
                        this.m_Port2.Value = _infoNetLsmNotifyClip.Port2.Value;
                        this.m_User.Value = _infoNetLsmNotifyClip.User.Value;
                        this.m_Pass.Value = _infoNetLsmNotifyClip.Pass.Value;
                        this.m_AuthenticationMethod = new DataPrimitif<byte>(1); // 1 = Authentication with user/pass fields
                        
                        if (!this.UpdateInDB(_IpRemoteDb, false))
                        {
                            var rdbitem = new Storage();
                            rdbitem.SerialNumber.Value = this.m_SerialNumber.Value;
                            rdbitem.Type.Value = this.m_Type.Value;
                            if (rdbitem.ExistInDB(_IpRemoteDb, false))
                            {
                                this.m_ID.Value = rdbitem.ID.Value;
                                this.UpdateInDB(_IpRemoteDb, false);
                                CLog.Log.AddCritical(m_LogType, "Storage would have been inserted twice");
                            }
                            else
                            {
                                CLog.Log.AddCritical(m_LogType, "Storage not exist in DB");

                                // The insert-only defaults differ from the InfoNet overload:
                                // physical state 1, access-only-via-SDTI 1 and an empty version
                                // string.
                                this.m_SpeedSDTI.Value = 0;
                                this.m_PhysicalSDTIState.Value = 1;
                                this.m_SDTIVersion.Value = "";
                                this.m_AccessOnlyViaSDTI.Value = 1;
                                this.m_RoutageMachineNum.Value = 0;
                                this.m_LastOpDBNum.Value = -1;
                                this.m_State.Value = StorageState.DISCONNECTED;
                                if (!this.InsertInDB(_IpRemoteDb, false))
                                {
                                    ret = false;
                                }
                            }
                        }
                    }

                    // Runs only after the storage row was saved, so a failed insert writes no
                    // links.
                    if (ret)
                    {
                        _error = LSM_MANAGEMENT.MANAGEMENT_ERROR_ADD_NET_LSM_NOTIF_CLIP_LINK;

                        // Two XTNotifyClip rows are written, one per direction. The first has
                        // notified = the given serial and notify = NumMulticam; the second swaps
                        // them.
                        var xtNotifyClip = new XTNotifyClip();
                        xtNotifyClip.XTNotifiedClipSN.Value = _serialNumLsmNotifiedClip;
                        xtNotifyClip.XTNotifyClipSN.Value = (int)_infoNetLsmNotifyClip.NumMulticam.Value;

                        // A failed first link skips the reversed one, and _error still names the
                        // link stage.
                        if (!xtNotifyClip.SaveIntoDB(_IpRemoteDb, false))
                        {
                            ret = false;
                        }

                        if (ret)
                        {
                            _error = LSM_MANAGEMENT.MANAGEMENT_ERROR_ADD_NET_LSM_NOTIF_CLIP_LINK;

                            // Reset(true) runs between the saves, so the same object is reused for
                            // the reversed pair.
                            xtNotifyClip.Reset(true);
                            xtNotifyClip.XTNotifiedClipSN.Value = (int)_infoNetLsmNotifyClip.NumMulticam.Value;
                            xtNotifyClip.XTNotifyClipSN.Value = _serialNumLsmNotifiedClip;

                            if (!xtNotifyClip.SaveIntoDB(_IpRemoteDb, false))
                            {
                                ret = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Saves a storage row from an AV4 configuration, then registers six service source items
        /// and six player items for the machine. Name comes from the SDTI host name, and NumUser
        /// comes from the SDTI net number unless that is zero. Any failed step sets ret to false,
        /// which also stops the source and player loop.
        /// </summary>
        public bool SaveIntoDBEx(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Config_AV4 _config)
        {
            var ret = true;
            try
            {
                if (this.m_Type.Value == StorageType.STORAGE)
                {
                    if (ret)
                    {
                        this.m_SerialNumber.Value = (int)_config.Hardware.Value.SerialNumber.Value;
                        this.m_SerialNumber.Value = (int)_config.Hardware.Value.SerialNumber.Value;
                        this.m_Name.Value = _config.SDTI.Value.HostName.Value;
                        if (_config.SDTI.Value.NetNumber.Value != 0)
                        {
                            this.m_NumUser.Value = _config.SDTI.Value.NetNumber.Value;
                        }
                        this.m_DateLastUpdate.Value = System.DateTime.Now;
                        this.m_TypeMachine.Value = _config.SDTI.Value.MachineType.Value;
                        this.m_SpeedSDTI.Value = (short)_config.SDTI.Value.Speed.Value;
                        this.m_TypeSDTI.Value = _config.SDTI.Value.Type.Value;

                        // AudioType is refreshed only when the configuration carries an audio
                        // output block.
                        if (_config.AudioOutput.Value != null)
                        {
                            m_AudioType.Value = _config.AudioOutput.Value.AudioType.Value;
                        }

                        if (!this.UpdateInDB(_IpRemoteDb, false))
                        {
                            var rdbitem = new Storage();
                            rdbitem.SerialNumber.Value = this.m_SerialNumber.Value;
                            rdbitem.Type.Value = this.m_Type.Value;
                            if (rdbitem.ExistInDB(_IpRemoteDb, false))
                            {
                                this.m_ID.Value = rdbitem.ID.Value;
                                this.UpdateInDB(_IpRemoteDb, false);
                                CLog.Log.AddCritical(m_LogType, "Storage would have been inserted twice");
                            }
                            else
                            {
                                // Insert-only defaults zero every SDTI field and start the row
                                // disconnected.
                                CLog.Log.AddCritical(m_LogType, "Storage not exist in DB");
                                this.m_EditByNetwork.Value = 0;
                                this.m_CurrentServerSDTI.Value = 0;
                                this.m_ConnectionSDTIState.Value = 0;
                                this.m_ConnectionSDTIError.Value = 0;
                                this.m_NumMachineSDTI.Value = 0;
                                this.m_PhysicalSDTIState.Value = 0;
                                this.m_SDTIVersion.Value = "";
                                this.m_AccessOnlyViaSDTI.Value = 0;
                                this.m_RoutageMachineNum.Value = 0;
                                this.m_LastOpDBNum.Value = -1;
                                this.m_NumUserXFile.Value = 0;
                                this.m_State.Value = StorageState.DISCONNECTED;
                                if (!this.InsertInDB(_IpRemoteDb, false))
                                {
                                    ret = false;
                                }
                            }
                        }
                    }

                    // Runs only when the storage row was saved. One SourceItem and one PlayerItem
                    // object are reused on every pass.
                    if (ret)
                    {
                        SourceItem sourceitem = new SourceItem();
                        PlayerItem randizPlayer = new PlayerItem();
                        int idRecorder = 0;
                        // Indexes 0 to 5 register services, passing i as the index. Indexes 6 to
                        // 11 become players 1 to 6. The same idRecorder variable is passed by ref
                        // to every SourceItem call, so a value one call writes is what the next
                        // call receives. The loop stops once ret is false.
                        for (short i = 0; i < 12 && ret != false; i++)
                        {
                            if (i < 6)
                            {
                                sourceitem.Type.Value = SourceItemType.SERVICE;
                                if (!sourceitem.SaveIntoDBEx(_IpRemoteDb, _config, i, ref idRecorder))
                                {
                                    ret = false;
                                }
                            }
                            else
                            {
                                // Reset(true) clears what the previous player pass left in the
                                // shared object.
                                randizPlayer.Reset(true);
                                randizPlayer.LsmSerialNum.Value = Convert.ToInt32(_config.Hardware.Value.SerialNumber.Value);
                                // i % 6 + 1 maps i = 6..11 to player numbers 1..6, so i = 8 gives
                                // player 3.
                                randizPlayer.Num.Value = (byte)((i % 6) + 1);
                                // A player is online when its number does not exceed NbPlay. With
                                // NbPlay 4, players 1 to 4 are online and players 5 and 6 are
                                // offline. Online players are also flagged as having been online.
                                randizPlayer.Online.Value = (Convert.ToByte(randizPlayer.Num) <= _config.NbPlay) ? OnlineStatus.ONLINE : OnlineStatus.OFFLINE;
								if (randizPlayer.Online.Value == OnlineStatus.ONLINE)
								{
									randizPlayer.HasAlreadyBeenOnline.Value = true;
								}
                                // The name joins the net number padded to two digits, the trimmed
                                // host name, and "_PGM" plus the number's text. Net number 3 and
                                // host "HOST " give "03_HOST_PGM" followed by the player number.
                                randizPlayer.Name.Value = string.Format("{0:D2}", _config.SDTI.Value.NetNumber.Value)
                                                          + "_" + _config.SDTI.Value.HostName.Value.Trim() + "_PGM" + randizPlayer.Num.ToString();

                                CLog.Log.AddLog(m_LogType, "Player " + randizPlayer.Num.Value + " save into DB with online status to " + randizPlayer.Online.Value);

                                // Live-train fields are set only when the config has recorders and
                                // the player is online. Player N gets camera letter 'A' + N - 1
                                // while N is at most NbRec, otherwise "A". With NbRec 2, player 2
                                // gets "B" and player 4 gets "A".
                                if (_config.NbRec > 0)
                                {
                                    if (i >= 6)
                                    {
                                        if (randizPlayer.Online.Value == OnlineStatus.ONLINE)
                                        {
                                            randizPlayer.PlayerLiveTrainLsmSN.Value = (int)_config.Hardware.Value.SerialNumber.Value;
                                            if (Convert.ToByte(randizPlayer.Num) <= _config.NbRec)
                                            {
                                                byte PlaybackCameraNum = Convert.ToByte(Convert.ToByte('A') + Convert.ToByte(randizPlayer.Num) - 1);
                                                randizPlayer.PlayerLiveTrainCamera.Value = Convert.ToString(Convert.ToChar(PlaybackCameraNum));
                                            }
                                            else
                                            {
                                                randizPlayer.PlayerLiveTrainCamera.Value = "A";
                                            }
                                        }
                                    }
                                }


                                // Uses the same update-then-lookup pattern as the storage row,
                                // keyed on LSM serial plus player number. A new player item first
                                // needs a Player row whose ID it refers to.
                                if (!randizPlayer.UpdateInDB(_IpRemoteDb, false))
                                {
                                    var rdbitem = new PlayerItem();
                                    rdbitem.LsmSerialNum.Value = randizPlayer.LsmSerialNum.Value;
                                    rdbitem.Num.Value = randizPlayer.Num.Value;
                                    if (rdbitem.ExistInDB(_IpRemoteDb, false))
                                    {
                                        randizPlayer.UpdateInDB(_IpRemoteDb, false);
                                        CLog.Log.AddCritical(m_LogType, "Playeritem would have been inserted twice");
                                    }
                                    else
                                    {
                                        // The new Player row takes the item's name and leaves
                                        // every list and fill-key reference NULL.
                                        var rdbplayer = new Player();
                                        rdbplayer.Name.Value = randizPlayer.Name.Value;
                                        rdbplayer.MSListID.SetToNull();
                                        rdbplayer.MSListPos.SetToNull();
                                        rdbplayer.MSListType.SetToNull();
                                        rdbplayer.FillKeyID.SetToNull();
                                        rdbplayer.FillKeyPos.SetToNull();
                                        rdbplayer.FillKeyType.SetToNull();

                                        if (!rdbplayer.InsertInDB(_IpRemoteDb, false))
                                        {
                                            ret = false;
                                        }
                                        else
                                        {
                                            // PlayerID is set from the freshly inserted Player
                                            // before the PlayerItem insert, which ties the two
                                            // rows together. The item is registered in recorder
                                            // mode with no role.
                                            randizPlayer.PlayerID.Value = rdbplayer.ID.Value;
                                            randizPlayer.Mode.Value = RenlaNix.CIPRemoteConstants.Mode.RECORDER;
                                            randizPlayer.Role.Value = Role.NONE;

                                            if (!randizPlayer.InsertInDB(_IpRemoteDb, false))
                                            {
                                                ret = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Orders non-nearline storages by NumUser and places each of them before any nearline
        /// storage; two nearline storages compare by Name. NumUser is compared as text padded to
        /// two digits, so 5 becomes "05" and sorts before "12". Any exception, such as a null
        /// other, is logged and the method returns 0.
        /// </summary>
        public virtual int CompareTo(Storage other)
        {
            int ret = 0;
            try
            {
                if (m_Type.Value != StorageType.NEARLINE && other.m_Type.Value != StorageType.NEARLINE)
                {
                    string tmpThis = "";
                    string tmpOther = "";
                    tmpThis = ((m_NumUser.Value < 10) ? "0" : "") + m_NumUser.Value.ToString();
                    tmpOther = ((other.m_NumUser.Value < 10) ? "0" : "") + other.m_NumUser.Value.ToString();
                    ret = tmpThis.CompareTo(tmpOther);
                }
                else
                {
                    if (m_Type.Value != StorageType.NEARLINE && other.m_Type.Value == StorageType.NEARLINE)
                    {
                        return -1;
                    }
                    else if (m_Type.Value == StorageType.NEARLINE && other.m_Type.Value != StorageType.NEARLINE)
                    {
                        return 1;
                    }
                    else if (m_Type.Value == StorageType.NEARLINE && other.m_Type.Value == StorageType.NEARLINE)
                    {
                        string tmpThis = m_Name.Value;
                        string tmpOther = other.m_Name.Value;
                        ret = tmpThis.CompareTo(tmpOther);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// Loads this object from the storage that owns the given directory, joining Storage to
        /// Directory on StorageID. Only the first row is read. Returns false when no row matches,
        /// the query is not OK, or an exception occurs.
        /// </summary>
        public bool LoadFromDirectoryID(int _DirectoryID)
        {
            bool ret = false;
            string serrdbqueryStr = string.Empty;
            CIpRemoteDb.CIpRemoteDb rdb = null;
            SqlDataReader rdbreader = null;

            try
            {
                rdb = new CIpRemoteDb.CIpRemoteDb("LoadFromDirectoryID", m_LogType);
                serrdbqueryStr = "SELECT  Storage.* FROM Storage, Directory WHERE Storage.ID = Directory.StorageID AND Directory.ID = @1;";
                // The directory ID is bound to @1 from the parameter array, not spliced into the
                // SQL text.
                if (rdb.Select(ref rdbreader, serrdbqueryStr, new object[] { _DirectoryID }) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (rdbreader.Read())
                    {
                        this.SetFieldValue(rdbreader, false);
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The cleanup has its own try, so a failure while closing the reader or destroying
                // the connection is logged instead of escaping. The reader is closed before the
                // connection is destroyed.
                try
                {
                    if (rdbreader != null)
                    {
                        rdbreader.Close();
                        rdbreader = null;
                    }
                    if (rdb != null)
                    {
                        rdb.Destroy();
                        rdb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Works like LoadFromDirectoryID but joins through MediaItem.StorageID, loading the
        /// storage that holds the given media item.
        /// </summary>
        public bool LoadFromMediaItemID(int _MediaItemID)
        {
            bool ret = false;
            string serrdbqueryStr = string.Empty;
            CIpRemoteDb.CIpRemoteDb rdb = null;
            SqlDataReader rdbreader = null;

            try
            {
                rdb = new CIpRemoteDb.CIpRemoteDb("LoadFromDirectoryID", m_LogType);
                serrdbqueryStr = "SELECT  Storage.* FROM Storage, MediaItem WHERE Storage.ID = MediaItem.StorageID AND MediaItem.ID = @1;";
                if (rdb.Select(ref rdbreader, serrdbqueryStr, new object[] { _MediaItemID }) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (rdbreader.Read())
                    {
                        this.SetFieldValue(rdbreader, false);
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (rdbreader != null)
                    {
                        rdbreader.Close();
                        rdbreader = null;
                    }
                    if (rdb != null)
                    {
                        rdb.Destroy();
                        rdb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Matches SerialNumber alone, with no Type filter and no ordering. When several rows share
        /// the serial, the row loaded is whichever the database returns first.
        /// </summary>
        public bool LoadFromXTSerial(int _XTSerialNum)
        {
            bool ret = false;
            string serrdbqueryStr = string.Empty;
            CIpRemoteDb.CIpRemoteDb rdb = null;
            SqlDataReader rdbreader = null;

            try
            {
                rdb = new CIpRemoteDb.CIpRemoteDb("LoadFromDirectoryID", m_LogType);
                serrdbqueryStr = "SELECT  Storage.* FROM Storage WHERE Storage.SerialNumber = @1;";
                if (rdb.Select(ref rdbreader, serrdbqueryStr, new object[] { _XTSerialNum }) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (rdbreader.Read())
                    {
                        this.SetFieldValue(rdbreader, false);
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (rdbreader != null)
                    {
                        rdbreader.Close();
                        rdbreader = null;
                    }
                    if (rdb != null)
                    {
                        rdb.Destroy();
                        rdb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads the cluster addresses recorded under this object's ID, so ID must be loaded first.
        /// Values that do not parse as an IP address are skipped. No rows or a non-OK query give an
        /// empty list. An exception, including a NULL address column read by GetString, gives null.
        /// </summary>
        public List<IPAddress> GetStorageClusterIPAddress()
        {
            List<IPAddress> ipAddressList = null;
            IPAddress ipAddress;
            string tmpAddr;
            string serrdbqueryStr = string.Empty;
            CIpRemoteDb.CIpRemoteDb rdb = null;
            SqlDataReader rdbreader = null;

            try
            {
                ipAddressList = new List<IPAddress>();

                rdb = new CIpRemoteDb.CIpRemoteDb("GetStorageClusterIPAddress", m_LogType);
                serrdbqueryStr = "SELECT IPAddress FROM StorageCluster WHERE StorageID = @1";

                if (rdb.Select(ref rdbreader, serrdbqueryStr, new object[] { m_ID.Value }) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (rdbreader.Read())
                    {
                        tmpAddr = rdbreader.GetString(0);
                        if (IPAddress.TryParse(tmpAddr, out ipAddress))
                        {
                            ipAddressList.Add(ipAddress);
                        }
                    }
                    // The reader is closed here on the normal path. Nulling the reference keeps
                    // the finally block from closing it a second time.
                    rdbreader.Close();
                    rdbreader = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                ipAddressList = null;
            }
            finally
            {
                try
                {
                    if (rdbreader != null)
                    {
                        rdbreader.Close();
                        rdbreader = null;
                    }
                    if (rdb != null)
                    {
                        rdb.Destroy();
                        rdb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return ipAddressList;
        }

        /// <summary>
        /// Writes only the State column for this object's ID, and returns false without querying
        /// when ID is null or not positive. Returns true only when the update is OK and at least
        /// one row was touched, so a missing row gives false. The in-memory State field is left as
        /// it was.
        /// </summary>
        public bool UpdateStorageState(StorageState _StorageState)
        {
            bool ret = false;
            string serrdbqueryStr = string.Empty;
            CIpRemoteDb.CIpRemoteDb rdb = null;
            int notused = 0;

            try
            {
                rdb = new CIpRemoteDb.CIpRemoteDb("UpdateStorageState", m_LogType);
                if (!ID.IsNull && ID.Value > 0)
                {
                    serrdbqueryStr = "UPDATE Storage SET [State]=@1 WHERE ID=@2";
                    if (rdb.Update(out notused, serrdbqueryStr, new object[] { _StorageState, ID.Value }) == TorvoLinReturnCode.General.Default.OK && notused > 0)
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (rdb != null)
                    {
                        rdb.Destroy();
                        rdb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Answers from the shared cache, which loads the row on a miss. Returns 0 when no
        /// STORAGE-type row has that serial, which looks the same as a stored NumUser of 0.
        /// </summary>
        public static byte GetNumUserFromSerialNum(int _SerialNumber)
        {
            byte ret = 0;
            try
            {
                StorageCacheItem itemCache = null;
                if (s_StorageCache.GetElemFromSerialNumber(_SerialNumber, out itemCache))
                {
                    ret = itemCache.NumUser;
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return ret;
        }

        /// <summary>
        /// Drops the cached entry for the serial so the next lookup reads the database again. An
        /// uncached serial is ignored.
        /// </summary>
        public static void RemoveXTFromCache(int _SerialNumber)
        {
            try
            {
                s_StorageCache.RemoveStorage(_SerialNumber);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Gets the SAN nearline postfix string from storage id.
        /// </summary>
        /// <param name="_storageID">The storage ID.</param>
        /// <returns></returns>
        public static string GetSanNearlinePostfix(int _storageID)
        {
            string result = string.Empty;
            object postfixValue = null;
            CIpRemoteDb.CIpRemoteDb rdb = null;
            try
            {
                rdb = new CIpRemoteDb.CIpRemoteDb("GetSanNearlinePostfix", m_LogType);
                if (rdb.Scalar(ref postfixValue, "Select SanNearlinePostfix FROM Storage WHERE ID=@1", new object[] { _storageID }) == TorvoLinReturnCode.General.Default.OK)
                {
                    // A NULL value, a non-string value or a non-OK query leaves the empty string,
                    // so these cases look the same as a blank postfix.
                    if (postfixValue != null && postfixValue != System.DBNull.Value && postfixValue is string)
                    {
                        result = (string)postfixValue;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (rdb != null)
                    {
                        rdb.Destroy();
                        rdb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the cydaria storage linked to the machine.
        /// </summary>
        /// <param name="_MachineID">The machine ID.</param>
        /// <returns></returns>
        public static List<Storage> GetCydaRiaStorageFromRessourceManagement(int _MachineID)
        {
            List<Storage> listStorage = null;
            List<SourceItem> listSourceItem = null;
            SourceItem sourceItem = null;
            Storage ss = null;
            string sqlQuery = string.Empty;

            try
            {
                // request to look for storages assigned to ressource management by a machine.
                sqlQuery = "SELECT DISTINCT Storage.* " +
                           "FROM Storage, RessourceManagement " +
                           "WHERE RessourceManagement.SynchroManaging = @1 AND Storage.[Type] = @2 AND Storage.ID = RessourceManagement.RessourceID " +
                                 "AND RessourceManagement.RessourceType = @3 ";
                ss = new Storage();
                listStorage = new List<Storage>();
                // Selects DISTINCT nearline storages whose RessourceManagement row names this
                // machine in SynchroManaging with RessourceType STORAGE. A non-OK result returns
                // null.
                TorvoLinCode cc = ss.SelectFromDB<Storage>(sqlQuery, new object[]
                    {_MachineID, StorageType.NEARLINE, RessourceType.STORAGE}, false, out listStorage);
                if (cc != TorvoLinReturnCode.General.Default.OK)
                {
                    listStorage = null;
                }
                else
                {
                    // Each storage then gets its CYDARIA_STORAGE source items. When that query is
                    // not OK, the storage keeps its previous SourceItemList. An exception mid-loop
                    // returns the list with only the earlier storages filled.
                    foreach (Storage storage in listStorage)
                    {
                        sourceItem = new SourceItem();
                        listSourceItem = new List<SourceItem>();
                        // request to look for source item linked to the storage.
                        sqlQuery = "SELECT * " +
                                   "FROM SourceItem " +
                                   "WHERE [Type] = @1 AND StorageID = @2";
                        cc = sourceItem.SelectFromDB<SourceItem>(sqlQuery, new object[]
                            {SourceItemType.CYDARIA_STORAGE, storage.ID.Value}, false, out listSourceItem);
                        if (cc == TorvoLinReturnCode.General.Default.OK)
                        {
                            storage.SourceItemList = listSourceItem;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return listStorage;
        }

        /// <summary>
        /// Gets an storage id from an LSM serial number.
        /// </summary>
        /// <param name="_LsmSerialNum">The LSM serial number.</param>
        /// <returns></returns>
        public static int GetIDByLsmSerialNum(int _LsmSerialNum)
        {
            object idValue = null;
            int ret = Int32.MinValue;
            CIpRemoteDb.CIpRemoteDb rdb = null;
            try
            {
                // A serial of zero or below returns 0 without querying. A NULL result, a non-OK
                // query or an exception leaves Int32.MinValue, so callers must treat both 0 and
                // Int32.MinValue as not found.
                if (_LsmSerialNum > 0)
                {
                    rdb = new CIpRemoteDb.CIpRemoteDb("GetIDByLsmSerialNum", m_LogType);
                    if (rdb.Scalar(ref idValue, "SELECT ID FROM Storage WHERE SerialNumber = @1", new object[] { _LsmSerialNum }) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (idValue != System.DBNull.Value)
                        {
                            // The scalar is converted through its string form, so an integer ID 42
                            // becomes "42" and then 42.
                            ret = Convert.ToInt32(idValue.ToString());
                        }
                    }
                }
                else
                {
                    ret = 0;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (rdb != null)
                    {
                        rdb.Destroy();
                        rdb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Add and Clear hide the List&lt;T&gt; members with locked versions, so the lock applies
        /// only when calls go through a StorageCache reference, not a List&lt;StorageCacheItem&gt;
        /// one. Lookups scan linearly under lock (this) and fill misses from the database.
        /// </summary>
        public class StorageCache : List<StorageCacheItem>
        {
            public StorageCache()
            {
            }

            public void Add(StorageCacheItem _Item)
            {
                try
                {
                    // Locks the list itself, the same monitor that lookups and removal use.
                    lock (this)
                    {
                        base.Add(_Item);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            /// <summary>
            /// Returns the first cached item with the serial. On a miss, it queries the database,
            /// adds the item found and returns true. False means neither the cache nor a
            /// STORAGE-type row matched.
            /// </summary>
            public bool GetElemFromSerialNumber(int _SerialNumber, out StorageCacheItem _StorageCacheItem)
            {
                bool ret = false;
                _StorageCacheItem = null;
                try
                {
                    lock (this)
                    {
                        for (int i = 0; i < this.Count; i++)
                        {
                            if (this[i].SerialNumber == _SerialNumber)
                            {
                                _StorageCacheItem = this[i];
                                ret = true;
                                break;
                            }
                        }
                    }
                    // Runs after the lock is released, so the database read does not block other
                    // cache users. The Add below takes the lock again.
                    if (!ret)
                    {
                        _StorageCacheItem = LoadStorageCacheItem(_SerialNumber, -1);
                        if (_StorageCacheItem != null)
                        {
                            this.Add(_StorageCacheItem);
                            ret = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return ret;
            }

            /// <summary>
            /// Works like GetElemFromSerialNumber but matches on ID, and its database fallback has
            /// no Type filter.
            /// </summary>
            public bool GetElemFromStorageID(int _StorageID, out StorageCacheItem _StorageCacheItem)
            {
                bool ret = false;
                _StorageCacheItem = null;
                try
                {
                    lock (this)
                    {
                        for (int i = 0; i < this.Count; i++)
                        {
                            if (this[i].ID == _StorageID)
                            {
                                _StorageCacheItem = this[i];
                                ret = true;
                                break;
                            }
                        }
                    }
                    if (!ret)
                    {
                        _StorageCacheItem = LoadStorageCacheItem(-1, _StorageID);
                        if (_StorageCacheItem != null)
                        {
                            this.Add(_StorageCacheItem);
                            ret = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return ret;
            }

            /// <summary>
            /// Uses exactly one key: a serial other than -1 selects by SerialNumber and STORAGE
            /// type, otherwise the ID is used. The two callers pass -1 for the key they do not use.
            /// Returns null when no row is read or an exception occurs.
            /// </summary>
            private StorageCacheItem LoadStorageCacheItem(int _SerialNumber, int _StorageID)
            {
                StorageCacheItem itemCache = null;
                CIpRemoteDb.CIpRemoteDb rdb = null;
                SqlDataReader rdbreader = null;
                string rdbSelectStr = "";
                object[] rdbParams = null;
                try
                {
                    rdb = new CIpRemoteDb.CIpRemoteDb("LoadMediaItemCacheItem", m_LogType);
                    rdbSelectStr = "SELECT ID, Name, SerialNumber, NumUser FROM Storage WHERE ";
                    if (_SerialNumber != -1)
                    {
                        rdbSelectStr += " SerialNumber=@1 AND Type=@2";
                        rdbParams = new object[] { _SerialNumber, (byte)StorageType.STORAGE };
                    }
                    else
                    {
                        rdbSelectStr += " ID = @1";
                        rdbParams = new object[] { _StorageID };
                    }
                    if (rdb.Select(ref rdbreader, rdbSelectStr, rdbParams) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (rdbreader.Read())
                        {
                            itemCache = new StorageCacheItem();
                            itemCache.ID = rdbreader.GetInt32(0);
                            // A NULL Name keeps the item's default empty string. The other three
                            // columns are read without a NULL check.
                            if (!rdbreader.IsDBNull(1))
                            {
                                itemCache.Name = rdbreader.GetString(1);
                            }
                            itemCache.SerialNumber = rdbreader.GetInt32(2);
                            itemCache.NumUser = rdbreader.GetByte(3);
                        }
                        rdbreader.Close();
                        rdbreader = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    try
                    {
                        if (rdbreader != null)
                        {
                            rdbreader.Close();
                            rdbreader = null;
                        }
                        if (rdb != null)
                        {
                            rdb.Destroy();
                            rdb = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
                return itemCache;
            }

            /// <summary>
            /// Removes only the first item with the serial, and returns false when none is cached.
            /// </summary>
            public bool RemoveStorage(int _SerialNumber)
            {
                bool ret = false;
                try
                {
                    lock (this)
                    {
                        for (int i = 0; i < this.Count; i++)
                        {
                            if (this[i].SerialNumber == _SerialNumber)
                            {
                                this.RemoveAt(i);
                                ret = true;
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return ret;
            }

            /// <summary>
            /// Empties the cache under the same lock, so every later lookup reloads from the
            /// database.
            /// </summary>
            public void Clear()
            {
                try
                {
                    lock (this)
                    {
                        base.Clear();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// A snapshot of four Storage columns. ID and SerialNumber default to -1 and Name to empty
        /// until LoadStorageCacheItem sets them.
        /// </summary>
        public class StorageCacheItem
        {
            private int m_ID = -1;
            public int ID { get { return m_ID; } set { m_ID = value; } }

            private int m_SerialNumber = -1;
            public int SerialNumber { get { return m_SerialNumber; } set { m_SerialNumber = value; } }

            private string m_Name = "";
            public string Name { get { return m_Name; } set { m_Name = value; } }

            private byte m_NumUser;
            public byte NumUser { get { return m_NumUser; } set { m_NumUser = value; } }
        }
    }
}
