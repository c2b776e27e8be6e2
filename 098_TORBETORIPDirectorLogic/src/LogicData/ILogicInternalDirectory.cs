using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un ILogicInternalDirectory
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicInternalDirectory : ILogicDirectory, ICloneable, IEquatable<ILogicDirectory>, ILogicSendTo, IConvertible<IDADirectory>
    {
        /// <summary>
        /// 
        /// ID du stockage
        /// 
        /// </summary>
        DataPrimitif<int> StorageID { get; }

    }
}
