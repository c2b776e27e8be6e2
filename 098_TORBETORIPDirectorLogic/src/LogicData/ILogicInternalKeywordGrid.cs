using TORBETOR.IPDirector.DataAccess.DADataObject;
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un ILogicInternalKeywordGrid
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicInternalKeywordGrid : ILogicKeywordGrid, ICloneable, IEquatable<ILogicKeywordGrid>
    {
        /// <summary>
        /// 
        /// Sauvegarde le logsheet en base de données.
        /// 
        /// </summary>
        /// <returns>
        ///     Le statut de l'opération Save (ReturnCode) ainsi que le DADbJMediaKey
        ///     associé en image à cette opération (généré automatiquement ou déjà existant
        ///     s'il s'agit d'un Update).
        /// </returns>
        ReturnCodeGeneric<IDAKeywordGrid> Save();

        /// <summary>
        /// 
        /// Return a DAObject from this
        /// 
        /// </summary>
        /// <returns></returns>
        IDAKeywordGrid ToIDA();

    }
}
