/*
 * Describes one row of the AsWillRunLogParameters table as a data object with three values: an int
 * element count per file, an int refresh interval and a string root folder. Each value sits in its
 * own DataPrimitif holder, which is created with the instance and exposed read-only, so callers
 * change the holder's contents rather than replace it. The binding dictionaries and the table name
 * are kept in static fields. All instances of this class share them, while other data-object
 * classes keep their own.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [System.Serializable()]
    [TableDBName("AsWillRunLogParameters")]
    class AsWillRunLogParameters : DataObjectBase<IDAAsWillRunLogParameters, AsWillRunLogParameters>, IDAAsWillRunLogParameters
    {
        #region PropertyBag
        protected DataPrimitif<int> m_MaxNbElemInFile = new DataPrimitif<int>();
        protected DataPrimitif<int> m_RefeshInterval = new DataPrimitif<int>();
        protected DataPrimitif<string> m_RootFolder = new DataPrimitif<string>();

        #region propertyBag
        /// <summary>
        /// Null until something assigns it through the setter. Because it is static, every
        /// AsWillRunLogParameters instance reads and writes this same dictionary.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal
            override
            System.Collections.Generic.Dictionary<string, DataObjectBaseBinding>
            PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public
            override
            System.Collections.Generic.Dictionary<string, DataObjectBaseBinding>
            DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Shared by all instances like the two dictionaries above, and empty until assigned
        /// through the setter.
        /// </summary>
        private static string s_TableName = string.Empty;
        public
            override
            string
            TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        #endregion //propertyBag
        #region Properties

        /// <summary>
        /// All three fields here are marked Key = true and CanUpdate = false, and none is marked
        /// usable for search.
        /// </summary>
        [FieldDBName(PropertyName = "MaxNbElemInFile", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = false, IsID = false, CanBeNul = true)]
        public
            DataPrimitif<int>
            MaxNbElemInFile
        {
            get { return m_MaxNbElemInFile; }
        }
        [FieldDBName(PropertyName = "RefeshInterval", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = false, IsID = false, CanBeNul = true)]
        public
            DataPrimitif<int>
            RefeshInterval
        {
            get { return m_RefeshInterval; }
        }
        [FieldDBName(PropertyName = "RootFolder", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = false, IsID = false, CanBeNul = true)]
        public
            DataPrimitif<string>
            RootFolder
        {
            get { return m_RootFolder; }
        }


        #endregion
        #endregion //PropertyBag

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public
            AsWillRunLogParameters()
            :
                base("AsWillRunLogParameters")
        {

        }

        #endregion //Constructors
    }
}
