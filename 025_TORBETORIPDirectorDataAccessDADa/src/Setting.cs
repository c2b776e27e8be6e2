/*
 * Maps one row of the Setting table onto a data object holding a numeric ID, a name, a default
 * value, a numeric type and a global flag, each in a wrapper tagged with its column name. Like the
 * other data objects, it keeps its property bindings and table name in private statics shared by
 * all instances, and its one constructor passes the class name to the base.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("Setting")]
    class Setting : DataObjectBase<IDASetting, Setting>, IDASetting
    {
        #region Properties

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

        #endregion

        #region Properties interface and fields

        [FieldDBNameAttribute(true, "ID", true, false, true, false, false)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }
        [FieldDBNameAttribute(true, "Name", false, false, false, false, false)]
        public DataPrimitif<String> Name
        {
            get { return m_Name; }
        }
        /// <summary>
        /// DefaultValue is the only column wrapped in DataObject rather than DataPrimitif, although
        /// it still holds a String.
        /// </summary>
        [FieldDBNameAttribute(true, "DefaultValue", false, false, false, false, false)]
        public DataObject<String> DefaultValue
        {
            get { return m_DefaultValue; }
        }
        [FieldDBNameAttribute(true, "Type", false, false, false, false, false)]
        public DataPrimitif<int> Type
        {
            get { return m_Type; }
        }
        [FieldDBNameAttribute(true, "IsGlobal", false, false, false, false, false)]
        public DataPrimitif<bool> IsGlobal
        {
            get { return m_IsGlobal; }
        }
        #endregion

        #region Protected variable

        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
        protected DataObject<String> m_DefaultValue = new DataObject<String>();
        protected DataPrimitif<int> m_Type = new DataPrimitif<int>();
        protected DataPrimitif<Boolean> m_IsGlobal = new DataPrimitif<Boolean>();
        #endregion

        #region Static variable

        /// <summary>
        /// These are shared by every Setting instance, and because they are private to this class
        /// they stay separate from the bindings of other data object types.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = String.Empty;

        #endregion

        #region Constructor and initialization

        /// <summary>
        /// Passes the class name to the base, as each data object here does with its own name.
        /// </summary>
        public Setting() : base("Setting") { }

        #endregion
    }
}
