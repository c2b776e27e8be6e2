/*
 * Declares the grid-level queries and updates for keyword grids. These cover listing grids for a
 * user manager with ordering, and finding which grids use a keyword or which keyword ids a grid
 * holds. They also cover locking and unlocking a grid against a user id, access rows, tab
 * renumbering, and translating between integer ids, Guids and third-party id strings. Several
 * members come in pairs where one overload also takes an IDADBTransaction. The lock and unlock
 * writes take the transaction and the user id together.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordGridStatic
    {
        ReturnCodeGeneric<List<int>> GetAllIDUsingKeyword(int _KeywordID);
        ReturnCodeGeneric<List<IDAKeywordGrid>> GetKeywordGrid(IDAUserManager _userManager, IDAOrderBy<IDAKeywordGrid> _orderBy);
        ReturnCodeGeneric<List<int>> GetKeywordIdFromGrid(int _GridId);
        ReturnCodeGeneric<List<int>> GetKeywordIdFromGrid(IDADBTransaction _transaction, int _GridId);
        /// <summary>
        /// Returns the lock holder as an IDAUserIdLogin, whereas IsLocked below returns only a
        /// nullable int. UnlockAllFromUser works by user rather than by grid.
        /// </summary>
        ReturnCodeGeneric<IDAUserIdLogin> IsLockedAndWithWho(int _KeywordGridId);
        ReturnCodeGeneric<int> UnlockAllFromUser(int _userId);

        ReturnCodeGeneric<List<IDAKeywordGridTab>> GetTabs(int _KeywordGridId, IDAOrderBy<IDAKeywordGridTab> _orderBy);
        ReturnCodeGeneric<int> UpdateNameAndDescription(int _KeywordGridId, string _newName, string _newDescription, string _thirdPartyID, bool _updateThirdPartyID);
        ReturnCodeGeneric<int> LockGridWithUser(IDADBTransaction _dbTransaction, int _keywordGridId, int _userId);
        ReturnCodeGeneric<int> UnlockGrid(IDADBTransaction _dbTransaction, int _keywordGridId, int _userId);
        ReturnCodeGeneric<int> InsertKeywordGridAccess(int _userId, int _gridId, bool _isProprio);
        ReturnCodeGeneric<int> InsertKeywordGridAccess(IDADBTransaction _dbTransaction, int _userId, int _gridId, bool _isProprio);
        /// <summary>
        /// Column, row and tab counts are int here but byte in InsertKeywordGrid and
        /// UpdateKeywordGrid. A value above 255 fits this signature but not those.
        /// </summary>
        ReturnCode UpdateRowColNb(IDADBTransaction _transaction, int _colNb, int _rowNb, int _tabNb, int _gridId);
        ReturnCodeGeneric<int> DeleteKeywordGrid(int _Id);
        ReturnCode IncrementTabsNumbers(int _keywordGridTabId);
        ReturnCodeGeneric<int> DecrementTabsNumbers(int _keywordGridTabId);
        /// <summary>
        /// IsLocked is the only member here whose transaction argument is optional, defaulting to
        /// null. Its result is a nullable int.
        /// </summary>
        ReturnCodeGeneric<int?> IsLocked(int _keywordTreeId, IDADBTransaction _dbTransaction = null);

        ReturnCodeGeneric<int> GetIDByGuid(Guid _Guid);
        ReturnCodeGeneric<List<int>> GetIDsByGuids(List<Guid> _Guid);
        ReturnCodeGeneric<Guid> GetGuidByID(int _ID);

        /// <summary>
        /// The third-party and by-ID lookups return int?, leaving room for a null result. The Guid
        /// lookup above returns a plain int.
        /// </summary>
        ReturnCodeGeneric<int?> GetIDByThirdPartyID(String _ThirdPartyID);
        ReturnCodeGeneric<int?> GetIDByThirdPartyID(IDADBTransaction _transaction, String _ThirdPartyID);
        ReturnCodeGeneric<int?> GetIDByID(int _ID);
        ReturnCodeGeneric<int?> GetIDByID(IDADBTransaction _transaction, int _ID);
        ReturnCodeGeneric<List<IDAKeywordGrid>> GetFullKeywordGridByThirdPartyID(string _UserManagerClause, String _ThirdPartyID);
        ReturnCodeGeneric<List<IDAKeywordGrid>> GetKeywordGridLight(String _UserManagerClause);
        /// <summary>
        /// The date is passed as a string rather than a DateTime. The column, row and tab counts
        /// are bytes, so each stays within 0 to 255.
        /// </summary>
        ReturnCodeGeneric<int> InsertKeywordGrid(IDADBTransaction _transaction, string _Name, string _Description, string _ThirdParty_ID, byte _NumberOfColumns, byte _NumberOfRows, byte _NumberOfTabs, string _Date);
        /// <summary>
        /// Takes the grid id last and has no third-party id argument. UpdateNameAndDescription
        /// above carries a separate bool alongside _thirdPartyID.
        /// </summary>
        ReturnCodeGeneric<int> UpdateKeywordGrid(IDADBTransaction _transaction, string _Name, string _Description, byte _NumberOfColumns, byte _NumberOfRows, byte _NumberOfTabs, string _Date, int _GridId);
    }
}
