using System;
using System.Collections.Generic;

using CIpRemoteDb;
using CLog = global::Log.CLog;
using TorvoLinReturnCode;

using TorvoLinReturnCode.General;


using RenlaNix;
using System.Data.SqlClient;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("AssetItemErrors")]
    public class AssetItemErrors : DataObjectBase, IEquatable<AssetItemErrors>
    {
        #region Properties
        #region Property
        /// <summary>
        /// The properties binding dictionary
        /// This field is set as internal, thus it cannot be accessed from other assemblies
        /// but can be accessed from tests using InternalsVisibleTo attribute
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            // Shared by every AssetItemErrors instance, because the backing field is static.
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        /// <summary>
        /// The DB properties binding dictionary
        /// This field is set as internal, thus it cannot be accessed from other assemblies
        /// but can be accessed from tests using InternalsVisibleTo attribute
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        #endregion
        #region TableName
        /// <summary>
        /// Static backing field, so a change here affects every AssetItemErrors instance.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion
        #region AssetItemID
        [FieldDBName(true, "AssetItemID", false, false, false, false, true)]
        public DataPrimitif<Int32> AssetItemID
        {
            get { return this.m_AssetItemID; }
        }
        #endregion
        #region ErrorCode
        [FieldDBName(true, "ErrorCode", false, false, false, false, true)]
        public DataPrimitif<Int32> ErrorCode
        {
            get { return this.m_ErrorCode; }
        }
        #endregion
        #endregion //Properties
        #region Constructor
        public AssetItemErrors()
            : base("AssetItemErrors", false, false)
        {

        }
        #endregion
        #region Protected Members

        /// <summary>
        /// Indicate the Asset Item Element is the cause of the error
        /// </summary>
        protected DataPrimitif<Int32> m_AssetItemID = new DataPrimitif<Int32>();
        /// <summary>
        /// Error code
        /// </summary>
        protected DataPrimitif<Int32> m_ErrorCode = new DataPrimitif<Int32>();

        #endregion
        #region Methods
        /// <summary>
        /// Byte packing is not supported for this type; this method and both FromByte overloads
        /// always throw.
        /// </summary>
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
        #region IEquatable
        /// <summary>
        /// Equality is the base class object equality; this overload only adds the typed IEquatable
        /// entry point.
        /// </summary>
        public bool Equals(AssetItemErrors other)
        {
            return base.Equals((object)other);
        }
        #endregion
        #region Static Members
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        #endregion
    }
}
