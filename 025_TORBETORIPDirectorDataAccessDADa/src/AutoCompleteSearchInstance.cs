/*
 * Describes a row of the AutoCompleteSearchInstance table, holding an AutoCompleteSearchID and a
 * Timestamp. Each is kept in a wrapper field and exposed through a getter marked with FieldDBName.
 * The binding dictionaries and table name are static, shared by every instance, and null or empty
 * until assigned.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;



namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("AutoCompleteSearchInstance")]
    [Serializable]
    internal class AutoCompleteSearchInstance : DataObjectBase<IDAAutoCompleteSearchInstance, AutoCompleteSearchInstance>, IDAAutoCompleteSearchInstance // public and protected private
    {
        #region PROTECTED ATTRIBUTES
        private DataPrimitif<Int32> m_AutoCompleteSearchID = new DataPrimitif<Int32>();
        private DataPrimitif<DateTime> m_Timestamp = new DataPrimitif<DateTime>();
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
        public AutoCompleteSearchInstance()
            : base("AutoCompleteSearchInstance")
        {

        }
        #endregion CONSTRUCTOR

        #region PROTECTED PROPERTIES
        /// <summary>
        /// Reads or replaces the static dictionary, so a value set through one instance is seen by
        /// every instance.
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
        /// Neither column carries the flag set that AutoCompleteSearch uses for its ID column; both
        /// use the set given to its ordinary columns.
        /// </summary>
        [FieldDBName(true, "AutoCompleteSearchID", false, false, false, false, false)]
        public DataPrimitif<Int32> AutoCompleteSearchID { get { return m_AutoCompleteSearchID; } }
        [FieldDBName(true, "Timestamp", false, false, false, false, false)]
        public DataPrimitif<DateTime> Timestamp { get { return m_Timestamp; } }
        #endregion PUBLIC PROPERTIES
    }
}
