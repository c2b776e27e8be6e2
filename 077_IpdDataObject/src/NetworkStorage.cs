/*
 * Describes a network of storages as a tree node: scalar columns (ID, name, description, mode,
 * role, colour, icon) plus three child lists, two of Storage and one of nested NetworkStorage
 * objects. Only the scalar properties carry FieldDBName, so the lists are not among the attributed
 * columns, and nothing in this class fills them. The lists are created in the constructor, while
 * the column wrappers are created inline. Bindings and the table name are static and shared by all
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using RenlaNix;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("NetworkStorage")]
    public class NetworkStorage : DataObjectBase
    {
        #region DataObjectBase properties

        /// <summary>
        /// Static map shared by every NetworkStorage; setting it through one instance changes it
        /// for all.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return NetworkStorage.s_PropertiesBinding; }
            set { NetworkStorage.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return NetworkStorage.s_DBPropertiesBinding; }
            set { NetworkStorage.s_DBPropertiesBinding = value; }
        }

        // Default table name
        public override string TableName
        {
            get { return NetworkStorage.s_TableName; }
            set { NetworkStorage.s_TableName = value; }
        } 
        #endregion

        #region private members
        protected DataPrimitif<uint> m_ID = new DataPrimitif<uint>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.Mode, byte> m_Mode = new DataEnum<RenlaNix.CIPRemoteConstants.Mode, byte>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.Role, byte> m_Role = new DataEnum<RenlaNix.CIPRemoteConstants.Role, byte>();
        
        /// <summary>
        /// Color and Icon are held through an ObjectWrapper inside a DataObject rather than as raw
        /// values.
        /// </summary>
        protected DataObject<ObjectWrapper<Color>> m_Color = new DataObject<ObjectWrapper<Color>>();
        protected DataObject<ObjectWrapper<Image>> m_Icon = new DataObject<ObjectWrapper<Image>>();
        
        /// <summary>
        /// These have no initializer and stay null until the constructor assigns them.
        /// </summary>
        protected ClonableList<Storage> m_StorageNodes;
        protected ClonableList<NetworkStorage> m_SubNetworks;
        protected ClonableList<Storage> m_StorageNodesNoRight;

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;//For this class
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null; //For this class
        private static string s_TableName = "";

        #endregion 

        #region public members

        /// <summary>
        /// Returns the live list, so callers add or remove child networks on it directly. Each
        /// child is itself a NetworkStorage with its own lists, giving a tree of any depth.
        /// </summary>
        public ClonableList<NetworkStorage> SubNetworks
        {
            get { return m_SubNetworks; }
        }

        public ClonableList<Storage> StorageNodes
        {
            get { return m_StorageNodes; }
        }

        /// <summary>
        /// Kept apart from StorageNodes; this class does not keep the two lists in step.
        /// </summary>
        public ClonableList<Storage> StorageNodesNoRight
        {
            get { return m_StorageNodesNoRight; }
        }

        /// <summary>
        /// ID and Name have the last attribute argument true; ID alone also has the third argument
        /// true.
        /// </summary>
        [FieldDBName(true, "ID",true,false,false,false, true)]
        public DataPrimitif<uint> ID
        {
            get { return m_ID; }
        }

        [FieldDBName(true, "Name",false, false, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// Description, Mode, Role, Color and Icon share one argument pattern: the fourth argument
        /// true and the last false.
        /// </summary>
        [FieldDBName(true, "Description",false,true,false,false,false)]
        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }

        [FieldDBName(true, "Mode",false,true,false,false,false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.Mode, byte> Mode
        {
            get { return m_Mode; }
        }

        [FieldDBName(true, "Role", false, true, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.Role, byte> Role
        {
            get { return m_Role; }
        }

        [FieldDBName(true, "Color", false, true, false, false, false)]
        public DataObject<ObjectWrapper<Color>> Color
        {
            get { return m_Color; }
        }

        [FieldDBName(true, "Icon", false, true, false, false, false)]
        public DataObject<ObjectWrapper<Image>> Icon
        {
            get { return m_Icon; }
        } 
        #endregion

        #region Constructors
        /// <summary>
        /// Creates the three child lists. If creation throws, the exception is logged and the
        /// constructor still returns, leaving any list not yet created as null, so the list
        /// properties can then return null.
        /// </summary>
        public NetworkStorage()
            : base("NetworkStorage")
        {
            try
            {
                m_StorageNodes = new ClonableList<Storage>();                
                m_StorageNodesNoRight = new ClonableList<Storage>();                
                m_SubNetworks = new ClonableList<NetworkStorage>();
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType,e);
            }
            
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
