/*
 * Describes one ingest group record for the database table named IngestGroup: a date range, a
 * group type, a start timecode, a duration, a frequency and one flag per weekday. Each column
 * lives in its own DataPrimitif or DataObject wrapper field, created with the object and exposed
 * through a getter-only property whose FieldDBName attribute gives the column name. The binding
 * dictionaries and the table name are static, so every IngestGroup instance reads and writes the
 * same copies through the overridden properties.
 */
using System;
using System.Collections.Generic;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Define a group of records
    /// </summary>
    [Serializable()]
    [TableDBName("IngestGroup")]
    public class IngestGroup : DataObjectBase
    {
        #region Overridable properties

        /// <summary>
        /// Reads and writes the static s_PropertiesBinding, so assigning through any one instance
        /// replaces the bindings seen by all IngestGroup objects; it stays null until something
        /// assigns it.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        /// <summary>
        /// Backed by the static s_TableName, which starts as an empty string; the TableDBName
        /// attribute on the class is a separate source of the name, and it is the one orderBy
        /// reads.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion

        #region Private Attributes

        /// <summary>
        /// Both binding maps are static, so one pair serves the whole type;
        /// ListDataObjectBase.ToDataTable walks DBPropertiesBinding to build its columns and row
        /// cells.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";

        #endregion

        #region Properties

        [FieldDBName(true, "ID", true, false, true)]
        public DataPrimitif<Int32> ID
        {
            // There is no setter: callers change the value through the returned wrapper, and the
            // same wrapper instance comes back on every call, which orderBy relies on when it
            // matches a property by reference.
            get { return m_ID; }
        }

        [FieldDBName(true, "GroupGuid")]
        public DataPrimitif<String> GroupGuid
        {
            get { return m_GroupGuid; }
        }

        [FieldDBName(true, "DateFrom")]
        public DataPrimitif<DateTime> DateFrom
        {
            get { return m_DateFrom; }
        }

        [FieldDBName(true, "DateTo")]
        public DataPrimitif<DateTime> DateTo
        {
            get { return m_DateTo; }
        }

        [FieldDBName(true, "GroupType")]
        public DataPrimitif<byte> GroupType
        {
            get { return m_GroupType; }
        }

        [FieldDBName(true, "TCIn", false, true)]
        public DataObject<TimeCode> TCIn
        {
            get { return m_TcIn; }
        }

        [FieldDBName(true, "Duration")]
        public DataPrimitif<Int32> Duration
        {
            get { return m_Duration; }
        }

        [FieldDBName(true, "Frequence", false, true)]
        public DataPrimitif<Int32> Frequence
        {
            get { return m_Frequence; }
        }

        [FieldDBName(true, "Monday")]
        public DataPrimitif<bool> Monday
        {
            get { return m_Monday; }
        }

        [FieldDBName(true, "Tuesday")]
        public DataPrimitif<bool> Tuesday
        {
            get { return m_Tuesday; }
        }

        [FieldDBName(true, "Wednesday")]
        public DataPrimitif<bool> Wednesday
        {
            get { return m_Wednesday; }
        }

        [FieldDBName(true, "Thursday")]
        public DataPrimitif<bool> Thursday
        {
            get { return m_Thursday; }
        }

        [FieldDBName(true, "Friday")]
        public DataPrimitif<bool> Friday
        {
            get { return m_Friday; }
        }

        [FieldDBName(true, "Saturday")]
        public DataPrimitif<bool> Saturday
        {
            get { return m_Saturday; }
        }

        [FieldDBName(true, "Sunday")]
        public DataPrimitif<bool> Sunday
        {
            get { return m_Sunday; }
        }

        /// <summary>
        /// Every wrapper is created at construction, so the getters never return null and a new
        /// record holds wrappers in their initial state; the fields are protected so derived types
        /// can reach them.
        /// </summary>
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        protected DataPrimitif<String> m_GroupGuid = new DataPrimitif<String>();
        protected DataPrimitif<DateTime> m_DateFrom = new DataPrimitif<DateTime>();
        protected DataPrimitif<DateTime> m_DateTo = new DataPrimitif<DateTime>();
        protected DataPrimitif<byte> m_GroupType = new DataPrimitif<byte>();
        protected DataObject<TimeCode> m_TcIn = new DataObject<TimeCode>();
        protected DataPrimitif<Int32> m_Duration = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_Frequence = new DataPrimitif<Int32>();
        /// <summary>
        /// Seven independent flags, one per weekday from Monday to Sunday, each mapped to a column
        /// of the same name.
        /// </summary>
        protected DataPrimitif<bool> m_Monday = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_Tuesday = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_Wednesday = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_Thursday = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_Friday = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_Saturday = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_Sunday = new DataPrimitif<bool>();
        #endregion

        #region Constructor

        /// <summary>
        /// Passes the table name IngestGroup and two zero arguments to the DataObjectBase
        /// constructor.
        /// </summary>
        public IngestGroup()
            : base("IngestGroup", 0, 0)
        {
        }

        #endregion

        #region Overriden public methods

        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
