using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;

namespace TORBETOR.IPDirector.Logic.LogicDirectory
{
    /// <summary>
    /// 
    /// Defintion d'un ILogicDirectoryManager
    /// 
    /// </summary>
    internal interface ILogicDirectoryManager : IComparable
    {
        /// <summary>
        /// 
        /// Erreur lors de la derniere utilisation
        /// 
        /// </summary>
        bool Error { get; set; }

        /// <summary>
        /// 
        /// L'id du répertoire associé
        /// 
        /// </summary>
        int DirectoryID { get; }

        /// <summary>
        /// 
        /// Les infos du répertoire associé
        /// 
        /// </summary>
        IDAStorage DirectoryInfo { get; }

        /// <summary>
        /// 
        /// Evenement signalant qu'un nouveau message de debug est generé (non thread safe)
        /// 
        /// </summary>
        event IPEvent<ILogicDirectoryManager, string>.IPEventEventHandler eDebugMessageAdded;

        /// <summary>
        /// 
        /// Appeler toutes les 5s au moins
        /// 
        /// </summary>
        void KeepFileWatcherAlive();

        /// <summary>
        /// 
        /// Démarre le traitement
        /// 
        /// </summary>
        /// <returns>vrai si ok</returns>
        bool Start();

        /// <summary>
        /// 
        /// Stoppe le traitement
        /// 
        /// </summary>
        void Stop();

        /// <summary>
        /// 
        /// Recopie les infos dans la base de données
        /// 
        /// </summary>
        /// <param name="_List"></param>
        void GetData(ref IInfraLists _List);
    }
}
