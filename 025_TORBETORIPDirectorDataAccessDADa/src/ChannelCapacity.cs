/*
 * ChannelCapacity is a data object tagged "NO_TABLE" that carries, for a source ID, a capacity in
 * two forms and a warning flag. The capacity is held as a float CapacityMB and an unsigned 64-bit
 * CapacityTC. Each value sits in a DataPrimitif wrapper reached through a getter and changed
 * through its Value. Like Channel, it keeps its binding dictionaries and table name in static
 * fields of its own, shared by every ChannelCapacity instance.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    //DataBase doesn't know this table !
    [Serializable]
    [TableDBName("NO_TABLE")]
    class ChannelCapacity : DataObjectBase<IDAChannelCapacity, ChannelCapacity>, IDAChannelCapacity
    {
        //Tous les attributs sont non nullable, et 'valent' leurs valeur par défaut

        #region Attributes

        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Null until assigned; the static behind it belongs to this class alone, so setting it
        /// through one instance sets it for all.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        static private string s_TableName = string.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        protected DataPrimitif<int> m_SourceID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>();
        /// <summary>
        /// All four fields pass the same FieldDBName arguments: an empty name, and true only in the
        /// fourth position.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<int> SourceID
        {
            get { return m_SourceID; }
        }

        protected DataPrimitif<float> m_capacityMB = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<float>();
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<float> CapacityMB
        {
            get { return m_capacityMB; }
        }

        protected DataPrimitif<UInt64> m_capacityTC = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<UInt64>();
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<UInt64> CapacityTC
        {
            get { return m_capacityTC; }
        }

        protected DataPrimitif<bool> m_capacityWarning = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool>();
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<bool> CapacityWarning
        {
            get { return m_capacityWarning; }
        }
        #endregion

        /// <summary>
        /// Only names the object for the base constructor; every wrapper already exists from its
        /// field initializer.
        /// </summary>
        public ChannelCapacity()
            : base("ChannelCapacity", 0, 0)     //0, 0 if no index
        {

        }
    }
}
