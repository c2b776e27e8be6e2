/*
 * Describes one row of the LogsheetMetaProfile table as a data object. Each column value is held
 * in its own DataPrimitif wrapper and exposed by a get-only property whose FieldDBName attribute
 * names the column. The binding maps and the table name are statics, so every instance shares
 * them. Apart from its type arguments to DataObjectBase and the name it passes to the base
 * constructor, the class defines no behaviour of its own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("LogsheetMetaProfile")]
    [Serializable]
    class LogsheetMetaProfile : DataObjectBase<IDALogsheetMetaProfile, LogsheetMetaProfile>, IDAPrivateLogsheetMetaProfile
    {
        #region Variable
        /// <summary>
        /// Static: one property binding map for the whole class, replaced for all instances through
        /// the setter below; the DB map is shared the same way.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// Each wrapper is created together with the object, so the getters never return null, and
        /// since they have no setter, callers change values through the wrapper instead of
        /// replacing it.
        /// </summary>
        private DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        private DataPrimitif<String> m_Name = new DataPrimitif<String>();
        private DataPrimitif<String> m_Description = new DataPrimitif<String>();
        private DataPrimitif<Int32> m_LogsheetProfileID = new DataPrimitif<Int32>();
        private DataPrimitif<Int32> m_AKProfileID = new DataPrimitif<Int32>();
        private DataPrimitif<Boolean> m_Default = new DataPrimitif<Boolean>();
        private DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
        /// <summary>
        /// Protected rather than private, so a derived class can reach the Guid wrapper directly.
        /// </summary>
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();

        /// <summary>
        /// Starts empty and only changes through the TableName setter; it is kept apart from the
        /// TableDBName attribute value.
        /// </summary>
        private static string s_TableName = string.Empty;
        #endregion

        #region Accessor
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
        public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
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

        #region ID
        /// <summary>
        /// ID and Name use the seven-argument FieldDBName form; the other columns pass fewer
        /// arguments and leave the rest to what the attribute defines.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get
            {
                return m_ID;
            }
        }
        #endregion

        #region Name
        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<String> Name
        {
            get
            {
                return m_Name;
            }
        }
        #endregion

        #region CreationDate
        [FieldDBName(true, "CreationDate")]
        public DataPrimitif<DateTime> CreationDate
        {
            get
            {
                return m_CreationDate;
            }
        }
        #endregion

        #region Description
        [FieldDBName(true, "Description", false, true)]
        public DataPrimitif<String> Description
        {
            get
            {
                return m_Description;
            }
        }
        #endregion

        #region LogsheetProfileID
        [FieldDBName(true, "LogsheetProfileID", false, true)]
        public DataPrimitif<Int32> LogsheetProfileID
        {
            get
            {
                return m_LogsheetProfileID;
            }
        }
        #endregion

        #region m_AKProfileID
        [FieldDBName(true, "AKProfileID", false, true)]
        public DataPrimitif<Int32> AKProfileID
        {
            get
            {
                return m_AKProfileID;
            }
        }
        #endregion

        #region m_Default
        [FieldDBName(true, "Default", false, true)]
        public DataPrimitif<Boolean> Default
        {
            get
            {
                return m_Default;
            }
        }
        #endregion
      
        #region m_Guid
        [FieldDBName(true, "Guid", false, true)]
        public DataPrimitif<Guid> Guid
        {
            get
            {
                return m_Guid;
            }
        }
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// The field initialisers have already built every wrapper, so the constructor only
        /// forwards the object name to DataObjectBase.
        /// </summary>
        public LogsheetMetaProfile()
            : base("LogsheetMetaProfile")
        {
        }
        #endregion
    }
}
