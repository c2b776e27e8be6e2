/*
 * Describes a data object for the "KeywordTreeAccess" table with three typed column fields
 * (UserID, KeywordTreeID, IsProprio), each read through a getter-only property whose attribute
 * names its column. The table name and both binding dictionaries live in static fields, so every
 * instance reads and writes the same values.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("KeywordTreeAccess")]
    internal class KeywordTreeAccess : DataObjectBase<IDAKeywordTreeAccess, KeywordTreeAccess>, IDAKeywordTreeAccess
    {
        /// <summary>
        /// Both accessors use one static field, so a set through any instance changes the binding
        /// for every instance.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        /// <summary>
        /// Differs from IsProprio's attribute only in the third argument, which is true for UserID
        /// and KeywordTreeID.
        /// </summary>
        [FieldDBNameAttribute(true, "UserID", true, true, false, false, false)]
        public DataPrimitif<int> UserID
        {
            // There is no setter, so callers change the value through the returned wrapper.
            get { return m_UserID; }
        }

        [FieldDBNameAttribute(true, "KeywordTreeID", true, true, false, false, false)]
        public DataPrimitif<int> KeywordTreeID
        {
            get { return m_KeywordTreeID; }
        }

        [FieldDBNameAttribute(true, "IsProprio", false, true, false, false, false)]
        public DataPrimitif<bool> IsProprio
        {
            get { return m_IsProprio; }
        }

        /// <summary>
        /// Set inline, so each instance gets its own wrappers and the getters don't start out null.
        /// </summary>
        protected DataPrimitif<int> m_UserID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KeywordTreeID = new DataPrimitif<int>();
        protected DataPrimitif<bool> m_IsProprio = new DataPrimitif<bool>();

        public KeywordTreeAccess()
            : base()
        {
        }

        /// <summary>
        /// These start null or empty and change only when assigned through the properties above.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;
    }
}
