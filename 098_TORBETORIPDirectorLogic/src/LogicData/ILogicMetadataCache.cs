using System;
namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un ILogicMetadataCache
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicMetadataCache : IDisposable
    {
        /// <summary>
        /// 
        /// Vrai si Init() a déjà été appelé
        /// 
        /// </summary>
        bool IsInit { get; }

        /// <summary>
        /// 
        /// Met en cache les informations voulues.
        /// 
        /// </summary>
        void Init();

        /// <summary>
        /// 
        /// Obtient l'ID d'un champ en fonction de son nom
        /// 
        /// </summary>
        /// <param name="_UFFieldName">le nom du champ</param>
        /// <returns>L'ID du champ, -1 s'il n'était pas déclaré en base de données</returns>
        int GetIDFromFieldName(string _UFFieldName);

        /// <summary>
        /// 
        /// Obtient le nom d'un champ en fonction de son ID
        /// 
        /// </summary>
        /// <param name="_UFID">l'ID du champ</param>
        /// <returns>le nom du champ, 'null' s'il n'était pas déclaré en base de données</returns>
        string GetFieldNameFromID(int _UFID);
    }
}
