/*
 * Declares static operations on keyword trees. It lists ids and trees for a user manager with
 * ordering, optionally filtered by search strings, and reads the name and description. It also
 * locks and unlocks trees against a user id, creates, updates and deletes trees and their access
 * rows, and converts between ids and Guids. Lock state is read either as the IDAUserIdLogin holder
 * or as a bool within a transaction. UnlockTree takes the caller's IDADBTransaction, and
 * LockTreeWithUser has overloads both with and without one.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordTreeStatic
    {
        ReturnCodeGeneric<List<int>> GetAllIDUsingKeyword(int _keywordID);
        ReturnCodeGeneric<List<int>> GetAllIDOfKeywordTree();
        ReturnCodeGeneric<List<IDAKeywordTree>> GetKeywordTree(IDAUserManager _userManager, IDAOrderBy<IDAKeywordTree> _orderBy);
        /// <summary>
        /// The search strings come as an array ahead of the user manager and ordering arguments.
        /// </summary>
        ReturnCodeGeneric<List<IDAKeywordTree>> GetKeywordTree(String[] _searchStrings, IDAUserManager _userManager, IDAOrderBy<IDAKeywordTree> _orderBy);
        ReturnCodeGeneric<List<int>> GetKeywordIdFromTree(int _treeId);
        ReturnCodeGeneric<IDAUserIdLogin> IsLockedAndWithWho(Int32 _keywordTreeId);

        ReturnCodeGeneric<bool> IsLocked(IDADBTransaction _dbTransaction, Int32 _keywordTreeId);
        ReturnCode RemoveLatestDictionnaryForAll(Int32 _keywordTreeId);

        /* Dictionnary manipulation methods */
        ReturnCodeGeneric<String> GetDescription(Int32 _keywordTreeId);
        ReturnCodeGeneric<String> GetName(Int32 _keywordTreeId);
        ReturnCodeGeneric<int> LockTreeWithUser(IDADBTransaction _dbTransaction, int _keywordTreeId, int _userId);
        ReturnCodeGeneric<int> LockTreeWithUser(int _keywordTreeId, int _userId);
        ReturnCodeGeneric<int> UnlockAllFromUser(int _userId);
        ReturnCodeGeneric<int> InsertNewKeywordTree(string _name, string _description);
        /// <summary>
        /// The overload without a DateTime has no date argument, while this one takes the date
        /// explicitly.
        /// </summary>
        ReturnCodeGeneric<int> InsertNewKeywordTree(string _name, string _description, DateTime _date);
        ReturnCodeGeneric<int> InsertKeywordTreeAccess(int _keywordTreeID, int _userId);
        ReturnCode DeleteKeywordTree(int _keywordTreeID);
        ReturnCode UpdateKeywordTree(int _keywordTreeID, String _name, String _description);
        ReturnCodeGeneric<int> UnlockTree(IDADBTransaction _dbTransaction, int _treeId, int _userId);

        /// <summary>
        /// These take the user-manager restriction as a String clause rather than an
        /// IDAUserManager. This matches the Light and third-party queries on the grid interface.
        /// </summary>
        ReturnCodeGeneric<List<IDAKeywordTree>> GetKeywordTreeLight(String _UserManagerClause);
        ReturnCodeGeneric<List<IDAKeywordTree>> GetFullKeywordTreeForAPIByThirdPartyID(String _UserManagerClause, string _ThirdPartyID);
        ReturnCodeGeneric<int> GetIDByGuid(Guid _Guid);
        ReturnCodeGeneric<List<int>> GetIDsByGuids(List<Guid> _Guid);
        ReturnCodeGeneric<Guid> GetGuidByID(int _ID);
    }
}
