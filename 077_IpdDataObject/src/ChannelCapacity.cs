/*
 * Holds four column wrappers for capacity data: an int source ID, a float capacity, an unsigned
 * 64-bit capacity and a warning flag. As in the other data objects, the binding dictionaries and
 * table name are static fields shared by every instance and reached through the base overrides.
 */
using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;
using System.Runtime.CompilerServices;
using RenlaNix;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable()]
    public class ChannelCapacity : DataObjectBase
    {
        #region Champs privés
        //Variables statiques qui ne doivent être initialisées qu'une seule fois
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Shared by all ChannelCapacity instances, because the field is static and the base class
        /// only reaches it through the override.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        //Fin variables statiques
        #endregion

        #region Redefinition des propriétés
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return ChannelCapacity.s_PropertiesBinding;
            }
            set
            {
                ChannelCapacity.s_PropertiesBinding = value;
            }
        }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return ChannelCapacity.s_DBPropertiesBinding;
            }
            set
            {
                ChannelCapacity.s_DBPropertiesBinding = value;
            }
        }

        public override string TableName
        {
            get
            {
                return ChannelCapacity.s_TableName;
            }
            set
            {
                ChannelCapacity.s_TableName = value;
            }
        }
        #endregion
        #region Champs protégés
        //Colonnes de la table
        protected DataPrimitif<int> m_SourceID = new DataPrimitif<int>();
        /// <summary>
        /// CapacityMB is a float and CapacityTC an unsigned 64-bit value, so the two capacities are
        /// stored with different types.
        /// </summary>
        protected DataPrimitif<float> m_capacityMB = new DataPrimitif<float>();
        protected DataPrimitif<ulong> m_capacityTC = new DataPrimitif<ulong>();
        protected DataPrimitif<bool> m_capacityWarning = new DataPrimitif<bool>();
        // Fin Colonnes de la table
        #endregion

        #region Propriétés
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<int> SourceID
        {
            get { return this.m_SourceID; }
        }

        /// <summary>
        /// All four properties carry identical FieldDBName arguments, with true only in the fourth
        /// position.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<float> CapacityMB
        {
            get { return this.m_capacityMB; }
        }

        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<ulong> CapacityTC
        {
            get { return this.m_capacityTC; }
        }

        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<bool> CapacityWarning
        {
            get { return this.m_capacityWarning; }
        }
        #endregion
        /// <summary>
        /// Passes the class name and zero for both the field-selector length and the unicode-flag
        /// length, which IdentifiantPlaylistElem sets to 4 and 1.
        /// </summary>
        public ChannelCapacity() : base("ChannelCapacity", 0, 0)
        {

        }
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
