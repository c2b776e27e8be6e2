using System;
using System.Collections.Generic;

using CIpRemoteDb;
using CLog = global::Log.CLog;
using TorvoLinReturnCode;

using TorvoLinReturnCode.General;


using RenlaNix;
using static RenlaNix.CConvert;
using System.Data.SqlClient;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Class to handle BinElem DataBase
    /// </summary>
    [Serializable]
    [TableDBName("BinElem")]
    public class BinElem : DataObjectBase, IEquatable<BinElem>
    {
        #region Properties
        /// <summary>
        /// The properties binding dictionary
        /// This field is set as internal, thus it cannot be accessed from other assemblies
        /// but can be accessed from tests using InternalsVisibleTo attribute
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        /// <summary>
        /// The DB properties binding dictionary
        /// This field is set as internal, thus it cannot be accessed from other assemblies
        /// but can be accessed from tests using InternalsVisibleTo attribute
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        #region TableName
        /// <summary>
        /// Static backing field, so a change here affects every BinElem instance.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion
        #region BinID
        /// <summary>
        /// BinID, ElemID and ElemType together form the key; all three must be set before the
        /// element can identify a row.
        /// </summary>
        [FieldDBName(true, "BinID", true, false, false, false, true)]
        public DataPrimitif<int> BinID
        {
            get { return this.m_BinID; }
        }
        #endregion
        #region ElemID
        [FieldDBName(true, "ElemID", true, false, false, false, true)]
        public DataPrimitif<int> ElemID
        {
            get { return this.m_ElemID; }
        }
        #endregion
        #region ElemType
        [FieldDBName(true, "ElemType", true, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.BinElemType, byte> ElemType
        {
            get { return this.m_ElemType; }
        }
        #endregion
        #region CreationOrder
        /// <summary>
        /// The attribute flags on CreationOrder differ from those on UserOrder, so the base class
        /// handles the two columns differently.
        /// </summary>
        [FieldDBName(true, "CreationOrder", false, false, true, false, false)]
        public DataPrimitif<Int32> CreationOrder
        {
            get { return this.m_CreationOrder; }
        }
        #endregion
        #region UserOrder
        [FieldDBName(true, "UserOrder", false, true, false, false, false)]
        public DataPrimitif<Int32> UserOrder
        {
            get { return this.m_UserOrder; }
        }
        #endregion
        #endregion

        #region Protected Members
        /// <summary>
        ///   Bin item id [PK]
        /// </summary>
        protected DataPrimitif<Int32> m_BinID = new DataPrimitif<int>();
        /// <summary>
        /// Item id [PK]
        /// </summary>
        protected DataPrimitif<Int32> m_ElemID = new DataPrimitif<int>();
        /// <summary>
        /// Type of item [PK]
        /// </summary>
        protected DataEnum<CIPRemoteConstants.BinElemType, byte> m_ElemType = new DataEnum<CIPRemoteConstants.BinElemType, byte>();
        /// <summary>
        /// The creation order
        /// </summary>
        protected DataPrimitif<Int32> m_CreationOrder=new DataPrimitif<int>();
        /// <summary>
        /// The user order
        /// </summary>
        protected DataPrimitif<Int32> m_UserOrder = new DataPrimitif<int>();
        #endregion

        #region Constructor
        public BinElem()
            : base("BinElem", false, false)
        {

        }
        /// <summary>
        /// Sets only the three key fields; CreationOrder and UserOrder stay unset.
        /// </summary>
        public BinElem(int _binID, int _elemID,CIPRemoteConstants.BinElemType _elemType)
            : base("BinElem", false, false)
        {
            this.m_BinID.Value = _binID;
            this.m_ElemID.Value = _elemID;
            this.m_ElemType.Value = _elemType;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Bin elements are not packed into bytes; this method and both FromByte overloads always
        /// throw.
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
        /// Equality goes through the object overload rather than the base class, so any
        /// Equals(object) override on this type decides the result.
        /// </summary>
        public bool Equals(BinElem other)
        {
            return this.Equals((object)other);
        }
        #endregion

        #region Static Members
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        #endregion
    }
}
