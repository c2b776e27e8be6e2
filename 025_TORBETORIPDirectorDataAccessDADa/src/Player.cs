/*
 * Maps one row of the Player table. Each column is a DataPrimitif field, and its FieldDBName
 * attribute gives the column name; ID's attribute flags differ from those of the other columns.
 * Besides the columns, the object keeps a list of player items in memory, which the constructor
 * starts empty. The bindings and table name live in static fields shared by every Player, and the
 * base constructor receives the name "Player".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("Player")]
    internal class Player : DataObjectBase<IDAPlayer, Player>, IDAPlayer
    {
        #region Members

        /// <summary>
        /// Static, so one dictionary serves every Player; the override exposes it to code working
        /// through the base type.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        private new static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Starts empty even though the TableDBName attribute names Player; a value set through
        /// TableName applies to all instances.
        /// </summary>
        private static string s_TableName = string.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        /// <summary>
        /// This attribute differs from every other column's in its third, fourth and fifth flags,
        /// and its last flag is true, which only Name shares.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get { return m_ID; }
        }

        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        [FieldDBName(true, "Name", false,true, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        protected DataPrimitif<Int32> m_MSListID = new DataPrimitif<Int32>();
        [FieldDBName(true, "MSListID", false, true, false, false,false)]
        public DataPrimitif<Int32> MSListID
        {
            get { return m_MSListID; }
        }

        protected DataPrimitif<byte> m_MSListPos = new DataPrimitif<byte>();
        [FieldDBName(true, "MSListPos", false,true, false, false, false)]
        public DataPrimitif<byte> MSListPos
        {
            get { return m_MSListPos; }
        }

        protected DataPrimitif<byte> m_MSListType = new DataPrimitif<byte>();
        [FieldDBName(true, "MSListType", false,true, false, false, false)]
        public DataPrimitif<byte> MSListType
        {
            get { return m_MSListType; }
        }

        protected DataPrimitif<byte> m_MSUnsync = new DataPrimitif<byte>();
        [FieldDBName(true, "MSUnsync", false,true, false, false, false)]
        public DataPrimitif<byte> MSUnsync
        {
            get { return m_MSUnsync; }
        }

        protected DataPrimitif<Int32> m_FillKeyID = new DataPrimitif<Int32>();
        [FieldDBName(true, "FillKeyID", false, true, false, false, false)]
        public DataPrimitif<Int32> FillKeyID
        {
            get { return m_FillKeyID; }
        }
        

        protected DataPrimitif<byte> m_FillKeyPos = new DataPrimitif<byte>();
        [FieldDBName(true, "FillKeyPos", false,true, false, false, false)]
        public DataPrimitif<byte> FillKeyPos
        {
            get { return m_FillKeyPos; }
        }

        protected DataPrimitif<byte> m_FillKeyType = new DataPrimitif<byte>();
        [FieldDBName(true, "FillKeyType", false, true, false, false, false)]
        public DataPrimitif<byte> FillKeyType
        {
            get { return m_FillKeyType; }
        }

        /// <summary>
        /// The only data member without a FieldDBName attribute. Its setter is public, so the list
        /// made in the constructor can be replaced, null included.
        /// </summary>
        public System.Collections.Generic.List<IDAPlayerItem> PlayerItems { get; set; }
        
        #endregion

        #region Constructor
        public Player()
            : base("Player")
        {
            // Starts as an empty list, so items can be added to a new Player at once.
            this.PlayerItems = new System.Collections.Generic.List<IDAPlayerItem>();
        }
        #endregion
    }
}
