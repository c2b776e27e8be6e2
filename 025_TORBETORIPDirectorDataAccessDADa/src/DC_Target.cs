/*
 * Holds one row of the DC_Target table: a settings ID, an index, a target ID and a directory ID.
 * Each is a typed wrapper exposed through a read-only property tagged with its column name.
 * Binding maps and the table name are static fields shared by every instance, reached through the
 * overridden base properties. This class overrides neither ToByte nor FromByte, so byte conversion
 * is whatever the base type provides.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("DC_Target")]
    internal class DC_Target : DataObjectBase<IDADC_Target, DC_Target>, IDADC_Target
    {
        #region Properties
        /// <summary>
        /// Static backing means a binding map set through one instance applies to every DC_Target;
        /// both start as null.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        /// <summary>
        /// Backed by a static field that starts as an empty string.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        [FieldDBNameAttribute(true, "DCSettingsID", true, false, false, false, true)]
        public DataPrimitif<int> DCSettingsID
        {
            get { return m_DCSettingsID; }
        }
        [FieldDBNameAttribute(true, "Index", true, false, false, false, true)]
        public DataPrimitif<byte> Index
        {
            get { return m_Index; }
        }
        [FieldDBNameAttribute(true, "TargetID", false, true, false, false, true)]
        public DataPrimitif<int> TargetID
        {
            get { return m_TargetID; }
        }
        [FieldDBNameAttribute(true, "DirectoryID", false, true, false, false, true)]
        public DataPrimitif<int> DirectoryID
        {
            get { return m_DirectoryID; }
        }
        #endregion Properties
        #region Members
        /// <summary>
        /// The wrappers are created with the object, so the properties never return null.
        /// </summary>
        protected DataPrimitif<int> m_DCSettingsID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_Index = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_TargetID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_DirectoryID = new DataPrimitif<int>();

        #endregion Members
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        #region Constructors
        /// <summary>
        /// Passes the class name and zero for both length arguments to the base type.
        /// </summary>
        public DC_Target()
            : this("DC_Target", 0, 0)
        {
        }

        protected DC_Target(string _className, int _fieldSelectorLenght, int _unicodeFlagLength)
            : base(_className, _fieldSelectorLenght, _unicodeFlagLength)
        {
        }

        #endregion Constructors
    }
}
