/*
 * Declares operations over auto-complete searches: a cleanup that runs in a caller's transaction
 * with a cutoff DateTime, a fetch of every search as a list, and a callback-based read.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAutoCompleteSearchStatic
    {
        ReturnCode RemoveOldSearchInstanceAndUpdateSearchPopularity(IDADBTransaction _dbTransaction, DateTime _oldestSearchToKeep);
        ReturnCodeGeneric<List<IDAAutoCompleteSearch>> GetAllDatabaseSearch();
        /// <summary>
        /// A null _searchContext means no context is passed; the result carries an int, and the
        /// searches reach the caller only through _action.
        /// </summary>
        ReturnCodeGeneric<int> GetSearch(DASearchContext? _searchContext, Action<IDAAutoCompleteSearch> _action);
    }
}
