/*
 * Describes a row of the AutoCompleteSearch table: an ID, the search text, its DASearchContext
 * stored as Int32, and a popularity count. Each column is a wrapper field exposed through a getter
 * marked with FieldDBName. Like the other data objects here, it keeps its binding dictionaries and
 * table name in static fields shared by all instances.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;



namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("AutoCompleteSearch")]
    [Serializable]
    internal class AutoCompleteSearch : DataObjectBase<IDAAutoCompleteSearch, AutoCompleteSearch>, IDAAutoCompleteSearch, IDAAutoCompleteItem // public and protected private
    {
        #region PROTECTED ATTRIBUTES
        /// <summary>
        /// Backs both DataPrimitifID, the column-marked wrapper, and the plain Int32 ID property.
        /// </summary>
        private DataPrimitif<Int32> m_DataPrimitifID = new DataPrimitif<Int32>();
        private DataPrimitif<String> m_Search = new DataPrimitif<String>();
        private DataEnum<DASearchContext, Int32> m_SearchContext = new DataEnum<DASearchContext, Int32>();
        private DataPrimitif<Int32> m_Popularity = new DataPrimitif<Int32>();
        #endregion PROTECTED ATTRIBUTES
        #region PRIVATE ATTRIBUTES
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = string.Empty;
        #endregion PRIVATE ATTRIBUTES
        #region CONSTRUCTOR
        /// <summary>
        /// Constructor
        /// </summary>
        public AutoCompleteSearch()
            : base("AutoCompleteSearch")
        {

        }
        #endregion CONSTRUCTOR

        #region PROTECTED PROPERTIES
        /// <summary>
        /// Each accessor reads or replaces the single static dictionary, so a value set through any
        /// instance is seen by all.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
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
        #region PROPS
        #endregion PROPS
        #endregion PROTECTED PROPERTIES

        #region PUBLIC PROPERTIES

        #region ATT
        public override System.Collections.Generic.Dictionary<System.String, DataObjectBaseBinding> DBPropertiesBinding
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

        public override String TableName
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

        #endregion ATT

        /// <summary>
        /// The ID column carries a different set of FieldDBName flags from the three other columns.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> DataPrimitifID { get { return m_DataPrimitifID; } }


        /// <summary>
        /// Reads through the wrapper's conversion to Int32 and writes to its Value, so ID and
        /// DataPrimitifID share one stored value.
        /// </summary>
        public Int32 ID { get { return m_DataPrimitifID; } set { m_DataPrimitifID.Value = value; } }

        [FieldDBName(true, "Search", false, false, false, false, false)]
        public DataPrimitif<String> Search { get { return m_Search; } }
        [FieldDBName(true, "SearchContext", false, false, false, false, false)]
        public DataEnum<DASearchContext, Int32> SearchContext { get { return m_SearchContext; } }
        [FieldDBName(true, "Popularity", false, false, false, false, false)]
        public DataPrimitif<Int32> Popularity { get { return m_Popularity; } }



        /// <summary>
        /// A plain auto-property with no FieldDBName attribute and no wrapper field, unlike the
        /// four column properties.
        /// </summary>
        public Int32 LastUsed { get; set; }
        #endregion PUBLIC PROPERTIES
    }
}
