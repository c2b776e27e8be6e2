/*
 * Maps rows of the CdmManagement table onto an object with three columns, CdmManaging,
 * WatchDogManaging and SourceItemID, each held in a DataPrimitif wrapper and tagged with a
 * FieldDBName attribute that names its column. The binding dictionaries and the table name live in
 * static fields behind overridden properties, so every instance shares one copy.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// CdmManagement description
    /// - DataTableName: CdmManagement
    /// </summary>
    [Serializable]
    [TableDBName("CdmManagement")]
    internal class CdmManagement : DataObjectBase<IDACdmManagement, CdmManagement>, IDACdmManagement
    {
        #region Private properties
        /// <summary>
        /// Each wrapper is created with the object and the properties below have no setter, so the
        /// wrapper instance stays the same for the object's lifetime.
        /// </summary>
        protected DataPrimitif<int> m_CdmManaging = new DataPrimitif<int>();
        protected DataPrimitif<DateTime> m_WatchDogManaging = new DataPrimitif<DateTime>();
        protected DataPrimitif<int> m_SourceItemID = new DataPrimitif<int>();
        #endregion
        #region Properties
        /// <summary>
        /// Reads and writes the static s_PropertiesBinding, so assigning it through any instance
        /// changes it for every CdmManagement; it stays null until first assigned.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override String TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        [FieldDBName(true, "CdmManaging", false, true, false, false, false)]
        public DataPrimitif<int> CdmManaging
        {
            get { return m_CdmManaging; }
        }
        [FieldDBName(true, "WatchDogManaging", false, true, false, false, false)]
        public DataPrimitif<DateTime> WatchDogManaging
        {
            get { return m_WatchDogManaging; }
        }
        /// <summary>
        /// Unlike the two columns above, this attribute sets the third and sixth flags and clears
        /// the fourth.
        /// </summary>
        [FieldDBName(true, "SourceItemID", true, false, false, true, false)]
        public DataPrimitif<int> SourceItemID
        {
            get { return m_SourceItemID; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="CdmManagement"/> class.
        /// </summary>
        public CdmManagement()
            : base("CdmManagement", 0, 0) 
        { }
        

        #endregion
        /// <summary>
        /// Shared by all instances: both dictionaries start null and the table name starts empty
        /// until assigned through the properties.
        /// </summary>
        static private Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        static private Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static private String s_TableName = string.Empty;
    }
}
