/*
 * Keeps an editable, change-notifying copy of one storage entry for the controller layer, and
 * converts it to and from the logic-layer ILogicStorage object. From clones the given logic
 * object, keeps the clone in SourceStorage and copies each wrapped Value into a property. To
 * writes the properties back into that same kept object, creating one through LogicFactory when
 * none exists, and returns it. SetInternal copies the same set of properties from another
 * controller storage, and since each setter calls OnPropertyChanged only on a real change, bulk
 * copies notify just the fields that differ. Equality and ordering use Name for FTP storages and
 * ID or NumUser otherwise, and the copy, equality and compare methods log exceptions instead of
 * throwing.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Implements ICtrlStorageInternal itself, so SetInternal can take another Storage, and
	/// Equals(object) can turn any ICtrlStorageInternal into an ILogicStorage through its To.
	/// </summary>
	internal class Storage : DataBase<ICtrlStorageInternal, ILogicStorage>, ICtrlStorageInternal
	{
		#region ICtrlCETreeNode

		/// <summary>
		/// Tree-view expand state. SetInternal, From and To never read or write it, so it survives
		/// every refresh of the data fields.
		/// </summary>
		private bool m_Expanded;
		/// <summary>
		/// The backing fields from here down match the properties below one to one. They keep C#
		/// default values until From or SetInternal assigns them, and the shown code changes them
		/// only through the property setters, so notifications fire.
		/// </summary>
		private int m_ID;
		private Guid m_Guid;
		private CIPRemoteConstants.StorageType m_Type;
		private CIPRemoteConstants.Mode m_Mode;
		private string m_Name;
		private uint m_SerialNumber;
		private short m_LsmNetNum;
		private byte m_NumUser;
		private byte m_NumUserXFile;
		private uint m_RoutageMachineNum;
		private byte m_NumMachineSDTI;
		private CIPRemoteConstants.StorageState m_State;
		private DateTime m_DateLastUpdate;
		private CIPRemoteConstants.TypeMachine m_TypeMachine;
		private short m_SpeedSDTI;
		private byte m_TypeSDTI;
		private string m_SDTIVersion;
		private byte m_CurrentServerSDTI;
		private byte m_ConnectionSDTIState;
		private byte m_ConnectionSDTIError;
		private byte m_EditByNetwork;
		private byte m_PhysicalSDTIState;
		private byte m_AccessOnlyViaSDTI;
		private int m_LastOpDBNum;
		private int m_SdtiGateway;
		private string m_UncPath;
		private int m_DirectoryID;
		private string m_IpAddress;
		private string m_UncUser;
		private string m_UncPassword;
		private string m_IpAddress2;
		private int m_Port;
		private int m_Port2;
		private string m_User;
		private string m_Pass;
		private DateTime m_CreationDate;
		private bool m_Accessible;
		private uint m_NetworkID;
		private bool m_AutoScan;
		private bool m_Default;
		private int m_CdmProfileID;
		private CIPRemoteConstants.XFileWrappingFormat m_WrappingFormat;
		private short m_SdtiNetworkId;
		private byte m_AudioType;
		private string m_VolumeSerialNumber;
		private string m_PNPDeviceID;
		private bool m_DetectedByIpdDrive;
		private int m_XMLUnitID;
		private CIPRemoteConstants.StorageSystem m_StorageSystem;
		private bool m_ScanInProgress;
		private bool m_FullScanDone;
		private CIPRemoteConstants.AuthenticationMethod m_AuthenticationMethod;
		private int m_GroupVarID;
		private CIPRemoteConstants.NearlineManagingMode m_ManagingMode;
		private uint m_E2aSlaveServerSN;
		private bool m_E2aSlaveRec1;
		private bool m_E2aSlaveRec2;
		private CIPRemoteConstants.PlExportType m_PLExportType;
		private bool m_HasAlreadyBeenOnline;
		private string m_SanNearlinePostfix;
		private bool m_MaxManagedNLReached;
		private string m_MtpcIPAddress;

		/// <summary>
		/// Each property below follows this pattern: compare with the current value, and only if it
		/// differs store it and call OnPropertyChanged with the property's own name. Assigning the
		/// same value again is silent, so SetInternal or From on unchanged data raises no events.
		/// For non-FTP storages, ID is the key Equals(ILogicStorage) compares.
		/// </summary>
		public int ID
		{
			get { return m_ID; }
			set
			{
				if (m_ID != value)
				{
					m_ID = value;
					OnPropertyChanged("ID");
				}
			}
		}
		/// <summary>
		/// Guid comparison is by value, so reassigning an equal Guid does not notify.
		/// </summary>
		public Guid Guid
		{
			get { return m_Guid; }
			set
			{
				if (m_Guid != value)
				{
					m_Guid = value;
					OnPropertyChanged("Guid");
				}
			}
		}
		/// <summary>
		/// Selects the rule in Equals(ILogicStorage) and CompareTo(ICtrlStorage). StorageType.FTP
		/// compares by Name, and any other type by ID or NumUser, so changing Type changes how an
		/// existing instance matches and sorts.
		/// </summary>
		public CIPRemoteConstants.StorageType Type
		{
			get { return m_Type; }
			set
			{
				if (m_Type != value)
				{
					m_Type = value;
					OnPropertyChanged("Type");
				}
			}
		}
		public CIPRemoteConstants.Mode Mode
		{
			get { return m_Mode; }
			set
			{
				if (m_Mode != value)
				{
					m_Mode = value;
					OnPropertyChanged("Mode");
				}
			}
		}
		/// <summary>
		/// The != test compares string values, so assigning an equal string held in a different
		/// instance does not notify, while null and empty count as different values. Name is the
		/// match and sort key for FTP storages.
		/// </summary>
		public string Name
		{
			get { return m_Name; }
			set
			{
				if (m_Name != value)
				{
					m_Name = value;
					OnPropertyChanged("Name");
				}
			}
		}
		public uint SerialNumber
		{
			get { return m_SerialNumber; }
			set
			{
				if (m_SerialNumber != value)
				{
					m_SerialNumber = value;
					OnPropertyChanged("SerialNumber");
				}
			}
		}
		public short LsmNetNum
		{
			get { return m_LsmNetNum; }
			set
			{
				if (m_LsmNetNum != value)
				{
					m_LsmNetNum = value;
					OnPropertyChanged("LsmNetNum");
				}
			}
		}
		/// <summary>
		/// Feeds NumAndName, ToString and the ordering in both CompareTo methods. Its setter
		/// notifies only "NumUser", so a listener bound to NumAndName is not told when this value
		/// or Name changes.
		/// </summary>
		public byte NumUser
		{
			get { return m_NumUser; }
			set
			{
				if (m_NumUser != value)
				{
					m_NumUser = value;
					OnPropertyChanged("NumUser");
				}
			}
		}
		public byte NumUserXFile
		{
			get { return m_NumUserXFile; }
			set
			{
				if (m_NumUserXFile != value)
				{
					m_NumUserXFile = value;
					OnPropertyChanged("NumUserXFile");
				}
			}
		}
		public uint RoutageMachineNum
		{
			get { return m_RoutageMachineNum; }
			set
			{
				if (m_RoutageMachineNum != value)
				{
					m_RoutageMachineNum = value;
					OnPropertyChanged("RoutageMachineNum");
				}
			}
		}
		public byte NumMachineSDTI
		{
			get { return m_NumMachineSDTI; }
			set
			{
				if (m_NumMachineSDTI != value)
				{
					m_NumMachineSDTI = value;
					OnPropertyChanged("NumMachineSDTI");
				}
			}
		}
		public CIPRemoteConstants.StorageState State
		{
			get { return m_State; }
			set
			{
				if (m_State != value)
				{
					m_State = value;
					OnPropertyChanged("State");
				}
			}
		}
		/// <summary>
		/// DateTime inequality compares ticks only, so a value that differs only in Kind counts as
		/// equal and is not stored.
		/// </summary>
		public DateTime DateLastUpdate
		{
			get { return m_DateLastUpdate; }
			set
			{
				if (m_DateLastUpdate != value)
				{
					m_DateLastUpdate = value;
					OnPropertyChanged("DateLastUpdate");
				}
			}
		}
		public CIPRemoteConstants.TypeMachine TypeMachine
		{
			get { return m_TypeMachine; }
			set
			{
				if (m_TypeMachine != value)
				{
					m_TypeMachine = value;
					OnPropertyChanged("TypeMachine");
				}
			}
		}
		public short SpeedSDTI
		{
			get { return m_SpeedSDTI; }
			set
			{
				if (m_SpeedSDTI != value)
				{
					m_SpeedSDTI = value;
					OnPropertyChanged("SpeedSDTI");
				}
			}
		}
		public byte TypeSDTI
		{
			get { return m_TypeSDTI; }
			set
			{
				if (m_TypeSDTI != value)
				{
					m_TypeSDTI = value;
					OnPropertyChanged("TypeSDTI");
				}
			}
		}
		public string SDTIVersion
		{
			get { return m_SDTIVersion; }
			set
			{
				if (m_SDTIVersion != value)
				{
					m_SDTIVersion = value;
					OnPropertyChanged("SDTIVersion");
				}
			}
		}
		public byte CurrentServerSDTI
		{
			get { return m_CurrentServerSDTI; }
			set
			{
				if (m_CurrentServerSDTI != value)
				{
					m_CurrentServerSDTI = value;
					OnPropertyChanged("CurrentServerSDTI");
				}
			}
		}
		public byte ConnectionSDTIState
		{
			get { return m_ConnectionSDTIState; }
			set
			{
				if (m_ConnectionSDTIState != value)
				{
					m_ConnectionSDTIState = value;
					OnPropertyChanged("ConnectionSDTIState");
				}
			}
		}
		public byte ConnectionSDTIError
		{
			get { return m_ConnectionSDTIError; }
			set
			{
				if (m_ConnectionSDTIError != value)
				{
					m_ConnectionSDTIError = value;
					OnPropertyChanged("ConnectionSDTIError");
				}
			}
		}
		public byte EditByNetwork
		{
			get { return m_EditByNetwork; }
			set
			{
				if (m_EditByNetwork != value)
				{
					m_EditByNetwork = value;
					OnPropertyChanged("EditByNetwork");
				}
			}
		}
		public byte PhysicalSDTIState
		{
			get { return m_PhysicalSDTIState; }
			set
			{
				if (m_PhysicalSDTIState != value)
				{
					m_PhysicalSDTIState = value;
					OnPropertyChanged("PhysicalSDTIState");
				}
			}
		}
		public byte AccessOnlyViaSDTI
		{
			get { return m_AccessOnlyViaSDTI; }
			set
			{
				if (m_AccessOnlyViaSDTI != value)
				{
					m_AccessOnlyViaSDTI = value;
					OnPropertyChanged("AccessOnlyViaSDTI");
				}
			}
		}
		public int LastOpDBNum
		{
			get { return m_LastOpDBNum; }
			set
			{
				if (m_LastOpDBNum != value)
				{
					m_LastOpDBNum = value;
					OnPropertyChanged("LastOpDBNum");
				}
			}
		}
		public int SdtiGateway
		{
			get { return m_SdtiGateway; }
			set
			{
				if (m_SdtiGateway != value)
				{
					m_SdtiGateway = value;
					OnPropertyChanged("SdtiGateway");
				}
			}
		}
		public string UncPath
		{
			get { return m_UncPath; }
			set
			{
				if (m_UncPath != value)
				{
					m_UncPath = value;
					OnPropertyChanged("UncPath");
				}
			}
		}
		public int DirectoryID
		{
			get { return m_DirectoryID; }
			set
			{
				if (m_DirectoryID != value)
				{
					m_DirectoryID = value;
					OnPropertyChanged("DirectoryID");
				}
			}
		}
		public string IpAddress
		{
			get { return m_IpAddress; }
			set
			{
				if (m_IpAddress != value)
				{
					m_IpAddress = value;
					OnPropertyChanged("IpAddress");
				}
			}
		}
		public string UncUser
		{
			get { return m_UncUser; }
			set
			{
				if (m_UncUser != value)
				{
					m_UncUser = value;
					OnPropertyChanged("UncUser");
				}
			}
		}
		public string UncPassword
		{
			get { return m_UncPassword; }
			set
			{
				if (m_UncPassword != value)
				{
					m_UncPassword = value;
					OnPropertyChanged("UncPassword");
				}
			}
		}
		public string IpAddress2
		{
			get { return m_IpAddress2; }
			set
			{
				if (m_IpAddress2 != value)
				{
					m_IpAddress2 = value;
					OnPropertyChanged("IpAddress2");
				}
			}
		}
		public int Port
		{
			get { return m_Port; }
			set
			{
				if (m_Port != value)
				{
					m_Port = value;
					OnPropertyChanged("Port");
				}
			}
		}
		public int Port2
		{
			get { return m_Port2; }
			set
			{
				if (m_Port2 != value)
				{
					m_Port2 = value;
					OnPropertyChanged("Port2");
				}
			}
		}
		public string User
		{
			get { return m_User; }
			set
			{
				if (m_User != value)
				{
					m_User = value;
					OnPropertyChanged("User");
				}
			}
		}
		public string Pass
		{
			get { return m_Pass; }
			set
			{
				if (m_Pass != value)
				{
					m_Pass = value;
					OnPropertyChanged("Pass");
				}
			}
		}
		public DateTime CreationDate
		{
			get { return m_CreationDate; }
			set
			{
				if (m_CreationDate != value)
				{
					m_CreationDate = value;
					OnPropertyChanged("CreationDate");
				}
			}
		}
		public bool Accessible
		{
			get { return m_Accessible; }
			set
			{
				if (m_Accessible != value)
				{
					m_Accessible = value;
					OnPropertyChanged("Accessible");
				}
			}
		}
		public uint NetworkID
		{
			get { return m_NetworkID; }
			set
			{
				if (m_NetworkID != value)
				{
					m_NetworkID = value;
					OnPropertyChanged("NetworkID");
				}
			}
		}
		public bool AutoScan
		{
			get { return m_AutoScan; }
			set
			{
				if (m_AutoScan != value)
				{
					m_AutoScan = value;
					OnPropertyChanged("AutoScan");
				}
			}
		}
		public bool Default
		{
			get { return m_Default; }
			set
			{
				if (m_Default != value)
				{
					m_Default = value;
					OnPropertyChanged("Default");
				}
			}
		}
		public int CdmProfileID
		{
			get { return m_CdmProfileID; }
			set
			{
				if (m_CdmProfileID != value)
				{
					m_CdmProfileID = value;
					OnPropertyChanged("CdmProfileID");
				}
			}
		}
		public CIPRemoteConstants.XFileWrappingFormat WrappingFormat
		{
			get { return m_WrappingFormat; }
			set
			{
				if (m_WrappingFormat != value)
				{
					m_WrappingFormat = value;
					OnPropertyChanged("WrappingFormat");
				}
			}
		}
		public short SdtiNetworkId
		{
			get { return m_SdtiNetworkId; }
			set
			{
				if (m_SdtiNetworkId != value)
				{
					m_SdtiNetworkId = value;
					OnPropertyChanged("SdtiNetworkId");
				}
			}
		}
		public byte AudioType
		{
			get { return m_AudioType; }
			set
			{
				if (m_AudioType != value)
				{
					m_AudioType = value;
					OnPropertyChanged("AudioType");
				}
			}
		}
		public string VolumeSerialNumber
		{
			get { return m_VolumeSerialNumber; }
			set
			{
				if (m_VolumeSerialNumber != value)
				{
					m_VolumeSerialNumber = value;
					OnPropertyChanged("VolumeSerialNumber");
				}
			}
		}
		public string PNPDeviceID
		{
			get { return m_PNPDeviceID; }
			set
			{
				if (m_PNPDeviceID != value)
				{
					m_PNPDeviceID = value;
					OnPropertyChanged("PNPDeviceID");
				}
			}
		}
		public bool DetectedByIpdDrive
		{
			get { return m_DetectedByIpdDrive; }
			set
			{
				if (m_DetectedByIpdDrive != value)
				{
					m_DetectedByIpdDrive = value;
					OnPropertyChanged("DetectedByIpdDrive");
				}
			}
		}
		public int XMLUnitID
		{
			get { return m_XMLUnitID; }
			set
			{
				if (m_XMLUnitID != value)
				{
					m_XMLUnitID = value;
					OnPropertyChanged("XMLUnitID");
				}
			}
		}
		public CIPRemoteConstants.StorageSystem StorageSystem
		{
			get { return m_StorageSystem; }
			set
			{
				if (m_StorageSystem != value)
				{
					m_StorageSystem = value;
					OnPropertyChanged("StorageSystem");
				}
			}
		}
		public bool ScanInProgress
		{
			get { return m_ScanInProgress; }
			set
			{
				if (m_ScanInProgress != value)
				{
					m_ScanInProgress = value;
					OnPropertyChanged("ScanInProgress");
				}
			}
		}
		public bool FullScanDone
		{
			get { return m_FullScanDone; }
			set
			{
				if (m_FullScanDone != value)
				{
					m_FullScanDone = value;
					OnPropertyChanged("FullScanDone");
				}
			}
		}
		public CIPRemoteConstants.AuthenticationMethod AuthenticationMethod
		{
			get { return m_AuthenticationMethod; }
			set
			{
				if (m_AuthenticationMethod != value)
				{
					m_AuthenticationMethod = value;
					OnPropertyChanged("AuthenticationMethod");
				}
			}
		}
		public int GroupVarID
		{
			get { return m_GroupVarID; }
			set
			{
				if (m_GroupVarID != value)
				{
					m_GroupVarID = value;
					OnPropertyChanged("GroupVarID");
				}
			}
		}
		public CIPRemoteConstants.NearlineManagingMode ManagingMode
		{
			get { return m_ManagingMode; }
			set
			{
				if (m_ManagingMode != value)
				{
					m_ManagingMode = value;
					OnPropertyChanged("ManagingMode");
				}
			}
		}
		public uint E2aSlaveServerSN
		{
			get { return m_E2aSlaveServerSN; }
			set
			{
				if (m_E2aSlaveServerSN != value)
				{
					m_E2aSlaveServerSN = value;
					OnPropertyChanged("E2aSlaveServerSN");
				}
			}
		}
		public bool E2aSlaveRec1
		{
			get { return m_E2aSlaveRec1; }
			set
			{
				if (m_E2aSlaveRec1 != value)
				{
					m_E2aSlaveRec1 = value;
					OnPropertyChanged("E2aSlaveRec1");
				}
			}
		}
		public bool E2aSlaveRec2
		{
			get { return m_E2aSlaveRec2; }
			set
			{
				if (m_E2aSlaveRec2 != value)
				{
					m_E2aSlaveRec2 = value;
					OnPropertyChanged("E2aSlaveRec2");
				}
			}
		}
		public CIPRemoteConstants.PlExportType PLExportType
		{
			get { return m_PLExportType; }
			set
			{
				if (m_PLExportType != value)
				{
					m_PLExportType = value;
					OnPropertyChanged("PLExportType");
				}
			}
		}
		public bool HasAlreadyBeenOnline
		{
			get { return m_HasAlreadyBeenOnline; }
			set
			{
				if (m_HasAlreadyBeenOnline != value)
				{
					m_HasAlreadyBeenOnline = value;
					OnPropertyChanged("HasAlreadyBeenOnline");
				}
			}
		}
		public string SanNearlinePostfix
		{
			get { return m_SanNearlinePostfix; }
			set
			{
				if (m_SanNearlinePostfix != value)
				{
					m_SanNearlinePostfix = value;
					OnPropertyChanged("SanNearlinePostfix");
				}
			}
		}
		public bool MaxManagedNLReached
		{
			get { return m_MaxManagedNLReached; }
			set
			{
				if (m_MaxManagedNLReached != value)
				{
					m_MaxManagedNLReached = value;
					OnPropertyChanged("MaxManagedNLReached");
				}
			}
		}
		public string MtpcIPAddress
		{
			get { return m_MtpcIPAddress; }
			set
			{
				if (m_MtpcIPAddress != value)
				{
					m_MtpcIPAddress = value;
					OnPropertyChanged("MtpcIPAddress");
				}
			}
		}

		/// <summary>
		/// Pads NumUser to at least two digits and joins it to Name. NumUser 7 and Name "Disk" give
		/// "07_Disk", NumUser 123 gives "123_Disk", and a null Name gives just "07_".
		/// </summary>
		public string NumAndName { get { return NumUser.ToString("00") + "_" + Name; } }
		/// <summary>
		/// The logic object this instance reads from and writes to. From sets it to a clone, To
		/// creates it when missing and returns it, so repeated To calls hand out the same instance
		/// and overwrite it.
		/// </summary>
		public ILogicStorage SourceStorage { get; private set; }

		public bool Expanded
		{
			get { return m_Expanded; }
			set
			{
				if (m_Expanded != value)
				{
					m_Expanded = value;
					OnPropertyChanged("Expanded");
				}
			}
		}

		#endregion

		/// <summary>
		/// Starts with no SourceStorage, which To will create. Assigning Children goes through its
		/// setter, replacing the list made by the field initializer and raising a "Children"
		/// notification during construction.
		/// </summary>
		public Storage()
		{
			Children = new ObservableCollection<ICtrlCETreeNode>();
		}
		/// <summary>
		/// Fills the properties from a logic object. From already catches and logs its own
		/// exceptions, so this outer handler only sees what escapes it. After a failure, the
		/// instance keeps whatever properties were set before the error.
		/// </summary>
		public Storage(ILogicStorage _Storage)
		{
			try
			{
				From(_Storage);
			}
			catch (Exception ex)
			{
				// Logged under m_LogType and swallowed, so the constructor always returns an
				// object, possibly only partly filled.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}
		/// <summary>
		/// Copies every data property from another controller storage through the setters, in
		/// declaration order, so only differing values notify. Expanded, Children and SourceStorage
		/// are not copied. A null _obj fails on the first read and leaves this instance unchanged,
		/// while an exception midway leaves the earlier properties already updated. Errors are
		/// logged, not rethrown.
		/// </summary>
		public override void SetInternal(ICtrlStorageInternal _obj)
		{
			try
			{
				ID = _obj.ID;
				Guid = _obj.Guid;
				Type = _obj.Type;
				Mode = _obj.Mode;
				Name = _obj.Name;
				SerialNumber = _obj.SerialNumber;
				LsmNetNum = _obj.LsmNetNum;
				NumUser = _obj.NumUser;
				NumUserXFile = _obj.NumUserXFile;
				RoutageMachineNum = _obj.RoutageMachineNum;
				NumMachineSDTI = _obj.NumMachineSDTI;
				State = _obj.State;
				DateLastUpdate = _obj.DateLastUpdate;
				TypeMachine = _obj.TypeMachine;
				SpeedSDTI = _obj.SpeedSDTI;
				TypeSDTI = _obj.TypeSDTI;
				SDTIVersion = _obj.SDTIVersion;
				CurrentServerSDTI = _obj.CurrentServerSDTI;
				ConnectionSDTIState = _obj.ConnectionSDTIState;
				ConnectionSDTIError = _obj.ConnectionSDTIError;
				EditByNetwork = _obj.EditByNetwork;
				PhysicalSDTIState = _obj.PhysicalSDTIState;
				AccessOnlyViaSDTI = _obj.AccessOnlyViaSDTI;
				LastOpDBNum = _obj.LastOpDBNum;
				SdtiGateway = _obj.SdtiGateway;
				UncPath = _obj.UncPath;
				DirectoryID = _obj.DirectoryID;
				IpAddress = _obj.IpAddress;
				UncUser = _obj.UncUser;
				UncPassword = _obj.UncPassword;
				IpAddress2 = _obj.IpAddress2;
				Port = _obj.Port;
				Port2 = _obj.Port2;
				User = _obj.User;
				Pass = _obj.Pass;
				CreationDate = _obj.CreationDate;
				Accessible = _obj.Accessible;
				NetworkID = _obj.NetworkID;
				AutoScan = _obj.AutoScan;
				Default = _obj.Default;
				CdmProfileID = _obj.CdmProfileID;
				WrappingFormat = _obj.WrappingFormat;
				SdtiNetworkId = _obj.SdtiNetworkId;
				AudioType = _obj.AudioType;
				VolumeSerialNumber = _obj.VolumeSerialNumber;
				PNPDeviceID = _obj.PNPDeviceID;
				DetectedByIpdDrive = _obj.DetectedByIpdDrive;
				XMLUnitID = _obj.XMLUnitID;
				StorageSystem = _obj.StorageSystem;
				ScanInProgress = _obj.ScanInProgress;
				FullScanDone = _obj.FullScanDone;
				AuthenticationMethod = _obj.AuthenticationMethod;
				GroupVarID = _obj.GroupVarID;
				ManagingMode = _obj.ManagingMode;
				E2aSlaveServerSN = _obj.E2aSlaveServerSN;
				E2aSlaveRec1 = _obj.E2aSlaveRec1;
				E2aSlaveRec2 = _obj.E2aSlaveRec2;
				PLExportType = _obj.PLExportType;
				HasAlreadyBeenOnline = _obj.HasAlreadyBeenOnline;
				SanNearlinePostfix = _obj.SanNearlinePostfix;
				MaxManagedNLReached = _obj.MaxManagedNLReached;
				MtpcIPAddress = _obj.MtpcIPAddress;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}
		/// <summary>
		/// Loads the properties from a logic storage whose fields are wrapper objects read through
		/// Value.
		/// </summary>
		public override void From(ILogicStorage _obj)
		{
			try
			{
				// The passed object must implement ICloneable. Otherwise the cast throws, the
				// error is logged, and SourceStorage and all properties keep their previous
				// values. Because SourceStorage holds what Clone returned, later To calls write
				// into that object and not into the one the caller passed.
				SourceStorage = (ILogicStorage)((ICloneable)_obj).Clone();
				// Each line reads one Value. If any wrapper is null, the copy stops there, leaving
				// SourceStorage already replaced and only the earlier properties updated.
				ID = SourceStorage.ID.Value;
				Guid = SourceStorage.Guid.Value;
				Type = SourceStorage.Type.Value;
				Mode = SourceStorage.Mode.Value;
				Name = SourceStorage.Name.Value;
				SerialNumber = SourceStorage.SerialNumber.Value;
				LsmNetNum = SourceStorage.LsmNetNum.Value;
				NumUser = SourceStorage.NumUser.Value;
				NumUserXFile = SourceStorage.NumUserXFile.Value;
				RoutageMachineNum = SourceStorage.RoutageMachineNum.Value;
				NumMachineSDTI = SourceStorage.NumMachineSDTI.Value;
				State = SourceStorage.State.Value;
				DateLastUpdate = SourceStorage.DateLastUpdate.Value;
				TypeMachine = SourceStorage.TypeMachine.Value;
				SpeedSDTI = SourceStorage.SpeedSDTI.Value;
				TypeSDTI = SourceStorage.TypeSDTI.Value;
				SDTIVersion = SourceStorage.SDTIVersion.Value;
				CurrentServerSDTI = SourceStorage.CurrentServerSDTI.Value;
				ConnectionSDTIState = SourceStorage.ConnectionSDTIState.Value;
				ConnectionSDTIError = SourceStorage.ConnectionSDTIError.Value;
				EditByNetwork = SourceStorage.EditByNetwork.Value;
				PhysicalSDTIState = SourceStorage.PhysicalSDTIState.Value;
				AccessOnlyViaSDTI = SourceStorage.AccessOnlyViaSDTI.Value;
				LastOpDBNum = SourceStorage.LastOpDBNum.Value;
				SdtiGateway = SourceStorage.SdtiGateway.Value;
				UncPath = SourceStorage.UncPath.Value;
				DirectoryID = SourceStorage.DirectoryID.Value;
				IpAddress = SourceStorage.IpAddress.Value;
				UncUser = SourceStorage.UncUser.Value;
				UncPassword = SourceStorage.UncPassword.Value;
				IpAddress2 = SourceStorage.IpAddress2.Value;
				Port = SourceStorage.Port.Value;
				Port2 = SourceStorage.Port2.Value;
				User = SourceStorage.User.Value;
				Pass = SourceStorage.Pass.Value;
				CreationDate = SourceStorage.CreationDate.Value;
				Accessible = SourceStorage.Accessible.Value;
				NetworkID = SourceStorage.NetworkID.Value;
				AutoScan = SourceStorage.AutoScan.Value;
				Default = SourceStorage.Default.Value;
				CdmProfileID = SourceStorage.CdmProfileID.Value;
				WrappingFormat = SourceStorage.WrappingFormat.Value;
				SdtiNetworkId = SourceStorage.SdtiNetworkId.Value;
				AudioType = SourceStorage.AudioType.Value;
				VolumeSerialNumber = SourceStorage.VolumeSerialNumber.Value;
				PNPDeviceID = SourceStorage.PNPDeviceID.Value;
				DetectedByIpdDrive = SourceStorage.DetectedByIpdDrive.Value;
				XMLUnitID = SourceStorage.XMLUnitID.Value;
				StorageSystem = SourceStorage.StorageSystem.Value;
				ScanInProgress = SourceStorage.ScanInProgress.Value;
				FullScanDone = SourceStorage.FullScanDone.Value;
				AuthenticationMethod = SourceStorage.AuthenticationMethod.Value;
				GroupVarID = SourceStorage.GroupVarID.Value;
				ManagingMode = SourceStorage.ManagingMode.Value;
				E2aSlaveServerSN = SourceStorage.E2aSlaveServerSN.Value;
				E2aSlaveRec1 = SourceStorage.E2aSlaveRec1.Value;
				E2aSlaveRec2 = SourceStorage.E2aSlaveRec2.Value;
				PLExportType = SourceStorage.PLExportType.Value;
				HasAlreadyBeenOnline = SourceStorage.HasAlreadyBeenOnline.Value;
				SanNearlinePostfix = SourceStorage.SanNearlinePostfix.Value;
				MaxManagedNLReached = SourceStorage.MaxManagedNLReached.Value;
				MtpcIPAddress = SourceStorage.MtpcIPAddress.Value;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}
		/// <summary>
		/// Pushes every data property into SourceStorage and returns it. Callers receive the
		/// instance this object keeps, so a later To call changes what an earlier caller holds.
		/// </summary>
		public override ILogicStorage To()
		{
			try
			{
				// Without a prior From, a new logic storage is made through LogicFactory with the
				// "CtrlData" argument. The first To on a default-constructed Storage creates it,
				// and later calls reuse it.
				if (SourceStorage == null)
					SourceStorage = Logic.LogicFactory.Instance.CreateILogicStorage("CtrlData");
				// Written in the same order From reads. An exception partway leaves the earlier
				// wrappers updated and the rest with their old values.
				SourceStorage.ID.Value = ID;
				SourceStorage.Guid.Value = Guid;
				SourceStorage.Type.Value = Type;
				SourceStorage.Mode.Value = Mode;
				SourceStorage.Name.Value = Name;
				SourceStorage.SerialNumber.Value = SerialNumber;
				SourceStorage.LsmNetNum.Value = LsmNetNum;
				SourceStorage.NumUser.Value = NumUser;
				SourceStorage.NumUserXFile.Value = NumUserXFile;
				SourceStorage.RoutageMachineNum.Value = RoutageMachineNum;
				SourceStorage.NumMachineSDTI.Value = NumMachineSDTI;
				SourceStorage.State.Value = State;
				SourceStorage.DateLastUpdate.Value = DateLastUpdate;
				SourceStorage.TypeMachine.Value = TypeMachine;
				SourceStorage.SpeedSDTI.Value = SpeedSDTI;
				SourceStorage.TypeSDTI.Value = TypeSDTI;
				SourceStorage.SDTIVersion.Value = SDTIVersion;
				SourceStorage.CurrentServerSDTI.Value = CurrentServerSDTI;
				SourceStorage.ConnectionSDTIState.Value = ConnectionSDTIState;
				SourceStorage.ConnectionSDTIError.Value = ConnectionSDTIError;
				SourceStorage.EditByNetwork.Value = EditByNetwork;
				SourceStorage.PhysicalSDTIState.Value = PhysicalSDTIState;
				SourceStorage.AccessOnlyViaSDTI.Value = AccessOnlyViaSDTI;
				SourceStorage.LastOpDBNum.Value = LastOpDBNum;
				SourceStorage.SdtiGateway.Value = SdtiGateway;
				SourceStorage.UncPath.Value = UncPath;
				SourceStorage.DirectoryID.Value = DirectoryID;
				SourceStorage.IpAddress.Value = IpAddress;
				SourceStorage.UncUser.Value = UncUser;
				SourceStorage.UncPassword.Value = UncPassword;
				SourceStorage.IpAddress2.Value = IpAddress2;
				SourceStorage.Port.Value = Port;
				SourceStorage.Port2.Value = Port2;
				SourceStorage.User.Value = User;
				SourceStorage.Pass.Value = Pass;
				SourceStorage.CreationDate.Value = CreationDate;
				SourceStorage.Accessible.Value = Accessible;
				SourceStorage.NetworkID.Value = NetworkID;
				SourceStorage.AutoScan.Value = AutoScan;
				SourceStorage.Default.Value = Default;
				SourceStorage.CdmProfileID.Value = CdmProfileID;
				SourceStorage.WrappingFormat.Value = WrappingFormat;
				SourceStorage.SdtiNetworkId.Value = SdtiNetworkId;
				SourceStorage.AudioType.Value = AudioType;
				SourceStorage.VolumeSerialNumber.Value = VolumeSerialNumber;
				SourceStorage.PNPDeviceID.Value = PNPDeviceID;
				SourceStorage.DetectedByIpdDrive.Value = DetectedByIpdDrive;
				SourceStorage.XMLUnitID.Value = XMLUnitID;
				SourceStorage.StorageSystem.Value = StorageSystem;
				SourceStorage.ScanInProgress.Value = ScanInProgress;
				SourceStorage.FullScanDone.Value = FullScanDone;
				SourceStorage.AuthenticationMethod.Value = AuthenticationMethod;
				SourceStorage.GroupVarID.Value = GroupVarID;
				SourceStorage.ManagingMode.Value = ManagingMode;
				SourceStorage.E2aSlaveServerSN.Value = E2aSlaveServerSN;
				SourceStorage.E2aSlaveRec1.Value = E2aSlaveRec1;
				SourceStorage.E2aSlaveRec2.Value = E2aSlaveRec2;
				SourceStorage.PLExportType.Value = PLExportType;
				SourceStorage.HasAlreadyBeenOnline.Value = HasAlreadyBeenOnline;
				SourceStorage.SanNearlinePostfix.Value = SanNearlinePostfix;
				SourceStorage.MaxManagedNLReached.Value = MaxManagedNLReached;
				SourceStorage.MtpcIPAddress.Value = MtpcIPAddress;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			// Returned even after a logged failure. It may be partly written, or null if the
			// factory call threw before any object was stored.
			return SourceStorage;
		}

		#region Collections management (IEquatable,Override Equals)

		/// <summary>
		/// The rule follows this instance's Type, not other's. For FTP, Name must equal other's
		/// Name value using string.Equals, which is ordinal and case-sensitive. Otherwise ID must
		/// equal other's ID value, so IDs 12 and 12 match. A null other, or a null Name for FTP,
		/// throws inside the try and the method returns false.
		/// </summary>
		public bool Equals(ILogicStorage other)
		{
			try
			{
				// For FTP disks, we match the disk via its Name
				if (Type == CIPRemoteConstants.StorageType.FTP)
				{
					return Name.Equals(other.Name.Value);
				}
				else
				{
					return ID.Equals(other.ID.Value);
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				return false;
			}
		}
		/// <summary>
		/// An ICtrlStorageInternal is compared by calling its To, which writes that object's
		/// properties into its own SourceStorage (creating one if needed) before
		/// Equals(ILogicStorage) runs. Anything else, null included, goes to base.Equals. On an
		/// exception the result stays false.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool ret = false;
			try
			{
				ICtrlStorageInternal ctrlStorage = obj as ICtrlStorageInternal;
				if (ctrlStorage != null)
				{
					ret = Equals(ctrlStorage.To());
				}
				else
				{
					ret = base.Equals(obj);
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return ret;
		}
		/// <summary>
		/// Orders by NumUser alone, whatever the Type, unlike the typed overload. NumUser 3 against
		/// 5 gives a negative result. A null argument, or one that is not an ICtrlStorage, returns
		/// 1 and places this instance after it.
		/// </summary>
		public int CompareTo(object _other)
		{
			int ret = 1;
			try
			{
				ICtrlStorage st = _other as ICtrlStorage;
				if (st != null)
				{
					ret = NumUser.CompareTo(st.NumUser);
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return ret;
		}
		/// <summary>
		/// For an FTP instance, compares Name with the other's Name using string.CompareTo, which
		/// is culture-sensitive. Otherwise it compares NumUser bytes, so 3 against 5 gives a
		/// negative value. A null _other, or a null Name on an FTP instance, throws inside the try
		/// and the method returns 1.
		/// </summary>
		public int CompareTo(ICtrlStorage _other)
		{
			int ret = 1;
			try
			{
				// For FTP disks, we match the disk via its Name
				if (Type == CIPRemoteConstants.StorageType.FTP)
				{
					ret = Name.CompareTo(_other.Name);
				}
				else
				{
					ret = NumUser.CompareTo(_other.NumUser);
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return ret;
		}

		#endregion

		#region ICtrlCETreeNode

		/// <summary>
		/// Child tree nodes, initialised here so that an instance made by the ILogicStorage
		/// constructor also has a list, since only the default constructor assigns one.
		/// </summary>
		ObservableCollection<ICtrlCETreeNode> m_Children = new ObservableCollection<ICtrlCETreeNode>();
		/// <summary>
		/// The setter compares references, so assigning the same collection is silent and only a
		/// different instance raises "Children".
		/// </summary>
		public ObservableCollection<ICtrlCETreeNode> Children
		{
			get { return m_Children; }
			set
			{
				if (m_Children != value)
				{
					m_Children = value;
					OnPropertyChanged("Children");
				}
			}
		}
		/// <summary>
		/// Fixed tree node kind for every Storage instance.
		/// </summary>
		public NodeType NodeType { get { return NodeType.STORAGE; } }
		/// <summary>
		/// Returns NumAndName, for example "07_Disk", so any display that relies on ToString
		/// follows NumUser and Name.
		/// </summary>
		public override string ToString()
		{
			return NumAndName;
		}

		#endregion
	}
}
