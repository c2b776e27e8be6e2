/*
 * Holds one row of the BinElem table as a data object, with BinID, ElemID, ElemType, CreationOrder
 * and UserOrder each kept in its own value wrapper. Each property only returns its wrapper, so
 * callers change values through the wrapper and never replace it. The overrides at the end send
 * the base class's binding maps and table name to static fields, so one set is shared by every
 * BinElem instance.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[Serializable()]
	[TableDBName("BinElem")]
	internal class BinElem : DataObjectBase<IDABinElem, BinElem>, IDABinElem
    {
        #region Properties Definition

        /// <summary>
        /// BinID, ElemID and ElemType carry the same flag pattern in their FieldDBName attributes,
        /// while CreationOrder and UserOrder each use a different one.
        /// </summary>
        [FieldDBName(true, "BinID", true, false, false, false, true)]
        public DataPrimitif<int> BinID
        {
            get { return m_BinID; }
        }

        [FieldDBName(true, "ElemID", true, false, false, false, true)]
        public DataPrimitif<int> ElemID
        {
            get { return m_ElemID; }
        }

        /// <summary>
        /// The enum is paired with byte in its wrapper type, so the value is held against a
        /// byte-sized column type.
        /// </summary>
        [FieldDBName(true, "ElemType", true, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.BinElemType, byte> ElemType
        {
            get { return m_ElemType; }
        }

        [FieldDBName(true, "CreationOrder", false, false, true, false, false)]
        public DataPrimitif<int> CreationOrder
        {
            get { return m_CreationOrder; }
        }

        [FieldDBName(true, "UserOrder", false, true, false, false, false)]
        public DataPrimitif<int> UserOrder
        {
            get { return m_UserOrder; }
        }
        #endregion

        #region DataMembers Definition
        /// <summary>
        /// Each wrapper is created at construction and never reassigned, so the property getters
        /// never return null.
        /// </summary>
        protected DataPrimitif<int> m_BinID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_ElemID = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.BinElemType, byte> m_ElemType = new DataEnum<CIPRemoteConstants.BinElemType, byte>();
        protected DataPrimitif<int> m_CreationOrder = new DataPrimitif<int>();
        protected DataPrimitif<int> m_UserOrder = new DataPrimitif<int>();
        #endregion

        #region Ctor/Dtor
        public BinElem()
            : base("BinElem", 0, 0)
        {
        }
        #endregion

        #region Static members

        /// <summary>
        /// Reads and writes the static field, so a value assigned through any one instance is seen
        /// by all BinElem instances.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return BinElem.s_PropertiesBinding; }
            set { BinElem.s_PropertiesBinding = value; }
        }

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return BinElem.s_DBPropertiesBinding; }
            set { BinElem.s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return BinElem.s_TableName; }
            set { BinElem.s_TableName = value; }
        }

        /// <summary>
        /// Both maps start as null and the table name starts empty until something assigns them
        /// through the setters above.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        private static string s_TableName = string.Empty;
        #endregion
    }
}
