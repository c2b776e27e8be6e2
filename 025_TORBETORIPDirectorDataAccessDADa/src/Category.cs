/*
 * Represents a row of the Category table with an ID and a Name, each held in a value wrapper.
 * ToString returns the name, so a category shows as its name wherever it is turned into a string.
 * As in the other data objects, the static overrides share one set of binding maps and one table
 * name across every Category instance.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[Serializable()]
	[TableDBName("Category")]
	internal class Category : DataObjectBase<IDACategory, Category>, IDAPrivateCategory
    {
        #region Properties Definition

        /// <summary>
        /// ID and Name differ in their third and fifth FieldDBName flags, and Name has every flag
        /// after the column name set to false.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, false)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        [FieldDBName(true, "Name", false, false, false, false, false)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }
        
        #endregion

        #region DataMembers Definition
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        #endregion

        #region Ctor/Dtor
        public Category()
            : base("Category", 0, 0)
        {
        }
        #endregion

        #region New Functions
        public override string ToString()
        {
            // Uses the cast from DataPrimitif<string> to string, so the result is whatever that
            // conversion yields for the current Name value.
            return (string)m_Name;
        }
        #endregion

        #region Static members

        /// <summary>
        /// The class implements IDAPrivateCategory while its base is typed on IDACategory, and
        /// these binding overrides work the same way as in the other data objects.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return Category.s_PropertiesBinding; }
            set { Category.s_PropertiesBinding = value; }
        }

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return Category.s_DBPropertiesBinding; }
            set { Category.s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return Category.s_TableName; }
            set { Category.s_TableName = value; }
        }

        /// <summary>
        /// The maps stay null and the name stays empty until assigned through the setters above.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        
        private static string s_TableName = string.Empty;
        #endregion
	}
}
