using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Bulk keyword maintenance keyed by edit.
    /// </summary>
    internal interface IDAEditKeywordStatic
    {
        /// <summary>
        /// Deletes the records in the multiple tables
        /// </summary>
        /// <param name="_editIds">The _edit ids.</param>
        ReturnCodeGeneric<int> DeleteByEditIds(List<int> _editIds);

        /// <summary>
        /// Gets the keywords from Edit ID.
        /// </summary>
        /// <param name="_editId">Edit ID.</param>
        /// <param name="_dbTransaction">The transaction.</param>
        /// <param name="_withLock">[Not Used in Remote] if true we will do a locked select</param>
        /// <param name="_setWasChanged">Define if the returned keywords should be flagged as WasChanged = false.</param>
        /// <returns>List of the Key asset ruled</returns>
        ReturnCodeGeneric<List<IDAKeyword>> GetKeywords(int _editId, IDADBTransaction _dbTransaction, bool _withLock, bool _setWasChanged);

        /// <summary>
        /// Replaces the keywords.
        /// </summary>
        /// <param name="_editId">The edit id.</param>
        /// <param name="_newKeywords">The _new keywords.</param>
        /// <param name="_dbTransaction">The db transaction.</param>
        ReturnCode ReplaceKeywords(int _editId, List<IDAKeyword> _newKeywords, IDADBTransaction _dbTransaction);
    }

}
