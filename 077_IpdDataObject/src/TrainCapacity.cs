/*
 * Holds three integer capacity values, each wrapped in a DataPrimitif<int>, on a DataObjectBase
 * subclass. The properties are get-only, so callers read and change values through the wrapper
 * objects and never replace them. The base class reaches this type's binding tables and table name
 * through the three overridden properties, which read and write static fields shared by every
 * TrainCapacity instance. Equality is left entirely to the base class.
 */
using System;
using System.Collections.Generic;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [System.Serializable()]
    public class TrainCapacity : IpdDataObject.DataObjectBase, System.IEquatable<IpdDataObject.TrainCapacity>
    {
        /// <summary>
        /// Both binding properties and TableName read and write the static fields at the end of the
        /// class. A value set through any one instance is therefore seen by every TrainCapacity;
        /// they start as null and an empty string.
        /// </summary>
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

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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

        /// <summary>
        ///  capacité instantanée du serveur, En nombre de titres
        /// </summary>
        public DataPrimitif<int> CapacitéRéelleInstantanée
        {
            get
            {
                return m_CapacitéRéelleInstantanée;
            }
        }

        /// <summary>
        ///  capacité théorique du serveur calculée "maison"
        /// </summary>
        public DataPrimitif<int> CapacitéThéorique
        {
            get
            {
                return m_CapacitéThéorique;
            }
        }

        public DataPrimitif<int> CapacitéThéoriqueEstimée
        {
            get
            {
                return m_CapacitéThéoriqueEstimée;
            }
        }

        #region données membres
        protected DataPrimitif<int> m_CapacitéRéelleInstantanée = new DataPrimitif<int>();
        protected DataPrimitif<int> m_CapacitéThéorique = new DataPrimitif<int>();
        protected DataPrimitif<int> m_CapacitéThéoriqueEstimée = new DataPrimitif<int>();
        #endregion


        /// <summary>
        /// Passes its own type name as a string to the base constructor and forwards the two zeros
        /// unchanged.
        /// </summary>
        public TrainCapacity()
            : base("TrainCapacity", 0, 0)
        {
        }

        #region IPD stream Support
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
        #endregion
        #region IEquatable Members

        /// <summary>
        /// Defers entirely to the base class's Equals, so none of the three capacity fields is
        /// compared here; any change to equality rules belongs in DataObjectBase.
        /// </summary>
        public bool Equals(TrainCapacity other)
        {
            return base.Equals(other);
        }

        #endregion

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
    }
}
