using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un ILogicInternalMedia
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicInternalMedia : ILogicMedia, ICloneable, IEquatable<ILogicMedia>
    {
        /// <summary>
        /// 
        /// ID en base de données
        /// 
        /// </summary>
        DataPrimitif<int> ID { get; }         // 0 = new objet

        /// <summary>
        /// 
        /// Sauvegarde le media en base de données.
        /// 
        /// </summary>
        /// <param name="_resetWasChange">vrai s'il faut au préalable du save appeler ResetAllWasChange sur les UF</param>
        /// <returns>
        ///     Le statut de l'opération Save (ReturnCode) ainsi que le DADbJMediaKey
        ///     associé en image à cette opération (généré automatiquement ou déjà existant
        ///     s'il s'agit d'un Update).
        /// </returns>
        ReturnCodeGeneric<IDAMedia> Save(bool _resetWasChange);

    }
}
