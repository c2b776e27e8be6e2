/*
 * Holds a batch list record (ID, owning user, name, description, date and status) with the
 * "NO_TABLE" table attribute. The constructor calls Reset to fill defaults. As in the other data
 * objects, the bindings and the table name are static fields shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Windows.Forms;
using System.Collections.Concurrent;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("NO_TABLE")]
    internal class VtrBatchList : DataObjectBase<IDAVtrBatchList,VtrBatchList>, IDAVtrBatchList
    {
        #region Properties
        /// <summary>
        /// These properties redirect to static fields, so a change made through any instance
        /// applies to every VtrBatchList.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get{return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get{return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        
        [FieldDBName(true, "ID", false, false, false, false, false)]
        public DataPrimitif<int> ID { get { return m_ID; } }

        [FieldDBName(true, "UserID", false, false, false, false, false)]
        public DataPrimitif<int> UserID { get { return m_UserID; } }
        
        [FieldDBName(true, "Name", false, false, false, false, false)]
        public DataPrimitif<string> Name { get { return m_Name; } }
        
        [FieldDBName(true, "Description", false, true, false, false, false)]
        public DataPrimitif<string> Description { get { return m_Description; } }
        
        [FieldDBName(true, "Date", false, true, false, false, false)]
        public DataPrimitif<DateTime> Date { get { return m_Date; } }
        
        [FieldDBName(true, "Status", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.VtrBatchStatus, byte> Status { get { return m_Status; } }


        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = String.Empty;
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_UserID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        protected DataPrimitif<DateTime> m_Date = new DataPrimitif<DateTime>();
        protected DataEnum<CIPRemoteConstants.VtrBatchStatus, byte> m_Status = new DataEnum<CIPRemoteConstants.VtrBatchStatus, byte>();
        #endregion

        #region ContructorMethodDestructor

        public VtrBatchList()
            : base("VtrBatchList", 0, 0)
        {
            // Calling Reset here means a new list never carries unset fields. Each field gets the
            // default shown in Reset.
            Reset();
        }

        public void Reset()
        {
            try
            {
                // Both IDs become -1 and the strings become empty. The date is set to 1970-01-01,
                // the Unix epoch, instead of DateTime.MinValue. The status is set to NotUsed.
                m_ID.ForceValue = -1;
                m_UserID.ForceValue = -1;
                m_Name.ForceValue = "";
                m_Description.ForceValue = "";
                m_Date.ForceValue = new DateTime(1970, 1, 1);
                m_Status.ForceValue = CIPRemoteConstants.VtrBatchStatus.NotUsed;
            }
            catch (Exception _e)
            {
                // Any exception is logged and swallowed, so construction does not fail because of
                // Reset.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
        #endregion
    }
}
