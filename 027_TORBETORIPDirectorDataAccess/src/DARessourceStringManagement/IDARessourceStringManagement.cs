using System;
using TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement;

namespace TORBETOR.IPDirector.DataAccess.DARessourceStringManagement
{
    /// <summary>
    /// Interface d'accès à la gestion des ressources de textes (localisation) de IpDirector
    /// </summary>
    interface IDARessourceStringManagement : IInfraRessourceStringManagement, IDisposable
    {
        /// <summary>
        /// Initialize Ressource object provider
        /// </summary>
        void Initialize();
    }
}
