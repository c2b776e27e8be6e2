using TORBETOR.IPDirector.DataAccess.DADataObject;
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// ILogicMetaDataUFComboFieldValue réservé à l'usage interne.
    /// 
    /// </summary>
    internal interface ILogicMetaDataUFComboFieldValueInternal : ILogicMetaDataUFComboFieldValue, ICloneable, IConvertible<IDAUFComboFieldValue>
    {
        /// <summary>
        /// 
        /// Duplication de cet objet
        /// 
        /// </summary>
        /// <returns>une copie en apram</returns>
        ILogicMetaDataUFComboFieldValueInternal CloneInternal();
    }
}
