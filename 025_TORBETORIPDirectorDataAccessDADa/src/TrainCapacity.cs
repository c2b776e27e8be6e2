/*
 * Holds three Int32 capacity figures as a data object. Each figure is kept in a DataPrimitif
 * wrapper and exposed by a get-only property, and the class-wide binding dictionaries and table
 * name are kept in static fields.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("NO_TABLE")]
    [Serializable()]
    internal class TrainCapacity : DataObjectBase<IDATrainCapacity, TrainCapacity>, IDATrainCapacity
    {
        #region Class members
       
        /// <summary>
        /// Binding
        /// </summary>        
        override internal Dictionary<string, DataObjectBaseBinding> PropertiesBinding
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
        override public Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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
        override public string TableName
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
        /// <summary>
        /// All TrainCapacity instances share these statics. The dictionaries stay null and the name
        /// stays empty until their setters run.
        /// </summary>
        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static private string s_TableName = string.Empty;

        /// <summary>
        /// These wrappers are created inline, so they exist before any code reads them. Unlike the
        /// properties in the other data classes here, the properties below carry no FieldDBName
        /// attribute.
        /// </summary>
        protected DataPrimitif<Int32> m_CapaciteReelleInstantanee = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_CapaciteTheorique = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_CapaciteTheoriqueEstimee = new DataPrimitif<Int32>();                

        #endregion


        /// <summary>
        /// Each getter returns the same wrapper every time, so callers read and change values
        /// through its Value rather than by replacing the property.
        /// </summary>
        public DataPrimitif<Int32> CapaciteReelleInstantanee
        {
            get { return m_CapaciteReelleInstantanee; }
        }
        public DataPrimitif<Int32> CapaciteTheorique
        {
            get { return m_CapaciteTheorique; }
        }
        public DataPrimitif<Int32> CapaciteTheoriqueEstimee
        {
            get { return m_CapaciteTheoriqueEstimee; }
        }               

        /// <summary>
        /// Constructor
        /// </summary>
        public TrainCapacity()
            : base("TrainCapacity")
        {
            
        }
    }
}
