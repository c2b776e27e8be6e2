/*
 * Declares the IngestGroup table record as a DataObjectBase mapped by attributes. Each public
 * property returns a typed value holder and carries a FieldDBName attribute naming its column. The
 * binding and table-name overrides store their values in static fields. Every IngestGroup instance
 * therefore shares one set of property bindings and one table name; these start as null and empty
 * and are filled in by whoever assigns them through the base class.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("IngestGroup")]
    internal class IngestGroup : DataObjectBase<IDAIngestGroup, IngestGroup>, IDAPrivateIngestGroup
    {
#region Properties
        /// <summary>
        /// Static, so a binding dictionary assigned through any instance is seen by all instances,
        /// including ones on other threads.
        /// </summary>
        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        override internal Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        override public Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        /// <summary>
        /// Stays empty until something assigns TableName; the constructor's "IngestGroup" argument
        /// goes to the base class, not to this field directly.
        /// </summary>
        static private string s_TableName = string.Empty;
        override public string TableName { get { return s_TableName; } set { s_TableName = value; } }

        #region Fields

        /// <summary>
        /// Of the fifteen mapped columns, only ID passes true as the third and fifth attribute
        /// arguments; every column passes true as the first.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true)]
        public DataPrimitif<int> ID { get { return m_ID; } }
        /// <summary>
        /// Each backing field is created at construction and the properties are get-only, so they
        /// never return null. Callers change a column through its holder rather than replacing it.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();

        [FieldDBName(true, "GroupGuid", false, false, false)]
        public DataPrimitif<string> GroupGuid { get { return m_GroupGuid; } }
        protected DataPrimitif<string> m_GroupGuid = new DataPrimitif<string>();

        [FieldDBName(true, "DateFrom", false, false, false)]
        public DataPrimitif<DateTime> DateFrom { get { return m_DateFrom; } }
        protected DataPrimitif<DateTime> m_DateFrom = new DataPrimitif<DateTime>();

        [FieldDBName(true, "DateTo", false, false, false)]
        public DataPrimitif<DateTime> DateTo { get { return m_DateTo; } }
        protected DataPrimitif<DateTime> m_DateTo = new DataPrimitif<DateTime>();

        [FieldDBName(true, "GroupType", false, false, false)]
        public DataPrimitif<byte> GroupType { get { return m_GroupType; } }
        protected DataPrimitif<byte> m_GroupType = new DataPrimitif<byte>();

        /// <summary>
        /// TCIn is the only column held in a DataObject rather than a DataPrimitif. It and
        /// Frequence are the only ones whose fourth attribute argument is true.
        /// </summary>
        [FieldDBName(true, "TCIn", false, true, false)]
        public DataObject<TimeCode> TCIn { get { return m_TcIn; } }
        protected DataObject<TimeCode> m_TcIn = new DataObject<TimeCode>();

        [FieldDBName(true, "Duration", false, false, false)]
        public DataPrimitif<int> Duration { get { return m_Duration; } }
        protected DataPrimitif<int> m_Duration = new DataPrimitif<int>();

        [FieldDBName(true, "Frequence", false, true, false)]
        public DataPrimitif<int> Frequence { get { return m_Frequence; } }
        protected DataPrimitif<int> m_Frequence = new DataPrimitif<int>();

        /// <summary>
        /// Each weekday is its own bool column, so a schedule is stored as seven independent flags
        /// rather than one combined value.
        /// </summary>
        [FieldDBName(true, "Monday", false, false, false)]
        public DataPrimitif<bool> Monday { get { return m_Monday; } }
        protected DataPrimitif<bool> m_Monday = new DataPrimitif<bool>();

        [FieldDBName(true, "Tuesday", false, false, false)]
        public DataPrimitif<bool> Tuesday { get { return m_Tuesday; } }
        protected DataPrimitif<bool> m_Tuesday = new DataPrimitif<bool>();

        [FieldDBName(true, "Wednesday", false, false, false)]
        public DataPrimitif<bool> Wednesday { get { return m_Wednesday; } }
        protected DataPrimitif<bool> m_Wednesday = new DataPrimitif<bool>();

        [FieldDBName(true, "Thursday", false, false, false)]
        public DataPrimitif<bool> Thursday { get { return m_Thursday; } }
        protected DataPrimitif<bool> m_Thursday = new DataPrimitif<bool>();

        [FieldDBName(true, "Friday", false, false, false)]
        public DataPrimitif<bool> Friday { get { return m_Friday; } }
        protected DataPrimitif<bool> m_Friday = new DataPrimitif<bool>();

        [FieldDBName(true, "Saturday", false, false, false)]
        public DataPrimitif<bool> Saturday { get { return m_Saturday; } }
        protected DataPrimitif<bool> m_Saturday = new DataPrimitif<bool>();

        [FieldDBName(true, "Sunday", false, false, false)]
        public DataPrimitif<bool> Sunday { get { return m_Sunday; } }
        protected DataPrimitif<bool> m_Sunday = new DataPrimitif<bool>();

        #endregion
#endregion
        /// <summary>
        /// The table name passed here matches the TableDBName attribute, so renaming the table
        /// means changing both. The two zeros go to the base constructor unchanged.
        /// </summary>
        public IngestGroup()
            : base("IngestGroup", 0, 0)
        { }
    }
}
