using TORBETOR.IPDirector.DataAccess.DADataObject;
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// MetaUFs réservé à l'usage interne.
    /// 
    /// </summary>
    internal interface ILogicMetaDataProfileUFsInternal : ILogicMetaDataProfileUFs, ICloneable
    {
        /// <summary>
        /// 
        /// Clonage interne en fonction du profil passé en paramèter
        /// 
        /// </summary>
        /// <param name="_ilogicMetaDataProfileInternal">le profil cible</param>
        /// <returns>une copie en aptre</returns>
        ILogicMetaDataProfileUFsInternal CloneInternal(ILogicMetaDataProfileInternal _ilogicMetaDataProfileInternal);

        /// <summary>
        /// 
        /// Exporte ce LogicMetaDataProfileUFs sous forme d'objet DAO.
        /// 
        /// </summary>
        /// <returns></returns>
        IDAProfileUFs ToIDA(IDAProfile _profile);

        /// <summary>
        /// 
        /// Initialise ce LogicMetaDataProfileUFs à partir d'un objet DAO.
        /// 
        /// </summary>
        /// <param name="_obj">Objet Source</param>
        void From(IDAProfileUFs _obj, ILogicMetaDataProfile _profile);
    }
}
