/*
 * Maps a row of the TargetToDo table to an object that pairs an asset ID with a target ID under
 * its own row ID. The table name and the two binding dictionaries are static fields behind
 * instance properties, so setting them on one instance changes them for every TargetToDo.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region TargetToDo

    /// <summary>
    /// TargetToDo implementation
    /// Represent an asset to process for a target
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("TargetToDo")]
    internal class TargetToDo : DataObjectBase<IDATargetToDo, TargetToDo>, IDATargetToDo
    {
        /// <summary>
        /// The table name is empty until something sets it through TableName, and it is then shared
        /// by the whole class.
        /// </summary>
        static string s_TableName = string.Empty;
        /// <summary>
        /// Table name
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        /// <summary>
        /// Table to Object properties Bindings
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// This dictionary starts as null and is filled only through the DBPropertiesBinding
        /// setter. Its value is shared by all instances, like PropertiesBinding.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Table to Object properties Bindings
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// ID
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        /// <summary>
        /// ID
        /// </summary>
        [FieldDBNameAttribute(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get
            {
                // The getter always returns the same field instance, and with no setter the holder
                // cannot be replaced.
                return m_ID;
            }
        }


        /// <summary>
        /// AssetID
        /// </summary>
        protected DataPrimitif<int> m_AssetID = new DataPrimitif<int>();
        /// <summary>
        /// AssetID
        /// </summary>
        [FieldDBNameAttribute(true, "AssetID", false, false, false, false, true)]
        public DataPrimitif<int> AssetID
        {
            get
            {
                return m_AssetID;
            }
        }

        /// <summary>
        /// TargetID
        /// </summary>
        protected DataPrimitif<int> m_TargetID = new DataPrimitif<int>();
        /// <summary>
        /// TargetID
        /// </summary>
        [FieldDBNameAttribute(true, "TargetID", false, false, false, false, true)]
        public DataPrimitif<int> TargetID
        {
            get
            {
                return m_TargetID;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TargetToDo() : base("TargetToDo", 0, 0) { }
    }
    #endregion TargetToDo
}
