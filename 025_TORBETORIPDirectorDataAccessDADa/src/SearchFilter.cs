/*
 * Describes one row of the SearchFilter table: an ID, a name, a PluginGridType, an owner, a quick
 * text search, a quick timecode search and a recursive keyword flag, each tied to its column by a
 * FieldDBName attribute. As in the other data objects, the binding dictionaries and table name are
 * static, so all instances share them through the overridden properties.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("SearchFilter")]
    [Serializable]
    class SearchFilter : DataObjectBase<IDASearchFilter, SearchFilter>, IDASearchFilter
    {

        #region PropertiesBinding
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        /// <summary>
        /// A single static dictionary for every SearchFilter. It stays null until something assigns
        /// it through the setter.
        /// </summary>
        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        #endregion

        #region DBPropertiesBinding
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        #endregion

        #region TableName
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        static private string s_TableName = string.Empty;
        #endregion
        
        #region Properties
        #region ID
        /// <summary>
        /// ID differs from Name, Type and Owner in its third and fifth attribute arguments, and it
        /// uses the same third-argument value as QuickFilterQuery.QuickFilterID.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID { get { return m_ID; } }
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        #endregion
       
        #region Name
        [FieldDBName(true, "Name", false, false, false, false, true)]
        public DataPrimitif<String> Name { get { return m_Name; } }
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
        #endregion
        
        #region Type
        /// <summary>
        /// Holds a CIPRemoteConstants.PluginGridType value with byte as its second type argument,
        /// the same pairing SdtiNetworkData uses for its enum fields.
        /// </summary>
        [FieldDBName(true, "Type", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.PluginGridType, byte>  Type { get { return m_Type; } }
        protected DataEnum<CIPRemoteConstants.PluginGridType, byte> m_Type = new DataEnum<CIPRemoteConstants.PluginGridType, byte>();
        #endregion

        #region Description
        protected DataPrimitif<String> m_Description = new DataPrimitif<String>();
        #endregion
        
        #region Owner
        [FieldDBName(true, "Owner", false, false, false, false, true)]
        public DataPrimitif<Int32> Owner { get { return m_Owner; } }
        protected DataPrimitif<Int32> m_Owner = new DataPrimitif<Int32>();
        #endregion
        
        #region QuickTextSearch
        /// <summary>
        /// QuickTextSearch, QuickTCSearch and KeywordRecursive set the fourth attribute argument to
        /// true, unlike ID, Name, Type and Owner.
        /// </summary>
        [FieldDBName(true, "QuickTextSearch", false, true, false, false, true)]
        public DataPrimitif<String> QuickTextSearch { get { return m_QuickTextSearch; } } 
        protected DataPrimitif<String> m_QuickTextSearch = new DataPrimitif<String>();
        #endregion
      
        #region QuickTCSearch
        [FieldDBName(true, "QuickTCSearch", false, true, false, false, true)]
        public DataObject<TimeCode> QuickTCSearch { get { return m_QuickTCSearch; } }
        /// <summary>
        /// TimeCode is held in a DataObject wrapper rather than a DataPrimitif, unlike the other
        /// columns here.
        /// </summary>
        protected DataObject<TimeCode> m_QuickTCSearch = new DataObject<TimeCode>();
        #endregion

        #region KeywordRecursive
        [FieldDBName(true, "KeywordRecursive", false, true, false, false, true)]
        public DataPrimitif<bool> KeywordRecursive { get { return m_KeywordRecursive; } }
        protected DataPrimitif<bool> m_KeywordRecursive = new DataPrimitif<bool>();
        #endregion

        #endregion
    
        #region Constructor
        /// <summary>
        /// Passes the class name and two zeros to the base constructor, leaving every column holder
        /// in its default state.
        /// </summary>
        public SearchFilter(): base("SearchFilter", 0, 0) { }
        #endregion
    }
}
