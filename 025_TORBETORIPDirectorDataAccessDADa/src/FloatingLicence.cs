/*
 * Maps one row of the FloatingLicence table to an object whose six columns are each held in a
 * DataPrimitif wrapper tagged with FieldDBNameAttribute. The class gives the generic
 * DataObjectBase its own binding tables and table name through overridden properties. These values
 * live in statics, so every FloatingLicence instance shares them. Column values are reached
 * through get-only properties that hand back the wrapper itself.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;

    [TableDBNameAttribute("FloatingLicence"), Serializable]
    internal class FloatingLicence : DataObjectBase<IDAFloatingLicence, FloatingLicence>, IDAFloatingLicence, IDADataObjectBase<IDAFloatingLicence>, ICloneable, IComparable, IEquatable<IDAFloatingLicence>, IComparable<IDAFloatingLicence>
    {
        /// <summary>
        /// Reads and writes the static s_PropertiesBinding. A value set through one instance is
        /// seen by every FloatingLicence instance, while other data object classes keep their own
        /// tables.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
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

        /// <summary>
        /// Follows the same sharing rule as PropertiesBinding but is kept in a separate static, so
        /// the two tables can differ.
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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

        public override string TableName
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
        /// Like every column property here, it has no setter. Callers change the value through the
        /// returned wrapper, and this class never swaps the wrapper for another object.
        /// </summary>
        [FieldDBNameAttribute(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get
            {
                return m_ID;
            }
        }

        [FieldDBNameAttribute(true, "ApplicationID", false, true, false, false, true)]
        public DataPrimitif<int> ApplicationID
        {
            get
            {
                return m_ApplicationID;
            }
        }

        [FieldDBNameAttribute(true, "ModuleID", false, true, false, false, false)]
        public DataPrimitif<int> ModuleID
        {
            get
            {
                return m_ModuleID;
            }
        }

        [FieldDBNameAttribute(true, "MachineID", false, true, false, false, false)]
        public DataPrimitif<int> MachineID
        {
            get
            {
                return m_MachineID;
            }
        }

        [FieldDBNameAttribute(true, "MachineName", false, true, false, false, false)]
        public DataPrimitif<string> MachineName
        {
            get
            {
                return m_MachineName;
            }
        }

        [FieldDBNameAttribute(true, "Watchdog", false, true, false, false, false)]
        public DataPrimitif<DateTime> Watchdog
        {
            get
            {
                return m_Watchdog;
            }
        }

        /// <summary>
        /// Each wrapper is created during construction, so a new instance never returns null from a
        /// column property.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_ApplicationID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_ModuleID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_MachineID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_MachineName = new DataPrimitif<string>();
        protected DataPrimitif<DateTime> m_Watchdog = new DataPrimitif<DateTime>();
        /// <summary>
        /// All three statics start empty, as null tables and an empty name, and only the overridden
        /// property setters above change them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        public FloatingLicence()
            : base("FloatingLicence", 0, 0)
        {
        }
    }
}
