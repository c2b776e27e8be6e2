/*---------------------------------------------------------------------------*/
/*
/*	DB Table Information.
/*
/*---------------------------------------------------------------------------*/

using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Maps to the WSInformation table. The static helpers find a row by setting Application and
    /// InfoID on a new instance and selecting, then read or change Value.
    /// </summary>
    [TableDBName("WSInformation")]
    [Serializable()]
    internal class WSInformation : DataObjectBase<IDAWSInformation, WSInformation>, IDAWSInformation
    {
        //------------------------------------------------------------
        // 1.0	Variables

        #region variables
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Reads and writes a static field, so one binding map is shared by every WSInformation
        /// instance, and a set through any instance is seen by all.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Shared across all instances in the same way as PropertiesBinding.
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        private static string s_TableName = string.Empty;
        /// <summary>
        /// Also static, so the table name is one value for the whole class rather than one per
        /// object.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get { return m_ID; }
        }
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();

        /// <summary>
        /// Application and InfoID carry identical attribute arguments; Value differs from them only
        /// in the sixth argument.
        /// </summary>
        [FieldDBName(true, "Application", false, false, false, true, true)]
        public DataPrimitif<String> Application
        {
            get { return m_Application; }
        }
        protected DataPrimitif<String> m_Application = new DataPrimitif<String>();

        /// <summary>
        /// Together with Application, this is the key pair that CreateInformation, GetInformation,
        /// Exist and DeleteInformation fill in before querying. Both are trimmed first, so rows
        /// inserted through those helpers store no outer whitespace.
        /// </summary>
        [FieldDBName(true, "InfoID", false, false, false, true, true)]
        public DataPrimitif<String> InfoID
        {
            get { return m_InfoID; }
        }
        protected DataPrimitif<String> m_InfoID = new DataPrimitif<String>();

        /// <summary>
        /// The helpers never trim Value. CreateInformation compares it with ordinal string
        /// inequality, so a difference only in case or spaces still triggers an update.
        /// </summary>
        [FieldDBName(true, "Value", false, false, false, false, true)]
        public DataPrimitif<String> Value
        {
            get { return m_Value; }
        }
        protected DataPrimitif<String> m_Value = new DataPrimitif<String>();
        #endregion 


        //------------------------------------------------------------
        // 2.0	Constructors

        public WSInformation()
            : base("WSInformation", 0, 0)
        {
        }

        //------------------------------------------------------------
        // 4.0	Specific methods
    }
}
