/*
 * Maps one Locator row onto a data object: an element reference, a description, several time codes
 * and display attributes, each in its own typed field with a column-name attribute. The only logic
 * is VirtualTimecode. It starts from the TOD time code and, for element types 5 and 6, adds the
 * IRQIn value read from the matching TimeLineElem row through a database handle that it opens and
 * destroys on every such read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("Locator")]
    internal class Locator : DataObjectBase<IDALocator, Locator>, IDALocator
    {
        #region Attributes and Classes

        /// <summary>
        /// A field of its own that the attribute maps to the Id column, kept separately from any ID
        /// the base class may hold.
        /// </summary>
        protected DataPrimitif<Int32> m_Id                  = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_ParentId            = new DataPrimitif<Int32>();
        protected DataPrimitif<String>m_Description         = new DataPrimitif<String>();
        protected DataPrimitif<Int32> m_ElementId           = new DataPrimitif<Int32>();
        protected DataPrimitif<byte>  m_ElementType         = new DataPrimitif<byte>();
        protected DataObject<TimeCode>m_TimeCodePrimary     = new DataObject<TimeCode>();
        protected DataPrimitif<byte>  m_PrimaryType         = new DataPrimitif<byte>();
        protected DataObject<TimeCode>m_TimeCodeTod         = new DataObject<TimeCode>();
        protected DataObject<TimeCode>m_TimeCodeUser        = new DataObject<TimeCode>();
        protected DataPrimitif<Int32> m_Color               = new DataPrimitif<Int32>();
        protected DataPrimitif<byte>  m_Action              = new DataPrimitif<byte>();
        protected DataPrimitif<byte>  m_TCNegative          = new DataPrimitif<byte>();

        /// <summary>
        /// Static, so bindings and table name are shared by all Locator instances.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        #endregion

        #region Accessors

        [FieldDBName(true, "Id", true, false, true, false, true)]
        public DataPrimitif<Int32> Id { get { return m_Id; } }
        [FieldDBName(true, "ParentId", false, true, false, false, true)]
        public DataPrimitif<Int32> ParentId { get { return m_ParentId; } }
        [FieldDBName(true, "Description", false, true, false, false, true)]
        public DataPrimitif<String> Description { get { return m_Description; } }
        [FieldDBName(true, "ElementId", false, true, false, false, true)]
        public DataPrimitif<Int32> ElementId { get { return m_ElementId; } }
        [FieldDBName(true, "ElementType", false, true, false, false, true)]
        public DataPrimitif<byte> ElementType { get { return m_ElementType; } }
        [FieldDBName(true, "TimeCodePrimary", false, true, false, false, false)]
        public DataObject<TimeCode> TimeCodePrimary { get { return m_TimeCodePrimary; } }
        [FieldDBName(true, "PrimaryType", false, true, false, false, true)]
        public DataPrimitif<byte> PrimaryType { get { return m_PrimaryType; } }
        [FieldDBName(true, "TimeCodeTod", false, true, false, false, false)]
        public DataObject<TimeCode> TimeCodeTod { get { return m_TimeCodeTod; } }
        [FieldDBName(true, "TimeCodeUser", false, true, false, false, false)]
        public DataObject<TimeCode> TimeCodeUser { get { return m_TimeCodeUser; } }
        [FieldDBName(true, "Color", false, true, false, false, true)]
        public DataPrimitif<Int32> Color { get { return m_Color; } }
        [FieldDBName(true, "Action", false, true, false, false, true)]
        public DataPrimitif<byte> Action { get { return m_Action; } }
        [FieldDBName(true, "TCNegative", false, true, false, false, true)]
        public DataPrimitif<byte> TCNegative { get { return m_TCNegative; } }        
        /// <summary>
        /// Never throws. On any failure it returns the TOD time code unchanged, because the sum is
        /// assigned only after the query and the parse both succeed.
        /// </summary>
        public TimeCode VirtualTimecode
        {
            get
            {
                IInfraRemoteDb l_Db = null;

                // The starting value and fallback result both come from the TimeCodeTod field
                // through an explicit conversion.
                TimeCode l_VirtualTimecode = (TimeCode)m_TimeCodeTod;
                try
                {
                    Object l_Value = null;

                    // The value stays the plain TOD time code for any element type other than 5 or
                    // 6, and no database access happens.
                    if (m_ElementType == 6 || m_ElementType == 5)
                    {
                        // A new database handle is created on every read that reaches this line;
                        // the finally block destroys it.
                        l_Db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("VirtualTimecode", m_LogType);

                        // The ElementId value is passed as the @1 parameter. A non-OK return code
                        // or a null scalar skips the addition.
                        if (l_Db.ExecScalar(ref l_Value, "select IRQIn from TimeLineElem where ID = @1", true, m_ElementId.Value) == ReturnCode.OK && l_Value != null)
                        {
                            TimeCode l_IRQInTCEVS = new TimeCode();
                            // The scalar is converted through its string form to uint. A negative
                            // or non-numeric value throws here and lands in the catch, leaving the
                            // TOD time code as the result.
                            l_IRQInTCEVS.SetIRQ(uint.Parse(l_Value.ToString()));
                            l_VirtualTimecode = l_VirtualTimecode + l_IRQInTCEVS;
                        }
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    // Destruction has its own try, so a failure while releasing the handle is
                    // logged and cannot replace the computed result.
                    try
                    {
                        if (l_Db != null)
                        {
                            InfraFactoryDataAccess.Instance.Destroy(l_Db);
                            l_Db = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    }
                }

                return l_VirtualTimecode;
            }
        }
        #endregion

        #region Constructors / Destructor

		/// <summary>
		/// Passes the table name and two zero arguments to the base constructor; all fields come
		/// from their initializers.
		/// </summary>
		public Locator()
            : base("Locator", 0, 0)
		{

        }

		#endregion
    }
}
