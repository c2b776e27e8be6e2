/*
 * Declares a keyword grid tab, a numbered and named page that belongs to a grid, and the static
 * operations on tabs. Each tab exposes its cells as a dictionary from int to IDAKeywordGridElem.
 * The tab plugs into the hierarchical data object base typed on itself. The static side inserts,
 * renames and deletes tabs, and shifts tab numbers around an insertion or removal.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordGridTab : IDAHierarchicalDataObject<IDAKeywordGridTab>
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<int> KWGridID { get; }
        /// <summary>
        /// Number is a byte, which matches the byte tab count passed when a grid is inserted.
        /// </summary>
        DataPrimitif<byte> Number { get; }
        DataPrimitif<String> Name { get; }
        Dictionary<int, IDAKeywordGridElem> Grid { get; }
    }

    internal interface IDAKeywordGridTabStatic
    {
        ReturnCodeGeneric<List<int>> GetKWGridUsingKWD(int _keywordId);
        ReturnCodeGeneric<int> DeleteAllFromGrid(IDADBTransaction _transaction, int _GridId);
        /// <summary>
        /// Both shift variants take a grid id. They differ in taking either a tab id or an index.
        /// </summary>
        ReturnCodeGeneric<int> RemovePageShiftDownTabs(int _keywordGridId, int _tabId);
        ReturnCodeGeneric<int> InsertPageShiftUpperTabs(int _keywordGridId, int _tabId);
        ReturnCodeGeneric<int> InsertKeywordGridTab(IDADBTransaction _transaction, int _kwdGridID, int _number, String _name);
        ReturnCode RenamePage(string _newName, int _id);
        ReturnCodeGeneric<int> DeleteFromGridID(int _Id);
        ReturnCodeGeneric<int> RemovePageShiftDownTabsForUpper(int _keywordGridId, int _index);
    }
}
