using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Writes and reads edit ownership and group publication inside a caller-supplied transaction.
    /// </summary>
    internal interface IDAEditAccessStatic
    {

    #region Public methods

        /// <summary>
        /// Update this instance.
        /// </summary>
        /// <param name="_editID">The ID of the edit.</param>
        /// <param name="_owner">The name of the new owner.</param>
        /// <param name="_publishedGroups">The new groups list.</param>
        /// <param name="_dbTransaction">The transaction.</param>
        /// <returns>ReturnCode</returns>
        ReturnCode Update(int _editID, string _owner, List<string> _publishedGroups, IDADBTransaction _dbTransaction);

        /// <summary>
        /// Update this instance.
        /// </summary>
        /// <param name="_editID">The ID of the edit.</param>
        /// <param name="_owner">The name of the new owner.</param>
        /// <param name="_publishedGroups">The new groups list.</param>
        /// <param name="_dbTransaction">The transaction.</param>
        /// <returns>ReturnCode</returns>
        ReturnCode Update(int _editID, int _owner, List<int> _publishedGroups, IDADBTransaction _dbTransaction);

        /// <summary>
        /// This method just call the update of rights on a database transaction
        /// </summary>
        /// <param name="_editID">_edit ID : the id of the edit to update</param>
        /// <param name="_dbTransaction">Transaction</param>
        /// <returns>Failed or Success</returns>
        ReturnCode UpdateCache(int _editID, IDADBTransaction _dbTransaction);

        /// <summary>
        /// Gets Rigths of an edit.
        /// </summary>
        /// <param name="_editID">Id of a clip</param>
        /// <returns>a Dic of key are all user id of all groups with access and order number of owner</returns>
        ReturnCodeGeneric<IDAOwnerGroups> Get(int _editID);

    #endregion Public methods

    }

}
