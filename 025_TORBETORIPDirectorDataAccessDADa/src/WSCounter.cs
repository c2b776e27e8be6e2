/*
 * Maps one row of the WSCounter table to an object with an ID, a name, an integer value and a
 * length, each held in a DataPrimitif wrapper. The FieldDBNameAttribute on each property ties it
 * to the column of the same name. The class only declares these fields and their bindings, and has
 * no methods beyond its constructor.
 */
#region USING

using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("WSCounter")] // In DataBase
    internal class WSCounter : DataObjectBase<IDAWSCounter, WSCounter>, IDAWSCounter
    {
        #region Private/Protected attributes
        /// <summary>
        /// Field wrappers are created once per instance and exposed through get-only properties, so
        /// callers change the wrapped values rather than replace the wrappers.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<int> m_Value = new DataPrimitif<int>();
        protected DataPrimitif<int> m_Length = new DataPrimitif<int>();

        //static variables
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Static, so the bindings and the table name are shared by every WSCounter instance.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static string s_TableName = string.Empty;
        #endregion

        #region Properties
        /// <summary>
        /// Corresponds to the field Properties Binding
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Corresponds to the field Properties Binding
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Corresponds to the field Table Name
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        [FieldDBNameAttribute(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        /// <summary>
        /// WSCounter run-time name
        /// </summary>
        [FieldDBNameAttribute(true, "Name", false, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// counter value
        /// </summary>
        [FieldDBNameAttribute(true, "Value", false)]
        public DataPrimitif<int> Value
        {
            get { return m_Value; }
        }

        /// <summary>
        /// WSCounter Field Length
        /// </summary>
        [FieldDBNameAttribute(true, "Length", false)]
        public DataPrimitif<int> Length
        {
            get { return m_Length; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Passes the class name to the base constructor, matching the name given in
        /// TableDBNameAttribute.
        /// </summary>
        public WSCounter():base("WSCounter")
        {
        }
        #endregion
    }
}
