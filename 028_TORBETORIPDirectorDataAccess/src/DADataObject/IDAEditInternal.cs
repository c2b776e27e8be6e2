using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// IDAEdit with internal methodes
    /// </summary>
    internal interface IDAEditInternal
        : IDAEdit
    {
        /// <summary>
        /// load keywords
        /// </summary>
        /// <param name="_dbTransaction">DB-Transaction</param>
        /// <param name="_withLock">with lock</param>
        /// <param name="_setWasChanged">set wasChanged</param>
        /// <returns>Returncode</returns>
        ReturnCode LoadKeywords(IDADBTransaction _dbTransaction, bool _withLock, bool _setWasChanged);

        /// <summary>
        /// save keyword
        /// </summary>
        /// <param name="_dbTransaction">DB-Transaction</param>
        /// <param name="_setWasChanged">set wasChanged</param>
        /// <returns>Returncode</returns>
        ReturnCode SaveKeywords(IDADBTransaction _dbTransaction, bool _setWasChanged);
    }
}
