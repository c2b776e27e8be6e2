using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Maps one row of the IPBrowseConfig table, a key and value pair of strings, through the
    /// attribute-based binding of DataObjectBase.
    /// </summary>
    [Serializable]
    [TableDBName("IPBrowseConfig")]
    internal class IPBrowseConfig : DataObjectBase<IDAIPBrowseConfig, IPBrowseConfig>, IDAIPBrowseConfig
    {
        #region Members

        #region Virtual columns (corresponding to Database Columns)

        private DataPrimitif<int> m_ID = new DataPrimitif<int>();
        private DataPrimitif<string> m_Key = new DataPrimitif<string>();
        private DataPrimitif<string> m_Value = new DataPrimitif<string>();

        #endregion Virtual columns (corresponding to Database Columns)

        #endregion Members

        #region Constructor

        /// <summary>
        /// Both lengths passed to the base are 0; DC_AudioAssigment passes the same values.
        /// </summary>
        public IPBrowseConfig()
          : base("IPBrowseConfig", 0, 0)
        {
        }

        #endregion Constructor

        #region Accessors

        /// <summary>
        /// Associate all [property ; DBPropertyBindingAttribute or DBPropertyMergedBindingAttribute] for current class
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        /// <summary>
        /// Associate all [DBProperty name ; DBPropertyBindingAttribute for current class + DBPropertyMergedBindingAttribute fathers' class]
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        /// <summary>
        /// Represent the Name of the table it matches in the Database (FireBird ex :"PROVIDERMETADATA")
        /// </summary>
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        #region DB properties

        /// <summary>
        /// ID is the only column flagged in the third, fifth and seventh positions; Key and Value
        /// carry no flags beyond the first.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID { get { return m_ID; } }
        [FieldDBName(true, "Key", false, false, false, false, false)]
        public DataPrimitif<string> Key { get { return m_Key; } }
        [FieldDBName(true, "Value", false, false, false, false, false)]
        public DataPrimitif<string> Value { get { return m_Value; } }

        #endregion DB properties

        #endregion Accessors

        #region Static

        // There will be only 1 Dictionary in memory for all the [property ; DBPropertyBindingAttribute or DBPropertyMergedBindingAttribute] of the class
        // The accessor SetEntryAssembly will set the dictionary when it will be empty
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        // There will be only 1 Dictionary in memory for all the [DBProperty name ; DBPropertyBindingAttribute] of the class + DBPropertyMergedBindingAttribute of all the fathers
        // The accessor SetEntryAssembly will set the dictionary when it will be empty
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// The binding dictionaries and table name are static, so every instance of this class
        /// shares one copy.
        /// </summary>
        private static string s_TableName = string.Empty;

        #endregion Static
    }
}
