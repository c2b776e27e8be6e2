/*
 * Maps one row of the CurrentUFValues table onto a data object. Each column lives in a typed
 * DataPrimitif or DataEnum field and is exposed through a read-only accessor tagged with its
 * column name. Everything beyond that is inherited from DataObjectBase. The accessors hand out the
 * field objects themselves, so callers change values through those objects rather than through
 * setters.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("CurrentUFValues")]
    internal class CurrentUFValues : DataObjectBase<IDACurrentUFValues, CurrentUFValues>, IDACurrentUFValues
    {
        #region Attributes and Classes

        protected DataPrimitif<Int32> m_UFID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_ProfileID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_LogsheetID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_UserID = new DataPrimitif<Int32>();
        protected DataPrimitif<String> m_CurrentValue = new DataPrimitif<String>();
        protected DataEnum<CIPRemoteConstants.ProfileType, byte> m_Type = new DataEnum<CIPRemoteConstants.ProfileType, byte>();

        /// <summary>
        /// The binding maps and table name are static, so whatever is assigned through the
        /// overriding properties below is stored once for the whole CurrentUFValues class and
        /// shared by every instance. They start as null and the empty string until something
        /// assigns them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        #endregion

        #region Accessors

        /// <summary>
        /// Each accessor returns the same field instance on every call, so a value written through
        /// one reference is seen through all others.
        /// </summary>
        [FieldDBName(true, "UFID", false, false, false, false, true)]
        public DataPrimitif<Int32> UFID { get { return m_UFID; } }
        [FieldDBName(true, "ProfileID", false, false, false, false, true)]
        public DataPrimitif<Int32> ProfileID { get { return m_ProfileID; } }
        [FieldDBName(true, "LogsheetID", false, true, false, false, true)]
        public DataPrimitif<Int32> LogsheetID { get { return m_LogsheetID; } }
        [FieldDBName(true, "UserID", false, true, false, false, false)]
        public DataPrimitif<Int32> UserID { get { return m_UserID; } }
        [FieldDBName(true, "CurrentValue", false, false, false, false, true)]
        public DataPrimitif<String> CurrentValue { get { return m_CurrentValue; } }
        [FieldDBName(true, "Type", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.ProfileType, byte> Type { get { return m_Type; } }

        #endregion

        #region Constructors / Destructor

		/// <summary>
		/// Passes the table name and two zero arguments to the base constructor; the field
		/// initializers above have already given every column its own fresh field object by the
		/// time this body runs.
		/// </summary>
		public CurrentUFValues()
            : base("CurrentUFValues", 0, 0)
		{

        }

		#endregion
    }
}
