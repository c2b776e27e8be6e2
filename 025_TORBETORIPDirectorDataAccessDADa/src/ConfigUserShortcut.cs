/*
 * Maps one row to an object keyed by UserID and ShortcutID, with the same VK, ScanCode,
 * UseScanCode and Application columns as ConfigShortcut. The class attribute names the
 * ConfigShortcut table, while the base DataObjectBase is built with the name "ConfigUserShortcut".
 * The binding dictionaries and table name sit in static fields of this class. Because statics are
 * per class, these are separate from ConfigShortcut's, yet shared by every ConfigUserShortcut
 * instance.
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
    internal class ConfigUserShortcut : DataObjectBase<IDAConfigUserShortcut,ConfigUserShortcut>, IDAConfigUserShortcut
    {
        #region Constructor 

        //--------------------------------------------------
        // constructor : ConfigUserShortcut
        //--------------------------------------------------
        // requirement : ConfigUserShortcut object constructor
        public ConfigUserShortcut()
            : base("ConfigUserShortcut", 0, 0)
        {
        }

        #endregion

        #region Bindings

        /// <summary>
        /// Backed by the static s_PropertiesBinding, which starts null. Assigning it through one
        /// instance changes it for all ConfigUserShortcut objects.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        
        //----------------------------------------
        // Db <-> Object
        // default table : ConfigShortcut
        //----------------------------------------
        // requirement : ConfigUserShortcut object table name property
        private static string s_TableName = String.Empty;
        /// <summary>
        /// s_TableName starts empty and is shared class-wide, so a value set here applies to every
        /// instance.
        /// </summary>
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        #endregion

        #region Properties

        /// <summary>
        /// UserID and ShortcutID both pass true in the third attribute position, where the other
        /// four columns pass false. Unlike ConfigShortcut's ID, both pass false in the fifth
        /// position.
        /// </summary>
        [FieldDBNameAttribute(true, "UserID", true, false, false, false, false)]
        public DataPrimitif<int> UserID
        {
            get { return m_UserID; }
        }
        /// <summary>
        /// Each backing field is created with the object and has no setter, so callers change a
        /// value through the returned wrapper.
        /// </summary>
        protected DataPrimitif<int> m_UserID = new DataPrimitif<int>();

        [FieldDBNameAttribute(true, "ShortcutID", true, false, false, false, false)]
        public DataPrimitif<int> ShortcutID
        {
            get { return m_ShortcutID; }
        }
        protected DataPrimitif<int> m_ShortcutID = new DataPrimitif<int>();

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
        protected DataPrimitif<bool> m_UseScanCode = new DataPrimitif<bool>();

        [FieldDBNameAttribute(true, "Application", false, false, false, false, false)]
        public DataPrimitif<int> Application
        {
            get { return m_Application; }
        }
        /// <summary>
        /// Last of the six mapped columns. The ConfigShortcutStatic inserts pass no user value
        /// among their eight positional values.
        /// </summary>
        protected DataPrimitif<int> m_Application = new DataPrimitif<int>();
        #endregion

    } // end of class ConfigUserShortcut
} // end of namespace TORBETOR.IPDirector.DataAccess.DADataObject
