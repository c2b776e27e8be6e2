/*
 * Maps one row of the ConfigShortcut table to an object whose ID, VK, ScanCode, UseScanCode and
 * Application columns are each held in a DataPrimitif wrapper. Each wrapper is tagged with a
 * FieldDBNameAttribute that gives its column name. The base DataObjectBase is built with the name
 * "ConfigShortcut" and two zeros. The two binding dictionaries and the table name live in static
 * fields behind override properties, so every ConfigShortcut instance reads the same values. A set
 * made through any one instance is seen by all the others.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("ConfigShortcut")]
    internal class ConfigShortcut : DataObjectBase<IDAConfigShortcut,ConfigShortcut>, IDAConfigShortcut
    {
        #region Constructor 

        //--------------------------------------------------
        // constructor : ConfigShortcut
        //--------------------------------------------------
        // requirement : ConfigShortcut object constructor
        public ConfigShortcut()
            : base("ConfigShortcut", 0, 0)
        {
        }

        #endregion

        #region Bindings

        /// <summary>
        /// Reads and writes the static s_PropertiesBinding, so the dictionary is per class, not per
        /// object. It stays null until something assigns it.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        
        //----------------------------------------
        // Db <-> Object
        // default table : ConfigShortcut
        //----------------------------------------
        // requirement : ConfigShortcut object table name property
        private static string s_TableName = String.Empty;
        /// <summary>
        /// s_TableName starts as an empty string, not as the name given in the class attribute.
        /// Being static, a value set here applies to every instance.
        /// </summary>
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        #endregion

        #region Properties

        /// <summary>
        /// ID is the only property here whose attribute passes true in the third and fifth
        /// positions. VK, ScanCode, UseScanCode and Application pass false there.
        /// </summary>
        [FieldDBNameAttribute(true, "ID", true, false, true, false, false)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// Each backing field is created when the object is built, and no property has a setter.
        /// Callers therefore change a column through the returned DataPrimitif rather than by
        /// replacing it.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();

        [FieldDBNameAttribute(true, "VK", false, false, false, false, false)]
        public DataPrimitif<int> VK
        {
            get { return m_VK; }
        }
        protected DataPrimitif<int> m_VK = new DataPrimitif<int>();

        [FieldDBNameAttribute(true, "ScanCode", false, false, false, false, false)]
        public DataPrimitif<int> ScanCode
        {
            get { return m_ScanCode; }
        }
        protected DataPrimitif<int> m_ScanCode = new DataPrimitif<int>();

        [FieldDBNameAttribute(true, "UseScanCode", false, false, false, false, false)]
        public DataPrimitif<bool> UseScanCode
        {
            get { return m_UseScanCode; }
        }
        /// <summary>
        /// The inserts in ConfigShortcutStatic pass eight positional values, but this class maps
        /// only these five columns.
        /// </summary>
        protected DataPrimitif<bool> m_UseScanCode = new DataPrimitif<bool>();

        [FieldDBNameAttribute(true, "Application", false, false, false, false, false)]
        public DataPrimitif<int> Application
        {
            get { return m_Application; }
        }
        protected DataPrimitif<int> m_Application = new DataPrimitif<int>();
        #endregion

    } // end of class ConfigShortcut
} // end of namespace TORBETOR.IPDirector.DataAccess.DADataObject
