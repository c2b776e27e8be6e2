/*
 * Maps a row of the NearlineToDo table to a data object with three signed 32-bit columns: ID as
 * primary key, plus AssetID and DirectoryID. All three columns are marked mandatory. As in the
 * other classes here, the binding dictionaries and table name live in static fields shared by
 * every instance. Each column is a getter-only wrapper created together with the object.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("NearlineToDo")]
    [Serializable]
    internal class NearlineToDo : DataObjectBase<IDANearlineToDo, NearlineToDo>, IDANearlineToDo
    {
        #region Generic Properties
        //================================================================================
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return s_PropertiesBinding;
            }
            set
            {
                s_PropertiesBinding = value;
            }
        }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }
            set
            {
                s_DBPropertiesBinding = value;
            }
        }
        /// <summary>
        /// Static, so these bindings and the table name are shared by all NearlineToDo objects
        /// rather than held per row.
        /// </summary>
        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static private string s_TableName = string.Empty;
        public override string TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }
        #endregion
        #region Non generic DataObject Public Properties

        /// <summary>
        /// Only ID is flagged PrimaryKey and StaticAsset; the two reference columns are plain
        /// mandatory fields.
        /// </summary>
        [FieldDBNameAttribute(true, "ID", PrimaryKey = true, ReadOnly = false, StaticAsset = true, Tracking = false, Mandatory = true)]
        public DataPrimitif<Int32> ID 
        { 
            get 
            { 
                return m_ID; 
            } 
        } 

        [FieldDBNameAttribute(true, "AssetID", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = true)]
        public DataPrimitif<Int32> AssetID 
        { 
            get 
            { 
                return m_AssetID; 
            } 
        } 

        [FieldDBNameAttribute(true, "DirectoryID", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = true)]
        public DataPrimitif<Int32> DirectoryID 
        { 
            get 
            { 
                return m_DirectoryID; 
            } 
        } 

        /// <summary>
        /// Created at declaration so each getter returns a live wrapper without any null check.
        /// </summary>
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_AssetID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_DirectoryID = new DataPrimitif<Int32>();
        #endregion
        #region Public CONSTRUCTORS

        /// <summary>
        /// Passes the class name and two zeros to the base constructor and does no setup of its
        /// own, so each column starts at its wrapper's default value.
        /// </summary>
        public NearlineToDo()
        : base("NearlineToDo", 0, 0)
        {
        }
        #endregion
    }
}
