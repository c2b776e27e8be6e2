/*
 * Maps one row of the database table Target onto an object whose columns are held in DataPrimitif
 * and DataEnum wrapper fields, each exposed by a read-only property tagged with FieldDBName and
 * the column name. The table name and both binding dictionaries are static, so every Target
 * instance reads and writes the same three values through its overriding accessors. GetTargets and
 * GetAllTargets each open a remote database handle from InfraFactoryDataAccess, query only when it
 * reports CONNECTED, hand the SQL to the inherited SelectFromDB, and destroy the handle in a
 * finally block. Both return a ReturnCodeGeneric that starts as NOT_OK with an empty list, and
 * failures change only its code.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

    /////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Class <c>Target</c> .
    /// This class represent the private part of the interface Target.
    /// That allows to read, write or create new record in the TARGET table of the database
    /// Each property of this class represent a field of a record in this table.
    /// </summary>
    /////////////////////////////////////////////////////////////////////////////////
    [System.Serializable]
    [TableDBName("Target")]
    internal class Target : DataObjectBase<IDATarget, Target>, IDAPrivateTarget
    {
        #region data

        /// <summary>Table name. </summary>
        private static string s_TableName = string.Empty;

        /// <summary>
        /// Backing field for the ID column; the ID and SendToID properties both return this same
        /// field.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();

        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();

        /// <summary>
        /// Enum columns are declared with byte as the second type argument, and the same pairing is
        /// used for WrappingFormat, ExportEdlType, PLExportType and BraverenType.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.XFileBackupType, byte> m_Type = new DataEnum<CIPRemoteConstants.XFileBackupType, byte>();

        protected DataEnum<CIPRemoteConstants.XFileWrappingFormat, byte> m_WrappingFormat = new DataEnum<CIPRemoteConstants.XFileWrappingFormat, byte>();

        protected DataPrimitif<string> m_TMName = new DataPrimitif<string>();

        /// <summary>
        /// Declared here among the early fields, but its WorkspaceName property comes near the end
        /// of the accessors, after FCPAudioBitsNumber.
        /// </summary>
        protected DataPrimitif<string> m_WorkspaceName = new DataPrimitif<string>();

        protected DataPrimitif<string> m_DSN_DB = new DataPrimitif<string>();

        protected DataPrimitif<string> m_DSN_User = new DataPrimitif<string>();

        protected DataPrimitif<string> m_DSN_Pwd = new DataPrimitif<string>();

        protected DataPrimitif<int> m_XMLUnitID = new DataPrimitif<int>();

        protected DataPrimitif<int> m_XMLUnitLoResID = new DataPrimitif<int>();

        protected DataPrimitif<string> m_Directory = new DataPrimitif<string>();

        protected DataPrimitif<bool> m_SendAVMaterial = new DataPrimitif<bool>();

        protected DataEnum<CIPRemoteConstants.EdlExportType, byte> m_ExportEdlType = new DataEnum<CIPRemoteConstants.EdlExportType, byte>();

        protected DataPrimitif<string> m_LoResPath = new DataPrimitif<string>();

        protected DataPrimitif<int> m_CdmProfileID = new DataPrimitif<int>();

        /// <summary>
        /// The XT fields drop the underscore that their properties and column strings keep, so
        /// XT_IPAddress1 reads this field.
        /// </summary>
        protected DataPrimitif<string> m_XTIPAddress1 = new DataPrimitif<string>();

        protected DataPrimitif<int> m_XTPort1 = new DataPrimitif<int>();

        protected DataPrimitif<string> m_XTIPAddress2 = new DataPrimitif<string>();

        protected DataPrimitif<int> m_XTPort2 = new DataPrimitif<int>();

        protected DataPrimitif<string> m_XTLogin = new DataPrimitif<string>();

        protected DataPrimitif<string> m_XTPassword = new DataPrimitif<string>();

        protected DataPrimitif<byte> m_XTDestPage = new DataPrimitif<byte>();

        protected DataPrimitif<bool> m_XMLMetaData = new DataPrimitif<bool>();

        protected DataPrimitif<string> m_XMLPath = new DataPrimitif<string>();

        protected DataPrimitif<bool> m_KeepIDs = new DataPrimitif<bool>();

        protected DataEnum<CIPRemoteConstants.PlExportType, byte> m_PLExportType = new DataEnum<CIPRemoteConstants.PlExportType, byte>();

        protected DataPrimitif<bool> m_FCPXml = new DataPrimitif<bool>();

        protected DataPrimitif<string> m_QTMovieLocalPath = new DataPrimitif<string>();

        protected DataPrimitif<byte> m_FCPPaddOutputToIMX50 = new DataPrimitif<byte>();

        protected DataPrimitif<byte> m_FCPStereoMono = new DataPrimitif<byte>();

        protected DataPrimitif<byte> m_FCPAudioBitsNumber = new DataPrimitif<byte>();

        protected DataPrimitif<string> m_BraverenUser = new DataPrimitif<string>();

        protected DataPrimitif<string> m_BraverenPassword = new DataPrimitif<string>();

        protected DataEnum<CIPRemoteConstants.BraverenTargetType, byte> m_BraverenType = new DataEnum<CIPRemoteConstants.BraverenTargetType, byte>();

        protected DataPrimitif<string> m_AAFFilePath = new DataPrimitif<string>();

        /// <summary>
        /// Holds a System.Guid, the only non-primitive, non-enum value type among the columns.
        /// </summary>
        protected DataPrimitif<System.Guid> m_Guid = new DataPrimitif<System.Guid>();

        /// <summary>Properties bindings. </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        /// <summary>Database Properties bindings. </summary> 
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        #endregion

        #region constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="Target"/> class.
        /// </summary>
        public Target()
            : base("Target",0,0)
        {
        }

        #endregion

        #region accessors
        /// <summary>
        /// Gets or sets the properties binding.
        /// </summary>
        /// <value>Properties binding.</value>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            // Returns the static dictionary, which is null until something assigns it through the
            // setter.
            get
            {
                return s_PropertiesBinding;
            }

            // Assigning through any instance replaces the dictionary for every Target, because the
            // storage is static.
            set
            {
                s_PropertiesBinding = value;
            }
        }

        /// <summary>
        /// Gets or sets the database properties bindings.
        /// May be different from Properties bindings, because
        /// rows of a SELECT clause do not necessary correspond to table fields
        /// </summary>
        /// <value>The database properties binding.</value>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            // Static and shared like PropertiesBinding, and also null until assigned, but kept
            // separate because SELECT result columns can differ from table fields. GetTargets, for
            // example, adds a Temp column.
            get
            {
                return s_DBPropertiesBinding;
            }

            set
            {
                s_DBPropertiesBinding = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the table.
        /// </summary>
        /// <value>The name of the table.</value>
        public override string TableName
        {
            get
            {
                // Starts as an empty string, even though the class attribute and the base
                // constructor both carry "Target". Only the setter changes this static value.
                return s_TableName;
            }

            set
            {
                s_TableName = value;
            }
        }

        /// <summary>
        /// Exposes the same m_ID wrapper as ID but carries no FieldDBName attribute, so it has no
        /// column tag of its own.
        /// </summary>
        public DataPrimitif<int> SendToID
        {
            get
            {
                return m_ID;
            }
        }

        /// <summary>
        /// This is the only attribute in the class whose third and fifth arguments are true, which
        /// sets the ID column apart from all the others.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get
            {
                return m_ID;
            }
        }

        /// <summary>
        /// Name shares the true seventh argument only with ID and Type, and it is also the sort key
        /// in both query methods.
        /// </summary>
        [FieldDBName(true, "Name", false, false, false, false, true)]
        public DataPrimitif<string> Name
        {
            get
            {
                return m_Name;
            }
        }

        /// <summary>
        /// The Type column's numeric values 0 to 5 are the ones GetTargets filters on, and each
        /// becomes one of its UNION branches.
        /// </summary>
        [FieldDBName(true, "Type", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.XFileBackupType, byte> Type
        {
            get
            {
                return m_Type;
            }
        }

        /// <summary>
        /// Starting here, most attributes pass true as the fourth argument. The exceptions are
        /// SendAVMaterial, ExportEdlType, PLExportType and FCPXml, which repeat the pattern of Name
        /// and Type.
        /// </summary>
        [FieldDBName(true, "WrappingFormat", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.XFileWrappingFormat, byte> WrappingFormat
        {
            get
            {
                return m_WrappingFormat;
            }
        }

        [FieldDBName(true, "TMName", false, true, false, false, false)]
        public DataPrimitif<string> TMName
        {
            get
            {
                return m_TMName;
            }
        }

        [FieldDBName(true, "DSN_DB", false, true, false, false, false)]
        public DataPrimitif<string> DSN_DB
        {
            get
            {
                return m_DSN_DB;
            }
        }

        [FieldDBName(true, "DSN_User", false, true, false, false, false)]
        public DataPrimitif<string> DSN_User
        {
            get
            {
                return m_DSN_User;
            }
        }

        [FieldDBName(true, "DSN_Pwd", false, true, false, false, false)]
        public DataPrimitif<string> DSN_Pwd
        {
            get
            {
                return m_DSN_Pwd;
            }
        }

        [FieldDBName(true, "XMLUnitID", false, true, false, false, false)]
        public DataPrimitif<int> XMLUnitID
        {
            get
            {
                return m_XMLUnitID;
            }
        }

        [FieldDBName(true, "XMLUnitLoResID", false, true, false, false, false)]
        public DataPrimitif<int> XMLUnitLoResID
        {
            get
            {
                return m_XMLUnitLoResID;
            }
        }

        [FieldDBName(true, "Directory", false, true, false, false, false)]
        public DataPrimitif<string> Directory
        {
            get
            {
                return m_Directory;
            }
        }

        /// <summary>
        /// Along with ExportEdlType, PLExportType and FCPXml, this attribute has every boolean
        /// after the first set to false.
        /// </summary>
        [FieldDBName(true, "SendAVMaterial", false, false, false, false, false)]
        public DataPrimitif<bool> SendAVMaterial
        {
            get
            {
                return m_SendAVMaterial;
            }
        }

        [FieldDBName(true, "ExportEdlType", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.EdlExportType, byte> ExportEdlType
        {
            get
            {
                return m_ExportEdlType;
            }
        }

        [FieldDBName(true, "LoResPath", false, true, false, false, false)]
        public DataPrimitif<string> LoResPath
        {
            get
            {
                return m_LoResPath;
            }
        }

        [FieldDBName(true, "CdmProfileID", false, true, false, false, false)]
        public DataPrimitif<int> CdmProfileID
        {
            get
            {
                return m_CdmProfileID;
            }
        }

        /// <summary>
        /// The column string keeps the underscore while the backing field m_XTIPAddress1 does not,
        /// so search by the string when matching database names.
        /// </summary>
        [FieldDBName(true, "XT_IPAddress1", false, true, false, false, false)]
        public DataPrimitif<string> XT_IPAddress1
        {
            get
            {
                return m_XTIPAddress1;
            }
        }

        [FieldDBName(true, "XT_Port1", false, true, false, false, false)]
        public DataPrimitif<int> XT_Port1
        {
            get
            {
                return m_XTPort1;
            }
        }

        [FieldDBName(true, "XT_IPAddress2", false, true, false, false, false)]
        public DataPrimitif<string> XT_IPAddress2
        {
            get
            {
                return m_XTIPAddress2;
            }
        }

        [FieldDBName(true, "XT_Port2", false, true, false, false, false)]
        public DataPrimitif<int> XT_Port2
        {
            get
            {
                return m_XTPort2;
            }
        }

        [FieldDBName(true, "XT_Login", false, true, false, false, false)]
        public DataPrimitif<string> XT_Login
        {
            get
            {
                return m_XTLogin;
            }
        }

        [FieldDBName(true, "XT_Password", false, true, false, false, false)]
        public DataPrimitif<string> XT_Password
        {
            get
            {
                return m_XTPassword;
            }
        }

        /// <summary>
        /// A byte column like the three FCP byte columns further down. Unlike DataEnum properties,
        /// it has no enum type attached.
        /// </summary>
        [FieldDBName(true, "XT_Dest_Page", false, true, false, false, false)]
        public DataPrimitif<byte> XT_Dest_Page
        {
            get
            {
                return m_XTDestPage;
            }
        }

        [FieldDBName(true, "XMLMetaData", false, true, false, false, false)]
        public DataPrimitif<bool> XMLMetaData
        {
            get
            {
                return m_XMLMetaData;
            }
        }

        [FieldDBName(true, "XMLPath", false, true, false, false, false)]
        public DataPrimitif<string> XMLPath
        {
            get
            {
                return m_XMLPath;
            }
        }

        [FieldDBName(true, "KeepIDs", false, true, false, false, false)]
        public DataPrimitif<bool> KeepIDs
        {
            get
            {
                return m_KeepIDs;
            }
        }

        [FieldDBName(true, "PLExportType", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.PlExportType, byte> PLExportType
        {
            get
            {
                return m_PLExportType;
            }
        }

        [FieldDBName(true, "FCPXml", false, false, false, false, false)]
        public DataPrimitif<bool> FCPXml
        {
            get
            {
                return m_FCPXml;
            }
        }

        [FieldDBName(true, "QTMovieLocalPath", false, true, false, false, false)]
        public DataPrimitif<string> QTMovieLocalPath
        {
            get
            {
                return m_QTMovieLocalPath;
            }
        }

        [FieldDBName(true, "FCPPaddOutputToIMX50", false, true, false, false, false)]
        public DataPrimitif<byte> FCPPaddOutputToIMX50
        {
            get
            {
                return m_FCPPaddOutputToIMX50;
            }
        }

        [FieldDBName(true, "FCPStereoMono", false, true, false, false, false)]
        public DataPrimitif<byte> FCPStereoMono
        {
            get
            {
                return m_FCPStereoMono;
            }
        }

        [FieldDBName(true, "FCPAudioBitsNumber", false, true, false, false, false)]
        public DataPrimitif<byte> FCPAudioBitsNumber
        {
            get
            {
                return m_FCPAudioBitsNumber;
            }
        }

        /// <summary>
        /// Although declared fifth among the fields, this column's property sits here, so the
        /// property order does not follow the field order.
        /// </summary>
        [FieldDBName(true, "WorkspaceName", false, true, false, false, false)]
        public DataPrimitif<string> WorkspaceName
        {
            get
            {
                return m_WorkspaceName;
            }
        }

        [FieldDBName(true, "BraverenUser", false, true, false, false, false)]
        public DataPrimitif<string> BraverenUser
        {
            get
            {
                return m_BraverenUser;
            }
        }

        [FieldDBName(true, "BraverenPassword", false, true, false, false, false)]
        public DataPrimitif<string> BraverenPassword
        {
            get
            {
                return m_BraverenPassword;
            }
        }

        [FieldDBName(true, "BraverenType", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.BraverenTargetType, byte> BraverenType
        {
            get
            {
                return m_BraverenType;
            }
        }

        [FieldDBName(true, "AAFFilePath", false, true, false, false, false)]
        public DataPrimitif<string> AAFFilePath
        {
            get
            {
                return m_AAFFilePath;
            }
        }

        /// <summary>
        /// Last column property. It returns the System.Guid wrapper, like the rest, without any
        /// conversion.
        /// </summary>
        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<System.Guid> Guid
        {
            get
            {
                return m_Guid;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Gets the targets matching a criteria, grouped by target type
        /// </summary>
        /// <param name="_allTypeTargetClause">Targets type criteria</param>
        /// <returns>The list of targets </returns>
        public ReturnCodeGeneric<List<IDATarget>> GetTargets(string _allTypeTargetClause)
        {
            // Default result: if no query runs, or an exception occurs before assignment, the
            // caller gets NOT_OK with an empty, non-null list.
            ReturnCodeGeneric<List<IDATarget>> rcexport = new ReturnCodeGeneric<List<IDATarget>>(ReturnCode.NOT_OK, new List<IDATarget>());
            string query = string.Empty;
            IInfraRemoteDb infraRemote = null;
            try
            {
                // The string argument labels this handle with the method name. The handle must be
                // released in the finally block below.
                infraRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTargets", m_LogType);
                // The query runs only when the handle reports CONNECTED. Any other status skips
                // straight to the NONE_DATABASE_CONNECTED branch.
                if (infraRemote.Status == InfraEnumStatus.CONNECTED)
                {
                    // The caller's clause is pasted verbatim into all six WHERE parts, so it must
                    // be a non-empty SQL condition; an empty one leaves "WHERE  AND". Each branch
                    // tags its rows with a constant Temp that ranks the Type values 1, 2, 0, 3, 4,
                    // 5. With ORDER BY Temp, Name, a Type 0 target named "A" sorts after every
                    // Type 2 target. Rows whose Type is outside 0 to 5 are never returned.
                    query = "SELECT 1 as Temp, Target.* FROM Target "
                            + "WHERE " + _allTypeTargetClause + " AND [Type] = 1"
                            + " UNION SELECT 2 as Temp, Target.* FROM Target "
                            + "WHERE " + _allTypeTargetClause + " AND [Type] = 2"
                            + " UNION SELECT 3 as Temp, Target.* FROM Target "
                            + "WHERE " + _allTypeTargetClause + " AND [Type] = 0"
                            + " UNION SELECT 4 as Temp, Target.* FROM Target "
                            + "WHERE " + _allTypeTargetClause + " AND [Type] = 3"
                            + " UNION SELECT 5 as Temp, Target.* FROM Target "
                            + "WHERE " + _allTypeTargetClause + " AND [Type] = 4"
                            + " UNION SELECT 6 as Temp, Target.* FROM Target "
                            + "WHERE " + _allTypeTargetClause + " AND [Type] = 5"
                            + " ORDER BY Temp, Name";
                    // The result of SelectFromDB replaces the default wholesale. The empty object
                    // array means no parameters, because the clause is already inlined into the
                    // SQL.
                    rcexport = SelectFromDB(query, new object[0], false);
                }
                else
                {
                    // Only the code changes here, and the empty list from the default is kept.
                    rcexport.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged but not rethrown, so the method returns whatever
                // rcexport held at that moment, usually the NOT_OK default.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Release errors are caught separately, so a failure in Destroy is logged without
                // replacing the result or masking an earlier exception.
                try
                {
                    if (infraRemote != null)
                    {
                        // Destroy runs on every path once creation has succeeded, including the
                        // not-connected branch. If creation itself threw, infraRemote is still
                        // null and this is skipped.
                        InfraFactoryDataAccess.Instance.Destroy(infraRemote);
                        infraRemote = null;
                    }
                }
                catch (System.Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Callers must check ReturnCode, because the list is empty both on failure and when no
            // rows match.
            return rcexport;
        }

        /// <summary>
        /// Gets all the all targets with type clause option
        /// </summary>
        /// <param name="_allTypeTargetClause">Targets criteria</param>
        /// <returns>The list of targets </returns>
        public ReturnCodeGeneric<List<IDATarget>> GetAllTargets(string _allTypeTargetClause)
        {
            // Same default as GetTargets: NOT_OK with an empty list, returned unchanged if nothing
            // later overwrites it.
            ReturnCodeGeneric<List<IDATarget>> rcexport = new ReturnCodeGeneric<List<IDATarget>>(ReturnCode.NOT_OK, new List<IDATarget>());
            string query = string.Empty;
            IInfraRemoteDb infraRemote = null;

            try
            {
                // Gets its own handle under the label "GetAllTargets", and the handle is released
                // in the finally block as in GetTargets.
                infraRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllTargets", m_LogType);
                if (infraRemote.Status == InfraEnumStatus.CONNECTED)
                {
                    // A single SELECT with no Type filter and no Temp column, so the rows come
                    // back sorted only by Name. The clause is inserted as is, and an empty string
                    // leaves a bare WHERE.
                    query = "SELECT * FROM Target WHERE " + _allTypeTargetClause + " ORDER BY Name";
                    // As in GetTargets, SelectFromDB gets no parameters and its result replaces
                    // the default.
                    rcexport = SelectFromDB(query, new object[0], false);
                }
                else
                {
                    // Reached when the handle exists but is not CONNECTED, and no SQL is sent.
                    rcexport.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception ex)
            {
                // Logged and swallowed, so the caller sees the default or partial result instead
                // of an exception.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (infraRemote != null)
                    {
                        // Releases the handle whatever happened in the try block, and nulling it
                        // keeps the reference from outliving the call.
                        InfraFactoryDataAccess.Instance.Destroy(infraRemote);
                        infraRemote = null;
                    }
                }
                catch (System.Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            // As with GetTargets, ReturnCode tells a failure apart from an empty result, since
            // both come with an empty list.
            return rcexport;
        }
        #endregion
    }
}
