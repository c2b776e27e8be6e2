/*
 * Declares the internal side of a logsheet asset info: it can be cloned, compared for equality
 * with the public ILogicLogsheetAssetInfo, and carries a writable integer AssetID.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un ILogicInternalLogsheetAssetInfo
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicInternalLogsheetAssetInfo : ILogicLogsheetAssetInfo, ICloneable, IEquatable<ILogicLogsheetAssetInfo>
    {
        /// <summary>
        /// 
        /// ID dans la BDD
        /// 
        /// </summary>
        int AssetID
        {
            get;
            // The setter is part of the interface, so any internal holder may change AssetID after
            // creation.
            set;
        }

    }
}
