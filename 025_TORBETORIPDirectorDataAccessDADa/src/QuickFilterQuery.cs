/*
 * Describes one row of the QuickFilterQuery table as a data object with three typed value holders
 * (an Int32, an Int16 and a string), each tagged with a FieldDBName attribute that names its
 * column. The binding dictionaries and the table name are kept in static fields, so every instance
 * shares them through the properties it overrides from DataObjectBase.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("QuickFilterQuery")]
    [Serializable]
    class QuickFilterQuery : DataObjectBase<IDAQuickFilterQuery, QuickFilterQuery>, IDAQuickFilterQuery
    {

        #region PropertiesBinding
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        /// <summary>
        /// Static, so one dictionary serves every instance of this class. It starts null, and this
        /// class assigns it only through the setter above.
        /// </summary>
        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        #endregion

        #region DBPropertiesBinding
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        #endregion

        #region TableName
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        /// <summary>
        /// Starts empty even though the TableDBName attribute names the table. A value only arrives
        /// through the setter.
        /// </summary>
        static private string s_TableName = string.Empty;
        #endregion
        
        #region Properties
        #region QuickFilterID
        [FieldDBName(true, "QuickFilterID", true, false, false, false, true)]
        public DataPrimitif<Int32> QuickFilterID { get { return m_QuickFilterID; } }
        /// <summary>
        /// The holder is created with the object, so the read-only property never returns null.
        /// Callers change the value inside the holder instead of replacing it.
        /// </summary>
        protected DataPrimitif<Int32> m_QuickFilterID = new DataPrimitif<Int32>();
        #endregion
       
        #region Plugin
        [FieldDBName(true, "Plugin", true, false, true, false, true)]
        public DataPrimitif<Int16> Plugin { get { return m_Plugin; } }
        protected DataPrimitif<Int16> m_Plugin = new DataPrimitif<Int16>();
        #endregion
        
        #region Request
        [FieldDBName(true, "Request", false, false, false, false, true)]
        public DataPrimitif<String> Request { get { return m_Request; } }
        protected DataPrimitif<String> m_Request = new DataPrimitif<String>();
        #endregion
        

       
        #endregion

        #region Constructor
        /// <summary>
        /// Passes the class name and two zeros to the base constructor. Every column holder keeps
        /// its default state.
        /// </summary>
        public QuickFilterQuery(): base("QuickFilterQuery", 0, 0) { }
        #endregion
    }
}
