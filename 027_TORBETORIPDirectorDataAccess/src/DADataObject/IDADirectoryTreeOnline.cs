using System;
using TORBETOR.IPDirector.DataAccess.DAUserManager;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Interface du Directory Three Online
    /// </summary>
    internal interface IDADirectoryTreeOnline : IDANestedSetTree<IDADirectory>, IDisposable
    {
        /// <summary>
        /// Actualise les information de l'arbre du directory tree avec les informations de la base de données
        /// </summary>
        /// <param name="_userManager">The _user manager.</param>
        /// <returns><c>true</c> if succeeded, <c>false</c> otherwise.</returns>
        bool RefreshFromDB(IDAUserManager _userManager);

    }
}
