/*
 * Represents one UFComboFieldValue entry as a data object, made of a UFID, a ProfileID, a Value
 * text and an Order. Each is stored in a DataPrimitif behind a get-only property that carries a
 * FieldDBName attribute. Because there is no parameter constructor, the object is filled through
 * the wrappers after the parameterless constructor, which passes "UFComboFieldValue" to the base
 * class.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("UFComboFieldValue")]
    [Serializable()]
    internal class UFComboFieldValue : DataObjectBase<IDAUFComboFieldValue, UFComboFieldValue>, IDAPrivateUFComboFieldValue
    {
        #region Class members

        private const string XML_UFCOMBO_VALUE = "value";
       
        /// <summary>
        /// Binding
        /// </summary>        
        override internal Dictionary<string, DataObjectBaseBinding> PropertiesBinding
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
        override public Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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
        override public string TableName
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
        /// <summary>
        /// These statics are shared by every UFComboFieldValue instance. The dictionaries stay null
        /// and the name stays empty until their setters assign them.
        /// </summary>
        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static private string s_TableName = string.Empty;

        /// <summary>
        /// These four wrappers hold all of the object's data. Each one stays at whatever the
        /// wrapper starts with until a caller sets its Value through the property.
        /// </summary>
        protected DataPrimitif<int> m_UFID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Value = new DataPrimitif<string>();
        protected DataPrimitif<int> m_Order = new DataPrimitif<int>();                        

        #endregion

        #region Public property

        [FieldDBName(true, "UFID", false, false, false, false, true)]
        public DataPrimitif<int> UFID
        {
            get { return m_UFID; }
        }
        [FieldDBName(true, "ProfileID", false, true, false, false, true)]
        public DataPrimitif<int> ProfileID
        {
            get { return m_ProfileID; }
        }
        /// <summary>
        /// Value and Order pass false as the last FieldDBName flag, while UFID and ProfileID pass
        /// true. ProfileID is the only one that sets the fourth flag.
        /// </summary>
        [FieldDBName(true, "Value", false, false, false, false, false)]
        public DataPrimitif<string> Value
        {
            get { return m_Value; }
        }
        [FieldDBName(true, "Order", false, false, false, false, false)]
        public DataPrimitif<int> Order
        {
            get { return m_Order; }
        }
        
        #endregion

        #region public methods
        /// <summary>
        /// Constructor
        /// </summary>
        public UFComboFieldValue()
            : base("UFComboFieldValue")
        {

        }
        
        #endregion
    }
}
