using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Logic.LogicFilter;
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// Definition d'un LogicManagedDataIndexElement
    /// 
    /// </summary>
    internal interface ILogicManagedDataIndexElement
    {
        /// <summary>
        /// 
        /// Identifiant dans la BD
        /// 
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// 
        /// Type de donnée
        /// 
        /// </summary>
        LogicElementType Type { get; set; }

        /// <summary>
        /// 
        /// Calcul de la clef de hachage absolue
        /// 
        /// </summary>
        string HashKeyData { get; }
    }

    /// <summary>
    /// 
    /// Definition d'un LogicManagedDataIndexGridElement
    /// 
    /// </summary>
    internal interface ILogicManagedDataIndexGridElement : IConvertible<IDAManagedDataIndexGridElement>, ILogicManagedDataIndexElement
    {
        /// <summary>
        /// 
        /// Niveau hierarchique
        /// 
        /// </summary>
        int Level { get; set; }

        /// <summary>
        /// 
        /// Position relative dans le niveau
        /// 
        /// </summary>
        int LevelPosition { get; set; }

        /// <summary>
        /// 
        /// L'élément est le fils de cet element
        /// 
        /// </summary>
        string HashKeyFather { get; set; }

        /// <summary>
        /// 
        /// Calcul de la clef de hachage locale
        /// 
        /// </summary>
        string HashKeyStatus { get; }

    }

}
