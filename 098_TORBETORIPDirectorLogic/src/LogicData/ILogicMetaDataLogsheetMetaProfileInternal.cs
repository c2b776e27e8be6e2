using TORBETOR.IPDirector.DataAccess.DADataObject;
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// MetaUF réservé à l'usage interne.
    /// 
    /// </summary>
    internal interface ILogicMetaDataLogsheetMetaProfileInternal : ILogicMetaDataLogsheetMetaProfile, ICloneable
    {
        /// <summary>
        /// 
        /// Exporte ce LogicMetaDataLogsheetMetaProfile sous forme d'objet DAO.
        /// 
        /// </summary>
        /// <returns></returns>
        IDALogsheetMetaProfile ToIDA();

        /// <summary>
        /// 
        /// Initialise ce LogicMetaDataLogsheetMetaProfile à partir d'un objet DAO.
        /// 
        /// </summary>
        /// <param name="_daObject">Objet Source</param>
        void From(IDALogsheetMetaProfile _daObject);
    }
}
