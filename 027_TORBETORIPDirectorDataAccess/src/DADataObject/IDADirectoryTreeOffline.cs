using System;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Interface du DirectoryTreeOffline
    /// </summary>
    internal interface IDADirectoryTreeOffline : IDANestedSetTree<IDADirectory>, IDisposable
    {

        /// <summary>
        /// Actualise les informations de l'arbre par rapport à la base de données
        /// </summary>
        /// <param name="_userManager">The _user manager.</param>
        /// <returns><c>true</c> if succeeded, <c>false</c> otherwise.</returns>
        bool RefreshFromDB(IDAUserManager _userManager);

    }
}
