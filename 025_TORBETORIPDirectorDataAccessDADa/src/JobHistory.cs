/*
 * Describes one row of the JobHistory table as a data object. Each column is a DataPrimitif or
 * DataEnum wrapper exposed through a read-only property tagged with FieldDBName, and the
 * TableDBName tag on the class names the table. The generic load and save work lives in
 * DataObjectBase. This class supplies the columns, the constructor arguments and per-class static
 * storage for the binding tables and table name, which the base reads and writes through the
 * overridden properties.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;


namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    [Serializable]
    [TableDBName("JobHistory")]
    class JobHistory : DataObjectBase<IDAJobHistory, JobHistory>, IDAJobHistory {
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();		
        protected DataPrimitif<System.DateTime> m_ExecutionTime = new DataPrimitif<System.DateTime>();		
        /// <summary>
        /// Operation type and status are enum columns carried with a byte type argument, unlike the
        /// plain DataPrimitif columns around them.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.operationType, byte> m_OperationType = new DataEnum<CIPRemoteConstants.operationType, byte>();		
        protected DataPrimitif<string> m_XmlFileIn = new DataPrimitif<string>();		
        protected DataPrimitif<string> m_XmlFileOut = new DataPrimitif<string>();		
        protected DataEnum<CIPRemoteConstants.JobHistoryStatus, byte> m_Status = new DataEnum<CIPRemoteConstants.JobHistoryStatus, byte>();		
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        /// <summary>
        /// Both binding properties and TableName store into static fields of this class, so every
        /// JobHistory instance shares one set of bindings and one table name, kept apart from other
        /// DataObjectBase subclasses that hold their own statics.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding {
            set { s_PropertiesBinding = value; }
            get { return s_PropertiesBinding; }
        }
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding {
            set { s_DBPropertiesBinding = value; }
            get { return s_DBPropertiesBinding; }
        }
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        
        public override string TableName {
            set { s_TableName = value; }
            get { return s_TableName; }
        }
        private static string s_TableName = string.Empty;
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID { get { return m_ID; } }
        [FieldDBName(true, "ExecutionTime", false, false, false, false, true)]
        public DataPrimitif<System.DateTime> ExecutionTime { get { return m_ExecutionTime; } }
        [FieldDBName(true, "OperationType", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.operationType, byte> OperationType { get { return m_OperationType; } }
        [FieldDBName(true, "XmlFileIn", false, false, false, false, false)]
        public DataPrimitif<string> XmlFileIn { get { return m_XmlFileIn; } }
        [FieldDBName(true, "XmlFileOut", false, false, false, false, false)]
        public DataPrimitif<string> XmlFileOut { get { return m_XmlFileOut; } }
        [FieldDBName(true, "Status", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.JobHistoryStatus, byte> Status { get { return m_Status; } }
        [FieldDBName(true, "Description", false, true, false, false, false)]
        public DataPrimitif<string> Description { get { return m_Description; } }
        /// <summary>
        /// Every column wrapper is already created by its field initializer, so the constructor
        /// only forwards the class name and two zero lengths.
        /// </summary>
        public JobHistory()
            : base("JobHistory", 0, 0) {
        }

    }
}
