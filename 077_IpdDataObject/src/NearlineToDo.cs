/*
 * Holds one row of the NearlineToDo table, named by the TableDBName attribute: an ID plus an asset
 * ID and a directory ID, all ints. Its column bindings and table name live in static fields shared
 * by every instance.
 */
using System;
using System.Collections.Generic;
using RenlaNix;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("NearlineToDo")]
    public class NearlineToDo : DataObjectBase
    {
        #region DataObjectBase properties

        /// <summary>
        /// Returns the class-wide static map; setting it through any instance replaces it for all.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return NearlineToDo.s_PropertiesBinding; }
            set { NearlineToDo.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return NearlineToDo.s_DBPropertiesBinding; }
            set { NearlineToDo.s_DBPropertiesBinding = value; }
        }

        // Default table name
        public override string TableName
        {
            get { return NearlineToDo.s_TableName; }
            set { NearlineToDo.s_TableName = value; }
        } 
        #endregion


        #region private members
        /// <summary>
        /// Wrappers are created inline, so the properties below start out returning live objects.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_AssetID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_DirectoryID = new DataPrimitif<int>();
       
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;//For this class
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null; //For this class
        /// <summary>
        /// Starts empty even though the TableDBName attribute names the table; nothing in this
        /// class copies one into the other.
        /// </summary>
        private static string s_TableName = "";
        
        #endregion     

        #region public members

        /// <summary>
        /// ID differs from AssetID and DirectoryID in its third and fifth attribute arguments,
        /// which are true.
        /// </summary>
        [FieldDBName(true, "ID",true,false,true,false,true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        [FieldDBName(true, "AssetID", false, false, false, false, true)]
        public DataPrimitif<int> AssetID 
        {
            get { return m_AssetID; }
        }

        [FieldDBName(true, "DirectoryID", false, false, false, false, true)]
        public DataPrimitif<int> DirectoryID
        {
            get { return m_DirectoryID; }
        }

        #endregion 

        #region Constructors
        /// <summary>
        /// Passes the same string as the TableDBName attribute to the base constructor.
        /// </summary>
        public NearlineToDo()
            : base("NearlineToDo")
        {
            
        }
        #endregion Constructors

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
    }
}
