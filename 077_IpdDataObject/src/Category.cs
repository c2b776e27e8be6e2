using System;
using System.Collections.Generic;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Class to handle Category DataBase
    /// </summary>
    [Serializable]
    [TableDBName("Category")]
    public class Category:DataObjectBase
    {
        #region Properties
        /// <summary>
        /// The properties binding dictionary
        /// This field is set as internal, thus it cannot be accessed from other assemblies
        /// but can be accessed from tests using InternalsVisibleTo attribute
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        /// <summary>
        /// The DB properties binding dictionary
        /// This field is set as internal, thus it cannot be accessed from other assemblies
        /// but can be accessed from tests using InternalsVisibleTo attribute
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        #region TableName
        /// <summary>
        /// Static backing field, so a change here affects every Category instance.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion

        #region ID
        [FieldDBName(true, "ID", true, false, true, false, false)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }
        #endregion

        #region Name
        [FieldDBName(true, "Name", false, false, false, false, false)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }
        #endregion
        #endregion

        #region Protected Members
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        #endregion

        #region Constructor
        public Category()
            : base("Category", false, false)
        {

        }
        #endregion

        #region Methods
        /// <summary>
        /// Categories are not packed into bytes; this method and both FromByte overloads always
        /// throw.
        /// </summary>
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion


        /// <summary>
        /// Shows the category name, e.g. when the object is placed in a list control.
        /// </summary>
        public override string ToString()
        {
            return (string)Name;
        }

        #region Static Members
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Starts empty; the code here never assigns it a value.
        /// </summary>
        private static string s_TableName = "";
        #endregion
    }
}
