using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Storage")]
    [Serializable()]
    [DataContractAttribute( IsReference = true )]
    public partial class Storage : EntityObject
    {
        /// <summary>
        /// Create a new Storage object.
        /// </summary>
        /// <param name="iD">Initial value of the ID property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="mode">Initial value of the Mode property.</param>
        /// <param name="networkID">Initial value of the NetworkID property.</param>
        /// <param name="storageSystem">Initial value of the StorageSystem property.</param>
        /// <param name="scanInProgress">Initial value of the ScanInProgress property.</param>
        /// <param name="fullScanDone">Initial value of the FullScanDone property.</param>
        /// <param name="authenticationMethod">Initial value of the AuthenticationMethod property.</param>
        /// <param name="guid">Initial value of the Guid property.</param>
        /// <param name="managingMode">Initial value of the ManagingMode property.</param>
        public static Storage CreateStorage(int id, byte type, byte mode, int networkID, byte storageSystem, bool scanInProgress, bool fullScanDone, byte authenticationMethod, global::System.Guid guid, byte managingMode)
        {
            Storage storage = new Storage();
            storage.ID = id;
            storage.Type = type;
            storage.Mode = mode;
            storage.NetworkID = networkID;
            storage.StorageSystem = storageSystem;
            storage.ScanInProgress = scanInProgress;
            storage.FullScanDone = fullScanDone;
            storage.AuthenticationMethod = authenticationMethod;
            storage.Guid = guid;
            storage.ManagingMode = managingMode;
            return storage;
        }

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private byte _Type;
        partial void OnTypeChanging(byte value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                OnModeChanging(value);
                ReportPropertyChanging("Mode");
                _Mode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Mode");
                OnModeChanged();
            }
        }
        private byte _Mode;
        partial void OnModeChanging(byte value);
        partial void OnModeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                OnSerialNumberChanging(value);
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SerialNumber");
                OnSerialNumberChanged();
            }
        }
        private global::System.Nullable<int> _SerialNumber;
        partial void OnSerialNumberChanging(global::System.Nullable<int> value);
        partial void OnSerialNumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<short> LsmNetNum
        {
            get
            {
                return _LsmNetNum;
            }
            set
            {
                OnLsmNetNumChanging(value);
                ReportPropertyChanging("LsmNetNum");
                _LsmNetNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LsmNetNum");
                OnLsmNetNumChanged();
            }
        }
        private global::System.Nullable<short> _LsmNetNum;
        partial void OnLsmNetNumChanging(global::System.Nullable<short> value);
        partial void OnLsmNetNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> NumUser
        {
            get
            {
                return _NumUser;
            }
            set
            {
                OnNumUserChanging(value);
                ReportPropertyChanging("NumUser");
                _NumUser = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumUser");
                OnNumUserChanged();
            }
        }
        private global::System.Nullable<byte> _NumUser;
        partial void OnNumUserChanging(global::System.Nullable<byte> value);
        partial void OnNumUserChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> NumUserXFile
        {
            get
            {
                return _NumUserXFile;
            }
            set
            {
                OnNumUserXFileChanging(value);
                ReportPropertyChanging("NumUserXFile");
                _NumUserXFile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumUserXFile");
                OnNumUserXFileChanged();
            }
        }
        private global::System.Nullable<byte> _NumUserXFile;
        partial void OnNumUserXFileChanging(global::System.Nullable<byte> value);
        partial void OnNumUserXFileChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> RoutageMachineNum
        {
            get
            {
                return _RoutageMachineNum;
            }
            set
            {
                OnRoutageMachineNumChanging(value);
                ReportPropertyChanging("RoutageMachineNum");
                _RoutageMachineNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RoutageMachineNum");
                OnRoutageMachineNumChanged();
            }
        }
        private global::System.Nullable<int> _RoutageMachineNum;
        partial void OnRoutageMachineNumChanging(global::System.Nullable<int> value);
        partial void OnRoutageMachineNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> NumMachineSDTI
        {
            get
            {
                return _NumMachineSDTI;
            }
            set
            {
                OnNumMachineSDTIChanging(value);
                ReportPropertyChanging("NumMachineSDTI");
                _NumMachineSDTI = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumMachineSDTI");
                OnNumMachineSDTIChanged();
            }
        }
        private global::System.Nullable<byte> _NumMachineSDTI;
        partial void OnNumMachineSDTIChanging(global::System.Nullable<byte> value);
        partial void OnNumMachineSDTIChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> State
        {
            get
            {
                return _State;
            }
            set
            {
                OnStateChanging(value);
                ReportPropertyChanging("State");
                _State = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("State");
                OnStateChanged();
            }
        }
        private global::System.Nullable<byte> _State;
        partial void OnStateChanging(global::System.Nullable<byte> value);
        partial void OnStateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DateLastUpdate
        {
            get
            {
                return _DateLastUpdate;
            }
            set
            {
                OnDateLastUpdateChanging(value);
                ReportPropertyChanging("DateLastUpdate");
                _DateLastUpdate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateLastUpdate");
                OnDateLastUpdateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _DateLastUpdate;
        partial void OnDateLastUpdateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnDateLastUpdateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> TypeMachine
        {
            get
            {
                return _TypeMachine;
            }
            set
            {
                OnTypeMachineChanging(value);
                ReportPropertyChanging("TypeMachine");
                _TypeMachine = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TypeMachine");
                OnTypeMachineChanged();
            }
        }
        private global::System.Nullable<byte> _TypeMachine;
        partial void OnTypeMachineChanging(global::System.Nullable<byte> value);
        partial void OnTypeMachineChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<short> SpeedSDTI
        {
            get
            {
                return _SpeedSDTI;
            }
            set
            {
                OnSpeedSDTIChanging(value);
                ReportPropertyChanging("SpeedSDTI");
                _SpeedSDTI = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SpeedSDTI");
                OnSpeedSDTIChanged();
            }
        }
        private global::System.Nullable<short> _SpeedSDTI;
        partial void OnSpeedSDTIChanging(global::System.Nullable<short> value);
        partial void OnSpeedSDTIChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> TypeSDTI
        {
            get
            {
                return _TypeSDTI;
            }
            set
            {
                OnTypeSDTIChanging(value);
                ReportPropertyChanging("TypeSDTI");
                _TypeSDTI = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TypeSDTI");
                OnTypeSDTIChanged();
            }
        }
        private global::System.Nullable<byte> _TypeSDTI;
        partial void OnTypeSDTIChanging(global::System.Nullable<byte> value);
        partial void OnTypeSDTIChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SDTIVersion
        {
            get
            {
                return _SDTIVersion;
            }
            set
            {
                OnSDTIVersionChanging(value);
                ReportPropertyChanging("SDTIVersion");
                _SDTIVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SDTIVersion");
                OnSDTIVersionChanged();
            }
        }
        private global::System.String _SDTIVersion;
        partial void OnSDTIVersionChanging(global::System.String value);
        partial void OnSDTIVersionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> CurrentServerSDTI
        {
            get
            {
                return _CurrentServerSDTI;
            }
            set
            {
                OnCurrentServerSDTIChanging(value);
                ReportPropertyChanging("CurrentServerSDTI");
                _CurrentServerSDTI = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CurrentServerSDTI");
                OnCurrentServerSDTIChanged();
            }
        }
        private global::System.Nullable<byte> _CurrentServerSDTI;
        partial void OnCurrentServerSDTIChanging(global::System.Nullable<byte> value);
        partial void OnCurrentServerSDTIChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> ConnectionSDTIState
        {
            get
            {
                return _ConnectionSDTIState;
            }
            set
            {
                OnConnectionSDTIStateChanging(value);
                ReportPropertyChanging("ConnectionSDTIState");
                _ConnectionSDTIState = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConnectionSDTIState");
                OnConnectionSDTIStateChanged();
            }
        }
        private global::System.Nullable<byte> _ConnectionSDTIState;
        partial void OnConnectionSDTIStateChanging(global::System.Nullable<byte> value);
        partial void OnConnectionSDTIStateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> ConnectionSDTIError
        {
            get
            {
                return _ConnectionSDTIError;
            }
            set
            {
                OnConnectionSDTIErrorChanging(value);
                ReportPropertyChanging("ConnectionSDTIError");
                _ConnectionSDTIError = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConnectionSDTIError");
                OnConnectionSDTIErrorChanged();
            }
        }
        private global::System.Nullable<byte> _ConnectionSDTIError;
        partial void OnConnectionSDTIErrorChanging(global::System.Nullable<byte> value);
        partial void OnConnectionSDTIErrorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> EditByNetwork
        {
            get
            {
                return _EditByNetwork;
            }
            set
            {
                OnEditByNetworkChanging(value);
                ReportPropertyChanging("EditByNetwork");
                _EditByNetwork = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EditByNetwork");
                OnEditByNetworkChanged();
            }
        }
        private global::System.Nullable<byte> _EditByNetwork;
        partial void OnEditByNetworkChanging(global::System.Nullable<byte> value);
        partial void OnEditByNetworkChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> PhysicalSDTIState
        {
            get
            {
                return _PhysicalSDTIState;
            }
            set
            {
                OnPhysicalSDTIStateChanging(value);
                ReportPropertyChanging("PhysicalSDTIState");
                _PhysicalSDTIState = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PhysicalSDTIState");
                OnPhysicalSDTIStateChanged();
            }
        }
        private global::System.Nullable<byte> _PhysicalSDTIState;
        partial void OnPhysicalSDTIStateChanging(global::System.Nullable<byte> value);
        partial void OnPhysicalSDTIStateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> AccessOnlyViaSDTI
        {
            get
            {
                return _AccessOnlyViaSDTI;
            }
            set
            {
                OnAccessOnlyViaSDTIChanging(value);
                ReportPropertyChanging("AccessOnlyViaSDTI");
                _AccessOnlyViaSDTI = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AccessOnlyViaSDTI");
                OnAccessOnlyViaSDTIChanged();
            }
        }
        private global::System.Nullable<byte> _AccessOnlyViaSDTI;
        partial void OnAccessOnlyViaSDTIChanging(global::System.Nullable<byte> value);
        partial void OnAccessOnlyViaSDTIChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> LastOpDBNum
        {
            get
            {
                return _LastOpDBNum;
            }
            set
            {
                OnLastOpDBNumChanging(value);
                ReportPropertyChanging("LastOpDBNum");
                _LastOpDBNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastOpDBNum");
                OnLastOpDBNumChanged();
            }
        }
        private global::System.Nullable<int> _LastOpDBNum;
        partial void OnLastOpDBNumChanging(global::System.Nullable<int> value);
        partial void OnLastOpDBNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> SdtiGateway
        {
            get
            {
                return _SdtiGateway;
            }
            set
            {
                OnSdtiGatewayChanging(value);
                ReportPropertyChanging("SdtiGateway");
                _SdtiGateway = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SdtiGateway");
                OnSdtiGatewayChanged();
            }
        }
        private global::System.Nullable<int> _SdtiGateway;
        partial void OnSdtiGatewayChanging(global::System.Nullable<int> value);
        partial void OnSdtiGatewayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String IpAddress
        {
            get
            {
                return _IpAddress;
            }
            set
            {
                OnIpAddressChanging(value);
                ReportPropertyChanging("IpAddress");
                _IpAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IpAddress");
                OnIpAddressChanged();
            }
        }
        private global::System.String _IpAddress;
        partial void OnIpAddressChanging(global::System.String value);
        partial void OnIpAddressChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UncPath
        {
            get
            {
                return _UncPath;
            }
            set
            {
                OnUncPathChanging(value);
                ReportPropertyChanging("UncPath");
                _UncPath = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UncPath");
                OnUncPathChanged();
            }
        }
        private global::System.String _UncPath;
        partial void OnUncPathChanging(global::System.String value);
        partial void OnUncPathChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> DirectoryID
        {
            get
            {
                return _DirectoryID;
            }
            set
            {
                OnDirectoryIDChanging(value);
                ReportPropertyChanging("DirectoryID");
                _DirectoryID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DirectoryID");
                OnDirectoryIDChanged();
            }
        }
        private global::System.Nullable<int> _DirectoryID;
        partial void OnDirectoryIDChanging(global::System.Nullable<int> value);
        partial void OnDirectoryIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UncUser
        {
            get
            {
                return _UncUser;
            }
            set
            {
                OnUncUserChanging(value);
                ReportPropertyChanging("UncUser");
                _UncUser = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UncUser");
                OnUncUserChanged();
            }
        }
        private global::System.String _UncUser;
        partial void OnUncUserChanging(global::System.String value);
        partial void OnUncUserChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UncPassword
        {
            get
            {
                return _UncPassword;
            }
            set
            {
                OnUncPasswordChanging(value);
                ReportPropertyChanging("UncPassword");
                _UncPassword = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UncPassword");
                OnUncPasswordChanged();
            }
        }
        private global::System.String _UncPassword;
        partial void OnUncPasswordChanging(global::System.String value);
        partial void OnUncPasswordChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String IpAddress2
        {
            get
            {
                return _IpAddress2;
            }
            set
            {
                OnIpAddress2Changing(value);
                ReportPropertyChanging("IpAddress2");
                _IpAddress2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IpAddress2");
                OnIpAddress2Changed();
            }
        }
        private global::System.String _IpAddress2;
        partial void OnIpAddress2Changing(global::System.String value);
        partial void OnIpAddress2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> Port
        {
            get
            {
                return _Port;
            }
            set
            {
                OnPortChanging(value);
                ReportPropertyChanging("Port");
                _Port = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Port");
                OnPortChanged();
            }
        }
        private global::System.Nullable<int> _Port;
        partial void OnPortChanging(global::System.Nullable<int> value);
        partial void OnPortChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> Port2
        {
            get
            {
                return _Port2;
            }
            set
            {
                OnPort2Changing(value);
                ReportPropertyChanging("Port2");
                _Port2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Port2");
                OnPort2Changed();
            }
        }
        private global::System.Nullable<int> _Port2;
        partial void OnPort2Changing(global::System.Nullable<int> value);
        partial void OnPort2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String User
        {
            get
            {
                return _User;
            }
            set
            {
                OnUserChanging(value);
                ReportPropertyChanging("User");
                _User = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("User");
                OnUserChanged();
            }
        }
        private global::System.String _User;
        partial void OnUserChanging(global::System.String value);
        partial void OnUserChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Pass
        {
            get
            {
                return _Pass;
            }
            set
            {
                OnPassChanging(value);
                ReportPropertyChanging("Pass");
                _Pass = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Pass");
                OnPassChanged();
            }
        }
        private global::System.String _Pass;
        partial void OnPassChanging(global::System.String value);
        partial void OnPassChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                OnCreationDateChanging(value);
                ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
                OnCreationDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _CreationDate;
        partial void OnCreationDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnCreationDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Accessible
        {
            get
            {
                return _Accessible;
            }
            set
            {
                OnAccessibleChanging(value);
                ReportPropertyChanging("Accessible");
                _Accessible = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Accessible");
                OnAccessibleChanged();
            }
        }
        private global::System.Nullable<bool> _Accessible;
        partial void OnAccessibleChanging(global::System.Nullable<bool> value);
        partial void OnAccessibleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int NetworkID
        {
            get
            {
                return _NetworkID;
            }
            set
            {
                OnNetworkIDChanging(value);
                ReportPropertyChanging("NetworkID");
                _NetworkID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NetworkID");
                OnNetworkIDChanged();
            }
        }
        private int _NetworkID;
        partial void OnNetworkIDChanging(int value);
        partial void OnNetworkIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Autoscan
        {
            get
            {
                return _Autoscan;
            }
            set
            {
                OnAutoscanChanging(value);
                ReportPropertyChanging("Autoscan");
                _Autoscan = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Autoscan");
                OnAutoscanChanged();
            }
        }
        private global::System.Nullable<bool> _Autoscan;
        partial void OnAutoscanChanging(global::System.Nullable<bool> value);
        partial void OnAutoscanChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> Default
        {
            get
            {
                return _Default;
            }
            set
            {
                OnDefaultChanging(value);
                ReportPropertyChanging("Default");
                _Default = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Default");
                OnDefaultChanged();
            }
        }
        private global::System.Nullable<bool> _Default;
        partial void OnDefaultChanging(global::System.Nullable<bool> value);
        partial void OnDefaultChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> CdmProfileID
        {
            get
            {
                return _CdmProfileID;
            }
            set
            {
                OnCdmProfileIDChanging(value);
                ReportPropertyChanging("CdmProfileID");
                _CdmProfileID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CdmProfileID");
                OnCdmProfileIDChanged();
            }
        }
        private global::System.Nullable<int> _CdmProfileID;
        partial void OnCdmProfileIDChanging(global::System.Nullable<int> value);
        partial void OnCdmProfileIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> WrappingFormat
        {
            get
            {
                return _WrappingFormat;
            }
            set
            {
                OnWrappingFormatChanging(value);
                ReportPropertyChanging("WrappingFormat");
                _WrappingFormat = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WrappingFormat");
                OnWrappingFormatChanged();
            }
        }
        private global::System.Nullable<byte> _WrappingFormat;
        partial void OnWrappingFormatChanging(global::System.Nullable<byte> value);
        partial void OnWrappingFormatChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<short> SdtiNetworkId
        {
            get
            {
                return _SdtiNetworkId;
            }
            set
            {
                OnSdtiNetworkIdChanging(value);
                ReportPropertyChanging("SdtiNetworkId");
                _SdtiNetworkId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SdtiNetworkId");
                OnSdtiNetworkIdChanged();
            }
        }
        private global::System.Nullable<short> _SdtiNetworkId;
        partial void OnSdtiNetworkIdChanging(global::System.Nullable<short> value);
        partial void OnSdtiNetworkIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> AudioType
        {
            get
            {
                return _AudioType;
            }
            set
            {
                OnAudioTypeChanging(value);
                ReportPropertyChanging("AudioType");
                _AudioType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioType");
                OnAudioTypeChanged();
            }
        }
        private global::System.Nullable<byte> _AudioType;
        partial void OnAudioTypeChanging(global::System.Nullable<byte> value);
        partial void OnAudioTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VolumeSerialNumber
        {
            get
            {
                return _VolumeSerialNumber;
            }
            set
            {
                OnVolumeSerialNumberChanging(value);
                ReportPropertyChanging("VolumeSerialNumber");
                _VolumeSerialNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VolumeSerialNumber");
                OnVolumeSerialNumberChanged();
            }
        }
        private global::System.String _VolumeSerialNumber;
        partial void OnVolumeSerialNumberChanging(global::System.String value);
        partial void OnVolumeSerialNumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PNPDeviceID
        {
            get
            {
                return _PNPDeviceID;
            }
            set
            {
                OnPNPDeviceIDChanging(value);
                ReportPropertyChanging("PNPDeviceID");
                _PNPDeviceID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PNPDeviceID");
                OnPNPDeviceIDChanged();
            }
        }
        private global::System.String _PNPDeviceID;
        partial void OnPNPDeviceIDChanging(global::System.String value);
        partial void OnPNPDeviceIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> DetectedByIpdDrive
        {
            get
            {
                return _DetectedByIpdDrive;
            }
            set
            {
                OnDetectedByIpdDriveChanging(value);
                ReportPropertyChanging("DetectedByIpdDrive");
                _DetectedByIpdDrive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DetectedByIpdDrive");
                OnDetectedByIpdDriveChanged();
            }
        }
        private global::System.Nullable<bool> _DetectedByIpdDrive;
        partial void OnDetectedByIpdDriveChanging(global::System.Nullable<bool> value);
        partial void OnDetectedByIpdDriveChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> XMLUnitID
        {
            get
            {
                return _XMLUnitID;
            }
            set
            {
                OnXMLUnitIDChanging(value);
                ReportPropertyChanging("XMLUnitID");
                _XMLUnitID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XMLUnitID");
                OnXMLUnitIDChanged();
            }
        }
        private global::System.Nullable<int> _XMLUnitID;
        partial void OnXMLUnitIDChanging(global::System.Nullable<int> value);
        partial void OnXMLUnitIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte StorageSystem
        {
            get
            {
                return _StorageSystem;
            }
            set
            {
                OnStorageSystemChanging(value);
                ReportPropertyChanging("StorageSystem");
                _StorageSystem = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StorageSystem");
                OnStorageSystemChanged();
            }
        }
        private byte _StorageSystem;
        partial void OnStorageSystemChanging(byte value);
        partial void OnStorageSystemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool ScanInProgress
        {
            get
            {
                return _ScanInProgress;
            }
            set
            {
                OnScanInProgressChanging(value);
                ReportPropertyChanging("ScanInProgress");
                _ScanInProgress = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScanInProgress");
                OnScanInProgressChanged();
            }
        }
        private bool _ScanInProgress;
        partial void OnScanInProgressChanging(bool value);
        partial void OnScanInProgressChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool FullScanDone
        {
            get
            {
                return _FullScanDone;
            }
            set
            {
                OnFullScanDoneChanging(value);
                ReportPropertyChanging("FullScanDone");
                _FullScanDone = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FullScanDone");
                OnFullScanDoneChanged();
            }
        }
        private bool _FullScanDone;
        partial void OnFullScanDoneChanging(bool value);
        partial void OnFullScanDoneChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte AuthenticationMethod
        {
            get
            {
                return _AuthenticationMethod;
            }
            set
            {
                OnAuthenticationMethodChanging(value);
                ReportPropertyChanging("AuthenticationMethod");
                _AuthenticationMethod = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AuthenticationMethod");
                OnAuthenticationMethodChanged();
            }
        }
        private byte _AuthenticationMethod;
        partial void OnAuthenticationMethodChanging(byte value);
        partial void OnAuthenticationMethodChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> GroupVarID
        {
            get
            {
                return _GroupVarID;
            }
            set
            {
                OnGroupVarIDChanging(value);
                ReportPropertyChanging("GroupVarID");
                _GroupVarID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GroupVarID");
                OnGroupVarIDChanged();
            }
        }
        private global::System.Nullable<int> _GroupVarID;
        partial void OnGroupVarIDChanging(global::System.Nullable<int> value);
        partial void OnGroupVarIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                OnGuidChanging(value);
                ReportPropertyChanging("Guid");
                _Guid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Guid");
                OnGuidChanged();
            }
        }
        private global::System.Guid _Guid;
        partial void OnGuidChanging(global::System.Guid value);
        partial void OnGuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte ManagingMode
        {
            get
            {
                return _ManagingMode;
            }
            set
            {
                OnManagingModeChanging(value);
                ReportPropertyChanging("ManagingMode");
                _ManagingMode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ManagingMode");
                OnManagingModeChanged();
            }
        }
        private byte _ManagingMode;
        partial void OnManagingModeChanging(byte value);
        partial void OnManagingModeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> E2aSlaveServerSN
        {
            get
            {
                return _E2aSlaveServerSN;
            }
            set
            {
                OnE2aSlaveServerSNChanging(value);
                ReportPropertyChanging("E2aSlaveServerSN");
                _E2aSlaveServerSN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("E2aSlaveServerSN");
                OnE2aSlaveServerSNChanged();
            }
        }
        private global::System.Nullable<int> _E2aSlaveServerSN;
        partial void OnE2aSlaveServerSNChanging(global::System.Nullable<int> value);
        partial void OnE2aSlaveServerSNChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> E2aSlaveRec1
        {
            get
            {
                return _E2aSlaveRec1;
            }
            set
            {
                OnE2aSlaveRec1Changing(value);
                ReportPropertyChanging("E2aSlaveRec1");
                _E2aSlaveRec1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("E2aSlaveRec1");
                OnE2aSlaveRec1Changed();
            }
        }
        private global::System.Nullable<bool> _E2aSlaveRec1;
        partial void OnE2aSlaveRec1Changing(global::System.Nullable<bool> value);
        partial void OnE2aSlaveRec1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> E2aSlaveRec2
        {
            get
            {
                return _E2aSlaveRec2;
            }
            set
            {
                OnE2aSlaveRec2Changing(value);
                ReportPropertyChanging("E2aSlaveRec2");
                _E2aSlaveRec2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("E2aSlaveRec2");
                OnE2aSlaveRec2Changed();
            }
        }
        private global::System.Nullable<bool> _E2aSlaveRec2;
        partial void OnE2aSlaveRec2Changing(global::System.Nullable<bool> value);
        partial void OnE2aSlaveRec2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> PLExportType
        {
            get
            {
                return _PLExportType;
            }
            set
            {
                OnPLExportTypeChanging(value);
                ReportPropertyChanging("PLExportType");
                _PLExportType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PLExportType");
                OnPLExportTypeChanged();
            }
        }
        private global::System.Nullable<byte> _PLExportType;
        partial void OnPLExportTypeChanging(global::System.Nullable<byte> value);
        partial void OnPLExportTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> HasAlreadyBeenOnline
        {
            get
            {
                return _HasAlreadyBeenOnline;
            }
            set
            {
                OnHasAlreadyBeenOnlineChanging(value);
                ReportPropertyChanging("HasAlreadyBeenOnline");
                _HasAlreadyBeenOnline = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasAlreadyBeenOnline");
                OnHasAlreadyBeenOnlineChanged();
            }
        }
        private global::System.Nullable<bool> _HasAlreadyBeenOnline;
        partial void OnHasAlreadyBeenOnlineChanging(global::System.Nullable<bool> value);
        partial void OnHasAlreadyBeenOnlineChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SanNearlinePostfix
        {
            get
            {
                return _SanNearlinePostfix;
            }
            set
            {
                OnSanNearlinePostfixChanging(value);
                ReportPropertyChanging("SanNearlinePostfix");
                _SanNearlinePostfix = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SanNearlinePostfix");
                OnSanNearlinePostfixChanged();
            }
        }
        private global::System.String _SanNearlinePostfix;
        partial void OnSanNearlinePostfixChanging(global::System.String value);
        partial void OnSanNearlinePostfixChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<bool> MaxManagedNLReached
        {
            get
            {
                return _MaxManagedNLReached;
            }
            set
            {
                OnMaxManagedNLReachedChanging(value);
                ReportPropertyChanging("MaxManagedNLReached");
                _MaxManagedNLReached = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaxManagedNLReached");
                OnMaxManagedNLReachedChanged();
            }
        }
        private global::System.Nullable<bool> _MaxManagedNLReached;
        partial void OnMaxManagedNLReachedChanging(global::System.Nullable<bool> value);
        partial void OnMaxManagedNLReachedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MtpcIPAddress
        {
            get
            {
                return _MtpcIPAddress;
            }
            set
            {
                OnMtpcIPAddressChanging(value);
                ReportPropertyChanging("MtpcIPAddress");
                _MtpcIPAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MtpcIPAddress");
                OnMtpcIPAddressChanged();
            }
        }
        private global::System.String _MtpcIPAddress;
        partial void OnMtpcIPAddressChanging(global::System.String value);
        partial void OnMtpcIPAddressChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AVExtension
        {
            get
            {
                return _AVExtension;
            }
            set
            {
                OnAVExtensionChanging(value);
                ReportPropertyChanging("AVExtension");
                _AVExtension = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AVExtension");
                OnAVExtensionChanged();
            }
        }
        private global::System.String _AVExtension;
        partial void OnAVExtensionChanging(global::System.String value);
        partial void OnAVExtensionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> Watchdog
        {
            get
            {
                return _Watchdog;
            }
            set
            {
                OnWatchdogChanging(value);
                ReportPropertyChanging("Watchdog");
                _Watchdog = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Watchdog");
                OnWatchdogChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _Watchdog;
        partial void OnWatchdogChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnWatchdogChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Media_Storage", "MediaItem")]
        public EntityCollection<MediaItem> MediaItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MediaItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_Storage", "MediaItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MediaItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_Storage", "MediaItem", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_NearLineGroupAccess_Storage", "NearLineGroupAccess")]
        public EntityCollection<NearLineGroupAccess> NearLineGroupAccess
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NearLineGroupAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_NearLineGroupAccess_Storage", "NearLineGroupAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NearLineGroupAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_NearLineGroupAccess_Storage", "NearLineGroupAccess", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Storage_XMLUnit", "XMLUnit")]
        public XMLUnit XMLUnit
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<XMLUnit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Storage_XMLUnit", "XMLUnit").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<XMLUnit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Storage_XMLUnit", "XMLUnit").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<XMLUnit> XMLUnitReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<XMLUnit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Storage_XMLUnit", "XMLUnit");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<XMLUnit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Storage_XMLUnit", "XMLUnit", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_StorageCluster_Storage", "StorageCluster")]
        public EntityCollection<StorageCluster> StorageCluster
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StorageCluster>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_StorageCluster_Storage", "StorageCluster");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StorageCluster>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_StorageCluster_Storage", "StorageCluster", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "GroupStorageRessource", "Group")]
        public EntityCollection<Group> Group
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Group>("TORBETOR.IPDirector.DataAccess.DAExpression.GroupStorageRessource", "Group");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Group>("TORBETOR.IPDirector.DataAccess.DAExpression.GroupStorageRessource", "Group", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
