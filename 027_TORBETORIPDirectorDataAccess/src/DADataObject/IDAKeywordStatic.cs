/*
 * Declares the static keyword store. It finds keywords by value, id, Guid, third-party id, grid
 * position, asset, asset item, log or log sheet. It also inserts keywords, renames them or changes
 * their type, and deletes them, with separate members for unused ones. Keyword type appears as
 * CIPRemoteConstants.KeywordType in most members but as a byte in InsertKeywordIfNotExist and
 * IDAKeywordValueType. Each member that takes an IDADBTransaction mirrors an overload without it.
 * Results are wrapped in ReturnCodeGeneric, except that GetByValue and GetKeywordListBySearchValue
 * return bare lists.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAFilter;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordStatic
    {
        List<IDAKeyword> GetByValue(List<string> _KeywordsValues);

        /// <summary>
        /// The case-insensitive check returns a nullable int, while the case-sensitive one below
        /// returns only a bool.
        /// </summary>
        ReturnCodeGeneric<int?> IsKeywordCaseInsensistiveNameExist(string _keywordName);
        ReturnCodeGeneric<int?> IsKeywordCaseInsensistiveNameExist(IDADBTransaction _dbTransaction, string _keywordName);
        ReturnCodeGeneric<bool> IsKeywordCaseSensistiveNameExist(string _keywordName);
        ReturnCodeGeneric<IDAKeyword> GetByValueWithoutInsert(string _KeywordsValues);
        /// <summary>
        /// The count is a uint, so a negative limit cannot be passed. The BiggerThan variant also
        /// takes a string keyword value as a bound.
        /// </summary>
        ReturnCodeGeneric<List<IDAKeyword>> GetXFirstKeyword(uint _xFirst);
        ReturnCodeGeneric<List<IDAKeyword>> GetXFirstKeywordBiggerThan(uint _xFirst, string _keywordValueBiggerThan);
        ReturnCodeGeneric<List<IDAKeyword>> GetAllKeywordsInKeywordGrid(int _keywordGridId);
        ReturnCodeGeneric<List<IDAKeyword>> GetAllKeywordsInKeywordTree(int _keywordTreeId);
        ReturnCodeGeneric<List<string>> GetKeywordsFromAsset(int _assetId);
        ReturnCodeGeneric<List<string>> GetKeywordsFromAssetItem(int _assetItemId);
        ReturnCodeGeneric<List<string>> GetKeywordsFromLog(int _logId);
        /// <summary>
        /// Does not return a list. Instead it takes an Action&lt;int, String, byte&gt; callback
        /// plus an array of KeywordType filters, and its result carries only an int.
        /// </summary>
        ReturnCodeGeneric<int> GetAllKeywords(CIPRemoteConstants.KeywordType[] _typeFilters, IDAOrderBy<IDAKeyword> _orderBy, Action<int, String, byte> _LoadKeyword);
        ReturnCodeGeneric<string> KeywordBelongsToSomeDictionary(int _keywordId);
        ReturnCodeGeneric<string> KeywordBelongsToSomeAsset(int _keywordId);
        ReturnCodeGeneric<List<IDAKeywordIdValue>> GetKeywordsIdValueFromAssetItem(int _assetId);
        ReturnCodeGeneric<bool> KeywordBelongsToSomethingOtherThanDico(int _keywordId);
        /// <summary>
        /// Takes a list of names and returns one int rather than a per-name result.
        /// </summary>
        ReturnCodeGeneric<int> CountExistingExactKeywordName(List<string> _listKeywordName);
        ReturnCodeGeneric<int> GetNumberOfKeywords();

        /// <summary>
        /// GetType returns a nullable KeywordType. GetIDType returns the id and the type together
        /// as an IDAKeywordIDType.
        /// </summary>
        ReturnCodeGeneric<CIPRemoteConstants.KeywordType?> GetType(String _keywordName);
        ReturnCodeGeneric<IDAKeywordIDType> GetIDType(String _keywordName);
        ReturnCodeGeneric<IDAKeywordIDType> GetIDType(IDADBTransaction _transaction, string _keywordName);
        ReturnCodeGeneric<int?> GetKeywordId(string _keywordName);
        /// <summary>
        /// Name and type can be changed together, picking the keyword by name or by id. The Set
        /// members below change one of them alone.
        /// </summary>
        ReturnCodeGeneric<int> UpdateByName(string _whereKeywordName, String _newKeywordName, CIPRemoteConstants.KeywordType _newKeywordType);
        ReturnCodeGeneric<int> UpdateById(int _whereKeywordId, String _newKeywordName, CIPRemoteConstants.KeywordType _newKeywordType);
        ReturnCodeGeneric<int> SetKeywordName(int _whereKeywordId, string _newKeywordName);
        ReturnCodeGeneric<int> SetKeywordTypeByName(string _whereKeywordName, CIPRemoteConstants.KeywordType _newKeywordType);
        ReturnCodeGeneric<int> SetKeywordTypeByID(int _whereKeywordId, CIPRemoteConstants.KeywordType _newKeywordType);
        ReturnCodeGeneric<int> SetKeywordTypeByID(IDADBTransaction _transaction, int _whereKeywordId, CIPRemoteConstants.KeywordType _newKeywordType);
        /// <summary>
        /// DeleteUnusedKeywords is overloaded for a single id, for a list of ids, and for a list of
        /// ids within a transaction. DeleteAllUnusedKeywords takes no argument and returns a list
        /// of ints.
        /// </summary>
        ReturnCodeGeneric<int> DeleteUnusedKeywords(int _keywordId);
        ReturnCodeGeneric<List<int>> DeleteAllUnusedKeywords();
        ReturnCodeGeneric<int> DeleteKeyword(int _keywordId);
        ReturnCodeGeneric<int> DeleteUnusedKeywords(List<int> _keywordIds);
        ReturnCodeGeneric<int> DeleteUnusedKeywords(IDADBTransaction _transaction, List<int> _keywordIds);
        ReturnCodeGeneric<int> DeleteUnusedLogKeywords(List<Int32> _keywordIds);

        /// <summary>
        /// The type argument is a nullable KeywordType and defaults to null, so callers may pass
        /// only the value.
        /// </summary>
        ReturnCodeGeneric<int> InsertKeyword(IDADBTransaction _transaction, String _value, CIPRemoteConstants.KeywordType? _type = null);
        ReturnCodeGeneric<int> InsertKeyword(String _value, CIPRemoteConstants.KeywordType? _type = null);
        /// <summary>
        /// Takes the type as a byte instead of a KeywordType.
        /// </summary>
        ReturnCodeGeneric<int> InsertKeywordIfNotExist(string _value, byte _type);

        ReturnCodeGeneric<IDAKeyword> GetKeywordBySQLID(Int32 _KeywordIDSQL);
        ReturnCodeGeneric<IDAKeyword> GetKeywordByCaseInsensistiveName(string _keywordName);
        ReturnCodeGeneric<IDAKeyword> GetKeywordByCaseInsensistiveName(IDADBTransaction _transaction, string _keywordName);
        ReturnCodeGeneric<IDAKeywordTreeElem> GetDictionaryItem(Int32 _id);
        List<IDAKeyword> GetKeywordListBySearchValue(String _searchValue);
        /// <summary>
        /// Looks up by tab id and element number. It returns the byte type and string value pair
        /// rather than a full IDAKeyword.
        /// </summary>
        ReturnCodeGeneric<IDAKeywordValueType> GetKeywordByGridAndPos(Int32 _tabId, int _num);
        ReturnCodeGeneric<List<IDAKeyword>> GetKeywordsOfAClip(Int32 _assetItemID);
        ReturnCodeGeneric<List<IDAKeyword>> GetKeywordByLogSheetID(Guid _LogSheetID);
        ReturnCodeGeneric<List<IDAKeyword>> GetKeywordByLogID(Guid _LogID);
        ReturnCodeGeneric<List<IDAKeyword>> GetAllKeyword();
        ReturnCodeGeneric<int> GetIDByGuid(Guid _Guid);
        /// <summary>
        /// Returns a plain int, unlike the grid's third-party lookup, which returns int?.
        /// </summary>
        ReturnCodeGeneric<int> GetIDByThirdPartyID(String _ThirdPartyID);
        ReturnCodeGeneric<List<int>> GetIDsByGuids(List<Guid> _Guid);
        ReturnCodeGeneric<Guid> GetGuidByID(int _ID);
        ReturnCodeGeneric<List<IDAAutoCompleteKeyword>> GetAutoCompleteValues();
        /// <summary>
        /// Selects by a DAElementType together with an int id.
        /// </summary>
        ReturnCodeGeneric<List<IDAKeyword>> GetElemKeywords(DAElementType _type, int _id);
    }
}
