/*
 * Maps one row of the Storage database table onto a serializable object and adds a few queries
 * that fill or update that row. Each column is held in a DataPrimitif or DataEnum wrapper field,
 * created when the object is constructed and exposed through a getter-only property. A
 * FieldDBNameAttribute links each property to its column name. The three Load methods each open a
 * remote database connection, run a parameterised SELECT, copy the first returned row into the
 * wrappers through the base class's SetFieldValue, then close the reader and release the
 * connection. GetStorageClusterIPAddress and UpdateStorageState both use the already loaded ID, so
 * one of the loaders (or other code that sets ID) must run first. CompareTo orders storages by
 * NumUser, puts Nearline storages last, and orders Nearline storages among themselves by Name.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Class Storage that inherits DataObjectBase
	/// </summary>
	/// <remarks>
	/// Every remote access to Database Table named Storage
	/// must be done via this class
	/// </remarks>

#region Storage Class

   [Serializable]
	[TableDBNameAttribute("Storage")]
	internal class Storage : DataObjectBase<IDAStorage,Storage>, IDAPrivateStorage
	{
        #region Constructors and Destructors

		/// <summary>
		/// Public constructor, call base class constructor in order to set tableName and the bitfield
		/// </summary>
		public Storage()
			: base("Storage", 0,0)
		{
			
		}

        #endregion

        #region Public Properties

        #region Need for Listing part in GenericProperties

        // private static datas used in Species dependant GenericProperties part 
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// These statics back the overridden binding and table-name properties, so a single set of
        /// values is shared by every Storage instance rather than held per object. They start as
        /// null and an empty string, and nothing in this class assigns them. Whatever is assigned
        /// through the properties below on any one instance is seen by all other instances.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = String.Empty;

		/// <summary>
		/// Property which contains specific properties for recurrent recordset
		/// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
            // The setter writes the static field, so assigning this property on one instance
            // changes it for every Storage object.
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
		}

		/// <summary>
		/// Property which contains the correspondance between the table 'Storage' and is Class 'Storage'
		/// </summary>
		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
            // This is shared across instances in the same way as PropertiesBinding; replacing it
            // on one object replaces it for all of them.
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
		}

		/// <summary>
		/// Get the databaseTableName of the Storage class
		/// </summary>
		public override string TableName
		{
            // This returns the shared static, not the "Storage" string passed to the base
            // constructor; the two are only linked through whatever code assigns this property.
            get { return s_TableName; }
            set { s_TableName = value; }
		}

        #endregion

        #region DB fields

        /// <summary>
        /// ID's attribute is the only one in the class with true in its third and fifth arguments,
        /// so it is treated differently from the other columns. UpdateStorageState and
        /// GetStorageClusterIPAddress use its value to target this row.
        /// </summary>
        [FieldDBNameAttribute(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            // Like every column property here, it has no setter, so the wrapper instance is fixed
            // for the object's lifetime and only its contents can vary.
            get { return m_ID; }
        }

        [FieldDBNameAttribute(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get { return this.m_Guid; }
        }

        /// <summary>
        /// CompareTo reads this value on both operands; NEARLINE is the only value it tests for.
        /// </summary>
        [FieldDBNameAttribute(true, "Type", false, false, false, true, true)]
        public DataEnum<CIPRemoteConstants.StorageType, byte> Type
        {
            get { return this.m_Type; }
        }

        [FieldDBNameAttribute(true, "Mode", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.Mode, byte> Mode
        {
            get { return this.m_Mode; }
        }

        /// <summary>
        /// When both operands are Nearline, CompareTo orders them by this value.
        /// </summary>
        [FieldDBNameAttribute(true, "Name", false, true, false, false, false)]
        public DataPrimitif<string> Name
        {
            get { return this.m_Name; }
        }

        /// <summary>
        /// LoadFromXTSerial matches this column against its argument after casting the argument to
        /// int.
        /// </summary>
        [FieldDBNameAttribute(true, "SerialNumber", false, true, false, true, true)]
        public DataPrimitif<UInt32> SerialNumber
        {
            get { return m_SerialNumber; }
        }

        [FieldDBNameAttribute(true, "LsmNetNum", false, true, false, false, false)]
        public DataPrimitif<Int16> LsmNetNum
        {
            get { return this.m_LsmNetNum; }
        }

        /// <summary>
        /// Outside the Nearline case, CompareTo compares this byte as a zero-padded string.
        /// </summary>
        [FieldDBNameAttribute(true, "NumUser", false, true, false, false, false)]
        public DataPrimitif<byte> NumUser
        {
            get { return this.m_NumUser; }
        }

        [FieldDBNameAttribute(true, "NumUserXFile", false, true, false, false, false)]
        public DataPrimitif<byte> NumUserXFile
        {
            get { return this.m_NumUserXFile; }
        }

        [FieldDBNameAttribute(true, "RoutageMachineNum", false, true, false, false, false)]
        public DataPrimitif<UInt32> RoutageMachineNum
        {
            get { return this.m_RoutageMachineNum; }
        }

        [FieldDBNameAttribute(true, "NumMachineSDTI", false, true, false, false, false)]
        public DataPrimitif<byte> NumMachineSDTI
        {
            get { return this.m_NumMachineSDTI; }
        }

        /// <summary>
        /// UpdateStorageState writes this column directly in the database. It does not update this
        /// wrapper, so the value read here stays as it was when the row was loaded.
        /// </summary>
        [FieldDBNameAttribute(true, "State", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.StorageState, byte> State
        {
            get { return this.m_State; }
        }

        [FieldDBNameAttribute(true, "DateLastUpdate", false, true, false, false, false)]
        public DataPrimitif<DateTime> DateLastUpdate
        {
            get { return this.m_DateLastUpdate; }
        }

        [FieldDBNameAttribute(true, "TypeMachine", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.TypeMachine, byte> TypeMachine
        {
            get { return this.m_TypeMachine; }
        }

        [FieldDBNameAttribute(true, "SpeedSDTI", false, true, false, false, false)]
        public DataPrimitif<Int16> SpeedSDTI
        {
            get { return this.m_SpeedSDTI; }
        }

        [FieldDBNameAttribute(true, "TypeSDTI", false, true, false, false, false)]
        public DataPrimitif<byte> TypeSDTI
        {
            get { return this.m_TypeSDTI; }
        }

        [FieldDBNameAttribute(true, "SDTIVersion", false, true, false, false, false)]
        public DataPrimitif<string> SDTIVersion
        {
            get { return this.m_SDTIVersion; }
        }

        [FieldDBNameAttribute(true, "CurrentServerSDTI", false, true, false, false, false)]
        public DataPrimitif<byte> CurrentServerSDTI
        {
            get { return this.m_CurrentServerSDTI; }
        }
        
        [FieldDBNameAttribute(true, "ConnectionSDTIState", false, true, false, false, false)]
        public DataPrimitif<byte> ConnectionSDTIState
        {
            get { return this.m_ConnectionSDTIState; }
        }
        
        [FieldDBNameAttribute(true, "ConnectionSDTIError", false, true, false, false, false)]
        public DataPrimitif<byte> ConnectionSDTIError
        {
            get { return this.m_ConnectionSDTIError; }
        }
        
        [FieldDBNameAttribute(true, "EditByNetwork", false, true, false, false, false)]
        public DataPrimitif<byte> EditByNetwork
        {
            get { return this.m_EditByNetwork; }
        }
        
        [FieldDBNameAttribute(true, "PhysicalSDTIState", false, true, false, false, false)]
        public DataPrimitif<byte> PhysicalSDTIState
        {
            get { return this.m_PhysicalSDTIState; }
        }

        [FieldDBNameAttribute(true, "AccessOnlyViaSDTI", false, true, false, false, false)]
        public DataPrimitif<byte> AccessOnlyViaSDTI
        {
            get { return this.m_AccessOnlyViaSDTI; }
        }

        [FieldDBNameAttribute(true, "LastOpDBNum", false, true, false, false, false)]
        public DataPrimitif<int> LastOpDBNum
        {
            get { return this.m_LastOpDBNum; }
        }

        [FieldDBNameAttribute(true, "SdtiGateway", false, true, false, false, false)]
        public DataPrimitif<int> SdtiGateway
        {
            get { return this.m_SdtiGateway; }
        }

        [FieldDBNameAttribute(true, "UncPath", false, true, false, false, false)]
        public DataPrimitif<string> UncPath
        {
            get { return this.m_UncPath; }
        }

        /// <summary>
        /// This is the storage's own column. LoadFromDirectoryID does not read it; it finds the
        /// storage by joining on Directory.StorageID instead.
        /// </summary>
        [FieldDBNameAttribute(true, "DirectoryID", false, true, false, false, false)]
        public DataPrimitif<int> DirectoryID
        {
            get { return this.m_DirectoryID; }
        }

        [FieldDBNameAttribute(true, "UncUser", false, true, false, false, false)]
        public DataPrimitif<string> UncUser
        {
            get { return this.m_UncUser; }
        }

        [FieldDBNameAttribute(true, "UncPassword", false, true, false, false, false)]
        public DataPrimitif<string> UncPassword
        {
            get { return this.m_UncPassword; }
        }

        [FieldDBNameAttribute(true, "IpAddress", false, true, false, false, false)]
        public DataPrimitif<string> IpAddress
        {
            get { return this.m_IpAddress; }
        }

        [FieldDBNameAttribute(true, "IpAddress2", false, true, false, false, false)]
        public DataPrimitif<string> IpAddress2
        {
            get { return this.m_IpAddress2; }
        }

        [FieldDBNameAttribute(true, "Port", false, true, false, false, false)]
        public DataPrimitif<int> Port
        {
            get { return this.m_Port; }
        }

        [FieldDBNameAttribute(true, "Port2", false, true, false, false, false)]
        public DataPrimitif<int> Port2
        {
            get { return this.m_Port2; }
        }

        [FieldDBNameAttribute(true, "User", false, true, false, false, false)]
        public DataPrimitif<string> User
        {
            get { return this.m_User; }
        }

        [FieldDBNameAttribute(true, "Pass", false, true, false, false, false)]
        public DataPrimitif<string> Pass
        {
            get { return this.m_Pass; }
        }

        [FieldDBNameAttribute(true, "CreationDate", false, true, false, false, false)]
        public DataPrimitif<DateTime> CreationDate
        {
            get { return this.m_CreationDate; }
        }

        [FieldDBNameAttribute(true, "Accessible", false, true, false, false, false)]
        public DataPrimitif<bool> Accessible
        {
            get { return this.m_Accessible; }
        }

        [FieldDBNameAttribute(true, "NetworkID", false, true, false, false, false)]
        public DataPrimitif<UInt32> NetworkID
        {
            get { return this.m_NetworkID; }
        }

        [FieldDBNameAttribute(true, "Autoscan", false, true, false, false, false)]
        public DataPrimitif<bool> Autoscan
        {
            get { return m_AutoScan; }
        }

        [FieldDBNameAttribute(true, "Default", false, true, false, false, false)]
        public DataPrimitif<bool> Default
        {
            get { return this.m_Default; }
        }

        [FieldDBNameAttribute(true, "CdmProfileID", false, true, false, false, false)]
        public DataPrimitif<int> CdmProfileID
        {
            get { return this.m_CdmProfileID; }
        }

        [FieldDBNameAttribute(true, "WrappingFormat", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.XFileWrappingFormat, byte> WrappingFormat
        {
            get { return this.m_WrappingFormat; }
        }

        [FieldDBNameAttribute(true, "SdtiNetworkId", false, true, false, false, false)]
        public DataPrimitif<Int16> SdtiNetworkId
        {
            get { return this.m_SdtiNetworkId; }
        }

        [FieldDBNameAttribute(true, "AudioType", false, true, false, false, false)]
        public DataPrimitif<byte> AudioType
        {
            get { return this.m_AudioType; }
        }

        [FieldDBNameAttribute(true, "VolumeSerialNumber", false, true, false, false, false)]
        public DataPrimitif<string> VolumeSerialNumber
        {
            get { return this.m_VolumeSerialNumber; }
        }

        [FieldDBNameAttribute(true, "PNPDeviceID", false, true, false, false, false)]
        public DataPrimitif<string> PNPDeviceID
        {
            get { return this.m_PNPDeviceID; }
        }

        [FieldDBNameAttribute(true, "AVExtension", false, true, false, false, false)]
        public DataPrimitif<string> AVExtension
        {
            get { return this.m_AVExtension; }
        }

        [FieldDBNameAttribute(true, "DetectedByIpdDrive", false, true, false, false, false)]
        public DataPrimitif<bool> DetectedByIpdDrive
        {
            get { return this.m_DetectedByIpdDrive; }
        }

        [FieldDBNameAttribute(true, "XMLUnitID", false, true, false, false, true)]
        public DataPrimitif<int> XMLUnitID
        {
            get { return m_XMLUnitID; }
        }

        [FieldDBNameAttribute(true, "StorageSystem", false, true, false, false, true)]
        public DataEnum<CIPRemoteConstants.StorageSystem, byte> StorageSystem
        {
            get { return this.m_StorageSystem; }
        }

        [FieldDBNameAttribute(true, "ScanInProgress", false, true, false, false, true)]
        public DataPrimitif<bool> ScanInProgress
        {
            get { return this.m_ScanInProgress; }
        }

        [FieldDBNameAttribute(true, "FullScanDone", false, true, false, false, true)]
        public DataPrimitif<bool> FullScanDone
        {
            get { return this.m_FullScanDone; }
        }

        [FieldDBNameAttribute(true, "AuthenticationMethod", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.AuthenticationMethod, byte> AuthenticationMethod
        {
            get { return m_AuthenticationMethod; }
        }

        [FieldDBNameAttribute(true, "GroupVarID", false, true, false, false, true)]
        public DataPrimitif<int> GroupVarID
        {
            get { return m_GroupVarID; }
        }

        [FieldDBNameAttribute(true, "ManagingMode", false, true, false, false, true)]
        public DataEnum<CIPRemoteConstants.NearlineManagingMode, byte> ManagingMode
        {
            get { return m_ManagingMode; }
        }

        /// <summary>
        /// The property type uint and the field's declared UInt32 are the same CLR type, so the
        /// getter returns the field unchanged.
        /// </summary>
        [FieldDBNameAttribute(true, "E2aSlaveServerSN", false, true, false, false, true)]
        public DataPrimitif<uint> E2aSlaveServerSN
        {
            get { return m_E2aSlaveServerSN; }
        }

        [FieldDBNameAttribute(true, "E2aSlaveRec1", false, true, false, false, true)]
        public DataPrimitif<bool> E2aSlaveRec1
        {
            get { return m_E2aSlaveRec1; }
        }

        [FieldDBNameAttribute(true, "E2aSlaveRec2", false, true, false, false, true)]
        public DataPrimitif<bool> E2aSlaveRec2
        {
            get { return m_E2aSlaveRec2; }
        }

        [FieldDBNameAttribute(true, "PLExportType", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.PlExportType, byte> PLExportType
        {
            get { return m_PLExportType; }
        }

        [FieldDBNameAttribute(true, "HasAlreadyBeenOnline", false, true, false, false, false)]
        public DataPrimitif<bool> HasAlreadyBeenOnline
        {
            get { return m_HasAlreadyBeenOnline; }
        }

        [FieldDBNameAttribute(true, "SanNearlinePostfix", false, true, false, false, false)]
        public DataPrimitif<string> SanNearlinePostfix
        {
            get { return m_SanNearlinePostfix; }
        }

        [FieldDBNameAttribute(true, "MaxManagedNLReached", false, true, false, false, false)]
        public DataPrimitif<bool> MaxManagedNLReached
        {
            get { return m_MaxManagedNLReached; }
        }

        [FieldDBNameAttribute(true, "DefaultFileTarget", false, true, false, false, false)]
        public DataPrimitif<string> DefaultFileTarget
        {
            get { return m_DefaultFileTarget; }
        }

        #endregion

        #region Source Item

        /// <summary>
        /// This is a plain list reference with no wrapper, unlike the column fields. It starts null
        /// and is only set through the property setter.
        /// </summary>
        private List<IDASourceItem> m_SourceItemList;
        /// <summary>
        /// Its attribute has false as its first argument and an empty name. That sets it apart from
        /// every column-backed property, and it is the only property here with a setter.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public List<IDASourceItem> SourceItemList
        {
            get { return m_SourceItemList; }
            set { m_SourceItemList = value; }
        }

        #endregion

        /// <summary>
        /// Although it sits outside the DB fields region, this attribute has the same argument
        /// pattern as the ordinary column properties above.
        /// </summary>
        [FieldDBNameAttribute(true, "MtpcIPAddress", false, true, false, false, false)]
        public DataPrimitif<string> MtpcIPAddress
        {
            get { return this.m_MtpcIPAddress; }
        }

        #endregion

        #region Public Methods

        #region Override Methodes

        /// <summary>
        /// Returns negative, zero or positive to order this storage against another one.
        /// Non-Nearline storages come first, in ascending NumUser order. Nearline storages come
        /// last, in Name order. Any exception, for example from a null _other or a null Name when
        /// both are Nearline, is logged and the method returns 0, so those pairs compare as equal.
        /// </summary>
        public override int CompareTo(IDAStorage _other)
        {
            // This stays 0 unless one of the compare branches assigns it, so it doubles as the
            // result on the exception path.
            int l_Result = 0;
            string l_NumA, l_NumB, l_NameA, l_NameB;

            try
            {
                // Si aucun Nearline
                if (m_Type.Value != CIPRemoteConstants.StorageType.NEARLINE && _other.Type.Value != CIPRemoteConstants.StorageType.NEARLINE)
                {
                    // The single-digit values get a leading "0" so the string comparison matches
                    // numeric order for 0–99. For example, 5 and 12 become "05" and "12", and "05"
                    // compares lower.
                    l_NumA = (m_NumUser.Value < 10 ? "0" : "") + m_NumUser.Value.ToString();
                    l_NumB = (_other.NumUser.Value < 10 ? "0" : "") + _other.NumUser.Value.ToString();

                    // string.CompareTo uses the current culture. Here it only ever sees digit
                    // strings.
                    l_Result = l_NumA.CompareTo(l_NumB);	// On compare en fonction du NumUser du serveur
                }

                // Si l'un des storages est un Nearline (au pire, il y en aura qu'un seul)
                else
                {
                    // This returns early without going through l_Result, so the non-Nearline
                    // storage sorts before the Nearline one.
                    if (m_Type.Value != CIPRemoteConstants.StorageType.NEARLINE && _other.Type.Value == CIPRemoteConstants.StorageType.NEARLINE)
                    {
                        return -1;	// Nearline plus "grand" => à la fin
                    }

                    else if (m_Type.Value == CIPRemoteConstants.StorageType.NEARLINE && _other.Type.Value != CIPRemoteConstants.StorageType.NEARLINE)
                    {
                        // This mirrors the previous case, so the ordering stays antisymmetric:
                        // swapping the operands flips the sign.
                        return 1;	// Nearline plus "grand" => à la fin
                    }

                    else if (m_Type.Value == CIPRemoteConstants.StorageType.NEARLINE && _other.Type.Value == CIPRemoteConstants.StorageType.NEARLINE)
                    {
                        // Reaching this branch means both operands are Nearline; the three
                        // branches together cover every case where at least one is Nearline.
                        l_NameA = this.m_Name.Value;
                        l_NameB = _other.Name.Value;

                        // A null l_NameA throws here; the catch logs it and the method returns 0.
                        l_Result = l_NameA.CompareTo(l_NameB);	// On compare en fonction du Name si ce ne sont que des Nearline
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, never rethrown, so callers of sort routines never see an
                // exception from this comparer.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_Result;
        }

        #endregion

        /// <summary>
        /// Fills this object from the Storage row that owns the given directory, by joining
        /// Storage.ID to Directory.StorageID. It returns true only when the query succeeds and at
        /// least one row comes back. It returns false when no row matches, when Select does not
        /// return OK, or when an exception is thrown (the exception is logged). On false the fields
        /// keep whatever values they had before.
        /// </summary>
        public bool LoadFromDirectoryID(int _directoryID)
        {
            bool l_Result = false;
            string l_StrSQLQuery = string.Empty;
            IInfraRemoteDb m_InfraRemoteDB = null;
            System.Data.SqlClient.SqlDataReader l_ResultDataReader = null;

            try
            {
                // Each call creates its own connection object through the factory. The finally
                // block hands that object back to the factory, so no connection survives the call.
                m_InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadFromDirectoryID", m_LogType);
                // The directory ID is bound as parameter @1 rather than concatenated into the SQL
                // text. Only Storage.* is selected, so the row's columns line up with the Storage
                // bindings.
                l_StrSQLQuery = "SELECT "
                                + " Storage.* "
                                + "FROM Storage "
                                + ", Directory "
                                + "WHERE "
                                + "Storage.ID = Directory.StorageID "
                                + "AND Directory.ID = @1;";

                // If Select does not return OK, the method skips reading and returns false, while
                // the finally block still cleans up.
                if (m_InfraRemoteDB.Select(ref l_ResultDataReader, l_StrSQLQuery, _directoryID) == ReturnCode.OK)
                {
                    // Only the first row is read. With the join on a single Directory.ID, at most
                    // one storage is expected.
                    if (l_ResultDataReader.Read())
                    {
                        // The base class's SetFieldValue copies the current reader row into the
                        // wrapper fields. That call is what makes this object hold the loaded
                        // data.
                        this.SetFieldValue(l_ResultDataReader, false);
                        l_Result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try/catch, so a failure while closing is logged without
                // replacing the result already computed.
                try
                {
                    if ((null != l_ResultDataReader))
                    {
                        l_ResultDataReader.Close();
                        l_ResultDataReader = null;
                    }
                    if ((null != m_InfraRemoteDB))
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_InfraRemoteDB);
                        m_InfraRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Errors in the main block or in cleanup never reach the caller; both are reduced to
            // this boolean.
            return l_Result;
        }

        /// <summary>
        /// Same pattern as LoadFromDirectoryID, but the storage is found through
        /// MediaItem.StorageID for the given media item ID. It returns true only when a row is
        /// found and copied into this object.
        /// </summary>
        public bool LoadFromMediaItemID(int _mediaItemID)
        {
            bool l_Result = false;
            string l_StrSQLQuery = string.Empty;
            IInfraRemoteDb m_InfraRemoteDB = null;
            System.Data.SqlClient.SqlDataReader l_ResultDataReader = null;

            try
            {
                m_InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadFromDirectoryID", m_LogType);
                // The join goes through MediaItem instead of Directory. The parameter binding and
                // first-row handling are the same as in LoadFromDirectoryID.
                l_StrSQLQuery = "SELECT "
                                + " Storage.* "
                                + "FROM Storage "
                                + ", MediaItem "
                                + "WHERE "
                                + "Storage.ID = MediaItem.StorageID "
                                + "AND MediaItem.ID = @1;";

                // On a non-OK return code the method returns false without touching the fields.
                if (m_InfraRemoteDB.Select(ref l_ResultDataReader, l_StrSQLQuery, _mediaItemID) == ReturnCode.OK)
                {
                    if (l_ResultDataReader.Read())
                    {
                        this.SetFieldValue(l_ResultDataReader, false);
                        l_Result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if ((null != l_ResultDataReader))
                    {
                        l_ResultDataReader.Close();
                        l_ResultDataReader = null;
                    }
                    if ((null != m_InfraRemoteDB))
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_InfraRemoteDB);
                        m_InfraRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_Result;
        }

        /// <summary>
        /// Loads the Storage row whose SerialNumber equals the given value. It uses the same
        /// connection, read and cleanup steps as the other loaders and returns true only when a row
        /// was copied.
        /// </summary>
        public bool LoadFromXTSerial(UInt32 _XTSerialNum)
        {
            bool l_Result = false;
            string l_StrSQLQuery = string.Empty;
            IInfraRemoteDb m_InfraRemoteDB = null;
            System.Data.SqlClient.SqlDataReader l_ResultDataReader = null;

            try
            {
                m_InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadFromDirectoryID", m_LogType);
                // No join is used: the serial number is matched directly on the Storage table.
                l_StrSQLQuery = "SELECT "
                                + " Storage.* "
                                + "FROM Storage "
                                + "WHERE "
                                + "Storage.SerialNumber = @1;";

                // The uint is cast to int before binding. Under C#'s default unchecked arithmetic,
                // values above 2147483647 become negative; for example, 3000000000 is bound as
                // -1294967296.
                if (m_InfraRemoteDB.Select(ref l_ResultDataReader, l_StrSQLQuery, (int)_XTSerialNum) == ReturnCode.OK)
                {
                    if (l_ResultDataReader.Read())
                    {
                        this.SetFieldValue(l_ResultDataReader, false);
                        l_Result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if ((null != l_ResultDataReader))
                    {
                        l_ResultDataReader.Close();
                        l_ResultDataReader = null;
                    }
                    if ((null != m_InfraRemoteDB))
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_InfraRemoteDB);
                        m_InfraRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_Result;
        }

        /// <summary>
        /// Récupère les adresses IP d'un cluster qui sont inscrites en base
        /// </summary>
        public List<IPAddress> GetStorageClusterIPAddress()
        {
            // Returns the addresses listed in StorageCluster for this storage's loaded ID. Rows
            // whose text is not a valid IP address are skipped. A failed Select or no rows gives
            // an empty list. Any exception gives null, so callers must handle both an empty list
            // and null.
            IPAddress l_IPAddress;
            string l_SQLQuery = String.Empty;
            string l_sIP = String.Empty;
            IInfraRemoteDb l_InfraRemoteDB = null;
            List<IPAddress> l_ResultList = null;
            System.Data.SqlClient.SqlDataReader l_ResultDataReader = null;

            try
            {
                // The list is created before the query, so a non-OK Select still returns an empty
                // list rather than null.
                l_ResultList = new List<IPAddress>();

                l_InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetStorageClusterIPAddress", m_LogType);
                l_SQLQuery = "SELECT IPAddress FROM StorageCluster WHERE StorageID = @1";
                // This uses m_ID.Value, so the ID must already be set, usually by one of the Load
                // methods. Otherwise the query runs with whatever the wrapper holds.
                if (l_InfraRemoteDB.Select(ref l_ResultDataReader, l_SQLQuery, m_ID.Value) == ReturnCode.OK)
                {
                    while (l_ResultDataReader.Read())
                    {
                        // GetString throws on a database NULL. The catch then discards the whole
                        // list and returns null.
                        l_sIP = l_ResultDataReader.GetString(0);
                        // TryParse accepts both IPv4 and IPv6 text. Entries that fail to parse are
                        // dropped without logging.
                        if (IPAddress.TryParse(l_sIP, out l_IPAddress))
                        {
                            l_ResultList.Add(l_IPAddress);
                        }
                    }
                    // The reader is closed here and set to null, so the finally block does not
                    // close it a second time.
                    l_ResultDataReader.Close();
                    l_ResultDataReader = null;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Clearing the list on error lets callers tell a failure (null) apart from a
                // storage with no valid cluster addresses (empty list).
                l_ResultList = null;
            }
            finally
            {
                try
                {
                    if ((null != l_ResultDataReader)) { l_ResultDataReader.Close(); l_ResultDataReader = null; }
                    if ((null != l_InfraRemoteDB)) { InfraFactoryDataAccess.Instance.Destroy(l_InfraRemoteDB); l_InfraRemoteDB = null; }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_ResultList;
        }

        /// <summary>
        /// Writes the given state into the State column of this storage's row. It returns true only
        /// when the connection is up, ID is non-null and positive, the Update returns OK, and at
        /// least one row was affected. An exception is logged and gives false. The in-memory State
        /// wrapper is not changed.
        /// </summary>
        public bool UpdateStorageState(CIPRemoteConstants.StorageState _StorageState)
        {
            bool l_bRet = false;
            string l_strSQLQuery = string.Empty;
            IInfraRemoteDb l_InfraRemoteDB = null;
            int l_RecordCount = 0;

            try
            {
                l_InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateStorageState", m_LogType);

                // The connection status and ID are checked before any SQL is built. With no
                // connection, or an ID that is null, zero or negative, the method returns false
                // without querying.
                if (l_InfraRemoteDB.Status == InfraEnumStatus.CONNECTED
                    && ID.IsNull == false && ID.Value > 0)
                {
                    l_strSQLQuery = "UPDATE "
                        + "Storage "
                        + "SET [State]=@1 "
                        + "WHERE "
                        + "ID=@2";

                    // The state and ID are passed as parameters @1 and @2 in that order.
                    // ReturnValue carries the affected-row count.
                    ReturnCodeGeneric<int> l_Result = l_InfraRemoteDB.Update(l_strSQLQuery, _StorageState, ID.Value);
                    l_RecordCount = l_Result.ReturnValue;
                    // An OK return code with zero rows affected still gives false, for example
                    // when no row has that ID.
                    if ((l_Result.ReturnCode == ReturnCode.OK) && l_RecordCount > 0)
                        l_bRet = true;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if ((null != l_InfraRemoteDB))
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_InfraRemoteDB);
                        l_InfraRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Like the loaders, this never throws to the caller. Cleanup errors are logged and do
            // not change the returned value.
            return l_bRet;
        }

        #endregion
        #region Protected Variables, Methods
        // Attributes
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        /// <summary>
        /// Every column wrapper is created here, when the object is constructed, so each property
        /// getter returns a non-null wrapper even before anything is loaded.
        /// </summary>
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        protected DataEnum<CIPRemoteConstants.StorageType, byte> m_Type = new DataEnum<CIPRemoteConstants.StorageType, byte>();
        protected DataEnum<CIPRemoteConstants.Mode, byte> m_Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<UInt32> m_SerialNumber = new DataPrimitif<UInt32>();
        protected DataPrimitif<Int16> m_LsmNetNum = new DataPrimitif<Int16>();
        protected DataPrimitif<byte> m_NumUser = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_NumUserXFile = new DataPrimitif<byte>();
        protected DataPrimitif<UInt32> m_RoutageMachineNum = new DataPrimitif<UInt32>();
        protected DataPrimitif<byte> m_NumMachineSDTI = new DataPrimitif<byte>();
        protected DataEnum<CIPRemoteConstants.StorageState, byte> m_State = new DataEnum<CIPRemoteConstants.StorageState, byte>();
        protected DataPrimitif<DateTime> m_DateLastUpdate = new DataPrimitif<DateTime>();
        protected DataEnum<CIPRemoteConstants.TypeMachine, byte> m_TypeMachine = new DataEnum<CIPRemoteConstants.TypeMachine, byte>();
        protected DataPrimitif<Int16> m_SpeedSDTI = new DataPrimitif<Int16>();
        protected DataPrimitif<byte> m_TypeSDTI = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_SDTIVersion = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_CurrentServerSDTI = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_ConnectionSDTIState = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_ConnectionSDTIError = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_EditByNetwork = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_PhysicalSDTIState = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_AccessOnlyViaSDTI = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_LastOpDBNum = new DataPrimitif<int>();
        protected DataPrimitif<int> m_SdtiGateway = new DataPrimitif<int>();
        protected DataPrimitif<string> m_UncPath = new DataPrimitif<string>();
        protected DataPrimitif<int> m_DirectoryID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_IpAddress = new DataPrimitif<string>();
        protected DataPrimitif<string> m_UncUser = new DataPrimitif<string>();
        protected DataPrimitif<string> m_UncPassword = new DataPrimitif<string>();
        protected DataPrimitif<string> m_IpAddress2 = new DataPrimitif<string>();
        protected DataPrimitif<int> m_Port = new DataPrimitif<int>();
        protected DataPrimitif<int> m_Port2 = new DataPrimitif<int>();
        protected DataPrimitif<string> m_User = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Pass = new DataPrimitif<string>();
        protected DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<bool> m_Accessible = new DataPrimitif<bool>();
        protected DataPrimitif<UInt32> m_NetworkID = new DataPrimitif<UInt32>();
        protected DataPrimitif<bool> m_AutoScan = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_Default = new DataPrimitif<bool>();
        protected DataPrimitif<int> m_CdmProfileID = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.XFileWrappingFormat, byte> m_WrappingFormat = new DataEnum<CIPRemoteConstants.XFileWrappingFormat, byte>();
        protected DataPrimitif<Int16> m_SdtiNetworkId = new DataPrimitif<Int16>();
        protected DataPrimitif<byte> m_AudioType = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_VolumeSerialNumber = new DataPrimitif<string>();
        protected DataPrimitif<string> m_PNPDeviceID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_AVExtension = new DataPrimitif<string>();
        protected DataPrimitif<bool> m_DetectedByIpdDrive = new DataPrimitif<bool>();
        protected DataPrimitif<int> m_XMLUnitID = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.StorageSystem, byte> m_StorageSystem = new DataEnum<CIPRemoteConstants.StorageSystem, byte>();
        protected DataPrimitif<bool> m_ScanInProgress = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_FullScanDone = new DataPrimitif<bool>();
        protected DataEnum<CIPRemoteConstants.AuthenticationMethod, byte> m_AuthenticationMethod = new DataEnum<CIPRemoteConstants.AuthenticationMethod, byte>();
        protected DataPrimitif<int> m_GroupVarID = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.NearlineManagingMode, byte> m_ManagingMode = new DataEnum<CIPRemoteConstants.NearlineManagingMode, byte>();
        /// <summary>
        /// The field is declared UInt32 and built as DataPrimitif&lt;uint&gt;; both names refer to
        /// the same type.
        /// </summary>
        protected DataPrimitif<UInt32> m_E2aSlaveServerSN = new DataPrimitif<uint>();
        protected DataPrimitif<bool> m_E2aSlaveRec1 = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_E2aSlaveRec2 = new DataPrimitif<bool>();
        protected DataEnum<CIPRemoteConstants.PlExportType, byte> m_PLExportType = new DataEnum<CIPRemoteConstants.PlExportType, byte>();
        protected DataPrimitif<bool> m_HasAlreadyBeenOnline = new DataPrimitif<bool>();
        protected DataPrimitif<string> m_SanNearlinePostfix = new DataPrimitif<string>();
        protected DataPrimitif<bool> m_MaxManagedNLReached = new DataPrimitif<bool>();
        protected DataPrimitif<string> m_DefaultFileTarget = new DataPrimitif<string>();
        /// <summary>
        /// This backs MtpcIPAddress and is initialised in the same way as the other column
        /// wrappers.
        /// </summary>
        protected DataPrimitif<string> m_MtpcIPAddress = new DataPrimitif<string>();

        #endregion
    }

    #endregion
}
