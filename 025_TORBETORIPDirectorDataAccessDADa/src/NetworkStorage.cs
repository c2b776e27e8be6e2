/*
 * Represents one NetworkStorage row: an unsigned ID, a name, a description, mode and role enums
 * paired with byte, and a colour and an icon wrapped as objects. Beside these mapped columns it
 * holds three lists, for storage nodes, for storage nodes without right, and for sub-networks;
 * none of them carry a column attribute. The constructor creates all three lists empty and logs
 * instead of throwing if that fails. As in the other classes here, the binding dictionaries and
 * table name are static and shared across instances.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("NetworkStorage")]
    [Serializable]
    internal class NetworkStorage : DataObjectBase<IDANetworkStorage, NetworkStorage>, IDANetworkStorage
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
        /// Static, so every NetworkStorage object reads and writes the same bindings and table
        /// name.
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
        /// The three lists carry no FieldDBNameAttribute, unlike the columns below, and are built
        /// in the constructor rather than at declaration.
        /// </summary>
        protected ClonableList<IDAStorage> m_StorageNodes;


        /// <summary>
        /// Holds other IDANetworkStorage objects, so one network can contain nested networks.
        /// </summary>
        protected ClonableList<IDANetworkStorage> m_SubNetworks;


        /// <summary>
        /// Same element type as StorageNodes but kept as a separate list.
        /// </summary>
        protected ClonableList<IDAStorage> m_StorageNodesNoRight;


        /// <summary>
        /// Returns the list itself with no setter, so callers add or remove entries on this list
        /// instead of swapping it out.
        /// </summary>
        public ClonableList<IDANetworkStorage> SubNetworks 
        { 
            get 
            { 
                return m_SubNetworks; 
            } 
        } 

        public ClonableList<IDAStorage> StorageNodes 
        { 
            get 
            { 
                return m_StorageNodes; 
            } 
        } 

        public ClonableList<IDAStorage> StorageNodesNoRight 
        { 
            get 
            { 
                return m_StorageNodesNoRight; 
            } 
        } 

        /// <summary>
        /// The key is unsigned 32-bit here; ID and Name are the only mandatory columns, and neither
        /// is ReadOnly.
        /// </summary>
        [FieldDBNameAttribute(true, "ID", PrimaryKey = true, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = true)]
        public DataPrimitif<UInt32> ID 
        { 
            get 
            { 
                return m_ID; 
            } 
        } 
        [FieldDBNameAttribute(true, "Name", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = true)]
        public DataPrimitif<string> Name
        {
            get
            {
                return m_Name;
            }
        }

        /// <summary>
        /// Description, Mode, Role, Color and Icon are all marked ReadOnly, unlike ID and Name.
        /// </summary>
        [FieldDBNameAttribute(true, "Description", PrimaryKey = false, ReadOnly = true, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<string> Description 
        { 
            get 
            { 
                return m_Description; 
            } 
        } 
        /// <summary>
        /// Mode and Role hold CIPRemoteConstants enum values, with byte given as DataEnum's second
        /// type argument.
        /// </summary>
        [FieldDBNameAttribute(true, "Mode", PrimaryKey = false, ReadOnly = true, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataEnum<CIPRemoteConstants.Mode, byte> Mode
        {
            get { return m_Mode; }
        }

        [FieldDBNameAttribute(true, "Role", PrimaryKey = false, ReadOnly = true, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataEnum<CIPRemoteConstants.Role, byte> Role
        {
            get { return m_Role; }
        }


        /// <summary>
        /// Color and Icon wrap System.Drawing types in ObjectWrapper inside DataObject rather than
        /// using DataPrimitif.
        /// </summary>
        [FieldDBNameAttribute(true, "Color", PrimaryKey = false, ReadOnly = true, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataObject<ObjectWrapper<System.Drawing.Color>> Color
        {
            get
            {
                return m_Color;
            }
        }
        [FieldDBNameAttribute(true, "Icon", PrimaryKey = false, ReadOnly = true, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataObject<ObjectWrapper<System.Drawing.Image>> Icon
        {
            get
            {
                return m_Icon;
            }
        }

        /// <summary>
        /// The column wrappers are created at declaration, while the three lists wait for the
        /// constructor.
        /// </summary>
        protected DataPrimitif<UInt32> m_ID = new DataPrimitif<UInt32>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        protected DataEnum<CIPRemoteConstants.Mode, byte> m_Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();
        protected DataEnum<CIPRemoteConstants.Role, byte> m_Role = new DataEnum<CIPRemoteConstants.Role, byte>();
        protected DataObject<ObjectWrapper<System.Drawing.Color>> m_Color = new DataObject<ObjectWrapper<System.Drawing.Color>>();
        protected DataObject<ObjectWrapper<System.Drawing.Image>> m_Icon = new DataObject<ObjectWrapper<System.Drawing.Image>>();

        #endregion
        #region Public CONSTRUCTORS

        public NetworkStorage()
            : base("NetworkStorage", 0, 0)
        {
            // If creating a list throws, the exception is logged and construction continues, so
            // any list not yet created stays null.
            try
            {
                // Each list starts empty.
                m_StorageNodes = new ClonableList<IDAStorage>();
                m_StorageNodesNoRight = new ClonableList<IDAStorage>();
                m_SubNetworks = new ClonableList<IDANetworkStorage>();
            }
            catch (Exception _Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Ex);
            }
        }
        #endregion
    }
}
