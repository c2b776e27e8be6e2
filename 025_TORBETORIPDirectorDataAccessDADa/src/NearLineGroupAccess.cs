/*
 * Declares a data object holding four per-instance values: a storage id, a user id and two flags
 * named Read and Write. It also declares an empty companion class for the static interface. The
 * class is tagged with the table name NO_TABLE instead of a table, and its constructor hands a
 * fixed name and two zero arguments to DataObjectBase. As in the other data objects, the binding
 * tables and the table name are kept in static fields shared by all instances.
 */
using System;
using System.Collections.Generic;

using System.Data.Common;
using System.Data.SqlClient;


using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Declares no members of its own.
    /// </summary>
    [Serializable()]
    internal class NearLineGroupAccessStatic : IDANearLineGroupAccessStatic
    {
    }

    [TableDBNameAttribute("NO_TABLE")]
    [Serializable()]
    internal class NearLineGroupAccess : DataObjectBase<IDANearLineGroupAccess,NearLineGroupAccess>, IDANearLineGroupAccess
    {
        #region Private Local Variables
        /// <summary>
        /// These fields are protected rather than private, so a derived class can reach the
        /// wrappers directly. All four are created along with the instance.
        /// </summary>
        protected DataPrimitif<int> m_StorageId = new DataPrimitif<int>();
        protected DataPrimitif<int> m_UserId = new DataPrimitif<int>();
        protected DataPrimitif<bool> m_Write = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_Read = new DataPrimitif<bool>();
        #endregion private Local Variables

        /// <summary>
        /// Static: a table assigned through this setter on any instance is the one every
        /// NearLineGroupAccess sees afterwards.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        private static string s_TableName = String.Empty;
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        /// <summary>
        /// Every field here has true as its fourth attribute argument, unlike those in
        /// LogsheetAsset. StorageId alone also has true as its third.
        /// </summary>
        [FieldDBNameAttribute(true, "Read", false, true, false, false, true)]
        public DataPrimitif<bool> Read
        {
            get { return m_Read; }
        }

        [FieldDBNameAttribute(true, "StorageId", true, true, false, false, true)]
        public DataPrimitif<int> StorageId
        {
            get { return m_StorageId; }
        }

        [FieldDBNameAttribute(true, "UserId", false, true, false, false, true)]
        public DataPrimitif<int> UserId
        {
            get { return m_UserId; }
        }

        [FieldDBNameAttribute(true, "Write", false, true, false, false, true)]
        public DataPrimitif<bool> Write
        {
            get { return m_Write; }
        }

        /// <summary>
        /// The base receives the class name and two zeros. Their effect is decided entirely inside
        /// DataObjectBase.
        /// </summary>
        public NearLineGroupAccess()
            : base("NearLineGroupAccess", 0, 0)
        {
        }
    }
}
