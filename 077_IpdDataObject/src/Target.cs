/*
 * Maps a record of the database table named Target onto typed wrapper fields, using the
 * TableDBName attribute on the class and a FieldDBName attribute on each property; plain values
 * use DataPrimitif and enum values use DataEnum with byte as the second type argument. Each public
 * property is get-only and returns a protected wrapper field that is created when the object is
 * built. The property binding dictionaries and the table name sit in static fields, so every
 * Target instance shares them. They are reached only through the members that override
 * DataObjectBase.
 */
using System;
using System.Collections.Generic;
using RenlaNix;


namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Serializable marks the instance fields, including all the wrappers, for runtime
    /// serialization; the static binding dictionaries and table name are not part of a serialized
    /// instance because they belong to the type.
    /// </summary>
    [Serializable()]
    [TableDBName("Target")]
    public class Target : DataObjectBase
    {
        /// <summary>
        /// Reads and writes the static s_PropertiesBinding rather than an instance field, so one
        /// dictionary serves every Target; it stays null until a value is assigned through this
        /// setter on any instance, and that assignment is then seen by all instances.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return s_PropertiesBinding;
            }

            set
            {
                s_PropertiesBinding = value;
            }
        }

        /// <summary>
        /// Backed by the static s_DBPropertiesBinding, kept apart from the dictionary behind
        /// PropertiesBinding, with the same sharing: it starts null, and setting it on one object
        /// replaces it for every Target.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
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
        /// The value comes from the static s_TableName, which starts as an empty string, not the
        /// "Target" text given to TableDBName and to the base constructor; a set on any instance
        /// changes what every instance returns.
        /// </summary>
        public override string TableName
        {
            get
            {
                return s_TableName;

            }
            set
            {
                s_TableName = value;
            }

        }



        /// <summary>
        /// ID is the only property whose third and fifth attribute arguments are true; every other
        /// property passes false in both places, so new columns should copy another property's
        /// flags rather than these.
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
        /// Only ID, Name and Type pass true as the last attribute argument; every property declared
        /// after Type passes false there.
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
        /// The second type argument is byte for all four DataEnum properties (Type, WrappingFormat,
        /// ExportEdlType, BraverenType), so these enum values are paired with a one-byte type,
        /// range 0 to 255.
        /// </summary>
        [FieldDBName(true, "Type", false, false, false, false, true)]
        public DataEnum<RenlaNix.CIPRemoteConstants.XFileBackupType, Byte> Type
        {
            get
            {
                return m_Type;
            }
        }

        [FieldDBName(true, "WrappingFormat", false, true, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.XFileWrappingFormat, Byte> WrappingFormat
        {
            get
            {
                return m_WrappingFormat;
            }
        }

        [FieldDBName(true, "TMName" , false, true, false, false, false)]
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
        /// The fourth attribute argument is false for ID, Name, Type, SendAVMaterial,
        /// ExportEdlType, PLExportType and FCPXml, and true for every other property.
        /// </summary>
        [FieldDBName(true, "SendAVMaterial", false, false, false, false, false)]
        public DataPrimitif<bool> SendAVMaterial
        {
            get
            {
                return m_SendAVMaterial;
            }
        }

        [FieldDBName(true, "ExportEdlType" , false, false, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.EdlExportType, Byte> ExportEdlType
        {
            get
            {
                return m_ExportEdlType;
            }
        }

        [FieldDBName(true, "LoResPath" , false, true, false, false, false)]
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
        /// In each attribute the column text is identical to the property name, underscores
        /// included, while the backing fields for the XT_ properties drop the underscore, so
        /// XT_IPAddress1 returns m_XTIPAddress1.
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
        /// A byte wrapper, so the stored value is limited to 0 through 255, unlike the int ports
        /// above it.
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

        /// <summary>
        /// Held as a raw byte rather than a DataEnum like ExportEdlType, so the type gives no enum
        /// to check values against; any byte from 0 to 255 can be stored.
        /// </summary>
        [FieldDBName(true, "PLExportType", false, false, false, false, false)]
        public DataPrimitif<byte> PLExportType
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

        /// <summary>
        /// These three FCP settings are bytes, not bools like FCPXml, so each can hold any of 256
        /// values rather than two.
        /// </summary>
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



        [FieldDBName(true, "WorkspaceName", false, true, false, false, false)]
        public DataPrimitif<string> WorkspaceName
        {
            get
            {
                return m_WorkspaceName;
            }
        }

        [FieldDBName(true, "BraverenUser" , false, true, false, false, false)]
        public DataPrimitif<string> BraverenUser
        {
            get
            {
                return m_BraverenUser;
            }
        }

        [FieldDBName(true, "BraverenPassword" , false, true, false, false, false)]
        public DataPrimitif<string> BraverenPassword
        {
            get
            {
                return m_BraverenPassword;
            }
        }

        [FieldDBName(true, "BraverenType", false, true, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.BraverenTargetType, Byte> BraverenType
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
        /// Every wrapper is created in its initializer, so no property returns null on a freshly
        /// built object; the fields are protected, so derived classes can reach or replace them,
        /// which the get-only properties do not allow. The declaration order here differs from the
        /// property order above, for example m_WorkspaceName follows m_TMName.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.XFileBackupType, byte> m_Type = new DataEnum<CIPRemoteConstants.XFileBackupType, byte>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.XFileWrappingFormat, byte> m_WrappingFormat = new DataEnum<CIPRemoteConstants.XFileWrappingFormat, byte>();
        protected DataPrimitif<string> m_TMName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_WorkspaceName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_DSN_DB = new DataPrimitif<string>();
        protected DataPrimitif<string> m_DSN_User = new DataPrimitif<string>();
        protected DataPrimitif<string> m_DSN_Pwd = new DataPrimitif<string>();
        protected DataPrimitif<int> m_XMLUnitID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_XMLUnitLoResID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Directory = new DataPrimitif<string>();
        protected DataPrimitif<bool> m_SendAVMaterial = new DataPrimitif<bool>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.EdlExportType , Byte> m_ExportEdlType = new DataEnum<CIPRemoteConstants.EdlExportType,byte>();
        protected DataPrimitif<string> m_LoResPath = new DataPrimitif<string>();
        protected DataPrimitif<int> m_CdmProfileID = new DataPrimitif<int>();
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
        protected DataPrimitif<byte> m_PLExportType = new DataPrimitif<byte> ();
        protected DataPrimitif<bool> m_FCPXml = new DataPrimitif<bool>();
        protected DataPrimitif<string> m_QTMovieLocalPath = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_FCPPaddOutputToIMX50 = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_FCPStereoMono = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_FCPAudioBitsNumber = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_BraverenUser = new DataPrimitif<string>();
        protected DataPrimitif<string> m_BraverenPassword = new DataPrimitif<string>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.BraverenTargetType, Byte> m_BraverenType = new DataEnum<CIPRemoteConstants.BraverenTargetType,byte>();
        protected DataPrimitif<string> m_AAFFilePath = new DataPrimitif<string>();


        /// <summary>
        /// The body is empty because all per-instance state comes from the field initializers, and
        /// C# runs those before the base constructor call, so the wrappers already exist while
        /// DataObjectBase is constructing with "Target", 0 and 0.
        /// </summary>
        public Target()
            : base("Target" , 0, 0)
        {

        }

            #region IDataObject Members

        public override byte[] ToByte()
        {


            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {

            throw new Exception("The method or operation is not implemented.");
        }

            public override int FromByte(int _StartCounterSource , params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
            
        }


        #endregion


        /// <summary>
        /// Both dictionaries have no access modifier, which makes them private; as statics they are
        /// shared by every Target instance and are null until assigned through PropertiesBinding or
        /// DBPropertiesBinding.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Starts as an empty string and changes only through the TableName setter; since it is
        /// static, a set through any instance changes the name every instance reports.
        /// </summary>
        private static string s_TableName = "";
       



    }
}
