/*
 * Declares lookups starting from tree elements: tree ids that have elements or contain a given
 * keyword, and the keyword at a grid tab position. They also return an element's keyword id and a
 * parent Guid. DeleteDictionaryKeyword takes the node ids as one String rather than a list.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordTreeElemStatic
    {
        ReturnCodeGeneric<List<int>> GetTreeIDsWithElem();
        ReturnCodeGeneric<List<int>> GetTreeIDs(int _keywordId);
        ReturnCodeGeneric<IDAKeyword> GetKeywordAtPosition(int _keywordGridTabId, int _keywordGridTabNum);
        ReturnCodeGeneric<int?> GetKeywordId(int _keywordTreeElemId);
        ReturnCode DeleteDictionaryKeyword(String _nodeIds);
        ReturnCodeGeneric<Guid> GetKeywordParentGuidByParentElemID(int _ID);
    }
}
