/*
 * Holds an LSM serial number as an unsigned 32-bit value inside a DataPrimitif wrapper, filled
 * from a data-access serial number, from a raw value, or left unset.
 */
#region Using directives

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicFilter;
using System;

#endregion

namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region LsmSerialNum

    /// <summary>
    /// Numéro de série d'un LSM (Nom de la machine + id)
    /// </summary>
    internal class LsmSerialNum
        : ILogicLsmSerialNum
    {
        #region Class members

        /// <summary>
        /// Numéro de série du lsm
        /// Il s'agit d'un entier non signé
        /// </summary>
        public DataPrimitif<UInt32> SerialNum
        {
            get { return m_SerialNum; }
            set { m_SerialNum = value; }
        }

        /// <summary>
        /// Created with the object, so SerialNum is never null unless the setter assigns null.
        /// </summary>
        protected DataPrimitif<UInt32> m_SerialNum = new DataPrimitif<uint>();

        #endregion Class members

        #region Constructor

        /// <summary>
        /// A null argument leaves the wrapper in its default state. Otherwise CopyFrom takes the
        /// serial number held by the data-access object.
        /// </summary>
        public LsmSerialNum(IDALsmSerialNum _lsmSerialNum)
        {
            if (_lsmSerialNum != null)
            {
               m_SerialNum.CopyFrom(_lsmSerialNum.SerialNum);
            }
        }

        /// <summary>
        /// Sets the wrapped value directly from the given unsigned integer.
        /// </summary>
        public LsmSerialNum(UInt32 _lsmSerialNum)
        {
            m_SerialNum.Value = _lsmSerialNum;            
        }

        public LsmSerialNum()
        { 

        }

        #endregion Constructor  
    }

    #endregion LsmSerialNum
}
